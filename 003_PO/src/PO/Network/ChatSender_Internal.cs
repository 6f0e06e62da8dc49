/*
 * Answers chat requests locally instead of over the network. Each Req method waits one frame
 * through CoroutineDelegate, then calls the stored ChatReceiver's response and message handlers
 * directly, always with ErrorResult.SUCCESS, so listeners get the same callbacks a server reply
 * would trigger. Sent text comes straight back as incoming ChatData from the current hero, with
 * FromHIDX 0. setReceiver must run before the first deferred action executes, because each lambda
 * dereferences _receiver at that moment. Result callbacks are handed over through static slots on
 * ChatReceiver, which are filled inside the deferred action just before the matching response
 * call.
 */
using UnityEngine;
using Shared;
using SharedWeb;
using ChatLogData = Shared.ChatLogData;

namespace PO.Network
{
	using ChatData = Shared.ChatData;
	public sealed class ChatSender_Internal : IChatSender
	{
		/// <summary>
		/// Set only by the RmiProxy overload of init; the object overload leaves it unassigned.
		/// </summary>
		private LoggingCallback _logger;
		private ChatReceiver _receiver;
		
		/// <summary>
		/// The proxy and the connection callback are ignored. Only the logger is kept, and it is
		/// called at once, so a null logging_callback throws here.
		/// </summary>
		public void init(Nettention.Proud.RmiProxy proxy , IsConnected connected_callback, LoggingCallback logging_callback)
		{
			_logger = logging_callback;
			_logger("Internal ChatSender Initialized !!!");
		}

		public void init(object service , IsConnected connected_callback, LoggingCallback logging_callback)
		{
		}

		public void setReceiver(IReceiver receiver)
		{
			// Explicit cast: any IReceiver that is not a ChatReceiver throws InvalidCastException
			// here. A null receiver passes the cast and only fails later, inside the deferred
			// calls.
			_receiver = (ChatReceiver)( receiver);
		}

		public void setTimeoutCallback(System.Action<int , System.Action> callback)
		{
		}

		public void ReqEnterChat(long accountIdx , long heroIdx , string heroName , AllianceType allianceType , int partyUID , long guildUID, int zonePParamID, byte languageType , System.Action<ErrorResult> resultCallback)
		{
			// The response arrives one frame later, so ReqEnterChat has already returned before
			// resultCallback can run.
			CoroutineDelegate.Instance.nextFrame( ()=>{ 
				// The slot is filled inside the deferred action, right before ResEnterChat. Each
				// queued request therefore installs its own callback just before its own response
				// is delivered.
				ChatReceiver.ResEnterChatCallback = resultCallback;
				_receiver.ResEnterChat( Nettention.Proud.HostID.HostID_Server, Nettention.Proud.RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS) ;
			});
		}

		public void ReqJoin(int serverID , long accountIdx , long heroIdx , string heroName , AllianceType allianceType , int partyUID , long guildUID, int zonePParamID, byte languageType , System.Action<ErrorResult , ChatConfigData> resultCallback)
		{
			CoroutineDelegate.Instance.nextFrame( ()=>{ 
				ChatReceiver.ResJoinChatCallback = resultCallback;
				// The join answer passes null as its ChatConfigData argument.
				_receiver.ResJoin( Nettention.Proud.HostID.HostID_Server, Nettention.Proud.RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, null) ;
			});
		}

		public void ReqChat(ChatType chat_type , ChannelType channel_type , string content)
		{
			// HostID_None is captured by the lambda and used as the sender id for both the
			// acknowledgement and the echoed message.
			Nettention.Proud.HostID host_id = Nettention.Proud.HostID.HostID_None;
			CoroutineDelegate.Instance.nextFrame( ()=>{ 
				// The send is first acknowledged with SUCCESS and an empty string; then the same
				// text is delivered back through SendChat as an incoming message.
				_receiver.ResChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, string.Empty ) ;
				var chat_data = new ChatData ();
				chat_data.ChatType = chat_type;
				chat_data.ChannelType = channel_type;
				// The hero name is read when the deferred action runs, not when ReqChat is called,
				// so Account's CurrentHeroData must be set by then.
				chat_data.FromHeroName = Singleton<Account>.Instance.CurrentHeroData.HeroName;
				chat_data.FromHIDX = 0;
				chat_data.Content = content;
				_receiver.SendChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, chat_data ) ;
			});
		}

		public void ReqWhisperChat(string to_hero_name , long to_hero_idx , string content)
		{
			Nettention.Proud.HostID host_id = Nettention.Proud.HostID.HostID_None;
			CoroutineDelegate.Instance.nextFrame( ()=>{ 
				_receiver.ResWhisperChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS ) ;
				// The whisper is delivered back to the local receiver as if it came from the
				// current hero, with index 0 and the given content.
				_receiver.SendWhisperChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, Singleton<Account>.Instance.CurrentHeroData.HeroName, 0, content ) ;
			});
		}

		public void SendProud(int serverId , byte systemMessageType , byte allianceType , string proudContent)
		{
		}

		public void ReqArea(int serverId , int areaId , string content , System.Action<string> sendMessageCallback)
		{
			Nettention.Proud.HostID host_id = Nettention.Proud.HostID.HostID_None;
			CoroutineDelegate.Instance.nextFrame( ()=>{ 
				_receiver.ResChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, string.Empty ) ;
				var chat_data = new ChatData ();
				// Area messages are always tagged as Normal chat on the Field channel.
				chat_data.ChatType = ChatType.Normal;
				chat_data.ChannelType = ChannelType.Field;
				chat_data.FromHeroName = Singleton<Account>.Instance.CurrentHeroData.HeroName;
				chat_data.FromHIDX = 0;
				chat_data.Content = content;
				_receiver.SendChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, chat_data ) ;
			});
		}

		public void ReqWhisper(int serverId , long heroIdx , string content , System.Action<string> sendMessageCallback)
		{
			Nettention.Proud.HostID host_id = Nettention.Proud.HostID.HostID_None;
			CoroutineDelegate.Instance.nextFrame( ()=>{ 
				_receiver.ResChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, string.Empty ) ;
				var chat_data = new ChatData ();
				// Whisper type on ChannelType.None. It is acknowledged and echoed through SendChat
				// like channel messages, whereas ReqWhisperChat goes through SendWhisperChat.
				chat_data.ChatType = ChatType.Whisper;
				chat_data.ChannelType = ChannelType.None;
				chat_data.FromHeroName = Singleton<Account>.Instance.CurrentHeroData.HeroName;
				chat_data.FromHIDX = 0;
				chat_data.Content = content;
				_receiver.SendChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, chat_data ) ;
			});
		}

		public void ReqAlliance(int serverId , byte alliance , string content , System.Action<string> sendMessageCallback)
		{
			Nettention.Proud.HostID host_id = Nettention.Proud.HostID.HostID_None;
			CoroutineDelegate.Instance.nextFrame( ()=>{ 
				_receiver.ResChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, string.Empty ) ;
				var chat_data = new ChatData ();
				chat_data.ChatType = ChatType.Normal;
				// Alliance channel, built and echoed the same way as the other channel requests.
				chat_data.ChannelType = ChannelType.Alliance;
				chat_data.FromHeroName = Singleton<Account>.Instance.CurrentHeroData.HeroName;
				chat_data.FromHIDX = 0;
				chat_data.Content = content;
				_receiver.SendChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, chat_data ) ;
			});
		}

		public void ReqParty(int serverId , int partyId , string content , System.Action<string> sendMessageCallback)
		{
			Nettention.Proud.HostID host_id = Nettention.Proud.HostID.HostID_None;
			CoroutineDelegate.Instance.nextFrame( ()=>{ 
				_receiver.ResChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, string.Empty ) ;
				var chat_data = new ChatData ();
				chat_data.ChatType = ChatType.Normal;
				chat_data.ChannelType = ChannelType.Party;
				chat_data.FromHeroName = Singleton<Account>.Instance.CurrentHeroData.HeroName;
				chat_data.FromHIDX = 0;
				chat_data.Content = content;
				_receiver.SendChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, chat_data ) ;
			});
		}

		public void ReqGuild(int serverId , long guildId , string content , System.Action<string> sendMessageCallback)
		{
			Nettention.Proud.HostID host_id = Nettention.Proud.HostID.HostID_None;
			CoroutineDelegate.Instance.nextFrame( ()=>{ 
				_receiver.ResChat( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, string.Empty ) ;
				var chat_data = new ChatData ();
				chat_data.ChatType = ChatType.Normal;
				chat_data.ChannelType = ChannelType.Guild;
				chat_data.FromHeroName = Singleton<Account>.Instance.CurrentHeroData.HeroName;
				chat_data.FromHIDX = 0;
				chat_data.Content = content;
				// Guild messages go through SendGuild with 0 as its extra argument, rather than
				// through SendChat.
				_receiver.SendGuild( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, 0, chat_data ) ;
			});
		}

		public void ReqGuildChatLog(int serverId , long guildId , long chatIndex , System.Action<System.Collections.Generic.List<ChatLogData>> resultCallback)
		{
			Nettention.Proud.HostID host_id = Nettention.Proud.HostID.HostID_None;
			CoroutineDelegate.Instance.nextFrame( ()=>{
				ChatReceiver.ResGuildChatLogCallback = resultCallback;
				// The callback is stored first, then an empty list is delivered as the history, so
				// every request yields zero log entries.
				_receiver.ResGuildChatLog( host_id, Nettention.Proud.RmiContext.FastEncryptedReliableSend, new System.Collections.Generic.List<ChatLogData>());
			});
		}

		public void SendJoinParty(int serverId , int partyIdx)
		{
		}

		public void SendLeftParty(int serverId)
		{
		}

		public void SendJoinGuild(int serverId , long guildIdx)
		{
		}

		public void SendLeftGuild(int serverId)
		{
		}

		public void SendJoinArea(int serverId , int areaId , System.Guid modeId)
		{
		}
	}
}
