/*
 * Builds and sends client-to-server remote calls over the Nettention ProudNet RMI layer, covering
 * quests, entering and leaving zones, skill and attack synchronisation, several data requests and
 * a cheat command. Each call creates a new Message and copies the core's simple-packet setting
 * onto it. It then writes its RmiID, marshals its arguments in parameter order and hands the
 * message to the inherited RmiSend, returning that call's bool. Every call except
 * Req_QuestComplete comes as a pair: one overload takes a single HostID and wraps it in a
 * one-element array, the other takes an array, and both write identical fields.
 */
#region Expander
#pragma warning disable 1591

namespace GameC2S
{

	public partial class Proxy : global::Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// The message IDs run consecutively from 26006 to 26027, one per call in this file. Each
		/// is written as the first field of its message and passed again to RmiSend. The receiving
		/// side dispatches on this number, so changing, swapping or reusing a value breaks matching
		/// between sender and handler.
		/// </summary>
		private const global::Nettention.Proud.RmiID RmiID_Req_QuestComplete = (global::Nettention.Proud.RmiID)26006;
		private const global::Nettention.Proud.RmiID RmiID_Req_QuestGiveUp = (global::Nettention.Proud.RmiID)26007;
		private const global::Nettention.Proud.RmiID RmiID_Req_QuestMoveZone = (global::Nettention.Proud.RmiID)26008;
		private const global::Nettention.Proud.RmiID RmiID_Req_QuestReturnZone = (global::Nettention.Proud.RmiID)26009;
		private const global::Nettention.Proud.RmiID RmiID_Req_Gimmick = (global::Nettention.Proud.RmiID)26010;
		private const global::Nettention.Proud.RmiID RmiID_Req_QuestNPCTalk = (global::Nettention.Proud.RmiID)26011;
		private const global::Nettention.Proud.RmiID RmiID_Req_QuestTutorial = (global::Nettention.Proud.RmiID)26012;
		private const global::Nettention.Proud.RmiID RmiID_Req_EnterGame = (global::Nettention.Proud.RmiID)26013;
		private const global::Nettention.Proud.RmiID RmiID_Req_LeaveZone = (global::Nettention.Proud.RmiID)26014;
		private const global::Nettention.Proud.RmiID RmiID_Send_LoadCompleted = (global::Nettention.Proud.RmiID)26015;
		private const global::Nettention.Proud.RmiID RmiID_Sync_HeroSkillFinishData = (global::Nettention.Proud.RmiID)26016;
		private const global::Nettention.Proud.RmiID RmiID_Sync_HeroSkillAttackList = (global::Nettention.Proud.RmiID)26017;
		private const global::Nettention.Proud.RmiID RmiID_Sync_HeroSkillAttackList_Single = (global::Nettention.Proud.RmiID)26018;
		private const global::Nettention.Proud.RmiID RmiID_Sync_MobSkillAttackList_Single = (global::Nettention.Proud.RmiID)26019;
		private const global::Nettention.Proud.RmiID RmiID_Req_CostDatas = (global::Nettention.Proud.RmiID)26020;
		private const global::Nettention.Proud.RmiID RmiID_Req_ItemListInInventory = (global::Nettention.Proud.RmiID)26021;
		private const global::Nettention.Proud.RmiID RmiID_Req_GetPartyInfo = (global::Nettention.Proud.RmiID)26022;
		private const global::Nettention.Proud.RmiID RmiID_Req_GetAchievementList = (global::Nettention.Proud.RmiID)26023;
		private const global::Nettention.Proud.RmiID RmiID_Req_GetFriendInfo = (global::Nettention.Proud.RmiID)26024;
		private const global::Nettention.Proud.RmiID RmiID_Req_DungeonClearInfos = (global::Nettention.Proud.RmiID)26025;
		private const global::Nettention.Proud.RmiID RmiID_Req_RideList = (global::Nettention.Proud.RmiID)26026;
		/// <summary>
		/// This is the last ID in the run. A new call added to this proxy needs an ID that no other
		/// call of the class uses, or two handlers would receive each other's messages.
		/// </summary>
		private const global::Nettention.Proud.RmiID RmiID_Cheat_ReqCheatCommand = (global::Nettention.Proud.RmiID)26027;

		/// <summary>
		/// Only an array-of-hosts overload exists for this call, unlike every other call in the
		/// file. After the ID the layout is category as a byte, then tableID as an int. The reader
		/// on the other side must take them in that order.
		/// </summary>
		public bool Req_QuestComplete(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte category, int tableID)
		{
			// A fresh Message is created on each call, so no buffer is shared between sends. The
			// only shared state these methods touch is the inherited core.
			var __msg=new global::Nettention.Proud.Message();
			// The core's simple-packet setting is copied onto the message before the ID or any
			// argument is written, so the whole message is built under one mode.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			// The ID is written before any argument, so the receiver can pick a handler before it
			// decodes the rest.
			__msg.Write(RmiID_Req_QuestComplete);
			global::Nettention.Proud.Marshaler.Write(__msg, category);
			global::Nettention.Proud.Marshaler.Write(__msg, tableID);
			// RmiSend receives the hosts, the caller's RmiContext, the built message and the same
			// ID again. Its bool is returned unchanged, so a true result means only that RmiSend
			// accepted the message.
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_QuestComplete ); 
		}
		/// <summary>
		/// This single-host overload writes exactly the same fields as the array overload below.
		/// The only difference is that remote is wrapped in a one-element HostID array. Any change
		/// to the layout must be made in both bodies, or the two overloads would send different
		/// bytes under one ID.
		/// </summary>
		public bool Req_QuestGiveUp(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte category, int tableID)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_QuestGiveUp);
			global::Nettention.Proud.Marshaler.Write(__msg, category);
			global::Nettention.Proud.Marshaler.Write(__msg, tableID);
			// A new one-element array is allocated on each call. The message then takes the same
			// send path as a call to the array overload with one host.
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_QuestGiveUp ); 
		}
		/// <summary>
		/// With an empty remotes array the message is still built and handed to RmiSend; this
		/// method adds no check of its own on the host list.
		/// </summary>
		public bool Req_QuestGiveUp(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte category, int tableID)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_QuestGiveUp);
			global::Nettention.Proud.Marshaler.Write(__msg, category);
			global::Nettention.Proud.Marshaler.Write(__msg, tableID);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_QuestGiveUp ); 
		}
		/// <summary>
		/// The byte category then int tableID layout is the same as the quest-complete and give-up
		/// calls. On the wire only the RmiID tells these three apart.
		/// </summary>
		public bool Req_QuestMoveZone(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte category, int tableID)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_QuestMoveZone);
			global::Nettention.Proud.Marshaler.Write(__msg, category);
			global::Nettention.Proud.Marshaler.Write(__msg, tableID);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_QuestMoveZone ); 
		}
		/// <summary>
		/// This array form duplicates the single-host body above field for field.
		/// </summary>
		public bool Req_QuestMoveZone(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte category, int tableID)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_QuestMoveZone);
			global::Nettention.Proud.Marshaler.Write(__msg, category);
			global::Nettention.Proud.Marshaler.Write(__msg, tableID);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_QuestMoveZone ); 
		}
		/// <summary>
		/// This call differs from the move-zone call only in its ID, 26009 against 26008. Swapping
		/// the two constants would swap how the receiver treats the two requests while the payload
		/// stayed valid.
		/// </summary>
		public bool Req_QuestReturnZone(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte category, int tableID)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_QuestReturnZone);
			global::Nettention.Proud.Marshaler.Write(__msg, category);
			global::Nettention.Proud.Marshaler.Write(__msg, tableID);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_QuestReturnZone ); 
		}
		/// <summary>
		/// The layout matches the single-host return-zone overload above; keep the two bodies in
		/// step.
		/// </summary>
		public bool Req_QuestReturnZone(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte category, int tableID)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_QuestReturnZone);
			global::Nettention.Proud.Marshaler.Write(__msg, category);
			global::Nettention.Proud.Marshaler.Write(__msg, tableID);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_QuestReturnZone ); 
		}
		/// <summary>
		/// Only one int, gimmickIDX, is carried after the ID. No category byte is written, so a
		/// reader built for the quest layout would misread this message.
		/// </summary>
		public bool Req_Gimmick(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int gimmickIDX)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_Gimmick);
			global::Nettention.Proud.Marshaler.Write(__msg, gimmickIDX);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_Gimmick ); 
		}
		/// <summary>
		/// This array form writes the same single int as the overload above.
		/// </summary>
		public bool Req_Gimmick(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int gimmickIDX)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_Gimmick);
			global::Nettention.Proud.Marshaler.Write(__msg, gimmickIDX);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_Gimmick ); 
		}
		/// <summary>
		/// The NPC-talk request reuses the category-then-tableID layout. The receiver tells it
		/// apart from the other quest calls by its ID, 26011, alone.
		/// </summary>
		public bool Req_QuestNPCTalk(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte category, int tableID)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_QuestNPCTalk);
			global::Nettention.Proud.Marshaler.Write(__msg, category);
			global::Nettention.Proud.Marshaler.Write(__msg, tableID);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_QuestNPCTalk ); 
		}
		/// <summary>
		/// Same two fields in the same order as the single-host overload.
		/// </summary>
		public bool Req_QuestNPCTalk(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte category, int tableID)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_QuestNPCTalk);
			global::Nettention.Proud.Marshaler.Write(__msg, category);
			global::Nettention.Proud.Marshaler.Write(__msg, tableID);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_QuestNPCTalk ); 
		}
		/// <summary>
		/// The field order is reversed compared with the other quest calls: the int tableID is
		/// written first and the byte lastStep second. A reader copied from the quest-complete
		/// handler would read the wrong widths here, taking a byte where an int was written.
		/// </summary>
		public bool Req_QuestTutorial(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int tableID, byte lastStep)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_QuestTutorial);
			global::Nettention.Proud.Marshaler.Write(__msg, tableID);
			global::Nettention.Proud.Marshaler.Write(__msg, lastStep);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_QuestTutorial ); 
		}
		/// <summary>
		/// The array form keeps the same tableID-then-lastStep order.
		/// </summary>
		public bool Req_QuestTutorial(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int tableID, byte lastStep)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_QuestTutorial);
			global::Nettention.Proud.Marshaler.Write(__msg, tableID);
			global::Nettention.Proud.Marshaler.Write(__msg, lastStep);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_QuestTutorial ); 
		}
		/// <summary>
		/// Writes AIDX and HIDX as longs, then the int zonePParamID, then the ClientInfo, then
		/// loginKey last. loginKey follows the variable-layout ClientInfo, so the receiver can only
		/// reach it after fully decoding info.
		/// </summary>
		public bool Req_EnterGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long AIDX, long HIDX, int zonePParamID, Shared.ClientInfo info, int loginKey)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_EnterGame);
			global::Nettention.Proud.Marshaler.Write(__msg, AIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, HIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			// ClientInfo goes through the project's Shared.Marshaler, not the ProudNet one, so its
			// encoding is defined there. Changing that encoding changes this message's layout
			// without any edit in this file.
			Shared.Marshaler.Write(__msg, info);
			global::Nettention.Proud.Marshaler.Write(__msg, loginKey);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_EnterGame ); 
		}
		/// <summary>
		/// The array overload writes the same five fields in the same order.
		/// </summary>
		public bool Req_EnterGame(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long AIDX, long HIDX, int zonePParamID, Shared.ClientInfo info, int loginKey)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_EnterGame);
			global::Nettention.Proud.Marshaler.Write(__msg, AIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, HIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Shared.Marshaler.Write(__msg, info);
			global::Nettention.Proud.Marshaler.Write(__msg, loginKey);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_EnterGame ); 
		}
		/// <summary>
		/// Only the ID is written, with no argument after it. The two overloads differ only in how
		/// the host list is built.
		/// </summary>
		public bool Req_LeaveZone(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_LeaveZone);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_LeaveZone ); 
		}
		public bool Req_LeaveZone(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_LeaveZone);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_LeaveZone ); 
		}
		/// <summary>
		/// This message is also ID-only. It is told apart from the leave-zone call solely by its
		/// ID, 26015 against 26014.
		/// </summary>
		public bool Send_LoadCompleted(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Send_LoadCompleted);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Send_LoadCompleted ); 
		}
		public bool Send_LoadCompleted(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Send_LoadCompleted);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Send_LoadCompleted ); 
		}
		/// <summary>
		/// Writes HIDX as a long, unit_idx as an int, and then the HeroSkillFinishData through
		/// Shared.Marshaler, in that order.
		/// </summary>
		public bool Sync_HeroSkillFinishData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long HIDX, int unit_idx, Shared.HeroSkillFinishData skill_finish_data)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Sync_HeroSkillFinishData);
			global::Nettention.Proud.Marshaler.Write(__msg, HIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			// How the finish-data struct is serialised is decided in Shared.Marshaler. Both
			// overloads depend on that method writing and reading it symmetrically.
			Shared.Marshaler.Write(__msg, skill_finish_data);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Sync_HeroSkillFinishData ); 
		}
		public bool Sync_HeroSkillFinishData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long HIDX, int unit_idx, Shared.HeroSkillFinishData skill_finish_data)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Sync_HeroSkillFinishData);
			global::Nettention.Proud.Marshaler.Write(__msg, HIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Shared.Marshaler.Write(__msg, skill_finish_data);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Sync_HeroSkillFinishData ); 
		}
		/// <summary>
		/// This is the longest fixed layout in the file. It writes uint key, ulong UTime and long
		/// HIDX; then four ints (nAttackID, nSkillPParamID, nSkillEffectID, nSubSkillEffectID);
		/// then the byte IsFirstEffect. The Vector3 fEffectPos and the int list come last.
		/// IsFirstEffect is a byte rather than a bool, so any value from 0 to 255 passes through
		/// unchanged.
		/// </summary>
		public bool Sync_HeroSkillAttackList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, uint key, ulong UTime, long HIDX, int nAttackID, int nSkillPParamID, int nSkillEffectID, int nSubSkillEffectID, byte IsFirstEffect, global::UnityEngine.Vector3 fEffectPos, global::System.Collections.Generic.List<int> unit_idx_List)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Sync_HeroSkillAttackList);
			global::Nettention.Proud.Marshaler.Write(__msg, key);
			global::Nettention.Proud.Marshaler.Write(__msg, UTime);
			global::Nettention.Proud.Marshaler.Write(__msg, HIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, nAttackID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillPParamID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSubSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, IsFirstEffect);
			// UnityEngine.Vector3 and List<int> are written by Shared.Marshaler rather than the
			// ProudNet marshaler. How a null or empty unit_idx_List is handled is decided there,
			// not in this method.
			Shared.Marshaler.Write(__msg, fEffectPos);
			Shared.Marshaler.Write(__msg, unit_idx_List);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Sync_HeroSkillAttackList ); 
		}
		/// <summary>
		/// The array overload repeats the same ten fields; a field added to one overload must be
		/// added to the other.
		/// </summary>
		public bool Sync_HeroSkillAttackList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, uint key, ulong UTime, long HIDX, int nAttackID, int nSkillPParamID, int nSkillEffectID, int nSubSkillEffectID, byte IsFirstEffect, global::UnityEngine.Vector3 fEffectPos, global::System.Collections.Generic.List<int> unit_idx_List)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Sync_HeroSkillAttackList);
			global::Nettention.Proud.Marshaler.Write(__msg, key);
			global::Nettention.Proud.Marshaler.Write(__msg, UTime);
			global::Nettention.Proud.Marshaler.Write(__msg, HIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, nAttackID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillPParamID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSubSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, IsFirstEffect);
			Shared.Marshaler.Write(__msg, fEffectPos);
			Shared.Marshaler.Write(__msg, unit_idx_List);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Sync_HeroSkillAttackList ); 
		}
		/// <summary>
		/// The first ten fields are the same as Sync_HeroSkillAttackList, followed by a
		/// List&lt;Vector3&gt; of unit positions. The proxy does not compare the lengths of
		/// unit_idx_List and unit_pos_List and writes each list as given. Pairing the n-th index
		/// with the n-th position is left to the caller and the receiver.
		/// </summary>
		public bool Sync_HeroSkillAttackList_Single(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, uint key, ulong UTime, long HIDX, int nAttackID, int nSkillPParamID, int nSkillEffectID, int nSubSkillEffectID, byte IsFirstEffect, global::UnityEngine.Vector3 fEffectPos, global::System.Collections.Generic.List<int> unit_idx_List, global::System.Collections.Generic.List<global::UnityEngine.Vector3> unit_pos_List)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Sync_HeroSkillAttackList_Single);
			global::Nettention.Proud.Marshaler.Write(__msg, key);
			global::Nettention.Proud.Marshaler.Write(__msg, UTime);
			global::Nettention.Proud.Marshaler.Write(__msg, HIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, nAttackID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillPParamID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSubSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, IsFirstEffect);
			Shared.Marshaler.Write(__msg, fEffectPos);
			Shared.Marshaler.Write(__msg, unit_idx_List);
			// The positions come last, after the index list. On the wire this call differs from
			// the plain attack-list call only by this trailing field and by its ID.
			Shared.Marshaler.Write(__msg, unit_pos_List);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Sync_HeroSkillAttackList_Single ); 
		}
		/// <summary>
		/// The array overload writes the same eleven fields, ending with the position list.
		/// </summary>
		public bool Sync_HeroSkillAttackList_Single(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, uint key, ulong UTime, long HIDX, int nAttackID, int nSkillPParamID, int nSkillEffectID, int nSubSkillEffectID, byte IsFirstEffect, global::UnityEngine.Vector3 fEffectPos, global::System.Collections.Generic.List<int> unit_idx_List, global::System.Collections.Generic.List<global::UnityEngine.Vector3> unit_pos_List)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Sync_HeroSkillAttackList_Single);
			global::Nettention.Proud.Marshaler.Write(__msg, key);
			global::Nettention.Proud.Marshaler.Write(__msg, UTime);
			global::Nettention.Proud.Marshaler.Write(__msg, HIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, nAttackID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillPParamID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSubSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, IsFirstEffect);
			Shared.Marshaler.Write(__msg, fEffectPos);
			Shared.Marshaler.Write(__msg, unit_idx_List);
			Shared.Marshaler.Write(__msg, unit_pos_List);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Sync_HeroSkillAttackList_Single ); 
		}
		/// <summary>
		/// The mob attack layout has no key or UTime. It writes HIDX and attackUnitIdx, the three
		/// skill ints, IsFirstEffect, and then three Vector3 values through Shared.Marshaler. A
		/// single attacker index takes the place of the hero calls' list of unit indices.
		/// </summary>
		public bool Sync_MobSkillAttackList_Single(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long HIDX, int attackUnitIdx, int nSkillPParamID, int nSkillEffectID, int nSubSkillEffectID, byte IsFirstEffect, global::UnityEngine.Vector3 fEffectPos, global::UnityEngine.Vector3 attackUnitPos, global::UnityEngine.Vector3 attackUnitDir)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Sync_MobSkillAttackList_Single);
			global::Nettention.Proud.Marshaler.Write(__msg, HIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, attackUnitIdx);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillPParamID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSubSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, IsFirstEffect);
			// The vectors are written in the order fEffectPos, attackUnitPos, attackUnitDir. All
			// three share one type, so swapping arguments at a call site still compiles but swaps
			// their meaning at the receiver.
			Shared.Marshaler.Write(__msg, fEffectPos);
			Shared.Marshaler.Write(__msg, attackUnitPos);
			Shared.Marshaler.Write(__msg, attackUnitDir);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Sync_MobSkillAttackList_Single ); 
		}
		/// <summary>
		/// The array overload keeps the same nine fields in the same order.
		/// </summary>
		public bool Sync_MobSkillAttackList_Single(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long HIDX, int attackUnitIdx, int nSkillPParamID, int nSkillEffectID, int nSubSkillEffectID, byte IsFirstEffect, global::UnityEngine.Vector3 fEffectPos, global::UnityEngine.Vector3 attackUnitPos, global::UnityEngine.Vector3 attackUnitDir)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Sync_MobSkillAttackList_Single);
			global::Nettention.Proud.Marshaler.Write(__msg, HIDX);
			global::Nettention.Proud.Marshaler.Write(__msg, attackUnitIdx);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillPParamID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, nSubSkillEffectID);
			global::Nettention.Proud.Marshaler.Write(__msg, IsFirstEffect);
			Shared.Marshaler.Write(__msg, fEffectPos);
			Shared.Marshaler.Write(__msg, attackUnitPos);
			Shared.Marshaler.Write(__msg, attackUnitDir);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Sync_MobSkillAttackList_Single ); 
		}
		/// <summary>
		/// This starts a run of ID-only requests for cost data, inventory, party, achievements,
		/// friends, dungeon clears and rides. Each differs from the others only by its RmiID, and
		/// the bool reflects RmiSend's result, not any answer data.
		/// </summary>
		public bool Req_CostDatas(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_CostDatas);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_CostDatas ); 
		}
		public bool Req_CostDatas(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_CostDatas);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_CostDatas ); 
		}
		/// <summary>
		/// The inventory list request carries no arguments; only ID 26021 is written.
		/// </summary>
		public bool Req_ItemListInInventory(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_ItemListInInventory);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_ItemListInInventory ); 
		}
		public bool Req_ItemListInInventory(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_ItemListInInventory);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_ItemListInInventory ); 
		}
		/// <summary>
		/// The party-info request is ID-only, like the calls around it.
		/// </summary>
		public bool Req_GetPartyInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_GetPartyInfo);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_GetPartyInfo ); 
		}
		public bool Req_GetPartyInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_GetPartyInfo);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_GetPartyInfo ); 
		}
		/// <summary>
		/// The achievement-list request writes nothing after its ID.
		/// </summary>
		public bool Req_GetAchievementList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_GetAchievementList);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_GetAchievementList ); 
		}
		public bool Req_GetAchievementList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_GetAchievementList);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_GetAchievementList ); 
		}
		/// <summary>
		/// The friend-info request is ID-only; both overloads send the same bytes.
		/// </summary>
		public bool Req_GetFriendInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_GetFriendInfo);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_GetFriendInfo ); 
		}
		public bool Req_GetFriendInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_GetFriendInfo);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_GetFriendInfo ); 
		}
		/// <summary>
		/// The dungeon-clear request carries only ID 26025.
		/// </summary>
		public bool Req_DungeonClearInfos(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_DungeonClearInfos);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_DungeonClearInfos ); 
		}
		public bool Req_DungeonClearInfos(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_DungeonClearInfos);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_DungeonClearInfos ); 
		}
		/// <summary>
		/// The ride-list request is ID-only, like the data requests before it.
		/// </summary>
		public bool Req_RideList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_RideList);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Req_RideList ); 
		}
		public bool Req_RideList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Req_RideList);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Req_RideList ); 
		}
		/// <summary>
		/// This is the only call in the file that carries a string. cheatCmd is written by the
		/// ProudNet marshaler exactly as given, with no parsing or checking in the proxy, so its
		/// format is whatever the receiving handler accepts.
		/// </summary>
		public bool Cheat_ReqCheatCommand(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string cheatCmd)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Cheat_ReqCheatCommand);
			global::Nettention.Proud.Marshaler.Write(__msg, cheatCmd);
			return RmiSend(new global::Nettention.Proud.HostID[1]{remote}, rmiContext, __msg,"", RmiID_Cheat_ReqCheatCommand ); 
		}
		/// <summary>
		/// The array form writes the same single string after ID 26027.
		/// </summary>
		public bool Cheat_ReqCheatCommand(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string cheatCmd)
		{
			var __msg=new global::Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			__msg.Write(RmiID_Cheat_ReqCheatCommand);
			global::Nettention.Proud.Marshaler.Write(__msg, cheatCmd);
			return RmiSend(remotes, rmiContext, __msg,"", RmiID_Cheat_ReqCheatCommand ); 
		}
	}}  // namespace 
#pragma warning restore 1591
#endregion
