/*
 * Declares the delegate types for messages the server sends to this client over ProudNet remote
 * method invocation: cheat results, debug shape drawing, and a long run of Res_ replies covering
 * items, guilds, parties, friends, events, dungeons, mail and rankings. Every signature begins
 * with the sender's HostID and the RmiContext the message arrived with, follows with the message's
 * own values, and returns bool. Stub is partial and derives from RmiStub, so these types belong to
 * the same class as the rest of the stub. A handler method can be assigned to one of them only if
 * its parameter types match in the same order.
 */
using System.Collections.Generic;
using UnityEngine;
using Nettention.Proud;

namespace GameS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Both cheat replies carry a single Shared.ErrorResult and differ only in their names.
		/// Method group conversion checks parameter types and order, not parameter names, so one
		/// handler method can be attached to either delegate.
		/// </summary>
		public delegate bool Cheat_ResChangeStatsDelegate(HostID remote, RmiContext rmiContext, Shared.ErrorResult error);
		public delegate bool Cheat_ResCheatCommandDelegate(HostID remote, RmiContext rmiContext, Shared.ErrorResult errorResult);
		/// <summary>
		/// Draw_Arc and Draw_Circle carry bare floats with no unit in the type. Draw_Arc puts
		/// radius before angle, and both are float, so a handler declared as (angle, radius) still
		/// compiles but silently receives the two values swapped.
		/// </summary>
		public delegate bool Draw_ArcDelegate(HostID remote, RmiContext rmiContext, float radius, float angle);
		public delegate bool Draw_CircleDelegate(HostID remote, RmiContext rmiContext, float radius);
		/// <summary>
		/// A single Vector3 is the whole payload here. Unlike most Res_ replies, there is no error
		/// value to check first.
		/// </summary>
		public delegate bool Draw_PointDelegate(HostID remote, RmiContext rmiContext, UnityEngine.Vector3 Pos);
		/// <summary>
		/// The rectangle arrives as a List of Vector3 whose length the type does not fix. Any count
		/// can be passed, including an empty list or a null reference, so a handler has to check
		/// the list before indexing into it.
		/// </summary>
		public delegate bool Draw_RectangleDelegate(HostID remote, RmiContext rmiContext, List<UnityEngine.Vector3> pos);
		/// <summary>
		/// Error-only replies use a separate error enum per feature, such as Error_Friend,
		/// Error_Guild and Error_Party. Handlers for different features therefore cannot share one
		/// method even when their shapes look alike.
		/// </summary>
		public delegate bool Res_AcceptFriendRequestDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Friend error);
		public delegate bool Res_AcceptGuildApplicationDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Guild error);
		/// <summary>
		/// join and bChannelMove are adjacent bools. As with the floats above, a handler that lists
		/// them in the other order compiles and reads each one as the other.
		/// </summary>
		public delegate bool Res_AcceptToPartyDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Party error, bool join, bool bChannelMove);
		/// <summary>
		/// The costume reply shows the common pattern: an updated record, then itemDatas, then
		/// costDatas. ItemData and CostData lists are different types, so a handler that swaps them
		/// fails to compile instead of misreading the data.
		/// </summary>
		public delegate bool Res_ActiveCostumeDelegate(HostID remote, RmiContext rmiContext, Shared.CostumeData costumeData, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		public delegate bool Res_ActiveFairyDelegate(HostID remote, RmiContext rmiContext, Shared.FairyData fairyData, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		/// <summary>
		/// Guild replies often return the recalculated guildPower as an int beside the error, as
		/// here and in the emblem, donation and expel replies.
		/// </summary>
		public delegate bool Res_ActiveGuildSkillDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Guild error, int guildPower, Shared.ActiveBuffData activeBuffData);
		public delegate bool Res_ActiveRideDelegate(HostID remote, RmiContext rmiContext, List<Shared.RideData> updateRideDatas, List<Shared.ItemData> updateItemDatas);
		public delegate bool Res_AdvertiseSkipDataDelegate(HostID remote, RmiContext rmiContext, Shared.AdvertiseSkipMessage message, Shared.AdvertiseSkipData advertiesSkipData);
		public delegate bool Res_AllDeclineGuildApplicationDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Guild error);
		public delegate bool Res_AllMatching_CancelDelegate(HostID remote, RmiContext rmiContext, Shared.Error_GroupMatching error_result);
		public delegate bool Res_AllianceInfoDelegate(HostID remote, RmiContext rmiContext, Shared.AllianceData data);
		public delegate bool Res_AllianceMoveDelegate(HostID remote, RmiContext rmiContext, Shared.Error_AllianceMove error);
		/// <summary>
		/// This reply puts costDatas before itemDatas, the reverse of most replies in this class,
		/// and then adds talisman and collection lists. A handler copied from another delegate must
		/// be reordered to compile.
		/// </summary>
		public delegate bool Res_ApplyCollectionDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Collection Error, List<Shared.CostData> costDatas, List<Shared.ItemData> itemDatas, List<Shared.TalismanData> talismanDatas, List<Shared.Collection> datas);
		public delegate bool Res_AttendEventSpecialDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Event error, int nextRemainTime);
		/// <summary>
		/// Declarations follow ordinal string order, so the uppercase P in BPBonus sorts before the
		/// lowercase e in Beyond. Declaration order has no effect on the delegate types.
		/// </summary>
		public delegate bool Res_BPBonusAbilityIndexDelegate(HostID remote, RmiContext rmiContext, int BPBonusAbilityIndex);
		public delegate bool Res_Beyond_Level_RankPageDelegate(HostID remote, RmiContext rmiContext, List<Shared.BeyondLevelRankData> datas, int rank, int beyondLevel);
		public delegate bool Res_BlockHeroDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Remote error, Shared.BlockedData data);
		public delegate bool Res_BlockedHeroesDelegate(HostID remote, RmiContext rmiContext, List<Shared.BlockedData> datas);
		/// <summary>
		/// This reply reports its outcome as a plain bool rather than an error enum, so the handler
		/// only gets success or failure, with no reason.
		/// </summary>
		public delegate bool Res_BreakItemlimitDelegate(HostID remote, RmiContext rmiContext, bool result, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		public delegate bool Res_CH_EventCouponInfoDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Event message);
		public delegate bool Res_CH_PayRoleInfoDelegate(HostID remote, RmiContext rmiContext, Shared.PayRoleInfoMessage message, Shared.CH_PayRoleInfo payRoleInfo);
		public delegate bool Res_CH_Use_Item_CouponDelegate(HostID remote, RmiContext rmiContext, Shared.UseCouponResult useCouponResult);
		public delegate bool Res_CancelGuildApplyDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Guild error);
		/// <summary>
		/// HIDX is a long and unit_idx an int. Because the types differ, a handler that swaps them
		/// is rejected at compile time.
		/// </summary>
		public delegate bool Res_CancelRVRDelegate(HostID remote, RmiContext rmiContext, Shared.ErrorResult error_result, long HIDX, int unit_idx);
		public delegate bool Res_ChallengeDungeonClearInfoDelegate(HostID remote, RmiContext rmiContext, List<Shared.DungeonClearData> dungeon_clear_datas);
		public delegate bool Res_ChangeGuildAdminDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Guild error);
		public delegate bool Res_ChangeGuildEmblemDelegate(HostID remote, RmiContext rmiContext, int guildPower);
		/// <summary>
		/// Delegates with nothing after rmiContext, like this one, carry no payload. The call
		/// arriving from the given HostID is the whole message.
		/// </summary>
		public delegate bool Res_ChangeGuildInfomationDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool Res_ChangeGuildNoticeDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Guild error);
		/// <summary>
		/// Quick slot replies carry only a List of int pparamIDs. The skill quick slot reply uses
		/// the identical shape, so one handler method converts to both delegates.
		/// </summary>
		public delegate bool Res_ChangeItemQuickSlotDelegate(HostID remote, RmiContext rmiContext, List<int> pparamIDs);
		public delegate bool Res_ChangeSecondClassDelegate(HostID remote, RmiContext rmiContext, Shared.Error_ChangeSecondClass error, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		public delegate bool Res_ChangeSkillQuickSlotDelegate(HostID remote, RmiContext rmiContext, List<int> pparamIDs);
		public delegate bool Res_ChangeUniqueItemOptionDelegate(HostID remote, RmiContext rmiContext, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		/// <summary>
		/// The channel list comes with a ChannelInfoResult and the zonePParamID it belongs to. When
		/// the result is not a success, a handler should not trust the list's contents.
		/// </summary>
		public delegate bool Res_ChannelInfoDelegate(HostID remote, RmiContext rmiContext, Shared.ChannelInfoResult result, int zonePParamID, List<Shared.ChannelInfo> channelList);
		/// <summary>
		/// channelIndex is a ushort, so it covers 0 to 65535 and never goes negative.
		/// </summary>
		public delegate bool Res_ChannelMoveDelegate(HostID remote, RmiContext rmiContext, Shared.ChannelMoveResult result, ushort channelIndex);
		public delegate bool Res_CheckShopMissionRewardableDelegate(HostID remote, RmiContext rmiContext, bool able);
		public delegate bool Res_CityFlightStartDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool Res_ClearIsNewFromFriendDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool Res_ClearSingleGameDelegate(HostID remote, RmiContext rmiContext, Shared.GameResult game_result);
		public delegate bool Res_ClosiongContentsDatasDelegate(HostID remote, RmiContext rmiContext, Shared.ClosingContentsData info);
		public delegate bool Res_CollectionInfoDelegate(HostID remote, RmiContext rmiContext, List<Shared.Collection> datas, int NextUpdateUnixTime);
		public delegate bool Res_Confirmed_Enchant_JewelDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Jewel errorResult, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		public delegate bool Res_ContentNavigationInfoDelegate(HostID remote, RmiContext rmiContext, List<Shared.NavigationRewardInfo> RewardInfos);
		public delegate bool Res_CostDatasDelegate(HostID remote, RmiContext rmiContext, List<Shared.CostData> costDatas);
		public delegate bool Res_CreateGuildDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Guild error, long newGIDX, List<Shared.CostData> costDatas);
		/// <summary>
		/// This takes the same long HIDX and int unit_idx pair as Res_CancelRVR, followed by an
		/// AI_HeroData record.
		/// </summary>
		public delegate bool Res_DeathMatchAIInfoDelegate(HostID remote, RmiContext rmiContext, long HIDX, int unit_idx, Shared.AI_HeroData data);
		public delegate bool Res_DeathMatch_MyInfoDelegate(HostID remote, RmiContext rmiContext, Shared.DeathMatchData data);
		public delegate bool Res_DeathMatch_RankPageDelegate(HostID remote, RmiContext rmiContext, List<Shared.DeathMatchRankData> datas);
		public delegate bool Res_DeathMatch_SearchStepDelegate(HostID remote, RmiContext rmiContext, Shared.ErrorResult error);
		public delegate bool Res_DeclineFriendRequestDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Friend error);
		public delegate bool Res_DeclineGuildApplicationDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Guild error);
		public delegate bool Res_DecomposeItemDelegate(HostID remote, RmiContext rmiContext, List<Shared.ItemData> itemDatas);
		public delegate bool Res_DeleteFriendDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Friend error);
		public delegate bool Res_DeployRankerBuffDelegate(HostID remote, RmiContext rmiContext, Shared.BPRankerBuffMessage message, List<Shared.BPRankHeroBuffData> BPRankHeroBuffDatas, List<Shared.BPRankMyHeroBuffData> BPRankMyHeroBuffDatas);
		public delegate bool Res_DisbandGuildDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool Res_DonateGuildDelegate(HostID remote, RmiContext rmiContext, List<Shared.CostData> costDatas, int value);
		/// <summary>
		/// itemDatas and resultitemDatas are both List of ItemData. Unlike item and cost lists,
		/// swapping these two in a handler compiles without error and mixes up the two lists.
		/// </summary>
		public delegate bool Res_DragonBlood_SynthesisDelegate(HostID remote, RmiContext rmiContext, Shared.Error_DragonBlood errorResult, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas, List<Shared.ItemData> resultitemDatas);
		public delegate bool Res_DungeonClearInfosDelegate(HostID remote, RmiContext rmiContext, List<Shared.DungeonClearData> dungeonClearDatas);
		public delegate bool Res_DungeonRecodInfoDelegate(HostID remote, RmiContext rmiContext, Shared.DungeonRecodData dungeon_recod_data);
		public delegate bool Res_EnchantCostumeDelegate(HostID remote, RmiContext rmiContext, Shared.CostumeData costumeData, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		/// <summary>
		/// Enchant outcomes come as a List of byte rather than one error enum. Each element ranges
		/// from 0 to 255, and Res_Enchant_Jewel uses the same byte-list shape for its errorResult.
		/// </summary>
		public delegate bool Res_EnchantItemDelegate(HostID remote, RmiContext rmiContext, List<byte> results, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		/// <summary>
		/// Error_Extra is shared by this reply and Res_ExchangedPlusItem. Both also follow the
		/// usual item-then-cost list order.
		/// </summary>
		public delegate bool Res_EnchantPlusItemDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Extra results, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		public delegate bool Res_EnchantRideDelegate(HostID remote, RmiContext rmiContext, List<Shared.RideData> updateRideDatas, List<Shared.CostData> updateCostDatas);
		public delegate bool Res_EnchantWingDelegate(HostID remote, RmiContext rmiContext, Shared.WingData wingData, int heroEther);
		public delegate bool Res_Enchant_JewelDelegate(HostID remote, RmiContext rmiContext, List<byte> errorResult, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		/// <summary>
		/// Res_EndAdvertise and Res_EndRestoreBeyondExpAdvertise have identical parameter types, so
		/// one handler method can serve both. If it needs to know which message arrived, two
		/// separate handlers are needed.
		/// </summary>
		public delegate bool Res_EndAdvertiseDelegate(HostID remote, RmiContext rmiContext, Shared.AdvertiseMessage message, Shared.AdvertiseData advertiseData);
		public delegate bool Res_EndRestoreBeyondExpAdvertiseDelegate(HostID remote, RmiContext rmiContext, Shared.AdvertiseMessage message, Shared.AdvertiseData advertiseData);
		public delegate bool Res_EnterGameDelegate(HostID remote, RmiContext rmiContext, Shared.ErrorResult error_result, int unit_idx);
		/// <summary>
		/// clearCount is a byte, so it can report at most 255. It follows the error, dungeon id and
		/// cost list, in that order.
		/// </summary>
		public delegate bool Res_EnterSingleGameDelegate(HostID remote, RmiContext rmiContext, Shared.ErrorResult error_result, int dungeonPParamID, List<Shared.CostData> cost_datas, byte clearCount);
		/// <summary>
		/// The equip replies for costume, fairy, item, ride and wing each carry only the updated
		/// list of their own record type, with no error value.
		/// </summary>
		public delegate bool Res_EquipCostumeDelegate(HostID remote, RmiContext rmiContext, List<Shared.CostumeData> costumeDatas);
		public delegate bool Res_EquipFairyDelegate(HostID remote, RmiContext rmiContext, List<Shared.FairyData> FairyDatas);
		public delegate bool Res_EquipItemDelegate(HostID remote, RmiContext rmiContext, List<Shared.ItemData> updateItemList);
		public delegate bool Res_EquipRideDelegate(HostID remote, RmiContext rmiContext, List<Shared.RideData> updateRideDatas);
		public delegate bool Res_EquipWingDelegate(HostID remote, RmiContext rmiContext, List<Shared.WingData> wingDatas);
		public delegate bool Res_EscapeGuildTerritoryDelegate(HostID remote, RmiContext rmiContext, Shared.ErrorResult error, int escapeZonePParamID);
		/// <summary>
		/// Ride evolution returns three updated lists in the order ride, item, cost. The ride
		/// enchant reply omits items, and the ride activation reply omits costs.
		/// </summary>
		public delegate bool Res_EvolutionRideDelegate(HostID remote, RmiContext rmiContext, List<Shared.RideData> updateRideDatas, List<Shared.ItemData> updateItemDatas, List<Shared.CostData> updateCostDatas);
		public delegate bool Res_ExchangedPieceItemDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Exchange Error, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		public delegate bool Res_ExchangedPlusItemDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Extra results, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas);
		public delegate bool Res_ExpelFromPartyDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Party error);
		public delegate bool Res_ExpelGuildMemberDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Guild error, int guildPower, int remain_expelCount);
		public delegate bool Res_ExtandItemStorageDelegate(HostID remote, RmiContext rmiContext, List<Shared.CostData> cost_datas);
		public delegate bool Res_ExtandTimeSlotDelegate(HostID remote, RmiContext rmiContext, Shared.TimeSlotData addSlot, List<Shared.CostData> costDatas);
		public delegate bool Res_ExtraExchangePurchaseInfoDelegate(HostID remote, RmiContext rmiContext, List<Shared.ExtraExchangeHistory> datas);
		/// <summary>
		/// This exchange reply extends the piece exchange shape with a trailing
		/// ExtraExchangeHistory list, the same type Res_ExtraExchangePurchaseInfo sends on its own.
		/// </summary>
		public delegate bool Res_ExtraExchangedItemDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Exchange Error, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas, List<Shared.ExtraExchangeHistory> datas);
		/// <summary>
		/// Find-by-name replies pair a feature error with a result list. That list can arrive empty
		/// or null when the error is not a success.
		/// </summary>
		public delegate bool Res_FindFriendByNameDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Friend error, List<Shared.FriendData> friend_data);
		public delegate bool Res_FindPartyHeroByNameDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Party error, List<Shared.PartyHeroRecommendData> party_hero_recommned_data_list);
		public delegate bool Res_FinishSingleGameDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool Res_ForceSpawnGuildRaidBossDelegate(HostID remote, RmiContext rmiContext, Shared.Error_ForceSpawnGuildRaid error);
		public delegate bool Res_GetAchievementListDelegate(HostID remote, RmiContext rmiContext, List<Shared.AchievementData> datas);
		public delegate bool Res_GetAchievementList_OneDayDelegate(HostID remote, RmiContext rmiContext, List<Shared.AchievementData> datas);
		/// <summary>
		/// toMail comes before the cost and item lists, and the title id comes last as a plain int.
		/// A handler reads toMail to decide how to treat the lists that follow.
		/// </summary>
		public delegate bool Res_GetAchievementRewardDelegate(HostID remote, RmiContext rmiContext, bool toMail, List<Shared.CostData> costDatas, List<Shared.ItemData> updateItems, int rewardTitlePParamID);
		public delegate bool Res_GetActivedGuildSkillDelegate(HostID remote, RmiContext rmiContext, List<Shared.ActiveBuffData> activedSkills);
		public delegate bool Res_GetAdvertiseChoiceInfoDelegate(HostID remote, RmiContext rmiContext, Shared.AdvertiseMessage message, List<Shared.AdvertiseChoiceData> ChoiceDataList);
		public delegate bool Res_GetAdvertiseInfoDelegate(HostID remote, RmiContext rmiContext, Shared.AdvertiseMessage message, List<Shared.AdvertiseData> advertiseDataList);
		public delegate bool Res_GetAllActiveRankerBuffDelegate(HostID remote, RmiContext rmiContext, Shared.BPRankerBuffMessage message);
		public delegate bool Res_GetAllianceMoveEventDelegate(HostID remote, RmiContext rmiContext, Shared.EventAllianceMove info);
		public delegate bool Res_GetAllianceRankDataListDelegate(HostID remote, RmiContext rmiContext, List<Shared.AllianceRankData> datas);
		public delegate bool Res_GetConnectDatasDelegate(HostID remote, RmiContext rmiContext, List<Shared.HeroConnectData> datas);
		public delegate bool Res_GetCostumeListDelegate(HostID remote, RmiContext rmiContext, List<Shared.CostumeData> costumelist);
		public delegate bool Res_GetEventAttendInfosDelegate(HostID remote, RmiContext rmiContext, List<Shared.EventAttendData> attends);
		/// <summary>
		/// remainTime is a single int that comes after the list and applies to the whole reply, not
		/// to each EventConnectedTimeData element.
		/// </summary>
		public delegate bool Res_GetEventConnectedTimeInfoDelegate(HostID remote, RmiContext rmiContext, List<Shared.EventConnectedTimeData> infos, int remainTime);
		public delegate bool Res_GetEventHotTimeBuffInfoDelegate(HostID remote, RmiContext rmiContext, List<Shared.IntPair> infos);
		public delegate bool Res_GetEventJumpingInfoDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Event error, bool isJumping);
		public delegate bool Res_GetEventMissionInfoDelegate(HostID remote, RmiContext rmiContext, List<Shared.EventMissionData> infos);
		public delegate bool Res_GetEventMissionRewardDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Event error);
		public delegate bool Res_GetEventOfflineRewardDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Event error, int index);
		public delegate bool Res_GetEventProbControlInfoDelegate(HostID remote, RmiContext rmiContext, List<int> eventIDs);
		public delegate bool Res_GetEventPurchaseGoodsCumulateDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Event error, int eventRemainTimeSec, List<Shared.PurchaseGoodsCumulate> lists);
		public delegate bool Res_GetEventSpecialDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Event error, List<Shared.AttendEventData> datas);
		public delegate bool Res_GetFairyListDelegate(HostID remote, RmiContext rmiContext, List<Shared.FairyData> fairylist);
		public delegate bool Res_GetFriendInfoDelegate(HostID remote, RmiContext rmiContext, List<Shared.FriendData> datas);
		public delegate bool Res_GetHeroTitleListDelegate(HostID remote, RmiContext rmiContext, List<int> titlePParamIDs, int selectedTitlePParamID);
		public delegate bool Res_GetMailInfoListDelegate(HostID remote, RmiContext rmiContext);
		/// <summary>
		/// totalCount is a Shared.IntPair, not an int, and advertise mail arrives in its own list
		/// after the regular MailData list.
		/// </summary>
		public delegate bool Res_GetMailListDelegate(HostID remote, RmiContext rmiContext, List<Shared.MailData> mailDatas, Shared.IntPair totalCount, List<Shared.AdvertiseMailData> advertiseMailDataList);
		/// <summary>
		/// Five consecutive ints (rank, classesPParmaID, lastHonor, totalCount, closingUnixTime)
		/// are matched by position only. The compiler cannot catch a handler that lists them in
		/// another order.
		/// </summary>
		public delegate bool Res_GetMyAllianceRankDataDelegate(HostID remote, RmiContext rmiContext, int rank, int classesPParmaID, int lastHonor, int totalCount, int closingUnixTime);
		public delegate bool Res_GetMyGuildApplicantListDelegate(HostID remote, RmiContext rmiContext, List<Shared.GuildMemberData> datas);
		public delegate bool Res_GetMyGuildDonateInfoDelegate(HostID remote, RmiContext rmiContext, List<Shared.GuildDonationInfo> GuildDonationInfoList, int remainTime);
		public delegate bool Res_GetMyGuildInfoDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Guild error, Shared.GuildData guild, int applyRemainSec);
		public delegate bool Res_GetMyGuildMemberListDelegate(HostID remote, RmiContext rmiContext, List<Shared.GuildMemberData> datas);
		public delegate bool Res_GetMyGuildNewsListDelegate(HostID remote, RmiContext rmiContext, List<Shared.GuildNewsData> datas);
		/// <summary>
		/// The version arrives as three separate ints in major, minor, patch order rather than as
		/// one packed value.
		/// </summary>
		public delegate bool Res_GetPParamVersionDelegate(HostID remote, RmiContext rmiContext, int major, int minor, int patch);
		/// <summary>
		/// The party reply places the member list between the error and partyUIDX, and ends with a
		/// PartyInfoBase record.
		/// </summary>
		public delegate bool Res_GetPartyInfoDelegate(HostID remote, RmiContext rmiContext, Shared.Error_Party error, List<Shared.PartyMemberData> party_member_datas, int partyUIDX, Shared.PartyInfoBase info);
		public delegate bool Res_GetRecommendFriendInfoDelegate(HostID remote, RmiContext rmiContext, List<Shared.FriendData> datas, int remain_time);
		/// <summary>
		/// Guild recommendations carry only a List of GuildData with no error value, in the same
		/// bare-list shape as Res_GetMyGuildMemberList and the other list-only replies.
		/// </summary>
		public delegate bool Res_GetRecommendGuildListDelegate(HostID remote, RmiContext rmiContext, List<Shared.GuildData> datas);
	}
}
