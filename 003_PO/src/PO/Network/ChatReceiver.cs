/*
 * Routes the chat server's replies and pushes from the ChatS2C stub to the client. init binds each
 * stub delegate to a method here. A reply first unlocks the ResponseLock entry for its RMI ID,
 * which ChatSender took when it sent the request. It then invokes a static one-shot callback that
 * ChatSender stored and clears it. Pushed messages go to ChatManager, or to World's
 * SystemMsgDeliverer for system notices. Each callback kind has a single static slot, so only one
 * request of each kind can wait for its reply.
 */
using UnityEngine;
using UnityEngine.Networking;
using Nettention.Proud;
using System;
using Shared;
using System.Collections.Generic;

namespace PO.Network
{
	using ChatData = Shared.ChatData;
	public sealed class ChatReceiver : IReceiver
	{
		private LoggingCallback _logger;
		/// <summary>
		/// Static setters are written by ChatSender before a request and read only here when the
		/// matching reply arrives.
		/// </summary>
		public static Action<ErrorResult> ResEnterChatCallback { private get; set; }
		public static Action<ErrorResult, ChatConfigData> ResJoinChatCallback { private get; set; }
		public static Action<string> ResSendChatcallback { private get; set; }
		public static Action<List<ChatLogData>> ResGuildChatLogCallback { private get; set; }

		public void init(RmiStub stub, LoggingCallback logging_callback, LoggingCallback logging_error_callback)
		{
			_logger = logging_callback;
			// The explicit cast throws for a stub of another type; a null stub stays null and
			// leaves all handlers unbound.
			ChatS2C.Stub stubClass = (ChatS2C.Stub)stub;
			if (stubClass == null)
			{
				return;
			}

			stubClass.ResEnterChat = ResEnterChat;
			stubClass.Res_Join = ResJoin;
			stubClass.ResChat = ResChat;
			stubClass.SendChat = SendChat;
			stubClass.Send_Guild = SendGuild;
			stubClass.ResWhisperChat = ResWhisperChat;
			stubClass.SendWhisperChat = SendWhisperChat;
			stubClass.SendSystemChat = SendSystemChat;
			stubClass.SendSystemChatOnlyChatWindow = SendSystemChatOnlyChatWindow;
			stubClass.Send_GuildChatIndx = SendGuildChatIndx;
			stubClass.Res_GuildChatLog = ResGuildChatLog;
		}


		public void setSender(ISender sender)
		{
		}

		public bool ResEnterChat(HostID remote, RmiContext rmiContext, ErrorResult error_result)
		{
			// The unlock comes before the callback so that the callback can send the same request
			// again. The callback is called without a null check, so ReqEnterChat must have stored
			// one.
			ResponseLock.Unlock(ChatS2C.Common.ResEnterChat, true);
			ResEnterChatCallback(error_result);
			ResEnterChatCallback = null;
			return true;
		}

		public bool ResJoin(HostID remote, RmiContext rmiContext, ErrorResult error_result, ChatConfigData config)
		{
			ResponseLock.Unlock(ChatS2C.Common.Res_Join, true);
			ResJoinChatCallback(error_result, config);
			ResJoinChatCallback = null;
			return true;
		}

		public bool ResChat(HostID remote, RmiContext rmiContext, ErrorResult error_result, string targetUserID)
		{
			// Area, whisper, alliance, party and guild sends all lock this RMI ID and share one
			// callback slot. ReqChat uses the same lock without setting a callback.
			ResponseLock.Unlock(ChatS2C.Common.ResChat, true);

			if (Singleton<ChatManager>.Instance == null)
			{
				// Returning here skips clearing ResSendChatcallback, so it stays set until the
				// next ResChat.
				return false;
			}

			Singleton<ChatManager>.Instance.ReceivedSendResult(error_result);
			// The target user ID reaches the callback only on SUCCESS; on failure the callback is
			// still discarded.
			if(ResSendChatcallback != null && error_result == ErrorResult.SUCCESS) {
				ResSendChatcallback(targetUserID);
			}
			ResSendChatcallback = null;

			return true;
		}

		public bool SendChat(HostID remote, RmiContext rmiContext, ChatData chat_data)
		{
			if (Singleton<ChatManager>.Instance == null)
			{
				return false;
			}
			// The guild variant below passes the server's chat index where this passes 0.
			Singleton<ChatManager>.Instance.ReceivedMessageNormal(0, false, chat_data);

			return true;
		}

		public bool SendGuild(HostID remote, RmiContext rmiContext, long chatIndx, ChatData chat_data)
		{
			if(Singleton<ChatManager>.Instance == null) {
				return false;
			}
			Singleton<ChatManager>.Instance.ReceivedMessageGuild(chatIndx, false, chat_data);

			return true;
		}

		public bool ResWhisperChat(HostID remote, RmiContext rmiContext, ErrorResult error_result)
		{
			ResponseLock.Unlock(ChatS2C.Common.ResWhisperChat, true);

			if (Singleton<ChatManager>.Instance == null)
			{
				return false;
			}
			Singleton<ChatManager>.Instance.ReceivedSendResult(error_result);

			return true;
		}

		public bool SendWhisperChat(HostID remote, RmiContext rmiContext, string from_hero_name, long from_hero_idx, string content)
		{
			if (Singleton<ChatManager>.Instance == null)
			{
				return false;
			}
			Singleton<ChatManager>.Instance.ReceivedMessageWhisper(from_hero_name, from_hero_idx, content);

			return true;
		}

		public bool SendSystemChat(HostID remote, RmiContext rmiContext, string content)
		{
			if (SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.SystemMsgDeliverer == null)
			{
				return false;
			}

			_logger("서버로부터 SendSystemChat 수신 " + content);
			// Same deliverer call as SendSystemChatOnlyChatWindow, but with the fourth argument
			// true and Config.SystemMessageRemainTime_FromServer as the remain time instead of
			// false and 0.
			SingletonMB<World>.Instance.SystemMsgDeliverer.PushNoticeMessageFromServer(content, "", true, true, Config.SystemMessageRemainTime_FromServer);
			return true;
		}

		public bool SendSystemChatOnlyChatWindow(HostID remote, RmiContext rmiContext, string content)
		{
			if (SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.SystemMsgDeliverer == null)
			{
				return false;
			}
			SingletonMB<World>.Instance.SystemMsgDeliverer.PushNoticeMessageFromServer(content, "", true, false, 0f);
			return true;
		}

		public bool SendGuildChatIndx(HostID remote, RmiContext rmiContext, long chatIdx) {
			_logger("서버에서 GuildChatIndex를 보냄 {0} ", chatIdx);
			if(Singleton<ChatManager>.Instance == null) {
				return false;
			}
			// The index comes from the server, and syncing the guild chat history from it is left
			// to ChatManager.
			Singleton<ChatManager>.Instance.TryGuildChatHistorySync(chatIdx);
			return true;
		}

		public bool ResGuildChatLog(HostID remote, RmiContext rmiContext, List<ChatLogData> list) {
			// This reads list.Count before the unlock, so a null list would throw and leave
			// Res_GuildChatLog locked.
			_logger("채팅 서버 길드 채팅 히스토리 응답!! {0}", list.Count);
			ResponseLock.Unlock(ChatS2C.Common.Res_GuildChatLog, true);
			ResGuildChatLogCallback(list);
			ResGuildChatLogCallback = null;
			return true;
		}
	}
}
