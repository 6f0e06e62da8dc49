/*
 * Answers mail, advertising, costume, quest, boss-event and occupation-war requests locally: each
 * request method builds or picks its response data on the client, without sending a message, and
 * hands it straight to this._receiver's matching Res or Send method. In most methods the caller's
 * callback is first stored in a static GameReceiver field named after the response, so it is in
 * place before the Res call runs. Many methods queue their work through CoroutineDelegate's
 * nextFrame or startTimer instead of running it inline, so the response is not produced inside the
 * request call. Mail lists take their post-info entries from PParam, and costume edits change
 * entries found in the account's costume container. The occupation-war handlers also fire
 * follow-up state updates chosen by gimmick type and action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Nettention.Proud;
using Shared;
using PO.GameMode;
using PParam3;

namespace PO.Network
{
    using MailData = Shared.MailData;
    using ServerMailData = Shared.ServerMailData;
    using WingData = Shared.WingData;
    public sealed partial class GameSender_Internal : IGameSender, ISender
    {
        /// <summary>
        /// Fills a list of 20 mails and passes it, an empty IntPair page and an empty
        /// advertise-mail list to ResGetMailList; the callback takes no arguments, so any result
        /// must reach the caller through the receiver side.
        /// </summary>
        public void ReqGetMailList(System.Action getMailInfoListCallback)
        {
            // The return value of this conversion is not used here.
            CurrencyContainer.ConvertToCostType(CurrencyType.Dia);

            List<MailData> mailDatas = new List<MailData>();

            IntPair page = new IntPair();

            // Both lookups below scan the same post-info table: the first takes an entry with a
            // positive Retention, the second one with zero or negative Retention.
            var dicPostInfoPParamData = PParam.Instance.GetAllData_PostInfo();
            var postInfoPParamData = PParam.FindData(dicPostInfoPParamData, (data_postInfo) =>
            {
                return data_postInfo.Retention > 0;
            });
            var serverPostInfoPParamData = PParam.FindData(dicPostInfoPParamData, (data_postInfo) =>
            {
                return data_postInfo.Retention <= 0;
            });

            // Fields for mail i: for i = 0 the mail belongs to the account, has MailIdx 0,
            // RemainTime 100 and one reward of Amount 1; for i = 19 it is not an account mail,
            // RemainTime is 2000 and the Amount is 20.
            for (int i = 0; i < 20; i++)
            {
                MailData mail = new MailData();
                // Even indices are account mails, so 10 of the 20 (0, 2, ..., 18) have the flag
                // set.
                mail.BelongsToAccount = i % 2 == 0 ? true : false;
                mail.MailIdx = i;
                mail.RemainTime = (i + 1) * 100;
                mail.Rewards = new List<CostSet>();

                CostSet costDatum = new CostSet() { Amount = i + 1, Param = 1, Type = 2 };
                mail.Rewards.Add(costDatum);
                // Indices 0 to 10 (11 mails) use the positive-Retention entry and 11 to 19 (9
                // mails) use the other one; if either FindData found nothing, reading .ID here
                // fails.
                mail.PostInfoPParamID = i > 10 ? serverPostInfoPParamData.ID : postInfoPParamData.ID;
                mail.Title = string.Empty;
                mail.Message = string.Empty;

                mailDatas.Add(mail);
            }

            // Stored before ResGetMailList is called, so whatever the receiver does with this
            // field during that call sees the new callback.
            GameReceiver.ResGetMailListCallback = getMailInfoListCallback;
            this._receiver.ResGetMailList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, mailDatas, page, new List<AdvertiseMailData>());
        }

        /// <summary>
        /// mail_idx is not used: the response carries no mail data, it only triggers ResReceiveMail
        /// with the stored callback.
        /// </summary>
        public void ReqReceiveMail(long mail_idx, System.Action callback)
        {
            GameReceiver.ResReceiveMailCallback = callback;
            this._receiver.ResReceiveMail(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

        /// <summary>
        /// Sends a reward update first and only then the SUCCESS result echoing mailIdxs unchanged,
        /// so any item or currency refresh driven by the update runs before the completion
        /// callback.
        /// </summary>
        public void ReqReceiveMail_All(List<long> mailIdxs, System.Action<ErrorResult, List<long> /*bAccount*/> callback)
        {
            GameReceiver.ResReceiveMailAllCallback = callback;

            // 보상시뮬레이트
            List<CostSet> costSets = new List<CostSet>();
            // The same CostSet object is added twice, giving two entries of Type 2, Param 1,
            // Amount 10 that share one instance, so changing one entry changes both.
            CostSet costSet = new CostSet() { Type = 2, Param = 1, Amount = 10 };
            costSets.Add(costSet);
            costSets.Add(costSet);

            // Every list except the cost sets is empty, and ItemUpdateType.Mail tags the update as
            // coming from mail.
            this._receiver.Send_UpdateCostNItemDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ItemUpdateType.Mail, new List<CostData>(), new List<ItemData>(), new List<WingData>(), new List<RideData>(), new List<CostumeData>(), new List<FairyData>(), costSets, new List<TalismanData>());

            // Every requested index is reported back as received, whatever it is.
            this._receiver.ResReceiveMail_All(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, mailIdxs);
        }

        // 공지를 통한 우편 정보 가져오기
        public void ReqGetServerMailList(System.Action getMailInfoListCallback)
        {
            // Works like ReqGetMailList but with ServerMailData, which here has no
            // BelongsToAccount flag; the list again holds 20 entries.
            CurrencyContainer.ConvertToCostType(CurrencyType.Dia);

            List<ServerMailData> mailDatas = new List<ServerMailData>();

            IntPair page = new IntPair();

            var dicPostInfoPParamData = PParam.Instance.GetAllData_PostInfo();
            var postInfoPParamData = PParam.FindData(dicPostInfoPParamData, (data_postInfo) =>
            {
                return data_postInfo.Retention > 0;
            });
            var serverPostInfoPParamData = PParam.FindData(dicPostInfoPParamData, (data_postInfo) =>
            {
                return data_postInfo.Retention <= 0;
            });

            // Same per-index values as the account mail list: RemainTime (i + 1) * 100, one reward
            // of Amount i + 1, and the post-info ID switching to the non-positive-Retention entry
            // for i above 10.
            for (int i = 0; i < 20; i++)
            {
                ServerMailData mail = new ServerMailData();
                mail.MailIdx = i;
                mail.RemainTime = (i + 1) * 100;
                mail.Rewards = new List<CostSet>();

                CostSet costDatum = new CostSet() { Amount = i + 1, Param = 1, Type = 2 };
                mail.Rewards.Add(costDatum);
                mail.PostInfoPParamID = i > 10 ? serverPostInfoPParamData.ID : postInfoPParamData.ID;
                mail.Title = string.Empty;
                mail.Message = string.Empty;
                mailDatas.Add(mail);
            }

            GameReceiver.ResGetServerMailListCallback = getMailInfoListCallback;
            // The server list call takes the mail list and a fixed 30 instead of a page pair.
            this._receiver.ResGetServerMailList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, mailDatas, 30);
        }

        // 받기
        public void ReqReceiveServerMail(long mail_idx, System.Action callback)
        {
            // mail_idx is ignored; only the stored callback and an empty ResReceiveServerMail call
            // come out.
            GameReceiver.ResReceiveServerMailCallback = callback;
            this._receiver.ResReceiveServerMail(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

        /// <summary>
        /// Same order as ReqReceiveMail_All: the reward update with two shared CostSet entries,
        /// then the SUCCESS result with the given indices.
        /// </summary>
        public void ReqReceiveServerMail_All(List<long> mailIdxs, System.Action<ErrorResult, List<long>/*bAccount*/> callback)
        {
            GameReceiver.ResReceiveServerMailAllCallback = callback;

            // 보상시뮬레이트
            List<CostSet> costSets = new List<CostSet>();
            CostSet costSet = new CostSet() { Type = 2, Param = 1, Amount = 10 };
            costSets.Add(costSet);
            costSets.Add(costSet);

            this._receiver.Send_UpdateCostNItemDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ItemUpdateType.Mail, new List<CostData>(), new List<ItemData>(), new List<WingData>(), new List<RideData>(), new List<CostumeData>(), new List<FairyData>(), costSets, new List<TalismanData>());
            this._receiver.ResReceiveServerMail_All(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, mailIdxs);
        }

        /// <summary>
        /// 상인의 가방 광고 정보 요청 (광고 가능여부 체크)
        /// </summary>
        /// <param name="callback"></param>
        public void Req_GetAdvertiseInfo(AdvertiseType advertiseType, System.Action<AdvertiseMessage, List<AdvertiseData>> callback)
        {
            // advertiseType is not read; the response is always one AdvertiseData whose counters,
            // remaining time and serial key are all 1, with AD_SUCCESS.
            GameReceiver.Res_GetAdvertiseInfoCallback = callback;

            List<AdvertiseData> result = new List<AdvertiseData>();

            AdvertiseData data = new AdvertiseData();
            data.pparamID = 1;
            data.advertiseMainType = 1;
            data.advertiseSubType = 1;
            data.curCount = 1;
            data.maxCount = 1;
            data.remainTime = 1;

            data.adSerialKey = 1;
            result.Add(data);

            this._receiver.Res_GetAdvertiseInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, AdvertiseMessage.AD_SUCCESS, result);
        }

        /// <summary>
        /// 광고 시청여부 체크
        /// </summary>
        /// <param name="callback"></param>
        public void Req_StartAdvertise(AdvertiseData advertiseData, System.Action<AdvertiseMessage, int/*adSerialKey*/> callback)
        {
            // The incoming advertiseData is replaced by a new object, so the serial key reported
            // is always 1 whatever the caller passed.
            advertiseData = new AdvertiseData();
            advertiseData.pparamID = 1;
            advertiseData.advertiseMainType = 1;
            advertiseData.advertiseSubType = 1;
            advertiseData.curCount = 1;
            advertiseData.maxCount = 1;
            advertiseData.remainTime = 1;

            advertiseData.adSerialKey = 1;
            // Unlike most methods here, no callback is stored in GameReceiver before this call.
            this._receiver.Res_StartAdvertise(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, AdvertiseMessage.AD_SUCCESS, advertiseData.adSerialKey);
        }

        /// <summary>
        /// 광고 시청 결과 체크
        /// </summary>
        /// <param name="callback"></param>
        public void Req_EndAdvertise(AdvertiseData advertiseData, int adSerialKey, List<int> choiceRewardID, System.Action<AdvertiseMessage, AdvertiseData> callback)
        {
            // The caller's choice list is replaced with a new list holding 1, and that list is not
            // passed on; the response is a blank AdvertiseData with AD_SUCCESS.
            choiceRewardID = new List<int>();
            choiceRewardID.Add(1);

            this._receiver.Res_EndAdvertise(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, AdvertiseMessage.AD_SUCCESS, new AdvertiseData());
        }

        /// <summary>
        /// 광고 선택형 보상 정보 받아오기
        /// </summary>
        public void Req_GetAdvertiseChoiceInfo(System.Action<AdvertiseMessage, List<AdvertiseChoiceData>> callback)
        {
            // The choice list sent back is empty.
            GameReceiver.Res_GetAdvertiseChoiceInfoCallback = callback;
            this._receiver.Res_GetAdvertiseChoiceInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, AdvertiseMessage.AD_SUCCESS, new List<AdvertiseChoiceData>());
        }

        /// <summary>
        /// 광고스킵관련 정보를 받아온다. (제로가 아니라면 시청UI활성화)
        /// </summary>
        /// <param name="callback"></param>
        public void Req_AdvertiseSkipData(System.Action<AdvertiseSkipMessage, AdvertiseSkipData> callback)
        {
            // A default AdvertiseSkipData is returned, and the callback is not stored.
            this._receiver.Res_AdvertiseSkipData(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, AdvertiseSkipMessage.AD_SUCCESS, new AdvertiseSkipData());
        }

        public void ReqGetCostumeList(System.Action getCostumeInfoListCallback)
        {
            // The costume list returned is always empty.
            List<CostumeData> costumeDatas = new List<CostumeData>();
            GameReceiver.ResGetCostumeListCallback = getCostumeInfoListCallback;
            this._receiver.ResGetCostumeList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, costumeDatas);
        }

        public void ReqActiveCostume(int coustmePParamID, System.Action<CostumeData, List<ItemData>, List<CostData>> callback)
        {
            // Callback storage and the response both happen inside the nextFrame delegate, so the
            // stored callback is only swapped when the deferred work runs.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResActiveCostumeCallback = callback;

                // The new costume gets a random index from UnityEngine.Random.Range's int
                // overload, which excludes the upper bound, so the value lies between 1 and
                // int.MaxValue - 1; it starts at EnchantLevel 1 and unequipped.
                CostumeData costumeData = new CostumeData() { CostumeIdx = UnityEngine.Random.Range(1, int.MaxValue), EnchantLevel = 1, IsEquipped = false, PParamID = coustmePParamID };

                List<ItemData> itemDatas = new List<ItemData>();
                List<CostData> costDatas = new List<CostData>();

                this._receiver.ResActiveCostume(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, costumeData, itemDatas, costDatas);
            });
        }

        public void ReqEnchantCostume(long costmeIdx, System.Action<CostumeData, List<ItemData>, List<CostData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResEnchantCostumeCallback = callback;

                // Looks up the costume by index in the account's owned list; if none matches,
                // FindData's result is used below without a check.
                var costumeData = PParam.FindData(Singleton<Account>.Instance.CostumeContainer.GetHaveCostumeList(), (x) => { return x.CostumeIdx == costmeIdx; });
                // The found entry's level is raised by one, e.g. 3 to 4, and that entry is sent as
                // the enchant result along with empty item and cost lists.
                costumeData.EnchantLevel += 1;

                List<ItemData> itemDatas = new List<ItemData>();
                List<CostData> costDatas = new List<CostData>();

                this._receiver.ResEnchantCostume(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, costumeData, itemDatas, costDatas);
            });
        }

        public void ReqEquipCostume(long costmeIdx, System.Action<List<CostumeData>> callback)
        {
            List<CostumeData> costumeDatas = new List<CostumeData>();
            // Runs at once rather than through nextFrame; the found entry is marked equipped and
            // is the only costume in the response, so other costumes' IsEquipped flags are not
            // changed here.
            var costumeData = PParam.FindData(Singleton<Account>.Instance.CostumeContainer.GetHaveCostumeList(), (x) => { return x.CostumeIdx == costmeIdx; });
            costumeData.IsEquipped = true;
            costumeDatas.Add(costumeData);

            GameReceiver.ResEquipCostumeCallback = callback;
            this._receiver.ResEquipCostume(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, costumeDatas);
        }

        public void ReqUnEquipCostume(long costmeIdx, System.Action<List<CostumeData>> callback)
        {
            List<CostumeData> costumeDatas = new List<CostumeData>();
            var costumeData = PParam.FindData(Singleton<Account>.Instance.CostumeContainer.GetHaveCostumeList(), (x) => { return x.CostumeIdx == costmeIdx; });
            // Mirror of ReqEquipCostume: the found entry's IsEquipped is cleared and it alone is
            // sent back.
            costumeData.IsEquipped = false;
            costumeDatas.Add(costumeData);

            GameReceiver.ResUnEquipCostumeCallback = callback;
            this._receiver.ResUnEquipCostume(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, costumeDatas);
        }

        #region ------------------------ 요청.
        /// <summary>
        /// 요청 - 저장되어 있는 진행중인 퀘스트 정보 리스트를 조회합니다.
        /// </summary>
        public void ReqQuestList(System.Action<List<HeroQuestData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResQuestListCallback = callback;

                // The stored quest list returned is always empty.
                List<HeroQuestData> searchedQuestDatas = new List<HeroQuestData>();

                this._receiver.ResQuestList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, searchedQuestDatas);
            });
        }

        /// <summary>
        /// 요청 - 퀘스트를 시작합니다.
        /// </summary>
        public void ReqQuestStart(PO.QuestType questType, int questPParamID, System.Action<Shared.Error_Quest, byte, int> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResQuestStartCallback = callback;
                // The quest type is cast to byte for the response, so its enum values must fit in
                // a byte to round-trip.
                this._receiver.ResQuestStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Quest.SUCCESS, (byte)questType, questPParamID);
            });
        }

        /// <summary>
        /// 요청 -  모든 목표를 달성한 경우, 퀘스트를 클리어합니다.
        /// </summary>
        public void ReqQuestComplete(PO.QuestType questType, int questPParamID, System.Action<Shared.Error_Quest> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResQuestCompleteCallback = callback;

                // questType and questPParamID are not read; completion always reports SUCCESS.
                this._receiver.ResQuestComplete(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Quest.SUCCESS);
            });
        }

        /// <summary>
        /// 요청 -  퀘스트를 즉시 클리어합니다.
        /// </summary>
        public void ReqQuickClearQuest(PO.QuestType questType, int questPParamID, System.Action<Shared.Error_Quest, List<HeroQuestData>, List<ItemData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResQuickClearQuestCallback = callback;

                // Quick clear returns SUCCESS with empty quest and item lists.
                this._receiver.ResQuickClearQuest(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Quest.SUCCESS, new List<HeroQuestData>(), new List<ItemData>());
            });
        }

        /// <summary>
        /// 요청 -  퀘스트를 포기합니다.
        /// </summary>
        public void ReqQuestGiveUp(PO.QuestType questType, int questPParamID, System.Action callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResQuestGiveUpCallback = callback;
                // The give-up response has no payload besides triggering the stored callback.
                this._receiver.ResQuestGiveUp(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
            });
        }

        /// <summary>
        /// gimmickIDX is not read; only the stored callback and an empty ResGimmick call come out.
        /// </summary>
        public void ReqGimmick(int gimmickIDX, System.Action callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResGimmickCallback = callback;
                this._receiver.ResGimmick(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
            });
        }

        /// <summary>
        /// 요청 - npctalk 퀘스트 또는 대화만 수행하는 퀘스트.
        /// </summary>
        public void ReqQuestNPCTalk(PO.QuestType questType, int questPParamID)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // No callback is taken or stored for NPC-talk quests.
                this._receiver.ResQuestNPCTalk(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
            });
        }

        /// <summary>
        /// 포탈사용 퀘스트 이동 요청.
        /// </summary>
        public void ReqQuestMoveZone(PO.QuestType questType, int questPParamID, Action<ErrorResult, int /*targetZonePParamID*/, string /*TargetEndPointName*/> callback)
        {
            // Logs the request before deferring, so the log line appears even if the deferred work
            // fails.
            _logger("포탈사용 퀘스트 이동 요청 QuestType : {0}, pparamID : {1}", questType, questPParamID);
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResQuestMoveZoneCallback = callback;

                PParamData_One.Data_Map mapData = null;

                // The destination map depends only on the account's current alliance; the quest
                // arguments do not affect it.
                if(Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
                {
                    // 칼라도르 -> 아르칸드 (A방)
                    mapData = PParam.Instance.GetData_Map(15465);
                }
                else
                {
                    // 아르칸드 -> 칼라도르 (K방)
                    mapData = PParam.Instance.GetData_Map(1478);
                }
                
                // Always answers SUCCESS with the chosen map's ID and the fixed endpoint name
                // "StartPoint_Invasion_1"; a null map entry would fail at mapData.ID.
                this._receiver.ResQuestMoveZone(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, mapData.ID, "StartPoint_Invasion_1");
            });
        }

        /// <summary>
        /// 포탈사용 퀘스트 복귀 요청.
        /// </summary>
        public void ReqQuestReturnZone(PO.QuestType questType, int questPParamID, Action<int, Vector3, Vector3> callback)
        {
            _logger("포탈사용 퀘스트 복귀 요청 QuestType : {0}, pparamID : {1}", questType, questPParamID);
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResQuestReturnZoneCallback = callback;

                PParamData_One.Data_Map mapData = null;

                // The map choice is the reverse of ReqQuestMoveZone for the same alliance, so a
                // move followed by a return lands on the other map.
                if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
                {
                    // 아르칸드 -> 칼라도르 (K방)
                    mapData = PParam.Instance.GetData_Map(1478);
                }

                else
                {
                    // 칼라도르 -> 아르칸드 (A방)
                    mapData = PParam.Instance.GetData_Map(15465);
                }

                // The return position and facing are fixed values, the same for both maps.
                this._receiver.ResQuestReturnZone(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, mapData.ID, new Vector3(326.3287f, 81.4359f, 154.7666f), Vector3.forward);
            });
        }

        /// <summary>
        /// 해당 보스NPC의 이벤트 정보를 요청합니다.
        /// </summary>
        public void ReqBossEvents(byte bossEventType, List<int> bossPParamIdList, System.Action<List<BossEventData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResBossEventsCallback = callback;

                // Logs only the number of requested boss IDs; the response list is empty whatever
                // was asked for.
                this._logger("ReqBossEvents(요청) count:{0}", bossPParamIdList.Count);

                List<BossEventData> bossEventDatas = new List<BossEventData>();

                this._receiver.ResBossEvents(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, bossEventDatas);
            });
        }

        /// <summary>
        /// 점령전 역할 선택
        /// </summary>
        public void Req_Occupy_Role_Select(Occupy_Role nSelectRoleID, System.Action<ErrorResult, Occupy_Role> calllback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResOccupyRoleSelectCallback = calllback;

                // Replies to the requester with the chosen role, then sends the selection notice
                // for the current hero and unit, in that order.
                this._receiver.Res_Occupy_Role_Select(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, nSelectRoleID);
                this._receiver.Send_Occupy_Role_Select(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<Account>.Instance.CurrentHeroData.HIDX, Singleton<Account>.Instance.CurrentUnitIdx, nSelectRoleID);
            });
        }

        /// <summary>
        /// 점령전 리더 변경
        /// </summary>
        public void Req_Occupy_Leader_Change(long nLeaderHeroIdx, System.Action<ErrorResult, long> callback)
        {
            // The SUCCESS reply is queued for the next frame, while the leader-set notice below is
            // queued on a separate 0.5 timer, so the reply is normally delivered before the new
            // leader is announced.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_Occupy_Leader_ChangeCallback = callback;

                this._receiver.Res_Occupy_Leader_Change(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, nLeaderHeroIdx);
            });

            // 실제로는 서버에서 연맹에게 방송한다.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.5f, () =>
            {
                // Announces the requested hero as leader for the account's current alliance, cast
                // to byte.
                this._receiver.Send_Occupy_Leader_Set(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nLeaderHeroIdx, (byte)Singleton<Account>.Instance.CurrentAlliance);
            });
        }

        /// <summary>
        /// 점령전 리더 요청
        /// </summary>
        public void Req_Occupy_Leader_Require(System.Action<ErrorResult> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_Occupy_Leader_RequireCallback = callback;

                // The requester gets SUCCESS at once; the current leader's decision is produced
                // later by the timer below.
                this._receiver.Res_Occupy_Leader_Require(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS);
            });

            // 실제로는 현재 리더에게 보낸다.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1.0f, () =>
                {
                    // UnityEngine.Random.Range(0, 2) returns 0 or 1, so the request is accepted
                    // about half the time; on acceptance the current hero is also made leader, on
                    // refusal only the false answer is sent.
                    if (UnityEngine.Random.Range(0, 2) == 1)
                    {
                        this._receiver.Send_Occupy_Leader_Require_ToUser(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, true);
                        this._receiver.Send_Occupy_Leader_Set(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<Account>.Instance.CurrentHeroData.HIDX, (byte)Singleton<Account>.Instance.CurrentAlliance);
                    }
                    else
                    {
                        this._receiver.Send_Occupy_Leader_Require_ToUser(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, false);
                    }
                });
        }

        /// <summary>
        /// 점령전 리더 요청 -> 응답 와 나온뒤 현재 리더의 수락여부 다이얼로그 통해서 
        /// </summary>
        public void Req_Occupy_Leader_Require_Ans(long newLeaderHeroIdx, bool bAnswer, System.Action<ErrorResult> callback)
        {
            // The queued delegate is empty, so this method produces no response and does not store
            // or call the callback.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {

            });

            // 실제로는 방송에 돌린다.
        }

        /// <summary>
        /// 점령전 지령탑 명령 확인
        /// </summary>
        public void Req_Occupy_Order(int nGimmickIdx, int nObj, Occupy_Order nOrder, System.Action<ErrorResult, int, int, /* 실패시에 nObj 대신에 int */ Occupy_Order> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_Occupy_OrderCallback = callback;

                // Sends the reply to the requester with SUCCESS, then passes the same gimmick,
                // object and order on as a Send_Occupy_Order notice.
                this._receiver.Res_Occupy_Order(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nObj, nOrder, ErrorResult.SUCCESS);
                this._receiver.Send_Occupy_Order(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nObj, nOrder);
            });
        }

        /// <summary>
        /// gimmic, obj 의 action에 대한 공통 핸들링. squre, exc, cro 등이 자동 발송. portal 은 별도로 보낸다.
        /// </summary>
        public void Req_Obj_Handling_Action(int nGimmickIdx, int nTargetPParamID, Obj_Handing_Action eAction, float fX, float fZ, System.Action<ErrorResult> callback)
        {
            // In MultiRaid mode nothing runs, so the callback is neither stored nor called.
            if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.MultiRaid)
                return;

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_Obj_Handling_ActionCallback = callback;

                // The reply and the action notice for the current unit go out first; the state
                // updates below follow inside the same delegate.
                this._receiver.Res_Obj_Handling_Action(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetPParamID, eAction, ErrorResult.SUCCESS);
                this._receiver.Send_Obj_Handling_Action(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<Account>.Instance.CurrentUnitIdx, nGimmickIdx, nTargetPParamID, eAction);

                #region ------------------------ 점령전 테스트처리.
                // START looks the gimmick up by both index and target PParam ID, whereas COMPLATE
                // below matches on gimmick index only.
                if (eAction == Obj_Handing_Action.START)
                {
                    var gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(nGimmickIdx, nTargetPParamID);
                    switch (gimmick.GetGimmickType())
                    {
                        case GimmickType.Stable:
                        case GimmickType.Alter:
                        case GimmickType.Catapult:
                            {
                                // Stable, Alter and Catapult begin repairing when they are not
                                // held by enemies and begin destruction when they are; the 10, 1f
                                // and 60 arguments are passed through unchanged to
                                // _TEST_Send_Obj_StateUpdate.
                                if (gimmick.GetStateUnionType() != GimmickUnionType.Enemys)
                                    _TEST_Send_Obj_StateUpdate(nGimmickIdx, nTargetPParamID, Singleton<Account>.Instance.CurrentAlliance, Obj_Handing_State.REPAIR, 10, 1f, 60);
                                else
                                    _TEST_Send_Obj_StateUpdate(nGimmickIdx, nTargetPParamID, Singleton<Account>.Instance.CurrentAlliance, Obj_Handing_State.DESTRUCTION, 10, 1f, 60);
                            }
                            break;
                        // AncientPower and CatapultSupply start no state update, and types with no
                        // case here are ignored too.
                        case GimmickType.AncientPower:
                        case GimmickType.CatapultSupply:
                            break;
                    }
                }
                else if (eAction == Obj_Handing_Action.COMPLATE)
                {
                    // Takes the first Strategy gimmick with this index; if none exists, the switch
                    // below fails on null.
                    Gimmick_Strategy gimmick = Singleton<GimmickManager>.Instance.GetGimmickList<Gimmick_Strategy>().Find(v => { return v.GetGimmickIdx() == nGimmickIdx; });
                    // The final state depends on the type: BasePoint becomes OCCUPY, Stable and
                    // Alter REPAIR or DESTRUCTION by ownership, AncientPower RESPONSE, Catapult
                    // SUPPLY and CatapultSupply CARRY, each sent with the current unit, alliance
                    // and a trailing 0.
                    switch (gimmick.GetGimmickType())
                    {
                        case GimmickType.BasePoint:
                            this._receiver.Send_Obj_StateUpdate(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetPParamID, Singleton<Account>.Instance.CurrentUnitIdx, (byte)Singleton<Account>.Instance.CurrentAlliance, Obj_Handing_State.OCCUPY, 0);
                            break;
                        case GimmickType.Stable:
                        case GimmickType.Alter:
                            {
                                if (gimmick.GetStateUnionType() != GimmickUnionType.Enemys)
                                    this._receiver.Send_Obj_StateUpdate(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetPParamID, Singleton<Account>.Instance.CurrentUnitIdx, (byte)Singleton<Account>.Instance.CurrentAlliance, Obj_Handing_State.REPAIR, 0);
                                else
                                    this._receiver.Send_Obj_StateUpdate(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetPParamID, Singleton<Account>.Instance.CurrentUnitIdx, (byte)Singleton<Account>.Instance.CurrentAlliance, Obj_Handing_State.DESTRUCTION, 0);
                            }
                            break;
                        case GimmickType.AncientPower:
                            this._receiver.Send_Obj_StateUpdate(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetPParamID, Singleton<Account>.Instance.CurrentUnitIdx, (byte)Singleton<Account>.Instance.CurrentAlliance, Obj_Handing_State.RESPONSE, 0);
                            break;
                        // Catapult is handled with Stable and Alter on START, but on completion it
                        // leads to SUPPLY instead of REPAIR or DESTRUCTION.
                        case GimmickType.Catapult:
                            this._receiver.Send_Obj_StateUpdate(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetPParamID, Singleton<Account>.Instance.CurrentUnitIdx, (byte)Singleton<Account>.Instance.CurrentAlliance, Obj_Handing_State.SUPPLY, 0);
                            break;
                        case GimmickType.CatapultSupply:
                            this._receiver.Send_Obj_StateUpdate(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetPParamID, Singleton<Account>.Instance.CurrentUnitIdx, (byte)Singleton<Account>.Instance.CurrentAlliance, Obj_Handing_State.CARRY, 0);
                            break;
                    }
                }
                else if (eAction == Obj_Handing_Action.CANCEL)
                {
                    // Cancelling resets the object's state to NONE for any gimmick type, with no
                    // lookup.
                    this._receiver.Send_Obj_StateUpdate(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetPParamID, Singleton<Account>.Instance.CurrentUnitIdx, (byte)Singleton<Account>.Instance.CurrentAlliance, Obj_Handing_State.NONE, 0);
                }
                #endregion
            });
        }
        #endregion
    }
}
