/*
 * Decodes fifteen kinds of server-to-client remote calls for a game client and forwards each one
 * to this stub's method of the same name. Each handler follows the same sequence. It fills an
 * RmiContext from the received packet, reads the arguments from the message in a fixed order, and
 * runs PostCheckReadMessage. It can then report the call as text through NotifyCallFromStub, and
 * it can wrap the forwarded call with BeforeRmiInvocation and AfterRmiInvocation timing hooks.
 * When the forwarded method returns false, it raises ShowNotImplementedRmiWarning. The only shared
 * state read here is the enableNotifyCallFromStub and enableStubProfiling flags plus the RMI ID
 * constants, which label every notification and profiling summary.
 */
namespace GameS2C {
	public partial class Stub : Nettention.Proud.RmiStub
	{
	/// <summary>
	/// Message identifiers numbered consecutively from 27033 to 27047, in the same order as the
	/// handlers below. Each value names one message kind in notifications and profiling summaries,
	/// and it has to agree with the number the sending side writes for that call.
	/// </summary>
	private const Nettention.Proud.RmiID RmiIdSendMonsterUpdateTargetsSkillServer = (Nettention.Proud.RmiID)27033;
	private const Nettention.Proud.RmiID RmiIdSendUnitAbnormalStateServer = (Nettention.Proud.RmiID)27034;
	private const Nettention.Proud.RmiID RmiIdSendUnitDeadServer = (Nettention.Proud.RmiID)27035;
	private const Nettention.Proud.RmiID RmiIdSendUnitBuffStart = (Nettention.Proud.RmiID)27036;
	private const Nettention.Proud.RmiID RmiIdSendUnitBuffEnd = (Nettention.Proud.RmiID)27037;
	private const Nettention.Proud.RmiID RmiIdSendServerLoadComplete = (Nettention.Proud.RmiID)27038;
	private const Nettention.Proud.RmiID RmiIdResCostDatas = (Nettention.Proud.RmiID)27039;
	private const Nettention.Proud.RmiID RmiIdResItemListInInventory = (Nettention.Proud.RmiID)27040;
	private const Nettention.Proud.RmiID RmiIdSendItemListInInventorySlice = (Nettention.Proud.RmiID)27041;
	private const Nettention.Proud.RmiID RmiIdResGetPartyInfo = (Nettention.Proud.RmiID)27042;
	private const Nettention.Proud.RmiID RmiIdResGetAchievementList = (Nettention.Proud.RmiID)27043;
	private const Nettention.Proud.RmiID RmiIdSendUpdateAchievementList = (Nettention.Proud.RmiID)27044;
	private const Nettention.Proud.RmiID RmiIdResGetFriendInfo = (Nettention.Proud.RmiID)27045;
	private const Nettention.Proud.RmiID RmiIdResDungeonClearInfos = (Nettention.Proud.RmiID)27046;
	/// <summary>
	/// Last identifier in the run. A new message kind added after it would take the next free
	/// number, and none of the existing values may be reused or shifted.
	/// </summary>
	private const Nettention.Proud.RmiID RmiIdResGetMailInfoList = (Nettention.Proud.RmiID)27047;

	/// <summary>
	/// Handles the monster target-update message. Its only argument is a single
	/// Shared.MonsterEngageAttackData_UpdateTargets value, read through the project's
	/// Shared.Marshaler overload for that type.
	/// </summary>
	private void ProcessReceivedMessage_Send_Monster_UpdateTargetsSkill_Server(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		// The context copies the sender host, relay flag, host tag and the encryption and
		// compression modes from the received packet, so the called method can see how this
		// message arrived. A fresh context per call keeps one message's details out of the next.
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		Shared.MonsterEngageAttackData_UpdateTargets data;
		// Every read advances the same position in the message, so arguments must be read in
		// exactly the order the sender wrote them. Swapping two reads would decode each field from
		// the other's bytes.
		Shared.Marshaler.Read(__msg, out data);
		
		// Runs only after the last argument has been read, so the library's check sees the message
		// position with all arguments consumed. In the mail-list handler, which reads nothing, the
		// position is unchanged.
		base.core.PostCheckReadMessage(__msg, "");
		
		// Stays 0 unless profiling is on. It is read only inside the second profiling block, to
		// compute the elapsed time.
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			// The dump ends every value with a comma. A data value whose ToString returns X gives
			// "X,". The string is built only when notification is on, so ordinary calls skip the
			// formatting.
			string __s="";
			__s += data.ToString() + ",";
			NotifyCallFromStub(RmiIdSendMonsterUpdateTargetsSkillServer, "Send_Monster_UpdateTargetsSkill_Server", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			// BeforeRmiInvocation fires before the clock is read, so time spent inside that hook
			// is not counted in the elapsed time reported afterwards.
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdSendMonsterUpdateTargetsSkillServer;
			rs.rmiName = "Send_Monster_UpdateTargetsSkill_Server";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// Forwards the remote host, the filled context and the decoded arguments. The bool result
		// only decides whether the not-implemented warning is shown; it does not stop the
		// after-call profiling.
		if( !this.Send_Monster_UpdateTargetsSkill_Server((Nettention.Proud.HostID)remote, rmiContext, data) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Send_Monster_UpdateTargetsSkill_Server");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdSendMonsterUpdateTargetsSkillServer;
			rs1.rmiName = "Send_Monster_UpdateTargetsSkill_Server";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			// Elapsed milliseconds from the start reading to now. For example, a start of 5000 and
			// a current time of 5012 give 12. The span covers the forwarded call and the warning
			// path when it is taken.
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the abnormal-state message. It reads four ints (stage, instanceId, flags, turnNum)
	/// through the library marshaler, then one Shared.UnitMoveSyncData through the project
	/// marshaler, in that order.
	/// </summary>
	void ProcessReceivedMessage_Send_Unit_Abnormal_State_Server(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		int stage;
		// stage is the first field in this layout, as it is in the unit-dead message. The buff
		// messages put stage second.
		Nettention.Proud.Marshaler.Read(__msg, out stage);

		int instanceId;
		Nettention.Proud.Marshaler.Read(__msg, out instanceId);

		int flags;
		Nettention.Proud.Marshaler.Read(__msg, out flags);

		int turnNum;
		Nettention.Proud.Marshaler.Read(__msg, out turnNum);

		Shared.UnitMoveSyncData moveData;
		// The custom move-data type needs the project's Shared.Marshaler overload. The ints before
		// it use the library's built-in reader.
		Shared.Marshaler.Read(__msg, out moveData);
		
		// All five fields are consumed before this check, so the move data must be the final item
		// the sender wrote.
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			// With stage 2, instanceId 15, flags 4 and turnNum 9, the dump starts "2,15,4,9," and
			// then adds moveData's ToString and a final comma.
			__s += stage.ToString() + ",";
			__s += instanceId.ToString() + ",";
			__s += flags.ToString() + ",";
			__s += turnNum.ToString() + ",";
			__s += moveData.ToString() + ",";
			NotifyCallFromStub(RmiIdSendUnitAbnormalStateServer, "Send_Unit_Abnormal_State_Server", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdSendUnitAbnormalStateServer;
			rs.rmiName = "Send_Unit_Abnormal_State_Server";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// The argument order in this call mirrors the read order, from stage first to moveData
		// last, so a layout change has to be made in both places.
		if( !this.Send_Unit_Abnormal_State_Server((Nettention.Proud.HostID)remote, rmiContext, stage, instanceId, flags, turnNum, moveData) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Send_Unit_Abnormal_State_Server");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdSendUnitAbnormalStateServer;
			rs1.rmiName = "Send_Unit_Abnormal_State_Server";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the unit-dead message. It reads ten values in order: stage, instanceId, a
	/// UnityEngine.Vector3 position, two int direction components, the killer's instance and
	/// template ids, team flags, a Shared.DecreasedBeyondExpType value and a turn number.
	/// </summary>
	void ProcessReceivedMessage_Send_Unit_Dead_Server(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		int stage;
		Nettention.Proud.Marshaler.Read(__msg, out stage);

		int instanceId;
		Nettention.Proud.Marshaler.Read(__msg, out instanceId);

		UnityEngine.Vector3 pos;
		// Vector3 is not one of the library's built-in types, so it goes through the project's
		// Shared.Marshaler. The ints around it use the library reader.
		Shared.Marshaler.Read(__msg, out pos);

		int dirX;
		// The direction arrives as two separate ints rather than as a vector. No conversion
		// happens here, and both values reach the called method as read.
		Nettention.Proud.Marshaler.Read(__msg, out dirX);

		int dirZ;
		Nettention.Proud.Marshaler.Read(__msg, out dirZ);

		int killerInstId;
		// The killer is identified by two ints, instance then template. Both are read
		// unconditionally, whatever their values.
		Nettention.Proud.Marshaler.Read(__msg, out killerInstId);

		int killerTemplateId;
		Nettention.Proud.Marshaler.Read(__msg, out killerTemplateId);

		int teamFlags;
		Nettention.Proud.Marshaler.Read(__msg, out teamFlags);

		Shared.DecreasedBeyondExpType beyondTypeBit;
		// The enum is read through Shared.Marshaler. In the dump, its ToString gives a member
		// name, or the plain number when the value matches no named member.
		Shared.Marshaler.Read(__msg, out beyondTypeBit);

		int turnNum;
		// turnNum is the last field in this layout. In the abnormal-state message it comes before
		// the move data, so each message keeps its own order.
		Nettention.Proud.Marshaler.Read(__msg, out turnNum);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			__s += stage.ToString() + ",";
			__s += instanceId.ToString() + ",";
			// Vector3's ToString already contains commas between its components, so this dump has
			// more commas than it has fields.
			__s += pos.ToString() + ",";
			__s += dirX.ToString() + ",";
			__s += dirZ.ToString() + ",";
			__s += killerInstId.ToString() + ",";
			__s += killerTemplateId.ToString() + ",";
			__s += teamFlags.ToString() + ",";
			__s += beyondTypeBit.ToString() + ",";
			__s += turnNum.ToString() + ",";
			NotifyCallFromStub(RmiIdSendUnitDeadServer, "Send_Unit_Dead_Server", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdSendUnitDeadServer;
			rs.rmiName = "Send_Unit_Dead_Server";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// Ten decoded values are passed in read order after the host and context. Reordering the
		// reads without changing this call would hand fields to the wrong parameters.
		if( !this.Send_Unit_Dead_Server((Nettention.Proud.HostID)remote, rmiContext, stage, instanceId, pos, dirX, dirZ, killerInstId, killerTemplateId, teamFlags, beyondTypeBit, turnNum) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Send_Unit_Dead_Server");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdSendUnitDeadServer;
			rs1.rmiName = "Send_Unit_Dead_Server";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the buff-start message, which has two ints. buffId comes first and stage second, the
	/// reverse of the messages above where stage leads.
	/// </summary>
	void ProcessReceivedMessage_Send_Unit_Buff_Start(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		int buffId;
		// Reading stage first here would swap the two values silently, because both are plain ints
		// and the check that follows cannot tell them apart.
		Nettention.Proud.Marshaler.Read(__msg, out buffId);

		int stage;
		Nettention.Proud.Marshaler.Read(__msg, out stage);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			__s += buffId.ToString() + ",";
			__s += stage.ToString() + ",";
			// For buffId 40 and stage 3, the dump text is "40,3,".
			NotifyCallFromStub(RmiIdSendUnitBuffStart, "Send_Unit_Buff_Start", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdSendUnitBuffStart;
			rs.rmiName = "Send_Unit_Buff_Start";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// The called method receives buffId then stage, matching the read order.
		if( !this.Send_Unit_Buff_Start((Nettention.Proud.HostID)remote, rmiContext, buffId, stage) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Send_Unit_Buff_Start");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdSendUnitBuffStart;
			rs1.rmiName = "Send_Unit_Buff_Start";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the buff-end message. Its layout is identical to buff start (buffId, then stage).
	/// Only the RMI ID, the name strings and the called method tell the two apart.
	/// </summary>
	void ProcessReceivedMessage_Send_Unit_Buff_End(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		int buffId;
		Nettention.Proud.Marshaler.Read(__msg, out buffId);

		int stage;
		Nettention.Proud.Marshaler.Read(__msg, out stage);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			__s += buffId.ToString() + ",";
			__s += stage.ToString() + ",";
			// The ID and name here must stay the buff-end pair. Copying the buff-start values
			// would make notifications and profiling report the wrong message.
			NotifyCallFromStub(RmiIdSendUnitBuffEnd, "Send_Unit_Buff_End", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdSendUnitBuffEnd;
			rs.rmiName = "Send_Unit_Buff_End";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// When this returns false, the warning names Send_Unit_Buff_End. The name literal, the
		// notify name and both summary names should stay identical.
		if( !this.Send_Unit_Buff_End((Nettention.Proud.HostID)remote, rmiContext, buffId, stage) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Send_Unit_Buff_End");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdSendUnitBuffEnd;
			rs1.rmiName = "Send_Unit_Buff_End";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the load-complete message. It reads a Shared.HeroData through the project marshaler,
	/// then a System.Guid through the library marshaler.
	/// </summary>
	void ProcessReceivedMessage_Send_ServerLoadComplete(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		Shared.HeroData data;
		Shared.Marshaler.Read(__msg, out data);

		System.Guid uID;
		// The Guid follows the hero data in the stream, so the hero data's reader must consume
		// exactly the bytes its writer produced, or this read starts in the wrong place.
		Nettention.Proud.Marshaler.Read(__msg, out uID);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			__s += data.ToString() + ",";
			// Guid.ToString uses the standard hyphenated form of 32 hex digits, so this part of
			// the dump is 36 characters plus the trailing comma.
			__s += uID.ToString() + ",";
			NotifyCallFromStub(RmiIdSendServerLoadComplete, "Send_ServerLoadComplete", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdSendServerLoadComplete;
			rs.rmiName = "Send_ServerLoadComplete";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// The hero data and the Guid are passed in read order. The context carries the sender
		// host, which is separate from the Guid argument.
		if( !this.Send_ServerLoadComplete((Nettention.Proud.HostID)remote, rmiContext, data, uID) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Send_ServerLoadComplete");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdSendServerLoadComplete;
			rs1.rmiName = "Send_ServerLoadComplete";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the cost-data message, whose single argument is a List of Shared.CostData. The
	/// project marshaler's List overload reads the whole list, element count included.
	/// </summary>
	void ProcessReceivedMessage_Res_CostDatas(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		System.Collections.Generic.List<Shared.CostData> costDatas;
		Shared.Marshaler.Read(__msg, out costDatas);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			// List.ToString returns the type name, not the contents, so the dump shows the element
			// type but no element count or values.
			__s += costDatas.ToString() + ",";
			NotifyCallFromStub(RmiIdResCostDatas, "Res_CostDatas", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdResCostDatas;
			rs.rmiName = "Res_CostDatas";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// The list object read above is passed straight on, so the called method receives that
		// same object.
		if( !this.Res_CostDatas((Nettention.Proud.HostID)remote, rmiContext, costDatas) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Res_CostDatas");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdResCostDatas;
			rs1.rmiName = "Res_CostDatas";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the whole-inventory item list. It reads the same List of Shared.ItemData type as the
	/// slice message below, but with no count or index fields.
	/// </summary>
	void ProcessReceivedMessage_Res_ItemListInInventory(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		System.Collections.Generic.List<Shared.ItemData> itemDatas;
		Shared.Marshaler.Read(__msg, out itemDatas);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			// As with every list argument here, the dump shows only the list's type name.
			__s += itemDatas.ToString() + ",";
			NotifyCallFromStub(RmiIdResItemListInInventory, "Res_ItemListInInventory", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdResItemListInInventory;
			rs.rmiName = "Res_ItemListInInventory";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		if( !this.Res_ItemListInInventory((Nettention.Proud.HostID)remote, rmiContext, itemDatas) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Res_ItemListInInventory");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdResItemListInInventory;
			rs1.rmiName = "Res_ItemListInInventory";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles one inventory slice. It reads a List of Shared.ItemData, then three ints: curCount,
	/// totalCount and sequenceIndex. This method keeps no state between slices, so each one is
	/// decoded and delivered on its own. Any joining of slices, or comparison of curCount with
	/// totalCount, is left to the called method.
	/// </summary>
	void ProcessReceivedMessage_Send_ItemListInInventorySlice(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		System.Collections.Generic.List<Shared.ItemData> itemDatas;
		Shared.Marshaler.Read(__msg, out itemDatas);

		int curCount;
		// The three counters follow the list in the stream, so the list reader must finish exactly
		// at the end of its elements.
		Nettention.Proud.Marshaler.Read(__msg, out curCount);

		int totalCount;
		Nettention.Proud.Marshaler.Read(__msg, out totalCount);

		int sequenceIndex;
		Nettention.Proud.Marshaler.Read(__msg, out sequenceIndex);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			__s += itemDatas.ToString() + ",";
			// For counts 50 of 120 at index 1, the dump reads the list type name, then
			// "50,120,1,".
			__s += curCount.ToString() + ",";
			__s += totalCount.ToString() + ",";
			__s += sequenceIndex.ToString() + ",";
			NotifyCallFromStub(RmiIdSendItemListInInventorySlice, "Send_ItemListInInventorySlice", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdSendItemListInInventorySlice;
			rs.rmiName = "Send_ItemListInInventorySlice";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// The three ints are passed unchecked. A sequenceIndex or count outside any expected range
		// reaches the called method as read.
		if( !this.Send_ItemListInInventorySlice((Nettention.Proud.HostID)remote, rmiContext, itemDatas, curCount, totalCount, sequenceIndex) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Send_ItemListInInventorySlice");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdSendItemListInInventorySlice;
			rs1.rmiName = "Send_ItemListInInventorySlice";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the party-info reply. It reads a Shared.Error_Party code, a List of
	/// Shared.PartyMemberData, an int leaderIndex and a Shared.PartyInfoBase. All four fields are
	/// read whatever the error code says, because the layout is fixed.
	/// </summary>
	void ProcessReceivedMessage_Res_GetPartyInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		Shared.Error_Party errno;
		// The error code comes first in the stream. Reading it later would misalign the member
		// list that follows.
		Shared.Marshaler.Read(__msg, out errno);

		System.Collections.Generic.List<Shared.PartyMemberData> members;
		Shared.Marshaler.Read(__msg, out members);

		int leaderIndex;
		// leaderIndex reaches the called method exactly as read. Nothing here relates it to the
		// number of entries in members.
		Nettention.Proud.Marshaler.Read(__msg, out leaderIndex);

		Shared.PartyInfoBase info;
		Shared.Marshaler.Read(__msg, out info);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			__s += errno.ToString() + ",";
			__s += members.ToString() + ",";
			__s += leaderIndex.ToString() + ",";
			__s += info.ToString() + ",";
			NotifyCallFromStub(RmiIdResGetPartyInfo, "Res_GetPartyInfo", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdResGetPartyInfo;
			rs.rmiName = "Res_GetPartyInfo";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// The error code, members, leader index and info are passed in read order. Any decision
		// based on the error code happens in the called method.
		if( !this.Res_GetPartyInfo((Nettention.Proud.HostID)remote, rmiContext, errno, members, leaderIndex, info) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Res_GetPartyInfo");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdResGetPartyInfo;
			rs1.rmiName = "Res_GetPartyInfo";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the achievement-list reply, whose single argument is a List of
	/// Shared.AchievementData.
	/// </summary>
	void ProcessReceivedMessage_Res_GetAchievementList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		System.Collections.Generic.List<Shared.AchievementData> achievementList;
		Shared.Marshaler.Read(__msg, out achievementList);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			__s += achievementList.ToString() + ",";
			NotifyCallFromStub(RmiIdResGetAchievementList, "Res_GetAchievementList", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdResGetAchievementList;
			rs.rmiName = "Res_GetAchievementList";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// The list is passed unchanged. The return value only controls the not-implemented
		// warning.
		if( !this.Res_GetAchievementList((Nettention.Proud.HostID)remote, rmiContext, achievementList) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Res_GetAchievementList");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdResGetAchievementList;
			rs1.rmiName = "Res_GetAchievementList";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the achievement update. The argument type and read are identical to
	/// Res_GetAchievementList, and only the RMI ID, the name strings and the called method differ.
	/// </summary>
	void ProcessReceivedMessage_Send_UpdateAchievementList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		System.Collections.Generic.List<Shared.AchievementData> achievementList;
		Shared.Marshaler.Read(__msg, out achievementList);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			__s += achievementList.ToString() + ",";
			// Uses the update message's own ID and name, so tooling can tell an update apart from
			// the list reply even though the payloads look alike.
			NotifyCallFromStub(RmiIdSendUpdateAchievementList, "Send_UpdateAchievementList", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdSendUpdateAchievementList;
			rs.rmiName = "Send_UpdateAchievementList";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		if( !this.Send_UpdateAchievementList((Nettention.Proud.HostID)remote, rmiContext, achievementList) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Send_UpdateAchievementList");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdSendUpdateAchievementList;
			rs1.rmiName = "Send_UpdateAchievementList";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the friend-info reply, whose single argument is a List of Shared.FriendData read
	/// through the project marshaler.
	/// </summary>
	void ProcessReceivedMessage_Res_GetFriendInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		System.Collections.Generic.List<Shared.FriendData> friendList;
		Shared.Marshaler.Read(__msg, out friendList);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			__s += friendList.ToString() + ",";
			NotifyCallFromStub(RmiIdResGetFriendInfo, "Res_GetFriendInfo", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdResGetFriendInfo;
			rs.rmiName = "Res_GetFriendInfo";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// The decoded friend list is forwarded with the context built at the top of this method.
		if( !this.Res_GetFriendInfo((Nettention.Proud.HostID)remote, rmiContext, friendList) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Res_GetFriendInfo");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdResGetFriendInfo;
			rs1.rmiName = "Res_GetFriendInfo";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the dungeon-clear reply, whose single argument is a List of Shared.DungeonClearData.
	/// </summary>
	void ProcessReceivedMessage_Res_DungeonClearInfos(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		System.Collections.Generic.List<Shared.DungeonClearData> clearMissionInfos;
		Shared.Marshaler.Read(__msg, out clearMissionInfos);
		
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			string __s="";
			__s += clearMissionInfos.ToString() + ",";
			NotifyCallFromStub(RmiIdResDungeonClearInfos, "Res_DungeonClearInfos", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdResDungeonClearInfos;
			rs.rmiName = "Res_DungeonClearInfos";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// The list keeps its local name clearMissionInfos and is passed as the only argument after
		// the host and context.
		if( !this.Res_DungeonClearInfos((Nettention.Proud.HostID)remote, rmiContext, clearMissionInfos) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Res_DungeonClearInfos");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdResDungeonClearInfos;
			rs1.rmiName = "Res_DungeonClearInfos";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	/// <summary>
	/// Handles the mail-list reply. It reads no arguments, so PostCheckReadMessage runs straight
	/// after the context is filled.
	/// </summary>
	void ProcessReceivedMessage_Res_GetMailInfoList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		//Setting RmiContext property
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// With nothing read, the check sees the message position where it stood on entry.
		base.core.PostCheckReadMessage(__msg, "");
		
		long __fpStartTime = 0;
		
		if(enableNotifyCallFromStub)
		{
			// The dump string stays empty because there are no arguments to append.
			string __s="";
			NotifyCallFromStub(RmiIdResGetMailInfoList, "Res_GetMailInfoList", __s);
		}
		
		//Fire (*MethodDelegate -> BeforeRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary rs = new Nettention.Proud.BeforeRmiSummary();
			rs.rmiID = RmiIdResGetMailInfoList;
			rs.rmiName = "Res_GetMailInfoList";
			rs.hostID = remote;
			rs.hostTag = hostTag;
			this.BeforeRmiInvocation(rs);
			__fpStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		}
		
		// Called with only the remote host and the context, so any mail data is not carried by
		// this message's arguments.
		if( !this.Res_GetMailInfoList((Nettention.Proud.HostID)remote, rmiContext) )
		{
			// If the function returns false, it means the RMI function that was called does not exist.
			// It can happen if server and client protocol version is different.
			base.core.ShowNotImplementedRmiWarning("Res_GetMailInfoList");
		}
		//Fire (*MethodDelegate -> AfterRmiInvocationDelegate)
		if(this.enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary rs1 = new Nettention.Proud.AfterRmiSummary();
			rs1.rmiID = RmiIdResGetMailInfoList;
			rs1.rmiName = "Res_GetMailInfoList";
			rs1.hostID = remote;
			rs1.hostTag = hostTag;
			// Elapsed time here covers only the called method and the possible warning, because
			// this handler does no reading inside the timed span.
			rs1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpStartTime;
			this.AfterRmiInvocation(rs1);
		}
		
	}
	}
}
