/*
 * Declares the handler signature used by IWebSocket's OnError event.
 */
namespace Unity.WebSockets
{
    public delegate void OnError(object sender, WebSocketErrorEventArgs e);
}
