/*
 * Runs a relay shop window for one shop group. Init loads the group's data by index, sets the
 * title and help button, builds one grid cell per non-zero shop link, and fills the currency
 * widgets. Init can run before Start: the null check in _UpdateCurrencyUI skips the currency setup
 * until Start has collected the widgets, and Start then fills them again. When the window closes,
 * a level-up effect plays on the main hero if a purchase succeeded and no other window was opened
 * from this one.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 把原本 Prefab 的結構變更為 Binding 架構 (但結構未變更)
    /// </summary>
    public class WinRelayShop : WindowBase
    {
        /// <summary>
        /// Init resets this to false, and OnCloseWindow clears it after the effect plays. It is
        /// true at close only if something else set it while the window was open.
        /// </summary>
        public bool IsSuccessPurchas { get; set; }

        #region Unity inspector parameter

        /// <summary>
        /// Awake assigns _prefabShopSlot to this grid as its cell prefab, so that happens before
        /// Init adds any cells.
        /// </summary>
        [SerializeField] private UIReuseGrid    _reuseGridItemList = null;
        [SerializeField] private UILabel        _titleLabel = null;

        /// <summary>商店 slot 的 Prefab 物件</summary>
        [SerializeField] private GameObject     _prefabShopSlot = null;

        #endregion

        /// <summary>目前商店群組的 Index</summary>
        private int                                     _currentShopGroupIndex;

        /// <summary>目前商店群組的參數陣列</summary>
        private PParam3.PParamData_One.Data_ShopGroup   _dataShopGroup;

        /// <summary>所有貨幣 UI 的陣列</summary>
        private WigNewCurrencyUI[]                      _currencyDisplay;

        /// <summary>記錄啟用回傳時需要開啟的 Wnd</summary>
        public WinID openOtherWindowID;
        
        /// <summary>
        /// 資料參數
        /// </summary>
        public class RelayShopSlotCellData : IReuseCellData
        {
            // 商店的 MainTitle.xlsx 裡面的 UniqueID
            public int  shopBaseID;

            // 目前商店群組的 Index
            public int  currentShopGroupIndex;

            // 商店的唯一 ID
            public int  relayShopUniqueID;

            private int     _index;
            public int Index
            {
                get { return _index; }
                set { _index = value; }
            }

            private bool    _is_selected;
            public bool Selected
            {
                get { return _is_selected; }
                set { _is_selected = value; }
            }
        }
        
        #region MonoBehaviour function

        /// <summary>
        /// Registers the window under WinID.RelayShop with UpdateType.None.
        /// </summary>
        public WinRelayShop() : base(WinID.RelayShop, UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click( gameObject, "ButtonClose", delegate (ButtonHandler e) { Close(); } );

            _reuseGridItemList.m_ScrollViewPrefab = _prefabShopSlot;
        }

        protected override void Start()
        {
            base.Start();

            // Passing true also finds inactive children, so widgets hidden by an earlier
            // _UpdateCurrencyUI are found again.
            _currencyDisplay = this.GetComponentsInChildren<WigNewCurrencyUI>(true);
            _UpdateCurrencyUI();
        }
        
        /// <summary>
        /// 取得開啟額外視窗的回報
        /// </summary>
        public override void OnOpenOtherWindow( WindowBase openOtherWnd )
        {
            // OnCloseWindow reads this to decide whether to skip the purchase effect.
            openOtherWindowID = openOtherWnd.GetID();
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            // 單筆特效
            if (IsSuccessPurchas && openOtherWindowID == WinID.NONE)
            {
                // The effect plays only when both conditions hold. If the effect can't be
                // obtained, the flag is still cleared.
                var _fx = HideSingletonMB<FXContainer>.Instance.getFX("FX_CM_LevelUp", FXHelper.eFxLodLevel.High, false);
                if (_fx != null)
                {
                    var hero = SingletonMB<World>.Instance.getMainHero();
                    // Parents the effect to the main hero's root object so it follows the hero.
                    // keepRotation then keeps its orientation.
                    _fx.setParent(hero.get().getRootGameObject());
                    _fx.keepRotation();
                }
                IsSuccessPurchas = false;
            }
            
            // Reset on every close, so the next opening starts with no window recorded.
            openOtherWindowID = WinID.NONE;
        }
        #endregion

        /// <summary>
        /// 初始化中繼商店內容
        /// </summary>
        /// <param name="shopGroupIndex">商店群組的 Index</param>
        public void Init(int shopGroupIndex)
        {
            // 初始化中繼商店物件
            _dataShopGroup      = PParam.Instance.GetData_ShopGroup(shopGroupIndex);

            // 設定說明按鈕
            if (_winFrame != null)
                _winFrame.SetHelpAdviceIDSetter(() => (PParam3.PParamData_One._ID_Advice)_dataShopGroup.Advice);
           
            // 開啟後的初始化
            _titleLabel.text         = StringTable.GetString((int)PParam._Table_ID.ShopGroup, 0, _dataShopGroup.Index);
            // Stored before the cells are built, because each cell copies this index.
            _currentShopGroupIndex   = shopGroupIndex;
            IsSuccessPurchas         = false;

            // 建立 UI 結構
            _CreateShopSlotCellDatas();
            _UpdateCurrencyUI();
        }

        /// <summary>
        /// 建立商店 slot 資料
        /// 先以 Link 作為號碼來建立商店 slot 資料
        /// 然後再把有綁定商店的 slot 過濾出來，建立相對應的商店 slot UI
        /// </summary>
        private void _CreateShopSlotCellDatas()
        {
            // Adds one grid cell per shop link. A link of 0 adds nothing.
            Action<int> fnAddCellData = delegate (int link_id)
            {
                RelayShopSlotCellData cell_data = new RelayShopSlotCellData();

                // link_id 為 0 表示沒有綁定任何一間商店
                if (link_id == 0)
                    return;

                cell_data.shopBaseID            = link_id;
                cell_data.currentShopGroupIndex = _currentShopGroupIndex;
                // Each cell records this window's UniqueID, so a slot can refer back to the shop
                // that created it.
                cell_data.relayShopUniqueID     = UniqueID;

                _reuseGridItemList.AddItem(cell_data);
            };

            // Clearing first means reopening with another group replaces the old cells instead of
            // appending to them. Example: Link_1=5, Link_3=9 and all other links 0 gives two
            // cells, for 5 and 9, in that order.
            _reuseGridItemList.ClearItem();
            fnAddCellData( _dataShopGroup.Link_1 );
            fnAddCellData( _dataShopGroup.Link_2 );
            fnAddCellData( _dataShopGroup.Link_3 );
            fnAddCellData( _dataShopGroup.Link_4 );
            fnAddCellData( _dataShopGroup.Link_5 );
            fnAddCellData( _dataShopGroup.Link_6 );
            fnAddCellData( _dataShopGroup.Link_7 );
            fnAddCellData( _dataShopGroup.Link_8 );

            // Refreshes the grid once, after all cells have been added.
            _reuseGridItemList.UpdateAllCellData();
        }

        /// <summary>
        /// 更新貨幣 UI 的顯示
        /// </summary>
        private void _UpdateCurrencyUI()
        {
            if (_currencyDisplay == null)
                return;

            // Widgets are filled from the last one backwards, one per valid cost type, in the
            // order of the four cost types.
            int currencyDisplayIdx = _currencyDisplay.Length - 1;
            Action<int, int> fnUpdateCurrenctView = delegate (int costType, int costParam)
            {
                CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)costType, costParam);
                // A cost type that converts to None is skipped. Once every widget is used, further
                // types are dropped.
                if (currencyType == CurrencyType.None || currencyDisplayIdx < 0)
                    return;

                WigNewCurrencyUI currencyUI = _currencyDisplay[currencyDisplayIdx--];
                currencyUI.gameObject.SetActive(true);
                currencyUI.SetCurrencyType(currencyType, "");
            };

            fnUpdateCurrenctView( _dataShopGroup.DisplayCostType1, _dataShopGroup.DisplayCostParam1 );
            fnUpdateCurrenctView( _dataShopGroup.DisplayCostType2, _dataShopGroup.DisplayCostParam2 );
            fnUpdateCurrenctView( _dataShopGroup.DisplayCostType3, _dataShopGroup.DisplayCostParam3 );
            fnUpdateCurrenctView( _dataShopGroup.DisplayCostType4, _dataShopGroup.DisplayCostParam4 );

            // Hides the widgets that were not used. Example: with three widgets and two valid cost
            // types, widgets 2 and 1 are shown and widget 0 is hidden.
            while (currencyDisplayIdx >= 0)
                _currencyDisplay[currencyDisplayIdx--].gameObject.SetActive(false);
        }
    }
}
