/*
 * Sends client-to-server remote calls for party, friend, title, dungeon-clear and portal-move
 * requests through the Proud RMI proxy base class. Every method follows the same path. It creates
 * a Message, copies core's simple-packet-mode flag onto it, writes a fixed RmiID, appends the
 * arguments in parameter order, and hands the message to RmiSend with that same ID. Most requests
 * come as a pair of overloads: one takes a single HostID and wraps it into a one-element array,
 * and the other passes a HostID array straight through. Req_JoinToParty has only the array form.
 * Each method returns whatever RmiSend returns.
 */
using System; using Nettention.Proud;
namespace GameC2S
{


public partial class Proxy : Nettention.Proud.RmiProxy
{
/// <summary>
/// Only the array form exists for this request, so a caller with one target must build a
/// one-element HostID array itself. The payload is ID 26074 followed by party_uidx as an int.
/// </summary>
public bool Req_JoinToParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int party_uidx) 
{
var __msg = new Message();
// The flag is read from core on every call, so each message follows whatever simple-packet mode
// core reports at the moment of sending rather than a value held by the proxy.
__msg.SimplePacketMode = core.IsSimplePacketMode();

// The RmiID is written before any argument so it leads the payload. The same number is also passed
// to RmiSend, and the two must stay equal whenever an ID is changed.
RmiID __rmiID = (RmiID)26074; __msg.Write(__rmiID);
Marshaler.Write(__msg,party_uidx);
// The empty string is passed as RmiSend's fourth argument in every method here. The bool result is
// returned to the caller unchanged.
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26074);

}

/// <summary>
/// Payload order is ID 26075, then join, targetHIDX and receiveType: a bool, a long and a byte
/// written one after another. A reader must take them in that exact order and width.
/// </summary>
public bool Req_RefuseToParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,bool join,long targetHIDX,byte receiveType) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26075; __msg.Write(__rmiID);
Marshaler.Write(__msg,join);
Marshaler.Write(__msg,targetHIDX);
Marshaler.Write(__msg,receiveType);
// The single target is wrapped in a one-element array because RmiSend takes an array. This is the
// only difference from the array overload that follows.
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26075);

}

/// <summary>
/// Writes the same payload as the single-remote overload, but the caller's array goes to RmiSend
/// unchanged, so one message is addressed to every HostID in it.
/// </summary>
public bool Req_RefuseToParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,bool join,long targetHIDX,byte receiveType) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26075; __msg.Write(__rmiID);
Marshaler.Write(__msg,join);
Marshaler.Write(__msg,targetHIDX);
Marshaler.Write(__msg,receiveType);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26075);

}

/// <summary>
/// Same shape as Req_RefuseToParty without the trailing receiveType byte: ID 26076 is followed by
/// join and then targetHIDX.
/// </summary>
public bool Req_AcceptToParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,bool join,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26076; __msg.Write(__rmiID);
Marshaler.Write(__msg,join);
Marshaler.Write(__msg,targetHIDX);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26076);

}

/// <summary>
/// Array form of Req_AcceptToParty with an identical payload.
/// </summary>
public bool Req_AcceptToParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,bool join,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26076; __msg.Write(__rmiID);
Marshaler.Write(__msg,join);
Marshaler.Write(__msg,targetHIDX);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26076);

}

/// <summary>
/// Sends ID 26077 and partyUIDX. As in Req_JoinToParty, the party is named by an int, while hero
/// targets elsewhere in this file are longs.
/// </summary>
public bool Req_LeaveFromParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int partyUIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26077; __msg.Write(__rmiID);
Marshaler.Write(__msg,partyUIDX);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26077);

}

public bool Req_LeaveFromParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int partyUIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26077; __msg.Write(__rmiID);
Marshaler.Write(__msg,partyUIDX);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26077);

}

/// <summary>
/// ID 26078 is followed by partyUIDX and then targetHIDX. Req_ExpelFromParty writes the same two
/// fields in the same order under 26079, so the ID alone tells the two requests apart.
/// </summary>
public bool Req_TurnOverPartyOwner(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int partyUIDX,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26078; __msg.Write(__rmiID);
Marshaler.Write(__msg,partyUIDX);
Marshaler.Write(__msg,targetHIDX);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26078);

}

public bool Req_TurnOverPartyOwner(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int partyUIDX,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26078; __msg.Write(__rmiID);
Marshaler.Write(__msg,partyUIDX);
Marshaler.Write(__msg,targetHIDX);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26078);

}

/// <summary>
/// Payload layout matches Req_TurnOverPartyOwner; only the RmiID 26079 differs.
/// </summary>
public bool Req_ExpelFromParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int partyUIDX,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26079; __msg.Write(__rmiID);
Marshaler.Write(__msg,partyUIDX);
Marshaler.Write(__msg,targetHIDX);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26079);

}

public bool Req_ExpelFromParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int partyUIDX,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26079; __msg.Write(__rmiID);
Marshaler.Write(__msg,partyUIDX);
Marshaler.Write(__msg,targetHIDX);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26079);

}

/// <summary>
/// Carries no arguments, so the message holds only RmiID 26080.
/// </summary>
public bool Req_GetRecommendPartyHero(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26080; __msg.Write(__rmiID);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26080);

}

public bool Req_GetRecommendPartyHero(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26080; __msg.Write(__rmiID);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26080);

}

/// <summary>
/// ID 26081 is followed by target_hero_name, with the string's encoding left to Marshaler.Write.
/// Req_FindFriendByName writes this same layout under 26095.
/// </summary>
public bool Req_FindPartyHeroByName(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string target_hero_name) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26081; __msg.Write(__rmiID);
Marshaler.Write(__msg,target_hero_name);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26081);

}

public bool Req_FindPartyHeroByName(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,string target_hero_name) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26081; __msg.Write(__rmiID);
Marshaler.Write(__msg,target_hero_name);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26081);

}

/// <summary>
/// Another argument-free request: only ID 26082 is written before sending.
/// </summary>
public bool Req_GetRecommendParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26082; __msg.Write(__rmiID);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26082);

}

public bool Req_GetRecommendParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26082; __msg.Write(__rmiID);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26082);

}

/// <summary>
/// ID 26083 is followed by target_party_comment as a single string.
/// </summary>
public bool Req_GetRecommendPartyByComment(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string target_party_comment) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26083; __msg.Write(__rmiID);
Marshaler.Write(__msg,target_party_comment);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26083);

}

public bool Req_GetRecommendPartyByComment(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,string target_party_comment) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26083; __msg.Write(__rmiID);
Marshaler.Write(__msg,target_party_comment);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26083);

}

/// <summary>
/// Writes partyUIDX with Marshaler and then Party_Info_Base with Shared.Marshaler. Any change to
/// how PartyInfoBase is laid out belongs in that Shared.Marshaler overload, and the int must stay
/// ahead of it in the payload.
/// </summary>
public bool Req_PartySetting(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int partyUIDX,Shared.PartyInfoBase Party_Info_Base) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26084; __msg.Write(__rmiID);
Marshaler.Write(__msg,partyUIDX);
Shared.Marshaler.Write(__msg,Party_Info_Base);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26084);

}

public bool Req_PartySetting(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int partyUIDX,Shared.PartyInfoBase Party_Info_Base) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26084; __msg.Write(__rmiID);
Marshaler.Write(__msg,partyUIDX);
Shared.Marshaler.Write(__msg,Party_Info_Base);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26084);

}

/// <summary>
/// ID 26085 is sent with no payload after it.
/// </summary>
public bool Req_GetHeroTitleList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26085; __msg.Write(__rmiID);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26085);

}

public bool Req_GetHeroTitleList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26085; __msg.Write(__rmiID);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26085);

}

/// <summary>
/// ID 26086, then the bool selected, then titlePParamID as an int, in that order.
/// </summary>
public bool Req_SelectTitle(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,bool selected,int titlePParamID) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26086; __msg.Write(__rmiID);
Marshaler.Write(__msg,selected);
Marshaler.Write(__msg,titlePParamID);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26086);

}

public bool Req_SelectTitle(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,bool selected,int titlePParamID) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26086; __msg.Write(__rmiID);
Marshaler.Write(__msg,selected);
Marshaler.Write(__msg,titlePParamID);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26086);

}

/// <summary>
/// Argument-free: the message holds ID 26087 alone.
/// </summary>
public bool Req_GetRecommendFriendInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26087; __msg.Write(__rmiID);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26087);

}

public bool Req_GetRecommendFriendInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26087; __msg.Write(__rmiID);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26087);

}

/// <summary>
/// ID 26088 is followed by a single long targetHIDX. The accept, decline and delete requests (26089
/// to 26091) and the point requests 26093 and 26096 share this one-long layout, so only the ID
/// distinguishes them.
/// </summary>
public bool Req_SendFriendRequest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26088; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26088);

}

public bool Req_SendFriendRequest(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26088; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26088);

}

/// <summary>
/// Same single-long payload as Req_SendFriendRequest under ID 26089.
/// </summary>
public bool Req_AcceptFriendRequest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26089; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26089);

}

public bool Req_AcceptFriendRequest(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26089; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26089);

}

/// <summary>
/// Same single-long payload under ID 26090.
/// </summary>
public bool Req_DeclineFriendRequest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26090; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26090);

}

public bool Req_DeclineFriendRequest(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26090; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26090);

}

/// <summary>
/// Same single-long payload under ID 26091.
/// </summary>
public bool Req_DeleteFriend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26091; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26091);

}

public bool Req_DeleteFriend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26091; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26091);

}

/// <summary>
/// Two bools in a fixed order: accepted_clear first, requested_clear second. Swapping the arguments
/// at a call site would compile without complaint because both have the same type.
/// </summary>
public bool Req_ClearIsNewFromFriend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,bool accepted_clear,bool requested_clear) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26092; __msg.Write(__rmiID);
Marshaler.Write(__msg,accepted_clear);
Marshaler.Write(__msg,requested_clear);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26092);

}

public bool Req_ClearIsNewFromFriend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,bool accepted_clear,bool requested_clear) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26092; __msg.Write(__rmiID);
Marshaler.Write(__msg,accepted_clear);
Marshaler.Write(__msg,requested_clear);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26092);

}

/// <summary>
/// ID 26093 with the target hero's long index. Req_SendAllFriendPoint under 26094 is its
/// argument-free counterpart.
/// </summary>
public bool Req_SendFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26093; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26093);

}

public bool Req_SendFriendPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26093; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26093);

}

/// <summary>
/// Takes no target, so the message is just ID 26094.
/// </summary>
public bool Req_SendAllFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26094; __msg.Write(__rmiID);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26094);

}

public bool Req_SendAllFriendPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26094; __msg.Write(__rmiID);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26094);

}

/// <summary>
/// Same layout as Req_FindPartyHeroByName, an ID followed by one string, but under 26095.
/// </summary>
public bool Req_FindFriendByName(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string target_hero_name) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26095; __msg.Write(__rmiID);
Marshaler.Write(__msg,target_hero_name);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26095);

}

public bool Req_FindFriendByName(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,string target_hero_name) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26095; __msg.Write(__rmiID);
Marshaler.Write(__msg,target_hero_name);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26095);

}

/// <summary>
/// ID 26096 and targetHIDX. Req_ReceiveAllFriendPoint under 26097 sends no argument.
/// </summary>
public bool Req_ReceiveFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26096; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26096);

}

public bool Req_ReceiveFriendPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,long targetHIDX) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26096; __msg.Write(__rmiID);
Marshaler.Write(__msg,targetHIDX);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26096);

}

/// <summary>
/// The message is just ID 26097.
/// </summary>
public bool Req_ReceiveAllFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26097; __msg.Write(__rmiID);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26097);

}

public bool Req_ReceiveAllFriendPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26097; __msg.Write(__rmiID);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26097);

}

/// <summary>
/// Only RmiID 26098 is written.
/// </summary>
public bool Req_ChallengeDungeonClearInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26098; __msg.Write(__rmiID);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26098);

}

public bool Req_ChallengeDungeonClearInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26098; __msg.Write(__rmiID);
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26098);

}

/// <summary>
/// ID 26099, the highest in this file, is followed by link_mapid and then portalidx, both ints.
/// Because the two share a type, argument order at the call site matters.
/// </summary>
public bool Req_MoveHeroPortal(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int link_mapid,int portalidx) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26099; __msg.Write(__rmiID);
Marshaler.Write(__msg,link_mapid);
Marshaler.Write(__msg,portalidx);
HostID[] __remotes = new HostID[1] {remote};
return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)26099);

}

public bool Req_MoveHeroPortal(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int link_mapid,int portalidx) 
{
var __msg = new Message();
__msg.SimplePacketMode = core.IsSimplePacketMode();

RmiID __rmiID = (RmiID)26099; __msg.Write(__rmiID);
Marshaler.Write(__msg,link_mapid);
Marshaler.Write(__msg,portalidx);
// As in every method here, RmiSend's result is passed back unchanged, and nothing in this file
// inspects it.
return RmiSend(remotes,rmiContext,__msg,"",(RmiID)26099);

}

}
}
