/*
 * Declares the outgoing chat requests: entering or joining chat with hero, alliance, party and
 * guild identity, sending messages to channels or to single heroes, fetching guild chat logs, and
 * announcing party, guild and area membership changes. Requests that expect a reply take a
 * callback, while the ones with no callback parameter give the caller nothing back.
 */
using System;
using System.Collections.Generic;
using Shared;

namespace PO.Network
{
	public interface IChatSender : ISender
	{
		void ReqEnterChat(
			long accountIdx, long heroIdx, string heroName, AllianceType allianceType, int partyUID, long guildUID,
			int zonePParamID, byte langaugeType, Action<ErrorResult> resultCallback);

		/// <summary>
		/// Unlike ReqEnterChat, takes a server id, and its callback receives ChatConfigData along
		/// with the error result.
		/// </summary>
		void ReqJoin(
			int serverId, long accountIdx, long heroIdx, string heroName, AllianceType allianceType, int partyUID,
			long guildUID, int zonePParamID, byte languageType, Action<ErrorResult, ChatConfigData> resultCallback);

		void ReqChat(ChatType chat_type, ChannelType channel_type, string content);
		void ReqWhisperChat(string to_hero_name, long to_hero_idx, string content);
		void SendProud(int serverId, byte systemMessageType, byte allianceType, string proudContent);
		/// <summary>
		/// These five scoped sends each take a serverId, the scope's key (area id, hero index,
		/// alliance byte, party id or guild id), the text and a callback receiving a string.
		/// </summary>
		void ReqArea(int serverId, int areaId, string contenet, Action<string> sendMessageCallback);
		void ReqWhisper(int serverId, long heroIdx, string contenet, Action<string> sendMessageCallback);
		void ReqAlliance(int serverId, byte alliance, string contenet, Action<string> sendMessageCallback);
		void ReqParty(int serverId, int partyId, string contenet, Action<string> sendMessageCallback);
		void ReqGuild(int serverId, long guildId, string contenet, Action<string> sendMessageCallback);

		/// <summary>
		/// The chatIndex is sent along with the guild id, and the callback receives a list of
		/// ChatLogData entries.
		/// </summary>
		void ReqGuildChatLog(
			int serverId, long guildId, long chatIndex, Action<List<ChatLogData>> resultCallback);

		void SendJoinParty(int serverId, int partyIdx);
		void SendLeftParty(int serverId);
		void SendJoinGuild(int serverId, long guildIdx);
		void SendLeftGuild(int serverId);
		void SendJoinArea(int serverId, int areaId, Guid modeId);
	}
}
