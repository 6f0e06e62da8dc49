using System;
using System.Collections.Generic;
/// <summary>
/// CollaboEventContainer.cs 
/// 1.실시간 협업 이벤트 목록을 관리하기 위한 클래스
/// 2.실시간 협업 이벤트 목록 변경됨 --> 오픈된 UI에게 통보
/// </summary>
public class CollaboEventContainer
{
    /// <summary>
    /// One entry per event id that has been open at least once since the last Clear. Closed events
    /// stay in the list with IsOpen false.
    /// </summary>
    public class CollaboEventStatus
    {
        public int EventIdx { get; set; }                   // 이벤트 IDX
        public bool IsOpen { get; set; }                    // 이벤트 open 여부
        public bool IsStateChangeNotification { get; set; } // 이벤트 상태 변화 여부(true: open <-> close 상태 변화, false:else)
    }

    private List<CollaboEventStatus> _currEventStatusList = new List<CollaboEventStatus>();
    private Action _reservedEventCallback;

    /// <summary>
    /// 리스트 초기화
    /// </summary>
    public void Clear()
    {
        _reservedEventCallback = null;
        if (_currEventStatusList != null)
            _currEventStatusList.Clear();
    }

    /// <summary>
    /// 이벤트 목록 설정
    /// </summary>
    /// <param name="newEventIDXs">새로 받은 이벤트 목록</param>
    public void SetCollaboEventList(List<int> newEventIDXs)
    {
        // newEventIDXs must not be null. The current list is replaced, so a list obtained earlier
        // from GetCollaboEventList no longer reflects updates.
        _currEventStatusList = _MakeEventStatusList(newEventIDXs);

        // Callbacks run before the flags are reset, so they can see which events changed in this
        // update.
        if (_reservedEventCallback != null)
            _reservedEventCallback();

        // After this, every IsStateChangeNotification is false until the next update.
        for (int i = 0; i < _currEventStatusList.Count; i++)
            _currEventStatusList[i].IsStateChangeNotification = false;
    }

   /// <summary>
   /// 이벤트 목록 얻기
   /// </summary>
    public List<CollaboEventStatus> GetCollaboEventList()
    {
        // Returns the live list, not a copy, so changes made by callers alter this container's
        // state.
        return _currEventStatusList;
    }

    /// <summary>
    /// 이벤트 변경시 호출될 delegate 추가
    /// </summary>
    public void AddEventCallback(Action action)
    {
        // Callbacks are combined. Adding the same action twice runs it twice. Only Clear removes
        // callbacks.
        _reservedEventCallback += action;
    }

    /// <summary>
    /// 이벤트 정보 리스트 생성
    /// </summary>
    /// <param name="newEventIDXs">RD로 부터 받은 오픈된 이벤트 IDX 리스트</param>
    private List<CollaboEventStatus> _MakeEventStatusList(List<int> newEventIDXs)
    {
        List<CollaboEventStatus> retVal = new List<CollaboEventStatus>();

        // 동일 IDX가 서버로부터 중복 수신될 수 있음.
        Dictionary<int, bool> dict = new Dictionary<int, bool>();
        // The dictionary holds the union of old and new ids, and repeated ids collapse to one key.
        for (int i = 0; i < _currEventStatusList.Count; i++)
        {
            int EventIdx = _currEventStatusList[i].EventIdx;
            dict[EventIdx] = false;
        }
        for (int i = 0; i < newEventIDXs.Count; i++)
        {
            int EventIdx = newEventIDXs[i];
            dict[EventIdx] = false;
        }

        foreach (var item in dict)
        {
            bool isExistCur = _currEventStatusList.Exists(x => x.EventIdx == item.Key);
            bool isExistNew = newEventIDXs.Exists(x=>x == item.Key);
            bool isStateChange = false;
            
            // An id that was not in the current list can only come from the new list, so it counts
            // as a newly opened event.
            if (!isExistCur)
                isStateChange = true;
            else
            {
                int foundIndex = _currEventStatusList.FindIndex(x => x.EventIdx == item.Key);
                // Example: with old {1 open, 2 open} and new [2, 3], event 1 is closed and
                // changed, event 2 is unchanged, and event 3 is open and changed.
                isStateChange = !(_currEventStatusList[foundIndex].IsOpen == isExistNew) ? true : false;
            }

            CollaboEventStatus data = new CollaboEventStatus()
            {
                EventIdx = item.Key,
                IsOpen = isExistNew,
                IsStateChangeNotification = isStateChange,
            };

            retVal.Add(data);
        }

        return retVal;
    }

    /// <summary>
    /// 현재 목록에 event_id가 존재하는지 여부
    /// </summary>
    /// <param name="event_id"></param>
    /// <returns>true: 존재, false: 미존재</returns>
    public bool IsExist(int event_id) 
    {
        if (_currEventStatusList == null)
            return false;
        // Also returns true for events that are listed but closed.
        return _currEventStatusList.Exists(t=>t.EventIdx == event_id);
    }
}
