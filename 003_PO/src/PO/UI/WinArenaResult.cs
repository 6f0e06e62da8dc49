/*
 * Builds the arena result window: it shows the victory, defeat or draw effects, the rewards, the
 * per-player scores and the experience gain, and then plays them as a timed sequence. SetResult is
 * the entry point. It resets both tab widgets, finds the local hero's alliance in the results and
 * fills the totals, rewards and player rows from that alliance's entry. It fills the scores for
 * every alliance and finally calls _InitAniData. That method chains animation step-end callbacks
 * so that each finished step starts the next widget count-up at the speed of the following step.
 */
namespace PO.UI
{
    using System;
    using System.Collections.Generic;
    using Logic;
    using Network;
    using Shared;
    using UnityEngine;

    public class WinArenaResult : WindowBase
    {
        public WinArenaResult() : base(WinID.ArenaResult, UpdateType.Update)
        { }

        /// <summary>
        /// Step indices passed as ints to the animation controller; each callback in _InitAniData
        /// is keyed by the step that just ended and starts the work of the following one.
        /// </summary>
        public enum ANI_STEP
        {
            RESULT_TEXT_WIN = 0,
            RESULT_TEXT_LOSE = 1,
            SHOW_WINDOW = 2,
            PLAY_TIME = 3,
            INCREASE_GAUZEBAR = 4,
            INCREASE_SCORE = 5,
            INCERASE_WIN_REWARD = 6,
            INCREASE_MVP_REWARD = 7,
            INCREASE_INVITE_REWARD = 8,
            TEAM_DATA = 9,
            BUTTON = 10,
        }
        
        [SerializeField] private GameObject _tab_TotalInfo;
        [SerializeField] private GameObject _tab_PlayInfo;
        [SerializeField] private WigArenaResult_TotalInfo _wigTotalInfo;
        [SerializeField] private WigArenaResult_PlayerInfo _wigPlayInfo;
        [SerializeField] private UISprite _gameResult;
        [SerializeField] private UISprite _spriteResultText; 
        [SerializeField] private GameObject _exitBtn;

        /// <summary>
        /// Seconds left on the countdown set by SetRemainTime; update lowers it each frame and
        /// stops at zero.
        /// </summary>
        private double _remain_time = 0;

        /// <summary>
        /// Whole-second value of the countdown from the last update, starting at -1 so the first
        /// tick always differs.
        /// </summary>
        private int _preRemainTime = -1;
        [SerializeField] private DungeonResult_AnimationController _animationController = null;
        [SerializeField] private Animation _animation = null;
        [SerializeField] private GameObject _objWindow;
        [SerializeField] private UIToggle _toggleTotalInfo;

        /// <summary>
        /// Result effects created once in Awake; _setResult hides all of them and then enables at
        /// most one.
        /// </summary>
        private GameObject _objDrawFX;
        private GameObject _objVictoryFX;
        private GameObject _objDefeatFX;
        private GameObject _objLevelUpBarFX;

        /// <summary>
        /// Becomes true after the first _InitAniData call, so later results replay the first
        /// animation instead of initialising the controller again.
        /// </summary>
        private bool _isPreOpen = false;

        /// <summary>
        /// Registers the two tab buttons and the exit button, and creates the three result effects
        /// under this window, anchored to the result text sprite.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_tab_TotalInfo).UseTab();
            ButtonHandler.Click(_tab_PlayInfo).UseTab();
            ButtonHandler.Click(_exitBtn, this._onClickExit);

            this._objDrawFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_RVR_Draw", this.transform, this._spriteResultText);
            this._objDefeatFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_RVR_Defeat", this.transform, this._spriteResultText);
            this._objVictoryFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_RVR_Victory", this.transform, this._spriteResultText, 0, -1);
        }

        /// <summary>
        /// In power-save mode the panel depth is reset each time the window finishes opening,
        /// through SetDepthForPowerSave.
        /// </summary>
        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
            if (PowerSaveMode.IsPowerSaveModeOn())
            {
                SetDepthForPowerSave();
            }
        }

        /// <summary>
        /// Does nothing without an Animation component. A loss skips ahead at once, and a win
        /// advances the steps itself when the win text ends. The window body and the exp bar stay
        /// hidden until the result text step finishes.
        /// </summary>
        private void _InitAniData(bool isWin)
        {
            if (this._animation == null)
            {
                return;
            }
            _spriteResultText.enabled = true;
            
            if (this._isPreOpen)
            {
                this._animationController.PlayFirstAni();
            }
            else
            {
                this._animationController.InitAniData(this._animation);
            }
            this._isPreOpen = true;
            // For a non-win, SkipAni is called right after setup, so the RESULT_TEXT_LOSE end
            // callback is what reveals the window.
            if (isWin == false)
            {
                this._animationController.SkipAni();
            }

            _objWindow.SetActive(false);
            _wigPlayInfo.SetActiveExpProgress(false);

            // 결과 텍스트
            this._animationController.AddAniStepEndCallback((int) ANI_STEP.RESULT_TEXT_WIN, () => {
                // Both result-text callbacks are always registered, so each one checks isWin and
                // acts only for its own outcome.
                if (isWin == false)
                {
                    return;
                }
                
                _spriteResultText.enabled = false;
                _objWindow.SetActive(true);
                
                this._animationController.NextAniStep();
                this._animationController.SkipAni();
            });
            this._animationController.AddAniStepEndCallback((int) ANI_STEP.RESULT_TEXT_LOSE, () => {
                if (isWin)
                {
                    return;
                }
                _spriteResultText.enabled = false;
                _objWindow.SetActive(true);
            });
            
            // 플레이 시간
            this._animationController.AddAniStepEndCallback((int) ANI_STEP.SHOW_WINDOW, () => {
                this._wigTotalInfo.IncreasePlayTime();

                var playTimeMoveSpeed = this._animationController.GetCurAniStepRangeSecond((int) ANI_STEP.PLAY_TIME);
                this._wigTotalInfo.SetPalyTimeIncreaseSpeed(playTimeMoveSpeed);
                
                // 경험치 게이지 오픈
                _wigPlayInfo.ProgressRun();
                _wigPlayInfo.SetActiveExpProgress(true);
            });
            
            // 게이지바 증가
            this._animationController.AddAniStepEndCallback((int) ANI_STEP.PLAY_TIME, () => {
                this._wigTotalInfo.IncreasePlayTimeDone();
                this._wigTotalInfo.IncreaseProgressBar();
                
                var progressMoveSpeed = this._animationController.GetCurAniStepRangeSecond((int) ANI_STEP.INCREASE_GAUZEBAR);
                this._wigTotalInfo.SetProgressSpeed(progressMoveSpeed);
            });

            // 점수증가
            this._animationController.AddAniStepEndCallback((int)ANI_STEP.INCREASE_GAUZEBAR, () => {
                this._wigTotalInfo.ProgressBarDone();
                this._wigTotalInfo.IncreaseTeamScore();

                var scoreMoveSpeed = this._animationController.GetCurAniStepRangeSecond((int) ANI_STEP.INCREASE_SCORE);
                this._wigTotalInfo.SetTeamScoreSIncreaSepeed(scoreMoveSpeed);

                this._wigTotalInfo.IncreaseGainExp();
                this._wigTotalInfo.IncreaseGainBeyondExp();
                this._wigTotalInfo.IncreaseGainGuildWarPoint();
            });
            
            // 점수 증가 종료
            this._animationController.AddAniStepEndCallback((int) ANI_STEP.INCREASE_SCORE, () => {
                this._wigTotalInfo.InCreaseTeamScoreDone();
                
                // 획득 보상 증가
                this._wigTotalInfo.IncreaseFirstReward();
                
                var rewardSpeed = this._animationController.GetCurAniStepRangeSecond((int) ANI_STEP.INCERASE_WIN_REWARD);
                this._wigTotalInfo.SetSpeedFirstReward(rewardSpeed);
            });

            // 승리 보자 완료
            this._animationController.AddAniStepEndCallback((int) ANI_STEP.INCERASE_WIN_REWARD, () => {
                this._wigTotalInfo.SetCompleteFirstReward();
                if (this._wigTotalInfo.GetRewardCount() <= 1)
                {
                    this._animationController.JumpToAniStep((int) ANI_STEP.TEAM_DATA);
                    return;
                }

                var rewardSecondSpeed = this._animationController.GetCurAniStepRangeSecond((int) ANI_STEP.INCREASE_MVP_REWARD);
                this._wigTotalInfo.IncreaseSecondReward();
                this._wigTotalInfo.SetSpeedSecondReward(rewardSecondSpeed);
            });

            // MVP 보상
            this._animationController.AddAniStepEndCallback((int) ANI_STEP.INCREASE_MVP_REWARD, () => {
                this._wigTotalInfo.SetCompleteSecondReward();
            });
            
            // 초대 보상
            this._animationController.AddAniStepEndCallback((int) ANI_STEP.INCREASE_INVITE_REWARD, () => {
                this._wigTotalInfo.IncreaseInviteReward();
                // 아직 초대 보자에 대한 연출 스피드 정보가 없어서 winrewardspeed로 사용..
                var rewardSpeed = this._animationController.GetCurAniStepRangeSecond((int) ANI_STEP.INCERASE_WIN_REWARD);
                this._wigTotalInfo.SetSpeedInviteReward(rewardSpeed);
                this._wigTotalInfo.SetCompleteSecondReward();
            });
        }

        /// <summary>
        /// Frame tick that only keeps the countdown. For example, _remain_time 3.2 minus a 0.5 tick
        /// gives 2.7, truncated to 2, and _preRemainTime changes from 3 to 2.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_remain_time > 0)
            {
                _remain_time -= elapsed_time;

                if (_remain_time <= 0)
                {
                    _remain_time = 0;
                }

                int pre_min = (int)_remain_time;

                if (pre_min != _preRemainTime)
                {
                    _preRemainTime = pre_min;
                }
            }
        }

        public void SetRemainTime(int remainTime)
        {
            _remain_time = remainTime;
        }

        /// <summary>
        /// Call order matters here. The widgets are cleared first, then filled from the local
        /// hero's alliance entry and the scores of all alliances, and the animation is built last.
        /// clearType stays GCT_None when no entry matches the hero's alliance, and the animation
        /// then runs as a non-win.
        /// </summary>
        public void SetResult(string guid_matchid, List<ArenaResult> result_datas, int playTimeSec)
        {
            _toggleTotalInfo.Set(true);
            
            // 팀전투 종합 화면의 정보 초기화.
            _wigTotalInfo.Init();
            _wigTotalInfo.InitFX();
            _wigTotalInfo.SetPlayTime(playTimeSec);
            _wigTotalInfo.ClearAll();
            
            _wigPlayInfo.ClearAll();
            
            // 게임 Clear시 히어로 정보 리스트
            var arenaPlayerList = Account.Instance.ArenaContainer;
            // Looks up the local hero by HIDX to learn which alliance's entry belongs to this
            // player.
            ArenaPlayerInfo myHeroInfo = arenaPlayerList.GetPlayerInfo(Account.Instance.CurrentHeroData.HIDX);
            if (myHeroInfo == null)
            {
                Logger.error("팀전투 결과에서 내 히어로를 찾을 수 없다!!");
            }

            PParam3.PParamData_One.GameClearType clearType = PParam3.PParamData_One.GameClearType.GCT_None;
            for (int i = 0; i < result_datas.Count; i++)
            {
                if (result_datas[i].AllianceType == (byte) myHeroInfo.AllianceType)
                {
                    clearType = (PParam3.PParamData_One.GameClearType) result_datas[i].ClearType;
                    this._setResult(clearType);
                    this._addReward((PParam3.PParamData_One.GameClearType) result_datas[i].ClearType, result_datas[i].ArenaHeroList);
                    this._addPlayerResultInfo(result_datas[i].Score, result_datas[i].ArenaHeroList);
                }
                
                // Runs for every alliance, not only the player's own, so the totals tab shows
                // every team's score.
                _wigTotalInfo.SetScore((AllianceType) result_datas[i].AllianceType, result_datas[i].Score);
            }
            
            this._setPlayerResultInfo(result_datas);
            
            this._InitAniData(clearType == PParam3.PParamData_One.GameClearType.GCT_Win);
        }

        /// <summary>
        /// 결과의 승패 연출을 설정해준다.
        /// </summary>
        private void _setResult(PParam3.PParamData_One.GameClearType result)
        {
            this._objDrawFX.SetActive(false);
            this._objVictoryFX.SetActive(false);
            this._objDefeatFX.SetActive(false);
            string textName = string.Empty;
            switch (result)
            {
                case PParam3.PParamData_One.GameClearType.GCT_Win:
                    _objVictoryFX.SetActive(true);
                    textName = "Victory_txt";
                    break;
                case PParam3.PParamData_One.GameClearType.GCT_Lose:
                    _objDefeatFX.SetActive(true);
                    textName = "Defeat_txt";
                    break;
                case PParam3.PParamData_One.GameClearType.GCT_Draw:
                    _objDrawFX.SetActive(true);
                    textName = "Draw_txt";
                    break;
            }

            _spriteResultText.spriteName = textName;
            _gameResult.spriteName = textName;
        }

        /// <summary>
        /// Adds up to three rewards in this order: win or join, then MVP, then invite. The count
        /// added decides whether _InitAniData plays the MVP and invite steps. The method stops
        /// early, with no rewards, when the arena reward row is missing.
        /// </summary>
        private void _addReward(PParam3.PParamData_One.GameClearType result, List<ArenaHeroResult> playerInfoList)
        {
            PParam3.PParamData_One.Data_RVRReward rvrReward = PParam.Instance.GetData_RVRReward((int) PParam3.PParamData_One._ID_RVRReward.RVR_Reward_Arena);
            if (rvrReward == null)
            {
                Logger.error("WinArenaResult._addReward 보상 데이터를 찾을 수 없다. ID : {0}", PParam3.PParamData_One._ID_RVRReward.RVR_Reward_Arena);
                return;
            }

            // Only a win gets the win reward group. Lose, draw and none all get the join reward
            // group.
            if (result == PParam3.PParamData_One.GameClearType.GCT_Win)
            {
                var winRewardInfo = PParam.Instance.GetData_RewardGroupInfo((int) rvrReward.Reward_Win);
                if (winRewardInfo != null)
                {
                    // 승리 보상 정보
                    _wigTotalInfo.AddReward(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ARENA_REWARD_WIN), winRewardInfo.RewardMax, "Item/reward_box_03", winRewardInfo.RewardParam, true);
                }
            }
            else
            {
                var joinRewardInfo = PParam.Instance.GetData_RewardGroupInfo((int) rvrReward.Reward_Join);
                if (joinRewardInfo != null)
                {
                    // 참여 보상 정보
                    _wigTotalInfo.AddReward(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ARENA_REWARD_JOIN), joinRewardInfo.RewardMax, "Item/reward_box_02", joinRewardInfo.RewardParam, true);
                }
            }

            // Find returns the first hero flagged MVP, and the MVP reward is added only when that
            // hero is the local one.
            var mvpPlayer = playerInfoList.Find((x) => {return x.bMvp;});
            if (mvpPlayer != null)
            {
                if (Account.Instance.CurrentHeroData.HIDX == mvpPlayer.HIDX)
                {
                    var mvpRewardInfo = PParam.Instance.GetData_RewardGroupInfo((int) rvrReward.Reward_Mvp);
                    if (mvpRewardInfo != null)
                    {
                        // MVP보상 정보
                        _wigTotalInfo.AddReward(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ARENA_REWARD_MVP), mvpRewardInfo.RewardMax, "Currency/ETC_Union_Coin", mvpRewardInfo.RewardParam, true);
                    }
                }   
            }

            // The invite reward depends on the local hero's own entry having isRecruitInvited set.
            var invitePlayer = playerInfoList.Find(x => x.HIDX == Account.Instance.CurrentHeroData.HIDX);
            if (invitePlayer != null)
            {

                if (invitePlayer.isRecruitInvited)
                {
                    var inviteRewardInfo = PParam.Instance.GetData_RewardGroupInfo((int) rvrReward.Reward_Invite);
                    if (inviteRewardInfo != null)
                    {
                        // 초대 보상 정보
                        string iconName = string.Empty;

                        // Item rewards take their icon from the item table, and other reward types
                        // use the currency cost-type icon. The icon name stays empty when neither
                        // lookup finds data.
                        if (inviteRewardInfo.RewardType == (int) PParam3.PParamData_One.CostType.DYNAMIC_ITEM)
                        {
                            var itemID = (PParam3.PParamData_One._ID_Item) inviteRewardInfo.RewardParam;
                            var itemInfo = PParam.Instance.GetData_Item((int) itemID);
                            if (itemInfo != null)
                            {
                                iconName = itemInfo.IconName;
                            }
                        }
                        else
                        {
                            var costTypeInfo = CurrencyContainer.GetCostTypeInfo((PParam3.PParamData_One.CostType)inviteRewardInfo.RewardType, inviteRewardInfo.RewardParam);
                            if (costTypeInfo != null)
                            {
                                iconName = costTypeInfo.Icon;
                            }
                        }

                        _wigTotalInfo.AddReward(
                            string.Format("[00c4ff]{0}[-]", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_MACHING_INVITE_REWARD)),
                            inviteRewardInfo.RewardMax,
                            iconName,
                            inviteRewardInfo.RewardParam,
                            true);

                    }
                }
            }
        }

        /// <summary>
        /// Turns scores into whole percentages that try to add up to 100. Each share is floored,
        /// and the leftover points go one at a time to the players with the largest fractional
        /// parts. For example, with scores 1 and 2 out of 3 the floors are 33 and 66 and the
        /// remainders are .33 and .67, so the single leftover point goes to the second player,
        /// giving 33 and 67. With a zero sum every player gets 0 and no remainders are recorded.
        /// </summary>
        private void SetScoreList(ref List<ArenaHeroResult> playerInfos, ref List<int> palyerInfoPercentList, int allPlayerScoreSum)
        {
            int addedPercent = 0;
            int restPercent = 0;
            int playerInfoCnt = playerInfos.Count;
            Dictionary<int, float> playerPercentInfo = new Dictionary<int, float>();
            if (playerInfoCnt == 0)
            {
                return;
            }
            for (int i = 0; i < playerInfoCnt; i++)
            {
                float playerPercent = 0f;
                // 나누기 오류만 안나면 됨.
                if (allPlayerScoreSum != 0)
                {
                    float rawPercent = (((float) playerInfos[i].Score) * 100.0f) / allPlayerScoreSum;
                    playerPercent = (int) rawPercent;
                    rawPercent -= playerPercent;

                    playerPercentInfo.Add(i, rawPercent);
                }

                playerPercent = Mathf.Floor(playerPercent);
                palyerInfoPercentList.Add((int) playerPercent);
                addedPercent += (int) playerPercent;
            }

            restPercent = 100 - addedPercent;
            // Orders player indices by remainder, highest first, which sets who receives the
            // leftover points.
            var sortedList = playerPercentInfo.Sort((KeyValuePair<int, float> firstPair, KeyValuePair<int, float> nextPair) =>
            {
                return nextPair.Value.CompareTo(firstPair.Value);
            });

            var sortingIndexList = new List<int>();
            foreach (KeyValuePair<int, float> pair in sortedList)
            {
                sortingIndexList.Add(pair.Key);
            }

            while (restPercent > 0 && sortingIndexList.Count > 0)
            {
                for (int i = 0; i < sortingIndexList.Count; i++)
                {
                    if (restPercent <= 0)
                    {
                        break;
                    }

                    var index = sortingIndexList[i];

                    // 같은 퍼센트 값들이 있으면 한번에 채워줘야한다.
                    if (_isAfterValueAllSame(palyerInfoPercentList, i, sortingIndexList))
                    {
                        restPercent = 0;
                        break;
                    }

                    // 순차적으로 +1 해준다.
                    palyerInfoPercentList[index] += 1;
                    restPercent--;
                }
            }
        }

        /// <summary>
        /// 지정한 인덱스 이하에 값이 모두 동일한가
        /// </summary>
        private bool _isAfterValueAllSame(List<int> playerInfoPercentLists, int index, List<int> sortingIndexs)
        {
            // Walks the players in sorted order from the given position and compares each
            // neighbour's floored percent. Players still at 0 are passed over. It returns false as
            // soon as two differ, and with one player or none it returns false at once.
            if (playerInfoPercentLists.Count <= 1)
            {
                return false;
            }

            var value = playerInfoPercentLists[index];

            for (int i = index; i < sortingIndexs.Count - 1; i++)
            {
                var firstIndex = sortingIndexs[i];
                var nextIndex = sortingIndexs[i + 1];

                var firstValue = playerInfoPercentLists[firstIndex];
                var nextValue = playerInfoPercentLists[nextIndex];

                // 다음께 0이면 퍼센트가 할당되지 않은 상태다.
                if (nextValue == 0)
                {
                    continue;
                }

                if (firstValue != nextValue)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sorts the given hero list in place, highest score first, so _setPlayerResultInfo later
        /// sees the same list already ordered. The local hero's row also sets up the exp bar, the
        /// gain values and the hot-time buff icons.
        /// </summary>
        private void _addPlayerResultInfo(int totalScore, List<ArenaHeroResult> playerInfoList)
        {
            // 스코어 내림차순으로 정렬.
            playerInfoList.Sort((d1, d2) =>
            {
                return d2.Score.CompareTo(d1.Score);
            });

            for (int i = 0; i < playerInfoList.Count; i++)
            {
                // True only for the last, lowest-scoring row.
                bool showExceptionUi = (i >= (playerInfoList.Count - 1));

                var isMine = Account.Instance.CurrentHeroData.HIDX == playerInfoList[i].HIDX;
                // The score share is floored after scaling by Constants.DIVIDE_VALUE_HUNDRED_INT,
                // and it is 0 when the team total is 0.
                var scorePercent = (totalScore == 0 ? 0 : Mathf.FloorToInt((float) playerInfoList[i].Score / (float) totalScore * Constants.DIVIDE_VALUE_HUNDRED_INT));
                var score = playerInfoList[i].Score;
                
                this._wigTotalInfo.AddPlayerResultInfo((PParam3.PParamData_One._ID_Hero) playerInfoList[i].HeroPParamID, playerInfoList[i].HeroName, playerInfoList[i].KillCount, score, isMine, playerInfoList[i].bMvp, scorePercent, showExceptionUi);
                
                if (isMine)
                {
                    var hero = World.Instance.getMainHero();
                    // Defaults of level 1 and zero exp apply when no Arena game mode is active.
                    // Otherwise the values saved on entering the arena are used, so the bar starts
                    // from the state before the match.
                    var preLevel = 1;
                    var preExp = 0;
                    long preBeyondExp = 0;
                    int preAwakenLevel = 1;
                    long preAwakenExp = 0;
                    var mode = World.Instance.getGameMode<PO.GameMode.Arena>();
                    if (mode != null)
                    {
                        preLevel = mode.EnterPreviousLevel;
                        preExp = mode.EnterPreviousExp;
                        preBeyondExp = mode.EnterPreviousBeyondExp;
                        preAwakenLevel = mode.EnterPreviousAwakenLevel;
                        preAwakenExp = mode.EnterPreviousAwakenExp;
                    }
                    
                    var dikLevelExpTable = PParam.Instance.GetAllData_ExpTable();
                    int heroEndExp, heroExp;
                    // Three exp scales are handled here. At or above the hero max level the awaken
                    // exp range is used. At or above the exp table's entry count the beyond levels
                    // are used. Below that the normal exp table is used. In every case both values
                    // are relative to the start of the current level.
                    if (preLevel >= Account.GetHeroMaxLevel())
                    {
                        if (preAwakenLevel < Account.Instance.AwakenData.AwakenLevel)
                        {
                            // 갯수의 차이나 있으면 적용받은 각성 정보를 이전값으로 세팅해준다.
                            Logic.Account.CalculateAwakenExp(preAwakenLevel);
                        }

                        heroEndExp = (int) (Account.GetAwakenEndExp() - Account.GetAwakenStartExp());
                        heroExp = (int) (preAwakenExp - Account.GetAwakenStartExp());
                    }
                    else if (preLevel >= dikLevelExpTable.Count)
                    {
                        // The level is rebased into the beyond-level numbering, and this rebased
                        // value is also what SetExpProgressData receives.
                        preLevel = preLevel - dikLevelExpTable.Count;
                        
                        heroEndExp = (int) this._GetEndBeyondExp(preLevel);
                        heroExp = (int) (preBeyondExp - this._GetStartBeyondExp(preLevel));
                    }
                    else
                    {
                        // For example, with table entries of 100 for level 1 and 250 for level 2,
                        // preLevel 2 and preExp 180 give a range of 150 with 80 already filled.
                        heroEndExp = this._GetEndExp(preLevel) - this._GetStartExp(preLevel);
                        heroExp = preExp - this._GetStartExp(preLevel);
                    }

                    var finalGetExp = playerInfoList[i].nRewardExp;
                    // Beyond exp replaces the normal reward in the progress bar when it is
                    // positive, because that is the scale the bar uses after max level.
                    if (playerInfoList[i].nRewardBeyondExp > 0)
                    {
                        finalGetExp  = playerInfoList[i].nRewardBeyondExp;
                    }
                    
                    _wigPlayInfo.SetExpProgressData(heroExp, finalGetExp, heroEndExp, preLevel, preAwakenLevel);
                    
                    _wigTotalInfo.SetGainExp(playerInfoList[i].nRewardExp, playerInfoList[i].nRewardBeyondExp, false);
                    
                    _wigTotalInfo.SetGainGuildWarPoint(playerInfoList[i].WarPoint);
                    Buff.Manager buffManager = hero.get().getBuffManager();
                    bool bIsExpHotTime = buffManager.HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_HotTime_ExpBoost);
                    bool bIsBeyondExpHotTime = buffManager.HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_HotTime_BeyondExpBoost);
                    _wigTotalInfo.SetBuffIconState(bIsExpHotTime, bIsBeyondExpHotTime);
                }
            }
        }

        /// <summary>
        /// Caps the gain so the accumulated exp does not pass the max level's requirement. For
        /// example, a requirement of 1000 with preExp 900 and gain 300 gives 1200, which is 200
        /// over, so 100 is returned. A hero already at max level with a positive gain returns 0 and
        /// sets isFullExp.
        /// </summary>
        private int _GetLastGainExp(int gainExp, int preLevel, int preExp, ref bool isFullExp)
        {
            int maxLevel = Account.GetHeroMaxLevel();
            int requireExp = 0;
            if (PParam.Instance.GetData_ExpTable(maxLevel) != null)
            {
                requireExp = PParam.Instance.GetData_ExpTable(maxLevel).Exp;
            }
            int accumulateExp = preExp + gainExp;
            if (preLevel >= maxLevel)
            {
                if (gainExp > 0)
                {
                    isFullExp = true;
                    gainExp = 0;
                }
            }
            else
            {
                if (accumulateExp >= requireExp)
                {
                    int exceedValue = accumulateExp - requireExp;
                    gainExp = (int)Mathf.Clamp(gainExp - exceedValue, 0, int.MaxValue);
                }
            }

            return gainExp;
        }

        /// <summary>
        /// Returns the table's cumulative exp for this level, or -1 when the level has no row.
        /// </summary>
        private int _GetEndExp(int heroLevel)
        {
            PParam3.PParamData_One.Data_ExpTable data_ExpTable = PParam.Instance.GetData_ExpTable(heroLevel);
            if (data_ExpTable != null)
            {
                return data_ExpTable.Exp;
            }

            return -1;
        }

        /// <summary>
        /// The previous level's value marks where this level starts, and level 1 or below starts at
        /// 0.
        /// </summary>
        private int _GetStartExp(int heroLevel)
        {
            int tmpLevel = heroLevel - 1;
            if (tmpLevel <= 0)
            {
                return 0;
            }

            PParam3.PParamData_One.Data_ExpTable data_ExpTable = PParam.Instance.GetData_ExpTable(tmpLevel);
            if (data_ExpTable != null)
            {
                return data_ExpTable.Exp;
            }

            return -1;
        }

        /// <summary>
        /// Adds DemandBeyondExp for every beyond level up to and including level. The early break
        /// assumes that entries come in ascending key order. For example, demands of 10, 20 and 30
        /// for levels 1 to 3 give 30 at level 2.
        /// </summary>
        private long _GetEndBeyondExp(int level)
        {
            long result = 0;
            var data = PParam.Instance.GetAllData_BeyondLevel();
            if (data != null)
            {
                foreach (var tmpData in data)
                {
                    if (tmpData.Key > level)
                    {
                        break;
                    }

                    result += tmpData.Value.DemandBeyondExp;
                }
            }

            return result;
        }

        /// <summary>
        /// Same as _GetEndBeyondExp but excluding level itself, so level 2 with the demands above
        /// gives 10, and the range for that level is 20. Levels of 1 or below return 0.
        /// </summary>
        private long _GetStartBeyondExp(int level)
        {
            if (level - 1 <= 0)
            {
                return 0;
            }
            
            long result = 0;
            var data = PParam.Instance.GetAllData_BeyondLevel();
            if (data != null)
            {
                foreach (var tmpData in data)
                {
                    if (tmpData.Key >= level)
                    {
                        break;
                    }

                    result += tmpData.Value.DemandBeyondExp;
                }
            }

            return result;
        }

        /// <summary>
        /// Fills the play-info tab with each alliance's score, hero list and clear type. The
        /// player's own alliance list arrives here already sorted by _addPlayerResultInfo.
        /// </summary>
        private void _setPlayerResultInfo(List<ArenaResult> result_datas)
        {
            for (int i = 0; i < result_datas.Count; i++)
            {
                AllianceType allianceType = (AllianceType) result_datas[i].AllianceType;
                _wigPlayInfo.SetPlayerResult(allianceType, result_datas[i].Score, result_datas[i].ArenaHeroList);
                _wigPlayInfo.SetResult(allianceType, (PParam3.PParamData_One.GameClearType) result_datas[i].ClearType);
            }
        }

        /// <summary>
        /// Clears both tab widgets so the next SetResult starts from an empty window.
        /// </summary>
        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
            _wigPlayInfo.ClearAll();
            _wigTotalInfo.ClearAll();
        }


        //버튼 콜백
        private void _onClickExit(ButtonHandler btnhandler)
        {
            // Leaving the window starts the change back to the last field map, as recorded by
            // World.
            PO.Logic.Map.prepareChangeField(World.Instance.LastestFieldMapInfo);
        }

        /// <summary>
        /// The escape key behaves exactly like the exit button, with no handler passed.
        /// </summary>
        public override void OnEscapeKeyByListner()
        {
            this._onClickExit(null);
        }
        
        /// <summary>
        /// Gives the panel a fixed depth and a fixed starting render queue. The panel depths are
        /// recalculated only when the UI Manager instance exists. The method does nothing if this
        /// object has no UIPanel.
        /// </summary>
        public void SetDepthForPowerSave()
        {
            // 팝업에 대한 예외로 창 오픈시에 뎁스를 재설정해준다.
            UIPanel panel = this.gameObject.GetComponent<UIPanel>();
            if (panel != null)
            {
                panel.depth = 780;
                panel.renderQueue = UIPanel.RenderQueue.StartAt;
                panel.startingRenderQueue = 8000;
                if (Manager.Instance != null)
                {
                    Manager.RecalculatePanelDepth(this.gameObject);
                }
            }
        }
    }
}
