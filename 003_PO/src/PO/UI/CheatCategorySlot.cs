/*
 * A reusable scroll-list cell for CheatCategoryCellData. UpdateData stores the data and at once
 * calls the update callback so the owner can draw the cell. A tap passes the cell and its data to
 * the touch callback. Selection is kept on the data object, not on the cell, so it stays with the
 * data. When enabled, the cell waits for the end of the frame and sets its own UIPanel five depth
 * levels above the UIPanel that Utility.GetParentComponent finds above it.
 */
using System;
using UnityEngine;
using PO;
using PO.UI;
using System.Collections;
using System.Collections.Generic;

namespace PO.UI
{
	public class CheatCategorySlot : UIReuseScrollViewCell
	{
		/// <summary>
		/// Null until UpdateData runs, and the as-cast also yields null for any other data type;
		/// Index dereferences it without a check.
		/// </summary>
		protected CheatCategoryCellData		_data = null;
		public override int		Index
		{
			get
			{
				return _data.Index;
			}
		}
		public	CheatCategoryCellData	Data
		{
			get { return _data; }
		}

		protected Action<UIReuseScrollViewCell, IReuseCellData>	_callbackWhenUpdateData
			= null;
		protected Action<UIReuseScrollViewCell, IReuseCellData>	_callbackClick
			= null;
		protected ButtonHandler									_slotButton;

		public CheatCategorySlot()
			: base(UpdateType.None)
		{
		}

		protected virtual void	Awake()
		{
			_slotButton		= ButtonHandler.Click(this.gameObject, OnTouch);
			_slotButton.UseOffset = false;
		}

		const int ADDED_UI_DEPTH = 5;
		protected override void OnEnable()
		{
			base.StartCoroutine(_UpdatePanelDepth());
		}
		IEnumerator _UpdatePanelDepth()
		{
			yield return new WaitForEndOfFrame();

			UIPanel panel = Utility.GetParentComponent<UIPanel>(this.transform) as UIPanel;
			if (panel != null)
			{
				UIPanel _panel = this.GetComponent<UIPanel>();
				if (_panel != null)
				{
					_panel.depth = panel.depth + ADDED_UI_DEPTH;;
				}
			}
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			_data = CellData as CheatCategoryCellData;
			// Called without a null check, so SetCallbackWhenUpdateData must run before the first
			// UpdateData.
			_callbackWhenUpdateData(this, CellData);
		}

		public override void SetCallbackWhenTouch(Action<UIReuseScrollViewCell, IReuseCellData> callback)
		{
			_callbackClick = callback;
		}

		public override void SetCallbackWhenUpdateData(Action<UIReuseScrollViewCell, IReuseCellData> callback)
		{
			_callbackWhenUpdateData = callback;
		}

		void OnTouch(ButtonHandler touchedButton)
		{
			if (_callbackClick != null)
			{
				_callbackClick(this, _data);
			}
		}

		public override void SetSelected(bool select)
		{
			if (_data != null)
				_data.Selected = select;
		}
		public bool IsSelected()
		{
			if (_data == null)
				return false;

			return _data.Selected;
		}
	}
}
