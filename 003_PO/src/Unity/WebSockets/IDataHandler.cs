namespace Unity.WebSockets
{
    /// <summary>
    /// Common interface to handle data received by a websocket
    /// </summary>
    public interface IDataHandler
    {
        /// <summary>
        /// Both a byte form and a string form of the payload are passed; isBinary says which one
        /// carries the message.
        /// </summary>
        void OnData(byte[] rawData, string data, bool isBinary);
    }
}
