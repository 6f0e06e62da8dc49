/*
 * Keeps per-type badge ID lists and a list of event badge records in static memory, loading them
 * from files named after the badge type (or "Events"), the account index and the current hero's
 * index. Init must run before any per-type call, because Contain, AddBadge, GetDataList and the
 * others index the dictionary that Init builds. Destroy drops both collections without saving.
 * Changes stay in memory until SaveData or SaveEvents writes them back. The class also passes
 * event probability reset and change notifications on to static event subscribers.
 */
using System;
using System.Collections.Generic;
using static PO.Comparer;
using UnityEngine;

namespace PO.UI
{
    public class BadgeManager
    {
        [Serializable]
        public class BadgeData
        {
            /// <summary>
            /// Badge IDs for one type. AddBadge skips values already present, but a list read from
            /// a file holds whatever was stored.
            /// </summary>
            public List<long> Data;
        }

        [Serializable]
        public class EventBadgeData : BadgeData
        {
            /// <summary>
            /// Event records saved under the "Events" file name. SaveEvents leaves the inherited
            /// Data list unset.
            /// </summary>
            public List<EventData> EventList;
        }

        /// <summary>
        /// Event 확률조작 상태
        /// </summary>
        public class EventProbData
        {
            /// <summary>
            /// 지속성 타입
            /// </summary>
            public PParam3.PParamData_One.ProbControlType EventType;
            
            /// <summary>
            /// 발동여부
            /// </summary>
            public bool Active = true;
        }

        /// <summary>
        /// A value type, so GetEvents returns a copy, and edits to that copy take effect only when
        /// passed back through AddEvents.
        /// </summary>
        [Serializable]
        public struct EventData
        {
            public int      EventID;
            public bool     Active;
            public DateTime CloseTime;
        }
        
        public static event Action Action_EventProb_Reset;
        public static event Action<EventProbData> Action_EventProb_Change;
        
        /// <summary>
        /// One live list per badge type, built by Init. It is null before Init and after Destroy.
        /// </summary>
        private static Dictionary<BadgeType, List<long>> _currentBadge;
        /// <summary>
        /// Shared by reference: GetEventList returns this same list, not a copy.
        /// </summary>
        public static  List<EventData>                   _eventBadge;


        /// <summary>
        /// Returns at once if the dictionary already exists, so data for another hero is loaded
        /// only after Destroy.
        /// </summary>
        public static void Init()
        {
            if (_currentBadge != null)
            {
                return;
            }

            _currentBadge = new Dictionary<BadgeType, List<long>>(Comparer.BadgeTypeComparer.Instance);
            // Casts each index from zero to the enum's value count minus one to BadgeType and
            // reads one file for each.
            for (int i = 0; i < Enum.GetValues(typeof(BadgeType)).Length; i++)
            {
                _currentBadge.Add((BadgeType) i, _getDataList((BadgeType) i));
            }

            _eventBadge = new List<EventData>();
            // If the file holds something other than an EventBadgeData, the as-cast yields null
            // and the event list stays empty.
            EventBadgeData badgeData = _getEventBadgeData() as EventBadgeData;
            if (badgeData != null)
            {
                _eventBadge = badgeData.EventList;
            }
        }

        public static void Destroy()
        {
            if (_currentBadge != null)
            {
                _currentBadge.Clear();
                _currentBadge = null;
            }
            if (_eventBadge != null)
            {
                _eventBadge.Clear();
                _eventBadge = null;
            }
        }

        /// <summary>
        /// This method and the other per-type accessors below throw if Init has not run or if
        /// Destroy has nulled the dictionary.
        /// </summary>
        public static bool Contain(BadgeType type, long value)
        {
            List<long> dataList = _currentBadge[type];
            return dataList.Contains(value);
        }

        /// <summary>
        /// Keeps each value at most once per type. Nothing is written to storage until SaveData.
        /// </summary>
        public static void AddBadge(BadgeType type, long value)
        {
            List<long> dataList = _currentBadge[type];
            if (!dataList.Contains(value))
            {
                dataList.Add(value);
            }
        }

        public static void RemoveBadge(BadgeType type, long value)
        {
            List<long> dataList = _currentBadge[type];
            if (dataList.Contains(value))
            {
                dataList.Remove(value);
            }
        }

        public static void ClearBadge(BadgeType type)
        {
            _currentBadge[type].Clear();
        }

        public static int GetDataCount(BadgeType type)
        {
            return _currentBadge[type].Count;
        }

        /// <summary>
        /// Returns the live list, so a caller's edits change the stored state and what SaveData
        /// writes.
        /// </summary>
        public static List<long> GetDataList(BadgeType type)
        {
            return _currentBadge[type];
        }

        /// <summary>
        /// Writes only this type's list. The other types and the event list are saved by their own
        /// calls.
        /// </summary>
        public static void SaveData(BadgeType type)
        {
            SetData(type, _currentBadge[type]);
        }

        private static void SetData(BadgeType type, List<long> data_list)
        {
            BadgeData badgeData = new BadgeData();
            badgeData.Data = data_list;
            _setData(type, badgeData);
        }

        private static List<long> _getDataList(BadgeType type)
        {
            BadgeData badgeData = _getBadgeData(type);
            if (badgeData == null)
            {
                return new List<long>();
            }

            return badgeData.Data;
        }

        private static void _setData(BadgeType type, BadgeData badgeData)
        {
            string account  = Singleton<Account>.Instance.AccountIDX.ToString();
            string playerID = Singleton<Account>.Instance.CurrentHeroData.HIDX.ToString();
            // For account 12 and hero 3 this gives "Badge_<type name>_12_3", so each hero of each
            // account has its own file per type.
            string filename = string.Format("Badge_{0}_{1}_{2}", type.ToString(), account, playerID);
            _binarySerialize(badgeData, filename);
        }

        private static BadgeData _getBadgeData(BadgeType type)
        {
            string account  = Singleton<Account>.Instance.AccountIDX.ToString();
            string playerID = Singleton<Account>.Instance.CurrentHeroData.HIDX.ToString();
            string filename = string.Format("Badge_{0}_{1}_{2}", type.ToString(), account, playerID);
            return _binarySerialize(filename);
        }
        

        /// <summary>
        /// Event배지 정보조회
        /// </summary>
        public static EventData GetEvents(int eventID)
        {
            // When no entry matches, Find returns default(EventData): EventID 0, Active false and
            // the default CloseTime.
            return _eventBadge.Find(v => v.EventID == eventID);
        }
        
        /// <summary>
        /// Event배지 정보조회
        /// </summary>
        public static List<EventData> GetEventList()
        {
            return _eventBadge;
        }

        public static void AddEvents(EventData event_data)
        {
            // A match is recognised by a nonzero EventID, because the no-match result has EventID
            // 0. The old entry is removed by field-wise struct equality, and the new one is
            // appended at the end, so a replaced event changes position.
            var find_event_data = _eventBadge.Find(v => v.EventID == event_data.EventID);
            if (find_event_data.EventID != 0)
            {
                _eventBadge.Remove(find_event_data);
            }
            
            _eventBadge.Add(event_data);
        }
        
        /// <summary>
        /// 저장하기
        /// </summary>
        public static void SaveEvents()
        {
            // Only EventList is filled, since Init reads back nothing else from this file.
            _setEventData(new EventBadgeData
            {
                EventList = _eventBadge,
            });
        }

        private static void _setEventData(BadgeData badgeData)
        {
            string account  = Singleton<Account>.Instance.AccountIDX.ToString();
            string playerID = Singleton<Account>.Instance.CurrentHeroData.HIDX.ToString();
            // Uses the fixed word "Events" in place of a badge type, e.g. "Badge_Events_12_3".
            string filename = string.Format("Badge_{0}_{1}_{2}", "Events", account, playerID);
            _binarySerialize(badgeData, filename);
        }

        private static BadgeData _getEventBadgeData()
        {
            string account  = Singleton<Account>.Instance.AccountIDX.ToString();
            string playerID = Singleton<Account>.Instance.CurrentHeroData.HIDX.ToString();
            string filename = string.Format("Badge_{0}_{1}_{2}", "Events", account, playerID);
            return _binarySerialize(filename);
        }

        private static void _binarySerialize(BadgeData badgeInfo, string file_name)
        {
            // Storage format and location are decided inside Utility; "badge" is passed along with
            // the file name.
            Utility.SaveFileToPersistentDataPath(badgeInfo, file_name, "badge");
        }

        private static BadgeData _binarySerialize(string file_name)
        {
            BadgeData badge = null;
            object obj = Utility.LoadFileToPersistentDataPath(file_name, "badge");
            if (obj != null)
            {
                // A stored object of an unrelated type makes this cast throw InvalidCastException.
                badge = (BadgeData)obj;
            }
            
            return badge;
        }

        /// <summary>
        /// 이벤트 확률조작 리셋
        /// </summary>
        public static void NotifyEventProbReset()
        {
            if (Action_EventProb_Reset != null)
            {
                Action_EventProb_Reset.Invoke();
            }
        }

        public static void NotifyEventProbChange(EventProbData eventProbData)
        {
            if (Action_EventProb_Change != null)
            {
                Delegate[] targets = Action_EventProb_Change.GetInvocationList();
                for (int i = 0, iMax = targets.Length; i < iMax; ++i)
                {
                    // Delegate.Target is null for handlers that are static methods, so only
                    // instance-method handlers receive the change.
                    if (targets[i].Target != null)
                    {
                        (targets[i] as Action<EventProbData>).Invoke(eventProbData);
                    }
                }
            }
        }
    }
}
