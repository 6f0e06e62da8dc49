/*
 * Client logic for timed game events: requests go out through the game sender, replies are written
 * into the account's EventContainer, per-event badges are recomputed, and changes reach the UI
 * through public callback fields. Most request methods share one shape: show the spinner, send,
 * hide it in the reply, update container state, run a _checkBadge step that ends in RefreshBadge,
 * then call the caller's callback. _requestByEventType maps an EventType to its fetch and is the
 * route used by RefreshEventData, Send_OnOffEvent and NeedRefreshData. prepare must run first,
 * since the sender fields stay null until then.
 */
using PParam3;
using static PParam3.PParamData_One;
using PO.Network;
using Shared;
using System;
using System.Collections.Generic;
using EventType = PParam3.PParamData_One.EventType;

namespace PO.Logic
{
    public static class Events
    {
        /// <summary>
        /// Both senders are null until prepare assigns them, so every request method in this class
        /// depends on prepare having run first.
        /// </summary>
        private static IGameSender _game_sender = null;
        private static ILoginSender _login_sender = null;

        /// <summary>
        /// Receives an event type and an event ID. Single-instance types such as alliance change
        /// and connected time are reported with ID 0, while mission and shop refreshes pass each
        /// affected EventID.
        /// </summary>
        public static System.Action<EventType, int> RefreshUICallback = null;
        // ClearAndCreateUI
        public static System.Action ClearAndCreateUICallback = null;

        /// <summary>
        /// Holds the callback of the latest ReqMercuryEventInfo or SetMercuryEventInfoCallback
        /// call; each call replaces the previous one.
        /// </summary>
        public static System.Action MercuryEventInfoCallback = null;

        /// <summary>
        /// Read when the alliance-move reply arrives rather than captured per call. If a second
        /// ReqGetAllianceMoveEventInfo runs before the first reply, both replies invoke the newer
        /// callback.
        /// </summary>
        public static System.Action GetAllianceMoveEventInfoCallback = null;

        #region Network
        /// <summary>
        /// Fetches both senders from the network interface and routes event banner clicks to
        /// _EventBannerClickCallback. It also subscribes to collaboration-event changes and to
        /// on/off notifications. Calling it more than once adds the on/off handler again, because
        /// AddOnOffEventCallback appends to a multicast delegate.
        /// </summary>
        public static void prepare()
        {
            _game_sender = Network.Interface.sender<IGameSender>();
            _login_sender = Network.Interface.sender<ILoginSender>();

            // UI에서 이벤트 버튼 클릭 시 callback 등록
            UI.HelperCard_Event.ClickHelperCallback = _EventBannerClickCallback;

            Singleton<PO.Account>.Instance.CollaboEventContainer.AddEventCallback(_RerefshByCollaboEvent);

            AddOnOffEventCallback(_RerefshByOnOffEvent);
        }

        /// <summary>
        /// Set to true whenever the set of events or an event's on/off state changes. This class
        /// only ever assigns true to it.
        /// </summary>
        public static bool RefreshData = true;
        public static short SelectServerGroupID = 0;

        /// <summary>
        /// Handles a collaboration-event change and does nothing until the world UI is ready. For
        /// each collaboration whose status carries a state-change notification, it looks up the
        /// collaboration's table row. If any mission-day row shares its EventMissionDayGroupID,
        /// mission data is refreshed; if any shop-goods row shares its EventShopEventID, shop data
        /// is refreshed. One collaboration can trigger both refreshes, and each completion rebuilds
        /// the event UI.
        /// </summary>
        private static void _RerefshByCollaboEvent()
        {
            if (UI.Manager.Instance.IsReadyWorldUI() == false)
                return;

            List<CollaboEventContainer.CollaboEventStatus> list = Singleton<PO.Account>.Instance.CollaboEventContainer.GetCollaboEventList();
            for (int i = 0; i < list.Count; i++)
            {
                CollaboEventContainer.CollaboEventStatus status = list[i];
                if (status.IsStateChangeNotification == false)
                    continue;

                PParamData_One.Data_EventCollabo eventData = PParam.Instance.GetData_EventCollabo(status.EventIdx);

                if (PParam.ExistsData<int, PParamData_One.Data_EventMissionDay>(PParam.Instance.GetAllData_EventMissionDay(), v => v.EventGroupID == eventData.EventMissionDayGroupID))
                {
                    // Goes through RefreshEventData rather than straight to the request so the
                    // packet lock applies. While the lock is held the callback fires at once, so
                    // the UI is rebuilt from the data already cached.
                    RefreshEventData(EventType.EventType_MissionType, delegate (EventType eventType)
                    {
                        if (ClearAndCreateUICallback != null)
                            ClearAndCreateUICallback.Invoke();
                    });
                }

                if (PParam.ExistsData<int, PParamData_One.Data_EventShopGoods>(PParam.Instance.GetAllData_EventShopGoods(), v => v.EventID == eventData.EventShopEventID))
                {
                    RefreshEventData(EventType.EventType_Shop, delegate (EventType eventType)
                    {
                        if (ClearAndCreateUICallback != null)
                            ClearAndCreateUICallback.Invoke();
                    });
                }
            }
        }

        /// <summary>
        /// Rebuilds the event UI when an on/off notification concerns collaborations. For mission
        /// and shop types it scans the collaborations and rebuilds once, on the first one with
        /// matching table rows, then returns; with no match nothing is rebuilt. Purchase-goods
        /// changes always rebuild, and every other type is ignored.
        /// </summary>
        private static void _RerefshByOnOffEvent(EventType event_type)
        {
            if (event_type == EventType.EventType_MissionType)
            {
                List<CollaboEventContainer.CollaboEventStatus> list = Singleton<PO.Account>.Instance.CollaboEventContainer.GetCollaboEventList();
                for (int i = 0; i < list.Count; i++)
                {
                    PParamData_One.Data_EventCollabo eventData = PParam.Instance.GetData_EventCollabo(list[i].EventIdx);
                    if (PParam.ExistsData<int, PParamData_One.Data_EventMissionDay>(PParam.Instance.GetAllData_EventMissionDay(), v => v.EventGroupID == eventData.EventMissionDayGroupID))
                    {
                        if (ClearAndCreateUICallback != null)
                            ClearAndCreateUICallback.Invoke();

                        return;
                    }
                }
                return;
            }

            if (event_type == EventType.EventType_Shop)
            {
                List<CollaboEventContainer.CollaboEventStatus> list = Singleton<PO.Account>.Instance.CollaboEventContainer.GetCollaboEventList();
                for (int i = 0; i < list.Count; i++)
                {
                    PParamData_One.Data_EventCollabo eventData = PParam.Instance.GetData_EventCollabo(list[i].EventIdx);
                    if (PParam.ExistsData<int, PParamData_One.Data_EventShopGoods>(PParam.Instance.GetAllData_EventShopGoods(), v => v.EventID == eventData.EventShopEventID))
                    {
                        if (ClearAndCreateUICallback != null)
                            ClearAndCreateUICallback.Invoke();

                        return;
                    }
                }
                return;
            }

            if (event_type == EventType.EventType_PurchaseGoods)
            {
                if (ClearAndCreateUICallback != null)
                    ClearAndCreateUICallback.Invoke();
            }
        }

        /// <summary>
        /// Throttles fetches with PacketChecker. The event type is mapped to a lock key; if that
        /// key is already locked, no request is sent and the callback is invoked immediately with
        /// the cached state. Otherwise the key is locked with a 20f argument before the request
        /// goes out. Types with no dedicated key map to PacketCheckType.None. Within this class the
        /// only UnLock call is for Event_PurchaseGoods, in Send_EventPurchaseGoodsCumulate.
        /// </summary>
        public static void RefreshEventData(EventType event_type, System.Action<EventType> callback = null)
        {
            if (Network.PacketChecker.Instance.IsLock(_eventTypeToPacketCheckType(event_type)))
            {
                if (callback != null)
                    callback.Invoke(event_type);

                return;
            }

            Network.PacketChecker.Instance.Lock(_eventTypeToPacketCheckType(event_type), 20f);
            _requestByEventType(event_type, callback);
        }
        #endregion //


        #region 공통(ON/OFF)
        /// <summary>
        /// Re-fetches an event's data when it is switched on or off, then runs every registered
        /// on/off handler with the type. Alliance change returns before RefreshData is touched. The
        /// byte is cast straight to EventType, so a value with no case in _requestByEventType
        /// fetches nothing and the handlers never run. This path bypasses the packet lock used by
        /// RefreshEventData.
        /// </summary>
        public static void Send_OnOffEvent(byte eventType, bool onOff)
        {
            if (eventType == (byte)EventType.EventType_Alliance_Change)
                return;

            RefreshData = true;

            _requestByEventType((EventType)eventType, _onOffEventCallback);
        }
        /// <summary>
        /// Multicast delegate that is null until the first AddOnOffEventCallback. Delegates are
        /// immutable, so the value passed into a request is fixed at send time, and handlers added
        /// afterward do not run for that request.
        /// </summary>
        private static System.Action<EventType> _onOffEventCallback = null;
        public static void AddOnOffEventCallback(System.Action<EventType> action)
        {
            _onOffEventCallback += action;
        }
        #endregion //


        #region AllianceSwap
        // 산해영토 이동(1회)
        public static void ReqAllianceMove()
        {
            // The spinner shown here is hidden first thing in the reply, before either result
            // branch runs.
            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqAllianceMove(delegate (Shared.Error_AllianceMove result)
            {
                UI.Manager.Instance.HideNetworkResponse();

                // On success the player is told the move worked, and pressing the button leaves
                // the zone. Once the leave reply arrives, all response locks are cleared, the
                // spinner is hidden, camera click actions are cleared, any loading screen is
                // cancelled, and the game state switches to character selection.
                if (result == Shared.Error_AllianceMove.SUCCESS)
                {
                    string _param_button = StringTable.GetString(_ID_TextTable.T_COMMON_YES);
                    string _param_title = StringTable.GetString(_ID_TextTable.T_MB_TITLE_ALLIANCE_SWAP_INFO);
                    string _param_msg = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ALLIANCE_SWAP_COMPLETE);
                    SingletonMB<UI.MessageBoxManager>.Instance.Show(_param_title,
                                                       _param_msg,
                                                       UI.eMessageBox.OK,
                                                       "SndUI_Popup_01",
                                                       6,
                                                       true
                                                       ).setButtonInfo(UI.MessageBox.ButtonType._1, _param_button, () =>
                                                       {
                                                           UI.Manager.Instance.ShowNetworkResponse();

                                                           _game_sender.ReqLeaveZone(delegate ()
                                                           {
                                                               ResponseLock.UnlockAll();
                                                               UI.Manager.Instance.HideNetworkResponse();
                                                               UI.CameraControlArea.ClearClickAction();
                                                               if (SingletonMB<Loading>.Instance != null)
                                                               {
                                                                   SingletonMB<Loading>.Instance.LoadCancel(false);
                                                               }

                                                               // 캐릭터 선택창으로 이동
                                                               GameStateManager.Instance.changeState(GameState.Type.Character);
                                                           });
                                                       });
                }
                else
                {
                    string _param_title = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ALLIANCE_SWAP_FAIL_TITLE);
                    string _param_msg = string.Empty;

                    // An event-off failure also corrects local state: the cached alliance-move
                    // info is marked off, the badge is recomputed, and both UI callbacks fire so
                    // the event list drops the event. The other recognised codes only choose a
                    // message, and an unrecognised code shows the failure title with an empty
                    // message.
                    if (result == Shared.Error_AllianceMove.FAILED_EVENT_OFF)
                    {
                        _param_msg = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ALLIANCE_SWAP_FAIL_OFF);

                        Singleton<PO.Account>.Instance.EventContainer.CurrentAllianceMoveEventInfo.OnOff = false;
                        RefreshData = true;
                        _checkBadge_AllianceMove();

                        if (RefreshUICallback != null)
                            RefreshUICallback.Invoke(EventType.EventType_Alliance_Change, 0);

                        if (ClearAndCreateUICallback != null)
                            ClearAndCreateUICallback.Invoke();
                    }
                    else if (result == Shared.Error_AllianceMove.FAILED_OVERSIZED) _param_msg = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ALLIANCE_SWAP_FAIL);
                    else if (result == Shared.Error_AllianceMove.FAILED_GUILD_MEMBER) _param_msg = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ALLIANCE_SWAP_FAIL_GUILD);
                    else if (result == Shared.Error_AllianceMove.FAILED_LACK_OF_LEVEL) _param_msg = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ALLIANCE_SWAP_FAIL_LEVEL);
                    else if (result == Shared.Error_AllianceMove.FAILED_DISCARD_ALLIANCE) _param_msg = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ALLIANCE_SWAP_FAIL_ALLIANCE); // 캐릭터 남아 있음
                    else if (result == Shared.Error_AllianceMove.FAILED_NOT_EXIST_HERO) _param_msg = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ALLIANCE_SWAP_FAIL_HERO_LOAD); // 활성화된 캐릭터가 없음

                    SingletonMB<UI.MessageBoxManager>.Instance.Show(_param_title,
                                                                                _param_msg,
                                                                                UI.eMessageBox.OK,
                                                                                "SndUI_Popup_01",
                                                                                6,
                                                                                true);
                }
            });
        } // ReqAllianceMove()

        /// <summary>
        /// Fetches alliance-move event info into the EventContainer and recomputes the badge only
        /// when isCheckBadge is true. With no EventContainer yet, the callback runs at once and no
        /// request is sent. _requestByEventType passes false, so refreshes routed through it leave
        /// the badge untouched.
        /// </summary>
        public static void ReqGetAllianceMoveEventInfo(bool isCheckBadge, System.Action callback)
        {
            Events.GetAllianceMoveEventInfoCallback = callback;

            PO.Account userInfo = Singleton<PO.Account>.Instance;

            if (userInfo.EventContainer == null)
            {
                if (Events.GetAllianceMoveEventInfoCallback != null)
                    Events.GetAllianceMoveEventInfoCallback.Invoke();

                return;
            }

            _game_sender.ReqGetAllianceMoveEvent(delegate (Shared.EventAllianceMove info)
            {
                userInfo.EventContainer.InitAllianceMoveEvent(info);

                if (isCheckBadge)
                {
                    _checkBadge_AllianceMove();
                }

                if (Events.GetAllianceMoveEventInfoCallback != null)
                    Events.GetAllianceMoveEventInfoCallback.Invoke();
            });
        } // ReqGetAllianceMoveEventInfo()

        /// <summary>
        /// The badge state comes from IsAllianceMoveEnable, cast from 1 or 0 to BadgeState. It is
        /// stored under the alliance-change type with ID 0 before the global badge is recomputed.
        /// </summary>
        private static void _checkBadge_AllianceMove()
        {
            Singleton<PO.Account>.Instance.EventContainer.UpdateEventBadge(EventType.EventType_Alliance_Change, 0, (UI.BadgeState)(Singleton<PO.Account>.Instance.EventContainer.IsAllianceMoveEnable() ? 1 : 0));
            RefreshBadge();
        }


        /// <summary>
        /// Applies alliance-move info that is handed in rather than fetched. It then repeats the
        /// follow-up of an event-off failure: RefreshData is flagged, the badge is recomputed, and
        /// both UI callbacks fire.
        /// </summary>
        public static void SendAllianceMoveEvent(Shared.EventAllianceMove info)
        {
            PO.Account userInfo = Singleton<PO.Account>.Instance;

            userInfo.EventContainer.InitAllianceMoveEvent(info);
            
            RefreshData = true;
            _checkBadge_AllianceMove();

            if (RefreshUICallback != null)
                RefreshUICallback.Invoke(EventType.EventType_Alliance_Change, 0);

            if (ClearAndCreateUICallback != null)
                ClearAndCreateUICallback.Invoke();
        }
        #endregion //

        #region 출석(AttendData)
        /// <summary>
        /// Replaces cached attendance data with the server list, matched by EventType. Entries that
        /// disappeared lose their badges, and both removed and newly appearing types set
        /// RefreshData. For example, cached types {A, B} and a reply with {B, C} remove A's badge,
        /// count C as new, and only update B. Badges for the new list are then recomputed before
        /// the callback runs.
        /// </summary>
        public static void ReqGetEventAttendInfos(System.Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqGetEventAttendInfos(delegate (List<EventAttendData> attends)
            {
                UI.Manager.Instance.HideNetworkResponse();

                List<EventAttendData> oldList = Singleton<PO.Account>.Instance.EventContainer.GetAttendDataList();
                List<EventAttendData> removeList = oldList.FindAll(v => attends.Exists(n => n.EventType == v.EventType) == false);
                for (int i = 0; i < removeList.Count; i++)
                {
                    Singleton<PO.Account>.Instance.EventContainer.RemoveEventBadge((EventType)removeList[i].EventType, 0);
                    Events.RefreshData = true;
                }
                // RefreshData is set once per new type, which has the same effect as setting it
                // whenever at least one new type appears.
                List<EventAttendData> createList = attends.FindAll(v => oldList.Exists(o => o.EventType == v.EventType) == false);
                for (int i = 0; i < createList.Count; i++)
                {
                    Events.RefreshData = true;
                }
                Singleton<PO.Account>.Instance.EventContainer.UpdateAttendData(attends);

                _checkBadge_Attend();

                if (callback != null)
                    callback.Invoke();
            });
        }


        /// <summary>
        /// Claims today's attendance reward. IsCloseEvent checks the type with ID 0; if the event
        /// is gone, it shows the end notice and nothing is sent. On success the cached entry is
        /// updated locally without a refetch: AttendAble is cleared and AttendCount rises by one,
        /// so 4 becomes 5. Only FAILED_EVENT_OFF shows a message, and the callback is not invoked
        /// on any failure.
        /// </summary>
        public static void ReqReceiveEventAttendReward(EventType event_type, System.Action callback = null)
        {
            if (IsCloseEvent(event_type, 0) == true)
                return;

            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqReceiveEventAttendReward((byte)event_type, delegate (Shared.Error_Event error)
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (error == Shared.Error_Event.SUCCESS)
                {
                    EventAttendData attendData = Singleton<PO.Account>.Instance.EventContainer.GetAttendData(event_type);
                    attendData.AttendAble = false;
                    attendData.AttendCount += 1;

                    _checkBadge_Attend();

                    if (callback != null)
                        callback.Invoke();
                }
                else
                {
                    if (error == Shared.Error_Event.FAILED_EVENT_OFF)
                    {
                        SingletonMB<UI.MessageBoxManager>.Instance.Show(_ID_TextTable.T_COMMON_NOTICE,
                                                                       _ID_TextTable.T_MB_MESSAGE_EVENT_END,
                                                                       UI.eMessageBox.OK,
                                                                       "SndUI_Popup_01",
                                                                       6,
                                                                       true);
                    }
                }
            });
        }

        /// <summary>
        /// Each attendance type gets its own badge under ID 0, New while AttendAble is true and
        /// Hide otherwise.
        /// </summary>
        private static void _checkBadge_Attend()
        {
            // 출석 전체 뱃지
            List<EventAttendData> list = Singleton<PO.Account>.Instance.EventContainer.GetAttendDataList();
            for (int i = 0; i < list.Count; i++)
            {
                UI.BadgeState state = list[ i ].AttendAble ? UI.BadgeState.New : UI.BadgeState.Hide;
                Singleton<PO.Account>.Instance.EventContainer.UpdateEventBadge((EventType)list[ i ].EventType, 0, state);
            }

            RefreshBadge();
        }
        #endregion //

        #region 접속시간(ConnectedTime)
        /// <summary>
        /// Fetches connected-time rewards. ConnectedTime_Stop is raised before the request and
        /// lowered only when the server reports a positive remaining time, so the timer stays
        /// stopped after any other reply. The event counts as off when the reply has no entries and
        /// no positive remaining time: an empty list with 0 seconds is off, and an empty list with
        /// 30 seconds is on. RefreshData is set only when this on/off state differs from the cached
        /// one.
        /// </summary>
        public static void ReqGetEventConnectedTimeInfo(System.Action callback = null)
        {
            Singleton<PO.Account>.Instance.EventContainer.ConnectedTime_Stop = true;

            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqGetEventConnectedTimeInfo(delegate (List<EventConnectedTimeData> infos, int remainTime)
            {
                UI.Manager.Instance.HideNetworkResponse();

                bool isOff = infos.Count == 0 && !(remainTime > 0);
                if (Singleton<PO.Account>.Instance.EventContainer.ConndectedTime_OnOff != !isOff)
                    Events.RefreshData = true;
                Singleton<PO.Account>.Instance.EventContainer.ConndectedTime_OnOff = !isOff;

                if (isOff == true)
                {
                    if (callback != null)
                        callback.Invoke();

                    return;
                }

                Singleton<PO.Account>.Instance.EventContainer.UpdateConnectedTimeData(infos);

                if (remainTime > 0)
                {
                    // The next time is the local clock plus remainTime seconds, so a value of 90
                    // gives a time 1 minute 30 seconds ahead.
                    Singleton<PO.Account>.Instance.EventContainer.ConnectedTime_NextTime = DateTime.Now + new TimeSpan(0, 0, remainTime);
                    Singleton<PO.Account>.Instance.EventContainer.ConnectedTime_Stop = false;
                }

                _checkBadge_ConnectedTime();

                // 쪽지에서 보상 받을 수 있는 경우 callback은 null일것이다
                if (callback != null)
                {
                    callback.Invoke();
                }
                else
                {
                    // When no callback was given, the UI is refreshed through RefreshUICallback
                    // instead, so exactly one of the two runs after a reply that leaves the event
                    // on.
                    if (Events.RefreshUICallback != null)
                        Events.RefreshUICallback.Invoke(EventType.EventType_ConnectedTime, 0);
                }
            });
        }

        /// <summary>
        /// Marks the given reward indexes as received once the server confirms. The index list is
        /// not sent with the request; it is only used to update the cached entries. Event-off and
        /// expired-data failures both show a notice whose button refetches connected-time data and
        /// rebuilds the UI. Other failures do nothing, and the callback runs only on success.
        /// </summary>
        public static void ReqReceiveConnectedTimeReward(List<int> indexList, System.Action callback = null)
        {
            if (IsCloseEvent(EventType.EventType_ConnectedTime, 0) == true)
                return;

            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqReceiveConnectedTimeReward(delegate (Shared.Error_Event error)
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (error == Shared.Error_Event.SUCCESS)
                {
                    List<EventConnectedTimeData> infos = Singleton<PO.Account>.Instance.EventContainer.GetConnectedTimeDataList();
                    for(int i = 0; i < indexList.Count; ++i)
                    {
                        var find = infos.Find(v => v.Index == indexList[i]);
                        find.Rewarded = true;
                    }
                    
                    _checkBadge_ConnectedTime();

                    if (callback != null)
                        callback.Invoke();
                }
                else if (error == Shared.Error_Event.FAILED_EVENT_OFF)
                {
                    NeedRefreshData(EventType.EventType_ConnectedTime);
                }
                else if (error == Shared.Error_Event.FAILED_DATA_EXPIRED)
                {
                    NeedRefreshData(EventType.EventType_ConnectedTime);
                }
            });
        }

        /// <summary>
        /// Connected time has a single badge under ID 0. It is New while any cached entry is still
        /// unrewarded, and Hide when the list is empty or fully rewarded.
        /// </summary>
        private static void _checkBadge_ConnectedTime()
        {
            List<EventConnectedTimeData> list = Singleton<PO.Account>.Instance.EventContainer.GetConnectedTimeDataList();
            bool isRemainReward = list.Exists(v => !v.Rewarded);

            UI.BadgeState state = isRemainReward ? UI.BadgeState.New : UI.BadgeState.Hide;
            Singleton<PO.Account>.Instance.EventContainer.UpdateEventBadge(EventType.EventType_ConnectedTime, 0, state);
            RefreshBadge();
        }
        #endregion //

        #region 오프라인(Offline)
        /// <summary>
        /// Fetches offline-reward status. SUCCESS turns the event on and stores the reward index
        /// only while the reward is not yet marked received. FAILED_ALREADY_RECEIVED turns it on,
        /// marks it received and stores the index, and FAILED_EVENT_OFF turns it off. Any other
        /// failure leaves the cached flags as they were. The badge is recomputed and the callback
        /// invoked in every case.
        /// </summary>
        public static void ReqGetEventOfflineReward(System.Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqGetEventOfflineReward(delegate (Shared.Error_Event error, int index)
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (error == Shared.Error_Event.SUCCESS)
                {
                    Singleton<PO.Account>.Instance.EventContainer.OfflineEventOnOff = true;
                    if (Singleton<PO.Account>.Instance.EventContainer.IsReceiveOfflineReward == false)
                        Singleton<PO.Account>.Instance.EventContainer.OfflineRewardIndex = index;
                }
                else
                {
                    if (error == Shared.Error_Event.FAILED_EVENT_OFF)
                    {
                        Singleton<PO.Account>.Instance.EventContainer.OfflineEventOnOff = false;
                    }
                    else if (error == Shared.Error_Event.FAILED_ALREADY_RECEIVED)
                    {
                        Singleton<PO.Account>.Instance.EventContainer.OfflineEventOnOff = true;
                        Singleton<PO.Account>.Instance.EventContainer.IsReceiveOfflineReward = true;
                        Singleton<PO.Account>.Instance.EventContainer.OfflineRewardIndex = index;
                    }
                }

                _checkBadge_Offline();

                if (callback != null)
                    callback.Invoke();
            });
        }

        /// <summary>
        /// Claims the offline reward at the given index after checking that the event is still
        /// listed. Success marks the reward received and event-off clears the on flag, and both
        /// recompute the badge. The callback runs only on success.
        /// </summary>
        public static void ReqReceiveEventOfflineReward(int index, System.Action callback = null)
        {
            if (IsCloseEvent(EventType.EventType_Offline, 0) == true)
                return;

            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqReceiveEventOfflineReward(index, delegate (Shared.Error_Event error)
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (error == Shared.Error_Event.SUCCESS)
                {
                    Singleton<PO.Account>.Instance.EventContainer.IsReceiveOfflineReward = true;

                    _checkBadge_Offline();

                    if (callback != null)
                        callback.Invoke();
                }
                else
                {
                    if (error == Shared.Error_Event.FAILED_EVENT_OFF)
                    {
                        Singleton<PO.Account>.Instance.EventContainer.OfflineEventOnOff = false;

                        _checkBadge_Offline();
                    }
                }
            });
        }

        /// <summary>
        /// The badge is New only when all three conditions hold: the event is on, the reward is not
        /// received, and the index is positive. For example, on and unreceived with index 0 gives
        /// Hide, while on and unreceived with index 3 gives New.
        /// </summary>
        private static void _checkBadge_Offline()
        {
            bool isEventOnOff = Singleton<PO.Account>.Instance.EventContainer.OfflineEventOnOff;
            bool isRecieveReward = Singleton<PO.Account>.Instance.EventContainer.IsReceiveOfflineReward;
            int rewardIndex = Singleton<PO.Account>.Instance.EventContainer.OfflineRewardIndex;

            UI.BadgeState state = (isEventOnOff && isRecieveReward == false && rewardIndex > 0) ? UI.BadgeState.New : UI.BadgeState.Hide;
            Singleton<PO.Account>.Instance.EventContainer.UpdateEventBadge(EventType.EventType_Offline, 0, state);
            RefreshBadge();
        }
        #endregion //

        #region 미션(Mission)
        /// <summary>
        /// Replaces cached mission events with the server list. Events whose EventID is no longer
        /// present have their per-event badge removed first, because the recompute afterward only
        /// visits events still in the list and would leave those badges behind.
        /// </summary>
        public static void ReqGetEventMissionInfo(System.Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqGetEventMissionInfo(delegate (List<EventMissionData> infos)
            {
                UI.Manager.Instance.HideNetworkResponse();
                
                List<EventMissionData> removeList = Singleton<PO.Account>.Instance.EventContainer.GetMissionDataList().FindAll(v => infos.Exists(n => n.EventID == v.EventID) == false);
                for (int i = 0; i < removeList.Count; i++)
                {
                    Singleton<PO.Account>.Instance.EventContainer.RemoveEventBadge(EventType.EventType_MissionType, removeList[i].EventID);
                }
                Singleton<PO.Account>.Instance.EventContainer.UpdateMissionData(infos);

                _checkBadge_Mission();

                if (callback != null)
                    callback.Invoke();
            });
        }

        /// <summary>
        /// Claims a mission reward. A rewardPerDayFlags of 0 means a single mission identified by
        /// day and order, which is then marked Received. Any other value is ORed into the event's
        /// RewardPerDayFlags to record a day-completion claim; for example, cached flags 0b0010 and
        /// a claim of 0b1000 give 0b1010. day and order are narrowed to byte for the request. The
        /// reply carries no error, so local state is updated whenever it arrives.
        /// </summary>
        public static void ReqGetEventMissionReward(int eventID, byte rewardPerDayFlags, int day, int order, System.Action callback = null)
        {
            if (IsCloseEvent(EventType.EventType_MissionType, eventID) == true)
                return;

            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqGetEventMissionReward(eventID, rewardPerDayFlags, (byte)day, (byte)order, delegate ()
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (rewardPerDayFlags == 0)
                {
                    EventMissionSyncData syncData = Singleton<PO.Account>.Instance.EventContainer.GetMissionSyncData(eventID, day, order);
                    if (syncData != null)
                        syncData.State = AchievementState.Received;
                }
                else
                {
                    if (rewardPerDayFlags != 0)
                    {
                        Singleton<PO.Account>.Instance.EventContainer.GetMissionData(eventID).RewardPerDayFlags |= rewardPerDayFlags;
                    }
                }

                _checkBadge_Mission();

                if (callback != null)
                    callback.Invoke();
            });
        }

        public static void SetMercuryEventInfoCallback(System.Action callback)
        {
            MercuryEventInfoCallback = callback;
        }

        /// <summary>
        /// Rebuilds mercury event data locally through InitMercuryEvent(null) rather than from a
        /// server reply, marking the container as waiting only around that call. The stored
        /// callback runs synchronously before the method returns, including when there is no
        /// EventContainer yet.
        /// </summary>
        public static void ReqMercuryEventInfo(System.Action callback)
        {
            MercuryEventInfoCallback = callback;

            if (Singleton<PO.Account>.Instance.EventContainer == null)
            {
                MercuryEventInfoCallback.Invoke();
                return;
            }

            Singleton<PO.Account>.Instance.EventContainer.IsReqMercuryEventInfoWaitting = true;
            Singleton<PO.Account>.Instance.EventContainer.InitMercuryEvent(null);
            Singleton<PO.Account>.Instance.EventContainer.IsReqMercuryEventInfoWaitting = false;
            MercuryEventInfoCallback.Invoke();
        }

        /// <summary>
        /// Applies pushed mission progress. Each entry's State and Progress are copied onto the
        /// cached entry with the same EventID, Day and Order, and entries with no cached match are
        /// skipped. Distinct event IDs are collected in first-seen order, so the UI is refreshed
        /// once per event: two updates for event 5 and one for event 7 cause refresh calls for 5
        /// and then 7.
        /// </summary>
        public static void Send_UpdateEventMissionSyncDataList(List<EventMissionSyncData> datas)
        {
            List<int> changed_ids = new List<int>();
            for (int i = 0, size = datas.Count; i < size; ++i)
            {
                EventMissionSyncData missionSyncData = Singleton<PO.Account>.Instance.EventContainer.GetMissionSyncData(datas[i].EventID, datas[i].Day, datas[i].Order);
                if (missionSyncData != null)
                {
                    missionSyncData.State = datas[i].State;
                    missionSyncData.Progress = datas[i].Progress;

                    if (changed_ids.Contains(datas[i].EventID) == false)
                        changed_ids.Add(datas[i].EventID);

                }
            }

            _checkBadge_Mission();

            if (RefreshUICallback != null)
            {
                for (int i = 0, size = changed_ids.Count; i < size; ++i)
                {
                    RefreshUICallback.Invoke(EventType.EventType_MissionType, changed_ids[i]);
                }
            }
        }

        /// <summary>
        /// Computes one badge per mission event, New when any reward is claimable. A mission counts
        /// when it is Completed and its day is within Attend, or when the title row's
        /// AttendCheckUnable is 1. Failing that, each day from 1 to 7 that is within reach counts
        /// when it has missions, all of them are Received, and its bit 1 &lt;&lt; day is clear in
        /// RewardPerDayFlags; day 3, for instance, tests mask 8.
        /// </summary>
        private static void _checkBadge_Mission()
        {
            List<EventMissionData> eventlist = Singleton<PO.Account>.Instance.EventContainer.GetMissionDataList();
            for (int event_index = 0, event_size = eventlist.Count; event_index < event_size; ++event_index)
            {
                PParamData_One.Data_EventMissionTitle titleData = PParam.Instance.GetData_EventMissionTitle(eventlist[event_index].EventID);

                bool newReward = eventlist[event_index].Missions.Exists(m => m.State == AchievementState.Completed && (m.Day <= eventlist[event_index].Attend || titleData.AttendCheckUnable == 1));

                if (newReward == false)
                {
                    for (int _day = 1; _day <= 7; ++_day)
                    {
                        if (_day <= eventlist[event_index].Attend || titleData.AttendCheckUnable != 0)
                        {
                            List<EventMissionSyncData> day_missions = eventlist[event_index].Missions.FindAll(v => v.Day == _day);
                            if (day_missions.Count > 0 && day_missions.Exists(v => v.State != AchievementState.Received) == false &&
                                (eventlist[event_index].RewardPerDayFlags & (1 << _day)) == 0)
                                newReward = true;
                        }
                    }
                }

                // XOR with 255 equals 1 only when RewardPerDayFlags is exactly 254, which means
                // bits 1 through 7 are set and bit 0 is clear. That case makes the badge New even
                // when no other claim is pending.
                if (newReward == false && (eventlist[event_index].RewardPerDayFlags ^ 255) == 1)
                {
                    newReward = true;
                }

                UI.BadgeState state = newReward ? UI.BadgeState.New : UI.BadgeState.Hide;
                Singleton<PO.Account>.Instance.EventContainer.UpdateEventBadge(EventType.EventType_MissionType, eventlist[event_index].EventID, state);
            }

            RefreshBadge();
        }
        #endregion //

        #region 교환소(Shop)
        /// <summary>
        /// Stores shop remaining times and goods in the container. The caller's callback runs
        /// before badges are recomputed and before RefreshUICallback fires for each current shop
        /// event, so the callback sees the new data but the old badges.
        /// </summary>
        public static void ReqGetEventShopInfo(Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqGetEventShopInfo(delegate (List<IntPair> remainTimes, List<EventShopGoods> infos)
            {
                UI.Manager.Instance.HideNetworkResponse();

                Singleton<PO.Account>.Instance.EventContainer.UpdateEvnetShopInfo(remainTimes, infos);

                if (callback != null)
                    callback.Invoke();

                CheckBadge_Shop();

                if(Events.RefreshUICallback != null)
                {
                    List<EventInfo> infos_ = Singleton<PO.Account>.Instance.EventContainer.GetCurrentEvents();
                    for(int i = 0; i < infos_.Count; ++i)
                    {
                        if (infos_[i].EventType == EventType.EventType_Shop)
                            Events.RefreshUICallback.Invoke(EventType.EventType_Shop, infos_[i].EventID);
                    }
                }
            });
        }

        /// <summary>
        /// Buys event shop goods. If the currency derived from GoodsType and GoodsParam is already
        /// full, a notice names that currency and no request is sent. On success the reward is
        /// shown in the random-open UI when the goods auto-open and did not go to mail, and in an
        /// exchange-complete box otherwise. Each non-null result list staged by
        /// SetResultPurchasItems is then applied to its own system before badges and the event
        /// window are refreshed.
        /// </summary>
        public static void ReqPurchasEventShopGoods(EventShopGoods eventShopGoods)
        {
            CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType
            (
                (CostType)eventShopGoods.GoodsType,
                eventShopGoods.GoodsParam
            );

            bool _is_currency_over = Singleton<PO.Account>.Instance.CurrencyContainer.IsCurrencyFull(currencyType);

            if (_is_currency_over == true)
            {
                Data_CostTypeInfo costInfo = CurrencyContainer.GetCostTypeInfo((CostType)(int)eventShopGoods.GoodsType, eventShopGoods.GoodsParam);
                string _param_button = StringTable.GetString(costInfo.Name);
                string _param_title = StringTable.GetString(_ID_TextTable.T_WINDOW_EVENT_EXCHANGE_COSTOVER_TITLE);
                string _param_msg = StringTable.GetString(739695, _param_button);

                SingletonMB<UI.MessageBoxManager>.Instance.Show(_param_title,
                                                   _param_msg,
                                                   UI.eMessageBox.OK,
                                                   "SndUI_Popup_01",
                                                   6,
                                                   true);
                return;
            }

            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqPurchasEventShopGoods(eventShopGoods, delegate (Shared.Error_Event result, bool toMail, Shared.EventShopGoods resultEventShopGoods)
            {
                UI.Manager.Instance.HideNetworkResponse();
            
                if (result == Shared.Error_Event.SUCCESS)
                {
                    if (resultEventShopGoods.IsAutoOpen == true && toMail == false) 
                    {
                        // 메일의 자동 개봉은 메일 아이템을 무조건 사용한다
                        PParamData_One.Data_UnidentifiedItemInfo unidentifiedItemInfo = PParam.Instance.GetData_UnidentifiedItemInfo(resultEventShopGoods.GoodsParam);
                        // Falls back to start grade 0 when the goods' param has no
                        // unidentified-item row.
                        int startGrade = 0;
                        if (unidentifiedItemInfo != null)
                            startGrade = unidentifiedItemInfo.StartGrade;
                        Items.OpenRandomUI
                        (
                            startGrade,
                            Events._resultPurchasUi,
                            Events._resultPurchasItems,
                            null,
                            null,
                            null,
                            false
                        );
                    }
                    else
                    {
                        UI.MessageBoxEventShopExchangeComplete messageBoxEventShopExchangeComplete = SingletonMB<UI.MessageBoxManager>.Instance.Show<UI.MessageBoxEventShopExchangeComplete>(
                                UI.eMessageBox.EventShopExchangeComplete,
                                "SndUI_Popup_01",
                                6,
                                true);

                        messageBoxEventShopExchangeComplete.setTitle(StringTable.GetString(_ID_TextTable.T_WINDOW_ITEMCHANGE_DONE_TITLE));
                        messageBoxEventShopExchangeComplete.SetupEventShopGoods(resultEventShopGoods);
                        string _desc_content = StringTable.GetString(_ID_TextTable.T_WINDOW_ITEMCHANGE_DONE_DESC);
                        messageBoxEventShopExchangeComplete.setDesc(_desc_content);
                        Items.CloseRandomUI();
                    }

                    // These fields hold whatever SetResultPurchasItems last stored, so purchase
                    // results apply only if they were staged before this reply is handled.
                    if (Events._resultPurchasCosts != null)
                        Items.updateCurrency(Events._resultPurchasCosts, _ID_IMS_Action_ID.IMS_ACTION_PRODUCT_BUY);
                    if (Events._resultPurchasItems != null)
                        Items.updateItems(Events._resultPurchasItems, !resultEventShopGoods.IsAutoOpen);
                    if (Events._resultPurchasWings != null)
                        Wing.WingUpdate(Events._resultPurchasWings, true);
                    if (Events._resultPurchasRides != null)
                        Ride.UpdateRideDataList(Events._resultPurchasRides, true);
                    if (Events._resultFairyDatas != null)
                        Fairy.ResGetFairyList(Events._resultFairyDatas, true);
                    if (Events._resultPurchasCostumes != null)
                        Costume.Send_CostumeList(Events._resultPurchasCostumes, true);

                    CheckBadge_Shop();

                    UI.Manager.Instance.GetUIBase<UI.WorldMainUI>().GetWindow<UI.WinEvent>(UI.WinID.Event).UpdatePurchasEventShopGoods(resultEventShopGoods);

                    if (Events.RefreshUICallback != null)
                    {
                        List<EventInfo> infos_ = Singleton<PO.Account>.Instance.EventContainer.GetCurrentEvents();
                        for(int i = 0; i < infos_.Count; ++i)
                        {
                            if (infos_[i].EventType == EventType.EventType_Shop)
                                Events.RefreshUICallback.Invoke(EventType.EventType_Shop, infos_[i].EventID);
                        }
                    }
                }
                else
                {
                    // Event-off shows the end notice, and its button rebuilds the event UI; other
                    // failures show nothing.
                    if (result == Shared.Error_Event.FAILED_EVENT_OFF)
                    {
                        SingletonMB<UI.MessageBoxManager>.Instance.Show(_ID_TextTable.T_COMMON_NOTICE,
                                                                       _ID_TextTable.T_MB_MESSAGE_EVENT_END,
                                                                       UI.eMessageBox.OK,
                                                                       "SndUI_Popup_01",
                                                                       6,
                                                                       true).setButtonInfo(UI.MessageBox.ButtonType._1, () =>
                                                                       {
                                                                           if (ClearAndCreateUICallback != null)
                                                                               ClearAndCreateUICallback.Invoke();
                                                                       });
                    }
                }
            });
        }

        /// <summary>
        /// Passes the caller's callback straight to the sender without touching local state.
        /// </summary>
        public static void ReqCollaboEvent(System.Action callback)
        {
            UI.Manager.Instance.HideNetworkResponse();

            _game_sender.Req_CollaboEvents(callback);
        }

        /// <summary>
        /// Staged purchase results, filled by SetResultPurchasItems and read when a shop purchase
        /// reply succeeds. A null list means that kind of result is absent and is skipped.
        /// </summary>
        private static List<Shared.CostData> _resultPurchasCosts = null;            // 비용 소모 ( 없으면 null )
        private static List<Shared.ItemData> _resultPurchasItems = null;            // 아이템 획득 및 변경 ( 없으면 null )
        private static List<Shared.WingData> _resultPurchasWings = null;            // 날개 획득 및 변경 ( 없으면 null )
        private static List<Shared.RideData> _resultPurchasRides = null;            // 탈 것 획득 및 변경 ( 없으면 null )
        private static List<Shared.CostumeData> _resultPurchasCostumes = null;      // 코스튬 결과 ( 없으면 null )
        private static List<Shared.FairyData> _resultFairyDatas = null;             // 요정 획득 및 변경 ( 없으면 null )
        /// <summary>
        /// Reward sets handed to the random-open UI for goods that auto-open.
        /// </summary>
        private static List<Shared.CostSet> _resultPurchasUi = null;
        public static void SetResultPurchasItems(
                                    List<Shared.CostData> costs,
                                    List<Shared.ItemData> items,
                                    List<Shared.WingData> wings,
                                    List<Shared.RideData> rides,
                                    List<Shared.CostumeData> costumes,
                                    List<Shared.FairyData> fairyDatas,
                                    List<Shared.CostSet> uiResults)
        {
            Events._resultPurchasCosts = costs;
            Events._resultPurchasItems = items;
            Events._resultPurchasWings = wings;
            Events._resultPurchasRides = rides;
            Events._resultPurchasCostumes = costumes;
            Events._resultFairyDatas = fairyDatas;
            Events._resultPurchasUi = uiResults;
        }

        /// <summary>
        /// Sets one badge per shop event, keyed by the EventShopInfos key: New when that shop has
        /// something buyable, Hide otherwise.
        /// </summary>
        public static void CheckBadge_Shop()
        {
            foreach(var info in Singleton<PO.Account>.Instance.EventContainer.EventShopInfos)
            {
                UI.BadgeState state = info.Value.IsBuyAble ? UI.BadgeState.New : UI.BadgeState.Hide;
                Singleton<PO.Account>.Instance.EventContainer.UpdateEventBadge(EventType.EventType_Shop, info.Key, state);
            }

            RefreshBadge();
        }
        #endregion //

        #region 구매량 누적(PurchaseGoods)
        /// <summary>
        /// Fetches cumulative purchase progress. Event-off clears the cached info, and a null list
        /// leaves the cache untouched; both invoke the callback and skip the badge. Otherwise the
        /// list is stored, and the expiry is set to UTC now plus remainTime seconds, so 3600 means
        /// one hour after the reply.
        /// </summary>
        public static void ReqGetPurchaseGoodsCumulate(System.Action callback = null)
        {
            _game_sender.Req_GetEventPurchaseGoodsCumulate((Shared.Error_Event error, int remainTime, List<PurchaseGoodsCumulate> list)=>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (error == Shared.Error_Event.FAILED_EVENT_OFF)
                {
                    Singleton<PO.Account>.Instance.EventContainer.ClearPurchaseGoodsEventInfo();

                    if (callback != null)
                        callback.Invoke();

                    return;
                }

                if (list == null)
                {
                    if (callback != null)
                        callback.Invoke();

                    return;
                }

                Singleton<PO.Account>.Instance.EventContainer.UpdatePurchaseGoodsEventInfo(list);
                var expiryTime = System.DateTime.UtcNow;
                expiryTime = expiryTime.AddSeconds((double)remainTime);
                Singleton<PO.Account>.Instance.EventContainer.ExpireTime_CumulateEvent = expiryTime;

                _checkBadge_Accumulate();

                if (callback != null)
                    callback.Invoke();
            });
        }

        public static System.Action EventPurchaseGoodsCumulateCallback = null;
        /// <summary>
        /// Releases the Event_PurchaseGoods packet lock, then looks up the reward item for each
        /// completed index through the purchase-goods table's RewardParam and builds a popup
        /// action. The action is stored in EventPurchaseGoodsCumulateCallback only when at least
        /// one index completed; otherwise the field ends null. This method never invokes the
        /// action. The popup shows only the first reward item, even when several indexes complete.
        /// </summary>
        public static void Send_EventPurchaseGoodsCumulate(int eventRemainTimeSec, List<PurchaseGoodsCumulate> purchaseGoodsCumulateLists, List<int> completeIndexLists)
        {
            Network.PacketChecker.Instance.UnLock(PacketCheckType.Event_PurchaseGoods);

            List<PParamData_One.Data_Item> itemDatas = new List<PParamData_One.Data_Item>();

            for (int i = 0; i < completeIndexLists.Count; ++i)
            {                
                PParamData_One.Data_PurchaseGoodsEvent tabelData = PParam.Instance.GetData_PurchaseGoodsEvent(completeIndexLists[i]);
                PParamData_One.Data_Item item = PParam.Instance.GetData_Item(tabelData.RewardParam);
                itemDatas.Add(item);
            }

            System.Action callback = () =>
            {
                var _title = StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_GET_ADDITONAL_REWARD);
                var _desc = StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_GET_ADDITONAL_REWARD);

                UI.MessageBoxShopPurchaseComplete popup = SingletonMB<UI.MessageBoxManager>.Instance.Show<UI.MessageBoxShopPurchaseComplete>(
                    _title,
                    _desc,
                    UI.eMessageBox.ShopPurchaseComplete,
                    "SndUI_Popup_01",
                    6,
                    true);

                if (itemDatas != null && itemDatas.Count > 0)
                {
                    popup.SetupItemInfo(itemDatas[0]);
                }
            };

            // Any previously stored action is dropped before the new one is decided.
            if (EventPurchaseGoodsCumulateCallback != null)
            {
                EventPurchaseGoodsCumulateCallback = null;
            }

            if (completeIndexLists.Count > 0)
            {
                EventPurchaseGoodsCumulateCallback = callback;
            }
        }

        /// <summary>
        /// Purchase goods have a single badge under ID 0. It is New when any entry's Progress
        /// exactly equals the table PurchaseStack for its key: with a stack of 5, progress 5 gives
        /// New and progress 4 leaves Hide.
        /// </summary>
        private static void _checkBadge_Accumulate()
        {
            var dic = Singleton<PO.Account>.Instance.EventContainer.GetPurchaseGoodsCumulateDic();
            UI.BadgeState state = UI.BadgeState.Hide;

            foreach (var item in dic)
            {
                var tableData = PParam.Instance.GetData_PurchaseGoodsEvent(item.Key);
                if (item.Value.Progress == tableData.PurchaseStack)
                {
                    state = UI.BadgeState.New;
                }
            }

            Singleton<PO.Account>.Instance.EventContainer.UpdateEventBadge(EventType.EventType_PurchaseGoods, 0, state);
            RefreshBadge();
        }
        #endregion //

        #region 점핑.(Jumpping)
        /// <summary>
        /// Reads the jumping event status, which is on only when the reply is SUCCESS. The callback
        /// runs before the completion flag is stored and the badge recomputed, so it still sees the
        /// previous completion value.
        /// </summary>
        public static void ReqGetJumpingEventOpenInfo(Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqGetJumpingEventInfo(delegate (Error_Event eventResult, bool isJumpingComplete)
            {
                UI.Manager.Instance.HideNetworkResponse();

                Singleton<PO.Account>.Instance.EventContainer.JumpingEvent_OnOff = (eventResult == Error_Event.SUCCESS);

                if (callback != null)
                    callback.Invoke();
                
                Singleton<PO.Account>.Instance.EventContainer.JumpingEvent_IsJumpingComplete = isJumpingComplete;
                CheckBadge_JumpingEvent();
            });
        }

        /// <summary>
        /// Claims the jumping reward with isCost and hands the reply message to the callback
        /// unchanged. No container state or badge is updated here.
        /// </summary>
        public static void ReqReceiveJumpingReward(bool isCost, Action<JumpingEventMessage> callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqReceiveJumpingReward(isCost, delegate (JumpingEventMessage result)
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (callback != null)
                    callback.Invoke(result);
            });
        }

        /// <summary>
        /// The badge depends only on the completion flag: New until jumping is complete, then Hide,
        /// whatever JumpingEvent_OnOff holds.
        /// </summary>
        public static void CheckBadge_JumpingEvent()
        {
            UI.BadgeState state = Singleton<PO.Account>.Instance.EventContainer.JumpingEvent_IsJumpingComplete ?
                                  UI.BadgeState.Hide : UI.BadgeState.New;
            Singleton<PO.Account>.Instance.EventContainer.UpdateEventBadge(EventType.EventType_Jumping, 0, state);

            RefreshBadge();
        }
        #endregion //

        #region Coupon
        /// <summary>
        /// Maps the coupon status reply to CouponEvent_OnOff. SUCCESS turns it on and every listed
        /// failure turns it off; the expired, already-received and generic failures are also
        /// logged. An unlisted code leaves the flag as it was, and the callback runs in every case.
        /// </summary>
        public static void ReqCouponEventOpenInfo(Action callback)
        {
            _game_sender.Req_CH_EventCouponInfo(delegate (Error_Event error)
            {
                switch (error)
                {
                    case Error_Event.SUCCESS:
                        Singleton<PO.Account>.Instance.EventContainer.CouponEvent_OnOff = true;
                        break;

                    case Error_Event.FAILED_EVENT_OFF:
                        Singleton<PO.Account>.Instance.EventContainer.CouponEvent_OnOff = false;
                        break;

                    case Error_Event.FAILED_DATA_EXPIRED:
                    case Error_Event.FAILED_ALREADY_RECEIVED:
                    case Error_Event.FAILED_ETC:
                        Singleton<PO.Account>.Instance.EventContainer.CouponEvent_OnOff = false;
                        Logger.error(string.Format("쿠폰 이벤트 진행 현황을 불러오는데 실패, error : {0} 이벤트 off", error));
                        break;

                    default: break;
                }

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Redeems a coupon code and passes the result to the callback without changing local
        /// state.
        /// </summary>
        public static void ReqUseItemCoupon(string code, System.Action<UseCouponResult> callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_sender.Req_CH_Use_Item_Coupon(code, delegate (Shared.UseCouponResult useCouponResult)
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (null != callback)
                    callback(useCouponResult);
            });
        }
        #endregion //

        #region Helper Functions
        /// <summary>
        /// Chooses the PacketChecker key for RefreshEventData. The three listed attendance types
        /// share Event_Attend, so refreshing one locks the others. Every other type, including
        /// semi-regular attendance and shop, gets None.
        /// </summary>
        private static Network.PacketCheckType _eventTypeToPacketCheckType(EventType type)
        {
            switch (type)
            {
                case PParamData_One.EventType.EventType_RegularAttend:
                case PParamData_One.EventType.EventType_NewUserAttend:
                case PParamData_One.EventType.EventType_ReturnUserAttend:
                    return PacketCheckType.Event_Attend;
                case PParamData_One.EventType.EventType_ConnectedTime:
                    return PacketCheckType.Event_ConnectedTime;
                case PParamData_One.EventType.EventType_MissionType:
                    return PacketCheckType.Event_MissionType;
                case PParamData_One.EventType.EventType_Offline:
                    return PacketCheckType.Event_Offline;
                case PParamData_One.EventType.EventType_PurchaseGoods:
                    return PacketCheckType.Event_PurchaseGoods;

                default:
                    return PacketCheckType.None;
            }
        }

        /// <summary>
        /// Dispatches a data fetch for an event type and, when the fetch completes, calls callback
        /// with the original type. The four attendance types share one fetch that reloads every
        /// attendance entry. ProbControl passes an empty action, and HotTimeBuff and unknown types
        /// send nothing, so for those types the callback is never invoked.
        /// </summary>
        private static void _requestByEventType(EventType type, System.Action<EventType> callback = null)
        {
            switch (type)
            {
                case EventType.EventType_RegularAttend:
                case EventType.EventType_NewUserAttend:
                case EventType.EventType_ReturnUserAttend:
                case PParamData_One.EventType.EventType_SemiRegularAttend:
                    Events.ReqGetEventAttendInfos(delegate ()
                    {
                        if (callback != null)
                            callback.Invoke(type);
                    });
                    break;
                case EventType.EventType_ConnectedTime:
                    Events.ReqGetEventConnectedTimeInfo(delegate ()
                    {
                        if (callback != null)
                            callback.Invoke(type);
                    });
                    break;
                case EventType.EventType_MissionType:
                    Events.ReqGetEventMissionInfo(delegate ()
                    {
                        if (callback != null)
                            callback.Invoke(type);
                    });
                    break;
                case EventType.EventType_Offline:
                    Events.ReqGetEventOfflineReward(delegate ()
                    {
                        if (callback != null)
                            callback.Invoke(type);
                    });
                    break;
                case EventType.EventType_Shop:
                    Events.ReqGetEventShopInfo(delegate ()
                    {
                        if (callback != null)
                            callback.Invoke(type);
                    });
                    break;
                case EventType.EventType_Alliance_Change:
                    Events.ReqGetAllianceMoveEventInfo(false, delegate ()
                    {
                        if (callback != null)
                            callback.Invoke(type);
                    });
                    break;
                case EventType.EventType_Collabo:
                    Events.ReqCollaboEvent(delegate ()
                    {
                        if (callback != null)
                            callback.Invoke(type);
                    });
                    break;
                case EventType.EventType_ProbControl:
                    Events.Request_GetEventProbControlInfo(delegate ()
                    {
                    });
                    break;
                case EventType.EventType_PurchaseGoods:
                    Events.ReqGetPurchaseGoodsCumulate(delegate ()
                     {
                         if (callback != null)
                             callback.Invoke(type);
                     });
                    break;
                case EventType.EventType_Jumping:
                    Events.ReqGetJumpingEventOpenInfo(delegate ()
                     {
                         if (callback != null)
                             callback.Invoke(type);
                     });
                    break;
                case EventType.EventType_Coupon:
                    Events.ReqCouponEventOpenInfo(delegate ()
                     {
                         if (callback != null)
                             callback.Invoke(type);
                     });
                    break;
                case EventType.EventType_HotTimeBuff: break;
                default: break;
            }
        }

        /// <summary>
        /// Recomputes the single event badge shown on the main menu and the top-left field. The
        /// first non-Hide entry in the event badge dictionary sets the state, and the first
        /// non-Hide mercury badge, if any, overrides it; events {Hide, New} with mercury {Hide}
        /// give New. The update stops early when the main UI or its main menu is missing, which
        /// leaves the top-left widget unchanged.
        /// </summary>
        public static void RefreshBadge()
        {
                UI.BadgeState state = UI.BadgeState.Hide;
            Dictionary<EventInfo, UI.BadgeState> events = Singleton<PO.Account>.Instance.EventContainer.GetEventBadgeDic();
            foreach (var value in events)
            {
                if (value.Value != UI.BadgeState.Hide)
                {
                    state = value.Value;
                    break;
                }
            }

            Dictionary<int, UI.BadgeState> mercuryEvents = Singleton<PO.Account>.Instance.EventContainer.GetMercuryEventBadgeDic();
            foreach (var value in mercuryEvents)
            {
                if (value.Value != UI.BadgeState.Hide)
                {
                    state = value.Value;
                    break;
                }
            }

                UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
                if (mainUI == null)
                    return;

                UI.WigMainMenu mainMenu = mainUI.WigMainMenu;
                if (mainMenu == null) return;
                mainMenu.SetEventBadge(state);

            UI.WigLeftTopField leftTop = SingletonMB<World>.Instance.getMainUI().GetWidget<UI.WigLeftTopField>();
            if (leftTop == null) return;
            leftTop.SetEventBadge(state);
        }

        /// <summary>
        /// Returns true when no current event matches both type and ID, which is treated as the
        /// event having ended. In that case the UI is rebuilt after the player confirms the end
        /// notice when popup is true, or immediately when popup is false. Single-instance events
        /// are checked with ID 0.
        /// </summary>
        public static bool IsCloseEvent(EventType type, int id, bool popup = true)
        {
            bool exists = Singleton<PO.Account>.Instance.EventContainer.GetCurrentEvents().Exists(v => v.EventType == type && v.EventID == id);
            if (exists == false)
            {
                if (popup == true)
                {
                    SingletonMB<UI.MessageBoxManager>.Instance.Show(_ID_TextTable.T_COMMON_NOTICE,
                                                                   _ID_TextTable.T_MB_MESSAGE_EVENT_END,
                                                                   UI.eMessageBox.OK,
                                                                   "SndUI_Popup_01",
                                                                   6,
                                                                   true).setButtonInfo(UI.MessageBox.ButtonType._1, () =>
                                                                   {
                                                                       if (ClearAndCreateUICallback != null)
                                                                           ClearAndCreateUICallback.Invoke();
                                                                   });
                }
                else
                {
                    if (ClearAndCreateUICallback != null)
                        ClearAndCreateUICallback.Invoke();
                }
            }

            return (exists == false);
        }

        /// <summary>
        /// Shows a reward-error notice. Confirming it refetches that event type through
        /// _requestByEventType, without the packet lock, and then rebuilds the event UI.
        /// </summary>
        public static void NeedRefreshData(EventType event_type)
        {
            SingletonMB<UI.MessageBoxManager>.Instance.Show(_ID_TextTable.T_COMMON_NOTICE,
                                                           _ID_TextTable.T_MESSAGE_CONNECT_REWARD_ERROR,
                                                           UI.eMessageBox.OK,
                                                           "SndUI_Popup_01",
                                                           6,
                                                           true).setButtonInfo(UI.MessageBox.ButtonType._1, () =>
                                                           {
                                                               _requestByEventType(event_type, delegate (EventType eventType)
                                                               {
                                                                   if (ClearAndCreateUICallback != null)
                                                                       ClearAndCreateUICallback.Invoke();
                                                               });
                                                           });
        }

        /// <summary>
        /// Scans the event shop table and returns the first row with the given EventID in
        /// dictionary enumeration order, or null when none matches.
        /// </summary>
        public static PParamData_One.Data_EventShop FindPParamEventShopByEventID(int eventID)
        {
            PParamData_One.Data_EventShop retVal = null;
            var dicEventShop = PParam.Instance.GetAllData_EventShop();
            foreach (var item in dicEventShop)
            {
                if (item.Value.EventID == eventID)
                {
                    retVal = item.Value;
                    break;
                }
            }

            return retVal;
        }

        #region Banner Functions
        /// <summary>
        /// True only in the field, RVROccupyTutorial or guild territory game mode, and only if an
        /// enabled banner exists for the type.
        /// </summary>
        public static bool IsEnabledEventBanner(PParamData_One.EventType eventType)
        {
            return ((SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.Field ||
                     SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial ||
                     SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.GuildTerritory) &&
                    Singleton<PO.Account>.Instance.EventContainer.GetEventBannerList().Exists(v => v.PParamData.EventType == (int)eventType && v.IsEnabled));
        }

        /// <summary>
        /// Builds the banner list on first use when it is empty, then sets the enabled flag of the
        /// first banner of that type. A type without a banner is ignored.
        /// </summary>
        public static void UpdateEventBanner(PParamData_One.EventType eventType, bool enable)
        {
            var list = Singleton<PO.Account>.Instance.EventContainer.GetEventBannerList();
            if (list.Count == 0)
                Singleton<PO.Account>.Instance.EventContainer.InitEventBanner();

            EventBannerInfo bannerInfo = Singleton<PO.Account>.Instance.EventContainer.GetEventBannerList().Find(v => v.PParamData.EventType == (int)eventType);
            if (bannerInfo != null)
            {
                bannerInfo.IsEnabled = enable;
            }
        }

        /// <summary>
        /// Enables the shop banner for the goods' tab according to the purchase limit. Limit types
        /// 1 to 4 stay enabled while BuyLimitValue1 exceeds the user's count: a limit of 3 with 2
        /// bought is enabled, and with 3 bought it is disabled. Type 5 is enabled only before any
        /// purchase, and every other type is always enabled.
        /// </summary>
        public static void UpdateShopBanner(Shared.ShopGoods goods)
        {
            var list = Singleton<PO.Account>.Instance.EventContainer.GetEventBannerList();
            if (list.Count == 0)
                Singleton<PO.Account>.Instance.EventContainer.InitEventBanner();

            EventBannerInfo bannerInfo = Singleton<PO.Account>.Instance.EventContainer.GetEventBannerList().Find(v => v.PParamData.ShopTabIndex == goods.TabIndex);
            if (bannerInfo != null)
            {
                if (goods.BuyLimitType == 2 || goods.BuyLimitType == 3 || goods.BuyLimitType == 4 || goods.BuyLimitType == 1)//구매수량제한, 계정당구매수량제한, 캐릭당구매수량제한, 서버당구매수량제한
                {
                    bannerInfo.IsEnabled = goods.BuyLimitValue1 > goods.BuyLimitUserCount;
                }
                else if (goods.BuyLimitType == 5)//구매하면구매불가
                {
                    bannerInfo.IsEnabled = goods.BuyLimitUserCount == 0;
                }
                else
                {
                    bannerInfo.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Reuses the first existing event helper card and creates one on the top line only when
        /// none exists.
        /// </summary>
        public static UI.HelperCard_Event GetOrCreateEventHelperCard()
        {
            UI.HelperCardManager manager = SingletonMB<World>.Instance.getMainUI().GetHelperCardManager();
            List<UI.HelperCard_Event> eventHelperCards = manager.GetAllHelperCardList<UI.HelperCard_Event>();
            if (eventHelperCards.Count > 0)
            {
                return eventHelperCards[ 0 ];
            }
            else
            {
                return manager.CreateHelperCard<UI.HelperCard_Event>(UI.HelperCard.Type.Event, UI.HelperCardManager.HelperAttachLine.Top, true);
            }
        }

        /// <summary>
        /// Removes the first event helper card. Only the manager is null-checked; the card is
        /// passed on exactly as returned.
        /// </summary>
        public static void DeleteEventHelperCard()
        {
            UI.HelperCardManager manager = SingletonMB<World>.Instance.getMainUI().GetHelperCardManager();
            if (manager != null)
            {
                UI.HelperCard helper = manager.GetHelperCard_AtFirst(UI.HelperCard.Type.Event);
                manager.DeleteHelperCard(helper);
            }
        }

        // 이벤트 배너 클릭 Callback
        private static void _EventBannerClickCallback(EventBannerInfo info)
        {
            // Ignores null or disabled banners. A banner with EventType 0 opens the shop at the
            // banner's ShopOpenIndex, but only when the shop window can be found. Any other type
            // is forwarded to the special-event button handler.
            if (null == info)
                return;
            if (false == info.IsEnabled)
                return;

            if (info.PParamData.EventType == 0)
            {
                UI.WinShop winShop = UI.Manager.Instance.GetUIBase<UI.WorldMainUI>().GetWindow(UI.WinID.Shop) as UI.WinShop;
                if (winShop != null)
                {
                    Logic.Shop.OpenShop(300358, info.ShopOpenIndex);
                }
            }
            else
            {
                Logic.EventSpecial.OnEventSpecialButtonClick((EventType)info.PParamData.EventType);
            }
        }
        #endregion Banner Functions



        #region Probability Control
        /// <summary>
        /// Passes the callback straight to the sender; no local state is changed here.
        /// </summary>
        public static void Request_GetEventProbControlInfo(Action recvCallback)
        {
            _game_sender.Req_GetEventProbControlInfo(recvCallback);
        }

        /// <summary>
        /// Replaces probability-control data with the active IDs. The cache is cleared first. When
        /// IDs are present, a reset is announced to the badge manager, and then each ID is cast to
        /// ProbControlType, stored and announced. An empty list sends a reset followed by a change
        /// notice carrying null.
        /// </summary>
        public static void Received_GetEventProbControlInfo(List<int> activeEventIDs)
        {
            Singleton<PO.Account>.Instance.EventContainer.ClearEventProbData();

            if (0 < activeEventIDs.Count)
            {
                UI.BadgeManager.NotifyEventProbReset();

                for (int i = 0; i < activeEventIDs.Count; ++i)
                {
                    UI.BadgeManager.EventProbData data = new UI.BadgeManager.EventProbData();
                    data.EventType = (PParamData_One.ProbControlType)activeEventIDs[ i ];

                    Singleton<PO.Account>.Instance.EventContainer.UpdateEventProbData(data);

                    UI.BadgeManager.NotifyEventProbChange(data);
                }
            }
            else
            {
                UI.BadgeManager.NotifyEventProbReset();
                UI.BadgeManager.NotifyEventProbChange(null);
            }
        }
        #endregion Probability Control
        #endregion //
    }
}
