/*
 * Handles server-to-client RMI messages for single-player dungeons, skills, events, rankings,
 * ranker buffs, shops, alliance and deathmatch. Most response handlers follow one pattern: release
 * the response lock keyed by the matching GameS2C.Common id, invoke a callback field of this
 * partial class, then set that field to null so it fires once per assignment. The two shop-goods
 * list replies instead dequeue from callback queues, so several outstanding requests are answered
 * oldest first. Push messages with no lock go straight to game-mode, skill, alliance, deathmatch
 * or UI code. Every handler returns true except SendMngNotice when no world or notice deliverer
 * exists.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Nettention.Proud;
using Shared;
using PO.UI;

using PO.Logic;
using Debug = UnityEngine.Debug;
using DeathMatchResult = Shared.DeathMatchResult;

namespace PO.Network
{
    public sealed partial class GameReceiver : IReceiver
    {
        /// <summary>
        /// Server-initiated start: no response lock is released here, and the dungeon parameter id
        /// is handed straight to the single-dungeon game mode.
        /// </summary>
        public bool SendStartSingleGame(HostID remote, RmiContext rmiContext, int dungeonPParamID)
        {
            PO.GameMode.Dungeon_Single.ReceiveStartSingleGame(dungeonPParamID);
            return true;
        }



        public bool ResFinishSingleGame(HostID remote, RmiContext rmiContext)
        {
            // The lock is released before the callback runs, so the request is already marked
            // complete while the callback executes.
            ResponseLock.Unlock(GameS2C.Common.Res_FinishSingleGame);
                // The reply carries no payload, so success is reported whenever it arrives.
                ResFinishSingleGameCallback(ErrorResult.SUCCESS);
                // Clearing the field makes the callback one-shot; the next request has to assign
                // it again.
                ResFinishSingleGameCallback = null;
            return true;
        }

        public bool ResClearSingleGame(HostID remote, RmiContext rmiContext, GameResult game_result)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ClearSingleGame);
            // The server's game result is passed through unchanged together with a success code.
            ResClearSingleGameCallback(ErrorResult.SUCCESS, game_result);
            ResClearSingleGameCallback = null;
            return true;
        }

        public bool ResQuickClearSingleGame(HostID remote, RmiContext rmiContext, GameResult game_result, List<QuickClearReward> uiRewards)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_QuickClearSingleGame);
            // Quick clear adds the reward list for the UI to the game result.
            ResQuickClearSingleGameCallback(ErrorResult.SUCCESS, game_result, uiRewards);
            ResQuickClearSingleGameCallback = null;
            return true;
        }

        public bool ResGiveUpSingleGame(HostID remote, RmiContext rmiContext, GameResult resultData)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GiveUpSingleGame);
            ResGiveUpSingleGameCallback(ErrorResult.SUCCESS, resultData);
            ResGiveUpSingleGameCallback = null;
            return true;
        }

        public bool ResDungeonRecodInfo(HostID remote, RmiContext rmiContext, DungeonRecodData dungeon_record_data)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_DungeonRecodInfo);
            // Unlike most handlers here, the callback is null-checked, so a reply with no waiting
            // caller only releases the lock.
            if (ResDungeonRecodInfoCallback != null)
            {
                // The record is flattened into separate arguments: dungeon id, hero id, hero name,
                // level, clear time and second class id.
                ResDungeonRecodInfoCallback(ErrorResult.SUCCESS, dungeon_record_data.DungeonPParamID, dungeon_record_data.HeroPParamID, dungeon_record_data.HeroName, dungeon_record_data.Level, dungeon_record_data.ClearTime, dungeon_record_data.SecondClassID);
                ResDungeonRecodInfoCallback = null;
            }
            return true;
        }

        public bool ResResetSingleGameLimitStartCount(HostID remote, RmiContext rmiContext, int dungeon_pparam_id, List<CostData> cost_datas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ResetSingleGameLimitStartCount);
            // No callback field is used; the reset result goes directly to Map with the dungeon id
            // and the cost data from the server.
            Map.ReceiveDungeonEnterCountInit(ErrorResult.SUCCESS, dungeon_pparam_id, cost_datas);
            return true;
        }

        public bool ResChangeSkillQuickSlot(HostID remote, RmiContext rmiContext, List<int> pparamIds)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ChangeSkillQuickSlot);
            // The server's list of skill parameter ids for the quick slots is forwarded to
            // ActiveSkill.
            ActiveSkill.ResChangeSkillQuickSlot(pparamIds);
            return true;
        }

        public bool ResSkillLevelUp(HostID remote, RmiContext rmiContext, List<CostData> costDatas, List<ItemData> itemDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_SkillLevelUp);
            // Costs and items returned by the level-up are both handed to ActiveSkill in one call.
            ActiveSkill.ResSkillLevelUp(costDatas, itemDatas);
            return true;
        }

        public bool ResResetSkillLevel(HostID remote, RmiContext rmiContext, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ResetSkillLevel);
            ActiveSkill.ResResetSkillLevel(costDatas);
            return true;
        }

        public bool ResOpenedEvents(HostID remote, RmiContext rmiContext, List<OpenEventData> eventDatas, int regionCode)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_OpenedEvents);
            // The region code is passed alongside the open event list.
            ResOpenedEventsCallback(eventDatas, regionCode);
            ResOpenedEventsCallback = null;
            return true;
        }

        public bool ResGetEventHotTimeBuffInfo(HostID remote, RmiContext rmiContext, List<IntPair> infos)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetEventHotTimeBuffInfo);
            // The hot-time buff pairs are delivered to the shared game-mode code rather than to a
            // callback.
            GameModeCommon.Received_GetEventHotTimeBuffInfo(infos);
            return true;
        }
        /// <summary>
        /// The tm_* arguments follow the C struct tm layout, in which the year counts from 1900 and
        /// the month is zero-based.
        /// </summary>
        public bool Res_GetRemainTimeFromDailyResetTime(HostID remote, RmiContext rmiContext, int remainTime, int localUnixTime, int tm_sec, int tm_min, int tm_hour, int tm_mday, int tm_mon, int tm_year)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetRemainTimeFromDailyResetTime);
            // Converted to calendar values: tm_year 0 becomes Year 1900 and tm_mon 11 becomes
            // Month 12; day, hour, minute and second are copied as they are.
            TimeContainer.ServerTimeInfo serverTimeInfo = new TimeContainer.ServerTimeInfo()
            {
                RemainTimeDailyToReset = remainTime,
                Year = 1900 + tm_year,
                Month = tm_mon + 1,
                Day = tm_mday,
                Hour = tm_hour,
                Min = tm_min,
                Sec = tm_sec,
            };
            Res_GetRemainTimeFromDailyResetTimeCallback(serverTimeInfo);
            Res_GetRemainTimeFromDailyResetTimeCallback = null;


            return true;
        }
        /// <summary>
        /// Push toggle for an event type; a guild-war toggle also requests fresh hot-time buff info
        /// before the toggle is forwarded.
        /// </summary>
        public bool Send_OnOffEvent(HostID remote, RmiContext rmiContext, byte eventType, bool onOff)
        {
            if (eventType == (byte)Shared.EventType.EVENTTYPE_GUILDWAR)
            {
                GameModeCommon.Req_GetEventHotTImeBuffInfo();
            }
            // Forwarded for every event type, guild war included.
            Events.Send_OnOffEvent(eventType, onOff);
            return true;
        }

        public bool Send_OpenEvent(HostID remote, RmiContext rmiContext, OpenEventData eventData)
        {
            // Pushed event data goes straight to the shared game-mode handler without a lock.
            GameModeCommon.Received_OpenEvent(eventData);
            return true;
        }

        public bool Res_ExchangedPieceItem(HostID remote, RmiContext rmiContext, Error_Exchange result, List<ItemData> itemList, List<CostData> costData)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ExchangedPieceItem);

            // The result code is passed through, so the callback sees failure codes as well as
            // success.
            Res_ExchangedPieceItemCallback(result, itemList, costData);
            Res_ExchangedPieceItemCallback = null;
            return true;
        }



        public bool Res_ExtraExchangedItem(HostID remote, RmiContext rmiContext, Error_Exchange result, List<ItemData> itemDatas, List<CostData> costDatas, List<ExtraExchangeHistory> extra_exchange_hitstorys)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ExtraExchangedItem);

            // The stored callback field is named Req_ but runs on this response and is cleared
            // afterwards like the others.
            Req_ExtraExchangedItemCallback(result, itemDatas, costDatas, extra_exchange_hitstorys);
            Req_ExtraExchangedItemCallback = null;
            return true;
        }

        public bool Res_ExtraExchangePurchaseInfo(HostID remote, RmiContext rmiContext, List<ExtraExchangeHistory> datas)
        {
            // No lock is released and the callback is not cleared, so it stays assigned and runs
            // for each such message.
            Req_ExtraExchangePurchaseInfoCallback(datas);
            return true;
        }

        public bool ResGetViewRankDates(HostID remote, RmiContext rmiContext, List<ViewRankData> datas, int rank, long param)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetViewRankDatas);

            // The rank and the long parameter are handed to the callback unchanged.
            Res_GetViewDatasCallback(datas, rank, param);
            Res_GetViewDatasCallback = null;
            return true;
        }

        public bool ResGuildRankDatas(HostID remote, RmiContext rmiContext, List<GuildRankData> guildDatas, int myGuildRank, int param)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GuildRankDatas);

            Res_GuildRankDatasCallback(guildDatas, myGuildRank, param);
            Res_GuildRankDatasCallback = null;
            return true;
        }

        public bool ResGetRankPerModeWinData(HostID remote, RmiContext rmiContext, List<ViewRankData> datas, int rank, int param)
        {
            // The lock id is Res_GetRankPerModeWinCountList, and the callback field is
            // Res_GetRankPerModeWin.
            ResponseLock.Unlock(GameS2C.Common.Res_GetRankPerModeWinCountList);

            Res_GetRankPerModeWin(datas, rank, param);
            Res_GetRankPerModeWin = null;
            return true;
        }

        public bool ResGuildWarPointRankDatas(HostID remote, RmiContext rmiContext, List<GuildWarRankData> guildWarPointRankDatas, int myGuildRank, int param)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GuildWarRankDatas);

            Res_GuildWarPointRankDatasCallback(guildWarPointRankDatas, myGuildRank, param);
            Res_GuildWarPointRankDatasCallback = null;
            return true;
        }

        public bool ResGuildWarPointMvpRankDatas(HostID remote, RmiContext rmiContext, List<WarMvpData> guildWarPointMvpRankDatas, byte warMvpType, int myRank, int Count)
        {
            // The MVP reply releases the Res_WarMVPDatas lock and passes the MVP type, own rank
            // and count through.
            ResponseLock.Unlock(GameS2C.Common.Res_WarMVPDatas);

            Res_GuildWarPointMvpRankDatasCallback(guildWarPointMvpRankDatas, warMvpType, myRank, Count);
            Res_GuildWarPointMvpRankDatasCallback = null;
            return true;
        }

        public bool Res_GetViewRankReward(HostID remote, RmiContext rmiContext, int BPRankBonusAbilityIndex)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetViewRankReward);

            // The single bonus ability index from the server is the whole payload.
            Res_GetViewRankRewardCallback(BPRankBonusAbilityIndex);
            Res_GetViewRankRewardCallback = null;
            return true;
        }
        #region BPRanker
        public bool Res_RankerBuffList(HostID remote, RmiContext rmiContext, List<BPRankHeroBuffData> rankerBuffDataList, List<BPRankMyHeroBuffData> myBuffDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_RankerBuffList);

            Res_RankerBuffListCallback(rankerBuffDataList, myBuffDataList);
            Res_RankerBuffListCallback = null;
            return true;
        }

        public bool Res_GetAllActiveRankerBuff(HostID remote, RmiContext rmiContext, BPRankerBuffMessage buffErrorMessage)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetAllActiveRankerBuff);

            Res_GetAllActiveRankerBuffCallback(buffErrorMessage);
            Res_GetAllActiveRankerBuffCallback = null;
            return true;
        }

        public bool Res_DeployRankerBuff(HostID remote, RmiContext rmiContext, BPRankerBuffMessage buffErrorMessage, List<BPRankHeroBuffData> rankerBuffDataList, List<BPRankMyHeroBuffData> myBuffDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_DeployRankerBuff);

            // A deploy reply carries the buff message code plus refreshed ranker and own buff
            // lists in one call.
            Res_DeployRankerBuffCallback(buffErrorMessage, rankerBuffDataList, myBuffDataList);
            Res_DeployRankerBuffCallback = null;
            return true;
        }

        /// <summary>
        /// Shown only when the announced hero is in the account's current alliance; any other
        /// alliance returns true without doing anything.
        /// </summary>
        public bool Send_BPRankHeroEnterMsgNotify(HostID remote, RmiContext rmiContext, byte alliance_type, byte bpRank, string hero_name)
        {
            if (alliance_type != (byte)Singleton<Account>.Instance.CurrentAlliance)
            {
                return true;
            }
            // Picks a ranker message row of treatment type 0 whose inclusive rank range holds
            // bpRank; for example, rank 3 matches a row with min 1 and max 5. With no matching row
            // nothing is shown.
            PParam3.PParamData_One.Data_RankerMessage data = PParam.FindData<int, PParam3.PParamData_One.Data_RankerMessage>(PParam.Instance.GetAllData_RankerMessage(), (x) => x.TreatmentType == 0 && (x.Ranker_Min <= bpRank && bpRank <= x.Ranker_Max));
            if (data == null)
            {
                return true;
            }
            // After the guard the current alliance equals alliance_type, so this chooses that
            // alliance's message id, formatted with the hero name.
            string title = Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand ? StringTable.GetString(data.Message_Arkand, hero_name) : StringTable.GetString(data.Message_Belzube, hero_name);
            // Chat output only for ranks at or under the row's chat maximum, e.g. rank 3 with a
            // maximum of 5 is posted.
            if (data.Output_Chat_Rank_Max >= bpRank)
            {
                string redText;
                // The out text from the chat manager is not used afterwards.
                Singleton<ChatManager>.Instance.ReceivedMessageSystem(title, ChatMsgType.SYSTEM, out redText);
            }
            // The popup uses the same chat rank threshold and also requires the UI manager and its
            // alarm popup manager to exist.
            if (data.Output_Chat_Rank_Max >= bpRank && Singleton<PO.UI.Manager>.Instance != null && Singleton<PO.UI.Manager>.Instance.AlarmPopupManager != null)
            {
                Singleton<PO.UI.Manager>.Instance.AlarmPopupManager.AddRankerBuffAlaram(data.ImageName, title);
            }

            return true;
        }

        /// <summary>
        /// The reverse of the enter guard: when the killed hero is in the account's own alliance
        /// the message is dropped, so only kills of other-alliance heroes are shown.
        /// </summary>
        public bool Send_BPRankHeroKilledMsgNotify(HostID remote, RmiContext rmiContext, string killerHeroName, byte bpKillerRank, string killedHeroName, byte bpKilledRank, byte killedAlliance)
        {
            if (killedAlliance == (byte)Singleton<Account>.Instance.CurrentAlliance)
            {
                return true;
            }
            // Treatment type 1 rows are matched on the killer's rank range, while the display
            // thresholds below use the killed hero's rank.
            PParam3.PParamData_One.Data_RankerMessage data = PParam.FindData<int, PParam3.PParamData_One.Data_RankerMessage>(PParam.Instance.GetAllData_RankerMessage(), (x) => x.TreatmentType == 1 && (x.Ranker_Min <= bpKillerRank && bpKillerRank <= x.Ranker_Max));
            if (data == null)
            {
                return true;
            }
            // The message and the inserted string id (15608 or 15609) are picked from the killed
            // hero's alliance; arguments are killer rank, killer name, that string, killed rank
            // and killed name.
            string title = killedAlliance == (byte)AllianceType.Arkand ? StringTable.GetString(data.Message_Arkand, bpKillerRank, killerHeroName ,StringTable.GetString(15608), bpKilledRank, killedHeroName) : StringTable.GetString(data.Message_Belzube, bpKillerRank, killerHeroName, StringTable.GetString(15609), bpKilledRank, killedHeroName);
            // Example: killed rank 7, chat maximum 10 and system maximum 5 posts the chat line but
            // skips the popup.
            if (data.Output_Chat_Rank_Max >= bpKilledRank)
            {
                string redText;
                Singleton<ChatManager>.Instance.ReceivedMessageSystem(title, ChatMsgType.SYSTEM, out redText);
            }
            //이미지 띄우기
            if (data.Output_Sys_Rank_Max >= bpKilledRank && Singleton<PO.UI.Manager>.Instance != null && Singleton<PO.UI.Manager>.Instance.AlarmPopupManager != null)
            {
                Singleton<PO.UI.Manager>.Instance.AlarmPopupManager.AddRankerBuffAlaram(data.ImageName, title);
            }
            return true;
        }

        /// <summary>
        /// Same alliance guard as the enter notice; both a treatment type 2 message row and the
        /// buff row with the given id must exist, or nothing is shown.
        /// </summary>
        public bool Send_BPRankHeroBuffDeployMsgNotify(HostID remote, RmiContext rmiContext, byte alliance_type, byte bpRank, string hero_name, int buffID)
        {
            if (alliance_type != (byte)Singleton<Account>.Instance.CurrentAlliance)
            {
                return true;
            }
            PParam3.PParamData_One.Data_RankerMessage data = PParam.FindData<int, PParam3.PParamData_One.Data_RankerMessage>(PParam.Instance.GetAllData_RankerMessage(), (x) => x.TreatmentType == 2 && (x.Ranker_Min <= bpRank && bpRank <= x.Ranker_Max));
            if (data == null)
            {
                return true;
            }
            // The buff row supplies the buff title string id used in the message.
            PParam3.PParamData_One.Data_RankerBuff buff = PParam.FindData<int, PParam3.PParamData_One.Data_RankerBuff>(PParam.Instance.GetAllData_RankerBuff(), (x) => x.ID == buffID);
            if (buff == null)
            {
                return true;
            }

            // The alliance-specific message is formatted with the hero name, the alliance string
            // and the buff title.
            string title = alliance_type == (byte)AllianceType.Arkand ? StringTable.GetString(data.Message_Arkand, hero_name, StringTable.GetString(15608), StringTable.GetString(buff.Buff_Title)) : StringTable.GetString(data.Message_Belzube, hero_name, StringTable.GetString(15609), StringTable.GetString(buff.Buff_Title));
            if (data.Output_Chat_Rank_Max >= bpRank)
            {
                string redText;
                Singleton<ChatManager>.Instance.ReceivedMessageSystem(title, ChatMsgType.SYSTEM, out redText);
            }
            //이미지 띄우기
            if (data.Output_Sys_Rank_Max >= bpRank && Singleton<PO.UI.Manager>.Instance != null && Singleton<PO.UI.Manager>.Instance.AlarmPopupManager != null)
            {
                Singleton<PO.UI.Manager>.Instance.AlarmPopupManager.AddRankerBuffAlaram(data.ImageName, title);
            }

            // Buffs are rechecked only after both lookups succeed; the early returns above skip
            // this.
            ActiveSkill.CheckBuff();
            return true;
        }
        #endregion
        public bool ResGetShopGoodsList(HostID remote, RmiContext rmiContext, Error_Shop error_result, List<ShopGoods> shopGoodsList, List<AdvertiseData> advertiseDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetShopGoodsList);
            // Callbacks are queued per request, so each reply consumes the oldest one first;
            // Dequeue on an empty queue throws InvalidOperationException.
            ResGetShopGoodsListCallback.Dequeue()(error_result, shopGoodsList, advertiseDataList);
            return true;
        }

        public bool ResPurchasShopGoods(HostID remote, RmiContext rmiContext, Error_Shop error_result, bool toMail, ShopGoods shopGoods)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_PurchasShopGoods);
            // The toMail flag from the server tells the callback whether the goods went to mail.
            ResPurchasShopGoodsCallback(error_result, toMail, shopGoods);
            ResPurchasShopGoodsCallback = null;
            return true;
        }

        public bool ResPeddlerShopInfo(HostID remote, RmiContext rmiContext, Error_Shop error_result, List<ShopGoods> shopGoodsList)
        {


            return true;
        }

        public bool ResPurchasShopGoods_Cash(HostID remote, RmiContext rmiContext, Error_Shop error_result, ShopGoods shopGoods)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_PurchasShopGoods_Cash);
            ResPurchasShopGoodsCashCallback(error_result, shopGoods);
            ResPurchasShopGoodsCashCallback = null;
            return true;
        }
        public bool ResGetShopGoodsListOutlaw(HostID remote, RmiContext rmiContext, Error_Shop errorResult, List<ShopGoods> shopGoodsList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetShopGoodsListOutlaw);
            // The outlaw shop list uses its own queue, matched first-in first-out like the main
            // shop list.
            ResGetShopGoodsListOutlawCallback.Dequeue()(errorResult, shopGoodsList);
            return true;
        }
        public bool ResPurchasShopGoodsOutlaw(HostID remote, RmiContext rmiContext, Error_Shop error_result, bool toMail, ShopGoods shopGoods)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_PurchasShopGoodsOutlaw);
            ResPurchasShopGoodsOutlawCallback(error_result, toMail, shopGoods);
            ResPurchasShopGoodsOutlawCallback = null;
            return true;
        }
        public bool ResGetShopMissionList(HostID remote, RmiContext rmiContext, List<ShopMissionData> shopMissionDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetShopMissionList);

            ResGetShopMissionListCallback(shopMissionDatas);
            ResGetShopMissionListCallback = null;
            return true;
        }

        /// <summary>
        /// The parameter name is odd but unused here; only the error result and goods list reach
        /// the callback.
        /// </summary>
        public bool ResGetShopGoodsListByIndex(HostID remote, RmiContext rmiContextshopMissionDatas, Error_Shop error_result, List<ShopGoods> shopGoodsList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetShopGoodsListByIndex);

            ResGetShopGoodsListByIndexCallback(error_result, shopGoodsList);
            ResGetShopGoodsListByIndexCallback = null;
            return true;
        }
        public bool ResShopMissionAttend(HostID remote, RmiContext rmiContext, Error_Shop errorResult)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ShopMissionAttend);

            return true;
        }
        public bool SendUpdateShopMissionList(HostID remote, RmiContext rmiContext, List<ShopMissionData> shopMissionDatas)
        {
            // Server-pushed mission updates go directly to Shop without a lock.
            Shop.SendUpdateShopMissionList(shopMissionDatas);

            return true;
        }
        public bool Res_CheckShopMissionRewardable(HostID remote, RmiContext rmiContext, bool able)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_CheckShopMissionRewardable);

            // The rewardable flag is the whole payload handed to the callback.
            Res_CheckShopMissionRewardableCallback(able);
            Res_CheckShopMissionRewardableCallback = null;
            return true;
        }

        public bool ResMegaphone(HostID remote, RmiContext rmiContext, ErrorResult error_result, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Megaphone);
            // The error result is passed through with the changed items and costs.
            ResMegaphoneCallback(error_result, itemDatas, costDatas);
            ResMegaphoneCallback = null;
            return true;
        }
        public bool SendMngNotice(HostID remote, RmiContext rmiContext, string content)
        {
            // The only handler that returns false, when the world or its system message deliverer
            // is missing.
            if (SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.SystemMsgDeliverer == null)
                return false;
            // The server text goes out with an empty second argument, both flags true, and the
            // configured server message remain time.
            SingletonMB<World>.Instance.SystemMsgDeliverer.PushNoticeMessageFromServer(content, "", true, true, Config.SystemMessageRemainTime_FromServer);
            return true;
        }
        public bool Send_ChangeChatState(HostID remote, RmiContext rmiContext, Shared.ChatState chatState)
        {
            // Stored as a byte on the current hero; with no current hero the change is skipped.
            if (Singleton<Account>.Instance.CurrentHeroData != null)
                Singleton<Account>.Instance.CurrentHeroData.ChatState = (byte)(chatState);

            return true;
        }

        public bool Res_ClosiongContentsDatas(HostID remote, RmiContext rmiContext, ClosingContentsData info)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ClosiongContentsDatas);
            Res_ClosiongContentsDataCallback(info);
            Res_ClosiongContentsDataCallback = null;
            return true;
        }
        public bool Res_UnPaidRankRewards(HostID remote, RmiContext rmiContext)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_UnPaidRankRewards);
            // The callback takes no arguments; the reply only signals that the request finished.
            Res_UnPaidRankRewardsCallback();
            Res_UnPaidRankRewardsCallback = null;
            return true;
        }
        public bool ResAllianceInfo(HostID remote, RmiContext rmiContext, AllianceData data)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_AllianceInfo);
            ResAllianceInfoCallback(data);
            ResAllianceInfoCallback = null;
            return true;
        }

        public bool ResGetAllianceRankDataList(HostID remote, RmiContext rmiContext, List<AllianceRankData> datas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetAllianceRankDataList);
            ResGetAllianceRankDataListCallback(datas);
            ResGetAllianceRankDataListCallback = null;
            return true;
        }

        public bool ResGetMyAllianceRankData(HostID remote, RmiContext rmiContext, int rank, int classesPParmaID, int lastHonor, int totalCount, int closingUnixTime)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetMyAllianceRankData);
            // Rank, class parameter id, last honor, total count and closing unix time are passed
            // through as received.
            ResGetMyAllianceRankDataCallback(rank, classesPParmaID, lastHonor, totalCount, closingUnixTime);
            ResGetMyAllianceRankDataCallback = null;
            return true;
        }

        public bool Send_SystemMessage_PVP(HostID remote, RmiContext rmiContext, byte PVP_KillType, string hero_name, byte PvP_LossPointType, int change_point, byte PVP_WarPointType, int change_warpoint)
        {
            // Raw bytes are cast to the shared enums without range checks; C# allows a cast that
            // yields a value outside the declared members.
            Alliance.Received_SystemMessagePVP((Shared.PVP_KillType)PVP_KillType, hero_name, (Shared.PvP_LossPointType)PvP_LossPointType, change_point, (Shared.PvP_WarPointType)PVP_WarPointType, change_warpoint);
            return true;
        }

        public bool Send_SystemMessage_RankerKill(HostID remote, RmiContext rmiContext, string killHeroName, string deathHeroName)
        {
            // Ranker kill notices go straight to Alliance with both hero names.
            Alliance.Received_SystemMessageRankerKill(killHeroName, deathHeroName);
            return true;
        }

        public bool Send_ChangeAllianceClasses(HostID remote, RmiContext rmiContext, int classesPParmaID)
        {
            // The new alliance class parameter id is pushed to Alliance without a lock.
            Alliance.Received_ChangeAllianceClasses(classesPParmaID);
            return true;
        }

        public bool ResChallengeDungeonClearInfo(HostID remote, RmiContext rmiContext, List<DungeonClearData> dungeon_clear_datas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ChallengeDungeonClearInfo);
            // The list of clear records is handed over as received.
            ResChallengeDungeonClearInfoCallback(dungeon_clear_datas);
            ResChallengeDungeonClearInfoCallback = null;
            return true;
        }
        public bool Res_TOC_MyInfo(HostID remote, RmiContext rmiContext, TOCData data)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_TOC_MyInfo);

            Res_TOC_MyInfoCallback(data);
            Res_TOC_MyInfoCallback = null;
            return true;
        }

        public bool Res_TOC_RankPage(HostID remote, RmiContext rmiContext, List<TOCRankData> datas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_TOC_RankPage);
            Res_TOC_RankPageCallback(datas);
            Res_TOC_RankPageCallback = null;
            return true;
        }
        public bool Send_DeathMatch_Progress_State(HostID remote, RmiContext rmiContext, DeathMatch_ModeState nState, int nRemainSec)
        {
            // Pushed state and remaining seconds go to the deathmatch mode without a lock.
            Deathmatch.Reiceive_DeathMatch_Progress_State(nState, nRemainSec);
            return true;
        }
        public bool Res_DeathMatch_MyInfo(HostID remote, RmiContext rmiContext, DeathMatchData data)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_DeathMatch_MyInfo);
            // The player's own deathmatch data is the single payload.
            Res_DeathMatch_MyInfoCallback(data);
            Res_DeathMatch_MyInfoCallback = null;
            return true;
        }
        public bool Res_DeathMatch_RankPage(HostID remote, RmiContext rmiContext, List<DeathMatchRankData> datas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_DeathMatch_RankPage);
            Res_DeathMatch_RankPageCallback(datas);
            Res_DeathMatch_RankPageCallback = null;
            return true;
        }
        public bool SendEnterDeathMatch(HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, MapPoint eMapPoint, List<HeroSimpleData2> datas, long hero_idx, int unit_idx)
        {
            // A player match entry carries the server endpoint, zone, map point and the hero list.
            Deathmatch.ReceiveEnterDeathmatch(ip, port, zone_idx, eMapPoint, datas, hero_idx, unit_idx);
            return true;
        }

        public bool SendEnterDeathMatch_AI(HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, AI_HeroData data, long hero_idx, int unit_idx)
        {
            // The AI variant calls an overload of the same receiver with one AI hero instead of a
            // map point and list.
            Deathmatch.ReceiveEnterDeathmatch(ip, port, zone_idx, data, hero_idx, unit_idx);
            return true;
        }

        public bool SendDeathMatch_Result(HostID remote, RmiContext rmiContext, string guid_matchid, DeathMatchResult result_data)
        {
            // The match guid string is passed along with the result so the mode can link it to the
            // match.
            Deathmatch.ReceiveDeathMatchResult(guid_matchid, result_data);
            return true;
        }
        public bool Res_DeathMatch_SearchStep(HostID remote, RmiContext rmiContext, ErrorResult error)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_DeathMatch_SearchStep);
            // Only an error code comes back; the callback decides what it means for the search.
            Res_DeathMatch_SearchStepCallback(error);
            Res_DeathMatch_SearchStepCallback = null;
            return true;
        }
        public bool Res_OutlawField_Time(HostID remote, RmiContext rmiContext, bool isDay, uint remainChangeTimeSec)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_OutlawField_Time);
            // The callback is not cleared here, so it stays assigned and runs again for later
            // replies.
            Res_OutlawField_TimeCallback(isDay,remainChangeTimeSec);
            return true;
        }
    }
}
