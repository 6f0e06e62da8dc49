/*
 * Serializes server-to-client remote calls for friend, dungeon-clear, mail, ride, mode, RVR,
 * occupy, cheat, cost and item messages, and hands each one to the base RmiSend. Each method
 * builds a fresh Proud Message, copies the core's simple-packet setting onto it, writes the call's
 * RmiID, then writes its arguments in a fixed order before sending. Most calls come in two
 * overloads with identical bytes: one wraps a single HostID in a one-element array, the other
 * passes a caller-supplied array straight through. The receiving side must read fields in exactly
 * the order written here, because nothing in the message names them.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using Nettention.Proud;
using Shared;

namespace GameS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
	
		/// <summary>
		/// Sends the friend list to one host and returns RmiSend's bool unchanged. The list goes
		/// through Shared.Marshaler, which has an overload for List&lt;FriendData&gt;, while plain
		/// scalars elsewhere in this class use Nettention.Proud.Marshaler.
		/// </summary>
		public bool Res_GetFriendInfo(HostID remote, RmiContext rmiContext, List<FriendData> datas)
		{
			Message __msg = new Message();
			// The mode is taken from core before anything is written, so each message follows
			// whatever setting core reports at the moment of the call rather than a value cached
			// in the proxy.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// The ID is written as the first field and passed again to RmiSend below. Both uses
			// must carry the same number, or the receiver would dispatch on one ID while the send
			// is tagged with another.
			RmiID __rmiID = (RmiID)(27045);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			
			// A one-element array lets the single-target overload share the multi-target RmiSend
			// call. For example, remote 7 becomes { 7 }.
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27045));
		}
		
		/// <summary>
		/// The multi-target form does no checking or copying of remotes before passing the array to
		/// RmiSend. Every listed host gets the same serialized bytes from one Message.
		/// </summary>
		public bool Res_GetFriendInfo(HostID[] remotes, RmiContext rmiContext, List<FriendData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27045);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27045));
		}
		
		/// <summary>
		/// Uses the next ID after the friend message, 27046, so a receiver tells the two list
		/// payloads apart only by this ID.
		/// </summary>
		public bool Res_DungeonClearInfos(HostID remote, RmiContext rmiContext, List<DungeonClearData> dungeonClearDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27046);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, dungeonClearDatas);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27046));
		}
		
		/// <summary>
		/// Multi-target form of the dungeon-clear list; its payload layout matches the
		/// single-target overload byte for byte.
		/// </summary>
		public bool Res_DungeonClearInfos(HostID[] remotes, RmiContext rmiContext, List<DungeonClearData> dungeonClearDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27046);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, dungeonClearDatas);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27046));
		}
		
		/// <summary>
		/// No arguments follow the ID, so the message body is only the RmiID. The receiver acts on
		/// the ID alone.
		/// </summary>
		public bool Res_GetMailInfoList(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27047);
			__msg.Write(__rmiID);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27047));
		}
		
		/// <summary>
		/// Same ID-only body, sent to every host in remotes.
		/// </summary>
		public bool Res_GetMailInfoList(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27047);
			__msg.Write(__rmiID);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27047));
		}
		
		/// <summary>
		/// Writes a List&lt;RideData&gt; under 27048.
		/// </summary>
		public bool Res_RideList(HostID remote, RmiContext rmiContext, List<RideData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27048);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27048));
		}
		
		public bool Res_RideList(HostID[] remotes, RmiContext rmiContext, List<RideData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27048);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27048));
		}
		
		/// <summary>
		/// Carries the same List&lt;RideData&gt; payload type as Res_RideList but under 27049.
		/// Changing either one's field layout does not affect the other, because receivers pick the
		/// reader by ID.
		/// </summary>
		public bool Send_UpdateRideList(HostID remote, RmiContext rmiContext, List<RideData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27049);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27049));
		}
		
		/// <summary>
		/// Multi-target form of the ride update. Each host in remotes receives the same list
		/// contents.
		/// </summary>
		public bool Send_UpdateRideList(HostID[] remotes, RmiContext rmiContext, List<RideData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27049);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27049));
		}
		
		/// <summary>
		/// Writes one byte and then two ints, in the order zone_type, zone_idx, play_time.
		/// Reordering these would shift every later field on the reader's side.
		/// </summary>
		public bool Send_ModeStart(HostID remote, RmiContext rmiContext, byte zone_type, int zone_idx, int play_time)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27050);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, zone_type);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			Nettention.Proud.Marshaler.Write(__msg, play_time);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27050));
		}
		
		/// <summary>
		/// Same three-field layout as the single-target ModeStart, sent to each host in remotes.
		/// </summary>
		public bool Send_ModeStart(HostID[] remotes, RmiContext rmiContext, byte zone_type, int zone_idx, int play_time)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27050);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, zone_type);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			Nettention.Proud.Marshaler.Write(__msg, play_time);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27050));
		}
		
		/// <summary>
		/// The first field is named map_type here but zone_type in ModeStart. Both are single bytes
		/// in the first payload position, followed by zone_idx as an int.
		/// </summary>
		public bool Send_ModeEnd(HostID remote, RmiContext rmiContext, byte map_type, int zone_idx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27051);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, map_type);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27051));
		}
		
		/// <summary>
		/// Multi-target ModeEnd with the same byte-then-int layout.
		/// </summary>
		public bool Send_ModeEnd(HostID[] remotes, RmiContext rmiContext, byte map_type, int zone_idx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27051);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, map_type);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27051));
		}
		
		/// <summary>
		/// Sends five fields: map_type, zone_idx, zone_state, total_time and elapsed_time. Both
		/// times are sent as given and nothing is derived here. With total_time 600 and
		/// elapsed_time 120, a reader wanting the remainder must compute 480 itself.
		/// </summary>
		public bool Send_ModeCurrentState(HostID remote, RmiContext rmiContext, byte map_type, int zone_idx, byte zone_state, int total_time, int elapsed_time)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27052);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, map_type);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			Nettention.Proud.Marshaler.Write(__msg, zone_state);
			Nettention.Proud.Marshaler.Write(__msg, total_time);
			Nettention.Proud.Marshaler.Write(__msg, elapsed_time);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27052));
		}
		
		/// <summary>
		/// Multi-target ModeCurrentState; the field order matches the single-target overload
		/// exactly.
		/// </summary>
		public bool Send_ModeCurrentState(HostID[] remotes, RmiContext rmiContext, byte map_type, int zone_idx, byte zone_state, int total_time, int elapsed_time)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27052);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, map_type);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			Nettention.Proud.Marshaler.Write(__msg, zone_state);
			Nettention.Proud.Marshaler.Write(__msg, total_time);
			Nettention.Proud.Marshaler.Write(__msg, elapsed_time);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27052));
		}
		
		/// <summary>
		/// An ID-only message under 27053, with no zone or map fields attached.
		/// </summary>
		public bool Send_ModeReturnToZone(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27053);
			__msg.Write(__rmiID);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27053));
		}
		
		/// <summary>
		/// ID-only message under 27053, sent to each host in remotes.
		/// </summary>
		public bool Send_ModeReturnToZone(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27053);
			__msg.Write(__rmiID);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27053));
		}
		
		/// <summary>
		/// error_result is written first through Shared.Marshaler. It is followed by HIDX as a
		/// 64-bit long, unit_idx as an int and eMapType as a byte, so the reader must consume 8
		/// bytes' worth of long before the int.
		/// </summary>
		public bool Res_RVR(HostID remote, RmiContext rmiContext, ErrorResult error_result, long HIDX, int unit_idx, byte eMapType)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27054);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, eMapType);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27054));
		}
		
		/// <summary>
		/// Multi-target Res_RVR; the same four fields are written in the same order.
		/// </summary>
		public bool Res_RVR(HostID[] remotes, RmiContext rmiContext, ErrorResult error_result, long HIDX, int unit_idx, byte eMapType)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27054);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, eMapType);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27054));
		}
		
		/// <summary>
		/// Has the same leading three fields as Res_RVR but no trailing map byte. A reader shared
		/// with Res_RVR would read one field too many.
		/// </summary>
		public bool Res_CancelRVR(HostID remote, RmiContext rmiContext, ErrorResult error_result, long HIDX, int unit_idx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27055);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27055));
		}
		
		/// <summary>
		/// Multi-target Res_CancelRVR with the three-field layout.
		/// </summary>
		public bool Res_CancelRVR(HostID[] remotes, RmiContext rmiContext, ErrorResult error_result, long HIDX, int unit_idx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27055);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27055));
		}
		
		/// <summary>
		/// Writes seven fields: ip as a string and port as an int come first, then zone_idx,
		/// mapType, HIDX and unit_idx, and finally contents through Shared.Marshaler. The string is
		/// variable length, so every later field's offset depends on the ip's length.
		/// </summary>
		public bool Send_EnterOccupy(HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, byte mapType, long HIDX, int unit_idx, Guild_Contents contents)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27056);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ip);
			Nettention.Proud.Marshaler.Write(__msg, port);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			Nettention.Proud.Marshaler.Write(__msg, mapType);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Shared.Marshaler.Write(__msg, contents);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27056));
		}
		
		/// <summary>
		/// Multi-target EnterOccupy. Every recipient receives the same ip and port values.
		/// </summary>
		public bool Send_EnterOccupy(HostID[] remotes, RmiContext rmiContext, string ip, int port, int zone_idx, byte mapType, long HIDX, int unit_idx, Guild_Contents contents)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27056);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ip);
			Nettention.Proud.Marshaler.Write(__msg, port);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			Nettention.Proud.Marshaler.Write(__msg, mapType);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Shared.Marshaler.Write(__msg, contents);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27056));
		}
		
		/// <summary>
		/// Writes mapType as a byte followed by bRegistMatch as a bool, with no other fields.
		/// </summary>
		public bool Send_MatchingState(HostID remote, RmiContext rmiContext, byte mapType, bool bRegistMatch)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27057);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, mapType);
			Nettention.Proud.Marshaler.Write(__msg, bRegistMatch);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27057));
		}
		
		/// <summary>
		/// Multi-target MatchingState with the byte-then-bool layout.
		/// </summary>
		public bool Send_MatchingState(HostID[] remotes, RmiContext rmiContext, byte mapType, bool bRegistMatch)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27057);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, mapType);
			Nettention.Proud.Marshaler.Write(__msg, bRegistMatch);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27057));
		}
		
		/// <summary>
		/// ArkCnt and BelCnt are both ints, so swapping their write order would still compile but
		/// the receiver would silently read each count as the other.
		/// </summary>
		public bool Send_OccupyReqCnt(HostID remote, RmiContext rmiContext, int ArkCnt, int BelCnt)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27058);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ArkCnt);
			Nettention.Proud.Marshaler.Write(__msg, BelCnt);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27058));
		}
		
		/// <summary>
		/// Multi-target OccupyReqCnt; it keeps ArkCnt first and BelCnt second.
		/// </summary>
		public bool Send_OccupyReqCnt(HostID[] remotes, RmiContext rmiContext, int ArkCnt, int BelCnt)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27058);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ArkCnt);
			Nettention.Proud.Marshaler.Write(__msg, BelCnt);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27058));
		}
		
		/// <summary>
		/// Writes alliance_type as a byte, then the point value as an int.
		/// </summary>
		public bool Send_DragonBloodPoint(HostID remote, RmiContext rmiContext, byte alliance_type, int DragonBloodPoint)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27059);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, alliance_type);
			Nettention.Proud.Marshaler.Write(__msg, DragonBloodPoint);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27059));
		}
		
		/// <summary>
		/// Multi-target DragonBloodPoint with the same byte-then-int order.
		/// </summary>
		public bool Send_DragonBloodPoint(HostID[] remotes, RmiContext rmiContext, byte alliance_type, int DragonBloodPoint)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27059);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, alliance_type);
			Nettention.Proud.Marshaler.Write(__msg, DragonBloodPoint);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27059));
		}
		
		/// <summary>
		/// Writes error_result, then two independent lists, each through Shared.Marshaler. The
		/// lists may differ in length, and the reader must finish result_datas before starting
		/// flag_datas.
		/// </summary>
		public bool Res_RVR_PlayingResult(HostID remote, RmiContext rmiContext, ErrorResult error_result, List<CaptureResult> result_datas, List<GimmickSimpleData> flag_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27060);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error_result);
			Shared.Marshaler.Write(__msg, result_datas);
			Shared.Marshaler.Write(__msg, flag_datas);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27060));
		}
		
		/// <summary>
		/// Multi-target RVR_PlayingResult; both lists are written in the same order as the
		/// single-target form.
		/// </summary>
		public bool Res_RVR_PlayingResult(HostID[] remotes, RmiContext rmiContext, ErrorResult error_result, List<CaptureResult> result_datas, List<GimmickSimpleData> flag_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27060);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error_result);
			Shared.Marshaler.Write(__msg, result_datas);
			Shared.Marshaler.Write(__msg, flag_datas);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27060));
		}
		
		/// <summary>
		/// kill_unit_idx goes through Proud's marshaler, but the List&lt;int&gt; of assists goes
		/// through Shared.Marshaler, which supplies the list overload. An empty assist list is
		/// still written as a list value.
		/// </summary>
		public bool Send_KillAssistInfo(HostID remote, RmiContext rmiContext, int kill_unit_idx, List<int> assist_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27061);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, kill_unit_idx);
			Shared.Marshaler.Write(__msg, assist_datas);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27061));
		}
		
		/// <summary>
		/// Multi-target KillAssistInfo with the same int-then-list layout.
		/// </summary>
		public bool Send_KillAssistInfo(HostID[] remotes, RmiContext rmiContext, int kill_unit_idx, List<int> assist_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27061);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, kill_unit_idx);
			Shared.Marshaler.Write(__msg, assist_datas);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27061));
		}
		
		/// <summary>
		/// Starts with error_result and then writes two ints and a UnityEngine.Vector3, with the
		/// vector passed to Shared.Marshaler. Send_Occupy_BombAttack writes the same last three
		/// fields but starts with nUnitIDX instead.
		/// </summary>
		public bool Res_Occupy_BombAttack(HostID remote, RmiContext rmiContext, ErrorResult error_result, int nGimmickIdx, int nTargetPParamID, UnityEngine.Vector3 position)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27062);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.Marshaler.Write(__msg, nGimmickIdx);
			Nettention.Proud.Marshaler.Write(__msg, nTargetPParamID);
			Shared.Marshaler.Write(__msg, position);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27062));
		}
		
		/// <summary>
		/// Multi-target Res_Occupy_BombAttack; the error result stays first.
		/// </summary>
		public bool Res_Occupy_BombAttack(HostID[] remotes, RmiContext rmiContext, ErrorResult error_result, int nGimmickIdx, int nTargetPParamID, UnityEngine.Vector3 position)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27062);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.Marshaler.Write(__msg, nGimmickIdx);
			Nettention.Proud.Marshaler.Write(__msg, nTargetPParamID);
			Shared.Marshaler.Write(__msg, position);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27062));
		}
		
		/// <summary>
		/// Uses ID 27063, one above the Res_ form. The leading field is the unit index, so a reader
		/// for 27062 cannot parse this body.
		/// </summary>
		public bool Send_Occupy_BombAttack(HostID remote, RmiContext rmiContext, int nUnitIDX, int nGimmickIdx, int nTargetPParamID, UnityEngine.Vector3 position)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27063);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nUnitIDX);
			Nettention.Proud.Marshaler.Write(__msg, nGimmickIdx);
			Nettention.Proud.Marshaler.Write(__msg, nTargetPParamID);
			Shared.Marshaler.Write(__msg, position);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27063));
		}
		
		/// <summary>
		/// Multi-target Send_Occupy_BombAttack with the four-field layout.
		/// </summary>
		public bool Send_Occupy_BombAttack(HostID[] remotes, RmiContext rmiContext, int nUnitIDX, int nGimmickIdx, int nTargetPParamID, UnityEngine.Vector3 position)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27063);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nUnitIDX);
			Nettention.Proud.Marshaler.Write(__msg, nGimmickIdx);
			Nettention.Proud.Marshaler.Write(__msg, nTargetPParamID);
			Shared.Marshaler.Write(__msg, position);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27063));
		}
		
		/// <summary>
		/// Carries only the ErrorResult, written with Shared.Marshaler, after the ID.
		/// </summary>
		public bool Cheat_ResCheatCommand(HostID remote, RmiContext rmiContext, ErrorResult errorResult)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27064);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, errorResult);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27064));
		}
		
		/// <summary>
		/// Multi-target form that sends the same ErrorResult to every host in remotes.
		/// </summary>
		public bool Cheat_ResCheatCommand(HostID[] remotes, RmiContext rmiContext, ErrorResult errorResult)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27064);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, errorResult);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27064));
		}
		
		/// <summary>
		/// Writes actionID first, then the CostData list through Shared.Marshaler, so the action
		/// and its costs always travel in one message.
		/// </summary>
		public bool Send_UpdateCostDataList(HostID remote, RmiContext rmiContext, int actionID, List<CostData> costDataList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27065);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, actionID);
			Shared.Marshaler.Write(__msg, costDataList);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27065));
		}
		
		/// <summary>
		/// Multi-target UpdateCostDataList; the payload order stays actionID then list.
		/// </summary>
		public bool Send_UpdateCostDataList(HostID[] remotes, RmiContext rmiContext, int actionID, List<CostData> costDataList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27065);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, actionID);
			Shared.Marshaler.Write(__msg, costDataList);
			
			return base.RmiSend(remotes, rmiContext, __msg, "", (RmiID)(27065));
		}
		
		/// <summary>
		/// Only a single-target form exists for 27066 in this class, so reaching several hosts
		/// means calling it once per host. Each call builds and serializes a new Message.
		/// </summary>
		public bool Send_UpdateItemDataList(HostID remote, RmiContext rmiContext, List<ItemData> updateItemList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(27066);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, updateItemList);
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)(27066));
		}
	}
}
