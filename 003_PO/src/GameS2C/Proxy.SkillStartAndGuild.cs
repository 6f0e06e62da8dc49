/*
 * Serializes server-to-client calls for hero skill starts, unit damage reports, another
 * character's location and guild replies, and hands each one to the networking core for delivery.
 * Every method builds a fresh Message and copies the core's simple-packet setting onto it. It then
 * writes the numeric call ID from ProxyRmiID, writes the arguments in parameter order, and ends
 * with RmiSend, whose boolean it returns unchanged. Most calls come as a pair: one overload takes
 * a single HostID and wraps it in a one-element array, and the other passes a HostID array
 * straight through. Each send takes both its number and its name from the ProxyRmiID tables, using
 * the same member name.
 */
using System;
using Nettention.Proud;
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;


namespace GameS2C
{
	
	/// <summary>
	/// Holds the two lookup tables every send in Proxy draws on: a numeric ID that goes into the
	/// message body and a string name that RmiSend receives alongside it. A new call needs an entry
	/// in both tables under the same member name, because each send method reads one from each.
	/// </summary>
	public static class ProxyRmiID
	{
		/// <summary>
		/// Backed by int and cast to RmiID at each send. The values run contiguously from 27343 to
		/// 27365, one per call. The number is the first thing written into every message, so the
		/// reading side must use the same value for each member.
		/// </summary>
		public enum RmiNameIDWrapper : int
		{
			/// <summary>
			/// Values are written out explicitly, not left to auto-increment, so a new member needs
			/// its own explicit value that collides with no other entry in this enum.
			/// </summary>
			__id_HeroSkillStartData_AniIndex_StackCnt = 27343,
			__id_HeroSkillStartData_Direction_StackCnt = 27344,
			__id_HeroSkillStartData_Simple = 27345,
			__id_HeroSkillStart_Failed = 27346,
			__id_Unit_DamagedData_Base = 27347,
			__id_Unit_DamagedData_AttackID = 27348,
			__id_Unit_DamagedData_Buff = 27349,
			__id_Unit_DamagedData_Full = 27350,
			__id_ResOtherCharacterLocationInfo = 27351,
			__id_ResGetMyGuildInfo = 27352,
			__id_ResGetRecommendGuildList = 27353,
			__id_ResSearchGuild = 27354,
			__id_ResGetMyGuildMemberList = 27355,
			__id_ResGetMyGuildApplicantList = 27356,
			__id_ResCreateGuild = 27357,
			__id_ResJoinToGuild = 27358,
			__id_ResCancelGuildApply = 27359,
			__id_ResAcceptGuildApplication = 27360,
			__id_ResDeclineGuildApplication = 27361,
			__id_ResAllDeclineGuildApplication = 27362,
			__id_ResLeaveGuild = 27363,
			__id_ResExpelGuildMember = 27364,
			__id_ResDisbandGuild = 27365,
		}
		/// <summary>
		/// String names keyed by the same identifiers as the enum. Every send passes the matching
		/// string as RmiSend's name argument next to the cast numeric ID. Only the numeric ID is
		/// written into the message body here; the string travels only as an RmiSend argument.
		/// </summary>
		public class RmiNameWrapper
		{
			public static String __id_HeroSkillStartData_AniIndex_StackCnt = "9ilLjkSvs0WpiK7z48CxUg";
			public static String __id_HeroSkillStartData_Direction_StackCnt = "CgpJ5gpwmk+rkfYh2Yh3vA";
			public static String __id_HeroSkillStartData_Simple = "eUSB0a/upEGPRdD3qluTlw";
			public static String __id_HeroSkillStart_Failed = "fx4qxDBJj0uBXL5yd8pNWw";
			public static String __id_Unit_DamagedData_Base = "rGlQjP4lhUGoLnj9r2Ojgw";
			public static String __id_Unit_DamagedData_AttackID = "zOkgZH/Unke/1D+LP0p34Q";
			public static String __id_Unit_DamagedData_Buff = "cEqS7GzWlEG/pEPBuVxo9Q";
			public static String __id_Unit_DamagedData_Full = "soo3LjnMF0u+VKkjYZI9nA";
			public static String __id_ResOtherCharacterLocationInfo = "dHIjCh/KwkOKHV52ZOY99g";
			public static String __id_ResGetMyGuildInfo = "XjRqakO0e02yn7dCO9WtNQ";
			public static String __id_ResGetRecommendGuildList = "yJptNW9e4kGzwP8kW+hDPA";
			public static String __id_ResSearchGuild = "OJFfLr8muUubIL+4RLWBzA";
			public static String __id_ResGetMyGuildMemberList = "Fr3xWaJ3uke51Mo/aLt2BA";
			public static String __id_ResGetMyGuildApplicantList = "Ft8RAT+9NkeHrB/Y/EZ/iQ";
			public static String __id_ResCreateGuild = "CiFJrlG/fU6buX7Q+t+q1A";
			public static String __id_ResJoinToGuild = "1SQbK/JpJ06vRcC1DQU0pA";
			public static String __id_ResCancelGuildApply = "LRIufyxvTU6NBpk57bCC/g";
			public static String __id_ResAcceptGuildApplication = "PV2tsovb30iTCEodXlFB0g";
			public static String __id_ResDeclineGuildApplication = "i0Qt6UAqkEykqYJyOGEWzg";
			public static String __id_ResAllDeclineGuildApplication = "u2HqBhC/D02k4Wqq25Ob9w";
			public static String __id_ResLeaveGuild = "6AqsHf95eEqOta0trusRbA";
			public static String __id_ResExpelGuildMember = "SHQl32JxmUqyaz652OgCwA";
			public static String __id_ResDisbandGuild = "3aF6QKjSk0ehibW9JuaN4w";
		}
	}
	

	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Sends one skill-start record for a unit to a list of hosts. The body holds the RmiID,
		/// then unit_idx as Int32, then the HeroSkillStartData_AniIndex_StackCnt record. The reader
		/// must take them in that order.
		/// </summary>
		public bool Sync_HeroSkillStartData_AniIndex_StackCnt(HostID[] remotes, RmiContext rmiContext, Int32 unit_idx, Shared.HeroSkillStartData_AniIndex_StackCnt skillStartDataAniIdxStackCnt)
		{
			// Each call owns a fresh Message, so fields from an earlier send never carry into this
			// one.
			Message __msg = new Message();
			// Reads the core's simple-packet setting at build time, so a change to the core's mode
			// takes effect from the next message built.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// The enum value is cast to the library's RmiID type. The same cast is repeated as
			// RmiSend's last argument, so both places must name the same member or the body and
			// the send will disagree.
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStartData_AniIndex_StackCnt);
			// The ID goes in before any argument, so the reader can identify the call before
			// decoding its fields.
			__msg.Write(__rmiID);
			// Built-in integer types go through the library's Marshaler. Project record types go
			// through Shared.Marshaler, which must provide a Write overload for each type passed
			// to it, or the call does not compile.
			Marshaler.Write(__msg, unit_idx);
			Shared.Marshaler.Write(__msg, skillStartDataAniIdxStackCnt);
			// Returns RmiSend's result as is. This method makes no checks of its own on remotes,
			// so whatever array the caller gives is forwarded.
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_HeroSkillStartData_AniIndex_StackCnt, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStartData_AniIndex_StackCnt));
		}
		
		/// <summary>
		/// Single-host form. Its body is built the same way as the array overload below, and remote
		/// is wrapped into a one-element array only just before sending.
		/// </summary>
		public bool Sync_HeroSkillStartData_Direction_StackCnt(HostID remote, RmiContext rmiContext, Int32 unit_idx, Shared.HeroSkillStartData_Direction_StackCnt skillStartDataDirStackCnt)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStartData_Direction_StackCnt);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, unit_idx);
			Shared.Marshaler.Write(__msg, skillStartDataDirStackCnt);
			// Wrapping happens after serialization, so the message bytes are the same whichever
			// overload a caller picks.
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_HeroSkillStartData_Direction_StackCnt, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStartData_Direction_StackCnt));
		}
		
		/// <summary>
		/// Array form: the body is the RmiID, unit_idx, then the direction record, in that order.
		/// </summary>
		public bool Sync_HeroSkillStartData_Direction_StackCnt(HostID[] remotes, RmiContext rmiContext, Int32 unit_idx, Shared.HeroSkillStartData_Direction_StackCnt skillStartDataDirStackCnt)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStartData_Direction_StackCnt);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, unit_idx);
			Shared.Marshaler.Write(__msg, skillStartDataDirStackCnt);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_HeroSkillStartData_Direction_StackCnt, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStartData_Direction_StackCnt));
		}
		
		/// <summary>
		/// Sends the simple skill-start record. The payload is unit_idx followed by
		/// HeroSkillStartData_Simple, under RmiID 27345.
		/// </summary>
		public bool Sync_HeroSkillStartData_Simple(HostID remote, RmiContext rmiContext, Int32 unit_idx, Shared.HeroSkillStartData_Simple skillStartDataSimple)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStartData_Simple);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, unit_idx);
			Shared.Marshaler.Write(__msg, skillStartDataSimple);
			// One-element array around the single host, as in the other single-host overloads.
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_HeroSkillStartData_Simple, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStartData_Simple));
		}
		
		/// <summary>
		/// Array form of the simple skill start; same two fields in the same order.
		/// </summary>
		public bool Sync_HeroSkillStartData_Simple(HostID[] remotes, RmiContext rmiContext, Int32 unit_idx, Shared.HeroSkillStartData_Simple skillStartDataSimple)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStartData_Simple);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, unit_idx);
			Shared.Marshaler.Write(__msg, skillStartDataSimple);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_HeroSkillStartData_Simple, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStartData_Simple));
		}
		
		/// <summary>
		/// Reports a failed skill start: skillPParamID as Int32, then the FAILED_Skill value
		/// through Shared.Marshaler. Unlike the start calls, the first field here is a skill
		/// parameter ID, not a unit index, so the reader must not treat it as one.
		/// </summary>
		public bool Sync_HeroSkillStart_Failed(HostID remote, RmiContext rmiContext, Int32 skillPParamID, Shared.FAILED_Skill result)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStart_Failed);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, skillPParamID);
			Shared.Marshaler.Write(__msg, result);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_HeroSkillStart_Failed, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStart_Failed));
		}
		
		/// <summary>
		/// Array form of the failure report; same layout under RmiID 27346.
		/// </summary>
		public bool Sync_HeroSkillStart_Failed(HostID[] remotes, RmiContext rmiContext, Int32 skillPParamID, Shared.FAILED_Skill result)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStart_Failed);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, skillPParamID);
			Shared.Marshaler.Write(__msg, result);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_HeroSkillStart_Failed, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_HeroSkillStart_Failed));
		}

		/// <summary>
		/// Base case of the damage family: the attacker's index followed by the whole damaged_datas
		/// list. The other three damage calls add fields between these two, so each one has its own
		/// ID and its own layout.
		/// </summary>
		public bool Send_Unit_DamagedData_Base(HostID remote, RmiContext rmiContext, Int32 AttackUnitIdx, List<Shared.UnitDamagedDataBase> damaged_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Base);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, AttackUnitIdx);
			// The list is serialized in one call. How its count and an empty or null list are
			// encoded is up to Shared.Marshaler.
			Shared.Marshaler.Write(__msg, damaged_datas);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_Unit_DamagedData_Base, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Base));
		}
		
		/// <summary>
		/// Array form of the base damage report.
		/// </summary>
		public bool Send_Unit_DamagedData_Base(HostID[] remotes, RmiContext rmiContext, Int32 AttackUnitIdx, List<Shared.UnitDamagedDataBase> damaged_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Base);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, AttackUnitIdx);
			Shared.Marshaler.Write(__msg, damaged_datas);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_Unit_DamagedData_Base, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Base));
		}

		/// <summary>
		/// Adds AttackID between the attacker index and the list. Example layout: RmiID 27348,
		/// AttackUnitIdx, AttackID, then damaged_datas.
		/// </summary>
		public bool Send_Unit_DamagedData_AttackID(HostID remote, RmiContext rmiContext, Int32 AttackUnitIdx, Int32 AttackID, List<Shared.UnitDamagedDataBase> damaged_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_AttackID);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, AttackUnitIdx);
			Marshaler.Write(__msg, AttackID);
			Shared.Marshaler.Write(__msg, damaged_datas);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_Unit_DamagedData_AttackID, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_AttackID));
		}
		
		/// <summary>
		/// Array form; same four items in the same order.
		/// </summary>
		public bool Send_Unit_DamagedData_AttackID(HostID[] remotes, RmiContext rmiContext, Int32 AttackUnitIdx, Int32 AttackID, List<Shared.UnitDamagedDataBase> damaged_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_AttackID);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, AttackUnitIdx);
			Marshaler.Write(__msg, AttackID);
			Shared.Marshaler.Write(__msg, damaged_datas);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_Unit_DamagedData_AttackID, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_AttackID));
		}

		/// <summary>
		/// Same shape as the AttackID variant, but the middle field is BuffPParamID. Both write
		/// three items of the same types after the ID, so the two can be told apart only by their
		/// RmiID, 27349 here against 27348.
		/// </summary>
		public bool Send_Unit_DamagedData_Buff(HostID remote, RmiContext rmiContext, Int32 AttackUnitIdx, Int32 BuffPParamID, List<Shared.UnitDamagedDataBase> damaged_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Buff);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, AttackUnitIdx);
			Marshaler.Write(__msg, BuffPParamID);
			Shared.Marshaler.Write(__msg, damaged_datas);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_Unit_DamagedData_Buff, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Buff));
		}
		
		/// <summary>
		/// Array form of the buff damage report.
		/// </summary>
		public bool Send_Unit_DamagedData_Buff(HostID[] remotes, RmiContext rmiContext, Int32 AttackUnitIdx, Int32 BuffPParamID, List<Shared.UnitDamagedDataBase> damaged_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Buff);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, AttackUnitIdx);
			Marshaler.Write(__msg, BuffPParamID);
			Shared.Marshaler.Write(__msg, damaged_datas);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_Unit_DamagedData_Buff, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Buff));
		}

		/// <summary>
		/// Carries both extra fields, AttackID always before BuffPParamID. Layout: RmiID 27350,
		/// AttackUnitIdx, AttackID, BuffPParamID, damaged_datas. Swapping the two Int32 arguments
		/// at a call site still compiles but puts each value in the other's slot.
		/// </summary>
		public bool Send_Unit_DamagedData_Full(HostID remote, RmiContext rmiContext, Int32 AttackUnitIdx, Int32 AttackID, Int32 BuffPParamID, List<Shared.UnitDamagedDataBase> damaged_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Full);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, AttackUnitIdx);
			Marshaler.Write(__msg, AttackID);
			Marshaler.Write(__msg, BuffPParamID);
			// The list comes last in all four damage variants.
			Shared.Marshaler.Write(__msg, damaged_datas);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_Unit_DamagedData_Full, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Full));
		}
		
		/// <summary>
		/// Array form of the full damage report.
		/// </summary>
		public bool Send_Unit_DamagedData_Full(HostID[] remotes, RmiContext rmiContext, Int32 AttackUnitIdx, Int32 AttackID, Int32 BuffPParamID, List<Shared.UnitDamagedDataBase> damaged_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Full);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, AttackUnitIdx);
			Marshaler.Write(__msg, AttackID);
			Marshaler.Write(__msg, BuffPParamID);
			Shared.Marshaler.Write(__msg, damaged_datas);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_Unit_DamagedData_Full, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_Unit_DamagedData_Full));
		}

		/// <summary>
		/// Answers a location query. The Error_Remote result goes first, then the zone parameter ID
		/// as Int32, then the destination as a Unity Vector3. The zone and position are written
		/// whatever the result code is.
		/// </summary>
		public bool Send_ResOtherCharacterLocationInfo(HostID remote, RmiContext rmiContext, Shared.Error_Remote ret, Int32 zonePParamId, Vector3 destPosition)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResOtherCharacterLocationInfo);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, ret);
			Marshaler.Write(__msg, zonePParamId);
			// Vector3 goes through Shared.Marshaler, which must supply a Write overload for
			// Unity's Vector3.
			Shared.Marshaler.Write(__msg, destPosition);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResOtherCharacterLocationInfo, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResOtherCharacterLocationInfo));
		}
		
		/// <summary>
		/// Array form of the location reply; same three fields.
		/// </summary>
		public bool Send_ResOtherCharacterLocationInfo(HostID[] remotes, RmiContext rmiContext, Shared.Error_Remote ret, Int32 zonePParamId, Vector3 destPosition)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResOtherCharacterLocationInfo);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, ret);
			Marshaler.Write(__msg, zonePParamId);
			Shared.Marshaler.Write(__msg, destPosition);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResOtherCharacterLocationInfo, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResOtherCharacterLocationInfo));
		}

		/// <summary>
		/// Reply with the caller's guild: the error code, the GuildData record, then applyRemainSec
		/// as Int32. All three are written in every case, so the reader gets a guild record even
		/// when error reports a failure.
		/// </summary>
		public bool Res_GetMyGuildInfo(HostID remote, RmiContext rmiContext, Shared.Error_Guild error, Shared.GuildData guild, Int32 applyRemainSec)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildInfo);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			// Nothing here checks guild for null, so that case is left to Shared.Marshaler.
			Shared.Marshaler.Write(__msg, guild);
			Marshaler.Write(__msg, applyRemainSec);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResGetMyGuildInfo, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildInfo));
		}
		
		/// <summary>
		/// Array form of the guild info reply; same three fields in the same order.
		/// </summary>
		public bool Res_GetMyGuildInfo(HostID[] remotes, RmiContext rmiContext, Shared.Error_Guild error, Shared.GuildData guild, Int32 applyRemainSec)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildInfo);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			Shared.Marshaler.Write(__msg, guild);
			Marshaler.Write(__msg, applyRemainSec);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResGetMyGuildInfo, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildInfo));
		}

		/// <summary>
		/// Sends the recommended guilds as one GuildData list. There is no error field in this
		/// reply; only the list is written after the ID.
		/// </summary>
		public bool Res_GetRecommendGuildList(HostID remote, RmiContext rmiContext, List<Shared.GuildData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetRecommendGuildList);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResGetRecommendGuildList, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetRecommendGuildList));
		}
		
		/// <summary>
		/// Array form of the recommended-guild reply.
		/// </summary>
		public bool Res_GetRecommendGuildList(HostID[] remotes, RmiContext rmiContext, List<Shared.GuildData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetRecommendGuildList);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResGetRecommendGuildList, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetRecommendGuildList));
		}

		/// <summary>
		/// Same layout as the recommend reply, a single GuildData list, told apart only by its
		/// RmiID, 27354 here against 27353.
		/// </summary>
		public bool Res_SearchGuild(HostID remote, RmiContext rmiContext, List<Shared.GuildData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResSearchGuild);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResSearchGuild, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResSearchGuild));
		}
		
		public bool Res_SearchGuild(HostID[] remotes, RmiContext rmiContext, List<Shared.GuildData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResSearchGuild);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResSearchGuild, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResSearchGuild));
		}

		/// <summary>
		/// One list of GuildMemberData. The applicant reply uses the same element type and layout,
		/// so the two differ only by RmiID: 27355 here and 27356 there.
		/// </summary>
		public bool Res_GetMyGuildMemberList(HostID remote, RmiContext rmiContext, List<Shared.GuildMemberData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildMemberList);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResGetMyGuildMemberList, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildMemberList));
		}
		
		public bool Res_GetMyGuildMemberList(HostID[] remotes, RmiContext rmiContext, List<Shared.GuildMemberData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildMemberList);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResGetMyGuildMemberList, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildMemberList));
		}

		/// <summary>
		/// Applicant list reply: the ID, then the GuildMemberData list.
		/// </summary>
		public bool Res_GetMyGuildApplicantList(HostID remote, RmiContext rmiContext, List<Shared.GuildMemberData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildApplicantList);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResGetMyGuildApplicantList, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildApplicantList));
		}
		
		public bool Res_GetMyGuildApplicantList(HostID[] remotes, RmiContext rmiContext, List<Shared.GuildMemberData> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildApplicantList);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResGetMyGuildApplicantList, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResGetMyGuildApplicantList));
		}

		/// <summary>
		/// Create reply: the error code, the new guild index as Int64, then the list of CostData.
		/// newGIDX is the only 64-bit integer in this class, so the reader must decode that slot as
		/// Int64 and not as Int32.
		/// </summary>
		public bool Res_CreateGuild(HostID remote, RmiContext rmiContext, Shared.Error_Guild error, Int64 newGIDX, List<Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResCreateGuild);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			// Written with the library Marshaler's Int64 overload, after the error and before the
			// cost list.
			Marshaler.Write(__msg, newGIDX);
			Shared.Marshaler.Write(__msg, costDatas);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResCreateGuild, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResCreateGuild));
		}
		
		public bool Res_CreateGuild(HostID[] remotes, RmiContext rmiContext, Shared.Error_Guild error, Int64 newGIDX, List<Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResCreateGuild);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			Marshaler.Write(__msg, newGIDX);
			Shared.Marshaler.Write(__msg, costDatas);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResCreateGuild, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResCreateGuild));
		}

		/// <summary>
		/// Join reply: the error code, then the GuildData record for newGuild. Both are written
		/// regardless of the error value.
		/// </summary>
		public bool Res_JoinToGuild(HostID remote, RmiContext rmiContext, Shared.Error_Guild error, Shared.GuildData newGuild)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResJoinToGuild);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			Shared.Marshaler.Write(__msg, newGuild);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResJoinToGuild, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResJoinToGuild));
		}
		
		public bool Res_JoinToGuild(HostID[] remotes, RmiContext rmiContext, Shared.Error_Guild error, Shared.GuildData newGuild)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResJoinToGuild);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			Shared.Marshaler.Write(__msg, newGuild);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResJoinToGuild, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResJoinToGuild));
		}

		/// <summary>
		/// Carries only the error code after the ID. The cancel, accept, decline, decline-all and
		/// leave replies share this one-field layout and differ only by RmiID: 27359, 27360, 27361,
		/// 27362 and 27363.
		/// </summary>
		public bool Res_CancelGuildApply(HostID remote, RmiContext rmiContext, Shared.Error_Guild error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResCancelGuildApply);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResCancelGuildApply, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResCancelGuildApply));
		}
		
		public bool Res_CancelGuildApply(HostID[] remotes, RmiContext rmiContext, Shared.Error_Guild error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResCancelGuildApply);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResCancelGuildApply, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResCancelGuildApply));
		}

		/// <summary>
		/// Accept reply: the ID 27360 and then the error code.
		/// </summary>
		public bool Res_AcceptGuildApplication(HostID remote, RmiContext rmiContext, Shared.Error_Guild error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResAcceptGuildApplication);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResAcceptGuildApplication, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResAcceptGuildApplication));
		}
		
		public bool Res_AcceptGuildApplication(HostID[] remotes, RmiContext rmiContext, Shared.Error_Guild error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResAcceptGuildApplication);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResAcceptGuildApplication, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResAcceptGuildApplication));
		}

		/// <summary>
		/// Decline reply: the ID 27361 and then the error code.
		/// </summary>
		public bool Res_DeclineGuildApplication(HostID remote, RmiContext rmiContext, Shared.Error_Guild error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResDeclineGuildApplication);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResDeclineGuildApplication, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResDeclineGuildApplication));
		}
		
		public bool Res_DeclineGuildApplication(HostID[] remotes, RmiContext rmiContext, Shared.Error_Guild error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResDeclineGuildApplication);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResDeclineGuildApplication, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResDeclineGuildApplication));
		}

		/// <summary>
		/// Decline-all reply: the ID 27362 and then the error code.
		/// </summary>
		public bool Res_AllDeclineGuildApplication(HostID remote, RmiContext rmiContext, Shared.Error_Guild error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResAllDeclineGuildApplication);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResAllDeclineGuildApplication, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResAllDeclineGuildApplication));
		}
		
		public bool Res_AllDeclineGuildApplication(HostID[] remotes, RmiContext rmiContext, Shared.Error_Guild error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResAllDeclineGuildApplication);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResAllDeclineGuildApplication, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResAllDeclineGuildApplication));
		}

		/// <summary>
		/// Leave reply: the ID 27363 and then the error code.
		/// </summary>
		public bool Res_LeaveGuild(HostID remote, RmiContext rmiContext, Shared.Error_Guild error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResLeaveGuild);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResLeaveGuild, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResLeaveGuild));
		}
		
		public bool Res_LeaveGuild(HostID[] remotes, RmiContext rmiContext, Shared.Error_Guild error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResLeaveGuild);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResLeaveGuild, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResLeaveGuild));
		}

		/// <summary>
		/// Expel reply: the error code, then guildPower and remain_expelCount as Int32 in that
		/// order. Both counts share a type, so swapping them at a call site compiles but sends each
		/// value in the other's slot.
		/// </summary>
		public bool Res_ExpelGuildMember(HostID remote, RmiContext rmiContext, Shared.Error_Guild error, Int32 guildPower, Int32 remain_expelCount)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResExpelGuildMember);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			// Power is written before the remaining expel count; the reader has to follow the same
			// order.
			Marshaler.Write(__msg, guildPower);
			Marshaler.Write(__msg, remain_expelCount);
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResExpelGuildMember, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResExpelGuildMember));
		}
		
		/// <summary>
		/// Array form of the expel reply; same three fields.
		/// </summary>
		public bool Res_ExpelGuildMember(HostID[] remotes, RmiContext rmiContext, Shared.Error_Guild error, Int32 guildPower, Int32 remain_expelCount)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResExpelGuildMember);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			Marshaler.Write(__msg, guildPower);
			Marshaler.Write(__msg, remain_expelCount);
			return RmiSend(remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResExpelGuildMember, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResExpelGuildMember));
		}

		/// <summary>
		/// Disband reply with no payload. The body holds only RmiID 27365, so the call's meaning
		/// rests entirely on that ID.
		/// </summary>
		public bool Res_DisbandGuild(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResDisbandGuild);
			__msg.Write(__rmiID);
			// Even with no arguments, the single host is still wrapped into an array, because
			// RmiSend takes an array of hosts.
			var __remotes = new HostID[]{remote};
			return RmiSend(__remotes,rmiContext, __msg, ProxyRmiID.RmiNameWrapper.__id_ResDisbandGuild, (RmiID)(ProxyRmiID.RmiNameIDWrapper.__id_ResDisbandGuild));
		}
	}
	
} // end namespace
