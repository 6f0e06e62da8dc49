/*
 * Drives the shop window. Init records the shop, its group and the display mode, and builds the
 * shortcut buttons. RefreshAll turns the shop's comma-separated tab IDs into _tabIDs, with buyable
 * tabs first and disabled tabs from _disableTabStartIndex on, and then draws the selected tab;
 * SelectedTabSlot switches tabs later. Normal tabs fill a grid of goods cells, while buy-all,
 * mission and mission-payback tabs show the single goods held in _currentShopGoodsInfo with its
 * cost, buy-limit text and expiry state. The per-frame update redraws that time and expiry state
 * and recomputes shortcut badges. Init must run before RefreshAll, which reads the shop data Init
 * loads.
 */
using WebSocketSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ZENMERO;

namespace PO.UI
{
    /// <summary>
    /// Window for the shop. It keeps one selected tab at a time and rebuilds its widgets whenever
    /// the tab changes. Which widget set is visible depends on _isShortCutMode and on the selected
    /// tab's ShopTabType.
    /// </summary>
    public class WinShop : WindowBase
    {
        /// <summary>
        /// Inspector-configured entry for one shortcut button. Init fills title, shopID and the
        /// active and inactive visuals from the group's link list. _UpdateBadges later reads shopID
        /// to decide this button's badge.
        /// </summary>
        [Serializable]
        class ShortCutTabInfo
        {
            public UILabel title;
            public GameObject buttonObject;
            public GameObject activeObject;
            public GameObject deactiveObject;
            public BadgeItem badgeShortcut;
            public int shopID;
        }

        /// <summary>
        /// Cell data for one tab button. _CreateTabSlotCellDatas and _TabGroupClickCallback set
        /// Index to the cell's position in its grid. isDisable marks a tab whose goods can no
        /// longer be bought, and such tabs are placed after the enabled ones.
        /// </summary>
        public class ShopTabSlotCellData : IReuseCellData
        {
            public int tabID;
            public bool isDisable;
            public bool isSelected;
            public bool isUsingPopupShop;

            int _index = 0;

            public int Index
            {
                set { _index = value; }
                get { return _index; }
            }
            public bool Selected
            {
                set { isSelected = value; }
                get { return isSelected; }
            }
        }
        /// <summary>
        /// Cell data for one mission row in the mission grid. _CreateMissionList fills only
        /// pparamData, so Index and Selected keep their defaults of 0 and false.
        /// </summary>
        public class ShopMissionSlotCellData : IReuseCellData
        {
            public PParam3.PParamData_One.Data_PrimiumShopMissionList pparamData;

            int _index = 0;
            bool _is_selected = false;

            public int Index
            {
                set { _index = value; }
                get { return _index; }
            }
            public bool Selected
            {
                set { _is_selected = value; }
                get { return _is_selected; }
            }
        }

        /// <summary>
        /// Cell data for one goods cell in the normal goods grid. goodsInfo is null for the padding
        /// cell that _CreateGoodsSlotCellDatas adds to make the cell count even. isAdGoods is set
        /// when the goods has an advertise ID with advertise data present.
        /// </summary>
        public class ShopGoodsSlotCellData : IReuseCellData
        {
            public ShopGoodsInfo goodsInfo;
            public int shopGroupIndex;
            public bool isAbleRenewal;
            public bool isAdGoods;

            int _index = 0;
            bool _is_selected = false;
            int _appearanceTime = 0;

            public int Index
            {
                set { _index = value; }
                get { return _index; }
            }
            public bool Selected
            {
                set { _is_selected = value; }
                get { return _is_selected; }
            }

            public int AppearanceTime
            {
                get { return _appearanceTime; }
                set { _appearanceTime = value; }
            }
        }

        /// <summary>
        /// Cell data for a tab group in the group layout. belongID lists only the group's tab IDs
        /// that are present in _tabIDs. onClickCallback routes clicks to _TabGroupClickCallback,
        /// which opens or closes the group.
        /// </summary>
        public class ShopTabGroupCellData : IReuseCellData
        {
            public int tabGroupID;
            public List<int> belongID;
            public Action<ShopTabGroupCellData> onClickCallback;

            int _index = 0;
            bool isSelected = false;

            public int Index
            {
                set { _index = value; }
                get { return _index; }
            }
            public bool Selected
            {
                set { isSelected = value; }
                get { return isSelected; }
            }
        }

        [SerializeField] UILabel _titleLabel = null;

        [SerializeField] GameObject _shopInfoObject = null;
        [SerializeField] GameObject _shortCutTabsObject = null;

        /// <summary>
        /// One entry per shortcut button. Init uses at most as many shop IDs as this list has
        /// entries, and hides buttons beyond the number of IDs available.
        /// </summary>
        [SerializeField] List<ShortCutTabInfo> _shortCutTabInfos = null;

        [SerializeField] GameObject _tabObject_Normal = null;
        [SerializeField] GameObject _tabObject_Shortcut = null;
        [SerializeField] GameObject _tabObject_Group = null;
        [SerializeField] GameObject _tabObject_GroupTabList = null;
        [SerializeField] GameObject _goodsListObejct_Normal = null;
        [SerializeField] GameObject _goodsListObejct_Shortcut = null;

        /// <summary>
        /// Normal and _Shortcut grids are paired: each method picks one of them from
        /// _isShortCutMode. The group grids are used only by the group layout in
        /// _CreateTabSlotCellDatas and _TabGroupClickCallback.
        /// </summary>
        [SerializeField] UIReuseGrid _reuseGridTabList_Normal;
        [SerializeField] UIReuseGrid _reuseGridTabList_Shortcut;
        [SerializeField] UIReuseGrid _reuseGridTabList_GroupList;
        [SerializeField] UIReuseGrid _reuseGridTabList_GroupTabList;
        [SerializeField] UIReuseGrid _reuseGridTabList_TabByGroupList;
        [SerializeField] UIReuseGrid _reuseGridGoodsList_Normal;
        [SerializeField] UIReuseGrid _reuseGridGoodsList_Shortcut;
        [SerializeField] GameObject _emptyMessageObject_Normal;
        [SerializeField] GameObject _emptyMessageObject_Shortcut;

        [SerializeField] UILabel _renewalRemainTimeLabel;
        [SerializeField] UILabel _renewalTimeLabel;
        [SerializeField] GameObject _renewalButtonObject;
        [SerializeField] GameObject _renewalObject;

        [SerializeField] GameObject _ObjDurationTimeInfo;
        [SerializeField] UILabel _labelDurationTime;

        [SerializeField] GameObject _closeObject_ShortCut;
        [SerializeField] UITexture _closeIcon_ShortCut;
        [SerializeField] UILabel _closeMessage_ShortCut_00;
        [SerializeField] UILabel _closeMessage_ShortCut_01;

        [SerializeField] GameObject _closeObject_Normal;
        [SerializeField] UITexture _closeIcon_Normal;
        [SerializeField] UILabel _closeMessage_Normal_00;
        [SerializeField] UILabel _closeMessage_Normal_01;

        [SerializeField] GameObject _shopDescObject;

        [SerializeField] GameObject _WithdrawalObject;
        [SerializeField] GameObject _WithdrawalButton;

        [SerializeField] GameObject _buyAllObject;
        [SerializeField] GameObject _buyAllInfoObject;
        [SerializeField] UILabel _buyAllGoodsTitle;
        [SerializeField] UILabel _buyAllGoodsDesc;
        [SerializeField] UILabel _buyAllGoodsBuyCount;
        [SerializeField] UILabel _buyAllGoodsBuyCountDesc;
        [SerializeField] UILabel _buyAllGoodsBuyTime;
        [SerializeField] UILabel _buyAllGoodsBuyAttribution;
        [SerializeField] UILabel _buyAllGoodsCost;
        [SerializeField] GameObject _buyAllGoodsBuyEnableButton;
        [SerializeField] GameObject _buyAllGoodsBuyDisableButton;
        [SerializeField] UITexture _buyAllGoodsImage;
        [SerializeField] GameObject _buyAllGoodsCustomizeImageAnchor = null;
        [SerializeField] GameObject _buyAllEmptyMessage;
        [SerializeField] UISprite _buyAllGoodsSale;
        [SerializeField] GameObject _buyAllDetailInfoButton;

        [SerializeField] GameObject _missionObject;
        [SerializeField] GameObject _missionInfoObject;
        [SerializeField] UILabel _missionGoodsTitle;
        [SerializeField] UILabel _missionGoodsDesc;
        [SerializeField] UILabel _missionGoodsDisableDesc;
        [SerializeField] UILabel _missionGoodsResetGuideDesc;
        [SerializeField] UILabel _missionGoodsBuyTime;
        [SerializeField] UILabel _missionGoodsCost;
        [SerializeField] GameObject _missionGoodsBuyEnableButton;
        [SerializeField] GameObject _missionGoodsBuyDisableButton;
        [SerializeField] UITexture _missionGoodsImage;
        [SerializeField] GameObject _missionGoodsCustomizeImageAnchor = null;
        [SerializeField] GameObject _missionEmptyMessage;
        [SerializeField] UISprite _missionGoodsSale;
        [SerializeField] UIReuseGrid _reuseGridMissionList;
        [SerializeField] GameObject _randomRateInfoButtonObject_shortCut;
        [SerializeField] GameObject _randomRateInfoButtonObject;

        [SerializeField] UIPanel _randomRateInfoWindowPannel;

        [SerializeField] GameObject _goodsInfoObject;

        /// <summary>
        /// Widgets for the mission-payback tab type. They are filled by _UpdateGoodsInfoUI,
        /// _UpdateMissionPaybackGoodsCostUI and _CreateMissionList.
        /// </summary>
        [SerializeField]
        GameObject _missionPaybackObject;
        [SerializeField]
        GameObject _missionPaybackInfoObject;
        [SerializeField]
        GameObject _missionPaybackEmptyMessage;
        [SerializeField]
        UILabel _missionPaybackGoodsTitle;
        [SerializeField]
        UITexture _missionPaybackGoodsImage;
        [SerializeField]
        GameObject _missionPaybackGoodsCustomizeImageAnchor = null;
        [SerializeField]
        GameObject _missionPaybackGoodsBuyEnableButton;
        [SerializeField]
        GameObject _missionPaybackGoodsBuyDisableButton;
        /// <summary>
        /// The cost tables, icons and labels are separate lists. _UpdateMissionPaybackGoodsCostUI
        /// writes the same icon and amount into every entry and then repositions every table.
        /// </summary>
        [SerializeField]
        List<AutoUIWidgetCenterAlignment> _missionPaybackGoodsCostTables = null;
        [SerializeField]
        List<UITexture> _missionPaybackGoodsCostIcons = null;
        [SerializeField]
        List<UILabel> _missionPaybackGoodsCostLabels = null;
        [SerializeField]
        UILabel _missionPaybackGoodsBuyTime;
        /// <summary>
        /// The number of anchors caps how many payback mission slots _CreateMissionList
        /// instantiates, one instance under each anchor.
        /// </summary>
        [SerializeField]
        List<GameObject> _missionPaybackMissionItemAnchors = null;
        [SerializeField]
        UISprite _missionPaybackGoodsSale;

        [SerializeField]
        UILabel _emptyMessage;

        [SerializeField] UILabel _guildShopLevel;

        [SerializeField] GameObject _randomRateInfoWindow;
        [SerializeField] GameObject _randomRateInfoConfirmButtonObject;

        /// <summary>
        /// _selectedTabIndex indexes _tabIDs; -1 means the shop has no tab to show.
        /// _selectedTabInGroupIndex is the position inside the group tab grid and is used only by
        /// the group layout.
        /// </summary>
        int _currentShopID; // 상점 아이디
        int _shopGroupIndex; // 상점 그룹 아이디
        int _selectedTabIndex; // 선택된 탭인덱스
        int _selectedTabInGroupIndex;
        /// <summary>
        /// _isExpire is written by _UpdateGoodsExpire and makes update skip the single-goods tabs
        /// once the goods can no longer be bought. _isTimeExpire is written by
        /// _UpdateGoodsBuyTimeUI and read by _UpdateGoodsExpire.
        /// </summary>
        bool _isExpire = false;
        bool _isTimeExpire = false;

        PParam3.PParamData_One.ShopTabType _currentShopTabType = PParam3.PParamData_One.ShopTabType.STT_Normal; // 현재 상점의 탭타입
        PParam3.PParamData_One.Data_ShopBase _currentDataShopBase = null; // 현재 상점정보의 Data_ShopBase
        /// <summary>
        /// Null until RefreshAll builds it. _UpdateCurrencyUI treats a null list as "no tab
        /// selected" and hides its slots.
        /// </summary>
        List<int> _tabIDs = null; // 탭아이디 배열 리스트
        /// <summary>
        /// Index in _tabIDs where the disabled tabs begin; every tab at or after it is drawn with
        /// isDisable set.
        /// </summary>
        int _disableTabStartIndex;

        Action<int, bool> _callbackOnTouchRenewal = null;           // 구매 제한(리뉴얼) 버튼을 눌리고 결과가 나왔을 때 호출되는 콜백
        Action<int, bool> _callbackOnRenewalTime = null;            // 타임 리뉴얼까지남은 시간이 0이 되었을 때 호출 되는 함수

        ShopGoodsInfo _currentShopGoodsInfo = null; // 현재 상점품목의 GoodsInfo;
        /// <summary>
        /// Also destroyed by Init and SelectedTabSlot, so a custom image from one goods does not
        /// stay on screen when another goods or shop is shown.
        /// </summary>
        GameObject _imagePrefab;                        // _UpdateGoodsInfoUI 에서 Goods_CustomizeImage 값으로 생성한 이미지
        UIHaveCurrencyDisplay _uiHaveCurrencyDisplay = null;
        bool _isShortCutMode = false;
        /// <summary>
        /// Panel depth that Init assigns to the random-rate info window panel.
        /// </summary>
        const int _RANDOMRATEIFNO_WINDOW_DEPTH = 665;

        /// <summary>
        /// Instances created by _CreateMissionList for the payback tab. They are destroyed on the
        /// next rebuild and refreshed in place by ResPurchasShopGoods.
        /// </summary>
        List<GameObject> _missionPaybackSlotPrefabs = new List<GameObject>();

        /// <summary>
        /// Read once in Awake. It gates the non-shortcut random-rate info button in RefreshAll and
        /// SelectedTabSlot.
        /// </summary>
        bool _isLanguage_Kor = false;
        /// <summary>
        /// Registers the window under WinID.Shop with the per-frame update type, so the base window
        /// drives the update override below.
        /// </summary>
        public WinShop()
            : base(WinID.Shop, PO.UpdateType.Update)
        { }

        /// <summary>
        /// Wires every button handler once per window instance. The mission, buy-all and payback
        /// buy buttons share _OnBuyGoods, which acts on whichever goods _currentShopGoodsInfo holds
        /// when it is clicked. A missing UIHaveCurrencyDisplay is only logged here.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(gameObject, "ButtonClose", (e) =>
            {
                Close();
            });

            ButtonHandler.Click(_renewalButtonObject, _OnRenewal);
            ButtonHandler.Click(_missionGoodsBuyEnableButton, _OnBuyGoods);
            ButtonHandler.Click(_buyAllGoodsBuyEnableButton, _OnBuyGoods, string.Empty, true);
            ButtonHandler.Click(_missionPaybackGoodsBuyEnableButton, _OnBuyGoods);
            ButtonHandler.Click(_randomRateInfoButtonObject_shortCut, _OnRandomRateInfo);
            ButtonHandler.Click(_randomRateInfoButtonObject, _OnRandomRateInfo);
            ButtonHandler.Click(_WithdrawalButton, _OnWithdrawal);
            ButtonHandler.Click(_buyAllDetailInfoButton, _OnBuyAllDetailInfo);

            _uiHaveCurrencyDisplay = GetComponentInChildren<UIHaveCurrencyDisplay>(true);
            if(_uiHaveCurrencyDisplay == null) {
                Logger.error("상점윈도우에 UIHaveCurrencyDisplay 스크립트가 달려있지 않다. PrefabName : {0}", name);
            }

            // Language is sampled only here, so a language change after Awake does not change the
            // rate-info gating.
            var b = Options.GetLanguageType();
            _isLanguage_Kor = (b == PParam3.PParamData_One.LanguageType.LT_Korean);
        }

        /// <summary>
        /// When _tabIDs is still null at this point, _UpdateCurrencyUI hides all four currency
        /// slots.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            _UpdateCurrencyUI();

        }

        /// <summary>
        /// Closes any package preview opened from this shop before the base close runs. For any
        /// shop group index other than 1 or 11, the window reserved to reopen on close is cleared
        /// to WinID.NONE, so only those two group indices keep it.
        /// </summary>
        protected override void OnCloseWindow()
        {
            var shopPreviewPackage = World.Instance.getMainUI().GetUI<ShopPreviewPackage>(Manager.Layer.MIDDLE);
            if(shopPreviewPackage != null){
                shopPreviewPackage.Close();
            }
            if(_shopGroupIndex != 1 
                && _shopGroupIndex != 11){
                _openReserveWhenClose = WinID.NONE;
            }

            base.OnCloseWindow();
        }
        #region <IWinFrame>
        /// <summary>
        /// Runs each frame. For buy-all, mission and payback tabs it redraws the buy-limit text
        /// only for BuyLimitType 2, 3 or 4, then re-evaluates expiry. For other limit types the
        /// label keeps what was drawn at tab selection, and _isTimeExpire keeps its last value.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Normal){
                _RefreshRenewalTime();
            }
            else if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission){
                // Returning here also skips _UpdateBadges below, so shortcut badges are not
                // recomputed while an expired or empty single-goods tab is shown. The same holds
                // for the two branches that follow.
                if (_isExpire || _currentShopGoodsInfo == null){
                    return;
                }

                var goodsInfo = _currentShopGoodsInfo;
                if (goodsInfo.ShopGoods.BuyLimitType == 2 || goodsInfo.ShopGoods.BuyLimitType == 3 || goodsInfo.ShopGoods.BuyLimitType == 4){
                    _UpdateGoodsBuyTimeUI(_missionGoodsBuyTime);
                }

                // Called after the time UI because _UpdateGoodsBuyTimeUI sets _isTimeExpire, which
                // this check combines with the purchase count.
                _UpdateGoodsExpire(_missionGoodsBuyEnableButton, _missionGoodsBuyDisableButton);
            }
            else if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_BuyAll){
                if (_isExpire || _currentShopGoodsInfo == null){
                    return;
                }

                var goodsInfo = _currentShopGoodsInfo;
                if (goodsInfo.ShopGoods.BuyLimitType == 2 || goodsInfo.ShopGoods.BuyLimitType == 3 || goodsInfo.ShopGoods.BuyLimitType == 4){
                    _UpdateGoodsBuyTimeUI(_buyAllGoodsBuyTime);
                    _UpdateGoodsBuyAttributionUI(_buyAllGoodsBuyAttribution);
                }

                _UpdateGoodsExpire(_buyAllGoodsBuyEnableButton, _buyAllGoodsBuyDisableButton);
            }
            else if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission_Payback){
                if (_isExpire || _currentShopGoodsInfo == null){
                    return;
                }

                var goodsInfo = _currentShopGoodsInfo;
                if (goodsInfo.ShopGoods.BuyLimitType == 2 || goodsInfo.ShopGoods.BuyLimitType == 3 || goodsInfo.ShopGoods.BuyLimitType == 4){
                    _UpdateGoodsBuyTimeUI(_missionPaybackGoodsBuyTime);
                }

                _UpdateGoodsExpire(_missionPaybackGoodsBuyEnableButton, _missionPaybackGoodsBuyDisableButton);
            }

            // Reached for normal tabs on every frame, and for single-goods tabs only while their
            // goods is neither expired nor missing.
            _UpdateBadges();
        }
        #endregion </IWinFrame>
        public bool IsShortCutMode { get { return _isShortCutMode; } }
        public int CurrentShopID { get { return _currentShopID; } }
        public int CurrentShopGroupIndex { get { return _shopGroupIndex; } }
        public int SelectedTabIndex { get { return _selectedTabIndex; } }
        /// <summary>
        /// Only a positive group position counts as selected. Position 0, which
        /// _CreateTabSlotCellDatas stores and which the first tab of an opened group receives,
        /// reads as false.
        /// </summary>
        public bool IsGroupTabSelected { get { return _selectedTabInGroupIndex > 0; } }

        /// <summary>
        /// Resets the window for a shop: it records the mode, hides the shop info until RefreshAll
        /// shows it, builds the shortcut buttons, loads the shop's base data and sets the title.
        /// RefreshAll must follow, because tab data is not built here.
        /// </summary>
        public void Init(int shopID, int tabIndex, int shopGroupIndex, bool isShortCutMode)
        {
            _isShortCutMode = isShortCutMode;
            _shopInfoObject.SetActive(false);
            _shortCutTabsObject.SetActive(_isShortCutMode);

            // 단축메뉴 옵젝 On, Off
            if (_isShortCutMode)
            {
                // With a group index, the shortcut IDs come from the group's five link columns.
                // With -1, the only shortcut is the shop itself.
                var shortcutShopIDs = new List<int>();

                // 그룹인덱스에 따라서 표시하는 단축메뉴 표시
                if (shopGroupIndex != -1)
                {
                    var data = PParam.Instance.GetData_ShopGroup(shopGroupIndex);
                    // Link columns holding 0 are skipped, so the list is compacted. For example,
                    // links (A, 0, B, 0, 0) give two buttons, A and B, and the remaining buttons
                    // are hidden.
                    Action<int> addShortcutShopID = (shortcutShopID) =>
                    {
                        if (shortcutShopID == 0)
                        {
                            return;
                        }

                        shortcutShopIDs.Add(shortcutShopID);
                    };

                    addShortcutShopID(data.Link_1);
                    addShortcutShopID(data.Link_2);
                    addShortcutShopID(data.Link_3);
                    addShortcutShopID(data.Link_4);
                    addShortcutShopID(data.Link_5);
                }
                else
                {
                    shortcutShopIDs.Add(shopID);
                }

                // Walks the configured buttons rather than the ID list. Extra IDs beyond
                // _shortCutTabInfos.Count are ignored, and surplus buttons are turned off.
                for (int i = 0; i < _shortCutTabInfos.Count; ++i)
                {
                    if (shortcutShopIDs.Count <= i)
                    {
                        // 단축메뉴를 초기화 해줌 (꺼줌)
                        _shortCutTabInfos[i].buttonObject.SetActive(false);
                    }
                    else
                    {
                        _shortCutTabInfos[i].buttonObject.SetActive(true);
                        _shortCutTabInfos[i].title.text = StringTable.GetString((int)PParam._Table_ID.ShopBase, 0, shortcutShopIDs[i]);
                        _shortCutTabInfos[i].shopID = shortcutShopIDs[i];
                        // Exactly the button whose ID equals the opened shop shows its active
                        // visual; all others show the inactive one.
                        _shortCutTabInfos[i].activeObject.SetActive(shortcutShopIDs[i] == shopID);
                        _shortCutTabInfos[i].deactiveObject.SetActive(shortcutShopIDs[i] != shopID);

                        // Copied into a local inside the loop so each click closure captures its
                        // own shop ID. Clicking the already-open shop does nothing, because
                        // _OenShop_Shortcut returns when the IDs match.
                        int shorcutID = shortcutShopIDs[i];
                        ButtonHandler.Click(_shortCutTabInfos[i].buttonObject, (buttonHandle) =>
                        {                            
                            _OenShop_Shortcut(shorcutID);
                        }, string.Empty, true);
                    }
                }
            }

            // 이미지 있을수 있으니 해당이미지 삭제
            if (_imagePrefab != null)
            {
                // Removes a custom goods image left from a previously shown goods before the
                // window is reused for another shop.
                DestroyImmediate(_imagePrefab);
            }

            // Fetched before the title is built and kept for RefreshAll, which reads its TabIDs
            // and IsTabSort, and for _OenShop_Shortcut.
            _currentDataShopBase = PParam.Instance.GetData_ShopBase(shopID);
            _shopGroupIndex = shopGroupIndex;
            _currentShopID = shopID;
            _selectedTabIndex = tabIndex;

            // The title suffix is a market label chosen from ShopContainer.CurrentMarketType.
            // Market types other than the two checked keep the first label.
            var iosStr = "IOS";
            if (ShopContainer.CurrentMarketType == PParam3.PParamData_One.MarketType.MT_ONE)
            {
                iosStr = "One";
            }
            else if(ShopContainer.CurrentMarketType == PParam3.PParamData_One.MarketType.MT_ANDROID)
            {
                iosStr = "Google";                
            }
            _titleLabel.text = string.Format("{0}({1})", StringTable.GetString((int)PParam._Table_ID.ShopBase, 0, _currentDataShopBase.ID), iosStr);

            //도움말
            var shopGroupData = PParam.Instance.GetData_ShopGroup(shopGroupIndex);
            if(shopGroupData != null && _winFrame != null) {
                _winFrame.SetHelpAdviceIDSetter(() => { return (PParam3.PParamData_One._ID_Advice)shopGroupData.Advice; });
            }

            _goodsInfoObject.SetActive(false);

            // Applied on every Init so the random-rate window panel draws at this fixed depth.
            _randomRateInfoWindowPannel.depth = _RANDOMRATEIFNO_WINDOW_DEPTH;
        }
        #region <WindowBase>
        public override void OnDisappear()
        {
            base.OnDisappear();
        }
        #endregion </WindowBase>
        /// <summary>
        /// Rebuilds the tab list from scratch and then draws the selected tab. After the tab IDs
        /// are collected, the selected index is clamped, the tab grid and currency bar are rebuilt,
        /// and the widget set for the tab's type is shown and filled.
        /// </summary>
        public void RefreshAll()
        {
            _shopInfoObject.SetActive(true);
            _tabIDs = new List<int>();

            // Tabs judged unbuyable collect here and are appended after the enabled tabs, which
            // keeps disabled tabs at the end of the grid.
            var disableTabIDs = new List<int>();

            // 상점 탭 정렬 안하는 기물이 있어서 조건 추가. Data_ShopBase에 IsTabSort값을 확인 해서 '0'일 경우 정렬안함.
            System.Action<int> addTabIdFunc = (tabID) => 
            {
                // A 0 entry in the TabIDs string is skipped, as is a tab whose account data is
                // missing or has no goods; neither kind appears in _tabIDs at all.
                if (tabID == 0)
                {
                    return;
                }

                ShopTabInfo shopTabInfo = Singleton<Account>.Instance.ShopDataContainer.GetShopTabInfo(tabID);

                if (shopTabInfo == null || shopTabInfo.goodsInfoList.Count == 0)
                {
                    return;
                }

                // When IsTabSort is 0 the tab is kept in configured order and never classified as
                // disabled, so _disableTabStartIndex ends up equal to the tab count.
                if (_currentDataShopBase.IsTabSort == 0)
                {
                    _tabIDs.Add(tabID);
                    return;
                }
                else
                {
                    PParam3.PParamData_One.Data_ShopTab pparamDataShopTab = PParam.Instance.GetData_ShopTab(tabID);
                    switch (pparamDataShopTab.TabType)
                    {
                        case 0: // 일반
                            {
                                // The flag starts true and is cleared at the first goods that
                                // IsNormalGoodsBuyEnable accepts. A normal tab is therefore
                                // disabled only when none of its goods can be bought.
                                bool isAllTabGoodsEnbaleToBuy = true;

                                for (int i = 0; i < shopTabInfo.goodsInfoList.Count; ++i)
                                {
                                    if (IsNormalGoodsBuyEnable(shopTabInfo.goodsInfoList[i]))
                                    {
                                        isAllTabGoodsEnbaleToBuy = false;
                                        break;
                                    }
                                }

                                if (isAllTabGoodsEnbaleToBuy)
                                {
                                    disableTabIDs.Add(tabID);
                                    return;
                                }
                            }
                            break;
                        case 2: // 전체구매
                            {
                                // Buy-all tabs are judged by their first goods alone, matching
                                // _SetCurrentShopGoodsInfo, which shows only element 0.
                                var goodsInfo = shopTabInfo.goodsInfoList[0];
                                if (IsBuyAllGoodsBuyEnable(goodsInfo) == false)
                                {
                                    disableTabIDs.Add(tabID);
                                    return;
                                }
                            }
                            break;
                        case 1: // 미션
                        case 3: // 미션환급
                            {
                                // Mission and payback tabs become disabled only when every mission
                                // of the goods group is in the Received state. A mission without
                                // account data counts as incomplete. An empty mission list leaves
                                // the flag true, so that tab is disabled.
                                var goodsInfo = shopTabInfo.goodsInfoList[0];
                                var missionList = Singleton<Account>.Instance.ShopDataContainer.GetPparamDataShopMissions(goodsInfo.GroupIndex);
                                bool isAllCompleteMission = true;
                                for (int i = 0; i < missionList.Count; ++i)
                                {
                                    var missionData = Singleton<Account>.Instance.ShopDataContainer.GetShopMissionsData(missionList[i].Index);
                                    if (missionData == null)
                                    {
                                        isAllCompleteMission = false;
                                        break;
                                    }

                                    if (missionData.State != Shared.AchievementState.Received)
                                    {
                                        isAllCompleteMission = false;
                                        break;
                                    }
                                }

                                if (isAllCompleteMission)
                                {
                                    disableTabIDs.Add(tabID);
                                    return;
                                }
                            }
                            break;
                    }
                }

                _tabIDs.Add(tabID);
            };

            // Example: TabIDs "10,0,11,12", where tab 11 has no buyable goods, yields enabled [10,
            // 12] and disabled [11]. _tabIDs becomes [10, 12, 11] and _disableTabStartIndex is 2.
            var tabIds = _currentDataShopBase.TabIDs.Split(',');
            foreach (var curTabID in tabIds)
            {
                int tabID = Utility.IntParse(curTabID);                
                addTabIdFunc(tabID);
            }

            // Recorded before the disabled IDs are appended, so it marks the first disabled
            // position.
            _disableTabStartIndex = _tabIDs.Count;
            for (int i = 0; i < disableTabIDs.Count; ++i)
            {
                int tabID = disableTabIDs[i];
                _tabIDs.Add(tabID);
            }

            // With no tabs the index becomes -1. The range check below leaves -1 untouched,
            // because Count 0 is not greater than or equal to... rather, 0 <= -1 is false.
            if(_tabIDs.Count == 0) {
                _selectedTabIndex = -1;
            }

            // 비정상적인 인덱스가 들어오는 경우 첫번째 인덱스 취득 (구 tabInfo && info->cnt > 0)
            if (_tabIDs.Count <= _selectedTabIndex)
            {
                // An out-of-range request falls back to the first tab. For example, index 5 with
                // three tabs becomes 0.
                _selectedTabIndex = 0;
            }

            // Runs after the index is final because it marks the selected cell from
            // _selectedTabIndex.
            _CreateTabSlotCellDatas();
            _UpdateCurrencyUI();

            // With no tab, the rate buttons and goods info are hidden and no tab type is drawn.
            // _currentShopTabType keeps its previous value.
            if(_selectedTabIndex == -1) {
                _randomRateInfoButtonObject.SetActive(false);
                _randomRateInfoButtonObject_shortCut.SetActive(false);
                _goodsInfoObject.SetActive(false);
            }
            else {
                // The tab type is cast from the table's TabType and decides which of the four
                // widget sets below is shown.
                var tabData = PParam.Instance.GetData_ShopTab(_tabIDs[_selectedTabIndex]);
                _currentShopTabType = (PParam3.PParamData_One.ShopTabType)tabData.TabType;

                _randomRateInfoButtonObject.SetActive(_isShortCutMode == false && tabData.IsRateInfo == 1 && _isLanguage_Kor); // 단축 메뉴 상점에서는 확률표시를 안 그림
                _randomRateInfoButtonObject_shortCut.SetActive(_isShortCutMode == true && tabData.IsRateInfo == 1);
                _goodsInfoObject.SetActive(true);

                // These read _tabIDs[_selectedTabIndex], so they may only run on this non-empty
                // branch.
                _UpdateBottomUI();
                _UpdateCloseUI();
                _UpdateTabUI();

                // Each branch shows one content object and hides the rest. The single-goods
                // branches call _SetCurrentShopGoodsInfo first because every later step reads
                // _currentShopGoodsInfo. They call the buy-time update before the expiry update,
                // because the time update sets _isTimeExpire.
                if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Normal) {

                    _goodsListObejct_Normal.SetActive(_isShortCutMode == false);
                    _goodsListObejct_Shortcut.SetActive(_isShortCutMode == true);
                    _missionObject.SetActive(false);
                    _buyAllObject.SetActive(false);
                    _missionPaybackObject.SetActive(false);

                    // Normal tabs are drawn from the whole goods list rather than from
                    // _currentShopGoodsInfo.
                    _CreateGoodsSlotCellDatas();
                    _RefreshRenewalTime();
                }
                else if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_BuyAll){
                    _goodsListObejct_Normal.SetActive(false);
                    _goodsListObejct_Shortcut.SetActive(false);
                    _missionObject.SetActive(false);
                    _buyAllObject.SetActive(true);
                    _missionPaybackObject.SetActive(false);

                    _SetCurrentShopGoodsInfo();

                    _UpdateGoodsInfoUI();
                    _UpdateGoodsBuyTimeUI(_buyAllGoodsBuyTime);
                    _UpdateGoodsBuyAttributionUI(_buyAllGoodsBuyAttribution);
                    _UpdateMissionAndBuyAllGoodsCostUI(_buyAllGoodsCost, _buyAllGoodsSale);
                    _UpdateGoodsExpire(_buyAllGoodsBuyEnableButton, _buyAllGoodsBuyDisableButton);
                }
                else if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission){
                    _goodsListObejct_Normal.SetActive(false);
                    _goodsListObejct_Shortcut.SetActive(false);
                    _missionObject.SetActive(true);
                    _buyAllObject.SetActive(false);
                    _missionPaybackObject.SetActive(false);

                    _SetCurrentShopGoodsInfo();
                    _CreateMissionList();
                    _UpdateGoodsInfoUI();

                    _UpdateGoodsBuyTimeUI(_missionGoodsBuyTime);
                    _UpdateMissionAndBuyAllGoodsCostUI(_missionGoodsCost, _missionGoodsSale);
                    _UpdateGoodsExpire(_missionGoodsBuyEnableButton, _missionGoodsBuyDisableButton);
                }
                else if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission_Payback){
                    _goodsListObejct_Normal.SetActive(false);
                    _goodsListObejct_Shortcut.SetActive(false);
                    _missionObject.SetActive(false);
                    _buyAllObject.SetActive(false);
                    _missionPaybackObject.SetActive(true);

                    _SetCurrentShopGoodsInfo();
                    _CreateMissionList();
                    _UpdateGoodsInfoUI();

                    _UpdateGoodsBuyTimeUI(_missionPaybackGoodsBuyTime);
                    _UpdateMissionPaybackGoodsCostUI();
                    _UpdateGoodsExpire(_missionPaybackGoodsBuyEnableButton, _missionPaybackGoodsBuyDisableButton);
                }
            }

            // The shop-level empty label is visible only when no tab exists, and its text is
            // always the payment-information-failed message.
            _emptyMessage.GetComponent<UILabel>().gameObject.SetActive(_selectedTabIndex == -1);

            // 저기 주된 이유는 페이먼트 실패 했을 경우 상점을 열어 주어야 하기 때문
            _emptyMessage.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_SHOP_PAYMENT_INFO_FAILED_iOS);
        }
        /// <summary>
        /// Rebuilds the goods grid of the current tab. Only normal tabs have that grid, so other
        /// tab types are left as they are.
        /// </summary>
        public void RefreshGoodsSlots()
        {
            if (_currentShopTabType != PParam3.PParamData_One.ShopTabType.STT_Normal)
            {
                // 급갱의 조건에 해당 하는 탭은 현재 선택된 탭뿐임으로 리턴한다.
                return;
            }

            _CreateGoodsSlotCellDatas();
        }
        /// <summary>
        /// The callback receives the current tab ID and true when the renewal confirmation is
        /// accepted in _OnRenewal.
        /// </summary>
        public void SetCallbackTouchRenewal(Action<int, bool> callback)
        {
            _callbackOnTouchRenewal = callback;
        }
        /// <summary>
        /// Stores the callback for the moment the renewal time is reached.
        /// </summary>
        public void SetCallbackArrivalRenewalTime(Action<int, bool> callback)
        {
            _callbackOnRenewalTime = callback;
        }
        /// <summary>
        /// Switches the visible tab and returns false when the requested tab is already selected.
        /// It clears the previous cell's highlight and redraws the content for the new tab type. It
        /// does not rebuild the tab grid and does not mark the new cell as selected; the caller
        /// does that.
        /// </summary>
        public bool SelectedTabSlot(int selectedTabIndex, int seletedTabID = 0)
        {
            var tabSlotGrid = _isShortCutMode ? _reuseGridTabList_Shortcut : _reuseGridTabList_Normal;
            // For shop 300358 the group layout is used. There, selectedTabIndex is a position in
            // the group tab grid, and the real index into _tabIDs is found from seletedTabID.
            if(_currentShopID == 300358) {
                // FindIndex returns the first position of the ID in _tabIDs, or -1 when the ID is
                // absent.
                var saveSelectedTabIndex = _tabIDs.FindIndex((v) => { return v == seletedTabID; });
                if(_selectedTabIndex == saveSelectedTabIndex) {
                    return false;
                }

                tabSlotGrid = _reuseGridTabList_GroupTabList;
                // The previous group cell is cleared only when its stored position is valid and
                // still inside the grid.
                if(_selectedTabInGroupIndex != -1 && tabSlotGrid.MaxCellData > _selectedTabInGroupIndex) {
                    var cellData = (ShopTabSlotCellData)tabSlotGrid.GetCellData(_selectedTabInGroupIndex);
                    cellData.isSelected = false;
                    tabSlotGrid.UpdateCellData(_selectedTabInGroupIndex);
                }
                _selectedTabInGroupIndex = selectedTabIndex;
                _selectedTabIndex = saveSelectedTabIndex;
            }
            else {
                if(_selectedTabIndex == selectedTabIndex) {
                    return false;
                }

                // In the flat layout the previous selection is cleared through the same index,
                // because cell indices there match _tabIDs positions.
                if(_selectedTabIndex != -1) {
                    var cellData = (ShopTabSlotCellData)tabSlotGrid.GetCellData(_selectedTabIndex);
                    cellData.isSelected = false;
                    tabSlotGrid.UpdateCellData(_selectedTabIndex);
                }
                _selectedTabIndex = selectedTabIndex;
            }

            // Tab data is looked up after the index is updated, so the type and rate flags below
            // describe the newly selected tab.
            var tabData = PParam.Instance.GetData_ShopTab(_tabIDs[_selectedTabIndex]);
            _currentShopTabType = (PParam3.PParamData_One.ShopTabType)tabData.TabType;

            // 이미지 있을수 있으니 해당이미지 삭제
            if (_imagePrefab != null)
            {
                // Removes the previous goods' custom image before the new tab may create its own.
                DestroyImmediate(_imagePrefab);
            }

            // The same per-type drawing as RefreshAll, kept in the same order so _isTimeExpire is
            // set before expiry is evaluated.
            if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Normal) {

                _goodsListObejct_Normal.SetActive(_isShortCutMode == false);
                _goodsListObejct_Shortcut.SetActive(_isShortCutMode == true);
                _missionObject.SetActive(false);
                _buyAllObject.SetActive(false);
                _missionPaybackObject.SetActive(false);

                _CreateGoodsSlotCellDatas();
                _RefreshRenewalTime();
            }
            else if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_BuyAll) {
                _goodsListObejct_Normal.SetActive(false);
                _goodsListObejct_Shortcut.SetActive(false);
                _missionObject.SetActive(false);
                _buyAllObject.SetActive(true);
                _missionPaybackObject.SetActive(false);

                _SetCurrentShopGoodsInfo();

                _UpdateGoodsInfoUI();
                _UpdateGoodsBuyTimeUI(_buyAllGoodsBuyTime);
                _UpdateGoodsBuyAttributionUI(_buyAllGoodsBuyAttribution);
                _UpdateMissionAndBuyAllGoodsCostUI(_buyAllGoodsCost, _buyAllGoodsSale);
                _UpdateGoodsExpire(_buyAllGoodsBuyEnableButton, _buyAllGoodsBuyDisableButton);
            }
            else if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission) {
                _goodsListObejct_Normal.SetActive(false);
                _goodsListObejct_Shortcut.SetActive(false);
                _missionObject.SetActive(true);
                _buyAllObject.SetActive(false);
                _missionPaybackObject.SetActive(false);

                _SetCurrentShopGoodsInfo();
                _CreateMissionList();
                _UpdateGoodsInfoUI();

                _UpdateGoodsBuyTimeUI(_missionGoodsBuyTime);
                _UpdateMissionAndBuyAllGoodsCostUI(_missionGoodsCost, _missionGoodsSale);
                _UpdateGoodsExpire(_missionGoodsBuyEnableButton, _missionGoodsBuyDisableButton);
            }
            else if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission_Payback) {
                _goodsListObejct_Normal.SetActive(false);
                _goodsListObejct_Shortcut.SetActive(false);
                _missionObject.SetActive(false);
                _buyAllObject.SetActive(false);
                _missionPaybackObject.SetActive(true);

                _SetCurrentShopGoodsInfo();
                _CreateMissionList();
                _UpdateGoodsInfoUI();

                _UpdateGoodsBuyTimeUI(_missionPaybackGoodsBuyTime);
                _UpdateMissionPaybackGoodsCostUI();
                _UpdateGoodsExpire(_missionPaybackGoodsBuyEnableButton, _missionPaybackGoodsBuyDisableButton);
            }

            // Run after the branch so the currency bar, bottom bar and closed-content notice
            // follow the new tab.
            _UpdateCurrencyUI();
            _UpdateBottomUI();
            _UpdateCloseUI();

            // A package preview opened from the previous tab's goods is closed when the tab
            // changes.
            var previewPackageWindow = World.Instance.getMainUI().GetUI<ShopPreviewPackage>(Manager.Layer.MIDDLE);
            if(previewPackageWindow != null) {
                previewPackageWindow.Close();
            }

            _randomRateInfoButtonObject.SetActive(_isShortCutMode == false && tabData.IsRateInfo == 1 && _isLanguage_Kor); // 단축 메뉴 상점에서는 확률표시를 안 그림
            _randomRateInfoButtonObject_shortCut.SetActive(_isShortCutMode == true && tabData.IsRateInfo == 1);

            return true;
        }
        /// <summary>
        /// Fills the tab grids from _tabIDs. Shop 300358 gets a list of tab groups; every other
        /// shop gets a flat list of tab buttons in one of the two layouts. With no selected tab,
        /// all four tab containers are hidden.
        /// </summary>
        void _CreateTabSlotCellDatas()
        {
            if (_selectedTabIndex == -1)
            {
                _tabObject_Group.SetActive(false);
                _tabObject_GroupTabList.SetActive(false);
                _tabObject_Normal.SetActive(false);
                _tabObject_Shortcut.SetActive(false);
                return;
            }

            bool isUseGroupMode = (_currentShopID == 300358);

            // The group tab list is first activated with the group objects and then turned off
            // again in the branch below, so group mode starts on the group list.
            _tabObject_Group.SetActive(isUseGroupMode);
            _tabObject_GroupTabList.SetActive(isUseGroupMode);

            if (isUseGroupMode)
            {
                _tabObject_Normal.SetActive(false);
                _tabObject_Shortcut.SetActive(false);

                _tabObject_GroupTabList.SetActive(false);
                // A fresh group layout starts at group position 0, which IsGroupTabSelected
                // reports as not selected.
                _selectedTabInGroupIndex = 0;
                

                var tabGroupDictionary = PParam.Instance.GetAllData_ShopTabGroup();
                int curGroupIndex = 0;
                // Removes cells, resets the data and clears items before refilling, so no cell
                // survives from an earlier build.
                _reuseGridTabList_GroupList.RemoveCellAll();
                _reuseGridTabList_GroupList.InitData(null);
                _reuseGridTabList_GroupList.ClearItem(false);

                foreach (var iter in tabGroupDictionary)
                {
                    var tabGroupData = iter.Value;

                    // Uses int.Parse, so every BelongID entry must be a valid integer or an
                    // exception propagates.
                    var belongTabIDs = tabGroupData.BelongID.Split(',');
                    var aimIDs = belongTabIDs.Select(int.Parse).ToList();

                    var resultList = new List<int>();
                    // Keeps the group's configured order but drops IDs that RefreshAll did not put
                    // in _tabIDs. A group whose tabs are all absent still gets a cell, with an
                    // empty belongID list.
                    foreach (var curBelongID in aimIDs)
                    {
                        if (_tabIDs.FindIndex(v => v == curBelongID) != -1)
                        {
                            resultList.Add(curBelongID);
                        }
                    }

                    ShopTabGroupCellData data = new ShopTabGroupCellData();
                    data.tabGroupID = tabGroupData.GroupID;
                    data.belongID = resultList;
                    data.Index = curGroupIndex;
                    data.Selected = false;
                    data.onClickCallback = _TabGroupClickCallback;

                    _reuseGridTabList_GroupList.AddItem(data, false);
                    ++curGroupIndex;
                    
                }
                _reuseGridTabList_GroupList.UpdateAllCellData(true);
            }
            else
            {
                _tabObject_Normal.SetActive(_isShortCutMode == false);
                _tabObject_Shortcut.SetActive(_isShortCutMode == true);

                // The flat grid is rebuilt with one cell per tab ID. Cell i is selected when i
                // equals _selectedTabIndex and disabled when i is at or past
                // _disableTabStartIndex.
                var tabSlotGrid = _isShortCutMode ? _reuseGridTabList_Shortcut : _reuseGridTabList_Normal;
                tabSlotGrid.RemoveCellAll();
                tabSlotGrid.InitData(null);
                tabSlotGrid.ClearItem(false);

                for (int i = 0; i < _tabIDs.Count; ++i)
                {
                    ShopTabSlotCellData data = new ShopTabSlotCellData();
                    data.tabID = _tabIDs[i];
                    data.Index = i;
                    data.isSelected = i == _selectedTabIndex;
                    data.isDisable = i >= _disableTabStartIndex;
                    tabSlotGrid.AddItem(data, false);
                }

                tabSlotGrid.UpdateAllCellData(true);
            }
        }

        /// <summary>
        /// Fills the goods grid of the selected normal tab from the account's goods list. When the
        /// list is empty it shows an explanatory message instead.
        /// </summary>
        void _CreateGoodsSlotCellDatas()
        {
            UIReuseGrid goodsListGrid = _isShortCutMode ? _reuseGridGoodsList_Shortcut : _reuseGridGoodsList_Normal;
            GameObject emptyMessageObject = _isShortCutMode ? _emptyMessageObject_Shortcut : _emptyMessageObject_Normal;
            
            int currentSelectedTabID = _tabIDs[_selectedTabIndex];
            var currentTabInfo = Singleton<Account>.Instance.ShopDataContainer.GetShopTabInfo(currentSelectedTabID);
            var currentTabData = PParam.Instance.GetData_ShopTab(currentSelectedTabID);

            // The grid is cleared before the empty check, so an empty tab never shows goods from
            // the previous tab.
            goodsListGrid.ClearItem(true);
			
            if (currentTabInfo == null || currentTabInfo.goodsInfoList.Count == 0)
            {
                emptyMessageObject.SetActive(true);
                var uiLabel = emptyMessageObject.GetComponent<UILabel>();
                // When a cash-market tab is empty while the in-app purchase manager has not
                // initialised, the payment-failed message is shown; otherwise the generic
                // empty-list message appears.
                if(currentTabData.IsCashMarket == 1 && Singleton<IAPManager>.Instance.IsInit() == false) {
                    uiLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_SHOP_PAYMENT_INFO_FAILED_iOS);
                }
                else {
                    uiLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOOD_LIST_EMPTY);
                }
                return;
            }
            else
            {
                emptyMessageObject.SetActive(false);
            }

            var goodsInfos = currentTabInfo.goodsInfoList;

            // The cell count is rounded up to even, for a grid laid out in pairs. For example, 5
            // goods give 6 cells, and the sixth cell has a null goodsInfo.
            int itemCount = goodsInfos.Count % 2 == 1 ? goodsInfos.Count + 1 : goodsInfos.Count;

            for (int i = 0; i < itemCount; ++i)
            {
				var cellData = new ShopGoodsSlotCellData();
				cellData.Index = i;
				cellData.goodsInfo = (goodsInfos.Count <= i) ? null : goodsInfos[i];
				cellData.shopGroupIndex = _shopGroupIndex;
                cellData.isAbleRenewal = false;
                // A goods is flagged as an ad goods only when it has table data, a nonzero ID_AD
                // and advertise data in the account container; padding cells are never flagged.
                if(goodsInfos.Count > i && goodsInfos[i].Data_ShopGoods != null && goodsInfos[i].Data_ShopGoods.ID_AD != 0 && Singleton<Account>.Instance.ShopDataContainer.GetAdvertiseData(goodsInfos[i].Data_ShopGoods.ID_AD) != null) {
                    cellData.isAdGoods = true;
                }
                else {
                    cellData.isAdGoods = false;
                }

                goodsListGrid.AddItem(cellData, false);
            }

            goodsListGrid.UpdateAllCellData(false);
            // Every live cell is cast to ShopGoodsSlot to attach the detail handler, so the grid's
            // cell prefab must carry that component.
            foreach(ShopGoodsSlot data in goodsListGrid.CellListData) {
                data.SetCallbackTouchDetail(_OnTouchDetailButton);
            }
        }
        /// <summary>
        /// Shows the closed-content notice for the selected tab when its linked content is not
        /// open. It also writes the reason: the required quest number, the level, or both.
        /// </summary>
        void _UpdateCloseUI()
        {
            UITexture closeIcon = _isShortCutMode ? _closeIcon_ShortCut : _closeIcon_Normal;
            UILabel closeMessage_00 = _isShortCutMode ? _closeMessage_ShortCut_00 : _closeMessage_Normal_00;
            UILabel closeMessage_01 = _isShortCutMode ? _closeMessage_ShortCut_01 : _closeMessage_Normal_01;

            int currentSelectedTabID = _tabIDs[_selectedTabIndex];
            var currentTabData = PParam.Instance.GetData_ShopTab(currentSelectedTabID);
            // A tab with ContentsControllID 0 has no linked content and never shows the notice.
            if (currentTabData.ContentsControllID == 0)
            {
                _closeObject_ShortCut.SetActive(false);
                _closeObject_Normal.SetActive(false);
                return;
            }

            var currentContentsControllInfo = PParam.Instance.GetData_ContentsControll(currentTabData.ContentsControllID);
		
            // The dictionary indexer requires an entry for this content type.
            var contentsInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[(ContentsVersionController.ContentsType)currentContentsControllInfo.ContentsType];
            // The content counts as closed when either the server flag or the local open flag is
            // false.
            bool isClosed = (contentsInfo.isServerOpen == false || contentsInfo.isOpen == false);
            if (isClosed == false)
            {
                _closeObject_ShortCut.SetActive(false);
                _closeObject_Normal.SetActive(false);
                return;
            }

            _closeObject_ShortCut.SetActive(_isShortCutMode);
            _closeObject_Normal.SetActive(!_isShortCutMode);

            closeIcon.mainTexture = ResourceManager.Instance.GetIcon(currentContentsControllInfo.ShopIcon);;

            string closeReason_00 = string.Empty;
            string closeReason_01 = string.Empty;

            if (contentsInfo.RequireOpenLevel != 0 && contentsInfo.IsCheckLevel == false && contentsInfo.RequireQuestID != 0 && contentsInfo.IsCheckQuest == false)
            {
                string storyTypeStr = string.Empty;
                if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
                {
                    closeReason_00 = PParam.Instance.GetData_QuestMain_Arkand(contentsInfo.RequireQuestID).QuestNum;
                    storyTypeStr = StringTable.GetString((int)PParam._Table_ID.QuestMain_Arkand, (int)PParam_QuestMain_Arkand._Column.Title, contentsInfo.RequireQuestID);
                }
                else if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
                {
                    closeReason_00 = PParam.Instance.GetData_QuestMain_Belzebue(contentsInfo.RequireQuestID).QuestNum;
                    storyTypeStr = StringTable.GetString((int)PParam._Table_ID.QuestMain_Belzebue, (int)PParam_QuestMain_Belzebue._Column.Title, contentsInfo.RequireQuestID);
                }

                closeReason_01 = string.Format(StringTable.GetString(209706), contentsInfo.RequireOpenLevel, storyTypeStr);
            }
            else if(contentsInfo.RequireOpenLevel != 0 && contentsInfo.IsCheckLevel == false) {
                closeReason_01 = string.Format(StringTable.GetString(113633), contentsInfo.RequireOpenLevel);
            }
            else if(contentsInfo.RequireQuestID != 0 && contentsInfo.IsCheckQuest == false) {
                string storyTypeStr = string.Empty;
                if(Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand) {
                    closeReason_00 = PParam.Instance.GetData_QuestMain_Arkand(contentsInfo.RequireQuestID).QuestNum;
                    storyTypeStr = StringTable.GetString((int)PParam._Table_ID.QuestMain_Arkand, (int)PParam_QuestMain_Arkand._Column.Title, contentsInfo.RequireQuestID);
                }
                else if(Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue) {
                    closeReason_00 = PParam.Instance.GetData_QuestMain_Belzebue(contentsInfo.RequireQuestID).QuestNum;
                    storyTypeStr = StringTable.GetString((int)PParam._Table_ID.QuestMain_Belzebue, (int)PParam_QuestMain_Belzebue._Column.Title, contentsInfo.RequireQuestID);
                }

                // If the content is closed but neither requirement is unmet, both labels end up
                // empty while the notice stays visible.
                closeReason_01 = string.Format(StringTable.GetString(113634), storyTypeStr);
            }

            closeMessage_00.text = closeReason_00;
            closeMessage_01.text = closeReason_01;
        }
        /// <summary>
        /// Shows or hides one currency slot of the top bar. A nonzero cost type is converted to a
        /// currency type together with its parameter before the slot is shown.
        /// </summary>
        void _setupCurrentSlot(WigNewCurrencyUI targetCurrencyUI, PParam3.PParamData_One.CostType DisplayCostType, int DisplayCostParam)
        {
            if(DisplayCostType != 0) // 0이면 지정하지 않음의 의미
            {
                var currencyType = CurrencyContainer.ConvertToCurrencyType(DisplayCostType, DisplayCostParam);

                targetCurrencyUI.gameObject.SetActive(true);
                targetCurrencyUI.SetCurrencyType(currencyType);
            }
            else
            {
                targetCurrencyUI.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Configures the four top-bar currency slots from the selected tab's DisplayCostType1-4
        /// and DisplayCostParam1-4.
        /// </summary>
        void _UpdateCurrencyUI()
        {
            var currencyUI = _uiHaveCurrencyDisplay.GetWigNewCurrencyUIs();
            // The layout assumes exactly four slots. Any other count is logged and the slots are
            // left as they were.
            if(currencyUI.Length != 4)
            {
                Logger.error("상점상단의 재화 데이터를 갱신 하려고 했는데 슬롯의 개수가 4개가 아닌 {0}개로 되어 있다.", currencyUI.Length);
                return;
            }

            // With no tab list yet or no selected tab, all four slots are hidden.
            if (_tabIDs == null || _selectedTabIndex == -1)
            {
                var currencyUIArr = _uiHaveCurrencyDisplay.GetWigNewCurrencyUIs();
                currencyUIArr[0].gameObject.SetActive(false);
                currencyUIArr[1].gameObject.SetActive(false);
                currencyUIArr[2].gameObject.SetActive(false);
                currencyUIArr[3].gameObject.SetActive(false);
                return;
            }

            int currentSelectedTabID = _tabIDs[_selectedTabIndex];
            var currentTabData = PParam.Instance.GetData_ShopTab(currentSelectedTabID);
            if(currentTabData == null)
            {
                Logger.error("상점 텝을 눌렀는데 TabID : {0}는 ShopTab테이블에 없는 값이다.", currentSelectedTabID);
                return;
            }
            // Each slot is configured independently, so hidden slots can appear between visible
            // ones; PositionRecalculate below re-lays them out.
            _setupCurrentSlot(currencyUI[0], (PParam3.PParamData_One.CostType)currentTabData.DisplayCostType1, currentTabData.DisplayCostParam1);
            _setupCurrentSlot(currencyUI[1], (PParam3.PParamData_One.CostType)currentTabData.DisplayCostType2, currentTabData.DisplayCostParam2);
            _setupCurrentSlot(currencyUI[2], (PParam3.PParamData_One.CostType)currentTabData.DisplayCostType3, currentTabData.DisplayCostParam3);
            _setupCurrentSlot(currencyUI[3], (PParam3.PParamData_One.CostType)currentTabData.DisplayCostType4, currentTabData.DisplayCostParam4);

            _uiHaveCurrencyDisplay.PositionRecalculate();
        }
        /// <summary>
        /// Selects the goods for single-goods tabs. This is element 0 of the tab's goods list, or
        /// null when the tab has no data or no goods. Every later drawing step for those tabs
        /// checks this field.
        /// </summary>
        public void _SetCurrentShopGoodsInfo()
        {
            int currentSelectedTabID = _tabIDs[_selectedTabIndex];
            var currentTabInfo = Singleton<Account>.Instance.ShopDataContainer.GetShopTabInfo(currentSelectedTabID);
            if (currentTabInfo == null || currentTabInfo.goodsInfoList.Count == 0)
            {
                _currentShopGoodsInfo = null;
                return;
            }

            _currentShopGoodsInfo = currentTabInfo.goodsInfoList[0];
        }
        /// <summary>
        /// Draws the title, description and image for the single goods of a buy-all, mission or
        /// payback tab. For any other tab type the widget references stay null.
        /// </summary>
        void _UpdateGoodsInfoUI()
        {
            //변수
            GameObject goodsInfoObject = null;
            GameObject emptyMessageObject = null;
            UILabel goodsTitle = null;
            UILabel goodsDesc = null;
            UITexture goodsImage = null;
            GameObject goodsCustomizeImageAnchor = null;

            //초기화
            if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_BuyAll){
                goodsInfoObject = _buyAllInfoObject;
                emptyMessageObject = _buyAllEmptyMessage;
                goodsTitle = _buyAllGoodsTitle;
                goodsDesc = _buyAllGoodsDesc;
                goodsImage = _buyAllGoodsImage;
                goodsCustomizeImageAnchor = _buyAllGoodsCustomizeImageAnchor;
            }
            else if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission){
                goodsInfoObject = _missionInfoObject;
                emptyMessageObject = _missionEmptyMessage;
                goodsTitle = _missionGoodsTitle;
                goodsDesc = _missionGoodsDesc;
                goodsImage = _missionGoodsImage;
                goodsCustomizeImageAnchor = _missionGoodsCustomizeImageAnchor;

                // Mission tabs also get a reset-guide text. The growth-mission check wins over the
                // awaken-mission check, and neither match selects the third text.
                if (PO.Logic.Shop.CheckGrowthMission(_currentShopGoodsInfo.GroupIndex) == true)
                {
                    _missionGoodsResetGuideDesc.text = StringTable.GetString(319985);
                }
                else if (PO.Logic.Shop.CheckAwakenMission(_currentShopGoodsInfo.GroupIndex) == true)
                {
                    _missionGoodsResetGuideDesc.text = StringTable.GetString(318292);
                }
                else
                {
                    _missionGoodsResetGuideDesc.text = StringTable.GetString(318291);
                }
            }
            else if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission_Payback){
                goodsInfoObject = _missionPaybackInfoObject;
                emptyMessageObject = _missionPaybackEmptyMessage;
                goodsTitle = _missionPaybackGoodsTitle;
                goodsImage = _missionPaybackGoodsImage;
                goodsCustomizeImageAnchor = _missionPaybackGoodsCustomizeImageAnchor;
            }


            //화면표시
            if(_currentShopGoodsInfo == null) {
                // With no goods, the content is hidden and the empty message is chosen with the
                // same cash-market rule as the goods grid.
                goodsInfoObject.SetActive(false);
                emptyMessageObject.SetActive(true);
                int currentSelectedTabID = _tabIDs[_selectedTabIndex];
                var currentTabData = PParam.Instance.GetData_ShopTab(currentSelectedTabID);

                var message = emptyMessageObject.GetComponent<UILabel>();
                if(currentTabData.IsCashMarket == 1 && Singleton<IAPManager>.Instance.IsInit() == false) {
                    message.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_SHOP_PAYMENT_INFO_FAILED_iOS);
                }
                else {
                    message.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOOD_LIST_EMPTY);
                }
            }
            else {
                goodsInfoObject.SetActive(true);
                emptyMessageObject.SetActive(false);
                goodsTitle.text = PO.Logic.Shop.GetGoodsName(_currentShopGoodsInfo.ShopGoods);

                // Guards against the payback tab, whose description label is null.
                if(goodsDesc != null) {
                    goodsDesc.text = PO.Logic.Shop.GetGoodsDesc(_currentShopGoodsInfo.ShopGoods);
                }

                // 이미지 있을수 있으니 해당이미지 삭제
                if (_imagePrefab != null)
                {
                    // The old custom image is destroyed before a new image is assigned, so two
                    // goods images never stack under the anchor.
                    DestroyImmediate(_imagePrefab);
                }

                // 이미지 설정
                if (string.IsNullOrEmpty(_currentShopGoodsInfo.GoodsCustomizeImagePrefab))
                {
                    // When no texture is found, the previous texture stays in place and the
                    // enabled flag is left unchanged.
                    var texture = ResourceManager.Instance.GetIcon(_currentShopGoodsInfo.GoodsBackgroundImage);
                    if(texture != null) {
                        goodsImage.mainTexture = texture;
                        goodsImage.enabled = true;
                    }
                }
                else
                {
                    // The loaded prefab is parented under the anchor and its local transform is
                    // reset to identity, so it sits exactly at the anchor. The plain texture is
                    // then disabled to avoid drawing both.
                    _imagePrefab = ResourceManager.Instance.Load(_currentShopGoodsInfo.GoodsCustomizeImagePrefab, false) as GameObject;
                    if(_imagePrefab != null)
                    {
                        _imagePrefab.transform.SetParent(goodsCustomizeImageAnchor.transform);
                        _imagePrefab.transform.localPosition = Vector3.zero;
                        _imagePrefab.transform.localRotation = Quaternion.identity;
                        _imagePrefab.transform.localScale = Vector3.one;
                    }

                    // 기존 이미이는 끔
                    goodsImage.enabled = false;
                }
            }
        }
        /// <summary>
        /// Writes the goods' display price and discount badge for mission and buy-all tabs. It does
        /// nothing when there is no current goods.
        /// </summary>
        void _UpdateMissionAndBuyAllGoodsCostUI(UILabel goodsCost, UISprite goodsSale)
        {
            if (_currentShopGoodsInfo == null)
            {
                return;
            }

            //가격/할인
            goodsCost.text = _currentShopGoodsInfo.DisplayPrice;
            // DiscountRate doubles as the sprite name, and an empty value hides the badge.
            if (string.IsNullOrEmpty(_currentShopGoodsInfo.ShopGoods.DiscountRate))
            {
                goodsSale.gameObject.SetActive(false);
            }
            else
            {
                goodsSale.gameObject.SetActive(true);
                goodsSale.spriteName = _currentShopGoodsInfo.ShopGoods.DiscountRate;
            }
        }
        /// <summary>
        /// Writes the payback price into every icon and label of the payback cost widgets. The icon
        /// is resolved from the price's cost type and parameter through the currency type.
        /// </summary>
        void _UpdateMissionPaybackGoodsCostUI()
        {
            if(_currentShopGoodsInfo == null) {
                return;
            }

            var currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)_currentShopGoodsInfo.ShopGoods.PriceInfo.Type, _currentShopGoodsInfo.ShopGoods.PriceInfo.Param);
            var iconName = PO.Logic.Shop.getCurrencyIconName(currencyType);

            for(int i = 0; i < _missionPaybackGoodsCostIcons.Count; ++i)
            {
                _missionPaybackGoodsCostIcons[i].gameObject.SetActive(true);
                _missionPaybackGoodsCostIcons[i].mainTexture = ResourceManager.Instance.GetIcon(iconName);
            }

            //가격
            var cultureInfo = Utility.GetCultureInfo();
            for(int i = 0; i < _missionPaybackGoodsCostLabels.Count; ++i)
            {
                // Formatted with N0 in the app's culture, so an amount of 12345 reads as "12,345"
                // in a culture that groups with commas.
                _missionPaybackGoodsCostLabels[i].text = string.Format(cultureInfo, "{0:N0}", _currentShopGoodsInfo.ShopGoods.PriceInfo.Amount);
            }

            // Tables are repositioned after the text changes, so their alignment follows the new
            // label widths.
            for(int i = 0; i < _missionPaybackGoodsCostTables.Count; ++i) {
                _missionPaybackGoodsCostTables[i].Reposition();
            }

            //할인
            if(string.IsNullOrEmpty(_currentShopGoodsInfo.ShopGoods.DiscountRate)) {
                _missionPaybackGoodsSale.gameObject.SetActive(false);
            }
            else {
                _missionPaybackGoodsSale.gameObject.SetActive(true);
                _missionPaybackGoodsSale.spriteName = _currentShopGoodsInfo.ShopGoods.DiscountRate;
            }
        }
        /// <summary>
        /// Builds the buy-limit label for a single goods from two parts: a limit message, and for
        /// day, week and month limits the time left until the next reset. The second part also
        /// decides _isTimeExpire.
        /// </summary>
        void _UpdateGoodsBuyTimeUI(UILabel goodsBuyTime)
        {
            if (_currentShopGoodsInfo == null)
            {
                return;
            }

            //변수
            var goodsInfo = _currentShopGoodsInfo.ShopGoods;

            //구매제한
            var buyLimitStr = string.Empty;
            switch ((PParam3.PParamData_One.BuyLimitType)goodsInfo.BuyLimitType)
            {
            case PParam3.PParamData_One.BuyLimitType.BLT_Forever:
                {
                    int currentSelectedTabID = _tabIDs[_selectedTabIndex];
                    var currentTabInfo = Singleton<Account>.Instance.ShopDataContainer.GetShopTabInfo(currentSelectedTabID);
                    var currentTabData = PParam.Instance.GetData_ShopTab(currentSelectedTabID);
                    buyLimitStr = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_FOREVER);
                }
                break;
            case PParam3.PParamData_One.BuyLimitType.BLT_Day:
                buyLimitStr = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_DAY);
                break;
            case PParam3.PParamData_One.BuyLimitType.BLT_Week:
                buyLimitStr = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_WEEK);
                break;
            case PParam3.PParamData_One.BuyLimitType.BLT_Month:
                buyLimitStr = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_MONTH);
                break;
            case PParam3.PParamData_One.BuyLimitType.BLT_Mission:
                buyLimitStr = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_TEXT_CASHSHOP_ATTEND_GOODS_DESC);
                break;
            }
            if (string.IsNullOrEmpty(buyLimitStr) == false)
            {
                // The message receives remaining purchases and the limit. For example,
                // BuyLimitValue1 5 with BuyLimitUserCount 2 passes 3 and 5. BLT_NoneType and
                // unlisted types leave the message empty.
                buyLimitStr = string.Format(buyLimitStr, goodsInfo.BuyLimitValue1 - goodsInfo.BuyLimitUserCount, goodsInfo.BuyLimitValue1);
            }

            //남은시간
            var dailyResetTime = Singleton<Account>.Instance.TimeContainer.DailyResetTimeInfo;
            // Remaining time is measured from server time to the daily reset hour and minute.
            var currentServerTime = dailyResetTime.ServerTimeNow;
            var dailyResetServerTime = dailyResetTime.DailyResetTime;

            double remainSeconds = 0;
            // Cleared on every call, so the expiry flag only reflects the limit type drawn last.
            _isTimeExpire = false;
            string buyLimitTimeStr = string.Empty;

            switch ((PParam3.PParamData_One.BuyLimitType)goodsInfo.BuyLimitType)
            {
            // Day limits count down to the next reset time of day, week limits to the next Monday
            // at that time, and month limits to the first day of the month at that time. A
            // non-positive result is clamped to 0 and marks the goods as time-expired.
            case PParam3.PParamData_One.BuyLimitType.BLT_Day:
                {
                    var remainTime = Utility.GetClosestRemainTime_TimeOfDay(currentServerTime, dailyResetServerTime.Hour, dailyResetServerTime.Minute);
                    remainSeconds = remainTime.TotalSeconds;
                    if (remainSeconds <= 0)
                    {
                        remainSeconds = 0;
                        _isTimeExpire = true;
                    }

                    buyLimitTimeStr = Utility.GetTimeToString(TimeSpan.FromSeconds(remainSeconds));
                }
                break;
            case PParam3.PParamData_One.BuyLimitType.BLT_Week:
                {
                    var remainTime = Utility.GetClosestRemainTime_DayOfWeek(currentServerTime, DayOfWeek.Monday, dailyResetServerTime.Hour, dailyResetServerTime.Minute);
                    remainSeconds = remainTime.TotalSeconds;
                    if (remainSeconds <= 0)
                    {
                        remainSeconds = 0;
                        _isTimeExpire = true;
                    }
                    buyLimitTimeStr = Utility.GetTimeToString(TimeSpan.FromSeconds(remainSeconds));
                }
                break;
            case PParam3.PParamData_One.BuyLimitType.BLT_Month:
                {
                    var remainTime = Utility.GetClosestRemainTime_FristDayOfMonth(currentServerTime, dailyResetServerTime.Hour, dailyResetServerTime.Minute);
                    remainSeconds = remainTime.TotalSeconds;
                    if (remainSeconds <= 0)
                    {
                        remainSeconds = 0;
                        _isTimeExpire = true;
                    }
                    buyLimitTimeStr = Utility.GetTimeToString(TimeSpan.FromSeconds(remainSeconds));
                }
                break;
            case PParam3.PParamData_One.BuyLimitType.BLT_NoneType:
            case PParam3.PParamData_One.BuyLimitType.BLT_Forever:
            case PParam3.PParamData_One.BuyLimitType.BLT_Mission:
                break;
            // Unknown limit types are logged and draw no remaining time.
            default:
                Logger.error("FieldBossShopItem, 구현되지 않은 상점 판매타입 않은 타입. {0}", (PParam3.PParamData_One.BuyLimitType)goodsInfo.BuyLimitType);
                break;
            }

            //표시
            if (string.IsNullOrEmpty(buyLimitStr) == false)
            {
                // When both parts exist, the label reads message(time); with only the time it
                // shows the time alone; with neither the label is hidden.
                goodsBuyTime.gameObject.SetActive(true);
                goodsBuyTime.text = buyLimitStr;

                if (string.IsNullOrEmpty(buyLimitTimeStr) == false)
                {
                    goodsBuyTime.text += string.Format("({0})", buyLimitTimeStr);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(buyLimitTimeStr) == false)
                {
                    goodsBuyTime.gameObject.SetActive(true);
                    goodsBuyTime.text = buyLimitTimeStr;
                }
                else
                {
                    goodsBuyTime.gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Shows the attribution note for buy-all goods. Only BuyAttribution 2 has a text, and
        /// values 0, 1 and any other value hide the label.
        /// </summary>
        void _UpdateGoodsBuyAttributionUI(UILabel buyAttribution)
        {
            if (_currentShopGoodsInfo == null)
            {
                return;
            }

            var goodsInfo = _currentShopGoodsInfo.ShopGoods;
            string attributionStr = string.Empty;

            switch(goodsInfo.BuyAttribution)
            {
            case 0:
            case 1:
                attributionStr = string.Empty;
                break;
            case 2:
                attributionStr = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SHOP_ATTRIBTION_ACCOUNT_GOODS);
                break;
            }

            if (string.IsNullOrEmpty(attributionStr) == false)
            {
                buyAttribution.gameObject.SetActive(true);
                buyAttribution.text = attributionStr;
            }
            else
            {
                buyAttribution.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Builds the mission list for the current goods' mission group. Mission tabs use a
        /// reusable grid, while payback tabs instantiate one slot prefab per anchor. With no
        /// current goods nothing changes.
        /// </summary>
        void _CreateMissionList()
        {
            if(_currentShopGoodsInfo == null)
            {
                return;
            }

            var goodsInfo = _currentShopGoodsInfo;
            var missionList = Singleton<Account>.Instance.ShopDataContainer.GetPparamDataShopMissions(goodsInfo.GroupIndex);

            if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission)
            {
                _reuseGridMissionList.ClearItem(false);
                for (int i = 0; i < missionList.Count; ++i)
                {
                    var cellData = new ShopMissionSlotCellData();
                    cellData.pparamData = missionList[i];
                    _reuseGridMissionList.AddItem(cellData, false);
                }
                _reuseGridMissionList.UpdateAllCellData(false);
            }
            else if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission_Payback)
            {
                // Previous payback instances are destroyed and the list is cleared before new ones
                // are created, so repeated tab switches do not accumulate slots.
                for(int i = 0; i < _missionPaybackSlotPrefabs.Count; ++i)
                {
                    DestroyImmediate(_missionPaybackSlotPrefabs[i]);
                }

                _missionPaybackSlotPrefabs.Clear();

                // Walks the anchors, not the missions. With 4 anchors and 3 missions, 3 slots are
                // created and the fourth anchor stays empty; missions beyond the anchor count are
                // not shown.
                for(int i = 0; i < _missionPaybackMissionItemAnchors.Count; ++i)
                {
                    if(missionList.Count <= i)
                    {
                        continue;
                    }

                    var pparam = missionList[i];

                    // The slot prefab path comes from each mission's GoodsCustomizeImagePrefab,
                    // and the loaded object must carry a MissionPaybackSlot.
                    var temp = ResourceManager.Instance.Load(pparam.GoodsCustomizeImagePrefab, false) as GameObject;
                    temp.transform.SetParent(_missionPaybackMissionItemAnchors[i].transform);
                    temp.transform.localPosition = Vector3.zero;
                    temp.transform.localRotation = Quaternion.identity;
                    temp.transform.localScale = Vector3.one;

                    temp.GetComponent<MissionPaybackSlot>().UpdateData(pparam);
                    _missionPaybackSlotPrefabs.Add(temp);
                }
            }
        }
        /// <summary>
        /// Decides whether the current single goods can still be bought and swaps the enabled and
        /// disabled buy buttons. The result is also stored in _isExpire, which update checks.
        /// </summary>
        void _UpdateGoodsExpire(GameObject goodsBuyEnableButton, GameObject goodsBuyDisableButton)
        {
            if (_currentShopGoodsInfo == null)
            {
                return;
            }

            var goodsInfo = _currentShopGoodsInfo.ShopGoods;

            // Count rule: type 0 never expires, type 5 expires once the user count equals 1, and
            // every other type expires when the user count reaches BuyLimitValue1. For example, 3
            // of 3 expires and 2 of 3 does not.
            bool isCountExpire = false;

            if (goodsInfo.BuyLimitType == 0) // 무제한
            {
                isCountExpire = false;
            }
            else if (goodsInfo.BuyLimitType == 5) // 양
            {
                isCountExpire = (goodsInfo.BuyLimitUserCount == 1);
            }
            else
            {
                isCountExpire = goodsInfo.BuyLimitUserCount >= goodsInfo.BuyLimitValue1;
            }

            // Time expiry comes from the last _UpdateGoodsBuyTimeUI call, so that call must come
            // first for the same goods.
            _isExpire = _isTimeExpire || isCountExpire;

            goodsBuyEnableButton.SetActive(_isExpire == false);
            goodsBuyDisableButton.SetActive(_isExpire);
        }
        /// <summary>
        /// Picks the bottom bar content for the selected tab. The priority order is cash tab, shop
        /// description, guild shop level, and otherwise nothing; the first matching branch returns.
        /// </summary>
        void _UpdateBottomUI()
        {
            int currentSelectedTabID = _tabIDs[_selectedTabIndex];
            var currentTabData = PParam.Instance.GetData_ShopTab(currentSelectedTabID);
            if (currentTabData.IsCash == 1)
            {
                // On cash tabs, the withdrawal object is shown only when the language is Korean or
                // Japanese.
                bool enable = Options.GetLanguageType() == PParam3.PParamData_One.LanguageType.LT_Korean || Options.GetLanguageType() == PParam3.PParamData_One.LanguageType.LT_Japanese;

                _WithdrawalObject.SetActive(enable);
                _renewalObject.SetActive(false);
                _ObjDurationTimeInfo.SetActive(false);
                _shopDescObject.SetActive(false);
                _guildShopLevel.gameObject.SetActive(false);
                return;
            }

            // 상점 설명
            if (currentTabData.IsShopDesc == 1)
            {
                // The description branch hides every other bottom object.
                _WithdrawalObject.SetActive(false);
                _renewalObject.SetActive(false);
                _ObjDurationTimeInfo.SetActive(false);
                _shopDescObject.SetActive(true);
                _guildShopLevel.gameObject.SetActive(false);
                return;
            }

            // 길드상점 레벨
            if (currentTabData.GuildActiveLevelDesc != 0)
            {
                _WithdrawalObject.SetActive(false);
                _renewalObject.SetActive(false);
                _ObjDurationTimeInfo.SetActive(false);
                _shopDescObject.SetActive(false);

                // The guild shop level comes from the active guild enchant with enchantType 1. It
                // is shown only while the account belongs to a guild (GIDX not 0), and it is
                // hidden when no such enchant exists.
                var guildActiveEnchantDatas = Singleton<Account>.Instance.GuildContainer.GetGuildActiveEnchantDatas();
                var guildShopLevelEnchantData = guildActiveEnchantDatas.Find(x => x.enchantType == 1);
                if (guildShopLevelEnchantData != null)
                {
                    var shopEnchantData = PParam.Instance.GetData_GuildActiveEnchant(guildShopLevelEnchantData.CurGAEnchantPParamID);
                    _guildShopLevel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_GUILD_SHOP_LEVEL, shopEnchantData.EnchantLevel);
                    _guildShopLevel.gameObject.SetActive(Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX != 0);
                }
                else
                {
                    _guildShopLevel.gameObject.SetActive(false);
                }

                return;
            }

            // None of the flags is set, so every bottom object is hidden, including the renewal
            // and duration objects, which no branch here turns on.
            _WithdrawalObject.SetActive(false);
            _shopDescObject.SetActive(false);
            _renewalObject.SetActive(false);
            _ObjDurationTimeInfo.SetActive(false);
            _guildShopLevel.gameObject.SetActive(false);
        }
        void _RefreshRenewalTime()
        {
        }

        /// <summary>
        /// Asks the player to confirm a paid renewal for the current tab. The dialog shows the
        /// currency icon for CT_Dia with parameter 1 and an amount of 0.
        /// </summary>
        void _OnRenewal(ButtonHandler buttonHandler)
        {
            var currentTabData = PParam.Instance.GetData_ShopTab(_tabIDs[_selectedTabIndex]);

            var costData = CurrencyContainer.GetCostTypeInfo(CurrencyContainer.ConvertToCurrencyType(PParam3.PParamData_One.CostType.CT_Dia, 1));

            // 0원이라면 여기까지 오지 않는것으로 count 체크는 없다.
            // 해당 로직 호출시에는 현재 탭 종류별로 무료 리뉴얼 되는 횟수가 현재 0이 되었다는 뜻
            var messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(StringTable.GetString(207716), string.Empty, eMessageBox.UseCost);
            messageBox.init(costData.Icon, 0, StringTable.GetString(207717), string.Empty);
            messageBox.SetWarning(StringTable.GetString(207718), true);
            messageBox.setButtonInfo(MessageBox.ButtonType._1, () 
                => 
                {
                    if (_callbackOnTouchRenewal != null)
                    {
                        // The tab ID is read when the button is pressed, so a tab change between
                        // opening and confirming sends the new tab.
                        _callbackOnTouchRenewal(_tabIDs[_selectedTabIndex], true);
                    }
                }
            );
        }
        /// <summary>
        /// Shared purchase flow for the single-goods buy buttons. It opens a confirmation for
        /// _currentShopGoodsInfo and, on confirm, either redirects to the currency shop or sends
        /// the purchase request.
        /// </summary>
        void _OnBuyGoods(ButtonHandler buttonHandler)
        {
            var messageBoxShopPurchaseConfirm = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxShopPurchaseConfirm>(eMessageBox.ShopPurchaseConfirm);
            messageBoxShopPurchaseConfirm.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SHOP_ASK_BUY_ITEM_MB_TITLE));
            messageBoxShopPurchaseConfirm.SetupShopGoods(_currentShopGoodsInfo);
            messageBoxShopPurchaseConfirm.setButtonInfo(MessageBox.ButtonType._1, () =>
            {
                // Only prices in CT_Dia with parameter 1 are checked against the account balance
                // here; other currencies go straight to the request.
                if (_currentShopGoodsInfo.ShopGoods.PriceInfo.Type == (int)PParam3.PParamData_One.CostType.CT_Dia
                    && _currentShopGoodsInfo.ShopGoods.PriceInfo.Param == 1)
                {
                    // The check is strictly greater than. For example, a price of 300 with 250
                    // held opens the charge-shop prompt, while 300 held proceeds to purchase.
                    if (_currentShopGoodsInfo.ShopGoods.PriceInfo.Amount > Singleton<Account>.Instance.getCurrency(CurrencyType.Dia))
                    {
                        var messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo);
                        messageBox.setTitleAndDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
                        messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
                            {
                                PO.Logic.Shop.OpenCurrencyShop(CurrencyType.Dia);
                            }
                        );
                        messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO));
                        return;
                    }
                }

                // The shop group index is sent with the goods. The closure reads
                // _currentShopGoodsInfo at confirm time, not when the dialog opened.
                PO.Logic.Shop.ReqPurchasShopGoods(_currentShopGoodsInfo.ShopGoods, _shopGroupIndex);
            });
        }
        /// <summary>
        /// Shows the local rate-info window and also asks HivePromotion to show its probability
        /// popup.
        /// </summary>
        void _OnRandomRateInfo(ButtonHandler buttonHandler) {
            _SetButtonProbabilityConfirm();
            HivePromotion.showProbabilityPopup();
        }
        void _SetButtonProbabilityConfirm() {
            _randomRateInfoWindow.SetActive(true);
            // The confirm handler is registered every time the window opens, and it only hides the
            // window again.
            ButtonHandler.Click(_randomRateInfoConfirmButtonObject, (e) => {
                _randomRateInfoWindow.SetActive(false);
            });
        }

        // 청약철회
        void _OnWithdrawal(ButtonHandler buttonHandler)
        {
            // Opens the HivePromotion right-to-cancel screen for the withdrawal button.
            HivePromotion.showRightToCancel();
        }

        /// <summary>
        /// Previews the buy-all goods through the same path as the goods-cell detail button, using
        /// the goods' type and parameter.
        /// </summary>
        void _OnBuyAllDetailInfo(ButtonHandler buttonHandler) {
            var type = (PParam3.PParamData_One.CostType)_currentShopGoodsInfo.ShopGoods.GoodsInfo.Type;
            _OnTouchDetailButton(type, _currentShopGoodsInfo.ShopGoods.GoodsInfo.Param);
        }

        /// <summary>
        /// Opens the preview for a goods by its cost type. Costume, wing, ride and fairy goods open
        /// the 3D preview window with no reserved window. Package items get a package preview, and
        /// anything else gets the simple item view.
        /// </summary>
        void _OnTouchDetailButton(PParam3.PParamData_One.CostType goodsType, int goodsParam) {
            if(goodsType == PParam3.PParamData_One.CostType.CT_Costume) {
                var winShopPreview3DModel = World.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel;
                if(World.Instance != null) {
                    winShopPreview3DModel.Open(WinID.NONE);
                    winShopPreview3DModel.InitCostume((PParam3.PParamData_One._ID_CostumeInfo)goodsParam);
                }
            }
            else if(goodsType == PParam3.PParamData_One.CostType.CT_Wing) {
                var winShopPreview3DModel = World.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel;
                var wing = Singleton<Account>.Instance.WingContainer.GetWingDataByPparamID((PParam3.PParamData_One._ID_WingInfo)goodsParam);
                // Wing goods open the preview only when the account's wing container returns data
                // for that wing ID.
                if(World.Instance != null&&wing != null) {
                    winShopPreview3DModel.Open(WinID.NONE);
                    winShopPreview3DModel.InitWing((PParam3.PParamData_One._ID_WingInfo)goodsParam);
                }
            }
			else if(goodsType == PParam3.PParamData_One.CostType.CT_Ride) {
				var winShopPreview3DModel = World.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel; 
				if(World.Instance != null) {
                    winShopPreview3DModel.Open(WinID.NONE);
                    winShopPreview3DModel.InitRide((PParam3.PParamData_One._ID_RideInfo)goodsParam);
				}
            }
            else if(goodsType == PParam3.PParamData_One.CostType.CT_Fairy) {
                var winShopPreview3DModel = World.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel;
                if (World.Instance != null)
                {
                    winShopPreview3DModel.Open(WinID.NONE);
                    winShopPreview3DModel.InitFairy((PParam3.PParamData_One._ID_Fairy)goodsParam);
                }
            }
            else if(goodsType == PParam3.PParamData_One.CostType.CT_Item) {
                var itemId = (PParam3.PParamData_One._ID_Item)goodsParam;
                var item = PParam.Instance.GetData_Item((int)itemId);
                // Items with SubCategory 14 are shown as a package. Their contents are found
                // through the unidentified-item table entry for the item and then every
                // reward-group row of its Group1; each row is added with its minimum reward
                // amount.
                if (item.SubCategory == 14)
                {
                    var shopPreviewPackage = World.Instance.getMainUI().CreateUI<ShopPreviewPackage>("UIPrefab_ShopPreviewPackage", Manager.Layer.MIDDLE);
                    var itemid = (int)itemId;
                    var title = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, item.ID);
                    var desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOODS_PREVIEW_DESC);
                    CurrencyType curType = CurrencyContainer.ConvertToCurrencyType(goodsType, goodsParam);

                    shopPreviewPackage.Init(item.IconName, title, desc);

                    // 봉인된 상자 보상을 리스트로 제작
                    var unidentifiData = PParam.FindData<int, PParam3.PParamData_One.Data_UnidentifiedItemInfo>(PParam.Instance.GetAllData_UnidentifiedItemInfo(), v => v.ItemID == itemid);
                    var rewardGroupInfoList = PParam.FindDataList<int, PParam3.PParamData_One.Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(), v => v.Group == unidentifiData.Group1);
                    for(int i = 0; i < rewardGroupInfoList.Count; ++i) {
                        shopPreviewPackage.AddContentsProduct(curType, rewardGroupInfoList[i].RewardType, rewardGroupInfoList[i].RewardParam, rewardGroupInfoList[i].RewardMin);
                    }
                }
                else
                {
                    // Non-package items pass the item's own ID to the simple view.
                    ItemHelper.ShowSimpleView(CurrencyContainer.ConvertToCurrencyType(goodsType, goodsParam), item.ID, 0);
                }
            }
			else {
				// Other goods types pass the raw goods parameter as the ID.
				ItemHelper.ShowSimpleView(CurrencyContainer.ConvertToCurrencyType(goodsType, goodsParam), goodsParam, 0);
			}
		}
        /// <summary>
        /// Redraws the current tab's purchase-dependent widgets without rebuilding the tab list.
        /// For normal tabs, existing cells are redrawn in place; single-goods tabs recompute buy
        /// time and expiry.
        /// </summary>
        public void ResPurchasShopGoods()
        {
            if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Normal)
            {
                UIReuseGrid goodsListGrid = _isShortCutMode ? _reuseGridGoodsList_Shortcut : _reuseGridGoodsList_Normal;

                int maxCount = goodsListGrid.MaxCellData;
                for (int i = 0; i < maxCount; ++i)
                {
                    // Cell data is left untouched; each cell redraws from the goods state it
                    // already references.
                    goodsListGrid.UpdateCellData(i);
                }
            }
            else if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_BuyAll){
                _UpdateGoodsBuyTimeUI(_buyAllGoodsBuyTime);
                _UpdateGoodsBuyAttributionUI(_buyAllGoodsBuyAttribution);
                _UpdateGoodsExpire(_buyAllGoodsBuyEnableButton, _buyAllGoodsBuyDisableButton);

                // After a buy-all purchase the group layout may need rebuilding, which
                // _RefreshGroupTabList decides.
                _RefreshGroupTabList();
            }
            else if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission){
                _UpdateGoodsBuyTimeUI(_missionGoodsBuyTime);
                _UpdateGoodsExpire(_missionGoodsBuyEnableButton, _missionGoodsBuyDisableButton);
                _reuseGridMissionList.UpdateAllCellData(false);
            }
            else if(_currentShopTabType == PParam3.PParamData_One.ShopTabType.STT_Mission_Payback){
                _UpdateGoodsBuyTimeUI(_missionPaybackGoodsBuyTime);
                _UpdateGoodsExpire(_missionPaybackGoodsBuyEnableButton, _missionPaybackGoodsBuyDisableButton);

                // Each payback slot refreshes itself from the data it was given in
                // _CreateMissionList.
                for(int i = 0; i < _missionPaybackSlotPrefabs.Count; ++i){
                    var slot = _missionPaybackSlotPrefabs[i].GetComponent<MissionPaybackSlot>();
                    slot.UpdateData();
                }
            }
        }
        /// <summary>
        /// Redraws the mission rows and the tab badges, without changing the selected tab or its
        /// goods.
        /// </summary>
        public void UpdateGetShopMissionReward()
        {
            _reuseGridMissionList.UpdateAllCellData(false);
            _UpdateTabUI();
        }

        /// <summary>
        /// Opens a different shop from a shortcut button, carrying over this window's group index,
        /// reserved close window, unique ID and close callback. The current shop is ignored.
        /// </summary>
        void _OenShop_Shortcut(int shopID)
        {
            if (_currentDataShopBase.ID == shopID)
            {
                return;
            }

            PO.Logic.Shop.OpenShop(shopID, 0, _shopGroupIndex, false, true, GetReserveWhenClose(), UniqueID, _callback_close);
        }
        /// <summary>
        /// Toggles the group layout. From the group list it opens the clicked group: a header cell
        /// for the group plus a grid of its tabs, with the first tab selected. From an opened
        /// group, clicking the header closes it and restores the group list.
        /// </summary>
        void _TabGroupClickCallback(ShopTabGroupCellData selectedTab)
        {
            if (_tabObject_Group.activeSelf)
            {// 그룹리스트 화면이면 그룹 속한 아이템 리스트 그림.
                _tabObject_Group.SetActive(false);
                _tabObject_GroupTabList.SetActive(true);
                // The header grid always holds one selected copy of the clicked group. Its
                // callback points back here, and since the group object is hidden at that point,
                // the next click on it takes the closing branch.
                _reuseGridTabList_TabByGroupList.RemoveCellAll();
                _reuseGridTabList_TabByGroupList.InitData(null);
                _reuseGridTabList_TabByGroupList.ClearItem(false);

                var cellData = new ShopTabGroupCellData();
                cellData.tabGroupID = selectedTab.tabGroupID;
                cellData.belongID = selectedTab.belongID;
                cellData.Index = 0;
                cellData.Selected = true;
                cellData.onClickCallback = _TabGroupClickCallback;

                _reuseGridTabList_TabByGroupList.AddItem(cellData, true);
                _reuseGridTabList_GroupTabList.RemoveCellAll();
                _reuseGridTabList_GroupTabList.InitData(null);
                _reuseGridTabList_GroupTabList.ClearItem(true);

                var usingTabs = new List<ShopTabSlotCellData>();
                int usingTabCount = 0;
                // Enabled tabs are added in order, with indices packed by subtracting the number
                // of disabled tabs seen so far; disabled tabs are held back.
                for (int i = 0; i < selectedTab.belongID.Count; ++i)
                {
                    var belongCellData = new ShopTabSlotCellData();
                    belongCellData.tabID = selectedTab.belongID[i];
                    belongCellData.Index = i - usingTabCount;
                    belongCellData.isSelected = false;
                    // A tab is disabled when its position in _tabIDs is at or past
                    // _disableTabStartIndex. belongID was filtered against _tabIDs, so the
                    // position is found.
                    belongCellData.isDisable = _tabIDs.FindIndex(v => v == selectedTab.belongID[i]) >= _disableTabStartIndex;

                    if (belongCellData.isDisable)
                    {
                        usingTabs.Add(belongCellData);
                        ++usingTabCount;
                    }
                    else
                    {
                        _reuseGridTabList_GroupTabList.AddItem(belongCellData, false);
                    }
                }

                //사용하지 않는 항목들을 마지막에 재정렬
                var maxUsingTabCount = _reuseGridTabList_GroupTabList.MaxCellData;
                for(int i = 0; i < usingTabs.Count; ++i)
                {
                    // Example: belongID [A, B, C, D] with only B disabled gives A 0, C 1 and D 2,
                    // then B gets 0 + 3 = 3.
                    usingTabs[i].Index = i + maxUsingTabCount; //Index = 순서를 의미하므로 정렬을 위해 +maxUsingTabCount를 하여 순서를 증가시킨다.
                    _reuseGridTabList_GroupTabList.AddItem(usingTabs[i], false);
                }

                var firstCell = (ShopTabSlotCellData)_reuseGridTabList_GroupTabList.GetCellData(0);
                if (firstCell != null)
                {
                    // Selects the first listed tab by its ID. The highlight is set on the cell
                    // afterwards because SelectedTabSlot does not mark the new cell.
                    SelectedTabSlot(0, firstCell.tabID);
                    firstCell.isSelected = true;
                }

                _reuseGridTabList_GroupTabList.UpdateAllCellData(true);
            }
            else
            { //그룹 아이템 리스트 닫고 원래 상태로 복귀
                // Closing clears the header and tab grids before showing the group list again.
                _reuseGridTabList_TabByGroupList.ClearItem(true);
                _reuseGridTabList_GroupTabList.ClearItem(true);

                _tabObject_Group.SetActive(true);
                _tabObject_GroupTabList.SetActive(false);

                int index = -1;
                // Finds the grid position of the closed group by its tabGroupID, so only that row
                // is replaced with an unselected copy.
                for (int i = 0; i < _reuseGridTabList_GroupList.GetAllCellData().Count; ++i)
                {
                    var data = (ShopTabGroupCellData)_reuseGridTabList_GroupList.GetCellData(i);
                    if (data.tabGroupID == selectedTab.tabGroupID)
                    {
                        index = i;
                        break;
                    }
                }

                var cellData = new ShopTabGroupCellData();
                cellData.tabGroupID = selectedTab.tabGroupID;
                cellData.belongID = selectedTab.belongID;
                cellData.Index = index;
                cellData.Selected = false;
                cellData.onClickCallback = _TabGroupClickCallback;

                _reuseGridTabList_GroupList.UpdateCellData(index, cellData);
            }
        }
        /// <summary>
        /// Rebuilds an open tab group after a buy-all purchase, so a tab that just became unbuyable
        /// moves into the disabled section.
        /// </summary>
        void _RefreshGroupTabList()
        {
            // 전체 상점 구매시 호출됌
            if (_buyAllGoodsBuyEnableButton.activeSelf == true)
            {
                // When the buy button is still active, the goods can still be bought and the tab's
                // placement has not changed.
                return;
            }

            // Only needed while a group is open, which is shown by the group tab list being
            // active.
            if (_tabObject_GroupTabList.activeSelf == false || _reuseGridTabList_TabByGroupList == null)
            {
                return;
            }
            // The header cell is read before RefreshAll clears the grids. RefreshAll leaves the
            // group list visible, so the callback below takes its opening branch and rebuilds the
            // group's tabs with the new disabled split.
            var selectedItemData = (ShopTabGroupCellData)_reuseGridTabList_TabByGroupList.GetCellData(0);
            RefreshAll();
            _TabGroupClickCallback(selectedItemData);
        }
        /// <summary>
        /// Refreshes the badge on every ShopTabSlot under the flat grid for the current mode.
        /// </summary>
        void _UpdateTabUI()
        {
            var parent = _isShortCutMode ? _reuseGridTabList_Shortcut : _reuseGridTabList_Normal;
            var tabSlots = parent.GetComponentsInChildren<ShopTabSlot>();
            for (int i = 0; i < tabSlots.Length; ++i)
            {
                var slot = tabSlots[i];
                slot.RefreshBadge();
            }
        }

        /// <summary>
        /// Sets each shortcut button's badge. A badge shows when that shortcut's shop contains a
        /// tab with free goods, or a tab holding a badge-flagged goods marked Show; otherwise it is
        /// hidden. This runs from update.
        /// </summary>
        void _UpdateBadges()
        {
            var tabShow = Singleton<Account>.Instance.ShopDataContainer.GetShopTabsWithFreeShopGoods();
            var goodsShow = Singleton<Account>.Instance.ShopDataContainer.GetBadgeGoodsList().FindAll(v => v.Show == true);

            // 동적뱃지 처리
            if (tabShow == null || goodsShow == null || (tabShow.Count == 0 && goodsShow.Count == 0))
            {
                // With no free-goods tabs and no shown badge goods, or with either list null,
                // every shortcut badge is hidden.
                for (int i = 0; i < _shortCutTabInfos.Count; ++i)
                {
                    _shortCutTabInfos[i].badgeShortcut.SetBadge(BadgeState.Hide);
                }
            }
            else
            {
                for (int i = 0; i < _shortCutTabInfos.Count; ++i)
                {
                    var tab = _shortCutTabInfos[i];

                    // Shortcut entries whose shop has no base data keep their current badge.
                    var data = PParam.Instance.GetData_ShopBase(tab.shopID);
                    if (data != null)
                    {
                        var state = BadgeState.Hide;

                        // 탭 체크
                        var existTabShow = tabShow.Exists(v =>
                        {
                            // The shortcut shop's TabIDs string is split and compared against each
                            // free-goods tab. For example, TabIDs "10,11" with tab 11 having free
                            // goods sets the badge to Always.
                            var splitTabIds = data.TabIDs.Split(',');
                            for (int k = 0; k < splitTabIds.Length; ++k)
                            {
                                int tabid = Utility.IntParse(splitTabIds[k]);
                                if (v == tabid)
                                {
                                    return true;
                                }
                            }
                            return false;
                        });
                        if (existTabShow == true)
                        {
                            state = BadgeState.Always;
                        }

                        // 아이템
                        var existsGoodsShow = goodsShow.Exists(v =>
                        {
                            // The same match for badge goods uses the goods' TabIndex, and either
                            // match alone is enough for Always.
                            var splitTabIds = data.TabIDs.Split(',');
                            for (int k = 0; k < splitTabIds.Length; ++k)
                            {
                                int tabid = Utility.IntParse(splitTabIds[k]);
                                if (v.Goods.TabIndex == tabid)
                                {
                                    return true;
                                }
                            }
                            return false;
                        });
                        if (existsGoodsShow == true)
                        {
                            state = BadgeState.Always;
                        }

                        tab.badgeShortcut.SetBadge(state);
                    }
                }
            }
        }


        /// <summary>
        /// Returns the goods grid matching the current mode; the same choice is made inside
        /// _CreateGoodsSlotCellDatas and ResPurchasShopGoods.
        /// </summary>
        public UIReuseGrid GetGoodsSlotGrid()
        {
            return _isShortCutMode ? _reuseGridGoodsList_Shortcut : _reuseGridGoodsList_Normal;
        }
        /// <summary>
        /// Decides whether one normal-tab goods can still be bought. RefreshAll uses it to sort
        /// normal tabs into enabled and disabled. The goods passes only when the hero class is
        /// allowed, the sell period has not ended, the purchase count is not used up, the item is
        /// not already owned, and it is not an offerwall goods.
        /// </summary>
        public bool IsNormalGoodsBuyEnable(ShopGoodsInfo shopGoodsInfo)
        {
            var shopGoodsData = shopGoodsInfo.ShopGoods;
            var goodsType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)shopGoodsData.GoodsInfo.Type, shopGoodsData.GoodsInfo.Param);
            CurrencyContainer.GetCostTypeInfo(goodsType);

            bool isBought = false;
            // Ownership is checked only for ride, wing, costume and fairy goods. Each check runs
            // only when the ID exists in its data table, and otherwise counts as not owned.
            switch (goodsType) // 이 함수는 Goods.cs에 속해야 함
            {
            case CurrencyType.Ride:
                if(PParam.Instance.GetData_RideInfo(shopGoodsData.GoodsInfo.Param)!=null)
                {
                    isBought = Singleton<Account>.Instance.RideContainer.IsSummonRidePParamID(shopGoodsData.GoodsInfo.Param); ;
                }
                else
                {
                    isBought = false;
                }
                break;
            case CurrencyType.Wing:
                if(PParam.Instance.GetData_WingInfo(shopGoodsData.GoodsInfo.Param) != null)
                {
                    isBought = Singleton<Account>.Instance.WingContainer.HasWingCheckByPParamID(shopGoodsData.GoodsInfo.Param);
                }
                else
                {
                    isBought = false;
                }
                break;
            case CurrencyType.Costume:
                if(PParam.Instance.GetData_CostumeInfo(shopGoodsData.GoodsInfo.Param)!=null)
                {
                    isBought = Singleton<Account>.Instance.CostumeContainer.GetHaveCostumeList().ContainsKey(shopGoodsData.GoodsInfo.Param);
                }
                else
                {
                    isBought = false;
                }
                break;
            case CurrencyType.Fairy:
                if(PParam.Instance.GetData_Fairy(shopGoodsData.GoodsInfo.Param) != null)
                {
                    isBought = Singleton<Account>.Instance.FairyContainer.FindFairyInfoByPParamID(shopGoodsData.GoodsInfo.Param).IsObtained;
                }
                else
                {
                    isBought = false;
                }
                break;
            }

            // Same count rule as _UpdateGoodsExpire: type 0 never expires, type 5 expires at a
            // user count of 1, and other types expire when the count reaches BuyLimitValue1.
            var isCountExpire = false;
            if (shopGoodsData.BuyLimitType == 0) // 무제한
            {
                isCountExpire = false;
            }
            else if (shopGoodsData.BuyLimitType == 5) // 양
            {
                isCountExpire = (shopGoodsData.BuyLimitUserCount == 1);
            }
            else
            {
                isCountExpire = shopGoodsData.BuyLimitUserCount >= shopGoodsData.BuyLimitValue1;
            }

            var isExpireTime = false;
            // Alarm sell limits compare the goods' ExpireTime with DateTime.UtcNow, so ExpireTime
            // is treated as UTC. Server sell limits end when SellLimitValue2 drops to 0 or below.
            // Other sell types never end here.
            switch((PParam3.PParamData_One.SellLimitType)shopGoodsData.SellLimitType)
            {
            case PParam3.PParamData_One.SellLimitType.SLT_Alarm:
            case PParam3.PParamData_One.SellLimitType.SLT_AlarmServer:
                {
                    isExpireTime = shopGoodsInfo.ExpireTime < DateTime.UtcNow;
                }
                break;
            case PParam3.PParamData_One.SellLimitType.SLT_Server:
                {
                    isExpireTime = shopGoodsData.SellLimitValue2 <= 0;
                }
                break;
            }

            bool isAbleBuy = true;
            // BuyAbleHero 0 allows any hero, and 1, 2 and 3 each allow one hero class. Values
            // outside 0-3 keep the initial true.
            switch(shopGoodsData.BuyAbleHero)
            {
            case 0:
                isAbleBuy = true;
                break;
            case 1:
                isAbleBuy = (Singleton<Account>.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Warrior);
                break;
            case 2:
                isAbleBuy = (Singleton<Account>.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Assassin);
                break;
            case 3:
                isAbleBuy = (Singleton<Account>.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Mage);
                break;
            }

            return isAbleBuy == true && isExpireTime == false && isCountExpire == false && isBought == false && shopGoodsInfo.IsOfferwall == false;
        }
        /// <summary>
        /// Decides whether a buy-all goods can still be bought, using only the reset-time and
        /// purchase-count rules. It repeats the logic of _UpdateGoodsBuyTimeUI and
        /// _UpdateGoodsExpire without touching their fields, so RefreshAll can classify tabs that
        /// are not on screen.
        /// </summary>
        public bool IsBuyAllGoodsBuyEnable(ShopGoodsInfo shopGoodsInfo)
        {
            var dailyResetTime = Singleton<Account>.Instance.TimeContainer.DailyResetTimeInfo;
            var currentServerTime = dailyResetTime.ServerTimeNow;
            var dailyResetServerTime = dailyResetTime.DailyResetTime;

            var shopGoodsData = shopGoodsInfo.ShopGoods;

            //남은시간 체크
            bool isTimeExpire = false;
            // Day, week and month limits expire when the time left to the next reset is zero or
            // negative. Other limit types, including unlisted ones, never expire by time here.
            switch((PParam3.PParamData_One.BuyLimitType)shopGoodsData.BuyLimitType) {
            case PParam3.PParamData_One.BuyLimitType.BLT_Day:
            {
                var remainTime = Utility.GetClosestRemainTime_TimeOfDay(currentServerTime, dailyResetServerTime.Hour, dailyResetServerTime.Minute);
                if (remainTime.TotalSeconds <= 0)
                {
                    isTimeExpire = true;
                }
            }
            break;
            case PParam3.PParamData_One.BuyLimitType.BLT_Week:
            {
                var remainTime = Utility.GetClosestRemainTime_DayOfWeek(currentServerTime, DayOfWeek.Monday, dailyResetServerTime.Hour, dailyResetServerTime.Minute);
                if (remainTime.TotalSeconds <= 0)
                {
                    isTimeExpire = true;
                }
            }
            break;
            case PParam3.PParamData_One.BuyLimitType.BLT_Month:
            {
                var remainTime = Utility.GetClosestRemainTime_FristDayOfMonth(currentServerTime, dailyResetServerTime.Hour, dailyResetServerTime.Minute);
                if (remainTime.TotalSeconds <= 0)
                {
                    isTimeExpire = true;
                }
            }
            break;
            case PParam3.PParamData_One.BuyLimitType.BLT_NoneType:
            case PParam3.PParamData_One.BuyLimitType.BLT_Forever:
            case PParam3.PParamData_One.BuyLimitType.BLT_Mission:
                break;
            }

            //횟수 체크
            var isCountExpire = false;
            // Count rule identical to IsNormalGoodsBuyEnable. The goods is buyable only when
            // neither the time limit nor the count limit has expired.
            if (shopGoodsData.BuyLimitType == 0) // 무제한
            {
                isCountExpire = false;
            }
            else if (shopGoodsData.BuyLimitType == 5) // 양
            {
                isCountExpire = (shopGoodsData.BuyLimitUserCount == 1);
            }
            else
            {
                isCountExpire = shopGoodsData.BuyLimitUserCount >= shopGoodsData.BuyLimitValue1;
            }

            //조건에 따른 구매가능 체크
            return isTimeExpire == false && isCountExpire == false;
        }

    }
}
