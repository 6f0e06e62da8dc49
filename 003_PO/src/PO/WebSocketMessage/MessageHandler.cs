/*
 * Parses each incoming frame's text as a WebsocketMessage with JsonUtility and raises the
 * received-data event with it. If parsing throws an ArgumentException, it logs a warning with the
 * text instead.
 */
using System;
using UnityEngine;
using ZENMERO;
using Unity.WebSockets;

namespace PO.WebSocketMessage
{
public class MessageHandler : Unity.WebSockets.DataHandler
{
	public override void OnData(byte[] rawData, string jsonText, bool isBinary)
	{
		Debug.LogFormat("Received {1} data:\n{0}",
			isBinary ? rawData.Length.ToString() : jsonText,
			isBinary ? "binary" : "string");

		try
		{
			var newData = JsonUtility.FromJson<WebsocketMessage>(jsonText);
			RaiseOnReceivedData(this, new MessageEventArgs(newData));
		}
		catch (System.ArgumentException e)
		{
			UnityEngine.Debug.LogWarningFormat("Failed to parse JSON string. Reason: {0} \n'{1}'", e.Message, jsonText);
		}
    }
}
}
