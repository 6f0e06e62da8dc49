/*
 * Handles incoming server-to-client RMI messages for achievements, events, mail, advertising,
 * costumes, the hall of heroes, hero levels, rides, fairies and agents. Most reply handlers follow
 * one pattern: release the ResponseLock entry for their GameS2C.Common id, sometimes hand the
 * payload to a PO.Logic manager, then invoke the matching callback field once and set it to null,
 * so each registered callback serves one reply. Most handlers named Send_ are server pushes with
 * no lock or callback that forward the payload to a logic class. Every handler returns true to the
 * RMI layer, including the early-return failure paths.
 */
using UnityEngine;

using Nettention.Proud;

using PParam3;

using Shared;

using System;
using System.Collections.Generic;

using PO;
using PO.Logic;

namespace PO.Network
{
    using MailData = Shared.MailData;
    using ServerMailData = Shared.ServerMailData;
    public sealed partial class GameReceiver : IReceiver
    {
        #region Achievement
        /// <summary>
        /// Achievement list reply: the list goes to Achievement.Received_AchievementList before the
        /// callback runs, so whatever that call updates is already updated when the callback reads
        /// it. The braces around the callback only form a scope.
        /// </summary>
        public bool Res_GetAchievementList_OneDay(HostID remote, RmiContext rmiContext, List<AchievementData> datas)
        {
            // The lock is released before any other step, so it is already freed even if the logic
            // call or the callback below throws.
            ResponseLock.Unlock(GameS2C.Common.Res_GetAchievementList_OneDay, true);

            PO.Logic.Achievement.Received_AchievementList(datas);
            {
                // The callback field is invoked with no null check, so the matching request must
                // have registered it before this reply arrives. Clearing it afterwards makes it
                // one-shot.
                ResGetAchievementListOneDayCallback();
                ResGetAchievementListOneDayCallback = null;
            }

            return true;
        }
        #endregion

        #region AttendEvent
        /// <summary>
        /// The attendance list is passed straight to the callback and nothing is stored here.
        /// </summary>
        public bool ResGetEventAttendInfos(HostID remote, RmiContext rmiContext, List<EventAttendData> attends)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetEventAttendInfos, true);

            ResGetEventAttendInfosCallback(attends);
            ResGetEventAttendInfosCallback = null;

            return true;
        }

        /// <summary>
        /// Only the Error_Event code reaches the callback. The handler itself does not inspect it.
        /// </summary>
        public bool ResReceiveEventAttendReward(HostID remote, RmiContext rmiContext, Error_Event error)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ReceiveEventAttendReward, true);

            ResReceiveEventAttendRewardCallback(error);
            ResReceiveEventAttendRewardCallback = null;

            return true;
        }
        #endregion

        #region EventConnectedTime
        /// <summary>
        /// remainTime is forwarded unchanged together with the list.
        /// </summary>
        public bool ResGetEventConnectedTimeInfo(HostID remote, RmiContext rmiContext, List<EventConnectedTimeData> infos, int remainTime)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetEventConnectedTimeInfo, true);

            ResGetEventConnectedTimeInfoCallback(infos, remainTime);

            // The field is cleared only after the callback returns. A callback that stores a new
            // handler in this same field from inside itself would see it overwritten with null
            // here.
            ResGetEventConnectedTimeInfoCallback = null;

            return true;
        }

        public bool ResReceiveConnectedTimeReward(HostID remote, RmiContext rmiContext, Error_Event error)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ReceiveConnectedTimeReward, true);

            ResReceiveConnectedTimeRewardCallback(error);

            ResReceiveConnectedTimeRewardCallback = null;

            return true;
        }
        #endregion

        #region Event_OfflineReward
        /// <summary>
        /// The offline reward query returns an error code and an index. Both are passed on as
        /// received.
        /// </summary>
        public bool ResGetEventOfflineReward(HostID remote, RmiContext rmiContext, Error_Event error, Int32 index)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetEventOfflineReward, true);

            ResGetEventOfflineRewardCallback(error, index);

            ResGetEventOfflineRewardCallback = null;

            return true;
        }

        /// <summary>
        /// Claim result for the offline reward: the error code goes to the callback with nothing
        /// stored here.
        /// </summary>
        public bool ResReceiveEventOfflineReward(HostID remote, RmiContext rmiContext, Error_Event error)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ReceiveEventOfflineReward, true);

            ResReceiveEventOfflineRewardCallback(error);

            ResReceiveEventOfflineRewardCallback = null;

            return true;
        }
        #endregion

        #region Event_MissionInfo
        /// <summary>
        /// The mission list goes only to the callback. The lock, call and clear steps are the same
        /// as in the other replies.
        /// </summary>
        public bool ResGetEventMissionInfo(HostID remote, RmiContext rmiContext, List<EventMissionData> infos)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetEventMissionInfo, true);
            ResGetEventMissionInfoCallback(infos);
            ResGetEventMissionInfoCallback = null;
            return true;
        }

        public bool ResGetEventMissionReward(HostID remote, RmiContext rmiContext, Error_Event error)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetEventMissionReward, true);
            ResGetEventMissionRewardCallback();
            ResGetEventMissionRewardCallback = null;
            return true;
        }

        /// <summary>
        /// This is a server push, not a reply: no lock is released and no callback is used. The
        /// sync list goes straight to Events.Send_UpdateEventMissionSyncDataList.
        /// </summary>
        public bool Send_UpdateEventMissionSyncDataList(HostID remote, RmiContext rmiContext, List<EventMissionSyncData> datas)
        {
            PO.Logic.Events.Send_UpdateEventMissionSyncDataList(datas);
            return true;
        }
        #endregion
        
        #region RefreshShop
        /// <summary>
        /// The callback field is named with Req rather than Res, but it is invoked and cleared in
        /// the same way. Both the remaining-time pairs and the goods list reach it unchanged.
        /// </summary>
        public bool ResGetEventShopInfo(HostID remote, RmiContext rmiContext, List<IntPair> remainTimes, List<EventShopGoods> infos)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetEventShopInfo, true);
            ReqGetEventShopInfoCallback(remainTimes, infos);
            ReqGetEventShopInfoCallback = null;
            return true;
        }

        #endregion
        
        #region JumpingEvent
        /// <summary>
        /// Jumping event status query. On FAILED_ETC the reply is logged and the method returns
        /// before the callback, so that callback is neither invoked nor cleared. Every other code,
        /// including other failure codes, reaches the callback together with isJumping.
        /// </summary>
        public bool ResGetEventJumpingInfo(HostID remote, RmiContext rmiContext,
          Error_Event message, bool  isJumping )
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetEventJumpingInfo, true);

            if (message == Error_Event.FAILED_ETC)
            {
                Logger.error("원인을 알 수 없는 에러, Error Result : {0}", message);
                return true;
            }

            ReqJumpingEventInfoCallback(message, isJumping);
            ReqJumpingEventInfoCallback = null;

            return true;
        }
        
        /// <summary>
        /// The reward reply releases the lock under the Res_JumpingEvent id, so the request side
        /// must lock that same id. JUMPING_EVENT_FAILED is logged and returns early, which leaves
        /// ReqReceiveJumpingRewardCallback set. Any other message goes to the callback, and that is
        /// the only value the callback receives.
        /// </summary>
        public bool ResReceiveJumpingReward(HostID remote, RmiContext rmiContext, JumpingEventMessage message, bool isCostReward)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_JumpingEvent, true);

            if(message == JumpingEventMessage.JUMPING_EVENT_FAILED)
            {
                Logger.error("원인을 알 수 없는 실패, Error Message : {0}", message);
                return true;
            }

            ReqReceiveJumpingRewardCallback(message);
            ReqReceiveJumpingRewardCallback = null;

            return true;
        }
        #endregion JumpingEvent

        #region PurchaseEvent
        /// <summary>
        /// The error code, the toMail flag and the purchased goods record are passed to the
        /// callback unchanged, in that order.
        /// </summary>
        public bool ResPurchasEventShopGoods(HostID remote, RmiContext rmiContext, Error_Event error, bool toMail, EventShopGoods eventShopGoods)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_PurchasEventShopGoods, true);
            ReqPurchasEventShopGoodsCallback(error, toMail, eventShopGoods);
            ReqPurchasEventShopGoodsCallback = null;
            return true;
        }
        #endregion

        #region SpecialEvent

        /// <summary>
        /// The handler does not look at error. Both the error and the attend data list go to the
        /// callback.
        /// </summary>
        public bool Res_GetEventSpecial(HostID remote, RmiContext rmiContext, Error_Event error, List<AttendEventData> datas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetEventSpecial, true);
            Req_GetEventSpecialCallck(error, datas);
            Req_GetEventSpecialCallck = null;
            return true;
        }

        /// <summary>
        /// nextRemainTime comes back with the attend result and is forwarded as is.
        /// </summary>
        public bool Res_AttendEventSpecial(HostID remote, RmiContext rmiContext, Error_Event error , int nextRemainTime)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_AttendEventSpecial, true);
            Req_AttendEventSpecialCallback(error, nextRemainTime);
            Req_AttendEventSpecialCallback = null;
            return true;
        }
        #endregion

        #region PurchaseGoodsCumulateEvent
        /// <summary>
        /// Query reply for the cumulative purchase event: the error, the remaining seconds and the
        /// goods list reach the callback in that order.
        /// </summary>
        public bool Res_GetEventPurchaseGoodsCumulate(HostID remote, RmiContext rmiContext, Error_Event error, Int32 eventRemainTimeSec, List<PurchaseGoodsCumulate> lists)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetEventPurchaseGoodsCumulate, true);
            Res_GetEventPurchaseGoodsCumulateCallback(error, eventRemainTimeSec, lists);
            Res_GetEventPurchaseGoodsCumulateCallback = null;
            
            return true;
        }
        
        /// <summary>
        /// Push form of the same event. Besides the remaining seconds and the goods list it carries
        /// completeIndexLists, and all three go to Events.Send_EventPurchaseGoodsCumulate without a
        /// lock or callback.
        /// </summary>
        public bool Send_EventPurchaseGoodsCumulate(HostID remote, RmiContext rmiContext, Int32 eventRemainTimeSec, List<PurchaseGoodsCumulate> purchaseGoodsCumulateLists, List<Int32> completeIndexLists)
        {
            PO.Logic.Events.Send_EventPurchaseGoodsCumulate(eventRemainTimeSec, purchaseGoodsCumulateLists, completeIndexLists);
            
            return true;
        }
        #endregion

        #region CouponEvent
        /// <summary>
        /// The coupon info reply carries only an error code, which is handed to the callback.
        /// </summary>
        public bool Res_CH_EventCouponInfo(HostID remote, RmiContext rmiContext, Error_Event error)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_CH_EventCouponInfo, true);
            Res_CH_EventCouponInfoCallback(error);
            Res_CH_EventCouponInfoCallback = null;
            return true;
        }


        /// <summary>
        /// The UseCouponResult is passed unchanged to the coupon-use callback.
        /// </summary>
        public bool Res_CH_Use_Item_Coupon(HostID remote, RmiContext rmiContext, UseCouponResult useCouponResult)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_CH_Use_Item_Coupon, true);
            Res_CH_Use_Item_CouponCallback(useCouponResult);
            Res_CH_Use_Item_CouponCallback = null;
            return true;
        }
        #endregion


        #region Newly mail

        /// <summary>
        /// Regular mail, advertise mail and the IntPair total are stored through
        /// Mail.ReceiverMailDataList first. The callback then fires with no arguments, so anything
        /// it needs from this reply must come from what Mail received.
        /// </summary>
        public bool ResGetMailList(HostID remote, RmiContext rmiContext, List<MailData> mailDatas, IntPair totalCount, List<AdvertiseMailData> advertiseMailDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetMailList, true);

            Mail.ReceiverMailDataList(mailDatas, advertiseMailDataList, totalCount);
            {
                ResGetMailListCallback();
                ResGetMailListCallback = null;
            }
            return true;
        }

        /// <summary>
        /// Server mail uses a plain int total where the regular list uses an IntPair. The
        /// store-then-callback order is the same.
        /// </summary>
        public bool ResGetServerMailList(HostID remote, RmiContext rmiContext, List<ServerMailData> mailDatas, int totalCount)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetServerMailList, true);
            Mail.ReceiverServerMailDataList(mailDatas, totalCount);
            ResGetServerMailListCallback();
            ResGetServerMailListCallback = null;
            return true;
        }

        /// <summary>
        /// A single new mail pushed by the server goes to Mail without touching any lock or
        /// callback.
        /// </summary>
        public bool Send_NewMailInfo(HostID remote, RmiContext rmiContext, MailData mail_data)
        {
            Mail.Send_NewMailInfo(mail_data);
            return true;
        }

        /// <summary>
        /// This is the server-mail counterpart of the push above and is handled the same way.
        /// </summary>
        public bool Send_NewServerMailInfo(HostID remote, RmiContext rmiContext, ServerMailData mail_data)
        {
            Mail.Send_NewServerMailInfo(mail_data);
            return true;
        }

        /// <summary>
        /// Receiving one mail returns no payload. The callback only signals that the reply arrived.
        /// </summary>
        public bool ResReceiveMail(HostID remote, RmiContext rmiContext)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ReceiveMail, true);
            ResReceiveMailCallback();
            ResReceiveMailCallback = null;
            return true;
        }

        /// <summary>
        /// Bulk receive returns an ErrorResult and the ids of the mails that succeeded, so a
        /// partial result can arrive. Both are left to the callback.
        /// </summary>
        public bool ResReceiveMail_All(HostID remote, RmiContext rmiContext, ErrorResult errorResult, List<long> successMailIdxs)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ReceiveMail_All, true);
            ResReceiveMailAllCallback(errorResult, successMailIdxs);
            ResReceiveMailAllCallback = null;
            return true;
        }

        /// <summary>
        /// This is the server-mail version of the single receive and also carries no payload.
        /// </summary>
        public bool ResReceiveServerMail(HostID remote, RmiContext rmiContext)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ReceiveServerMail, true);
            ResReceiveServerMailCallback();
            ResReceiveServerMailCallback = null;
            return true;
        }

        /// <summary>
        /// This is the server-mail version of the bulk receive, with the same ErrorResult and
        /// success-id list.
        /// </summary>
        public bool ResReceiveServerMail_All(HostID remote, RmiContext rmiContext, ErrorResult errorResult, List<long> successMailIdxs)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ReceiveServerMail_All, true);
            ResReceiveServerMailAllCallback(errorResult, successMailIdxs);
            ResReceiveServerMailAllCallback = null;
            return true;
        }
        #endregion

        #region Advertise

        /// <summary>
        /// The advertise info reply carries an AdvertiseMessage status and the ad data list, both
        /// passed to the callback.
        /// </summary>
        public bool Res_GetAdvertiseInfo(HostID remote, RmiContext rmiContext, AdvertiseMessage message, List<AdvertiseData> advertiseDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetAdvertiseInfo, true);
            Res_GetAdvertiseInfoCallback(message, advertiseDataList);
            Res_GetAdvertiseInfoCallback = null;
            return true;
        }

        /// <summary>
        /// The adSerialKey from the server is forwarded to the callback unchanged, together with
        /// the status message.
        /// </summary>
        public bool Res_StartAdvertise(HostID remote, RmiContext rmiContext, AdvertiseMessage message, int adSerialKey)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_StartAdvertise, true);
            Res_StartAdvertiseCallback(message, adSerialKey);
            Res_StartAdvertiseCallback = null;
            return true;
        }

        /// <summary>
        /// The end-of-ad reply returns the status and a single updated AdvertiseData.
        /// </summary>
        public bool Res_EndAdvertise(HostID remote, RmiContext rmiContext, AdvertiseMessage message, AdvertiseData advertiseData)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EndAdvertise, true);
            Res_EndAdvertiseCallback(message, advertiseData);
            Res_EndAdvertiseCallback = null;
            return true;
        }

        /// <summary>
        /// The choice info reply returns the status and the list of choice entries.
        /// </summary>
        public bool Res_GetAdvertiseChoiceInfo(HostID remote, RmiContext rmiContext, AdvertiseMessage message, List<AdvertiseChoiceData> choiceDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetAdvertiseChoiceInfo, true);
            Res_GetAdvertiseChoiceInfoCallback(message, choiceDataList);
            Res_GetAdvertiseChoiceInfoCallback = null;
            return true;
        }

        /// <summary>
        /// The reply form of the skip data goes to a callback. The pushed form below goes to
        /// AdReward instead, so the two paths feed different consumers.
        /// </summary>
        public bool Res_AdvertiseSkipData(HostID remote, RmiContext rmiContext, AdvertiseSkipMessage skipMessage, AdvertiseSkipData adSkipData)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_AdvertiseSkipData, true);
            Res_AdvertiseSkipDataCallback(skipMessage, adSkipData);
            Res_AdvertiseSkipDataCallback = null;
            return true;
        }

        /// <summary>
        /// Server push: the skip data is passed to AdReward.Send_AdvertiseSkipData with no lock or
        /// callback.
        /// </summary>
        public bool Send_AdvertiseSkipData(HostID remote, RmiContext rmiContext, AdvertiseSkipData adSkipData)
        {
            PO.Logic.AdReward.Send_AdvertiseSkipData(adSkipData);
            return true;
        }

        #endregion


        // 코스튬 /** 시작 **/

        public bool ResGetCostumeList(HostID remote, RmiContext rmiContext, List<CostumeData> costume_data_list)
        {
            // The new list is passed to Costume before the callback runs, so code inside the
            // callback sees the costume data from this reply.
            ResponseLock.Unlock(GameS2C.Common.Res_GetCostumeList, true);

            // This is the same Costume.Send_CostumeList entry point as the pushed Send_CostumeList
            // below, so requested and pushed lists update costume data the same way.
            PO.Logic.Costume.Send_CostumeList(costume_data_list);

            ResGetCostumeListCallback();
            ResGetCostumeListCallback = null;

            return true;
        }

        /// <summary>
        /// Server push of the costume list: it takes the same path as the reply above but has no
        /// lock or callback.
        /// </summary>
        public bool Send_CostumeList(HostID remote, RmiContext rmiContext, List<CostumeData> costume_data_list)
        {
            PO.Logic.Costume.Send_CostumeList(costume_data_list);

            return true;
        }

        /// <summary>
        /// Activation returns the costume plus the changed items and costs. None of it is stored
        /// here; all of it is passed to the callback.
        /// </summary>
        public bool ResActiveCostume(HostID remote, RmiContext rmiContext, CostumeData costumeData, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ActiveCostume, true);

            ResActiveCostumeCallback(costumeData, itemDatas, costDatas);
            ResActiveCostumeCallback = null;
            

            return true;
        }

        /// <summary>
        /// Enchant uses the same payload shape as activation and the same callback-only handling.
        /// </summary>
        public bool ResEnchantCostume(HostID remote, RmiContext rmiContext, CostumeData costumeData, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EnchantCostume, true);

            ResEnchantCostumeCallback(costumeData, itemDatas, costDatas);
            ResEnchantCostumeCallback = null;

            return true;
        }

        /// <summary>
        /// The equip reply passes the returned costume list to the callback only.
        /// </summary>
        public bool ResEquipCostume(HostID remote, RmiContext rmiContext, List<CostumeData> costume_data_list)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EquipCostume, true);

            ResEquipCostumeCallback(costume_data_list);
            ResEquipCostumeCallback = null;

            return true;
        }

        /// <summary>
        /// The unequip reply is handled the same way as equip.
        /// </summary>
        public bool ResUnEquipCostume(HostID remote, RmiContext rmiContext, List<CostumeData> costume_data_list)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_UnEquipCostume, true);
            
            ResUnEquipCostumeCallback(costume_data_list);
            ResUnEquipCostumeCallback = null;

            return true;
        }

        /// <summary>
        /// The equipped costume and items for the given actorUnitIdx are forwarded to
        /// Costume.Send_EquippedCostume with no lock or callback.
        /// </summary>
        public bool Send_EquippedCostume(HostID remote, RmiContext rmiContext, int actorUnitIdx, CostumeData equippedCoustume, List<ItemData> equippedItems)
        {
            PO.Logic.Costume.Send_EquippedCostume(actorUnitIdx, equippedCoustume, equippedItems);

            return true;
        }


        // 코스튬 /** 끝 **/

        // 명예의 전당 /** 시작 **/

        public bool ResHollOfHeros(HostID remote, RmiContext rmiContext, HollOfHerosData hallOfHeroData)
        {
            // The hall of heroes data goes only to the callback.
            ResponseLock.Unlock(GameS2C.Common.Res_HollOfHeros, true);

            ResHollOfHerosCallback(hallOfHeroData);
            ResHollOfHerosCallback = null;
            

            return true;
        }

        /// <summary>
        /// The awaken reward reply returns an error code with the changed items and costs, all
        /// passed to the callback.
        /// </summary>
        public bool ResReceiveAwakenReward(HostID remote, RmiContext rmiContext, Error_HollOfHeros error, List<ItemData> itemDataList, List<CostData> costDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ReceiveAwakenReward, true);

            ResReceiveAwakenRewardCallback(error, itemDataList, costDataList);
            ResReceiveAwakenRewardCallback = null;
            

            return true;
        }

        /// <summary>
        /// exp and levelup come back with the error code after the awaken bonus exp is used, and
        /// all three are forwarded.
        /// </summary>
        public bool ResUseAwakenBonusExp(HostID remote, RmiContext rmiContext, Error_HollOfHeros error, int exp, bool levelup)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_UseAwakenBonusExp, true);

            ResUseAwakenBonusExpCallback(error, exp, levelup);
            ResUseAwakenBonusExpCallback = null;
            

            return true;
        }

        /// <summary>
        /// Pushed awaken state: level, the long exp, the low and high reward amounts and bonus exp
        /// are passed in this order to HallOfHero.ReceiveAwakenInfo.
        /// </summary>
        public bool SendAwakenInfo(HostID remote, RmiContext rmiContext, int level, long exp, int rewardLowAmount, int rewardHighAmount, int bonusExp)
        {

            PO.Logic.HallOfHero.ReceiveAwakenInfo(level, exp, rewardLowAmount, rewardHighAmount, bonusExp);

            return true;
        }

        // 명예의 전당 /** 끝 **/

        // 영웅 /** 시작 **/
        public bool Send_UpdateExpAndLevel(HostID remote, RmiContext rmiContext, ExpLevelData exp_level_data)
        {
            // Level push. For the current unit only, and only once the exp-table threshold is
            // reached, it rebuilds the beyond stats. Then, for any unit, it forwards the data to
            // PowerSaveMode and Heroes. The main hero and its stat are read before the ObjectIdx
            // check, so a main hero must exist even when the push is for another unit.
            HeroRef myActortRef = SingletonMB<World>.Instance.getMainHero();

            UnitStat myActorStat = myActortRef.get().getStat();

            // This is the level before the update, read from the hero's current stat.
            Int32 tmpBeforelevel = (Int32)myActorStat.getStat(PParamData_One._ID_StatInfo.STAT_Level);
            // The new total level adds the beyond part to the hero level. For example, HeroLevel
            // 100 and BeyondLevel 3 give 103.
            Int32 tmpNewLevel = exp_level_data.HeroLevel + exp_level_data.BeyondLevel;

            // The number of exp table entries is used below as the level threshold for beyond
            // stats.
            Dictionary<Int32, PParamData_One.Data_ExpTable> tmpData = PParam.Instance.GetAllData_ExpTable();

            // The stat rebuild applies only when the push is for the account's current unit.
            if (exp_level_data.ObjectIdx == Singleton<Account>.Instance.CurrentUnitIdx)
            {
                // Both the incoming HeroLevel and the previous level must be at least the entry
                // count. With 100 entries, HeroLevel 99 skips the block, while HeroLevel 100 with
                // a previous level of 105 enters it.
                if (exp_level_data.HeroLevel >= tmpData.Count && tmpBeforelevel >= tmpData.Count)
                {
                    PParamData_One.Data_Hero BaseData = PParam.Instance.GetData_Hero(myActortRef.get().PParamID);

                    // Level went down. For example, with count 100, before 105 and new 103,
                    // AddOrSubBeyondStat is called with 5 and false, then with 3 and true, so the
                    // beyond part follows the drop from 5 to 3 levels above the threshold.
                    if (tmpNewLevel < tmpBeforelevel)
                    {
                        // Only this branch writes STAT_Level into the stat object before handing
                        // that object to the hero.
                        myActorStat.setStat(PParamData_One._ID_StatInfo.STAT_Level, tmpNewLevel);
                        myActorStat.AddOrSubBeyondStat((PParamData_One._ID_BaseStat)BaseData.BaseStatID, tmpBeforelevel - tmpData.Count, false);
                        myActorStat.AddOrSubBeyondStat((PParamData_One._ID_BaseStat)BaseData.BaseStatID, tmpNewLevel - tmpData.Count, true);

                        // The hero and its battle power each receive a separate clone() result of
                        // the adjusted stat.
                        myActortRef.get().setStat(myActorStat.clone());
                        myActortRef.get().InitBattlePowerStat(myActorStat.clone());
                        myActortRef.get().setLevel(tmpNewLevel, true);
                        // Only the lowering branch sets the original level. The Int16 cast wraps
                        // any level above 32767 to a negative value.
                        myActortRef.get().SetOriginalLevel((Int16)tmpNewLevel);
                    }
                    else if (tmpNewLevel > tmpBeforelevel)
                    {
                        // Level went up. For example, with count 100, before 102 and new 106, the
                        // calls are 2 with false, then 6 with true. STAT_Level and the original
                        // level are not written here; setLevel below carries the new level.
                        myActorStat.AddOrSubBeyondStat((PParamData_One._ID_BaseStat)BaseData.BaseStatID, tmpBeforelevel - tmpData.Count, false);
                        myActorStat.AddOrSubBeyondStat((PParamData_One._ID_BaseStat)BaseData.BaseStatID, tmpNewLevel - tmpData.Count, true);

                        myActortRef.get().setStat(myActorStat.clone());
                        myActortRef.get().InitBattlePowerStat(myActorStat.clone());

                        myActortRef.get().setLevel(tmpNewLevel, true);
                    }
                }
            }

            // These calls run whatever happened above, including for other units and for equal
            // levels, where neither branch applies. Heroes.ReceiveExpAndLevel gets true as its
            // second argument.
            PO.Logic.PowerSaveMode.UpdateExpAndLevel(exp_level_data);
            PO.Logic.Heroes.ReceiveExpAndLevel(exp_level_data, true);

            return true;
        }

        // 영웅 /** 끝 **/

        // 배 /** 시작 **/

        public bool ResRideList(HostID remote, RmiContext rmiContext, List<RideData> ride_list)
        {
            // As with the costume list, Ride.UpdateRideDataList runs before the callback, so code
            // inside the callback sees the ride data from this reply.
            ResponseLock.Unlock(GameS2C.Common.Res_RideList, true);

            // This shares Ride.UpdateRideDataList with the pushed Send_UpdateRideList, so
            // requested and pushed ride lists are stored the same way.
            Ride.UpdateRideDataList(ride_list);

            ResGetRideListCallback();
            ResGetRideListCallback = null;

            return true;
        }

        /// <summary>
        /// Activation replies with the changed rides and items. Neither list is stored here; both
        /// go to the callback.
        /// </summary>
        public bool ResActiveRide(HostID remote, RmiContext rmiContext, List<RideData> update_ride_list, List<ItemData> update_item_list)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ActiveRide, true);


            ResActiveRideCallback(update_ride_list, update_item_list);
            ResActiveRideCallback = null;
            

            return true;
        }

        /// <summary>
        /// The enchant reply pairs the changed rides with the changed costs.
        /// </summary>
        public bool ResEnchantRide(HostID remote, RmiContext rmiContext, List<RideData> update_ride_list, List<CostData> update_cost_list)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EnchantRide, true);

            ResEnchantRideCallback(update_ride_list, update_cost_list);
            ResEnchantRideCallback = null;
            

            return true;
        }

        /// <summary>
        /// Evolution returns the changed rides, items and costs, passed in that order.
        /// </summary>
        public bool ResEvolutionRide(HostID remote, RmiContext rmiContext, List<RideData> update_ride_list, List<ItemData> update_item_list, List<CostData> update_cost_list)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EvolutionRide, true);

            ResEvolutionRideCallback(update_ride_list, update_item_list, update_cost_list);
            ResEvolutionRideCallback = null;
            

            return true;
        }

        /// <summary>
        /// The essence grade-up reply has the same three-list payload as evolution.
        /// </summary>
        public bool ResGradeUpRideEssence(HostID remote, RmiContext rmiContext, List<RideData> update_ride_list, List<ItemData> update_item_list, List<CostData> update_cost_list)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GradeUpRideEssence, true);

            ResGradeUpRideEssenceCallback(update_ride_list, update_item_list, update_cost_list);
            ResGradeUpRideEssenceCallback = null;
            

            return true;
        }

        /// <summary>
        /// The element grade-up reply has no ride list, only the changed items and costs.
        /// </summary>
        public bool ResGradeUpRideElement(HostID remote, RmiContext rmiContext, List<ItemData> update_item_list, List<CostData> update_cost_list)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GradeUpRideElement, true);
            
            ResGradeUpRideElementCallback(update_item_list, update_cost_list);
            ResGradeUpRideElementCallback = null;
            
            return true;
        }

        /// <summary>
        /// The equip reply passes the updated ride list to the callback.
        /// </summary>
        public bool ResEquipRide(HostID remote, RmiContext rmiContext, List<RideData> update_ride_list)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EquipRide, true);
            
            ResEquipRideCallback(update_ride_list);
            ResEquipRideCallback = null;

            return true;
        }

        /// <summary>
        /// The unequip reply is handled the same way as equip.
        /// </summary>
        public bool ResUnEquipRide(HostID remote, RmiContext rmiContext, List<RideData> update_ride_list)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_UnEquipRide, true);
            
            ResUnEquipRideCallback(update_ride_list);
            ResUnEquipRideCallback = null;

            return true;
        }

        /// <summary>
        /// The load reply passes the updated ride list to its own callback.
        /// </summary>
        public bool ResLoadRide(HostID remote, RmiContext rmiContext, List<RideData> update_ride_list)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_LoadRide, true);
            
            ResLoadRideCallback(update_ride_list);
            ResLoadRideCallback = null;

            return true;
        }

        /// <summary>
        /// The unload reply mirrors the load reply.
        /// </summary>
        public bool ResUnLoadRide(HostID remote, RmiContext rmiContext, List<RideData> update_ride_list)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_UnLoadRide, true);

            ResUnLoadRideCallback(update_ride_list);
            ResUnLoadRideCallback = null;
            
            return true;
        }

        /// <summary>
        /// Unlike the other replies, this handler releases no response lock. It only passes the
        /// prefab path name to ReqLoadTransportCallback and then clears it.
        /// </summary>
        public bool ResLoadTransport(HostID remote, RmiContext rmiContext, string path_prefab_name)
        {
            ReqLoadTransportCallback(path_prefab_name);
            ReqLoadTransportCallback = null;
            return true;
        }

        /// <summary>
        /// Server push: the ride list goes to Ride.UpdateRideDataList with no lock or callback.
        /// </summary>
        public bool Send_UpdateRideList(HostID remote, RmiContext rmiContext, List<RideData> ride_list)
        {
            PO.Logic.Ride.UpdateRideDataList(ride_list);

            return true;
        }

        // 배 /** 끝 **/

        #region Fairy
        public bool ResGetFairyList(HostID remote, RmiContext rmiContext, List<FairyData> fairyDatas)
        {
            // The fairy list goes only to the callback. Unlike costumes and rides, no logic store
            // is updated here first.
            ResponseLock.Unlock(GameS2C.Common.Res_GetFairyList, true);

            ResGetFairyListCallback(fairyDatas);
            ResGetFairyListCallback = null;
            return true;
        }

        /// <summary>
        /// Activation returns one fairy plus the changed items and costs.
        /// </summary>
        public bool ResActiveFairy(HostID remote, RmiContext rmiContext, FairyData fairyData, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ActiveFairy, true);

            ResActiveFairyCallback(fairyData, itemDatas, costDatas);
            ResActiveFairyCallback = null;
            
            return true;
        }

        /// <summary>
        /// The equip reply passes the returned fairy list to the callback.
        /// </summary>
        public bool ResEquipFairy(HostID remote, RmiContext rmiContext, List<FairyData> fairyDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EquipFairy, true);
            
            ResEquipFairyCallback(fairyDatas);
            ResEquipFairyCallback = null;
            
            return true;
        }

        /// <summary>
        /// The unequip reply is handled the same way as equip.
        /// </summary>
        public bool ResUnEquipFairy(HostID remote, RmiContext rmiContext, List<FairyData> fairyDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_UnEquipFairy, true);
            
            ResUnEquipFairyCallback(fairyDatas);
            ResUnEquipFairyCallback = null;
            
            return true;
        }

        /// <summary>
        /// The feed reply returns the updated fairies and the consumed or changed items.
        /// </summary>
        public bool ResFeedFairy(HostID remote, RmiContext rmiContext, List<FairyData> fairyDatas, List<ItemData> itemDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_FeedFairy, true);
            
            ResFeedFairyCallback(fairyDatas, itemDatas);
            ResFeedFairyCallback = null;
            
            return true;
        }

        /// <summary>
        /// Enchant uses the same single-fairy payload as activation.
        /// </summary>
        public bool ResEnchantFairy(HostID remote, RmiContext rmiContext, FairyData fairyData, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EnchantFairy, true);
            
            ResEnchantFairyCallback(fairyData, itemDatas, costDatas);
            ResEnchantFairyCallback = null;

            return true;
        }
        /// <summary>
        /// Evolution uses the same payload and handling as enchant.
        /// </summary>
        public bool ResEvolutionFairy(HostID remote, RmiContext rmiContext, FairyData fairyData, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EvolutionFairy, true);
            
            ResEvolutionFairyCallback(fairyData, itemDatas, costDatas);
            ResEvolutionFairyCallback = null;

            return true;
        }

        /// <summary>
        /// The equipped fairy for a given actor unit is pushed by the server and forwarded to
        /// Fairy.Send_EquippedFairy.
        /// </summary>
        public bool Send_EquippedFairy(HostID remote, RmiContext rmiContext, int actorUnitIdx, FairyData fairyData)
        {
            PO.Logic.Fairy.Send_EquippedFairy(actorUnitIdx, fairyData);

            return true;
        }

        /// <summary>
        /// The enchant or evolution sync for an actor unit is forwarded to Fairy with no lock or
        /// callback.
        /// </summary>
        public bool Send_SyncEnchantEvolutionFairy(HostID remote, RmiContext rmiContext, int actorUnitIdx, FairyData fairyData)
        {
            Fairy.Send_SyncEnchantEvolutionFairy(actorUnitIdx, fairyData);

            return true;
        }

        /// <summary>
        /// A fairy skill start from the server goes to Fairy.Send_Fairy_StartSkill with no lock or
        /// callback.
        /// </summary>
        public bool Send_Fairy_StartSkill(HostID remote, RmiContext rmiContext, FairyAttackData fairyAttackData)
        {
            Fairy.Send_Fairy_StartSkill(fairyAttackData);

            return true;
        }
        #endregion

        #region 요원
        /// <summary>
        /// The agent list reply is passed to the callback only.
        /// </summary>
        public bool ResAgentDatas(HostID remote, RmiContext rmiContext, List<AgentData> agentDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_AgentDatas, true);

            ResAgentDatasCallback(agentDataList);
            ResAgentDatasCallback = null;
            
            return true;
        }

        /// <summary>
        /// The start reply returns the costs spent and the started agent's data.
        /// </summary>
        public bool ResStartAgent(HostID remote, RmiContext rmiContext, List<CostData> costDatas, AgentData agentDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_StartAgent, true);
            
            ResStartAgentCallback(costDatas, agentDatas);
            ResStartAgentCallback = null;

            return true;
        }

        /// <summary>
        /// agentLevel arrives as a byte and isMail as a flag. All five values are passed to the
        /// callback unchanged.
        /// </summary>
        public bool ResRewardAgent(HostID remote, RmiContext rmiContext, byte agentLevel, int agentExp, bool isMail, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_RewardAgent, true);
            
            ResRewardAgentCallback(agentLevel, agentExp, isMail, itemDatas, costDatas);
            ResRewardAgentCallback = null;

            return true;
        }
        #endregion

        #region SpecialChannel
        /// <summary>
        /// This push-named message is handled like a reply: it only releases the response lock
        /// under its own id, and there is no callback.
        /// </summary>
        public bool Send_InfoOfDynamicChannelZones(HostID remote, RmiContext rmiContext, string info)
        {
            ResponseLock.Unlock(GameS2C.Common.Send_InfoOfDynamicChannelZones, true);
            return true;
        }
        #endregion
    }
}
