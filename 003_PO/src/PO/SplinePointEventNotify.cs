/*
 * Turns spline progress into event callbacks. Init collects the SplinePointEvent components under
 * a path, in hierarchy order, so a list index stands for a point number. Listen maps each event
 * type to one handler. When Process receives a point different from the previous one, it first
 * reports the change through CallbackPointChange. It then calls the registered handler for every
 * event on that point, in array order. A point with no events still sends the change notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace PO
{
    /// <summary>
    /// ISSUE #09344 - 스플라인 출발,도착,머무름 이벤트
    /// </summary>
    public sealed class SplinePointEventNotify : MonoBehaviour
    {
        /// <summary>
        /// Starts at -1 so the first Process call, even for point 0, counts as a change.
        /// </summary>
        private int _currentPoint = -1;

        private List<SplinePointEvent> _list_spline_point_event = new List<SplinePointEvent>();       // 스플라인 각 포인트에 붙어 있는 SplinePointEvent 컴포넌트
        private Dictionary<SplinePointEventData.SplinePointEventDataType, UnityAction<int, SplinePointEventData>> _dic_callback = new Dictionary<SplinePointEventData.SplinePointEventDataType, UnityAction<int, SplinePointEventData>>(Comparer.SplinePointEventDataTypeComparer.Instance);      // key : 이벤트 타입, value : 수행 함수

        public Action<int> CallbackPointChange;

        void Start()
        {

        }

        /// <summary>
        /// Appends rather than replaces, so a second Init call would shift every point index.
        /// </summary>
        public void Init(SWS.PathManager path_manager)
        {
            _list_spline_point_event.AddRange(path_manager.GetComponentsInChildren<SplinePointEvent>());
        }

        /// <summary>
        /// Each type takes one handler. A second registration logs an error, and Dictionary.Add
        /// then throws for the existing key.
        /// </summary>
        public void Listen(SplinePointEventData.SplinePointEventDataType event_type, UnityAction<int, SplinePointEventData> callback)
        {
            if (_dic_callback.ContainsKey(event_type))
            {
                Logger.error("SplinePointEventHandler 에서는 반드시 하나의 키만 등록을 시켜주어야 한다. {0}를 중복 등록 시도함", event_type);
            }
            _dic_callback.Add(event_type, callback);
        }

        public void Process(int currentPoint)
        {
            // Repeated calls with the same point do nothing, so events fire once when a point is
            // entered.
            if (_currentPoint != currentPoint)
            {
                // 각 스플라인 포인트에 들어 왔을 때 처리

                if(CallbackPointChange != null)
                {
                    CallbackPointChange(currentPoint);
                }

                // currentPoint must be a valid list index. Every event type on the point needs a
                // handler, or the dictionary lookup throws.
                var spliine_point_event = _list_spline_point_event[currentPoint];
                for (int i = 0; i < spliine_point_event._events.Length; ++i)
                {
                    var event_type = spliine_point_event._events[i].EventType;
                    _dic_callback[event_type](currentPoint, spliine_point_event._events[i]);
                }
            }

            _currentPoint = currentPoint;
        }
    }
}
