/*
 * Runs the deathmatch window: a league tab with the player's record, class and season countdown, a
 * ranking tab backed by a reusable grid, and the search button that starts matching. Opening the
 * window selects the league tab, which requests the record and fills the labels in RefreshUI once
 * it arrives. Opening also requests the season reset data that seeds _leagueRamainTime, and while
 * the league tab is shown, update counts that time down and redraws the countdown once per whole
 * second. The matching mode is a 0 or 1 stored in PlayerPrefs per account; toggling it only marks
 * _serachStepFlag, and the value is sent to the server on search start or on close.
 */
using System.Collections.Generic;
using UnityEngine;
using PO;
using PParam3;
using Shared;

namespace PO
{
    namespace UI
    {
        public class WinDeathmatch : WindowBase
        {
            public WinDeathmatch() : base(WinID.Deathmatch, UpdateType.Update)
            {
            }
            /// <summary>
            /// A non-empty value means the entry currency texture is unloaded when the window
            /// closes.
            /// </summary>
            private string _currency_tex_name = string.Empty;

            [SerializeField]
            private UIUseResourceManagerTexture _classIcon;

            [SerializeField]
            private UILabel _label_level;

            [SerializeField]
            private UIUseResourceManagerTexture _tex_deathmatchRank; //계급 아이콘

            [SerializeField]
            private GameObject _rankRegistRootGO;

            [SerializeField]
            private UILabel _label_ranking_count; //랭킹

            [SerializeField]
            private UILabel _label_ranking_regist; //배치고사

            [SerializeField]
            private UILabel _label_name;

            [SerializeField]
            private UILabel _label_battlepower;

            [SerializeField]
            private UILabel _label_deathmatchRank; //계급명

            [SerializeField]
            private UILabel _label_totalBattleCount;

            [SerializeField]
            private UILabel _label_victoryPoint;

            [SerializeField]
            private UILabel _label_winRate;

            [SerializeField]
            private UILabel _label_rankingPoint;

            [SerializeField]
            private UILabel _label_straightWin;

            [SerializeField]
            private UIReuseGrid _rankGird;

            [SerializeField]
            private UILabel _leagueFinishTimeLabel;

            [SerializeField]
            private UISlider _leagueFinishTimeSlider;

            [SerializeField]
            private UILabel _remainTimeLabel;

            [SerializeField]
            private UITexture _enterCurrencyType;

            [SerializeField]
            private UILabel _enterCurrencyAmount;

            //records info
            [SerializeField]
            private GameObject _recordTitleRoot;

            [SerializeField]
            private GameObject _recordValueRoot;

            [SerializeField]
            private GameObject _recordLoadingRoot;

            [SerializeField]
            private AutoUIWidgetCenterAlignment _autoUIWidgetCenterAlignment;

            [SerializeField]
            private GameObject _matchingInfoBtn;

            [SerializeField]
            private GameObject _matchingCheckBtn;

            [SerializeField]
            private GameObject _matchingSelectImg;

            [SerializeField]
            private WigDeathmatchMatchingPopup _wigDeathmatchMatchingPopup;

            //records info

            private TabType _currentTab = TabType.None;

            private ButtonHandler _searchBtnHandler;

            //시즌 변수
            private bool _isResetTime;

            /// <summary>
            /// Written by reference in RankContainer.IsResetTime from _setSeasonTimer, and used for
            /// the countdown text and the slider fill.
            /// </summary>
            private float _remain_startTime = 0.0f;
            /// <summary>
            /// Also written by IsResetTime, and shown in the system message when a search is
            /// refused during the reset period.
            /// </summary>
            private float _remain_closeTime = 0.0f;
            /// <summary>
            /// Seconds left in the league cycle, seeded from the server's reset data on open and
            /// counted down in update.
            /// </summary>
            private double _leagueRamainTime = 0;
            /// <summary>
            /// The last whole-second value drawn; starting at -1 makes the first update redraw.
            /// </summary>
            private int _preLeagueRemainTime = -1;
            /// <summary>
            /// Set when the player toggles the matching mode, meaning the stored mode has not yet
            /// been sent to the server.
            /// </summary>
            private bool _serachStepFlag;
            //시즌 변수

            protected override void Awake()
            {
                base.Awake();

                GameObject leagueInfoBtn = Utility.findChild(gameObject, "Tab_leagueInfo");
                GameObject rankInfoBtn = Utility.findChild(gameObject, "Tab_RankInfo");

                var leagueTabBtnHandler = ButtonHandler.Click(leagueInfoBtn, e =>
                {
                    _selectTab(TabType.LeagueInfo);
                });

                // Both tabs use the same child sprite and label names for their active look.
                leagueTabBtnHandler.UseTab(null
                               , "SpriteDecoActive"
                               , "LabelButton"
                               );

                var rankTabBtnHandler = ButtonHandler.Click(rankInfoBtn, e =>
                {
                    _selectTab(TabType.RankInfo);
                });

                rankTabBtnHandler.UseTab(null
                               , "SpriteDecoActive"
                               , "LabelButton"
                               );

                ButtonHandler.Click(_matchingInfoBtn, _onClickMatchingInfo);

                ButtonHandler.Click(_matchingCheckBtn, _onClickMatchingCheckBtn);

                // Kept so RefreshBtnState can enable or disable the search button later.
                _searchBtnHandler = ButtonHandler.Click(gameObject, "Search_Button", e =>
                {
                    _searchStart();
                });

                ButtonHandler.Click(Utility.findChild(gameObject, "RewardBtn"), e =>
                {
                    var rewardWindow = SingletonMB<World>.Instance.getMainUI().GetWindow<WinDeathmatchReward>(WinID.DeathmatchReward);
                    rewardWindow.Open(WinID.NONE, true);
                });

                // Ticket count changes refresh the search button; OnDisappear undoes this
                // registration.
                ValueNotification.Register(ValueNotification.Type.DeathMatchPVPTicket, _valueNotificationCallback);

                // Any open event callback refreshes the search button state.
                Singleton<Account>.Instance.OpenEventContainer.AddEventCallback(e => { RefreshBtnState(); });
                string strTextureFileNameClass = Logic.Heroes.GetHeroPortraitIconName(Singleton<Account>.Instance.CurrentHeroID, Singleton<Account>.Instance.CurrentHeroData.SecondClassID);
                Texture uiIcon = SingletonMB<ResourceManager>.Instance.GetIcon(strTextureFileNameClass);

                // The portrait is applied only when an icon is found; otherwise the texture is
                // left as it was.
                if (null != uiIcon)
                {
                    _classIcon.mainTexture = uiIcon;
                }
                _label_name.text = Singleton<Account>.Instance.CurrentHeroData.HeroName;

                // Drawing from zero gives _isResetTime a value before RefreshBtnState reads it;
                // the real remaining time arrives in OnOpenWindow.
                _setSeasonTimer(0.0f);
                RefreshBtnState();

                // The stored mode defaults to 0 and is sent to the server at once, so the server
                // matches the local preference.
                var serachStep = PlayerPrefs.GetInt(string.Format("DeathmatchMatching_{0}", Singleton<Account>.Instance.AccountIDX), 0);
                _setMatchingInfo((byte)serachStep, true);
            }

            private void _onClickMatchingInfo(ButtonHandler buttonHandler)
            {
                _wigDeathmatchMatchingPopup.ShowPopup();
            }

            private void _onClickMatchingCheckBtn(ButtonHandler buttonHandler)
            {
                var matchingInfo = Singleton<Account>.Instance.MultiMatchContainer.HasMatching(PParam3.PParamData_One.MapType.MT_DeathMatch);

                // While a deathmatch matching is in progress, the mode cannot change: the player
                // is asked instead, Yes cancels the matching, and the stored mode stays as it was
                // either way.
                if (matchingInfo)
                {
                    var msgBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_MATCHINGTYPE_CHANGE), eMessageBox.YesNo
                    , "SndUI_Popup_01" // SND_CORRECT_ANSWER
                    , (byte)Cmd.SoundKind.KIND_UI, true, 980);
                    msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate ()
                    {
                        Logic.MultiMatch.Req_Matching_Cancel(PParam3.PParamData_One.MapType.MT_DeathMatch, null);
                    });
                    msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
                    return;
                }
                //MatchingMapType 0 랭킹1 매칭 0 , MatchingMapType 1 랭킹2 매칭1
                string key = string.Format("DeathmatchMatching_{0}", Singleton<Account>.Instance.AccountIDX);

                var serachStep = PlayerPrefs.GetInt(key, 0);
                // Toggles the mode: 0 becomes 1, and 1 or any other stored value becomes 0.
                if (serachStep == 0)
                {
                    serachStep = 1;
                }
                else
                {
                    serachStep = 0;
                }
                PlayerPrefs.SetInt(key, serachStep);
                // The new mode is only saved locally here; the flag makes _searchStart or
                // OnCloseWindow send it later.
                _serachStepFlag = true;
                _setMatchingInfo((byte)serachStep, false);
            }

            private void _setMatchingInfo(byte serachStep, bool sendPacket)
            {
                // The selection image is shown only for mode 0, and every other value hides it.
                if (serachStep == 0)
                {
                    _matchingSelectImg.SetActive(true);
                }
                else
                {
                    _matchingSelectImg.SetActive(false);
                }

                // The toggle path passes false, so no request goes out until a search starts or
                // the window closes.
                if (sendPacket)
                {
                    //Req
                    Logic.Deathmatch.Req_DeathMatch_SearchStep(serachStep);
                }
            }

            public override void update(float elapsed_time)
            {
                // Only the league tab keeps the countdown running; on the ranking tab the
                // remaining time does not advance.
                if(_currentTab == TabType.LeagueInfo)
                {                    
                    _leagueRamainTime -= elapsed_time;
                    if(_leagueRamainTime < 0)
                    {
                        // Once the count passes zero, it restarts from a full cycle instead of
                        // staying negative.
                        _leagueRamainTime = SharedConstants.RANK_DEATHMATCH_CALCULATE_CYCLE;
                    }

                    // Redraws only when the whole-second part changes: going from 12.9 to 12.4
                    // keeps 12 and skips the redraw, while going from 12.0 to 11.95 gives 11 and
                    // redraws.
                    if(_preLeagueRemainTime != (int)_leagueRamainTime)
                    {
                        _preLeagueRemainTime = (int)_leagueRamainTime;
                        _setSeasonTimer(_preLeagueRemainTime);
                    }     
                    _remainTimeLabel.enabled = false;
                }
            }

            protected override void OnOpenWindow()
            {
                base.OnOpenWindow();

                // Sets the tab toggle, then selects the tab; because OnCloseWindow resets
                // _currentTab to None, this selection is not skipped by the same-tab check.
                Utility.findChild(gameObject, "Tab_leagueInfo").GetComponent<UIToggle>().Set(true, true);
                _selectTab(TabType.LeagueInfo);

                // Hidden until RefreshUI decides whether placement progress must be shown.
                _rankRegistRootGO.SetActive(false);

                Logic.GameModeCommon.Req_ClosiongContentsData(ClosingContentsType.DeathMatch, delegate (RankContainer.ResetData resetData)
                {
                    // Subtracts the time since the reset data was received: a RemainTime of 3600
                    // seconds received 10 seconds ago gives 3590.
                    System.TimeSpan span = System.DateTime.UtcNow - resetData.ReceivedDataTime;
                    _leagueRamainTime = resetData.RemainTime - span.TotalSeconds;
                    _setSeasonTimer((float)_leagueRamainTime);
                });

                // The window starts with the popup closed and no pending mode change.
                _wigDeathmatchMatchingPopup.HidePopup();
                _serachStepFlag = false;
            }

            private void _setSeasonTimer(float remainder_time)
            {
                // Negative time is clamped to zero before it is checked.
                if(remainder_time < 0) remainder_time = 0;

                _isResetTime = Singleton<Account>.Instance.RankContainer.IsResetTime(remainder_time,                             
                                                                                                        SharedConstants.RANK_DEATHMATCH_CALCULATE_CYCLE,
                                                                                                        SharedConstants.RANK_DEATHMATCH_CALCULATE_BEFORE_CLOSE,
                                                                                                        SharedConstants.RANK_DEATHMATCH_CALCULATE_AFTER_CLOSE,
                                                                                                        ref _remain_startTime, 
                                                                                                        ref _remain_closeTime
                                                                                                        );
                // Outside the reset period, the label shows the countdown only if the text table
                // format has a {0} placeholder and no {1}; any other format leaves the label
                // empty.
                if (_isResetTime == false)
                {
                    string timeFormat = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DEATHMATCH_LEAGUE_REMAINTIME);
                    var strTimer = Utility.GetRemainTime(_remain_startTime);
                    if(timeFormat.Contains("{0}") && !timeFormat.Contains("{1}"))
                    {
                        _leagueFinishTimeLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DEATHMATCH_LEAGUE_REMAINTIME, strTimer);
                    }
                    else
                    {
                        _leagueFinishTimeLabel.text = string.Empty;
                    }
                    // The slider fills as the start time runs down: if the cycle minus the
                    // before-close span were 1000 and _remain_startTime were 250, the value would
                    // be 0.75.
                    _leagueFinishTimeSlider.value = 1 - (_remain_startTime / (SharedConstants.RANK_DEATHMATCH_CALCULATE_CYCLE - SharedConstants.RANK_DEATHMATCH_CALCULATE_BEFORE_CLOSE));
                }
                else
                {
                    // During the reset period, the season-over text is shown and the slider is
                    // full.
                    _leagueFinishTimeLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DEATHMATCH_SEASON_OVER);
                    _leagueFinishTimeSlider.value = 1;
                }                
            }

            protected override void OnCloseWindow()
            {
                base.OnCloseWindow();
                // Resetting the tab lets the next open select the league tab again.
                _currentTab = TabType.None;
                _leagueRamainTime = 0;
                if (_currency_tex_name != string.Empty)
                {
                    ResourceManager.unloadTexture(_enterCurrencyType.mainTexture);
                    _currency_tex_name = string.Empty;
                }

                // The stored ranking list is cleared, and the reward window is closed along with
                // this one.
                Singleton<Account>.Instance.RankContainer.ResetDeathmatchRankList();
                WinDeathmatchReward rewardWindow = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinDeathmatchReward>(WinID.DeathmatchReward);

                if (rewardWindow != null)
                {
                    rewardWindow.Close();
                }

                _wigDeathmatchMatchingPopup.HidePopup();

                // A mode that was toggled but never used for a search is sent to the server on
                // close.
                if (_serachStepFlag)
                {
                    var serachStep = PlayerPrefs.GetInt(string.Format("DeathmatchMatching_{0}", Singleton<Account>.Instance.AccountIDX), 0);
                    _setMatchingInfo((byte)serachStep, true);
                }
            }

            public override void OnDisappear()
            {
                base.OnDisappear();

                ValueNotification.Unregister(ValueNotification.Type.DeathMatchPVPTicket, _valueNotificationCallback);
            }

            public override bool OnTouchBackButton()
            {
                return base.OnTouchBackButton();
            }

            private void _selectTab(TabType tab)
            {
                // Reselecting the current tab does nothing, so no duplicate request goes out.
                if (_currentTab == tab) return;

                _currentTab = tab;
                switch (_currentTab)
                {
                    case TabType.LeagueInfo:
                        // The record labels stay hidden until the record request answers, and then
                        // RefreshUI fills them.
                        _enableDeathmatchValus(false);
                        _recordLoadingRoot.SetActive(false);
                        Logic.Deathmatch.ReqDeathMatchRecord(delegate ()
                        {
                            _enableDeathmatchValus(true);
                            RefreshUI();
                        }
                        );
                        break;
                    case TabType.RankInfo:
                        // The stored ranking list is cleared before the request; the callback
                        // ignores its argument, and RefreshUI reads the list from RankContainer.
                        Singleton<Account>.Instance.RankContainer.ResetDeathmatchRankList();
                        Logic.Deathmatch.ReqDeathMatchRankingList(delegate (List<DeathMatchRankData> data)
                        {
                            RefreshUI();
                        }
                        );
                        break;
                    default:
                        Logger.error("잘못된 텝이 선택되었습니다. {0} ", _currentTab);
                        break;
                }
            }

            private void _enableDeathmatchValus(bool enable)
            {
                _label_totalBattleCount.enabled = enable;
                _label_victoryPoint.enabled = enable;
                _label_winRate.enabled = enable;
                _label_rankingPoint.enabled = enable;
                _label_straightWin.enabled = enable;
                _label_ranking_count.enabled = enable;
            }

            public enum TabType
            {
                None,
                LeagueInfo,
                RankInfo
            }

            public void RefreshUI()
            {
                // Fills whichever tab is current; with TabType.None it does nothing.
                if(_currentTab == TabType.LeagueInfo)
                {
                    DeathMatchData record = Singleton<Account>.Instance.RankContainer.GetMyDeathMatchRecordData();

                    // Without a stored record, the league labels are left untouched.
                    if (null == record)
                    {
                        Logger.error("데스매치UI를 갱신 하려는데 Account에 데스매치 기록 정보가 세팅되 있지 않다.");
                        return;
                    }

                    string strRankCount = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DEATHMATCH_RECORD_VALUE_RANKCOUNT);
                    string strBattleCount = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DEATHMATCH_RECORD_VALUE_BATTLECOUNT);
                    string strPoint = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DEATHMATCH_RECORD_VALUE_POINT);
                    string strStraightWinCount = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DEATHMATCH_RECORD_VALUE_STRAIGHTWIN);

                    // Wins, losses and draws together make up the games played, which decide the
                    // placement display and the dashes below.
                    int totalPlayCount = record.Win + record.Lose + record.Draw;

                    // Below the required game count, the placement progress is shown, formatted
                    // with the games played followed by the required count.
                    if(totalPlayCount < SharedConstants.DEATHMATCH_ABLE_CLOSING_PLAYED)
                    {
                        _rankRegistRootGO.SetActive(true);

                        string strRegisteProgress = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DEATHMATCH_RECORD_LACK_PLAYCOUNT_PROGRESS);
                        _label_ranking_regist.text = string.Format(strRegisteProgress
                                                                                        , totalPlayCount
                                                                                        , SharedConstants.DEATHMATCH_ABLE_CLOSING_PLAYED
                                                                                    );

                        _autoUIWidgetCenterAlignment.Reposition();

                    }
                    else
                    {
                        _rankRegistRootGO.SetActive(false);
                    }                   

                    // A LastRank of 0 is shown as a dash.
                    if(0 == record.LastRank)
                    {
                        _label_ranking_count.text = "-";
                    }
                    else
                    {
                        _label_ranking_count.text = string.Format(strRankCount, (object)record.LastRank);
                    }

                    string strLevel = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DEATHMATCH_RECORD_LEVEL);

                    _label_level.text = string.Format(strLevel, (object)Singleton<Account>.Instance.CurrentHeroData.Level);

                    _label_battlepower.text = Singleton<Account>.Instance.CurrentHeroData.BattlePower.ToString("N0", Utility.GetCultureInfo());
                    
                    PParamData_One.Data_AllianceClasses classData = PParam.Instance.GetData_AllianceClasses(Singleton<Account>.Instance.CurrentHeroAllianceData.ClassesPParamID);

                    // If no class entry is found, the class icon and name are hidden rather than
                    // left showing old values.
                    if (classData != null)
                    {
                        _tex_deathmatchRank.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(classData.IconName);
                        _label_deathmatchRank.text = (StringTable.GetString((int)PParam._Table_ID.AllianceClasses, 0, Singleton<Account>.Instance.CurrentHeroAllianceData.ClassesPParamID));

                        _tex_deathmatchRank.enabled = true;
                        _label_deathmatchRank.enabled = true;
                    }
                    else
                    {
                        _tex_deathmatchRank.enabled = false;
                        _label_deathmatchRank.enabled = false;
                    }                   

                    // With no games played, each statistic label shows a dash instead of a
                    // formatted value.
                    _label_totalBattleCount.text = (totalPlayCount == 0) ? "-" : string.Format(strBattleCount, totalPlayCount, record.Win);                    

                    _label_victoryPoint.text = (totalPlayCount == 0) ? "-" : string.Format(strPoint, record.Point);

                    // The win rate is wins over games played, scaled by
                    // Constants.DIVIDE_VALUE_HUNDRED_INT and shown with two decimals and a percent
                    // sign; zero wins give 0.
                    float rate = record.Win == 0 || totalPlayCount == 0 ? 0.0f : ((float)record.Win / totalPlayCount) * Constants.DIVIDE_VALUE_HUNDRED_INT;
                    _label_winRate.text = totalPlayCount == 0 ? "-" : string.Format("{0:F2}%", rate);

                    // Ranking points come from Logic.Deathmatch.CalcRankPoint using wins, losses,
                    // draws and points, and are shown with the same point format as the victory
                    // points.
                    int rankPoint = Logic.Deathmatch.CalcRankPoint(record.Win, record.Lose, record.Draw, record.Point);

                    _label_rankingPoint.text = (totalPlayCount == 0) ? "-" : string.Format(strPoint, rankPoint);
                    _label_straightWin.text = (totalPlayCount == 0) ? "-" : string.Format(strStraightWinCount, record.Winingstreak);                    

                    RefreshBtnState();

                    // Stores the record's season index under a key per account and hero.
                    _isNewSeason(record);
                }
                else if (_currentTab == TabType.RankInfo)
                {
                    // The grid is cleared and rebuilt from the full stored ranking list on each
                    // refresh.
                    _clearRankDataList();
                    _createRankDataList(Singleton<Account>.Instance.RankContainer.GetDeathmatchRankingList());
                }
            }

            private void _showRewardPopup(Shared.DeathMatchData record)
            {
                // No popup is added without a last rank point, a last rank and a ranker total, and
                // the total check also keeps the percentage from dividing by zero.
                if (0 == record.LastRankPoint)
                    return;
                if (record.LastRank == 0)
                    return;
                if (record.LastTotalRanker == 0)
                    return;

                int group = 0;
                int rank = record.LastRank;
                // Percent is the rank's share of all rankers scaled by
                // Constants.DIVIDE_VALUE_HUNDRED_INT; rank 5 of 50 gives 0.1 times that constant.
                double percent = ((double)record.LastRank / (double)record.LastTotalRanker) * Constants.DIVIDE_VALUE_HUNDRED_INT;
                string str = string.Empty;
                foreach (var node in PParam.Instance.GetAllData_DeathMatchReward())
                {
                    var data = node.Value;
                    // RewardCalc 1 bands by absolute rank and 2 by percent, each as a range above
                    // MinValue and up to MaxValue inclusive; the first matching entry in table
                    // order wins, and only a percent match adds its description text.
                    if (1 == data.RewardCalc)
                    {
                        if (rank > data.MinValue && rank <= data.MaxValue)
                        {
                            group = data.RewardGroup;
                            break;
                        }
                    }
                    else if (2 == data.RewardCalc)
                    {
                        if (percent > data.MinValue && percent <= data.MaxValue)
                        {
                            group = data.RewardGroup;
                            str = StringTable.GetString((int)PParam._Table_ID.DeathMatchReward, 1, data.Index);
                            break;
                        }
                    }
                }

                // If no entry matches, the group stays 0 and no extra text is appended.
                string strTimeTable = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DEATHMATCH_REWARD_INFO), rank, percent) + str;
                Singleton<Manager>.Instance.AlarmPopupManager.AddDeathmatchRewardAlaram(group, strTimeTable);
            }

            private bool _isNewSeason(Shared.DeathMatchData record)
            {
                string key = string.Format("DeathMatchSeason_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID);
                // Returns true only the first time a season index is seen for this account and
                // hero, storing it; a season index of 0 matches the default and counts as already
                // seen.
                if (PlayerPrefs.GetInt(key, 0) == record.SeasonIDX)
                {
                    return false;
                }

                PlayerPrefs.SetInt(key, record.SeasonIDX);
                return true;
            }

            public void StopRankItemScroll()
            {
                this._rankGird.m_ReuseScrollView.StopScroll();
            }

            private void _clearRankDataList()
            {
                _rankGird.ClearItem();
            }

            private void _createRankDataList(List<DeathMatchRankData> rankDataList)
            {
                for (int i = 0; i < rankDataList.Count; i++)
                {
                    DeathmatchRankCellData data = new DeathmatchRankCellData();
                    data.Index = i;
                    data.RankData = rankDataList[i];

                    _rankGird.AddItem(data);
                }
                _rankGird.UpdateAllCellData();
            }

            public void AddRankData(DeathMatchRankData rankData, bool refreshCell = false)
            {
                // The new cell's index continues after the existing cells, so appended rows keep
                // their numbering; passing refreshCell false lets a caller add several rows before
                // a single refresh.
                int index = _rankGird.GetAllCellData().Count;

                DeathmatchRankCellData data = new DeathmatchRankCellData();
                data.Index = index;
                data.RankData = rankData;
                _rankGird.AddItem(data);

                if (refreshCell)
                {
                    _rankGird.UpdateAllCellData();
                }
            }

            private void _valueNotificationCallback(int amount)
            {
                // Ignored while the window is not active.
                if (!IsActive())
                {
                    return;
                }

                RefreshBtnState();
            }

            public void RefreshBtnState()
            {
                if (false == IsActive())
                {
                    return;
                }
                bool enableBTN = false;

                // The search button is enabled when deathmatch is opened by an open event or the
                // map is open at all times, and disabled whenever the player holds no PvP ticket.
                var openEventValue = Singleton<Account>.Instance.OpenEventContainer.IsOpendContents(PParam3.PParamData_One.OpenEventType.OET_Deathmatch);
                if (openEventValue)
                {
                    enableBTN = true;
                }

                var allTimeValue = Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen(PParam3.PParamData_One.MapType.MT_DeathMatch);
                if (allTimeValue)
                {
                    enableBTN = true;
                }

                if (0 == Singleton<Account>.Instance.getCurrency(CurrencyType.DeathMatchPVPTicket))
                {
                    enableBTN = false;
                }
               
                _searchBtnHandler.IsEnabled = enableBTN;

                // The entry cost label always shows one ticket.
                _enterCurrencyAmount.text = string.Format("X {0}", 1);

                // During the reset period only the button's sprite and label colouring show it as
                // off; _searchStart itself refuses the search in that period.
                if (_isResetTime)
                {
                    enableBTN = false;                  
                }
                Utility.SetColorAtButtonSpriteAndLabels(((Component)this._searchBtnHandler).gameObject, enableBTN, true, "button_1_3", "button_1_2");
            }          

            private void _searchStart()
            {
                // In the reset period, a system message with the time until close is shown instead
                // of searching.
                if (_isResetTime)
                {
                    //시그널 메시지
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(/*월드시스템 메시지, DeathMatchSeasonEnd %S*/313847, Utility.GetRemainTime(_remain_closeTime));
                    return;
                } 

                CurrencyType currency = CurrencyType.DeathMatchPVPTicket;
                // With no ticket, a notice box names the missing currency and the search stops.
                if (0 == Singleton<Account>.Instance.getCurrency(currency))
                {
                    string strCurrency = string.Format("{0}{1}", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_CURRENCY_NAME_DEATHMATCH_PVP_TICKET), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NAD_MSG_LACK_COST));
                    string strLackCost = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DEATHMATCH_INFO_LACK_COST);
                    strLackCost = string.Format(strLackCost, strCurrency);
                    
                    string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                    MessageBox msgbox = SingletonMB<MessageBoxManager>.Instance.Show(title, strLackCost, eMessageBox.OK
                        , "SndUI_Popup_01" // SND_CORRECT_ANSWER
                        , (byte)Cmd.SoundKind.KIND_UI, true, 980);
                    return;
                }

                // A pending mode change is sent before the matching request, so the search uses
                // the current choice.
                if(_serachStepFlag)
                {
                    var serachStep = PlayerPrefs.GetInt(string.Format("DeathmatchMatching_{0}", Singleton<Account>.Instance.AccountIDX), 0);
                    _setMatchingInfo((byte)serachStep, true);
                    _serachStepFlag = false;
                }

                // The window closes once the matching request reports back through the callback.
                Logic.Deathmatch.Req_MatchingDeathMatch(PParam3.PParamData_One.MapType.MT_DeathMatch, PParam3.PParamData_One._ID_Map.WM_Colosseum_01, ()=>
                {
                    Close();
                });
            }            
        }
    }    
}
