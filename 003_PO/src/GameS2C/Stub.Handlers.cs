using System;
using System.Collections.Generic;
using Nettention.Proud;
using UnityEngine;
using Shared;

namespace GameS2C
{
    public partial class Stub : RmiStub
    {
        //프로파일링용
        public RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate (BeforeRmiSummary summary){};
        /// <summary>
        /// Both profiling hooks start as empty delegates rather than null, so they can be invoked
        /// without a null check. Assigning null to either brings that check back for every caller.
        /// </summary>
        public RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = delegate (AfterRmiSummary summary){};

        /// <summary>
        /// From here on every handler is a public field that starts as a lambda returning false,
        /// meaning "not handled". The client plugs in its own handler by assigning to the field,
        /// which replaces the default. If a second handler is added with += instead, both run, and
        /// only the last one's bool is returned.
        /// </summary>
        public Stub.Res_CH_PayRoleInfoDelegate Res_CH_PayRoleInfo = (HostID remote, RmiContext rmiContext, PayRoleInfoMessage message, CH_PayRoleInfo payRoleInfo) =>{return false;};
        /// <summary>
        /// The signature gives only the error and the goods. A handler has to check errorResult
        /// before trusting shopGoods.
        /// </summary>
        public Stub.Send_PC_PurchaseShopGoods_CashDelegate Send_PC_PurchaseShopGoods_Cash = (HostID remote, RmiContext rmiContext, Error_Shop errorResult, ShopGoods shopGoods) =>{return false;};
        public Stub.Send_CH_ChatStateDelegate Send_CH_ChatState = (HostID remote, RmiContext rmiContext, ChatState chatState) =>{return false;};
        public Stub.Res_CH_Use_Item_CouponDelegate Res_CH_Use_Item_Coupon = (HostID remote, RmiContext rmiContext, UseCouponResult useCouponResult) =>{return false;};
        public Stub.Res_CH_EventCouponInfoDelegate Res_CH_EventCouponInfo = (HostID remote, RmiContext rmiContext, Error_Event message) =>{return false;};

        public Stub.Res_QuestListDelegate Res_QuestList = (HostID remote, RmiContext rmiContext, List<HeroQuestData> questDatas) =>{return false;};

        public Stub.Res_QuestStartDelegate Res_QuestStart = (HostID remote, RmiContext rmiContext, Error_Quest error, byte questType, int questPParamID) =>{return false;};
        public Stub.Res_QuestCompleteDelegate Res_QuestComplete = (HostID remote, RmiContext rmiContext, Error_Quest error) =>{return false;};
        /// <summary>
        /// This message carries no payload beyond the sender and the context. A handler can only
        /// react to the fact that it arrived.
        /// </summary>
        public Stub.Res_QuestGiveUpDelegate Res_QuestGiveUp = (HostID remote, RmiContext rmiContext) =>{return false;};
        /// <summary>
        /// This message carries two lists, one of quest data and one of IntPair removals. A handler
        /// that applies only the first list leaves the removed entries in place.
        /// </summary>
        public Stub.Send_QuestListDelegate Send_QuestList = (HostID remote, RmiContext rmiContext, List<HeroQuestData> questDatas, List<IntPair> removes) =>{return false;};

        /// <summary>
        /// pawnPointName is a string, so it can be empty or name a point the map does not have. A
        /// handler resolving it should cope with that.
        /// </summary>
        public Stub.Res_QuestMoveZoneDelegate Res_QuestMoveZone = (HostID remote, RmiContext rmiContext, ErrorResult error_result, int mapId, string pawnPointName) =>{return false;};
        public Stub.Res_QuestReturnZoneDelegate Res_QuestReturnZone = (HostID remote, RmiContext rmiContext, int mapPParamID, Vector3 position, Vector3 direction) =>{return false;};
        public Stub.Res_GimmickDelegate Res_Gimmick = (HostID remote, RmiContext rmiContext) =>{return false;};

        public Stub.Res_QuestNPCTalkDelegate Res_QuestNPCTalk = (HostID remote, RmiContext rmiContext) =>{return false;};
        public Stub.Res_QuestTutorialDelegate Res_QuestTutorial = (HostID remote, RmiContext rmiContext) =>{return false;};

        public Stub.Res_EnterGameDelegate Res_EnterGame = (HostID remote, RmiContext rmiContext, ErrorResult error_result, int unit_idx) =>{return false;};
        public Stub.Res_LeaveZoneDelegate Res_LeaveZone = (HostID remote, RmiContext rmiContext) =>{return false;};

        //AOI
        public Stub.Send_EnterSector_HeroListDelegate Send_EnterSector_HeroList = (HostID remote, RmiContext rmiContext, List<ZoneHeroData> hero_datas) =>{return false;};
        /// <summary>
        /// Entering and leaving heroes come in separate messages with different element types.
        /// Either one can arrive without the other.
        /// </summary>
        public Stub.Send_LeaveSector_HeroListDelegate Send_LeaveSector_HeroList = (HostID remote, RmiContext rmiContext, List<HeroLeaveSectorData> hero_datas) =>{return false;};

        //Monster//
        public Stub.Send_Respawn_MonsterListDelegate Send_Respawn_MonsterList = (HostID remote, RmiContext rmiContext, List<MonsterSpawnData> monster_datas) =>{return false;};

        public Stub.Send_EnterSector_MonsterListDelegate Send_EnterSector_MonsterList = (HostID remote, RmiContext rmiContext, List<MonsterSpawnData> add_monster_datas) =>{return false;};
        public Stub.Send_LeaveSector_MonsterListDelegate Send_LeaveSector_MonsterList = (HostID remote, RmiContext rmiContext, List<int> monster_datas) =>{return false;};
        /// <summary>
        /// Added, leaving and remaining monsters come together in one message. A handler that
        /// returns after the first list it processes drops the other two.
        /// </summary>
        public Stub.Send_Enter_Leave_Remain_Sector_MonsterListDelegate Send_Enter_Leave_Remain_Sector_MonsterList = (HostID remote, RmiContext rmiContext, List<MonsterSpawnData> add_datas, List<int> leave_datas, List<int> remain_datas) =>{return false;};

        public Stub.Sync_HeroSkillFinishDataDelegate Sync_HeroSkillFinishData = (HostID remote, RmiContext rmiContext, long HIDX, int unit_idx, HeroSkillFinishData skill_finish_data) =>{return false;};
        /// <summary>
        /// The current and maximum stack counts come side by side, so a handler can bound one by
        /// the other without a separate lookup.
        /// </summary>
        public Stub.Sync_HeroSkillCoolTimeDelegate Sync_HeroSkillCoolTime = (HostID remote, RmiContext rmiContext, long HIDX, int nSkillPParamID, int nStackCnt, int nMaxStackCnt, int nRemainTime) =>{return false;};

        public Stub.Send_Monster_StateDelegate Send_Monster_State = (HostID remote, RmiContext rmiContext, int unit_idx, byte state) =>{return false;};
        public Stub.Send_Monster_MoveDelegate Send_Monster_Move = (HostID remote, RmiContext rmiContext, UnitMoveSyncData monster_move_Data) =>{return false;};
        public Stub.Send_Monster_ChangeTargetDelegate Send_Monster_ChangeTarget = (HostID remote, RmiContext rmiContext, int monster_unit_idx, int target_unit_idx) =>{return false;};
        /// <summary>
        /// TimeMS is an int. Read as milliseconds, its largest positive value, 2147483647, is about
        /// 24.8 days.
        /// </summary>
        public Stub.Send_Monster_EscapeDelegate Send_Monster_Escape = (HostID remote, RmiContext rmiContext, int monster_unit_idx, Vector3 EscapePosition, int TimeMS) =>{return false;};


        //현재 사용중//
        public Stub.Send_Monster_Engage_Position_ServerDelegate Send_Monster_Engage_Position_Server = (HostID remote, RmiContext rmiContext, List<MonsterEngagePositionData> engage_datas) => { return false; };
        public Stub.Send_Monster_StartSkill_ServerDelegate Send_Monster_StartSkill_Server = (HostID remote, RmiContext rmiContext, MonsterEngageAttackData engage_attack_data) => { return false; };
        public Stub.Send_Monster_UpdatePositionsSkill_ServerDelegate Send_Monster_UpdatePositionsSkill_Server = (HostID remote, RmiContext rmiContext, MonsterEngageAttackData_UpdatePositions engage_attack_update_data) => { return false; };
        public Stub.Send_Monster_UpdateTargetsSkill_ServerDelegate Send_Monster_UpdateTargetsSkill_Server = (HostID remote, RmiContext rmiContext, MonsterEngageAttackData_UpdateTargets engage_attack_update_data) => { return false; };

        //Buff - 슬로우, 스턴 등..
        public Stub.Send_Unit_Abnormal_State_ServerDelegate Send_Unit_Abnormal_State_Server = (HostID remote, RmiContext rmiContext, int attack_unit_idx, int target_unit_idx, int buffPParamID, int duration_time, UnitMoveSyncData monster_move_Data) => { return false; };

        //Unit Dead or Revive//
        public Stub.Send_Unit_Dead_ServerDelegate Send_Unit_Dead_Server = (HostID remote, RmiContext rmiContext, int kill_unit_idx, int dead_unit_idx, Vector3 kDeadPox, int ReviveNormal, int ReviveCash, int ReviveAuto_Time, int skillEffectID, int BeyondExpProtectCount, DecreasedBeyondExpType DecreasedBeyondExpType, int LossWarPoint) => { return false; };




        //Unit Buff/////////////////////////////////////
        public Stub.Send_Unit_Buff_StartDelegate Send_Unit_Buff_Start = (HostID remote, RmiContext rmiContext, int unit_idx, int buffPParamID) => { return false; };
        public Stub.Send_Unit_Buff_EndDelegate Send_Unit_Buff_End = (HostID remote, RmiContext rmiContext, int unit_idx, int buffPParamID) => { return false; };

        public Stub.Send_ServerLoadCompleteDelegate Send_ServerLoadComplete = (HostID remote, RmiContext rmiContext, HeroData heroData, System.Guid modeGuid) =>{return false;};

        //Item//
        public Stub.Res_CostDatasDelegate Res_CostDatas = (HostID remote, RmiContext rmiContext, List<CostData> costDatas) =>{return false;};
        public Stub.Res_ItemListInInventoryDelegate Res_ItemListInInventory = (HostID remote, RmiContext rmiContext, List<ItemData> datas) =>{return false;};
        /// <summary>
        /// Each call carries one part of the inventory, with its slice index, its length and the
        /// overall total. A handler that needs the whole list has to keep parts across calls.
        /// </summary>
        public Stub.Send_ItemListInInventorySliceDelegate Send_ItemListInInventorySlice = (HostID remote, RmiContext rmiContext, List<ItemData> datas, int sliceindex, int length, int total) =>{return false;};

        //Party
        public Stub.Res_GetPartyInfoDelegate Res_GetPartyInfo = (HostID remote, RmiContext rmiContext, Error_Party error, List<PartyMemberData> party_member_datas, int partyUIDX, PartyInfoBase info) => { return false; };

        //Achieve
        public Stub.Res_GetAchievementListDelegate Res_GetAchievementList = (HostID remote, RmiContext rmiContext, List<AchievementData> datas) => { return false; };
        public Stub.Send_UpdateAchievementListDelegate Send_UpdateAchievementList = (HostID remote, RmiContext rmiContext, List<AchievementData> datas) => { return false; };

        //Friend

        public Stub.Res_GetFriendInfoDelegate Res_GetFriendInfo = (HostID remote, RmiContext rmiContext, List<FriendData> datas) => { return false; };

        //Dungeon
        public Stub.Res_DungeonClearInfosDelegate Res_DungeonClearInfos = (HostID remote, RmiContext rmiContext, List<DungeonClearData> dungeonClearDatas) => { return false; };

        //Mail
        public Stub.Res_GetMailInfoListDelegate Res_GetMailInfoList = (HostID remote, RmiContext rmiContext) =>{return false;};

        //Ride//
        public Stub.Res_RideListDelegate Res_RideList = (HostID remote, RmiContext rmiContext, List<RideData> datas) =>{return false;};
        public Stub.Send_UpdateRideListDelegate Send_UpdateRideList = (HostID remote, RmiContext rmiContext, List<RideData> datas) =>{return false;};

        //Mode
        public Stub.Send_ModeStartDelegate Send_ModeStart = (HostID remote, RmiContext rmiContext, byte zone_type, int zone_idx, int play_time) =>{return false;};
        public Stub.Send_ModeEndDelegate Send_ModeEnd = (HostID remote, RmiContext rmiContext, byte map_type, int zone_idx) =>{return false;};
        public Stub.Send_ModeCurrentStateDelegate Send_ModeCurrentState = (HostID remote, RmiContext rmiContext, byte map_type, int zone_idx, byte zone_state, int total_time, int elapsed_time) =>{return false;};
        public Stub.Send_ModeReturnToZoneDelegate Send_ModeReturnToZone = (HostID remote, RmiContext rmiContext) =>{return false;};

        //RvR//
        public Stub.Res_RVRDelegate Res_RVR = (HostID remote, RmiContext rmiContext, ErrorResult error_result, long HIDX, int unit_idx, byte eMapType) => { return false; };
        public Stub.Res_CancelRVRDelegate Res_CancelRVR = (HostID remote, RmiContext rmiContext, ErrorResult error_result, long HIDX, int unit_idx) => { return false; };
        //NPCServer
        public Stub.Send_EnterOccupyDelegate Send_EnterOccupy = (HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, byte mapType, long HIDX, int unit_idx, Guild_Contents contents) => { return false; };
        //CHServer
        public Stub.Send_MatchingStateDelegate Send_MatchingState = (HostID remote, RmiContext rmiContext, byte mapType, bool bRegistMatch) => { return false; };
        public Stub.Send_OccupyReqCntDelegate Send_OccupyReqCnt = (HostID remote, RmiContext rmiContext, int ArkCnt, int BelCnt) => { return false; };
        /// <summary>
        /// alliance_type is a byte, so it always lies in 0..255 whatever the wire value was.
        /// </summary>
        public Stub.Send_DragonBloodPointDelegate Send_DragonBloodPoint = (HostID remote, RmiContext rmiContext, byte alliance_type, int DragonBloodPoint) => { return false; };

        public Stub.Res_RVR_PlayingResultDelegate Res_RVR_PlayingResult = (HostID remote, RmiContext rmiContext, ErrorResult error_result, List<CaptureResult> result_datas, List<GimmickSimpleData> flag_datas) => { return false; };

        //공성전
        public Stub.Send_KillAssistInfoDelegate Send_KillAssistInfo = (HostID remote, RmiContext rmiContext, int kill_unit_idx, List<int> assist_datas) => { return false; };

        public Stub.Res_Occupy_BombAttackDelegate Res_Occupy_BombAttack = (HostID remote, RmiContext rmiContext, ErrorResult error_result, int nGimmickIdx, int nTargetPParamID, Vector3 position) => { return false; };
        public Stub.Send_Occupy_BombAttackDelegate Send_Occupy_BombAttack = (HostID remote, RmiContext rmiContext, int nUnitIDX, int nGimmickIdx, int nTargetPParamID, Vector3 position) => { return false; };

        //Cheat
        public Stub.Cheat_ResCheatCommandDelegate Cheat_ResCheatCommand = (HostID remote, RmiContext rmiContext, ErrorResult errorResult) => { return false; };

        /// <summary>
        /// actionID is sent next to the cost list, so one handler can tell apart the actions that
        /// caused the same kind of update.
        /// </summary>
        public Stub.Send_UpdateCostDataListDelegate Send_UpdateCostDataList = (HostID remote, RmiContext rmiContext, int actionID, List<CostData> costDataList) =>{return false;};
        public Stub.Send_UpdateItemDataListDelegate Send_UpdateItemDataList = (HostID remote, RmiContext rmiContext, List<ItemData> updateItemList) =>{return false;};

        //복합적
        public Stub.Res_EquipItemDelegate Res_EquipItem = (HostID remote, RmiContext rmiContext, List<ItemData> updateItemList) => { return false; };
        public Stub.Res_UnEquipItemDelegate Res_UnEquipItem = (HostID remote, RmiContext rmiContext, List<ItemData> updateItemList) => { return false; };
        public Stub.Res_ChangeItemQuickSlotDelegate Res_ChangeItemQuickSlot = (HostID remote, RmiContext rmiContext, List<int> pparamIDs) =>{return false;};
        public Stub.Res_SellItemDelegate Res_SellItem = (HostID remote, RmiContext rmiContext, int gold, List<ItemData> updateItemList) => { return false; };
        public Stub.Res_MultiSellItemDelegate Res_MultiSellItem = (HostID remote, RmiContext rmiContext, int gold, List<ItemData> updateItemList) => { return false; };
        /// <summary>
        /// results is a separate List&lt;byte&gt; next to the item and cost lists. Its entries need
        /// not line up one to one with either list.
        /// </summary>
        public Stub.Res_EnchantItemDelegate Res_EnchantItem = (HostID remote, RmiContext rmiContext, List<byte> results, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Res_DecomposeItemDelegate Res_DecomposeItem = (HostID remote, RmiContext rmiContext, List<ItemData> itemDatas) =>{return false;};
        /// <summary>
        /// result is a plain bool, separate from the item and cost lists. A handler should not
        /// assume those lists are empty when result is false.
        /// </summary>
        public Stub.Res_BreakItemlimitDelegate Res_BreakItemlimit = (HostID remote, RmiContext rmiContext, bool result, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Res_PromotionItemDelegate Res_PromotionItem = (HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Res_IdentifyItemDelegate Res_IdentifyItem = (HostID remote, RmiContext rmiContext, List<ItemData> update_item_list, List<CostData> cost_datas, List<TalismanData> talisman_datas) =>{return false;};

        public Stub.Res_LockItemsInInventoryDelegate Res_LockItemsInInventory = (HostID remote, RmiContext rmiContext) =>{return false;};

        //Warehouse//
        public Stub.Res_ItemListInWarehouseDelegate Res_ItemListInWarehouse = (HostID remote, RmiContext rmiContext, List<ItemData> datas) =>{return false;};
        public Stub.Res_MoveItemDelegate Res_MoveItem = (HostID remote, RmiContext rmiContext, List<ItemData> update_item_list) =>{return false;};
        public Stub.Res_MoveItem_StackableDelegate Res_MoveItem_Stackable = (HostID remote, RmiContext rmiContext, List<ItemData> update_item_list) =>{return false;};
        public Stub.Res_MultiMoveItemDelegate Res_MultiMoveItem = (HostID remote, RmiContext rmiContext, List<ItemData> updateItems) =>{return false;};
        public Stub.Res_ExtandItemStorageDelegate Res_ExtandItemStorage = (HostID remote, RmiContext rmiContext, List<CostData> cost_datas) =>{return false;};
        public Stub.Res_MakeUniqueItemDelegate Res_MakeUniqueItem = (HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Res_ChangeUniqueItemOptionDelegate Res_ChangeUniqueItemOption = (HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Res_EnchantPlusItemDelegate Res_EnchantPlusItem = (HostID remote, RmiContext rmiContext, Error_Extra results, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };
        
        //dungeon
        public Stub.Res_EnterSingleGameDelegate Res_EnterSingleGame = (HostID remote, RmiContext rmiContext, ErrorResult error_result, int dungeonPParamID, List<CostData> cost_datas, byte clearCount) => { return false; };
        public Stub.Send_EnterSingleGameDelegate Send_EnterSingleGame = (HostID remote, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx) => { return false; };
        public Stub.Send_StartSingleGameDelegate Send_StartSingleGame = (HostID remote, RmiContext rmiContext, int dungeonPParamID) =>{return false;};
        public Stub.Res_FinishSingleGameDelegate Res_FinishSingleGame = (HostID remote, RmiContext rmiContext) =>{return false;};
        public Stub.Res_ClearSingleGameDelegate Res_ClearSingleGame = (HostID remote, RmiContext rmiContext, GameResult game_result) =>{return false;};
        public Stub.Res_GiveUpSingleGameDelegate Res_GiveUpSingleGame = (HostID remote, RmiContext rmiContext, GameResult game_result) =>{return false;};
        public Stub.Res_QuickClearSingleGameDelegate Res_QuickClearSingleGame = (HostID remote, RmiContext rmiContext, GameResult game_result, List<QuickClearReward> uiRewards) =>{return false;};
        public Stub.Res_ResetSingleGameLimitStartCountDelegate Res_ResetSingleGameLimitStartCount = (HostID remote, RmiContext rmiContext, int dungeonPParamID, List<CostData> cost_datas) =>{return false;};
        public Stub.Res_DungeonRecodInfoDelegate Res_DungeonRecodInfo = (HostID remote, RmiContext rmiContext, DungeonRecodData dungeon_recod_data) => { return false; };
        /// <summary>
        /// The parameter is named Guid, so inside this lambda the name Guid means the string, not
        /// the type. System.Guid has to be written out in full here.
        /// </summary>
        public Stub.Send_DungeonClearInfosDelegate Send_DungeonClearInfos = (HostID remote, RmiContext rmiContext, string Guid, List<DungeonClearData> dungeon_clear_datas) => { return false; };

        //Ride//
        public Stub.Res_EquipRideDelegate Res_EquipRide = (HostID remote, RmiContext rmiContext, List<RideData> updateRideDatas) =>{return false;};
        public Stub.Res_UnEquipRideDelegate Res_UnEquipRide = (HostID remote, RmiContext rmiContext, List<RideData> updateRideDatas) =>{return false;};
        public Stub.Res_LoadRideDelegate Res_LoadRide = (HostID remote, RmiContext rmiContext, List<RideData> updateRideDatas) =>{return false;};
        public Stub.Res_UnLoadRideDelegate Res_UnLoadRide = (HostID remote, RmiContext rmiContext, List<RideData> updateRideDatas) =>{return false;};
        public Stub.Res_ActiveRideDelegate Res_ActiveRide = (HostID remote, RmiContext rmiContext, List<RideData> updateRideDatas, List<ItemData> updateItemDatas) =>{return false;};
        public Stub.Res_EvolutionRideDelegate Res_EvolutionRide = (HostID remote, RmiContext rmiContext, List<RideData> updateRideDatas, List<ItemData> updateItemDatas, List<CostData> updateCostDatas) =>{return false;};
        public Stub.Res_EnchantRideDelegate Res_EnchantRide = (HostID remote, RmiContext rmiContext, List<RideData> updateRideDatas, List<CostData> updateCostDatas) =>{return false;};
        public Stub.Res_GradeUpRideEssenceDelegate Res_GradeUpRideEssence = (HostID remote, RmiContext rmiContext, List<RideData> updateRideDatas, List<ItemData> updateItemDatas, List<CostData> updateCostDatas) =>{return false;};
        public Stub.Res_GradeUpRideElementDelegate Res_GradeUpRideElement = (HostID remote, RmiContext rmiContext, List<ItemData> updateItemDatas, List<CostData> updateCostDatas) =>{return false;};

        //Achieve
        public Stub.Res_GetAchievementRewardDelegate Res_GetAchievementReward = (HostID remote, RmiContext rmiContext, bool toMail, List<CostData> costDatas, List<ItemData> updateItems, int rewardTitlePParamID) => { return false; };

        //Skill//
        public Stub.Res_SkillLevelUpDelegate Res_SkillLevelUp = (HostID remote, RmiContext rmiContext, List<CostData> costDatas, List<ItemData> itemDatas) =>{return false;};
        /// <summary>
        /// Unlike most handlers here, the error comes after the item list.
        /// </summary>
        public Stub.Res_UseItemDelegate Res_UseItem = (HostID remote, RmiContext rmiContext, List<ItemData> updateItems, ErrorResult errorResult) =>{return false;};
        public Stub.Res_ChangeSkillQuickSlotDelegate Res_ChangeSkillQuickSlot = (HostID remote, RmiContext rmiContext, List<int> pparamIDs) =>{return false;};
        public Stub.Res_ResetSkillLevelDelegate Res_ResetSkillLevel = (HostID remote, RmiContext rmiContext, List<CostData> costDatas) =>{return false;};
        /// <summary>
        /// Same parameter type as the Res_ change message above, but this one arrives without the
        /// client asking for it.
        /// </summary>
        public Stub.Send_SkillQuickSlotsDelegate Send_SkillQuickSlots = (HostID remote, RmiContext rmiContext, List<int>pparamIDs) =>{return false;};

        public Stub.Send_ChangeEquippedDelegate Send_ChangeEquipped = (HostID remote, RmiContext rmiContext, int actorUnitIdx, List<ItemData> changeItemList) =>{return false;};
        public Stub.Send_EquippedRideDelegate Send_EquippedRide = (HostID remote, RmiContext rmiContext, int actorUnitIdx, RideData equippedRideData) =>{return false;};
        public Stub.Send_UpdateExpAndLevelDelegate Send_UpdateExpAndLevel = (HostID remote, RmiContext rmiContext, ExpLevelData expLevelData) =>{return false;};

        public Stub.Send_DropItemDatasFromMonsterKill_ToMeDelegate Send_DropItemDatasFromMonsterKill_ToMe = (HostID remote, RmiContext rmiContext, List<DropItemData> dropItemDatas, int deadUnitIdx, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Send_DropItemDatasFromMonsterKill_ToAreaDelegate Send_DropItemDatasFromMonsterKill_ToArea = (HostID remote, RmiContext rmiContext, int actorUnitIdx, List<DropItemData> dropItemDatas, int deadUnitIdx) => { return false; };

        //DeathMatch
        public Stub.Send_EnterDeathMatchDelegate Send_EnterDeathMatch = (HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, MapPoint eMapPoint, List<HeroSimpleData2> datas, long HIDX, int unit_idx) => { return false; };
        public Stub.Send_EnterDeathMatch_AIDelegate Send_EnterDeathMatch_AI = (HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, AI_HeroData data, long HIDX, int unit_idx) => { return false; };
        /// <summary>
        /// This parameter also takes the name Guid and hides the System.Guid type inside the
        /// lambda.
        /// </summary>
        public Stub.Send_DeathMatch_ResultDelegate Send_DeathMatch_Result = (HostID remote, RmiContext rmiContext, string Guid, DeathMatchResult result_data) => { return false; };
        public Stub.Res_DeathMatchAIInfoDelegate Res_DeathMatchAIInfo = (HostID remote, RmiContext rmiContext, long HIDX, int unit_idx, AI_HeroData data) => { return false; };
        public Stub.Send_DeathMatch_Progress_StateDelegate Send_DeathMatch_Progress_State = (HostID remote, RmiContext rmiContext, DeathMatch_ModeState nState, int nRemainSec) => { return false; };

        //Etc
        public Stub.Res_UpdateChargedCostsDelegate Res_UpdateChargedCosts = (HostID remote, RmiContext rmiContext, List<CostData> chargedCostDatas) =>{return false;};

        //Party
        public Stub.Send_UpdatePartyMemberDatasDelegate Send_UpdatePartyMemberDatas = (HostID remote, RmiContext rmiContext, PartyUpdateType party_update_type, List<PartyMemberData> party_member_datas, int partyUIDX) => { return false; };
        public Stub.Res_InviteToPartyDelegate Res_InviteToParty = (HostID remote, RmiContext rmiContext, Error_Party error, int joinable_party_uidx) => { return false; };
        public Stub.Send_InviteToPartyDelegate Send_InviteToParty = (HostID remote, RmiContext rmiContext, HeroZoneData applicant_hero_zone_data) => { return false; };
        public Stub.Res_JoinToPartyDelegate Res_JoinToParty = (HostID remote, RmiContext rmiContext, Error_Party error) => { return false; };
        public Stub.Send_JoinToPartyDelegate Send_JoinToParty = (HostID remote, RmiContext rmiContext, HeroZoneData applicant_hero_zone_data) => { return false; };
        public Stub.Res_RefuseToPartyDelegate Res_RefuseToParty = (HostID remote, RmiContext rmiContext, Error_Party error, bool join, byte receiveType) => { return false; };
        /// <summary>
        /// targetName is a string from the wire. It may be empty.
        /// </summary>
        public Stub.Send_RefuseToPartyDelegate Send_RefuseToParty = (HostID remote, RmiContext rmiContext, bool join, byte receiveType, string targetName) => { return false; };
        public Stub.Res_AcceptToPartyDelegate Res_AcceptToParty = (HostID remote, RmiContext rmiContext, Error_Party error, bool join, bool bChannelMove) => { return false; };
        public Stub.Res_LeaveFromPartyDelegate Res_LeaveFromParty = (HostID remote, RmiContext rmiContext, Error_Party error) => { return false; };
        public Stub.Res_TurnOverPartyOwnerDelegate Res_TurnOverPartyOwner = (HostID remote, RmiContext rmiContext, Error_Party error) =>{return false;};
        public Stub.Res_ExpelFromPartyDelegate Res_ExpelFromParty = (HostID remote, RmiContext rmiContext, Error_Party error) =>{return false;};
        public Stub.Res_GetRecommendPartyHeroDelegate Res_GetRecommendPartyHero = (HostID remote, RmiContext rmiContext, Error_Party error, List<PartyHeroRecommendData> party_hero_recommned_data_list) => { return false; };
        public Stub.Res_FindPartyHeroByNameDelegate Res_FindPartyHeroByName = (HostID remote, RmiContext rmiContext, Error_Party error, List<PartyHeroRecommendData> party_hero_recommned_data_list) => { return false; };
        public Stub.Res_GetRecommendPartyDelegate Res_GetRecommendParty = (HostID remote, RmiContext rmiContext, Error_Party error, List<PartyInfoData> party_data_info_list) => { return false; };
        public Stub.Res_GetRecommendPartyByCommentDelegate Res_GetRecommendPartyByComment = (HostID remote, RmiContext rmiContext, Error_Party error, List<PartyInfoData> party_data_info_list) => { return false; };
        public Stub.Res_PartySettingDelegate Res_PartySetting = (HostID remote, RmiContext rmiContext, Error_Party error) =>{return false;};
        public Stub.Send_PartySettingDataDelegate Send_PartySettingData = (HostID remote, RmiContext rmiContext, PartyInfoBase Party_Info_Base) => { return false; };
        /// <summary>
        /// level is a short, so its range is -32768..32767, unlike the int fields beside it.
        /// </summary>
        public Stub.Send_SyncPartyMemberDelegate Send_SyncPartyMember = (HostID remote, RmiContext rmiContext, long HIDX,short level, int curHP, int maxHP, int ZonePParamID, Vector3 position, int battlePower) =>{return false;};

        //Elite dungeon
        public Stub.Send_EliteDungeonEnterAskDelegate Send_EliteDungeonEnterAsk = (HostID remote, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, EliteDungeon_EnterType enter_type) => { return false; };
        public Stub.Send_EliteDungeonAnswerDelegate Send_EliteDungeonAnswer = (HostID remote, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, EliteDungeon_EnterType enter_type, EliteDungeon_AcceptType accept_type) => { return false; };
        public Stub.Send_EliteDungeonCancelDelegate Send_EliteDungeonCancel = (HostID remote, RmiContext rmiContext, byte zone_type, int zonePParamID) => { return false; };
        public Stub.Send_EnterEliteDungeonDelegate Send_EnterEliteDungeon = (HostID remote, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx) => { return false; };
        //eliteDungeon_result
        public Stub.Send_EliteDungeonResultDelegate Send_EliteDungeonResult = (HostID remote, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, List<EliteDungeonResult> result_datas) =>{return false;};
        public Stub.Send_EliteDungeonMatchingCancelDelegate Send_EliteDungeonMatchingCancel = (HostID remote, RmiContext rmiContext, int party_uidx) => { return false; };
        //eliteDungeon_progress_state
        public Stub.Send_EliteDungeon_Progress_StateDelegate Send_EliteDungeon_Progress_State = (HostID remote, RmiContext rmiContext, EliteDungeon_ModeState nState, int nRemainSec) => { return false; };
        //eliteDungeon_wave_info
        public Stub.Send_EliteDungeon_WaveInfoDelegate Send_EliteDungeon_WaveInfo = (HostID remote, RmiContext rmiContext, int waveLevel, EliteDungeon_WaveState nState) => { return false; };


        //EventDungeon
        public Stub.Send_EnterEventDungeonDelegate Send_EnterEventDungeon = (HostID remote, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx) => { return false; };
        //EventDungeon_result
        public Stub.Send_EventDungeonResultDelegate Send_EventDungeonResult = (HostID remote, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, List<EventDungeonResult> result_datas) => { return false; };
        //EventDungeon_progress_state
        public Stub.Send_EventDungeon_Progress_StateDelegate Send_EventDungeon_Progress_State = (HostID remote, RmiContext rmiContext, EventDungeon_ModeState nState, int nRemainSec) => { return false; };
        //EventDungeon_wave_info
        public Stub.Send_EventDungeon_WaveInfoDelegate Send_EventDungeon_WaveInfo = (HostID remote, RmiContext rmiContext, int waveLevel, EventDungeon_WaveState nState) => { return false; };

        //Title
        public Stub.Res_GetHeroTitleListDelegate Res_GetHeroTitleList = (HostID remote, RmiContext rmiContext, List<int> titlePParamIDs, int selectedTitlePParamID) => { return false; };
        /// <summary>
        /// Unlike Res_GetHeroTitleList, this update carries no selected title. A handler should
        /// keep the current selection.
        /// </summary>
        public Stub.Send_HeroTitleListDelegate Send_HeroTitleList = (HostID remote, RmiContext rmiContext, List<int> titlePParamIDs) => { return false; };
        public Stub.Res_SelectTitleDelegate Res_SelectTitle = (HostID remote, RmiContext rmiContext) => { return false; };
        public Stub.Send_SelectTitleDelegate Send_SelectTitle = (HostID remote, RmiContext rmiContext, int actorUnitIdx, int selectedTitlePParamID) => { return false; };

        //Friend
        public Stub.Res_GetRecommendFriendInfoDelegate Res_GetRecommendFriendInfo = (HostID remote, RmiContext rmiContext, List<FriendData> datas, int remain_time) => { return false; };
        //Actions
        public Stub.Res_SendFriendRequestDelegate Res_SendFriendRequest = (HostID remote, RmiContext rmiContext, Error_Friend error) => { return false; };
        public Stub.Res_AcceptFriendRequestDelegate Res_AcceptFriendRequest = (HostID remote, RmiContext rmiContext, Error_Friend error) => { return false; };
        public Stub.Res_DeclineFriendRequestDelegate Res_DeclineFriendRequest = (HostID remote, RmiContext rmiContext, Error_Friend error) => { return false; };
        public Stub.Res_DeleteFriendDelegate Res_DeleteFriend = (HostID remote, RmiContext rmiContext, Error_Friend error) => { return false; };
        public Stub.Res_ClearIsNewFromFriendDelegate Res_ClearIsNewFromFriend = (HostID remote, RmiContext rmiContext) => { return false; };
        public Stub.Res_SendFriendPointDelegate Res_SendFriendPoint = (HostID remote, RmiContext rmiContext, Error_Friend error, long friendHIDX, int friend_point, int remain_time) => { return false; };
        public Stub.Res_SendAllFriendPointDelegate Res_SendAllFriendPoint = (HostID remote, RmiContext rmiContext, Error_Friend error, int friend_point, int remain_time) => { return false; };
        public Stub.Send_ReceiveAbleFriendPointDelegate Send_ReceiveAbleFriendPoint = (HostID remote, RmiContext rmiContext, long friendHIDX) => { return false; };
        public Stub.Res_FindFriendByNameDelegate Res_FindFriendByName = (HostID remote, RmiContext rmiContext, Error_Friend error, List<FriendData> friend_data) => { return false; };
        public Stub.Res_ReceiveFriendPointDelegate Res_ReceiveFriendPoint = (HostID remote, RmiContext rmiContext, Error_Friend error, long friendHIDX, int friend_point) => { return false; };
        public Stub.Res_ReceiveAllFriendPointDelegate Res_ReceiveAllFriendPoint = (HostID remote, RmiContext rmiContext, Error_Friend error, int friend_point) => { return false; };
        public Stub.Send_NewFriendInfoDelegate Send_NewFriendInfo = (HostID remote, RmiContext rmiContext, FriendData new_friend_data) => { return false; };
        public Stub.Send_DeleteFriendDelegate Send_DeleteFriend = (HostID remote, RmiContext rmiContext, long deleteHIDX) => { return false; };

        //Challenge

        public Stub.Res_ChallengeDungeonClearInfoDelegate Res_ChallengeDungeonClearInfo = (HostID remote, RmiContext rmiContext, List<DungeonClearData> dungeon_clear_datas) => { return false; };

        //Raid Boss//

        public Stub.Send_RaidBoss_ChangePhaseDelegate Send_RaidBoss_ChangePhase = (HostID remote, RmiContext rmiContext, int unit_idx, byte phase) => { return false; };
        public Stub.Send_RaidBoss_Dragon_HowlingDelegate Send_RaidBoss_Dragon_Howling = (HostID remote, RmiContext rmiContext, int unit_idx, int remain_damage) => { return false; };

        //Portal
        public Stub.Res_MoveHeroPortalDelegate Res_MoveHeroPortal = (HostID remote, RmiContext rmiContext, Error_MoveZone error, PortalType portalType, Vector3 warpPostion, byte DirAngle, int zonePParamID) => { return false; };

        //Passive Skill
        public Stub.Res_SetPassiveSkillsDelegate Res_SetPassiveSkills = (HostID remote, RmiContext rmiContext, int passiveSkillPoint, List<PassiveData> passiveDatas) => { return false; };
        public Stub.Send_UpdatePassiveSkillsDelegate Send_UpdatePassiveSkills = (HostID remote, RmiContext rmiContext, int unitIdx, List<PassiveData> passiveDatas) => { return false; };
        public Stub.Res_ResetPassiveSkillsDelegate Res_ResetPassiveSkills = (HostID remote, RmiContext rmiContext, int gold, int passiveSkillpoint) => { return false; };
        public Stub.Res_PassiveSkillLevelUpDelegate Res_PassiveSkillLevelUp = (HostID remote, RmiContext rmiContext, int passiveSkillpoint) => { return false; };
        public Stub.Res_PurchasePassiveSkillPointDelegate Res_PurchasePassiveSkillPoint = (HostID remote, RmiContext rmiContext, int passiveSkillpoint, int dia) => { return false; };
        //Buff
        public Stub.Send_BuffList_ToMEDelegate Send_BuffList_ToME = (HostID remote, RmiContext rmiContext, BuffList kBuffList) => { return false; };
        public Stub.Send_BuffList_ToAREADelegate Send_BuffList_ToAREA = (HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX, BuffList kBuffList) => { return false; };

        public Stub.Send_AddBuff_ToMEDelegate Send_AddBuff_ToME = (HostID remote, RmiContext rmiContext, BuffData kBuff) => { return false; };
        public Stub.Send_AddBuff_ToAREADelegate Send_AddBuff_ToAREA = (HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX, BuffData kBuff) => { return false; };

        public Stub.Send_RemoveBuff_ToMEDelegate Send_RemoveBuff_ToME = (HostID remote, RmiContext rmiContext, BuffData kBuff) => { return false; };
        public Stub.Send_RemoveBuff_ToAREADelegate Send_RemoveBuff_ToAREA = (HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX, BuffData kBuff) => { return false; };

        public Stub.Send_UpdateBuff_ToMEDelegate Send_UpdateBuff_ToME = (HostID remote, RmiContext rmiContext, BuffData kBuff) => { return false; };
        public Stub.Send_UpdateBuff_ToAREADelegate Send_UpdateBuff_ToAREA = (HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX, BuffData kBuff) => { return false; };

        public Stub.Send_ResistBuff_ToCasterDelegate Send_ResistBuff_ToCaster = (HostID remote, RmiContext rmiContext, int UnitIDX, BuffIDSet kIDSet) => { return false; };

        public Stub.Send_Damage_ToMEDelegate Send_Damage_ToME = (HostID remote, RmiContext rmiContext, int nDamagePoint, int nResultHP, int nActor_UnitIDX, BuffIDSet kIDSet) => { return false; };
        public Stub.Send_Damage_ToAREADelegate Send_Damage_ToAREA = (HostID remote, RmiContext rmiContext, int nUnit_IDX, int nDamagePoint, int nResultHP, int nActor_UnitIDX, BuffIDSet kIDSet) => { return false; };
        public Stub.Send_Heal_ToMEDelegate Send_Heal_ToME = (HostID remote, RmiContext rmiContext, int nHealPoint, int nResultHP, int nActor_UnitIDX, byte nObjType, int nObjIDX, BuffIDSet kIDSet) => { return false; };
        public Stub.Send_Heal_ToAREADelegate Send_Heal_ToAREA = (HostID remote, RmiContext rmiContext, int nUnit_IDX, int nHealPoint, int nResultHP, int nActor_UnitIDX, byte nObjType, int nObjIDX, BuffIDSet kIDSet) => { return false; };

        public Stub.Send_Unit_FeatureDelegate Send_Unit_Feature = (HostID remote, RmiContext rmiContext, int nUnit_IDX, BuffIDSet kIDSet, BuffCondition kCondition) => { return false; };
        public Stub.Send_Unit_KnockBackDelegate Send_Unit_KnockBack = (HostID remote, RmiContext rmiContext, int nUnit_IDX, Vector3 kPosition, int nTime_MS, BuffIDSet kIDSet) => { return false; };

        public Stub.Send_Unit_KnockBackDownDelegate Send_Unit_KnockBackDown = (HostID remote, RmiContext rmiContext, int nUnit_IDX, Vector3 kPosition, int nTime_MS, BuffIDSet kIDSet) => { return false; };
        public Stub.Send_Unit_PullDelegate Send_Unit_Pull = (HostID remote, RmiContext rmiContext, int nUnit_IDX, Vector3 kPosition, int nTime_MS, BuffIDSet kIDSet) => { return false; };

        public Stub.Send_Buff_Stat_Inc_ToMeDelegate Send_Buff_Stat_Inc_ToMe = (HostID remote, RmiContext rmiContext, Buff_StatData kData) => { return false; };
        public Stub.Send_Buff_Stat_Inc_ToAreaDelegate Send_Buff_Stat_Inc_ToArea = (HostID remote, RmiContext rmiContext, int nUnit_IDX, Buff_StatData kData) => { return false; };

        public Stub.Send_Buff_Stat_Dec_ToMeDelegate Send_Buff_Stat_Dec_ToMe = (HostID remote, RmiContext rmiContext, Buff_StatData kData) => { return false; };
        public Stub.Send_Buff_Stat_Dec_ToAreaDelegate Send_Buff_Stat_Dec_ToArea = (HostID remote, RmiContext rmiContext, int nUnit_IDX, Buff_StatData kData) => { return false; };

        public Stub.Send_Stat_Sync_ToAreaDelegate Send_Stat_Sync_ToArea = (HostID remote, RmiContext rmiContext, int nUnit_IDX, List<StatBase> kStatData) => { return false; };
        public Stub.Send_Stat_Sync_ToMeDelegate Send_Stat_Sync_ToMe = (HostID remote, RmiContext rmiContext, List<StatBase> kStatData) => { return false; };

        public Stub.Send_Occupy_Update_Red_UnitDelegate Send_Occupy_Update_Red_Unit = (HostID remote, RmiContext rmiContext, int unit_idx, bool bShow) => { return false; };

        //Guild Occupy
        public Stub.Send_Occupy_Sys_Role_InfoDelegate Send_Occupy_Sys_Role_Info = (HostID remote, RmiContext rmiContext, List<Occupy_RoleInfo> kArkRoleInfoList, List<Occupy_RoleInfo> kBelRoleInfoList) => { return false; };


        /// <summary>
        /// The role comes back together with an error result. Whether the role is meaningful on an
        /// error is decided by the sender.
        /// </summary>
        public Stub.Res_Occupy_Role_SelectDelegate Res_Occupy_Role_Select = (HostID remote, RmiContext rmiContext, ErrorResult errorResult, Occupy_Role nSelectRoleID) => { return false; };
        public Stub.Send_Occupy_Role_SelectDelegate Send_Occupy_Role_Select = (HostID remote, RmiContext rmiContext, long HIDX, int unitIdx, Occupy_Role nSelectRoleID) => { return false; };

        public Stub.Send_Occupy_Progress_StateDelegate Send_Occupy_Progress_State = (HostID remote, RmiContext rmiContext, Occupy_ModeState nState, int nRemainSec) => { return false; };

        public Stub.Send_Occupy_Leader_SetDelegate Send_Occupy_Leader_Set = (HostID remote, RmiContext rmiContext, long leaderHIDX, byte nAllianceType) => { return false; };

        //리더 변경
        public Stub.Res_Occupy_Leader_ChangeDelegate Res_Occupy_Leader_Change = (HostID remote, RmiContext rmiContext, ErrorResult errorResult, long changeHIDX) => { return false; };

        //리더 강제변경
        public Stub.Res_Occupy_Leader_RequireDelegate Res_Occupy_Leader_Require = (HostID remote, RmiContext rmiContext, ErrorResult errorResult) => { return false; };
        public Stub.Send_Occupy_Leader_Require_ToLeaderDelegate Send_Occupy_Leader_Require_ToLeader = (HostID remote, RmiContext rmiContext, long requireHIDX) => { return false; };
        public Stub.Res_Occupy_Leader_Require_AnsDelegate Res_Occupy_Leader_Require_Ans = (HostID remote, RmiContext rmiContext, ErrorResult errorResult) => { return false; };
        public Stub.Send_Occupy_Leader_Require_ToUserDelegate Send_Occupy_Leader_Require_ToUser = (HostID remote, RmiContext rmiContext, bool bResult) => { return false; };

        //Occupy_GUI//
        public Stub.Res_Occupy_OrderDelegate Res_Occupy_Order = (HostID remote, RmiContext rmiContext, int nGimmickIdx, int nObj, Occupy_Order nOrder, ErrorResult errorResult) => { return false; };
        public Stub.Send_Occupy_OrderDelegate Send_Occupy_Order = (HostID remote, RmiContext rmiContext, int nGimmickIdx, int nObj, Occupy_Order nOrder) => { return false; };

        //Occupy_Gimmick//
        public Stub.Send_Gimmick_HitUpdateDelegate Send_Gimmick_HitUpdate = (HostID remote, RmiContext rmiContext, int nGimmickIdx, int nTargetPParamID, int nActorObj, int nAddHit, int nCurHit) => { return false; };

        public Stub.Send_State_GimmickListDelegate Send_State_GimmickList = (HostID remote, RmiContext rmiContext, List<GimmickState> gimmickList) => { return false; };

        public Stub.Send_Obj_StateUpdateDelegate Send_Obj_StateUpdate = (HostID remote, RmiContext rmiContext, int nGimmickIdx, int nTargetPParamID, int nActorObj, byte nAllianceType, Obj_Handing_State handingState, int nRemainTime) => { return false; };

        public Stub.Res_Obj_Handling_ActionDelegate Res_Obj_Handling_Action = (HostID remote, RmiContext rmiContext, int nGimmickIdx, int nTargetPParamID, Obj_Handing_Action eAction, ErrorResult errorResult) => { return false; };
        public Stub.Send_Obj_Handling_ActionDelegate Send_Obj_Handling_Action = (HostID remote, RmiContext rmiContext, int nActorObj, int nGimmickIdx, int nTargetPParamID, Obj_Handing_Action eAction) => { return false; };

        //Occupy_Result
        public Stub.Send_Occupy_ResultDelegate Send_Occupy_Result = (HostID remote, RmiContext rmiContext, string Guid, List<OccupyResult> result_datas, int playTimeSec, Guild_Contents contentsType) => { return false; };

        public Stub.Send_Occupy_PlayingInfoDelegate Send_Occupy_PlayingInfo = (HostID remote, RmiContext rmiContext, ErrorResult error_result, List<OccupyResult> result_datas, List<GimmickSimpleData> flag_datas) => { return false; };

        public Stub.Res_Occupy_PlayPointDelegate Res_Occupy_PlayPoint = (HostID remote, RmiContext rmiContext, ErrorResult error_result, Occupy_PlayPoint playPoint) => { return false; };

        public Stub.Send_Occupy_KillLogDelegate Send_Occupy_KillLog = (HostID remote, RmiContext rmiContext, long killHIDX, long deathHIDX) => { return false; };

        //MagicStone
        public Stub.Res_UseItem_MagicStoneDelegate Res_UseItem_MagicStone = (HostID remote, RmiContext rmiContext) => { return false; };
        public Stub.Send_UseItem_MagicStone_ToAREADelegate Send_UseItem_MagicStone_ToAREA = (HostID remote, RmiContext rmiContext, int unitIdx, int itemPParamID) => { return false; };

        //MegaPhone
        public Stub.Res_MegaphoneDelegate Res_Megaphone = (HostID remote, RmiContext rmiContext, ErrorResult errorResult, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };
        /// <summary>
        /// The PvP type fields are bytes (0..255) and the point changes are ints, so a change may
        /// be negative.
        /// </summary>
        public Stub.Send_SystemMessage_PVPDelegate Send_SystemMessage_PVP = (HostID remote, RmiContext rmiContext, byte PVP_KillType, string hero_name, byte PvP_LossPointType, int change_point, byte PvP_WarPointType, int change_warPoint) =>{return false;};
        public Stub.Send_SystemMessage_RankerKillDelegate Send_SystemMessage_RankerKill = (HostID remote, RmiContext rmiContext, string kill_hero_name, string death_hero_name) =>{return false;};

        //CityFlight
        public Stub.Res_CityFlightStartDelegate Res_CityFlightStart = (HostID remote, RmiContext rmiContext) =>{return false;};
        public Stub.Send_CityFlightStartDelegate Send_CityFlightStart = (HostID remote, RmiContext rmiContext, int flightRoute, ZoneHeroData heroData) =>{return false;};
        public Stub.Send_CityFlightFinishedDelegate Send_CityFlightFinished = (HostID remote, RmiContext rmiContext, long HIDX, int unitIdx, int flightRoute, byte ZoneLeave) =>{return false;};

        //Shop//
        public Stub.Res_GetShopGoodsListDelegate Res_GetShopGoodsList = (HostID remote, RmiContext rmiContext, Error_Shop errorResult, List<ShopGoods> shopGoodsList, List<AdvertiseData> advertiseDataList) => { return false; };
        public Stub.Res_PurchasShopGoodsDelegate Res_PurchasShopGoods = (HostID remote, RmiContext rmiContext, Error_Shop errorResult, bool toMail, ShopGoods shopGoods) => { return false; };
        public Stub.Res_PurchasShopGoods_CashDelegate Res_PurchasShopGoods_Cash = (HostID remote, RmiContext rmiContext, Error_Shop errorResult, ShopGoods shopGoods) => { return false; };
        public Stub.Res_GetShopMissionListDelegate Res_GetShopMissionList = (HostID remote, RmiContext rmiContext, List<ShopMissionData> datas) => { return false; };
        public Stub.Res_ShopMissionAttendDelegate Res_ShopMissionAttend = (HostID remote, RmiContext rmiContext, Error_Shop errorResult) => { return false; };
        public Stub.Send_UpdateShopMissionListDelegate Send_UpdateShopMissionList = (HostID remote, RmiContext rmiContext, List<ShopMissionData> datas) => { return false; };
        public Stub.Res_OpenedEventsDelegate Res_OpenedEvents = (HostID remote, RmiContext rmiContext, List<OpenEventData> datas, int regionCode) => { return false; };
        public Stub.Send_OpenEventDelegate Send_OpenEvent = (HostID remote, RmiContext rmiContext, OpenEventData data) =>{return false;};
        public Stub.Res_GetShopGoodsListByIndexDelegate Res_GetShopGoodsListByIndex = (HostID remote, RmiContext rmiContext, Error_Shop errorResult, List<ShopGoods> shopGoodsList) => { return false; };

        //QuickSlot//
        public Stub.Res_UseItem_QuickSlotDelegate Res_UseItem_QuickSlot = (HostID remote, RmiContext rmiContext, List<ItemData> updateItems, ErrorResult errorResult) => { return false; };

        //Zone//
        public Stub.Res_MoveZoneDelegate Res_MoveZone = (HostID remote, RmiContext rmiContext, Error_MoveZone mainError, SubError_MoveZone subError, int unit_idx) => { return false; };
        
        //Mail//
        public Stub.Res_GetMailListDelegate Res_GetMailList = (HostID remote, RmiContext rmiContext, List<MailData> mailDatas, IntPair totalCount, List<AdvertiseMailData> advertiseMailDataList) => { return false; };
        public Stub.Res_ReceiveMailDelegate Res_ReceiveMail = (HostID remote, RmiContext rmiContext) =>{return false;};
        public Stub.Res_ReceiveMail_AllDelegate Res_ReceiveMail_All = (HostID remote, RmiContext rmiContext, ErrorResult errorResult, List<long> successMailIdxs) => { return false; };
        public Stub.Send_NewMailInfoDelegate Send_NewMailInfo = (HostID remote, RmiContext rmiContext, MailData mail_data) =>{return false;};

        //Server Mail//
        public Stub.Res_GetServerMailListDelegate Res_GetServerMailList = (HostID remote, RmiContext rmiContext, List<ServerMailData> mailDatas, int totalCount) => { return false; };
        public Stub.Res_ReceiveServerMailDelegate Res_ReceiveServerMail = (HostID remote, RmiContext rmiContext) =>{return false;};
        public Stub.Res_ReceiveServerMail_AllDelegate Res_ReceiveServerMail_All = (HostID remote, RmiContext rmiContext, ErrorResult errorResult, List<long> successMailIdxs) => { return false; };
        public Stub.Send_NewServerMailInfoDelegate Send_NewServerMailInfo = (HostID remote, RmiContext rmiContext, ServerMailData sendData) =>{return false;};

        //Revival//
        public Stub.Res_RevivalHeroDelegate Res_RevivalHero = (HostID remote, RmiContext rmiContext, Error_Revival error, Vector3 Pos, byte dirAngle, int nCurHp) =>{return false;};

        public Stub.Sync_RevivalHeroDelegate Sync_RevivalHero = (HostID remote, RmiContext rmiContext, int unitIdx, Vector3 Pos, byte dirAngle, int nCurHp) =>{return false;};
        
        //RemoteProcedure/Draw//
        public Stub.Draw_CircleDelegate Draw_Circle = (HostID remote, RmiContext rmiContext, float radius) => { return false; };
        public Stub.Draw_ArcDelegate Draw_Arc = (HostID remote, RmiContext rmiContext, float radius, float angle) => { return false; };


        //alliance
        public Stub.Res_AllianceInfoDelegate Res_AllianceInfo = (HostID remote, RmiContext rmiContext, AllianceData data) => { return false; };
        public Stub.Res_GetAllianceRankDataListDelegate Res_GetAllianceRankDataList = (HostID remote, RmiContext rmiContext, List<AllianceRankData> datas) => { return false; };
        /// <summary>
        /// closingUnixTime is a signed 32-bit int. Read as Unix seconds, its largest value,
        /// 2147483647, falls in January 2038.
        /// </summary>
        public Stub.Res_GetMyAllianceRankDataDelegate Res_GetMyAllianceRankData = (HostID remote, RmiContext rmiContext, int rank, int classesPParmaID, int lastHonor, int totalCount, int closingUnixTime) => { return false; };

        //SecondSkill
        public Stub.Sync_UseSecondSkillGaugeDelegate Sync_UseSecondSkillGauge = (HostID remote, RmiContext rmiContext, float ratio, bool able, byte useableCount) =>{return false;};

        //NoticeMsg
        public Stub.Draw_RectangleDelegate Draw_Rectangle = (HostID remote, RmiContext rmiContext, List<UnityEngine.Vector3> pos) => { return false; };

        public Stub.Send_SystemMsgInfoDelegate Send_SystemMsgInfo = (HostID remote, RmiContext rmiContext, int textTableID) => { return false; };

        //raidbossPhase//
        public Stub.Send_CurHP_Sync_ToAreaDelegate Send_CurHP_Sync_ToArea = (HostID remote, RmiContext rmiContext, int objectIdx, long curHP) => { return false; };

        //RaidBoss//
        public Stub.Send_RaidBossInfoDelegate Send_RaidBossInfo = (HostID remote, RmiContext rmiContext, int monsterPParamID, long curHP, long maxHP, long arkandDamage, long belzabueDamage) => { return false; };
        public Stub.Send_RaidBossClearInfoDelegate Send_RaidBossClearInfo = (HostID remote, RmiContext rmiContext, RaidBossResult info) => { return false; };
        public Stub.Send_RaidBossClearInfo_UnionRaidTypeDelegate Send_RaidBossClearInfo_UnionRaidType = (HostID remote, RmiContext rmiContext, RaidBossResult_UnionRaidType info) => { return false; };

        // union Raid//
        public Stub.Send_UnionRaidBossClearInfoDelegate Send_UnionRaidBossClearInfo = (HostID remote, RmiContext rmiContext, UnionRaidBossResult info) => { return false; };

        //Draw//
        public Stub.Draw_PointDelegate Draw_Point = (HostID remote, RmiContext rmiContext, UnityEngine.Vector3 Pos) => { return false; };

        //Wing
        public Stub.Res_WingListDelegate Res_WingList = (HostID remote, RmiContext rmiContext, List<WingData> wingDatas) =>{return false;};
        public Stub.Send_WingListDelegate Send_WingList = (HostID remote, RmiContext rmiContext, List<WingData> wingDatas) =>{return false;};
        public Stub.Res_EnchantWingDelegate Res_EnchantWing = (HostID remote, RmiContext rmiContext, WingData wingData, int heroEther) =>{return false;};
        public Stub.Res_PromotionWingDelegate Res_PromotionWing = (HostID remote, RmiContext rmiContext, WingData wingData, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Res_EquipWingDelegate Res_EquipWing = (HostID remote, RmiContext rmiContext, List<WingData> wingDatas) =>{return false;};
        public Stub.Res_UnEquipWingDelegate Res_UnEquipWing = (HostID remote, RmiContext rmiContext, List<WingData> wingDatas) =>{return false;};
        public Stub.Send_SyncEquippedWingDelegate Send_SyncEquippedWing = (HostID remote, RmiContext rmiContext, int actorUnitIdx, WingData equippedWingData) =>{return false;};

        //TimeSlot
        public Stub.Res_GetTimeSlotDatasDelegate Res_GetTimeSlotDatas = (HostID remote, RmiContext rmiContext, List<TimeSlotData> slots) =>{return false;};
        public Stub.Res_SetItemInTimeSlotDelegate Res_SetItemInTimeSlot = (HostID remote, RmiContext rmiContext, TimeSlotData slot, List<ItemData> itemDatas) =>{return false;};
        public Stub.Res_OpenTimeSlotDelegate Res_OpenTimeSlot = (HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Res_ExtandTimeSlotDelegate Res_ExtandTimeSlot = (HostID remote, RmiContext rmiContext, TimeSlotData addSlot, List<CostData> costDatas) =>{return false;};

        //Costume
        public Stub.Res_GetCostumeListDelegate Res_GetCostumeList = (HostID remote, RmiContext rmiContext, List<CostumeData> costumelist) =>{return false;};
        public Stub.Send_CostumeListDelegate Send_CostumeList = (HostID remote, RmiContext rmiContext, List<CostumeData> costumelist) =>{return false;};
        public Stub.Res_ActiveCostumeDelegate Res_ActiveCostume = (HostID remote, RmiContext rmiContext, CostumeData costumeData, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Res_EnchantCostumeDelegate Res_EnchantCostume = (HostID remote, RmiContext rmiContext, CostumeData costumeData, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Res_EquipCostumeDelegate Res_EquipCostume = (HostID remote, RmiContext rmiContext, List<CostumeData> costumeDatas) =>{return false;};
        public Stub.Res_UnEquipCostumeDelegate Res_UnEquipCostume = (HostID remote, RmiContext rmiContext, List<CostumeData> costumeDatas) =>{return false;};
        public Stub.Send_EquippedCostumeDelegate Send_EquippedCostume = (HostID remote, RmiContext rmiContext, int actorUnitIdx, CostumeData equippedCoustume, List<ItemData> equippedItems) =>{return false;};

        //Costdata & Itemdata 동시변경 패킷
        public Stub.Send_UpdateCostNItemDatasDelegate Send_UpdateCostNItemDatas = (HostID remote, RmiContext rmiContext, ItemUpdateType type, List<CostData> costs, List<ItemData> items
            , List<WingData> wings, List<RideData> rides, List<CostumeData> costumes, List<FairyData> fairyDatas,  List<CostSet> uiResult, List<TalismanData> talismanDatas) => { return false; };
        
        //Remote//
        public Stub.Res_BlockedHeroesDelegate Res_BlockedHeroes = (HostID remote, RmiContext rmiContext, List<BlockedData> datas) =>{return false;};
        public Stub.Res_BlockHeroDelegate Res_BlockHero = (HostID remote, RmiContext rmiContext, Error_Remote error, BlockedData data) =>{return false;};
        /// <summary>
        /// One handler serves both block and unblock; the bool tells which.
        /// </summary>
        public Stub.Send_BlockHeroDelegate Send_BlockHero = (HostID remote, RmiContext rmiContext, bool block, long fromHIDX) =>{return false;};

        //Connect//
        public Stub.Res_GetConnectDatasDelegate Res_GetConnectDatas = (HostID remote, RmiContext rmiContext, List<HeroConnectData> datas) =>{return false;};

        //Fairy
        public Stub.Res_GetFairyListDelegate Res_GetFairyList = (HostID remote, RmiContext rmiContext, List<FairyData> fairylist) =>{return false;};
        public Stub.Res_ActiveFairyDelegate Res_ActiveFairy = (HostID remote, RmiContext rmiContext, FairyData fairyData, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Res_EquipFairyDelegate Res_EquipFairy = (HostID remote, RmiContext rmiContext, List<FairyData> FairyDatas) =>{return false;};
        public Stub.Res_UnEquipFairyDelegate Res_UnEquipFairy = (HostID remote, RmiContext rmiContext, List<FairyData> FairyDatas) =>{return false;};
        public Stub.Res_FeedFairyDelegate Res_FeedFairy = (HostID remote, RmiContext rmiContext, List<FairyData> FairyDatas, List<ItemData> itemDatas) =>{return false;};
        public Stub.Res_EnchantFairyDelegate Res_EnchantFairy = (HostID remote, RmiContext rmiContext, FairyData fairyData, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Res_EvolutionFairyDelegate Res_EvolutionFairy = (HostID remote, RmiContext rmiContext, FairyData fairyData, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        
        public Stub.Send_EquippedFairyDelegate Send_EquippedFairy = (HostID remote, RmiContext rmiContext, int actorUnitIdx, FairyData equippedFairy) =>{return false;};
        public Stub.Send_Fairy_StartSkillDelegate Send_Fairy_StartSkill = (HostID remote, RmiContext rmiContext, FairyAttackData attack_data) => {return false;};
        public Stub.Send_SyncEnchantEvolutionFairyDelegate Send_SyncEnchantEvolutionFairy = (HostID remote, RmiContext rmiContext, int actorUnitIdx, FairyData enchantEvolutionFairy) => { return false; };

        public Stub.Send_Mob_SetDirectionDelegate Send_Mob_SetDirection = (HostID remote, RmiContext rmiContext, int nUnitIDX, byte dirAngle) => { return false; };

        //Agent
        public Stub.Res_AgentDatasDelegate Res_AgentDatas = (HostID remote, RmiContext rmiContext, List<AgentData> datas) => { return false; };
        public Stub.Res_StartAgentDelegate Res_StartAgent = (HostID remote, RmiContext rmiContext, List<CostData> costDatas, AgentData data) => { return false; };
        public Stub.Res_RewardAgentDelegate Res_RewardAgent = (HostID remote, RmiContext rmiContext, byte agentLevel, int agentExp, bool isMail, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };

        //Arena
        public Stub.Send_EnterArenaDelegate Send_EnterArena = (HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, byte mapType, long HIDX, int unit_idx, List<HeroSimpleData2> arkHero, List<HeroSimpleData2> belHero) => { return false; };
        public Stub.Send_Arena_Progress_StateDelegate Send_Arena_Progress_State = (HostID remote, RmiContext rmiContext, Arena_ModeState nState, int nRemainSec) => { return false; };
        public Stub.Send_ArenaScoreDelegate Send_ArenaScore = (HostID remote, RmiContext rmiContext, byte alliance_type, int Score) => { return false; };
        /// <summary>
        /// This parameter also takes the name Guid and hides the System.Guid type inside the
        /// lambda.
        /// </summary>
        public Stub.Send_Arena_ResultDelegate Send_Arena_Result = (HostID remote, RmiContext rmiContext, string Guid, List<ArenaResult> result_datas, int playTimeSec) => { return false; };
        public Stub.Send_Arena_PlayingInfoDelegate Send_Arena_PlayingInfo = (HostID remote, RmiContext rmiContext, List<ArenaResult> result_datas) => { return false; };
        public Stub.Send_Arena_ConnectStateDelegate Send_Arena_ConnectState = (HostID remote, RmiContext rmiContext, long HIDX, ConnectState state) => { return false; };

        //Succession//
        public Stub.Res_SuccessionItemDelegate Res_SuccessionItem = (HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, List<CostData> costDatas) => {return false;};
        public Stub.Res_SuccessionExtraItemDelegate Res_SuccessionExtraItem = (HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, List<CostData> costDatas) => {return false;};

        //BossEvent//
        public Stub.Res_BossEventsDelegate Res_BossEvents = (HostID remote, RmiContext rmiContext, List<BossEventData> datas) => {return false;};

        public Stub.Send_BossEventDelegate Send_BossEvent = (HostID remote, RmiContext rmiContext, BossEventData data) => {return false;};
        public Stub.Send_BossEventMsgNotifyDelegate Send_BossEventMsgNotify = (HostID remote, RmiContext rmiContext, int BossEventID, int RemainTimeSEC) => {return false;};

        //Connect//

        public Stub.Send_ReConnectionSuccessfulDelegate Send_ReConnectionSuccessful = (HostID remote, RmiContext rmiContext, ReConnectionSyncData syncList) => {return false;};

        //Extra//

        public Stub.Send_InfoOfDynamicChannelZonesDelegate Send_InfoOfDynamicChannelZones = (HostID remote, RmiContext rmiContext, string info) => {return false;};

        // Sync//
        public Stub.Sync_HeroSyncData_PrepareDelegate Sync_HeroSyncData_Prepare = (HostID remote, RmiContext rmiContext, int unit_idx, SyncPrepare syncPrepare) => {return false;};
        public Stub.Sync_HeroSyncData_MoveStartDelegate Sync_HeroSyncData_MoveStart = (HostID remote, RmiContext rmiContext, int unit_idx, SyncMoveStart syncMoveStart) => {return false;};
        public Stub.Sync_HeroSyncData_MoveDelegate Sync_HeroSyncData_Move = (HostID remote, RmiContext rmiContext, int unit_idx, SyncMove syncMove) => {return false;};
        public Stub.Sync_HeroSyncData_MoveStopDelegate Sync_HeroSyncData_MoveStop = (HostID remote, RmiContext rmiContext, int unit_idx, SyncMoveStop syncMoveStop) => {return false;};
        public Stub.Sync_HeroSyncData_JumpStartDelegate Sync_HeroSyncData_JumpStart = (HostID remote, RmiContext rmiContext, int unit_idx, SyncJumpStart syncJumpStart) => {return false;};
        public Stub.Sync_HeroSyncData_JumpStopDelegate Sync_HeroSyncData_JumpStop = (HostID remote, RmiContext rmiContext, int unit_idx, SyncJumpStop syncJumpStop) => {return false;};
        public Stub.Sync_HeroSyncData_ApproachStartDelegate Sync_HeroSyncData_ApproachStart = (HostID remote, RmiContext rmiContext, int unit_idx, SyncApproachStart syncApproachStart) => {return false;};
        public Stub.Sync_HeroSyncData_ApproachConvertDashDelegate Sync_HeroSyncData_ApproachConvertDash = (HostID remote, RmiContext rmiContext, int unit_idx, SyncApproachConvertDash syncApproachConvertDash) => {return false;};
        public Stub.Sync_HeroSyncData_ApproachStopDelegate Sync_HeroSyncData_ApproachStop = (HostID remote, RmiContext rmiContext, int unit_idx, SyncApproachStop syncApproachStop) => {return false;};
        public Stub.Sync_HeroSyncData_ChangedStance_BattleToNormalDelegate Sync_HeroSyncData_ChangedStance_BattleToNormal = (HostID remote, RmiContext rmiContext, int unit_idx, SyncChangedStance_BattleToNormal syncChangedStance_BattleToNormal) => {return false;};
        public Stub.Sync_HeroSyncData_SpecialMoveStartDelegate Sync_HeroSyncData_SpecialMoveStart = (HostID remote, RmiContext rmiContext, int unit_idx, SyncSpecialMoveStart syncSpecialMoveStart) => {return false;};
        public Stub.Sync_HeroSyncData_SpecialMoveStopDelegate Sync_HeroSyncData_SpecialMoveStop = (HostID remote, RmiContext rmiContext, int unit_idx, SyncSpecialMoveStop syncSpecialMoveStop) => {return false;};
        public Stub.Sync_HeroSyncData_SpecialMoveStopAndMoveDelegate Sync_HeroSyncData_SpecialMoveStopAndMove = (HostID remote, RmiContext rmiContext, int unit_idx, SyncSpecialMoveStopAndMove syncSpecialMoveStopAndMove) => {return false;};
        public Stub.Sync_HeroSyncData_InteractionResearchDelegate Sync_HeroSyncData_InteractionResearch = (HostID remote, RmiContext rmiContext, int unit_idx, SyncInteractionResearch syncInteractionResearch) => {return false;};
        public Stub.Sync_HeroSyncData_InteractionDestroyDelegate Sync_HeroSyncData_InteractionDestroy = (HostID remote, RmiContext rmiContext, int unit_idx, SyncInteractionDestroy syncInteractionDestroy) => {return false;};
        public Stub.Sync_HeroSyncData_InteractionMountDelegate Sync_HeroSyncData_InteractionMount = (HostID remote, RmiContext rmiContext, int unit_idx, SyncInteractionMount syncInteractionMount) => {return false;};
        public Stub.Sync_HeroSyncData_InteractionFinishDelegate Sync_HeroSyncData_InteractionFinish = (HostID remote, RmiContext rmiContext, int unit_idx, SyncInteractionFinish syncInteractionFinish) => {return false;};

        //RaidBoss//
        public Stub.Res_RaidBossMyHeroDamageDelegate Res_RaidBossMyHeroDamage = (HostID remote, RmiContext rmiContext, int BossEventID, int BossPParamID, int round, long damage) => {return false;};

        //Matching
        public Stub.Send_UpdateMatchingRuleDelegate Send_UpdateMatchingRule = (HostID remote, RmiContext rmiContext, List<MatchingRule> infos) => { return false; };
        public Stub.Send_MatchingEnterFailDelegate Send_MatchingEnterFail = (HostID remote, RmiContext rmiContext, byte MapType, Error_GroupMatching error_result, List<MatchGroupMemberInfo> memberInfoList) => {return false;};


        //RemoteHeroInfo
        public Stub.Res_RemoteHeroInfoDelegate Res_RemoteHeroInfo = (HostID remote, RmiContext rmiContext, Error_Remote error, RemoteData data) => { return false; };

        //Skill//
        public Stub.Sync_HeroSkillStartData_FullDelegate                Sync_HeroSkillStartData_Full                = (HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_Full skillStartDataFull) => {return false;};
        public Stub.Sync_HeroSkillStartData_AniIndexDelegate            Sync_HeroSkillStartData_AniIndex            = (HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_AniIndex skillStartDataAniIndex) => {return false;};
        public Stub.Sync_HeroSkillStartData_DirectionDelegate           Sync_HeroSkillStartData_Direction           = (HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_Direction skillStartDataDirection) => {return false;};
        public Stub.Sync_HeroSkillStartData_StackCntDelegate            Sync_HeroSkillStartData_StackCnt            = (HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_StackCnt skillStartDataStackCnt) => {return false;};
        public Stub.Sync_HeroSkillStartData_AniIndex_DirectionDelegate  Sync_HeroSkillStartData_AniIndex_Direction  = (HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_AniIndex_Direction skillStartDataAniIdxDir) => {return false;};
        public Stub.Sync_HeroSkillStartData_AniIndex_StackCntDelegate   Sync_HeroSkillStartData_AniIndex_StackCnt   = (HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_AniIndex_StackCnt skillStartDataAniIdxStackCnt) => {return false;};
        public Stub.Sync_HeroSkillStartData_Direction_StackCntDelegate  Sync_HeroSkillStartData_Direction_StackCnt  = (HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_Direction_StackCnt skillStartDataDirStackCnt) => {return false;};
        public Stub.Sync_HeroSkillStartData_SimpleDelegate              Sync_HeroSkillStartData_Simple              = (HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_Simple skillStartDataSimple) => {return false;};
        /// <summary>
        /// This is the only skill-start message keyed by skill id instead of unit index.
        /// </summary>
        public Stub.Sync_HeroSkillStart_FailedDelegate                  Sync_HeroSkillStart_Failed                  = (HostID remote, RmiContext rmiContext, int skillPParamID, FAILED_Skill result) => { return false; };

        //GetDamaged//
        public Stub.Send_Unit_DamagedData_BaseDelegate        Send_Unit_DamagedData_Base        = (HostID remote, RmiContext rmiContext, int AttackUnitIdx, List<UnitDamagedDataBase> damaged_datas) => {return false;};
        public Stub.Send_Unit_DamagedData_AttackIDDelegate    Send_Unit_DamagedData_AttackID    = (HostID remote, RmiContext rmiContext, int AttackUnitIdx, int AttackID, List<UnitDamagedDataBase> damaged_datas) => {return false;};
        public Stub.Send_Unit_DamagedData_BuffDelegate        Send_Unit_DamagedData_Buff        = (HostID remote, RmiContext rmiContext, int AttackUnitIdx, int BuffPParamID, List<UnitDamagedDataBase> damaged_datas) => {return false;};
        public Stub.Send_Unit_DamagedData_FullDelegate        Send_Unit_DamagedData_Full        = (HostID remote, RmiContext rmiContext, int AttackUnitIdx, int AttackID, int BuffPParamID, List<UnitDamagedDataBase> damaged_datas) => {return false;};

        //Location
        public Stub.Send_ResOtherCharacterLocationInfoDelegate Send_ResOtherCharacterLocationInfo = (HostID remote, RmiContext rmiContext, Error_Remote ret, int zonePParamId, Vector3 destPosition) => { return false; };

        //Guild
        public Stub.Res_GetMyGuildInfoDelegate Res_GetMyGuildInfo = (HostID remote, RmiContext rmiContext, Error_Guild error, GuildData guild, int applyRemainSec) => { return false; };
        public Stub.Res_GetRecommendGuildListDelegate Res_GetRecommendGuildList = (HostID remote, RmiContext rmiContext, List<GuildData> datas) => { return false; };
        public Stub.Res_SearchGuildDelegate Res_SearchGuild = (HostID remote, RmiContext rmiContext, List<GuildData> datas) => { return false; };
        public Stub.Res_GetMyGuildMemberListDelegate Res_GetMyGuildMemberList = (HostID remote, RmiContext rmiContext, List<GuildMemberData> datas) => { return false; };
        public Stub.Res_GetMyGuildApplicantListDelegate Res_GetMyGuildApplicantList = (HostID remote, RmiContext rmiContext, List<GuildMemberData> datas) => { return false; };
        public Stub.Res_CreateGuildDelegate Res_CreateGuild = (HostID remote, RmiContext rmiContext, Error_Guild error, long newGIDX, List<CostData> costDatas) => { return false; };
        public Stub.Res_JoinToGuildDelegate Res_JoinToGuild = (HostID remote, RmiContext rmiContext, Error_Guild error, GuildData newGuild) => { return false; };
        public Stub.Res_CancelGuildApplyDelegate Res_CancelGuildApply = (HostID remote, RmiContext rmiContext, Error_Guild error) => { return false; };
        public Stub.Res_AcceptGuildApplicationDelegate Res_AcceptGuildApplication = (HostID remote, RmiContext rmiContext, Error_Guild error) => { return false; };
        public Stub.Res_DeclineGuildApplicationDelegate Res_DeclineGuildApplication = (HostID remote, RmiContext rmiContext, Error_Guild error) => { return false; };
        public Stub.Res_AllDeclineGuildApplicationDelegate Res_AllDeclineGuildApplication = (HostID remote, RmiContext rmiContext, Error_Guild error) => { return false; };
        public Stub.Res_LeaveGuildDelegate Res_LeaveGuild = (HostID remote, RmiContext rmiContext, Error_Guild error) => { return false; };
        public Stub.Res_ExpelGuildMemberDelegate Res_ExpelGuildMember = (HostID remote, RmiContext rmiContext, Error_Guild error,int guildPower, int remain_expelCount) => { return false; };
        public Stub.Res_DisbandGuildDelegate Res_DisbandGuild = (HostID remote, RmiContext rmiContext) => { return false; };
        public Stub.Res_ChangeGuildNoticeDelegate Res_ChangeGuildNotice = (HostID remote, RmiContext rmiContext, Error_Guild error) => { return false; };
        public Stub.Res_ChangeGuildInfomationDelegate Res_ChangeGuildInfomation = (HostID remote, RmiContext rmiContext) => { return false; };
        public Stub.Res_TurnOverGuildMasterDelegate Res_TurnOverGuildMaster = (HostID remote, RmiContext rmiContext, Error_Guild error) => { return false; };
        public Stub.Res_ChangeGuildAdminDelegate Res_ChangeGuildAdmin = (HostID remote, RmiContext rmiContext, Error_Guild error) => { return false; };
        public Stub.Send_UpdateGuildDataDelegate Send_UpdateGuildData = (HostID remote, RmiContext rmiContext, GuildData guild) => { return false; };
        public Stub.Res_GetMyGuildNewsListDelegate Res_GetMyGuildNewsList = (HostID remote, RmiContext rmiContext, List<GuildNewsData> datas) => { return false; };
        public Stub.Res_GetActivedGuildSkillDelegate Res_GetActivedGuildSkill = (HostID remote, RmiContext rmiContext, List<ActiveBuffData> activedSkills) => { return false; };
        public Stub.Res_ActiveGuildSkillDelegate Res_ActiveGuildSkill = (HostID remote, RmiContext rmiContext, Error_Guild error, int guildPower, ActiveBuffData activeBuffData) => { return false; };
        public Stub.Res_GetMyGuildDonateInfoDelegate Res_GetMyGuildDonateInfo = (HostID remote, RmiContext rmiContext, List<GuildDonationInfo> GuildDonationInfoList, int remainTime) => { return false; };
        public Stub.Res_DonateGuildDelegate Res_DonateGuild = (HostID remote, RmiContext rmiContext, List<CostData> costDatas, int value) => { return false; };
        public Stub.Res_LevelUpGuildDelegate Res_LevelUpGuild = (HostID remote, RmiContext rmiContext) => { return false; };
        public Stub.Res_ChangeGuildEmblemDelegate Res_ChangeGuildEmblem = (HostID remote, RmiContext rmiContext, int guildPower) => { return false; };

        public Stub.Sync_GuildSimpleDataDelegate Sync_GuildSimpleData = (HostID remote, RmiContext rmiContext, int actorIDX, GuildSimpleData data) => { return false; };

        //Class//
        public Stub.Send_ChangeAllianceClassesDelegate Send_ChangeAllianceClasses = (HostID remote, RmiContext rmiContext, int pparamID) => { return false; };

        //boss event//
        public Stub.Send_BossEventEndMsgDelegate Send_BossEventEndMsg = (HostID remote, RmiContext rmiContext, int BossEventID, bool isKilled) => { return false; };

        public Stub.Send_SyncGameOptionDelegate Send_SyncGameOption = (HostID remote, RmiContext rmiContext, byte optionFlags, int actorIDX, bool onOff) =>{return false;};

        //Event//
        public Stub.Send_OnOffEventDelegate Send_OnOffEvent = (HostID remote, RmiContext rmiContext, byte eventType, bool onOff) => { return false; };
        //Mission
        public Stub.Res_GetEventMissionInfoDelegate Res_GetEventMissionInfo = (HostID remote, RmiContext rmiContext, List<EventMissionData> infos) => {return false;};
        public Stub.Res_GetEventMissionRewardDelegate Res_GetEventMissionReward = (HostID remote, RmiContext rmiContext, Error_Event error) => {return false;};
        public Stub.Send_UpdateEventMissionSyncDataListDelegate Send_UpdateEventMissionSyncDataList = (HostID remote, RmiContext rmiContext, List<EventMissionSyncData> datas) => {return false;};

        //hot time exp
        public Stub.Res_GetEventHotTimeBuffInfoDelegate Res_GetEventHotTimeBuffInfo = (HostID remote, RmiContext rmiContext, List<IntPair> infos) => {return false;};
        //offline reward
        public Stub.Res_GetEventOfflineRewardDelegate Res_GetEventOfflineReward = (HostID remote, RmiContext rmiContext, Error_Event error, int index) => {return false;};
        public Stub.Res_ReceiveEventOfflineRewardDelegate Res_ReceiveEventOfflineReward = (HostID remote, RmiContext rmiContext, Error_Event error) => {return false;};
        public Stub.Res_UseChangeCustomizingItemDelegate Res_UseChangeCustomizingItem = (HostID remote, RmiContext rmiContext, List<ItemData> itemDatas) => {return false;};

        //attend reward
        public Stub.Res_GetEventAttendInfosDelegate Res_GetEventAttendInfos = (HostID remote, RmiContext rmiContext, List<EventAttendData> attends) => {return false;};
        public Stub.Res_ReceiveEventAttendRewardDelegate Res_ReceiveEventAttendReward = (HostID remote, RmiContext rmiContext, Error_Event error) => {return false;};

        //connected Time Reward//
        public Stub.Res_GetEventConnectedTimeInfoDelegate Res_GetEventConnectedTimeInfo = (HostID remote, RmiContext rmiContext, List<EventConnectedTimeData> infos, int remainTime) => {return false;};
        public Stub.Res_ReceiveConnectedTimeRewardDelegate Res_ReceiveConnectedTimeReward = (HostID remote, RmiContext rmiContext, Error_Event error) => {return false;};

        //Event//
        public Stub.Send_ModePauseStateDelegate Send_ModePauseState = (HostID remote, RmiContext rmiContext, byte MapType, bool bPause, int nLeftTime, int nConnectWaitTime) => { return false; };

        //DeathMatch//
        public Stub.Res_DeathMatch_MyInfoDelegate Res_DeathMatch_MyInfo = (HostID remote, RmiContext rmiContext, DeathMatchData data) => { return false; };
        public Stub.Res_DeathMatch_RankPageDelegate Res_DeathMatch_RankPage = (HostID remote, RmiContext rmiContext, List<DeathMatchRankData> datas) => { return false; };
        public Stub.Res_DeathMatch_SearchStepDelegate Res_DeathMatch_SearchStep = (HostID remote, RmiContext rmiContext, ErrorResult error) => { return false; };

        //TOC//
        public Stub.Res_TOC_MyInfoDelegate Res_TOC_MyInfo = (HostID remote, RmiContext rmiContext, TOCData data) => { return false; };
        public Stub.Res_TOC_RankPageDelegate Res_TOC_RankPage = (HostID remote, RmiContext rmiContext, List<TOCRankData> datas) => { return false; };

        //Cheat//
        public Stub.Cheat_ResChangeStatsDelegate Cheat_ResChangeStats = (HostID remote, RmiContext rmiContext, ErrorResult error) => { return false; };
        //Contents Launch Date//
        public Stub.Res_ClosiongContentsDatasDelegate Res_ClosiongContentsDatas = (HostID remote, RmiContext rmiContext, ClosingContentsData info) => { return false; };

        //Expel//
        public Stub.Send_ExpelErrorCodeDelegate Send_ExpelErrorCode = (HostID remote, RmiContext rmiContext, ClientExpelReason errorCode, string comment) => { return false; };

        //Achieve//
        public Stub.Res_GetAchievementList_OneDayDelegate Res_GetAchievementList_OneDay = (HostID remote, RmiContext rmiContext, List<AchievementData> datas) => { return false; };

        //Matching//
        public Stub.Res_MatchingGroup_CreateDelegate Res_MatchingGroup_Create = (HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, Error_GroupMatching error_result) => { return false; };
        public Stub.Send_MatchingGroup_CreateDelegate Send_MatchingGroup_Create = (HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID,int prepareGroupID,bool isImmediateStart) => { return false; };
        public Stub.Send_MatchingGroup_CreateInfoDelegate Send_MatchingGroup_CreateInfo = (HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int prepareGroupID, byte curAcceptCount, byte maxAcceptCount, bool isImmediateStart) => { return false; };
        public Stub.Res_MatchingGroup_Create_InquireDelegate Res_MatchingGroup_Create_Inquire = (HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, Error_GroupMatching error_result) => { return false; };
        public Stub.Send_MatchingGroup_InfoDelegate Send_MatchingGroup_Info = (HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, Error_GroupMatching error_result, int groupIndex, List<MatchGroupMemberInfo> memberInfoList) => { return false; };
        public Stub.Send_MatchedGame_Start_InquireDelegate Send_MatchedGame_Start_Inquire = (HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int groupIndex, int roomIndex, bool isImmediateStart) => { return false; };
        public Stub.Res_MatchedGame_Start_AcceptDelegate Res_MatchedGame_Start_Accept = (HostID remote, RmiContext rmiContext, Error_GroupMatching error_result) => { return false; };
        public Stub.Res_Matching_CancelDelegate Res_Matching_Cancel = (HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int groupIndex, Error_GroupMatching error_result) => { return false; };
        public Stub.Send_MatchingRoomListDelegate Send_MatchingRoomList = (HostID remote, RmiContext rmiContext, int groupIndex, List<MatchingRoomData> roomDataList) => { return false; };
        public Stub.Res_MatchingRoomListDelegate Res_MatchingRoomList = (HostID remote, RmiContext rmiContext, int groupIndex, List<MatchingRoomData> roomDataList) => { return false; };
        public Stub.Send_Matching_CancelDelegate Send_Matching_Cancel = (HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int groupIndex, MatchGroupMemberInfo heroInfo) => { return false; };
        public Stub.Send_MatchingRemovedRoomDelegate Send_MatchingRemovedRoom = (HostID remote, RmiContext rmiContext, Error_GroupMatching error_result, byte modeType) => { return false; };
        public Stub.Res_MatchingGroup_InfoDelegate Res_MatchingGroup_Info = (HostID remote, RmiContext rmiContext, byte modeType, List<MatchGroupMemberInfo> MemberInfoList) => { return false; };
        public Stub.Res_AllMatching_CancelDelegate Res_AllMatching_Cancel = (HostID remote, RmiContext rmiContext, Error_GroupMatching error_result) => { return false; };
        public Stub.Send_AllMatching_CancelDelegate Send_AllMatching_Cancel = (HostID remote, RmiContext rmiContext, Error_GroupMatching error_result) => { return false; };
        public Stub.Send_Matching_Cancel_InMatchingRoomDelegate Send_Matching_Cancel_InMatchingRoom = (HostID remote, RmiContext rmiContext, byte modeType, Error_GroupMatching error_result) => { return false; };


        /// <summary>
        /// The date and time arrive as separate int parts next to localUnixTime. A handler may use
        /// either, but the two come from the same message.
        /// </summary>
        public Stub.Res_GetRemainTimeFromDailyResetTimeDelegate Res_GetRemainTimeFromDailyResetTime = (HostID remote, RmiContext rmiContext, int remainTime, int localUnixTime, int tm_sec, int tm_min, int tm_hour, int tm_mday, int tm_mon, int tm_year) => { return false; };
        public Stub.Res_CheckShopMissionRewardableDelegate Res_CheckShopMissionRewardable = (HostID remote, RmiContext rmiContext, bool able) => { return false; };

        //Matching//
        public Stub.Res_MatchingRuleDelegate Res_MatchingRule = (HostID remote, RmiContext rmiContext, List<MatchingRule> infos) => { return false; };
        
        //Connect//
        public Stub.Send_CheckConnEventDelegate Send_CheckConnEvent = (HostID remote, RmiContext rmiContext) => {return false;};

        //TimeKey//
        public Stub.Res_TimeKeyDelegate Res_TimeKey = (HostID remote, RmiContext rmiContext, uint key, ulong UTime) => {return false;};

        //Ranker
        public Stub.Res_UnPaidRankRewardsDelegate Res_UnPaidRankRewards = (HostID remote, RmiContext rmiContext) =>{return false;};
        /// <summary>
        /// param is a long here but an int in Res_GuildRankDatas and Res_GuildRankBattlePowerData.
        /// Code sharing one handler must widen the int values.
        /// </summary>
        public Stub.Res_GetViewRankDatasDelegate Res_GetViewRankDatas = (HostID remote, RmiContext rmiContext, List<ViewRankData> datas, int rank, long param) => { return false; };

        //GuildOccupy
        public Stub.Res_Guild_Occupy_InfoDelegate Res_Guild_Occupy_Info = (HostID remote, RmiContext rmiContext, Error_GuildWar error, GuildOccupyData data) => { return false; };
        public Stub.Res_Guild_Occupy_MyRankDelegate Res_Guild_Occupy_MyRank = (HostID remote, RmiContext rmiContext, int rank, int point) => { return false; };
        public Stub.Res_Guild_Occupy_RankPageDelegate Res_Guild_Occupy_RankPage = (HostID remote, RmiContext rmiContext, List<GuildOccupyRankData> datas) => { return false; };
        
        //Chatting Content//
        public Stub.Res_GetSaveChatListDelegate Res_GetSaveChatList = (HostID remote, RmiContext rmiContext, List<IntStringPair> chatList) =>{return false;};

        //GuildWar
        public Stub.Res_Guild_ContentsInfoDelegate Res_Guild_ContentsInfo = (HostID remote, RmiContext rmiContext, List<BytePair> infos) => { return false; };
        public Stub.Res_Apply_Guild_ContentsDelegate Res_Apply_Guild_Contents = (HostID remote, RmiContext rmiContext, Error_GuildWar error) => { return false; };
        public Stub.Send_Apply_Guild_ContentsDelegate Send_Apply_Guild_Contents = (HostID remote, RmiContext rmiContext, Guild_Contents contents, bool apply) => { return false; };
        public Stub.Res_EscapeEmergencyDelegate Res_EscapeEmergency = (HostID remote, RmiContext rmiContext, Error_Revival error, Vector3 Pos, byte dirAngle, int nCurHp) => { return false; };

        public Stub.Res_GuildWar_MatchCountDelegate Res_GuildWar_MatchCount = (HostID remote, RmiContext rmiContext, GuildWarMatchData ourData, GuildWarMatchData enemyData) => { return false; };
        public Stub.Res_GuildWar_EnterDelegate Res_GuildWar_Enter = (HostID remote, RmiContext rmiContext, Error_GuildWar errorResult) => { return false; };

        //Guild Rank//
        public Stub.Res_GuildRankDatasDelegate Res_GuildRankDatas = (HostID remote, RmiContext rmiContext, List<GuildRankData> datas, int rank, int param) => { return false; };

        public Stub.Res_GuildRankBattlePowerDataDelegate Res_GuildRankBattlePowerData = (HostID remote, RmiContext rmiContext, int rank, int param) => { return false; };
        //Matching Cancel Packet//
        public Stub.Send_Matching_Guild_ContentsDelegate Send_Matching_Guild_Contents = (HostID remote, RmiContext rmiContext, Guild_Contents contents, Error_GuildWar error) => { return false; };

        //Event Shop
        public Stub.Res_GetEventShopInfoDelegate Res_GetEventShopInfo = (HostID remote, RmiContext rmiContext, List<IntPair> remainTimes, List<EventShopGoods> infos) => {return false;};
        public Stub.Res_PurchasEventShopGoodsDelegate Res_PurchasEventShopGoods = (HostID remote, RmiContext rmiContext, Error_Event error, bool toMail, EventShopGoods goods) => { return false; };

        //HollOfHeros
        public Stub.Res_HollOfHerosDelegate Res_HollOfHeros = (HostID remote, RmiContext rmiContext, HollOfHerosData data) => { return false; };

        public Stub.Res_ReceiveAwakenRewardDelegate Res_ReceiveAwakenReward = (HostID remote, RmiContext rmiContext, Error_HollOfHeros error, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };
        public Stub.Res_UseAwakenBonusExpDelegate Res_UseAwakenBonusExp = (HostID remote, RmiContext rmiContext, Error_HollOfHeros error, int bonusExp, bool levelUp) => { return false; };
        public Stub.Send_AwakenInfoDelegate Send_AwakenInfo = (HostID remote, RmiContext rmiContext, int level, long exp, int rewardLowAmount, int rewardHighAmount, int bonusExp) => { return false; };

        //GuildRaid//
        public Stub.Res_GuildRaidInfoDelegate Res_GuildRaidInfo = (HostID remote, RmiContext rmiContext, Error_GuildRaidInfo error, GuildRaidInfo info) => { return false; };
        public Stub.Send_GuildRaidInfoDelegate Send_GuildRaidInfo = (HostID remote, RmiContext rmiContext, Error_GuildRaidInfo error, GuildRaidInfo info) => { return false; };
        public Stub.Res_EscapeGuildTerritoryDelegate Res_EscapeGuildTerritory = (HostID remote, RmiContext rmiContext, ErrorResult error, int escapeZonePParamID) => { return false; };
        public Stub.Res_UsurpTheGuildMasterDelegate Res_UsurpTheGuildMaster = (HostID remote, RmiContext rmiContext, Error_Guild error, GuildData data) => { return false; };
        public Stub.Send_GuildRaidMessageDelegate Send_GuildRaidMessage = (HostID remote, RmiContext rmiContext, byte raidStageStep, GuildRaidState guildRaidState) => { return false; };

        //EventDungeon
        public Stub.Res_GetEventSpecialDelegate Res_GetEventSpecial = (HostID remote, RmiContext rmiContext, Error_Event error, List<AttendEventData> datas) => { return false; };
        public Stub.Res_AttendEventSpecialDelegate Res_AttendEventSpecial = (HostID remote, RmiContext rmiContext, Error_Event error, int nextRemainTime) => { return false; };

        //GuildTerritory
        public Stub.Res_ReserveGuildTerritoryEnterDelegate Res_ReserveGuildTerritoryEnter = (HostID remote, RmiContext rmiContext, Error_ReserveGuildTerritoryEnter error) => {return false;};
        public Stub.Send_ReservedTerritoryEnterDelegate Send_ReservedTerritoryEnter = (HostID remote, RmiContext rmiContext) => {return false;};

        //ShowGuillePopup///
        public Stub.Send_ShowGuidePopupDelegate Send_ShowGuidePopup = (HostID remote, RmiContext rmiContext, ServerGuidePopupType type) =>{return false;};

        //Change HeroName///
        public Stub.Res_UseChangeHeroNameItemDelegate Res_UseChangeHeroNameItem = (HostID remote, RmiContext rmiContext, List<ItemData> itemDatas) => { return false; };

        //SpellPattern
        public Stub.Res_GetSpellPatternsDelegate Res_GetSpellPatterns = (HostID remote, RmiContext rmiContext, List<SpellPatternData> infos) =>{return false;};
        public Stub.Res_LockSpellPatternDelegate Res_LockSpellPattern = (HostID remote, RmiContext rmiContext, Error_SpellPattern error) =>{return false;};
        public Stub.Res_TurnSpellPatternsDelegate Res_TurnSpellPatterns = (HostID remote, RmiContext rmiContext, SpellPatternData data, List<ItemData> itemDatas, List<CostData> costDatas) =>{return false;};
        public Stub.Send_SpellPatternDataDelegate Send_SpellPatternData = (HostID remote, RmiContext rmiContext, SpellPatternData data) =>{return false;};

        //Exchange//
        public Stub.Res_ExchangedPieceItemDelegate Res_ExchangedPieceItem = (HostID remote, RmiContext rmiContext, Error_Exchange Error, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };

        //GuildRaidBoss
        public Stub.Res_GuildRaidBossInfoDelegate Res_GuildRaidBossInfo = (HostID remote, RmiContext rmiContext, List<GuildRaidBossInfo> Infos) => {return false;};
        public Stub.Res_ForceSpawnGuildRaidBossDelegate Res_ForceSpawnGuildRaidBoss = (HostID remote, RmiContext rmiContext, Error_ForceSpawnGuildRaid error) => {return false;};

        //GreatBattle
        public Stub.Send_EnterGreatBattleDelegate Send_EnterGreatBattle = (HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, byte mapType, long HIDX, int unit_idx) => { return false; };
        public Stub.Sync_ModeStateDelegate Sync_ModeState = (HostID remote, RmiContext rmiContext, byte mapType, byte state, int remainSec) => { return false; };

        //RplacJewel//
        public Stub.Res_Jewel_Socket_OpenDelegate Res_Jewel_Socket_Open = (HostID remote, RmiContext rmiContext, Error_Jewel errorResult, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };
        public Stub.Res_Jewel_Insert_SocketDelegate Res_Jewel_Insert_Socket = (HostID remote, RmiContext rmiContext, Error_Jewel errorResult, List<ItemData> itemDatas) => { return false; };
        public Stub.Res_Jewel_Item_extractDelegate Res_Jewel_Item_extract = (HostID remote, RmiContext rmiContext, Error_Jewel errorResult, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };
        public Stub.Res_Enchant_JewelDelegate Res_Enchant_Jewel = (HostID remote, RmiContext rmiContext, List<byte> errorResult, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };
        public Stub.Res_Jewel_SynthesisDelegate Res_Jewel_Synthesis = (HostID remote, RmiContext rmiContext, Error_Jewel errorResult, List<ItemData> itemDatas, List<CostData> costDatas, List<ItemData> resultitemDatas) => { return false; };
        public Stub.Res_Confirmed_Enchant_JewelDelegate Res_Confirmed_Enchant_Jewel = (HostID remote, RmiContext rmiContext, Error_Jewel errorResult, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };


        //Faction Change
        public Stub.Send_Unit_FactionChangedDelegate Send_Unit_FactionChanged = (HostID remote, RmiContext rmiContext, int unit_idx, byte faction_group_type) => { return false; };

        //GreatBattle
        public Stub.Res_GreatBattle_BoardDelegate Res_GreatBattle_Board = (HostID remote, RmiContext rmiContext, GreatBattle_ModeState state, int remainTime, List<IntLongPair> bossHPs, long bossMaxHP, List<GreatBattle_Board_Rank> ranks) => { return false; };
        /// <summary>
        /// This message carries many fields. mvpReward is one CostSet, while Rewards is a list of
        /// them.
        /// </summary>
        public Stub.Res_GreatBattle_ResultDelegate Res_GreatBattle_Result = (HostID remote, RmiContext rmiContext, string modeGuid, byte gameClearType, int playTimeSec, List<IntLongPair> bossHPs, GreatBattle_Board_Point myPoint, List<GreatBattle_Board_Rank> ranks, int RewardExp, int RewardBeyondExp, List<CostSet> Rewards, int mvpRewardCoin, CostSet mvpReward, bool isRecruitInvited) => { return false; };
        public Stub.Sync_GreateBattle_TargetKillDelegate Sync_GreateBattle_TargetKill = (HostID remote, RmiContext rmiContext, int deathUnitIDX, int killUnitIDX, List<GreatBattle_Board_Point> updates ) => { return false; };
        public Stub.Sync_GreateBattle_BossDamageDelegate Sync_GreateBattle_BossDamage = (HostID remote, RmiContext rmiContext, int AttackUnitIDX, long TotalDamage ) => { return false; };

        //Mode
        public Stub.Sync_ModeEnterCompletedDelegate Sync_ModeEnterCompleted = (HostID remote, RmiContext rmiContext, byte mapType) => { return false; };

        //Notice Msg
        public Stub.Send_MngNoticeDelegate Send_MngNotice = (HostID remote, RmiContext rmiContext, string msg) => { return false; };

        //Rank per mode RankWin Count
        public Stub.Res_GetRankPerModeWinCountListDelegate Res_GetRankPerModeWinCountList = (HostID remote, RmiContext rmiContext, List<ViewRankData> datas, int rank, int winCount) => { return false; };

        //Occupy
        public Stub.Res_Occupy_BoardDelegate Res_Occupy_Board = (HostID remote, RmiContext rmiContext, Occupy_ModeState state, int remainTime, List<IntBytePair> teamPoint, List<Occupy_Board_Member> members) => { return false; };

        //CollaboEvent
        public Stub.Res_CollaboEventsDelegate Res_CollaboEvents = (HostID remote, RmiContext rmiContext, List<int> eventIDs) => {return false;};

        //ItemDisplay//
        public Stub.Res_DisplayItemInfoDelegate Res_DisplayItemInfo = (HostID remote, RmiContext rmiContext, List<ByteLongPair> DisplayItemInfos) => { return false; };
        public Stub.Res_ChangeDisplayItemDelegate Res_ChangeDisplayItem = (HostID remote, RmiContext rmiContext, bool success) => { return false; };
        public Stub.Send_SyncChangeDisplayItemDelegate Send_SyncChangeDisplayItem = (HostID remote, RmiContext rmiContext, int actorUnitIdx, ItemType ItemType, IntShortPair DisplayInfo) => { return false; };

        //map Buff
        public Stub.Send_MapBuffNoticeMessageDelegate Send_MapBuffNoticeMessage = (HostID remote, RmiContext rmiContext, int messageID) => { return false; };

        //SubHero//
        public Stub.Res_SubHeroDatasDelegate Res_SubHeroDatas = (HostID remote, RmiContext rmiContext, List<SubHeroData> infos) => { return false; };
        public Stub.Res_RevivalSubHeroDelegate Res_RevivalSubHero = (HostID remote, RmiContext rmiContext, Error_Revival error) => { return false; };

        //Infinity//
        public Stub.Res_InfinityDungeonInfoDelegate Res_InfinityDungeonInfo = (HostID remote, RmiContext rmiContext, int stage, int battlePower) => { return false; };
        public Stub.Res_Infinity_RankPageDelegate Res_Infinity_RankPage = (HostID remote, RmiContext rmiContext, List<InfinityRankData> datas, int myRank, int myStage) => { return false; };
        public Stub.Res_Infinity_UseFairySkillDelegate Res_Infinity_UseFairySkill = (HostID remote, RmiContext rmiContext, ErrorResult error_result, int Energy) => { return false; };
        public Stub.Res_EnterSingleGame_InfinityDelegate Res_EnterSingleGame_Infinity = (HostID remote, RmiContext rmiContext, ErrorResult error_result, List<CostData> cost_datas) => { return false; };

        //Rename Guild//
        public Stub.Res_GuildReNameDelegate Res_GuildReName = (HostID remote, RmiContext rmiContext, Error_GuildRename Result) => { return false; };
        public Stub.Send_RefreshGuildinfoDelegate Send_RefreshGuildinfo = (HostID remote, RmiContext rmiContext) => {return false;};

        //Emotion//
        public Stub.Res_UseEmotionDelegate Res_UseEmotion = (HostID remote, RmiContext rmiContext) => {return false;};

        //Emotion Animation//
        public Stub.Send_UsedEmotionDelegate Send_UsedEmotion = (HostID remote, RmiContext rmiContext, int emotionID, int actorUnitIdx) => {return false;};

        //Arena//
        public Stub.Res_SyncArenaDelegate Res_SyncArena = (HostID remote, RmiContext rmiContext, Arena_ModeState state, int remainSec, int crownOwnerOIDX, int scoreA, int scoreB) => { return false; };

        //PassiveSkill//
        public Stub.Sync_StochasticSkills_NewTargetDelegate Sync_StochasticSkills_NewTarget = (HostID remote, RmiContext rmiContext, int targetUintIDX, List<StochasticSkill> infos) => { return false; };
       
        //PassiveEyeSkill//
        public Stub.Sync_HeroSkillNPassiveDatasDelegate Sync_HeroSkillNPassiveDatas = (HostID remote, RmiContext rmiContext, List<SkillData> skills, List<PassiveData> passives) => { return false; };

        //Itme//
        public Stub.Res_UseItem_EtherDelegate Res_UseItem_Ether = (HostID remote, RmiContext rmiContext, ErrorResult error_result, int ether, List<ItemData> itemDatas) => {return false;};

        //ContentsNavigation//
        public Stub.Res_ContentNavigationInfoDelegate Res_ContentNavigationInfo = (HostID remote, RmiContext rmiContext, List<NavigationRewardInfo> RewardInfos) => { return false; };
        public Stub.Res_Receive_ContentNavigationDelegate Res_Receive_ContentNavigation = (HostID remote, RmiContext rmiContext, Error_Navigation error) => {return false;};

        //Trigger
        public Stub.Send_TriggerCommand_TeleportDelegate Send_TriggerCommand_Teleport  = (HostID remote, RmiContext rmiContext, int objectIDX, Vector3 position) => { return false; };
        public Stub.Send_TriggerCommand_DoorDelegate Send_TriggerCommand_Door =(HostID remote, RmiContext rmiContext, string sDoorName, bool bOnOff) => { return false; };
        public Stub.Send_State_DoorListDelegate Send_State_DoorList = (HostID remote, RmiContext rmiContext, List<DoorState> doorList) => { return false; };

        // Passive
        public Stub.Sync_StochasticSkillStartDelegate Sync_StochasticSkillStart = (HostID remote, RmiContext rmiContext, int attackerOIDX, StochasticSkill_Start data) => { return false; };

        //Sync ObjectPosition//
        public Stub.Sync_ObjectPosDataDelegate Sync_ObjectPosData = (HostID remote, RmiContext rmiContext, List<PosSyncData> datas) => { return false; };
        
        //Map Teleport
        public Stub.Res_MapTeleportDelegate Res_MapTeleport = (HostID remote, RmiContext rmiContext, Error_MoveZone mainError, SubError_MoveZone subError, int unit_idx) => { return false; };

        //End Buffer Char Belong//
        public Stub.Send_PartyRaidResultDelegate Send_PartyRaidResult = (HostID remote, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, List<PartyRaidResult> result_datas) =>{return false;};
        public Stub.Send_PartyRaid_CharBelongDelegate Send_PartyRaid_CharBelong = (HostID remote, RmiContext rmiContext, int dungeonPParamID) =>{return false;};

        public Stub.Send_CostRevialCountDelegate Send_CostRevialCount = (HostID remote, RmiContext rmiContext, int revivalCnt) =>{return false;};

        //Reset Item//
        public Stub.Res_UseItem_ResetSkillLevelDelegate Res_UseItem_ResetSkillLevel = (HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, int point) => { return false; };

        //Death Math Rank//
        public Stub.Send_DeathMatch_Last_Match_Step_InquireDelegate Send_DeathMatch_Last_Match_Step_Inquire = (HostID remote, RmiContext rmiContext) => {return false;};

        //Observer//
        public Stub.Res_Observer_GameRoomListDelegate Res_Observer_GameRoomList = (HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, List<int> roomIndexList) => {return false;};
        public Stub.Res_Observer_EnterZoneDelegate Res_Observer_EnterZone = (HostID remote, RmiContext rmiContext, byte ModeType, int zonePParamID, Vector3 spawnPos, Error_MoveZone error) => {return false;};

        //PParmaVersion 확인//
        public Stub.Res_GetPParamVersionDelegate Res_GetPParamVersion = (HostID remote, RmiContext rmiContext, int major, int minor, int patch) => { return false; };

        //Tutorial//
        public Stub.Res_Unity_SkipPacketRecvTimeDelegate Res_Unity_SkipPacketRecvTime = (HostID remote, RmiContext rmiContext) => { return false; };

        //Matching RecruitInviteHero//
        public Stub.Send_MatchingRecruitInviteHeroDelegate Send_MatchingRecruitInviteHero = (HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int rvrRewardID) => { return false; };
        public Stub.Res_MatchingRecruitInviteHeroDelegate Res_MatchingRecruitInviteHero = (HostID remote, RmiContext rmiContext, Error_GroupMatching error_result) => { return false; };

        //Ancient Power
        public Stub.Send_ActiveAncientPowerDelegate Send_ActiveAncientPower = (HostID remote, RmiContext rmiContext, int objectIDX, bool active, int remainMSec) => { return false; };

        //ExtraExchangeItem//
        public Stub.Res_ExchangedPlusItemDelegate Res_ExchangedPlusItem = (HostID remote, RmiContext rmiContext, Error_Extra results, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };

        //InfinityTime//
        public Stub.Res_QuickClearSingleGame_InfinityDelegate Res_QuickClearSingleGame_Infinity = (HostID remote, RmiContext rmiContext, GameResult game_result, List<QuickClearReward> uiRewards) => { return false; };

        //ChannelList
        public Stub.Send_UpdateChannelInfoDelegate Send_UpdateChannelInfo = (HostID remote, RmiContext rmiContext, int zonePParamID, ushort currentChannelIndex, List<ChannelInfo> channelList) => { return false; };
        /// <summary>
        /// channelIndex is a ushort, range 0..65535.
        /// </summary>
        public Stub.Res_ChannelMoveDelegate Res_ChannelMove = (HostID remote, RmiContext rmiContext, ChannelMoveResult result, ushort channelIndex) => { return false; };
        public Stub.Res_ChannelInfoDelegate Res_ChannelInfo = (HostID remote, RmiContext rmiContext, ChannelInfoResult result, int zonePParamID, List<ChannelInfo> channelList) => { return false; };

        //All Occupy Object Sync//
        public Stub.Sync_ObjectHPDelegate Sync_ObjectHP = (HostID remote, RmiContext rmiContext, int objectIDX, long hp, long maxHp) => { return false; };

        //HeroDuel//

        public Stub.Res_HeroDuelInviteDelegate Res_HeroDuelInvite = (HostID remote, RmiContext rmiContext, Error_HeroDuel result) => { return false; };
        public Stub.Send_HeroDuelInviteDelegate Send_HeroDuelInvite = (HostID remote, RmiContext rmiContext, long inviteHIDX) => { return false; };
        public Stub.Res_HeroDuelInviteAcceptDelegate Res_HeroDuelInviteAccept = (HostID remote, RmiContext rmiContext, Error_HeroDuel result) => { return false; };
        /// <summary>
        /// The duel position arrives as two floats, X and Z, not as a Vector3.
        /// </summary>
        public Stub.Send_HeroDuelStartDelegate Send_HeroDuelStart = (HostID remote, RmiContext rmiContext, Error_HeroDuel result, float DuelPosX, float DuelkPosZ, int remainSecond, long FirstHIDX, long SecondHIDX) => { return false; };
        public Stub.Send_HeroDuelEndDelegate Send_HeroDuelEnd = (HostID remote, RmiContext rmiContext, bool isDraw, long WinHIDX, long LoseHIDX ) => { return false; };
        public Stub.Send_HeroDuel_MessageDelegate Send_HeroDuel_Message = (HostID remote, RmiContext rmiContext, HeroDuel_Message messageType, int Value) => { return false; };

        //Alliance Move//
        public Stub.Res_GetAllianceMoveEventDelegate Res_GetAllianceMoveEvent = (HostID remote, RmiContext rmiContext, EventAllianceMove info) => { return false; };
        public Stub.Send_AllianceMoveEventDelegate Send_AllianceMoveEvent = (HostID remote, RmiContext rmiContext, EventAllianceMove info) => { return false; };
        public Stub.Res_AllianceMoveDelegate Res_AllianceMove = (HostID remote, RmiContext rmiContext, Error_AllianceMove error) => { return false; };

        public Stub.Res_GetEventProbControlInfoDelegate Res_GetEventProbControlInfo = (HostID remote, RmiContext rmiContext, List<int> eventIDs) => { return false; };

        //ChangeSecondClass//
        public Stub.Send_ChangeSecondClassDelegate Send_ChangeSecondClass = (HostID remote, RmiContext rmiContext, int actorUnitIdx, int secondClassID) => { return false; };
        public Stub.Res_ChangeSecondClassDelegate Res_ChangeSecondClass = (HostID remote, RmiContext rmiContext, Error_ChangeSecondClass error, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };

        //PassiveCard//
        public Stub.Res_PassiveCardInfoDelegate Res_PassiveCardInfo = (HostID remote, RmiContext rmiContext, List<PassiveCard> PassiveCardList) => { return false; };
        public Stub.Res_PassiveCardActivationDelegate Res_PassiveCardActivation = (HostID remote, RmiContext rmiContext, List<PassiveCard> PassiveCardList, List<ItemData> ItemDatas, List<CostData> CostDatas) => { return false; };
        public Stub.Res_PassiveCardEnchantDelegate Res_PassiveCardEnchant = (HostID remote, RmiContext rmiContext, List<IntPair> Result, List<PassiveCard> PassiveCardList, List<ItemData> ItemDatas, List<CostData> CostDatas) => { return false; };
        public Stub.Res_PassiveCardResetDelegate Res_PassiveCardReset = (HostID remote, RmiContext rmiContext, List<PassiveCard> PassiveCardList, List<ItemData> ItemDatas, List<CostData> CostDatas) => { return false; };
        public Stub.Res_PassiveCardChangeDelegate Res_PassiveCardChange = (HostID remote, RmiContext rmiContext, List<PassiveCard> PassiveCardList) => { return false; };

        //BeyondExp // 

        public Stub.Res_RestoreBeyondExpListDelegate Res_RestoreBeyondExpList = (HostID remote, RmiContext rmiContext, ErrorResult error_result, List<RestoreBeyondExpData> RestoreBeyondExpDataList, List<AdvertiseData> advertiseDataList) => { return false; };
        public Stub.Res_RestoreBeyondExpDelegate Res_RestoreBeyondExp = (HostID remote, RmiContext rmiContext, ErrorResult error_result, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };


        //BeyondLevel_BPRanker_Ranking//
        public Stub.Res_Beyond_Level_RankPageDelegate Res_Beyond_Level_RankPage = (HostID remote, RmiContext rmiContext, List<BeyondLevelRankData> datas, int rank, int beyondLevel) => { return false; };

        //Guild War //
        public Stub.Res_GuildWarRankDatasDelegate Res_GuildWarRankDatas = (HostID remote, RmiContext rmiContext, List<GuildWarRankData> datas, int myWarRank, int MyGuildWarPoint) => { return false; };

        //Guild War Mvp //
        public Stub.Res_WarMVPDatasDelegate Res_WarMVPDatas = (HostID remote, RmiContext rmiContext, List<WarMvpData> datas, byte warMvpType, int myRank,int Count) => { return false; };

        //DragonBlood_Synthesis //
        public Stub.Res_DragonBlood_SynthesisDelegate Res_DragonBlood_Synthesis = (HostID remote, RmiContext rmiContext, Error_DragonBlood errorResult, List<ItemData> itemDatas, List<CostData> costDatas, List<ItemData> resultitemDatas) => { return false; };

        //Guild Tribute //
        public Stub.Res_GuildTributeInfoDelegate Res_GuildTributeInfo = (HostID remote, RmiContext rmiContext, int TotalPoint, List<TributeDonationCount> donationList, List<GuildTributeDonationInfo> donationHeroInfos) => { return false; };
        public Stub.Res_GuildTributeDonationPointDelegate Res_GuildTributeDonationPoint = (HostID remote, RmiContext rmiContext, Error_TributeResult result, List<CostData> costDatas, List<ItemData> itemDatas) => { return false; };

        //Guild Raid Dungeon//
        public Stub.Res_GuildRaidDungeonInfoDelegate Res_GuildRaidDungeonInfo = (HostID remote, RmiContext rmiContext, bool firstReq, int DungeonID, int RemainTimeSec, int GuildTributePoint, int RewardCount, int enterCount) => { return false; };
        public Stub.Res_GuildRaidDungeonOpenDelegate Res_GuildRaidDungeonOpen = (HostID remote, RmiContext rmiContext, Error_GuildRaidDungeon result) => { return false; };
        public Stub.Send_GuildRaidOpenInfoDelegate Send_GuildRaidOpenInfo = (HostID remote, RmiContext rmiContext, GuildDungeonOpenType openType, string HeroName, int DungeonID) => { return false; };
        public Stub.Send_GuildDungeonRaidResultDelegate Send_GuildDungeonRaidResult = (HostID remote, RmiContext rmiContext, GuildDungeonResult result_data) => { return false; };
        public Stub.Res_GuildRaidDungeonEnterEnableCheckDelegate Res_GuildRaidDungeonEnterEnableCheck = (HostID remote, RmiContext rmiContext, Error_GuildRaidDungeon result, List<CostData> cost_datas) => { return false; };

        //ExtraExchangeItem//
        public Stub.Res_ExtraExchangedItemDelegate Res_ExtraExchangedItem = (HostID remote, RmiContext rmiContext, Error_Exchange Error, List<ItemData> itemDatas, List<CostData> costDatas, List<ExtraExchangeHistory> datas) => { return false; };

        //ItemCollection//
        public Stub.Res_CollectionInfoDelegate Res_CollectionInfo = (HostID remote, RmiContext rmiContext, List<Collection> datas, int NextUpdateUnixTime) => { return false; };
        public Stub.Res_ApplyCollectionDelegate Res_ApplyCollection = (HostID remote, RmiContext rmiContext, Error_Collection Error, List<CostData> costDatas, List<ItemData> itemDatas, List<TalismanData> talismanDatas, List<Collection> datas) => { return false; };
        public Stub.Send_CollectionInfoDelegate Send_CollectionInfo = (HostID remote, RmiContext rmiContext, List<Collection> datas) => { return false; };

        //Quick_Clear//
        public Stub.Res_ExtraExchangePurchaseInfoDelegate Res_ExtraExchangePurchaseInfo = (HostID remote, RmiContext rmiContext, List<ExtraExchangeHistory> datas) => { return false; };

        //Quick_Clear//
        public Stub.Res_QuickClearQuestDelegate Res_QuickClearQuest = (HostID remote, RmiContext rmiContext, Error_Quest error, List<HeroQuestData> questDatas, List<ItemData> datas) => { return false; };

        //Outlaw Field
        public Stub.Res_OutlawField_Latest_Exchange_PointDelegate Res_OutlawField_Latest_Exchange_Point = (HostID remote, RmiContext rmiContext, List<OutlawFieldExchangeItem> datas) => { return false; };


        //Outlaw Field
        public Stub.Res_OutlawField_TimeDelegate Res_OutlawField_Time = (HostID remote, RmiContext rmiContext, bool isDay, uint remainChangeTimeSec) => { return false; };
        /// <summary>
        /// remainChangeTimeSec is a uint, so it never goes below 0. Subtracting from it as a uint
        /// wraps around instead of going negative; for example, 3 minus 5 gives 4294967294.
        /// </summary>
        public Stub.Send_OutlawField_TimeDelegate Send_OutlawField_Time = (HostID remote, RmiContext rmiContext, bool isDay, uint remainChangeTimeSec) => { return false; };
        public Stub.Res_OutlawField_StayRemainTimeDelegate Res_OutlawField_StayRemainTime = (HostID remote, RmiContext rmiContext, Outlaw_Message messageType, uint remainTimeSec) => { return false; };
        public Stub.Send_OutlawField_StayRemainTimeDelegate Send_OutlawField_StayRemainTime = (HostID remote, RmiContext rmiContext, uint remainTimeSec) => { return false; };

        public Stub.Send_OutlawField_LeaveZoneDelegate Send_OutlawField_LeaveZone = (HostID remote, RmiContext rmiContext, int zonepparamID) => { return false; };

        public Stub.Res_OutlawField_OutlawPointDelegate Res_OutlawField_OutlawPoint = (HostID remote, RmiContext rmiContext, uint outlawPoint) => { return false; };
        /// <summary>
        /// outlawPoint is a uint, but changedPoint is a signed int so it can carry a decrease.
        /// </summary>
        public Stub.Send_OutlawField_OutlawPointDelegate Send_OutlawField_OutlawPoint = (HostID remote, RmiContext rmiContext, uint outlawPoint, int changedPoint) => { return false; };

        public Stub.Send_Outlaw_MessageDelegate Send_Outlaw_Message = (HostID remote, RmiContext rmiContext, Outlaw_Message messageType, int Value) => { return false; };

        //Outlaw Filed Shop//
        public Stub.Res_GetShopGoodsListOutlawDelegate Res_GetShopGoodsListOutlaw = (HostID remote, RmiContext rmiContext, Error_Shop errorResult, List<ShopGoods> shopGoodsList) => { return false; };
        public Stub.Res_PurchasShopGoodsOutlawDelegate Res_PurchasShopGoodsOutlaw = (HostID remote, RmiContext rmiContext, Error_Shop errorResult, bool toMail, ShopGoods shopGoods) => { return false; };

        //Point Exchange Info//
        public Stub.Res_OutlawField_Point_Exchanged_Item_InfoDelegate Res_OutlawField_Point_Exchanged_Item_Info = (HostID remote, RmiContext rmiContext, List<OutlawFieldPointExchangeItemInfo> datas) => { return false; };

        //Talisman//
        public Stub.Res_TalismanListInStorageDelegate Res_TalismanListInStorage = (HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> equipTalismandatas, List<TalismanData> invenTalismandatas, short equipInvenSize, short invenSize) => { return false; };
        public Stub.Res_TalismanMoveItemDelegate Res_TalismanMoveItem = (HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> talismandatas) => { return false; };
        public Stub.Res_TalismanEnchantDelegate Res_TalismanEnchant = (HostID remote, RmiContext rmiContext, TalismanMessage message, List<byte> results, List<TalismanData> talismandatas, List<ItemData> datas, List<CostData> costDatas) => { return false; };
        public Stub.Res_TalismanSuccessionDelegate Res_TalismanSuccession = (HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanSuccessionResult> talismanSuccessionResults, List<TalismanData> talismandatas, List<ItemData> datas, List<CostData> costDatas) => { return false; };
        public Stub.Res_TalismanDecomposeDelegate Res_TalismanDecompose = (HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> talismanDatas, List<ItemData> itemDatas, List<CostData> costDatas) => { return false; };
        public Stub.Res_TalismanSellDelegate Res_TalismanSell = (HostID remote, RmiContext rmiContext, TalismanMessage message, int gold, List<TalismanData> updateTalismanList) => { return false; };
        public Stub.Res_TalismanExtendStorageDelegate Res_TalismanExtendStorage = (HostID remote, RmiContext rmiContext, TalismanMessage message, short equipInvenSize, short invenSize, List<CostData> cost_datas) => { return false; };
        public Stub.Send_UpdateTalismanDataListDelegate Send_UpdateTalismanDataList = (HostID remote, RmiContext rmiContext, List<TalismanData> equipTalismandatas, List<TalismanData> invenTalismandatas) => { return false; };
        public Stub.Res_TalismanLockDelegate Res_TalismanLock = (HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> talismandatas) => { return false; };

        //상품 구매량 누적 Event//
        public Stub.Res_GetEventPurchaseGoodsCumulateDelegate Res_GetEventPurchaseGoodsCumulate = (HostID remote, RmiContext rmiContext, Error_Event error, int eventRemainTimeSec, List<PurchaseGoodsCumulate> lists) => { return false; };
        /// <summary>
        /// completeIndexLists is a separate list of ints. It is not taken from the purchase list.
        /// </summary>
        public Stub.Send_EventPurchaseGoodsCumulateDelegate Send_EventPurchaseGoodsCumulate = (HostID remote, RmiContext rmiContext, int eventRemainTimeSec, List<PurchaseGoodsCumulate> purchaseGoodsCumulateLists,  List<int> completeIndexLists) => { return false; };

        //Guild Quest
        public Stub.Res_GuildQuestListDelegate Res_GuildQuestList = (HostID remote, RmiContext rmiContext, List<GuildQuestData> questDatas, int ResetRemainTimeSec, byte RewardRemainCount, int seasonIDX, byte guildPointDistribute) => { return false; };
        public Stub.Send_GuildQuestListDelegate Send_GuildQuestList = (HostID remote, RmiContext rmiContext, List<GuildQuestData> questDatas, int ResetRemainTimeSec, byte RewardRemainCount, int seasonIDX, byte guildPointDistribute) => { return false; };
        public Stub.Res_GuildQuestRegistDelegate Res_GuildQuestRegist = (HostID remote, RmiContext rmiContext, GuildQuestMessage message, int value, List<GuildQuestData> questDatas, int seasonIDX) => { return false; };
        public Stub.Res_GuildQuestRetrieveDelegate Res_GuildQuestRetrieve = (HostID remote, RmiContext rmiContext, GuildQuestMessage message, List<GuildQuestData> questDatas, int seasonIDX) => { return false; };
        public Stub.Res_GuildQuestCancelDelegate Res_GuildQuestCancel = (HostID remote, RmiContext rmiContext, GuildQuestMessage message, List<GuildQuestData> questDatas, int seasonIDX) => { return false; };
        public Stub.Send_GuildQuest_MessageDelegate Send_GuildQuest_Message = (HostID remote, RmiContext rmiContext, GuildQuestMessage message, int value) => { return false; };
        public Stub.Send_GuildQuest_UpdateCostNItemDatasDelegate Send_GuildQuest_UpdateCostNItemDatas = (HostID remote, RmiContext rmiContext, List<CostData> costs, List<ItemData> items, int addedGuildActivePoint, int resultGuildActivePoint) => { return false; };
        public Stub.Res_GuildQuestPointDistributeChangeDelegate Res_GuildQuestPointDistributeChange = (HostID remote, RmiContext rmiContext, GuildQuestMessage message, byte guildPointDistribute) => { return false; };

        //JumpingEvent
        public Stub.Res_JumpingEventDelegate Res_JumpingEvent = (HostID remote, RmiContext rmiContext, JumpingEventMessage message, bool isCostReward) => { return false; };
        public Stub.Res_GetEventJumpingInfoDelegate Res_GetEventJumpingInfo = (HostID remote, RmiContext rmiContext, Error_Event error, bool isJumping) => {return false;};

        //GuildEnchant
        public Stub.Res_GuildActiveEnchantDatasDelegate Res_GuildActiveEnchantDatas = (HostID remote, RmiContext rmiContext, GuildActiveEnchantMessage message, int GuildActivePoint, List<GuildActiveEnchantData> guildActiveEnchantDatas) => {return false;};
        public Stub.Res_GuildActiveEnchantDelegate Res_GuildActiveEnchant = (HostID remote, RmiContext rmiContext, GuildActiveEnchantMessage message, int GuildActivePoint, List<GuildActiveEnchantData> guildActiveEnchantDatas) => {return false;};

        //GrowthItem//
        public Stub.Res_GrowthItemDelegate Res_GrowthItem = (HostID remote, RmiContext rmiContext, GrowthItemMessage message, List<ItemData> itemDatas, List<CostData> costDatas) => {return false;};

        //SecondClass_Reset//
        public Stub.Send_SecondClassResetDelegate Send_SecondClassReset = (HostID remote, RmiContext rmiContext, int secondClassID) => {return false;};

        //AD//
        public Stub.Res_GetAdvertiseInfoDelegate Res_GetAdvertiseInfo = (HostID remote, RmiContext rmiContext, AdvertiseMessage message, List<AdvertiseData> advertiseDataList) => { return false; };
        public Stub.Res_GetAdvertiseChoiceInfoDelegate Res_GetAdvertiseChoiceInfo = (HostID remote, RmiContext rmiContext, AdvertiseMessage message, List<AdvertiseChoiceData> ChoiceDataList) => { return false; };
        public Stub.Res_StartAdvertiseDelegate Res_StartAdvertise = (HostID remote, RmiContext rmiContext, AdvertiseMessage message, int adSerialKey) => { return false; };
        public Stub.Res_EndAdvertiseDelegate Res_EndAdvertise = (HostID remote, RmiContext rmiContext, AdvertiseMessage message, AdvertiseData advertiseData) => { return false; };
        public Stub.Res_EndRestoreBeyondExpAdvertiseDelegate Res_EndRestoreBeyondExpAdvertise = (HostID remote, RmiContext rmiContext, AdvertiseMessage message, AdvertiseData advertiseData) => { return false; };
        public Stub.Res_AdvertiseSkipDataDelegate Res_AdvertiseSkipData = (HostID remote, RmiContext rmiContext, AdvertiseSkipMessage message, AdvertiseSkipData advertiesSkipData) => { return false; };
        public Stub.Send_AdvertiseSkipDataDelegate Send_AdvertiseSkipData = (HostID remote, RmiContext rmiContext, AdvertiseSkipData advertiesSkipData) => { return false; };

        //RandomOption//
        public Stub.Res_ItemRandomOptionAllChangeDelegate Res_ItemRandomOptionAllChange = (HostID remote, RmiContext rmiContext, ItemOptionChangeMessage message, List<ItemData> items, List<CostData> costDatas) => { return false; };
        public Stub.Res_ItemRandomOptionSelectChangeDelegate Res_ItemRandomOptionSelectChange = (HostID remote, RmiContext rmiContext, ItemOptionChangeMessage message, List<ItemData> items, List<CostData> costDatas, ItemOptionData changeOptionData) => { return false; };

        //BPRankBonusAbility//
        public Stub.Res_BPBonusAbilityIndexDelegate Res_BPBonusAbilityIndex = (HostID remote, RmiContext rmiContext, int BPBonusAbilityIndex) => { return false; };

        //BPRannkViewReward//
        public Stub.Res_GetViewRankRewardDelegate Res_GetViewRankReward = (HostID remote, RmiContext rmiContext, int BPRankBonusAbilityIndex) => { return false; };

        //NonPVP ZONE//
        public Stub.Send_NonPVP_InfoDelegate Send_NonPVP_Info = (HostID remote, RmiContext rmiContext, long HIDX, byte factionGroupType) => { return false; };
        public Stub.Send_NonPVP_End_Postion_InfoDelegate Send_NonPVP_End_Postion_Info = (HostID remote, RmiContext rmiContext, long HIDX, byte factionGroupType, Vector3 Postion, byte DirAngle) => { return false; };

        //BPRankChattingMsg//
        public Stub.Send_BPRankHeroEnterMsgNotifyDelegate Send_BPRankHeroEnterMsgNotify = (HostID remote, RmiContext rmiContext, byte alliance_type, byte bpRank, string hero_name) =>{return false;};
        /// <summary>
        /// The killer and the killed hero each come with a byte rank, and only the killed side
        /// carries an alliance.
        /// </summary>
        public Stub.Send_BPRankHeroKilledMsgNotifyDelegate Send_BPRankHeroKilledMsgNotify = (HostID remote, RmiContext rmiContext, string killerHeroName, byte bpKillerRank, string killedHeroName, byte bpKilledRank, byte killedAlliance)=> { return false; };
        public Stub.Send_BPRankHeroBuffDeployMsgNotifyDelegate Send_BPRankHeroBuffDeployMsgNotify = (HostID remote, RmiContext rmiContext, byte alliance_type, byte bpRank, string hero_name, int buffID) => { return false; };

        //BPrankerBuff//
        public Stub.Res_RankerBuffListDelegate Res_RankerBuffList = (HostID remote, RmiContext rmiContext, List<BPRankHeroBuffData> BPRankHeroBuffDatas, List<BPRankMyHeroBuffData> BPRankMyHeroBuffDatas) =>{return false;};
        public Stub.Res_GetAllActiveRankerBuffDelegate Res_GetAllActiveRankerBuff = (HostID remote, RmiContext rmiContext, BPRankerBuffMessage message) => { return false; };
        public Stub.Res_DeployRankerBuffDelegate Res_DeployRankerBuff = (HostID remote, RmiContext rmiContext, BPRankerBuffMessage message, List<BPRankHeroBuffData> BPRankHeroBuffDatas, List<BPRankMyHeroBuffData> BPRankMyHeroBuffDatas) => { return false; };

        //Jewellery_box
        public Stub.Res_JewelleryBoxDataDelegate Res_JewelleryBoxData = (HostID remote, RmiContext rmiContext, List<JewellerySlotData> jewellerySlotDatas, int invenSize) => { return false; };
        public Stub.Res_JewelleryInsertBoxDelegate Res_JewelleryInsertBox = (HostID remote, RmiContext rmiContext, JewelleryBoxMessage message, List<ItemData> itemDatas, List<JewellerySlotData> jewellerySlotDatas) => { return false; };
        public Stub.Res_JewelleryExtractBoxDelegate Res_JewelleryExtractBox = (HostID remote, RmiContext rmiContext, JewelleryBoxMessage message, List<ItemData> itemDatas, List<JewellerySlotData> jewellerySlotDatas) => { return false; };
        public Stub.Res_JewelleryBoxSizeUpDelegate Res_JewelleryBoxSizeUp = (HostID remote, RmiContext rmiContext, JewelleryBoxMessage message, int invenSize, List<CostData> cost_datas) => { return false; };
    }
}
