/*
 * Drives the party-finding window, which has three tabs: recommended heroes to invite, recommended
 * parties to join, and the current party's member list. Tab touches and the open path ask
 * Logic.Party for fresh data. Refresh then reads the account's PartyDataContainer lists for
 * _currentDisplay and rebuilds the matching reusable grid, with the two recommendation grids
 * capped at SHOW_LIST_COUNT rows. Search mode lives in _finding and is shown by swapping the Find
 * and Back buttons, while the party list is further narrowed by _selectFilterType. InitGotoWidow
 * can set a one-shot raid flag before opening, which forces the party tab on the next open and is
 * cleared on close.
 */
namespace PO.UI
{
    using PParam3;
    using Shared;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using _ID_TextTable = PParam3.PParamData_One._ID_TextTable;

    public class WinPartyFind : WindowBase
    {
        /// <summary>
        /// Serialized grids read only by the tab handlers to decide whether the empty-list message
        /// shows; the Build methods fill the separate _uiReuseGrid fields located in Awake.
        /// </summary>
        [SerializeField]
        private UIReuseGrid _gridRecommandHero;
        [SerializeField]
        private UIReuseGrid _gridRecommandParty;
        [SerializeField]
        private UIReuseGrid _gridManagementParty;
        [SerializeField]
        private UILabel _labelNoListRecommandHero;
        [SerializeField]
        private UILabel _labelNoListRecommandParty;
        [SerializeField]
        private UILabel _labelNoListManagementParty;
        [SerializeField]
        private GameObject _objTabBtnRecommandHero;
        [SerializeField]
        private GameObject _objTabBtnRecommandParty;
        [SerializeField]
        private GameObject _objTabBtnManagementParty;
        [SerializeField]
        private GameObject _objBtnFindExcute;
        [SerializeField]
        private GameObject _objBtnFindBack;
        [SerializeField]
        private GameObject _objBtnBack;
        [SerializeField]
        private GameObject _objBtnPartySetting;
        [SerializeField]
        private UIInput _inputForFind;
        [SerializeField]
        private UILabel _labelSearch;
        [SerializeField]
        private GameObject _objCategoryHeroPart;
        [SerializeField]
        private GameObject _objCategoryPartyPart;
        [SerializeField]
        private GameObject _objFindGroup;
        [SerializeField]
        private GameObject _objPartyInfoGroup;
        [SerializeField]
        private GameObject _objCategoryLine;
        [SerializeField]
        private UILabel _labelIntroduce;
        [SerializeField]
        private UILabel _labelLvLimit;
        [SerializeField]
        private UILabel _labelExposure;
        [SerializeField]
        private PO.UI.ControllerFilterButton _controller_Filter;
        /// <summary>
        /// Grids located by child name in Awake; each Build method clears and refills one of these.
        /// </summary>
        private UIReuseGrid _uiReuseGridRecommandHero;
        private UIReuseGrid _uiReuseGridRecommandParty;
        private UIReuseGrid _uiReuseGridManagementParty;
        /// <summary>
        /// Current tab; starts as RecommandHero, the first enum value, and keeps its value across
        /// closes, so a reopen returns to the last tab unless OnOpenWindow picks another.
        /// </summary>
        private DisplayCategory _currentDisplay;
        /// <summary>
        /// Set by InitGotoWidow only for a party-tab raid request; makes OnOpenWindow choose the
        /// party tab and is reset in OnCloseWindowDone.
        /// </summary>
        private bool _raid_Filtering_RecommandParty;
        /// <summary>
        /// True while search results are shown; decides whether Back re-runs the search or reloads
        /// the recommendation list.
        /// </summary>
        private bool _finding;
        /// <summary>
        /// Row cap for both recommendation grids; the management grid has no cap.
        /// </summary>
        private const int SHOW_LIST_COUNT = 30;
        /// <summary>
        /// Selected party filter; its value is both the filter button ID and the MapType byte
        /// compared in BuildRecommandPartyList.
        /// </summary>
        private FilterType _selectFilterType;
        /// <summary>
        /// Settings window opened from here, kept so that tab changes and closing can close it; its
        /// close callback clears it.
        /// </summary>
        private WinPartySetting _opendPartySetting;

        public WinPartyFind() : base(WinID.PartyFind, UpdateType.None)
        {
        }

        /// <summary>
        /// With no settings window open this does nothing, so it is safe to call on every tab
        /// change and on close.
        /// </summary>
        private void _ClosePartySettingWindow()
        {
            if (this._opendPartySetting != null)
            {
                this._opendPartySetting.Close(false);
                this._opendPartySetting = null;
            }
        }

        /// <summary>
        /// Any category other than the two recommendation tabs maps to the management label.
        /// </summary>
        private void _DisplayNoListMessage(DisplayCategory category, bool visible)
        {
            if (category == PO.UI.WinPartyFind.DisplayCategory.RecommandHero)
            {
                this._labelNoListRecommandHero.gameObject.SetActive(visible);
            }
            else if (category == PO.UI.WinPartyFind.DisplayCategory.RecommandParty)
            {
                this._labelNoListRecommandParty.gameObject.SetActive(visible);
            }
            else
            {
                this._labelNoListManagementParty.gameObject.SetActive(visible);
            }
            // Showing the message also resets the search prompt and clears the input through
            // _searchLabel.
            if (visible)
            {
                this._searchLabel();
            }
        }

        /// <summary>
        /// While searching, Back runs the search again with the current input; otherwise it reloads
        /// the current recommendation list from the server and clears the input. On the management
        /// tab it does nothing.
        /// </summary>
        private void _OnTouchBack(ButtonHandler touchButton)
        {
            if (this._finding)
            {
                this._OnTouchFindExcute(null);
            }
            else if (this._currentDisplay == PO.UI.WinPartyFind.DisplayCategory.RecommandHero)
            {
                // Rebuilding inside the callback makes the grid use the newly received list
                // instead of the stored one.
                Logic.Party.RequestGetRecommendPartyHero(delegate {
                    this.Refresh();
                    this._inputForFind.value = "";
                    this._searchLabel();
                });
            }
            else if (this._currentDisplay == PO.UI.WinPartyFind.DisplayCategory.RecommandParty)
            {
                Logic.Party.RequestGetRecommendParty(delegate {
                    this.Refresh();
                    this._inputForFind.value = "";
                    this._searchLabel();
                });
            }
        }

        /// <summary>
        /// Awake registers filter buttons with IDs 0 and 1, so a touch sets Normal or Raid; Refresh
        /// then rebuilds the party list under the new filter.
        /// </summary>
        private void _OnTouchFilterKindButton(int filterID)
        {
            this._selectFilterType = (FilterType) filterID;
            this.Refresh();
        }

        /// <summary>
        /// Empty input is ignored. Input that Utility.CheckString reports as holding special
        /// characters raises an OK message box, and any other input starts a name search on the
        /// hero tab or a party comment search on the other tabs.
        /// </summary>
        private void _OnTouchFindExcute(ButtonHandler touchButton)
        {
            if (!string.IsNullOrEmpty(this._inputForFind.value))
            {
                if (Utility.CheckString(this._inputForFind.value, CheckValidString.CHECK_SPECIAL_CHARACTER, false) == CheckValidString.CHECK_SPECIAL_CHARACTER)
                {
                    // The notice text differs between the hero tab and the other tabs.
                    int noticeTextID = 0;
                    if (this._currentDisplay == PO.UI.WinPartyFind.DisplayCategory.RecommandHero)
                    {
                        noticeTextID = 0x1a3aa;
                    }
                    else
                    {
                        noticeTextID = 0x1b68a;
                    }
                    string mainMsg = StringTable.GetString(0x39f3);
                    string noticeMessage = StringTable.GetString(noticeTextID);
                    SingletonMB<MessageBoxManager>.Instance.Show(mainMsg, noticeMessage, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                }
                else
                {
                    // Search mode is set before the request, and the Find button is swapped for
                    // Back; unlike SetSearchButton, this keeps the typed text.
                    this._finding = true;
                    if (this._currentDisplay == PO.UI.WinPartyFind.DisplayCategory.RecommandHero)
                    {
                        Logic.Party.RequestFindPartyHeroByName(this._inputForFind.value);
                    }
                    else
                    {
                        Logic.Party.RequestFindPartyByComment(this._inputForFind.value);
                    }
                    this._objBtnFindExcute.SetActive(!this._finding);
                    this._objBtnFindBack.SetActive(this._finding);
                }
            }
        }

        private void _OnTouchHeroInvite(long touchHeroIdx)
        {
            Logic.Party.RequestInviteToParty(touchHeroIdx, null);
        }

        /// <summary>
        /// Looks up the touched hero in the recommended-hero list to get the name passed to the
        /// centred other-hero menu.
        /// </summary>
        private void _OnTouchHeroList(long touchHeroIdx)
        {
            PartyData data = Singleton<Account>.Instance.PartyDataContainer.GetRecommandHeroListDataList().Find(v => v.heroIdx == touchHeroIdx);
            Logic.RefreshUI.OtherHeroMenu(touchHeroIdx, data.heroName, OtherHeroMenu.Pivot.Center);
        }

        private void _OnTouchPartyJoin(int touchPartyIdx, long partyHeroIdx)
        {
            Logic.Party.RequestJoinToParty(touchPartyIdx, partyHeroIdx);
        }

        /// <summary>
        /// Party rows report a party ID, and the menu opens for that party's owner, taking the
        /// owner's index and name from partyInfo.
        /// </summary>
        private void _OnTouchPartyLeaderList(int partyId)
        {
            PartyData data = Singleton<Account>.Instance.PartyDataContainer.GetRecommandPartyListDataList().Find(v => v.partyIDX == partyId);
            Logic.RefreshUI.OtherHeroMenu(data.partyInfo.OwnerHIDX, data.partyInfo.OwnerHeroName, OtherHeroMenu.Pivot.Center);
        }

        /// <summary>
        /// Member rows look the hero up in the member list; if it is missing, the case is logged
        /// and passed to Logic.Party.ErrorHandle_NotFound_Member instead of opening a menu.
        /// </summary>
        private void _OnTouchPartyMemberList(long touchMemberIdx)
        {
            PartyData data = Singleton<Account>.Instance.PartyDataContainer.GetMemberDataList().Find(v => v.heroIdx == touchMemberIdx);
            if (data == null)
            {
                Logger.error("WinPartyFind::_OnTouchPartyMemberList 파티 정보가 없음 - {0}", new object[] { touchMemberIdx });
                Logic.Party.ErrorHandle_NotFound_Member();
            }
            else
            {
                Logic.RefreshUI.OtherHeroMenu(data.heroIdx, data.heroName, OtherHeroMenu.Pivot.Center);
            }
        }

        /// <summary>
        /// The close callback refreshes the shown settings and clears _opendPartySetting, so the
        /// reference is held only while that window is open.
        /// </summary>
        private void _OnTouchPartySetting(ButtonHandler touchButton)
        {
            WinPartySetting setting = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.PartySetting) as WinPartySetting;
            setting.Open(WinID.NONE, true, 0, false);
            setting.addCloseCallback(delegate (WindowBase closeWindow) {
                this.RefreshPartySettingInfo();
                this._opendPartySetting = null;
            });
            this._opendPartySetting = setting;
        }

        /// <summary>
        /// The management tab switches immediately without a server request and uses the member
        /// list already in the container; it hides the search group and category line and shows the
        /// party info group.
        /// </summary>
        private void _OnTouchTabManagementParty(ButtonHandler touchButton)
        {
            this._currentDisplay = PO.UI.WinPartyFind.DisplayCategory.ManagementParty;
            this._searchLabel();
            this.Refresh();
            bool visible = this._gridManagementParty.GetAllCellData().Count > 0;
            this._DisplayNoListMessage(this._currentDisplay, !visible);
            this._objFindGroup.SetActive(false);
            this._objPartyInfoGroup.SetActive(true);
            this._objCategoryLine.SetActive(false);
            this._controller_Filter.SetActive_FilterButtons(false);
        }

        /// <summary>
        /// Display switching and the rebuild wait for the RequestGetRecommendPartyHero reply, while
        /// the filter buttons are hidden and the settings window is closed at once, before that
        /// reply.
        /// </summary>
        private void _OnTouchTabRecommandHero(ButtonHandler touchButton)
        {
            Logic.Party.RequestGetRecommendPartyHero(delegate {
                this._currentDisplay = PO.UI.WinPartyFind.DisplayCategory.RecommandHero;
                this.Refresh();
                this._searchLabel();
                bool visible = this._gridRecommandHero.GetAllCellData().Count > 0;
                this._DisplayNoListMessage(this._currentDisplay, !visible);
                this._objFindGroup.SetActive(true);
                this._objPartyInfoGroup.SetActive(false);
                this._objCategoryLine.SetActive(true);
            });
            this._controller_Filter.SetActive_FilterButtons(false);
            this._ClosePartySettingWindow();
        }

        /// <summary>
        /// All switching happens inside the request callback, including restoring the filter
        /// controller to _selectFilterType and closing the settings window.
        /// </summary>
        private void _OnTouchTabRecommandParty(ButtonHandler touchButton)
        {
            Logic.Party.RequestGetRecommendParty(delegate {
                this._currentDisplay = PO.UI.WinPartyFind.DisplayCategory.RecommandParty;
                this._searchLabel();
                this.Refresh();
                bool visible = this._gridRecommandParty.GetAllCellData().Count > 0;
                this._DisplayNoListMessage(this._currentDisplay, !visible);
                this._objFindGroup.SetActive(true);
                this._objPartyInfoGroup.SetActive(false);
                this._objCategoryLine.SetActive(true);
                this._controller_Filter.SetDisplayFilter((int) this._selectFilterType);
                this._ClosePartySettingWindow();
            });
        }

        /// <summary>
        /// The management tab uses the same column headers as the hero tab; only the party tab
        /// shows the party headers.
        /// </summary>
        private void _RefreshCategoryLabel()
        {
            if (this._currentDisplay == PO.UI.WinPartyFind.DisplayCategory.RecommandHero)
            {
                this._objCategoryHeroPart.SetActive(true);
                this._objCategoryPartyPart.SetActive(false);
            }
            else if (this._currentDisplay == PO.UI.WinPartyFind.DisplayCategory.RecommandParty)
            {
                this._objCategoryHeroPart.SetActive(false);
                this._objCategoryPartyPart.SetActive(true);
            }
            else
            {
                this._objCategoryHeroPart.SetActive(true);
                this._objCategoryPartyPart.SetActive(false);
            }
        }

        /// <summary>
        /// Selects the tab toggle for a category and runs that tab's handler as if the tab had been
        /// touched. For the party and management tabs, the other toggles get startsActive cleared
        /// so they do not start selected.
        /// </summary>
        private void _requestGetRecommend(DisplayCategory category)
        {
            if (category == PO.UI.WinPartyFind.DisplayCategory.RecommandHero)
            {
                this._objTabBtnRecommandHero.GetComponent<UIToggle>().Set(true, true);
                this._OnTouchTabRecommandHero(null);
            }
            else if (category == PO.UI.WinPartyFind.DisplayCategory.RecommandParty)
            {
                this._objTabBtnRecommandHero.GetComponent<UIToggle>().startsActive = false;
                this._objTabBtnRecommandParty.GetComponent<UIToggle>().Set(true, true);
                this._objTabBtnManagementParty.GetComponent<UIToggle>().startsActive = false;
                this._OnTouchTabRecommandParty(null);
            }
            else
            {
                this._objTabBtnRecommandHero.GetComponent<UIToggle>().startsActive = false;
                this._objTabBtnRecommandParty.GetComponent<UIToggle>().startsActive = false;
                this._objTabBtnManagementParty.GetComponent<UIToggle>().Set(true, true);
                this._OnTouchTabManagementParty(null);
            }
        }

        /// <summary>
        /// Sets the search prompt and clears the input for the two recommendation tabs; on the
        /// management tab it changes nothing.
        /// </summary>
        private void _searchLabel()
        {
            switch (this._currentDisplay)
            {
                case PO.UI.WinPartyFind.DisplayCategory.RecommandHero:
                    this._labelSearch.text = StringTable.GetString(_ID_TextTable.T_WINDOW_PARTYFIND_HERO_SEARCH);
                    this._inputForFind.value = "";
                    break;

                case PO.UI.WinPartyFind.DisplayCategory.RecommandParty:
                    this._labelSearch.text = StringTable.GetString(_ID_TextTable.T_WINDOW_PARTYFIND_PARTY_SEARCH);
                    this._inputForFind.value = "";
                    break;
            }
        }

        /// <summary>
        /// Wires each button to its handler and sets up the three tab buttons as tabs. It then
        /// finds the grids by child name and gives each pooled row of each grid its callbacks once;
        /// reused rows keep them.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(this._objTabBtnRecommandHero, new ButtonHandler.listener(this._OnTouchTabRecommandHero)).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(this._objTabBtnRecommandParty, new ButtonHandler.listener(this._OnTouchTabRecommandParty)).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(this._objTabBtnManagementParty, new ButtonHandler.listener(this._OnTouchTabManagementParty)).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(this._objBtnFindExcute, new ButtonHandler.listener(this._OnTouchFindExcute));
            ButtonHandler.Click(this._objBtnFindBack, new ButtonHandler.listener(this.OnTouchFindBack));
            ButtonHandler.Click(this._objBtnBack, new ButtonHandler.listener(this._OnTouchBack));
            ButtonHandler.Click(this._objBtnPartySetting, new ButtonHandler.listener(this._OnTouchPartySetting));
            this._uiReuseGridRecommandHero = Utility.findChildComponent<UIReuseGrid>(base.gameObject, "Grid_Hero", true);
            this._uiReuseGridRecommandParty = Utility.findChildComponent<UIReuseGrid>(base.gameObject, "Grid_Party", true);
            this._uiReuseGridManagementParty = Utility.findChildComponent<UIReuseGrid>(base.gameObject, "Grid_ManagementParty", true);
            // InitData(null) creates the reusable row cells; each loop below casts every cell to
            // that grid's row type.
            this._uiReuseGridRecommandHero.InitData(null);
            foreach (UIReuseScrollViewCell heroCell in this._uiReuseGridRecommandHero.CellListData)
            {
                ListLine_PartyRecommandHero heroLine = heroCell as ListLine_PartyRecommandHero;
                heroLine.SetButtonsCallback(new Action<long>(this._OnTouchHeroList), new Action<long>(this._OnTouchHeroInvite));
            }
            this._uiReuseGridRecommandParty.InitData(null);
            foreach (UIReuseScrollViewCell partyCell in this._uiReuseGridRecommandParty.CellListData)
            {
                (partyCell as ListLine_PartyRecommandParty).SetButtonsCallback(new Action<int>(this._OnTouchPartyLeaderList), new Action<int, long>(this._OnTouchPartyJoin));
            }
            this._uiReuseGridManagementParty.InitData(null);
            foreach (UIReuseScrollViewCell memberCell in this._uiReuseGridManagementParty.CellListData)
            {
                (memberCell as ListLine_PartyManagementParty).SetButtonsCallback(new Action<long>(this._OnTouchPartyMemberList));
            }
            // When assigned, the filter controller gets buttons 0 and 1, starts on 0 and stays
            // hidden until Refresh shows it on the party tab.
            if (this._controller_Filter != null)
            {
                this._controller_Filter.AddFilterButton(0, _ID_TextTable.T_WINDOW_PARTYFIND_FILTER_AROUND, new Action<int>(this._OnTouchFilterKindButton));
                this._controller_Filter.AddFilterButton(1, _ID_TextTable.T_WINDOW_PARTYFIND_FILTER_RAID, new Action<int>(this._OnTouchFilterKindButton));
                this._controller_Filter.SetDisplayFilter(0);
                this._controller_Filter.SetFilterDirection(ControllerFilterButton.Direction.UP);
                this._controller_Filter.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Puts the current hero first and everyone else after, in list order. If the current hero
        /// is not in the list, Find returns null, the null check below skips that slot, and the
        /// cells start at Index 1.
        /// </summary>
        private void BuildManagementPartyList(List<PartyData> partyDataList)
        {
            List<PartyData> list = new List<PartyData>();
            PartyData item = partyDataList.Find(v => v.heroIdx == Singleton<Account>.Instance.CurrentHeroData.HIDX);
            list.Add(item);
            List<PartyData> collection = partyDataList.FindAll(v => v.heroIdx != Singleton<Account>.Instance.CurrentHeroData.HIDX);
            list.AddRange(collection);
            this._uiReuseGridManagementParty.ClearItem(false);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != null)
                {
                    PartyListCellData udata = new PartyListCellData();
                    udata.Index = i;
                    udata.refPartyId = list[i].partyIDX;
                    udata.refHeroIdx = list[i].heroIdx;
                    this._uiReuseGridManagementParty.AddItem(udata, false);
                }
            }
            this._uiReuseGridManagementParty.UpdateAllCellData(false);
            // The empty message uses the input count, which includes the current hero.
            bool visible = partyDataList.Count > 0;
            this._DisplayNoListMessage(PO.UI.WinPartyFind.DisplayCategory.ManagementParty, !visible);
        }

        /// <summary>
        /// Sorts the passed list itself by heroIdx, highest first, then shows at most
        /// SHOW_LIST_COUNT rows.
        /// </summary>
        public void BuildRecommandHeroList(List<PartyData> partyDataList)
        {
            // Example: heroIdx 5 against 9 returns 1, which places 9 before 5; equal indexes
            // return 0.
            partyDataList.Sort(delegate (PartyData a, PartyData b) {
                if (a.heroIdx < b.heroIdx)
                {
                    return 1;
                }
                if (a.heroIdx <= b.heroIdx)
                {
                    return 0;
                }
                return -1;
            });
            this._uiReuseGridRecommandHero.ClearItem(false);
            // With 45 entries, showCount is 30; with 12 entries it is 12.
            int showCount = (partyDataList.Count <= SHOW_LIST_COUNT) ? partyDataList.Count : SHOW_LIST_COUNT;
            for (int i = 0; i < showCount; i++)
            {
                PartyListCellData udata = new PartyListCellData();
                udata.Index = i;
                udata.refHeroIdx = partyDataList[i].heroIdx;
                this._uiReuseGridRecommandHero.AddItem(udata, false);
            }
            this._uiReuseGridRecommandHero.UpdateAllCellData(false);
            // The empty message uses the full count, not the capped count.
            bool visible = partyDataList.Count > 0;
            this._DisplayNoListMessage(PO.UI.WinPartyFind.DisplayCategory.RecommandHero, !visible);
        }

        /// <summary>
        /// Keeps only parties whose MapType byte equals the filter value, so Raid (1) keeps MapType
        /// 1. It then sorts by partyIDX, highest first, and shows at most SHOW_LIST_COUNT rows.
        /// </summary>
        public void BuildRecommandPartyList(List<PartyData> partyDataList, FilterType filterType)
        {
            byte selectMapType = (byte) filterType;
            List<PartyData> list = partyDataList.FindAll(v => v.partyInfo.PartyInfoBase.MapType == selectMapType);
            list.Sort(delegate (PartyData a, PartyData b) {
                if (a.partyIDX < b.partyIDX)
                {
                    return 1;
                }
                if (a.partyIDX <= b.partyIDX)
                {
                    return 0;
                }
                return -1;
            });
            this._uiReuseGridRecommandParty.ClearItem(false);
            int showCount = (list.Count <= SHOW_LIST_COUNT) ? list.Count : SHOW_LIST_COUNT;
            for (int i = 0; i < showCount; i++)
            {
                PartyListCellData udata = new PartyListCellData();
                udata.Index = i;
                udata.refPartyId = list[i].partyIDX;
                this._uiReuseGridRecommandParty.AddItem(udata, false);
            }
            this._uiReuseGridRecommandParty.UpdateAllCellData(false);
            // The empty message uses the filtered count, so parties of other map types alone still
            // show it.
            bool visible = list.Count > 0;
            this._DisplayNoListMessage(PO.UI.WinPartyFind.DisplayCategory.RecommandParty, !visible);
        }

        /// <summary>
        /// Closing clears the one-shot raid flag so that a later plain open does not force the
        /// party tab, hides the filter buttons and closes any settings window.
        /// </summary>
        protected override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
            Singleton<Account>.Instance.PartyDataContainer.RequestingReadyRecommandPartyList();
            Singleton<Account>.Instance.PartyDataContainer.RequestingReadyRecommandHeroList();
            this._raid_Filtering_RecommandParty = false;
            this._controller_Filter.SetActive_FilterButtons(false);
            this._ClosePartySettingWindow();
        }

        /// <summary>
        /// Opening always leaves search mode and then picks a tab: the party tab when a raid
        /// request is pending, the management tab when the current hero is a party member,
        /// otherwise the last tab shown. _requestGetRecommend then selects and loads that tab.
        /// </summary>
        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();
            this.SetSearchButton(false);
            if (this._raid_Filtering_RecommandParty)
            {
                this._currentDisplay = PO.UI.WinPartyFind.DisplayCategory.RecommandParty;
            }
            else
            {
                long hIDX = Singleton<Account>.Instance.CurrentHeroData.HIDX;
                if (Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(hIDX))
                {
                    this._currentDisplay = PO.UI.WinPartyFind.DisplayCategory.ManagementParty;
                }
            }
            this._requestGetRecommend(this._currentDisplay);
            this.RefreshPartySettingInfo();
        }

        /// <summary>
        /// Opening the chat window closes this one.
        /// </summary>
        public override void OnOpenOtherWindow(WindowBase openOtherWnd)
        {
            if (openOtherWnd is WinChatting)
            {
                this.Close(false);
            }
        }

        /// <summary>
        /// Leaves search mode, clears the input and rebuilds the current tab from the container's
        /// stored list.
        /// </summary>
        public void OnTouchFindBack(ButtonHandler touchButton)
        {
            this.SetSearchButton(false);
            this._searchLabel();
            this.Refresh();
        }

        /// <summary>
        /// Rebuilds the current tab's grid from data already in the container, with no server
        /// request, and shows the filter controller only on the party tab. The management branch
        /// also refreshes the party settings panel.
        /// </summary>
        public void Refresh()
        {
            if (this._currentDisplay == PO.UI.WinPartyFind.DisplayCategory.RecommandHero)
            {
                List<PartyData> partyDataList = Singleton<Account>.Instance.PartyDataContainer.GetRecommandHeroListDataList();
                this.BuildRecommandHeroList(partyDataList);
                this._controller_Filter.gameObject.SetActive(false);
            }
            else if (this._currentDisplay == PO.UI.WinPartyFind.DisplayCategory.RecommandParty)
            {
                List<PartyData> recommendedParties = Singleton<Account>.Instance.PartyDataContainer.GetRecommandPartyListDataList();
                this.BuildRecommandPartyList(recommendedParties, this._selectFilterType);
                this._controller_Filter.gameObject.SetActive(true);
            }
            else
            {
                List<PartyData> partyMembers = Singleton<Account>.Instance.PartyDataContainer.GetMemberDataList();
                this.BuildManagementPartyList(partyMembers);
                this.RefreshPartySettingInfo();
                this._controller_Filter.gameObject.SetActive(false);
            }
            this._RefreshCategoryLabel();
        }

        /// <summary>
        /// Treats a member list of one or fewer entries as no party. The settings button is
        /// therefore enabled only for the leader of a party with at least two members, and without
        /// a party the labels show dashes.
        /// </summary>
        public void RefreshPartySettingInfo()
        {
            List<PartyData> memberDataList = Singleton<Account>.Instance.PartyDataContainer.GetMemberDataList();
            bool hasParty = (memberDataList != null) && (1 < memberDataList.Count);
            bool isLeader = Singleton<Account>.Instance.PartyDataContainer.IsPartyLeader();
            this._objBtnPartySetting.GetComponent<ButtonHandler>().IsEnabledWithColor = hasParty && isLeader;
            if (!hasParty)
            {
                this._labelLvLimit.text = "- - -";
                this._labelExposure.text = "- - -";
                this._labelIntroduce.text = "- - -";
            }
            else
            {
                PartyInfoBase partyInfoBase = Singleton<Account>.Instance.PartyDataContainer.GetPartyInfoBase();
                string str = StringTable.GetString(_ID_TextTable.T_WINDOW_PARTYFIND_MANAGEMENT_PARTY_LIMIT_LV_INFO);
                // An AcceptableLevel of 0 or below is shown as level 1.
                if (0 < partyInfoBase.AcceptableLevel)
                {
                    this._labelLvLimit.text = string.Format(str, partyInfoBase.AcceptableLevel);
                }
                else
                {
                    this._labelLvLimit.text = string.Format(str, 1);
                }
                // Any non-zero EnableApply shows the apply-request text; zero shows the deny text.
                this._labelExposure.text = Convert.ToBoolean(partyInfoBase.EnableApply) ? StringTable.GetString(_ID_TextTable.T_PARTY_APPLY_REQUEST) : StringTable.GetString(_ID_TextTable.T_PARTY_APPLY_DENY);
                this._labelIntroduce.text = partyInfoBase.PartyComment;
                int type = partyInfoBase.MapType;
                // The filter controller is set to the party's map type, which uses the same values
                // as FilterType.
                this._controller_Filter.SetDisplayFilter(type);
            }
        }

        /// <summary>
        /// Shows hero search results: the grid is built from the given list rather than the
        /// container's, then the hero tab is marked current and its toggle selected.
        /// </summary>
        public void DisplayFindRecommandHero(List<PartyData> partyDataList)
        {
            this.BuildRecommandHeroList(partyDataList);
            this._currentDisplay = PO.UI.WinPartyFind.DisplayCategory.RecommandHero;
            this._objTabBtnRecommandHero.GetComponent<UIToggle>().Set(true, true);
        }

        /// <summary>
        /// Shows party search results, filtered by the current _selectFilterType, then marks the
        /// party tab current and selects its toggle.
        /// </summary>
        public void DisplayFindRecommandParty(List<PartyData> partyDataList)
        {
            this.BuildRecommandPartyList(partyDataList, this._selectFilterType);
            this._currentDisplay = PO.UI.WinPartyFind.DisplayCategory.RecommandParty;
            this._objTabBtnRecommandParty.GetComponent<UIToggle>().Set(true, true);
        }

        /// <summary>
        /// Expects parms[0] as a DisplayCategory and parms[1] as a FilterType. Only the party-tab
        /// raid pair has an effect: it sets the raid flag and the filter for the next OnOpenWindow,
        /// and every other pair is ignored.
        /// </summary>
        public override void InitGotoWidow(params object[] parms)
        {
            DisplayCategory category = (DisplayCategory) parms[0];
            FilterType type = (FilterType) parms[1];
            if ((category == PO.UI.WinPartyFind.DisplayCategory.RecommandParty) && (type == PO.UI.WinPartyFind.FilterType.Raid))
            {
                this._raid_Filtering_RecommandParty = true;
                this._selectFilterType = type;
            }
        }

        /// <summary>
        /// Redraws all three grids from their current cell data without rebuilding their items.
        /// </summary>
        public void UpdateAllCellData()
        {
            this._uiReuseGridRecommandHero.UpdateAllCellData(false);
            this._uiReuseGridRecommandParty.UpdateAllCellData(false);
            this._uiReuseGridManagementParty.UpdateAllCellData(false);
        }

        /// <summary>
        /// Sets search mode, clears the input and shows exactly one of the Find and Back buttons.
        /// </summary>
        public void SetSearchButton(bool isFind)
        {
            this._finding = isFind;
            this._inputForFind.value = "";
            this._objBtnFindExcute.SetActive(!this._finding);
            this._objBtnFindBack.SetActive(this._finding);
        }

        /// <summary>
        /// Tab values, also read from parms[0] in InitGotoWidow.
        /// </summary>
        public enum DisplayCategory
        {
            RecommandHero,
            RecommandParty,
            ManagementParty
        }

        /// <summary>
        /// Values serve as filter button IDs and as the MapType byte: Normal 0, Raid 1,
        /// EliteDungeon 2; Awake registers buttons only for 0 and 1.
        /// </summary>
        public enum FilterType
        {
            Normal,
            Raid,
            EliteDungeon
        }
    }
}
