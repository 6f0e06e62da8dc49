/*
 * Fills the challenge tower menu panel for one selected dungeon and handles its enter button.
 * Refresh stores the selected dungeon id. It then fills the floor and clear rank, recommended
 * level and battle power, the best record, weekly points, the entry cost and the reward list from
 * table data and account state. ShowTimer is driven by the owning window with the seconds left in
 * the ranking cycle, and it sets the reset flag that blocks entry. Clicking enter either goes
 * straight in using the saved auto mode, or opens a popup that asks how many tickets to use; both
 * paths pass through matchmaking cancellation before the dungeon starts.
 */
using System;
using UnityEngine;
using static PParam;
using PO.Logic;
using PParam3;

namespace PO.UI
{
    public class WigChallengeTowerMenu : Widget
    {
        /// <summary>
        /// Holds the best-record display; it is hidden and replaced by _noRecordLabel whenever the
        /// record's user name is empty.
        /// </summary>
        [SerializeField] GameObject _recordObj = null;
        [SerializeField] UILabel    _noRecordLabel        = null;       // 기록이 없는 경우 보여줌
        [SerializeField] UILabel    _resetInfo            = null;       // 마감 시간
        [SerializeField] UITexture  _recordHeroIcon       = null;
        [SerializeField] UILabel    _recordUserTime       = null;
        [SerializeField] UILabel    _recordUserName       = null;
        [SerializeField] UILabel    _recordHeroLevel      = null;
        [SerializeField] UILabel    _recommandLevel       = null;
        [SerializeField] UILabel    _recommandBattlePoint = null;
        [SerializeField] UILabel    _labelRecommandLevel       = null;
        [SerializeField] UILabel    _labelRecommandBattlePoint = null;
        [SerializeField] UISprite       _rankIcon            = null;
        [SerializeField] GameObject     _noRankIcon          = null;
        [SerializeField] UILabel        _currentLevel        = null;
        [SerializeField] UILabel    _myPoint              = null;
        [SerializeField] UILabel    _myRanking            = null;
        [SerializeField] GameObject _enterButton          = null;
        [SerializeField] UILabel    _enterCostAmount      = null;
        [SerializeField] UITexture  _enterCurrency        = null;
        [SerializeField] WigChallengeTowerMap _wig_challengeTowerMap = null;

        [SerializeField] UILabel       _rewardListLabel    = null;
        [SerializeField] GameObject    _prefabRewardItem   = null;
        [SerializeField] UIReuseGrid   _reuseGrid = null;

        [SerializeField]
        private BadgeItem _enterBadge = null;


        /// <summary>
        /// Stays DI_NONE until the first Refresh. After that, the click handler and _SetEnterLimit
        /// read it, so both act on whatever dungeon was last refreshed.
        /// </summary>
        private PParam3.PParamData_One._ID_DungeonInfo _currDungeonId = PParam3.PParamData_One._ID_DungeonInfo.DI_NONE;
        /// <summary>
        /// The map item matching _currDungeonId, set by _SetData_ThumbnailInfo. The no-record text
        /// reads its StageLevel, so it must be assigned before the record info is filled.
        /// </summary>
        private ChallengeTowerLevelItem _currLevelItem                = null;
        /// <summary>
        /// Written only by ShowTimer. While it is true, _OnClickEnter refuses entry and shows the
        /// time until the reset window closes.
        /// </summary>
        private bool _isResetTime                                     = false;
        /// <summary>
        /// Both values are filled through ref arguments of RankContainer.IsResetTime in ShowTimer:
        /// the first is the time shown before a reset, and the second is the time reported while a
        /// reset is running.
        /// </summary>
        private float _remain_startTime                               = 0f;
        private float _remain_closeTime                               = 0f;

        private ButtonHandler _enterButtonHandler = null;
        private bool _enterWarning = false;

        public WigChallengeTowerMenu()
            : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            // The grid prefab is assigned here, before any Refresh fills the grid, so the grid has
            // a prefab to build cells from.
            base.Awake();

            _reuseGrid.m_ScrollViewPrefab = _prefabRewardItem;

            _enterButtonHandler = ButtonHandler.Click(_enterButton, e => _OnClickEnter());
            // Starts with the disabled colour; the first ShowTimer call replaces this with the
            // current reset state.
            _enterButtonHandler.IsDisableColor = true;
            
            // The int passed by the notification is ignored by _SetEnterLimit. This registration
            // stays in place until DestoryRegisteredCurrency removes it, which the owning window
            // does in OnDisappear.
            ValueNotification.Register(ValueNotification.Type.ChallengeTicket, _SetEnterLimit);
        }

        /// <summary>
        /// Runs its checks in order: reset period, dungeon entry conditions, saved auto mode, then
        /// the ticket-count popup. Each failed check returns without entering.
        /// </summary>
        private void _OnClickEnter()
        {
            // 리셋 시간에는 진행 금지
            if (_isResetTime)
            {
                // The message carries the time until the reset window closes, formatted from
                // _remain_closeTime.
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(313845, Utility.GetRemainTime(_remain_closeTime));
                return;
            }

            // 출격 가능 조건이 되는 지 체크
            if (PO.Logic.Map.checkEnterDungeon(_currDungeonId) == false)
            {
                return;
            }


            // The key combines the account index and the current hero id, so each account and hero
            // pair keeps its own mode; for example, account 12 with hero 3 reads
            // "ChallengeTowerAutoBtn_12_3". A missing key reads as 0.
            WigChallengeTowerAutoBtn.Type autoType = (WigChallengeTowerAutoBtn.Type)PlayerPrefs.GetInt(string.Format("ChallengeTowerAutoBtn_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID), 0);

            PParamData_One.Data_DungeonInfo info = PParam.Instance.GetData_DungeonInfo( (int)_currDungeonId);
            if(info == null)
                return;

            // In Challenge mode no popup is shown: the dungeon's EnterCostAmount becomes the
            // window's ticket count and entry starts at once.
            if(autoType == WigChallengeTowerAutoBtn.Type.Challenge)
            {
                ((WinChallengeTower)_ownerWindow).TicketClearCount = info.EnterCostAmount;
                this._enterDungeonProc(_currDungeonId);
                return;
            }

            CurrencyType type = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, info.EnterCost);
            // The held ticket count is clamped to between 0 and TicketMultipleUseMax before it is
            // handed to the counter popup. For example, 15 held with a maximum of 10 gives 10, and
            // a negative balance gives 0.
            int account = Mathf.Clamp(Singleton<Account>.Instance.CurrencyContainer.GetCurrency(type), 0, info.TicketMultipleUseMax);

            string dungeonName = StringTable.GetString((PParamData_One._ID_TextTable)info.Name);
            string difficulty = StringTable.GetString((PParamData_One._ID_TextTable)info.DifficultyText);
            string desc2 = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_DUNGEON_TICKET_MULTIPLE_USE, dungeonName, difficulty);

            MessageBoxCounter popup_ticket_count
                = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxCounter>
                (StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), desc2, eMessageBox.Counter, "SndUI_Popup_01", 6, true, 980);

            // The clamped count and currency type set up the counter shown in the popup.
            popup_ticket_count.Init(desc2, account, type);
            
            // The first button stores the counter's current value as the window's ticket count,
            // then enters the dungeon.
            popup_ticket_count.setButtonInfo(MessageBox.ButtonType._1, () =>
            {
                ((WinChallengeTower)_ownerWindow).TicketClearCount = popup_ticket_count.GetCurrentValue();

                this._enterDungeonProc(_currDungeonId);
            });
            
            // The second button only writes info.EnterCost into the window's ticket count; it does
            // not enter.
            popup_ticket_count.setButtonInfo(MessageBox.ButtonType._2, () =>
            {
                ((WinChallengeTower)_ownerWindow).TicketClearCount = info.EnterCost;
            });
        }


        /// <summary>
        /// Entry goes through MultiMatch.CheckMatchingCancel_ModeEnter first, and nothing happens
        /// unless its result is SUCCESS. Without a server, the single dungeon is prepared locally
        /// and then, in the completion callback, recorded as the current dungeon and the window is
        /// closed with no reserved window reopening. With a server, a single-game request is sent
        /// for the id.
        /// </summary>
        private void _enterDungeonProc(PParamData_One._ID_DungeonInfo dungeonID)
        {
            MultiMatch.CheckMatchingCancel_ModeEnter(result =>
            {
                if (result == Shared.Error_GroupMatching.SUCCESS)
                {
                    if (Main.PlayWithoutServer)
                    {
                        PO.Logic.Map.prepareEnterSingleDungeon(dungeonID, () =>
                        {
                            Singleton<Account>.Instance.DungeonManager.SetCurrenctPlayDungeon((int)dungeonID);
                            ((WinChallengeTower)_ownerWindow).CancelReservedOpenWindow();
                        });
                    }
                    else
                    {
                        PO.GameMode.Dungeon_Single.Request_SingleGame((int)dungeonID);
                    }
                }
            });
        }
        /// <summary>
        /// Removes the ticket notification added in Awake; without this call, _SetEnterLimit would
        /// keep receiving ticket notifications after the window disappears.
        /// </summary>
        public void DestoryRegisteredCurrency()
        {
            ValueNotification.Unregister(ValueNotification.Type.ChallengeTicket, _SetEnterLimit);
        }
        /// <summary>
        /// The callback runs first; the window uses it to show the content container. The thumbnail
        /// step must come before the time-record step because it sets _currLevelItem.
        /// _SetEnterLimit receives 0 only because its argument is ignored.
        /// </summary>
        public void Refresh(Shared.TOCData myRankData, PParamData_One._ID_DungeonInfo selectId, System.Action refreshCallback)
        {
            refreshCallback?.Invoke();
            _currDungeonId = selectId;
            PParamData_One.Data_DungeonInfo dungeonParam = PParam.Instance.GetData_DungeonInfo( (int)selectId);

            _SetData_ThumbnailInfo();
            _SetData_RecommandInfo(dungeonParam);
            _SetData_TimeRecordInfo(selectId);
            _SetData_MyRankingInfo(myRankData);
            _SetEnterLimit(0);
            _SetData_RewardList(dungeonParam);
        }

        /// <summary>
        /// Also called by ticket notifications, so it re-reads the dungeon and the currency each
        /// time instead of using values passed in.
        /// </summary>
        private void _SetEnterLimit(int amount)
        {
            // Notifications can arrive while the panel is inactive, and those calls change
            // nothing.
            if (this.gameObject == null || this.gameObject.activeSelf == false)
            {
                return;
            }

            PParamData_One.Data_DungeonInfo pinfo = PParam.Instance.GetData_DungeonInfo((int)_currDungeonId);
            if (pinfo == null)
            { 
                return;
            }

            PParamData_One.Data_CostTypeInfo cinfo = CurrencyContainer.GetCostTypeInfo(PParamData_One.CostType.CT_ModeTicket, pinfo.EnterCost);
            // The label shows the configured cost, for example "X 1", not the number of tickets
            // held.
            _enterCostAmount.text = string.Format("X {0}", pinfo.EnterCostAmount);

            _enterCurrency.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(cinfo.Icon);

            CurrencyType costType = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, pinfo.EnterCost);
            int limitAmount = Singleton<Account>.Instance.getCurrency(costType);

            DungeonManager mng = Singleton<Account>.Instance.DungeonManager;
            int currentHeroLevel = SingletonMB<World>.Instance.getMainHero().get().getLevel();

            DungeonManager.ResultCantEnter result;
            bool state = mng.IsEnableEntrance(_currDungeonId, out result);

            // Lack of currency alone still leaves the button enabled, and state is forced to true
            // so the colours and badge treat it as enterable. Any other refusal reason from
            // IsEnableEntrance disables it.
            if (result == DungeonManager.ResultCantEnter.HaveNotCurrency || state)
            {
                _enterButton.GetComponent<ButtonHandler>().IsEnabledWithColor = true;
                state = true;
            }
            else
            {
                _enterButton.GetComponent<ButtonHandler>().IsEnabledWithColor = false;
            }

            Utility.SetColorAtButtonSpriteAndLabels(_enterButton, state, true, "button_1_3", "button_1_2");

            // The dungeon's badge is shown only while the button counts as enterable; otherwise it
            // is hidden.
            _enterBadge.SetBadge(state ? mng.GetBadgeStateByDungeonID((int)_currDungeonId) : BadgeState.Hide);
        }

        /// <summary>
        /// Marks each recommendation red when the main hero falls short, and sets _enterWarning in
        /// that case. For level, the test is hero level plus DungeonEvaluationValue_Level against
        /// the recommended level. For example, level 40 with a margin of 5 against a recommendation
        /// of 50 gives 45 &lt; 50, so it shows red.
        /// </summary>
        private void _SetData_RecommandInfo(PParamData_One.Data_DungeonInfo data)
        {
            int currentHeroLevel = SingletonMB<World>.Instance.getMainHero().get().getLevel();
            _recommandLevel.text = data.RecommandLevel.ToString();

            _enterWarning = false;
            if (currentHeroLevel + Config.DungeonEvaluationValue_Level < data.RecommandLevel)
            {
                _recommandLevel.color = Utility.hexToColor("#fe5d5d");
                _enterWarning = true;
            }
            else
            {
                _recommandLevel.color = Color.white;
            }

            // "N0" formats with the culture's group separators and no decimals, for example
            // 12,500.
            _recommandBattlePoint.text = data.RecommandAttack.ToString("N0", Utility.GetCultureInfo()); ;
            int heroCombatPower = (int)SingletonMB<World>.Instance.getMainHero().get().GetBattlePower();
            // Power is scaled by one plus DungeonEvaluationValue_BattlePower before the
            // comparison. With a factor of 1, a power of 5,000 becomes 10,000, which is below a
            // recommendation of 12,000, so it shows red.
            if (heroCombatPower + heroCombatPower * Config.DungeonEvaluationValue_BattlePower < data.RecommandAttack)
            {
                _recommandBattlePoint.color = Utility.hexToColor("#fe5d5d");
                _enterWarning = true;
            }
            else
            {
                _recommandBattlePoint.color = Color.white;
            }
        }

        /// <summary>
        /// isFirstReward is filled by the reward-list lookup. It picks the header text and is also
        /// captured by every cell callback, so all slots are drawn in first-reward or normal style
        /// together.
        /// </summary>
        private void _SetData_RewardList(PParamData_One.Data_DungeonInfo data)
        {
            bool isFirstReward = false;
            var rewardList = Singleton<Account>.Instance.DungeonManager.GetDungeonClearRewardList((PParamData_One._ID_DungeonInfo)data.ID, ref isFirstReward);

            if(isFirstReward)
            {
                _rewardListLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_REWARD_FIRST);
            }
            else
            {
                _rewardListLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_REWARD_LIST);
            }

            // The grid's cells and stored items are cleared before new ones are added, so rewards
            // from the previously selected floor do not remain.
            _reuseGrid.RemoveCellAll();
            _reuseGrid.InitData(null);
            _reuseGrid.ClearItem();

            for (int i = 0; i < rewardList.Count; ++i)
            {
                ChallengeTowerRewardItemCellData itemCellData = new ChallengeTowerRewardItemCellData();

                // Index is the position in the reward list, starting at 0.
                itemCellData.Index = i;
                itemCellData.RewardInfo = rewardList[i];

                _reuseGrid.AddItem(itemCellData);
            }

            // Callbacks are attached to the cell objects rather than to the data. Whichever reward
            // a cell is showing when its data updates is drawn through SetReward; each cell is
            // cast to ItemSlot.
            for (int i = 0; i < _reuseGrid.CellListData.Length; ++i)
            {
                (_reuseGrid.CellListData[i] as ItemSlot).SetCallbackWhenUpdateData((itemSlot, cellData) =>
                {
                    ChallengeTowerRewardItemCellData itemCellData = cellData as ChallengeTowerRewardItemCellData;
                    PO.Logic.Items.SetReward(itemSlot, (PParamData_One.CostType)itemCellData.RewardInfo.RewardType, itemCellData.RewardInfo.RewardParam, itemCellData.RewardInfo.RewardMax, isFirstReward, -1);
                });
            }
            // This call fills every cell with its data, which runs the callbacks set just above.
            _reuseGrid.UpdateAllCellData();
        }

        private void _SetData_TimeRecordInfo(PParamData_One._ID_DungeonInfo dungeonId)
        {
            DungeonManager dungeonMng = Singleton<Account>.Instance.DungeonManager;
            // When no cached entry exists for the dungeon, a new one is created and added to
            // DungeonManager, so later refreshes find it.
            DungeonManager.EnterableDungeonInfo enterableDungeon = Singleton<Account>.Instance.DungeonManager.GetEnterableDungeonInfo(dungeonId);

            if (enterableDungeon == null)
            {
                enterableDungeon = dungeonMng.GetNewEnterableDungeonInfo(dungeonId);
                dungeonMng.AddEnterableDungeonInfo(enterableDungeon);
            }

            // The cached record counts as incomplete if the hero id is 0, the name is null, the
            // clear time is -1 or the level is 0. In that case the record is requested, and the
            // labels are filled in the callback instead of from the cache.
            if (enterableDungeon.heroPParamID == 0 || enterableDungeon.recordUserName == null || enterableDungeon.recordClearTime == -1 || enterableDungeon.recordHeroLevel == 0)
            {
                PO.Logic.Map.RequestDungeonRecord(dungeonId
                    , (heroPParamId, userName, level, recordTime, secondClassID) =>
                    {
                        // When no icon is found, the texture is hidden instead of showing a stale
                        // portrait.
                        Texture2D heroIcon = _GetHeroIcon(heroPParamId, secondClassID);
                        if (heroIcon != null)
                        {
                            _recordHeroIcon.mainTexture = heroIcon;
                            _recordHeroIcon.enabled = true;
                        }
                        else
                        {
                            _recordHeroIcon.enabled = false;
                        }

                        _recordUserName.text = userName;
                        _recordUserTime.text = Utility.GetRecordTimeStringFromMs(recordTime);
                        _recordHeroLevel.text = string.Format("{0}", level);

                        // An empty user name means the floor has no record yet: the record block
                        // is hidden and a text with the floor's stage level is shown.
                        if (string.IsNullOrEmpty(userName))
                        {
                            _recordObj.SetActive(false);
                            _noRecordLabel.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHALLENGETOWER_WEEKLY_RECORD_CHALLENGE_POSSIBLE), _currLevelItem.StageLevel);
                            _noRecordLabel.gameObject.SetActive(true);
                        }
                        else
                        {
                            _recordObj.SetActive(true);
                            _noRecordLabel.gameObject.SetActive(false);
                        }
                    });
                return;
            }

            _recordHeroIcon.mainTexture = _GetHeroIcon(enterableDungeon.heroPParamID, enterableDungeon.secondClassID);
            _recordHeroIcon.enabled = true;

            _recordUserName.text      = enterableDungeon.recordUserName;
            _recordUserTime.text      = Utility.GetRecordTimeStringFromMs(enterableDungeon.recordClearTime);
            _recordHeroLevel.text     = string.Format("{0}", enterableDungeon.recordHeroLevel);

            // Same no-record rule as in the request callback, applied to the cached values.
            if (string.IsNullOrEmpty(enterableDungeon.recordUserName))
            {
                _recordObj.SetActive(false);
                _noRecordLabel.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHALLENGETOWER_WEEKLY_RECORD_CHALLENGE_POSSIBLE), _currLevelItem.StageLevel);
                _noRecordLabel.gameObject.SetActive(true);
            }
            else
            {
                _recordObj.SetActive(true);
                _noRecordLabel.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Returns null when no portrait name exists for the hero and second class; otherwise the
        /// icon is loaded through ResourceManager.
        /// </summary>
        private Texture2D _GetHeroIcon(int pparamID, int secondClassID)
        {
            string heroIconName = PO.Logic.Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)pparamID, secondClassID);

            if (string.IsNullOrEmpty(heroIconName))
            {
                return null;
            }

            return SingletonMB<ResourceManager>.Instance.GetIcon(heroIconName);
        }

        private void _SetData_ThumbnailInfo()
        {
            // The map's level item list is searched for the entry whose DungeonID matches the
            // current dungeon.
            _currLevelItem = _wig_challengeTowerMap.GetLevelItemList().Find(v => v.DungeonID == _currDungeonId);

            // Rank_None shows the no-rank object in place of the rank sprite.
            if (PParamData_One.ClearRankType.Rank_None == _currLevelItem.ClearRankType)
            {
                _rankIcon.gameObject.SetActive(false);
                _noRankIcon.SetActive(true);
            }
            else
            {
                _rankIcon.spriteName = DungeonHelper.GetRankSpriteName(_currLevelItem.ClearRankType);
                _rankIcon.gameObject.SetActive(true);
                _noRankIcon.SetActive(false);
            }

            // The floor label is built from the matched item's StageLevel.
            _currentLevel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHALLENGETOWER_FLOOR, _currLevelItem.StageLevel);
        }

        /// <summary>
        /// The window calls this once per whole second with the remaining cycle time, and once when
        /// it opens. Negative input is raised to 0 before RankContainer decides whether the ranking
        /// reset is in progress.
        /// </summary>
        public void ShowTimer(float remainder_time)
        {
            if(remainder_time < 0)
                remainder_time = 0;

            _isResetTime = Singleton<Account>.Instance.RankContainer.IsResetTime(remainder_time, SharedConstants.RANK_CHALLENGE_CALCULATE_CYCLE, SharedConstants.RANK_CHALLENGE_CALCULATE_BEFORE_CLOSE, SharedConstants.RANK_CHALLENGE_CALCULATE_AFTER_CLOSE, ref _remain_startTime, ref _remain_closeTime);
            if (_isResetTime)
            {
                _resetInfo.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_RANK_CALCULATING);
            }
            else
            {
                // Outside a reset, the label counts down to the start of the next reset using
                // _remain_startTime.
                _resetInfo.text = Utility.GetRemainTime(_remain_startTime);
            }

            if (_enterButtonHandler != null)
            {
                // The disabled colour follows the reset state, so the button looks disabled
                // exactly while entry is refused.
                _enterButtonHandler.IsDisableColor = _isResetTime;
            }
        }
        

        private void _SetData_MyRankingInfo(Shared.TOCData myRankData)
        {
            // Only the weekly points come from the rank data; the ranking label is cleared.
            _myPoint.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHALLENGETOWER_WEEKLY_POINT, myRankData.Point);
            _myRanking.text = "";
        }
    } 
}
