/*
 * Connects the warehouse window, the account's inventory and warehouse item containers, and the
 * game server, to list, move and expand stored items. Each request method first checks capacity
 * locally, then sends through the game sender and shows the network-response indicator. The
 * matching Received method applies the server's updated item data to both containers, unlocks the
 * window and refreshes it. The static fields carry state from a request to its reply: the
 * destination stored at request time decides which insertion flag, set while applying the reply,
 * drives the refresh. prepare must run before any request, since every request calls the sender it
 * fetches.
 */
namespace PO.Logic
{
	using PO.Network;
	using PO.UI;
	using System;
	using System.Collections.Generic;

	public static class WareHouse
	{
		// Fields
		private static IGameSender _game_sender;
		/// <summary>
		/// Destination state of the last single or stackable move request. The reply handlers read
		/// it to choose between the inventory and warehouse insertion flags.
		/// </summary>
		private static Shared.ItemState _currentInState;
		private static Shared.ItemState _currentOutState;
		/// <summary>
		/// Reset at the start of every _ModifyMovedItemList batch, then set when
		/// ItemContainer.UpdateItem returns true for any inventory-side entry in that batch.
		/// </summary>
		private static bool _isNewItemInsertedInInven;
		/// <summary>
		/// Reset at the start of every _ModifyMovedItemList batch, then set when
		/// WareHouseContainer.UpdateItem returns true for any warehouse-side entry in that batch.
		/// </summary>
		private static bool _isNewItemInsertedInWareHouse;

		// Methods
		public static void prepare()
		{
			// Both move states start at None, which is not one of the four warehouse states, so
			// the reply handlers treat it as an inventory-side destination.
			_game_sender = Interface.sender<IGameSender>();
			_currentInState = Shared.ItemState.None;
			_currentOutState = Shared.ItemState.None;
		}

		/// <summary>
		/// Asks the server only when the warehouse container is not prepared yet. Otherwise it
		/// reuses the cached items and just refreshes the window.
		/// </summary>
		public static void RequestItemListInWarehouse(WindowBase win)
		{
			if (Singleton<PO.Account>.Instance.WareHouseContainer.Prepared)
			{
				// Reusing the done handler gives one refresh path for cached and downloaded lists;
				// the indicator it hides was not shown on this path.
				ReceiveDoneItemListInWarehouse();
				return;
			}
			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqItemListInWarehouse();
		}

		/// <summary>
		/// Appends each received chunk in arrival order, creating the buffer on the first chunk,
		/// until ReceiveDoneItemListInWarehouse consumes it.
		/// </summary>
		public static void ReceiveItemListInWarehouse(List<Shared.ItemData> item_list)
		{
			if (Singleton<PO.Account>.Instance.WareHouseContainer.TemporaryList == null)
			{
				Singleton<PO.Account>.Instance.WareHouseContainer.TemporaryList = new List<Shared.ItemData>();
			}
			Singleton<PO.Account>.Instance.WareHouseContainer.TemporaryList.AddRange(item_list);
		}

		/// <summary>
		/// Builds the container from the buffered chunks only when it is not prepared yet, then
		/// refreshes the warehouse window in every case.
		/// </summary>
		public static void ReceiveDoneItemListInWarehouse()
		{
			Singleton<Manager>.Instance.HideNetworkResponse();
			if (!Singleton<PO.Account>.Instance.WareHouseContainer.Prepared)
			{
				// When no chunk arrived the buffer is null and Prepare is skipped, but the buffer
				// is still reset and the window still refreshed.
				List<Shared.ItemData> item_list = Singleton<PO.Account>.Instance.WareHouseContainer.TemporaryList;
				if (item_list != null)
				{
					// The buffer is cleared and set to null after Prepare, so the next download
					// starts from an empty list.
					Singleton<PO.Account>.Instance.WareHouseContainer.Prepare(item_list);
					Singleton<PO.Account>.Instance.WareHouseContainer.TemporaryList.Clear();
				}
				Singleton<PO.Account>.Instance.WareHouseContainer.TemporaryList = null;
				// Each item from the download that reports new is marked old, so those items do
				// not count toward the warehouse part of RefreshWareHouseBadge.
				List<Item> wareHouseItems = Singleton<PO.Account>.Instance.WareHouseContainer.GetHaveItemList();
				if (wareHouseItems != null)
				{
					int count = wareHouseItems.Count;
					for (int i = 0; i < count; i++)
					{
						if (wareHouseItems[i].IsNewItem())
						{
							wareHouseItems[i].SetOldItem();
						}
					}
				}
			}
			(SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.WareHouse) as WinWareHouse).Refresh(false, false);
		}

		/// <summary>
		/// in_item_state is the destination. For the four warehouse states the item is looked up in
		/// the inventory container and free space is counted in the warehouse container; for Inven
		/// and JewelBox it is the reverse. Zero or fewer free slots stops the move with a message
		/// naming the full storage. Otherwise the request is sent to the character or the account
		/// endpoint, depending on the window's mode.
		/// </summary>
		public static void RequestMoveItem(Shared.ItemState in_item_state, Shared.ItemState out_item_state, long move_item_idx, int move_stack)
		{
			// Stored before any check, so the reply handler knows which side received the item.
			_currentInState = in_item_state;
			_currentOutState = out_item_state;
			int remainCount = 0;
			string message = string.Empty;
			string storageName = string.Empty;
			Item moveItem = null;
			// Jewel destinations use the lack-of-slot text and the others use the expand text,
			// each formatted with the storage title. A state not listed here leaves remainCount at
			// 0 and message empty, so it takes the full-storage branch.
			switch (in_item_state)
			{
				case Shared.ItemState.Warehouse:
					remainCount = Singleton<PO.Account>.Instance.WareHouseContainer.GetRemainStorageCountbyState(in_item_state, true);
					moveItem = Singleton<PO.Account>.Instance.ItemContainer.GetItemByIdx(move_item_idx);
					storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WAREHOUSE_TITLE);
					message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_EXPAND, new object[] { storageName });
					break;
				case Shared.ItemState.AcountWarehouse:
					remainCount = Singleton<PO.Account>.Instance.WareHouseContainer.GetRemainStorageCountbyState(in_item_state, true);
					moveItem = Singleton<PO.Account>.Instance.ItemContainer.GetItemByIdx(move_item_idx);
					storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_ACCOUNTWAREHOUSE_TITLE);
					message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_EXPAND, new object[] { storageName });
					break;
				case Shared.ItemState.JewelWarehouse:
					remainCount = Singleton<PO.Account>.Instance.WareHouseContainer.GetRemainStorageCountbyState(in_item_state, true);
					moveItem = Singleton<PO.Account>.Instance.ItemContainer.GetItemByIdx(move_item_idx);
					storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WAREHOUSE_JEWELLERY_TITLE);
					message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_LACK_WAREHOUSESLOT, new object[] { storageName });
					break;
				case Shared.ItemState.AcountJewelWarehouse:
					remainCount = Singleton<PO.Account>.Instance.WareHouseContainer.GetRemainStorageCountbyState(in_item_state, true);
					moveItem = Singleton<PO.Account>.Instance.ItemContainer.GetItemByIdx(move_item_idx);
					storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_ACCOUNTWAREHOUSE__JEWELLERY_TITLE);
					message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_LACK_WAREHOUSESLOT, new object[] { storageName });
					break;
				case Shared.ItemState.Inven:
					remainCount = Singleton<PO.Account>.Instance.ItemContainer.GetRemainStorageCountbyState(in_item_state, true);
					moveItem = Singleton<PO.Account>.Instance.WareHouseContainer.GetItemByIdx(move_item_idx);
					storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_BAG);
					message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_EXPAND, new object[] { storageName });
					break;
				case Shared.ItemState.JewelBox:
					remainCount = Singleton<PO.Account>.Instance.ItemContainer.GetRemainStorageCountbyState(in_item_state, true);
					moveItem = Singleton<PO.Account>.Instance.WareHouseContainer.GetItemByIdx(move_item_idx);
					storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_JEWELLERY);
					message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_LACK_WAREHOUSESLOT, new object[] { storageName });
					break;
			}
			if (moveItem != null)
			{
				_ = moveItem.Data.MaxStack;
			}
			WinWareHouse wareHouse = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.WareHouse) as WinWareHouse;
			// No server reply will come on this path, so the window is unlocked and refreshed here
			// instead.
			if (remainCount <= 0)
			{
				string szTitle = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_MB_TITLE);
				SingletonMB<MessageBoxManager>.Instance.Show(szTitle, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				wareHouse.UnLock();
				wareHouse.Refresh(false, false);
				return;
			}
			// The indicator shown here is hidden in ReceivedMoveItem.
			Singleton<Manager>.Instance.ShowNetworkResponse();
			// CHARACTER and ACCOUNT windows use separate server requests that take the same
			// arguments.
			if (wareHouse.GetWareHouseState() == WinWareHouse.WarehouseState.CHARACTER)
			{
				_game_sender.ReqMoveItem(in_item_state, out_item_state, move_item_idx, move_stack);
				return;
			}
			if (wareHouse.GetWareHouseState() == WinWareHouse.WarehouseState.ACCOUNT)
			{
				_game_sender.ReqAccountMoveItem(in_item_state, out_item_state, move_item_idx, move_stack);
			}
		}

		/// <summary>
		/// _ModifyMovedItemList must run before the flags are read, because it sets them for this
		/// batch.
		/// </summary>
		public static void ReceivedMoveItem(List<Shared.ItemData> update_item_list)
		{
			Singleton<Manager>.Instance.HideNetworkResponse();
			_ModifyMovedItemList(update_item_list);
			WinWareHouse wareHouse = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.WareHouse) as WinWareHouse;
			wareHouse.UnLock();
			bool refreshWindowPosition = false;
			bool focusWareHouse = false;
			// At most one refresh hint can be true. An inventory-side destination passes the
			// inventory flag as refreshWindowPosition; a warehouse destination passes the
			// warehouse flag as focusWareHouse.
			if (((_currentInState != Shared.ItemState.Warehouse) && (_currentInState != Shared.ItemState.AcountWarehouse)) && ((_currentInState != Shared.ItemState.AcountJewelWarehouse) && (_currentInState != Shared.ItemState.JewelWarehouse)))
			{
				refreshWindowPosition = _isNewItemInsertedInInven;
			}
			else
			{
				focusWareHouse = _isNewItemInsertedInWareHouse;
			}
			wareHouse.Refresh(refreshWindowPosition, focusWareHouse);
		}

		/// <summary>
		/// Moves move_stack units of a stackable item. The server is told which stack by PParamID,
		/// enchant level and break count, not by index. Before sending, the method checks whether
		/// the destination has free slots or an existing stack that can absorb the units.
		/// </summary>
		public static void RequestMoveItem_Stackable(Shared.ItemState in_item_state, Shared.ItemState out_item_state, Item selectItem, int move_stack)
		{
			_currentInState = in_item_state;
			_currentOutState = out_item_state;
			bool fitsInStack = false;
			int remainStorageCount = 0;
			int value = move_stack;
			List<Item> itemList = null;
			// Candidate stacks are destination-side items with the same PParamID that are in
			// exactly in_item_state and not equipped. A state outside both branches leaves
			// itemList null and remainStorageCount 0, which shows the message.
			if ((in_item_state == Shared.ItemState.Warehouse) || (in_item_state == Shared.ItemState.AcountWarehouse) || (in_item_state == Shared.ItemState.AcountJewelWarehouse) || (in_item_state == Shared.ItemState.JewelWarehouse))
			{
				remainStorageCount = Singleton<PO.Account>.Instance.WareHouseContainer.GetRemainStorageCountbyState(in_item_state, false);
				_ = selectItem.Data.MaxStack;
				itemList = FindItemByState(Singleton<PO.Account>.Instance.WareHouseContainer.GetAllItemByPParam(selectItem.PParamID), in_item_state);
			}
			else if ((in_item_state == Shared.ItemState.Inven) || (in_item_state == Shared.ItemState.JewelBox))
			{
				remainStorageCount = Singleton<PO.Account>.Instance.ItemContainer.GetRemainStorageCountbyState(in_item_state, false);
				_ = selectItem.Data.MaxStack;
				itemList = FindItemByState(Singleton<PO.Account>.Instance.ItemContainer.GetAllItemByPParam(selectItem.PParamID), in_item_state);
			}
			if (itemList != null)
			{
				// Jewellery merges only with stacks of the same break count and enchant level, so
				// candidates of other grades are dropped.
				if (selectItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
				{
					List<Item> sameGradeItems = new List<Item>();
					for (int i = 0; i < itemList.Count; i++)
					{
						if ((itemList[i].DBData.BreakCount == selectItem.DBData.BreakCount) && (itemList[i].EnchantLV == selectItem.EnchantLV))
						{
							sameGradeItems.Add(itemList[i]);
						}
					}
					itemList = sameGradeItems;
				}
				// An empty candidate list leaves fitsInStack false, so the move then depends on
				// free slots alone.
				int itemCount = itemList.Count;
				// Walks matching stacks in list order and carries the overflow forward. Example:
				// stacks of 95 and 90 with a max of 99, moving 10: the first takes 4 and leaves 6,
				// then 90 + 6 fits, so fitsInStack becomes true.
				for (int j = 0; j < itemCount; j++)
				{
					int itemStack = itemList[j].ItemStack;
					int maxStackCount = itemList[j].MaxStackCount;
					if ((itemStack + value) <= maxStackCount)
					{
						fitsInStack = true;
						break;
					}
					value = (itemStack + value) - maxStackCount;
				}
			}
			// Traced case by case, the message shows when remainStorageCount is below 0, or
			// exactly 0 with no stack that fits. A positive count always sends the request, and so
			// does 0 when a stack fits. Example: 0 free slots and one stack of 95 with a max of
			// 99, moving 4: 95 + 4 = 99 fits, so the request is sent.
			if (((remainStorageCount < 0) || (fitsInStack == false)) && ((remainStorageCount <= 0) || (fitsInStack != false)))
			{
				string szTitle = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_MB_TITLE);
				string message = string.Empty;
				string storageName = string.Empty;
				WinWareHouse wareHouse3 = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.WareHouse) as WinWareHouse;
				// Chooses the same title and text as RequestMoveItem; an unlisted state leaves the
				// message empty.
				switch (in_item_state)
				{
					case Shared.ItemState.Warehouse:
						storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WAREHOUSE_TITLE);
						message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_EXPAND, new object[] { storageName });
						break;
					case Shared.ItemState.AcountWarehouse:
						storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_ACCOUNTWAREHOUSE_TITLE);
						message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_EXPAND, new object[] { storageName });
						break;
					case Shared.ItemState.JewelWarehouse:
						storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WAREHOUSE_JEWELLERY_TITLE);
						message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_LACK_WAREHOUSESLOT, new object[] { storageName });
						break;
					case Shared.ItemState.AcountJewelWarehouse:
						storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_ACCOUNTWAREHOUSE__JEWELLERY_TITLE);
						message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_LACK_WAREHOUSESLOT, new object[] { storageName });
						break;
					case Shared.ItemState.Inven:
						storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_BAG);
						message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_EXPAND, new object[] { storageName });
						break;
					case Shared.ItemState.JewelBox:
						storageName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_JEWELLERY);
						message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_LACK_WAREHOUSESLOT, new object[] { storageName });
						break;
				}
				SingletonMB<MessageBoxManager>.Instance.Show(szTitle, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				// No reply will come on this path, so the window, when it exists, is unlocked and
				// refreshed directly.
				if (wareHouse3 != null)
				{
					wareHouse3.UnLock();
					wareHouse3.Refresh(false, false);
				}
			}
			else
			{
				// The indicator shown here is hidden in ReceivedMoveItem_Stackable.
				Singleton<Manager>.Instance.ShowNetworkResponse();
				WinWareHouse wareHouse4 = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.WareHouse) as WinWareHouse;
				if (wareHouse4 != null)
				{
					if (wareHouse4.GetWareHouseState() == WinWareHouse.WarehouseState.CHARACTER)
					{
						// The stack is named by PParamID, EnchantLV and BreakCount, the same
						// fields used above to pick candidate stacks.
						_game_sender.ReqMoveItem_Stackable(in_item_state, out_item_state, selectItem.PParamID, selectItem.EnchantLV, selectItem.DBData.BreakCount, move_stack);
					}
					else if (wareHouse4.GetWareHouseState() == WinWareHouse.WarehouseState.ACCOUNT)
					{
						_game_sender.ReqAccountMoveItem_Stackable(in_item_state, out_item_state, selectItem.PParamID, selectItem.EnchantLV, selectItem.DBData.BreakCount, move_stack);
					}
				}
			}
		}

		/// <summary>
		/// Handles the reply the same way as ReceivedMoveItem, using the destination stored by
		/// RequestMoveItem_Stackable.
		/// </summary>
		public static void ReceivedMoveItem_Stackable(List<Shared.ItemData> update_item_list)
		{
			Singleton<Manager>.Instance.HideNetworkResponse();
			_ModifyMovedItemList(update_item_list);
			WinWareHouse wareHouse = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.WareHouse) as WinWareHouse;
			wareHouse.UnLock();
			bool refreshWindowPosition = false;
			bool focusWareHouse = false;
			// An inventory-side destination passes the inventory flag as refreshWindowPosition; a
			// warehouse destination passes the warehouse flag as focusWareHouse.
			if (((_currentInState != Shared.ItemState.Warehouse) && (_currentInState != Shared.ItemState.AcountWarehouse)) && ((_currentInState != Shared.ItemState.AcountJewelWarehouse) && (_currentInState != Shared.ItemState.JewelWarehouse)))
			{
				refreshWindowPosition = _isNewItemInsertedInInven;
			}
			else
			{
				focusWareHouse = _isNewItemInsertedInWareHouse;
			}
			wareHouse.Refresh(refreshWindowPosition, focusWareHouse);
		}

		/// <summary>
		/// Applies a multi-item result and unlocks the window. Unlike the single-move handlers, it
		/// neither hides the network indicator nor refreshes the window.
		/// </summary>
		public static void ReceivedMultiMoveItemResult(List<Shared.ItemData> update_item_list)
		{
			_ModifyMovedItemList(update_item_list);
			(SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.WareHouse) as WinWareHouse).UnLock();
		}

		public static void ReceivedMultiMoveItem()
		{
		}

		/// <summary>
		/// Expands the storage for item_state by unit. The callback updates currencies from the
		/// returned costs and shows a success message with the new size. It refreshes the warehouse
		/// window only while that window is active.
		/// </summary>
		public static void RequestExtandItemStorage(Shared.ItemState item_state, int unit)
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqExtandItemStorage(item_state, unit, delegate (List<Shared.CostData> cost_datas) {
				Singleton<Manager>.Instance.HideNetworkResponse();
				for (int j = 0; j < cost_datas.Count; j++)
				{
					Shared.CostData data = cost_datas[j];
					// Each cost entry is converted to a currency type from its cost type and param
					// and written with the warehouse-expansion action id. The same enum value,
					// cast to the notification type, is then used to announce the amount.
					CurrencyType type = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType) data.CostSet.Type, data.CostSet.Param);
					Singleton<PO.Account>.Instance.CurrencyContainer.SetCurrency(type, data.CostSet.Amount, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_WAREHOUSE_EXPANSION, 0);
					ValueNotification.Notification((ValueNotification.Type) type, data.CostSet.Amount);
				}
				if (item_state == Shared.ItemState.Inven)
				{
					SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_SUCCESS, new object[] { Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize) }), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980).ShowFX("FX/Prefabs/FXUI/FX_UI_Charged_Contents");
				}
				else
				{
					// Any state other than Inven and Warehouse, the jewel storages included, is
					// reported with the account warehouse title and AccountWarehouseBoxSize.
					string str = (item_state == Shared.ItemState.Warehouse) ? StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WAREHOUSE_TITLE) : StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_ACCOUNTWAREHOUSE_TITLE);
					CurrencyType currencyType = (item_state == Shared.ItemState.Warehouse) ? CurrencyType.WarehouseSize : CurrencyType.AccountWarehouseBoxSize;
					SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_EXPAND_SUCCESS, new object[] { str, Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(currencyType) }), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980).ShowFX("FX/Prefabs/FXUI/FX_UI_Charged_Contents");
				}
				WorldMainUI uIBase = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
				if (uIBase.GetWindowManager().IsActiveWindow(WinID.WareHouse))
				{
					(uIBase.GetWindow(WinID.WareHouse) as WinWareHouse).Refresh(false, false);
				}
			});
		}

		/// <summary>
		/// Sends each updated entry to the container that matches its new state and records whether
		/// that container reported an insertion. Entries in any other state are ignored. The list
		/// must be non-null.
		/// </summary>
		private static void _ModifyMovedItemList(List<Shared.ItemData> item_list)
		{
			_isNewItemInsertedInWareHouse = false;
			_isNewItemInsertedInInven = false;
			int itemCount = item_list.Count;
			for (int i = 0; i < itemCount; i++)
			{
				if (((item_list[i].ItemState == Shared.ItemState.Warehouse) || (item_list[i].ItemState == Shared.ItemState.AcountWarehouse)) || ((item_list[i].ItemState == Shared.ItemState.JewelWarehouse) || (item_list[i].ItemState == Shared.ItemState.AcountJewelWarehouse)))
				{
					// After the warehouse copy is updated, an inventory item with the same index
					// is removed only if it is equipment or in one of the listed middle
					// categories; items of other categories stay in the inventory container.
					_isNewItemInsertedInWareHouse |= Singleton<PO.Account>.Instance.WareHouseContainer.UpdateItem(item_list[i]);
					Item item = Singleton<PO.Account>.Instance.ItemContainer.GetItemByIdx(item_list[i].ItemIdx);
					if ((item != null) && ((item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
						|| (item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_PackageBox)
						|| (item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_RandomizeBox)
						|| (item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
						|| (item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_UniqueMaterial)
						|| (item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm)
						|| (item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea)
						|| (item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc)
						|| (item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_ComPoseMaterial)))
					{
						Singleton<PO.Account>.Instance.ItemContainer.RemoveItem(item);
					}
				}
				else if ((item_list[i].ItemState == Shared.ItemState.Inven) || (item_list[i].ItemState == Shared.ItemState.JewelBox))
				{
					// Mirrors the warehouse path: the warehouse item with the same index is
					// removed for the same category set.
					_isNewItemInsertedInInven |= Singleton<PO.Account>.Instance.ItemContainer.UpdateItem(item_list[i]);
					Item item2 = Singleton<PO.Account>.Instance.WareHouseContainer.GetItemByIdx(item_list[i].ItemIdx);
					if ((item2 != null) && ((item2.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
						|| (item2.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_PackageBox)
						|| (item2.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_RandomizeBox)
						|| (item2.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
						|| (item2.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_UniqueMaterial)
						|| (item2.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm)
						|| (item2.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea)
						|| (item2.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc)
						|| (item2.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_ComPoseMaterial)))
					{
						Singleton<PO.Account>.Instance.WareHouseContainer.RemoveItem(item2);
					}
					// The item is looked up again after UpdateItem, so AutoEquipConsume gets the
					// instance the inventory container now holds.
					Item itemByIdx = Singleton<PO.Account>.Instance.ItemContainer.GetItemByIdx(item_list[i].ItemIdx);
					if (itemByIdx != null)
					{
						Logic.Items.AutoEquipConsume(itemByIdx);
					}
				}
			}
		}

		/// <summary>
		/// Sets the New badge when any item in the inventory or warehouse list reports new, and
		/// hides it otherwise. Nothing happens when there is no main menu widget.
		/// </summary>
		public static void RefreshWareHouseBadge()
		{
			UI.WigMainMenu wigMainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
			if (wigMainMenu == null)
			{
				return;
			}
			List<Item> list = Singleton<PO.Account>.Instance.ItemContainer.GetHaveItemList();
			List<Item> _warehouse = Singleton<PO.Account>.Instance.WareHouseContainer.GetHaveItemList();
			bool hasNewItem = false;
			// Both lists must be non-null, since Exists is called on them directly.
			if (list.Exists(v => v.IsNewItem()) || _warehouse.Exists(v => v.IsNewItem()))
			{
				hasNewItem = true;
			}
			BadgeState state = BadgeState.Hide;
			if (hasNewItem)
			{
				state = BadgeState.New;
			}
			wigMainMenu.SetWareHouseBadge(state);
		}

		/// <summary>
		/// Returns a new, possibly empty list of the items whose stored state equals state and that
		/// are not equipped. The input list is not changed and must be non-null.
		/// </summary>
		public static List<Item> FindItemByState(List<Item> ContainerItem, Shared.ItemState state)
		{
			List<Item> list = new List<Item>();
			int itemCount = ContainerItem.Count;
			for (int i = 0; i < itemCount; i++)
			{
				if ((ContainerItem[i].DBData.ItemState == state) && !ContainerItem[i].DBData.IsEquipped)
				{
					list.Add(ContainerItem[i]);
				}
			}
			return list;
		}

		/// <summary>
		/// Storage sizes are kept as currency values, one currency type per state; any state not
		/// listed returns 0.
		/// </summary>
		public static int GetWareHouseSizeByState(Shared.ItemState state)
		{
			int size = 0;
			switch (state)
			{
				case Shared.ItemState.AcountJewelWarehouse:
					size = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.AccountJewelBoxSize);
					break;
				case Shared.ItemState.JewelWarehouse:
					size = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.WarehouseJewelBoxSize);
					break;
				case Shared.ItemState.AcountWarehouse:
					size = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.AccountWarehouseBoxSize);
					break;
				case Shared.ItemState.Warehouse:
					size = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.WarehouseSize);
					break;
				case Shared.ItemState.Inven:
					size = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize);
					break;
				case Shared.ItemState.JewelBox:
					size = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.JewelBoxSize);
					break;
			}
			return size;
		}
	}
}
