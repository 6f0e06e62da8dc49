#pragma warning disable 1591
using System.Collections.Generic; 
using Nettention.Proud; 
 
namespace GameS2C
{
public partial class Proxy : Nettention.Proud.RmiProxy
{
/// <summary>
/// Sends message 27151 to one host. The payload is waveLevel as a Proud-marshaled int followed by
/// nState through Shared.Marshaler, so the int comes first in the bytes.
/// </summary>
public bool Send_EventDungeon_WaveInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int waveLevel,Shared.EventDungeon_WaveState nState)
{
	// A new Message per call means no bytes from an earlier send come before this payload.
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	// The mode is read from the core on every call rather than stored, so the message follows
	// whatever the core reports at the moment of sending.
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	// The ID must be written before any argument because it leads the payload. The same constant
	// is passed to RmiSend again below, so changing one and not the other makes the two disagree.
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27151;
	__msg.Write(_rmiID);
	// Primitive values go through the Proud marshaler and the project type nState goes through
	// Shared.Marshaler. The choice follows the argument's type, and swapping these two writes
	// changes the byte layout.
	Nettention.Proud.Marshaler.Write(__msg, waveLevel);
	Shared.Marshaler.Write(__msg, nState);

	// RmiSend takes an array of recipients, so the single remote is placed in a one-element array.
	// For example, remote h becomes [h].
	Nettention.Proud.HostID[] tempvar16989 = new Nettention.Proud.HostID[1];
	tempvar16989[0]=remote;
	// RmiSend's result is returned as is. This method adds no check of its own on remote or
	// rmiContext.
	return RmiSend(tempvar16989,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27151);
}
/// <summary>
/// Array overload for 27151. The caller's remotes array is passed directly, so for two hosts [a, b]
/// the payload is marshaled once here and the one message goes to both.
/// </summary>
public bool Send_EventDungeon_WaveInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int waveLevel,Shared.EventDungeon_WaveState nState)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27151;
	__msg.Write(_rmiID);
	Nettention.Proud.Marshaler.Write(__msg, waveLevel);
	Shared.Marshaler.Write(__msg, nState);

	// remotes is forwarded without a null or length check, so an empty or null array is left for
	// RmiSend to handle.
	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27151);
}
/// <summary>
/// Message 27152 carries the list of title IDs first and then the selected ID. For example, titles
/// [5, 9] with selection 9 are written as the ID, then the list, then 9.
/// </summary>
public bool Res_GetHeroTitleList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List< int > titlePParamIDs,int selectedTitlePParamID)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27152;
	__msg.Write(_rmiID);
	// The List<int> is written by Shared.Marshaler rather than the Proud one, so that marshaler
	// decides how the element count is encoded and how a null or empty list is handled.
	Shared.Marshaler.Write(__msg, titlePParamIDs);
	Nettention.Proud.Marshaler.Write(__msg, selectedTitlePParamID);

	Nettention.Proud.HostID[] tempvar16990 = new Nettention.Proud.HostID[1];
	tempvar16990[0]=remote;
	return RmiSend(tempvar16990,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27152);
}
/// <summary>
/// Same two-field payload as the single-host form, built once and sent to every host in remotes.
/// </summary>
public bool Res_GetHeroTitleList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List< int > titlePParamIDs,int selectedTitlePParamID)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27152;
	__msg.Write(_rmiID);
	// The list must stay ahead of selectedTitlePParamID. Putting the int first would shift every
	// byte that follows it.
	Shared.Marshaler.Write(__msg, titlePParamIDs);
	Nettention.Proud.Marshaler.Write(__msg, selectedTitlePParamID);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27152);
}
/// <summary>
/// Message 27153 differs from 27152 only by lacking the selected ID. Its payload is the list alone,
/// so it is shorter than 27152's by that trailing int.
/// </summary>
public bool Send_HeroTitleList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List< int > titlePParamIDs)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27153;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, titlePParamIDs);

	// Each call allocates its own one-slot array rather than sharing one between calls.
	Nettention.Proud.HostID[] tempvar16991 = new Nettention.Proud.HostID[1];
	tempvar16991[0]=remote;
	return RmiSend(tempvar16991,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27153);
}
/// <summary>
/// Array form of 27153. It carries one list argument, the same as the single-host form.
/// </summary>
public bool Send_HeroTitleList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List< int > titlePParamIDs)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27153;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, titlePParamIDs);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27153);
}
/// <summary>
/// Message 27154 has no arguments. The payload is just the ID, so the message kind itself is the
/// whole reply.
/// </summary>
public bool Res_SelectTitle(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27154;
	// The ID is still written even with no fields, because it is the only content that tells this
	// message apart from the others.
	__msg.Write(_rmiID);

	Nettention.Proud.HostID[] tempvar16992 = new Nettention.Proud.HostID[1];
	tempvar16992[0]=remote;
	return RmiSend(tempvar16992,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27154);
}
/// <summary>
/// Array form of the empty 27154 message. Only the recipients change.
/// </summary>
public bool Res_SelectTitle(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27154;
	__msg.Write(_rmiID);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27154);
}
/// <summary>
/// Message 27155 carries two ints, actorUnitIdx then selectedTitlePParamID. For actor 3 and title
/// 120, the body reads 27155, 3, 120.
/// </summary>
public bool Send_SelectTitle(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int actorUnitIdx,int selectedTitlePParamID)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27155;
	__msg.Write(_rmiID);
	Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
	Nettention.Proud.Marshaler.Write(__msg, selectedTitlePParamID);

	Nettention.Proud.HostID[] tempvar16993 = new Nettention.Proud.HostID[1];
	tempvar16993[0]=remote;
	return RmiSend(tempvar16993,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27155);
}
/// <summary>
/// Unlike 27154, this message carries the unit index. A multi-host send therefore tells every
/// recipient which unit index the selection belongs to.
/// </summary>
public bool Send_SelectTitle(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int actorUnitIdx,int selectedTitlePParamID)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27155;
	__msg.Write(_rmiID);
	Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
	Nettention.Proud.Marshaler.Write(__msg, selectedTitlePParamID);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27155);
}
/// <summary>
/// Message 27156 writes the FriendData list through Shared.Marshaler, followed by remain_time as a
/// Proud-marshaled int. The int comes last, so it can only be read after the whole list.
/// </summary>
public bool Res_GetRecommendFriendInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List< Shared.FriendData > datas,int remain_time)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27156;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, datas);
	Nettention.Proud.Marshaler.Write(__msg, remain_time);

	Nettention.Proud.HostID[] tempvar16994 = new Nettention.Proud.HostID[1];
	tempvar16994[0]=remote;
	return RmiSend(tempvar16994,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27156);
}
/// <summary>
/// Array form of 27156. The same list and remain_time go to every host in remotes.
/// </summary>
public bool Res_GetRecommendFriendInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List< Shared.FriendData > datas,int remain_time)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27156;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, datas);
	Nettention.Proud.Marshaler.Write(__msg, remain_time);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27156);
}
/// <summary>
/// Message 27157 carries a single Shared.Error_Friend value. IDs 27157 through 27160 all share this
/// one-field shape and differ only in their ID.
/// </summary>
public bool Res_SendFriendRequest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27157;
	__msg.Write(_rmiID);
	// Because the four error-only replies carry identical bodies apart from the ID, the two ID
	// constants in each method are all that tell them apart. A copied method needs both of them
	// changed.
	Shared.Marshaler.Write(__msg, error);

	Nettention.Proud.HostID[] tempvar16995 = new Nettention.Proud.HostID[1];
	tempvar16995[0]=remote;
	return RmiSend(tempvar16995,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27157);
}
/// <summary>
/// Array form of 27157. It carries the same single error field.
/// </summary>
public bool Res_SendFriendRequest(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27157;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27157);
}
/// <summary>
/// Message 27158 has the same error-only payload as 27157, under its own ID.
/// </summary>
public bool Res_AcceptFriendRequest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27158;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);

	Nettention.Proud.HostID[] tempvar16996 = new Nettention.Proud.HostID[1];
	tempvar16996[0]=remote;
	return RmiSend(tempvar16996,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27158);
}
/// <summary>
/// Array form of 27158.
/// </summary>
public bool Res_AcceptFriendRequest(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27158;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27158);
}
/// <summary>
/// Message 27159 is the third error-only reply, which leaves the ID as its only distinguishing
/// content.
/// </summary>
public bool Res_DeclineFriendRequest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27159;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);

	Nettention.Proud.HostID[] tempvar16997 = new Nettention.Proud.HostID[1];
	tempvar16997[0]=remote;
	return RmiSend(tempvar16997,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27159);
}
/// <summary>
/// Array form of 27159.
/// </summary>
public bool Res_DeclineFriendRequest(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27159;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27159);
}
/// <summary>
/// Message 27160 is the last error-only reply. It is distinct from 27169, which carries a long
/// index instead of an error.
/// </summary>
public bool Res_DeleteFriend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27160;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);

	Nettention.Proud.HostID[] tempvar16998 = new Nettention.Proud.HostID[1];
	tempvar16998[0]=remote;
	return RmiSend(tempvar16998,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27160);
}
/// <summary>
/// Array form of 27160.
/// </summary>
public bool Res_DeleteFriend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27160;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27160);
}
/// <summary>
/// Message 27161 has no arguments, like 27154. The payload is the ID alone.
/// </summary>
public bool Res_ClearIsNewFromFriend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27161;
	__msg.Write(_rmiID);

	Nettention.Proud.HostID[] tempvar16999 = new Nettention.Proud.HostID[1];
	tempvar16999[0]=remote;
	return RmiSend(tempvar16999,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27161);
}
/// <summary>
/// Array form of 27161, with the same empty body.
/// </summary>
public bool Res_ClearIsNewFromFriend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27161;
	__msg.Write(_rmiID);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27161);
}
/// <summary>
/// Message 27162 has four fields in order: error through Shared.Marshaler, friendHIDX as a long,
/// and then friend_point and remain_time as ints. The long is the only 64-bit integer field in this
/// message.
/// </summary>
public bool Res_SendFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error,long friendHIDX,int friend_point,int remain_time)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27162;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	// friendHIDX is declared long, so the Proud marshaler's long overload is chosen. Changing the
	// parameter to int would change the bytes written and shift the two ints that follow.
	Nettention.Proud.Marshaler.Write(__msg, friendHIDX);
	Nettention.Proud.Marshaler.Write(__msg, friend_point);
	Nettention.Proud.Marshaler.Write(__msg, remain_time);

	Nettention.Proud.HostID[] tempvar17000 = new Nettention.Proud.HostID[1];
	tempvar17000[0]=remote;
	return RmiSend(tempvar17000,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27162);
}
/// <summary>
/// Array form of 27162. The same four fields are written in the same order.
/// </summary>
public bool Res_SendFriendPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error,long friendHIDX,int friend_point,int remain_time)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27162;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	Nettention.Proud.Marshaler.Write(__msg, friendHIDX);
	Nettention.Proud.Marshaler.Write(__msg, friend_point);
	Nettention.Proud.Marshaler.Write(__msg, remain_time);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27162);
}
/// <summary>
/// Message 27163 is 27162 without friendHIDX: error, then friend_point, then remain_time.
/// </summary>
public bool Res_SendAllFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error,int friend_point,int remain_time)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27163;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	Nettention.Proud.Marshaler.Write(__msg, friend_point);
	Nettention.Proud.Marshaler.Write(__msg, remain_time);

	Nettention.Proud.HostID[] tempvar17001 = new Nettention.Proud.HostID[1];
	tempvar17001[0]=remote;
	return RmiSend(tempvar17001,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27163);
}
/// <summary>
/// Array form of 27163.
/// </summary>
public bool Res_SendAllFriendPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error,int friend_point,int remain_time)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27163;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	Nettention.Proud.Marshaler.Write(__msg, friend_point);
	Nettention.Proud.Marshaler.Write(__msg, remain_time);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27163);
}
/// <summary>
/// Message 27164 carries one long, friendHIDX, and no error field.
/// </summary>
public bool Send_ReceiveAbleFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,long friendHIDX)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27164;
	__msg.Write(_rmiID);
	Nettention.Proud.Marshaler.Write(__msg, friendHIDX);

	Nettention.Proud.HostID[] tempvar17002 = new Nettention.Proud.HostID[1];
	tempvar17002[0]=remote;
	return RmiSend(tempvar17002,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27164);
}
/// <summary>
/// Array form of 27164.
/// </summary>
public bool Send_ReceiveAbleFriendPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,long friendHIDX)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27164;
	__msg.Write(_rmiID);
	Nettention.Proud.Marshaler.Write(__msg, friendHIDX);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27164);
}
/// <summary>
/// Message 27165 writes error first and then the FriendData list, both through Shared.Marshaler.
/// This is the reverse of 27156, where the list leads and an int follows.
/// </summary>
public bool Res_FindFriendByName(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error,System.Collections.Generic.List< Shared.FriendData > friend_data)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27165;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	Shared.Marshaler.Write(__msg, friend_data);

	Nettention.Proud.HostID[] tempvar17003 = new Nettention.Proud.HostID[1];
	tempvar17003[0]=remote;
	return RmiSend(tempvar17003,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27165);
}
/// <summary>
/// Array form of 27165. The error value goes ahead of the list here too.
/// </summary>
public bool Res_FindFriendByName(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error,System.Collections.Generic.List< Shared.FriendData > friend_data)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27165;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	Shared.Marshaler.Write(__msg, friend_data);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27165);
}
/// <summary>
/// Message 27166 is 27162 without remain_time: error, friendHIDX as a long, then friend_point.
/// </summary>
public bool Res_ReceiveFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error,long friendHIDX,int friend_point)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27166;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	Nettention.Proud.Marshaler.Write(__msg, friendHIDX);
	Nettention.Proud.Marshaler.Write(__msg, friend_point);

	Nettention.Proud.HostID[] tempvar17004 = new Nettention.Proud.HostID[1];
	tempvar17004[0]=remote;
	return RmiSend(tempvar17004,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27166);
}
/// <summary>
/// Array form of 27166.
/// </summary>
public bool Res_ReceiveFriendPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error,long friendHIDX,int friend_point)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27166;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	Nettention.Proud.Marshaler.Write(__msg, friendHIDX);
	Nettention.Proud.Marshaler.Write(__msg, friend_point);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27166);
}
/// <summary>
/// Message 27167 carries error and then friend_point, the per-friend 27166 minus its friendHIDX.
/// </summary>
public bool Res_ReceiveAllFriendPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error,int friend_point)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27167;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	Nettention.Proud.Marshaler.Write(__msg, friend_point);

	Nettention.Proud.HostID[] tempvar17005 = new Nettention.Proud.HostID[1];
	tempvar17005[0]=remote;
	return RmiSend(tempvar17005,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27167);
}
/// <summary>
/// Array form of 27167.
/// </summary>
public bool Res_ReceiveAllFriendPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,Shared.Error_Friend error,int friend_point)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27167;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	Nettention.Proud.Marshaler.Write(__msg, friend_point);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27167);
}
/// <summary>
/// Message 27168 writes a single FriendData value, not a list, so this call uses Shared.Marshaler's
/// single-value overload.
/// </summary>
public bool Send_NewFriendInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,Shared.FriendData new_friend_data)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27168;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, new_friend_data);

	Nettention.Proud.HostID[] tempvar17006 = new Nettention.Proud.HostID[1];
	tempvar17006[0]=remote;
	return RmiSend(tempvar17006,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27168);
}
/// <summary>
/// Array form of 27168. The one FriendData is marshaled once for all recipients.
/// </summary>
public bool Send_NewFriendInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,Shared.FriendData new_friend_data)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27168;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, new_friend_data);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27168);
}
/// <summary>
/// Message 27169 carries only the long deleteHIDX. 27160, by contrast, carries only an error.
/// </summary>
public bool Send_DeleteFriend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,long deleteHIDX)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27169;
	__msg.Write(_rmiID);
	Nettention.Proud.Marshaler.Write(__msg, deleteHIDX);

	Nettention.Proud.HostID[] tempvar17007 = new Nettention.Proud.HostID[1];
	tempvar17007[0]=remote;
	return RmiSend(tempvar17007,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27169);
}
/// <summary>
/// Array form of 27169.
/// </summary>
public bool Send_DeleteFriend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,long deleteHIDX)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27169;
	__msg.Write(_rmiID);
	Nettention.Proud.Marshaler.Write(__msg, deleteHIDX);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27169);
}
/// <summary>
/// Message 27170 carries one list of DungeonClearData, written by Shared.Marshaler with no count or
/// header added here.
/// </summary>
public bool Res_ChallengeDungeonClearInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List< Shared.DungeonClearData > dungeon_clear_datas)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27170;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, dungeon_clear_datas);

	Nettention.Proud.HostID[] tempvar17008 = new Nettention.Proud.HostID[1];
	tempvar17008[0]=remote;
	return RmiSend(tempvar17008,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27170);
}
/// <summary>
/// Array form of 27170.
/// </summary>
public bool Res_ChallengeDungeonClearInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List< Shared.DungeonClearData > dungeon_clear_datas)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27170;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, dungeon_clear_datas);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27170);
}
/// <summary>
/// Message 27171 writes unit_idx as an int and then phase as a byte. Because phase is a byte, a
/// caller holding an int must narrow it to 0..255 before the call.
/// </summary>
public bool Send_RaidBoss_ChangePhase(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int unit_idx,byte phase)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27171;
	__msg.Write(_rmiID);
	Nettention.Proud.Marshaler.Write(__msg, unit_idx);
	Nettention.Proud.Marshaler.Write(__msg, phase);

	Nettention.Proud.HostID[] tempvar17009 = new Nettention.Proud.HostID[1];
	tempvar17009[0]=remote;
	return RmiSend(tempvar17009,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27171);
}
/// <summary>
/// Array form of 27171. The same int and byte order applies to every host.
/// </summary>
public bool Send_RaidBoss_ChangePhase(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int unit_idx,byte phase)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27171;
	__msg.Write(_rmiID);
	Nettention.Proud.Marshaler.Write(__msg, unit_idx);
	Nettention.Proud.Marshaler.Write(__msg, phase);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27171);
}
/// <summary>
/// Message 27172 carries two ints in order, unit_idx then remain_damage. For unit 7 with 500
/// remaining, the body reads 27172, 7, 500.
/// </summary>
public bool Send_RaidBoss_Dragon_Howling(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int unit_idx,int remain_damage)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27172;
	__msg.Write(_rmiID);
	Nettention.Proud.Marshaler.Write(__msg, unit_idx);
	Nettention.Proud.Marshaler.Write(__msg, remain_damage);

	Nettention.Proud.HostID[] tempvar17010 = new Nettention.Proud.HostID[1];
	tempvar17010[0]=remote;
	return RmiSend(tempvar17010,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27172);
}
/// <summary>
/// Array form of 27172.
/// </summary>
public bool Send_RaidBoss_Dragon_Howling(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int unit_idx,int remain_damage)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27172;
	__msg.Write(_rmiID);
	Nettention.Proud.Marshaler.Write(__msg, unit_idx);
	Nettention.Proud.Marshaler.Write(__msg, remain_damage);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27172);
}
/// <summary>
/// Message 27173 has five fields in order. error, portalType and warpPostion go through
/// Shared.Marshaler, and DirAngle and zonePParamID go through the Proud marshaler.
/// </summary>
public bool Res_MoveHeroPortal(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,Shared.Error_MoveZone error,Shared.PortalType portalType,UnityEngine.Vector3 warpPostion,byte DirAngle,int zonePParamID)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27173;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	Shared.Marshaler.Write(__msg, portalType);
	// The UnityEngine.Vector3 position is written by Shared.Marshaler, so that marshaler decides
	// its component encoding.
	Shared.Marshaler.Write(__msg, warpPostion);
	// DirAngle is a byte, so any angle must already fit 0..255 when passed. How an angle is mapped
	// onto that range is decided before this call, not here.
	Nettention.Proud.Marshaler.Write(__msg, DirAngle);
	Nettention.Proud.Marshaler.Write(__msg, zonePParamID);

	Nettention.Proud.HostID[] tempvar17011 = new Nettention.Proud.HostID[1];
	tempvar17011[0]=remote;
	return RmiSend(tempvar17011,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27173);
}
/// <summary>
/// Array form of 27173. The five fields are written once, in the same order, and sent to every host
/// in remotes.
/// </summary>
public bool Res_MoveHeroPortal(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,Shared.Error_MoveZone error,Shared.PortalType portalType,UnityEngine.Vector3 warpPostion,byte DirAngle,int zonePParamID)
{
	Nettention.Proud.Message __msg=new Nettention.Proud.Message();
	__msg.SimplePacketMode = this.core.IsSimplePacketMode();
	Nettention.Proud.RmiID _rmiID = (Nettention.Proud.RmiID)27173;
	__msg.Write(_rmiID);
	Shared.Marshaler.Write(__msg, error);
	Shared.Marshaler.Write(__msg, portalType);
	Shared.Marshaler.Write(__msg, warpPostion);
	Nettention.Proud.Marshaler.Write(__msg, DirAngle);
	Nettention.Proud.Marshaler.Write(__msg, zonePParamID);

	return RmiSend(remotes,rmiContext,__msg,@"", (Nettention.Proud.RmiID)27173);
}
}
}
