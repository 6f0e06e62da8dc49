/*
 * Defines a transport-neutral WebSocket contract. Methods configure a target URL with optional
 * headers, then connect, send and close, while outcomes arrive through four events and SendAsync
 * can report through an optional bool callback.
 */
using System;
using System.Collections.Generic;

namespace Unity.WebSockets
{
    /// <summary>
    /// Generic WebSocket interface, independent of implementations
    /// </summary>
    public interface IWebSocket
    {
        // Configure events
        event OnError OnError;
        event OnOpen OnOpen;
        event OnMessage OnMessage;
        event OnClose OnClose;

        // Methods and coroutines
        void ConfigureWebSocket(string url);
        void ConfigureWebSocket(string url, List<KeyValuePair<string, string>> headers);
        void ConnectAsync();
        void CloseAsync();
        void SendAsync(byte[] data, Action<bool> completed = null);
        void SendAsync(string text, Action<bool> completed = null);

        // Properties accessors
        bool IsConfigured();
        bool IsOpen();
        string Url();
    }
}
