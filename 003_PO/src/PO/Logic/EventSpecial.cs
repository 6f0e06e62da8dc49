/*
 * Tracks special attendance events for the player. It fetches each event's attendance state from
 * the game server, switches the matching event banners on or off, and opens the attendance window
 * either in attend mode or as a plain list. prepare must run first, because it stores the sender
 * that every request uses and subscribes to collaboration event changes. Req_GetEventSpecial
 * replaces the shared list, GetTodayFirstOpenIndex picks the entry still waiting for today's
 * attendance, and OpenSpecialEventWindow selects that entry, sends one attend request and clears
 * its First flag.
 */
using System.Collections.Generic;
using Shared;
using PParam3;
using UnityEngine;
using PO.Logic;
using PO.Network;
using PO.UI;

namespace PO.Logic
{
    public static class EventSpecial
    {
        /// <summary>
        /// Set only in prepare; both server requests dereference it, so calling them before prepare
        /// fails.
        /// </summary>
        static IGameSender _game_sender;
        /// <summary>
        /// Replaced wholesale by every server response, so any index taken from it is only valid
        /// until the next Req_GetEventSpecial callback.
        /// </summary>
        static List<Shared.AttendEventData> _list_attend_event_data;
        /// <summary>
        /// The entry chosen by _SetSpecialEventData; it is the same object held in the list, so
        /// AddAttendCountAfterReward also changes the list entry.
        /// </summary>
        static Shared.AttendEventData _attend_event_data;
        /// <summary>
        /// Reward table rows whose EventID matches the selected entry.
        /// </summary>
        static List<PParamData_One.Data_SpecialAttendReward> _list_special_attend_reward;
        /// <summary>
        /// Allows at most one attend request per selected entry; it is reset only when an entry
        /// with First set is selected.
        /// </summary>
        static bool _is_ever_req_attend = false;
        /// <summary>
        /// When set, server data is replaced with fixed sample entries and attend requests are
        /// skipped.
        /// </summary>
        static bool _is_test = false;

        public static void prepare()
        {
            _game_sender = PO.Network.Interface.sender<PO.Network.IGameSender>();

            if ( Account.Instance.CollaboEventContainer != null )
            {
                // The callback is kept for later collaboration status changes, so banners follow
                // open and close events without a new attendance request.
                Account.Instance.CollaboEventContainer.AddEventCallback( _RefreshEventStatusCallback );
            }
            else
            {
                Logger.error( $"PO.Account.Instance.CollaboEventContainer 가  null" );
            }
        }
        public static void Req_GetEventSpecial(System.Action callback)
        {
            // The callback runs for any error code once a non-null list arrives, but never runs if
            // the list is null.
            _game_sender.Req_GetEventSpecial( ( event_error_result, list ) =>
            {
                _list_attend_event_data = list;
                if ( _is_test )
                { 
                    _SetTestData();
                }
                if ( _list_attend_event_data == null )
                    return;

                if ( event_error_result == Shared.Error_Event.SUCCESS )
                {
                    // All three attendance banners are switched off first, so a banner stays on
                    // only if some entry below turns it back on.
                    Events.UpdateEventBanner( PParamData_One.EventType.EventType_SpecialAttend, false );
                    Events.UpdateEventBanner( PParamData_One.EventType.EventType_CollaboAttend, false );
                    Events.UpdateEventBanner( PParamData_One.EventType.EventType_SpecialAttend_K, false );

                    foreach ( var v in _list_attend_event_data )
                    {
                        var data = PParam.FindData<int, PParamData_One.Data_SpecialAttendReward>( PParam.Instance.GetAllData_SpecialAttendReward(), x => x.EventID == v.EventID );
                        if ( data != null )
                        {
                            // Same as AttendCount < Rewards.Count: with 7 rewards, a count of 5
                            // keeps the banner on, while 7 means every reward was claimed and it
                            // stays off.
                            if ( v.AttendCount <= (v.Rewards.Count - 1) )
                            {
                                Events.UpdateEventBanner( (PParamData_One.EventType)data.EventType, true );
                            }
                        }
                    }

                    foreach ( var v in _list_attend_event_data )
                    {
                            PParam.FindData<int, PParamData_One.Data_SpecialAttendReward>( PParam.Instance.GetAllData_SpecialAttendReward(), t =>
                            {
                                if ( t.EventID == v.EventID )
                        {
                                    return true;
                                }

                                return false;
                            } );
                        }
                    }

                callback?.Invoke();
            } );
        }

        /// <summary>
        /// Builds two entries (EventID 1 and 2), each with 5 attendances, First set and seven
        /// identical item rewards, and puts them in place of the server list.
        /// </summary>
        static void _SetTestData()
        {
            var tmp1 = new Shared.AttendEventData();
            tmp1.EventID = 1;
            tmp1.AttendCount = 5;
            tmp1.First = true;
            tmp1.NextAttendRemainTime = 9999999;
            for ( int i = 0; i < 7; i++ )
            {
                tmp1.Rewards.Add( new Shared.CostSet() { Type = (int)PParamData_One.CostType.CT_Item, Param = 322135, Amount = 1 } );
            }

            var tmp2 = new Shared.AttendEventData();
            tmp2.EventID = 2;
            tmp2.AttendCount = 5;
            tmp2.First = true;
            tmp2.NextAttendRemainTime = 9999999;
            for ( int i = 0; i < 7; i++ )
            {
                tmp2.Rewards.Add( new Shared.CostSet() { Type = (int)PParamData_One.CostType.CT_Item, Param = 322135, Amount = 1 } );
            }

            _list_attend_event_data.Clear();
            _list_attend_event_data.Add( tmp1 );
            _list_attend_event_data.Add( tmp2 );
        }

        /// <summary>
        /// open_index must be a valid list index; the caller gets it from GetTodayFirstOpenIndex.
        /// </summary>
        static void _SetSpecialEventData(int open_index)
        {
            _attend_event_data = _list_attend_event_data[open_index];
            _list_special_attend_reward = PParam.FindDataList<int, PParamData_One.Data_SpecialAttendReward>( PParam.Instance.GetAllData_SpecialAttendReward(), x => x.EventID == _attend_event_data.EventID );

            if ( _attend_event_data.First )
            {
                _is_ever_req_attend = false;
            }
        }

        /// <summary>
        /// The list is fetched again before deciding, so the choice uses current server state
        /// rather than a cached list.
        /// </summary>
        public static void OnEventSpecialButtonClick( PParamData_One.EventType event_type )
        {
            Req_GetEventSpecial( () =>
            {
                if ( GetTodayFirstOpenIndex() >= 0 )
                {
                    OpenSpecialEventWindow();
                }
                else
                {
                    ShowWindowEventSpecial( event_type );    // 오늘 출석을 이미 했으면, 출첵 리스트를 보여준다.
                }
            } );
        }

        static void ShowWindowEventSpecial( PParamData_One.EventType event_type )
        {
            // Takes the EventID of the first reward row whose EventType matches the clicked
            // banner.
            int eventid = PParam.FindData<int, PParamData_One.Data_SpecialAttendReward>( PParam.Instance.GetAllData_SpecialAttendReward(), t =>
             {
                if ( t.EventType == (int)event_type )
                 {
                     return true;
                 }

                 return false;
             } ).EventID;

            bool set_data = false;
            foreach ( var v in _list_attend_event_data )
            {
                if ( v.EventID == eventid )
                {
                    WinEventSpecial eventWindow = GetWinEventSpecialWindow();
                    // false opens the window in list mode, so no attend request is sent from this
                    // path.
                    eventWindow.SetInputData( v, false );
                    eventWindow.Open( WinID.NONE, true );

                    set_data = true;
                    break;
                }
            }

            // The server list has no entry for this event, so a notice message box is shown
            // instead of the window.
            if ( set_data == false )
            {
                SingletonMB<MessageBoxManager>.Instance.Show(
                    PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE,
                    PParamData_One._ID_TextTable.T_PUPUP_EVENTBANNER_RECONNECTION_NOTICE,
                    eMessageBox.OK,
                    soundName: "SndUI_Popup_01",
                    buttonCount: 6,
                    useBackKey: true,
                    depth: 980 );
            }
        }

        public static void Req_AttendEventSpecial()
        {
            if ( _is_test )
                return;
            if ( _is_ever_req_attend )
                return;

            // The flag is set before the request goes out, so repeated calls while the response is
            // pending send nothing more.
            _is_ever_req_attend = true;

            // The response is ignored; local attendance state changes only through
            // AddAttendCountAfterReward or the next refresh.
            _game_sender.Req_AttendEventSpecial( _attend_event_data.EventID, ( event_error_result, next_remain_time ) =>
            {
            } );
        }

        /// <summary>
        /// Returns the first entry with First set that still has rewards left, or -1. For example,
        /// entries [First false] and [First true, AttendCount 5, 7 rewards] give 1.
        /// </summary>
        public static int GetTodayFirstOpenIndex()
        {
            for ( int i = 0; i < _list_attend_event_data.Count; ++i )
            {
                if ( _list_attend_event_data[i].First == true && _list_attend_event_data[i].AttendCount < _list_attend_event_data[i].Rewards.Count )
                {
                    return i;
                }
            }
            return -1;
        }

        public static void OpenSpecialEventWindow()
        {
            // The index must be 0 or more, since it is used directly as a list index;
            // OnEventSpecialButtonClick only calls this after checking that.
            int open_index = GetTodayFirstOpenIndex();

            _SetSpecialEventData( open_index );

            WinEventSpecial eventWindow = GetWinEventSpecialWindow();
            eventWindow.SetInputData( _list_attend_event_data[open_index], open_index >= 0 ? true: false );
            eventWindow.Open( WinID.NONE, true );

            if ( open_index >= 0 )
            {
                Req_AttendEventSpecial();
            }

            // Clearing First keeps GetTodayFirstOpenIndex from returning this entry again until
            // the server sends a fresh list.
            _list_attend_event_data[open_index].First = false;  // 출석이 열려있고, 출석 모드이면, UI를 끄면 다시 출석창을 띄우는 로직이 들어가있다.
        }

        public static void AddAttendCountAfterReward()
        {
            // Raising the count can make the entry fail the AttendCount < Rewards.Count check,
            // which removes it from GetTodayFirstOpenIndex and from the banner loop.
            _attend_event_data.AttendCount++;
        }

        public static WinEventSpecial GetWinEventSpecialWindow()
        {
            var baseui = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            // The as cast returns null if the window registered under this ID is not a
            // WinEventSpecial.
            return baseui.GetWindow( WinID.EventSpecial ) as WinEventSpecial;
        }

        static void _RefreshEventStatusCallback()
        {
            if ( !Manager.Instance.IsReadyWorldUI() )
            {
                return;
            }

            // Only entries flagged IsStateChangeNotification are handled; a SpecialAttendEventID
            // of 0 means the collaboration event has no attendance event linked.
            List<CollaboEventContainer.CollaboEventStatus> list = Account.Instance.CollaboEventContainer.GetCollaboEventList();
            for ( int i = 0; i < list.Count; i++ )
            {
                if ( true == list[i].IsStateChangeNotification )
                {
                    PParamData_One.Data_EventCollabo pparam_data = PParam.Instance.GetData_EventCollabo( list[i].EventIdx );
                    var special_attend_event_id = pparam_data.SpecialAttendEventID;
                    if ( special_attend_event_id == 0 )
                    {
                        continue;
                    }

                    var data = PParam.FindData<int, PParamData_One.Data_SpecialAttendReward>( PParam.Instance.GetAllData_SpecialAttendReward(), t => t.EventID == special_attend_event_id );
                    if ( data != null )
                    {
                        if ( list[i].IsOpen )
                        {
                            Events.UpdateEventBanner( (PParamData_One.EventType)data.EventType, true );
                        }
                        else
                        {
                            Events.UpdateEventBanner( (PParamData_One.EventType)data.EventType, false );
                        }
                        // Runs only when a matching reward row exists, after the banner has been
                        // set to the event's IsOpen state.
                        Account.Instance.EventContainer.ResetTime();
                    }
                }
            }
        }
    }
}
