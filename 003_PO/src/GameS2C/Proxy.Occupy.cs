/*
 * Builds and sends server-to-client remote calls for unit displacement, buff and stat updates, and
 * the occupy mode's roles, leader, orders and gimmick hits. Each method creates a Message, copies
 * the simple-packet mode from core, writes a fixed RmiID, writes the arguments in parameter order
 * and returns the result of RmiSend. Most calls come as an overload pair that shares one ID and
 * one layout; the single-HostID form wraps its target in a one-element array, so both forms reach
 * the same RmiSend. The receiver decodes fields in the order they were written, so each method's
 * ID, field order and field types form the wire contract. Built-in types go through Marshaler and
 * the game's own types go through Shared.Marshaler.
 */
using Nettention.Proud; // this line added by PIDL compiler.
// Proxy code: auto-generated.

namespace GameS2C
{
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Single-target form of ID 27194. The payload is the unit index as an int, then a Vector3
		/// position, then nTime_MS as an int, then a BuffIDSet, in that order.
		/// </summary>
		public bool Send_Unit_KnockBackDown(HostID remote, RmiContext rmiContext, int nUnit_IDX, UnityEngine.Vector3 kPosition, int nTime_MS, Shared.BuffIDSet kIDSet)
		{
			Message __msg=new Message();
			// The mode is set before the first Write, so the whole message, ID included, is built
			// under the mode that core reports at send time.
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27194;
			// The ID is written first because the receiving side reads it first to pick the
			// handler. Nothing may be written ahead of it.
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nUnit_IDX);
			// Vector3 goes through Shared.Marshaler rather than the built-in Marshaler used for
			// the int fields around it, so its byte layout is set there.
			Shared.Marshaler.Write(__msg, kPosition);
			Marshaler.Write(__msg, nTime_MS);
			Shared.Marshaler.Write(__msg, kIDSet);


			// A single target becomes a one-element array, so remote H gives __sendTo = [H]. This
			// lets unicast and multicast share the same RmiSend path.
			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			// The bool from RmiSend is passed straight back. This method neither retries nor logs,
			// so any failure handling is left to the caller.
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Multicast form of the same call: the same ID, 27194, and the same field order, so a
		/// receiver cannot tell which overload sent the message.
		/// </summary>
		public bool Send_Unit_KnockBackDown(HostID[] remotes, RmiContext rmiContext, int nUnit_IDX, UnityEngine.Vector3 kPosition, int nTime_MS, Shared.BuffIDSet kIDSet)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27194;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nUnit_IDX);
			Shared.Marshaler.Write(__msg, kPosition);
			Marshaler.Write(__msg, nTime_MS);
			Shared.Marshaler.Write(__msg, kIDSet);


			// The caller's remotes array is handed to RmiSend as given. No copy or null check is
			// made at this level.
			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Same four-field layout as Send_Unit_KnockBackDown, differing only in ID 27195. The
		/// receiver tells the two apart by the ID alone.
		/// </summary>
		public bool Send_Unit_Pull(HostID remote, RmiContext rmiContext, int nUnit_IDX, UnityEngine.Vector3 kPosition, int nTime_MS, Shared.BuffIDSet kIDSet)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27195;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nUnit_IDX);
			Shared.Marshaler.Write(__msg, kPosition);
			Marshaler.Write(__msg, nTime_MS);
			Shared.Marshaler.Write(__msg, kIDSet);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Multicast form of ID 27195. Its field order must stay in step with the single-target
		/// form above.
		/// </summary>
		public bool Send_Unit_Pull(HostID[] remotes, RmiContext rmiContext, int nUnit_IDX, UnityEngine.Vector3 kPosition, int nTime_MS, Shared.BuffIDSet kIDSet)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27195;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nUnit_IDX);
			Shared.Marshaler.Write(__msg, kPosition);
			Marshaler.Write(__msg, nTime_MS);
			Shared.Marshaler.Write(__msg, kIDSet);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// The payload is a single Buff_StatData with no unit index. This differs from the ToArea
		/// variant, which prefixes an int unit index.
		/// </summary>
		public bool Send_Buff_Stat_Inc_ToMe(HostID remote, RmiContext rmiContext, Shared.Buff_StatData kData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27196;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, kData);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Multicast form of ID 27196. It writes one Buff_StatData and nothing else after the ID.
		/// </summary>
		public bool Send_Buff_Stat_Inc_ToMe(HostID[] remotes, RmiContext rmiContext, Shared.Buff_StatData kData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27196;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, kData);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// The layout is an int unit index, then Buff_StatData. The extra leading int is the only
		/// wire difference from ID 27196.
		/// </summary>
		public bool Send_Buff_Stat_Inc_ToArea(HostID remote, RmiContext rmiContext, int nUnit_IDX, Shared.Buff_StatData kData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27197;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nUnit_IDX);
			Shared.Marshaler.Write(__msg, kData);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Buff_Stat_Inc_ToArea(HostID[] remotes, RmiContext rmiContext, int nUnit_IDX, Shared.Buff_StatData kData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27197;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nUnit_IDX);
			Shared.Marshaler.Write(__msg, kData);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Mirrors the layout of Send_Buff_Stat_Inc_ToMe with ID 27198. Inc and Dec messages are
		/// distinguished only by their IDs.
		/// </summary>
		public bool Send_Buff_Stat_Dec_ToMe(HostID remote, RmiContext rmiContext, Shared.Buff_StatData kData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27198;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, kData);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Buff_Stat_Dec_ToMe(HostID[] remotes, RmiContext rmiContext, Shared.Buff_StatData kData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27198;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, kData);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Same int-then-Buff_StatData layout as ID 27197, under ID 27199.
		/// </summary>
		public bool Send_Buff_Stat_Dec_ToArea(HostID remote, RmiContext rmiContext, int nUnit_IDX, Shared.Buff_StatData kData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27199;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nUnit_IDX);
			Shared.Marshaler.Write(__msg, kData);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Buff_Stat_Dec_ToArea(HostID[] remotes, RmiContext rmiContext, int nUnit_IDX, Shared.Buff_StatData kData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27199;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nUnit_IDX);
			Shared.Marshaler.Write(__msg, kData);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Writes the unit index, then a list of StatBase. How the list is framed, including its
		/// count and the empty case, is decided by Shared.Marshaler.
		/// </summary>
		public bool Send_Stat_Sync_ToArea(HostID remote, RmiContext rmiContext, int nUnit_IDX, System.Collections.Generic.List<Shared.StatBase> kStatData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27200;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nUnit_IDX);
			// The list is serialized when this line runs. Changes the caller makes to kStatData
			// after this line do not reach the message.
			Shared.Marshaler.Write(__msg, kStatData);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Stat_Sync_ToArea(HostID[] remotes, RmiContext rmiContext, int nUnit_IDX, System.Collections.Generic.List<Shared.StatBase> kStatData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27200;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nUnit_IDX);
			Shared.Marshaler.Write(__msg, kStatData);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Same list payload as ID 27200 but without the leading unit index.
		/// </summary>
		public bool Send_Stat_Sync_ToMe(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.StatBase> kStatData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27201;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, kStatData);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Stat_Sync_ToMe(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.StatBase> kStatData)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27201;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, kStatData);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// The payload is an int, then a bool, both written through the built-in Marshaler.
		/// </summary>
		public bool Send_Occupy_Update_Red_Unit(HostID remote, RmiContext rmiContext, int unit_idx, bool bShow)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27202;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, unit_idx);
			Marshaler.Write(__msg, bShow);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Occupy_Update_Red_Unit(HostID[] remotes, RmiContext rmiContext, int unit_idx, bool bShow)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27202;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, unit_idx);
			Marshaler.Write(__msg, bShow);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Both lists have the same element type, so swapping the arguments still compiles but
		/// silently swaps the two lists at the receiver. The first list written is
		/// kArkRoleInfoList.
		/// </summary>
		public bool Send_Occupy_Sys_Role_Info(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.Occupy_RoleInfo> kArkRoleInfoList, System.Collections.Generic.List<Shared.Occupy_RoleInfo> kBelRoleInfoList)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27203;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, kArkRoleInfoList);
			// The second list is written after the first list's data ends, so the receiver must
			// finish decoding the first list before it reads this one.
			Shared.Marshaler.Write(__msg, kBelRoleInfoList);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Occupy_Sys_Role_Info(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.Occupy_RoleInfo> kArkRoleInfoList, System.Collections.Generic.List<Shared.Occupy_RoleInfo> kBelRoleInfoList)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27203;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, kArkRoleInfoList);
			Shared.Marshaler.Write(__msg, kBelRoleInfoList);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// A response that puts the ErrorResult first and the chosen Occupy_Role second.
		/// </summary>
		public bool Res_Occupy_Role_Select(HostID remote, RmiContext rmiContext, Shared.ErrorResult errorResult, Shared.Occupy_Role nSelectRoleID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27204;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, errorResult);
			Shared.Marshaler.Write(__msg, nSelectRoleID);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Res_Occupy_Role_Select(HostID[] remotes, RmiContext rmiContext, Shared.ErrorResult errorResult, Shared.Occupy_Role nSelectRoleID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27204;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, errorResult);
			Shared.Marshaler.Write(__msg, nSelectRoleID);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// HIDX is a long and unitIdx is an int, so the first field takes eight bytes in
		/// fixed-width encoding. The receiver must read the widths in this order, followed by the
		/// role enum.
		/// </summary>
		public bool Send_Occupy_Role_Select(HostID remote, RmiContext rmiContext, long HIDX, int unitIdx, Shared.Occupy_Role nSelectRoleID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27205;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, HIDX);
			Marshaler.Write(__msg, unitIdx);
			Shared.Marshaler.Write(__msg, nSelectRoleID);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Occupy_Role_Select(HostID[] remotes, RmiContext rmiContext, long HIDX, int unitIdx, Shared.Occupy_Role nSelectRoleID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27205;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, HIDX);
			Marshaler.Write(__msg, unitIdx);
			Shared.Marshaler.Write(__msg, nSelectRoleID);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// The payload is an Occupy_ModeState through Shared.Marshaler, then nRemainSec as a plain
		/// int.
		/// </summary>
		public bool Send_Occupy_Progress_State(HostID remote, RmiContext rmiContext, Shared.Occupy_ModeState nState, int nRemainSec)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27206;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, nState);
			Marshaler.Write(__msg, nRemainSec);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Occupy_Progress_State(HostID[] remotes, RmiContext rmiContext, Shared.Occupy_ModeState nState, int nRemainSec)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27206;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, nState);
			Marshaler.Write(__msg, nRemainSec);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// nAllianceType is a byte, so it is written through the byte overload of Marshaler.
		/// Widening the parameter would change the wire size.
		/// </summary>
		public bool Send_Occupy_Leader_Set(HostID remote, RmiContext rmiContext, long leaderHIDX, byte nAllianceType)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27207;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, leaderHIDX);
			Marshaler.Write(__msg, nAllianceType);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Occupy_Leader_Set(HostID[] remotes, RmiContext rmiContext, long leaderHIDX, byte nAllianceType)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27207;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, leaderHIDX);
			Marshaler.Write(__msg, nAllianceType);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Writes the ErrorResult first and the long changeHIDX second, the same result-first order
		/// used by Res_Occupy_Role_Select.
		/// </summary>
		public bool Res_Occupy_Leader_Change(HostID remote, RmiContext rmiContext, Shared.ErrorResult errorResult, long changeHIDX)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27208;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, errorResult);
			Marshaler.Write(__msg, changeHIDX);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Res_Occupy_Leader_Change(HostID[] remotes, RmiContext rmiContext, Shared.ErrorResult errorResult, long changeHIDX)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27208;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, errorResult);
			Marshaler.Write(__msg, changeHIDX);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// The payload is only an ErrorResult.
		/// </summary>
		public bool Res_Occupy_Leader_Require(HostID remote, RmiContext rmiContext, Shared.ErrorResult errorResult)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27209;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, errorResult);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Res_Occupy_Leader_Require(HostID[] remotes, RmiContext rmiContext, Shared.ErrorResult errorResult)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27209;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, errorResult);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// The payload is a single long, requireHIDX.
		/// </summary>
		public bool Send_Occupy_Leader_Require_ToLeader(HostID remote, RmiContext rmiContext, long requireHIDX)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27210;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, requireHIDX);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Occupy_Leader_Require_ToLeader(HostID[] remotes, RmiContext rmiContext, long requireHIDX)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27210;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, requireHIDX);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Carries the same payload as Res_Occupy_Leader_Require, a lone ErrorResult, but under ID
		/// 27211. The two can be told apart only by the ID.
		/// </summary>
		public bool Res_Occupy_Leader_Require_Ans(HostID remote, RmiContext rmiContext, Shared.ErrorResult errorResult)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27211;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, errorResult);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Res_Occupy_Leader_Require_Ans(HostID[] remotes, RmiContext rmiContext, Shared.ErrorResult errorResult)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27211;
			__msg.Write(__msgID);
			Shared.Marshaler.Write(__msg, errorResult);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// The payload is a single bool.
		/// </summary>
		public bool Send_Occupy_Leader_Require_ToUser(HostID remote, RmiContext rmiContext, bool bResult)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27212;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, bResult);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Send_Occupy_Leader_Require_ToUser(HostID[] remotes, RmiContext rmiContext, bool bResult)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27212;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, bResult);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Writes two ints, then an Occupy_Order, then the ErrorResult. The ErrorResult comes last
		/// here, unlike the other Res_ methods in this class, which write it first.
		/// </summary>
		public bool Res_Occupy_Order(HostID remote, RmiContext rmiContext, int nGimmickIdx, int nObj, Shared.Occupy_Order nOrder, Shared.ErrorResult errorResult)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27213;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nGimmickIdx);
			Marshaler.Write(__msg, nObj);
			Shared.Marshaler.Write(__msg, nOrder);
			// The ErrorResult is the final field, so the receiver reads it after the three order
			// fields.
			Shared.Marshaler.Write(__msg, errorResult);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		public bool Res_Occupy_Order(HostID[] remotes, RmiContext rmiContext, int nGimmickIdx, int nObj, Shared.Occupy_Order nOrder, Shared.ErrorResult errorResult)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27213;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nGimmickIdx);
			Marshaler.Write(__msg, nObj);
			Shared.Marshaler.Write(__msg, nOrder);
			Shared.Marshaler.Write(__msg, errorResult);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Has the same first three fields as Res_Occupy_Order, without the trailing ErrorResult,
		/// under ID 27214.
		/// </summary>
		public bool Send_Occupy_Order(HostID remote, RmiContext rmiContext, int nGimmickIdx, int nObj, Shared.Occupy_Order nOrder)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27214;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nGimmickIdx);
			Marshaler.Write(__msg, nObj);
			Shared.Marshaler.Write(__msg, nOrder);


			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Multicast form of ID 27214. Its field order must match the single-target form above.
		/// </summary>
		public bool Send_Occupy_Order(HostID[] remotes, RmiContext rmiContext, int nGimmickIdx, int nObj, Shared.Occupy_Order nOrder)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27214;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nGimmickIdx);
			Marshaler.Write(__msg, nObj);
			Shared.Marshaler.Write(__msg, nOrder);


			return RmiSend(remotes, rmiContext, __msg, "", __msgID);

		}
		/// <summary>
		/// Writes five ints in parameter order. Because every field is an int, passing nCurHit
		/// where nAddHit belongs compiles cleanly but delivers the values in swapped slots.
		/// </summary>
		public bool Send_Gimmick_HitUpdate(HostID remote, RmiContext rmiContext, int nGimmickIdx, int nTargetPParamID, int nActorObj, int nAddHit, int nCurHit)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode(); 
			RmiID __msgID=(RmiID)27215;
			__msg.Write(__msgID);
			Marshaler.Write(__msg, nGimmickIdx);
			Marshaler.Write(__msg, nTargetPParamID);
			Marshaler.Write(__msg, nActorObj);
			Marshaler.Write(__msg, nAddHit);
			// nCurHit is the last field written, so it is the last field the receiver reads.
			Marshaler.Write(__msg, nCurHit);


			// This call is offered only as a single-target form, so the target is wrapped into a
			// one-element array before sending.
			HostID[] __sendTo = new HostID[1]; __sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", __msgID);

		}
	}
}
