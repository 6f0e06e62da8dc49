/*
 * Drives the guild dungeon window: it lists every guild-type dungeon, shows the selected one's
 * picture, description, tribute gauge and rewards, and sets the open and enter buttons from the
 * guild's dungeon state. Opening the window calls _Init, which asks the server for guild raid info
 * and, in its callback, picks a dungeon and runs _OnSelectDungeon; the list calls the same method
 * when the user selects. While a dungeon is open, lateUpdate counts down to _endTime and re-runs
 * _Init when it passes. Entering goes through reward-count, matching and combat-power checks, then
 * a free or paid server check, and ends with a field change to the dungeon's paired map.
 */
using UnityEngine;
using PParamData_One = PParam3.PParamData_One;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Shared;

namespace PO.UI
{
    public class WinGuildDungeon : WindowBase
    {
        #region Constant Variables
        /// <summary>
        /// Button layouts chosen in _SetButtonState: outside guild territory, not yet opened, and
        /// opened.
        /// </summary>
        private const int NOT_GUILD_TERRITORY = 0;
        private const int BEFORE_OPEN_DUNGEON = 1;
        private const int AFTER_OPEN_DUNGEON = 2;
        private const string TRIBUTE_POINT_FORMAT = "{0} / {1}";

        #endregion Constant Variables

        #region Serialize Variables

        [SerializeField]
        private UITexture _representMonster;
        [SerializeField]
        private UILabel _dungeonInfo;

        [SerializeField]
        private GameObject _rewardItem;
        [SerializeField]
        private UIReuseGrid _reuseGrid;

        [SerializeField]
        private WigDungeonList _wigDungeonList;

        [SerializeField]
        private UISprite _tributePointBar;
        [SerializeField]
        private UILabel _tributePointValue;
        [SerializeField]
        private UILabel _WarningText;

        [SerializeField]
        private GameObject _remainTimeGroup;
        [SerializeField]
        private UILabel _remainTime;
        [SerializeField]
        private GameObject _openButton;
        [SerializeField]
        private GameObject _enterButton;

        [SerializeField]
        private BadgeItem _enterBadge;

        [SerializeField]
        private WigSuppression _wigSuppression;
        #endregion // Serialize Variables

        #region Member Variables
        /// <summary>
        /// _limitTributePoint is the selected dungeon's tribute cost, set in _setDungeonInfo and
        /// read when judging whether it can be opened; _currentTributePoint is the guild's present
        /// total.
        /// </summary>
        int _limitTributePoint;
        int _currentTributePoint;

        int _hours;
        int _minutes;
        int _seconds;
        /// <summary>
        /// True only while the selected dungeon is open; it gates the countdown in lateUpdate and
        /// is cleared on close or when time runs out.
        /// </summary>
        bool _isDungeonOpen;

        /// <summary>
        /// Name of the texture currently on _representMonster; empty means none is loaded, and it
        /// decides whether a new selection must unload and load.
        /// </summary>
        string _thumbnail_tex_name = string.Empty;
        string _remainTimeTextFormat = string.Empty;

        TimeSpan _deltaTime = TimeSpan.Zero;
        /// <summary>
        /// Meaningful only after _CheckGuildDungeonOpenState sets it from the server's remaining
        /// seconds.
        /// </summary>
        DateTime _endTime = DateTime.Now;

        [SerializeField]
        private GameObject _cheatInitRewardButton;
        #endregion Member Variables

        ButtonHandler _buttonHandlerOpen;
        ButtonHandler _buttonHandlerEnter;

        public WinGuildDungeon()
            : base(WinID.GuildDungeon, UpdateType.LateUpdate)
        {

        }

        protected override void Awake()
        {
            base.Awake();

            _buttonHandlerOpen = ButtonHandler.Click(_openButton, _onTouchOpen);
            _buttonHandlerEnter = ButtonHandler.Click(_enterButton, _onTouchEnter);

            // The cheat button is hidden and destroyed in every build, so it never appears.
            _cheatInitRewardButton.SetActive(false);
            UnityEngine.GameObject.Destroy(_cheatInitRewardButton);
            // The grid's cell prefab must be set before _setDungeonInfo fills the grid.
            _reuseGrid.m_ScrollViewPrefab = _rewardItem;
            _remainTimeTextFormat = StringTable.GetString(874177);

            // Collects every dungeon-info row whose type is guild dungeon, in the table's
            // enumeration order, and hands them to the list widget with _OnSelectDungeon as the
            // selection callback.
            List<PParamData_One._ID_DungeonInfo> dungeonIDs = new List<PParamData_One._ID_DungeonInfo>();
            foreach (var elem in PParam.Instance.GetAllData_DungeonInfo())
            {
                var dungeon = elem.Value;
                if (dungeon.Type == (int)PParamData_One.DungeonType.GuildDungeon)
                {
                    dungeonIDs.Add((PParamData_One._ID_DungeonInfo)dungeon.ID);
                }
            }
            _wigDungeonList.SetDungeonList(dungeonIDs, _OnSelectDungeon);
        }

        public override void lateUpdate(float elapsed_time)
        {
            if(_isDungeonOpen)
            {
                // Recomputed each frame from the clock instead of summing elapsed_time, so the
                // countdown does not drift. Example: 1 day 2 h 5 min 7 s left gives TotalMinutes
                // 1565 and 7 seconds in the label.
                _deltaTime = _endTime - DateTime.Now;

                if (_deltaTime <= TimeSpan.Zero)
                {
                    // Time is up: the flag is cleared first so the countdown stops, then _Init
                    // re-requests server state for the same selected dungeon, which switches the
                    // buttons back.
                    _isDungeonOpen = false;
                    _Init((int)_wigDungeonList.GetSelectedDungeonID());
                    return;
                }

                _hours = 0;
                _minutes = 0;
                _seconds = 0;
                if (_deltaTime.Hours > 0)
                {
                    if (_deltaTime.Days > 0)
                    {
                        _hours += _deltaTime.Days * 24;
                    }

                    _hours += _deltaTime.Hours;
                }

                if(_deltaTime.Minutes > 0)
                {
                    _minutes += _deltaTime.Minutes;
                }

                if (_deltaTime.Seconds > 0)
                {
                    _seconds += _deltaTime.Seconds;
                }

                // Only minutes and seconds reach the label; whole hours and days are folded into
                // the minute count.
                _remainTime.text = string.Format(_remainTimeTextFormat, (int)_deltaTime.TotalMinutes, _seconds);

            }
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();
            // Passing no ID lets _Init choose: the open dungeon if one is open, otherwise the one
            // matching the guild level.
            _Init();
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
            // Stops the countdown while the window is closed.
            _isDungeonOpen = false;
        }

        void _Init(int dungeonID = 0)
        {
            // All selection and display work runs in the server callback, after the guild raid
            // info has been refreshed.
            Logic.GuildDungeon.Req_GuildRaidDungeonInfo(false, () =>
            {
                if (_wigDungeonList != null)
                {
                    Account account = Singleton<Account>.Instance;
                    int guildLevel = 0;

                    if(account.GuildContainer.MyGuildData != null && account.GuildContainer.MyGuildData.GIDX != 0)
                    {
                        // Without a guild (no data or GIDX 0) this level stays 0; otherwise 10 is
                        // subtracted, and below the dungeon whose DungeonLv equals the result is
                        // picked. E.g. guild level 13 picks the row with DungeonLv 3; if no row
                        // matches, dungeonID stays 0.
                        guildLevel = account.GuildContainer.MyGuildData.GuildLevel - 10;
                    }

                    // A nonzero ID, as passed from lateUpdate, is kept; only zero falls back to
                    // the opened dungeon or to the level match.
                    if (dungeonID == 0)
                    {
                        if (account.GuildDungeonContainer.IsOpen == true)
                        {
                            dungeonID = Singleton<Account>.Instance.GuildDungeonContainer.OpenedGuildDungeonID;
                        }
                        else
                        {
                            var dungeonInfoes = PParam.Instance.GetAllData_GuildDungeonInfo();

                            if (dungeonInfoes != null)
                            {
                                foreach (var dungeonInfo in dungeonInfoes)
                                {
                                    PParamData_One.Data_GuildDungeonInfo guildDungeonInfo = dungeonInfo.Value;

                                    if (guildDungeonInfo.DungeonLv - guildLevel == 0)
                                    {
                                        dungeonID = dungeonInfo.Key;
                                        break;
                                    }

                                }
                            }
                        }
                        
                    }

                    _wigDungeonList.SelectDungeonItem((PParamData_One._ID_DungeonInfo)dungeonID);
                    _OnSelectDungeon((PParamData_One._ID_DungeonInfo)dungeonID);

                    _wigDungeonList.RefreshBadge(BadgeType.Dungeon_Cave);
                }
            });
        }

        void _OnSelectDungeon(PParamData_One._ID_DungeonInfo dungeonID)
        {
            // Order matters: _setDungeonInfo stores _limitTributePoint, which _SetButtonState
            // reads when deciding whether the open button is enabled.
            _setDungeonInfo(dungeonID);
            _CheckGuildDungeonOpenState(dungeonID);
        }

        void _setDungeonInfo(PParamData_One._ID_DungeonInfo dungeonID)
        {
            PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            if (dungeonInfo == null)
            {
                Logger.error("잘못된 던전정보가 들어왔다.");
                return;
            }
            {
                // With nothing loaded, the new texture is simply loaded; with a different one
                // loaded, the old texture is unloaded first and the name cleared, so a failed load
                // leaves the name empty; the same name skips loading.
                if (_thumbnail_tex_name == string.Empty)
                {
                    var tex = SingletonMB<ResourceManager>.Instance.GetUITexture(dungeonInfo.RepresentTexture);
                    if (tex != null)
                    {
                        _representMonster.mainTexture = tex;
                        _thumbnail_tex_name = dungeonInfo.RepresentTexture;
                    }
                }
                else if (_thumbnail_tex_name != dungeonInfo.RepresentTexture)
                {
                    ResourceManager.unloadTexture(_representMonster.mainTexture);
                    _thumbnail_tex_name = string.Empty;
                        
                    Texture2D m_texture = SingletonMB<ResourceManager>.Instance.GetUITexture(dungeonInfo.RepresentTexture);
                    if (m_texture != null)
                    {
                        _representMonster.mainTexture = m_texture;
                        _thumbnail_tex_name = dungeonInfo.RepresentTexture;
                    }
                }
            }

            _dungeonInfo.text = StringTable.GetString((PParamData_One._ID_TextTable)dungeonInfo.Desc);
            PParamData_One.Data_GuildDungeonInfo guildDungeonInfo
                = PParam.Instance.GetData_GuildDungeonInfo((int)dungeonID);

            // The gauge and its label compare the guild's tribute with the shared maximum, not
            // with this dungeon's cost; e.g. 300 points against a maximum of 1000 fills 0.3 and
            // reads "300 / 1000".
            this._limitTributePoint = guildDungeonInfo.TriButePoint;
            this._currentTributePoint = Singleton<Account>.Instance.GuildDungeonContainer.GuildTributePoint;

            this._tributePointBar.fillAmount = (float)this._currentTributePoint
                                             / (float)SharedConstants.GUILD_TRIBUTE_POINT_MAX;

            this._tributePointValue.text = string.Format(TRIBUTE_POINT_FORMAT, this._currentTributePoint,
                                                                                SharedConstants.GUILD_TRIBUTE_POINT_MAX);

            if (_wigSuppression != null)
            {
                _wigSuppression.Init(dungeonID);
            }

            // The grid is emptied and reset before new reward cells are added, so rewards from the
            // previous selection do not remain.
            _reuseGrid.RemoveCellAll();

            this._reuseGrid.InitData(null);

            this._reuseGrid.ClearItem(false);

            bool firstClear = false;
            // firstClear is filled by the reward lookup and captured by every cell callback below,
            // which passes it on to Logic.Items.SetReward for each slot.
            List<PParamData_One.Data_RewardGroupInfo> rewardInfo = Singleton<Account>.Instance.DungeonManager.GetGuildDungeonClearRewardList((PParamData_One._ID_DungeonInfo)dungeonInfo.ID, ref firstClear);
            
            if (rewardInfo == null)
            {
                Logger.error("던전 {0}의 보상 데이터가 없습니다. ", dungeonInfo.ID);
                return;
            }

            for (int i = 0; i < rewardInfo.Count; i++)
            {
                var data = new ChallengeTowerRewardItemCellData();
                data.Index = i;
                data.RewardInfo = rewardInfo[i];

                _reuseGrid.AddItem(data, false);
            }

            // Each slot gets a callback that fills it from its cell data, and is scaled to 0.75;
            // UpdateAllCellData runs only after every callback is attached.
            for (int i = 0; i < this._reuseGrid.CellListData.Length; ++i)
            {
                ItemSlot slot = this._reuseGrid.CellListData[i] as ItemSlot;

                slot.SetCallbackWhenUpdateData((itemSlot, cellData) =>
                {
                    ChallengeTowerRewardItemCellData tData = cellData as ChallengeTowerRewardItemCellData;
                    Logic.Items.SetReward(itemSlot, (PParamData_One.CostType)tData.RewardInfo.RewardType,
                        tData.RewardInfo.RewardParam, tData.RewardInfo.RewardMax, firstClear);
                });
                slot.transform.localScale = Vector3.one * 0.75f;
            }
            this._reuseGrid.UpdateAllCellData(false);
        }

        void _CheckGuildDungeonOpenState(PParamData_One._ID_DungeonInfo dungeonID)
        {
            // Outside the guild territory game mode neither button is shown and the warning text
            // appears instead.
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.GuildTerritory)
            {
                _SetButtonState(NOT_GUILD_TERRITORY);
                return;
            }

            _isDungeonOpen = Singleton<Account>.Instance.GuildDungeonContainer.IsOpenedGuildDungeon((int)dungeonID);

            if (_isDungeonOpen == true)
            {
                // The server's remaining time in seconds becomes an absolute end time that
                // lateUpdate counts down to.
                _endTime = DateTime.Now.AddSeconds((double)Singleton<Account>.Instance.GuildDungeonContainer.RemainTime);
                _SetButtonState(AFTER_OPEN_DUNGEON);
            }
            else
            {
                _SetButtonState(BEFORE_OPEN_DUNGEON, (int)dungeonID);
            }
        }

        void _SetButtonState(int state, int dungeonID = 0)
        {
            switch (state)
            {
                case NOT_GUILD_TERRITORY:
                    _remainTimeGroup.SetActive(false);
                    _openButton.SetActive(false);
                    _enterButton.SetActive(false);
                    _WarningText.enabled = true;
                    break;
                case BEFORE_OPEN_DUNGEON:
                    {
                        _remainTimeGroup.SetActive(false);
                        _WarningText.enabled = false;
                        _openButton.SetActive(true);

                        PParamData_One.Data_GuildDungeonInfo guildDungeonInfo = PParam.Instance.GetData_GuildDungeonInfo(dungeonID);
                        Account account = Singleton<Account>.Instance;
                        long myHIDX = account.CurrentHeroData.HIDX;

                        // 길드 마스터 또는 관리자만 던전을 열 수 있다
                        bool isGuildManager = false;
                        // Only the guild master or an HIDX found in the admin list counts as a
                        // manager.
                        if (account.GuildContainer.MyGuildData.MasterHIDX == myHIDX)
                        {
                            isGuildManager = true;
                        }
                        else
                        {
                            List<long> adminHIDXs = account.GuildContainer.MyGuildData.AdminHIDXs;
                            for (int i = 0; i < adminHIDXs.Count; i++)
                            {
                                if (adminHIDXs[i] == myHIDX)
                                {
                                    isGuildManager = true;
                                    break;
                                }
                            }
                        }

                        bool canOpen = false;
                        // Opening is refused while any guild dungeon is open; otherwise it needs
                        // all of: guild level at least OpenGuildLv, tribute at least this
                        // dungeon's cost, and manager rights.
                        if (account.GuildDungeonContainer.AreThereAnyGuildDungeonOpen())
                        {
                            canOpen = false;
                        }
                        else if (account.GuildContainer.MyGuildData != null
                                 && account.GuildContainer.MyGuildData.GuildLevel >= guildDungeonInfo.OpenGuildLv
                                 && account.GuildDungeonContainer.GuildTributePoint >= _limitTributePoint
                                 && isGuildManager)
                        {
                            canOpen = true;
                        }

                        // The enable flag and the colouring both follow canOpen, so a disabled
                        // open button is also greyed.
                        _buttonHandlerOpen.IsEnabled = canOpen;
                        _buttonHandlerOpen.IsDisableColor = canOpen;
                        Utility.SetColorAtButtonSpriteAndLabels(_openButton, canOpen, true);

                        // Before opening, the enter button is shown but disabled and greyed.
                        _enterButton.SetActive(true);
                        _buttonHandlerEnter.IsEnabled = false;
                        _buttonHandlerEnter.IsDisableColor = false;
                        Utility.SetColorAtButtonSpriteAndLabels(_enterButton, false, true);
                    }
                    break;
                case AFTER_OPEN_DUNGEON:
                    _openButton.SetActive(false);
                    _WarningText.enabled = false;
                    _remainTimeGroup.SetActive(true);
                    _enterButton.SetActive(true);
                    // Once opened, the open button is hidden and the enter button enabled, with
                    // the remaining-time group shown.
                    _buttonHandlerEnter.IsEnabled = true;
                    _buttonHandlerEnter.IsDisableColor = true;
                    Utility.SetColorAtButtonSpriteAndLabels(_enterButton, true, true);
                    break;
            }
        }

        void _onTouchOpen(ButtonHandler touchedTab)
        {
            // After the open request succeeds, _Init with no ID reselects, picking the opened
            // dungeon if the server reports one open.
            Logic.GuildDungeon.Req_GuildRaidDungeonOpen((int)_wigDungeonList.GetSelectedDungeonID(), () =>
            {
                _Init();
            });
        }

        void _onTouchEnter(ButtonHandler touchedTab)
        {
            // With 2 or more rewards already counted, a notice is shown and entry stops.
            if (Singleton<Account>.Instance.GuildDungeonContainer.RewardCount >= 2)
            {
                string title = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE);
                string body = StringTable.GetString(872579);
                SingletonMB<MessageBoxManager>.Instance.Show(title, body, eMessageBox.OK, "SndUI_Popup_01");

                return;
            }

            // Entry is also blocked while a multi-match is in progress.
            if (Singleton<Account>.Instance.MultiMatchContainer.HasMatching() == true)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(873347);
                return;
            }
            
            var dungeonID = _wigDungeonList.GetSelectedDungeonID();
            PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);

            int myPower = Singleton<Account>.Instance.CurrentHeroData.BattlePower;

            // Below the dungeon's reward combat power, the player is warned with the required
            // value in red and can still enter by confirming with button _1; otherwise entry
            // proceeds at once.
            if (dungeonInfo.GetRewardCombatPower > myPower)
            {
                // 최소전투력 알림
                string title = StringTable.GetString(15292);
                string format = "{0} : [FE5D5D]{1}[-]\n\n{2}";
                string label1 = StringTable.GetString(874188);
                var label2 = dungeonInfo.GetRewardCombatPower;     // 요구되는전투력
                string label3 = StringTable.GetString(194637);
                string message = string.Format(format, label1, label2, label3);

                var msgBox = SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.YesNo, "SndUI_Popup_01");
                msgBox.setButtonInfo(MessageBox.ButtonType._1, () =>
                {
                    _EnterProc();
                });
            }
            else
            {
                _EnterProc();
            }
        }

        private void _EnterProc()
        {
            var dungeonID = _wigDungeonList.GetSelectedDungeonID();
            int currentEnterCount = Singleton<Account>.Instance.GuildDungeonContainer.EnterCount;

            // An enter count of 0 or 1 goes straight to the server check with the flag false;
            // higher counts show the re-entry cost popup.
            if (currentEnterCount <= 1)
            {
                Logic.GuildDungeon.Req_GuildRaidDungeonEnterEnableCheck((int)dungeonID, 
                        false,
                        (result) =>
                        {
                            if (result == true)
                            {
                                _enterDungeonProc(dungeonID);
                            }
                            else
                            {
                                _Init();
                            }
                        });
            }
            else
            {
                int myTributePoint = Singleton<Account>.Instance.GuildDungeonContainer.GuildTributePoint;
                int myDiaValue = Singleton<Account>.Instance.getCurrency(CurrencyType.Dia);

                string title = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_TITLE_GUILD_DUNGEON_REENTRY);
                string body = StringTable.GetString(872582);
                MessageBoxUseCost2 msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost2>(title, body,
                                            eMessageBox.UseCost2, "SndUI_Popup_01");

                // The re-entry row is looked up by the current enter count; if there is none, the
                // last row in the table's enumeration is used, so counts past the table keep the
                // final cost.
                PParamData_One.Data_GuildDungeonReEntry guildDungeonRetryData
                    = PParam.Instance.GetData_GuildDungeonReEntry(currentEnterCount);

                // 해당 재도전 데이터가 없다면 가장 마지막 재도전 데이터를 사용한다
                if(guildDungeonRetryData == null)
                {
                    var lastReentryData = PParam.Instance.GetAllData_GuildDungeonReEntry().Last();
                    guildDungeonRetryData = lastReentryData.Value;
                }

                // A cost of 0 turns that payment option off through SetButtonState, and each
                // option is enabled only when the player holds enough; enabling waits until the
                // box has finished opening.
                bool existTributeCost = guildDungeonRetryData.TriButePointValue > 0;
                bool existDiaCost = guildDungeonRetryData.DiaValue > 0;

                bool tributeEnoughState = myTributePoint >= guildDungeonRetryData.TriButePointValue;
                bool diaEnoughState = myDiaValue >= guildDungeonRetryData.DiaValue;

                msgBox.SetCallbackOpenFinished(() =>
                {
                    msgBox.setButtonEnabledWithColor(MessageBox.ButtonType._2, tributeEnoughState);
                    msgBox.setButtonEnabledWithColor(MessageBox.ButtonType._1, diaEnoughState);
                });

                msgBox.SetButtonState(existTributeCost, existDiaCost);

                // Button _2 pays with tribute and button _1 with dia; each asks for a second
                // confirmation and then makes the server check, passing false for tribute and true
                // for dia. A failed check re-runs _Init to refresh state.
                msgBox.setButtonInfo(MessageBox.ButtonType._2, guildDungeonRetryData.TriButePointValue.ToString(), () =>
                {
                    // title and body are the outer locals, reused here, so their earlier values
                    // are replaced when this runs.
                    title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE); // 알림
                    body = string.Format(StringTable.GetString(872583), guildDungeonRetryData.TriButePointValue);

                    SingletonMB<MessageBoxManager>.Instance.Show(title, body, eMessageBox.YesNo, "SndUI_Popup_01")
                                                           .setButtonInfo(MessageBox.ButtonType._1, () =>
                    {
                        Logic.GuildDungeon.Req_GuildRaidDungeonEnterEnableCheck((int)dungeonID, false, (result) =>
                        {
                            if (result == true)
                            {
                                _enterDungeonProc(dungeonID);
                            }
                            else
                            {
                                _Init();
                            }
                        });
                    });
                });

                msgBox.setButtonInfo(MessageBox.ButtonType._1, guildDungeonRetryData.DiaValue.ToString(), () =>
                {
                    title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE); // 알림
                    body = string.Format(StringTable.GetString(872584), guildDungeonRetryData.DiaValue);

                    SingletonMB<MessageBoxManager>.Instance.Show(title, body, eMessageBox.YesNo, "SndUI_Popup_01")
                                                           .setButtonInfo(MessageBox.ButtonType._1, () =>
                    {
                        Logic.GuildDungeon.Req_GuildRaidDungeonEnterEnableCheck((int)dungeonID, true, (result) =>
                        {
                            if (result == true)
                            {
                                _enterDungeonProc(dungeonID);
                            }
                            else
                            {
                                _Init();
                            }
                        });
                    });
                });
            }
        }

        private void _enterDungeonProc(PParamData_One._ID_DungeonInfo dungeonID)
        {
            // Entry proceeds only if the server's opened dungeon is the one selected in the list;
            // otherwise an error is logged and nothing happens.
            int openGuildDungeonID = Singleton<Account>.Instance.GuildDungeonContainer.OpenedGuildDungeonID;
            int selectedDungeonID = (int)_wigDungeonList.GetSelectedDungeonID();
            if (openGuildDungeonID != selectedDungeonID)
            {
                Logger.error("진입을 시도하는 길드 던전 ID가 유효하지 않습니다!!");
                return;
            }

            PParamData_One.Data_DungeonInfo dungeon = PParam.Instance.GetData_DungeonInfo(openGuildDungeonID);

            // Entering means changing field to the dungeon's paired map.
            Logic.Map.prepareChangeField((PParamData_One._ID_Map)dungeon.PairMapID, "");
        }
    }
}
