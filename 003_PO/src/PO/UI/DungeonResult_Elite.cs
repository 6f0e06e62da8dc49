/*
 * Shows the elite-dungeon result screen and plays its reveal sequence. SetResultInfo takes a
 * DungeonResult.Data and fills the labels, icons, rank FX, item grid and exp bar. It then calls
 * _SetAniData, which registers step-end callbacks on the animation controller so each counter
 * starts counting when the step before it finishes. When the exp bar run ends, _progressRunDone
 * turns leftover exp into level-ups, shows level-up FX over the hero and restarts the bar for the
 * next level, chaining through its own done callback. _resultData, _excessExpForProgress and
 * _escapeInfo are inherited and shared by these methods. The exit buttons destroy this UI and
 * change back to the last field.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using PO.Logic;

namespace PO.UI
{
	/// <summary>
	/// Result popup for elite dungeons. Awake wires the buttons, and SetResultInfo must then be
	/// called once to fill the screen and start the animation.
	/// </summary>
	public class DungeonResult_Elite : DungeonResult
	{
		/// <summary>
		/// Step indices of the result animation. The int values are passed to
		/// AddAniStepEndCallback, SkipAni and JumpToAniStep, so the order must match the steps set
		/// up in the Animation clip.
		/// </summary>
		public enum ANI_STEP
		{
			NONE = -1,

			RESULT_CLEAR = 0,
			RESULT_FAIL,
			RANK,
			PLAY_TIME,
			NEW_RECORD,
			GAIN_GOLD,		// 획득 골드
			GAIN_EXP,		// 획득 경험치

			THIRD_CURRENCY,	// 4차 화폐

			SHOW_ITEM,

			BUTTON,

			MAX
		}

		/// <summary>
		/// Used as the key when this UI is destroyed through DestroyUI on the TOP layer.
		/// </summary>
		public const string GameObjectName = "UIPrefab_DungeonResult_Elite";

		#region Serialized Variables

		/// <summary>
		/// Only one group is shown at a time. Group2 adds a beyond-exp counter and is chosen in
		/// SetResultInfo when GainBeyondExp is above zero.
		/// </summary>
		[SerializeField] GameObject _resultGroup1 = null;
		[SerializeField] GameObject _resultGroup2 = null;

		[SerializeField] UILabel _labelCurrency = null;
		[SerializeField] UITexture _textureCurrencyIcon = null;

		[SerializeField] UILabel _labelDungeonName = null;
		[SerializeField] UITexture _textureResultText = null;

		[SerializeField] UIProgressBar _progressExp = null;
		[SerializeField] AutoIncreaseNumber _labelPlayTime = null;

		[SerializeField] AutoIncreaseNumber _labelGetGold_Group1 = null;
		[SerializeField] AutoIncreaseNumber _labelGetExp_Group1 = null;
		[SerializeField] AutoIncreaseNumber _labelGetEtere_Group1 = null;
		[SerializeField] GameObject _objHotTimeBuffGoldIcon_Group1 = null;
		[SerializeField] GameObject _objHotTimeBuffExpIcon_Group1 = null;
		[SerializeField] UITexture _textureGold_Group1 = null;

		[SerializeField] AutoIncreaseNumber _labelGetGold_Group2 = null;
		[SerializeField] AutoIncreaseNumber _labelGetExp_Group2 = null;
		[SerializeField] AutoIncreaseNumber _labelGetBeyondExp_Group2 = null;
		[SerializeField] AutoIncreaseNumber _labelGetEtere_Group2 = null;
		[SerializeField] GameObject _objHotTimeBuffGoldIcon_Group2 = null;
		[SerializeField] GameObject _objHotTimeBuffExpIcon_Group2 = null;
		[SerializeField] GameObject _objHotTimeBuffBeyondExpIcon_Group2 = null;
		[SerializeField] UITexture _textureGold_Group2 = null;

		/// <summary>
		/// When this group is inactive, the THIRD_CURRENCY animation step is jumped over in the
		/// GAIN_EXP callback.
		/// </summary>
		[SerializeField] GameObject _objThirdCurrencyGroup = null;

		[SerializeField] GameObject _objTitleGroup = null;
		[SerializeField] GameObject _objBtnExit = null;
		[SerializeField] GameObject _objBtnDungeonList = null;

		[SerializeField] UISprite _spriteRank = null;
		[SerializeField] UISprite _spriteNewRecord = null;

		[SerializeField] UISprite _spriteTimeOver = null;

		[SerializeField] GameObject _objHotTimeLine = null;

		[SerializeField] UIReuseGrid _uiReuseGrid;

		[SerializeField] Animation _animation = null;
		[SerializeField] DungeonResult_AnimationController _animationController = null;

		/// <summary>
		/// Hidden while the clear/fail text plays, and shown again when that step ends.
		/// </summary>
		[SerializeField] GameObject _objRightForAnimation = null;
		[SerializeField] UISprite _spriteBGRight = null;
		[SerializeField] UIPanel _panel = null;

		[SerializeField] LevelupContainer _levelUpContainer = null;
		/// <summary>
		/// Its depth is set to this panel's depth once the clear/fail step ends.
		/// </summary>
		[SerializeField] UIPanel _panelSkipAni = null;

		#endregion

		#region For Animation

		/// <summary>
		/// Set from SetResultInfo. The clear/fail callback runs at most once because it is nulled
		/// after its call.
		/// </summary>
		Action _clearOrFailAniEndCallback = null;
		Action<int> _levelupFXCallback = null;
		Action<int> _awakenLevelupFXCallback = null;

		/// <summary>
		/// These FX objects are created lazily in _InitUIFX and reused if SetResultInfo runs again.
		/// </summary>
		GameObject _objDungeonClearTextFX = null;
		GameObject _objDungeonFailTextFX = null;
		GameObject _objRankSFX = null;
		GameObject _objRankNormalFX = null;
		GameObject _objRnakFFX = null;
		GameObject _objLevelUpBarFX = null;

		/// <summary>
		/// Width of the result text texture. The two wider values are used only for Russian, with
		/// TYPE1 for a clear and TYPE2 otherwise.
		/// </summary>
		const int RESULT_TEXT_BASE_WIDTH = 480;
		const int RESULT_TEXT_WIDTH_TYPE1 = 550;
		const int RESULT_TEXT_WIDTH_TYPE2 = 600;

		#endregion

		/// <summary>
		/// Wires both buttons, sets the gold icon, hides the time-over mark and closes the
		/// power-save window so it cannot cover the result.
		/// </summary>
		void Awake()
		{
			ButtonHandler.Click(_objBtnExit, _ =>
			{
				_OnExit();
			});
			_objBtnExit.SetActive(true);

			ButtonHandler.Click(_objBtnDungeonList, _ =>
			{
				_OnExitAndShowDungeonList();
			});

			_SetCurrencyTexture();

			_spriteTimeOver.enabled = false;

			var manager = World.Instance.getMainUI().GetWindowManager();
			if (manager != null)
				manager.CloseWindowAll(WinID.PowerSave);

			_InitNewRecord();
		}

		/// <summary>
		/// Stops the animation and drops the callbacks so nothing stored here is invoked after the
		/// UI is gone.
		/// </summary>
		void OnDestroy()
		{
			_animation.Stop();
			_clearOrFailAniEndCallback = null;
			_levelupFXCallback = null;
			_awakenLevelupFXCallback = null;
		}

		/// <summary>
		/// Takes the new-record sprite name from a localized resource. If that lookup returns null,
		/// the prefab's own sprite is kept.
		/// </summary>
		void _InitNewRecord()
		{
			var resName = Utility.GetResourceLocalizationString(757526);
			if (resName != null)
			{
				_spriteNewRecord.spriteName = resName;
			}
		}

		/// <summary>
		/// The same gold icon goes into both groups, whichever of them ends up active.
		/// </summary>
		void _SetCurrencyTexture()
		{
			var costTypeInfo = CurrencyContainer.GetCostTypeInfo(CurrencyType.Gold);
			var icon = ResourceManager.Instance.GetIcon(costTypeInfo.Icon);
			_textureGold_Group1.mainTexture = icon;
			_textureGold_Group2.mainTexture = icon;
		}

		/// <summary>
		/// Creates each FX only if it is missing. The rank FX attach to the rank sprite and the bar
		/// FX to the exp bar. The bar FX starts hidden and is restarted in _progressRunDone.
		/// </summary>
		void _InitUIFX()
		{
			if (_objDungeonClearTextFX == null)
				_objDungeonClearTextFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Clear", this.transform, _textureResultText);
			if (_objDungeonFailTextFX == null)
				_objDungeonFailTextFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Fail", this.transform, _textureResultText);

			if (_objRankSFX == null)
				_objRankSFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Rank_S", _spriteRank.transform, _spriteRank, 0, 1);
			if (_objRankNormalFX == null)
				_objRankNormalFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Rank_Normal", _spriteRank.transform, _spriteRank, 0, 1);
			if (_objRnakFFX == null)
				_objRnakFFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Rank_F", _spriteRank.transform, _spriteRank, 0, 1);

			if (_objLevelUpBarFX == null)
				_objLevelUpBarFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_LevelUp_Bar", _progressExp.transform, _progressExp.GetComponent<UISprite>(), 0, 1);
			if (_objLevelUpBarFX != null)
				_objLevelUpBarFX.SetActive(false);
		}

		/// <summary>
		/// With no Animation component, every counter and the exp bar start at once and no step
		/// callbacks are registered. Otherwise the callbacks form a chain: the end of RANK starts
		/// play time, NEW_RECORD starts gold, GAIN_GOLD starts exp, GAIN_EXP starts ether, and
		/// THIRD_CURRENCY starts the exp bar.
		/// </summary>
		void _SetAniData(bool isClear)
		{
			var expRunner = _progressExp.GetComponent<UIProgressBarRunner>();

			if( _animation == null )
			{
				expRunner.Run();
				_labelPlayTime.Increase();
				if( _resultGroup1.activeInHierarchy == true )
				{
					_labelGetGold_Group1.Increase();
					_labelGetExp_Group1.Increase();
					_labelGetEtere_Group1.Increase();
				}
				else
				{
					_labelGetGold_Group2.Increase();
					_labelGetExp_Group2.Increase();
					_labelGetBeyondExp_Group2.Increase();
					_labelGetEtere_Group2.Increase();
				}
				return;
			}

			// Read now so the callbacks can later move the skip panel to this panel's depth.
			var thisPanelDepth = this.GetComponent<UIPanel>().depth;

			_textureResultText.enabled = true;
			_objRightForAnimation.SetActive(false);

			_animationController.InitAniData(_animation);

			// On a fail the clear step is skipped, so playback starts at RESULT_FAIL; SkipAni
			// takes a step count.
			if (isClear == false)
				_animationController.SkipAni(1);

			// The dungeon BGM is stopped and reset before the clear or dead music starts.
			Singleton<SoundManager>.Instance.stopBGM();
			Singleton<SoundManager>.Instance.ResetBgm();

			if (isClear == true)
				Singleton<SoundManager>.Instance.startBGM("Snd_BGM_DungeonClear", false, 0f, 0f);
			else
				Singleton<SoundManager>.Instance.startBGM("Snd_BGM_Dead", false, 0f, 0f);

			// The clear and fail callbacks are both always registered. Each returns at once for
			// the other outcome, so only the matching one does any work.
			_animationController.AddAniStepEndCallback((int)ANI_STEP.RESULT_CLEAR, () =>
			{
				if (isClear == false)
					return;

				if (_clearOrFailAniEndCallback != null)
				{
					_clearOrFailAniEndCallback();
					_clearOrFailAniEndCallback = null;
				}

				_objRightForAnimation.SetActive(true);
				_panelSkipAni.depth = thisPanelDepth;
				_textureResultText.enabled = false;
				// (int)RESULT_FAIL is 1, so after moving past the clear step this skips one step,
				// the fail animation, and goes straight to RANK.
				_animationController.NextAniStep();
				_animationController.SkipAni((int)ANI_STEP.RESULT_FAIL);
			});
			_animationController.AddAniStepEndCallback((int)ANI_STEP.RESULT_FAIL, () =>
			{
				if (isClear == true)
					return;

				if (_clearOrFailAniEndCallback != null)
				{
					_clearOrFailAniEndCallback();
					_clearOrFailAniEndCallback = null;
				}
				_objRightForAnimation.SetActive(true);
				_panelSkipAni.depth = thisPanelDepth;
				_textureResultText.enabled = false;
			});
			_animationController.AddAniStepEndCallback((int)ANI_STEP.RANK, () =>
			{
				_labelPlayTime.Increase();
			});
			_animationController.AddAniStepEndCallback((int)ANI_STEP.NEW_RECORD, () =>
			{
				if (_resultGroup1.activeInHierarchy == true)
					_labelGetGold_Group1.Increase();
				else
					_labelGetGold_Group2.Increase();
			});
			_animationController.AddAniStepEndCallback((int)ANI_STEP.GAIN_GOLD, () =>
			{
				if (_resultGroup1.activeInHierarchy == true)
					_labelGetExp_Group1.Increase();
				else
					_labelGetExp_Group2.Increase();
			});

			_animationController.AddAniStepEndCallback((int)ANI_STEP.GAIN_EXP, () =>
			{
				if (_resultGroup1.activeInHierarchy == true)
					_labelGetEtere_Group1.Increase();
				else
					_labelGetEtere_Group2.Increase();

				// Without a third-currency group the THIRD_CURRENCY step is jumped over, so the
				// exp bar is started here instead of by that step's callback.
				if (_objThirdCurrencyGroup.activeInHierarchy == false)
				{
					expRunner.Run();
					_animationController.JumpToAniStep((int)ANI_STEP.SHOW_ITEM);
				}
			});
			_animationController.AddAniStepEndCallback((int)ANI_STEP.THIRD_CURRENCY, () =>
			{
				expRunner.Run();
			});
			// Snaps the counters to their final values once the buttons appear.
			_animationController.AddAniStepEndCallback((int)ANI_STEP.BUTTON, () =>
			{
				_labelPlayTime.SetComplete();
				if (_resultGroup1.activeInHierarchy == true )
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

			// Runs after all callbacks are registered, at the end of the animated path only.
			UIResolutionSupport.SetResolutionModify(this.gameObject);
		}

		/// <summary>
		/// Must run after Awake. Group selection comes first because every later branch checks
		/// _resultGroup1.activeInHierarchy. The animation setup comes last, so each counter already
		/// has its data when its step callback fires.
		/// </summary>
		public void SetResultInfo(DungeonResult.Data resultData, List<RankInfo> rankInfoList,
									Action clearOrFailAniEndcallback = null,
									Action<int> levelUpFXCallback = null, Action<int> awakenLevelUpFXCallback = null)
		{
			var buffManager = World.Instance.getMainHero().get().getBuffManager();
			bool isHotTimeExpBoost = buffManager.HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_HotTime_ExpBoost);
			bool isHotTimeBeyondExpBoost = buffManager.HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_HotTime_BeyondExpBoost);
			bool isHotTimeGoldBoost = buffManager.HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_HotTime_GoldBoost);
			// The hot-time line appears only for the exp or gold buff. The beyond-exp buff sets
			// only its own icon in group2.
			_objHotTimeLine.SetActive(isHotTimeExpBoost || isHotTimeGoldBoost);

			_resultData = resultData;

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

			if (_resultGroup1.activeInHierarchy == true)
			{
				_objHotTimeBuffExpIcon_Group1.SetActive(isHotTimeExpBoost);
				_objHotTimeBuffGoldIcon_Group1.SetActive(isHotTimeGoldBoost);
			}
			else
			{
				_objHotTimeBuffExpIcon_Group2.SetActive(isHotTimeExpBoost);
				_objHotTimeBuffBeyondExpIcon_Group2.SetActive(isHotTimeBeyondExpBoost);
				_objHotTimeBuffGoldIcon_Group2.SetActive(isHotTimeGoldBoost);
			}

			#region Set Currency 3

			// When the third currency is full, the max text replaces the count. Otherwise
			// GainEther counts up over 0.5 seconds.
			if (resultData.IsFullThirdCurrency == true)
			{
				var maxText = StringTable.GetString( 320495 );
				if (_resultGroup1.activeInHierarchy == true)
					_labelGetEtere_Group1.SetCustomFormat(maxText);
				else
					_labelGetEtere_Group2.SetCustomFormat(maxText);
			}
			else
			{
				if (_resultGroup1.activeInHierarchy == true)
					_labelGetEtere_Group1.SetData(resultData.GainEther, 0.5f);
				else
					_labelGetEtere_Group2.SetData(resultData.GainEther, 0.5f);
			}

			#endregion

			// Stored before _SetAniData and before any progress run, since both read these fields.
			_clearOrFailAniEndCallback = clearOrFailAniEndcallback;
			_levelupFXCallback = levelUpFXCallback;
			_awakenLevelupFXCallback = awakenLevelUpFXCallback;
			_InitUIFX();

			var party_data = Singleton<Account>.Instance.PartyDataContainer.GetMemberData(World.Instance.getMainHero().get().HeroIdx);
			// The dungeon-list button appears for a hero with no party entry or for the party
			// leader. Later it is hidden again when ContentsOpenType is 4.
			if (party_data == null || party_data.isLeader == true)
			{
				_objBtnDungeonList.SetActive(true);
			}
			else
			{
				_objBtnDungeonList.SetActive(false);
			}

			{
				var resName = Utility.GetResourceLocalizationString(757656);
				if (resName != null)
				{
					_textureResultText.mainTexture = ResourceManager.Instance.GetUITexture(resName);
				}
			}
			// One texture holds the result words. A clear shows the quarter from v 0.75 to 1, and
			// any other result shows the quarter from 0.5 to 0.75.
			if (resultData.DisplayType == DisplayType.Clear)
			{
				_textureResultText.uvRect = new UnityEngine.Rect(0, 0.75f, 1, 0.25f);
				_objDungeonFailTextFX.SetActive(false);
				_objDungeonClearTextFX.SetActive(false);
				// Turning the FX off and on again restarts it even if it was already active.
				_objDungeonClearTextFX.SetActive(true);
			}
			else
			{
				_textureResultText.uvRect = new UnityEngine.Rect(0, 0.5f, 1, 0.25f);
				_spriteTimeOver.enabled = resultData.IsTimeOver;
				_objDungeonClearTextFX.SetActive(false);
				_objDungeonFailTextFX.SetActive(false);
				_objDungeonFailTextFX.SetActive(true);
			}

			_SetResultTextWidth(resultData.DisplayType);

			#region Set Rank Image

			var dungeonInfo = PParam.Instance.GetData_DungeonInfo(resultData.DungeonID);

			// Rank is shown only when the dungeon's IsRank is positive. All three rank FX are
			// turned off first, then one is turned on: S gets the S effect, D gets the F effect,
			// and every other rank gets the normal effect.
			if (0 < dungeonInfo.IsRank)
			{
				_spriteRank.gameObject.SetActive(true);
				_spriteRank.spriteName = DungeonHelper.GetRankSpriteName(resultData.Rank);

				if (resultData.Rank == PParam3.PParamData_One.ClearRankType.Rank_S)
				{
					_objRankNormalFX.SetActive(false);
					_objRnakFFX.SetActive(false);
					_objRankSFX.SetActive(false);

					_objRankSFX.SetActive(true);
				}
				else if (resultData.Rank == PParam3.PParamData_One.ClearRankType.Rank_D)
				{
					_objRankNormalFX.SetActive(false);
					_objRnakFFX.SetActive(false);
					_objRankSFX.SetActive(false);

					_objRnakFFX.SetActive(true);
				}
				else
				{
					_objRankNormalFX.SetActive(false);
					_objRnakFFX.SetActive(false);
					_objRankSFX.SetActive(false);

					_objRankNormalFX.SetActive(true);
				}
			}
			else
			{
				_spriteRank.gameObject.SetActive(false);
			}

			#endregion

			#region Set Currency

			// The dungeon's enter cost is converted to a ticket currency. If one exists, the label
			// shows remaining/charge count and the icon is placed to its left at half the font
			// size per character. For example, "3/5" at font size 20 puts the icon at labelX -
			// 10*3 - 3 = labelX - 33.
			var dungInfo = PParam.Instance.GetData_DungeonInfo(resultData.DungeonID);
			var dungeonCost = CurrencyContainer.ConvertToCurrencyType(PParam3.PParamData_One.CostType.CT_ModeTicket, dungInfo.EnterCost);
			if (dungeonCost != CurrencyType.None)
			{
				var costTypeInfo = CurrencyContainer.GetCostTypeInfo(dungeonCost);

				_labelCurrency.text = string.Format("{0}/{1}", resultData.CurrentRemainCurrency, costTypeInfo.ChargeCount);

				var labelPosX = _labelCurrency.gameObject.transform.localPosition.x;
				_textureCurrencyIcon.mainTexture = ResourceManager.Instance.GetIcon(costTypeInfo.Icon);
				_textureCurrencyIcon.gameObject.transform.SetLocalPositionX(labelPosX - (_labelCurrency.fontSize * 0.5f) * _labelCurrency.text.Length - 3);
			}

			#endregion

			#region Set Dungeon Name

			// When the difficulty string is non-empty, it is appended as "Name : Difficulty".
			var dungeonName = StringTable.GetString(dungeonInfo.Name);
			var pParam = PParam.Instance.GetData_DungeonInfo(resultData.DungeonID);

			// 난이도 텍스트 사용 문자열인가?
			var difficultyText = StringTable.GetString(pParam.DifficultyText);
			if (difficultyText != null && difficultyText != string.Empty)
				dungeonName = string.Format("{0} : {1}", dungeonName, difficultyText);
			_labelDungeonName.text = dungeonName;

			#endregion

			#region Set Last Result

			// On a time-over, play time is replaced by the dungeon's time-over limit. PlayTime is
			// in milliseconds and is truncated to seconds, so 125400 becomes 125. Each counter
			// runs for 3 seconds.
			if (resultData.IsTimeOver)
				resultData.PlayTime = pParam.TimeOverTime;
			var runTime = 3f;

			_labelPlayTime.SetData((int)(resultData.PlayTime / 1000f), runTime);

			if (_resultGroup1.activeInHierarchy == true)
			{
				_labelGetExp_Group1.SetData(resultData.GainExp, runTime);
				_labelGetGold_Group1.SetData(resultData.GainGold, runTime);
			}
			else
			{
				_labelGetExp_Group2.SetData(resultData.GainExp, runTime);
				_labelGetBeyondExp_Group2.SetData(resultData.GainBeyondExp, runTime);
				_labelGetGold_Group2.SetData(resultData.GainGold, runTime);
			}
			_spriteNewRecord.enabled = resultData.NewRecord;

			var progExp = _progressExp.GetComponent<UIProgressBarRunner>();
			// When IsPreMaxLevel is set, the bar sprites switch to the awaken style. Otherwise the
			// normal exp sprites are used.
			if (resultData.IsPreMaxLevel == true)	//각성 경험치 바로 변경시
			{
				var progExpBar = progExp.GetSpriteCurrentProgBar();
				if (progExpBar != null)
				{
					progExpBar.spriteName = "awaken_exp_bar";
				}
				var fore = _progressExp.foregroundWidget as UISprite;
				if (fore != null)
				{
					fore.spriteName = "window_32";
				}
			}
			else
			{
				var progExpBar = progExp.GetSpriteCurrentProgBar();
				if (progExpBar != null)
				{
					progExpBar.spriteName = "exp_bar";
				}
				var fore = _progressExp.foregroundWidget as UISprite;
				if (fore != null)
				{
					fore.spriteName = "window_17";
				}
			}

			// At or above the exp table's level count, beyond exp drives the bar in place of
			// normal exp. The excess is how far the run passes BoundExp. For example, start 800,
			// gain 500 and bound 1000 give an excess of 300, which _progressRunDone handles after
			// the first run ends.
			var expTable = PParam.Instance.GetAllData_ExpTable();

			int gainExp = 0;
			if (resultData.CurrentLv >= expTable.Count)
			{
				gainExp = resultData.GainBeyondExp;
			}
			else
			{
				gainExp = resultData.GainExp;
			}
			_excessExpForProgress = resultData.StartExp + gainExp - resultData.BoundExp;
			
			progExp.SetValues(resultData.StartExp, resultData.StartExp + gainExp, resultData.BoundExp);
			progExp.SetDoneCallback(_progressRunDone);

			#endregion

			int count = resultData.GainRewardList.Count;

			#region Set Item Info

			// The grid is rebuilt with one cell per gained item. The cell Index points back into
			// GainItemList, and the slot callbacks use it to rebuild the item.
			_uiReuseGrid.InitData();
			_uiReuseGrid.ClearItem();
			if (resultData.GainItemList != null)
			{
				for (int i = 0; i < resultData.GainItemList.Count; ++i)
				{
					if (resultData.GainItemList.Count == 0)
						break;

					var iteminfo = new PO.Item(resultData.GainItemList[i]);
					var addCellData = new ItemCellData();
					addCellData.Index = i;
					addCellData.refItemIdx = resultData.GainItemList[i].ItemIdx;
					addCellData.pParamID = (PParam3.PParamData_One._ID_Item)resultData.GainItemList[i].PParamID;
					addCellData.isEmpty = false;
					_uiReuseGrid.AddItem(addCellData);
				}
			}

			// Every grid cell gets the same three callbacks before UpdateAllCellData binds the
			// data to the cells.
			for (int i = 0; i < _uiReuseGrid.CellListData.Length; ++i)
			{
				var slot = _uiReuseGrid.CellListData[i] as ItemSlot;
				slot.SetCallbackWhenTouch(_slotTouchCallbackInHaveItemArea);
				slot.SetCallbackWhenRefresh(_slotRefreshCallbackInHaveItemArea);
				slot.SetCallbackWhenUpdateData(_slotUpdateDataCallbackInHaveItemArea);
			}
			_uiReuseGrid.UpdateAllCellData();
			_panel.GetComponent<UIReuseScrollView>().ResetPosition();
			if (dungeonInfo.ContentsOpenType == 4)
				_objBtnDungeonList.SetActive(false);
			#endregion

			// Runs last, once all labels, FX and the exp bar have their data.
			_SetAniData(resultData.DisplayType == DungeonResult.DisplayType.Clear ? true : false);
		}

		/// <summary>
		/// Non-empty slots take their lock state from the item at their Index. Empty slots are
		/// reset and their badge is hidden.
		/// </summary>
		void _slotRefreshCallbackInHaveItemArea(ItemSlot slot)
		{
			if (slot.RefItemCellData == null)
				return;

			if (slot.RefItemCellData.isEmpty == false)
			{
				var iteminfo = new PO.Item(_resultData.GainItemList[slot.RefItemCellData.Index]);

				slot.SetSelected(slot.RefItemCellData.selected);
				slot.SetChecked(false);
				slot.SetDimmed (false);
				slot.SetStatIncrement(false, 0);
				slot.SetLock(iteminfo.IsLock);

			}
			else
			{
				slot.SetSelected(false);
				slot.SetLock(false);
				slot.SetChecked(false);
				slot.SetDimmed (false);
				slot.SetStatIncrement(false, 0);
				slot.SetBadge(BadgeState.Hide);
			}

		}
		/// <summary>
		/// Binds the cell data to the slot and sets the item info when the result data and item
		/// list exist. Empty cells are cleared. Refresh is called in both cases.
		/// </summary>
		void _slotUpdateDataCallbackInHaveItemArea(ItemSlot slot, IReuseCellData cellData)
		{
			var cell = cellData as ItemCellData;
			slot.RefItemCellData = cell;

			if (slot.RefItemCellData == null)
				return;

			if (slot.RefItemCellData.isEmpty == false)
			{
				if(_resultData != null && _resultData.GainItemList != null)
				{
					var iteminfo = new PO.Item(_resultData.GainItemList[slot.RefItemCellData.Index]);
					slot.SetInfo(iteminfo.Idx, iteminfo.SubGrade, iteminfo.Data, iteminfo.ItemStack, 0, 0, false);
				}
			}
			else
			{
				slot.EmptySlot();
				slot.SetBadge(BadgeState.Hide);
				slot.SetNowEquip(false);
			}

			slot.Refresh();
		}
		/// <summary>
		/// Opens the simple item view for the touched slot. Empty or unbound slots are ignored.
		/// </summary>
		void _slotTouchCallbackInHaveItemArea(ItemSlot slot)
		{
			if (slot.RefItemCellData == null || slot.RefItemCellData.isEmpty == true)
				return;

			var item = new PO.Item(_resultData.GainItemList[slot.RefItemCellData.Index]);
			var wm = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();

			ItemHelper.ShowSimpleView(item.Data, false, WinID.NONE, 955);
		}

		/// <summary>
		/// Re-shows the exit button after delayTime seconds, 1 by default, through a shared timer.
		/// </summary>
		public void ShowExitbutton( float delayTime = 1 )
		{
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(delayTime,_ShowBtnExit);
		}

		void _ShowBtnExit()
		{
			if( _objBtnExit != null )
				_objBtnExit.SetActive(true);
			else
				Logger.error( "DungeonResult의 _objBtnExit가 null 이다!!!" );
		}

		/// <summary>
		/// Releases the escape info once, destroys this UI, clears the main menu's exit action and
		/// changes back to the last field map.
		/// </summary>
		protected override void _OnExit()
		{
			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}

			var wm = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			wm.DestroyUI<DungeonResult_Elite>(Manager.Layer.TOP, GameObjectName);

			if (World.Instance.getMainUI().WigMainMenu != null)
				WigMainMenu.ExitClickAction = null;

			PO.Logic.Map.prepareChangeField(World.Instance.LastestFieldMapInfo, null);
		}

		/// <summary>
		/// Same teardown as _OnExit. After the field change finishes, it opens the elite dungeon
		/// window at the hero's last elite dungeon and closes the dungeon-select window.
		/// </summary>
		void _OnExitAndShowDungeonList()
		{
			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}

			var wm = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			wm.DestroyUI<DungeonResult_Elite>(Manager.Layer.TOP, GameObjectName);

			PO.Logic.Map.prepareChangeField(World.Instance.LastestFieldMapInfo, () =>
				{
					var winEliteDungeon = World.Instance.getMainUI().GetWindow<WinEliteDungeon>(WinID.Elite);
					int dungeonIDX = PO.Logic.Map.GetlastDungeonID(Account.Instance.AccountIDX, Account.Instance.CurrentHeroID, PParam3.PParamData_One.DungeonType.Elite);
					winEliteDungeon.InitGotoWidow(dungeonIDX);
					winEliteDungeon.Open(WinID.DungeonSelectAdventure, true, 0, false);

					Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinDungeonSelect>(WinID.DungeonSelectAdventure).Close();

				}
			);
		}

		/// <summary>
		/// Plays the normal or awaken level-up banner, restarts the "Levelup_01" animator state
		/// from time 0 and hides the container after 2 seconds.
		/// </summary>
		void _showLevelup(bool isAwakenLevelup)
		{
			_levelUpContainer.gameObject.SetActive(false);
			_levelUpContainer.gameObject.SetActive(true);	//레벨업FX 플레이바로 되서... 껐다 키는 식으로 플레이바 무조건 한회만 플레이 하게함

			if (isAwakenLevelup)
			{
				_levelUpContainer.ShowAwakenLevelup();
			}
			else
			{
				_levelUpContainer.ShowLevelup();
			}

			var anim = _levelUpContainer.GetComponent<Animator>();
			if (anim != null)
			{
				int pathHash = Animator.StringToHash("Levelup_01");
				anim.PlayInFixedTime(pathHash, -1, 0f);
			}

			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2f, _HideLevelUpContainer);
		}

		void _HideLevelUpContainer()
		{
			if (_levelUpContainer != null)
			{
				_levelUpContainer.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Runs each time the exp bar finishes. It returns when no excess is left. Otherwise it
		/// raises the level, applies it to the hero, shows FX and restarts the bar from 0 over the
		/// next level's span with itself as the done callback, so one call runs per level gained.
		/// </summary>
		void _progressRunDone()
		{
			if (_excessExpForProgress <= 0)
				return;

			if (_resultData.IsPreMaxLevel)	//각성
			{
				_resultData.CurrentAwakenLv += 1;
				if (_awakenLevelupFXCallback != null)
				{
					_awakenLevelupFXCallback(_resultData.CurrentAwakenLv);
				}
			}
			else
			{
				_resultData.CurrentLv += 1;
				// Reaching the hero's max level while the account's awaken level is below 1 also
				// raises the awaken level.
				if (_resultData.CurrentLv >= Logic.Account.GetHeroMaxLevel() && Account.Instance.AwakenData.AwakenLevel < 1)
				{
					_resultData.CurrentAwakenLv += 1;
				}

				if (_levelupFXCallback != null)
				{
					_levelupFXCallback(_resultData.CurrentLv);
				}
			}

			_objLevelUpBarFX.SetActive(false);
			_objLevelUpBarFX.SetActive(true);

			#region Change Hero Level

			var mainHero = World.Instance.getMainHero();
			if( Ref.check(mainHero) == false )
				return;

			var hero = mainHero.get();

			// heroLevelup is tried first. The awaken level-up is applied only when heroLevelup
			// returns false.
			if(Logic.Heroes.heroLevelup(hero.UnitIdx, (short)_resultData.CurrentLv, false ) == false)
			{
				Logic.Heroes.heroAwakenLevelup(hero.UnitIdx, (short)_resultData.CurrentAwakenLv, 0, false);
			}
			#endregion

			#region Set Level Up FX Position

			// The FX height starts at the head-up dummy and is nudged by the head-to-center
			// distance scaled per class: -0.02 for assassin, 0.30 for mage and 0.35 for warrior.
			// Other classes get no nudge.
			var pos = hero.getDummyPosition(DummyBone.DummyBoneType.Headup);
			var dummyCenter = hero.getDummyPosition( DummyBone.DummyBoneType.Center) ;
			var fyOffset = pos.y - dummyCenter.y;

			var fRates = 0.0f ;

			var pParam = (PParam3.PParamData_One._ID_Hero)hero.PParamID;

			if( pParam == PParam3.PParamData_One._ID_Hero.H_Assassin )
			{
				fRates = fyOffset * -0.02f ;
			} 
			else if( pParam == PParam3.PParamData_One._ID_Hero.H_Mage )
			{
				fRates = fyOffset * 0.30f ;
			} 
			else if( pParam == PParam3.PParamData_One._ID_Hero.H_Warrior )
			{
				fRates = fyOffset * 0.35f ;
			}

			pos.y += fRates ;

			// Converts to screen space, undoes this transform's scale, maps x onto a 1280-wide
			// layout and centers both axes. For example, x 960 on a 1920-wide screen at scale 1
			// gives 640 and then 0.
			var cam = CameraAnchor.Instance.CurrentCamera;
			if (cam != null)
				pos = cam.WorldToScreenPoint(pos);

			pos.y = pos.y * (1.0f / this.transform.localScale.y);
			pos.x = pos.x * (1.0f / this.transform.localScale.x);
			pos.x = ((pos.x / Screen.width) * 1280f);
			pos.x -= 640;
			pos.y -= Screen.height / 2;


			if (_levelUpContainer != null)
			{
				_levelUpContainer.gameObject.transform.localPosition = pos;
			}
			else
			{
				Logger.error("정예던전결과::_levelUpContainer 객체가 NULL");
			}
			#endregion

			_showLevelup(_resultData.IsPreMaxLevel);
			// The span of the new level: for awaken, end minus start exp; for normal levels, the
			// table exp at CurrentLv minus the entry below it. A failed lookup stops the chain.
			int nowExpMax = 0;
			if (_resultData.IsPreMaxLevel)	//각성
			{
				nowExpMax = (int)(Logic.Account.GetAwakenEndExp() - Logic.Account.GetAwakenStartExp());
			}
			else
			{
				var pprevexpTableData = PParam.Instance.GetData_ExpTable(_resultData.CurrentLv - 1);
				var pNextexpTableData = PParam.Instance.GetData_ExpTable(_resultData.CurrentLv);
				if (pprevexpTableData != null && pNextexpTableData != null)
				{
					nowExpMax = pNextexpTableData.Exp - pprevexpTableData.Exp;
				}
				else
				{
					Logger.error("구역 Exp 계산을 위한 pparam 데이터 얻기 실패:{0}", _resultData.CurrentLv);
					return;
				}
			}
			//진행바 변경
			var progressBar = _progressExp.GetComponent<UIProgressBarRunner>();
			if (progressBar != null)
			{
				// The bar runs to the full excess against the span, and only then is the span
				// subtracted. For example, excess 2500 with span 1000 leaves 1500 for the next
				// call, while excess 300 leaves 0, which ends the chain.
				progressBar.SetValues(0, _excessExpForProgress, nowExpMax);
				progressBar.SetDoneCallback(_progressRunDone);
				progressBar.Run();
			}
			else
			{
				Logger.error("정예던전결과::UIProgressBarRunner 컴포넌트 얻기 실패");
				return;
			}

			if (_excessExpForProgress >= nowExpMax)
			{
				_excessExpForProgress -= nowExpMax;
			}
			else
			{
				_excessExpForProgress = 0;
			}

		}

		/// <summary>
		/// Sets the result text width from the current language and the display type.
		/// </summary>
		void _SetResultTextWidth(DisplayType display_type)
		{
			var currentLanguageType = Options.GetLanguageType();
			if (currentLanguageType == PParam3.PParamData_One.LanguageType.LT_Russian)
			{
				if (display_type == DisplayType.Clear)
				{
					_textureResultText.width = RESULT_TEXT_WIDTH_TYPE1;
				}
				else
				{
					_textureResultText.width = RESULT_TEXT_WIDTH_TYPE2;
				}

			}else
			{
				_textureResultText.width = RESULT_TEXT_BASE_WIDTH;
			}
		}		
		/// <summary>
		/// Row data for one entry of the rank list that SetResultInfo accepts.
		/// </summary>
		public class RankInfo
		{
			public bool IsMyInfo { get; set; }
			public string HeroName { get; set; }
			public int Rank { get; set; }
			public int Level { get; set; }
			public float Damage { get; set; }
		}
	}
}
