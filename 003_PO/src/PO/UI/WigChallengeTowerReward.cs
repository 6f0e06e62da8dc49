/*
 * Lists every challenge tower rank reward row from the parameter table in a reusable grid,
 * clearing and rebuilding the grid on each Refresh.
 */
using System;
using static PParam;
using PO.UI;
using UnityEngine;
using UnityEngine.UI;

namespace PO.UI
{
    public class WigChallengeTowerReward : Widget
    {
        [SerializeField] UIReuseGrid _reuseGrid       = null;
        [SerializeField] GameObject  _prefabRankItem  = null;
        public WigChallengeTowerReward()
            : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            _reuseGrid.m_ScrollViewPrefab = _prefabRankItem;
        }

        public void Refresh()
        {
            _reuseGrid.RemoveCellAll();
            _reuseGrid.InitData(null);
            _reuseGrid.ClearItem();

            foreach(var item in PParam.Instance.GetAllData_ChallengeTowerRankReward())
            {
                var eachData = item.Value;
                ChallengeTowerRewardCellData cellData = new ChallengeTowerRewardCellData();

                // Shifts the table's Index down by one, so a row with Index 1 gets cell index 0.
                cellData.Index = eachData.Index-1;
                cellData.PParamData = eachData;

                _reuseGrid.AddItem(cellData);
            }

            _reuseGrid.UpdateAllCellData();
        }
    } 
}
