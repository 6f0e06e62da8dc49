using System;
using WebSocketSharp;
using WebSocketSharp.Net;
using WebSocketSharp.Net.WebSockets;

namespace WebSocketSharp.Server
{
  /// <summary>
  /// A session as seen by the server, exposing only read-only properties. ConnectionState is
  /// documented as Open or Closed, and Protocol is String.Empty when no subprotocol was given.
  /// </summary>
  public interface IWebSocketSession
  {
    #region Public Properties

    /// <summary>
    /// Gets the WebSocket connection state of the session.
    /// </summary>
    /// <value>
    /// One of the <see cref="WebSocketState"/> enum values, indicates that the
    /// state is Open or Closed.
    /// </value>
    WebSocketState ConnectionState { get; }

    /// <summary>
    /// Gets the WebSocket handshake data of the session.
    /// </summary>
    /// <value>
    /// A <see cref="WebSocketContext"/> instance.
    /// </value>
    WebSocketContext Context { get; }

    /// <summary>
    /// Gets the unique ID of the session.
    /// </summary>
    /// <value>
    /// A <see cref="string"/> that represents the unique ID of the session.
    /// </value>
    string ID { get; }

    /// <summary>
    /// Gets the name of the WebSocket subprotocol used in the session.
    /// </summary>
    /// <value>
    /// A <see cref="string"/> that represents the subprotocol name if it
    /// is specified; otherwise, <see cref="String.Empty"/>.
    /// </value>
    string Protocol { get; }

    /// <summary>
    /// Gets the time that the session has started.
    /// </summary>
    /// <value>
    /// A <see cref="DateTime"/> that represents the time.
    /// </value>
    DateTime StartTime { get; }

    #endregion
  }
}
