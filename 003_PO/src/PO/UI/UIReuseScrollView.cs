using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// Scroll view of a UIReuseGrid: its bounds cover every row of the grid's data, not only the
	/// pooled cells, and every move lets the grid put its cells on the rows now in view.
	/// </summary>
	public class UIReuseScrollView : UIScrollView
	{
		private UIReuseGrid _grid;

		public UIReuseGrid Grid
		{
			get
			{
				if (_grid == null)
					_grid = GetComponentInChildren<UIReuseGrid>(true);
				return _grid;
			}
		}

		/// <summary>
		/// A disabled scroll view ignores drags; it can still be moved by code.
		/// </summary>
		public void SetScrollEnable(bool is_scroll)
		{
			foreach (UIDragScrollView drag in GetComponentsInChildren<UIDragScrollView>(true))
			{
				if (drag.scrollView == this || drag.scrollView == null)
					drag.enabled = is_scroll;
			}
		}

		/// <summary>
		/// Stops any movement still going on after a drag or a spring.
		/// </summary>
		public void StopScroll()
		{
			mMomentum = Vector3.zero;
			mScroll = 0f;
			DisableSpring();
		}

		public override Bounds bounds
		{
			get
			{
				UIReuseGrid grid = Grid;
				if (grid == null)
					return base.bounds;
				return grid.CalculateContentBounds(transform);
			}
		}

		public override void MoveRelative(Vector3 relative)
		{
			base.MoveRelative(relative);
			UIReuseGrid grid = Grid;
			if (grid != null)
				grid.RefreshVisibleCells();
		}
	}
}
