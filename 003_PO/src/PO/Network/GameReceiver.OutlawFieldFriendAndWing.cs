/*
 * Receives server-to-client RMI messages for the outlaw field, remote hero info, friends, wings,
 * quests, warehouse, party, elite and event dungeons and achievements, as one part of the partial
 * GameReceiver. Two shapes recur. Response handlers release the ResponseLock entry for their
 * request id, then either invoke a one-shot callback field that the requesting side stored and
 * reset it to null, or hand the payload to a static PO.Logic module. Push handlers skip the lock
 * and forward straight to logic. The callback fields are shared across the partial class, so each
 * must be assigned before its request is sent, and every handler returns true.
 */
using PO.Logic;
using Nettention.Proud;
using PO;
using PO.Logic;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Network
{
    using WingData = Shared.WingData;
    public sealed partial class GameReceiver : IReceiver
    {

        /// <summary>
        /// Answers a stay-remaining-time request by passing the message type and seconds left to
        /// the stored callback. The callback is invoked directly, so it must already be set, and it
        /// is not reset afterwards, so the same delegate serves later responses.
        /// </summary>
        public bool Res_OutlawField_StayRemainTime(HostID remote, RmiContext rmiContext, Outlaw_Message messageType, uint remainChangeTimeSec)
        {
            // The lock is released before the callback runs, so it is freed even if the callback
            // throws.
            ResponseLock.Unlock((RmiID)27564, true);
            Res_OutlawField_StayRemainTimeCallback(messageType, remainChangeTimeSec);
            return true;
        }

        /// <summary>
        /// Releases this request's lock and passes the current outlaw point total to a callback
        /// that is kept rather than cleared.
        /// </summary>
        public bool Res_OutlawField_OutlawPoint(HostID remote, RmiContext rmiContext, uint outlawPoint)
        {
            ResponseLock.Unlock((RmiID)27567, true);
            Res_OutlawField_OutlawPointCallback(outlawPoint);
            return true;
        }

        /// <summary>
        /// Hands the list of latest exchange entries to the stored callback unchanged; an empty
        /// list is passed through as is.
        /// </summary>
        public bool Res_OutlawField_Latest_Exchange_Point(HostID remote, RmiContext rmiContext, List<Shared.OutlawFieldExchangeItem> outlawFieldExchangeItems)
        {
            ResponseLock.Unlock((RmiID)27561, true);
            Res_OutlawField_Latest_Exchange_PointCallback(outlawFieldExchangeItems);
            return true;
        }

        /// <summary>
        /// Same lock-then-callback shape for the exchanged-item info list; the callback stays
        /// assigned for later responses.
        /// </summary>
        public bool Res_OutlawField_Point_Exchanged_Item_Info(HostID remote, RmiContext rmiContext, List<OutlawFieldPointExchangeItemInfo> outlawFieldExchangeItemInfo)
        {
            ResponseLock.Unlock((RmiID)27572, true);
            Res_OutlawField_Point_Exchanged_Item_Info_PointCallback(outlawFieldExchangeItemInfo);
            return true;
        }

        /// <summary>
        /// A push, not a response, so there is no lock to release; the zone param id goes straight
        /// to OutLawField.
        /// </summary>
        public bool Send_OutlawField_LeaveZone(HostID remote, RmiContext rmiContext, int zonePParamID)
        {
            PO.Logic.OutLawField._Receive_OutlawField_LeaveZone(zonePParamID);
            return true;
        }

        /// <summary>
        /// Both values reach OutLawField: the unsigned total and changedPoint, which is a signed
        /// int and can therefore carry a negative change.
        /// </summary>
        public bool Send_OutlawField_OutlawPoint(HostID remote, RmiContext rmiContext, uint outlawPoint, int changedPoint)
        {
            PO.Logic.OutLawField._Receive_OutlawField_OutlawPoint(outlawPoint, changedPoint);
            return true;
        }

        /// <summary>
        /// This push of the remaining seconds is routed to OutLawField's reset handler instead of
        /// the callback used by Res_OutlawField_StayRemainTime, so the two paths update through
        /// different code.
        /// </summary>
        public bool Send_OutlawField_StayRemainTime(HostID remote, RmiContext rmiContext, uint remainTimeSec)
        {
            PO.Logic.OutLawField._Receive_OutlawField_Reset_RemainTime(remainTimeSec);
            return true;
        }

        /// <summary>
        /// Forwards the message enum together with its int value; nothing here checks which message
        /// type arrived.
        /// </summary>
        public bool Send_OutlawField_OutlawMessage(HostID remote, RmiContext rmiContext, Outlaw_Message outlawMessage, int value)
        {
            PO.Logic.OutLawField._Receive_OutlawField_Message(outlawMessage, value);
            return true;
        }

        /// <summary>
        /// The error code and hero data are passed together and unchecked, so ReceiveRemoteHeroInfo
        /// decides what an error means.
        /// </summary>
        public bool ResRemoteHeroInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Remote error_result, Shared.RemoteData remote_hero_data)
        {
            ResponseLock.Unlock((RmiID)27337, true);
            PO.Logic.Heroes.ReceiveRemoteHeroInfo(error_result, remote_hero_data);
            return true;
        }

        /// <summary>
        /// The stored no-argument callback runs and is cleared before the list is filtered and
        /// delivered, so anything it reads from Friend still reflects the old friend list.
        /// </summary>
        public bool ResGetFriendInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.FriendData> friend_data_list)
        {
            ResponseLock.Unlock((RmiID)27045, true);
            ResGetFriendInfoCallback();
            ResGetFriendInfoCallback = null;

            // Drops entries whose hero index is zero or negative. For entries with HIDX 5, 0 and
            // -1, only the first survives. Matches are collected first and removed in a second
            // pass, so the list is not changed while FindAll scans it. The caller's list is
            // modified in place.
            List<FriendData> removeFriend = friend_data_list.FindAll(x => x.HeroDisplayData.HIDX <= 0);
            for (int i = 0; i < removeFriend.Count; i++)
            {
                friend_data_list.Remove(removeFriend[i]);
            }

            // If every entry was filtered out, ReceiveFriendDataList still runs, with an empty
            // list.
            PO.Logic.Friend.ReceiveFriendDataList(friend_data_list);
            return true;
        }

        /// <summary>
        /// Same filter as ResGetFriendInfo, but the callback receives remain_time, and the
        /// surviving entries go to the recommend list instead of the friend list.
        /// </summary>
        public bool ResGetRecommendFriendInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.FriendData> friend_data_list, int remain_time)
        {
            ResponseLock.Unlock((RmiID)27156, true);
            ResGetRecommendFriendInfoCallback(remain_time);
            ResGetRecommendFriendInfoCallback = null;

            // Same HIDX <= 0 filter. An all-invalid list reaches ReceiveRecommendList empty rather
            // than being skipped.
            List<FriendData> removeFriend = friend_data_list.FindAll(x => x.HeroDisplayData.HIDX <= 0);
            for (int i = 0; i < removeFriend.Count; i++)
            {
                friend_data_list.Remove(removeFriend[i]);
            }

            PO.Logic.Friend.ReceiveRecommendList(friend_data_list);
            return true;
        }

        /// <summary>
        /// A pushed friend list takes no lock or callback, only the same HIDX filter, so pushes and
        /// responses end in the same ReceiveFriendDataList call.
        /// </summary>
        public bool Send_FriendDataList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.FriendData> friend_data_list)
        {
            List<FriendData> removeFriend = friend_data_list.FindAll(x => x.HeroDisplayData.HIDX <= 0);
            for (int i = 0; i < removeFriend.Count; i++)
            {
                friend_data_list.Remove(removeFriend[i]);
            }

            PO.Logic.Friend.ReceiveFriendDataList(friend_data_list);
            return true;
        }

        /// <summary>
        /// Push counterpart of ResGetRecommendFriendInfo: the same filter, then the same
        /// ReceiveRecommendList call, with no remain_time.
        /// </summary>
        public bool Send_RecommendFriendDataList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.FriendData> friend_data_list)
        {
            List<FriendData> removeFriend = friend_data_list.FindAll(x => x.HeroDisplayData.HIDX <= 0);
            for (int i = 0; i < removeFriend.Count; i++)
            {
                friend_data_list.Remove(removeFriend[i]);
            }

            PO.Logic.Friend.ReceiveRecommendList(friend_data_list);
            return true;
        }

        /// <summary>
        /// Passes the hero index of the friend whose point became receivable to Friend, which
        /// handles it.
        /// </summary>
        public bool Send_ReceiveAbleFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long friend_hero_idx)
        {
            PO.Logic.Friend.ReceiveAbleFriendPoint(friend_hero_idx);
            return true;
        }

        /// <summary>
        /// Tells Friend which friend hero index was deleted; this push and ResDeleteFriend reach
        /// different code.
        /// </summary>
        public bool Send_DeleteFriend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long deleted_friend_hero_idx)
        {
            PO.Logic.Friend.ReceiveDeleteFriend(deleted_friend_hero_idx);
            return true;
        }

        /// <summary>
        /// Callback-only response: the error code goes to the caller's one-shot callback, and
        /// Friend is not called here, so the stored friend state changes only through the callback
        /// or a later push.
        /// </summary>
        public bool ResSendFriendRequest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Friend error_result)
        {
            ResponseLock.Unlock((RmiID)27157, true);
            ResSendFriendRequestCallback(error_result);
            ResSendFriendRequestCallback = null;
            return true;
        }

        /// <summary>
        /// Same pattern for accepting a request: unlock, pass the error code to the callback, then
        /// clear it.
        /// </summary>
        public bool ResAcceptFriendRequest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Friend error_result)
        {
            ResponseLock.Unlock((RmiID)27158, true);
            ResAcceptFriendRequestCallback(error_result);
            ResAcceptFriendRequestCallback = null;
            return true;
        }

        /// <summary>
        /// A single new or updated friend record goes to Friend without the HIDX filter that the
        /// list handlers apply.
        /// </summary>
        public bool Send_NewFriendInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.FriendData update_friend_data)
        {
            PO.Logic.Friend.ReceiveNewFriendInfo(update_friend_data);
            return true;
        }

        /// <summary>
        /// Declining a request follows the same unlock, callback, clear order.
        /// </summary>
        public bool ResDeclineFriendRequest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Friend error_result)
        {
            ResponseLock.Unlock((RmiID)27159, true);
            ResDeclineFriendRequestCallback(error_result);
            ResDeclineFriendRequestCallback = null;
            return true;
        }

        /// <summary>
        /// Response to this client's own delete request; the error code goes only to the callback.
        /// </summary>
        public bool ResDeleteFriend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Friend error_result)
        {
            ResponseLock.Unlock((RmiID)27160, true);
            ResDeleteFriendCallback(error_result);
            ResDeleteFriendCallback = null;
            return true;
        }

        /// <summary>
        /// Has no payload: the arrival of the response is the whole signal passed to the callback.
        /// </summary>
        public bool ResClearIsNewFromFriend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            ResponseLock.Unlock((RmiID)27161, true);
            ResClearIsNewFromFriendCallback();
            ResClearIsNewFromFriendCallback = null;
            return true;
        }

        /// <summary>
        /// Hands the error, the friend index, the point amount and remain_time to the callback. The
        /// callback's friend index parameter is an int, so the long index is cast before the call.
        /// </summary>
        public bool ResSendFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Friend error_result, long friend_hero_idx, int friend_point, int remain_time)
        {
            ResponseLock.Unlock((RmiID)27162, true);
            ResSendFriendPointCallback(error_result, (int)friend_hero_idx, friend_point, remain_time);
            ResSendFriendPointCallback = null;

            return true;
        }

        /// <summary>
        /// Receiving a single friend's point: the error, the friend index (cast to int) and the
        /// point amount go to the callback.
        /// </summary>
        public bool ResReceiveFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Friend error_result, long friend_hero_idx, int friend_point)
        {
            ResponseLock.Unlock((RmiID)27166, true);
            ResReceiveFriendPointCallback(error_result, (int)friend_hero_idx, friend_point);
            ResReceiveFriendPointCallback = null;
            return true;
        }

        /// <summary>
        /// The send-to-all variant carries no friend index, only the point amount and remain_time.
        /// </summary>
        public bool ResSendAllFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Friend error_result, int friend_point, int remain_time)
        {
            ResponseLock.Unlock((RmiID)27163, true);
            ResSendAllFriendPointCallback(error_result, friend_point, remain_time);
            ResSendAllFriendPointCallback = null;
            return true;
        }

        /// <summary>
        /// The receive-from-all variant passes only the error and the point amount.
        /// </summary>
        public bool ResReceiveAllFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Friend error_result, int friend_point)
        {
            ResponseLock.Unlock((RmiID)27167, true);
            ResReceiveAllFriendPointCallback(error_result, friend_point);
            ResReceiveAllFriendPointCallback = null;
            return true;
        }

        /// <summary>
        /// The search results are passed through unfiltered, unlike the friend lists above, so
        /// entries with HIDX &lt;= 0 reach the callback.
        /// </summary>
        public bool ResFindFriendByName(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Friend error_result, List<Shared.FriendData> friend_data)
        {
            ResponseLock.Unlock((RmiID)27165, true);
            ResFindFriendByNameCallback(error_result, friend_data);
            ResFindFriendByNameCallback = null;
            return true;
        }

        /// <summary>
        /// Hands the connection data list to the stored callback, then clears it.
        /// </summary>
        public bool ResGetConnectDatas(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List< HeroConnectData> hero_connected_datas)
        {
            ResponseLock.Unlock((RmiID)27288, true);
            ResGetConnectDatasCallback(hero_connected_datas);
            ResGetConnectDatasCallback = null;
            return true;
        }

        /// <summary>
        /// The stored callback runs and is cleared before WingUpdate applies the list, so anything
        /// it reads from Wing still reflects the previous wing data.
        /// </summary>
        public bool ResWingList(HostID remote, RmiContext rmiContext, List<WingData> item_list)
        {
            ResponseLock.Unlock((RmiID)27266, true);
            ResItemListInWingCollectionCabllack();
            ResItemListInWingCollectionCabllack = null;

            // The response and the push both pass false, so both paths update wings the same way.
            PO.Logic.Wing.WingUpdate(item_list, false);

            return true;
        }

        /// <summary>
        /// Pushed wing list: no lock, and the same WingUpdate call as ResWingList.
        /// </summary>
        public bool Send_WingList(HostID remote, RmiContext rmiContext, List<WingData> item_list)
        {
            PO.Logic.Wing.WingUpdate(item_list, false);
            return true;
        }

        /// <summary>
        /// The enchanted wing and the hero's ether value go only to the callback; Wing is not
        /// called here.
        /// </summary>
        public bool ResEnchantWing(HostID remote, RmiContext rmiContext, WingData wingData, int heroEther)
        {
            ResponseLock.Unlock((RmiID)27268, true);
            ResEnchantWingCallback(wingData, heroEther);
            ResEnchantWingCallback = null;
            return true;
        }

        /// <summary>
        /// Equip returns a wing list that is forwarded to its own one-shot callback.
        /// </summary>
        public bool ResEquipWing(HostID remote, RmiContext rmiContext, List<WingData> itemList)
        {
            ResponseLock.Unlock((RmiID)27270, true);
            ResEquipWingCallback(itemList);
            ResEquipWingCallback = null;
            return true;
        }

        /// <summary>
        /// Unequip mirrors equip, with its own lock id and callback.
        /// </summary>
        public bool ResUnEquipWing(HostID remote, RmiContext rmiContext, List<WingData> itemList)
        {
            ResponseLock.Unlock((RmiID)27271, true);
            ResUnEquipWingCallback(itemList);
            ResUnEquipWingCallback = null;
            return true;
        }

        /// <summary>
        /// The promoted wing, item data and cost data are all handed to the callback in one call,
        /// then the callback is cleared.
        /// </summary>
        public bool ResPromotionWing(HostID remote, RmiContext rmiContext, WingData wingData, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock((RmiID)27269, true);
            ResPromotionWingCallback(wingData, itemDatas, costDatas);
            ResPromotionWingCallback = null;
            return true;
        }

        /// <summary>
        /// Keyed by actor unit index rather than hero index; Wing decides which unit's equipped
        /// wing to update.
        /// </summary>
        public bool Send_SyncEquippedWing(HostID remote, RmiContext rmiContext, int actorUnitIdx, WingData equippedWingData)
        {
            PO.Logic.Wing.Receive_SyncEquippedWing(actorUnitIdx, equippedWingData);
            return true;
        }

        /// <summary>
        /// Hands the full quest list to the one-shot callback.
        /// </summary>
        public bool ResQuestList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.HeroQuestData> quest_datas)
        {
            ResponseLock.Unlock((RmiID)27006, true);
            ResQuestListCallback(quest_datas);
            ResQuestListCallback = null;
            return true;
        }

        /// <summary>
        /// Pushes updated quests and a list of IntPair removals in one message, so Quest receives
        /// both together.
        /// </summary>
        public bool SendQuestList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.HeroQuestData> questDatas, System.Collections.Generic.List<Shared.IntPair> removes)
        {
            PO.Logic.Quest.Received_QuestList(questDatas, removes);
            return true;
        }

        /// <summary>
        /// Passes the error, quest type byte and quest param id to the callback so it can tell
        /// which quest the result belongs to.
        /// </summary>
        public bool ResQuestStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Quest error, byte questType, int questPParamID)
        {
            ResponseLock.Unlock((RmiID)27007, true);
            ResQuestStartCallback(error, questType, questPParamID);
            ResQuestStartCallback = null;
            return true;
        }

        /// <summary>
        /// Only an error code comes back; the callback interprets it.
        /// </summary>
        public bool ResQuestComplete(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Quest error)
        {
            ResponseLock.Unlock((RmiID)27008, true);
            ResQuestCompleteCallback(error);
            ResQuestCompleteCallback = null;
            return true;
        }

        /// <summary>
        /// Returns the error, quest data and item data to a callback that is cleared afterwards.
        /// </summary>
        public bool ResQuickClearQuest(HostID remote, RmiContext rmiContext, Error_Quest error, List<HeroQuestData> questData, List<ItemData> itemData)
        {
            ResponseLock.Unlock((RmiID)27008, true);
            ResQuickClearQuestCallback(error, questData, itemData);
            ResQuickClearQuestCallback = null;
            return true;
        }

        /// <summary>
        /// Has no payload: the callback is called with no arguments and then cleared.
        /// </summary>
        public bool ResQuestGiveUp(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            ResponseLock.Unlock((RmiID)27009, true);
            ResQuestGiveUpCallback();
            ResQuestGiveUpCallback = null;
            return true;
        }

        /// <summary>
        /// The callback is invoked but not cleared, so it remains set for later gimmick responses.
        /// </summary>
        public bool ResGimmick(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            ResponseLock.Unlock((RmiID)27013, true);
            ResGimmickCallback();
            return true;
        }

        /// <summary>
        /// Has no payload: the response itself is the signal, and Quest.Res_NpcTalk is called
        /// directly instead of a callback.
        /// </summary>
        public bool ResQuestNPCTalk(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            ResponseLock.Unlock((RmiID)27014, true);
            PO.Logic.Quest.Res_NpcTalk();
            return true;
        }

        /// <summary>
        /// The error result, target map id and spawn point name go to the callback together.
        /// </summary>
        public bool ResQuestMoveZone(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult error_result, int mapID, string spawnPointName)
        {
            ResponseLock.Unlock((RmiID)27011, true);
            ResQuestMoveZoneCallback(error_result, mapID, spawnPointName);
            ResQuestMoveZoneCallback = null;
            return true;
        }

        /// <summary>
        /// Carries no error code, only the map param id and Unity position and direction vectors,
        /// which are passed to the callback.
        /// </summary>
        public bool ResQuestReturnZone(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int mapPParamID, UnityEngine.Vector3 position, UnityEngine.Vector3 direction)
        {
            ResponseLock.Unlock((RmiID)27012, true);
            ResQuestReturnZoneCallback(mapPParamID, position, direction);
            ResQuestReturnZoneCallback = null;
            return true;
        }

        /// <summary>
        /// The two calls run in this order: the item list is delivered first, then the done step
        /// runs, so it runs after the items have been handed over.
        /// </summary>
        public bool ResItemListInWarehouse(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> item_list)
        {
            ResponseLock.Unlock((RmiID)27078, true);

            PO.Logic.WareHouse.ReceiveItemListInWarehouse(item_list);
            PO.Logic.WareHouse.ReceiveDoneItemListInWarehouse();

            return true;
        }

        /// <summary>
        /// A single move's updated items go directly to WareHouse.
        /// </summary>
        public bool ResMoveItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> update_item_list)
        {
            ResponseLock.Unlock((RmiID)27079, true);
            PO.Logic.WareHouse.ReceivedMoveItem(update_item_list);
            return true;
        }

        /// <summary>
        /// WareHouse is only told that the multi-move finished. The changed items go through the
        /// same optional update callback that Send_UpdateItemDataList uses and are dropped if no
        /// callback is set.
        /// </summary>
        public bool ResMultiMoveItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> update_item_list)
        {
            ResponseLock.Unlock((RmiID)27081, true);

            PO.Logic.WareHouse.ReceivedMultiMoveItem();

            if (Send_UpdateItemDataListCallback != null)
            {
                Send_UpdateItemDataListCallback(update_item_list);
            }

            return true;
        }

        /// <summary>
        /// Stackable moves have their own WareHouse handler but the same unlock-then-forward order.
        /// </summary>
        public bool ResMoveItem_Stackable(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> update_item_list)
        {
            ResponseLock.Unlock((RmiID)27080, true);
            PO.Logic.WareHouse.ReceivedMoveItem_Stackable(update_item_list);
            return true;
        }

        /// <summary>
        /// The callback is null-checked and not cleared: if it is missing, the cost data is
        /// ignored, and if it is set, it keeps serving later expansion responses.
        /// </summary>
        public bool ResExtandItemStorage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> cost_datas)
        {
            ResponseLock.Unlock((RmiID)27082, true);
            if (ResExtandItemStorageCallback != null)
            {
                ResExtandItemStorageCallback(cost_datas);
            }
            return true;
        }

        /// <summary>
        /// A pushed item update reaches the same optional callback as the multi-move response; with
        /// no callback set, the update is discarded.
        /// </summary>
        public bool Send_UpdateItemDataList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> update_item_list)
        {
            if (Send_UpdateItemDataListCallback != null)
            {
                Send_UpdateItemDataListCallback(update_item_list);
            }
            return true;
        }

        /// <summary>
        /// The error, members, party uidx and party settings are handed to Party in a single call.
        /// </summary>
        public bool ResGetPartyInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error_result, List<Shared.PartyMemberData> party_member_datas, int partyUIDX, Shared.PartyInfoBase partyInfoBase)
        {
            ResponseLock.Unlock((RmiID)27042, true);
            PO.Logic.Party.ReceiveGetPartyInfo(error_result, party_member_datas, partyUIDX, partyInfoBase);
            return true;
        }

        /// <summary>
        /// Pushed member updates include the reason; the trailing argument is passed here as a
        /// constant true.
        /// </summary>
        public bool Send_UpdatePartyMemberDatas(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.PartyUpdateType updateReason, List<Shared.PartyMemberData> party_member_datas, int partyUIDX)
        {
            PO.Logic.Party.Received_UpdatePartyMemberDatas(updateReason, party_member_datas, partyUIDX, true);
            return true;
        }

        /// <summary>
        /// The invite result comes with a joinable party index alongside the error code.
        /// </summary>
        public bool ResInviteToParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error_result, int joinable_part_idx)
        {
            ResponseLock.Unlock((RmiID)27123, true);
            PO.Logic.Party.ReceiveInviteToParty(error_result, joinable_part_idx);
            return true;
        }

        /// <summary>
        /// Push of an invite, carrying the other hero's zone data, to Party.
        /// </summary>
        public bool Send_InviteToParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.HeroZoneData applicant_hero_zone_data)
        {
            PO.Logic.Party.Receive_SendInviteToParty(applicant_hero_zone_data);
            return true;
        }

        /// <summary>
        /// The join result error goes straight to Party.
        /// </summary>
        public bool ResJoinToParty(HostID remote, RmiContext rmiContext, Error_Party party_sys_msg)
        {
            ResponseLock.Unlock((RmiID)27125, true);
            PO.Logic.Party.ReceiveJoinToParty(party_sys_msg);
            return true;
        }

        /// <summary>
        /// Push of a join request, carrying the target hero's zone data.
        /// </summary>
        public bool Send_JoinToParty(HostID remote, RmiContext rmiContext, HeroZoneData target_hero_zone_data)
        {
            PO.Logic.Party.Receive_SendJoinToParty(target_hero_zone_data);
            return true;
        }

        /// <summary>
        /// The join flag and receive type byte travel with the error so Party can tell which
        /// refusal this answers.
        /// </summary>
        public bool ResRefuseToParty(HostID remote, RmiContext rmiContext, Error_Party error_result, bool join, byte receiveType)
        {
            ResponseLock.Unlock((RmiID)27127, true);
            PO.Logic.Party.ReceiveRefuseToParty(error_result, join, receiveType);
            return true;
        }

        /// <summary>
        /// Pushed refusal, carrying the same join flag and type plus the other hero's name.
        /// </summary>
        public bool Send_RefuseToParty(HostID remote, RmiContext rmiContext, bool join, byte receiveType, string targetName)
        {
            PO.Logic.Party.Receive_SendRefuseToParty(join, receiveType, targetName);
            return true;
        }

        /// <summary>
        /// The accept result includes bChannelMove, which is passed on unchanged.
        /// </summary>
        public bool ResAcceptToParty(HostID remote, RmiContext rmiContext, Error_Party error_result, bool join, bool bChannelMove)
        {
            ResponseLock.Unlock((RmiID)27129, true);
            PO.Logic.Party.ReceiveAcceptToParty(error_result, join, bChannelMove);
            return true;
        }

        /// <summary>
        /// The leave result error goes straight to Party.
        /// </summary>
        public bool ResLeaveFromParty(HostID remote, RmiContext rmiContext, Error_Party error_result)
        {
            ResponseLock.Unlock((RmiID)27130, true);
            PO.Logic.Party.ReceiveLeaveFromParty(error_result);            
            return true;
        }

        /// <summary>
        /// The owner turnover result error goes to Party.
        /// </summary>
        public bool ResTurnOverPartyOwner(HostID remote, RmiContext rmiContext, Error_Party error_result)
        {
            ResponseLock.Unlock((RmiID)27131, true);
            PO.Logic.Party.ReceiveTurnOverPartyOwner(error_result);
            return true;
        }

        /// <summary>
        /// The expel result error goes to Party.
        /// </summary>
        public bool ResExpelFromParty(HostID remote, RmiContext rmiContext, Error_Party error_result)
        {
            ResponseLock.Unlock((RmiID)27132, true);
            PO.Logic.Party.ReceiveExpelFromParty(error_result);
            return true;
        }

        /// <summary>
        /// Recommended heroes and the party message are forwarded together.
        /// </summary>
        public bool ResGetRecommendPartyHero(HostID remote, RmiContext rmiContext, Error_Party party_sys_msg, List<PartyHeroRecommendData> party_hero_recommend_data_list)
        {
            ResponseLock.Unlock((RmiID)27133, true);
            PO.Logic.Party.ReceiveGetRecommendPartyHero(party_sys_msg, party_hero_recommend_data_list);
            return true;
        }

        /// <summary>
        /// Search-by-name results share the recommend data type and are passed on unfiltered.
        /// </summary>
        public bool ResFindPartyHeroByName(HostID remote, RmiContext rmiContext, Error_Party party_sys_msg, List<Shared.PartyHeroRecommendData> party_hero_recommend_data_list)
        {
            ResponseLock.Unlock((RmiID)27134, true);
            PO.Logic.Party.ReceiveFindPartyHeroByName(party_sys_msg, party_hero_recommend_data_list);
            return true;
        }

        /// <summary>
        /// A recommended party list with its message goes to Party.
        /// </summary>
        public bool ResGetRecommendParty(HostID remote, RmiContext rmiContext, Error_Party party_sys_msg, List<PartyInfoData> party_data_info_list)
        {
            ResponseLock.Unlock((RmiID)27135, true);
            PO.Logic.Party.ReceiveGetRecommendParty(party_sys_msg, party_data_info_list);
            return true;
        }

        /// <summary>
        /// Party lists found by comment go to ReceiveFindPartyByComment.
        /// </summary>
        public bool ResGetRecommendPartyByComment(HostID remote, RmiContext rmiContext, Error_Party party_sys_msg, List<PartyInfoData> party_data_info_list)
        {
            ResponseLock.Unlock((RmiID)27136, true);
            PO.Logic.Party.ReceiveFindPartyByComment(party_sys_msg, party_data_info_list);
            return true;
        }

        /// <summary>
        /// Only the settings result code comes back; the settings themselves arrive through
        /// Send_PartySettingData.
        /// </summary>
        public bool ResPartySetting(HostID remote, RmiContext rmiContext, Error_Party party_sys_msg)
        {
            ResponseLock.Unlock((RmiID)27137, true);
            PO.Logic.Party.ReceivePartySetting(party_sys_msg);
            return true;
        }

        /// <summary>
        /// Pushed party settings are forwarded to Party.
        /// </summary>
        public bool Send_PartySettingData(HostID remote, RmiContext rmiContext, PartyInfoBase party_info_base)
        {
            PO.Logic.Party.SendPartySettingData(party_info_base);
            return true;
        }

        /// <summary>
        /// A per-member status snapshot (level, HP, max HP, zone, position and battle power) keyed
        /// by heroIDX and forwarded as is.
        /// </summary>
        public bool Send_SyncPartyMember(HostID remote, RmiContext rmiContext, long heroIDX, short level, int curHP, int maxHP, int zonePParamID, UnityEngine.Vector3 position, int battlePower)
        {
            PO.Logic.Party.Send_SyncPartyMember(heroIDX, level, curHP, maxHP, zonePParamID, position, battlePower);
            return true;
        }

        /// <summary>
        /// An elite dungeon entry prompt push, carrying the hero, map type, zone link and entry
        /// type.
        /// </summary>
        public bool SendEliteDungeonEnterAsk(HostID remote, RmiContext rmiContext, long hero_idx, byte map_Type, int zone_link_id, EliteDungeon_EnterType enterType)
        {
            PO.Logic.EliteDungeon.Receive_SendEliteDungeonAsk(hero_idx, map_Type, zone_link_id, enterType);
            return true;
        }

        /// <summary>
        /// The answer push adds the accept type to the same identifying fields.
        /// </summary>
        public bool SendEliteDungeonAnswer(HostID remote, RmiContext rmiContext, long hero_idx, byte map_Type, int zonePParamID, EliteDungeon_EnterType enterType, EliteDungeon_AcceptType bAccept)
        {
            PO.Logic.EliteDungeon.Receive_SendEliteDungeonAnswer(hero_idx, map_Type, zonePParamID, enterType, bAccept);
            return true;
        }

        /// <summary>
        /// The cancel push identifies the dungeon by map type and zone link only.
        /// </summary>
        public bool SendEliteDungeonCancel(HostID remote, RmiContext rmiContext, byte map_Type, int zone_link_id)
        {
            PO.Logic.EliteDungeon.Receive_SendEliteDungeon_Cancel(map_Type, zone_link_id);
            return true;
        }

        /// <summary>
        /// The EliteDungeon receive handler gets the address (ip and port) together with the zone
        /// link, zone, hero and unit ids.
        /// </summary>
        public bool SendEnterEliteDungeon(HostID remote, RmiContext rmiContext, string ip, int port, int zone_link_id, int zone_idx, long hero_idx, int unit_idx)
        {
            PO.Logic.EliteDungeon.Receive_SendEnterEliteDungeon(ip, port, zone_link_id, zone_idx, hero_idx, unit_idx);
            return true;
        }

        /// <summary>
        /// Elite results: the match id string, a clear-rank byte, play time and per-participant
        /// results.
        /// </summary>
        public bool SendEliteDungeonResult(HostID remote, RmiContext rmiContext, string guid_matchid, byte clear_rank_type, int play_time, List<EliteDungeonResult> result_datas )
        {
            PO.Logic.EliteDungeon.Receive_SendEliteDungeon_Result(guid_matchid, clear_rank_type, play_time, result_datas );
            return true;
        }

        /// <summary>
        /// Event dungeon results have the same parameter shape as elite results but are routed to
        /// EventDungeon.
        /// </summary>
        public bool SendEventDungeonResult(HostID remote, RmiContext rmiContext, string guid_matchid, byte clear_rank_type, int play_time, List<EventDungeonResult> result_datas )
        {
            PO.Logic.EventDungeon.Receive_SendEventDungeon_Result( guid_matchid, clear_rank_type, play_time, result_datas  );
            return true;
        }


        /// <summary>
        /// Matching cancel carries only the party uidx.
        /// </summary>
        public bool SendEliteDungeonMatchingCancel(HostID remote, RmiContext rmiContext, int party_uidx)
        {
            PO.Logic.EliteDungeon.Receive_SendEliteDungeonMatchingCancel(party_uidx);
            return true;
        }

        /// <summary>
        /// The mode state and remaining seconds are forwarded together.
        /// </summary>
        public bool Send_EliteDungeon_Progress_State(HostID remote, RmiContext rmiContext, EliteDungeon_ModeState nState, int nRemainSec)
        {
            PO.Logic.EliteDungeon.Receive_SendEliteDungeonProgressState(nState, nRemainSec);
            return true;

        }


        /// <summary>
        /// The wave level and wave state go to EliteDungeon's wave handler.
        /// </summary>
        public bool Send_EliteDungeon_WaveInfo(HostID remote, RmiContext rmiContext, int waveLevel, EliteDungeon_WaveState nState)
        {
            PO.Logic.EliteDungeon.Received_EliteDungeon_WaveInfo( waveLevel, nState);
            return true;
        }



        /// <summary>
        /// The callback runs and is cleared before Achievement receives the list, so the callback
        /// sees the previous achievement state.
        /// </summary>
        public bool ResGetAchievementList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.AchievementData> achievement_data_list)
        {
            ResponseLock.Unlock((RmiID)27043, true);
            ResGetAchievementListCallback();
            ResGetAchievementListCallback = null;

            PO.Logic.Achievement.Received_AchievementList(achievement_data_list);

            return true;
        }

        /// <summary>
        /// The is_post flag, costs, item updates and title id go only to the callback; Achievement
        /// is not called here.
        /// </summary>
        public bool ResGetAchievementReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool is_post, System.Collections.Generic.List<Shared.CostData> cost_datas, System.Collections.Generic.List<Shared.ItemData> update_item_list,int rewardTitleID)
        {
            ResponseLock.Unlock((RmiID)27105, true);

            ResGetAchievementRewardCallback(is_post, cost_datas, update_item_list ,rewardTitleID);
            ResGetAchievementRewardCallback = null;

            return true;
        }

        /// <summary>
        /// The push path ends in the same Received_AchievementList call as the response, without a
        /// lock or callback.
        /// </summary>
        public bool Send_UpdateAchievementList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.AchievementData> achievement_data_list)
        {
            PO.Logic.Achievement.Received_AchievementList(achievement_data_list);

            return true;
        }
    }
}
