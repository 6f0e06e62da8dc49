/*
 * Runs the window for enchanting a ride's essences: it lists each essence with its stats against
 * the account's equipped ride stats, lets the player pick one, and lets them choose how many
 * enchant steps to take at once. Every cost and preview comes from walking the essence data's
 * PromotionEssenceID chain. The enchant count lives in _enchantCountLabel's text and is capped by
 * _maxEnchantLevel, so _CalcMaxEnchantLevel must run before the count is set.
 * _ChangeCurrentEnchantCount must then rebuild the gold and material totals before the result,
 * material and button views read them. After an enchant request, an outside call to
 * UpdateGradeUpRideEssence locks input, waits, refreshes or closes the window, and shows the
 * result popup.
 */
using PParam3;
using System;
using System.Collections;
using System.Collections.Generic;
using static PO.Comparer;

using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
	public class WinRideEssenceItem : WindowBase
	{
		#region Inspector Variables

		/// <summary>
		/// One entry per essence position; entry i is drawn from _rideInfo.rideEssenceInfos[i] and
		/// _rideInfo.equipStatOpenInfos[i], so both lists need at least this many entries.
		/// </summary>
		[SerializeField]
		private List<EssenceItemUIInfo> _essenceItemUIInfos = null;

		/// <summary>
		/// Shows the essence that results from the current enchant count, built by
		/// _ChangeCurrentEnchantCount.
		/// </summary>
		[SerializeField]
		private UIPrefabInstantiater _enchantResultEssenceItemSlot = null;
		[SerializeField]
		private List<StatUIInfo> _enchantResultEssenceItemStatUIInfos = null;

		/// <summary>
		/// Matched by index with the selected essence's MaterialRideElementInfos; entries for
		/// invalid elements are hidden.
		/// </summary>
		[SerializeField]
		private List<UIPrefabInstantiater> _enchantMaterialElementItemSlots = null;
		[SerializeField]
		private List<UIPrefabInstantiater> _compositionMaterialElementItemSlots = null;

		[SerializeField]
		private UIGrid _enchantMaterialItemSlotGrid = null;

		[SerializeField]
		private UITexture _texture_icon = null;

		[SerializeField]
		private UILabel _enchantRequireGoldLabel = null;

		[SerializeField]
		private UILabel _enchantCountLabel = null;

		[SerializeField]
		private GameObject _enchantCountPlusButton = null;
		[SerializeField]
		private GameObject _enchantCountMinusButton = null;
		[SerializeField]
		private GameObject _enchantCountMinButton = null;
		[SerializeField]
		private GameObject _enchantCountMaxButton = null;

		[SerializeField]
		private GameObject _enableEnchantButton = null;
		[SerializeField]
		private GameObject _disableEnchantButton = null;

		/// <summary>
		/// Receives the shown element IDs and the two deselect callbacks each time the material
		/// slots are rebuilt.
		/// </summary>
		[SerializeField]
		private WigMaterialGetManager _material_get_manager = null;

		[SerializeField]
		private List<GameObject> _plus_buttons = null;

		[SerializeField]
		private List<GameObject> _compoisition_plus_buttons = null;

		[SerializeField]
		private GameObject _closeButton = null;

		[SerializeField]
		private GameObject _objBackSheild = null;

		[SerializeField]
		private ChangeEffectViewer _changeEffectViewer = null;
		#endregion // Inspector Variables

		#region Member Variables

		/// <summary>
		/// Set only by Init; every essence, stat and material lookup goes through its lists.
		/// </summary>
		private RideInfo _rideInfo = null;
		/// <summary>
		/// Shared index into _essenceItemUIInfos and _rideInfo.rideEssenceInfos.
		/// </summary>
		private int _selectedEssenceIndex = 0;

		/// <summary>
		/// Set when an enchant request is sent; UpdateGradeUpRideEssence runs it once and clears
		/// it, so the grade-up effect plays on the result slot only after the reply.
		/// </summary>
		private Action _playUpgradeFxFunc = null;

		/// <summary>
		/// Seconds the grade-up coroutine waits before refreshing the window.
		/// </summary>
		private const int RIDE_ESSENCE_GRADE_UP_UPDATE_TIME = 1;

		/// <summary>
		/// NGUI colour markup: {0} is the grade colour, {1} the enchant-level text, {2} the essence
		/// name, and [-] ends the colour.
		/// </summary>
		private const string TEXT_FORMAT = "[{0}]{1} {2}[-]";

		// 연타 방지용
		private bool _isClickLock = false;

		/// <summary>
		/// Preview of the essence reached after CurrentEnchantCount promotions; null when the chain
		/// lookup returns no data.
		/// </summary>
		private RideEssenceInfo _enchantResultRideEssenceInfo = null;
		/// <summary>
		/// Gold and per-material totals for the current count; _ChangeCurrentEnchantCount rebuilds
		/// them from zero, keyed by material item ID.
		/// </summary>
		private int _enchantRequireGold = 0;
		private Dictionary<int, int> _enchantRequireMaterialCounts = new Dictionary<int, int>();

		/// <summary>
		/// EssenceEnchant of the last essence in the selected essence's promotion chain.
		/// </summary>
		private int _maxEnchantLevel = 0;
		/// <summary>
		/// How many steps in a row the player can pay for at once; the Max button uses it, treating
		/// 0 as 1.
		/// </summary>
		private int _ableEnchantCount = 1;

		/// <summary>
		/// ID of the selected essence before the request, given to the result popup together with
		/// the ID after the enchant.
		/// </summary>
		private int _reserveEnchantRideEssenceID = 0;

		/// <summary>
		/// Kept so _UpdateEnchantCountButton can switch these four buttons on and off later.
		/// </summary>
		private ButtonHandler _enchantCountPlusButtonHandler = null;
		private ButtonHandler _enchantCountMinusButtonHandler = null;
		private ButtonHandler _enchantCountMinButtonHandler = null;
		private ButtonHandler _enchantCountMaxButtonHandler = null;

		#endregion // Member Variables

		public WinRideEssenceItem()
			: base(WinID.RideEssenceItem, UpdateType.None)
		{
		}

		#region Initialize

		/// <summary>
		/// Wires every button. The count buttons' handlers are kept, and the close and essence
		/// buttons pass extra arguments to ButtonHandler.Click.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();

			_enchantCountPlusButtonHandler = ButtonHandler.Click(_enchantCountPlusButton, delegate (ButtonHandler e)
			{
				_ClickedEnchantCountPlusButton();
			});

			_enchantCountMinusButtonHandler = ButtonHandler.Click(_enchantCountMinusButton, delegate (ButtonHandler e)
			{
				_ClickedEnchantCountMinusButton();
			});

			_enchantCountMinButtonHandler = ButtonHandler.Click(_enchantCountMinButton, delegate (ButtonHandler e)
			{
				_ClickedEnchantCountMinButton();
			});

			_enchantCountMaxButtonHandler = ButtonHandler.Click(_enchantCountMaxButton, delegate (ButtonHandler e)
			{
				_ClickedEnchantCountMaxButton();
			});

			ButtonHandler.Click(_closeButton, delegate (ButtonHandler e)
			{
				_Close();
			}, string.Empty, true);

			ButtonHandler.Click(_enableEnchantButton, delegate (ButtonHandler e)
			{
				_ClickedEnableEnchantButton();
			});

			ButtonHandler.Click(_disableEnchantButton, delegate (ButtonHandler e)
			{
				_ClickedDisableEnchantButton();
			});

			for (int i = 0; i < _essenceItemUIInfos.Count; ++i)
			{
				var essenceItemUIInfo = _essenceItemUIInfos[i];

				// A fresh copy per loop pass, so each closure selects its own essence rather than
				// the final value of i.
				var index = i;
				ButtonHandler.Click(essenceItemUIInfo.button, delegate (ButtonHandler e)
				{
					_ClickedEssenceItem(index);
				}, string.Empty, true);
			}

			{
				// All plus buttons share _Select, which tells them apart by the handler's Index.
				int _max_count = _plus_buttons.Count;
				for (int i = 0; i < _max_count; ++i)
				{
					ButtonHandler.Click(_plus_buttons[i], _Select);
				}
			}
			{
				// The composition plus buttons work the same way through _SelectComposition, over
				// the composition slots.
				int _max_count = _compoisition_plus_buttons.Count;
				for (int i = 0; i < _max_count; ++i)
				{
					ButtonHandler.Click(_compoisition_plus_buttons[i], _SelectComposition);
				}
			}
		}

		#endregion // Initialize

		protected override void OnDisable()
		{
			base.OnDisable();

			// Also stops a pending grade-up coroutine if the window is disabled during its wait.
			StopAllCoroutines();
		}

		/// <summary>
		/// Refreshes after composition changes what the player holds. The cost totals are
		/// unchanged, so only the affordable count and the material slots are redone.
		/// </summary>
		public void UpdateCompositionUI()
		{
			_CalcAbleEnchantCount();
			_UpdateMaterialElementItemInfo();
			_material_get_manager.UpdateCompositionUI();
		}

		/// <summary>
		/// Resets the window for a ride. The steps run in order: max level before the count,
		/// because the count setter clamps with it; the count before the totals; and the totals
		/// before the views that read them. Example: at max level the cap is 0, so setting 1 shows
		/// 0.
		/// </summary>
		public void Init(RideInfo rideInfo, int initSeletectedEssenceIndex = 0)
		{
			_rideInfo = rideInfo;

			_selectedEssenceIndex = initSeletectedEssenceIndex;

			_isClickLock = false;

			_UpdateEssenceItems();

			// Init always clears the lock, so this hides the back shield shown during a grade-up
			// refresh.
			_objBackSheild.SetActive(_isClickLock);

			_UpdateSelectEssenceItems();

			_CalcMaxEnchantLevel();

			CurrentEnchantCount = 1;
			_CalcAbleEnchantCount();

			_ChangeCurrentEnchantCount();
			_UpdateResultEssenceInfo();

			_UpdateMaterialElementItemInfo();
			_UpdateCurrentEnchantCountUI();
			_UpdateEssenceEnchantButton();
			_UpdateEnchantCountButton();


			_SetIcon();

			// Stops any composition effect left playing on the material slots.
			_StopCompositionFx();
		}

		private void _SetIcon()
		{
			// Shows the gold currency icon beside the cost; if no texture is found the old one
			// stays.
			var _cost_data = CurrencyContainer.GetCostTypeInfo(CurrencyType.Gold);
			var texture = ResourceManager.Instance.GetIcon(_cost_data.Icon);
			if (texture != null)
			{
				_texture_icon.mainTexture = texture;
			}
		}

		private void _UpdateEssenceItem(int index)
		{
			var essenceItemUIInfo = _essenceItemUIInfos[index];
			// Needs _rideInfo.rideEssenceInfos and equipStatOpenInfos to have an entry at this
			// index.
			var rideEssenceInfo = _rideInfo.rideEssenceInfos[index];
			var rideStatOpenInfos = _rideInfo.equipStatOpenInfos[index];

			var rideEssenceItemSlot = essenceItemUIInfo.essenceItemSlot.instance.GetComponent<RideEssenceItemSlot>();

			rideEssenceItemSlot.Init(rideEssenceInfo, null, true);
			rideEssenceItemSlot.UpdateEssenceBadge();

			var text_enhance = StringTable.GetString(757292);
			// Title in TEXT_FORMAT; the shown enchant number is EssenceEnchant + 1, so data level
			// 0 reads as 1.
			essenceItemUIInfo.title.text = string.Format(TEXT_FORMAT, PO.Logic.Ride.GetTexGradeColor(rideEssenceInfo.DataRideEssence.EssenceStar), string.Format(text_enhance, rideEssenceInfo.DataRideEssence.EssenceEnchant + 1), StringTable.GetString(rideEssenceInfo.DataRideEssence.EssenceName));

			var rideItemStat = rideEssenceInfo.CalcEquipStat();
			// The account's ride equip stats are the baseline every row is compared against.
			var currentStat = Singleton<Account>.Instance.RideContainer.EquipStat;

			for (int i = 0; i < essenceItemUIInfo.statUIInfos.Count; ++i)
			{
				var statUIInfo = essenceItemUIInfo.statUIInfos[i];
				// Rows beyond this essence's open stat list are hidden entirely.
				if (i >= rideStatOpenInfos.Count)
				{
					statUIInfo.title.gameObject.SetActive(false);
					statUIInfo.value.gameObject.SetActive(false);
					statUIInfo.compare.gameObject.SetActive(false);
					statUIInfo.lockObject.SetActive(false);

					continue;
				}
				statUIInfo.title.gameObject.SetActive(true);
				statUIInfo.value.gameObject.SetActive(true);

				var rideStatOpenInfo = rideStatOpenInfos[i];

				var currentStatValue = 0;
				if (currentStat.ContainsKey(rideStatOpenInfo.statType))
				{
					currentStatValue = currentStat[rideStatOpenInfo.statType];
				}

				// Stats the essence already provides are shown in white with its own value and no
				// lock.
				if (rideItemStat.ContainsKey(rideStatOpenInfo.statType))
				{
					var titleText = string.Empty;
					var valueText = string.Empty;
					Utility.GetStatNameAndValueToString(rideStatOpenInfo.statType, rideItemStat[rideStatOpenInfo.statType], out titleText, out valueText);

					statUIInfo.title.text = titleText;
					statUIInfo.title.color = Color.white;

					statUIInfo.value.text = valueText;
					statUIInfo.value.color = Color.white;

					statUIInfo.lockObject.SetActive(false);

					var spriteName = "icon_up";
					// icon_up is used when the essence's value is higher, and also when the values
					// are equal; icon_updown is used only when the current value is higher.
					if (currentStatValue < rideItemStat[rideStatOpenInfo.statType])
					{
						spriteName = "icon_up";
					}
					else if (currentStatValue > rideItemStat[rideStatOpenInfo.statType])
					{
						spriteName = "icon_updown";
					}
					statUIInfo.compare.flip = UIBasicSprite.Flip.Nothing;
					statUIInfo.compare.spriteName = spriteName;
					statUIInfo.compare.color = Color.white;
				}
				else
				{
					// Stats the essence does not provide yet are shown greyed and locked, with the
					// value from the open info. The arrow is flipped vertically when that value is
					// above the current one.
					var titleText = string.Empty;
					var valueText = string.Empty;
					Utility.GetStatNameAndValueToString(rideStatOpenInfo.statType, rideStatOpenInfo.statValue, out titleText, out valueText);

					statUIInfo.title.text = titleText;
					statUIInfo.title.color = Color.gray;

					statUIInfo.value.text = valueText;
					statUIInfo.value.color = Color.gray;

					statUIInfo.lockObject.SetActive(true);

					var spriteName = "icon_updown";
					if (currentStatValue < rideStatOpenInfo.statValue)
					{
						statUIInfo.compare.flip = UIBasicSprite.Flip.Vertically;
					}
					else if (currentStatValue > rideStatOpenInfo.statValue)
					{
						statUIInfo.compare.flip = UIBasicSprite.Flip.Nothing;
					}
					statUIInfo.compare.spriteName = spriteName;
					statUIInfo.compare.color = Utility.hexToColor("484848");
				}
			}
		}

		private void _UpdateEssenceItems()
		{
			for (int i = 0; i < _essenceItemUIInfos.Count; ++i)
			{
				_UpdateEssenceItem(i);
			}
		}

		/// <summary>
		/// Only the entry at _selectedEssenceIndex shows its selection marker.
		/// </summary>
		private void _UpdateSelectEssenceItems()
		{
			for (int i = 0; i < _essenceItemUIInfos.Count; ++i)
			{
				var essenceItemUIInfo = _essenceItemUIInfos[i];

				essenceItemUIInfo.select.SetActive(i == _selectedEssenceIndex);
			}
		}


		/// <summary>
		/// Called after a grade-up reply; it does nothing while the window is inactive.
		/// </summary>
		public void UpdateGradeUpRideEssence(int prevBattlePower)
		{
			if (!gameObject.activeSelf)
			{
				return;
			}

			if (_playUpgradeFxFunc != null)
			{
				_playUpgradeFxFunc();
				_playUpgradeFxFunc = null;
			}

			// Blocks every click handler and the escape key until Init clears the lock after the
			// wait.
			_isClickLock = true;
			_objBackSheild.SetActive(_isClickLock);

			StartCoroutine(_UpdateGradeUpRideEssence(prevBattlePower));
		}

		private IEnumerator _UpdateGradeUpRideEssence(int prevBattlePower)
		{
			// Wait first so the grade-up effect can play before the slots are rebuilt.
			yield return YieldHelper.WaitForSeconds(RIDE_ESSENCE_GRADE_UP_UPDATE_TIME);

			var isUpdateGradeUp = false;

			// 최대 단계가 아닌 정수가 있는지 체크.
			for (int i = 0; i < _rideInfo.rideEssenceInfos.Count; ++i)
			{
				// The window stays open while any essence can still be enchanted; once all are at
				// max level it closes.
				if (!_rideInfo.rideEssenceInfos[i].IsMaxEnchantLevel)
				{
					isUpdateGradeUp = true;
					break;
				}
			}

			if (isUpdateGradeUp)
			{
				Init(_rideInfo, _selectedEssenceIndex);
			}
			else
			{
				Close(false);
			}

			// Battle power after the grade-up, truncated to int, compared with the value the
			// caller passed in.
			int castPower = (int)(SingletonMB<World>.Instance.getMainHero().get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower));
			Logic.Heroes.BattlePowerFX(prevBattlePower, castPower);

			// Finally display the enchant result popup.
			var rideEssenceInfo = _rideInfo.rideEssenceInfos[_selectedEssenceIndex];

			// The popup is shown whether the window was refreshed or closed. It receives the
			// pre-enchant ID saved on click and the ID now at the selected index.
			var msg = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxEnchantRideEssenceResult>(
			eMessageBox.EnchantRideEssenceResult,
															"SndUI_Popup_01", 6, true, 980);
			msg.setTitle(StringTable.GetString(_ID_TextTable.T_WINDOW_RIDE_ESSENCE_ENCHANT_RESULT_POPUP_TITLE));
            msg.Init(_reserveEnchantRideEssenceID,rideEssenceInfo.DataRideEssence.ID);
			// The popup's button opens the ride-upgrade BM popup.
			msg.setButtonInfo(MessageBox.ButtonType._1, delegate
			{
				Singleton<BMPopupManager>.Instance.OpenBMPopup(BMActiveType.BM_RideUpgrade);
			});

			yield break;
		}

		/// <summary>
		/// Ignores out-of-range slot indices, and does nothing while the material get manager
		/// reports a composition direction of 0.
		/// </summary>
		public void PlayCompositionFX(int slot_index)
		{
			if (slot_index < 0 || slot_index >= _enchantMaterialElementItemSlots.Count)
			{ return; }
			if (_material_get_manager.GetCompositionDirection() == 0)
			{ return; }

			var rideElementItemSlot = _enchantMaterialElementItemSlots[slot_index].instance.GetComponent<RideElementItemSlot>();
			if (rideElementItemSlot != null)
			{
				rideElementItemSlot.PlayCompositionFx();
			}
		}

		private void _StopCompositionFx()
		{
			int _max_count = _enchantMaterialElementItemSlots.Count;
			for (int i = 0; i < _max_count; ++i)
			{
				var rideElementItemSlot = _enchantMaterialElementItemSlots[i].instance.GetComponent<RideElementItemSlot>();
				if (rideElementItemSlot != null)
				{
					rideElementItemSlot.StopCompositionFx();
				}
			}
		}

		/// <summary>
		/// Shows exactly one of the two enchant buttons, using the totals for the current count.
		/// </summary>
		private void _UpdateEssenceEnchantButton()
		{
			var ableRefine = _rideInfo.rideEssenceInfos[_selectedEssenceIndex].IsAbleEnchant(_enchantRequireGold, _enchantRequireMaterialCounts);

			_disableEnchantButton.SetActive(!ableRefine);
			_enableEnchantButton.SetActive(ableRefine);
		}

		private void _UpdateEnchantCountButton()
		{
			var enchantCount = CurrentEnchantCount;
			var rideEssenceInfo = _rideInfo.rideEssenceInfos[_selectedEssenceIndex];

			// Same cap the CurrentEnchantCount setter uses. Example: max level 10 and current
			// level 7 allow up to 3 steps.
			var maxEnchantCount = _maxEnchantLevel - rideEssenceInfo.DataRideEssence.EssenceEnchant;

			// Below the maximum count
			_enchantCountPlusButtonHandler.IsEnabledWithColor = enchantCount < maxEnchantCount;

			// Above one step
			_enchantCountMinusButtonHandler.IsEnabledWithColor = enchantCount > 1;

			// Not at the maximum level
			_enchantCountMaxButtonHandler.IsEnabledWithColor = !rideEssenceInfo.IsMaxEnchantLevel;

			// Not at the maximum level
			_enchantCountMinButtonHandler.IsEnabledWithColor = !rideEssenceInfo.IsMaxEnchantLevel;
		}

		#region Button

		// When a material slot is clicked
		private void _ClickLeftElementItemSlot(RideElementInfo rideElementInfo)
		{
			// Highlights the clicked material, then opens the item view for its ElementID; a
			// missing item is logged and no view opens.
			_Select(rideElementInfo);

			var DataItem = PParam.Instance.GetData_Item(rideElementInfo.DataRideElement.ElementID);
			if (DataItem == null)
			{
				Logger.error("재료 아이템 ID가 유효하지 않습니다. ID : {0}", rideElementInfo.DataRideElement.ElementID);
				return;
			}
			ItemHelper.ShowSimpleView(DataItem, true, WinID.NONE, 955, null);
		}

		/// <summary>
		/// The count handlers below share one refresh sequence: rebuild totals, then result
		/// preview, labels, enchant button and count buttons. The setter caps any increase at the
		/// remaining levels.
		/// </summary>
		private void _ClickedEnchantCountPlusButton()
		{
			if (_isClickLock)
			{
				return;
			}

			++CurrentEnchantCount;

			//Update
			_ChangeCurrentEnchantCount();
			_UpdateResultEssenceInfo();
			_UpdateCurrentEnchantCountUI();
			_UpdateEssenceEnchantButton();
			_UpdateEnchantCountButton();
		}

		private void _ClickedEnchantCountMinusButton()
		{
			if (_isClickLock)
			{
				return;
			}

			--CurrentEnchantCount;

			//Update
			_ChangeCurrentEnchantCount();
			_UpdateResultEssenceInfo();
			_UpdateCurrentEnchantCountUI();
			_UpdateEssenceEnchantButton();
			_UpdateEnchantCountButton();
		}

		private void _ClickedEnchantCountMinButton()
		{
			if (_isClickLock)
			{
				return;
			}

			CurrentEnchantCount = 1;

			//Update
			_ChangeCurrentEnchantCount();
			_UpdateResultEssenceInfo();
			_UpdateCurrentEnchantCountUI();
			_UpdateEssenceEnchantButton();
			_UpdateEnchantCountButton();
		}

		/// <summary>
		/// Sets the count to the number of affordable steps, or 1 when none can be paid. The red
		/// gold label and the disabled enchant button then show why.
		/// </summary>
		private void _ClickedEnchantCountMaxButton()
		{
			if (_isClickLock)
			{
				return;
			}

			//Max count setting.
			CurrentEnchantCount = _ableEnchantCount == 0 ? 1 : _ableEnchantCount;

			//Update
			_ChangeCurrentEnchantCount();
			_UpdateResultEssenceInfo();
			_UpdateCurrentEnchantCountUI();
			_UpdateEssenceEnchantButton();
			_UpdateEnchantCountButton();
		}

		/// <summary>
		/// Saves the pre-enchant ID and sends the request with the current count. The lock and
		/// effect wait for UpdateGradeUpRideEssence.
		/// </summary>
		private void _ClickedEnableEnchantButton()
		{
			if (_isClickLock)
			{
				return;
			}

			var rideEssenceInfo = _rideInfo.rideEssenceInfos[_selectedEssenceIndex];

			// Remember the essence before the enchant for the result popup
			_reserveEnchantRideEssenceID = rideEssenceInfo.DataRideEssence.ID;

			Logic.Ride.ReqGradeUpRideEssence(_rideInfo.rideData.Idx, rideEssenceInfo.DataRideEssence.ID, CurrentEnchantCount);

			_playUpgradeFxFunc = delegate ()
			{
				_enchantResultEssenceItemSlot.instance.GetComponent<RideEssenceItemSlot>().PlayGradeUpFx();
			};
		}

		private void _ClickedDisableEnchantButton()
		{
			if (_isClickLock)
			{
				return;
			}

			var rideEssenceInfo = _rideInfo.rideEssenceInfos[_selectedEssenceIndex];

			// Picks the message for the disabled button: one text when at max level, another when
			// gold is short, and a third otherwise.
			var text_id = 50654;
			if (rideEssenceInfo.IsMaxEnchantLevel)
			{
				text_id = 50466;
			}
			else if (!rideEssenceInfo.IsEnoughGold(_enchantRequireGold))
			{
				text_id = 50630;
			}

			World.Instance.SystemMsgDeliverer.PushMessage(text_id);
		}

		/// <summary>
		/// Ignores clicks on the already selected essence; otherwise it reruns Init's refresh order
		/// for the new selection.
		/// </summary>
		private void _ClickedEssenceItem(int index)
		{
			if (_isClickLock)
			{
				return;
			}

			if (_selectedEssenceIndex == index)
			{
				return;
			}

			_selectedEssenceIndex = index;

			_UpdateSelectEssenceItems();

			_CalcMaxEnchantLevel();

			CurrentEnchantCount = 1;

			//Update
			_CalcAbleEnchantCount();
			_ChangeCurrentEnchantCount();
			_UpdateResultEssenceInfo();
			_UpdateMaterialElementItemInfo();
			_UpdateCurrentEnchantCountUI();
			_UpdateEssenceEnchantButton();
			_UpdateEnchantCountButton();
		}

		#endregion // Button

		#region Update

		/// <summary>
		/// The count is stored only as label text. The getter returns 0 when the text is not a
		/// number, and the setter caps values at the remaining levels but sets no lower bound.
		/// </summary>
		private int CurrentEnchantCount
		{
			get
			{
				int count = 0;
				if (int.TryParse(_enchantCountLabel.text, out count))
				{
					return count;
				}
				return 0;
			}
			set
			{
				var rideEssenceInfo = _rideInfo.rideEssenceInfos[_selectedEssenceIndex];
				var maxEnchantCount = _maxEnchantLevel - rideEssenceInfo.DataRideEssence.EssenceEnchant;

				_enchantCountLabel.text = Math.Min(maxEnchantCount, value).ToString();
			}
		}

		/// <summary>
		/// Counts how many steps in a row the player can pay for, adding each step's gold and
		/// materials to running totals. Example chain A→B→C, where C has no promotion: A's cost is
		/// checked, then A+B; the loop stops at C, so the result is at most 2.
		/// </summary>
		private void _CalcAbleEnchantCount()
		{
			_ableEnchantCount = 0;

			var rideEssenceInfo = _rideInfo.rideEssenceInfos[_selectedEssenceIndex];
			var dataRideEssence = rideEssenceInfo.DataRideEssence;

			var enchantRequireMaterialCounts = new Dictionary<int, int>();

			var enchantRequireGold = 0;
			_ableEnchantCount = 0;

			do
			{
				enchantRequireGold += dataRideEssence.EnchantNeedGold;

				Action<int, int> increaseItemElementCount = delegate (int materialItemID, int requireCount)
				{
					if (enchantRequireMaterialCounts.ContainsKey(materialItemID))
					{
						enchantRequireMaterialCounts[materialItemID] += requireCount;
					}
					else
					{
						enchantRequireMaterialCounts.Add(materialItemID, requireCount);
					}
				};
				increaseItemElementCount(dataRideEssence.MaterialItemID1, dataRideEssence.MaterialItemAmount1);
				increaseItemElementCount(dataRideEssence.MaterialItemID2, dataRideEssence.MaterialItemAmount2);
				increaseItemElementCount(dataRideEssence.MaterialItemID3, dataRideEssence.MaterialItemAmount3);
				increaseItemElementCount(dataRideEssence.MaterialItemID4, dataRideEssence.MaterialItemAmount4);

				// Stops at the first step whose total cost is more than the player can pay.
				if (!rideEssenceInfo.IsAbleEnchant(enchantRequireGold, enchantRequireMaterialCounts))
				{
					break;
				}

				++_ableEnchantCount;

				dataRideEssence = PParam.Instance.GetData_RideEssence(dataRideEssence.PromotionEssenceID);
			} while (dataRideEssence.PromotionEssenceID != 0);
		}

		/// <summary>
		/// Walks CurrentEnchantCount links down the promotion chain, adding each link's gold and
		/// four material amounts. The essence it lands on becomes the preview. Example: count 2
		/// from A charges A's and B's costs and previews C; count 0 charges nothing and previews A.
		/// </summary>
		private void _ChangeCurrentEnchantCount()
		{
			var enchantCount = CurrentEnchantCount;

			_enchantRequireMaterialCounts.Clear();
			_enchantRequireGold = 0;
			_enchantResultRideEssenceInfo = null;

			var dataRideEssence = _rideInfo.rideEssenceInfos[_selectedEssenceIndex].DataRideEssence;
			for (int i = 0; i < enchantCount; ++i)
			{
				_enchantRequireGold += dataRideEssence.EnchantNeedGold;

				Action<int, int> increaseItemElementCount = delegate (int materialItemID, int requireCount)
				{
					if (_enchantRequireMaterialCounts.ContainsKey(materialItemID))
					{
						_enchantRequireMaterialCounts[materialItemID] += requireCount;
					}
					else
					{
						_enchantRequireMaterialCounts.Add(materialItemID, requireCount);
					}
				};
				// Repeated material IDs merge into one total.
				increaseItemElementCount(dataRideEssence.MaterialItemID1, dataRideEssence.MaterialItemAmount1);
				increaseItemElementCount(dataRideEssence.MaterialItemID2, dataRideEssence.MaterialItemAmount2);
				increaseItemElementCount(dataRideEssence.MaterialItemID3, dataRideEssence.MaterialItemAmount3);
				increaseItemElementCount(dataRideEssence.MaterialItemID4, dataRideEssence.MaterialItemAmount4);

				dataRideEssence = PParam.Instance.GetData_RideEssence(dataRideEssence.PromotionEssenceID);
			}

			if (dataRideEssence != null)
			{
				_enchantResultRideEssenceInfo = new RideEssenceInfo();
				_enchantResultRideEssenceInfo.Init(null, dataRideEssence);
			}
		}

		/// <summary>
		/// Splits the preview's stats into ones the current essence already has (increase) and new
		/// ones (add). Both pass the preview's full values, not differences.
		/// </summary>
		private void _UpdateResultEssenceInfo()
		{
			var rideEssenceItemSlot = _enchantResultEssenceItemSlot.instance.GetComponent<RideEssenceItemSlot>();
			rideEssenceItemSlot.Init(_enchantResultRideEssenceInfo, null, true);

			//result equip stat
			var currentRideItemStat = _rideInfo.rideEssenceInfos[_selectedEssenceIndex].CalcEquipStat();
			var resultResultRideItemStat = _enchantResultRideEssenceInfo.CalcEquipStat();

			var addStat = new Dictionary<_ID_StatInfo, int>(StatInfoIDComparer.Instance);
			var increaseStat = new Dictionary<_ID_StatInfo, int>(StatInfoIDComparer.Instance);

			foreach (var itemKeyValuePair in resultResultRideItemStat)
			{
				if (currentRideItemStat.ContainsKey(itemKeyValuePair.Key))
				{
					increaseStat.Add(itemKeyValuePair.Key, itemKeyValuePair.Value);
				}
				else
				{
					addStat.Add(itemKeyValuePair.Key, itemKeyValuePair.Value);
				}
			}

			_changeEffectViewer.SetInfo(null, null, addStat, increaseStat);
		}

		/// <summary>
		/// Rebuilds the material slots for the selected essence. Required counts are looked up by
		/// ElementID in totals keyed by material item ID, and an absent key shows 0.
		/// </summary>
		private void _UpdateMaterialElementItemInfo()
		{
			var rideEssenceInfo = _rideInfo.rideEssenceInfos[_selectedEssenceIndex];
			var _list_element_id = new List<int>();

			for (int i = 0; i < _enchantMaterialElementItemSlots.Count; ++i)
			{
				if (rideEssenceInfo.MaterialRideElementInfos[i].IsInvalid)
				{
					_enchantMaterialElementItemSlots[i].gameObject.SetActive(false);
				}
				else
				{
					_enchantMaterialElementItemSlots[i].gameObject.SetActive(true);

					var rideElementItemSlot = _enchantMaterialElementItemSlots[i].instance.GetComponent<RideElementItemSlot>();
					var rideElementInfo = rideEssenceInfo.MaterialRideElementInfos[i];
					// At max enchant level the slot badge is forced hidden.
					var isForceHide = rideEssenceInfo.IsMaxEnchantLevel;
					var requireCount = 0;
					if (_enchantRequireMaterialCounts.ContainsKey(rideElementInfo.DataRideElement.ElementID))
					{
						requireCount = _enchantRequireMaterialCounts[rideElementInfo.DataRideElement.ElementID];
					}

					_list_element_id.Add(rideElementInfo.DataRideElement.ElementID);

					rideElementItemSlot.Init(rideElementInfo, _ClickLeftElementItemSlot, requireCount, isForceHide);
				}
			}
			// Hands over the shown element IDs and deselect callbacks each time, so the manager
			// stays in step with the current selection.
			_material_get_manager.SetMaterialProperty(_list_element_id);
			_material_get_manager.DeSelectCallback = _DeSelectAll;
			_material_get_manager.DeSelectCompositionCallback = _DeSelectCompositionAll;
			// Re-lays out the grid after slots were switched on or off.
			_enchantMaterialItemSlotGrid.Reposition();

		}

		private void _UpdateCurrentEnchantCountUI()
		{
			var format = "{0:N0}";
			// The required gold turns red when it is above the player's gold; amounts use N0
			// grouping in the app's culture.
			if (_enchantRequireGold > Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold))
			{
				format = "[FF0000]{0:N0}[-]";
			}
			_enchantRequireGoldLabel.text = String.Format(Utility.GetCultureInfo(), format, _enchantRequireGold);

			var rideEssenceInfo = _rideInfo.rideEssenceInfos[_selectedEssenceIndex];
			// Updates only the counts and badges of the existing material slots, pairing element i
			// with slot i as _UpdateMaterialElementItemInfo does.
			for (int i = 0; i < rideEssenceInfo.MaterialRideElementInfos.Count; ++i)
			{
				var rideElementInfo = rideEssenceInfo.MaterialRideElementInfos[i];
				if (rideElementInfo.IsInvalid)
				{
					continue;
				}

				var isForceHide = rideEssenceInfo.IsMaxEnchantLevel;
				var requireCount = 0;
				if (_enchantRequireMaterialCounts.ContainsKey(rideElementInfo.DataRideElement.ElementID))
				{
					requireCount = _enchantRequireMaterialCounts[rideElementInfo.DataRideElement.ElementID];
				}

				var rideElementItemSlot = _enchantMaterialElementItemSlots[i].instance.GetComponent<RideElementItemSlot>();

				_UpdateCoutElementItemSlot(rideElementInfo, rideElementItemSlot, requireCount, isForceHide);
			}
		}

		private void _UpdateCoutElementItemSlot(RideElementInfo rideElementInfo, RideElementItemSlot rideElementItemSlot, int requireCount, bool isForceHide)
		{
			if (rideElementInfo.IsInvalid)
			{
				return;
			}

			rideElementItemSlot.UpdateCout(requireCount);
			rideElementItemSlot.UpdateBadge(isForceHide);
		}

		/// <summary>
		/// Follows PromotionEssenceID to the end of the chain and keeps that essence's
		/// EssenceEnchant. Example: A(3)→B(4)→C(5, no promotion) gives 5, leaving 2 steps from A.
		/// </summary>
		private void _CalcMaxEnchantLevel()
		{
			var dataRideEssence = _rideInfo.rideEssenceInfos[_selectedEssenceIndex].DataRideEssence;
			while (dataRideEssence.PromotionEssenceID != 0)
			{
				dataRideEssence = PParam.Instance.GetData_RideEssence(dataRideEssence.PromotionEssenceID);
			}

			_maxEnchantLevel = dataRideEssence.EssenceEnchant;
		}


		#endregion // Update

		#region Private Method

		/// <summary>
		/// Given to the material get manager as its deselect callback; slots that are not active
		/// are skipped.
		/// </summary>
		private void _DeSelectAll()
		{
			int _max_count = _enchantMaterialElementItemSlots.Count;
			for (int i = 0; i < _max_count; ++i)
			{
				var rideElementItemSlot = _enchantMaterialElementItemSlots[i].instance.GetComponent<RideElementItemSlot>();
				if (rideElementItemSlot.gameObject.activeInHierarchy)
				{
					rideElementItemSlot.DeSelect();
				}
			}

		}

		/// <summary>
		/// Same as _DeSelectAll, but for the composition slots.
		/// </summary>
		private void _DeSelectCompositionAll()
		{

			int _max_count = _compositionMaterialElementItemSlots.Count;
			for (int i = 0; i < _max_count; ++i)
			{
				var rideElementItemSlot = _compositionMaterialElementItemSlots[i].instance.GetComponent<RideElementItemSlot>();
				if (rideElementItemSlot.gameObject.activeInHierarchy)
				{
					rideElementItemSlot.DeSelect();
				}
			}

		}

		/// <summary>
		/// Selects active slots whose element data ID matches the clicked one and deselects the
		/// others.
		/// </summary>
		private void _Select(RideElementInfo rideElementInfo)
		{
			int _max_count = _enchantMaterialElementItemSlots.Count;
			for (int i = 0; i < _max_count; ++i)
			{
				var rideElementItemSlot = _enchantMaterialElementItemSlots[i].instance.GetComponent<RideElementItemSlot>();
				if (rideElementItemSlot.gameObject.activeInHierarchy)
				{
					if (rideElementItemSlot.GetRideElementInfo().DataRideElement.ID == rideElementInfo.DataRideElement.ID)
					{
						rideElementItemSlot.Select();
					}
					else
					{
						rideElementItemSlot.DeSelect();
					}
				}

			}

		}

		/// <summary>
		/// Selects the active slot whose position equals the button's Index and deselects the rest.
		/// </summary>
		private void _Select(ButtonHandler p_button_handler)
		{
			int _idx = p_button_handler.Index;
			int _max_count = _enchantMaterialElementItemSlots.Count;
			for (int i = 0; i < _max_count; ++i)
			{
				var rideElementItemSlot = _enchantMaterialElementItemSlots[i].instance.GetComponent<RideElementItemSlot>();
				if (rideElementItemSlot.gameObject.activeInHierarchy)
				{
					if (_idx == i)
					{
						rideElementItemSlot.Select();
					}
					else
					{
						rideElementItemSlot.DeSelect();
					}
				}

			}

		}

		/// <summary>
		/// Same as the plus-button _Select, but over the composition slots.
		/// </summary>
		private void _SelectComposition(ButtonHandler p_button_handler)
		{
			int _idx = p_button_handler.Index;
			int _max_count = _compositionMaterialElementItemSlots.Count;
			for (int i = 0; i < _max_count; ++i)
			{
				var rideElementItemSlot = _compositionMaterialElementItemSlots[i].instance.GetComponent<RideElementItemSlot>();
				if (rideElementItemSlot.gameObject.activeInHierarchy)
				{
					if (_idx == i)
					{
						rideElementItemSlot.Select();
					}
					else
					{
						rideElementItemSlot.DeSelect();
					}
				}

			}

		}

		#endregion // Private Method

		#region Overrides

		/// <summary>
		/// Puts the back shield at this window's UIPanel depth, with AlphaZero off and no touch
		/// callback.
		/// </summary>
		protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
		{
			return new UIBackShield.DisplayInfo()
			{
				Depth = GetComponent<UIPanel>().depth,
				AlphaZero = false,
				CallbackTouch = null
			};
		}

		/// <summary>
		/// The escape key is ignored while a grade-up refresh is pending.
		/// </summary>
		public override void OnEscapeKeyByListner()
		{
			if (_isClickLock)
			{
				return;
			}
			_Close();
		}
		/// <summary>
		/// Stops the manager's composition effects, if a manager is set, before closing.
		/// </summary>
		private void _Close()
		{
			if (_material_get_manager != null)
			{
				_material_get_manager.StopCompositionFX();
			}
			Close(false);
		}

		#endregion // Overrides

		/// <summary>
		/// One stat row: name, value, comparison arrow and lock marker.
		/// </summary>
		[Serializable]
		private class StatUIInfo
		{
			public UILabel title;
			public UILabel value;
			public UISprite compare;
			public GameObject lockObject;
		}

		/// <summary>
		/// One essence entry: title, item slot, selection marker, click target and its stat rows.
		/// </summary>
		[Serializable]
		private class EssenceItemUIInfo
		{
			public UILabel title;
			public UIPrefabInstantiater essenceItemSlot;
			public GameObject select;
			public GameObject button;
			public List<StatUIInfo> statUIInfos;
		}
	}
}
