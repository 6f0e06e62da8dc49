/*
 * Owns the reusable grid of recommended guilds. Refresh(true) clears the grid and builds one
 * cell-data entry per guild in GuildContainer's recommended list. Refresh(false) only redraws the
 * cells that exist. SelectItem updates the highlight of the visible cells by comparing each cell's
 * guild with SelectedRecommendGuildIdx.
 */
using System;
using System.Collections.Generic;
using Shared;
using UnityEngine;

namespace PO.UI
{
    internal class WigRecommendGuildListView : Widget
    {
        #region Variables
        [SerializeField] private UIReuseGrid _grid;
        #endregion

        #region Properties
        public Action<GameObject> OnClickListItem { get; set; }
        #endregion

        #region Constructor
        public WigRecommendGuildListView()
            : base(UpdateType.None)
        {
        }
        #endregion

        #region MonoBehaviour
        protected override void Awake()
        {
            base.Awake();
        }
        #endregion

        #region Functions
        public void Init()
        {

        }

        public void Leave()
        {
            _ClearGrid();
        }

        public void Refresh(bool recreate = true)
        {
            if (recreate)
            {
                _RefreshList(recreate);
            }
            else
            {
                _grid.UpdateAllCellData(false);
            }
        }

        public void SelectItem(GameObject selectItem)
        {
            // The false argument limits the search to active cells. Each cell is highlighted only
            // if its guild matches the shared selection.
            var itemArray = _grid.GetComponentsInChildren<WigRecommendGuildListItem>(false);
            foreach (var item in itemArray)
            {
                item.Select(item.GetGuildIdx() == Account.Instance.GuildContainer.SelectedRecommendGuildIdx);
            }
        }

        private void _RefreshList(bool recreate = true)
        {
            _ClearGrid();

            List<GuildData> guildDataList = Account.Instance.GuildContainer.GetRecommendGuildList();
            var allGuildEmblem = PParam.Instance.GetAllData_GuildEmblemInfo();

            for (int i = 0; i < guildDataList.Count; i++)
            {
                RecommendGuildItemData data = new RecommendGuildItemData();
                // Index equals the position in the list; the cell uses it to fetch its GuildData
                // from the same list.
                data.Index = i;
                data.GuildIdx = guildDataList[i].GIDX;
                // Emblem names are resolved here, so cells only load icons by name.
                data.SymbolName = PParam.Instance.GetData_GuildEmblemInfo(guildDataList[i].EmblemSymbol).EmblemImage;
                data.OnClickListItem = OnClickListItem;
                var backgroudData = PParam.Instance.GetData_GuildEmblemInfo(guildDataList[i].EmblemBackground);
                // A missing background entry leaves null, which makes the cell hide its background
                // image.
                data.SymbolBackName = backgroudData == null ? null : backgroudData.EmblemImage;

                _grid.AddItem(data, false);
            }

            _grid.UpdateAllCellData(true);
        }

        private void _ClearGrid()
        {
            // Teardown is skipped while the grid holds no cell data yet.
            if (_grid.GetAllCellData() != null)
            {
                _grid.RemoveCellAll();
                _grid.InitData();
                _grid.ClearItem();
            }
        }
        #endregion
    }
}
