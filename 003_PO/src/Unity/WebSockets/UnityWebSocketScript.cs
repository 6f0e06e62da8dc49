// The websocket component that ZENMERO.WebSocketMessenger adds to its object: it opens a
// WebSocketSharpClient to ServerAddress:ServerPort and hands each message to the DataHandler
// components of the object (on the socket's thread, as they expect); open, close and error
// callbacks run on the main thread in Update.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Unity.WebSockets
{
    public class UnityWebSocketScript : MonoBehaviour
    {
        public string ServerAddress;
        public int ServerPort;
        public string UserID;
        public string Token;

        public Action OnOpenCallback;
        public Action OnCloseCallback;
        public Action OnErrorCallback;

        IWebSocket _socket;
        DataHandler[] _handlers = new DataHandler[0];
        readonly Queue<Action> _mainThreadCalls = new Queue<Action>();

        public string HttpUrl
        {
            get { return string.Format("http://{0}:{1}", ServerAddress, ServerPort); }
        }

        public string WebSocketUrl
        {
            get { return string.Format("ws://{0}:{1}/", ServerAddress, ServerPort); }
        }

        public bool IsConnected
        {
            get { return _socket != null && _socket.IsOpen(); }
        }

        public void Connect()
        {
            // The handlers are taken once, here, so a DataHandler added after Connect gets no
            // messages.
            _handlers = GetComponents<DataHandler>();

            var socket = new WebSocketSharpClient();
            var headers = new List<KeyValuePair<string, string>>();
            // These travel as cookies, not headers (see WebSocketSharpClient.ConfigureWebSocket).
            headers.Add(new KeyValuePair<string, string>("X-USER-ID", UserID));
            headers.Add(new KeyValuePair<string, string>("X-AUTH-TOKEN", Token));
            socket.ConfigureWebSocket(WebSocketUrl, headers);
            // The callback field is read when the event fires, so a callback assigned after
            // Connect is still used.
            socket.OnOpen += (sender, e) => _enqueue(OnOpenCallback);
            socket.OnClose += (sender, e) => _enqueue(OnCloseCallback);
            socket.OnError += (sender, e) => _enqueue(OnErrorCallback);
            socket.OnMessage += _onMessage;
            _socket = socket;
            _socket.ConnectAsync();
        }

        public void Close()
        {
            if (_socket != null)
            {
                _socket.CloseAsync();
            }
        }

        void _onMessage(object sender, WebSocketMessageEventArgs e)
        {
            // Runs on the socket's thread, not the main thread.
            foreach (var handler in _handlers)
            {
                handler.OnData(e.RawData, e.Data, e.IsBinary);
            }
        }

        void _enqueue(Action callback)
        {
            // A null callback is dropped here, so Update never calls null.
            if (callback == null)
            {
                return;
            }
            lock (_mainThreadCalls)
            {
                _mainThreadCalls.Enqueue(callback);
            }
        }

        void Update()
        {
            while (true)
            {
                Action call;
                // The lock is held only to dequeue. The callback runs outside it, so the socket
                // thread can enqueue meanwhile, and anything queued during the loop runs in this
                // same Update.
                lock (_mainThreadCalls)
                {
                    if (_mainThreadCalls.Count == 0)
                    {
                        return;
                    }
                    call = _mainThreadCalls.Dequeue();
                }
                call();
            }
        }

        void OnDestroy()
        {
            // Any callbacks queued after this are not run, since Update no longer runs on a
            // destroyed object.
            Close();
        }
    }
}
