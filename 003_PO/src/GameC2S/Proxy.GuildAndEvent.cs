/*
 * Builds and sends client-to-server remote calls for guild management, guild skills and donations,
 * event missions, offline, attendance and connected-time rewards, ping, death match and TOC
 * rankings, a cheat stat change and closing-contents data. Every method follows the same path:
 * create a Message, copy the simple-packet setting from core, write the method's RmiID, write each
 * argument through a Marshaler in parameter order, then hand the message to RmiSend along with the
 * target hosts and the same RmiID. Most requests come in pairs. One overload takes a single HostID
 * and wraps it in a one-element array; the other takes an array of hosts. Both overloads build
 * identical message bodies. No method keeps state between calls, and each returns whatever RmiSend
 * reports.
 */
using System;
using Nettention.Proud;

////////////////////////////////////////////////////////////////////////////////////////////////////
// BEGIN OF THE GENERATED SOURCE CODE
////////////////////////////////////////////////////////////////////////////////////////////////////

namespace GameC2S 
{ 
////////////////////////////////////////////////////////////////////////////////////////////////////
// Proxy of GameC2S
////////////////////////////////////////////////////////////////////////////////////////////////////

public partial class Proxy : RmiProxy
{
/// <summary>
/// After the RmiID this writes prefix and then memberHIDX, so the receiving handler must read a
/// String followed by an Int64 in that order. If the order differs, every later field is misread.
/// This sets the pattern for every single-host overload below.
/// </summary>
public bool Req_TurnOverGuildMaster(HostID remote,RmiContext rmiContext,System.String prefix,System.Int64 memberHIDX)
{
	Message __msg = new Message();
	// This is read from core on each call rather than cached, so a change in the core's mode
	// applies to the next message built. It is set before the first Write, so every value written
	// afterwards is built under that mode.
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_TurnOverGuildMaster;
	// The RmiID is written ahead of all arguments. The same Common constant is passed again to
	// RmiSend at the end, so the two must stay the same constant.
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,prefix);
	Marshaler.Write(__msg,memberHIDX);
	// Wrapping the single host in a one-element array lets this overload reuse the array form of
	// RmiSend, and it means the message targets exactly one host.
	HostID[] __enableP2P = new HostID[1]{remote};
	// This returns RmiSend's result unchanged. The message is not kept after the call, so nothing
	// here retries a send that returns false.
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_TurnOverGuildMaster);
}

/// <summary>
/// The payload is the same as the single-host overload. remotes goes straight to RmiSend, so the
/// caller's array alone decides which hosts receive the call.
/// </summary>
public bool Req_TurnOverGuildMaster(HostID[] remotes,RmiContext rmiContext,System.String prefix,System.Int64 memberHIDX)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_TurnOverGuildMaster;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,prefix);
	Marshaler.Write(__msg,memberHIDX);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_TurnOverGuildMaster);
}

/// <summary>
/// The only argument after the RmiID is memberHIDX, an Int64. The payload matches
/// Req_TurnOverGuildMaster without its leading String, so the two are told apart only by their
/// RmiIDs.
/// </summary>
public bool Req_ChangeGuildAdmin(HostID remote,RmiContext rmiContext,System.Int64 memberHIDX)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ChangeGuildAdmin;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,memberHIDX);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_ChangeGuildAdmin);
}

public bool Req_ChangeGuildAdmin(HostID[] remotes,RmiContext rmiContext,System.Int64 memberHIDX)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ChangeGuildAdmin;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,memberHIDX);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_ChangeGuildAdmin);
}

/// <summary>
/// This request takes no arguments, so the message holds only the RmiID and the receiver reads
/// nothing after it.
/// </summary>
public bool Req_GetMyGuildNewsList(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetMyGuildNewsList;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_GetMyGuildNewsList);
}

public bool Req_GetMyGuildNewsList(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetMyGuildNewsList;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetMyGuildNewsList);
}

/// <summary>
/// Like Req_GetMyGuildNewsList, this sends only the RmiID.
/// </summary>
public bool Req_GetActivedGuildSkill(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetActivedGuildSkill;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_GetActivedGuildSkill);
}

public bool Req_GetActivedGuildSkill(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetActivedGuildSkill;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetActivedGuildSkill);
}

/// <summary>
/// pparamID is written as one Int32. Req_DonateGuild uses the same single-Int32 layout under a
/// different RmiID, so the receiver tells the two apart only by the RmiID written first.
/// </summary>
public bool Req_ActiveGuildSkill(HostID remote,RmiContext rmiContext,System.Int32 pparamID)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ActiveGuildSkill;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,pparamID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_ActiveGuildSkill);
}

public bool Req_ActiveGuildSkill(HostID[] remotes,RmiContext rmiContext,System.Int32 pparamID)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ActiveGuildSkill;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,pparamID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_ActiveGuildSkill);
}

/// <summary>
/// This request sends only the RmiID, with no arguments.
/// </summary>
public bool Req_GetMyGuildDonateInfo(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetMyGuildDonateInfo;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_GetMyGuildDonateInfo);
}

public bool Req_GetMyGuildDonateInfo(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetMyGuildDonateInfo;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetMyGuildDonateInfo);
}

/// <summary>
/// The payload after the RmiID is one Int32, pparamID. The value is not checked here; whatever the
/// caller passes is written as is.
/// </summary>
public bool Req_DonateGuild(HostID remote,RmiContext rmiContext,System.Int32 pparamID)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_DonateGuild;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,pparamID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_DonateGuild);
}

public bool Req_DonateGuild(HostID[] remotes,RmiContext rmiContext,System.Int32 pparamID)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_DonateGuild;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,pparamID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_DonateGuild);
}

/// <summary>
/// This request takes no arguments; the message holds just the RmiID.
/// </summary>
public bool Req_LevelUpGuild(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_LevelUpGuild;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_LevelUpGuild);
}

public bool Req_LevelUpGuild(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_LevelUpGuild;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_LevelUpGuild);
}

/// <summary>
/// symbolPParamID is written before backPParamID. Because both are Int32, swapping the two Write
/// calls would still compile and send, but the receiver would then read each value into the other
/// field.
/// </summary>
public bool Req_ChangeGuildEmblem(HostID remote,RmiContext rmiContext,System.Int32 symbolPParamID,System.Int32 backPParamID)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ChangeGuildEmblem;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,symbolPParamID);
	Marshaler.Write(__msg,backPParamID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_ChangeGuildEmblem);
}

public bool Req_ChangeGuildEmblem(HostID[] remotes,RmiContext rmiContext,System.Int32 symbolPParamID,System.Int32 backPParamID)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ChangeGuildEmblem;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,symbolPParamID);
	Marshaler.Write(__msg,backPParamID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_ChangeGuildEmblem);
}

/// <summary>
/// This request takes no arguments.
/// </summary>
public bool Req_GetEventMissionInfo(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventMissionInfo;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_GetEventMissionInfo);
}

public bool Req_GetEventMissionInfo(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventMissionInfo;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetEventMissionInfo);
}

/// <summary>
/// The payload after the RmiID is an Int32 followed by three Bytes. For example, with eventID 7,
/// rewardPerDayFlags 1, day 3 and order 2, the writes run 7, 1, 3, 2. The Byte parameter types
/// limit each of the last three to 0 through 255 at the call site, before anything is written.
/// </summary>
public bool Req_GetEventMissionReward(HostID remote,RmiContext rmiContext,System.Int32 eventID,System.Byte rewardPerDayFlags,System.Byte day,System.Byte order)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventMissionReward;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,eventID);
	Marshaler.Write(__msg,rewardPerDayFlags);
	Marshaler.Write(__msg,day);
	Marshaler.Write(__msg,order);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_GetEventMissionReward);
}

/// <summary>
/// The array overload writes the same four fields in the same order as the single-host form, so a
/// receiver reading Int32, Byte, Byte, Byte handles both.
/// </summary>
public bool Req_GetEventMissionReward(HostID[] remotes,RmiContext rmiContext,System.Int32 eventID,System.Byte rewardPerDayFlags,System.Byte day,System.Byte order)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventMissionReward;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,eventID);
	Marshaler.Write(__msg,rewardPerDayFlags);
	Marshaler.Write(__msg,day);
	Marshaler.Write(__msg,order);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetEventMissionReward);
}

/// <summary>
/// This request takes no arguments.
/// </summary>
public bool Req_GetEventHotTimeBuffInfo(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventHotTimeBuffInfo;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_GetEventHotTimeBuffInfo);
}

public bool Req_GetEventHotTimeBuffInfo(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventHotTimeBuffInfo;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetEventHotTimeBuffInfo);
}

/// <summary>
/// This request takes no arguments; it pairs with Req_ReceiveEventOfflineReward, which adds an
/// index.
/// </summary>
public bool Req_GetEventOfflineReward(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventOfflineReward;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_GetEventOfflineReward);
}

public bool Req_GetEventOfflineReward(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventOfflineReward;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetEventOfflineReward);
}

/// <summary>
/// index is written as an Int32 with no range check here. A negative or large value is sent as is,
/// and any bounds check falls to the receiver.
/// </summary>
public bool Req_ReceiveEventOfflineReward(HostID remote,RmiContext rmiContext,System.Int32 index)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ReceiveEventOfflineReward;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,index);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_ReceiveEventOfflineReward);
}

public bool Req_ReceiveEventOfflineReward(HostID[] remotes,RmiContext rmiContext,System.Int32 index)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ReceiveEventOfflineReward;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,index);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_ReceiveEventOfflineReward);
}

/// <summary>
/// This request takes no arguments; the message carries only the RmiID.
/// </summary>
public bool Req_UseChangeCustomizingItem(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_UseChangeCustomizingItem;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_UseChangeCustomizingItem);
}

public bool Req_UseChangeCustomizingItem(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_UseChangeCustomizingItem;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_UseChangeCustomizingItem);
}

/// <summary>
/// This request takes no arguments.
/// </summary>
public bool Req_GetEventAttendInfos(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventAttendInfos;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_GetEventAttendInfos);
}

public bool Req_GetEventAttendInfos(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventAttendInfos;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetEventAttendInfos);
}

/// <summary>
/// eventType is written as a single Byte, so the caller can only send values from 0 to 255.
/// </summary>
public bool Req_ReceiveEventAttendReward(HostID remote,RmiContext rmiContext,System.Byte eventType)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ReceiveEventAttendReward;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,eventType);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_ReceiveEventAttendReward);
}

public bool Req_ReceiveEventAttendReward(HostID[] remotes,RmiContext rmiContext,System.Byte eventType)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ReceiveEventAttendReward;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,eventType);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_ReceiveEventAttendReward);
}

/// <summary>
/// This request takes no arguments.
/// </summary>
public bool Req_GetEventConnectedTimeInfo(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventConnectedTimeInfo;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_GetEventConnectedTimeInfo);
}

public bool Req_GetEventConnectedTimeInfo(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_GetEventConnectedTimeInfo;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetEventConnectedTimeInfo);
}

/// <summary>
/// This request takes no arguments; it pairs with Req_GetEventConnectedTimeInfo under its own
/// RmiID.
/// </summary>
public bool Req_ReceiveConnectedTimeReward(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ReceiveConnectedTimeReward;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_ReceiveConnectedTimeReward);
}

public bool Req_ReceiveConnectedTimeReward(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ReceiveConnectedTimeReward;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_ReceiveConnectedTimeReward);
}

/// <summary>
/// UTime is written as a UInt64. The proxy sends whatever value the caller supplies and does not
/// read any clock itself.
/// </summary>
public bool Send_Ping(HostID remote,RmiContext rmiContext,System.UInt64 UTime)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Send_Ping;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,UTime);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Send_Ping);
}

public bool Send_Ping(HostID[] remotes,RmiContext rmiContext,System.UInt64 UTime)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Send_Ping;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,UTime);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Send_Ping);
}

/// <summary>
/// This request takes no arguments.
/// </summary>
public bool Req_DeathMatch_MyInfo(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_DeathMatch_MyInfo;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_DeathMatch_MyInfo);
}

public bool Req_DeathMatch_MyInfo(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_DeathMatch_MyInfo;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_DeathMatch_MyInfo);
}

/// <summary>
/// startNum and count are both Int32 and are written in that order. Neither is checked here, so a
/// zero or negative count is sent unchanged.
/// </summary>
public bool Req_DeathMatch_RankPage(HostID remote,RmiContext rmiContext,System.Int32 startNum,System.Int32 count)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_DeathMatch_RankPage;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,startNum);
	Marshaler.Write(__msg,count);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_DeathMatch_RankPage);
}

/// <summary>
/// The array form sends the same startNum-then-count pair to every host in remotes.
/// </summary>
public bool Req_DeathMatch_RankPage(HostID[] remotes,RmiContext rmiContext,System.Int32 startNum,System.Int32 count)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_DeathMatch_RankPage;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,startNum);
	Marshaler.Write(__msg,count);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_DeathMatch_RankPage);
}

/// <summary>
/// searchStep is written as a single Byte.
/// </summary>
public bool Req_DeathMatch_SearchStep(HostID remote,RmiContext rmiContext,System.Byte searchStep)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_DeathMatch_SearchStep;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,searchStep);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_DeathMatch_SearchStep);
}

public bool Req_DeathMatch_SearchStep(HostID[] remotes,RmiContext rmiContext,System.Byte searchStep)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_DeathMatch_SearchStep;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,searchStep);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_DeathMatch_SearchStep);
}

/// <summary>
/// This request takes no arguments, the same as Req_DeathMatch_MyInfo but under its own RmiID.
/// </summary>
public bool Req_TOC_MyInfo(HostID remote,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_TOC_MyInfo;
	__msg.Write(__rmiID);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_TOC_MyInfo);
}

public bool Req_TOC_MyInfo(HostID[] remotes,RmiContext rmiContext)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_TOC_MyInfo;
	__msg.Write(__rmiID);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_TOC_MyInfo);
}

/// <summary>
/// The layout matches Req_DeathMatch_RankPage, an Int32 startNum then an Int32 count, and only the
/// RmiID tells the receiver which ranking is meant.
/// </summary>
public bool Req_TOC_RankPage(HostID remote,RmiContext rmiContext,System.Int32 startNum,System.Int32 count)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_TOC_RankPage;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,startNum);
	Marshaler.Write(__msg,count);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_TOC_RankPage);
}

public bool Req_TOC_RankPage(HostID[] remotes,RmiContext rmiContext,System.Int32 startNum,System.Int32 count)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_TOC_RankPage;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,startNum);
	Marshaler.Write(__msg,count);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Req_TOC_RankPage);
}

/// <summary>
/// ObjectIDX is written by the Marshaler in scope, while stats goes through Shared.Marshaler, which
/// must provide a Write for List&lt;Shared.IntPair&gt;. The receiver must read both with the
/// matching readers and in the same order.
/// </summary>
public bool Cheat_ReqChangeStats(HostID remote,RmiContext rmiContext,System.Int32 ObjectIDX,System.Collections.Generic.List<Shared.IntPair> stats)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Cheat_ReqChangeStats;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,ObjectIDX);
	// stats is handed to Shared.Marshaler as it is; this method does not check it for null or
	// empty before writing.
	Shared.Marshaler.Write(__msg,stats);
	HostID[] __enableP2P = new HostID[1]{remote};
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Cheat_ReqChangeStats);
}

public bool Cheat_ReqChangeStats(HostID[] remotes,RmiContext rmiContext,System.Int32 ObjectIDX,System.Collections.Generic.List<Shared.IntPair> stats)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Cheat_ReqChangeStats;
	__msg.Write(__rmiID);
	Marshaler.Write(__msg,ObjectIDX);
	Shared.Marshaler.Write(__msg,stats);
	return RmiSend(remotes,rmiContext,__msg,"",Common.Cheat_ReqChangeStats);
}

/// <summary>
/// This method wraps the one remote like the other single-host overloads. type, a
/// Shared.ClosingContentsType, is written by Shared.Marshaler, so how the enum is encoded is
/// decided there rather than here.
/// </summary>
public bool Req_ClosiongContentsDatas(HostID remote,RmiContext rmiContext,Shared.ClosingContentsType type)
{
	Message __msg = new Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	RmiID __rmiID = Common.Req_ClosiongContentsDatas;
	__msg.Write(__rmiID);
	Shared.Marshaler.Write(__msg,type);
	HostID[] __enableP2P = new HostID[1]{remote};
	// Like every method in the file, this returns RmiSend's bool result directly.
	return RmiSend(__enableP2P,rmiContext,__msg,"",Common.Req_ClosiongContentsDatas);
}

} 
} // end of namespace 

////////////////////////////////////////////////////////////////////////////////////////////////////
// END OF THE GENERATED SOURCE CODE
////////////////////////////////////////////////////////////////////////////////////////////////////
