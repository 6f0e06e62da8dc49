/*
 * Runs a two-pane window for moving items between the character's bag or jewel box and either the
 * character warehouse or the account warehouse. Awake wires the tab buttons, sort boxes and size
 * notifications, and OnOpenWindow resets the toggles, slot callbacks and lock before Refresh
 * builds both grids. Tapping a slot picks a destination Storage and then either moves a single
 * item at once or opens an amount selector. The selector's OK leads to OnTouchOk_AmountSelect,
 * which sends the move request. Both panes share one tab category, the warehouse type, the pending
 * destination, the selected index list and a lock flag. OnOpenWindow swaps the network item-list
 * callback to the warehouse handler, and OnCloseWindowDone restores the normal one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shared;
using ZENMERO;
using static PParam3.PParamData_One;

namespace PO.UI
{
	/// <summary>
	/// Both panes always show the same tab category, so a tab change on either side rebuilds both
	/// grids and mirrors the toggle on the other side.
	/// </summary>
	public class WinWareHouse : WindowBase
	{
        /// <summary>
        /// OnOpenWindow shows this placeholder in place of the account and character tabs whenever
        /// the account warehouse content is blocked.
        /// </summary>
        [SerializeField] GameObject _dummyTab;
		[SerializeField] GameObject objAccount_Tab;
        [SerializeField] GameObject objCharacter_Tab;

        /// <summary>
        /// These toggles are fetched from the tab objects in Awake when not already set.
        /// _SetWareHouseType uses them to snap the selection back to the character tab when the
        /// account warehouse is not open yet.
        /// </summary>
        UIToggle _accountToggle;
        UIToggle _charToggle;

		/// <summary>
		/// Passes the window id and update type to WindowBase; update below is the override that
		/// receives the elapsed time.
		/// </summary>
		public WinWareHouse() : base(WinID.WareHouse, PO.UpdateType.Update) { }

        /// <summary>
        /// Bag-side tab buttons. Awake binds them in eTabCategory order: Weapon, Equip, Accessory,
        /// Potion, Rest, Jewelry.
        /// </summary>
        [SerializeField] GameObject objTabWeapon_bag;
        [SerializeField] GameObject objTabGears_bag;
        [SerializeField] GameObject objTabAcceossory_bag;
        [SerializeField] GameObject objTabBattleHelper_bag;
        [SerializeField] GameObject objTabEtcItems_bag;
        [SerializeField] GameObject objTabJewel_bag;

        /// <summary>
        /// Warehouse-side tab buttons, bound in the same category order as the bag side.
        /// </summary>
        [SerializeField] GameObject objTabWeapon_wareHouse;
        [SerializeField] GameObject objTabGears_wareHouse;
        [SerializeField] GameObject objTabAcceossory_wareHouse;
        [SerializeField] GameObject objTabBattleHelper_wareHouse;
        [SerializeField] GameObject objTabEtcItems_wareHouse;
        [SerializeField] GameObject objTabJewel_wareHouse;
		
		/// <summary>
		/// Both arrays are indexed by (int)eTabCategory. The open and tab handlers loop over one
		/// array's length and index the other with the same i, so the two arrays must be at least
		/// equally long.
		/// </summary>
		[SerializeField] UIToggle[] Toggle_Bag;
		[SerializeField] UIToggle[] Toggle_WareHouse;

        /// <summary>
        /// Left grid lists bag or jewel-box items and right grid lists the selected warehouse; each
        /// grid gets its touch, refresh, data-binding and long-press callbacks in OnOpenWindow.
        /// </summary>
        [SerializeField] WigHaveItemArea_WareHouse wig_bagItemArea;
		[SerializeField] WigHaveItemArea_WareHouse wig_wareHouseItemArea;

        [SerializeField] WindowFrame _windowFrame;

        /// <summary>
        /// Sort boxes report changes through _sortCallback_Bag and _sortCallback_WareHouse, which
        /// store the choice for the current tab only.
        /// </summary>
        [SerializeField] ItemSorting ItemSorting_bag;
        [SerializeField] ItemSorting ItemSorting_wareHouse;

        /// <summary>
        /// One badge per tab, indexed by (int)eTabCategory in _updateTabBadge; each list needs an
        /// entry for every category.
        /// </summary>
        [SerializeField] List<BadgeItem> _tabBadge_Inven;
        [SerializeField] List<BadgeItem> _tabBadge_WareHouse;
		/// <summary>
		/// Shared by both panes and by every grid, badge, size and sort helper below.
		/// </summary>
		private WinBag.eTabCategory _curr_tabCategory;
        /// <summary>
        /// Starts as CHARACTER, the enum's zero value, until _SetWareHouseType accepts ACCOUNT.
        /// </summary>
        private WarehouseState _warehouse_State;

        /// <summary>
        /// Holds the index of the item chosen for a move. Only element 0 is ever read; the list is
        /// cleared after a request, on refusal, or when the amount selector closes.
        /// </summary>
        private List<long> _selectedItemIdxList = new List<long>();
        /// <summary>
        /// Set when a slot is tapped and read later by OnTouchOk_AmountSelect. Bag or
        /// CharacterjewelBox means a withdrawal from the warehouse; any other value means a deposit
        /// from the bag.
        /// </summary>
        private Storage _destStorage;
        /// <summary>
        /// Stops a second move request while one is pending. Set in OnTouchOk_AmountSelect and
        /// cleared by UnLock, a declined confirmation, the equipped-item refusal, or reopening the
        /// window.
        /// </summary>
        private bool _locked;

        /// <summary>
        /// Per-tab sort choice for each pane. Awake fills one entry per category with Basic and
        /// order 1, and the category comparer supplies the key equality.
        /// </summary>
        Dictionary<WinBag.eTabCategory, SortType> _bagSort = new Dictionary<WinBag.eTabCategory, SortType>(Comparer.BagTabCategoryComparer.Instance);
        Dictionary<WinBag.eTabCategory, SortType> _wareHouseSort = new Dictionary<WinBag.eTabCategory, SortType>(Comparer.BagTabCategoryComparer.Instance);

        /// <summary>
        /// CHARACTER is 0, so a fresh window starts in character mode.
        /// </summary>
        public enum WarehouseState
        {
            CHARACTER = 0,
            ACCOUNT,
        }

        /// <summary>
        /// Names every place an item can come from or go to. It selects both the container to read
        /// and which badge list to write.
        /// </summary>
        public enum Storage
        {
            Bag = 0,
            WareHouse,
            AccountWarehouse,
            CharacterjewelBox,
            AccountJewelBox,
            WarehouseJewelBox,
        }

        /// <summary>
        /// Slot expansion buttons; _SetSlotChargeButton hides both on the Jewelry tab.
        /// </summary>
        [SerializeField] GameObject ButtonSlotBag;
        [SerializeField] GameObject ButtonSlotWareHouse;

        /// <summary>
        /// All wiring happens once here; notification registrations made here are removed in
        /// OnDisappear.
        /// </summary>
        protected override void Awake()
		{
            base.Awake();
            
			// Both warehouse-type tabs go through _SetWareHouseType, which can refuse ACCOUNT and
			// reset the toggles.
			ButtonHandler.Click(objAccount_Tab, delegate(ButtonHandler v) {
                _SetWareHouseType(WarehouseState.ACCOUNT);
            }).UseTab();
            ButtonHandler.Click(objCharacter_Tab, delegate (ButtonHandler v) {
                _SetWareHouseType(WarehouseState.CHARACTER);
            }).UseTab();

			// Each bag tab passes its category to OnTouchTab_Bag, which also mirrors the choice
			// onto the warehouse toggles.
			ButtonHandler.Click(objTabWeapon_bag, delegate(ButtonHandler v) {
				OnTouchTab_Bag(WinBag.eTabCategory.Weapon);
			}).UseTab();
			
            ButtonHandler.Click(objTabGears_bag, delegate (ButtonHandler v) {
                OnTouchTab_Bag(WinBag.eTabCategory.Equip);
			}).UseTab();
			
            ButtonHandler.Click(objTabAcceossory_bag, delegate (ButtonHandler v) {
                OnTouchTab_Bag(WinBag.eTabCategory.Accessory);
			}).UseTab();

			ButtonHandler.Click(objTabBattleHelper_bag, delegate(ButtonHandler v) {
                OnTouchTab_Bag(WinBag.eTabCategory.Potion);
			}).UseTab();

			ButtonHandler.Click(objTabEtcItems_bag, delegate (ButtonHandler v) {
                OnTouchTab_Bag(WinBag.eTabCategory.Rest);
			}).UseTab();

            ButtonHandler.Click(objTabJewel_bag, delegate(ButtonHandler v) {
                OnTouchTab_Bag(WinBag.eTabCategory.Jewelry);
            }).UseTab();
			

			// Each warehouse tab passes its category to OnTouchTab_WareHouse, which mirrors the
			// choice onto the bag toggles.
			ButtonHandler.Click(objTabWeapon_wareHouse, delegate(ButtonHandler v) {
				OnTouchTab_WareHouse(WinBag.eTabCategory.Weapon);
			}).UseTab();

            ButtonHandler.Click(objTabGears_wareHouse, delegate(ButtonHandler v) {
				OnTouchTab_WareHouse(WinBag.eTabCategory.Equip);
			}).UseTab();

            ButtonHandler.Click(objTabAcceossory_wareHouse, delegate(ButtonHandler v) {
				OnTouchTab_WareHouse(WinBag.eTabCategory.Accessory);
			}).UseTab();


			ButtonHandler.Click( objTabBattleHelper_wareHouse, delegate(ButtonHandler v) {
                OnTouchTab_WareHouse(WinBag.eTabCategory.Potion);
			}).UseTab();

			ButtonHandler.Click(objTabEtcItems_wareHouse, delegate (ButtonHandler v) {
                OnTouchTab_WareHouse(WinBag.eTabCategory.Rest);
			}).UseTab();

            ButtonHandler.Click(objTabJewel_wareHouse, delegate (ButtonHandler v) {
                OnTouchTab_WareHouse(WinBag.eTabCategory.Jewelry);
            }).UseTab();
        
            // Expansion buttons open the charge dialogs for the bag and for the current warehouse
            // type.
            ButtonHandler.Click(ButtonSlotBag, v => {_OnTouchGainSlot_Bag();});
            ButtonHandler.Click(ButtonSlotWareHouse, v => {_OnTouchGainSlot_WareHouse();});
            
            // Casts each index to a category, so the categories must be numbered consecutively
            // from zero. Dictionary.Add throws on a repeated key, which is why this fill happens
            // only once, in Awake. Order 1 counts as ascending-flag true in _ItemSort because it
            // is greater than zero.
            for (int i = 0; i < Enum.GetNames(typeof(WinBag.eTabCategory)).Length; ++i)
            {
                _bagSort.Add((WinBag.eTabCategory)i, new SortType(ItemSortType.Basic, 1));
                _wareHouseSort.Add((WinBag.eTabCategory)i, new SortType(ItemSortType.Basic, 1));
            }

            // Sort callbacks must be set before any sort box is initialised in OnOpenWindow.
            ItemSorting_bag.SetCallback(_sortCallback_Bag);
            ItemSorting_wareHouse.SetCallback(_sortCallback_WareHouse);

            // Kept only when not already assigned, so a toggle set earlier is not overwritten.
            if (null == _accountToggle)
            {
                _accountToggle = objAccount_Tab.GetComponent<UIToggle>();
            }

            if (null == _charToggle)
            {
                _charToggle = objCharacter_Tab.GetComponent<UIToggle>();
            }

            // Size changes from elsewhere re-run the size labels. Both registrations are removed
            // in OnDisappear, so each Register here needs a matching Unregister there.
            ValueNotification.Register(ValueNotification.Type.WarehouseSize, OnChangeWareHouseSize);
            ValueNotification.Register(ValueNotification.Type.InventorySize, _changeInventorySize);
        }

        /// <summary>
        /// Runs every update. It only ever deactivates the jewel tabs and never reactivates them.
        /// </summary>
        public override void update(float elapsed_time)
        {
            _SetHideContentJewellery(); 
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

            if (_windowFrame != null) 
            {
                _windowFrame.SetActiveHelperIcon(true);
            }
			
            // Here true means the account warehouse content is blocked. The dummy tab is then
            // shown and both warehouse-type tabs are hidden.
            bool on = ContentsFilter.IsBlock_Contents(CONTENTS_BLOCK_TYPE.ACCOUNT_WAREHOUSE);

			_dummyTab.gameObject.SetActive(on);
			objAccount_Tab.gameObject.SetActive(on == false); // hide
			objCharacter_Tab.gameObject.SetActive(on == false); // hide

            // initialize sort [Bag/WareHouse] 
            _initSortBoxByTab(_curr_tabCategory);
            // The first call uses the default isBag true and initialises the bag sort box; this
            // call initialises the warehouse box. Both use the stored setting for the current tab.
            _initSortBoxByTab(_curr_tabCategory, false);
			
            // For each tab, selects the matching toggle on both sides. It also clears New flags on
            // the warehouse-side list for that tab, because allOff is true.
            int size = Toggle_WareHouse.Length;
			for (int i = 0; i < size; ++i)
            {
                Toggle_Bag[i].Set(_curr_tabCategory == (WinBag.eTabCategory)i, true);
                Toggle_WareHouse[i].Set(_curr_tabCategory == (WinBag.eTabCategory)i, true);
				
                _updateTabBadge((WinBag.eTabCategory)i, Storage.WareHouse, true);
			}

			// Three callbacks per grid: the tap handler, the per-slot refresh used for badges and
			// lock icons, and the shared data binder that draws each cell.
			wig_bagItemArea.SetSlotCallback(OnTouchItemSlot_FromBag, _slotRefreshCallbackBag, _updateDataCallback_singleSelect);  
			wig_wareHouseItemArea.SetSlotCallback(OnTouchItemSlot_FromWareHouse, _slotRefreshCallbackWareHouse, _updateDataCallback_singleSelect);

            // Press duration for the long-press detail popup, read from Config each time the
            // window opens.
            float tempValue = Config.SlotPressTime_WareHouse;

            wig_bagItemArea.SetSlotPressCallback(OnPressItemSlot_FromBag, tempValue);
            wig_wareHouseItemArea.SetSlotPressCallback(OnPressItemSlot_FromWareHouse, tempValue);
            // Clears any lock left from a request that never called UnLock before the window
            // closed.
            _locked = false;
			// Builds both grids with focus enabled, which is passed on to SetNewSlot.
			Refresh(true, true);

            // While the window is open, item-list updates from the server go to the warehouse
            // move-result handler. OnCloseWindowDone puts back Items.ReceiveItemList; dropping
            // either line would leave the wrong handler in place.
            PO.Network.GameReceiver.Send_UpdateItemDataListCallback = PO.Logic.WareHouse.ReceivedMultiMoveItemResult;
		}

        protected override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
            // Every item in both containers that still has a New flag is marked old on close.
            _RemoveNewItemLists();
            // Destroys the four named detail popups this window may have opened.
            CloseDetailInfo(true, true);

            _selectedItemIdxList.Clear();
            ItemSorting_bag.Close();
            ItemSorting_wareHouse.Close();

			// The quick slot bar is refreshed only when the current hero has quick slot ids, since
			// moved items can change icons and stacks there.
			if (Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs != null)
			{
				var widget = World.Instance.getMainUI().GetWidget<WigItemQuickslot>();
				if (widget != null)
				{
					widget.RefreshIconAndStack();
				}
			}

            // init sort button
            for (int i = 0; i < Enum.GetNames(typeof(WinBag.eTabCategory)).Length; ++i)
            {
                // Resets every tab's sort type to Basic for the next opening. Order keeps its last
                // value.
                _bagSort[(WinBag.eTabCategory)i].Type = ItemSortType.Basic;
                _wareHouseSort[(WinBag.eTabCategory)i].Type = ItemSortType.Basic;
            }

            // Restores the normal item-list receiver set aside in OnOpenWindow.
            PO.Network.GameReceiver.Send_UpdateItemDataListCallback = PO.Logic.Items.ReceiveItemList;
        }

        /// <summary>
        /// Long-press on a bag slot opens a detail popup on the right side. Empty cells, cells with
        /// an invalid item index, and presses while the window is inactive are ignored.
        /// </summary>
        private void OnPressItemSlot_FromBag(ItemSlot slot)
        { 
			if (null == slot.RefItemCellData || PO.Constants.INVALID_ITEM_IDX == slot.GetItemIdx()) return;
			if (!isActiveAndEnabled) return;

			Item refItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());
			WorldMainUI mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			string winName = string.Empty;

			// Three branches. Use items get the potion popup. Equipment gets the item popup with
			// sell and decompose disabled. Everything else gets the potion popup. Each branch
			// first closes only the bag-side popups and names the new one with the fixed _Bag
			// names that CloseDetailInfo looks up.
			if (PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem == refItem.MainCategory)
			{
				CloseDetailInfo(true, false);
				winName = "PotionDetailInfo_Bag";
				PotionDetailInfo details = mainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, winName);
                details.SetPotionDetailInfo(refItem);
				details.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_WAREHOUSE_RIGHT);
                details.SetForcePosition(PotionDetailInfo.DISPLAY_MODE.DM_WAREHOUSE_RIGHT);
                // The lock may be toggled inside the popup, so closing it copies the item's
                // current lock state back to the slot icon.
                details.SetCallbackClose(()=>{
					slot.SetLock(refItem.IsLock);
				});
			}
			else if (PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment == refItem.MainCategory)
			{
				CloseDetailInfo(true, false);
				winName = "ItemDetailInfo_Bag";
				ItemDetailInfo details = mainUI.CreateUI<ItemDetailInfo>("UIPrefab_ItemDetailInfo", Manager.Layer.MIDDLE, 0, winName);
				WigItemDetailInfo wigDetails = details.GetComponent<WigItemDetailInfo>();
				details.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_WAREHOUSE_RIGHT);
				details.SetItemDetailInfo(refItem);
				details.SetWindow(eWindowID);
				details.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_WAREHOUSE_RIGHT);
                details.SetSellButtonEnable(false);
                details.SetDecomposeButtonEnable(false);
                wigDetails.SetLockButtonState(refItem.IsLock);
				// Equipment popups also clear the slot's selected highlight on close.
				details.SetCloseCallback(()=>{
					slot.SetSelected(false);
					slot.SetLock(refItem.IsLock);
				});
			}
			else 
			{
				CloseDetailInfo(true, false);
				winName = "PotionDetailInfo_Bag";
				PotionDetailInfo details = mainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, winName);
				details.SetPotionDetailInfo(refItem);
                // Only jewellery in this branch calls HideLockButtonObject(false); other items
                // keep the popup's default.
                if (refItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
                {
                    details.HideLockButtonObject(false);
                }
				details.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_WAREHOUSE_RIGHT);
                details.SetForcePosition(PotionDetailInfo.DISPLAY_MODE.DM_WAREHOUSE_RIGHT);
                details.SetCallbackClose(()=>{
					slot.SetLock(refItem.IsLock);
				});
			}

            // Viewing an item marks it old, and the bag grid is refreshed so the New badge drops
            // right away.
            refItem.SetOldItem();
			wig_bagItemArea.RefreshSlot();
		}


        /// <summary>
        /// Mirror of the bag long-press for warehouse slots. Differences: the item comes from
        /// WareHouseContainer, only warehouse-side popups are closed, popups use the _WareHouse
        /// names and left mode, and the potion popups get no forced position.
        /// </summary>
        private void OnPressItemSlot_FromWareHouse(ItemSlot slot)
        { 
			if (null == slot.RefItemCellData || PO.Constants.INVALID_ITEM_IDX == slot.GetItemIdx()) return;
			if (!isActiveAndEnabled) return;

			Item refItem = Singleton<Account>.Instance.WareHouseContainer.GetItemByIdx(slot.GetItemIdx());
			WorldMainUI mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			string winName = string.Empty;

			if (PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem == refItem.MainCategory)
			{
				CloseDetailInfo(false, true);
				winName = "PotionDetailInfo_WareHouse";
				PotionDetailInfo details = mainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, winName);
                details.SetPotionDetailInfo(refItem);
				details.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_WAREHOUSE_LEFT);
				details.SetCallbackClose(()=>{
					slot.SetLock(refItem.IsLock);
				});
			}
			else if (PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment == refItem.MainCategory)
			{
				CloseDetailInfo(false, true);
				winName = "ItemDetailInfo_WareHouse";
				ItemDetailInfo details = mainUI.CreateUI<ItemDetailInfo>("UIPrefab_ItemDetailInfo", Manager.Layer.MIDDLE, 0, winName);
				WigItemDetailInfo wigDetails = details.GetComponent<WigItemDetailInfo>();
				details.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_WAREHOUSE_LEFT);
				details.SetItemDetailInfo(refItem);
				details.SetWindow(eWindowID);
				details.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_WAREHOUSE_LEFT);
                details.SetSellButtonEnable(false);
                details.SetDecomposeButtonEnable(false);
                wigDetails.SetLockButtonState(refItem.IsLock);
				details.SetCloseCallback(()=>{
					slot.SetSelected(false);
					slot.SetLock(refItem.IsLock);
				});
			}
			else 
			{
				CloseDetailInfo(false, true);
				winName = "PotionDetailInfo_WareHouse";
				PotionDetailInfo details = mainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, winName);
				details.SetPotionDetailInfo(refItem);
                if (refItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
                {
                    details.HideLockButtonObject(false);
                }
				details.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_WAREHOUSE_LEFT);
				details.SetCallbackClose(()=>{
					slot.SetLock(refItem.IsLock);
				});
			}

            refItem.SetOldItem();
			// Refreshes only the warehouse grid, since that is where the viewed item lives.
			wig_wareHouseItemArea.RefreshSlot();
		}

        /// <summary>
        /// Removes the two size listeners added in Awake.
        /// </summary>
        public override void OnDisappear()
        {
			base.OnDisappear();

			ValueNotification.Unregister(ValueNotification.Type.WarehouseSize, OnChangeWareHouseSize);
			ValueNotification.Unregister(ValueNotification.Type.InventorySize, _changeInventorySize);
        }

        /// <summary>
        /// Tap on a bag slot starts a deposit. It validates the item, picks the warehouse or jewel
        /// box of the current warehouse type, and then moves at once or opens the amount selector.
        /// </summary>
        public void OnTouchItemSlot_FromBag(ItemSlot slot)
		{
			if (null == slot.RefItemCellData) return;

			// Grid cells are expected to be WareHouseItemCellData. Cells marked not unlocked,
			// which lie beyond the purchased size, ignore taps.
			WareHouseItemCellData cellData = slot.RefItemCellData as WareHouseItemCellData;
			if (!cellData.unlocked) return;

			// "가방" 슬롯은 2021.01.11기준으로 재화가 아님, 따라서 Inven 보유 수를 체크하지 않기 때문에 이렇게 예외처리해줘야한다.
			if (0 == (int)cellData.pParamID && PO.Constants.INVALID_ITEM_IDX == cellData.refItemIdx) return;
			
			// Table data is read before the checks because the account-warehouse rule below needs
			// AccountWarehouseType.
			PParam3.PParamData_One.Data_Item tempData = PParam.Instance.GetData_Item(slot.GetItemID());
			// The slot is highlighted before validation, so every refusal below clears the
			// highlight again.
			slot.RefItemCellData.selected = true;
			slot.SetSelected(slot.RefItemCellData.selected);

			if (PO.Constants.INVALID_ITEM_IDX == slot.GetItemIdx()) return;
			
			Item tempItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

			// Equipped items are refused. In account mode, items whose AccountWarehouseType is
			// nonzero are refused too. Each refusal shows a system message and leaves the
			// selection list untouched.
			if (tempItem.IsEquipped() || (_warehouse_State == WarehouseState.ACCOUNT && tempData.AccountWarehouseType != 0))
			{
				slot.RefItemCellData.selected = false;
				slot.SetSelected(slot.RefItemCellData.selected);
                World.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_CANT_STORE_THIS_ITEM);
				return;
			}

			// Items for which IsPeriod is true cannot be stored and are refused the same way.
			if (tempItem.IsPeriod())
			{
				slot.RefItemCellData.selected = false;
				slot.SetSelected(slot.RefItemCellData.selected = false);
				World.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_CANT_PERIOD_ITEM_STORE);
				return;
			}

			// Fast path for non-stackable items (max stack below 2) or a stack of exactly 1. The
			// whole stack is moved at once through OnTouchOk_AmountSelect, with no selector.
			// Example: a sword with MaxStackCount 1 sends a move of 1 right away.
			if (tempItem.MaxStackCount < 2 || tempItem.ItemStack == 1)
			{
                if (tempItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
                {
                    // Jewellery goes to the jewel box of the chosen warehouse type; everything
                    // else goes to that type's general storage.
                    _destStorage = _warehouse_State == WarehouseState.ACCOUNT ? Storage.AccountJewelBox : Storage.WarehouseJewelBox;
                }
                else
                {
                    _destStorage = _warehouse_State == WarehouseState.ACCOUNT ? Storage.AccountWarehouse : Storage.WareHouse;
                }
				_selectedItemIdxList.Clear();
				_selectedItemIdxList.Add(slot.GetItemIdx());
				OnTouchOk_AmountSelect(tempItem.ItemStack);
				return;
			}
            
            // For stackable items, all bag stacks of the same id and state are summed as the
            // selector maximum, capped at MaxStackCount. Jewellery counts only stacks with the
            // same enchant level and break count. Example: stacks of 40, 30 and 50 with a max
            // stack of 99 give 120, capped to 99.
            CloseDetailInfo(true, true);
            List<Item> itemList = Singleton<Account>.Instance.ItemContainer.GetHaveItemByState(tempItem.PParamID, tempItem.DBData.ItemState);
			int itemCnt = itemList.Count;
			int cnt_stack = tempItem.MaxStackCount;
            int tempCnt = 0;
            for (int i = 0; i < itemCnt; i++)
            {
                // 목걸이인 경우만 체크함.
                if (tempItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
                {
                    if (itemList[i].EnchantLV == tempItem.EnchantLV && itemList[i].DBData.BreakCount == tempItem.DBData.BreakCount)
                    {
                        tempCnt += itemList[i].ItemStack;
                    }                    
                }
                else
                {
                    tempCnt += itemList[i].ItemStack;
                }
            }
            if (tempCnt > cnt_stack)
            {
                tempCnt = cnt_stack;
            }

            // The selector's OK feeds OnTouchOk_AmountSelect. Its close callback empties the
            // selection list and clears the slot highlight.
            WinAmountSelector amountSelect = World.Instance.getMainUI().GetWindow<WinAmountSelector>(WinID.AmountSelector);
            amountSelect.Open();
            amountSelect.SetMaxValue(tempCnt);
            amountSelect.SetItemInfo(tempItem);
            amountSelect.SetCallbackTouchOK(OnTouchOk_AmountSelect);
            amountSelect.addCloseCallback((w) => 
            {
                _selectedItemIdxList.Clear();
                wig_bagItemArea.OnCloseOtherWindow(w);
                slot.RefItemCellData.selected = false;
				slot.SetSelected(slot.RefItemCellData.selected);
            });
			

            // The destination is set after the selector opens but before any OK can arrive, so
            // OnTouchOk_AmountSelect sees the right value.
            if (tempItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
            {
                _destStorage = _warehouse_State == WarehouseState.ACCOUNT ? Storage.AccountJewelBox : Storage.WarehouseJewelBox;
            }
            else
            {
                _destStorage = _warehouse_State == WarehouseState.ACCOUNT ? Storage.AccountWarehouse : Storage.WareHouse;
            }
            // The title names the destination, such as the warehouse or the jewel box of the
            // current type.
            string name = _GetTitleTargetByState(_destStorage);
            string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_KEEP_MB_TITLE, name);
            string descTitle = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_WAREHOUSES_KEEP_TIP);
            string amountString = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_WAREHOUSES_KEEP_AMOUNT);
            amountSelect.SetTitle(title, descTitle, string.Empty, amountString);

            // Only the tapped index is stored. An amount spanning several stacks is handed to
            // RequestMoveItem_Stackable along with the item itself.
            _selectedItemIdxList.Clear();
			_selectedItemIdxList.Add(slot.GetItemIdx());
		}

        /// <summary>
        /// Tap on a warehouse slot starts a withdrawal. Unlike deposits, no equipped, period or
        /// account checks apply, and the destination is always the character bag or character jewel
        /// box, whatever the warehouse type.
        /// </summary>
        public void OnTouchItemSlot_FromWareHouse(ItemSlot slot)
		{
			if (null == slot.RefItemCellData) return;

			WareHouseItemCellData cellData = slot.RefItemCellData as WareHouseItemCellData;
			if (!cellData.unlocked) return;

			// "가방" 슬롯은 2021.01.11기준으로 재화가 아님, 따라서 Inven 보유 수를 체크하지 않기 때문에 이렇게 예외처리해줘야한다.
			if (0 == (int)cellData.pParamID && PO.Constants.INVALID_ITEM_IDX == cellData.refItemIdx) return;

			// Highlights first, like the bag side; the selector's close callback removes it later.
			slot.RefItemCellData.selected = true;
			slot.SetSelected(slot.RefItemCellData.selected);

			if (PO.Constants.INVALID_ITEM_IDX == slot.GetItemIdx()) return;
			
			Item selectItem = Singleton<Account>.Instance.WareHouseContainer.GetItemByIdx(slot.GetItemIdx());

			// Same fast path as deposits: non-stackable items or single stacks are withdrawn whole
			// with no selector.
			if (selectItem.MaxStackCount < 2 || selectItem.ItemStack == 1)
			{
                if (selectItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
                {
                    _destStorage = Storage.CharacterjewelBox;
                }
                else
                {
                    _destStorage = Storage.Bag;
                }
				_selectedItemIdxList.Clear();
				_selectedItemIdxList.Add(slot.GetItemIdx());
				OnTouchOk_AmountSelect(selectItem.ItemStack);
				return;
			}
            // The sum and cap work exactly as on the bag side, but over the warehouse container's
            // stacks in the item's own state.
            CloseDetailInfo(true, true);
            List<Item> itemList = Singleton<Account>.Instance.WareHouseContainer.GetHaveItemByState(selectItem.PParamID, selectItem.DBData.ItemState);
            int itemCnt = itemList.Count;
            int cnt_stack = selectItem.MaxStackCount;
            int tempCnt = 0;
            for (int i = 0; i < itemCnt; i++)
            {
                // 목걸이인 경우만 체크함.
                if (selectItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
                {
                    if (itemList[i].EnchantLV == selectItem.EnchantLV && itemList[i].DBData.BreakCount == selectItem.DBData.BreakCount)
                    {
                        tempCnt += itemList[i].ItemStack;
                    }                    
                }
                else
                {
                    tempCnt += itemList[i].ItemStack;
                }
            }

            if (tempCnt > cnt_stack)
            {
                tempCnt = cnt_stack;
            }

            // The selector wiring matches the deposit path; only the close callback targets the
            // warehouse grid.
            WinAmountSelector amountSelect = World.Instance.getMainUI().GetWindow<WinAmountSelector>(WinID.AmountSelector);
            amountSelect.Open();
            amountSelect.SetMaxValue(tempCnt);
            amountSelect.SetItemInfo(selectItem);
            amountSelect.SetCallbackTouchOK(OnTouchOk_AmountSelect);
            amountSelect.addCloseCallback((w) =>
            {
                _selectedItemIdxList.Clear();
                wig_wareHouseItemArea.OnCloseOtherWindow(w);
                slot.RefItemCellData.selected = false;
                slot.SetSelected(slot.RefItemCellData.selected);
            });

            if (selectItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
            {
                _destStorage = Storage.CharacterjewelBox;
            }
            else
            {
                _destStorage = Storage.Bag;
            }
            // Withdrawal strings use the collect texts, and the title names the bag or jewel box.
            string name = _GetTitleTargetByState(_destStorage);
            string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_WITHDRAWAL_MB_TITLE, name);
            string descTitle = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_WAREHOUSES_COLLECT_TIP);
            string amountString = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_WAREHOUSES_COLLECT_AMOUNT);
            amountSelect.SetTitle(title, descTitle, string.Empty, amountString);

            _selectedItemIdxList.Clear();
			_selectedItemIdxList.Add(slot.GetItemIdx());
		}


		/// <summary>
		/// Binds one cell to a slot and draws it. It starts from EmptySlot so nothing from the
		/// slot's previous contents remains, then handles null, not-unlocked and empty cells before
		/// drawing a real item.
		/// </summary>
		void _updateDataCallback_singleSelect(ItemSlot slot, IReuseCellData slotData)
		{
			slot.EmptySlot();

			WareHouseItemCellData itemData = slotData as WareHouseItemCellData;
			slot.RefItemCellData = itemData;

			if (null == slot.RefItemCellData)
			{
				slot.EmptySlot();
				return;
			}

			slot.Refresh();

			// A locked cell is drawn empty and dimmed, but keeps its data reference so the tap
			// handler can read the unlocked flag and ignore it.
			if (!itemData.unlocked)
			{
				slot.EmptySlot();
				slot.RefItemCellData = itemData;
				slot.SetDimmed(true);
				return;
			}

			// An unlocked empty cell is cleared, not dimmed and not selected, and keeps its data
			// so taps reach the placeholder check.
			if (Constants.INVALID_ITEM_IDX == itemData.refItemIdx)
			{
				slot.EmptySlot();
				slot.RefItemCellData = itemData;
				slot.SetDimmed(false);
				slot.SetSelected(false);
				return;
			}

			slot.SetDimmed(false);
			slot.SetSelected(itemData.selected);
			
			Item tempItem = null;
            // The container is chosen from the cell's own type, so one binder serves both grids.
            if (ItemContainer.ContainerType.Bag == itemData.itemContainerType)
            {
                tempItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemData.refItemIdx);
            }
            else
            {
                tempItem = Singleton<Account>.Instance.WareHouseContainer.GetItemByIdx(itemData.refItemIdx);
            }
			
			if (tempItem.IsNewItem()) 
			{
				slot.SetBadge(BadgeState.New);
			}

			// Equipment shows enchant and extra level plus the enchant-max flag. It is then dimmed
			// and class-marked when the current hero cannot equip it, so equipment unusable by
			// this hero appears dimmed.
			if (PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment == tempItem.MainCategory)
			{
				slot.SetInfo(tempItem.Idx, tempItem.SubGrade, tempItem.Data, tempItem.ItemStack, tempItem.EnchantLV, (int)tempItem.ExtraLevel, ItemHelper.IsEnchantMax(tempItem), false);

                bool enableEquipHero = ItemHelper.IsEnableEquip((PParam3.PParamData_One._ID_Item)tempItem.PParamID, Account.Instance.CurrentHeroID);
				slot.SetDimmed(enableEquipHero == false);
                slot.SetClass(enableEquipHero == false, (PParam3.PParamData_One._ID_Hero)tempItem.Data.EquipHero);
			}
            else if (27 == tempItem.Data.MiddleCategory)  // 목걸이 아이템
            {
                // This branch passes the enchant level and sets the last flag only when the cell
                // comes from the warehouse container.
                slot.SetInfo(tempItem.Idx, tempItem.SubGrade, tempItem.Data, tempItem.ItemStack, tempItem.EnchantLV, (int)tempItem.ExtraLevel, false, ((ItemContainer.ContainerType.Bag == itemData.itemContainerType) ? false : true));
            }
            else
            {
                // All other items are drawn with zero enchant and extra level.
                slot.SetInfo(tempItem.Idx, tempItem.SubGrade, tempItem.Data, tempItem.ItemStack, 0, 0, false, false);
            }

			slot.SetLock(tempItem.IsLock);

			// Dims items that are period items or, in account mode, have a nonzero
			// AccountWarehouseType, matching the deposit refusals in OnTouchItemSlot_FromBag.
			if (tempItem.IsPeriod() || ((tempItem.Data.AccountWarehouseType != 0) && (_warehouse_State == WarehouseState.ACCOUNT)))
			{
				slot.SetDimmed(true);
			}

			// The equipped mark is shown only on bag cells.
			if (tempItem.IsEquipped() && ItemContainer.ContainerType.Bag == itemData.itemContainerType)
			{
				slot.SetDimmed(true);
				slot.SetNowEquip(tempItem.IsEquipped());
			}
            slot.SetSockets(tempItem);
		}

		/// <summary>
		/// Per-slot refresh for the bag grid. Badge precedence is New over Always over Hide. Only
		/// bag slots start their cool time. Afterwards it recalculates the warehouse-side badge of
		/// the current tab, picked by warehouse type and whether the tab is Jewelry.
		/// </summary>
		void _slotRefreshCallbackBag(ItemSlot slot)
		{
			if (null == slot.RefItemCellData) return;
			if (slot.RefItemCellData.isEmpty) return;
			Item refItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);
			if (null == refItem) return;

			slot.StartCoolTime();
			
			BadgeState badge = BadgeState.Hide;
			if (refItem.IsNewItem()) 
			{
				badge = BadgeState.New;
			}
			else if (refItem.IsActiveBadge) 
			{
				badge = BadgeState.Always;
			}
			slot.SetBadge(badge);
			slot.SetSelected(slot.RefItemCellData.selected);
			slot.SetStatIncrement(false, 0);
			slot.SetLock(refItem.IsLock);

            if (_warehouse_State == WarehouseState.ACCOUNT)
            {
                if (_curr_tabCategory == WinBag.eTabCategory.Jewelry)
                {
                    _updateTabBadge(_curr_tabCategory, Storage.AccountJewelBox);
                }
                else
                {
                    _updateTabBadge(_curr_tabCategory, Storage.AccountWarehouse);
                }
            }
            else
            {
                if (_curr_tabCategory == WinBag.eTabCategory.Jewelry)
                {
                    _updateTabBadge(_curr_tabCategory, Storage.WarehouseJewelBox);
                }
                else
                {
                    _updateTabBadge(_curr_tabCategory, Storage.WareHouse);
                }
            }

        }

		/// <summary>
		/// Same as the bag refresh, reading from WareHouseContainer and without the cool time. It
		/// also updates the warehouse-side badge of the current tab.
		/// </summary>
		void _slotRefreshCallbackWareHouse(ItemSlot slot)
		{
			if (null == slot.RefItemCellData) return;
			if (slot.RefItemCellData.isEmpty) return;
			Item refItem = Singleton<Account>.Instance.WareHouseContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);
			if (null == refItem) return;

			BadgeState badge = BadgeState.Hide;
			if (refItem.IsNewItem()) 
			{
				badge = BadgeState.New;
			}
			else if (refItem.IsActiveBadge) 
			{
				badge = BadgeState.Always;
			}
			slot.SetBadge(badge);

			slot.SetSelected(slot.RefItemCellData.selected);
			slot.SetStatIncrement(false, 0);
			slot.SetLock(refItem.IsLock);

            if (_warehouse_State == WarehouseState.ACCOUNT)
            {
                if (_curr_tabCategory == WinBag.eTabCategory.Jewelry)
                {
                    _updateTabBadge(_curr_tabCategory, Storage.AccountJewelBox);
                }
                else
                {
                    _updateTabBadge(_curr_tabCategory, Storage.AccountWarehouse);
                }
            }
            else
            {
                if (_curr_tabCategory == WinBag.eTabCategory.Jewelry)
                {
                    _updateTabBadge(_curr_tabCategory, Storage.WarehouseJewelBox);
                }
                else
                {
                    _updateTabBadge(_curr_tabCategory, Storage.WareHouse);
                }
            }
        }
        
		/// <summary>
		/// Recalculates all twelve tab badges without clearing New flags, rebuilds both grids, and
		/// sets the expansion buttons. The two flags are passed as focus to each grid's SetNewSlot.
		/// </summary>
		public void Refresh(bool isFocused_Inven = false, bool isFocused_WareHouse = false)
		{
			_updateTabBadge();

			BuildHaveItemGrid(isFocused_Inven);
			BuildWareHouseItemGrid(isFocused_WareHouse);


            _SetSlotChargeButton();
		}

        /// <summary>
        /// Expansion buttons are changed only when both references are set, and are hidden together
        /// on the Jewelry tab.
        /// </summary>
        void _SetSlotChargeButton()
        {
            if (null != ButtonSlotBag && null != ButtonSlotWareHouse)
            {
                bool isEnable = _curr_tabCategory != WinBag.eTabCategory.Jewelry;
                ButtonSlotBag.gameObject.SetActive(isEnable);
                ButtonSlotWareHouse.gameObject.SetActive(isEnable);
            }
        }

        /// <summary>
        /// Clears the request lock so the next OnTouchOk_AmountSelect can send again.
        /// </summary>
        public void UnLock() { _locked = false; }
        
		/// <summary>
		/// The changeSize argument is not used; sizes are recomputed from the current state. The
		/// ItemState is chosen from warehouse type and Jewelry tab, and the maximum passed is
		/// always the WarehouseSize currency.
		/// </summary>
		private void OnChangeWareHouseSize(int changeSize)
		{
			ItemState tempState = ItemState.None;
            if(_warehouse_State == WarehouseState.ACCOUNT)
            {
                tempState = _curr_tabCategory == WinBag.eTabCategory.Jewelry ? ItemState.AcountJewelWarehouse : ItemState.AcountWarehouse;
            }
            else
            {
                tempState = _curr_tabCategory == WinBag.eTabCategory.Jewelry ? ItemState.JewelWarehouse : ItemState.Warehouse;
            }
			wig_wareHouseItemArea.SetBagSize(PO.Logic.WareHouse.GetWareHouseSizeByState(tempState), Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.WarehouseSize), _curr_tabCategory == WinBag.eTabCategory.Jewelry);
		}

		/// <summary>
		/// The point argument is not used. It does nothing while the window is inactive. The
		/// Jewelry tab shows the jewel count against JewelBoxSize; other tabs show the item count
		/// against InventorySize.
		/// </summary>
		private void _changeInventorySize(int point)
		{
			if (false == IsActive()) return;

			int haveCount = _curr_tabCategory != WinBag.eTabCategory.Jewelry ? Singleton<Account>.Instance.ItemContainer.GetHaveItemCount() : Singleton<Account>.Instance.ItemContainer.GetHaveJewelCount();
			int maxSize = _curr_tabCategory != WinBag.eTabCategory.Jewelry ? Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize) : Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.JewelBoxSize);			
			wig_bagItemArea.SetBagSize(haveCount, maxSize, _curr_tabCategory == WinBag.eTabCategory.Jewelry);
		}

		/// <summary>
		/// Sends the move chosen by a tap or the selector. An amount of 0, an empty selection, or
		/// an active lock returns early. The lock is set before any request is built.
		/// </summary>
		private void OnTouchOk_AmountSelect(int inputAmount)
		{
			if (0 == inputAmount) return;
			if (false == _selectedItemIdxList.Count.Equals(0))
			{	
				if (_locked) return;	
				_locked = true;

				Item selectItem;
				ItemState inStorage = ItemState.None;
				ItemState outStorage = ItemState.None;

                // For a withdrawal the item is read from the warehouse container, and the target
                // is JewelBox for jewellery or Inven otherwise. outStorage is always the item's
                // current state, so the request names both ends of the move.
                if (Storage.Bag == _destStorage || Storage.CharacterjewelBox == _destStorage)
                {
                    selectItem = Singleton<Account>.Instance.WareHouseContainer.GetItemByIdx(_selectedItemIdxList[0]);
                    if (selectItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
                    {
                        inStorage = ItemState.JewelBox;
                    }
                    else
                    {
                        inStorage = ItemState.Inven;
                    }
                    outStorage = selectItem.DBData.ItemState;
                }
                else
                {
                    // For a deposit the item is read from the bag container. The target state
                    // depends on warehouse type and jewellery. Example: 20 potions in character
                    // mode give inStorage Warehouse and outStorage Inven.
                    selectItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_selectedItemIdxList[0]);
                    if (_warehouse_State == WarehouseState.ACCOUNT)
                    {
                        if (selectItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
                        {
                            inStorage = ItemState.AcountJewelWarehouse;
                        }
                        else
                        {
                            inStorage = ItemState.AcountWarehouse;
                        }
                    }
                    else
                    {
                        if (selectItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
                        {
                            inStorage = ItemState.JewelWarehouse;
                        }
                        else
                        {
                            inStorage = ItemState.Warehouse;
                        }
                    }
                    
                    outStorage = selectItem.DBData.ItemState;
                }

				// An equipped item still in Inven is refused with a notice. The lock is released
				// and both grids rebuilt, but the selection list is not cleared here.
				if (selectItem.IsEquipped() && outStorage == ItemState.Inven)
				{
					string titleString = StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE);
					string contentString = StringTable.GetString(_ID_TextTable.T_EQUIPMENT_ITEM_IS_EQUIPPED);
					MessageBoxManager.Instance.Show(titleString, contentString, eMessageBox.OK, "SndUI_Popup_01", 6, true);
					UnLock();
					Refresh();
					return;
				}
				// Non-stackable items are sent by index with the chosen amount. This path returns
				// without clearing the list, and _locked stays set until UnLock or a reopen.
				if (selectItem.MaxStackCount < 2)
				{
                    PO.Logic.WareHouse.RequestMoveItem(inStorage, outStorage, _selectedItemIdxList[0], inputAmount);
                    return;
				}
				else
                {
                    // For stacks, if the target or any stack the amount reaches is locked, a
                    // Yes/No box asks first. Yes sends the stackable request and clears the list
                    // but keeps the lock. No and escape clear the list and unlock.
                    int tempValue = inputAmount;
                    if (_CheckSameItemLocked(selectItem, tempValue))
                    {
                        string title = StringTable.GetString(_ID_TextTable.T_WAREHOUSE_QUANTITY_CHECK_STING);
                        string desc = StringTable.GetString(_ID_TextTable.T_WAREHOUSE_NOTICE_MSG01);
                        MessageBox message_box = MessageBoxManager.Instance.Show(title, desc, eMessageBox.YesNo, "SndUI_Popup_01", 6, true);
                        message_box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES), () => { PO.Logic.WareHouse.RequestMoveItem_Stackable(inStorage, outStorage, selectItem, tempValue); _selectedItemIdxList.Clear(); });
                        message_box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO),  () => { _selectedItemIdxList.Clear(); UnLock(); });
                        message_box.SetCallbackTouchEscape(() => { _selectedItemIdxList.Clear(); UnLock(); });
                        return;
                    }
                    else
                    {
                        // Without locked stacks, the request goes out directly and execution falls
                        // through to clear the selection.
                        PO.Logic.WareHouse.RequestMoveItem_Stackable(inStorage, outStorage, selectItem, tempValue);
                    }                    
				}
                _selectedItemIdxList.Clear();
			}
		}
		
		/// <summary>
		/// Bag tab handler. It sets the shared category and clears New flags for this tab on the
		/// warehouse side and the bag side. It then closes popups, reinitialises both sort boxes,
		/// resets scrolling, rebuilds both grids and mirrors the toggle on the warehouse side.
		/// </summary>
		private void OnTouchTab_Bag(WinBag.eTabCategory category)
		{
			_curr_tabCategory = category;

            if (_curr_tabCategory == WinBag.eTabCategory.Jewelry)
            {
                _updateTabBadge(category, _warehouse_State == WarehouseState.ACCOUNT ? Storage.AccountJewelBox : Storage.WarehouseJewelBox, true);
            }
            else
            {
                _updateTabBadge(category, _warehouse_State == WarehouseState.ACCOUNT ? Storage.AccountWarehouse : Storage.WareHouse, true);
            }
			_updateTabBadge(category, Storage.Bag, true);
			
			CloseDetailInfo(true, true);
			_initSortBoxByTab(category);
            _initSortBoxByTab(category, false);
			wig_bagItemArea.ResetScrollViewPosition();
			wig_wareHouseItemArea.ResetScrollViewPosition();
			BuildHaveItemGrid();
			BuildWareHouseItemGrid();

			// Uses the bag array's length to index the warehouse toggles, so both arrays must
			// match in size.
			var size = Toggle_Bag.Length;
			for (int i = 0; i < size; ++i)
			{
				Toggle_WareHouse[i].Set(_curr_tabCategory == (WinBag.eTabCategory)i, true);
			}

            // Only the bag-side tab handler asks WareHouse logic to refresh its badge afterwards.
            PO.Logic.WareHouse.RefreshWareHouseBadge();
        
            _SetSlotChargeButton();
		}

		/// <summary>
		/// Warehouse tab handler, the same as the bag one except that it mirrors onto the bag
		/// toggles and does not refresh the global warehouse badge.
		/// </summary>
		private void OnTouchTab_WareHouse(WinBag.eTabCategory category)
		{
			_curr_tabCategory = category;

			if (_curr_tabCategory == WinBag.eTabCategory.Jewelry)
			{
				_updateTabBadge(category, _warehouse_State == WarehouseState.ACCOUNT ? Storage.AccountJewelBox : Storage.WarehouseJewelBox, true);
			}
			else
			{
				_updateTabBadge(category, _warehouse_State == WarehouseState.ACCOUNT ? Storage.AccountWarehouse : Storage.WareHouse, true);
			}
            _updateTabBadge(category, Storage.Bag, true);

			CloseDetailInfo(true, true);
			_initSortBoxByTab(category);
            _initSortBoxByTab(category, false);
			wig_bagItemArea.ResetScrollViewPosition();
			wig_wareHouseItemArea.ResetScrollViewPosition();
			BuildHaveItemGrid();
			BuildWareHouseItemGrid();

			var size = Toggle_WareHouse.Length;
			for (int i = 0; i < size; ++i)
			{
				Toggle_Bag[i].Set(_curr_tabCategory == (WinBag.eTabCategory)i, true);
			}

            _SetSlotChargeButton();
        }

        /// <summary>
        /// Switches between character and account warehouse. If the account warehouse content is
        /// not open, the toggles are set back to character and the state is left unchanged.
        /// </summary>
        private void _SetWareHouseType(WarehouseState state)
        {
            // 계정 창고 언락 조건
            if (state == WarehouseState.ACCOUNT && !Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.AccountWarehouse))
            {
                if (null != _accountToggle)
                {
                    _accountToggle.Set(false, true);
                }

                if (null != _charToggle)
                {
                    _charToggle.Set(true, true);
                }

                return;
            }

            // Both states take the same path: rebuilding through the warehouse tab handler for the
            // current tab. That reloads grids, sort boxes and badges for the new type and clears
            // New flags on the current tab.
            _warehouse_State = state;

            switch (_warehouse_State)
            {
                case WarehouseState.CHARACTER:
                    {
                        OnTouchTab_WareHouse(_curr_tabCategory);
                    }
                    break;

                case WarehouseState.ACCOUNT:
                    {
                        OnTouchTab_WareHouse(_curr_tabCategory);
                    }
                    break;
            }
        }

		/// <summary>
		/// Marks every New item in both containers as old; used when the window closes.
		/// </summary>
		void _RemoveNewItemLists() {
			List<Item> havingWareHouseItems = Singleton<Account>.Instance.WareHouseContainer.GetHaveItemList();
			List<Item> havingItems = Singleton<Account>.Instance.ItemContainer.GetHaveItemList();
			
            int Count = havingWareHouseItems.Count;
            
			for (int i = 0; i < Count; ++i) 
			{
				if (havingWareHouseItems[i].IsNewItem()) 
				{
					havingWareHouseItems[i].SetOldItem();
				}
			}

			Count = havingItems.Count;
			for (int i = 0; i < Count; ++i) 
			{
				if (havingItems[i].IsNewItem()) 
				{
					havingItems[i].SetOldItem();
				}
			}
		}

        /// <summary>
        /// Computes one tab badge. Bag and CharacterjewelBox read bag items by category. Both
        /// general warehouse storages read warehouse items by category without separating character
        /// from account. The jewel boxes read warehouse jewels by their state.
        /// </summary>
        public void _updateTabBadge(WinBag.eTabCategory tab, Storage targetWiget, bool allOff = false)
        {
            List<Item> tempList = new List<Item>();
            switch (targetWiget)
            {
                case Storage.Bag:
                case Storage.CharacterjewelBox:
                    {
                        tempList = Singleton<Account>.Instance.ItemContainer.GetAllItemsByCategory(tab);
                    }
                    break;

                case Storage.WareHouse:
                case Storage.AccountWarehouse:
                    {
                        tempList = Singleton<Account>.Instance.WareHouseContainer.GetAllItemsByCategory(tab);
                    }
                    break;

                case Storage.AccountJewelBox:
                    {
                        tempList = Singleton<Account>.Instance.WareHouseContainer.GetJewelListByState(ItemState.AcountJewelWarehouse);
                    }
                    break;

                case Storage.WarehouseJewelBox:
                    {
                        tempList = Singleton<Account>.Instance.WareHouseContainer.GetJewelListByState(ItemState.JewelWarehouse);
                    }
                    break;
            }

            // With allOff, New flags in the list are cleared first, so the result can only be
            // Always or Hide. Example: one New item and none active gives New without allOff and
            // Hide with it.
            if (allOff)
            {
                for (int i = 0; i < tempList.Count; ++i)
                {
                    if (tempList[i].IsNewItem()) tempList[i].SetOldItem();
                }
            }

			bool isBadgeAlways = tempList.Exists( v => v.IsActiveBadge );
			bool isBadgeNone = tempList.Exists( v => v.IsNewItem() );
			BadgeState result = BadgeState.Hide;
			if (isBadgeNone) 
			{
				result = BadgeState.New;
			}
			else if (isBadgeAlways)
			{
				result = BadgeState.Always;
			}

            // Bag-side storages write to the inventory badge list; every other storage writes to
            // the warehouse list at the same tab index.
            if (Storage.Bag == targetWiget || Storage.CharacterjewelBox == targetWiget)
            {
                _tabBadge_Inven[(int)tab].SetBadge(result);
            }
            else
            {
                _tabBadge_WareHouse[(int)tab].SetBadge(result);
            }
        }

        /// <summary>
        /// Recalculates all twelve badges without clearing anything. The Jewelry tab uses the
        /// jewel-box storages, and the warehouse side follows the current warehouse type.
        /// </summary>
        private void _updateTabBadge()
        {
            _updateTabBadge(WinBag.eTabCategory.Weapon, Storage.Bag);
            _updateTabBadge(WinBag.eTabCategory.Equip, Storage.Bag);
            _updateTabBadge(WinBag.eTabCategory.Accessory, Storage.Bag);
            _updateTabBadge(WinBag.eTabCategory.Potion, Storage.Bag);
            _updateTabBadge(WinBag.eTabCategory.Rest, Storage.Bag);
            _updateTabBadge(WinBag.eTabCategory.Jewelry, Storage.CharacterjewelBox);

            Storage tempStorage = (_warehouse_State == WarehouseState.ACCOUNT) ? Storage.AccountWarehouse : Storage.WareHouse;
            _updateTabBadge(WinBag.eTabCategory.Weapon, tempStorage);
            _updateTabBadge(WinBag.eTabCategory.Equip, tempStorage);
            _updateTabBadge(WinBag.eTabCategory.Accessory, tempStorage);
            _updateTabBadge(WinBag.eTabCategory.Potion, tempStorage);
            _updateTabBadge(WinBag.eTabCategory.Rest, tempStorage);
            _updateTabBadge(WinBag.eTabCategory.Jewelry, _warehouse_State == WarehouseState.ACCOUNT ? Storage.AccountJewelBox : Storage.WarehouseJewelBox);
        }

        /// <summary>
        /// Builds the bag grid: copy the held items, filter by tab with state Inven (JewelBox on
        /// Jewelry), sort with the bag setting, draw, then set the size label and the empty-tab
        /// icon.
        /// </summary>
        private void BuildHaveItemGrid(bool isFocused = false)
        {
            List<Item> itemList = new List<Item>();
            itemList.AddRange(Singleton<Account>.Instance.ItemContainer.GetHaveItemList());

            List<Item> tempList = new List<Item>();
            tempList = _GetItemListByFilter(itemList);
            
            List<Item> sortedList = new List<Item>();
            sortedList.AddRange(_ItemSort(_curr_tabCategory, tempList));

            wig_bagItemArea.BuildHaveItemGrid(sortedList);

            // The Jewelry tab counts against JewelBoxSize, and every other tab against
            // InventorySize.
            int haveCount = _curr_tabCategory != WinBag.eTabCategory.Jewelry ? Singleton<Account>.Instance.ItemContainer.GetHaveItemCount() : Singleton<Account>.Instance.ItemContainer.GetHaveJewelCount();
            int maxSize = _curr_tabCategory != WinBag.eTabCategory.Jewelry ? Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize) : Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.JewelBoxSize);
            
            wig_bagItemArea.SetBagSize(haveCount, maxSize, _curr_tabCategory == WinBag.eTabCategory.Jewelry);
            wig_bagItemArea.SetNewSlot(sortedList, isFocused);

            _SetItemClassificationIcon(sortedList.Count, true);
        }

		/// <summary>
		/// Builds the warehouse grid the same way, using the warehouse state of the current type
		/// and the warehouse sort setting.
		/// </summary>
		private void BuildWareHouseItemGrid(bool isFocused = false)
		{
			List<Item> itemList = new List<Item>();
			itemList.AddRange(Singleton<Account>.Instance.WareHouseContainer.GetHaveItemList());
            
            List<Item> tempList = new List<Item>();
            tempList = _GetItemListByFilter(itemList, true);

            List<Item> sortedList = new List<Item>();
            sortedList.AddRange(_ItemSort(_curr_tabCategory, tempList, false));
                        
            // One of four size currencies is chosen from warehouse type and whether the tab is
            // Jewelry; it sets both the grid size and the label maximum.
            CurrencyType targetCurrencyType = CurrencyType.WarehouseSize;
            if(_warehouse_State == WarehouseState.ACCOUNT)
            {
                targetCurrencyType = _curr_tabCategory != WinBag.eTabCategory.Jewelry ? CurrencyType.AccountWarehouseBoxSize : CurrencyType.AccountJewelBoxSize;
            }
            else
            {
                targetCurrencyType = _curr_tabCategory != WinBag.eTabCategory.Jewelry ? CurrencyType.WarehouseSize : CurrencyType.WarehouseJewelBoxSize;
            }
            wig_wareHouseItemArea.BuildWareHouseItemGrid(sortedList, targetCurrencyType);

            // Non-jewel tabs show the count of general warehouse items for the current type. The
            // Jewelry tab shows the filtered list count, which leaves out equipped jewellery.
            int haveCount = Singleton<Account>.Instance.WareHouseContainer.GetHaveItemByState(_warehouse_State == WarehouseState.ACCOUNT ? Shared.ItemState.AcountWarehouse : Shared.ItemState.Warehouse);
            int haveJewelCount = 0;
            haveJewelCount = _curr_tabCategory != WinBag.eTabCategory.Jewelry ? haveCount : tempList.Count;
			wig_wareHouseItemArea.SetBagSize(haveJewelCount, Singleton<Account>.Instance.CurrencyContainer.GetCurrency(targetCurrencyType), _curr_tabCategory == WinBag.eTabCategory.Jewelry);
            wig_wareHouseItemArea.SetNewSlot(sortedList, isFocused);

            _SetItemClassificationIcon(sortedList.Count, false);
        }
		
		/// <summary>
		/// Bag expansion. At the table maximum it only shows a notice. Otherwise a charge box shows
		/// per-unit cost, and confirm checks the balance before requesting the extension.
		/// </summary>
		private void _OnTouchGainSlot_Bag()
        {
			int slotMax = CurrencyContainer.GetCostTypeInfo(CurrencyType.InventorySize).Max;
			int curSlot = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize);

			if (curSlot >= slotMax)
			{
				string title = StringTable.GetString(_ID_TextTable.T_SYSTEM_POPUP_INVENTORY_SLOT_MAX_TITLE);
				string desc = StringTable.GetString(_ID_TextTable.T_SYSTEM_POPUP_INVENTORY_SLOT_MAX_DESC);
				MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true);
				return;
			}
            CloseDetailInfo(true, true);
            MessageBoxChargeSlot message_box = MessageBoxManager.Instance.Show<MessageBoxChargeSlot>(eMessageBox.ChargeSlot, "SndUI_Popup_01", 6, true);

			PParam3.PParamData_One.Data_ContentsCostInfo charge_cost = PParam.Instance.GetData_ContentsCostInfo((int)PParam3.PParamData_One._ID_ContentsCostInfo.CostOpenInvenSlot);			// 키고자(혹은 전체 슬롯 확장?)하는 갯수 당 재화 비용.
			CurrencyType type = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)charge_cost.CostType, charge_cost.CostParam);		// 해당 컨텐츠에서 '재화'로 지불할 수 있는 재화 종류.

			message_box.setTitle(StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE));
			message_box.Init(StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_QUESTION),
							StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_INFO, slotMax),
							curSlot,
							charge_cost.GoodsAmount,
							StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_CHANGE_TEXT),
							slotMax,
							type,
							charge_cost.CostAmount
							);

			message_box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () => 
			{
				// The cost is the chosen count times the per-unit amount. Example: 3 units at 50
				// each need 150 of the converted currency; less than that offers the currency
				// shop.
				int usedCost = message_box.GetCount() * charge_cost.CostAmount;
				int haveCost = Account.Instance.getCurrency(type);
				if(haveCost >= usedCost)
				{
					PO.Logic.WareHouse.RequestExtandItemStorage(Shared.ItemState.Inven, message_box.GetCount());
				}
				else
				{
					MessageBox message_box_notEnoughtCurrency = MessageBoxManager.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", 6);
						message_box_notEnoughtCurrency.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));

						message_box_notEnoughtCurrency.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES), () =>
						{
							PO.Logic.Shop.OpenCurrencyShop(CurrencyType.Dia);
						});

						message_box_notEnoughtCurrency.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO), null);
				}
			});
			message_box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL), null);
		}

		/// <summary>
		/// Warehouse expansion for the current type. The maximum comes from the matching size cost
		/// table, and the current size from the matching warehouse state. Jewel boxes are not
		/// handled here, and the button is hidden on the Jewelry tab.
		/// </summary>
		private void _OnTouchGainSlot_WareHouse()
		{
			bool isAccount = _warehouse_State == WarehouseState.ACCOUNT ? true : false;
			int slotMax = isAccount ? CurrencyContainer.GetCostTypeInfo(CurrencyType.AccountWarehouseBoxSize).Max : CurrencyContainer.GetCostTypeInfo(CurrencyType.WarehouseSize).Max;
			int curSlot = isAccount ? PO.Logic.WareHouse.GetWareHouseSizeByState(ItemState.AcountWarehouse) : PO.Logic.WareHouse.GetWareHouseSizeByState(ItemState.Warehouse);
			string targetString = isAccount ? StringTable.GetString(_ID_TextTable.T_ACCOUNTWAREHOUSE_TITLE) : StringTable.GetString(_ID_TextTable.T_WAREHOUSE_TITLE);

            if (curSlot >= slotMax)
			{
				string title = StringTable.GetString(_ID_TextTable.T_WINDOW_WAREHOUSE_MB_TITLE);
				string desc = StringTable.GetString(_ID_TextTable.T_SYSTEM_POPUP_WAREHOUSE_INVENTORY_SLOT_MAX, targetString);
				MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true);
				return;
			}
            CloseDetailInfo(true, true);
            MessageBoxChargeSlot message_box = MessageBoxManager.Instance.Show<MessageBoxChargeSlot>(eMessageBox.ChargeSlot, "SndUI_Popup_01", 6, true);

			PParam3.PParamData_One.Data_ContentsCostInfo charge_cost = PParam.Instance.GetData_ContentsCostInfo((int)PParam3.PParamData_One._ID_ContentsCostInfo.CostOpenWarehouseSlot);			// 키고자(혹은 전체 슬롯 확장?)하는 갯수 당 재화 비용.
			CurrencyType type = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)charge_cost.CostType, charge_cost.CostParam);		// 해당 컨텐츠에서 '재화'로 지불할 수 있는 재화 종류.

			string temp = _warehouse_State == WarehouseState.ACCOUNT ? StringTable.GetString(_ID_TextTable.T_ACCOUNTWAREHOUSE_TITLE) : StringTable.GetString(_ID_TextTable.T_WAREHOUSE_TITLE);
			message_box.setTitle(StringTable.GetString(_ID_TextTable.T_COMMON_WAREHOUSESIZE, temp));
			string questionString = StringTable.GetString(_ID_TextTable.T_WINDOW_WAREHOUSE_EXPAND2, temp);
			message_box.Init(questionString,
							StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_INFO, slotMax),
							curSlot,
							charge_cost.GoodsAmount,
							StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_CHANGE_TEXT),
							slotMax,
							type,
							charge_cost.CostAmount
							);

			message_box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () => 
			{
				// Same balance check as the bag dialog; the request names the account or character
				// warehouse state.
				int usedCost = message_box.GetCount() * charge_cost.CostAmount;
				int haveCost = Account.Instance.getCurrency(type);
				if(haveCost >= usedCost)
				{
					PO.Logic.WareHouse.RequestExtandItemStorage(isAccount ? ItemState.AcountWarehouse : ItemState.Warehouse, message_box.GetCount());
				}
				else
				{
					MessageBox message_box_notEnoughtCurrency = MessageBoxManager.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", 6);
						message_box_notEnoughtCurrency.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));

						message_box_notEnoughtCurrency.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES), () =>
						{
							PO.Logic.Shop.OpenCurrencyShop(CurrencyType.Dia);
						});

						message_box_notEnoughtCurrency.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO), null);
				}
			});
			message_box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL), null);
		}

		/// <summary>
		/// Stores the bag sort choice for the current tab, clears that tab's bag-side New flags,
		/// and rebuilds only the bag grid.
		/// </summary>
		private void _sortCallback_Bag(ItemSortType type, int order)
        {
            _bagSort[_curr_tabCategory].Type = type;
            _bagSort[_curr_tabCategory].Order = order;

            if(_curr_tabCategory == WinBag.eTabCategory.Jewelry)
            {
                _updateTabBadge(_curr_tabCategory, Storage.CharacterjewelBox, true);
            }
            else
            {
                _updateTabBadge(_curr_tabCategory, Storage.Bag, true);
            }

            BuildHaveItemGrid();

            PO.Logic.WareHouse.RefreshWareHouseBadge();
		}

        /// <summary>
        /// Stores the warehouse sort choice for the current tab, clears New flags on the storage
        /// for the current type and tab, and rebuilds only the warehouse grid.
        /// </summary>
        private void _sortCallback_WareHouse(ItemSortType type, int order)
		{
			_wareHouseSort[_curr_tabCategory].Type = type;
			_wareHouseSort[_curr_tabCategory].Order = order;

            Storage tempStorage = Storage.WareHouse;
            if (_warehouse_State == WarehouseState.ACCOUNT)
            {
                tempStorage = _curr_tabCategory == WinBag.eTabCategory.Jewelry ? Storage.AccountJewelBox : Storage.AccountWarehouse;
            }
            else
            {
                tempStorage = _curr_tabCategory == WinBag.eTabCategory.Jewelry ? Storage.WarehouseJewelBox : Storage.WareHouse;
            }
            _updateTabBadge(_curr_tabCategory, tempStorage, true);

            BuildWareHouseItemGrid();

            PO.Logic.WareHouse.RefreshWareHouseBadge();
		}

		/// <summary>
		/// Sorts the list in place through the ref argument and returns the same list.
		/// isBagOrWareHouse true picks the bag setting and false the warehouse setting. An order
		/// above zero becomes the true flag, and the Jewelry tab passes one extra true flag.
		/// </summary>
		List<Item> _ItemSort(WinBag.eTabCategory tab,List<Item> list, bool isBagOrWareHouse = true)
        {
            ItemSortType type = ItemSortType.Basic;
            bool order = false;
            if (isBagOrWareHouse)
            {
                type = _bagSort[tab].Type;
                order = _bagSort[tab].Order > 0;
            }
            else
            {
                type = _wareHouseSort[tab].Type;
                order = _wareHouseSort[tab].Order > 0;
            }
            
            if(tab == WinBag.eTabCategory.Jewelry)
            {
                Singleton<Account>.Instance.ItemContainer.GetSortBySortType(type, order, ref list, true, true, true);
            }
            else
            {
                Singleton<Account>.Instance.ItemContainer.GetSortBySortType(type, order, ref list, true, true);
            }

			return list;
        }

        /// <summary>
        /// Offers the sort types for a tab: five for Weapon, six with Set for Equip and Accessory,
        /// and three for Potion, Rest and Jewelry. It then restores that tab's stored type and
        /// order into the chosen box.
        /// </summary>
        private void _initSortBoxByTab(WinBag.eTabCategory category, bool isBag = true)
        {
            List<ItemSortType> SortTypes = new List<ItemSortType>();
            switch (category)
            {
                case WinBag.eTabCategory.Weapon:
                    {
                        SortTypes.Add(ItemSortType.Jewelry);
                        SortTypes.Add(ItemSortType.Grade);
                        SortTypes.Add(ItemSortType.Name);
                        SortTypes.Add(ItemSortType.Stat);
                        SortTypes.Add(ItemSortType.Basic);
                    }
                    break;

                case WinBag.eTabCategory.Equip:
                    {
                        SortTypes.Add(ItemSortType.Jewelry);
                        SortTypes.Add(ItemSortType.Grade);
                        SortTypes.Add(ItemSortType.Name);
                        SortTypes.Add(ItemSortType.Stat);
                        SortTypes.Add(ItemSortType.Set);
                        SortTypes.Add(ItemSortType.Basic);
                    }
                    break;

                case WinBag.eTabCategory.Accessory:
                    {
                        SortTypes.Add(ItemSortType.Jewelry);
                        SortTypes.Add(ItemSortType.Grade);
                        SortTypes.Add(ItemSortType.Name);
                        SortTypes.Add(ItemSortType.Stat);
                        SortTypes.Add(ItemSortType.Set);
                        SortTypes.Add(ItemSortType.Basic);
                    }
                    break;

                case WinBag.eTabCategory.Potion:
                    {
                        SortTypes.Add(ItemSortType.Grade);
                        SortTypes.Add(ItemSortType.Name);
                        SortTypes.Add(ItemSortType.Basic);

                    }
                    break;

                case WinBag.eTabCategory.Rest:
                    {
                        SortTypes.Add(ItemSortType.Grade);
                        SortTypes.Add(ItemSortType.Name);
                        SortTypes.Add(ItemSortType.Basic);
                    }
                    break;

                case WinBag.eTabCategory.Jewelry:
                    {
                        SortTypes.Add(ItemSortType.Grade);
                        SortTypes.Add(ItemSortType.Name);
                        SortTypes.Add(ItemSortType.Basic);
                    }
                    break;
            }

            if (isBag == true)
            {
                ItemSorting_bag.Init(SortTypes, _bagSort[category].Type, _bagSort[category].Order);
            }
            else
            {
                ItemSorting_wareHouse.Init(SortTypes, _wareHouseSort[category].Type, _wareHouseSort[category].Order);
            }
        }

        /// <summary>
        /// Filters items for the current tab by category and by state: Inven for the bag, or the
        /// current type's warehouse state. Rest takes non-jewellery materials plus consumables.
        /// </summary>
        private List<Item> _GetItemListByFilter(List<Item> itemList, bool isWareHouse = false)
        {
            List<Item> tempList = new List<Item>();
            ItemState tempState = ItemState.Inven;
            if (isWareHouse)
            {
                tempState = _warehouse_State == WarehouseState.ACCOUNT ? ItemState.AcountWarehouse : ItemState.Warehouse;
            }

            switch (_curr_tabCategory)
			{
				case WinBag.eTabCategory.Weapon:
                    {
                        tempList = itemList.FindAll(v => ((v.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment) && (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon) && (v.DBData.ItemState == tempState)));
                    }
					break;

				case WinBag.eTabCategory.Equip:
                    {
                        tempList = itemList.FindAll(v => ((v.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment) && (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor) && (v.DBData.ItemState == tempState)));
                    }
					break;

				case WinBag.eTabCategory.Accessory:
                    {
                        tempList = itemList.FindAll(v => ((v.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment) && (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory) && (v.DBData.ItemState == tempState)));
                    }
					break;

				case WinBag.eTabCategory.Potion:
                    {
                        tempList = itemList.FindAll(v => ((v.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem) && (v.DBData.ItemState == tempState)));
                    }
					break;

				case WinBag.eTabCategory.Rest:
                    {
                        tempList = itemList.FindAll(v => ((((v.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material) && (v.MiddleCategory != PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)) && (v.DBData.ItemState == tempState)) || ((v.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Consume) && (v.DBData.ItemState == tempState))));
                    }
					break;

                // The Jewelry tab filters by jewel state only, then drops any jewellery that
                // reports IsEquipped, so equipped jewellery never shows in either grid.
                case WinBag.eTabCategory.Jewelry:
                    {
                        if (isWareHouse == false)
                        {
                            tempList = itemList.FindAll(v => (v.DBData.ItemState == ItemState.JewelBox));
                        }
                        else
                        {
                            if (_warehouse_State == WarehouseState.ACCOUNT)
                            {
                                tempList = itemList.FindAll(v => (v.DBData.ItemState == ItemState.AcountJewelWarehouse));
                            }
                            else
                            {
                                tempList = itemList.FindAll(v => (v.DBData.ItemState == ItemState.JewelWarehouse));
                            }
                        }
                        List<Item> wearListItem = new List<Item>();
                        for(int i=0; i <tempList.Count; ++i)
                        {
                            if(tempList[i].MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery && tempList[i].IsEquipped())
                            {
                                continue;
                            }
                            else
                            {
                                wearListItem.Add(tempList[i]);
                            }
                        }
                        tempList = wearListItem;
                    }
                    break;
			}
            return tempList;
        }

        /// <summary>
        /// Destroys popups by the fixed names used in the long-press handlers; changing a name in
        /// one place requires the same change in the other.
        /// </summary>
        private void CloseDetailInfo(bool have = true, bool wareHouse = true)
        {
            WorldMainUI mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			if(true == have)
			{
				mainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Bag");
				mainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Bag");
			}

			if(true == wareHouse)
			{
				mainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_WareHouse");
				mainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_WareHouse");
			}
        }

        /// <summary>
        /// Maps a storage to its display name for selector titles. Any storage not listed yields an
        /// empty string.
        /// </summary>
        private string _GetTitleTargetByState(Storage state)
        {
            string result = string.Empty;
            switch (state)
            {
                case Storage.Bag:
                    {
                        result = StringTable.GetString(_ID_TextTable.T_COMMON_BAG);
                    }
                    break;

                case Storage.CharacterjewelBox:
                    {
                        result = StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_JEWELLERY);
                    }
                    break;

                case Storage.WareHouse:
                    {
                        result = StringTable.GetString(_ID_TextTable.T_WAREHOUSE_TITLE);
                    }
                    break;

                case Storage.WarehouseJewelBox:
                    {
                        result = StringTable.GetString(_ID_TextTable.T_WAREHOUSE_JEWELLERY_TITLE);
                    }
                    break;

                case Storage.AccountWarehouse:
                    {
                        result = StringTable.GetString(_ID_TextTable.T_ACCOUNTWAREHOUSE_TITLE);
                    }
                    break;

                case Storage.AccountJewelBox:
                    {
                        result = StringTable.GetString(_ID_TextTable.T_ACCOUNTWAREHOUSE__JEWELLERY_TITLE);
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Read by other code to learn whether the character or account warehouse is shown.
        /// </summary>
        public WarehouseState GetWareHouseState()
        {
            return _warehouse_State;
        }
        
        /// <summary>
        /// Returns true if the move would touch a locked stack: first the target itself, then
        /// same-id stacks in the same state. For jewellery, only stacks with equal break count and
        /// enchant level count.
        /// </summary>
        private bool _CheckSameItemLocked(Item targetItem, int target_count)
        {
            if (null != targetItem)
            {
                if (targetItem.IsLock == true) { return true; }

                Shared.ItemState tempState = targetItem.DBData.ItemState;
                List<Item> itemList = new List<Item>();
                List<Item> targetList = new List<Item>();
                if (tempState == Shared.ItemState.JewelBox || tempState == Shared.ItemState.Inven)
                {
                    itemList = Singleton<Account>.Instance.ItemContainer.GetHaveItemByState(targetItem.PParamID, targetItem.DBData.ItemState);
                }
                else
                {
                    itemList = Singleton<Account>.Instance.WareHouseContainer.GetHaveItemByState(targetItem.PParamID, targetItem.DBData.ItemState);
                }

                if(targetItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
                {
                    for(int i=0; i < itemList.Count; ++i)
                    {
                        if(itemList[i].DBData.BreakCount == targetItem.DBData.BreakCount && itemList[i].EnchantLV == targetItem.EnchantLV)
                        {
                            targetList.Add(itemList[i]);
                        }
                    }
                    itemList = targetList;
                }

                if (null != itemList)
                {                    
                    // The sort puts larger stacks first, with ties by ascending index; Reverse
                    // then yields smallest first, ties by descending index. Example: idx1 with 10,
                    // idx2 with 30, idx3 with 10 sort to idx2, idx1, idx3 and reverse to idx3,
                    // idx1, idx2.
                    itemList.Sort((Item a, Item b) =>
                    {
                        if (a.ItemStack == b.ItemStack)
                        {
                            return a.Idx.CompareTo(b.Idx);
                        }

                        return a.ItemStack.CompareTo(b.ItemStack) * -1;
                    });
                    itemList.Reverse();

                    // Walks the stacks while using up the amount, checking the lock before the
                    // break, so the stack that finishes the amount is checked too. Example: amount
                    // 25 over 10 unlocked then 30 locked returns true; amount 8 stops at the first
                    // stack and returns false.
                    for (int i = 0; i < itemList.Count; ++i)
                    {
                        int itemStack = itemList[i].ItemStack;
                        if (itemList[i].IsLock == true)
                        {
                            return true;
                        }
                        if ((target_count - itemStack) <= 0) { break; }
                        target_count -= itemStack;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the empty-tab icon only when the grid has no items, choosing the icon from the
        /// current tab for the requested pane.
        /// </summary>
        private void _SetItemClassificationIcon(int invenCount, bool isBag)
        {
            if (invenCount <= 0)
            {
                WigHaveItemArea.classificationIcon result = WigHaveItemArea.classificationIcon.None;
                switch (_curr_tabCategory)
                {
                    case WinBag.eTabCategory.Weapon:
                        result = WigHaveItemArea.classificationIcon.Weapon;
                        break;

                    case WinBag.eTabCategory.Equip:
                        result = WigHaveItemArea.classificationIcon.Armor;
                        break;

                    case WinBag.eTabCategory.Accessory:
                        result = WigHaveItemArea.classificationIcon.Accessory;
                        break;

                    case WinBag.eTabCategory.Rest:
                        result = WigHaveItemArea.classificationIcon.Etc;
                        break;

                    case WinBag.eTabCategory.Potion:
                        result = WigHaveItemArea.classificationIcon.Battleassist;
                        break;

                    case WinBag.eTabCategory.Jewelry:
                        result = WigHaveItemArea.classificationIcon.Jewelry;
                        break;
                }
                
                if (WigHaveItemArea.classificationIcon.None != result)
                {
                    if (isBag == true)
                    {
                        wig_bagItemArea.SetItemClassificationIcon(result);
                    }
                    else
                    {
                        wig_wareHouseItemArea.SetItemClassificationIcon(result);
                    }
                }
            }
        }

        /// <summary>
        /// Hides both jewel tabs when the hide info for jewellery returns false; it never shows
        /// them again.
        /// </summary>
        void _SetHideContentJewellery()
        {
            if (false == Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_Jewellery))
            {
                objTabJewel_bag.SetActive(false);
                objTabJewel_wareHouse.SetActive(false);
            }
        }
    }
}
