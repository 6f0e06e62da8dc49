/*
 * Lists alliance rewards for either ranker classes or non-ranker classes in a reusable grid.
 * Refresh empties the grid and keeps each AllianceReward entry whose linked class matches the
 * flag. It then reverses the table order, numbers the cells from 0 and redraws them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigAllianceReward : Widget {
        [SerializeField]
        private UIReuseGrid reuseGrid;
        [SerializeField]
        private GameObject prefabAllianceRank;

        public WigAllianceReward() : base(PO.UpdateType.None) {
        }

        protected override void Awake() {
            base.Awake();
            reuseGrid.m_ScrollViewPrefab = prefabAllianceRank;
        }

        public void Refresh(bool isRanker) {
            reuseGrid.RemoveCellAll();
            reuseGrid.InitData(null);
            reuseGrid.ClearItem();

			List<AllianceRewardCellData> list = new List<AllianceRewardCellData>();
			foreach (var e in PParam.Instance.GetAllData_AllianceReward())
			{
				var data = e.Value;
                var allianceClass = PParam.Instance.GetData_AllianceClasses(data.LinkedClass);

				// IsRankerLevel 1 entries are kept only for rankers and 0 entries only for
				// non-rankers; any other value passes in both cases.
				if(allianceClass.IsRankerLevel == 1 && !isRanker)
				{
                    continue;
				}
				else if(allianceClass.IsRankerLevel == 0 && isRanker)
				{
                    continue;
				}

				AllianceRewardCellData cell = new AllianceRewardCellData();
				cell.ClassPParamID = data.LinkedClass;
				cell.Desc = StringTable.GetString((int)PParam._Table_ID.AllianceReward, 0, data.Index);
				cell.RewardGroupInfo = data.RewardGroup;
				list.Add(cell);
			}
			// Reversing puts the last table entry first: entries A, B, C appear as C, B, A with
			// Index 0, 1, 2.
			list.Reverse();

			for (int i = 0; i < list.Count; i++)
			{
				list[i].Index = i;
                reuseGrid.AddItem(list[i]);
            }

            reuseGrid.UpdateAllCellData();
        }
    }
}
