/*
 * Turns incoming client-to-server messages into calls on the Stub's handler methods, with one
 * dispatcher per remote call. Each dispatcher copies the sender, relay, encryption and compression
 * details from the received packet into a new RmiContext. It then reads the call's arguments from
 * the message in a fixed order and calls PostCheckReadMessage. Two optional hooks follow, each
 * gated by a stub flag: a notification carrying the arguments as comma-joined text, and a
 * before/after profiling pair that times the handler. The handler's bool result decides whether
 * the core shows its not-implemented warning, and the call IDs run consecutively from 26224 to
 * 26240.
 */
using Nettention.Proud;
using GameC2S;

namespace GameC2S
{
public partial class Stub : Nettention.Proud.RmiStub
{
/// <summary>
/// Dispatches call 26224, which carries no arguments, so the handler receives only the sender's
/// HostID and the context built below.
/// </summary>
void ProcessReceivedMessage_Req_LevelUpGuild(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	// A fresh context is built for every message, so no value from one call carries into the next;
	// the handler receives it as its second argument.
	RmiContext rmiContext = new RmiContext();
	// sentFrom is taken from the packet, while the remote parameter is passed separately to the
	// handler and to both profiling summaries.
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	
	// Nothing is read before this call because the request has no parameters. In dispatchers that
	// take arguments, the call comes after the last Marshaler.Read, so it sees the message only
	// once every field has been consumed.
	core.PostCheckReadMessage(__msg, "");
	// The value starts at zero and gets a real time only after the before-hook, so the measured
	// span leaves out the notification and BeforeRmiInvocation.
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		// With no arguments, the text passed along stays empty, unlike dispatchers such as the
		// emblem one that append each value.
		NotifyCallFromStub((Nettention.Proud.RmiID)26224,"",_comma);
	}

	// The before and after summaries test the same flag, so for a given message both run or
	// neither does, unless the flag changes while the handler runs.
	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26224;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	// The timestamp is taken just before the handler. For example, 5000 ms here and 5008 ms when
	// the after-summary is built gives an elapsedTime of 8.
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// A false return from the handler triggers the warning. A true return goes straight on to the
	// after-hook.
	if(!Req_LevelUpGuild(remote, rmiContext))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26224;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		// When the handler returned false, the elapsed time also includes
		// ShowNotImplementedRmiWarning, because the clock is read only after that step.
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26225 with two Int32 arguments, emblemId and then emblemColor, which reach the
/// handler in the same order after the context.
/// </summary>
void ProcessReceivedMessage_Req_ChangeGuildEmblem(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	// Reads must follow the order in which the sender wrote the fields. Swapping these two reads
	// would hand the color to the handler as the id and the id as the color, and since both are
	// Int32, nothing in the types would catch it.
	System.Int32 emblemId;
	Marshaler.Read(__msg, out emblemId );
	System.Int32 emblemColor;
	Marshaler.Read(__msg, out emblemColor );

	// This call comes after both reads, so the message is checked with both emblem fields
	// consumed.
	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		// Each value is appended with a trailing comma, so emblemId 3 and emblemColor 7 produce
		// the text "3,7," for the notification.
		_comma+= emblemId.ToString()+",";
		_comma+= emblemColor.ToString()+",";
		NotifyCallFromStub((Nettention.Proud.RmiID)26225,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26225;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// The handler receives the two values exactly as read, with no range check here; any negative
	// or out-of-range Int32 is passed through unchanged.
	if(!Req_ChangeGuildEmblem(remote, rmiContext, emblemId, emblemColor))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26225;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26226, another argument-free request that follows the same context, check, hook
/// and warning steps as the guild level-up dispatcher.
/// </summary>
void ProcessReceivedMessage_Req_GetEventMissionInfo(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	
	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		NotifyCallFromStub((Nettention.Proud.RmiID)26226,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26226;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// Only remote and the context are passed, so any further detail must come from the context's
	// sender, relay and mode fields.
	if(!Req_GetEventMissionInfo(remote, rmiContext))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26226;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26227, the one with the most arguments here: an Int32 followed by three Byte
/// values.
/// </summary>
void ProcessReceivedMessage_Req_GetEventMissionReward(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	// Fields are read in the order evnetId, reqType, reqType2, reqCloner, and the handler receives
	// them in that same order after the context. Any change to the sender's layout must change
	// these four reads together.
	System.Int32 evnetId;
	Marshaler.Read(__msg, out evnetId );
	System.Byte reqType;
	Marshaler.Read(__msg, out reqType );
	System.Byte reqType2;
	Marshaler.Read(__msg, out reqType2 );
	System.Byte reqCloner;
	Marshaler.Read(__msg, out reqCloner );

	// The check runs only after all four fields have been read, so it sees the message with the
	// full set of arguments consumed.
	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		// For evnetId 1001 and bytes 2, 0 and 1, the text becomes "1001,2,0,1,"; bytes print as
		// plain decimal numbers from 0 to 255.
		_comma+= evnetId.ToString()+",";
		_comma+= reqType.ToString()+",";
		_comma+= reqType2.ToString()+",";
		_comma+= reqCloner.ToString()+",";
		NotifyCallFromStub((Nettention.Proud.RmiID)26227,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26227;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// All three Byte values are passed as read. The handler is the first place any range or
	// combination rule on them could apply.
	if(!Req_GetEventMissionReward(remote, rmiContext, evnetId, reqType, reqType2, reqCloner))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26227;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26228 with no arguments and the same hook sequence as the other argument-free
/// dispatchers.
/// </summary>
void ProcessReceivedMessage_Req_GetEventHotTimeBuffInfo(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	
	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		NotifyCallFromStub((Nettention.Proud.RmiID)26228,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26228;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// A false return here logs the not-implemented warning under this dispatcher's call rather
	// than failing the message.
	if(!Req_GetEventHotTimeBuffInfo(remote, rmiContext))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26228;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26229, which has no arguments. It shares its steps with the 26228 dispatcher
/// above and differs only in the ID and the handler it calls.
/// </summary>
void ProcessReceivedMessage_Req_GetEventOfflineReward(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	
	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		NotifyCallFromStub((Nettention.Proud.RmiID)26229,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26229;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	if(!Req_GetEventOfflineReward(remote, rmiContext))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26229;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26230 with a single Int32, read under the same name evnetId as in the mission
/// reward dispatcher, though here it is the only field.
/// </summary>
void ProcessReceivedMessage_Req_ReceiveEventOfflineReward(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	System.Int32 evnetId;
	Marshaler.Read(__msg, out evnetId );

	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		// With one argument the text holds a single value, so an evnetId of 42 produces "42,".
		_comma+= evnetId.ToString()+",";
		NotifyCallFromStub((Nettention.Proud.RmiID)26230,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26230;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// The id is passed unchanged after remote and the context, which is the same position it takes
	// in the mission reward handler call.
	if(!Req_ReceiveEventOfflineReward(remote, rmiContext, evnetId))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26230;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26231. No fields are read from the message, so the handler gets only remote and
/// the context.
/// </summary>
void ProcessReceivedMessage_Req_UseChangeCustomizingItem(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	
	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		NotifyCallFromStub((Nettention.Proud.RmiID)26231,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26231;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// Because nothing is read, any arguments the sender appended would still be in the message
	// when PostCheckReadMessage runs above.
	if(!Req_UseChangeCustomizingItem(remote, rmiContext))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26231;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26232 with no arguments, using the shared context, check, notify, profile and
/// warning sequence.
/// </summary>
void ProcessReceivedMessage_Req_GetEventAttendInfos(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	
	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		NotifyCallFromStub((Nettention.Proud.RmiID)26232,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26232;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	if(!Req_GetEventAttendInfos(remote, rmiContext))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26232;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26233 with one Byte, typeId, so the value the handler sees is limited to the
/// range 0 to 255.
/// </summary>
void ProcessReceivedMessage_Req_ReceiveEventAttendReward(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	System.Byte typeId;
	Marshaler.Read(__msg, out typeId );

	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		// A typeId of 5 produces the notification text "5,".
		_comma+= typeId.ToString()+",";
		NotifyCallFromStub((Nettention.Proud.RmiID)26233,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26233;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	if(!Req_ReceiveEventAttendReward(remote, rmiContext, typeId))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26233;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26234, which has no arguments.
/// </summary>
void ProcessReceivedMessage_Req_GetEventConnectedTimeInfo(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	
	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		NotifyCallFromStub((Nettention.Proud.RmiID)26234,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26234;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// As in every dispatcher here, the elapsed time in the after-summary covers this handler call
	// and any warning it triggers.
	if(!Req_GetEventConnectedTimeInfo(remote, rmiContext))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26234;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26235, which has no arguments and follows the same step order as 26234.
/// </summary>
void ProcessReceivedMessage_Req_ReceiveConnectedTimeReward(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	
	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		NotifyCallFromStub((Nettention.Proud.RmiID)26235,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26235;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// The handler receives no reward identifier from the message; it has only remote and the
	// context to work from.
	if(!Req_ReceiveConnectedTimeReward(remote, rmiContext))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26235;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26236 with one UInt64, synchronizedTime. Because the type is unsigned and
/// 64-bit, the value ranges from 0 to 18446744073709551615 and its text never carries a minus sign.
/// </summary>
void ProcessReceivedMessage_Send_Ping(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	System.UInt64 synchronizedTime;
	// The value is read as UInt64, so the sender must write an unsigned 64-bit field in this
	// position for the read to line up.
	Marshaler.Read(__msg, out synchronizedTime );

	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		// A synchronizedTime of 123456 produces the text "123456,".
		_comma+= synchronizedTime.ToString()+",";
		NotifyCallFromStub((Nettention.Proud.RmiID)26236,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26236;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// The value goes to Send_Ping exactly as read; nothing here compares it with the local
	// PreciseCurrentTime clock used for profiling.
	if(!Send_Ping(remote, rmiContext, synchronizedTime))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26236;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26237, which has no arguments.
/// </summary>
void ProcessReceivedMessage_Req_DeathMatch_MyInfo(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	
	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		NotifyCallFromStub((Nettention.Proud.RmiID)26237,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26237;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// Only remote and the context reach the handler, the same as for the other argument-free
	// dispatchers.
	if(!Req_DeathMatch_MyInfo(remote, rmiContext))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26237;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26238 with two Int32 values, rankType and then page, passed to the handler in
/// that order.
/// </summary>
void ProcessReceivedMessage_Req_DeathMatch_RankPage(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	// Here rankType is read as Int32, while the SearchStep dispatcher reads a field of the same
	// name as Byte; each dispatcher must match its own sender's layout.
	System.Int32 rankType;
	Marshaler.Read(__msg, out rankType );
	System.Int32 page;
	Marshaler.Read(__msg, out page );

	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		_comma+= rankType.ToString()+",";
		// A rankType of 1 and a page of 3 produce "1,3,". Negative pages are passed on as read,
		// because nothing here checks the range.
		_comma+= page.ToString()+",";
		NotifyCallFromStub((Nettention.Proud.RmiID)26238,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26238;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	if(!Req_DeathMatch_RankPage(remote, rmiContext, rankType, page))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26238;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26239 with one Byte, rankType, so this value is limited to 0 to 255, unlike the
/// Int32 of the same name in the rank-page dispatcher.
/// </summary>
void ProcessReceivedMessage_Req_DeathMatch_SearchStep(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	System.Byte rankType;
	Marshaler.Read(__msg, out rankType );

	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		// A rankType of 2 produces "2,", the same form as the other single-argument notifications.
		_comma+= rankType.ToString()+",";
		NotifyCallFromStub((Nettention.Proud.RmiID)26239,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26239;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	if(!Req_DeathMatch_SearchStep(remote, rmiContext, rankType))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26239;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
/// <summary>
/// Dispatches call 26240, the highest ID in this set. It takes no arguments and ends the run that
/// starts at 26224.
/// </summary>
void ProcessReceivedMessage_Req_TOC_MyInfo(Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
{
	RmiContext rmiContext = new RmiContext();
	rmiContext.sentFrom = pa.RemoteHostID;
	rmiContext.relayed = pa.IsRelayed;
	rmiContext.hostTag = hostTag;
	rmiContext.encryptMode = pa.EncryptMode;
	rmiContext.compressMode = pa.CompressMode;
	
	core.PostCheckReadMessage(__msg, "");
	long __beginTime = 0;
	if(enableNotifyCallFromStub)
	{
		System.String _comma = "";
		NotifyCallFromStub((Nettention.Proud.RmiID)26240,"",_comma);
	}

	if(enableStubProfiling)
	{
		BeforeRmiSummary __prof = new BeforeRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26240;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		BeforeRmiInvocation(__prof);
	}
	__beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

	// The handler receives only remote and the context, and its bool result is the only thing that
	// decides whether the warning is shown.
	if(!Req_TOC_MyInfo(remote, rmiContext))
		core.ShowNotImplementedRmiWarning("");

	if(enableStubProfiling)
	{
		AfterRmiSummary __prof = new AfterRmiSummary();
		__prof.rmiID = (Nettention.Proud.RmiID)26240;
		__prof.rmiName = "";
		__prof.hostID = remote;
		__prof.hostTag = hostTag;
		__prof.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __beginTime;
		AfterRmiInvocation(__prof);
	}
}
};
}
