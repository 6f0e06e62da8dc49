/*
 * Keeps one OpenEventInfo per open-event type, built from server OpenEventData together with the
 * matching static event row. OpenEventInfoUpdate stamps each update with the server-synced current
 * time. For a closed event it takes the wait until the next scheduled opening from
 * GetNextEventTime; otherwise it uses the server's remaining time. It then calls the registered
 * callbacks and drops entries whose NextDestTime has passed. GetNextEventTime and GetNextEventData
 * search today first and then the following seven days through Utility.DayCheck. Clear empties the
 * list, runs the clear callbacks once and unregisters both kinds of callback.
 */
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.UI;

namespace PO
{
    public class OpenEventInfo
    {
        public int EventID;
        public OpenEventState EventState;
        /// <summary>
        /// Seconds as computed when the data arrived. Nothing in this class counts it down
        /// afterwards.
        /// </summary>
        public int RemainTime;
        public PParam3.PParamData_One.Data_OpenEventInfo PParamData;
        public PParam3.PParamData_One.OpenEventType EventType;
        public DateTime DataReceivedTime; // 서버로부터 오픈이벤트 데이터를 받은 시간 즉 구버전의 StartTime
        /// <summary>
        /// Receipt time plus RemainTime. An entry whose NextDestTime is earlier than the current
        /// time is pruned during the next OpenEventInfoUpdate.
        /// </summary>
        public DateTime NextDestTime;
    }

    public class OpenEventContainer
    {
        private List<OpenEventInfo> _openEventList = new List<OpenEventInfo>();
        private Action<OpenEventInfo> _receivedServerDataCallback = null; //지역변수상 선언해서 쓰면 클리어할 때 갱신이 되지 않음, null 초기화
        private Action _clearCallback = null;

        /// <summary>
        /// -1 is the value before anything is assigned, and Clear restores it.
        /// </summary>
        public int RegionCodeFromServer = -1;
        
        /// <summary>
        /// The clear callbacks run once and are then dropped, so subscribers must register again
        /// after each Clear. Event callbacks are dropped without being called.
        /// </summary>
        public void Clear()
        {
            _receivedServerDataCallback = null;
            _openEventList.Clear();
            
            if (_clearCallback != null)
            {
                _clearCallback();
                _clearCallback = null;   
            }

            RegionCodeFromServer = -1;
        }

        /// <summary>
        /// Delegates are combined with +=, so one registered twice is called twice per update.
        /// </summary>
        public void AddEventCallback(Action<OpenEventInfo> action)
        {
            _receivedServerDataCallback += action;
        }

        public void AddClearCallback(Action action)
        {
            _clearCallback += action;
        }

        public void OpenEventInfoUpdate(OpenEventData data)
        {
            // The update is ignored while the world reports a disconnect during loading, and also
            // when EventID has no static row.
            if (World.Instance != null && World.Instance.DisconnectedWhileLoading == true)
                return;
            
            PParam3.PParamData_One.Data_OpenEventInfo eventPParam = PParam.GetData_OpenEventInfo(data.EventID);
            if (eventPParam == null)
                return;

            DailyResetTimeInfo timeInfo = Account.Instance.TimeContainer.DailyResetTimeInfo;
            var nowTime = DateTime.UtcNow; //여기는 Utc로 계산해야 Get할 때 로컬타임으로 계산해줌
            if (timeInfo != null)
            {
                nowTime = timeInfo.ServerTimeNow; //이때 Local로 들어왔다 함      
            }
            
            // Existing entries are matched by event type, not EventID. A different EventID of the
            // same type updates the entry in place, and EventID and EventType keep their first
            // values.
            OpenEventInfo eventInfo = FindOpenEventInfo((PParam3.PParamData_One.OpenEventType)eventPParam.Type);

            if (eventInfo != null)
            {
                eventInfo.PParamData = eventPParam;
                eventInfo.EventState = data.OpenEventState;
                eventInfo.DataReceivedTime = nowTime;

                if (data.OpenEventState == OpenEventState.Close)
                {
                    List<PParam3.PParamData_One.Data_OpenEventInfo> eventGroupList = PParam.FindDataList<int, PParam3.PParamData_One.Data_OpenEventInfo>(PParam.GetAllData_OpenEventInfo(), v => v.Type == eventPParam.Type);

                    // Example: now 10:00, next opening today at 12:30, giving RemainTime 9000 and
                    // NextDestTime 12:30. If no opening is found within the week, GetNextEventTime
                    // returns now and RemainTime becomes 0.
                    TimeSpan nextTimespan = GetNextEventTime(eventGroupList) - nowTime;
                    eventInfo.RemainTime = (int)nextTimespan.TotalSeconds;
                    eventInfo.NextDestTime = nowTime.AddSeconds(nextTimespan.TotalSeconds);                                      
                }
                else
                {
                    eventInfo.RemainTime = data.RemainTime;
                    eventInfo.NextDestTime = nowTime.AddSeconds(data.RemainTime);                                      
                }
            }
            else
            {
                // A new entry takes its remaining time directly from the server data.
                eventInfo = new OpenEventInfo();
                eventInfo.EventID = data.EventID;                
                eventInfo.EventState = data.OpenEventState;
                eventInfo.RemainTime = data.RemainTime;

                eventInfo.PParamData = eventPParam;
                eventInfo.EventType = (PParam3.PParamData_One.OpenEventType)eventPParam.Type;
                eventInfo.DataReceivedTime = nowTime;
                eventInfo.NextDestTime = nowTime.AddSeconds(data.RemainTime);
                

                _openEventList.Add(eventInfo);
            }

            // The callbacks run before pruning, so they may be given an entry that is removed
            // later in this same call.
            if (_receivedServerDataCallback != null)
            {
                _receivedServerDataCallback(eventInfo);
            }

            // 기간 종료된 오픈 이벤트 정리
            List<OpenEventInfo> outOfDateEventList = _openEventList.FindAll(v => v.NextDestTime < nowTime);
            // Stale entries are collected with FindAll first and removed afterwards, so
            // _openEventList is not changed while it is being searched. Example: an entry with
            // NextDestTime 09:00 is removed when the update runs at 09:05.
            for (int i = 0; i < outOfDateEventList.Count; i++)
            {
                _openEventList.Remove(outOfDateEventList[i]);
            }
            outOfDateEventList.Clear();
            outOfDateEventList = null;
        }

        /// <summary>
        /// Returns the start of the next opening for the given rows. For today, it takes the first
        /// row in list order that matches today's weekday and starts after now, not necessarily the
        /// earliest. Otherwise it takes the earliest start on the first following day that has a
        /// matching row. If no row matches within seven days, it returns now.
        /// </summary>
        public DateTime GetNextEventTime(List<PParam3.PParamData_One.Data_OpenEventInfo> eventGroupList)
        {
            PParam3.PParamData_One.Data_OpenEventInfo firstEvent = null;

            var timeInfo = Account.Instance.TimeContainer.DailyResetTimeInfo;
            var nowTime = DateTime.UtcNow;
            if (timeInfo != null)
            {
                nowTime = timeInfo.ServerTimeNow;
            }
            else
            {
                Logger.error("OpenEventContainer :: DailyResetTimeInfo 를 찾을수 없다, 일단 UtcNow로 할당");
            }
            
            int year = nowTime.Year;
            int month = nowTime.Month;
            int day = nowTime.Day;
                                       
            // 오늘에 속하는 이벤트 중에 현재 시간보다 시작 시간이 큰 것을 계산 한다.
            for (int i = 0; i < eventGroupList.Count; i++)
            {
                PParam3.PParamData_One.Data_OpenEventInfo curEventData = eventGroupList[i];
                // Built from today's date with the row's hour and minute and zero seconds, then
                // compared with now.
                DateTime eventDateTime = new DateTime(year, month, day, curEventData.OpenHour, curEventData.OpenMinute, 0);
                
                if ((Utility.DayCheck((PParam3.PParamData_One.DailyOrder)curEventData.Day, nowTime.DayOfWeek) == true) && nowTime < eventDateTime)
                {
                    firstEvent = curEventData;
                    break;
                }
            }

            // 오늘에 속하지 않으면 다음 날 이상의 일주일 간의 이벤트를 찾는다.
            if(firstEvent != null)
            {
                return new DateTime(year, month, day, firstEvent.OpenHour, firstEvent.OpenMinute, 0);                
            }
            else
            {
                const int WeekOfDay = 7;
                for (int dayIndex = 0; dayIndex < WeekOfDay; dayIndex++)
                {
                    PParam3.PParamData_One.Data_OpenEventInfo firstTimeEvent = null;

                    // dayIndex 0 means tomorrow, so the loop covers the next seven days, ending on
                    // the same weekday next week. Example: Friday (5) with dayIndex 2 gives 8,
                    // which wraps to 1.
                    int curDay = (int)nowTime.DayOfWeek + (dayIndex + 1);
                    // Wraps day numbers by 7, e.g. Saturday (6) plus 1 gives 0; the
                    // results feed Utility.DayCheck, which defines which day each number means.
                    if (curDay >= 7) // DayOfWeek는 0~6을 주나 나머지 데이터 계산에서는 9를 일주일로 정하고 있음, 이유는 요일 별 보스 습격 등의 데이터를 setFlag 방식으로 셋팅하는데 있음
                    {
                        curDay = curDay - 7;
                    }

                    for (int i = 0; i < eventGroupList.Count; i++)
                    {
                        PParam3.PParamData_One.Data_OpenEventInfo curEventData = eventGroupList[i];
                        if (Utility.DayCheck((PParam3.PParamData_One.DailyOrder)curEventData.Day, (DayOfWeek)curDay) == true)
                        {
                            if (firstTimeEvent == null)
                            {
                                firstTimeEvent = curEventData;
                            }
                            else
                            {
                                // Start times are compared as minutes since midnight; for example,
                                // 9:30 becomes 570 and 18:05 becomes 1085.
                                int firstTime = firstTimeEvent.OpenHour * 60 + firstTimeEvent.OpenMinute;
                                int otherTime = curEventData.OpenHour * 60 + curEventData.OpenMinute;
                                
                                if (firstTime > otherTime)
                                {
                                    firstTimeEvent = curEventData;
                                }
                            }
                        }
                    }

                    if (firstTimeEvent != null)
                    {                        
                        // AddDays handles month and year rollover; for example, 31 January plus 1
                        // day gives 1 February. The final value keeps the row's hour and minute.
                        DateTime newTime = new DateTime(year, month, day, 0, 0, 0, DateTimeKind.Local);
                        DateTime addTime = newTime.AddDays(dayIndex + 1);
                        return new DateTime(addTime.Year, addTime.Month, addTime.Day, firstTimeEvent.OpenHour, firstTimeEvent.OpenMinute, 0);
                    }
                }
            }
            
            return nowTime;
        }

        /// <summary>
        /// Returns the static row for the next opening of the given type. For today, it returns the
        /// first row in list order that starts after now. For later days, it returns the first
        /// matching row in list order, not the earliest. It returns null when no row matches any
        /// day of the week.
        /// </summary>
        public PParam3.PParamData_One.Data_OpenEventInfo GetNextEventData(PParam3.PParamData_One.OpenEventType openEventType)
        {
            List<PParam3.PParamData_One.Data_OpenEventInfo> OpenEventDataList = PParam.FindDataList<int, PParam3.PParamData_One.Data_OpenEventInfo>(PParam.GetAllData_OpenEventInfo(), x => x.Type == (int)openEventType);
                  
            var timeInfo = Account.Instance.TimeContainer.DailyResetTimeInfo; //오픈이벤트 데이터는 서버로 부터 Utc시간으로 받음
            var nowTime = DateTime.UtcNow;
            if (timeInfo != null)
            {
                nowTime = timeInfo.ServerTimeNow; //이때 LocalTime.now로 들어옴
            }
            else
            {
                Logger.error("OpenEventContainer :: DailyResetTimeInfo 를 찾을수 없다, 일단 UtcNow로 할당");
            }

            // 오늘에 속하는 이벤트 중에 현재 시간보다 시작 시간이 큰 것을 계산 한다.
            for (int i = 0; i < OpenEventDataList.Count; i++)
            {
                PParam3.PParamData_One.Data_OpenEventInfo curEventData = OpenEventDataList[i];
                if (Utility.DayCheck((PParam3.PParamData_One.DailyOrder)curEventData.Day, nowTime.DayOfWeek) == true)
                {
                    var nextTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, curEventData.OpenHour, curEventData.OpenMinute, 0);
                                                            
                    if (nowTime < nextTime)
                    {
                        return curEventData;
                    }
                }
            }

            // 오늘에 속하지 않으면 다음 날 이상의 일주일 간의 이벤트를 찾는다.
            {
                const int WeekOfDay = 7;
                for (int dayIndex = 0; dayIndex < WeekOfDay; dayIndex++)
                {
                    // Same weekday wrap as in GetNextEventTime: dayIndex 0 is tomorrow, and values
                    // of 7 or more have 7 subtracted.
                    int curDay = (int)nowTime.DayOfWeek + (dayIndex + 1);
                    if (curDay >= 7) // DayOfWeek는 0~6을 주나 나머지 데이터 계산에서는 9를 일주일로 정하고 있음, 이유는 요일 별 보스 습격 등의 데이터를 setFlag 방식으로 셋팅하는데 있음
                    {
                        curDay = curDay - 7;
                    }

                    for (int i = 0; i < OpenEventDataList.Count; i++)
                    {
                        PParam3.PParamData_One.Data_OpenEventInfo curEventData = OpenEventDataList[i];
                        if (Utility.DayCheck((PParam3.PParamData_One.DailyOrder)curEventData.Day, (DayOfWeek)curDay) == true)
                        {
                            return curEventData;
                        }
                    }
                }
            }

            return null;
        }

        public OpenEventInfo FindOpenEventInfo(PParam3.PParamData_One.OpenEventType eventType)
        {
            return _openEventList.Find(v => v.EventType == eventType);
        }

        public List<OpenEventInfo> GetOpenEventInfoList()
        {
            return _openEventList;
        }
        
        /// <summary>
        /// True only when an entry for the type exists and its state is Open. A missing entry gives
        /// false.
        /// </summary>
        public bool IsOpendContents(PParam3.PParamData_One.OpenEventType eventType)
        {
            OpenEventInfo info = FindOpenEventInfo(eventType);
            if (info != null && info.EventState == OpenEventState.Open)
                return true;

            return false;
        }

        /// <summary>
        /// Searches by EventID. Because entries are keyed by type, this is the EventID stored when
        /// the entry was first created.
        /// </summary>
        public OpenEventInfo GetOpentEventInfo(int eventID)
        {
            return _openEventList.Find(x => x.EventID == eventID);
        }
    }
}
