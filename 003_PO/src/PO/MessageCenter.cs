/*
 * Routes messages to observers registered per exact message type, each with an optional filter and
 * a once flag. Post only queues a delivery closure, which update later runs. Removals, whether
 * from Remove or from once-observers that fired, are only recorded in _remove_info and applied in
 * lateUpdate, so the caller must drive update and then lateUpdate each cycle.
 */
using System;
using System.Collections.Generic;
using PO;

namespace PO
{
    /// <summary>
    /// 메세지 센터
    /// 게임 내에서 발생한 이벤트를 전달하여 핸들링할 수 있게 한다.
    /// </summary>
    public sealed class MessageCenter : Singleton<MessageCenter>
    {
        public delegate bool ObserverFilter<T>(object sender, T msg) where T : Message;
        public delegate void Observer<T>(object sender, T msg) where T : Message;

        public class ObserverInfo
        {
            public Delegate Observer;
            public bool IsOnce;
            public Delegate Filter;

            /// <summary>
            /// Returns true only when the observer actually ran; a filter rejection returns false,
            /// so a once-observer stays registered until a message passes its filter. The casts
            /// rely on both delegates having been stored under the same T, which Add and Post keep
            /// by keying on typeof(T).
            /// </summary>
            public bool Invoke<T>(object sender, T msg) where T : Message
            {
                if (null == Observer)
                {
                    PO.Logger.error("옵저버가 null이라니!!, {0}", this);
                    return false;
                }

                if (null == Filter || ((ObserverFilter<T>)Filter)(sender, msg))
                {
                    ((Observer<T>)Observer)(sender, msg);
                    return true;
                }
                return false;
            }
        }
        public class RemoveInfo
        {
            public ObserverInfo Info;
            public Type Type;
            public object RemoveObj;
        }

        private Dictionary<Type, List<ObserverInfo>> _observers = new Dictionary<Type, List<ObserverInfo>>();
        private Dictionary<ObserverInfo, RemoveInfo> _remove_info = new Dictionary<ObserverInfo, RemoveInfo>();

        private List<Action> _reserved_post_massage = new List<Action>();
        private bool _is_posting = false;

        private Type _last_type;
        private object _last_object;


        /// <summary>
        /// Also drops queued posts, so messages not yet delivered by update are lost.
        /// </summary>
        public void ClearAll()
        {
            _observers.Clear();
            _remove_info.Clear();
            _reserved_post_massage.Clear();
            _is_posting = false;
            _last_type = null;
            _last_object = null;
        }

        public void update(float elapsed_time)
        {
            // Count is re-read each pass, so posts made by observers during delivery run in this
            // same call before the Clear.
            for (int idx = 0; idx < _reserved_post_massage.Count; idx++)
                _reserved_post_massage[idx]();
            _reserved_post_massage.Clear();
        }

        public void lateUpdate(float elapsed_time)
        {
            // Each entry is taken out of the list named by its Type; List.Remove removes the first
            // matching reference.
            foreach (var each in _remove_info)
                _observers[each.Value.Type].Remove(each.Key);
            _remove_info.Clear();
        }


        /// <summary>
        /// 메시지 센터에 옵저버를 추가한다.
        /// </summary>
        public ObserverInfo Add<T>(Observer<T> observer, ObserverFilter<T> filter = null, bool once = true) where T : Message
        {
            if (null == observer)
            {
                PO.Logger.error("옵저버가 null이라니!!, {0}", this);
                return null;
            }

            var info = new ObserverInfo() { Observer = observer, IsOnce = once, Filter = filter };
            GetObservers<T>().Add(info);

            return info;
        }

        /// <summary>
        /// 메시지를 방송한다.
        /// </summary>
        public void Post<T>(object sender, T msg) where T : Message
        {
            _reserved_post_massage.Add(() =>
            {
                var before_type = _last_type;
                var before_obj = _last_object;
                var before_post = _is_posting;

                _is_posting = true;
                _last_type = typeof(T);
                _last_object = null;

                var list = GetObservers<T>();
                // The count is fixed before the loop, so observers added during this delivery wait
                // for the next message.
                int list_count = list.Count;
                for (int idx = 0; idx < list_count; idx++)
                {
                    // Skipping scheduled entries keeps a removed or already-fired once-observer
                    // from running again before lateUpdate, and keeps the Add below from meeting a
                    // duplicate key.
                    if (_remove_info.ContainsKey(list[idx]) == false)
                    {
                        if (list[idx].Invoke(sender, msg) && list[idx].IsOnce)
                        {
                            _remove_info.Add(list[idx], new RemoveInfo { RemoveObj = null, Type = typeof(T) });
                        }
                    }
                }

                _is_posting = before_post;
                _last_object = before_obj;
                _last_type = before_type;
            });
        }

        /// <summary>
        /// Matches by delegate equality and only schedules removal; returns true when at least one
        /// new entry was scheduled.
        /// </summary>
        public bool Remove<T>(Observer<T> obs) where T : Message
        {
            int count = 0;

            var list = GetObservers<T>();
            int list_count = list.Count;
            for (int idx = 0; idx < list_count; idx++)
            {
                if (list[idx].Observer == (Delegate)obs && _remove_info.ContainsKey(list[idx]) == false)
                {
                    _remove_info.Add(list[idx], new RemoveInfo { RemoveObj = null, Type = typeof(T) });
                    count++;
                }
            }
            return count > 0;
        }

        public List<ObserverInfo> GetObservers<T>() where T : Message
        {
            // An empty list is created on first request, so callers never get null.
            if (false == _observers.ContainsKey(typeof(T)))
                _observers.Add(typeof(T), new List<ObserverInfo>());
            return _observers[typeof(T)];
        }

    }
}
