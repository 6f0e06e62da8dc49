using System;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// One pooled cell of a UIReuseGrid. The grid hands it the data of the row it is placed on
	/// through UpdateData; a derived cell shows that data and keeps the callbacks its window gives it.
	/// </summary>
	public class UIReuseScrollViewCell : Widget
	{
		private int _index = -1;

		public UIReuseScrollViewCell() : base(UpdateType.None)
		{
		}

		public UIReuseScrollViewCell(UpdateType type) : base(type)
		{
		}

		/// <summary>
		/// Position in the grid's data list of the data this cell shows; -1 while it shows none.
		/// </summary>
		public virtual int Index
		{
			get { return _index; }
			set { _index = value; }
		}

		public virtual void UpdateData(IReuseCellData CellData)
		{
		}

		public virtual void SetSelected(bool select)
		{
		}

		public virtual void SetCellChecked(bool check)
		{
		}

		public virtual void SetCallbackWhenTouch(Action<UIReuseScrollViewCell, IReuseCellData> callback)
		{
		}

		public virtual void SetCallbackWhenPressData(Action<UIReuseScrollViewCell, IReuseCellData> callback)
		{
		}

		public virtual void SetCallbackWhenUpdateData(Action<UIReuseScrollViewCell, IReuseCellData> callback)
		{
		}
	}
}
