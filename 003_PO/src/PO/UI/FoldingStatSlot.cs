/*
 * Fills a reused stat list row that is either a separator bar or a stat line. A bar row shows only
 * the bar object; any other row hides the bar and passes the stat type and value to the StatInfo
 * widget.
 */
namespace PO.UI
{
	using UnityEngine;

	public class FoldingStatSlot : UIReuseScrollViewCell
	{
		[SerializeField]
		private StatInfo _statInfo;

		[SerializeField]
		private GameObject _barObjct;

		private WigFoldingStatViewer.StatSlotCellData _currentCellData;

		public override int Index
		{
			get { return _currentCellData.Index; }
		}

		#region --- interface

		public override void UpdateData(IReuseCellData CellData)
		{
			_currentCellData = (WigFoldingStatViewer.StatSlotCellData)CellData;

			// The two objects are toggled to opposite states so a reused row never shows both.
			if ((_currentCellData.isBar == true))
			{
				_barObjct.SetActive(true);
				_statInfo.gameObject.SetActive(false);
				return;
			}
			else
			{
				_barObjct.SetActive(false);
				_statInfo.gameObject.SetActive(true); 
				_statInfo.SetInfo(_currentCellData.statType, _currentCellData.statValue);
			}
		}

		#endregion
	}
}
