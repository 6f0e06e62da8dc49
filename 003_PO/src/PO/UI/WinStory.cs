/*
 * Runs the story-dungeon window: one scroll item per story dungeon entry, three difficulty
 * buttons, and a panel with recommended stats, rewards, enter count and enter cost for the chosen
 * dungeon and difficulty. Awake builds the items and wires the buttons. OnOpenWindow picks the
 * starting item, either one reserved by InitGotoWidow or the first, and then the difficulty. Every
 * selection change goes through OnClickItem and _onDifficultClick, which together rebuild the info
 * panel. _selectedDungeonItem and _currentDifficult are the shared selection state that nearly
 * every refresh method reads. Value notifications registered in Awake keep the enter count and
 * cost display in step until OnDisappear unregisters them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DungeonID = PParam3.PParamData_One._ID_DungeonInfo;

namespace PO.UI
{
    public class WinStory : WindowBase
    {
        #region inspector variables

        [SerializeField]
        private GameObject _contentsScrollItemPrefab;
        [SerializeField]
        private UIGrid _contentsGrid;
        [SerializeField]
        private UIScrollView _contentsScrollView;
        [SerializeField]
        private UIPanel _contentsScrollPanel;
        [SerializeField]
        private List<GameObject> _difficultList;
        [SerializeField]
        private UILabel _level;
        [SerializeField]
        private UILabel _battlePower;
        [SerializeField]
        private GameObject _rewardItem;
        [SerializeField]
        private GameObject _rewardGridRoot;
        [SerializeField]
        private UIScrollView _rewardScrollview;
        [SerializeField]
        private UILabel _rewardListLabel;
        [SerializeField]
        private GameObject _enterButton;
        [SerializeField]
        private UILabel _enterCostAmount;
        [SerializeField]
        private UITexture _enterCurrency;
        [SerializeField]
        private GameObject _resetButton;
        [SerializeField]
        private UILabel _dungeonEnterableCount;
        [SerializeField]
        private BadgeItem _enterBadge;
        [SerializeField]
        private WigSuppression _wigSuppression;
        [SerializeField]
        private List<GameObject> _devClearButtonList;
        [SerializeField]
        private GameObject _objDevInitReset;

        #endregion

        #region lobby - story

        /// <summary>
        /// The non-negative values double as indices into _difficultList, so Normal, Nightmare and
        /// Hell must sit at positions 0, 1 and 2 of that inspector list. None means no difficulty
        /// is chosen yet.
        /// </summary>
        public enum Difficult : int
        {
            None    = -1,
            Normal  = 0,
            Nightmare,
            Hell,
        }

        public WinStory() : base(WinID.Story, PO.UpdateType.None) { }

        private StoryDungeonScrollItem _selectedDungeonItem;
        private List<StoryDungeonScrollItem> _dungeonItemList = new List<StoryDungeonScrollItem>();
        private Difficult _currentDifficult = Difficult.None;
        private List<ItemSlot> _rewardSlotList = new List<ItemSlot>();

        /// <summary>
        /// Effect objects cleared with DestroyImmediate in OnCloseWindow. Nothing in this class
        /// assigns them, so they are only destroyed when something else has set them.
        /// </summary>
        private GameObject suppressionFX_difficult;
        private GameObject suppressionFX_dungeonItem;
        /// <summary>
        /// Set by _resetDungeonInfo when the hero is below the recommended level or battle power.
        /// The enter flow then asks for a yes/no confirmation before entering.
        /// </summary>
        private bool _enterWarning;

        /// <summary>
        /// Pending selection from InitGotoWidow, read once by OnOpenWindow and cleared in
        /// OnCloseWindow.
        /// </summary>
        private Difficult _reservedSelectDifficult = Difficult.None;
        #region goto
        private DungeonID _reservedSelectDungeonID = 0;

        /// <summary>
        /// parms[0] is a story dungeon list key and parms[1] a dungeon info ID; both are cast to
        /// int, so other types throw. The ID is compared with the list entry's Normal, Nightmare
        /// and Hell fields to find the difficulty. If none match, the difficulty stays as it was,
        /// and OnOpenWindow only uses the reservation when both the ID and the difficulty are set.
        /// </summary>
        public override void InitGotoWidow(params object[] parms)
        {
            int storyDungeon = (int)parms[0];
            int line = (int)parms[1];

            var data = PParam.Instance.GetData_StoryDungeonList(storyDungeon);
            if (data.Normal == line)
                _reservedSelectDifficult = Difficult.Normal;
            else if (data.Nightmare == line)
                _reservedSelectDifficult = Difficult.Nightmare;
            else if (data.Hell == line)
                _reservedSelectDifficult = Difficult.Hell;
            _reservedSelectDungeonID = (DungeonID)line;

        }
        #endregion

        /// <summary>
        /// Ticket count picked in the multiple-use counter popup. The cancel path overwrites it
        /// with the dungeon's EnterCost.
        /// </summary>
        public int TicketClearCount {
            get { return _useTicketClearCount; }
            set { _useTicketClearCount = value; }
        }
        private int _useTicketClearCount = 1;

        /// <summary>
        /// Dungeon info ID for the selected item at the current difficulty, or 0 while nothing is
        /// selected or the difficulty is None.
        /// </summary>
        public int SelectDungeonPParamID
        {
            get
            {
                if (_selectedDungeonItem != null && _currentDifficult != Difficult.None)
                {
                    return _selectedDungeonItem.GetDungeon(_currentDifficult);
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns 0 for difficulty None without touching the selection. Otherwise
        /// _selectedDungeonItem must be non-null or this throws.
        /// </summary>
        private DungeonID _getCurrentDungeonID() {
            if (_currentDifficult == Difficult.None) return (DungeonID)0;
            return (DungeonID)_selectedDungeonItem.GetDungeon(_currentDifficult);
        }

        protected override void Awake(){
            base.Awake();

            // One scroll item per entry, keyed by the entry's key as the item handle. Reposition
            // lays the freshly parented items out along the grid.
            var allStoryDungeonListData = PParam.Instance.GetAllData_StoryDungeonList();
            foreach(var data in allStoryDungeonListData) {
                var handle = data.Key;
                _createDungeonItem(handle);
            }
            _contentsGrid.Reposition();

            // Index 0/1/2 of _difficultList is bound to Normal/Nightmare/Hell. The "Select"
            // highlight and "ReqLevel" label are passed as exception widgets to the button
            // handler, and offset is disabled on all three.
            ButtonHandler normalButton = ButtonHandler.Click(_difficultList[0], (ButtonHandler sender) => {
                            _onDifficultClick(Difficult.Normal);
            });
            normalButton.SetExceptionWidget(new UIWidget[]{
                    Utility.findChildComponent<UIWidget>(_difficultList[0], "Select", true),
                    Utility.findChildComponent<UIWidget>(_difficultList[0], "ReqLevel", true),
                    });
            normalButton.UseOffset = false;
            ButtonHandler nightmareButton = ButtonHandler.Click(_difficultList[1], (ButtonHandler sender) => {
                            _onDifficultClick(Difficult.Nightmare);
            });
            nightmareButton.SetExceptionWidget(new UIWidget[]{
                    Utility.findChildComponent<UIWidget>(_difficultList[1], "Select", true),
                    Utility.findChildComponent<UIWidget>(_difficultList[1], "ReqLevel", true),
                    });
            nightmareButton.UseOffset = false;
            ButtonHandler hellButton = ButtonHandler.Click(_difficultList[2], (ButtonHandler sender) => {
                            _onDifficultClick(Difficult.Hell);
            });
            hellButton.SetExceptionWidget(new UIWidget[]{
                    Utility.findChildComponent<UIWidget>(_difficultList[2], "Select", true),
                    Utility.findChildComponent<UIWidget>(_difficultList[2], "ReqLevel", true),
                    });
            hellButton.UseOffset = false;

            // Requests an enter-count reset for the current dungeon, which is 0 when no difficulty
            // is chosen.
            ButtonHandler.Click(_resetButton, (ButtonHandler sender) => {
                PO.Logic.Map.RequestDungeonEnterCountInit(_getCurrentDungeonID());
            });



            ButtonHandler.Click(_enterButton, (ButtonHandler sender) => {
            // The ticket popup only opens when the map logic allows entering the current dungeon.
            if (PO.Logic.Map.checkEnterDungeon(_getCurrentDungeonID()))
            {
                PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo(_selectedDungeonItem.GetDungeon(_currentDifficult));
                if (dungeonInfo == null)
                    return;

                CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType(PParam3.PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);
                // Owned tickets are clamped to 0..TicketMultipleUseMax, and the counter's limit is
                // the smaller of that and the remaining enter count. Example: 12 tickets with a
                // max of 10 gives 10, and 3 remaining entries makes maxValue 3.
                int ownTicketCount = Mathf.Clamp(Account.Instance.CurrencyContainer.GetCurrency(currencyType), 0, dungeonInfo.TicketMultipleUseMax);
                DungeonManager.EnterableDungeonInfo enInfo = Account.Instance.DungeonManager.GetEnterableDungeonInfo((DungeonID)dungeonInfo.ID);
                int remainEnterCount = enInfo.enterRemainCount;
                int maxValue = Mathf.Min(remainEnterCount, ownTicketCount);
                string dungeonName = StringTable.GetString((PParam3.PParamData_One._ID_TextTable)dungeonInfo.Name);
                string difficult = StringTable.GetString((PParam3.PParamData_One._ID_TextTable)dungeonInfo.DifficultyText);
                string emailDesc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_DUNGEON_TICKET_MULTIPLE_USE, dungeonName, difficult);


                MessageBoxCounter popup_ticket_count =  SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxCounter>(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), emailDesc, eMessageBox.Counter, "SndUI_Popup_01", 6, true, 980);
                popup_ticket_count.Init(emailDesc, maxValue, currencyType);
                popup_ticket_count.setButtonInfo(MessageBox.ButtonType._1, () => {
                
                // Confirm path. The chosen value is stored before the checks, so it persists even
                // if entry is refused below.
                _useTicketClearCount = popup_ticket_count.GetCurrentValue();
                var usingTicketCount = _useTicketClearCount;

                // 진입 하려는 던전에 입장가능한 횟수를 넘어가는지 한번 체크하여 주어진다.
                if(remainEnterCount < usingTicketCount)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, 980)
                        .setTitleAndDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_GOLD_MAX_TITLE)
                                    , StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_COUNT_ZERO));
                    return;
                }
                // When the recommendation check failed, the real entry waits for the "process"
                // button of a yes/no box. Cancel does nothing.
                if (_enterWarning)
                {
                    var _ =  SingletonMB<MessageBoxManager>.Instance.Show(PParam3.PParamData_One._ID_TextTable.T_COMMON_WARNING
                                                                        , PParam3.PParamData_One._ID_TextTable.T_DUNGEON_POPUP_NOTICE_DANGER_01
                                                                        , eMessageBox.YesNo
                                                                        , "SndUI_Popup_01", 6, true, 980);
                    _.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_PROCESS), () => {
                        _enterDungeonProc(_getCurrentDungeonID());
                    });
                    _.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
                }
                else
                {
                    _enterDungeonProc(_getCurrentDungeonID());
                }

                });
                popup_ticket_count.setButtonInfo(MessageBox.ButtonType._2, () => {
                    // Cancel path: resets the stored ticket count to the dungeon's EnterCost
                    // value.
                    _useTicketClearCount = dungeonInfo.EnterCost;
                });

            }

            });

            // Developer clear buttons and cheat objects are dropped at startup, so they never show
            // in this window.
            _devClearButtonList.Clear();
            GameObject.Destroy(_objDevInitReset);

           GameObject.Destroy(Utility.findChild(gameObject, "CheatObjs", true, false));

            // Enter-count and union counter changes both refresh the count and cost display, and
            // BloodWing changes refresh the enter button. These registrations are paired with the
            // unregistrations in OnDisappear.
            ValueNotification.Register(ValueNotification.Type.DungeonEnterCount, _OnChangeEnterCount);
            ValueNotification.Register(ValueNotification.Type.BloodWing, _SetEnterLimit);
            ValueNotification.Register(ValueNotification.Type.UnionCommonCounter, _OnChangeEnterCount);
        }

        /// <summary>
        /// Any pending group matching is cancelled first, and entry only proceeds when that reports
        /// SUCCESS. In offline play the dungeon is prepared locally, and the current play dungeon
        /// is recorded once preparation calls back. Online, a single-game request is sent and the
        /// window closes right away.
        /// </summary>
        private void _enterDungeonProc(DungeonID dungeonID) {
            PO.Logic.MultiMatch.CheckMatchingCancel_ModeEnter((error_result) =>
            {
                if (error_result == Shared.Error_GroupMatching.SUCCESS)
                {
                        if(Main.PlayWithoutServer)
                        {
                            Logic.Map.prepareEnterSingleDungeon(dungeonID, () =>
                            {
                                Account.Instance.DungeonManager.SetCurrenctPlayDungeon((int)dungeonID);
                            });
                        } else {
                            PO.GameMode.Dungeon_Single.Request_SingleGame((int)dungeonID);
                            Close(false);
                        }
                }
            });
        }

        /// <summary>
        /// Returns early when the difficulty is unchanged. OnClickItem relies on this by first
        /// setting _currentDifficult to None, which forces a full refresh.
        /// </summary>
        private void _onDifficultClick(Difficult difficult)
        {
            if (_currentDifficult == difficult)
                return;

            _currentDifficult = difficult;

            for (int idx = 0; idx < _difficultList.Count; idx++)
            {
                // Only the button whose index equals the new difficulty shows its "Select" child.
                Utility.findChild(_difficultList[idx], "Select", true, false).SetActive((Difficult)idx == _currentDifficult);
            }
            for (int idx = 0; idx < _dungeonItemList.Count; ++idx)
            {
                _dungeonItemList[idx].RefreshUI(_currentDifficult);
            }

            // With no selected dungeon only the item rows are refreshed. The info panel,
            // suppression widget and difficulty buttons need a selection.
            if (_selectedDungeonItem == null)
                return;

            _resetDungeonInfo(_selectedDungeonItem.GetDungeon(_currentDifficult));

            // The suppression widget is initialised for the newly selected dungeon ID after the
            // info panel is rebuilt.
            _wigSuppression.Init((DungeonID)_selectedDungeonItem.GetDungeon(_currentDifficult));

            // 아이템 하나하나 리프레쉬를 해준다.(닫혔던 던전을 열어줘야할일이 있을 때)
            for (int idx = 0; idx < _dungeonItemList.Count; ++idx)
            {
                _dungeonItemList[idx].RefreshUI(_currentDifficult);
            }

            // 난이도 버튼 리프레쉬를 해준다.
            _rehreshDifficultButtons(Difficult.Normal, _selectedDungeonItem.GetDungeon(Difficult.Normal));
            _rehreshDifficultButtons(Difficult.Nightmare, _selectedDungeonItem.GetDungeon(Difficult.Nightmare));
            _rehreshDifficultButtons(Difficult.Hell, _selectedDungeonItem.GetDungeon(Difficult.Hell));
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

            int handle = 0;
            Difficult difficult = Difficult.None;

            // A reserved goto target is used only when both an ID and a difficulty are set. If no
            // item holds that ID at that difficulty, handle stays 0 and OnClickItem ignores it,
            // leaving the previous selection in place.
            if (_reservedSelectDungeonID != 0 && _reservedSelectDifficult != Difficult.None)
            {
                StoryDungeonScrollItem item = _dungeonItemList.Find(_ => _.GetDungeon(_reservedSelectDifficult) == (int)_reservedSelectDungeonID);
                if (item != null)
                    handle = item.Handle;
                difficult = _reservedSelectDifficult;
            }
            else
            {
                // First() throws if Awake created no items.
                handle = _dungeonItemList.First().Handle;
                difficult = Difficult.Normal;
            }

            // Item first, then difficulty. When _currentDifficult is still None, the refresh
            // inside OnClickItem returns immediately, so the explicit _onDifficultClick call here
            // does the real panel refresh.
            OnClickItem(handle);
            _onDifficultClick(difficult);

            _forceScroll(handle);
            // The enter button's handler component is switched off when the window opens. Nothing
            // in this class switches it back on.
            _enterButton.GetComponent<ButtonHandler>().enabled = false;

            // Once clear info arrives from the server, the rank and lock states, enter count and
            // cost are redrawn with the fresh data.
            PO.Logic.Map.ReqDungeonClearInfo(() =>
            {
                _rehreshDifficultButtons(Difficult.Normal, _selectedDungeonItem.GetDungeon(Difficult.Normal));
                _rehreshDifficultButtons(Difficult.Nightmare, _selectedDungeonItem.GetDungeon(Difficult.Nightmare));
                _rehreshDifficultButtons(Difficult.Hell, _selectedDungeonItem.GetDungeon(Difficult.Hell));
                _SetEnterCountInfo((DungeonID)_selectedDungeonItem.GetDungeon(_currentDifficult));
                _SetEnterLimit(Account.Instance.getCurrency(CurrencyType.BloodWing));
            });
        }

        /// <summary>
        /// Scrolls so the item with this handle is brought into view, and does nothing when all
        /// cells fit in the panel. Each cell is worth cellWidth / (totalWidth - viewWidth) of drag
        /// amount. Example: cellWidth 200, 10 items and a view of 1000 give 200 / 1000 = 0.2, so
        /// index 3 scrolls to 0.6.
        /// </summary>
        void _forceScroll(int itemHandle)
        {
            if (_contentsScrollPanel.GetViewSize().x >= _dungeonItemList.Count * _contentsGrid.cellWidth)
                return;

            int index = _dungeonItemList.FindIndex(x => x.Handle == itemHandle);
            float maximumScrollAmount = _contentsGrid.cellWidth / ((_contentsGrid.cellWidth * _dungeonItemList.Count) - _contentsScrollPanel.GetViewSize().x);
            _contentsScrollView.SetDragAmount(maximumScrollAmount * index, 0, false);
        }
        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            // Clearing the difficulty and reservation makes the next open start fresh. The
            // selected item itself is kept.
            _currentDifficult = Difficult.None;
            _reservedSelectDifficult = Difficult.None;
            _reservedSelectDungeonID = 0;

            if(suppressionFX_difficult!=null) {
                GameObject.DestroyImmediate(suppressionFX_difficult);
                suppressionFX_difficult = null;
            }
            if(suppressionFX_dungeonItem!=null) {
                GameObject.DestroyImmediate(suppressionFX_dungeonItem);
                suppressionFX_dungeonItem = null;
            }

            // Needs a selected item; _selectedDungeonItem is dereferenced without a null check.
            // Badges of the last viewed dungeon are removed, then badge data is saved and
            // recounted.
            _newBadgeOff(_selectedDungeonItem.Handle);

            BadgeManager.SaveData(BadgeType.Dungeon_Story);
            Account.Instance.DungeonManager.RefreshBadge();

            // A suppression result window left open is closed together with this window.
            WinSuppressionResult suppressionResult = SingletonMB<World>.Instance.getMainUI().GetWindow<WinSuppressionResult>(WinID.SuppressionResult);
            if( suppressionResult != null)
            {
                if (suppressionResult.IsActive() == true)
                    suppressionResult.Close(false);
            }
        }

        /// <summary>
        /// Enables or greys out the reset button. Its handler gets the enabled-with-color flag, and
        /// every label under the "ResetButton" child turns white when active or grey (0.5, 0.5,
        /// 0.5) when not.
        /// </summary>
        private void _setActiveEnterCountResetUI(bool active)
        {
            ButtonHandler resetButton = _resetButton.GetComponent<ButtonHandler>();
            if (resetButton != null)
            {
                resetButton.IsEnabledWithColor = active;
            }
            GameObject resetButtonRoot = Utility.findChild(gameObject, "ResetButton", true, false);
            if (resetButtonRoot == null)
                return;

            UILabel[] labels = resetButtonRoot.GetComponentsInChildren<UILabel>();
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].color = active ? Color.white : new Color(0.5f, 0.5f, 0.5f);
            }
        }

        /// <summary>
        /// Removes the three handlers registered in Awake.
        /// </summary>
        public override void OnDisappear()
        {
            base.OnDisappear();

            ValueNotification.Unregister(ValueNotification.Type.DungeonEnterCount, _OnChangeEnterCount);
            ValueNotification.Unregister(ValueNotification.Type.BloodWing, _SetEnterLimit);
            ValueNotification.Unregister(ValueNotification.Type.UnionCommonCounter, _OnChangeEnterCount);
        }

        #region dungeon item
        /// <summary>
        /// Scale and position are reset after reparenting so the grid lays out a normal-size item.
        /// The item receives OnClickItem as its click callback and is appended, so list order
        /// matches the source data order.
        /// </summary>
        private void _createDungeonItem(int handle)
        {
            GameObject item = GameObject.Instantiate(_contentsScrollItemPrefab) as GameObject;
            item.transform.SetParent(_contentsGrid.transform);
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero;
            StoryDungeonScrollItem component = item.GetComponent<StoryDungeonScrollItem>();
            component.Init(handle, OnClickItem);
            _dungeonItemList.Add(component);
        }
        #endregion

        #region dungeon info
        /// <summary>
        /// Rebuilds the info panel for one dungeon info ID. ID 0 or an unknown ID leaves the panel
        /// untouched.
        /// </summary>
        private void _resetDungeonInfo(int dungeonID)
        {
            if (dungeonID == 0)
                return;

            PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo(dungeonID);
            if (dungeonInfo == null)
                return;

            // recommend info
            bool reqLevel = dungeonInfo.RecommandLevel > Account.Instance.CurrentHeroData.Level + Config.DungeonEvaluationValue_Level;
            _level.text = dungeonInfo.RecommandLevel.ToString();
            _level.color = reqLevel ? Utility.hexToColor("#FE5D5D") : Color.white;

            // Same test for battle power with a proportional margin. Example: power 10000 and
            // factor 0.1 give a threshold of 11000, so a recommended 12000 is highlighted.
            bool reqAttack = dungeonInfo.RecommandAttack > Account.Instance.CurrentHeroData.BattlePower + (Account.Instance.CurrentHeroData.BattlePower * Config.DungeonEvaluationValue_BattlePower);
            _battlePower.text = dungeonInfo.RecommandAttack.ToString("N0", Utility.GetCultureInfo());
            _battlePower.color = reqAttack ? Utility.hexToColor("#FE5D5D") : Color.white;

            // manage warning status
            _enterWarning = reqLevel || reqAttack;

            // reward list
            for (int i = 0; i < _rewardSlotList.Count; i++)
            {
                // Old reward slots are destroyed immediately, before the new ones are added, so
                // the grid reposition below only sees the new slots.
                GameObject.DestroyImmediate(_rewardSlotList[i].gameObject);
            }
            _rewardSlotList.Clear();

            bool firstReward = false;
            // firstReward is filled by the manager, and it chooses both how slots are drawn and
            // which header text is shown.
            List<PParam3.PParamData_One.Data_RewardGroupInfo> rewardList = Account.Instance.DungeonManager.GetDungeonClearRewardList((DungeonID)dungeonID, ref firstReward);
            for (int i = 0; i < rewardList.Count; ++i)
            {
                _setRewardItem((PParam3.PParamData_One.CostType)rewardList[i].RewardType, rewardList[i].RewardParam, 0, firstReward);
            }
            if (firstReward == true)
            {
                _rewardListLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_REWARD_FIRST);
            }
            else
            {
                _rewardListLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_REWARD_LIST);
            }
            _rewardGridRoot.GetComponent<UIGrid>().Reposition();
            _rewardScrollview.ResetPosition();

            // reset/enter button info
            _SetEnterCountInfo((DungeonID)dungeonID);
            // Refreshes the enter cost, icon and enter button for the current selection.
            _SetEnterLimit(0);

            // The reset button is active only if the hero meets the open level, the
            // faction-specific opening main quest is complete, and any entry block is just a lack
            // of enter count, currency or items.
            bool activeCount = true;

            if (dungeonInfo.OpenHeroLevel > Account.Instance.CurrentHeroData.Level)
            {
                activeCount = false;
            }

            int questID = 0;
            // The opening quest is looked up from the Arkand or Belzebue column depending on the
            // account's alliance. When that lookup returns null, questID stays 0.
            if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                var quest = PParam.Instance.GetData_QuestMain_Arkand(dungeonInfo.OpenQuestID_Arkand);
                if (quest != null)
                    questID = quest.ID;
            }
            else
            {
                var quest = PParam.Instance.GetData_QuestMain_Belzebue(dungeonInfo.OpenQuestID_Belzebue);
                if (quest != null)
                    questID = quest.ID;
            }
            if (PO.Logic.Quest.IsCompletedMainQuest(questID) == false)
            {
                activeCount = false;
            }

            // enter count check
            DungeonManager.ResultCantEnter result = DungeonManager.ResultCantEnter.None;
            if (!Account.Instance.DungeonManager.IsEnableEntrance((DungeonID)dungeonID, out result))
            {
                if (result != DungeonManager.ResultCantEnter.HaveNotEnterCount
                    && result != DungeonManager.ResultCantEnter.HaveNotCurrency
                    && result != DungeonManager.ResultCantEnter.HaveNotItem)
                {
                    activeCount = false;
                }
            }

            _setActiveEnterCountResetUI(activeCount);
        }
        /// <summary>
        /// Adds one reward slot to the reward grid at 0.75 scale and keeps it in _rewardSlotList so
        /// the next rebuild can destroy it.
        /// </summary>
        private void _setRewardItem(PParam3.PParamData_One.CostType costType, int rewardParam, int amount, bool firstReward)
        {
            // Grid UI 생성
            GameObject item = GameObject.Instantiate(_rewardItem) as GameObject;
            item.transform.SetParent(_rewardGridRoot.transform);
            item.transform.localScale = Vector3.one * 0.75f;
            ItemSlot _dummy = item.GetComponent<ItemSlot>();
            _rewardSlotList.Add(_dummy);

            // UI Update
            PO.Logic.Items.SetReward(_dummy, costType, rewardParam, amount, firstReward, -1);
        }
        #endregion

        #region manage select status
        /// <summary>
        /// Returns null when no item has this handle.
        /// </summary>
        private StoryDungeonScrollItem _getDungeonItemByHandle(int handle)
        {
            return _dungeonItemList.Find(x => x.Handle == handle);
        }

        /// <summary>
        /// Selects a dungeon item by handle. Handle 0 and the already selected handle are ignored.
        /// The matching item is selected and every other item deselected; a newly selected item
        /// also has its new badges cleared.
        /// </summary>
        public void OnClickItem(int handle)
        {
            if (handle == 0)
                return;

            if (_selectedDungeonItem != null && _selectedDungeonItem.Handle == handle)
                return; // 이미 선택 되어 있는 아이템입니다.

            for (int idx = 0; idx < _dungeonItemList.Count; ++idx)
            {
                StoryDungeonScrollItem item = _dungeonItemList[idx];
                if (item.Handle == handle)
                {
                    item.Select();
                    if (_selectedDungeonItem != item)
                    {
                        _selectedDungeonItem = item;
                        _newBadgeOff(item.Handle);
                    }
                }
                else
                {
                    item.Deselect();
                }
            }

            // refresh
            Difficult difficult = _currentDifficult;
            _currentDifficult = Difficult.None;
            _onDifficultClick(difficult);
        }
        #endregion

        #region update view
        /// <summary>
        /// Updates only the button at index (int)difficult; the loop skips every other index and
        /// stops when the dungeon info is missing.
        /// </summary>
        private void _rehreshDifficultButtons(Difficult difficult, int dungeonID)
        {
            for (int idx = 0; idx < _difficultList.Count; idx++)
            {
                if (idx != (int)difficult)
                    continue;

                PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo(dungeonID);
                if (dungeonInfo == null)
                    break;

                // This level check only decides whether the "ReqLevel" label shows. After the
                // label, open is replaced by the portal check, which drives the lock icon and
                // disabled colour.
                bool open = dungeonInfo.OpenHeroLevel <= Account.Instance.CurrentHeroData.Level;

                // open condition
                UILabel label = Utility.findChildComponent<UILabel>(_difficultList[idx], "ReqLevel", true);
                string format = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_OPEN, dungeonInfo.OpenHeroLevel);
                label.text = string.Format(format, dungeonInfo.OpenHeroLevel);
                label.enabled = !open;

                // check entrance dungeon
                open = Account.Instance.DungeonManager.EnterableDungeonPortalCheck((DungeonID)dungeonID, Account.Instance.CurrentHeroData.Level, null);

                // rank
                PParam3.PParamData_One.ClearRankType rankType = Account.Instance.DungeonManager.GetClearRankType((DungeonID)dungeonID);
                UISprite rankSprite = Utility.findChildComponent<UISprite>(_difficultList[idx], "Rank", true);
                UISprite lockSprite = Utility.findChildComponent<UISprite>(_difficultList[idx], "LockIcon", true);

                // An uncleared dungeon shows a lock icon whose sprite depends on whether it can be
                // entered. A cleared one hides the lock and shows its rank sprite.
                if (rankType == PParam3.PParamData_One.ClearRankType.Rank_None)
                {
                    rankSprite.enabled = false;
                    lockSprite.enabled = true;
                    if (open)
                    {
                        lockSprite.spriteName = "button_lock_off";
                    }
                    else
                    {
                        lockSprite.spriteName = "button_lock_on";
                    }
                }
                else
                {
                    lockSprite.enabled = false;
                    rankSprite.spriteName = DungeonHelper.GetRankSpriteName(rankType);
                    rankSprite.enabled = true;
                }

                ButtonHandler btnHandler = _difficultList[idx].GetComponent<ButtonHandler>();
                btnHandler.IsDisableColor = !open;
            }
        }

        /// <summary>
        /// Counts how many of the given dungeon IDs have an S clear rank.
        /// </summary>
        int _getSClearCount(List<int> DungeonIDList)
        {
            int sClearCount = 0;
            for (int cnt = 0; cnt < DungeonIDList.Count; ++cnt)
            {
                if (Account.Instance.DungeonManager.GetClearRankType((DungeonID)DungeonIDList[cnt]) == PParam3.PParamData_One.ClearRankType.Rank_S)
                    ++sClearCount;
            }
            return sClearCount;
        }
        /// <summary>
        /// Refreshes the enter cost label, cost icon, enter button state and enter badge for the
        /// current selection, and does nothing while the window is inactive or nothing is selected.
        /// Also used as the BloodWing notification handler.
        /// </summary>
        void _SetEnterLimit(int amount)
        {
            if (IsActive() == false)
                return;
            if(_selectedDungeonItem==null)
                return;

            PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo(_selectedDungeonItem.GetDungeon(_currentDifficult));
            if (dungeonInfo == null)
                return;

            PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(PParam3.PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);

            // The label shows the cost as "X n" from EnterCostAmount. The icon comes from the
            // ModeTicket cost type matching EnterCost and is kept as it was when no texture is
            // found.
            _enterCostAmount.text = string.Format("X {0}", dungeonInfo.EnterCostAmount);
            Texture2D userTexture = SingletonMB<ResourceManager>.Instance.GetIcon(costTypeInfo.Icon);
            if (userTexture != null)
            {
                _enterCurrency.mainTexture = userTexture;
            }

            DungeonManager dungeonMgr = Account.Instance.DungeonManager;
            int heroLevel = SingletonMB<World>.Instance.getMainHero().@get().getLevel();
            List<DungeonManager.EnterableFailReason> failReasons = new List<DungeonManager.EnterableFailReason>();
            // The hero level here comes from the world's main hero object. A fail-reason list is
            // passed in, and its contents are not read afterwards.
            bool canEnterCurrentDungeon = dungeonMgr.EnterableDungeonPortalCheck((DungeonID)_selectedDungeonItem.GetDungeon(_currentDifficult), heroLevel, failReasons);

            _enterButton.GetComponent<ButtonHandler>().IsEnabledWithColor = canEnterCurrentDungeon;
            Utility.SetColorAtButtonSpriteAndLabels(_enterButton, canEnterCurrentDungeon, true, "button_1_3", "button_1_2");
            _enterBadge.SetBadge(dungeonMgr.GetBadgeStateByDungeonID(_selectedDungeonItem.GetDungeon(_currentDifficult)));

            _wigSuppression.Refresh();
        }
        /// <summary>
        /// Refreshes only the button for the current difficulty, with the same guards as
        /// _SetEnterLimit.
        /// </summary>
        void _OnChangeClearRank(int changeValue)
        {
            if (IsActive() == false)
                return;
            if(_selectedDungeonItem==null)
                return;

            _rehreshDifficultButtons(_currentDifficult, _selectedDungeonItem.GetDungeon(_currentDifficult));
        }

        /// <summary>
        /// Notification handler. The this == null test uses Unity's overloaded equality, so a
        /// destroyed window that still gets a callback returns here.
        /// </summary>
        void _OnChangeEnterCount(int changeValue)
        {
            if (this == null)
                return;
            if (IsActive() == false)
                return;
            if(_selectedDungeonItem==null)
                return;

            _SetEnterCountInfo((DungeonID)_selectedDungeonItem.GetDungeon(_currentDifficult));
            _SetEnterLimit(0);
            _wigSuppression.Refresh();
        }

        /// <summary>
        /// Shows "remaining/StartParam" for the dungeon and stops early if any needed object is
        /// missing. Negative remaining counts show as 0, so -1 with StartParam 5 shows "0/5".
        /// </summary>
        void _SetEnterCountInfo(DungeonID dungeonID)
        {
            if (Account.Instance == null)
                return;
            if (Account.Instance.DungeonManager == null)
                return;

            DungeonManager.EnterableDungeonInfo enterInfo = Account.Instance.DungeonManager.GetEnterableDungeonInfo(dungeonID);
            if (enterInfo == null)
                return;

            PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            if (dungeonInfo == null)
                return;

            if (_dungeonEnterableCount == null)
                return;

            int remainEnterCount = enterInfo.enterRemainCount;
            if (remainEnterCount <= 0)
            {
                remainEnterCount = 0;
            }
            _dungeonEnterableCount.text = string.Format("{0}/{1}", remainEnterCount, dungeonInfo.StartParam);
        }
        #endregion

        #region badge
        /// <summary>
        /// Removes the story badge for each difficulty's dungeon on the given item, with list index
        /// i cast to Difficult, and then recounts badges. The handle must match an item, or the
        /// lookup returns null and GetDungeon throws.
        /// </summary>
        private void _newBadgeOff(int handle)
        {
            StoryDungeonScrollItem scrollItem = _getDungeonItemByHandle(handle);
            for (int i = 0; _difficultList.Count > i; i++)
                BadgeManager.RemoveBadge(BadgeType.Dungeon_Story, scrollItem.GetDungeon((Difficult)i));
            Account.Instance.DungeonManager.RefreshBadge();
        }
#endregion
#endregion
    }
}
