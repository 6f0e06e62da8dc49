/*
 * Wraps one parsed WebsocketMessage as event arguments. Data is set only by the constructor.
 */
using System;
using UnityEngine;
using ZENMERO;

namespace PO.WebSocketMessage
{
public class MessageEventArgs : System.EventArgs
{
	public WebsocketMessage Data { get; private set; }

	public MessageEventArgs(WebsocketMessage data)
	{
		Data = data; 
	}
}
}
