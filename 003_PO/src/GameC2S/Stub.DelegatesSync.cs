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
