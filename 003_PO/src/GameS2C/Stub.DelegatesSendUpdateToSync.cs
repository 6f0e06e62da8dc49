/*
 * Declares the handler signatures for a group of incoming remote calls on the Nettention.Proud
 * stub. Every delegate takes the calling host's HostID and the call's RmiContext first, then that
 * message's own arguments, and returns a bool. The types hold no state and run no code themselves.
 * A handler takes effect only when a method with the exact matching signature is bound to a
 * delegate of that type, so a change to any parameter list must be made in the bound method too.
 */
using Nettention.Proud;
namespace GameS2C
{
    public partial class Stub : RmiStub
    {
        // delegate declarations
        public delegate bool Send_UpdateBuff_ToMEDelegate(HostID remote, RmiContext rmiContext, Shared.BuffData kBuff);
        /// <summary>
        /// The channel index is a ushort, so it cannot go negative and its range tops out at 65535.
        /// It is sent alongside the full channel list for the zone identified by zonePParamID.
        /// </summary>
        public delegate bool Send_UpdateChannelInfoDelegate(HostID remote, RmiContext rmiContext, int zonePParamID, ushort currentChannelIndex, System.Collections.Generic.List<Shared.ChannelInfo> channelList);
        /// <summary>
        /// The cost list is keyed to a single actionID, so one call covers the costs of one action
        /// only.
        /// </summary>
        public delegate bool Send_UpdateCostDataListDelegate(HostID remote, RmiContext rmiContext, int actionID, System.Collections.Generic.List<Shared.CostData> costDataList);
        /// <summary>
        /// A single call bundles cost changes with item, wing, ride, costume, fairy and talisman
        /// lists plus the uiResult cost sets, all tagged by one ItemUpdateType. This lets a handler
        /// apply every side effect of one change together instead of across several messages.
        /// </summary>
        public delegate bool Send_UpdateCostNItemDatasDelegate(HostID remote, RmiContext rmiContext, Shared.ItemUpdateType type, System.Collections.Generic.List<Shared.CostData> costs, System.Collections.Generic.List<Shared.ItemData> items, System.Collections.Generic.List<Shared.WingData> wings, System.Collections.Generic.List<Shared.RideData> rides, System.Collections.Generic.List<Shared.CostumeData> costumes, System.Collections.Generic.List<Shared.FairyData> fairyDatas, System.Collections.Generic.List<Shared.CostSet> uiResult, System.Collections.Generic.List<Shared.TalismanData> talismanDatas);
        public delegate bool Send_UpdateEventMissionSyncDataListDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.EventMissionSyncData> datas);
        public delegate bool Send_UpdateExpAndLevelDelegate(HostID remote, RmiContext rmiContext, Shared.ExpLevelData expLevelData);
        public delegate bool Send_UpdateGuildDataDelegate(HostID remote, RmiContext rmiContext, Shared.GuildData guild);
        public delegate bool Send_UpdateItemDataListDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> updateItemList);
        public delegate bool Send_UpdateMatchingRuleDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.MatchingRule> infos);
        /// <summary>
        /// The update type tells the handler how to read party_member_datas for the party given by
        /// partyUIDX. The member list and the party index travel in the same call.
        /// </summary>
        public delegate bool Send_UpdatePartyMemberDatasDelegate(HostID remote, RmiContext rmiContext, Shared.PartyUpdateType party_update_type, System.Collections.Generic.List<Shared.PartyMemberData> party_member_datas, int partyUIDX);
        public delegate bool Send_UpdatePassiveSkillsDelegate(HostID remote, RmiContext rmiContext, int unitIdx, System.Collections.Generic.List<Shared.PassiveData> passiveDatas);
        public delegate bool Send_UpdateRideListDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> datas);
        public delegate bool Send_UpdateShopMissionListDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.ShopMissionData> datas);
        /// <summary>
        /// Equipped and inventory talismans arrive as two separate lists of the same type. Argument
        /// order is therefore the only thing that tells them apart, and swapping them in a handler
        /// would silently mix the two sets.
        /// </summary>
        public delegate bool Send_UpdateTalismanDataListDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.TalismanData> equipTalismandatas, System.Collections.Generic.List<Shared.TalismanData> invenTalismandatas);
        public delegate bool Send_UseItem_MagicStone_ToAREADelegate(HostID remote, RmiContext rmiContext, int unitIdx, int itemPParamID);
        public delegate bool Send_UsedEmotionDelegate(HostID remote, RmiContext rmiContext, int emotionID, int actorUnitIdx);
        public delegate bool Send_WingListDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.WingData> wingDatas);
        /// <summary>
        /// TotalDamage is a long rather than an int, so running damage totals past about 2.1
        /// billion still fit.
        /// </summary>
        public delegate bool Sync_GreateBattle_BossDamageDelegate(HostID remote, RmiContext rmiContext, int AttackUnitIDX, long TotalDamage);
        public delegate bool Sync_GreateBattle_TargetKillDelegate(HostID remote, RmiContext rmiContext, int deathUnitIDX, int killUnitIDX, System.Collections.Generic.List<Shared.GreatBattle_Board_Point> updates);
        public delegate bool Sync_GuildSimpleDataDelegate(HostID remote, RmiContext rmiContext, int actorIDX, Shared.GuildSimpleData data);
        /// <summary>
        /// HIDX is a long, while the unit indices in the neighbouring signatures are ints. The
        /// cooldown carries the current stack count, the maximum stack count and the remaining time
        /// as separate ints.
        /// </summary>
        public delegate bool Sync_HeroSkillCoolTimeDelegate(HostID remote, RmiContext rmiContext, long HIDX, int nSkillPParamID, int nStackCnt, int nMaxStackCnt, int nRemainTime);
        public delegate bool Sync_HeroSkillFinishDataDelegate(HostID remote, RmiContext rmiContext, long HIDX, int unit_idx, Shared.HeroSkillFinishData skill_finish_data);
        public delegate bool Sync_HeroSkillNPassiveDatasDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.SkillData> skills, System.Collections.Generic.List<Shared.PassiveData> passives);
        /// <summary>
        /// This and the following StartData signatures share the shape (unit_idx, payload) and
        /// differ only in the payload type. A sender picks the variant whose type matches the data
        /// it has, and each variant needs its own bound handler.
        /// </summary>
        public delegate bool Sync_HeroSkillStartData_AniIndexDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.HeroSkillStartData_AniIndex skillStartDataAniIndex);
        public delegate bool Sync_HeroSkillStartData_AniIndex_DirectionDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.HeroSkillStartData_AniIndex_Direction skillStartDataAniIdxDir);
        public delegate bool Sync_HeroSkillStartData_AniIndex_StackCntDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.HeroSkillStartData_AniIndex_StackCnt skillStartDataAniIdxStackCnt);
        public delegate bool Sync_HeroSkillStartData_DirectionDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.HeroSkillStartData_Direction skillStartDataDirection);
        public delegate bool Sync_HeroSkillStartData_Direction_StackCntDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.HeroSkillStartData_Direction_StackCnt skillStartDataDirStackCnt);
        public delegate bool Sync_HeroSkillStartData_FullDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.HeroSkillStartData_Full skillStartDataFull);
        public delegate bool Sync_HeroSkillStartData_SimpleDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.HeroSkillStartData_Simple skillStartDataSimple);
        public delegate bool Sync_HeroSkillStartData_StackCntDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.HeroSkillStartData_StackCnt skillStartDataStackCnt);
        /// <summary>
        /// A failed start reports the skill's parameter id with a FAILED_Skill result and carries
        /// no unit index.
        /// </summary>
        public delegate bool Sync_HeroSkillStart_FailedDelegate(HostID remote, RmiContext rmiContext, int skillPParamID, Shared.FAILED_Skill result);
        /// <summary>
        /// The HeroSyncData signatures follow one pattern: a unit index plus a struct specific to a
        /// single movement, stance or interaction event.
        /// </summary>
        public delegate bool Sync_HeroSyncData_ApproachStopDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.SyncApproachStop syncApproachStop);
        public delegate bool Sync_HeroSyncData_ChangedStance_BattleToNormalDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.SyncChangedStance_BattleToNormal syncChangedStance_BattleToNormal);
        public delegate bool Sync_HeroSyncData_InteractionDestroyDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.SyncInteractionDestroy syncInteractionDestroy);
        public delegate bool Sync_HeroSyncData_InteractionFinishDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.SyncInteractionFinish syncInteractionFinish);
        public delegate bool Sync_HeroSyncData_InteractionMountDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.SyncInteractionMount syncInteractionMount);
        public delegate bool Sync_HeroSyncData_InteractionResearchDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.SyncInteractionResearch syncInteractionResearch);
        public delegate bool Sync_HeroSyncData_SpecialMoveStartDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.SyncSpecialMoveStart syncSpecialMoveStart);
        public delegate bool Sync_HeroSyncData_SpecialMoveStopAndMoveDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.SyncSpecialMoveStopAndMove syncSpecialMoveStopAndMove);
        public delegate bool Sync_HeroSyncData_SpecialMoveStopDelegate(HostID remote, RmiContext rmiContext, int unit_idx, Shared.SyncSpecialMoveStop syncSpecialMoveStop);
        /// <summary>
        /// The map type is a single byte here and in Sync_ModeState, so a handler written for one
        /// can compare its value directly with the other.
        /// </summary>
        public delegate bool Sync_ModeEnterCompletedDelegate(HostID remote, RmiContext rmiContext, byte mapType);
        /// <summary>
        /// State is a byte and remainSec is a signed int, so the type alone does not rule out a
        /// negative countdown value.
        /// </summary>
        public delegate bool Sync_ModeStateDelegate(HostID remote, RmiContext rmiContext, byte mapType, byte state, int remainSec);
        /// <summary>
        /// HP and max HP are longs here, whereas Sync_RevivalHero sends current HP as an int.
        /// </summary>
        public delegate bool Sync_ObjectHPDelegate(HostID remote, RmiContext rmiContext, int objectIDX, long hp, long maxHp);
        /// <summary>
        /// Positions for many objects come as one list in a single call rather than one call per
        /// object.
        /// </summary>
        public delegate bool Sync_ObjectPosDataDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.PosSyncData> datas);
        /// <summary>
        /// The position uses UnityEngine.Vector3, and the facing fits in one byte, so it takes only
        /// 256 distinct values.
        /// </summary>
        public delegate bool Sync_RevivalHeroDelegate(HostID remote, RmiContext rmiContext, int unitIdx, UnityEngine.Vector3 Pos, byte dirAngle, int nCurHp);
        /// <summary>
        /// The attacker index is passed as its own argument next to the StochasticSkill_Start
        /// payload.
        /// </summary>
        public delegate bool Sync_StochasticSkillStartDelegate(HostID remote, RmiContext rmiContext, int attackerOIDX, Shared.StochasticSkill_Start data);
        /// <summary>
        /// One call delivers every StochasticSkill entry for a single target index.
        /// </summary>
        public delegate bool Sync_StochasticSkills_NewTargetDelegate(HostID remote, RmiContext rmiContext, int targetUintIDX, System.Collections.Generic.List<Shared.StochasticSkill> infos);
        /// <summary>
        /// The gauge state arrives as a float ratio, an able flag and a byte use count, so the
        /// count ranges from 0 to 255.
        /// </summary>
        public delegate bool Sync_UseSecondSkillGaugeDelegate(HostID remote, RmiContext rmiContext, float ratio, bool able, byte useableCount);
    }
}
