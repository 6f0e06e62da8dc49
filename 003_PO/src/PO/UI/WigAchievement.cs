/*
 * Fills a reusable scrolling grid with achievement cells, one cell per AchievementInfo, in list
 * order. When the grid already holds cells, Refresh keeps the current scroll position across the
 * update. Awake hands the item prefab to the grid before any cells are added.
 */
using static PParam3.PParamData_One;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class WigAchievement : Widget
	{
		[SerializeField]
		private UIReuseGrid		reuseGrid;
		[SerializeField]
		private UIReuseScrollView	reuseScrollView;
		[SerializeField]
		private GameObject		prefabAchievementItem;

		private Dictionary<int, int> _indexByPParamID = new Dictionary<int, int>();

		public WigAchievement()
			: base(UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			reuseGrid.m_ScrollViewPrefab	= prefabAchievementItem;
		}

		public void Refresh(AchievementCategory category, List<AchievementInfo> infoList)
		{
			bool		ret				= false;
			Vector3		vecScrollViewPos	= Vector3.zero;

			// View初期化前ならスクロール保持しない
			var dataList0 = reuseGrid.GetAllCellData();
			// Only a grid that already has cells has a scroll position worth keeping. On the first
			// fill, ret stays false and the view is left wherever the grid places it.
			if(null != dataList0 && 0 < dataList0.Count)
			{
				vecScrollViewPos	= reuseScrollView.transform.localPosition;
				ret					= true;
			}

			// データ上書き
			var dataList = reuseGrid.GetAllCellData();
			// When the counts match, the existing cell objects are reused and only their Index and
			// AchievementInfo are replaced. For example, 5 cells and 5 infos means no cell is
			// added or removed.
			if(dataList.Count == infoList.Count)
			{
				for(int i = 0; i < infoList.Count; ++i)
				{
					var cellData		= dataList[i] as AchievementCellData;
					cellData.Index		= i;
					cellData.AchievementInfo	= infoList[i];
				}

				reuseGrid.UpdateAllCellData(true);
			}
			// 新しいデータならクリア
			else
			{
				// When the counts differ, including an empty infoList, every cell is removed and
				// one new cell is added per info.
				Clear();
				for (int i = 0; i < infoList.Count; i++)
				{
					var cellData		= new AchievementCellData();
					var achievementInfo	= infoList[i];
					cellData.Index		= i;
					cellData.AchievementInfo	= achievementInfo;

					reuseGrid.AddItem(cellData, false);
				}

				reuseGrid.UpdateAllCellData(false);
			}

			// スクロール位置保持
			if(ret)
			{
				var vecTmp	= reuseScrollView.transform.localPosition;
				// Moving by the saved position minus the current one puts the view back where it
				// was before the update. The grid is then updated again for the moved view.
				reuseScrollView.MoveRelative(vecScrollViewPos - vecTmp);
				reuseGrid.UpdateAllCellData(false);
			}

		}

		/// <summary>
		/// Empties the grid by removing its cells, resetting its data to null and clearing its
		/// items. WinAchievement calls this on open and on every tab change.
		/// </summary>
		public void Clear()
		{
			reuseGrid.RemoveCellAll();
			reuseGrid.InitData(null);
			reuseGrid.ClearItem(true);
		}

	}

}
