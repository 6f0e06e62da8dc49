/*
 * Server lifecycle states, implicitly numbered 0 to 3, with Ready as the default.
 */
namespace WebSocketSharp.Server
{
  internal enum ServerState
  {
    Ready,
    Start,
    ShuttingDown,
    Stop
  }
}
