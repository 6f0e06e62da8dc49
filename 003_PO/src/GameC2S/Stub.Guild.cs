/*
 * Unpacks incoming remote calls and hands each one to its matching Req_ handler in the partial
 * Stub class. Each ProcessReceivedMessage_ method runs the same sequence: copy the sender, relay,
 * host tag, encryption and compression details into a new RmiContext, read the arguments from the
 * message in a fixed order, run the core's post-read check, optionally report the call through
 * NotifyCallFromStub, then time the handler between Before and After profiling summaries. The
 * methods share only the core and the flags enableNotifyCallFromStub and enableStubProfiling, so
 * flipping either flag changes every handler at once.
 */
using Nettention.Proud;

namespace GameC2S
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Reads one long and forwards it to Req_JoinToGuild. The context, notification and
		/// profiling steps below are repeated almost word for word by every other method in this
		/// file, so a change to that pattern has to be made in each of them.
		/// </summary>
		private void ProcessReceivedMessage_Req_JoinToGuild(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// The context is filled only from pa and hostTag. That lets the handler see the
			// sender's host ID, whether the message was relayed, and the encrypt and compress
			// modes it arrived with, without touching the raw message.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long id;
			// Arguments must be read in the order and types the sender wrote them. Here that is a
			// single long, and reading a different type or an extra value would misalign
			// everything decoded after it.
			Marshaler.Read(__msg, out id);
			// Called only after every argument has been read, so the check sees the message after
			// decoding is finished rather than partway through it.
			base.core.PostCheckReadMessage(__msg, "");
			// When the flag is off, no text is built at all, so the string concatenation costs
			// nothing on the normal path.
			if (enableNotifyCallFromStub)
			{
				string text = "";
				// Each argument is followed by a comma, so an id of 42 produces the text "42,".
				text = text + id.ToString() + ",";
				// The same RmiID cast appears in the notification and in both profiling summaries,
				// so all three reports name the same call.
				NotifyCallFromStub((RmiID)26207, "", text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26207;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			// The start time is taken whether or not profiling is on, but it is only read back
			// inside the After summary.
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// A false return from the handler is treated as not implemented and triggers the
			// core's warning. The call is not retried, and execution still continues to the After
			// summary.
			if (!Req_JoinToGuild(remote, rmiContext, id))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26207;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				// Elapsed time covers the handler plus any not-implemented warning. For example, a
				// start of 1000 ms and an end of 1015 ms records 15.
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Same sequence as ProcessReceivedMessage_Req_JoinToGuild, but it reads one long into
		/// guildId and uses RmiID 26208 in all three reporting spots.
		/// </summary>
		private void ProcessReceivedMessage_Req_CancelGuildApply(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long guildId;
			// Only one long is read before the post-read check, so the message layout for this
			// call is a single 64-bit value.
			Marshaler.Read(__msg, out guildId);
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string text = "";
				// A guildId of 7 is reported as "7,".
				text = text + guildId.ToString() + ",";
				NotifyCallFromStub((RmiID)26208, "", text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26208;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// The handler gets guildId together with the context built above, so it can check
			// which host sent the request.
			if (!Req_CancelGuildApply(remote, rmiContext, guildId))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26208;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Reads one long, applyPlayerId, and passes it to Req_AcceptGuildApplication under RmiID
		/// 26209.
		/// </summary>
		private void ProcessReceivedMessage_Req_AcceptGuildApplication(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long applyPlayerId;
			Marshaler.Read(__msg, out applyPlayerId);
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string text = "";
				// The notification text carries only the raw id, with no argument name attached; a
				// value of 1001 is reported as "1001,".
				text = text + applyPlayerId.ToString() + ",";
				NotifyCallFromStub((RmiID)26209, "", text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26209;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// Handler dispatch follows the same rule as the other methods: a false result means
			// the core warns that the call is not implemented.
			if (!Req_AcceptGuildApplication(remote, rmiContext, applyPlayerId))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26209;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Shares its argument layout with ProcessReceivedMessage_Req_AcceptGuildApplication. Only
		/// the RmiID (26210) and the handler called are different.
		/// </summary>
		private void ProcessReceivedMessage_Req_DeclineGuildApplication(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long applyPlayerId;
			// Decoding is identical to the accept method, so the two calls cannot be told apart by
			// their payload, only by which method receives them.
			Marshaler.Read(__msg, out applyPlayerId);
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string text = "";
				text = text + applyPlayerId.ToString() + ",";
				NotifyCallFromStub((RmiID)26210, "", text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26210;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			if (!Req_DeclineGuildApplication(remote, rmiContext, applyPlayerId))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26210;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Takes no arguments, so nothing is read before the post-read check and the notification
		/// text stays empty. The handler receives only the remote host and the context.
		/// </summary>
		private void ProcessReceivedMessage_Req_AllDeclineGuildApplication(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// With no Marshaler.Read call beforehand, the post-read check sees the message exactly
			// as it arrived.
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				// The text stays empty because there are no arguments to append, unlike the
				// methods that build it with trailing commas.
				string t = "";
				NotifyCallFromStub((RmiID)26211, "", t);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26211;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// Req_AllDeclineGuildApplication receives no id, so any choice of which applications
			// it affects is left entirely to the handler.
			if (!Req_AllDeclineGuildApplication(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26211;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Reads a single string, held in a variable named text, and passes it unchanged to
		/// Req_LeaveGuild under RmiID 26212.
		/// </summary>
		private void ProcessReceivedMessage_Req_LeaveGuild(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			string text;
			// This call's payload is a string rather than the long ids read by the neighbouring
			// methods, so the sender must write a string here.
			Marshaler.Read(__msg, out text);
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string text2 = "";
				// The string is logged as it is, followed by a comma, so "bye" becomes "bye,".
				text2 = text2 + text.ToString() + ",";
				NotifyCallFromStub((RmiID)26212, "", text2);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26212;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			if (!Req_LeaveGuild(remote, rmiContext, text))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26212;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Reads one long, applyPlayerId, and forwards it to Req_ExpelGuildMember under RmiID
		/// 26213, with the usual notify and profiling wrapping.
		/// </summary>
		private void ProcessReceivedMessage_Req_ExpelGuildMember(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long applyPlayerId;
			// The target id is the only value in the payload. Any further data in the message is
			// left to the post-read check below.
			Marshaler.Read(__msg, out applyPlayerId);
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string text = "";
				text = text + applyPlayerId.ToString() + ",";
				NotifyCallFromStub((RmiID)26213, "", text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26213;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// The id goes to the handler exactly as decoded; no range or sign checks happen at
			// this layer.
			if (!Req_ExpelGuildMember(remote, rmiContext, applyPlayerId))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26213;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Like ProcessReceivedMessage_Req_AllDeclineGuildApplication, this takes no arguments. It
		/// calls Req_DisbandGuild with just the remote host and context under RmiID 26214.
		/// </summary>
		private void ProcessReceivedMessage_Req_DisbandGuild(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// No argument reads come first, so the post-read check is the first thing done with
			// the message after the context is built.
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string t = "";
				NotifyCallFromStub((RmiID)26214, "", t);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26214;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			if (!Req_DisbandGuild(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26214;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Reads a single string into text and passes it to Req_ChangeGuildNotice under RmiID
		/// 26215. Apart from the ID and handler, it has the same shape as
		/// ProcessReceivedMessage_Req_LeaveGuild.
		/// </summary>
		private void ProcessReceivedMessage_Req_ChangeGuildNotice(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			string text;
			// The string is passed on exactly as decoded; no length or content checks happen
			// before the handler.
			Marshaler.Read(__msg, out text);
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string text2 = "";
				text2 = text2 + text.ToString() + ",";
				NotifyCallFromStub((RmiID)26215, "", text2);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26215;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			if (!Req_ChangeGuildNotice(remote, rmiContext, text))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26215;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// The only method here with three arguments. It reads a bool, an int and a string, and
		/// passes them to Req_ChangeGuildInfomation in that same order under RmiID 26216.
		/// </summary>
		private void ProcessReceivedMessage_Req_ChangeGuildInfomation(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			bool isRecruit;
			// The read order bool, int, string must match the order the sender wrote them.
			// Swapping any two would decode the wrong bytes into every later value.
			Marshaler.Read(__msg, out isRecruit);
			int reqLv;
			Marshaler.Read(__msg, out reqLv);
			string text;
			Marshaler.Read(__msg, out text);
			// The post-read check runs once, after all three reads, not after each one.
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string text2 = "";
				// Values are joined in read order, each followed by a comma. For example, true, 30
				// and "hi" produce "True,30,hi,", because bool.ToString gives "True".
				text2 = text2 + isRecruit.ToString() + ",";
				text2 = text2 + reqLv.ToString() + ",";
				text2 = text2 + text.ToString() + ",";
				NotifyCallFromStub((RmiID)26216, "", text2);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26216;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// The argument order in this call matches the read order, so isRecruit, reqLv and text
			// reach the handler in the order they were decoded.
			if (!Req_ChangeGuildInfomation(remote, rmiContext, isRecruit, reqLv, text))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26216;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Reads a string and then a long, and passes both to Req_TurnOverGuildMaster under RmiID
		/// 26217.
		/// </summary>
		private void ProcessReceivedMessage_Req_TurnOverGuildMaster(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			string newMasterNick;
			// The nickname string is decoded before the long id. Reversing these two reads would
			// try to decode string bytes as a number.
			Marshaler.Read(__msg, out newMasterNick);
			long applyPlayerId;
			Marshaler.Read(__msg, out applyPlayerId);
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string text = "";
				// The notification lists the nickname first and the id second, for example
				// "Ann,55,", matching the read order.
				text = text + newMasterNick.ToString() + ",";
				text = text + applyPlayerId.ToString() + ",";
				NotifyCallFromStub((RmiID)26217, "", text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26217;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			if (!Req_TurnOverGuildMaster(remote, rmiContext, newMasterNick, applyPlayerId))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26217;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Reads one long, applyPlayerId, and forwards it to Req_ChangeGuildAdmin under RmiID
		/// 26218. Its layout matches the accept, decline and expel methods.
		/// </summary>
		private void ProcessReceivedMessage_Req_ChangeGuildAdmin(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long applyPlayerId;
			Marshaler.Read(__msg, out applyPlayerId);
			// The single-long payload is checked here before any notification or profiling takes
			// place.
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string text = "";
				text = text + applyPlayerId.ToString() + ",";
				NotifyCallFromStub((RmiID)26218, "", text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26218;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			if (!Req_ChangeGuildAdmin(remote, rmiContext, applyPlayerId))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26218;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Takes no arguments and calls Req_GetMyGuildNewsList with only the remote host and
		/// context, under RmiID 26219.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetMyGuildNewsList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string t = "";
				NotifyCallFromStub((RmiID)26219, "", t);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26219;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// Any reply data is produced by the handler, not here. This method only decodes the
			// request and reports on the call.
			if (!Req_GetMyGuildNewsList(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26219;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Takes no arguments and calls Req_GetActivedGuildSkill under RmiID 26220, following the
		/// same empty-payload sequence as the disband and news-list methods.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetActivedGuildSkill(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string t = "";
				NotifyCallFromStub((RmiID)26220, "", t);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26220;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			if (!Req_GetActivedGuildSkill(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26220;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Reads one int, skillKey, and passes it to Req_ActiveGuildSkill under RmiID 26221.
		/// </summary>
		private void ProcessReceivedMessage_Req_ActiveGuildSkill(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int skillKey;
			// skillKey is read as a 32-bit int, unlike the 64-bit ids read by several methods
			// above. The sender must write an int here for the message to decode correctly.
			Marshaler.Read(__msg, out skillKey);
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string text = "";
				// A skillKey of 12 is reported as "12,".
				text = text + skillKey.ToString() + ",";
				NotifyCallFromStub((RmiID)26221, "", text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26221;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			if (!Req_ActiveGuildSkill(remote, rmiContext, skillKey))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26221;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Takes no arguments and calls Req_GetMyGuildDonateInfo under RmiID 26222, so the only
		/// input the handler has is the context built from pa.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetMyGuildDonateInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string t = "";
				NotifyCallFromStub((RmiID)26222, "", t);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26222;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			if (!Req_GetMyGuildDonateInfo(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26222;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				AfterRmiInvocation(afterRmiSummary);
			}
		}

		/// <summary>
		/// Reads one int, moneyTier, and passes it to Req_DonateGuild under RmiID 26223. This is
		/// the last handler in this file.
		/// </summary>
		private void ProcessReceivedMessage_Req_DonateGuild(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int moneyTier;
			// moneyTier is decoded as a 32-bit int and handed on with no range check at this
			// layer.
			Marshaler.Read(__msg, out moneyTier);
			base.core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				string text = "";
				// A moneyTier of 3 is reported as "3,".
				text = text + moneyTier.ToString() + ",";
				NotifyCallFromStub((RmiID)26223, "", text);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)26223;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// The handler receives the decoded tier exactly as read; a false return leads to the
			// same not-implemented warning as every other method here.
			if (!Req_DonateGuild(remote, rmiContext, moneyTier))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)26223;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs;
				// The After summary is sent only when profiling is enabled, even though the start
				// time was taken unconditionally before the handler ran.
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	}
}
