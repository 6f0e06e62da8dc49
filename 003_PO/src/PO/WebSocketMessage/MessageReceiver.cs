/*
 * Moves chat messages from the WebSocket event onto Unity's main loop. OnReceivedData stores the
 * payload of a MessageEventArgs in a field. Update takes it out, converts it into the reused
 * ChatData, and routes whispers to ChatManager, notices to the system message deliverer, and
 * everything else to ChatManager as normal chat.
 */
using System;
using System.Threading;
using UnityEngine;
using ZENMERO;
using Unity.WebSockets;
using PO.UI;

namespace PO.WebSocketMessage
{
public class MessageReceiver : Unity.WebSockets.DataReceiver
{
	// Parsed data.
	Shared.ChatData chatData = null;
	WebsocketMessage data = null;
	
	void Start()
	{
		chatData = new Shared.ChatData();
	}

	void Update()
	{
		// Takes the pending message and clears the field in one atomic step, so each stored
		// message is handled at most once.
		WebsocketMessage msg = Interlocked.Exchange(ref data, null);
		if (null != msg)
        {
			msg.ConvertChatData(ref chatData);
			if (chatData.ChatType == Shared.ChatType.Whisper)
			{
				Singleton<ChatManager>.Instance.ReceivedMessageWhisper(chatData.FromHeroName, chatData.FromHIDX, chatData.Content);
			}
			else if (chatData.ChatType == Shared.ChatType.Notify)
			{
				World.Instance.SystemMsgDeliverer.PushNoticeMessageFromServer(chatData.Content, "", true, true, Config.SystemMessageRemainTime_FromServer);
			}
			else
			{
				Singleton<ChatManager>.Instance.ReceivedMessageNormal(0, false, chatData);
			}

			// OnReceivedData는 WebSocket thread에서 주기적으로 호출되므로, event handler에서는 시간이 오래걸리는 작업을 하지 않고 걍 data만 가져온 다음, Update()에서 처리함.
		}
	}
	
	public override void OnReceivedData(object sender, EventArgs args)
	{
		if (args == null)
		{ 
			return; 
		}

		var messageEventArgs = args as MessageEventArgs;

		if (messageEventArgs == null)
		{
			return;
		}
		
		data = messageEventArgs.Data;
	}
}
}
