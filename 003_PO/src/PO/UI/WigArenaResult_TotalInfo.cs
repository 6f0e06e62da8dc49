/*
 * Builds the arena match result panel: both teams' scores on progress bars with counting numbers,
 * the play time, the experience gained in one of two layouts, guild war points, reward rows and
 * one row per player. Callers first load the data with SetScore, SetPlayTime, SetGainExp,
 * AddReward and AddPlayerResultInfo. They then drive each animation in steps: set a speed, start
 * it with an Increase or Run method, and end it with the matching Done or Complete method. The
 * layout picked by SetGainExp is remembered only as _resultGroup1.activeSelf, so SetGainExp must
 * run before SetBuffIconState and IncreaseGainExp. SetScore needs the bar effects that InitFX
 * creates on enable, and ClearAll empties everything so the panel can be filled again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigArenaResult_TotalInfo : Widget
    {
        [SerializeField]
        GameObject _resultGroup1;
        [SerializeField]
        GameObject _resultGroup2;
        [SerializeField]
        UIProgressBarRunner _progressBarMyTeam;
        [SerializeField]
        UIProgressBarRunner _progressBarOtherTeam;
        [SerializeField]
        UISprite _spriteMyTeamProgress;
        [SerializeField]
        UISprite _spriteOtherTeamProgress;
        [SerializeField]
        AutoIncreaseNumber _increaseNumberMyTeam;
        [SerializeField]
        AutoIncreaseNumber _increaseNumberOtherTeam;
        [SerializeField]
        AutoIncreaseNumber _increaseNumberGainExp_Group1;
        [SerializeField]
        GameObject _spriteExpBuffIcon_Group1;
        [SerializeField]
        AutoIncreaseNumber _increaseNumberGainExp_Group2;
        [SerializeField]
        AutoIncreaseNumber _increaseNumberGainBeyondExp_Group2;
        [SerializeField]
        GameObject _spriteExpBuffIcon_Group2;
        [SerializeField]
        GameObject _spriteBeyondExpBuffIcon_Group2;
        [SerializeField]
        AutoIncreaseNumber _increaseNumberGainGuildWarPoint;
        [SerializeField]
        AutoIncreaseNumber _increaseNumberPlayTime;
        [SerializeField]
        UILabel _labelMyTeam;
        [SerializeField]
        UILabel _labelOtherTeam;

        [SerializeField]
        UIGrid _rewardGrid;
        [SerializeField]
        GameObject _rewardPrefab;

        [SerializeField]
        UIGrid _playerResultInfoGrid;
        [SerializeField]
        GameObject _playerResultInfoPrefab;

        /// <summary>
        /// Created once by InitFX and parented to the matching progress sprite. They are kept
        /// across enables, so later enables only hide them.
        /// </summary>
        GameObject _objMyTeamGauzeBarFX;
        GameObject _objOtherTeamGauzeBarFX;

        /// <summary>
        /// Rewards are held in the order they were added. Index 0 is driven by the First methods, 1
        /// by the Second methods and 2 by the Invite methods, so the order of AddReward calls
        /// decides which methods animate which reward.
        /// </summary>
        List<ArenaResultRewardInfo> _rewardList = new List<ArenaResultRewardInfo>();
        /// <summary>
        /// Kept only so that ClearAll can destroy the spawned player rows.
        /// </summary>
        List<ArenaPlayerResultInfo> _allPlayerList = new List<ArenaPlayerResultInfo>();

        /// <summary>
        /// Each flag lets its bar effect appear on the first effect-done callback only. SetScore
        /// hides the effect but does not reset the flag, so after a second SetScore the effect
        /// stays hidden until ClearAll.
        /// </summary>
        bool _isFirstShowMyTeamFX = true;
        bool _isFirstShowOtherTeamFX = true;
        /// <summary>
        /// Holds the looping gauge sound that IncreaseTeamScore starts, so that
        /// InCreaseTeamScoreDone can stop it. It is null while no such sound is playing.
        /// </summary>
        SoundHelper _progressBarEndSoundHelper = null;

        public WigArenaResult_TotalInfo() : base(UpdateType.None)
        {
        }

        /// <summary>
        /// Resets every counter and both bars to their initial state. ClearAll calls this as its
        /// last step.
        /// </summary>
        public void Init()
        {
            _increaseNumberMyTeam.Init();
            _increaseNumberOtherTeam.Init();
            _increaseNumberPlayTime.Init();
            _increaseNumberGainExp_Group1.Init();
            _increaseNumberGainExp_Group2.Init();
            _increaseNumberGainBeyondExp_Group2.Init();
            _increaseNumberGainGuildWarPoint.Init();

            _progressBarMyTeam.Init();
            _progressBarOtherTeam.Init();
        }

        /// <summary>
        /// Creates each bar effect only when missing and always leaves it hidden. SetScore touches
        /// these objects, so this must have run first, which OnEnable ensures.
        /// </summary>
        public void InitFX()
        {
            if (_objMyTeamGauzeBarFX == null)
                _objMyTeamGauzeBarFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_RvR_LevelUp_Bar", _spriteMyTeamProgress.transform, _spriteMyTeamProgress, 0, 1);
            _objMyTeamGauzeBarFX.SetActive(false);

            if (_objOtherTeamGauzeBarFX == null)
                _objOtherTeamGauzeBarFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_RvR_LevelUp_Bar", _spriteOtherTeamProgress.transform, _spriteOtherTeamProgress, 0, 1);
            _objOtherTeamGauzeBarFX.SetActive(false);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            InitFX();
        }

        /// <summary>
        /// Arkand fills the my-team bar, label and counter, and Belzabue fills the other-team ones.
        /// Any other alliance value changes nothing. The bar runs from 0 to currentScore on a scale
        /// whose maximum is SharedConstants.RVR_ARENA_VICTORY_POINT, so a score equal to that
        /// constant fills it.
        /// </summary>
        public void SetScore(AllianceType alliance, int currentScore)
        {
            if (alliance == AllianceType.Arkand)
            {
                // The bar is re-initialised first, so every call starts from a fresh bar rather
                // than from an earlier run's state.
                _progressBarMyTeam.Init();
                _progressBarMyTeam.SetValues(0, currentScore, SharedConstants.RVR_ARENA_VICTORY_POINT);
                _progressBarMyTeam.SetWhenReachedMaxValuNum(SharedConstants.RVR_ARENA_VICTORY_POINT);
                // Stays hidden until the bar reports its effect is done through the callback
                // below.
                _objMyTeamGauzeBarFX.SetActive(false);
                _progressBarMyTeam.SetFXDoneCallback(() =>
                {
                    if (!_isFirstShowMyTeamFX)
                        return;
                    _isFirstShowMyTeamFX = false;
                    _objMyTeamGauzeBarFX.SetActive(true);
                });
                _labelMyTeam.text = Utility.GetTeamName(Shared.TeamCode._A);
                _increaseNumberMyTeam.SetData(currentScore);
            }
            else if (alliance == AllianceType.Belzabue)
            {
                // Mirrors the Arkand branch for the other team's bar, effect, flag and label.
                _progressBarOtherTeam.Init();
                _progressBarOtherTeam.SetValues(0, currentScore, SharedConstants.RVR_ARENA_VICTORY_POINT);
                _progressBarOtherTeam.SetWhenReachedMaxValuNum(SharedConstants.RVR_ARENA_VICTORY_POINT);
                _objOtherTeamGauzeBarFX.SetActive(false);
                _progressBarOtherTeam.SetFXDoneCallback(() =>
                {
                    if (!_isFirstShowOtherTeamFX)
                        return;
                    _isFirstShowOtherTeamFX = false;
                    _objOtherTeamGauzeBarFX.SetActive(true);
                });
                _labelOtherTeam.text = Utility.GetTeamName(Shared.TeamCode._B);
                _increaseNumberOtherTeam.SetData(currentScore);
            }
        }

        /// <summary>
        /// One duration is applied to both team counters, so both finish together.
        /// </summary>
        public void SetTeamScoreSIncreaSepeed(float increaseTime)
        {
            _increaseNumberMyTeam.SetSpeed(increaseTime);
            _increaseNumberOtherTeam.SetSpeed(increaseTime);
        }
        /// <summary>
        /// Starts both team counters along with the gauge sound. Call InCreaseTeamScoreDone
        /// afterwards to snap the numbers to their final values and stop the sound.
        /// </summary>
        public void IncreaseTeamScore()
        {
            _increaseNumberMyTeam.Increase();
            _increaseNumberOtherTeam.Increase();
            _progressBarEndSoundHelper = SoundHelper.startSound("SndUI_RvR_Result_Gage", null, Vector3.zero, false, 0f, true, true);
            // startSound may return no helper. Looping is set only when one was returned.
            if (_progressBarEndSoundHelper != null)
            {
                _progressBarEndSoundHelper.setLoop();
            }
        }
        public void InCreaseTeamScoreDone()
        {
            _increaseNumberOtherTeam.SetComplete();
            _increaseNumberMyTeam.SetComplete();
            if (_progressBarEndSoundHelper != null)
            {
                _progressBarEndSoundHelper.stop();
                _progressBarEndSoundHelper = null;
            }
        }

        public void SetPlayTime(int playTimeSec)
        {
            _increaseNumberPlayTime.SetData(playTimeSec);
        }

        /// <summary>
        /// A gainBeyondExp above zero shows group 2 with both numbers, and anything else shows
        /// group 1 with the plain experience only. For example, (1200, 0) shows 1200 in group 1,
        /// while (1200, 50) shows 1200 and 50 in group 2.
        /// </summary>
        public void SetGainExp(int gainExp, int gainBeyondExp, bool isFullExp)
        {
            if (gainBeyondExp > 0)
            {
                _resultGroup1.SetActive(false);
                _resultGroup2.SetActive(true);
                _increaseNumberGainExp_Group2.SetData(gainExp);
                _increaseNumberGainBeyondExp_Group2.SetData(gainBeyondExp);
            }
            else
            {
                _resultGroup1.SetActive(true);
                _resultGroup2.SetActive(false);
                _increaseNumberGainExp_Group1.SetData(gainExp);
            }
        }

        public void SetGainGuildWarPoint(int gainGuildWarPoint)
        {
            _increaseNumberGainGuildWarPoint.SetData(gainGuildWarPoint);
        }

        public void SetBuffIconState(bool state, bool beyondState)
        {
            // activeSelf reflects the group chosen by SetGainExp even while the panel itself is
            // inactive.
            if (_resultGroup1.activeSelf)
            {
                _spriteExpBuffIcon_Group1.SetActive(state);
            }
            else
            {
                // beyondState applies only in this branch, because only group 2 has the
                // beyond-experience icon.
                _spriteExpBuffIcon_Group2.SetActive(state);
                _spriteBeyondExpBuffIcon_Group2.SetActive(beyondState);
            }
        }

        public void SetPalyTimeIncreaseSpeed(float increaseTime)
        {
            _increaseNumberPlayTime.SetSpeed(increaseTime);
        }
        public void IncreasePlayTime()
        {
            _increaseNumberPlayTime.Increase();
        }

        public void IncreasePlayTimeDone()
        {
            _increaseNumberPlayTime.SetComplete();
        }

        /// <summary>
        /// Uses the same activeSelf test as SetBuffIconState, so it animates whichever counter
        /// SetGainExp filled.
        /// </summary>
        public void IncreaseGainExp()
        {
            if (_resultGroup1.activeSelf)
            {
                _increaseNumberGainExp_Group1.Increase();
            }
            else
            {
                _increaseNumberGainExp_Group2.Increase();
            }
        }

        /// <summary>
        /// Always drives the group 2 counter, whichever group is currently shown.
        /// </summary>
        public void IncreaseGainBeyondExp()
        {
            _increaseNumberGainBeyondExp_Group2.Increase();
        }

        public void IncreaseGainGuildWarPoint()
        {
            _increaseNumberGainGuildWarPoint.Increase();
        }

        public void SetProgressSpeed(float increaseSecond)
        {
            // Both bars get the same duration, so they finish their runs together.
            _progressBarMyTeam.SetSpeed(increaseSecond, true); _progressBarOtherTeam.SetSpeed(increaseSecond, true);
        }

        public void IncreaseProgressBar()
        {
            _progressBarMyTeam.Run(); _progressBarOtherTeam.Run();
        }
        public void ProgressBarDone()
        {
            _progressBarMyTeam.SetComplete(); _progressBarOtherTeam.SetComplete();
        }

        #region Reward

        /// <summary>
        /// Each reward method checks the count first, so missing rewards are skipped without error.
        /// For example, with two rewards the Invite methods do nothing.
        /// </summary>
        public void SetSpeedFirstReward(float speed)
        {
            if (_rewardList.Count > 0)
            {
                _rewardList[0].SetRewardNumberIncreasSpeed(speed);
            }
        }
        public void IncreaseFirstReward()
        {
            if (_rewardList.Count > 0)
            {
                _rewardList[0].IncreaseRewardNumber();
            }
        }

        public void SetCompleteFirstReward()
        {
            if (_rewardList.Count > 0)
            {
                _rewardList[0].SetComplete();
            }
        }

        public void SetSpeedSecondReward(float speed)
        {
            if (_rewardList.Count > 1)
            {
                _rewardList[1].SetRewardNumberIncreasSpeed(speed);
            }
        }
        public void IncreaseSecondReward()
        {
            if (_rewardList.Count > 1)
            {
                _rewardList[1].IncreaseRewardNumber();
            }
        }
        public void SetCompleteSecondReward()
        {
            if (_rewardList.Count > 1)
            {
                _rewardList[1].SetComplete();
            }
        }


        public void SetSpeedInviteReward(float speed)
        {
            if (_rewardList.Count > 2)
            {
                _rewardList[2].SetRewardNumberIncreasSpeed(speed);
            }
        }
        public void IncreaseInviteReward()
        {
            if (_rewardList.Count > 2)
            {
                _rewardList[2].IncreaseRewardNumber();
            }
        }
        public void SetCompleteInviteReward()
        {
            if (_rewardList.Count > 2)
            {
                _rewardList[2].SetComplete();
            }
        }

        public int GetRewardCount()
        {
            return _rewardList.Count;
        }

        /// <summary>
        /// Spawns a reward row under the reward grid and records it. When the prefab has no
        /// ArenaResultRewardInfo, the new object is destroyed at once and nothing is recorded.
        /// Passing needReposition as false skips the grid layout for this add.
        /// </summary>
        public void AddReward(string rewardName, int rewardValue, string textureName, int rewardParam, bool needReposition = true)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(_rewardPrefab);
            if (obj == null)
                return;
            // SetParent keeps the world transform by default, so the local scale, position and
            // rotation are reset afterwards to sit cleanly in the grid.
            obj.transform.SetParent(_rewardGrid.transform);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localRotation = Quaternion.identity;

            ArenaResultRewardInfo script = obj.GetComponent<ArenaResultRewardInfo>();
            if (script == null)
            {
                DestroyImmediate(obj);
                return;
            }
            script.SetReward(rewardName, rewardValue, textureName, rewardParam);
            _rewardList.Add(script);

            if (needReposition)
                _rewardGrid.Reposition();
        }

        #endregion

        #region PlayerRsultInfo
        /// <summary>
        /// Same pattern as AddReward, but for player rows. The hero ID is turned into a class icon
        /// name before it is passed to the row.
        /// </summary>
        public void AddPlayerResultInfo(PParam3.PParamData_One._ID_Hero heroID, string name, int kill, int score, bool myHero, bool mvp, int percent, bool needReposition = true)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(_playerResultInfoPrefab);
            if (obj == null)
                return;
            obj.transform.SetParent(_playerResultInfoGrid.transform);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localRotation = Quaternion.identity;

            ArenaPlayerResultInfo script = obj.GetComponent<ArenaPlayerResultInfo>();
            if (script == null)
            {
                DestroyImmediate(obj);
                return;
            }
            script.SetPlayerReulstInfo(Utility.GetHeroClassIconNameByHeroID(heroID), name, kill, score, percent, myHero, mvp);
            _allPlayerList.Add(script);

            if (needReposition)
                _playerResultInfoGrid.Reposition();
        }
        #endregion

        /// <summary>
        /// DestroyImmediate removes the rows now rather than at the end of the frame, so a grid
        /// Reposition that follows in the same frame no longer sees them.
        /// </summary>
        public void ClearAll()
        {
            for (int i = 0; i < _allPlayerList.Count; ++i)
            {
                DestroyImmediate(_allPlayerList[i].gameObject);
            }
            _allPlayerList.Clear();

            for (int i = 0; i < _rewardList.Count; ++i)
            {
                DestroyImmediate(_rewardList[i].gameObject);
            }
            _rewardList.Clear();

            // Re-arms the one-time bar effects for the next SetScore.
            _isFirstShowMyTeamFX = true;
            _isFirstShowOtherTeamFX = true;

            Init();
        }
    }
}
