using System;

namespace Unity.WebSockets
{
    /// <summary>
    /// Common interface for components that listen to data
    /// </summary>
    public interface IDataReceiver
    {
        /// <summary>
        /// The sender and args are passed untyped, so each receiver has to cast them to the types
        /// it expects.
        /// </summary>
        void OnReceivedData(object sender, EventArgs args);
    }
}
