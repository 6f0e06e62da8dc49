using System.Collections.Generic; 
using Nettention.Proud; 
using UnityEngine; 

namespace GameC2S 
{ 
        public partial class Stub : RmiStub 
	{
		/// <summary>
		/// Each delegate is the handler signature for one incoming RMI. Its parameter order after
		/// rmiContext must match the order in which the sender marshals the arguments. The bool
		/// return reports whether the handler processed the message.
		/// </summary>
		public delegate bool Sync_HeroSkillStartData_AniIndexDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,Shared.HeroSkillStartData_AniIndex skillStartDataAniIndex); 
		public delegate bool Sync_HeroSkillStartData_AniIndex_DirectionDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,Shared.HeroSkillStartData_AniIndex_Direction skillStartDataAniIdxDir); 
		public delegate bool Sync_HeroSkillStartData_AniIndex_StackCntDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,Shared.HeroSkillStartData_AniIndex_StackCnt skillStartDataAniIdxStackCnt); 
		public delegate bool Sync_HeroSkillStartData_DirectionDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,Shared.HeroSkillStartData_Direction skillStartDataDirection); 
		public delegate bool Sync_HeroSkillStartData_Direction_StackCntDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,Shared.HeroSkillStartData_Direction_StackCnt skillStartDataDirStackCnt); 
		public delegate bool Sync_HeroSkillStartData_FullDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,Shared.HeroSkillStartData_Full skillStartDataFull); 
		public delegate bool Sync_HeroSkillStartData_SimpleDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,Shared.HeroSkillStartData_Simple skillStartDataSimple); 
		public delegate bool Sync_HeroSkillStartData_StackCntDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,Shared.HeroSkillStartData_StackCnt skillStartDataStackCnt); 
		/// <summary>
		/// Unlike the skill-start delegates, hero sync handlers also receive unit_idx between UTime
		/// and the payload.
		/// </summary>
		public delegate bool Sync_HeroSyncData_ApproachConvertDashDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncApproachConvertDash syncApproachConvertDash); 
		public delegate bool Sync_HeroSyncData_ApproachStartDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncApproachStart syncApproachStart); 
		public delegate bool Sync_HeroSyncData_ApproachStopDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncApproachStop syncApproachStop); 
		public delegate bool Sync_HeroSyncData_ChangedStance_BattleToNormalDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncChangedStance_BattleToNormal syncChangedStance_BattleToNormal); 
		public delegate bool Sync_HeroSyncData_InteractionDestroyDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncInteractionDestroy syncInteractionDestroy); 
		public delegate bool Sync_HeroSyncData_InteractionFinishDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncInteractionFinish syncInteractionFinish); 
		public delegate bool Sync_HeroSyncData_InteractionMountDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncInteractionMount syncInteractionMount); 
		public delegate bool Sync_HeroSyncData_InteractionResearchDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncInteractionResearch syncInteractionResearch); 
		public delegate bool Sync_HeroSyncData_JumpStartDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncJumpStart syncJumpStart); 
		public delegate bool Sync_HeroSyncData_JumpStopDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncJumpStop syncJumpStop); 
		public delegate bool Sync_HeroSyncData_MoveDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncMove syncMove); 
		public delegate bool Sync_HeroSyncData_MoveStartDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncMoveStart syncMoveStart); 
		public delegate bool Sync_HeroSyncData_MoveStopDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncMoveStop syncMoveStop); 
		public delegate bool Sync_HeroSyncData_PrepareDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncPrepare syncPrepare); 
		public delegate bool Sync_HeroSyncData_SpecialMoveStartDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncSpecialMoveStart syncSpecialMoveStart); 
		public delegate bool Sync_HeroSyncData_SpecialMoveStopAndMoveDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncSpecialMoveStopAndMove syncSpecialMoveStopAndMove); 
		public delegate bool Sync_HeroSyncData_SpecialMoveStopDelegate(HostID remote,RmiContext rmiContext,uint key,ulong UTime,int unit_idx,Shared.SyncSpecialMoveStop syncSpecialMoveStop); 
		/// <summary>
		/// fEffectPos, attackUnitPos and attackUnitDir are three Vector3 values of the same type.
		/// Their order is significant, and swapping them would still compile.
		/// </summary>
		public delegate bool Sync_MobSkillAttackList_SingleDelegate(HostID remote,RmiContext rmiContext,long HIDX,int attackUnitIdx,int nSkillPParamID,int nSkillEffectID,int nSubSkillEffectID,byte IsFirstEffect,Vector3 fEffectPos,Vector3 attackUnitPos,Vector3 attackUnitDir); 
		/// <summary>
		/// The flags arrive as a list of raw bytes. The handler must treat an empty list as a valid
		/// input.
		/// </summary>
		public delegate bool Sync_OptionFlagsDelegate(HostID remote,RmiContext rmiContext,List<byte> flags); 
		/// <summary>
		/// targetList may be empty when the skill hits no units.
		/// </summary>
		public delegate bool Sync_StochasticSkillAttackListDelegate(HostID remote,RmiContext rmiContext,Shared.StochasticSkill skill,Vector3 effectPos,List<int> targetList); 
		public delegate bool Sync_StochasticSkillStartDelegate(HostID remote,RmiContext rmiContext,Shared.StochasticSkill_Start data); 
	} 
} 


namespace ConnectionQueueS2C 
{
        public class Common 
	{
		/// <summary>
		/// These six IDs form a contiguous block for the connection-queue server-to-client
		/// messages. New IDs added here must not collide with IDs used by other RMI groups on the
		/// same connection.
		/// </summary>
		public const RmiID Pong = (RmiID)44001; 
		public const RmiID Res_ConnectionQueue_Register = (RmiID)44002; 
		public const RmiID Res_ConnectionQueue_Refresh = (RmiID)44003; 
		public const RmiID Notify_ContentServer_AbleToEnter = (RmiID)44004; 
		public const RmiID Res_ConnectionQueue_ConfirmConnection = (RmiID)44005; 
		public const RmiID Notify_Error = (RmiID)44006; 
		/// <summary>
		/// GetRmiIDList returns this same static array, so changes made to it through that call are
		/// seen by every reader. Each ID listed here must also appear as a constant above and in
		/// the matching Proxy method.
		/// </summary>
		public static RmiID[] RmiIDList = new RmiID[]
		{
			(RmiID)44001,
			(RmiID)44002,
			(RmiID)44003,
			(RmiID)44004,
			(RmiID)44005,
			(RmiID)44006,
		}; 
	}

        public class Proxy : RmiProxy 
	{
		public const string RmiName_Pong = "";
		public const string RmiName_Res_ConnectionQueue_Register = "";
		public const string RmiName_Res_ConnectionQueue_Refresh = "";
		public const string RmiName_Notify_ContentServer_AbleToEnter = "";
		public const string RmiName_Res_ConnectionQueue_ConfirmConnection = "";
		public const string RmiName_Notify_Error = "";
		public const string RmiName_First = "";
		public bool Pong(HostID remote, RmiContext rmiContext) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			// The ID written here must equal Common.Pong and the ID passed to RmiSend below. The
			// receiving side dispatches on this value, so a mismatch sends the call to the wrong
			// handler.
			RmiID __rmiID = (RmiID)44001; 
			// The RMI ID goes first, before any argument. Readers take it first to pick the
			// handler, then read the arguments in the order they were written.
			__msg.Write(__rmiID); 
			
			
			// The single-remote overload wraps the target in a one-element array so that both
			// overloads share the same RmiSend path.
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			// The result of RmiSend is passed straight back to the caller, with no retry and no
			// logging here.
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44001); 
		}
		/// <summary>
		/// Every overload builds its own Message. The packet-mode flag is read from the core on
		/// each call, so a change in the core's mode applies to the next send.
		/// </summary>
		public bool Pong(HostID[] remotes, RmiContext rmiContext) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44001; 
			__msg.Write(__rmiID); 
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44001); 
		}
		public bool Res_ConnectionQueue_Register(HostID remote, RmiContext rmiContext, int queueIDX, int myIDX) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44002; 
			__msg.Write(__rmiID); 
			// Wire order is queueIDX, then myIDX. The receiving stub must read them in the same
			// order, because both are ints and a swap would not be caught by type.
			Marshaler.Write(__msg, queueIDX);
			Marshaler.Write(__msg, myIDX);
			
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44002); 
		}
		public bool Res_ConnectionQueue_Register(HostID[] remotes, RmiContext rmiContext, int queueIDX, int myIDX) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44002; 
			__msg.Write(__rmiID); 
			Marshaler.Write(__msg, queueIDX);
			Marshaler.Write(__msg, myIDX);
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44002); 
		}
		public bool Res_ConnectionQueue_Refresh(HostID remote, RmiContext rmiContext, int queueIDX) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44003; 
			__msg.Write(__rmiID); 
			Marshaler.Write(__msg, queueIDX);
			
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44003); 
		}
		public bool Res_ConnectionQueue_Refresh(HostID[] remotes, RmiContext rmiContext, int queueIDX) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44003; 
			__msg.Write(__rmiID); 
			// Only queueIDX travels with a refresh. Any other state the receiver needs must
			// already be known from the register reply.
			Marshaler.Write(__msg, queueIDX);
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44003); 
		}
		public bool Notify_ContentServer_AbleToEnter(HostID remote, RmiContext rmiContext, string credentialKey) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44004; 
			__msg.Write(__rmiID); 
			// The credential key is marshaled as a string exactly as given. This method does not
			// check it for null or length.
			Marshaler.Write(__msg, credentialKey);
			
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44004); 
		}
		public bool Notify_ContentServer_AbleToEnter(HostID[] remotes, RmiContext rmiContext, string credentialKey) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44004; 
			__msg.Write(__rmiID); 
			Marshaler.Write(__msg, credentialKey);
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44004); 
		}
		public bool Res_ConnectionQueue_ConfirmConnection(HostID remote, RmiContext rmiContext) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44005; 
			// Confirmation carries no payload, so the RMI ID alone identifies the message.
			__msg.Write(__rmiID); 
			
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44005); 
		}
		public bool Res_ConnectionQueue_ConfirmConnection(HostID[] remotes, RmiContext rmiContext) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44005; 
			__msg.Write(__rmiID); 
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44005); 
		}
		public bool Notify_Error(HostID remote, RmiContext rmiContext, ErrorType errorType) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44006; 
			__msg.Write(__rmiID); 
			// errorType is written through the Marshaler overload for ErrorType. The reader must
			// use the same overload so that the value's encoded size matches.
			Marshaler.Write(__msg, errorType);
			
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44006); 
		}
		public bool Notify_Error(HostID[] remotes, RmiContext rmiContext, ErrorType errorType) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44006; 
			__msg.Write(__rmiID); 
			Marshaler.Write(__msg, errorType);
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44006); 
		}
		public override RmiID[] GetRmiIDList() 
		{
			return Common.RmiIDList;
		}
	}
} // end of namespace
