/*
 * Wraps a SOAP client proxy of type T and queues actions for the thread that calls Update. Init
 * must run first: Activator needs a public parameterless constructor for T, and SetTimeout
 * (milliseconds) and SetURL throw while _service is null. Subclasses enqueue through AddEvent, and
 * Update drains the queue in FIFO order.
 */
using System.Collections.Generic;
using System;
using System.Web.Services.Protocols;

namespace PO.Network
{
    /// <summary>
    /// SoapHttpClientProtocol을 상속받는 WebService들에 대한 클래스
    /// SoapHttpClientProtocol는 System.Web.Services dll에 정의되어있으며 .net framework에서만 지원한다.
    /// </summary>
    public class WebService<T> where T : SoapHttpClientProtocol
    {
        protected T _service;

        public void Init(string guid)
        {
            _service = Activator.CreateInstance<T>();
            _service.ConnectionGroupName = guid;
        }

        public void SetTimeout(int timeMS)
        {
            _service.Timeout = timeMS;
        }

        public void SetURL(string url)
        {
            _service.Url = url;
        }

        public void Update()
        {
            Action action = null;

            // Actions run while the lock is held. Other threads calling AddEvent wait until the
            // drain ends, and an action that calls AddEvent re-enters the lock, so its new action
            // runs in this same loop.
            lock (_lock)
            {
                while (_eventQueue.Count > 0)
                {
                    action = _eventQueue.Dequeue();

                    if (action != null)
                        action();
                }
            }
        }

        protected void AddEvent(Action action)
        {
            lock (_lock)
            {
                _eventQueue.Enqueue(action);
            }
        }

        private Queue<Action> _eventQueue = new Queue<Action>();
        private object _lock = new object();
    }
}
