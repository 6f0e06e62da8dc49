/*
 * Drives a jewellery window with four work panels (equipping, enchanting, composing and a
 * jewellery box) beside an inventory grid filtered by four bag tabs. A menu-tab click runs
 * ChangeTabCategory, which shows one panel and calls ShowBagTabCategory; that leads through
 * _changeBagTabCategory and RefreshInvenInfos to BuildHaveItemGrid. BuildHaveItemGrid reads the
 * account's item container, filters and sorts the items, and on the jewel tab sorts them into id
 * lists for the grid widget. The grid then calls back into this class to paint each slot,
 * including its dim state for the current panel stage, and to handle taps and long presses. The
 * window keeps the current menu and bag tab, the last touched item and the per-tab sort settings,
 * and GetSelectCount supplies the count of each item not yet placed in a panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;
using static PParam3.PParamData_One;

namespace PO.UI
{
	/// <summary>
	/// Window registered as WinID.Jewellery with UpdateType.None. Panel widgets and tab objects are
	/// wired in the inspector. The Awake, OnOpenWindow, OnOpenWindowDone, OnCloseWindow and
	/// OnDisappear overrides register the callbacks this class needs and remove them again.
	/// </summary>
	public class WinJewellery : WindowBase
	{
		/// <summary>
		/// Bag tabs. Awake and OnCloseWindow build these values by casting the loop indices 0..3,
		/// and _updateTabBadge uses them as indices into _tabBadgeList, so the values must stay
		/// contiguous from 0 and in the same order as the badge list.
		/// </summary>
		public enum eTabCategory
		{
			Weapon = 0,
			Equip = 1,
			Accessory = 2,
			Jewel = 3,
		}
		
		/// <summary>
		/// Selects which panel is shown. InitGotoWidow reads it from its second argument, and most
		/// callbacks branch on it, so each new value needs a case in ChangeTabCategory,
		/// BuildHaveItemGrid, the slot callbacks and GetSelectCount.
		/// </summary>
		public enum eMenuTabCategory
		{
			Equip = 0,
			Enchant = 1,
			Compose = 2,
			JewelleryBox = 3,
		}

		public enum Mode
		{
			Normal = 0,
			Select = 1,
		}

		[SerializeField]
		private GameObject objTabEquip;
		[SerializeField] 
		private GameObject objTabEnchant;
		[SerializeField]
		private GameObject objTabCompose;
		[SerializeField]
		private GameObject objTabJewelleryBox;
		[SerializeField]
		private GameObject objEquip;
		[SerializeField]
		private UISprite _equipBackground;
		[SerializeField]
		private JewelleryEquip objJewelleryEquip;
		[SerializeField]
		private GameObject objEnchant;
		[SerializeField]
		private WigJewelleryEnchant _wigEnchant;
		[SerializeField]
		private GameObject objCompose;
		[SerializeField]
		private WigJewelleryCompose _wigCompose;
		[SerializeField]
		private GameObject objJewelleryBox;
		[SerializeField]
		private WigJewelleryBox _wigJewelleryBox;
		[SerializeField]
		private GameObject objTabWeapon;
		[SerializeField]
		private GameObject objTabArmor;
		[SerializeField]
		private GameObject objTabAccessory;
		[SerializeField]
		private GameObject objTabJewel;
		[SerializeField]
		private List<BadgeItem> _tabBadgeList;
		[SerializeField]
		private WigHaveItemArea wig_haveItemArea;
		[SerializeField]
		private GameObject objButtonGroup;
		[SerializeField]
		private GameObject btn_close;
		[SerializeField]
		private ItemSorting _itemSorting;

		/// <summary>
		/// Both fields start at the enum zero values (Weapon and Equip) unless InitGotoWidow sets
		/// them. OnOpenWindowDone reopens the window on whatever they hold.
		/// </summary>
		private eTabCategory _curr_tabCategory;
		private eMenuTabCategory _curr_menuCategory;
		
		public eTabCategory CurrentCategory { get { return _curr_tabCategory; } }
		public eMenuTabCategory CurrentMenuCategory { get { return _curr_menuCategory; } }
		
		/// <summary>
		/// Index of the item last touched or handed in. Refresh and ItemRegister pass it to the
		/// equip widget's Setup. It is reset to INVALID_ITEM_IDX on open-done, on close and at the
		/// start of every BuildHaveItemGrid.
		/// </summary>
		private long _touchedItemIdx = Constants.INVALID_ITEM_IDX;
		
		/// <summary>
		/// Sort type and order for each bag tab, filled with one entry per tab in Awake. An Order
		/// above 0 means ascending in _itemSort, so the default of 1 sorts ascending.
		/// </summary>
		private Dictionary<eTabCategory, SortType> _currentSorting = new Dictionary<eTabCategory, SortType>(Comparer.JewelleryTabCategoryComparer.Instance);
		/// <summary>
		/// Background effect instance created under _equipBackground when opening finishes. It is
		/// destroyed on close and before any re-creation, so at most one instance exists.
		/// </summary>
		private GameObject _equipFXGO;

		public WinJewellery() :
			base(WinID.Jewellery, PO.UpdateType.None)
		{
		}
		
		#region DERIVED WindowBase FUNCTIONS		
		/// <summary>
		/// Runs once per component. It binds the tab buttons and seeds the sorting table. Menu tabs
		/// pass viaToolTip false because the clicked toggle has already switched itself.
		/// </summary>
		protected override void Awake() {
			base.Awake();

			// The four menu tabs go through ChangeTabCategory. The four bag tabs below call
			// _changeBagTabCategory directly, so their toggles are not set again.
			ButtonHandler.Click(objTabEquip, ( ButtonHandler v ) => { ChangeTabCategory(eMenuTabCategory.Equip, false); }).UseTab();
			ButtonHandler.Click(objTabEnchant, ( ButtonHandler v ) => { ChangeTabCategory(eMenuTabCategory.Enchant, false); }).UseTab();
			ButtonHandler.Click(objTabCompose, ( ButtonHandler v ) => { ChangeTabCategory(eMenuTabCategory.Compose, false); }).UseTab();
			ButtonHandler.Click(objTabJewelleryBox, ( ButtonHandler v ) => { ChangeTabCategory(eMenuTabCategory.JewelleryBox, false); }).UseTab();
			ButtonHandler.Click(objTabWeapon, ( ButtonHandler v ) => { _changeBagTabCategory(eTabCategory.Weapon); }).UseTab();
			ButtonHandler.Click(objTabArmor, ( ButtonHandler v ) => { _changeBagTabCategory(eTabCategory.Equip); }).UseTab();
			ButtonHandler.Click(objTabAccessory, ( ButtonHandler v ) => { _changeBagTabCategory(eTabCategory.Accessory); }).UseTab();
			ButtonHandler.Click(objTabJewel, ( ButtonHandler v ) => { _changeBagTabCategory(eTabCategory.Jewel); }).UseTab();
			ButtonHandler.Click(btn_close, ( ButtonHandler e ) =>
			{
			});
			
			// Adds one Basic/ascending entry per enum name. Dictionary.Add throws on a duplicate
			// key, so this seeding must run only once per instance.
			for( int i = 0; i < Enum.GetNames(typeof(eTabCategory)).Length; ++i )
				_currentSorting.Add((eTabCategory)i, new SortType(ItemSortType.Basic, 1));

			// Choices made in the sort box come back through _sortCallback, which stores them for
			// the current tab and rebuilds the grid.
			_itemSorting.SetCallback(_sortCallback);
			
			// Inventory-size changes refresh the bag counter through _changeInventorySize. The
			// matching Unregister is in OnDisappear, not in OnCloseWindow.
			ValueNotification.Register(ValueNotification.Type.InventorySize, _changeInventorySize);
		}

		/// <summary>
		/// Prepares the parts that do not depend on the restored tabs: the jewel tab badge, the
		/// button group, the unshielded compose widget and the long-press handler.
		/// </summary>
		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();

			_updateTabBadge();
			
			objButtonGroup.SetActive(true);
			
			SetShield_Compose(false);

			// The long-press delay reuses the warehouse setting, and _OnPressItemSlot handles the
			// long presses.
			float slotPressTime = Config.SlotPressTime_WareHouse;
			wig_haveItemArea.SetSlotPressCallback(_OnPressItemSlot, slotPressTime);
		}

		/// <summary>
		/// Restores the saved panel and bag tab after the open animation, spawns the background
		/// effect and refreshes the bag badge.
		/// </summary>
		protected override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();

			// Clears the item index that InitGotoWidow may have stored; the two category values it
			// stored are kept and used below.
			_touchedItemIdx = Constants.INVALID_ITEM_IDX;
			
			// Lets a timed item that expires while the window is open refresh its own slot.
			// OnCloseWindow removes the callback.
			Singleton<Account>.Instance.ItemContainer.AddCallbackPeriodEnd( _OnCallbackPeriodItemTimeEnd );

			// ChangeTabCategory ends by calling ShowBagTabCategory, so the next line sets the same
			// bag toggles and rebuilds the grid a second time.
			ChangeTabCategory(_curr_menuCategory, false);
			ShowBagTabCategory(_curr_tabCategory);

			// Destroys any leftover effect first, which makes the null check below true and keeps
			// only one instance.
			if (_equipFXGO != null)
			{
				GameObject.DestroyImmediate(_equipFXGO);
				_equipFXGO = null;
			}

			if (_equipFXGO == null)
			{
				string fxPath = "FX/Prefabs/FXUI/FX_UI_Jewellery_Equip_BG";
				// The effect is parented to the background sprite and drawn one depth step above
				// it. A null result simply leaves no effect.
				_equipFXGO = FXUIHelper.GetFxUI(fxPath, _equipBackground.transform, _equipBackground, depthOffset: 1);
				if (_equipFXGO != null)
				{
					_equipFXGO.SetActive(true);
				}
			}

			Logic.Items.RefreshBagBadge();
		}

		/// <summary>
		/// Stores navigation arguments in a fixed order: item index, menu category, bag tab. The
		/// (long) cast unboxes, so the caller must pass a boxed long; a boxed int throws
		/// InvalidCastException.
		/// </summary>
		public override void InitGotoWidow( params object[] parms )
		{
			_touchedItemIdx = (long)parms[0];
			_curr_menuCategory = (eMenuTabCategory)parms[1];
			_curr_tabCategory = (eTabCategory)parms[2];
		}

		/// <summary>
		/// Tears down what opening created. It destroys the effect, resets the touched item, closes
		/// both popup sets and the sort box, and clears new-item marks on the current tab. Sort
		/// types go back to Basic.
		/// </summary>
		protected override void OnCloseWindow()
		{
			base.OnCloseWindow();
			
			if (_equipFXGO != null)
			{
				GameObject.DestroyImmediate(_equipFXGO);
				_equipFXGO = null;
			}

			_touchedItemIdx = Constants.INVALID_ITEM_IDX;
			// Clears the battle power callback held by the shared refresh logic.
			Logic.RefreshUI.BattlePowerCallback = null;

			CloseDetailInfo(true, true);
			_itemSorting.Close();
			// With allOff true, new items on this tab are marked as old. Only the Jewel tab loads
			// any items there, so for other tabs this just hides that tab's badge.
			_updateTabBadge(_curr_tabCategory, true);

			Logic.Items.RefreshBagBadge();
			
			// Only the sort type is reset; the stored Order per tab stays, so an
			// ascending/descending choice survives reopening.
			for ( int i = 0; i < Enum.GetNames(typeof(eTabCategory)).Length; ++i )
				_currentSorting[(eTabCategory)i].Type = ItemSortType.Basic;
			
			Singleton<Account>.Instance.ItemContainer.RemoveCallbackPeriodEnd( _OnCallbackPeriodItemTimeEnd );
		}

		/// <summary>
		/// Drops the inventory-size listener registered in Awake and closes any open detail popups.
		/// </summary>
		public override void OnDisappear()
		{
			base.OnDisappear();
			
			ValueNotification.Unregister(ValueNotification.Type.InventorySize, _changeInventorySize);
			CloseDetailInfo(true, true);
		}

		public override void OnEscapeKeyByListner()
		{
			base.OnEscapeKeyByListner();
		}
		
		protected override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();
		}
		#endregion
		
		#region COMMON UI FUNCTIONS
		
		/// <summary>
		/// Switches the visible panel and makes sure the bag tab fits it. Compose and JewelleryBox
		/// force the Jewel tab and hide the bag tabs. Every path ends in ShowBagTabCategory, which
		/// rebuilds the grid.
		/// </summary>
		public void ChangeTabCategory(eMenuTabCategory category, bool viaToolTip = false)
		{
			// Closes both popup sets first, so no detail popup from the previous panel stays open.
			CloseDetailInfo();

			switch(category)
			{
				case eMenuTabCategory.Equip:
				{
					_curr_menuCategory = eMenuTabCategory.Equip;
					
					objEquip.gameObject.SetActive(true);
					objEnchant.gameObject.SetActive(false);
					objCompose.gameObject.SetActive(false);
					objJewelleryBox.gameObject.SetActive(false);

					// Clear followed by Setup with INVALID_ITEM_IDX leaves the equip panel with no
					// target item on every switch to it.
					objJewelleryEquip.Clear();
					objJewelleryEquip.Setup(Constants.INVALID_ITEM_IDX, false);
					break;
				}
				case eMenuTabCategory.Enchant:
				{
					_curr_menuCategory = eMenuTabCategory.Enchant;
					
					objEquip.gameObject.SetActive(false);
					objEnchant.gameObject.SetActive(true);
					objCompose.gameObject.SetActive(false);
					objJewelleryBox.gameObject.SetActive(false);

					break;
				}
				case eMenuTabCategory.Compose:
				{
					_curr_menuCategory = eMenuTabCategory.Compose;
					// The compose panel works only with jewels, so the bag tab is set to Jewel
					// before ShowBagTabCategory runs below.
					_curr_tabCategory = eTabCategory.Jewel;

					objEquip.gameObject.SetActive(false);
					objEnchant.gameObject.SetActive(false);
					objCompose.gameObject.SetActive(true);
					objJewelleryBox.gameObject.SetActive(false);
					if (_wigCompose != null)
					{
						_wigCompose.InItComposeWidget();
					}
					break;
				}
				case eMenuTabCategory.JewelleryBox:
				{
					_curr_menuCategory = eMenuTabCategory.JewelleryBox;
					_curr_tabCategory = eTabCategory.Jewel;
					
					objEquip.gameObject.SetActive(false);
					objEnchant.gameObject.SetActive(false);
					objCompose.gameObject.SetActive(false);
					objJewelleryBox.gameObject.SetActive(true);
					if (_wigJewelleryBox != null)
					{
						_wigJewelleryBox.InIt();
					}
					break;
				}
			}

			// Programmatic switches pass true so the four menu toggles match the chosen panel.
			// Clicks pass false because the toggle already changed.
			if (viaToolTip)
			{
				_changeTopToggle(category);
			}

			// Bag tabs stay visible only for Equip and Enchant. _HideRightTabs also calls Clear on
			// the compose and box widgets, and it runs after their init calls above.
			bool active = category != eMenuTabCategory.Compose && category != eMenuTabCategory.JewelleryBox;
			_HideRightTabs(active);

			ShowBagTabCategory(_curr_tabCategory);
		}

		/// <summary>
		/// Sets each menu toggle on or off for the given panel, and does so only when all four
		/// toggle objects exist.
		/// </summary>
		private void _changeTopToggle(eMenuTabCategory category)
		{
			if (objTabEquip != null && objTabEnchant != null && objTabCompose != null && objTabJewelleryBox != null)
			{
				objTabEquip.GetComponent<UIToggle>().Set(category == eMenuTabCategory.Equip, true);
				objTabEnchant.GetComponent<UIToggle>().Set(eMenuTabCategory.Enchant == category, true);
				objTabCompose.GetComponent<UIToggle>().Set(eMenuTabCategory.Compose == category, true);
				objTabJewelleryBox.GetComponent<UIToggle>().Set(eMenuTabCategory.JewelleryBox == category, true);
			}
		}
		
		/// <summary>
		/// Handles a bag-tab change. It clears the old tab's new marks and closes popups only when
		/// the tab really changes. It then resets the scroll, rebuilds grid and badge, loads that
		/// tab's sort choices and refreshes the bag badge.
		/// </summary>
		private void _changeBagTabCategory(eTabCategory category)
		{
			// When called through ShowBagTabCategory the field has already been set to the same
			// category, so this block is skipped on that path.
			if (_curr_tabCategory != category)
			{
				_updateTabBadge(_curr_tabCategory, true);
				CloseDetailInfo();
			}
			
			_curr_tabCategory = category;
			wig_haveItemArea.ResetScrollViewPosition();
			RefreshInvenInfos();
			
			_initSortBoxByTab(category);

			Logic.Items.RefreshBagBadge();
		}
		
		/// <summary>
		/// Puts the four bag toggles in line with the category, stores it, and then runs the usual
		/// tab change, which rebuilds the grid.
		/// </summary>
		public void ShowBagTabCategory(eTabCategory category)
		{
			objTabWeapon.GetComponent<UIToggle>().Set(category == eTabCategory.Weapon, true);
			objTabArmor.GetComponent<UIToggle>().Set(eTabCategory.Equip == category, true);
			objTabAccessory.GetComponent<UIToggle>().Set(eTabCategory.Accessory == category, true);
			objTabJewel.GetComponent<UIToggle>().Set(eTabCategory.Jewel == category, true);

			_curr_tabCategory = category;
			
			_changeBagTabCategory(category);
		}
		
		/// <summary>
		/// Builds the grid contents for the current bag tab. Non-jewel tabs show sorted equipment
		/// as is. The Jewel tab is narrowed by the active panel and its stage and sorted into id
		/// lists that SortingByActive receives by position. Callbacks are then bound and the bag
		/// counter updated.
		/// </summary>
		public void BuildHaveItemGrid()
		{
			// Any touched item is forgotten on each rebuild, so a later Refresh(0) passes
			// INVALID_ITEM_IDX unless a touch stored an index in between.
			_touchedItemIdx = Constants.INVALID_ITEM_IDX;
			
			List<Item> ItemList = new System.Collections.Generic.List<Item>();
			List<Item> tempList = null;

			// The Jewel tab asks for every main category (0). The other tabs limit the query to
			// equipment.
			if( _curr_tabCategory == eTabCategory.Jewel )
			{
				tempList = Singleton<Account>.Instance.ItemContainer.GetAllItemsByCategory(_curr_tabCategory, 0, 0);
			}
			else
			{
				tempList = Singleton<Account>.Instance.ItemContainer.GetAllItemsByCategory(_curr_tabCategory, 0, (int)ItemMainCategory.IC_Main_Equipment);
			}

			// An item with DontPerforation 0 stays; an item with 1 or more is dropped before
			// sorting.
			tempList = tempList.FindAll(v => v.Data.DontPerforation < 1);	// 불파괴 재료도 제외.
			
			// Sorting happens before any filtering, so every list built below keeps the sorted
			// relative order.
			_itemSort(_curr_tabCategory, ref tempList);
			ItemList.AddRange(tempList);


			// Only the Jewel tab is classified. Other tabs skip SortingByActive and build the grid
			// from the full sorted list.
			if (_curr_tabCategory == eTabCategory.Jewel)
			{
				ItemSubCategory equipJewelType = ItemSubCategory.IC_Sub_None;		// 가능한건 따로 나옴
				List<long> JewelizedList = new List<long>();						// 이미 들어갔거나 + 선택되어있는것 ( 순서 )
				List<long> DisabledJewelType = new List<long>();					// 들어갈수 없는 보석. + 기타 등등 .
				List<long> FailPreventDimmedList = new List<long>();				// 실패방지는 별도로.

				List<long> BrokenJewelList = new List<long>();						// 불파괴 보석 리스트

				List<long> CorrectionJewelList = new List<long>();					// 보정재료 리스트

				// Holds the items to show. Most branches start it as a copy of ItemList and remove
				// from it, while JewelleryBox starts it empty and adds to it. It replaces ItemList
				// at the end.
				List<Item> ItemList_sorted = new List<Item>();
				// In the Equip branch this counts the placed copies of the current item; it is
				// reset for each item.
				int selected = 0;
				// Passed as the last argument of SortingByActive. It is set for Compose and for
				// every enchant stage after EMPTY.
				bool hasMat = false;

				switch(CurrentMenuCategory)
				{
					// Fail-prevent items never appear in the equip panel. The rest are classified
					// only when the equip widget has a target item.
					case eMenuTabCategory.Equip:
						if( objJewelleryEquip != null )
						{
							ItemList.RemoveAll(v => v.SubCategory == ItemSubCategory.IC_Sub_jewellery_FailPrevent);

							ItemList_sorted.AddRange(ItemList);

							// Subcategory of the selected socket. Jewels of another subcategory
							// are dimmed below, except the Activity and Azit subcategories.
							equipJewelType = objJewelleryEquip.GetEquipUISoketType();

							if( objJewelleryEquip.IsTargetItemSet() )
							{
								for( int i = 0;  i < ItemList.Count; ++i )
								{
									selected = 0;
									if( objJewelleryEquip.CheckIsSet(ItemList[i].Idx) )
									{
										// Example: the first set item with ItemStack 1 gives 1 - 1
										// = 0, so it leaves the list. An unset item is dimmed
										// only if its stack is above its own placed count.
										selected += 1;
										if( ItemList[i].ItemStack - selected <= 0 )
											ItemList_sorted.Remove(ItemList[i]);
									}
									else if( ItemList[i].Data.SubCategory != (int)equipJewelType
										&& ItemList[i].Data.SubCategory != (int)ItemSubCategory.IC_Sub_jewellery_Activity
										&& ItemList[i].Data.SubCategory != (int)ItemSubCategory.IC_Sub_jewellery_Azit
										&& ItemList[i].ItemStack - selected > 0 )
									{
										// In this branch selected is 0, so the stack test only
										// requires at least one unit.
										DisabledJewelType.Add(ItemList[i].Idx);
									}
								}
							}
						}
						break;
					// Builds the enchant view. Up to four fail-prevent jewels are moved to the
					// front. Every stage then hides items whose units are all placed and sorts the
					// rest into lists; within one item the first matching condition wins.
					case eMenuTabCategory.Enchant:
						if( _wigEnchant != null )
						{
							bool isConfirmEnchant = _wigEnchant.IsConfirmEnchant();
							
							ItemList_sorted.AddRange(ItemList);
							Item TargetJewel = _wigEnchant.GetTargetItem();

							// The highlighted subcategory is set only for a target below the max
							// enchant level; otherwise it stays IC_Sub_None.
							if (TargetJewel != null && TargetJewel.EnchantLV < Logic.Jewellery.GetMaxJewelEnchantLv())
							{
								equipJewelType = _wigEnchant.GetTargetSubCategory();
							}
							
							// With six fail-prevent jewels, the first four in sorted order move to
							// the front in that order. The loop then stops at selected == 4, so
							// the other two keep their places.
							List<Item> FailPreventFirstList = new List<Item>();
							int i = 0;
							
							for( ; i < ItemList.Count; ++i )
							{
								if( Logic.Jewellery.IsFailPrevent(ItemList[i]) )
								{
									FailPreventFirstList.Add(ItemList[i]);
									ItemList_sorted.Remove(ItemList[i]);
									++selected;
								}
								
								if( selected == 4 )
									break;
							}
							
							ItemList_sorted.InsertRange(0, FailPreventFirstList);

							WigJewelleryEnchant.STAGE currentStage = _wigEnchant.GetStage();

							switch( currentStage )
							{
								case WigJewelleryEnchant.STAGE.EMPTY:
								{
									if( isConfirmEnchant == false )
									{
										// Classic enchant without a target. Items with no free
										// units are hidden, and max-level items go to
										// DisabledJewelType. Items with BreakCount 1 go to
										// JewelizedList and fail-prevent items to
										// FailPreventDimmedList.
										for( i = 0;  i < ItemList.Count; ++i )
										{
											if (GetSelectCount(ItemList[i].Idx) <= 0)
											{
												ItemList_sorted.Remove(ItemList[i]);
											}
											else if( ItemList[i].DBData.EnchantLevel >= Logic.Jewellery.GetMaxJewelEnchantLv()
												&& GetSelectCount(ItemList[i].Idx) > 0 )
											{
												DisabledJewelType.Add(ItemList[i].Idx);
											}
											else if( ItemList[i].DBData.BreakCount == 1 && GetSelectCount(ItemList[i].Idx) > 0 )
											{
												JewelizedList.Add(ItemList[i].Idx);
											}
											else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) && GetSelectCount(ItemList[i].Idx) > 0 )
											{
												FailPreventDimmedList.Add(ItemList[i].Idx);
											}
										}
									}
									else
									{
										// Same order as the classic case, but the level cut-off is
										// the shared constant for confirmed enchant rather than
										// the max jewel enchant level.
										for( i = 0;  i < ItemList.Count; ++i )
										{
											if( GetSelectCount(ItemList[i].Idx) <= 0)
											{
												ItemList_sorted.Remove(ItemList[i]);
											}
											else if( ItemList[i].DBData.EnchantLevel >= PParam.Instance.GetData_ShareConstant((int)PParam3.PParamData_One._ID_ShareConstant.CONFIRMED_ENCHANT_POSSIBLE_ENCHANT_LEVEL_STANDARD).Value
												&& GetSelectCount(ItemList[i].Idx) > 0)
											{
												DisabledJewelType.Add(ItemList[i].Idx);
											}
											else if( ItemList[i].DBData.BreakCount == 1 && GetSelectCount(ItemList[i].Idx) > 0 )
											{
												JewelizedList.Add(ItemList[i].Idx);
											}
											else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) && GetSelectCount(ItemList[i].Idx) > 0 )
											{
												FailPreventDimmedList.Add(ItemList[i].Idx);
											}
										}
									}
									
									break;
								}
								// Target chosen, no materials yet. The lists hold BreakCount 1
								// items, fail-prevent items and jewels that are not enchant
								// material for the target, in that order.
								case WigJewelleryEnchant.STAGE.TARGET_SET:
								{
									hasMat = true;

									for( i = 0; i < ItemList.Count; ++i )
									{
										if( GetSelectCount(ItemList[i].Idx) <= 0)
										{
											ItemList_sorted.Remove(ItemList[i]);
										}
										else if( ItemList[i].DBData.BreakCount == 1 && GetSelectCount(ItemList[i].Idx) > 0 )
										{
											DisabledJewelType.Add(ItemList[i].Idx);
										}
										else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) && GetSelectCount(ItemList[i].Idx) > 0 )
										{
											JewelizedList.Add(ItemList[i].Idx);
										}
										else if( !Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), ItemList[i]) 
											&& GetSelectCount(ItemList[i].Idx) > 0 )
										{
											FailPreventDimmedList.Add(ItemList[i].Idx);
										}
									}
								}
								break;
								// From here on TargetJewel.EnchantLV is read without a null check,
								// so these stages depend on the enchant widget having a target.
								case WigJewelleryEnchant.STAGE.ENCHANT_MATERIAL_SET:
								{
									hasMat = true;

									if( isConfirmEnchant == false )
									{
										// High-failure level with room for more materials. Of the
										// BreakCount 1 jewels, higher-level ones are disabled and
										// lower-level ones go to FailPreventDimmedList. Unusable
										// fail-prevent items are listed, and unbroken non-material
										// jewels go to the correction list.
										if( Logic.Jewellery.HasBigFailProb(TargetJewel.EnchantLV) && _wigEnchant.GetLeftSocketListCount() < Logic.Jewellery.GetMaxEnchantMaterialCount() )
										{
											for ( i = 0; i < ItemList.Count; ++i )
											{
												if (GetSelectCount(ItemList[i].Idx) <= 0)
												{
													ItemList_sorted.Remove(ItemList[i]);
												}
												else if( ItemList[i].DBData.BreakCount == 1 && ItemList[i].DBData.EnchantLevel > TargetJewel.EnchantLV && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													DisabledJewelType.Add(ItemList[i].Idx);
												}
												else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) 
													&& Logic.Jewellery.IsFailPreventUsable(ItemList[i], TargetJewel.EnchantLV) == false
													&& GetSelectCount(ItemList[i].Idx) > 0 )
												{
													JewelizedList.Add(ItemList[i].Idx);
												}
												else if( ItemList[i].DBData.BreakCount == 1 && ItemList[i].DBData.EnchantLevel < TargetJewel.EnchantLV && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													FailPreventDimmedList.Add(ItemList[i].Idx);
												}
												else if( ItemList[i].DBData.BreakCount == 0
													&& Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), ItemList[i]) == false
													&& GetSelectCount(ItemList[i].Idx) > 0
													&& Logic.Jewellery.IsFailPrevent(ItemList[i]) == false)
												{
													CorrectionJewelList.Add(ItemList[i].Idx);
												}
											}
										}
										else if( Logic.Jewellery.HasBigFailProb(TargetJewel.EnchantLV) && _wigEnchant.GetLeftSocketListCount() >= Logic.Jewellery.GetMaxEnchantMaterialCount() )
										{
											for( i = 0; i < ItemList.Count; ++i )
											{
												if( GetSelectCount(ItemList[i].Idx) <= 0)
												{
													ItemList_sorted.Remove(ItemList[i]);
												}
												else if( ItemList[i].DBData.BreakCount == 1 && ItemList[i].DBData.EnchantLevel < TargetJewel.EnchantLV && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													DisabledJewelType.Add(ItemList[i].Idx);
												}
												else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) 
													&& Logic.Jewellery.IsFailPreventUsable(ItemList[i], TargetJewel.EnchantLV) == false
													&& GetSelectCount(ItemList[i].Idx) > 0 )
												{
													JewelizedList.Add(ItemList[i].Idx);
												}
												else if( ItemList[i].DBData.BreakCount == 0
													&& Logic.Jewellery.IsFailPrevent(ItemList[i]) == false
													&& GetSelectCount(ItemList[i].Idx) > 0 )
												{
													FailPreventDimmedList.Add(ItemList[i].Idx);
												}
											}
										}
										else
										{
											for( i = 0; i < ItemList.Count; ++i )
											{
												if( GetSelectCount(ItemList[i].Idx) <= 0)
												{
													ItemList_sorted.Remove(ItemList[i]);
												}
												else if( ItemList[i].DBData.BreakCount == 1 && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													DisabledJewelType.Add(ItemList[i].Idx);
												}
												else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													JewelizedList.Add(ItemList[i].Idx);
												}
												else if( ItemList[i].DBData.BreakCount == 0
													&& Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), ItemList[i]) == false
													&& GetSelectCount(ItemList[i].Idx) > 0
													&& Logic.Jewellery.IsFailPrevent(ItemList[i]) == false)
												{
													FailPreventDimmedList.Add(ItemList[i].Idx);
												}
											}
										}
									}
									else
									{
										// Confirmed enchant totals the unit counts in the left
										// sockets. For example, stacks of 2 and 3 give 5.
										List<int> leftSocketItemStackList = _wigEnchant.GetLeftSocketStackList();
										int sum = 0;
										foreach( int socketStack in leftSocketItemStackList )
											sum += socketStack;

										// Picks the config row whose level range holds the target.
										// With min 5, max 9 and target level 7, 5 <= 7 and !(9 <
										// 7) match.
										var requriedMaterialCount = PParam.FindData<int, Data_JewelleryConfirmedEnchant>  (PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), v => v.TargetEnchantLvMin <= TargetJewel.EnchantLV && !(v.TargetEnchantLvMax < TargetJewel.EnchantLV));
										
										// Once the placed units reach the row's JewelleryValue (5
										// placed against 5 required passes), only the kinds the
										// row allows are offered.
										if(  sum >= requriedMaterialCount.JewelleryValue )
										{
											// When BreakJewelleryUse is 1, BreakCount 1 jewels go
											// to JewelizedList and BreakCount 0 jewels to
											// FailPreventDimmedList. The else branch swaps these
											// two roles. Usable fail-prevent items are disabled in
											// both.
											if( PParam.FindData<int, Data_JewelleryConfirmedEnchant> (PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), v => v.TargetEnchantLvMin <= TargetJewel.EnchantLV && !(v.TargetEnchantLvMax < TargetJewel.EnchantLV) ).BreakJewelleryUse == 1)
											{
												for( i = 0; i < ItemList.Count; ++i )
												{
													if( GetSelectCount(ItemList[i].Idx) <= 0)
													{
														ItemList_sorted.Remove(ItemList[i]);
													}
													else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) && Logic.Jewellery.IsConfirmedEnchantFailPreventUsable(ItemList[i], TargetJewel.EnchantLV) && GetSelectCount(ItemList[i].Idx) > 0 )
													{
														DisabledJewelType.Add(ItemList[i].Idx);
													}
													else if( ItemList[i].DBData.BreakCount == 1 && GetSelectCount(ItemList[i].Idx) > 0 )
													{
														JewelizedList.Add(ItemList[i].Idx);
													}
													else if( ItemList[i].DBData.BreakCount == 0
														&& GetSelectCount(ItemList[i].Idx) > 0)
													{
														FailPreventDimmedList.Add(ItemList[i].Idx);
													}
												}
											}
											else
											{
												for( i = 0; i < ItemList.Count; ++i )
												{
													if( GetSelectCount(ItemList[i].Idx) <= 0)
													{
														ItemList_sorted.Remove(ItemList[i]);
													}
													else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) && Logic.Jewellery.IsConfirmedEnchantFailPreventUsable(ItemList[i], TargetJewel.EnchantLV) && GetSelectCount(ItemList[i].Idx) > 0 )
													{
														DisabledJewelType.Add(ItemList[i].Idx);
													}
													else if( ItemList[i].DBData.BreakCount == 0 && GetSelectCount(ItemList[i].Idx) > 0 )
													{
														JewelizedList.Add(ItemList[i].Idx);
													}
													else if( ItemList[i].DBData.BreakCount == 1 && GetSelectCount(ItemList[i].Idx) > 0 )
													{
														FailPreventDimmedList.Add(ItemList[i].Idx);
													}
												}
											}
										}
										else
										{
											for( i = 0; i < ItemList.Count; ++i )
											{
												if( GetSelectCount(ItemList[i].Idx) <= 0)
												{
													ItemList_sorted.Remove(ItemList[i]);
												}
												else if( ItemList[i].DBData.BreakCount == 1 && ItemList[i].DBData.EnchantLevel > TargetJewel.EnchantLV && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													DisabledJewelType.Add(ItemList[i].Idx);
												}
												else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													JewelizedList.Add(ItemList[i].Idx);
												}
												else if( ItemList[i].DBData.BreakCount == 1 && ItemList[i].DBData.EnchantLevel < TargetJewel.EnchantLV && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													FailPreventDimmedList.Add(ItemList[i].Idx);
												}
												else if( ItemList[i].DBData.BreakCount == 0
													&& Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), ItemList[i]) == false
													&& GetSelectCount(ItemList[i].Idx) > 0
													&& Logic.Jewellery.IsFailPrevent(ItemList[i]) == false)
												{
													CorrectionJewelList.Add(ItemList[i].Idx);
												}
											}
										}								
									}
									break;
								}
								// Correction materials are being placed. With classic enchant and
								// a low failure chance neither inner branch matches, so all items
								// with free units stay and no list is filled.
								case WigJewelleryEnchant.STAGE.CORRECTION_MATERIAL_SET:
								{
									hasMat = true;

									if( isConfirmEnchant == false )
									{
										if( Logic.Jewellery.HasBigFailProb(TargetJewel.EnchantLV) && _wigEnchant.GetLeftSocketListCount() < Logic.Jewellery.GetMaxEnchantMaterialCount() )
										{
											for( i = 0; i < ItemList.Count; ++i )
											{
												if( GetSelectCount(ItemList[i].Idx) <= 0)
												{
													ItemList_sorted.Remove(ItemList[i]);
												}
												else if( ItemList[i].DBData.BreakCount == 1 && ItemList[i].DBData.EnchantLevel < TargetJewel.EnchantLV && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													DisabledJewelType.Add(ItemList[i].Idx);
												}
												else if( ItemList[i].DBData.BreakCount == 1 && ItemList[i].DBData.EnchantLevel > TargetJewel.EnchantLV && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													JewelizedList.Add(ItemList[i].Idx);
												}
												else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) 
													&& Logic.Jewellery.IsFailPreventUsable(ItemList[i], TargetJewel.EnchantLV) == false
													&& GetSelectCount(ItemList[i].Idx) > 0 )
												{
													FailPreventDimmedList.Add(ItemList[i].Idx);
												}
												else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) && Logic.Jewellery.IsFailPreventUsable(ItemList[i], TargetJewel.EnchantLV) && _wigEnchant.GetLeftSocketListCount() == _wigEnchant.GetRightSocketListCount()
													&& GetSelectCount(ItemList[i].Idx) > 0 )
												{
													CorrectionJewelList.Add(ItemList[i].Idx);
												}
												else if( ItemList[i].DBData.BreakCount == 0
													&& Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), ItemList[i]) == false
													&& GetSelectCount(ItemList[i].Idx) > 0
													&& Logic.Jewellery.IsFailPrevent(ItemList[i]) == false)
												{
													BrokenJewelList.Add(ItemList[i].Idx);
												}
											}
										}
										else if( Logic.Jewellery.HasBigFailProb(TargetJewel.EnchantLV) && _wigEnchant.GetLeftSocketListCount() >= Logic.Jewellery.GetMaxEnchantMaterialCount() )
										{
											for( i = 0; i < ItemList.Count; ++i )
											{
												if( GetSelectCount(ItemList[i].Idx) <= 0)
												{
													ItemList_sorted.Remove(ItemList[i]);
												}
												else if( ItemList[i].DBData.BreakCount == 1 && ItemList[i].DBData.EnchantLevel < TargetJewel.EnchantLV && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													DisabledJewelType.Add(ItemList[i].Idx);
												}
												else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) 
													&& Logic.Jewellery.IsFailPreventUsable(ItemList[i], TargetJewel.EnchantLV) == false
													&& GetSelectCount(ItemList[i].Idx) > 0 )
												{
													JewelizedList.Add(ItemList[i].Idx);
												}
												else if( ItemList[i].DBData.BreakCount == 0
													&& Logic.Jewellery.IsFailPrevent(ItemList[i]) == false
													&& GetSelectCount(ItemList[i].Idx) > 0 )
												{
													FailPreventDimmedList.Add(ItemList[i].Idx);
												}
											}
										}
									}
									else
									{
										// Confirmed enchant repeats the ENCHANT_MATERIAL_SET rules
										// with the same config-row lookup and unit total.
										List<int> leftSocketItemStackList = _wigEnchant.GetLeftSocketStackList();

										int sum = 0;

										foreach( int socketStack in leftSocketItemStackList )
											sum += socketStack;

										var requriedMaterialCount = PParam.FindData<int, Data_JewelleryConfirmedEnchant> (PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), v => v.TargetEnchantLvMin <= TargetJewel.EnchantLV && !(v.TargetEnchantLvMax < TargetJewel.EnchantLV));
										
										if(  sum >= requriedMaterialCount.JewelleryValue )
										{
											if( PParam.FindData<int, Data_JewelleryConfirmedEnchant> (PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), v => v.TargetEnchantLvMin <= TargetJewel.EnchantLV && !(v.TargetEnchantLvMax < TargetJewel.EnchantLV) ).BreakJewelleryUse == 1)
											{
												for( i = 0; i < ItemList.Count; ++i )
												{
													if( GetSelectCount(ItemList[i].Idx) <= 0)
													{
														ItemList_sorted.Remove(ItemList[i]);
													}
													else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) && Logic.Jewellery.IsConfirmedEnchantFailPreventUsable(ItemList[i], TargetJewel.EnchantLV) && GetSelectCount(ItemList[i].Idx) > 0 )
													{
														DisabledJewelType.Add(ItemList[i].Idx);
													}
													else if( ItemList[i].DBData.BreakCount == 1 && GetSelectCount(ItemList[i].Idx) > 0 )
													{
														JewelizedList.Add(ItemList[i].Idx);
													}
													else if( ItemList[i].DBData.BreakCount == 0
														&& GetSelectCount(ItemList[i].Idx) > 0)
													{
														FailPreventDimmedList.Add(ItemList[i].Idx);
													}
												}
											}
											else
											{
												for( i = 0; i < ItemList.Count; ++i )
												{
													if( GetSelectCount(ItemList[i].Idx) <= 0)
													{
														ItemList_sorted.Remove(ItemList[i]);
													}
													else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) && Logic.Jewellery.IsConfirmedEnchantFailPreventUsable(ItemList[i], TargetJewel.EnchantLV) && GetSelectCount(ItemList[i].Idx) > 0 )
													{
														DisabledJewelType.Add(ItemList[i].Idx);
													}
													else if( ItemList[i].DBData.BreakCount == 0 && GetSelectCount(ItemList[i].Idx) > 0 )
													{
														JewelizedList.Add(ItemList[i].Idx);
													}
													else if( ItemList[i].DBData.BreakCount == 1 && GetSelectCount(ItemList[i].Idx) > 0 )
													{
														FailPreventDimmedList.Add(ItemList[i].Idx);
													}
												}
											}
										}
										else
										{
											for( i = 0; i < ItemList.Count; ++i )
											{
												if( GetSelectCount(ItemList[i].Idx) <= 0)
												{
													ItemList_sorted.Remove(ItemList[i]);
												}
												else if( ItemList[i].DBData.BreakCount == 1 && ItemList[i].DBData.EnchantLevel > TargetJewel.EnchantLV && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													DisabledJewelType.Add(ItemList[i].Idx);
												}
												else if( Logic.Jewellery.IsFailPrevent(ItemList[i]) && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													JewelizedList.Add(ItemList[i].Idx);
												}
												else if( ItemList[i].DBData.BreakCount == 1 && ItemList[i].DBData.EnchantLevel < TargetJewel.EnchantLV && GetSelectCount(ItemList[i].Idx) > 0 )
												{
													FailPreventDimmedList.Add(ItemList[i].Idx);
												}
												else if( ItemList[i].DBData.BreakCount == 0
													&& Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), ItemList[i]) == false
													&& GetSelectCount(ItemList[i].Idx) > 0
													&& Logic.Jewellery.IsFailPrevent(ItemList[i]) == false)
												{
													CorrectionJewelList.Add(ItemList[i].Idx);
												}
											}
										}
									}
									break;
								}
							}
						}
						break;
					// hasMat is set before the null check, so it is true for Compose even without
					// the widget.
					case eMenuTabCategory.Compose:
						hasMat = true;

						if( _wigCompose != null )
						{
							ItemList.RemoveAll(v => v.SubCategory == ItemSubCategory.IC_Sub_jewellery_FailPrevent);

							// The material list holds one item index per placed unit, so one stack
							// can appear several times.
							List<long> itemList = _wigCompose.GetComposeMaterialList();
							
							ItemList_sorted.AddRange(ItemList);

							if( itemList != null )
							{
								for( int i = 0; i < ItemList.Count; ++i )
								{
									// Reset for each item: the count here is per item, as in
									// Equip.
									selected = 0;
									
									for( int j = 0; j < itemList.Count; ++j )
									{
										Item refItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemList[j]);
										
										if( refItem != null )
										{
											if( itemList[j] == ItemList[i].Idx )
											{
												selected += 1;
												if( ItemList[i].DBData.ItemStack - selected <= 0 )
													ItemList_sorted.Remove(refItem);
											}
										}
									}
								}
							}
						}
						break;
					// Only jewels whose shape is enabled on the box's current page are shown.
					// Shapes outside the five listed are never added.
					case eMenuTabCategory.JewelleryBox:
						if( _wigJewelleryBox != null )
						{
							ItemList.RemoveAll(v => v.SubCategory == ItemSubCategory.IC_Sub_jewellery_FailPrevent);

							// Looks up the page row by the box widget's current page number; its
							// per-shape flags equal 1 when that shape is allowed.
							PParamData_One.Data_JewelleryBox_Page currentPage = PParam.FindData<int, PParamData_One.Data_JewelleryBox_Page>(PParam.Instance.GetAllData_JewelleryBox_Page(), v => v.Page == _wigJewelleryBox.GetCurrentPage());

							for( int i = 0; i < ItemList.Count; ++i )
							{
								bool isContain = false;

								if( ItemList[i].SubCategory == ItemSubCategory.IC_Sub_jewellery_Quardrangle )
								{
									if( currentPage.Quardrangle == 1 )
										isContain = true;
								}
								else if( ItemList[i].SubCategory == ItemSubCategory.IC_Sub_jewellery_Triangle )
								{
									if( currentPage.Triangle == 1 )
										isContain = true;
								}
								else if( ItemList[i].SubCategory == ItemSubCategory.IC_Sub_jewellery_Circle )
								{
									if( currentPage.Circle == 1)
										isContain = true;
								}
								else if( ItemList[i].SubCategory == ItemSubCategory.IC_Sub_jewellery_Pentagon )
								{
									if( currentPage.Pentagon == 1)
										isContain = true;
								}
								else if( ItemList[i].SubCategory == ItemSubCategory.IC_Sub_jewellery_Octagon )
								{
									if( currentPage.Octagon == 1)
										isContain = true;
								}

								if( isContain )
									ItemList_sorted.Add(ItemList[i]);
							}
						}
						break;
				}

				ItemList.Clear();
				ItemList.AddRange(ItemList_sorted);
				
				// The grid widget gets the visible items plus the highlighted subcategory and the
				// five id lists in a fixed order. Swapping arguments would change how slots are
				// grouped.
				wig_haveItemArea.SortingByActive(ItemList, equipJewelType, DisabledJewelType, JewelizedList, FailPreventDimmedList, CorrectionJewelList, BrokenJewelList, hasMat);
			}
			
			// The callbacks are bound again on each build, so the grid always calls back into this
			// window's handlers.
			wig_haveItemArea.SetSlotCallback(_slotTouchCallbackInHaveItemArea, _slotRefreshCallbackInHaveItemArea, _slotUpdateDataCallbackInHaveItemArea);
			wig_haveItemArea.BuildHaveItemGrid(ItemList);
			// The argument is ignored; the call just refreshes the bag counter while the window is
			// active.
			_changeInventorySize(0);
		}

		/// <summary>
		/// Sorts the list in place with the tab's stored settings. The jewel flag is taken from the
		/// current tab, which equals tab at the only call site.
		/// </summary>
		private void _itemSort(eTabCategory tab, ref List<Item> list)
		{
			ItemSortType sortingType = _currentSorting[tab].Type;
			bool isAscending = _currentSorting[tab].Order > 0;
			
			Singleton<Account>.Instance.ItemContainer.GetSortBySortType(sortingType, isAscending, ref list, true, true, _curr_tabCategory == eTabCategory.Jewel);
		}
			
		/// <summary>
		/// Clears new marks on the current tab, stores the choice for that tab only and rebuilds,
		/// so other tabs keep their own sorting.
		/// </summary>
		private void _sortCallback(ItemSortType type, int order)
		{
			_updateTabBadge(_curr_tabCategory, true);
			
			_currentSorting[_curr_tabCategory].Type = type;
			_currentSorting[_curr_tabCategory].Order = order;
			
			BuildHaveItemGrid();
		}

		/// <summary>
		/// Rebuilds the grid only when the updated item still exists in the container; an item
		/// missing from the container leaves the grid unchanged.
		/// </summary>
		public void OnUseItemFromLobby(Shared.ItemData update_item)
		{
			Item item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(update_item.ItemIdx);
			if(null == item)
			{
				return;
			}
			BuildHaveItemGrid();
		}
		
		/// <summary>
		/// Used after most changes: rebuilds the grid, then refreshes the jewel tab badge and the
		/// bag badge.
		/// </summary>
		public void RefreshInvenInfos()
		{
			BuildHaveItemGrid();
			_updateTabBadge();
		}

		public void OnTouchedItem(long touchItemIdx)
		{
			_touchedItemIdx = touchItemIdx;
		}

		/// <summary>
		/// Handles a tap on a grid slot. A dimmed slot in the equip or enchant panel gets a message
		/// saying why it can't be used and stops, unless no rule matches. Otherwise a detail popup
		/// opens for the item's category, or the tap feeds a compose or enchant socket.
		/// </summary>
		private void _slotTouchCallbackInHaveItemArea(ItemSlot slot)
		{
			// Empty cells and items no longer in the container are ignored.
			if(slot.RefItemCellData == null || slot.RefItemCellData.isEmpty)
				return;
			
			Item refItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

			if( refItem == null )
				return;

			#region 능력치 쪽 개조
			if( CurrentMenuCategory == eMenuTabCategory.Equip )
			{
				// In the equip panel a dimmed slot always returns: the message says whether to
				// pick a socket first or that the jewel does not fit the chosen socket.
				if( slot.GetDimmed() )
				{
					if( objJewelleryEquip.GetSelectedSocketNumber() == -1 )
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_SELECT_INSTALL);
						return;
					}
					else if( objJewelleryEquip.IsCanInsert((ItemSubCategory)refItem.Data.SubCategory) == false )
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_INSTALL_MSG);
						return;
					}
					return;
				}
				else
				{
					// Tapping a checked slot undoes it. A jewel is pulled out of the socket, and a
					// checked equipment item is released through Refresh.
					if( slot.IsChecked() || slot.IsChecked_2() )
					{
						slot.SetChecked(false);
						slot.SetChecked_2(false);
						if( refItem.Data.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_jewellery )
						{
							objJewelleryEquip.InsertJewel(Constants.INVALID_ITEM_IDX);
							return;
						}
						else
						{
							Refresh(Constants.INVALID_ITEM_IDX);
						}

						return;
					}
				}
			}
			else if( CurrentMenuCategory == eMenuTabCategory.Enchant )		// Touch
			{
				// A dimmed jewel that passes every check below falls through to the popup code
				// after the region, just like an undimmed slot.
				if( slot.GetDimmed() )
				{
					if( refItem.Data.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_jewellery && _wigEnchant != null )
					{
						Item TargetJewel = _wigEnchant.GetTargetItem();
						WigJewelleryEnchant.STAGE curretnStage = _wigEnchant.GetStage();
						switch( curretnStage )
						{
							case WigJewelleryEnchant.STAGE.EMPTY:
								// Without a target, max-level, broken and fail-prevent jewels each
								// get their own message, in that order. Confirmed enchant checks
								// broken first and uses the shared level constant.
								if( _wigEnchant.IsConfirmEnchant() == false )
								{
									if( refItem.EnchantLV >= Logic.Jewellery.GetMaxJewelEnchantLv() )
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_MAX_RANK_FULL);
										return;
									}
									else if( Logic.Jewellery.IsBroken(refItem) == true )
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_BROKEN_MSG);
										return;
									}
									else if( Logic.Jewellery.IsFailPrevent(refItem) == true )
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAILPREVENT_NOT_ENCHANT);
										return;
									}
								}
								else
								{
									if( Logic.Jewellery.IsBroken(refItem) == true )
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_BROKEN_MSG);
										return;
									}
									else if( refItem.EnchantLV >= PParam.Instance.GetData_ShareConstant((int)PParam3.PParamData_One._ID_ShareConstant.CONFIRMED_ENCHANT_POSSIBLE_ENCHANT_LEVEL_STANDARD).Value )
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAIL_REASON_MAX_LEVEL);
										return;
									}
									else if( Logic.Jewellery.IsFailPrevent(refItem) == true )
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAILPREVENT_NOT_ENCHANT);
										return;
									}
								}
								break;
							case WigJewelleryEnchant.STAGE.TARGET_SET:
								// Once a target is set, fail-prevent and broken jewels are
								// rejected. Unbroken ones must be valid enchant material and not
								// locked.
								if( Logic.Jewellery.IsFailPrevent(refItem) == true )
								{
									SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAILPREVENT_NOT_ADD);
									return;
								}
								else if( Logic.Jewellery.IsBroken(refItem) == false )
								{
									if( Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), refItem) == false )
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_MATERIAL_TYPE_DIFFERENT);
										return;
									}
									else if( refItem.IsLock == true )
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_COMMON_FIXED);
										return;
									}
								}
								else
								{
									SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAILPREVENT_NOT_ADD);
									return;
								}
								break;
							case WigJewelleryEnchant.STAGE.ENCHANT_MATERIAL_SET:
								if( _wigEnchant.IsConfirmEnchant() == true )
								{
									// Same config-row lookup as in BuildHaveItemGrid, keyed on the
									// target's enchant level.
									Data_JewelleryConfirmedEnchant confirmedEnchant = PParam.FindData<int, PParamData_One.Data_JewelleryConfirmedEnchant>(
										PParam.Instance.GetAllData_JewelleryConfirmedEnchant(),
										v => v.TargetEnchantLvMin <= TargetJewel.EnchantLV && !(v.TargetEnchantLvMax < TargetJewel.EnchantLV)
									 );

									// Broken jewels are refused when the row disallows them
									// (BreakJewelleryUse 0).
									if( Logic.Jewellery.IsBroken(refItem) == true
										&& confirmedEnchant.BreakJewelleryUse == 0)
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAILPREVENT_SMALL_MAT);
										return;
									}
									else if( Logic.Jewellery.IsFailPrevent(refItem) == true
										&& Logic.Jewellery.IsConfirmedEnchantFailPreventUsable(refItem, TargetJewel.EnchantLV) == false)
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_CONFIRM_ENCHANT_MSG);
										return;
									}
									else if( Logic.Jewellery.IsFailPrevent(refItem) == true 
										|| Logic.Jewellery.IsBroken(refItem) == true )
									{
										if( Logic.Jewellery.IsBroken(refItem) == true && TargetJewel.EnchantLV < Logic.Jewellery.GetEnchantUncorrLv() )
										{
											if( Logic.Jewellery.IsFailPreventUsable(refItem, TargetJewel.EnchantLV) == false )
											{
												SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_LEVEL_MISSMATCH);
												return;
											}
										}
										else
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAILPREVENT_NOT_ADD);
											return;
										}
									}

									if( Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), refItem) == false )
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_MATERIAL_TYPE_DIFFERENT);
										return;
									}
									else if( refItem.IsLock == true )
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_COMMON_FIXED);
										return;
									}

									List<int> leftSocketItemStackList = _wigEnchant.GetLeftSocketStackList();

									int sum = 0;

									foreach( int socketStack in leftSocketItemStackList )
										sum += socketStack;

									// When the left sockets already hold JewelleryValue units, an
									// unbroken, non-fail-prevent jewel with free units is refused.
									// The required value is passed into the message.
									if( confirmedEnchant.JewelleryValue <= sum )
									{
										if( refItem.DBData.BreakCount == 0 && Logic.Jewellery.IsFailPrevent(refItem) == false && GetSelectCount(refItem.Idx) > 0 )
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAIL_MINIMUM_MATERIAL, confirmedEnchant.JewelleryValue);
											return;
										}
									}
								}
								else if( Logic.Jewellery.HasBigFailProb(TargetJewel.EnchantLV) )
								{
									if( Logic.Jewellery.IsFailPrevent(refItem) == true )
									{
										if( TargetJewel.EnchantLV < Logic.Jewellery.GetEnchantUncorrLv() )
										{
											if( Logic.Jewellery.IsFailPreventUsable(refItem, TargetJewel.EnchantLV) == false )
											{
												SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_LEVEL_MISSMATCH);
												return;
											}
										}
										else
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_USE_CORRECTION_MATERIAL);
											return;
										}
									}
									else if( Logic.Jewellery.IsBroken(refItem) == false )
									{
										if( Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), refItem) == false )
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_MATERIAL_TYPE_DIFFERENT);
											return;
										}
										else if( refItem.IsLock == true )
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_COMMON_FIXED);
											return;
										}
									}
									else
									{
										if( TargetJewel.EnchantLV < Logic.Jewellery.GetEnchantUncorrLv() )
										{
											if( refItem.EnchantLV < TargetJewel.EnchantLV )
											{
												SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_LEVEL_MISSMATCH);
												return;
											}
											else if( refItem.IsLock == true )
											{
												SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_COMMON_FIXED);
												return;
											}
										}
										else
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_USE_CORRECTION_MATERIAL);
											return;
										}
									}
								}
								else
								{
									// Classic enchant at a low failure chance: fail-prevent and
									// broken jewels are both refused with the same message.
									if( Logic.Jewellery.IsFailPrevent(refItem) == true )
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAILPREVENT_NOT_ADD_SMALL_PROB);
										return;
									}
									else if( Logic.Jewellery.IsBroken(refItem) == false )
									{
										if( Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), refItem) == false )
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_MATERIAL_TYPE_DIFFERENT);
											return;
										}
										else if( refItem.IsLock == true )
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_COMMON_FIXED);
											return;
										}
									}
									else
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAILPREVENT_NOT_ADD_SMALL_PROB);
										return;
									}
								}
								break;
							case WigJewelleryEnchant.STAGE.CORRECTION_MATERIAL_SET:
								if( _wigEnchant.IsConfirmEnchant() == true )
								{
									Data_JewelleryConfirmedEnchant confirmedEnchant = PParam.FindData<int, PParamData_One.Data_JewelleryConfirmedEnchant>(
										PParam.Instance.GetAllData_JewelleryConfirmedEnchant(),
										v => v.TargetEnchantLvMin <= TargetJewel.EnchantLV && !(v.TargetEnchantLvMax < TargetJewel.EnchantLV)
									 );

									if( Logic.Jewellery.IsBroken(refItem) == true
										&& confirmedEnchant.BreakJewelleryUse == 0)
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAILPREVENT_SMALL_MAT);
										return;
									}
									else if( Logic.Jewellery.IsFailPrevent(refItem) == true
										&& Logic.Jewellery.IsConfirmedEnchantFailPreventUsable(refItem, TargetJewel.EnchantLV) == false)
									{
										SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_CONFIRM_ENCHANT_MSG);
										return;
									}
									else
									{
										// Confirmed enchant totals the units in the right sockets
										// as well, to test against the row's AbradantValue.
										List<int> rightSocketItemStackList = _wigEnchant.GetRightSocketStackList();

										int sum = 0;

										foreach( int socketStack in rightSocketItemStackList )
											sum += socketStack;
										
										if( Logic.Jewellery.IsFailPrevent(refItem) == true
											|| Logic.Jewellery.IsBroken(refItem) == true )
										{
											// With the right-side total at AbradantValue or more,
											// further fail-prevent or broken items are refused.
											// The message shows JewelleryValue.
											if( sum >= confirmedEnchant.AbradantValue )
											{
												SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAIL_MINIMUM_MATERIAL, confirmedEnchant.JewelleryValue);
												return;
											}
										}

										{
											if( Logic.Jewellery.IsFailPrevent(refItem) == true
												|| Logic.Jewellery.IsBroken(refItem) == true )
											{
												if( Logic.Jewellery.IsBroken(refItem) == true
													&& TargetJewel.EnchantLV < Logic.Jewellery.GetEnchantUncorrLv() )
												{
													if ( Logic.Jewellery.IsFailPreventUsable(refItem, TargetJewel.EnchantLV) == false )
													{
														SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_LEVEL_MISSMATCH);
														return;
													}
												}
												else
												{
													SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAILPREVENT_NOT_ADD);
													return;
												}
											}

											if( Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), refItem) == false )
											{
												SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_MATERIAL_TYPE_DIFFERENT);
												return;
											}
											else if( refItem.IsLock == true )
											{
												SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_COMMON_FIXED);
												return;
											}

											List<int> leftSocketItemStackList = _wigEnchant.GetLeftSocketStackList();

											int sum2 = 0;

											foreach( int socketStack2 in leftSocketItemStackList )
												sum2 += socketStack2;

											if( confirmedEnchant.JewelleryValue <= sum2 )
											{
												if( TargetJewel.DBData.BreakCount == 0 && Logic.Jewellery.IsFailPrevent(refItem) == false && GetSelectCount(refItem.Idx) > 0 )
												{
													SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_FAIL_MINIMUM_MATERIAL, confirmedEnchant.JewelleryValue);
													return;
												}
											}
										}
									}
								}
								else
								{
									// Classic correction stage. A fail-prevent item must suit the
									// target level, a broken jewel must be at least the target
									// level below the uncorrectable level, and any other jewel
									// must be unlocked enchant material.
									if( Logic.Jewellery.IsFailPrevent(refItem) == true )
									{
										if( Logic.Jewellery.IsFailPreventUsable(refItem, TargetJewel.EnchantLV) == false )
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage("@@레벨에 맞지않는 강화대실패용!!", "");
											return;
										}
									}
									else if( Logic.Jewellery.IsBroken(refItem) == false )
									{
										if( Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), refItem) == false )
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_MATERIAL_TYPE_DIFFERENT);
											return;
										}
										else if( refItem.IsLock == true )
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_COMMON_FIXED);
											return;
										}
									}
									else
									{
										if( TargetJewel.EnchantLV < Logic.Jewellery.GetEnchantUncorrLv() )
										{
											if( refItem.EnchantLV < TargetJewel.EnchantLV )
											{
												SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_LEVEL_MISSMATCH);
												return;
											}
											else if( refItem.IsLock == true )
											{
												SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_COMMON_FIXED);
												return;
											}
										}
										else
										{
											SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_USE_CORRECTION_MATERIAL);
											return;
										}
									}
								}
								break;
						}
					}
				}
			}
			#endregion


			// Popups are created on the main UI's middle layer under fixed names. Those names must
			// match the ones CloseDetailInfo destroys.
			var b = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			var isPotion = false;
			string strNameSpace = string.Empty;
			
			if( refItem.MainCategory == ItemMainCategory.IC_Main_UseItem )
				isPotion = true;

			// Usable items open the potion popup, in equipped mode when the item's PParamID is in
			// the hero's quick slots.
			if( isPotion == true)
			{
				CloseDetailInfo(true, false);

				strNameSpace = "PotionDetailInfo_Have";

				PotionDetailInfo potionWnd = b.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, strNameSpace);

				potionWnd.SetPotionDetailInfo(refItem);
				potionWnd.SetCallbackClose(() =>
				{
					// Closing the potion popup refreshes the equip panel's sockets.
					objJewelleryEquip.SocketsRefresh();
				});
				

				if (Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Exists(v => v == refItem.PParamID))
					potionWnd.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_EQUIPED_POTION);
				else
					potionWnd.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_HAVE_POTION);
			}
			else if( refItem.MainCategory == ItemMainCategory.IC_Main_Equipment )
			{
				if( CurrentMenuCategory == eMenuTabCategory.Equip )
				{
					// In the equip panel a checked equipment slot only triggers Refresh(0), which
					// keeps the touched index and rebuilds instead of opening a popup.
					if( slot.IsChecked() || slot.IsChecked_2() )
					{
						Refresh(0);
						return;
					}
				}

				// Equipped items use the equip popup name and close only the equip set. Unequipped
				// items use the have name and close only the have set, so one of each can be open.
				if( refItem.IsEquipped() == true )
				{
					strNameSpace = "ItemDetailInfo_Equip";
					CloseDetailInfo(false, true);
				}
				else
				{
					strNameSpace = "ItemDetailInfo_Have";
					CloseDetailInfo(true, false);
				}

				var detailInfo = b.CreateUI<ItemDetailInfo>("UIPrefab_ItemDetailInfo", Manager.Layer.MIDDLE, 0, strNameSpace);
				var itemWigDetail = detailInfo.GetComponent<WigItemDetailInfo>();

				if( CurrentMenuCategory == eMenuTabCategory.Enchant ) // 강화 처리
				{
					detailInfo.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_SOCKET);
					
					detailInfo.SetWindow(eWindowID);
					detailInfo.SetItemDetailInfo(refItem);
					detailInfo.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_SOCKET);
					detailInfo.SetSocketInfos();
				}
				else
				{
					if( refItem.IsEquipped() == true )
					{
						detailInfo.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_WORK_ITEM);
						detailInfo.SetWindow(eWindowID);
						detailInfo.SetItemDetailInfo(refItem);
						detailInfo.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_WORK_ITEM);
					}
					else
					{
						// This branch is only reached for equipment, so isActive is true here.
						bool isActive = refItem.MainCategory == ItemMainCategory.IC_Main_Equipment;
						detailInfo.SetItemDetailInfo(refItem);
						detailInfo.SetWindow(eWindowID);
						detailInfo.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_WORK_ITEM, isActive);
					}
					
					_touchedItemIdx = refItem.Idx;
				}

				// Locked items can't be sold or decomposed, and the lock button shows the current
				// state.
				detailInfo.SetSellButtonEnable(!refItem.IsLock);
				detailInfo.SetDecomposeButtonEnable(!refItem.IsLock);
				itemWigDetail.SetLockButtonState(refItem.IsLock);

				detailInfo.SetCloseCallback(() =>											
				{
					// Returns without touching the slot when the World or PParam singleton is
					// already gone.
					if(SingletonMB<World>.Instance == null || PParam.Instance == null)
						return;
					

					slot.Refresh();
				});
				detailInfo.SetRefreshCallback(() =>		
				{
					slot.Refresh();					
				});
			}
			else
			{
				// Other items (materials, consumables and others): the popup or action depends on
				// the open panel, and the slot is repainted afterwards.
				CloseDetailInfo(true, false);

				switch( _curr_menuCategory )
				{
					case eMenuTabCategory.Equip:
					{
						strNameSpace = "PotionDetailInfo_Have";

						PotionDetailInfo potionWnd = b.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, strNameSpace);

						potionWnd.SetPotionDetailInfo(refItem);

						if( refItem.MainCategory == ItemMainCategory.IC_Main_Material )
						{
							//交換 가능 아이템
							if (refItem.SubCategory == ItemSubCategory.IC_Sub_CostumePiece ||
								refItem.SubCategory == ItemSubCategory.IC_Sub_RidePiece ||
								refItem.SubCategory == ItemSubCategory.IC_Sub_FairyPiece)
							{
								potionWnd.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_EXCHANGEABLE_MATERIAL);
							}
							else if (refItem.Data.MiddleCategory == (int) ItemMiddleCategory.IC_Middle_jewellery)
							{
								// 보석 장착.
								_touchedItemIdx = refItem.Idx;
								potionWnd.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_JEWEL_ITEM);
								// Changes made in the jewel popup repaint this slot and rebuild
								// the grid, so counts and dimming follow.
								potionWnd.SetRefreshCallback(() =>
								{
									slot.Refresh();
									RefreshInvenInfos();
								});
								
								if (_curr_menuCategory == eMenuTabCategory.Enchant)
								{
									if (potionWnd.IsLocked())
									{
										potionWnd.ForceBtnEquipEnable(_wigEnchant.GetTargetItem() == null);
									}
								}
							}
							else
							{
								potionWnd.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_MATERIAL_ITEM);
							}
						}
						else if (refItem.SubCategory == ItemSubCategory.IC_Sub_RelicItemBox)
						{
							potionWnd.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_RELIC_ITEM);
						}
						else if (refItem.MainCategory == ItemMainCategory.IC_Main_Consume)
						{
							potionWnd.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_CONSUME_ITEM);
						}

						// Positions the popup as for a held potion, whatever mode was chosen
						// above.
						potionWnd.SetForcePosition(PotionDetailInfo.DISPLAY_MODE.DM_HAVE_POTION);

						break;
					}
					case eMenuTabCategory.Enchant:
					{
						if (refItem.MainCategory == ItemMainCategory.IC_Main_Material &&
							refItem.MiddleCategory == ItemMiddleCategory.IC_Middle_jewellery)
						{
							// In the enchant panel a tap on a jewel hands it to the enchant widget
							// instead of opening a popup.
							_wigEnchant.SetSocketInfo(refItem);
						}
						break;
					}
					case eMenuTabCategory.Compose:
					{
						if (refItem.MainCategory == ItemMainCategory.IC_Main_Material &&
						    refItem.MiddleCategory == ItemMiddleCategory.IC_Middle_jewellery)
						{
							if (refItem.IsLock)
							{
								SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_COMMON_FIXED);
							}
							else
							{
								// Nothing is added once every compose slot is reserved. Jewels
								// with an enchant level of 1 or more need a Yes in the warning
								// box, and only Yes adds the jewel.
								if (_wigCompose.isFullReserved() == false)
								{
									if (refItem.EnchantLV >= 1)
									{
										var showCheckMessage =
											SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_WARNING), StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_WARNING), eMessageBox.YesNo,
												"SndUI_Popup_01", 6, true, 980);

										showCheckMessage.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES),
											() =>
											{
												RefreshComposeUI(refItem.Idx, false);
											});

										showCheckMessage.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
									}
									else
									{
										RefreshComposeUI(refItem.Idx, false);
									}
								}
							}
						}
						break;
					}
					case eMenuTabCategory.JewelleryBox:
					{
						strNameSpace = "PotionDetailInfo_Have";
						PotionDetailInfo potionWnd = b.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, strNameSpace);

						potionWnd.SetPotionDetailInfo(refItem);

						if( refItem.MainCategory == ItemMainCategory.IC_Main_Material &&
						    refItem.Data.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_jewellery )
						{
							_touchedItemIdx = refItem.Idx;
							potionWnd.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_JEWEL_ITEM);
							potionWnd.SetRefreshCallback(() =>
							{
								slot.Refresh();
								RefreshInvenInfos();
							});
							// In the box panel the jewel popup's equip button is always enabled.
							potionWnd.ForceBtnEquipEnable(true);
						}

						potionWnd.SetForcePosition(PotionDetailInfo.DISPLAY_MODE.DM_HAVE_POTION);
						break;
					}
				}

				slot.Refresh();
			}
		}
		
		/// <summary>
		/// Paints one slot from its cell data. It fills in item info, badges, the stat gain over
		/// the equipped item and period state, then sets the dim state from the active panel and,
		/// in the enchant panel, from its stage.
		/// </summary>
		private void _slotRefreshCallbackInHaveItemArea(ItemSlot slot)
		{
			// Empties the slot first, so a reused cell shows nothing stale when it returns early.
			slot.EmptySlot();

			if(slot.RefItemCellData == null)
			{
				return;
			}

			if(slot.RefItemCellData.isEmpty)
			{
				return;
			}

			Item refItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);
			
			if(refItem == null)
				return;
			
			if( refItem.MainCategory == ItemMainCategory.IC_Main_Equipment )
			{
				// Equipment shows its full stack, level, sockets, lock and whether the current
				// hero can wear it. The check mark comes from the equip or enchant widget.
				slot.SetInfo(refItem.Idx, refItem.SubGrade, refItem.Data, refItem.ItemStack, refItem.EnchantLV, (int)refItem.ExtraLevel, ItemHelper.IsEnchantMax(refItem));
				slot.SetNowEquip(refItem.IsEquipped());
				slot.SetLock(refItem.IsLock);
				slot.SetClass((int)Singleton<Account>.Instance.CurrentHeroID != refItem.Data.EquipHero, (PParamData_One._ID_Hero)refItem.Data.EquipHero);
				
				slot.SetSockets(refItem);

				if( CurrentMenuCategory == eMenuTabCategory.Equip )
				{
					slot.SetChecked(objJewelleryEquip.CheckIsSet(refItem.Idx));
				}
				else if( CurrentMenuCategory == eMenuTabCategory.Enchant )
				{
					slot.SetChecked(_wigEnchant.CheckIsSet(refItem));
				}
			}
			else if( refItem.Data.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_jewellery )
			{
				// Jewels show the count still free. For a stack of 5 with 2 units in enchant
				// sockets the slot shows 3.
				int selectCount = GetSelectCount(refItem.Idx);
				
				slot.SetInfo(refItem.Idx, refItem.SubGrade, refItem.Data, selectCount, refItem.EnchantLV, (int)refItem.ExtraLevel, false);
				
				slot.SetLock(refItem.IsLock);
				slot.SetClass(false, (PParamData_One._ID_Hero)0);
				
				if( CurrentMenuCategory == eMenuTabCategory.Equip )
				{
					slot.SetChecked(objJewelleryEquip.CheckIsSet(refItem.Idx));
				}

				// A new item shows the New badge; otherwise an active badge shows Always; else the
				// badge is hidden.
				BadgeState state = BadgeState.Hide;
				
				if (refItem.IsNewItem())
					state = BadgeState.New;
				else if (refItem.IsActiveBadge)
					state = BadgeState.Always;
				
				slot.SetBadge(state);
			}
			else
			{
				slot.SetInfo(refItem.Idx, refItem.SubGrade, refItem.Data, refItem.ItemStack, 0, 0, false);
				slot.SetClass(false, (PParamData_One._ID_Hero)0);
			}
			
			slot.StartCoolTime();
			slot.SetSelected(slot.RefItemCellData.selected);

			if( refItem.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment )
			{
				List<Item> equipItem = Singleton<Account>.Instance.ItemContainer.GetEquipItemList();
				
				if( equipItem != null )
				{
					// Compares against the equipped item in the same middle and subcategory. For
					// example, equipped 1200 and candidate 1500 show an increase of 300; equal or
					// lower shows none.
					var equipSamePartItem = equipItem.Find( v => v.MiddleCategory == refItem.MiddleCategory && v.SubCategory == refItem.SubCategory );
					int equipItemBattlePower = ItemHelper.GetBattlePowerByItem(equipSamePartItem);
					int nextItemBattlePower = ItemHelper.GetBattlePowerByItem(refItem);
					
					if( equipItemBattlePower < nextItemBattlePower )
						slot.SetStatIncrement(true, nextItemBattlePower - equipItemBattlePower);
					else
						slot.SetStatIncrement(false, 0);
				}
			}

			// Outside select mode, a slot is dimmed only when the item can neither be equipped by
			// the current hero nor merged.
			bool isEnableEquip = ItemHelper.IsEnableEquip(slot.RefItemCellData.pParamID, Singleton<Account>.Instance.CurrentHeroID);
			bool isEnableMerge = (refItem.Data.MainCategory == (int)ItemMainCategory.IC_Main_Equipment ||
				refItem.Data.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_Consume ||
			                     refItem.Data.MainCategory == (int)ItemMainCategory.IC_Main_Scroll);

			if (wig_haveItemArea.IsItemSelectMode == false)
			{
				slot.SetDimmed((!isEnableEquip) && (!isEnableMerge));
			}

			if (refItem.IsEquipped() || (false == isEnableEquip))
				slot.SetStatIncrement(false, 0);

			// An expired timed item is dimmed and marked ended. A running timed item keeps the
			// earlier dim state, and a non-timed item clears the ended mark.
			if (refItem.IsPeriod())
			{
				if (refItem.IsPeriodEnd())
				{
					slot.SetPeriodEnd(true);
					slot.SetDimmed(true);
				}
			}
			else
			{
				slot.SetPeriodEnd(false);
			}

			// Panel rules run last, so their SetDimmed calls override the general dimming above,
			// including the expired-period dimming.
			if( CurrentMenuCategory == eMenuTabCategory.Equip )		// Dimmed 처리
			{
				if( refItem.Data.MainCategory == (int)ItemMainCategory.IC_Main_Equipment
					|| refItem.Data.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_jewellery )
				{
					slot.SetDimmed(!objJewelleryEquip.IsCanInsert((ItemSubCategory)refItem.Data.SubCategory));
				}
			}
			else if( CurrentMenuCategory == eMenuTabCategory.Enchant )
			{
				if( refItem.Data.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_jewellery )
				{

					Item TargetJewel = _wigEnchant.GetTargetItem();
					bool isConfirmEnchant = _wigEnchant.IsConfirmEnchant();
					WigJewelleryEnchant.STAGE currentSatge = _wigEnchant.GetStage();
					switch( currentSatge )
					{
						// The enchant-panel dimming mirrors the tap checks for each stage, so a
						// dimmed jewel is one whose tap would produce a message.
						case WigJewelleryEnchant.STAGE.EMPTY:
							if( isConfirmEnchant == false )
							{
								if( refItem.EnchantLV >= Logic.Jewellery.GetMaxJewelEnchantLv() )
								{
									slot.SetDimmed(true);
								}
								else if( Logic.Jewellery.IsFailPrevent(refItem) == true )
								{
									slot.SetDimmed(true);
								}
								else
								{
									slot.SetDimmed(Logic.Jewellery.IsBroken(refItem));
								}
							}
							else
							{
								if( refItem.EnchantLV >= PParam.Instance.GetData_ShareConstant((int)PParam3.PParamData_One._ID_ShareConstant.CONFIRMED_ENCHANT_POSSIBLE_ENCHANT_LEVEL_STANDARD).Value )
								{
									slot.SetDimmed(true);
								}
								else if( Logic.Jewellery.IsFailPrevent(refItem) == true )
								{
									slot.SetDimmed(true);
								}
								else
								{
									slot.SetDimmed(Logic.Jewellery.IsBroken(refItem));
								}
							}
							break;
						case WigJewelleryEnchant.STAGE.TARGET_SET:
							if( Logic.Jewellery.IsFailPrevent(refItem) == true )
							{
								slot.SetDimmed(true);
							}
							else if( Logic.Jewellery.IsBroken(refItem) == false )
							{
								// Unbroken jewels use _SetDimmed: valid material is dimmed only
								// when locked, a jewel of another subcategory is dimmed, and
								// anything else follows the lock.
								_SetDimmed(slot, refItem, true, true, true);
							}
							else
								slot.SetDimmed(true);

							break;
						case WigJewelleryEnchant.STAGE.ENCHANT_MATERIAL_SET:
							if( isConfirmEnchant == false )
							{
								if( Logic.Jewellery.HasBigFailProb(TargetJewel.EnchantLV) )
								{
									if( Logic.Jewellery.IsFailPrevent(refItem) == true )
									{
										slot.SetDimmed(!Logic.Jewellery.IsFailPreventUsable(refItem, TargetJewel.EnchantLV));
									}
									else if( Logic.Jewellery.IsBroken(refItem) == false )
									{
										if( _wigEnchant.GetLeftSocketListCount() >= Logic.Jewellery.GetMaxEnchantMaterialCount() )
											slot.SetDimmed(true);
										else
										{
											_SetDimmed(slot, refItem, true, true, true);
										}
									}
									else
									{
										// A broken jewel is offered only while the right sockets
										// hold fewer items than the left ones, and, below the
										// uncorrectable level, only when it is at least the
										// target's level and unlocked.
										if( _wigEnchant.GetRightSocketListCount() >= _wigEnchant.GetLeftSocketListCount() )
											slot.SetDimmed(true);
										else if( TargetJewel.EnchantLV < Logic.Jewellery.GetEnchantUncorrLv() )
										{
											if( refItem.EnchantLV < TargetJewel.EnchantLV )
												slot.SetDimmed(true);
											else
											{
												slot.SetDimmed(refItem.IsLock);
											}
										}
										else
											slot.SetDimmed(true);
									}
								}
								else
								{
									if( Logic.Jewellery.IsFailPrevent(refItem) == true )
									{
										slot.SetDimmed(true);
									}
									else if( Logic.Jewellery.IsBroken(refItem) == false )
									{
										if (!_wigEnchant.IsConfirmEnchant() 
											&& _wigEnchant.GetLeftSocketListCount() >= Logic.Jewellery.GetMaxEnchantMaterialCount())
											slot.SetDimmed(true);
										else
										{
											_SetDimmed(slot, refItem, true, true, true);
										}
									}
									else
									{
										slot.SetDimmed(true);
									}
								}
							}
							else
							{
								List<int> leftSocketItemStackList = _wigEnchant.GetLeftSocketStackList();
								
								int sum = 0;
								
								foreach( int socketStack in leftSocketItemStackList )
									sum += socketStack;

								var requriedMaterialCount = PParam.FindData<int, Data_JewelleryConfirmedEnchant>
									(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), v => v.TargetEnchantLvMin <= TargetJewel.EnchantLV && !(v.TargetEnchantLvMax < TargetJewel.EnchantLV));

								// Once the left units reach JewelleryValue, only usable
								// fail-prevent items and, if the row allows, broken jewels at or
								// above the target level stay available, and then only while
								// unlocked.
								if( sum >= requriedMaterialCount.JewelleryValue )
								{
									if( Logic.Jewellery.IsConfirmedEnchantFailPreventUsable(refItem, TargetJewel.EnchantLV) == true)
									{
										slot.SetDimmed(refItem.IsLock);
									}
									else if( Logic.Jewellery.IsBroken(refItem) == true
										&& requriedMaterialCount.BreakJewelleryUse == 1)
									{
										if( refItem.EnchantLV < TargetJewel.EnchantLV )
											slot.SetDimmed(true);
										else
										{
											slot.SetDimmed(refItem.IsLock);
										}
									}
									else
									{
										slot.SetDimmed(true);
									}
								}
								else
								{
									if( Logic.Jewellery.IsFailPrevent(refItem) == true )
									{
										slot.SetDimmed(true);
									}
									else if( Logic.Jewellery.IsBroken(refItem) == false )
									{
										if (!_wigEnchant.IsConfirmEnchant() 
											&& _wigEnchant.GetLeftSocketListCount() >= Logic.Jewellery.GetMaxEnchantMaterialCount())
											slot.SetDimmed(true);
										else
										{
											_SetDimmed(slot, refItem, true, true, true);
										}
									}
									else
									{
										slot.SetDimmed(true);
									}
								}
							}
							break;
						case WigJewelleryEnchant.STAGE.CORRECTION_MATERIAL_SET:
						{
							if (isConfirmEnchant == false)
							{
								if (Logic.Jewellery.IsFailPrevent(refItem) == true)
								{
									if (_wigEnchant.GetRightSocketListCount() >= _wigEnchant.GetLeftSocketListCount())
										slot.SetDimmed(true);
									else if (TargetJewel.EnchantLV < Logic.Jewellery.GetEnchantUncorrLv())
										slot.SetDimmed(!Logic.Jewellery.IsFailPreventUsable(refItem, TargetJewel.EnchantLV));
									else
										slot.SetDimmed(true);
								}
								else if (Logic.Jewellery.IsBroken(refItem) == false)
								{
									if (_wigEnchant.GetLeftSocketListCount() >= Logic.Jewellery.GetMaxEnchantMaterialCount())
										slot.SetDimmed(true);
									else
									{
										_SetDimmed(slot, refItem, true, true, true);
									}
								}
								else
								{
									if (_wigEnchant.GetRightSocketListCount() >= _wigEnchant.GetLeftSocketListCount())
										slot.SetDimmed(true);
									else if (Logic.Jewellery.IsBroken(TargetJewel))
										slot.SetDimmed(true);
									else if (TargetJewel.EnchantLV < Logic.Jewellery.GetEnchantUncorrLv())
									{
										if (refItem.EnchantLV < TargetJewel.EnchantLV)
											slot.SetDimmed(true);
										else
										{
											slot.SetDimmed(refItem.IsLock);
										}
									}
									else
										slot.SetDimmed(true);
								}
							}
							else
							{
								List<int> leftSocketItemStackList = _wigEnchant.GetLeftSocketStackList();
								
								int sum = 0;
								
								foreach( int socketStack in leftSocketItemStackList )
									sum += socketStack;
								
								var requriedMaterialCount = PParam.FindData<int, Data_JewelleryConfirmedEnchant>
									(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), v => v.TargetEnchantLvMin <= TargetJewel.EnchantLV && !(v.TargetEnchantLvMax < TargetJewel.EnchantLV));
								
								if( sum >= requriedMaterialCount.JewelleryValue )
								{
									List<int> rightSocketItemStackList = _wigEnchant.GetRightSocketStackList();
										
									int sum2 = 0;
										
									foreach( int socketStack2 in rightSocketItemStackList )
										sum2 += socketStack2;

									// With the right units at AbradantValue or more, every jewel
									// is dimmed in this stage.
									if( sum2 >= requriedMaterialCount.AbradantValue )
									{
										slot.SetDimmed(true);
									}
									else if( Logic.Jewellery.IsConfirmedEnchantFailPreventUsable(refItem, TargetJewel.EnchantLV) == true)
									{
										slot.SetDimmed(refItem.IsLock);
									}
									else if( Logic.Jewellery.IsBroken(refItem) == true
											 && requriedMaterialCount.BreakJewelleryUse == 1)
									{
										if( refItem.EnchantLV < TargetJewel.EnchantLV )
											slot.SetDimmed(true);
										else
										{
											slot.SetDimmed(refItem.IsLock);
										}
									}
									else
									{
										slot.SetDimmed(true);
									}
								}
								else
								{
									if( Logic.Jewellery.IsFailPrevent(refItem) == true )
									{
										slot.SetDimmed(true);
									}
									else if( Logic.Jewellery.IsBroken(refItem) == false )
									{
										if( !_wigEnchant.IsConfirmEnchant() && _wigEnchant.GetLeftSocketListCount() >= Logic.Jewellery.GetMaxEnchantMaterialCount() )
											slot.SetDimmed(true);
										else
										{
											_SetDimmed(slot, refItem, true, true, true);
										}
									}
									else
									{
										slot.SetDimmed(true);
									}
								}
							}
							break;
						}
					}
				}
			}
			else if (CurrentMenuCategory != eMenuTabCategory.JewelleryBox)
			{
				slot.SetDimmed(refItem.IsLock);
			}
		}
		
		/// <summary>
		/// Dims by material fit. Enchant material for the target is dimmed only when locked (when
		/// includesLock is set). With sameType set, other material whose subcategory differs from
		/// the target's is dimmed. All other cases follow the lock.
		/// </summary>
		private void _SetDimmed( ItemSlot slot, Item refItem, bool sameType = true, bool includesPentagon = true, bool includesLock = true )
		{
			bool lockState = includesLock? refItem.IsLock : false;
			if (Logic.Jewellery.IsEnchantMaterial(_wigEnchant.GetTargetItem(), refItem) == true)
			{
				slot.SetDimmed(lockState);
			}
			else
			{
				if( sameType == true && _wigEnchant.GetTargetSubCategory() != refItem.SubCategory)
				{
					slot.SetDimmed(true);
				}
				else
				{
					slot.SetDimmed(lockState);
				}
			}
			
		}

		/// <summary>
		/// A cell that is not an ItemCellData becomes null through the as cast and is shown empty;
		/// otherwise the slot repaints through the refresh callback.
		/// </summary>
		private void _slotUpdateDataCallbackInHaveItemArea(ItemSlot slot, IReuseCellData cellData)
		{
			ItemCellData itemCellData = cellData as ItemCellData;
			
			slot.RefItemCellData = itemCellData;
			
			if(slot.RefItemCellData == null)
			{
				slot.EmptySlot();
				return;
			}
			
			slot.Refresh();
		}
		
		/// <summary>
		/// Ignored while the window is inactive. Otherwise shows the held item count against the
		/// inventory-size currency.
		/// </summary>
		private void _changeInventorySize(int point)
		{
			if(!IsActive())
				return;
			
			wig_haveItemArea.SetBagSize(Singleton<Account>.Instance.ItemContainer.GetHaveItemCount(),
				Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize), false);
		}
		
		/// <summary>
		/// Offers sort choices by tab. Set sorting appears only for armour, and jewels get just
		/// grade, name and basic. The tab's stored type and order are preselected.
		/// </summary>
		private void _initSortBoxByTab(eTabCategory category)
		{
			List<ItemSortType> filter = new List<ItemSortType>();
			
			switch( category )
			{
				case eTabCategory.Weapon:
					filter.Add(ItemSortType.Jewelry);
					filter.Add(ItemSortType.Grade);
					filter.Add(ItemSortType.Name);
					filter.Add(ItemSortType.Stat);
					filter.Add(ItemSortType.Basic);
					break;
				case eTabCategory.Equip:
					filter.Add(ItemSortType.Jewelry);
					filter.Add(ItemSortType.Grade);
					filter.Add(ItemSortType.Name);
					filter.Add(ItemSortType.Stat);
					filter.Add(ItemSortType.Set);
					filter.Add(ItemSortType.Basic);
					break;
				case eTabCategory.Accessory:
					filter.Add(ItemSortType.Jewelry);
					filter.Add(ItemSortType.Grade);
					filter.Add(ItemSortType.Name);
					filter.Add(ItemSortType.Stat);
					filter.Add(ItemSortType.Basic);
					break;
				case eTabCategory.Jewel:
					filter.Add(ItemSortType.Grade);
					filter.Add(ItemSortType.Name);
					filter.Add(ItemSortType.Basic);
					break;
			}
			
			_itemSorting.Init(filter, _currentSorting[category].Type, _currentSorting[category].Order);
		}
		
		private void _RemoveList(List<long> removeList, long itemIdx)
		{
			if( removeList.Count == 0 )
				return;
			
			for(int i=0; i<removeList.Count; i++)
			{
				if( removeList[i] == itemIdx )
				{
					removeList.Remove(removeList[i]);
				}
			}
		}
		
		/// <summary>
		/// Computes one tab's badge. Only the Jewel tab loads items; any other tab has an empty
		/// list and ends up hidden. With allOff, new items are marked old first, leaving Always or
		/// Hide.
		/// </summary>
		public void _updateTabBadge(eTabCategory tab, bool allOff = false)
		{
			List<Item> ItemList = new System.Collections.Generic.List<Item>();
			if( tab == eTabCategory.Jewel )
				ItemList = Singleton<Account>.Instance.ItemContainer.GetAllItemsByCategory(eTabCategory.Jewel, 0, 0);
			
			BadgeState state;
			
			if (allOff)
			{
				for (int i = 0; i < ItemList.Count; ++i)
				{
					if (ItemList[i].IsNewItem())
						ItemList[i].SetOldItem();
				}
			}

			bool check1 = ItemList.Exists(v => v.IsActiveBadge == true);
			bool check2 = ItemList.Exists(v => v.IsNewItem());

			state = BadgeState.Hide;

			if (check2)
			{
				state = BadgeState.New;
			}
			else if (check1)
			{
				state = BadgeState.Always;
			}

			// The Compose and JewelleryBox panels always hide the badge, whatever the items say.
			if (_curr_menuCategory == eMenuTabCategory.Compose
				|| _curr_menuCategory == eMenuTabCategory.JewelleryBox)
			{
				state = BadgeState.Hide;
			}
			
			// Indexed by the enum value, so _tabBadgeList needs one entry per tab in enum order.
			_tabBadgeList[(int)tab].SetBadge(state);
		}

		private void _updateTabBadge()
		{
			_updateTabBadge(eTabCategory.Jewel);
			Logic.Items.RefreshBagBadge();
		}

	   private void OnTouchCurrencyAddButton(CurrencyType touchType)
	   {
			CloseDetailInfo();
			Close();
			
			Logic.Shop.OpenRelayShop();
		}
	   	
		/// <summary>
		/// Destroys popups by the same names used when creating them. have covers the _Have pair
		/// and equip covers the _Equip pair.
		/// </summary>
		public void CloseDetailInfo(bool have = true, bool equip = true)
		{			
			var uiBase = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			
			if( have == true )
			{
				uiBase.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
				uiBase.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
			}

			if( equip == true )
			{
				uiBase.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");
				uiBase.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Equip");
			}
		}

		/// <summary>
		/// Repaints only the slot of the expired item.
		/// </summary>
		private void _OnCallbackPeriodItemTimeEnd( Item endItem )
		{
			wig_haveItemArea.RefreshSlot(endItem.Idx);
		}
		
		/// <summary>
		/// An idx of 0 keeps the stored touched item. The equip widget is set up before the
		/// rebuild, because BuildHaveItemGrid resets _touchedItemIdx.
		/// </summary>
		public void Refresh(long idx = 0, bool fromEnrollButton = false)
		{
			if( idx != 0 )
				_touchedItemIdx = idx;
			
			objJewelleryEquip.Setup(_touchedItemIdx, fromEnrollButton);
			
			BuildHaveItemGrid();
		}
		
		/// <summary>
		/// Forwards an enchant result to the enchant widget; with no widget the result is dropped.
		/// </summary>
		public void OnReceiveEnchantJewel(List<byte> resultList, WigJewelleryEnchant.JewelEnchatData data, int prevBattlePower)
		{
			if (_wigEnchant != null)
			{
				_wigEnchant.OnReceiveEnchantJewel(resultList, data, prevBattlePower);
			}
		}

		/// <summary>
		/// Starts the compose effect with the gained items when the compose widget exists.
		/// </summary>
		public void StartComposeRunFX( List<Shared.ItemData> gainItem )
		{
			if (_wigCompose != null)
			{
				_wigCompose.RunJewelCompose(gainItem);
			}
		}

		public void StartSocketOpenFX()
		{
			objJewelleryEquip.StartSocketOpenFX();
		}

		public void StartJewelInsertFX()
		{
			objJewelleryEquip.StartJewelInsertFX();
		}
		
		/// <summary>
		/// Registers the touched item as the equip panel's target, clearing the panel first.
		/// </summary>
		public void ItemRegister()
		{
			objJewelleryEquip.Clear();
			objJewelleryEquip.Setup(_touchedItemIdx);
		}
		
		/// <summary>
		/// Sends a jewel to the given panel. Compose has no case, so that value does nothing.
		/// </summary>
		public void InsertJewel(long itemIdx, eMenuTabCategory tab)
		{
			switch(tab)
			{
				case eMenuTabCategory.Equip:
					objJewelleryEquip.InsertJewel(itemIdx);
					break;
				case eMenuTabCategory.Enchant:
					_wigEnchant.InsertJewel(itemIdx);
					break;
				case eMenuTabCategory.JewelleryBox:
					_wigJewelleryBox.InsertJewel(itemIdx);
					break;
			}
		}
		
		/// <summary>
		/// Adds or removes a compose material and rebuilds, so GetSelectCount and the grid show the
		/// new free counts.
		/// </summary>
		public void RefreshComposeUI(long itemIdx, bool isDelete, int slotNumber = 0)
		{
			if (_wigCompose != null)
			{
				_wigCompose.InputItemSocketItem(itemIdx, isDelete, slotNumber);
			}
			
			RefreshInvenInfos();
		}
		
		/// <summary>
		/// Shows or hides the bag tabs only when all four tab objects exist. The compose and box
		/// widgets get the opposite right-frame state and are cleared.
		/// </summary>
		private void _HideRightTabs(bool active)
		{
			if (objTabWeapon != null && objTabArmor != null && objTabAccessory != null && objTabJewel != null)
			{
				objTabWeapon.SetActive(active);
				objTabArmor.SetActive(active);
				objTabAccessory.SetActive(active);
				objTabJewel.SetActive(active);
			}

			if (_wigCompose != null)
			{
				_wigCompose.SetRightFrameObj(!active);
				_wigCompose.Clear();
			}

			if (_wigJewelleryBox != null)
			{
				_wigJewelleryBox.SetRightFrameObj(!active);
				_wigJewelleryBox.Clear();
			}
		}

		/// <summary>
		/// Locks the compose widget and shows or hides its shield together; OnOpenWindow calls this
		/// with false.
		/// </summary>
		public void SetShield_Compose( bool enable )
		{
			if (_wigCompose != null)
			{
				_wigCompose.LockWidget = enable;
				_wigCompose.SetShield(enable);
			}
		}

		/// <summary>
		/// Returns the units of an item not yet placed in the current panel. For example, in
		/// Enchant a stack of 6 that is the target (1) and fills a left socket with 2 gives 6 - 1 -
		/// 2 = 3. JewelleryBox returns the full stack.
		/// </summary>
		public int GetSelectCount(long item_Idx)
		{
			Item refItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(item_Idx);

			if( refItem == null )
			{
				// A missing item returns 0, which callers treat as fully placed and hide or
				// disable.
				Logger.error("선택된 아이템 라벨 가공하려는데 대상 아이템이 null이다. : idx : {0}", item_Idx);
				return 0;
			}
			
			int selectCount = 0;

			switch( _curr_menuCategory )
			{
				case eMenuTabCategory.Equip:
					if( objJewelleryEquip != null )
					{
						if( objJewelleryEquip.CheckIsSet(item_Idx) )
							selectCount += 1;
					}
					break;
				case eMenuTabCategory.Enchant:
					if( _wigEnchant != null )
					{
						if( _wigEnchant.GetTargetIdx() == refItem.Idx )
							selectCount += 1;
						
						List<Item> leftSocketItemList = _wigEnchant.GetLeftSocketList();

						for( int i = 0; i < leftSocketItemList.Count; ++i )
						{
							if( leftSocketItemList[i].Idx == refItem.Idx )
							{
								List<int> leftSocketItemStackList = _wigEnchant.GetLeftSocketStackList();
								
								selectCount += leftSocketItemStackList[i];
							}
						}

						
						List<Item> rightSocketItemList = _wigEnchant.GetRightSocketList();

						for( int i = 0; i < rightSocketItemList.Count; ++i )
						{
							if( rightSocketItemList[i].Idx == refItem.Idx )
							{
								List<int> rightSocketItemStackList = _wigEnchant.GetRightSocketStackList();
								
								selectCount += rightSocketItemStackList[i];
							}
						}
					}
					break;
				case eMenuTabCategory.Compose:
					if( _wigCompose != null )
					{
						List<long> itemList = _wigCompose.GetComposeMaterialList();

						if( itemList != null )
						{
							for( int i = 0; i < itemList.Count; ++i )
							{
								Item reItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemList[i]);

								if( reItem != null )
								{
									if( item_Idx == itemList[i] )
									{
										selectCount += 1;
									}
								}
							}
						}
					}
					break;
			}
			return refItem.ItemStack - selectCount;
		}
		
		/// <summary>
		/// Shows a one-button notice with the gold price and the sell-success text and plays an
		/// effect.
		/// </summary>
		public void CompleteSellMessageBox(int price, int count)
		{
			var showCheckMessage = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", 6, true, 980);
			showCheckMessage.SetButtonCount(1);
			showCheckMessage.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE));
			showCheckMessage.init(CurrencyType.Gold, price, StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_SUCCESS));
			showCheckMessage.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");
		}
		
		/// <summary>
		/// Rebuilds the grid and destroys every ItemDetailInfo and PotionDetailInfo on the middle
		/// layer, not only the named ones.
		/// </summary>
		public override void ReOpen()
		{
			RefreshInvenInfos();
			SingletonMB<World>.Instance.getMainUI().DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE);
			SingletonMB<World>.Instance.getMainUI().DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE);
		}

		// 슬롯 오랫동안 누르기
		private void _OnPressItemSlot(ItemSlot slot)
		{
			// Only jewels react to a long press. In the equip panel nothing opens once a target
			// item is set.
			if( slot.RefItemCellData == null || slot.GetItemIdx() == Constants.INVALID_ITEM_IDX )
				return;

			if( !this.isActiveAndEnabled )
				return;
			
			var refItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

			if( refItem.Data.MiddleCategory != (int)ItemMiddleCategory.IC_Middle_jewellery )
				return;

			if( _curr_menuCategory == eMenuTabCategory.Equip )
			{
				if( objJewelleryEquip.IsTargetItemSet() )
					return;
			}

			var b = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();

			string strNameSpace = "PotionDetailInfo_Have";
				
			PotionDetailInfo potionWnd = b.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, strNameSpace);
				
			potionWnd.SetPotionDetailInfo(refItem);
			
			if( refItem.MainCategory == ItemMainCategory.IC_Main_Material &&
				refItem.Data.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_jewellery )
			{
				_touchedItemIdx = refItem.Idx;
				potionWnd.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_JEWEL_ITEM);
				// After a change in the popup, the slot and grid are rebuilt and the equip button
				// is checked again, because lock state or enchantability may have changed.
				potionWnd.SetRefreshCallback(() =>
				{
					slot.Refresh();
					RefreshInvenInfos();

					if( _curr_menuCategory == eMenuTabCategory.Enchant )
					{
						if( potionWnd.IsLocked() )
						{
							if( _wigEnchant.IsConfirmEnchant() == false )
							{
								if( Logic.Jewellery.IsEnchantable(refItem) == true )
									potionWnd.ForceBtnEquipEnable(_wigEnchant.GetTargetItem() == null);
								else
									potionWnd.ForceBtnEquipEnable(false);
							}
							else
							{
								// For confirmed enchant, a jewel whose level falls in no config
								// row can't be picked; otherwise it can be picked only while the
								// enchant widget has no target.
								var confirmedEnchant = PParam.FindData<int, PParamData_One.Data_JewelleryConfirmedEnchant>(	PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), v => v.TargetEnchantLvMin <= refItem.EnchantLV && !(v.TargetEnchantLvMax < refItem.EnchantLV));
								
								if( Logic.Jewellery.IsEnchantable(refItem) == false || confirmedEnchant == null )
									potionWnd.ForceBtnEquipEnable(false);
								else
									potionWnd.ForceBtnEquipEnable(_wigEnchant.GetTargetItem() == null);
							}
						}
					}
					else if( _curr_menuCategory == eMenuTabCategory.JewelleryBox )
					{
						potionWnd.ForceBtnEquipEnable(true);
					}
					else if( _curr_menuCategory == eMenuTabCategory.Compose )
					{
						if( potionWnd.IsLocked() )
						{
							potionWnd.ForceBtnEquipEnable(false);
							
							_wigCompose.TryPopLockedSocketItem(refItem);
						}
					}
				});
				
				if( _curr_menuCategory == eMenuTabCategory.Enchant )
				{
					if( potionWnd.IsLocked() )
					{
						if( _wigEnchant.IsConfirmEnchant() == false )
						{
							if( Logic.Jewellery.IsEnchantable(refItem) == true )
								potionWnd.ForceBtnEquipEnable(_wigEnchant.GetTargetItem() == null);
							else
								potionWnd.ForceBtnEquipEnable(false);
						}
						else
						{
							var confirmedEnchant = PParam.FindData<int, PParamData_One.Data_JewelleryConfirmedEnchant>(	PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), v => v.TargetEnchantLvMin <= refItem.EnchantLV && !(v.TargetEnchantLvMax < refItem.EnchantLV));
							
							if( Logic.Jewellery.IsEnchantable(refItem) == false || confirmedEnchant == null )
								potionWnd.ForceBtnEquipEnable(false);
							else
								potionWnd.ForceBtnEquipEnable(_wigEnchant.GetTargetItem() == null);
						}
					}
				}
				else if( _curr_menuCategory == eMenuTabCategory.JewelleryBox )
				{
					potionWnd.ForceBtnEquipEnable(true);
				}
				else
				{
					potionWnd.ForceBtnEquipEnable(false);
				}
				
				// A dimmed slot always disables the equip button, whatever was decided above.
				if( slot.GetDimmed() == true )
					potionWnd.ForceBtnEquipEnable(false);
			}
			
			// Viewing the jewel clears its new mark, and the grid slots are repainted.
			refItem.SetOldItem();
			wig_haveItemArea.RefreshSlot();
		}
		
		/// <summary>
		/// Forwards the release to the jewellery box widget.
		/// </summary>
		public void ReleaseEquippedJewellery(long itemIdx)
		{
			_wigJewelleryBox.ReleaseJewel(itemIdx);
		}
		#endregion
	}
}
