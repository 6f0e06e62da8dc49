/*
 * Declares the handler signature used by IWebSocket's OnClose event.
 */
namespace Unity.WebSockets
{
    public delegate void OnClose(object sender, WebSocketCloseEventArgs e);
}
