/*
 * Declares the handler signatures for a run of responses received through a ProudNet RmiStub, the
 * receiving side of its remote method calls. Every delegate takes the sender's HostID and the
 * RmiContext of the message first, then its own data, and returns bool. The payload types come
 * from the Shared namespace, and Vector3 comes from UnityEngine. The delegates hold no state and
 * call nothing. Parameters are positional, so code that invokes one must pass the values in the
 * declared order, and two neighbouring parameters of the same type can be swapped without any
 * compile error.
 */
using Nettention.Proud;
using System.Collections.Generic;
using Shared;
using UnityEngine;


namespace GameS2C
{
	#region Stub class
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// This has exactly the same parameter list as the next delegate, but the two are distinct
		/// types. One handler method can be bound to either, yet an instance of one cannot be
		/// assigned to a variable of the other without wrapping it. Each response therefore keeps
		/// its own handler type, and changing one signature leaves the other untouched.
		/// </summary>
		public delegate bool Res_GetRecommendPartyByCommentDelegate(HostID remote,RmiContext rmiContext, Error_Party error , System.Collections.Generic.List< PartyInfoData> party_data_info_list );
		public delegate bool Res_GetRecommendPartyDelegate(HostID remote,RmiContext rmiContext, Error_Party error , System.Collections.Generic.List< PartyInfoData> party_data_info_list );
		/// <summary>
		/// This has the same error-then-list shape as the two party delegates above, but the list
		/// holds PartyHeroRecommendData, so a handler written for those cannot be bound here.
		/// </summary>
		public delegate bool Res_GetRecommendPartyHeroDelegate(HostID remote,RmiContext rmiContext, Error_Party error , System.Collections.Generic.List< PartyHeroRecommendData> party_hero_recommned_data_list );
		/// <summary>
		/// The time arrives as eight separate ints rather than a date type, so any conversion
		/// happens in the handler. Because remainTime, localUnixTime and all six tm_ values are
		/// int, passing them in a different order still compiles and shows up only as wrong values.
		/// </summary>
		public delegate bool Res_GetRemainTimeFromDailyResetTimeDelegate(HostID remote,RmiContext rmiContext, int remainTime , int localUnixTime , int tm_sec,int tm_min,int tm_hour,int tm_mday,int tm_mon,int tm_year );
		public delegate bool Res_GetSaveChatListDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< IntStringPair> chatList );
		/// <summary>
		/// totalCount is a separate value from mailDatas.Count. Nothing in the signature ties the
		/// two together, so a handler that needs the overall total reads totalCount rather than
		/// counting the list.
		/// </summary>
		public delegate bool Res_GetServerMailListDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ServerMailData> mailDatas , int totalCount );
		/// <summary>
		/// This has the same parameters as the Outlaw goods delegate two lines below. The plain
		/// goods-list delegate between them adds an AdvertiseData list after the goods.
		/// </summary>
		public delegate bool Res_GetShopGoodsListByIndexDelegate(HostID remote,RmiContext rmiContext, Error_Shop errorResult , System.Collections.Generic.List< ShopGoods> shopGoodsList );
		public delegate bool Res_GetShopGoodsListDelegate(HostID remote,RmiContext rmiContext, Error_Shop errorResult , System.Collections.Generic.List< ShopGoods> shopGoodsList , System.Collections.Generic.List< AdvertiseData> advertiseDataList );
		public delegate bool Res_GetShopGoodsListOutlawDelegate(HostID remote,RmiContext rmiContext, Error_Shop errorResult , System.Collections.Generic.List< ShopGoods> shopGoodsList );
		public delegate bool Res_GetShopMissionListDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ShopMissionData> datas );
		public delegate bool Res_GetSpellPatternsDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< SpellPatternData> infos );
		public delegate bool Res_GetTimeSlotDatasDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< TimeSlotData> slots );
		/// <summary>
		/// rank and param come after the list. param is a long, so storing it in an int truncates
		/// any value above 2,147,483,647.
		/// </summary>
		public delegate bool Res_GetViewRankDatasDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ViewRankData> datas , int rank , long param );
		public delegate bool Res_GetViewRankRewardDelegate(HostID remote,RmiContext rmiContext, int BPRankBonusAbilityIndex );
		/// <summary>
		/// There is no payload beyond sender and context, so the arrival of the message is the
		/// whole result. The leave-zone, guild level-up, inventory lock, quest give-up, NPC talk
		/// and tutorial delegates further down have the same bare shape.
		/// </summary>
		public delegate bool Res_GimmickDelegate(HostID remote,RmiContext rmiContext);
		public delegate bool Res_GiveUpSingleGameDelegate(HostID remote,RmiContext rmiContext, GameResult game_result );
		/// <summary>
		/// Both grade-up responses deliver updated item and cost lists. The essence variant on the
		/// next line leads with a RideData list, so its item list is the second data argument, not
		/// the first.
		/// </summary>
		public delegate bool Res_GradeUpRideElementDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ItemData> updateItemDatas , System.Collections.Generic.List< CostData> updateCostDatas );
		public delegate bool Res_GradeUpRideEssenceDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< RideData> updateRideDatas , System.Collections.Generic.List< ItemData> updateItemDatas , System.Collections.Generic.List< CostData> updateCostDatas );
		/// <summary>
		/// Each bossHPs entry pairs an int with a long, while bossMaxHP is a single long. A
		/// remaining fraction needs floating arithmetic. For example, 250000 / 1000000 in integer
		/// division gives 0, but casting one operand to float gives 0.25.
		/// </summary>
		public delegate bool Res_GreatBattle_BoardDelegate(HostID remote,RmiContext rmiContext, GreatBattle_ModeState state , int remainTime , System.Collections.Generic.List< IntLongPair> bossHPs , long bossMaxHP , System.Collections.Generic.List< GreatBattle_Board_Rank> ranks );
		/// <summary>
		/// This is the widest signature here, with twelve values after sender and context.
		/// gameClearType is a byte (0 to 255). playTimeSec, RewardExp, RewardBeyondExp and
		/// mvpRewardCoin are all int, so reordering them where the delegate is invoked compiles
		/// unnoticed. Rewards is a CostSet list, while mvpReward is a single CostSet.
		/// </summary>
		public delegate bool Res_GreatBattle_ResultDelegate(HostID remote,RmiContext rmiContext, string modeGuid , byte gameClearType , int playTimeSec , System.Collections.Generic.List< IntLongPair> bossHPs , GreatBattle_Board_Point myPoint , System.Collections.Generic.List< GreatBattle_Board_Rank> ranks , int RewardExp , int RewardBeyondExp , System.Collections.Generic.List< CostSet> Rewards , int mvpRewardCoin , CostSet mvpReward , bool isRecruitInvited );
		public delegate bool Res_GrowthItemDelegate(HostID remote,RmiContext rmiContext, GrowthItemMessage message , System.Collections.Generic.List< ItemData> itemDatas , System.Collections.Generic.List< CostData> costDatas );
		/// <summary>
		/// This has the same signature as the enchant delegate on the next line: a message value,
		/// the active point total and the full enchant list.
		/// </summary>
		public delegate bool Res_GuildActiveEnchantDatasDelegate(HostID remote,RmiContext rmiContext, GuildActiveEnchantMessage message , int GuildActivePoint , System.Collections.Generic.List< GuildActiveEnchantData> guildActiveEnchantDatas );
		public delegate bool Res_GuildActiveEnchantDelegate(HostID remote,RmiContext rmiContext, GuildActiveEnchantMessage message , int GuildActivePoint , System.Collections.Generic.List< GuildActiveEnchantData> guildActiveEnchantDatas );
		/// <summary>
		/// Cancel, register and retrieve each return the whole quest list followed by seasonIDX.
		/// Only register adds an int value between the message and the list.
		/// </summary>
		public delegate bool Res_GuildQuestCancelDelegate(HostID remote,RmiContext rmiContext, GuildQuestMessage message , System.Collections.Generic.List< GuildQuestData> questDatas , int seasonIDX );
		/// <summary>
		/// RewardRemainCount and guildPointDistribute are bytes capped at 255. ResetRemainTimeSec
		/// and seasonIDX are both int and sit on either side of RewardRemainCount, so only their
		/// positions tell them apart.
		/// </summary>
		public delegate bool Res_GuildQuestListDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< GuildQuestData> questDatas , int ResetRemainTimeSec , byte RewardRemainCount , int seasonIDX , byte guildPointDistribute );
		public delegate bool Res_GuildQuestPointDistributeChangeDelegate(HostID remote,RmiContext rmiContext, GuildQuestMessage message , byte guildPointDistribute );
		public delegate bool Res_GuildQuestRegistDelegate(HostID remote,RmiContext rmiContext, GuildQuestMessage message , int value , System.Collections.Generic.List< GuildQuestData> questDatas , int seasonIDX );
		public delegate bool Res_GuildQuestRetrieveDelegate(HostID remote,RmiContext rmiContext, GuildQuestMessage message , System.Collections.Generic.List< GuildQuestData> questDatas , int seasonIDX );
		public delegate bool Res_GuildRaidBossInfoDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< GuildRaidBossInfo> Infos );
		public delegate bool Res_GuildRaidDungeonEnterEnableCheckDelegate(HostID remote,RmiContext rmiContext, Error_GuildRaidDungeon result , System.Collections.Generic.List< CostData> cost_datas );
		/// <summary>
		/// One bool is followed by five ints, so DungeonID, RemainTimeSec, GuildTributePoint,
		/// RewardCount and enterCount can be told apart only by position.
		/// </summary>
		public delegate bool Res_GuildRaidDungeonInfoDelegate(HostID remote,RmiContext rmiContext, bool firstReq , int DungeonID , int RemainTimeSec , int GuildTributePoint , int RewardCount , int enterCount );
		public delegate bool Res_GuildRaidDungeonOpenDelegate(HostID remote,RmiContext rmiContext, Error_GuildRaidDungeon result );
		/// <summary>
		/// This ends with two lists whose order is the reverse of most responses here: costDatas
		/// comes before itemDatas. A handler copied from an item-first delegate must swap its
		/// parameters.
		/// </summary>
		public delegate bool Res_GuildTributeDonationPointDelegate(HostID remote,RmiContext rmiContext, Error_TributeResult result , System.Collections.Generic.List< CostData> costDatas , System.Collections.Generic.List< ItemData> itemDatas );
		public delegate bool Res_GuildTributeInfoDelegate(HostID remote,RmiContext rmiContext, int TotalPoint , System.Collections.Generic.List< TributeDonationCount> donationList , System.Collections.Generic.List< GuildTributeDonationInfo> donationHeroInfos );
		/// <summary>
		/// myWarRank and MyGuildWarPoint are both int after the list. Swapping them at the call
		/// compiles, and the occupy rank delegate below has the same risk with rank and point.
		/// </summary>
		public delegate bool Res_GuildWarRankDatasDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< GuildWarRankData> datas , int myWarRank , int MyGuildWarPoint );
		public delegate bool Res_Guild_ContentsInfoDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< BytePair> infos );
		public delegate bool Res_Guild_Occupy_InfoDelegate(HostID remote,RmiContext rmiContext, Error_GuildWar error , GuildOccupyData data );
		public delegate bool Res_Guild_Occupy_MyRankDelegate(HostID remote,RmiContext rmiContext, int rank , int point );
		public delegate bool Res_Guild_Occupy_RankPageDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< GuildOccupyRankData> datas );
		public delegate bool Res_HeroDuelInviteAcceptDelegate(HostID remote,RmiContext rmiContext, Error_HeroDuel result );
		public delegate bool Res_HeroDuelInviteDelegate(HostID remote,RmiContext rmiContext, Error_HeroDuel result );
		/// <summary>
		/// Three lists follow in a fixed order: updated items, costs, then talisman data.
		/// </summary>
		public delegate bool Res_IdentifyItemDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ItemData> update_item_list , System.Collections.Generic.List< CostData> cost_datas , System.Collections.Generic.List< TalismanData> talisman_datas );
		public delegate bool Res_InviteToPartyDelegate(HostID remote,RmiContext rmiContext, Error_Party error , int joinable_party_uidx );
		/// <summary>
		/// Inventory and warehouse listings share one shape, a bare ItemData list. Only the
		/// delegate type, not the data, tells which store the list describes.
		/// </summary>
		public delegate bool Res_ItemListInInventoryDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ItemData> datas );
		public delegate bool Res_ItemListInWarehouseDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ItemData> datas );
		public delegate bool Res_ItemRandomOptionAllChangeDelegate(HostID remote,RmiContext rmiContext, ItemOptionChangeMessage message , System.Collections.Generic.List< ItemData> items , System.Collections.Generic.List< CostData> costDatas );
		/// <summary>
		/// This matches the all-change delegate above plus one trailing ItemOptionData for the
		/// changed option.
		/// </summary>
		public delegate bool Res_ItemRandomOptionSelectChangeDelegate(HostID remote,RmiContext rmiContext, ItemOptionChangeMessage message , System.Collections.Generic.List< ItemData> items , System.Collections.Generic.List< CostData> costDatas , ItemOptionData changeOptionData );
		public delegate bool Res_Jewel_Insert_SocketDelegate(HostID remote,RmiContext rmiContext, Error_Jewel errorResult , System.Collections.Generic.List< ItemData> itemDatas );
		public delegate bool Res_Jewel_Item_extractDelegate(HostID remote,RmiContext rmiContext, Error_Jewel errorResult , System.Collections.Generic.List< ItemData> itemDatas , System.Collections.Generic.List< CostData> costDatas );
		public delegate bool Res_Jewel_Socket_OpenDelegate(HostID remote,RmiContext rmiContext, Error_Jewel errorResult , System.Collections.Generic.List< ItemData> itemDatas , System.Collections.Generic.List< CostData> costDatas );
		/// <summary>
		/// Two lists of the same ItemData type appear, itemDatas before resultitemDatas. Passing
		/// them in the other order compiles and silently swaps their roles.
		/// </summary>
		public delegate bool Res_Jewel_SynthesisDelegate(HostID remote,RmiContext rmiContext, Error_Jewel errorResult , System.Collections.Generic.List< ItemData> itemDatas , System.Collections.Generic.List< CostData> costDatas , System.Collections.Generic.List< ItemData> resultitemDatas );
		public delegate bool Res_JewelleryBoxDataDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< JewellerySlotData> jewellerySlotDatas , int invenSize );
		/// <summary>
		/// invenSize comes before the cost list here, but after the slot list in the box data
		/// delegate above.
		/// </summary>
		public delegate bool Res_JewelleryBoxSizeUpDelegate(HostID remote,RmiContext rmiContext, JewelleryBoxMessage message , int invenSize , System.Collections.Generic.List< CostData> cost_datas );
		public delegate bool Res_JewelleryExtractBoxDelegate(HostID remote,RmiContext rmiContext, JewelleryBoxMessage message , System.Collections.Generic.List< ItemData> itemDatas , System.Collections.Generic.List< JewellerySlotData> jewellerySlotDatas );
		/// <summary>
		/// Extract and insert box responses share one signature: message, item list, then slot
		/// list.
		/// </summary>
		public delegate bool Res_JewelleryInsertBoxDelegate(HostID remote,RmiContext rmiContext, JewelleryBoxMessage message , System.Collections.Generic.List< ItemData> itemDatas , System.Collections.Generic.List< JewellerySlotData> jewellerySlotDatas );
		public delegate bool Res_JoinToGuildDelegate(HostID remote,RmiContext rmiContext, Error_Guild error , GuildData newGuild );
		public delegate bool Res_JoinToPartyDelegate(HostID remote,RmiContext rmiContext, Error_Party error );
		public delegate bool Res_JumpingEventDelegate(HostID remote,RmiContext rmiContext, JumpingEventMessage message , bool isCostReward );
		public delegate bool Res_LeaveFromPartyDelegate(HostID remote,RmiContext rmiContext, Error_Party error );
		public delegate bool Res_LeaveGuildDelegate(HostID remote,RmiContext rmiContext, Error_Guild error );
		public delegate bool Res_LeaveZoneDelegate(HostID remote,RmiContext rmiContext);
		public delegate bool Res_LevelUpGuildDelegate(HostID remote,RmiContext rmiContext);
		public delegate bool Res_LoadRideDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< RideData> updateRideDatas );
		public delegate bool Res_LockItemsInInventoryDelegate(HostID remote,RmiContext rmiContext);
		public delegate bool Res_LockSpellPatternDelegate(HostID remote,RmiContext rmiContext, Error_SpellPattern error );
		public delegate bool Res_MakeUniqueItemDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ItemData> itemDatas , System.Collections.Generic.List< CostData> costDatas );
		/// <summary>
		/// This has the same parameters as the move-zone delegate further down: a main error, a sub
		/// error and unit_idx.
		/// </summary>
		public delegate bool Res_MapTeleportDelegate(HostID remote,RmiContext rmiContext, Error_MoveZone mainError , SubError_MoveZone subError , int unit_idx );
		public delegate bool Res_MatchedGame_Start_AcceptDelegate(HostID remote,RmiContext rmiContext, Error_GroupMatching error_result );
		/// <summary>
		/// Create and Create_Inquire share one signature. modeType is a byte, and the error comes
		/// last, unlike most responses here where the error leads.
		/// </summary>
		public delegate bool Res_MatchingGroup_CreateDelegate(HostID remote,RmiContext rmiContext, byte modeType , int zonePParamID , Error_GroupMatching error_result );
		public delegate bool Res_MatchingGroup_Create_InquireDelegate(HostID remote,RmiContext rmiContext, byte modeType , int zonePParamID , Error_GroupMatching error_result );
		public delegate bool Res_MatchingGroup_InfoDelegate(HostID remote,RmiContext rmiContext, byte modeType , System.Collections.Generic.List< MatchGroupMemberInfo> MemberInfoList );
		public delegate bool Res_MatchingRecruitInviteHeroDelegate(HostID remote,RmiContext rmiContext, Error_GroupMatching error_result );
		public delegate bool Res_MatchingRoomListDelegate(HostID remote,RmiContext rmiContext, int groupIndex , System.Collections.Generic.List< MatchingRoomData> roomDataList );
		public delegate bool Res_MatchingRuleDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< MatchingRule> infos );
		/// <summary>
		/// The error comes after three values. modeType (byte) and the two ints zonePParamID and
		/// groupIndex come first, and the two ints can be swapped unnoticed.
		/// </summary>
		public delegate bool Res_Matching_CancelDelegate(HostID remote,RmiContext rmiContext, byte modeType , int zonePParamID , int groupIndex , Error_GroupMatching error_result );
		public delegate bool Res_MegaphoneDelegate(HostID remote,RmiContext rmiContext, ErrorResult errorResult , System.Collections.Generic.List< ItemData> itemDatas , System.Collections.Generic.List< CostData> costDatas );
		/// <summary>
		/// Vector3 is UnityEngine's struct and is passed by value, so a handler that changes
		/// warpPostion changes only its own copy. DirAngle is a byte limited to 0 to 255.
		/// </summary>
		public delegate bool Res_MoveHeroPortalDelegate(HostID remote,RmiContext rmiContext, Error_MoveZone error , PortalType portalType , Vector3 warpPostion , byte DirAngle , int zonePParamID );
		public delegate bool Res_MoveItemDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ItemData> update_item_list );
		/// <summary>
		/// This has the same bare ItemData list as the plain move-item delegate above. As before,
		/// the delegate type is what separates the two.
		/// </summary>
		public delegate bool Res_MoveItem_StackableDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ItemData> update_item_list );
		public delegate bool Res_MoveZoneDelegate(HostID remote,RmiContext rmiContext, Error_MoveZone mainError , SubError_MoveZone subError , int unit_idx );
		public delegate bool Res_MultiMoveItemDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ItemData> updateItems );
		/// <summary>
		/// gold is a single int ahead of the updated item list.
		/// </summary>
		public delegate bool Res_MultiSellItemDelegate(HostID remote,RmiContext rmiContext, int gold , System.Collections.Generic.List< ItemData> updateItemList );
		/// <summary>
		/// The gimmick index and target id lead, then an Obj_Handing_Action value, with the error
		/// last.
		/// </summary>
		public delegate bool Res_Obj_Handling_ActionDelegate(HostID remote,RmiContext rmiContext, int nGimmickIdx , int nTargetPParamID , Obj_Handing_Action eAction , ErrorResult errorResult );
		/// <summary>
		/// The error comes after the spawn position here, while the portal move delegate above puts
		/// its error first.
		/// </summary>
		public delegate bool Res_Observer_EnterZoneDelegate(HostID remote,RmiContext rmiContext, byte ModeType , int zonePParamID , Vector3 spawnPos , Error_MoveZone error );
		public delegate bool Res_Observer_GameRoomListDelegate(HostID remote,RmiContext rmiContext, byte modeType , int zonePParamID , System.Collections.Generic.List< int> roomIndexList );
		/// <summary>
		/// This carries an error, two ints and a Vector3 position, which reaches the handler as a
		/// copy.
		/// </summary>
		public delegate bool Res_Occupy_BombAttackDelegate(HostID remote,RmiContext rmiContext, ErrorResult error_result , int nGimmickIdx , int nTargetPParamID , Vector3 position );
		/// <summary>
		/// changeHIDX is a long, so storing it in an int truncates large values.
		/// </summary>
		public delegate bool Res_Occupy_Leader_ChangeDelegate(HostID remote,RmiContext rmiContext, ErrorResult errorResult , long changeHIDX );
		public delegate bool Res_Occupy_Leader_RequireDelegate(HostID remote,RmiContext rmiContext, ErrorResult errorResult );
		public delegate bool Res_Occupy_Leader_Require_AnsDelegate(HostID remote,RmiContext rmiContext, ErrorResult errorResult );
		/// <summary>
		/// nGimmickIdx and nObj are both int and come before the Occupy_Order value.
		/// </summary>
		public delegate bool Res_Occupy_OrderDelegate(HostID remote,RmiContext rmiContext, int nGimmickIdx , int nObj , Occupy_Order nOrder , ErrorResult errorResult );
		public delegate bool Res_Occupy_PlayPointDelegate(HostID remote,RmiContext rmiContext, ErrorResult error_result , Occupy_PlayPoint playPoint );
		public delegate bool Res_Occupy_Role_SelectDelegate(HostID remote,RmiContext rmiContext, ErrorResult errorResult , Occupy_Role nSelectRoleID );
		public delegate bool Res_OpenTimeSlotDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ItemData> itemDatas , System.Collections.Generic.List< CostData> costDatas );
		public delegate bool Res_OpenedEventsDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< OpenEventData> datas , int regionCode );
		public delegate bool Res_OutlawField_Latest_Exchange_PointDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< OutlawFieldExchangeItem> datas );
		/// <summary>
		/// A uint cannot be negative. Copying outlawPoint into an int with unchecked conversion
		/// turns values above 2,147,483,647 negative; for example, 3,000,000,000 becomes
		/// -1,294,967,296.
		/// </summary>
		public delegate bool Res_OutlawField_OutlawPointDelegate(HostID remote,RmiContext rmiContext, uint outlawPoint );
		public delegate bool Res_OutlawField_Point_Exchanged_Item_InfoDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< OutlawFieldPointExchangeItemInfo> datas );
		/// <summary>
		/// remainTimeSec is a uint, so it has the same range rules as outlawPoint above.
		/// </summary>
		public delegate bool Res_OutlawField_StayRemainTimeDelegate(HostID remote,RmiContext rmiContext, Outlaw_Message messageType , uint remainTimeSec );
		/// <summary>
		/// isDay and remainChangeTimeSec are the only values. The remaining time is a uint, and
		/// nothing in the signature gives its unit beyond the name.
		/// </summary>
		public delegate bool Res_OutlawField_TimeDelegate(HostID remote,RmiContext rmiContext, bool isDay , uint remainChangeTimeSec );
		public delegate bool Res_PartySettingDelegate(HostID remote,RmiContext rmiContext, Error_Party error );
		/// <summary>
		/// Activation, enchant and reset all end with ItemDatas and CostDatas after the card list.
		/// Enchant additionally leads with a List&lt;IntPair&gt; named Result.
		/// </summary>
		public delegate bool Res_PassiveCardActivationDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< PassiveCard> PassiveCardList , System.Collections.Generic.List< ItemData> ItemDatas , System.Collections.Generic.List< CostData> CostDatas );
		public delegate bool Res_PassiveCardChangeDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< PassiveCard> PassiveCardList );
		/// <summary>
		/// Result comes first, ahead of the card list. All four lists have different element types,
		/// so a wrong order here fails to compile instead of passing silently.
		/// </summary>
		public delegate bool Res_PassiveCardEnchantDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< IntPair> Result , System.Collections.Generic.List< PassiveCard> PassiveCardList , System.Collections.Generic.List< ItemData> ItemDatas , System.Collections.Generic.List< CostData> CostDatas );
		public delegate bool Res_PassiveCardInfoDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< PassiveCard> PassiveCardList );
		public delegate bool Res_PassiveCardResetDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< PassiveCard> PassiveCardList , System.Collections.Generic.List< ItemData> ItemDatas , System.Collections.Generic.List< CostData> CostDatas );
		public delegate bool Res_PassiveSkillLevelUpDelegate(HostID remote,RmiContext rmiContext, int passiveSkillpoint );
		public delegate bool Res_PromotionItemDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< ItemData> itemDatas , System.Collections.Generic.List< CostData> costDatas );
		public delegate bool Res_PromotionWingDelegate(HostID remote,RmiContext rmiContext, WingData wingData , System.Collections.Generic.List< ItemData> itemDatas , System.Collections.Generic.List< CostData> costDatas );
		/// <summary>
		/// toMail is a bool between the error and the goods. The Outlaw variant below keeps it, and
		/// the cash variant drops it.
		/// </summary>
		public delegate bool Res_PurchasShopGoodsDelegate(HostID remote,RmiContext rmiContext, Error_Shop errorResult , bool toMail , ShopGoods shopGoods );
		public delegate bool Res_PurchasShopGoodsOutlawDelegate(HostID remote,RmiContext rmiContext, Error_Shop errorResult , bool toMail , ShopGoods shopGoods );
		public delegate bool Res_PurchasShopGoods_CashDelegate(HostID remote,RmiContext rmiContext, Error_Shop errorResult , ShopGoods shopGoods );
		/// <summary>
		/// passiveSkillpoint and dia are both int and come in that order.
		/// </summary>
		public delegate bool Res_PurchasePassiveSkillPointDelegate(HostID remote,RmiContext rmiContext, int passiveSkillpoint , int dia );
		public delegate bool Res_QuestCompleteDelegate(HostID remote,RmiContext rmiContext, Error_Quest error );
		public delegate bool Res_QuestGiveUpDelegate(HostID remote,RmiContext rmiContext);
		public delegate bool Res_QuestListDelegate(HostID remote,RmiContext rmiContext, System.Collections.Generic.List< HeroQuestData> questDatas );
		/// <summary>
		/// mapId and pawnPointName follow the error; the spawn point is named by a string, not a
		/// position.
		/// </summary>
		public delegate bool Res_QuestMoveZoneDelegate(HostID remote,RmiContext rmiContext, ErrorResult error_result , int mapId , string pawnPointName );
		public delegate bool Res_QuestNPCTalkDelegate(HostID remote,RmiContext rmiContext);
		/// <summary>
		/// Two Vector3 values, position and then direction, follow the map id. Both are copies of
		/// UnityEngine structs.
		/// </summary>
		public delegate bool Res_QuestReturnZoneDelegate(HostID remote,RmiContext rmiContext, int mapPParamID , Vector3 position , Vector3 direction );
		/// <summary>
		/// questType is a byte and comes before questPParamID.
		/// </summary>
		public delegate bool Res_QuestStartDelegate(HostID remote,RmiContext rmiContext, Error_Quest error , byte questType , int questPParamID );
		public delegate bool Res_QuestTutorialDelegate(HostID remote,RmiContext rmiContext);
		/// <summary>
		/// The error is followed by two lists: the quest list first, then an ItemData list named
		/// datas.
		/// </summary>
		public delegate bool Res_QuickClearQuestDelegate(HostID remote,RmiContext rmiContext, Error_Quest error , System.Collections.Generic.List< HeroQuestData> questDatas , System.Collections.Generic.List< ItemData> datas );
	};
	#endregion
}
