/*
 * Decodes incoming matching-related messages into typed arguments and passes them to overridable
 * handler methods on the stub. Each ProcessReceivedMessage_ method follows the same path. It
 * builds an RmiContext from the received message, reads its parameters in a fixed order and calls
 * core.PostCheckReadMessage. It can then emit a trace line, a before-profiling summary, the
 * handler call itself and an after-profiling summary. The methods share only the
 * enableNotifyCallFromStub and enableStubProfiling flags and the core object. A handler that
 * returns false produces a not-implemented warning instead of an error.
 */
using System.Collections.Generic;
using Nettention.Proud;

namespace GameS2C
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Decodes a Shared.ClientExpelReason followed by a string, then hands both to
		/// Send_ExpelErrorCode along with the sender's context.
		/// </summary>
		void ProcessReceivedMessage_Send_ExpelErrorCode(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// A fresh context is built for every message, so handlers never see another call's
			// values. Sender ID, relay flag, host tag, encryption mode and compression mode are
			// all copied from the incoming message arguments.
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			// Fields are read in the exact order they sit in the payload. Shared types go through
			// Shared.Marshaler, and primitives and strings go through the unqualified Marshaler.
			// Swapping two reads would shift every later field and hand the handler wrong values.
			Shared.ClientExpelReason reason;
			Shared.Marshaler.Read(__msg, out reason);

			string description;
			Marshaler.Read(__msg, out description);

			// Called only after every parameter has been read. It gets the fully qualified handler
			// name, so whatever it reports is tied to this message.
			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Send_ExpelErrorCode");

			if (enableNotifyCallFromStub)
			{
				// The trace text is built only when tracing is on. It appends each argument's
				// ToString followed by a comma, so two arguments give "reason,description," with a
				// trailing comma.
				string __text = "";
				__text = __text + reason.ToString() +","+ description.ToString() +",";
				// The same numeric ID is used for the trace and both profiling summaries of this
				// message, which lets the three records be matched.
				NotifyCallFromStub((RmiID)27402, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27402;
				__stat.rmiName = "Send_ExpelErrorCode";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			// The start time is taken even when profiling is off. It is read again only inside the
			// after-profiling block.
			long __fpt = PreciseCurrentTime.GetTimeMs();
			// A false return means the handler did not take the message. The only effect is a
			// warning; the message is neither retried nor rejected.
			if (!Send_ExpelErrorCode(remote, __ctx,reason, description)) {
				core.ShowNotImplementedRmiWarning("Send_ExpelErrorCode");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27402;
				__stat.rmiName = "Send_ExpelErrorCode";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				// Elapsed time covers the handler call and, on a false return, the warning as
				// well. A start of 1000 ms and an end of 1012 ms records 12.
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Carries a single list of Shared.AchievementData, which Shared.Marshaler decodes as a
		/// whole before the handler sees it.
		/// </summary>
		void ProcessReceivedMessage_Res_GetAchievementList_OneDay(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			List<Shared.AchievementData > achievementList;
			Shared.Marshaler.Read(__msg, out achievementList);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Res_GetAchievementList_OneDay");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				// For a List, ToString yields the list's type name rather than its elements, so
				// the trace only records that a list arrived.
				__text = __text + achievementList.ToString() +",";
				NotifyCallFromStub((RmiID)27403, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27403;
				__stat.rmiName = "Res_GetAchievementList_OneDay";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			// The decoded list is passed straight through; this method does not check it for
			// emptiness or size.
			if (!Res_GetAchievementList_OneDay(remote, __ctx,achievementList)) {
				core.ShowNotImplementedRmiWarning("Res_GetAchievementList_OneDay");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27403;
				__stat.rmiName = "Res_GetAchievementList_OneDay";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Reads ePType as a byte, nSGID as an int, then a Shared.Error_GroupMatching. The payload
		/// has the same shape as Res_MatchingGroup_Create_Inquire but uses its own ID and handler.
		/// </summary>
		void ProcessReceivedMessage_Res_MatchingGroup_Create(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			// The byte comes first in the payload, so it must be read before the int. Reading the
			// int first would consume the wrong bytes.
			byte ePType;
			Marshaler.Read(__msg, out ePType);

			int nSGID;
			Marshaler.Read(__msg, out nSGID);

			Shared.Error_GroupMatching eError;
			Shared.Marshaler.Read(__msg, out eError);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Res_MatchingGroup_Create");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				// With ePType 2 and nSGID 42, the trace begins "2,42," and ends with the error
				// value's text and a trailing comma.
				__text = __text + ePType.ToString() +","+ nSGID.ToString() +","+ eError.ToString() +",";
				NotifyCallFromStub((RmiID)27404, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27404;
				__stat.rmiName = "Res_MatchingGroup_Create";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			if (!Res_MatchingGroup_Create(remote, __ctx,ePType, nSGID, eError)) {
				core.ShowNotImplementedRmiWarning("Res_MatchingGroup_Create");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27404;
				__stat.rmiName = "Res_MatchingGroup_Create";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Reads four values, ePType, nUID, UGID and inGameCreate, and passes them to the handler
		/// in that same order.
		/// </summary>
		void ProcessReceivedMessage_Send_MatchingGroup_Create(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			byte ePType;
			Marshaler.Read(__msg, out ePType);

			int nUID;
			Marshaler.Read(__msg, out nUID);

			int UGID;
			Marshaler.Read(__msg, out UGID);

			bool inGameCreate;
			Marshaler.Read(__msg, out inGameCreate);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Send_MatchingGroup_Create");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				// Because bool.ToString gives "True" or "False", ePType 2, nUID 7, UGID 9 and
				// inGameCreate true produce "2,7,9,True,".
				__text = __text + ePType.ToString() +","+ nUID.ToString() +","+ UGID.ToString() +","+ inGameCreate.ToString() +",";
				NotifyCallFromStub((RmiID)27405, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27405;
				__stat.rmiName = "Send_MatchingGroup_Create";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			if (!Send_MatchingGroup_Create(remote, __ctx,ePType, nUID, UGID, inGameCreate)) {
				core.ShowNotImplementedRmiWarning("Send_MatchingGroup_Create");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27405;
				__stat.rmiName = "Send_MatchingGroup_Create";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Extends the Send_MatchingGroup_Create layout with two more bytes, maxGroupUserCount and
		/// charIndex, placed between UGID and inGameCreate.
		/// </summary>
		void ProcessReceivedMessage_Send_MatchingGroup_CreateInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			byte ePType;
			Marshaler.Read(__msg, out ePType);

			int nUID;
			Marshaler.Read(__msg, out nUID);

			int UGID;
			Marshaler.Read(__msg, out UGID);

			// These two bytes sit in the middle of the payload, so this message cannot be decoded
			// with the Send_MatchingGroup_Create read order.
			byte maxGroupUserCount;
			Marshaler.Read(__msg, out maxGroupUserCount);

			byte charIndex;
			Marshaler.Read(__msg, out charIndex);

			bool inGameCreate;
			Marshaler.Read(__msg, out inGameCreate);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Send_MatchingGroup_CreateInfo");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				// Six values give six comma-terminated fields; for example 1, 7, 9, 4, 0 and false
				// yield "1,7,9,4,0,False,".
				__text = __text + ePType.ToString() +","+ nUID.ToString() +","+ UGID.ToString() +","+ maxGroupUserCount.ToString() +","+ charIndex.ToString() +","+ inGameCreate.ToString() +",";
				NotifyCallFromStub((RmiID)27406, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27406;
				__stat.rmiName = "Send_MatchingGroup_CreateInfo";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			if (!Send_MatchingGroup_CreateInfo(remote, __ctx,ePType, nUID, UGID, maxGroupUserCount, charIndex, inGameCreate)) {
				core.ShowNotImplementedRmiWarning("Send_MatchingGroup_CreateInfo");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27406;
				__stat.rmiName = "Send_MatchingGroup_CreateInfo";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Has the same read order as Res_MatchingGroup_Create (byte, int, then error enum) but is
		/// routed to its own handler and ID.
		/// </summary>
		void ProcessReceivedMessage_Res_MatchingGroup_Create_Inquire(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			byte ePType;
			Marshaler.Read(__msg, out ePType);

			int nSGID;
			Marshaler.Read(__msg, out nSGID);

			Shared.Error_GroupMatching eError;
			Shared.Marshaler.Read(__msg, out eError);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Res_MatchingGroup_Create_Inquire");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				__text = __text + ePType.ToString() +","+ nSGID.ToString() +","+ eError.ToString() +",";
				NotifyCallFromStub((RmiID)27407, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27407;
				__stat.rmiName = "Res_MatchingGroup_Create_Inquire";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			if (!Res_MatchingGroup_Create_Inquire(remote, __ctx,ePType, nSGID, eError)) {
				core.ShowNotImplementedRmiWarning("Res_MatchingGroup_Create_Inquire");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27407;
				__stat.rmiName = "Res_MatchingGroup_Create_Inquire";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Reads ePType, hostUID, an error value, a separate count and then a list of
		/// Shared.MatchGroupMemberInfo, and forwards all five.
		/// </summary>
		void ProcessReceivedMessage_Send_MatchingGroup_Info(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			byte ePType;
			Marshaler.Read(__msg, out ePType);

			int hostUID;
			Marshaler.Read(__msg, out hostUID);

			Shared.Error_GroupMatching eErr;
			Shared.Marshaler.Read(__msg, out eErr);

			// The count is read as its own int and passed through unchanged. Nothing here compares
			// it with the length of hostGroupMemberList, so the handler receives both as sent.
			int hostGuestListCnt;
			Marshaler.Read(__msg, out hostGuestListCnt);

			List<Shared.MatchGroupMemberInfo > hostGroupMemberList;
			Shared.Marshaler.Read(__msg, out hostGroupMemberList);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Send_MatchingGroup_Info");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				// The list contributes only its type name to the trace, while the count appears as
				// a number.
				__text = __text + ePType.ToString() +","+ hostUID.ToString() +","+ eErr.ToString() +","+ hostGuestListCnt.ToString() +","+ hostGroupMemberList.ToString() +",";
				NotifyCallFromStub((RmiID)27408, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27408;
				__stat.rmiName = "Send_MatchingGroup_Info";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			if (!Send_MatchingGroup_Info(remote, __ctx,ePType, hostUID, eErr, hostGuestListCnt, hostGroupMemberList)) {
				core.ShowNotImplementedRmiWarning("Send_MatchingGroup_Info");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27408;
				__stat.rmiName = "Send_MatchingGroup_Info";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Reads ePType, nUID, the two int identifiers nSGID and nMGID, and finally bInGame.
		/// </summary>
		void ProcessReceivedMessage_Send_MatchedGame_Start_Inquire(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			byte ePType;
			Marshaler.Read(__msg, out ePType);

			int nUID;
			Marshaler.Read(__msg, out nUID);

			// nSGID and nMGID are both ints, so swapping their reads would decode without error
			// but silently exchange the two values.
			int nSGID;
			Marshaler.Read(__msg, out nSGID);

			int nMGID;
			Marshaler.Read(__msg, out nMGID);

			bool bInGame;
			Marshaler.Read(__msg, out bInGame);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Send_MatchedGame_Start_Inquire");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				// With 1, 7, 42, 99 and true, the trace becomes "1,7,42,99,True,".
				__text = __text + ePType.ToString() +","+ nUID.ToString() +","+ nSGID.ToString() +","+ nMGID.ToString() +","+ bInGame.ToString() +",";
				NotifyCallFromStub((RmiID)27409, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27409;
				__stat.rmiName = "Send_MatchedGame_Start_Inquire";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			if (!Send_MatchedGame_Start_Inquire(remote, __ctx,ePType, nUID, nSGID, nMGID, bInGame)) {
				core.ShowNotImplementedRmiWarning("Send_MatchedGame_Start_Inquire");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27409;
				__stat.rmiName = "Send_MatchedGame_Start_Inquire";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// The payload is only a Shared.Error_GroupMatching, so the handler gets the context and
		/// that single value.
		/// </summary>
		void ProcessReceivedMessage_Res_MatchedGame_Start_Accept(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			Shared.Error_GroupMatching eError;
			Shared.Marshaler.Read(__msg, out eError);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Res_MatchedGame_Start_Accept");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				// One field gives a one-field trace, such as the error's text followed by a comma.
				__text = __text + eError.ToString() +",";
				NotifyCallFromStub((RmiID)27410, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27410;
				__stat.rmiName = "Res_MatchedGame_Start_Accept";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			if (!Res_MatchedGame_Start_Accept(remote, __ctx,eError)) {
				core.ShowNotImplementedRmiWarning("Res_MatchedGame_Start_Accept");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27410;
				__stat.rmiName = "Res_MatchedGame_Start_Accept";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Reads ePType, nUID, nSGID and then the error value. The group identifier here is nSGID,
		/// whereas Send_Matching_Cancel carries UGID.
		/// </summary>
		void ProcessReceivedMessage_Res_Matching_Cancel(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			byte ePType;
			Marshaler.Read(__msg, out ePType);

			int nUID;
			Marshaler.Read(__msg, out nUID);

			int nSGID;
			Marshaler.Read(__msg, out nSGID);

			Shared.Error_GroupMatching eError;
			Shared.Marshaler.Read(__msg, out eError);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Res_Matching_Cancel");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				// Four fields give four comma-terminated parts, for example "1,7,42," followed by
				// the error text and a comma.
				__text = __text + ePType.ToString() +","+ nUID.ToString() +","+ nSGID.ToString() +","+ eError.ToString() +",";
				NotifyCallFromStub((RmiID)27411, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27411;
				__stat.rmiName = "Res_Matching_Cancel";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			if (!Res_Matching_Cancel(remote, __ctx,ePType, nUID, nSGID, eError)) {
				core.ShowNotImplementedRmiWarning("Res_Matching_Cancel");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27411;
				__stat.rmiName = "Res_Matching_Cancel";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Reads an int page followed by a list of Shared.MatchingRoomData. This is the same layout
		/// as Res_MatchingRoomList, but with a different ID and handler.
		/// </summary>
		void ProcessReceivedMessage_Send_MatchingRoomList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			// The page number precedes the list in the payload, so it has to be read first.
			int page;
			Marshaler.Read(__msg, out page);

			List<Shared.MatchingRoomData > roomList;
			Shared.Marshaler.Read(__msg, out roomList);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Send_MatchingRoomList");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				__text = __text + page.ToString() +","+ roomList.ToString() +",";
				NotifyCallFromStub((RmiID)27412, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27412;
				__stat.rmiName = "Send_MatchingRoomList";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			// Page and list go to the handler as decoded, with no range check on page and no size
			// check on the list.
			if (!Send_MatchingRoomList(remote, __ctx,page, roomList)) {
				core.ShowNotImplementedRmiWarning("Send_MatchingRoomList");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27412;
				__stat.rmiName = "Send_MatchingRoomList";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Decodes the same page-and-list layout as Send_MatchingRoomList, but is counted and
		/// traced under its own ID and name.
		/// </summary>
		void ProcessReceivedMessage_Res_MatchingRoomList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int page;
			Marshaler.Read(__msg, out page);

			List<Shared.MatchingRoomData > roomList;
			Shared.Marshaler.Read(__msg, out roomList);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Res_MatchingRoomList");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				// The trace shows the page number and then only the list's type name, for example
				// "3," followed by that name and a comma.
				__text = __text + page.ToString() +","+ roomList.ToString() +",";
				NotifyCallFromStub((RmiID)27413, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27413;
				__stat.rmiName = "Res_MatchingRoomList";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			if (!Res_MatchingRoomList(remote, __ctx,page, roomList)) {
				core.ShowNotImplementedRmiWarning("Res_MatchingRoomList");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27413;
				__stat.rmiName = "Res_MatchingRoomList";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Reads ePType, nUID and UGID, then a single Shared.MatchGroupMemberInfo instead of the
		/// list used by Send_MatchingGroup_Info.
		/// </summary>
		void ProcessReceivedMessage_Send_Matching_Cancel(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			byte ePType;
			Marshaler.Read(__msg, out ePType);

			int nUID;
			Marshaler.Read(__msg, out nUID);

			int UGID;
			Marshaler.Read(__msg, out UGID);

			// A single member record is decoded by Shared.Marshaler; its trace text depends on
			// that type's ToString.
			Shared.MatchGroupMemberInfo userInfo;
			Shared.Marshaler.Read(__msg, out userInfo);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Send_Matching_Cancel");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				__text = __text + ePType.ToString() +","+ nUID.ToString() +","+ UGID.ToString() +","+ userInfo.ToString() +",";
				NotifyCallFromStub((RmiID)27414, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27414;
				__stat.rmiName = "Send_Matching_Cancel";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			// The member record is forwarded as the last argument, matching the order in which it
			// was read.
			if (!Send_Matching_Cancel(remote, __ctx,ePType, nUID, UGID, userInfo)) {
				core.ShowNotImplementedRmiWarning("Send_Matching_Cancel");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27414;
				__stat.rmiName = "Send_Matching_Cancel";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
		/// <summary>
		/// Reads the error value before ePType, which reverses the order used by the other messages
		/// that carry both.
		/// </summary>
		void ProcessReceivedMessage_Send_MatchingRemovedRoom(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			// The error comes first in this payload, so reading ePType first would decode both
			// values from the wrong bytes.
			Shared.Error_GroupMatching eErr;
			Shared.Marshaler.Read(__msg, out eErr);

			byte ePType;
			Marshaler.Read(__msg, out ePType);

			this.core.PostCheckReadMessage(__msg, "GameS2C.Stub.Send_MatchingRemovedRoom");

			if (enableNotifyCallFromStub)
			{
				string __text = "";
				// Trace fields follow the read order, error text first and ePType second, each
				// followed by a comma.
				__text = __text + eErr.ToString() +","+ ePType.ToString() +",";
				NotifyCallFromStub((RmiID)27415, "", __text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary __stat = new BeforeRmiSummary();
				__stat.rmiID = (RmiID)27415;
				__stat.rmiName = "Send_MatchingRemovedRoom";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}
			long __fpt = PreciseCurrentTime.GetTimeMs();
			// Handler arguments follow the same order as the reads, error value first and ePType
			// second.
			if (!Send_MatchingRemovedRoom(remote, __ctx,eErr, ePType)) {
				core.ShowNotImplementedRmiWarning("Send_MatchingRemovedRoom");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary __stat = new AfterRmiSummary();
				__stat.rmiID = (RmiID)27415;
				__stat.rmiName = "Send_MatchingRemovedRoom";
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = PreciseCurrentTime.GetTimeMs() - __fpt;
				AfterRmiInvocation(__stat);
			}
		}
	}
};
