/*
 * Decodes incoming remote calls for this Stub, with one ProcessReceivedMessage_ method per call
 * ID. Each method copies the packet's sender, relay, tag, encryption and compression details into
 * a fresh RmiContext, then reads the parameters from the message in wire order and passes the
 * message to core for its post-read check. If enableNotifyCallFromStub is set, it reports the call
 * as comma-terminated text. If enableStubProfiling is set, the call to the same-named handler is
 * wrapped in before and after summaries. A false return from the handler makes core show a
 * not-implemented warning for that call name.
 */
namespace GameC2S
{
	using System.Collections.Generic;
	using Nettention.Proud;
	using Shared;
	using Marshaler = Nettention.Proud.Marshaler;

	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Decodes Req_TOC_RankPage. __msg must be positioned at the first parameter, pa supplies
		/// the packet metadata, and remote is the host ID given to the handler and to the profiling
		/// summaries.
		/// </summary>
		void ProcessReceivedMessage_Req_TOC_RankPage(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// A new context is built for every message, so nothing carries over between calls;
			// sentFrom comes from pa.RemoteHostID, while the handler and summaries receive the
			// remote argument.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int type;
			// The reads must follow the sender's write order, here int type and then int myIndex;
			// swapping them would silently hand each value to the other parameter.
			Marshaler.Read(__msg, out type);
			int myIndex;
			Marshaler.Read(__msg, out myIndex);
			// Runs only after the last parameter has been read, so core sees the message in its
			// fully decoded state before the handler is called.
			core.PostCheckReadMessage(__msg, "");

			// The text is built only when notification is on, so the ToString calls cost nothing
			// otherwise; with type 3 and myIndex 7 it becomes "3,7,", since each value keeps its
			// trailing comma.
			if (enableNotifyCallFromStub)
			{
				string s = "";
				s += type.ToString() + ","; 
				s += myIndex.ToString() + ","; 
				NotifyCallFromStub(Common.Req_TOC_RankPage, "Req_TOC_RankPage", s);
			}
		
			// The before-summary carries the call ID, name, remote host and tag, but no timing,
			// because the handler has not yet run.
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_TOC_RankPage;
				a.rmiName = "Req_TOC_RankPage";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			// Despite its name this holds the start timestamp, not an elapsed time; it is taken
			// even with profiling off and after the before-hook, so that hook's own cost is not
			// measured.
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// Arguments follow remote and rmiContext in read order; a false return triggers the
			// warning and does not skip the after-summary below.
			if (!Req_TOC_RankPage(remote, rmiContext , type , myIndex ))
			{
				core.ShowNotImplementedRmiWarning("Req_TOC_RankPage");
			}
		
			// An exception thrown by the handler leaves the method before this point, because no
			// try/finally guards the call, so no after-summary is sent for that call.
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_TOC_RankPage;
				a.rmiName = "Req_TOC_RankPage";
				a.hostID = remote;
				a.hostTag = hostTag;
				// Elapsed milliseconds are end minus start, for example a start of 1000 and an end
				// of 1012 give 12.
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Cheat_ReqChangeStats, whose parameters are an int followed by a list of
		/// Shared.IntPair values.
		/// </summary>
		void ProcessReceivedMessage_Cheat_ReqChangeStats(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int getType;
			// The int uses the aliased Nettention Marshaler, which must be read first because it
			// precedes the list on the wire.
			Marshaler.Read(__msg, out getType);
			List<Shared.IntPair> props;
			// The list type is decoded through Shared.Marshaler, since the aliased Marshaler is
			// used here only for primitive values.
			Shared.Marshaler.Read(__msg, out props);
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				s += getType.ToString() + ","; 
				// props is appended through its own ToString result, just as the scalar values
				// are.
				s += props.ToString() + ","; 
				NotifyCallFromStub(Common.Cheat_ReqChangeStats, "Cheat_ReqChangeStats", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Cheat_ReqChangeStats;
				a.rmiName = "Cheat_ReqChangeStats";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// props is passed on as decoded, without any copy or check.
			if (!Cheat_ReqChangeStats(remote, rmiContext , getType , props ))
			{
				core.ShowNotImplementedRmiWarning("Cheat_ReqChangeStats");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Cheat_ReqChangeStats;
				a.rmiName = "Cheat_ReqChangeStats";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_ClosiongContentsDatas, whose only parameter is a Shared.ClosingContentsType
		/// value.
		/// </summary>
		void ProcessReceivedMessage_Req_ClosiongContentsDatas(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.ClosingContentsType type;
			// The enum is read through Shared.Marshaler, so its wire form is whatever that reader
			// defines, not a raw Nettention primitive read.
			Shared.Marshaler.Read(__msg, out type);
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				// Enum ToString gives the member name for a defined value and the number for an
				// undefined one, so the notify text may show either form.
				s += type.ToString() + ","; 
				NotifyCallFromStub(Common.Req_ClosiongContentsDatas, "Req_ClosiongContentsDatas", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_ClosiongContentsDatas;
				a.rmiName = "Req_ClosiongContentsDatas";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The type is forwarded unchecked, so any range check on the enum value must happen in
			// the handler.
			if (!Req_ClosiongContentsDatas(remote, rmiContext , type ))
			{
				core.ShowNotImplementedRmiWarning("Req_ClosiongContentsDatas");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_ClosiongContentsDatas;
				a.rmiName = "Req_ClosiongContentsDatas";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_GetAchievementList_OneDay, which carries no parameters beyond the call ID.
		/// </summary>
		void ProcessReceivedMessage_Req_GetAchievementList_OneDay(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// With nothing to read, the post-read check still runs on the message exactly as
			// received.
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				// The notify text stays empty because there are no parameters to list.
				string s = "";
				NotifyCallFromStub(Common.Req_GetAchievementList_OneDay, "Req_GetAchievementList_OneDay", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_GetAchievementList_OneDay;
				a.rmiName = "Req_GetAchievementList_OneDay";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The handler receives only the remote host and the context.
			if (!Req_GetAchievementList_OneDay(remote, rmiContext ))
			{
				core.ShowNotImplementedRmiWarning("Req_GetAchievementList_OneDay");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_GetAchievementList_OneDay;
				a.rmiName = "Req_GetAchievementList_OneDay";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_MatchingGroup_Create as a byte, an int and a bool, read in that order.
		/// </summary>
		void ProcessReceivedMessage_Req_MatchingGroup_Create(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			byte matchingType;
			// matchingType is a single byte, so only values 0 to 255 can arrive.
			Marshaler.Read(__msg, out matchingType);
			int reqIdx;
			Marshaler.Read(__msg, out reqIdx);
			bool isQuick;
			// The bool comes last on the wire; reading it earlier would shift every later value.
			Marshaler.Read(__msg, out isQuick);
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				// For matchingType 2, reqIdx 15 and isQuick true the text is "2,15,True,", because
				// bool ToString gives "True" or "False".
				s += matchingType.ToString() + ","; 
				s += reqIdx.ToString() + ","; 
				s += isQuick.ToString() + ","; 
				NotifyCallFromStub(Common.Req_MatchingGroup_Create, "Req_MatchingGroup_Create", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_MatchingGroup_Create;
				a.rmiName = "Req_MatchingGroup_Create";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// All three decoded values go to the handler in the same order as they were read.
			if (!Req_MatchingGroup_Create(remote, rmiContext , matchingType , reqIdx , isQuick ))
			{
				core.ShowNotImplementedRmiWarning("Req_MatchingGroup_Create");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_MatchingGroup_Create;
				a.rmiName = "Req_MatchingGroup_Create";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_MatchingGroup_Create_Inquire as a byte, two ints and a bool, in that order.
		/// </summary>
		void ProcessReceivedMessage_Req_MatchingGroup_Create_Inquire(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			byte matchingType;
			Marshaler.Read(__msg, out matchingType);
			int reqIdx;
			Marshaler.Read(__msg, out reqIdx);
			int nameSeed;
			// nameSeed sits between reqIdx and isCancel on the wire, so both ints must be read
			// before the bool.
			Marshaler.Read(__msg, out nameSeed);
			bool isCancel;
			Marshaler.Read(__msg, out isCancel);
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				s += matchingType.ToString() + ","; 
				s += reqIdx.ToString() + ","; 
				s += nameSeed.ToString() + ","; 
				s += isCancel.ToString() + ","; 
				NotifyCallFromStub(Common.Req_MatchingGroup_Create_Inquire, "Req_MatchingGroup_Create_Inquire", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_MatchingGroup_Create_Inquire;
				a.rmiName = "Req_MatchingGroup_Create_Inquire";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// isCancel is forwarded as is, so whether this call acts as an inquiry or a cancel is
			// decided in the handler.
			if (!Req_MatchingGroup_Create_Inquire(remote, rmiContext , matchingType , reqIdx , nameSeed , isCancel ))
			{
				core.ShowNotImplementedRmiWarning("Req_MatchingGroup_Create_Inquire");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_MatchingGroup_Create_Inquire;
				a.rmiName = "Req_MatchingGroup_Create_Inquire";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_Matching_Cancel as a byte cancel type followed by two ints, groupId and
		/// channelNum.
		/// </summary>
		void ProcessReceivedMessage_Req_Matching_Cancel(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			byte matchingCancelType;
			// This byte is a separate cancel type, distinct from the matchingType byte read by the
			// other matching calls.
			Marshaler.Read(__msg, out matchingCancelType);
			int groupId;
			Marshaler.Read(__msg, out groupId);
			int channelNum;
			Marshaler.Read(__msg, out channelNum);
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				s += matchingCancelType.ToString() + ","; 
				s += groupId.ToString() + ","; 
				s += channelNum.ToString() + ","; 
				NotifyCallFromStub(Common.Req_Matching_Cancel, "Req_Matching_Cancel", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_Matching_Cancel;
				a.rmiName = "Req_Matching_Cancel";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// groupId and channelNum are forwarded without any check against existing groups or
			// channels.
			if (!Req_Matching_Cancel(remote, rmiContext , matchingCancelType , groupId , channelNum ))
			{
				core.ShowNotImplementedRmiWarning("Req_Matching_Cancel");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_Matching_Cancel;
				a.rmiName = "Req_Matching_Cancel";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_MatchedGame_Start_Accept, the longest payload in this set: a byte, three
		/// ints and a bool.
		/// </summary>
		void ProcessReceivedMessage_Req_MatchedGame_Start_Accept(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			byte matchingType;
			Marshaler.Read(__msg, out matchingType);
			int groupId;
			Marshaler.Read(__msg, out groupId);
			int reqIdx;
			// reqIdx and myIdx are both ints and adjacent on the wire, so mixing up their read
			// order would not fail but would silently swap them.
			Marshaler.Read(__msg, out reqIdx);
			int myIdx;
			Marshaler.Read(__msg, out myIdx);
			bool accept;
			Marshaler.Read(__msg, out accept);
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				// Five values give five comma-terminated fields, for example "1,40,2,5,False,".
				s += matchingType.ToString() + ","; 
				s += groupId.ToString() + ","; 
				s += reqIdx.ToString() + ","; 
				s += myIdx.ToString() + ","; 
				s += accept.ToString() + ","; 
				NotifyCallFromStub(Common.Req_MatchedGame_Start_Accept, "Req_MatchedGame_Start_Accept", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_MatchedGame_Start_Accept;
				a.rmiName = "Req_MatchedGame_Start_Accept";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The handler receives the five values in wire order after remote and rmiContext.
			if (!Req_MatchedGame_Start_Accept(remote, rmiContext , matchingType , groupId , reqIdx , myIdx , accept ))
			{
				core.ShowNotImplementedRmiWarning("Req_MatchedGame_Start_Accept");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_MatchedGame_Start_Accept;
				a.rmiName = "Req_MatchedGame_Start_Accept";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_MatchingRoomList, which carries no parameters.
		/// </summary>
		void ProcessReceivedMessage_Req_MatchingRoomList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				NotifyCallFromStub(Common.Req_MatchingRoomList, "Req_MatchingRoomList", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_MatchingRoomList;
				a.rmiName = "Req_MatchingRoomList";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// With no arguments, the handler's bool result is the only thing this method checks.
			if (!Req_MatchingRoomList(remote, rmiContext ))
			{
				core.ShowNotImplementedRmiWarning("Req_MatchingRoomList");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_MatchingRoomList;
				a.rmiName = "Req_MatchingRoomList";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_MatchingGroup_Info, whose single parameter is a byte matchingType.
		/// </summary>
		void ProcessReceivedMessage_Req_MatchingGroup_Info(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			byte matchingType;
			Marshaler.Read(__msg, out matchingType);
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				s += matchingType.ToString() + ","; 
				NotifyCallFromStub(Common.Req_MatchingGroup_Info, "Req_MatchingGroup_Info", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_MatchingGroup_Info;
				a.rmiName = "Req_MatchingGroup_Info";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// matchingType is forwarded unchecked within its byte range.
			if (!Req_MatchingGroup_Info(remote, rmiContext , matchingType ))
			{
				core.ShowNotImplementedRmiWarning("Req_MatchingGroup_Info");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_MatchingGroup_Info;
				a.rmiName = "Req_MatchingGroup_Info";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_AllMatching_Cancel, which carries no parameters, so the call ID alone
		/// selects the action.
		/// </summary>
		void ProcessReceivedMessage_Req_AllMatching_Cancel(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				NotifyCallFromStub(Common.Req_AllMatching_Cancel, "Req_AllMatching_Cancel", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_AllMatching_Cancel;
				a.rmiName = "Req_AllMatching_Cancel";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// No group or channel is sent, unlike Req_Matching_Cancel, so the handler must work
			// from the remote host and context alone.
			if (!Req_AllMatching_Cancel(remote, rmiContext ))
			{
				core.ShowNotImplementedRmiWarning("Req_AllMatching_Cancel");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_AllMatching_Cancel;
				a.rmiName = "Req_AllMatching_Cancel";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_GetRemainTimeFromDailyResetTime, which carries no parameters.
		/// </summary>
		void ProcessReceivedMessage_Req_GetRemainTimeFromDailyResetTime(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				NotifyCallFromStub(Common.Req_GetRemainTimeFromDailyResetTime, "Req_GetRemainTimeFromDailyResetTime", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_GetRemainTimeFromDailyResetTime;
				a.rmiName = "Req_GetRemainTimeFromDailyResetTime";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// Any reply has to be produced by the handler, because this method only dispatches the
			// call and produces nothing itself.
			if (!Req_GetRemainTimeFromDailyResetTime(remote, rmiContext ))
			{
				core.ShowNotImplementedRmiWarning("Req_GetRemainTimeFromDailyResetTime");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_GetRemainTimeFromDailyResetTime;
				a.rmiName = "Req_GetRemainTimeFromDailyResetTime";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_CheckShopMissionRewardable, which carries no parameters.
		/// </summary>
		void ProcessReceivedMessage_Req_CheckShopMissionRewardable(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				NotifyCallFromStub(Common.Req_CheckShopMissionRewardable, "Req_CheckShopMissionRewardable", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_CheckShopMissionRewardable;
				a.rmiName = "Req_CheckShopMissionRewardable";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// A false return causes only the warning, and nothing is sent back from here.
			if (!Req_CheckShopMissionRewardable(remote, rmiContext ))
			{
				core.ShowNotImplementedRmiWarning("Req_CheckShopMissionRewardable");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_CheckShopMissionRewardable;
				a.rmiName = "Req_CheckShopMissionRewardable";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_MatchingRule, whose only parameter is a byte matchingType, in the same
		/// layout as Req_MatchingGroup_Info.
		/// </summary>
		void ProcessReceivedMessage_Req_MatchingRule(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			byte matchingType;
			Marshaler.Read(__msg, out matchingType);
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				s += matchingType.ToString() + ","; 
				NotifyCallFromStub(Common.Req_MatchingRule, "Req_MatchingRule", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_MatchingRule;
				a.rmiName = "Req_MatchingRule";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The byte is passed on exactly as it was read.
			if (!Req_MatchingRule(remote, rmiContext , matchingType ))
			{
				core.ShowNotImplementedRmiWarning("Req_MatchingRule");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_MatchingRule;
				a.rmiName = "Req_MatchingRule";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_TimeKey, whose single parameter is an unsigned 64-bit ticks value.
		/// </summary>
		void ProcessReceivedMessage_Req_TimeKey(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			ulong ticks;
			// ticks is read as an unsigned 64-bit value, so its range is 0 to 18446744073709551615
			// and it cannot be negative.
			Marshaler.Read(__msg, out ticks);
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				// ulong ToString writes plain decimal digits, so a large ticks value appears in
				// full in the notify text.
				s += ticks.ToString() + ","; 
				NotifyCallFromStub(Common.Req_TimeKey, "Req_TimeKey", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_TimeKey;
				a.rmiName = "Req_TimeKey";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// ticks is forwarded unchanged, so any comparison with the server clock happens in the
			// handler.
			if (!Req_TimeKey(remote, rmiContext , ticks ))
			{
				core.ShowNotImplementedRmiWarning("Req_TimeKey");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_TimeKey;
				a.rmiName = "Req_TimeKey";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}

		/// <summary>
		/// Decodes Req_UnPaidRankRewards, which carries no parameters and follows the same context,
		/// check, notify and profiling sequence as every other method here.
		/// </summary>
		void ProcessReceivedMessage_Req_UnPaidRankRewards(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string s = "";
				NotifyCallFromStub(Common.Req_UnPaidRankRewards, "Req_UnPaidRankRewards", s);
			}
		
			if(enableStubProfiling)
			{
				BeforeRmiSummary a = new BeforeRmiSummary();
				a.rmiID = Common.Req_UnPaidRankRewards;
				a.rmiName = "Req_UnPaidRankRewards";
				a.hostID = remote;
				a.hostTag = hostTag;
				BeforeRmiInvocation(a);
			}
			long elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The handler alone decides what to do with the remote host's rewards, and this method
			// only reports whether it was implemented.
			if (!Req_UnPaidRankRewards(remote, rmiContext ))
			{
				core.ShowNotImplementedRmiWarning("Req_UnPaidRankRewards");
			}
		
			if(enableStubProfiling)
			{
				AfterRmiSummary a = new AfterRmiSummary();
				a.rmiID = Common.Req_UnPaidRankRewards;
				a.rmiName = "Req_UnPaidRankRewards";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = PreciseCurrentTime.GetTimeMs() - elapsedTimeMs;
				AfterRmiInvocation(a);
			}
		}
		}
	}
