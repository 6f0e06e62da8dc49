/*
 * Unpacks a set of incoming client-to-server remote calls and hands each one to its matching
 * handler method. Every private method here follows the same fixed sequence: it builds an
 * RmiContext from the receive metadata, reads the arguments from the message, runs the post-read
 * check, and optionally logs the call. It then optionally records a before-profiling summary,
 * times the handler call, warns if the handler returns false, and optionally records an
 * after-profiling summary. Eight methods carry hero skill start data as a player ID, a network ID
 * and one Shared payload type. The other seven take a character ID, a guild name, guild creation
 * fields or nothing. The shared flags enableNotifyCallFromStub and enableStubProfiling gate the
 * optional steps for all of them.
 */
using System;
using Nettention.Proud;
namespace GameC2S
{
	/// <summary>generated stub class of GameC2S - Stub</summary>
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Receives one message for the full hero skill start variant. __msg is read from, pa
		/// supplies how the message arrived, and hostTag and remote are passed through to the
		/// context, the profiling summaries and the handler.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSkillStartData_Full(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The context is filled from the receive metadata before any argument is read, so the
			// handler sees the sender, relay flag, host tag and transport modes of this exact
			// message.
			RmiContext __rmiContext = new RmiContext();
			// sentFrom comes from pa while the profiling summaries and the handler's first
			// argument use the remote parameter, so this method carries two host IDs.
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			// The encryption and compression modes are copied as they arrived, which lets the
			// handler inspect them through the context rather than through pa.
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Variable Declaration
			uint __playerID;
			// Unlike the character ID in the location request, which is a signed long, the network
			// ID here is an unsigned 64-bit value.
			ulong __NetworkID;
			Shared.HeroSkillStartData_Full __Data;

			// Demarshaling....
			Marshaler.Read(__msg, out __playerID);
			// Arguments are read in sequence from the message, so the reads must stay in the order
			// the sender wrote them: player ID, then network ID, then payload. Swapping two reads
			// would assign bytes to the wrong fields.
			Marshaler.Read(__msg, out __NetworkID);
			// The payload goes through Shared.Marshaler, not the Marshaler used for the two
			// primitive fields, so its layout is set by that shared reader.
			Shared.Marshaler.Read(__msg, out __Data);
			// The post-read check runs only after the last field has been read, so it sees the
			// message position after the whole argument list.
			core.PostCheckReadMessage(__msg, "");

			// The variable is declared here but assigned only after the notify and
			// before-profiling hooks, so time spent in logging is not counted in the measured
			// handler time.
			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				// Each value is followed by a comma, including the last one. For example, player
				// ID 7 and network ID 42 give "7,42," and then the payload's ToString text with
				// its own trailing comma.
				log_str = log_str + __playerID.ToString() + ",";
				log_str = log_str + __NetworkID.ToString() + ",";
				log_str = log_str + __Data.ToString() + ",";
				// The RmiID passed here is the same value used in both profiling summaries of this
				// method; the three uses must stay equal for log and profile records to line up.
				NotifyCallFromStub((RmiID)26192, "", log_str);
			}
			if(enableStubProfiling) {
				// A new summary object is created on each call when profiling is on, so nothing is
				// shared between calls.
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26192;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			// The clock is read unconditionally, even with profiling off, because the same value
			// is used only if the after-summary is built.
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The handler returns a bool. False triggers only a warning; execution still falls
			// through to the after-profiling step, and the result is not otherwise kept.
			if (!Sync_HeroSkillStartData_Full(remote, __rmiContext , __playerID, __NetworkID, __Data) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26192;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				// Elapsed time is the later clock reading minus the earlier one, in milliseconds,
				// and covers the handler plus any warning call. For example, start 1000 and end
				// 1012 give 12.
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Sync_HeroSkillStartData_AniIndex(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The AniIndex variant repeats the Full sequence exactly; only the payload type and
			// the RmiID differ.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Variable Declaration
			uint __playerID;
			ulong __NetworkID;
			// This payload type decides how many bytes Shared.Marshaler consumes for this message,
			// so it must match the type the sender marshaled for this call.
			Shared.HeroSkillStartData_AniIndex __Data;

			// Demarshaling....
			Marshaler.Read(__msg, out __playerID);
			Marshaler.Read(__msg, out __NetworkID);
			Shared.Marshaler.Read(__msg, out __Data);
			// As in every method, the check follows the final read and comes before any hook or
			// handler runs.
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				log_str = log_str + __playerID.ToString() + ",";
				log_str = log_str + __NetworkID.ToString() + ",";
				log_str = log_str + __Data.ToString() + ",";
				// The ID is one higher than the Full variant's. The eight skill start variants use
				// consecutive IDs from 26192 to 26199.
				NotifyCallFromStub((RmiID)26193, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26193;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The handler receives the remote host, the context and the three decoded values in
			// that order.
			if (!Sync_HeroSkillStartData_AniIndex(remote, __rmiContext , __playerID, __NetworkID, __Data) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26193;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Sync_HeroSkillStartData_Direction(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The Direction variant has the same context setup, read order and hook sequence as
			// the previous two.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Variable Declaration
			uint __playerID;
			ulong __NetworkID;
			// Only this declaration and the handler differ from the other skill start variants;
			// the primitive header fields are identical.
			Shared.HeroSkillStartData_Direction __Data;

			// Demarshaling....
			Marshaler.Read(__msg, out __playerID);
			Marshaler.Read(__msg, out __NetworkID);
			Shared.Marshaler.Read(__msg, out __Data);
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				log_str = log_str + __playerID.ToString() + ",";
				log_str = log_str + __NetworkID.ToString() + ",";
				log_str = log_str + __Data.ToString() + ",";
				// Logging is built only when the notify flag is set, so the string concatenation
				// cost is skipped otherwise.
				NotifyCallFromStub((RmiID)26194, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26194;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			// Timing starts after the before-profiling hook, so the cost of that hook is not part
			// of the reported elapsed time.
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			if (!Sync_HeroSkillStartData_Direction(remote, __rmiContext , __playerID, __NetworkID, __Data) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26194;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Sync_HeroSkillStartData_StackCnt(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The StackCnt variant follows the same pattern; the player and network ID reads
			// precede the payload here as in every skill start variant.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Variable Declaration
			uint __playerID;
			ulong __NetworkID;
			Shared.HeroSkillStartData_StackCnt __Data;

			// Demarshaling....
			Marshaler.Read(__msg, out __playerID);
			Marshaler.Read(__msg, out __NetworkID);
			// The payload is read last, after both fixed-size header fields.
			Shared.Marshaler.Read(__msg, out __Data);
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				log_str = log_str + __playerID.ToString() + ",";
				log_str = log_str + __NetworkID.ToString() + ",";
				log_str = log_str + __Data.ToString() + ",";
				NotifyCallFromStub((RmiID)26195, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26195;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			if (!Sync_HeroSkillStartData_StackCnt(remote, __rmiContext , __playerID, __NetworkID, __Data) )
			{
				// The warning gets the same empty-name argument used by every method in this file.
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26195;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Sync_HeroSkillStartData_AniIndex_Direction(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The AniIndex_Direction variant combines two payload aspects in one type but keeps
			// the same three-field message layout.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Variable Declaration
			uint __playerID;
			ulong __NetworkID;
			Shared.HeroSkillStartData_AniIndex_Direction __Data;

			// Demarshaling....
			Marshaler.Read(__msg, out __playerID);
			Marshaler.Read(__msg, out __NetworkID);
			// The combined payload is read in one call, so its field order is set by
			// Shared.Marshaler, not by this method.
			Shared.Marshaler.Read(__msg, out __Data);
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				log_str = log_str + __playerID.ToString() + ",";
				log_str = log_str + __NetworkID.ToString() + ",";
				log_str = log_str + __Data.ToString() + ",";
				NotifyCallFromStub((RmiID)26196, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26196;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The handler name matches the payload type; changing one without the other would
			// route data to a handler expecting a different structure.
			if (!Sync_HeroSkillStartData_AniIndex_Direction(remote, __rmiContext , __playerID, __NetworkID, __Data) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26196;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Sync_HeroSkillStartData_AniIndex_StackCnt(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The AniIndex_StackCnt variant, with the same context and hook sequence.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Variable Declaration
			uint __playerID;
			ulong __NetworkID;
			Shared.HeroSkillStartData_AniIndex_StackCnt __Data;

			// Demarshaling....
			Marshaler.Read(__msg, out __playerID);
			Marshaler.Read(__msg, out __NetworkID);
			Shared.Marshaler.Read(__msg, out __Data);
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				log_str = log_str + __playerID.ToString() + ",";
				log_str = log_str + __NetworkID.ToString() + ",";
				log_str = log_str + __Data.ToString() + ",";
				// The notify log and both summaries use the same ID; the code keeps them in step
				// by repeating the literal three times.
				NotifyCallFromStub((RmiID)26197, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26197;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// If this handler returns false the warning is shown, and the after-summary still
			// records the full elapsed time.
			if (!Sync_HeroSkillStartData_AniIndex_StackCnt(remote, __rmiContext , __playerID, __NetworkID, __Data) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26197;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Sync_HeroSkillStartData_Direction_StackCnt(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The Direction_StackCnt variant, the last combined payload form before the Simple
			// one.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Variable Declaration
			uint __playerID;
			ulong __NetworkID;
			Shared.HeroSkillStartData_Direction_StackCnt __Data;

			// Demarshaling....
			Marshaler.Read(__msg, out __playerID);
			Marshaler.Read(__msg, out __NetworkID);
			// The payload type here is the combination of the Direction and StackCnt forms handled
			// separately above.
			Shared.Marshaler.Read(__msg, out __Data);
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				log_str = log_str + __playerID.ToString() + ",";
				log_str = log_str + __NetworkID.ToString() + ",";
				log_str = log_str + __Data.ToString() + ",";
				NotifyCallFromStub((RmiID)26198, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26198;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// Handler call inside the timed span; with profiling off, the time taken still serves
			// no purpose beyond this method.
			if (!Sync_HeroSkillStartData_Direction_StackCnt(remote, __rmiContext , __playerID, __NetworkID, __Data) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26198;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Sync_HeroSkillStartData_Simple(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The Simple variant keeps the same player ID and network ID header as the richer
			// variants; only the payload type changes.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Variable Declaration
			uint __playerID;
			ulong __NetworkID;
			Shared.HeroSkillStartData_Simple __Data;

			// Demarshaling....
			Marshaler.Read(__msg, out __playerID);
			Marshaler.Read(__msg, out __NetworkID);
			Shared.Marshaler.Read(__msg, out __Data);
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				log_str = log_str + __playerID.ToString() + ",";
				log_str = log_str + __NetworkID.ToString() + ",";
				log_str = log_str + __Data.ToString() + ",";
				// This is the highest skill start ID; the location request below continues the
				// sequence at 26200.
				NotifyCallFromStub((RmiID)26199, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26199;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// Same call shape as all the skill start handlers: remote, context, player ID, network
			// ID and payload.
			if (!Sync_HeroSkillStartData_Simple(remote, __rmiContext , __playerID, __NetworkID, __Data) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26199;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Send_ReqOtherCharacterLocationInfo(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The location request carries a single argument; the context and hook sequence are
			// unchanged.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Variable Declaration
			long __characterID;

			// Demarshaling....
			Marshaler.Read(__msg, out __characterID);
			// With one field, the post-read check follows immediately after reading the character
			// ID.
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				// The log holds just the character ID and a trailing comma; for example, ID 5
				// gives "5,".
				log_str = log_str + __characterID.ToString() + ",";
				NotifyCallFromStub((RmiID)26200, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26200;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The handler gets only the remote host, the context and the character ID.
			if (!Send_ReqOtherCharacterLocationInfo(remote, __rmiContext , __characterID) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26200;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Req_GetMyGuildInfo(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The guild info request carries no arguments, so no fields are read and no variables
			// are declared.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Demarshaling....
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				// With no arguments the log string is passed on empty, but the notify hook is
				// still called with this method's ID.
				NotifyCallFromStub((RmiID)26201, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26201;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The handler receives only the remote host and the context.
			if (!Req_GetMyGuildInfo(remote, __rmiContext ) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26201;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Req_GetRecommendGuildList(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The recommended guild list request is another argument-free call, with the same hook
			// and timing sequence as the guild info request.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Demarshaling....
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				// Empty log string, as in each of the four argument-free methods.
				NotifyCallFromStub((RmiID)26202, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26202;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// A false return here also triggers the warning, even though there is no data to
			// misread.
			if (!Req_GetRecommendGuildList(remote, __rmiContext ) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26202;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Req_SearchGuild(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The guild search request reads a single string argument before running the usual
			// hooks.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Variable Declaration
			string __GuildName;

			// Demarshaling....
			Marshaler.Read(__msg, out __GuildName);
			// The check follows the one string read, so it runs after the string has been read in
			// full.
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				// The name goes into the log followed by a comma, so a name of "Alpha" gives
				// "Alpha,".
				log_str = log_str + __GuildName.ToString() + ",";
				NotifyCallFromStub((RmiID)26203, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26203;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The handler receives the decoded guild name as the only value argument.
			if (!Req_SearchGuild(remote, __rmiContext , __GuildName) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26203;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Req_GetMyGuildMemberList(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The member list request carries no arguments and follows the same sequence as the
			// other empty requests.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Demarshaling....
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				NotifyCallFromStub((RmiID)26204, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26204;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// Only remote and the context reach the handler.
			if (!Req_GetMyGuildMemberList(remote, __rmiContext ) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26204;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Req_GetMyGuildApplicantList(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// The applicant list request is the last of the four argument-free guild calls.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Demarshaling....
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				// The ID continues the consecutive sequence; guild creation below uses the next
				// value, 26206.
				NotifyCallFromStub((RmiID)26205, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26205;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// Same invocation shape as the other argument-free handlers.
			if (!Req_GetMyGuildApplicantList(remote, __rmiContext ) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26205;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}	private void ProcessReceivedMessage_Req_CreateGuild(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
		{
			// Guild creation carries three arguments: a name and two integer icon indexes.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Variable Declaration
			string __name;
			int __iconIndex;
			// The second index is read as a separate int after the first; the two share a type, so
			// swapping their reads would still parse but would swap the values.
			int __expeditionIconIndex;

			// Demarshaling....
			Marshaler.Read(__msg, out __name);
			// Read order is name, icon index, expedition icon index, and must match the sender's
			// write order.
			Marshaler.Read(__msg, out __iconIndex);
			Marshaler.Read(__msg, out __expeditionIconIndex);
			// The check runs after the third field, the last one in this message.
			core.PostCheckReadMessage(__msg, "");

			long __elapsedTimeMs;
			if(enableNotifyCallFromStub) {
				string log_str = "";
				log_str = log_str + __name.ToString() + ",";
				log_str = log_str + __iconIndex.ToString() + ",";
				// With name "G", icon 3 and expedition icon 4, the log string becomes "G,3,4,".
				log_str = log_str + __expeditionIconIndex.ToString() + ",";
				NotifyCallFromStub((RmiID)26206, "", log_str);
			}
			if(enableStubProfiling) {
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26206;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			__elapsedTimeMs = PreciseCurrentTime.GetTimeMs();
			// The handler receives the three values in the order they were read.
			if (!Req_CreateGuild(remote, __rmiContext , __name, __iconIndex, __expeditionIconIndex) )
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling) {
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26206;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeMs;
				// The after-summary closes the profiling pair opened before the handler call; its
				// elapsed time covers only the handler and any warning.
				AfterRmiInvocation(afterRmiSummary);
			}
		}	}
}
