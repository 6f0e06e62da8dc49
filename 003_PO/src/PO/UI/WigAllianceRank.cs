/*
 * Shows the alliance ranking: a fixed row for the current hero and a reusable scrolling grid of
 * ranked heroes. Refresh first updates the fixed row, then empties the grid, adds one cell per
 * rank record, and redraws all cells. The notice object is shown only when the list is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigAllianceRank : Widget
    {
		[SerializeField]
		private UIReuseGrid reuseGrid;
	
		[SerializeField]
		private GameObject _notice;

		[SerializeField]
		private GameObject _prefabAllianceRank;
		[SerializeField]
		private AllianceRankItem _myAllianceRankItem;

        public WigAllianceRank() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Set in Awake, before any Refresh, so the grid builds its cells from the rank row
            // prefab.
            reuseGrid.m_ScrollViewPrefab = _prefabAllianceRank;
		}

		public void Refresh(int totalRanker, Shared.AllianceRankData myRankData, List<Shared.AllianceRankData> rankList)
        {
			_notice.SetActive(rankList.Count == 0);

			_CreateMyRankItem(totalRanker, myRankData);

			// The grid is emptied before each refill so records from an earlier Refresh do not
			// remain.
			reuseGrid.RemoveCellAll();
			reuseGrid.InitData(null);
            reuseGrid.ClearItem();

            for (int i = 0; i < rankList.Count; i++)
            {
                AllianceRankCellData cellData = new AllianceRankCellData();
                Shared.AllianceRankData rankData = rankList[i];

                // Each list cell's Index is the record's rank.
                cellData.Index = rankData.Rank;
                cellData.AllianceRankData = rankData;
                // List cells never get TotalRanker, so only the fixed row computes ratio text.
                cellData.IsMyItem = false;

                reuseGrid.AddItem(cellData);
            }

            reuseGrid.UpdateAllCellData();
        }

        private void _CreateMyRankItem(int totalRanker, Shared.AllianceRankData myRankData)
		{
            AllianceRankCellData cellData = new AllianceRankCellData();
            // The fixed row uses Index -1 and is updated directly, not through the grid.
            cellData.Index = -1;
            cellData.AllianceRankData = myRankData;
            cellData.IsMyItem = true;
            cellData.TotalRanker = totalRanker;
            _myAllianceRankItem.UpdateData(cellData);

            // The fixed row is activated after its data is set, and only when it is not already
            // active and enabled.
            if (!_myAllianceRankItem.isActiveAndEnabled)
			{
                _myAllianceRankItem.gameObject.SetActive(true);
            }
        }
    }
}
