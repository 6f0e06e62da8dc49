using Nettention.Proud;

namespace GameS2C
{
    // This shows scheme of S2C(Server-to-client) direction RMI stub.
    public partial class Stub : RmiStub
    {
        // string:RmiName of Res_CH_PayRoleInfo
        public const string RmiName_Res_CH_PayRoleInfo = "";
        // Send_PC_PurchaseShopGoods_Cash
        public const string RmiName_Send_PC_PurchaseShopGoods_Cash = "";
        // Send_CH_ChatState
        public const string RmiName_Send_CH_ChatState = "";
        // Res_CH_Use_Item_Coupon
        public const string RmiName_Res_CH_Use_Item_Coupon = "";
        // Res_CH_EventCouponInfo
        public const string RmiName_Res_CH_EventCouponInfo = "";
        // Res_QuestList
        public const string RmiName_Res_QuestList = "";
        // Res_QuestStart
        public const string RmiName_Res_QuestStart = "";
        // Res_QuestComplete
        public const string RmiName_Res_QuestComplete = "";
        // Res_QuestGiveUp
        public const string RmiName_Res_QuestGiveUp = "";
        // Send_QuestList
        public const string RmiName_Send_QuestList = "";
        // Res_QuestMoveZone
        public const string RmiName_Res_QuestMoveZone = "";
        // Res_QuestReturnZone
        public const string RmiName_Res_QuestReturnZone = "";
        // Res_Gimmick
        public const string RmiName_Res_Gimmick = "";
        // Res_QuestNPCTalk
        public const string RmiName_Res_QuestNPCTalk = "";
        // Res_QuestTutorial
        public const string RmiName_Res_QuestTutorial = "";
        // Res_EnterGame
        public const string RmiName_Res_EnterGame = "";
        // Res_LeaveZone
        public const string RmiName_Res_LeaveZone = "";
        // Send_EnterSector_HeroList
        public const string RmiName_Send_EnterSector_HeroList = "";
        // Send_LeaveSector_HeroList
        public const string RmiName_Send_LeaveSector_HeroList = "";
        // Send_Respawn_MonsterList
        public const string RmiName_Send_Respawn_MonsterList = "";
        // Send_EnterSector_MonsterList
        public const string RmiName_Send_EnterSector_MonsterList = "";
        // Send_LeaveSector_MonsterList
        public const string RmiName_Send_LeaveSector_MonsterList = "";
        // Send_Enter_Leave_Remain_Sector_MonsterList
        public const string RmiName_Send_Enter_Leave_Remain_Sector_MonsterList = "";
        // Sync_HeroSkillFinishData
        public const string RmiName_Sync_HeroSkillFinishData = "";
        // Sync_HeroSkillCoolTime
        public const string RmiName_Sync_HeroSkillCoolTime = "";
        // Send_Monster_State
        public const string RmiName_Send_Monster_State = "";
        // Send_Monster_Move
        public const string RmiName_Send_Monster_Move = "";
        // Send_Monster_ChangeTarget
        public const string RmiName_Send_Monster_ChangeTarget = "";
        // Send_Monster_Escape
        public const string RmiName_Send_Monster_Escape = "";
        // Send_Monster_Engage_Position_Server
        public const string RmiName_Send_Monster_Engage_Position_Server = "";
        // Send_Monster_StartSkill_Server
        public const string RmiName_Send_Monster_StartSkill_Server = "";
        // Send_Monster_UpdatePositionsSkill_Server
        public const string RmiName_Send_Monster_UpdatePositionsSkill_Server = "";
        // Send_Monster_UpdateTargetsSkill_Server
        public const string RmiName_Send_Monster_UpdateTargetsSkill_Server = "";
        // Send_Unit_Abnormal_State_Server
        public const string RmiName_Send_Unit_Abnormal_State_Server = "";
        // Send_Unit_Dead_Server
        public const string RmiName_Send_Unit_Dead_Server = "";
        // Send_Unit_Buff_Start
        public const string RmiName_Send_Unit_Buff_Start = "";
        // Send_Unit_Buff_End
        public const string RmiName_Send_Unit_Buff_End = "";
        // Send_ServerLoadComplete
        public const string RmiName_Send_ServerLoadComplete = "";
        // Res_CostDatas
        public const string RmiName_Res_CostDatas = "";
        // Res_ItemListInInventory
        public const string RmiName_Res_ItemListInInventory = "";
        // Send_ItemListInInventorySlice
        public const string RmiName_Send_ItemListInInventorySlice = "";
        // Res_GetPartyInfo
        public const string RmiName_Res_GetPartyInfo = "";
        // Res_GetAchievementList
        public const string RmiName_Res_GetAchievementList = "";
        // Send_UpdateAchievementList
        public const string RmiName_Send_UpdateAchievementList = "";
        // Res_GetFriendInfo
        public const string RmiName_Res_GetFriendInfo = "";
        // Res_DungeonClearInfos
        public const string RmiName_Res_DungeonClearInfos = "";
        // Res_GetMailInfoList
        public const string RmiName_Res_GetMailInfoList = "";
        // Res_RideList
        public const string RmiName_Res_RideList = "";
        // Send_UpdateRideList
        public const string RmiName_Send_UpdateRideList = "";
        // Send_ModeStart
        public const string RmiName_Send_ModeStart = "";
        // Send_ModeEnd
        public const string RmiName_Send_ModeEnd = "";
        // Send_ModeCurrentState
        public const string RmiName_Send_ModeCurrentState = "";
        // Send_ModeReturnToZone
        public const string RmiName_Send_ModeReturnToZone = "";
        // Res_RVR
        public const string RmiName_Res_RVR = "";
        // Res_CancelRVR
        public const string RmiName_Res_CancelRVR = "";
        // Send_EnterOccupy
        public const string RmiName_Send_EnterOccupy = "";
        // Send_MatchingState
        public const string RmiName_Send_MatchingState = "";
        // Send_OccupyReqCnt
        public const string RmiName_Send_OccupyReqCnt = "";
        // Send_DragonBloodPoint
        public const string RmiName_Send_DragonBloodPoint = "";
        // Res_RVR_PlayingResult
        public const string RmiName_Res_RVR_PlayingResult = "";
        // Send_KillAssistInfo
        public const string RmiName_Send_KillAssistInfo = "";
        // Res_Occupy_BombAttack
        public const string RmiName_Res_Occupy_BombAttack = "";
        // Send_Occupy_BombAttack
        public const string RmiName_Send_Occupy_BombAttack = "";
        // string:RmiName of Cheat_ResCheatCommand
        public const string RmiName_Cheat_ResCheatCommand = "";
        // Send_UpdateCostDataList
        public const string RmiName_Send_UpdateCostDataList = "";
        // Send_UpdateItemDataList
        public const string RmiName_Send_UpdateItemDataList = "";
        // Res_EquipItem
        public const string RmiName_Res_EquipItem = "";
        // Res_UnEquipItem
        public const string RmiName_Res_UnEquipItem = "";
        // Res_ChangeItemQuickSlot
        public const string RmiName_Res_ChangeItemQuickSlot = "";
        // Res_SellItem
        public const string RmiName_Res_SellItem = "";
        // Res_MultiSellItem
        public const string RmiName_Res_MultiSellItem = "";
        // Res_EnchantItem
        public const string RmiName_Res_EnchantItem = "";
        // Res_DecomposeItem
        public const string RmiName_Res_DecomposeItem = "";
        // Res_BreakItemlimit
        public const string RmiName_Res_BreakItemlimit = "";
        // Res_PromotionItem
        public const string RmiName_Res_PromotionItem = "";
        // Res_IdentifyItem
        public const string RmiName_Res_IdentifyItem = "";
        // Res_LockItemsInInventory
        public const string RmiName_Res_LockItemsInInventory = "";
        // Res_ItemListInWarehouse
        public const string RmiName_Res_ItemListInWarehouse = "";
        // Res_MoveItem
        public const string RmiName_Res_MoveItem = "";
        // Res_MoveItem_Stackable
        public const string RmiName_Res_MoveItem_Stackable = "";
        // Res_MultiMoveItem
        public const string RmiName_Res_MultiMoveItem = "";
        // Res_ExtandItemStorage
        public const string RmiName_Res_ExtandItemStorage = "";
        // Res_MakeUniqueItem
        public const string RmiName_Res_MakeUniqueItem = "";
        // Res_ChangeUniqueItemOption
        public const string RmiName_Res_ChangeUniqueItemOption = "";
        // Res_EnchantPlusItem
        public const string RmiName_Res_EnchantPlusItem = "";
        // Res_EnterSingleGame
        public const string RmiName_Res_EnterSingleGame = "";
        // Send_EnterSingleGame
        public const string RmiName_Send_EnterSingleGame = "";
        // Send_StartSingleGame
        public const string RmiName_Send_StartSingleGame = "";
        // Res_FinishSingleGame
        public const string RmiName_Res_FinishSingleGame = "";
        // Res_ClearSingleGame
        public const string RmiName_Res_ClearSingleGame = "";
        // Res_GiveUpSingleGame
        public const string RmiName_Res_GiveUpSingleGame = "";
        // Res_QuickClearSingleGame
        public const string RmiName_Res_QuickClearSingleGame = "";
        // Res_ResetSingleGameLimitStartCount
        public const string RmiName_Res_ResetSingleGameLimitStartCount = "";
        // Res_DungeonRecodInfo
        public const string RmiName_Res_DungeonRecodInfo = "";
        // Send_DungeonClearInfos
        public const string RmiName_Send_DungeonClearInfos = "";
        // Res_EquipRide
        public const string RmiName_Res_EquipRide = "";
        // Res_UnEquipRide
        public const string RmiName_Res_UnEquipRide = "";
        // Res_LoadRide
        public const string RmiName_Res_LoadRide = "";
        // Res_UnLoadRide
        public const string RmiName_Res_UnLoadRide = "";
        // Res_ActiveRide
        public const string RmiName_Res_ActiveRide = "";
        // Res_EvolutionRide
        public const string RmiName_Res_EvolutionRide = "";
        // Res_EnchantRide
        public const string RmiName_Res_EnchantRide = "";
        // Res_GradeUpRideEssence
        public const string RmiName_Res_GradeUpRideEssence = "";
        // Res_GradeUpRideElement
        public const string RmiName_Res_GradeUpRideElement = "";
        // Res_GetAchievementReward
        public const string RmiName_Res_GetAchievementReward = "";
        // Res_UseItem
        public const string RmiName_Res_UseItem = "";
        // Res_ChangeSkillQuickSlot
        public const string RmiName_Res_ChangeSkillQuickSlot = "";
        // Res_SkillLevelUp
        public const string RmiName_Res_SkillLevelUp = "";
        // Res_ResetSkillLevel
        public const string RmiName_Res_ResetSkillLevel = "";
        // Send_SkillQuickSlots
        public const string RmiName_Send_SkillQuickSlots = "";
        // Send_ChangeEquipped
        public const string RmiName_Send_ChangeEquipped = "";
        // Send_EquippedRide
        public const string RmiName_Send_EquippedRide = "";
        // Send_UpdateExpAndLevel
        public const string RmiName_Send_UpdateExpAndLevel = "";
        // Send_DropItemDatasFromMonsterKill_ToMe
        public const string RmiName_Send_DropItemDatasFromMonsterKill_ToMe = "";
        // Send_DropItemDatasFromMonsterKill_ToArea
        public const string RmiName_Send_DropItemDatasFromMonsterKill_ToArea = "";
        // Send_EnterDeathMatch
        public const string RmiName_Send_EnterDeathMatch = "";
        // Send_EnterDeathMatch_AI
        public const string RmiName_Send_EnterDeathMatch_AI = "";
        // Send_DeathMatch_Result
        public const string RmiName_Send_DeathMatch_Result = "";
        // Res_DeathMatchAIInfo
        public const string RmiName_Res_DeathMatchAIInfo = "";
        // Send_DeathMatch_Progress_State
        public const string RmiName_Send_DeathMatch_Progress_State = "";
        // Res_UpdateChargedCosts
        public const string RmiName_Res_UpdateChargedCosts = "";
        // Send_UpdatePartyMemberDatas
        public const string RmiName_Send_UpdatePartyMemberDatas = "";
        // Res_InviteToParty
        public const string RmiName_Res_InviteToParty = "";
        // Send_InviteToParty
        public const string RmiName_Send_InviteToParty = "";
        // Res_JoinToParty
        public const string RmiName_Res_JoinToParty = "";
        // Send_JoinToParty
        public const string RmiName_Send_JoinToParty = "";
        // Res_RefuseToParty
        public const string RmiName_Res_RefuseToParty = "";
        // Send_RefuseToParty
        public const string RmiName_Send_RefuseToParty = "";
        // Res_AcceptToParty
        public const string RmiName_Res_AcceptToParty = "";
        // Res_LeaveFromParty
        public const string RmiName_Res_LeaveFromParty = "";
        // Res_TurnOverPartyOwner
        public const string RmiName_Res_TurnOverPartyOwner = "";
        // Res_ExpelFromParty
        public const string RmiName_Res_ExpelFromParty = "";
        // Res_GetRecommendPartyHero
        public const string RmiName_Res_GetRecommendPartyHero = "";
        // Res_FindPartyHeroByName
        public const string RmiName_Res_FindPartyHeroByName = "";
        // Res_GetRecommendParty
        public const string RmiName_Res_GetRecommendParty = "";
        // Res_GetRecommendPartyByComment
        public const string RmiName_Res_GetRecommendPartyByComment = "";
        // Res_PartySetting
        public const string RmiName_Res_PartySetting = "";
        // Send_PartySettingData
        public const string RmiName_Send_PartySettingData = "";
        // Send_SyncPartyMember
        public const string RmiName_Send_SyncPartyMember = "";
        // Send_EliteDungeonEnterAsk
        public const string RmiName_Send_EliteDungeonEnterAsk = "";
        // Send_EliteDungeonAnswer
        public const string RmiName_Send_EliteDungeonAnswer = "";
        // Send_EliteDungeonCancel
        public const string RmiName_Send_EliteDungeonCancel = "";
        // Send_EnterEliteDungeon
        public const string RmiName_Send_EnterEliteDungeon = "";
        // Send_EliteDungeonResult
        public const string RmiName_Send_EliteDungeonResult = "";
        // Send_EliteDungeonMatchingCancel
        public const string RmiName_Send_EliteDungeonMatchingCancel = "";
        // Send_EliteDungeon_Progress_State
        public const string RmiName_Send_EliteDungeon_Progress_State = "";
        // Send_EliteDungeon_WaveInfo
        public const string RmiName_Send_EliteDungeon_WaveInfo = "";
        // Send_EnterEventDungeon
        public const string RmiName_Send_EnterEventDungeon = "";
        // Send_EventDungeonResult
        public const string RmiName_Send_EventDungeonResult = "";
        // Send_EventDungeon_Progress_State
        public const string RmiName_Send_EventDungeon_Progress_State = "";
        // Send_EventDungeon_WaveInfo
        public const string RmiName_Send_EventDungeon_WaveInfo = "";
        // Res_GetHeroTitleList
        public const string RmiName_Res_GetHeroTitleList = "";
        // Send_HeroTitleList
        public const string RmiName_Send_HeroTitleList = "";
        // Res_SelectTitle
        public const string RmiName_Res_SelectTitle = "";
        // Send_SelectTitle
        public const string RmiName_Send_SelectTitle = "";
        // Res_GetRecommendFriendInfo
        public const string RmiName_Res_GetRecommendFriendInfo = "";
        // Res_SendFriendRequest
        public const string RmiName_Res_SendFriendRequest = "";
        // Res_AcceptFriendRequest
        public const string RmiName_Res_AcceptFriendRequest = "";
        // Res_DeclineFriendRequest
        public const string RmiName_Res_DeclineFriendRequest = "";
        // Res_DeleteFriend
        public const string RmiName_Res_DeleteFriend = "";
        // Res_ClearIsNewFromFriend
        public const string RmiName_Res_ClearIsNewFromFriend = "";
        // Res_SendFriendPoint
        public const string RmiName_Res_SendFriendPoint = "";
        // Res_SendAllFriendPoint
        public const string RmiName_Res_SendAllFriendPoint = "";
        // Send_ReceiveAbleFriendPoint
        public const string RmiName_Send_ReceiveAbleFriendPoint = "";
        // Res_FindFriendByName
        public const string RmiName_Res_FindFriendByName = "";
        // Res_ReceiveFriendPoint
        public const string RmiName_Res_ReceiveFriendPoint = "";
        // Res_ReceiveAllFriendPoint
        public const string RmiName_Res_ReceiveAllFriendPoint = "";
        // Send_NewFriendInfo
        public const string RmiName_Send_NewFriendInfo = "";
        // Send_DeleteFriend
        public const string RmiName_Send_DeleteFriend = "";
        // Res_ChallengeDungeonClearInfo
        public const string RmiName_Res_ChallengeDungeonClearInfo = "";
        // Send_RaidBoss_ChangePhase
        public const string RmiName_Send_RaidBoss_ChangePhase = "";
        // Send_RaidBoss_Dragon_Howling
        public const string RmiName_Send_RaidBoss_Dragon_Howling = "";
        // Res_MoveHeroPortal
        public const string RmiName_Res_MoveHeroPortal = "";
        // Res_SetPassiveSkills
        public const string RmiName_Res_SetPassiveSkills = "";
        // Send_UpdatePassiveSkills
        public const string RmiName_Send_UpdatePassiveSkills = "";
        // Res_ResetPassiveSkills
        public const string RmiName_Res_ResetPassiveSkills = "";
        // Res_PassiveSkillLevelUp
        public const string RmiName_Res_PassiveSkillLevelUp = "";
        // Res_PurchasePassiveSkillPoint
        public const string RmiName_Res_PurchasePassiveSkillPoint = "";
        // Send_BuffList_ToME
        public const string RmiName_Send_BuffList_ToME = "";
        // Send_BuffList_ToAREA
        public const string RmiName_Send_BuffList_ToAREA = "";
        // Send_AddBuff_ToME
        public const string RmiName_Send_AddBuff_ToME = "";
        // Send_AddBuff_ToAREA
        public const string RmiName_Send_AddBuff_ToAREA = "";
        // Send_RemoveBuff_ToME
        public const string RmiName_Send_RemoveBuff_ToME = "";
        // Send_RemoveBuff_ToAREA
        public const string RmiName_Send_RemoveBuff_ToAREA = "";
        // Send_UpdateBuff_ToME
        public const string RmiName_Send_UpdateBuff_ToME = "";
        // Send_UpdateBuff_ToAREA
        public const string RmiName_Send_UpdateBuff_ToAREA = "";
        // Send_ResistBuff_ToCaster
        public const string RmiName_Send_ResistBuff_ToCaster = "";
        // Send_Damage_ToME
        public const string RmiName_Send_Damage_ToME = "";
        // Send_Damage_ToAREA
        public const string RmiName_Send_Damage_ToAREA = "";
        // Send_Heal_ToME
        public const string RmiName_Send_Heal_ToME = "";
        // Send_Heal_ToAREA
        public const string RmiName_Send_Heal_ToAREA = "";
        // Send_Unit_Feature
        public const string RmiName_Send_Unit_Feature = "";
        // Send_Unit_KnockBack
        public const string RmiName_Send_Unit_KnockBack = "";
        // Send_Unit_KnockBackDown
        public const string RmiName_Send_Unit_KnockBackDown = "";
        // Send_Unit_Pull
        public const string RmiName_Send_Unit_Pull = "";
        // Send_Buff_Stat_Inc_ToMe
        public const string RmiName_Send_Buff_Stat_Inc_ToMe = "";
        // Send_Buff_Stat_Inc_ToArea
        public const string RmiName_Send_Buff_Stat_Inc_ToArea = "";
        // Send_Buff_Stat_Dec_ToMe
        public const string RmiName_Send_Buff_Stat_Dec_ToMe = "";
        // Send_Buff_Stat_Dec_ToArea
        public const string RmiName_Send_Buff_Stat_Dec_ToArea = "";
        // Send_Stat_Sync_ToArea
        public const string RmiName_Send_Stat_Sync_ToArea = "";
        // Send_Stat_Sync_ToMe
        public const string RmiName_Send_Stat_Sync_ToMe = "";
        // Send_Occupy_Update_Red_Unit
        public const string RmiName_Send_Occupy_Update_Red_Unit = "";
        // Send_Occupy_Sys_Role_Info
        public const string RmiName_Send_Occupy_Sys_Role_Info = "";
        // Res_Occupy_Role_Select
        public const string RmiName_Res_Occupy_Role_Select = "";
        // Send_Occupy_Role_Select
        public const string RmiName_Send_Occupy_Role_Select = "";
        // Send_Occupy_Progress_State
        public const string RmiName_Send_Occupy_Progress_State = "";
        // Send_Occupy_Leader_Set
        public const string RmiName_Send_Occupy_Leader_Set = "";
        // Res_Occupy_Leader_Change
        public const string RmiName_Res_Occupy_Leader_Change = "";
        // Res_Occupy_Leader_Require
        public const string RmiName_Res_Occupy_Leader_Require = "";
        // Send_Occupy_Leader_Require_ToLeader
        public const string RmiName_Send_Occupy_Leader_Require_ToLeader = "";
        // Res_Occupy_Leader_Require_Ans
        public const string RmiName_Res_Occupy_Leader_Require_Ans = "";
        // Send_Occupy_Leader_Require_ToUser
        public const string RmiName_Send_Occupy_Leader_Require_ToUser = "";
        // Res_Occupy_Order
        public const string RmiName_Res_Occupy_Order = "";
        // Send_Occupy_Order
        public const string RmiName_Send_Occupy_Order = "";
        // Send_Gimmick_HitUpdate
        public const string RmiName_Send_Gimmick_HitUpdate = "";
        // Send_State_GimmickList
        public const string RmiName_Send_State_GimmickList = "";
        // Send_Obj_StateUpdate
        public const string RmiName_Send_Obj_StateUpdate = "";
        // Res_Obj_Handling_Action
        public const string RmiName_Res_Obj_Handling_Action = "";
        // Send_Obj_Handling_Action
        public const string RmiName_Send_Obj_Handling_Action = "";
        // Send_Occupy_Result
        public const string RmiName_Send_Occupy_Result = "";
        // Send_Occupy_PlayingInfo
        public const string RmiName_Send_Occupy_PlayingInfo = "";
        // Res_Occupy_PlayPoint
        public const string RmiName_Res_Occupy_PlayPoint = "";
        // Send_Occupy_KillLog
        public const string RmiName_Send_Occupy_KillLog = "";
        // Res_UseItem_MagicStone
        public const string RmiName_Res_UseItem_MagicStone = "";
        // Send_UseItem_MagicStone_ToAREA
        public const string RmiName_Send_UseItem_MagicStone_ToAREA = "";
        // Send_SystemMessage_PVP
        public const string RmiName_Send_SystemMessage_PVP = "";
        // Send_SystemMessage_RankerKill
        public const string RmiName_Send_SystemMessage_RankerKill = "";
        // Res_CityFlightStart
        public const string RmiName_Res_CityFlightStart = "";
        // Send_CityFlightStart
        public const string RmiName_Send_CityFlightStart = "";
        // Send_CityFlightFinished
        public const string RmiName_Send_CityFlightFinished = "";
        // Res_GetShopGoodsList
        public const string RmiName_Res_GetShopGoodsList = "";
        // Res_PurchasShopGoods
        public const string RmiName_Res_PurchasShopGoods = "";
        // Res_PurchasShopGoods_Cash
        public const string RmiName_Res_PurchasShopGoods_Cash = "";
        // Res_GetShopMissionList
        public const string RmiName_Res_GetShopMissionList = "";
        // Res_ShopMissionAttend
        public const string RmiName_Res_ShopMissionAttend = "";
        // Send_UpdateShopMissionList
        public const string RmiName_Send_UpdateShopMissionList = "";
        // Res_OpenedEvents
        public const string RmiName_Res_OpenedEvents = "";
        // Send_OpenEvent
        public const string RmiName_Send_OpenEvent = "";
        // Res_GetShopGoodsListByIndex
        public const string RmiName_Res_GetShopGoodsListByIndex = "";
        // Res_UseItem_QuickSlot
        public const string RmiName_Res_UseItem_QuickSlot = "";
        // Res_MoveZone
        public const string RmiName_Res_MoveZone = "";
        // Res_GetMailList
        public const string RmiName_Res_GetMailList = "";
        // Res_ReceiveMail
        public const string RmiName_Res_ReceiveMail = "";
        // Res_ReceiveMail_All
        public const string RmiName_Res_ReceiveMail_All = "";
        // Send_NewMailInfo
        public const string RmiName_Send_NewMailInfo = "";
        // Res_GetServerMailList
        public const string RmiName_Res_GetServerMailList = "";
        // Res_ReceiveServerMail
        public const string RmiName_Res_ReceiveServerMail = "";
        // Res_ReceiveServerMail_All
        public const string RmiName_Res_ReceiveServerMail_All = "";
        // Send_NewServerMailInfo
        public const string RmiName_Send_NewServerMailInfo = "";
        // Res_RevivalHero
        public const string RmiName_Res_RevivalHero = "";
        // string:RmiName of Sync_RevivalHero
        public const string RmiName_Sync_RevivalHero = "";
        // string:RmiName of Draw_Circle
        public const string RmiName_Draw_Circle = "";
        // string:RmiName of Draw_Arc
        public const string RmiName_Draw_Arc = "";
        // string:RmiName of Draw_Rectangle
        public const string RmiName_Draw_Rectangle = "";
        // Res_AllianceInfo
        public const string RmiName_Res_AllianceInfo = "";
        // Res_GetAllianceRankDataList
        public const string RmiName_Res_GetAllianceRankDataList = "";
        // Res_GetMyAllianceRankData
        public const string RmiName_Res_GetMyAllianceRankData = "";
        // Sync_UseSecondSkillGauge
        public const string RmiName_Sync_UseSecondSkillGauge = "";
        // string:RmiName of Send_SystemMsgInfo
        public const string RmiName_Send_SystemMsgInfo = "";
        // Send_CurHP_Sync_ToArea
        public const string RmiName_Send_CurHP_Sync_ToArea = "";
        // Send_RaidBossInfo
        public const string RmiName_Send_RaidBossInfo = "";
        // Send_RaidBossClearInfo
        public const string RmiName_Send_RaidBossClearInfo = "";
        // Send_RaidBossClearInfo_UnionRaidType
        public const string RmiName_Send_RaidBossClearInfo_UnionRaidType = "";
        // Send_UnionRaidBossClearInfo
        public const string RmiName_Send_UnionRaidBossClearInfo = "";
        // Draw_Point
        public const string RmiName_Draw_Point = "";
        // Res_WingList
        public const string RmiName_Res_WingList = "";
        // Send_WingList
        public const string RmiName_Send_WingList = "";
        // Res_EnchantWing
        public const string RmiName_Res_EnchantWing = "";
        // Res_PromotionWing
        public const string RmiName_Res_PromotionWing = "";
        // Res_EquipWing
        public const string RmiName_Res_EquipWing = "";
        // Res_UnEquipWing
        public const string RmiName_Res_UnEquipWing = "";
        // Send_SyncEquippedWing
        public const string RmiName_Send_SyncEquippedWing = "";
        // Res_GetTimeSlotDatas
        public const string RmiName_Res_GetTimeSlotDatas = "";
        // Res_SetItemInTimeSlot
        public const string RmiName_Res_SetItemInTimeSlot = "";
        // Res_OpenTimeSlot
        public const string RmiName_Res_OpenTimeSlot = "";
        // Res_ExtandTimeSlot
        public const string RmiName_Res_ExtandTimeSlot = "";
        // Res_GetCostumeList
        public const string RmiName_Res_GetCostumeList = "";
        // Send_CostumeList
        public const string RmiName_Send_CostumeList = "";
        // Res_ActiveCostume
        public const string RmiName_Res_ActiveCostume = "";
        // Res_EnchantCostume
        public const string RmiName_Res_EnchantCostume = "";
        // Res_EquipCostume
        public const string RmiName_Res_EquipCostume = "";
        // Res_UnEquipCostume
        public const string RmiName_Res_UnEquipCostume = "";
        // Send_EquippedCostume
        public const string RmiName_Send_EquippedCostume = "";
        // Send_UpdateCostNItemDatas
        public const string RmiName_Send_UpdateCostNItemDatas = "";
        // Res_BlockedHeroes
        public const string RmiName_Res_BlockedHeroes = "";
        // Res_BlockHero
        public const string RmiName_Res_BlockHero = "";
        // Send_BlockHero
        public const string RmiName_Send_BlockHero = "";
        // Res_GetConnectDatas
        public const string RmiName_Res_GetConnectDatas = "";
        // Res_GetFairyList
        public const string RmiName_Res_GetFairyList = "";
        // Res_ActiveFairy
        public const string RmiName_Res_ActiveFairy = "";
        // Res_EquipFairy
        public const string RmiName_Res_EquipFairy = "";
        // Res_UnEquipFairy
        public const string RmiName_Res_UnEquipFairy = "";
        // Res_FeedFairy
        public const string RmiName_Res_FeedFairy = "";
        // Res_EnchantFairy
        public const string RmiName_Res_EnchantFairy = "";
        // Res_EvolutionFairy
        public const string RmiName_Res_EvolutionFairy = "";
        // Send_EquippedFairy
        public const string RmiName_Send_EquippedFairy = "";
        // Send_Fairy_StartSkill
        public const string RmiName_Send_Fairy_StartSkill = "";
        // Send_SyncEnchantEvolutionFairy
        public const string RmiName_Send_SyncEnchantEvolutionFairy = "";
        // Send_Mob_SetDirection
        public const string RmiName_Send_Mob_SetDirection = "";
        // Res_AgentDatas
        public const string RmiName_Res_AgentDatas = "";
        // Res_StartAgent
        public const string RmiName_Res_StartAgent = "";
        // Res_RewardAgent
        public const string RmiName_Res_RewardAgent = "";
        // Send_EnterArena
        public const string RmiName_Send_EnterArena = "";
        // Send_Arena_Progress_State
        public const string RmiName_Send_Arena_Progress_State = "";
        // Send_ArenaScore
        public const string RmiName_Send_ArenaScore = "";
        // Send_Arena_Result
        public const string RmiName_Send_Arena_Result = "";
        // Send_Arena_PlayingInfo
        public const string RmiName_Send_Arena_PlayingInfo = "";
        // Send_Arena_ConnectState
        public const string RmiName_Send_Arena_ConnectState = "";
        // Res_SuccessionItem
        public const string RmiName_Res_SuccessionItem = "";
        // Res_SuccessionExtraItem
        public const string RmiName_Res_SuccessionExtraItem = "";
        // Res_BossEvents
        public const string RmiName_Res_BossEvents = "";
        // Send_BossEvent
        public const string RmiName_Send_BossEvent = "";
        // Send_BossEventMsgNotify
        public const string RmiName_Send_BossEventMsgNotify = "";
        // Send_ReConnectionSuccessful
        public const string RmiName_Send_ReConnectionSuccessful = "";
        // Send_InfoOfDynamicChannelZones
        public const string RmiName_Send_InfoOfDynamicChannelZones = "";
        // string:RmiName of Sync_HeroSyncData_Prepare
        public const string RmiName_Sync_HeroSyncData_Prepare = "";
        // string:RmiName of Sync_HeroSyncData_MoveStart
        public const string RmiName_Sync_HeroSyncData_MoveStart = "";
        // string:RmiName of Sync_HeroSyncData_Move
        public const string RmiName_Sync_HeroSyncData_Move = "";
        // string:RmiName of Sync_HeroSyncData_MoveStop
        public const string RmiName_Sync_HeroSyncData_MoveStop = "";
        // string:RmiName of Sync_HeroSyncData_JumpStart
        public const string RmiName_Sync_HeroSyncData_JumpStart = "";
        // string:RmiName of Sync_HeroSyncData_JumpStop
        public const string RmiName_Sync_HeroSyncData_JumpStop = "";
        // string:RmiName of Sync_HeroSyncData_ApproachStart
        public const string RmiName_Sync_HeroSyncData_ApproachStart = "";
        // string:RmiName of Sync_HeroSyncData_ApproachConvertDash
        public const string RmiName_Sync_HeroSyncData_ApproachConvertDash = "";
        // string:RmiName of Sync_HeroSyncData_ApproachStop
        public const string RmiName_Sync_HeroSyncData_ApproachStop = "";
        // string:RmiName of Sync_HeroSyncData_ChangedStance_BattleToNormal
        public const string RmiName_Sync_HeroSyncData_ChangedStance_BattleToNormal = "";
        // string:RmiName of Sync_HeroSyncData_SpecialMoveStart
        public const string RmiName_Sync_HeroSyncData_SpecialMoveStart = "";
        // string:RmiName of Sync_HeroSyncData_SpecialMoveStop
        public const string RmiName_Sync_HeroSyncData_SpecialMoveStop = "";
        // string:RmiName of Sync_HeroSyncData_SpecialMoveStopAndMove
        public const string RmiName_Sync_HeroSyncData_SpecialMoveStopAndMove = "";
        // string:RmiName of Sync_HeroSyncData_InteractionResearch
        public const string RmiName_Sync_HeroSyncData_InteractionResearch = "";
        // string:RmiName of Sync_HeroSyncData_InteractionDestroy
        public const string RmiName_Sync_HeroSyncData_InteractionDestroy = "";
        // string:RmiName of Sync_HeroSyncData_InteractionMount
        public const string RmiName_Sync_HeroSyncData_InteractionMount = "";
        // string:RmiName of Sync_HeroSyncData_InteractionFinish
        public const string RmiName_Sync_HeroSyncData_InteractionFinish = "";
        // string:RmiName of Res_Megaphone
        public const string RmiName_Res_Megaphone = "";
        // string:RmiName of Res_RaidBossMyHeroDamage
        public const string RmiName_Res_RaidBossMyHeroDamage = "";
        // Send_UpdateMatchingRule
        public const string RmiName_Send_UpdateMatchingRule = "";
        // Send_MatchingEnterFail
        public const string RmiName_Send_MatchingEnterFail = "";
        // Res_RemoteHeroInfo
        public const string RmiName_Res_RemoteHeroInfo = "";
        // Sync_HeroSkillStartData_Full
        public const string RmiName_Sync_HeroSkillStartData_Full = "";
        // Sync_HeroSkillStartData_AniIndex
        public const string RmiName_Sync_HeroSkillStartData_AniIndex = "";
        // Sync_HeroSkillStartData_Direction
        public const string RmiName_Sync_HeroSkillStartData_Direction = "";
        // Sync_HeroSkillStartData_StackCnt
        public const string RmiName_Sync_HeroSkillStartData_StackCnt = "";
        // Sync_HeroSkillStartData_AniIndex_Direction
        public const string RmiName_Sync_HeroSkillStartData_AniIndex_Direction = "";
        // Sync_HeroSkillStartData_AniIndex_StackCnt
        public const string RmiName_Sync_HeroSkillStartData_AniIndex_StackCnt = "";
        // Sync_HeroSkillStartData_Direction_StackCnt
        public const string RmiName_Sync_HeroSkillStartData_Direction_StackCnt = "";
        // Sync_HeroSkillStartData_Simple
        public const string RmiName_Sync_HeroSkillStartData_Simple = "";
        // Sync_HeroSkillStart_Failed
        public const string RmiName_Sync_HeroSkillStart_Failed = "";
        // Send_Unit_DamagedData_Base
        public const string RmiName_Send_Unit_DamagedData_Base = "";
        // Send_Unit_DamagedData_AttackID
        public const string RmiName_Send_Unit_DamagedData_AttackID = "";
        // Send_Unit_DamagedData_Buff
        public const string RmiName_Send_Unit_DamagedData_Buff = "";
        // Send_Unit_DamagedData_Full
        public const string RmiName_Send_Unit_DamagedData_Full = "";
        // Send_ResOtherCharacterLocationInfo
        public const string RmiName_Send_ResOtherCharacterLocationInfo = "";
        // Res_GetMyGuildInfo
        public const string RmiName_Res_GetMyGuildInfo = "";
        // Res_GetRecommendGuildList
        public const string RmiName_Res_GetRecommendGuildList = "";
        // Res_SearchGuild
        public const string RmiName_Res_SearchGuild = "";
        // Res_GetMyGuildMemberList
        public const string RmiName_Res_GetMyGuildMemberList = "";
        // Res_GetMyGuildApplicantList
        public const string RmiName_Res_GetMyGuildApplicantList = "";
        // Res_CreateGuild
        public const string RmiName_Res_CreateGuild = "";
        // Res_JoinToGuild
        public const string RmiName_Res_JoinToGuild = "";
        // Res_CancelGuildApply
        public const string RmiName_Res_CancelGuildApply = "";
        // Res_AcceptGuildApplication
        public const string RmiName_Res_AcceptGuildApplication = "";
        // Res_DeclineGuildApplication
        public const string RmiName_Res_DeclineGuildApplication = "";
        // Res_AllDeclineGuildApplication
        public const string RmiName_Res_AllDeclineGuildApplication = "";
        // Res_LeaveGuild
        public const string RmiName_Res_LeaveGuild = "";
        // Res_ExpelGuildMember
        public const string RmiName_Res_ExpelGuildMember = "";
        // Res_DisbandGuild
        public const string RmiName_Res_DisbandGuild = "";
        // Res_ChangeGuildNotice
        public const string RmiName_Res_ChangeGuildNotice = "";
        // Res_ChangeGuildInfomation
        public const string RmiName_Res_ChangeGuildInfomation = "";
        // Res_TurnOverGuildMaster
        public const string RmiName_Res_TurnOverGuildMaster = "";
        // Res_ChangeGuildAdmin
        public const string RmiName_Res_ChangeGuildAdmin = "";
        // Send_UpdateGuildData
        public const string RmiName_Send_UpdateGuildData = "";
        // Res_GetMyGuildNewsList
        public const string RmiName_Res_GetMyGuildNewsList = "";
        // Res_GetActivedGuildSkill
        public const string RmiName_Res_GetActivedGuildSkill = "";
        // Res_ActiveGuildSkill
        public const string RmiName_Res_ActiveGuildSkill = "";
        // Res_GetMyGuildDonateInfo
        public const string RmiName_Res_GetMyGuildDonateInfo = "";
        // Res_DonateGuild
        public const string RmiName_Res_DonateGuild = "";
        // Res_LevelUpGuild
        public const string RmiName_Res_LevelUpGuild = "";
        // Res_ChangeGuildEmblem
        public const string RmiName_Res_ChangeGuildEmblem = "";
        // Sync_GuildSimpleData
        public const string RmiName_Sync_GuildSimpleData = "";
        // Send_ChangeAllianceClasses
        public const string RmiName_Send_ChangeAllianceClasses = "";
        // Send_BossEventEndMsg
        public const string RmiName_Send_BossEventEndMsg = "";
        // Send_SyncGameOption
        public const string RmiName_Send_SyncGameOption = "";
        // Send_OnOffEvent
        public const string RmiName_Send_OnOffEvent = "";
        // Res_GetEventMissionInfo
        public const string RmiName_Res_GetEventMissionInfo = "";
        // Res_GetEventMissionReward
        public const string RmiName_Res_GetEventMissionReward = "";
        // Send_UpdateEventMissionSyncDataList
        public const string RmiName_Send_UpdateEventMissionSyncDataList = "";
        // Res_GetEventHotTimeBuffInfo
        public const string RmiName_Res_GetEventHotTimeBuffInfo = "";
        // Res_GetEventOfflineReward
        public const string RmiName_Res_GetEventOfflineReward = "";
        // Res_ReceiveEventOfflineReward
        public const string RmiName_Res_ReceiveEventOfflineReward = "";
        // Res_UseChangeCustomizingItem
        public const string RmiName_Res_UseChangeCustomizingItem = "";
        // Res_GetEventAttendInfos
        public const string RmiName_Res_GetEventAttendInfos = "";
        // Res_ReceiveEventAttendReward
        public const string RmiName_Res_ReceiveEventAttendReward = "";
        // Res_GetEventConnectedTimeInfo
        public const string RmiName_Res_GetEventConnectedTimeInfo = "";
        // Res_ReceiveConnectedTimeReward
        public const string RmiName_Res_ReceiveConnectedTimeReward = "";
        // Send_ModePauseState
        public const string RmiName_Send_ModePauseState = "";
        // Res_DeathMatch_MyInfo
        public const string RmiName_Res_DeathMatch_MyInfo = "";
        // Res_DeathMatch_RankPage
        public const string RmiName_Res_DeathMatch_RankPage = "";
        // Res_DeathMatch_SearchStep
        public const string RmiName_Res_DeathMatch_SearchStep = "";
        // Res_TOC_MyInfo
        public const string RmiName_Res_TOC_MyInfo = "";
        // Res_TOC_RankPage
        public const string RmiName_Res_TOC_RankPage = "";
        // string:RmiName of Cheat_ResChangeStats
        public const string RmiName_Cheat_ResChangeStats = "";
        // Res_ClosiongContentsDatas
        public const string RmiName_Res_ClosiongContentsDatas = "";
        // Send_ExpelErrorCode
        public const string RmiName_Send_ExpelErrorCode = "";
        // Res_GetAchievementList_OneDay
        public const string RmiName_Res_GetAchievementList_OneDay = "";
        // Res_MatchingGroup_Create
        public const string RmiName_Res_MatchingGroup_Create = "";
        // Send_MatchingGroup_Create
        public const string RmiName_Send_MatchingGroup_Create = "";
        // Send_MatchingGroup_CreateInfo
        public const string RmiName_Send_MatchingGroup_CreateInfo = "";
        // Res_MatchingGroup_Create_Inquire
        public const string RmiName_Res_MatchingGroup_Create_Inquire = "";
        // Send_MatchingGroup_Info
        public const string RmiName_Send_MatchingGroup_Info = "";
        // Send_MatchedGame_Start_Inquire
        public const string RmiName_Send_MatchedGame_Start_Inquire = "";
        // Res_MatchedGame_Start_Accept
        public const string RmiName_Res_MatchedGame_Start_Accept = "";
        // Res_Matching_Cancel
        public const string RmiName_Res_Matching_Cancel = "";
        // Send_MatchingRoomList
        public const string RmiName_Send_MatchingRoomList = "";
        // Res_MatchingRoomList
        public const string RmiName_Res_MatchingRoomList = "";
        // Send_Matching_Cancel
        public const string RmiName_Send_Matching_Cancel = "";
        // Send_MatchingRemovedRoom
        public const string RmiName_Send_MatchingRemovedRoom = "";
        // Res_MatchingGroup_Info
        public const string RmiName_Res_MatchingGroup_Info = "";
        // Res_AllMatching_Cancel
        public const string RmiName_Res_AllMatching_Cancel = "";
        // Send_AllMatching_Cancel
        public const string RmiName_Send_AllMatching_Cancel = "";
        // Send_Matching_Cancel_InMatchingRoom
        public const string RmiName_Send_Matching_Cancel_InMatchingRoom = "";
        // Res_GetRemainTimeFromDailyResetTime
        public const string RmiName_Res_GetRemainTimeFromDailyResetTime = "";
        // Res_CheckShopMissionRewardable
        public const string RmiName_Res_CheckShopMissionRewardable = "";
        // Res_MatchingRule
        public const string RmiName_Res_MatchingRule = "";
        // Send_CheckConnEvent
        public const string RmiName_Send_CheckConnEvent = "";
        // Res_TimeKey
        public const string RmiName_Res_TimeKey = "";
        // Res_UnPaidRankRewards
        public const string RmiName_Res_UnPaidRankRewards = "";
        // Res_GetViewRankDatas
        public const string RmiName_Res_GetViewRankDatas = "";
        // Res_Guild_Occupy_Info
        public const string RmiName_Res_Guild_Occupy_Info = "";
        // Res_Guild_Occupy_MyRank
        public const string RmiName_Res_Guild_Occupy_MyRank = "";
        // Res_Guild_Occupy_RankPage
        public const string RmiName_Res_Guild_Occupy_RankPage = "";
        // Res_GetSaveChatList
        public const string RmiName_Res_GetSaveChatList = "";
        // Res_Guild_ContentsInfo
        public const string RmiName_Res_Guild_ContentsInfo = "";
        // Res_Apply_Guild_Contents
        public const string RmiName_Res_Apply_Guild_Contents = "";
        // Send_Apply_Guild_Contents
        public const string RmiName_Send_Apply_Guild_Contents = "";
        // Res_EscapeEmergency
        public const string RmiName_Res_EscapeEmergency = "";
        // Res_GuildWar_MatchCount
        public const string RmiName_Res_GuildWar_MatchCount = "";
        // Res_GuildWar_Enter
        public const string RmiName_Res_GuildWar_Enter = "";
        // Res_GuildRankDatas
        public const string RmiName_Res_GuildRankDatas = "";
        // Res_GuildRankBattlePowerData
        public const string RmiName_Res_GuildRankBattlePowerData = "";
        // Send_Matching_Guild_Contents
        public const string RmiName_Send_Matching_Guild_Contents = "";
        // Res_GetEventShopInfo
        public const string RmiName_Res_GetEventShopInfo = "";
        // Res_PurchasEventShopGoods
        public const string RmiName_Res_PurchasEventShopGoods = "";
        // Res_HollOfHeros
        public const string RmiName_Res_HollOfHeros = "";
        // Res_ReceiveAwakenReward
        public const string RmiName_Res_ReceiveAwakenReward = "";
        // Res_UseAwakenBonusExp
        public const string RmiName_Res_UseAwakenBonusExp = "";
        // Send_AwakenInfo
        public const string RmiName_Send_AwakenInfo = "";
        // Res_GuildRaidInfo
        public const string RmiName_Res_GuildRaidInfo = "";
        // Send_GuildRaidInfo
        public const string RmiName_Send_GuildRaidInfo = "";
        // Res_EscapeGuildTerritory
        public const string RmiName_Res_EscapeGuildTerritory = "";
        // Res_UsurpTheGuildMaster
        public const string RmiName_Res_UsurpTheGuildMaster = "";
        // Send_GuildRaidMessage
        public const string RmiName_Send_GuildRaidMessage = "";
        // Res_GetEventSpecial
        public const string RmiName_Res_GetEventSpecial = "";
        // Res_AttendEventSpecial
        public const string RmiName_Res_AttendEventSpecial = "";
        // Res_ReserveGuildTerritoryEnter
        public const string RmiName_Res_ReserveGuildTerritoryEnter = "";
        // Send_ReservedTerritoryEnter
        public const string RmiName_Send_ReservedTerritoryEnter = "";
        // string:RmiName of Send_ShowGuidePopup
        public const string RmiName_Send_ShowGuidePopup = "";
        // Res_UseChangeHeroNameItem
        public const string RmiName_Res_UseChangeHeroNameItem = "";
        // Res_GetSpellPatterns
        public const string RmiName_Res_GetSpellPatterns = "";
        // Res_LockSpellPattern
        public const string RmiName_Res_LockSpellPattern = "";
        // Res_TurnSpellPatterns
        public const string RmiName_Res_TurnSpellPatterns = "";
        // Send_SpellPatternData
        public const string RmiName_Send_SpellPatternData = "";
        // Res_ExchangedPieceItem
        public const string RmiName_Res_ExchangedPieceItem = "";
        // Res_GuildRaidBossInfo
        public const string RmiName_Res_GuildRaidBossInfo = "";
        // Res_ForceSpawnGuildRaidBoss
        public const string RmiName_Res_ForceSpawnGuildRaidBoss = "";
        // Send_EnterGreatBattle
        public const string RmiName_Send_EnterGreatBattle = "";
        // Sync_ModeState
        public const string RmiName_Sync_ModeState = "";
        // Res_Jewel_Socket_Open
        public const string RmiName_Res_Jewel_Socket_Open = "";
        // Res_Jewel_Insert_Socket
        public const string RmiName_Res_Jewel_Insert_Socket = "";
        // Res_Jewel_Item_extract
        public const string RmiName_Res_Jewel_Item_extract = "";
        // Res_Enchant_Jewel
        public const string RmiName_Res_Enchant_Jewel = "";
        // Res_Jewel_Synthesis
        public const string RmiName_Res_Jewel_Synthesis = "";
        // Send_Unit_FactionChanged
        public const string RmiName_Send_Unit_FactionChanged = "";
        // Res_GreatBattle_Board
        public const string RmiName_Res_GreatBattle_Board = "";
        // Res_GreatBattle_Result
        public const string RmiName_Res_GreatBattle_Result = "";
        // string:RmiName of Sync_GreateBattle_TargetKill
        public const string RmiName_Sync_GreateBattle_TargetKill = "";
        // string:RmiName of Sync_GreateBattle_BossDamage
        public const string RmiName_Sync_GreateBattle_BossDamage = "";
        // string:RmiName of Sync_ModeEnterCompleted
        public const string RmiName_Sync_ModeEnterCompleted = "";
        // Send_MngNotice
        public const string RmiName_Send_MngNotice = "";
        // Res_GetRankPerModeWinCountList
        public const string RmiName_Res_GetRankPerModeWinCountList = "";
        // Res_Occupy_Board
        public const string RmiName_Res_Occupy_Board = "";
        // Res_CollaboEvents
        public const string RmiName_Res_CollaboEvents = "";
        // Res_DisplayItemInfo
        public const string RmiName_Res_DisplayItemInfo = "";
        // Res_ChangeDisplayItem
        public const string RmiName_Res_ChangeDisplayItem = "";
        // Send_SyncChangeDisplayItem
        public const string RmiName_Send_SyncChangeDisplayItem = "";
        // Send_MapBuffNoticeMessage
        public const string RmiName_Send_MapBuffNoticeMessage = "";
        // Res_SubHeroDatas
        public const string RmiName_Res_SubHeroDatas = "";
        // Res_RevivalSubHero
        public const string RmiName_Res_RevivalSubHero = "";
        // Res_InfinityDungeonInfo
        public const string RmiName_Res_InfinityDungeonInfo = "";
        // Res_Infinity_RankPage
        public const string RmiName_Res_Infinity_RankPage = "";
        // Res_Infinity_UseFairySkill
        public const string RmiName_Res_Infinity_UseFairySkill = "";
        // Res_EnterSingleGame_Infinity
        public const string RmiName_Res_EnterSingleGame_Infinity = "";
        // Res_GuildReName
        public const string RmiName_Res_GuildReName = "";
        // Send_RefreshGuildinfo
        public const string RmiName_Send_RefreshGuildinfo = "";
        // Res_UseEmotion
        public const string RmiName_Res_UseEmotion = "";
        // Send_UsedEmotion
        public const string RmiName_Send_UsedEmotion = "";
        // Res_SyncArena
        public const string RmiName_Res_SyncArena = "";
        // Sync_StochasticSkills_NewTarget
        public const string RmiName_Sync_StochasticSkills_NewTarget = "";
        // Sync_HeroSkillNPassiveDatas
        public const string RmiName_Sync_HeroSkillNPassiveDatas = "";
        // Res_UseItem_Ether
        public const string RmiName_Res_UseItem_Ether = "";
        // Res_ContentNavigationInfo
        public const string RmiName_Res_ContentNavigationInfo = "";
        // Res_Receive_ContentNavigation
        public const string RmiName_Res_Receive_ContentNavigation = "";
        // Send_TriggerCommand_Teleport
        public const string RmiName_Send_TriggerCommand_Teleport = "";
        // Send_TriggerCommand_Door
        public const string RmiName_Send_TriggerCommand_Door = "";
        // Send_State_DoorList
        public const string RmiName_Send_State_DoorList = "";
        // Sync_StochasticSkillStart
        public const string RmiName_Sync_StochasticSkillStart = "";
        // Sync_ObjectPosData
        public const string RmiName_Sync_ObjectPosData = "";
        // Res_MapTeleport
        public const string RmiName_Res_MapTeleport = "";
        // Send_PartyRaidResult
        public const string RmiName_Send_PartyRaidResult = "";
        // Send_PartyRaid_CharBelong
        public const string RmiName_Send_PartyRaid_CharBelong = "";
        // Send_CostRevialCount
        public const string RmiName_Send_CostRevialCount = "";
        // Res_UseItem_ResetSkillLevel
        public const string RmiName_Res_UseItem_ResetSkillLevel = "";
        // string:RmiName of Send_DeathMatch_Last_Match_Step_Inquire
        public const string RmiName_Send_DeathMatch_Last_Match_Step_Inquire = "";
        // Res_Observer_GameRoomList
        public const string RmiName_Res_Observer_GameRoomList = "";
        // Res_Observer_EnterZone
        public const string RmiName_Res_Observer_EnterZone = "";
        // Res_GetPParamVersion
        public const string RmiName_Res_GetPParamVersion = "";
        // Res_Unity_SkipPacketRecvTime
        public const string RmiName_Res_Unity_SkipPacketRecvTime = "";
        // Send_MatchingRecruitInviteHero
        public const string RmiName_Send_MatchingRecruitInviteHero = "";
        // Res_MatchingRecruitInviteHero
        public const string RmiName_Res_MatchingRecruitInviteHero = "";
        // Send_ActiveAncientPower
        public const string RmiName_Send_ActiveAncientPower = "";
        // Res_ExchangedPlusItem
        public const string RmiName_Res_ExchangedPlusItem = "";
        // Res_QuickClearSingleGame_Infinity
        public const string RmiName_Res_QuickClearSingleGame_Infinity = "";
        // string:RmiName of Send_UpdateChannelInfo
        public const string RmiName_Send_UpdateChannelInfo = "";
        // Res_ChannelMove
        public const string RmiName_Res_ChannelMove = "";
        // Res_ChannelInfo
        public const string RmiName_Res_ChannelInfo = "";
        // Sync_ObjectHP
        public const string RmiName_Sync_ObjectHP = "";
        // Res_HeroDuelInvite
        public const string RmiName_Res_HeroDuelInvite = "";
        // Send_HeroDuelInvite
        public const string RmiName_Send_HeroDuelInvite = "";
        // Res_HeroDuelInviteAccept
        public const string RmiName_Res_HeroDuelInviteAccept = "";
        // Send_HeroDuelStart
        public const string RmiName_Send_HeroDuelStart = "";
        // Send_HeroDuelEnd
        public const string RmiName_Send_HeroDuelEnd = "";
        // Send_HeroDuel_Message
        public const string RmiName_Send_HeroDuel_Message = "";
        // Res_GetAllianceMoveEvent
        public const string RmiName_Res_GetAllianceMoveEvent = "";
        // Send_AllianceMoveEvent
        public const string RmiName_Send_AllianceMoveEvent = "";
        // Res_AllianceMove
        public const string RmiName_Res_AllianceMove = "";
        // Res_GetEventProbControlInfo
        public const string RmiName_Res_GetEventProbControlInfo = "";
        // Send_ChangeSecondClass
        public const string RmiName_Send_ChangeSecondClass = "";
        // Res_ChangeSecondClass
        public const string RmiName_Res_ChangeSecondClass = "";
        // Res_PassiveCardInfo
        public const string RmiName_Res_PassiveCardInfo = "";
        // Res_PassiveCardActivation
        public const string RmiName_Res_PassiveCardActivation = "";
        // Res_PassiveCardEnchant
        public const string RmiName_Res_PassiveCardEnchant = "";
        // Res_PassiveCardReset
        public const string RmiName_Res_PassiveCardReset = "";
        // Res_PassiveCardChange
        public const string RmiName_Res_PassiveCardChange = "";
        // Res_RestoreBeyondExpList
        public const string RmiName_Res_RestoreBeyondExpList = "";
        // Res_RestoreBeyondExp
        public const string RmiName_Res_RestoreBeyondExp = "";
        // Res_Beyond_Level_RankPage
        public const string RmiName_Res_Beyond_Level_RankPage = "";
        // Res_GuildWarRankDatas
        public const string RmiName_Res_GuildWarRankDatas = "";
        // Res_WarMVPDatas
        public const string RmiName_Res_WarMVPDatas = "";
        // Res_DragonBlood_Synthesis
        public const string RmiName_Res_DragonBlood_Synthesis = "";
        // Res_GuildTributeInfo
        public const string RmiName_Res_GuildTributeInfo = "";
        // Res_GuildTributeDonationPoint
        public const string RmiName_Res_GuildTributeDonationPoint = "";
        // Res_GuildRaidDungeonInfo
        public const string RmiName_Res_GuildRaidDungeonInfo = "";
        // Res_GuildRaidDungeonOpen
        public const string RmiName_Res_GuildRaidDungeonOpen = "";
        // Send_GuildRaidOpenInfo
        public const string RmiName_Send_GuildRaidOpenInfo = "";
        // Send_GuildDungeonRaidResult
        public const string RmiName_Send_GuildDungeonRaidResult = "";
        // Res_GuildRaidDungeonEnterEnableCheck
        public const string RmiName_Res_GuildRaidDungeonEnterEnableCheck = "";
        // Res_ExtraExchangedItem
        public const string RmiName_Res_ExtraExchangedItem = "";
        // Res_CollectionInfo
        public const string RmiName_Res_CollectionInfo = "";
        // Res_ApplyCollection
        public const string RmiName_Res_ApplyCollection = "";
        // Send_CollectionInfo
        public const string RmiName_Send_CollectionInfo = "";
        // Res_ExtraExchangePurchaseInfo
        public const string RmiName_Res_ExtraExchangePurchaseInfo = "";
        // Res_QuickClearQuest
        public const string RmiName_Res_QuickClearQuest = "";
        // Res_OutlawField_Latest_Exchange_Point
        public const string RmiName_Res_OutlawField_Latest_Exchange_Point = "";
        // Res_OutlawField_Time
        public const string RmiName_Res_OutlawField_Time = "";
        // Send_OutlawField_Time
        public const string RmiName_Send_OutlawField_Time = "";
        // Res_OutlawField_StayRemainTime
        public const string RmiName_Res_OutlawField_StayRemainTime = "";
        // Send_OutlawField_StayRemainTime
        public const string RmiName_Send_OutlawField_StayRemainTime = "";
        // Send_OutlawField_LeaveZone
        public const string RmiName_Send_OutlawField_LeaveZone = "";
        // Res_OutlawField_OutlawPoint
        public const string RmiName_Res_OutlawField_OutlawPoint = "";
        // Send_OutlawField_OutlawPoint
        public const string RmiName_Send_OutlawField_OutlawPoint = "";
        // Send_Outlaw_Message
        public const string RmiName_Send_Outlaw_Message = "";
        // Res_GetShopGoodsListOutlaw
        public const string RmiName_Res_GetShopGoodsListOutlaw = "";
        // Res_PurchasShopGoodsOutlaw
        public const string RmiName_Res_PurchasShopGoodsOutlaw = "";
        // Res_OutlawField_Point_Exchanged_Item_Info
        public const string RmiName_Res_OutlawField_Point_Exchanged_Item_Info = "";
        // Res_TalismanListInStorage
        public const string RmiName_Res_TalismanListInStorage = "";
        // Res_TalismanMoveItem
        public const string RmiName_Res_TalismanMoveItem = "";
        // Res_TalismanEnchant
        public const string RmiName_Res_TalismanEnchant = "";
        // Res_TalismanSuccession
        public const string RmiName_Res_TalismanSuccession = "";
        // Res_TalismanDecompose
        public const string RmiName_Res_TalismanDecompose = "";
        // Res_TalismanSell
        public const string RmiName_Res_TalismanSell = "";
        // Res_TalismanExtendStorage
        public const string RmiName_Res_TalismanExtendStorage = "";
        // Send_UpdateTalismanDataList
        public const string RmiName_Send_UpdateTalismanDataList = "";
        // Res_TalismanLock
        public const string RmiName_Res_TalismanLock = "";
        // Res_GetEventPurchaseGoodsCumulate
        public const string RmiName_Res_GetEventPurchaseGoodsCumulate = "";
        // Send_EventPurchaseGoodsCumulate
        public const string RmiName_Send_EventPurchaseGoodsCumulate = "";
        // Res_GuildQuestList
        public const string RmiName_Res_GuildQuestList = "";
        // Send_GuildQuestList
        public const string RmiName_Send_GuildQuestList = "";
        // Res_GuildQuestRegist
        public const string RmiName_Res_GuildQuestRegist = "";
        // Res_GuildQuestRetrieve
        public const string RmiName_Res_GuildQuestRetrieve = "";
        // Res_GuildQuestCancel
        public const string RmiName_Res_GuildQuestCancel = "";
        // Send_GuildQuest_Message
        public const string RmiName_Send_GuildQuest_Message = "";
        // Send_GuildQuest_UpdateCostNItemDatas
        public const string RmiName_Send_GuildQuest_UpdateCostNItemDatas = "";
        // Res_GuildQuestPointDistributeChange
        public const string RmiName_Res_GuildQuestPointDistributeChange = "";
        // Res_JumpingEvent
        public const string RmiName_Res_JumpingEvent = "";
        // Res_GetEventJumpingInfo
        public const string RmiName_Res_GetEventJumpingInfo = "";
        // Res_GuildActiveEnchantDatas
        public const string RmiName_Res_GuildActiveEnchantDatas = "";
        // Res_GuildActiveEnchant
        public const string RmiName_Res_GuildActiveEnchant = "";
        // Res_GrowthItem
        public const string RmiName_Res_GrowthItem = "";
        // Send_SecondClassReset
        public const string RmiName_Send_SecondClassReset = "";
        // Res_GetAdvertiseInfo
        public const string RmiName_Res_GetAdvertiseInfo = "";
        // Res_GetAdvertiseChoiceInfo
        public const string RmiName_Res_GetAdvertiseChoiceInfo = "";
        // Res_StartAdvertise
        public const string RmiName_Res_StartAdvertise = "";
        // Res_EndAdvertise
        public const string RmiName_Res_EndAdvertise = "";
        // Res_EndRestoreBeyondExpAdvertise
        public const string RmiName_Res_EndRestoreBeyondExpAdvertise = "";
        // Res_AdvertiseSkipData
        public const string RmiName_Res_AdvertiseSkipData = "";
        // Send_AdvertiseSkipData
        public const string RmiName_Send_AdvertiseSkipData = "";
        // Res_ItemRandomOptionAllChange
        public const string RmiName_Res_ItemRandomOptionAllChange = "";
        // Res_ItemRandomOptionSelectChange
        public const string RmiName_Res_ItemRandomOptionSelectChange = "";
        // Res_BPBonusAbilityIndex
        public const string RmiName_Res_BPBonusAbilityIndex = "";
        // Res_GetViewRankReward
        public const string RmiName_Res_GetViewRankReward = "";
        // Send_NonPVP_Info
        public const string RmiName_Send_NonPVP_Info = "";
        // Send_NonPVP_End_Postion_Info
        public const string RmiName_Send_NonPVP_End_Postion_Info = "";
        // Send_BPRankHeroEnterMsgNotify
        public const string RmiName_Send_BPRankHeroEnterMsgNotify = "";
        // Send_BPRankHeroKilledMsgNotify
        public const string RmiName_Send_BPRankHeroKilledMsgNotify = "";
        // Send_BPRankHeroBuffDeployMsgNotify
        public const string RmiName_Send_BPRankHeroBuffDeployMsgNotify = "";
        // Res_RankerBuffList
        public const string RmiName_Res_RankerBuffList = "";
        // Res_GetAllActiveRankerBuff
        public const string RmiName_Res_GetAllActiveRankerBuff = "";
        // Res_DeployRankerBuff
        public const string RmiName_Res_DeployRankerBuff = "";
        // Res_JewelleryBoxData
        public const string RmiName_Res_JewelleryBoxData = "";
        // Res_JewelleryInsertBox
        public const string RmiName_Res_JewelleryInsertBox = "";
        // Res_JewelleryExtractBox
        public const string RmiName_Res_JewelleryExtractBox = "";
        // Res_JewelleryBoxSizeUp
        public const string RmiName_Res_JewelleryBoxSizeUp = "";
        // Res_Confirmed_Enchant_Jewel
        public const string RmiName_Res_Confirmed_Enchant_Jewel = "";
        // string:RmiName of First
        public const string RmiName_First = "";
    }    
}
