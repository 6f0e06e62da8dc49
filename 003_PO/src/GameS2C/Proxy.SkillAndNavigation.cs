/*
 * Builds and sends server-to-client RMI messages through the Proud networking library. Every
 * method follows the same steps: create a Message, copy the core's simple-packet mode onto it,
 * write a fixed RmiID, marshal each argument in parameter order, and pass the message to RmiSend
 * with the target host list. Most messages have two overloads with the same ID and payload. One
 * overload takes a single HostID and wraps it in a one-element array; the other takes an array of
 * HostIDs. Sync_HeroSkillNPassiveDatas exists only in the array form, and Res_ExchangedPlusItem
 * only in the single-host form. The IDs in this file run consecutively from 27497 to 27519, so
 * each ID here maps to exactly one method name.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using System.Runtime.InteropServices;
using Shared;

namespace GameS2C
{
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Multicast-only sender for message 27497. The skills list is written before the passives
		/// list, and a reader must consume them in that order, because the fields carry no tags and
		/// each is found only by its position after the ID.
		/// </summary>
		public bool Sync_HeroSkillNPassiveDatas(HostID[] remotes,RmiContext rmiContext ,List<SkillData> skills,List<PassiveData> passives )
		{
			Message __msg = new Message();
			// The mode is copied from the core before anything is written, so the message is built
			// in the same mode the core uses for sending.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27497;
			// The ID is written first, ahead of every argument, so it sits at the start of the
			// payload where the receiver can find it before parsing the rest.
			__msg.Write(__id);
			// Both lists go through Shared.Marshaler rather than Nettention.Proud.Marshaler. In
			// this file, Shared.Marshaler handles the game-defined types, lists, enums and
			// Vector3, while Nettention.Proud.Marshaler handles Int32, Byte, Boolean and String.
			Shared.Marshaler.Write(__msg,skills);
			Shared.Marshaler.Write(__msg,passives);
			// The method returns RmiSend's bool unchanged. The RmiContext chosen by the caller is
			// passed through as given.
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Single-host form of message 27498. Payload order is error_result, then the Int32 ether,
		/// then the item list.
		/// </summary>
		public bool Res_UseItem_Ether(HostID remote,RmiContext rmiContext ,ErrorResult error_result,Int32 ether,List<ItemData> itemDatas )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27498;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,error_result);
			Nettention.Proud.Marshaler.Write(__msg,ether);
			Shared.Marshaler.Write(__msg,itemDatas);
			// The single target is wrapped in a new one-element array, so this overload reaches
			// the same RmiSend call as the array overload below.
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Array form of 27498. It must keep the same ID and field order as the single-host
		/// overload above, because both produce one message type that a receiver reads one way.
		/// </summary>
		public bool Res_UseItem_Ether(HostID[] remotes,RmiContext rmiContext ,ErrorResult error_result,Int32 ether,List<ItemData> itemDatas )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27498;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,error_result);
			Nettention.Proud.Marshaler.Write(__msg,ether);
			Shared.Marshaler.Write(__msg,itemDatas);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Sends message 27499 with a single field: the list of NavigationRewardInfo, written by
		/// Shared.Marshaler.
		/// </summary>
		public bool Res_ContentNavigationInfo(HostID remote,RmiContext rmiContext ,List<NavigationRewardInfo> RewardInfos )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27499;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,RewardInfos);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Multicast twin of 27499, with an identical payload.
		/// </summary>
		public bool Res_ContentNavigationInfo(HostID[] remotes,RmiContext rmiContext ,List<NavigationRewardInfo> RewardInfos )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27499;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,RewardInfos);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27500 carries only an Error_Navigation value.
		/// </summary>
		public bool Res_Receive_ContentNavigation(HostID remote,RmiContext rmiContext ,Error_Navigation error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27500;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Array form of 27500.
		/// </summary>
		public bool Res_Receive_ContentNavigation(HostID[] remotes,RmiContext rmiContext ,Error_Navigation error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27500;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,error);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27501 writes the Int32 objectIDX first, through the Proud marshaler. It then
		/// writes the UnityEngine.Vector3 position through Shared.Marshaler.
		/// </summary>
		public bool Send_TriggerCommand_Teleport(HostID remote,RmiContext rmiContext ,Int32 objectIDX,UnityEngine.Vector3 position )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27501;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,objectIDX);
			Shared.Marshaler.Write(__msg,position);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Multicast twin of 27501. Its two fields use the same marshalers in the same order.
		/// </summary>
		public bool Send_TriggerCommand_Teleport(HostID[] remotes,RmiContext rmiContext ,Int32 objectIDX,UnityEngine.Vector3 position )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27501;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,objectIDX);
			Shared.Marshaler.Write(__msg,position);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27502 writes the string sDoorName and then the Boolean bOnOff, both through
		/// Nettention.Proud.Marshaler. It is the only message in this file whose sole payload is a
		/// string plus a flag.
		/// </summary>
		public bool Send_TriggerCommand_Door(HostID remote,RmiContext rmiContext ,String sDoorName,Boolean bOnOff )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27502;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,sDoorName);
			Nettention.Proud.Marshaler.Write(__msg,bOnOff);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Array form of 27502.
		/// </summary>
		public bool Send_TriggerCommand_Door(HostID[] remotes,RmiContext rmiContext ,String sDoorName,Boolean bOnOff )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27502;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,sDoorName);
			Nettention.Proud.Marshaler.Write(__msg,bOnOff);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27503 sends the whole door list as one Shared.Marshaler-encoded field.
		/// </summary>
		public bool Send_State_DoorList(HostID remote,RmiContext rmiContext ,List<DoorState> doorList )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27503;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,doorList);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Multicast twin of 27503.
		/// </summary>
		public bool Send_State_DoorList(HostID[] remotes,RmiContext rmiContext ,List<DoorState> doorList )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27503;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,doorList);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27504 writes the attacker's Int32 index before the StochasticSkill_Start data,
		/// so a reader gets the index first.
		/// </summary>
		public bool Sync_StochasticSkillStart(HostID remote,RmiContext rmiContext ,Int32 attackerOIDX,StochasticSkill_Start data )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27504;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,attackerOIDX);
			Shared.Marshaler.Write(__msg,data);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Array form of 27504, with the same two fields in the same order.
		/// </summary>
		public bool Sync_StochasticSkillStart(HostID[] remotes,RmiContext rmiContext ,Int32 attackerOIDX,StochasticSkill_Start data )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27504;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,attackerOIDX);
			Shared.Marshaler.Write(__msg,data);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27505 carries a list of PosSyncData as its only field.
		/// </summary>
		public bool Sync_ObjectPosData(HostID remote,RmiContext rmiContext ,List<PosSyncData> datas )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27505;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,datas);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Multicast twin of 27505. Because it takes an array of targets, a single call can send
		/// the position list to several hosts.
		/// </summary>
		public bool Sync_ObjectPosData(HostID[] remotes,RmiContext rmiContext ,List<PosSyncData> datas )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27505;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,datas);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27506 writes two enum-typed errors through Shared.Marshaler, main before sub. It
		/// then writes the Int32 unit_idx through the Proud marshaler.
		/// </summary>
		public bool Res_MapTeleport(HostID remote,RmiContext rmiContext ,Error_MoveZone mainError,SubError_MoveZone subError,Int32 unit_idx )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27506;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,mainError);
			Shared.Marshaler.Write(__msg,subError);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Array form of 27506, with an identical three-field layout.
		/// </summary>
		public bool Res_MapTeleport(HostID[] remotes,RmiContext rmiContext ,Error_MoveZone mainError,SubError_MoveZone subError,Int32 unit_idx )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27506;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,mainError);
			Shared.Marshaler.Write(__msg,subError);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27507 writes the String parameter Guid, the Byte clear_rank_type and the Int32
		/// play_time through the Proud marshaler, then the result list through Shared.Marshaler.
		/// Inside this method, Guid names the string parameter, not the System.Guid type.
		/// </summary>
		public bool Send_PartyRaidResult(HostID remote,RmiContext rmiContext ,String Guid,Byte clear_rank_type,Int32 play_time,List<PartyRaidResult> result_datas )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27507;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,Guid);
			Nettention.Proud.Marshaler.Write(__msg,clear_rank_type);
			Nettention.Proud.Marshaler.Write(__msg,play_time);
			Shared.Marshaler.Write(__msg,result_datas);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Multicast twin of 27507. The three scalar fields keep their order ahead of the list.
		/// </summary>
		public bool Send_PartyRaidResult(HostID[] remotes,RmiContext rmiContext ,String Guid,Byte clear_rank_type,Int32 play_time,List<PartyRaidResult> result_datas )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27507;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,Guid);
			Nettention.Proud.Marshaler.Write(__msg,clear_rank_type);
			Nettention.Proud.Marshaler.Write(__msg,play_time);
			Shared.Marshaler.Write(__msg,result_datas);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27508 carries one Int32, dungeonPParamID.
		/// </summary>
		public bool Send_PartyRaid_CharBelong(HostID remote,RmiContext rmiContext ,Int32 dungeonPParamID )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27508;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,dungeonPParamID);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Array form of 27508.
		/// </summary>
		public bool Send_PartyRaid_CharBelong(HostID[] remotes,RmiContext rmiContext ,Int32 dungeonPParamID )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27508;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,dungeonPParamID);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27509 carries a single Int32, revivalCnt. The method name is used as written.
		/// </summary>
		public bool Send_CostRevialCount(HostID remote,RmiContext rmiContext ,Int32 revivalCnt )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27509;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,revivalCnt);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Multicast twin of 27509.
		/// </summary>
		public bool Send_CostRevialCount(HostID[] remotes,RmiContext rmiContext ,Int32 revivalCnt )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27509;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,revivalCnt);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27510 writes the item list before the Int32 point. This is the reverse of 27498,
		/// where the scalar comes before the list, so readers of the two messages must not share
		/// one field order.
		/// </summary>
		public bool Res_UseItem_ResetSkillLevel(HostID remote,RmiContext rmiContext ,List<ItemData> itemDatas,Int32 point )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27510;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,itemDatas);
			Nettention.Proud.Marshaler.Write(__msg,point);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Array form of 27510, with the list still written before the point.
		/// </summary>
		public bool Res_UseItem_ResetSkillLevel(HostID[] remotes,RmiContext rmiContext ,List<ItemData> itemDatas,Int32 point )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27510;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,itemDatas);
			Nettention.Proud.Marshaler.Write(__msg,point);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27511 has no payload beyond the ID. The ID alone tells the receiver what is
		/// being sent.
		/// </summary>
		public bool Send_DeathMatch_Last_Match_Step_Inquire(HostID remote,RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27511;
			__msg.Write(__id);
			// With nothing marshaled after the ID, the message sent here holds only the RmiID.
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Multicast twin of 27511, also carrying only the ID.
		/// </summary>
		public bool Send_DeathMatch_Last_Match_Step_Inquire(HostID[] remotes,RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27511;
			__msg.Write(__id);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27512 writes the Byte modeType and the Int32 zonePParamID through the Proud
		/// marshaler. The List&lt;Int32&gt; of room indexes goes through Shared.Marshaler, like the
		/// other lists here.
		/// </summary>
		public bool Res_Observer_GameRoomList(HostID remote,RmiContext rmiContext ,Byte modeType,Int32 zonePParamID,List<Int32> roomIndexList )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27512;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			Nettention.Proud.Marshaler.Write(__msg,zonePParamID);
			Shared.Marshaler.Write(__msg,roomIndexList);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Array form of 27512.
		/// </summary>
		public bool Res_Observer_GameRoomList(HostID[] remotes,RmiContext rmiContext ,Byte modeType,Int32 zonePParamID,List<Int32> roomIndexList )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27512;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			Nettention.Proud.Marshaler.Write(__msg,zonePParamID);
			Shared.Marshaler.Write(__msg,roomIndexList);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27513 writes the Byte mode, the Int32 zone ID, the Vector3 spawn position and
		/// then the Error_MoveZone value. The error comes last here, whereas 27506 writes its
		/// errors first.
		/// </summary>
		public bool Res_Observer_EnterZone(HostID remote,RmiContext rmiContext ,Byte ModeType,Int32 zonePParamID,UnityEngine.Vector3 spawnPos,Error_MoveZone error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27513;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,ModeType);
			Nettention.Proud.Marshaler.Write(__msg,zonePParamID);
			Shared.Marshaler.Write(__msg,spawnPos);
			Shared.Marshaler.Write(__msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Multicast twin of 27513, with the same four fields in order.
		/// </summary>
		public bool Res_Observer_EnterZone(HostID[] remotes,RmiContext rmiContext ,Byte ModeType,Int32 zonePParamID,UnityEngine.Vector3 spawnPos,Error_MoveZone error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27513;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,ModeType);
			Nettention.Proud.Marshaler.Write(__msg,zonePParamID);
			Shared.Marshaler.Write(__msg,spawnPos);
			Shared.Marshaler.Write(__msg,error);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27514 writes three Int32 values in the order major, minor, patch, each through
		/// the Proud marshaler.
		/// </summary>
		public bool Res_GetPParamVersion(HostID remote,RmiContext rmiContext ,Int32 major,Int32 minor,Int32 patch )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27514;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,major);
			Nettention.Proud.Marshaler.Write(__msg,minor);
			Nettention.Proud.Marshaler.Write(__msg,patch);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Array form of 27514. Swapping any two of the writes would silently reorder the three
		/// numbers for the reader.
		/// </summary>
		public bool Res_GetPParamVersion(HostID[] remotes,RmiContext rmiContext ,Int32 major,Int32 minor,Int32 patch )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27514;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,major);
			Nettention.Proud.Marshaler.Write(__msg,minor);
			Nettention.Proud.Marshaler.Write(__msg,patch);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27515 has no arguments, so only the ID is sent.
		/// </summary>
		public bool Res_Unity_SkipPacketRecvTime(HostID remote,RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27515;
			__msg.Write(__id);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Multicast twin of 27515.
		/// </summary>
		public bool Res_Unity_SkipPacketRecvTime(HostID[] remotes,RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27515;
			__msg.Write(__id);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27516 writes a Byte followed by two Int32 values: modeType, zonePParamID and
		/// rvrRewardID.
		/// </summary>
		public bool Send_MatchingRecruitInviteHero(HostID remote,RmiContext rmiContext ,Byte modeType,Int32 zonePParamID,Int32 rvrRewardID )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27516;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			Nettention.Proud.Marshaler.Write(__msg,zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg,rvrRewardID);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Array form of 27516.
		/// </summary>
		public bool Send_MatchingRecruitInviteHero(HostID[] remotes,RmiContext rmiContext ,Byte modeType,Int32 zonePParamID,Int32 rvrRewardID )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27516;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			Nettention.Proud.Marshaler.Write(__msg,zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg,rvrRewardID);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27517 carries a single Error_GroupMatching value. It has its own ID, separate
		/// from Send_MatchingRecruitInviteHero's 27516, so a receiver can tell the two apart
		/// despite the shared name stem.
		/// </summary>
		public bool Res_MatchingRecruitInviteHero(HostID remote,RmiContext rmiContext ,Error_GroupMatching error_result )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27517;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,error_result);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Multicast twin of 27517.
		/// </summary>
		public bool Res_MatchingRecruitInviteHero(HostID[] remotes,RmiContext rmiContext ,Error_GroupMatching error_result )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27517;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,error_result);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27518 writes objectIDX, the Boolean active and the Int32 remainMSec, in that
		/// order, all through Nettention.Proud.Marshaler.
		/// </summary>
		public bool Send_ActiveAncientPower(HostID remote,RmiContext rmiContext ,Int32 objectIDX,Boolean active,Int32 remainMSec )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27518;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,objectIDX);
			Nettention.Proud.Marshaler.Write(__msg,active);
			Nettention.Proud.Marshaler.Write(__msg,remainMSec);
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Array form of 27518.
		/// </summary>
		public bool Send_ActiveAncientPower(HostID[] remotes,RmiContext rmiContext ,Int32 objectIDX,Boolean active,Int32 remainMSec )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __id = (RmiID)27518;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg,objectIDX);
			Nettention.Proud.Marshaler.Write(__msg,active);
			Nettention.Proud.Marshaler.Write(__msg,remainMSec);
			return RmiSend(remotes,rmiContext,__msg,"",__id);
		}
		/// <summary>
		/// Message 27519, the highest ID in this file, has only a single-host overload. It writes
		/// an Error_Extra result, then the item list, then the cost list, each through
		/// Shared.Marshaler.
		/// </summary>
		public bool Res_ExchangedPlusItem(HostID remote,RmiContext rmiContext ,Error_Extra results,List<ItemData> itemDatas,List<CostData> costDatas )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID  __id = (RmiID)27519;
			__msg.Write(__id);
			Shared.Marshaler.Write(__msg,results);
			Shared.Marshaler.Write(__msg,itemDatas);
			Shared.Marshaler.Write(__msg,costDatas);
			// As in the other single-host overloads, remote is wrapped in a one-element array, and
			// RmiSend's result is returned to the caller.
			return RmiSend(new HostID[]{remote},rmiContext,__msg,"",__id);
		}
	};
}
