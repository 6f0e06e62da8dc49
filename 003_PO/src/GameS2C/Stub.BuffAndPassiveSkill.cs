/*
 * Decodes incoming remote calls about raid-boss phases, hero portal moves, passive skills and
 * buffs, and passes each one to a handler method of the same name on this Stub. Every
 * ProcessReceivedMessage method follows the same sequence. It copies the receive metadata into a
 * fresh RmiContext and reads the arguments from the message in a fixed order. It then runs the
 * post-read check, optionally reports the call with its arguments as text, and optionally records
 * a before-summary. Finally it calls the handler while timing it, and optionally records an
 * after-summary with the elapsed milliseconds. Within one method, the notify call and both
 * profiling summaries use the same literal RmiID, so all three reports of a call agree. A handler
 * that returns false leads to a not-implemented warning through core.
 */
using System.Collections.Generic;
using Nettention.Proud;

namespace GameS2C
{
public partial class Stub : Nettention.Proud.RmiStub
{
	/// <summary>
	/// Handles RmiID 27171, whose payload is an int boss phase followed by a byte trigger unit
	/// group. The read order has to match the order the sender wrote them, because the message is
	/// consumed sequentially and the two reads have different sizes.
	/// </summary>
	private void ProcessReceivedMessage_Send_RaidBoss_ChangePhase(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// Each call builds its own context from the received message's sender ID, relay flag,
		// encryption mode and compression mode, plus the hostTag passed to this method. The
		// handler receives this context together with the decoded arguments.
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		int bossPhase;
		Nettention.Proud.Marshaler.Read(__msg, out bossPhase);
		byte triggerUnitGroup;
		Nettention.Proud.Marshaler.Read(__msg, out triggerUnitGroup);
		// Called after the last argument is read and before any notification, profiling hook or
		// handler runs.
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			// Each argument becomes text followed by a comma. For example, bossPhase 3 and
			// triggerUnitGroup 7 give "3,7,". The string is built only when call notification is
			// enabled, so it costs nothing otherwise.
			string parameters = "";
			parameters += bossPhase.ToString() + ",";
			parameters += triggerUnitGroup.ToString() + ",";
			NotifyCallFromStub((RmiID)27171, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27171;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		// startTime is taken after BeforeRmiInvocation, so the measured time covers only the
		// handler call and not the profiling hook. It is read even when profiling is off.
		long startTime = PreciseCurrentTime.GetTimeMs();
		// A false return makes the stub warn through core, and the after-summary is still recorded
		// when profiling is on. An exception from the handler propagates out of this method and
		// skips the after-summary.
		if (!Send_RaidBoss_ChangePhase(remote, ctx, bossPhase, triggerUnitGroup))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27171;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			// Elapsed time is the difference of two millisecond readings. A start of 1000 and an
			// end of 1004 give 4.
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27172, whose payload is two ints: boss phase, then AI type. Both have the same
	/// type, so swapping the two reads would not fail to decode. It would silently hand each value
	/// to the other parameter.
	/// </summary>
	private void ProcessReceivedMessage_Send_RaidBoss_Dragon_Howling(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		int bossPhase;
		Nettention.Proud.Marshaler.Read(__msg, out bossPhase);
		int aiType;
		Nettention.Proud.Marshaler.Read(__msg, out aiType);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			// With bossPhase 2 and aiType 5, the notification string is "2,5,".
			parameters += bossPhase.ToString() + ",";
			parameters += aiType.ToString() + ",";
			NotifyCallFromStub((RmiID)27172, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27172;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		// The handler gets the remote host, the context, and both ints in the order they were
		// read.
		if (!Send_RaidBoss_Dragon_Howling(remote, ctx, bossPhase, aiType))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27172;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27173, the widest payload here. It carries a Shared.Error_MoveZone value, a
	/// Shared.PortalType, a Vector3 position, a byte zone index and an int portal index. The three
	/// game types are decoded through Shared.Marshaler, while the byte and int use the library's
	/// own marshaler. All five reads must stay in the sender's write order.
	/// </summary>
	private void ProcessReceivedMessage_Res_MoveHeroPortal(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		Shared.Error_MoveZone errorTrigger;
		Shared.Marshaler.Read(__msg, out errorTrigger);
		Shared.PortalType currentPortalType;
		Shared.Marshaler.Read(__msg, out currentPortalType);
		UnityEngine.Vector3 currentPos;
		Shared.Marshaler.Read(__msg, out currentPos);
		byte zoneIdx;
		Nettention.Proud.Marshaler.Read(__msg, out zoneIdx);
		int portalIdx;
		Nettention.Proud.Marshaler.Read(__msg, out portalIdx);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			// Five values produce five comma-terminated entries in the same order as the reads.
			string parameters = "";
			parameters += errorTrigger.ToString() + ",";
			parameters += currentPortalType.ToString() + ",";
			parameters += currentPos.ToString() + ",";
			parameters += zoneIdx.ToString() + ",";
			parameters += portalIdx.ToString() + ",";
			NotifyCallFromStub((RmiID)27173, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27173;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		// Arguments reach the handler in exactly the order they were decoded, after the context.
		if (!Res_MoveHeroPortal(remote, ctx, errorTrigger, currentPortalType, currentPos, zoneIdx, portalIdx))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27173;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27174. The payload is an int error index followed by a list of
	/// Shared.PassiveData, and the whole list is decoded by one Shared.Marshaler call.
	/// </summary>
	private void ProcessReceivedMessage_Res_SetPassiveSkills(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		int errorIndex;
		Nettention.Proud.Marshaler.Read(__msg, out errorIndex);
		List<Shared.PassiveData> passiveSkills;
		Shared.Marshaler.Read(__msg, out passiveSkills);
		// The check runs only after the list has been fully read, because the list is the last
		// field.
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			parameters += errorIndex.ToString() + ",";
			parameters += passiveSkills.ToString() + ",";
			NotifyCallFromStub((RmiID)27174, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27174;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		// The decoded list object is handed to the handler directly.
		if (!Res_SetPassiveSkills(remote, ctx, errorIndex, passiveSkills))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27174;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27175. It has the same layout as 27174, an int followed by a
	/// Shared.PassiveData list, but here the leading int is a hero index. The two messages are told
	/// apart by their RmiID, not by their content.
	/// </summary>
	private void ProcessReceivedMessage_Send_UpdatePassiveSkills(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		int heroIndex;
		Nettention.Proud.Marshaler.Read(__msg, out heroIndex);
		List<Shared.PassiveData> passiveSkills;
		Shared.Marshaler.Read(__msg, out passiveSkills);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			// The hero index comes first in the text, matching the read and call order.
			parameters += heroIndex.ToString() + ",";
			parameters += passiveSkills.ToString() + ",";
			NotifyCallFromStub((RmiID)27175, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27175;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		if (!Send_UpdatePassiveSkills(remote, ctx, heroIndex, passiveSkills))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27175;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27176, whose payload is two ints: error index, then hero index. As with 27172,
	/// swapping the reads would exchange the values without any decoding failure.
	/// </summary>
	private void ProcessReceivedMessage_Res_ResetPassiveSkills(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		int errorIndex;
		Nettention.Proud.Marshaler.Read(__msg, out errorIndex);
		int heroIndex;
		Nettention.Proud.Marshaler.Read(__msg, out heroIndex);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			// An error index of 0 and a hero index of 12 give "0,12,".
			parameters += errorIndex.ToString() + ",";
			parameters += heroIndex.ToString() + ",";
			NotifyCallFromStub((RmiID)27176, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27176;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		if (!Res_ResetPassiveSkills(remote, ctx, errorIndex, heroIndex))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27176;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27177, the smallest payload in this group, a single int result flag.
	/// </summary>
	private void ProcessReceivedMessage_Res_PassiveSkillLevelUp(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		int resultFlag;
		Nettention.Proud.Marshaler.Read(__msg, out resultFlag);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			// With resultFlag 1, the string is "1,".
			string parameters = "";
			parameters += resultFlag.ToString() + ",";
			NotifyCallFromStub((RmiID)27177, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27177;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		// Only the remote host, the context and the one flag are passed on.
		if (!Res_PassiveSkillLevelUp(remote, ctx, resultFlag))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27177;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27178, whose payload is an int cash flag followed by an int result flag. The
	/// reads must keep this order, because both are ints and nothing in the data distinguishes
	/// them.
	/// </summary>
	private void ProcessReceivedMessage_Res_PurchasePassiveSkillPoint(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		int cashFlag;
		Nettention.Proud.Marshaler.Read(__msg, out cashFlag);
		int resultFlag;
		Nettention.Proud.Marshaler.Read(__msg, out resultFlag);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			parameters += cashFlag.ToString() + ",";
			parameters += resultFlag.ToString() + ",";
			NotifyCallFromStub((RmiID)27178, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27178;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		// The cash flag is passed before the result flag, mirroring the decode order.
		if (!Res_PurchasePassiveSkillPoint(remote, ctx, cashFlag, resultFlag))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27178;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27179, which carries a single Shared.BuffList decoded by Shared.Marshaler.
	/// Unlike the ToAREA variant, it has no leading index.
	/// </summary>
	private void ProcessReceivedMessage_Send_BuffList_ToME(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		Shared.BuffList buffList;
		Shared.Marshaler.Read(__msg, out buffList);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			// The whole buff list is rendered through its own ToString as one entry.
			parameters += buffList.ToString() + ",";
			NotifyCallFromStub((RmiID)27179, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27179;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		if (!Send_BuffList_ToME(remote, ctx, buffList))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27179;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27180. It is the ToAREA form of 27179: an int responserIdx is read first, then
	/// the Shared.BuffList. Each ToAREA handler in this group puts responserIdx before its buff
	/// payload, and each ToME handler carries the buff payload alone.
	/// </summary>
	private void ProcessReceivedMessage_Send_BuffList_ToAREA(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		int responserIdx;
		Nettention.Proud.Marshaler.Read(__msg, out responserIdx);
		Shared.BuffList buffList;
		Shared.Marshaler.Read(__msg, out buffList);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			parameters += responserIdx.ToString() + ",";
			parameters += buffList.ToString() + ",";
			NotifyCallFromStub((RmiID)27180, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27180;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		// responserIdx reaches the handler ahead of the list, as it was decoded.
		if (!Send_BuffList_ToAREA(remote, ctx, responserIdx, buffList))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27180;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27181, which carries a single Shared.BuffData with no index.
	/// </summary>
	private void ProcessReceivedMessage_Send_AddBuff_ToME(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		Shared.BuffData buff;
		Shared.Marshaler.Read(__msg, out buff);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			// The buff is rendered through its own ToString as a single entry.
			parameters += buff.ToString() + ",";
			NotifyCallFromStub((RmiID)27181, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27181;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		if (!Send_AddBuff_ToME(remote, ctx, buff))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27181;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27182, the ToAREA form of 27181: an int responserIdx, then a Shared.BuffData.
	/// The int must be read before the buff, because the buff's decoding starts where the int ends.
	/// </summary>
	private void ProcessReceivedMessage_Send_AddBuff_ToAREA(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		int responserIdx;
		Nettention.Proud.Marshaler.Read(__msg, out responserIdx);
		Shared.BuffData buff;
		Shared.Marshaler.Read(__msg, out buff);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			parameters += responserIdx.ToString() + ",";
			parameters += buff.ToString() + ",";
			NotifyCallFromStub((RmiID)27182, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27182;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		// The handler gets responserIdx and the buff in the read order.
		if (!Send_AddBuff_ToAREA(remote, ctx, responserIdx, buff))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27182;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27183, which has the same payload as 27181, one Shared.BuffData. Only the
	/// RmiID and the handler called differ.
	/// </summary>
	private void ProcessReceivedMessage_Send_RemoveBuff_ToME(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		Shared.BuffData buff;
		Shared.Marshaler.Read(__msg, out buff);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			parameters += buff.ToString() + ",";
			NotifyCallFromStub((RmiID)27183, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27183;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		// A false return here produces the same not-implemented warning as in every other handler
		// in this group.
		if (!Send_RemoveBuff_ToME(remote, ctx, buff))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27183;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27184, which has the same layout as 27182: an int responserIdx, then a
	/// Shared.BuffData.
	/// </summary>
	private void ProcessReceivedMessage_Send_RemoveBuff_ToAREA(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		int responserIdx;
		Nettention.Proud.Marshaler.Read(__msg, out responserIdx);
		Shared.BuffData buff;
		Shared.Marshaler.Read(__msg, out buff);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			parameters += responserIdx.ToString() + ",";
			// With responserIdx 4, the string starts with "4," and is followed by the buff's text
			// and a trailing comma.
			parameters += buff.ToString() + ",";
			NotifyCallFromStub((RmiID)27184, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27184;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		if (!Send_RemoveBuff_ToAREA(remote, ctx, responserIdx, buff))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27184;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27185, which also carries a single Shared.BuffData. It is read and passed on
	/// exactly as in 27181 and 27183.
	/// </summary>
	private void ProcessReceivedMessage_Send_UpdateBuff_ToME(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		Shared.BuffData buff;
		Shared.Marshaler.Read(__msg, out buff);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			parameters += buff.ToString() + ",";
			NotifyCallFromStub((RmiID)27185, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27185;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		// The buff decoded above is passed to the handler unchanged.
		if (!Send_UpdateBuff_ToME(remote, ctx, buff))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27185;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handles RmiID 27186, which has the same layout as the other ToAREA buff messages: an int
	/// responserIdx, then a Shared.BuffData.
	/// </summary>
	private void ProcessReceivedMessage_Send_UpdateBuff_ToAREA(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;

		int responserIdx;
		Nettention.Proud.Marshaler.Read(__msg, out responserIdx);
		Shared.BuffData buff;
		Shared.Marshaler.Read(__msg, out buff);
		core.PostCheckReadMessage(__msg, "");

		if (enableNotifyCallFromStub)
		{
			string parameters = "";
			parameters += responserIdx.ToString() + ",";
			parameters += buff.ToString() + ",";
			NotifyCallFromStub((RmiID)27186, "", parameters);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary before = new BeforeRmiSummary();
			before.rmiID = (RmiID)27186;
			before.rmiName = "";
			before.hostID = remote;
			before.hostTag = hostTag;
			BeforeRmiInvocation(before);
		}
		long startTime = PreciseCurrentTime.GetTimeMs();
		// As in every handler here, the timed span starts after the before-summary and ends before
		// the after-summary is built.
		if (!Send_UpdateBuff_ToAREA(remote, ctx, responserIdx, buff))
			core.ShowNotImplementedRmiWarning("");
		if (enableStubProfiling)
		{
			AfterRmiSummary after = new AfterRmiSummary();
			after.rmiID = (RmiID)27186;
			after.rmiName = "";
			after.hostID = remote;
			after.hostTag = hostTag;
			// The after-summary repeats the RmiID, remote host and hostTag of the before-summary,
			// so profiling can pair them.
			after.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
			AfterRmiInvocation(after);
		}
	}
}
}
