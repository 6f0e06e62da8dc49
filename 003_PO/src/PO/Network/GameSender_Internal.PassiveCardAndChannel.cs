/*
 * Answers client requests on the spot instead of waiting on a remote reply. Most Req_ methods
 * store their callback in a static GameReceiver field and then call the matching Res_ method on
 * this._receiver with fixed values, so the usual response path runs right away. Several methods
 * push that work to the next frame through CoroutineDelegate.nextFrame, so the caller returns
 * before its callback fires. The talisman methods read and change data held by the Account
 * singleton's containers and build their responses from it. The static helpers at the end fill
 * HeroData quick slots and skills, create ItemData with rising indices, and build a fixed party
 * list.
 */
using Nettention.Proud;
using PO.Network;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Network
{
	public sealed partial class GameSender_Internal : IGameSender, ISender
	{
		/// <summary>
		/// Both the callback assignment and the Res_ call run inside the deferred delegate, one
		/// frame later. Each delegate writes the field just before its own response call, so two
		/// requests made in the same frame each reach their own callback.
		/// </summary>
		public void ReqUseItemResetSkillLevel(Action<List<ItemData>, int> callback)
		{
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate
			{
				GameReceiver.ResUseItemResetSkillLevelCallback = callback;
				this._receiver.Res_UseItem_ResetSkillLevel(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new List<ItemData>(), 0);
			});
		}

		/// <summary>
		/// Replies on the next frame with an empty reward list.
		/// </summary>
		public void Req_ContentNavigationInfo(Action<List<NavigationRewardInfo>> callback)
		{
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate
			{
				GameReceiver.Res_ContentNavigationInfoCallback = callback;
				this._receiver.Res_ContentNavigationInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new List<NavigationRewardInfo>());
			});
		}

		/// <summary>
		/// Always reports Error_Navigation.SUCCESS on the next frame.
		/// </summary>
		public void Req_Receive_ContentNavigation(int groupIndex, int blockIndex, Action<Error_Navigation> callback)
		{
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate
			{
				GameReceiver.Res_Receive_ContentNavigationCallback = callback;
				this._receiver.Res_Receive_ContentNavigation(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Navigation.SUCCESS);
			});
		}

		/// <summary>
		/// Replies on the next frame with empty item and cost lists.
		/// </summary>
		public void Req_MakeUniqueItem(long itemIdx, long materialIdx, Action<List<ItemData>, List<CostData>> callback)
		{
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate
			{
				GameReceiver.Res_MakeUniqueItemCallback = callback;
				this._receiver.Res_MakeUniqueItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new List<ItemData>(), new List<CostData>());
			});
		}

		/// <summary>
		/// Follows the same deferred pattern as Req_MakeUniqueItem and also replies with empty item
		/// and cost lists.
		/// </summary>
		public void Req_ChangeUniqueItemOption(long itemIdx, long materialIdx, Action<List<ItemData>, List<CostData>> callback)
		{
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate
			{
				GameReceiver.Res_ChangeUniqueItemOptionCallback = callback;
				this._receiver.Res_ChangeUniqueItemOption(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new List<ItemData>(), new List<CostData>());
			});
		}

		/// <summary>
		/// Echoes modeType and zonePParamID back with an empty list of room indices.
		/// </summary>
		public void Req_Observer_GameRoomList(byte modeType, int zonePParamID, Action<byte, List<int>> callback)
		{
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate
			{
				GameReceiver.Res_Observer_GameRoomListCallback = callback;
				this._receiver.Res_Observer_GameRoomList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, modeType, zonePParamID, new List<int>());
			});
		}

		/// <summary>
		/// Echoes mode and zone back with default(Vector3), which is (0,0,0), and SUCCESS.
		/// </summary>
		public void Req_Observer_EnterZone(byte modeType, int zonePParamID, int roomIndex, Action<byte, Vector3, Error_MoveZone> callback)
		{
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate
			{
				GameReceiver.Res_Observer_EnterZoneCallback = callback;
				this._receiver.Res_Observer_EnterZone(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, modeType, zonePParamID, default(Vector3), Error_MoveZone.SUCCESS);
			});
		}

		/// <summary>
		/// From here on most methods run synchronously, so the callback fires before this call
		/// returns. The reply carries the client's own PParam major, minor and patch versions, so
		/// any comparison against the local tables finds them equal.
		/// </summary>
		public void Req_GetPParamVersion(Action<int, int, int> callback)
		{
			GameReceiver.Res_PParamVersion_Callback = callback;
			this._receiver.Res_GetPParamVersion(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, PParam.Instance.major_version, PParam.Instance.minor_version, PParam.Instance.patch_version);
		}

		/// <summary>
		/// Synchronous; always reports SUCCESS.
		/// </summary>
		public void Req_MatchingRecruitInviteHero(byte modeType, int zonePParamID, bool isAccept, Action<Error_GroupMatching> callback)
		{
			GameReceiver.Res_MatchingRecruitInviteHeroCallback = callback;
			this._receiver.Res_MatchingRecruitInviteHero(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_GroupMatching.SUCCESS);
		}

		/// <summary>
		/// Reports SUCCESS with empty item and cost lists.
		/// </summary>
		public void Req_EnchantPlusItem(long try_enchant_item_idx, Action<Error_Extra, List<ItemData>, List<CostData>> callback)
		{
			GameReceiver.Res_EnchantPlusItemCallback = callback;
			this._receiver.Res_EnchantPlusItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Extra.SUCCESS, new List<ItemData>(), new List<CostData>());
		}

		/// <summary>
		/// Follows the same pattern as Req_EnchantPlusItem.
		/// </summary>
		public void Req_ExchangedPlusItem(long itemIdx, Action<Error_Extra, List<ItemData>, List<CostData>> callback)
		{
			GameReceiver.Res_ExchangedPlusItemCallback = callback;
			this._receiver.Res_ExchangedPlusItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Extra.SUCCESS, new List<ItemData>(), new List<CostData>());
		}

		/// <summary>
		/// Reports SUCCESS with three empty lists; the callback receives two separate ItemData
		/// lists.
		/// </summary>
		public void Req_DragonBlood_Synthesis(List<long> dragoonblood_idx_list, Action<Error_DragonBlood, List<ItemData>, List<CostData>, List<ItemData>> callback)
		{
			GameReceiver.Res_DragonBlood_SynthesisCallback = callback;
			this._receiver.Res_DragonBlood_Synthesis(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_DragonBlood.SUCCESS, new List<ItemData>(), new List<CostData>(), new List<ItemData>());
		}

		/// <summary>
		/// Synchronous; always reports SUCCESS.
		/// </summary>
		public void Req_HeroDuelInvite(long hIdx, Action<Error_HeroDuel> callback)
		{
			GameReceiver.Res_HeroDuelInviteCallback = callback;
			this._receiver.Res_HeroDuelInvite(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_HeroDuel.SUCCESS);
		}

		/// <summary>
		/// Always reports SUCCESS.
		/// </summary>
		public void Req_HeroDuelInviteAccept(bool isAccept, Action<Error_HeroDuel> callback)
		{
			GameReceiver.Res_HeroDuelInviteAcceptCallback = callback;
			this._receiver.Res_HeroDuelInviteAccept(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_HeroDuel.SUCCESS);
		}

		/// <summary>
		/// Replies CM_SUCCESS together with the integer 1.
		/// </summary>
		public void ReqChannelMove(int channelIndex, Action<ChannelMoveResult, int> callback)
		{
			GameReceiver.Res_ChannelMoveCallback = callback;
			this._receiver.Res_ChannelMove(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ChannelMoveResult.CM_SUCCESS, 1);
		}

		/// <summary>
		/// Replies CI_SUCCESS, the integer 1 and an empty channel list.
		/// </summary>
		public void ReqChannelInfo(Action<ChannelInfoResult, int, List<ChannelInfo>> callback)
		{
			GameReceiver.Res_ChannelInfoCallback = callback;
			this._receiver.Res_ChannelInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ChannelInfoResult.CI_SUCCESS, 1, new List<ChannelInfo>());
		}

		/// <summary>
		/// The callback takes no arguments; only the receiver gets the probability list, which is
		/// empty here.
		/// </summary>
		public void Req_GetEventProbControlInfo(Action recvCallback)
		{
			GameReceiver.Res_GetEventProbControlInfo_Callback = recvCallback;
			List<int> pArry_Event_prob_control_list = new List<int>();
			this._receiver.Res_GetEventProbControlInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, pArry_Event_prob_control_list);
		}

		public void ReqGetAllianceMoveEvent(Action<EventAllianceMove> callback)
		{
			GameReceiver.Res_GetAllianceMoveEventCallback = callback;
			// The event record has OnOff set to true, with MoveAlliance 2 and both limits set to
			// 1.
			this._receiver.Res_GetAllianceMoveEvent(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new EventAllianceMove
			{
				OnOff = true,
				MoveAlliance = 2,
				LimitCount = 1,
				LimitLevel = 1
			});
		}

		/// <summary>
		/// Always answers FAILED_EVENT_OFF, so callers see the move rejected.
		/// </summary>
		public void ReqAllianceMove(Action<Error_AllianceMove> callback)
		{
			GameReceiver.Res_AllianceMoveCallback = callback;
			this._receiver.Res_AllianceMove(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_AllianceMove.FAILED_EVENT_OFF);
		}

		/// <summary>
		/// Takes no callback. The response goes straight to the receiver with SUCCESS and empty
		/// item and cost lists.
		/// </summary>
		public void Req_ChangeSecondClass(int secondClassID)
		{
			Error_ChangeSecondClass eErrorCode = Error_ChangeSecondClass.SUCCESS;
			eErrorCode = Error_ChangeSecondClass.SUCCESS;
			List<CostData> costDataList = new List<CostData>();
			List<ItemData> itemList = new List<ItemData>();
			this._receiver.Res_ChangeSecondClass(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, eErrorCode, itemList, costDataList);
		}

		/// <summary>
		/// Replies with an empty card list.
		/// </summary>
		public void Req_PassiveCardInfo(Action<List<PassiveCard>> callback)
		{
			GameReceiver.Res_PassiveCardInfoCallback = callback;
			this._receiver.Res_PassiveCardInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new List<PassiveCard>());
		}

		/// <summary>
		/// Replies with one card at the requested order, level 1 and marked used, with fixed Stat1
		/// and Stat2 IDs. The cast to byte wraps directions outside 0–255, so 257 becomes 1.
		/// </summary>
		public void Req_PassiveCardActivation(int cardOrder, int cardDirection, Action<List<PassiveCard>, List<ItemData>, List<CostData>> callback)
		{
			List<PassiveCard> pCardList = new List<PassiveCard>();
			pCardList.Add(new PassiveCard
			{
				CardOrder = cardOrder,
				Direction = (byte)cardDirection,
				IsUsed = true,
				Lv = 1,
				Stat1 = 1501,
				Stat2 = 4037
			});
			GameReceiver.Res_PassiveCardActivationCallback = callback;
			this._receiver.Res_PassiveCardActivation(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, pCardList, new List<ItemData>(), new List<CostData>());
		}

		/// <summary>
		/// The card level is 1 + round, and one (1,1) IntPair is added per round. For round 3 the
		/// card is level 4 with three pairs. A round of 0 or less gives level 1 or lower and no
		/// pairs.
		/// </summary>
		public void Req_PassiveCardEnchant(int cardOrder, int cardDirection, int round, Action<List<IntPair>, List<PassiveCard>, List<ItemData>, List<CostData>> callback)
		{
			List<PassiveCard> pCardList = new List<PassiveCard>();
			pCardList.Add(new PassiveCard
			{
				CardOrder = cardOrder,
				Direction = (byte)cardDirection,
				IsUsed = true,
				Lv = 1 + round,
				Stat1 = 1501,
				Stat2 = 4037
			});
			List<IntPair> itemChangingList = new List<IntPair>();
			for (int i = 0; i < round; i++)
			{
				itemChangingList.Add(new IntPair
				{
					First = 1,
					Second = 1
				});
			}
			GameReceiver.Res_PassiveCardEnchantCallback = callback;
			this._receiver.Res_PassiveCardEnchant(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemChangingList, pCardList, new List<ItemData>(), new List<CostData>());
		}

		public void Req_PassiveCardReset(int cardOrder, int cardDirection, PassiveCardResetType costType, Action<List<PassiveCard>, List<ItemData>, List<CostData>> callback)
		{
			List<PassiveCard> pCardList = new List<PassiveCard>();
			pCardList.Add(new PassiveCard
			{
				CardOrder = cardOrder,
				Direction = (byte)cardDirection,
				IsUsed = true,
				Lv = 1,
				Stat1 = 1501,
				Stat2 = 4037
			});
			GameReceiver.Res_PassiveCardResetCallback = callback;
			this._receiver.Res_PassiveCardReset(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new List<PassiveCard>(), new List<ItemData>(), new List<CostData>());
		}

		/// <summary>
		/// Replies with an empty card list.
		/// </summary>
		public void Req_PassiveCardChange(int cardOrder, int cardDirection, Action<List<PassiveCard>> callback)
		{
			GameReceiver.Res_PassiveCardChangeCallback = callback;
			this._receiver.Res_PassiveCardChange(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new List<PassiveCard>());
		}

		/// <summary>
		/// Reports SUCCESS with empty restore and advertisement lists.
		/// </summary>
		public void Req_RestoreBeyondExpList(Action<ErrorResult, List<RestoreBeyondExpData>, List<AdvertiseData>> callback)
		{
			GameReceiver.Res_RestoreBeyondExpListCallback = callback;
			this._receiver.Res_RestoreBeyondExpList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, new List<RestoreBeyondExpData>(), new List<AdvertiseData>());
		}

		public void Req_CollectionInfo(Action<List<Collection>, int> callback)
		{
		}

		public void Req_ApplyCollection(int Index, long ItemIDX, int Count, bool UseDia, Action<List<CostData>, List<ItemData>, List<TalismanData>, List<Collection>> callback)
		{
		}

		/// <summary>
		/// Calls the callback directly and synchronously instead of going through GameReceiver, so
		/// a null callback throws NullReferenceException here. The inventory list is passed before
		/// the equip list, and the slot counts 25 and 500 are cast to short, where both fit.
		/// </summary>
		public void Req_TalismanListInStorage(Action<TalismanMessage, List<TalismanData>, List<TalismanData>, short, short> callback)
		{
			List<TalismanData> m_iEquipList = new List<TalismanData>();
			List<TalismanData> m_iInvenList = new List<TalismanData>();
			int iExtendCountInSlot = 25;
			int iExtendCountInInvenDefault = 500;
				
			// Each equipped talisman is wrapped as an Item with the same PParamID and ItemIdx and
			// added to the account's ItemContainer.
			foreach (var equipData in m_iEquipList)
			{
				Item addItem = new Item(new ItemData
				{
					PParamID = equipData.PParamID,
					ItemIdx = equipData.ItemIdx
				});
				Singleton<Account>.Instance.ItemContainer.AddItem(addItem);
			}
			callback.Invoke(TalismanMessage.TALISMAN_SUCCESS, m_iInvenList, m_iEquipList, (short)iExtendCountInSlot, (short)iExtendCountInInvenDefault);
		}

		/// <summary>
		/// Collects the moved talisman by matching moveItemUID against ItemIdx in the account's
		/// TalismanContainer. Every match is added, so repeated indices give several entries and no
		/// match gives an empty list. Either way the reply is TALISMAN_SUCCESS.
		/// </summary>
		public void Req_TalismanMoveItem(TalismanStorageType toStorageType, TalismanStorageType fromStorageType, int TalismanIndex, byte InvenPage, byte posX, byte posY, long moveItemUID, Action<TalismanMessage, List<TalismanData>> callback)
		{
			List<TalismanData> MoveTalismanDataList = new List<TalismanData>();

			// The destination decides where to search. A move into Equip searches the inventory or
			// the equip list, depending on fromStorageType. A move into Inven searches the equip
			// list. Any other destination leaves the list empty.
			switch(toStorageType)
            {
				case TalismanStorageType.Equip:
					{
						List<TalismanData> talismanInvenData = Singleton<Account>.Instance.TalismanContainer.GetInvenList();
						List<TalismanData> talismanEquipData = Singleton<Account>.Instance.TalismanContainer.GetEquipList();

						// If fromStorageType is neither Inven nor Equip, nothing is collected.
						if (fromStorageType == TalismanStorageType.Inven)
						{
							foreach (TalismanData talismanInven in talismanInvenData)
							{
								if (moveItemUID == talismanInven.ItemIdx)
								{
									MoveTalismanDataList.Add(talismanInven);
								}
							}
						}
						else if (fromStorageType == TalismanStorageType.Equip)
						{
							foreach (TalismanData talismanEquip in talismanEquipData)
							{
								if (moveItemUID == talismanEquip.ItemIdx)
								{
									MoveTalismanDataList.Add(talismanEquip);
								}
							}
						}
					}
					break;
				case TalismanStorageType.Inven:
					// Only the equip list is searched in this branch, whatever fromStorageType is.
					List<TalismanData> talismanEquipDatas = Singleton<Account>.Instance.TalismanContainer.GetEquipList();
					foreach (TalismanData talismanEquip in talismanEquipDatas)
					{
						if (moveItemUID == talismanEquip.ItemIdx)
						{
							MoveTalismanDataList.Add(talismanEquip);
						}
					}
					break;
				default:
					break;
			}

			// The callback is stored before the response call.
			GameReceiver.Res_TalismanMoveItemCallback = callback;
			this._receiver.Res_TalismanMoveItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, TalismanMessage.TALISMAN_SUCCESS, MoveTalismanDataList);
		}

		public void Req_TalismanEnchant(long itemUID, List<long> materialList, int round, Action<TalismanMessage, List<byte>, List<TalismanData>, List<ItemData>, List<CostData>> callback)
		{
			// The callback is stored at once, but the response is built on the next frame from the
			// container's state at that moment.
			GameReceiver.Res_TalismanEnchantCallback = callback;
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate
			{
				List<byte> listResult = new List<byte>();
				List<TalismanData> listTalismanData = new List<TalismanData>();
				List<CostData> listCostData = new List<CostData>();

				// If this lookup returns null, the EnchantLevel increment below throws
				// NullReferenceException.
				TalismanData getTalismanMainData = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(itemUID);

				// Records a single result byte, 1, for the one enchant step.
				listResult.Add(1);
				// The level is raised before the table lookup below, so the enchant-info row is
				// matched on the new level. A talisman at level 2 is looked up with EnchantLevel
				// 3.
				getTalismanMainData.EnchantLevel += 1;
				listTalismanData.Add(getTalismanMainData);

				int before_talisman_enchant_gold_cost = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
				// Maps gold to its PParam cost type, whose key becomes the type byte of the cost
				// record.
				KeyValuePair<PParam3.PParamData_One.CostType, int> _pairPrice = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);

				// Finds the row matching both the talisman's level group and its new level. Its
				// TalismanEnchantValue_01 is read below without a null check.
				PParam3.PParamData_One.Data_TalismanEnchantInfo tempTalismanData = PParam.FindData<int, PParam3.PParamData_One.Data_TalismanEnchantInfo>(
					PParam.Instance.GetAllData_TalismanEnchantInfo(), v => v.TalismanLvGroup == getTalismanMainData.TalismanLvGroup && v.EnchantLevel == getTalismanMainData.EnchantLevel
				);

				// The amount is the gold left after subtracting, not the amount subtracted. With
				// 10,000 gold and a TalismanEnchantValue_01 of 2,500, the cost record carries
				// 7,500.
				int enchant_enchant_gold_cost = before_talisman_enchant_gold_cost - tempTalismanData.TalismanEnchantValue_01;

				List<ItemData> listLootItems = new List<ItemData>();

				// Each material gets StackCount 0 and is appended after the main talisman. The
				// list holds the enchanted talisman first, then the materials in materialList
				// order.
				foreach (long materialUID in materialList)
				{
					TalismanData materialTalismanData = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(materialUID);

					materialTalismanData.StackCount = 0;
					listTalismanData.Add(materialTalismanData);
				}

				CostData talismanEnchantCost = new CostData();
				talismanEnchantCost.CostSet = new CostSet() { Type = (byte)_pairPrice.Key, Amount = enchant_enchant_gold_cost };
				listCostData.Add(talismanEnchantCost);


				// The loot list is sent empty.
				this._receiver.Res_TalismanEnchant(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, TalismanMessage.TALISMAN_SUCCESS, listResult, listTalismanData, listLootItems, listCostData);

			});
		}

		public void Req_TalismanSuccession(long successionItemUID, long resourceItemUID, int successionProbUpItemID, List<TalismanExchangeOptionData> talismanExchangeOptionDatas, Action<TalismanMessage, List<TalismanSuccessionResult>, List<TalismanData>, List<ItemData>, List<CostData>> callback)
		{
		}

		public void Req_TalismanDecompose(List<long> itemUIDs, Action<TalismanMessage, List<TalismanData>, List<ItemData>, List<CostData>> callback)
		{
			// The callback is stored now and the response is sent on the next frame.
			GameReceiver.Res_TalismanDecomposeCallback = callback;
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate
			{

				List<TalismanData> listMainTalismanData = new List<TalismanData>();
				List<CostData> listCostData = new List<CostData>();
				List<ItemData> listItemData = new List<ItemData>();

				// Each requested talisman is returned with StackCount 0, in itemUIDs order.
				for (int i = 0; i < itemUIDs.Count; i++)
				{
					TalismanData talismanData = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(itemUIDs[i]);
					talismanData.StackCount = 0;
					listMainTalismanData.Add(talismanData);

					int decomposeTalismanKindItemIDex = PParam.Instance.GetData_Item(talismanData.PParamID).GetDecompose;
					PParam3.PParamData_One.Data_Item data_Item_decom = PParam.Instance.GetData_Item(decomposeTalismanKindItemIDex);
				}

				// Sends the emptied talismans with empty item and cost lists.
				this._receiver.Res_TalismanDecompose(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, TalismanMessage.TALISMAN_SUCCESS, listMainTalismanData, listItemData, listCostData);
			});
		}

		public void Req_TalismanSell(List<long> sell_item_UIDs, Action<TalismanMessage, int, List<TalismanData>> callback)
		{
		}

		public void Req_TalismanExtendStorage(TalismanStorageType StorageType, ushort ExtendCount, Action<TalismanMessage, List<CostData>, short, short> callback)
		{
		}

		public void Req_TalismanLock(bool isLock, List<long> lockItemUIDs, Action<TalismanMessage, List<TalismanData>> callback)
		{
		}

		/// <summary>
		/// Always replies with index 1.
		/// </summary>
		public void Req_BPBonusAbilityIndex(Action<int> callback)
		{
			GameReceiver.Res_BPBonusAbilityIndexCallback = callback;
			this._receiver.Res_BPBonusAbilityIndex(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, 1);
		}

		/// <summary>
		/// Reports SUCCESS with empty item and cost lists.
		/// </summary>
		public void Req_RestoreBeyondExp(long tableIndex, RestoreBeyondExpCostType costType, Action<ErrorResult, List<ItemData>, List<CostData>> callback)
		{
			GameReceiver.Res_RestoreBeyondExpCallback = callback;
			this._receiver.Res_RestoreBeyondExp(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, new List<ItemData>(), new List<CostData>());
		}

		/// <summary>
		/// Reports AD_SUCCESS with a new AdvertiseData.
		/// </summary>
		public void Req_EndRestoreBeyondExpAdvertise(AdvertiseData adData, int serialKey, long selectIdx, RestoreBeyondExpCostType costType, Action<AdvertiseMessage, AdvertiseData> callback)
		{
			GameReceiver.Res_EndRestoreBeyondExpAdvertiseCallback = callback;
			this._receiver.Res_EndRestoreBeyondExpAdvertise(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, AdvertiseMessage.AD_SUCCESS, new AdvertiseData());
		}

		/// <summary>
		/// Reports SUCCESS with a new CH_PayRoleInfo.
		/// </summary>
		public void Req_CH_PayRoleInfo(Action<PayRoleInfoMessage, CH_PayRoleInfo> callback)
		{
			GameReceiver.Res_CH_PayRoleInfoCallback = callback;
			this._receiver.Res_CH_PayRoleInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, PayRoleInfoMessage.SUCCESS, new CH_PayRoleInfo());
		}

		/// <summary>
		/// Replaces the hero's item quick-slot list with a new list of six entries, each 0. Any
		/// earlier list is dropped.
		/// </summary>
		public static void _setupHeroItems(HeroData hero_data)
		{
			PParam3.PParamData_One.Data_Hero data_Hero = PParam.Instance.GetData_Hero(hero_data.PParamID);
			hero_data.ItemQuickSlotPParamIDs = new List<int>();
			hero_data.ItemQuickSlotPParamIDs.Add(0);
			hero_data.ItemQuickSlotPParamIDs.Add(0);
			hero_data.ItemQuickSlotPParamIDs.Add(0);
			hero_data.ItemQuickSlotPParamIDs.Add(0);
			hero_data.ItemQuickSlotPParamIDs.Add(0);
			hero_data.ItemQuickSlotPParamIDs.Add(0);
		}

		/// <summary>
		/// Each call takes the current static ITEM_IDX and then increments it, so indices don't
		/// repeat within a run. With ITEM_IDX at 100, the item gets 100 and the counter becomes
		/// 101. Stack is 1 and enchant level is 0.
		/// </summary>
		public static ItemData _createItem(PParam3.PParamData_One.Data_Item pparam_item_data)
		{
			return new ItemData
			{
				PParamID = pparam_item_data.ID,
				ItemIdx = GameSender_Internal.ITEM_IDX++,
				ItemStack = 1,
				EnchantLevel = 0
			};
		}

		/// <summary>
		/// Rebuilds SkillDataList and SkillQuickSlotPParamIDs from the PParam tables. Both lists
		/// are replaced, not appended to.
		/// </summary>
		public static void _setupHeroSkills(HeroData hero_data)
		{
			PParam3.PParamData_One._ID_Hero hID_Hero = (PParam3.PParamData_One._ID_Hero)hero_data.PParamID;
			hero_data.SkillDataList = new List<SkillData>();
			Dictionary<int, PParam3.PParamData_One.Data_SkillLearnData> allData_SkillLearnData = PParam.Instance.GetAllData_SkillLearnData();
			Dictionary<int, PParam3.PParamData_One.Data_Skill> allData_Skill = PParam.Instance.GetAllData_Skill();
			// For each skill-learn entry, the Data_Skill with the matching ID is looked up. Skills
			// owned by this hero are added at level 1 unless some Data_RelaceSkill row has a
			// RelaceID equal to the skill's ID. A skill named by two learn entries is added twice.
			foreach (var data in allData_SkillLearnData)
			{
				PParam3.PParamData_One.Data_Skill data_Skill = PParam.FindData<int, PParam3.PParamData_One.Data_Skill>(allData_Skill, (PParam3.PParamData_One.Data_Skill v) => v.ID == data.Value.SkillID);
				if (data_Skill.OwnerHero == (int)hID_Hero)
				{
					PParam3.PParamData_One.Data_RelaceSkill data_RelaceSkill = PParam.FindData<int, PParam3.PParamData_One.Data_RelaceSkill>(PParam.Instance.GetAllData_RelaceSkill(), (PParam3.PParamData_One.Data_RelaceSkill v) => v.RelaceID == data_Skill.ID);
					if(data_RelaceSkill == null)
						hero_data.SkillDataList.Add(new SkillData
						{
							PParamID = data_Skill.ID,
							Level = 1
						});
				}
			}
			hero_data.SkillQuickSlotPParamIDs = new List<int>();
			// Walks the learn data again in the dictionary's enumeration order. The first four
			// owned skills enter whatever their Type, after that only Type 2 entries, and filling
			// stops at eight. Owned types 1,1,1,1,1,2,2 give six slots: the first four skills and
			// the two Type 2 skills.
			using (Dictionary<int, PParam3.PParamData_One.Data_SkillLearnData>.Enumerator enumerator2 = PParam.Instance.GetAllData_SkillLearnData().GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					if (hero_data.SkillQuickSlotPParamIDs.Count == 8)
					{
						break;
					}
					if (PParam.Instance.GetData_Skill(enumerator2.Current.Value.SkillID).OwnerHero == (int)hID_Hero)
					{
						if (hero_data.SkillQuickSlotPParamIDs.Count < 4 || enumerator2.Current.Value.Type == 2)
						{
							hero_data.SkillQuickSlotPParamIDs.Add(enumerator2.Current.Value.SkillID);
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds four party members, all in zone 1478. The first is the account's current hero as
		/// owner, at 10000 of 50000 HP. The other three are fixed heroes with HIDX 10, 11 and 12,
		/// levels 25, 30 and 30, and CurHP 10000, 15000 and 20000 of 50000.
		/// </summary>
		private static List<PartyMemberData> _CreateDummyPartyMember()
		{
			List<PartyMemberData> list = new List<PartyMemberData>();
			short zoneID = 1478;
			PartyMemberData partyMemberData = new PartyMemberData
			{
				IsOwner = true,
				CurHP = 10000,
				MaxHP = 50000
			};
			// Copies HIDX, name and level from CurrentHeroData; if that property is null, this
			// throws NullReferenceException.
			partyMemberData.HeroZoneData = new HeroZoneData
			{
				HIDX = Singleton<Account>.Instance.CurrentHeroData.HIDX,
				HeroName = Singleton<Account>.Instance.CurrentHeroData.HeroName,
				Level = Singleton<Account>.Instance.CurrentHeroData.Level
			};
			partyMemberData.HeroZoneData.HeroPParamID = Singleton<Account>.Instance.CurrentHeroData.PParamID;
			partyMemberData.HeroZoneData.ZonePParamID = zoneID;
			list.Add(partyMemberData);
			// The variable is reused, but each member is built with new, so the list holds four
			// separate entries.
			partyMemberData = new PartyMemberData
			{
				IsOwner = false,
				CurHP = 10000,
				MaxHP = 50000
			};
			partyMemberData.HeroZoneData = new HeroZoneData
			{
				HIDX = 10L,
				HeroName = "마법사테스터",
				Level = 25
			};
			partyMemberData.HeroZoneData.HeroPParamID = 1920;
			partyMemberData.HeroZoneData.ZonePParamID = zoneID;
			list.Add(partyMemberData);
			partyMemberData = new PartyMemberData
			{
				IsOwner = false,
				CurHP = 15000,
				MaxHP = 50000
			};
			partyMemberData.HeroZoneData = new HeroZoneData
			{
				HIDX = 11L,
				HeroName = "어쌔신테스터",
				Level = 30
			};
			partyMemberData.HeroZoneData.HeroPParamID = 1919;
			partyMemberData.HeroZoneData.ZonePParamID = zoneID;
			list.Add(partyMemberData);
			partyMemberData = new PartyMemberData
			{
				IsOwner = false,
				CurHP = 20000,
				MaxHP = 50000
			};
			partyMemberData.HeroZoneData = new HeroZoneData
			{
				HIDX = 12L,
				HeroName = "워리어테스터",
				Level = 30
			};
			partyMemberData.HeroZoneData.HeroPParamID = 1918;
			partyMemberData.HeroZoneData.ZonePParamID = zoneID;
			list.Add(partyMemberData);
			return list;
		}
	}
}
