/*
 * Turns incoming messages into calls on this stub's handler methods, with one dispatcher per
 * message kind. The message kinds cover raid boss results, a drawn point, wing lists and wing
 * changes, time slots and costume lists, each with its own fixed RmiID from 27262 to 27277. Every
 * dispatcher follows the same path: it copies the sender, relay, encryption and compression facts
 * from the ReceivedMessage into a fresh RmiContext, then reads the arguments from __msg in a fixed
 * order, then runs the post-read check. Optional debug notification and before/after profiling
 * hooks wrap the handler call, switched by enableNotifyCallFromStub and enableStubProfiling. When
 * a handler returns false, the dispatcher reports it as not implemented.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using UnityEngine;

namespace GameS2C
{
public partial class Stub : Nettention.Proud.RmiStub
{
	/// <summary>
	/// Dispatches message 27262. It reads one Shared.RaidBossResult from __msg and hands it to
	/// Send_RaidBossClearInfo together with remote and the context built here. The other fifteen
	/// dispatchers below repeat these steps with different argument lists.
	/// </summary>
	void ProcessReceivedMessage_Send_RaidBossClearInfo(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		// A new context is built for each message, so nothing from an earlier call carries into
		// this one. The five fields copied next are all the handler learns about how the message
		// arrived.
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		// sentFrom comes from pa.RemoteHostID, while the profiling summaries further down use the
		// remote parameter instead.
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		// The encryption and compression modes are passed on exactly as pa reports them, so a
		// handler can see how this message travelled.
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		Shared.RaidBossResult result;
		// Each read consumes bytes from __msg, so arguments must be read in exactly the order the
		// sender wrote them. Here there is only one argument.
		Shared.Marshaler.Read(__msg, out result);
		// This runs only after the last argument has been read from __msg. In every dispatcher in
		// this file it is given an empty string as its second argument.
		core.PostCheckReadMessage(__msg,"");
		// In the debug notification, each argument's ToString() is appended followed by a comma,
		// so a single argument yields a string of the form "text,".
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + result.ToString() + ",";
			// The ID and name passed here match those used by both profiling summaries in this
			// method, so the notification and the timing records for one message can be matched
			// up.
			NotifyCallFromStub( (RmiID)27262,"Send_RaidBossClearInfo",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			// The before summary carries no time. It only announces which RMI is about to run and
			// for which host and tag.
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27262;
			_elapsedTimeArg.rmiName = "Send_RaidBossClearInfo";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		// The start stamp is taken whether or not profiling is on, but it is used only inside the
		// after block. It is taken after the before hook, so that hook's own cost is left out of
		// elapsedTime.
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The handler's bool result only decides whether a warning is shown. A true result means
		// the message counts as handled and nothing more happens here.
		if ( Send_RaidBossClearInfo(remote,rmiContext,result )==false )
		{
			core.ShowNotImplementedRmiWarning("Send_RaidBossClearInfo");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27262;
			_elapsedTimeArg.rmiName = "Send_RaidBossClearInfo";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			// This value is in milliseconds and covers the handler call plus any warning. For
			// example, a start of 1000 and a reading of 1012 give an elapsedTime of 12.
			// Deserialization and the before hook are not counted.
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27263, which carries a single Shared.RaidBossResult_UnionRaidType. It is
	/// passed to the handler method of the same name, following the same steps as the dispatcher
	/// above.
	/// </summary>
	void ProcessReceivedMessage_Send_RaidBossClearInfo_UnionRaidType(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		Shared.RaidBossResult_UnionRaidType result;
		// The C# compiler picks the Read overload from the type of the out variable. Changing the
		// declared type therefore changes which payload layout is expected.
		Shared.Marshaler.Read(__msg, out result);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + result.ToString() + ",";
			// 27263 is the ID right after the one above. The IDs in this file run consecutively,
			// one per dispatcher.
			NotifyCallFromStub( (RmiID)27263,"Send_RaidBossClearInfo_UnionRaidType",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27263;
			_elapsedTimeArg.rmiName = "Send_RaidBossClearInfo_UnionRaidType";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		if ( Send_RaidBossClearInfo_UnionRaidType(remote,rmiContext,result )==false )
		{
			core.ShowNotImplementedRmiWarning("Send_RaidBossClearInfo");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27263;
			_elapsedTimeArg.rmiName = "Send_RaidBossClearInfo_UnionRaidType";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27264, whose one argument is a Shared.UnionRaidBossResult.
	/// </summary>
	void ProcessReceivedMessage_Send_UnionRaidBossClearInfo(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		Shared.UnionRaidBossResult result;
		Shared.Marshaler.Read(__msg, out result);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + result.ToString() + ",";
			NotifyCallFromStub( (RmiID)27264,"Send_UnionRaidBossClearInfo",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27264;
			_elapsedTimeArg.rmiName = "Send_UnionRaidBossClearInfo";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// remote is the handler's first argument, so the handler can tell which host sent the
		// message without looking inside rmiContext.
		if ( Send_UnionRaidBossClearInfo(remote,rmiContext,result )==false )
		{
			core.ShowNotImplementedRmiWarning("Send_UnionRaidBossClearInfo");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27264;
			_elapsedTimeArg.rmiName = "Send_UnionRaidBossClearInfo";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27265, whose only argument is a UnityEngine.Vector3. The reader for this
	/// engine type comes from the same Shared.Marshaler as for the Shared types.
	/// </summary>
	void ProcessReceivedMessage_Draw_Point(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		UnityEngine.Vector3 result;
		// Vector3 is a struct, so the out variable holds the value itself and cannot be null,
		// unlike the list arguments of later dispatchers.
		Shared.Marshaler.Read(__msg, out result);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			// Unity formats a Vector3 as three components separated by commas inside parentheses.
			// The notification string for this message therefore holds more commas than arguments.
			strNotify_debug_123428 = strNotify_debug_123428 + result.ToString() + ",";
			NotifyCallFromStub( (RmiID)27265,"Draw_Point",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27265;
			_elapsedTimeArg.rmiName = "Draw_Point";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The vector is passed by value, so any change the handler makes to it does not reach the
		// local variable here.
		if ( Draw_Point(remote,rmiContext,result )==false )
		{
			core.ShowNotImplementedRmiWarning("Draw_Point");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27265;
			_elapsedTimeArg.rmiName = "Draw_Point";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27266, which delivers a List of Shared.WingData. Send_WingList below
	/// reads the same type under a different ID, so the two are told apart only by their RmiID.
	/// </summary>
	void ProcessReceivedMessage_Res_WingList(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		List<Shared.WingData> wingDataList;
		Shared.Marshaler.Read(__msg, out wingDataList);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			// For a List, ToString() returns the type name, such as
			// System.Collections.Generic.List`1[Shared.WingData], and not the elements. The
			// notification therefore shows neither the count nor the contents. If wingDataList
			// were null, this line would throw before the handler runs.
			strNotify_debug_123428 = strNotify_debug_123428 + wingDataList.ToString() + ",";
			NotifyCallFromStub( (RmiID)27266,"Res_WingList",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27266;
			_elapsedTimeArg.rmiName = "Res_WingList";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The list is handed over as read. The dispatcher keeps no reference to it once the call
		// returns.
		if ( Res_WingList(remote,rmiContext,wingDataList )==false )
		{
			core.ShowNotImplementedRmiWarning("Res_WingList");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27266;
			_elapsedTimeArg.rmiName = "Res_WingList";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27267. Its payload has the same shape as 27266's but goes to
	/// Send_WingList.
	/// </summary>
	void ProcessReceivedMessage_Send_WingList(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		List<Shared.WingData> wingDatas;
		Shared.Marshaler.Read(__msg, out wingDatas);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			// Like the dispatcher above, this records only the list's type name.
			strNotify_debug_123428 = strNotify_debug_123428 + wingDatas.ToString() + ",";
			NotifyCallFromStub( (RmiID)27267,"Send_WingList",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27267;
			_elapsedTimeArg.rmiName = "Send_WingList";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		if ( Send_WingList(remote,rmiContext,wingDatas )==false )
		{
			core.ShowNotImplementedRmiWarning("Send_WingList");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27267;
			_elapsedTimeArg.rmiName = "Send_WingList";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27268, which carries two arguments in this order: a Shared.WingData, then
	/// an Int32 level.
	/// </summary>
	void ProcessReceivedMessage_Res_EnchantWing(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		Shared.WingData eWingData;
		Shared.Marshaler.Read(__msg, out eWingData);
		System.Int32 level;
		// The Int32 is read with the library's own Nettention.Proud.Marshaler rather than
		// Shared.Marshaler. Swapping this read with the one above would misread both values,
		// because the order must match the sender's.
		Nettention.Proud.Marshaler.Read(__msg, out level);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + eWingData.ToString() + ",";
			// With two arguments, the string has two comma-terminated parts. For a level of 5, it
			// ends in "5,".
			strNotify_debug_123428 = strNotify_debug_123428 + level.ToString() + ",";
			NotifyCallFromStub( (RmiID)27268,"Res_EnchantWing",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27268;
			_elapsedTimeArg.rmiName = "Res_EnchantWing";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The arguments reach the handler in the same order they were read.
		if ( Res_EnchantWing(remote,rmiContext,eWingData,level )==false )
		{
			core.ShowNotImplementedRmiWarning("Res_EnchantWing");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27268;
			_elapsedTimeArg.rmiName = "Res_EnchantWing";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27269, which reads three arguments in order: a Shared.WingData, a list of
	/// Shared.ItemData named used, and a list of Shared.CostData named consumed.
	/// </summary>
	void ProcessReceivedMessage_Res_PromotionWing(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		Shared.WingData pWingData;
		Shared.Marshaler.Read(__msg, out pWingData);
		List<Shared.ItemData> used;
		Shared.Marshaler.Read(__msg, out used);
		List<Shared.CostData> consumed;
		// This is the final read, and it must stay ahead of PostCheckReadMessage, which follows
		// the last read in every dispatcher here.
		Shared.Marshaler.Read(__msg, out consumed);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + pWingData.ToString() + ",";
			strNotify_debug_123428 = strNotify_debug_123428 + used.ToString() + ",";
			// Both list arguments add only their type names to the notification, because that is
			// what List.ToString() returns.
			strNotify_debug_123428 = strNotify_debug_123428 + consumed.ToString() + ",";
			NotifyCallFromStub( (RmiID)27269,"Res_PromotionWing",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27269;
			_elapsedTimeArg.rmiName = "Res_PromotionWing";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The three values are passed on unchanged. No check is made here that used or consumed
		// has any elements.
		if ( Res_PromotionWing(remote,rmiContext,pWingData,used,consumed )==false )
		{
			core.ShowNotImplementedRmiWarning("Res_PromotionWing");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27269;
			_elapsedTimeArg.rmiName = "Res_PromotionWing";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27270, passing a list of Shared.WingData to Res_EquipWing. The next
	/// dispatcher, 27271, has the same shape for Res_UnEquipWing.
	/// </summary>
	void ProcessReceivedMessage_Res_EquipWing(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		List<Shared.WingData> wingDatas;
		Shared.Marshaler.Read(__msg, out wingDatas);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + wingDatas.ToString() + ",";
			NotifyCallFromStub( (RmiID)27270,"Res_EquipWing",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27270;
			_elapsedTimeArg.rmiName = "Res_EquipWing";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// Any outcome of the equip handler other than false goes unreported here.
		if ( Res_EquipWing(remote,rmiContext,wingDatas )==false )
		{
			core.ShowNotImplementedRmiWarning("Res_EquipWing");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27270;
			_elapsedTimeArg.rmiName = "Res_EquipWing";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27271. Only its ID and handler differ from the equip dispatcher above, so
	/// the reading code itself cannot tell the two payloads apart.
	/// </summary>
	void ProcessReceivedMessage_Res_UnEquipWing(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		List<Shared.WingData> wingDatas;
		Shared.Marshaler.Read(__msg, out wingDatas);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + wingDatas.ToString() + ",";
			NotifyCallFromStub( (RmiID)27271,"Res_UnEquipWing",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27271;
			_elapsedTimeArg.rmiName = "Res_UnEquipWing";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		if ( Res_UnEquipWing(remote,rmiContext,wingDatas )==false )
		{
			core.ShowNotImplementedRmiWarning("Res_UnEquipWing");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27271;
			_elapsedTimeArg.rmiName = "Res_UnEquipWing";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27272. It reads an Int32 itemUID first and then a Shared.WingData, the
	/// reverse of 27268, where the WingData comes first.
	/// </summary>
	void ProcessReceivedMessage_Send_SyncEquippedWing(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		System.Int32 itemUID;
		// This uses Nettention.Proud.Marshaler, as the enchant dispatcher does for its Int32. The
		// value is passed on with no range check.
		Nettention.Proud.Marshaler.Read(__msg, out itemUID);
		Shared.WingData wingData;
		Shared.Marshaler.Read(__msg, out wingData);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + itemUID.ToString() + ",";
			strNotify_debug_123428 = strNotify_debug_123428 + wingData.ToString() + ",";
			NotifyCallFromStub( (RmiID)27272,"Send_SyncEquippedWing",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27272;
			_elapsedTimeArg.rmiName = "Send_SyncEquippedWing";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// itemUID and wingData reach the handler in their read order, the Int32 first.
		if ( Send_SyncEquippedWing(remote,rmiContext,itemUID,wingData )==false )
		{
			core.ShowNotImplementedRmiWarning("Send_SyncEquippedWing");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27272;
			_elapsedTimeArg.rmiName = "Send_SyncEquippedWing";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27273, handing a list of Shared.TimeSlotData to Res_GetTimeSlotDatas.
	/// </summary>
	void ProcessReceivedMessage_Res_GetTimeSlotDatas(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		List<Shared.TimeSlotData> datas;
		Shared.Marshaler.Read(__msg, out datas);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + datas.ToString() + ",";
			NotifyCallFromStub( (RmiID)27273,"Res_GetTimeSlotDatas",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27273;
			_elapsedTimeArg.rmiName = "Res_GetTimeSlotDatas";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The handler receives the whole list at once. This dispatcher does not iterate over it.
		if ( Res_GetTimeSlotDatas(remote,rmiContext,datas )==false )
		{
			core.ShowNotImplementedRmiWarning("Res_GetTimeSlotDatas");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27273;
			_elapsedTimeArg.rmiName = "Res_GetTimeSlotDatas";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27274. It reads one Shared.TimeSlotData, then a list of Shared.ItemData.
	/// </summary>
	void ProcessReceivedMessage_Res_SetItemInTimeSlot(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		Shared.TimeSlotData data;
		Shared.Marshaler.Read(__msg, out data);
		List<Shared.ItemData> used;
		Shared.Marshaler.Read(__msg, out used);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + data.ToString() + ",";
			strNotify_debug_123428 = strNotify_debug_123428 + used.ToString() + ",";
			NotifyCallFromStub( (RmiID)27274,"Res_SetItemInTimeSlot",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27274;
			_elapsedTimeArg.rmiName = "Res_SetItemInTimeSlot";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// data and used are passed in the same order they were read.
		if ( Res_SetItemInTimeSlot(remote,rmiContext,data,used )==false )
		{
			core.ShowNotImplementedRmiWarning("Res_SetItemInTimeSlot");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27274;
			_elapsedTimeArg.rmiName = "Res_SetItemInTimeSlot";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27275, which carries no TimeSlotData. It reads only the two lists used
	/// and consumed, in the same order as the last two reads of 27269.
	/// </summary>
	void ProcessReceivedMessage_Res_OpenTimeSlot(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		List<Shared.ItemData> used;
		Shared.Marshaler.Read(__msg, out used);
		List<Shared.CostData> consumed;
		Shared.Marshaler.Read(__msg, out consumed);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + used.ToString() + ",";
			strNotify_debug_123428 = strNotify_debug_123428 + consumed.ToString() + ",";
			NotifyCallFromStub( (RmiID)27275,"Res_OpenTimeSlot",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27275;
			_elapsedTimeArg.rmiName = "Res_OpenTimeSlot";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// Both lists go to the handler unchanged.
		if ( Res_OpenTimeSlot(remote,rmiContext,used,consumed )==false )
		{
			core.ShowNotImplementedRmiWarning("Res_OpenTimeSlot");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27275;
			_elapsedTimeArg.rmiName = "Res_OpenTimeSlot";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27276. It reads a Shared.TimeSlotData followed by a list of
	/// Shared.CostData.
	/// </summary>
	void ProcessReceivedMessage_Res_ExtandTimeSlot(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		Shared.TimeSlotData data;
		Shared.Marshaler.Read(__msg, out data);
		List<Shared.CostData> consumed;
		Shared.Marshaler.Read(__msg, out consumed);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + data.ToString() + ",";
			strNotify_debug_123428 = strNotify_debug_123428 + consumed.ToString() + ",";
			NotifyCallFromStub( (RmiID)27276,"Res_ExtandTimeSlot",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27276;
			_elapsedTimeArg.rmiName = "Res_ExtandTimeSlot";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// The handler gets the slot data first and the cost list second, matching the read order.
		if ( Res_ExtandTimeSlot(remote,rmiContext,data,consumed )==false )
		{
			core.ShowNotImplementedRmiWarning("Res_ExtandTimeSlot");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27276;
			_elapsedTimeArg.rmiName = "Res_ExtandTimeSlot";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
	/// <summary>
	/// Dispatches message 27277, the highest ID in this file, delivering a list of
	/// Shared.CostumeData to Res_GetCostumeList.
	/// </summary>
	void ProcessReceivedMessage_Res_GetCostumeList(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed  = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		List<Shared.CostumeData> costumeDatas;
		Shared.Marshaler.Read(__msg, out costumeDatas);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string strNotify_debug_123428 = "";
			strNotify_debug_123428 = strNotify_debug_123428 + costumeDatas.ToString() + ",";
			NotifyCallFromStub( (RmiID)27277,"Res_GetCostumeList",strNotify_debug_123428);
		}
		if (enableStubProfiling)
		{
			BeforeRmiSummary _elapsedTimeArg = new BeforeRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27277;
			_elapsedTimeArg.rmiName = "Res_GetCostumeList";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			BeforeRmiInvocation(_elapsedTimeArg);
		}
		long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
		// As with every list argument here, the list object itself is handed over and not a copy
		// made by this dispatcher.
		if ( Res_GetCostumeList(remote,rmiContext,costumeDatas )==false )
		{
			core.ShowNotImplementedRmiWarning("Res_GetCostumeList");
		}
		if (enableStubProfiling)
		{
			AfterRmiSummary _elapsedTimeArg = new AfterRmiSummary();
			_elapsedTimeArg.rmiID = (RmiID)27277;
			_elapsedTimeArg.rmiName = "Res_GetCostumeList";
			_elapsedTimeArg.hostID = remote;
			_elapsedTimeArg.hostTag = hostTag;
			// The after summary reuses the before summary's rmiID, name, host and tag, so the two
			// can be paired, and adds only the elapsed time.
			_elapsedTimeArg.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
			AfterRmiInvocation(_elapsedTimeArg);
		}
	}
}

}

#pragma warning restore 1591
