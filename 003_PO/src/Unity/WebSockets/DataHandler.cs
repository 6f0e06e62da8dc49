// Base of the components that take the data of the socket of UnityWebSocketScript
// (PO.WebSocketMessage.MessageHandler): they parse it and hand it on to the DataReceiver
// components of the same object.
using System;
using UnityEngine;

namespace Unity.WebSockets
{
    public abstract class DataHandler : MonoBehaviour, IDataHandler
    {
        public abstract void OnData(byte[] rawData, string data, bool isBinary);

        protected void RaiseOnReceivedData(object sender, EventArgs args)
        {
            foreach (var receiver in GetComponents<DataReceiver>())
            {
                receiver.OnReceivedData(sender, args);
            }
        }
    }
}
