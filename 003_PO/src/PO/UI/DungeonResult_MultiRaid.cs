/*
 * Builds and animates the result screen shown after a multi-raid dungeon ends. SetResultInfo is
 * the entry point: it stores the result data, picks one of two reward layouts, fills the labels,
 * rank, currency, bonus member and item grid, then calls _SetAniData to chain the counter
 * animations to the animation steps. The experience bar runner calls _progressRunDone when each
 * run ends. While leftover experience remains, that method raises the level, fires the level-up
 * callbacks, sends the level-up request, places the level-up popup over the hero and runs the bar
 * again with the remainder. The Exit and Close buttons both destroy the window: Exit changes map,
 * Close restores the camera and can show the revive UI.
 */
using System;
using UnityEngine;
using static PParam3.PParamData_One;
using System.Collections.Generic;
using PO.Buff;
using PO.Logic;

namespace PO.UI
{
	public class DungeonResult_MultiRaid : DungeonResult
	{
		/// <summary>
		/// One participant entry. In this class only the list's Count and the first entry's
		/// LuckyIdx (in an error log) are read.
		/// </summary>
		public class RankInfo
		{
			public bool IsMyInfo { get; set; }
			public string HeroName { get; set; }
			public int Rank { get; set; }
			public int Level { get; set; }
			public float Damage { get; set; }
			public long LuckyIdx { get; set; }
		}


		/// <summary>
		/// Step indices are passed to the animation controller as ints. RESULT_CLEAR is 0 and each
		/// later member counts up from it, so reordering members changes which step a callback is
		/// attached to.
		/// </summary>
		public enum ANI_STEP
		{
			NONE = -1,
			RESULT_CLEAR,
			RESULT_FAIL,
			RANK,
			PLAY_TIME,
			NEW_RECORD,
			GAIN_GOLD,
			GAIN_EXP,
			THIRD_CURRENCY,
			SHOW_ITEM,
			BUTTON,
			MAX,
		}

		/// <summary>
		/// Passed to DestroyUI so both close paths remove this window by name.
		/// </summary>
		public const string GameObjectName = "UIPrefab_DungeonResult_MultiRaid";

		/// <summary>
		/// Exactly one of the two groups is active after SetResultInfo: group 2 when beyond
		/// experience was gained, group 1 otherwise. Later branches test group 1's
		/// activeInHierarchy to pick which labels to drive.
		/// </summary>
		[SerializeField]
		private GameObject _resultGroup1;

		/// <summary>
		/// Group 2 adds a beyond-experience counter and buff icon to the gold and experience shown
		/// in group 1.
		/// </summary>
		[SerializeField]
		private GameObject _resultGroup2;

		[SerializeField]
		private UILabel _labelCurrency;

		[SerializeField]
		private UITexture _textureCurrencyIcon;

		[SerializeField]
		private UILabel _labelDungeonName;

		[SerializeField]
		private UITexture _textureResultText;

		[SerializeField]
		private UIProgressBar _progressExp;

		[SerializeField]
		private AutoIncreaseNumber _labelPlayTime;

		[SerializeField]
		private AutoIncreaseNumber _labelGetGold_Group1;

		[SerializeField]
		private AutoIncreaseNumber _labelGetExp_Group1;

		[SerializeField]
		private GameObject _objHotTimeBuffGoldIcon_Group1;

		[SerializeField]
		private GameObject _objHotTimeBuffExpIcon_Group1;

		[SerializeField]
		private UITexture _textureGold_Group1;

		[SerializeField]
		private GameObject _objBonus_Group1;

		[SerializeField]
		private UITexture _texHeroFace_Group1;

		[SerializeField]
		private UILabel _labelBonusMemberName_Group1;

		[SerializeField]
		private AutoIncreaseNumber _labelGetGold_Group2;

		[SerializeField]
		private AutoIncreaseNumber _labelGetExp_Group2;

		[SerializeField]
		private AutoIncreaseNumber _labelGetBeyondExp_Group2;

		[SerializeField]
		private GameObject _objHotTimeBuffGoldIcon_Group2;

		[SerializeField]
		private GameObject _objHotTimeBuffExpIcon_Group2;

		[SerializeField]
		private GameObject _objHotTimeBuffBeyondExpIcon_Group2;

		[SerializeField]
		private UITexture _textureGold_Group2;

		[SerializeField]
		private GameObject _objBonus_Group2;

		[SerializeField]
		private UITexture _texHeroFace_Group2;

		[SerializeField]
		private UILabel _labelBonusMemberName_Group2;

		[SerializeField]
		private GameObject _objTitleGroup;

		[SerializeField]
		private GameObject _objBtnExit;

		[SerializeField]
		private GameObject _objBtnClose;

		[SerializeField]
		private UISprite _spriteRank;

		[SerializeField]
		private UISprite _spriteNewRecord;

		[SerializeField]
		private UISprite _spriteTimeOver;

		[SerializeField]
		private GameObject _objHotTimeLine;

		[SerializeField]
		private UIReuseGrid _uiReuseGrid;

		[SerializeField]
		private Animation _animation;

		[SerializeField]
		private DungeonResult_AnimationController _animationController;

		[SerializeField]
		private GameObject _objRightForAnimation;

		[SerializeField]
		private UISprite _spriteBGRight;

		[SerializeField]
		private UIPanel _panel;

		[SerializeField]
		private LevelupContainer _levelUpContainer;

		[SerializeField]
		private UIPanel _panelSkipAni;

		/// <summary>
		/// Invoked at most once, when the clear or fail step ends, and then cleared.
		/// </summary>
		private Action _clearOrFailAniEndCallback;

		/// <summary>
		/// Called from _progressRunDone with the new level (normal) or the new awaken level
		/// (awaken).
		/// </summary>
		private Action<int> _levelupFXCallback;

		private Action<int> _awakenLevelupFXCallback;

		/// <summary>
		/// Created on first use in _InitUIFX and kept, so a second SetResultInfo reuses them
		/// instead of spawning new instances.
		/// </summary>
		private GameObject _objDungeonClearTextFX;
		private GameObject _objDungeonFailTextFX;
		private GameObject _objRankSFX;
		private GameObject _objRankNormalFX;
		private GameObject _objRnakFFX;
		private GameObject _objLevelUpBarFX;

		/// <summary>
		/// Russian text gets 550 on clear and 600 on fail. All other languages use 480.
		/// </summary>
		private const int RESULT_TEXT_BASE_WIDTH = 480;
		private const int RESULT_TEXT_WIDTH_TYPE1 = 550;
		private const int RESULT_TEXT_WIDTH_TYPE2 = 600;

		/// <summary>
		/// Exit is turned on here, but SetResultInfo later shows it only on a fail.
		/// </summary>
		private void Awake()
		{
			ButtonHandler.Click(_objBtnExit, (ButtonHandler e) => {
				this._OnExit();
			});
			_objBtnExit.SetActive(true);

			ButtonHandler.Click(_objBtnClose, (ButtonHandler e) => {
				this._OnClose();
			});

			_SetCurrencyTexture();

			_spriteTimeOver.enabled = false;

			// Closes the power-save window so it does not cover the result screen.
			WindowManager wm = SingletonMB<World>.Instance.getMainUI().GetWindowManager();
			if (wm != null)
			{
				// 저전력
				wm.CloseWindowAll(WinID.PowerSave);
			}

			_InitNewRecord();
		}

		/// <summary>
		/// If the localization lookup returns null, the sprite keeps the name set in the prefab.
		/// </summary>
		private void _InitNewRecord()
		{
			string newRecordTextKey = Utility.GetResourceLocalizationString(757526);
			if (newRecordTextKey != null)
			{
				_spriteNewRecord.spriteName = newRecordTextKey;
			}
		}

		/// <summary>
		/// Both groups get the gold icon up front, because which group is shown is only decided
		/// later in SetResultInfo.
		/// </summary>
		private void _SetCurrencyTexture()
		{
			var data = CurrencyContainer.GetCostTypeInfo(CurrencyType.Gold);
			var iconTexture = SingletonMB<ResourceManager>.Instance.GetIcon(data.Icon);
			_textureGold_Group1.mainTexture = iconTexture;
			_textureGold_Group2.mainTexture = iconTexture;
		}

		/// <summary>
		/// Each effect is fetched only while its field is null. SetResultInfo calls this before it
		/// toggles any of these objects, which would otherwise be null there.
		/// </summary>
		private void _InitUIFX()
		{
			if (this._objDungeonClearTextFX == null)
			{
				this._objDungeonClearTextFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Clear", this.transform, this._textureResultText, 0, -1);
			}

			if (this._objDungeonFailTextFX == null)
			{
				this._objDungeonFailTextFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Fail", this.transform, this._textureResultText, 0, -1);
			}

			if (this._objRankSFX == null)
			{
				this._objRankSFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Rank_S", this._spriteRank.transform, this._spriteRank, 0, 0);
			}

			if (this._objRankNormalFX == null)
			{
				this._objRankNormalFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Rank_Normal", this._spriteRank.transform, this._spriteRank, 0, 0);
			}

			if (this._objRnakFFX == null)
			{
				this._objRnakFFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Rank_F", this._spriteRank.transform, this._spriteRank, 0, 0);
			}

			if (this._objLevelUpBarFX == null)
			{
				this._objLevelUpBarFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_LevelUp_Bar", this._progressExp.transform
					, this._progressExp.GetComponent<UISprite>(), 0, 1);
			}

			// The level-up bar effect starts hidden. _progressRunDone shows it on each level
			// gained.
			if (_objLevelUpBarFX != null) _objLevelUpBarFX.SetActive(false);
		}



		/// <summary>
		/// If the window has no Animation component, every counter and the bar start at once. If it
		/// has one, counters start one after another from the end callbacks of the animation steps.
		/// </summary>
		private void _SetAniData(bool isClear)
		{
			UIProgressBarRunner progressExpRunner = _progressExp.GetComponent<UIProgressBarRunner>();

			if (_animation == null)
			{
				// progress bar run
				if (progressExpRunner != null) progressExpRunner.Run();
				// labels run
				_labelPlayTime.Increase();

				// Relies on SetResultInfo having already activated one group.
				if (_resultGroup1.activeInHierarchy)
				{
					_labelGetGold_Group1.Increase();
					_labelGetExp_Group1.Increase();
				}
				else
				{
					_labelGetGold_Group2.Increase();
					_labelGetExp_Group2.Increase();
					_labelGetBeyondExp_Group2.Increase();
				}
				return;
			}

			// Captured now so the callbacks below can put the skip panel back at this window's
			// depth when the result text step ends.
			int thisPanelDepth = GetComponent<UIPanel>().depth;
			this._textureResultText.enabled = true;

			// The right-hand panel stays hidden until the clear or fail step ends.
			_objRightForAnimation.SetActive(false);

			this._animationController.InitAniData(_animation);

			// SkipAni takes a step count: on fail the clear step is skipped from the start, and on
			// clear the clear step's end callback below skips the fail step.
			if (!isClear) { this._animationController.SkipAni((int)ANI_STEP.RESULT_FAIL); }

			// 던전 승패에 따라 BGM 재생
			Singleton<SoundManager>.Instance.stopBGM();
			Singleton<SoundManager>.Instance.ResetBgm();

			if (isClear)
			{
				Singleton<SoundManager>.Instance.startBGM("Snd_BGM_DungeonClear", false, 0f, 0f);
			}
			else
			{
				Singleton<SoundManager>.Instance.startBGM("Snd_BGM_Dead", false, 0f, 0f);
			}


			// On clear, this runs the caller's callback, reveals the panel, hides the result text,
			// advances one step, then skips the fail step. The fail step's callback therefore does
			// nothing on clear.
			_animationController.AddAniStepEndCallback((int)ANI_STEP.RESULT_CLEAR, () => {
				if (isClear)
				{
					if (_clearOrFailAniEndCallback != null)
					{
						_clearOrFailAniEndCallback();
						_clearOrFailAniEndCallback = null;
					}

					_objRightForAnimation.SetActive(true);
					this._panelSkipAni.depth = thisPanelDepth;
					this._textureResultText.enabled = false;
					this._animationController.NextAniStep();
					this._animationController.SkipAni((int)ANI_STEP.RESULT_FAIL);
				}
			});

			// On fail, this reveals the panel the same way but does not advance, because the fail
			// step was already skipped to at the start.
			_animationController.AddAniStepEndCallback((int)ANI_STEP.RESULT_FAIL, () => {
				if (!isClear)
				{
					if (_clearOrFailAniEndCallback != null)
					{
						_clearOrFailAniEndCallback();
						_clearOrFailAniEndCallback = null;
					}

					_objRightForAnimation.SetActive(true);
					this._panelSkipAni.depth = thisPanelDepth;
					this._textureResultText.enabled = false;
				}
			});

			// The counters chain from here: the end of RANK starts play time, the end of
			// NEW_RECORD starts gold, and the end of GAIN_GOLD starts experience.
			_animationController.AddAniStepEndCallback((int)ANI_STEP.RANK, () => {
				_labelPlayTime.Increase();
			});

			_animationController.AddAniStepEndCallback((int)ANI_STEP.NEW_RECORD, () => {
				if (_resultGroup1.activeInHierarchy)
				{
					_labelGetGold_Group1.Increase();
				}
				else
				{
					_labelGetGold_Group2.Increase();
				}
			});

			_animationController.AddAniStepEndCallback((int)ANI_STEP.GAIN_GOLD, () => {
				if (_resultGroup1.activeInHierarchy)
				{
					_labelGetExp_Group1.Increase();
				}
				else
				{
					_labelGetExp_Group2.Increase();
				}
			});

			// When the button step ends, every counter jumps to its final value so none is left
			// mid-count.
			_animationController.AddAniStepEndCallback((int)ANI_STEP.BUTTON, () => {
				_labelPlayTime.SetComplete();

				if (_resultGroup1.activeInHierarchy)
				{
					_labelGetExp_Group1.SetComplete();
					_labelGetGold_Group1.SetComplete();
				}
				else
				{
					_labelGetExp_Group2.SetComplete();
					_labelGetBeyondExp_Group2.SetComplete();
					_labelGetGold_Group2.SetComplete();
				}
			});

			UIResolutionSupport.SetResolutionModify(this.gameObject);
		}


		/// <summary>
		/// Expects resultData and rankInfoList to be non-null, because rankInfoList.Count is read
		/// with no check. resultData becomes _resultData, which the slot callbacks and
		/// _progressRunDone read later.
		/// </summary>
		public void SetResultInfo(DungeonResult.Data resultData
			, List<RankInfo> rankInfoList
			, Action clearOrFailAniEndcallback = null
			, Action<int> levelUpFXCallback = null
			, Action<int> awakenLevelUpFXCallback = null)
		{

			// Buffs are read from the main hero. The hot-time icons only reflect the buffs active
			// when this runs.
			var buffs = SingletonMB<World>.Instance.getMainHero().get().getBuffManager();
			bool IsBuff_HotTime_Exp = buffs.HasBuff(_ID_Buff.BUFF_HotTime_ExpBoost);
			bool IsBuff_HotTime_BeyondExp = buffs.HasBuff(_ID_Buff.BUFF_HotTime_BeyondExpBoost);
			bool IsBuff_HotTime_Gold = buffs.HasBuff(_ID_Buff.BUFF_HotTime_GoldBoost);

			_resultData = resultData;

			// Any positive GainBeyondExp selects group 2. Zero or a negative value selects group
			// 1.
			if (_resultData.GainBeyondExp > 0)
			{
				_resultGroup1.SetActive(false);
				_resultGroup2.SetActive(true);
			}
			else
			{
				_resultGroup1.SetActive(true);
				_resultGroup2.SetActive(false);
			}

			if (_resultGroup1.activeInHierarchy)
			{
				_objHotTimeBuffExpIcon_Group1.SetActive(IsBuff_HotTime_Exp);
				_objHotTimeBuffGoldIcon_Group1.SetActive(IsBuff_HotTime_Gold);
			}
			else
			{
				_objHotTimeBuffExpIcon_Group2.SetActive(IsBuff_HotTime_Exp);
				_objHotTimeBuffBeyondExpIcon_Group2.SetActive(IsBuff_HotTime_BeyondExp);
				_objHotTimeBuffGoldIcon_Group2.SetActive(IsBuff_HotTime_Gold);
			}
			

			_clearOrFailAniEndCallback = clearOrFailAniEndcallback;
			_levelupFXCallback = levelUpFXCallback;
			_awakenLevelupFXCallback = awakenLevelUpFXCallback;
			// Must come before the effect toggles below, because those fields are created here.
			this._InitUIFX();

			// Exit is visible only on a fail. Close is visible for every other display type.
			_objBtnExit.SetActive(resultData.DisplayType == DungeonResult.DisplayType.Fail);
			_objBtnClose.SetActive(resultData.DisplayType != DungeonResult.DisplayType.Fail);

			string resultTextKey = Utility.GetResourceLocalizationString(757656);
			if (resultTextKey != null)
			{
				_textureResultText.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(resultTextKey);
			}

			if (resultData.DisplayType == DungeonResult.DisplayType.Clear)
			{
				// The result texture is used as stacked rows a quarter of the height tall. Clear
				// shows the row starting at 0.75, and everything else shows the row starting at
				// 0.5.
				_textureResultText.uvRect = new Rect(0f, 0.75f, 1f, 0.25f);
				_objDungeonFailTextFX.SetActive(false);
				_objDungeonClearTextFX.SetActive(false);
				// Turning the effect off and then on makes its playback start again even if it was
				// already active.
				_objDungeonClearTextFX.SetActive(true);
			}
			else
			{
				_textureResultText.uvRect = new Rect(0f, 0.5f, 1f, 0.25f);
				_spriteTimeOver.enabled = resultData.IsTimeOver;
				_objDungeonClearTextFX.SetActive(false);
				_objDungeonFailTextFX.SetActive(false);
				_objDungeonFailTextFX.SetActive(true);
			}

			_SetResultTextWidth(resultData.DisplayType);
			
			var data = PParam.Instance.GetData_DungeonInfo(resultData.DungeonID);
			// Rank is shown only when the dungeon's IsRank is positive. In each branch all three
			// rank effects are hidden before exactly one is turned back on.
			if (0 < data.IsRank)
			{
				_spriteRank.gameObject.SetActive(true);
				_spriteRank.spriteName = DungeonHelper.GetRankSpriteName(resultData.Rank);

				// 클리어 S랭크 FF(실패)
				if (resultData.Rank == ClearRankType.Rank_S)
				{
					_objRankNormalFX.SetActive(false);
					_objRnakFFX.SetActive(false);
					_objRankSFX.SetActive(false);
					_objRankSFX.SetActive(true);
				}
				else if (resultData.Rank == ClearRankType.Rank_F)
				{
				
					this._objRankNormalFX.SetActive(false);
					this._objRnakFFX.SetActive(false);
					this._objRankSFX.SetActive(false);

					this._objRnakFFX.SetActive(true);
				}
				// 그 외에는 클리어거나 실패 Normal
				else
				{
					this._objRankNormalFX.SetActive(false);
					this._objRnakFFX.SetActive(false);
					this._objRankSFX.SetActive(false);

					this._objRankNormalFX.SetActive(true);
				}
			}
			else
			{
				_spriteRank.gameObject.SetActive(false);
			}
			
			var dungeon = PParam.Instance.GetData_DungeonInfo(resultData.DungeonID);

			// A None result means the dungeon has no ticket cost, so the currency label and icon
			// keep their prefab state.
			CurrencyType costType = CurrencyContainer.ConvertToCurrencyType(CostType.CT_ModeTicket, dungeon.EnterCost);

			// 재화
			if (costType != CurrencyType.None)
			{
				var currency = CurrencyContainer.GetCostTypeInfo(costType);

				_labelCurrency.text = string.Format("{0}/{1}"
				                                    , resultData.CurrentRemainCurrency
				                                    , currency.ChargeCount);

				float labelPosx = _labelCurrency.gameObject.transform.localPosition.x;
				_textureCurrencyIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(currency.Icon);
				// Estimates the label width as fontSize × 0.5 per character and places the icon 3
				// units left of that. For example, fontSize 20 with "3/5" gives 20 × 0.5 × 3 = 30,
				// so the icon sits at labelX − 33.
				_textureCurrencyIcon.gameObject.transform.SetLocalPositionX(labelPosx - _labelCurrency.fontSize * 0.5f * _labelCurrency.text.Length - 3);
			}


			// 던전 이름
			string dungeonName = StringTable.GetString(data.Name);
			PParam3.PParamData_One.Data_DungeonInfo pparam = PParam.Instance.GetData_DungeonInfo(resultData.DungeonID);
			string difficultyText = StringTable.GetString(pparam.DifficultyText);
			// The difficulty is appended as "Name : Difficulty" only when its string is non-empty.
			if (difficultyText != null && difficultyText != string.Empty)
			{
				dungeonName = string.Format("{0} : {1}", dungeonName, difficultyText);
			}
			_labelDungeonName.text = dungeonName;

			if (resultData.IsTimeOver)
			{
				// On a time-over, the shown time is replaced by the dungeon's limit converted to
				// milliseconds. For example, TimeOverTime 300 becomes 300000, which the next line
				// shows as 300. This writes into the shared result data as well.
				resultData.PlayTime = (int)pparam.TimeOverTime * 1000;
			}

			// The same 3-second delay is given to every counter.
			float addDelay = 3.0f;
			// 플레이 타임
			_labelPlayTime.SetData((int)(resultData.PlayTime/1000.0f), addDelay);

			// The bonus member comes from MultiRaid's static LastBonusMemberInfo, not from
			// rankInfoList. The bonus block is shown only on a clear, and a missing member on a
			// clear is logged. With an empty list this whole block is skipped.
			if (rankInfoList.Count > 0)
			{
				if (_resultGroup1.activeInHierarchy)
				{
					if (MultiRaid.LastBonusMemberInfo != null)
					{
						if (_labelBonusMemberName_Group1 != null)
						{
							_labelBonusMemberName_Group1.text = MultiRaid.LastBonusMemberInfo.name;
						}
						if (_texHeroFace_Group1 != null)
						{
							var iconName = Logic.Heroes.GetHeroPortraitIconName((_ID_Hero)MultiRaid.LastBonusMemberInfo.PPramId, MultiRaid.LastBonusMemberInfo.SecondClassId);
							_texHeroFace_Group1.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
						}
					}
					else if (resultData.DisplayType == DisplayType.Clear)
					{
						// 클리어는 무조건 있어야 함~
						Logger.error("레이드던전 결과UI에서 추가보상 히어로 세팅하려는데 클리어임에도 로직 클래스에 정보가 없다. 초기화 잘되는지 확인해보자 - LuckyIdx {0}", rankInfoList[0].LuckyIdx);
					}

					if (_objBonus_Group1 != null)
					{
						_objBonus_Group1.SetActive(resultData.DisplayType == DisplayType.Clear);
					}
				}
				else
				{
					if (MultiRaid.LastBonusMemberInfo != null)
					{
						if (_labelBonusMemberName_Group2 != null)
						{
							_labelBonusMemberName_Group2.text = MultiRaid.LastBonusMemberInfo.name;
						}
						if (_texHeroFace_Group2 != null)
						{
							var iconName = Logic.Heroes.GetHeroPortraitIconName((_ID_Hero)MultiRaid.LastBonusMemberInfo.PPramId, MultiRaid.LastBonusMemberInfo.SecondClassId);
							_texHeroFace_Group2.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
						}
					}
					else if (resultData.DisplayType == DisplayType.Clear)
					{
						// 클리어는 무조건 있어야 함~
						Logger.error("레이드던전 결과UI에서 추가보상 히어로 세팅하려는데 클리어임에도 로직 클래스에 정보가 없다. 초기화 잘되는지 확인해보자 - LuckyIdx {0}", rankInfoList[0].LuckyIdx);
					}

					if (_objBonus_Group2 != null)
					{
						_objBonus_Group2.SetActive(resultData.DisplayType == DisplayType.Clear);
					}
				}

			}

			// 보상	
			if (_resultGroup1.activeInHierarchy)
			{
				// These only store target values. The animation callbacks above start the
				// counting.
				_labelGetExp_Group1.SetData(resultData.GainExp, addDelay);
				_labelGetGold_Group1.SetData(resultData.GainGold, addDelay);
			}
			else
			{
				_labelGetExp_Group2.SetData(resultData.GainExp, addDelay);
				_labelGetBeyondExp_Group2.SetData(resultData.GainBeyondExp, addDelay);
				_labelGetGold_Group2.SetData(resultData.GainGold, addDelay);
			}


			// 신기록 유무 표시
			_spriteNewRecord.enabled = resultData.NewRecord;

			// 레벨업을 확인하는건 나중에 progress bar에서 run을 끝마치고 나서서 한다. 
			{

				UIProgressBarRunner progressBarRunner = this._progressExp.GetComponent<UIProgressBarRunner>();
				// An awaken-stage result swaps the bar to the awaken sprites, otherwise to the
				// normal ones. The runner is used here without a null check.
				if (resultData.IsPreMaxLevel)
				{
					var progsprite1 = progressBarRunner.GetSpriteCurrentProgBar();
					if (progsprite1 != null)
					{
						progsprite1.spriteName = "awaken_exp_bar";
					}
					var progsprite2 = this._progressExp.foregroundWidget as UISprite;
					if (progsprite2 != null)
					{
						progsprite2.spriteName = "window_32";
					}
				}



				else
				{
					var progsprite1 = progressBarRunner.GetSpriteCurrentProgBar();
					if (progsprite1 != null)
					{
						progsprite1.spriteName = "exp_bar";
					}
					var progsprite2 = this._progressExp.foregroundWidget as UISprite;
					if (progsprite2 != null)
					{
						progsprite2.spriteName = "window_17";
					}
				}

				var exptable = PParam.Instance.GetAllData_ExpTable();
				var toUpdateExp = 0;
				// At or beyond the last exp-table row, beyond experience fills the bar instead of
				// normal experience.
				if (resultData.CurrentLv >= exptable.Count)
				{
					toUpdateExp = resultData.GainBeyondExp;
				}
				else
				{
					toUpdateExp = resultData.GainExp;
				}
				// This is the experience left over after the bar fills. For example, start 800,
				// gain 500 and bound 1000 give 300, so _progressRunDone grants a level. A result
				// of zero or less means no level-up.
				_excessExpForProgress = resultData.StartExp + toUpdateExp - resultData.BoundExp;

				// The bar animates from the start to the start plus the gain, with BoundExp as the
				// full bar. The done callback fires when it finishes.
				progressBarRunner.SetValues(resultData.StartExp, resultData.StartExp + toUpdateExp, resultData.BoundExp);
				progressBarRunner.SetDoneCallback(this._progressRunDone);
			}

			var gainCurrency = resultData.GainRewardList.Count;

			// 보상아이템: 루팅하지 않고 출발했던 경우엔 5개 미만 나오지만, 루팅하고 t 출발한 경우, 5개 넘어서도 나온다. 즉 일단 가변 셀 개수로 세팅해야 되니 리유즈 그리드를 사용한다.
			_uiReuseGrid.InitData();

			_uiReuseGrid.ClearItem(false);

			if (resultData.GainItemList != null)
			{
				for (int i = 0; i < resultData.GainItemList.Count; ++i)
				{
					if (resultData.GainItemList.Count == 0) { break; }

					Item item = new Item(resultData.GainItemList[i]);

					ItemCellData data3 = new ItemCellData();
					// Index is the position in GainItemList. The slot callbacks use it to read
					// _resultData.GainItemList again, so that list must stay unchanged while the
					// window is open.
					data3.Index = i;
					data3.refItemIdx = resultData.GainItemList[i].ItemIdx;
					data3.pParamID = (_ID_Item)resultData.GainItemList[i].PParamID;
					data3.isEmpty = false;

					_uiReuseGrid.AddItem(data3, false);
				}
			}

			// Every cell is cast to ItemSlot and given the same three callbacks.
			for (int i = 0; i < _uiReuseGrid.CellListData.Length; ++i)
			{
				ItemSlot slot = _uiReuseGrid.CellListData[i] as ItemSlot;
				slot.SetCallbackWhenTouch(_slotTouchCallbackInHaveItemArea);
				slot.SetCallbackWhenRefresh(_slotRefreshCallbackInHaveItemArea);
				slot.SetCallbackWhenUpdateData(_slotUpdateDataCallbackInHaveItemArea);
			}
			
			// Pushes the data into the cells, then scrolls back to the start.
			_uiReuseGrid.UpdateAllCellData(false);
			_panel.GetComponent<UIReuseScrollView>().ResetPosition();
			
			// Runs last so the animation callbacks find every label and counter already filled.
			_SetAniData(resultData.DisplayType == DungeonResult.DisplayType.Clear);
		}

		/// <summary>
		/// Empty cells have every marker cleared. Filled cells show their selection state and the
		/// item's lock state.
		/// </summary>
		private void _slotRefreshCallbackInHaveItemArea(ItemSlot slot)
		{
			if (slot.RefItemCellData == null)
				return;

			if (slot.RefItemCellData.isEmpty)
			{
				// 비어있으면 끝
				slot.SetSelected(false);
				slot.SetLock(false);
				slot.SetChecked(false);
				slot.SetDimmed(false);
				slot.SetStatIncrement(false, 0);
				slot.SetBadge(BadgeState.Hide);
			}
			else
			{
				var item = new Item(_resultData.GainItemList[slot.RefItemCellData.Index]);

				slot.SetSelected(slot.RefItemCellData.selected);
				slot.SetChecked(false);
				slot.SetDimmed(false);
				slot.SetStatIncrement(false, 0);
				slot.SetLock(item.IsLock);
			}
		}
		/// <summary>
		/// Binds the cell data to the slot first, so the refresh and touch callbacks can read
		/// RefItemCellData. Empty cells are cleared and refreshed, then the method returns early.
		/// </summary>
		private void _slotUpdateDataCallbackInHaveItemArea(ItemSlot slot, IReuseCellData cellData)
		{
			ItemCellData slotData = cellData as ItemCellData;
			slot.RefItemCellData = slotData;

			if (slot.RefItemCellData == null)
				return;

			// 빈 슬롯 처리
			if (slot.RefItemCellData.isEmpty)
			{
				slot.EmptySlot();
				slot.SetBadge(BadgeState.Hide);
				slot.SetNowEquip(false);
				slot.Refresh();
				return;
			}

			if (_resultData != null && _resultData.GainItemList != null)
			{
				var item = new Item(_resultData.GainItemList[slot.RefItemCellData.Index]);

				//광휘의 증표면 광휘의 증표 강화레벨 넣어준다.
				var enchant = item.EnchantLV;
				if (item.MainCategory == ItemMainCategory.IC_Main_Material)
				{
					if (item.MiddleCategory == ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea 
                    || item.MiddleCategory == ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm 
					|| item.MiddleCategory == ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc)
					{
						enchant = Logic.Items.GetImmortalDBEnchantLv(item);
					}
				}

				// The enchant level passed here is the item's own EnchantLV, except for the three
				// material categories above.
				slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, enchant);
			}

			slot.Refresh();
		}

		/// <summary>
		/// Touching an unbound or empty cell does nothing. Otherwise it opens a simple view of that
		/// item.
		/// </summary>
		private void _slotTouchCallbackInHaveItemArea(ItemSlot slot)
		{
			if (slot.RefItemCellData == null || slot.RefItemCellData.isEmpty)
				return;

			var item = new Item(_resultData.GainItemList[slot.RefItemCellData.Index]);

			var wui = Manager.Instance.GetUIBase<WorldMainUI>();
			ItemHelper.ShowSimpleView(item.Data, false, WinID.NONE, 955, null);
		}

		/// <summary>
		/// Shows the Exit button after delayTime seconds using a timer. The default is 1 second.
		/// </summary>
		public void ShowExitbutton(float delayTime = 1.0f)
		{
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(delayTime, _ShowBtnExit);
		}

		private void _ShowBtnExit()
		{
			if (this._objBtnExit != null)
			{
				this._objBtnExit.SetActive(true);
			}
			else
			{
				Logger.error("DungeonResult_MultiRaid의 _objBtnExit가 null 이다!!!");
			}
		}

		/// <summary>
		/// Releases the escape info and destroys the window before the map change. The map is the
		/// current raid dungeon's link map, or the account's last zone if that dungeon's info is
		/// null.
		/// </summary>
		protected override void _OnExit()
		{
			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}
			Manager.Instance.GetUIBase<WorldMainUI>().DestroyUI<DungeonResult_MultiRaid>(Manager.Layer.TOP, GameObjectName);

			if (SingletonMB<World>.Instance.getMainUI().WigMainMenu != null)
			{
				// Clears the static exit action only when the main menu exists.
				WigMainMenu.ExitClickAction = null;
			}

			var dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)MultiRaid.CurrentPairIDInfo.DungeonID);
			int changeMapID = Singleton<Account>.Instance.LastZonePParamID;
			if (dungeonInfo != null)
			{
				changeMapID = dungeonInfo.Dungeon_LinkMapID;
			}
			Logic.Map.prepareChangeField((_ID_Map)changeMapID, string.Empty);
		}

		/// <summary>
		/// Goes back to the field without changing map. If the hero is a corpse, it shows the
		/// die-and-revive UI.
		/// </summary>
		private void _OnClose()
		{
			// 씬 최초 진입시에 진입 했던 맵을 보여줘야 한다.
			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}
			Manager.Instance.GetUIBase<WorldMainUI>().DestroyUI<DungeonResult_MultiRaid>(Manager.Layer.TOP, GameObjectName);

			SingletonMB<CameraAnchor>.Instance.RestoreFieldCamera();
			SingletonMB<CameraAnchor>.Instance.RestoreUI();

			if (SingletonMB<World>.Instance.getMainHero() != null)
			{
				if (SingletonMB<World>.Instance.getMainHero().get().isCorpse())
				{
					var dieUI = SingletonMB<World>.Instance.getMainUI().GetUI<HeroDieAndReviveUI>(Manager.Layer.MIDDLE, "");

					if (dieUI!=null)
						dieUI.Show();
				}
			}
		}

		private void _showLevelup(bool isAwakenLevelup)
		{
			// Turning the object off and then on restarts the container before the chosen popup is
			// shown.
			_levelUpContainer.gameObject.SetActive(false);
			_levelUpContainer.gameObject.SetActive(true);

			if (isAwakenLevelup)
				_levelUpContainer.ShowAwakenLevelup();
			else
				_levelUpContainer.ShowLevelup();

			Animator animator = _levelUpContainer.GetComponent<Animator>();
			if (animator != null)
			{
				int animationState = Animator.StringToHash("Levelup_01");
				// Plays Levelup_01 on layer 0 from time 0 so a repeat level-up starts the clip
				// over. The container hides itself after 2 seconds.
				animator.PlayInFixedTime(animationState, 0, 0.0f);
			}

			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2.0f, _HideLevelUpContainer);
		}

		private void _HideLevelUpContainer()
		{
			if (_levelUpContainer != null)
			{
				_levelUpContainer.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Grants one level per bar run. It reruns the bar with the leftover experience against the
		/// next level's span and registers itself as the done callback again. For example, a
		/// leftover of 300 with a span of 800 runs 0→300 and sets the leftover to 0, and the next
		/// call returns at once.
		/// </summary>
		private void _progressRunDone()
		{
			if (_excessExpForProgress <= 0) { return; }

			if (_resultData.IsPreMaxLevel)
			{
				// At the awaken stage only the awaken level rises.
				_resultData.CurrentAwakenLv += 1;

				if (_awakenLevelupFXCallback != null)
					_awakenLevelupFXCallback(_resultData.CurrentAwakenLv);
			}
			else
			{
				_resultData.CurrentLv += 1;


				// Reaching the hero max level while the account's awaken level is below 1 also
				// raises the awaken level.
				if (_resultData.CurrentLv >= Logic.Account.GetHeroMaxLevel())
				{
					if(Singleton<Account>.Instance.AwakenData.AwakenLevel < 1)
						_resultData.CurrentAwakenLv += 1;
				}

				if (_levelupFXCallback != null)
					_levelupFXCallback(_resultData.CurrentLv);
			}

			// 레벨 업 바 fx
			_objLevelUpBarFX.SetActive(false);
			_objLevelUpBarFX.SetActive(true);

			// If the hero check fails, the method returns before the request, the popup and the
			// rerun, so the remaining leftover is not used.
			if (!Ref.check(SingletonMB<World>.Instance.getMainHero()))
				return;

			var hero = SingletonMB<World>.Instance.getMainHero().get();

			// 레벨 패킷 요청
			if (!Logic.Heroes.heroLevelup(hero.UnitIdx, (short)_resultData.CurrentLv, false))
			{
				// Exp Awaken 패킷 요청
				Logic.Heroes.heroAwakenLevelup(hero.UnitIdx, (short)_resultData.CurrentAwakenLv,0 , false);
			}


			// 영웅 머리 위에서 팡 터치게 fx
			var position = hero.getDummyPosition(DummyBone.DummyBoneType.Headup);

			// Raises or lowers the popup by a share of the head-to-center height: −2% for
			// Assassin, 30% for Mage and 35% for Warrior. Other heroes get no offset.
			float diffHeight = position.y - hero.getDummyPosition(DummyBone.DummyBoneType.Center).y;
			float addDiffY = 0.0f;
			var n_heroID = (_ID_Hero)hero.PParamID;
			if (n_heroID == _ID_Hero.H_Assassin) //Asassin
			{
				addDiffY = diffHeight * -0.02f;
			}
			else if (n_heroID == _ID_Hero.H_Mage) //Mage
			{
				addDiffY = diffHeight * 0.3f;
			}
			else if (n_heroID == _ID_Hero.H_Warrior) //Warrior
			{
				addDiffY = diffHeight * 0.35f;
			}
			position.y += addDiffY;


			Camera lastCamera = SingletonMB<CameraAnchor>.Instance.CurrentCamera;
			if (lastCamera != null)
			{
				position = lastCamera.WorldToScreenPoint(position);
			}

			// Undoes this window's scale, then maps x into a 1280-wide space centered on 0 and
			// centers y on half the screen height. For example, on a 1920×1080 screen the point
			// (960, 540) becomes (0, 0).
			position.y *= (1 / transform.localScale.y);
			position.x *= (1 / transform.localScale.x);

			position.x = (position.x / Screen.width) * 1280;
			position.x = position.x - 1280 * 0.5f;
			position.y = position.y - Screen.height / 2;

			if (_levelUpContainer != null)
			{
				_levelUpContainer.gameObject.transform.localPosition = position;
			}
			else
			{
				Logger.error("정예던전결과::_levelUpContainer 객체가 NULL");
			}

			_showLevelup(_resultData.IsPreMaxLevel);



			// This is the next bar's full span. For the awaken stage it is the awaken end minus
			// start experience. Otherwise it is the difference between exp-table rows CurrentLv
			// and CurrentLv−1, so rows of 1000 and 1800 give 800. A missing row is logged and ends
			// the chain.
			int progressColValue;
			if (_resultData.IsPreMaxLevel)
			{
				progressColValue = (int)(Logic.Account.GetAwakenEndExp() - Logic.Account.GetAwakenStartExp());
			}
			else
			{
				var currentLevelData = PParam.Instance.GetData_ExpTable(_resultData.CurrentLv - 1);
				var nextLevelData = PParam.Instance.GetData_ExpTable(_resultData.CurrentLv);

				if (currentLevelData != null && nextLevelData != null)
				{
					progressColValue = nextLevelData.Exp - currentLevelData.Exp;
				}
				else
				{
					// Null Error!!
					Logger.error("구역 Exp 계산을 위한 pparam 데이터 얻기 실패:{0}", _resultData.CurrentLv);
					return;
				}
			}

			var progressBarRunner = this._progressExp.GetComponent<UIProgressBarRunner>();

			if (progressBarRunner != null)
			{
				// The new run shows the whole leftover. The leftover is reduced below for the next
				// done callback.
				progressBarRunner.SetValues(0, _excessExpForProgress, progressColValue);
				progressBarRunner.SetDoneCallback(this._progressRunDone);
				progressBarRunner.Run();
			}
			else
			{
				Logger.error("정예던전결과::UIProgressBarRunner 컴포넌트 얻기 실패");
				return;
			}


			// Clamps at zero so the next callback stops the chain. Otherwise it keeps the part
			// above one full span. For example, 2500 against 1000 leaves 1500, which grants
			// another level.
			if (_excessExpForProgress < progressColValue)
			{
				_excessExpForProgress = 0;
			}
			else
			{
				_excessExpForProgress -= progressColValue;
			}
		}

		/// <summary>
		/// Sets the result text width from the language and display type, using the constants
		/// above.
		/// </summary>
		private void _SetResultTextWidth(DisplayType display_type)
		{
			LanguageType language_type = Options.GetLanguageType();
			if (language_type == LanguageType.LT_Russian)
			{
				if (display_type == DisplayType.Clear)
				{
					_textureResultText.width = RESULT_TEXT_WIDTH_TYPE1;
				}
				else
				{
					_textureResultText.width = RESULT_TEXT_WIDTH_TYPE2;
				}
			}
			else
			{
				_textureResultText.width = RESULT_TEXT_BASE_WIDTH;
			}
		}
	}
}
