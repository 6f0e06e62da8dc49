/*
 * Declares, as a single interface, every request and state push the game client sends to the
 * server. No member returns a value, so results come back only through the delegates passed in
 * with each request. Most of those are System.Action with an error code, then updated lists, in a
 * fixed order. A member with no callback gives the caller no reply through this contract. Some
 * members use delegate types nested in GameReceiver and types nested in PParam3 and TimeContainer,
 * so changes to those types change these signatures too.
 */
using Newtonsoft.Json;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;

namespace PO.Network
{
    using GuildRaidBossInfo = Shared.GuildRaidBossInfo;
    using WingData = Shared.WingData;
    /// <summary>
    /// Extends ISender, so an implementing class must provide these members plus the inherited
    /// ones. WingData and GuildRaidBossInfo in the signatures below mean the Shared types named by
    /// the aliases above. A type with the same name from an imported namespace does not take their
    /// place.
    /// </summary>
    public interface IGameSender : ISender
    {
        /// <summary>
        /// The name is lower-case as declared and must be called exactly so. It takes a Mode and
        /// returns nothing, so whatever the switch causes is not confirmed to the caller through
        /// this interface.
        /// </summary>
        void changeMode(Mode mode);
        /// <summary>
        /// Takes two separate callbacks: the first receives an ErrorResult with an int, the second
        /// a HeroData. The signature does not fix which runs first or whether both run when entry
        /// fails. A caller that needs the hero data must supply the second delegate even if it only
        /// checks the error.
        /// </summary>
        void ReqEnterGame(long accountIDX, long hero_idx, int zonePParamID
            , System.Action<ErrorResult, int> callback, System.Action<HeroData> ServerLoadCompleteCallback);
        /// <summary>
        /// The only reply is a parameterless callback. It tells the caller the request has finished
        /// but carries no error code.
        /// </summary>
        void ReqLeaveZone(System.Action leave_zone_callback);
        /// <summary>
        /// spawn_point_name is optional. For calls made through this interface, the default written
        /// here is the one passed. C# takes optional values from the static type at the call site,
        /// not from the implementing method's declaration.
        /// </summary>
        void ReqMoveHeroPortal(int link_mapPParamID, int portal_id, MoveHeroPortalCallback callback, string spawn_point_name = "");
        /// <summary>
        /// Like the two zone-loading notices below, this takes no arguments and no callback. It
        /// only pushes a signal, and nothing comes back to say the server received it.
        /// </summary>
        void Send_LoadCompleted();
        /// <summary>
        /// Has the same two-callback shape as ReqEnterGame, but failure arrives as an
        /// Error_MoveZone plus a SubError_MoveZone with an int. A caller therefore has two error
        /// values to read. ReqMapTeleport further down uses the same three-argument callback type.
        /// </summary>
        void Req_MoveZone(int zonePParamID, MoveZoneType move_type
            , System.Action<Error_MoveZone, SubError_MoveZone, int> move_zone_callback, System.Action<HeroData> ServerLoadCompleteCallback);
        void Send_ZoneLoadingStart();
        void Send_ZoneLoadingEnd();
        /// <summary>
        /// Each Sync_HeroSyncData_ member pushes one movement, stance or interaction state for the
        /// unit named by an int unit_idx, paired with a data type of its own. The caller picks the
        /// member by which Sync object it has built. None of these members takes a callback.
        /// </summary>
        void Sync_HeroSyncData_Prepare(int unit_idx, SyncPrepare data);
        void Sync_HeroSyncData_MoveStart(int unit_idx, SyncMoveStart data);
        void Sync_HeroSyncData_Move(int unit_idx, SyncMove data);
        void Sync_HeroSyncData_MoveStop(int unit_idx, SyncMoveStop data);
        void Sync_HeroSyncData_JumpStart(int unit_idx, SyncJumpStart data);
        void Sync_HeroSyncData_JumpStop(int unit_idx, SyncJumpStop data);
        /// <summary>
        /// ApproachStart, ApproachConvertDash and ApproachStop each carry their own data type.
        /// Nothing in the signatures enforces the order in which they are sent.
        /// </summary>
        void Sync_HeroSyncData_ApproachStart(int unit_idx, SyncApproachStart data);
        void Sync_HeroSyncData_ApproachConvertDash(int unit_idx, SyncApproachConvertDash data);
        void Sync_HeroSyncData_ApproachStop(int unit_idx, SyncApproachStop data);
        void Sync_HeroSyncData_ChangedStance_BattleToNormal(int unit_idx, SyncChangedStance_BattleToNormal data);
        void Sync_HeroSyncData_SpecialMoveStart(int unit_idx, SyncSpecialMoveStart data);
        void Sync_HeroSyncData_SpecialMoveStop(int unit_idx, SyncSpecialMoveStop data);
        /// <summary>
        /// Takes one data type of its own, SyncSpecialMoveStopAndMove. It is a separate member, not
        /// a SpecialMoveStop call followed by a Move call.
        /// </summary>
        void Sync_HeroSyncData_SpecialMoveStopAndMove(int unit_idx, SyncSpecialMoveStopAndMove data);
        void Sync_HeroSyncData_InteractionResearch(int unit_idx, SyncInteractionResearch data);
        void Sync_HeroSyncData_InteractionDestroy(int unit_idx, SyncInteractionDestroy data);
        void Sync_HeroSyncData_InteractionMount(int unit_idx, SyncInteractionMount data);
        void Sync_HeroSyncData_InteractionFinish(int unit_idx, SyncInteractionFinish data);
        /// <summary>
        /// Unlike the unit-state members above, skill sync identifies the sender by a long
        /// hero_idx. The finish message takes both hero_idx and the int unit_idx, so the caller
        /// needs both identifiers at hand.
        /// </summary>
        void Sync_HeroSkillFinishData(long hero_idx, int unit_idx, HeroSkillFinishData skill_finish_data);
        /// <summary>
        /// The start message has eight hero-keyed variants, each with its own data type: Full,
        /// Simple, the single fields AniIndex, Direction and StackCnt, and all three pairings of
        /// those fields. For example, a start that sets only AniIndex and StackCnt goes through
        /// Sync_HeroSkillStartData_AniIndex_StackCnt. No variant's name lists all three fields
        /// together.
        /// </summary>
        void Sync_HeroSkillStartData_Full(long hero_idx, HeroSkillStartData_Full skill_start_data);
        void Sync_HeroSkillStartData_AniIndex(long hero_idx, HeroSkillStartData_AniIndex skill_start_data);
        void Sync_HeroSkillStartData_Direction(long hero_idx, HeroSkillStartData_Direction skill_start_data);
        void Sync_HeroSkillStartData_StackCnt(long hero_idx, HeroSkillStartData_StackCnt skill_start_data);
        void Sync_HeroSkillStartData_AniIndex_Direction(long hero_idx, HeroSkillStartData_AniIndex_Direction skill_start_data);
        void Sync_HeroSkillStartData_AniIndex_StackCnt(long hero_idx, HeroSkillStartData_AniIndex_StackCnt skill_start_data);
        void Sync_HeroSkillStartData_Direction_StackCnt(long hero_idx, HeroSkillStartData_Direction_StackCnt skill_start_data);
        void Sync_HeroSkillStartData_Simple(long hero_idx, HeroSkillStartData_Simple skill_start_data);
        /// <summary>
        /// The stochastic start takes no hero_idx parameter, so any sender identity travels only
        /// inside the StochasticSkill_Start object.
        /// </summary>
        void Sync_HeroSkillStartData_Stochastic(StochasticSkill_Start skill_start_data);
        /// <summary>
        /// Targets go as a List&lt;int&gt; of unit indexes with a Vector3. Vector3 is a struct, so
        /// the method receives its own copy of the position. List is a class, so the method
        /// receives a reference to the caller's list instance.
        /// </summary>
        void Sync_StochasticSkillAttackList(StochasticSkill skill, Vector3 effectPos, List<int> targetList);
        /// <summary>
        /// The attack is described by attack_id, three pparam ids (skill, effect, sub-effect) and
        /// is_first_effect. The four ints are positional, so two swapped ids still compile and are
        /// sent as given.
        /// </summary>
        void Sync_HeroSkillAttackList(long hero_idx, int attack_id, int skill_pparam_id, int skill_effect_pparam_id
            , int sub_skill_effect_pparam_id, bool is_first_effect, List<int> target_unit_idx_List, Vector3 target_pos);
        /// <summary>
        /// Adds unit_pos_List next to target_unit_idx_List. The signature does not require the two
        /// lists to have the same length.
        /// </summary>
        void Sync_HeroSkillAttackList_Single(long hero_idx, int attack_id, int skill_pparam_id, int skill_effect_pparam_id
            , int sub_skill_effect_pparam_id, bool is_first_effect, List<int> target_unit_idx_List, Vector3 target_pos, List<Vector3> unit_pos_List);
        /// <summary>
        /// For a monster attacker, the attacking unit is the int attack_UnitIdx, sent with a long
        /// hero_idx. Instead of a target list, this member takes three Vector3 values in a fixed
        /// order: effect position, attacker position, attacker direction.
        /// </summary>
        void Sync_MobSkillAttackList_Single(long hero_idx, int attack_UnitIdx, int skill_pparam_id, int skill_effect_pparam_id
            , int sub_skill_effect_pparam_id, bool is_first_effect, Vector3 skill_effect_Pos, Vector3 attackUnitPos, Vector3 attackUnitDir);

        /// <summary>
        /// Equip and unequip reply only with a List&lt;ItemData&gt;. Their callbacks carry no error
        /// code, so a failed request cannot be reported as a distinct value through them.
        /// </summary>
        void ReqEquipItem(long item_idx, System.Action<List<ItemData>> callback);
        void ReqUnEquipItem(long item_idx, System.Action<List<ItemData>> unequipItemCallback);
        /// <summary>
        /// Sends the whole List&lt;int&gt; of link ids at once and takes no callback.
        /// </summary>
        void ReqChangeItemQuickSlot(List<int> link_ids);
        /// <summary>
        /// The NPC id is a byte, so it holds only 0 to 255. A caller holding an int must cast it,
        /// and an unchecked cast keeps only the low eight bits: 300 becomes 44. Selling takes no
        /// callback.
        /// </summary>
        void ReqSellItem(long sell_item_idx, int sell_item_stack, byte npc_pparam_id);
        /// <summary>
        /// npc_link_id has the same byte range as in ReqSellItem. The list carries item ids only,
        /// with no stack count per item.
        /// </summary>
        void ReqMultiSellItem(List<long> sell_item_idxs, byte npc_link_id);
        void ReqDecomposeItem(List<long> try_decompose_item_idx_list, System.Action<List<ItemData>> callback);
        /// <summary>
        /// The callback receives item, cost and talisman lists in that order. selectedIdx and stack
        /// are both ints, so arguments passed in the wrong order still compile.
        /// </summary>
        void ReqIdentifyItem(int selectedIdx, long try_item_idx, int stack, System.Action<List<ItemData>, List<CostData>, List<TalismanData>> callback);
        /// <summary>
        /// One bool applies to the whole list, so a single call cannot lock some items and unlock
        /// others.
        /// </summary>
        void ReqLockItemsInInventory(bool is_lock, List<long> lock_item_idxs, System.Action callback);
        /// <summary>
        /// The reply pairs the updated items with a Shared.ErrorResult. The quick-slot form below
        /// names the item by its int pparam id instead of a long item index.
        /// </summary>
        void ReqUseItem(long use_item_idx, System.Action<List<ItemData>, Shared.ErrorResult> callback);
        void ReqUseItem_QuickSlot(int itemPParamID, System.Action<List<ItemData>, Shared.ErrorResult> callback);

        /// <summary>
        /// count is an int. The reply starts with a List&lt;byte&gt;, followed by the item and cost
        /// lists.
        /// </summary>
        void ReqEnchnatItem(long try_enchant_item_idx, int count, System.Action<List<byte>, List<ItemData>, List<CostData>> callback);
        /// <summary>
        /// Break-limit, promotion and succession take no callback, so the caller gets no reply
        /// through this interface.
        /// </summary>
        void ReqBreakItemlimit(long itemIdx, long resourceItemIdx, int tableID);
        void ReqPromotionItem(long try_promotion_item_idx);
        void ReqSuccessionItem(long itemIdx, long resourceItemIdx, bool useStone);

        /// <summary>
        /// Adds keepState and keepBlood to ReqSuccessionItem's arguments. The three bools are
        /// positional, so a swapped pair compiles without complaint.
        /// </summary>
        void Req_SuccessionExtraItem(long itemIdx, long resourceItemIdx, bool useStone, bool keepState, bool keepBlood);
        void Req_GrowthItem(long growthItemUID, long resourceItemUID);
        void Req_ItemRandomOptionAllChange(long itemUID);
        void Req_ItemRandomOptionSelectChange(long itemUID, int selectOptionID);

        void Req_SafeEscapeHero();

        void ReqItemListInWarehouse();
        /// <summary>
        /// Takes a source and destination ItemState, the item's long index and a stack count.
        /// ReqAccountMoveItem below has the identical signature, so only the member chosen tells
        /// the two kinds of move apart.
        /// </summary>
        void ReqMoveItem(ItemState in_item_state, ItemState out_item_state, long move_item_idx, int move_stack);
        void ReqAccountMoveItem(ItemState in_item_state, ItemState out_item_state, long move_item_idx, int move_stack);

        /// <summary>
        /// The _Stackable pair names the stack by pparmId, enchantLevel and param1 instead of a
        /// single item index. All three must match the stack the caller means.
        /// </summary>
        void ReqMoveItem_Stackable(ItemState in_item_state, ItemState out_item_state, int pparmId, int enchantLevel, int param1, int move_stack);
        void ReqAccountMoveItem_Stackable(ItemState in_item_state, ItemState out_item_state, int pparmId, int enchantLevel, int param1, int move_stack);

        /// <summary>
        /// The reply is only the updated cost list, with no separate error value.
        /// </summary>
        void ReqExtandItemStorage(ItemState item_state, int unit, System.Action<List<CostData>> callback);

        void ReqUpdateChargedCosts(System.Action<List<CostData>> updateChargedCostsCallback);
        void ReqCostDatas(System.Action<List<CostData>> costDataCallback);
        /// <summary>
        /// Takes two callbacks: the first gets the item list and three ints, the second takes no
        /// arguments. The signature fixes neither their order nor whether both run.
        /// </summary>
        void ReqItemListInInventory(System.Action<List<ItemData>, int, int, int> send_item_list_ininventory_callback, System.Action res_item_list_ininventory_callback);

        //랭킹
        void Req_GetViewRankDatas(byte type, int startCount, int endCount, System.Action<List<ViewRankData>, int, long> callback);
        /// <summary>
        /// This ranking group pages by startCount and endCount. The occupy, TOC, death-match,
        /// alliance and infinity pages further down pass a start and a count instead. For example,
        /// 11 and 20 here name a range ending at 20, while startNum 11 with count 20 asks for
        /// twenty entries.
        /// </summary>
        void Req_GuildRankDatas(int startCount, int endCount, System.Action<List<GuildRankData>, int, int> callback);
        void Req_GetRankPerModeWin(byte category, byte mapType, int startCount, int endCount, System.Action<List<ViewRankData>, int, int> callback);
        void Req_GuildWarRankDatas(int startCount, int endCount, System.Action<List<GuildWarRankData>, int, int> callback);
        /// <summary>
        /// The reply is a list, a byte and two ints, in that positional order.
        /// </summary>
        void Req_WarMvpDatas(WarMvpType mvpType, System.Action<List<WarMvpData>, byte, int, int> callback);
        void Req_GetViewRankReward(System.Action<int> callback);

        //왕들의패기(영자스토리)
        void Req_RankerBuffList(System.Action<List<BPRankHeroBuffData>, List<BPRankMyHeroBuffData>> callback);
        void Req_GetAllActiveRankerBuff(System.Action<BPRankerBuffMessage> callback);
        void Req_DeployRankerBuff(System.Action<BPRankerBuffMessage, List<BPRankHeroBuffData>, List<BPRankMyHeroBuffData>> callback);
        //교환소
        void Req_ExchangedPieceItem(int consumePiece, int targetPice, int exchangeCount, System.Action<Shared.Error_Exchange, List<ItemData>, List<CostData>> callback);
        /// <summary>
        /// Both exchange replies lead with Shared.Error_Exchange, then items and costs. The extra
        /// exchange also returns the ExtraExchangeHistory list, the same type that
        /// Req_ExtraExchangePurchaseInfo returns on its own.
        /// </summary>
        void Req_ExtraExchangedItem(int changeIndex, int exchangeCount, System.Action<Shared.Error_Exchange, List<ItemData>, List<CostData>, List<ExtraExchangeHistory>> callback);
        void Req_ExtraExchangePurchaseInfo(System.Action<List<ExtraExchangeHistory>> callback);

        //아이템 여신의 선물
        void ReqEnchantWing(long wingIdx, int addEther, System.Action<WingData, int> callback);
        /// <summary>
        /// The wing list reply is a parameterless callback. Equip and unequip, by contrast, hand
        /// back a List&lt;WingData&gt;.
        /// </summary>
        void ReqWingList(System.Action ItemListInWingCollectionCabllack);
        void ReqEquipWing(long wingIdx, System.Action<List<WingData>> callback);
        void ReqUnEquipWing(long wingIdx, System.Action<List<WingData>> callbak);
        void ReqPromotionWing(long wingIdx, System.Action<WingData, List<ItemData>, List<CostData>> callback);

        /// <summary>
        /// The list requests reply through parameterless callbacks. The _All forms take a list of
        /// mail ids and answer with an ErrorResult and a List&lt;long&gt;.
        /// </summary>
        void ReqGetMailList(System.Action getFriendInfoCallback);
        void ReqReceiveMail(long mail_idx, System.Action callback);
        void ReqReceiveMail_All(List<long> mailIdxs, System.Action<ErrorResult, List<long>> callback); 
        void ReqGetServerMailList(System.Action getServerMailCallback);
        void ReqReceiveServerMail(long mail_idx, System.Action callback);
        void ReqReceiveServerMail_All(List<long> mailIdxs, System.Action<ErrorResult, List<long>> callback);

        /// <summary>
        /// Each advertise reply starts with AdvertiseMessage. Req_EndAdvertise sends the
        /// AdvertiseData, an int adSerialKey and the list of chosen reward ids.
        /// </summary>
        void Req_GetAdvertiseInfo(AdvertiseType advertiseType, System.Action<AdvertiseMessage, List<AdvertiseData>> callback);
        void Req_StartAdvertise(AdvertiseData advertiseData, System.Action<AdvertiseMessage, int> callback);
        void Req_EndAdvertise(AdvertiseData advertiseData, int adSerialKey, List<int> choiceRewardID, System.Action<AdvertiseMessage, AdvertiseData> callback);
        void Req_GetAdvertiseChoiceInfo(System.Action<AdvertiseMessage, List<AdvertiseChoiceData>> callback);
        void Req_AdvertiseSkipData(System.Action<AdvertiseSkipMessage, AdvertiseSkipData> callback);
            

        /// <summary>
        /// The costume list reply is parameterless. Activate and enchant return the single
        /// CostumeData with item and cost lists, while equip and unequip return the full costume
        /// list.
        /// </summary>
        void ReqGetCostumeList(System.Action getCostumeInfoListCallback);
        void ReqActiveCostume(int costumePParamID, System.Action<CostumeData, List<ItemData>, List<CostData>> callback);
        void ReqEnchantCostume(long costmeIdx, System.Action<CostumeData, List<ItemData>, List<CostData>> callback);
        void ReqEquipCostume(long costmeIdx, System.Action<List<CostumeData>> callback);
        void ReqUnEquipCostume(long costmeIdx, System.Action<List<CostumeData>> callback);

		void ReqQuestList(System.Action<List<HeroQuestData>> callback);
		/// <summary>
		/// Quest members identify a quest by the pair QuestType and questPParamID. The same id
		/// under another QuestType is a different request.
		/// </summary>
		void ReqQuestStart(QuestType questType, int questPParamID, System.Action<Error_Quest, byte, int> callback);
		void ReqQuestComplete(QuestType questType, int questPParamID, System.Action<Error_Quest> callback);
		void ReqQuickClearQuest(QuestType questType, int questPParamID, System.Action<Error_Quest, List<HeroQuestData>, List<ItemData>> callback);
		void ReqQuestGiveUp(QuestType questType, int questPParamID, System.Action callback);


		void ReqGimmick(int gimmickIDX, System.Action callback);
        /// <summary>
        /// Takes no callback, unlike the quest members around it.
        /// </summary>
        void ReqQuestNPCTalk(QuestType questType, int questPParamID);

        void ReqQuestMoveZone(QuestType questType, int questPParamID, System.Action<Shared.ErrorResult, int, string> callback);
        void ReqQuestReturnZone(QuestType questType, int questPParamID, System.Action<int, Vector3, Vector3> callback);
        /// <summary>
        /// bossEventType is a byte (0 to 255). The boss ids go as a list, and the reply is a list
        /// of BossEventData.
        /// </summary>
        void ReqBossEvents(byte bossEventType, List<int> bossPParamIdList, System.Action<List<BossEventData>> callback);

        // 점령전
        void Req_Occupy_Role_Select(Occupy_Role nSelectRoleID, System.Action<ErrorResult, Occupy_Role> cabllack);
        void Req_Occupy_Leader_Change(long nLeaderHeroIdx, System.Action<ErrorResult, long> callback);
        void Req_Occupy_Leader_Require(System.Action<ErrorResult> callback);
        void Req_Occupy_Leader_Require_Ans(long newLeaderHeroIdx, bool bAnswer, System.Action<ErrorResult> callback);
        void Req_Occupy_Order(int nGimmickIdx, int nObj, Occupy_Order nOrder, System.Action<ErrorResult, int, int, Occupy_Order> callback);
        /// <summary>
        /// Takes only the X and Z coordinates as floats, with no height. Req_Occupy_BombAttack
        /// below takes a full Vector3.
        /// </summary>
        void Req_Obj_Handling_Action(int nGimmickIdx, int nTargetPParamID, Obj_Handing_Action eAction, float fX, float fZ, System.Action<ErrorResult> callback);
        void Req_Occupy_BombAttack(int nGimmickIdx, int nTargetPParamID, Vector3 position, System.Action<Shared.ErrorResult, int, int, Vector3> callback);
        void Req_Occupy_PlayPoint(int objIdx, System.Action<ErrorResult, Occupy_PlayPoint> callback);
        /// <summary>
        /// The reply is a mode state, an int, a list of IntBytePair and the member list, in that
        /// order.
        /// </summary>
        void Req_Occupy_Board(System.Action<Occupy_ModeState, int, List<IntBytePair>, List<Occupy_Board_Member>> callback);

        //길드전
        void Req_Guild_ContentsInfo(System.Action<List<BytePair>> callback);
        /// <summary>
        /// A single bool, apply, decides which of the two opposite actions this one member
        /// performs.
        /// </summary>
        void Req_Apply_Guild_Contents(Guild_Contents contents, bool apply, System.Action<Error_GuildWar> callback);
        /// <summary>
        /// The reply carries two GuildWarMatchData values of the same type, and only their position
        /// tells them apart.
        /// </summary>
        void Req_GuildWar_MatchCount(Guild_Contents contents, System.Action<GuildWarMatchData, GuildWarMatchData> callback);
        void Req_GuildWar_Enter(Guild_Contents contents, System.Action<Shared.Error_GuildWar> callback);
        void Req_Guild_Occupy_Info(System.Action<Error_GuildWar, GuildOccupyData> callback);
        void Req_Guild_Occupy_RankPage(int startNum, int count, System.Action<List<GuildOccupyRankData>> callback);
        void Req_Guild_Occupy_MyRank(System.Action<int, int> callback);

        //길드 레이드전
        void Req_GuildRaidInfo(System.Action<Shared.Error_GuildRaidInfo, Shared.GuildRaidInfo> callback);
        void Req_GuildRaidBossInfo(System.Action<List<GuildRaidBossInfo>> callback);
        void Req_ForceSpawnGuildRaidBoss(int GuildRaidBossID, System.Action<Error_ForceSpawnGuildRaid> callback);
        void Req_GuildTributeInfo(System.Action<int, List<Shared.TributeDonationCount>, List<GuildTributeDonationInfo>> callback);
        void Req_GuildTributeDonationPoint(TributeCostType costType, List<TributeItemData> tributeItemList, System.Action<Error_TributeResult, List<CostData>, List<ItemData>> callback);

        //길드 레이드 던전
        void Req_GuildRaidDungeonInfo(bool firstReq, Action<bool, int, int, int, int, int> callback);
        void Req_GuildRaidDungeonOpen(int dungeonID, System.Action<Error_GuildRaidDungeon> callback);
        /// <summary>
        /// useDia chooses the payment path. The reply adds a cost list after
        /// Error_GuildRaidDungeon.
        /// </summary>
        void Req_GuildRaidDungeonEnterEnableCheck(int dungeonID, bool useDia, System.Action<Error_GuildRaidDungeon, List<CostData>> callback);

        //길드 퀘스트
        void Req_GuildQuestList(Action<List<GuildQuestData>, int, byte, int, byte> callback);
        /// <summary>
        /// Register, retrieve and cancel each need both a quest pparam id and a seasonIDX, and each
        /// reply starts with GuildQuestMessage.
        /// </summary>
        void Req_GuildQuestRegist(int guildQuestPParamID, int seasonIDX, System.Action<GuildQuestMessage, int, List<GuildQuestData>, int> callback);
        void Req_GuildQuestRetrieve(int questPParamID, int seasonIDX, System.Action<GuildQuestMessage, List<GuildQuestData>, int> callback);
        void Req_GuildQuestCancel(int questPParamID, int seasonIDX, System.Action<GuildQuestMessage, List<GuildQuestData>, int> callback);
        void Req_GuildQuestPointDistributeChange(byte guildPointDistribute, System.Action<GuildQuestMessage, byte> callback); 
        
        /// <summary>
        /// Both TEST_ members belong to the contract, so every implementation must provide them.
        /// map_Type is a byte and monster_link_id a long.
        /// </summary>
        void TEST_SendRespawnRaidBoss(byte map_Type, int zone_link_id, int zone_idx, long monster_link_id);
        void TEST_SendDeactivateRaidBoss(byte map_Type, int zone_link_id, int zone_idx, long monster_link_id);

        /// <summary>
        /// useDia is the only input, and there is no callback.
        /// </summary>
        void ReqRevivalHero(bool useDia);

        /// <summary>
        /// clearCount is a byte, and the reply hands back a byte after the error and cost list.
        /// SendStartSingleGame, SendMonListSingleGame and ReqResetSingleGameLimitStartCount take no
        /// callback.
        /// </summary>
        void ReqEnterSingleGame(int dungeon_pparam_id, byte clearCount, System.Action<ErrorResult, List<CostData>, byte> enter_single_game_callback);
        void SendStartSingleGame();
        void SendMonListSingleGame(cMonListSingleGame monsterList);
        void ReqFinishSingleGame(System.Action<ErrorResult> errorResult);
        /// <summary>
        /// clearRank is a byte. The clear, give-up and quick-clear replies all carry a GameResult
        /// after the ErrorResult, and quick clear adds a List&lt;QuickClearReward&gt;.
        /// </summary>
        void ReqClearSingleGame(int dungeon_pparam_id, int selectFloor, byte clearRank, System.Action<ErrorResult, GameResult> clear_single_dungeon_callback);
        void ReqGiveUpSingleGame(int dungeon_pparam_id, System.Action<ErrorResult, GameResult> giveup_single_dungeon_callback);
        void ReqQuickClearSingleGame(int dungeon_pparam_id, int round, System.Action<ErrorResult, GameResult, List<QuickClearReward>> quick_clear_single_dungeon_callback);
        void ReqResetSingleGameLimitStartCount(int dungeon_pparam_id);


        /// <summary>
        /// Uses the DungeonRecordRecvCallback delegate rather than System.Action, so that
        /// delegate's declaration sets the reply's arguments.
        /// </summary>
        void ReqDungeonRecodInfo(int dungeon_pparam_id, DungeonRecordRecvCallback dungeonRecodInfoCallback);
        void ReqDungeonClearInfos(System.Action<List<DungeonClearData>> dungeonClearInfoCallback);

        void Req_ClosiongContentsDatas(ClosingContentsType type, System.Action<ClosingContentsData> callback);
        void Req_UnPaidRankRewards(System.Action callback);

        void ReqAllianceInfo(System.Action<AllianceData> callback);
        void ReqGetAllianceRankDataList(int start_num, int count, System.Action<List<AllianceRankData>> callback);
        /// <summary>
        /// The reply is five positional ints. Only the order set by the implementation says which
        /// value is which.
        /// </summary>
        void ReqGetMyAllianceRankData(System.Action<int, int, int, int, int> callback);

        void ReqChallengeDungeonClearInfo(System.Action<List<DungeonClearData>> callback);
        void Req_TOC_MyInfo(System.Action<TOCData> callback);
        void Req_TOC_RankPage(int startNum, int count, System.Action<List<TOCRankData>> callback);

        void ReqDeathMatchMyInfo(System.Action<DeathMatchData> callback);
        void Req_DeathMatch_RankPage(int startNum, int count, System.Action<List<DeathMatchRankData>> callback);
        void Req_DeathMatch_SearchStep(byte searchStep, System.Action<ErrorResult> callback);

        /// <summary>
        /// The outlaw-field times and points are System.UInt32, never negative and at most
        /// 4,294,967,295. A value above 2,147,483,647 does not fit in an int.
        /// </summary>
        void Req_OutlawField_Time(System.Action<bool, System.UInt32> callback);
        void Req_OutlawField_StayRemainTime(System.Action<Outlaw_Message, System.UInt32> callback);
        void Req_OutlawField_OutlawPoint(System.Action<System.UInt32> callback);
        void Req_OutlawField_Latest_Exchange_Point(System.Action<List<OutlawFieldExchangeItem>> callback);
        void Req_OutlawField_Point_Exchanged_Item_Info(System.Action<List<OutlawFieldPointExchangeItemInfo>> callback);

        void ReqGetEventAttendInfos(System.Action<List<EventAttendData>> callback);
        void ReqReceiveEventAttendReward(byte eventType, System.Action<Shared.Error_Event> callback);

        void ReqGetEventConnectedTimeInfo(System.Action<List<EventConnectedTimeData>, int> callback);
        void ReqReceiveConnectedTimeReward(System.Action<Shared.Error_Event> callback);

        void ReqGetEventOfflineReward(System.Action<Shared.Error_Event, int> callback);
        void ReqReceiveEventOfflineReward(int index, System.Action<Shared.Error_Event> callback);

        void ReqGetEventMissionInfo(System.Action<List<EventMissionData>> callback);
        /// <summary>
        /// rewardPerDayFlags, day and order are each a byte. Read as flags, rewardPerDayFlags has
        /// room for eight bits.
        /// </summary>
        void ReqGetEventMissionReward(int eventID, byte rewardPerDayFlags, byte day, byte order, System.Action callback);

        void ReqGetEventShopInfo(System.Action<List<IntPair>, List<EventShopGoods>> callback);

        void ReqGetJumpingEventInfo(System.Action<Shared.Error_Event, bool> callback);
        void ReqReceiveJumpingReward(bool isCost, System.Action<Shared.JumpingEventMessage> callback);

        /// <summary>
        /// The reply returns Shared.Error_Event, a bool and the EventShopGoods.
        /// </summary>
        void ReqPurchasEventShopGoods(EventShopGoods goods, System.Action<Shared.Error_Event, bool, EventShopGoods> callback);


        //특별 출석 이벤트 관련
        void Req_GetEventSpecial (System.Action<Error_Event, List<AttendEventData>> callback);
        void Req_AttendEventSpecial (int eventID, System.Action<Error_Event, int> callback);

		//특별 이벤트 상점관련
		void Req_GetEventPurchaseGoodsCumulate(System.Action<Error_Event, int, List<PurchaseGoodsCumulate>> callback);


        // 복귀 이벤트 쿠폰 관련
        void Req_CH_EventCouponInfo(System.Action<Shared.Error_Event> callback);
        /// <summary>
        /// The coupon code is a plain string, and the reply comes as a single UseCouponResult.
        /// </summary>
        void Req_CH_Use_Item_Coupon(string couponCode, System.Action<Shared.UseCouponResult> useCouponResult);


        /// <summary>
        /// Sends the whole skill id list with no callback, as ReqChangeItemQuickSlot does for
        /// items. Level-up and reset also take no callback.
        /// </summary>
        void ReqChangeSkillQuickSlot(List<int> pparamIDs);
        void ReqSkillLevelUp(int skillPParamID);
        void ReqResetSkillLevel();
        /// <summary>
        /// Takes a skill pparam id plus the int unit index, and no callback.
        /// </summary>
        void SendRemoveDamageImmuneTrigger_Single(int skillPParamID, int nUnitIdx);

        void ReqHollOfHeros(System.Action<HollOfHerosData> callback);
        /// <summary>
        /// low and high are two ints passed in that order. The reply leads with Error_HollOfHeros,
        /// then items and costs.
        /// </summary>
        void ReqReceiveAwakenReward(int low, int high, System.Action<Error_HollOfHeros, List<ItemData>, List<CostData>> callback);
        void ReqUseAwakenBonusExp(long heroIDX, int deltaExp, System.Action<Error_HollOfHeros, int, bool> callback);

        //업적
        void ReqGetAchievementList(System.Action callback);
        /// <summary>
        /// Uses the AchievementRewardCallback delegate, so that delegate's declaration sets the
        /// reply's arguments.
        /// </summary>
        void ReqGetAchievementReward(int achievementPParamID, AchievementRewardCallback callback);
        /// <summary>
        /// 접속 전용 - 일일업적 가져오기 하루 한번
        /// </summary>
        void Req_GetAchievementList_OneDay(System.Action callback);

        /// <summary>
        /// Most ride members reply with the updated List&lt;RideData&gt;. Activation adds items,
        /// enchant adds costs, and evolution and essence grade-up add both.
        /// </summary>
        void ReqRideList(System.Action getRideListCallback);
        void ReqActiveRide(int id, System.Action<List<RideData>, List<ItemData>> callback);
        void ReqEnchantRide(long rideIdx, System.Action<List<RideData>, List<CostData>> callback);
        void ReqEvolutionRide(long ride_idx, System.Action<List<RideData>, List<ItemData>, List<CostData>> callback);
        void ReqGradeUpRideEssence(long ride_idx, int id, int count, System.Action<List<RideData>, List<ItemData>, List<CostData>> callback);
		/// <summary>
		/// Identified by an int link id, not a long ride index, and the reply carries no ride list.
		/// </summary>
		void ReqGradeUpRideElement(int ride_element_link_id, int count, System.Action<List<ItemData>, List<CostData>> callback);
		void ReqEquipRide(long try_equip_ride_idx, System.Action<List<RideData>> callback);
        void ReqUnEquipRide(long try_unequip_ride_idx, System.Action<List<RideData>> callback);
        void ReqLoadRide(long try_load_ride_idx, System.Action<List<RideData>> callback);
        void ReqUnLoadRide(long try_unload_ride_idx, System.Action<List<RideData>> callback);

        void ReqGetFairyList(System.Action<List<FairyData>> callback);
        /// <summary>
        /// Activate, enchant and evolve return the single FairyData with item and cost lists. Equip
        /// and unequip return the full fairy list.
        /// </summary>
        void ReqActiveFairy(int fairyPParamID, System.Action<FairyData, List<ItemData>, List<CostData>> callback);
        void ReqEquipFairy(long fairyIdx, System.Action<List<FairyData>> callback);
        void ReqUnEquipFairy(long fairyIdx, System.Action<List<FairyData>> callback);
        /// <summary>
        /// Feed materials go as a List&lt;FairyFeedItemData&gt;. The reply returns the fairy list
        /// and items but no costs.
        /// </summary>
        void ReqFeedFairy(long fairyIdx, List<FairyFeedItemData> fairyFeedItemDatas, System.Action<List<FairyData>, List<ItemData>> callback);
        void ReqEnchantFairy(long fairyIdx, int count, System.Action<FairyData, List<ItemData>, List<CostData>> callback);
		void ReqEvolutionFairy(long fairyIdx, System.Action<FairyData, List<ItemData>, List<CostData>> callback);

        // 자동사냥, 던전토벌대
        void ReqAgentDatas(System.Action<List<AgentData>> callback);
        /// <summary>
        /// The agent type is nested in PParam3.PParamData_One, so this interface depends on that
        /// nested type.
        /// </summary>
        void ReqStartAgent(PParam3.PParamData_One.AgentType agentType, System.Action<List<CostData>, AgentData> callback);
        /// <summary>
        /// The reply is a byte, an int, a bool, then item and cost lists, all positional.
        /// </summary>
        void ReqRewardAgent(PParam3.PParamData_One.AgentType agentType, System.Action<byte, int, bool, List<ItemData>, List<CostData>> callback);

        //도시문명 비공정
        void ReqCityFlightStart(int zoneIdx, int flightRoute, System.Action callback);
        /// <summary>
        /// Repeats zoneIdx and flightRoute from ReqCityFlightStart and adds the final Vector3
        /// position. It returns nothing.
        /// </summary>
        void SendCityFlightFinished(int zoneIdx, int flightRoute, UnityEngine.Vector3 Position );

        //길드

        // 길드 정보/생성/가입/탈퇴/구성원 
        void ReqGetMyGuildInfo(System.Action<Error_Guild, GuildData, int> callback);
        void ReqGetRecommendGuildList(System.Action<List<GuildData>> callback);
        void ReqSearchGuild(string like_guild_name, System.Action<List<GuildData>> callback);
        void ReqGetMyGuildMemberList(System.Action<List<GuildMemberData>> callback);
        void ReqGetMyGuildApplicantList(System.Action<List<GuildMemberData>> callback);
        /// <summary>
        /// emblem_symbol and emblem_background are ints. The reply gives Error_Guild, a long and
        /// the cost list.
        /// </summary>
        void ReqCreateGuild(string guild_name, int emblem_symbol, int emblem_background, System.Action<Error_Guild, long, List<CostData>> callback);
        void ReqJoinToGuild(long guild_idx, System.Action<Error_Guild, GuildData> callback);
        void ReqAcceptGuildApplication(long applicant_idx, System.Action<Error_Guild> callback);
        void ReqDeclineGuildApplication(long applicant_idx, System.Action<Error_Guild> callback);
        void ReqAllDeclineGuildApplication(System.Action<Error_Guild> callback);
        void ReqLeaveGuild(System.Action<Error_Guild> callback);
        /// <summary>
        /// The reply gives Error_Guild and two ints.
        /// </summary>
        void ReqExpelGuildMember(long member_idx, System.Action<Error_Guild, int, int> callback);
        void ReqDisbandGuild(System.Action callback);
        void ReqChangeGuildNotice(string notice, System.Action<Error_Guild> callback);

        // 길드 수정
        // 조건(레벨)/홍보문구(소개)
        void ReqChangeGuildInfomation(bool auto_accept, int limit_level, string introduction, System.Action callback);

        // 길드장 변경, 부 길드장 설정
        void ReqTurnOverGuildMaster(string prefix, long admin_idx, System.Action<Error_Guild> callback);
        /// <summary>
        /// Takes the member's long index and answers only with Error_Guild.
        /// </summary>
        void ReqChangeGuildAdmin(long member_idx, System.Action<Error_Guild> callback);

        // 길드 소식
        void ReqGetMyGuildNewsList(System.Action<List<GuildNewsData>> callback);


        // 길드 버프스킬 활성화
        void ReqGetActivedGuildSkill(System.Action<List<ActiveBuffData>> callback);
        /// <summary>
        /// The reply gives Error_Guild, an int and the new ActiveBuffData.
        /// </summary>
        void ReqActiveGuildSkill(int linkID, System.Action<Error_Guild, int, ActiveBuffData> callback);

        // 길드 기부
        void ReqGetMyGuildDonateInfo(System.Action<List<GuildDonationInfo>, int> callback);
        /// <summary>
        /// Takes an int link id. The reply is the cost list and an int.
        /// </summary>
        void ReqDonateGuild(int linkID, System.Action<List<CostData>, int> callback);

        // 길드 레벨업
        void ReqLevelUpGuild(System.Action callback);

        // 길드 심볼 변경
        void ReqChangeGuildEmblem(int symbolPParamID, int backPParamID, System.Action<int> callback);

        // 길드 신청 취소
        void ReqCancelGuildApply(long guildIDX, System.Action<Error_Guild> callback);

        //영지 임시 탈퇴
        void Req_EscapeGuildTerritory(System.Action<ErrorResult, int> callback);
        //길드장 찬탈
        void Req_UsurpTheGuildMaster(System.Action<Error_Guild, GuildData> callback);

        // 길드 전투력 랭킹보기
        void ReqGuildRankBattlePowerData(System.Action<int, int> callback);

        // 길드명 변경
        void ReqGuildRename(string newGuildName, System.Action<Error_GuildRename> callback);

        // 길드 활성화
        void Req_GuildActiveEnchantDatas(System.Action<GuildActiveEnchantMessage, int, List<GuildActiveEnchantData>> callback);
        /// <summary>
        /// enchantType is a byte, and the reply has the same shape as Req_GuildActiveEnchantDatas.
        /// </summary>
        void Req_GuildActiveEnchant(byte enchantType, System.Action<GuildActiveEnchantMessage, int, List<GuildActiveEnchantData>> callback);

        //PartyUI
        void ReqGetPartyInfo();
        /// <summary>
        /// No party member here takes a callback, so none of them replies through this interface.
        /// Join names the party as party_idx, the others as partyUIDX, both ints.
        /// </summary>
        void ReqInviteToParty(long target_hero_idx);
        void ReqJoinToParty(int party_idx);
        /// <summary>
        /// receiveType is a byte.
        /// </summary>
        void ReqRefuseToParty(bool join, long target_hero_idx, byte receiveType);
        void ReqAcceptToParty(bool join, long target_hero_idx);
        void ReqLeaveFromParty(int partyUIDX);
        void ReqTurnOverPartyOwner(int partyUIDX, long target_hero_idx);
        void ReqExpelFromParty(int partyUIDX, long target_hero_idx);
        void ReqGetRecommendPartyHero();
        void ReqFindPartyHeroByName(string target_hero_name);
        void ReqGetRecommendParty();
        void ReqGetRecommendPartyByComment(string find_comment);
        void ReqPartySetting(int partyUIDX, Shared.PartyInfoBase Party_Info_Base); 

		//Matching
		void Req_MatchingGroup_Create(byte modeType, int zonePParamID, bool isImmediateStart, System.Action<Shared.Error_GroupMatching> callback);
		void Req_MatchingGroup_Create_Inquire(byte modeType, int zonePParamID, int prepareGroupID, bool isAccept, System.Action<Shared.Error_GroupMatching> callback);
		void Req_MatchingGroup_Info(byte modeType, System.Action<List<Shared.MatchGroupMemberInfo>> callback);
		/// <summary>
		/// groupIndex and roomIndex are both ints, so passing them in swapped order still compiles.
		/// </summary>
		void Req_MatchedGame_Start_Accept(byte modeType, int zonePParamID, int groupIndex, int roomIndex, bool isAccept, System.Action<Shared.Error_GroupMatching> callback);
		void Req_Matching_Cancel(byte modeType, int zonePParamID, int groupIndex, System.Action<Shared.Error_GroupMatching> callback);
        void Req_MatchingRoomList(System.Action<int, List<MatchingRoomData>> callback);
		void Req_AllMatching_Cancel(System.Action<Error_GroupMatching> callback);
        void Req_MatchingRule(byte modeType, System.Action<List<MatchingRule>> callback);

		/// <summary>
		/// Both give-up notices take no arguments and no callback.
		/// </summary>
		void Send_GiveUpEliteDungeon();
		void Send_GiveUpEventDungeon();

        void ReqGetFriendInfo(System.Action getFriendInfoCallback);
        void ReqGetRecommendFriendInfo(System.Action<int> getRecommendFriendInfoCallback);
        /// <summary>
        /// Each friend reply that reports an error starts with Error_Friend, and several add counts
        /// as ints.
        /// </summary>
        void ReqSendFriendRequest(long target_hero_idx, System.Action<Error_Friend> sendFriendRequest);
        void ReqAcceptFriendRequest(long target_hero_idx, System.Action<Error_Friend> acceptFriendRequestCallback);
        void ReqDeclineFriendRequest(long target_hero_idx, System.Action<Error_Friend> declineFriendRequestCallback);
        void ReqDeleteFriend(long target_hero_idx, System.Action<Error_Friend> deleteFriendCallback);
        void ReqClearIsNewFromFriend(bool newFriend, bool newRequest, System.Action clearIsNewFromFriendCallback);
        /// <summary>
        /// The single send replies with three ints, while the send-to-all form replies with two.
        /// </summary>
        void ReqSendFriendPoint(long target_hero_idx, System.Action<Error_Friend, int, int, int> sendFriendPointCallback);
        void ReqSendAllFriendPoint(System.Action<Error_Friend, int, int> sendAllFriendPointCallback);
        void ReqReceiveFriendPoint(long target_hero_idx, System.Action<Error_Friend, int, int> receiveFriendPointCallback);
        void ReqReceiveAllFriendPoint(System.Action<Error_Friend, int> receiveAllFriendPointCallback);
        void ReqFindFriendByName(string target_hero_name, System.Action<Error_Friend, List<FriendData>> findFriendByNameCallback);

        /// <summary>
        /// Takes a list of long hero indexes, and the reply is a list of HeroConnectData.
        /// </summary>
        void ReqGetConnectDatas(List<long> heroIdxs, System.Action<List<HeroConnectData>> callback);

        //호칭 System
        void ReqGetHeroTitleList(System.Action callback);
        /// <summary>
        /// One bool, selected, decides the direction of the change for the given title id.
        /// </summary>
        void ReqSelectTitle(bool selected, int titlePParamID, System.Action callback);

        // 다른 캐릭터 정보
        void ReqRemoteHeroInfo(long hero_idx);

        //패시브 System
        void ReqSetPassiveSkills(List<int> pparamIDList, System.Action<int,List<PassiveData>> callback);
        /// <summary>
        /// The reply is two ints.
        /// </summary>
        void ReqResetPassiveSkills(System.Action<int, int> callback);
        void ReqPassiveSkillLevelUp(int ID, System.Action<int> callback);
        void ReqPurchasePassiveSkillPoint(int point, System.Action<int, int> callback);

        //스펠패턴 System
        void ReqGetSpellPatternData(System.Action callback);
        /// <summary>
        /// page and index are bytes (0 to 255).
        /// </summary>
        void ReqLockSpellPattern(byte page, byte index, bool isLock, System.Action<Error_SpellPattern> callback);
        void ReqTurnSpellPattern(byte page, SpellPatternCost costType, System.Action<List<ItemData>, List<CostData>> callback);

        // 보석 소켓 장착 System
        void ReqJewelSocketOpen(long itemIdx, List<int> openSockets, System.Action<Error_Jewel, List<ItemData>, List<CostData>> callback);
        /// <summary>
        /// The socket index is a byte, named soket as declared.
        /// </summary>
        void ReqJewelInsertSocket(long itemIdx, byte soket, long jewelIdx, System.Action<Error_Jewel, List<ItemData>> callback);
        void ReqJewelItemExtract(long itemIdx, long jewelIdx, System.Action<Error_Jewel, List<ItemData>, List<CostData>> callback);
        // 보석 강화 System
        void ReqEnchantJewel(long enchantJewelIdx, List<LongPair> stuffJewelList, System.Action<List<byte>, List<ItemData>, List<CostData>> callback);
        // 보석 합성 System
        void ReqJewelSynthesis(List<long> jewelIdxList, System.Action<Error_Jewel, List<ItemData>, List<CostData>, List<ItemData>> callback);

        /// <summary>
        /// The reply is the slot list and an int.
        /// </summary>
        void ReqJewelleryBoxData(System.Action<List<JewellerySlotData>, int> callback);
        void ReqJewelleryInsertBox(long itemIdx, byte page, System.Action<JewelleryBoxMessage, List<ItemData>, List<JewellerySlotData>> callback);
        void ReqJewelleryExtractBox(long itemIdx, System.Action<JewelleryBoxMessage, List<ItemData>, List<JewellerySlotData>> callback);
        /// <summary>
        /// The reply gives JewelleryBoxMessage, an int and the cost list.
        /// </summary>
        void ReqJewelleryBoxSizeUp(int jewelleryBoxPlusSize, System.Action<JewelleryBoxMessage, int, List<CostData>> callback);

        // 청강석 강화 System
        void ReqConfirmedEnchantJewel(long jewelIdx, List<long> stuffJewelIdx, List<long> corrJewelIdx , System.Action<Error_Jewel, List<ItemData>, List<CostData>> callback);

        // 영석 System
        void ReqUseItem_MagicStone(int itemLinkID, System.Action callback);

		void ReqOpenedEvents(System.Action<List<OpenEventData>, int> callback);
		void ReqGetEventHotTimeBuffInfo();

        // 상점 System
		void ReqGetShopGoodsList(List<int> tabIndices, System.Action<Shared.Error_Shop, List<ShopGoods>, List<AdvertiseData>>callback);
        /// <summary>
        /// The shop purchase, cash purchase, mission list and list-by-index requests use delegate
        /// types nested in GameReceiver. Their argument lists follow those declarations.
        /// </summary>
        void ReqPurchasShopGoods(ShopGoods shopGoods, int shopGroup, GameReceiver.ResPurchasShopGoodsCallbackDelegate callback);
        /// <summary>
        /// Peddler shop info and peddler purchase take no callback.
        /// </summary>
        void ReqPeddlerShopInfo(int shopBaseID);
        void ReqPurchasePeddlerShopGoods(ShopGoods shopGoods);
        void ReqPurchasShopGoods_Cash(ShopGoods shopGoods, GameReceiver.ResPurchasShopGoodsCashCallbackDelegate callback);
        void ReqGetShopMissionList(List<int> shopGoodsGroupIndices, GameReceiver.ResGetShopMissionListCallbackDelegate callback);
        void ReqGetShopGoodsListByIndex(List<int> shopGoodsIndex, GameReceiver.ResGetShopGoodsListByIndexCallbackDelegate callback);
        void ReqShopMissionAttend();
        void Req_CheckShopMissionRewardable(Action<bool> callback);


        /// <summary>
        /// 무법지대 금지교역소 용 요청함홰
        /// </summary>
        void ReqGetShopGoodsListOutlaw(int npcPParamID, System.Action<Error_Shop, List<ShopGoods>> callback);
        /// <summary>
        /// Outlaw purchase adds npcPParamID to the usual goods and shop group, and uses its own
        /// GameReceiver delegate.
        /// </summary>
        void ReqPurchasShopGoodsOutlaw(int npcPParamID, ShopGoods shopGoods, int shopGroup, GameReceiver.ResPurchasShopGoodsOutlawCallbackDelegate callback);


        // 타임 슬롯
        void ReqGetTimeSlotDatas();
        /// <summary>
        /// SlotIdx is a byte. ReqOpenTimeSlot also takes useDia, while ReqExtandTimeSlot takes no
        /// arguments.
        /// </summary>
        void ReqSetTimeInTimeSlot(byte SlotIdx, long itemIDx);
        void ReqOpenTimeSlot(byte SlotIdx, bool useDia);
        void ReqExtandTimeSlot();

		/// <summary>
		/// The round value is the parameter named rounc as declared.
		/// </summary>
		void ReqRaidBossMyHeroDamage(int bossEventID, int bossPParamID, int rounc, System.Action callback);

        // 내게 말걸`기 차단/해제
        void ReqBlockedHeroes(System.Action<List<BlockedData>> callback);

        /// <summary>
        /// One bool both blocks and unblocks. The reply returns Error_Remote with the BlockedData.
        /// </summary>
        void ReqBlockHero(bool block, long heroIdx, System.Action<Error_Remote, BlockedData> callback);

        //옵션 설정 전송
        void SyncOptionFlags(List<byte> flags);

        /// <summary>
        /// Invisible start and end take no arguments and no callback.
        /// </summary>
        void Send_Invisible_Start();
        void Send_Invisible_End();

        // 투기장
        void Req_SyncArena(System.Action<Arena_ModeState, int, int, int, int> callback);

        // 재접속
        void SendReConnectionRequest(long heroIdx, System.Action<HeroData> successCallback);

        // 현재 위치한 맵의 세이브포인트에 있는 다이나믹 채널 정보
        void Send_ReqInfoOfDynamicChannelZones();

        //다른 캐릭터 위치 정보
        void Send_ReqOtherCharacterLocationInfo(long otherHeroIdx, System.Action<Error_Remote, int, Vector3> callback);

        //메가폰
        void ReqMegaphone(string content, System.Action<ErrorResult, List<ItemData>, List<CostData>> callback);

        /// <summary>
        /// lastStep is a byte, and the reply is a parameterless callback.
        /// </summary>
        void ReqQuestTutorial(int questPParamID, byte lastStep, System.Action callback);

        // 커스터마이징 아이템
        void ReqUseChangeCustomizingItem(System.Action<List<ItemData>> callback);

        //남자주인공 캐릭터명 변경 아이템
        void ReqUseChangeHeroNameItem(System.Action<List<ItemData>> callback);

        /// <summary>
        /// The reply uses TimeContainer.ServerTimeInfo, a nested type. Req_TimeKey replies with a
        /// uint and a ulong.
        /// </summary>
        void Req_GetRemainTimeFromDailyResetTime(System.Action<TimeContainer.ServerTimeInfo> callback);
        void Req_TimeKey(System.Action<uint, ulong> callback);

        void ReqEscapeEmergency();

        void Req_GetSaveChatList(System.Action<List<IntStringPair>> callback);
        /// <summary>
        /// Takes an int index and the message string, with no callback.
        /// </summary>
        void Req_SendSaveSaveChat(int index, string user_text_message);

        //이벤트 공통
        void Req_CollaboEvents(System.Action callback);

        // 그레이트 배틀
        void Req_GreatBattle_Board();
        /// <summary>
        /// Great-battle board and result requests take no arguments and no callback.
        /// </summary>
        void Req_GreatBattle_Result();

        //디스플레이 아이템
        void Req_DisplayItemInfo(System.Action<List<ByteLongPair>> callback);

        // 디스플레이 아이템 착용/해제 변경
        void Req_ChangeDisplayItem( Shared.ItemType itemType, long DisplayItemIdx, System.Action<bool> callback);


        // 부캐릭터
        void Req_SubHeroDatas(System.Action<List<Shared.SubHeroData>> callback);
        void Req_RevivalSubHero(int diaCost);

        // 무한대전
        void Req_InfinityDungeonInfo( System.Action callback );
        /// <summary>
        /// Pages by startNum and count, with no callback.
        /// </summary>
        void Req_Infinity_RankPage(int startNum, int count );
        void Req_EnterSingleGame_Infinity(int stage, System.Action<ErrorResult, List<CostData>> enter_single_game_callback);
        /// <summary>
        /// Takes a fairy skill index and a skill id, both ints, with no callback.
        /// </summary>
        void Req_Infinity_UseFairySkill(int index, int skillID );
        void Req_QuickClearSingleGame_Infinity(int dungeonPParamID, int stage);

        //감정표현
        void ReqUseEmotion(int emotionPParamID, System.Action callback);

        //에너에테르
        void ReqUseItemEther(int pparamID, int stack, System.Action<ErrorResult, int, List<ItemData>> callback);


        // 스킬 초기화권 템
        void ReqUseItemResetSkillLevel(System.Action<List<ItemData>, int> callback);

        //네비게이션
        void Req_ContentNavigationInfo(System.Action<List<NavigationRewardInfo>> callback);
        void Req_Receive_ContentNavigation(int groupIndex, int blockIndex, System.Action<Shared.Error_Navigation> callback);

        //Map 여행
        void ReqMapTeleport(int mapPPramID, System.Action<Error_MoveZone, SubError_MoveZone, int> callback);

        //유니크 제작
        void Req_MakeUniqueItem(long itemIdx, long materialIdx, System.Action<List<ItemData>, List<CostData>> callback);
        //유니크 옵션 재설정
        void Req_ChangeUniqueItemOption(long itemIdx, long materialIdx, System.Action<List<ItemData>, List<CostData>> callback);


        //옵저버모드
        void Req_Observer_GameRoomList(byte ModeType, int zonePParamID, System.Action<byte, List<int> > callback);
        /// <summary>
        /// The reply is a byte, a Vector3 and Shared.Error_MoveZone, in that order.
        /// </summary>
        void Req_Observer_EnterZone(byte ModeType, int zonePParamID, int roomIndex, System.Action<byte, Vector3, Shared.Error_MoveZone> callback);

        //PParam버젼 확인용
        void Req_GetPParamVersion(System.Action<int, int, int> callback);

        //Matching
        void Req_MatchingRecruitInviteHero(byte modeType, int zonePParamID, bool isAccept, System.Action<Error_GroupMatching> callback);

        //아이템 추가 강화
        void Req_EnchantPlusItem(long try_enchant_item_idx, System.Action<Error_Extra, List<ItemData>, List<CostData>> callback);
        /// <summary>
        /// Both extra-item replies lead with Error_Extra, then items and costs.
        /// </summary>
        void Req_ExchangedPlusItem(long itemIdx, System.Action<Error_Extra, List<ItemData>, List<CostData>> callback);

        /// <summary>
        /// The reply carries two item lists around the cost list, so only position separates them.
        /// </summary>
        void Req_DragonBlood_Synthesis(List<long> dragoonblood_idx_list, System.Action<Error_DragonBlood, List<ItemData>, List<CostData>, List<ItemData>> callback);

        // 히어로 듀얼
        void Req_HeroDuelInvite(long hIdx, System.Action<Error_HeroDuel> callback);
        /// <summary>
        /// isAccept both accepts and refuses the invitation.
        /// </summary>
        void Req_HeroDuelInviteAccept(bool isAccept, System.Action<Error_HeroDuel> callback);

        // 채널 이동
        void ReqChannelMove(int channelIndex, System.Action<ChannelMoveResult, int> callback);
        /// <summary>
        /// The move reply is ChannelMoveResult with an int. The info reply adds a
        /// List&lt;ChannelInfo&gt;.
        /// </summary>
        void ReqChannelInfo(System.Action<ChannelInfoResult, int, List<ChannelInfo>> callback);

        void Req_GetEventProbControlInfo(System.Action recvCallback);

        // 연합 이동 관련
        void ReqGetAllianceMoveEvent(System.Action<EventAllianceMove> callback);
        /// <summary>
        /// The reply is only Error_AllianceMove.
        /// </summary>
        void ReqAllianceMove(System.Action<Error_AllianceMove> callback);

        // 전직 시스템
        void Req_ChangeSecondClass(int secondClassID);

        // 패시브 카드
        void Req_PassiveCardInfo(System.Action<List<PassiveCard>> callback);
        /// <summary>
        /// Every passive-card member identifies a card by cardOrder and cardDirection, two ints
        /// whose swapped order still compiles.
        /// </summary>
        void Req_PassiveCardActivation(int cardOrder, int cardDirection, 
            System.Action<List<PassiveCard>, List<ItemData>, List<CostData>> callback);
        /// <summary>
        /// round is an int. The reply starts with a List&lt;IntPair&gt; before cards, items and
        /// costs.
        /// </summary>
        void Req_PassiveCardEnchant(int cardOrder, int cardDirection, int round, 
            System.Action<List<IntPair>, List<PassiveCard>, List<ItemData>, List<CostData>> callback);
        void Req_PassiveCardReset(int cardOrder, int cardDirection, PassiveCardResetType costType,
            System.Action<List<PassiveCard>, List<ItemData>, List<CostData>> callback);
        void Req_PassiveCardChange(int cardOrder, int cardDirection, System.Action<List<PassiveCard>> callback);

        // 스킬 경험치 복원 관련
        void Req_RestoreBeyondExpList(System.Action<ErrorResult, List<RestoreBeyondExpData>, List<AdvertiseData>> callback);
        /// <summary>
        /// Names the entry by a long tableIndex, while the advertise form below names it selectIdx
        /// with an int serialKey.
        /// </summary>
        void Req_RestoreBeyondExp(long tableIndex, RestoreBeyondExpCostType costType, 
            System.Action<ErrorResult, List<ItemData>, List<CostData>> callback);
        void Req_EndRestoreBeyondExpAdvertise(AdvertiseData adData, int serialKey, long selectIdx, RestoreBeyondExpCostType costType,
            System.Action<AdvertiseMessage, AdvertiseData> callback);

        // 아이템 수집도
        void Req_CollectionInfo(System.Action<List<Collection>, int> callback);
        /// <summary>
        /// UseDia picks the payment. The reply returns costs, items, talismans and collections in
        /// that order.
        /// </summary>
        void Req_ApplyCollection(int Index, long ItemIDX, int Count, bool UseDia,
            System.Action<List<CostData>, List<ItemData>, List<TalismanData>, List<Collection>> callback);

        // 탈이즈만 -----------------------------------------------------------------------------------------
        void Req_TalismanListInStorage(System.Action<TalismanMessage, List<TalismanData>, List<TalismanData>, short, short> callback);
        /// <summary>
        /// InvenPage, posX and posY are bytes (0 to 255 each), while TalismanIndex is an int. The
        /// target storage comes before the source in the argument list.
        /// </summary>
        void Req_TalismanMoveItem(TalismanStorageType toStorageType, TalismanStorageType fromStorageType, int TalismanIndex
            , byte InvenPage, byte posX, byte posY, long moveItemUID, System.Action<TalismanMessage, List<TalismanData>> callback);
        /// <summary>
        /// The materials go as a list of long UIDs with an int round. The reply's first list is
        /// List&lt;byte&gt;.
        /// </summary>
        void Req_TalismanEnchant(long itemUID, List<long> materialList, int round,
            System.Action<TalismanMessage, List<byte>, List<TalismanData>, List<ItemData>, List<CostData>> callback);
        /// <summary>
        /// Takes both UIDs, a probability-item id and the exchange option list, and the reply
        /// returns a list of TalismanSuccessionResult.
        /// </summary>
        void Req_TalismanSuccession(long successionItemUID, long resourceItemUID, int successionProbUpItemUID
            , List<TalismanExchangeOptionData> talismanExchangeOptionDatas
            , System.Action<TalismanMessage, List<TalismanSuccessionResult>, List<TalismanData>, List<ItemData>, List<CostData>> callback);
        void Req_TalismanDecompose(List<long> itemUIDs, System.Action<TalismanMessage, List<TalismanData>, List<ItemData>, List<CostData>> callback);
        void Req_TalismanSell(List<long> sell_item_UIDs, System.Action<TalismanMessage, int, List<TalismanData>> callback);
        /// <summary>
        /// ExtendCount is a ushort (0 to 65,535). The reply's two storage values are shorts, at
        /// most 32,767, the same pair that Req_TalismanListInStorage returns.
        /// </summary>
        void Req_TalismanExtendStorage(TalismanStorageType StorageType, ushort ExtendCount, System.Action<TalismanMessage, List<CostData>, short, short> callback);
        /// <summary>
        /// One bool sets the lock state for every UID in the list.
        /// </summary>
        void Req_TalismanLock(bool isLock, List<long> lockItemUIDs, System.Action<TalismanMessage, List<TalismanData>> callback);
        // 탈이즈만 -----------------------------------------------------------------------------------------

        void Req_BPBonusAbilityIndex(System.Action<int> callback);

        // 영웅전쟁 새 정보 요청 방식
        void Req_CH_PayRoleInfo(System.Action<PayRoleInfoMessage, CH_PayRoleInfo> callback);
	}
}
