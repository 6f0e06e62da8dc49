// Base of the components that listen to the data a DataHandler of the same object raises
// (PO.WebSocketMessage.MessageReceiver).
using System;
using UnityEngine;

namespace Unity.WebSockets
{
    public abstract class DataReceiver : MonoBehaviour, IDataReceiver
    {
        public abstract void OnReceivedData(object sender, EventArgs args);
    }
}
