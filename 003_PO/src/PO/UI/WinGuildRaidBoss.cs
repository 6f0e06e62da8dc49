/*
 * Lists guild raid bosses in a reusable grid whose cells come from _prefabItem, with one
 * GuildRaidBossCellData per GuildRaidBossInfo.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{

    public class WinGuildRaidBoss : WindowBase
    {
        #region constructors

        public WinGuildRaidBoss()
            : base(WinID.GuildRaidBoss, UpdateType.None)
        { }

        #endregion constructors

        [SerializeField] private UIReuseGrid reuseGrid;
        [SerializeField] private GameObject _prefabItem;

        protected override void Awake()
        {
            base.Awake();
            // Set in Awake so the grid has its cell prefab before Refresh adds cells.
            reuseGrid.m_ScrollViewPrefab = _prefabItem;
        }

        public void Refresh(List<GuildRaidBossInfo> infoList, bool perfectRefresh)
        {
            // A full refresh drops every cell and rebuilds the list from infoList, using each
            // item's position as its Index.
            if (perfectRefresh)
            {
                reuseGrid.RemoveCellAll();
                reuseGrid.InitData(null);

                reuseGrid.ClearItem(false);
                for (int i = 0; i < infoList.Count; ++i)
                {
                    GuildRaidBossInfo bossInfo = infoList[i];
                    var data = new GuildRaidBossCellData();
                    data.Index = i;
                    data.BossInfo = bossInfo;
                    reuseGrid.AddItem(data);
                }
                reuseGrid.UpdateAllCellData();
                return;
            }

            // Otherwise the existing cell data is rewritten in place by position, so the grid must
            // already hold at least infoList.Count cells. Any extra cells keep their old boss.
            var cellDataList = reuseGrid.GetAllCellData();
            for (int i = 0; i < infoList.Count; i++)
            {
                GuildRaidBossInfo bossInfo = infoList[i];
                var cellData = cellDataList[i] as GuildRaidBossCellData;
                cellData.Index = i;
                cellData.BossInfo = bossInfo;
            }
            reuseGrid.UpdateAllCellData(true);
        }

        /// <summary>
        /// 창을 어둡게 칠 정보.
        /// </summary>
        /// <returns></returns>
        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            // Dims the area behind the window at this panel's depth, with AlphaZero false.
            var panel = GetComponent<UIPanel>();
            return new UIBackShield.DisplayInfo() { Depth = panel.depth, AlphaZero = false };
        }
    }

}
