/*
 * Fills one of two reusable scroll grids with raid entries. Refresh lists the BossEventInfo items
 * it is given in the single grid, and RefreshMultiDungeon lists every dungeon table row whose Type
 * is 8 in the multi grid. Each refresh shows its own grid, hides the other, clears it, adds one
 * cell-data object per entry and then redraws all cells once.
 */
using static PParam3.PParamData_One;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class WigFieldRaidInfoScroll : Widget
	{
		public WigFieldRaidInfoScroll() : base(UpdateType.None) {}

		[SerializeField] private UIReuseGrid reuseGrid;
		[SerializeField] private UIReuseGrid reuseGridMulti;

		[SerializeField] private GameObject _prefabItem;
        [SerializeField] private GameObject _prefabItemMulti;

        protected override void Awake()
        {
			base.Awake();

			if (_prefabItem == null)
			{
				Logger.error("링크건 _prefabItem 를 찾을수 없다, UIPrefab_FieldRaidInfoItem");
			}

			if (_prefabItemMulti == null)
			{
				Logger.error("링크건 _prefabItem 를 찾을수 없다, UIPrefab_FieldRaidInfoItem");
			}

			// Each grid builds its cells from these prefabs, so this assignment has to run before
			// either refresh method adds items.
			reuseGrid.m_ScrollViewPrefab = _prefabItem;
            reuseGridMulti.m_ScrollViewPrefab = _prefabItemMulti;
        }

        public void Refresh(List<BossEventInfo> raidInfoList)
        {
            // Visibility is switched only when both grids are linked.
            if (reuseGridMulti != null && reuseGrid != null)
            {
                reuseGrid.gameObject.SetActive(true);
                reuseGridMulti.gameObject.SetActive(false);
            }
			// Existing cells and items are cleared first, so repeated calls replace the list
			// instead of appending to it.
			reuseGrid.RemoveCellAll();
            reuseGrid.InitData(null);
            reuseGrid.ClearItem(false);

            for (int i = 0; i < raidInfoList.Count; ++i)
            {
                BossEventInfo raidInfo = raidInfoList[i];
                FieldRaidInfoCellData cellData = new FieldRaidInfoCellData();

                cellData.Index = i;
                cellData.Info = raidInfo;

                reuseGrid.AddItem(cellData, false);
            }

            reuseGrid.UpdateAllCellData(false);
        }

        public void RefreshMultiDungeon()
        {
            if (reuseGridMulti != null && reuseGrid != null)
            {
                reuseGrid.gameObject.SetActive(false);
                reuseGridMulti.gameObject.SetActive(true);
            }
            reuseGridMulti.RemoveCellAll();
            reuseGridMulti.InitData(null);
            reuseGridMulti.ClearItem(false);

            Dictionary<int, Data_DungeonInfo> dungeonData = PParam.Instance.GetAllData_DungeonInfo();

            // itemIndex counts only the rows that pass the Type filter, so cell indexes stay
            // consecutive: with rows of Type 8, 3 and 8, the two kept rows get 0 and 1.
            int itemIndex = 0;

            if (dungeonData != null)
            {
                foreach (var item in dungeonData)
                {
                    Data_DungeonInfo data = item.Value;

                    if (data.Type == 8)
                    {
                        RaidDungoenInfoCellData cellData = new RaidDungoenInfoCellData();

                        cellData.Index = itemIndex;
                        cellData.Info = data;
                        cellData.DungeonID = data.ID;

                        reuseGridMulti.AddItem(cellData, false);

                        ++itemIndex;
                    }
                }
            }

          
            reuseGridMulti.UpdateAllCellData(false);

        }
    }
}
