/*
 * Builds and sends messages for one remote method call each, from this side to connected hosts,
 * over the Nettention.Proud RMI layer. Every method creates a new Message and copies the core's
 * simple-packet setting onto it. It writes a fixed RmiID first and then the arguments in
 * declaration order, using Nettention.Proud.Marshaler for built-in types and Shared.Marshaler for
 * the project's own types, UnityEngine.Vector3, enums and lists. It then hands the message to
 * RmiSend. Most calls come in two overloads, one for a single HostID and one for an array, and
 * both overloads of a call share the same id and field layout.
 */
namespace GameS2C
{
	using Nettention.Proud;

	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Sends the hero skill finish data to a list of hosts; there is no single-HostID overload
		/// for this call. The layout is the long HIDX, then the int unit_idx, then the
		/// HeroSkillFinishData, all under id 27024.
		/// </summary>
		public bool Sync_HeroSkillFinishData(HostID[] remotes, RmiContext rmiContext, long HIDX, int unit_idx, Shared.HeroSkillFinishData skill_finish_data)
		{
			// A fresh Message is built on every call, so nothing written by an earlier call can
			// leak into this one and no state is kept between sends.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The packet mode is read from the core at send time and not cached, so a change to
			// the core's mode applies to the next message built.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			// Each distinct call name in this file has its own id, running from 27024 to 27044,
			// and both overloads of a name use the same one. Changing an id here without changing
			// the receiving side would route the message to the wrong handler or to none.
			RmiID __msgid = (RmiID)27024;
			// The id is written before any argument, so the receiver can pick the handler before
			// it decodes the rest of the payload.
			__msg.Write(__msgid);
			// The arguments are written one after another with no field tags. A receiver has to
			// read them back in exactly this order and with the same types, so reordering or
			// retyping any write changes the wire layout.
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Shared.Marshaler.Write(__msg, skill_finish_data);
			// The bool from RmiSend is returned unchanged; this method adds no checks or retries
			// of its own.
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Single-recipient form of the skill cool-time sync. It writes HIDX as a long, then four
		/// ints in this order: nSkillPParamID, nStackCnt, nMaxStackCnt and nRemainTime.
		/// </summary>
		public bool Sync_HeroSkillCoolTime(HostID remote, RmiContext rmiContext, long HIDX, int nSkillPParamID, int nStackCnt, int nMaxStackCnt, int nRemainTime)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27025;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, nSkillPParamID);
			Nettention.Proud.Marshaler.Write(__msg, nStackCnt);
			Nettention.Proud.Marshaler.Write(__msg, nMaxStackCnt);
			Nettention.Proud.Marshaler.Write(__msg, nRemainTime);
			// The lone HostID is wrapped in a one-element array so that single and multiple
			// recipients go through the same RmiSend call. For example, a call for host H sends to
			// {H}.
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Multi-recipient form of 27025; the field order matches the single-host overload, so the
		/// receiver decodes both the same way.
		/// </summary>
		public bool Sync_HeroSkillCoolTime(HostID[] remotes, RmiContext rmiContext, long HIDX, int nSkillPParamID, int nStackCnt, int nMaxStackCnt, int nRemainTime)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27025;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, nSkillPParamID);
			Nettention.Proud.Marshaler.Write(__msg, nStackCnt);
			Nettention.Proud.Marshaler.Write(__msg, nMaxStackCnt);
			Nettention.Proud.Marshaler.Write(__msg, nRemainTime);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends a monster's state as the int unit_idx followed by a byte, so the caller's value
		/// must already fit into the byte range 0 to 255.
		/// </summary>
		public bool Send_Monster_State(HostID remote, RmiContext rmiContext, int unit_idx, byte state)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27026;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			// The state is marshaled as a byte, not as an int, so widening its type here would
			// change the payload size the receiver expects.
			Nettention.Proud.Marshaler.Write(__msg, state);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Array overload of 27026; it keeps the same two-field layout, unit_idx then state.
		/// </summary>
		public bool Send_Monster_State(HostID[] remotes, RmiContext rmiContext, int unit_idx, byte state)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27026;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, state);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// The whole payload of a monster move is one Shared.UnitMoveSyncData value. Its field
		/// layout comes entirely from Shared.Marshaler, so changes to that struct's marshaling
		/// change this message as well.
		/// </summary>
		public bool Send_Monster_Move(HostID remote, RmiContext rmiContext, Shared.UnitMoveSyncData monster_move_Data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27027;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, monster_move_Data);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Broadcast form of the monster move; it uses the same id 27027 and the same single-struct
		/// payload.
		/// </summary>
		public bool Send_Monster_Move(HostID[] remotes, RmiContext rmiContext, Shared.UnitMoveSyncData monster_move_Data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27027;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, monster_move_Data);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends two ints, the monster's unit index first and then the target's. Both have the same
		/// type, so swapping the two writes would still decode on the receiver but would exchange
		/// the roles silently.
		/// </summary>
		public bool Send_Monster_ChangeTarget(HostID remote, RmiContext rmiContext, int monster_unit_idx, int target_unit_idx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27028;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, monster_unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, target_unit_idx);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Multi-host form of the target change, with the monster index still written before the
		/// target index.
		/// </summary>
		public bool Send_Monster_ChangeTarget(HostID[] remotes, RmiContext rmiContext, int monster_unit_idx, int target_unit_idx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27028;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, monster_unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, target_unit_idx);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends the monster index, an escape position and an int time value. The position is a
		/// UnityEngine.Vector3 and is written by Shared.Marshaler, so its encoding is whatever that
		/// marshaler defines. The two ints around it go through the Proud marshaler.
		/// </summary>
		public bool Send_Monster_Escape(HostID remote, RmiContext rmiContext, int monster_unit_idx, UnityEngine.Vector3 EscapePosition, int TimeMS)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27029;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, monster_unit_idx);
			// This write sits between the two int writes, so the receiver has to read int,
			// Vector3, int in that order.
			Shared.Marshaler.Write(__msg, EscapePosition);
			Nettention.Proud.Marshaler.Write(__msg, TimeMS);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Array overload of 27029, with the same int, Vector3, int order.
		/// </summary>
		public bool Send_Monster_Escape(HostID[] remotes, RmiContext rmiContext, int monster_unit_idx, UnityEngine.Vector3 EscapePosition, int TimeMS)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27029;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, monster_unit_idx);
			Shared.Marshaler.Write(__msg, EscapePosition);
			Nettention.Proud.Marshaler.Write(__msg, TimeMS);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// The payload is a single list of engage position entries. How its length and elements are
		/// encoded is up to Shared.Marshaler, and an empty list is passed to it like any other
		/// list.
		/// </summary>
		public bool Send_Monster_Engage_Position_Server(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.MonsterEngagePositionData> engage_datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27030;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, engage_datas);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Multi-recipient form of 27030; the list is marshaled once and the same message goes to
		/// every host in the array.
		/// </summary>
		public bool Send_Monster_Engage_Position_Server(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.MonsterEngagePositionData> engage_datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27030;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, engage_datas);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends one MonsterEngageAttackData value under 27031. It is followed by two related
		/// calls, 27032 and 27033, that each carry their own update type.
		/// </summary>
		public bool Send_Monster_StartSkill_Server(HostID remote, RmiContext rmiContext, Shared.MonsterEngageAttackData engage_attack_data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27031;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, engage_attack_data);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Array overload of the skill start message, with the same single-struct payload.
		/// </summary>
		public bool Send_Monster_StartSkill_Server(HostID[] remotes, RmiContext rmiContext, Shared.MonsterEngageAttackData engage_attack_data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27031;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, engage_attack_data);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends a MonsterEngageAttackData_UpdatePositions value under its own id, 27032, so the
		/// receiver tells it apart from the start and target updates by id alone.
		/// </summary>
		public bool Send_Monster_UpdatePositionsSkill_Server(HostID remote, RmiContext rmiContext, Shared.MonsterEngageAttackData_UpdatePositions engage_attack_update_data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27032;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, engage_attack_update_data);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Broadcast form of the position update, with the payload unchanged.
		/// </summary>
		public bool Send_Monster_UpdatePositionsSkill_Server(HostID[] remotes, RmiContext rmiContext, Shared.MonsterEngageAttackData_UpdatePositions engage_attack_update_data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27032;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, engage_attack_update_data);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends a MonsterEngageAttackData_UpdateTargets value under id 27033; apart from the type
		/// and id it is built like the position update.
		/// </summary>
		public bool Send_Monster_UpdateTargetsSkill_Server(HostID remote, RmiContext rmiContext, Shared.MonsterEngageAttackData_UpdateTargets engage_attack_update_data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27033;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, engage_attack_update_data);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Multi-host form of the target update.
		/// </summary>
		public bool Send_Monster_UpdateTargetsSkill_Server(HostID[] remotes, RmiContext rmiContext, Shared.MonsterEngageAttackData_UpdateTargets engage_attack_update_data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27033;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, engage_attack_update_data);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends four ints (attacker index, target index, buff parameter id and duration) followed
		/// by a UnitMoveSyncData, the same struct type the monster move message uses.
		/// </summary>
		public bool Send_Unit_Abnormal_State_Server(HostID remote, RmiContext rmiContext, int attack_unit_idx, int target_unit_idx, int buffPParamID, int duration_time, Shared.UnitMoveSyncData monster_move_Data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27034;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, attack_unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, target_unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, buffPParamID);
			Nettention.Proud.Marshaler.Write(__msg, duration_time);
			// The move data comes last, after all four ints, so the receiver reads the struct only
			// once the integer fields have been consumed.
			Shared.Marshaler.Write(__msg, monster_move_Data);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Array overload of 27034 with the identical five-field order.
		/// </summary>
		public bool Send_Unit_Abnormal_State_Server(HostID[] remotes, RmiContext rmiContext, int attack_unit_idx, int target_unit_idx, int buffPParamID, int duration_time, Shared.UnitMoveSyncData monster_move_Data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27034;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, attack_unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, target_unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, buffPParamID);
			Nettention.Proud.Marshaler.Write(__msg, duration_time);
			Shared.Marshaler.Write(__msg, monster_move_Data);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Death notification with ten fields in this fixed order: killer index, dead unit index, a
		/// Vector3 position, three revive ints, a skill effect id, a protect count, a
		/// Shared.DecreasedBeyondExpType enum and a final int. The Vector3 and the enum go through
		/// Shared.Marshaler and the rest through the Proud marshaler.
		/// </summary>
		public bool Send_Unit_Dead_Server(HostID remote, RmiContext rmiContext, int kill_unit_idx, int dead_unit_idx, UnityEngine.Vector3 kDeadPox, int ReviveNormal, int ReviveCash, int ReviveAuto_Time, int skillEffectID, int BeyondExpProtectCount, Shared.DecreasedBeyondExpType DecreasedBeyondExpType, int LossWarPoint)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27035;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, kill_unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, dead_unit_idx);
			Shared.Marshaler.Write(__msg, kDeadPox);
			Nettention.Proud.Marshaler.Write(__msg, ReviveNormal);
			Nettention.Proud.Marshaler.Write(__msg, ReviveCash);
			Nettention.Proud.Marshaler.Write(__msg, ReviveAuto_Time);
			Nettention.Proud.Marshaler.Write(__msg, skillEffectID);
			Nettention.Proud.Marshaler.Write(__msg, BeyondExpProtectCount);
			// The enum is written by Shared.Marshaler and not by the Proud marshaler. Any change
			// to how that enum is marshaled therefore affects this field on the wire.
			Shared.Marshaler.Write(__msg, DecreasedBeyondExpType);
			Nettention.Proud.Marshaler.Write(__msg, LossWarPoint);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Multi-recipient form of 27035; it writes the same ten fields in the same order as the
		/// single-host overload.
		/// </summary>
		public bool Send_Unit_Dead_Server(HostID[] remotes, RmiContext rmiContext, int kill_unit_idx, int dead_unit_idx, UnityEngine.Vector3 kDeadPox, int ReviveNormal, int ReviveCash, int ReviveAuto_Time, int skillEffectID, int BeyondExpProtectCount, Shared.DecreasedBeyondExpType DecreasedBeyondExpType, int LossWarPoint)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27035;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, kill_unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, dead_unit_idx);
			Shared.Marshaler.Write(__msg, kDeadPox);
			Nettention.Proud.Marshaler.Write(__msg, ReviveNormal);
			Nettention.Proud.Marshaler.Write(__msg, ReviveCash);
			Nettention.Proud.Marshaler.Write(__msg, ReviveAuto_Time);
			Nettention.Proud.Marshaler.Write(__msg, skillEffectID);
			Nettention.Proud.Marshaler.Write(__msg, BeyondExpProtectCount);
			Shared.Marshaler.Write(__msg, DecreasedBeyondExpType);
			Nettention.Proud.Marshaler.Write(__msg, LossWarPoint);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Buff start and buff end (27037, below) share exactly the same two-int layout, unit_idx
		/// then buffPParamID. Only the id written first tells the receiver which event it is.
		/// </summary>
		public bool Send_Unit_Buff_Start(HostID remote, RmiContext rmiContext, int unit_idx, int buffPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27036;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, buffPParamID);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Array overload of buff start.
		/// </summary>
		public bool Send_Unit_Buff_Start(HostID[] remotes, RmiContext rmiContext, int unit_idx, int buffPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27036;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, buffPParamID);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Buff end, with the same payload as buff start but a different id.
		/// </summary>
		public bool Send_Unit_Buff_End(HostID remote, RmiContext rmiContext, int unit_idx, int buffPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27037;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, buffPParamID);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Multi-host form of buff end.
		/// </summary>
		public bool Send_Unit_Buff_End(HostID[] remotes, RmiContext rmiContext, int unit_idx, int buffPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27037;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, buffPParamID);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends a Shared.HeroData followed by a System.Guid. The Guid is written by the Proud
		/// marshaler after the hero data, so the receiver reads the struct first.
		/// </summary>
		public bool Send_ServerLoadComplete(HostID remote, RmiContext rmiContext, Shared.HeroData heroData, System.Guid modeGuid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27038;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, heroData);
			Nettention.Proud.Marshaler.Write(__msg, modeGuid);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Array overload of 27038 with the same two fields.
		/// </summary>
		public bool Send_ServerLoadComplete(HostID[] remotes, RmiContext rmiContext, Shared.HeroData heroData, System.Guid modeGuid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27038;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, heroData);
			Nettention.Proud.Marshaler.Write(__msg, modeGuid);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends a list of cost entries as the only field, marshaled by Shared.Marshaler.
		/// </summary>
		public bool Res_CostDatas(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27039;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, costDatas);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Broadcast form of the cost data list.
		/// </summary>
		public bool Res_CostDatas(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27039;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, costDatas);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends the inventory item list in one message under 27040, while 27041 below carries a
		/// list plus three position counters.
		/// </summary>
		public bool Res_ItemListInInventory(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27040;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, datas);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Multi-host form of the full inventory list.
		/// </summary>
		public bool Res_ItemListInInventory(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27040;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, datas);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends one slice of item data. The list is written first, then three ints: sliceindex,
		/// length and total. The receiver must read the list before the counters, and this code
		/// does not check that the counters agree with the list.
		/// </summary>
		public bool Send_ItemListInInventorySlice(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> datas, int sliceindex, int length, int total)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27041;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.Marshaler.Write(__msg, sliceindex);
			Nettention.Proud.Marshaler.Write(__msg, length);
			Nettention.Proud.Marshaler.Write(__msg, total);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Array overload of the slice message, with the list first and then sliceindex, length and
		/// total.
		/// </summary>
		public bool Send_ItemListInInventorySlice(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> datas, int sliceindex, int length, int total)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27041;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.Marshaler.Write(__msg, sliceindex);
			Nettention.Proud.Marshaler.Write(__msg, length);
			Nettention.Proud.Marshaler.Write(__msg, total);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Party info reply: a Shared.Error_Party value first, then the member list, the int
		/// partyUIDX and a Shared.PartyInfoBase. The error field is always written, with all other
		/// fields following it.
		/// </summary>
		public bool Res_GetPartyInfo(HostID remote, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List<Shared.PartyMemberData> party_member_datas, int partyUIDX, Shared.PartyInfoBase info)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27042;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, error);
			Shared.Marshaler.Write(__msg, party_member_datas);
			Nettention.Proud.Marshaler.Write(__msg, partyUIDX);
			Shared.Marshaler.Write(__msg, info);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Multi-recipient form of 27042, with the same four-field order.
		/// </summary>
		public bool Res_GetPartyInfo(HostID[] remotes, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List<Shared.PartyMemberData> party_member_datas, int partyUIDX, Shared.PartyInfoBase info)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27042;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, error);
			Shared.Marshaler.Write(__msg, party_member_datas);
			Nettention.Proud.Marshaler.Write(__msg, partyUIDX);
			Shared.Marshaler.Write(__msg, info);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends an achievement list under 27043. Update below uses the same payload type under
		/// 27044, so the id is the only difference on the wire.
		/// </summary>
		public bool Res_GetAchievementList(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.AchievementData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27043;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, datas);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Array overload of the achievement list reply.
		/// </summary>
		public bool Res_GetAchievementList(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.AchievementData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27043;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, datas);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Sends updated achievement entries. It is built exactly like the list reply except for
		/// its id.
		/// </summary>
		public bool Send_UpdateAchievementList(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.AchievementData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27044;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, datas);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return this.RmiSend(__remoteArray, rmiContext, __msg, @"", __msgid);
		}

		/// <summary>
		/// Multi-host form of the achievement update, and the last send pair in this part of the
		/// class.
		/// </summary>
		public bool Send_UpdateAchievementList(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.AchievementData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)27044;
			__msg.Write(__msgid);
			Shared.Marshaler.Write(__msg, datas);
			return this.RmiSend(remotes, rmiContext, __msg, @"", __msgid);
		}
	}
}
