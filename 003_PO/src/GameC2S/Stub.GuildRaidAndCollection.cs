/*
 * Decodes sixteen kinds of incoming request messages, one handler each, and passes the decoded
 * arguments to the matching Req_ method on the same partial Stub. Every handler takes the same
 * path: it copies the receive metadata from pa into a fresh RmiContext, reads any arguments from
 * __msg in a fixed order, and calls core.PostCheckReadMessage. It then optionally reports the call
 * text and a before-summary, times the Req_ call, and optionally reports an after-summary with the
 * elapsed milliseconds. The shared state is the core object, the enableNotifyCallFromStub and
 * enableStubProfiling flags, and the BeforeRmiInvocation and AfterRmiInvocation callbacks, none of
 * which are declared in this part of the class. A false return from a Req_ method only raises
 * core.ShowNotImplementedRmiWarning; nothing else in the handler changes.
 */
namespace GameC2S 
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Handles RmiID 26340, a request that carries no arguments, so the message check follows
		/// directly after the context is filled and Req_Beyond_Level_RankPage receives only the
		/// sender and context.
		/// </summary>
		void ProcessReceivedMessage_Req_Beyond_Level_RankPage(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// A new context is built for every message and filled only from pa and hostTag, so
			// relay, encryption and compression values from one message are never carried into the
			// next.
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			// In every handler of this file this call sits after the last Marshaler.Read, so it
			// runs against the message once all declared arguments have been consumed; here there
			// are none to read.
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				// The trace text is a comma-terminated list of the argument values; with no
				// arguments it stays empty and only the id is meaningful.
				string __text = "";
				NotifyCallFromStub((Nettention.Proud.RmiID)26340,"",__text);
			}
			if(enableStubProfiling)
			{
				// The before-summary carries the RmiID, remote host and hostTag but no argument
				// values, so a profiling hook cannot see what was requested.
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26340;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			// The start time is taken after BeforeRmiInvocation returns, so the measured time
			// covers only the Req_ call and not the time spent in the before-hook.
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// A false return means the request was not handled and only produces a warning. An
			// exception thrown here is not caught, so the after-summary below would be skipped for
			// that message.
			if ( Req_Beyond_Level_RankPage(remote, pc) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26340;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				// Elapsed milliseconds as a plain difference: a start of 1000 and an end of 1012
				// yields 12.
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26341 with no arguments; apart from the id and the Req_SafeEscapeHero
		/// call, the flow is the same as the rank page handler above.
		/// </summary>
		void ProcessReceivedMessage_Req_SafeEscapeHero(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				NotifyCallFromStub((Nettention.Proud.RmiID)26341,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26341;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The remote host id passed here is the method parameter, while pc.sentFrom was copied
			// from pa.RemoteHostID; the Req_ method receives both.
			if ( Req_SafeEscapeHero(remote, pc) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26341;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26342 and reads two 32-bit integers before dispatching them to
		/// Req_GuildWarRankDatas.
		/// </summary>
		void ProcessReceivedMessage_Req_GuildWarRankDatas(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			// Fields are read strictly in sequence, so the sender must write guildIndex before
			// warIndex. Because both are Int32, swapping them on either side would still decode
			// without error but would deliver each value in the other's place.
			System.Int32 guildIndex;
			Nettention.Proud.Marshaler.Read(__msg, out guildIndex);
			System.Int32 warIndex;
			Nettention.Proud.Marshaler.Read(__msg, out warIndex);
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// With guildIndex 7 and warIndex 3, these two lines build the trace text "7,3,",
				// keeping the trailing comma after the last value.
				__text = __text + guildIndex.ToString() + ",";
				__text = __text + warIndex.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)26342,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26342;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			// beforeTime is declared unassigned above and only set here, after the optional hooks,
			// so it always holds the moment just before the Req_ call.
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_GuildWarRankDatas(remote, pc, guildIndex, warIndex) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26342;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26343 with a single byte argument, so contents arrives in the range 0 to
		/// 255 and reaches Req_WarMVPDatas unchanged.
		/// </summary>
		void ProcessReceivedMessage_Req_WarMVPDatas(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			System.Byte contents;
			// Only one byte is consumed from the message here, so a sender writing a wider integer
			// would leave bytes unread when the message check runs.
			Nettention.Proud.Marshaler.Read(__msg, out contents);
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text = __text + contents.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)26343,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26343;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_WarMVPDatas(remote, pc, contents) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26343;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26344, whose only argument is a list of 64-bit item ids passed on to
		/// Req_DragonBlood_Synthesis.
		/// </summary>
		void ProcessReceivedMessage_Req_DragonBlood_Synthesis(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			System.Collections.Generic.List<System.Int64> slotItemUIDs;
			// The list is read through Shared.Marshaler rather than the library's Marshaler,
			// because the collection overload used here comes from the Shared namespace.
			Shared.Marshaler.Read(__msg, out slotItemUIDs);
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// List<T>.ToString returns the type name rather than the elements, so the trace
				// text reads as the list's type followed by a comma and does not show the item
				// ids.
				__text = __text + slotItemUIDs.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)26344,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26344;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The list object read from the message is passed on as is; the handler does not check
			// its count or contents before the call.
			if ( Req_DragonBlood_Synthesis(remote, pc, slotItemUIDs) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26344;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26345 with no arguments; Req_GuildTributeInfo receives only the sender and
		/// context.
		/// </summary>
		void ProcessReceivedMessage_Req_GuildTributeInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				NotifyCallFromStub((Nettention.Proud.RmiID)26345,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26345;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_GuildTributeInfo(remote, pc) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26345;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26346, reading a TributeCostType value and then a list of TributeItemData,
		/// both through Shared.Marshaler.
		/// </summary>
		void ProcessReceivedMessage_Req_GuildTributeDonationPoint(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			Shared.TributeCostType type;
			// The enum value must be read before the list because the message is decoded in write
			// order; reading the list first would misinterpret the enum's bytes.
			Shared.Marshaler.Read(__msg, out type);
			System.Collections.Generic.List<Shared.TributeItemData> sendItemDataList;
			Shared.Marshaler.Read(__msg, out sendItemDataList);
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// Enum ToString gives the member name for a defined value and the number for an
				// undefined one, so the trace text shows whichever the received value maps to.
				__text = __text + type.ToString() + ",";
				// As with the item id list, this appends the list's type name, not its entries.
				__text = __text + sendItemDataList.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)26346,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26346;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The type and the list are handed over together; pairing the cost type with the items
			// is left to Req_GuildTributeDonationPoint.
			if ( Req_GuildTributeDonationPoint(remote, pc, type, sendItemDataList) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26346;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26347 with one Boolean flag that is forwarded to Req_GuildRaidDungeonInfo.
		/// </summary>
		void ProcessReceivedMessage_Req_GuildRaidDungeonInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			System.Boolean forceRefresh;
			Nettention.Proud.Marshaler.Read(__msg, out forceRefresh);
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// Boolean.ToString yields "True" or "False", so a request with forceRefresh set
				// produces the trace text "True,".
				__text = __text + forceRefresh.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)26347,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26347;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_GuildRaidDungeonInfo(remote, pc, forceRefresh) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26347;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26348 with one 32-bit chapter id forwarded to Req_GuildRaidDungeonOpen.
		/// </summary>
		void ProcessReceivedMessage_Req_GuildRaidDungeonOpen(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			System.Int32 chapterID;
			Nettention.Proud.Marshaler.Read(__msg, out chapterID);
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// A chapterID of 12 produces the trace text "12,"; negative values are not
				// rejected here and are printed with their sign.
				__text = __text + chapterID.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)26348,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26348;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_GuildRaidDungeonOpen(remote, pc, chapterID) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26348;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26349, reading an Int32 chapter id and then a Boolean before calling
		/// Req_GuildRaidDungeonEnterEnableCheck.
		/// </summary>
		void ProcessReceivedMessage_Req_GuildRaidDungeonEnterEnableCheck(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			System.Int32 chapterID;
			Nettention.Proud.Marshaler.Read(__msg, out chapterID);
			// The Boolean is read after the four bytes of chapterID; since the two fields have
			// different sizes, a sender that wrote them in the opposite order would shift every
			// byte read after the first field.
			System.Boolean returnFalseNoticeForError;
			Nettention.Proud.Marshaler.Read(__msg, out returnFalseNoticeForError);
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text = __text + chapterID.ToString() + ",";
				// With chapterID 5 and the flag set, the trace text becomes "5,True,".
				__text = __text + returnFalseNoticeForError.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)26349,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26349;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_GuildRaidDungeonEnterEnableCheck(remote, pc, chapterID, returnFalseNoticeForError) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26349;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26350, reading two Int32 values in order, fieldObjectTID then gradeNumber,
		/// and forwarding both to Req_ExtraExchangedItem.
		/// </summary>
		void ProcessReceivedMessage_Req_ExtraExchangedItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			System.Int32 fieldObjectTID;
			// As in the guild war handler, both fields share a type, so the read order is the only
			// thing that keeps the object id and the grade number apart.
			Nettention.Proud.Marshaler.Read(__msg, out fieldObjectTID);
			System.Int32 gradeNumber;
			Nettention.Proud.Marshaler.Read(__msg, out gradeNumber);
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text = __text + fieldObjectTID.ToString() + ",";
				__text = __text + gradeNumber.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)26350,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26350;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_ExtraExchangedItem(remote, pc, fieldObjectTID, gradeNumber) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26350;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26351 with no arguments; Req_CollectionInfo receives only the sender and
		/// context.
		/// </summary>
		void ProcessReceivedMessage_Req_CollectionInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				NotifyCallFromStub((Nettention.Proud.RmiID)26351,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26351;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_CollectionInfo(remote, pc) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26351;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26352, the widest message in this file, with four fields read in order:
		/// Int32 collectionTID, Int64 targetDBUID, Int32 costType and Boolean displayOnCommunity.
		/// </summary>
		void ProcessReceivedMessage_Req_ApplyCollection(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			System.Int32 collectionTID;
			Nettention.Proud.Marshaler.Read(__msg, out collectionTID);
			// targetDBUID is the only 64-bit field in this handler and takes eight bytes, so the
			// costType that follows starts eight bytes after the end of collectionTID.
			System.Int64 targetDBUID;
			Nettention.Proud.Marshaler.Read(__msg, out targetDBUID);
			// costType arrives as a plain Int32 here, unlike the enum-typed cost in the tribute
			// handler, so any integer value reaches Req_ApplyCollection without enum conversion.
			System.Int32 costType;
			Nettention.Proud.Marshaler.Read(__msg, out costType);
			System.Boolean displayOnCommunity;
			Nettention.Proud.Marshaler.Read(__msg, out displayOnCommunity);
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// For values 1001, 5, 2 and true, the four lines build the trace text
				// "1001,5,2,True,", in the same order as the fields were read.
				__text = __text + collectionTID.ToString() + ",";
				__text = __text + targetDBUID.ToString() + ",";
				__text = __text + costType.ToString() + ",";
				__text = __text + displayOnCommunity.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)26352,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26352;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// All four decoded values are passed positionally, so the argument order in this call
			// must match the order of the reads above.
			if ( Req_ApplyCollection(remote, pc, collectionTID, targetDBUID, costType, displayOnCommunity) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26352;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26353 with no arguments; Req_ExtraExchangePurchaseInfo receives only the
		/// sender and context.
		/// </summary>
		void ProcessReceivedMessage_Req_ExtraExchangePurchaseInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				NotifyCallFromStub((Nettention.Proud.RmiID)26353,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26353;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_ExtraExchangePurchaseInfo(remote, pc) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26353;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26354, reading a byte questType and then an Int32 chapterId for
		/// Req_QuickClearQuest.
		/// </summary>
		void ProcessReceivedMessage_Req_QuickClearQuest(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			System.Byte questType;
			// questType takes a single byte and chapterId the next four, so a quest type above 255
			// cannot be carried by this message.
			Nettention.Proud.Marshaler.Read(__msg, out questType);
			System.Int32 chapterId;
			Nettention.Proud.Marshaler.Read(__msg, out chapterId);
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// With questType 2 and chapterId 40, the trace text becomes "2,40,".
				__text = __text + questType.ToString() + ",";
				__text = __text + chapterId.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)26354,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26354;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_QuickClearQuest(remote, pc, questType, chapterId) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26354;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
		/// <summary>
		/// Handles RmiID 26355 with no arguments and calls Req_OutlawField_Latest_Exchange_Point,
		/// the last handler in the consecutive id run that starts at 26340.
		/// </summary>
		void ProcessReceivedMessage_Req_OutlawField_Latest_Exchange_Point(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext pc = new Nettention.Proud.RmiContext();
			pc.sentFrom = pa.RemoteHostID;
			pc.relayed = pa.IsRelayed;
			pc.hostTag = hostTag;
			pc.encryptMode = pa.EncryptMode;
			pc.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			long beforeTime;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				NotifyCallFromStub((Nettention.Proud.RmiID)26355,"",__text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bi = new Nettention.Proud.BeforeRmiSummary();
				bi.rmiID = (Nettention.Proud.RmiID)26355;
				bi.rmiName = "";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(bi);
			}
			beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The returned Boolean is the only result this handler uses; any reply to the client
			// has to come from the Req_ method itself.
			if ( Req_OutlawField_Latest_Exchange_Point(remote, pc) == false )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary ai = new Nettention.Proud.AfterRmiSummary();
				ai.rmiID = (Nettention.Proud.RmiID)26355;
				ai.rmiName = "";
				ai.hostID = remote;
				ai.hostTag = hostTag;
				// The after-summary repeats the RmiID, host and hostTag from the before-summary,
				// so a hook can pair the two reports by these values plus the elapsed time.
				ai.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeTime;
				AfterRmiInvocation.Invoke(ai);
			}
		}
	}
}
