/*
 * Declares the handler signature used by IWebSocket's OnMessage event.
 */
namespace Unity.WebSockets
{
    public delegate void OnMessage(object sender, WebSocketMessageEventArgs e);
}
