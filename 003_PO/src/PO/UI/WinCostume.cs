/*
 * Runs a costume screen where the player browses dress and weapon cards, previews them on a
 * rendered hero, and activates, enchants, equips or unequips them. Selection state lives in
 * Account's CostumeContainer: the shown tab, the filter, the selected card index and the selected
 * PParamIDs. Each handler changes that state, asks Logic.Costume to rebuild the filtered list,
 * then pushes the result into the card viewer, the name label, the effect viewers and the buttons.
 * Awake wires callbacks once, and OnOpenWindow resets the selection through _Init on every open.
 * Server requests refresh the views only inside their completion callbacks.
 */
using System.Collections.Generic;
using PO;
using PO.UI;
using UnityEngine;
using Shared;
using static PParam;
using PParam3;
using UnityEngine.Serialization;
using ZENMERO;

namespace PO.UI
{
	/// <summary>
	/// 의상 윈도우
	/// </summary>
	public class WinCostume : WindowBase, IEscapeKeyListener
	{
		[SerializeField]
		private WigCostumeCharacterViewer	_wigCostumeCharacterViewer;

		[SerializeField]
		private WigCostumeCardFilter		_wigCostumeCardFilter;

		[SerializeField]
		private WigCostumeCardViewer		_wigCostumeCardViewer;

		[SerializeField]
		private WigCostumeEffectViewer		_wigCostumeEffectViewer;

		[SerializeField]
		private WigSelectCostumeEffectViewer _wigSelectCostumeEffectViewer;

		[SerializeField]
		private WigCostumeEnchant			_wigCostumeEnchant;

		[SerializeField]
		private WigCostumeEnchantResult		_wigCostumeEnchantResult;

		[SerializeField]
		private WigSelectCostumeEffectPopup	_wigSelectCostumeEffectPopup;

		[SerializeField]
		private WigCostumeEnchantMaterialViewer _wigCostumeEnchantMaterialViewer;

		[SerializeField]
		private GameObject	_btnTabDress			= null;

		[SerializeField]
		private GameObject	_btnTabWeapon			= null;

		[SerializeField]
		private BadgeItem _badgeDress;

		[SerializeField]
		private BadgeItem _badgeWeapon;

		[SerializeField]
		private UILabel		_lblNotHave				= null;

		[SerializeField]
		private GameObject	_btnResetCostume		= null;

		[SerializeField]
		private GameObject	_btnGetInfo				= null;

		[SerializeField]
		private GameObject	_btnActive				= null;

		[SerializeField]
		private GameObject	_btnEnchant				= null;

		[SerializeField]
		private GameObject	_btnEquip				= null;

		[SerializeField]
		private GameObject	_btnUnEquip				= null;

		[SerializeField]
		private WigMaterialGetUI _material_get_ui = null;

		[SerializeField]
		private UILabel		_lblSelectCostumName	= null;

		[SerializeField]
		private GameObject	_frontShield			= null;

		[SerializeField]
		private GameObject 	_DEV_btnGetAll		= null;

		/// <summary>
		/// Hero shown by the character viewer. It is re-read with GetHero after each viewer Init,
		/// because the callbacks below use it to rotate, dress and animate the model.
		/// </summary>
		private HeroRef				_rttHero;
		private ButtonHandler		_buttonHandlerGetInfo;
		private ButtonHandler		_buttonHandlerActive;
		private ButtonHandler		_buttonHandlerEnchant;
		private ButtonHandler		_buttonHandlerEquip;
		private ButtonHandler		_buttonHandlerUnEquip;
		/// <summary>
		/// Acquisition effect created once in Awake under the card viewer's widget. It stays hidden
		/// until an activation moves it onto the selected card.
		/// </summary>
		private GameObject			_fxCostumeCardActive;
		/// <summary>
		/// Escape-key listener registration held while the activation effect plays. It is null when
		/// nothing is registered, which keeps it to one registration at a time.
		/// </summary>
		private EscapeListenerInfo	_escapeInfo = null;
		/// <summary>
		/// Costume badge count taken when the window opens. On close it is compared with the
		/// current count to decide whether badge data must be saved.
		/// </summary>
		private int _badgeCount = 0;

		public WinCostume()
			: base(WinID.Costume, UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			// Widget callbacks are assigned before the window can open, so the calls _Init makes
			// into these widgets can already route back into this class.
			_wigCostumeCardViewer.OnSelectCostumeCardItemCallback = _OnSelectCostumeCard;
			_wigCostumeCardFilter.OnClickCostumeCardFilterCallback = _OnClickCostumeCardFilter;
			_wigCostumeEnchant.OnClickCostumeEnchantCallback = _OnClickCostumeEnchant;
			_wigCostumeCharacterViewer.OnTouchHeroCallback = _OnTouchHero;
			_wigSelectCostumeEffectViewer.OnClickSelectEffectItemCallback = _OnClickSelectEffectItem;

			// The effect prefab is instantiated here a single time and only toggled and moved
			// afterwards.
			_fxCostumeCardActive = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Costume_Get", transform, _wigCostumeCardViewer.GetWidget());
			_fxCostumeCardActive.transform.localPosition = Vector3.zero;
			_fxCostumeCardActive.SetActive(false);

			// The two tab buttons share the same tab sprite and label names. Each one maps to a
			// ListShowType that _OnClickTabCallback applies.
			ButtonHandler.Click(_btnTabDress, (btnTabDress) =>
				{
					_OnClickTabCallback(CostumeContainer.ListShowType.Dress);
				}
			)
			.UseTab(null, "SpriteDecoActive", "LabelButton");

			ButtonHandler.Click(_btnTabWeapon, (btnTabWeapon) =>
				{
					_OnClickTabCallback(CostumeContainer.ListShowType.Weapon);
				}
			)
			.UseTab(null, "SpriteDecoActive", "LabelButton");


			ButtonHandler.Click(_btnResetCostume, _OnClickBtnResetCostume);
			// These handlers are kept so _UpdateButtonState and the enchant flow can change their
			// enabled state later. The reset button's handler is not needed afterwards, so it is
			// not stored.
			_buttonHandlerGetInfo = ButtonHandler.Click(_btnGetInfo, _OnClickBtnGetInfo);
			_buttonHandlerActive = ButtonHandler.Click(_btnActive, _OnClickBtnActive);
			_buttonHandlerEnchant = ButtonHandler.Click(_btnEnchant, _OnClickBtnEnchant);
			_buttonHandlerEquip = ButtonHandler.Click(_btnEquip, _OnClickBtnEquip);
			_buttonHandlerUnEquip = ButtonHandler.Click(_btnUnEquip, _OnClickBtnUnEquip);

			_DEV_btnGetAll.SetActive(false);
		}

		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();

			_Init();
			// The count is read after _Init, which has already run Logic.Costume.CheckBadge. The
			// baseline therefore already includes badges raised during initialization.
			_badgeCount = BadgeManager.GetDataCount(BadgeType.Costume);
		}

		protected override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();

			// 열었던 탭에 있었던 배지 리스트들을 지워준다.
			Account.Instance.CostumeContainer.RemoveBadgeByListShowType(Account.Instance.CostumeContainer.CurrShowType);
			// The badge recheck runs after the current tab's badge lists are removed, so the count
			// compared below is taken after that removal.
			Logic.Costume.CheckBadge();

			// Badge data is saved only when the count differs from the one taken at open. Example:
			// 3 at open and 1 now triggers a save, while 3 and 3 skips it.
			if (_badgeCount != BadgeManager.GetDataCount(BadgeType.Costume))
			{
				BadgeManager.SaveData(BadgeType.Costume);
			}

			// The shield can still be up if the window closes while the activation effect is
			// running, before _BMContentItemAquireUpdate has turned it off.
			if (_frontShield.activeInHierarchy == true)
			{
				_frontShield.SetActive(false);
			}
		}

		/// <summary>
		/// Rebuilds the screen from scratch. It resets the filter to All, clears the index and both
		/// selected IDs, rebuilds the card, filtered and possession lists, then selects the
		/// equipped body costume if one exists. The lists must be built before
		/// GetFilteredCostumeCardItemIndex is called, or that lookup would search stale data.
		/// </summary>
		private void _Init()
		{
			_wigCostumeCharacterViewer.Init(null, () =>
			{
				// This lambda reads the _rttHero field when it runs, and the field is assigned at
				// the next statement.
				_rttHero.get().getRootTransform().localRotation = Quaternion.Euler(Config.RTTInitRotation);
			});

			_rttHero = _wigCostumeCharacterViewer.GetHero();

			// CurrShowType is not reset in these steps, so the window reopens on the tab that was
			// last shown.
			Singleton<Account>.Instance.CostumeContainer.CurrFilterType = CostumeContainer.ListFilterType.All;
			Singleton<Account>.Instance.CostumeContainer.CurrSelectCardIdx = -1;

			Singleton<Account>.Instance.CostumeContainer.SetSelectCostumePParamID(PParamData_One.CostumeType.CT_Body, 0);
			Singleton<Account>.Instance.CostumeContainer.SetSelectCostumePParamID(PParamData_One.CostumeType.CT_Weapon, 0);
			// 의상 카드 데이터 만듬
			Logic.Costume.SetCostumeCardDataList();
			Logic.Costume.SetFilteredCostumeCardItemDataList();
			Logic.Costume.SetPossessionEffect();

			// 전체 / 의상 / 무기 탭 초기화
			if (Account.Instance.CostumeContainer.CurrShowType == CostumeContainer.ListShowType.Dress)
			{
				_btnTabDress.GetComponent<UIToggle>().Set(true, true);
			}
			else
			{
				_btnTabWeapon.GetComponent<UIToggle>().Set(true, true);
			}

			// 의상 카드 필터
			_wigCostumeCardFilter.Init();

			// 선택한 의상 효과 뷰어
			_wigSelectCostumeEffectViewer.SetEmptyData();

			// 의상 강화 재료 뷰어
			_wigCostumeEnchantMaterialViewer.gameObject.SetActive(false);

			// When no body costume is equipped, the pparamID is 0. The index then stays -1, the
			// data stays null, the name is cleared and the "not owned" label is shown.
			int selectIdx = -1;
			int pparamID = Singleton<Account>.Instance.CostumeContainer.GetEquippedCostumeTypeToPParamID(PParamData_One.CostumeType.CT_Body);
			CostumeCardItemData selectCostumeCardItemData = null;
			if (pparamID != 0)
			{
				selectIdx = Singleton<Account>.Instance.CostumeContainer.GetFilteredCostumeCardItemIndex(pparamID);
				Singleton<Account>.Instance.CostumeContainer.CurrSelectCardIdx = selectIdx;
				Singleton<Account>.Instance.CostumeContainer.SetSelectCostumePParamID(pparamID);
				selectCostumeCardItemData = Singleton<Account>.Instance.CostumeContainer.GetSelectCardItemData();
			}

			// The weapon selection also follows what is equipped, but only the body costume
			// decides which card is selected here.
			int weaponID = Singleton<Account>.Instance.CostumeContainer.GetEquippedCostumeTypeToPParamID(PParamData_One.CostumeType.CT_Weapon);
			Singleton<Account>.Instance.CostumeContainer.SetSelectCostumePParamID(PParamData_One.CostumeType.CT_Weapon, weaponID);

			// The data may be null at this point, and both helpers fall back to an empty display
			// in that case.
			_SetCostumeName(selectCostumeCardItemData);
			_SetSelectCostumeEffectViewer(selectCostumeCardItemData);
			_wigCostumeEnchantMaterialViewer.SetData(selectCostumeCardItemData);
			// 의상 카드 뷰어
			_wigCostumeCardViewer.Init(Singleton<Account>.Instance.CostumeContainer.ListFilteredCostumeCardData, selectIdx);

			// 의상 초기화 버튼
			_btnResetCostume.SetActive(false);

			// 의상 정보 버튼
			_btnGetInfo.SetActive(false);

			// 의상 카드 아이템 표시 여부
			_lblNotHave.gameObject.SetActive(pparamID > 0 ? false : true);

			// 의상 강화 효과 뷰어
			_SetCostumeEffectViewer();

			// 버튼 상태 설정
			_UpdateButtonState();

			// Badge Update
			_updateBadge();

			// 사용 가능한 의상이 있는가 -> Badge Check
			Logic.Costume.CheckBadge();
		}

		/// <summary>
		/// Clicking the card that is already selected returns at once, so the hero model is not
		/// rebuilt for nothing.
		/// </summary>
		private void _OnSelectCostumeCard(int idx, int pparamID)
		{
			if (Singleton<Account>.Instance.CostumeContainer.CurrSelectCardIdx == idx)
				return;

			_lblNotHave.gameObject.SetActive(false);

			// 무기 강화 FX 제거
			_rttHero.get().DetachWeaponEnchantFX();

			// 의상 캐릭터 뷰어 리셋
			_wigCostumeCharacterViewer.Init(() =>
			{
				// This first callback runs once the viewer has rebuilt the hero. It re-reads the
				// hero, equips the selection of the other tab, then equips the clicked costume, so
				// the preview shows both the dress and the weapon.
				_rttHero = _wigCostumeCharacterViewer.GetHero();

				// 드레스 확인 후 적용
				CostumeContainer.ListShowType showTpye = Account.Instance.CostumeContainer.CurrShowType == CostumeContainer.ListShowType.Dress ? CostumeContainer.ListShowType.Weapon : CostumeContainer.ListShowType.Dress;
				// Example: on the Dress tab, showTpye is Weapon, so the selected weapon ID is
				// equipped first. An ID of 0 means nothing is selected there, and that equip step
				// is skipped.
				int dressID = Account.Instance.CostumeContainer.GetSelectCostumePParamID(showTpye);
				// The flag is true only around these two preview equips and is cleared again at
				// the end of the callback.
				Logic.Costume.Ignore_SecondDress_View_Check = true;
				if (dressID != 0)
					Logic.Costume.EquipCostume(dressID, Singleton<Account>.Instance.CurrentHeroData.EquippedItemList, _rttHero, true);

				// 선택한 의상
				CostumeData chosenCostume = PParam.FindData<int, CostumeData>(Account.Instance.CostumeContainer.GetHaveCostumeList(), (v) => v.PParamID == pparamID);
				// A costume that is not in the owned list previews at enchant level 0. An owned
				// costume previews at its real EnchantLevel.
				int enchantLv = 0;
				if (chosenCostume != null)
					enchantLv = chosenCostume.EnchantLevel;

				// 소유한 의상이라면 강화 Lv로 적용한다
				Logic.Costume.EquipCostume(pparamID, Singleton<Account>.Instance.CurrentHeroData.EquippedItemList, _rttHero, true, enchantLv,
					animatorControllerchangeCallback: () =>
					{
						// After the animator controller changes, the idle animation is restarted
						// with looping on.
						_rttHero.get().playAni("N_IDLE", true);
					});
				Logic.Costume.Ignore_SecondDress_View_Check = false;
			}, () =>
			{
				// The second callback restores the default hero rotation from
				// Config.RTTInitRotation.
				_rttHero.get().getRootTransform().localRotation = Quaternion.Euler(Config.RTTInitRotation);
			});
			_wigCostumeCharacterViewer.ResetHeroSpecialIdling();

			// The callbacks above use the captured pparamID argument rather than the container.
			// Their result therefore does not depend on whether they run before or after these
			// assignments.
			Singleton<Account>.Instance.CostumeContainer.CurrSelectCardIdx = idx;
			Singleton<Account>.Instance.CostumeContainer.SetSelectCostumePParamID(pparamID);
			CostumeCardItemData costumeCardItemData = Singleton<Account>.Instance.CostumeContainer.GetSelectCardItemData();
			_SetCostumeName(costumeCardItemData);
			_SetSelectCostumeEffectViewer(costumeCardItemData);
			_wigCostumeEnchantMaterialViewer.SetData(costumeCardItemData);
			_UpdateButtonState();
		}

		/// <summary>
		/// Badges of the tab being left are cleared before CurrShowType changes, because the
		/// removal is keyed by the current show type.
		/// </summary>
		private void _OnClickTabCallback(CostumeContainer.ListShowType showType)
		{
			// 열었던 탭에 있었던 배지 리스트들을 지워준다.
			Account.Instance.CostumeContainer.RemoveBadgeByListShowType(Account.Instance.CostumeContainer.CurrShowType);

			// 탭 이동
			Account.Instance.CostumeContainer.CurrShowType = showType;
			// 최종 출력 리스트 업데이트
			Logic.Costume.SetFilteredCostumeCardItemDataList();

			// The new tab's own selected ID becomes the current card ID. If it is 0, meaning
			// nothing was selected in that tab, the "not owned" label is shown and the index
			// lookup below searches for 0.
			Account.Instance.CostumeContainer.CurrSelectCardDataPParamID = Account.Instance.CostumeContainer.GetSelectCostumePParamID();

			// 의상 아이템이 없으면 "보유 중인 의상이 없습니다" 라벨 출력
			_lblNotHave.gameObject.SetActive(Account.Instance.CostumeContainer.CurrSelectCardDataPParamID > 0 ? false : true);

			// Card Index 갱신
			Account.Instance.CostumeContainer.CurrSelectCardIdx = Account.Instance.CostumeContainer.GetFilteredCostumeCardItemIndex(Account.Instance.CostumeContainer.CurrSelectCardDataPParamID);

			// The card data is looked up by ID here, not through GetSelectCardItemData.
			CostumeCardItemData costumeCardItemData = Account.Instance.CostumeContainer.GetCostumeCardItemData(Account.Instance.CostumeContainer.GetSelectCostumePParamID());
			_SetCostumeName(costumeCardItemData);
			_SetSelectCostumeEffectViewer(costumeCardItemData);
			_wigCostumeEnchantMaterialViewer.SetData(costumeCardItemData);

			// The viewer is rebuilt with the new tab's filtered list, and the selected card index
			// is recomputed for that list.
			_wigCostumeCardViewer.Init(Account.Instance.CostumeContainer.ListFilteredCostumeCardData, Account.Instance.CostumeContainer.CurrSelectCardIdx);

			_UpdateButtonState();

			// Badge Update
			_updateBadge();

			// 사용 가능한 의상이 있는가 -> Badge Check
			Logic.Costume.CheckBadge();
		}

		/// <summary>
		/// A new filter changes which cards are listed and where they sit. The selected index is
		/// therefore recomputed from the selected PParamID instead of being kept.
		/// </summary>
		private void _OnClickCostumeCardFilter(CostumeContainer.ListFilterType filterType)
		{
			Singleton<Account>.Instance.CostumeContainer.CurrFilterType = filterType;

			Logic.Costume.SetFilteredCostumeCardItemDataList();

			Singleton<Account>.Instance.CostumeContainer.CurrSelectCardIdx = Singleton<Account>.Instance.CostumeContainer.GetFilteredCostumeCardItemIndex(Singleton<Account>.Instance.CostumeContainer.CurrSelectCardDataPParamID);
			_wigCostumeCardViewer.Init(Singleton<Account>.Instance.CostumeContainer.ListFilteredCostumeCardData, Singleton<Account>.Instance.CostumeContainer.CurrSelectCardIdx);

			_UpdateButtonState();
		}

		private void _OnClickCostumeEnchant(int enchantCount)
		{
			// The escape key is locked for the enchant request and unlocked first thing in the
			// completion callback.
			SingletonMB<World>.Instance.LockEscapeKey(LockEscapeKeyType.CostumeEnchant);

			CostumeCardItemData costumeCardItemData = Singleton<Account>.Instance.CostumeContainer.GetSelectCardItemData();
			if (costumeCardItemData == null)
				return;

			var currHero = SingletonMB<World>.Instance.getMainHero();
			if (!Ref.check(currHero))
				return;

			// The enchant level and battle power are captured before the request, so that both the
			// result popup and the power effect can compare before and after. Example:
			// BattlePowerFX(1000, 1200) after a gain of 200.
			int currEnchantLevel = costumeCardItemData.costumeData.EnchantLevel;
			int currBattlePower = (int)currHero.get().GetStatForBattlePower().getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);

			// The button stays disabled while the request is pending. _UpdateButtonState in the
			// callback sets IsEnabled back to true.
			_buttonHandlerEnchant.IsEnabled = false;

			Logic.Costume.ReqEnchantCostume(enchantCount, () =>
			{
				SingletonMB<World>.Instance.UnLockEscapeKey(LockEscapeKeyType.CostumeEnchant);

				// The stat is read again from the same hero captured before the request.
				int newBattlePower = (int)currHero.get().GetStatForBattlePower().getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);
				Logic.Heroes.BattlePowerFX(currBattlePower, newBattlePower);

				// 강화 결과
				_wigCostumeEnchantResult.Init(currEnchantLevel);
				_wigCostumeEnchantResult.CloseCallback = () =>
				{
				};

				// 의상 강화 효과 뷰어
				_SetCostumeEffectViewer();

				// 버튼 상태 설정
				_UpdateButtonState();

				// Badge Update
				_updateBadge();

				// 최대 강화라면 강화화면으로 가지 않음
				costumeCardItemData = Singleton<Account>.Instance.CostumeContainer.GetSelectCardItemData();
				// The card data is fetched again because the enchant changed it. At max level the
				// enchant widget closes; otherwise the widget is refreshed for the next step.
				if (costumeCardItemData.isEnchantMax == true)
				{
					_wigCostumeEnchant.Close();
				}
				else
				{
					_wigCostumeEnchant.Refresh();
				}

				// 의상 이름
				_SetCostumeName(costumeCardItemData);

				// 선택한 의상 효과 뷰어
				_SetSelectCostumeEffectViewer(costumeCardItemData);

				// 의상 강화 재료 뷰어
				_wigCostumeEnchantMaterialViewer.SetData(costumeCardItemData);

				// The selected index is looked up again by PParamID before the card viewer is
				// rebuilt.
				int selectIdx = Account.Instance.CostumeContainer.GetFilteredCostumeCardItemIndex(costumeCardItemData.costumeData.PParamID);
				Singleton<Account>.Instance.CostumeContainer.CurrSelectCardIdx = selectIdx;
				// 의상 카드 뷰어
				_wigCostumeCardViewer.Init(Singleton<Account>.Instance.CostumeContainer.ListFilteredCostumeCardData, Singleton<Account>.Instance.CostumeContainer.CurrSelectCardIdx);
			});
		}

		private void _OnTouchHero()
		{
			_PlayCostumeAni();
		}

		private void _OnClickSelectEffectItem(Vector3 pos, bool isLock, int openLevel)
		{
			// Popup text rules: an active costume with a locked effect uses string 262193
			// formatted with openLevel. An inactive costume uses 262192. An active costume whose
			// effect is unlocked leaves the text empty, and no popup is shown.
			CostumeCardItemData costumeCardItemData = Singleton<Account>.Instance.CostumeContainer.GetSelectCardItemData();
			string popupText = string.Empty;
			if (costumeCardItemData.isActive == true)
			{
				if (isLock == true)
					popupText = StringTable.GetString(262193, openLevel);
			}
			else
			{
				popupText = StringTable.GetString(262192);
			}

			if (popupText != string.Empty)
				_wigSelectCostumeEffectPopup.Show(pos, popupText);
		}

		/// <summary>
		/// Reverts the preview and the selection to what is actually equipped. The hero model is
		/// rebuilt, but the rotation is not reset, since the second callback is null.
		/// </summary>
		private void _OnClickBtnResetCostume(ButtonHandler buttonHandler)
		{
			// 의상 캐릭터 뷰어 리셋
			_wigCostumeCharacterViewer.Init(() =>
			{
				// The callback only refreshes the hero reference after the rebuild.
				_rttHero = _wigCostumeCharacterViewer.GetHero();
			}, null);

			_wigCostumeCharacterViewer.ResetHeroSpecialIdling();

			// 착용한 의상으로 복귀
			int equippedDress = Account.Instance.CostumeContainer.GetEquippedCostumeTypeToPParamID(PParamData_One.CostumeType.CT_Body);
			Account.Instance.CostumeContainer.SetSelectCostumePParamID(PParamData_One.CostumeType.CT_Body, equippedDress);
			int equippedWeapon = Account.Instance.CostumeContainer.GetEquippedCostumeTypeToPParamID(PParamData_One.CostumeType.CT_Weapon);
			Account.Instance.CostumeContainer.SetSelectCostumePParamID(PParamData_One.CostumeType.CT_Weapon, equippedWeapon);
			int pparamID = Account.Instance.CostumeContainer.GetSelectCostumePParamID(Account.Instance.CostumeContainer.CurrShowType);
			// The index and card ID are cleared first. If the current tab has nothing equipped,
			// the selection therefore ends empty. Example: with no weapon equipped on the Weapon
			// tab, the pparamID is 0, the index is -1 and all action buttons are hidden.
			Account.Instance.CostumeContainer.CurrSelectCardIdx = -1;
			Account.Instance.CostumeContainer.CurrSelectCardDataPParamID = 0;
			if (pparamID != 0)
			{
				// 의상 카드 뷰어 인덱스 최신화
				Account.Instance.CostumeContainer.CurrSelectCardIdx = Account.Instance.CostumeContainer.GetFilteredCostumeCardItemIndex(pparamID);
				Account.Instance.CostumeContainer.SetSelectCostumePParamID(pparamID);
			}
			CostumeCardItemData costumeCardItemData = Account.Instance.CostumeContainer.GetSelectCardItemData();
			_SetCostumeName(costumeCardItemData);
			_SetSelectCostumeEffectViewer(costumeCardItemData);

			_UpdateButtonState();

			_wigCostumeCardViewer.Init(Account.Instance.CostumeContainer.ListFilteredCostumeCardData, Account.Instance.CostumeContainer.CurrSelectCardIdx);
		}

		private void _OnClickBtnGetInfo(ButtonHandler buttonHandler)
		{
			// Logic.Costume.GetInfo fills nodes for the selected costume. The material UI is
			// activated before Init receives that list.
			int pparam = Account.Instance.CostumeContainer.GetSelectCostumePParamID();
			List<MaterialGetNode> nodes = null;
			Logic.Costume.GetInfo(pparam, out nodes);
			_material_get_ui.gameObject.SetActive(true);
			_material_get_ui.Init(ref nodes);
		}

		private void _OnClickBtnActive(ButtonHandler buttonHandler)
		{
			// Nothing is selected, so there is no card to activate and no position for the effect.
			if (Account.Instance.CostumeContainer.CurrSelectCardIdx == -1)
				return;

			// 카드 위치에 의상 획득 FX가 나오게끔함
			_fxCostumeCardActive.transform.position = _wigCostumeCardViewer.GetCardWorldPosion(Account.Instance.CostumeContainer.CurrSelectCardIdx);

			// The success callback receives a follow-up action. The effect and shield are shown at
			// once. After Config.BMContentItemAquireUpdateTime, that action runs together with the
			// view refresh. The effect hides after its own duration, on a separate timer.
			Logic.Costume.ReqActiveCostume(Account.Instance.CostumeContainer.CurrSelectCardDataPParamID, (BMContentItemAquireUpdateCallback) =>
			{
				// Active SFX 표시
				_fxCostumeCardActive.SetActive(true);
				// The front shield stays up until _BMContentItemAquireUpdate or OnCloseWindowDone
				// turns it off.
				_frontShield.SetActive(true);
				// The listener is registered only if none is held. _BMContentItemAquireUpdate
				// releases it and sets the field back to null.
				if (this._escapeInfo == null)
				{
					this._escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
				}
				// 연출 후 의상 리스트 업데이트
				CoroutineDelegate.Instance.startTimer(Config.BMContentItemAquireUpdateTime, delegate ()
				{
					_BMContentItemAquireUpdate(BMContentItemAquireUpdateCallback);
				});

				// The hide delay comes from the effect itself, not from the list-update timer.
				var fxDuration = Utility.GetFXDuration(_fxCostumeCardActive);
				CoroutineDelegate.Instance.startTimer(fxDuration, _HideFxCostumeCard);
			});
		}

		/// <summary>
		/// Runs the action handed over by the activation request first, and only then rebuilds the
		/// card viewer, effect viewers, buttons and badges from the container.
		/// </summary>
		private void _BMContentItemAquireUpdate(System.Action callback)
		{
			callback?.Invoke();

			if (Account.Instance == null)
			{
				Logger.error("PO.Account.Instance가 null 이다!!!");
				return;
			}

			_wigCostumeCardViewer.Init(Account.Instance.CostumeContainer.ListFilteredCostumeCardData, Account.Instance.CostumeContainer.CurrSelectCardIdx);

			_SetCostumeEffectViewer();

			// 선택 의상 데이터 초기화
			CostumeCardItemData costumeCardItemData = Account.Instance.CostumeContainer.GetSelectCardItemData();
			// 선택한 의상 효과 뷰어
			_SetSelectCostumeEffectViewer(costumeCardItemData);
			// 의상 강화 재료 뷰어
			_wigCostumeEnchantMaterialViewer.SetData(costumeCardItemData);

			// The effect is moved to the selected card again, since the card viewer was just
			// rebuilt.
			if (_fxCostumeCardActive != null)
				_fxCostumeCardActive.transform.position = _wigCostumeCardViewer.GetCardWorldPosion(Account.Instance.CostumeContainer.CurrSelectCardIdx);
			else
				Logger.error("WinCostume의 _fxCostumeCardActive가 null 이다!!!");

			// 버튼 상태 설정
			_UpdateButtonState();

			// Badge Update
			_updateBadge();

			_frontShield.SetActive(false);

			// This releases the escape listener added in _OnClickBtnActive, so the next activation
			// can register a new one.
			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}
		}

		void _HideFxCostumeCard()
		{
			if (_fxCostumeCardActive != null)
				_fxCostumeCardActive.SetActive(false);
			else
				Logger.error("WinCostume의 _fxCostumeCardActive가 null 이다!!!");
		}

		/// <summary>
		/// At max enchant level, system message 50466 is pushed instead of opening the widget. If
		/// nothing is selected, the click does nothing.
		/// </summary>
		private void _OnClickBtnEnchant(ButtonHandler buttonHandler)
		{
			CostumeCardItemData costumeCardItemData = Singleton<Account>.Instance.CostumeContainer.GetSelectCardItemData();
			if (costumeCardItemData != null)
			{
				// 최대강화가 되었으면 데이터를 갱신할 필요없이 메시지 출력하고 끝낸다
				if (costumeCardItemData.isEnchantMax == true)
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(50466);
				}
				else
				{
					_wigCostumeEnchant.Init();
				}
			}
		}

		private void _OnClickBtnEquip(ButtonHandler buttonHandler)
		{
			CostumeCardItemData costumeCardItemData = Singleton<Account>.Instance.CostumeContainer.GetSelectCardItemData();

			// The request is keyed by CostumeIdx. On success, the card is located again by
			// PParamID, the viewer is rebuilt, and the costume animation plays.
			Logic.Costume.ReqEquipCostume(costumeCardItemData.costumeData.CostumeIdx, () =>
			{
				int idx = Account.Instance.CostumeContainer.GetFilteredCostumeCardItemIndex(costumeCardItemData.costumeData.PParamID);
				Account.Instance.CostumeContainer.CurrSelectCardIdx = idx;
				_wigCostumeCardViewer.Init(Account.Instance.CostumeContainer.ListFilteredCostumeCardData, Account.Instance.CostumeContainer.CurrSelectCardIdx);

				_PlayCostumeAni();
				_UpdateButtonState();
			});
		}

		private void _OnClickBtnUnEquip(ButtonHandler buttonHandler)
		{
			CostumeCardItemData costumeCardItemData = Singleton<Account>.Instance.CostumeContainer.GetSelectCardItemData();

			// Unequipping keeps the current selected index and only redraws the viewer and
			// buttons.
			Logic.Costume.ReqUnEquipCostume(costumeCardItemData.costumeData.CostumeIdx, () =>
			{
				// 의상 카드 뷰어 리셋
				_wigCostumeCardViewer.Init(Account.Instance.CostumeContainer.ListFilteredCostumeCardData, Account.Instance.CostumeContainer.CurrSelectCardIdx);

				_UpdateButtonState();
			});
		}

		private void _PlayCostumeAni()
		{
			// 선택한 의상 반영
			int dressPParamId = Account.Instance.CostumeContainer.GetSelectCostumePParamID(CostumeContainer.ListShowType.Dress);
			// The dress selection is used even on the Weapon tab. Special idling is reset when the
			// animation finishes.
			Logic.Costume.PlayCostumeAnimation(_rttHero, dressPParamId, () =>
			{
				_wigCostumeCharacterViewer.ResetHeroSpecialIdling();
			});
		}

		private void _UpdateButtonState()
		{
			// With no selection, every action button is hidden, the "not owned" label is shown and
			// the material viewer is cleared.
			if (Account.Instance.CostumeContainer.CurrSelectCardIdx == -1)
			{
				_btnActive.SetActive(false);
				_btnEnchant.SetActive(false);
				_btnEquip.SetActive(false);
				_btnUnEquip.SetActive(false);

				_btnGetInfo.SetActive(false);
				_lblNotHave.gameObject.SetActive(true);
				_btnResetCostume.SetActive(false);

				_buttonHandlerGetInfo.IsEnabledWithColor = false;

				// 의상강화 재료 뷰어 갱신
				_wigCostumeEnchantMaterialViewer.SetData(null);
				return;
			}

			CostumeCardItemData costumeCardItemData = Account.Instance.CostumeContainer.GetSelectCardItemData();

			// 의상 활성화 버튼
			_btnActive.SetActive(costumeCardItemData.isActive == false);

			// 의상 초기화 버튼
			_btnResetCostume.SetActive(true);

			// 블루프린트 기재 사항 참고
			if (costumeCardItemData.isActive == true)
			{
				// 의상 정보 버튼
				_btnGetInfo.SetActive(false);

				// 활성화 버튼
				_btnActive.SetActive(false);

				// 장착 버튼
				_btnEquip.SetActive(costumeCardItemData.costumeData.IsEquipped == false);
				// Equip and unequip are mutually exclusive, following the owned costume's
				// IsEquipped state.
				_btnUnEquip.SetActive(costumeCardItemData.costumeData.IsEquipped == true);

				// 강화 버튼
				_btnEnchant.SetActive(true);
				// At max level the button is first greyed out through IsEnabledWithColor.
				_buttonHandlerEnchant.IsEnabledWithColor = costumeCardItemData.isEnchantMax == false;
				// The colours are applied from that greyed-out state before IsEnabled is set back
				// to true. The button therefore looks disabled but still accepts the click that
				// shows the max-level message.
				Utility.SetColorAtButtonSpriteAndLabel(_buttonHandlerEnchant.gameObject, _buttonHandlerEnchant.IsEnabled, true, "button_1_3", "button_1_2");

				// 강화 버튼은 항상 활성화한다: 최대강화를 해도 강화버튼 자체는 활성화 되어 있어야 그곳에서 메시지가 나온다
				_buttonHandlerEnchant.IsEnabled = true;
			}
			else
			{
				_btnEquip.SetActive(false);
				_btnUnEquip.SetActive(false);
				_btnEnchant.SetActive(false);

				// Example: with 8 of 10 pieces, Get Info is shown and Active is hidden. With 10 of
				// 10, Active is shown and Get Info is hidden.
				bool isAvailable = costumeCardItemData.currPieceCount >= costumeCardItemData.requirePieceCount;
				_btnActive.SetActive(isAvailable);
				_btnGetInfo.SetActive(!isAvailable);

				_buttonHandlerGetInfo.IsEnabledWithColor = !isAvailable;
			}
		}

		private void _SetSelectCostumeEffectViewer(CostumeCardItemData costumeCardItemData)
		{
			if (costumeCardItemData != null)
			{
				int enchantLv = 0;
				// The card may have no costumeData, which is the case for a costume that is not
				// owned. Its effects are then computed at enchant level 0.
				if (costumeCardItemData.costumeData != null)
					enchantLv = costumeCardItemData.costumeData.EnchantLevel;

				List<CostumeEffectData> effects = Logic.Costume.GetCostumeEffectData(costumeCardItemData.pparamData.StatGroupID, enchantLv);
				_wigSelectCostumeEffectViewer.SetData(effects);
			}
			else
			{
				_wigSelectCostumeEffectViewer.SetEmptyData();
			}
		}

		private void _SetCostumeEffectViewer()
		{
			// The list shown here is built by Logic.Costume.SetPossessionEffect, which _Init
			// calls.
			_wigCostumeEffectViewer.Init(Account.Instance.CostumeContainer.ListPossessionEffect);
		}

		// 의상 이름
		private void _SetCostumeName(CostumeCardItemData costumeCardItemData)
		{
			if (costumeCardItemData != null)
			{
				// The name comes from the Name column of the CostumeInfo table, keyed by
				// pparamData.ID.
				string costumeName = StringTable.GetString((int)PParam._Table_ID.CostumeInfo, (int)PParam_CostumeInfo._Column.Name, costumeCardItemData.pparamData.ID);
				if (costumeCardItemData.isActive == true)
				{
					// Only active costumes get an enchant-level prefix, formatted through string
					// 300500. Inactive costumes show the name alone, and a null card clears the
					// label.
					string enchant = string.Format(StringTable.GetString(300500), costumeCardItemData.costumeData.EnchantLevel);
					_lblSelectCostumName.text = string.Format("{0} {1}", enchant, costumeName);
				}
				else
				{
					_lblSelectCostumName.text = string.Format("{0}", costumeName);
				}
			}
			else
			{
				_lblSelectCostumName.text = string.Empty;
			}
		}

		// 의상/무기 뱃지 업데이트
		private void _updateBadge()
		{
	        // The full card list is scanned, not the filtered one, so tab badges ignore the
	        // current filter.
	        List<CostumeCardItemData> ListCostumeCardData = Account.Instance.CostumeContainer.ListCostumeCardData;

	        /// 의상.
	        bool hasObtainableCostume = ListCostumeCardData.Exists((v) => v.Type == PParamData_One.CostumeType.CT_Body && (v.IsObtainable || v.IsEnchantable));
			bool hasNewCostume = ListCostumeCardData.Exists((v) => v.Type == PParamData_One.CostumeType.CT_Body && v.IsNewBadge);

			/// 무기.
			bool hasObtainableWeapon = ListCostumeCardData.Exists((v) => v.Type == PParamData_One.CostumeType.CT_Weapon && (v.IsObtainable || v.IsEnchantable));
			bool hasNewWeapon = ListCostumeCardData.Exists((v) => v.Type == PParamData_One.CostumeType.CT_Weapon && v.IsNewBadge);

			// Each tab badge gets its "new" flag and its obtainable-or-enchantable flag, computed
			// separately for body and weapon cards.
			_badgeDress.SetBadge(hasNewCostume, hasObtainableCostume);
			_badgeWeapon.SetBadge(hasNewWeapon, hasObtainableWeapon);
		}
	}
}
