/*
 * Sends chat requests to the server through the ChatC2S proxy, always to HostID_Server with
 * FastEncryptedReliableSend. A request that expects a reply first passes IsRequestEnableCondition,
 * which needs a live connection and takes the ResponseLock entry for the reply's RMI ID. It then
 * stores the caller's callback in ChatReceiver's static slot for that reply and sends, and
 * ChatReceiver unlocks and invokes the callback when the reply arrives. A rejected request returns
 * silently and never calls its callback. The Send* notifications for party, guild and area changes
 * skip the gate. init must run before any call, and it also creates a ChatSender_Internal that
 * setReceiver forwards to.
 */
using Nettention.Proud;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Network
{
	public sealed class ChatSender : IChatSender
	{
		private ChatSender_Internal _internal;
		private ChatC2S.Proxy _c2s;
		private LoggingCallback _logger;
		private IsConnected _connected;

		/// <summary>
		/// The proxy must be a ChatC2S.Proxy, or the cast throws InvalidCastException.
		/// </summary>
		public void init(RmiProxy proxy, IsConnected connected_callback, LoggingCallback logging_callback)
		{
			_internal = new ChatSender_Internal();
			_internal.init(proxy, connected_callback, logging_callback);

			_c2s = (ChatC2S.Proxy)proxy;
			_connected = connected_callback;
			_logger = logging_callback;

			_logger("ChatSender Initialized !!!");
		}

		public void init(object service, IsConnected connected_callback, LoggingCallback logging_callback)
		{
		}

		public void setReceiver(IReceiver receiver)
		{
			_internal.setReceiver(receiver);
		}

		public void setTimeoutCallback(Action<int, Action> callback)
		{
		}

		public void ReqEnterChat(long accountIdx, long heroIdx, string heroName, AllianceType allianceType, int partyUID, long guildUID, int zonePParamID, byte languageType, System.Action<ErrorResult> resultCallback) {
			if(IsRequestEnableCondition(ChatS2C.Common.ResEnterChat) == false) {
				return;
			}
			_logger("채팅 서버 로그인 요청");
			// The callback is stored before sending so it is in place when ResEnterChat runs.
			ChatReceiver.ResEnterChatCallback = resultCallback;
			// Only account, hero, name and alliance go into the data; ReqJoin also fills party,
			// guild, area and language from its parameters.
			var data = new AudienceData() { AIDX = accountIdx, HIDX = heroIdx, HeroName = heroName, AllianceType = (byte)allianceType };
			_c2s.ReqEnterChat(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, data);
		}

		public void ReqJoin(int serverId, long accountIdx, long heroIdx, string heroName, AllianceType allianceType, int partyUID, long guildUID, int zonePParamID, byte languageType, Action<ErrorResult, ChatConfigData> resultCallback)
		{
			if(IsRequestEnableCondition(ChatS2C.Common.Res_Join) == false) {
				return;
			}
			_logger("채팅 서버 로그인 요청");
			ChatReceiver.ResJoinChatCallback = resultCallback;
			var data = new AudienceData() { AIDX = accountIdx, HIDX = heroIdx, HeroName = heroName, AllianceType = (byte)allianceType, PIDX = partyUID, GIDX = guildUID, AreaID = zonePParamID, LanguageType = languageType };
			_c2s.Req_Join(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId, data);
		}

		public void ReqChat(ChatType chat_type, ChannelType channel_type, string content)
		{
			// This shares the ResChat lock with the channel sends below, so an unanswered channel
			// send blocks this call and the other way round.
			if(IsRequestEnableCondition(ChatS2C.Common.ResChat) == false) {
				return;
			}
			_logger("일반 채팅메세지 전송 요청!! {0}", content);
			_c2s.ReqChat(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, chat_type, channel_type, content);
		}

		public void ReqWhisperChat(string to_hero_name, long to_hero_idx, string content)
		{
			// Whispers sent this way lock ResWhisperChat, so they do not conflict with the
			// ResChat-based sends.
			if(IsRequestEnableCondition(ChatS2C.Common.ResWhisperChat) == false) {
				return;
			}
			_logger("귓속 채팅메세지 전송 요청!! {0} {1}", to_hero_name, content);
			_c2s.ReqWhisperChat(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, to_hero_name, to_hero_idx, content);
		}

		public void SendProud(int serverId, byte systemMessageType, byte allianceType, string proudContent)
		{
			// No gate and no lock: this is sent even when disconnected, and no reply is awaited.
			_logger("템자랑 채팅 메시지 보냄 - {0} {1}", allianceType, proudContent);
			_c2s.SendProud(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId, systemMessageType, allianceType, proudContent);
		}

		public void ReqArea(int serverId, int areaId, string content, Action<string> sendMessageCallback) {
			// Every channel send, including this one, waits on ResChat. If a second send is made
			// before the first reply arrives, the gate rejects it and its callback is never
			// called.
			if(IsRequestEnableCondition(ChatS2C.Common.ResChat) == false) {
				return;
			}
			_logger("지역 채팅 전송 요청!! {0}", content);
			// Overwrites the single shared slot; ChatReceiver.ResChat calls it only if the send
			// succeeded.
			ChatReceiver.ResSendChatcallback = sendMessageCallback;
			_c2s.Req_Area(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId, areaId, content);
		}

		public void ReqWhisper(int serverId, long heroIdx, string content, Action<string> sendMessageCallback) {
			if (IsRequestEnableCondition(ChatS2C.Common.ResChat) == false) {
				return;
			}
			_logger("귓속말 채팅 전송 요청!! {0}", content);
			ChatReceiver.ResSendChatcallback = sendMessageCallback;
			_c2s.Req_Whisper(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId, heroIdx, content);
		}

		public void ReqAlliance(int serverId, byte alliance, string content, Action<string> sendMessageCallback) {
			if (IsRequestEnableCondition(ChatS2C.Common.ResChat) == false) {
				return;
			}
			_logger("연맹 채팅 전송 요청!! {0}", content);
			ChatReceiver.ResSendChatcallback = sendMessageCallback;
			_c2s.Req_Alliance(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId, alliance, content);
		}

		public void ReqParty(int serverId, int partyId, string content, Action<string> sendMessageCallback) {
			if (IsRequestEnableCondition(ChatS2C.Common.ResChat) == false) {
				return;
			}
			_logger("파티 채팅 전송 요청!! {0}", content);
			ChatReceiver.ResSendChatcallback = sendMessageCallback;
			_c2s.Req_Party(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId, partyId, content);
		}

		public void ReqGuild(int serverId, long guildId, string content, Action<string> sendMessageCallback) {
			if (IsRequestEnableCondition(ChatS2C.Common.ResChat) == false) {
				return;
			}
			_logger("길드 채팅 전송 요청!! {0}", content);
			ChatReceiver.ResSendChatcallback = sendMessageCallback;
			_c2s.Req_Guild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId, guildId, content);
		}

		/// <summary>
		/// The chat index passed in is sent to the server together with the server and guild IDs,
		/// and the returned log list goes to resultCallback through ChatReceiver.ResGuildChatLog.
		/// </summary>
		public void ReqGuildChatLog(int serverId, long guildId, long chatIndex, Action<List<ChatLogData>> resultCallback) {
			if(IsRequestEnableCondition(ChatS2C.Common.Res_GuildChatLog) == false) {
				return;
			}
			_logger("채팅 서버 길드 채팅 히스토리 요청!! {0}", chatIndex);
			ChatReceiver.ResGuildChatLogCallback = resultCallback;
			_c2s.Req_GuildChatLog(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId, guildId, chatIndex);
		}

		/// <summary>
		/// These membership notices send without checking the connection or taking a lock.
		/// </summary>
		public void SendJoinParty(int serverId, int partyIdx) {
			_logger("파티 가입 - {0} {1}", serverId, partyIdx);
			_c2s.Send_JoinParty(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId, partyIdx);
		}

		public void SendLeftParty(int serverId) {
			_logger("파티 탈퇴 - {0}", serverId);
			_c2s.Send_LeftParty(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId);
		}

		public void SendJoinGuild(int serverId, long guildIdx)
		{
			_logger("길드 가입 - {0} {1}", serverId, guildIdx);
			_c2s.Send_JoinGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId, guildIdx);
		}

		public void SendLeftGuild(int serverId) {
			_logger("길드 탈퇴 - {0}", serverId);
			_c2s.Send_LeftGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId);
		}

		public void SendJoinArea(int serverId, int areaId, System.Guid modeId) {
			_logger("지역 가입 - {0} {1}", serverId, areaId);
			_c2s.Send_JoinArea(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, serverId, areaId, modeId);
		}

		private bool IsRequestEnableCondition(RmiID lockRmiId) {
			// Both checks always run, so Lock is called even when disconnected. The request goes
			// ahead only if the client is connected and Lock reports false.
			bool isNotConnect = _connected() == false;
			bool isLocked = ResponseLock.Lock(lockRmiId);
			if (isNotConnect || isLocked) {
				return false;
			}
			return true;
		}
	}
}
