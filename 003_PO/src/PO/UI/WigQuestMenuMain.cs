/*
 * Drives a quest menu: a scrolling list of quests grouped under three category headers, and a
 * detail panel for the selected quest. Awake builds the reward slots, the header and button
 * handlers and a starting pool of list rows, so it must run before Refresh. Refresh reads
 * per-header expand flags from PlayerPrefs, puts each quest under header A, B or C, blanks rows
 * whose header is collapsed, then restores or picks a selection and passes it to
 * ShowQuestMenuInfo, which fills the panel through _SetupData. Header clicks flip and store a
 * flag, then ask Logic.Quest.RefreshQuestMenuWindow to rebuild the window; give-up and track act
 * on the selected quest through static callbacks.
 */
using System.Collections.Generic;
using static PParam3.PParamData_One;
using UnityEngine;

namespace PO.UI
{
    public class WigQuestMenuMain : Widget
    {
        /// <summary>
        /// Size of the row pool built in Awake. Refresh also uses it to zero-pad row names, so row
        /// 3 becomes "ItemA_03" while row 12 becomes "ItemA_12".
        /// </summary>
        private static readonly int DEFAULT_PREFAB_COUT = 10;

        /// <summary>
        /// Reward grid cell height used when the beyond-exp label is active in the hierarchy after
        /// the rewards are filled.
        /// </summary>
        private static readonly int REWARD_GRID_HEIGHT_1 = 37;
        /// <summary>
        /// Reward grid cell height used when the beyond-exp label is not active.
        /// </summary>
        private static readonly int REWARD_GRID_HEIGHT_2 = 50;

        /// <summary>
        /// Table holding the pooled rows; it is repositioned after rows are created or refilled.
        /// </summary>
        [SerializeField] private UITable uiGrid;

        /// <summary>
        /// Template row. It is deactivated in Awake and cloned under its own parent for each pooled
        /// row.
        /// </summary>
        [SerializeField] private GameObject scrollPrefabItem;

        [SerializeField] private GameObject noQuestNotice;

        [SerializeField] private GameObject DungeonRewardMark;

        [SerializeField] private GameObject btnGiveUp;

        [SerializeField] private GameObject btnTrack;

        /// <summary>
        /// Header A. On the normal tab it counts main quests; on the event tab it stands for the
        /// first collabo quest event. B and C follow the same pattern with indices 1 and 2.
        /// </summary>
        [SerializeField] private GameObject _menuItem_A;

        [SerializeField] private GameObject _menuItem_B;

        [SerializeField] private GameObject _menuItem_C;

        [SerializeField] private UILabel labelQuestTitle;

        [SerializeField] private UILabel labelQuestLevel;

        [SerializeField] private UILabel labelHeroName;

        [SerializeField] private UILabel labelDesc;

        [SerializeField] private UIGrid rewardGrid;
        [SerializeField] private UILabel labelRewardGold;
        [SerializeField] private UILabel labelRewardExp;
        [SerializeField] private UILabel labelRewardBeyondExp;
        [SerializeField] private UILabel trackButtonDesc;
        [SerializeField] private UIGrid _rewardSlotGrid;

        /// <summary>
        /// One object per header, indexed like the headers; its child "ToggleImg" sprite shows
        /// whether that header is expanded.
        /// </summary>
        [SerializeField] private GameObject[] _toggleImgGo;

        [SerializeField] private UITexture _npcPortrait;
        [SerializeField] private UIScrollView _uiScrollView;

        /// <summary>
        /// Row pool. It only grows, and rows past the current list length get UpdateItem(null).
        /// </summary>
        private readonly List<QuestMenuMainItem> _itemList = new List<QuestMenuMainItem>();

        /// <summary>
        /// Three reward slots, created under _rewardSlotGrid in Awake and filled by
        /// Logic.Quest.SetupQuestRewardData.
        /// </summary>
        private readonly ItemSlot[] _rewardSlot = new ItemSlot[3];

        /// <summary>
        /// Expand flags. Entries 0..2 belong to headers A..C on the normal tab and entries 3..5 to
        /// headers A..C on the event tab.
        /// </summary>
        private readonly bool[] _slide_toggle = new bool[6];
        /// <summary>
        /// PlayerPrefs keys, index-aligned with _slide_toggle; each flag is stored as 0 or 1.
        /// </summary>
        private readonly string[] PLAYER_PREFS_QUEST_MENU = new string[]
        {
            "PLAYER_PREFS_QUEST_MENU_1",
            "PLAYER_PREFS_QUEST_MENU_2",
            "PLAYER_PREFS_QUEST_MENU_3",
            "PLAYER_PREFS_QUEST_MENU_4",
            "PLAYER_PREFS_QUEST_MENU_5",
            "PLAYER_PREFS_QUEST_MENU_6"
        };

        /// <summary>
        /// Kept so Refresh and _SetupData can enable, disable and recolour the two buttons.
        /// </summary>
        private ButtonHandler _giveUpButtonHandle;
        private ButtonHandler _trackButtonHandle;

        /// <summary>
        /// Quest shown in the detail panel. Refresh sets it to null when nothing can be shown, and
        /// both action buttons do nothing while it is null.
        /// </summary>
        private SimpleQuestInfo _seletedSimpleInfo;
        /// <summary>
        /// Tab passed to the last Refresh; _ClickMenuItem uses it to choose which half of
        /// _slide_toggle to flip.
        /// </summary>
        private WinQuestMenu.TabType _tabType;

        /// <summary>
        /// Set from outside and read only here (private get); invoked only when not null.
        /// </summary>
        public static System.Action<SimpleQuestInfo> TrackButtonCallback { private get; set; }
        public static System.Action<SimpleQuestInfo> GiveUpButtonCallback { private get; set; }

        public WigQuestMenuMain() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // One slot per array entry, so the slot count always matches _rewardSlot.Length.
            for (var i = 0; i < _rewardSlot.Length; ++i)
            {
                _rewardSlot[i] = ItemHelper.CreateItemSlot(_rewardSlotGrid.transform);
            }
            _rewardSlotGrid.Reposition();
            // Each header passes a fixed index (0, 1 or 2) to _ClickMenuItem. The objects are
            // renamed to the same prefixes that Refresh gives to rows.
            ButtonHandler.Click(_menuItem_A, e =>
            {
                _ClickMenuItem(0);
            }).UseOffset = false;
            _menuItem_A.gameObject.name = "ItemA";

            ButtonHandler.Click(_menuItem_B, e =>
            {
                _ClickMenuItem(1);
            }).UseOffset = false;
            _menuItem_B.gameObject.name = "ItemB";

            ButtonHandler.Click(_menuItem_C, e =>
            {
                _ClickMenuItem(2);
            }).UseOffset = false;
            _menuItem_C.gameObject.name = "ItemC";
            
            _giveUpButtonHandle = ButtonHandler.Click(btnGiveUp, e =>
            {
                _ClickGiveUp();
            });
            _trackButtonHandle = ButtonHandler.Click(btnTrack, e =>
            {
                _ClickTrack();
            });

            // Hidden before cloning, so the template is never shown as a row, and clones start
            // inactive too because Instantiate copies the active state.
            scrollPrefabItem.SetActive(false);
            _CreateItemPrefab(DEFAULT_PREFAB_COUT);
            uiGrid.Reposition();
        }
        
        /// <summary>
        /// Tops the pool up to createCount rows and does nothing when it already has that many. For
        /// example, 10 rows and createCount 14 adds 4 clones.
        /// </summary>
        private void _CreateItemPrefab(int createCount)
        {
            if (createCount > _itemList.Count)
            {
                var createCout = createCount - _itemList.Count;
                for (var i = 0; i < createCout; ++i)
                {
                    var prefab = UnityEngine.Object.Instantiate(scrollPrefabItem);
                    // Clones share the template's parent and start at scale one and position zero;
                    // uiGrid.Reposition lays them out afterwards.
                    prefab.transform.parent   = scrollPrefabItem.transform.parent;
                    prefab.transform.localScale = Vector3.one;
                    prefab.transform.localPosition = Vector3.zero;
                    var item = prefab.GetComponent<QuestMenuMainItem>();
                    _itemList.Add(item);
                }
            }
        }
        
        /// <summary>
        /// Picks the sprite of header index's toggle image from the expanded state; index is 0..2,
        /// not the flag index.
        /// </summary>
        private void _Show_toggleImg(int index, bool toggle)
        {
            UISprite ui_toggle_img = Utility.findChildComponent<UISprite>(_toggleImgGo[index], "ToggleImg");
            if (toggle)
                ui_toggle_img.spriteName = "icon_movemark_3";
            else
                ui_toggle_img.spriteName = "icon_movemark_2";
        }

        /// <summary>
        /// Flips the flag for a header, saves it, updates the header image and requests a window
        /// refresh. For example, index 1 on a non-zero tab flips flag 4 and writes key
        /// "PLAYER_PREFS_QUEST_MENU_5".
        /// </summary>
        private void _ClickMenuItem(int index)
        {
            var i = 0;
            // Any tab value other than 0 takes the event half of the flags.
            if((int) _tabType != 0) // 0이 아니면 이벤트 탭이다
                i += 3;
            _slide_toggle[index + i] = !_slide_toggle[index + i];
            PlayerPrefs.SetInt(PLAYER_PREFS_QUEST_MENU[index + i], System.Convert.ToInt32(_slide_toggle[index + i]));

            _Show_toggleImg(index, _slide_toggle[index + i]);

            Logic.Quest.RefreshQuestMenuWindow();
        }

        // 퀘스트 포기
        private void _ClickGiveUp()
        {
            // Nothing is selected, for example after a Refresh that found nothing to show.
            if (_seletedSimpleInfo == null)
            {
                return;
            }
            
            var title = StringTable.GetString(_ID_TextTable.T_COMMON_QUEST);
            var message = StringTable.GetString(_ID_TextTable.T_MESSAGE_BOX_QUEST_GIVE_UP);

            // The quest is taken when the box opens, so a refresh before Yes is pressed does not
            // change which quest is given up.
            var giveUpInfo = _seletedSimpleInfo;
            // Opens a yes/no box. The action registered for MessageBox.ButtonType._1 passes the
            // captured quest to GiveUpButtonCallback.
            SingletonMB<MessageBoxManager>.Instance.Show(title,
                                                         message,
                                                         eMessageBox.YesNo,
                                                       "SndUI_Popup_01",
                                                      6,
                                                         true,
                                                       980).setButtonInfo(MessageBox.ButtonType._1, () =>
                                                                          {
                                                                              // The callback is read when the button is pressed,
                                                                              // so a change made while the box is open still
                                                                              // applies.
                                                                              if (GiveUpButtonCallback != null)
                                                                              {
                                                                                  GiveUpButtonCallback.Invoke(giveUpInfo);
                                                                              }
                                                                          });
        }

        // 우선순위 지정 or 보상받기
        private void _ClickTrack()
        {
            if (_seletedSimpleInfo == null)
            {
                return;
            }

            // Without a callback, nothing happens, not even the priority change.
            if (TrackButtonCallback != null)
            {
                // The quest is looked up before SetPriorityQuest. The callback receives
                // quest.GetSimpleInfo() read after that call, not the stored selection.
                var quest = Account.Instance.QuestContainer.Find(_seletedSimpleInfo);
                Account.Instance.QuestContainer.SetPriorityQuest(_seletedSimpleInfo, true);
                TrackButtonCallback.Invoke(quest.GetSimpleInfo());
            }
        }

        /// <summary>
        /// Rebuilds the list and headers for tabType from simpleInfoList, keeps or resets the
        /// selection, and updates the badge on header A.
        /// </summary>
        public void Refresh(WinQuestMenu.TabType tabType, List<SimpleQuestInfo> simpleInfoList)
        {
            _tabType = tabType;

            // Loads the three flags for this tab, with false when a key was never saved. On the
            // event tab, index 2 reads flag 5.
            for (var index = 0; index < 3; index++)
            {
                var iTemp = (int) tabType == 0 ? index : index + 3;
                _slide_toggle[iTemp] = System.Convert.ToBoolean( PlayerPrefs.GetInt(PLAYER_PREFS_QUEST_MENU[iTemp], System.Convert.ToInt32(false)) );
                _Show_toggleImg(index, _slide_toggle[iTemp]);
            }

            // Ensures there is one row per quest before the rows are filled.
            _CreateItemPrefab(simpleInfoList.Count);

            // Distinct non-zero QuestEventIDs of the active collabo events, in container order.
            // Position 0, 1 and 2 maps to header A, B and C.
            var collaboQuestEventList = new System.Collections.Generic.List<int>();  // 현재 적용중인 프로모션 이벤트 ID 의 퀘스트 이벤트 ID를 가지고있는 리스트
            if (tabType == WinQuestMenu.TabType.Event)
            {
                // On the event tab all headers start hidden; _ShowEventCategoryMenuItem later
                // shows one header for each collabo event found, up to three.
                _menuItem_A.SetActive(false);
                _menuItem_B.SetActive(false);
                _menuItem_C.SetActive(false);

                var collaboEventList = Account.Instance.CollaboEventContainer.GetCollaboEventList();
                foreach (var collaboEvent in collaboEventList)
                {
                    var pparamCollabo = PParam.Instance.GetData_EventCollabo(collaboEvent.EventIdx);
                    // A QuestEventID of 0 is skipped, and an ID already in the list is not added
                    // again.
                    if (pparamCollabo.QuestEventID != 0)
                    {
                        if(collaboQuestEventList.Exists(v => v == pparamCollabo.QuestEventID) == false)
                            collaboQuestEventList.Add(pparamCollabo.QuestEventID);
                    }
                }
            }
            else
            {
                _menuItem_A.SetActive(true);
                _menuItem_B.SetActive(true);
                _menuItem_C.SetActive(true);
            }

            // Counts are taken before the collapse check, so headers show totals even when
            // collapsed.
            var mainCount = 0;
            var subCount = 0;
            var etcCount = 0;

            // Walks every pooled row, so spare rows from a longer earlier list are cleared as
            // well.
            for (var i = 0; i < _itemList.Count; i++)
            {
                var item = _itemList[i];

                if (i < simpleInfoList.Count)
                {
                    var simpleInfo = simpleInfoList[i];
                    var gameobjectName = string.Empty;

                    // Main quests go under header A with flag 0.
                    if (simpleInfo.QuestType == QuestType.Main)
                    {
                        var quest = Singleton<Account>.Instance.QuestContainer.Find(simpleInfo);

                        gameobjectName = "ItemA";
                        ++mainCount;
                        if (_slide_toggle[0] == false)  // 토글상태가 off면 표시안하기
                            simpleInfo = null;
                    }
                    else if (simpleInfo.QuestType == QuestType.Sub)
                    {
                        var quest = Singleton<Account>.Instance.QuestContainer.Find(simpleInfo);
                        
                        // A sub quest whose open level is within 5 of the hero's level always goes
                        // under B. Further away, it stays in B only while in Progress or Achieve
                        // and otherwise goes to C. Example: hero 30, open level 20 gives a gap of
                        // 10; a Ready quest lands in C.
                        if (Mathf.Abs(World.Instance.getMainHero().get().getLevel() - quest.GetOpenLevel()) > 5)
                        {
                            if (quest.GetState() == QuestState.Progress
                             || quest.GetState() == QuestState.Achieve)
                            {
                                gameobjectName = "ItemB";
                                ++subCount;
                                if (_slide_toggle[1] == false)  // 토글상태가 off면 표시안하기
                                    simpleInfo = null;
                            }
                            else
                            {
                                gameobjectName = "ItemC";
                                ++etcCount;
                                if (_slide_toggle[2] == false)  // 토글상태가 off면 표시안하기
                                    simpleInfo = null;
                            }
                        }
                        else
                        {
                            gameobjectName = "ItemB";
                            ++subCount;
                            if (_slide_toggle[1] == false)  // 토글상태가 off면 표시안하기
                                simpleInfo = null;
                        }
                    }
                    else if (simpleInfo.QuestType == QuestType.Event)
                    {
                        // 현재 적용되는 프로모션 이벤트의 리스트 정렬을 위해 따로 처리함
                        var quest = Singleton<Account>.Instance.QuestContainer.Find(simpleInfo);
                        // Only event quests belonging to an active collabo event are kept. Their
                        // position in collaboQuestEventList picks the header and flags 3..5. At
                        // position 3 or beyond no branch matches, so the row keeps its info, gets
                        // an empty name prefix and adds to no count.
                        if (collaboQuestEventList.Exists(v => v == quest.GetIndex()))
                        {
                            var collaboEventListIndex = collaboQuestEventList.IndexOf(quest.GetIndex());
                            if (collaboEventListIndex == 0)
                            {
                                gameobjectName = "ItemA";
                                ++mainCount;
                                if (_slide_toggle[3] == false)  // 토글상태가 off면 표시안하기
                                    simpleInfo = null;
                            }
                            else if (collaboEventListIndex == 1)
                            {
                                gameobjectName = "ItemB";
                                ++subCount;
                                if (_slide_toggle[4] == false)  // 토글상태가 off면 표시안하기
                                    simpleInfo = null;
                            }
                            else if (collaboEventListIndex == 2)
                            {
                                gameobjectName = "ItemC";
                                ++etcCount;
                                if (_slide_toggle[5] == false)  // 토글상태가 off면 표시안하기
                                    simpleInfo = null;
                            }
                        }
                        else
                        {
                            // Event quests not tied to an active collabo event are blanked.
                            simpleInfo = null;
                        }
                    }
                    else
                    {
                        // Any other type is logged, yet the row still receives its info, with an
                        // empty name prefix and no count.
                        Logger.error("잘못된 퀘스트 타입 {0}", simpleInfo.QuestType);
                    }
                    // Collapsed or filtered quests reach UpdateItem as null, the same as spare
                    // rows.
                    item.UpdateItem(simpleInfo);
                    
                    // Example: i = 4 gives "ItemB_04", and i = 15 gives "ItemB_15".
                    if (i < DEFAULT_PREFAB_COUT)
                    {
                        item.gameObject.name = $"{gameobjectName}_0{i}";
                    }
                    else
                    {
                        item.gameObject.name = $"{gameobjectName}_{i}";
                    }
                }
                else
                {
                    // Rows past the end of the list are cleared.
                    item.UpdateItem(null);
                }
            }

            // 퀘스트 데이터가 갱신되면 메뉴의 선택상태가 해제되기 때문에, 선택되어 있던것이 있으면 복원해준다.
            var isEmpty = false;
            // Keeps the previous selection if an active row holds it (compared with ==). Otherwise
            // it takes the first row with non-null info, without checking whether that row is
            // active.
            if (simpleInfoList.Count > 0)
            {
                var item = _itemList.Find(v => (_seletedSimpleInfo != null)
                                            && v.gameObject.activeSelf == true
                                            && v.GetSimpleInfo() == _seletedSimpleInfo);
                if (item != null)
                {
                    ShowQuestMenuInfo(item.GetSimpleInfo());
                }
                else
                {
                    item = _itemList.Find(v => v.GetSimpleInfo() != null);
                    if (item != null)
                    {
                        ShowQuestMenuInfo(item.GetSimpleInfo());
                    }
                    else
                    {
                        isEmpty = true;
                    }
                }
            }
            else
            {
                isEmpty = true;
            }

            // Nothing can be shown. hasQuest separates an empty list, which shows the notice and
            // hides the scroll view, from quests that are all collapsed, which hides the notice
            // and keeps the scroll view visible.
            if (isEmpty)
            {
                _seletedSimpleInfo = null;
                var hasQuest = mainCount + subCount + etcCount > 0;
                noQuestNotice.SetActive(!hasQuest);

                // Both buttons are disabled, and give-up is also greyed with the same colours
                // _SetupData uses for a disabled give-up.
                _trackButtonHandle.IsEnabledWithColor = false;
                _giveUpButtonHandle.IsEnabledWithColor = false;
                var button_sprite = _giveUpButtonHandle.GetComponentInChildren<UISprite>();
                button_sprite.color = Utility.hexToColor("646464ff");
                var button_label = _giveUpButtonHandle.GetComponentInChildren<UILabel>();
                button_label.color = Utility.hexToColor("787878ff");
                _uiScrollView.gameObject.SetActive(hasQuest);
            }
            else
            {
                noQuestNotice.SetActive(false);
                _uiScrollView.gameObject.SetActive(true);
            }

            // On the normal tab each header label shows its fixed title followed by the count, for
            // example "(3)".
            if ((int)tabType == 0)
            {
                _menuItem_A.GetComponentInChildren<UILabel>().text = $"{StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_LEFT_TITLE_MAINQUEST)} ({mainCount})";
                _menuItem_B.GetComponentInChildren<UILabel>().text = $"{StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_LEFT_TITLE_SUBQUEST)} ({subCount})";
                _menuItem_C.GetComponentInChildren<UILabel>().text = $"{StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_LEFT_TITLE_NOTPROG_SUBQUEST)} ({etcCount})";
            }
            else if(tabType == WinQuestMenu.TabType.Event)
            {
                // Writes one event title per collabo entry into headers A, B and C in order;
                // entries after the third are ignored.
                for(var i = 0; i < collaboQuestEventList.Count; ++i)
                {
                    var pparamEvent = PParam.FindData<int, Data_EventCollabo>(PParam.Instance.GetAllData_EventCollabo(),
                                                                              v => v.QuestEventID == collaboQuestEventList[i]);
                    // Returning here also skips the disable colours, the grid reposition and the
                    // badge update below.
                    if (pparamEvent == null)
                    {
                        Logger.error("헬퍼카드, 이벤트를 찾을수없다, Index:{0}", collaboQuestEventList[i]);
                        return;
                    }
                    var collaboTitle = StringTable.GetString((int)PParam._Table_ID.EventCollabo, (int)PParam_EventCollabo._Column.EventTitle, pparamEvent.Index);
                    if (i == 0)
                    {
                        _ShowEventCategoryMenuItem(_menuItem_A, collaboTitle, mainCount);
                    }
                    else if(i == 1)
                    {
                        _ShowEventCategoryMenuItem(_menuItem_B, collaboTitle, subCount);
                    }
                    else if(i == 2)
                    {
                        _ShowEventCategoryMenuItem(_menuItem_C, collaboTitle, etcCount);
                    }
                }
            }
            // A header gets the disable colour whenever its count is zero.
            _menuItem_A.GetComponent<ButtonHandler>().IsDisableColor = mainCount == 0;
            _menuItem_B.GetComponent<ButtonHandler>().IsDisableColor = subCount == 0;
            _menuItem_C.GetComponent<ButtonHandler>().IsDisableColor = etcCount == 0;

            uiGrid.Reposition();
            
            {
                // 보상수령 가능한 퀘스트 있으면 메뉴 배지 켜주기
                bool hasReward = simpleInfoList.Exists(v => v.IsActiveBadge);
                // The badge checks the whole input list, so collapsed or blanked quests still turn
                // it on.
                _setMainBadge(hasReward ? BadgeState.New : BadgeState.Hide);
            }
        }

        /// <summary>
        /// Shows a header on the event tab and writes "title (count)" on its label.
        /// </summary>
        private void _ShowEventCategoryMenuItem(UnityEngine.GameObject targetMenuObj, string title, int event_list_count)
        {
            targetMenuObj.SetActive(true);
            targetMenuObj.GetComponentInChildren<UILabel>().text = $"{title} ({event_list_count})";
        }

        /// <summary>
        /// Stores the selection and fills the detail panel. It then marks each active row as
        /// selected or not with IsSame, and sets whether a quest helper card exists for it;
        /// inactive rows are skipped.
        /// </summary>
        public void ShowQuestMenuInfo(SimpleQuestInfo simpleInfo)
        {
            _seletedSimpleInfo = simpleInfo;

            _SetupData(simpleInfo);

            for (var i = 0; i < _itemList.Count; i++)
            {
                var item = _itemList[i];
                if (item.gameObject.activeSelf == true)
                {
                    var selected = item.GetSimpleInfo().IsSame(simpleInfo);
                    item.ItemSelected(selected);

                    // When there is no helper card manager, every active row is marked as not
                    // registered.
                    var helperCardManager = World.Instance.getMainUI().GetHelperCardManager();
                    if (helperCardManager == null)
                    {
                        item.ItemRegisterHelper(false);
                    }
                    else
                    {
                        var isHelper = helperCardManager.GetAllHelperCardList<HelperCard_Quest>().Exists(v => v.GetSimpleInfo().IsSame(item.GetSimpleInfo()));
                        item.ItemRegisterHelper(isHelper);
                    }
                }
            }
        }

        /// <summary>
        /// The button is disabled for MainRegister and Completed. Its text and sprite map
        /// MainRegister and Ready to accept, Achieve to reward, Completed to complete, and any
        /// other state to the in-progress text, so MainRegister shows accept on a disabled button.
        /// </summary>
        private void _SetTrackButtonLabel(QuestState state)
        {
            if (state == QuestState.MainRegister
             || state == QuestState.Completed)
            {
                _trackButtonHandle.GetComponent<ButtonHandler>().IsEnabledWithColor = false;
            }
            else
            {
                _trackButtonHandle.GetComponent<ButtonHandler>().IsEnabledWithColor = true;
            }

            if (state == QuestState.MainRegister
             || state == QuestState.Ready)
            {
                trackButtonDesc.text = StringTable.GetString(_ID_TextTable.T_COMMON_ACCEPT);
                trackButtonDesc.color = Color.black;
                var sprite = btnTrack.GetComponentInChildren<UISprite>();
                sprite.spriteName = "button_1_3";
            }
            else if (state == QuestState.Achieve)
            {
                trackButtonDesc.text = StringTable.GetString(_ID_TextTable.T_COMMON_REWARD);
                trackButtonDesc.color = Color.white;
                var sprite = btnTrack.GetComponentInChildren<UISprite>();
                sprite.spriteName = "button_1_5";
            }
            else if (state == QuestState.Completed)
            {
                trackButtonDesc.text = StringTable.GetString(_ID_TextTable.T_COMMON_COMPLETE);
                trackButtonDesc.color = Color.black;
                var sprite = btnTrack.GetComponentInChildren<UISprite>();
                sprite.spriteName = "button_1_3";
            }
            else
            {
                trackButtonDesc.text = StringTable.GetString(_ID_TextTable.T_COMMON_PROCESS);
                trackButtonDesc.color = Color.white;
                var sprite = btnTrack.GetComponentInChildren<UISprite>();
                sprite.spriteName = "button_1_5";
            }
        }

        /// <summary>
        /// Fills the detail panel for simpleInfo. It relies on QuestContainer.Find returning a
        /// quest, since the result is used without a null check.
        /// </summary>
        private void _SetupData(SimpleQuestInfo simpleInfo)
        {
            var questNum = string.Empty;
            var questTitle = string.Empty;
            var targetDesc = string.Empty;
            var levelString = string.Empty;
            var heroTitle = string.Empty;
            var questRewardIndex = 0;
            var npcPortrait = string.Empty;
            
            var quest = Singleton<Account>.Instance.QuestContainer.Find(simpleInfo);
            questNum = quest.GetQuestNum();
            questTitle = quest.GetTitle();
            // The target text is a format string taking the current value as {0} and the goal as
            // {1}; "{0}/{1}" with 3 and 10 gives "3/10".
            targetDesc = string.Format(quest.GetTargetDesc(), quest.CurrentTargetValue(), quest.GetTargetValue());
            questRewardIndex = quest.GetRewardIndex();

            // An open level of 1 or less leaves the level label empty.
            if (quest.GetOpenLevel() > 1)
            {
                levelString = StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_LEVEL, quest.GetOpenLevel());
            }

            // Without a start NPC, the hero name stays empty and the portrait falls back to the
            // default icon below.
            if (quest.GetStartNpcID() != QuestStartType.QST_None)
            {
                heroTitle = StringTable.GetString((int)PParam._Table_ID.Npc, (int)PParam_Npc._Column.Title, (int)quest.GetStartNpcID());
                var data = PParam.Instance.GetData_Npc((int)quest.GetStartNpcID());
                npcPortrait = data.MiniPortrait;
            }

            // Give-up is allowed only for a sub quest at the head of its group that is in Progress
            // or Achieve.
            var activeGiveUp = quest.GetQuestType() == QuestType.Sub
                            && quest.GetGroupType() == QuestGroupType.QGT_Head
                            && (quest.GetState() == QuestState.Progress || quest.GetState() == QuestState.Achieve);

            // Event quests hide the give-up button entirely instead of greying it.
            if (quest.GetQuestType() == QuestType.Event)
            {
                btnGiveUp.gameObject.SetActive(false);
            }
            else
            {
                btnGiveUp.gameObject.SetActive(true);
                _giveUpButtonHandle.IsEnabledWithColor = activeGiveUp;
                if (activeGiveUp == true)
                {
                    var button_sprite = btnGiveUp.GetComponentInChildren<UISprite>();
                    button_sprite.color = Utility.hexToColor("ffffffff");
                    var button_label = btnGiveUp.GetComponentInChildren<UILabel>();
                    button_label.color = Utility.hexToColor("ffffffff");
                }
                else
                {
                    var button_sprite = btnGiveUp.GetComponentInChildren<UISprite>();
                    button_sprite.color = Utility.hexToColor("646464ff");
                    var button_label = btnGiveUp.GetComponentInChildren<UILabel>();
                    button_label.color = Utility.hexToColor("787878ff");
                }
            }
            _SetTrackButtonLabel(quest.GetState());

            // The quest number, when present, is put before the title with a space.
            if (string.IsNullOrEmpty(questNum))
            {
                labelQuestTitle.text = questTitle;
            }
            else
            {
                labelQuestTitle.text = string.Format("{0} {1}", questNum, questTitle);
            }

            if (quest.GetQuestType() == QuestType.Main || quest.GetQuestType() == QuestType.DungeonAuto)
            {
                labelQuestTitle.color = Constants.COLOR_QUEST_MAIN;
            }
            else if (quest.GetQuestType() == QuestType.Event)
            {
                labelQuestTitle.color = Constants.COLOR_QUEST_EVENT;
            }
            else
            {
                labelQuestTitle.color = Constants.COLOR_QUEST_SUB;
            }

            labelHeroName.text = heroTitle;
            labelQuestLevel.text = levelString;

            var objectiveText = StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_OBJECTIVE);
            string objectiveMapName=string.Empty;

            // Tutorial targets show the tutorial text in place of a map name.
            if(quest.GetTargetType()==QuestTargetType.Tutorial)
            {    
                objectiveMapName =  StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_TUTORIAL);
            }
            else
            {    
                objectiveMapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, quest.GetTargetMapID());
            }
            var objectiveMapName_old=StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, quest.GetTargetMapID());
            var sb = new System.Text.StringBuilder();
            // Order of the text: description, a blank line, the objective and its map in brackets,
            // the target progress, then the recommended level if there is one.
            sb.AppendFormat("{0}\n\n", quest.GetDescription());
            sb.AppendFormat("{0} [{1}]\n", objectiveText, objectiveMapName);
            sb.AppendFormat("{0}\n\n", targetDesc);
            
            // 퀘스트 추천 레벨
            if (quest.GetRecommandLevel() > 1)
            {
                // The level number is wrapped in an NGUI colour tag, [RRGGBB]…[-], using one
                // colour when the recommended level is above the hero's level and the other
                // otherwise.
                var recommendLevel = StringTable.GetString(_ID_TextTable.T_COMMON_LIMIT_LEVEL);
                string recommendLevelColor = null;
                var myLevel = World.Instance.getMainHero().get().getLevel();
                if (quest.GetRecommandLevel() > myLevel)
                {
                    recommendLevelColor = "FF0000";
                }
                else
                {
                    recommendLevelColor = "FFFFFF";
                }
                
                sb.AppendFormat("{0} [{1}]{2}[-]", recommendLevel, recommendLevelColor, quest.GetRecommandLevel());
            }
                
            labelDesc.text = sb.ToString();

            _uiScrollView.ResetPosition();
            if (!string.IsNullOrEmpty(npcPortrait))
            {
                _npcPortrait.mainTexture = ResourceManager.Instance.GetIcon(npcPortrait);
            }
            else
            {
                _npcPortrait.mainTexture = ResourceManager.Instance.GetIcon("Item/tempicon");
            }

            // Fills the three slots and the gold, exp and beyond-exp labels from the reward index;
            // the grid height below depends on what this leaves active.
            Logic.Quest.SetupQuestRewardData(_rewardSlot[0], _rewardSlot[1], _rewardSlot[2], _rewardSlotGrid, labelRewardGold, labelRewardExp, labelRewardBeyondExp, questRewardIndex);
            
            if (rewardGrid != null)
            {
                if (labelRewardBeyondExp.gameObject.activeInHierarchy)
                    rewardGrid.cellHeight = REWARD_GRID_HEIGHT_1;
                else
                    rewardGrid.cellHeight = REWARD_GRID_HEIGHT_2;
                // Asks the grid to lay its cells out again with the new height.
                rewardGrid.repositionNow = true;
            }

            // The dungeon reward mark is hidden on every detail update.
            DungeonRewardMark.SetActive(false);
        }

        /// <summary>
        /// Puts question-mark text in all three reward labels and shows the three slots emptied.
        /// </summary>
        private void _SetupDungeonRewardData()
        {
            labelRewardGold.text = "?????";
            labelRewardExp.text = "?????";
            labelRewardBeyondExp.text = "?????";

            _rewardSlot[0].EmptySlot();
            _rewardSlot[1].EmptySlot();
            _rewardSlot[2].EmptySlot();

            _rewardSlot[0].gameObject.SetActive(true);
            _rewardSlot[1].gameObject.SetActive(true);
            _rewardSlot[2].gameObject.SetActive(true);
        }
        
        /// <summary>
        /// The badge lives on header A as a child named "BadgeItem"; if that child is missing, the
        /// call does nothing.
        /// </summary>
        void _setMainBadge(BadgeState state)
        {
            var item = Utility.findChildComponent<BadgeItem>(_menuItem_A, "BadgeItem");
            if (item != null)
            {
                item.SetBadge(state);
            }
        }
    }
}
