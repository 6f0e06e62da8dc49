/*
 * Friend window with four tabs (friends, recommendations, requests, blocked), all shown through
 * one reusable grid whose cell prefab is swapped on each tab change. Buttons wired in Awake send
 * or receive all gifts, refresh recommendations, search by nickname, and toggle last-play sorting,
 * passing the work to the Friend logic class. Public methods fill grid cells, counts, badges and
 * empty-list labels. The current tab is shared state: Select_Tab ignores repeats, so a reconnect
 * resets it to NONE to force a rebuild. The per-update hook shows the recommendation cooldown and
 * disables the refresh button while it runs.
 */
using System.Collections.Generic;
using PO.Logic;
using PO.Network;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 친구 윈도우.
    /// </summary>
    public class WinFriend : WindowBase, IConnectListner
    {
        /// <summary>
        /// NONE is only the starting sentinel; Select_Tab maps each of the other four values to a
        /// grid prefab.
        /// </summary>
        public enum TAB_TYPE { NONE, FRIEND, RECOMMEND, REQUEST, BLOCK }

        [SerializeField]
        private UIReuseGrid ReuseGrid;

        [SerializeField]
        private GameObject Prefab_FriendList;

        [SerializeField]
        private GameObject Prefab_RecommendList;

        [SerializeField]
        private GameObject Prefab_RequestList;

        [SerializeField]
        private GameObject Prefab_BlockList;

        [SerializeField]
        private UILabel FriendCountNameLabel;

        [SerializeField]
        private UILabel FriendCountLabel;

        [SerializeField]
        private UILabel RequestCountLabel;

        [SerializeField]
        private UILabel UpdateTimerLabel;

        [SerializeField]
        private UIInput SearchInput;

        [SerializeField]
        private BadgeItem FriendBadge;

        [SerializeField]
        private BadgeItem RequestBadge;

        [SerializeField]
        private GameObject NoFriendLabel;

        [SerializeField]
        private GameObject NoRecommendLabel;

        [SerializeField]
        private GameObject NoRequestLabel;

        [SerializeField]
        private GameObject NoSearchLabel;

        [SerializeField]
        private GameObject NoBlockLabel;

        [SerializeField]
        private GameObject LastplaySortBtn; // 최근 접속 버튼

        [SerializeField]
        private UISprite LastPlaySortIcon;

        /// <summary>
        /// Tab button objects are found by child name in Awake rather than serialized, and Start
        /// reads the friend tab's UIToggle from the first one.
        /// </summary>
        private GameObject Buttons_FriendList;
        private GameObject Buttons_RecommendList;
        private GameObject Buttons_RequestList;
        private GameObject Buttons_Block;

        /// <summary>
        /// Its enabled state is driven on every update from the remaining packet cooldown, not by
        /// clicks.
        /// </summary>
        private ButtonHandler _recommendUpdateBtn;          // 추천 갱신

        private ButtonHandler _sendGiftAllFriendBtn;        // 선물 보내기 버튼
        private ButtonHandler _receiveGiftAllFriendBtn;     // 선물 받기 버튼

        /// <summary>
        /// Starts as NONE, so the first Select_Tab call in Start is never skipped as a repeat.
        /// </summary>
        private TAB_TYPE _current_Tab = TAB_TYPE.NONE;
        /// <summary>
        /// The last accepted search text. It changes only when the input stays within the nickname
        /// length limit, and the search button sends this value rather than reading the field.
        /// </summary>
        private string _inputString = string.Empty;

        #region WindowBase
        public WinFriend() : base(WinID.Friend, UpdateType.Update) { }

        protected override void Awake()
        {
            base.Awake();

            GameObject sendBtn = Utility.findChild(gameObject, "SendButton");     // 선물 보내기 버튼
            _sendGiftAllFriendBtn = ButtonHandler.Click(sendBtn, (ButtonHandler e) =>
            {
                // 선물 보내기 전체
                Friend.ReqSendGiftAll();
            });

            GameObject reciveBtn = Utility.findChild(gameObject, "ReceiveButton");// 선물 받기 버튼
            _receiveGiftAllFriendBtn = ButtonHandler.Click(reciveBtn, (ButtonHandler e) =>
            {
                // 선물 받기 전체
                Friend.ReqReceiveGiftAll();
            });

            GameObject updateBtn = Utility.findChild(gameObject, "UpdateButton");					// 갱신 버튼
            _recommendUpdateBtn = ButtonHandler.Click(updateBtn, (e) => Friend.RecommendListUpdate());
            UIWidget[] widgets = UpdateTimerLabel.GetComponents<UIWidget>();
            _recommendUpdateBtn.SetExceptionWidget(widgets);

            GameObject confirmBtn = Utility.findChild(gameObject, "ConfirmButton");					// 검색 버튼
            ButtonHandler.Click(confirmBtn, (ButtonHandler e) =>
            {
                // The check runs on _inputString, the last length-accepted text. When it reports
                // special characters, a message box is shown and no search request is sent.
                var characterAfterCheck = Utility.CheckString(_inputString, CheckValidString.CHECK_SPECIAL_CHARACTER, false);

                // 특수문자가 포함되어 있으면 팝업
                if (characterAfterCheck == CheckValidString.CHECK_SPECIAL_CHARACTER)
                {
                    string caption = StringTable.GetString(14835);
                    string message = StringTable.GetString(107326);

                    SingletonMB<MessageBoxManager>.Instance.Show(caption, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    return;
                }
                Friend.ReqSearch(_inputString);
            });

            // 최근접속 버튼
            ButtonHandler.Click(LastplaySortBtn, _onTouchLastPlaySortBtn);

            Buttons_FriendList = Utility.findChild(gameObject, "Buttons_FriendList");
            Buttons_RecommendList = Utility.findChild(gameObject, "Buttons_RecommendList");
            Buttons_RequestList = Utility.findChild(gameObject, "Buttons_RequestList");
            Buttons_Block = Utility.findChild(gameObject, "Buttons_Block");

            // Each tab button calls Select_Tab, which does nothing when the clicked tab is already
            // active.
            ButtonHandler.Click(Buttons_FriendList, (ButtonHandler e) =>
            {
                Select_Tab(TAB_TYPE.FRIEND);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(Buttons_RecommendList, (ButtonHandler e) =>
            {
                Select_Tab(TAB_TYPE.RECOMMEND);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(Buttons_RequestList, (ButtonHandler e) =>
            {
                Select_Tab(TAB_TYPE.REQUEST);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(Buttons_Block, (ButtonHandler e) =>
            {
                Select_Tab(TAB_TYPE.BLOCK);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");
        }

        /// <summary>
        /// 최근접속순으로 정렬하는 버튼
        /// </summary>
        /// <param name="buttonHandler"></param>
        private void _onTouchLastPlaySortBtn(ButtonHandler buttonHandler)
        {
            // ChangeLastPlaySort changes the friend container's last-play sort setting, and its
            // bool result picks which of the two icon sprites is shown.
            bool sortHighPoint = Singleton<Account>.Instance.FriendContainer.ChangeLastPlaySort();

            string icon = string.Empty;
            if (sortHighPoint) { icon = "icon_movemark_2"; }
            else { icon = "icon_movemark_3"; }

            LastPlaySortIcon.spriteName = icon;

            // Only the active tab's list is re-sorted and refreshed. The Recommend tab sorts both
            // Recommend and Search entries before refreshing the Recommend view. BLOCK and NONE
            // fall to default, so only the icon changes.
            switch (_current_Tab)
            {
                default:
                    break;
                case TAB_TYPE.FRIEND:
                    Singleton<Account>.Instance.FriendContainer.SortByLastPlay(FriendState.Friend);
                    Friend.RefreshUI(FriendState.Friend, true);
                    break;
                case TAB_TYPE.RECOMMEND:
                    Singleton<Account>.Instance.FriendContainer.SortByLastPlay(FriendState.Recommend);
                    Singleton<Account>.Instance.FriendContainer.SortByLastPlay(FriendState.Search);
                    Friend.RefreshUI(FriendState.Recommend, true);
                    break;
                case TAB_TYPE.REQUEST:
                    Singleton<Account>.Instance.FriendContainer.SortByLastPlay(FriendState.Request);
                    Friend.RefreshUI(FriendState.Request, true);
                    break;
            }
        }

        protected override void Start()
        {
            base.Start();

            // 친구 탭으로 다시 시작
            Buttons_FriendList.GetComponent<UIToggle>().Set(true);
            // Because _current_Tab starts at NONE, this call always rebuilds the friend tab, and
            // the toggle set above makes the button match it.
            Select_Tab(TAB_TYPE.FRIEND);
        }

        /// <summary>
        /// Per-update hook enabled by UpdateType.Update in the constructor. While the
        /// recommendation request cooldown is positive, the timer label shows it as a time string
        /// and the refresh button is disabled. For example, 75.9 seconds is cast to 75 before
        /// formatting. At zero or below, the label is cleared and the button is enabled again.
        /// </summary>
        public override void update(float elapsed_time)
        {
            // 추천 목록 갱신 표시
            float remainTime = PacketChecker.Instance.GetRemainTime(global::PO.Network.PacketCheckType.Friend_UserList_Recommand);
            // Writing !(remainTime > 0) also sends NaN to the expired branch, which remainTime <=
            // 0 would not.
            if (!(remainTime > 0))
            {
                UpdateTimerLabel.text = string.Empty;
                _recommendUpdateBtn.IsEnabledWithColor = true;
                return;
            }
            else
            {
                string remainText = Utility.GetRecordTimeStringFromSec((int)remainTime);
                UpdateTimerLabel.text = remainText;
                _recommendUpdateBtn.IsEnabledWithColor = false;
            }
        }

        /// <summary>
        /// If the new text counts above Config.NickNameLimit, as measured by
        /// Utility.GetStringCount, the field is set back to the last accepted text and _inputString
        /// keeps that text. Otherwise the new text becomes the search value.
        /// </summary>
        public void OnChangeInputFieldValue(string value)
        {
            if (Utility.GetStringCount(value) > Config.NickNameLimit)
            {
                SearchInput.Set(_inputString);
                return;
            }

            _inputString = value;
        }

        protected override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
            // Badge data for the tab last shown is updated with true on close; Select_Tab passes
            // false for a tab being left.
            Friend.UpdateBadgeData(_current_Tab, true);
        }
        #endregion

        #region  IConnectListner

        /// <summary>
        /// After a game-server reconnect, the five friend packet locks are released so those
        /// requests can be sent again, and then friend data is reset. When the reset completes and
        /// the window is still active, the current tab is rebuilt.
        /// </summary>
        public void OnReconnectedGameServer()
        {
            // 게임서버 재연결시 데이터 초기화
            Network.PacketChecker.Instance.UnLock(PacketCheckType.Friend_ConnectData_Friend);
            Network.PacketChecker.Instance.UnLock(PacketCheckType.Friend_ConnectData_Recommand);
            Network.PacketChecker.Instance.UnLock(PacketCheckType.Friend_ConnectData_Request);
            Network.PacketChecker.Instance.UnLock(PacketCheckType.Friend_ConnectData_Search);
            Network.PacketChecker.Instance.UnLock(PacketCheckType.Friend_UserList_Recommand);
            PO.Logic.Friend.ResetFriendData(()=> {
                if (IsActive())
                {
                    // Select_Tab returns early for an unchanged tab, so _current_Tab is cleared to
                    // NONE first to force old_type to reload. If old_type was already NONE,
                    // nothing is rebuilt.
                    var old_type = _current_Tab;
                    _current_Tab = TAB_TYPE.NONE;
                    Select_Tab(old_type);
                }
            });
        }

        public void OnDisconnectedGameServer() { }
        #endregion

        /// <summary>
        /// 현재 어떤것을 보고있는지
        /// </summary>
        /// <returns></returns>
        public TAB_TYPE GetCurrentTab()
        {
            return _current_Tab;
        }

        /// <summary>
        /// 모든 셀을 갱신한다.
        /// </summary>
        public void AllCellUpdate()
        {
            ReuseGrid.UpdateAllCellData();
        }

        /// <summary>
        /// 탭을 클릭하면서 친구맵을 다시 만든다.
        /// </summary>
        /// <param name="tab"></param>
        public void Select_Tab(TAB_TYPE tab)
        {
            // 탭이 바뀌지 않았다면 리턴
            if (_current_Tab == tab)
                return;

            // Badge data for the tab being left is updated before the switch; on the first call
            // from Start this passes NONE.
            Friend.UpdateBadgeData(_current_Tab, false);
            _current_Tab = tab;

            // Only the grid prefab is chosen here, and the Friend logic's Select_Tab then receives
            // the new tab. The Recommend tab also clears the search field. NONE keeps whatever
            // prefab was set before.
            switch (_current_Tab)
            {
                default:
                    break;
                case TAB_TYPE.FRIEND:
                    ReuseGrid.m_ScrollViewPrefab = Prefab_FriendList;
                    break;
                case TAB_TYPE.RECOMMEND:
                    ReuseGrid.m_ScrollViewPrefab = Prefab_RecommendList;
                    ResetSearch();
                    break;
                case TAB_TYPE.REQUEST:
                    ReuseGrid.m_ScrollViewPrefab = Prefab_RequestList;
                    break;
                case TAB_TYPE.BLOCK:
                    ReuseGrid.m_ScrollViewPrefab = Prefab_BlockList;
                    break;

            }
            Friend.Select_Tab(_current_Tab);
        }

        /// <summary>
        /// 컨텐츠 리스트로 채워준다.(초기화)
        /// </summary>
        /// <param name="contents"></param>
        public void AddContentsByList(List<FriendInfo> contents)
        {

            // Adds one cell per entry, with Index set to the list position and only the hero index
            // copied, then refreshes all cells once after the adds. Existing cells are not cleared
            // here; ClearContents does that. An empty list adds nothing but still refreshes.
            int CellDataCount = contents.Count;
            for (int index = 0; index < CellDataCount; ++index)
            {
                FriendCellData CellData = new FriendCellData();

                CellData.Index = index;
                CellData.HeroIdx = contents[index].HeroIdx;

                ReuseGrid.AddItem(CellData);
            }

            ReuseGrid.UpdateAllCellData();
        }

        public void AddContentsByList(List<Shared.BlockedData> list)
        {
            // Same flow as the FriendInfo overload, but the hero index comes from each blocked
            // entry's HeroDisplayData.HIDX.
            int CellDataCount = list.Count;
            for (int index = 0; index < CellDataCount; ++index)
            {
                FriendCellData CellData = new FriendCellData();

                CellData.Index = index;
                CellData.HeroIdx = list[index].HeroDisplayData.HIDX;

                ReuseGrid.AddItem(CellData);
            }

            ReuseGrid.UpdateAllCellData();
        }

        /// <summary>
        /// 버튼들 갱신
        /// </summary>
        public void RefreshGiftButtonUI()
        {
            // Both gift buttons start disabled. Send is enabled if any friend's send cooldown is
            // at or below zero, and receive is enabled if any friend has a receivable point. With
            // no friends, both stay disabled.
            _sendGiftAllFriendBtn.IsEnabledWithColor  = false;
            _receiveGiftAllFriendBtn.IsEnabledWithColor = false;

            List<FriendInfo> friendList = Account.Instance.FriendContainer.GetFriendInfoList(FriendState.Friend); // 친구 목록
            for (int i = 0; i < friendList.Count; i++)
            {
                if (friendList[i].SendFriendPointRemainTime <= 0) _sendGiftAllFriendBtn.IsEnabledWithColor = true;
                if (friendList[i].IsReceiveAbleFriendPoint == true) _receiveGiftAllFriendBtn.IsEnabledWithColor = true;
            }
            // Sprite and label colors are then set from each button's IsEnabled value, choosing
            // between the two button sprite names.
            Utility.SetColorAtButtonSpriteAndLabel(_sendGiftAllFriendBtn.gameObject   , _sendGiftAllFriendBtn.IsEnabled   , true, "button_1_3", "button_1_2");
            Utility.SetColorAtButtonSpriteAndLabel(_receiveGiftAllFriendBtn.gameObject, _receiveGiftAllFriendBtn.IsEnabled, true, "button_1_3", "button_1_2");
        }

        /// <summary>
        /// 지금 보고있는 친구 UI가 ConnectData인지 아닌지 갱신한다.
        /// </summary>
        public void UpdateContentsVersionUIs()
        {
            // Only friend-tab cells are refreshed; on any other tab the call does nothing.
            if (_current_Tab != TAB_TYPE.FRIEND)
                return;

            ReuseGrid.UpdateAllCellData();
        }

        /// <summary>
        /// 컨텐츠 삭제
        /// </summary>
        public void ClearContents()
        {
            ReuseGrid.RemoveCellAll();
            ReuseGrid.InitData(null);
            ReuseGrid.ClearItem(true);
        }

        /// <summary>
        /// 컨텐츠 갱신
        /// </summary>
        /// <param name="heroIdxList"></param>
        public void RefreshCellDataByHeroIdxList(List<long> heroIdxList)
        {
            // Brings the grid in line with a new hero index list, handling only a pure removal or
            // a pure addition. If the list is shorter than the grid, cells whose hero index is
            // missing from it are removed. If it is longer, hero indices not yet in the grid are
            // appended. Equal counts leave the grid unchanged.
            List<IReuseCellData> cellData = ReuseGrid.GetAllCellData();
            if (cellData == null) return;

            var friendCellDataList = new List<FriendCellData>();
            for (int i = 0; i < cellData.Count; i++)
            {
                var data = cellData[i] as FriendCellData;
                friendCellDataList.Add(data);
            }

            // 이벤트를 통해 삭제된 데이터만 있다. - 삭제 가능한 대상인지 한번더 체크한다.
            if (heroIdxList.Count < friendCellDataList.Count)
            {
                // Example: the grid holds heroes 5, 7 and 9, and the list is 5 and 9, so the cell
                // for hero 7 is removed.
                for (int i = 0; i < friendCellDataList.Count; i++)
                {
                    if (!heroIdxList.Exists(x => x == friendCellDataList[i].HeroIdx))
                    {
                        ReuseGrid.RemoveItem(friendCellDataList[i], false);
                    }
                }
            }
            // 이벤트를 통해 추가된 데이터만 있다.
            else if (heroIdxList.Count > friendCellDataList.Count)
            {
                for (int i = 0; i < heroIdxList.Count; i++)
                {
                    if (!friendCellDataList.Exists(x => x.HeroIdx == heroIdxList[i]))
                    {
                        var data = new FriendCellData();
                        // Index is read from the grid's count before each AddItem. For example,
                        // with three cells present, the first new cell gets Index 3.
                        data.Index = ReuseGrid.GetAllCellData().Count;
                        data.HeroIdx = heroIdxList[i];

                        ReuseGrid.AddItem(data);
                    }
                }
            }
        }

        /// <summary>
        /// 컨텐츠 추가
        /// </summary>
        /// <param name="heroIdx"></param>
        public void AddContents(long heroIdx)
        {
            FriendCellData CellData = new FriendCellData();

            // The new cell's Index is the current cell count, so it follows the existing cells;
            // this single add passes true to AddItem, unlike the bulk adds.
            CellData.Index = ReuseGrid.GetAllCellData().Count;
            CellData.HeroIdx = heroIdx;

            ReuseGrid.AddItem(CellData, true);
        }

        /// <summary>
        /// 컨텐츠 삭제
        /// </summary>
        /// <param name="heroIdx"></param>
        public void DeleteContents(long heroIdx)
        {
            List<IReuseCellData> cellData = ReuseGrid.GetAllCellData();
            if (cellData == null) return;

            // Scans from the last cell backwards and removes only the first match it finds.
            for (int i = cellData.Count - 1; i >= 0; --i)
            {
                FriendCellData CellData = cellData[i] as FriendCellData;
                if (CellData.HeroIdx == heroIdx)
                {
                    ReuseGrid.RemoveItem(CellData, false);
                    break;
                }
            }
        }

        public void SetFriendCount(int friendCnt)
        {
            // The count shows as current / limit, where the limit is the FriendMember currency
            // amount. For example, 12 friends with a limit of 50 reads 12 / 50.
            FriendCountNameLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_TEXT_FRIEND_FRIENDCOUNT);
            string strCount = friendCnt.ToString() + " / " + Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.FriendMember);
            FriendCountLabel.text = strCount;
        }

        public void SetBlockCount(int blockCount)
        {
            // Reuses the two labels from SetFriendCount, with the block caption and
            // SharedConstants.MAX_BLOCKED_HERO as the limit.
            FriendCountNameLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_TEXT_FRIEND_BLOCKCOUNT);
            string strCount = blockCount.ToString() + " / " + SharedConstants.MAX_BLOCKED_HERO;
            FriendCountLabel.text = strCount;
        }

        public void SetRequestCount(int requestCnt)
        {
            // 999 shows as 999, and 1000 or more shows as 999+.
            string strCount = requestCnt > 999 ? "999+" : requestCnt.ToString();
            RequestCountLabel.text = strCount;
        }

        /// <summary>
        /// 보여줄 Label
        /// </summary>
        public void ShowNoFriendLabel()
        {
            // The Show methods only turn a label on; HideAllLabel is the only method here that
            // turns them off.
            NoFriendLabel.SetActive(true);
        }

        public void ShowNoRecommendLabel()
        {
            NoRecommendLabel.SetActive(true);
        }

        public void ShowNoRequestLabel()
        {
            NoRequestLabel.SetActive(true);
        }

        public void ShowNoSearchLabel()
        {
            NoSearchLabel.SetActive(true);
        }

        public void ShowNoBlockLabel()
        {
            NoBlockLabel.SetActive(true);
        }        

        /// <summary>
        /// 서치 초기화
        /// </summary>
        public void ResetSearch()
        {
            // Called when switching to the Recommend tab, so each visit starts with an empty
            // search field.
            SearchInput.value = string.Empty;
        }

        /// <summary>
        /// 라벨을 숨겨준다
        /// </summary>
        public void HideAllLabel()
        {
            NoFriendLabel.SetActive(false);
            NoRecommendLabel.SetActive(false);
            NoRequestLabel.SetActive(false);
            NoSearchLabel.SetActive(false);
            NoBlockLabel.SetActive(false);
        }

        public void SetFriendBadge(bool active)
        {
            // True shows the New badge and false hides it; no other BadgeState is used.
            BadgeState state = BadgeState.Hide;
            if (active) { state = BadgeState.New; }
            FriendBadge.SetBadge(state);
        }

        public void SetRequestBadge(bool active)
        {
            BadgeState state = BadgeState.Hide;
            if (active) { state = BadgeState.New; }
            RequestBadge.SetBadge(state);
        }
    }

}
