/*
 * Declares delegate types nested in the partial Stub class, which derives from ProudNet's RmiStub;
 * nothing here holds state or runs logic. Every delegate returns bool and takes a HostID named
 * remote and an RmiContext before its own payload parameters. The payloads are built from Shared
 * and PParamDTO types, List<T>, primitive widths and UnityEngine's Vector3. Declarations appear in
 * ordinal name order, all Res_ names before all Send_ names, so a new one can be placed by the
 * same rule. Outside the class these types are named as Stub.X, and any method whose parameters
 * match exactly can be bound to them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Nettention.Proud;

using Shared;
using PParamDTO;
using Newtonsoft.Json;


namespace GameS2C
{
    public partial class Stub : RmiStub
    {
        /// <summary>
        /// Res_QuickClearSingleGameDelegate and the Infinity variant below have the same parameter
        /// list. As separate delegate types, an instance of one can't be assigned to the other, but
        /// one method matching the signature can be bound to both.
        /// </summary>
        public delegate bool Res_QuickClearSingleGameDelegate(HostID remote, RmiContext rmiContext, GameResult game_result, List<QuickClearReward> uiRewards);
        public delegate bool Res_QuickClearSingleGame_InfinityDelegate(HostID remote, RmiContext rmiContext, GameResult game_result, List<QuickClearReward> uiRewards);
        /// <summary>
        /// eMapType arrives as a raw byte, not an enum, so its range is 0 to 255 and any cast to an
        /// enum type is left to the bound method.
        /// </summary>
        public delegate bool Res_RVRDelegate(HostID remote, RmiContext rmiContext, ErrorResult error_result, long HIDX, int unit_idx, byte eMapType);
        public delegate bool Res_RVR_PlayingResultDelegate(HostID remote, RmiContext rmiContext, ErrorResult error_result, List<CaptureResult> result_datas, List<GimmickSimpleData> flag_datas);
        /// <summary>
        /// damage is a long while round and the two IDs are int, so code that stores the damage in
        /// an int needs an explicit narrowing cast.
        /// </summary>
        public delegate bool Res_RaidBossMyHeroDamageDelegate(HostID remote, RmiContext rmiContext, int BossEventID, int BossPParamID, int round, long damage);
        public delegate bool Res_RankerBuffListDelegate(HostID remote, RmiContext rmiContext, List<BPRankHeroBuffData> BPRankHeroBuffDatas, List<BPRankMyHeroBuffData> BPRankMyHeroBuffDatas);
        /// <summary>
        /// Compared with Res_ReceiveFriendPointDelegate below, this signature has no friendHIDX.
        /// The same pairing holds for Res_SendAllFriendPointDelegate and
        /// Res_SendFriendPointDelegate.
        /// </summary>
        public delegate bool Res_ReceiveAllFriendPointDelegate(HostID remote, RmiContext rmiContext, Error_Friend error, int friend_point);
        /// <summary>
        /// This signature and the next two are identical, each carrying only an Error_Event after
        /// the common pair.
        /// </summary>
        public delegate bool Res_ReceiveConnectedTimeRewardDelegate(HostID remote, RmiContext rmiContext, Error_Event error);
        public delegate bool Res_ReceiveEventAttendRewardDelegate(HostID remote, RmiContext rmiContext, Error_Event error);
        public delegate bool Res_ReceiveEventOfflineRewardDelegate(HostID remote, RmiContext rmiContext, Error_Event error);
        public delegate bool Res_ReceiveFriendPointDelegate(HostID remote, RmiContext rmiContext, Error_Friend error, long friendHIDX, int friend_point);
        /// <summary>
        /// There is no payload beyond remote and rmiContext. The same holds for
        /// Res_ReceiveServerMail, Res_SelectTitle, Res_UnPaidRankRewards,
        /// Res_Unity_SkipPacketRecvTime, Res_UseEmotion, Res_UseItem_MagicStone,
        /// Send_CheckConnEvent and Send_DeathMatch_Last_Match_Step_Inquire.
        /// </summary>
        public delegate bool Res_ReceiveMailDelegate(HostID remote, RmiContext rmiContext);
        /// <summary>
        /// Matches Res_ReceiveServerMail_AllDelegate parameter for parameter: an ErrorResult
        /// followed by a List&lt;long&gt; of mail indexes.
        /// </summary>
        public delegate bool Res_ReceiveMail_AllDelegate(HostID remote, RmiContext rmiContext, ErrorResult errorResult, List<long> successMailIdxs);
        public delegate bool Res_ReceiveServerMailDelegate(HostID remote, RmiContext rmiContext);
        public delegate bool Res_ReceiveServerMail_AllDelegate(HostID remote, RmiContext rmiContext, ErrorResult errorResult, List<long> successMailIdxs);
        public delegate bool Res_Receive_ContentNavigationDelegate(HostID remote, RmiContext rmiContext, Error_Navigation error);
        /// <summary>
        /// receiveType is a byte, so it is limited to 0 to 255 and is not checked against any enum
        /// by the type system.
        /// </summary>
        public delegate bool Res_RefuseToPartyDelegate(HostID remote, RmiContext rmiContext, Error_Party error, bool join, byte receiveType);
        public delegate bool Res_RemoteHeroInfoDelegate(HostID remote, RmiContext rmiContext, Error_Remote error, RemoteData data);
        public delegate bool Res_ReserveGuildTerritoryEnterDelegate(HostID remote, RmiContext rmiContext, Error_ReserveGuildTerritoryEnter error);
        public delegate bool Res_ResetPassiveSkillsDelegate(HostID remote, RmiContext rmiContext, int gold, int passiveSkillpoint);
        public delegate bool Res_ResetSingleGameLimitStartCountDelegate(HostID remote, RmiContext rmiContext, int dungeonPParamID, List<CostData> cost_datas);
        public delegate bool Res_ResetSkillLevelDelegate(HostID remote, RmiContext rmiContext, List<CostData> costDatas);
        public delegate bool Res_RestoreBeyondExpDelegate(HostID remote, RmiContext rmiContext, ErrorResult error_result, List<ItemData> itemDatas, List<CostData> costDatas);
        public delegate bool Res_RestoreBeyondExpListDelegate(HostID remote, RmiContext rmiContext, ErrorResult error_result, List<RestoreBeyondExpData> RestoreBeyondExpDataList, List<AdvertiseData> advertiseDataList);
        /// <summary>
        /// Vector3 is UnityEngine's struct, which is why this file imports UnityEngine. dirAngle is
        /// a byte, so it can't exceed 255, while the HP value is an int.
        /// </summary>
        public delegate bool Res_RevivalHeroDelegate(HostID remote, RmiContext rmiContext, Error_Revival error, Vector3 Pos, byte dirAngle, int nCurHp);
        public delegate bool Res_RideListDelegate(HostID remote, RmiContext rmiContext, List<RideData> datas);
        public delegate bool Res_SearchGuildDelegate(HostID remote, RmiContext rmiContext, List<GuildData> datas);
        public delegate bool Res_SelectTitleDelegate(HostID remote, RmiContext rmiContext);
        /// <summary>
        /// Same gold-plus-list shape as Res_TalismanSellDelegate, except that the talisman version
        /// puts a TalismanMessage first and lists TalismanData instead of ItemData.
        /// </summary>
        public delegate bool Res_SellItemDelegate(HostID remote, RmiContext rmiContext, int gold, List<ItemData> updateItemList);
        public delegate bool Res_SendAllFriendPointDelegate(HostID remote, RmiContext rmiContext, Error_Friend error, int friend_point, int remain_time);
        /// <summary>
        /// Extends Res_SendAllFriendPointDelegate's parameters with a long friendHIDX inserted
        /// after the error. Because delegate parameters bind by position, a method written for one
        /// can't serve the other.
        /// </summary>
        public delegate bool Res_SendFriendPointDelegate(HostID remote, RmiContext rmiContext, Error_Friend error, long friendHIDX, int friend_point, int remain_time);
        public delegate bool Res_SendFriendRequestDelegate(HostID remote, RmiContext rmiContext, Error_Friend error);
        public delegate bool Res_SetItemInTimeSlotDelegate(HostID remote, RmiContext rmiContext, TimeSlotData slot, List<ItemData> itemDatas);
        public delegate bool Res_SetPassiveSkillsDelegate(HostID remote, RmiContext rmiContext, int passiveSkillPoint, List<PassiveData> passiveDatas);
        public delegate bool Res_ShopMissionAttendDelegate(HostID remote, RmiContext rmiContext, Error_Shop errorResult);
        public delegate bool Res_SkillLevelUpDelegate(HostID remote, RmiContext rmiContext, List<CostData> costDatas, List<ItemData> itemDatas);
        public delegate bool Res_StartAdvertiseDelegate(HostID remote, RmiContext rmiContext, AdvertiseMessage message, int adSerialKey);
        /// <summary>
        /// scoreA and scoreB are separate ints and crownOwnerOIDX is an int, all placed after the
        /// Arena_ModeState and remainSec.
        /// </summary>
        public delegate bool Res_SyncArenaDelegate(HostID remote, RmiContext rmiContext, Arena_ModeState state, int remainSec, int crownOwnerOIDX, int scoreA, int scoreB);
        public delegate bool Res_TOC_MyInfoDelegate(HostID remote, RmiContext rmiContext, TOCData data);
        public delegate bool Res_TOC_RankPageDelegate(HostID remote, RmiContext rmiContext, List<TOCRankData> datas);
        /// <summary>
        /// Every Talisman delegate from here through Res_TalismanSuccessionDelegate takes a
        /// TalismanMessage as its first payload parameter.
        /// </summary>
        public delegate bool Res_TalismanDecomposeDelegate(HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> talismanDatas, List<ItemData> itemDatas, List<CostData> costDatas);
        public delegate bool Res_TalismanEnchantDelegate(HostID remote, RmiContext rmiContext, TalismanMessage message, List<byte> results, List<TalismanData> talismandatas, List<ItemData> datas, List<CostData> costDatas);
        /// <summary>
        /// Both inventory sizes are short, so each is limited to -32768 to 32767, and widening them
        /// to int needs no cast.
        /// </summary>
        public delegate bool Res_TalismanExtendStorageDelegate(HostID remote, RmiContext rmiContext, TalismanMessage message, short equipInvenSize, short invenSize, List<CostData> cost_datas);
        public delegate bool Res_TalismanListInStorageDelegate(HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> equipTalismandatas, List<TalismanData> invenTalismandatas, short equipInvenSize, short invenSize);
        public delegate bool Res_TalismanLockDelegate(HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> talismandatas);
        public delegate bool Res_TalismanMoveItemDelegate(HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> talismandatas);
        public delegate bool Res_TalismanSellDelegate(HostID remote, RmiContext rmiContext, TalismanMessage message, int gold, List<TalismanData> updateTalismanList);
        public delegate bool Res_TalismanSuccessionDelegate(HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanSuccessionResult> talismanSuccessionResults, List<TalismanData> talismandatas, List<ItemData> datas, List<CostData> costDatas);
        /// <summary>
        /// key is a uint and UTime a ulong, so neither can carry a negative value, and mixing them
        /// with signed arithmetic needs explicit casts.
        /// </summary>
        public delegate bool Res_TimeKeyDelegate(HostID remote, RmiContext rmiContext, uint key, ulong UTime);
        /// <summary>
        /// This signature and the next carry only an error value, of types Error_Guild and
        /// Error_Party.
        /// </summary>
        public delegate bool Res_TurnOverGuildMasterDelegate(HostID remote, RmiContext rmiContext, Error_Guild error);
        public delegate bool Res_TurnOverPartyOwnerDelegate(HostID remote, RmiContext rmiContext, Error_Party error);
        public delegate bool Res_TurnSpellPatternsDelegate(HostID remote, RmiContext rmiContext, SpellPatternData data, List<ItemData> itemDatas, List<CostData> costDatas);
        public delegate bool Res_UnEquipCostumeDelegate(HostID remote, RmiContext rmiContext, List<CostumeData> costumeDatas);
        public delegate bool Res_UnEquipFairyDelegate(HostID remote, RmiContext rmiContext, List<FairyData> FairyDatas);
        public delegate bool Res_UnEquipItemDelegate(HostID remote, RmiContext rmiContext, List<ItemData> updateItemList);
        /// <summary>
        /// Identical to Res_UnLoadRideDelegate: each takes one List&lt;RideData&gt; after the
        /// common pair.
        /// </summary>
        public delegate bool Res_UnEquipRideDelegate(HostID remote, RmiContext rmiContext, List<RideData> updateRideDatas);
        public delegate bool Res_UnEquipWingDelegate(HostID remote, RmiContext rmiContext, List<WingData> wingDatas);
        public delegate bool Res_UnLoadRideDelegate(HostID remote, RmiContext rmiContext, List<RideData> updateRideDatas);
        public delegate bool Res_UnPaidRankRewardsDelegate(HostID remote, RmiContext rmiContext);
        public delegate bool Res_Unity_SkipPacketRecvTimeDelegate(HostID remote, RmiContext rmiContext);
        public delegate bool Res_UpdateChargedCostsDelegate(HostID remote, RmiContext rmiContext, List<CostData> chargedCostDatas);
        public delegate bool Res_UseChangeCustomizingItemDelegate(HostID remote, RmiContext rmiContext, List<ItemData> itemDatas);
        public delegate bool Res_UseChangeHeroNameItemDelegate(HostID remote, RmiContext rmiContext, List<ItemData> itemDatas);
        public delegate bool Res_UseEmotionDelegate(HostID remote, RmiContext rmiContext);
        /// <summary>
        /// Identical to Res_UseItem_QuickSlotDelegate, with the ErrorResult last.
        /// Res_UseItem_EtherDelegate puts its ErrorResult first, so a method written for one order
        /// can't be bound to the other.
        /// </summary>
        public delegate bool Res_UseItemDelegate(HostID remote, RmiContext rmiContext, List<ItemData> updateItems, ErrorResult errorResult);
        public delegate bool Res_UseItem_EtherDelegate(HostID remote, RmiContext rmiContext, ErrorResult error_result, int ether, List<ItemData> itemDatas);
        public delegate bool Res_UseItem_MagicStoneDelegate(HostID remote, RmiContext rmiContext);
        public delegate bool Res_UseItem_QuickSlotDelegate(HostID remote, RmiContext rmiContext, List<ItemData> updateItems, ErrorResult errorResult);
        public delegate bool Res_UseItem_ResetSkillLevelDelegate(HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, int point);
        public delegate bool Res_UsurpTheGuildMasterDelegate(HostID remote, RmiContext rmiContext, Error_Guild error, GuildData data);
        /// <summary>
        /// warMvpType is a byte, while myRank and Count are ints that follow the list.
        /// </summary>
        public delegate bool Res_WarMVPDatasDelegate(HostID remote, RmiContext rmiContext, List<WarMvpData> datas, byte warMvpType, int myRank, int Count);
        public delegate bool Res_WingListDelegate(HostID remote, RmiContext rmiContext, List<WingData> wingDatas);
        public delegate bool Send_ActiveAncientPowerDelegate(HostID remote, RmiContext rmiContext, int objectIDX, bool active, int remainMSec);
        /// <summary>
        /// The ToAREA form has a leading int unit index that the ToME form below omits; otherwise
        /// both carry one BuffData. The same pattern links the BuffList, Buff_Stat_Dec,
        /// Buff_Stat_Inc and Damage pairs.
        /// </summary>
        public delegate bool Send_AddBuff_ToAREADelegate(HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX, BuffData kBuff);
        public delegate bool Send_AddBuff_ToMEDelegate(HostID remote, RmiContext rmiContext, BuffData kBuff);
        public delegate bool Send_AdvertiseSkipDataDelegate(HostID remote, RmiContext rmiContext, AdvertiseSkipData advertiesSkipData);
        public delegate bool Send_AllMatching_CancelDelegate(HostID remote, RmiContext rmiContext, Error_GroupMatching error_result);
        public delegate bool Send_AllianceMoveEventDelegate(HostID remote, RmiContext rmiContext, EventAllianceMove info);
        /// <summary>
        /// hero_name is a string and the alliance and rank values are bytes. The enter-notify
        /// delegate below has the same list without buffID.
        /// </summary>
        public delegate bool Send_BPRankHeroBuffDeployMsgNotifyDelegate(HostID remote, RmiContext rmiContext, byte alliance_type, byte bpRank, string hero_name, int buffID);
        public delegate bool Send_BPRankHeroEnterMsgNotifyDelegate(HostID remote, RmiContext rmiContext, byte alliance_type, byte bpRank, string hero_name);
        /// <summary>
        /// Names and ranks alternate killer then killed, and the killed side alone also carries an
        /// alliance byte, so argument order must be kept exactly.
        /// </summary>
        public delegate bool Send_BPRankHeroKilledMsgNotifyDelegate(HostID remote, RmiContext rmiContext, string killerHeroName, byte bpKillerRank, string killedHeroName, byte bpKilledRank, byte killedAlliance);
        public delegate bool Send_BlockHeroDelegate(HostID remote, RmiContext rmiContext, bool block, long fromHIDX);
        public delegate bool Send_BossEventEndMsgDelegate(HostID remote, RmiContext rmiContext, int BossEventID, bool isKilled);
        public delegate bool Send_BuffList_ToAREADelegate(HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX, BuffList kBuffList);
        public delegate bool Send_BuffList_ToMEDelegate(HostID remote, RmiContext rmiContext, BuffList kBuffList);
        public delegate bool Send_Buff_Stat_Dec_ToAreaDelegate(HostID remote, RmiContext rmiContext, int nUnit_IDX, Buff_StatData kData);
        public delegate bool Send_Buff_Stat_Dec_ToMeDelegate(HostID remote, RmiContext rmiContext, Buff_StatData kData);
        public delegate bool Send_Buff_Stat_Inc_ToAreaDelegate(HostID remote, RmiContext rmiContext, int nUnit_IDX, Buff_StatData kData);
        public delegate bool Send_Buff_Stat_Inc_ToMeDelegate(HostID remote, RmiContext rmiContext, Buff_StatData kData);
        public delegate bool Send_CH_ChatStateDelegate(HostID remote, RmiContext rmiContext, ChatState chatState);
        public delegate bool Send_ChangeAllianceClassesDelegate(HostID remote, RmiContext rmiContext, int pparamID);
        public delegate bool Send_ChangeEquippedDelegate(HostID remote, RmiContext rmiContext, int actorUnitIdx, List<ItemData> changeItemList);
        public delegate bool Send_ChangeSecondClassDelegate(HostID remote, RmiContext rmiContext, int actorUnitIdx, int secondClassID);
        public delegate bool Send_CheckConnEventDelegate(HostID remote, RmiContext rmiContext);
        /// <summary>
        /// ZoneLeave is a byte, not a bool, so it may carry any value from 0 to 255.
        /// </summary>
        public delegate bool Send_CityFlightFinishedDelegate(HostID remote, RmiContext rmiContext, long HIDX, int unitIdx, int flightRoute, byte ZoneLeave);
        public delegate bool Send_CityFlightStartDelegate(HostID remote, RmiContext rmiContext, int flightRoute, ZoneHeroData heroData);
        public delegate bool Send_CollectionInfoDelegate(HostID remote, RmiContext rmiContext, List<Collection> datas);
        public delegate bool Send_CostRevialCountDelegate(HostID remote, RmiContext rmiContext, int revivalCnt);
        public delegate bool Send_CostumeListDelegate(HostID remote, RmiContext rmiContext, List<CostumeData> costumelist);
        /// <summary>
        /// curHP is a long here, whereas the damage delegates report nResultHP as an int, so code
        /// shared between them must widen or cast explicitly.
        /// </summary>
        public delegate bool Send_CurHP_Sync_ToAreaDelegate(HostID remote, RmiContext rmiContext, int objectIdx, long curHP);
        /// <summary>
        /// Compared with Send_Damage_ToMEDelegate, this adds nUnit_IDX as the first payload
        /// parameter. Damage, result HP, actor index and BuffIDSet follow in the same order.
        /// </summary>
        public delegate bool Send_Damage_ToAREADelegate(HostID remote, RmiContext rmiContext, int nUnit_IDX, int nDamagePoint, int nResultHP, int nActor_UnitIDX, BuffIDSet kIDSet);
        public delegate bool Send_Damage_ToMEDelegate(HostID remote, RmiContext rmiContext, int nDamagePoint, int nResultHP, int nActor_UnitIDX, BuffIDSet kIDSet);
        public delegate bool Send_DeathMatch_Last_Match_Step_InquireDelegate(HostID remote, RmiContext rmiContext);
        public delegate bool Send_DeathMatch_Progress_StateDelegate(HostID remote, RmiContext rmiContext, DeathMatch_ModeState nState, int nRemainSec);
        public delegate bool Send_DeathMatch_ResultDelegate(HostID remote, RmiContext rmiContext, string Guid, DeathMatchResult result_data);
        public delegate bool Send_DeleteFriendDelegate(HostID remote, RmiContext rmiContext, long deleteHIDX);
        public delegate bool Send_DragonBloodPointDelegate(HostID remote, RmiContext rmiContext, byte alliance_type, int DragonBloodPoint);
        /// <summary>
        /// Unlike most ToArea/ToMe pairs, the ToMe form below drops actorUnitIdx and appends
        /// ItemData and CostData lists after deadUnitIdx.
        /// </summary>
        public delegate bool Send_DropItemDatasFromMonsterKill_ToAreaDelegate(HostID remote, RmiContext rmiContext, int actorUnitIdx, List<DropItemData> dropItemDatas, int deadUnitIdx);
        public delegate bool Send_DropItemDatasFromMonsterKill_ToMeDelegate(HostID remote, RmiContext rmiContext, List<DropItemData> dropItemDatas, int deadUnitIdx, List<ItemData> itemDatas, List<CostData> costDatas);
        /// <summary>
        /// A string Guid comes first here, as it does in Send_DeathMatch_ResultDelegate and
        /// Send_EliteDungeonResultDelegate.
        /// </summary>
        public delegate bool Send_DungeonClearInfosDelegate(HostID remote, RmiContext rmiContext, string Guid, List<DungeonClearData> dungeon_clear_datas);
        /// <summary>
        /// Shares HIDX, zone_type and zonePParamID with Send_EliteDungeonEnterAskDelegate, plus the
        /// same enter_type, and adds an accept_type at the end.
        /// </summary>
        public delegate bool Send_EliteDungeonAnswerDelegate(HostID remote, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, EliteDungeon_EnterType enter_type, EliteDungeon_AcceptType accept_type);
        public delegate bool Send_EliteDungeonCancelDelegate(HostID remote, RmiContext rmiContext, byte zone_type, int zonePParamID);
        public delegate bool Send_EliteDungeonEnterAskDelegate(HostID remote, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, EliteDungeon_EnterType enter_type);
        public delegate bool Send_EliteDungeonMatchingCancelDelegate(HostID remote, RmiContext rmiContext, int party_uidx);
        /// <summary>
        /// clear_rank_type is a byte and play_time an int, both placed before the result list.
        /// </summary>
        public delegate bool Send_EliteDungeonResultDelegate(HostID remote, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, List<EliteDungeonResult> result_datas);
        public delegate bool Send_EliteDungeon_Progress_StateDelegate(HostID remote, RmiContext rmiContext, EliteDungeon_ModeState nState, int nRemainSec);
        public delegate bool Send_EliteDungeon_WaveInfoDelegate(HostID remote, RmiContext rmiContext, int waveLevel, EliteDungeon_WaveState nState);
        /// <summary>
        /// The Enter delegates from here through Send_EnterOccupyDelegate each take an ip string
        /// and int port first and end with HIDX and unit_idx, but the position of zone_idx and the
        /// extra fields differ.
        /// </summary>
        public delegate bool Send_EnterDeathMatchDelegate(HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, MapPoint eMapPoint, List<HeroSimpleData2> datas, long HIDX, int unit_idx);
        public delegate bool Send_EnterDeathMatch_AIDelegate(HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, AI_HeroData data, long HIDX, int unit_idx);
        /// <summary>
        /// Identical to Send_EnterEventDungeonDelegate, with zonePParamID before zone_idx. In the
        /// DeathMatch and GreatBattle forms, zone_idx follows port directly.
        /// </summary>
        public delegate bool Send_EnterEliteDungeonDelegate(HostID remote, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx);
        public delegate bool Send_EnterEventDungeonDelegate(HostID remote, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx);
        public delegate bool Send_EnterGreatBattleDelegate(HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, byte mapType, long HIDX, int unit_idx);
        /// <summary>
        /// Same as Send_EnterGreatBattleDelegate up to unit_idx, with a trailing Guild_Contents
        /// appended.
        /// </summary>
        public delegate bool Send_EnterOccupyDelegate(HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, byte mapType, long HIDX, int unit_idx, Guild_Contents contents);
        public delegate bool Send_EnterSector_HeroListDelegate(HostID remote, RmiContext rmiContext, List<ZoneHeroData> hero_datas);
        public delegate bool Send_EnterSector_MonsterListDelegate(HostID remote, RmiContext rmiContext, List<MonsterSpawnData> add_monster_datas);
    }
}
