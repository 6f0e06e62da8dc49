/*
 * Fills and animates the left half of an occupy-battle result screen: team scores and progress
 * bars, play time, the local hero's activity points, rewards, and an experience bar that carries
 * over across level-ups. Awake wires the reward button, sets the currency icons and instantiates a
 * rotated minimap. OnEnable and SetData create the team-bar effects. SetData must run before the
 * animation calls, because it loads every counter and bar, picks one of two result layouts, sets
 * _isPreMaxLevel and _excessExpForProgress, and registers callbacks. Callers then drive each
 * animation through the Increase, SetSpeed and SetComplete methods, and _progressRunDone re-arms
 * the experience bar after each level gained.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using PParam3;

namespace PO.UI
{
	public class WigRVROccupyResult_Left : Widget
	{
		/// <summary>
		/// Two alternative score layouts. SetData activates exactly one of them, and later code
		/// picks the group by checking whether _resultGroup1 is active.
		/// </summary>
		[SerializeField] private GameObject _resultGroup1;
		/// <summary>
		/// Layout used when the hero earned beyond exp; it has an extra beyond-exp label and buff
		/// icon.
		/// </summary>
		[SerializeField] private GameObject _resultGroup2;

		/// <summary>
		/// SetData may swap this reference with _otherTeamDamagePoint, depending on the account's
		/// faction.
		/// </summary>
		[SerializeField] private AutoIncreaseNumber _myTeamDamagePoint;

		[SerializeField] private AutoIncreaseNumber _otherTeamDamagePoint;

		[SerializeField] private AutoIncreaseNumber _labelPlayTime;

		[SerializeField] private UIProgressBarRunner _myTeamProgressBar;

		[SerializeField] private UIProgressBarRunner _otherTeamProgressBar;

		[SerializeField] private UISprite _spriteMyTeamProgressBar;

		[SerializeField] private UISprite _spriteOtherTeamProgressBar;

		[SerializeField] private UISprite _victoryImg;

		[SerializeField] private UILabel _labelBattleActivityScore_Group1;

		[SerializeField] private UILabel _labelBaseStruggleScore_Group1;

		[SerializeField] private UILabel _labelSupportScore_Group1;

		[SerializeField] private UILabel _labelJoinScore_Group1;

		[SerializeField] private UILabel _labelAllActivityScore_Group1;

		[SerializeField] private UILabel _labelGainMedal_Group1;
		[SerializeField] private UILabel _labelGainExp_Group1;
		[SerializeField] private UILabel _labelGainGuildWarPoint_Group1;
		[SerializeField] private UITexture _texutreMedalIcon_Group1;
		[SerializeField] private GameObject _spriteExpBuffIcon_Group1;

		[SerializeField] private UILabel _labelBattleActivityScore_Group2;

		[SerializeField] private UILabel _labelBaseStruggleScore_Group2;

		[SerializeField] private UILabel _labelSupportScore_Group2;

		[SerializeField] private UILabel _labelJoinScore_Group2;

		[SerializeField] private UILabel _labelAllActivityScore_Group2;

		[SerializeField] private UILabel _labelGainMedal_Group2;
		[SerializeField] private UILabel _labelGainExp_Group2;
		[SerializeField] private UILabel _labelGainBeyondExp_Group2;
		[SerializeField] private UILabel _labelGainGuildWarPoint_Group2;
		[SerializeField] private UITexture _texutreMedalIcon_Group2;
		[SerializeField] private GameObject _spriteExpBuffIcon_Group2;
		[SerializeField] private GameObject _spriteBeyondExpBuffIcon_Group2;

		[SerializeField] private UILabel _labelWinOrParticipationReward;

		[SerializeField] private UILabel _labelMyTeamTitle;

		[SerializeField] private UILabel _labelOtherTeamTitle;

		[SerializeField] private UISprite _spriteMyTeamProgressbar;

		[SerializeField] private UISprite _spriteOtherTeamProgressbar;

		[SerializeField] private UIPanel _panel;

		[SerializeField] private GameObject _objRewardItem;

		[SerializeField] private GameObject _objInviteRewardItem;

		[SerializeField] private UILabel _guildWarAddpointLabel;

		[SerializeField] private UILabel _guildWarTotalPointLabel;

		[SerializeField] private UITexture _myGuildBackTex;

		[SerializeField] private UITexture _myGuildFrontTex;

		[SerializeField] private UISprite _myGuildResult;

		[SerializeField] private UITexture _enemyGuildBackTex;

		[SerializeField] private UITexture _enemyGuildFrontTex;

		[SerializeField] private UISprite _enemyGuildResult;

		[SerializeField] private ItemSlot _rewardSlot;

		[SerializeField] private UILabel _guildwarPracticeLabel;

		/// <summary>
		/// Cleared and released only in OnDestroy.
		/// </summary>
		private List<Shared.OccupyHeroResult> _myTeamList = new List<Shared.OccupyHeroResult>();

		private List<Shared.OccupyHeroResult> _otherTeamList = new List<Shared.OccupyHeroResult>();

		private Shared.OccupyHeroResult _myResult = new Shared.OccupyHeroResult();

		[SerializeField] private Transform _minimapRoot;

		[SerializeField] private GameObject _minimapCoreGO;

		private MiniMapCore _minimapCore;

		/// <summary>
		/// Cleared and released in OnDestroy.
		/// </summary>
		[SerializeField] private List<MiniMap_Gimmick_Occupy> gimmickList = new List<MiniMap_Gimmick_Occupy>();

		[SerializeField] private List<MiniMap_Gimmick_Revive> gimmickRevive = new List<MiniMap_Gimmick_Revive>();


		/// <summary>
		/// Set once by the team-bar FX callback and not cleared in this class, so that callback
		/// activates the effect at most once per widget instance.
		/// </summary>
		private bool _isShowMyTeamProgressBar;

		private bool _isShowOtherTeamProgressBar;

		private GameObject _objFXMyProgress;

		private GameObject _objFXOtherProgress;

		/// <summary>
		/// Looping gauge sound started by IncreaseGauzeBar. It is stopped and nulled by the winning
		/// bar's target callback, by _stopGauzeBarSound, or by OnDestroy.
		/// </summary>
		private SoundHelper _progressBarSoundHelper;

		[SerializeField] private UIProgressBarRunner _progressExp;

		private Action _levelupFXCallback;

		/// <summary>
		/// Experience left over after filling the current level's bar. It is negative when no level
		/// is gained, and _progressRunDone consumes it one level at a time.
		/// </summary>
		protected int _excessExpForProgress;

		/// <summary>
		/// Level-up bar effect created in Awake. _progressRunDone toggles it off and on to replay
		/// it.
		/// </summary>
		private GameObject _objLevelUpBarFX;
		/// <summary>
		/// Level counter that _progressRunDone advances locally as the bar overflows. It starts
		/// from the hero's level at the time SetData runs.
		/// </summary>
		private int _currentHeroLevel;
		private int _currentHeroAwakenLevel;
		/// <summary>
		/// True when the hero's level on entering the mode had reached the maximum. This switches
		/// the bar to awaken exp, both in SetActiveExpProgressBar and in _progressRunDone.
		/// </summary>
		private bool _isPreMaxLevel;
		/// <summary>
		/// Reward item built by _SetWinOrLoseMyTeamItemData and shown in the popup opened by
		/// _OnClickReward.
		/// </summary>
		private Shared.ItemData _newItemData = new Shared.ItemData();
		public WigRVROccupyResult_Left() : base(UpdateType.None)
		{
		}

		/// <summary>
		/// Awake returns early when _minimapCoreGO is unassigned, so in that case the level-up bar
		/// FX is not created here either.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			if (_objRewardItem != null)
			{
				// The click handler opens the reward detail popup. UseOffset is turned off for
				// this button.
				ButtonHandler buttonHandler = ButtonHandler.Click(_objRewardItem, delegate(ButtonHandler e)
				{
					this._OnClickReward();
				});
				buttonHandler.UseOffset = false;
			}
			this._SetCurrencyTexture();
			if (_minimapCoreGO == null)
			{
				return;
			}

			// The minimap rotation comes from the Map table row for the current map's resource ID.
			ChangeMapInfo changeMapInfo = World.Instance.CurrentMapInfo;
			PParamData_One.Data_Map data_Map = PParam.Instance.GetData_Map(changeMapInfo.ResourceID);
			GameObject gameObject = UnityEngine.Object.Instantiate(_minimapCoreGO, _minimapRoot.transform);
			gameObject.transform.localScale = Vector3.one;
			gameObject.transform.localPosition = Vector3.zero;
			Vector3 center = World.Instance.MapCollider.GetCenter();
			Vector3 size = World.Instance.MapCollider.GetSize();
			// These are two opposite corners of the map collider on the XZ plane: leftUp is the
			// min-x, max-z corner, and rightUp is the max-x, min-z corner. For example, center
			// (0,0,0) and size (100,_,60) give (-50,0,30) and (50,0,-30).
			Vector3 leftUp = new Vector3(center.x - size.x * 0.5f, 0f, center.z + size.z * 0.5f);
			Vector3 rightUp = new Vector3(center.x + size.x * 0.5f, 0f, center.z - size.z * 0.5f);
			this._minimapCore = gameObject.GetComponent<MiniMapCore>();
			// The root is rotated around Z by the map's configured angle, so the instantiated
			// minimap is rotated with it.
			_minimapRoot.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, (float)data_Map.MapRoateAngle));

			// The FX is created only once per instance and parented to the exp bar. It starts
			// hidden until _progressRunDone replays it.
			if (_objLevelUpBarFX == null)
			{
				GameObject fxBarUI = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_LevelUp_Bar", _progressExp.transform, _progressExp.GetComponent<UISprite>());
				_objLevelUpBarFX = fxBarUI;
			}

			if (_objLevelUpBarFX != null)
			{
				_objLevelUpBarFX.SetActive(false);
			}

		}
		/// <summary>
		/// Both layouts show the same alliance-coin icon next to the medal count.
		/// </summary>
		private void _SetCurrencyTexture()
		{
			PParamData_One.Data_CostTypeInfo allianceCoinInfo = CurrencyContainer.GetCostTypeInfo(CurrencyType.AllianceCoin);
			Texture2D icon = ResourceManager.Instance.GetIcon(allianceCoinInfo.Icon);
			_texutreMedalIcon_Group1.mainTexture = icon;
			_texutreMedalIcon_Group2.mainTexture = icon;
		}
		protected override void OnEnable()
		{
			base.OnEnable();
			this._InitFX();
		}

		/// <summary>
		/// Guild occupy mode uses a different bar effect prefab. Each effect is created once and
		/// reused, and it is always reset to hidden, so SetData can show it again through the bar
		/// callbacks.
		/// </summary>
		private void _InitFX()
		{
			string fxPath = "FX/Prefabs/FXUI/FX_UI_RvR_LevelUp_Bar";
			if (Account.Instance.GuildWarContainer.IsGuildOccupyMode)
			{
				fxPath = "FX/Prefabs/FXUI/FX_UI_Guild_Bar";
			}

			if (_objFXMyProgress == null)
			{
				_objFXMyProgress = FXUIHelper.GetFxUI(fxPath, _myTeamProgressBar.transform, _spriteMyTeamProgressBar);
			}
			_objFXMyProgress.SetActive(false);

			if (_objFXOtherProgress == null)
			{
				_objFXOtherProgress = FXUIHelper.GetFxUI(fxPath, _otherTeamProgressBar.transform, _spriteOtherTeamProgressBar);
			} 
			_objFXOtherProgress.SetActive(false);
		}

		/// <summary>
		/// Shifts the result image to a fixed local x of -45.
		/// </summary>
		public void SetPositionDrawImage()
		{
			_victoryImg.transform.SetLocalPositionX(-45f);
		}

		/// <summary>
		/// Starts the play-time counter that SetData loaded with the play time in seconds.
		/// </summary>
		public void IncreasePlayTime()
		{
			_labelPlayTime.Increase();
		}

		public void SetSpeedPlayTime(float speed)
		{
			_labelPlayTime.SetSpeed(speed);
		}

		public void SetCompletePlayTime()
		{
			_labelPlayTime.SetComplete();
		}

		/// <summary>
		/// Starts both team bars together with a looping gauge sound. The sound handle is kept so
		/// the winning bar's callback or OnDestroy can stop it.
		/// </summary>
		public void IncreaseGauzeBar()
		{
			this._myTeamProgressBar.Run();
			this._otherTeamProgressBar.Run();
			this._progressBarSoundHelper = SoundHelper.startSound("SndUI_RvR_Result_Gage", null, Vector3.zero, false, 0f, true, true);
			if (this._progressBarSoundHelper != null)
			{
				this._progressBarSoundHelper.setLoop();
			}
		}

		public void SetSpeedGauzeBar(float speed)
		{
			this._myTeamProgressBar.SetSpeed(speed, true);
			this._otherTeamProgressBar.SetSpeed(speed, true);
		}

		public void SetCompleteGauzeBar()
		{
			this._myTeamProgressBar.SetComplete();
			this._otherTeamProgressBar.SetComplete();
		}
		
		/// <summary>
		/// Starts both team score counters. These are the possibly swapped references from SetData.
		/// </summary>
		public void IncreaseTeamScoreNumber()
		{
			this._myTeamDamagePoint.Increase();
			this._otherTeamDamagePoint.Increase();
		}

		public void SetSpeedTeamScoreNumber(float speed)
		{
			this._myTeamDamagePoint.SetSpeed(speed);
			this._otherTeamDamagePoint.SetSpeed(speed);
		}

		public void SetCompleteTeamScoreNumber()
		{
			this._myTeamDamagePoint.SetComplete();
			this._otherTeamDamagePoint.SetComplete();
		}

		/// <summary>
		/// This reads _isPreMaxLevel, so it should be called after SetData. The awaken sprites are
		/// used when the hero entered at max level, and the normal exp sprites otherwise.
		/// </summary>
		public void SetActiveExpProgressBar(bool active)
		{
			this._progressExp.gameObject.SetActive(active);
			UIProgressBar component = this._progressExp.GetComponent<UIProgressBar>();
			if (active)
			{
				if (_isPreMaxLevel)
				{
					UISprite spriteCurrentProgBar = _progressExp.GetSpriteCurrentProgBar();
					if (spriteCurrentProgBar != null)
					{
						spriteCurrentProgBar.spriteName = "awaken_exp_bar";
					}
					// The bar's foreground widget gets the matching window sprite.
					UISprite backSprite = component.foregroundWidget as UISprite;
					if (backSprite != null)
					{
						backSprite.spriteName = "window_32";
					}
				}
				else
				{
					UISprite spriteCurrentProgBar = _progressExp.GetSpriteCurrentProgBar();
					if (spriteCurrentProgBar != null)
					{
						spriteCurrentProgBar.spriteName = "exp_bar";
					}
					UISprite backSprite = component.foregroundWidget as UISprite;
					if (backSprite != null)
					{
						backSprite.spriteName = "window_17";
					}
				}
				_progressExp.Run();
			}
			else
			{
				// Hiding the bar also stops its run.
				_progressExp.Stop();
			}
		}

		public Transform GetMinimapRootTransform()
		{
			return this._minimapRoot;
		}

		/// <summary>
		/// Outside guild war, the reward item comes from RVRReward row 50657. The win group is used
		/// on a win, and the join group is used on a draw or loss. The item data is stored in
		/// _newItemData for the popup.
		/// </summary>
		private void _SetWinOrLoseMyTeamItemData(bool _isWin, bool isGuildWar, int guildWarPointTotal, int guildWarPointAdd)
		{
			if(false == isGuildWar)
			{
				PParamData_One.Data_RVRReward occupyResult = PParam.Instance.GetData_RVRReward(50657);
				PParamData_One.Data_RewardGroupInfo rewardGroupInfo;
				if (_isWin == true)
				{
					// Searches all reward groups for the first one whose Group matches, and takes
					// its Value.
					rewardGroupInfo = PParam.Instance.GetAllData_RewardGroupInfo().Find(x => x.Value.Group == occupyResult.Reward_Win).Value;
				}
				else
				{
					rewardGroupInfo = PParam.Instance.GetAllData_RewardGroupInfo().Find(x => x.Value.Group == occupyResult.Reward_Join).Value;
				}

				// The item is configured as a plain single, unequipped, unlocked, unenchanted copy
				// of the reward item.
				_newItemData.PParamID = rewardGroupInfo.RewardParam;
				_newItemData.IsEquipped = false;
				_newItemData.EnchantLevel = 0;
				_newItemData.IsLock = false;
				_newItemData.BreakCount = 0;
				_newItemData.ItemStack = 1;

				ItemSlot itemSlot = _objRewardItem.GetComponent<ItemSlot>();
				PParamData_One.Data_Item itemInfoData2 = PParam.Instance.GetData_Item(_newItemData.PParamID);
				itemSlot.SetInfo(itemInfoData2, 0, 0, 0, false);
				if (this._guildWarAddpointLabel != null)
				{
					this._guildWarAddpointLabel.enabled = false;
				}

				if (this._guildWarTotalPointLabel != null)
				{
					this._guildWarTotalPointLabel.enabled = false;
				}
			}
			else
			{
				// In guild war, the item slot is hidden and the two guild-war point labels are
				// shown instead.
				if(this._objRewardItem != null)
				{
					this._objRewardItem.SetActive(false);
				}

				CultureInfo cInfo = Utility.GetCultureInfo();
				if (this._guildWarAddpointLabel != null)
				{
					this._guildWarAddpointLabel.enabled = true;
					// A practice game shows a dash. Otherwise the value is formatted with N0 in
					// the user's culture; for example, 12345 becomes "12,345" in an English
					// culture.
					this._guildWarAddpointLabel.text = Account.Instance.GuildWarContainer.IsPracticeGame ? "-" : guildWarPointAdd.ToString("N0", cInfo);
				}

				if (this._guildWarTotalPointLabel != null)
				{
					this._guildWarTotalPointLabel.enabled = true;
					this._guildWarTotalPointLabel.text = Account.Instance.GuildWarContainer.IsPracticeGame ? "-" : guildWarPointTotal.ToString("N0", cInfo);
				}
			}
		}


		/// <summary>
		/// The popup is placed two depth steps above this widget's panel so it draws on top.
		/// ItemStack is reset to 1 before the Item is built.
		/// </summary>
		private void _OnClickReward()
		{
			int potionDetailUILayer = this._panel.depth + 2;

			this._newItemData.ItemStack = 1;
			Item item = new Item(_newItemData);
			PotionDetailInfo uiPotionDetailInfo = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, potionDetailUILayer);
			uiPotionDetailInfo.SetPotionDetailInfo(item);
			uiPotionDetailInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
		}


		/// <summary>
		/// Loads every display with the final values but starts no animation. The order matters:
		/// effects are reset first, counters are loaded before the faction swap, and bars and
		/// callbacks are set before the experience section. The two early returns on missing invite
		/// reward rows skip everything after the invite block.
		/// </summary>
		public void SetData(int myTeamScore, int otherTeamScore, int myTeamGuildPoint, int myTeamGuildPointAdd, Shared.OccupyHeroResult myData, string spriteName, int playTimeSec, bool isGuildWar)
		{
			if (isGuildWar)
			{
				// Scores are clamped to 0 through the mode's victory point, so the bars never run
				// past full. For example, a score of -5 becomes 0.
				myTeamScore			= Mathf.Clamp(myTeamScore, 0, SharedConstants.GUILDWAR_VICTORY_POINT);
				otherTeamScore		= Mathf.Clamp(otherTeamScore, 0, SharedConstants.GUILDWAR_VICTORY_POINT);

				if(this._guildwarPracticeLabel != null)
				{
					this._guildwarPracticeLabel.enabled = Account.Instance.GuildWarContainer.IsPracticeGame;
				}
			}
			else
			{
				myTeamScore			= Mathf.Clamp(myTeamScore, 0, SharedConstants.OCCUPY_VICTORY_POINT);
				otherTeamScore		= Mathf.Clamp(otherTeamScore, 0, SharedConstants.OCCUPY_VICTORY_POINT);

				if(this._guildwarPracticeLabel != null)
				{
					this._guildwarPracticeLabel.enabled = false;
				}
			}

			
			
			// Any beyond exp reward selects the second layout, which has the beyond-exp label and
			// icon.
			if (myData.nRewardBeyondExp > 0)
			{
				_resultGroup1.SetActive(false);
				_resultGroup2.SetActive(true);
			}
			else
			{
				_resultGroup1.SetActive(true);
				_resultGroup2.SetActive(false);
			}
			// Re-running _InitFX hides both bar effects before the FX callbacks are registered
			// again.
			this._InitFX();
			this._myTeamDamagePoint.SetData(myTeamScore, 0.5f);
			this._otherTeamDamagePoint.SetData(otherTeamScore, 0.5f);

			GuildWarContainer guildWarCon = Account.Instance.GuildWarContainer;
			// Guild names are used only when guild occupy mode has occupy data. Otherwise the
			// generic team A and team B names are used.
			if(guildWarCon != null && guildWarCon.IsGuildOccupyMode == true && guildWarCon.GuildWarOccupyData != null)
			{
				this._labelMyTeamTitle.text		= guildWarCon.GuildWarOccupyData.OurGuildData.GuildSimpleData.GuildName;
				this._labelOtherTeamTitle.text	= guildWarCon.GuildWarOccupyData.EnemyGuildData.GuildSimpleData.GuildName;
			}
			else
			{
				this._labelMyTeamTitle.text		= StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_TEAM_NAME_A);
				this._labelOtherTeamTitle.text	= StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_TEAM_NAME_B);
			}

			// For this faction the two counter references are exchanged after each has already
			// been given its score. This also changes which widget the two fields name for the
			// rest of this instance's life.
			if (Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_2)
			{
				AutoIncreaseNumber temp = this._myTeamDamagePoint;
				this._myTeamDamagePoint = this._otherTeamDamagePoint;
				this._otherTeamDamagePoint = temp;
			}

			// The victory point is the full length of both team bars.
			int winPoint = isGuildWar == true ? SharedConstants.GUILDWAR_VICTORY_POINT : SharedConstants.OCCUPY_VICTORY_POINT;

			this._myTeamProgressBar.SetValues(0f, myTeamScore, winPoint);
			this._myTeamProgressBar.SetWhenReachedMaxValuNum(winPoint);
			this._objFXMyProgress.SetActive(false);
			// The FX callback shows the bar effect the first time it fires.
			this._myTeamProgressBar.SetFXDoneCallback(delegate
			{
				if (!this._isShowMyTeamProgressBar)
				{
					this._isShowMyTeamProgressBar = true;
					this._objFXMyProgress.SetActive(true);
				}
			});

			this._otherTeamProgressBar.SetValues(0f, otherTeamScore, winPoint);
			this._otherTeamProgressBar.SetWhenReachedMaxValuNum(winPoint);
			this._objFXOtherProgress.SetActive(false);
			this._otherTeamProgressBar.SetFXDoneCallback(delegate
			{
				if (!this._isShowOtherTeamProgressBar)
				{
					this._isShowOtherTeamProgressBar = true;
					this._objFXOtherProgress.SetActive(true);
				}
			});

			// A draw gives the participation title and reward. Only a clear win or loss registers
			// a callback that stops the gauge sound when the winner's bar reaches its target.
			if (myTeamScore == otherTeamScore)
			{
				this._labelWinOrParticipationReward.text = StringTable.GetString(PParamData_One._ID_TextTable.T_POST_TITLE_OCCUPY_BASE);
				this._SetWinOrLoseMyTeamItemData(false, isGuildWar, myTeamGuildPoint, myTeamGuildPointAdd);
			}
			else if (myTeamScore > otherTeamScore)
			{
				this._labelWinOrParticipationReward.text = StringTable.GetString(PParamData_One._ID_TextTable.T_POST_TITLE_OCCUPY_WIN);
				this._SetWinOrLoseMyTeamItemData(true, isGuildWar, myTeamGuildPoint, myTeamGuildPointAdd);
				this._myTeamProgressBar.SetSatisfyTargetPointCallback(delegate
				{
					if (this._progressBarSoundHelper != null)
					{
						this._progressBarSoundHelper.stop();
						this._progressBarSoundHelper = null;
					}
				});
			}
			else
			{
				this._labelWinOrParticipationReward.text = StringTable.GetString(PParamData_One._ID_TextTable.T_POST_TITLE_OCCUPY_BASE);
				this._SetWinOrLoseMyTeamItemData(false, isGuildWar, myTeamGuildPoint, myTeamGuildPointAdd);
				this._otherTeamProgressBar.SetSatisfyTargetPointCallback(delegate
				{
					if (this._progressBarSoundHelper != null)
					{
						this._progressBarSoundHelper.stop();
						this._progressBarSoundHelper = null;
					}
				});
			}

			// The invite reward slot is shown only when the hero was recruit-invited.
			if (this._objInviteRewardItem != null)
			{
				this._objInviteRewardItem.SetActive(myData.isRecruitInvited);
			}
			if (true == myData.isRecruitInvited)
			{
				// A new slot at scale 0.77 is created under the invite item object each time
				// SetData runs with an invite.
				ItemSlot slot = ItemHelper.CreateItemSlot(this._objInviteRewardItem.transform, 0.77f);

				int resultID = 50657;
				PParamData_One.Data_RVRReward resultData = PParam.Instance.GetData_RVRReward(resultID);
				// A missing table row is logged and ends SetData here, so the result image,
				// points, play time and exp bar are left unset.
				if (resultData == null)
				{
					Logger.error("ID : {0}, RVRReward 테이블에 해당 ID가 없다.", resultID);
					return;
				}
				
				PParamData_One.Data_RewardGroupInfo rewardInfo = PParam.Instance.GetData_RewardGroupInfo(resultData.Reward_Invite);
				if (rewardInfo == null)
				{
					Logger.error("ID : {0}, RewardGroupInfo 테이블에 해당 ID가 없다.", resultData.Reward_Invite);
					return;
				}

				PO.Logic.Items.SetReward(slot, (PParamData_One.CostType)rewardInfo.RewardType, rewardInfo.RewardParam, rewardInfo.RewardMin);
			}

			this._victoryImg.spriteName = spriteName;
			// The total is the sum of the four activity points. For example, 10 + 20 + 5 + 3 shows
			// "+38".
			int totalPoint = myData.battlePoint + myData.occupyPoint + myData.supportPoint + myData.joinPoint;
			// activeInHierarchy also needs every parent to be active, so this follows the layout
			// choice above only while the widget is active in the scene.
			if(this._resultGroup1.activeInHierarchy == true)
			{
				this._labelBattleActivityScore_Group1.text = string.Format("+{0}", myData.battlePoint);
				this._labelBaseStruggleScore_Group1.text = string.Format("+{0}", myData.occupyPoint);
				this._labelSupportScore_Group1.text = string.Format("+{0}", myData.supportPoint);
				this._labelJoinScore_Group1.text = string.Format("+{0}", myData.joinPoint);
				this._labelAllActivityScore_Group1.text = string.Format("+{0}", totalPoint);
				this._labelGainMedal_Group1.text = string.Format("{0}", myData.allianceCoin);
				this._labelGainGuildWarPoint_Group1.text = string.Format("{0}", myData.WarPoint);				
			}
			else
			{
				this._labelBattleActivityScore_Group2.text = string.Format("+{0}", myData.battlePoint);
				this._labelBaseStruggleScore_Group2.text = string.Format("+{0}", myData.occupyPoint);
				this._labelSupportScore_Group2.text = string.Format("+{0}", myData.supportPoint);
				this._labelJoinScore_Group2.text = string.Format("+{0}", myData.joinPoint);
				this._labelAllActivityScore_Group2.text = string.Format("+{0}", totalPoint);
				this._labelGainMedal_Group2.text = string.Format("{0}", myData.allianceCoin);
				this._labelGainGuildWarPoint_Group2.text = string.Format("{0}", myData.WarPoint);
			}

			this._labelPlayTime.SetData(playTimeSec, 0.5f);

			// Defaults to awaken level 1 when the current game mode is not RVROccupy.
			int awakenLevel = 1;
			GameMode.RVROccupy gamemode = World.Instance.getGameMode<GameMode.RVROccupy>();
			if (gamemode != null)
			{
				// Reaching max level on entry makes the bar track awaken exp for the rest of the
				// display.
				if (gamemode.EnterPriviousLevel >= Logic.Account.GetHeroMaxLevel())
				{
					_isPreMaxLevel = true;
				}
				else
				{
					_isPreMaxLevel = false;
				}

				awakenLevel = gamemode.EnterPriviousAwakenLevel;
			}

			HeroRef hero = World.Instance.getMainHero();
			_currentHeroLevel = hero.get().getLevel();
			int preHeroExp, maxHeroExp;
			bool isBeyondBar = false;
			// The bar shows exp within the current step in three ways. At max hero level it uses
			// the awaken exp span. At or above the exp table's row count it uses the beyond exp
			// span. Otherwise it uses the normal exp span. Each pair is made relative to the
			// step's start.
			if(_currentHeroLevel >= Logic.Account.GetHeroMaxLevel())
			{
				preHeroExp = (int)(Singleton<Account>.Instance.AwakenData.AwakenExp - Logic.Account.GetAwakenStartExp());
				maxHeroExp = (int)(Logic.Account.GetAwakenEndExp() - Logic.Account.GetAwakenStartExp());

			}
			else
			{
				var expTable = PParam.Instance.GetAllData_ExpTable();
				if (hero.get().getLevel() >= expTable.Count)
				{
					isBeyondBar = true;
					preHeroExp = (int)(hero.get().getBeyondExp() - hero.get().getStartBeyondExp());
					maxHeroExp = (int)(hero.get().getEndBeyondExp() - hero.get().getStartBeyondExp());
				}
				else
				{
					preHeroExp = (hero.get().getExp() - hero.get().getStartExp());
					maxHeroExp = (hero.get().getEndExp() - hero.get().getStartExp());
				}
			}

			int gainExp = myData.nRewardExp;
			int gainBeyondExp = myData.nRewardBeyondExp;
			if (_resultGroup1.activeInHierarchy)
			{
				_labelGainExp_Group1.text = gainExp.ToString();
			}
			else
			{
				_labelGainExp_Group2.text = gainExp.ToString();
				_labelGainBeyondExp_Group2.text = gainBeyondExp.ToString();
			}

			_currentHeroAwakenLevel = awakenLevel;
			// The bar fills with beyond exp only in the beyond range; otherwise it uses normal
			// exp.
			int barGainExp = isBeyondBar ? gainBeyondExp : gainExp;
			// For example, pre 80, gain 50 and max 100 give an excess of 30, which carries into
			// the next level. Pre 20, gain 30 and max 100 give -70, meaning no level-up.
			_excessExpForProgress = preHeroExp + barGainExp - maxHeroExp;
			_progressExp.Init();
			// The bar runs from the current exp to current plus gain, measured against this step's
			// size. _progressRunDone handles the overflow.
			_progressExp.SetValues(preHeroExp, preHeroExp + barGainExp, maxHeroExp);
			_progressExp.SetDoneCallback(_progressRunDone);

			// In guild war, the reward title is replaced by the win-point title, and the emblems,
			// winner and loser icons and guild reward slot are filled.
			if(true == isGuildWar)
			{
				PParamData_One.GameClearType gameClear = PParamData_One.GameClearType.GCT_Draw;
				if(myTeamScore > otherTeamScore)
				{
					gameClear = PParamData_One.GameClearType.GCT_Win;
				}
				else if(myTeamScore < otherTeamScore)
				{
					gameClear = PParamData_One.GameClearType.GCT_Lose;
				}

				_labelWinOrParticipationReward.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ARENARESULT_WINPOINT);
				Shared.GuildOccupyData data = Account.Instance.GuildWarContainer.GuildWarOccupyData;

				if(null != data)
				{
					_setGuildEmblem(data.OurGuildData.GuildSimpleData.EmblemSymbol, data.OurGuildData.GuildSimpleData.EmblemBackground, ref _myGuildBackTex, ref _myGuildFrontTex);
					_setGuildEmblem(data.EnemyGuildData.GuildSimpleData.EmblemSymbol, data.EnemyGuildData.GuildSimpleData.EmblemBackground, ref _enemyGuildBackTex, ref _enemyGuildFrontTex);
					
					if(PParamData_One.GameClearType.GCT_Win == gameClear)
					{
						_myGuildResult.spriteName		= "icon_winner";
						_enemyGuildResult.spriteName	= "icon_loser";
					}
					else if(PParamData_One.GameClearType.GCT_Lose == gameClear)
					{
						_myGuildResult.spriteName		= "icon_loser";
						_enemyGuildResult.spriteName	= "icon_winner";
					}
					else
					{
						// On a draw both result icons are hidden instead of being given a sprite.
						this._myGuildResult.enabled		= false;
						this._enemyGuildResult.enabled	= false;
					}
					// Practice games read a separate reward row.
					PParamData_One._ID_RVRReward guildOccupyResultRewardID = PParamData_One._ID_RVRReward.RVR_Reward_Guild_Occupy;
					if(Account.Instance.GuildWarContainer.IsPracticeGame == true)
					{
						guildOccupyResultRewardID = PParamData_One._ID_RVRReward.RVR_Reward_Guild_Occupy_Practice;
					}
					PParamData_One.Data_RVRReward resultData = PParam.Instance.GetData_RVRReward((int)guildOccupyResultRewardID);
					if(null == resultData)
					{
						Logger.error("길드전 결과UI가 열렸는데 피파람에 PParamData_One._ID_RVRReward.RVR_Reward_Guild_Occupy의 데이터가 없다.");
						return;
					}

					if(PParamData_One.GameClearType.GCT_Win == gameClear)
					{
						// A zero group ID, or a group missing from the table, hides the reward
						// slot.
						if(resultData.Reward_Win != 0)
						{
							PParamData_One.Data_RewardGroupInfo guildRewardInfo = PParam.Instance.GetData_RewardGroupInfo(resultData.Reward_Win);
							if(null != guildRewardInfo)
							{
								PO.Logic.Items.SetReward(this._rewardSlot, (PParamData_One.CostType)guildRewardInfo.RewardType, guildRewardInfo.RewardParam);
							}
							else
							{
								Logger.error("길드전 결과창에 보여줄 승리보상 리워드그룹ID 가 테이블에 없다. ID : {0}", resultData.Reward_Win);
								this._rewardSlot.gameObject.SetActive(false);
							}
						}
						else
						{
							this._rewardSlot.gameObject.SetActive(false);
						}
					}
					else
					{
						if(resultData.Reward_Join != 0)
						{
							PParamData_One.Data_RewardGroupInfo guildRewardInfo = PParam.Instance.GetData_RewardGroupInfo(resultData.Reward_Join);
							if(null != guildRewardInfo)
							{
								PO.Logic.Items.SetReward(this._rewardSlot, (PParamData_One.CostType)guildRewardInfo.RewardType, guildRewardInfo.RewardParam);
							}
							else
							{
								Logger.error("길드전 결과창에 보여줄 참가보상 리워드그룹ID 가 테이블에 없다. ID : {0}", resultData.Reward_Join);
								this._rewardSlot.gameObject.SetActive(false);
							}
						}
						else
						{
							this._rewardSlot.gameObject.SetActive(false);
						}
					}

				}
				else
				{
					// Without occupy data, the emblems, result icons and reward slot keep whatever
					// state they had before.
					Logger.error("길드전이 종료되었는데 컨테이너의 GuildWarOccupyData = null 이다.");
				}
			}

		}
		/// <summary>
		/// The first argument receives the emblem symbol and is shown on the front texture. The
		/// second receives the background and is shown on the back texture. A path stays empty when
		/// its emblem row is missing, and any icon that fails to load disables its texture and is
		/// logged.
		/// </summary>
		private void _setGuildEmblem(int guildIcon_front, int guildIcon_back, ref UITexture targeBackTex, ref UITexture targetFrontTex)
		{
			string frontIcon_path	= string.Empty;
			string backIcon_path	= string.Empty;
			PParamData_One.Data_GuildEmblemInfo guildEmblemInfo_front = PParam.Instance.GetData_GuildEmblemInfo(guildIcon_front);
			if(null != guildEmblemInfo_front)
			{
				frontIcon_path = guildEmblemInfo_front.EmblemImage;
			}
					
			PParamData_One.Data_GuildEmblemInfo guildEmblemInfo_back = PParam.Instance.GetData_GuildEmblemInfo(guildIcon_back);
			if(null != guildEmblemInfo_back)
			{
				backIcon_path = guildEmblemInfo_back.EmblemImage;
			}
				
				
			Texture guildTexture = ResourceManager.Instance.GetIcon(frontIcon_path);
			if(null != guildTexture)
			{
				targetFrontTex.enabled			= true;
				targetFrontTex.mainTexture	= guildTexture;
			}
			else
			{
				targetFrontTex.enabled			= false;
				Logger.error("길드전에 참가한 길드아이콘(앞) 로드실패 - path : {0}", frontIcon_path);
			}
			Texture guildBackTexture = ResourceManager.Instance.GetIcon(backIcon_path);
			if(null != guildBackTexture)
			{
				targeBackTex.enabled		= true;
				targeBackTex.mainTexture	= guildBackTexture;
			}
			else
			{
				targeBackTex.enabled		= false;
				Logger.error("길드전에 참가한 길드아이콘(뒤) 로드실패 - path : {0}", backIcon_path);
			}
		}
		/// <summary>
		/// Caps the gain so exp stops at the maximum level's table value. For example, a last exp
		/// of 1000, pre 950 and gain 100 give a current exp of 1050 and an excess of 50, so 50 is
		/// returned. At or above max level, any positive gain returns 0 and sets isFullExp.
		/// </summary>
		private int _GetLastGainExp(int gainExp, int preLevel, int preExp, ref bool isFullExp)
		{
			int maxLvl = Logic.Account.GetHeroMaxLevel();
			int lastExp = 0;
			if (PParam.Instance.GetData_ExpTable(maxLvl) != null)
			{
				lastExp = PParam.Instance.GetData_ExpTable(maxLvl).Exp;
			}
			int curExp = preExp + gainExp;

			if (preLevel >= maxLvl)
			{
				if (gainExp > 0)
				{
					isFullExp = true;
					gainExp = 0;
				}
			}
			else
			{
				if (curExp >= lastExp)
				{
					int exceedExp = curExp - lastExp;
					// Clamping at zero keeps the returned gain from going negative when the hero
					// was already past the cap.
					gainExp = (int)Mathf.Clamp(gainExp - exceedExp, 0f, float.MaxValue);
				}
			}
			return gainExp;
		}

		private void _stopGauzeBarSound()
		{
			if (this._progressBarSoundHelper != null)
			{
				this._progressBarSoundHelper.stop();
				this._progressBarSoundHelper = null;
			}
		}

		public void SetBuffIconState(bool exp_active, bool exp_beyond_active)
		{
			if (_resultGroup1.activeInHierarchy)
			{
				_spriteExpBuffIcon_Group1.SetActive(exp_active);
			}
			else
			{
				_spriteExpBuffIcon_Group2.SetActive(exp_active);
				_spriteBeyondExpBuffIcon_Group2.SetActive(exp_beyond_active);
			}
		}

		/// <summary>
		/// Returns the exp table value for the level, or -1 when the row is missing.
		/// </summary>
		private int _GetEndExp(int heroLevel)
		{
			PParamData_One.Data_ExpTable data_ExpTable = PParam.Instance.GetData_ExpTable(heroLevel);
			if (data_ExpTable != null)
			{
				return data_ExpTable.Exp;
			}
			return -1;
		}

		
		/// <summary>
		/// Uses the previous level's table value as this level's start. Level 1 or lower gives 0,
		/// and a missing row gives -1.
		/// </summary>
		private int _GetStartExp(int heroLevel)
		{
			int expID = heroLevel - 1;
			if(expID <= 0)
			{
				return 0;
			}
			PParamData_One.Data_ExpTable data_ExpTable = PParam.Instance.GetData_ExpTable(expID);
			if (data_ExpTable != null)
			{
				return data_ExpTable.Exp;
			}
			return -1;
		}

		/// <summary>
		/// Destroys the reward detail popup that _OnClickReward may have opened.
		/// </summary>
		public void Clear()
		{
			WorldMainUI worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			if (worldMainUI != null)
			{
				worldMainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "UIPrefab_PotionDetailInfo");
			}
		}

		/// <summary>
		/// Runs each time the exp bar finishes. It advances the local level (or awaken level),
		/// replays the level-up FX, applies the level-up, and re-arms the bar with the carried
		/// excess and the next level's requirement.
		/// </summary>
		private void _progressRunDone()
		{
			var progressBar = _progressExp.GetComponent<UIProgressBarRunner>();

			if (_isPreMaxLevel)
			{
				_currentHeroAwakenLevel += 1;
			}
			else
			{
				_currentHeroLevel += 1;

				// Reaching max level while the account has no awaken level yet also raises the
				// local awaken level by one.
				if (_currentHeroLevel >= Logic.Account.GetHeroMaxLevel() && Singleton<Account>.Instance.AwakenData.AwakenLevel <= 0)
				{
					_currentHeroAwakenLevel += 1;
				}
			}

			if (_objLevelUpBarFX != null)
			{
				_objLevelUpBarFX.SetActive(false);
				_objLevelUpBarFX.SetActive(true);
			}

			Hero hero = World.Instance.getMainHero().get();
			// Falls back to an awaken level-up when the normal hero level-up call returns false.
			if (!Logic.Heroes.heroLevelup(hero.UnitIdx, (short)_currentHeroLevel))
			{
				Logic.Heroes.heroAwakenLevelup(hero.UnitIdx, (short)_currentHeroAwakenLevel, 0L, false);
			}

			// Takes the head-up dummy point, raised by a per-class fraction of the head-to-center
			// height, and maps it to a 1280-wide space centered on the origin. For example, with a
			// unit scale on a 1920-pixel-wide screen, x 960 becomes 640 and then 0.
			Vector3 pos = hero.getDummyPosition(DummyBone.DummyBoneType.Headup);
			float offsetY = pos.y - hero.getDummyPosition(DummyBone.DummyBoneType.Center).y;
			float revise = 0;
			PParamData_One._ID_Hero heroType = (PParamData_One._ID_Hero)hero.PParamID;
			switch (heroType)
			{
				case PParamData_One._ID_Hero.H_Assassin: revise = offsetY * -0.02f; break;
				case PParamData_One._ID_Hero.H_Mage: revise = offsetY * 0.3f; break;
				case PParamData_One._ID_Hero.H_Warrior: revise = offsetY * 0.35f; break;
			}
			pos.y = pos.y + revise;
			Camera cam = CameraAnchor.Instance.CurrentCamera;
			if (cam != null)
			{
				pos = cam.WorldToScreenPoint(pos);
			}
			pos.y = pos.y * (1 / this.transform.localScale.y);
			pos.x = pos.x * (1 / this.transform.localScale.x);
			pos.x = pos.x / Screen.width * 1280;
			pos.x = pos.x - 640;
			pos.y = pos.y - (Screen.height / 2);



			// The next bar length is the awaken span, the beyond-level demand indexed from the exp
			// table's row count, or the difference between two adjacent exp table rows.
			int newTargetExp;
			if (_isPreMaxLevel)
			{
				newTargetExp = (int)(Logic.Account.GetAwakenEndExp() - Logic.Account.GetAwakenStartExp());
			}
			else
			{
				var expTable = PParam.Instance.GetAllData_ExpTable();
				if (_currentHeroLevel >= expTable.Count)
				{
					newTargetExp = PParam.Instance.GetData_BeyondLevel(_currentHeroLevel - expTable.Count).DemandBeyondExp;
				}
				else
				{
					PParamData_One.Data_ExpTable preExpData = PParam.Instance.GetData_ExpTable(_currentHeroLevel - 1);
					newTargetExp = PParam.Instance.GetData_ExpTable(_currentHeroLevel).Exp - preExpData.Exp;
				}
			}

			// The bar is re-armed with the full carried excess before that excess is reduced. For
			// example, an excess of 250 against a target of 100 leaves 150, then 50, and then 0
			// once it is below the next target.
			progressBar.SetValues(0f, _excessExpForProgress, newTargetExp);
			progressBar.SetDoneCallback(_progressRunDone);
			progressBar.Run();

			if (_excessExpForProgress < newTargetExp)
			{
				_excessExpForProgress = 0;
			}
			else
			{
				_excessExpForProgress -= newTargetExp;

			}
		}

		/// <summary>
		/// Releases the popup and stops the gauge sound before dropping references. Only the active
		/// layout's score labels are nulled.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			WorldMainUI worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			if (worldMainUI != null)
			{
				worldMainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "UIPrefab_PotionDetailInfo");
			}

			if (this._progressBarSoundHelper != null)
			{
				this._progressBarSoundHelper.stop();
				this._progressBarSoundHelper = null;
			}

			this._myTeamDamagePoint = null;
			this._otherTeamDamagePoint = null;
			this._labelPlayTime = null;
			this._myTeamProgressBar = null;
			this._otherTeamProgressBar = null;
			this._victoryImg = null;
			if (_resultGroup1.activeInHierarchy)
			{
				this._labelBattleActivityScore_Group1 = null;
				this._labelBaseStruggleScore_Group1 = null;
				this._labelSupportScore_Group1 = null;
				this._labelJoinScore_Group1 = null;
				this._labelAllActivityScore_Group1 = null;
				this._labelGainMedal_Group1 = null;
			}
			else
			{
				this._labelBattleActivityScore_Group2 = null;
				this._labelBaseStruggleScore_Group2 = null;
				this._labelSupportScore_Group2 = null;
				this._labelJoinScore_Group2 = null;
				this._labelAllActivityScore_Group2 = null;
				this._labelGainMedal_Group2 = null;
			}
			
			
			this._labelWinOrParticipationReward = null;
			this._labelMyTeamTitle = null;
			this._labelOtherTeamTitle = null;
			this._spriteMyTeamProgressbar = null;
			this._spriteOtherTeamProgressbar = null;
			this._panel = null;
			this._objRewardItem = null;
			this._myTeamList.Clear();
			this._myTeamList = null;
			this._otherTeamList.Clear();
			this._otherTeamList = null;
			this._minimapRoot = null;
			this._minimapCoreGO = null;
			this._minimapCore = null;
			this.gimmickList.Clear();
			this.gimmickList = null;
			this.gimmickRevive.Clear();
			this.gimmickRevive = null;

			this._objFXMyProgress = null;
			this._objFXOtherProgress = null;
		}
	}
}
