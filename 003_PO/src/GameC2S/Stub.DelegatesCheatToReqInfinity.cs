/*
 * Declares the handler signatures for remote calls on Stub, a subclass of
 * Nettention.Proud.RmiStub. Every delegate takes the sender's Nettention.Proud.HostID and the
 * call's Nettention.Proud.RmiContext first, then that call's own arguments, and returns bool. The
 * declarations carry no behavior: a delegate type only fixes the parameter types and order that a
 * handler method must match to be assigned to it. The declarations run in ordinal, case-sensitive
 * order of their names, so uppercase letters and digits sort before lowercase ones and before
 * underscore.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
namespace GameC2S
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// The stats argument is a reference-typed List, so the signature allows it to arrive null,
		/// empty or of any length. Nothing here limits how many Shared.IntPair entries it holds,
		/// and ObjectIDX is a signed Int32, so negative values can also be represented.
		/// </summary>
		public delegate bool Cheat_ReqChangeStatsDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 ObjectIDX, List<Shared.IntPair> stats);
		/// <summary>
		/// cheatCmd is a String, so at the type level it may be null, empty or of any length. The
		/// signature gives no format for the command text.
		/// </summary>
		public delegate bool Cheat_ReqCheatCommandDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, String cheatCmd);
		/// <summary>
		/// Like every delegate type in this class, this one is multicast. If several handlers are
		/// combined into one instance, invoking it runs them in the order they were added and
		/// returns only the last handler's bool. For example, handlers returning true and then
		/// false give a combined result of false.
		/// </summary>
		public delegate bool Req_AcceptFriendRequestDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 targetHIDX);
		/// <summary>
		/// These are nested public types, so code outside the class names them through the class,
		/// as Stub.Req_AcceptGuildApplicationDelegate. A handler only needs a matching signature
		/// and does not have to live in Stub.
		/// </summary>
		public delegate bool Req_AcceptGuildApplicationDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 applicantHIDX);
		/// <summary>
		/// A method matches a delegate by parameter types and their order; parameter names do not
		/// matter. A handler declared with (HostID, RmiContext, Int64, Boolean) would not convert
		/// to this delegate, because Boolean and Int64 are swapped. Here the compiler catches a
		/// wrong order.
		/// </summary>
		public delegate bool Req_AcceptToPartyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Boolean join, Int64 targetHIDX);
		public delegate bool Req_ActiveCostumeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 costumePParamID);
		public delegate bool Req_ActiveFairyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 fairyPParamID);
		public delegate bool Req_ActiveGuildSkillDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 pparamID);
		public delegate bool Req_ActiveRideDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 ridePParamID);
		/// <summary>
		/// Delegates of this shape carry no arguments beyond the sender's HostID and the
		/// RmiContext. Those two values are all that a matching handler receives for the call.
		/// </summary>
		public delegate bool Req_AgentDatasDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_AllDeclineGuildApplicationDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_AllMatching_CancelDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_AllianceMoveDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// This call mixes four argument types: Int32, Int64, Int32 and Boolean. Index and Count
		/// are both Int32, so a handler that swaps those two still binds to the delegate without a
		/// compile error. Count is signed, so zero and negative values are representable.
		/// </summary>
		public delegate bool Req_ApplyCollectionDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 Index, Int64 ItemIDX, Int32 Count, Boolean UseDia);
		/// <summary>
		/// contents has type Shared.Guild_Contents. This signature does not show whether that type
		/// is a class, struct or enum.
		/// </summary>
		public delegate bool Req_Apply_Guild_ContentsDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Guild_Contents contents, Boolean apply);
		public delegate bool Req_AttendEventSpecialDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 eventID);
		/// <summary>
		/// This name sorts before Req_Beyond_Level_RankPageDelegate because the comparison is
		/// ordinal. 'P' (0x50) comes before 'e' (0x65), even though "BP" would follow "Be" in a
		/// case-insensitive order.
		/// </summary>
		public delegate bool Req_BPBonusAbilityIndexDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_Beyond_Level_RankPageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_BlockHeroDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Boolean block, Int64 HIDX);
		public delegate bool Req_BlockedHeroesDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// BossEventType is a Byte, so it can only carry 0 through 255. BossPParamIDList is a
		/// List&lt;Int32&gt; that the signature allows to be null or empty.
		/// </summary>
		public delegate bool Req_BossEventsDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Byte BossEventType, List<Int32> BossPParamIDList);
		/// <summary>
		/// Ordinal ordering puts Req_CH_ names ahead of Req_Cancel because 'H' (0x48) sorts before
		/// 'a' (0x61). A new name should be placed by that same rule to keep the run sorted.
		/// </summary>
		public delegate bool Req_CH_EventCouponInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_CH_PayRoleInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_CH_Use_Item_CouponDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, String CouponCode);
		public delegate bool Req_CancelGuildApplyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 GIDX);
		public delegate bool Req_ChallengeDungeonClearInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_ChangeDisplayItemDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ItemType ItemType, Int64 DisplayItemIdx);
		public delegate bool Req_ChangeGuildAdminDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 memberHIDX);
		/// <summary>
		/// symbolPParamID and backPParamID are both Int32. A handler that takes them in the
		/// opposite order still matches this delegate, and the compiler will not flag the exchange.
		/// </summary>
		public delegate bool Req_ChangeGuildEmblemDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 symbolPParamID, Int32 backPParamID);
		/// <summary>
		/// The three arguments have distinct types (Boolean, Int32, String), so a reordered handler
		/// fails to convert. introduction may be null or empty as far as String allows.
		/// </summary>
		public delegate bool Req_ChangeGuildInfomationDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Boolean auto_accept, Int32 limit_level, String introduction);
		public delegate bool Req_ChangeGuildNoticeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, String notice);
		public delegate bool Req_ChangeItemQuickSlotDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Int32> pparamIDs);
		public delegate bool Req_ChangeSecondClassDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 secondClassID);
		public delegate bool Req_ChangeSkillQuickSlotDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Int32> pparamIDs);
		public delegate bool Req_ChannelInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// channelIndex is a UInt16, so it cannot be negative and its range is 0 through 65535.
		/// Reading it into an Int32 cannot overflow.
		/// </summary>
		public delegate bool Req_ChannelMoveDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, UInt16 channelIndex);
		public delegate bool Req_CheckShopMissionRewardableDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_CityFlightStartDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 flightRoute);
		public delegate bool Req_ClearIsNewFromFriendDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Boolean accepted_clear, Boolean requested_clear);
		/// <summary>
		/// cheatRankType is a Byte, limited to 0 through 255. dungeonPParamID and stage are both
		/// Int32, so swapping those two in a handler would still compile.
		/// </summary>
		public delegate bool Req_ClearSingleGameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 dungeonPParamID, Int32 stage, Byte cheatRankType);
		public delegate bool Req_ClosiongContentsDatasDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ClosingContentsType type);
		public delegate bool Req_CollaboEventsDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_CollectionInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// enchantJewelStuffIdx and enchantProtectStuffIdx share the type List&lt;Int64&gt;. A
		/// handler with them reversed still binds to this delegate, so only their position tells
		/// them apart. Either list may independently be null or empty at the type level.
		/// </summary>
		public delegate bool Req_Confirmed_Enchant_JewelDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 enchantJewelIdx, List<Int64> enchantJewelStuffIdx, List<Int64> enchantProtectStuffIdx);
		public delegate bool Req_ContentNavigationInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_CostDatasDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_CreateGuildDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, String guild_name, Int32 emblem_symbol, Int32 emblem_background);
		public delegate bool Req_DeathMatch_MyInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// startNum and count are both signed Int32, so the signature puts no lower bound on
		/// either. A handler with them reversed would still match.
		/// </summary>
		public delegate bool Req_DeathMatch_RankPageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 startNum, Int32 count);
		public delegate bool Req_DeathMatch_SearchStepDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Byte searchStep);
		public delegate bool Req_DeclineFriendRequestDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 targetHIDX);
		public delegate bool Req_DeclineGuildApplicationDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 applicantHIDX);
		public delegate bool Req_DeleteFriendDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 targetHIDX);
		public delegate bool Req_DeployRankerBuffDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_DisbandGuildDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_DisplayItemInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_DonateGuildDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 pparamID);
		/// <summary>
		/// dragonBlood_idxs is a List&lt;Int64&gt;. The signature sets neither a minimum nor a
		/// maximum element count and allows duplicate values.
		/// </summary>
		public delegate bool Req_DragonBlood_SynthesisDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Int64> dragonBlood_idxs);
		public delegate bool Req_DungeonClearInfosDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_DungeonRecodInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 dungeonPParamID);
		public delegate bool Req_EnchantCostumeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 costumeIdx);
		public delegate bool Req_EnchantFairyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 fairyIdx, Int32 count);
		public delegate bool Req_EnchantRideDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 rideIdx);
		public delegate bool Req_Enchant_JewelDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 enchantJewelIdx, List<Shared.LongPair> stuffJewelList);
		/// <summary>
		/// This is one of the widest signatures here, with five call arguments. AIDX and HIDX are
		/// both Int64, so exchanging them in a handler compiles silently. loginKey is only an
		/// Int32, half the width of the two index values before it.
		/// </summary>
		public delegate bool Req_EnterGameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 AIDX, Int64 HIDX, Int32 zonePParamID, Shared.ClientInfo info, Int32 loginKey);
		public delegate bool Req_EnterSingleGameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 dungeonPParamID, Byte clearCount);
		/// <summary>
		/// Req_EnterSingleGame_InfinityDelegate sorts after Req_EnterSingleGameDelegate because 'D'
		/// (0x44) precedes '_' (0x5F) in ordinal comparison. Its only argument, stage, is a signed
		/// Int32.
		/// </summary>
		public delegate bool Req_EnterSingleGame_InfinityDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 stage);
		public delegate bool Req_EquipCostumeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 costumeIdx);
		public delegate bool Req_EquipFairyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 fairyIdx);
		public delegate bool Req_EquipItemDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 tryEquipItemIdx);
		public delegate bool Req_EquipRideDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 try_equip_ride_idx);
		public delegate bool Req_EscapeEmergencyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_EscapeGuildTerritoryDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_EvolutionFairyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 fairyIdx);
		public delegate bool Req_EvolutionRideDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 rideIdx);
		/// <summary>
		/// ConsumPiece, TargetPiece and ExchangeCount are three consecutive Int32 values. Any
		/// reordering of them in a handler still matches, so their meaning rests on position alone.
		/// </summary>
		public delegate bool Req_ExchangedPieceItemDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 ConsumPiece, Int32 TargetPiece, Int32 ExchangeCount);
		public delegate bool Req_ExchangedPlusItemDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 itemIdx);
		public delegate bool Req_ExpelFromPartyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 partyUIDX, Int64 targetHIDX);
		public delegate bool Req_ExpelGuildMemberDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 memberHIDX);
		/// <summary>
		/// unit is a signed Int32, so zero and negative values can be represented. item_state is
		/// typed Shared.ItemState.
		/// </summary>
		public delegate bool Req_ExtandItemStorageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ItemState item_state, Int32 unit);
		public delegate bool Req_ExtraExchangePurchaseInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_ExtraExchangedItemDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 ChangeIndex, Int32 ExchangeCount);
		/// <summary>
		/// fairyFeedItemDatas carries a List of Shared.FairyFeedItemData values. Its length and
		/// nullness are not constrained by the signature.
		/// </summary>
		public delegate bool Req_FeedFairyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 fairyIdx, List<Shared.FairyFeedItemData> fairyFeedItemDatas);
		public delegate bool Req_FindFriendByNameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, String target_hero_name);
		public delegate bool Req_FindPartyHeroByNameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, String target_hero_name);
		public delegate bool Req_FinishSingleGameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_ForceSpawnGuildRaidBossDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 GuildRaidBossID);
		public delegate bool Req_GetAchievementListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetAchievementList_OneDayDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetAchievementRewardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 achievementPParamID);
		public delegate bool Req_GetActivedGuildSkillDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetAllActiveRankerBuffDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetAllianceMoveEventDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetConnectDatasDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Int64> HIDXs);
		public delegate bool Req_GetCostumeListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetEventAttendInfosDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetEventConnectedTimeInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetEventHotTimeBuffInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetEventMissionInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// rewardPerDayFlags, day and order are three Bytes in a row, each limited to 0 through
		/// 255. A handler that reorders them still binds, so only position distinguishes them.
		/// </summary>
		public delegate bool Req_GetEventMissionRewardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 eventID, Byte rewardPerDayFlags, Byte day, Byte order);
		public delegate bool Req_GetEventOfflineRewardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetEventProbControlInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetEventPurchaseGoodsCumulateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetEventShopInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetEventSpecialDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetFairyListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetFriendInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetHeroTitleListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetMailListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetMyGuildApplicantListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetMyGuildDonateInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetMyGuildInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetMyGuildMemberListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetMyGuildNewsListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetPParamVersionDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetPartyInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// category and mapType are Bytes (0 to 255), while starNum and count are signed Int32.
		/// Within each pair, a swap would go unnoticed by the compiler.
		/// </summary>
		public delegate bool Req_GetRankPerModeWinCountListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Byte category, Byte mapType, Int32 starNum, Int32 count);
		public delegate bool Req_GetRecommendFriendInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetRecommendGuildListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetRecommendPartyByCommentDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, String target_party_comment);
		public delegate bool Req_GetRecommendPartyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetRecommendPartyHeroDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetRemainTimeFromDailyResetTimeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GetSaveChatListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// Ordinal order puts Req_GetShopGoodsListByIndexDelegate before
		/// Req_GetShopGoodsListDelegate, and that before Req_GetShopGoodsListOutlawDelegate,
		/// because 'B' &lt; 'D' &lt; 'O'.
		/// </summary>
		public delegate bool Req_GetShopGoodsListByIndexDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Int32> indexs);
		public delegate bool Req_GetShopGoodsListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Int32> tabIndexs);
		public delegate bool Req_GetShopGoodsListOutlawDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 npcPParamID);
		public delegate bool Req_GetShopMissionListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Int32> indexs);
		public delegate bool Req_GetSpellPatternsDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// type is a Byte (0 to 255), while starNum and count are Int32. This parameter pattern
		/// matches Req_GetRankPerModeWinCountListDelegate except for the one leading Byte.
		/// </summary>
		public delegate bool Req_GetViewRankDatasDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Byte type, Int32 starNum, Int32 count);
		public delegate bool Req_GetViewRankRewardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GimmickDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 gimmickIDX);
		public delegate bool Req_GiveUpSingleGameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 dungeonPParamID);
		public delegate bool Req_GradeUpRideElementDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 resultItemPParamID, Int32 count);
		public delegate bool Req_GradeUpRideEssenceDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 rideIdx, Int32 rideEssencePParamID, Int32 count);
		public delegate bool Req_GreatBattle_BoardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GreatBattle_ResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GuildQuestListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GuildRaidBossInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GuildRaidDungeonEnterEnableCheckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 DungeonID, Boolean useDia);
		/// <summary>
		/// firstReq is the only argument. A Boolean gives a matching handler exactly two cases to
		/// distinguish.
		/// </summary>
		public delegate bool Req_GuildRaidDungeonInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Boolean firstReq);
		public delegate bool Req_GuildRaidDungeonOpenDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 DungeonID);
		public delegate bool Req_GuildRaidInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GuildRankBattlePowerDataDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GuildRankDatasDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 startNum, Int32 count);
		public delegate bool Req_GuildReNameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, String GuildName);
		/// <summary>
		/// ItemList is a List&lt;Shared.TributeItemData&gt; that may be null or empty at the type
		/// level. CostType is typed Shared.TributeCostType.
		/// </summary>
		public delegate bool Req_GuildTributeDonationPointDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.TributeCostType CostType, List<Shared.TributeItemData> ItemList);
		public delegate bool Req_GuildTributeInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_GuildWarRankDatasDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 startNum, Int32 count);
		public delegate bool Req_GuildWar_EnterDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Guild_Contents contents);
		public delegate bool Req_GuildWar_MatchCountDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Guild_Contents contents);
		public delegate bool Req_Guild_ContentsInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_Guild_Occupy_InfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_Guild_Occupy_MyRankDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_Guild_Occupy_RankPageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 startNum, Int32 count);
		/// <summary>
		/// Req_HeroDuelInviteAcceptDelegate sorts before Req_HeroDuelInviteDelegate because 'A'
		/// (0x41) precedes 'D' (0x44). This holds even though the second name is a prefix of the
		/// first once the Delegate suffix is removed.
		/// </summary>
		public delegate bool Req_HeroDuelInviteAcceptDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Boolean isAccept);
		public delegate bool Req_HeroDuelInviteDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int64 HIDX);
		public delegate bool Req_HollOfHerosDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_InfinityDungeonInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Req_Infinity_RankPageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 startNum, Int32 count);
		/// <summary>
		/// index and SkillID are both Int32, so a handler with them swapped still matches this
		/// delegate. Neither argument is bounded below zero by its type.
		/// </summary>
		public delegate bool Req_Infinity_UseFairySkillDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 index, Int32 SkillID);
	}
}
