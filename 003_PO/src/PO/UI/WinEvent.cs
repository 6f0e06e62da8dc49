/*
 * Builds a tabbed event window from the account's current events and keeps it in step with server
 * data. On open it first waits for the alliance-move info and, when it is missing, the
 * MercuryEventList info, then refreshes regular-attend data before it clears and rebuilds the
 * tabs, widgets and badges. Each event gets a tab button, a cloned widget and a badge, linked
 * through dictionaries keyed by the tab's GameObject; MercuryEventList entries get a tab and a
 * badge but no widget. Touching a tab requests fresh data for its type, shows only the matching
 * widget and dispatches by widget type to a refresh method. While open, two callbacks on
 * Logic.Events let packets refresh the current widget or rebuild everything, and the current type,
 * id, widget and _initTab flag are shared by all of these paths.
 */
using System.Collections.Generic;
using UnityEngine;
using PO;
using System;
using System.Reflection;
using PParamData_One = PParam3.PParamData_One;

namespace PO
{
    namespace UI
    {
        /// <summary>
        /// Event window; the constructor registers it as WinID.Event with UpdateType.None, and all
        /// work happens in open/close hooks and async callbacks rather than per frame.
        /// </summary>
        public class WinEvent : WindowBase
        {
            #region private define
            //tab ui
            [SerializeField]
            UIGrid _grid_tab = null;
            /// <summary>
            /// Template for ordinary event tabs and for every MercuryEventList tab; Awake
            /// deactivates it so only clones parented under _grid_tab are shown.
            /// </summary>
            [SerializeField]
            GameObject _prefab_tab = null;
            /// <summary>
            /// Template used only for EventType_Shop tabs; every other event type, and every
            /// MercuryEventList entry, uses _prefab_tab.
            /// </summary>
            [SerializeField]
            GameObject _prefab_shop_tab = null;

            // badge ui
            [SerializeField]
            UIGrid _grid_badge = null;
            /// <summary>
            /// Badge template; one clone is made per event tab and per MercuryEventList entry and
            /// laid out under _grid_badge, a grid separate from the tab grid.
            /// </summary>
            [SerializeField]
            GameObject _prefab_badge = null;

            // widget ui
            [SerializeField]
            Transform _widgetsTrans = null;
            /// <summary>
            /// One prefab per WigEvents.EventWidgetType; _createWiget clones the first entry whose
            /// WidgetType matches, so each widget type reachable from _eventTypeToWidgetType needs
            /// an entry here.
            /// </summary>
            [SerializeField]
            List<WigEvents> _widgetPrefabs = null;

            /// <summary>
            /// Guide text for the selected tab; _setGuideLabel always re-activates it, and _init
            /// hides it when there are no events.
            /// </summary>
            [SerializeField]
            UILabel _label_guide = null;
            /// <summary>
            /// Shown only when GetCurrentEvents returns an empty list; _init hides it again on
            /// every other rebuild.
            /// </summary>
            [SerializeField]
            GameObject _obj_noEvent = null;
            #endregion

            public WinEvent() : base(WinID.Event, PO.UpdateType.None)
            {
            }

            #region Unity
            /// <summary>
            /// Awake deactivates the templates before any clone exists, so a clone made by
            /// Instantiate starts inactive too and stays hidden until the code activates it.
            /// </summary>
            protected override void Awake()
            {
                base.Awake();

                _obj_noEvent.SetActive(false);
                _prefab_tab.SetActive(false);
                _prefab_shop_tab.SetActive(false);
                _prefab_badge.SetActive(false);

                for (int i = 0; i <_widgetPrefabs.Count; ++i)
                    _widgetPrefabs[i].gameObject.SetActive(false);
                // Marks event data as stale; _clearAndCreateUI sets it back to false before
                // selecting the default tab, and _changeTab rebuilds the whole UI instead of
                // refreshing one tab if it is true again when that tab's data arrives.
                Logic.Events.RefreshData = true;
            }

            /// <summary>
            /// Nothing is polled each frame; every refresh comes from an open, touch or packet
            /// callback.
            /// </summary>
            public override void update(float elapsed_time)
            {
            }
            #endregion

            #region Window Virtual
            /// <summary>
            /// All three branches end in the same continuation: refresh regular-attend data, run
            /// the base open, rebuild the UI and refresh badges. The base open is deferred until
            /// that data has arrived, so the window is never opened with stale tabs.
            /// </summary>
            protected override void OnOpenWindow()
            {
                Logic.Events.ReqGetAllianceMoveEventInfo(true, () =>
                {
                    // _init builds MercuryEventList tabs from CurrentMercuryEventInfo, so the
                    // rebuild waits until that info exists instead of running without it.
                    if(Account.Instance.EventContainer.CurrentMercuryEventInfo == null)
                    {
                        // A request is already pending, so this only registers a callback for its
                        // reply rather than sending a second request.
                        if (Account.Instance.EventContainer.IsReqMercuryEventInfoWaitting)
                        {
                            Logic.Events.SetMercuryEventInfoCallback(() => {
                                Logic.Events.RefreshEventData(PParamData_One.EventType.EventType_RegularAttend,
                                    (eventType) =>
                                    {
                                        // Runs only after both the MercuryEventList info and the
                                        // regular-attend data are in, so _clearAndCreateUI sees
                                        // both.
                                        base.OnOpenWindow();
                                        _clearAndCreateUI();
                                        _refreshBadge();
                                    });
                            });
                        }
                        else
                        {
                            Logic.Events.ReqMercuryEventInfo(() => {
                                Logic.Events.RefreshEventData(PParamData_One.EventType.EventType_RegularAttend,
                                    (eventType) =>
                                    {
                                        base.OnOpenWindow();
                                        _clearAndCreateUI();
                                        _refreshBadge();
                                    });
                            });
                        }
                    }
                    else
                    {
                        // The MercuryEventList info is already cached; only the regular-attend
                        // data must be refreshed before building.
                        Logic.Events.RefreshEventData(PParamData_One.EventType.EventType_RegularAttend,
                            (eventType) =>
                            {
                                base.OnOpenWindow();
                                _clearAndCreateUI();
                                _refreshBadge();
                            });
                    }
                });

                // These callbacks are registered at once, while the requests above are still
                // pending; _refreshUIByPacket acts only on the event that matches the stored
                // current type and id.
                Logic.Events.RefreshUICallback = _refreshUIByPacket;
                Logic.Events.ClearAndCreateUICallback = _clearAndCreateUI;
            }

            /// <summary>
            /// Clearing both callbacks stops Logic.Events from calling into this window after it
            /// closes; OnOpenWindow sets them again on the next open.
            /// </summary>
            protected override void OnCloseWindow()
            {
                base.OnCloseWindow();

                Logic.Events.RefreshUICallback = null;
                Logic.Events.ClearAndCreateUICallback = null;
            }
            #endregion

            #region private method
            /// <summary>
            /// Finds the touched tab's widget through _dic_tab and stores its type and id before
            /// the async request. The callback checks IsCloseEvent against the stored fields, which
            /// a later touch may already have changed, and then refreshes with the widget captured
            /// here. _initTab is set so the widget's first refresh after selection can tell it was
            /// just opened.
            /// </summary>
            void _touchTab(ButtonHandler touchedButton)
            {
                WigEvents wig_event = _dic_tab[touchedButton.gameObject];

                _current_eventType = wig_event.Type;
                _current_eventID = wig_event.EventID;

                Logic.Events.RefreshEventData(wig_event.Type, (PParamData_One.EventType eventType) =>
                {
                    if (Logic.Events.IsCloseEvent(_current_eventType, _current_eventID, true)) return;

                    _initTab = true;
                    _refreshTab(wig_event.Type, wig_event.EventID);
                });
            }

            /// <summary>
            /// Same flow as _touchTab, but first hides the alliance-change badge stored under id 0,
            /// then updates this window's badges and the global badge state before asking for data.
            /// </summary>
            void _touchAllianceMoveTab(ButtonHandler touchedButton)
            {
                WigEvents wig_event = _dic_tab[touchedButton.gameObject];

                _current_eventType = wig_event.Type;
                _current_eventID = wig_event.EventID;

                Account.Instance.EventContainer.UpdateEventBadge(PParamData_One.EventType.EventType_Alliance_Change, 0, BadgeState.Hide);
                _refreshBadge();
                Logic.Events.RefreshBadge();

                Logic.Events.RefreshEventData(wig_event.Type, (PParamData_One.EventType eventType) =>
                {
                    if (Logic.Events.IsCloseEvent(_current_eventType, _current_eventID, true)) return;

                    _initTab = true;
                    _refreshTab(wig_event.Type, wig_event.EventID);
                });
            }

            /// <summary>
            /// touchedButton.Index is the MercuryEventList position set in _init, and the same
            /// number keys _dic_mercuryBadge. No widget is switched: the entry's CustomViewID view
            /// opens and its badge is hidden.
            /// </summary>
            void _touchMercury(ButtonHandler touchedButton)
            {
                HivePromotion.showMercuryEvent(Account.Instance.EventContainer.CurrentMercuryEventInfo.MercuryEventList[touchedButton.Index].CustomViewID);
                Account.Instance.EventContainer.UpdateMercuryEventBadge(touchedButton.Index, BadgeState.Hide);
                _refreshBadge();
                Logic.Events.RefreshBadge();
            }

            /// <summary>
            /// Selects a tab in code, as used for the default tab after a rebuild, and returns
            /// unless a tab with both this type and this id is found.
            /// </summary>
            void _changeTab(PParamData_One.EventType type, int id)
            {
                var tabInfo = _dic_tab.Find(v => v.Value.Type == type && v.Value.EventID == id);
                if (!_dic_tab.ContainsKey(tabInfo.Key)) return;

                // Turns the tab's toggle on so the tab strip shows the same selection as the
                // widget area.
                tabInfo.Key.GetComponent<UIToggle>().Set(true, true);

                _current_eventType = type;
                _current_eventID = id;

                // Passes false where the touch handlers pass true; when the event counts as
                // closed, the selection is stored but no data is requested.
                if (Logic.Events.IsCloseEvent(_current_eventType, _current_eventID, false)) return;

                Logic.Events.RefreshEventData(tabInfo.Value.Type, (PParamData_One.EventType eventType) =>
                {
                    _initTab = true;
                    // RefreshData is false here unless something set it true while the request was
                    // pending; in that case the whole UI is rebuilt instead of only this tab.
                    if(Logic.Events.RefreshData)
                    {
                        _clearAndCreateUI();
                    }
                    else
                    {
                        _refreshTab(tabInfo.Value.Type, tabInfo.Value.EventID);
                    }
                });
            }

            /// <summary>
            /// Activates exactly the widget whose type and id both match and deactivates all
            /// others. _current_widget must be set before _refreshUI, because every refresh method
            /// casts it; if nothing matches, it keeps its earlier value.
            /// </summary>
            void _refreshTab(PParamData_One.EventType event_type, int eventId)
            {
                foreach (var w in _dic_tab)
                {
                    bool bType = w.Value.Type == event_type;
                    bool bId = w.Value.EventID == eventId;

                    w.Value.gameObject.SetActive(bType && bId);
                    if (bType && bId)
                        _current_widget = w.Value;
                }
                _setGuideLabel(event_type, eventId);
                _refreshUI(event_type, eventId);
            }

            /// <summary>
            /// Packets for events other than the selected one are ignored; their widgets are hidden
            /// and get refreshed through _refreshTab when their tab is chosen.
            /// </summary>
            void _refreshUIByPacket(PParamData_One.EventType event_type, int event_id)
            {
                if (event_type == _current_eventType && event_id == _current_eventID)
                {
                    _refreshUI(event_type, event_id);
                    _refreshBadge();
                }
            }

            /// <summary>
            /// Event badges are reached in two steps: EventInfo to tab GameObject in _dic_events,
            /// then tab to badge in _dic_badge. MercuryEventList badges are keyed by list index.
            /// </summary>
            void _refreshBadge()
            {
                foreach (var w in _dic_events)
                {
                    var badge = Account.Instance.EventContainer.GetEventBadge(w.Key.EventType, w.Key.EventID);
                    _dic_badge[w.Value].SetBadge(badge);
                }

                foreach (var b in _dic_mercuryBadge)
                {
                    var badge = Account.Instance.EventContainer.GetMercuryEventBadge(b.Key);
                    b.Value.SetBadge(badge);
                }
            }

            /// <summary>
            /// Dispatches on the widget type derived from the event type; None matches no case, and
            /// the WeeklyAttend and Coupon handlers do nothing.
            /// </summary>
            void _refreshUI(PParamData_One.EventType event_type, int event_id)
            {
                switch (_eventTypeToWidgetType(event_type))
                {
                    case WigEvents.EventWidgetType.MonthAttend:
                        {
                            _refreshMonthUI(event_type, event_id);
                        }
                        break;
                    case WigEvents.EventWidgetType.WeeklyAttend:
                        {
                            _refreshWeeklyUI(event_type, event_id);
                        }
                        break;
                    case WigEvents.EventWidgetType.ConnectedTime:
                        {
                            _refreshTimeUI(event_type, event_id);
                        }
                        break;
                    case WigEvents.EventWidgetType.Mission:
                        {
                            _refreshMissionUI(event_type, event_id);
                        }
                        break;
                    case WigEvents.EventWidgetType.Offline:
                        {
                            _refreshOfflineUI(event_type, event_id);
                        }
                        break;
                    case WigEvents.EventWidgetType.Shop:
                        {
                            _refreshShopUI(event_type, event_id);
                        }
                        break;
                    case WigEvents.EventWidgetType.AllianceMove:
                        {
                            _refreshAllianceMoveUI(event_type, event_id);
                        }
                        break;
                    case WigEvents.EventWidgetType.Accumulate:
                        {
                            _refreshAccumulateUI(event_type, event_id);
                        }
                        break;
                    case WigEvents.EventWidgetType.Jumping:
                        {
                            _refreshJumpingUI(event_type, event_id);
                        }
                        break;
                    case WigEvents.EventWidgetType.Coupon:
                        {
                            _refreshCouponUI(event_type, event_id);
                        }
                        break;
                }
                // Reset after every dispatch, so only the first refresh after a tab selection sees
                // _initTab as true and later packet refreshes see false.
                _initTab = false;
            }

            /// <summary>
            /// Fills an attendance calendar. _eventTypeToWidgetType sends only four attendance
            /// types here, and each has its own PParam getter, chosen by name and called through
            /// reflection.
            /// </summary>
            void _refreshMonthUI(PParamData_One.EventType event_type, int event_id)
            {
                WigMonth widget = _current_widget as WigMonth;

                string getMethodName = string.Empty;
                if (event_type == PParamData_One.EventType.EventType_RegularAttend)
                    getMethodName = "GetData_RegularAttendReward";
                else if (event_type == PParamData_One.EventType.EventType_NewUserAttend)
                    getMethodName = "GetData_NewUserAttendReward";
                else if (event_type == PParamData_One.EventType.EventType_ReturnUserAttend)
                    getMethodName = "GetData_ReturnUserAttendReward";
                else if (event_type == PParamData_One.EventType.EventType_SemiRegularAttend)
                    getMethodName = "GetData_SemiRegularAttendReward";

                // The getter must be a public instance method of PParam that takes a single int.
                MethodInfo method = PParam.Instance.GetType().GetMethod(getMethodName, new System.Type[] { typeof(int) });

                Shared.EventAttendData attendData = Account.Instance.EventContainer.GetAttendData(event_type);
                for (int i = 0; i < widget.SlotCount(); ++i)
                {
                    // Slots and reward rows are numbered from 1, so loop index i maps to row and
                    // slot i + 1.
                    object rewardData = method.Invoke(PParam.Instance, new object[] { i + 1 });//페람의 리워드 데이터
                    // A missing reward row hides its slot, so a calendar shorter than the widget's
                    // slot count leaves the extra slots hidden.
                    if (rewardData == null)
                    {
                        widget.ActiveSlot(i + 1, false);
                        continue;
                    }
                    // The four reward row classes share no type here, so each must expose public
                    // fields named RewardType, RewardParam and RewardAmount that hold int values.
                    System.Type type = rewardData.GetType();
                    PParamData_One.CostType costType = (PParamData_One.CostType)(int)type.GetField("RewardType").GetValue(rewardData);
                    int rewardParam = (int)type.GetField("RewardParam").GetValue(rewardData);
                    int rewardCount = (int)type.GetField("RewardAmount").GetValue(rewardData);
                    CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType(costType, rewardParam);
                    widget.ActiveSlot(i + 1, true);
                    // A slot counts as received when its zero-based index is below AttendCount:
                    // with AttendCount 3, slots 1 to 3 show as received.
                    widget.SetSlot(i + 1, currencyType, rewardParam, rewardCount, i < attendData.AttendCount);
                }

                // The claimable slot is the one after the last attended day; with AttendCount 3
                // and AttendAble true it is slot 4, while 0 marks no slot as claimable.
                widget.SetCurrent(attendData.AttendAble ? attendData.AttendCount + 1 : 0, index =>
                {
                    // Once the server confirms the claim, the completion effect plays on the slot
                    // and badges are refreshed.
                    Logic.Events.ReqReceiveEventAttendReward(event_type, () =>
                    {
                        widget.ShowRewardCompleted(index);
                        _refreshBadge();
                    });
                });
            }

            void _refreshWeeklyUI(PParamData_One.EventType evet_type, int event_id)
            {
            }


            /// <summary>
            /// Shows one slot per ConnectedTimeReward row and matches each row to the account's
            /// record by Index; a row with no record shows as not received and gets no SetCurrent
            /// call.
            /// </summary>
            void _refreshTimeUI(PParamData_One.EventType event_type, int event_id)
            {
                Dictionary<int, PParamData_One.Data_ConnectedTimeReward> dic_time = PParam.Instance.GetAllData_ConnectedTimeReward();
                WigTime widget = _current_widget as WigTime;

                List<Shared.EventConnectedTimeData> list = Account.Instance.EventContainer.GetConnectedTimeDataList();
                foreach (var pair in dic_time)
                {
                    PParamData_One.Data_ConnectedTimeReward rewardData = pair.Value;
                    CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)rewardData.RewardType, rewardData.RewardParam);
                    string slotName = StringTable.GetString((int)PParam._Table_ID.ConnectedTimeReward, 0, rewardData.Index);
                    var find = list.Find(v => v.Index == rewardData.Index);
                    bool reward_bool = false;
                    if (find != null)
                        reward_bool = find.Rewarded;

                    widget.SetSlot(rewardData.Index, currencyType, rewardData.RewardParam, rewardData.RewardAmount, reward_bool, slotName);

                    if (find != null)
                    {
                        // Each row with a record calls SetCurrent, and claiming is allowed only
                        // when that record is not yet rewarded.
                        widget.SetCurrent(find.Index, !find.Rewarded, idx =>
                        {
                            // The claim list is rebuilt from account data at the time of the touch
                            // and includes every unrewarded record, not only the touched one:
                            // records 1 (rewarded), 2 and 3 give a request for [2, 3].
                            List<Shared.EventConnectedTimeData> dataList = Account.Instance.EventContainer.GetConnectedTimeDataList().FindAll(v => v.Rewarded == false);

                            List<int> rewardIndexList = new List<int>();
                            for (int i = 0; i < dataList.Count; ++i)
                            {
                                rewardIndexList.Add(dataList[i].Index);
                            }

                            Logic.Events.ReqReceiveConnectedTimeReward(rewardIndexList, () =>
                            {
                                widget.ShowRewardCompleted(rewardIndexList);
                                _refreshBadge();
                            });
                        });
                    }
                }
            }

            /// <summary>
            /// OfflineRewardIndex 0 means no reward has been earned yet; row 1 is then shown as a
            /// preview, with b false so it is neither marked received nor claimable.
            /// </summary>
            void _refreshOfflineUI(PParamData_One.EventType event_type, int event_id)
            {
                WigOffline widget = _current_widget as WigOffline;

                bool b = true;
                int reward_index = Account.Instance.EventContainer.OfflineRewardIndex;
                if (reward_index == 0)
                {
                    b = false;
                    reward_index = 1;
                }

                bool bReceive = Account.Instance.EventContainer.IsReceiveOfflineReward;

                var rewardData = PParam.Instance.GetData_EventOffline(reward_index);
                // 슬롯 설정
                var type = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)rewardData.RewardType, rewardData.RewardParam);
                // With index 3 and nothing received yet, row 3 is shown unreceived and claimable;
                // once received, it shows as received and the claim is turned off.
                widget.SetLabel(b && bReceive, reward_index);
                widget.SetSlot(reward_index, type, rewardData.RewardParam, rewardData.RewardAmount, b && bReceive);
                widget.SetCurrent(b && !bReceive, idx =>
                {
                    // reward_index is captured by this closure, so the claim sends the index that
                    // was shown when the widget was last refreshed.
                    Logic.Events.ReqReceiveEventOfflineReward(reward_index, () =>
                    {
                        widget.ShowRewardCompleted();
                        _refreshBadge();
                    });
                });
            }

            /// <summary>
            /// The widget receives _refreshBadge so it can update badges after its own actions, and
            /// _initTab so it can tell a new selection from a packet refresh.
            /// </summary>
            void _refreshMissionUI(PParamData_One.EventType event_type, int event_id)
            {
                WigMission widget = _current_widget as WigMission;
                widget.SetBadgeCallback(_refreshBadge);
                widget.Refresh(_initTab);
            }

            /// <summary>
            /// Shop widgets are refreshed by event id because each shop event has its own tab and
            /// its own WigShop clone.
            /// </summary>
            void _refreshShopUI(PParamData_One.EventType event_type, int event_id)
            {
                WigShop widget = _current_widget as WigShop;
                widget.Refresh(event_id);
            }

            /// <summary>
            /// Refresh gets neither the event type nor the id.
            /// </summary>
            void _refreshAllianceMoveUI(PParamData_One.EventType event_type, int event_id)
            {
                WigAllianceMove widget = _current_widget as WigAllianceMove;
                widget.Refresh();
            }

            void _refreshAccumulateUI(PParamData_One.EventType event_type, int event_id)
            {
                WigAccumulate widget = _current_widget as WigAccumulate;
                widget.Refresh();
            }

            /// <summary>
            /// Like the mission widget, it receives _refreshBadge so it can update badges itself.
            /// </summary>
            void _refreshJumpingUI(PParamData_One.EventType event_type, int event_id)
            {
                WigJumping widget = _current_widget as WigJumping;
                widget.SetBadgeCallback(_refreshBadge);
                widget.Refresh();
            }

            void _refreshCouponUI(PParamData_One.EventType event_type, int event_id)
            {
            }

            /// <summary>
            /// Most types use a fixed string id. Mission tabs read their name by event id from the
            /// EventMission table, shop tabs by the shop row's Index, and types without a case get
            /// an empty name.
            /// </summary>
            string _getTabName(PParamData_One.EventType event_type, int eventId)
            {
                string event_name = string.Empty;
                switch (event_type)
                {
                    case PParamData_One.EventType.EventType_RegularAttend:
                        event_name = StringTable.GetString(207735);
                        break;
                    case PParamData_One.EventType.EventType_NewUserAttend:
                        event_name = StringTable.GetString(300346);
                        break;
                    case PParamData_One.EventType.EventType_ReturnUserAttend:
                        event_name = StringTable.GetString(300347);
                        break;
		            case PParamData_One.EventType.EventType_ConnectedTime:
                        event_name = StringTable.GetString(207737);
                        break;
                    case PParamData_One.EventType.EventType_MissionType:
                        {
                            var data = PParam.Instance.GetData_EventMissionTitle(eventId); //event id로 이벤트 타이틀 얻는다.미션에만 존재
                            event_name = StringTable.GetString((int)PParam._Table_ID.EventMission, 0, eventId);
                        }
                        break;
                    case PParamData_One.EventType.EventType_Offline:
                        event_name = StringTable.GetString(300348);
                        break;
                    case PParamData_One.EventType.EventType_Shop:
                        {
                            // The shop name is keyed by the row's Index, so the event id is first
                            // resolved to its shop row.
                            var data = Logic.Events.FindPParamEventShopByEventID(eventId);
                            event_name = StringTable.GetString((int)PParam._Table_ID.EventShop, 0, data.Index);
                        }
                        break;
                    case PParamData_One.EventType.EventType_Alliance_Change:
                        event_name = StringTable.GetString(847376);
                        break;
                    case PParamData_One.EventType.EventType_PurchaseGoods:
                        event_name = StringTable.GetString(886847);
                        break;
                    case PParamData_One.EventType.EventType_SemiRegularAttend:
                        event_name = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ATTENDANCE_SEMI_REGULARUSER);
                        break;
                    case PParamData_One.EventType.EventType_Jumping:
                        event_name = StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_UI_TITLE_2022_JUMPING);
                        break;
                    case PParamData_One.EventType.EventType_Coupon:
                        event_name = StringTable.GetString(PParamData_One._ID_TextTable.T_POST_TITLE_07);
                        break;
                    case PParamData_One.EventType.EventType_HotTimeBuff:
                        break;
                    case PParamData_One.EventType.EventType_HyperJumpAttend:
                        break;

                    //pparam에 없는 이벤트
                    case PParamData_One.EventType.EventType_4th_Anniversary_Attend:
                        break;
                }

                return event_name;
            }

            /// <summary>
            /// Attendance types share one guide string; shop, alliance-change and every unlisted
            /// type leave the label empty, yet it is still activated.
            /// </summary>
            void _setGuideLabel(PParamData_One.EventType event_type, int eventId)
            {
                string str = string.Empty;

                switch (event_type)
                {
                    case PParamData_One.EventType.EventType_RegularAttend:
                        str = StringTable.GetString(203860);
                        break;
                    case PParamData_One.EventType.EventType_NewUserAttend:
                        str = StringTable.GetString(203860);
                        break;
                    case PParamData_One.EventType.EventType_ReturnUserAttend:
                        str = StringTable.GetString(203860);
                        break;
                    case PParamData_One.EventType.EventType_ConnectedTime:
                        str = StringTable.GetString(203862);
                        break;
                    case PParamData_One.EventType.EventType_MissionType:
                        {
                            str = StringTable.GetString(300506);

                        }
                        break;
                    case PParamData_One.EventType.EventType_Offline:
                        str = StringTable.GetString(300507);
                        break;
                    case PParamData_One.EventType.EventType_Shop:
                        str = "";
                        break;
                    case PParamData_One.EventType.EventType_Alliance_Change:
                        str = "";
                        break;
                    case PParamData_One.EventType.EventType_HotTimeBuff:
                        break;
                }

                _label_guide.gameObject.SetActive(true);
                _label_guide.text = str;
            }

            /// <summary>
            /// Creates tabs, widgets and badges and reports the default selection through the ref
            /// parameters. The caller must pass EventType_None so that the first event that gets a
            /// tab becomes the default.
            /// </summary>
            void _init(ref PParamData_One.EventType defalt_type, ref int defalt_id)
            {
                var events = Account.Instance.EventContainer.GetCurrentEvents();

                // With no events, nothing is built: the no-event object shows, the guide hides, no
                // MercuryEventList tabs are made and the grids are not repositioned.
                if (events.Count == 0)
                {
                    _obj_noEvent.SetActive(true);
                    _label_guide.gameObject.SetActive(false);
                    return;
                }
                _obj_noEvent.SetActive(false);

                // Tabs are ordered by event type, then by event id. The first tab built from this
                // sorted list supplies the default tab and the initially toggled tab.
                events.Sort((a, b) =>
                {
                    if (a.EventType == b.EventType)
                        return a.EventID.CompareTo(b.EventID);
                    else
                        return a.EventType.CompareTo(b.EventType);
                });

                for (int i = 0; i < events.Count; ++i)
                {
                    // These types get no tab, widget or badge, and so can never become the default
                    // selection.
                    if (events[i].EventType == PParamData_One.EventType.EventType_None ||
                        events[i].EventType == PParamData_One.EventType.EventType_Max ||
                        events[i].EventType == PParamData_One.EventType.EventType_HotTimeBuff)
                        continue;

                    GameObject tab = null;
                    if(events[i].EventType == PParamData_One.EventType.EventType_Shop)
                        tab = GameObject.Instantiate(_prefab_shop_tab);
                    else
                        tab = GameObject.Instantiate(_prefab_tab);
                    tab.name = string.Format("Tab_{0}_{1}", events[i].EventType.ToString(), events[i].EventID);
                    tab.transform.parent = _grid_tab.transform;
                    tab.transform.localPosition = Vector3.zero;
                    tab.transform.localScale = Vector3.one;
                    tab.SetActive(true);
                    // The toggle is on only while no default has been chosen, which holds for the
                    // first tab built and no other.
                    tab.GetComponent<UIToggle>().Set(defalt_type == PParamData_One.EventType.EventType_None, true);
                    tab.GetComponentInChildren<UILabel>().text = _getTabName(events[i].EventType, events[i].EventID);
                    ButtonHandler button = null;
                    if(events[i].EventType == PParamData_One.EventType.EventType_Alliance_Change)
                        button = ButtonHandler.Click(tab, _touchAllianceMoveTab);
                    else
                        button = ButtonHandler.Click(tab, _touchTab);

                    // Ordinary tabs store their event type in Index, while MercuryEventList tabs
                    // store a list position.
                    button.Index = (int)events[i].EventType;
                    button.UseTab(null, "SpriteDecoActive", "LabelButton");
                    // Dictionary.Add throws if an equal EventInfo key is added a second time.
                    _dic_events.Add(events[i], button.gameObject);

                    //create event tab widget
                    WigEvents wigevent = _createWiget(events[i].EventType);
                    wigevent.SetEventData(events[i].EventType, events[i].EventID);
                    _dic_tab.Add(button.gameObject, wigevent);

                    GameObject badge = GameObject.Instantiate(_prefab_badge);
                    badge.name = string.Format("Badge_{0}_{1}", events[i].EventType.ToString(), events[i].EventID);
                    badge.transform.parent = _grid_badge.transform;
                    badge.transform.localPosition = Vector3.zero;
                    badge.transform.localScale = Vector3.one;
                    badge.SetActive(true);
                    BadgeItem badgeItem = badge.GetComponent<BadgeItem>();
                    badgeItem.SetBadge(BadgeState.Hide);
                    _dic_badge.Add(button.gameObject, badgeItem);

                    // After sorting, the lowest event id of the first remaining type wins: (Shop,
                    // 5) and (Shop, 3) alone give Shop with id 3 as the default.
                    if (defalt_type == PParamData_One.EventType.EventType_None)
                    {
                        defalt_type = events[i].EventType;
                        defalt_id = events[i].EventID;
                    }
                }

                // MercuryEventList tabs come after all event tabs and have no _dic_tab entry, so
                // _refreshTab never shows a widget for them.
                if(Account.Instance.EventContainer.CurrentMercuryEventInfo != null)
                {
                    for(int i = 0; i < Account.Instance.EventContainer.CurrentMercuryEventInfo.MercuryEventList.Count; ++i)
                    {
                        GameObject tab = GameObject.Instantiate(_prefab_tab);
                        tab.name = string.Format("Mercury_{0}", i);
                        tab.transform.parent = _grid_tab.transform;
                        tab.transform.localPosition = Vector3.zero;
                        tab.transform.localScale = Vector3.one;
                        tab.SetActive(true);

                        PParamData_One.LanguageType languageType = Options.GetLanguageType();
                        string customViewName = string.Empty;
                        string customViewNameEn = string.Empty;
                        // Picks the name entry for the current language, else the entry whose
                        // First is 1, else the CustomViewID itself.
                        for (int j = 0; j < Account.Instance.EventContainer.CurrentMercuryEventInfo.MercuryEventList[i].NameTable.Count; ++j)
                        {
                            if (Account.Instance.EventContainer.CurrentMercuryEventInfo.MercuryEventList[i].NameTable[j].First == 1)
                                customViewNameEn = Account.Instance.EventContainer.CurrentMercuryEventInfo.MercuryEventList[i].NameTable[j].Second;
                            if (Account.Instance.EventContainer.CurrentMercuryEventInfo.MercuryEventList[i].NameTable[j].First == (int)languageType)
                                customViewName = Account.Instance.EventContainer.CurrentMercuryEventInfo.MercuryEventList[i].NameTable[j].Second;
                        }
                        if(string.IsNullOrEmpty(customViewName))
                        {
                            if (string.IsNullOrEmpty(customViewNameEn))
                                customViewName = Account.Instance.EventContainer.CurrentMercuryEventInfo.MercuryEventList[i].CustomViewID;
                            else
                                customViewName = customViewNameEn;
                        }
                            
                        tab.GetComponentInChildren<UILabel>().text = customViewName;
                        ButtonHandler button = null;
                        button = ButtonHandler.Click(tab, _touchMercury);
                        // The list position ties this tab to its MercuryEventList entry in
                        // _touchMercury and to its badge in _dic_mercuryBadge.
                        button.Index = i;

                        string _key = Account.Instance.EventContainer.CurrentMercuryEventInfo.MercuryEventList[i].CustomViewID;
                        GameObject badge = GameObject.Instantiate(_prefab_badge);
                        badge.name = string.Format("Badge_{0}", _key);
                        badge.transform.parent = _grid_badge.transform;
                        badge.transform.localPosition = Vector3.zero;
                        badge.transform.localScale = Vector3.one;
                        badge.SetActive(true);
                        BadgeItem badgeItem = badge.GetComponent<BadgeItem>();
                        badgeItem.SetBadge(BadgeState.Hide);
                        _dic_mercuryBadge.Add(i, badgeItem);
                    }
                }
                
                // Lays out the grids again now that all new tabs and badges are children.
                _grid_tab.Reposition();
                _grid_badge.Reposition();
            }

            /// <summary>
            /// Widgets and event badges are destroyed through the dictionaries; all tab objects,
            /// MercuryEventList tabs included, go through the grid's child list. DestroyImmediate
            /// removes them at once, so the Reposition calls and the next _init see only new
            /// children.
            /// </summary>
            void _clear()
            {
                foreach (var pair in _dic_events)
                {
                    GameObject _tab = pair.Value;
                    WigEvents _widget = _dic_tab[_tab];
                    BadgeItem _badge = _dic_badge[_tab];

                    _dic_tab.Remove(_tab);
                    _dic_badge.Remove(_tab);

                    GameObject.DestroyImmediate(_widget.gameObject);
                    GameObject.DestroyImmediate(_badge.gameObject);
                }

                foreach (var pair in _dic_mercuryBadge)
                {
                    GameObject.DestroyImmediate(pair.Value.gameObject);
                }

                List<Transform> tabChilds = _grid_tab.GetChildList();
                // Walks backward because each entry is removed from the list while the loop runs.
                for (int i = tabChilds.Count - 1; i >= 0; i--)
                {
                    Transform _object = tabChilds[i];
                    tabChilds.Remove(_object);
                    GameObject.DestroyImmediate(_object.gameObject);
                }

                // All four maps must be empty before _init adds to them again, or Add would throw
                // on keys that are still present.
                _dic_tab.Clear();
                _dic_badge.Clear();
                _dic_events.Clear();
                _dic_mercuryBadge.Clear();

                _grid_tab.Reposition();
                _grid_badge.Reposition();
            }

            WigEvents _getWigEvents(PParamData_One.EventType event_type, int event_id)
            {
                return PParam.FindData<GameObject, WigEvents>(_dic_tab, v => v.Type == event_type && v.EventID == event_id);
            }

            /// <summary>
            /// Unknown types are logged and mapped to None; _createWiget then looks for a prefab
            /// whose WidgetType is None.
            /// </summary>
            WigEvents.EventWidgetType _eventTypeToWidgetType(PParamData_One.EventType type)
            {
                switch (type)
                {
                    case PParamData_One.EventType.EventType_RegularAttend:
                    case PParamData_One.EventType.EventType_NewUserAttend:
                    case PParamData_One.EventType.EventType_ReturnUserAttend:
                    case PParamData_One.EventType.EventType_SemiRegularAttend:
                        return WigEvents.EventWidgetType.MonthAttend;

                    case PParamData_One.EventType.EventType_ConnectedTime:
                        return WigEvents.EventWidgetType.ConnectedTime;

                    case PParamData_One.EventType.EventType_MissionType:
                        return WigEvents.EventWidgetType.Mission;

                    case PParamData_One.EventType.EventType_Offline:
                        return WigEvents.EventWidgetType.Offline;

                    case PParamData_One.EventType.EventType_Shop:
                        return WigEvents.EventWidgetType.Shop;

                    case PParamData_One.EventType.EventType_Alliance_Change:
                        return WigEvents.EventWidgetType.AllianceMove;

                    case PParamData_One.EventType.EventType_PurchaseGoods:
                        return WigEvents.EventWidgetType.Accumulate;

                    case PParamData_One.EventType.EventType_Jumping:
                        return WigEvents.EventWidgetType.Jumping;

                    case PParamData_One.EventType.EventType_Coupon:
                        return WigEvents.EventWidgetType.Coupon;

                    default:
                        Logger.error("알수없는 이벤트 타입 : {0}", type.ToString());
                        return WigEvents.EventWidgetType.None;
                }
            }

            /// <summary>
            /// The clone comes from an inactive template and so stays hidden until _refreshTab
            /// activates it; its name joins the prefab name and the event type.
            /// </summary>
            WigEvents _createWiget(PParamData_One.EventType type)
            {
                WigEvents.EventWidgetType widgetType = _eventTypeToWidgetType(type);

                WigEvents widgetPrefab = _widgetPrefabs.Find(v => v.WidgetType == widgetType);

                GameObject widget = GameObject.Instantiate(widgetPrefab.gameObject);
                widget.name = string.Format("{0}_{1}", widgetPrefab.name, type.ToString());
                widget.transform.parent = _widgetsTrans;
                widget.transform.localPosition = Vector3.zero;
                widget.transform.localScale = Vector3.one;

                return widget.GetComponent<WigEvents>();
            }

            /// <summary>
            /// Full rebuild: clear, build, select the default tab, refresh badges. When no tab is
            /// built, the early return leaves RefreshData unchanged and selects nothing.
            /// </summary>
            void _clearAndCreateUI()
            {
                PParamData_One.EventType default_type = PParamData_One.EventType.EventType_None;
                int default_id = 0;
                _clear();
                _init(ref default_type, ref default_id);

                if (default_type == PParamData_One.EventType.EventType_None)
                    return;
                // Cleared before _changeTab, so its data callback refreshes one tab instead of
                // starting another rebuild.
                Logic.Events.RefreshData = false;
                _changeTab(default_type, default_id);
                _refreshBadge();
            }
            #endregion

            #region shop event
            /// <summary>
            /// Forwards a purchase update only when a shop tab is selected, since only then is
            /// _current_widget a WigShop.
            /// </summary>
            public void UpdatePurchasEventShopGoods(Shared.EventShopGoods eventShopGoods)
            {
                if (_current_eventType != PParamData_One.EventType.EventType_Shop) return;

                WigShop widget = _current_widget as WigShop;
                widget.UpdatePurchasEventShopGoods(eventShopGoods);
                _refreshBadge();
            }
            #endregion

            #region destroy
            /// <summary>
            /// Clears each widget's state on disable; tabs and dictionaries remain until the next
            /// _clearAndCreateUI.
            /// </summary>
            protected override void OnDisable()
            {
                base.OnDisable();
                foreach (var wig in _dic_tab)
                {
                    wig.Value.Clear();
                }
            }

            protected override void OnDestroy()
            {
                base.OnDestroy();
                foreach (var wig in _dic_tab)
                {
                    wig.Value.Clear();
                }
            }
            #endregion
            #region 맴버 변수
            /// <summary>
            /// Event to tab GameObject; the tab GameObject then keys both _dic_tab and _dic_badge,
            /// and _clear walks this map to find them.
            /// </summary>
            Dictionary<EventInfo, GameObject> _dic_events = new Dictionary<EventInfo, GameObject>();

            Dictionary<GameObject, WigEvents> _dic_tab = new Dictionary<GameObject, WigEvents>();
            Dictionary<GameObject, BadgeItem> _dic_badge = new Dictionary<GameObject, BadgeItem>();
            /// <summary>
            /// Keyed by MercuryEventList position, the same number held in each MercuryEventList
            /// tab's button Index.
            /// </summary>
            Dictionary<int, BadgeItem> _dic_mercuryBadge = new Dictionary<int, BadgeItem>();

            /// <summary>
            /// The selected event; set by the touch handlers and _changeTab, and read by packet
            /// refreshes and the shop update.
            /// </summary>
            PParamData_One.EventType _current_eventType;
            int _current_eventID;
            WigEvents _current_widget = null;
            /// <summary>
            /// True only between a tab selection and the next _refreshUI.
            /// </summary>
            bool _initTab = false;
            #endregion
        }
    }
}
