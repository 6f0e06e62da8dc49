/*
 * Sends the player's item requests to the server and applies the responses to the account's item
 * container, currency container, equipped-item list, the main hero's stats and visuals, and any
 * open windows. Every request goes through the sender cached in prepare, so prepare must run
 * before any request method. Handlers that change equipment follow one order: remove set-item
 * bonuses for the current equipped list, release changed equipped items and subtract their stats,
 * apply item and currency updates, re-equip and add their stats back, re-add set bonuses from the
 * new equipped list, and recalculate both stat objects. Static fields hold state between a request
 * and its response: one-shot callbacks, the shared pending-index list used by auto-equip and
 * multi-sell, the starting battle power for auto-equip, the one-time overlap warning flag, and
 * accumulated decompose results.
 */
using UnityEngine;
using System.Collections.Generic;

using PParam3;
using PO.GameMode;
using CostType = PParam3.PParamData_One.CostType;

namespace PO.Logic
{
	/// <summary>
	/// The class is static, so the fields declared at its end are shared by every caller. A pending
	/// callback or queue set from one window stays in place until a response handler clears it.
	/// </summary>
	public static class Items
	{
		/// <summary>
		/// Sentinel value. Receive_SendItemListInInventory_Slice treats a slice as the final one
		/// only when sliceIndex, length and total all equal -1. A slice with only one or two of
		/// them at -1 is handled as an ordinary slice.
		/// </summary>
		public const int INVENTORY_SLICE_LAST_ARGU = -1;

		/// <summary>
		/// Login할 때 서버로부터 계정에 관련된 모든 데이터를 받은 후에 호출
		/// </summary>
		public static void prepare()
		{
			// Caches the sender that every Request method below uses. Until prepare has run this
			// field is null, so a request made earlier would dereference null.
			_game_sender = Network.Interface.sender<Network.IGameSender>();
			// Routes unsolicited item-list updates from the server into ReceiveItemList, the same
			// handler the local-player drop path calls after it records dungeon gains.
			Network.GameReceiver.Send_UpdateItemDataListCallback = ReceiveItemList;
			// Fills the container's per-hero magic stone FX lookup from table data. See
			// _InitMagicStoneFXData for what happens on repeated keys.
			_InitMagicStoneFXData();
		}

		/// <summary>
		/// Starts a full inventory reload. The container is emptied before the request so the
		/// slices the server sends are appended onto an empty list rather than merged with stale
		/// items. Each slice arrives in Receive_SendItemListInInventory_Slice. The caller's
		/// callback is handed to the sender together with the slice handler and is not called from
		/// this class.
		/// </summary>
		public static void RequestItemListInInventory(System.Action res_item_list_ininventory_callback)
		{
			Account.Instance.ItemContainer.Clear();
			_game_sender.ReqItemListInInventory(Receive_SendItemListInInventory_Slice, res_item_list_ininventory_callback);
		}

		/// <summary>
		/// Appends one batch of the inventory reload. Each received item is wrapped, added and then
		/// flagged with SetOldItem. This is how items restored by a reload differ from items that
		/// arrive later through ReceiveItemList, which adds new items without that call. The item
		/// and jewel counts are requested from the container only after the last slice arrives, so
		/// they cover the complete list.
		/// </summary>
		public static void Receive_SendItemListInInventory_Slice(List<Shared.ItemData> item_list, int sliceIndex, int length, int total)
		{
			for (int i = 0; i < item_list.Count; i++)
			{
				// 받아와서 덧붙여주자
				Item item = new Item(item_list[i]);
				Account.Instance.ItemContainer.AddItem(item);
				item.SetOldItem();
			}

			// The end of the transfer is signalled by all three counters equal to
			// INVENTORY_SLICE_LAST_ARGU. The return values of the two count calls are not used
			// here.
			if ((sliceIndex == INVENTORY_SLICE_LAST_ARGU) && (length == INVENTORY_SLICE_LAST_ARGU) && (total == INVENTORY_SLICE_LAST_ARGU))
			{
				Account.Instance.ItemContainer.GetHaveItemCount();
				Account.Instance.ItemContainer.GetHaveJewelCount();
			}
		}

		// 보상이 아이템일 경우 아이템 슬롯을 세팅하고 터치 시 아이템상세창을 띄워준다.
		public static void SetReward(UI.ItemSlot destSlot, CostType costType, int rewardParam, int amount = 0, bool firstreward = false, int fieldRaidDepth = -1)
		{
			// Item rewards are looked up in the item table by rewardParam. If no row exists the
			// method returns before SetInfo and before the touch callback is set, so the slot
			// keeps whatever it showed before.
			if (costType == CostType.CT_Item)
			{
				PParamData_One._ID_Item itemPParamID = (PParamData_One._ID_Item)rewardParam;
				PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item((int)itemPParamID);
				if (itemData == null)
				{
					return;
				}

				destSlot.SetInfo(itemData, amount);
				destSlot.SetCallbackWhenTouch((UI.ItemSlot slot) =>
				{
					// A fieldRaidDepth of -1, the default, means the caller gave no depth. The
					// detail view is then opened with a fixed depth argument and an explicit null,
					// instead of the caller's depth. The lambda captures itemData and amount, so a
					// later touch shows the values from this call.
					if (fieldRaidDepth != -1)
					{
						ItemHelper.ShowSimpleView(CurrencyType.Item, itemData.ID, amount, true, UI.WinID.NONE, fieldRaidDepth);
					}
					else
					{
						ItemHelper.ShowSimpleView(CurrencyType.Item, itemData.ID, amount, true, UI.WinID.NONE, 955, null);
					}
				});
			}
			else
			{
				// Non-item rewards convert the cost type and parameter into a CurrencyType.
				// Enum.IsDefined rejects a converted value that has no enum member, and in that
				// case the slot is neither filled nor given a touch callback.
				CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType(costType, rewardParam);
				if (System.Enum.IsDefined(currencyType.GetType(), currencyType))
				{
					destSlot.SetInfo((int)currencyType, amount);
					destSlot.SetCallbackWhenTouch((UI.ItemSlot slot) =>
					{
						if (fieldRaidDepth != -1)
						{
							// For currencies the raw rewardParam is passed to the detail view as
							// the ID, not a table row ID.
							ItemHelper.ShowSimpleView(currencyType, rewardParam, amount, true, UI.WinID.NONE, fieldRaidDepth);
						}
						else
						{
							ItemHelper.ShowSimpleView(currencyType, rewardParam, amount, true, UI.WinID.NONE, 955, null);
						}
					});
				}
			}
		}

		// 보상이 아이템일 경우 아이콘만 표시한다. 클릭 이벤트는 없음
		public static void SetReward_OnlyIcon(UI.ItemSlot destSlot, CostType costType, int rewardParam, int amount)
		{
			// Does the same table lookup as SetReward but adds no touch callback. For items it
			// sets only the icon and grade, so amount is ignored. For currencies, SetInfo receives
			// the currency value and amount. An unknown item ID or an undefined currency leaves
			// the slot unchanged.
			if (costType == CostType.CT_Item)
			{
				PParamData_One._ID_Item itemPParamID = (PParamData_One._ID_Item)rewardParam;
				PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item((int)itemPParamID);
				if (itemData == null)
				{
					return;
				}

				destSlot.SetIcon(itemData.IconName);
				destSlot.SetGrade(itemData.Grade);
				return;
			}

			CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType(costType, rewardParam);
			if (System.Enum.IsDefined(currencyType.GetType(), currencyType))
			{
				destSlot.SetInfo((int)currencyType, amount);
				return;
			}
		}

		/// <summary>
		/// Handles a kill drop for the local player. Each active mode (single dungeon, elite
		/// dungeon, multi-raid, power save) records its gains before account totals change, because
		/// cost entries carry new totals and a gain is computed as the server total minus the
		/// current local total. updateCurrency runs after these blocks. If it ran first, every gain
		/// computed here would be zero. Then the items are applied, drop objects are spawned, and
		/// the item-get popup opens for any items received.
		/// </summary>
		public static void ReceiveDropItemDataForMyHero(List<Shared.DropItemData> drop_item_data_list, int deadUnitIdx, List<Shared.ItemData> itemDatas,
			List<Shared.CostData> costData)
		{
			Dungeon_Single dungeonSingle = SingletonMB<World>.Instance.getGameMode<Dungeon_Single>();
			if (dungeonSingle != null)
			{
				dungeonSingle.AddGainItem(itemDatas);

				for (int i = 0; i < costData.Count; i++)

				{
					// Gold is recognised by comparing the raw cost type byte with the key that
					// Gold converts to. Example: a server total of 1,500 with 1,200 held locally
					// gives a gain of 300 for the dungeon.
					if (costData[i].CostSet.Type == (byte)(CurrencyContainer.ConvertToCostType(CurrencyType.Gold).Key))
					{
						int gainGold = costData[i].CostSet.Amount - Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
						dungeonSingle.AddGainGold(gainGold);
					}
				}
			}

			Dungeon_Elite dungeonElite = SingletonMB<World>.Instance.getGameMode<Dungeon_Elite>();
			if (dungeonElite != null)
			{
				dungeonElite.AddDropGainItem(itemDatas);

				for (int i = 0; i < costData.Count; i++)
				{
					// The entry is converted to a CurrencyType so that Ether can be told apart.
					// Gold is still matched on the raw cost type byte.
					CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)costData[i].CostSet.Type, costData[i].CostSet.Param);
					if (costData[i].CostSet.Type == (byte)(CurrencyContainer.ConvertToCostType(CurrencyType.Gold).Key))
					{
						int gainGold = costData[i].CostSet.Amount - Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
						dungeonElite.AddGainGold(gainGold);

						// After the elite dungeon has ended, gold also goes into the finish-time
						// tally as well as the running tally added just above.
						if (dungeonElite.IsGameEnd())
						{
							dungeonElite.AddGainGoldAtDungeonFinish(gainGold);
						}
					}
					else if (currencyType == CurrencyType.Ether)
					{
						int gainEther = costData[i].CostSet.Amount - Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Ether);

						// Ether after game end goes into the finish tally and triggers the result
						// display callback. Before the end it goes only into the running tally.
						// The gain uses the same rule: 80 returned with 50 held gives 30.
						if (dungeonElite.IsGameEnd())
						{
							dungeonElite.AddGainEtherAtDungeonFinish(gainEther);
							dungeonElite.ShowDungeonResultCallback();
						}
						else
						{
							dungeonElite.AddGainEther(gainEther);
						}
					}
				}
			}

			GameMode.MultiRaid multiRaid = SingletonMB<World>.Instance.getGameMode<GameMode.MultiRaid>();
			if (multiRaid != null)
			{
				multiRaid.AddDropGainItem(itemDatas);

				for (int i = 0; i < costData.Count; i++)
				{
					CurrencyContainer.ConvertToCurrencyType((CostType)costData[i].CostSet.Type, costData[i].CostSet.Param);
					if (costData[i].CostSet.Type == (byte)(CurrencyContainer.ConvertToCostType(CurrencyType.Gold).Key))
					{
						int gainGold = costData[i].CostSet.Amount - Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
						multiRaid.AddGainGold(gainGold);

						if (multiRaid.IsGameEnd())
						{
							multiRaid.AddGainGoldAtDungeonFinish(gainGold);
						}
					}
				}
			}

			// Power save mode keeps its own record of acquired items and gold. Gold gain is
			// computed with the same new-total-minus-local rule, so this block also has to run
			// before updateCurrency.
			if (PowerSaveMode.IsPowerSaveModeOn())
			{
				// 획득 골드, 아이템 추가
				PowerSaveMode.AddAcquiredItem(itemDatas);
				for (int i = 0; i < costData.Count; i++)
				{
					CurrencyContainer.ConvertToCurrencyType((CostType)costData[i].CostSet.Type, costData[i].CostSet.Param);
					if (costData[i].CostSet.Type == (byte)(CurrencyContainer.ConvertToCostType(CurrencyType.Gold).Key))
					{
						PowerSaveMode.AddGainGold(costData[i].CostSet.Amount - Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold));
					}
				}
			}

			// Stores the absolute totals on the account. From here on GetCurrency returns the new
			// values, which is why every gain calculation sits above this call.
			Logic.Items.updateCurrency(costData, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_FIELD_DROP);

			// Adds new items and updates counts of existing ones, with pickup notices.
			// ReceiveItemList returns without touching the inventory in a finished elite dungeon,
			// or in a multi-raid while rewards are being processed.
			ReceiveItemList(itemDatas);

			// The local unit is the actor and the dead unit's index is the target. No finish
			// callback is passed, so nothing waits for the drop objects to land.
			_receiveDropItemData(Account.Instance.CurrentUnitIdx, deadUnitIdx, drop_item_data_list, null);

			// The popup receives the item table rows in the same order as the received items.
			// Duplicate IDs stay separate entries.
			if (itemDatas.Count != 0)
			{
				List<PParamData_One.Data_Item> itemIdList = new List<PParamData_One.Data_Item>();
				for (int i = 0; i < itemDatas.Count; ++i)
				{
					Shared.ItemData itemData = itemDatas[i];

					itemIdList.Add(PParam.Instance.GetData_Item(itemData.PParamID));
				}
				Singleton<BMPopupManager>.Instance.OpenBMPopupItemGet(itemIdList);
			}
		}

		/// <summary>
		/// Visual-only counterpart of the local-player handler. It changes no inventory or currency
		/// state and only spawns drop objects for a kill made by someone else.
		/// </summary>
		public static void ReceiveDropItemDataForOtherHero(int actor_unit_idx, int target_monster_idx, List<Shared.DropItemData> drop_item_data_list)
		{
			if (Account.Instance.CurrentUnitIdx == actor_unit_idx)
			{
				// 내 돌격대조원일 경우에는 이미 이 명령이 수신되기 전에 ReceiveDropItemDataForMyHero()메서드가 호출되었다.
				return;
			}

			_receiveDropItemData(actor_unit_idx, target_monster_idx, drop_item_data_list, null);
		}

		/// <summary>
		/// Spawns drop objects around a dead monster. It returns without calling finishCallback
		/// when the list is empty, the drop manager is missing, no monster position is found, the
		/// actor unit is gone, the monster row is unknown, or the actor is more than 50 units away.
		/// The callback runs at once when drop effects are turned off in options, or after all
		/// spawned objects report finishing.
		/// </summary>
		private static void _receiveDropItemData(int actor_unit_idx, int target_monster_idx, List<Shared.DropItemData> drop_item_data_list,
			System.Action finishCallback)
		{
			if (drop_item_data_list.Count == 0)
			{
				return;
			}

			if (Options.isItemDropEffect() == false)
			{
				if (finishCallback != null)
				{
					finishCallback();
				}
				return;
			}

			if (World.Instance.DropObjectManager == null)
			{
				return;
			}

			bool getTarget = false;
			int deadMonsterPparamID = 0;
			UnityEngine.Vector3 deadMonsterPos = Vector3.zero;
			float height = 0;

			// The position comes first from the dead-monster record kept by the monster manager.
			// Otherwise it comes from a unit that is still registered and is a Monster. If neither
			// is found, getTarget stays false and nothing spawns.
			MonsterManager.DeadMonsterInfo deadMonsterInfo = Singleton<MonsterManager>.Instance.GetDeadMonsterInfo(target_monster_idx);
			if (deadMonsterInfo != null)
			{
				deadMonsterPos = deadMonsterInfo.CenterPosition;
				height = deadMonsterInfo.Height;
				deadMonsterPparamID = (int)deadMonsterInfo.PParamId;
				getTarget = true;
			}
			else
			{
				UnitRef deadMonsterUnit = Singleton<UnitManager>.Instance.getUnit(target_monster_idx);
				if (Ref.check(deadMonsterUnit) && deadMonsterUnit.Is<Monster>())
				{
					deadMonsterPos = deadMonsterUnit.get().getCenter();
					// Height is the center's y minus the root transform's local y. Example: a
					// center at y 3.2 and a root local y of 1.0 give a height of 2.2.
					height = deadMonsterPos.y - deadMonsterUnit.get().getRootTransform().localPosition.y;
					deadMonsterPparamID = deadMonsterUnit.get().PParamID;
					getTarget = true;
				}
			}

			if (getTarget == false)
			{
				return;
			}

			var actorUnit = Singleton<UnitManager>.Instance.getUnit(actor_unit_idx);
			if (!Ref.check(actorUnit))
			{
				return;
			}
			// Distance is measured from the actor unit, not from the local player. Together with
			// the 50-unit limit below, a kill 60 units away from its actor spawns nothing.
			float distanceFromPlayerChr = Vector3.Magnitude(actorUnit.get().getPosition() - deadMonsterPos);
			const float hidePopupDistance = 50.0f;

			PParamData_One.Data_Monster data_monster = PParam.Instance.GetData_Monster(deadMonsterPparamID);
			if (data_monster == null)
			{
				return;
			}

			if (distanceFromPlayerChr > hidePopupDistance)
			{
				return;
			}

			// Gold does not spawn one object per gold entry. If any entry converts to gold, the
			// number of gold objects is the Repeat value of the monster's reward-group row for
			// gold. With no such row, the gold count stays 0.
			int goldDropCount = 0;
			if (drop_item_data_list.FindAll(x => CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)x.CostMainType, x.CostSubType) == CurrencyType.Gold).Count > 0)
			{
				var rewardGroupInfo = PParam.FindData(PParam.Instance.GetAllData_RewardGroupInfo(), x => x.Group == data_monster.RewardGroupID && x.RewardType == (int)CurrencyType.Gold);
				if (rewardGroupInfo != null)
				{
					goldDropCount = rewardGroupInfo.Repeat;
				}
			}

			// The non-gold entries are counted one object each. The full list, gold included, is
			// still passed to the drop manager below.
			List<Shared.DropItemData> drop_item_list_except_gold = drop_item_data_list.FindAll(x => CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)x.CostMainType, x.CostSubType) != CurrencyType.Gold);

			// Example: three non-gold entries plus a gold Repeat of 5 give a totalCount of 8, so
			// finishCallback fires when the eighth object reports finishing.
			int totalCount = drop_item_list_except_gold.Count + goldDropCount;

			// Spawn radius is the table radius times DIVIDE_VALUE plus the configured ZX drop
			// radius. With DIVIDE_VALUE at 0.001, a table radius of 1,500 gives 1.5 before the
			// offset is added.
			float monsterRadius = data_monster.Radius * Constants.DIVIDE_VALUE + Config.DropObjDropRadiusZX;

			// The delegate captures this counter. It is reset to 0 when it reaches totalCount, so
			// the callback fires once per full batch.
			int dropObjFinishCount = 0;
			World.Instance.DropObjectManager.GenerateDropObject(actor_unit_idx, totalCount, goldDropCount, deadMonsterPos, monsterRadius, height,
				drop_item_data_list, delegate()
					{
						++dropObjFinishCount;
						if (totalCount <= dropObjFinishCount)
						{
							dropObjFinishCount = 0;
							if (finishCallback != null)
							{
								finishCallback();
							}
						}
					}
				);
		}

		/// <summary>
		/// Stores absolute currency totals sent by the server. Item-typed entries are logged and
		/// skipped. An entry is also skipped, with a full notice, when the local value is not above
		/// the new amount and the currency is already full. Otherwise the value is stored with the
		/// action ID, recharge timers are updated for charge types 1 and 2, BloodWing may schedule
		/// a local push, and a value notification is raised. Badges that depend on gold or ether
		/// refresh once after the loop. The shop badge refreshes on every call, even with an empty
		/// list.
		/// </summary>
		public static void updateCurrency(List<Shared.CostData> cost_data_list, PParamData_One._ID_IMS_Action_ID action_id, int item_id = 0)
		{
			DungeonManager dm = Account.Instance.DungeonManager;
			bool bGoldUpdate = false;
			bool bEtherUpdate = false;

			for (int i = 0; i < cost_data_list.Count; i++)
			{
				CurrencyType type = CurrencyContainer.ConvertToCurrencyType((CostType)cost_data_list[i].CostSet.Type, cost_data_list[i].CostSet.Param);
				if (CurrencyType.Item == type)
				{
					Logger.error("재화 업데이트인데 아이템타입이 왔네...?{0} {1}", cost_data_list[i].CostSet.Param, cost_data_list[i].CostSet.Amount);
					continue;
				}

				// Example: with 100 held, a server value of 120 and the currency full, the entry
				// is skipped and 100 stays. A server value of 90 makes the first test false, so 90
				// is stored even while full.
				if (Account.Instance.CurrencyContainer.GetCurrency(type) <= cost_data_list[i].CostSet.Amount && Account.Instance.CurrencyContainer.IsCurrencyFull(type))
				{
					PParamData_One.Data_CostTypeInfo fullCostType = CurrencyContainer.GetCostTypeInfo(type);
					if (fullCostType != null)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(19979, StringTable.GetString(fullCostType.Name));
					}
					continue;
				}

				Account.Instance.CurrencyContainer.SetCurrency(type, cost_data_list[i].CostSet.Amount, action_id, item_id);
				PParamData_One.Data_CostTypeInfo data_costtype = CurrencyContainer.GetCostTypeInfo(type);
				if (data_costtype != null)
				{
					// Only charge types 1 and 2 pass ChargedRemainTime to the dungeon manager.
					// Other types ignore the field.
					if (data_costtype.ChargeType == 2 || data_costtype.ChargeType == 1)
					{
						dm.UpdateChargedRemainTime(type, cost_data_list[i].ChargedRemainTime);
					}

					// A BloodWing update schedules the ticket local push when the saved game-push
					// option is 1. An option that was never saved reads as the default of 1.
					if (type == CurrencyType.BloodWing)
					{
						int push = PlayerPrefs.GetInt(PParamData_One.GameOptionType.Option_Push_Game.ToString(), 1);
						if (push == 1)
						{
							HiveNotifications.SetLocalPush_Ticket(true);
						}
					}
				}

				if (type == CurrencyType.Gold)
				{
					bGoldUpdate = true;
				}
				else if (type == CurrencyType.Ether)
				{
					bEtherUpdate = true;
				}

				// The notification type is obtained by casting the CurrencyType value, so it
				// relies on the two enums sharing numeric values.
				UI.ValueNotification.Notification((UI.ValueNotification.Type)type, cost_data_list[i].CostSet.Amount);
			}

			// Badge refreshes run once per call, after every entry has been stored, so they see
			// final values rather than partial ones.
			if (bGoldUpdate)
			{
				Ride.RefreshBadge();
				Fairy.CheckBadge();
				ActiveSkill.RefreshSkillBadge();
				Costume.CheckBadge(true);
			}

			if (bEtherUpdate)
			{
				Wing.RefreshBadge();
			}

			Shop.CheckBadge();
		}

		// 가진 아이템 업데이트 메서드.
		public static void updateItems(List<Shared.ItemData> update_item_list, bool goodItemPopup = true)
		{
			// Updates existing inventory entries in bulk first, so GetItemByIdx in the loop
			// returns the refreshed items. For each entry it raises a notification with the new
			// stack. Materials flag the job and shop badges, use items flag the shop badge, and
			// AutoEquipConsume refreshes the quickslot if the item sits in one. Entries not found
			// in the container only produce the notification.
			Account.Instance.ItemContainer.UpdateItems(update_item_list);
			bool recheckBadge_Job = false;
			bool recheckBadge_Shop = false;

			for (int i = 0; i < update_item_list.Count; ++i)
			{
				UI.ValueNotification.Notification(update_item_list[i].PParamID, update_item_list[i].ItemStack);

				Item item = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);
				if (item != null)
				{
					if (item.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Material)
					{
						recheckBadge_Job = true;
						recheckBadge_Shop = true;
					}

					if (item.MainCategory == PParamData_One.ItemMainCategory.IC_Main_UseItem)
					{
						recheckBadge_Shop = true;
					}

					AutoEquipConsume(item);
				}
			}

			// The recommender receives the list and is then told to advance. Both calls are
			// skipped together when goodItemPopup is false, which the equipment-result handlers in
			// this class pass.
			if (goodItemPopup == true)
			{
				World.Instance.GetGoodItemRecommander().CheckItemList(update_item_list);
				World.Instance.GetGoodItemRecommander().NextItem();
			}

			if (recheckBadge_Job == true)
			{
				Ride.RefreshBadge();
				Fairy.CheckBadge();
				Costume.CheckBadge(true);
			}

			if (recheckBadge_Shop == true)
			{
				Events.CheckBadge_Shop();
			}

			RefreshBagBadge();
		}

		// 퀵 탈것을 선택했을 시 메서드..
		public static void RequestChangeItemQuickSlot()
		{
			// Sends the quickslot array as it is now. Callers change ItemQuickSlotPParamIDs before
			// calling this. The network indicator shown here is hidden in
			// ReceiveChangeItemQuickSlot.
			UI.Manager.Instance.ShowNetworkResponse();
			_game_sender.ReqChangeItemQuickSlot(Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs);
		}

		/// <summary>
		/// A null list skips the widget refresh but still hides the indicator and fires the pending
		/// _callbackRequestChangeSlotItem. That callback is cleared after it runs, so a later
		/// response does not repeat it.
		/// </summary>
		public static void ReceiveChangeItemQuickSlot(List<int> pparam_ids)
		{
			UI.Manager.Instance.HideNetworkResponse();
			UI.WorldMainUI main_ui = World.Instance.getMainUI();
			if (pparam_ids != null)
			{
				main_ui.GetWidget<UI.WigItemQuickslot>().RefreshAll(pparam_ids);
			}

			if (_callbackRequestChangeSlotItem != null)
			{
				_callbackRequestChangeSlotItem();
				_callbackRequestChangeSlotItem = null;
			}
		}

		// 아이템 장착시도 메서드.
		public static void RequestEquipItem(Item item, System.Action callback = null, bool showBattlePowerFx = true, bool isFromAutoEquip = false)
		{
			// Checks and sends an equip request. A null item, a non-equipment item, a class that
			// cannot wear the item, or an item already equipped each return before any network
			// call, with a log, box or message. An accessory whose unique option duplicates one on
			// an equipped accessory shows a caution box and sends the request when the box closes.
			// During auto-equip that box appears once per batch; after that, duplicates are sent
			// directly.
			if (item == null)
			{
				Logger.error("가지고 있지 않은 아이템을 장착시도");
				return;
			}

			if (item.MainCategory != PParamData_One.ItemMainCategory.IC_Main_Equipment)
			{
				Logger.error("알 수 없는 타입을 장착시도 {0}", item.MainCategory);
				return;
			}

			PParamData_One._ID_Hero _id_heroclass = Account.Instance.CurrentHeroID;
			if (ItemHelper.IsEnableEquip((PParamData_One._ID_Item)item.PParamID, _id_heroclass) == false)
			{
				string _caution = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
				string _contents = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_NOT_FOR_CLASS);
				SingletonMB<UI.MessageBoxManager>.Instance.Show(_caution, _contents, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI, true, 980);
				return;
			}

			// 같은 장비가 이미 장착되있는지 확인 하고, 착용하지 않았다면 장착 요청
			List<Item> equip_items = Account.Instance.ItemContainer.GetEquipItemList();
			// An item that is already in the equipped list pushes a system message and stops here,
			// before the overlap check or any request.
			if (equip_items.Contains(item))
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100656);
				return;
			}

			// 중복 고유 옵션을 가지고있는지 확인
			bool is_overlap_unique = false;
			// The overlap check applies to grade above 6, SubGrade 4 or 6, accessory items. It
			// looks for the first unique option of the new item among the unique options of
			// equipped accessories above grade 6. UniqueOptionSkillList[0] is read, so a
			// qualifying item must have at least one unique option.
			if (item.Data.Grade > 6)
			{
				if (item.DBData.SubGrade == 4 || item.DBData.SubGrade == 6)
				{
					if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Accessory)
					{
						foreach (Item equip in equip_items)
						{
							if (equip.Data.Grade > 6)
							{
								if (item.DBData.SubGrade == 4 || item.DBData.SubGrade == 6)
								{
									if (equip.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Accessory)
									{
										if (equip.UniqueOptionSkillList.Find(x => x.PParamID == item.UniqueOptionSkillList[0].PParamID) != null)
										{
											is_overlap_unique = true;
											break;
										}
									}
								}
							}
						}
					}
				}
			}

			// The request goes out at once when no overlap was found. It also goes out at once
			// during auto-equip after the caution has already been shown once in the batch.
			if (is_overlap_unique == false || (isFromAutoEquip == true && _isShowedAutoEquipWarning == true))
			{
				UI.Manager.Instance.ShowNetworkResponse();
				// Before the request, bonus levels on the hero's skill properties are reset and
				// each property's level and bonus level is copied into account data. This sets the
				// skill state before the response reapplies equipment.
				Skill.PropertyContainer selfPropCon = SingletonMB<World>.Instance.getSkillPropertyContainer(default(PParamData_One._ID_Hero));
				if (selfPropCon == null)
				{
					Logger.error("_receiveUnEquipItem - World.Instance.getSkillPropertyContainer() = null이다.");
				}
				selfPropCon.ResetAllBonusLevel();
				Skill.Property[] ap = selfPropCon.getAllProperties();
				for (int i = 0; i < ap.Length; i++)
				{
					ActiveSkill.SyncSkillLevel_PropertyToAccountData(ap[i].ID, ap[i].getLevel(), ap[i].getBonusLevel());
				}
				// The response lambda captures the item, the caller's callback and the FX flag,
				// and hands them to _resEquipItem.
				_game_sender.ReqEquipItem(item.Idx, delegate(List<Shared.ItemData> update_item_list)
					{
						_resEquipItem(item, update_item_list, callback, showBattlePowerFx);
					});
			}
			else
			{
				// The flag is set when the first caution in an auto-equip batch is shown.
				// AutoEquipItemList resets it to false for each new batch.
				if (isFromAutoEquip == true && _isShowedAutoEquipWarning == false)
				{
					_isShowedAutoEquipWarning = true;
				}

				string _caution = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
				string _contents = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_IMMORTAL_ACC_UNIQUE_OVERLAP_CAUTION);
				UI.MessageBox msgBox = SingletonMB<UI.MessageBoxManager>.Instance.Show(_caution, _contents, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI, true, 980);
				// The box has only an OK button and the request is sent from its close callback,
				// so closing the caution always continues with the equip.
				msgBox.SetCallbackCloseFinished(() =>
					{
						UI.Manager.Instance.ShowNetworkResponse();
						Skill.PropertyContainer selfPropCon = SingletonMB<World>.Instance.getSkillPropertyContainer(default(PParamData_One._ID_Hero));
						if (selfPropCon == null)
						{
							Logger.error("_receiveUnEquipItem - World.Instance.getSkillPropertyContainer() = null이다.");
						}
						selfPropCon.ResetAllBonusLevel();
						Skill.Property[] ap = selfPropCon.getAllProperties();
						for (int i = 0; i < ap.Length; i++)
						{
							ActiveSkill.SyncSkillLevel_PropertyToAccountData(ap[i].ID, ap[i].getLevel(), ap[i].getBonusLevel());
						}

						_game_sender.ReqEquipItem(item.Idx, delegate(List<Shared.ItemData> update_item_list)
							{
								_resEquipItem(item, update_item_list, callback, showBattlePowerFx);
							}
						);
					}
				);
			}
		}

		/// <summary>
		/// Applies an equip response. Battle power is read before any stat change so the FX can
		/// compare old and new values. Set bonuses of the current equipped list are removed. Each
		/// returned item is replaced, marked equipped or released in the container and hero data,
		/// and has its stats applied through ChangeStatByEquipment. Visuals are rebuilt, set
		/// bonuses are re-added from the new equipped list, and both stat objects are recalculated
		/// before the HP bar, bag window, caller callback and skill stack widgets are updated.
		/// </summary>
		private static void _resEquipItem(Item item, List<Shared.ItemData> update_item_list, System.Action callback,
			bool showBattlePowerFx = true)
		{
			UI.Manager.Instance.HideNetworkResponse();
			HeroRef main_hero = SingletonMB<World>.Instance.getMainHero();
			// Captured at entry. The after value below is read from the recalculated battle-power
			// stat, so the difference is the effect of this response alone.
			int beforeBP = (int)main_hero.get().GetPrvBattlePower();

			// 먼저 반영된 장비 아이템들을 제거하고, 
			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), false);

			List<Shared.ItemData> list = new List<Shared.ItemData>();
			for (int i = 0; i < update_item_list.Count; i++)
			{
				// ReplaceSharedItem stores the returned data before the Item is fetched. The item
				// parameter is reused here, so after the loop it refers to the last returned item
				// that was found.
				ItemHelper.ReplaceSharedItem(update_item_list[i]);
				item = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);

				if (item == null)
				{
					Logger.error("없는 아이템을 장착하라고??, DBIdx:{0}", update_item_list[i].ItemIdx);
					continue;
				}

				// Equipped entries are appended to the hero's equipped list and marked in the
				// container. The recommender is told about the manual equip. Entries not equipped
				// are released and removed by index from the same list.
				if (update_item_list[i].IsEquipped == true)
				{
					Account.Instance.CurrentHeroData.EquippedItemList.Add(update_item_list[i]);
					Account.Instance.ItemContainer.EquipmentEquip(update_item_list[i].ItemIdx);
					World.Instance.GetGoodItemRecommander().OnEquipedManual(update_item_list[i].ItemIdx);
					// 옷
					PParamData_One.Data_Item item_data = PParam.Instance.GetData_Item(update_item_list[i].PParamID);

					// Armor visuals are held back while a second-class costume is worn. Items
					// covered by an equipped costume also skip the normal mesh swap.
					bool isWearSociaClothes = false;
					if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
					{
						isWearSociaClothes = Costume.IsWear_SecondClassCostume(main_hero);
					}
					if (Costume.IsEquippedCostume(item) == false && isWearSociaClothes == false)
					{
						// Non-head items are queued for the model swap. A helmet is queued only
						// while helmet viewing is on for the hero; otherwise appearance is
						// reapplied without it.
						if (item_data.SubCategory != (int)PParamData_One.ItemSubCategory.IC_Sub_Head
							|| (item_data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Head && IsHelmetViewing(main_hero.get().UnitIdx))
						)
						{
							list.Add(update_item_list[i]);
						}
						else
						{
							main_hero.get().ApplyDNADNADescription(false);
						}
					}
					else
					{
						// When a costume covers the item, weapons still get their FX attached
						// through the costume helper. Other covered items change nothing visible.
						if (item_data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
						{
							Costume.AttachWeaponFX(update_item_list[i], 0, main_hero);
						}
					}
				}
				else
				{
					Account.Instance.ItemContainer.EquipmentRelease(update_item_list[i].ItemIdx);

					Shared.ItemData removeItem = Account.Instance.CurrentHeroData.EquippedItemList.Find(delegate(Shared.ItemData v) { return v.ItemIdx == update_item_list[i].ItemIdx; });
					Account.Instance.CurrentHeroData.EquippedItemList.Remove(removeItem);
				}

				ItemHelper.ChangeStatByEquipment(main_hero, item);
			}

			// Queued elements are applied to the model. The completion delegate checks that the
			// hero reference is still valid, reapplies appearance, and, when helmets are shown,
			// re-equips every equipped head item so the helmet is drawn on top.
			ItemHelper.equipItems(main_hero, list, true, delegate()
				{
					if (Ref.check(main_hero))
					{
						main_hero.get().ApplyDNADNADescription(false);
						if (IsHelmetViewing(main_hero.get().UnitIdx))
						{
							List<Item> list_items = Account.Instance.ItemContainer.GetEquipItemList();
							for (int i = 0; i < list_items.Count; ++i)
							{
								if (list_items[i] != null && list_items[i].SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Head)
								{
									ItemHelper.equipItem(main_hero, (PParamData_One._ID_Item)list_items[i].PParamID, false);
								}
							}
						}
					}
				}
			);

			// 그 다음에 장착한 아이템을 적용시켜 주자
			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), true);

			// 수치 계산
			main_hero.get().getStat().calculate();
			main_hero.get().GetStatForBattlePower().calculate();

			// The FX appears only when battle power rose. Auto-equip passes false here and shows a
			// single FX for the whole batch in AutoEquipItem.
			if (showBattlePowerFx)
			{
				int afterBP = (int)main_hero.get().GetStatForBattlePower().getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);
				if (afterBP > beforeBP)
				{
					// 전투력 패킷이 좌우할지모르니 이곳에서 보내자
					Heroes.BattlePowerFX(beforeBP, afterBP);
				}
			}
			UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
			UI.WigHeroPortrait WigHeroPortrait = mainUI.WigHeroPortrait;
			if (WigHeroPortrait != null)
			{
				WigHeroPortrait.ModifyHpBar(main_hero.get().getHP(), main_hero.get().getMaxHP());
			}

			// When the bag window is active, it receives the updated list and the recalculated
			// stats.
			if (mainUI.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
			{
				UI.WinBag windowBag = (UI.WinBag)mainUI.GetWindow(UI.WinID.Bag);
				windowBag.OnEquipItemsFromLobby(update_item_list);
				windowBag.FindWidgetInChildren<UI.WigInvenHeroBaseStat>().SetStats(main_hero.get().getStat());
			}

			// The caller's callback runs after stats and windows are updated. It is local, so
			// setting it to null affects only this call.
			if (callback != null)
			{
				callback();
				callback = null;
			}

			// Skills whose stack count is raised by current equipment are pushed to both
			// controllers. A null or empty result leaves the controllers as they are.
			Dictionary<PParamData_One._ID_Skill, int> skillStackIncreaseList = Combat.Check_SkillCount_Increase_Activation();
			if (skillStackIncreaseList != null && 0 < skillStackIncreaseList.Count)
			{
				mainUI.WigBattleController.SetStackIncreaseSkill(skillStackIncreaseList);
				mainUI.WigMainController.SetStackIncreaseSkill(skillStackIncreaseList);
			}
		}

		// 아이템 벗기 시도 메서드.
		public static void RequestUnEquipItem(Item item)
		{
			// Resets skill bonus levels and syncs them to account data before sending, matching
			// the equip path. The response is handled by _receiveUnEquipItem. Period expiry also
			// comes here through _OnPeriodItemTimeEnd.
			UI.Manager.Instance.ShowNetworkResponse();

			// 벗기 전에 스킬프로퍼티컨테이너를 기본으로 세팅해주자.
			Skill.PropertyContainer selfPropCon = SingletonMB<World>.Instance.getSkillPropertyContainer(default(PParamData_One._ID_Hero));
			if (selfPropCon == null)
			{
				Logger.error("_receiveUnEquipItem - World.Instance.getSkillPropertyContainer() = null이다.");
			}
			selfPropCon.ResetAllBonusLevel();
			Skill.Property[] ap = selfPropCon.getAllProperties();
			for (int i = 0; i < ap.Length; i++)
			{
				ActiveSkill.SyncSkillLevel_PropertyToAccountData(ap[i].ID, ap[i].getLevel(), ap[i].getBonusLevel());
			}
			_game_sender.ReqUnEquipItem(item.Idx, _receiveUnEquipItem);
		}

		/// <summary>
		/// Applies an unequip response. Set bonuses are removed. Each returned item is replaced,
		/// its display slot is reset to the hero class's default or its appearance is reapplied,
		/// and a weapon that is no longer equipped loses its enchant FX. The item is released from
		/// the container and hero data and its stats are changed before set bonuses are re-added
		/// and both stat objects recalculated. Stack counters on both controllers are reset at the
		/// end.
		/// </summary>
		private static void _receiveUnEquipItem(List<Shared.ItemData> update_item_list)
		{
			UI.Manager.Instance.HideNetworkResponse();
			HeroRef main_hero = SingletonMB<World>.Instance.getMainHero();
			UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();

			List<EquipElementInfo> list = new List<EquipElementInfo>();
			// 먼저 반영된 장비 아이템들을 제거하고, 
			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), false);

			for (int i = 0; i < update_item_list.Count; i++)
			{
				ItemHelper.ReplaceSharedItem(update_item_list[i]);
				Item item = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);

				if (item == null)
				{
					Logger.error("없는 아이템을 벗으라고??, DBIdx:{0}", update_item_list[i].ItemIdx);
					continue;
				}

				// A fresh Item built from the response data is used for the costume and weapon
				// checks. The container item is used for table data such as SubCategory.
				Item prevItem = new Item(update_item_list[i]);

				if (SingletonMB<World>.Instance.getSkillPropertyContainer(default(PParamData_One._ID_Hero)) == null)
				{
					Logger.error("_receiveUnEquipItem - World.Instance.getSkillPropertyContainer() = null이다.");
				}

				// 옷
				bool isWearSociaClothes = false;
				if (prevItem.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
				{
					isWearSociaClothes = Costume.IsWear_SecondClassCostume(main_hero);
				}

				// Without a covering costume, a non-head item reverts to the class default element
				// for its display slot, and a head item reapplies appearance with true.
				if (Costume.IsEquippedCostume(prevItem) == false && isWearSociaClothes == false)
				{
					if (item.Data.SubCategory != (int)PParamData_One.ItemSubCategory.IC_Sub_Head)
					{
						DisplayEquipType de_type = ItemHelper.GetDisplayEquipType(item.Data);
						EquipElementInfo eqiupElementInfo = ItemHelper.GetDefaultEquipmentElementInfo(Account.Instance.CurrentHeroID, de_type);
						list.Add(eqiupElementInfo);
					}
					else if (item.Data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Head)
					{
						main_hero.get().ApplyDNADNADescription(true);
					}
					else
					{
						main_hero.get().ApplyDNADNADescription(false);
					}
				}
				else
				{
					// When a costume covers the item, removing a costume reapplies appearance with
					// false and removing a head item with true. Any other item reverts to its
					// default element and then reapplies with false.
					if (item.Data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Costume)
					{
						main_hero.get().ApplyDNADNADescription(false);
					}
					else if (item.Data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Head)
					{
						main_hero.get().ApplyDNADNADescription(true);
					}
					else
					{
						DisplayEquipType de_type = ItemHelper.GetDisplayEquipType(item.Data);
						EquipElementInfo eqiupElementInfo = ItemHelper.GetDefaultEquipmentElementInfo(Account.Instance.CurrentHeroID, de_type);
						list.Add(eqiupElementInfo);

						main_hero.get().ApplyDNADNADescription(false);
					}
				}

				// The enchant FX is detached only when the returned data says the item is no
				// longer equipped and it is a weapon.
				if (update_item_list[i].IsEquipped == false && prevItem.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
				{
					main_hero.get().DetachWeaponEnchantFX();
				}

				Account.Instance.ItemContainer.EquipmentRelease(update_item_list[i].ItemIdx);
				Shared.ItemData removeItem = Account.Instance.CurrentHeroData.EquippedItemList.Find(delegate(Shared.ItemData v) { return v.ItemIdx == update_item_list[i].ItemIdx; });
				Account.Instance.CurrentHeroData.EquippedItemList.Remove(removeItem);

				ItemHelper.ChangeStatByEquipment(main_hero, item);
			}

			ItemHelper.equipItems(main_hero, list, true, delegate()
				{
					main_hero.get().ApplyDNADNADescription(false);
					if (IsHelmetViewing(main_hero.get().UnitIdx))
					{
						List<Item> list_items = Account.Instance.ItemContainer.GetEquipItemList();
						for (int i = 0; i < list_items.Count; ++i)
						{
							if (list_items[i].SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Head)
							{
								ItemHelper.equipItem(main_hero, (PParamData_One._ID_Item)list_items[i].PParamID, false);
							}
						}
					}
				}
			);

			// 그 다음에 장착한 아이템을 적용시켜 주자
			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), true);

			// 수치 계산
			main_hero.get().getStat().calculate();
			main_hero.get().GetStatForBattlePower().calculate();

			UI.WigHeroPortrait WigHeroPortrait = mainUI.WigHeroPortrait;
			if (WigHeroPortrait != null)
			{
				WigHeroPortrait.ModifyHpBar(main_hero.get().getHP(), main_hero.get().getMaxHP());
				// Unlike the equip path, battle power here is refreshed only when the portrait
				// widget exists, and no before-and-after FX is shown.
				RefreshUI.MainHeroBattlePower();
			}

			if (mainUI.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
			{
				UI.WinBag windowBag = (UI.WinBag)mainUI.GetWindow(UI.WinID.Bag);
				windowBag.OnReleaseItemsFromLobby(update_item_list);
				windowBag.FindWidgetInChildren<UI.WigInvenHeroBaseStat>().SetStats(main_hero.get().getStat());
			}

			mainUI.WigBattleController.HideAllStackNumber();
			mainUI.WigBattleController.ResetStackMaxCount();
			mainUI.WigMainController.ResetSpecialMoveMaxStack();
		}

		/// <summary>
		/// Updates another hero's appearance from a server broadcast. Entries are split into equip
		/// and unequip lists, skipping body costume items while that hero shows a second dress or
		/// wears that costume type. Non-accessory removals revert to class defaults and clear the
		/// helmet record for head items. Non-accessory additions build elements with break count
		/// and helmet visibility. SecondDressViewInfo.EquippedItems is updated from the full list,
		/// including entries skipped above.
		/// </summary>
		public static void Send_ChangeEquipped(int actor_unit_idx, List<Shared.ItemData> change_item_list)
		{
			UnitRef unit = Singleton<UnitManager>.Instance.getUnit(actor_unit_idx);
			if (!Ref.check(unit))
			{
				return;
			}
			HeroRef equipmentChangedHero = unit.asHero();
			if (!Ref.check(equipmentChangedHero))
			{
				return;
			}

			List<Shared.ItemData> unEquipList = new List<Shared.ItemData>();
			List<Shared.ItemData> equipList = new List<Shared.ItemData>();

			for (int i = 0; i < change_item_list.Count; i++)
			{
				// costume_type stays at the enum default unless the item is a costume or a weapon.
				// The weapon test runs second, so it wins if both match.
				PParamData_One.CostumeType costume_type = default(PParamData_One.CostumeType);
				PParamData_One.Data_Item currentItemData = PParam.Instance.GetData_Item(change_item_list[i].PParamID);

				if (currentItemData.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Costume)
				{
					costume_type = PParamData_One.CostumeType.CT_Body;
				}
				if (currentItemData.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
				{
					costume_type = PParamData_One.CostumeType.CT_Weapon;
				}

				bool isCostumeViewType = equipmentChangedHero.get().SecondDressViewInfo.IsView;
				bool isWearSocialCostume = equipmentChangedHero.get().IsEquippedCostume(costume_type);

				// A body costume entry is skipped when either the second dress view is on or a
				// costume of the resolved type is worn. Other entries always go to one of the two
				// lists.
				if ((isCostumeViewType || isWearSocialCostume) && currentItemData.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Costume)
				{
					continue;
				}

				if (change_item_list[i].IsEquipped)
				{
					equipList.Add(change_item_list[i]);
				}
				else
				{
					unEquipList.Add(change_item_list[i]);
				}
			}

			List<EquipElementInfo> list = new List<EquipElementInfo>();
			for (int i = 0; i < unEquipList.Count; i++)
			{
				PParamData_One.Data_Item item = PParam.Instance.GetData_Item(unEquipList[i].PParamID);
				if (item.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Accessory)
				{
					continue;
				}

				DisplayEquipType de_type = ItemHelper.GetDisplayEquipType(item);
				EquipElementInfo eqiupElementInfo = ItemHelper.GetDefaultEquipmentElementInfo((PParamData_One._ID_Hero)equipmentChangedHero.get().PParamID, de_type);
				list.Add(eqiupElementInfo);

				if (item.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Head)
				{
					equipmentChangedHero.get().HelmetViewInfo.PParamID = PParamData_One._ID_Item.None;
				}
			}

			ItemHelper.equipItems(equipmentChangedHero, list, true);

			equipmentChangedHero.get().ApplyDNADNADescription(false);

			List<EquipElementInfo> equipDataList = new List<EquipElementInfo>();

			for (int i = 0; i < equipList.Count; i++)
			{
				PParamData_One.Data_Item item = PParam.Instance.GetData_Item(equipList[i].PParamID);
				if (item == null)
				{
					continue;
				}
				if (item.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Accessory)
				{
					continue;
				}

				if (item.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Head)
				{
					equipmentChangedHero.get().HelmetViewInfo.PParamID = (PParamData_One._ID_Item)equipList[i].PParamID;
				}

				EquipElementInfo eqiupElementInfo = new EquipElementInfo(item);
				eqiupElementInfo.BreakCount = equipList[i].BreakCount;
				// Helmet visibility is looked up by the broadcasting unit, so the other player's
				// own helmet setting decides whether the head item is drawn.
				eqiupElementInfo.ViewHeadItem = IsHelmetViewing(actor_unit_idx);
				equipDataList.Add(eqiupElementInfo);
			}

			// The dress list is kept in step with every entry. Equipped entries are appended;
			// released entries remove the first element with the same PParamID, and nothing
			// happens when there is no match.
			for (int i = 0; i < change_item_list.Count; i++)
			{
				if (change_item_list[i].IsEquipped)
				{
					equipmentChangedHero.get().SecondDressViewInfo.EquippedItems.Add(change_item_list[i]);
				}
				else
				{
					int index = equipmentChangedHero.get().SecondDressViewInfo.EquippedItems.FindIndex(delegate(Shared.ItemData v) { return v.PParamID == change_item_list[i].PParamID; });
					if (0 <= index)
					{
						equipmentChangedHero.get().SecondDressViewInfo.EquippedItems.RemoveAt(index);
					}
				}
			}

			// After the new elements load, appearance is reapplied and, if that unit shows
			// helmets, head elements from this change are equipped again.
			ItemHelper.equipItems(equipmentChangedHero, equipDataList, true,
			delegate()
				{
					equipmentChangedHero.get().ApplyDNADNADescription(false);
					if (IsHelmetViewing(equipmentChangedHero.get().UnitIdx))
					{
						foreach (EquipElementInfo data in equipDataList)
						{
							if (data.equipType == DisplayEquipType.Head)
							{
								ItemHelper.equipItem(equipmentChangedHero, data, true);
							}
						}
					}
				}
			);
		}

		// 아이템판매 시도 메서드
		public static void RequestSellItem(long sell_item_idx, int sell_item_stack, byte npc_pparam_id = 0)
		{
			// Items whose max stack is 1 are sold through the multi-sell request with a single
			// index, and sell_item_stack is not sent. Stackable items, and indices not found in
			// the container, use the single-sell request with the given count.
			UI.Manager.Instance.ShowNetworkResponse();

			Item sellItem = Account.Instance.ItemContainer.GetItemByIdx(sell_item_idx);
			if (sellItem != null && sellItem.MaxStackCount == 1)
			{
				List<long> delIdxs = new List<long>();
				delIdxs.Add(sell_item_idx);
				_game_sender.ReqMultiSellItem(delIdxs, npc_pparam_id);
			}
			else
			{
				_game_sender.ReqSellItem(sell_item_idx, sell_item_stack, npc_pparam_id);
			}
		}

		/// <summary>
		/// 주의사항
		/// 1. Gold 정보만 CurrencyContainer.SetCurrency(CurrencyType.Gold, totalGold, ...)로 갱신
		/// 2. Singleton<PO.Account>.Instance.ItemContainer.UpdateItems(update_item_list);를 호출하지 않음. UpdateItems 메서드 호출시 mUsingSelectedItemCount 값을 Sync에 맞게 수정해주지 않으면 판매시 아이템 남아있어도 판매됨. 판매하는 메서드에서 갱신됨.
		/// </summary>
		public static void ReceiveSellItem(int totalGold, List<Shared.ItemData> update_item_list, bool refreshUI = true)
		{
			UI.Manager.Instance.HideNetworkResponse();

			UI.WorldMainUI main_ui = World.Instance.getMainUI();

			// Gold before the update is kept to report what the sale earned. Example: a totalGold
			// of 5,000 with 3,800 held reports 1,200.
			int currentCurrency = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);

			// ReceiveMultiSellItem passes false while batches remain. Gold is then not stored and
			// windows are not refreshed; only item counts change, and the final batch stores the
			// last total.
			if (refreshUI)
			{
				Account.Instance.CurrencyContainer.SetCurrency(CurrencyType.Gold, totalGold, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_ITEM_SELL);
				UI.ValueNotification.Notification(UI.ValueNotification.Type.Gold, totalGold);
			}

			for (int i = 0; i < update_item_list.Count; i++)
			{
				Item removeItem = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);
				// A returned stack of 0 removes the item. Any other value becomes the new count.
				if (update_item_list[i].ItemStack.Equals(0))
				{
					Account.Instance.ItemContainer.RemoveItem(removeItem);
				}
				else
				{
					Account.Instance.ItemContainer.ModifyItemCount(update_item_list[i].ItemIdx, update_item_list[i].ItemStack);
				}
			}

			if (refreshUI)
			{
				if (main_ui.GetUI<UI.ItemDetailInfo>(UI.Manager.Layer.MIDDLE) != null)
				{
					main_ui.DestroyUI<UI.ItemDetailInfo>(UI.Manager.Layer.MIDDLE);
				}
				if (main_ui.GetUI<UI.PotionDetailInfo>(UI.Manager.Layer.MIDDLE) != null)
				{
					main_ui.DestroyUI<UI.PotionDetailInfo>(UI.Manager.Layer.MIDDLE);
				}

				// Only the top window is notified, and it may be the bag, relic or jewellery
				// window. The gold difference and the number of returned entries feed its
				// completion message.
				UI.WindowBase topWindow = SingletonMB<World>.Instance.getMainUI().GetWindowManager().GetTopWindow();
				UI.WinBag windowBag = topWindow as UI.WinBag;
				if (windowBag != null)
				{
					windowBag.CompleteSellMessageBox(totalGold - currentCurrency, update_item_list.Count);
					windowBag.RefreshInvenInfos();
					windowBag.ClearItemSell();
				}

				UI.WinRelic windowRelic = topWindow as UI.WinRelic;
				if (windowRelic != null)
				{
					windowRelic.CompleteSellMessageBox(totalGold - currentCurrency, update_item_list.Count);
					windowRelic.RefreshInvenInfos();
				}

				UI.WinJewellery windowJewellery = topWindow as UI.WinJewellery;
				if (windowJewellery != null)
				{
					windowJewellery.CompleteSellMessageBox(totalGold - currentCurrency, update_item_list.Count);
					windowJewellery.RefreshInvenInfos();
				}
			}
		}

		// 헌납 아이템
		public static void ReceiveTributeItem(List<Shared.ItemData> update_item_list)
		{
			// Applies a tribute result with the same rule as selling: a stack of 0 removes the
			// item, otherwise the count is set. No currency or window refresh happens here.
			UI.Manager.Instance.HideNetworkResponse();

			for (int i = 0; i < update_item_list.Count; i++)
			{
				Item removeItem = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);
				if (update_item_list[i].ItemStack.Equals(0))
				{
					Account.Instance.ItemContainer.RemoveItem(removeItem);
				}
				else
				{
					Account.Instance.ItemContainer.ModifyItemCount(update_item_list[i].ItemIdx, update_item_list[i].ItemStack);
				}
			}
		}

		// 다중 아이템 판매 시도 메서드
		public static void RequestMultiSellItem(List<long> sell_item_idx_list, byte npc_pparam_id)
		{
			// Sells in batches. DevideItemListForRequest fills the list for this request and
			// writes the rest into _remainItemList, which ReceiveMultiSellItem uses to send the
			// next batch. An empty input returns before the network indicator is shown.
			if (sell_item_idx_list.Count.Equals(0))
			{
				return;
			}

			UI.Manager.Instance.ShowNetworkResponse();

			// 서버에 요청보낼 리스트
			List<long> sellItemIdxList = null;
			ItemHelper.DevideItemListForRequest(sell_item_idx_list, out sellItemIdxList, out _remainItemList);

			_game_sender.ReqMultiSellItem(sellItemIdxList, npc_pparam_id);
		}

		public static void ReceiveMultiSellItem(int totalGold, List<Shared.ItemData> delete_item_idxs)
		{
			// More batches remain when the remainder is non-empty. Intermediate batches do not
			// store gold, so the final batch measures its difference from the gold held before the
			// first batch, and the completion message covers the whole sale.
			bool isSendRequestAgain = _remainItemList != null && _remainItemList.Count > 0;

			bool shouldRefreshUI = isSendRequestAgain == false;
			ReceiveSellItem(totalGold, delete_item_idxs, shouldRefreshUI);

			if (isSendRequestAgain)
			{
				// Later batches are sent with npc_pparam_id 0 rather than the caller's value.
				RequestMultiSellItem(_remainItemList, 0);
			}
		}

		// 아이템 사용 시도 메서드.
		public static void RequestUseItem(long use_item_idx, System.Action callback = null)
		{
			// Uses one item by database index. The response runs _Res_UseItem and then the
			// optional callback, once per response.
			_game_sender.ReqUseItem(use_item_idx, delegate(List<Shared.ItemData> update_items, Shared.ErrorResult error_result)
				{
					_Res_UseItem(update_items, error_result);
					if (callback != null)
					{
						callback();
						callback = null;
					}
				}
			);
		}

		// 아이템 사용 시도 메서드.
		public static void RequestUseItem_QuickSlot(int use_item_pparamID, System.Action callback = null)
		{
			// Quickslot variant that identifies the item by table ID instead of database index.
			// Response handling is the same as RequestUseItem.
			_game_sender.ReqUseItem_QuickSlot(use_item_pparamID, delegate(List<Shared.ItemData> update_items, Shared.ErrorResult error_result)
				{
					_Res_UseItem(update_items, error_result);
					if (callback != null)
					{
						callback();
						callback = null;
					}
				}
			);
		}

		/// <summary>
		/// Processes an item-use response. The container's use-result callback is told first; it
		/// reports success only when data exists and the result is SUCCESS. Two specific errors
		/// push a message and stop. For each returned item the handler plays a sound if the stack
		/// fell, stores the new data, warns on low or empty potions, shows the ad-skip duration
		/// box, refreshes quickslot and potion detail UI, removes stacks at zero or below, and
		/// refreshes the bag or warehouse.
		/// </summary>
		private static void _Res_UseItem(List<Shared.ItemData> update_items, Shared.ErrorResult error_result)
		{
			UI.WorldMainUI main_ui = World.Instance.getMainUI();

			// 아이템 사용 후 UI 반영이 제대로 안될 수 있으니 callback 에서 true로 바뀌어도 반영되게..
			Account.Instance.ItemContainer.ExecuteUseItemResultCallback(update_items != null && error_result == Shared.ErrorResult.SUCCESS);

			if (error_result == Shared.ErrorResult.FAILED_HIGHGRADE_INUSE)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(192694);
				return;
			}
			if (error_result == Shared.ErrorResult.FAILED_ALREADY_HERO_NONPVP_STATE)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(925418);
				return;
			}

			for (int i = 0; i < update_items.Count; i++)
			{
				Item item = Account.Instance.ItemContainer.GetItemByIdx(update_items[i].ItemIdx);

				// The sound plays when the local stack is larger than the returned one. This
				// comparison has to run before ReplaceSharedItem overwrites the local stack.
				if ((item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Non_PvP
					|| item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Potion
					|| item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_OutLawPotion)
					&& item.ItemStack > update_items[i].ItemStack)
				{
					SoundHelper.startSound("SndUI_Potion_Use", null, Vector3.zero, false);
				}
				else if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Scroll &&
					item.ItemStack > update_items[i].ItemStack)
				{
					SoundHelper.startSound("SndUI_Scrolls_Use", null, Vector3.zero, false);
				}

				ItemHelper.ReplaceSharedItem(update_items[i]);

				// The low-potion notice fires only when the total across stacks equals the
				// configured alarm count exactly, and the empty notice when it reaches 0. Totals
				// in between produce no message.
				if (item.Data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Potion)
				{
					int itemCount = Account.Instance.ItemContainer.GetItemTotalCount(item.Data.ID);
					if (itemCount == Config.PotionSpendAlarmCount)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(297179, item.ItemStack);
					}
					else if (itemCount == 0)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(297180);
					}
				}

				if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_ADSkip)
				{
					PParamData_One.Data_Skill skill = PParam.Instance.GetData_Skill(item.Data.SkillID);
					PParamData_One.Data_SkillEffect playTimeEffect = PParam.Instance.GetData_SkillEffect(skill.Effect_1_1);

					string _caution = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
					// The second effect parameter is read as seconds and shown as whole days.
					// Example: 259,200 seconds shows 3; 100,000 seconds shows 1, because
					// TimeSpan.Days drops the remainder.
					string _contents = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_AD_SKIP_APPLY,
						System.TimeSpan.FromSeconds(playTimeEffect.EffectParam_2).Days
					);
					SingletonMB<UI.MessageBoxManager>.Instance.Show(_caution, _contents, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				}

				UI.WigItemQuickslot WigItemQuickslot = UI.Manager.Instance.UIBase.GetWidget<UI.WigItemQuickslot>();
				if (WigItemQuickslot != null)
				{
					WigItemQuickslot.RefreshIconAndStack();
				}

				UI.PotionDetailInfo potionDetailInfoHave = main_ui.GetUI<UI.PotionDetailInfo>(UI.Manager.Layer.MIDDLE);
				if (potionDetailInfoHave != null && potionDetailInfoHave.GetItemIDX() == update_items[i].ItemIdx)
				{
					potionDetailInfoHave.SetPotionAmount(update_items[i].ItemStack);
				}

				// Depleted stacks are removed after the detail view has been given the final
				// amount above.
				if (update_items[i].ItemStack <= 0)
				{
					Account.Instance.ItemContainer.RemoveItem(update_items[i].ItemIdx);
				}

				if (main_ui.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
				{
					UI.WinBag windowBag = SingletonMB<World>.Instance.getMainUI().GetWindow<UI.WinBag>(UI.WinID.Bag);
					windowBag.RefreshConsumeEquipment();

					if (update_items[i].ItemStack <= 0)
					{
						main_ui.DestroyUI<UI.PotionDetailInfo>(UI.Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
						main_ui.DestroyUI<UI.PotionDetailInfo>(UI.Manager.Layer.MIDDLE, "PotionDetailInfo_Equip");
					}
					windowBag.RefreshInvenInfos();

					SingletonMB<World>.Instance.getMainUI().GetWidget<UI.WigHaveItemArea>().RefreshCoolTime();
				}
				else if(main_ui.GetWindowManager().IsActiveWindow(UI.WinID.WareHouse))
				{
					UI.WinWareHouse windowWareHouse = (UI.WinWareHouse)main_ui.GetWindow(UI.WinID.WareHouse);
					windowWareHouse.Refresh();
				}
			}
		}

		public static void Send_UseItem_MagicStone_ToAREA(int unitIdx, int itemPParamID)
		{
			// Records, in the item container, which magic stone a unit used.
			Account.Instance.ItemContainer.AddUseMagicStoneUnit(unitIdx, itemPParamID);
		}

		//마법석을 사용해서 날개의 FX를 바꿔주자
		public static void ReqUseItem_MagicStone(int magicStonePParamID)
		{
			// Sends the magic stone choice, where 0 means none. On response, a non-zero ID sets
			// UseMagicStone and attaches the FX for the stone in quickslot 1, which is not
			// necessarily the ID sent. A value of 0 clears the flag and turns auto-use off for
			// quickslot 1.
			_game_sender.ReqUseItem_MagicStone(magicStonePParamID, () =>
			{
				Account.Instance.UseMagicStone = ((magicStonePParamID == 0) ? false : true);
				if (Account.Instance.UseMagicStone)
				{
					World.Instance.getMainHero().get().AttachMagicStoneFX(Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[1]);
				}
				else
				{
					UI.WigItemQuickslot WigItemQuickslot = UI.Manager.Instance.UIBase.GetWidget<UI.WigItemQuickslot>();
					if (WigItemQuickslot != null)
					{
						WigItemQuickslot.SetAutoInfo(UI.QuickslotID._1, false);
					}
				}
			});
		}

		// 강화 시도 메서드.
		public static void RequestItemEnchant(long try_enchant_item_idx, int enchantCount)
		{
			// The work window is shielded and marked busy before the request. IsDoingWork is
			// cleared when the enchant widget finishes showing the result.
			UI.Manager.Instance.ShowNetworkResponse();

			UI.WinItemWork workWindow = (UI.WinItemWork)World.Instance.getMainUI().GetWindow(UI.WinID.ItemWork);
			workWindow.SetShield(true);
			workWindow.IsDoingWork = true;

			_game_sender.ReqEnchnatItem(try_enchant_item_idx, enchantCount, _receiveItemEnchant);
		}

		// 강화결과 받는 메서드.
		private static void _receiveItemEnchant(List<byte> results, List<Shared.ItemData> update_item_list, List<Shared.CostData> cost_datas)
		{
			// Turns each result byte into a success flag, where 1 is success and any other value
			// is not, and passes the flags to the enchant widget. The equipment sequence runs
			// around updateItems and updateCurrency.
			UI.Manager.Instance.HideNetworkResponse();

			UI.WorldMainUI main_ui = World.Instance.getMainUI();
			HeroRef main_hero = World.Instance.getMainHero();

			List<bool> list = new List<bool>();
			for (int i = 0; i < results.Count; i++)
			{
				list.Add(results[i] == 1);
			}
			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), false);

			// Equipped items are released and their old stats removed before updateItems replaces
			// them. The second loop re-equips them and adds the new values, so the stat change
			// equals the difference.
			for (int i = 0; i < update_item_list.Count; i++)
			{
				if (update_item_list[i].IsEquipped == true)
				{
					Account.Instance.ItemContainer.EquipmentRelease(update_item_list[i].ItemIdx);

					Shared.ItemData removeItem = Account.Instance.CurrentHeroData.EquippedItemList.Find(delegate(Shared.ItemData v) { return v.ItemIdx == update_item_list[i].ItemIdx; });
					if (removeItem != null)
						Account.Instance.CurrentHeroData.EquippedItemList.Remove(removeItem);

					Item item = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);
					if (item != null)
						ItemHelper.ChangeStatByEquipment(main_hero, item, false);
				}
			}

			// The recommender is skipped here, and the currency update uses the enhancement action
			// ID.
			updateItems(update_item_list, false);

			updateCurrency(cost_datas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_EQUIPMENT_ENHANCEMENT);

			UI.WinItemWork workWindow = (UI.WinItemWork)main_ui.GetWindow(UI.WinID.ItemWork);
			UI.WigItemEnchant enchantWig = workWindow.FindWidgetInChildren<UI.WigItemEnchant>();

			for (int i = 0; i < update_item_list.Count; i++)
			{
				if (update_item_list[i].IsEquipped == true)
				{
					Account.Instance.ItemContainer.EquipmentEquip(update_item_list[i].ItemIdx);
					Account.Instance.CurrentHeroData.EquippedItemList.Add(update_item_list[i]);
					Item item = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);
					if (item != null)
					{
						ItemHelper.ChangeStatByEquipment(main_hero, item, true);
					}
				}
			}

			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), true);

			// 수치 계산
			main_hero.get().getStat().calculate();
			main_hero.get().GetStatForBattlePower().calculate();

			RefreshUI.mainHeroHP();
			RefreshUI.MainHeroBattlePower();

			enchantWig.OnReceiveEnchantResult(list,
				delegate()
				{
					workWindow.IsDoingWork = false;
					workWindow.OnReceiveResult(true);

					if (main_ui.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
					{
						UI.WinBag windowBag = (UI.WinBag)main_ui.GetWindow(UI.WinID.Bag);
						windowBag.RefreshInvenInfos();
						windowBag.RefreshHeroEquipment();
					}
				});
		}

		//한 번에 하나씩만 분해한다 => 변경 (한번에 여러개 분해 가능)
		public static void RequestItemDecompose(System.Action<bool> callback = null)
		{
			// Checks the selected items for decomposition and reports through callback whether it
			// went ahead. The checks run in order: nothing selected, storage at maximum, bag still
			// overfull after removing the selection, then per-item lock, equipped and
			// socketed-jewel checks. Grade 2 or above, or any enchant level, asks for a warning
			// confirmation; SubGrade 1 asks for the unique warning.
			List<long> selectItemIDXList = Account.Instance.ItemContainer.GetSelectItemList();

			int haveItemCnt = Account.Instance.ItemContainer.GetHaveItemCount();
			int reqSlotCnt = PParam.Instance.GetData_CostTypeInfo((int)PParamData_One.CostType.CT_InventorySize).Max;		// 최대 요구 슬롯 개수
			int invenSize = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize);						// 보유 가방 개수

			int haveJewelCnt = Account.Instance.ItemContainer.GetHaveJewelCount();		// 보유 보석 개 수
			int reqJewelSlotCnt = PParam.Instance.GetData_CostTypeInfo((int)PParamData_One.CostType.CT_JewelBoxSlot).Max;		// 최대 요구 보석 칸

			bool isDecompose = true;
			bool needWarningConfirm = false;
			bool needUniqueWarn = false;

			string strTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
			string strDesc = string.Empty;

			if (selectItemIDXList.Count == 0)
			{
				isDecompose = false;
				strDesc = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_ERROR_ITEM_NOT_SELECTED);
			}
			// 가방 슬롯일 경우
			else if (haveJewelCnt >= reqJewelSlotCnt || (invenSize >= reqSlotCnt && haveItemCnt - selectItemIDXList.Count >= invenSize))
			{
				// This branch is reached when the jewel box is at its maximum, or the bag has
				// reached its maximum size and the count left after removing the selection would
				// still fill it. Example: 120 items held, 10 selected, and both bag size and
				// maximum at 100 gives 110 >= 100, so decomposition is blocked.
				isDecompose = false;
				// The first condition matches a full jewel box with an overfull bag, whatever the
				// bag size. The second matches a full jewel box with bag room left. The third
				// matches a bag at maximum size with room in the jewel box. Each picks its own
				// message.
				if (haveJewelCnt >= reqJewelSlotCnt && haveItemCnt - selectItemIDXList.Count >= invenSize && invenSize < reqSlotCnt
					|| haveJewelCnt >= reqJewelSlotCnt && haveItemCnt - selectItemIDXList.Count >= invenSize && invenSize >= reqSlotCnt)
				{
					//가방인벤 슬롯 부족 메시지,  슬롯 충전이 최대치로 가서 더이상 충전 불가
					strDesc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ALLBAG_SLOT_SHORTAGE_CHARGE_MAX_FAIL);
				}
				else if (haveJewelCnt >= reqJewelSlotCnt && haveItemCnt - selectItemIDXList.Count < invenSize)
				{
					// 액세서리 가방인벤 슬롯 부족 메시지, 슬롯 충전 최대치 도달 슬롯 충전 불가
					strDesc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_JEWELLERYBAG_SLOT_SHORTAGE_CHARGE_MAX_FAIL);
				}
				else if (invenSize >= reqSlotCnt && haveJewelCnt < reqJewelSlotCnt && haveItemCnt - selectItemIDXList.Count >= invenSize)
				{
					strTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_SHORTAGE);
					// 인벤 슬롯 부족 메시지, 슬롯 충전 최대치 도달 슬롯 충전 불가
					strDesc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_SHORTAGE_CHARGE_MAX_FAIL);
				}
			}
			else
			{
				// When the bag can still grow, an overfull bag offers slot extension instead.
				// callback receives false when the box finishes closing, whichever button was
				// chosen.
				if ((haveItemCnt - selectItemIDXList.Count >= invenSize))
				{
					isDecompose = false;
					UI.MessageBox msgBox = SingletonMB<UI.MessageBoxManager>.Instance.Show(
						StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_SHORTAGE),
						StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_SHORTAGE_CHARGE_QUESTION),
						UI.eMessageBox.YesNo, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);

					// 인벤슬롯충전 진행하기
					msgBox.setButtonInfo(UI.MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), () =>
					{
						UI.WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
						if (main_ui != null)
						{
							((UI.WinBag)main_ui.GetWindow(UI.WinID.Bag)).AttemptExtendItemSlot();
						}
					});
					// 아무행동 하지 않기
					msgBox.setButtonInfo(UI.MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
					msgBox.SetCallbackCloseFinished(() =>
						{
							if (callback != null)
							{
								callback(isDecompose);
							}
						});

					return;
				}

				for (int i = 0; i < selectItemIDXList.Count; ++i)
				{
					Item item = Account.Instance.ItemContainer.GetItemByIdx(selectItemIDXList[i]);
					if (item == null)
					{
						continue;
					}

					// A locked item is removed from the selection, a message is pushed, and the
					// method returns without calling callback.
					if (item.IsLock)
					{
						isDecompose = false;
						Account.Instance.ItemContainer.RemoveSelectItem(item.Idx);
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(113773);//해당 아이템(장비)은 잠겨져 있습니다. 잠금을 해제해주시기 바랍니다.
						return;
					}
					if (item.IsEquipped())
					{
						isDecompose = false;
						strDesc = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_ERROR_CANT_DECOMPOSE_EQUIPED);
						break;
					}
					// An item with a jewel socketed clears the whole selection and returns without
					// calling callback.
					if (Jewellery.IsJewelContain(item))
					{
						isDecompose = false;
						strTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_DECOMPOSE);
						strDesc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_NOT_DECOMPOSITION);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(strTitle, strDesc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						Account.Instance.ItemContainer.ClearSelectItemList();
						return;
					}
					// These flags only choose the confirmation text in _AttemptItemDecompose; they
					// never block decomposition.
					if (item.Data.Grade >= 2 || item.EnchantLV > 0)
					{
						needWarningConfirm = true;
					}
					if (item.SubGrade == 1)
					{
						needUniqueWarn = true;
					}
				}
			}

			// A box appears only when a branch set a description. callback still receives false
			// either way.
			if (isDecompose == false)
			{
				if (string.IsNullOrEmpty(strTitle) == false && string.IsNullOrEmpty(strDesc) == false)
				{
					SingletonMB<UI.MessageBoxManager>.Instance.Show(strTitle, strDesc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				}
				if (callback != null)
				{
					callback(isDecompose);
				}
			}
			else
			{
				_AttemptItemDecompose(callback, selectItemIDXList, isDecompose, needWarningConfirm, needUniqueWarn);
			}
		}

		/// <summary>
		/// Asks for confirmation with the strongest warning that applies: unique first, then grade
		/// or enchant, then the plain question. Yes closes the equip detail view, sends the request
		/// and clears the selection on response. No sets the captured decomposable flag to false.
		/// callback receives that flag when the box finishes closing.
		/// </summary>
		private static void _AttemptItemDecompose(System.Action<bool> callback, List<long> selectItemIDXList, bool decomposable, bool needWarningConfirm, bool needUniqueWarn)
		{
			string desc = null;
			if (needUniqueWarn)
			{
				desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_UNIQUE_DECOMPOSE);
			}
			else if (needWarningConfirm)
			{
				desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_DECOMPOSE_GRADE_WARNING);
			}
			else
			{
				desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_DECOMPOSE_QUESTION);
			}

			UI.MessageBox msgBox = SingletonMB<UI.MessageBoxManager>.Instance.Show(
				StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_DECOMPOSE),
				desc,
				UI.eMessageBox.YesNo, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);

			msgBox.setButtonInfo(UI.MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), () =>
				{
					UI.WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
					if (main_ui.GetUI<UI.ItemDetailInfo>(UI.Manager.Layer.MIDDLE, "ItemDetailInfo_Equip") != null)
					{
						main_ui.DestroyUI<UI.ItemDetailInfo>(UI.Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");
					}

					UI.Manager.Instance.ShowNetworkResponse();

					// 바구니에 넣은 아이템들 코드를 DB Idx로 변환하여 서버에 분해요청하자
					_game_sender.ReqDecomposeItem(selectItemIDXList, delegate(List<Shared.ItemData> update_item_list)
						{
							UI.Manager.Instance.HideNetworkResponse();
							Account.Instance.ItemContainer.ClearSelectItemList();
							_ReceiveItemDecompose(update_item_list);
						});
				});
			msgBox.setButtonInfo(UI.MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), () =>
				{
					decomposable = false;
				});
			msgBox.SetCallbackCloseFinished(() =>
				{
					if (callback != null)
					{
						callback(decomposable);
					}
				});
		}

		/// <summary>
		/// Applies a decompose result in reverse order. Stacks of 0 are removed. For an existing
		/// item the data is replaced and the increase is added to _decomposeResultList under its
		/// index. A new item is added to the inventory and recorded in full. The bag window then
		/// shows the accumulated list and clears it.
		/// </summary>
		private static void _ReceiveItemDecompose(List<Shared.ItemData> update_item_list)
		{
			update_item_list.Reverse();

			for (int i = 0; i < update_item_list.Count; i++)
			{
				Shared.ItemData resultItem = update_item_list[i];
				//분해 결과
				if (resultItem.ItemStack == 0)
				{
					Account.Instance.ItemContainer.RemoveItem(resultItem.ItemIdx);
				}
				else
				{
					Item item = Account.Instance.ItemContainer.GetItemByIdx(resultItem.ItemIdx);
					if (item != null)
					{
						// The gain is computed before ReplaceSharedItem overwrites the stack.
						// Example: 12 held and 15 returned records 3.
						int changeItemCount = resultItem.ItemStack - item.ItemStack;

						ItemHelper.ReplaceSharedItem(resultItem);

						int findDecomposeResultIndex = _decomposeResultList.FindIndex(x => x.ItemIdx == resultItem.ItemIdx);
						if (findDecomposeResultIndex != -1)//개조된,새로생긴 아이템은 사라짐. 1:1 아니면 1:N의 재료아이템이 사라짐.
						{
							_decomposeResultList[findDecomposeResultIndex].ItemStack += changeItemCount;
						}
						else
						{
							Shared.ItemData itemTmp = new Shared.ItemData();
							itemTmp.ItemIdx = resultItem.ItemIdx;
							itemTmp.PParamID = resultItem.PParamID;
							itemTmp.ItemStack = changeItemCount;
							itemTmp.UniqueOptionDataList = resultItem.UniqueOptionDataList;
							itemTmp.OptionSkillDataList = resultItem.OptionSkillDataList;
							itemTmp.SubGrade = resultItem.SubGrade;
							itemTmp.AcquireType = resultItem.AcquireType;
							itemTmp.ExtraLevel = resultItem.ExtraLevel;
							itemTmp.ExtraEnchantPoint = resultItem.ExtraEnchantPoint;
							_decomposeResultList.Add(itemTmp);
						}
					}
					else
					{
						Item newItem = new Item(resultItem);
						Account.Instance.ItemContainer.AddItem(newItem); //개조된 아이템이 새로 생성

						_decomposeResultList.Add(resultItem);
					}
				}
			}

			UI.WinBag windowBag = SingletonMB<World>.Instance.getMainUI().GetWindow<UI.WinBag>(UI.WinID.Bag);
			// If the bag window is not found, the list is not cleared, so those results are still
			// present for the next decompose.
			if (windowBag != null)
			{
				windowBag.ShowDecomposeResult(_decomposeResultList);
				_decomposeResultList.Clear();
				windowBag.RefreshInvenInfos();
				windowBag.CloseItemDecompose();
			}
		}

		public static void RequestPromotionItem(long itemIdx)
		{
			// Sends the promotion with the work window busy and shielded. The result comes through
			// ReceiveItemPromotion.
			UI.Manager.Instance.ShowNetworkResponse();

            UI.WinItemWork workWindow = (UI.WinItemWork)World.Instance.getMainUI().GetWindow(UI.WinID.ItemWork);
			workWindow.IsDoingWork = true;
			workWindow.SetShield(true);
			_game_sender.ReqPromotionItem(itemIdx);
		}

		/// <summary>
		/// Applies a promotion with the release, update, re-equip sequence. It also rebuilds
		/// visuals for re-equipped items not covered by a costume, announces returned equipment of
		/// grade 7 or more in chat, and, after the work window callback is set, reattaches the
		/// enchant FX or costume weapon FX for the equipped weapon found in the first loop.
		/// </summary>
		public static void ReceiveItemPromotion(List<Shared.ItemData> update_item_list, List<Shared.CostData> cost_datas)
		{
			UI.Manager.Instance.HideNetworkResponse();

			UI.WorldMainUI main_ui = World.Instance.getMainUI();
			UI.WinItemWork workWindow = (UI.WinItemWork)main_ui.GetWindow(UI.WinID.ItemWork);

			HeroRef main_hero = World.Instance.getMainHero();

			Item weaponItem = null;
			Shared.ItemData weaponItemData = null;

			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), false);

			for (int i = 0; i < update_item_list.Count; i++)
			{
				if (update_item_list[i].IsEquipped == true)
				{
					Account.Instance.ItemContainer.EquipmentRelease(update_item_list[i].ItemIdx);

					Shared.ItemData removeItem = Account.Instance.CurrentHeroData.EquippedItemList.Find(delegate(Shared.ItemData v) { return v.ItemIdx == update_item_list[i].ItemIdx; });
					if (removeItem != null)
						Account.Instance.CurrentHeroData.EquippedItemList.Remove(removeItem);

					Item item = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);

					if (item != null)
					{
						ItemHelper.ChangeStatByEquipment(main_hero, item, false);

						// The last equipped weapon in the list is remembered together with its
						// returned data. The break count used for its FX comes from that data.
						if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
						{
							weaponItem = item;
							weaponItemData = update_item_list[i];
						}
					}
				}
			}

			updateItems(update_item_list, false);

			updateCurrency(cost_datas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_EQUIPMENT_UPGRADE);

			for (int i = 0; i < update_item_list.Count; i++)
			{
				if (update_item_list[i].IsEquipped == true)
				{
					Account.Instance.ItemContainer.EquipmentEquip(update_item_list[i].ItemIdx);
					Account.Instance.CurrentHeroData.EquippedItemList.Add(update_item_list[i]);
					Item item = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);
					if (item != null)
					{
						ItemHelper.ChangeStatByEquipment(main_hero, item, true);

						bool isWearSociaClothes = false;
						if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
						{
							isWearSociaClothes = Costume.IsWear_SecondClassCostume(main_hero);
						}

						if (Costume.IsEquippedCostume(item) == false && isWearSociaClothes == false)
						{
							EquipElementInfo data = new EquipElementInfo(item.Data);
							data.BreakCount = item.BreakLimitCount;
							data.ViewHeadItem = IsHelmetViewing(main_hero.get().UnitIdx);
							ItemHelper.equipItem(main_hero, data, true);
						}
					}
				}

				Item promotionItem = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);
				if (promotionItem != null)
				{
					// The chat announcement covers any returned equipment item of grade 7 or more,
					// equipped or not.
					if (promotionItem.Data.Grade >= 7 && promotionItem.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment)
					{
						Singleton<ChatManager>.Instance.ChatMessageProud(promotionItem, (byte)PParamData_One.ChatSystemMsgType.Enhancement2);
					}
				}
			}

			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), true);

			// 수치 계산
			main_hero.get().getStat().calculate();
			main_hero.get().GetStatForBattlePower().calculate();

			RefreshUI.mainHeroHP();
			RefreshUI.MainHeroBattlePower();

			workWindow.OnReceiveResult(true, () =>
			{
				workWindow.IsDoingWork = false;

				if (main_ui.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
				{
					UI.WinBag windowBag = (UI.WinBag)main_ui.GetWindow(UI.WinID.Bag);
					windowBag.RefreshInvenInfos();
					windowBag.RefreshHeroEquipment();
				}
			});

			if (weaponItem != null)
			{
				bool isWearSociaClothes = false;
				if (weaponItem.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
				{
					isWearSociaClothes = Costume.IsWear_SecondClassCostume(main_hero);
				}

				if (Costume.IsEquippedCostume(weaponItem) == false && isWearSociaClothes == false)
				{
					EquipElementInfo data = new EquipElementInfo();
					data.BreakCount = weaponItemData.BreakCount;
					main_hero.get().AttachWeaponEnchantFX(weaponItem.Data, data);
				}
				else
				{
					Costume.AttachWeaponFX(weaponItemData, 0, main_hero);
				}
			}
		}

		public static void RequestSuccessionItem(long itemIDX, long resourceItemIDX, bool useStone, bool useStatStone, bool keepBlood, bool isPlusItem)
		{
			// isPlusItem selects the extra-item succession request, which also carries the
			// stat-stone and keep-blood flags. Otherwise the standard request carries only the
			// stone flag.
			UI.Manager.Instance.ShowNetworkResponse();

			UI.WinItemWork workWindow = (UI.WinItemWork)World.Instance.getMainUI().GetWindow(UI.WinID.ItemWork);
			workWindow.IsDoingWork = true;
			workWindow.SetShield(true);

			if (isPlusItem)
			{
				_game_sender.Req_SuccessionExtraItem(itemIDX, resourceItemIDX, useStone, useStatStone, keepBlood);
			}
			else
			{
				_game_sender.ReqSuccessionItem(itemIDX, resourceItemIDX, useStone);
			}
		}

		/// <summary>
		/// Succession uses the release, update, re-equip stat sequence, but unlike enchant and
		/// promotion it leaves the hero's EquippedItemList untouched and rebuilds no visuals.
		/// </summary>
		public static void ReceiveSuccessionItem(List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			UI.Manager.Instance.HideNetworkResponse();

			UI.WorldMainUI main_ui = World.Instance.getMainUI();
			UI.WinItemWork workWindow = (UI.WinItemWork)main_ui.GetWindow(UI.WinID.ItemWork);

			HeroRef main_hero = World.Instance.getMainHero();

			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), false);

			for (int i = 0; i < itemDatas.Count; i++)
			{
				if (itemDatas[i].IsEquipped == true)
				{
					Account.Instance.ItemContainer.EquipmentRelease(itemDatas[i].ItemIdx);

					Item item = Account.Instance.ItemContainer.GetItemByIdx(itemDatas[i].ItemIdx);

					if (item != null)
					{
						ItemHelper.ChangeStatByEquipment(main_hero, item, false);
					}
				}
			}

			updateItems(itemDatas, false);
			updateCurrency(costDatas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_EQUIPMENT_SUCCESSION);

			for (int i = 0; i < itemDatas.Count; i++)
			{
				if (itemDatas[i].IsEquipped == true)
				{
					Account.Instance.ItemContainer.EquipmentEquip(itemDatas[i].ItemIdx);

					Item item = Account.Instance.ItemContainer.GetItemByIdx(itemDatas[i].ItemIdx);

					if (item != null)
					{
						ItemHelper.ChangeStatByEquipment(main_hero, item, true);
					}
				}
			}

			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), true);

			// 수치 계산
			main_hero.get().getStat().calculate();
			main_hero.get().GetStatForBattlePower().calculate();

			RefreshUI.mainHeroHP();
			RefreshUI.MainHeroBattlePower();

			workWindow.OnReceiveResult(true, () =>
			{
				workWindow.IsDoingWork = false;

				if (main_ui.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
				{
					UI.WinBag windowBag = (UI.WinBag)main_ui.GetWindow(UI.WinID.Bag);
					windowBag.RefreshInvenInfos();
					windowBag.RefreshHeroEquipment();
				}
			});
		}

		// 장비 강화
		public static void Req_GrowthItem(long targetUID, long rscUID)
		{
			// The result arrives in Res_GrowthItem, which hides the indicator shown here.
			UI.Manager.Instance.ShowNetworkResponse();

			_game_sender.Req_GrowthItem(targetUID, rscUID);
		}
		/// <summary>
		/// On success with items, runs the equipment sequence and passes the entry matching the
		/// growth window's target to that window. Each failure code shows its own box text, and
		/// codes not listed get a generic text. A success with no items returns without any UI.
		/// </summary>
		public static void Res_GrowthItem(Shared.GrowthItemMessage message, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			UI.Manager.Instance.HideNetworkResponse();

			// 성장 성공
			if (message == Shared.GrowthItemMessage.GROWTH_ITEM_SUCCESS)
			{
				if (itemDatas == null || itemDatas.Count <= 0)
				{
					return;
				}

				UI.WorldMainUI main_ui = World.Instance.getMainUI();
				UI.WinEquipGrowth win_equipGrowth = (UI.WinEquipGrowth)main_ui.GetWindow(UI.WinID.EquipGrowth);
				HeroRef main_hero = World.Instance.getMainHero();

				ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
					Account.Instance.ItemContainer.GetEquipItemList(), false);

				foreach (Shared.ItemData targetData in itemDatas)
				{
					// 장착 해제 - 스탯
					if (targetData.IsEquipped == true)
					{
						Account.Instance.ItemContainer.EquipmentRelease(targetData.ItemIdx);

						Item oldItem = Account.Instance.ItemContainer.GetItemByIdx(targetData.ItemIdx);
						if (oldItem != null)
						{
							ItemHelper.ChangeStatByEquipment(main_hero, oldItem, false);
						}
					}
				}
				// 아이템 슬롯 갱신 - UpdateItems() 호출 됨
				updateItems(itemDatas, false);

				// 재화 갱신
				updateCurrency(costDatas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_GROWTH_ATTRIBUTE_ENCHANTMENT);

				foreach (Shared.ItemData targetData in itemDatas)
				{
					// 장착 - 스탯
					if (targetData.IsEquipped == true)
					{
						Account.Instance.ItemContainer.EquipmentEquip(targetData.ItemIdx);

						Item newItem = Account.Instance.ItemContainer.GetItemByIdx(targetData.ItemIdx);
						if (newItem != null)
						{
							ItemHelper.ChangeStatByEquipment(main_hero, newItem, true);
						}
					}
				}

				ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
					Account.Instance.ItemContainer.GetEquipItemList(), true);

				// 수치 계산
				main_hero.get().getStat().calculate();
				main_hero.get().GetStatForBattlePower().calculate();

				// 스탯이 바뀌면 체력이 바뀌므로 갱신
				RefreshUI.mainHeroHP();
				RefreshUI.MainHeroBattlePower();

				// List.Find returns null when the target index is not among the returned entries,
				// and that null is passed to the window.
				Shared.ItemData newData = itemDatas.Find(i => i.ItemIdx == win_equipGrowth.GrowthTargetItem.Idx);
				win_equipGrowth.OnEnchantReceiveResult(newData);
				return;
			}

			// 성장 실패
			if (message == Shared.GrowthItemMessage.GROWTH_ITEM_NOT_EXIST_TARGET_ITEM)
			{
				string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_EQUIPMENT_GROWTH);
				string desc = StringTable.GetString(895270);
				SingletonMB<UI.MessageBoxManager>.Instance.Show(title, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
			}
			else if (message == Shared.GrowthItemMessage.GROWTH_ITEM_NOT_EXIST_SOURCE_ITEM)
			{
				string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_EQUIPMENT_GROWTH);
				string desc = StringTable.GetString(895271);
				SingletonMB<UI.MessageBoxManager>.Instance.Show(title, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
			}
			else if (message == Shared.GrowthItemMessage.GROWTH_ITEM_INSUFFICIENT_COST)
			{
				string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_EQUIPMENT_GROWTH);
				string desc = StringTable.GetString(895272);
				SingletonMB<UI.MessageBoxManager>.Instance.Show(title, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
			}
			else if (message == Shared.GrowthItemMessage.GROWTH_ITEM_ALREADY_MAX_LEVEL)
			{
				string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_EQUIPMENT_GROWTH);
				string desc = StringTable.GetString(895273);
				SingletonMB<UI.MessageBoxManager>.Instance.Show(title, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
			}
			else if (message == Shared.GrowthItemMessage.GROWTH_ITEM_NOT_ENOUGH_GRADE)
			{
				string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_EQUIPMENT_GROWTH);
				string desc = StringTable.GetString(895274);
				SingletonMB<UI.MessageBoxManager>.Instance.Show(title, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
			}
			else if (message == Shared.GrowthItemMessage.GROWTH_ITEM_FAILED_SOURCE_ITEM_ATTACH_JEWEL)
			{
				string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_EQUIPMENT_GROWTH);
				string desc = StringTable.GetString(900661);
				SingletonMB<UI.MessageBoxManager>.Instance.Show(title, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);	
			}
			else
			{
				string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_EQUIPMENT_GROWTH);
				string desc = StringTable.GetString(892904);
				SingletonMB<UI.MessageBoxManager>.Instance.Show(title, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
			}
		}

		// 장비 재성장
		public static void Req_ItemRandomOptionAllChange(long itemUID)
		{
			UI.Manager.Instance.ShowNetworkResponse();

			_game_sender.Req_ItemRandomOptionAllChange(itemUID);
		}

		/// <summary>
		/// Result of a full random option reroll. Success runs the same sequence as growth and
		/// passes the matching entry with no selected option. Each failure code opens an error box.
		/// A code not covered by the switch does nothing beyond hiding the indicator.
		/// </summary>
		public static void Res_ItemRandomOptionAllChange(Shared.ItemOptionChangeMessage message, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			UI.Manager.Instance.HideNetworkResponse();

			UI.WorldMainUI main_ui = World.Instance.getMainUI();
			UI.WinEquipGrowth win_equipGrowth = (UI.WinEquipGrowth)main_ui.GetWindow(UI.WinID.EquipGrowth);
			string msgTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_ERROR_TITLE);
			string desc = string.Empty;

			switch (message)
			{
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_SUCCESS:
					{
						if (itemDatas == null || itemDatas.Count <= 0)
						{
							Logger.error("랜덤 옵션 전체 변환 요청했는데 대상 아이템이 없다. ");
							return;
						}

						HeroRef main_hero = World.Instance.getMainHero();

						ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
							Account.Instance.ItemContainer.GetEquipItemList(), false);

						foreach (Shared.ItemData targetData in itemDatas)
						{
							// 장착 해제 - 스탯
							if (targetData.IsEquipped == true)
							{
								Account.Instance.ItemContainer.EquipmentRelease(targetData.ItemIdx);

								Item oldItem = Account.Instance.ItemContainer.GetItemByIdx(targetData.ItemIdx);
								if (oldItem != null)
								{
									ItemHelper.ChangeStatByEquipment(main_hero, oldItem, false);
								}
							}
						}
						// 아이템 슬롯 갱신 - UpdateItems() 호출 됨
						updateItems(itemDatas, false);

						// 재화 갱신
						updateCurrency(costDatas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_RANDOM_OPTION_CHANGE);

						foreach (Shared.ItemData targetData in itemDatas)
						{
							// 장착 - 스탯
							if (targetData.IsEquipped == true)
							{
								Account.Instance.ItemContainer.EquipmentEquip(targetData.ItemIdx);

								Item newItem = Account.Instance.ItemContainer.GetItemByIdx(targetData.ItemIdx);
								if (newItem != null)
								{
									ItemHelper.ChangeStatByEquipment(main_hero, newItem, true);
								}
							}
						}

						ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
							Account.Instance.ItemContainer.GetEquipItemList(), true);

						// 수치 계산
						main_hero.get().getStat().calculate();
						main_hero.get().GetStatForBattlePower().calculate();

						// 스탯이 바뀌면 체력이 바뀌므로 갱신
						RefreshUI.mainHeroHP();
						RefreshUI.MainHeroBattlePower();

						Shared.ItemData newData = itemDatas.Find(i => i.ItemIdx == win_equipGrowth.OptionChangeItem.DBData.ItemIdx);
						win_equipGrowth.OnChangeReceiveResult(newData, null);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_FAILED:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_DESC_UNKNOWN_ERROR);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_NOT_ENOUGH_GRADE:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_INCORRECT_GRADE);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_ALREADY_MAX_CCOUNT:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_NOT_ENOUGH_COUNT);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_INSUFFICIENT_COST:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_NOT_ENOUGH_MONEY);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_NOT_EXIST_SOURCE_ITEM:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_NOT_ENOUGH_MATERIAL);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_NOT_EXIST_TARGET_ITEM:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_NOT_FOUND_ITEM);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
			}
		}

		// 장비 재성장 선택
		public static void Req_ItemRandomOptionSelectChange(long itemUID, int selectOptionID)
		{
			UI.Manager.Instance.ShowNetworkResponse();

			_game_sender.Req_ItemRandomOptionSelectChange(itemUID, selectOptionID);
		}

		/// <summary>
		/// Same flow as the full reroll, except the server's changed option data is passed along
		/// with the item.
		/// </summary>
		public static void Res_ItemRandomOptionSelectChange(Shared.ItemOptionChangeMessage message, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas, Shared.ItemOptionData changeOptionData)
		{
			UI.Manager.Instance.HideNetworkResponse();

			UI.WorldMainUI main_ui = World.Instance.getMainUI();
			UI.WinEquipGrowth win_equipGrowth = (UI.WinEquipGrowth)main_ui.GetWindow(UI.WinID.EquipGrowth);
			string msgTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_ERROR_TITLE);
			string desc = string.Empty;

			switch (message)
			{
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_SUCCESS:
					{
						if (itemDatas == null || itemDatas.Count <= 0)
						{
							Logger.error("랜덤 옵션 선택 변환 요청했는데 대상 아이템이 없다. ");
							return;
						}

						HeroRef main_hero = World.Instance.getMainHero();

						ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
							Account.Instance.ItemContainer.GetEquipItemList(), false);

						foreach (Shared.ItemData targetData in itemDatas)
						{
							// 장착 해제 - 스탯
							if (targetData.IsEquipped == true)
							{
								Account.Instance.ItemContainer.EquipmentRelease(targetData.ItemIdx);

								Item oldItem = Account.Instance.ItemContainer.GetItemByIdx(targetData.ItemIdx);
								if (oldItem != null)
								{
									ItemHelper.ChangeStatByEquipment(main_hero, oldItem, false);
								}
							}
						}
						// 아이템 슬롯 갱신 - UpdateItems() 호출 됨
						updateItems(itemDatas, false);

						// 재화 갱신
						updateCurrency(costDatas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_RANDOM_OPTION_CHANGE);

						foreach (Shared.ItemData targetData in itemDatas)
						{
							// 장착 - 스탯
							if (targetData.IsEquipped == true)
							{
								Account.Instance.ItemContainer.EquipmentEquip(targetData.ItemIdx);

								Item newItem = Account.Instance.ItemContainer.GetItemByIdx(targetData.ItemIdx);
								if (newItem != null)
								{
									ItemHelper.ChangeStatByEquipment(main_hero, newItem, true);
								}
							}
						}

						ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
							Account.Instance.ItemContainer.GetEquipItemList(), true);

						// 수치 계산
						main_hero.get().getStat().calculate();
						main_hero.get().GetStatForBattlePower().calculate();

						// 스탯이 바뀌면 체력이 바뀌므로 갱신
						RefreshUI.mainHeroHP();
						RefreshUI.MainHeroBattlePower();

						Shared.ItemData newData = itemDatas.Find(i => i.ItemIdx == win_equipGrowth.OptionChangeItem.DBData.ItemIdx);
						win_equipGrowth.OnChangeReceiveResult(newData, changeOptionData);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_FAILED:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_DESC_UNKNOWN_ERROR);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_NOT_ENOUGH_GRADE:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_INCORRECT_GRADE);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_ALREADY_MAX_CCOUNT:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_NOT_ENOUGH_COUNT);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_INSUFFICIENT_COST:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_NOT_ENOUGH_MONEY);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_NOT_EXIST_SOURCE_ITEM:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_NOT_ENOUGH_MATERIAL);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
				case Shared.ItemOptionChangeMessage.OPTION_CHANGE_NOT_EXIST_TARGET_ITEM:
					{
						desc = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_NOT_FOUND_ITEM);
						SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						break;
					}
			}
		}

		// 풀 변환 횟수 체크
		public static bool CheckAllChangeOptionCount(Item item)
		{
			// Finds the reroll row by the item's grade and middle category. No row returns false.
			// Otherwise it returns true while the used count is below Max_Count01: a maximum of 3
			// with 2 used gives true, and 3 used gives false.
			PParamData_One.Data_ItemRandOptionChange data = PParam.Instance.GetAllData_ItemRandOptionChange().Values.Find(x => x.ItemGrade == item.Data.Grade && x.ItemMiddleCategory == (int)item.MiddleCategory);
			if (data == null)
			{
				return false;
			}

			return data.Max_Count01 > item.DBData.AllChangeRandomOptionCurCount;
		}

		// 선택 변환 횟수 체크
		public static bool CheckSelectChangeOptionCount(Item item)
		{
			// Same lookup as the full check, comparing the select-reroll count with Max_Count02.
			PParamData_One.Data_ItemRandOptionChange data = PParam.Instance.GetAllData_ItemRandOptionChange().Values.Find(x => x.ItemGrade == item.Data.Grade && x.ItemMiddleCategory == (int)item.MiddleCategory);
			if (data == null)
			{
				return false;
			}

			return data.Max_Count02 > item.DBData.SelectChangeRandomOptionCurCount;
		}

		// 성장 재료가 될 아이템으로 올렸을 때 MAX 연출 (임시 로직 - 매우 느림, 성장도가 A에서 Z로 바뀌면 로직 복잡해짐)
		public static void CheckGrowthItemAddExp(Item rscItem, System.Action<int> callback)
		{
			// Material items give the fixed FeedExp of their growth-material row. Other items add
			// up the FeedExp of the attribute row matching each attribute ID they carry. The
			// callback is invoked synchronously with the total.
			int addExp = 0;

			if (rscItem.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Material)
			{
				addExp = PParam.Instance.GetData_GrowthExpMaterial(rscItem.PParamID).FeedExp;
			}
			else
			{
				// 레벨이 아닌 속성 ID 값을 그대로 들고있다.
				foreach (Shared.GrowthAttributeData rsc_data in rscItem.DBData.GrowthAttributeDataList)
				{
					// DB의 속성 데이터 유형은 GrowthAttributeInfo의 ID(PK)값
					var data = PParam.Instance.GetAllData_GrowthAttributeInfo().Values.Find(info => info.GrowthAttributeID == rsc_data.AttrPParamID);
					addExp += data.FeedExp;
				}
			}

			callback(addExp);
		}

		// 예상해서 가져오려는 값과 실제 값이 다를 수 있는 위험이 있으므로 조심해서 사용
		public static void PredictGrowthItemForExp(Shared.GrowthAttributeData curData, int addExp, System.Action<int, float, bool> callback)
		{
			// 성장 레벨과 성장도 추출하여 재료로 들어오는 exp 계산
			var cur_data_growth = PParam.Instance.GetAllData_GrowthAttributeInfo().Find(info => info.Value.GrowthAttributeID == curData.AttrPParamID);
			// Predicts the result of adding exp to one attribute. Rows of the same group at or
			// above the current level are sorted by level. While the pooled exp covers a level's
			// NeedExp, it is subtracted and the level rises. The walk stops with a percentage of
			// the current requirement, or at the last row with the full value.
			var data_list = PParam.FindDataList(PParam.Instance.GetAllData_GrowthAttributeInfo(), info => info.Lv >= (int)curData.GrowthLevel && info.GrowthGroup == cur_data_growth.Value.GrowthGroup);
			data_list.Sort((a, b) => a.Lv.CompareTo(b.Lv));

			int remainGrowthLevel = curData.GrowthLevel;
			int remainGrowthExp = curData.GrowthExp;
			int predictGrowthLevel = remainGrowthLevel;
			int predictGrowthExp = remainGrowthExp + addExp;
			double predictGrowthExpPercentage = (int)Constants.DIVIDE_VALUE_HUNDRED_INT;

			bool isMaxPredict = false;

			// next 를 쓰기 애매한데 up을 쓰자니 p가 많다. 레벨만 올리고 exp는 건들지 않아도 되지만 귀찮으니 next로 쓰자
			foreach (var data in data_list)
			{
				var nextData = PParam.Instance.GetAllData_GrowthAttributeInfo().Values.Find(info => data.GrowthGroup == info.GrowthGroup && data.Lv + 1 == info.Lv);
				if (nextData == null)
				{
					predictGrowthExpPercentage = (int)Constants.DIVIDE_VALUE_HUNDRED_INT;
					// remainGrowthLevel is never changed, so isMaxPredict is true only when the
					// last row is reached without any level gained in this prediction.
					isMaxPredict = remainGrowthLevel >= predictGrowthLevel;
					break;
				}

				// Example: level 3 with 40 exp plus 100 added, NeedExp 80 at level 3 and 200 at
				// level 4. 140 covers 80, leaving 60 at level 4, and 60/200 gives 0.3 times the
				// hundred constant.
				if (predictGrowthExp < data.NeedExp)
				{
					predictGrowthExpPercentage = ((double)predictGrowthExp / (double)data.NeedExp) * (int)Constants.DIVIDE_VALUE_HUNDRED_INT;
					break;
				}

				predictGrowthExp -= data.NeedExp;
				++predictGrowthLevel;
			}

			if (callback != null)
			{
				callback(predictGrowthLevel, (float)predictGrowthExpPercentage, isMaxPredict);
			}
		}

		// 성장 가능한 레벨이 더 남아있는지(속성이 1개라도 성장 안되어있는지) 로직 임시로 이렇게 해둠 - 나중에 바뀔 수 있음
		public static bool CheckGrowthAttributeLvMax(Item item)
		{
			// Returns true only when every growth attribute on the item has reached its group's
			// top level. The first attribute below that stops the loop with false, and a null or
			// empty list returns false.
			bool IsMaxLv = false;

			if (item.DBData.GrowthAttributeDataList != null)
			{
				foreach (var data in item.DBData.GrowthAttributeDataList)
				{
					int growth_group = PParam.Instance.GetAllData_GrowthAttributeInfo().Values.Find(info => info.GrowthAttributeID == data.AttrPParamID).GrowthGroup;
					var allData = PParam.FindDataList(PParam.Instance.GetAllData_GrowthAttributeInfo(), info => info.GrowthGroup == growth_group);
					// The top level is the largest Lv among the group's rows. With rows for levels
					// 1 to 10, level 10 counts as maxed and level 9 does not.
					IsMaxLv = data.GrowthLevel >= allData.Max(i => i.Lv);
					// 1개라도 미달성하면 큰 for는 나갸하므로 필터링용으로 쓰임
					if (IsMaxLv == false)
					{
						break;
					}
				}
			}

			return IsMaxLv;
		}

		/// 휴대폰 통합인벤 메서드들
		public static void RequestGetTimeSlotDatas(System.Action action
		)
		{
			// Keeps one pending callback. A second request before the response replaces the first
			// callback.
			UI.Manager.Instance.ShowNetworkResponse();

			_callbackRequestGetTimeSlotDatas = action;
			_game_sender.ReqGetTimeSlotDatas();
		}

		/// <summary>
		/// Adds the slots to the container, then fires and clears the stored callback.
		/// </summary>
		public static void ResGetTimeSlotDatas(List<Shared.TimeSlotData> slotDatas)
		{
			UI.Manager.Instance.HideNetworkResponse();

			Account.Instance.ItemContainer.AddRelicRegisterSlots(slotDatas);

			if (_callbackRequestGetTimeSlotDatas != null)
			{
				_callbackRequestGetTimeSlotDatas();
				_callbackRequestGetTimeSlotDatas = null;
			}
		}

        public static void RequestSetTimeInItmeSlot(long itemIdx)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            // The container reports the first empty relic slot already in server numbering, and it
            // is cast to a byte for the request.
            int slotIdx = Account.Instance.ItemContainer.GetFirstEmptyRelicRegisterIndexForServer();
            _game_sender.ReqSetTimeInTimeSlot((byte)slotIdx, itemIdx);
            
        }

		/// <summary>
		/// Stores the updated slot and applies consumed stacks with the same rule as selling: 0
		/// removes the item, anything else sets the count. The relic window refreshes only when it
		/// is on top.
		/// </summary>
		public static void ResSetTimeInItemSlot(Shared.TimeSlotData slot, List<Shared.ItemData> itemDatas)
		{
			UI.Manager.Instance.HideNetworkResponse();

			Account.Instance.ItemContainer.UpdateRelicRegisterSlot(slot);

			for (int i = 0; i < itemDatas.Count; i++)
			{
				Item removeItem = Account.Instance.ItemContainer.GetItemByIdx(itemDatas[i].ItemIdx);
				if (itemDatas[i].ItemStack.Equals(0))
				{
					Account.Instance.ItemContainer.RemoveItem(removeItem);
				}
				else
				{
					Account.Instance.ItemContainer.ModifyItemCount(itemDatas[i].ItemIdx, itemDatas[i].ItemStack);
				}
			}

			UI.WinRelic windowRelic = SingletonMB<World>.Instance.getMainUI().GetWindowManager().GetTopWindow() as UI.WinRelic;
			if (windowRelic != null)
			{
				windowRelic.RefreshInvenInfos();
			}
		}

		public static void RequestExtandTimeSlot(System.Action action)
		{
			// The callback is stored after the send. The response handler fires it before applying
			// the new slot and cost.
			UI.Manager.Instance.ShowNetworkResponse();
			_game_sender.ReqExtandTimeSlot();
			_callbackRequestExtandTimeSlot = action;
		}

		public static void ResExtandTimeSlot(Shared.TimeSlotData addSlot, List<Shared.CostData> costDatas)
		{
			UI.Manager.Instance.HideNetworkResponse();
			// The callback runs before the slot and currency updates below, so it sees the state
			// before expansion.
			if (_callbackRequestExtandTimeSlot != null)
			{
				_callbackRequestExtandTimeSlot();
				_callbackRequestExtandTimeSlot = null;
			}

			Account.Instance.ItemContainer.UpdateRelicRegisterSlot(addSlot);
			updateCurrency(costDatas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_RELIC_SLOT_EXPANSION);

			UI.WinRelic windowRelic = SingletonMB<World>.Instance.getMainUI().GetWindowManager().GetTopWindow() as UI.WinRelic;
			if (windowRelic != null)
			{
				windowRelic.RefreshInvenInfos();
			}
		}

		public static void RequestOpenTimeSlot(int slotIDx, bool useDia)
		{
			UI.Manager.Instance.ShowNetworkResponse();
			// Slot indices start at 0 locally and at 1 on the server. Example: local slot 0 is
			// sent as 1, and slot 4 as 5.
			byte slotIDxToServer = (byte)(slotIDx + 1);
			_game_sender.ReqOpenTimeSlot(slotIDxToServer, useDia);
		}

		public static void ResOpenTimeSlot(List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			UI.Manager.Instance.HideNetworkResponse();

			// The opened slot is removed using the relic window's OpenSlotIndex, so nothing is
			// removed when that window is not on top. Both badges refresh in every case.
			UI.WinRelic windowRelic = SingletonMB<World>.Instance.getMainUI().GetWindowManager().GetTopWindow() as UI.WinRelic;
			if (windowRelic != null)
			{
				Account.Instance.ItemContainer.RemoveOpenRelic(windowRelic.OpenSlotIndex);
				windowRelic.ShowRelicResult(itemDatas, costDatas);
			}
			RefreshRelicBadge();
			RefreshBagBadge();
		}

		/// 아이템 한계돌파
		public static void ReqBreakItemlimit(long itemIdx, long resourceItemIdx, int tableID)
		{
			// Sends the break-limit request with the work window busy and shielded. The result
			// comes through ResBreakItemlimit.
			UI.Manager.Instance.ShowNetworkResponse();
			UI.WinItemWork workWindow = (UI.WinItemWork)World.Instance.getMainUI().GetWindow(UI.WinID.ItemWork);
			workWindow.IsDoingWork = true;
			workWindow.SetShield(true);
			_game_sender.ReqBreakItemlimit(itemIdx, resourceItemIdx, tableID);
		}

        public static void ReqBreakItemlimitToBreaker(long itemIdx, int breakerPParamID)
        {
        }

		/// <summary>
		/// Break-limit result. It runs the same sequence as promotion, without the chat
		/// announcement, and passes the server's result flag to the work window.
		/// </summary>
		public static void ResBreakItemlimit(bool result, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			UI.Manager.Instance.HideNetworkResponse();

            UI.WorldMainUI main_ui = World.Instance.getMainUI();
            UI.WinItemWork workWindow = (UI.WinItemWork)main_ui.GetWindow(UI.WinID.ItemWork);

			HeroRef main_hero = World.Instance.getMainHero();

			Item weaponItem = null;
			Shared.ItemData weaponItemData = null;

			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), false);

			for (int i = 0; i < itemDatas.Count; i++)
			{
				if (itemDatas[i].IsEquipped == true)
				{
					Account.Instance.ItemContainer.EquipmentRelease(itemDatas[i].ItemIdx);

					Shared.ItemData removeItem = Account.Instance.CurrentHeroData.EquippedItemList.Find(delegate(Shared.ItemData v) { return v.ItemIdx == itemDatas[i].ItemIdx; });
					if (removeItem != null)
						Account.Instance.CurrentHeroData.EquippedItemList.Remove(removeItem);

					Item item = Account.Instance.ItemContainer.GetItemByIdx(itemDatas[i].ItemIdx);

					if (item != null)
					{
						ItemHelper.ChangeStatByEquipment(main_hero, item, false);

						if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
						{
							weaponItem = item;
							weaponItemData = itemDatas[i];
						}
					}
				}
			}

			updateItems(itemDatas, false);

			updateCurrency(costDatas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_EQUIPMENT_LIMIT_EXCEEDED);

			for (int i = 0; i < itemDatas.Count; i++)
			{
				if (itemDatas[i].IsEquipped == true)
				{
					Account.Instance.ItemContainer.EquipmentEquip(itemDatas[i].ItemIdx);
					Account.Instance.CurrentHeroData.EquippedItemList.Add(itemDatas[i]);
					Item item = Account.Instance.ItemContainer.GetItemByIdx(itemDatas[i].ItemIdx);
					if (item != null)
					{
						ItemHelper.ChangeStatByEquipment(main_hero, item, true);
					}
				}
			}

			ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
				Account.Instance.ItemContainer.GetEquipItemList(), true);

			// 수치 계산
			main_hero.get().getStat().calculate();
			main_hero.get().GetStatForBattlePower().calculate();

			RefreshUI.mainHeroHP();
			RefreshUI.MainHeroBattlePower();

			workWindow.OnReceiveResult(result, () =>
			{
				workWindow.IsDoingWork = false;

				if (main_ui.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
				{
					UI.WinBag windowBag = (UI.WinBag)main_ui.GetWindow(UI.WinID.Bag);
					windowBag.RefreshInvenInfos();
					windowBag.RefreshHeroEquipment();
				}
			});

			if (weaponItem != null)
			{
				bool isWearSociaClothes = false;
				if (weaponItem.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
				{
					isWearSociaClothes = Costume.IsWear_SecondClassCostume(main_hero);
				}

				if (Costume.IsEquippedCostume(weaponItem) == false && isWearSociaClothes == false)
				{
					EquipElementInfo data = new EquipElementInfo();
					data.BreakCount = weaponItemData.BreakCount;
					main_hero.get().AttachWeaponEnchantFX(weaponItem.Data, data);
				}
				else
				{
					Costume.AttachWeaponFX(weaponItemData, 0, main_hero);
				}
			}
		}

		/// <summary>
		/// Checks the chosen tab against the item and, if allowed, opens the work window on it,
		/// returning whether it opened. Enchant blocks at the maximum enchant level. Break limit
		/// and promotion defer to helpers. Succession blocks equipped or locked items. Unique craft
		/// needs an unlocked item and, for equipment, a base row and eligibility. EnchantPlus
		/// passes without checks, and any other tab logs and fails.
		/// </summary>
		public static bool OpenItemWorkWindow(UI.WinItemWork.eTabCategory openTab, Item destItem)
		{
			// 다 선택 되지 않았을 경우 처리
			if (openTab == UI.WinItemWork.eTabCategory.Enchant)
			{
				if (SharedConstants.MAX_ITEM_ENCHANT_LEVEL <= destItem.EnchantLV)
				{
					string _caption = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
					string _contents = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_ERROR_CANT_ENCHANT_MAX_LEVEL);
					SingletonMB<UI.MessageBoxManager>.Instance.Show(_caption, _contents, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
					return false;
				}
			}

			else if (openTab == UI.WinItemWork.eTabCategory.BreakLimit)
			{
				if (ItemHelper.EnableBreakLimit(destItem) == false)
				{
					return false;
				}
			}
			else if (openTab == UI.WinItemWork.eTabCategory.Promotion)
			{
				if (ItemHelper.IsEnablePromotion(destItem, true) == false)
				{
					return false;
				}
			}
			else if (openTab == UI.WinItemWork.eTabCategory.Succession)
			{
				if (destItem.IsEquipped())
				{
					string _caption = StringTable.GetString(PParamData_One._ID_TextTable.T_ITEM_SUCCESSION_EQUIP_WARNING_POPUP_TITLE);
					string _contents = StringTable.GetString(PParamData_One._ID_TextTable.T_ITEM_SUCCESSION_EQUIP_WARNING_POPUP_DESC);
					SingletonMB<UI.MessageBoxManager>.Instance.Show(_caption, _contents, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
					return false;
				}
				else if (destItem.IsLock)
				{
					string title = StringTable.GetString(PParamData_One._ID_TextTable.T_ITEM_SUCCESSION_LOCKED_WARNING_POPUP_TITLE);
					string desc = StringTable.GetString(PParamData_One._ID_TextTable.T_ITEM_SUCCESSION_LOCKED_WARNING_POPUP_DESC);
					SingletonMB<UI.MessageBoxManager>.Instance.Show(title, desc, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
					return false;
				}
			}
			else if (openTab == UI.WinItemWork.eTabCategory.UniqueCraft)
			{
				if (destItem.IsLock)
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(113773);
					return false;
				}

				// Non-equipment items skip the unique craft eligibility checks and the window
				// opens.
				if (destItem.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment)
				{
					PParamData_One.Data_UniqueEnchantBase baseData = PParam.FindData(PParam.Instance.GetAllData_UniqueEnchantBase(), x => x.Grade == destItem.Data.Grade);

					if (baseData != null)
					{
						if (destItem.EnableUniqueCraft == false)
						{
							return false;
						}
						else
						{
							// Items with SubGrade 0 must have reached the base row's enchant
							// level. Example: a requirement of 7 with enchant 5 blocks and shows 7
							// in the message.
							if (destItem.SubGrade == 0 && baseData.UniqueConditionLv > destItem.EnchantLV)
							{
								SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(813216, baseData.UniqueConditionLv);
								return false;
							}
						}
					}
					else
					{
						return false;
					}
				}
			}
			else if (openTab != UI.WinItemWork.eTabCategory.EnchantPlus)
			{
				Logger.error("OpenItemWorkWindow 잘못된 입력 {0}", openTab);
				return false;
			}

			UI.WinItemWork workWindow = SingletonMB<World>.Instance.getMainUI().GetWindow(UI.WinID.ItemWork) as UI.WinItemWork;
            workWindow.SetCurrentTab(openTab);
            workWindow.SetItemCategoryTab(destItem.MiddleCategory, openTab == UI.WinItemWork.eTabCategory.UniqueCraft);
            // The tab and category are set before Open, and the item is registered after Open.
            workWindow.Open(UI.WinID.Bag, true);
			workWindow.RegisterItem(destItem);

			return true;
		}

		public static void OnOpenBagWindow(UI.WindowBase openWindow)
		{
			// Fills the bag's hero stat widget and installs _updateBagBattlePower as the global
			// battle power callback, replacing whatever was installed before.
			UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
			HeroRef main_hero = World.Instance.getMainHero();

			UI.WigInvenHeroBaseStat WigInvenHeroBaseStat = mainUI.GetWidget<UI.WigInvenHeroBaseStat>();
			WigInvenHeroBaseStat.SetStats(main_hero.get().getStat());
			WigInvenHeroBaseStat.SetHeroInfo(main_hero);
			WigInvenHeroBaseStat.SetCurrency();
			WigInvenHeroBaseStat.SetBattlePower((int)main_hero.get().GetBattlePowerSync());
			RefreshUI.BattlePowerCallback = _updateBagBattlePower;
		}

		public static void OnOpenBagWindowForWeapon(UI.WindowBase openWindow)
		{
			UI.WinBag windowBag = openWindow as UI.WinBag;
			// Opens the bag on the weapon tab.
			windowBag.ShowTabCategory(UI.WinBag.eTabCategory.Weapon);
		}

		public static void OnOpenBagWindowTab(UI.WindowBase openWindow)
		{
			UI.WinBag windowBag = openWindow as UI.WinBag;
			// Reshows the tab that was active, so opening the window restores the previous
			// category.
			windowBag.ShowTabCategory(windowBag.CurrentCategory);
		}

		public static void ShowBagTab(UI.WinBag.eTabCategory tab)
		{
			UI.WinBag windowBag = SingletonMB<World>.Instance.getMainUI().GetWindow(UI.WinID.Bag) as UI.WinBag;
			windowBag.ShowTabCategory(tab);
		}

		/// <summary>
		/// Handles items sent by the server and is registered in prepare. It returns early in a
		/// finished elite dungeon or while multi-raid rewards are processed. Existing items get new
		/// counts, with power stones and elixirs removed at zero. New items are added. Positive
		/// gains push a pickup notice, badges and quickslots refresh, the recommender checks the
		/// list, and the active bag, warehouse or idle work window refreshes.
		/// </summary>
		public static void ReceiveItemList(List<Shared.ItemData> receiveItemList)
		{
			Dungeon_Elite dungeon = SingletonMB<World>.Instance.getGameMode<Dungeon_Elite>();
			if (dungeon != null && dungeon.IsGameEnd())
			{
				return;
			}

			// 획득되는 단체 이벤트보상, 레이드 보상, 일반 몹 드랍을 서버에서 구분할 방법이 없으므로 유닛이 줍는 셈치고 만족하자
			GameMode.MultiRaid multiRaid = SingletonMB<World>.Instance.getGameMode<GameMode.MultiRaid>();
			if (multiRaid != null && MultiRaid.IsProcessingReward)
			{
				return;
			}

			bool recheckBadge_Job = false;
			bool recheckBadge_Shop = false;

			World.Instance.GetGoodItemRecommander().SetNotUseItemLists();
			for (int i = 0; i < receiveItemList.Count; i++)
			{
                int show = 1;
				int pparam_id = receiveItemList[i].PParamID;
				int enchant = receiveItemList[i].EnchantLevel;
				int amount = receiveItemList[i].ItemStack;
				Item item = Account.Instance.ItemContainer.GetItemByIdx(receiveItemList[i].ItemIdx);
				if (item != null)
				{
					// For existing items the notice shows the increase. Example: 7 held and 10
					// received gives 3. A decrease gives a negative amount, and no notice is
					// pushed.
					amount = receiveItemList[i].ItemStack - item.ItemStack;

					// Power stone updates are stored and forwarded to an active bag. At zero the
					// stack is removed. If other stacks of that ID remain, the pocket widget
					// equips one; otherwise magic stone use is turned off with 0.
					if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_PowerStone)
					{
						ItemHelper.ReplaceSharedItem(receiveItemList[i]);

                        UI.WinBag bagWindow = SingletonMB<World>.Instance.getMainUI().GetWindow<UI.WinBag>(UI.WinID.Bag);
                        if ((bagWindow != null) && bagWindow.IsActive())
                        {
                            bagWindow.OnUseItemFromLobby(receiveItemList[i]);
                        }

						// Read after ReplaceSharedItem stored the new stack, so a zero stack adds
						// nothing and the total reflects the remaining stacks of this ID.
						int slotItemCount = Account.Instance.ItemContainer.GetItemTotalCount(receiveItemList[i].PParamID);
						if (receiveItemList[i].ItemStack <= 0)
						{
							Account.Instance.ItemContainer.RemoveItem(receiveItemList[i].ItemIdx);

							if (0 < slotItemCount)
							{
								if (bagWindow != null)
								{
									UI.WigPocketItemArea wig = bagWindow.FindWidgetInChildren<UI.WigPocketItemArea>();
									Item equipItem = Account.Instance.ItemContainer.GetItemByPParam(receiveItemList[i].PParamID);
									wig.EquipItem(equipItem);
								}
							}
							else
							{
								ReqUseItem_MagicStone(0);
							}
						}
					}

					if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Elixir && receiveItemList[i].ItemStack <= 0)
					{
						Account.Instance.ItemContainer.RemoveItem(receiveItemList[i].ItemIdx);
					}

					Account.Instance.ItemContainer.ModifyItemCount(receiveItemList[i].ItemIdx, receiveItemList[i].ItemStack);

					if (item.MainCategory == PParamData_One.ItemMainCategory.IC_Main_UseItem)
					{
						recheckBadge_Shop = true;

						if (item.IsEquipped())
						{
							UI.WigItemQuickslot WigItemQuickslot = SingletonMB<World>.Instance.getMainUI().GetWidget<UI.WigItemQuickslot>();
							if (WigItemQuickslot != null)
							{
								WigItemQuickslot.RefreshIconAndStack();
							}

							AutoEquipConsume(item);
						}
					}

					if (item.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Material)
					{
						recheckBadge_Job = true;
						recheckBadge_Shop = true;
					}

					string itemName = StringTable.GetString((int)PParam._Table_ID.Item, 0, item.Data.ID);
				}
				else
				{
					Item newItem = new Item(receiveItemList[i]);
					Account.Instance.ItemContainer.AddItem(newItem);
					// New items are checked against the quickslots straight away. Existing items
					// reach AutoEquipConsume only when they are equipped use items.
					AutoEquipConsume(newItem);

					if (newItem.MainCategory == PParamData_One.ItemMainCategory.IC_Main_UseItem)
					{
						recheckBadge_Shop = true;

						if (newItem.IsEquipped())
						{
							UI.WigItemQuickslot WigItemQuickslot = SingletonMB<World>.Instance.getMainUI().GetWidget<UI.WigItemQuickslot>();
							if (WigItemQuickslot != null)
							{
								WigItemQuickslot.RefreshIconAndStack();
							}
						}
					}

					if (newItem.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Material)
					{
						recheckBadge_Job = true;
						recheckBadge_Shop = true;
					}

					string itemName = StringTable.GetString((int)PParam._Table_ID.Item, 0, newItem.Data.ID);
				}

				if (show == 1)
				{
					if (amount > 0)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushNoticeMessageGetItem(pparam_id, enchant, amount);
					}
				}

				// The value notification receives the total stack, not the gain computed above.
				UI.ValueNotification.Notification(receiveItemList[i].PParamID, receiveItemList[i].ItemStack);
			}

			UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();

			World.Instance.GetGoodItemRecommander().CheckItemList(receiveItemList);
			World.Instance.GetGoodItemRecommander().NextItem();

			if (recheckBadge_Job == true)
			{
				Ride.RefreshBadge();
				Fairy.CheckBadge();
				Costume.CheckBadge(true);
			}

			if (recheckBadge_Shop == true)
			{
				Events.CheckBadge_Shop();
			}

            // At most one window is refreshed, checked in the order bag, warehouse, item work. The
            // work window is left alone while a work request is in progress.
            if (mainUI.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
            {
                UI.WinBag windowBag = (UI.WinBag)mainUI.GetWindow(UI.WinID.Bag);
                windowBag.RefreshInvenInfos();
                windowBag.RefreshConsumeEquipment();
            }
			else if (mainUI.GetWindowManager().IsActiveWindow(UI.WinID.WareHouse))
			{
				UI.WinWareHouse windowWareHouse = (UI.WinWareHouse)mainUI.GetWindow(UI.WinID.WareHouse);
				windowWareHouse.Refresh();
			}
			else if (mainUI.GetWindowManager().IsActiveWindow(UI.WinID.ItemWork))
			{
				UI.WinItemWork windowItemWork = (UI.WinItemWork)mainUI.GetWindow(UI.WinID.ItemWork);
				if (!windowItemWork.IsDoingWork)
				{
					windowItemWork.Refresh(false);
				}
			}

			RefreshBagBadge();
		}

		public static void PostResEquipItem(List<Shared.ItemData> update_item_list)
		{
			// Moves the auto-equip queue forward when the bag is the top window and a pending list
			// exists, then refreshes battle power in every case.
			if(SingletonMB<World>.Instance.getMainUI().GetWindowManager().GetTopWindowID() == UI.WinID.Bag && _remainItemList != null)
			{
				AutoEquipItem();
			}

			RefreshUI.MainHeroBattlePower();
		}

		/// <summary>
		/// For an ended elite dungeon or multi-raid, the first gold entry's gain (new total minus
		/// current) goes into the finish tally before updateCurrency stores the totals. After
		/// storing, recharge timers are updated for charge types 1 and 2 on every entry, including
		/// entries updateCurrency skipped. The spell pattern window refreshes its costs when it is
		/// active and enabled.
		/// </summary>
		public static void ReceivedUpdateCostDataList(List<Shared.CostData> costDataList, PParamData_One._ID_IMS_Action_ID action_id)
		{
			Dungeon_Elite dungeon = SingletonMB<World>.Instance.getGameMode<Dungeon_Elite>();
			if (dungeon != null)
			{
				Shared.CostData goldData = costDataList.Find(delegate(Shared.CostData x) { return x.CostSet.Type == (byte)(CurrencyContainer.ConvertToCostType(CurrencyType.Gold).Key); });
				if (goldData != null)
				{
					int gainGold = goldData.CostSet.Amount - Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
					if (dungeon.IsGameEnd())
					{
						dungeon.AddGainGoldAtDungeonFinish(gainGold);
					}
				}
			}

			GameMode.MultiRaid raid = SingletonMB<World>.Instance.getGameMode<GameMode.MultiRaid>();
			if (raid != null)
			{
				Shared.CostData goldData = costDataList.Find(delegate (Shared.CostData x) { return x.CostSet.Type == (byte)(CurrencyContainer.ConvertToCostType(CurrencyType.Gold).Key); });
				if(goldData != null)
				{
					int gainGold = goldData.CostSet.Amount - Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
					if(raid.IsGameEnd())
					{
						raid.AddGainGoldAtDungeonFinish(gainGold);
					}
				}
			}

			updateCurrency(costDataList, action_id);

			for (int i = 0; i < costDataList.Count; ++i)
			{
				Shared.CostData costData = costDataList[i];

				CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)costData.CostSet.Type, costData.CostSet.Param);
				PParamData_One.Data_CostTypeInfo data_costtype = CurrencyContainer.GetCostTypeInfo(currencyType);
				if (data_costtype != null)
				{
					if (data_costtype.ChargeType == 2 || data_costtype.ChargeType == 1)
					{
						Account.Instance.DungeonManager.UpdateChargedRemainTime(currencyType, costData.ChargedRemainTime);
					}
				}
			}

			UI.WorldMainUI worldUI = SingletonMB<World>.Instance.getMainUI();
			if (worldUI != null)
			{
				UI.WinSpellPattern spell_window = worldUI.GetWindow<UI.WinSpellPattern>(UI.WinID.SpellPattern);
				if (spell_window != null && spell_window.isActiveAndEnabled)
				{
					spell_window.SetCosts();
				}
			}
		}

		public static void RequestOpenUnknownBox(int selectedIdx, long box_item_idx, int item_stack, System.Action callback = null)
		{
			// The box must exist in the inventory. Its table data decides which storage
			// CheckBoxOpenData tests, and a full storage shows a box and stops before any request.
			Item item = Account.Instance.ItemContainer.GetItemByIdx(box_item_idx);
			int box_id = item.PParamID;

			bool IsNotEnoughInven = false;
			string msg = string.Empty;
			CheckBoxOpenData(item.Data, out IsNotEnoughInven, out msg);
			if (IsNotEnoughInven)
			{
				string msgTitle = StringTable.GetString(14835);
				SingletonMB<UI.MessageBoxManager>.Instance.Show(msgTitle, msg, UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				return;
			}

			UI.Manager.Instance.ShowNetworkResponse();
			_game_sender.ReqIdentifyItem(selectedIdx, box_item_idx, item_stack, delegate(List<Shared.ItemData> update_item_list, List<Shared.CostData> cost_datas, List<Shared.TalismanData> talisman_datas)
				{
					// Talisman boxes go to the talisman handler. Other boxes compute display
					// deltas, apply items and currency, merge duplicate stackable results, and
					// show a popup chosen by the box row for a single open, or a list UI for
					// several.
					UI.Manager.Instance.HideNetworkResponse();

					// 부적 Or 연금 재료 상자가 아닌 아이템
					if (talisman_datas.Count == 0)
					{
						// 뽑기인데 연출이 니타로 처리되도 뽑은 아이템이 없는 에러 처리
						if (update_item_list.Exists(i => i.ItemStack != 0) == false &&
							cost_datas.Count == 0)
						{
							// Shown when no returned item has a non-zero stack and no currency
							// came back. Processing continues to the updates below.
							SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100657);
						}

						// Deltas must be computed before updateItems and updateCurrency, because
						// they compare server values with local values that have not changed yet.
						List<Shared.CostSet> changedCostSetDataList = ConvertToCostSetForUIResult(update_item_list, cost_datas);

						updateItems(update_item_list, true);

						updateCurrency(cost_datas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_ITEM_OPEN);

						List<Shared.ItemData> uiResultItemList = null;
						foreach (Shared.ItemData item_data in update_item_list)
						{
							PParamData_One.Data_Item data_item = PParam.Instance.GetData_Item(item_data.PParamID);
							// Items with an enchant level or extra enchant points are collected
							// for detailed display. uiResultItemList stays null when there are
							// none.
							if (item_data.EnchantLevel > 0 || item_data.ExtraEnchantPoint > 0)
							{
								if (uiResultItemList == null)
								{
									uiResultItemList = new List<Shared.ItemData>();
								}
								uiResultItemList.Add(item_data);
							}
						}

						if (callback != null)
						{
							callback();
							callback = null;
						}

						if (SingletonMB<World>.Instance.getMainUI().GetWindowManager().GetTopWindowID() == UI.WinID.Bag)
						{
							UI.WinBag bag_window = (UI.WinBag)SingletonMB<World>.Instance.getMainUI().GetWindow(UI.WinID.Bag);
							bag_window.RefreshInvenInfos();
						}

						// 아이템 증가인 경우에만 연출이 나온다.
						List<Shared.CostSet> addCostSetDataList = new List<Shared.CostSet>();
						// Merges results for display. The first entry is kept as it is. Later
						// stackable items add their amount to earlier entries with the same Param.
						// Non-stackable items and currencies are appended separately. Example:
						// potion 5, potion 3 and gold 100 become potion 8 and gold 100.
						for (int i = 0; i < changedCostSetDataList.Count; ++i)
						{
							bool IsContain = false;

							if (i == 0)
							{
								addCostSetDataList.Add(changedCostSetDataList[i]);
								IsContain = true;
							}
							else
							{
								if (changedCostSetDataList[i].Type == (int)CostType.CT_Item)
								{
									PParamData_One.Data_Item data_item = PParam.Instance.GetData_Item(changedCostSetDataList[i].Param);
									if (data_item.MaxStack <= 1)
									{
										IsContain = false;
									}
									else
									{
										for (int j = 0; j < addCostSetDataList.Count; ++j)
										{
											if (changedCostSetDataList[i].Param == addCostSetDataList[j].Param)
											{
												addCostSetDataList[j].Amount += changedCostSetDataList[i].Amount;
												IsContain = true;
											}
										}
									}
								}
								else
								{
									IsContain = false;
								}
							}

							if (IsContain == false)
							{
								addCostSetDataList.Add(changedCostSetDataList[i]);
							}
						}
						changedCostSetDataList = addCostSetDataList;

						// 뽑은 것이 다회차라면 팝업으로 보여준다.
						if (item_stack == 1)
						{
							// A single open picks the popup from the box row. Bag-type boxes use
							// the random open UI with their starting grade. Choice-reward boxes
							// and the remaining kinds use the item list box with different texts.
							// Without a box row nothing is shown.
							PParamData_One.Data_UnidentifiedItemInfo data_ui_item_info = PParam.Instance.GetData_UnidentifiedItemInfo(box_id);
							if (data_ui_item_info != null)
							{
								// 일반 : 보너스 가방
								if (data_ui_item_info.IsBagOpenType != 0)
								{
									Logic.Items.OpenRandomUI(data_ui_item_info.StartGrade, changedCostSetDataList, null);
								}
								// 유니크 : 보상 아이템 선택권
								else if (data_ui_item_info.IsChoiceReward != 0)
								{
									UI.MessageBoxItemList msgBox = SingletonMB<UI.MessageBoxManager>.Instance.Show<UI.MessageBoxItemList>(UI.eMessageBox.ItemList, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
									msgBox.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE));
									msgBox.setDesc(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_GET_ITEM));
									msgBox.SetData(changedCostSetDataList, uiResultItemList);
									msgBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");
								}
								// blue, red, purple, artifice
								else
								{
									UI.MessageBoxItemList msgBox = SingletonMB<UI.MessageBoxManager>.Instance.Show<UI.MessageBoxItemList>(UI.eMessageBox.ItemList, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
									msgBox.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BOX_OPEN_RESULT));
									msgBox.setDesc(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BOX_OPEN_RESULT_DESC));
									msgBox.SetData(changedCostSetDataList, uiResultItemList);
									msgBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");
								}
							}
						}
						// 일괄 오픈의 경우 UI를 열어준다
						else
						{
							UI.MailReceiveResult mailReceiveResult = SingletonMB<World>.Instance.getMainUI().CreateUI<UI.MailReceiveResult>("UIPrefab_MailReceiveResult", UI.Manager.Layer.MIDDLE);
							mailReceiveResult.SetText(StringTable.GetString(297014), 
								StringTable.GetString(297015));
							mailReceiveResult.SetList(changedCostSetDataList);
						}
					}

					// 부적 상자
					else
					{
						// Talisman boxes update items and currency and then hand the talismans
						// over. The result popup appears only when the bag is the top window.
						updateItems(update_item_list, true);

						updateCurrency(cost_datas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_ITEM_OPEN);

						Talisman.ReceiverTalisman(talisman_datas);

						if (callback != null)
						{
							callback();
							callback = null;
						}

						if (SingletonMB<World>.Instance.getMainUI().GetWindowManager().GetTopWindowID() == UI.WinID.Bag)
						{
							UI.WinBag bag_window = (UI.WinBag)SingletonMB<World>.Instance.getMainUI().GetWindow(UI.WinID.Bag);
							bag_window.RefreshInvenInfos();

							UI.MessageBoxItemList msgBox = SingletonMB<UI.MessageBoxManager>.Instance.Show<UI.MessageBoxItemList>(UI.eMessageBox.ItemList, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
							msgBox.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BOX_OPEN_RESULT));
							msgBox.setDesc(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BOX_OPEN_RESULT_DESC));
							msgBox.SetTalisman(talisman_datas);
							msgBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");
						}
					}
				}
			);
		}

		public static void OpenRandomUI(int start_grade, List<Shared.CostSet> uiResults, List<Shared.ItemData> items,
			System.Action<GameObject> checkAgainButton = null, System.Action<System.Action, System.Action> setAgainPopup = null, System.Action reqAgain = null, bool isShop = false)
		{
			// An empty result list returns before any UI is created or reused.
			if (uiResults.Count == 0)
			{
				return;
			}

			UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
			// An existing random open UI on the middle layer is reused, otherwise one is created.
			// The again-callbacks and the shop flag are set before Open so the opened UI uses
			// them.
			UI.RandomOpenUI randomOpenUI = mainUI.GetUI<UI.RandomOpenUI>(UI.Manager.Layer.MIDDLE, "UIPrefab_RandomOpenUI");
			if(randomOpenUI == null)
			{
                randomOpenUI = mainUI.CreateUI<UI.RandomOpenUI>("UIPrefab_RandomOpenUI", UI.Manager.Layer.MIDDLE, 1040, "");
			}
			randomOpenUI.SetAgainCallback(checkAgainButton, setAgainPopup, reqAgain);
			randomOpenUI.SetShopSystemMsg(isShop);
			randomOpenUI.Open(uiResults, items, start_grade);
		}

		public static void CloseRandomUI()
		{
			// Safe to call during teardown: each missing manager, base or UI returns quietly.
			if (UI.Manager.Instance == null)
			{
				return;
			}
			UI.WorldMainUI mainUI = UI.Manager.Instance.GetUIBase<UI.WorldMainUI>();
			if (mainUI == null)
			{
				return;
			}
			var randomOpenUI = mainUI.GetUI<UI.RandomOpenUI>(UI.Manager.Layer.MIDDLE, "UIPrefab_RandomOpenUI");
			if (randomOpenUI != null)
			{
				randomOpenUI.Close();
			}
		}

		/// <summary>
		/// Builds the gains shown in result UIs by comparing server data with local state that has
		/// not been updated yet. A new item contributes its full stack and an existing item only
		/// its increase; decreases and unchanged items are dropped. Currencies contribute the
		/// amount above the current value. Example: 900 gold returned with 750 held gives 150.
		/// </summary>
		public static List<Shared.CostSet> ConvertToCostSetForUIResult(List<Shared.ItemData> itemDataList, List<Shared.CostData> costDataList)
		{
			List<Shared.CostSet> costSetList = new List<Shared.CostSet>();

			// Item
			for (int i = 0; i < itemDataList.Count; ++i)
			{
				Item item = Account.Instance.ItemContainer.GetItemByIdx(itemDataList[i].ItemIdx);
				if (item == null)
				{
					Shared.CostSet costSet = new Shared.CostSet();
					costSet.Type = (byte)CostType.CT_Item;
					costSet.Param = itemDataList[i].PParamID;
					costSet.Amount = itemDataList[i].ItemStack;
					costSetList.Add(costSet);
				}
				else if (item.ItemStack < itemDataList[i].ItemStack)
				{
					Shared.CostSet costSet = new Shared.CostSet();
					costSet.Type = (byte)CostType.CT_Item;
					costSet.Param = itemDataList[i].PParamID;
					costSet.Amount = itemDataList[i].ItemStack - item.ItemStack;
					costSetList.Add(costSet);
				}
			}

			// CostData
			for (int i = 0; i < costDataList.Count; ++i)
			{
				CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)costDataList[i].CostSet.Type, costDataList[i].CostSet.Param);
				int currentCurrency = Account.Instance.CurrencyContainer.GetCurrency(currencyType);

				if (costDataList[i].CostSet.Amount > currentCurrency)
				{
					Shared.CostSet costSet = new Shared.CostSet();
					costSet.Type = costDataList[i].CostSet.Type;
					costSet.Param = costDataList[i].CostSet.Param;
					costSet.Amount = costDataList[i].CostSet.Amount - currentCurrency;
					costSetList.Add(costSet);
				}
			}

			return costSetList;
		}

		/// 아이템 잠금 설정 메서드.
		/// lock_item_db_idx : 아이템 db 인덱스
		/// objName : 데이터를 업데이트하기위해 사용하던 임시 hardcoding string - 대체 방법 찾는중 - 부적시스템을 위해 Idx로 대체 한 후, 현재는 IDx를 통해 데이터 업데이트
		public static void RequestLockItemsInInventory(bool is_lock, long lock_item_idx, string objName, bool IsJewellery = false)
		{
			// Sends a lock toggle for one item; INVALID_ITEM_IDX returns. The response flips the
			// local lock flag, looking in the inventory and then the warehouse, and tells the
			// detail view named objName: the jewel view when IsJewellery is set, otherwise a
			// potion view targeting this item, or else the item detail view.
			if (lock_item_idx == Constants.INVALID_ITEM_IDX)
			{
				return;
			}

			UI.Manager.Instance.ShowNetworkResponse();

			List<long> db_item_index_list = new List<long>() { lock_item_idx };
			_game_sender.ReqLockItemsInInventory(is_lock, db_item_index_list, () =>
				{
					UI.Manager.Instance.HideNetworkResponse();

					UI.WorldMainUI mainUI = World.Instance.getMainUI();

					Item item = Account.Instance.ItemContainer.GetItemByIdx(lock_item_idx);
					if (item == null)
					{
						item = Account.Instance.WareHouseContainer.GetItemByIdx(lock_item_idx);
					}

					if (mainUI != null && item != null)
					{
						// The local flag is inverted rather than set from is_lock, so the result
						// depends on the local value before the response.
						item.SetLock(!item.IsLock);

						if (IsJewellery)
						{
							UI.PotionDetailInfo jewelDetailInfo = mainUI.GetUI<UI.PotionDetailInfo>(UI.Manager.Layer.MIDDLE, objName);
							if (jewelDetailInfo != null)
							{
								if (jewelDetailInfo.IsLockTargetItem(item.Idx))
								{
									jewelDetailInfo.OnRecvItemLock(item);
								}
							}
						}
						else
						{
							UI.PotionDetailInfo potionDetailInfo = mainUI.GetUI<UI.PotionDetailInfo>(UI.Manager.Layer.MIDDLE, objName);
							if (potionDetailInfo != null && potionDetailInfo.IsLockTargetItem(item.Idx))
							{
								potionDetailInfo.OnRecvItemLock(item);
							}
							else
							{
								UI.ItemDetailInfo itemDetailInfo = mainUI.GetUI<UI.ItemDetailInfo>(UI.Manager.Layer.MIDDLE, objName);
								if (itemDetailInfo != null)
								{
									itemDetailInfo.OnRecvItemLock(item);
								}
							}
						}
					}
				});
		}

		/// <summary>
		/// Starts a sequential auto-equip. The list is copied into _remainItemList, the callback is
		/// stored, the starting battle power is saved and the overlap warning is reset, then the
		/// first item is sent. Later items are sent from AutoEquipItem when PostResEquipItem sees
		/// the bag on top. Null or empty lists return first. The list and callback are stored
		/// before the hero check, which can return without sending.
		/// </summary>
		public static void AutoEquipItemList(List<long> itemList, System.Action callback = null)
		{
			if (itemList == null)
				return;

			if (itemList.Count == 0)
				return;

			_remainItemList = null;
			_remainItemList = new List<long>(itemList);

			_equipCallback = null;
			_equipCallback = callback;

			HeroRef hero = SingletonMB<World>.Instance.getMainHero();

			if (Ref.check(hero) == false)
			{
				Logger.error("main_hero not alive()");
				return;
			}

			UnitStat unitStat = hero.get().GetStatForBattlePower();
			if (unitStat == null)
				return;
			_prevBattlePower = (int)unitStat.getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);

			_isShowedAutoEquipWarning = false;

			AutoEquipItem();
		}

		public static void AutoEquipItem()
		{
			// Sends the head of the queue and removes it before the response arrives. With the
			// queue empty, it shows one FX from the saved battle power to the current value if
			// that rose, then runs and clears the callback and the queue. Without a callback the
			// empty queue stays in place.
			if (_remainItemList.Count > 0)
			{
				RequestEquipItem(Account.Instance.ItemContainer.GetItemByIdx(_remainItemList[0]), null, false, true);
				_remainItemList.RemoveAt(0);
			}
			else
			{
				if (_prevBattlePower > 0)
				{
					UnitStat unitStat = World.Instance.getMainHero().get().GetStatForBattlePower();
					int nextChBP = (int)unitStat.getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);
					// Example: a start of 10,000 and a current value of 10,450 shows the FX from
					// 10,000 to 10,450. An equal or lower value shows none, and the saved value is
					// reset to 0 in both cases.
					if (nextChBP > _prevBattlePower)
					{
						Heroes.BattlePowerFX(_prevBattlePower, nextChBP);
					}
					_prevBattlePower = 0;
				}
				
				if (_equipCallback != null)
				{
					_equipCallback();
					_equipCallback = null;
					_remainItemList = null;
				}
			}
		}

		public static void RequestExtandItemInventory(Shared.ItemState item_state, int unit)
		{
			UI.Manager.Instance.ShowNetworkResponse();
			// On response, each returned currency total is stored and notified directly, bypassing
			// updateCurrency's full check. Then a success box shows the new inventory size.
			_game_sender.ReqExtandItemStorage(item_state, unit, (List<Shared.CostData> cost_datas) =>
				{
					UI.Manager.Instance.HideNetworkResponse();

					for (int i = 0; i < cost_datas.Count; i++)
					{
						Shared.CostData costData = cost_datas[i];
						CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)costData.CostSet.Type, costData.CostSet.Param);
						Account.Instance.CurrencyContainer.SetCurrency(currencyType, costData.CostSet.Amount, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_INVENTORY_EXPANSION);
						UI.ValueNotification.Notification((UI.ValueNotification.Type)currencyType, costData.CostSet.Amount);
					}

					var msgBox = SingletonMB<UI.MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
						StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_SUCCESS, Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize)), UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
					msgBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Charged_Contents");
				}
			);
		}

		public static void AutoEquipConsume(Item item)
		{
			// Refreshes the quickslot widget when the item is already in its slot; it never
			// assigns a slot. Potions and scrolls map to slot 0, power stones to slot 1, and
			// elixirs to slot 2 or 3 when one of them holds this ID. An elixir found in neither
			// returns. Bag badges refresh for every item that passes the category check.
			if (item.MainCategory != PParamData_One.ItemMainCategory.IC_Main_UseItem)
			{
				return;
			}

			if (item.Data.MiddleCategory != (int)PParamData_One.ItemMiddleCategory.IC_Middle_Potion &&
				item.Data.MiddleCategory != (int)PParamData_One.ItemMiddleCategory.IC_Middle_Scroll &&
				item.Data.MiddleCategory != (int)PParamData_One.ItemMiddleCategory.IC_Middle_PowerStone &&
				item.Data.MiddleCategory != (int)PParamData_One.ItemMiddleCategory.IC_Middle_Elixir)
			{
				return;
			}

			int slotId = 0;
			if (item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Potion ||
				item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Scroll)
			{
				slotId = 0;
			}
			else if (item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_PowerStone)
			{
				slotId = 1;
			}
			else if (item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Elixir)
			{
				// Slots 2 and 3 are scanned in order. If both hold the ID, slot 2 is used.
				for (int i = 2; i <= 3; i++)
				{
					if (Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[i] == item.Data.ID)
					{
						slotId = i;
						break;
					}
				}
				if (slotId == 0)
				{
					return;
				}
			}

			if (Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[slotId] == item.PParamID)
			{
				SingletonMB<World>.Instance.getMainUI().GetWidget<UI.WigItemQuickslot>().RefreshAll(Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs);
			}

			RefreshBagBadge();
		}

		public static void EquipQuickSlotItem(Item item, int slot_index)
		{
			// Assigns a use item to the given slot, skipping when it is already there, sends the
			// quickslot change and refreshes the widget. Slot 1 also sends the magic stone choice:
			// the slot's ID when auto-use is on for it, otherwise 0. The category check does not
			// tie a category to a particular slot.
			if (item.MainCategory != PParamData_One.ItemMainCategory.IC_Main_UseItem)
			{
				return;
			}

			int slotId = slot_index;
			if (item.Data.MiddleCategory != (int)PParamData_One.ItemMiddleCategory.IC_Middle_Potion
				&& item.Data.MiddleCategory != (int)PParamData_One.ItemMiddleCategory.IC_Middle_Scroll
				&& item.Data.MiddleCategory != (int)PParamData_One.ItemMiddleCategory.IC_Middle_PowerStone
				&& item.Data.MiddleCategory != (int)PParamData_One.ItemMiddleCategory.IC_Middle_Elixir)
			{
				return;
			}

			if (Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[slotId] == item.PParamID)
			{
				return;
			}

			Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[slotId] = item.PParamID;
			RequestChangeItemQuickSlot();

			UI.WigItemQuickslot WigItemQuickslot = SingletonMB<World>.Instance.getMainUI().GetWidget<UI.WigItemQuickslot>();
			if (WigItemQuickslot != null)
			{
				WigItemQuickslot.RefreshAll(Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs);
				if(slotId == 1)
				{
					ReqUseItem_MagicStone(WigItemQuickslot.GetAutoInfo(UI.QuickslotID._1).IsAuto ? Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[1] : 0);
				}
			}
		}

		public static void RefreshRelicBadge()
		{
			// The relic badge shows when any slot holds an item whose remaining time is 0 or
			// below; otherwise it is hidden.
			UI.WigMainMenu mainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
			if (mainMenu == null)
			{
				return;
			}

			var listCount = Account.Instance.ItemContainer.GetRelicRegisterSlots().FindAll(x => x.ItemPParamID > 0 && x.RemainTime <= 0);
			if (listCount.Count == 0)
			{
				mainMenu.SetRelicBadge(UI.BadgeState.Hide);
				return;
			}

			mainMenu.SetRelicBadge(UI.BadgeState.Always);
		}

		public static void RefreshBagBadge()
		{
			// New items take priority: the bag badge is New if any held item is new, else Always
			// if any can be promoted, else Hide. The item work badge depends only on promotion.
			UI.WigMainMenu mainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
			if (mainMenu == null)
			{
				return;
			}

			List<Item> haveItemLIst = Account.Instance.ItemContainer.GetHaveItemList();
			bool isCanPromotion = haveItemLIst.Exists(v => v.EnablePromotion);
			bool isNewItem = haveItemLIst.Exists(v => v.IsNewItem());

			UI.BadgeState bagBadgeState = UI.BadgeState.Hide;
			if (isNewItem == true)
				bagBadgeState = UI.BadgeState.New;
			else if (isCanPromotion == true)
				bagBadgeState = UI.BadgeState.Always;
			mainMenu.SetBagBadge(bagBadgeState);
			mainMenu.SetItemWorkBadge((isCanPromotion == true) ? UI.BadgeState.Always : UI.BadgeState.Hide);
		}

		private static void _OnPeriodItemTimeEnd(Item endItem)
		{
			// An expired period item is unequipped through the normal request path.
			RequestUnEquipItem(endItem);
		}

		public static void Receive_Send_SyncGameOption_ShowHelmet(int actor_unit_idx, bool isviewing)
		{
			// Broadcast handler that forwards to SetHelmetViewing for the given unit.
			SetHelmetViewing(actor_unit_idx, isviewing);
		}

		public static bool IsHelmetViewing(int unitIdx)
		{
			// The local unit, or any unit while no hero data is loaded, reads the helmet view
			// option and shows the helmet when it is 1. Other units read their HelmetViewInfo. A
			// unit that cannot be resolved counts as showing its helmet.
			bool isMainUnit = (Account.Instance.CurrentHeroData == null || unitIdx == Account.Instance.CurrentUnitIdx);
			if (isMainUnit)
			{
				return (Options.GetOptionValue(PParamData_One.GameOptionType.Option_Game_HelmetView) == 1) ? true : false;
			}

			HeroRef hero = Singleton<UnitManager>.Instance.getUnit(unitIdx).asHero();
			return (Ref.check(hero) == false || hero.get().HelmetViewInfo.IsView == true);
		}

		public static void SetHelmetViewing(int unitIdx, bool isViewing)
		{
			// Stores the flag, then finds the head item: for the local unit from the equipped
			// list, for other units from HelmetViewInfo. With no head item it returns after
			// storing the flag. Showing equips that head item alone; hiding reapplies appearance
			// with true.
			HeroRef hero = Singleton<UnitManager>.Instance.getUnit(unitIdx).asHero();
			if (!Ref.check(hero))
			{
				return;
			}
			hero.get().HelmetViewInfo.IsView = isViewing;

			int itemPparamID = 0;
			if (unitIdx == Account.Instance.CurrentUnitIdx)
			{
				Item item = null;
				List<Item> equipList = Account.Instance.ItemContainer.GetEquipItemList();
				for (int i = 0; i < equipList.Count; ++i)
				{
					if (equipList[i].SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Head)
					{
						item = equipList[i];
						break;
					}
				}

				if (item == null)
				{
					return;
				}

				itemPparamID = item.PParamID;
			}
			else
			{
				itemPparamID = (int)hero.get().HelmetViewInfo.PParamID;
				if (itemPparamID == 0)
				{
					return;
				}
			}

			if (isViewing)
			{
				var item = PParam.Instance.GetData_Item(itemPparamID);
				if (item == null)
				{
					return;
				}

				var eqiupElementInfo = new EquipElementInfo(item);
				List<EquipElementInfo> fakelist = new List<EquipElementInfo>();
				fakelist.Add(eqiupElementInfo);

				ItemHelper.equipItems(hero, fakelist, true);
			}
			else
			{
				hero.get().ApplyDNADNADescription(true);
			}
		}

		public static void ReqUseChangeCustomizingItem()
		{
			// Three guards each show a box and return: the change flag already at 1, a mode other
			// than field or guild territory, or battle stance. After that the potion detail view
			// is closed and confirmation is asked. On Yes, the server call updates items and exits
			// the world.
			if (Account.Instance.CurrentHeroData.IsChangeHeroShapDataAble == 1)
			{
				SingletonMB<UI.MessageBoxManager>.Instance.Show(
					StringTable.GetString(24765),
					StringTable.GetString(299192),
					UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				return;
			}

			if (SingletonMB<World>.Instance.getGameMode().Type != PO.GameMode.Type.Field && SingletonMB<World>.Instance.getGameMode().Type != PO.GameMode.Type.GuildTerritory)
			{
				SingletonMB<UI.MessageBoxManager>.Instance.Show(
					StringTable.GetString(24765),
					StringTable.GetString(299190),
					UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				return;
			}

			HeroRef main_hero = SingletonMB<World>.Instance.getMainHero();
			if (Ref.check(main_hero) == false)
			{
				return;
			}
			if (main_hero.get().getBattleStance() == BattleStance.Battle)
			{
				SingletonMB<UI.MessageBoxManager>.Instance.Show(
					StringTable.GetString(24765),
					StringTable.GetString(299191),
					UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				return;
			}

			UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
			if (mainUI != null)
			{
				if (mainUI.GetUI<UI.PotionDetailInfo>(UI.Manager.Layer.MIDDLE) != null)
				{
					mainUI.DestroyUI<UI.PotionDetailInfo>(UI.Manager.Layer.MIDDLE);
				}
			}

			UI.MessageBox msgBox = SingletonMB<UI.MessageBoxManager>.Instance.Show(
				StringTable.GetString(24765),
				StringTable.GetString(299189),
				UI.eMessageBox.YesNo, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);

			msgBox.setButtonInfo(UI.MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), () =>
				{
					_game_sender.ReqUseChangeCustomizingItem(delegate(List<Shared.ItemData> itemDatas)
							{
								Logic.Items.updateItems(itemDatas);
								SingletonMB<World>.Instance.exit();
							}
					);
				}
			);

			msgBox.setButtonInfo(UI.MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
		}

		public static void ReqUseChangeHeroName()
		{
			// Same guards and flow as the customizing item, using the name-change flag and texts.
			// The response updates items and exits the world.
			if (Account.Instance.CurrentHeroData.IsChangeHeroNameAble == 1)
			{
				SingletonMB<UI.MessageBoxManager>.Instance.Show(
					StringTable.GetString(24765),
					StringTable.GetString(741473),
					UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				return;
			}

			if (SingletonMB<World>.Instance.getGameMode().Type != PO.GameMode.Type.Field && SingletonMB<World>.Instance.getGameMode().Type != PO.GameMode.Type.GuildTerritory)
			{
				SingletonMB<UI.MessageBoxManager>.Instance.Show(
					StringTable.GetString(24765),
					StringTable.GetString(741471),
					UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				return;
			}

			HeroRef main_hero = SingletonMB<World>.Instance.getMainHero();
			if (Ref.check(main_hero) == false)
			{
				return;
			}
			if (main_hero.get().getBattleStance() == BattleStance.Battle)
			{
				SingletonMB<UI.MessageBoxManager>.Instance.Show(
					StringTable.GetString(24765),
					StringTable.GetString(741472),
					UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				return;
			}

			UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
			if (mainUI != null)
			{
				if (mainUI.GetUI<UI.PotionDetailInfo>(UI.Manager.Layer.MIDDLE) != null)
				{
					mainUI.DestroyUI<UI.PotionDetailInfo>(UI.Manager.Layer.MIDDLE);
				}
			}

			UI.MessageBox msgBox = SingletonMB<UI.MessageBoxManager>.Instance.Show(
				StringTable.GetString(24765),
				StringTable.GetString(741470),
				UI.eMessageBox.YesNo, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);

			msgBox.setButtonInfo(UI.MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), () =>
			{
				_game_sender.ReqUseChangeHeroNameItem(delegate (List<Shared.ItemData> itemDatas)
				{
					Logic.Items.updateItems(itemDatas);
					SingletonMB<World>.Instance.exit();
				}
				);
			}
			);

			msgBox.setButtonInfo(UI.MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
		}

		public static void ReqUseItemEther(Item currentItem)
		{
			// Blocks when no wing exists, or when ether is already at the wing maximum. A stack of
			// 1 is used straight away. Larger stacks open the amount selector, capped at the stack
			// and starting at 1, and the chosen count is sent.
			if (Account.Instance.WingContainer.IsExistWing() == false)
			{
				SingletonMB<UI.MessageBoxManager>.Instance.Show(
					StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE),
					StringTable.GetString(PParamData_One._ID_TextTable.T_TEXT_WING_NOWING), UI.eMessageBox.OK
					, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				return;
			}

			if (Account.Instance.getCurrency(CurrencyType.Ether) >= Wing.GetMaxEther())
			{
				SingletonMB<UI.MessageBoxManager>.Instance.Show(
					StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE),
					StringTable.GetString(PParamData_One._ID_TextTable.T_TEXT_WING_NOT_CHARGE_INFO), UI.eMessageBox.OK
					, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				return;
			}

			int pparamId = currentItem.PParamID;
			if (currentItem.ItemStack == 1)
			{
				_ReqUseItemEther(pparamId, 1);
			}
			else
			{
				UI.WinAmountSelector windowAmountSelector = SingletonMB<World>.Instance.getMainUI().GetWindow<UI.WinAmountSelector>(UI.WinID.AmountSelector);
				if (windowAmountSelector != null)
				{
					windowAmountSelector.Open();

					string title = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_AMOUNT_SELECTOR_LABEL_AMOUNT);
					string itemInfoText = "";
					string inputAmountText = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_AMOUNT_SELECTOR_LABEL_AMOUNT);

					windowAmountSelector.SetTitle(title, itemInfoText, string.Empty, inputAmountText);
					windowAmountSelector.SetMaxValue(currentItem.ItemStack);
					windowAmountSelector.SetItemInfo(currentItem);
					windowAmountSelector.SetAmount(1);
					windowAmountSelector.SetCallbackTouchOK(delegate(int count)
					{
							_ReqUseItemEther(pparamId, count);
						}
					);
				}
			}
		}

		public static void ReqUseItemResetSkillLevel()
		{
			UI.Manager.Instance.ShowNetworkResponse();
			// The response wraps the returned point value as the new first-skill-point total and
			// stores it through updateCurrency, so the full-currency rule applies. Each first
			// skill is set to level 1 and synced, and battle power is recalculated.
			_game_sender.ReqUseItemResetSkillLevel((List<Shared.ItemData> itemDatas, int point) =>
				{
					UI.Manager.Instance.HideNetworkResponse();

					List<Shared.CostData> costDatas = new List<Shared.CostData>();
					KeyValuePair<PParamData_One.CostType, int> data = CurrencyContainer.ConvertToCostType(CurrencyType.FirstSkillPoint);
					costDatas.Add(new Shared.CostData() { CostSet = new Shared.CostSet() { Type = (byte)(int)data.Key, Param = data.Value, Amount = point } });

					Logic.Items.updateCurrency(costDatas, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_ACTIVE_SKILL_RESET);

					Logic.Items.updateItems(itemDatas);

					if (SingletonMB<World>.Instance != null)
					{
						HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
						if(Ref.check(mainHero) == true)
						{
							var pc = SingletonMB<World>.Instance.getSkillPropertyContainer(default(PParamData_One._ID_Hero));
							if(pc != null)
							{
								List<PParamData_One._ID_Skill> firstSkillIDList = pc.GetFirstSkillIDList();
								for (int i = 0; i < firstSkillIDList.Count; i++)
								{
									Skill.Property firstSkillProperty = SingletonMB<World>.Instance.getSkillPropertyContainer(default(PParamData_One._ID_Hero)).getProperty(firstSkillIDList[i]);
									firstSkillProperty.setLevel(1);
									ActiveSkill.SyncSkillLevel_PropertyToAccountData(firstSkillIDList[i], firstSkillProperty.getLevel(), firstSkillProperty.getBonusLevel());
								}
							}
							mainHero.get().GetStatForBattlePower().CalculateBattlePower();
						}
					}

					UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
					if (mainUI != null)
					{
						if (mainUI.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
						{
							UI.WinBag bag_window = (UI.WinBag)mainUI.GetWindow(UI.WinID.Bag);
							if (bag_window != null)
							{
								bag_window.RefreshInvenInfos();
								bag_window.RefreshHeroEquipment();
							}
						}
					}

					UI.MessageBox msgBoxResult = SingletonMB<UI.MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE),
						StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_SKILL_USE_RESET_SP_ITEM), UI.eMessageBox.OK, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
				}
			);
		}

		private static void _ReqUseItemEther(int pparamId, int stack)
		{
			UI.Manager.Instance.ShowNetworkResponse();
			// On success the returned ether value is wrapped as a cost entry and stored through
			// updateCurrency, items are updated, and the bag refreshes when it is on top. Failures
			// show the error and log it.
			_game_sender.ReqUseItemEther(pparamId, stack, (Shared.ErrorResult errorResult, int ether, List<Shared.ItemData> itemDatas) =>
				{
					UI.Manager.Instance.HideNetworkResponse();

					if (errorResult == Shared.ErrorResult.SUCCESS)
					{
						var msgBoxResult = SingletonMB<UI.MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE),
							StringTable.GetString(PParamData_One._ID_TextTable.T_TEXT_WING_CHARGE_INFO), UI.eMessageBox.OK
							, "SndUI_Popup_01", ROOT_SND_INPUT_TYPE.UI);
						msgBoxResult.ShowFX("FX/Prefabs/FXUI/FX_UI_Gear_Dismantle_L");

						List<Shared.CostData> costDatas = new List<Shared.CostData>();
						KeyValuePair<PParamData_One.CostType, int> data = CurrencyContainer.ConvertToCostType(CurrencyType.Ether);
						costDatas.Add(new Shared.CostData() { CostSet = new Shared.CostSet() { Type = (byte)(int)data.Key, Param = data.Value, Amount = ether } });

						Logic.Items.updateCurrency(costDatas, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_ITEM_USE);

						Logic.Items.updateItems(itemDatas);

						if (SingletonMB<World>.Instance.getMainUI().GetWindowManager().GetTopWindowID() == UI.WinID.Bag)
						{
							UI.WinBag bag_window = (UI.WinBag)SingletonMB<World>.Instance.getMainUI().GetWindow(UI.WinID.Bag);
							if (bag_window != null)
							{
								bag_window.RefreshInvenInfos();
							}
						}
					}
					else
					{
						PacketResult.ShowErrorResult(errorResult);
						Logger.error("ReqUseItemEther error, errorResult:{0}", errorResult);
					}
				}
			);
		}

		private static void _InitMagicStoneFXData()
		{
            // Builds a hero ID to (stone ID to FX name) map in the container's dictionary.
            // Dictionary.Add throws ArgumentException when a stone ID repeats for a hero,
            // including one already present from an earlier fill.
            Dictionary<int, Dictionary<int, string>> dictMagicStoneFxData = Account.Instance.ItemContainer.DictMagicStoneFxData;

			Dictionary<int, PParamData_One.Data_MagicStoneFxInfo> allData = PParam.Instance.GetAllData_MagicStoneFxInfo();
			foreach (var iter in allData)
			{
				int heroId = iter.Value.HeroID;
                if (dictMagicStoneFxData.ContainsKey(heroId) == false)
				{
					dictMagicStoneFxData[heroId] = new Dictionary<int, string>();
				}

				int magicStonePParamID = iter.Value.MagicStonePParamID;
				string FxName = iter.Value.FxName;
				dictMagicStoneFxData[heroId].Add(magicStonePParamID, FxName);
			}
		}

		private static void _updateBagBattlePower()
		{
			// Installed by OnOpenBagWindow. It updates the displayed battle power only while the
			// bag is active.
			HeroRef main_hero = SingletonMB<World>.Instance.getMainHero();
			UI.WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            UI.WinBag bag_window = main_ui.GetWindow<UI.WinBag>(UI.WinID.Bag);
            if ((bag_window != null) && bag_window.IsActive())
            {
                UI.WigInvenHeroBaseStat WigInvenHeroBaseStat = main_ui.GetWidget<UI.WigInvenHeroBaseStat>();
                if (WigInvenHeroBaseStat != null)
                {
                    WigInvenHeroBaseStat.SetBattlePower((int)main_hero.get().GetBattlePowerSync());
                }
            }
		}

		public static void CheckMailOpenData(PParamData_One.Data_Item targetItem, out bool CheckPopup, out string msg)
		{
			// Reports whether the storage a mail item fills is full. NotCheck, Item and
			// TimeAccItem test the bag; Jewelry tests the jewel box; Talisman tests the talisman
			// bag. A value outside these, or a null item, leaves CheckPopup false and msg empty.
			// Example: 0 bag slots left for an Item type sets true.
			CheckPopup = false;
			msg = string.Empty;

			int inventorySizeRemain = Account.Instance.ItemContainer.GetRemainStorageCountbyState(Shared.ItemState.Inven, true);
			int jewelSizeRemain = Account.Instance.ItemContainer.GetRemainStorageCountbyState(Shared.ItemState.JewelBox, true);
			int talismanSizeRemain = Account.Instance.TalismanContainer.GetRemainInvenSize();

			if (targetItem != null)
			{
				switch (targetItem.BoxOpenCheck)
				{
					// 받을 가방, 우편
					case (int)PParamData_One.MailItemBoxOpenCheckType.NotCheck:
					case (int)PParamData_One.MailItemBoxOpenCheckType.Item:
					case (int)PParamData_One.MailItemBoxOpenCheckType.TimeAccItem:
						{
							CheckPopup = (inventorySizeRemain <= 0);
							msg = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_FULLINVENTORY);
							break;
						}
					// 받을 보석함
					case (int)PParamData_One.MailItemBoxOpenCheckType.Jewelry:
						{
							CheckPopup = (jewelSizeRemain <= 0);
							msg = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_FULLINVENTORY_JEWELLERY);
							break;
						}
					// 부적
					case (int)PParamData_One.MailItemBoxOpenCheckType.Talisman:
						{
							CheckPopup = (talismanSizeRemain <= 0);
							msg = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_FULLINVENTORY_02);
							break;
						}
				}
			}
		}

		public static void CheckBoxOpenData(PParamData_One.Data_Item targetItem, out bool CheckPopup, out string msg)
		{
			// Same contract as CheckMailOpenData. RequestOpenUnknownBox uses it, and a true result
			// stops the open with msg shown.
			CheckPopup = false;
			msg = string.Empty;

			int inventorySizeRemain = Account.Instance.ItemContainer.GetRemainStorageCountbyState(Shared.ItemState.Inven, true);
			int jewelSizeRemain = Account.Instance.ItemContainer.GetRemainStorageCountbyState(Shared.ItemState.JewelBox, true);
			int talismanSizeRemain = Account.Instance.TalismanContainer.GetRemainInvenSize();

			if (targetItem != null)
			{
				switch (targetItem.BoxOpenCheck)
				{
					// 받을 가방, 우편
					case (int)PParamData_One.MailItemBoxOpenCheckType.NotCheck:
					case (int)PParamData_One.MailItemBoxOpenCheckType.Item:
						{
							CheckPopup = (inventorySizeRemain <= 0);
							msg = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_FULLINVENTORY);
							break;
						}
					// 받을 보석함
					// Box opening checks the talisman bag for TimeAccItem. This differs from
					// CheckMailOpenData. Any other value leaves CheckPopup false.
					case (int)PParamData_One.MailItemBoxOpenCheckType.Jewelry:
						{
							CheckPopup = (jewelSizeRemain <= 0);
							msg = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_FULLINVENTORY_JEWELLERY);
							break;
						}
					// 부적
					case (int)PParamData_One.MailItemBoxOpenCheckType.Talisman:
					case (int)PParamData_One.MailItemBoxOpenCheckType.TimeAccItem:
						{
							CheckPopup = (talismanSizeRemain <= 0);
							msg = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_FULLINVENTORY_02);
							break;
						}
				}
			}
		}

		public static void Req_DisplayItemInfo(System.Action callback)
		{
			UI.Manager.Instance.ShowNetworkResponse();
			// Applies display choices from key-value pairs: key 2 sets the displayed wing by item
			// index, key 3 sets the displayed ride index, and other keys are ignored. The callback
			// runs after every pair has been applied.
			_game_sender.Req_DisplayItemInfo((List<Shared.ByteLongPair> displayDataList) =>
				{
					UI.Manager.Instance.HideNetworkResponse();
					for (int i = 0; i < displayDataList.Count; ++i)
					{
						if (displayDataList[i].First == 2)
						{
							Account.Instance.WingContainer.SetDisplayWingByItemIdx(displayDataList[i].Second);
						}

						if (displayDataList[i].First == 3)
						{
							Account.Instance.RideContainer.DisplayRideIdx = displayDataList[i].Second;
						}					
					}

					if (callback != null)
					{
						callback();
					}
				}
			);
		}
		
		#region "스킬 아이템 설명" - 서버에 있는 EffectValues를 접미어 복수화해서 ToString 처리해서 출력해도 됨
		public static string GetItemSubGradeName(PParamData_One.EquipmentSubGrade subgrade)
		{
			// The three unique sub-grades share one label and the two plus sub-grades share
			// another. Any other value returns an empty string.
			string name = string.Empty;
			switch (subgrade)
			{
				case PParamData_One.EquipmentSubGrade.ESG_Unique:
				case PParamData_One.EquipmentSubGrade.ESG_Trans_Unique:
				case PParamData_One.EquipmentSubGrade.ESG_Celestial_Unique:
					name = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_UNIQUE);
					break;
					
				case PParamData_One.EquipmentSubGrade.ESG_Plus:
				case PParamData_One.EquipmentSubGrade.ESG_Celestial_Plus:
					name = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_PLUS);
					break;
			}
			return name;
		}

		public static string GetItemSubGradeName(int subgrade)
		{
			// Integer overload that casts to the enum.
			return GetItemSubGradeName((PParamData_One.EquipmentSubGrade)subgrade);
		}

		/// <summary>
		/// Builds a skill option description. Effect types come from parameters 1 and 4 of the
		/// skill's first two effects, counting only positive values. Their number must match the
		/// option's EffectValues count, or it logs and returns empty. Slot 0 is the proc rate. Slot
		/// 1 is the cooldown, taken from the option when it has an element and from the skill table
		/// otherwise. Slots 2 onward hold the scaled effect values.
		/// </summary>
		public static string GetSkillItemDesc(Shared.OptionSkillData optionSkillData, int grade)
		{

			string skillItemDesc;
			PParamData_One.Data_Skill dataSkill = PParam.Instance.GetData_Skill(optionSkillData.PParamID);
			if (null == dataSkill)
			{
				Logger.error("스킬옵션 설명 구성 에러 - Skill PParamID : {0}는 스킬테이블에 없는 스킬이다.",
					(PParamData_One._ID_Skill)optionSkillData.PParamID);
				return string.Empty;
			}

			// optionSkillData의 Count와 테이블에서 추출 한 EffectType의 count를 비교해서 다르면 안된다.
			List<int> effectTypeList = new List<int>();
			PParamData_One.Data_SkillEffect dataSkillEffect = PParam.Instance.GetData_SkillEffect(dataSkill.Effect_1_1);
			if (dataSkillEffect != null)
			{
				if (dataSkillEffect.EffectParam_1 > 0)
				{
					effectTypeList.Add(dataSkillEffect.EffectParam_1);
				}
				if (dataSkillEffect.EffectParam_4 > 0)
				{
					effectTypeList.Add(dataSkillEffect.EffectParam_4);
				}
			}
			dataSkillEffect = PParam.Instance.GetData_SkillEffect(dataSkill.Effect_1_2);
			if (dataSkillEffect != null)
			{
				if (dataSkillEffect.EffectParam_1 > 0)
				{
					effectTypeList.Add(dataSkillEffect.EffectParam_1);
				}
				if (dataSkillEffect.EffectParam_4 > 0)
				{
					effectTypeList.Add(dataSkillEffect.EffectParam_4);
				}
			}

			/* 임시로 갯수가 안맞으면 그냥 null 처리 링크 옵션 순환 참조 생성해서 발동률만 있는놈이랑 2개 또는 그이상 쪼개질 수 있는 스킬이 같이 뭉쳐서 나올 수 
			   있는 경우가 존재 하므로 이 상태에서 링크 기능 추가시 검증 방법도 추가 되어야 한다.*/
			if (effectTypeList.Count != optionSkillData.EffectValues.Count)
			{
				Logger.error("스킬옵션 설명 구성 에러 - OptionSkillData데이터를의 EffectValues를 UI표시용으로 변환 하려고 했는데 개수가 다르다. EffectValues : {0}개, effectTypeList : {1}개",
					optionSkillData.EffectValues.Count, effectTypeList.Count);
				return string.Empty;
			}
			// Two effects with two parameters each give at most four values, which fill slots 2 to
			// 5.
			string[] param = new string[6];
			// Prop is scaled by DIVIDE_VALUE_HUNDRED. Example: 1250 prints 12.5.
			param[0] = ((optionSkillData.Prop * Constants.DIVIDE_VALUE_HUNDRED)).ToString("F1");
			if (optionSkillData.elememtal > 0)
			{
				// Cooldown is scaled by DIVIDE_VALUE and rounded. Example: 15000 prints 15.
				param[1] = Mathf.RoundToInt(optionSkillData.CoolTime * Constants.DIVIDE_VALUE).ToString();
			}
			else
			{
				param[1] = Mathf.RoundToInt(dataSkill.Cooltime * Constants.DIVIDE_VALUE).ToString();
			}
			for (int i = 0; i < effectTypeList.Count; ++i)
			{
				param[2 + i] = _calcEffectValueForUI(effectTypeList[i], optionSkillData.EffectValues[i], grade).ToString("F1");
			}

			skillItemDesc = string.Format(StringTable.GetString((int)PParam._Table_ID.Skill, 2, dataSkill.ID), param);
			return skillItemDesc;
		}

		public static void GetImmortalDBAccDesc(Shared.OptionSkillData optionSkillData, int grade, out string prop, out string elemName, out string value)
		{
			// Maps the element to its label, and logs when there is no element. prop uses the same
			// scaling as GetSkillItemDesc. value reads the first EffectValues entry as an attack
			// ratio, so it is scaled by 0.001.
			switch (optionSkillData.elememtal)
			{
				case (int)PParamData_One.ElementType.FIRE: elemName = StringTable.GetString(63552); break;
				case (int)PParamData_One.ElementType.COLD: elemName = StringTable.GetString(63550); break;
				case (int)PParamData_One.ElementType.NATURE: elemName = StringTable.GetString(63554); break;
				case (int)PParamData_One.ElementType.DARK: elemName = StringTable.GetString(63551); break;
				case (int)PParamData_One.ElementType.HOLY: elemName = StringTable.GetString(63553); break;
				default: elemName = string.Empty; Logger.error("불멸 용혈이 적용된 불멸 악세사리에 속성 값이 None!!"); break;
			}

			prop = ((optionSkillData.Prop * Constants.DIVIDE_VALUE_HUNDRED)).ToString("F1");
			value = _calcEffectValueForUI(PParamData_One.SkillDamageType.SDT_AttackRatio, optionSkillData.EffectValues[0], grade).ToString("F1");
		}

		public static int GetImmortalDBEnchantLv(Item item)
		{
			// Immortal weapon, armor and accessory levels come from their option tables by item
			// ID. Other items use EnchantLV.
			int result = 0;

			switch (item.Data.MiddleCategory)
			{
				case (int)PParamData_One.ItemMiddleCategory.IC_Middle_ImmortalWeapon:
					result = PParam.Instance.GetData_ImmortalDragonBloodWeaOption(item.Data.ID).Lv;
					break;
				case (int)PParamData_One.ItemMiddleCategory.IC_Middle_ImmortalArmor:
					result = PParam.Instance.GetData_ImmortalDragonBloodArmOption(item.Data.ID).Lv;
					break;
				case (int)PParamData_One.ItemMiddleCategory.IC_Middle_ImmortalAccessory:
					result = PParam.Instance.GetData_ImmortalDragonBloodAccOption(item.Data.ID).Lv;
					break;
				default:
					result = item.EnchantLV;
					break;
			}
			return result;
		}

		private static float _calcEffectValueForUI(object EffectParam, int effectValue, int grade)
		{
			// Scales a raw value according to the enum it belongs to. Enum.IsDefined tests three
			// enums in order, so a value defined in several takes the first match. Ratio damage
			// types and buffs scale by 0.001. Stats with ViewType 1 scale by 0.01, except the
			// listed IDs at grade 7 or more, which scale by 0.001. Anything else is returned
			// unchanged; for example a ViewType 1 stat of 350 below grade 7 shows 3.5.
			float ret = effectValue;
			if (true == System.Enum.IsDefined(typeof(PParamData_One.SkillDamageType), EffectParam))
			{
				PParamData_One.SkillDamageType SkillEft = (PParamData_One.SkillDamageType)EffectParam;
				if (SkillEft == PParamData_One.SkillDamageType.SDT_AttackRatio ||
					SkillEft == PParamData_One.SkillDamageType.SDT_DestValueRatio ||
					SkillEft == PParamData_One.SkillDamageType.SDT_MaxHPRatio)
				{
					ret = ret * Constants.DIVIDE_VALUE; // 1 / 1000 = 0.001
				}
			}
			else if (true == System.Enum.IsDefined(typeof(PParamData_One._ID_Buff), EffectParam))
			{
				ret = ret * Constants.DIVIDE_VALUE;// 1 / 1000 = 0.001
			}
			else if (true == System.Enum.IsDefined(typeof(PParamData_One._ID_StatInfo), EffectParam))
			{
				PParamData_One.Data_StatInfo stat = PParam.Instance.GetData_StatInfo((int)EffectParam);
				if (stat != null && stat.ViewType == 1)
				{
					if (grade >= 7)
					{
						if (stat.ID == 4044 || stat.ID == 4052 || stat.ID == 4048 || stat.ID == 4056 || stat.ID == 56386)
						{
							ret = ret * Constants.DIVIDE_VALUE; // 1 / 1000 = 0.001
						}
						else
						{
							ret = ret * Constants.DIVIDE_VALUE_HUNDRED; // 1 / 100 = 0.01
						}
					}
					else
					{
						ret = ret * Constants.DIVIDE_VALUE_HUNDRED; // 1 / 100 = 0.01
					}
				}
			}
			return ret;
		}

		#endregion

		#region "유효성 검사 가능여부"
		/// <summary>
		/// 유니크 제작
		/// </summary>
		public static void Req_MakeUniqueItem(long mainItemIdx, long materialItemIdx, System.Action<List<Shared.ItemData>> resultCallback = null)
		{
			// Sends unique crafting with the work window busy and shielded. The response updates
			// items and currency. For an equipped target it replaces that entry in the hero's
			// equipped list and adds the unique stats to both stat objects before recalculating.
			// Chat announces the result by grade (8 and above, 7, lower), HP and battle power
			// refresh, and resultCallback receives the list.
			UI.Manager.Instance.ShowNetworkResponse();

			UI.WorldMainUI mainUI = World.Instance.getMainUI();
			UI.WinItemWork workWindow = (UI.WinItemWork)mainUI.GetWindow(UI.WinID.ItemWork);
			workWindow.SetShield(true);
			workWindow.IsDoingWork = true;

			long itemIdx = mainItemIdx;

			_game_sender.Req_MakeUniqueItem(mainItemIdx, materialItemIdx, (List<Shared.ItemData> itemList, List<Shared.CostData> costList) =>
			{
				UI.Manager.Instance.HideNetworkResponse();
				Logic.Items.updateItems(itemList);

				Logic.Items.updateCurrency(costList, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_EQUIPMENT_MAKE_UNIQUE);

				// 착용 데이터 갱신 메서드
				Item equipItem = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);
				if (equipItem != null && equipItem.IsEquipped())
				{
					HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
					if(Ref.check(mainHero) == true)
					{
						Shared.ItemData removeItem = Account.Instance.CurrentHeroData.EquippedItemList.Find(delegate(Shared.ItemData v) { return v.ItemIdx == itemIdx; });
						if (removeItem != null)
						{
							Account.Instance.CurrentHeroData.EquippedItemList.Remove(removeItem);
							Account.Instance.CurrentHeroData.EquippedItemList.Add(equipItem.DBData);
						}

						UnitStat stat = mainHero.get().getStat();
						UnitStat statBattle = mainHero.get().GetStatForBattlePower();
						if (stat != null && statBattle != null)
						{
							List<ItemStatInfo> uniqueInfo = equipItem.GetUniqueStatInfoList();
							for (int i = 0; i < uniqueInfo.Count; ++i)
							{
								stat.increase(uniqueInfo[i]._type, uniqueInfo[i]._value);
								statBattle.increase(uniqueInfo[i]._type, uniqueInfo[i]._value);
							}

							// 수치 계산
							stat.calculate();
							statBattle.calculate();
						}
					}
				}

				if (equipItem != null)
				{
					if (equipItem.Data.Grade >= 8)
					{
						Singleton<ChatManager>.Instance.ChatMessageProud(equipItem, (byte)PParamData_One.ChatSystemMsgType.Unique2);
					}
					else if (equipItem.Data.Grade == 7)
					{
						Singleton<ChatManager>.Instance.ChatMessageProud(equipItem, (byte)PParamData_One.ChatSystemMsgType.Unique1);
					}
					else
					{
						Singleton<ChatManager>.Instance.ChatMessageProud(equipItem, (byte)PParamData_One.ChatSystemMsgType.RandomOptionVariable);
					}
				}

				RefreshUI.mainHeroHP();
				RefreshUI.MainHeroBattlePower();

				workWindow.OnReceiveResult(true, () =>
					{
						workWindow.IsDoingWork = false;

						if (mainUI.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
						{
							UI.WinBag windowBag = (UI.WinBag)mainUI.GetWindow(UI.WinID.Bag);
							windowBag.RefreshInvenInfos();
							windowBag.RefreshHeroEquipment();

							RefreshUI.mainHeroHP();
							RefreshUI.MainHeroBattlePower();
						}
					}
				);
				resultCallback?.Invoke(itemList);
			}
			);
		}

		/// <summary>
		/// 유니크 개변
		/// </summary>
		public static void Req_ChangeUniqueItemOption(long mainItemIdx, long materialItemIdx, System.Action<List<Shared.ItemData>> resultCallback = null)
		{
			// Same flow as unique crafting, but removes the previous unique stats before adding
			// the new ones, and makes no chat announcement.
			UI.Manager.Instance.ShowNetworkResponse();

			UI.WorldMainUI mainUI = World.Instance.getMainUI();
			UI.WinItemWork workWindow = (UI.WinItemWork)mainUI.GetWindow(UI.WinID.ItemWork);
			workWindow.SetShield(true);
			workWindow.IsDoingWork = true;

			long itemIdx = mainItemIdx;

			_game_sender.Req_ChangeUniqueItemOption(mainItemIdx, materialItemIdx, (List<Shared.ItemData> itemList, List<Shared.CostData> costList) =>
			{
				UI.Manager.Instance.HideNetworkResponse();
				Item prevEquipItem = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);
				// The old unique stats are copied before updateItems replaces the item. Example:
				// an old +50 attack replaced by +80 nets +30 after the subtract and the add.
				List<ItemStatInfo> prevUniqueInfo = (prevEquipItem != null) ? new List<ItemStatInfo>(prevEquipItem.GetUniqueStatInfoList()) : null;

				Logic.Items.updateItems(itemList);

				Logic.Items.updateCurrency(costList, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_EQUIPMENT_CHANGE_UNIQUE_OPTION);

				Item equipItem = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);
				if (equipItem != null && equipItem.IsEquipped())
				{
					HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
					if(Ref.check(mainHero) == true)
					{
						Shared.ItemData removeItem = Account.Instance.CurrentHeroData.EquippedItemList.Find(delegate(Shared.ItemData v) { return v.ItemIdx == itemIdx; });
						if (removeItem != null)
						{
							Account.Instance.CurrentHeroData.EquippedItemList.Remove(removeItem);
							Account.Instance.CurrentHeroData.EquippedItemList.Add(equipItem.DBData);
						}

						UnitStat stat = mainHero.get().getStat();
						UnitStat statBattle = mainHero.get().GetStatForBattlePower();
						if (stat != null && statBattle != null)
						{
							if (prevUniqueInfo != null)
							{
								for (int i = 0; i < prevUniqueInfo.Count; ++i)
								{
									stat.increase(prevUniqueInfo[i]._type, -prevUniqueInfo[i]._value);
									statBattle.increase(prevUniqueInfo[i]._type, -prevUniqueInfo[i]._value);
								}
							}

							List<ItemStatInfo> uniqueInfo = equipItem.GetUniqueStatInfoList();
							for (int i = 0; i < uniqueInfo.Count; ++i)
							{
								stat.increase(uniqueInfo[i]._type, uniqueInfo[i]._value);
								statBattle.increase(uniqueInfo[i]._type, uniqueInfo[i]._value);
							}

							// 수치 계산
							stat.calculate();
							statBattle.calculate();
						}
					}
				}

				RefreshUI.mainHeroHP();
				RefreshUI.MainHeroBattlePower();

				workWindow.OnReceiveResult(true, () =>
					{
						workWindow.IsDoingWork = false;

						if (mainUI.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
						{
							UI.WinBag windowBag = (UI.WinBag)mainUI.GetWindow(UI.WinID.Bag);
							windowBag.RefreshInvenInfos();
							windowBag.RefreshHeroEquipment();

							RefreshUI.mainHeroHP();
							RefreshUI.MainHeroBattlePower();
						}
					}
				);
				resultCallback?.Invoke(itemList);
			}
			);
		}

		public static void ReqEnchantPlusItem(long itemIDX)
		{
			// SUCCESS and both enchant failure results carry item and cost updates. They run the
			// full equipment sequence and pass the result to the widget. Any other result is only
			// logged.
			UI.Manager.Instance.ShowNetworkResponse();

			UI.WorldMainUI main_ui = World.Instance.getMainUI();
			HeroRef main_hero = World.Instance.getMainHero();
			UI.WinItemWork workWindow = (UI.WinItemWork)main_ui.GetWindow(UI.WinID.ItemWork);
			workWindow.IsDoingWork = true;
			workWindow.SetShield(true);

			_game_sender.Req_EnchantPlusItem(itemIDX, (Shared.Error_Extra result, List<Shared.ItemData> update_item_list, List<Shared.CostData> cost_datas) =>
			{
				UI.Manager.Instance.HideNetworkResponse();

				switch (result)
				{
					case Shared.Error_Extra.SUCCESS:
					case Shared.Error_Extra.FAILED_ENCHANT:
					case Shared.Error_Extra.FAILED_BROKEN_ENCHANT:
						{
							ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
								Account.Instance.ItemContainer.GetEquipItemList(), false);

							for (int i = 0; i < update_item_list.Count; i++)
							{
								if (update_item_list[i].IsEquipped == true)
								{
									Account.Instance.ItemContainer.EquipmentRelease(update_item_list[i].ItemIdx);

									Shared.ItemData removeItem = Account.Instance.CurrentHeroData.EquippedItemList.Find(delegate(Shared.ItemData v) { return v.ItemIdx == update_item_list[i].ItemIdx; });
									if (removeItem != null)
										Account.Instance.CurrentHeroData.EquippedItemList.Remove(removeItem);

									Item item = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);
									if (item != null)
										ItemHelper.ChangeStatByEquipment(main_hero, item, false);
								}
							}

							updateItems(update_item_list, false);

							updateCurrency(cost_datas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_EQUIPMENT_ENHANCEMENT);

							for (int i = 0; i < update_item_list.Count; i++)
							{
								if (update_item_list[i].IsEquipped == true)
								{
									Account.Instance.ItemContainer.EquipmentEquip(update_item_list[i].ItemIdx);
									Account.Instance.CurrentHeroData.EquippedItemList.Add(update_item_list[i]);
									Item item = Account.Instance.ItemContainer.GetItemByIdx(update_item_list[i].ItemIdx);
									if (item != null)
									{
										ItemHelper.ChangeStatByEquipment(main_hero, item, true);
									}
								}
							}

							ItemHelper.ChangeStatBySetItem(main_hero.get().getStat(), main_hero.get().GetStatForBattlePower(),
								Account.Instance.ItemContainer.GetEquipItemList(), true);

							// 수치 계산
							main_hero.get().getStat().calculate();
							main_hero.get().GetStatForBattlePower().calculate();

							RefreshUI.mainHeroHP();
							RefreshUI.MainHeroBattlePower();

							UI.WigItemEnchantPlus enchantWig = workWindow.FindWidgetInChildren<UI.WigItemEnchantPlus>();
							if (enchantWig != null)
							{
								enchantWig.SetResult(result);
							}
							workWindow.OnReceiveResult(true, () =>
								{
									workWindow.IsDoingWork = false;

									if (main_ui.GetWindowManager().IsActiveWindow(UI.WinID.Bag))
									{
										UI.WinBag windowBag = (UI.WinBag)main_ui.GetWindow(UI.WinID.Bag);
										windowBag.RefreshInvenInfos();
										windowBag.RefreshHeroEquipment();
									}
								}
							);
						}
						break;
					default:
						Logger.error("Req_EnchantPlusItem error, result:{0}", result);
						break;
				}
			});
		}
		#endregion

		public static void Req_SafeEscapeHero()
		{
			// Sends the request with no response handling in this class.
			_game_sender.Req_SafeEscapeHero();
		}

		/// <summary>
		/// Assigned in prepare and used by every request method.
		/// </summary>
		private static Network.IGameSender _game_sender = null;

		/// <summary>
		/// One-shot callbacks for requests whose responses arrive in separate handlers. Each is
		/// cleared after it fires. _callbackRequestChangeSlotItem is public, and nothing in this
		/// class assigns it.
		/// </summary>
		private static System.Action _callbackRequestGetTimeSlotDatas = null;
		private static System.Action _callbackRequestExtandTimeSlot = null;
		public static System.Action _callbackRequestChangeSlotItem = null;

		
		/// <summary>
		/// Pending database indices. Auto-equip keeps its queue here, and RequestMultiSellItem
		/// stores the unsent remainder here, so the two share this field and PostResEquipItem tests
		/// it for null.
		/// </summary>
		private static List<long> _remainItemList = null;
		/// <summary>
		/// Caller's callback for the current auto-equip batch, run once when the queue empties.
		/// </summary>
		private static System.Action _equipCallback = null;

		/// <summary>
		/// Battle power at the start of an auto-equip batch. A value of 0 means no FX is pending.
		/// </summary>
		private static int _prevBattlePower = 0;

		/// <summary>
		/// Whether the overlap caution has been shown in the current auto-equip batch.
		/// </summary>
		private static bool _isShowedAutoEquipWarning = false;

		/// <summary>
		/// Gains collected between a decompose response and the bag display. Cleared only after the
		/// bag window shows them.
		/// </summary>
		private static List<Shared.ItemData> _decomposeResultList = new List<Shared.ItemData>();
	}

}
