/*
 * Builds and sends server-to-client remote calls about wings, raid boss results and HP, timed item
 * slots, costumes, system messages and a Vector3 position. Most calls come as a pair of overloads:
 * one takes a single HostID and wraps it in a one-element array, and the other takes an array of
 * HostIDs. Every method follows the same path. It creates a fresh Message, copies the core's
 * simple packet mode onto it, writes a fixed RmiID, and writes the arguments in parameter order.
 * It then passes the message and the same RmiID to RmiSend and returns its bool. The only state
 * shared between calls is base.core.
 */
using System.Collections.Generic;

using Nettention.Proud;
namespace GameS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		// Remote method invocation: S2C.Sync_UseSecondSkillGauge
		public bool Sync_UseSecondSkillGauge(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, float ratio, bool able, byte useableCount)
		{
			// Each call builds a new Message, so nothing written by one send carries into the
			// next, and the message is not reused after RmiSend takes it.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The mode is copied from the core before any field is written, so the whole payload
			// is built under the core's current packet mode.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The identifier 27258 is written at the front of the body and passed again to RmiSend
			// below. The two values must stay equal. It is the only thing that separates this
			// message from its neighbours 27259, 27260 and so on.
			RmiID __rmiID = (RmiID)27258;
			__msg.Write(__rmiID); 
			// The fields are written in parameter order: ratio, then able, then useableCount,
			// which is a byte from 0 to 255. A decoder must read the same types in the same order,
			// so reordering parameters or changing a type changes the wire layout. Example: ratio
			// 0.5, able true and useableCount 2 produce a body of 27258, 0.5, true, 2.
			Marshaler.Write(__msg, ratio); 
			Marshaler.Write(__msg, able); 
			Marshaler.Write(__msg, useableCount); 
			
			// The single target is wrapped in a one-element array so this overload uses the same
			// RmiSend path as the array overload below.
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			// The bool from RmiSend is returned unchanged; this method adds no retry or logging of
			// its own.
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27258 );
		} 

		// Remote method invocation: S2C.Sync_UseSecondSkillGauge
		public bool Sync_UseSecondSkillGauge(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, float ratio, bool able, byte useableCount)
		{
			// This body has the same layout as the single-target overload above. Any change to
			// field order or types must be made in both, or recipients reached through different
			// overloads would get different bytes.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27258;
			__msg.Write(__rmiID); 
			Marshaler.Write(__msg, ratio); 
			Marshaler.Write(__msg, able); 
			Marshaler.Write(__msg, useableCount); 
			
			// The caller's array is passed as given, so its contents decide who receives the
			// message. Nothing here checks it for duplicates or for being empty.
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27258 );
		} 

		// Remote method invocation: S2C.Send_SystemMsgInfo
		public bool Send_SystemMsgInfo(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, int textTableID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27259 must match the value passed to RmiSend at the end of this method.
			RmiID __rmiID = (RmiID)27259;
			__msg.Write(__rmiID); 
			// textTableID is the only field, so the body is the id followed by one int.
			Marshaler.Write(__msg, textTableID); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			// The single target goes through the shared array-based send, and RmiSend's result is
			// returned unchanged.
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27259 );
		} 

		// Remote method invocation: S2C.Send_SystemMsgInfo
		public bool Send_SystemMsgInfo(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int textTableID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// This overload uses the same id and the same single int field as the one-target
			// version above.
			RmiID __rmiID = (RmiID)27259;
			__msg.Write(__rmiID); 
			Marshaler.Write(__msg, textTableID); 
			
			// Every HostID in the caller's array receives the same message built once here.
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27259 );
		} 

		// Remote method invocation: S2C.Send_CurHP_Sync_ToArea
		public bool Send_CurHP_Sync_ToArea(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, int objectIdx, long curHP)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27260 separates this HP update from the raid boss info message 27261, which
			// also carries a current HP value.
			RmiID __rmiID = (RmiID)27260;
			__msg.Write(__rmiID); 
			// objectIdx is written first as an int, then curHP as a long, so HP values above the
			// int range travel intact. Example: objectIdx 7 and curHP 1500 produce a body of
			// 27260, 7, 1500.
			Marshaler.Write(__msg, objectIdx); 
			Marshaler.Write(__msg, curHP); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			// The one-element array built just above is the whole recipient list for this
			// overload.
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27260 );
		} 

		// Remote method invocation: S2C.Send_CurHP_Sync_ToArea
		public bool Send_CurHP_Sync_ToArea(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int objectIdx, long curHP)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27260;
			__msg.Write(__rmiID); 
			// The order objectIdx then curHP matches the single-target overload, so both overloads
			// produce the same layout.
			Marshaler.Write(__msg, objectIdx); 
			Marshaler.Write(__msg, curHP); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27260 );
		} 

		// Remote method invocation: S2C.Send_RaidBossInfo
		public bool Send_RaidBossInfo(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, int monsterPParamID, long curHP, long maxHP, long arkandDamage, long belzabueDamage)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27261 is written first, and the same value goes to RmiSend.
			RmiID __rmiID = (RmiID)27261;
			__msg.Write(__rmiID); 
			// Five fields follow in this order: the int monsterPParamID, then four longs, curHP,
			// maxHP, arkandDamage and belzabueDamage. Example: 12, 800, 1000, 150, 50 produce a
			// body of 27261, 12, 800, 1000, 150, 50. Swapping two of the long fields would not
			// change the byte length, so a receiver could not detect the swap.
			Marshaler.Write(__msg, monsterPParamID); 
			Marshaler.Write(__msg, curHP); 
			Marshaler.Write(__msg, maxHP); 
			Marshaler.Write(__msg, arkandDamage); 
			Marshaler.Write(__msg, belzabueDamage); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27261 );
		} 

		// Remote method invocation: S2C.Send_RaidBossInfo
		public bool Send_RaidBossInfo(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int monsterPParamID, long curHP, long maxHP, long arkandDamage, long belzabueDamage)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27261;
			__msg.Write(__rmiID); 
			// These writes must stay identical to the single-target version above, in both types
			// and order.
			Marshaler.Write(__msg, monsterPParamID); 
			Marshaler.Write(__msg, curHP); 
			Marshaler.Write(__msg, maxHP); 
			Marshaler.Write(__msg, arkandDamage); 
			Marshaler.Write(__msg, belzabueDamage); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27261 );
		} 

		// Remote method invocation: S2C.Send_RaidBossClearInfo
		public bool Send_RaidBossClearInfo(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.RaidBossResult info)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27262 covers the Shared.RaidBossResult payload; the union-type variant below
			// uses 27263.
			RmiID __rmiID = (RmiID)27262;
			__msg.Write(__rmiID); 
			// The whole result object is written by one Shared.Marshaler overload for this type,
			// which decides its internal layout. Any change to that overload changes this
			// message's body as well.
			Shared.Marshaler.Write(__msg, info); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27262 );
		} 

		// Remote method invocation: S2C.Send_RaidBossClearInfo
		public bool Send_RaidBossClearInfo(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, Shared.RaidBossResult info)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27262;
			__msg.Write(__rmiID); 
			// This is the same single composite write as the one-target overload, so both produce
			// the same body for the same info.
			Shared.Marshaler.Write(__msg, info); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27262 );
		} 

		// Remote method invocation: S2C.Send_RaidBossClearInfo_UnionRaidType
		public bool Send_RaidBossClearInfo_UnionRaidType(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.RaidBossResult_UnionRaidType info)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27263 separates this payload type, RaidBossResult_UnionRaidType, from
			// RaidBossResult under 27262. A receiver picks its reader from the id alone.
			RmiID __rmiID = (RmiID)27263;
			__msg.Write(__rmiID); 
			// The payload's layout is set by the Shared.Marshaler overload for
			// RaidBossResult_UnionRaidType.
			Shared.Marshaler.Write(__msg, info); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27263 );
		} 

		// Remote method invocation: S2C.Send_RaidBossClearInfo_UnionRaidType
		public bool Send_RaidBossClearInfo_UnionRaidType(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, Shared.RaidBossResult_UnionRaidType info)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27263;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, info); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27263 );
		} 

		// Remote method invocation: S2C.Send_UnionRaidBossClearInfo
		public bool Send_UnionRaidBossClearInfo(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.UnionRaidBossResult info)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27264 carries a third result type, Shared.UnionRaidBossResult, which is
			// distinct from the two payloads above.
			RmiID __rmiID = (RmiID)27264;
			__msg.Write(__rmiID); 
			// The result object is written whole, with no fields before or after it.
			Shared.Marshaler.Write(__msg, info); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27264 );
		} 

		// Remote method invocation: S2C.Send_UnionRaidBossClearInfo
		public bool Send_UnionRaidBossClearInfo(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, Shared.UnionRaidBossResult info)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27264;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, info); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27264 );
		} 

		// Remote method invocation: S2C.Draw_Point
		public bool Draw_Point(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, UnityEngine.Vector3 Pos)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27265 identifies a message whose only payload is a position.
			RmiID __rmiID = (RmiID)27265;
			__msg.Write(__rmiID); 
			// The Vector3 goes through Shared.Marshaler rather than the Marshaler used for
			// primitive fields, so its encoding is whatever that overload writes.
			Shared.Marshaler.Write(__msg, Pos); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27265 );
		} 

		// Remote method invocation: S2C.Draw_Point
		public bool Draw_Point(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, UnityEngine.Vector3 Pos)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// This overload uses the same id and the same single Vector3 field as the one-target
			// version above.
			RmiID __rmiID = (RmiID)27265;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, Pos); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27265 );
		} 

		// Remote method invocation: S2C.Res_WingList
		public bool Res_WingList(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, List<Shared.WingData> wingDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27266 carries a list of wings; 27267 below carries the same payload type
			// under a different id.
			RmiID __rmiID = (RmiID)27266;
			__msg.Write(__rmiID); 
			// The whole list is written by one Shared.Marshaler overload, which decides how the
			// count and the elements are laid out.
			Shared.Marshaler.Write(__msg, wingDatas); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27266 );
		} 

		// Remote method invocation: S2C.Res_WingList
		public bool Res_WingList(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, List<Shared.WingData> wingDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27266;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, wingDatas); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27266 );
		} 

		// Remote method invocation: S2C.Send_WingList
		public bool Send_WingList(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, List<Shared.WingData> wingDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The payload type is the same as under 27266, so the id is the only way a receiver
			// can tell these two wing-list messages apart.
			RmiID __rmiID = (RmiID)27267;
			__msg.Write(__rmiID); 
			// Only the list is written; no extra field distinguishes this body from the 27266
			// body.
			Shared.Marshaler.Write(__msg, wingDatas); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27267 );
		} 

		// Remote method invocation: S2C.Send_WingList
		public bool Send_WingList(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, List<Shared.WingData> wingDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27267;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, wingDatas); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27267 );
		} 

		// Remote method invocation: S2C.Res_EnchantWing
		public bool Res_EnchantWing(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.WingData wingData, int heroEther)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27268 comes before a WingData followed by an int.
			RmiID __rmiID = (RmiID)27268;
			__msg.Write(__rmiID); 
			// wingData is written by Shared.Marshaler, then heroEther is written as an int by the
			// primitive Marshaler. Mixing the two writers is fine as long as a decoder reads a
			// WingData first and then an int.
			Shared.Marshaler.Write(__msg, wingData); 
			Marshaler.Write(__msg, heroEther); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27268 );
		} 

		// Remote method invocation: S2C.Res_EnchantWing
		public bool Res_EnchantWing(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, Shared.WingData wingData, int heroEther)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27268;
			__msg.Write(__rmiID); 
			// This overload uses the same two-field order as the single-target version above.
			Shared.Marshaler.Write(__msg, wingData); 
			Marshaler.Write(__msg, heroEther); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27268 );
		} 

		// Remote method invocation: S2C.Res_PromotionWing
		public bool Res_PromotionWing(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.WingData wingData, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27269 carries three fields: one WingData and two lists.
			RmiID __rmiID = (RmiID)27269;
			__msg.Write(__rmiID); 
			// The order is wingData, then itemDatas, then costDatas. The two lists have different
			// element types, so swapping them would make a decoder read the wrong type.
			Shared.Marshaler.Write(__msg, wingData); 
			Shared.Marshaler.Write(__msg, itemDatas); 
			Shared.Marshaler.Write(__msg, costDatas); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27269 );
		} 

		// Remote method invocation: S2C.Res_PromotionWing
		public bool Res_PromotionWing(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, Shared.WingData wingData, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27269;
			__msg.Write(__rmiID); 
			// This overload has the same three-field order as the single-target version.
			Shared.Marshaler.Write(__msg, wingData); 
			Shared.Marshaler.Write(__msg, itemDatas); 
			Shared.Marshaler.Write(__msg, costDatas); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27269 );
		} 

		// Remote method invocation: S2C.Res_EquipWing
		public bool Res_EquipWing(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, List<Shared.WingData> wingDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27270 carries a list of wings; the un-equip message uses 27271 with the same
			// payload type.
			RmiID __rmiID = (RmiID)27270;
			__msg.Write(__rmiID); 
			// The full list is sent rather than a single entry, so the receiver gets every
			// WingData the caller supplied.
			Shared.Marshaler.Write(__msg, wingDatas); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27270 );
		} 

		// Remote method invocation: S2C.Res_EquipWing
		public bool Res_EquipWing(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, List<Shared.WingData> wingDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27270;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, wingDatas); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27270 );
		} 

		// Remote method invocation: S2C.Res_UnEquipWing
		public bool Res_UnEquipWing(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, List<Shared.WingData> wingDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27271 has the same payload shape as 27270, so only the id tells the two
			// apart.
			RmiID __rmiID = (RmiID)27271;
			__msg.Write(__rmiID); 
			// A single list write forms the whole body.
			Shared.Marshaler.Write(__msg, wingDatas); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27271 );
		} 

		// Remote method invocation: S2C.Res_UnEquipWing
		public bool Res_UnEquipWing(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, List<Shared.WingData> wingDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27271;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, wingDatas); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27271 );
		} 

		// Remote method invocation: S2C.Send_SyncEquippedWing
		public bool Send_SyncEquippedWing(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, int actorUnitIdx, Shared.WingData equippedWingData)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27272 comes before an int and a WingData.
			RmiID __rmiID = (RmiID)27272;
			__msg.Write(__rmiID); 
			// actorUnitIdx is written first as an int, then the WingData goes through
			// Shared.Marshaler. Reversing the order would break decoding, because the first bytes
			// would be read as the wrong type.
			Marshaler.Write(__msg, actorUnitIdx); 
			Shared.Marshaler.Write(__msg, equippedWingData); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27272 );
		} 

		// Remote method invocation: S2C.Send_SyncEquippedWing
		public bool Send_SyncEquippedWing(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int actorUnitIdx, Shared.WingData equippedWingData)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27272;
			__msg.Write(__rmiID); 
			// This overload has the same order as the one-target version: the int first, then the
			// WingData.
			Marshaler.Write(__msg, actorUnitIdx); 
			Shared.Marshaler.Write(__msg, equippedWingData); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27272 );
		} 

		// Remote method invocation: S2C.Res_GetTimeSlotDatas
		public bool Res_GetTimeSlotDatas(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, List<Shared.TimeSlotData> slots)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27273 carries a list of TimeSlotData.
			RmiID __rmiID = (RmiID)27273;
			__msg.Write(__rmiID); 
			// The list is written whole by its Shared.Marshaler overload.
			Shared.Marshaler.Write(__msg, slots); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27273 );
		} 

		// Remote method invocation: S2C.Res_GetTimeSlotDatas
		public bool Res_GetTimeSlotDatas(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, List<Shared.TimeSlotData> slots)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27273;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, slots); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27273 );
		} 

		// Remote method invocation: S2C.Res_SetItemInTimeSlot
		public bool Res_SetItemInTimeSlot(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.TimeSlotData slot, List<Shared.ItemData> itemDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27274 is followed by one TimeSlotData and then a list of ItemData.
			RmiID __rmiID = (RmiID)27274;
			__msg.Write(__rmiID); 
			// slot is written before itemDatas, and a decoder must follow the same order.
			Shared.Marshaler.Write(__msg, slot); 
			Shared.Marshaler.Write(__msg, itemDatas); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27274 );
		} 

		// Remote method invocation: S2C.Res_SetItemInTimeSlot
		public bool Res_SetItemInTimeSlot(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, Shared.TimeSlotData slot, List<Shared.ItemData> itemDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27274;
			__msg.Write(__rmiID); 
			// This overload uses the same slot-then-items order as the single-target version.
			Shared.Marshaler.Write(__msg, slot); 
			Shared.Marshaler.Write(__msg, itemDatas); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27274 );
		} 

		// Remote method invocation: S2C.Res_OpenTimeSlot
		public bool Res_OpenTimeSlot(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27275 carries two lists, with no single slot object in front of them.
			RmiID __rmiID = (RmiID)27275;
			__msg.Write(__rmiID); 
			// itemDatas is written first and costDatas second. The element types differ, so the
			// order is part of the format.
			Shared.Marshaler.Write(__msg, itemDatas); 
			Shared.Marshaler.Write(__msg, costDatas); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27275 );
		} 

		// Remote method invocation: S2C.Res_OpenTimeSlot
		public bool Res_OpenTimeSlot(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27275;
			__msg.Write(__rmiID); 
			// This overload has the same two-list order as the one-target version.
			Shared.Marshaler.Write(__msg, itemDatas); 
			Shared.Marshaler.Write(__msg, costDatas); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27275 );
		} 

		// Remote method invocation: S2C.Res_ExtandTimeSlot
		public bool Res_ExtandTimeSlot(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.TimeSlotData addSlot, List<Shared.CostData> costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27276 carries one TimeSlotData, addSlot, followed by a cost list.
			RmiID __rmiID = (RmiID)27276;
			__msg.Write(__rmiID); 
			// addSlot is written before costDatas.
			Shared.Marshaler.Write(__msg, addSlot); 
			Shared.Marshaler.Write(__msg, costDatas); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27276 );
		} 

		// Remote method invocation: S2C.Res_ExtandTimeSlot
		public bool Res_ExtandTimeSlot(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, Shared.TimeSlotData addSlot, List<Shared.CostData> costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27276;
			__msg.Write(__rmiID); 
			// This overload has the same two fields in the same order as the single-target
			// overload.
			Shared.Marshaler.Write(__msg, addSlot); 
			Shared.Marshaler.Write(__msg, costDatas); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27276 );
		} 

		// Remote method invocation: S2C.Res_GetCostumeList
		public bool Res_GetCostumeList(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, List<Shared.CostumeData> costumelist)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27277 carries a list of CostumeData; 27278 below carries the same payload
			// type.
			RmiID __rmiID = (RmiID)27277;
			__msg.Write(__rmiID); 
			// The costume list is written whole by its Shared.Marshaler overload.
			Shared.Marshaler.Write(__msg, costumelist); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27277 );
		} 

		// Remote method invocation: S2C.Res_GetCostumeList
		public bool Res_GetCostumeList(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, List<Shared.CostumeData> costumelist)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27277;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, costumelist); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27277 );
		} 

		// Remote method invocation: S2C.Send_CostumeList
		public bool Send_CostumeList(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, List<Shared.CostumeData> costumelist)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The payload matches 27277, so the id alone separates these two messages.
			RmiID __rmiID = (RmiID)27278;
			__msg.Write(__rmiID); 
			// A single list write forms the whole body.
			Shared.Marshaler.Write(__msg, costumelist); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27278 );
		} 

		// Remote method invocation: S2C.Send_CostumeList
		public bool Send_CostumeList(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, List<Shared.CostumeData> costumelist)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27278;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, costumelist); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27278 );
		} 

		// Remote method invocation: S2C.Res_ActiveCostume
		public bool Res_ActiveCostume(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.CostumeData costumeData, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27279 comes before a CostumeData and two lists.
			RmiID __rmiID = (RmiID)27279;
			__msg.Write(__rmiID); 
			// The order is costumeData, then itemDatas, then costDatas. This is the same shape
			// that 27280 below uses.
			Shared.Marshaler.Write(__msg, costumeData); 
			Shared.Marshaler.Write(__msg, itemDatas); 
			Shared.Marshaler.Write(__msg, costDatas); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27279 );
		} 

		// Remote method invocation: S2C.Res_ActiveCostume
		public bool Res_ActiveCostume(		HostID[] remotes,Nettention.Proud.RmiContext rmiContext, Shared.CostumeData costumeData, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27279;
			__msg.Write(__rmiID); 
			// This overload has the same three-field order as the single-target version.
			Shared.Marshaler.Write(__msg, costumeData); 
			Shared.Marshaler.Write(__msg, itemDatas); 
			Shared.Marshaler.Write(__msg, costDatas); 
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27279 );
		} 

		// Remote method invocation: S2C.Res_EnchantCostume
		public bool Res_EnchantCostume(		Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.CostumeData costumeData, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id 27280 has the same three-field shape as 27279, so the id alone tells a
			// receiver which of the two it got.
			RmiID __rmiID = (RmiID)27280;
			__msg.Write(__rmiID); 
			// The fields are written as costumeData, itemDatas, costDatas, matching the layout of
			// 27279.
			Shared.Marshaler.Write(__msg, costumeData); 
			Shared.Marshaler.Write(__msg, itemDatas); 
			Shared.Marshaler.Write(__msg, costDatas); 
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			// This method has only the single-HostID form, so the one-element array here is the
			// only way it reaches a recipient.
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)27280 );
		} 

	}

}
