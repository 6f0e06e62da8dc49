/*
 * Drives a popup shop window. Init records the shop ID, requested tab index, shop group and
 * shortcut mode, and looks up the shop's base data. RefreshAll then turns the comma-separated tab
 * list into the tabs that currently have goods and rebuilds the tab grid, goods grid, top currency
 * slots and bottom info area. SelectedTabSlot repeats the per-tab part of that work when the
 * player switches tabs. All of these share _tabIDs, _selectedTabIndex (-1 when no tab has goods)
 * and _isShortCutMode, which picks between a Normal and a Shortcut copy of each grid and
 * container. Goods slots report detail taps to _OnTouchDetailButton, which opens a 3D preview, a
 * package contents preview or a simple item view depending on the goods' cost type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using PO;
using PO.UI;


namespace PO.UI
{
    /// <summary>
    /// Every list area exists twice, as a Normal and a Shortcut copy. Each method picks one of a
    /// pair with _isShortCutMode, so only the copy that matches the mode is filled and shown.
    /// </summary>
    public class WinPopupShop : WindowBase
    {
        [Serializable]
        private class ShortCutTabInfo
        {}

        [SerializeField]                    // 상점 제목 레이블
        private UILabel _titleLabel;

        [SerializeField]                    // 평상시 금고 레이블
        private GameObject _shopInfoObject;
        [SerializeField]                    // 단축 금고 레이블
        private GameObject _shortCutTabsObject;

        [SerializeField]                    // 평상시 탭들
        private GameObject _tabObject_Normal;
        [SerializeField]                    // 단축 탭들
        private GameObject _tabObject_Shortcut;

        [SerializeField]                    // 평상시 아이템 변경
        private GameObject _goodsListObejct_Normal;
        [SerializeField]                    // 단축 아이템 변경
        private GameObject _goodsListObejct_Shortcut;

        [SerializeField]                    // 탭 리스트가 변동하는 UI
        private UIReuseGrid _reuseGridTabList_Normal;
        [SerializeField]                    // 탭 리스트가 변동하는 UI
        private UIReuseGrid _reuseGridTabList_Shortcut;

        [SerializeField]                    // 상품 리스트가 변동하는 UI
        private UIReuseGrid _reuseGridGoodsList_Normal;
        [SerializeField]                    // 상품 리스트가 변동하는 UI
        private UIReuseGrid _reuseGridGoodsList_Shortcut;

        [SerializeField]                    // 현재 판매하는 아이템이 없을 때 나타날 문구
        private GameObject _emptyMessageObject_Normal;
        [SerializeField]                    // 현재 판매하는 아이템이 없을 때 나타날 문구
        private GameObject _emptyMessageObject_Shortcut;

        [SerializeField]                    // 하단 재갱신 남은 시간 레이블
        private UILabel _renewalRemainTimeLabel;

        [SerializeField]                    // 하단 재갱신 시간 레이블
        private UILabel _renewalTimeLabel;
        
        [SerializeField]                    // 하단 재갱신 버튼
        private GameObject _renewalButtonObject;

        [SerializeField]                    // 하단 재갱신 UI들 전체
        private GameObject _renewalObject;

        // 예외(리뉴얼) 추가
        [SerializeField]                    // 하단 시간 표시 UI
        private GameObject _ObjDurationTimeInfo;

        [SerializeField]                    // 하단 시간 표시 라벨
        private UILabel _labelDurationTime;

        [SerializeField]                    // 하단 상점설명 UI들 전체
        private GameObject _shopDescObject;

        [SerializeField]                    // 하단 탈퇴 확인 UI
        private GameObject _WithdrawalObject;

        [SerializeField]                    // 하단 탈퇴 확인 버튼
        private GameObject _WithdrawalButton;

        [SerializeField]
        private GameObject _randomRateInfoButtonObject; // 확률 보기 버튼을 가진 오브젝트

        [SerializeField]                    // 탭에 스크롤이 자동으로 걸린다.... UIReuseGrid가 _goodsListObejct의 바깥에 있어서 이런 일이...
        private GameObject _goodsInfoObject;    

        [SerializeField]
        private UILabel _emptyMessage;

        [SerializeField]
        private UILabel _guildShopLevel;

        /// <summary>
        /// ShopBase table ID passed to Init. It supplies the title and tab list, and it is compared
        /// with four fixed IDs that switch on extra handling in _CreateGoodsSlotCellDatas and
        /// _UpdateCurrencyUI.
        /// </summary>
        private int     _currentShopID;
        /// <summary>
        /// Groups 1 and 11 get the frame helper icon in Init and keep the close reservation in
        /// OnCloseWindow. The value is also copied into every goods cell.
        /// </summary>
        private int     _shopGroupIndex;          // 상점 그룹 인덱스 (ShopGroup이 아님, ShopTable이 아니므로 헷갈리지 말것)
        /// <summary>
        /// -1 means no listed tab has goods. Otherwise it indexes _tabIDs, and RefreshAll resets it
        /// to 0 when it points past the end of the list.
        /// </summary>
        private int     _selectedTabIndex;
        private PParam3.PParamData_One.ShopTabType          _currentShopTabType;
        private PParam3.PParamData_One.Data_ShopBase        _currentDataShopBase;
        /// <summary>
        /// Null until the first RefreshAll. After that it holds, in table order, only the tab IDs
        /// that are non-zero, known to the account's shop data and selling at least one item. Its
        /// positions match the tab grid's cell indices.
        /// </summary>
        private List<int>                                   _tabIDs;
        /// <summary>
        /// Invoked from the renewal confirmation box with the selected tab ID. It stays null until
        /// SetCallbackTouchRenewal is called, and while it is null, confirming does nothing.
        /// </summary>
        private Action<int, bool> _callbackOnTouchRenewal;          // 콜백: 갱신 버튼 터치 이벤트 (탭 아이디, 사용유무)
        private Action<int, bool> _callbackOnRenewalTime;           // 콜백: 갱신 시간 도착 이벤트 (탭 아이디, 사용유무)
        private GameObject  _imagePrefab;

        /// <summary>
        /// Found in Awake. _UpdateCurrencyUI expects it to expose exactly four currency slots.
        /// </summary>
        private UIHaveCurrencyDisplay   _uiHaveCurrencyDisplay;

        private bool _isShortCutMode = false;
        public bool IsShortCutMode { get { return _isShortCutMode; } }

        public int CurrentShopID { get { return _currentShopID; } }                 // 상점 그룹 ID
        public int CurrentShopGroupIndex { get { return _shopGroupIndex; } }        // 상점 카테고리 ID(SGIndex)
        public int SelectedTabIndex { get { return _selectedTabIndex; } }


        // -------------------------------------------
        // WindowBase override
        // -------------------------------------------
        public WinPopupShop() : base(WinID.PopupShop, UpdateType.Update)
        { }

        /// <summary>
        /// Wires the close button found under the child named ButtonClose, plus the renewal,
        /// probability and withdrawal buttons. It then searches the children, inactive ones
        /// included, for the currency display; a missing display is only logged here.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(gameObject, "ButtonClose", delegate (ButtonHandler e) { Close(false); });
            ButtonHandler.Click(_renewalButtonObject, _OnRenewal);
            ButtonHandler.Click(_randomRateInfoButtonObject, _OnRandomRateInfo);
            ButtonHandler.Click(_WithdrawalButton, _OnWithdrawal);


            _uiHaveCurrencyDisplay = GetComponentInChildren<UIHaveCurrencyDisplay>(true);
            if (_uiHaveCurrencyDisplay == null)
            {
                Logger.error("마을 상점 윈도우 Awake하는데 UIHaveCurrencyDisplay 스크립트가 달려있지 않다. PrefabName : {0}", gameObject.name);
            }
        }

        /// <summary>
        /// Updates the currency slots once the window starts. If RefreshAll has not yet filled
        /// _tabIDs, this only hides all four slots.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            _UpdateCurrencyUI();
        }

        protected override void OnCloseWindow()
        {
            {
                // Closes any package preview opened from a goods detail tap, so it does not
                // outlive the shop window.
                ShopPreviewPackage shopPreview = SingletonMB<World>.Instance.getMainUI().GetUI<ShopPreviewPackage>(Manager.Layer.MIDDLE, "");
                if (shopPreview != null)
                    shopPreview.Close();
            }
          
            // Clears the inherited _openReserveWhenClose before base.OnCloseWindow runs, so for
            // groups other than 1 and 11 the base close logic sees WinID.NONE. For example, group
            // 11 keeps whatever reservation was set, while group 3 loses it.
            if (_shopGroupIndex != 1 && _shopGroupIndex != 11)
            {
                _openReserveWhenClose = WinID.NONE;
            }

            base.OnCloseWindow();
        }


        /// <summary>
        /// Called each frame because the constructor registers UpdateType.Update. Only a Normal tab
        /// type goes on to the renewal refresh; any other type is logged and skipped.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.Normal)
            {
                _RefreshRenewalTime();
            }
            else
            {
                Logger.error("마을 상점 Update에서 보면 안되는 탭타입 업데이트 시도: {0}", _currentShopTabType);
                return;
            }
        }

        // -------------------------------------------
        // 인터페이스
        // -------------------------------------------
        public void Init(int shopID, int tabIndex, int shopGroupIndex, bool isShortCutMode)
        {
            // Must run before RefreshAll, which reads the _currentDataShopBase set here. Init
            // hides the shop info container and, at the end, the goods info area. RefreshAll turns
            // the shop info back on every time, and the goods info area only when a tab is
            // selected.
            _isShortCutMode = isShortCutMode;

            _shopInfoObject.SetActive(false);
            _shortCutTabsObject.SetActive(false);

            // 상점 그룹이 장비 구매라면 윈도우 우측 상단에 Advice 아이콘을 활성화
            bool isgroupFlowerRing = (shopGroupIndex == 1 || shopGroupIndex == 11);

            // 윈도우 와이어 프레임을 찾아 얻는다
            WindowFrame frame = GetComponentInChildren<WindowFrame>();
            // 위에서 얻은 윈도우 프레임이 null이 아니면
            if (frame != null)
                // 윈도우 프레임에 현재 윈도우의 장비 구매이면 활성화 처리
                frame.SetActiveHelperIcon(isgroupFlowerRing);

            if (_imagePrefab != null)
                UnityEngine.GameObject.DestroyImmediate(_imagePrefab);

            // Base data for the shop ID. Its TabIDs string is what RefreshAll later splits into
            // tabs.
            _currentDataShopBase = PParam.Instance.GetData_ShopBase(shopID);


            _shopGroupIndex = shopGroupIndex;
            _currentShopID = shopID;
            // The tab index is only a request; RefreshAll checks it against the tabs that actually
            // have goods.
            _selectedTabIndex = tabIndex;

            // The ShopBase string table is looked up by the shop's ID, so the title follows the shop rather
            // than the group.
            _titleLabel.text = StringTable.GetString((int)PParam._Table_ID.ShopBase, 0, _currentDataShopBase.ID);

            // The lambda captures shopGroupData, so the frame reads the group's Advice ID whenever
            // it calls the setter. Nothing is registered when the group is missing from the table
            // or no frame is attached.
            PParam3.PParamData_One.Data_ShopGroup shopGroupData = PParam.Instance.GetData_ShopGroup(shopGroupIndex);
            if (shopGroupData != null && _winFrame != null)
                _winFrame.SetHelpAdviceIDSetter(() => { return (PParam3.PParamData_One._ID_Advice)shopGroupData.Advice; });

            _goodsInfoObject.SetActive(false);
        }

        public override void OnDisappear()
        {
            base.OnDisappear();
        }


        /// <summary>
        /// Rebuilds the window from the state Init left. It filters the tabs, corrects the selected
        /// index, rebuilds the tab grid and currency slots, and for a valid selection sets the tab
        /// type, probability button, bottom area and goods list. Everything after the index checks
        /// relies on _selectedTabIndex being either -1 or a valid index into _tabIDs.
        /// </summary>
        public void RefreshAll()
        {
            // OPEN 상태가 되서 RefreshAll 일어나기 전 _shopInfoObject 를 꺼 놔서 화면이 계속 꺼져 있었음
            _shopInfoObject.SetActive(true);


            // 탭 리스트 만들기
            _tabIDs = new List<int>();

            // 입력된 탭 ID에 맞는 정보가 보유탭 리스트에 있는지 확인하고 있으면 추가, 없으면 작업 스킵 용도
            Action<int> CheckContain = delegate (int tabID)
            {
                // 잘된 파일이면 ID가 0이 될 수 없음
                if (tabID == 0)
                {
                    return;
                }
                // 계정에 있는 정보를 가져옴(보유탭 리스트를 갖고 있음)               
                ShopTabInfo shopTabInfo = Singleton<Account>.Instance.ShopDataContainer.GetShopTabInfo(tabID);
                // 정보가 없으면 바로 종료
                if (shopTabInfo == null)
                {
                    return;
                }
                // 탭에 판매중인 상품이 없다면
                if (shopTabInfo.goodsInfoList.Count == 0)
                {
                    return;
                }
                // 작업시작
                _tabIDs.Add(tabID);
            };

            // 고정탭
            foreach (string param in _currentDataShopBase.TabIDs.Split(',')) { CheckContain(Utility.IntParse(param)); }


            // 탭 아이디 초기화시 재화의 수가 선택한 곳보다 변경될 경우, 디폴드 인덱스 설정
            if (_tabIDs.Count == 0)
            {
                _selectedTabIndex = -1;
            }
            // Worked cases: with no surviving tabs the index becomes -1, and this check (0 <= -1)
            // leaves it at -1. With 3 tabs, a requested index of 3 or 5 falls back to 0, while 2
            // is kept.
            if (_tabIDs.Count <= _selectedTabIndex)
            {
                _selectedTabIndex = 0;
            }


            // Built before the branch so that both reflect the corrected index, including the
            // all-hidden state for -1.
            _CreateTabSlotCellDatas();              // 탭 슬롯 목록 생성
            _UpdateCurrencyUI();                    // 재화 UI 갱신

            // With no tab, the probability button and goods area are hidden, and the bottom area,
            // tab type and goods list are left untouched.
            if ((_selectedTabIndex == -1))
            {
                _randomRateInfoButtonObject.SetActive(false);
                _goodsInfoObject.SetActive(false);
            }
            else
            {
                // The tab type read here decides both this branch and whether update keeps
                // refreshing each frame.
                PParam3.PParamData_One.Data_ShopTab shopTab = PParam.Instance.GetData_ShopTab(_tabIDs[_selectedTabIndex]);
                _currentShopTabType = (PParam3.PParamData_One.ShopTabType)shopTab.TabType;
                _randomRateInfoButtonObject.SetActive((shopTab.IsRateInfo == 1));
                _goodsInfoObject.SetActive(true);

                _UpdateBottomUI();                      // 하단 UI 갱신
                _UpdateCloseUI();                       // 닫기 UI 갱신


                // 일단 여기서는 평상시 금고만 처리하자
                if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.Normal)
                {
                    _goodsListObejct_Normal.SetActive((!_isShortCutMode));
                    _goodsListObejct_Shortcut.SetActive(_isShortCutMode);
                    _CreateGoodsSlotCellDatas();           // 선택된 탭에 해당하는 물품 슬롯 목록 생성
                    _RefreshRenewalTime();
                }
                else
                {
                    Logger.error("마을 상점에서 UI 갱신(RefreshAll)시점에 보면 안되는 탭타입 발생: {0}", _currentShopTabType);
                }
            }
            // The empty message is visible only when no tab has goods. Its text is set from the
            // text table on every refresh.
            _emptyMessage.transform.gameObject.SetActive((_selectedTabIndex == -1));
            _emptyMessage.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_SHOP_PAYMENT_INFO_FAILED_iOS);
        }

        /// <summary>
        /// Stores the handler called when the renewal confirmation is accepted; a later call
        /// replaces the earlier handler.
        /// </summary>
        public void SetCallbackTouchRenewal(Action<int, bool> callback)
        {
            _callbackOnTouchRenewal = callback;
        }

        public void SetCallbackArrivalRenewalTime(Action<int, bool> callback)
        {
            _callbackOnRenewalTime = callback;
        }


        // -------------------------------------------
        // 업데이트
        // -------------------------------------------
        private void _CreateTabSlotCellDatas()                  // 탭 슬롯 목록 생성, (RefreshAll에서 호출)
        {
            // With no selectable tab, both tab containers are hidden and the grid is left as it
            // was.
            if (_selectedTabIndex == -1)
            {
                _tabObject_Normal.SetActive(false);
                _tabObject_Shortcut.SetActive(false);
                return;
            }

            _tabObject_Normal.SetActive(!_isShortCutMode);
            _tabObject_Shortcut.SetActive(_isShortCutMode);

            // 탭 리스트는 순서 변경하지 않도록 한다.
            UIReuseGrid reuseGridTabList = (_isShortCutMode ? _reuseGridTabList_Shortcut : _reuseGridTabList_Normal);
            // Empties the grid's cells, data and items before re-adding, so tabs from an earlier
            // refresh are cleared before the new list goes in.
            reuseGridTabList.RemoveCellAll();
            reuseGridTabList.InitData(null);
            reuseGridTabList.ClearItem(false);

            for (int i = 0; i < _tabIDs.Count; ++i)
            {
                WinShop.ShopTabSlotCellData slotCellData = new WinShop.ShopTabSlotCellData();
                slotCellData.tabID = _tabIDs[i];
                // Only the cell at the selected index starts selected. Index stores the list
                // position that SelectedTabSlot later uses to find this cell again.
                slotCellData.isSelected = (i == _selectedTabIndex);

                slotCellData.isUsingPopupShop = true;
                slotCellData.Index = i;
                reuseGridTabList.AddItem(slotCellData, false);
            }
            // Redraws the cells once, after the full tab list has been added.
            reuseGridTabList.UpdateAllCellData(false);
        }

        /// <summary>
        /// Switches to another tab by index and returns true, or returns false without changes when
        /// the same index is chosen again. The index must be valid for _tabIDs. Unlike RefreshAll,
        /// it does not rebuild the tab grid. It only clears the old cell's selected flag by index,
        /// which works because the grid keeps the order of _tabIDs.
        /// </summary>
        public bool SelectedTabSlot(int selectedTabIndex)
        {
            UIReuseGrid reuseGridTabList = (_isShortCutMode ? _reuseGridTabList_Shortcut : _reuseGridTabList_Normal);

            // 같은 탭을 선택했다면 리턴
            if (_selectedTabIndex == selectedTabIndex)
            {
                return false;
            }

            // 선택 상태 취소
            if (_selectedTabIndex != -1)
            {
                WinShop.ShopTabSlotCellData scrollViewCellData = (WinShop.ShopTabSlotCellData)reuseGridTabList.GetCellData(_selectedTabIndex);
                scrollViewCellData.isSelected = false;
                reuseGridTabList.UpdateCellData(_selectedTabIndex);
            }

            // 선택 상태 설정
            _selectedTabIndex = selectedTabIndex;
            // The tab type is read before the branch so that the goods list and update both follow
            // the new tab.
            PParam3.PParamData_One.Data_ShopTab shopTab = PParam.Instance.GetData_ShopTab(_tabIDs[_selectedTabIndex]);
            _currentShopTabType = (PParam3.PParamData_One.ShopTabType)shopTab.TabType;

            if (_imagePrefab != null)
                UnityEngine.GameObject.DestroyImmediate(_imagePrefab);

            // 리빙 스톤, 진화재료 상점은 UI중간에 있는 표시 Text가 표시 되도록 변경요청으로 인해 수정함
            if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.Normal)
            {
                _goodsListObejct_Normal.SetActive((!_isShortCutMode));
                _goodsListObejct_Shortcut.SetActive(_isShortCutMode);
                _CreateGoodsSlotCellDatas();           // 선택된 탭에 해당하는 물품 슬롯 목록 생성
                _RefreshRenewalTime();
            }
            else
            {
                Logger.error("마을 상점에서 탭슬롯 선택했는데(SelectedTabSlot) 보면 안되는 탭타입 발생: {0}", _currentShopTabType);
            }
            // These run after the index change so the currency slots and bottom area read the new
            // tab's ShopTab row.
            _UpdateCurrencyUI();                // 재화 UI 갱신
            _UpdateBottomUI();                  // 하단 UI 갱신
            _UpdateCloseUI();                   // 닫기 UI 갱신


            // A package preview belongs to the previous tab's goods, so it is closed on every
            // successful tab change.
            ShopPreviewPackage shopPreview = SingletonMB<World>.Instance.getMainUI().GetUI<ShopPreviewPackage>(Manager.Layer.MIDDLE, "");
            if (shopPreview != null)
                shopPreview.Close();

            // 상점 변경시마다 젬상점 인터넷 표시
            _randomRateInfoButtonObject.SetActive((shopTab.IsRateInfo == 1));
          
            return true;
        }

        /// <summary>
        /// Fills the goods grid for _tabIDs[_selectedTabIndex], so callers must ensure a valid
        /// selection. The grid is cleared first, so when the account has no info for the tab, the
        /// grid stays empty and the empty message is shown.
        /// </summary>
        private void _CreateGoodsSlotCellDatas()            // 물품 슬롯 목록 생성, (RefreshAll, SelectedTabSlot에서 호출)
        {
            // 물품 리스트 슬롯이 변동되어 내용이 바뀌는 UI
            UIReuseGrid reuseGridGoodsList = (_isShortCutMode ? _reuseGridGoodsList_Shortcut : _reuseGridGoodsList_Normal);
            GameObject emptyMessageOject = (_isShortCutMode ? _emptyMessageObject_Shortcut : _emptyMessageObject_Normal);

            int tabID = _tabIDs[_selectedTabIndex];
            ShopTabInfo shopTabInfo = Singleton<Account>.Instance.ShopDataContainer.GetShopTabInfo(tabID);
            PParam3.PParamData_One.Data_ShopTab shopTabData = PParam.Instance.GetData_ShopTab(tabID);


            reuseGridGoodsList.ClearItem(true);
            
            // 물품 정보가 있는지 없는지에 따라 적용할 텍스트가 다르다.
            if (shopTabInfo == null) // null이면 상품이 없는 것이고.
            {
                emptyMessageOject.SetActive(true);
                return;
            }
            else
            {
                emptyMessageOject.SetActive(false);
            }


            // 슬롯에 삽입
            List<ShopGoodsInfo> goodsInfoList = shopTabInfo.goodsInfoList;

            // 무법지대 판매품은 노이치/할리캬시가 있을 때 무법지대 필드별 낮/밤 상황에 따라 표시되는 물품이 다르다.
            GameMode.Type currentGameMode = SingletonMB<World>.Instance.getCurrentGameModeType();
            GameMode.OutLawField outLawField = new GameMode.OutLawField(); 
            GameMode.EnvironmentType environmentType = GameMode.EnvironmentType.None;

            // 무법지대 판매품이면.
            if(_currentShopID == 880753 || _currentShopID == 880754 || _currentShopID == 880755 || 880756 == _currentShopID)
            {
                // 무법지대가 아니면 에러
                if (currentGameMode != GameMode.Type.OutLawField)
                {
                    Logger.error(string.Format("무법지대 상점이 열렸는데, 현재 GameModeType이 {0}이다!!", currentGameMode));
                }
                else
                {
                    // 현재 낮/밤 상태 얻다.
                    environmentType = SingletonMB<World>.Instance.getGameMode<GameMode.OutLawField>().EnvironmentType;
                    Logger.ToScreen(Line._1, string.Format("현재 낮/밤 = Environment.{0}", environmentType));
                }
            }

            // Each cell gets its list position, the goods info, the shop group, and the
            // AppearanceTime copied from the ShopGoods table row for the goods' index. Renewal is
            // turned off for every cell.
            for (int i = 0; i < goodsInfoList.Count; ++i)
            {
                WinShop.ShopGoodsSlotCellData goodsSlotCellData = new WinShop.ShopGoodsSlotCellData();
                goodsSlotCellData.Index = i;
                goodsSlotCellData.goodsInfo = goodsInfoList[i];
                goodsSlotCellData.shopGroupIndex = _shopGroupIndex;
                goodsSlotCellData.isAbleRenewal = false;

                int goodsIndex = goodsSlotCellData.goodsInfo.ShopGoods.Index;
                goodsSlotCellData.AppearanceTime = PParam.Instance.GetData_ShopGoods(goodsIndex).AppearanceTime;
                reuseGridGoodsList.AddItem(goodsSlotCellData, false);
            }

            reuseGridGoodsList.UpdateAllCellData(false);

            // 할로윈 상품 처리
            UIReuseScrollViewCell[] cellList = reuseGridGoodsList.CellListData;
            // Walks the grid's cell objects, pairing the i-th cell with the i-th data entry. When
            // no data exists at that index, a fresh cell data with its default AppearanceTime is
            // used instead.
            for (int i = 0; i < cellList.Length; i++)
            {
                ShopGoodsSlot tempCell = cellList[i] as ShopGoodsSlot;

                // Resetting to 0 first clears any icon a cell showed after an earlier fill.
                // AppearanceTime 1 or 2 then sets that icon, and any other value leaves it at 0.
                tempCell.SetTimeIcon(0);

                WinShop.ShopGoodsSlotCellData tempCellData = new WinShop.ShopGoodsSlotCellData();
                if (reuseGridGoodsList.GetAllCellData().Count > i && reuseGridGoodsList.GetCellData(i) != null)
                {
                    tempCellData = (reuseGridGoodsList.GetCellData(i) as WinShop.ShopGoodsSlotCellData);
                }

                if (tempCellData.AppearanceTime == 1)
                {
                    tempCell.SetTimeIcon(1);
                }
                else  if (tempCellData.AppearanceTime == 2)
                {
                    tempCell.SetTimeIcon(2);
                }

                // Detail taps from any goods slot come back to _OnTouchDetailButton with the
                // goods' cost type and parameter.
                tempCell.SetCallbackTouchDetail(_OnTouchDetailButton);
            }
        }

        private void _UpdateCloseUI()        // 탭슬롯 선택시 : 닫기 UI 갱신, (SelectedTabSlot에서 호출)
        {        
                return;           
        }


        #region currencyUI 
        /// <summary>
        /// Shows one currency slot for a table cost type and parameter, converted into a
        /// CurrencyType, or hides the slot when the type is CT_None.
        /// </summary>
        private void _setupCurrentSlot(WigNewCurrencyUI targetCurrencyUI, PParam3.PParamData_One.CostType DisplayCostType, int DisplayCostParam)
        {
            if (DisplayCostType != PParam3.PParamData_One.CostType.CT_None)
            {
                CurrencyType displayCurrencyType = CurrencyContainer.ConvertToCurrencyType(DisplayCostType, DisplayCostParam);
                targetCurrencyUI.SetCurrencyType(displayCurrencyType, "");
                targetCurrencyUI.gameObject.SetActive(true);
            }
            else
                targetCurrencyUI.gameObject.SetActive(false);
        }

        private void _UpdateCurrencyUI()                    // 재화 UI 갱신,  (RefreshAll, SelectedTabSlot, Start에서 호출)
        {
            // Expects exactly four slots, matching the four DisplayCostType/DisplayCostParam
            // column pairs of a ShopTab row. Any other count logs an error and leaves the slots as
            // they were.
            WigNewCurrencyUI[] currencyUIs = _uiHaveCurrencyDisplay.GetWigNewCurrencyUIs();
            if (currencyUIs.Length != 4)
            {
                Logger.error("상점상단의 재화 데이터를 갱신 하려고 했는데 슬롯의 개수가 4개가 아닌 {0}개로 되어 있다.", currencyUIs.Length);
                return;
            }
            
            // Before the first RefreshAll (_tabIDs is null), or when no tab has goods, all four
            // slots are hidden and the position recalculation below is skipped.
            if ((_tabIDs == null) || (_selectedTabIndex == -1))
            {
                WigNewCurrencyUI[] UIArr = _uiHaveCurrencyDisplay.GetWigNewCurrencyUIs();
                UIArr[0].gameObject.SetActive(false);
                UIArr[1].gameObject.SetActive(false);
                UIArr[2].gameObject.SetActive(false);
                UIArr[3].gameObject.SetActive(false);
                return;
            }

            // 무법지대 판매품은 노이치/할리캬시 재화 UI만 활성화시킴        
            if (_currentShopID == 880753 || 880754 == _currentShopID || 880755 == _currentShopID || 880756 == _currentShopID)
            {
                for (int i = 0; i < currencyUIs.Length; i++)
                {
                    if (i == 0)
                        currencyUIs[i].gameObject.SetActive(true);
                    else
                        currencyUIs[i].gameObject.SetActive(false);
                }
            }

            int tabID = _tabIDs[_selectedTabIndex];
            PParam3.PParamData_One.Data_ShopTab targetShopTabData = PParam.Instance.GetData_ShopTab(tabID);

            if (targetShopTabData == null)
            {
                Logger.error("마을 상점에서 상단 재화 갱신(_UpdateCurrencyUI)하려는데 TabID : {0}는 ShopTab테이블에 없는 값이다.", tabID);
                return;
            }

            // Slots 0 to 3 follow columns 1 to 4 in order. For example, a row with
            // DisplayCostType2 set to CT_None hides the second slot while the other three show
            // their currencies.
            _setupCurrentSlot(currencyUIs[0], (PParam3.PParamData_One.CostType)targetShopTabData.DisplayCostType1, targetShopTabData.DisplayCostParam1);
            _setupCurrentSlot(currencyUIs[1], (PParam3.PParamData_One.CostType)targetShopTabData.DisplayCostType2, targetShopTabData.DisplayCostParam2);
            _setupCurrentSlot(currencyUIs[2], (PParam3.PParamData_One.CostType)targetShopTabData.DisplayCostType3, targetShopTabData.DisplayCostParam3);
            _setupCurrentSlot(currencyUIs[3], (PParam3.PParamData_One.CostType)targetShopTabData.DisplayCostType4, targetShopTabData.DisplayCostParam4);
            
            // Called after all four slots have their visibility set.
            _uiHaveCurrencyDisplay.PositionRecalculate();
        }
        #endregion


        /// <summary>
        /// Chooses one bottom layout from the selected tab's ShopTab row by checking IsCash, then
        /// IsShopDesc, then GuildActiveLevelDesc. A tab with both IsCash and IsShopDesc set to 1
        /// therefore gets the cash layout. Every branch hides the renewal group and the duration
        /// info, and the selected index must be valid.
        /// </summary>
        private void _UpdateBottomUI()              // 하단 UI 갱신, (RefreshAll, SelectedTabSlot에서 호출)
        {
            int tabID = _tabIDs[_selectedTabIndex];
            PParam3.PParamData_One.Data_ShopTab targetShopTabData = PParam.Instance.GetData_ShopTab(tabID);

            // Cash tabs show the withdrawal notice only when the game language is Korean, and they
            // hide the shop description and the guild level label.
            if (targetShopTabData.IsCash == 1)
            {
                // 탈퇴 안내 UI 갱신
                _WithdrawalObject.SetActive(Options.GetLanguageType() == PParam3.PParamData_One.LanguageType.LT_Korean);
                // 상점설명 UI 갱신
                _renewalObject.SetActive(false);
                _ObjDurationTimeInfo.SetActive(false);
                _shopDescObject.SetActive(false);
                _guildShopLevel.gameObject.SetActive(false);
            }
            else if (targetShopTabData.IsShopDesc == 1)
            {
                // 탈퇴 안내 UI 갱신
                _WithdrawalObject.SetActive(false);
                // 재갱신 UI 갱신
                _renewalObject.SetActive(false);
                _ObjDurationTimeInfo.SetActive(false);
                // 상점설명 UI 갱신
                _shopDescObject.SetActive(true);
                _guildShopLevel.gameObject.SetActive(false);
            }
            else if (targetShopTabData.GuildActiveLevelDesc != 0)
            {
                _WithdrawalObject.SetActive(false);
                // 재갱신 UI 갱신
                _renewalObject.SetActive(false);
                _ObjDurationTimeInfo.SetActive(false);
                _shopDescObject.SetActive(false);
                // Looks up the account's guild enchant entry with enchantType 1. The level label
                // shows that entry's EnchantLevel only when the entry exists and the account's
                // guild data has a non-zero GIDX; otherwise the label stays hidden.
                Shared.GuildActiveEnchantData data = Singleton<Account>.Instance.GuildContainer.GetGuildActiveEnchantDatas().Find(x => x.enchantType == 1);
                if (data != null)
                {
                    _guildShopLevel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_GUILD_SHOP_LEVEL, PParam.Instance.GetData_GuildActiveEnchant(data.CurGAEnchantPParamID).EnchantLevel);
                    bool bHas = Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX != 0;
                    _guildShopLevel.gameObject.SetActive(bHas);
                }
                else
                    _guildShopLevel.gameObject.SetActive(false);
            }
            else
            {
                // 탈퇴 안내 UI 갱신
                _WithdrawalObject.SetActive(false);
                // 상점설명 UI 갱신
                _shopDescObject.SetActive(false);
                // 재갱신 UI 갱신
                _renewalObject.SetActive(false);
                _ObjDurationTimeInfo.SetActive(false);
                _guildShopLevel.gameObject.SetActive(false);
            }
        }


        private void _RefreshRenewalTime()          // 갱신 남은 기간 갱신, (RefreshAll, SelectedTabSlot, update에서 호출)
        {
        }

        /// <summary>
        /// Opens a cost-confirmation box using the icon of the cost type built from CT_Dia with
        /// parameter 1. Only pressing the box's first button calls the renewal callback.
        /// </summary>
        private void _OnRenewal(ButtonHandler buttonHandler)
        {
            PParam3.PParamData_One.Data_ShopTab shopTab = PParam.Instance.GetData_ShopTab(_tabIDs[_selectedTabIndex]);     
            PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo( CurrencyContainer.ConvertToCurrencyType(PParam3.PParamData_One.CostType.CT_Dia, 1));
            
            MessageBoxUseCost box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(StringTable.GetString(207716), "", eMessageBox.UseCost, "SndUI_Popup_01", 6, true, 980);
            box.init(costTypeInfo.Icon, 0, StringTable.GetString(207717), "");
            box.SetWarning(StringTable.GetString(207718), true);
            box.setButtonInfo(MessageBox.ButtonType._1, () =>
            {
                // The tab ID is read when the button is pressed, from the selection at that
                // moment, and true is passed as the second argument.
                if (_callbackOnTouchRenewal != null)
                    _callbackOnTouchRenewal(_tabIDs[_selectedTabIndex], true);
            });
        }
        
        /// <summary>
        /// Opens the probability popup through the static showProbabilityPopup call. The button is
        /// visible only when the tab's IsRateInfo is 1.
        /// </summary>
        private void _OnRandomRateInfo(ButtonHandler buttonHandler)
        {
            HivePromotion.showProbabilityPopup();
        }

        /// <summary>
        /// The withdrawal button is shown only for cash tabs in Korean; it opens the screen from
        /// showRightToCancel.
        /// </summary>
        private void _OnWithdrawal(ButtonHandler buttonHandler)
        {
            HivePromotion.showRightToCancel();
        }

        /// <summary>
        /// Routes a goods detail tap by cost type. Costume, wing, ride and fairy goods open the
        /// shared 3D preview window and initialise it with the parameter cast to that type's ID.
        /// Items open either a package contents preview or a simple view, and all other types go
        /// straight to the simple view with the raw parameter.
        /// </summary>
        private void _OnTouchDetailButton(PParam3.PParamData_One.CostType goodsType, int goodsParam)
        {
            if (goodsType == PParam3.PParamData_One.CostType.CT_Costume)
            {
                WinShopPreview3DModel winShopPreview3DModel = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel;
                if (SingletonMB<World>.Instance != null)
                {
                    winShopPreview3DModel.Open();
                    winShopPreview3DModel.InitCostume((PParam3.PParamData_One._ID_CostumeInfo)goodsParam);
                }
            }
            else if (goodsType == PParam3.PParamData_One.CostType.CT_Wing)
            {
                WinShopPreview3DModel winShopPreview3DModel = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel;
                // A wing is previewed only when the account's wing container returns data for this
                // wing ID; otherwise the tap does nothing.
                WingData wingData = Singleton<Account>.Instance.WingContainer.GetWingDataByPparamID((PParam3.PParamData_One._ID_WingInfo)goodsParam);
                if (SingletonMB<World>.Instance != null && wingData != null)
                {
                    winShopPreview3DModel.Open();
                    winShopPreview3DModel.InitWing((PParam3.PParamData_One._ID_WingInfo)goodsParam);
                }
            }
            else if (goodsType == PParam3.PParamData_One.CostType.CT_Ride)
            {
                WinShopPreview3DModel winShopPreview3DModel = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel;
                if (SingletonMB<World>.Instance != null)
                {
                    winShopPreview3DModel.Open();
                    winShopPreview3DModel.InitRide((PParam3.PParamData_One._ID_RideInfo)goodsParam);
                }

            }
            else if (goodsType == PParam3.PParamData_One.CostType.CT_Fairy)
            {
                WinShopPreview3DModel winShopPreview3DModel = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel;
                if (SingletonMB<World>.Instance != null)
                {
                    winShopPreview3DModel.Open();
                    winShopPreview3DModel.InitFairy((PParam3.PParamData_One._ID_Fairy)goodsParam);
                }
            }
            else if (goodsType == PParam3.PParamData_One.CostType.CT_Item)
            {
                PParam3.PParamData_One._ID_Item itemParam = (PParam3.PParamData_One._ID_Item)goodsParam;
                PParam3.PParamData_One.Data_Item item = PParam.Instance.GetData_Item((int)itemParam);
                // Items with SubCategory 14 get a package preview that lists reward contents
                // instead of the simple view. This is the preview closed on tab change and window
                // close.
                if (item.SubCategory == 14)
                {
                    //sale_goods_preview_desc = 보유 재화를 차감하고 획득하는 상태이며, 구매시 아래의 확률로 보상을 획득합니다.
                    ShopPreviewPackage packageInfo = SingletonMB<World>.Instance.getMainUI().CreateUI<ShopPreviewPackage>("UIPrefab_ShopPreviewPackage", Manager.Layer.MIDDLE, 0, "");
                    int idx = (int)itemParam;
                    string packName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, item.ID);
                    string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOODS_PREVIEW_DESC);

                    CurrencyType cType = CurrencyContainer.ConvertToCurrencyType(goodsType, goodsParam);

                    packageInfo.Init(item.IconName, packName, desc);

                    // Finds the unidentified-item row whose ItemID equals this item, then every
                    // reward group row whose Group matches its Group1. Each row is added with its
                    // type, parameter and RewardMin, so a group with three rows lists three
                    // products.
                    PParam3.PParamData_One.Data_UnidentifiedItemInfo unidentifiData = PParam.FindData<int, PParam3.PParamData_One.Data_UnidentifiedItemInfo>(PParam.Instance.GetAllData_UnidentifiedItemInfo(), (v) => { return v.ItemID == idx; });
                    List<PParam3.PParamData_One.Data_RewardGroupInfo> rewardData = PParam.FindDataList<int, PParam3.PParamData_One.Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(), (v) => { return v.Group == unidentifiData.Group1; });

                    for (int i=0; i < rewardData.Count; ++i)
                    {
                        packageInfo.AddContentsProduct( cType, rewardData[i].RewardType, rewardData[i].RewardParam, rewardData[i].RewardMin );
                    }

                    return;
                }

                // Other items open the simple view with the table row's ID rather than the raw
                // parameter.
                ItemHelper.ShowSimpleView(CurrencyContainer.ConvertToCurrencyType(goodsType, goodsParam), item.ID, 0, true, WinID.NONE, 955);
            }
            else
            {
                ItemHelper.ShowSimpleView(CurrencyContainer.ConvertToCurrencyType(goodsType, goodsParam), goodsParam, 0, true, WinID.NONE, 955);
            }
        }

        /// <summary>
        /// Called after a purchase response. For Normal tabs it redraws the current goods grid from
        /// its existing cell data instead of rebuilding the list; other tab types are left as they
        /// are.
        /// </summary>
        public void ResPurchasShopGoods()
        {
            if (_currentShopTabType == PParam3.PParamData_One.ShopTabType.Normal)
            {
                UIReuseGrid reuseGridGoodsList = (_isShortCutMode ? _reuseGridGoodsList_Shortcut : _reuseGridGoodsList_Normal);   
                reuseGridGoodsList.UpdateAllCellData(false);                
            }
        }

        /// <summary>
        /// Gives the back shield this window's UIPanel depth, with AlphaZero false. The window's
        /// own GameObject must carry a UIPanel.
        /// </summary>
        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            UIPanel panel = GetComponent<UIPanel>();
            return new UIBackShield.DisplayInfo() { Depth = panel.depth, AlphaZero = false };
        }
    }
}
