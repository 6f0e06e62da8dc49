namespace PO
{
    using JsonFx.Json;
    using Network;
    using static PParam3.PParamData_One;
    using Shared;
    using SharedWeb;
    using System;
    using System.Collections.Generic;
    using UI;
    using UnityEngine.Events;

    public class EventContainer
    {
        private SharedWeb.ResMercuryEventInfo currentMercuryEventInfo;
        public bool IsReqMercuryEventInfoWaitting;
        private List<EventAttendData> _currentAttendList = new List<EventAttendData>();
        private List<EventConnectedTimeData> _connectedTimeDataList = new List<EventConnectedTimeData>();
        private List<EventMissionData> _missionDataList = new List<EventMissionData>();
        /// <summary>
        /// Badge states keyed by event entry. Lookups and updates match on event type and ID
        /// through a predicate rather than using the key object directly.
        /// </summary>
        private Dictionary<EventInfo, BadgeState> _dic_badge = new Dictionary<EventInfo, BadgeState>();
        private Dictionary<int, EventShopInfo> _eventShopInfos = new Dictionary<int, EventShopInfo>();
        /// <summary>
        /// Mercury event badges keyed by each entry's position in the current mercury event list.
        /// InitMercuryEvent fills it.
        /// </summary>
        private Dictionary<int, BadgeState> _dic_MercuryEventbadge = new Dictionary<int, BadgeState>();
        private List<BadgeManager.EventProbData> _eventProbList = new List<BadgeManager.EventProbData>();
        private List<EventBannerInfo> _eventBannerList = new List<EventBannerInfo>();
        /// <summary>
        /// Position in _eventBannerList of the banner now shown. Update wraps it back to 0 once it
        /// passes the end.
        /// </summary>
        private int _showEventBannerIndex;
        /// <summary>
        /// Banner last handed to the helper card. It lets the same banner skip being re-sent each
        /// second, and it records that a card exists before that card is deleted.
        /// </summary>
        private EventBannerInfo _old_bannerInfo;
        /// <summary>
        /// Set by StartEventBanner and cleared by Reset. Banner rotation in Update runs only while
        /// it is true.
        /// </summary>
        private bool _isBannerStarted;
        private Dictionary<int, PurchaseGoodsCumulateInfo> _purchaseGoodsCumulateInfos = new Dictionary<int, PurchaseGoodsCumulateInfo>();
        private Shared.EventAllianceMove _currentAllianceMoveEventInfo;
        /// <summary>
        /// Seconds accumulated since the last once-per-second check in Update.
        /// </summary>
        private float _check_timer;

        public void ClearEventProbData()
        {
            this._eventProbList.Clear();
        }

        /// <summary>
        /// Returns the first entry of the given type, or null. UpdateEventProbData keeps at most
        /// one entry per type.
        /// </summary>
        public BadgeManager.EventProbData GetEventProbData(ProbControlType type)
        {
            return this._eventProbList.Find(v => v.EventType == type);
        }

        /// <summary>
        /// Returns the stored dictionary itself, not a copy, so changes made by callers alter this
        /// container's state.
        /// </summary>
        public Dictionary<int, PurchaseGoodsCumulateInfo> GetPurchaseGoodsCumulateDic()
        {
            return this._purchaseGoodsCumulateInfos;
        }

        public Dictionary<EventInfo, BadgeState> GetEventBadgeDic()
        {
            return this._dic_badge;
        }

        public Dictionary<int, BadgeState> GetMercuryEventBadgeDic()
        {
            return this._dic_MercuryEventbadge;
        }

        /// <summary>
        /// Returns the stored shop for the ID. When the ID is absent it returns the type's default,
        /// because TryGetValue sets the out value that way.
        /// </summary>
        public EventShopInfo GetEventShopInfo(int eventID)
        {
            EventShopInfo result;
            this._eventShopInfos.TryGetValue(eventID, out result);
            return result;
        }

        public BadgeState GetEventBadge(PParam3.PParamData_One.EventType event_type, int eventID)
        {
            // Searches entries by predicate. A null Key in the result means no badge was recorded,
            // and that reads as Hide.
            var kv = this._dic_badge.Find(v => v.Key.EventType == event_type && v.Key.EventID == eventID);
            if (kv.Key == null)
            {
                return BadgeState.Hide;
            }
            return this._dic_badge[kv.Key];
        }

        /// <summary>
        /// Indices never created by InitMercuryEvent read as Hide.
        /// </summary>
        public BadgeState GetMercuryEventBadge(int index)
        {
            if (!this._dic_MercuryEventbadge.ContainsKey(index))
            {
                return BadgeState.Hide;
            }
            return this._dic_MercuryEventbadge[index];
        }

        public EventAttendData GetAttendData(PParam3.PParamData_One.EventType type)
        {
            // Attend records store the type as a byte, so the enum is cast for the comparison.
            return this._currentAttendList.Find(v => v.EventType == (byte)type);
        }

        /// <summary>
        /// Returns the stored list itself. UpdateAttendData refills this same list, so a held
        /// reference sees later updates.
        /// </summary>
        public List<EventAttendData> GetAttendDataList()
        {
            return this._currentAttendList;
        }

        public List<EventConnectedTimeData> GetConnectedTimeDataList()
        {
            return this._connectedTimeDataList;
        }

        public EventConnectedTimeData GetTimeData(int index)
        {
            return this._connectedTimeDataList.Find(v => v.Index == index);
        }

        public EventMissionData GetMissionData(int eventID)
        {
            return this._missionDataList.Find(v => v.EventID == eventID);
        }

        /// <summary>
        /// Returns null when the event has no mission data. Returns an empty list when the event
        /// exists but has no missions for that day.
        /// </summary>
        public List<EventMissionSyncData> GetMissionSyncDataList(int eventID, int day)
        {
            var info = this.GetMissionData(eventID);
            if (info == null)
            {
                return null;
            }
            return info.Missions.FindAll(v => v.Day == day);
        }

        /// <summary>
        /// Returns null either when the event is unknown or when no mission matches both the day
        /// and the order.
        /// </summary>
        public EventMissionSyncData GetMissionSyncData(int eventID, int day, int order)
        {
            var info = this.GetMissionData(eventID);
            if (info == null)
            {
                return null;
            }
            return info.Missions.Find(v => v.Day == day && v.Order == order);
        }

        public List<EventMissionData> GetMissionDataList()
        {
            return this._missionDataList;
        }

        public List<EventBannerInfo> GetEventBannerList()
        {
            return this._eventBannerList;
        }

        /// <summary>
        /// Builds a fresh list in a fixed order: one entry per attend record, then connected time,
        /// offline, one per mission event with its ID, alliance move, one per event shop that has
        /// goods (with the shop's event ID), purchase goods, jumping and coupon. Only mission and
        /// shop entries carry a nonzero event ID.
        /// </summary>
        public List<EventInfo> GetCurrentEvents()
        {
            List<EventInfo> list = new List<EventInfo>();
            for (int i = 0; i < this._currentAttendList.Count; i++)
            {
                var evtInfo = new EventInfo()
                {
                    EventType = (PParam3.PParamData_One.EventType)this._currentAttendList[i].EventType,
                    EventID = 0,
                };
                list.Add(evtInfo);
            }
            if (this.ConndectedTime_OnOff)
            {
                var evtInfo = new EventInfo()
                {
                    EventType = PParam3.PParamData_One.EventType.EventType_ConnectedTime,
                    EventID = 0,
                };
                list.Add(evtInfo);
            }
            if (this.OfflineEventOnOff)
            {
                var evtInfo = new EventInfo()
                {
                    EventType = PParam3.PParamData_One.EventType.EventType_Offline,
                    EventID = 0,
                };
                list.Add(evtInfo);
            }
            for (int i = 0; i < this._missionDataList.Count; i++)
            {
                var evtInfo = new EventInfo()
                {
                    EventType = PParam3.PParamData_One.EventType.EventType_MissionType,
                    EventID = this._missionDataList[i].EventID,
                };
                list.Add(evtInfo);
            }
            if (this.IsAllianceMoveEnable())
            {
                var evtInfo = new EventInfo()
                {
                    EventType = PParam3.PParamData_One.EventType.EventType_Alliance_Change,
                    EventID = 0,
                };
                list.Add(evtInfo);
            }
            // Shops with no goods are left out even though their remaining-time entry exists.
            foreach (var kv in this._eventShopInfos)
            {
                if (kv.Value.EventShopGoodsInfoList.Count != 0)
                {
                    var evtInfo = new EventInfo()
                    {
                        EventType = PParam3.PParamData_One.EventType.EventType_Shop,
                        EventID = kv.Key,
                    };
                    list.Add(evtInfo);
                }
            }
            if (CheckPurchaseGoodsEvent())
            {
                var evtInfo = new EventInfo()
                {
                    EventType = PParam3.PParamData_One.EventType.EventType_PurchaseGoods,
                    EventID = 0,
                };
                list.Add(evtInfo);
            }
            if (this.JumpingEvent_OnOff)
            {                
                var evtInfo = new EventInfo()
                {
                    EventType = PParam3.PParamData_One.EventType.EventType_Jumping,
                    EventID = 0,
                };
                list.Add(evtInfo);
            }
            if (this.CouponEvent_OnOff)
            {
                var evtInfo = new EventInfo()
                {
                    EventType = PParam3.PParamData_One.EventType.EventType_Coupon,
                    EventID = 0,
                };
                list.Add(evtInfo);
            }
            return list;
        }

        /// <summary>
        /// Enabled only when an alliance-move event is loaded, switched on, and its target alliance
        /// differs from the player's current alliance.
        /// </summary>
        public bool IsAllianceMoveEnable()
        {
            return this.CurrentAllianceMoveEventInfo != null 
                && this.CurrentAllianceMoveEventInfo.OnOff 
                && this.CurrentAllianceMoveEventInfo.MoveAlliance != (byte)Singleton<Account>.Instance.CurrentAlliance;
        }

        /// <summary>
        /// Stops banner rotation and forgets the shown banner. The banner list and current index
        /// are kept, so StartEventBanner resumes from the same position.
        /// </summary>
        public void Reset()
        {
            this._old_bannerInfo = null;
            this._isBannerStarted = false;
        }

        public void Update(float elapsed_time)
        {
            // Example: with 0.4-second frames the timer goes 0.4, 0.8, 1.2. The work then runs and
            // the timer resets to 0, dropping the extra 0.2.
            this._check_timer += elapsed_time;
            if (this._check_timer < 1f)
            {
                return;
            }
            this._check_timer = 0f;
            // While connected time isn't stopped and its next time has passed, a refresh is
            // requested on every check until NextTime moves forward.
            if (this.ConnectedTime_Stop == false)
            {
                if (this.ConnectedTime_NextTime <= System.DateTime.Now)
                {
                    Logic.Events.ReqGetEventConnectedTimeInfo(null);
                }
            }
            if (this._isBannerStarted)
            {
                if (this._eventBannerList.Count > 0)
                {
                    var info = this._eventBannerList[this._showEventBannerIndex];
                    // RemainShowTime drops by 1 per check. A banner with ShowTime 3 counts 3, 2,
                    // 1, 0 and is replaced on the fourth check. Its timer is refilled before
                    // moving on, so it has full time when its turn comes round again.
                    if (info.RemainShowTime <= 0f)
                    {
                        info.RemainShowTime = info.PParamData.ShowTime;
                        this._showEventBannerIndex++;
                        if (this._showEventBannerIndex >= this._eventBannerList.Count)
                        {
                            this._showEventBannerIndex = 0;
                        }
                        info = this._eventBannerList[this._showEventBannerIndex];
                        this._ShowEventBanner(info);
                    }
                    else
                    {
                        info.RemainShowTime -= 1;
                        // _ShowEventBanner is called on every check, but it only touches the
                        // helper card when the banner changes.
                        this._ShowEventBanner(info);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the banner list from parameter data. Banners with PopupOrder 0 are skipped,
        /// shop-tab banners are kept only when their tab is listed by shop base 300358, and the
        /// rest are sorted by PopupOrder ascending. It then asks the server which of those tabs
        /// hold goods, to give each shop banner its ShopOpenIndex.
        /// </summary>
        public void InitEventBanner()
        {
            this._eventBannerList.Clear();
            foreach (var kv in PParam.Instance.GetAllData_EventBanner())
            {
                var pparamData = kv.Value;
                if (pparamData.PopupOrder == 0)
                {
                    continue;
                }
                var evt = new EventBannerInfo();
                evt.PParamData = pparamData;
                evt.RemainShowTime = pparamData.ShowTime;

                if (evt.PParamData.ShopTabIndex > 0)
                {
                    var data = PParam.Instance.GetData_ShopBase(300358);                    
                    List<int> tabList = this._GetShopTabList(data);
            
                    var findInfo = tabList.Exists(v => v == evt.PParamData.ShopTabIndex);
                    if (findInfo == false)
                    {
                        Logger.error("@eventBanner 텝인덱스가 해당테이블에 존재하지 않는다, {0}/{1}", PParam3.PParamData_One._ID_ShopBase.ShopBase_Premuim_1, evt.PParamData.ShopTabIndex);
                        continue;
                    }
                }
                this._eventBannerList.Add(evt);
            }
            this._eventBannerList.Sort((x1, x2) => { return x1.PParamData.PopupOrder.CompareTo(x2.PParamData.PopupOrder); });

            {
                var data = PParam.Instance.GetData_ShopBase(300358);
                List<int> shopTabList = this._GetShopTabList(data);

                var sender = Interface.sender<IGameSender>();
                Manager.Instance.ShowNetworkResponse();
                // The network indicator is hidden on every response. On failure the ShopOpenIndex
                // values are left unchanged.
                sender.ReqGetShopGoodsList(shopTabList, (error_result, shopGoodsList, advertiseList) =>
                {
                    Manager.Instance.HideNetworkResponse();
                    if (error_result != Shared.Error_Shop.SUCCESS)
                    {
                        return;
                    }
                    {
                        // Walks backward so that removing an entry doesn't shift the entries not
                        // yet checked.
                        for (int i = shopTabList.Count - 1; i >= 0; --i)
                        {
                            var findInfo = shopGoodsList.Exists(v => v.TabIndex == shopTabList[i]);
                            if (findInfo == false)
                            {
                                shopTabList.Remove(shopTabList[i]);
                            }
                        }
                    }
                    {
                        // ShopOpenIndex is the tab's position among the tabs that have goods. Tabs
                        // [5, 7, 9] with goods only in 5 and 9 become [5, 9], so the banner for
                        // tab 9 gets 1. Only the first banner found for each tab is updated.
                        for (int i = 0; i < shopTabList.Count; ++i)
                        {
                            var info = this._eventBannerList.Find(v => v.PParamData.ShopTabIndex == shopTabList[i]);
                            if (info != null)
                            {
                                info.ShopOpenIndex = i;
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Zeroing the current banner's time makes the next once-per-second check in Update advance
        /// to the following banner.
        /// </summary>
        public void ResetTime()
        {
            if (this._showEventBannerIndex < this._eventBannerList.Count)
            {
                var info = this._eventBannerList[this._showEventBannerIndex];
                if (info != null)
                {
                    info.RemainShowTime = 0;
                }
            }
        }

        public void StartEventBanner()
        {
            this._isBannerStarted = true;
        }

        /// <summary>
        /// Splits the comma-separated TabIDs. An entry whose parse throws is logged and skipped,
        /// and values of 0 or less are dropped by _AddShopTab, so "3,0,8" gives [3, 8].
        /// </summary>
        private List<int> _GetShopTabList(PParam3.PParamData_One.Data_ShopBase data)
        {
            List<int> tabList = new List<int>();
            string[] arr = data.TabIDs.Split(new char[] { ',' });
            for (int i = 0; i < arr.Length; i++)
            {
                try
                {
                    var tabIndex = Utility.IntParse(arr[i]);
                    this._AddShopTab(tabList, tabIndex);
                }
                catch (Exception)
                {
                    Logger.error(string.Format("_GetShopTabList Exception : i = {0}, tabIDs[{1}] = {2}, data.TabIDs = {3}", i, i, arr[i], data.TabIDs));
                }
            }
            return tabList;
        }

        private void _AddShopTab(List<int> list, int tabIndex)
        {
            if (tabIndex > 0)
            {
                list.Add(tabIndex);
            }
        }

        /// <summary>
        /// A disabled banner gets zero time so the next check moves past it. If a card was shown
        /// and no banner in the list is enabled, the helper card is deleted. Banner data must set
        /// exactly one of EventType and ShopTabIndex; otherwise it is logged and not shown.
        /// </summary>
        private void _ShowEventBanner(EventBannerInfo info)
        {
            if (info.IsEnabled == false)
            {
                info.RemainShowTime = 0f;
                if (this._old_bannerInfo != null)
                {
                    var findInfo = this._eventBannerList.Exists(v=>v.IsEnabled);
                    if (findInfo == false)
                    {
                        this._old_bannerInfo = null;
                        Logic.Events.DeleteEventHelperCard();
                    }
                }
                return;
            }
            if (info.PParamData.EventType == 0 && info.PParamData.ShopTabIndex == 0)
            {
                Logger.error("@eventBanner pparam EventType, ShopTabIndex 가 둘다 0이다.");
                return;
            }

            if (info.PParamData.EventType > 0 && info.PParamData.ShopTabIndex > 0)
            {
                Logger.error("@eventBanner pparam EventType, ShopTabIndex 둘중에 하나만 데이가 있어야한다.");
                return;
            }
            // The card is updated only when the banner index differs from the last one shown, so
            // repeated calls for the same banner leave it untouched.
            if (this._old_bannerInfo == null || this._old_bannerInfo.PParamData.Index != info.PParamData.Index)
            {
                this._old_bannerInfo = info;
                var helperCard = Logic.Events.GetOrCreateEventHelperCard();
                helperCard.SetCardInfo(info);
            }                
        }

        public void Clear()
        {
        }

        public bool ConndectedTime_OnOff { get; set; }
        public bool ConnectedTime_Stop { get; set; }

        public DateTime ConnectedTime_NextTime { get; set; }

        public bool OfflineEventOnOff { get; set; }

        public int OfflineRewardIndex { get; set; }

        public bool IsReceiveOfflineReward { get; set; }

        public Dictionary<int, EventShopInfo> EventShopInfos
        {
            get
            {
                return this._eventShopInfos;
            }
        }

        public DateTime ExpireTime_CumulateEvent { get; set; }

        public Dictionary<int, PurchaseGoodsCumulateInfo> PurchaseGoodsCumulateInfos
        {
            get
            {
                return this._purchaseGoodsCumulateInfos;
            }
        }

        public bool JumpingEvent_OnOff { get; set; }
        public bool JumpingEvent_IsJumpingComplete { get; set; }
        
        public bool CouponEvent_OnOff { get; set; }

        public EventContainer()
        {
            this.IsReceiveOfflineReward = false;
        }

        /// <summary>
        /// Copies into the existing list instead of replacing it, so references obtained earlier
        /// from GetAttendDataList stay current.
        /// </summary>
        public void UpdateAttendData(List<EventAttendData> attends)
        {
            this._currentAttendList.Clear();
            for (int i = 0; i < attends.Count; i++)
            {
                this._currentAttendList.Add(attends[i]);
            }
        }

        public void UpdateConnectedTimeData(List<EventConnectedTimeData> infos)
        {
            this._connectedTimeDataList.Clear();
            for (int i = 0; i < infos.Count; i++)
            {
                this._connectedTimeDataList.Add(infos[i]);
            }
        }

        public void UpdateMissionData(List<EventMissionData> infos)
        {
            this._missionDataList.Clear();
            for (int i = 0; i < infos.Count; i++)
            {
                this._missionDataList.Add(infos[i]);
            }
        }

        /// <summary>
        /// Creates one shop per remaining-time pair, keyed by First, expiring at UTC now plus
        /// Second seconds; a pair of 12 and 3600 expires an hour from now. Dictionary.Add throws if
        /// two pairs share an event ID. Goods whose event ID has no shop are dropped.
        /// </summary>
        public void UpdateEvnetShopInfo(List<IntPair> remainTimeList, List<EventShopGoods> eventShopGoodsList)
        {
            this._eventShopInfos.Clear();

            foreach (var v in remainTimeList)
            {
                var evtShopInfo = new EventShopInfo();
                evtShopInfo.ExpireTime = System.DateTime.UtcNow;
                evtShopInfo.ExpireTime = evtShopInfo.ExpireTime.AddSeconds(v.Second);
                evtShopInfo.EventShopGoodsInfoList = new List<EventShopGoodsInfo>();
                this._eventShopInfos.Add(v.First, evtShopInfo);
            }

            foreach (var v in eventShopGoodsList)
            {
                EventShopInfo outInfo;
                if (this._eventShopInfos.TryGetValue(v.EventID, out outInfo))
                {
                    var goodsInfo = new EventShopGoodsInfo();
                    goodsInfo.EventShopGoods = v;
                    outInfo.EventShopGoodsInfoList.Add(goodsInfo);
                }
            }

            // 보여줄 순서대로 정렬한다.
            foreach (var kv in this._eventShopInfos)
            {
                kv.Value.EventShopGoodsInfoList.Sort((x, y) => x.EventShopGoods.ViewOrder.CompareTo(y.EventShopGoods.ViewOrder));
            }
        }

        /// <summary>
        /// Inserts a new entry when none matches the type and ID; otherwise it overwrites the
        /// matching entry's state, so each pair keeps a single badge.
        /// </summary>
        public void UpdateEventBadge(PParam3.PParamData_One.EventType event_type, int eventID, BadgeState state)
        {
            var kv = this._dic_badge.Find(v => v.Key.EventType == event_type && v.Key.EventID == eventID);
            if (kv.Key == null)
            {
                EventInfo evtInfo = new EventInfo()
                {
                    EventType = event_type,
                    EventID = eventID
                };
                this._dic_badge.Add(evtInfo, state);
            }
            else
            {
                this._dic_badge[kv.Key] = state;
            }
        }

        public void RemoveEventBadge(PParam3.PParamData_One.EventType event_type, int eventID)
        {
            var kv = this._dic_badge.Find(v => v.Key.EventType == event_type && v.Key.EventID == eventID);
            if (kv.Key != null)
            {
                this._dic_badge.Remove(kv.Key);
            }
        }

        public SharedWeb.ResMercuryEventInfo CurrentMercuryEventInfo
        {
            get { return this.currentMercuryEventInfo; }
        }

        public Shared.EventAllianceMove CurrentAllianceMoveEventInfo
        {
            get { return this._currentAllianceMoveEventInfo; }
        }

        /// <summary>
        /// Stored as given. A null value turns the alliance-move entry off in GetCurrentEvents.
        /// </summary>
        public void InitAllianceMoveEvent(Shared.EventAllianceMove allianceMoveEventInfo)
        {
            _currentAllianceMoveEventInfo = allianceMoveEventInfo;
        }

        /// <summary>
        /// Replaces the mercury info and resets its badges. Every list position starts as New, and
        /// a null info leaves no badges.
        /// </summary>
        public void InitMercuryEvent(SharedWeb.ResMercuryEventInfo mercuryEventInfo)
        {
            this.currentMercuryEventInfo = mercuryEventInfo;
            this._dic_MercuryEventbadge.Clear();
            if (this.currentMercuryEventInfo == null)
            {
                return;
            }
            for (int i = 0; i < this.currentMercuryEventInfo.MercuryEventList.Count; i++)
            {
                this._dic_MercuryEventbadge.Add(i, BadgeState.New);
            }
        }

        /// <summary>
        /// Unknown indices are ignored, so only positions created by InitMercuryEvent can be set.
        /// </summary>
        public void UpdateMercuryEventBadge(int index, BadgeState state)
        {
            if (this._dic_MercuryEventbadge.ContainsKey(index) == false)
            {
                return;
            }

            this._dic_MercuryEventbadge[index] = state;
        }

        /// <summary>
        /// Removes the first entry of the same type and appends the new one, so the updated entry
        /// moves to the end of the list.
        /// </summary>
        public void UpdateEventProbData(BadgeManager.EventProbData eventProbData)
        {
            var evt = this._eventProbList.Find(v => v.EventType == eventProbData.EventType);
            if (evt != null)
            {
                this._eventProbList.Remove(evt);
            }
            this._eventProbList.Add(eventProbData);

        }

        public void ClearPurchaseGoodsEventInfo()
        {
            this._purchaseGoodsCumulateInfos.Clear();
        }

        /// <summary>
        /// Rebuilds from server data. Expiry is UTC now plus the reset countdown, and the reward
        /// limit type falls back to 1 when no parameter row exists for the index. Duplicate
        /// EventIndex values make Dictionary.Add throw.
        /// </summary>
        public void UpdatePurchaseGoodsEventInfo(List<PurchaseGoodsCumulate> list)
        {
            this._purchaseGoodsCumulateInfos.Clear();

            foreach (var v in list)
            {
                var pparam = PParam.Instance.GetData_PurchaseGoodsEvent(v.EventIndex);
                var info = new PurchaseGoodsCumulateInfo();
                info.EventIndex = v.EventIndex;
                info.ExpireTime = System.DateTime.UtcNow;
                info.ExpireTime = info.ExpireTime.AddSeconds(v.CountResetRemainTimeSec);
                info.RewardLimitType = (PParam3.PParamData_One.RewardLimitType)(pparam != null ? pparam.RewardLimitType : 1);
                info.Progress = v.Progress;
                info.GetCount = v.GetCount;
                this._purchaseGoodsCumulateInfos.Add(v.EventIndex, info);
            }
        }

        /// <summary>
        /// GetCurrentEvents uses this to decide whether to add the purchase-goods entry.
        /// </summary>
        public bool CheckPurchaseGoodsEvent()
        {
            return this._purchaseGoodsCumulateInfos.Count>0 && this._purchaseGoodsCumulateInfos != null;
        }

    }



}
