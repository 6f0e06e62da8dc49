/*
 * Receives incoming remote calls in the ChatC2S namespace and hands each one to an application
 * handler. It reads the RmiID at the front of a received message and picks one of seventeen
 * private ProcessReceivedMessage_ methods. Each of these builds an RmiContext from the message
 * metadata and reads the parameters in a fixed order. It then optionally reports the call and its
 * timing, and invokes a public delegate field that the application is expected to replace. If the
 * ID is not recognised, the read offset is rewound and false is returned so the message stays
 * unconsumed.
 */
using Nettention.Proud;
namespace ChatC2S 
{
/// <summary>
/// Each remote call is a set of four members: a private ProcessReceivedMessage_X that unpacks the
/// call, a delegate type XDelegate, a name constant RmiName_X, and a public field X. The field
/// holds a handler that returns false until the application assigns its own. The stub keeps no
/// per-call state beyond these fields, so one instance can serve any number of remotes.
/// </summary>
public class Stub : RmiStub
{
	/// <summary>
	/// Returns true as soon as the RmiID matches one of the seventeen cases, whatever the handler
	/// delegate itself returns. It returns false only when the ID cannot be read or is not listed,
	/// and in that case leaves the message at the offset it had on entry.
	/// </summary>
	public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
	{
		HostID remote = pa.RemoteHostID;
		// A remote of HostID_None only raises a warning; dispatch still goes ahead with that value
		// as the sender.
		if(remote == HostID.HostID_None)
			ShowUnknownHostIDWarning(remote);
	
		Message __msg = pa.ReadOnlyMessage;
		// Remembered before the RmiID is read, so an unhandled message can be put back exactly as
		// it arrived.
		int __mostsave_pos = __msg.ReadOffset;
		RmiID rmiID;
		// If the message is too short to hold an RmiID, this read fails, the switch is skipped and
		// the offset is restored below.
		if (__msg.Read(out rmiID))
		{
			// Each case passes the same message, whose offset now sits just past the RmiID, so the
			// handler reads its parameters from that point on.
			switch(rmiID)
			{
			case Common.Req_Test:
				ProcessReceivedMessage_Req_Test(__msg, pa, hostTag, remote);
				return true;

			case Common.ReqEnterChat:
				ProcessReceivedMessage_ReqEnterChat(__msg, pa, hostTag, remote);
				return true;

			case Common.ReqChat:
				ProcessReceivedMessage_ReqChat(__msg, pa, hostTag, remote);
				return true;

			case Common.ReqWhisperChat:
				ProcessReceivedMessage_ReqWhisperChat(__msg, pa, hostTag, remote);
				return true;

			case Common.SendProud:
				ProcessReceivedMessage_SendProud(__msg, pa, hostTag, remote);
				return true;

			case Common.Req_Join:
				ProcessReceivedMessage_Req_Join(__msg, pa, hostTag, remote);
				return true;

			case Common.Req_Area:
				ProcessReceivedMessage_Req_Area(__msg, pa, hostTag, remote);
				return true;

			case Common.Req_Whisper:
				ProcessReceivedMessage_Req_Whisper(__msg, pa, hostTag, remote);
				return true;

			case Common.Req_Alliance:
				ProcessReceivedMessage_Req_Alliance(__msg, pa, hostTag, remote);
				return true;

			case Common.Req_Party:
				ProcessReceivedMessage_Req_Party(__msg, pa, hostTag, remote);
				return true;

			case Common.Req_Guild:
				ProcessReceivedMessage_Req_Guild(__msg, pa, hostTag, remote);
				return true;

			case Common.Req_GuildChatLog:
				ProcessReceivedMessage_Req_GuildChatLog(__msg, pa, hostTag, remote);
				return true;

			case Common.Send_JoinParty:
				ProcessReceivedMessage_Send_JoinParty(__msg, pa, hostTag, remote);
				return true;

			case Common.Send_LeftParty:
				ProcessReceivedMessage_Send_LeftParty(__msg, pa, hostTag, remote);
				return true;

			case Common.Send_JoinGuild:
				ProcessReceivedMessage_Send_JoinGuild(__msg, pa, hostTag, remote);
				return true;

			case Common.Send_LeftGuild:
				ProcessReceivedMessage_Send_LeftGuild(__msg, pa, hostTag, remote);
				return true;

			case Common.Send_JoinArea:
				ProcessReceivedMessage_Send_JoinArea(__msg, pa, hostTag, remote);
				return true;

			}

		}
		// Undoes the RmiID read for unknown or unreadable messages, so any code that reads this
		// message next starts from the same place this method did.
		__msg.ReadOffset = __mostsave_pos;
		return false;
	}


	/// <summary>
	/// Handles Req_Test, whose only parameter is a string. The steps laid out here are repeated, in
	/// the same order, by every other ProcessReceivedMessage_ method below.
	/// </summary>
	void ProcessReceivedMessage_Req_Test(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// The context copies the sender, relay flag, host tag and encryption and compression modes
		// from the received message, so a handler can tell how the call arrived without access to
		// pa.
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		string ping;
		// Parameters must be read in the order the sender wrote them; this call has just one.
		Marshaler.Read(__msg, out ping);

		// Called once, after the last parameter has been read. Methods whose final read is a
		// Shared.AudienceData pass "AudienceData" as the second argument instead of the empty
		// string used here.
		core.PostCheckReadMessage(__msg, "");

		// The route string lists every parameter followed by a comma, so a ping of "hello" gives
		// "hello,". It is only built when call notification is enabled.
		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (ping as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Req_Test, "Req_Test", rmiRoute);
		}

		// Before the handler runs, a summary with the RmiID, name, sender and host tag is passed
		// to BeforeRmiInvocation, but only when stub profiling is on.
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Req_Test;
			summary.rmiName = "Req_Test";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		// The start time is taken even when profiling is off; it is only used in the after-summary
		// below.
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// A false return is reported as a not-implemented RMI. The default field value returns
		// false, so this warning fires on every Req_Test until a handler is assigned.
		if(!Req_Test(remote,rmiContext,ping))
		{
			core.ShowNotImplementedRmiWarning("Req_Test");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Req_Test;
			summary.rmiName = "Req_Test";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			// Elapsed time is the difference of two millisecond readings. For example, a start of
			// 5000 and an end of 5012 give 12.
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	/// <summary>
	/// The parameters after rmiContext follow the same order as the reads in
	/// ProcessReceivedMessage_Req_Test.
	/// </summary>
	public delegate bool Req_TestDelegate(HostID remote, RmiContext rmiContext ,string ping );
	/// <summary>
	/// Holds the same text that is passed as rmiName in the profiling summaries and in the
	/// not-implemented warning.
	/// </summary>
	public const string RmiName_Req_Test = "Req_Test";
	/// <summary>
	/// Assigning a new delegate with = replaces this default. If several handlers are combined with
	/// +=, the stub sees only the return value of the last one.
	/// </summary>
	public Req_TestDelegate Req_Test = delegate(HostID remote, RmiContext rmiContext, string ping)
	{
		return false;
	};
	/// <summary>
	/// Handles ReqEnterChat, whose single parameter is a Shared.AudienceData read with
	/// Shared.Marshaler rather than the base Marshaler.
	/// </summary>
	void ProcessReceivedMessage_ReqEnterChat(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		Shared.AudienceData data;
		Shared.Marshaler.Read(__msg, out data);

		// Passes "AudienceData" because the last value read was of that type.
		core.PostCheckReadMessage(__msg, "AudienceData");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			// The route text for data comes from whatever ToString the AudienceData type provides.
			rmiRoute += (data as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.ReqEnterChat, "ReqEnterChat", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.ReqEnterChat;
			summary.rmiName = "ReqEnterChat";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// Only the final return value of the handler matters here; a true return suppresses the
		// not-implemented warning.
		if(!ReqEnterChat(remote,rmiContext,data))
		{
			core.ShowNotImplementedRmiWarning("ReqEnterChat");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.ReqEnterChat;
			summary.rmiName = "ReqEnterChat";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	/// <summary>
	/// The handler receives the AudienceData just read, together with the sender and context.
	/// </summary>
	public delegate bool ReqEnterChatDelegate(HostID remote, RmiContext rmiContext ,Shared.AudienceData data );
	public const string RmiName_ReqEnterChat = "ReqEnterChat";
	/// <summary>
	/// Returns false until replaced, which makes every ReqEnterChat log a not-implemented warning.
	/// </summary>
	public ReqEnterChatDelegate ReqEnterChat = delegate(HostID remote, RmiContext rmiContext, Shared.AudienceData data)
	{
		return false;
	};
	/// <summary>
	/// Handles ReqChat with three parameters: two Shared enum values followed by a string.
	/// </summary>
	void ProcessReceivedMessage_ReqChat(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		Shared.ChatType chatType;
		// The two enum values are read with Shared.Marshaler, and the string with the base
		// Marshaler. The reading order of chatType, channelType and then content must match the
		// sender's write order.
		Shared.Marshaler.Read(__msg, out chatType);
		Shared.ChannelType channelType;
		Shared.Marshaler.Read(__msg, out channelType);
		string content;
		Marshaler.Read(__msg, out content);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			// With three parameters the route string becomes "chatType,channelType,content," with
			// each enum shown through its ToString.
			rmiRoute += (chatType as System.Object).ToString() + ",";
			rmiRoute += (channelType as System.Object).ToString() + ",";
			rmiRoute += (content as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.ReqChat, "ReqChat", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.ReqChat;
			summary.rmiName = "ReqChat";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The arguments are passed in the order they were read, matching ReqChatDelegate.
		if(!ReqChat(remote,rmiContext,chatType,channelType,content))
		{
			core.ShowNotImplementedRmiWarning("ReqChat");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.ReqChat;
			summary.rmiName = "ReqChat";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool ReqChatDelegate(HostID remote, RmiContext rmiContext ,Shared.ChatType chatType,Shared.ChannelType channelType,string content );
	public const string RmiName_ReqChat = "ReqChat";
	/// <summary>
	/// Returns false until replaced, so an unhandled ReqChat is only reported as not implemented.
	/// </summary>
	public ReqChatDelegate ReqChat = delegate(HostID remote, RmiContext rmiContext, Shared.ChatType chatType, Shared.ChannelType channelType, string content)
	{
		return false;
	};
	/// <summary>
	/// Handles ReqWhisperChat, which reads a target name string, a long toHIDX and the content
	/// string.
	/// </summary>
	void ProcessReceivedMessage_ReqWhisperChat(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		string toHeroName;
		// The name is read before the long, so a sender that writes them in the other order would
		// shift every later field.
		Marshaler.Read(__msg, out toHeroName);
		long toHIDX;
		Marshaler.Read(__msg, out toHIDX);
		string content;
		Marshaler.Read(__msg, out content);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (toHeroName as System.Object).ToString() + ",";
			rmiRoute += (toHIDX as System.Object).ToString() + ",";
			rmiRoute += (content as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.ReqWhisperChat, "ReqWhisperChat", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.ReqWhisperChat;
			summary.rmiName = "ReqWhisperChat";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// Both the name and the toHIDX value are passed on unchanged; this method does not check
		// either one.
		if(!ReqWhisperChat(remote,rmiContext,toHeroName,toHIDX,content))
		{
			core.ShowNotImplementedRmiWarning("ReqWhisperChat");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.ReqWhisperChat;
			summary.rmiName = "ReqWhisperChat";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool ReqWhisperChatDelegate(HostID remote, RmiContext rmiContext ,string toHeroName,long toHIDX,string content );
	public const string RmiName_ReqWhisperChat = "ReqWhisperChat";
	/// <summary>
	/// Default handler; returning false makes this call log a not-implemented warning.
	/// </summary>
	public ReqWhisperChatDelegate ReqWhisperChat = delegate(HostID remote, RmiContext rmiContext, string toHeroName, long toHIDX, string content)
	{
		return false;
	};
	/// <summary>
	/// Handles SendProud, reading an int serverId, a byte SystemMessageType, a long value and a
	/// content string, in that order.
	/// </summary>
	void ProcessReceivedMessage_SendProud(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);
		byte SystemMessageType;
		// The byte is read between the int and the long, so it occupies its own slot in the wire
		// order.
		Marshaler.Read(__msg, out SystemMessageType);
		long value;
		Marshaler.Read(__msg, out value);
		string content;
		Marshaler.Read(__msg, out content);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			// With four parameters the route reads, for example, "1,2,300,text," for serverId 1,
			// type 2, value 300 and content "text".
			rmiRoute += (serverId as System.Object).ToString() + ",";
			rmiRoute += (SystemMessageType as System.Object).ToString() + ",";
			rmiRoute += (value as System.Object).ToString() + ",";
			rmiRoute += (content as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.SendProud, "SendProud", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.SendProud;
			summary.rmiName = "SendProud";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The parameter named SystemMessageType keeps its capitalised name all the way through to
		// the delegate.
		if(!SendProud(remote,rmiContext,serverId,SystemMessageType,value,content))
		{
			core.ShowNotImplementedRmiWarning("SendProud");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.SendProud;
			summary.rmiName = "SendProud";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool SendProudDelegate(HostID remote, RmiContext rmiContext ,int serverId,byte SystemMessageType,long value,string content );
	public const string RmiName_SendProud = "SendProud";
	/// <summary>
	/// Returns false until an application handler is assigned.
	/// </summary>
	public SendProudDelegate SendProud = delegate(HostID remote, RmiContext rmiContext, int serverId, byte SystemMessageType, long value, string content)
	{
		return false;
	};
	/// <summary>
	/// Handles Req_Join, which reads an int serverId and then a Shared.AudienceData.
	/// </summary>
	void ProcessReceivedMessage_Req_Join(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);
		Shared.AudienceData data;
		Shared.Marshaler.Read(__msg, out data);

		// "AudienceData" is passed because the final value read was of that type, as in
		// ReqEnterChat.
		core.PostCheckReadMessage(__msg, "AudienceData");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (serverId as System.Object).ToString() + ",";
			rmiRoute += (data as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Req_Join, "Req_Join", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Req_Join;
			summary.rmiName = "Req_Join";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The serverId and data are passed on in the order they were read.
		if(!Req_Join(remote,rmiContext,serverId,data))
		{
			core.ShowNotImplementedRmiWarning("Req_Join");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Req_Join;
			summary.rmiName = "Req_Join";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Req_JoinDelegate(HostID remote, RmiContext rmiContext ,int serverId,Shared.AudienceData data );
	public const string RmiName_Req_Join = "Req_Join";
	/// <summary>
	/// Default handler that returns false, which triggers the not-implemented warning.
	/// </summary>
	public Req_JoinDelegate Req_Join = delegate(HostID remote, RmiContext rmiContext, int serverId, Shared.AudienceData data)
	{
		return false;
	};
	/// <summary>
	/// Handles Req_Area, which reads serverId, areaId and content in that order.
	/// </summary>
	void ProcessReceivedMessage_Req_Area(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);
		int areaId;
		Marshaler.Read(__msg, out areaId);
		string content;
		Marshaler.Read(__msg, out content);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (serverId as System.Object).ToString() + ",";
			rmiRoute += (areaId as System.Object).ToString() + ",";
			rmiRoute += (content as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Req_Area, "Req_Area", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Req_Area;
			summary.rmiName = "Req_Area";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The ints and the string go to the handler exactly as read; no range checks are made
		// here.
		if(!Req_Area(remote,rmiContext,serverId,areaId,content))
		{
			core.ShowNotImplementedRmiWarning("Req_Area");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Req_Area;
			summary.rmiName = "Req_Area";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Req_AreaDelegate(HostID remote, RmiContext rmiContext ,int serverId,int areaId,string content );
	public const string RmiName_Req_Area = "Req_Area";
	/// <summary>
	/// Returns false until replaced by the application.
	/// </summary>
	public Req_AreaDelegate Req_Area = delegate(HostID remote, RmiContext rmiContext, int serverId, int areaId, string content)
	{
		return false;
	};
	/// <summary>
	/// Handles Req_Whisper, which reads an int serverId, a long hidx and a content string.
	/// </summary>
	void ProcessReceivedMessage_Req_Whisper(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);
		long hidx;
		// hidx is read as a long, so it uses more of the message than the int serverId before it.
		Marshaler.Read(__msg, out hidx);
		string content;
		Marshaler.Read(__msg, out content);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (serverId as System.Object).ToString() + ",";
			rmiRoute += (hidx as System.Object).ToString() + ",";
			rmiRoute += (content as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Req_Whisper, "Req_Whisper", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Req_Whisper;
			summary.rmiName = "Req_Whisper";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// As in every handler, only a false result is acted on, by logging a not-implemented
		// warning.
		if(!Req_Whisper(remote,rmiContext,serverId,hidx,content))
		{
			core.ShowNotImplementedRmiWarning("Req_Whisper");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Req_Whisper;
			summary.rmiName = "Req_Whisper";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Req_WhisperDelegate(HostID remote, RmiContext rmiContext ,int serverId,long hidx,string content );
	public const string RmiName_Req_Whisper = "Req_Whisper";
	/// <summary>
	/// Default delegate; Req_Whisper stays reported as not implemented until this is assigned.
	/// </summary>
	public Req_WhisperDelegate Req_Whisper = delegate(HostID remote, RmiContext rmiContext, int serverId, long hidx, string content)
	{
		return false;
	};
	/// <summary>
	/// Handles Req_Alliance, which reads an int serverId, a byte alliance and a content string.
	/// </summary>
	void ProcessReceivedMessage_Req_Alliance(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);
		byte alliance;
		Marshaler.Read(__msg, out alliance);
		string content;
		Marshaler.Read(__msg, out content);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (serverId as System.Object).ToString() + ",";
			// The byte is boxed to object and shown as a decimal number in the route, so 3 appears
			// as "3,".
			rmiRoute += (alliance as System.Object).ToString() + ",";
			rmiRoute += (content as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Req_Alliance, "Req_Alliance", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Req_Alliance;
			summary.rmiName = "Req_Alliance";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The alliance byte is passed to the handler without any range check.
		if(!Req_Alliance(remote,rmiContext,serverId,alliance,content))
		{
			core.ShowNotImplementedRmiWarning("Req_Alliance");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Req_Alliance;
			summary.rmiName = "Req_Alliance";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Req_AllianceDelegate(HostID remote, RmiContext rmiContext ,int serverId,byte alliance,string content );
	public const string RmiName_Req_Alliance = "Req_Alliance";
	/// <summary>
	/// Returns false until the application supplies a handler.
	/// </summary>
	public Req_AllianceDelegate Req_Alliance = delegate(HostID remote, RmiContext rmiContext, int serverId, byte alliance, string content)
	{
		return false;
	};
	/// <summary>
	/// Handles Req_Party, which reads serverId, an int partyId and content.
	/// </summary>
	void ProcessReceivedMessage_Req_Party(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);
		int partyId;
		Marshaler.Read(__msg, out partyId);
		string content;
		Marshaler.Read(__msg, out content);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (serverId as System.Object).ToString() + ",";
			rmiRoute += (partyId as System.Object).ToString() + ",";
			rmiRoute += (content as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Req_Party, "Req_Party", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Req_Party;
			summary.rmiName = "Req_Party";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The handler gets the sender's HostID in remote, and the same value in
		// rmiContext.sentFrom.
		if(!Req_Party(remote,rmiContext,serverId,partyId,content))
		{
			core.ShowNotImplementedRmiWarning("Req_Party");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Req_Party;
			summary.rmiName = "Req_Party";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Req_PartyDelegate(HostID remote, RmiContext rmiContext ,int serverId,int partyId,string content );
	public const string RmiName_Req_Party = "Req_Party";
	/// <summary>
	/// The default returns false, so a Req_Party with no handler only produces a warning.
	/// </summary>
	public Req_PartyDelegate Req_Party = delegate(HostID remote, RmiContext rmiContext, int serverId, int partyId, string content)
	{
		return false;
	};
	/// <summary>
	/// Handles Req_Guild, which reads an int serverId, a long guildId and content.
	/// </summary>
	void ProcessReceivedMessage_Req_Guild(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);
		long guildId;
		// guildId is a long here, while partyId in Req_Party is an int, so the two calls are not
		// interchangeable on the wire.
		Marshaler.Read(__msg, out guildId);
		string content;
		Marshaler.Read(__msg, out content);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (serverId as System.Object).ToString() + ",";
			rmiRoute += (guildId as System.Object).ToString() + ",";
			rmiRoute += (content as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Req_Guild, "Req_Guild", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Req_Guild;
			summary.rmiName = "Req_Guild";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The arguments follow the reading order, which matches Req_GuildDelegate.
		if(!Req_Guild(remote,rmiContext,serverId,guildId,content))
		{
			core.ShowNotImplementedRmiWarning("Req_Guild");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Req_Guild;
			summary.rmiName = "Req_Guild";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Req_GuildDelegate(HostID remote, RmiContext rmiContext ,int serverId,long guildId,string content );
	public const string RmiName_Req_Guild = "Req_Guild";
	/// <summary>
	/// Default handler that returns false until replaced.
	/// </summary>
	public Req_GuildDelegate Req_Guild = delegate(HostID remote, RmiContext rmiContext, int serverId, long guildId, string content)
	{
		return false;
	};
	/// <summary>
	/// Handles Req_GuildChatLog. It reads three numbers (an int serverId, a long guildId and a long
	/// chatIndex) and no string.
	/// </summary>
	void ProcessReceivedMessage_Req_GuildChatLog(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);
		long guildId;
		Marshaler.Read(__msg, out guildId);
		long chatIndex;
		Marshaler.Read(__msg, out chatIndex);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (serverId as System.Object).ToString() + ",";
			rmiRoute += (guildId as System.Object).ToString() + ",";
			// The route string holds only numbers, for example "1,42,100," for serverId 1, guild
			// 42 and index 100.
			rmiRoute += (chatIndex as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Req_GuildChatLog, "Req_GuildChatLog", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Req_GuildChatLog;
			summary.rmiName = "Req_GuildChatLog";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// chatIndex is passed through unchanged; this stub puts no limit on its value.
		if(!Req_GuildChatLog(remote,rmiContext,serverId,guildId,chatIndex))
		{
			core.ShowNotImplementedRmiWarning("Req_GuildChatLog");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Req_GuildChatLog;
			summary.rmiName = "Req_GuildChatLog";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Req_GuildChatLogDelegate(HostID remote, RmiContext rmiContext ,int serverId,long guildId,long chatIndex );
	public const string RmiName_Req_GuildChatLog = "Req_GuildChatLog";
	/// <summary>
	/// Returns false until the application assigns a handler.
	/// </summary>
	public Req_GuildChatLogDelegate Req_GuildChatLog = delegate(HostID remote, RmiContext rmiContext, int serverId, long guildId, long chatIndex)
	{
		return false;
	};
	/// <summary>
	/// Handles Send_JoinParty, which reads two ints: serverId and then pidx.
	/// </summary>
	void ProcessReceivedMessage_Send_JoinParty(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);
		int pidx;
		Marshaler.Read(__msg, out pidx);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (serverId as System.Object).ToString() + ",";
			rmiRoute += (pidx as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Send_JoinParty, "Send_JoinParty", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Send_JoinParty;
			summary.rmiName = "Send_JoinParty";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The handler sees only serverId and pidx; the joining host comes from remote or
		// rmiContext.sentFrom.
		if(!Send_JoinParty(remote,rmiContext,serverId,pidx))
		{
			core.ShowNotImplementedRmiWarning("Send_JoinParty");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Send_JoinParty;
			summary.rmiName = "Send_JoinParty";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Send_JoinPartyDelegate(HostID remote, RmiContext rmiContext ,int serverId,int pidx );
	public const string RmiName_Send_JoinParty = "Send_JoinParty";
	/// <summary>
	/// Default handler returning false, which leads to a not-implemented warning.
	/// </summary>
	public Send_JoinPartyDelegate Send_JoinParty = delegate(HostID remote, RmiContext rmiContext, int serverId, int pidx)
	{
		return false;
	};
	/// <summary>
	/// Handles Send_LeftParty, whose only parameter is serverId. No party index is read, so a
	/// handler must tell which party from the sender.
	/// </summary>
	void ProcessReceivedMessage_Send_LeftParty(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			// With one parameter the route is simply that value plus a comma, for example "7,".
			rmiRoute += (serverId as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Send_LeftParty, "Send_LeftParty", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Send_LeftParty;
			summary.rmiName = "Send_LeftParty";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// Passes just the sender, context and serverId.
		if(!Send_LeftParty(remote,rmiContext,serverId))
		{
			core.ShowNotImplementedRmiWarning("Send_LeftParty");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Send_LeftParty;
			summary.rmiName = "Send_LeftParty";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Send_LeftPartyDelegate(HostID remote, RmiContext rmiContext ,int serverId );
	public const string RmiName_Send_LeftParty = "Send_LeftParty";
	/// <summary>
	/// Returns false until replaced.
	/// </summary>
	public Send_LeftPartyDelegate Send_LeftParty = delegate(HostID remote, RmiContext rmiContext, int serverId)
	{
		return false;
	};
	/// <summary>
	/// Handles Send_JoinGuild, which reads an int serverId and a long gidx.
	/// </summary>
	void ProcessReceivedMessage_Send_JoinGuild(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);
		long gidx;
		Marshaler.Read(__msg, out gidx);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (serverId as System.Object).ToString() + ",";
			rmiRoute += (gidx as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Send_JoinGuild, "Send_JoinGuild", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Send_JoinGuild;
			summary.rmiName = "Send_JoinGuild";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The gidx value is passed as read and matches the long type used by guildId in Req_Guild.
		if(!Send_JoinGuild(remote,rmiContext,serverId,gidx))
		{
			core.ShowNotImplementedRmiWarning("Send_JoinGuild");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Send_JoinGuild;
			summary.rmiName = "Send_JoinGuild";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Send_JoinGuildDelegate(HostID remote, RmiContext rmiContext ,int serverId,long gidx );
	public const string RmiName_Send_JoinGuild = "Send_JoinGuild";
	/// <summary>
	/// Default handler that returns false until the application assigns one.
	/// </summary>
	public Send_JoinGuildDelegate Send_JoinGuild = delegate(HostID remote, RmiContext rmiContext, int serverId, long gidx)
	{
		return false;
	};
	/// <summary>
	/// Handles Send_LeftGuild, which reads only serverId, in the same way as Send_LeftParty.
	/// </summary>
	void ProcessReceivedMessage_Send_LeftGuild(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (serverId as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Send_LeftGuild, "Send_LeftGuild", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Send_LeftGuild;
			summary.rmiName = "Send_LeftGuild";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The guild being left is not in the message; the handler has only the sender and
		// serverId.
		if(!Send_LeftGuild(remote,rmiContext,serverId))
		{
			core.ShowNotImplementedRmiWarning("Send_LeftGuild");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Send_LeftGuild;
			summary.rmiName = "Send_LeftGuild";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Send_LeftGuildDelegate(HostID remote, RmiContext rmiContext ,int serverId );
	public const string RmiName_Send_LeftGuild = "Send_LeftGuild";
	/// <summary>
	/// Returns false until replaced, which triggers a not-implemented warning.
	/// </summary>
	public Send_LeftGuildDelegate Send_LeftGuild = delegate(HostID remote, RmiContext rmiContext, int serverId)
	{
		return false;
	};
	/// <summary>
	/// Handles Send_JoinArea, which reads an int serverId, an int areaId and a System.Guid modeId.
	/// </summary>
	void ProcessReceivedMessage_Send_JoinArea(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		// Demarshaling RMI parameters
		int serverId;
		Marshaler.Read(__msg, out serverId);
		int areaId;
		Marshaler.Read(__msg, out areaId);
		System.Guid modeId;
		// The Guid is read with the base Marshaler after the two ints.
		Marshaler.Read(__msg, out modeId);

		core.PostCheckReadMessage(__msg, "");

		if(this.enableNotifyCallFromStub)
		{
			string rmiRoute = "";
			rmiRoute += (serverId as System.Object).ToString() + ",";
			rmiRoute += (areaId as System.Object).ToString() + ",";
			// The Guid appears in the route through Guid.ToString, in its standard hyphenated
			// form.
			rmiRoute += (modeId as System.Object).ToString() + ",";
			NotifyCallFromStub(Common.Send_JoinArea, "Send_JoinArea", rmiRoute);
		}

		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = Common.Send_JoinArea;
			summary.rmiName = "Send_JoinArea";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// All three values go to the handler unchanged.
		if(!Send_JoinArea(remote,rmiContext,serverId,areaId,modeId))
		{
			core.ShowNotImplementedRmiWarning("Send_JoinArea");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = Common.Send_JoinArea;
			summary.rmiName = "Send_JoinArea";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(summary);
		}

	}
	public delegate bool Send_JoinAreaDelegate(HostID remote, RmiContext rmiContext ,int serverId,int areaId,System.Guid modeId );
	public const string RmiName_Send_JoinArea = "Send_JoinArea";
	/// <summary>
	/// Default delegate returning false until the application sets its own.
	/// </summary>
	public Send_JoinAreaDelegate Send_JoinArea = delegate(HostID remote, RmiContext rmiContext, int serverId, int areaId, System.Guid modeId)
	{
		return false;
	};
	/// <summary>
	/// Reports the RmiIDs this stub accepts by returning Common.RmiIDList. That list is kept
	/// outside this class, so it has to be kept in step with the cases in ProcessReceivedMessage.
	/// </summary>
	public override Nettention.Proud.RmiID[] GetRmiIDList {get{ return Common.RmiIDList; }}
	/// <summary>
	/// Defaults to an empty delegate, so turning on profiling without assigning a handler is
	/// harmless. It still receives a new AfterRmiSummary on every call.
	/// </summary>
	public AfterRmiInvocationDelegate AfterRmiInvocation = delegate(AfterRmiSummary summary) {};
	/// <summary>
	/// Also starts as an empty delegate and is called only when enableStubProfiling is set, just
	/// before the handler runs.
	/// </summary>
	public BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(BeforeRmiSummary summary) {};
	/// <summary>
	/// A name constant that, unlike the others, is not tied to any case in the dispatch switch.
	/// </summary>
	public const string RmiName_First = "InvalidRmiName";
}
}
