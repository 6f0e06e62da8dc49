/*
 * Base scroll view cell that binds a ScrollViewData, forwards taps and data updates to callbacks
 * set by its owner, and tracks selection. When enabled, it raises its own panel's depth above the
 * parent panel's once the frame ends. Subclasses react to selection through DoUpdateSelect and may
 * override the button hooks, which do nothing here.
 */
using UnityEngine;

namespace PO.UI
{
    public class ScrollViewSlot : UIReuseScrollViewCell
    {
		protected ScrollViewData _data;
		protected System.Action<UIReuseScrollViewCell, IReuseCellData> _callbackWhenUpdateData;
		protected System.Action<UIReuseScrollViewCell, IReuseCellData> _callbackClick;
		protected ButtonHandler _slotButton;
		private const int ADDED_UI_DEPTH = 5;
		/// <summary>
		/// Read from the bound data, so it is meaningful only after UpdateData.
		/// </summary>
		public override int Index
		{
			get
			{
				return this._data.Index;
			}
		}
		public ScrollViewData Data
		{
			get
			{
				return this._data;
			}
		}
		public ScrollViewSlot() : base(PO.UpdateType.None)
		{
		}
		protected virtual void Awake()
		{
			this._slotButton = ButtonHandler.Click(base.gameObject, new ButtonHandler.listener(this.OnTouch));
			this._slotButton.UseOffset = false;
		}
		protected virtual void Start()
		{
		}
		protected virtual void OnEnable()
		{
			base.StartCoroutine(this._UpdatePanelDepth());
		}
		private System.Collections.IEnumerator _UpdatePanelDepth()
		{
			// Waits until the end of the frame before reading the parent panel's depth; this
			// cell's own panel then sits 5 above it.
			yield return new WaitForEndOfFrame();
			UIPanel rootPanel = Utility.GetParentComponent<UIPanel>(base.transform) as UIPanel;
			if (rootPanel != null)
			{
				UIPanel panel = base.GetComponent<UIPanel>();
				if (panel != null)
				{
					panel.depth = rootPanel.depth + 5;
				}
			}
			yield break;
		}
		public override void UpdateData(IReuseCellData CellData)
		{
			// Data that is not a ScrollViewData binds as null; the update callback is invoked
			// without a null check, so it must be set before this runs.
			this._data = (CellData as ScrollViewData);
			this._callbackWhenUpdateData(this, CellData);
		}
		public override void SetCallbackWhenTouch(System.Action<UIReuseScrollViewCell, IReuseCellData> callback)
		{
			this._callbackClick = callback;
		}
		public override void SetCallbackWhenUpdateData(System.Action<UIReuseScrollViewCell, IReuseCellData> callback)
		{
			this._callbackWhenUpdateData = callback;
		}
		private void OnTouch(ButtonHandler touchedButton)
		{
			if (this._callbackClick != null)
			{
				this._callbackClick(this, this._data);
			}
		}
		public override void SetSelected(bool select)
		{
			if (this._data != null)
			{
				this._data.selected = select;
			}
			this.DoUpdateSelect(select);
		}
		public bool IsSelected()
		{
			bool noData = this._data == null;
			return !noData && this._data.selected;
		}
		protected virtual void DoUpdateSelect(bool select)
		{
		}
		public virtual void SetSlotBtnCallback(eArgument argument, System.Action<ScrollViewSlot> callbackBtn)
		{
		}
		public virtual void UpdateBtnEnable(eArgument argument, bool is_enable)
		{
		}
		public virtual void UpdateBtnActive(eArgument argument, bool is_active)
		{
		}
	}
}
