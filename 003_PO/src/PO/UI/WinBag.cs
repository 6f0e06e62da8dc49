/*
 * Drives the bag window: a tabbed item grid beside an equipment area, a potion quick-slot area and
 * a hero preview, plus multi-sell, multi-decompose and choice-reward panels. Awake wires the
 * handlers once. Each open rebuilds equipment, quick slots and badges. Each tab change runs
 * RefreshInvenInfos, which toggles the areas, rebuilds the grid through three slot callbacks and
 * places the bottom buttons. A non-null _callbackSell or _callbackDecompose puts the grid in
 * Select mode, where touches go into the account's shared selection list until _ChangeMode(Normal)
 * clears both. View toggles start per-option cooldowns and set _dirty so update animates their
 * sprites.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// The window's own state lives in _curr_tabCategory, _currentSorting, the two select delegates
	/// and the cooldown table. Item data itself is read again from Account.Instance on every
	/// rebuild.
	/// </summary>
	public class WinBag : WindowBase
	{
		//--------------------------------------------------------------------------------------------------
		//  인벤토리 상태
		//
		public enum Mode
		{
			/// <summary>
			/// Normal shows the bottom button group and the tab badges. Select is entered by the
			/// multi-sell and multi-decompose buttons and hides them while slot touches build a
			/// selection (see _ChangeMode).
			/// </summary>
			Normal,
			Select,
		}

		//--------------------------------------------------------------------------------------------------
		//  헬멧, 날개, 드레스 보기 토글 옵션
		//
		public enum ViewOption
		{
			/// <summary>
			/// update casts loop indexes 0 through 4 to this enum, so these five members with their
			/// default values are exactly the keys that _resetAllViewBtnCoolTime puts in the
			/// cooldown table.
			/// </summary>
			Weapon,
			Dress,
			Wing,
			Helmet,
			SecondClassDress,
		}

		//--------------------------------------------------------------------------------------------------
		//  탭 종류
		//
		public enum eTabCategory
		{
			/// <summary>
			/// Members keep their default values 0 through 5. Loops cast indexes to this enum, and
			/// (int)tab indexes _tabBadgeList, so the badge list in the scene must follow this
			/// order.
			/// </summary>
			Weapon,
			Equip,
			Accessory,
			Rest,
			Potion,
			Jewelry,
		}

		// 탭 버튼 오브젝트
		[SerializeField] private GameObject objTabWeapon;
		[SerializeField] private GameObject objTabEquip;
		[SerializeField] private GameObject objTabAccessory;
		[SerializeField] private GameObject objTabRest;
		[SerializeField] private GameObject objTabPotion;
		[SerializeField] private GameObject objTabJewelry;

		// 탭 배지
		[SerializeField] private List<BadgeItem> _tabBadgeList;

		// 인벤 히어로뷰어
		[SerializeField] private WigInvenHeroViewer wig_invenHeroViewer;

		// 보유 아이템 영역
		[SerializeField] private WigHaveItemArea wig_haveItemArea;

		// 장착 아이템 영역
		[SerializeField] private WigEquipItemArea wig_equipItemArea;

		// 퀵슬롯 아이템 영역
		[SerializeField] private WigPocketItemArea wig_pocketItemArea;

		// 아이템 분해 창
		[SerializeField] private WigItemDecompose wig_itemDecompose;

		// 아이템 판매 창
		[SerializeField] private WigItemSell wig_itemSell;

		// 히어로 기본 스탯 창
		[SerializeField] private WigInvenHeroBaseStat wig_invenHeroBaseStat;

		// 선택 보상 상자 창
		[SerializeField] private WigChoiceReward wig_rewardChoice;

		// 버튼 그룹
		[SerializeField] private GameObject objButtonGroup;

		// 슬롯 충전 버튼
		[SerializeField] private GameObject ButtonSlotCharge;

		// 아이템 다중 판매 버튼
		[SerializeField] private GameObject objButtonMulitSell;
		// 아이템 다중 분해 버튼
		[SerializeField] private GameObject objButtonMulitDecompose;
		// 자동 장착 버튼
		[SerializeField] private GameObject objButtonAutoEquip;
		// 아이템 사용 버튼
		[SerializeField] private GameObject objButtonUse;

		//--------------------------------------------------------------------------------------------------
		//  헬멧, 날개, 드레스 보기 토글 버튼
		//
		[SerializeField] private GameObject btnShowHelmet;
		[SerializeField] private GameObject btnShowWing;
		[SerializeField] private GameObject btnShowDrssCostume;
		[SerializeField] private GameObject btnShowWeaponCostume;
		[SerializeField] private GameObject btnShow2ndClassCostume;

		//--------------------------------------------------------------------------------------------------
		// 헬멧, 날개, 드레스 보기 토글 버튼 쿨다운 이미지
		//
		[SerializeField] private UISprite showHelmetCooltime;
		[SerializeField] private UISprite showWingCooltime;
		[SerializeField] private UISprite showDrssCostumeCooltime;
		[SerializeField] private UISprite showWeaponCostumeCooltime;
		[SerializeField] private UISprite show2ndClassCostumeCooltime;

		//--------------------------------------------------------------------------------------------------
		//  닫기 버튼
		//
		[SerializeField] private GameObject btn_close;

		// 클래스 스텟 정보
		[SerializeField] private GameObject _objSimpleSxplanation;

		//--------------------------------------------------------------------------------------------------
		//  아이템 정렬
		[SerializeField] private ItemSorting	_itemSorting;
		
		//--------------------------------------------------------------------------------------------------
		//  헬멧, 날개, 드레스 보기 토글 버튼 기억해두었다가 업데이트 실행
		//
		private bool _dirty = false;

		// 현재 선택된 탭
		private eTabCategory _curr_tabCategory = eTabCategory.Weapon;

		// 아이템 분해용 델리게이트
		private System.Action<ItemSlot>	_callbackDecompose = null;

		// 아이템 판매용 델리게이트
		private System.Action<ItemSlot>	_callbackSell = null;

		//--------------------------------------------------------------------------------------------------
		//  헬멧, 날개, 드레스 보기 토글 버튼 쿨타임 관리
		//
		public eTabCategory CurrentCategory
		{
			// Read-only view of the tab last set by _changeTabCategory or ShowTabCategory.
			get { return _curr_tabCategory; }
		}
		/// <summary>
		/// Remaining cooldown seconds for each view-toggle button. The table is empty until
		/// _resetAllViewBtnCoolTime fills all five keys on each window open, and
		/// _startViewBtnCoolTime only overwrites keys that are already present.
		/// </summary>
		private Dictionary<ViewOption, float> _viewOptionBtnCoolTimeList = new Dictionary<ViewOption, float>(Comparer.ViewOptionComparer.Instance);

		/// <summary>
		/// Both positions are captured in Awake from the scene positions of the multi-sell and
		/// auto-equip buttons. _ChangeButtonDisplay moves the sell button between them, so it takes
		/// the auto-equip spot on tabs where auto-equip and decompose are hidden.
		/// </summary>
		private Vector3		_btnPos_2;			// 장비, 장신구창에서 하단 버튼 위치
		private Vector3		_btnPos_3;			// 소모품, 기타에서 하단 버튼 위치

		// 마지막으로 터치한 아이템 인덱스
		private long _touchedItemIdx = Constants.INVALID_ITEM_IDX;

		// 현재 정렬 설정값들
		private Dictionary<eTabCategory, SortType> _currentSorting = new Dictionary<eTabCategory, SortType>(Comparer.BagTabCategoryComparer.Instance);

		// 소비 아이템 퀵슬롯에 등록된 정보 인덱스
		private List<long> _listQuickSlotItemIDX = new List<long>();

		/// <summary>
		/// Kept from Awake because _refreshCostumeBtn, OnOpenWindow and the costume touch handlers
		/// read and set their IsDisableColor. A disabled look means that kind of costume is not
		/// currently equipped.
		/// </summary>
		private ButtonHandler _costumeWeaponBtn;
		private ButtonHandler _costumeDressBtn;
		private ButtonHandler _costumeDress_2ndClass_Btn;


		/// <summary>
		/// Passes the window id and update type to WindowBase; update below overrides the per-frame
		/// hook it exposes.
		/// </summary>
		public WinBag() : base(WinID.Bag, PO.UpdateType.Update)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			// Each tab button routes to _changeTabCategory for its own category and is set up with
			// UseTab using the named child objects.
			ButtonHandler.Click(objTabWeapon, (v) => { _changeTabCategory(eTabCategory.Weapon); }).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(objTabEquip, (v) => { _changeTabCategory(eTabCategory.Equip); }).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(objTabAccessory, (v) => { _changeTabCategory(eTabCategory.Accessory); }).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(objTabPotion, (v) => { _changeTabCategory(eTabCategory.Potion); }).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(objTabRest, (v) => { _changeTabCategory(eTabCategory.Rest); }).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(objTabJewelry, (v) => { _changeTabCategory(eTabCategory.Jewelry); }).UseTab(null, "SpriteDecoActive", "LabelButton");

			// 버튼 콜백 처리
			ButtonHandler.Click(ButtonSlotCharge, (v) => { _OnTouchChargeSolt(); });

			ButtonHandler.Click(objButtonMulitSell, _OnTouchItemMulitSell);
			ButtonHandler.Click(objButtonMulitDecompose, _OnTouchItemMulitDecompose);
			ButtonHandler.Click(objButtonAutoEquip, _OnTouchAutoEquip);
			ButtonHandler.Click(objButtonUse, _OnTouchItemUse);

			// Helmet and wing buttons start in the disabled look when their saved option is not
			// ON, and UseOffset is turned off on all five view toggles. The costume buttons get
			// their look later, from _refreshCostumeBtn.
			ButtonHandler annoyed_helmet =ButtonHandler.Click(btnShowHelmet, _OnTouchShowHelmet);
			annoyed_helmet.IsDisableColor = !_getShowOption(PParam3.PParamData_One.GameOptionType.Option_Game_HelmetView);
			annoyed_helmet.UseOffset = false;
			
			ButtonHandler UFO_buttonBok = ButtonHandler.Click(btnShowWing, _OnTouchShowWing);
			UFO_buttonBok.IsDisableColor = !_getShowOption(PParam3.PParamData_One.GameOptionType.Option_Game_WingView);
			UFO_buttonBok.UseOffset = false;

			_costumeDressBtn = ButtonHandler.Click(btnShowDrssCostume, _OnTouchShowDrssCostume);
			_costumeDressBtn.UseOffset = false;

			_costumeWeaponBtn = ButtonHandler.Click(btnShowWeaponCostume, _OnTouchShowWeaponCostume);
			_costumeWeaponBtn.UseOffset = false;

			_costumeDress_2ndClass_Btn = ButtonHandler.Click(btnShow2ndClassCostume, _OnTouchShow_2ndClassCostume);
			_costumeDress_2ndClass_Btn.UseOffset = false;

			// The close button only dismisses the decompose, sell and reward-choice panels. When
			// any of them is active it hides all three and returns to Normal mode, which also
			// clears the selection. With none active, this handler does nothing.
			ButtonHandler.Click(btn_close, (e) => {
				if (
				wig_itemDecompose.gameObject.activeSelf == true ||
				wig_itemSell.gameObject.activeSelf == true ||
				wig_rewardChoice.gameObject.activeSelf == true)
				{
					wig_itemDecompose.gameObject.SetActive(false);
					wig_itemSell.gameObject.SetActive(false);
					wig_rewardChoice.gameObject.SetActive(false);
					_ChangeMode(Mode.Normal);
				}
			});
			
			// Seeds one sort entry per tab, Basic type with order 1, by casting 0..5 back to
			// eTabCategory. OnCloseWindow later resets only the type, so a chosen order survives
			// reopening.
			for (int i=0; i<System.Enum.GetNames(typeof(eTabCategory)).Length; i++)
			{
				_currentSorting.Add((eTabCategory)i, new SortType(ItemSortType.Basic, 1));
			}

			// Changes made in the sort box come back through _sortCallback, which stores them for
			// the current tab and rebuilds the grid.
			_itemSorting.SetCallback( _sortCallback );

			// Captured once from the scene layout, before any tab change moves the sell button.
			_btnPos_2 = objButtonMulitSell.transform.localPosition;
			_btnPos_3 = objButtonAutoEquip.transform.localPosition;

			// Inventory-size notifications refresh the capacity display. This registration lasts
			// until OnDisappear removes it, and _changeInventorySize ignores calls while the
			// window is inactive.
			ValueNotification.Register(ValueNotification.Type.InventorySize, _changeInventorySize);
		}

		protected override void Start()
		{
			base.Start();

			// Hands the class stat explanation object to the stat widget, which
			// OnEscapeKeyByListner later asks to close before anything else.
			wig_invenHeroBaseStat.SetGameObjectSimpleExplanation(_objSimpleSxplanation);
		}

		//--------------------------------------------------------------------------------------------------
		// 창 인터페이스 구현
		//--------------------------------------------------------------------------------------------------
		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();

			// The viewer is initialised with an empty completion callback and false;
			// RefreshHeroEquipment below then dresses its hero.
			this.wig_invenHeroViewer.Init(() =>
			{
			}, false);

			// Touch callbacks for equipment and quick slots are set again on every open; they open
			// detail panels through the two handlers further down.
			this.wig_equipItemArea.SetEquipSlotTouchCallback(_slotTouchCallbackInEquipItemAea);
			this.wig_pocketItemArea.SetEquipSlotTouchCallback(_slotTouchCallbackInPocketItemArea);		// 모든탭에서 포션 슬롯이 나옴

			_updateTabBadge();

			// 장비 목록 표시
			RefreshHeroEquipment();
			// 소모품 장비 목록 표시
			RefreshConsumeEquipment();

			// Every open starts in the Normal layout: the buttons are shown, and the sell,
			// decompose and reward-choice panels are closed even if they were open when the window
			// last closed.
			objButtonGroup.SetActive(true);
			wig_itemDecompose.Close();
			wig_itemSell.Close();
			wig_rewardChoice.Close();

			Logic.Items.OnOpenBagWindow(this);
			

			// Button looks are set before the cooldown reset and the touch-hero hook, because the
			// hook reads _costumeDressBtn.IsDisableColor to see whether a body costume is worn.
			_refreshCostumeBtn();

			_resetAllViewBtnCoolTime();
			wig_invenHeroViewer.ResetHeroSpecialIdling();
			wig_invenHeroViewer.OnTouchHeroCallback = null;

			// Touching the preview hero plays the body costume animation only when a body costume
			// is equipped.
			if (_costumeDressBtn.IsDisableColor == false)
			{
				wig_invenHeroViewer.OnTouchHeroCallback = _OnTouchHeroCallback;
			}

			ButtonHandler btn_2ndCostume = btnShow2ndClassCostume.GetComponent<ButtonHandler>();
			// A SecondClassID of 0 greys out the second-class costume button entirely. Otherwise
			// the button is enabled and its look follows the saved view option.
			if (Account.Instance.CurrentHeroData.SecondClassID == 0)
			{
				btn_2ndCostume.IsEnabledWithColor = false;
			}
			else
			{
				btn_2ndCostume.IsEnabledWithColor = true;
				btn_2ndCostume.IsDisableColor = !_getShowOption(PParam3.PParamData_One.GameOptionType.Option_Game_SecondClassDressView);
			}
			
		}

		/// <summary>
		/// Sets the dress and weapon costume buttons from what is equipped. Any equipped costume
		/// whose info type is CT_Body activates the dress button, and any equipped costume of
		/// another type activates the weapon button. Costumes with no table info are ignored. It
		/// also serves as the completion callback for costume equip and unequip requests.
		/// </summary>
		private void _refreshCostumeBtn()
		{
			bool normalCostumeFlag = false;
			bool weaponCostumeFlag = false;
			Dictionary<int, Shared.CostumeData> haveCostumeList = Account.Instance.CostumeContainer.GetHaveCostumeList();
			foreach (KeyValuePair<int, Shared.CostumeData> itr in haveCostumeList)
			{
				if (itr.Value.IsEquipped == true)
				{
					PParam3.PParamData_One.Data_CostumeInfo costumeInfo = PParam.Instance.GetData_CostumeInfo(itr.Key);
					if (costumeInfo != null)
					{
						if (costumeInfo.Type == (int)PParam3.PParamData_One.CostumeType.CT_Body)
						{
							normalCostumeFlag = true;
						}
						else
						{
							weaponCostumeFlag = true;
						}
					}
				}
			}

			// A false flag gives the button its disabled look, which the touch handlers read as
			// "nothing of this kind worn, so equip on touch".
			_costumeDressBtn.IsDisableColor = !normalCostumeFlag;
			_costumeWeaponBtn.IsDisableColor = !weaponCostumeFlag;
		}

		protected override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();

			// The period-end callback is added here and removed in OnCloseWindow, so expired items
			// refresh their slot only while the window is open.
			Account.Instance.ItemContainer.AddCallbackPeriodEnd(_OnCallbackPeriodItemTimeEnd);

			_DisplayPopupPeriodEndItems();
		}

		/// <summary>
		/// Shows expired period items one popup at a time. It fetches the pending list and shows
		/// the first item, and the confirm button marks that item's DisplayedPopup and calls this
		/// method again for the next one. When the fetched list is empty, it saves the popped-up
		/// index list, which ends the chain.
		/// </summary>
		private void _DisplayPopupPeriodEndItems()
		{
			List<long> itemListInvalid = Account.Instance.ItemContainer.GetListPeriodEndItemIdxListForPopup();

			int itemCount = itemListInvalid.Count;
			if (0 < itemCount)
			{
				Item periodEndItem = Account.Instance.ItemContainer.GetItemByIdx(itemListInvalid[0]);
				itemListInvalid.RemoveAt(0);

				//msgBox 팝업
				MessageBoxItemConfirm messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemConfirm>(eMessageBox.ItemConfirm, "SndUI_Popup_01", 1, true, 980);
				// The box starts nearly transparent, and TweenAlpha below fades it to full alpha
				// over 0.33 seconds.
				messageBox.GetComponent<UIPanel>().alpha = 0.01F;

				string title = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_MB_PERIOD_END_TITLE );
				string desc = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_MB_PERIOD_END_DESC );
				messageBox.setTitleAndDesc(title, desc);

				// Weapons are shown with a stack of 0; other items show their real stack count.
				int itemStack = periodEndItem.ItemStack;
				if (periodEndItem.Data.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
				{
					itemStack = 0;
				}

				// The slot caption is the item's name from the string table, looked up by the
				// item's data ID.
				string descFormat = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, periodEndItem.Data.ID);
				messageBox.SetSlot(descFormat, periodEndItem.Data.IconName, periodEndItem.Data.Grade, itemStack );

				messageBox.setButtonInfo( MessageBox.ButtonType._1, ()=> {
					periodEndItem.GetPeridoInfo().DisplayedPopup = true;
					_DisplayPopupPeriodEndItems();
				});

				TweenAlpha.Begin(messageBox.gameObject, 0.33f, 1.0f, 0.0f);
			}
			else
			{
				Account.Instance.ItemContainer.SavePeriodEndPopupedIdxList();
			}
		}

		//--------------------------------------------------------------------------------------------------
		// 탭 카테고리 변경
		//--------------------------------------------------------------------------------------------------
		private void changeCategory(eTabCategory category)
		{
			// Only the Potion tab differs: it hides the equipment area and hero preview, then
			// shows and rebuilds the quick-slot area. The other five tabs show the equipment area
			// and the preview. This is the first step of RefreshInvenInfos.
			switch (category)
			{
				case eTabCategory.Weapon:
					wig_equipItemArea.gameObject.SetActive(true);
					this.wig_invenHeroViewer.gameObject.SetActive(true);
					wig_pocketItemArea.gameObject.SetActive(false);
					break;

				case eTabCategory.Equip:
					wig_equipItemArea.gameObject.SetActive(true);
					this.wig_invenHeroViewer.gameObject.SetActive(true);
					wig_pocketItemArea.gameObject.SetActive(false);
					break;

				case eTabCategory.Accessory:
					wig_equipItemArea.gameObject.SetActive(true);
					this.wig_invenHeroViewer.gameObject.SetActive(true);
					wig_pocketItemArea.gameObject.SetActive(false);
					break;

				case eTabCategory.Potion:
					wig_equipItemArea.gameObject.SetActive(false);
					this.wig_invenHeroViewer.gameObject.SetActive(false);
					wig_pocketItemArea.gameObject.SetActive(true);

					RefreshConsumeEquipment();
					break;

				case eTabCategory.Rest:
					wig_equipItemArea.gameObject.SetActive(true);
					this.wig_invenHeroViewer.gameObject.SetActive(true);
					wig_pocketItemArea.gameObject.SetActive(false);
					break;

				case eTabCategory.Jewelry:
					wig_equipItemArea.gameObject.SetActive(true);
					this.wig_invenHeroViewer.gameObject.SetActive(true);
					wig_pocketItemArea.gameObject.SetActive(false);
					break;
			}
		}

		protected override void OnCloseWindow()
		{
			base.OnCloseWindow();

			// Drops whatever battle-power callback Logic.RefreshUI holds when the bag closes.
			Logic.RefreshUI.BattlePowerCallback = null;

			CloseDetailInfo();

			wig_itemDecompose.Close();
			wig_itemSell.Close();
			_itemSorting.Close();
			wig_rewardChoice.Close();

			// Marks the current tab's new items as seen before the overall bag badge is
			// recomputed.
			_updateTabBadge(_curr_tabCategory, true);
			Logic.Items.RefreshBagBadge();

			// Resets every tab's sort type to Basic but keeps its order, so the next open sorts by
			// Basic in the last chosen direction.
			for (int i=0; i< System.Enum.GetNames(typeof(eTabCategory)).Length; i++)
			{
				_currentSorting[(eTabCategory)i].Type = ItemSortType.Basic;
			}

			Account.Instance.ItemContainer.RemoveCallbackPeriodEnd(_OnCallbackPeriodItemTimeEnd);
		}

		public override void OnDisappear()
		{
			base.OnDisappear();

			// Pairs with the registration in Awake.
			ValueNotification.Unregister(ValueNotification.Type.InventorySize, _changeInventorySize);

			CloseDetailInfo();
		}

		public override void OnEscapeKeyByListner()
		{
			// Escape first closes the stat explanation popup if it is open. The window handles
			// escape normally only when CloseSimpleExplanation returns false.
			if (wig_invenHeroBaseStat.CloseSimpleExplanation())
				return;
			
			base.OnEscapeKeyByListner();
		}

		protected override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();
		}

		//--------------------------------------------------------------------------------------------------
		// 인터페이스
		//--------------------------------------------------------------------------------------------------

		/**
		@brief 탭 변경
		@param category 탭
		*/
		private void _changeTabCategory(eTabCategory category)
		{
			// Leaving a tab marks its new items as seen, closes open detail panels and tells the
			// sell and decompose panels the new tab. Selecting the same tab again skips this step
			// and only refreshes.
			if (_curr_tabCategory != category)
			{
				_updateTabBadge(_curr_tabCategory, true);
				CloseDetailInfo();

				wig_itemSell.SetCurrentTab(category);
				wig_itemDecompose.SetCurrTabType(category);
			}

			// The rest runs even when the tab is unchanged. The scroll resets, RefreshInvenInfos
			// rebuilds the grid and layout, and the sort box is reloaded with this tab's saved
			// sort.
			_curr_tabCategory = category;
			wig_haveItemArea.ResetScrollViewPosition();
			wig_itemDecompose.SetCurrTabType(category);
			RefreshInvenInfos();
			_initSortBoxByTab(category);
			Logic.Items.RefreshBagBadge();
		}
		
		// 탭 보여주는것 강제 조정
		public void ShowTabCategory(eTabCategory category)
		{
			// Set(state, true) switches each toggle so that only the requested tab is on.
			objTabWeapon.GetComponent<UIToggle>().Set((category == eTabCategory.Weapon), true);
			objTabEquip.GetComponent<UIToggle>().Set((eTabCategory.Equip == category), true);
			objTabAccessory.GetComponent<UIToggle>().Set((eTabCategory.Accessory == category), true);
			objTabPotion.GetComponent<UIToggle>().Set((eTabCategory.Potion == category), true);
			objTabRest.GetComponent<UIToggle>().Set((eTabCategory.Rest == category), true);
			objTabJewelry.GetComponent<UIToggle>().Set((eTabCategory.Jewelry == category), true);
			// The field is set before _changeTabCategory runs, so that method's changed-tab branch
			// is skipped here. The previous tab's new badges and any open detail panels stay, and
			// the sell panel is not told the new tab. The decompose panel still gets it, through
			// the SetCurrTabType call that always runs.
			_curr_tabCategory = category;

			_changeTabCategory(category);
		}
		
		/**
		@brief 보유 아이템 배치
		*/
		public void BuildHaveItemGrid()
		{
			// Clears per-build state. Quick-slot indexes are recomputed and the touched item is
			// forgotten, so the sell and use handlers do nothing until another item is touched.
			_listQuickSlotItemIDX.Clear();
			_touchedItemIdx = Constants.INVALID_ITEM_IDX;

			List<Item> total = new List<Item>();

			// 포션 탭에 퀵슬롯 등록된 아이템 제일먼저 표시 한다.
			List<Item> itemList = null;
			// On the Potion tab, the grid starts with one item per quick-slot PParam ID, in
			// quick-slot order: the owned item with the smallest stack. Example: quick slot [A]
			// with stacks of 30 and 5 puts the 5-stack first, and the 30-stack stays in the sorted
			// remainder.
			if (_curr_tabCategory == eTabCategory.Potion)
			{
				List<int> ids = Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs;
				for (int id = 0; id < ids.Count; id++)
				{
					List<Item> items = Account.Instance.ItemContainer.GetAllItemByPParam(ids[id]);
					items.Sort(
						(Item x, Item y) =>
						{
							return x.ItemStack.CompareTo(y.ItemStack);
						}
					);

					if ((items != null) && (items.Count > 0))
					{
						total.Add(items[0]);
						_listQuickSlotItemIDX.Add(items[0].Idx);
					}
				}
			}

			if (itemList != null)
			{
				this._itemSort( _curr_tabCategory, ref itemList);
				total.AddRange(itemList);
			}

			// 중복 퀵슬롯 제거
			List<Item> otherItemList;
			// Items already placed first are removed by Idx so they are not listed twice. Other
			// tabs take the category list as it is.
			if (_curr_tabCategory == eTabCategory.Potion)
			{
				otherItemList = Account.Instance.ItemContainer.GetAllItemsByCategory(_curr_tabCategory, 0, false, false, false);
				for (int id = 0; id < _listQuickSlotItemIDX.Count; id++)
				{
					otherItemList.RemoveAll((Item x)=>{ return x.Idx == _listQuickSlotItemIDX[id]; } );
				}
			}
			else
			{
				otherItemList = Account.Instance.ItemContainer.GetAllItemsByCategory(_curr_tabCategory, 0, false, false, false);
			}

			// Only the remainder is sorted by the tab's saved sort, so the quick-slot items stay
			// at the front whatever the sort.
			this._itemSort(_curr_tabCategory, ref otherItemList);
			total.AddRange(otherItemList);
			
			
			// Callbacks are set again on every build, before the grid is filled: touch, per-slot
			// redraw, and cell rebinding when scrolled cells are reused.
			wig_haveItemArea.SetSlotCallback(_slotTouchCallbackInHaveItemArea, _slotRefreshCallbackInHaveItemArea, _slotUpdateDataCallbackInHaveItemArea);
			wig_haveItemArea.BuildHaveItemGrid(total);

			// Refreshes the capacity display; the argument is ignored.
			_changeInventorySize(0);

			// 소비아이템 인 경우 기타아이템 아이콘을 보여준다
			_SetItemClassificationIcon(total.Count);
		}

		/**
		@brief 상자에 저장된 아이템을 정렬한다
		*/
		private void _itemSort(eTabCategory tab, ref List<Item> list)
		{
			// An Order above 0 becomes true, so the default order 1 from Awake passes true.
			ItemSortType type = _currentSorting[tab].Type;
			bool order = _currentSorting[tab].Order > 0 ? true : false;

			// Only the Jewelry tab passes true as the last argument; the two calls are otherwise
			// identical.
			bool sortByJewel = (tab == eTabCategory.Jewelry);

			if (sortByJewel == true)
			{
				Account.Instance.ItemContainer.GetSortBySortType(type, order, ref list, true, true, sortByJewel);
			}
			else
			{
				Account.Instance.ItemContainer.GetSortBySortType(type, order, ref list, true, true, false);
			}
		}

		//--------------------------------------------------------------------------------------------------
		//  아이템 정렬
		private void _sortCallback(ItemSortType type, int order)
		{
			// Marks the current tab's new items as seen, then stores the choice and rebuilds the
			// grid.
			_updateTabBadge(_curr_tabCategory, true);
			_currentSorting[_curr_tabCategory].Type = type;
			_currentSorting[_curr_tabCategory].Order = order;
			BuildHaveItemGrid();
		}

		//--------------------------------------------------------------------------------------------------
		//  로비에서 아이템 장착
		//
		public void OnEquipItemsFromLobby(List<Shared.ItemData> update_item_list)
		{
			// Only items still known to the container and flagged as equipped in the update are
			// equipped. The grid is rebuilt once, after the loop.
			for (int i = 0; i < update_item_list.Count; i++)
			{
				Item item = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);
				if (item != null && update_item_list[i].IsEquipped)
				{
					EquipItem(item);
				}
			}

			// 인벤박스 갱신
			BuildHaveItemGrid();
		}

		//--------------------------------------------------------------------------------------------------
		//  로비에서 아이템 해제
		//
		public void OnReleaseItemsFromLobby(List<Shared.ItemData> update_item_list)
		{
			// Every found item is released, whatever its flags; unknown ones are skipped.
			for (int i = 0; i < update_item_list.Count; i++)
			{
				Item item = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);
				if (item != null)
				{
					ReleaseItem(item);
				}
			}

			// 인벤박스 갱신
			BuildHaveItemGrid();
		}

		//--------------------------------------------------------------------------------------------------
		//  로비에서 아이템 사용
		//
		public void OnUseItemFromLobby(Shared.ItemData update_item)
		{
			// An unknown item returns without a rebuild. Use items also update the quick-slot
			// area.
			Item item = Account.Instance.ItemContainer.GetItemByIdx(update_item.ItemIdx);
			if (item == null)
				return;
			
			if (item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem)
			{
				wig_pocketItemArea.UseItem(item);
			}

			// 인벤박스 갱신
			BuildHaveItemGrid();
		}

		//--------------------------------------------------------------------------------------------------
		//  아이템 착용 상태로 전환한다
		//
		public void EquipPotion(Item item)
		{
			// Items that are not use items are ignored.
			if (item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem)
			{
				wig_pocketItemArea.EquipItem(item);
			}
		}

		//--------------------------------------------------------------------------------------------------
		//  아이템 장착 상태로 전환한다
		//
		public void EquipItem(Item item)
		{
			// 마스터 헤드 상자 중복체크용
			if(item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment && item.MiddleCategory != PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory)
				_RefrashInvenHeroViewer(item, true);

			// Equipment goes to the equipment area and gets its badge, and use items go to the
			// quick-slot area. Other main categories change no slot. The preview update above runs
			// first, and only for equipment that is not an accessory.
			switch (item.MainCategory)
			{
				case PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment:
					wig_equipItemArea.EquipItem(item);
					wig_equipItemArea.SetItemBadge(item);
					break;

				case PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem:
					wig_pocketItemArea.EquipItem(item);
					break;
			}
			
		}

		//--------------------------------------------------------------------------------------------------
		//  아이템 해제 상태로 전환한다
		//
		public void ReleaseItem(Item item)
		{
			// The equipment area releases any item. The preview is refreshed only for equipment,
			// accessories included, unlike in EquipItem.
			wig_equipItemArea.ReleaseItem(item);

			if(item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
			_RefrashInvenHeroViewer(item, false);
		}

		//--------------------------------------------------------------------------------------------------
		//	포션슬롯에서 퀵슬롯에서 장비 해체
		public void ReleasePocketItem(PParam3.PParamData_One._ID_Item itemID)
		{
			// Removes the quick-slot entry by item table ID rather than by Idx.
			wig_pocketItemArea.ReleaseItem(itemID);
		}

		//--------------------------------------------------------------------------------------------------
		//  인벤토리 정보 갱신
		//
		public void RefreshInvenInfos()
		{
			// Order matters: the areas are toggled for the tab first, then the grid is rebuilt,
			// then the bottom buttons are placed and all six tab badges recomputed.
			changeCategory(_curr_tabCategory);
			BuildHaveItemGrid();

			_ChangeButtonDisplay(_curr_tabCategory);

			_updateTabBadge();
		}

		//--------------------------------------------------------------------------------------------------
		//  소모품 장비창 갱신
		//
		public void RefreshConsumeEquipment()
		{
			// For each quick-slot PParam ID, the first owned item with that ID is shown. IDs with
			// no owned item are skipped, so this list can be shorter than the quick-slot list.
			List<Item> pocketList = Account.Instance.ItemContainer.GetHaveItemList();

			List<int> itemsId = Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs;  // 소비형아이템
			List<Item> equipping = new List<Item>();
			for (int i = 0; i < itemsId.Count; i++)
			{
				int pparamID = itemsId[i];

				// 장착된 포션 등록
				Item usePotion = pocketList.Find((Item v) => {return v.PParamID == pparamID;} );
				if (usePotion != null)
					equipping.Add(usePotion);
			}

			wig_pocketItemArea.BuildEquipItemList(equipping);
		}

		//--------------------------------------------------------------------------------------------------
		//  히어로 인벤 장비 갱신
		//
		public void RefreshHeroEquipment()
		{
			// Rebuilds both the equipment slots and the preview's outfit from the equipped list,
			// keeping only items whose MainCategory is equipment.
			List<EquipElementInfo> elementInfos = new List<EquipElementInfo>();

			List<Item> equip_item_list = Account.Instance.ItemContainer.GetEquipItemList().FindAll((Item v) => {return v.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment; });

			// Slots are emptied first so that removed gear does not stay on screen.
			wig_equipItemArea.EmptyAllSlot();

			for (int i = 0; i < equip_item_list.Count; i++)
			{
				wig_equipItemArea.EquipItem(equip_item_list[i]);
				wig_equipItemArea.SetItemBadge(equip_item_list[i]);

				// 코스튬 또는 마스터 헤드 의상을 입고 있으면 장비 외형은 제외한다
				bool show_2ndClassCostume = Logic.Costume.IsWear_SecondClassCostume(wig_invenHeroViewer.GetHero());

				// An item is added to the preview outfit only when no costume covers it and no
				// second-class costume is worn. The non-short-circuit | evaluates both checks.
				if (!(Logic.Costume.IsEquippedCostume(equip_item_list[i]) | show_2ndClassCostume))
				{
					EquipElementInfo info = new EquipElementInfo(equip_item_list[i].Data);
					info.BreakCount = equip_item_list[i].BreakLimitCount;
					info.ViewHeadItem = Logic.Items.IsHelmetViewing(wig_invenHeroViewer.GetHero().get().UnitIdx);
					elementInfos.Add(info);
				}
			}
			
			//	착용 아이템 리스트 리프레쉬
			ItemHelper.equipItems(wig_invenHeroViewer.GetHero(), elementInfos, true, () =>
			{
				//	시착창페이지라 DNA 도 초기화 해야한다!
				wig_invenHeroViewer.GetHero().get().ApplyDNADNADescription(false);

				//	보기 헤드 아이템 체크
				if (Logic.Items.IsHelmetViewing(wig_invenHeroViewer.GetHero().get().UnitIdx))
				{
					// When helmet viewing is on for this unit, head items are put on the preview
					// after the outfit is applied and the DNA reset, so the helmet shows over it.
					List<Item> totalList = Account.Instance.ItemContainer.GetEquipItemList();
					for (int i = 0; i < totalList.Count; i++)
					{
						if (totalList[i].SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Head)
						{
							ItemHelper.equipItem(wig_invenHeroViewer.GetHero(), (PParam3.PParamData_One._ID_Item)totalList[i].PParamID, false);
						}
					}
				}
			});

			// The wing is attached only when one is equipped, with its visibility taken from the
			// saved wing option.
			WingData wingData = Account.Instance.WingContainer.GetEquippedWing();
			if (wingData != null)
			{
				wig_invenHeroViewer.GetHero().get().SetWingViewOption(_getShowOption(PParam3.PParamData_One.GameOptionType.Option_Game_WingView));
				Logic.Wing.EquipWingObject(wig_invenHeroViewer.GetHero(), (PParam3.PParamData_One._ID_WingInfo)wingData.PParamID, Account.Instance.WingContainer.DISPLAY_WING_ID, "RTT_Hero");
			}
		}

		//--------------------------------------------------------------------------------------------------
		//  마지막으로 터치한 아이템 인덱스
		//
		public void OnTouchedItem(long touchItemIdx)
		{
			// Read by the sell and use handlers; BuildHaveItemGrid resets it.
			_touchedItemIdx = touchItemIdx;
		}


		//--------------------------------------------------------------------------------------------------
		//  아이템 분해 결과 표시
		//
		public void ShowDecomposeResult(List<Shared.ItemData> resultItemDataList)
		{
			// Shows the decomposition results in an item list box with a dismantle effect.
			MessageBoxItemList messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemList>(eMessageBox.ItemList, "SndUI_Popup_01", 1, true, 980);
			messageBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Gear_Dismantle_L");
			messageBox.setTitle(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_DISASSEMBLERESULT);
			messageBox.setDesc(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_DISASSEMBLERESULT_TEXT);
			messageBox.SetData(resultItemDataList);
		}

		// 슬롯 확장 네트워크 응답 이후 다시 슬롯 확장 요청 하려고 할때 사용
		public void AttemptExtendItemSlot()
		{
			// Runs the whole charge flow again, including the max-slot check.
			_OnTouchChargeSolt();
		}

		//--------------------------------------------------------------------------------------------------
		//  판매 완료 다이얼로그 표시
		//
		public void CompleteSellMessageBox(int price, int count)
		{
			// Shows a one-button cost box reporting the gold price received.
			MessageBoxUseCost messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", 6, true, 980);
			messageBox.SetButtonCount(1);
			messageBox.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE));
			messageBox.init(CurrencyType.Gold, price, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_SUCCESS), true, "");
			messageBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");
		}

		//--------------------------------------------------------------------------------------------------
		//  버튼 동작
		//
		private void _OnTouchItemSell(ButtonHandler touchedButton)
		{
			// Nothing happens until an item has been touched since the last grid build.
			if (_touchedItemIdx == Constants.INVALID_ITEM_IDX)
				return;

			Item touchedItem = Account.Instance.ItemContainer.GetItemByIdx(_touchedItemIdx);
			// Sells the whole stack: the price is the per-unit SellGoldPrice times ItemStack, for
			// example 50 × 3 = 150 gold.
			int price = touchedItem.Data.SellGoldPrice * touchedItem.ItemStack;

			string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
			string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKITEMSELL_FORMAT, price);

			// #1. 메세지 팝업 : 판매 확인
			MessageBox message_box = SingletonMB<MessageBoxManager>.Instance.Show(
				title, desc, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);

			message_box.setButtonInfo(MessageBox.ButtonType._1, () =>
			{
				// The sell request is sent only when the first button is confirmed.
				Logic.Items.RequestSellItem(touchedItem.Idx, touchedItem.ItemStack, 0);
			});
		}

		private void _OnTouchChargeSolt()
		{
			// The slot cap comes from a cost type table entry. At or above the cap, the max
			// message is shown and no charge box opens.
			int maxInvenSlot = PParam.Instance.GetData_CostTypeInfo( 83183 ).Max;
			int currInvenSlot = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize);

			if (currInvenSlot >= maxInvenSlot)
			{
				SingletonMB<MessageBoxManager>.Instance.Show(
				StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_POPUP_INVENTORY_SLOT_MAX_TITLE),
				StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_POPUP_INVENTORY_SLOT_MAX_DESC),
				eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}

			CloseDetailInfo();

			// #1. 메세지 팝업 : 인벤토리 확장
			MessageBoxChargeSlot message_box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxChargeSlot>(eMessageBox.ChargeSlot, "SndUI_Popup_01", 6, true, 980);
			// The cost per purchase unit comes from a contents cost table entry. Its cost type is
			// converted to a currency for the balance check.
			PParam3.PParamData_One.Data_ContentsCostInfo costInfo = PParam.Instance.GetData_ContentsCostInfo(23789);
			CurrencyType costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)costInfo.CostType, costInfo.CostParam);
			message_box.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE));
			message_box.Init(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_QUESTION), 
			StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_INFO, maxInvenSlot), 
			currInvenSlot, costInfo.GoodsAmount, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_CHANGE_TEXT), maxInvenSlot, costType, costInfo.CostAmount, MessageBoxChargeSlotType.Normal);

			message_box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
			{
				// Required currency is the chosen count times CostAmount, for example 2 × 100 =
				// 200. With enough currency the expansion is requested for that count; otherwise a
				// yes/no box offers the Dia currency shop.
				int reqCurrency = message_box.GetCount() * costInfo.CostAmount;
				if (Account.Instance.getCurrency(costType) >= reqCurrency)
				{
					//	능력 구입시 아이템 갯수를 요청 한다.
					Logic.Items.RequestExtandItemInventory(Shared.ItemState.Inven, message_box.GetCount());
				}
				else
				{
					// 재화 부족시 상점 유도
					MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
					messageBox.setTitleAndDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE),
						StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));

					messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
					{
						Logic.Shop.OpenCurrencyShop(CurrencyType.Dia);
					});

					messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
				}
			});

			message_box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
		}

		private void _OnTouchItemMulitSell(ButtonHandler touchedButton)
		{
			CloseDetailInfo();

			// select mode로 변경
			_ChangeMode(Mode.Select);

			// Each touch toggles the slot's item in the container's shared selection list. Adding
			// past BAG_DECOMPOSE_SELL_SELECT_MAX pushes a system message and returns before the
			// panel refreshes. _slotTouchCallbackInHaveItemArea calls this only after its own
			// equipped, lock and jewel checks.
			_callbackSell = (ItemSlot slot)=>{
				long itemIdx = slot.GetItemIdx();

				// 이미 선택된 아이템이면 선택 해제
				if (Account.Instance.ItemContainer.IsContainSelectItemList(itemIdx))
				{
					Account.Instance.ItemContainer.RemoveSelectItem(itemIdx);
				}
				else
				{
					if (Account.Instance.ItemContainer.GetSelectItemList().Count >= SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100663, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX);
						return;
					}

					Account.Instance.ItemContainer.AddSelectItem(itemIdx);
				}

				wig_itemSell.Refresh();
			};

			// 아이템 판매 창 표시
			wig_itemSell.SetRefreshHaveItemAreaCallback(() => { BuildHaveItemGrid(); });
			// The panel's close callback returns to Normal mode, which nulls this delegate and
			// clears the selection.
			wig_itemSell.Open( _OnItemSellCloseCallback);
			wig_itemSell.SetCurrentTab(_curr_tabCategory);
			// Redraws the slots so they take the dimmed and checked states that apply while
			// _callbackSell is set.
			wig_haveItemArea.RefreshSlot();
		}

		private void _OnTouchItemMulitDecompose(ButtonHandler touchedButton)
		{
			CloseDetailInfo();

			// select mode로 변경
			_ChangeMode(Mode.Select, false);


			// Same toggle and cap rules as multi-sell, but it refreshes the decompose panel. The
			// checks before this delegate is reached also reject period items and items whose data
			// forbids decomposition.
			_callbackDecompose = (ItemSlot itemSlot)=>{
				long itemIdx = itemSlot.GetItemIdx();

				// 이미 선택된 아이템이면 선택 해제
				if (Account.Instance.ItemContainer.IsContainSelectItemList(itemIdx))
				{
					Account.Instance.ItemContainer.RemoveSelectItem(itemIdx);
				}
				else
				{
					if (Account.Instance.ItemContainer.GetSelectItemList().Count >= SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100663, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX);
						return;
					}

					Account.Instance.ItemContainer.AddSelectItem(itemIdx);
				}

				wig_itemDecompose.Refresh();
			};


			// 아이템 분해 창 표시
			wig_itemDecompose.SetRefreshHaveItemAreaCallback(() => { BuildHaveItemGrid(); });
			// A successful result clears the selection through _decomposeResultCallback, but the
			// delegate stays set until the panel closes.
			wig_itemDecompose.Open( _OnItemDecomposeCloseCallback, _decomposeResultCallback);
			wig_haveItemArea.RefreshSlot();
		}

		private void _OnItemDecomposeCloseCallback()
		{
			_ChangeMode(Mode.Normal);
		}
		private void _OnItemSellCloseCallback()
		{
			_ChangeMode(Mode.Normal);
		}
		private void _OnRewardChoiceCloseCallback()
		{
			_ChangeMode(Mode.Normal);
		}

		/// <summary>
		/// Returns true only when the stored option value equals Options.ON; any other value counts
		/// as hidden.
		/// </summary>
		private bool _getShowOption( PParam3.PParamData_One.GameOptionType optionType )
		{
			if (Options.GetOptionValue(optionType) != Options.ON)
			{
				return false;
			}
			return true;
		}
		
		public override void update(float elapsed_time)
		{
			// Runs every frame, before the dirty check, so the jewelry tab is hidden as soon as
			// that content is reported hidden.
			_SetHideContentJewellery();

			if (_dirty == false)
			{
				return;
			}

			// remainder records whether any cooldown is still running. When none is, _dirty turns
			// false and later frames skip this block.
			bool remainder = false;
			System.Collections.Generic.List<ViewOption> keyList = new List<ViewOption>(_viewOptionBtnCoolTimeList.Keys);
			for (int i=0; i<keyList.Count; i++)
			{
				// Entries are read by casting the index to ViewOption. This reaches all five
				// members because the table holds exactly the keys 0 through 4.
				ViewOption viewOption = (ViewOption)i;
				float remainCoolTime = _viewOptionBtnCoolTimeList[viewOption];
				remainCoolTime = remainCoolTime - elapsed_time;
				// Remaining time is clamped at zero.
				if (remainCoolTime <= 0.0f)
				{
					remainCoolTime = 0.0f;
				}
				else
				{
					remainder = true;
				}
				_viewOptionBtnCoolTimeList[viewOption] = remainCoolTime;

				// 쿨타임 그림 갱신
				float fillAmount = (1.0f - (remainCoolTime / Config.WinBagViewOptionBtnDelayTime) );
				if (viewOption == ViewOption.Helmet)
				{
					showHelmetCooltime.fillAmount = fillAmount;
				}
				else if (viewOption == ViewOption.Wing)
				{
					showWingCooltime.fillAmount = fillAmount;
				}
				else if (viewOption == ViewOption.Weapon)
				{
					showWeaponCostumeCooltime.fillAmount = fillAmount;
				}
				else if (viewOption == ViewOption.Dress)
				{
					showDrssCostumeCooltime.fillAmount = fillAmount;
				}
				else if (viewOption == ViewOption.SecondClassDress)
				{
					show2ndClassCostumeCooltime.fillAmount = fillAmount;
				}
			}

			_dirty = remainder;
		}

		private void _startViewBtnCoolTime(ViewOption viewOption)
		{
			// Only keys already in the table are set, so before the first window open this starts
			// no cooldown.
			if (_viewOptionBtnCoolTimeList.ContainsKey(viewOption) == true)
			{
				_viewOptionBtnCoolTimeList[viewOption] = Config.WinBagViewOptionBtnDelayTime;
			}
		}

		/// <summary>
		/// Keys that are missing count as no cooldown.
		/// </summary>
		private float _getViewBtnRemainCoolTime(ViewOption viewOption)
		{
			if (_viewOptionBtnCoolTimeList.ContainsKey(viewOption) == true)
			{
				return _viewOptionBtnCoolTimeList[viewOption];
			}
			return 0.0f;
		}

		/// <summary>
		/// Called on every open: all five cooldowns restart at zero and their sprites show full, so
		/// a cooldown still running when the window closed is dropped.
		/// </summary>
		private void _resetAllViewBtnCoolTime()
		{
			this._viewOptionBtnCoolTimeList.Clear();
			this._viewOptionBtnCoolTimeList.Add(ViewOption.Helmet, 0.0f);
			this._viewOptionBtnCoolTimeList.Add(ViewOption.Wing, 0.0f);
			this._viewOptionBtnCoolTimeList.Add(ViewOption.Weapon, 0.0f);
			this._viewOptionBtnCoolTimeList.Add(ViewOption.Dress, 0.0f);
			this._viewOptionBtnCoolTimeList.Add(ViewOption.SecondClassDress, 0.0f);

			showHelmetCooltime.fillAmount = 1.0f;
			showWingCooltime.fillAmount = 1.0f;
			showWeaponCostumeCooltime.fillAmount = 1.0f;
			showDrssCostumeCooltime.fillAmount = 1.0f;
			show2ndClassCostumeCooltime.fillAmount = 1.0f;
		}

		private void _OnTouchShowHelmet(ButtonHandler buttonHandle)
		{
			// A touch during the cooldown is ignored. Otherwise the cooldown starts before the
			// hero check, so it also runs when the preview hero is missing.
			if (_getViewBtnRemainCoolTime(ViewOption.Helmet) > 0.0f)
				return;

			this._startViewBtnCoolTime(ViewOption.Helmet);

			// The new state is the opposite of the saved option.
			bool showHelmet = !_getShowOption(PParam3.PParamData_One.GameOptionType.Option_Game_HelmetView);

			HeroRef hero_mainHero = wig_invenHeroViewer.GetHero();
			if (!Ref.check(hero_mainHero))
				return;

			buttonHandle.IsDisableColor = !showHelmet;

			// Showing puts the first equipped head item on the preview as a head element; hiding
			// reapplies the DNA. With no equipped head item, nothing is put on, but the state
			// still flips.
			if (showHelmet)
			{
				Item helmetItem = null;
				List<Item> equipList = Account.Instance.ItemContainer.GetEquipItemList();
				for (int i=0; i<equipList.Count; i++)
				{
					if (equipList[i].SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Head )
					{
						helmetItem = equipList[i];
						break;
					}
				}
				
				if (helmetItem != null)
				{
					EquipElementInfo element = new EquipElementInfo();
					element.elementID = helmetItem.PParamID;
					element.equipType = DisplayEquipType.Head;
					element.isDefaultItem = false;
					element.prefabName = helmetItem.Data.PrefabName;
					element.prefabNameEX = helmetItem.Data.PrefabNameEX;
					element.prefabNameEX2 = helmetItem.Data.PrefabNameEX2;
					element.ViewHeadItem = true;
					ItemHelper.equipItem(hero_mainHero, element, true, null);
				}
			}
			else
			{
				//	시착창페이지라 DNA 도 초기화 해야한다!
				hero_mainHero.get().ApplyDNADNADescription(true);
			}

			// The preview hero's helmet flag follows the new value on both paths.
			hero_mainHero.get().HelmetViewInfo.IsView = showHelmet;	// 머리 설정

			//	캐릭터별로 보기 유무 저장한다
			Logic.Items.SetHelmetViewing(Account.Instance.CurrentUnitIdx, showHelmet);
			// The new state is stored in three places: per unit through Logic.Items, in
			// PlayerPrefs under accountIdx_heroId_optionName as Options.ON or OFF, and through
			// SyncOptionFlags. _getShowOption reads the option back on the next touch.
			PlayerPrefs.SetInt(string.Format("{0}_{1}_{2}", Account.Instance.AccountIDX, Account.Instance.CurrentHeroID, PParam3.PParamData_One.GameOptionType.Option_Game_HelmetView.ToString()), showHelmet ? Options.ON : Options.OFF);
			Logic.Heroes.SyncOptionFlags();

			// Lets update animate the cooldown sprite.
			_dirty = true;
		}

		private void _OnTouchShowWing(ButtonHandler btnHandler)
		{
			if (_getViewBtnRemainCoolTime(ViewOption.Wing) > 0.0f)
				return;

			this._startViewBtnCoolTime(ViewOption.Wing);

			// Same pattern as the helmet toggle: flip the saved option, show or hide the preview
			// wing, store the value per unit and in PlayerPrefs under the same key layout, then
			// sync.
			bool showWhing = !_getShowOption(PParam3.PParamData_One.GameOptionType.Option_Game_WingView);

			
			HeroRef hero_mainHero = wig_invenHeroViewer.GetHero();
			if (!Ref.check(hero_mainHero))
				return;

			btnHandler.IsDisableColor = !showWhing;

			// 날개 착용 유무 설정
			Logic.Wing.SetWingViewing(Account.Instance.CurrentUnitIdx, showWhing);
			hero_mainHero.get().SetWingViewOption(showWhing);
			hero_mainHero.get().ActiveWing(showWhing);
			PlayerPrefs.SetInt(string.Format("{0}_{1}_{2}", Account.Instance.AccountIDX, Account.Instance.CurrentHeroID, PParam3.PParamData_One.GameOptionType.Option_Game_WingView.ToString())
			, showWhing ? Options.ON : Options.OFF);
			Logic.Heroes.SyncOptionFlags();	// 게임 옵션 동기화

			_dirty = true;
		}

		private void _OnTouchShowWeaponCostume(ButtonHandler btnHandler)
		{
			// Weapon and dress costume toggles are refused while the main world hero is in battle
			// stance. This check runs before the cooldown, so a refused touch starts no cooldown.
			if (SingletonMB<World>.Instance.getMainHero().get().getBattleStance() == BattleStance.Battle)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(205643);
				return;
			}

			if (_getViewBtnRemainCoolTime(ViewOption.Weapon) > 0.0f)
				return;

			this._startViewBtnCoolTime(ViewOption.Weapon);

			// A disabled look means no weapon costume is equipped, so equip is true and the touch
			// tries to equip one; otherwise the touch unequips.
			bool equip = _costumeWeaponBtn.IsDisableColor;
			_changeCostumeView(PParam3.PParamData_One.CostumeType.CT_Weapon, equip);

			_dirty = true;
		}

		private void _OnTouchShowDrssCostume(ButtonHandler btnHandler)
		{
			if (SingletonMB<World>.Instance.getMainHero().get().getBattleStance() == BattleStance.Battle)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(205643);
				return;
			}
			
			if (_getViewBtnRemainCoolTime(ViewOption.Dress) > 0.0f)
				return;

			this._startViewBtnCoolTime(ViewOption.Dress);

			// Same rule as the weapon toggle, read from the touched button.
			bool equip = btnHandler.IsDisableColor;
			_changeCostumeView(PParam3.PParamData_One.CostumeType.CT_Body, equip);

			_dirty = true;
		}


		private void _OnTouchShow_2ndClassCostume(ButtonHandler btnHandler)
		{
			if (_getViewBtnRemainCoolTime( ViewOption.SecondClassDress ) > 0.0f)
				return;

			this._startViewBtnCoolTime(ViewOption.SecondClassDress);


			// The button look and the new view state both come from the current option: if it is
			// ON, the button turns disabled and the costume is hidden, otherwise it is shown.
			// _change_2ndClass_CostumeView updates both the preview and the world hero.
			bool showSecondClassCostume = _getShowOption( PParam3.PParamData_One.GameOptionType.Option_Game_SecondClassDressView );			
			btnHandler.IsDisableColor = showSecondClassCostume;

			bool showCostume = !showSecondClassCostume;

			wig_invenHeroViewer.GetHero().get().SecondDressViewInfo.IsView = showCostume;
			Logic.ChangeClass.SetDressViewOptionValue(showCostume);
			Logic.Heroes.SyncOptionFlags();	// 게임 옵션 동기화
			_change_2ndClass_CostumeView(showCostume);


			_dirty = true;
		}

		private bool _changeCostumeView(PParam3.PParamData_One.CostumeType costumeType, bool equip)
		{
			// Returns false when no matching costume exists, after refreshing the buttons. On
			// success it changes the preview at once and sends the equip or unequip request, with
			// _refreshCostumeBtn as its completion.
			bool foundCostume = false;

			long idx = 0;
			int pparamID = 0;
			int enchantLevel = 0;

			Dictionary<int, Shared.CostumeData> haveCostumeList = Account.Instance.CostumeContainer.GetHaveCostumeList();
			// Unequip path: the first equipped costume whose info type matches is chosen.
			if (equip == false)
			{
				// 장착중인 코스튬 중에서 parts 찾음
				Dictionary<int, Shared.CostumeData>.Enumerator eEquipped = haveCostumeList.GetEnumerator();
				while (eEquipped.MoveNext())
				{
					Shared.CostumeData it = eEquipped.Current.Value;
					if (it.IsEquipped == true)
					{
						PParam3.PParamData_One.Data_CostumeInfo costumeInfo = PParam.Instance.GetData_CostumeInfo(it.PParamID);
						if (costumeInfo != null && costumeInfo.Type == (int)costumeType)
						{
							idx = it.CostumeIdx;
							pparamID = it.PParamID;
							enchantLevel = it.EnchantLevel;
							foundCostume = true;
							break;
						}
					}
				}

				if (foundCostume == false)
				{
					_refreshCostumeBtn();
					return false;
				}

				//해제할 의상이 몸 의상이고 마스터 헤드 착용중인지 확인
				if (PParam.Instance.GetData_CostumeInfo(pparamID).Type == (int)PParam3.PParamData_One.CostumeType.CT_Body &&
				Logic.Costume.IsWear_SecondClassCostume(wig_invenHeroViewer.GetHero()))
				{
					// Removing a body costume while a second-class costume is worn shows the
					// second-class dress on the preview instead of unequipping. The server request
					// is sent in both cases.
					Logic.Costume.ShowSecondClassDress(wig_invenHeroViewer.GetHero(), true, true);
				}
				else
				{
					// 해제처리
					Logic.Costume.UnEquipCostume(pparamID, wig_invenHeroViewer.GetHero(), true, Account.Instance.ItemContainer.GetEquipItemList());
				}

				Logic.Costume.ReqUnEquipCostume(idx, _refreshCostumeBtn);
				// With the costume removed, the touch-hero animation hook is dropped.
				wig_invenHeroViewer.OnTouchHeroCallback = null;
				wig_invenHeroViewer.ResetHeroSpecialIdling();
			}
			else
			{
				// 최근 사용 의상
				int recentlyEquipped = PlayerPrefs.GetInt(string.Format("{0}_{1}_{2}"
					, (int)costumeType, Account.Instance.AccountIDX, Account.Instance.CurrentHeroID), 0);

				// Equip path: the last costume of this type is read from PlayerPrefs under
				// type_accountIdx_heroId, a different key order from the view options. It is used
				// only if it is still owned and of the right type.
				if (haveCostumeList.ContainsKey(recentlyEquipped) == true)
				{
					PParam3.PParamData_One.Data_CostumeInfo tokCostumeInfo = PParam.Instance.GetData_CostumeInfo(recentlyEquipped);
					if (tokCostumeInfo != null && tokCostumeInfo.Type == (int)costumeType)
					{
						idx = haveCostumeList[recentlyEquipped].CostumeIdx;
						pparamID = haveCostumeList[recentlyEquipped].PParamID;
						enchantLevel = haveCostumeList[recentlyEquipped].EnchantLevel;
						foundCostume = true;
					}
				}

				// 최근 사용 의상이 없거나 보유하지 않았거나 다른 parts 일 경우
				if (idx == 0)
				{
					//	등록 순 에서 최상단에 타입의상이 있다면 장착시킨다.
					Dictionary<int, Shared.CostumeData>.Enumerator eHaved = haveCostumeList.GetEnumerator();
					// Otherwise the owned costume of this type with the lowest Order wins; for
					// example, Orders 3 and 1 pick the one with 1. Because the comparison is
					// strict, a tie keeps the first one met.
					int orderMax = int.MaxValue;
					while (eHaved.MoveNext())
					{
						PParam3.PParamData_One.Data_CostumeInfo it = PParam.Instance.GetData_CostumeInfo(eHaved.Current.Key);
						if (it != null && it.Type == (int)costumeType)
						{
							if (orderMax > it.Order)
							{
								orderMax = it.Order;

								idx = haveCostumeList[eHaved.Current.Key].CostumeIdx;
								pparamID = haveCostumeList[eHaved.Current.Key].PParamID;
								enchantLevel = haveCostumeList[eHaved.Current.Key].EnchantLevel;
								foundCostume = true;
							}
						}
					}
				}

				// 보유한 의상이 없을 경우 메세지
				if (foundCostume == false)
				{
					// With no owned costume of the type, a system message is pushed and the
					// buttons are resynced.
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(298890);
					_refreshCostumeBtn();
					return false;
				}

				//착용할 의상이 몸 의상이고 마스터 헤드 착용중인지 확인
				if (!(PParam.Instance.GetData_CostumeInfo(pparamID).Type == (int)PParam3.PParamData_One.CostumeType.CT_Body &&
					Logic.Costume.IsWear_SecondClassCostume(wig_invenHeroViewer.GetHero())))
				{
					// A body costume is not put on the preview while a second-class costume is
					// worn, but the equip request still goes out.
					Logic.Costume.EquipCostume(pparamID, Account.Instance.CurrentHeroData.EquippedItemList, wig_invenHeroViewer.GetHero(), true, enchantLevel);
				}

				Logic.Costume.ReqEquipCostume(idx, _refreshCostumeBtn);

				wig_invenHeroViewer.OnTouchHeroCallback = _OnTouchHeroCallback;
				wig_invenHeroViewer.ResetHeroSpecialIdling();
			}

			return true;
		}


		private void _change_2ndClass_CostumeView(bool equip)
		{
			// The preview hero and the world main hero get the same visibility; the third argument
			// is true for the preview and false for the world hero.
			Logic.Costume.ShowSecondClassDress(wig_invenHeroViewer.GetHero(), equip, true);
			Logic.Costume.ShowSecondClassDress(SingletonMB<World>.Instance.getMainHero(), equip, false);
		}

		private void _ChangeMode(Mode mode, bool allTab = true)
		{
			bool isNormal = mode == Mode.Normal;

			// Select mode hides the bottom buttons, tab badges, equipment-area buttons and stat
			// toggle. It also flags the grid for item selection, which stops the class-based
			// dimming in the slot redraw.
			objButtonGroup.SetActive(isNormal);
			this.wig_haveItemArea.IsItemSelectMode = !isNormal;

			// 뱃지 출력여부 설정
			for (int i = 0; i < System.Enum.GetValues(typeof(eTabCategory)).Length; i++)
			{
				// Assumes _tabBadgeList has at least one entry for each tab member.
				_tabBadgeList[i].gameObject.SetActive(isNormal);
			}

			// 장착 아이템 영역 버튼 설정
			wig_equipItemArea.SetButtonEnale( isNormal );

			//스텯보기 토클 변경
			this.wig_invenHeroBaseStat.SetButtonEnable(isNormal);

			_tabBadgeList[(int)eTabCategory.Rest].gameObject.SetActive(isNormal);

			if (mode == Mode.Normal)
			{
				// Returning to Normal nulls each delegate before its clear call rebuilds the grid.
				// Each clear empties the shared selection list and runs RefreshInvenInfos, so the
				// grid is rebuilt twice.
				_callbackDecompose = null;
				CloseItemDecompose();

				_callbackSell = null;
				ClearItemSell();
				return;
			}
		}

		private void _decomposeResultCallback(bool result)
		{
			// On a false result, the selection is left as it is.
			if (result == true)
			{
				CloseItemDecompose();
			}
		}

		public void CloseItemDecompose()
		{
			// The selection list is shared by sell and decompose, so clearing it here empties it
			// for both.
			Account.Instance.ItemContainer.ClearSelectItemList();
			wig_itemDecompose.Refresh();
			RefreshInvenInfos();
		}

		public void ClearItemSell()
		{
			Account.Instance.ItemContainer.ClearSelectItemList();
			wig_itemSell.Refresh();
			RefreshInvenInfos();
		}

		//--------------------------------------------------------------------------------------------------
		//  자동 장착 버튼 터치
		//
		private void _OnTouchAutoEquip(ButtonHandler touchedButton)
		{
			// Auto-equip needs the world main hero. Without it, an error is logged and nothing
			// else happens.
			HeroRef main_hero = SingletonMB<World>.Instance.getMainHero();

			// 만약 히어로가 spawn되지 않았으면 알아서 처리
			if (Ref.check(main_hero) == false)
			{
				Logger.error("_OnTouchAutoEquip::main_hero not alive()");
				return;
			}

			// 상세 정보 종료
			CloseDetailInfo();

			List<Item> allItemList = Account.Instance.ItemContainer.GetAutoEquipItem();
			List<long> allItemIdxList = new List<long>();
			for (int i = 0; i < allItemList.Count; i++)
			{
				allItemIdxList.Add(allItemList[i].Idx);
			}

			// An empty candidate list pushes a notice, but the request is still sent with that
			// empty list. The completion message is pushed when the request calls back.
			if (allItemIdxList.Count == 0)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(114875);
			}

			Logic.Items.AutoEquipItemList(allItemIdxList, () =>
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(114874);
			});
		}

		//--------------------------------------------------------------------------------------------------
		//  아이템 사용 버튼 터치
		//
		private void _OnTouchItemUse(ButtonHandler touchedButton)
		{
			if (_touchedItemIdx == Constants.INVALID_ITEM_IDX)
				return;

			CloseDetailInfo();

			Item item = Account.Instance.ItemContainer.GetItemByIdx(_touchedItemIdx);
			// Only package and randomize boxes can be used here. Other items return after the
			// detail panels have already been closed.
			if (item.MiddleCategory != PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_PackageBox &&
				 item.MiddleCategory != PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_RandomizeBox)
			{
				return;
			}

			// 선택 보상상자 여부
			if (OpenRewardChoiceWig(item.Idx))
				return;

			// 이벤트 상자
			PO.Logic.Items.RequestOpenUnknownBox(0, _touchedItemIdx, 1);		// 프로퍼티 사용안함
		}

		private void _slotTouchCallbackInEquipItemAea(ItemSlot slot)
		{
			// Empty equipment slots do nothing. CloseDetailInfo(false) keeps the have-item panels
			// open and closes the equipped-item ones, and the new detail opens with sell and
			// decompose disabled.
			if (slot.GetItemIdx() == PO.Constants.INVALID_ITEM_IDX)
			{
				//No Item..
				return;
			}

			CloseDetailInfo(false);

			string detailKey = "ItemDetailInfo_Equip";

			// 선택한 아이템 데이터
			Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

			PO.UI.ItemDetailInfo detailInfo = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().CreateUI<ItemDetailInfo>("UIPrefab_ItemDetailInfo", Manager.Layer.MIDDLE, 0, detailKey);
			PO.UI.WigItemDetailInfo detailInfoWig = detailInfo.GetComponent<WigItemDetailInfo>();
			detailInfo.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_EQUIPED_ITEM);
			
			detailInfo.SetItemDetailInfo(item);
			detailInfo.SetWindow(eWindowID);
			detailInfo.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_EQUIPED_ITEM, false, false);
			detailInfo.SetSellButtonEnable( false );
			detailInfo.SetDecomposeButtonEnable( false );

			detailInfoWig.SetLockButtonState( item.IsLock );
			// Closing the detail redraws the touched slot and the grid. A refresh also dresses the
			// preview again.
			detailInfo.SetCloseCallback( ()=>{
				slot.Refresh();
				wig_haveItemArea.RefreshSlot();
			} );

			detailInfo.SetRefreshCallback( ()=>{
				slot.Refresh();
				wig_haveItemArea.RefreshSlot();
				RefreshHeroEquipment();
			} );
		}

		private void _slotTouchCallbackInPocketItemArea(ItemSlot slot)
		{
			// An empty quick slot can still hold a registered item ID; the touch does nothing only
			// when that ID is 0 too.
			int itemID = 0;
			if (slot.GetItemIdx() == PO.Constants.INVALID_ITEM_IDX)
			{
				//No Item..
				itemID = slot.GetItemID();
				if (itemID == 0)
				{
					return;
				}
			}

			CloseDetailInfo(true, false);

			string detailKey = "PotionDetailInfo_Have";

			// 선택한 아이템 데이터
			Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

			PO.UI.PotionDetailInfo detailInfo = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, detailKey);
			// An owned item shows the equipped-potion detail. A registered but unowned ID shows
			// simple table info with a count of 0.
			if (item != null)
			{
				detailInfo.SetMode(PO.UI.PotionDetailInfo.DISPLAY_MODE.DM_EQUIPED_POTION);
				detailInfo.SetPotionDetailInfo(item);
			}
			else
			{
				PParam3.PParamData_One.Data_Item potion_data = PParam.Instance.GetData_Item(itemID);
				detailInfo.SetMode(PO.UI.PotionDetailInfo.DISPLAY_MODE.DM_REGISTED_POTION);
				detailInfo.SetPotionSimpleInfo(potion_data, 0);
			}
		}

		private void _slotTouchCallbackInHaveItemArea(ItemSlot slot)
		{
			// Touches on empty cells, unknown items, or items not usable in the current map zone
			// are ignored. In the OutLawField mode these are items whose faction info has
			// MT_OutLawField 0; elsewhere, items whose faction is InOutLaw.
			if (slot.RefItemCellData == null || slot.RefItemCellData.isEmpty == true)
				return;

			Item refItem = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());
			if (refItem == null)
				return;

			//	해당컨텐츠 존에서 사용할수있는 아이템인지 체크한다.
			if ((SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.OutLawField && PParam.Instance.GetData_ItemMapFactionInfo(refItem.Data.ItemMapFaction).MT_OutLawField == 0) ||
				 (SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.OutLawField && PParam.Instance.GetData_Item(refItem.Data.ID).ItemMapFaction == (int)PParam3.PParamData_One.ItemMapFaction.InOutLaw))
			{
				return;
			}

			// 아이템 분해
			if (null != _callbackDecompose)
			{
                // In decompose selection, the touch is refused with a message for equipped, locked
                // or period items, items whose data has IsDecompose 0, and items holding jewels.
                // Items that pass are toggled by _callbackDecompose and the slot is redrawn.
                if( refItem.IsEquipped() )
                {
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(192133);
                    return;
                }

                if( refItem.IsLock )
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(113773);
                    return;
				}

				if (refItem.IsPeriod())
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(113784);
					return;
				}

				// data에 설정된 분해 값
				if (refItem.Data.IsDecompose == 0)
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(113784);
					return;
				}
				
				if ( Logic.Jewellery.IsJewelContain(refItem) == true )
				{
					string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_DECOMPOSE);
					string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_NOT_DECOMPOSITION);
					SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					return;
				}
				
				_callbackDecompose(slot);
				slot.Refresh();
				return;
			}

			// 아이템 판매
			if(null != _callbackSell)
			{
				// Sell selection uses the same checks, minus the period and IsDecompose ones.
				if( refItem.IsEquipped() )
				{
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(192133);
					return;
				}

				if( refItem.IsLock )
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(113773);
					return;
				}
				
				if ( Logic.Jewellery.IsJewelContain(refItem) == true )
				{
					string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_SELL_ITEM);
					string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_NOT_SELL);
					SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					return;
				}
				
				_callbackSell(slot);
				slot.Refresh();
				return;
			}

			//PotionDetailInfo--------------------------------------------------------------------------------------
			WorldMainUI worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			string detailKey = string.Empty;
			if (refItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem)
			{
				CloseDetailInfo(true, false);

				detailKey = "PotionDetailInfo_Have";
				PotionDetailInfo detailInfoWig = worldMainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, detailKey);
				detailInfoWig.SetPotionDetailInfo(refItem);

				if (Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Exists((int v) => { return v == refItem.PParamID; }))
				{
					detailInfoWig.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_EQUIPED_POTION);
				}
				else
				{
					detailInfoWig.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_HAVE_POTION);
				}
			}
			//ItemDetailInfo--------------------------------------------------------------------------------------
			else if (refItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
			{
				// Equipped equipment replaces the equip panel and unequipped equipment the have
				// panel. Sell is enabled only when the item is unlocked; decompose also needs
				// DecomposeState.Enable.
				if (refItem.IsEquipped() == true)
				{
					detailKey = "ItemDetailInfo_Equip";
					CloseDetailInfo(false, true);
				}
				else
				{
					detailKey = "ItemDetailInfo_Have";
					CloseDetailInfo(true, false);
				}

				ItemDetailInfo detailInfo = worldMainUI.CreateUI<ItemDetailInfo>("UIPrefab_ItemDetailInfo", Manager.Layer.MIDDLE, 0, detailKey );
				WigItemDetailInfo detailInfoWig = detailInfo.GetComponent<WigItemDetailInfo>();

				if (refItem.IsEquipped())
				{
					detailInfo.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_EQUIPED_ITEM);
					detailInfo.SetWindow(eWindowID);
					detailInfo.SetItemDetailInfo(refItem);
					detailInfo.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_EQUIPED_ITEM, false, false);
				}
				else
				{
					bool isEquipableItem = refItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment;
					detailInfo.SetItemDetailInfo(refItem);
					detailInfo.SetWindow(eWindowID);
					detailInfo.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_HAVE_ITEM, isEquipableItem);
				}

				detailInfo.SetSellButtonEnable(!refItem.IsLock);
				detailInfo.SetDecomposeButtonEnable(!refItem.IsLock && refItem.Data.IsDecompose == (int)DecomposeState.Enable);
				detailInfoWig.SetLockButtonState(refItem.IsLock);

				detailInfo.SetCloseCallback(()=>{
					// The close callback returns early if the world or table singletons are gone.
					if (SingletonMB<World>.Instance == null || PParam.Instance == null)
						return;
					
					slot.Refresh();
				});

				detailInfo.SetRefreshCallback( ()=>{
					slot.Refresh();

					if (refItem.IsEquipped())
						RefreshHeroEquipment();
				} );
			}
			//ExchangePotionDetailInfo--------------------------------------------------------------------------------------
			else
			{
				// All other items use the potion panel, with a mode by kind: piece materials as
				// exchangeable, jewelry-middle materials with a refresh hook, other materials,
				// relic boxes, then other consumables. Items matching none of these keep the
				// panel's default mode.
				CloseDetailInfo(true, false);

				detailKey = "PotionDetailInfo_Have";
				PotionDetailInfo detailInfoWig = worldMainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, detailKey);
				detailInfoWig.SetPotionDetailInfo(refItem);
				if (refItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material)
				{
					if (refItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_CostumePiece
						|| refItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_RidePiece
						|| refItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_FairyPiece)
					{
						detailInfoWig.SetMode(PO.UI.PotionDetailInfo.DISPLAY_MODE.DM_EXCHANGEABLE_MATERIAL);
					}
					//보석 재료 아이템의 경우 보유한 보석 UI를 보여준다.
					else if (refItem.Data.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Jewelry)
					{
						detailInfoWig.SetMode(PO.UI.PotionDetailInfo.DISPLAY_MODE.DM_JEWEL_ITEM);
						detailInfoWig.SetRefreshCallback(() => { slot.Refresh(); });
					}
					else
					{
						detailInfoWig.SetMode(PO.UI.PotionDetailInfo.DISPLAY_MODE.DM_MATERIAL_ITEM);
					}
				}
				else if (refItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_RelicItemBox)
				{
					detailInfoWig.SetMode(PO.UI.PotionDetailInfo.DISPLAY_MODE.DM_RELIC_ITEM);
				}
				else if (refItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Consume)
				{
					detailInfoWig.SetMode(PO.UI.PotionDetailInfo.DISPLAY_MODE.DM_CONSUME_ITEM);
				}	

				detailInfoWig.SetForcePosition(PO.UI.PotionDetailInfo.DISPLAY_MODE.DM_HAVE_POTION);
			}

			// Redraws the touched slot on every path that reaches here.
			slot.Refresh();
		}

		private void _slotRefreshCallbackInHaveItemArea(ItemSlot slot)
		{
			// IReuseCellData에서 꺼내온 Item 데이터로 구성
			slot.EmptySlot();

			// The slot is emptied first, so a cell with no data or an unknown item stays blank.
			if (slot.RefItemCellData == null)
				return;

			if (slot.RefItemCellData.isEmpty == true)
				return;

			Item refItem = Account.Instance.ItemContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);
			if (refItem == null)
				return;

			// Equipment shows enchant, extra level, enchant-max, the equipped mark, lock, a class
			// mark when EquipHero differs from the current hero, and sockets. Jewelry and
			// skill-slot expansion items show lock and no class mark, the latter with an enchant
			// value from GetImmortalDBEnchantLv. Everything else shows the quick-slot mark.
			if (refItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
			{
				slot.SetInfo(refItem.Idx, refItem.SubGrade, refItem.Data, refItem.ItemStack, refItem.EnchantLV, (int)refItem.ExtraLevel, ItemHelper.IsEnchantMax(refItem), false);
				slot.SetNowEquip(refItem.IsEquipped());
				slot.SetLock(refItem.IsLock);
				slot.SetClass((int)Account.Instance.CurrentHeroID != refItem.Data.EquipHero, (PParam3.PParamData_One._ID_Hero)refItem.Data.EquipHero);
				slot.SetSockets(refItem);
			}
			else if (refItem.Data.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Jewelry)
			{
				slot.SetInfo(refItem.Idx, refItem.SubGrade, refItem.Data, refItem.ItemStack, refItem.EnchantLV, (int)refItem.ExtraLevel, false, false);
				slot.SetLock(refItem.IsLock);
				slot.SetClass(false, 0);
			}
			else if ((refItem.Data.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_ExpandSkillSlot_Base) ||
				(refItem.Data.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_ExpandSkillSlot_Anger) ||
				(refItem.Data.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_ExpandSkillSlot_Hp))
			{
				int dbID = PO.Logic.Items.GetImmortalDBEnchantLv(refItem);
				slot.SetInfo(refItem.Idx, refItem.SubGrade, refItem.Data, refItem.ItemStack, dbID, (int)refItem.ExtraLevel, false, false);
				slot.SetLock(refItem.IsLock);
				slot.SetClass(false, 0);
			}
			else
			{
				slot.SetInfo(refItem.Idx, refItem.SubGrade, refItem.Data, refItem.ItemStack, 0, 0, false, false);
				slot.SetNowEquip(_listQuickSlotItemIDX.Exists((long x) => { return x == refItem.Idx; }));
				slot.SetClass(false, 0);
			}
			
			slot.StartCoolTime();

			// In decompose selection, a slot is dimmed when locked, not decomposable, equipped or
			// a period item. In sell selection it is dimmed when locked or equipped. Both modes
			// show the selection check and hide badges.
			if (null != _callbackDecompose)
			{
				slot.SetDimmed(refItem.IsLock || refItem.Data.IsDecompose == (int)DecomposeState.Disable || refItem.IsEquipped() || refItem.IsPeriod());
				slot.SetChecked(Account.Instance.ItemContainer.IsContainSelectItemList(slot.GetItemIdx()));
				slot.SetBadge(BadgeState.Hide);
			}
			else if (null != _callbackSell)
			{
				slot.SetDimmed(refItem.IsLock || refItem.IsEquipped());
				slot.SetChecked(Account.Instance.ItemContainer.IsContainSelectItemList(slot.GetItemIdx()));
				slot.SetBadge(BadgeState.Hide);
			}
			else
			{
				// In Normal mode the New badge outranks the always-on badge.
				slot.SetSelected(slot.RefItemCellData.selected);

				// 뱃지 설정
				BadgeState bst = BadgeState.Hide;
				if (refItem.IsNewItem() == true)
				{
					bst = BadgeState.New;
				}
				else
				{
					if (refItem.IsActiveBadge == true)
					{
						bst = BadgeState.Always;
					}
				}
				slot.SetBadge(bst);

				if (refItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
				{
					List<Item> equipList = Account.Instance.ItemContainer.GetEquipItemList();
					if (equipList != null)
					{
						// Compares the item with the equipped item of the same middle and sub
						// category. Example: equipped 1200 and this item 1500 shows an increase of
						// 300; an equal or lower power shows none.
						Item temp = equipList.Find((Item v) => { return (v.MiddleCategory == refItem.MiddleCategory && v.SubCategory == refItem.SubCategory); });
						int equipPower = ItemHelper.GetBattlePowerByItem(temp);
						int invenPower = ItemHelper.GetBattlePowerByItem(refItem);

						if (equipPower < invenPower)
						{
							slot.SetStatIncrement(true, invenPower - equipPower);
						}
						else
						{
							slot.SetStatIncrement(false, 0);
						}
					}
				}
			}

			//	현재 히어로의 아이템 착용가능 유무
			bool enableEquip = ItemHelper.IsEnableEquip(slot.RefItemCellData.pParamID, Account.Instance.CurrentHeroID);
			// Consumables, use-consume items and materials count as reserve items and are never
			// dimmed for class reasons. Outside select mode, any other item the current hero
			// cannot equip is dimmed.
			bool reserveItem = refItem.Data.MainCategory == (int)PParam3.PParamData_One.ItemMainCategory.IC_Main_Consume ||
					refItem.Data.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_UseConsume ||
					refItem.Data.MainCategory == (int)PParam3.PParamData_One.ItemMainCategory.IC_Main_Material;

			if (wig_haveItemArea.IsItemSelectMode == false)
			{
				slot.SetDimmed(!enableEquip && !reserveItem);
			}
			
			// Equipped items, and items this hero cannot equip, never show a stat increase,
			// overriding the comparison above.
			if (refItem.IsEquipped() ||
				enableEquip == false)
			{
				slot.SetStatIncrement(false, 0);
			}

			// Outside decomposition, an expired period item gets the end mark and is dimmed, and a
			// non-period item has the end mark cleared.
			if (null == _callbackDecompose)	// 분해가 아닌경우 처리
			{
				// DM_PERIOD_LIMIT 기간제 아이템인 경우 설정
				if (refItem.IsPeriod())
				{
					if (refItem.IsPeriodEnd())
					{
						slot.SetPeriodEnd(true);
						slot.SetDimmed(true); // 차단 오버레이 처리		
					}
				}
				else
				{
					slot.SetPeriodEnd(false);		// 비기간 아이템
				}
			}

			//	해당컨텐츠 존에서 사용할수있는 아이템인지 체크한다.
			if ((SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.OutLawField && PParam.Instance.GetData_ItemMapFactionInfo(refItem.Data.ItemMapFaction).MT_OutLawField == 0) ||
				 (SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.OutLawField && PParam.Instance.GetData_Item(refItem.Data.ID).ItemMapFaction == (int)PParam3.PParamData_One.ItemMapFaction.InOutLaw))
			{
				// The map zone check runs last, so it can dim any slot whatever the earlier steps
				// set.
				slot.SetDimmed(true); // 차단 오버레이 처리
				return;
			}
		}

		private void _slotUpdateDataCallbackInHaveItemArea(ItemSlot slot, IReuseCellData cellData)
		{
			// A cell of another type becomes null through the as cast and leaves the slot empty.
			ItemCellData newItemCellData = cellData as ItemCellData;
			slot.RefItemCellData = newItemCellData;

			if (slot.RefItemCellData == null)
			{
				slot.EmptySlot();
				return;
			}

			slot.Refresh();
		}

		//--------------------------------------------------------------------------------------------------
		//  인벤토리 갱신
		//
		private void _changeInventorySize(int point)
		{
			// point is unused and the counts are read again. The Jewelry tab counts held jewels
			// against JewelBoxSize; other tabs count all held items against InventorySize.
			if (IsActive() == false)
				return;

			// 보유 아이템 영역 업데이트
			if(_curr_tabCategory == eTabCategory.Jewelry)
			{
				wig_haveItemArea.SetBagSize(Account.Instance.ItemContainer.GetHaveJewelCount(), Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.JewelBoxSize), true);
			}
			else
			{
				wig_haveItemArea.SetBagSize(Account.Instance.ItemContainer.GetHaveItemCount(), Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize), false );
			}
			// 보유 슬롯 충전은 보석에서 사용하지 않으므로 충전버튼 비활성화

			if (null != ButtonSlotCharge)
				ButtonSlotCharge.SetActive( (_curr_tabCategory == eTabCategory.Jewelry ? false : true) );

		}

		//--------------------------------------------------------------------------------------------------
		//  버튼 출력 조정
		//
		private void _ChangeButtonDisplay(eTabCategory category)
		{
			// Weapon, Equip and Accessory show sell, decompose and auto-equip, with sell at its
			// own scene spot. Potion, Rest and Jewelry show only sell, moved to the auto-equip
			// spot. The use button is hidden on every tab.
			switch(category)
			{
			case eTabCategory.Weapon:
				objButtonMulitSell.SetActive(true);
				objButtonMulitSell.transform.localPosition = _btnPos_2;
				objButtonMulitDecompose.SetActive(true);
				objButtonAutoEquip.SetActive(true);
				objButtonUse.SetActive(false);
				break;
			case eTabCategory.Equip:
				objButtonMulitSell.SetActive(true);
				objButtonMulitSell.transform.localPosition = _btnPos_2;
				objButtonMulitDecompose.SetActive(true);
				objButtonAutoEquip.SetActive(true);
				objButtonUse.SetActive(false);
				break;
			case eTabCategory.Accessory:
				objButtonMulitSell.SetActive(true);
				objButtonMulitSell.transform.localPosition = _btnPos_2;
				objButtonMulitDecompose.SetActive(true);
				objButtonAutoEquip.SetActive(true);
				objButtonUse.SetActive(false);
				break;
			case eTabCategory.Potion:
				objButtonMulitSell.SetActive(true);
				objButtonMulitSell.transform.localPosition = _btnPos_3;
				objButtonMulitDecompose.SetActive(false);
				objButtonAutoEquip.SetActive(false);
				objButtonUse.SetActive(false);
				break;
			case eTabCategory.Rest:
				objButtonMulitSell.SetActive(true);
				objButtonMulitSell.transform.localPosition = _btnPos_3;
				objButtonMulitDecompose.SetActive(false);
				objButtonAutoEquip.SetActive(false);
				objButtonUse.SetActive(false);
				break;
			case eTabCategory.Jewelry:
				objButtonMulitSell.SetActive(true);
				objButtonMulitSell.transform.localPosition = _btnPos_3;
				objButtonMulitDecompose.SetActive(false);
				objButtonAutoEquip.SetActive(false);
				objButtonUse.SetActive(false);
				break;
			}

			// The handler recomputes its offset after the move.
			ButtonHandler handler = objButtonMulitSell.GetComponent<ButtonHandler>();
			if (handler != null)
			{
				handler.OffsetReposition();
			}
		}

		//--------------------------------------------------------------------------------------------------
		//  소트 박스 초기화
		//
		private void _initSortBoxByTab(eTabCategory category)
		{
			var listItemSort = new List<ItemSortType>();

			// Each tab gets its own sort options: Weapon and Equip add jewel sorting, and Equip
			// also adds set sorting. The saved type and order for the tab are passed as the
			// starting state.
			switch(category)
			{
				case eTabCategory.Weapon:
					listItemSort.Add(ItemSortType.Jewelry);
					listItemSort.Add(ItemSortType.Grade);
					listItemSort.Add(ItemSortType.Name);
					listItemSort.Add(ItemSortType.Stat);
					listItemSort.Add(ItemSortType.Basic);
					break;

				case eTabCategory.Equip:
					listItemSort.Add(ItemSortType.Jewelry);
					listItemSort.Add(ItemSortType.Grade);
					listItemSort.Add(ItemSortType.Name);
					listItemSort.Add(ItemSortType.Stat);
					listItemSort.Add(ItemSortType.Set);
					listItemSort.Add(ItemSortType.Basic);
					break;

				case eTabCategory.Accessory:
					listItemSort.Add(ItemSortType.Grade);
					listItemSort.Add(ItemSortType.Name);
					listItemSort.Add(ItemSortType.Stat);
					listItemSort.Add(ItemSortType.Basic);
					break;

				case eTabCategory.Rest:
				case eTabCategory.Potion:
				case eTabCategory.Jewelry:
					listItemSort.Add(ItemSortType.Grade);
					listItemSort.Add(ItemSortType.Name);
					listItemSort.Add(ItemSortType.Basic);
					break;
			}

			_itemSorting.Init(listItemSort, _currentSorting[category].Type, _currentSorting[category].Order);
		}

		//--------------------------------------------------------------------------------------------------
		//  목록 제거
		//
		private void _RemoveList(System.Collections.Generic.List<long> removeList, long itemIdx)
		{
			if (removeList.Count == 0)
				return;

			for (int i=0; i<removeList.Count; i++)
			{
				if (removeList[i] == itemIdx)
				{
					removeList.Remove(removeList[i]);
				}
			}
		}


		//--------------------------------------------------------------------------------------------------
		//  탭 배지 갱신
		//
		public void _updateTabBadge(eTabCategory tab, bool allOff = false)
		{
			// allOff first marks the tab's new items as old, so the badge can then only be Always
			// or Hide. New outranks Always, and the badge is picked by (int)tab.
			List<Item> itemList = Account.Instance.ItemContainer.GetAllItemsByCategory(tab);

			// 전부 off
			if (allOff == true)
			{
				for (int i=0; i<itemList.Count; i++)
				{
					if (itemList[i].IsNewItem() == true)
					{
						itemList[i].SetOldItem();
					}
				}
			}
			bool isAlways = itemList.Exists((Item v) => { return v.IsActiveBadge; });
			bool isNew = itemList.Exists((Item v) => { return v.IsNewItem(); });
			BadgeState bst = BadgeState.Hide;
			if (isNew == true)
			{
				bst = BadgeState.New;
			}
			else if (isAlways == true)
			{
				bst = BadgeState.Always;
			}

			_tabBadgeList[(int)tab].SetBadge(bst);
		}

		//--------------------------------------------------------------------------------------------------
		//  탭 배지 갱신
		//
		private void _updateTabBadge()
		{
			// Recomputes all six tab badges, then the overall bag badge through Logic.Items.
			_updateTabBadge(eTabCategory.Weapon);
			_updateTabBadge(eTabCategory.Equip);
			_updateTabBadge(eTabCategory.Accessory);
			_updateTabBadge(eTabCategory.Potion);
			_updateTabBadge(eTabCategory.Rest);
			_updateTabBadge(eTabCategory.Jewelry);

			Logic.Items.RefreshBagBadge();
		}

		//--------------------------------------------------------------------------------------------------
		//  조각 상점 열기
		//
		private void OnTouchCurrencyAddButton(CurrencyType touchType)
		{
			// Closes the details and this window before opening the relay shop.
			CloseDetailInfo();
			Close(false);

			Logic.Shop.OpenRelayShop();
		}

		//--------------------------------------------------------------------------------------------------
		//  아이템 상세정보 닫기
		//
		private void CloseDetailInfo(bool have = true, bool equip = true)
		{
			// have closes the have-item item and potion panels and equip closes the equipped ones,
			// each by its fixed key; the defaults close all four.
			WorldMainUI worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			
			if (have == true)
			{
				worldMainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
				worldMainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
			}
			if (equip == true)
			{
				worldMainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");
				worldMainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Equip");
			}
		}

		/// <summary>
		/// Flips the caller's flag, sets the button look to match, stores 1 or 0 in PlayerPrefs
		/// under the given key, then applies the change to the preview.
		/// </summary>
		private void _OnClickVisbleCostume(ButtonHandler buttonHandler, ref bool showCostume, string prefix, PParam3.PParamData_One.CostumeType costumeType)
		{
			showCostume = !showCostume;
			buttonHandler.IsDisableColor = !showCostume;

			PlayerPrefs.SetInt(prefix, (showCostume ? 1 : 0));

			_SetVisibleCostume(showCostume, costumeType);
		}

		private void _SetVisibleCostume(bool showCostume, PParam3.PParamData_One.CostumeType costumeType)
		{
			// Does nothing unless a costume of this type is equipped, since a PParam ID of 0 means
			// none. Showing puts it back on with its owned enchant level, or 0 if it is not found;
			// hiding removes it against the current equipment.
			int costumePParamID = Account.Instance.CostumeContainer.GetEquippedCostumeTypeToPParamID(costumeType);
			if (costumePParamID == 0)
				return;

			HeroRef mainHero = wig_invenHeroViewer.GetHero();

			if (showCostume == true)//착용
			{
				Shared.CostumeData costumeData = PParam.FindData(Account.Instance.CostumeContainer.GetHaveCostumeList(), (Shared.CostumeData v) => { return v.PParamID == costumePParamID; });
				int enchantLevel = 0;
				if (costumeData != null)
				{
					enchantLevel = costumeData.EnchantLevel;
				}
				Logic.Costume.EquipCostume(costumePParamID, Account.Instance.CurrentHeroData.EquippedItemList, mainHero, true, enchantLevel, true);
			}
			else // 해제
			{
				List<Item> equipItemList = Account.Instance.ItemContainer.GetEquipItemList();
				Logic.Costume.UnEquipCostume(costumePParamID, mainHero, true, equipItemList);
			}
		}

		private void _RefrashInvenHeroViewer(Item item, bool isEquip)
		{
			// Decides whether an equipment change must dress the preview again. It does when any
			// of the three cases below holds; otherwise only weapons have their enchant effect
			// attached on equip or detached on release.
			bool reFrashViwer =false;

			bool isWearMasterHeadCoustum = false;

			// The second-class costume check is made only for armour.
			if( item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
				isWearMasterHeadCoustum = Logic.Costume.IsWear_SecondClassCostume(wig_invenHeroViewer.GetHero());

			// 2-1) 장비창에 코스츔 장착 하지 않았고, 마스터헤드 아이템 착용상태가 아닌경우, DNA등을 보존하여 만들어진 장비의 시착 ...
			//		액세서리는 DNA가 만들어 지지 않으므로 재생성 하지 않는다.
			bool show_costume_0 = (!Logic.Costume.IsEquippedCostume(item)) && (!isWearMasterHeadCoustum) && ((item.MiddleCategory != PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory &&  item.SubCategory != PParam3.PParamData_One.ItemSubCategory.IC_Sub_Head));

			// 2-2) (장비창에 코스츔 장착 상태는 아니면서 마스터 헤드착용중) 이거나 장비창에 코스츔 의상을 장착 한 ...
			//		상태인 경우, 신체 장신구(날개, 탈것, 파수...) 처럼 숨겨진 아이템이 있을 수 있으므로 출력 한다.
			bool show_costume_1 = (Logic.Costume.IsEquippedCostume(item) || isWearMasterHeadCoustum) && ( item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor && item.SubCategory != PParam3.PParamData_One.ItemSubCategory.IC_Sub_Chest );

			// 2-3) 장비창에 머리에 보기 아이템을 착용한 상태인 경우 생긴 숨겨진 아이템을 출력 한다.
			bool show_costume_2 = item.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Head && (Logic.Items.IsHelmetViewing(wig_invenHeroViewer.GetHero().get().UnitIdx));

			if(show_costume_0 || show_costume_1 || show_costume_2)
				reFrashViwer = true;
			else
			{
				if (item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
				{
					// 무기의 경우 시착용 모델의 무기 이펙트를 갱신한다.
					if (isEquip == true)
					{
						// On equip, the enchant effect comes from the first weapon in the hero's
						// equipped list, which need not be the item passed in.
						Shared.ItemData itemData = Account.Instance.CurrentHeroData.EquippedItemList.Find((Shared.ItemData x) => { PParam3.PParamData_One.Data_Item dataItem = PParam.Instance.GetData_Item(x.PParamID); return (dataItem.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon); });
						if (itemData != null)
							Logic.Costume.AttachWeaponFX(itemData, 0, wig_invenHeroViewer.GetHero());
					}
					else
					{
						wig_invenHeroViewer.GetHero().get().DetachWeaponEnchantFX();
					}
				}
			}

			if (reFrashViwer)
			{
				if (isEquip == true)
					wig_invenHeroViewer.EquipItem(item);
				else
					wig_invenHeroViewer.ReleaseItem(item);
			}
		}

		//--------------------------------------------------------------------------------------------------
		//  아이템 유효 시간이 종료 됬는지 체크
		//
		private void _OnCallbackPeriodItemTimeEnd(Item endItem)
		{
			// Redraws only the expired item's slot.
			wig_haveItemArea.RefreshSlot(endItem.Idx);
		}

		private void _OnTouchHeroCallback()
		{
			// Plays the equipped body costume's animation on the preview, then resets special
			// idling when it finishes.
			int pparamID = Account.Instance.CostumeContainer.GetEquippedCostumeTypeToPParamID(PParam3.PParamData_One.CostumeType.CT_Body);
			Logic.Costume.PlayCostumeAnimation(
				wig_invenHeroViewer.GetHero(), 
				pparamID, 
				() =>
				{
					wig_invenHeroViewer.ResetHeroSpecialIdling();
				});
		}

		public override void ReOpen()
		{
			// Reopening closes the sub-panels and the drop info, rebuilds the current tab, and
			// destroys the detail panels using an empty key.
			wig_itemDecompose.Close();
			wig_itemSell.Close();
			wig_invenHeroBaseStat.CloseDropInfo();
			wig_rewardChoice.Close();

			RefreshInvenInfos();
			SingletonMB<World>.Instance.getMainUI().DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "");
			SingletonMB<World>.Instance.getMainUI().DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "");
		}

		/**
		@brief		아이템을 열어서 선택보상 아이템이면 카드를 보여준다.
		@param[in]	boxIdx : 박스아이템
		@return		bool   : 
		*/
		public bool OpenRewardChoiceWig(long boxIdx)
		{
			// Returns true and opens the reward choice panel for boxes whose unidentified info has
			// IsChoiceReward 1. A false result lets the caller open the item as an ordinary box.
			Item item = Account.Instance.ItemContainer.GetItemByIdx(boxIdx);

			// 등록 상자인지 체크
			PParam3.PParamData_One.Data_UnidentifiedItemInfo unidenieifiedData = PParam.Instance.GetData_UnidentifiedItemInfo(item.PParamID);

			if (unidenieifiedData != null && unidenieifiedData.IsChoiceReward == 1)
			{
				wig_rewardChoice.Open(_OnRewardChoiceCloseCallback);
				wig_rewardChoice.Init(boxIdx);
				return true;
			}

			return false;
		}


		private void _SetItemClassificationIcon(int invenCount)
		{
			// 인벤이 비었을때 아이콘을 하나 만들어 준다.
			if (invenCount <= 0)
			{
				// An empty tab shows its category icon with the icon's disable lock turned on; a
				// tab with items turns the lock off.
				WigHaveItemArea.classificationIcon icon = WigHaveItemArea.classificationIcon.None;
				switch (_curr_tabCategory)
				{
					case eTabCategory.Weapon:
						icon = WigHaveItemArea.classificationIcon.Weapon;
						break;

					case eTabCategory.Equip:
						icon = WigHaveItemArea.classificationIcon.Armor;
						break;

					case eTabCategory.Accessory:
						icon = WigHaveItemArea.classificationIcon.Accessory;
						break;

					case eTabCategory.Rest:
						icon = WigHaveItemArea.classificationIcon.Etc;
						break;

					case eTabCategory.Potion:
						icon = WigHaveItemArea.classificationIcon.Battleassist;
						break;

					case eTabCategory.Jewelry:
						icon = WigHaveItemArea.classificationIcon.Jewelry;
						break;
				}

				if (icon != WigHaveItemArea.classificationIcon.None)
				{
					wig_haveItemArea.SetItemClassificationIcon(icon);
				}
				wig_haveItemArea.SetClassificationIcon_DisableLock(true);
			}
			else
			{
				wig_haveItemArea.SetClassificationIcon_DisableLock(false);
			}
		}

		private void _SetHideContentJewellery()
		{
			// Only hides: once the content is reported hidden, the tab is never reactivated here.
			if ( !Singleton<ContentsHideInfo>.Instance.GetContentHideInfo( PParam3.PParamData_One.ContentName.CN_Jewellery ) )
				objTabJewelry.SetActive(false);
		}
	}
}
