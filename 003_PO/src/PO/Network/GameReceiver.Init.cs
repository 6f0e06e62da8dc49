/*
 * Routes server-to-client game messages into this receiver. init takes a ProudNet RmiStub, casts
 * it to GameS2C.Stub and assigns a GameReceiver method to each handler delegate member it lists.
 * Those members cover zone entry, movement and skill sync, combat, items, social systems, shops,
 * events, matching and the separate game modes. Once bound, the stub invokes the assigned method
 * when it dispatches the matching message, so data goes from the network layer straight into these
 * handlers. The two logging callbacks go into fields that the receiver's methods share. Messages
 * dispatched before init has run reach no method of this receiver.
 */
using UnityEngine;
using Nettention.Proud;

using PO.Skill;

namespace PO.Network {
    public sealed partial class GameReceiver : IReceiver
    {
        /// <summary>
        /// Binds handlers with plain assignment, not +=, so each listed stub member ends up holding
        /// exactly one delegate that points at this instance's method. Calling init again on the
        /// same stub rebinds the same members without creating duplicates. Calling it with a second
        /// stub binds that stub too and leaves the first one bound.
        /// </summary>
        public void init(RmiStub stub, LoggingCallback logging_callback, LoggingCallback logger_error_callback)
        {
            // Both callbacks are stored before the stub is checked, so even a call that binds
            // nothing replaces the receiver's loggers. Null callbacks are accepted here unchanged.
            _logger_callback = logging_callback;
            _logger_error_callback = logger_error_callback;

            // This is an explicit cast, not as. A null stub yields null, but a non-null stub of
            // another RmiStub type throws InvalidCastException right here, leaving the loggers set
            // and no handler bound. The null check below therefore only catches a null argument.
            GameS2C.Stub o = (GameS2C.Stub)stub;
            // Returning early avoids dereferencing a null stub. In that case the receiver keeps
            // its new loggers, but none of the members below are assigned.
            if (o == null)
                return;

            // Event시스템에 등록하지 마세요.
            // 절대로! 일일이 부르지마시고
            // directive_Interface.cs 에 새로운 델리게이트를 만드시고..
            // 이벤트 시스템에 등록만 해주세요.

            o.Res_EnterGame = new GameS2C.Stub.Res_EnterGameDelegate(ResEnterGame);
            // Each line builds a delegate of the stub's own nested delegate type from a method
            // group. The compiler requires the handler's parameter list and return type to fit
            // that delegate, so a handler whose signature drifts from the stub's definition stops
            // the build instead of failing at run time. Where the handler is an instance method,
            // the delegate keeps this receiver referenced for as long as the stub member holds it.
            o.Res_LeaveZone = new GameS2C.Stub.Res_LeaveZoneDelegate(ResLeaveZone);
            o.Res_MoveHeroPortal = new GameS2C.Stub.Res_MoveHeroPortalDelegate(ResMoveHeroPortal);
            // These two handlers carry exactly the stub member's name, but many later lines bind a
            // member to a handler spelled differently. When tracing a message to its code, search
            // for the right-hand name, not the member name.
            o.Send_ServerLoadComplete = new GameS2C.Stub.Send_ServerLoadCompleteDelegate(Send_ServerLoadComplete);
            o.Send_ExpelErrorCode = new GameS2C.Stub.Send_ExpelErrorCodeDelegate(Send_ExpelErrorCode);

            // Sector visibility is split across separate members: hero enter and leave lists,
            // monster respawn, monster enter and leave lists, and a combined enter, leave and
            // remain monster list. Each has its own handler, so a change to how units appear or
            // vanish may touch several of these methods.
            o.Res_MoveZone = new GameS2C.Stub.Res_MoveZoneDelegate(Res_MoveZone);
			o.Send_EnterSector_HeroList = new GameS2C.Stub.Send_EnterSector_HeroListDelegate(Send_EnterSector_HeroList);
			o.Send_LeaveSector_HeroList = new GameS2C.Stub.Send_LeaveSector_HeroListDelegate(Send_LeaveSector_HeroList);
            o.Send_Respawn_MonsterList = new GameS2C.Stub.Send_Respawn_MonsterListDelegate(Send_Respawn_MonsterList);
			o.Send_EnterSector_MonsterList = new GameS2C.Stub.Send_EnterSector_MonsterListDelegate(Send_EnterSector_MonsterList);
			o.Send_LeaveSector_MonsterList = new GameS2C.Stub.Send_LeaveSector_MonsterListDelegate(Send_LeaveSector_MonsterList);
            o.Send_Enter_Leave_Remain_Sector_MonsterList = new GameS2C.Stub.Send_Enter_Leave_Remain_Sector_MonsterListDelegate(Send_Enter_Leave_Remain_Sector_MonsterList);
            // Faction changes, non-PVP information and the non-PVP end position each get their own
            // handler. The member and handler both keep the Postion spelling, so renaming only one
            // side breaks the build.
            o.Send_Unit_FactionChanged = new GameS2C.Stub.Send_Unit_FactionChangedDelegate(Send_Unit_FactionChanged);
            o.Send_NonPVP_Info = new GameS2C.Stub.Send_NonPVP_InfoDelegate(Send_NonPVP_Info);
            o.Send_NonPVP_End_Postion_Info = new GameS2C.Stub.Send_NonPVP_End_Postion_InfoDelegate(Send_NonPVP_End_Postion_Info);

            // Hero state sync uses one member per movement phase: prepare, move start, move and
            // move stop, then jump start and jump stop. Each phase has its own delegate type and
            // handler, so a new phase added to the stub reaches nothing here until a line
            // assigning it is written.
            o.Sync_HeroSyncData_Prepare = new GameS2C.Stub.Sync_HeroSyncData_PrepareDelegate(Sync_HeroSyncData_Prepare);
            o.Sync_HeroSyncData_MoveStart = new GameS2C.Stub.Sync_HeroSyncData_MoveStartDelegate(Sync_HeroSyncData_MoveStart);
            o.Sync_HeroSyncData_Move = new GameS2C.Stub.Sync_HeroSyncData_MoveDelegate(Sync_HeroSyncData_Move);            
            o.Sync_HeroSyncData_MoveStop = new GameS2C.Stub.Sync_HeroSyncData_MoveStopDelegate(Sync_HeroSyncData_MoveStop);
            o.Sync_HeroSyncData_JumpStart = new GameS2C.Stub.Sync_HeroSyncData_JumpStartDelegate(Sync_HeroSyncData_JumpStart);
            o.Sync_HeroSyncData_JumpStop = new GameS2C.Stub.Sync_HeroSyncData_JumpStopDelegate(Sync_HeroSyncData_JumpStop);
			// The approach sequence spans three members: start, convert to dash and stop. Each is
			// bound on its own line. Leaving one out would leave that member holding whatever
			// value it had before this call.
			o.Sync_HeroSyncData_ApproachStart = new GameS2C.Stub.Sync_HeroSyncData_ApproachStartDelegate(Sync_HeroSyncData_ApproachStart);
			o.Sync_HeroSyncData_ApproachConvertDash = new GameS2C.Stub.Sync_HeroSyncData_ApproachConvertDashDelegate(Sync_HeroSyncData_ApproachConvertDash);
            o.Sync_HeroSyncData_ApproachStop = new GameS2C.Stub.Sync_HeroSyncData_ApproachStopDelegate(Sync_HeroSyncData_ApproachStop);
			// This stance member covers only the battle-to-normal direction. No other stance
			// member is assigned in this method.
			o.Sync_HeroSyncData_ChangedStance_BattleToNormal = new GameS2C.Stub.Sync_HeroSyncData_ChangedStance_BattleToNormalDelegate(Sync_HeroSyncData_ChangedStance_BattleToNormal);
            // Special move start, special move stop and the combined stop-and-move member are
            // bound to three different handlers. The combined member goes to
            // Sync_HeroSyncData_SpecialMoveStopAndMove, not to the stop or move handlers.
            o.Sync_HeroSyncData_SpecialMoveStart = new GameS2C.Stub.Sync_HeroSyncData_SpecialMoveStartDelegate(Sync_HeroSyncData_SpecialMoveStart);
            o.Sync_HeroSyncData_SpecialMoveStop = new GameS2C.Stub.Sync_HeroSyncData_SpecialMoveStopDelegate(Sync_HeroSyncData_SpecialMoveStop);
            o.Sync_HeroSyncData_SpecialMoveStopAndMove = new GameS2C.Stub.Sync_HeroSyncData_SpecialMoveStopAndMoveDelegate(Sync_HeroSyncData_SpecialMoveStopAndMove);
            // Interaction sync is split by kind (research, destroy and mount), plus a separate
            // finish member. Each of the four is bound to a same-named handler.
            o.Sync_HeroSyncData_InteractionResearch = new GameS2C.Stub.Sync_HeroSyncData_InteractionResearchDelegate(Sync_HeroSyncData_InteractionResearch);
            o.Sync_HeroSyncData_InteractionDestroy = new GameS2C.Stub.Sync_HeroSyncData_InteractionDestroyDelegate(Sync_HeroSyncData_InteractionDestroy);
            o.Sync_HeroSyncData_InteractionMount = new GameS2C.Stub.Sync_HeroSyncData_InteractionMountDelegate(Sync_HeroSyncData_InteractionMount);
            o.Sync_HeroSyncData_InteractionFinish = new GameS2C.Stub.Sync_HeroSyncData_InteractionFinishDelegate(Sync_HeroSyncData_InteractionFinish);

            // Skill start data comes in eight shapes, named after the fields they carry: Full,
            // AniIndex, Direction, StackCnt, the three pairs of those, and Simple. Each shape is a
            // distinct delegate type bound to a same-named handler. A skill start can therefore
            // reach the receiver through any of these eight methods, depending on which member the
            // stub dispatches.
            o.Sync_HeroSkillStartData_Full = new GameS2C.Stub.Sync_HeroSkillStartData_FullDelegate(Sync_HeroSkillStartData_Full);
            o.Sync_HeroSkillStartData_AniIndex = new GameS2C.Stub.Sync_HeroSkillStartData_AniIndexDelegate(Sync_HeroSkillStartData_AniIndex);
            o.Sync_HeroSkillStartData_Direction = new GameS2C.Stub.Sync_HeroSkillStartData_DirectionDelegate(Sync_HeroSkillStartData_Direction);
            o.Sync_HeroSkillStartData_StackCnt = new GameS2C.Stub.Sync_HeroSkillStartData_StackCntDelegate(Sync_HeroSkillStartData_StackCnt);
            o.Sync_HeroSkillStartData_AniIndex_Direction = new GameS2C.Stub.Sync_HeroSkillStartData_AniIndex_DirectionDelegate(Sync_HeroSkillStartData_AniIndex_Direction);
            o.Sync_HeroSkillStartData_AniIndex_StackCnt = new GameS2C.Stub.Sync_HeroSkillStartData_AniIndex_StackCntDelegate(Sync_HeroSkillStartData_AniIndex_StackCnt);
            o.Sync_HeroSkillStartData_Direction_StackCnt = new GameS2C.Stub.Sync_HeroSkillStartData_Direction_StackCntDelegate(Sync_HeroSkillStartData_Direction_StackCnt);
            o.Sync_HeroSkillStartData_Simple = new GameS2C.Stub.Sync_HeroSkillStartData_SimpleDelegate(Sync_HeroSkillStartData_Simple);
            // Stochastic skill start, cooldown, finish and area HP sync are bound next to the
            // start shapes. Sync_StochasticSkills_NewTarget, further down, goes to a handler named
            // Sync_StochasticSkills, not to this one.
            o.Sync_StochasticSkillStart = new GameS2C.Stub.Sync_StochasticSkillStartDelegate(Sync_StochasticSkillStart);
            o.Sync_HeroSkillCoolTime = new GameS2C.Stub.Sync_HeroSkillCoolTimeDelegate(Sync_HeroSkillCoolTime);
            o.Sync_HeroSkillFinishData = new GameS2C.Stub.Sync_HeroSkillFinishDataDelegate(Sync_HeroSkillFinishData);
            o.Send_CurHP_Sync_ToArea = new GameS2C.Stub.Send_CurHP_Sync_ToAreaDelegate(Send_CurHP_Sync_ToArea);
            // A failed skill start has its own member and handler, separate from the eight start
            // shapes above.
            o.Sync_HeroSkillStart_Failed = new GameS2C.Stub.Sync_HeroSkillStart_FailedDelegate(Sync_HeroSkillStart_Failed);

            // Damage data is split the same way as skill start data: Base, AttackID, Buff and Full
            // each bind to a handler of the same name. Abnormal state, death, and buff start and
            // end follow with their own handlers.
            o.Send_Unit_DamagedData_Base = new GameS2C.Stub.Send_Unit_DamagedData_BaseDelegate(Send_Unit_DamagedData_Base);
            o.Send_Unit_DamagedData_AttackID = new GameS2C.Stub.Send_Unit_DamagedData_AttackIDDelegate(Send_Unit_DamagedData_AttackID);
            o.Send_Unit_DamagedData_Buff = new GameS2C.Stub.Send_Unit_DamagedData_BuffDelegate(Send_Unit_DamagedData_Buff);
            o.Send_Unit_DamagedData_Full = new GameS2C.Stub.Send_Unit_DamagedData_FullDelegate(Send_Unit_DamagedData_Full);
            o.Send_Unit_Abnormal_State_Server = new GameS2C.Stub.Send_Unit_Abnormal_State_ServerDelegate(Send_Unit_Abnormal_State_Server);
            o.Send_Unit_Dead_Server = new GameS2C.Stub.Send_Unit_Dead_ServerDelegate(Send_Unit_Dead_Server);
            o.Send_Unit_Buff_Start = new GameS2C.Stub.Send_Unit_Buff_StartDelegate(Send_Unit_Buff_Start);
            o.Send_Unit_Buff_End = new GameS2C.Stub.Send_Unit_Buff_EndDelegate(Send_Unit_Buff_End);
            // The door trigger command and the door state list use different handlers, so a door's
            // state can be set through either method. The teleport trigger has a third handler.
            o.Send_TriggerCommand_Door = new GameS2C.Stub.Send_TriggerCommand_DoorDelegate(Send_TriggerCommand_Door);
            o.Send_State_DoorList = new GameS2C.Stub.Send_State_DoorListDelegate(Send_State_DoorList);
            o.Send_TriggerCommand_Teleport = new GameS2C.Stub.Send_TriggerCommand_TeleportDelegate(Send_TriggerCommand_Teleport);

            // Mode state, mode start, party raid result, map teleport, raid membership and revival
            // cost count each get one handler. Send_CostRevialCount is spelled that way on both
            // sides, and both must keep it for the line to compile.
            o.Send_ModeCurrentState = new GameS2C.Stub.Send_ModeCurrentStateDelegate(Send_ModeCurrentState);
            o.Send_ModeStart = new GameS2C.Stub.Send_ModeStartDelegate(Send_ModeStart);
            o.Send_PartyRaidResult = new GameS2C.Stub.Send_PartyRaidResultDelegate(Send_PartyRaidResult);
            o.Res_MapTeleport = new GameS2C.Stub.Res_MapTeleportDelegate(Res_MapTeleport);
            o.Send_PartyRaid_CharBelong = new GameS2C.Stub.Send_PartyRaid_CharBelongDelegate(Send_PartyRaid_CharBelong);
            o.Send_CostRevialCount = new GameS2C.Stub.Send_CostRevialCountDelegate(Send_CostRevialCount);

            // Equipment change, ride equip and experience and level updates are each bound on
            // their own line. The blank lines between them do not change how they are bound.
            o.Send_ChangeEquipped = new GameS2C.Stub.Send_ChangeEquippedDelegate(Send_ChangeEquipped);

            o.Send_EquippedRide = new GameS2C.Stub.Send_EquippedRideDelegate(Send_EquippedRide);

            o.Send_UpdateExpAndLevel = new GameS2C.Stub.Send_UpdateExpAndLevelDelegate(Send_UpdateExpAndLevel);

            // From the quest group on, many handlers drop the underscore of the stub member
            // (ResQuestList for Res_QuestList, SendQuestList for Send_QuestList), while others
            // keep it. Res_QuestList and Send_QuestList go to two different handlers even though
            // both names refer to a quest list.
            o.Res_QuestList = new GameS2C.Stub.Res_QuestListDelegate(ResQuestList);
            o.Send_QuestList = new GameS2C.Stub.Send_QuestListDelegate(SendQuestList);
            o.Res_QuestStart = new GameS2C.Stub.Res_QuestStartDelegate(ResQuestStart);
            o.Res_QuestComplete = new GameS2C.Stub.Res_QuestCompleteDelegate(ResQuestComplete);
            o.Res_QuickClearQuest = new GameS2C.Stub.Res_QuickClearQuestDelegate(ResQuickClearQuest);
            o.Res_QuestGiveUp = new GameS2C.Stub.Res_QuestGiveUpDelegate(ResQuestGiveUp);

            // Gimmick and NPC talk responses, then quest zone move and return, use the same
            // underscore-less handler naming.
            o.Res_Gimmick = new GameS2C.Stub.Res_GimmickDelegate(ResGimmick);
            o.Res_QuestNPCTalk = new GameS2C.Stub.Res_QuestNPCTalkDelegate(ResQuestNPCTalk);

            o.Res_QuestMoveZone = new GameS2C.Stub.Res_QuestMoveZoneDelegate(ResQuestMoveZone);
            o.Res_QuestReturnZone = new GameS2C.Stub.Res_QuestReturnZoneDelegate(ResQuestReturnZone);
            
            // Monster state, movement, target change, escape and direction each have a handler.
            // Send_Mob_SetDirection uses Mob rather than Monster on both sides of its line.
            o.Send_Monster_State = new GameS2C.Stub.Send_Monster_StateDelegate(Send_Monster_State);
            o.Send_Monster_Move = new GameS2C.Stub.Send_Monster_MoveDelegate(Send_Monster_Move);
            o.Send_Monster_ChangeTarget = new GameS2C.Stub.Send_Monster_ChangeTargetDelegate(Send_Monster_ChangeTarget);
            o.Send_Monster_Escape = new GameS2C.Stub.Send_Monster_EscapeDelegate(Send_Monster_Escape);
            o.Send_Mob_SetDirection = new GameS2C.Stub.Send_Mob_SetDirectionDelegate(Send_Mob_SetDirection);
            // The stub member ends in _Server but its handler, Send_Monster_Engage_Position, does
            // not. A search for the member's full name therefore finds only this line.
            o.Send_Monster_Engage_Position_Server = new GameS2C.Stub.Send_Monster_Engage_Position_ServerDelegate(Send_Monster_Engage_Position);
            // Monster skills arrive in three steps: start, position updates and target updates.
            // Each step binds to a handler that keeps the _Server suffix.
            o.Send_Monster_StartSkill_Server = new GameS2C.Stub.Send_Monster_StartSkill_ServerDelegate(Send_Monster_StartSkill_Server);
            o.Send_Monster_UpdatePositionsSkill_Server = new GameS2C.Stub.Send_Monster_UpdatePositionsSkill_ServerDelegate(Send_Monster_UpdatePositionsSkill_Server);
            o.Send_Monster_UpdateTargetsSkill_Server = new GameS2C.Stub.Send_Monster_UpdateTargetsSkill_ServerDelegate(Send_Monster_UpdateTargetsSkill_Server);
            
            // Drop item data comes through two members, ToMe and ToArea, each with its own
            // handler. Both lines must stay for drop data sent through either member to reach this
            // receiver.
            o.Send_DropItemDatasFromMonsterKill_ToMe = new GameS2C.Stub.Send_DropItemDatasFromMonsterKill_ToMeDelegate(Send_DropItemDatasFromMonsterKill_ToMe);
            o.Send_DropItemDatasFromMonsterKill_ToArea = new GameS2C.Stub.Send_DropItemDatasFromMonsterKill_ToAreaDelegate(Send_DropItemDatasFromMonsterKill_ToArea);
            
            // Send_ModeReturnToZone binds to SendModeReturnToZone without the underscore, while
            // Send_ModePauseState on the next line keeps it.
            o.Send_ModeReturnToZone = new GameS2C.Stub.Send_ModeReturnToZoneDelegate(SendModeReturnToZone);
            o.Send_ModePauseState = new GameS2C.Stub.Send_ModePauseStateDelegate(Send_ModePauseState);
            
            // The member and the handler are both spelled Res_ClosiongContentsDatas, so renaming
            // only one side breaks the build.
            o.Res_ClosiongContentsDatas = new GameS2C.Stub.Res_ClosiongContentsDatasDelegate(Res_ClosiongContentsDatas);

            o.Res_UnPaidRankRewards = new GameS2C.Stub.Res_UnPaidRankRewardsDelegate(Res_UnPaidRankRewards);

			// Alliance info and the two alliance rank responses bind to underscore-less handlers.
			// The PVP and ranker-kill system messages and the alliance class change keep their
			// underscores.
			o.Res_AllianceInfo = new GameS2C.Stub.Res_AllianceInfoDelegate(ResAllianceInfo);
			o.Res_GetAllianceRankDataList = new GameS2C.Stub.Res_GetAllianceRankDataListDelegate(ResGetAllianceRankDataList);
    		o.Res_GetMyAllianceRankData = new GameS2C.Stub.Res_GetMyAllianceRankDataDelegate(ResGetMyAllianceRankData);
            o.Send_SystemMessage_PVP = new GameS2C.Stub.Send_SystemMessage_PVPDelegate(Send_SystemMessage_PVP);
            o.Send_SystemMessage_RankerKill = new GameS2C.Stub.Send_SystemMessage_RankerKillDelegate(Send_SystemMessage_RankerKill);
            o.Send_ChangeAllianceClasses = new GameS2C.Stub.Send_ChangeAllianceClassesDelegate(Send_ChangeAllianceClasses);

            o.Res_ChallengeDungeonClearInfo = new GameS2C.Stub.Res_ChallengeDungeonClearInfoDelegate(ResChallengeDungeonClearInfo);

            // TOC info and rank page bind to same-named handlers. The death match info and rank
            // page below follow the same pairing of a personal-info handler and a page handler.
            o.Res_TOC_MyInfo = new GameS2C.Stub.Res_TOC_MyInfoDelegate(Res_TOC_MyInfo);
            o.Res_TOC_RankPage = new GameS2C.Stub.Res_TOC_RankPageDelegate(Res_TOC_RankPage);

            //DeathMatch
            o.Send_DeathMatch_Progress_State = new GameS2C.Stub.Send_DeathMatch_Progress_StateDelegate(Send_DeathMatch_Progress_State);
            o.Res_DeathMatch_MyInfo = new GameS2C.Stub.Res_DeathMatch_MyInfoDelegate(Res_DeathMatch_MyInfo);
            o.Res_DeathMatch_RankPage = new GameS2C.Stub.Res_DeathMatch_RankPageDelegate(Res_DeathMatch_RankPage);

            o.Send_EnterDeathMatch = new GameS2C.Stub.Send_EnterDeathMatchDelegate(SendEnterDeathMatch);
			// Entering a death match has two members, one with an _AI suffix, bound to
			// SendEnterDeathMatch and SendEnterDeathMatch_AI. The result handler
			// SendDeathMatch_Result and the search step handler Res_DeathMatch_SearchStep mix both
			// naming styles.
			o.Send_EnterDeathMatch_AI = new GameS2C.Stub.Send_EnterDeathMatch_AIDelegate(SendEnterDeathMatch_AI);
            o.Send_DeathMatch_Result = new GameS2C.Stub.Send_DeathMatch_ResultDelegate(SendDeathMatch_Result);
            o.Res_DeathMatch_SearchStep = new GameS2C.Stub.Res_DeathMatch_SearchStepDelegate(Res_DeathMatch_SearchStep);
            //Outlaw
            o.Res_OutlawField_Time = new GameS2C.Stub.Res_OutlawField_TimeDelegate(Res_OutlawField_Time);
            // The outlaw field pairs Res_ and Send_ members for the same values. Stay remain time
            // and outlaw point each have one handler per side, four handlers in all.
            o.Res_OutlawField_StayRemainTime = new GameS2C.Stub.Res_OutlawField_StayRemainTimeDelegate(Res_OutlawField_StayRemainTime);
            o.Res_OutlawField_OutlawPoint = new GameS2C.Stub.Res_OutlawField_OutlawPointDelegate(Res_OutlawField_OutlawPoint);
            o.Res_OutlawField_Latest_Exchange_Point = new GameS2C.Stub.Res_OutlawField_Latest_Exchange_PointDelegate(Res_OutlawField_Latest_Exchange_Point);
            o.Res_OutlawField_Point_Exchanged_Item_Info = new GameS2C.Stub.Res_OutlawField_Point_Exchanged_Item_InfoDelegate(Res_OutlawField_Point_Exchanged_Item_Info);
            o.Send_OutlawField_LeaveZone = new GameS2C.Stub.Send_OutlawField_LeaveZoneDelegate(Send_OutlawField_LeaveZone);
            o.Send_OutlawField_OutlawPoint = new GameS2C.Stub.Send_OutlawField_OutlawPointDelegate(Send_OutlawField_OutlawPoint);
            o.Send_OutlawField_StayRemainTime = new GameS2C.Stub.Send_OutlawField_StayRemainTimeDelegate(Send_OutlawField_StayRemainTime);
            // Send_Outlaw_Message is the one outlaw member whose handler name differs in more than
            // the prefix: it binds to Send_OutlawField_OutlawMessage.
            o.Send_Outlaw_Message = new GameS2C.Stub.Send_Outlaw_MessageDelegate(Send_OutlawField_OutlawMessage);

            //보스 레이드 ( 이벤트보스, 일정시간 숫자 줄어들게하기 일반보스, 랭킹보스, 피의사원)
            o.Res_BossEvents = new GameS2C.Stub.Res_BossEventsDelegate(ResBossEvents);
            // The boss event list, single boss event updates, notices and end message bind to
            // underscore-less handlers.
            o.Send_BossEvent = new GameS2C.Stub.Send_BossEventDelegate(SendBossEvent);

            o.Send_BossEventMsgNotify = new GameS2C.Stub.Send_BossEventMsgNotifyDelegate(SendBossEventMsgNotify);
            o.Send_BossEventEndMsg = new GameS2C.Stub.Send_BossEventEndMsgDelegate(SendBossEventEndMsg);
            o.Send_RaidBossInfo = new GameS2C.Stub.Send_RaidBossInfoDelegate(SendRaidBossInfo);
            o.Send_RaidBossClearInfo = new GameS2C.Stub.Send_RaidBossClearInfoDelegate(SendRaidBossClearInfo);
            o.Send_UnionRaidBossClearInfo = new GameS2C.Stub.Send_UnionRaidBossClearInfoDelegate(SendUnionRaidBossClearInfo);
            // There are three clear-info members (normal, union, and union raid type), each bound
            // separately. This last one keeps the underscore in its handler, while the raid boss
            // lines above drop it.
            o.Send_RaidBossClearInfo_UnionRaidType = new GameS2C.Stub.Send_RaidBossClearInfo_UnionRaidTypeDelegate(Send_RaidBossClearInfo_UnionRaidType);

            // Occupy entry and dragon blood point bind to underscore-less handlers. The kill
            // assist member after them keeps its name.
            o.Send_EnterOccupy = new GameS2C.Stub.Send_EnterOccupyDelegate(SendEnterOccupy);
            o.Send_DragonBloodPoint = new GameS2C.Stub.Send_DragonBloodPointDelegate(SendDragonBloodPoint);

            o.Send_KillAssistInfo = new GameS2C.Stub.Send_KillAssistInfoDelegate(Send_KillAssistInfo);

			// From here, occupy members use the stub's own name for the handler. Several of these
			// lines put a space before the opening parenthesis, which changes nothing.
			o.Send_Occupy_Update_Red_Unit = new GameS2C.Stub.Send_Occupy_Update_Red_UnitDelegate(Send_Occupy_Update_Red_Unit);
			o.Send_Occupy_Sys_Role_Info = new GameS2C.Stub.Send_Occupy_Sys_Role_InfoDelegate (Send_Occupy_Sys_Role_Info);
			o.Res_Occupy_Role_Select = new GameS2C.Stub.Res_Occupy_Role_SelectDelegate (Res_Occupy_Role_Select);
			o.Send_Occupy_Role_Select = new GameS2C.Stub.Send_Occupy_Role_SelectDelegate (Send_Occupy_Role_Select);
			o.Send_Occupy_Progress_State = new GameS2C.Stub.Send_Occupy_Progress_StateDelegate (Send_Occupy_Progress_State);
			o.Send_Occupy_Leader_Set = new GameS2C.Stub.Send_Occupy_Leader_SetDelegate (Send_Occupy_Leader_Set);

			// Leader change and leader request use five members: Res_Occupy_Leader_Change,
			// Res_Occupy_Leader_Require, Send_Occupy_Leader_Require_ToLeader,
			// Res_Occupy_Leader_Require_Ans and Send_Occupy_Leader_Require_ToUser. Each is bound
			// to a same-named handler, so removing one line stops only that member from reaching
			// the receiver.
			o.Res_Occupy_Leader_Change = new GameS2C.Stub.Res_Occupy_Leader_ChangeDelegate (Res_Occupy_Leader_Change);
			o.Res_Occupy_Leader_Require = new GameS2C.Stub.Res_Occupy_Leader_RequireDelegate (Res_Occupy_Leader_Require);
			o.Send_Occupy_Leader_Require_ToLeader = new GameS2C.Stub.Send_Occupy_Leader_Require_ToLeaderDelegate (Send_Occupy_Leader_Require_ToLeader);
			o.Res_Occupy_Leader_Require_Ans = new GameS2C.Stub.Res_Occupy_Leader_Require_AnsDelegate (Res_Occupy_Leader_Require_Ans);
			o.Send_Occupy_Leader_Require_ToUser = new GameS2C.Stub.Send_Occupy_Leader_Require_ToUserDelegate (Send_Occupy_Leader_Require_ToUser);

			// Orders come as a Res_ and a Send_ member, bound to two handlers with matching names.
			o.Res_Occupy_Order = new GameS2C.Stub.Res_Occupy_OrderDelegate (Res_Occupy_Order);
			o.Send_Occupy_Order = new GameS2C.Stub.Send_Occupy_OrderDelegate (Send_Occupy_Order);

			// Gimmick hit updates, object state and object handling bind here. Object handling has
			// both a Res_ and a Send_ member with separate handlers.
			o.Send_Gimmick_HitUpdate = new GameS2C.Stub.Send_Gimmick_HitUpdateDelegate (Send_Gimmick_HitUpdate);
 			o.Send_Obj_StateUpdate = new GameS2C.Stub.Send_Obj_StateUpdateDelegate (Send_Obj_StateUpdate);
			o.Res_Obj_Handling_Action = new GameS2C.Stub.Res_Obj_Handling_ActionDelegate (Res_Obj_Handling_Action);
			o.Send_Obj_Handling_Action = new GameS2C.Stub.Send_Obj_Handling_ActionDelegate (Send_Obj_Handling_Action);
			o.Send_Occupy_Result = new GameS2C.Stub.Send_Occupy_ResultDelegate (Send_Occupy_Result);
			o.Send_Occupy_PlayingInfo = new GameS2C.Stub.Send_Occupy_PlayingInfoDelegate (Send_Occupy_PlayingInfo);

			// Bomb attack is another Res_ and Send_ pair. The kill log, play point and board
			// members that follow each have one handler.
			o.Res_Occupy_BombAttack = new GameS2C.Stub.Res_Occupy_BombAttackDelegate (Res_Occupy_BombAttack);
			o.Send_Occupy_BombAttack = new GameS2C.Stub.Send_Occupy_BombAttackDelegate (Send_Occupy_BombAttack);
			o.Send_Occupy_KillLog = new GameS2C.Stub.Send_Occupy_KillLogDelegate (Send_Occupy_KillLog);

			o.Res_Occupy_PlayPoint = new GameS2C.Stub.Res_Occupy_PlayPointDelegate (Res_Occupy_PlayPoint);

			o.Res_Occupy_Board = new GameS2C.Stub.Res_Occupy_BoardDelegate (Res_Occupy_Board);

            // Ancient power activation and the gimmick state list each bind to a same-named
            // handler.
            o.Send_ActiveAncientPower = new GameS2C.Stub.Send_ActiveAncientPowerDelegate(Send_ActiveAncientPower);
            o.Send_State_GimmickList = new GameS2C.Stub.Send_State_GimmickListDelegate(Send_State_GimmickList);

            //Guild
            o.Res_Guild_ContentsInfo = new GameS2C.Stub.Res_Guild_ContentsInfoDelegate(Res_Guild_ContentsInfo);
            // Guild contents application has a Res_ and a Send_ member. Guild war match count and
            // entry, occupy info, matching, rank page and own rank follow, each with a same-named
            // handler.
            o.Res_Apply_Guild_Contents = new GameS2C.Stub.Res_Apply_Guild_ContentsDelegate(Res_Apply_Guild_Contents);
            o.Send_Apply_Guild_Contents = new GameS2C.Stub.Send_Apply_Guild_ContentsDelegate(Send_Apply_Guild_Contents);
            o.Res_GuildWar_MatchCount = new GameS2C.Stub.Res_GuildWar_MatchCountDelegate(Res_GuildWar_MatchCount);
            o.Res_GuildWar_Enter = new GameS2C.Stub.Res_GuildWar_EnterDelegate(Res_GuildWar_Enter);
            o.Res_Guild_Occupy_Info = new GameS2C.Stub.Res_Guild_Occupy_InfoDelegate(Res_Guild_Occupy_Info);            
            o.Send_Matching_Guild_Contents = new GameS2C.Stub.Send_Matching_Guild_ContentsDelegate(Send_Matching_Guild_Contents);
            o.Res_Guild_Occupy_RankPage = new GameS2C.Stub.Res_Guild_Occupy_RankPageDelegate(Res_Guild_Occupy_RankPage);
            o.Res_Guild_Occupy_MyRank = new GameS2C.Stub.Res_Guild_Occupy_MyRankDelegate(Res_Guild_Occupy_MyRank);

            // Guild raid info also comes as a Res_ and a Send_ member with two handlers. Territory
            // escape, reserved territory entry, raid message, boss info and forced boss spawn
            // follow.
            o.Res_GuildRaidInfo = new GameS2C.Stub.Res_GuildRaidInfoDelegate(Res_GuildRaidInfo);
            o.Send_GuildRaidInfo = new GameS2C.Stub.Send_GuildRaidInfoDelegate(Send_GuildRaidInfo);
            o.Res_EscapeGuildTerritory = new GameS2C.Stub.Res_EscapeGuildTerritoryDelegate(Res_EscapeGuildTerritory);
            o.Send_ReservedTerritoryEnter = new GameS2C.Stub.Send_ReservedTerritoryEnterDelegate(Send_ReservedTerritoryEnter);
            o.Send_GuildRaidMessage = new GameS2C.Stub.Send_GuildRaidMessageDelegate(Send_GuildRaidMessage);
            o.Res_GuildRaidBossInfo = new GameS2C.Stub.Res_GuildRaidBossInfoDelegate(Res_GuildRaidBossInfo);
            o.Res_ForceSpawnGuildRaidBoss = new GameS2C.Stub.Res_ForceSpawnGuildRaidBossDelegate(Res_ForceSpawnGuildRaidBoss);
            // Tribute info, donation point and the raid dungeon info, open, enter check, result
            // and open info members each bind to a same-named handler.
            o.Res_GuildTributeInfo = new GameS2C.Stub.Res_GuildTributeInfoDelegate(Res_GuildTributeInfo);
            o.Res_GuildTributeDonationPoint = new GameS2C.Stub.Res_GuildTributeDonationPointDelegate(Res_GuildTributeDonationPoint);
            o.Res_GuildRaidDungeonInfo = new GameS2C.Stub.Res_GuildRaidDungeonInfoDelegate(Res_GuildRaidDungeonInfo);
            o.Res_GuildRaidDungeonOpen = new GameS2C.Stub.Res_GuildRaidDungeonOpenDelegate(Res_GuildRaidDungeonOpen);
            o.Res_GuildRaidDungeonEnterEnableCheck = new GameS2C.Stub.Res_GuildRaidDungeonEnterEnableCheckDelegate(Res_GuildRaidDungeonEnterEnableCheck);
            o.Send_GuildDungeonRaidResult = new GameS2C.Stub.Send_GuildDungeonRaidResultDelegate(Send_GuildDungeonRaidResult);
            o.Send_GuildRaidOpenInfo = new GameS2C.Stub.Send_GuildRaidOpenInfoDelegate(Send_GuildRaidOpenInfo);

            // Guild quests bind a Res_ and a Send_ list handler, responses for register, retrieve
            // and cancel, a message push, Send_GuildQuest_UpdateCostNItemDatas, and a point
            // distribution change response.
            o.Res_GuildQuestList = new GameS2C.Stub.Res_GuildQuestListDelegate(Res_GuildQuestList);
            o.Send_GuildQuestList = new GameS2C.Stub.Send_GuildQuestListDelegate(Send_GuildQuestList);
            o.Res_GuildQuestRegist = new GameS2C.Stub.Res_GuildQuestRegistDelegate(Res_GuildQuestRegist);
            o.Res_GuildQuestRetrieve = new GameS2C.Stub.Res_GuildQuestRetrieveDelegate(Res_GuildQuestRetrieve);
            o.Res_GuildQuestCancel = new GameS2C.Stub.Res_GuildQuestCancelDelegate(Res_GuildQuestCancel);
            o.Send_GuildQuest_Message = new GameS2C.Stub.Send_GuildQuest_MessageDelegate(Send_GuildQuest_Message);
            o.Send_GuildQuest_UpdateCostNItemDatas = new GameS2C.Stub.Send_GuildQuest_UpdateCostNItemDatasDelegate(Send_GuildQuest_UpdateCostNItemDatas);
            o.Res_GuildQuestPointDistributeChange = new GameS2C.Stub.Res_GuildQuestPointDistributeChangeDelegate(Res_GuildQuestPointDistributeChange);

            //Item
            o.Res_ChangeItemQuickSlot = new GameS2C.Stub.Res_ChangeItemQuickSlotDelegate(ResChangeItemQuickSlot);
            // Item responses mostly drop the underscore (ResEquipItem, ResSellItem). Pushes such
            // as Send_UpdateItemDataList keep it, as do some later responses such as
            // Res_SuccessionExtraItem, Res_GrowthItem and the random option responses.
            o.Res_EquipItem = new GameS2C.Stub.Res_EquipItemDelegate(ResEquipItem);
            o.Res_UnEquipItem = new GameS2C.Stub.Res_UnEquipItemDelegate(ResUnEquipItem);
            o.Send_UpdateItemDataList = new GameS2C.Stub.Send_UpdateItemDataListDelegate(Send_UpdateItemDataList);
            o.Res_SellItem = new GameS2C.Stub.Res_SellItemDelegate(ResSellItem);
            o.Res_MultiSellItem = new GameS2C.Stub.Res_MultiSellItemDelegate(ResMultiSellItem);
            o.Res_ItemListInInventory = new GameS2C.Stub.Res_ItemListInInventoryDelegate(ResItemListInInventory);
            // Inventory contents arrive through a full-list response and a separate slice push,
            // bound to two handlers.
            o.Send_ItemListInInventorySlice = new GameS2C.Stub.Send_ItemListInInventorySliceDelegate(Send_ItemListInInventorySlice);
            o.Res_DecomposeItem = new GameS2C.Stub.Res_DecomposeItemDelegate(ResDecomposeItem);
            o.Res_IdentifyItem = new GameS2C.Stub.Res_IdentifyItemDelegate(ResIdentifyItem);
            o.Res_LockItemsInInventory = new GameS2C.Stub.Res_LockItemsInInventoryDelegate(ResLockItemsInInventory);
            o.Res_UseItem = new GameS2C.Stub.Res_UseItemDelegate(ResUseItem);
            o.Res_UseItem_QuickSlot = new GameS2C.Stub.Res_UseItem_QuickSlotDelegate(ResUseItem_QuickSlot);
            // Send_UpdateCostDataList and Send_UpdateCostNItemDatas are separate pushes with
            // separate handlers. The guild quest group above binds its own
            // Send_GuildQuest_UpdateCostNItemDatas to yet another handler.
            o.Send_UpdateCostDataList = new GameS2C.Stub.Send_UpdateCostDataListDelegate(Send_UpdateCostDataList);
            o.Send_UpdateCostNItemDatas = new GameS2C.Stub.Send_UpdateCostNItemDatasDelegate(Send_UpdateCostNItemDatas);
            // Enchant, limit break, promotion and succession responses bind to underscore-less
            // handlers. The extra succession on the line after them keeps its underscore.
            o.Res_EnchantItem = new GameS2C.Stub.Res_EnchantItemDelegate(ResEnchantItem);
            o.Res_BreakItemlimit = new GameS2C.Stub.Res_BreakItemlimitDelegate(ResBreakItemlimit);
            o.Res_PromotionItem = new GameS2C.Stub.Res_PromotionItemDelegate(ResPromotionItem);
            o.Res_SuccessionItem = new GameS2C.Stub.Res_SuccessionItemDelegate(ResSuccessionItem);
            o.Res_SuccessionExtraItem = new GameS2C.Stub.Res_SuccessionExtraItemDelegate(Res_SuccessionExtraItem);
            o.Res_GrowthItem = new GameS2C.Stub.Res_GrowthItemDelegate(Res_GrowthItem);
            o.Res_ItemRandomOptionAllChange = new GameS2C.Stub.Res_ItemRandomOptionAllChangeDelegate(Res_ItemRandomOptionAllChange);
            o.Res_ItemRandomOptionSelectChange = new GameS2C.Stub.Res_ItemRandomOptionSelectChangeDelegate(Res_ItemRandomOptionSelectChange);
            // Moving items uses three members (single, multiple and stackable), each with its own
            // handler. ResExtandItemStorage keeps the stub's spelling of Extand.
            o.Res_ItemListInWarehouse = new GameS2C.Stub.Res_ItemListInWarehouseDelegate(ResItemListInWarehouse);
            o.Res_MoveItem = new GameS2C.Stub.Res_MoveItemDelegate(ResMoveItem);
            o.Res_MultiMoveItem = new GameS2C.Stub.Res_MultiMoveItemDelegate(ResMultiMoveItem);
            o.Res_MoveItem_Stackable = new GameS2C.Stub.Res_MoveItem_StackableDelegate(ResMoveItem_Stackable);
            o.Res_ExtandItemStorage = new GameS2C.Stub.Res_ExtandItemStorageDelegate(ResExtandItemStorage);
        
            //Mail
            o.Res_GetMailList = new GameS2C.Stub.Res_GetMailListDelegate(ResGetMailList);
            // Mail has parallel personal and server members: list, single receive and receive-all
            // exist for both, six handlers. Send_NewMailInfo and Send_NewServerMailInfo handle
            // new-mail pushes separately.
            o.Res_GetServerMailList = new GameS2C.Stub.Res_GetServerMailListDelegate(ResGetServerMailList);
            o.Send_NewMailInfo = new GameS2C.Stub.Send_NewMailInfoDelegate(Send_NewMailInfo);
            o.Res_ReceiveServerMail = new GameS2C.Stub.Res_ReceiveServerMailDelegate(ResReceiveServerMail);
            o.Res_ReceiveServerMail_All = new GameS2C.Stub.Res_ReceiveServerMail_AllDelegate(ResReceiveServerMail_All);
            o.Res_ReceiveMail = new GameS2C.Stub.Res_ReceiveMailDelegate(ResReceiveMail);
            o.Res_ReceiveMail_All = new GameS2C.Stub.Res_ReceiveMail_AllDelegate(ResReceiveMail_All);

            o.Send_NewServerMailInfo = new GameS2C.Stub.Send_NewServerMailInfoDelegate(Send_NewServerMailInfo);

            // Advertise members cover info, start, end, choice info and skip data. Skip data has
            // both a Res_ and a Send_ member bound to two handlers.
            o.Res_GetAdvertiseInfo = new GameS2C.Stub.Res_GetAdvertiseInfoDelegate(Res_GetAdvertiseInfo);
            o.Res_StartAdvertise = new GameS2C.Stub.Res_StartAdvertiseDelegate(Res_StartAdvertise);
            o.Res_EndAdvertise = new GameS2C.Stub.Res_EndAdvertiseDelegate(Res_EndAdvertise);
            o.Res_GetAdvertiseChoiceInfo = new GameS2C.Stub.Res_GetAdvertiseChoiceInfoDelegate(Res_GetAdvertiseChoiceInfo);
            o.Res_AdvertiseSkipData = new GameS2C.Stub.Res_AdvertiseSkipDataDelegate(Res_AdvertiseSkipData);
            o.Send_AdvertiseSkipData = new GameS2C.Stub.Send_AdvertiseSkipDataDelegate(Send_AdvertiseSkipData);

            //Costume
            o.Res_GetCostumeList = new GameS2C.Stub.Res_GetCostumeListDelegate(ResGetCostumeList);
            // The costume list arrives through a response and a push bound to different handlers,
            // ResGetCostumeList and Send_CostumeList. Equipped costumes have their own push,
            // Send_EquippedCostume.
            o.Send_CostumeList = new GameS2C.Stub.Send_CostumeListDelegate(Send_CostumeList);
            o.Res_ActiveCostume = new GameS2C.Stub.Res_ActiveCostumeDelegate(ResActiveCostume);
            o.Res_EnchantCostume = new GameS2C.Stub.Res_EnchantCostumeDelegate(ResEnchantCostume);
            o.Res_EquipCostume = new GameS2C.Stub.Res_EquipCostumeDelegate(ResEquipCostume);
            o.Res_UnEquipCostume = new GameS2C.Stub.Res_UnEquipCostumeDelegate(ResUnEquipCostume);
            o.Send_EquippedCostume = new GameS2C.Stub.Send_EquippedCostumeDelegate(Send_EquippedCostume);
            // Charged cost update and cost data responses are bound inside the costume group but
            // are members of their own.
            o.Res_UpdateChargedCosts = new GameS2C.Stub.Res_UpdateChargedCostsDelegate(ResUpdateChargedCosts);
            o.Res_CostDatas = new GameS2C.Stub.Res_CostDatasDelegate(ResCostDatas);

            //Wing
            o.Res_WingList = new GameS2C.Stub.Res_WingListDelegate(ResWingList);
            // Wing members mirror costumes: a list response and list push, then enchant, equip,
            // unequip, promotion and an equipped-wing sync push.
            o.Send_WingList = new GameS2C.Stub.Send_WingListDelegate(Send_WingList);
            o.Res_EnchantWing = new GameS2C.Stub.Res_EnchantWingDelegate(ResEnchantWing);
            o.Res_EquipWing = new GameS2C.Stub.Res_EquipWingDelegate(ResEquipWing);
            o.Res_UnEquipWing = new GameS2C.Stub.Res_UnEquipWingDelegate(ResUnEquipWing);
            o.Res_PromotionWing = new GameS2C.Stub.Res_PromotionWingDelegate(ResPromotionWing);
            o.Send_SyncEquippedWing = new GameS2C.Stub.Send_SyncEquippedWingDelegate(Send_SyncEquippedWing);

            //DungeonClearInfo
            o.Res_DungeonClearInfos = new GameS2C.Stub.Res_DungeonClearInfosDelegate(ResDungeonClearInfos);

            //Dungeon
            o.Res_EnterSingleGame = new GameS2C.Stub.Res_EnterSingleGameDelegate(ResEnterSingleGame);
            // Single-game flow binds the enter response, start and enter pushes, finish, clear,
            // quick clear and give-up responses, record info and start count reset. The infinity
            // dungeon further down binds its own enter and quick clear handlers instead of these.
            o.Send_StartSingleGame = new GameS2C.Stub.Send_StartSingleGameDelegate(SendStartSingleGame);
            o.Send_EnterSingleGame = new GameS2C.Stub.Send_EnterSingleGameDelegate(SendEnterSingleGame);
            o.Res_FinishSingleGame = new GameS2C.Stub.Res_FinishSingleGameDelegate(ResFinishSingleGame);
            o.Res_ClearSingleGame = new GameS2C.Stub.Res_ClearSingleGameDelegate(ResClearSingleGame);
            o.Res_QuickClearSingleGame = new GameS2C.Stub.Res_QuickClearSingleGameDelegate(ResQuickClearSingleGame);
            o.Res_GiveUpSingleGame = new GameS2C.Stub.Res_GiveUpSingleGameDelegate(ResGiveUpSingleGame);
            o.Res_DungeonRecodInfo = new GameS2C.Stub.Res_DungeonRecodInfoDelegate(ResDungeonRecodInfo);
            o.Res_ResetSingleGameLimitStartCount = new GameS2C.Stub.Res_ResetSingleGameLimitStartCountDelegate(ResResetSingleGameLimitStartCount);

            //Party
            o.Res_GetPartyInfo = new GameS2C.Stub.Res_GetPartyInfoDelegate(ResGetPartyInfo);
            // Party Res_ members cover invite, join, refuse, accept, leave, owner turnover, expel,
            // searches and settings. Send_ members cover setting data, member updates, invites,
            // joins, refusals and member sync. Invite, join and refuse appear on both sides and
            // bind to two handlers each.
            o.Res_InviteToParty = new GameS2C.Stub.Res_InviteToPartyDelegate(ResInviteToParty);
            o.Res_JoinToParty = new GameS2C.Stub.Res_JoinToPartyDelegate(ResJoinToParty);
            o.Res_RefuseToParty = new GameS2C.Stub.Res_RefuseToPartyDelegate(ResRefuseToParty);
            o.Res_AcceptToParty = new GameS2C.Stub.Res_AcceptToPartyDelegate(ResAcceptToParty);
            o.Res_LeaveFromParty = new GameS2C.Stub.Res_LeaveFromPartyDelegate(ResLeaveFromParty);
            o.Res_TurnOverPartyOwner = new GameS2C.Stub.Res_TurnOverPartyOwnerDelegate(ResTurnOverPartyOwner);
            o.Res_ExpelFromParty = new GameS2C.Stub.Res_ExpelFromPartyDelegate(ResExpelFromParty);
            o.Res_GetRecommendPartyHero = new GameS2C.Stub.Res_GetRecommendPartyHeroDelegate(ResGetRecommendPartyHero);
            o.Res_FindPartyHeroByName = new GameS2C.Stub.Res_FindPartyHeroByNameDelegate(ResFindPartyHeroByName);
            o.Res_GetRecommendParty = new GameS2C.Stub.Res_GetRecommendPartyDelegate(ResGetRecommendParty);
            o.Res_GetRecommendPartyByComment = new GameS2C.Stub.Res_GetRecommendPartyByCommentDelegate(ResGetRecommendPartyByComment);
            o.Res_PartySetting = new GameS2C.Stub.Res_PartySettingDelegate(ResPartySetting);
            o.Send_PartySettingData = new GameS2C.Stub.Send_PartySettingDataDelegate(Send_PartySettingData);
            o.Send_UpdatePartyMemberDatas = new GameS2C.Stub.Send_UpdatePartyMemberDatasDelegate(Send_UpdatePartyMemberDatas);
            o.Send_InviteToParty = new GameS2C.Stub.Send_InviteToPartyDelegate(Send_InviteToParty);
            o.Send_JoinToParty = new GameS2C.Stub.Send_JoinToPartyDelegate(Send_JoinToParty);
            o.Send_RefuseToParty = new GameS2C.Stub.Send_RefuseToPartyDelegate(Send_RefuseToParty);
            o.Send_SyncPartyMember = new GameS2C.Stub.Send_SyncPartyMemberDelegate(Send_SyncPartyMember);

			//정예 던전
			o.Send_EliteDungeonEnterAsk = new GameS2C.Stub.Send_EliteDungeonEnterAskDelegate(SendEliteDungeonEnterAsk);
			// Elite dungeon members cover the enter question, answer, cancel, entry, result,
			// matching cancel, progress state and wave info. Send_EventDungeonResult is bound in
			// this group, while the other event dungeon members are bound further down.
			o.Send_EliteDungeonAnswer = new GameS2C.Stub.Send_EliteDungeonAnswerDelegate(SendEliteDungeonAnswer);
			o.Send_EliteDungeonCancel = new GameS2C.Stub.Send_EliteDungeonCancelDelegate(SendEliteDungeonCancel);
			o.Send_EnterEliteDungeon = new GameS2C.Stub.Send_EnterEliteDungeonDelegate(SendEnterEliteDungeon);
			o.Send_EliteDungeonResult = new GameS2C.Stub.Send_EliteDungeonResultDelegate(SendEliteDungeonResult);
            o.Send_EventDungeonResult = new GameS2C.Stub.Send_EventDungeonResultDelegate(SendEventDungeonResult);
            o.Send_EliteDungeonMatchingCancel = new GameS2C.Stub.Send_EliteDungeonMatchingCancelDelegate(SendEliteDungeonMatchingCancel);
            o.Send_EliteDungeon_Progress_State = new GameS2C.Stub.Send_EliteDungeon_Progress_StateDelegate(Send_EliteDungeon_Progress_State);
            o.Send_EliteDungeon_WaveInfo = new GameS2C.Stub.Send_EliteDungeon_WaveInfoDelegate(Send_EliteDungeon_WaveInfo);


            // The on/off event push has one handler and no matching response member.
            o.Send_OnOffEvent = new GameS2C.Stub.Send_OnOffEventDelegate(Send_OnOffEvent);

            //Event
            o.Res_GetEventAttendInfos = new GameS2C.Stub.Res_GetEventAttendInfosDelegate(ResGetEventAttendInfos);
            // Event rewards pair an info response with a receive response for attendance,
            // connected time, offline reward and mission. Send_UpdateEventMissionSyncDataList
            // pushes mission sync data to its own handler.
            o.Res_ReceiveEventAttendReward = new GameS2C.Stub.Res_ReceiveEventAttendRewardDelegate(ResReceiveEventAttendReward);
		    o.Res_GetEventConnectedTimeInfo = new GameS2C.Stub.Res_GetEventConnectedTimeInfoDelegate(ResGetEventConnectedTimeInfo);
			o.Res_ReceiveConnectedTimeReward = new GameS2C.Stub.Res_ReceiveConnectedTimeRewardDelegate(ResReceiveConnectedTimeReward);
			o.Res_GetEventOfflineReward = new GameS2C.Stub.Res_GetEventOfflineRewardDelegate(ResGetEventOfflineReward);
			o.Res_ReceiveEventOfflineReward = new GameS2C.Stub.Res_ReceiveEventOfflineRewardDelegate(ResReceiveEventOfflineReward);
			o.Res_GetEventMissionInfo = new GameS2C.Stub.Res_GetEventMissionInfoDelegate(ResGetEventMissionInfo);
			o.Res_GetEventMissionReward = new GameS2C.Stub.Res_GetEventMissionRewardDelegate(ResGetEventMissionReward);
			o.Send_UpdateEventMissionSyncDataList = new GameS2C.Stub.Send_UpdateEventMissionSyncDataListDelegate(Send_UpdateEventMissionSyncDataList);
			o.Res_GetEventShopInfo = new GameS2C.Stub.Res_GetEventShopInfoDelegate(ResGetEventShopInfo);
            o.Res_PurchasEventShopGoods = new GameS2C.Stub.Res_PurchasEventShopGoodsDelegate(ResPurchasEventShopGoods);
			o.Res_GetEventJumpingInfo = new GameS2C.Stub.Res_GetEventJumpingInfoDelegate(ResGetEventJumpingInfo);
            // Res_JumpingEvent binds to ResReceiveJumpingReward, a handler whose name shares
            // little with the member.
            o.Res_JumpingEvent = new GameS2C.Stub.Res_JumpingEventDelegate(ResReceiveJumpingReward);
            o.Res_GetEventSpecial = new GameS2C.Stub.Res_GetEventSpecialDelegate(Res_GetEventSpecial);
            o.Res_AttendEventSpecial = new GameS2C.Stub.Res_AttendEventSpecialDelegate(Res_AttendEventSpecial);

            o.Res_GetEventPurchaseGoodsCumulate = new GameS2C.Stub.Res_GetEventPurchaseGoodsCumulateDelegate(Res_GetEventPurchaseGoodsCumulate);
            // Cumulative purchase goods have a response and a push, bound to two same-named
            // handlers.
            o.Send_EventPurchaseGoodsCumulate = new GameS2C.Stub.Send_EventPurchaseGoodsCumulateDelegate(Send_EventPurchaseGoodsCumulate);
        
            //Special Event
            o.Res_CH_EventCouponInfo = new GameS2C.Stub.Res_CH_EventCouponInfoDelegate(Res_CH_EventCouponInfo);
            // Coupon info and coupon use are the two members of this group.
            o.Res_CH_Use_Item_Coupon = new GameS2C.Stub.Res_CH_Use_Item_CouponDelegate(Res_CH_Use_Item_Coupon);

            //Skill
            o.Res_ChangeSkillQuickSlot = new GameS2C.Stub.Res_ChangeSkillQuickSlotDelegate(ResChangeSkillQuickSlot);
            // Skill level up and skill level reset bind to underscore-less handlers.
            // Res_UseItem_ResetSkillLevel, further down, has its own handler.
            o.Res_SkillLevelUp = new GameS2C.Stub.Res_SkillLevelUpDelegate(ResSkillLevelUp);
            o.Res_ResetSkillLevel = new GameS2C.Stub.Res_ResetSkillLevelDelegate(ResResetSkillLevel);

            //Heros
            o.Res_HollOfHeros = new GameS2C.Stub.Res_HollOfHerosDelegate(ResHollOfHeros);

            //Awaken
            o.Res_ReceiveAwakenReward = new GameS2C.Stub.Res_ReceiveAwakenRewardDelegate(ResReceiveAwakenReward);
            // Awaken bonus experience and the awaken info push bind here, the push to
            // SendAwakenInfo without an underscore.
            o.Res_UseAwakenBonusExp = new GameS2C.Stub.Res_UseAwakenBonusExpDelegate(ResUseAwakenBonusExp);
            o.Send_AwakenInfo = new GameS2C.Stub.Send_AwakenInfoDelegate(SendAwakenInfo);

            //Achievement
            o.Res_GetAchievementList = new GameS2C.Stub.Res_GetAchievementListDelegate(ResGetAchievementList);
            // Achievements bind a reward response and a list update push.
            // Res_GetAchievementList_OneDay has a handler separate from the main list response.
            o.Res_GetAchievementReward = new GameS2C.Stub.Res_GetAchievementRewardDelegate(ResGetAchievementReward);
            o.Send_UpdateAchievementList = new GameS2C.Stub.Send_UpdateAchievementListDelegate(Send_UpdateAchievementList);
			o.Res_GetAchievementList_OneDay = new GameS2C.Stub.Res_GetAchievementList_OneDayDelegate(Res_GetAchievementList_OneDay);

            //Ride
            o.Send_UpdateRideList = new GameS2C.Stub.Send_UpdateRideListDelegate(Send_UpdateRideList);
            // Ride members keep the list push, Send_UpdateRideList, apart from the list response
            // ResRideList. Equip and unequip, and load and unload, are separate pairs.
            // Send_EquippedRide near the top of the method binds another ride handler.
            o.Res_RideList = new GameS2C.Stub.Res_RideListDelegate(ResRideList);
            o.Res_ActiveRide = new GameS2C.Stub.Res_ActiveRideDelegate(ResActiveRide);
            o.Res_EnchantRide = new GameS2C.Stub.Res_EnchantRideDelegate(ResEnchantRide);
            o.Res_EvolutionRide = new GameS2C.Stub.Res_EvolutionRideDelegate(ResEvolutionRide);
            o.Res_GradeUpRideEssence = new GameS2C.Stub.Res_GradeUpRideEssenceDelegate(ResGradeUpRideEssence);
            o.Res_GradeUpRideElement = new GameS2C.Stub.Res_GradeUpRideElementDelegate(ResGradeUpRideElement);
            o.Res_EquipRide = new GameS2C.Stub.Res_EquipRideDelegate(ResEquipRide);
            o.Res_UnEquipRide = new GameS2C.Stub.Res_UnEquipRideDelegate(ResUnEquipRide);
            o.Res_LoadRide = new GameS2C.Stub.Res_LoadRideDelegate(ResLoadRide);
            o.Res_UnLoadRide = new GameS2C.Stub.Res_UnLoadRideDelegate(ResUnLoadRide);
                        
            //Fairy
            o.Res_GetFairyList = new GameS2C.Stub.Res_GetFairyListDelegate(ResGetFairyList);
            // Fairy members cover activation, equip, unequip, feeding, enchant and evolution.
            // Equipped fairies, fairy skill start and enchant/evolution sync are pushes with
            // handlers of their own.
            o.Res_ActiveFairy = new GameS2C.Stub.Res_ActiveFairyDelegate(ResActiveFairy);
            o.Res_EquipFairy = new GameS2C.Stub.Res_EquipFairyDelegate(ResEquipFairy);
            o.Res_UnEquipFairy = new GameS2C.Stub.Res_UnEquipFairyDelegate(ResUnEquipFairy);
            o.Res_FeedFairy = new GameS2C.Stub.Res_FeedFairyDelegate(ResFeedFairy);
            o.Res_EnchantFairy = new GameS2C.Stub.Res_EnchantFairyDelegate(ResEnchantFairy);
            o.Res_EvolutionFairy = new GameS2C.Stub.Res_EvolutionFairyDelegate(ResEvolutionFairy);
            o.Send_EquippedFairy = new GameS2C.Stub.Send_EquippedFairyDelegate(Send_EquippedFairy);
            o.Send_Fairy_StartSkill = new GameS2C.Stub.Send_Fairy_StartSkillDelegate(Send_Fairy_StartSkill);
            o.Send_SyncEnchantEvolutionFairy = new GameS2C.Stub.Send_SyncEnchantEvolutionFairyDelegate(Send_SyncEnchantEvolutionFairy);

            //Agent
            o.Res_AgentDatas = new GameS2C.Stub.Res_AgentDatasDelegate(ResAgentDatas);
            // Agent start and reward responses bind next to the agent data response.
            o.Res_StartAgent = new GameS2C.Stub.Res_StartAgentDelegate(ResStartAgent);
            o.Res_RewardAgent = new GameS2C.Stub.Res_RewardAgentDelegate(ResRewardAgent);

            //SpellPattern
            o.Res_GetSpellPatterns = new GameS2C.Stub.Res_GetSpellPatternsDelegate(Res_GetSpellPatterns);
            // Spell pattern lock and turn responses and the pattern data push each bind to a
            // same-named handler.
            o.Res_LockSpellPattern = new GameS2C.Stub.Res_LockSpellPatternDelegate(Res_LockSpellPattern);
            o.Res_TurnSpellPatterns = new GameS2C.Stub.Res_TurnSpellPatternsDelegate(Res_TurnSpellPatterns);
            o.Send_SpellPatternData = new GameS2C.Stub.Send_SpellPatternDataDelegate(Send_SpellPatternData);

            // Jewel
            o.Res_Jewel_Socket_Open = new GameS2C.Stub.Res_Jewel_Socket_OpenDelegate(Res_JewelSocketOpen);
            // Jewel members with underscores inside the name bind to handlers that drop them:
            // Res_Jewel_Socket_Open to Res_JewelSocketOpen, Res_Jewel_Item_extract to
            // Res_JewelItemExtract. Res_Enchant_Jewel goes to ResEnchantJewel.
            o.Res_Jewel_Insert_Socket = new GameS2C.Stub.Res_Jewel_Insert_SocketDelegate(Res_JewelInsertSocket);
            o.Res_Jewel_Item_extract = new GameS2C.Stub.Res_Jewel_Item_extractDelegate(Res_JewelItemExtract);
            o.Res_Enchant_Jewel = new GameS2C.Stub.Res_Enchant_JewelDelegate(ResEnchantJewel);
            o.Res_Jewel_Synthesis = new GameS2C.Stub.Res_Jewel_SynthesisDelegate(Res_JewelSynthesis);
            // Jewellery box data, insert, extract and size-up keep the stub's names.
            // Res_Confirmed_Enchant_Jewel, below, binds to Res_ConfirmedEnchantJewel.
            o.Res_JewelleryBoxData = new GameS2C.Stub.Res_JewelleryBoxDataDelegate(Res_JewelleryBoxData);
            o.Res_JewelleryInsertBox = new GameS2C.Stub.Res_JewelleryInsertBoxDelegate(Res_JewelleryInsertBox);
            o.Res_JewelleryExtractBox = new GameS2C.Stub.Res_JewelleryExtractBoxDelegate(Res_JewelleryExtractBox);
            o.Res_JewelleryBoxSizeUp = new GameS2C.Stub.Res_JewelleryBoxSizeUpDelegate(Res_JewelleryBoxSizeUp);
            o.Res_Confirmed_Enchant_Jewel = new GameS2C.Stub.Res_Confirmed_Enchant_JewelDelegate(Res_ConfirmedEnchantJewel);

            // Dynamic channel zone info and other-character location info are pushes with
            // same-named handlers.
            o.Send_InfoOfDynamicChannelZones = new GameS2C.Stub.Send_InfoOfDynamicChannelZonesDelegate(Send_InfoOfDynamicChannelZones);
            o.Send_ResOtherCharacterLocationInfo = new GameS2C.Stub.Send_ResOtherCharacterLocationInfoDelegate(Send_ResOtherCharacterLocationInfo);

            // Guild
			o.Res_GetMyGuildInfo = new GameS2C.Stub.Res_GetMyGuildInfoDelegate(ResGetMyGuildInfo);
			// Guild management responses use underscore-less handlers, with a few exceptions that
			// keep the stub's form: Send_UpdateGuildData, Res_UsurpTheGuildMaster, Res_GuildReName
			// and Send_RefreshGuildinfo.
			o.Res_GetRecommendGuildList = new GameS2C.Stub.Res_GetRecommendGuildListDelegate(ResGetRecommendGuildList);
			o.Res_SearchGuild = new GameS2C.Stub.Res_SearchGuildDelegate(ResSearchGuild);
			o.Res_GetMyGuildMemberList = new GameS2C.Stub.Res_GetMyGuildMemberListDelegate(ResGetMyGuildMemberList);
			o.Res_GetMyGuildApplicantList = new GameS2C.Stub.Res_GetMyGuildApplicantListDelegate(ResGetMyGuildApplicantList);
			o.Res_CreateGuild = new GameS2C.Stub.Res_CreateGuildDelegate(ResCreateGuild);
			o.Res_JoinToGuild = new GameS2C.Stub.Res_JoinToGuildDelegate(ResJoinToGuild);
			o.Res_AcceptGuildApplication = new GameS2C.Stub.Res_AcceptGuildApplicationDelegate(ResAcceptGuildApplication);
			o.Res_DeclineGuildApplication = new GameS2C.Stub.Res_DeclineGuildApplicationDelegate(ResDeclineGuildApplication);
			o.Res_AllDeclineGuildApplication = new GameS2C.Stub.Res_AllDeclineGuildApplicationDelegate(ResAllDeclineGuildApplication);
			o.Res_LeaveGuild = new GameS2C.Stub.Res_LeaveGuildDelegate(ResLeaveGuild);
			o.Res_ExpelGuildMember = new GameS2C.Stub.Res_ExpelGuildMemberDelegate(ResExpelGuildMember);
			o.Res_DisbandGuild = new GameS2C.Stub.Res_DisbandGuildDelegate(ResDisbandGuild);
			o.Res_ChangeGuildNotice = new GameS2C.Stub.Res_ChangeGuildNoticeDelegate(ResChangeGuildNotice);
			o.Res_ChangeGuildInfomation = new GameS2C.Stub.Res_ChangeGuildInfomationDelegate(ResChangeGuildInfomation);
			o.Res_TurnOverGuildMaster = new GameS2C.Stub.Res_TurnOverGuildMasterDelegate(ResTurnOverGuildMaster);
			o.Res_ChangeGuildAdmin = new GameS2C.Stub.Res_ChangeGuildAdminDelegate(ResChangeGuildAdmin);
            o.Send_UpdateGuildData = new GameS2C.Stub.Send_UpdateGuildDataDelegate(Send_UpdateGuildData);
			o.Res_GetMyGuildNewsList = new GameS2C.Stub.Res_GetMyGuildNewsListDelegate(ResGetMyGuildNewsList);
			o.Res_GetActivedGuildSkill = new GameS2C.Stub.Res_GetActivedGuildSkillDelegate(ResGetActivedGuildSkill);
			o.Res_ActiveGuildSkill = new GameS2C.Stub.Res_ActiveGuildSkillDelegate(ResActiveGuildSkill);
			o.Res_GetMyGuildDonateInfo = new GameS2C.Stub.Res_GetMyGuildDonateInfoDelegate(ResGetMyGuildDonateInfo);
			o.Res_DonateGuild = new GameS2C.Stub.Res_DonateGuildDelegate(ResDonateGuild);
			o.Res_LevelUpGuild = new GameS2C.Stub.Res_LevelUpGuildDelegate(ResLevelUpGuild);
			o.Res_ChangeGuildEmblem = new GameS2C.Stub.Res_ChangeGuildEmblemDelegate(ResChangeGuildEmblem);
			// Sync_GuildSimpleData binds to SyncGuildSimpleData. It is the only Sync_ member in
			// this method whose handler drops the underscore.
			o.Sync_GuildSimpleData = new GameS2C.Stub.Sync_GuildSimpleDataDelegate(SyncGuildSimpleData);
            o.Res_CancelGuildApply = new GameS2C.Stub.Res_CancelGuildApplyDelegate(ResCancelGuildApply);
			o.Res_UsurpTheGuildMaster = new GameS2C.Stub.Res_UsurpTheGuildMasterDelegate(Res_UsurpTheGuildMaster);
			o.Res_GuildRankBattlePowerData = new GameS2C.Stub.Res_GuildRankBattlePowerDataDelegate (ResGuildRankBattlePowerData);
            o.Res_GuildReName = new GameS2C.Stub.Res_GuildReNameDelegate(Res_GuildReName);
			o.Send_RefreshGuildinfo = new GameS2C.Stub.Send_RefreshGuildinfoDelegate (Send_RefreshGuildinfo);

            //Guild Enchant
            o.Res_GuildActiveEnchantDatas = new GameS2C.Stub.Res_GuildActiveEnchantDatasDelegate(Res_GuildActiveEnchantDatas);
            // Guild enchant has a data response and an activation response, both bound to
            // same-named handlers.
            o.Res_GuildActiveEnchant = new GameS2C.Stub.Res_GuildActiveEnchantDelegate(Res_GuildActiveEnchant);

            // Friend
			o.Res_GetFriendInfo = new GameS2C.Stub.Res_GetFriendInfoDelegate(ResGetFriendInfo);
			// Friend responses bind to underscore-less handlers. Point sending and receiving come
			// in single and all versions, four handlers. The new-friend, receivable-point and
			// deletion pushes keep the Send_ form, so deletion has both ResDeleteFriend and
			// Send_DeleteFriend.
			o.Res_GetRecommendFriendInfo = new GameS2C.Stub.Res_GetRecommendFriendInfoDelegate(ResGetRecommendFriendInfo);
			o.Res_SendFriendRequest = new GameS2C.Stub.Res_SendFriendRequestDelegate(ResSendFriendRequest);
			o.Res_AcceptFriendRequest = new GameS2C.Stub.Res_AcceptFriendRequestDelegate(ResAcceptFriendRequest);
			o.Res_DeclineFriendRequest = new GameS2C.Stub.Res_DeclineFriendRequestDelegate(ResDeclineFriendRequest);
			o.Res_DeleteFriend = new GameS2C.Stub.Res_DeleteFriendDelegate(ResDeleteFriend);
        	o.Res_ClearIsNewFromFriend = new GameS2C.Stub.Res_ClearIsNewFromFriendDelegate(ResClearIsNewFromFriend);
			o.Res_SendFriendPoint = new GameS2C.Stub.Res_SendFriendPointDelegate(ResSendFriendPoint);
			o.Res_ReceiveFriendPoint = new GameS2C.Stub.Res_ReceiveFriendPointDelegate(ResReceiveFriendPoint);
			o.Res_SendAllFriendPoint = new GameS2C.Stub.Res_SendAllFriendPointDelegate(ResSendAllFriendPoint);
			o.Res_ReceiveAllFriendPoint = new GameS2C.Stub.Res_ReceiveAllFriendPointDelegate(ResReceiveAllFriendPoint);
			o.Res_FindFriendByName = new GameS2C.Stub.Res_FindFriendByNameDelegate(ResFindFriendByName);
        	o.Res_GetConnectDatas = new GameS2C.Stub.Res_GetConnectDatasDelegate(ResGetConnectDatas);

            o.Send_NewFriendInfo = new GameS2C.Stub.Send_NewFriendInfoDelegate(Send_NewFriendInfo);
		    o.Send_ReceiveAbleFriendPoint = new GameS2C.Stub.Send_ReceiveAbleFriendPointDelegate(Send_ReceiveAbleFriendPoint);
            o.Send_DeleteFriend = new GameS2C.Stub.Send_DeleteFriendDelegate(Send_DeleteFriend);

			// Title
			o.Res_GetHeroTitleList = new GameS2C.Stub.Res_GetHeroTitleListDelegate(ResGetHeroTitleList);
			// Title selection has both Res_SelectTitle and Send_SelectTitle, bound to
			// ResSelectTitle and Send_SelectTitle. The title list push drops the underscore as
			// SendHeroTitleList, while the select push keeps it.
			o.Res_SelectTitle = new GameS2C.Stub.Res_SelectTitleDelegate(ResSelectTitle);
            o.Send_HeroTitleList = new GameS2C.Stub.Send_HeroTitleListDelegate(SendHeroTitleList);
            
            o.Send_SelectTitle = new GameS2C.Stub.Send_SelectTitleDelegate(Send_SelectTitle);

            //Chat
            o.Res_Megaphone = new GameS2C.Stub.Res_MegaphoneDelegate(ResMegaphone);
            // Send_CH_ChatState binds to Send_ChangeChatState, so its handler must be found under
            // the latter name.
            o.Send_MngNotice = new GameS2C.Stub.Send_MngNoticeDelegate(SendMngNotice);
            o.Send_CH_ChatState = new GameS2C.Stub.Send_CH_ChatStateDelegate(Send_ChangeChatState);

            //RaidBoss replaced event_boss
            o.Send_RaidBoss_ChangePhase = new GameS2C.Stub.Send_RaidBoss_ChangePhaseDelegate(Send_RaidBoss_ChangePhase);
            // Raid boss phase change and howling pushes keep the stub's names in their handlers.
            o.Send_RaidBoss_Dragon_Howling = new GameS2C.Stub.Send_RaidBoss_Dragon_HowlingDelegate(Send_RaidBoss_Dragon_Howling);

            //newly added
            o.Sync_StochasticSkills_NewTarget = new GameS2C.Stub.Sync_StochasticSkills_NewTargetDelegate(Sync_StochasticSkills);
         // Sync_StochasticSkills_NewTarget, on the line above, binds to a handler named only
         // Sync_StochasticSkills. The skill and passive data sync here binds to its same-named
         // handler.
         o.Sync_HeroSkillNPassiveDatas = new GameS2C.Stub.Sync_HeroSkillNPassiveDatasDelegate(Sync_HeroSkillNPassiveDatas);

			//Revival
			o.Res_RevivalHero = new GameS2C.Stub.Res_RevivalHeroDelegate(ResRevivalHero);            
            // Hero revival has a response, ResRevivalHero, and a sync, Sync_RevivalHero, bound to
            // different handlers. The remote hero info response also sits in this group.
            o.Sync_RevivalHero = new GameS2C.Stub.Sync_RevivalHeroDelegate(Sync_RevivalHero);
         o.Res_RemoteHeroInfo = new GameS2C.Stub.Res_RemoteHeroInfoDelegate(ResRemoteHeroInfo);

            // Passive skill set, reset, level up and point purchase are responses with
            // underscore-less handlers. The passive skill update push keeps
            // Send_UpdatePassiveSkills.
            o.Res_SetPassiveSkills = new GameS2C.Stub.Res_SetPassiveSkillsDelegate(ResSetPassiveSkills);
            o.Send_UpdatePassiveSkills = new GameS2C.Stub.Send_UpdatePassiveSkillsDelegate(Send_UpdatePassiveSkills);
            o.Res_ResetPassiveSkills = new GameS2C.Stub.Res_ResetPassiveSkillsDelegate(ResResetPassiveSkills);
            o.Res_PassiveSkillLevelUp = new GameS2C.Stub.Res_PassiveSkillLevelUpDelegate(ResPassiveSkillLevelUp);
            o.Res_PurchasePassiveSkillPoint = new GameS2C.Stub.Res_PurchasePassiveSkillPointDelegate(ResPurchasePassiveSkillPoint);

            //////////////////////////////////////////////////////////////////////////
            #region Buff / Stat

            // 버프
            o.Send_BuffList_ToME = new GameS2C.Stub.Send_BuffList_ToMEDelegate(Send_BuffList_ToME);
			// Buff lists and buff add, remove and update each come as a ToME and a ToAREA member:
			// eight members and eight handlers. The capitalised ME and AREA are part of both the
			// member and handler names.
			o.Send_BuffList_ToAREA = new GameS2C.Stub.Send_BuffList_ToAREADelegate(Send_BuffList_ToAREA);
			o.Send_AddBuff_ToME = new GameS2C.Stub.Send_AddBuff_ToMEDelegate(Send_AddBuff_ToME);
			o.Send_AddBuff_ToAREA = new GameS2C.Stub.Send_AddBuff_ToAREADelegate(Send_AddBuff_ToAREA);
			o.Send_RemoveBuff_ToME = new GameS2C.Stub.Send_RemoveBuff_ToMEDelegate(Send_RemoveBuff_ToME);
			o.Send_RemoveBuff_ToAREA = new GameS2C.Stub.Send_RemoveBuff_ToAREADelegate(Send_RemoveBuff_ToAREA);
			o.Send_UpdateBuff_ToME = new GameS2C.Stub.Send_UpdateBuff_ToMEDelegate(Send_UpdateBuff_ToME);
			o.Send_UpdateBuff_ToAREA = new GameS2C.Stub.Send_UpdateBuff_ToAREADelegate(Send_UpdateBuff_ToAREA);

			// 스탯변경
			o.Send_Damage_ToME = new GameS2C.Stub.Send_Damage_ToMEDelegate(Send_Damage_ToME);
			// Damage and heal use the same ToME and ToAREA split. They are separate from the
			// Send_Unit_DamagedData members bound near the top of the method.
			o.Send_Damage_ToAREA = new GameS2C.Stub.Send_Damage_ToAREADelegate(Send_Damage_ToAREA);
			o.Send_Heal_ToME = new GameS2C.Stub.Send_Heal_ToMEDelegate(Send_Heal_ToME);
			o.Send_Heal_ToAREA = new GameS2C.Stub.Send_Heal_ToAREADelegate(Send_Heal_ToAREA);

			//넉다운/넉백
			o.Send_Unit_KnockBack = new GameS2C.Stub.Send_Unit_KnockBackDelegate(Send_Unit_Knockback);
			// Send_Unit_KnockBack on the line above binds to Send_Unit_Knockback, and this member
			// binds to Send_Unit_KnockbackDown, with a lowercase b in both handlers. C# names are
			// case-sensitive, so a search must match that case.
			o.Send_Unit_KnockBackDown = new GameS2C.Stub.Send_Unit_KnockBackDownDelegate(Send_Unit_KnockbackDown);

			//////////////////////////////////////////////////////////////////////////
			o.Send_Unit_Pull = new GameS2C.Stub.Send_Unit_PullDelegate(Send_Unit_Pull);
            o.Send_Buff_Stat_Inc_ToMe = new GameS2C.Stub.Send_Buff_Stat_Inc_ToMeDelegate(Send_Buff_Stat_Inc_ToMe);
			o.Send_Buff_Stat_Inc_ToArea = new GameS2C.Stub.Send_Buff_Stat_Inc_ToAreaDelegate(Send_Buff_Stat_Inc_ToArea);
			o.Send_Buff_Stat_Dec_ToMe = new GameS2C.Stub.Send_Buff_Stat_Dec_ToMeDelegate(Send_Buff_Stat_Dec_ToMe);
			o.Send_Buff_Stat_Dec_ToArea = new GameS2C.Stub.Send_Buff_Stat_Dec_ToAreaDelegate(Send_Buff_Stat_Dec_ToArea);
			o.Send_Stat_Sync_ToArea = new GameS2C.Stub.Send_Stat_Sync_ToAreaDelegate(Send_Stat_Sync_ToArea);
			o.Send_Stat_Sync_ToMe = new GameS2C.Stub.Send_Stat_Sync_ToMeDelegate(Send_Stat_Sync_ToMe);

			// A resisted buff is reported to the caster through its own member and handler.
			o.Send_ResistBuff_ToCaster = new GameS2C.Stub.Send_ResistBuff_ToCasterDelegate(Send_ResistBuff_ToCaster);
			#endregion



			// Magic stone use has a response, ResUseItem_MagicStone, and an area push,
			// Send_UseItem_MagicStone_ToAREA, bound to two handlers.
			o.Res_UseItem_MagicStone = new GameS2C.Stub.Res_UseItem_MagicStoneDelegate(ResUseItem_MagicStone);
            o.Send_UseItem_MagicStone_ToAREA = new GameS2C.Stub.Send_UseItem_MagicStone_ToAREADelegate(Send_UseItem_MagicStone_ToAREA);

            // 도시 비행
            o.Res_CityFlightStart = new GameS2C.Stub.Res_CityFlightStartDelegate(ResCityFlightStart);
			// City flight binds a start response plus start and finished pushes.
			o.Send_CityFlightStart = new GameS2C.Stub.Send_CityFlightStartDelegate(Send_CityFlightStart);
			o.Send_CityFlightFinished = new GameS2C.Stub.Send_CityFlightFinishedDelegate(Send_CityFlightFinished);

            //ShopEvent
            o.Res_OpenedEvents = new GameS2C.Stub.Res_OpenedEventsDelegate(ResOpenedEvents);
			// Opened event list response and single open-event push bind to two handlers.
			o.Send_OpenEvent = new GameS2C.Stub.Send_OpenEventDelegate(Send_OpenEvent);
		

            //Shop
			o.Res_GetShopGoodsList = new GameS2C.Stub.Res_GetShopGoodsListDelegate(ResGetShopGoodsList);
			// Normal and cash purchase responses bind to different handlers, ResPurchasShopGoods
			// and ResPurchasShopGoods_Cash. Purchas is spelled that way on both sides.
			o.Res_PurchasShopGoods = new GameS2C.Stub.Res_PurchasShopGoodsDelegate(ResPurchasShopGoods);
           o.Res_PurchasShopGoods_Cash = new GameS2C.Stub.Res_PurchasShopGoods_CashDelegate(ResPurchasShopGoods_Cash);
           o.Res_GetShopMissionList = new GameS2C.Stub.Res_GetShopMissionListDelegate(ResGetShopMissionList);
			o.Res_GetShopGoodsListByIndex = new GameS2C.Stub.Res_GetShopGoodsListByIndexDelegate(ResGetShopGoodsListByIndex);
			o.Res_ShopMissionAttend = new GameS2C.Stub.Res_ShopMissionAttendDelegate(ResShopMissionAttend);
           // Shop mission updates come through a push bound to SendUpdateShopMissionList, while
           // the rewardable check response keeps its underscores.
           o.Send_UpdateShopMissionList = new GameS2C.Stub.Send_UpdateShopMissionListDelegate(SendUpdateShopMissionList);
           o.Res_CheckShopMissionRewardable = new GameS2C.Stub.Res_CheckShopMissionRewardableDelegate(Res_CheckShopMissionRewardable);
			// The outlaw shop has its own goods list and purchase handlers, apart from the normal
			// shop ones above.
			o.Res_GetShopGoodsListOutlaw = new GameS2C.Stub.Res_GetShopGoodsListOutlawDelegate(ResGetShopGoodsListOutlaw);
			o.Res_PurchasShopGoodsOutlaw = new GameS2C.Stub.Res_PurchasShopGoodsOutlawDelegate(ResPurchasShopGoodsOutlaw);
     
           //TimeSlot
			o.Res_GetTimeSlotDatas = new GameS2C.Stub.Res_GetTimeSlotDatasDelegate(ResGetTimeSlotDatas);
			// Time slot members cover item placement, opening and extension, next to the time slot
			// data response.
			o.Res_SetItemInTimeSlot = new GameS2C.Stub.Res_SetItemInTimeSlotDelegate(ResSetItemInTimeSlot);
			o.Res_OpenTimeSlot = new GameS2C.Stub.Res_OpenTimeSlotDelegate(ResOpenTimeSlot);
			o.Res_ExtandTimeSlot = new GameS2C.Stub.Res_ExtandTimeSlotDelegate(ResExtandTimeSlot);

            // Raid boss damage for the local hero has one response handler.
            o.Res_RaidBossMyHeroDamage = new GameS2C.Stub.Res_RaidBossMyHeroDamageDelegate(ResRaidBossMyHeroDamage);
      
            // Blocking heroes binds a blocked-list response, a block response and a block push.
            o.Res_BlockedHeroes = new GameS2C.Stub.Res_BlockedHeroesDelegate(ResBlockedHeroes);
			o.Res_BlockHero = new GameS2C.Stub.Res_BlockHeroDelegate(ResBlockHero);
            o.Send_BlockHero = new GameS2C.Stub.Send_BlockHeroDelegate(SendBlockHero);
            
            // Second skill gauge use arrives as a sync member with a same-named handler.
            o.Sync_UseSecondSkillGauge = new GameS2C.Stub.Sync_UseSecondSkillGaugeDelegate(Sync_UseSecondSkillGauge);

            //시스템 메시지
            o.Send_SystemMsgInfo = new GameS2C.Stub.Send_SystemMsgInfoDelegate(Send_SystemMsgInfo);
			// System message info and map buff notice message are two separate pushes.
			o.Send_MapBuffNoticeMessage = new GameS2C.Stub.Send_MapBuffNoticeMessageDelegate(Send_MapBuffNoticeMessage);

     //       Arena
            o.Send_EnterArena = new GameS2C.Stub.Send_EnterArenaDelegate(SendEnterArena);
			// Arena members bind entry, progress state, score, result, playing info, connect state
			// and the sync response. The entry and score handlers drop the underscore; the rest
			// keep it.
			o.Send_Arena_Progress_State = new GameS2C.Stub.Send_Arena_Progress_StateDelegate(Send_Arena_Progress_State);
			o.Send_ArenaScore = new GameS2C.Stub.Send_ArenaScoreDelegate(SendArenaScore);
			o.Send_Arena_Result = new GameS2C.Stub.Send_Arena_ResultDelegate(Send_Arena_Result);
			o.Send_Arena_PlayingInfo = new GameS2C.Stub.Send_Arena_PlayingInfoDelegate(Send_Arena_PlayingInfo);
			o.Send_Arena_ConnectState = new GameS2C.Stub.Send_Arena_ConnectStateDelegate(Send_Arena_ConnectState);
			o.Res_SyncArena = new GameS2C.Stub.Res_SyncArenaDelegate(Res_SyncArena);


            // Object position data sync has one handler, separate from the hero sync members near
            // the top.
            o.Sync_ObjectPosData = new GameS2C.Stub.Sync_ObjectPosDataDelegate(Sync_ObjectPosData);

            //keymap
            o.Send_SyncGameOption = new GameS2C.Stub.Send_SyncGameOptionDelegate(Send_SyncGameOption);

            // Matching group creation uses a response, a push and a separate creation-info push:
            // three handlers. The creation inquiry response is bound below on its own.
            o.Res_MatchingGroup_Create = new GameS2C.Stub.Res_MatchingGroup_CreateDelegate(Res_MatchingGroup_Create);
            o.Send_MatchingGroup_Create = new GameS2C.Stub.Send_MatchingGroup_CreateDelegate(Send_MatchingGroup_Create);
            o.Send_MatchingGroup_CreateInfo = new GameS2C.Stub.Send_MatchingGroup_CreateInfoDelegate(Send_MatchingGroup_CreateInfo);

            o.Res_MatchingGroup_Create_Inquire = new GameS2C.Stub.Res_MatchingGroup_Create_InquireDelegate(Res_MatchingGroup_Create_Inquire);

            o.Res_MatchingGroup_Info = new GameS2C.Stub.Res_MatchingGroup_InfoDelegate(Res_MatchingGroup_Info);
            o.Send_MatchingGroup_Info = new GameS2C.Stub.Send_MatchingGroup_InfoDelegate(Send_MatchingGroup_Info);

            // The start inquiry push and the start accept response are bound to two different
            // handlers.
            o.Send_MatchedGame_Start_Inquire = new GameS2C.Stub.Send_MatchedGame_Start_InquireDelegate(Send_MatchedGame_Start_Inquire);

            o.Res_MatchedGame_Start_Accept = new GameS2C.Stub.Res_MatchedGame_Start_AcceptDelegate(Res_MatchedGame_Start_Accept);

            // Cancellation exists in three forms: a single cancel, an all-cancel and a cancel
            // inside a matching room. The first two each have a Res_ and a Send_ member, five
            // handlers in all.
            o.Res_Matching_Cancel = new GameS2C.Stub.Res_Matching_CancelDelegate(Res_Matching_Cancel);
            o.Send_Matching_Cancel = new GameS2C.Stub.Send_Matching_CancelDelegate(Send_Matching_Cancel);

            // The matching room list is another Res_ and Send_ pair with two handlers.
            o.Res_MatchingRoomList = new GameS2C.Stub.Res_MatchingRoomListDelegate(Res_MatchingRoomList);
            o.Send_MatchingRoomList = new GameS2C.Stub.Send_MatchingRoomListDelegate(Send_MatchingRoomList);

            o.Res_AllMatching_Cancel = new GameS2C.Stub.Res_AllMatching_CancelDelegate(Res_AllMatching_Cancel);
            o.Send_AllMatching_Cancel = new GameS2C.Stub.Send_AllMatching_CancelDelegate(Send_AllMatching_Cancel);

            o.Send_Matching_Cancel_InMatchingRoom = new GameS2C.Stub.Send_Matching_Cancel_InMatchingRoomDelegate(Send_Matching_Cancel_InMatchingRoom);
			// The matching enter failure and rule update pushes drop the underscore in their
			// handlers (SendMatchingEnterFail, SendUpdateMatchingRule), while the rule response
			// keeps it.
			o.Send_MatchingEnterFail = new GameS2C.Stub.Send_MatchingEnterFailDelegate(SendMatchingEnterFail);
			o.Res_MatchingRule = new GameS2C.Stub.Res_MatchingRuleDelegate(Res_MatchingRule);
			o.Send_UpdateMatchingRule = new GameS2C.Stub.Send_UpdateMatchingRuleDelegate(SendUpdateMatchingRule);

			
			// The quest tutorial response is bound apart from the main quest group near the top.
			o.Res_QuestTutorial = new GameS2C.Stub.Res_QuestTutorialDelegate(ResQuestTutorial);
            
            // Four Draw_ members (rectangle, circle, arc and point) bind to same-named handlers.
            // The extra spaces inside some of these parentheses have no effect.
            o.Draw_Rectangle = new GameS2C.Stub.Draw_RectangleDelegate(Draw_Rectangle);
            o.Draw_Circle = new GameS2C.Stub.Draw_CircleDelegate( Draw_Circle );
            o.Draw_Arc = new GameS2C.Stub.Draw_ArcDelegate( Draw_Arc );
            o.Draw_Point = new GameS2C.Stub.Draw_PointDelegate( Draw_Point );

            // Customizing change and hero name change items each have their own response handler
            // rather than going through ResUseItem.
            o.Res_UseChangeCustomizingItem = new GameS2C.Stub.Res_UseChangeCustomizingItemDelegate(ResUseChangeCustomizingItem);

			o.Res_UseChangeHeroNameItem = new GameS2C.Stub.Res_UseChangeHeroNameItemDelegate(Res_UseChangeHeroNameItem);

			// Hot time buff info has a single response handler.
			o.Res_GetEventHotTimeBuffInfo = new GameS2C.Stub.Res_GetEventHotTimeBuffInfoDelegate(ResGetEventHotTimeBuffInfo);

			
			//조각아이템으로 교환
			o.Res_ExchangedPieceItem = new GameS2C.Stub.Res_ExchangedPieceItemDelegate(Res_ExchangedPieceItem);

			//외전 아이템으로 교환
			o.Res_ExtraExchangedItem = new GameS2C.Stub.Res_ExtraExchangedItemDelegate(Res_ExtraExchangedItem);

			// The extra exchange purchase info response binds to a same-named handler, like the
			// piece and extra exchange responses above it.
			o.Res_ExtraExchangePurchaseInfo = new GameS2C.Stub.Res_ExtraExchangePurchaseInfoDelegate(Res_ExtraExchangePurchaseInfo);

			//dps 순위
            o.Res_GetViewRankDatas = new GameS2C.Stub.Res_GetViewRankDatasDelegate(ResGetViewRankDates);
            // Rank members often bind to handlers with other names: Res_GetViewRankDatas to
            // ResGetViewRankDates, Res_GetRankPerModeWinCountList to ResGetRankPerModeWinData,
            // Res_GuildWarRankDatas to ResGuildWarPointRankDatas and Res_WarMVPDatas to
            // ResGuildWarPointMvpRankDatas.
            o.Res_GuildRankDatas = new GameS2C.Stub.Res_GuildRankDatasDelegate(ResGuildRankDatas);
            o.Res_GetRankPerModeWinCountList = new GameS2C.Stub.Res_GetRankPerModeWinCountListDelegate(ResGetRankPerModeWinData);
            o.Res_GuildWarRankDatas = new GameS2C.Stub.Res_GuildWarRankDatasDelegate(ResGuildWarPointRankDatas);
            o.Res_WarMVPDatas = new GameS2C.Stub.Res_WarMVPDatasDelegate(ResGuildWarPointMvpRankDatas);
            o.Res_GetViewRankReward = new GameS2C.Stub.Res_GetViewRankRewardDelegate(Res_GetViewRankReward);
			//랭커 시스템
			o.Res_RankerBuffList = new GameS2C.Stub.Res_RankerBuffListDelegate (Res_RankerBuffList);
			// Ranker buff list, all active ranker buffs and buff deployment bind to same-named
			// handlers.
			o.Res_GetAllActiveRankerBuff = new GameS2C.Stub.Res_GetAllActiveRankerBuffDelegate (Res_GetAllActiveRankerBuff);
			o.Res_DeployRankerBuff = new GameS2C.Stub.Res_DeployRankerBuffDelegate (Res_DeployRankerBuff);

            //랭커 입장 퇴장시 파장
			o.Send_BPRankHeroEnterMsgNotify = new GameS2C.Stub.Send_BPRankHeroEnterMsgNotifyDelegate(Send_BPRankHeroEnterMsgNotify);
			// BP rank hero entry, kill and buff deployment notices are three pushes with three
			// handlers.
			o.Send_BPRankHeroKilledMsgNotify = new GameS2C.Stub.Send_BPRankHeroKilledMsgNotifyDelegate(Send_BPRankHeroKilledMsgNotify);
            o.Send_BPRankHeroBuffDeployMsgNotify = new GameS2C.Stub.Send_BPRankHeroBuffDeployMsgNotifyDelegate(Send_BPRankHeroBuffDeployMsgNotify);

            //daily reset10시
		    o.Res_GetRemainTimeFromDailyResetTime = new GameS2C.Stub.Res_GetRemainTimeFromDailyResetTimeDelegate(Res_GetRemainTimeFromDailyResetTime);

            // 연결체크
			o.Send_CheckConnEvent = new GameS2C.Stub.Send_CheckConnEventDelegate(Send_CheckConnEvent);
		    // 암호화
			o.Res_TimeKey = new GameS2C.Stub.Res_TimeKeyDelegate(Res_TimeKey);

			// 긴급탈출
			o.Res_EscapeEmergency = new GameS2C.Stub.Res_EscapeEmergencyDelegate(Res_EscapeEmergency);

			//채팅 로그
			o.Res_GetSaveChatList = new GameS2C.Stub.Res_GetSaveChatListDelegate(Res_GetSaveChatList);

			// 가이드
			o.Send_ShowGuidePopup = new GameS2C.Stub.Send_ShowGuidePopupDelegate(Send_ShowGuidePopup);

			// 협동
			o.Res_CollaboEvents = new GameS2C.Stub.Res_CollaboEventsDelegate(Res_CollaboEvents);


			// 대격전
			o.Send_EnterGreatBattle = new GameS2C.Stub.Send_EnterGreatBattleDelegate(Send_EnterHeadBattle);
			// Send_EnterGreatBattle, on the line above, binds to a handler named
			// Send_EnterHeadBattle. Sync_ModeState is bound among the great battle members, but
			// its name is not tied to that mode.
			o.Sync_ModeState = new GameS2C.Stub.Sync_ModeStateDelegate(Sync_ModeState);
			o.Res_GreatBattle_Board = new GameS2C.Stub.Res_GreatBattle_BoardDelegate(Res_GreatBattle_Board);
			// The stub spells this member Sync_GreateBattle_TargetKill, while its handler is
			// Sync_GreatBattle_TargetKill. The boss damage line below keeps Greate on both sides.
			o.Sync_GreateBattle_TargetKill = new GameS2C.Stub.Sync_GreateBattle_TargetKillDelegate(Sync_GreatBattle_TargetKill);
			o.Res_GreatBattle_Result = new GameS2C.Stub.Res_GreatBattle_ResultDelegate(Res_GreatBattle_Result);
			o.Sync_GreateBattle_BossDamage = new GameS2C.Stub.Sync_GreateBattle_BossDamageDelegate(Sync_GreateBattle_BossDamage);
            

			// 오버워치
			o.Res_DisplayItemInfo = new GameS2C.Stub.Res_DisplayItemInfoDelegate(Res_DisplayItemInfo);
			// Display item info, change and sync change bind to three same-named handlers.
			o.Res_ChangeDisplayItem = new GameS2C.Stub.Res_ChangeDisplayItemDelegate(Res_ChangeDisplayItem);
			o.Send_SyncChangeDisplayItem = new GameS2C.Stub.Send_SyncChangeDisplayItemDelegate(Send_SyncChangeDisplayItem);

			// 감시
			o.Sync_ModeEnterCompleted = new GameS2C.Stub.Sync_ModeEnterCompletedDelegate(Sync_ModeEnterCompleted);

			// 전투원
			o.Res_SubHeroDatas = new GameS2C.Stub.Res_SubHeroDatasDelegate(Res_SubHeroDatas);
			// Sub hero data and sub hero revival responses are bound separately from the main hero
			// revival members.
			o.Res_RevivalSubHero = new GameS2C.Stub.Res_RevivalSubHeroDelegate(Res_RevivalSubHero);


			// 무한던전
			o.Res_InfinityDungeonInfo = new GameS2C.Stub.Res_InfinityDungeonInfoDelegate(Res_InfinityDungeonInfo);
			// Infinity dungeon info, rank page, entry, fairy skill use and quick clear each have
			// their own handler.
			o.Res_Infinity_RankPage = new GameS2C.Stub.Res_Infinity_RankPageDelegate(Res_Infinity_RankPage);
			o.Res_EnterSingleGame_Infinity = new GameS2C.Stub.Res_EnterSingleGame_InfinityDelegate(Res_EnterSingleGame_Infinity);
			o.Res_Infinity_UseFairySkill = new GameS2C.Stub.Res_Infinity_UseFairySkillDelegate(Res_Infinity_UseFairySkill);
            o.Res_QuickClearSingleGame_Infinity = new GameS2C.Stub.Res_QuickClearSingleGame_InfinityDelegate(Res_QuickClearSingleGame_Infinity);



			// 감정표현
			o.Res_UseEmotion = new GameS2C.Stub.Res_UseEmotionDelegate(Res_UseEmotion);
            // Emotion use has a response and a push bound to two handlers.
            o.Send_UsedEmotion = new GameS2C.Stub.Send_UsedEmotionDelegate(Send_UsedEmotion);

            // Event dungeon progress state, wave info and entry are pushes with same-named
            // handlers. The event dungeon result is bound in the elite dungeon group above.
            o.Send_EventDungeon_Progress_State = new GameS2C.Stub.Send_EventDungeon_Progress_StateDelegate(Send_EventDungeon_Progress_State);
            o.Send_EventDungeon_WaveInfo = new GameS2C.Stub.Send_EventDungeon_WaveInfoDelegate(Send_EventDungeon_WaveInfo);
            o.Send_EnterEventDungeon = new GameS2C.Stub.Send_EnterEventDungeonDelegate(Send_EnterEventDungeon);

			// Ether use and skill-level reset by item are item responses with handlers separate
			// from ResUseItem.
			o.Res_UseItem_Ether = new GameS2C.Stub.Res_UseItem_EtherDelegate (Res_UseItem_Ether);
			o.Res_UseItem_ResetSkillLevel = new GameS2C.Stub.Res_UseItem_ResetSkillLevelDelegate (Res_UseItem_ResetSkillLevel);

			// Content navigation info and content navigation receive bind to two same-named
			// handlers.
			o.Res_ContentNavigationInfo = new GameS2C.Stub.Res_ContentNavigationInfoDelegate (Res_ContentNavigationInfo);
			o.Res_Receive_ContentNavigation = new GameS2C.Stub.Res_Receive_ContentNavigationDelegate (Res_Receive_ContentNavigation);

			// Unique item creation and option change are two responses, each with its own handler.
			o.Res_MakeUniqueItem = new GameS2C.Stub.Res_MakeUniqueItemDelegate (Res_MakeUniqueItem);
			o.Res_ChangeUniqueItemOption = new GameS2C.Stub.Res_ChangeUniqueItemOptionDelegate (Res_ChangeUniqueItemOption);


			// Res_GetPParamVersion binds to a same-named handler.
			o.Res_GetPParamVersion = new GameS2C.Stub.Res_GetPParamVersionDelegate(Res_GetPParamVersion);

			// Recruit invites have a push and a response bound to two handlers.
			o.Send_MatchingRecruitInviteHero = new GameS2C.Stub.Send_MatchingRecruitInviteHeroDelegate (Send_MatchingRecruitInviteHero);
			o.Res_MatchingRecruitInviteHero = new GameS2C.Stub.Res_MatchingRecruitInviteHeroDelegate (Res_MatchingRecruitInviteHero);

			// Plus item enchant, plus item exchange, dragon blood synthesis and object HP sync
			// follow, each with its own handler.
			o.Res_EnchantPlusItem = new GameS2C.Stub.Res_EnchantPlusItemDelegate(Res_EnchantPlusItem);

			//플러스조각아이템으로 교환
			o.Res_ExchangedPlusItem = new GameS2C.Stub.Res_ExchangedPlusItemDelegate(Res_ExchangedPlusItem);

			//용혈 합성
			o.Res_DragonBlood_Synthesis = new GameS2C.Stub.Res_DragonBlood_SynthesisDelegate(Res_DragonBlood_Synthesis);


			//로컬유저 hp 싱크
			o.Sync_ObjectHP = new GameS2C.Stub.Sync_ObjectHPDelegate(Sync_ObjectHP);

			//Duel
			o.Res_HeroDuelInvite = new GameS2C.Stub.Res_HeroDuelInviteDelegate(Res_HeroDuelInvite);
			// Duel invites have a Res_ and a Send_ member, then an accept response and start, end
			// and message pushes: six handlers.
			o.Send_HeroDuelInvite = new GameS2C.Stub.Send_HeroDuelInviteDelegate(Send_HeroDuelInvite);
			o.Res_HeroDuelInviteAccept = new GameS2C.Stub.Res_HeroDuelInviteAcceptDelegate(Res_HeroDuelInviteAccept);
			o.Send_HeroDuelStart = new GameS2C.Stub.Send_HeroDuelStartDelegate(Send_HeroDuelStart);
			o.Send_HeroDuelEnd = new GameS2C.Stub.Send_HeroDuelEndDelegate(Send_HeroDuelEnd);
			o.Send_HeroDuel_Message = new GameS2C.Stub.Send_HeroDuel_MessageDelegate(Send_HeroDuel_Message);

            //채널
			o.Res_ChannelMove = new GameS2C.Stub.Res_ChannelMoveDelegate(Res_ChannelMove);
			// Channel move and channel info responses and the channel info update push bind to
			// three handlers.
			o.Res_ChannelInfo = new GameS2C.Stub.Res_ChannelInfoDelegate(Res_ChannelInfo);
			o.Send_UpdateChannelInfo = new GameS2C.Stub.Send_UpdateChannelInfoDelegate(Send_UpdateChannelInfo);

			// 이벤트 확률 조정값
			o.Res_GetEventProbControlInfo = new GameS2C.Stub.Res_GetEventProbControlInfoDelegate(Res_GetEventProbControlInfo);
			// Alliance move uses an event info response, the move response and an event push,
			// after the probability control info response.
			o.Res_GetAllianceMoveEvent = new GameS2C.Stub.Res_GetAllianceMoveEventDelegate(Res_GetAllianceMoveEvent);
			o.Res_AllianceMove = new GameS2C.Stub.Res_AllianceMoveDelegate(Res_AllianceMove);
			o.Send_AllianceMoveEvent = new GameS2C.Stub.Send_AllianceMoveEventDelegate(Send_AllianceMoveEvent);
            
			// Second class change is a Res_ and Send_ pair with two handlers.
			o.Res_ChangeSecondClass = new GameS2C.Stub.Res_ChangeSecondClassDelegate(Res_ChangeSecondClass);
			o.Send_ChangeSecondClass = new GameS2C.Stub.Send_ChangeSecondClassDelegate(Send_ChangeSecondClass);

			//Passive card
			o.Res_PassiveCardInfo = new GameS2C.Stub.Res_PassiveCardInfoDelegate (Res_PassiveCardInfo);
			// Passive card activation, enchant, reset and change bind next to the passive card
			// info response.
			o.Res_PassiveCardActivation = new GameS2C.Stub.Res_PassiveCardActivationDelegate (Res_PassiveCardActivation);
			o.Res_PassiveCardEnchant = new GameS2C.Stub.Res_PassiveCardEnchantDelegate (Res_PassiveCardEnchant);
			o.Res_PassiveCardReset = new GameS2C.Stub.Res_PassiveCardResetDelegate (Res_PassiveCardReset);
			o.Res_PassiveCardChange = new GameS2C.Stub.Res_PassiveCardChangeDelegate (Res_PassiveCardChange);

			//final expansion
			o.Res_RestoreBeyondExpList = new GameS2C.Stub.Res_RestoreBeyondExpListDelegate (Res_RestoreBeyondExpList);
			// Beyond experience restore uses a list response, a restore response and an advertise
			// end response.
			o.Res_RestoreBeyondExp = new GameS2C.Stub.Res_RestoreBeyondExpDelegate (Res_RestoreBeyondExp);
			o.Res_EndRestoreBeyondExpAdvertise = new GameS2C.Stub.Res_EndRestoreBeyondExpAdvertiseDelegate (Res_EndRestoreBeyondExpAdvertise);

            //Collection
			o.Res_CollectionInfo = new GameS2C.Stub.Res_CollectionInfoDelegate (Res_CollectionInfo);
			// Collection info has both a response and a push, next to the apply response.
			o.Res_ApplyCollection = new GameS2C.Stub.Res_ApplyCollectionDelegate (Res_ApplyCollection);
			o.Send_CollectionInfo = new GameS2C.Stub.Send_CollectionInfoDelegate (Send_CollectionInfo);

			// 부적
			o.Res_TalismanListInStorage = new GameS2C.Stub.Res_TalismanListInStorageDelegate (Res_TalismanListInStorage);
			// Talisman responses mirror the item ones (move, enchant, succession, decompose, sell,
			// storage extend and lock), but each binds to a Res_Talisman handler of its own. The
			// data list update is a separate push.
			o.Res_TalismanMoveItem = new GameS2C.Stub.Res_TalismanMoveItemDelegate (Res_TalismanMoveItem);
			o.Res_TalismanEnchant = new GameS2C.Stub.Res_TalismanEnchantDelegate (Res_TalismanEnchant);
			o.Res_TalismanSuccession = new GameS2C.Stub.Res_TalismanSuccessionDelegate (Res_TalismanSuccession);
			o.Res_TalismanDecompose = new GameS2C.Stub.Res_TalismanDecomposeDelegate (Res_TalismanDecompose);
			o.Res_TalismanSell = new GameS2C.Stub.Res_TalismanSellDelegate (Res_TalismanSell);
			o.Res_TalismanExtendStorage = new GameS2C.Stub.Res_TalismanExtendStorageDelegate (Res_TalismanExtendStorage);
			o.Res_TalismanLock = new GameS2C.Stub.Res_TalismanLockDelegate (Res_TalismanLock);
            o.Send_UpdateTalismanDataList = new GameS2C.Stub.Send_UpdateTalismanDataListDelegate(Send_UpdateTalismanDataList);

			//BpBonusAbility
			o.Res_BPBonusAbilityIndex = new GameS2C.Stub.Res_BPBonusAbilityIndexDelegate (Res_BPBonusAbilityIndex);
			// The pay role info response and the BP bonus ability index response next to it bind
			// to same-named handlers.
			o.Res_CH_PayRoleInfo = new GameS2C.Stub.Res_CH_PayRoleInfoDelegate(Res_CH_PayRoleInfo);
            // This is the last assignment, and nothing runs after the bindings. If init returns
            // without throwing, every member listed in this method points at this receiver.
            o.Send_PC_PurchaseShopGoods_Cash = new GameS2C.Stub.Send_PC_PurchaseShopGoods_CashDelegate(Send_PC_PurchaseShopGoods_Cash);
        }
    }
}
