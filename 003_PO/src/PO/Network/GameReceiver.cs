/*
 * Holds the callback slots through which the game's network receiver hands server responses and
 * pushes back to the rest of the client. Almost every slot is a static delegate property with a
 * public setter and a private getter, so any code can register a handler but only GameReceiver's
 * own members can read or invoke it. Because the slots are static, one handler per slot is shared
 * by every GameReceiver instance, and each assignment replaces the last. A few slots break this
 * pattern: four public wing fields, two per-instance logger fields and one public queue of shop
 * handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shared;
using PO;

namespace PO.Network
{
	using GuildRaidBossInfo = Shared.GuildRaidBossInfo;
	using WingData = Shared.WingData;
	public sealed partial class GameReceiver  : IReceiver
	{
		/// <summary>
		/// These four are public static fields, not properties, so unlike the slots below any code
		/// can read them, invoke them, or chain several handlers with += and -=. They are null
		/// until something assigns them.
		/// </summary>
		public static Action<WingData, int> ResEnchantWingCallback;
		public static Action<List<WingData>> ResEquipWingCallback;
		public static Action<List<WingData>> ResUnEquipWingCallback;
		/// <summary>
		/// Handler shape: the wing, then an item list and a cost list, in that order. A method
		/// registered here must take exactly these three parameters.
		/// </summary>
		public static Action<WingData, List<ItemData>, List<CostData>> ResPromotionWingCallback;

		/// <summary>
		/// Private instance fields rather than static slots, so each GameReceiver object keeps its
		/// own pair. They can only be set from inside the class, and they stay null until that
		/// happens.
		/// </summary>
		private LoggingCallback _logger_callback;
		private LoggingCallback _logger_error_callback;

		/// <summary>
		/// This is the first registration-only slot. Because the getter is private, outside code
		/// can assign a handler but cannot read it back or use +=, since a compound assignment
		/// needs the getter. Registering a second handler therefore overwrites the first, and
		/// assigning null clears the slot.
		/// </summary>
		public static Action<int> ResSingleGameStartCallback { private get; set; }
        
		public static Action ResSingleGameResultCallback { private get; set; }
        
		/// <summary>
		/// A parameterless Action, so a handler learns nothing from the call itself beyond the fact
		/// that it happened. Any state it needs must be read elsewhere.
		/// </summary>
		public static Action ResSingleGameEndCallback { private get; set; }

		public static Action ResLeaveZoneCallback { private get; set; }

		/// <summary>
		/// The Send_ prefix does not change how the slot is stored or accessed. It follows the same
		/// public-set, private-get rule as the Res slots.
		/// </summary>
		public static Action<ErrorResult, int, List<DropItemData>> Send_DropItemDatasFromMonsterKillCallback { private get; set; }

		public static Action<ErrorResult, int> ResEnterGameCallback { private get; set ; }
		/// <summary>
		/// Handlers receive a main error, a sub-error and an int. ResMapTeleportCallback below has
		/// the identical signature, so one method can be assigned to both.
		/// </summary>
		public static Action<Error_MoveZone, SubError_MoveZone, int> ResMoveZoneCallback { private get; set ; }
		/// <summary>
		/// Typed as the named delegate MoveHeroPortalCallback rather than Action, so a handler must
		/// match that delegate's declared parameter list exactly.
		/// </summary>
		public static MoveHeroPortalCallback ResMoveHeroPortalCallback { private get; set ; }
		public static Action<HeroData> Send_ServerLoadCompleteCallback { private get; set ; }
        
		/// <summary>
		/// Lacks the Callback suffix but is a slot like the others: write-only from outside, and a
		/// single handler at a time.
		/// </summary>
		public static Action<bool> ResServerMode { private get; set; } 
		
		public static Action Res_ItemListInInventoryCallback { private get; set; } 
		
		/// <summary>
		/// The list comes first and three ints follow, so a handler is called with four arguments.
		/// The order of the ints is fixed by this declaration.
		/// </summary>
		public static Action<List<ItemData>, int, int, int> Send_ItemListInInventorySlice_Callback { private get; set; } 
		
		public static Action<ClosingContentsData> Res_ClosiongContentsDataCallback { private get; set; } 
		public static Action Res_UnPaidRankRewardsCallback { private get; set; } 
        
		public static Action<AllianceData> ResAllianceInfoCallback { private get; set; }
        
		public static Action<List<AllianceRankData>> ResGetAllianceRankDataListCallback { private get; set; }
        
		public static Action<int, int, int, int, int> ResGetMyAllianceRankDataCallback { private get; set; }
        
		public static Action<List<DungeonClearData>> ResChallengeDungeonClearInfoCallback { private get; set; }

		/// <summary>
		/// The TOC and DeathMatch pairs mirror each other: one slot takes a single data object, the
		/// other a list of rank entries.
		/// </summary>
		public static Action<TOCData> Res_TOC_MyInfoCallback { private get; set; }
		public static Action<List<TOCRankData>> Res_TOC_RankPageCallback { private get; set; }
        
		public static Action<DeathMatchData> Res_DeathMatch_MyInfoCallback { private get; set; }
		public static Action<List<DeathMatchRankData>> Res_DeathMatch_RankPageCallback { private get; set; }

		public static Action<ErrorResult> Res_DeathMatch_SearchStepCallback { private get; set; }

		/// <summary>
		/// The outlaw-field slots carry their times and points as uint, so these arguments can
		/// never be negative. A handler doing subtraction on them should expect unsigned wraparound
		/// rather than a negative result.
		/// </summary>
		public static Action<bool, uint> Res_OutlawField_TimeCallback { private get; set; }
		public static Action<Outlaw_Message, uint> Res_OutlawField_StayRemainTimeCallback { private get; set; }
		public static Action<uint> Res_OutlawField_OutlawPointCallback { private get; set; }
		public static Action<List<OutlawFieldExchangeItem>> Res_OutlawField_Latest_Exchange_PointCallback { private get; set; }
		public static Action<List<OutlawFieldPointExchangeItemInfo>> Res_OutlawField_Point_Exchanged_Item_Info_PointCallback { private get; set; }
		public static Action<ErrorResult> ResFinishSingleGameCallback { private get; set; }
		public static Action<List<DungeonClearData>> ResDungeonClearInfosCallback { private get; set; }
        
		/// <summary>
		/// The trailing byte comes after the error and cost list. A handler must accept all three
		/// arguments even when the error means the cost list is not used.
		/// </summary>
		public static Action<ErrorResult, List<CostData>, byte> ResEnterSingleGameCallback { private get; set; }
        
		public static Action<ErrorResult, GameResult> ResClearSingleGameCallback { private get; set; }
                
		/// <summary>
		/// Same as ResClearSingleGameCallback, with an extra list of quick-clear rewards. A method
		/// written for that slot cannot be reused here.
		/// </summary>
		public static Action<ErrorResult, GameResult, List<QuickClearReward>> ResQuickClearSingleGameCallback { private get; set; }
        
		public static Action<ErrorResult, GameResult> ResGiveUpSingleGameCallback { private get; set; }
        
		/// <summary>
		/// Another named delegate type, DungeonRecordRecvCallback, so the handler signature is
		/// whatever that delegate declares.
		/// </summary>
		public static DungeonRecordRecvCallback ResDungeonRecodInfoCallback { private get; set; }
        
		public static Action<List<CostData>> ResUpdateChargedCostsCallback { private get; set; }
        
		public static Action<List<CostData>> ResCostDataCallback { private get; set; }

		public static Action<Error_MoveZone, SubError_MoveZone, int> ResMapTeleportCallback { private get; set; }

		/// <summary>
		/// Equip and unequip take the same List&lt;ItemData&gt; shape, so a single refresh method
		/// can be registered for both.
		/// </summary>
		public static Action<List<ItemData>> ResEquipItemCallback { private get; set; }
        
		public static Action<List<ItemData>> ResUnEquipItemCallback { private get; set; }
        
		/// <summary>
		/// The List&lt;byte&gt; comes first, ahead of items and costs. ResEnchantJewelCallback has
		/// the identical shape, so one handler fits both.
		/// </summary>
		public static Action<List<byte>, List<ItemData>, List<CostData>> ResEnchantItemCallback { private get; set; }
        
		public static Action<List<ItemData>> ResDecomposeItemCallback { private get; set; }
        
		public static Action<List<ItemData>> Send_UpdateItemDataListCallback { private get; set; }

		/// <summary>
		/// The item list comes before the error here, the reverse of most slots in this file, so
		/// argument order must be followed exactly when writing a handler.
		/// </summary>
		public static Action<List<ItemData>, ErrorResult> ResUseItemCallback { private get; set; }

		public static Action<List<ItemData>, ErrorResult> ResUseItem_QuickSlotCallback { private get; set; }
        
		public static Action<List<ItemData>, List<CostData>, List<TalismanData>> ResIdentifyItemCallback { private get; set; }

		public static Action ResOLockItemsInInventoryCallback { private get; set; }

		/// <summary>
		/// A parameterless slot, like ResOLockItemsInInventoryCallback above it. Both only signal
		/// completion.
		/// </summary>
		public static Action ResItemListInWingCollectionCabllack { private get; set; }
		
		public static Action<List<HeroQuestData>> ResQuestListCallback { private get ; set ; }
		public static Action<Error_Quest, byte, int> ResQuestStartCallback { private get ; set ; }
		public static Action<Error_Quest> ResQuestCompleteCallback { private get ; set ; }
		public static Action<Error_Quest, List<HeroQuestData>, List<ItemData>> ResQuickClearQuestCallback { private get ; set ; }
        
		public static Action ResGimmickCallback { private get; set; }
        
        
		public static Action ResQuestGiveUpCallback { private get; set; }
		public static Action<ErrorResult, int, string> ResQuestMoveZoneCallback { private get; set; }
		/// <summary>
		/// Two UnityEngine.Vector3 values follow the int. Vector3 is a struct, so the handler
		/// receives its own copies.
		/// </summary>
		public static Action<int, Vector3, Vector3> ResQuestReturnZoneCallback { private get; set ; }
		public static Action<List<CostData>> ResExtandItemStorageCallback { private get; set ; }
		public static Action<List<BossEventData>> ResBossEventsCallback { private get; set ; }

		public static Action<ErrorResult, Occupy_Role> ResOccupyRoleSelectCallback { private get; set ; }
		public static Action<ErrorResult, long> Res_Occupy_Leader_ChangeCallback { private get; set ; }
		public static Action<ErrorResult> Res_Occupy_Leader_RequireCallback { private get; set ; }
		public static Action<ErrorResult> Res_Occupy_Leader_Require_AnsCallback { private get; set ; }
		public static Action<ErrorResult, int, int, Occupy_Order> Res_Occupy_OrderCallback { private get; set ; }
		public static Action<ErrorResult> Res_Obj_Handling_ActionCallback { private get; set ; }
		/// <summary>
		/// This slot also passes a Vector3 after two ints. The ErrorResult comes first, as in the
		/// other occupy slots.
		/// </summary>
		public static Action<ErrorResult, int, int, Vector3 > Res_Occupy_BombAttackCallback { private get; set ; }
		public static Action<ErrorResult, Occupy_PlayPoint> Res_Occupy_PlayPointCallback { private get; set ; }
		/// <summary>
		/// The widest occupy slot takes a mode state, an int, a list of IntBytePair and a list of
		/// board members.
		/// </summary>
		public static Action<Occupy_ModeState, int, List<IntBytePair>, List<Occupy_Board_Member>> Res_Occupy_BoardCallback { private get; set ; }

		public static Action<List<BytePair>> Res_Guild_ContentsInfoCallback { private get; set ; }
		public static Action<Error_GuildWar> Res_Apply_Guild_ContentsCallback { private get; set ; }
		/// <summary>
		/// Takes two GuildWarMatchData arguments of the same type. Their meaning is fixed only by
		/// position, so a handler must not swap them.
		/// </summary>
		public static Action<GuildWarMatchData, GuildWarMatchData> Res_GuildWar_MatchCountCallback { private get; set ; }
		public static Action<Error_GuildWar> Res_GuildWar_EnterCallback { private get; set; }
		public static Action<Error_GuildWar, GuildOccupyData> Res_Guild_Occupy_InfoCallback { private get; set ; }
		public static Action<List<GuildOccupyRankData>> Res_Guild_Occupy_RankPageCallback { private get; set ; }
		public static Action<int, int> Res_Guild_Occupy_MyRankCallback { private get; set ; }

		public static Action<Error_GuildRaidInfo, GuildRaidInfo> Res_GuildRaidInfoCallback { private get; set ; }
		public static Action<ErrorResult, int> ResEscapeGuildTerritoryCallback { private get ; set ; }
		/// <summary>
		/// GuildRaidBossInfo here resolves through the alias at the top of the namespace to
		/// Shared.GuildRaidBossInfo. An alias declared inside the namespace wins over a same-named
		/// type in PO.
		/// </summary>
		public static Action<List<GuildRaidBossInfo>> Res_GuildRaidBossInfoCallback { private get ; set ; }
		public static Action<Error_ForceSpawnGuildRaid> Res_ForceSpawnGuildRaidBossCallback { private get ; set ; }

		public static Action<int, List<TributeDonationCount>, List<GuildTributeDonationInfo>> Res_GuildTributeInfoCallback { private get ; set ; }
		public static Action<Error_TributeResult, List<CostData>, List<ItemData>> Res_GuildTributeDonationPointCallback { private get ; set ; }
		
		/// <summary>
		/// A bool followed by five ints. A handler must keep the positions straight, because
		/// nothing in the types tells them apart.
		/// </summary>
		public static Action<bool, int, int, int, int, int> Res_GuildRaidDungeonInfoCallback { private get; set ; }
		public static Action<Error_GuildRaidDungeon> Res_GuildRaidDungeonOpenCallback { private get; set ; }
		public static Action<Error_GuildRaidDungeon, List<CostData>> Res_GuildRaidDungeonEnterEnableCheckCallback { private get; set ; }
				
		/// <summary>
		/// The ints and bytes alternate in this signature: list, int, byte, int, byte.
		/// </summary>
		public static Action<List<GuildQuestData>, int, byte, int, byte> Res_GuildQuestListCallback { private get ; set ; }
		public static Action<GuildQuestMessage, int, List<GuildQuestData>, int> Res_GuildQuestRegistCallback { private get ; set ; }
		public static Action<GuildQuestMessage, List<GuildQuestData>, int> Res_GuildQuestRetrieveCallback { private get ; set ; }
		public static Action<GuildQuestMessage, List<GuildQuestData>, int> Res_GuildQuestCancelCallback { private get ; set ; }
		public static Action<GuildQuestMessage, byte> Res_GuildQuestPointDistributeChangeCallback { private get ; set ; }


		/// <summary>
		/// Unlike Send_DropItemDatasFromMonsterKillCallback, this slot carries no ErrorResult, only
		/// cost and item lists.
		/// </summary>
		public static Action<List<CostData>, List<ItemData>> Send_PickUpDropItemDatasFromMonsterKillCallback { private get; set; }
        
		public static Action ResGetAchievementListCallback { private get; set; }
		
		/// <summary>
		/// Typed as the named delegate AchievementRewardCallback, not an Action.
		/// </summary>
		public static AchievementRewardCallback ResGetAchievementRewardCallback { private get; set; }
		
		public static Action ResGetAchievementListOneDayCallback { private get; set; }

		public static Action ResGetMailListCallback { private get; set; }
        
		public static Action ResReceiveMailCallback { private get; set; }
        
		/// <summary>
		/// The server-mail counterpart at ResReceiveServerMailAllCallback has the same shape, an
		/// error plus a list of long values.
		/// </summary>
		public static Action<ErrorResult, List<long>> ResReceiveMailAllCallback { private get; set; }

		public static Action ResGetServerMailListCallback { private get; set; }
        
		public static Action ResReceiveServerMailCallback { private get; set; }
        
		public static Action<ErrorResult, List<long>> ResReceiveServerMailAllCallback { private get; set; }

		public static Action<AdvertiseMessage, List<AdvertiseData>> Res_GetAdvertiseInfoCallback { private get; set; }
		public static Action<AdvertiseMessage, int> Res_StartAdvertiseCallback { private get; set; }
		public static Action<AdvertiseMessage, AdvertiseData> Res_EndAdvertiseCallback { private get; set; }
		public static Action<AdvertiseMessage, List<AdvertiseChoiceData>> Res_GetAdvertiseChoiceInfoCallback { private get; set; }
		/// <summary>
		/// Uses its own message enum, AdvertiseSkipMessage, rather than AdvertiseMessage like the
		/// four slots above it.
		/// </summary>
		public static Action<AdvertiseSkipMessage, AdvertiseSkipData> Res_AdvertiseSkipDataCallback { private get; set; }
		
		public static Action ResGetCostumeListCallback { private get; set; }
		public static Action<CostumeData, List<ItemData>, List<CostData>> ResActiveCostumeCallback { private get; set; }
		public static Action<CostumeData, List<ItemData>, List<CostData>> ResEnchantCostumeCallback { private get; set; }
		public static Action<List<CostumeData>> ResEquipCostumeCallback { private get; set; }
		public static Action<List<CostumeData>> ResUnEquipCostumeCallback { private get; set; }

		/// <summary>
		/// This is the only slot held as a Queue of handlers, with both accessors public, so
		/// callers can enqueue several pending handlers instead of overwriting one. The property
		/// has no initializer, so it is null until a queue is assigned. A Queue hands entries back
		/// in first-in, first-out order.
		/// </summary>
		public static Queue<Action<Error_Shop, List<ShopGoods>, List<AdvertiseData>>> ResGetShopGoodsListCallback { get; set; }

		public static Action<HollOfHerosData> ResHollOfHerosCallback { private get ; set ; }
		public static Action<Error_HollOfHeros, List<ItemData>, List<CostData>> ResReceiveAwakenRewardCallback { private get ; set ; }
		public static Action<Error_HollOfHeros, int, bool> ResUseAwakenBonusExpCallback { private get ; set ; }

		public static Action ResGetRideListCallback { private get ; set ; }
		/// <summary>
		/// From here the ride and fairy slots hold one handler each. Registering a new screen's
		/// handler replaces the previous one, and a replaced handler's target object is no longer
		/// referenced by the slot.
		/// </summary>
		public static Action<List<RideData>, List<ItemData>> ResActiveRideCallback { private get ; set; }
		public static Action<List<RideData>, List<CostData>> ResEnchantRideCallback { private get ; set; }
		public static Action<List<RideData>, List<ItemData>, List<CostData>> ResEvolutionRideCallback { private get ; set; }
		public static Action<List<RideData>, List<ItemData>, List<CostData>> ResGradeUpRideEssenceCallback { private get ; set; }
		public static Action<List<ItemData>, List<CostData>> ResGradeUpRideElementCallback { private get ; set; }
		public static Action<List<RideData>> ResEquipRideCallback { private get ; set; }
		public static Action<List<RideData>> ResUnEquipRideCallback { private get ; set; }

		public static Action<List<RideData>> ResLoadRideCallback { private get ; set; }
		public static Action<List<RideData>> ResUnLoadRideCallback { private get ; set; }

		public static Action<List<FairyData>> ResGetFairyListCallback { private get ; set ; }
		public static Action<FairyData, List<ItemData>, List<CostData>> ResActiveFairyCallback { private get ; set ; }
		public static Action<List<FairyData>> ResEquipFairyCallback { private get ; set ; }
		public static Action<List<FairyData>> ResUnEquipFairyCallback { private get ; set ; }
		public static Action<List<FairyData>, List<ItemData>> ResFeedFairyCallback { private get ; set ; }
		public static Action<FairyData, List<ItemData>, List<CostData>> ResEnchantFairyCallback { private get ; set ; }
		public static Action<FairyData, List<ItemData>, List<CostData>> ResEvolutionFairyCallback { private get ; set ; }

		public static Action<List<AgentData>> ResAgentDatasCallback { private get ; set ; }
		public static Action<List<CostData>, AgentData> ResStartAgentCallback { private get ; set ; }
		/// <summary>
		/// This slot takes five parameters of mixed types: byte, int, bool, item list and cost
		/// list.
		/// </summary>
		public static Action<byte, int, bool, List<ItemData>, List<CostData>> ResRewardAgentCallback { private get ; set ; }

		#region Send
		
		/// <summary>
		/// Sits in the Send region but is still a registration slot with a private getter. The
		/// region directive affects only editor folding, not behaviour.
		/// </summary>
		public static Action<string> ReqLoadTransportCallback { private get ; set ; }
		
		public static Action ResCityFlightStartCallback { private get ; set ; }
		#endregion Send

		#region Guild

		/// <summary>
		/// The guild slots follow the same rule. A handler assigned while a guild screen is open
		/// stays referenced here after the screen closes, until the slot is reassigned or set to
		/// null.
		/// </summary>
		public static Action<Error_Guild, GuildData, int> ResGetMyGuildInfoCallback { private get ; set ; }
		public static Action<List<GuildData>> ResGetRecommendGuildListCallback { private get ; set ; }
		public static Action<List<GuildData>> ResSearchGuildCallback { private get ; set ; }
		public static Action<List<GuildData>, bool> Send_GuildListCallback { private get ; set ; }
		public static Action<List<GuildMemberData>> ResGetMyGuildMemberListCallback { private get ; set ; }
		public static Action<List<GuildMemberData>> ResGetMyGuildApplicantListCallback { private get ; set ; }
		public static Action<Error_Guild, long, List<CostData>> ResCreateGuildCallback { private get ; set ; }
		public static Action<Error_Guild, GuildData> ResJoinToGuildCallback { private get ; set ; }
		public static Action<Error_Guild> ResAcceptGuildApplicationCallback { private get ; set ; }
		public static Action<Error_Guild> ResDeclineGuildApplicationCallback { private get ; set ; }
		public static Action<Error_Guild> ResAllDeclineGuildApplicationCallback { private get ; set ; }
		public static Action<Error_Guild> ResLeaveGuildCallback { private get ; set ; }
		public static Action<Error_Guild, int, int> ResExpelGuildMemberCallback { private get ; set ; }
		public static Action ResDisbandGuildCallback { private get ; set ; }
		public static Action<Error_Guild> ResChangeGuildNoticeCallback { private get ; set ; }
		public static Action ResChangeGuildInfomationCallback { private get ; set ; }
		public static Action<Error_Guild> ResTurnOverGuildMasterCallback { private get ; set ; }
		public static Action<Error_Guild> ResChangeGuildAdminCallback { private get ; set ; }
		public static Action<GuildData> Send_UpdateGuildDataCallback { private get ; set ; }
		public static Action<List<GuildNewsData>> ResGetMyGuildNewsListCallback { private get ; set ; }
		public static Action<Error_Guild, int> ResGetGuildShopInfoCallback { private get ; set ; }
		/// <summary>
		/// Typed as the named delegate PurchaseByGuildShopDelegate.
		/// </summary>
		public static PurchaseByGuildShopDelegate ResPurchaseByGuildShopCallback { private get ; set ; }
		public static Action<List<ActiveBuffData>> ResGetActivedGuildSkillCallback { private get ; set ; }
		public static Action<Error_Guild, int, ActiveBuffData> ResActiveGuildSkillCallback { private get ; set ; }
		public static Action<List<GuildDonationInfo>, int> ResGetMyGuildDonateInfoCallback { private get ; set ; }
		public static Action<List<CostData>, int> ResDonateGuildCallback { private get ; set ; }
		public static Action<List<ActiveBuffData>> Send_GuildActiveSkillListCallback { private get ; set ; }
		public static Action ResLevelUpGuildCallback { private get ; set ; }
		public static Action<int> ResChangeGuildEmblemCallback { private get ; set ; }
		public static Action<Error_Guild> ResCancelGuildApplyCallback { private get ; set ; }
		public static Action<Error_Guild, GuildData> ResUsurpTheGuildMasterCallback { private get ; set ; }
		public static Action<int, int> ResGuildRankBattlePowerDataCallback { private get ; set ; }
		public static Action<Error_GuildRename> ResGuildRenameCallback { private get ; set ; }
		/// <summary>
		/// This slot and ResGuildActiveEnchantCallback have the identical signature, so one method
		/// can serve both.
		/// </summary>
		public static Action<GuildActiveEnchantMessage, int, List<GuildActiveEnchantData>> ResGuildActiveEnchantDatasCallback { private get ; set ; }
		public static Action<GuildActiveEnchantMessage, int, List<GuildActiveEnchantData>> ResGuildActiveEnchantCallback { private get ; set ; }		
		
		
		#endregion Guild

		#region Event
		
		public static Action<List<EventAttendData>> ResGetEventAttendInfosCallback { private get ; set ; }
		public static Action<Error_Event> ResReceiveEventAttendRewardCallback { private get ; set ; }
		public static Action<List<EventConnectedTimeData>, int> ResGetEventConnectedTimeInfoCallback { private get ; set ; }
		public static Action<Error_Event> ResReceiveConnectedTimeRewardCallback { private get ; set ; }
		public static Action<Error_Event, int> ResGetEventOfflineRewardCallback { private get ; set ; }
		public static Action<Error_Event> ResReceiveEventOfflineRewardCallback { private get ; set ; }
		public static Action<List<EventMissionData>> ResGetEventMissionInfoCallback { private get ; set ; }
		public static Action ResGetEventMissionRewardCallback { private get ; set ; }
		/// <summary>
		/// Despite the Req prefix, this and the Req slots below store handlers exactly like the Res
		/// slots: public set, private get.
		/// </summary>
		public static Action<List<IntPair>, List<EventShopGoods>> ReqGetEventShopInfoCallback { private get ; set ; }
		
		public static Action<Error_Event, bool> ReqJumpingEventInfoCallback { private get ; set ; }
		public static Action<JumpingEventMessage> ReqReceiveJumpingRewardCallback { private get ; set ; }
		public static Action<Error_Event, bool, EventShopGoods> ReqPurchasEventShopGoodsCallback { private get ; set ; }

		/// <summary>
		/// Another slot whose name differs from the pattern but whose storage rule is unchanged.
		/// </summary>
		public static Action<Error_Event, List<AttendEventData>> Req_GetEventSpecialCallck { private get; set; }
		public static Action<Error_Event, int> Req_AttendEventSpecialCallback { private get; set; }
		
		public static Action<Error_Event, int, List<PurchaseGoodsCumulate>> Res_GetEventPurchaseGoodsCumulateCallback { private get ; set ; }
		
		#endregion Event

		#region Friend
		public static Action ResGetFriendInfoCallback { private get; set; }
		public static Action<int> ResGetRecommendFriendInfoCallback { private get; set; }
		public static Action<Error_Friend> ResSendFriendRequestCallback { private get; set; }
		public static Action<Error_Friend> ResAcceptFriendRequestCallback { private get ; set ; }
		public static Action<Error_Friend> ResDeclineFriendRequestCallback { private get ; set ; }
		public static Action<Error_Friend> ResDeleteFriendCallback { private get ; set ; }
		public static Action ResClearIsNewFromFriendCallback { private get ; set ; }
		/// <summary>
		/// The friend point slots differ only in how many ints follow the Error_Friend: three, two,
		/// two, then one. A handler must match the count exactly.
		/// </summary>
		public static Action<Error_Friend, int, int, int> ResSendFriendPointCallback { private get ; set ; }
		public static Action<Error_Friend, int, int> ResSendAllFriendPointCallback { private get ; set ; }
		public static Action<Error_Friend, int, int> ResReceiveFriendPointCallback { private get ; set ; }
		public static Action<Error_Friend, int> ResReceiveAllFriendPointCallback { private get ; set ; }
		public static Action<Error_Friend, List<FriendData>> ResFindFriendByNameCallback { private get ; set ; }
		#endregion Friend

		public static Action<List<HeroConnectData>> ResGetConnectDatasCallback { private get; set; }

		public static Action ResGetHeroTitleListCallback { private get; set; }
		public static Action ResSelectTitleCallback { private get; set; }

		/// <summary>
		/// Has the same signature as SendUpdatePassiveSkillsCallback, so a single method can be
		/// assigned to both.
		/// </summary>
		public static Action<int, List<PassiveData>> ResSetPassiveSkillsCallback { private get; set; }

		public static Action<int, List<PassiveData> > SendUpdatePassiveSkillsCallback { private get; set ; }

		public static Action<int, int> ResResetPassiveSkillsCallback { private get; set; }
		public static Action<int> ResPassiveSkillLevelUpCallback { private get; set; }
		public static Action<int, int> ResPurchasePassiveSkillPointCallback { private get; set; }

		public static Action ResGetSpellPatternsCallback { private get; set; }
		public static Action<Error_SpellPattern> ResLockSpellPatternCallback { private get; set; }
		public static Action<List<ItemData>, List<CostData>> ResTurnSpellPatternsCallback { private get; set; }

		public static Action<Error_Jewel, List<ItemData>, List<CostData>> ResJewelSocketOpenCallback { private get; set; }
		public static Action<Error_Jewel, List<ItemData>> ResJewelInsertSocketCallback { private get; set; }
		public static Action<Error_Jewel, List<ItemData>, List<CostData>> ResJewelItemExtractCallback { private get; set; }
		/// <summary>
		/// Its shape matches ResEnchantItemCallback exactly.
		/// </summary>
		public static Action<List<byte>, List<ItemData>, List<CostData>> ResEnchantJewelCallback { private get; set; }
		/// <summary>
		/// The synthesis handler receives two item lists, separated by the cost list. Their
		/// positions decide which is which.
		/// </summary>
		public static Action<Error_Jewel, List<ItemData>, List<CostData>, List<ItemData>> ResJewelSynthesisCallback { private get ; set ; }
        
		public static Action<List<JewellerySlotData>, int > ResJewelleryBoxDataCallback { private get ; set ; }
		public static Action<JewelleryBoxMessage, List<ItemData>, List<JewellerySlotData>> ResJewelleryInsertBoxCallback { private get ; set ; }
		public static Action<JewelleryBoxMessage, List<ItemData>, List<JewellerySlotData>> ResJewelleryExtractBoxCallback { private get ; set ; }
		/// <summary>
		/// The int between the message and the cost list is the only value of its kind in this
		/// slot. A handler reads it by position.
		/// </summary>
		public static Action<JewelleryBoxMessage, int, List<CostData>> ResJewelleryBoxSizeUpCallback { private get ; set ; }
		public static Action<Error_Jewel, List<ItemData>, List<CostData>> ResConfirmedEnchantJewelCallback { private get; set; }



		public static Action ResUseItem_MagicStoneCallback { private get; set; }

		/// <summary>
		/// The Temp_ prefix changes nothing in storage: these two slots obey the same public-set,
		/// private-get rule as every other property slot.
		/// </summary>
		public static Action<ErrorResult> Temp_ResReadyReturnCallback { private get; set; }

		/// <summary>
		/// The error comes before the item list here, the reverse of ResUseItemCallback, so
		/// argument order must be followed when writing a handler.
		/// </summary>
		public static Action<ErrorResult, List<ItemData> > Temp_ResStartReturnCallback { private get; set; }
	}
}
