/*
 * Renders one row of a reusable scroll list that shows a pair of passive cards, a front card
 * (Direction 1, array slot 0) and a back card (Direction 2, slot 1). UpdateData stores the cell
 * data first. _SetCard then decides the visual state of each slot and writes back which direction
 * is shown. The name, level, valuation and stat helpers all read the card at Direction - 1 from
 * that choice. Buttons call into PassiveCard to switch sides or to open the activate, enchant and
 * reset windows. The Show*FX methods play a one-shot effect on the shown card and run a callback
 * once its duration has passed.
 */
using DG.Tweening;
using PP = PParam;
using PP3 = PParam3.PParamData_One;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using PO.Logic;

namespace PO.UI
{
	/// <summary>
	/// Per-row data handed to PassiveCardItem. Direction is 1 or 2 and selects list index Direction
	/// - 1 in both lists; _SetCard overwrites it, so after UpdateData it reflects which card is
	/// equipped. Order is passed through to every PassiveCard request and window this row opens.
	/// </summary>
	public class PassiveCardItemCellData : IReuseCellData
	{
		public int Index { get; set; }
		public bool Selected { get; set; }

		public int Order { get; set; }
		public int Direction { get; set; }
		/// <summary>
		/// _SetCard reads icon paths at fixed indexes 0 and 1, and the other helpers index this
		/// list by Direction - 1, so the front card's info is expected at 0 and the back card's at
		/// 1.
		/// </summary>
		public List<PP3.Data_PassiveCardInfo> PassiveCardInfoList { get; set; }
		/// <summary>
		/// Card entries for this row; an empty list means neither side is known. _SetCard searches
		/// it by each entry's Direction, but the other helpers index it by Direction - 1.
		/// </summary>
		public List<Shared.PassiveCard> PassiveCardDataList { get; set; }
	}


	public class PassiveCardItem : UIReuseScrollViewCell
	{
		/// <summary>
		/// Visual state of one card slot. ACTIVE and INACTIVE describe the slot being shown and
		/// also switch the shared contents and button groups; the _BACK variants only turn that
		/// slot to its back face behind the other.
		/// </summary>
		private enum PassiveCardState
		{
			ACTIVE,
			ACTIVE_BACK,
			INACTIVE,
			INACTIVE_BACK,
		}


		[SerializeField] private UILabel _labelName;
		[SerializeField] private GameObject[] _objPassiveCards;
		[SerializeField] private UITexture[] _objFrames;
		[SerializeField] private UITexture[] _texCards;
		[SerializeField] private UITexture[] _texBacks;
		[SerializeField] private GameObject[] _objCardLocks;

		[SerializeField] private GameObject _btnChange;
		[SerializeField] private UILabel _labelLevel;
		[SerializeField] private UILabel _labelValuation;
		[SerializeField] private UILabel[] _labelStats_Inactive;
		[SerializeField] private UILabel[] _labelStats;
		[SerializeField] private UILabel[] _labelStatValues;
		[SerializeField] private UILabel _labelNextLevel;
		[SerializeField] private UILabel[] _labelNextStats;
		[SerializeField] private UILabel[] _labelNextStatValues;
		[SerializeField] private UILabel _labelMaxLevel;

		[SerializeField] private GameObject _objContentsBeforeActive;
		[SerializeField] private GameObject _objContentsAfterActive;
		[SerializeField] private GameObject _objButtonsBeforeActive;
		[SerializeField] private GameObject _objButtonsAfterActive;

		[SerializeField] private GameObject _btnActivation;
		[SerializeField] private GameObject _btnEnchant;
		[SerializeField] private GameObject _btnReset;

		private PassiveCardItemCellData _cellData;
		/// <summary>
		/// Holds the last ACTIVE or INACTIVE passed to _SetState, because the _BACK states leave it
		/// unchanged. UpdateData and _SetCard read it to decide which labels and frame to fill.
		/// </summary>
		private PassiveCardState _currentState;

		/// <summary>
		/// Kept so that _RefreshEnchantBtnState can disable the enchant button once the card
		/// reaches the level cap.
		/// </summary>
		private ButtonHandler _bhEnchant;

		/// <summary>
		/// Effects created by the Show*FX methods. Their timers destroy them, while OnDisable only
		/// hides them.
		/// </summary>
		private GameObject _fxPassiveCardActivate;
		private GameObject _fxPassiveCardEnchant;
		private GameObject _fxPassiveCardReset;


		private const string STAT_FORMAT = "{0} / {1}";

		private void Awake()
		{
			ButtonHandler.Click(this._btnChange, this._OnTouchChange);
			ButtonHandler.Click(this._btnActivation, this._OnTouchActivation);
			this._bhEnchant = ButtonHandler.Click(this._btnEnchant, this._OnTouchEnchant);
			ButtonHandler.Click(this._btnReset, this._OnTouchReset);
		}


		private void _OnTouchChange(ButtonHandler handler)
		{
			// Flips the shown side: Direction 1 becomes 2, and any other value becomes 1.
			int direction = (this._cellData.Direction == 1) ? 2 : 1;
			// Battle power is read before the stats change, so the callback can pass the old value
			// to UpdateUI together with the new card list.
			var prevStat = SingletonMB<World>.Instance.getMainHero().get().GetStatForBattlePower().getStat(PP3._ID_StatInfo.STAT_BattlePower);
			int prevBattlePower = (int)prevStat;

			PassiveCard.ApplyPassiveCardStat(false);

			PassiveCard.ReqPassiveCardChange(this._cellData.Order, direction,
				(List<Shared.PassiveCard> passiveCardList) =>
				{
					PassiveCard.UpdateUI(passiveCardList, prevBattlePower);
				}
			);
		}

		private void _OnTouchActivation(ButtonHandler handler)
		{
			PassiveCard.OpenPassiveCardActivateUI(this._cellData.Order, this._cellData.Direction);
		}

		private void _OnTouchEnchant(ButtonHandler handler)
		{
			// Level of the currently shown card, read through Direction - 1 as set by the last
			// _SetCard.
			int index = this._cellData.Direction - 1;
			int currentLevel = this._cellData.PassiveCardDataList[index].Lv;

			PassiveCard.OpenPassiveCardEnchantUI(this._cellData.Order, this._cellData.Direction, currentLevel);
		}

		private void _OnTouchReset(ButtonHandler handler)
		{
			int index = this._cellData.Direction - 1;
			int currentLevel = this._cellData.PassiveCardDataList[index].Lv;

			PassiveCard.OpenPassiveCardResetUI(this._cellData.Order, this._cellData.Direction, currentLevel);
		}


		/// <summary>
		/// Only hides the effects; destroying them is left to the timers started in the Show*FX
		/// methods.
		/// </summary>
		private void OnDisable()
		{
			if (this._fxPassiveCardActivate != null)
			{
				this._fxPassiveCardActivate.SetActive(false);
			}

			if (this._fxPassiveCardEnchant != null)
			{
				this._fxPassiveCardEnchant.SetActive(false);
			}

			if (this._fxPassiveCardReset != null)
			{
				this._fxPassiveCardReset.SetActive(false);
			}
		}


		public override void UpdateData(IReuseCellData CellData)
		{
			// The data must be stored before _SetCard runs, because _SetCard writes Direction
			// through this._cellData and the helpers that follow read it back from there.
			var pCellData = CellData as PassiveCardItemCellData;
			this._cellData = pCellData;

			// 카드, 이름
			this._SetCard(pCellData);
			// The name, like everything below it, uses the Direction that _SetCard has just
			// chosen.
			this._SetName(pCellData);

			// 장착 상태
			if (this._currentState == PassiveCardState.ACTIVE)
			{
				// ACTIVE fills the level, valuation, current and next stats and the enchant
				// button. INACTIVE, handled below, shows only the stat names.
				this._SetLevelAndValuation(pCellData);
				this._SetStatsAndValues(pCellData);

				this._RefreshEnchantBtnState();
			}
			else if (this._currentState == PassiveCardState.INACTIVE)//비장착 상태
			{
				this._SetStatsInactive(pCellData);
			}
		}

		/// <summary>
		/// Sets both slots and picks Direction. Example: a front entry that is present but not used
		/// plus a back entry that is used gives slot 0 ACTIVE_BACK, Direction 2 and slot 1 ACTIVE,
		/// so the frame is drawn for index 1. A front entry that is present but unused with no back
		/// entry gives Direction 2 and slot 1 INACTIVE, so the unequipped layout is shown for the
		/// back card.
		/// </summary>
		private void _SetCard(PassiveCardItemCellData cellData)
		{
			// 패시브 카드를 모두 몰라서 체인지 할 수 없는 상태
			// 모두 뒤집힌 상태로, 체인지 버튼 활성화 안함
			if (cellData.PassiveCardDataList.Count == 0)
			{
				// Both faces are locked and _currentState ends INACTIVE, which makes UpdateData
				// show the unequipped stat names.
				this._SetState(0, PassiveCardState.INACTIVE);
				this._SetState(1, PassiveCardState.INACTIVE);

				return;
			}

			/* 패시브 카드 정보가 있음 */

			// 1번 카드 info.Direction = 1, _objPassiveCards[0]
			// 2번 카드 info.Direction = 2, _objPassiveCards[1]

			// 앞면이 장착된 경우
			var leftFrontCard = cellData.PassiveCardDataList.Find((Shared.PassiveCard v) => { return (v.Direction == 1) ? true : false; });
			if (leftFrontCard != null)
			{
				this._SetCardTex(0, cellData.PassiveCardInfoList[0].CardIconPath);

				if (leftFrontCard.IsUsed == true)
				{
					this._SetState(0, PassiveCardState.ACTIVE);
					// Direction records the equipped side: the front when it is used, otherwise
					// the back. The back-card block below then shows that back card as active or
					// marks it inactive.
					this._cellData.Direction = 1;
				}
				else//각인 정보는 있으나 장착은 하지 않은 경우
				{
					this._SetState(0, PassiveCardState.ACTIVE_BACK);
					this._cellData.Direction = 2;
				}
			}
			else//각인 정보가 없는 경우
			{
				// With no front entry, the front is shown locked with the back behind it as a
				// locked back face, and the back card is never checked.
				this._SetState(0, PassiveCardState.INACTIVE);
				this._SetState(1, PassiveCardState.INACTIVE_BACK);
				this._cellData.Direction = 1;

				return;
			}

			// 뒷면이 장착된 경우
			var rightBackCard = cellData.PassiveCardDataList.Find((Shared.PassiveCard v) => { return (v.Direction == 2) ? true : false; });
			if (rightBackCard != null)
			{
				this._SetCardTex(1, cellData.PassiveCardInfoList[1].CardIconPath);

				if (rightBackCard.IsUsed == true)
				{
					this._SetState(1, PassiveCardState.ACTIVE);
				}
				else
				{
					this._SetState(1, PassiveCardState.ACTIVE_BACK);
				}
			}
			else//각인 정보가 없는 경우
			{
				// Direction 1 means the equipped front is on top, so the missing back stays a
				// locked back face. Otherwise the back is the shown slot and is drawn locked and
				// unequipped.
				if (this._cellData.Direction == 1)
				{
					this._SetState(1, PassiveCardState.INACTIVE_BACK);
				}
				else
				{
					this._SetState(1, PassiveCardState.INACTIVE);
				}
			}

			// A frame is drawn only when the shown slot ended in the ACTIVE state.
			if (this._currentState == PassiveCardState.ACTIVE)
			{
				this._SetFrame(cellData);
			}
		}

		private void _SetCardTex(int index, string iconPath)
		{
			this._texCards[index].mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconPath);
		}

		private void _SetFrame(PassiveCardItemCellData cellData)
		{
			int index = this._cellData.Direction - 1;
			int currentCardLevel = cellData.PassiveCardDataList[index].Lv;
			int value1 = cellData.PassiveCardDataList[index].Value1;
			int value2 = cellData.PassiveCardDataList[index].Value2;
			int enchantGroup = cellData.PassiveCardInfoList[index].EnchantGroup;

			float valuation = PassiveCard.GetValuation(currentCardLevel, enchantGroup, value1, value2);

			// The first appraisal row, in the order the table yields its rows, whose minimum the
			// valuation reaches picks the frame. The frame number is 5 - Index + 1: Index 1 gives
			// card_frame_05 and Index 5 gives card_frame_01. If no row matches, the frame texture
			// is left as it was.
			int maxRank = 5;
			foreach (var tempAppraisalData in PParam.Instance.GetAllData_PassiveCardAppraisal())
			{
				if (valuation >= (tempAppraisalData.Value.AppraisalPercentMin / Constants.DIVIDE_VALUE_INT))
				{
					string texPath = string.Format("Pattern/card_frame_0{0}", maxRank - tempAppraisalData.Value.Index + 1);
					this._objFrames[index].mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(texPath);
					return;
				}
			}
		}

		private void _SetName(PassiveCardItemCellData cellData)
		{
			int index = this._cellData.Direction - 1;
			int cardIndex = cellData.PassiveCardInfoList[index].Index;
			this._labelName.text = StringTable.GetString((int)PParam._Table_ID.PassiveCardInfo, 0, cardIndex);
		}

		private void _SetLevelAndValuation(PassiveCardItemCellData cellData)
		{
			int index = this._cellData.Direction - 1;
			this._labelLevel.text = StringTable.GetString(PP3._ID_TextTable.T_WINDOW_SKILL_SKILLINFOLEVELFORMAT, cellData.PassiveCardDataList[index].Lv);
			this._labelValuation.text = this._GetValuationText(cellData);
		}

		private string _GetValuationText(PassiveCardItemCellData cellData)
		{
			// Chooses the row the same way _SetFrame does. The row's rank builds a text key by
			// name, so Enum.Parse throws if no T_WINDOW_SKILL_PASSIVECARD_APPRAISAL member exists
			// for that number. Returns an empty string when no row matches.
			int index = this._cellData.Direction - 1;
			int currentLevel = cellData.PassiveCardDataList[index].Lv;
			int value1 = cellData.PassiveCardDataList[index].Value1;
			int value2 = cellData.PassiveCardDataList[index].Value2;
			int enchantGroup = cellData.PassiveCardInfoList[index].EnchantGroup;

			float valuation = PassiveCard.GetValuation(currentLevel, enchantGroup, value1, value2);

			int maxRank = 5;
			foreach (var tempAppraisalData in PParam.Instance.GetAllData_PassiveCardAppraisal())
			{
				if (valuation >= (tempAppraisalData.Value.AppraisalPercentMin / Constants.DIVIDE_VALUE_INT))
				{
					PP3._ID_TextTable textTable = (PP3._ID_TextTable)Enum.Parse(
						typeof(PP3._ID_TextTable),
						string.Format("T_WINDOW_SKILL_PASSIVECARD_APPRAISAL{0}", maxRank - tempAppraisalData.Value.Index + 1));

					// Truncates to three decimals before scaling to percent: 0.87659 becomes 0.876
					// and is shown as 87.6.
					var appraisal = System.Math.Truncate(valuation * 1000) / 1000.0f;
					return StringTable.GetString(textTable, appraisal * 100);
				}
			}

			return "";
		}

		private void _SetStatsAndValues(PassiveCardItemCellData cellData)
		{
			int index = this._cellData.Direction - 1;
			var pp_statInfo1 = PParam.Instance.GetData_StatInfo(cellData.PassiveCardDataList[index].Stat1);
			string stat1 = (pp_statInfo1 != null) ? StringTable.GetString(pp_statInfo1.Name) : string.Empty;
			var pp_statInfo2 = PParam.Instance.GetData_StatInfo(cellData.PassiveCardDataList[index].Stat2);
			string stat2 = (pp_statInfo2 != null) ? StringTable.GetString(pp_statInfo2.Name) : string.Empty;

			int enchantGroup = cellData.PassiveCardInfoList[index].EnchantGroup;
			int current_card_level = cellData.PassiveCardDataList[index].Lv;
			// The maximum at the current level is the sum of every enchant row in this group up to
			// and including that level. For example, rows for levels 1 to 3 with
			// CardStatValue01_Max of 10, 12 and 15 give 37 at level 3.
			var enchantData = PP.FindDataList(
				PParam.Instance.GetAllData_PassiveCardEnchant(),
				(PP3.Data_PassiveCardEnchant v) => {
					return (v.PassiveEnchantGroup == enchantGroup && v.CardLevel <= current_card_level) ? true : false;
				});

			this._labelStats[0].text = stat1;
			this._labelStats[1].text = stat2;

			int statMaxValue1 = 0;
			int statMaxValue2 = 0;
			foreach (var tempEnchantData in enchantData)
			{
				statMaxValue1 += tempEnchantData.CardStatValue01_Max;
				statMaxValue2 += tempEnchantData.CardStatValue02_Max;
			}

			// Shown as current / max through STAT_FORMAT, for example "20 / 37".
			this._labelStatValues[0].text = string.Format(STAT_FORMAT,
													cellData.PassiveCardDataList[index].Value1.ToString(),
													statMaxValue1);
			
			this._labelStatValues[1].text = string.Format(STAT_FORMAT,
													cellData.PassiveCardDataList[index].Value2.ToString(), 
													statMaxValue2);


			// 최대 각인 레벨인 경우, 다음 단계 효과가 나타나지 않게 처리
			if (PassiveCard.GetMaxPassiveCardLevel() <= cellData.PassiveCardDataList[index].Lv)
			{
				// At or above the level cap, the next-level block is blanked and the max-level
				// label is shown instead.
				this._labelMaxLevel.gameObject.SetActive(true);

				this._labelNextLevel.text = "";
				this._labelNextStats[0].text = "";
				this._labelNextStats[1].text = "";
				this._labelNextStatValues[0].text = "";
				this._labelNextStatValues[1].text = "";

				return;
			}
			else//다음 단계가 있는 경우
			{
				this._labelMaxLevel.gameObject.SetActive(false);

				// 다음 각인 레벨
				int nextLevel = cellData.PassiveCardDataList[index].Lv + 1;
				this._labelNextLevel.text = StringTable.GetString(PP3._ID_TextTable.T_WINDOW_SKILL_SKILLINFOLEVELFORMAT, nextLevel);
				this._labelNextStats[0].text = stat1;
				this._labelNextStats[1].text = stat2;

				// The next-level range adds that level's row to the current values: a Value1 of 20
				// with a min of 3 and a max of 6 shows "23~26". A row for nextLevel is expected to
				// exist in the group.
				var nextEnchantData = PP.FindData(
					PParam.Instance.GetAllData_PassiveCardEnchant(),
					(PP3.Data_PassiveCardEnchant v) => {
						return (v.PassiveEnchantGroup == enchantGroup && v.CardLevel == nextLevel) ? true : false;
					});

				int valueMin1 = cellData.PassiveCardDataList[index].Value1 + nextEnchantData.CardStatValue01_Min;
				int valueMax1 = cellData.PassiveCardDataList[index].Value1 + nextEnchantData.CardStatValue01_Max;
				int valueMin2 = cellData.PassiveCardDataList[index].Value2 + nextEnchantData.CardStatValue02_Min;
				int valueMax2 = cellData.PassiveCardDataList[index].Value2 + nextEnchantData.CardStatValue02_Max;
				this._labelNextStatValues[0].text = valueMin1 + "~" + valueMax1;
				this._labelNextStatValues[1].text = valueMin2 + "~" + valueMax2;
			}
		}

		private void _SetStatsInactive(PassiveCardItemCellData cellData)
		{
			// Unequipped cards show only stat names, taken from the first enchant row found for
			// the card's group; no values are shown.
			int index = this._cellData.Direction - 1;
			// 이너시드 레벨 반영 없이 순수 각인 레벨에 따른 값(강화 레벨, 이너시드 레벨을 반영해서 변화가 없으니 이너씨드 레벨은 체크하지 않음)
			var enchantData = PP.FindData(
				PParam.Instance.GetAllData_PassiveCardEnchant(),
				(PP3.Data_PassiveCardEnchant v) => {
					return (v.PassiveEnchantGroup == this._cellData.PassiveCardInfoList[index].EnchantGroup) ? true : false;
				});

			var pp_statInfo1 = PParam.Instance.GetData_StatInfo(enchantData.CardStatID01);
			string stat1 = (pp_statInfo1 != null) ? StringTable.GetString(pp_statInfo1.Name) : string.Empty;
			var pp_statInfo2 = PParam.Instance.GetData_StatInfo(enchantData.CardStatID02);
			string stat2 = (pp_statInfo2 != null) ? StringTable.GetString(pp_statInfo2.Name) : string.Empty;

			this._labelStats_Inactive[0].text = stat1;
			this._labelStats_Inactive[1].text = stat2;
		}

		private void _RefreshEnchantBtnState()
		{
			bool enable = true;
			int index = this._cellData.Direction - 1;

			int maxCardLevel = PassiveCard.GetMaxPassiveCardLevel();
			int currentEnchantLevel = this._cellData.PassiveCardDataList[index].Lv;

			// Enchanting is disabled once the level reaches the cap returned by
			// GetMaxPassiveCardLevel.
			if (currentEnchantLevel >= maxCardLevel)
			{
				enable = false;//각인 불가능 레벨인 경우
			}

			this._bhEnchant.IsEnabledWithColor = enable;
		}


		/// <summary>
		/// The shown slot's panel gets window depth + 2 and the slot behind it gets + 1, so the
		/// shown card draws over the other.
		/// </summary>
		private void _SetState(int index, PassiveCardState state)
		{
			int windowDepth = PassiveCard.GetWindowDepth();

			switch (state)
			{
				case PassiveCardState.ACTIVE:
					// Only ACTIVE and INACTIVE record _currentState and toggle the shared contents
					// and button groups, so the last of these that _SetCard applies decides the
					// layout.
					this._currentState = state;
					this._objFrames[index].gameObject.SetActive(true);
					this._texCards[index].gameObject.SetActive(true);
					this._texBacks[index].gameObject.SetActive(false);
					this._objCardLocks[index].SetActive(false);
					this._objContentsBeforeActive.SetActive(false);
					this._objContentsAfterActive.SetActive(true);
					this._objButtonsBeforeActive.SetActive(false);
					this._objButtonsAfterActive.SetActive(true);
					this._objPassiveCards[index].GetComponent<UIPanel>().depth = windowDepth + 2;
					break;

				case PassiveCardState.ACTIVE_BACK:
					this._objFrames[index].gameObject.SetActive(false);
					this._texCards[index].gameObject.SetActive(false);
					this._texBacks[index].gameObject.SetActive(true);
					this._objCardLocks[index].SetActive(false);
					this._objPassiveCards[index].GetComponent<UIPanel>().depth = windowDepth + 1;
					break;

				case PassiveCardState.INACTIVE:
					this._currentState = state;
					this._objFrames[index].gameObject.SetActive(false);
					this._texCards[index].gameObject.SetActive(false);
					this._texBacks[index].gameObject.SetActive(true);
					this._objCardLocks[index].SetActive(true);
					this._objContentsBeforeActive.SetActive(true);
					this._objContentsAfterActive.SetActive(false);
					this._objButtonsBeforeActive.SetActive(true);
					this._objButtonsAfterActive.SetActive(false);
					this._objPassiveCards[index].GetComponent<UIPanel>().depth = windowDepth + 2;
					break;

				case PassiveCardState.INACTIVE_BACK:
					this._objFrames[index].gameObject.SetActive(false);
					this._texCards[index].gameObject.SetActive(false);
					this._texBacks[index].gameObject.SetActive(true);
					this._objCardLocks[index].SetActive(true);
					this._objPassiveCards[index].GetComponent<UIPanel>().depth = windowDepth + 1;
					break;
			}
		}

	
		//카드 장착 연출
		public void ShowPassiveCardActivateFX(Action callback)
		{
			// Each call creates a new effect on the shown card's texture and replaces the stored
			// reference.
			int index = this._cellData.Direction - 1;

			//연출 FX 시작
			this._fxPassiveCardActivate = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_PassiveCard_Activation", this._texCards[index].transform, this._texCards[index], depthOffset: 0, afterDepthOffset: 10);
			// Turning the effect off and then on restarts it from the beginning.
			this._fxPassiveCardActivate.SetActive(false);
			this._fxPassiveCardActivate.SetActive(true);


			//FX의 재생 시간을 가져오는 메소드
			var duration = Utility.GetFXDuration(this._fxPassiveCardActivate);
			// After the effect's own duration, the effect is destroyed and the optional callback
			// runs.
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(duration,
			()=>{

				GameObject.Destroy(this._fxPassiveCardActivate);

				if(callback != null)
					callback();
			});
		}

		//각인레벨 증가 연출
		public void ShowPassiveCardEnchantFX(bool multiple, Action callback)
		{
			//각인 레벨업 연출 FX 시작
			string fxPath = multiple ? "FX/Prefabs/FXUI/FX_UI_PassiveCard_Enchant_02" : "FX/Prefabs/FXUI/FX_UI_PassiveCard_Enchant_01";
			// multiple selects the _02 effect, otherwise _01. Playback, timing and cleanup work
			// the same way as for the activation effect.
			int index = this._cellData.Direction - 1;

			this._fxPassiveCardEnchant = FXUIHelper.GetFxUI(fxPath, this._texCards[index].transform, this._texCards[index], depthOffset: 0, afterDepthOffset: 10);
			this._fxPassiveCardEnchant.SetActive(false);
			this._fxPassiveCardEnchant.SetActive(true);

			//FX의 재생 시간을 가져오는 메소드
			var duration = Utility.GetFXDuration(this._fxPassiveCardEnchant);
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(duration,
			()=>{

				GameObject.Destroy(this._fxPassiveCardEnchant);

				if(callback != null)
					callback();
			});
		}

		//카드 초기화 연출
		public void ShowPassiveCardResetFX(Action callback)
		{
			int index = this._cellData.Direction - 1;

			//연출 FX 시작
			this._fxPassiveCardReset = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_PassiveCard_Activation", this._texCards[index].transform, this._texCards[index], depthOffset: 0, afterDepthOffset: 10);
			this._fxPassiveCardReset.SetActive(false);
			this._fxPassiveCardReset.SetActive(true);

			//FX의 재생 시간을 가져오는 메소드
			var duration = Utility.GetFXDuration(this._fxPassiveCardReset);
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(duration,
				()=>{

					GameObject.Destroy(this._fxPassiveCardReset);

					if(callback != null)
						callback();
				});
		}
	}
}
