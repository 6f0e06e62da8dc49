/*
 * Turns incoming server-to-client messages for guild contents, guild war, rankings, the event
 * shop, HollOfHeros and awaken data into calls on handler delegates. Every ProcessReceivedMessage_
 * method takes the same path: build a new RmiContext from the ReceivedMessage, read the arguments
 * from the Message in a fixed order, let core.PostCheckReadMessage check the read, then call the
 * handler whose type is the delegate declared just above it. Around that call,
 * enableNotifyCallFromStub adds a text trace through NotifyCallFromStub, and enableStubProfiling
 * adds BeforeRmiInvocation and AfterRmiInvocation summaries with elapsed milliseconds. A handler
 * returning false makes core show a not-implemented warning, and the after-summary is still sent.
 */
using Nettention.Proud;
#pragma warning disable 1591

namespace GameS2C
{
	/// <summary>The server to client RPC protocol stub. This processes incoming messages.</summary>
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Handler type for the reply carrying one Shared.Error_GuildWar value. The stub passes the
		/// sender's HostID and the per-message RmiContext first, and a false return means the
		/// handler did not deal with the call.
		/// </summary>
		public delegate bool Res_Apply_Guild_ContentsDelegate( HostID remote, RmiContext rmiContext , Shared.Error_GuildWar result );

		/// <summary>
		/// Decodes message 27432 and forwards its single result. The three (RmiID)27432 casts below
		/// must stay equal so that the trace and both profiler summaries name the same message.
		/// Each method in this class uses its own id, running consecutively from 27432 to 27446 in
		/// file order.
		/// </summary>
		void ProcessReceivedMessage_Res_Apply_Guild_Contents(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// A new context per message means a handler that keeps rmiContext never sees its
			// fields overwritten by a later message. sentFrom comes from pa.RemoteHostID, while
			// the remote parameter is passed separately to the handler and the profiler.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.Error_GuildWar result;
			// Arguments must be read in exactly the order and types the sender wrote them, since
			// each Read continues where the previous one stopped. Shared.Marshaler holds the
			// overloads for the game's own types, such as Error_GuildWar.
			Shared.Marshaler.Read(__msg, out result);
			// Called only after every argument has been read, so the core checks the message once
			// its whole payload has been consumed.
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				// The trace text is each argument's ToString followed by a comma, so a lone result
				// value R gives "R," with a trailing comma. The string is built only when the flag
				// is on.
				string msg="";
				msg+=result.ToString()+",";
				NotifyCallFromStub((RmiID)27432,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			// The before-summary carries the message id, the remote HostID and hostTag, and is
			// reported before the handler runs. It carries no argument values.
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27432;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			// The start time is taken whether or not profiling is on, right before the handler
			// call, so the elapsed figure covers only the handler and not the decoding or tracing
			// above it.
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			// The handler gets remote, the context and the decoded values in delegate order. A
			// false return only triggers the warning, and the after-profiling block still runs.
			if (!Res_Apply_Guild_Contents(remote,  rmiContext , result))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27432;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				// Elapsed time is end minus start in milliseconds from PreciseCurrentTime; for
				// example, a start of 5000 and an end of 5012 give 12.
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27433: a Shared.Guild_Contents value followed by a bool, passed
		/// as ma and mb in that order.
		/// </summary>
		public delegate bool Send_Apply_Guild_ContentsDelegate( HostID remote, RmiContext rmiContext , Shared.Guild_Contents ma, bool mb );

		/// <summary>
		/// Decodes message 27433, reading ma before mb, and then follows the same trace, profile
		/// and handler steps as the other methods in this class.
		/// </summary>
		void ProcessReceivedMessage_Send_Apply_Guild_Contents(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.Guild_Contents ma;
			Shared.Marshaler.Read(__msg, out ma);
			bool mb;
			// Shared types go through Shared.Marshaler, while the plain bool uses the library's
			// Nettention.Proud.Marshaler. Both read from the same __msg position in turn.
			Nettention.Proud.Marshaler.Read(__msg, out mb);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=ma.ToString()+",";
				// With both values traced the text is "<ma>,<mb>,"; a true mb appears as "True",
				// giving for example "X,True,".
				msg+=mb.ToString()+",";
				NotifyCallFromStub((RmiID)27433,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27433;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			if (!Send_Apply_Guild_Contents(remote,  rmiContext , ma, mb))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27433;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27434 with four values in wire order: an Error_Revival, a
		/// UnityEngine.Vector3 position, a byte tile and an int respawnIndex.
		/// </summary>
		public delegate bool Res_EscapeEmergencyDelegate( HostID remote, RmiContext rmiContext , Shared.Error_Revival error, UnityEngine.Vector3 pos , byte tile , int respawnIndex );

		void ProcessReceivedMessage_Res_EscapeEmergency(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.Error_Revival error;
			Shared.Marshaler.Read(__msg, out error);
			UnityEngine.Vector3 pos;
			// Vector3 has a Shared.Marshaler overload, unlike the byte and int that follow, which
			// use the library marshaler. Reordering any of these four reads would shift every
			// later value.
			Shared.Marshaler.Read(__msg, out pos);
			byte tile;
			Nettention.Proud.Marshaler.Read(__msg, out tile);
			int respawnIndex;
			Nettention.Proud.Marshaler.Read(__msg, out respawnIndex);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=error.ToString()+",";
				// Vector3.ToString writes its components inside parentheses separated by commas,
				// so in this trace the commas do not mark one argument each.
				msg+=pos.ToString()+",";
				msg+=tile.ToString()+",";
				msg+=respawnIndex.ToString()+",";
				NotifyCallFromStub((RmiID)27434,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27434;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			// All four decoded values go to the handler in the same order they were read.
			if (!Res_EscapeEmergency(remote,  rmiContext , error, pos, tile, respawnIndex))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27434;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27435 carrying two Shared.GuildWarMatchData values, redGuild
		/// first and blueGuild second.
		/// </summary>
		public delegate bool Res_GuildWar_MatchCountDelegate( HostID remote, RmiContext rmiContext , Shared.GuildWarMatchData redGuild, Shared.GuildWarMatchData blueGuild );

		void ProcessReceivedMessage_Res_GuildWar_MatchCount(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.GuildWarMatchData redGuild;
			// Both reads have the same type, so data written in the other order would still decode
			// without error but with red and blue swapped. Keep this order aligned with the
			// sender.
			Shared.Marshaler.Read(__msg, out redGuild);
			Shared.GuildWarMatchData blueGuild;
			Shared.Marshaler.Read(__msg, out blueGuild);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=redGuild.ToString()+",";
				msg+=blueGuild.ToString()+",";
				NotifyCallFromStub((RmiID)27435,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27435;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			if (!Res_GuildWar_MatchCount(remote,  rmiContext , redGuild, blueGuild))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27435;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27436 with a single Shared.Error_GuildWar errorCode, the same
		/// type as the result in message 27432.
		/// </summary>
		public delegate bool Res_GuildWar_EnterDelegate( HostID remote, RmiContext rmiContext , Shared.Error_GuildWar errorCode );

		/// <summary>
		/// Decodes message 27436. Apart from the id and the argument name, it matches the handling
		/// of message 27432.
		/// </summary>
		void ProcessReceivedMessage_Res_GuildWar_Enter(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.Error_GuildWar errorCode;
			Shared.Marshaler.Read(__msg, out errorCode);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=errorCode.ToString()+",";
				NotifyCallFromStub((RmiID)27436,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27436;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			if (!Res_GuildWar_Enter(remote,  rmiContext , errorCode))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27436;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27437: a list of Shared.GuildRankData followed by two ints,
		/// totalPcount and myRank.
		/// </summary>
		public delegate bool Res_GuildRankDatasDelegate( HostID remote, RmiContext rmiContext , System.Collections.Generic.List<Shared.GuildRankData> ranks, int totalPcount, int myRank );

		void ProcessReceivedMessage_Res_GuildRankDatas(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<Shared.GuildRankData> ranks;
			// The whole list is read through the Shared.Marshaler overload for
			// List<Shared.GuildRankData> before the two ints, so the bytes the list takes decide
			// where totalPcount starts.
			Shared.Marshaler.Read(__msg, out ranks);
			int totalPcount;
			Nettention.Proud.Marshaler.Read(__msg, out totalPcount);
			int myRank;
			Nettention.Proud.Marshaler.Read(__msg, out myRank);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=ranks.ToString()+",";
				msg+=totalPcount.ToString()+",";
				msg+=myRank.ToString()+",";
				NotifyCallFromStub((RmiID)27437,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27437;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			// The list object read above is handed over as is, with the two ints after it.
			if (!Res_GuildRankDatas(remote,  rmiContext , ranks, totalPcount, myRank))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27437;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27438 with two ints, ranker then myRank.
		/// </summary>
		public delegate bool Res_GuildRankBattlePowerDataDelegate( HostID remote, RmiContext rmiContext , int ranker, int myRank );

		void ProcessReceivedMessage_Res_GuildRankBattlePowerData(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int ranker;
			// Both values are ints, so a swapped order would still read cleanly and just exchange
			// the numbers. ranker must come first to match the handler's parameter order.
			Nettention.Proud.Marshaler.Read(__msg, out ranker);
			int myRank;
			Nettention.Proud.Marshaler.Read(__msg, out myRank);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=ranker.ToString()+",";
				msg+=myRank.ToString()+",";
				// With ranker 3 and myRank 10 the trace text is "3,10,".
				NotifyCallFromStub((RmiID)27438,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27438;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			if (!Res_GuildRankBattlePowerData(remote,  rmiContext , ranker, myRank))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27438;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27439: a Shared.Guild_Contents ma and a Shared.Error_GuildWar
		/// mb. ma has the same type as in message 27433, but mb here is an error value rather than
		/// a bool.
		/// </summary>
		public delegate bool Send_Matching_Guild_ContentsDelegate( HostID remote, RmiContext rmiContext , Shared.Guild_Contents ma, Shared.Error_GuildWar mb );

		void ProcessReceivedMessage_Send_Matching_Guild_Contents(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.Guild_Contents ma;
			Shared.Marshaler.Read(__msg, out ma);
			Shared.Error_GuildWar mb;
			// Both values use Shared.Marshaler, since neither is a built-in type.
			Shared.Marshaler.Read(__msg, out mb);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=ma.ToString()+",";
				msg+=mb.ToString()+",";
				NotifyCallFromStub((RmiID)27439,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27439;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			if (!Send_Matching_Guild_Contents(remote,  rmiContext , ma, mb))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27439;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27440 with two lists, results of Shared.IntPair and goods of
		/// Shared.EventShopGoods, in that order.
		/// </summary>
		public delegate bool Res_GetEventShopInfoDelegate( HostID remote, RmiContext rmiContext , System.Collections.Generic.List<Shared.IntPair> results, System.Collections.Generic.List<Shared.EventShopGoods> goods );

		void ProcessReceivedMessage_Res_GetEventShopInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<Shared.IntPair> results;
			// results is read completely before goods starts, so the size of results in the
			// message fixes where goods is read from.
			Shared.Marshaler.Read(__msg, out results);
			System.Collections.Generic.List<Shared.EventShopGoods> goods;
			Shared.Marshaler.Read(__msg, out goods);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=results.ToString()+",";
				msg+=goods.ToString()+",";
				NotifyCallFromStub((RmiID)27440,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27440;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			if (!Res_GetEventShopInfo(remote,  rmiContext , results, goods))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27440;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27441: a Shared.Error_Event, a bool success and one
		/// Shared.EventShopGoods, passed in wire order.
		/// </summary>
		public delegate bool Res_PurchasEventShopGoodsDelegate( HostID remote, RmiContext rmiContext , Shared.Error_Event error, bool success, Shared.EventShopGoods goods );

		void ProcessReceivedMessage_Res_PurchasEventShopGoods(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.Error_Event error;
			// The three reads switch between Shared.Marshaler and Nettention.Proud.Marshaler
			// according to type, but all of them advance the same message in sequence.
			Shared.Marshaler.Read(__msg, out error);
			bool success;
			Nettention.Proud.Marshaler.Read(__msg, out success);
			Shared.EventShopGoods goods;
			Shared.Marshaler.Read(__msg, out goods);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=error.ToString()+",";
				msg+=success.ToString()+",";
				msg+=goods.ToString()+",";
				NotifyCallFromStub((RmiID)27441,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27441;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			// error, success and goods arrive together, so the handler decides how to combine the
			// error value with the success flag.
			if (!Res_PurchasEventShopGoods(remote,  rmiContext , error, success, goods))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27441;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27442 with one Shared.HollOfHerosData value.
		/// </summary>
		public delegate bool Res_HollOfHerosDelegate( HostID remote, RmiContext rmiContext , Shared.HollOfHerosData data );

		void ProcessReceivedMessage_Res_HollOfHeros(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.HollOfHerosData data;
			// There is only one argument, so the core check follows straight after this read.
			Shared.Marshaler.Read(__msg, out data);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=data.ToString()+",";
				NotifyCallFromStub((RmiID)27442,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27442;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			if (!Res_HollOfHeros(remote,  rmiContext , data))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27442;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27443: a Shared.Error_HollOfHeros followed by two lists,
		/// rewards of ItemData and costs of CostData.
		/// </summary>
		public delegate bool Res_ReceiveAwakenRewardDelegate( HostID remote, RmiContext rmiContext , Shared.Error_HollOfHeros error, System.Collections.Generic.List<Shared.ItemData> rewards, System.Collections.Generic.List<Shared.CostData> costs );

		void ProcessReceivedMessage_Res_ReceiveAwakenReward(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.Error_HollOfHeros error;
			Shared.Marshaler.Read(__msg, out error);
			System.Collections.Generic.List<Shared.ItemData> rewards;
			// rewards and costs are both lists but of different element types, each read by its
			// own Shared.Marshaler overload. Their order must match the sender.
			Shared.Marshaler.Read(__msg, out rewards);
			System.Collections.Generic.List<Shared.CostData> costs;
			Shared.Marshaler.Read(__msg, out costs);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=error.ToString()+",";
				msg+=rewards.ToString()+",";
				msg+=costs.ToString()+",";
				NotifyCallFromStub((RmiID)27443,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27443;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			if (!Res_ReceiveAwakenReward(remote,  rmiContext , error, rewards, costs))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27443;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27444: a Shared.Error_HollOfHeros, an int amount and a bool
		/// awakenBonusUsed.
		/// </summary>
		public delegate bool Res_UseAwakenBonusExpDelegate( HostID remote, RmiContext rmiContext , Shared.Error_HollOfHeros error, int amount, bool awakenBonusUsed );

		void ProcessReceivedMessage_Res_UseAwakenBonusExp(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.Error_HollOfHeros error;
			Shared.Marshaler.Read(__msg, out error);
			int amount;
			Nettention.Proud.Marshaler.Read(__msg, out amount);
			bool awakenBonusUsed;
			Nettention.Proud.Marshaler.Read(__msg, out awakenBonusUsed);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=error.ToString()+",";
				msg+=amount.ToString()+",";
				// With amount 50 and awakenBonusUsed false, the last two pieces of the trace are
				// "50,False,".
				msg+=awakenBonusUsed.ToString()+",";
				NotifyCallFromStub((RmiID)27444,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27444;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			if (!Res_UseAwakenBonusExp(remote,  rmiContext , error, amount, awakenBonusUsed))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27444;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27445 with five numbers in wire order: cur_lv, cur_exp as a
		/// long, then bonus_exp, max_exp and award_remain as ints.
		/// </summary>
		public delegate bool Send_AwakenInfoDelegate( HostID remote, RmiContext rmiContext , int cur_lv, long cur_exp, int bonus_exp, int max_exp, int award_remain );

		void ProcessReceivedMessage_Send_AwakenInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int cur_lv;
			Nettention.Proud.Marshaler.Read(__msg, out cur_lv);
			long cur_exp;
			// cur_exp is declared long, so it is read with the long overload to match what the
			// sender wrote. The three ints after it depend on that read advancing correctly.
			Nettention.Proud.Marshaler.Read(__msg, out cur_exp);
			int bonus_exp;
			Nettention.Proud.Marshaler.Read(__msg, out bonus_exp);
			int max_exp;
			Nettention.Proud.Marshaler.Read(__msg, out max_exp);
			int award_remain;
			Nettention.Proud.Marshaler.Read(__msg, out award_remain);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=cur_lv.ToString()+",";
				msg+=cur_exp.ToString()+",";
				msg+=bonus_exp.ToString()+",";
				msg+=max_exp.ToString()+",";
				msg+=award_remain.ToString()+",";
				// For cur_lv 5, cur_exp 1200, bonus_exp 30, max_exp 2000 and award_remain 1, the
				// trace text is "5,1200,30,2000,1,".
				NotifyCallFromStub((RmiID)27445,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27445;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			if (!Send_AwakenInfo(remote,  rmiContext , cur_lv, cur_exp, bonus_exp, max_exp, award_remain))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27445;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
		/// <summary>
		/// Handler type for message 27446, the last id in this class: a Shared.Error_GuildRaidInfo
		/// named erorr and a Shared.GuildRaidInfo, in that order.
		/// </summary>
		public delegate bool Res_GuildRaidInfoDelegate( HostID remote, RmiContext rmiContext , Shared.Error_GuildRaidInfo erorr, Shared.GuildRaidInfo info );

		void ProcessReceivedMessage_Res_GuildRaidInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = (HostID)pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.Error_GuildRaidInfo erorr;
			// The error value is read before info, matching the delegate's parameter order.
			Shared.Marshaler.Read(__msg, out erorr);
			Shared.GuildRaidInfo info;
			Shared.Marshaler.Read(__msg, out info);
			core.PostCheckReadMessage(__msg,"");

			if (enableNotifyCallFromStub)
			{
				string msg="";
				msg+=erorr.ToString()+",";
				msg+=info.ToString()+",";
				NotifyCallFromStub((RmiID)27446,"",msg);
			}

			// profiler event message
			long __stopWatch = 0;
			if ( enableStubProfiling )
			{
				BeforeRmiSummary bs = new BeforeRmiSummary();
				bs.rmiID = (RmiID)27446;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			__stopWatch = PreciseCurrentTime.GetTimeMs();
			// info is passed whatever the error value is, leaving the handler to decide how to use
			// each.
			if (!Res_GuildRaidInfo(remote,  rmiContext , erorr, info))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			// profiler event message
			if ( enableStubProfiling )
			{
				AfterRmiSummary asfi = new AfterRmiSummary();
				asfi.rmiID = (RmiID)27446;
				asfi.rmiName = "";
				asfi.hostID = remote;
				asfi.hostTag = hostTag;
				asfi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation(asfi);
			}
		}
	}
}
#pragma warning restore 1591
