/*
 * Packs remote calls for hero movement, interaction and skill-start sync, plus a few response and
 * matching notices, into ProudNet messages and hands them to the inherited RmiSend for delivery.
 * Every method takes the same path: it creates a Message, copies the core's simple-packet setting
 * onto it, writes a fixed numeric RmiID, writes each argument in parameter order, and returns what
 * RmiSend reports. Most calls come as a pair of overloads with the same ID and the same write
 * order: one for a single HostID, which it wraps in a one-element array, and one for an array of
 * HostIDs. The IDs run from 27323 to 27343, one per call, with no gaps.
 */
using System.Net.Sockets;
using Nettention.Proud;
using System.Collections.Generic;
namespace GameS2C
{
	public partial class Proxy:RmiProxy
	{
		/// <summary>
		/// Single-recipient form. The parameter order, unit_idx and then the sync struct, is also
		/// the order on the wire. Any side that decodes this call must read the fields back in
		/// exactly this order, or every later field is misread.
		/// </summary>
		public bool Sync_HeroSyncData_ApproachConvertDash(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.SyncApproachConvertDash syncApproachConvertDash )
		{
			// A new Message is made for each call, so nothing written for one send carries into
			// another. The local is not touched again once RmiSend has it.
			Message __msg = new Message(); 
			// Set before any field is written, so everything that follows is written under the
			// packet mode the core reports at call time.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			// 27323 names this call. The same number is written into the message and passed again
			// to RmiSend, so if it is ever renumbered, both places must change together.
			RmiID __rmiID = (RmiID)(27323);
			// The ID is the first thing in the payload, and every argument follows it.
			__msg.Write(__rmiID);
			// The plain int goes through the unqualified Marshaler. The Shared struct on the next
			// step goes through Shared.Marshaler, which these methods use for every Shared type
			// and every List argument.
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncApproachConvertDash );
			// Wrapping the single host in an array lets both overloads end in the same RmiSend
			// call with the same arguments.
			HostID[] __sendTo = new HostID[]{ remote };
			// Returns RmiSend's bool as it is. This method adds no check of its own, so the caller
			// must deal with a false result. The empty string argument is passed the same way in
			// every send here.
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27323 );
		}
		/// <summary>
		/// Multicast form. It builds the same bytes as the single-host overload and addresses them
		/// to the remotes array, which is handed to RmiSend as given.
		/// </summary>
		public bool Sync_HeroSyncData_ApproachConvertDash(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.SyncApproachConvertDash syncApproachConvertDash )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27323);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncApproachConvertDash );
			// There is no wrapping step here, so an empty or null remotes array reaches RmiSend
			// unchanged, and RmiSend decides how to handle it.
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27323 );
		}
		/// <summary>
		/// ID 27324, one above ApproachConvertDash, with the same two-field layout. For example,
		/// unit_idx 5 gives a payload of 27324, then 5, then the SyncApproachStop fields as
		/// Shared.Marshaler writes them.
		/// </summary>
		public bool Sync_HeroSyncData_ApproachStop(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.SyncApproachStop syncApproachStop )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27324);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncApproachStop );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27324 );
		}
		/// <summary>
		/// Array form of the stop sync. It must write the same ID and field order as the
		/// single-host form just above.
		/// </summary>
		public bool Sync_HeroSyncData_ApproachStop(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.SyncApproachStop syncApproachStop )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27324);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncApproachStop );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27324 );
		}
		/// <summary>
		/// ID 27325 carries the stance-change struct after the unit index, in the same layout as
		/// the approach calls.
		/// </summary>
		public bool Sync_HeroSyncData_ChangedStance_BattleToNormal(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.SyncChangedStance_BattleToNormal syncChangedStance_BattleToNormal )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27325);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncChangedStance_BattleToNormal );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27325 );
		}
		/// <summary>
		/// Array form of the stance-change sync, with ID 27325 in both places.
		/// </summary>
		public bool Sync_HeroSyncData_ChangedStance_BattleToNormal(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.SyncChangedStance_BattleToNormal syncChangedStance_BattleToNormal )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27325);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncChangedStance_BattleToNormal );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27325 );
		}
		/// <summary>
		/// ID 27326. SpecialMoveStart, SpecialMoveStop at 27327 and SpecialMoveStopAndMove at 27328
		/// differ only in their ID and struct type. Because the ID is what separates them, giving
		/// one of them another's struct without changing its ID would make the decoding side read
		/// the wrong layout.
		/// </summary>
		public bool Sync_HeroSyncData_SpecialMoveStart(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.SyncSpecialMoveStart syncSpecialMoveStart )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27326);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncSpecialMoveStart );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27326 );
		}
		/// <summary>
		/// Array form of SpecialMoveStart, with ID 27326 in both places.
		/// </summary>
		public bool Sync_HeroSyncData_SpecialMoveStart(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.SyncSpecialMoveStart syncSpecialMoveStart )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27326);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncSpecialMoveStart );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27326 );
		}
		/// <summary>
		/// ID 27327. It writes the unit index and then the stop struct, the same as the other sync
		/// calls.
		/// </summary>
		public bool Sync_HeroSyncData_SpecialMoveStop(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.SyncSpecialMoveStop syncSpecialMoveStop )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27327);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncSpecialMoveStop );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27327 );
		}
		public bool Sync_HeroSyncData_SpecialMoveStop(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.SyncSpecialMoveStop syncSpecialMoveStop )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27327);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncSpecialMoveStop );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27327 );
		}
		/// <summary>
		/// ID 27328. One struct carries both the stop and the follow-up movement, so receivers get
		/// them in a single message rather than two separate calls.
		/// </summary>
		public bool Sync_HeroSyncData_SpecialMoveStopAndMove(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.SyncSpecialMoveStopAndMove syncSpecialMoveStopAndMove )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27328);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncSpecialMoveStopAndMove );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27328 );
		}
		/// <summary>
		/// Array form of StopAndMove, with ID 27328 in both places.
		/// </summary>
		public bool Sync_HeroSyncData_SpecialMoveStopAndMove(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.SyncSpecialMoveStopAndMove syncSpecialMoveStopAndMove )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27328);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncSpecialMoveStopAndMove );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27328 );
		}
		/// <summary>
		/// The interaction calls take IDs 27329 to 27332: Research, Destroy, Mount and Finish, in
		/// that order. Each writes unit_idx and then its own Shared struct.
		/// </summary>
		public bool Sync_HeroSyncData_InteractionResearch(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.SyncInteractionResearch syncInteractionResearch )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27329);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncInteractionResearch );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27329 );
		}
		public bool Sync_HeroSyncData_InteractionResearch(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.SyncInteractionResearch syncInteractionResearch )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27329);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncInteractionResearch );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27329 );
		}
		/// <summary>
		/// ID 27330. Same two-field layout as the Research call above.
		/// </summary>
		public bool Sync_HeroSyncData_InteractionDestroy(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.SyncInteractionDestroy syncInteractionDestroy )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27330);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncInteractionDestroy );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27330 );
		}
		public bool Sync_HeroSyncData_InteractionDestroy(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.SyncInteractionDestroy syncInteractionDestroy )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27330);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncInteractionDestroy );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27330 );
		}
		/// <summary>
		/// ID 27331. The unit index comes before the mount struct, as in every unit sync call here.
		/// </summary>
		public bool Sync_HeroSyncData_InteractionMount(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.SyncInteractionMount syncInteractionMount )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27331);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncInteractionMount );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27331 );
		}
		public bool Sync_HeroSyncData_InteractionMount(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.SyncInteractionMount syncInteractionMount )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27331);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncInteractionMount );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27331 );
		}
		/// <summary>
		/// ID 27332, the last of the interaction group.
		/// </summary>
		public bool Sync_HeroSyncData_InteractionFinish(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.SyncInteractionFinish syncInteractionFinish )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27332);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncInteractionFinish );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27332 );
		}
		public bool Sync_HeroSyncData_InteractionFinish(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.SyncInteractionFinish syncInteractionFinish )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27332);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , syncInteractionFinish );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27332 );
		}
		/// <summary>
		/// Response with no unit index. It writes three Shared values in a fixed order: the error
		/// result, then the item list, then the cost list. How an empty or null list is encoded is
		/// up to Shared.Marshaler, not this method.
		/// </summary>
		public bool Res_Megaphone(  HostID remote,  RmiContext rmiContext , Shared.ErrorResult errorResult , List<Shared.ItemData> itemDatas , List<Shared.CostData> costDatas )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27333);
			__msg.Write(__rmiID);
			// The error result is written before both lists, and both lists follow whatever result
			// value is passed.
			Shared.Marshaler.Write( __msg , errorResult );
			Shared.Marshaler.Write( __msg , itemDatas );
			Shared.Marshaler.Write( __msg , costDatas );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27333 );
		}
		/// <summary>
		/// Array form of the megaphone response, with ID 27333 and the same three-part order.
		/// </summary>
		public bool Res_Megaphone(  HostID[] remotes ,  RmiContext rmiContext , Shared.ErrorResult errorResult , List<Shared.ItemData> itemDatas , List<Shared.CostData> costDatas )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27333);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg , errorResult );
			Shared.Marshaler.Write( __msg , itemDatas );
			Shared.Marshaler.Write( __msg , costDatas );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27333 );
		}
		/// <summary>
		/// Four primitive fields, all written through the unqualified Marshaler. damage is a long
		/// while the other three are int, so the decoding side must read it as a 64-bit value or
		/// the stream falls out of step. For example, the arguments 7, 2, 3 and 150000 give a
		/// payload of 27334, 7, 2, 3, 150000.
		/// </summary>
		public bool Res_RaidBossMyHeroDamage(  HostID remote,  RmiContext rmiContext , int BossEventID , int BossPParamID , int round , long damage )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27334);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , BossEventID );
			Marshaler.Write( __msg , BossPParamID );
			Marshaler.Write( __msg , round );
			// This is the only long argument among the calls here. Every other primitive is an
			// int, plus one byte in the matching-fail call.
			Marshaler.Write( __msg , damage );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27334 );
		}
		/// <summary>
		/// Array form with the same four fields in the same order under ID 27334.
		/// </summary>
		public bool Res_RaidBossMyHeroDamage(  HostID[] remotes ,  RmiContext rmiContext , int BossEventID , int BossPParamID , int round , long damage )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27334);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , BossEventID );
			Marshaler.Write( __msg , BossPParamID );
			Marshaler.Write( __msg , round );
			Marshaler.Write( __msg , damage );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27334 );
		}
		/// <summary>
		/// ID 27335. The whole list of matching rules is the only argument, written in one
		/// Shared.Marshaler call.
		/// </summary>
		public bool Send_UpdateMatchingRule(  HostID remote,  RmiContext rmiContext , List<Shared.MatchingRule> infos )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27335);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg , infos );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27335 );
		}
		/// <summary>
		/// Array form. Every listed host gets the same serialized rule list.
		/// </summary>
		public bool Send_UpdateMatchingRule(  HostID[] remotes ,  RmiContext rmiContext , List<Shared.MatchingRule> infos )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27335);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg , infos );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27335 );
		}
		/// <summary>
		/// ID 27336 mixes both marshalers in one message. MapType is a single byte through the
		/// plain Marshaler, and the matching error and member list go through Shared.Marshaler. The
		/// decoding side must use the same split and order.
		/// </summary>
		public bool Send_MatchingEnterFail(  HostID remote,  RmiContext rmiContext , byte MapType , Shared.Error_GroupMatching error_result , List<Shared.MatchGroupMemberInfo> memberInfoList )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27336);
			__msg.Write(__rmiID);
			// Written as a byte, so it takes its value from the byte parameter, 0 to 255, and is
			// decoded with the byte-sized reader.
			Marshaler.Write( __msg , MapType );
			Shared.Marshaler.Write( __msg , error_result );
			Shared.Marshaler.Write( __msg , memberInfoList );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27336 );
		}
		/// <summary>
		/// Array form of the matching-fail notice, with ID 27336 in both places.
		/// </summary>
		public bool Send_MatchingEnterFail(  HostID[] remotes ,  RmiContext rmiContext , byte MapType , Shared.Error_GroupMatching error_result , List<Shared.MatchGroupMemberInfo> memberInfoList )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27336);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , MapType );
			Shared.Marshaler.Write( __msg , error_result );
			Shared.Marshaler.Write( __msg , memberInfoList );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27336 );
		}
		/// <summary>
		/// ID 27337. It writes the error and then the data, and the data is serialized whatever the
		/// error value is, so the data argument is used in every case.
		/// </summary>
		public bool Res_RemoteHeroInfo(  HostID remote,  RmiContext rmiContext , Shared.Error_Remote error , Shared.RemoteData data )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27337);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg , error );
			Shared.Marshaler.Write( __msg , data );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27337 );
		}
		/// <summary>
		/// Array form of the remote hero info response, in the same error-then-data order.
		/// </summary>
		public bool Res_RemoteHeroInfo(  HostID[] remotes ,  RmiContext rmiContext , Shared.Error_Remote error , Shared.RemoteData data )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27337);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg , error );
			Shared.Marshaler.Write( __msg , data );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27337 );
		}
		/// <summary>
		/// The skill-start calls take IDs 27338 to 27343: Full, AniIndex, Direction, StackCnt,
		/// AniIndex_Direction and AniIndex_StackCnt. Each writes unit_idx and then a struct type of
		/// its own. Only the ID tells which struct layout follows the index.
		/// </summary>
		public bool Sync_HeroSkillStartData_Full(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.HeroSkillStartData_Full skillStartDataFull )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27338);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , skillStartDataFull );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27338 );
		}
		/// <summary>
		/// Array form of the full skill-start sync, with ID 27338 in both places.
		/// </summary>
		public bool Sync_HeroSkillStartData_Full(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.HeroSkillStartData_Full skillStartDataFull )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27338);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , skillStartDataFull );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27338 );
		}
		/// <summary>
		/// ID 27339 sends only the animation-index struct.
		/// </summary>
		public bool Sync_HeroSkillStartData_AniIndex(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.HeroSkillStartData_AniIndex skillStartDataAniIndex )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27339);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , skillStartDataAniIndex );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27339 );
		}
		public bool Sync_HeroSkillStartData_AniIndex(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.HeroSkillStartData_AniIndex skillStartDataAniIndex )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27339);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , skillStartDataAniIndex );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27339 );
		}
		/// <summary>
		/// ID 27340 sends the direction struct in place of the full data.
		/// </summary>
		public bool Sync_HeroSkillStartData_Direction(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.HeroSkillStartData_Direction skillStartDataDirection )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27340);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , skillStartDataDirection );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27340 );
		}
		public bool Sync_HeroSkillStartData_Direction(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.HeroSkillStartData_Direction skillStartDataDirection )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27340);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , skillStartDataDirection );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27340 );
		}
		/// <summary>
		/// ID 27341 sends the stack-count struct after the unit index.
		/// </summary>
		public bool Sync_HeroSkillStartData_StackCnt(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.HeroSkillStartData_StackCnt skillStartDataStackCnt )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27341);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , skillStartDataStackCnt );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27341 );
		}
		public bool Sync_HeroSkillStartData_StackCnt(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.HeroSkillStartData_StackCnt skillStartDataStackCnt )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27341);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , skillStartDataStackCnt );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27341 );
		}
		/// <summary>
		/// ID 27342 sends one combined struct holding both the animation index and the direction.
		/// </summary>
		public bool Sync_HeroSkillStartData_AniIndex_Direction(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.HeroSkillStartData_AniIndex_Direction skillStartDataAniIdxDir )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27342);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , skillStartDataAniIdxDir );
			HostID[] __sendTo = new HostID[]{ remote };
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27342 );
		}
		/// <summary>
		/// Array form of the combined animation and direction sync, with ID 27342 in both places.
		/// </summary>
		public bool Sync_HeroSkillStartData_AniIndex_Direction(  HostID[] remotes ,  RmiContext rmiContext , int unit_idx , Shared.HeroSkillStartData_AniIndex_Direction skillStartDataAniIdxDir )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27342);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , skillStartDataAniIdxDir );
			return RmiSend( remotes , rmiContext , __msg,"",(RmiID)27342 );
		}
		/// <summary>
		/// ID 27343 pairs the animation index with a stack count in one struct, written after
		/// unit_idx like the other skill-start calls.
		/// </summary>
		public bool Sync_HeroSkillStartData_AniIndex_StackCnt(  HostID remote,  RmiContext rmiContext , int unit_idx , Shared.HeroSkillStartData_AniIndex_StackCnt skillStartDataAniIdxStackCnt )
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)(27343);
			__msg.Write(__rmiID);
			Marshaler.Write( __msg , unit_idx );
			Shared.Marshaler.Write( __msg , skillStartDataAniIdxStackCnt );
			HostID[] __sendTo = new HostID[]{ remote };
			// Like every single-host method here, it sends a one-element recipient array under the
			// same ID it wrote into the payload.
			return RmiSend( __sendTo , rmiContext, __msg,"",(RmiID)27343 );
		}
	}
}
