// The event arguments that the websocket delegates of this folder (OnMessage, OnError, OnClose) name.
using System;

namespace Unity.WebSockets
{
    public class WebSocketMessageEventArgs : EventArgs
    {
        public byte[] RawData { get; private set; }
        public string Data { get; private set; }
        public bool IsBinary { get; private set; }

        /// <summary>
        /// Every value is set only by the constructor.
        /// </summary>
        public WebSocketMessageEventArgs(byte[] rawData, string data, bool isBinary)
        {
            RawData = rawData;
            Data = data;
            IsBinary = isBinary;
        }
    }

    public class WebSocketErrorEventArgs : EventArgs
    {
        public string Message { get; private set; }
        public Exception Exception { get; private set; }

        public WebSocketErrorEventArgs(string message, Exception exception)
        {
            Message = message;
            Exception = exception;
        }
    }

    public class WebSocketCloseEventArgs : EventArgs
    {
        /// <summary>
        /// The close status code of the WebSocket protocol, for example 1000 for a normal close.
        /// </summary>
        public ushort Code { get; private set; }
        public string Reason { get; private set; }
        public bool WasClean { get; private set; }

        public WebSocketCloseEventArgs(ushort code, string reason, bool wasClean)
        {
            Code = code;
            Reason = reason;
            WasClean = wasClean;
        }
    }
}
