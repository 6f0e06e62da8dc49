/*
 * Declares, inside the ProudNet RmiProxy subclass Proxy in namespace GameS2C, a flat list of
 * public string constants, each named RmiName_ followed by the name of one remote message. The
 * names group by prefix (Res_, Send_, Sync_, Draw_, Cheat_) and then by feature, with blank lines
 * separating the feature groups. The constants hold no state, take part in no call and need no
 * initialisation order, because C# fixes a const value at compile time and copies it into every
 * place that reads it. A maintainer can therefore add, move or regroup declarations freely.
 * Renaming or removing one changes what every reader compiles against.
 */
using UnityEngine;

using Nettention.Proud;


namespace GameS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Each field is a public const, so any assembly that reads it compiles the text in at
		/// build time. Editing a value here without rebuilding those assemblies leaves them holding
		/// the old text. Adding a new constant follows the same pattern: one public const string
		/// per message name, declared anywhere in the class body.
		/// </summary>
		public const string RmiName_Res_CH_PayRoleInfo = "";
		public const string RmiName_Send_PC_PurchaseShopGoods_Cash = "";
		public const string RmiName_Send_CH_ChatState = "";
		public const string RmiName_Res_CH_Use_Item_Coupon = "";
		public const string RmiName_Res_CH_EventCouponInfo = "";
		
		/// <summary>
		/// Callers reach these through the type name, as Proxy.RmiName_Res_QuestList, never through
		/// an instance. Switching one to static readonly would drop it from the set of values
		/// allowed in switch case labels, attribute arguments and other constant expressions. That
		/// would break any such use at compile time.
		/// </summary>
		public const string RmiName_Res_QuestList = "";
		public const string RmiName_Res_QuestStart = "";
		public const string RmiName_Res_QuestComplete = "";
		public const string RmiName_Res_QuestGiveUp = "";
		public const string RmiName_Send_QuestList = "";
		public const string RmiName_Res_QuestMoveZone = "";
		public const string RmiName_Res_QuestReturnZone = "";
		public const string RmiName_Res_Gimmick = "";
		public const string RmiName_Res_QuestNPCTalk = "";
        public const string RmiName_Res_QuestTutorial = "";
		public const string RmiName_Res_EnterGame = "";
		public const string RmiName_Res_LeaveZone = "";
		
		/// <summary>
		/// The sector constants come in Enter/Leave pairs, one pair per unit kind. A new pair
		/// should keep both halves, so code that switches on one half can find its counterpart by
		/// name.
		/// </summary>
		public const string RmiName_Send_EnterSector_HeroList = "";
		public const string RmiName_Send_LeaveSector_HeroList = "";
		
		public const string RmiName_Send_Respawn_MonsterList = "";
		public const string RmiName_Send_EnterSector_MonsterList = "";
		public const string RmiName_Send_LeaveSector_MonsterList = "";
		public const string RmiName_Send_Enter_Leave_Remain_Sector_MonsterList = "";
		
		/// <summary>
		/// Proxy is a partial class, so it is one type however its declarations are split. A second
		/// member named like any constant here, declared in any declaration of Proxy, fails to
		/// compile as a duplicate.
		/// </summary>
		public const string RmiName_Sync_HeroSkillFinishData = "";
		public const string RmiName_Sync_HeroSkillCoolTime = "";
		
		public const string RmiName_Send_Monster_State = "";
		public const string RmiName_Send_Monster_Move = "";
		public const string RmiName_Send_Monster_ChangeTarget = "";
		public const string RmiName_Send_Monster_Escape = "";
		public const string RmiName_Send_Monster_Engage_Position_Server = "";
		
		public const string RmiName_Send_Monster_StartSkill_Server = "";
		public const string RmiName_Send_Monster_UpdatePositionsSkill_Server = "";
		public const string RmiName_Send_Monster_UpdateTargetsSkill_Server = "";
		
		public const string RmiName_Send_Unit_Abnormal_State_Server = "";
		public const string RmiName_Send_Unit_Dead_Server = "";
		
		public const string RmiName_Send_Unit_Buff_Start = "";
		public const string RmiName_Send_Unit_Buff_End = "";
		
		public const string RmiName_Send_ServerLoadComplete = "";
		
		/// <summary>
		/// Reordering constants within or across these groups changes nothing at run time. A const
		/// has no initialiser that runs, so no constant can observe another one still unset.
		/// </summary>
		public const string RmiName_Res_CostDatas = "";
		public const string RmiName_Res_ItemListInInventory = "";
		public const string RmiName_Send_ItemListInInventorySlice = "";
		public const string RmiName_Res_GetPartyInfo = "";
		public const string RmiName_Res_GetAchievementList = "";
		public const string RmiName_Send_UpdateAchievementList = "";
		public const string RmiName_Res_GetFriendInfo = "";
		public const string RmiName_Res_DungeonClearInfos = "";
		public const string RmiName_Res_GetMailInfoList = "";
		public const string RmiName_Res_RideList = "";
		public const string RmiName_Send_UpdateRideList = "";
		
		public const string RmiName_Send_ModeStart = "";
		public const string RmiName_Send_ModeEnd = "";
		public const string RmiName_Send_ModeCurrentState = "";
		
		public const string RmiName_Send_ModeReturnToZone = "";
		
		public const string RmiName_Res_RVR = "";
		
		public const string RmiName_Res_CancelRVR = "";
		public const string RmiName_Send_EnterOccupy = "";
		public const string RmiName_Send_MatchingState = "";
		public const string RmiName_Send_OccupyReqCnt = "";
		public const string RmiName_Send_DragonBloodPoint = "";
		public const string RmiName_Res_RVR_PlayingResult = "";
		public const string RmiName_Send_KillAssistInfo = "";
		public const string RmiName_Res_Occupy_BombAttack = "";
		public const string RmiName_Send_Occupy_BombAttack = "";
        public const string RmiName_Cheat_ResCheatCommand = "";
        public const string RmiName_Send_UpdateCostDataList = "";
		public const string RmiName_Send_UpdateItemDataList = "";
		
		/// <summary>
		/// The item-handling names here are all Res_ constants. Only the prefix and feature word in
		/// each identifier tell one group from the next; the compiler imposes no grouping.
		/// </summary>
		public const string RmiName_Res_EquipItem = "";
		public const string RmiName_Res_UnEquipItem = "";
		public const string RmiName_Res_ChangeItemQuickSlot = "";
		public const string RmiName_Res_SellItem = "";
		public const string RmiName_Res_MultiSellItem = "";
		public const string RmiName_Res_EnchantItem = "";
        public const string RmiName_Res_DecomposeItem = "";
        public const string RmiName_Res_BreakItemlimit = "";
        public const string RmiName_Res_PromotionItem = "";
        public const string RmiName_Res_IdentifyItem = "";
        public const string RmiName_Res_LockItemsInInventory = "";

		public const string RmiName_Res_ItemListInWarehouse = "";
		public const string RmiName_Res_MoveItem = "";
		public const string RmiName_Res_MoveItem_Stackable = "";
		public const string RmiName_Res_MultiMoveItem = "";
		
		public const string RmiName_Res_ExtandItemStorage = "";
		
		public const string RmiName_Res_MakeUniqueItem = "";
		public const string RmiName_Res_ChangeUniqueItemOption = "";
		
		public const string RmiName_Res_EnchantPlusItem = "";
		
		public const string RmiName_Res_EnterSingleGame = "";
		public const string RmiName_Send_EnterSingleGame = "";
		
		public const string RmiName_Send_StartSingleGame = "";
        public const string RmiName_Res_FinishSingleGame = "";

        public const string RmiName_Res_ClearSingleGame = "";
		public const string RmiName_Res_GiveUpSingleGame = "";
		public const string RmiName_Res_QuickClearSingleGame = "";
		public const string RmiName_Res_ResetSingleGameLimitStartCount = "";
		
		public const string RmiName_Res_DungeonRecodInfo = "";
		public const string RmiName_Send_DungeonClearInfos = "";
		
		/// <summary>
		/// Constants cannot be assigned after declaration. Any attempt to write to one, from inside
		/// or outside Proxy, is a compile error, so these values can be read from any thread
		/// without locking.
		/// </summary>
		public const string RmiName_Res_EquipRide = "";
		public const string RmiName_Res_UnEquipRide = "";
		public const string RmiName_Res_LoadRide = "";
		public const string RmiName_Res_UnLoadRide = "";
		public const string RmiName_Res_ActiveRide = "";
		public const string RmiName_Res_EvolutionRide = "";
		public const string RmiName_Res_EnchantRide = "";
		public const string RmiName_Res_GradeUpRideEssence = "";
		public const string RmiName_Res_GradeUpRideElement = "";
		
		public const string RmiName_Res_GetAchievementReward = "";
		
		public const string RmiName_Res_UseItem = "";
		
		public const string RmiName_Res_ChangeSkillQuickSlot = "";
		
		public const string RmiName_Res_SkillLevelUp = "";
		public const string RmiName_Res_ResetSkillLevel = "";
		
		public const string RmiName_Send_SkillQuickSlots = "";
		public const string RmiName_Send_ChangeEquipped = "";
		public const string RmiName_Send_EquippedRide = "";
		
		public const string RmiName_Send_UpdateExpAndLevel = "";
		
		public const string RmiName_Send_DropItemDatasFromMonsterKill_ToMe = "";
		public const string RmiName_Send_DropItemDatasFromMonsterKill_ToArea = "";
		
		/// <summary>
		/// The DeathMatch names mix Send_ and Res_ prefixes within one feature. The prefix belongs
		/// to each message name on its own, not to the group it sits in.
		/// </summary>
		public const string RmiName_Send_EnterDeathMatch = "";
		public const string RmiName_Send_EnterDeathMatch_AI = "";
		public const string RmiName_Send_DeathMatch_Result = "";
		public const string RmiName_Res_DeathMatchAIInfo = "";
		public const string RmiName_Send_DeathMatch_Progress_State = "";
		
		public const string RmiName_Res_UpdateChargedCosts = "";
		
		public const string RmiName_Send_UpdatePartyMemberDatas = "";
		
		public const string RmiName_Res_InviteToParty = "";
		public const string RmiName_Send_InviteToParty = "";
		public const string RmiName_Res_JoinToParty = "";
		public const string RmiName_Send_JoinToParty = "";
		public const string RmiName_Res_RefuseToParty = "";
		public const string RmiName_Send_RefuseToParty = "";
		public const string RmiName_Res_AcceptToParty = "";
		public const string RmiName_Res_LeaveFromParty = "";
		public const string RmiName_Res_TurnOverPartyOwner = "";
		public const string RmiName_Res_ExpelFromParty = "";
		
		public const string RmiName_Res_GetRecommendPartyHero = "";
		public const string RmiName_Res_FindPartyHeroByName = "";
		public const string RmiName_Res_GetRecommendParty = "";
		public const string RmiName_Res_GetRecommendPartyByComment = "";
		
		public const string RmiName_Res_PartySetting = "";
		public const string RmiName_Send_PartySettingData = "";
		
		public const string RmiName_Send_SyncPartyMember = "";
		
		public const string RmiName_Send_EliteDungeonEnterAsk = "";
		public const string RmiName_Send_EliteDungeonAnswer = "";
		public const string RmiName_Send_EliteDungeonCancel = "";
		public const string RmiName_Send_EnterEliteDungeon = "";
		public const string RmiName_Send_EliteDungeonResult = "";
		
		public const string RmiName_Send_EliteDungeonMatchingCancel = "";
		
		public const string RmiName_Send_EliteDungeon_Progress_State = "";
		public const string RmiName_Send_EliteDungeon_WaveInfo = "";
		
		public const string RmiName_Send_EnterEventDungeon = "";
		public const string RmiName_Send_EventDungeonResult = "";
		
		public const string RmiName_Send_EventDungeon_Progress_State = "";
		public const string RmiName_Send_EventDungeon_WaveInfo = "";
		
		public const string RmiName_Res_GetHeroTitleList = "";
		public const string RmiName_Send_HeroTitleList = "";
		public const string RmiName_Res_SelectTitle = "";
		public const string RmiName_Send_SelectTitle = "";
		
		public const string RmiName_Res_GetRecommendFriendInfo = "";
		public const string RmiName_Res_SendFriendRequest = "";
		public const string RmiName_Res_AcceptFriendRequest = "";
		public const string RmiName_Res_DeclineFriendRequest = "";
		public const string RmiName_Res_DeleteFriend = "";
		public const string RmiName_Res_ClearIsNewFromFriend = "";
		public const string RmiName_Res_SendFriendPoint = "";
		public const string RmiName_Res_SendAllFriendPoint = "";
		public const string RmiName_Send_ReceiveAbleFriendPoint = "";
		public const string RmiName_Res_FindFriendByName = "";
		public const string RmiName_Res_ReceiveFriendPoint = "";
		public const string RmiName_Res_ReceiveAllFriendPoint = "";
		
		public const string RmiName_Send_NewFriendInfo = "";
		public const string RmiName_Send_DeleteFriend = "";
		
		public const string RmiName_Res_ChallengeDungeonClearInfo = "";

        public const string RmiName_Send_RaidBoss_ChangePhase = "";
        public const string RmiName_Send_RaidBoss_Dragon_Howling = "";


		public const string RmiName_Res_MoveHeroPortal = "";
		
		public const string RmiName_Res_SetPassiveSkills = "";
		public const string RmiName_Send_UpdatePassiveSkills = "";
		public const string RmiName_Res_ResetPassiveSkills = "";
		public const string RmiName_Res_PassiveSkillLevelUp = "";
		public const string RmiName_Res_PurchasePassiveSkillPoint = "";
		
		/// <summary>
		/// The buff constants come in _ToME and _ToAREA pairs for each action. These identifiers
		/// are case-sensitive, so the capitalised suffixes here and the _ToMe/_ToArea spellings
		/// further down are distinct names and cannot be swapped for one another.
		/// </summary>
		public const string RmiName_Send_BuffList_ToME = "";
		public const string RmiName_Send_BuffList_ToAREA = "";
		public const string RmiName_Send_AddBuff_ToME = "";
		public const string RmiName_Send_AddBuff_ToAREA = "";
		public const string RmiName_Send_RemoveBuff_ToME = "";
		public const string RmiName_Send_RemoveBuff_ToAREA = "";
		public const string RmiName_Send_UpdateBuff_ToME = "";
		public const string RmiName_Send_UpdateBuff_ToAREA = "";
		
		public const string RmiName_Send_ResistBuff_ToCaster = "";
		
		public const string RmiName_Send_Damage_ToME = "";
		public const string RmiName_Send_Damage_ToAREA = "";
		public const string RmiName_Send_Heal_ToME = "";
		public const string RmiName_Send_Heal_ToAREA = "";

        public const string RmiName_Send_Unit_Feature = "";
        public const string RmiName_Send_Unit_KnockBack = "";
        public const string RmiName_Send_Unit_KnockBackDown = "";
        public const string RmiName_Send_Unit_Pull = "";
		
		/// <summary>
		/// These use the mixed-case _ToMe/_ToArea suffixes, unlike the buff-list group above. A
		/// caller must spell each identifier exactly as declared, or the reference will not
		/// compile.
		/// </summary>
		public const string RmiName_Send_Buff_Stat_Inc_ToMe = "";
        public const string RmiName_Send_Buff_Stat_Inc_ToArea = "";
        public const string RmiName_Send_Buff_Stat_Dec_ToMe = "";
        public const string RmiName_Send_Buff_Stat_Dec_ToArea = "";

        public const string RmiName_Send_Stat_Sync_ToArea = "";
        public const string RmiName_Send_Stat_Sync_ToMe = "";

        public const string RmiName_Send_Occupy_Update_Red_Unit = "";

		public const string RmiName_Send_Occupy_Sys_Role_Info = "";
		public const string RmiName_Res_Occupy_Role_Select = "";
		public const string RmiName_Send_Occupy_Role_Select = "";
		
		public const string RmiName_Send_Occupy_Progress_State = "";
		
		public const string RmiName_Send_Occupy_Leader_Set = "";
		public const string RmiName_Res_Occupy_Leader_Change = "";
		
		public const string RmiName_Res_Occupy_Leader_Require = "";
		public const string RmiName_Send_Occupy_Leader_Require_ToLeader = "";
		public const string RmiName_Res_Occupy_Leader_Require_Ans = "";
		public const string RmiName_Send_Occupy_Leader_Require_ToUser = "";
		
		public const string RmiName_Res_Occupy_Order = "";
		public const string RmiName_Send_Occupy_Order = "";
		
		public const string RmiName_Send_Gimmick_HitUpdate = "";
		
		public const string RmiName_Send_State_GimmickList = "";
		public const string RmiName_Send_Obj_StateUpdate = "";
		
		public const string RmiName_Res_Obj_Handling_Action = "";
		public const string RmiName_Send_Obj_Handling_Action = "";
		
		public const string RmiName_Send_Occupy_Result = "";
		
		public const string RmiName_Send_Occupy_PlayingInfo = "";
		public const string RmiName_Res_Occupy_PlayPoint = "";
		public const string RmiName_Send_Occupy_KillLog = "";

        public const string RmiName_Res_UseItem_MagicStone = "";
        public const string RmiName_Send_UseItem_MagicStone_ToAREA = "";

        public const string RmiName_Send_SystemMessage_PVP = "";
        public const string RmiName_Send_SystemMessage_RankerKill = "";

        public const string RmiName_Res_CityFlightStart = "";
        public const string RmiName_Send_CityFlightStart = "";
        public const string RmiName_Send_CityFlightFinished = "";
        public const string RmiName_Res_GetShopGoodsList = "";
        public const string RmiName_Res_PurchasShopGoods = "";
        public const string RmiName_Res_PurchasShopGoods_Cash = "";
        public const string RmiName_Res_GetShopMissionList = "";
        public const string RmiName_Res_ShopMissionAttend = "";
        public const string RmiName_Send_UpdateShopMissionList = "";
        public const string RmiName_Res_OpenedEvents = "";
        public const string RmiName_Send_OpenEvent = "";
        public const string RmiName_Res_GetShopGoodsListByIndex = "";

        public const string RmiName_Res_UseItem_QuickSlot = "";

        public const string RmiName_Res_MoveZone = "";
        public const string RmiName_Res_GetMailList = "";
        public const string RmiName_Res_ReceiveMail = "";
        public const string RmiName_Res_ReceiveMail_All = "";
        public const string RmiName_Send_NewMailInfo = "";
        public const string RmiName_Res_GetServerMailList = "";
        public const string RmiName_Res_ReceiveServerMail = "";
        public const string RmiName_Res_ReceiveServerMail_All = "";
        public const string RmiName_Send_NewServerMailInfo = "";
        public const string RmiName_Res_RevivalHero = "";
        public const string RmiName_Sync_RevivalHero = "";

        public const string RmiName_Draw_Circle = "";
		public const string RmiName_Draw_Arc = "";
		public const string RmiName_Draw_Rectangle = "";

        public const string RmiName_Res_AllianceInfo = "";
        public const string RmiName_Res_GetAllianceRankDataList = "";
        public const string RmiName_Res_GetMyAllianceRankData = "";

        public const string RmiName_Sync_UseSecondSkillGauge = "";

        public const string RmiName_Send_SystemMsgInfo = "";
        public const string RmiName_Send_CurHP_Sync_ToArea = "";
        public const string RmiName_Send_RaidBossInfo = "";
        public const string RmiName_Send_RaidBossClearInfo = "";
        public const string RmiName_Send_RaidBossClearInfo_UnionRaidType = "";
        public const string RmiName_Send_UnionRaidBossClearInfo = "";

        public const string RmiName_Draw_Point = "";
        public const string RmiName_Res_WingList = "";
        public const string RmiName_Send_WingList = "";
        public const string RmiName_Res_EnchantWing = "";
        public const string RmiName_Res_PromotionWing = "";

        public const string RmiName_Res_EquipWing = "";
        public const string RmiName_Res_UnEquipWing = "";
        public const string RmiName_Send_SyncEquippedWing = "";

        public const string RmiName_Res_GetTimeSlotDatas = "";
        public const string RmiName_Res_SetItemInTimeSlot = "";
        public const string RmiName_Res_OpenTimeSlot = "";
        public const string RmiName_Res_ExtandTimeSlot = "";

        public const string RmiName_Res_GetCostumeList = "";
        public const string RmiName_Send_CostumeList = "";
        public const string RmiName_Res_ActiveCostume = "";
        public const string RmiName_Res_EnchantCostume = "";
        public const string RmiName_Res_EquipCostume = "";
        public const string RmiName_Res_UnEquipCostume = "";
        public const string RmiName_Send_EquippedCostume = "";
        public const string RmiName_Send_UpdateCostNItemDatas = "";
        public const string RmiName_Res_BlockedHeroes = "";
        public const string RmiName_Res_BlockHero = "";
        public const string RmiName_Send_BlockHero = "";

        public const string RmiName_Res_GetConnectDatas = "";

        public const string RmiName_Res_GetFairyList = "";
        public const string RmiName_Res_ActiveFairy = "";
        public const string RmiName_Res_EquipFairy = "";
        public const string RmiName_Res_UnEquipFairy = "";
        public const string RmiName_Res_FeedFairy = "";
        public const string RmiName_Res_EnchantFairy = "";
        public const string RmiName_Res_EvolutionFairy = "";
        public const string RmiName_Send_EquippedFairy = "";
        public const string RmiName_Send_Fairy_StartSkill = "";
        public const string RmiName_Send_SyncEnchantEvolutionFairy = "";

        public const string RmiName_Send_Mob_SetDirection = "";

        public const string RmiName_Res_AgentDatas = "";
        public const string RmiName_Res_StartAgent = "";
        public const string RmiName_Res_RewardAgent = "";

        public const string RmiName_Send_EnterArena = "";
        public const string RmiName_Send_Arena_Progress_State = "";
        public const string RmiName_Send_ArenaScore = "";
        public const string RmiName_Send_Arena_Result = "";
        public const string RmiName_Send_Arena_PlayingInfo = "";
        public const string RmiName_Send_Arena_ConnectState = "";

        public const string RmiName_Res_SuccessionItem = "";
        public const string RmiName_Res_SuccessionExtraItem = "";

        public const string RmiName_Res_BossEvents = "";
        public const string RmiName_Send_BossEvent = "";
        public const string RmiName_Send_BossEventMsgNotify = "";
        public const string RmiName_Send_ReConnectionSuccessful = "";
        
        public const string RmiName_Send_InfoOfDynamicChannelZones = "";

        /// <summary>
        /// Every Sync_HeroSyncData constant shares one stem and differs only in its tail, such as
        /// MoveStart, Move or MoveStop. Adding a step means a new constant with that stem, not a
        /// change to an existing one.
        /// </summary>
        public const string RmiName_Sync_HeroSyncData_Prepare = "";
        public const string RmiName_Sync_HeroSyncData_MoveStart = "";
        public const string RmiName_Sync_HeroSyncData_Move = "";
        public const string RmiName_Sync_HeroSyncData_MoveStop = "";
        
        public const string RmiName_Sync_HeroSyncData_JumpStart = "";
        public const string RmiName_Sync_HeroSyncData_JumpStop = "";
        
        public const string RmiName_Sync_HeroSyncData_ApproachStart = "";
        public const string RmiName_Sync_HeroSyncData_ApproachConvertDash = "";
        public const string RmiName_Sync_HeroSyncData_ApproachStop = "";
        
        public const string RmiName_Sync_HeroSyncData_ChangedStance_BattleToNormal = "";

        public const string RmiName_Sync_HeroSyncData_SpecialMoveStart = "";
        public const string RmiName_Sync_HeroSyncData_SpecialMoveStop = "";
        public const string RmiName_Sync_HeroSyncData_SpecialMoveStopAndMove = "";

        public const string RmiName_Sync_HeroSyncData_InteractionResearch = "";
        public const string RmiName_Sync_HeroSyncData_InteractionDestroy = "";
        public const string RmiName_Sync_HeroSyncData_InteractionMount = "";
        public const string RmiName_Sync_HeroSyncData_InteractionFinish = "";

        public const string RmiName_Res_Megaphone = "";

        public const string RmiName_Res_RaidBossMyHeroDamage = "";

        public const string RmiName_Send_UpdateMatchingRule = "";
        public const string RmiName_Send_MatchingEnterFail = "";

        public const string RmiName_Res_RemoteHeroInfo = "";

        /// <summary>
        /// The HeroSkillStartData names list each combination of AniIndex, Direction and StackCnt
        /// as its own constant, plus Full, Simple and a separate Failed name. A new combination
        /// needs its own declaration, since nothing here builds names from parts.
        /// </summary>
        public const string RmiName_Sync_HeroSkillStartData_Full = "";
        public const string RmiName_Sync_HeroSkillStartData_AniIndex = "";
        public const string RmiName_Sync_HeroSkillStartData_Direction = "";
        public const string RmiName_Sync_HeroSkillStartData_StackCnt = "";
        public const string RmiName_Sync_HeroSkillStartData_AniIndex_Direction = "";
        public const string RmiName_Sync_HeroSkillStartData_AniIndex_StackCnt = "";
        public const string RmiName_Sync_HeroSkillStartData_Direction_StackCnt = "";
        public const string RmiName_Sync_HeroSkillStartData_Simple = "";
        public const string RmiName_Sync_HeroSkillStart_Failed = "";

        /// <summary>
        /// The DamagedData names differ only in the suffix Base, AttackID, Buff or Full. As with
        /// the names above, each is an independent constant with no link to the others beyond the
        /// shared stem.
        /// </summary>
        public const string RmiName_Send_Unit_DamagedData_Base = "";
        public const string RmiName_Send_Unit_DamagedData_AttackID = "";
        public const string RmiName_Send_Unit_DamagedData_Buff = "";
        public const string RmiName_Send_Unit_DamagedData_Full = "";

        public const string RmiName_Send_ResOtherCharacterLocationInfo = "";

        public const string RmiName_Res_GetMyGuildInfo = "";
        public const string RmiName_Res_GetRecommendGuildList = "";
        public const string RmiName_Res_SearchGuild = "";
        public const string RmiName_Res_GetMyGuildMemberList = "";
        public const string RmiName_Res_GetMyGuildApplicantList = "";

        public const string RmiName_Res_CreateGuild = "";
        public const string RmiName_Res_JoinToGuild = "";
        public const string RmiName_Res_CancelGuildApply = "";
        public const string RmiName_Res_AcceptGuildApplication = "";
        public const string RmiName_Res_DeclineGuildApplication = "";
        public const string RmiName_Res_AllDeclineGuildApplication = "";
        public const string RmiName_Res_LeaveGuild = "";
        public const string RmiName_Res_ExpelGuildMember = "";
        public const string RmiName_Res_DisbandGuild = "";

        public const string RmiName_Res_ChangeGuildNotice = "";
        public const string RmiName_Res_ChangeGuildInfomation = "";
        public const string RmiName_Res_TurnOverGuildMaster = "";
        public const string RmiName_Res_ChangeGuildAdmin = "";

        public const string RmiName_Send_UpdateGuildData = "";

        public const string RmiName_Res_GetMyGuildNewsList = "";

        public const string RmiName_Res_GetActivedGuildSkill = "";
        public const string RmiName_Res_ActiveGuildSkill = "";
        public const string RmiName_Res_GetMyGuildDonateInfo = "";

        public const string RmiName_Res_DonateGuild = "";
        public const string RmiName_Res_LevelUpGuild = "";
        public const string RmiName_Res_ChangeGuildEmblem = "";
        public const string RmiName_Sync_GuildSimpleData = "";

        public const string RmiName_Send_ChangeAllianceClasses = "";
        public const string RmiName_Send_BossEventEndMsg = "";
        public const string RmiName_Send_SyncGameOption = "";

        public const string RmiName_Send_OnOffEvent = "";

        public const string RmiName_Res_GetEventMissionInfo = "";
        public const string RmiName_Res_GetEventMissionReward = "";
        public const string RmiName_Send_UpdateEventMissionSyncDataList = "";
        public const string RmiName_Res_GetEventHotTimeBuffInfo = "";

        public const string RmiName_Res_GetEventOfflineReward = "";
        public const string RmiName_Res_ReceiveEventOfflineReward = "";
        public const string RmiName_Res_UseChangeCustomizingItem = "";

        public const string RmiName_Res_GetEventAttendInfos = "";
        public const string RmiName_Res_ReceiveEventAttendReward = "";

        public const string RmiName_Res_GetEventConnectedTimeInfo = "";
        public const string RmiName_Res_ReceiveConnectedTimeReward = "";

        public const string RmiName_Send_ModePauseState = "";

        public const string RmiName_Res_DeathMatch_MyInfo = "";
        public const string RmiName_Res_DeathMatch_RankPage = "";
        public const string RmiName_Res_DeathMatch_SearchStep = "";

        public const string RmiName_Res_TOC_MyInfo = "";
        public const string RmiName_Res_TOC_RankPage = "";

        public const string RmiName_Cheat_ResChangeStats = "";
        public const string RmiName_Res_ClosiongContentsDatas = "";

        public const string RmiName_Send_ExpelErrorCode = "";

        public const string RmiName_Res_GetAchievementList_OneDay = "";

        /// <summary>
        /// The matching names pair Res_ and Send_ forms for several actions, for example
        /// MatchingGroup_Create. Both members of a pair must stay declared if code elsewhere refers
        /// to both.
        /// </summary>
        public const string RmiName_Res_MatchingGroup_Create = "";
        public const string RmiName_Send_MatchingGroup_Create = "";
        public const string RmiName_Send_MatchingGroup_CreateInfo = "";
        public const string RmiName_Res_MatchingGroup_Create_Inquire = "";
        public const string RmiName_Send_MatchingGroup_Info = "";
        public const string RmiName_Send_MatchedGame_Start_Inquire = "";
        public const string RmiName_Res_MatchedGame_Start_Accept = "";
        public const string RmiName_Res_Matching_Cancel = "";

        public const string RmiName_Send_MatchingRoomList = "";
        public const string RmiName_Res_MatchingRoomList = "";
        public const string RmiName_Send_Matching_Cancel = "";
        public const string RmiName_Send_MatchingRemovedRoom = "";
        public const string RmiName_Res_MatchingGroup_Info = "";
        public const string RmiName_Res_AllMatching_Cancel = "";
        public const string RmiName_Send_AllMatching_Cancel = "";
        public const string RmiName_Send_Matching_Cancel_InMatchingRoom = "";

        public const string RmiName_Res_GetRemainTimeFromDailyResetTime = "";
        public const string RmiName_Res_CheckShopMissionRewardable = "";

        public const string RmiName_Res_MatchingRule = "";

        public const string RmiName_Send_CheckConnEvent = "";

        public const string RmiName_Res_TimeKey = "";
        public const string RmiName_Res_UnPaidRankRewards = "";
        public const string RmiName_Res_GetViewRankDatas = "";

        public const string RmiName_Res_Guild_Occupy_Info = "";
        public const string RmiName_Res_Guild_Occupy_MyRank = "";
        public const string RmiName_Res_Guild_Occupy_RankPage = "";

        public const string RmiName_Res_GetSaveChatList = "";

        public const string RmiName_Res_Guild_ContentsInfo = "";
        public const string RmiName_Res_Apply_Guild_Contents = "";
        public const string RmiName_Send_Apply_Guild_Contents = "";

        public const string RmiName_Res_EscapeEmergency = "";

        public const string RmiName_Res_GuildWar_MatchCount = "";
        public const string RmiName_Res_GuildWar_Enter = "";

        public const string RmiName_Res_GuildRankDatas = "";
        public const string RmiName_Res_GuildRankBattlePowerData = "";

        public const string RmiName_Send_Matching_Guild_Contents = "";

        public const string RmiName_Res_GetEventShopInfo = "";
        public const string RmiName_Res_PurchasEventShopGoods = "";
        public const string RmiName_Res_HollOfHeros = "";
        public const string RmiName_Res_ReceiveAwakenReward = "";
        public const string RmiName_Res_UseAwakenBonusExp = "";
        public const string RmiName_Send_AwakenInfo = "";

        public const string RmiName_Res_GuildRaidInfo = "";
        public const string RmiName_Send_GuildRaidInfo = "";

        public const string RmiName_Res_EscapeGuildTerritory = "";

        public const string RmiName_Res_UsurpTheGuildMaster = "";
        public const string RmiName_Send_GuildRaidMessage = "";

        public const string RmiName_Res_GetEventSpecial = "";
        public const string RmiName_Res_AttendEventSpecial = "";

        public const string RmiName_Res_ReserveGuildTerritoryEnter = "";
        public const string RmiName_Send_ReservedTerritoryEnter = "";
        public const string RmiName_Send_ShowGuidePopup = "";
        public const string RmiName_Res_UseChangeHeroNameItem = "";


        public const string RmiName_Res_GetSpellPatterns = "";
        public const string RmiName_Res_LockSpellPattern = "";
        public const string RmiName_Res_TurnSpellPatterns = "";
        public const string RmiName_Send_SpellPatternData = "";
        public const string RmiName_Res_ExchangedPieceItem = "";
        public const string RmiName_Res_GuildRaidBossInfo = "";
        public const string RmiName_Res_ForceSpawnGuildRaidBoss = "";

        public const string RmiName_Send_EnterGreatBattle = "";
        public const string RmiName_Sync_ModeState = "";

        public const string RmiName_Res_Jewel_Socket_Open = "";
        public const string RmiName_Res_Jewel_Insert_Socket = "";
        public const string RmiName_Res_Jewel_Item_extract = "";
        public const string RmiName_Res_Enchant_Jewel = "";
        public const string RmiName_Res_Jewel_Synthesis = "";
        public const string RmiName_Send_Unit_FactionChanged = "";

        public const string RmiName_Res_GreatBattle_Board = "";
        public const string RmiName_Res_GreatBattle_Result = "";

        public const string RmiName_Sync_GreateBattle_TargetKill = "";
        public const string RmiName_Sync_GreateBattle_BossDamage = "";

        public const string RmiName_Sync_ModeEnterCompleted = "";

        public const string RmiName_Send_MngNotice = "";

        public const string RmiName_Res_GetRankPerModeWinCountList = "";

        public const string RmiName_Res_Occupy_Board = "";

        public const string RmiName_Res_CollaboEvents = "";
        public const string RmiName_Res_DisplayItemInfo = "";
        public const string RmiName_Res_ChangeDisplayItem = "";
        public const string RmiName_Send_SyncChangeDisplayItem = "";
        public const string RmiName_Send_MapBuffNoticeMessage = "";

        public const string RmiName_Res_SubHeroDatas = "";
        public const string RmiName_Res_RevivalSubHero = "";

        public const string RmiName_Res_InfinityDungeonInfo = "";
        public const string RmiName_Res_Infinity_RankPage = "";
        public const string RmiName_Res_Infinity_UseFairySkill = "";
        public const string RmiName_Res_EnterSingleGame_Infinity = "";

        public const string RmiName_Res_GuildReName = "";
        public const string RmiName_Send_RefreshGuildinfo = "";
        public const string RmiName_Res_UseEmotion = "";
        public const string RmiName_Send_UsedEmotion = "";
        public const string RmiName_Res_SyncArena = "";

        public const string RmiName_Sync_StochasticSkills_NewTarget = "";
        public const string RmiName_Sync_HeroSkillNPassiveDatas = "";

        public const string RmiName_Res_UseItem_Ether = "";

        public const string RmiName_Res_ContentNavigationInfo = "";
        public const string RmiName_Res_Receive_ContentNavigation = "";

        public const string RmiName_Send_TriggerCommand_Teleport = "";
        public const string RmiName_Send_TriggerCommand_Door = "";
        public const string RmiName_Send_State_DoorList = "";

        public const string RmiName_Sync_StochasticSkillStart = "";
        public const string RmiName_Sync_ObjectPosData = "";

        public const string RmiName_Res_MapTeleport = "";
        public const string RmiName_Send_PartyRaidResult = "";
        public const string RmiName_Send_PartyRaid_CharBelong = "";

        public const string RmiName_Send_CostRevialCount = "";

        public const string RmiName_Res_UseItem_ResetSkillLevel = "";
        public const string RmiName_Send_DeathMatch_Last_Match_Step_Inquire = "";

        public const string RmiName_Res_Observer_GameRoomList = "";
        public const string RmiName_Res_Observer_EnterZone = "";

        public const string RmiName_Res_GetPParamVersion = "";

        public const string RmiName_Res_Unity_SkipPacketRecvTime = "";
        public const string RmiName_Send_MatchingRecruitInviteHero = "";
        public const string RmiName_Res_MatchingRecruitInviteHero = "";

        public const string RmiName_Send_ActiveAncientPower = "";
        public const string RmiName_Res_ExchangedPlusItem = "";
        public const string RmiName_Res_QuickClearSingleGame_Infinity = "";

        public const string RmiName_Send_UpdateChannelInfo = "";
        public const string RmiName_Res_ChannelMove = "";
        public const string RmiName_Res_ChannelInfo = "";
        public const string RmiName_Sync_ObjectHP = "";

        public const string RmiName_Res_HeroDuelInvite = "";
        public const string RmiName_Send_HeroDuelInvite = "";
        public const string RmiName_Res_HeroDuelInviteAccept = "";

        public const string RmiName_Send_HeroDuelStart = "";
        public const string RmiName_Send_HeroDuelEnd = "";
        public const string RmiName_Send_HeroDuel_Message = "";
        public const string RmiName_Res_GetAllianceMoveEvent = "";
        public const string RmiName_Send_AllianceMoveEvent = "";
        public const string RmiName_Res_AllianceMove = "";

        public const string RmiName_Res_GetEventProbControlInfo = "";
        public const string RmiName_Send_ChangeSecondClass = "";
        public const string RmiName_Res_ChangeSecondClass = "";

        public const string RmiName_Res_PassiveCardInfo = "";
        public const string RmiName_Res_PassiveCardActivation = "";
        public const string RmiName_Res_PassiveCardEnchant = "";
        public const string RmiName_Res_PassiveCardReset = "";
        public const string RmiName_Res_PassiveCardChange = "";
        public const string RmiName_Res_RestoreBeyondExpList = "";
        public const string RmiName_Res_RestoreBeyondExp = "";

        public const string RmiName_Res_Beyond_Level_RankPage = "";

        public const string RmiName_Res_GuildWarRankDatas = "";
        public const string RmiName_Res_WarMVPDatas = "";

        public const string RmiName_Res_DragonBlood_Synthesis = "";

        public const string RmiName_Res_GuildTributeInfo = "";
        public const string RmiName_Res_GuildTributeDonationPoint = "";

        public const string RmiName_Res_GuildRaidDungeonInfo = "";
        public const string RmiName_Res_GuildRaidDungeonOpen = "";
        public const string RmiName_Send_GuildRaidOpenInfo = "";
        public const string RmiName_Send_GuildDungeonRaidResult = "";
        public const string RmiName_Res_GuildRaidDungeonEnterEnableCheck = "";

        public const string RmiName_Res_ExtraExchangedItem = "";

        public const string RmiName_Res_CollectionInfo = "";
        public const string RmiName_Res_ApplyCollection = "";
        public const string RmiName_Send_CollectionInfo = "";

        public const string RmiName_Res_ExtraExchangePurchaseInfo = "";

        public const string RmiName_Res_QuickClearQuest = "";

        public const string RmiName_Res_OutlawField_Latest_Exchange_Point = "";
        public const string RmiName_Res_OutlawField_Time = "";
        public const string RmiName_Send_OutlawField_Time = "";
        public const string RmiName_Res_OutlawField_StayRemainTime = "";
        public const string RmiName_Send_OutlawField_StayRemainTime = "";
        public const string RmiName_Send_OutlawField_LeaveZone = "";
        public const string RmiName_Res_OutlawField_OutlawPoint = "";
        public const string RmiName_Send_OutlawField_OutlawPoint = "";

        public const string RmiName_Send_Outlaw_Message = "";
        public const string RmiName_Res_GetShopGoodsListOutlaw = "";
        public const string RmiName_Res_PurchasShopGoodsOutlaw = "";

        public const string RmiName_Res_OutlawField_Point_Exchanged_Item_Info = "";

        /// <summary>
        /// The Talisman names all sit under one stem followed by an action word. Removing one
        /// breaks compilation only for code compiled against this class after the removal;
        /// assemblies built earlier keep their inlined copy.
        /// </summary>
        public const string RmiName_Res_TalismanListInStorage = "";
        public const string RmiName_Res_TalismanMoveItem = "";
        public const string RmiName_Res_TalismanEnchant = "";
        public const string RmiName_Res_TalismanSuccession = "";
        public const string RmiName_Res_TalismanDecompose = "";
        public const string RmiName_Res_TalismanSell = "";
        public const string RmiName_Res_TalismanExtendStorage = "";
        public const string RmiName_Send_UpdateTalismanDataList = "";
        public const string RmiName_Res_TalismanLock = "";

        public const string RmiName_Res_GetEventPurchaseGoodsCumulate = "";
        public const string RmiName_Send_EventPurchaseGoodsCumulate = "";

        public const string RmiName_Res_GuildQuestList = "";
        public const string RmiName_Send_GuildQuestList = "";
        public const string RmiName_Res_GuildQuestRegist = "";
        public const string RmiName_Res_GuildQuestRetrieve = "";
        public const string RmiName_Res_GuildQuestCancel = "";
        public const string RmiName_Send_GuildQuest_Message = "";
        public const string RmiName_Send_GuildQuest_UpdateCostNItemDatas = "";
        public const string RmiName_Res_GuildQuestPointDistributeChange = "";

        public const string RmiName_Res_JumpingEvent = "";
        public const string RmiName_Res_GetEventJumpingInfo = "";

        public const string RmiName_Res_GuildActiveEnchantDatas = "";
        public const string RmiName_Res_GuildActiveEnchant = "";

        public const string RmiName_Res_GrowthItem = "";

        public const string RmiName_Send_SecondClassReset = "";

        public const string RmiName_Res_GetAdvertiseInfo = "";
        public const string RmiName_Res_GetAdvertiseChoiceInfo = "";
        public const string RmiName_Res_StartAdvertise = "";
        public const string RmiName_Res_EndAdvertise = "";
        public const string RmiName_Res_EndRestoreBeyondExpAdvertise = "";
        public const string RmiName_Res_AdvertiseSkipData = "";
        public const string RmiName_Send_AdvertiseSkipData = "";

        public const string RmiName_Res_ItemRandomOptionAllChange = "";
        public const string RmiName_Res_ItemRandomOptionSelectChange = "";

        public const string RmiName_Res_BPBonusAbilityIndex = "";

        public const string RmiName_Res_GetViewRankReward = "";

        public const string RmiName_Send_NonPVP_Info = "";
        public const string RmiName_Send_NonPVP_End_Postion_Info = "";
        public const string RmiName_Send_BPRankHeroEnterMsgNotify = "";
        public const string RmiName_Send_BPRankHeroKilledMsgNotify = "";
        public const string RmiName_Send_BPRankHeroBuffDeployMsgNotify = "";

        public const string RmiName_Res_RankerBuffList = "";
        public const string RmiName_Res_GetAllActiveRankerBuff = "";
        public const string RmiName_Res_DeployRankerBuff = "";

        public const string RmiName_Res_JewelleryBoxData = "";
        public const string RmiName_Res_JewelleryInsertBox = "";
        public const string RmiName_Res_JewelleryExtractBox = "";
        public const string RmiName_Res_JewelleryBoxSizeUp = "";
        public const string RmiName_Res_Confirmed_Enchant_Jewel = "";

        /// <summary>
        /// RmiName_First is declared like every other constant here and gets no special treatment
        /// from the shown code. Its position at the end of the list has no effect, since const
        /// declaration order is not observable.
        /// </summary>
        public const string RmiName_First = "";
	}
}
