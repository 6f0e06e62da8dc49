// IWebSocket on the websocket-sharp package (WebSocketSharp-netstandard): the socket that
// UnityWebSocketScript opens.
using System;
using System.Collections.Generic;

namespace Unity.WebSockets
{
    public class WebSocketSharpClient : IWebSocket
    {
        WebSocketSharp.WebSocket _socket;
        string _url;

        public event OnError OnError;
        public event OnOpen OnOpen;
        public event OnMessage OnMessage;
        public event OnClose OnClose;

        public void ConfigureWebSocket(string url)
        {
            ConfigureWebSocket(url, null);
        }

        /// <summary>
        /// websocket-sharp sends no custom handshake headers, so the pairs go out as cookies.
        /// </summary>
        public void ConfigureWebSocket(string url, List<KeyValuePair<string, string>> headers)
        {
            _url = url;
            // Each call makes a new socket. Handlers are attached to the new socket only, so
            // ConfigureWebSocket must come before ConnectAsync, or _socket is null there.
            _socket = new WebSocketSharp.WebSocket(url);
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    // The pairs go out in the handshake's Cookie header, so the server must read
                    // them as cookies.
                    _socket.SetCookie(new WebSocketSharp.Net.Cookie(header.Key, header.Value));
                }
            }
            // Each event is raised again with this client as sender. The null checks cover events
            // with no subscriber. Handlers run on websocket-sharp's thread.
            _socket.OnOpen += (sender, e) => { if (OnOpen != null) OnOpen(this, e); };
            _socket.OnMessage += (sender, e) => { if (OnMessage != null) OnMessage(this, new WebSocketMessageEventArgs(e.RawData, e.Data, e.IsBinary)); };
            _socket.OnError += (sender, e) => { if (OnError != null) OnError(this, new WebSocketErrorEventArgs(e.Message, e.Exception)); };
            _socket.OnClose += (sender, e) => { if (OnClose != null) OnClose(this, new WebSocketCloseEventArgs(e.Code, e.Reason, e.WasClean)); };
        }

        public void ConnectAsync()
        {
            _socket.ConnectAsync();
        }

        public void CloseAsync()
        {
            _socket.CloseAsync();
        }

        public void SendAsync(byte[] data, Action<bool> completed = null)
        {
            _socket.SendAsync(data, completed);
        }

        public void SendAsync(string text, Action<bool> completed = null)
        {
            _socket.SendAsync(text, completed);
        }

        public bool IsConfigured()
        {
            return _socket != null;
        }

        public bool IsOpen()
        {
            // This is false before ConfigureWebSocket, and also while connecting or closing.
            return _socket != null && _socket.ReadyState == WebSocketSharp.WebSocketState.Open;
        }

        public string Url()
        {
            return _url;
        }
    }
}
