/*
 * Presents the main tab of the end-of-battle result screen: the outcome image, play time, each
 * team's head HP progress, EXP, reward slots, the score breakdown and an optional invite reward.
 * The caller drives the animation in steps. Set* methods load target values, Increase* methods
 * start the counters and progress bars, SetSpeed* methods change their pace, and SetComplete*
 * methods snap them to the end. Running the gauge also shows a timed effect and starts a looping
 * sound. That sound is stopped by the timer from SetSpeedGauzeBar, by Leave, or by OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using PO.UI;
using PParam3;

namespace PO.UI
{
    public class WigHeadBattle_Result_BasicTab : Widget
    {
        [SerializeField] UISprite _victoryImg;
        [SerializeField] AutoIncreaseNumber _labelPlayTime;

        [SerializeField] UILabel _labelMyTeam_HeadName;
        [SerializeField] UILabel _labelOtherTeam_HeadName;

        [SerializeField] UIProgressBarRunner _myTeamHead_ProgressBar;
        [SerializeField] UIProgressBarRunner _otherTeamHead_ProgressBar;
        [SerializeField] UISprite _spriteMyTeamProgressbar;
        [SerializeField] UISprite _spriteOtherTeamProgressbar;
        
        [SerializeField] AutoIncreaseNumber _lblMyTeamHead;
        [SerializeField] AutoIncreaseNumber _lblOtherTeamHead;

        [SerializeField] UILabel _labelGainExp;
        [SerializeField] UILabel _labelGainBeyondExp;
        [SerializeField] UILabel _labelGainAllianceCoin;
        [SerializeField] UIGrid _expGrid;
        [SerializeField] UIGrid _rewardGrid;

        [SerializeField] UnityEngine.GameObject _inviteRewardPos;
        
        [SerializeField] UITexture _textureCoinIcon;
		[SerializeField] UILabel _label_HeroKillPoint;
		[SerializeField] UILabel _label_HeroKillAssistPoint;
		[SerializeField] UILabel _label_GuardKillPoint;
		[SerializeField] UILabel _label_GuardKillAssistPoint;
		[SerializeField] UILabel _label_BossDamagePoint;
		[SerializeField] UILabel _label_TotalPoint;
        [SerializeField] GameObject _spriteExpBuffIcon;
        [SerializeField] GameObject _spriteBeyondExpBuffIcon;

        [SerializeField] Transform _bossHpBarRoot;

        /// <summary>
        /// Looping gauge sound started in IncreaseGauzeBar. It is non-null only while playing, and
        /// each stop path clears it.
        /// </summary>
        SoundHelper _progressBarSoundHelper;

        readonly string FX_NAME_PROGRESS_BAR = "FX/Prefabs/FXUI/FX_UI_RvR_LevelUp_Bar";

        /// <summary>
        /// Effect instances are created in Awake and reused; they stay inactive until the gauge
        /// runs.
        /// </summary>
        GameObject _fxMyProgress;
        GameObject _fxOtherProgress;

        public WigHeadBattle_Result_BasicTab() : base(PO.UpdateType.None) { }
        
        protected override void Awake()
        {
            base.Awake();

            if(_fxMyProgress == null)
            {
                _fxMyProgress = FXUIHelper.GetFxUI(FX_NAME_PROGRESS_BAR, _myTeamHead_ProgressBar.transform, _spriteMyTeamProgressbar);
            } 
            _fxMyProgress.SetActive(false);

            if (_fxOtherProgress == null)
            {
                _fxOtherProgress = FXUIHelper.GetFxUI(FX_NAME_PROGRESS_BAR, _otherTeamHead_ProgressBar.transform, _spriteOtherTeamProgressbar);
            }
            _fxOtherProgress.SetActive(false);

            // Both head counters display fractional percentages.
            _lblMyTeamHead._numberType = AutoIncreaseNumber.TYPE.FLOAT_PERCENT_NUMBER;
            _lblOtherTeamHead._numberType = AutoIncreaseNumber.TYPE.FLOAT_PERCENT_NUMBER;

            // The alliance coin icon comes from the currency's cost-type info and is loaded
            // through ResourceManager.
            PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(CurrencyType.AllianceCoin);
            Texture2D iconImage = SingletonMB<ResourceManager>.Instance.GetIcon(costTypeInfo.Icon);
            _textureCoinIcon.mainTexture = iconImage;

            // The invite reward area stays hidden until SetInviteReward.
            _inviteRewardPos.SetActive(false);
        }

        public void SetPositionDrawImage()
        {
            // Moves the outcome image to local x -45; only the x coordinate changes.
            _victoryImg.transform.SetLocalPositionX(-45.0f);
        }

        public void SetGameClearTypeImage(string spriteName)
        {
            _victoryImg.spriteName = spriteName;
        }

        /// <summary>
        /// Rates are on a 0–100 scale. Each bar runs from 0 to its rate on a 0–100 range, and each
        /// counter counts to the same value; for example, 42.5 fills 42.5% of the bar and the label
        /// ends at 42.5%. Nothing moves until IncreaseGauzeBar and IncreaseTeamScoreNumber are
        /// called.
        /// </summary>
        public void SetBossInfo(float bossHPPrograssRate_A, float bossHPPrograssRate_B)
        {
            _myTeamHead_ProgressBar.SetValues(0.0f, bossHPPrograssRate_A, 100.0f);
            _myTeamHead_ProgressBar.SetWhenReachedMaxValuNum(100);

            _lblMyTeamHead.SetData(bossHPPrograssRate_A, 0.5f);

            _otherTeamHead_ProgressBar.SetValues(0.0f, bossHPPrograssRate_B, 100.0f);
            _otherTeamHead_ProgressBar.SetWhenReachedMaxValuNum(100);

            _lblOtherTeamHead.SetData(bossHPPrograssRate_B, 0.5f);
        }

        /// <summary>
        /// Overload that shows the live boss HP bar instead. The current game mode must be
        /// HeadBattle, otherwise it logs an error and returns. After attaching the bar under
        /// _bossHpBarRoot, it looks for a child named Timer.
        /// </summary>
        public void SetBossInfo()
        {
            GameMode.HeadBattle hwg = World.Instance.getGameMode<GameMode.HeadBattle>();
            if (hwg == null)
            {
                Logger.error("Logic_HeadBattle::Open_Battle_State_Window, 현재 게임모드가 Head Battle이 아니다! ");
                return;
            }

            hwg.AttachBossHPBar(_bossHpBarRoot, new Vector3(1f, 1f, 0f));
            Transform timer = _bossHpBarRoot.FindInChild("Timer"); // 대전이 끝났으니 타이머는 숨긴다.
            if (timer != null)
            {
                timer.gameObject.SetActive(false);
            }
        }
        
        /// <summary>
        /// Toggling the beyond-EXP label's parent hides or shows that whole row. The grid is then
        /// flagged to lay out again for the changed row count.
        /// </summary>
        public void SetExp(string exp, string beyondExp, bool showBeyondExp)
        {
            _labelGainExp.text = exp;
            _labelGainBeyondExp.text = beyondExp;

            if(showBeyondExp)
            {
                _labelGainBeyondExp.transform.parent.gameObject.SetActive(true);
            }
            else
            {
                _labelGainBeyondExp.transform.parent.gameObject.SetActive(false);
            }
            _expGrid.repositionNow = true;
        }

        /// <summary>
        /// Creates one slot per entry in list order, with RewardMax as the amount. Slots are
        /// appended and never cleared here, so a second call adds more. An empty list creates no
        /// slots but still repositions the grid.
        /// </summary>
        public void SetRewardItem(List<PParamData_One.Data_RewardGroupInfo> rewardGroupInfos)
        {
            for (int i = 0; i < rewardGroupInfos.Count; ++i )
            {
                Logic.Items.SetReward(
                    ItemHelper.CreateItemSlot(_rewardGrid.transform, 1.0f),
                    (PParamData_One.CostType)rewardGroupInfos[i].RewardType,
                    rewardGroupInfos[i].RewardParam, // _ID_Item or _ID_Special
                    rewardGroupInfos[i].RewardMax,
                    false);
            }

            _rewardGrid.Reposition();
        }

        /// <summary>
        /// Same as the overload above, but built from CostSet values, with Amount as the quantity.
        /// </summary>
        public void SetRewardItem(List<Shared.CostSet> costDatas)
        {
            for (int i = 0; i < costDatas.Count; ++i)
            {
                Logic.Items.SetReward(
                    ItemHelper.CreateItemSlot(_rewardGrid.transform, 1.0f),
                    (PParamData_One.CostType)costDatas[i].Type,
                    costDatas[i].Param, // _ID_Item or _ID_Special
                    costDatas[i].Amount,
                    false);
            }

            _rewardGrid.Reposition();
        }

		/// <summary>
		/// Values arrive already formatted; this method only assigns them.
		/// </summary>
		public void SetScore(string PlayerKill, string PlayerAssist, string NpcKill, string NpcAssist, string BossDamagePoint, string total)
		{
			_label_HeroKillPoint.text           = PlayerKill;
			_label_HeroKillAssistPoint.text     = PlayerAssist;
			_label_GuardKillPoint.text          = NpcKill;
			_label_GuardKillAssistPoint.text    = NpcAssist;
			_label_BossDamagePoint.text         = BossDamagePoint;
			_label_TotalPoint.text              = total;
		}

        /// <summary>
        /// The area is shown and its slot created before any lookup, so if either table lookup
        /// fails the slot stays empty and an error is logged. The lookup chain is RVRReward 760671,
        /// then its Reward_Invite, then that RewardGroupInfo, whose type and param fill the slot
        /// with amount 0.
        /// </summary>
        public void SetInviteReward()
        {
            _inviteRewardPos.SetActive(true);

            ItemSlot itemSlot = ItemHelper.CreateItemSlot(_inviteRewardPos.transform, 1.0f);

            int rvrRewardID = 760671;
            PParamData_One.Data_RVRReward rvrReward = PParam.Instance.GetData_RVRReward(rvrRewardID);
            if (rvrReward == null)
            {
                Logger.error("ID : {0}, RVRReward 테이블에 해당 ID가 없다.", rvrRewardID);
                return;
            }

            int rewardGroupInfoID = rvrReward.Reward_Invite;
            PParamData_One.Data_RewardGroupInfo data_RewardGroupInfo = PParam.Instance.GetData_RewardGroupInfo(rewardGroupInfoID);
            if (data_RewardGroupInfo == null)
            {
                Logger.error("ID : {0}, RewardGroupInfo 테이블에 해당 ID가 없다.", rewardGroupInfoID);
                return;
            }
            Logic.Items.SetReward(itemSlot, (PParamData_One.CostType)data_RewardGroupInfo.RewardType, data_RewardGroupInfo.RewardParam, 0, false);
        }

		public void IncreasePlayTime()
		{
			_labelPlayTime.Increase();
		}

		/// <summary>
		/// Loads the play-time counter's target and switches it to the dungeon time display type.
		/// </summary>
		public void SetPlayTime(int remainTime)
		{
			_labelPlayTime.SetData(remainTime, 0.5f);
            _labelPlayTime._numberType = AutoIncreaseNumber.TYPE.DUNGEON_TIME;
		}

        public void SetCompletePlayTime()
        {
            _labelPlayTime.SetComplete();
        }

		/// <summary>
		/// Starts both bars toward the values from SetBossInfo. It shows this team's effect for its
		/// own duration and hides it again with a timer, then starts the gauge sound and sets it to
		/// loop.
		/// </summary>
		public void IncreaseGauzeBar()
		{
			_myTeamHead_ProgressBar.Run();
			_otherTeamHead_ProgressBar.Run();

            if (_fxMyProgress != null)
            {
                _fxMyProgress.SetActive(true);
                float fxDuration = Utility.GetFXDuration(_fxMyProgress);
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(fxDuration, _HideFxMyProgress);
            }

            _progressBarSoundHelper = SoundHelper.startSound("SndUI_RvR_Result_Gage", null, Vector3.zero, false, 0.0f, true, true);
            if (_progressBarSoundHelper != null)
            {
                _progressBarSoundHelper.setLoop();
            }
		}

        /// <summary>
        /// Timer callback for the effect; it logs an error if the effect reference is gone by then.
        /// </summary>
        private void _HideFxMyProgress()
        {
            if (_fxMyProgress != null)
            {
                _fxMyProgress.SetActive(false);
                return;
            }

            Logger.error("WigHeadBattle_Result_BasicTab의 _fxMyProgress가 null 이다!!!");
        }

        /// <summary>
        /// The same speed value is also the timer delay for stopping the gauge sound; for example,
        /// 0.3 stops the sound after a 0.3 delay.
        /// </summary>
        public void SetSpeedGauzeBar(float speed)
        {
            _myTeamHead_ProgressBar.SetSpeed(speed, true);
            _otherTeamHead_ProgressBar.SetSpeed(speed, true);

            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(speed, _StopProgressBarSoundHelper);
        }

        /// <summary>
        /// Stops the sound and clears the field, so later stop calls do nothing.
        /// </summary>
        private void _StopProgressBarSoundHelper()
        {
            if (null != _progressBarSoundHelper)
            {
                _progressBarSoundHelper.stop();
                _progressBarSoundHelper = null;
            }
        }

        public void SetBuffIconState(bool expState, bool beyondExpState)
        {
            _spriteExpBuffIcon.SetActive(expState);
            _spriteBeyondExpBuffIcon.SetActive(beyondExpState);
        }

        private void _stopGauzeBarSound()
        {
            if (null != _progressBarSoundHelper)
            {
                _progressBarSoundHelper.stop();
                _progressBarSoundHelper = null;
            }
        }

        /// <summary>
        /// Starts both head percentage counters toward the targets from SetBossInfo.
        /// </summary>
        public void IncreaseTeamScoreNumber()
        {
            _lblMyTeamHead.Increase();
            _lblOtherTeamHead.Increase();
        }

        public void SetSpeedTeamScoreNumber(float speed)
        {
            _lblMyTeamHead.SetSpeed(speed);
            _lblOtherTeamHead.SetSpeed(speed);
        }

        /// <summary>
        /// Jumps both counters to their final values.
        /// </summary>
        public void SetCompleteTeamScoreNumber()
        {
            _lblMyTeamHead.SetComplete();
            _lblOtherTeamHead.SetComplete();
        }

		/// <summary>
		/// Leaving the tab stops the gauge sound, which was set to loop.
		/// </summary>
		public void Leave()
		{
            _stopGauzeBarSound();
		}

		/// <summary>
		/// Drops the widget references and stops the gauge sound in case the tab is destroyed while
		/// the sound still loops.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();

			_victoryImg = null;
			_labelPlayTime = null;
			_labelMyTeam_HeadName = null;
			_labelOtherTeam_HeadName = null;

            _stopGauzeBarSound();
		}
    }
}
