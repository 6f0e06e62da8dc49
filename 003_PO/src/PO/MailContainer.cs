/*
 * Holds the client's copies of three mailboxes: hero and account mail, server-wide mail and
 * advertisement mail. Each bulk Add...List call clears its list before refilling it. Update
 * accumulates elapsed time and, once per whole second, counts timers down, flags expired mail and
 * lowers the matching total. When an advertisement timer runs out, it sends a single request for
 * fresh advertisement info. Receiving mail also only flags it, and flagged entries are dropped by
 * Update while the mail window is closed. The list getters sort by descending MailIdx and return
 * at most 30 entries of one type.
 */
using PO.UI;
using Shared;
using System;
using System.Collections.Generic;

namespace PO
{
    /// <summary>
    /// Client-side wrapper around one Shared.MailData, adding the removal flag, its reason and the
    /// action code chosen from the post-info table.
    /// </summary>
    public class MailData
    {
        public long MailIdx;//서버 메일 인덱스
        public Shared.MailData Data; // 쓸만힌 데이타들
        public MailType Type; // 메일 타입 (계정, 영웅별)   
        /// <summary>
        /// True only when a post-info record is found and RemainTime is 0. Without a record it
        /// keeps its default false, so Update still counts the mail down.
        /// </summary>
        public bool NoTimeLimit; //값에 0인경우 시간 제한없는우편임
        /// <summary>
        /// Marks mail as gone while it is still in the list. Update removes flagged entries only on
        /// a tick where the mail window is closed.
        /// </summary>
        public bool IsRemove;
        public MailRemoveReason RemoveReason;
        public int Action_ID;
        public String Action_Name_ForDebug;

        public MailData(Shared.MailData mailData)
        {
            MailIdx = mailData.MailIdx;
            Data = mailData;            
            // Only Hero or Account can come out of this, never Server. Update and ReceiveMail
            // therefore decrement HeroTotalCount or AccountTotalCount for these entries.
            Type = mailData.BelongsToAccount ? MailType.Account : MailType.Hero;
            IsRemove = false;
            RemoveReason = MailRemoveReason.None;            

            // The post-info record is looked up by the mail's PostInfoPParamID. When the lookup
            // returns null, the else branch assigns a fixed action id and name instead.
            PParam3.PParamData_One.Data_PostInfo pd = PParam.Instance.GetData_PostInfo(Data.PostInfoPParamID);            
            if (pd != null)
            {
                if (Data.RemainTime == 0)
                    NoTimeLimit = true;
                else
                    NoTimeLimit = false;

                // The enum cast and the later int cast cancel out, so the lookup receives the same
                // integer as IMS_Action_ID.
                PParam3.PParamData_One._ID_IMS_Action_ID_Post actionActionIdx = (PParam3.PParamData_One._ID_IMS_Action_ID_Post)pd.IMS_Action_ID;
                PParam3.PParamData_One.Data_IMS_Action_ID_Post ipd = PParam.Instance.GetData_IMS_Action_ID_Post((int)actionActionIdx);
                
                Action_ID = ipd.ActionCode;
                Action_Name_ForDebug = ipd.ActionName;
            }
            else
            {
                // Fallback used whenever the post-info lookup returns null. NoTimeLimit stays
                // false on this path.
                Action_ID = 754656;
                Action_Name_ForDebug = "우편 수령";
            }
        }
    }

    /// <summary>
    /// Same shape and construction rules as MailData, but for server-wide mail. Type is fixed to
    /// Server.
    /// </summary>
    public class ServerMailData
    {
        public long MailIdx;//서버 메일 인덱스
        public Shared.ServerMailData Data; // 쓸만힌 데이타들
        public MailType Type; // 메일 타입 (계정, 영웅별)   
        public bool NoTimeLimit; //값에 0인경우 시간 제한없는우편임. .xml에 값0으로 지열수 있으며 현제 임시로 ,서버는 1000분 으로 내림
        public bool IsRemove;
        public MailRemoveReason RemoveReason;
        public int Action_ID;
        public String Action_Name_ForDebug;

        public ServerMailData(Shared.ServerMailData serverData)
        {
            MailIdx = serverData.MailIdx;
            Data = serverData;
            // Fixing Type to Server makes Update and ReceiveServerMail decrement ServerTotalCount,
            // never the hero or account totals.
            Type = MailType.Server;
            IsRemove = false;
            RemoveReason = MailRemoveReason.None;

            PParam3.PParamData_One.Data_PostInfo pd = PParam.Instance.GetData_PostInfo(Data.PostInfoPParamID);            
            if (pd != null)
            {
                if (Data.RemainTime == 0)
                    NoTimeLimit = true;
                else
                    NoTimeLimit = false;

                PParam3.PParamData_One._ID_IMS_Action_ID_Post actionActionIdx = (PParam3.PParamData_One._ID_IMS_Action_ID_Post)pd.IMS_Action_ID;
                PParam3.PParamData_One.Data_IMS_Action_ID_Post ipd = PParam.Instance.GetData_IMS_Action_ID_Post((int)actionActionIdx);
                                
                Action_ID = ipd.ActionCode;
                Action_Name_ForDebug = ipd.ActionName;
            }
            else
            {
                Action_ID = 754656;
                Action_Name_ForDebug = "우편 수령";
            }
        }
    }

    // 서버 미리 초기화. 광고우편의 경우 사용자에 따라 달라질수 있기에 _advertiseMailList는 항상 서버에 메일리스트 요청할 때 초기화됨
    public class MailContainer
    {                        
        /// <summary>
        /// These totals are set from server values by SetMailTotalCount and
        /// SetServerMailTotalCount. After that they are only decremented locally, on expiry in
        /// Update or in ReceiveMail/ReceiveServerMail, and are never recomputed from the lists.
        /// </summary>
        public int HeroTotalCount { get; private set; }
        public int AccountTotalCount { get; private set; }
        public int ServerTotalCount { get; private set; }
        public bool DumpMail { get; set; }

        /// <summary>
        /// Carries the fraction of a second left over between ticks, so only whole seconds are
        /// subtracted from mail timers.
        /// </summary>
        private float _time = 0.0f;

        private List<MailData> _mailList = new List<MailData>();
        private List<ServerMailData> _serverMailList = new List<ServerMailData>();
        private List<AdvertiseMailData> _advertiseMailList = new List<AdvertiseMailData>();
        /// <summary>
        /// Parallel to _advertiseMailList by index; both lists are rebuilt together in
        /// AddAdvertiseMailList. An entry is true once that advertisement's timer is treated as
        /// having reached zero.
        /// </summary>
        private List<bool> checkAdvertiseMailisReady = new List<bool>();

        /// <summary>
        /// True while an advertisement-info request is outstanding. It is reset by the request
        /// callback or by AddAdvertiseMailList.
        /// </summary>
        bool checkingAdvertiseMail = false;

        /// <summary>
        /// Leaves the advertisement list, its ready flags and all total counts untouched.
        /// </summary>
        public void Clear()
        {
            _mailList.Clear();
            _serverMailList.Clear();
            _time = 0.0f;
        }

        public void Update(float elapsed_time)
        {
            _time += elapsed_time;
            if (_time >= 1.0f)
            {
                // Example: three ticks of 0.4 bring _time to 1.2, so sec becomes 1 and 0.2 is
                // carried into the next tick.
                int sec = (int)_time;
                _time = _time - sec;

                bool updateNeed = false;

                for(int i = 0; i < _mailList.Count; i++)
                {
                    if(_mailList[i].NoTimeLimit == false)
                    {
                        _mailList[i].Data.RemainTime -= sec;
                        // The IsRemove check makes each mail lower its total only once, even
                        // though RemainTime keeps falling on later ticks. Mail already flagged by
                        // ReceiveMail is not counted again.
                        if (_mailList[i].Data.RemainTime <= 0 && _mailList[i].IsRemove == false)
                        {
                            _mailList[i].IsRemove = true;
                            _mailList[i].RemoveReason = MailRemoveReason.TimeOver;

                            updateNeed = true;

                            switch (_mailList[i].Type)
                            {
                                case MailType.Hero:
                                    HeroTotalCount--;
                                    break;
                                case MailType.Account:
                                    AccountTotalCount--;
                                    break;
                                default:
                                    Logger.error("우편 컨테이너 업데이트에서 알 수 없는 메일 타입이 왔다. type : {0} ", _mailList[i].Type);
                                    break;
                            }
                        }
                    }
                }

                // Same expiry pass for server-wide mail. Only ServerTotalCount is decremented
                // here.
                for (int i = 0; i < _serverMailList.Count; i++)
                {
                    if (_serverMailList[i].NoTimeLimit == false)
                    {
                        _serverMailList[i].Data.RemainTime -= sec;
                        if (_serverMailList[i].Data.RemainTime <= 0 && _serverMailList[i].IsRemove == false)
                        {
                            _serverMailList[i].IsRemove = true;
                            _serverMailList[i].RemoveReason = MailRemoveReason.TimeOver;

                            updateNeed = true;

                            if (_serverMailList[i].Type == MailType.Server)
                            {
                                ServerTotalCount--;
                            }
                            else
                            {
                                Logger.error("우편 컨테이너에서 통합 메일 업데이트하는데 알 수 없는 메일 타입이 왔다. type : {0} ", _serverMailList[i].Type);
                            }
                        }
                    }
                }

                //광고 우편을 확인한다. 캐슁 없애봄=> 캐슁하면 광고 우편함이 무한 로딩 상태가 된다.
                bool checkMailing = checkingAdvertiseMail;
                
                // The flag is snapshotted before this loop so the request below is sent only on
                // the tick that switches it from false to true. Timers above 1 always count down.
                // At 1 or below, a ready entry keeps counting to 0, and an entry that is not ready
                // raises the request flag. Example: with sec 1, a timer goes 3, 2, 1. At 1 it goes
                // on to 0 only if its ready flag is set.
                for (int k = 0; k < _advertiseMailList.Count; k++)
                {
                    if (_advertiseMailList[k].advertiseData.remainTime > 1)
                    {
                        _advertiseMailList[k].advertiseData.remainTime -= sec;
                    }else if(checkAdvertiseMailisReady[k])
                    {
                        if(_advertiseMailList[k].advertiseData.remainTime > 0)
                        {
                            _advertiseMailList[k].advertiseData.remainTime -= sec;
                        }
                    }else
                    {
                        //최초 1회만 Request
                        if(checkingAdvertiseMail == false)
                            checkingAdvertiseMail = true;
                    }
                }
                // 타이머에 따라 아이템 0개가 되었을 경우 서버에서 광고 우편함값을 다시 받아온다.
                if (checkingAdvertiseMail && checkMailing != checkingAdvertiseMail)
                {
                    // On success, each returned entry is matched by pparamID. A remaining time of
                    // 3 or less marks it ready; otherwise the server's time replaces the local
                    // one. The flag is cleared whatever the message, so a later tick can request
                    // again.
                    Logic.AdReward.Req_GetAdvertiseInfo(AdvertiseType.AT_MailBox, (AdvertiseMessage message, List<AdvertiseData> advertiseList) =>
                    {
                        if (message == AdvertiseMessage.AD_SUCCESS)
                        {
                            foreach (var curAdvertise in advertiseList)
                            {
                                int targetIndex = _advertiseMailList.FindIndex(v => v.advertiseData.pparamID == curAdvertise.pparamID);
                                if (curAdvertise.remainTime <= 3)
                                {
                                    checkAdvertiseMailisReady[targetIndex] = true;
                                }
                                else
                                {
                                    _advertiseMailList[targetIndex].advertiseData.remainTime = curAdvertise.remainTime;
                                }

                            }
                        }

                        checkingAdvertiseMail = false;
                    });
                }


                // Removal waits while the mail window is open. Entries flagged in the meantime
                // stay in the lists until the first tick after it closes.
                if (PO.Logic.Mail.OpenMailWindow == false)
                { 
                    if(_mailList.Exists(v => v.IsRemove))
                        _mailList.RemoveAll(v => v.IsRemove);                                    
                }

                if (PO.Logic.Mail.OpenMailWindow == false)
                {
                    if (_serverMailList.Exists(v => v.IsRemove))
                        _serverMailList.RemoveAll(v => v.IsRemove);
                }

                // The badge refresh runs only when something expired during this tick, not for
                // mail removed because it was received.
                if (updateNeed)
                {
                    Logic.Mail.RefreshBadgeAndButton(false);
                }
            }
        }

        /// <summary>
        /// Replaces the whole list rather than merging. Resetting _time drops any partial second
        /// that had built up.
        /// </summary>
        public void AddMailList(List<Shared.MailData> mailDataList)
        {
            _time = 0.0f;

            _mailList.Clear();
            for(int i = 0; i < mailDataList.Count; i++)
            {
                AddMail(mailDataList[i]);
            }
        }

        /// <summary>
        /// Same replace-and-rebuild as AddMailList, for server-wide mail.
        /// </summary>
        public void AddServerMailList(List<Shared.ServerMailData> mailDataList)
        {
            _time = 0.0f;

            _serverMailList.Clear();
            for (int i = 0; i < mailDataList.Count; i++)
            {
                AddServerMail(mailDataList[i]);
            }
        }

        /// <summary>
        /// Sorts the caller's list in place by ascending PostInfoPParamID, then rebuilds both
        /// advertisement lists index by index. An entry whose remainTime is 0 or less starts out
        /// ready. Clearing checkingAdvertiseMail discards any pending-request state.
        /// </summary>
        public void AddAdvertiseMailList(List<Shared.AdvertiseMailData> mailDataList)
        {
            _advertiseMailList.Clear();
            checkAdvertiseMailisReady.Clear();
            mailDataList.Sort((data_1, data_2) =>
            {
                return data_1.PostInfoPParamID.CompareTo(data_2.PostInfoPParamID);
            });

            for (int i = 0; i < mailDataList.Count; i++)
            {
                AdvertiseMail(mailDataList[i]);
                checkAdvertiseMailisReady.Add((mailDataList[i].advertiseData.remainTime <= 0));
            }

            checkingAdvertiseMail = false;
        }

        /// <summary>
        /// No duplicate check. A second mail with the same MailIdx is appended too, and Find-based
        /// lookups return the first one.
        /// </summary>
        public void AddMail(Shared.MailData mailData)
        {
            MailData newMail = new MailData(mailData);

            _mailList.Add(newMail);            
        }

        public void AddServerMail(Shared.ServerMailData mailData)
        {
            ServerMailData newMail = new ServerMailData(mailData);

            _serverMailList.Add(newMail);
        }

        public void AdvertiseMail(Shared.AdvertiseMailData mailData)
        {
            _advertiseMailList.Add(mailData);
        }

        /// <summary>
        /// First goes to the hero total and Second to the account total.
        /// </summary>
        public void SetMailTotalCount(Shared.IntPair totalCount)
        {
            HeroTotalCount = totalCount.First;
            AccountTotalCount = totalCount.Second;
        }
        
        public void SetServerMailTotalCount(int totalCount)
        {
            ServerTotalCount = totalCount;
        }

        /// <summary>
        /// Only flags the mail; Update drops it from the list later. An index not in the list does
        /// nothing and leaves the totals unchanged.
        /// </summary>
        public void ReceiveMail(long mailIdx)
        {
            MailData targetMail = _mailList.Find(v => v.MailIdx == mailIdx);
            if (targetMail != null)
            {
                targetMail.IsRemove = true;
                targetMail.RemoveReason = MailRemoveReason.Receive;

                switch (targetMail.Type)
                {
                    case MailType.Hero:
                        HeroTotalCount--;
                        break;
                    case MailType.Account:
                        AccountTotalCount--;
                        break;
                    default:
                        Logger.error("메일 컨테이너에서 보상 받고 갱신하는데 알 수 없는 메일 타입이 왔다. type : {0} ", targetMail.Type);
                        break;
                }
            }
        }

        public void ReceiveServerMail(long mailIdx)
        {
            ServerMailData targetMail = _serverMailList.Find(v => v.MailIdx == mailIdx);
            if (targetMail != null)
            {
                targetMail.IsRemove = true;
                targetMail.RemoveReason = MailRemoveReason.Receive;

                if (targetMail.Type == MailType.Server)
                {
                    ServerTotalCount--;
                }
                else
                {
                    Logger.error("메일 컨테이너에서 통합 메일을 받고 갱신하려는데 알 수 없는 메일 타입이 왔다. type : {0} ", targetMail.Type);
                }
            }
        }

        // 개별 우편함 
        public MailData GetMail(long mailIdx)
        {
            return _mailList.Find(v => v.MailIdx == mailIdx);
        }

        // 통합 우편함
        public ServerMailData GetServerMail(long mailIdx)
        {
            return _serverMailList.Find(v => v.MailIdx == mailIdx);
        }

        // 광고 우편함
        public AdvertiseMailData GetAdvertiseMail(int mailAdvertisePparam)
        {
            return _advertiseMailList.Find(v => v.PostInfoPParamID == mailAdvertisePparam);
        }

        /// <summary>
        /// Sorts _mailList itself by descending MailIdx, then collects entries of the given type
        /// until 30 are found. Flagged entries are included. Example: with 40 Hero mails, the 30
        /// with the highest indexes are returned.
        /// </summary>
        public List<MailData> GetMailList(MailType type)
        {
            _mailList.Sort((a, b) => b.MailIdx.CompareTo(a.MailIdx));

            List<MailData> newList = new List<MailData>();
            for (int i = 0; i < _mailList.Count; i++)
            {
                if (_mailList[i].Type == type)
                    newList.Add(_mailList[i]);

                if (newList.Count == 30)
                    break;
            }

            return newList;
        }

        /// <summary>
        /// Same sort, filter and 30-entry cap as GetMailList, applied to server-wide mail.
        /// </summary>
        public List<ServerMailData> GetServerMailList(MailType type)
        {
            _serverMailList.Sort((a, b) => b.MailIdx.CompareTo(a.MailIdx));

            List<ServerMailData> newList = new List<ServerMailData>();
            for (int i = 0; i < _serverMailList.Count; i++)
            {
                if (_serverMailList[i].Type == type)
                    newList.Add(_serverMailList[i]);

                if (newList.Count == 30)
                    break;
            }

            return newList;
        }

        /// <summary>
        /// Returns the live list, so callers see every later change, including the Clear in
        /// AddAdvertiseMailList.
        /// </summary>
        public List<AdvertiseMailData> GetAdvertiseMailList()
        {
            return _advertiseMailList;
        }



        /// <summary>
        /// Returns the locally maintained totals, not list sizes. A type outside the three known
        /// ones logs an error and returns Constants.INVALID_ITEM_IDX.
        /// </summary>
        public int GetMailCount(MailType type)
        {
            switch (type)
            {
                case MailType.Hero:
                    return HeroTotalCount;
                case MailType.Account:
                    return AccountTotalCount;
                case MailType.Server:
                    return ServerTotalCount;
                default:
                    Logger.error("메일 컨테이너에서 메일개수 얻으려는데 알 수 없는 메일 타입이 왔다. type : {0} ", type);
                    return Constants.INVALID_ITEM_IDX;
            }
        }

        // 보상 수령이 가능한 리스트 (제거 예정 / 광고 보상 제외)
        public List<MailData> GetAllReceiveMailList(MailType type)
        {
            // Built on GetMailList, so it sees at most 30 entries. Flagged entries are skipped. A
            // mail with exactly one reward is also skipped when that reward converts to an item
            // whose item data is missing or whose MiddleCategory is 10 or 11. Mails with zero or
            // several rewards are always kept.
            List<MailData> newList = new List<MailData>();
            List<MailData> originList = GetMailList(type);
            for (int i = 0; i < originList.Count; i++)
            {
                MailData curData = originList[i];
                if (false == curData.IsRemove)
                {
                    // 일괄 수령에서 광고 보상 제외
                    // 광고 보상 아이템 - Type : Item, Param : 904(회복의 물약), 905(대회복의 물약) -> 비광고 우편은 해당 물약을 보상으로 주는 메일이 없음
                    // 아이템 Param 값인 904, 905에 Middle카테고리 값이 10임
                    if (curData.Data.Rewards.Count == 1)
                    {
                        // The reward's Type and Param are converted together; only a result of
                        // CurrencyType.Item leads to the item-data check below.
                        CurrencyType convertedType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)curData.Data.Rewards[0].Type, curData.Data.Rewards[0].Param);
                        if (convertedType == CurrencyType.Item)
                        {
                            PParam3.PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(curData.Data.Rewards[0].Param);
                            if (itemData == null || itemData.MiddleCategory == 10 || itemData.MiddleCategory == 11)
                                continue;
                        }
                    }

                    newList.Add(curData);
                }
            }

            return newList;
        }

        /// <summary>
        /// Same filtering as GetAllReceiveMailList, applied to the server-wide list returned by
        /// GetServerMailList.
        /// </summary>
        public List<ServerMailData> GetAllReceiveServerMailList(MailType type)
        {
            List<ServerMailData> newList = new List<ServerMailData>();
            List<ServerMailData> originList = GetServerMailList(type);
            for (int i = 0; i < originList.Count; i++)
            {
                ServerMailData curData = originList[i];
                if (false == curData.IsRemove)
                {
                    // 일괄 수령에서 광고 보상 제외
                    // 광고 보상 아이템 - Type : Item, Param : 904(회복의 물약), 905(대회복의 물약) -> 비광고 우편은 해당 물약을 보상으로 주는 메일이 없음
                    // 아이템 Param 값인 904, 905에 Middle카테고리 값이 10임
                    if (curData.Data.Rewards.Count == 1)
                    {
                        CurrencyType convertedType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)curData.Data.Rewards[0].Type, curData.Data.Rewards[0].Param);
                        if (convertedType == CurrencyType.Item)
                        {
                            PParam3.PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(curData.Data.Rewards[0].Param);
                            if (itemData == null || itemData.MiddleCategory == 10 || itemData.MiddleCategory == 11)
                                continue;
                        }
                    }

                    newList.Add(curData);
                }
            }

            return newList;
        }
    }
}
