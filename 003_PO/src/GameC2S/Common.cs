/*
 * Gives a fixed Nettention.Proud.RmiID number to every remote call named in the GameC2S set, then
 * collects those numbers into one array. The class has no methods and no state beyond its static
 * fields. Its 398 constants cover every value from 26001 through 26398, with no gaps and no
 * repeats. RmiIDList repeats them in declaration order, so entry i holds 26001 + i. Other code
 * refers to a call by its constant's name, while the number is what a peer must match. That is why
 * adding a call means adding both a new constant and a new array entry.
 */
namespace GameC2S
{
	/// <summary>
	/// Every member is static, so callers use Common.Name and need no instance. RmiIDList is built
	/// from the constants by name, so each constant declared above must also appear in that array
	/// to be part of the list.
	/// </summary>
	public class Common
	{
		#region RequestResponseRMI
		/// <summary>
		/// 26001 is the lowest value and the base for indexing RmiIDList: this constant is index 0,
		/// and any constant's index is its value minus 26001. The explicit cast is needed because
		/// RmiID is an enum type, and C# allows a const of an enum type only when the literal is
		/// converted to it. Being const, each value is copied into every assembly that references
		/// it at compile time. A changed number only takes effect in assemblies rebuilt afterward.
		/// </summary>
		public const Nettention.Proud.RmiID Req_CH_PayRoleInfo = (Nettention.Proud.RmiID)26001; 
		public const Nettention.Proud.RmiID Req_CH_Use_Item_Coupon = (Nettention.Proud.RmiID)26002; 
		public const Nettention.Proud.RmiID Req_CH_EventCouponInfo = (Nettention.Proud.RmiID)26003; 
		/// <summary>
		/// The nine values 26004 through 26012 sit at indices 3 through 11. Apart from Req_Gimmick
		/// at 26010, their names begin with Req_Quest. Req_QuickClearQuest, another quest-named
		/// request, is far away at 26354, so a shared name prefix does not mean a shared numeric
		/// range.
		/// </summary>
		public const Nettention.Proud.RmiID Req_QuestList = (Nettention.Proud.RmiID)26004; 
		public const Nettention.Proud.RmiID Req_QuestStart = (Nettention.Proud.RmiID)26005; 
		public const Nettention.Proud.RmiID Req_QuestComplete = (Nettention.Proud.RmiID)26006; 
		public const Nettention.Proud.RmiID Req_QuestGiveUp = (Nettention.Proud.RmiID)26007; 
		public const Nettention.Proud.RmiID Req_QuestMoveZone = (Nettention.Proud.RmiID)26008; 
		public const Nettention.Proud.RmiID Req_QuestReturnZone = (Nettention.Proud.RmiID)26009; 
		public const Nettention.Proud.RmiID Req_Gimmick = (Nettention.Proud.RmiID)26010; 
		public const Nettention.Proud.RmiID Req_QuestNPCTalk = (Nettention.Proud.RmiID)26011; 
		public const Nettention.Proud.RmiID Req_QuestTutorial = (Nettention.Proud.RmiID)26012; 
		/// <summary>
		/// 26013 − 26001 = 12, so this is index 12 of RmiIDList. The next two values, 26014 and
		/// 26015, pair a Req_ name with a Send_ name, which shows the number says nothing about the
		/// prefix. Code that must tell kinds apart has to compare against specific constants.
		/// </summary>
		public const Nettention.Proud.RmiID Req_EnterGame = (Nettention.Proud.RmiID)26013; 
		public const Nettention.Proud.RmiID Req_LeaveZone = (Nettention.Proud.RmiID)26014; 
		public const Nettention.Proud.RmiID Send_LoadCompleted = (Nettention.Proud.RmiID)26015; 
		/// <summary>
		/// 26016 through 26019, indices 15 to 18, are the first of several Sync_ runs; the others
		/// are 26133, 26153, 26172 to 26188, 26192 to 26199 and 26314 to 26315. No single bound
		/// encloses the Sync_ names, so a check for them must list constants rather than compare
		/// against bounds.
		/// </summary>
		public const Nettention.Proud.RmiID Sync_HeroSkillFinishData = (Nettention.Proud.RmiID)26016; 
		public const Nettention.Proud.RmiID Sync_HeroSkillAttackList = (Nettention.Proud.RmiID)26017; 
		public const Nettention.Proud.RmiID Sync_HeroSkillAttackList_Single = (Nettention.Proud.RmiID)26018; 
		public const Nettention.Proud.RmiID Sync_MobSkillAttackList_Single = (Nettention.Proud.RmiID)26019; 
		/// <summary>
		/// Req_CostDatas is 26020, index 19, and the last entry on the second source line of
		/// RmiIDList. From index 20 onward each line of the array holds exactly ten entries: 26021
		/// to 26030, 26031 to 26040, and so on. A value's line in the array is therefore easy to
		/// find by its tens digit.
		/// </summary>
		public const Nettention.Proud.RmiID Req_CostDatas = (Nettention.Proud.RmiID)26020; 
		public const Nettention.Proud.RmiID Req_ItemListInInventory = (Nettention.Proud.RmiID)26021; 
		public const Nettention.Proud.RmiID Req_GetPartyInfo = (Nettention.Proud.RmiID)26022; 
		public const Nettention.Proud.RmiID Req_GetAchievementList = (Nettention.Proud.RmiID)26023; 
		public const Nettention.Proud.RmiID Req_GetFriendInfo = (Nettention.Proud.RmiID)26024; 
		public const Nettention.Proud.RmiID Req_DungeonClearInfos = (Nettention.Proud.RmiID)26025; 
		public const Nettention.Proud.RmiID Req_RideList = (Nettention.Proud.RmiID)26026; 
		/// <summary>
		/// This is one of two Cheat_ constants; the other is 26242, which is 215 higher. Both are
		/// ordinary members of the numbering and of RmiIDList, placed among Req_ values, so nothing
		/// in this table sets them apart from other calls.
		/// </summary>
		public const Nettention.Proud.RmiID Cheat_ReqCheatCommand = (Nettention.Proud.RmiID)26027; 
		/// <summary>
		/// The twenty values 26028 through 26047, indices 27 to 46, run from Req_EquipItem to
		/// Req_ExtandItemStorage. Other item-named IDs lie elsewhere: Req_ItemListInInventory at
		/// 26021, Req_UseItem at 26068, Req_GrowthItem at 26380 and the Req_ItemRandomOption pair
		/// at 26387 to 26388. A search by value range alone would miss them.
		/// </summary>
		public const Nettention.Proud.RmiID Req_EquipItem = (Nettention.Proud.RmiID)26028; 
		public const Nettention.Proud.RmiID Req_UnEquipItem = (Nettention.Proud.RmiID)26029; 
		public const Nettention.Proud.RmiID Req_ChangeItemQuickSlot = (Nettention.Proud.RmiID)26030; 
		public const Nettention.Proud.RmiID Req_SellItem_Stackable = (Nettention.Proud.RmiID)26031; 
		public const Nettention.Proud.RmiID Req_MultiSellItem = (Nettention.Proud.RmiID)26032; 
		public const Nettention.Proud.RmiID Req_DecomposeItem = (Nettention.Proud.RmiID)26033; 
		public const Nettention.Proud.RmiID Req_EnchantItem = (Nettention.Proud.RmiID)26034; 
		public const Nettention.Proud.RmiID Req_BreakItemlimit = (Nettention.Proud.RmiID)26035; 
		public const Nettention.Proud.RmiID Req_PromotionItem = (Nettention.Proud.RmiID)26036; 
		public const Nettention.Proud.RmiID Req_IdentifyItem = (Nettention.Proud.RmiID)26037; 
		public const Nettention.Proud.RmiID Req_LockItemsInInventory = (Nettention.Proud.RmiID)26038; 
		public const Nettention.Proud.RmiID Req_MakeUniqueItem = (Nettention.Proud.RmiID)26039; 
		public const Nettention.Proud.RmiID Req_ChangeUniqueItemOption = (Nettention.Proud.RmiID)26040; 
		public const Nettention.Proud.RmiID Req_EnchantPlusItem = (Nettention.Proud.RmiID)26041; 
		public const Nettention.Proud.RmiID Req_ItemListInWarehouse = (Nettention.Proud.RmiID)26042; 
		/// <summary>
		/// The move requests come as plain and _Stackable pairs, 26043/26044 and 26045/26046, and
		/// each member of a pair has its own number. Selling has a _Stackable form at 26031 and a
		/// multi form at 26032 but no plain form in this table.
		/// </summary>
		public const Nettention.Proud.RmiID Req_MoveItem = (Nettention.Proud.RmiID)26043; 
		public const Nettention.Proud.RmiID Req_MoveItem_Stackable = (Nettention.Proud.RmiID)26044; 
		public const Nettention.Proud.RmiID Req_AccountMoveItem = (Nettention.Proud.RmiID)26045; 
		public const Nettention.Proud.RmiID Req_AccountMoveItem_Stackable = (Nettention.Proud.RmiID)26046; 
		public const Nettention.Proud.RmiID Req_ExtandItemStorage = (Nettention.Proud.RmiID)26047; 
		/// <summary>
		/// The ten values 26048 through 26057, indices 47 to 56, are the run whose names mostly
		/// mention SingleGame. It mixes Req_ names with the Send_ names at 26049, 26056 and 26057.
		/// The Infinity variants of entering and quick clearing, 26306 and 26324, fall outside this
		/// run.
		/// </summary>
		public const Nettention.Proud.RmiID Req_EnterSingleGame = (Nettention.Proud.RmiID)26048; 
		public const Nettention.Proud.RmiID Send_StartSingleGame = (Nettention.Proud.RmiID)26049; 
		public const Nettention.Proud.RmiID Req_FinishSingleGame = (Nettention.Proud.RmiID)26050; 
		public const Nettention.Proud.RmiID Req_ClearSingleGame = (Nettention.Proud.RmiID)26051; 
		public const Nettention.Proud.RmiID Req_GiveUpSingleGame = (Nettention.Proud.RmiID)26052; 
		public const Nettention.Proud.RmiID Req_QuickClearSingleGame = (Nettention.Proud.RmiID)26053; 
		public const Nettention.Proud.RmiID Req_ResetSingleGameLimitStartCount = (Nettention.Proud.RmiID)26054; 
		public const Nettention.Proud.RmiID Req_DungeonRecodInfo = (Nettention.Proud.RmiID)26055; 
		public const Nettention.Proud.RmiID Send_MonListSingleGame = (Nettention.Proud.RmiID)26056; 
		public const Nettention.Proud.RmiID Send_RemoveDamageImmuneTrigger_Single = (Nettention.Proud.RmiID)26057; 
		/// <summary>
		/// The ride calls 26058 through 26066 are nine consecutive values at indices 57 to 65.
		/// Req_RideList, at 26026, belongs to the earlier run of list requests, 32 values lower.
		/// </summary>
		public const Nettention.Proud.RmiID Req_EquipRide = (Nettention.Proud.RmiID)26058; 
		public const Nettention.Proud.RmiID Req_UnEquipRide = (Nettention.Proud.RmiID)26059; 
		public const Nettention.Proud.RmiID Req_LoadRide = (Nettention.Proud.RmiID)26060; 
		public const Nettention.Proud.RmiID Req_UnLoadRide = (Nettention.Proud.RmiID)26061; 
		public const Nettention.Proud.RmiID Req_ActiveRide = (Nettention.Proud.RmiID)26062; 
		public const Nettention.Proud.RmiID Req_EvolutionRide = (Nettention.Proud.RmiID)26063; 
		public const Nettention.Proud.RmiID Req_EnchantRide = (Nettention.Proud.RmiID)26064; 
		public const Nettention.Proud.RmiID Req_GradeUpRideEssence = (Nettention.Proud.RmiID)26065; 
		public const Nettention.Proud.RmiID Req_GradeUpRideElement = (Nettention.Proud.RmiID)26066; 
		/// <summary>
		/// The achievement-named IDs are spread over 26023, 26067 and 26244. Anything that needs
		/// all of them must name the three constants rather than a range.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetAchievementReward = (Nettention.Proud.RmiID)26067; 
		/// <summary>
		/// Each UseItem variant has its own unrelated number: _MagicStone 26104, _QuickSlot 26122,
		/// _Ether 26311 and _ResetSkillLevel 26317. Nothing in this table links any of them to
		/// 26068, so a handler keyed by ID treats them as separate calls.
		/// </summary>
		public const Nettention.Proud.RmiID Req_UseItem = (Nettention.Proud.RmiID)26068; 
		/// <summary>
		/// The active-skill requests take 26069 through 26071. Req_UseItem_ResetSkillLevel, at
		/// 26317, is a different number from Req_ResetSkillLevel at 26071, even though the names
		/// overlap.
		/// </summary>
		public const Nettention.Proud.RmiID Req_ChangeSkillQuickSlot = (Nettention.Proud.RmiID)26069; 
		public const Nettention.Proud.RmiID Req_SkillLevelUp = (Nettention.Proud.RmiID)26070; 
		public const Nettention.Proud.RmiID Req_ResetSkillLevel = (Nettention.Proud.RmiID)26071; 
		public const Nettention.Proud.RmiID Req_UpdateChargedCosts = (Nettention.Proud.RmiID)26072; 
		/// <summary>
		/// The party requests run through 26073 to 26084: twelve values at indices 72 to 83.
		/// Req_GetPartyInfo is not part of this run; it sits at 26022.
		/// </summary>
		public const Nettention.Proud.RmiID Req_InviteToParty = (Nettention.Proud.RmiID)26073; 
		public const Nettention.Proud.RmiID Req_JoinToParty = (Nettention.Proud.RmiID)26074; 
		public const Nettention.Proud.RmiID Req_RefuseToParty = (Nettention.Proud.RmiID)26075; 
		public const Nettention.Proud.RmiID Req_AcceptToParty = (Nettention.Proud.RmiID)26076; 
		public const Nettention.Proud.RmiID Req_LeaveFromParty = (Nettention.Proud.RmiID)26077; 
		public const Nettention.Proud.RmiID Req_TurnOverPartyOwner = (Nettention.Proud.RmiID)26078; 
		public const Nettention.Proud.RmiID Req_ExpelFromParty = (Nettention.Proud.RmiID)26079; 
		public const Nettention.Proud.RmiID Req_GetRecommendPartyHero = (Nettention.Proud.RmiID)26080; 
		public const Nettention.Proud.RmiID Req_FindPartyHeroByName = (Nettention.Proud.RmiID)26081; 
		public const Nettention.Proud.RmiID Req_GetRecommendParty = (Nettention.Proud.RmiID)26082; 
		public const Nettention.Proud.RmiID Req_GetRecommendPartyByComment = (Nettention.Proud.RmiID)26083; 
		public const Nettention.Proud.RmiID Req_PartySetting = (Nettention.Proud.RmiID)26084; 
		public const Nettention.Proud.RmiID Req_GetHeroTitleList = (Nettention.Proud.RmiID)26085; 
		public const Nettention.Proud.RmiID Req_SelectTitle = (Nettention.Proud.RmiID)26086; 
		/// <summary>
		/// The friend requests run through 26087 to 26097: eleven values at indices 86 to 96.
		/// Req_GetFriendInfo lies outside this run, at 26024.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetRecommendFriendInfo = (Nettention.Proud.RmiID)26087; 
		public const Nettention.Proud.RmiID Req_SendFriendRequest = (Nettention.Proud.RmiID)26088; 
		public const Nettention.Proud.RmiID Req_AcceptFriendRequest = (Nettention.Proud.RmiID)26089; 
		public const Nettention.Proud.RmiID Req_DeclineFriendRequest = (Nettention.Proud.RmiID)26090; 
		public const Nettention.Proud.RmiID Req_DeleteFriend = (Nettention.Proud.RmiID)26091; 
		public const Nettention.Proud.RmiID Req_ClearIsNewFromFriend = (Nettention.Proud.RmiID)26092; 
		/// <summary>
		/// Sending and receiving points each have a single form and an All form with adjacent
		/// numbers: 26093/26094 and 26096/26097. The All versions are separate calls, not a flag on
		/// the single ones. The same pattern appears for mail at 26127/26128 and 26130/26131.
		/// </summary>
		public const Nettention.Proud.RmiID Req_SendFriendPoint = (Nettention.Proud.RmiID)26093; 
		public const Nettention.Proud.RmiID Req_SendAllFriendPoint = (Nettention.Proud.RmiID)26094; 
		public const Nettention.Proud.RmiID Req_FindFriendByName = (Nettention.Proud.RmiID)26095; 
		public const Nettention.Proud.RmiID Req_ReceiveFriendPoint = (Nettention.Proud.RmiID)26096; 
		public const Nettention.Proud.RmiID Req_ReceiveAllFriendPoint = (Nettention.Proud.RmiID)26097; 
		public const Nettention.Proud.RmiID Req_ChallengeDungeonClearInfo = (Nettention.Proud.RmiID)26098; 
		public const Nettention.Proud.RmiID Req_MoveHeroPortal = (Nettention.Proud.RmiID)26099; 
		/// <summary>
		/// The passive-skill requests occupy 26100 through 26103. The PassiveCard requests are a
		/// separate run at 26333 to 26337, so the two share no numeric range.
		/// </summary>
		public const Nettention.Proud.RmiID Req_SetPassiveSkills = (Nettention.Proud.RmiID)26100; 
		public const Nettention.Proud.RmiID Req_ResetPassiveSkills = (Nettention.Proud.RmiID)26101; 
		public const Nettention.Proud.RmiID Req_PassiveSkillLevelUp = (Nettention.Proud.RmiID)26102; 
		public const Nettention.Proud.RmiID Req_PurchasePassiveSkillPoint = (Nettention.Proud.RmiID)26103; 
		public const Nettention.Proud.RmiID Req_UseItem_MagicStone = (Nettention.Proud.RmiID)26104; 
		/// <summary>
		/// A start and its matching end take adjacent numbers even when their prefixes differ. Here
		/// Req_CityFlightStart is 26105 and Send_CityFlightFinished is 26106. Likewise the zone
		/// loading pair is 26124/26125, the Invisible pair 26155/26156, and the Advertise start and
		/// end 26383/26384.
		/// </summary>
		public const Nettention.Proud.RmiID Req_CityFlightStart = (Nettention.Proud.RmiID)26105; 
		public const Nettention.Proud.RmiID Send_CityFlightFinished = (Nettention.Proud.RmiID)26106; 
		/// <summary>
		/// The shop requests span 26107 to 26112. The cash purchase, 26109, sits next to the
		/// ordinary purchase at 26108. Other shops have their own pairs: the event shop at
		/// 26270/26271 and the Outlaw shop at 26359/26360.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetShopGoodsList = (Nettention.Proud.RmiID)26107; 
		public const Nettention.Proud.RmiID Req_PurchasShopGoods = (Nettention.Proud.RmiID)26108; 
		public const Nettention.Proud.RmiID Req_PurchasShopGoods_Cash = (Nettention.Proud.RmiID)26109; 
		public const Nettention.Proud.RmiID Req_GetShopMissionList = (Nettention.Proud.RmiID)26110; 
		public const Nettention.Proud.RmiID Req_ShopMissionAttend = (Nettention.Proud.RmiID)26111; 
		public const Nettention.Proud.RmiID Req_GetShopGoodsListByIndex = (Nettention.Proud.RmiID)26112; 
		/// <summary>
		/// The eight values 26113 through 26120 carry Occupy-related names, with
		/// Req_Obj_Handling_Action at 26118 inside the run. Req_Occupy_Board at 26298 and the
		/// Guild_Occupy requests at 26258 to 26260 lie outside it.
		/// </summary>
		public const Nettention.Proud.RmiID Req_Occupy_Role_Select = (Nettention.Proud.RmiID)26113; 
		public const Nettention.Proud.RmiID Req_Occupy_Leader_Change = (Nettention.Proud.RmiID)26114; 
		public const Nettention.Proud.RmiID Req_Occupy_Leader_Require = (Nettention.Proud.RmiID)26115; 
		public const Nettention.Proud.RmiID Req_Occupy_Leader_Require_Ans = (Nettention.Proud.RmiID)26116; 
		public const Nettention.Proud.RmiID Req_Occupy_Order = (Nettention.Proud.RmiID)26117; 
		public const Nettention.Proud.RmiID Req_Obj_Handling_Action = (Nettention.Proud.RmiID)26118; 
		public const Nettention.Proud.RmiID Req_Occupy_PlayPoint = (Nettention.Proud.RmiID)26119; 
		public const Nettention.Proud.RmiID Req_Occupy_BombAttack = (Nettention.Proud.RmiID)26120; 
		public const Nettention.Proud.RmiID Req_OpenedEvents = (Nettention.Proud.RmiID)26121; 
		public const Nettention.Proud.RmiID Req_UseItem_QuickSlot = (Nettention.Proud.RmiID)26122; 
		/// <summary>
		/// Zone movement is spread across the table: Req_QuestMoveZone 26008, Req_QuestReturnZone
		/// 26009, Req_LeaveZone 26014, this value 26123, Req_MapTeleport 26316 and Req_ChannelMove
		/// 26325. The zone loading start and end pair follows immediately, at 26124/26125.
		/// </summary>
		public const Nettention.Proud.RmiID Req_MoveZone = (Nettention.Proud.RmiID)26123; 
		public const Nettention.Proud.RmiID Send_ZoneLoadingStart = (Nettention.Proud.RmiID)26124; 
		public const Nettention.Proud.RmiID Send_ZoneLoadingEnd = (Nettention.Proud.RmiID)26125; 
		/// <summary>
		/// The mail requests take six values, 26126 through 26131, at indices 125 to 130. Each mail
		/// kind has a list request, a single receive and an All receive.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetMailList = (Nettention.Proud.RmiID)26126; 
		public const Nettention.Proud.RmiID Req_ReceiveMail = (Nettention.Proud.RmiID)26127; 
		public const Nettention.Proud.RmiID Req_ReceiveMail_All = (Nettention.Proud.RmiID)26128; 
		public const Nettention.Proud.RmiID Req_GetServerMailList = (Nettention.Proud.RmiID)26129; 
		public const Nettention.Proud.RmiID Req_ReceiveServerMail = (Nettention.Proud.RmiID)26130; 
		public const Nettention.Proud.RmiID Req_ReceiveServerMail_All = (Nettention.Proud.RmiID)26131; 
		/// <summary>
		/// The hero revival request is 26132, and 26133 follows it. Sync_C2S_CompleteRevivalHero is
		/// the only name in the table with the C2S infix. Req_RevivalSubHero is a separate number,
		/// 26303.
		/// </summary>
		public const Nettention.Proud.RmiID Req_RevivalHero = (Nettention.Proud.RmiID)26132; 
		public const Nettention.Proud.RmiID Sync_C2S_CompleteRevivalHero = (Nettention.Proud.RmiID)26133; 
		/// <summary>
		/// The alliance requests take 26134 through 26136. Req_GetAllianceMoveEvent and
		/// Req_AllianceMove sit much later, at 26329 and 26330.
		/// </summary>
		public const Nettention.Proud.RmiID Req_AllianceInfo = (Nettention.Proud.RmiID)26134; 
		public const Nettention.Proud.RmiID Req_GetAllianceRankDataList = (Nettention.Proud.RmiID)26135; 
		public const Nettention.Proud.RmiID Req_GetMyAllianceRankData = (Nettention.Proud.RmiID)26136; 
		/// <summary>
		/// The wing requests are the five values 26137 through 26141, at indices 136 to 140.
		/// </summary>
		public const Nettention.Proud.RmiID Req_WingList = (Nettention.Proud.RmiID)26137; 
		public const Nettention.Proud.RmiID Req_EnchantWing = (Nettention.Proud.RmiID)26138; 
		public const Nettention.Proud.RmiID Req_PromotionWing = (Nettention.Proud.RmiID)26139; 
		public const Nettention.Proud.RmiID Req_EquipWing = (Nettention.Proud.RmiID)26140; 
		public const Nettention.Proud.RmiID Req_UnEquipWing = (Nettention.Proud.RmiID)26141; 
		/// <summary>
		/// The time slot requests are the four values 26142 through 26145, at indices 141 to 144.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetTimeSlotDatas = (Nettention.Proud.RmiID)26142; 
		public const Nettention.Proud.RmiID Req_SetItemInTimeSlot = (Nettention.Proud.RmiID)26143; 
		public const Nettention.Proud.RmiID Req_OpenTimeSlot = (Nettention.Proud.RmiID)26144; 
		public const Nettention.Proud.RmiID Req_ExtandTimeSlot = (Nettention.Proud.RmiID)26145; 
		/// <summary>
		/// The costume requests are the five values 26146 through 26150. Their names run list,
		/// active, enchant, equip, unequip, at indices 145 to 149.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetCostumeList = (Nettention.Proud.RmiID)26146; 
		public const Nettention.Proud.RmiID Req_ActiveCostume = (Nettention.Proud.RmiID)26147; 
		public const Nettention.Proud.RmiID Req_EnchantCostume = (Nettention.Proud.RmiID)26148; 
		public const Nettention.Proud.RmiID Req_EquipCostume = (Nettention.Proud.RmiID)26149; 
		public const Nettention.Proud.RmiID Req_UnEquipCostume = (Nettention.Proud.RmiID)26150; 
		/// <summary>
		/// The blocking requests are 26151 and 26152. Sync_OptionFlags at 26153 then stands alone
		/// among Req_ and Send_ values.
		/// </summary>
		public const Nettention.Proud.RmiID Req_BlockedHeroes = (Nettention.Proud.RmiID)26151; 
		public const Nettention.Proud.RmiID Req_BlockHero = (Nettention.Proud.RmiID)26152; 
		public const Nettention.Proud.RmiID Sync_OptionFlags = (Nettention.Proud.RmiID)26153; 
		public const Nettention.Proud.RmiID Req_GetConnectDatas = (Nettention.Proud.RmiID)26154; 
		public const Nettention.Proud.RmiID Send_Invisible_Start = (Nettention.Proud.RmiID)26155; 
		public const Nettention.Proud.RmiID Send_Invisible_End = (Nettention.Proud.RmiID)26156; 
		/// <summary>
		/// The fairy requests are the seven values 26157 through 26163, at indices 156 to 162.
		/// Req_Infinity_UseFairySkill is elsewhere, at 26307.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetFairyList = (Nettention.Proud.RmiID)26157; 
		public const Nettention.Proud.RmiID Req_ActiveFairy = (Nettention.Proud.RmiID)26158; 
		public const Nettention.Proud.RmiID Req_EquipFairy = (Nettention.Proud.RmiID)26159; 
		public const Nettention.Proud.RmiID Req_UnEquipFairy = (Nettention.Proud.RmiID)26160; 
		public const Nettention.Proud.RmiID Req_FeedFairy = (Nettention.Proud.RmiID)26161; 
		public const Nettention.Proud.RmiID Req_EnchantFairy = (Nettention.Proud.RmiID)26162; 
		public const Nettention.Proud.RmiID Req_EvolutionFairy = (Nettention.Proud.RmiID)26163; 
		/// <summary>
		/// The agent requests take 26164 through 26166. Req_BossEvents at 26167 lies between them
		/// and the succession pair.
		/// </summary>
		public const Nettention.Proud.RmiID Req_AgentDatas = (Nettention.Proud.RmiID)26164; 
		public const Nettention.Proud.RmiID Req_StartAgent = (Nettention.Proud.RmiID)26165; 
		public const Nettention.Proud.RmiID Req_RewardAgent = (Nettention.Proud.RmiID)26166; 
		public const Nettention.Proud.RmiID Req_BossEvents = (Nettention.Proud.RmiID)26167; 
		/// <summary>
		/// The item succession requests are 26168 and 26169. Talisman succession has its own
		/// number, 26365, in the talisman run.
		/// </summary>
		public const Nettention.Proud.RmiID Req_SuccessionItem = (Nettention.Proud.RmiID)26168; 
		public const Nettention.Proud.RmiID Req_SuccessionExtraItem = (Nettention.Proud.RmiID)26169; 
		/// <summary>
		/// 26170 and 26171 are two adjacent Send_ values, at indices 169 and 170.
		/// </summary>
		public const Nettention.Proud.RmiID Send_ReConnectionRequest = (Nettention.Proud.RmiID)26170; 
		public const Nettention.Proud.RmiID Send_ReqInfoOfDynamicChannelZones = (Nettention.Proud.RmiID)26171; 
		/// <summary>
		/// The seventeen Sync_HeroSyncData_ values run from 26172 through 26188, at indices 171 to
		/// 187. Each movement, jump, approach, special move and interaction phase has its own
		/// number rather than a shared ID with a phase field.
		/// </summary>
		public const Nettention.Proud.RmiID Sync_HeroSyncData_Prepare = (Nettention.Proud.RmiID)26172; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_MoveStart = (Nettention.Proud.RmiID)26173; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_Move = (Nettention.Proud.RmiID)26174; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_MoveStop = (Nettention.Proud.RmiID)26175; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_JumpStart = (Nettention.Proud.RmiID)26176; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_JumpStop = (Nettention.Proud.RmiID)26177; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_ApproachStart = (Nettention.Proud.RmiID)26178; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_ApproachConvertDash = (Nettention.Proud.RmiID)26179; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_ApproachStop = (Nettention.Proud.RmiID)26180; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_ChangedStance_BattleToNormal = (Nettention.Proud.RmiID)26181; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_SpecialMoveStart = (Nettention.Proud.RmiID)26182; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_SpecialMoveStop = (Nettention.Proud.RmiID)26183; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_SpecialMoveStopAndMove = (Nettention.Proud.RmiID)26184; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_InteractionResearch = (Nettention.Proud.RmiID)26185; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_InteractionDestroy = (Nettention.Proud.RmiID)26186; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_InteractionMount = (Nettention.Proud.RmiID)26187; 
		public const Nettention.Proud.RmiID Sync_HeroSyncData_InteractionFinish = (Nettention.Proud.RmiID)26188; 
		public const Nettention.Proud.RmiID Req_Megaphone = (Nettention.Proud.RmiID)26189; 
		public const Nettention.Proud.RmiID Req_RaidBossMyHeroDamage = (Nettention.Proud.RmiID)26190; 
		public const Nettention.Proud.RmiID Req_RemoteHeroInfo = (Nettention.Proud.RmiID)26191; 
		/// <summary>
		/// The eight Sync_HeroSkillStartData_ values run from 26192 through 26199, at indices 191
		/// to 198. Their suffixes name each of AniIndex, Direction and StackCnt alone, plus each
		/// pair of them, plus Full and Simple. That gives 3 + 3 + 2 = 8 separate IDs.
		/// </summary>
		public const Nettention.Proud.RmiID Sync_HeroSkillStartData_Full = (Nettention.Proud.RmiID)26192; 
		public const Nettention.Proud.RmiID Sync_HeroSkillStartData_AniIndex = (Nettention.Proud.RmiID)26193; 
		public const Nettention.Proud.RmiID Sync_HeroSkillStartData_Direction = (Nettention.Proud.RmiID)26194; 
		public const Nettention.Proud.RmiID Sync_HeroSkillStartData_StackCnt = (Nettention.Proud.RmiID)26195; 
		public const Nettention.Proud.RmiID Sync_HeroSkillStartData_AniIndex_Direction = (Nettention.Proud.RmiID)26196; 
		public const Nettention.Proud.RmiID Sync_HeroSkillStartData_AniIndex_StackCnt = (Nettention.Proud.RmiID)26197; 
		public const Nettention.Proud.RmiID Sync_HeroSkillStartData_Direction_StackCnt = (Nettention.Proud.RmiID)26198; 
		public const Nettention.Proud.RmiID Sync_HeroSkillStartData_Simple = (Nettention.Proud.RmiID)26199; 
		public const Nettention.Proud.RmiID Send_ReqOtherCharacterLocationInfo = (Nettention.Proud.RmiID)26200; 
		/// <summary>
		/// The twenty-five values 26201 through 26225, at indices 200 to 224, are the first guild
		/// run. Later guild-named IDs appear at 26258 to 26260, 26263 to 26269, 26275 to 26277,
		/// 26280, 26286 to 26287, 26308, 26342, 26345 to 26349, 26371 to 26375 and 26378 to 26379.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetMyGuildInfo = (Nettention.Proud.RmiID)26201; 
		public const Nettention.Proud.RmiID Req_GetRecommendGuildList = (Nettention.Proud.RmiID)26202; 
		public const Nettention.Proud.RmiID Req_SearchGuild = (Nettention.Proud.RmiID)26203; 
		public const Nettention.Proud.RmiID Req_GetMyGuildMemberList = (Nettention.Proud.RmiID)26204; 
		public const Nettention.Proud.RmiID Req_GetMyGuildApplicantList = (Nettention.Proud.RmiID)26205; 
		public const Nettention.Proud.RmiID Req_CreateGuild = (Nettention.Proud.RmiID)26206; 
		public const Nettention.Proud.RmiID Req_JoinToGuild = (Nettention.Proud.RmiID)26207; 
		public const Nettention.Proud.RmiID Req_CancelGuildApply = (Nettention.Proud.RmiID)26208; 
		public const Nettention.Proud.RmiID Req_AcceptGuildApplication = (Nettention.Proud.RmiID)26209; 
		public const Nettention.Proud.RmiID Req_DeclineGuildApplication = (Nettention.Proud.RmiID)26210; 
		public const Nettention.Proud.RmiID Req_AllDeclineGuildApplication = (Nettention.Proud.RmiID)26211; 
		public const Nettention.Proud.RmiID Req_LeaveGuild = (Nettention.Proud.RmiID)26212; 
		public const Nettention.Proud.RmiID Req_ExpelGuildMember = (Nettention.Proud.RmiID)26213; 
		public const Nettention.Proud.RmiID Req_DisbandGuild = (Nettention.Proud.RmiID)26214; 
		public const Nettention.Proud.RmiID Req_ChangeGuildNotice = (Nettention.Proud.RmiID)26215; 
		public const Nettention.Proud.RmiID Req_ChangeGuildInfomation = (Nettention.Proud.RmiID)26216; 
		public const Nettention.Proud.RmiID Req_TurnOverGuildMaster = (Nettention.Proud.RmiID)26217; 
		public const Nettention.Proud.RmiID Req_ChangeGuildAdmin = (Nettention.Proud.RmiID)26218; 
		public const Nettention.Proud.RmiID Req_GetMyGuildNewsList = (Nettention.Proud.RmiID)26219; 
		public const Nettention.Proud.RmiID Req_GetActivedGuildSkill = (Nettention.Proud.RmiID)26220; 
		public const Nettention.Proud.RmiID Req_ActiveGuildSkill = (Nettention.Proud.RmiID)26221; 
		public const Nettention.Proud.RmiID Req_GetMyGuildDonateInfo = (Nettention.Proud.RmiID)26222; 
		public const Nettention.Proud.RmiID Req_DonateGuild = (Nettention.Proud.RmiID)26223; 
		public const Nettention.Proud.RmiID Req_LevelUpGuild = (Nettention.Proud.RmiID)26224; 
		public const Nettention.Proud.RmiID Req_ChangeGuildEmblem = (Nettention.Proud.RmiID)26225; 
		/// <summary>
		/// The event-named requests run 26226 to 26230 and 26232 to 26235.
		/// Req_UseChangeCustomizingItem at 26231 falls between the two runs, so they are not one
		/// contiguous block.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetEventMissionInfo = (Nettention.Proud.RmiID)26226; 
		public const Nettention.Proud.RmiID Req_GetEventMissionReward = (Nettention.Proud.RmiID)26227; 
		public const Nettention.Proud.RmiID Req_GetEventHotTimeBuffInfo = (Nettention.Proud.RmiID)26228; 
		public const Nettention.Proud.RmiID Req_GetEventOfflineReward = (Nettention.Proud.RmiID)26229; 
		public const Nettention.Proud.RmiID Req_ReceiveEventOfflineReward = (Nettention.Proud.RmiID)26230; 
		public const Nettention.Proud.RmiID Req_UseChangeCustomizingItem = (Nettention.Proud.RmiID)26231; 
		public const Nettention.Proud.RmiID Req_GetEventAttendInfos = (Nettention.Proud.RmiID)26232; 
		public const Nettention.Proud.RmiID Req_ReceiveEventAttendReward = (Nettention.Proud.RmiID)26233; 
		public const Nettention.Proud.RmiID Req_GetEventConnectedTimeInfo = (Nettention.Proud.RmiID)26234; 
		public const Nettention.Proud.RmiID Req_ReceiveConnectedTimeReward = (Nettention.Proud.RmiID)26235; 
		/// <summary>
		/// Send_Ping is 26236, index 235.
		/// </summary>
		public const Nettention.Proud.RmiID Send_Ping = (Nettention.Proud.RmiID)26236; 
		/// <summary>
		/// The DeathMatch requests take 26237 to 26239 and the TOC requests 26240 to 26241. The
		/// RankPage suffix recurs on separate numbers at 26238, 26241, 26260, 26305 and 26340.
		/// </summary>
		public const Nettention.Proud.RmiID Req_DeathMatch_MyInfo = (Nettention.Proud.RmiID)26237; 
		public const Nettention.Proud.RmiID Req_DeathMatch_RankPage = (Nettention.Proud.RmiID)26238; 
		public const Nettention.Proud.RmiID Req_DeathMatch_SearchStep = (Nettention.Proud.RmiID)26239; 
		public const Nettention.Proud.RmiID Req_TOC_MyInfo = (Nettention.Proud.RmiID)26240; 
		public const Nettention.Proud.RmiID Req_TOC_RankPage = (Nettention.Proud.RmiID)26241; 
		/// <summary>
		/// Cheat_ReqChangeStats is the second Cheat_ value, 26242, at index 241.
		/// </summary>
		public const Nettention.Proud.RmiID Cheat_ReqChangeStats = (Nettention.Proud.RmiID)26242; 
		public const Nettention.Proud.RmiID Req_ClosiongContentsDatas = (Nettention.Proud.RmiID)26243; 
		public const Nettention.Proud.RmiID Req_GetAchievementList_OneDay = (Nettention.Proud.RmiID)26244; 
		/// <summary>
		/// The matching requests run 26245 through 26251. Req_MatchingRule at 26254 and
		/// Req_MatchingRecruitInviteHero at 26322 are related by name but outside this run.
		/// </summary>
		public const Nettention.Proud.RmiID Req_MatchingGroup_Create = (Nettention.Proud.RmiID)26245; 
		public const Nettention.Proud.RmiID Req_MatchingGroup_Create_Inquire = (Nettention.Proud.RmiID)26246; 
		public const Nettention.Proud.RmiID Req_Matching_Cancel = (Nettention.Proud.RmiID)26247; 
		public const Nettention.Proud.RmiID Req_MatchedGame_Start_Accept = (Nettention.Proud.RmiID)26248; 
		public const Nettention.Proud.RmiID Req_MatchingRoomList = (Nettention.Proud.RmiID)26249; 
		public const Nettention.Proud.RmiID Req_MatchingGroup_Info = (Nettention.Proud.RmiID)26250; 
		public const Nettention.Proud.RmiID Req_AllMatching_Cancel = (Nettention.Proud.RmiID)26251; 
		public const Nettention.Proud.RmiID Req_GetRemainTimeFromDailyResetTime = (Nettention.Proud.RmiID)26252; 
		public const Nettention.Proud.RmiID Req_CheckShopMissionRewardable = (Nettention.Proud.RmiID)26253; 
		public const Nettention.Proud.RmiID Req_MatchingRule = (Nettention.Proud.RmiID)26254; 
		public const Nettention.Proud.RmiID Req_TimeKey = (Nettention.Proud.RmiID)26255; 
		public const Nettention.Proud.RmiID Req_UnPaidRankRewards = (Nettention.Proud.RmiID)26256; 
		public const Nettention.Proud.RmiID Req_GetViewRankDatas = (Nettention.Proud.RmiID)26257; 
		/// <summary>
		/// The Guild_Occupy requests are 26258 through 26260, separate from the Occupy run at 26113
		/// to 26120.
		/// </summary>
		public const Nettention.Proud.RmiID Req_Guild_Occupy_Info = (Nettention.Proud.RmiID)26258; 
		public const Nettention.Proud.RmiID Req_Guild_Occupy_MyRank = (Nettention.Proud.RmiID)26259; 
		public const Nettention.Proud.RmiID Req_Guild_Occupy_RankPage = (Nettention.Proud.RmiID)26260; 
		/// <summary>
		/// Req_GetSaveChatList at 26261 and Send_Save_SaveChat at 26262 are adjacent numbers with
		/// different prefixes.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetSaveChatList = (Nettention.Proud.RmiID)26261; 
		public const Nettention.Proud.RmiID Send_Save_SaveChat = (Nettention.Proud.RmiID)26262; 
		public const Nettention.Proud.RmiID Req_Guild_ContentsInfo = (Nettention.Proud.RmiID)26263; 
		public const Nettention.Proud.RmiID Req_Apply_Guild_Contents = (Nettention.Proud.RmiID)26264; 
		public const Nettention.Proud.RmiID Req_EscapeEmergency = (Nettention.Proud.RmiID)26265; 
		/// <summary>
		/// The GuildWar requests are 26266 and 26267, and the guild rank requests follow at 26268
		/// and 26269. Req_GuildWarRankDatas is separate, at 26342.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GuildWar_MatchCount = (Nettention.Proud.RmiID)26266; 
		public const Nettention.Proud.RmiID Req_GuildWar_Enter = (Nettention.Proud.RmiID)26267; 
		public const Nettention.Proud.RmiID Req_GuildRankDatas = (Nettention.Proud.RmiID)26268; 
		public const Nettention.Proud.RmiID Req_GuildRankBattlePowerData = (Nettention.Proud.RmiID)26269; 
		public const Nettention.Proud.RmiID Req_GetEventShopInfo = (Nettention.Proud.RmiID)26270; 
		public const Nettention.Proud.RmiID Req_PurchasEventShopGoods = (Nettention.Proud.RmiID)26271; 
		public const Nettention.Proud.RmiID Req_HollOfHeros = (Nettention.Proud.RmiID)26272; 
		public const Nettention.Proud.RmiID Req_ReceiveAwakenReward = (Nettention.Proud.RmiID)26273; 
		public const Nettention.Proud.RmiID Req_UseAwakenBonusExp = (Nettention.Proud.RmiID)26274; 
		public const Nettention.Proud.RmiID Req_GuildRaidInfo = (Nettention.Proud.RmiID)26275; 
		public const Nettention.Proud.RmiID Req_EscapeGuildTerritory = (Nettention.Proud.RmiID)26276; 
		public const Nettention.Proud.RmiID Req_UsurpTheGuildMaster = (Nettention.Proud.RmiID)26277; 
		public const Nettention.Proud.RmiID Req_GetEventSpecial = (Nettention.Proud.RmiID)26278; 
		public const Nettention.Proud.RmiID Req_AttendEventSpecial = (Nettention.Proud.RmiID)26279; 
		public const Nettention.Proud.RmiID Req_ReserveGuildTerritoryEnter = (Nettention.Proud.RmiID)26280; 
		public const Nettention.Proud.RmiID Req_UseChangeHeroNameItem = (Nettention.Proud.RmiID)26281; 
		/// <summary>
		/// The spell pattern requests are the three values 26282 through 26284.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetSpellPatterns = (Nettention.Proud.RmiID)26282; 
		public const Nettention.Proud.RmiID Req_LockSpellPattern = (Nettention.Proud.RmiID)26283; 
		public const Nettention.Proud.RmiID Req_TurnSpellPatterns = (Nettention.Proud.RmiID)26284; 
		public const Nettention.Proud.RmiID Req_ExchangedPieceItem = (Nettention.Proud.RmiID)26285; 
		public const Nettention.Proud.RmiID Req_GuildRaidBossInfo = (Nettention.Proud.RmiID)26286; 
		public const Nettention.Proud.RmiID Req_ForceSpawnGuildRaidBoss = (Nettention.Proud.RmiID)26287; 
		/// <summary>
		/// The jewel requests run 26288 through 26292. Req_Confirmed_Enchant_Jewel, at 26398, is
		/// 107 above Req_Enchant_Jewel at 26291. The jewellery box requests sit just below it, at
		/// 26394 to 26397.
		/// </summary>
		public const Nettention.Proud.RmiID Req_Jewel_Socket_Open = (Nettention.Proud.RmiID)26288; 
		public const Nettention.Proud.RmiID Req_Jewel_Insert_Socket = (Nettention.Proud.RmiID)26289; 
		public const Nettention.Proud.RmiID Req_Jewel_Item_extract = (Nettention.Proud.RmiID)26290; 
		public const Nettention.Proud.RmiID Req_Enchant_Jewel = (Nettention.Proud.RmiID)26291; 
		public const Nettention.Proud.RmiID Req_Jewel_Synthesis = (Nettention.Proud.RmiID)26292; 
		/// <summary>
		/// The GreatBattle requests are 26293 and 26294. The two Send_GiveUp values that follow,
		/// 26295 and 26296, are the only Send_ names in this stretch.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GreatBattle_Board = (Nettention.Proud.RmiID)26293; 
		public const Nettention.Proud.RmiID Req_GreatBattle_Result = (Nettention.Proud.RmiID)26294; 
		public const Nettention.Proud.RmiID Send_GiveUpEliteDungeon = (Nettention.Proud.RmiID)26295; 
		public const Nettention.Proud.RmiID Send_GiveUpEventDungeon = (Nettention.Proud.RmiID)26296; 
		public const Nettention.Proud.RmiID Req_GetRankPerModeWinCountList = (Nettention.Proud.RmiID)26297; 
		public const Nettention.Proud.RmiID Req_Occupy_Board = (Nettention.Proud.RmiID)26298; 
		public const Nettention.Proud.RmiID Req_CollaboEvents = (Nettention.Proud.RmiID)26299; 
		/// <summary>
		/// The display item requests are 26300 and 26301, at indices 299 and 300.
		/// </summary>
		public const Nettention.Proud.RmiID Req_DisplayItemInfo = (Nettention.Proud.RmiID)26300; 
		public const Nettention.Proud.RmiID Req_ChangeDisplayItem = (Nettention.Proud.RmiID)26301; 
		public const Nettention.Proud.RmiID Req_SubHeroDatas = (Nettention.Proud.RmiID)26302; 
		public const Nettention.Proud.RmiID Req_RevivalSubHero = (Nettention.Proud.RmiID)26303; 
		/// <summary>
		/// The Infinity requests run 26304 through 26307. Quick clear for Infinity is separate, at
		/// 26324, distinct from the ordinary quick clear at 26053.
		/// </summary>
		public const Nettention.Proud.RmiID Req_InfinityDungeonInfo = (Nettention.Proud.RmiID)26304; 
		public const Nettention.Proud.RmiID Req_Infinity_RankPage = (Nettention.Proud.RmiID)26305; 
		public const Nettention.Proud.RmiID Req_EnterSingleGame_Infinity = (Nettention.Proud.RmiID)26306; 
		public const Nettention.Proud.RmiID Req_Infinity_UseFairySkill = (Nettention.Proud.RmiID)26307; 
		public const Nettention.Proud.RmiID Req_GuildReName = (Nettention.Proud.RmiID)26308; 
		public const Nettention.Proud.RmiID Req_UseEmotion = (Nettention.Proud.RmiID)26309; 
		public const Nettention.Proud.RmiID Req_SyncArena = (Nettention.Proud.RmiID)26310; 
		public const Nettention.Proud.RmiID Req_UseItem_Ether = (Nettention.Proud.RmiID)26311; 
		public const Nettention.Proud.RmiID Req_ContentNavigationInfo = (Nettention.Proud.RmiID)26312; 
		public const Nettention.Proud.RmiID Req_Receive_ContentNavigation = (Nettention.Proud.RmiID)26313; 
		/// <summary>
		/// 26314 and 26315 are the last Sync_ values in the table. No Sync_ name appears above
		/// 26315.
		/// </summary>
		public const Nettention.Proud.RmiID Sync_StochasticSkillStart = (Nettention.Proud.RmiID)26314; 
		public const Nettention.Proud.RmiID Sync_StochasticSkillAttackList = (Nettention.Proud.RmiID)26315; 
		public const Nettention.Proud.RmiID Req_MapTeleport = (Nettention.Proud.RmiID)26316; 
		public const Nettention.Proud.RmiID Req_UseItem_ResetSkillLevel = (Nettention.Proud.RmiID)26317; 
		/// <summary>
		/// The Observer requests are 26318 and 26319.
		/// </summary>
		public const Nettention.Proud.RmiID Req_Observer_GameRoomList = (Nettention.Proud.RmiID)26318; 
		public const Nettention.Proud.RmiID Req_Observer_EnterZone = (Nettention.Proud.RmiID)26319; 
		public const Nettention.Proud.RmiID Req_GetPParamVersion = (Nettention.Proud.RmiID)26320; 
		public const Nettention.Proud.RmiID Req_Unity_SkipPacketRecvTime = (Nettention.Proud.RmiID)26321; 
		public const Nettention.Proud.RmiID Req_MatchingRecruitInviteHero = (Nettention.Proud.RmiID)26322; 
		public const Nettention.Proud.RmiID Req_ExchangedPlusItem = (Nettention.Proud.RmiID)26323; 
		public const Nettention.Proud.RmiID Req_QuickClearSingleGame_Infinity = (Nettention.Proud.RmiID)26324; 
		/// <summary>
		/// The channel requests are 26325 and 26326, and the duel invite pair follows at 26327 and
		/// 26328.
		/// </summary>
		public const Nettention.Proud.RmiID Req_ChannelMove = (Nettention.Proud.RmiID)26325; 
		public const Nettention.Proud.RmiID Req_ChannelInfo = (Nettention.Proud.RmiID)26326; 
		public const Nettention.Proud.RmiID Req_HeroDuelInvite = (Nettention.Proud.RmiID)26327; 
		public const Nettention.Proud.RmiID Req_HeroDuelInviteAccept = (Nettention.Proud.RmiID)26328; 
		public const Nettention.Proud.RmiID Req_GetAllianceMoveEvent = (Nettention.Proud.RmiID)26329; 
		public const Nettention.Proud.RmiID Req_AllianceMove = (Nettention.Proud.RmiID)26330; 
		public const Nettention.Proud.RmiID Req_GetEventProbControlInfo = (Nettention.Proud.RmiID)26331; 
		public const Nettention.Proud.RmiID Req_ChangeSecondClass = (Nettention.Proud.RmiID)26332; 
		/// <summary>
		/// The PassiveCard requests are the five values 26333 through 26337, at indices 332 to 336.
		/// </summary>
		public const Nettention.Proud.RmiID Req_PassiveCardInfo = (Nettention.Proud.RmiID)26333; 
		public const Nettention.Proud.RmiID Req_PassiveCardActivation = (Nettention.Proud.RmiID)26334; 
		public const Nettention.Proud.RmiID Req_PassiveCardEnchant = (Nettention.Proud.RmiID)26335; 
		public const Nettention.Proud.RmiID Req_PassiveCardReset = (Nettention.Proud.RmiID)26336; 
		public const Nettention.Proud.RmiID Req_PassiveCardChange = (Nettention.Proud.RmiID)26337; 
		/// <summary>
		/// The Beyond requests span 26338 to 26340. Req_EndRestoreBeyondExpAdvertise ties into them
		/// from the Advertise run, at 26385.
		/// </summary>
		public const Nettention.Proud.RmiID Req_RestoreBeyondExpList = (Nettention.Proud.RmiID)26338; 
		public const Nettention.Proud.RmiID Req_RestoreBeyondExp = (Nettention.Proud.RmiID)26339; 
		public const Nettention.Proud.RmiID Req_Beyond_Level_RankPage = (Nettention.Proud.RmiID)26340; 
		public const Nettention.Proud.RmiID Req_SafeEscapeHero = (Nettention.Proud.RmiID)26341; 
		public const Nettention.Proud.RmiID Req_GuildWarRankDatas = (Nettention.Proud.RmiID)26342; 
		public const Nettention.Proud.RmiID Req_WarMVPDatas = (Nettention.Proud.RmiID)26343; 
		public const Nettention.Proud.RmiID Req_DragonBlood_Synthesis = (Nettention.Proud.RmiID)26344; 
		public const Nettention.Proud.RmiID Req_GuildTributeInfo = (Nettention.Proud.RmiID)26345; 
		public const Nettention.Proud.RmiID Req_GuildTributeDonationPoint = (Nettention.Proud.RmiID)26346; 
		public const Nettention.Proud.RmiID Req_GuildRaidDungeonInfo = (Nettention.Proud.RmiID)26347; 
		public const Nettention.Proud.RmiID Req_GuildRaidDungeonOpen = (Nettention.Proud.RmiID)26348; 
		public const Nettention.Proud.RmiID Req_GuildRaidDungeonEnterEnableCheck = (Nettention.Proud.RmiID)26349; 
		/// <summary>
		/// The exchange-named requests are spread over 26285, 26323, 26350 and 26353.
		/// Req_CollectionInfo and Req_ApplyCollection sit between the last two, at 26351 and 26352.
		/// </summary>
		public const Nettention.Proud.RmiID Req_ExtraExchangedItem = (Nettention.Proud.RmiID)26350; 
		public const Nettention.Proud.RmiID Req_CollectionInfo = (Nettention.Proud.RmiID)26351; 
		public const Nettention.Proud.RmiID Req_ApplyCollection = (Nettention.Proud.RmiID)26352; 
		public const Nettention.Proud.RmiID Req_ExtraExchangePurchaseInfo = (Nettention.Proud.RmiID)26353; 
		public const Nettention.Proud.RmiID Req_QuickClearQuest = (Nettention.Proud.RmiID)26354; 
		/// <summary>
		/// The OutlawField requests run 26355 through 26361, with the Outlaw shop pair at 26359 and
		/// 26360 inside the run.
		/// </summary>
		public const Nettention.Proud.RmiID Req_OutlawField_Latest_Exchange_Point = (Nettention.Proud.RmiID)26355; 
		public const Nettention.Proud.RmiID Req_OutlawField_Time = (Nettention.Proud.RmiID)26356; 
		public const Nettention.Proud.RmiID Req_OutlawField_StayRemainTime = (Nettention.Proud.RmiID)26357; 
		public const Nettention.Proud.RmiID Req_OutlawField_OutlawPoint = (Nettention.Proud.RmiID)26358; 
		public const Nettention.Proud.RmiID Req_GetShopGoodsListOutlaw = (Nettention.Proud.RmiID)26359; 
		public const Nettention.Proud.RmiID Req_PurchasShopGoodsOutlaw = (Nettention.Proud.RmiID)26360; 
		public const Nettention.Proud.RmiID Req_OutlawField_Point_Exchanged_Item_Info = (Nettention.Proud.RmiID)26361; 
		/// <summary>
		/// The eight Talisman requests run 26362 through 26369, at indices 361 to 368.
		/// </summary>
		public const Nettention.Proud.RmiID Req_TalismanListInStorage = (Nettention.Proud.RmiID)26362; 
		public const Nettention.Proud.RmiID Req_TalismanMoveItem = (Nettention.Proud.RmiID)26363; 
		public const Nettention.Proud.RmiID Req_TalismanEnchant = (Nettention.Proud.RmiID)26364; 
		public const Nettention.Proud.RmiID Req_TalismanSuccession = (Nettention.Proud.RmiID)26365; 
		public const Nettention.Proud.RmiID Req_TalismanDecompose = (Nettention.Proud.RmiID)26366; 
		public const Nettention.Proud.RmiID Req_TalismanSell = (Nettention.Proud.RmiID)26367; 
		public const Nettention.Proud.RmiID Req_TalismanExtendStorage = (Nettention.Proud.RmiID)26368; 
		public const Nettention.Proud.RmiID Req_TalismanLock = (Nettention.Proud.RmiID)26369; 
		public const Nettention.Proud.RmiID Req_GetEventPurchaseGoodsCumulate = (Nettention.Proud.RmiID)26370; 
		/// <summary>
		/// The guild quest requests are the five values 26371 through 26375.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GuildQuestList = (Nettention.Proud.RmiID)26371; 
		public const Nettention.Proud.RmiID Req_GuildQuestRegist = (Nettention.Proud.RmiID)26372; 
		public const Nettention.Proud.RmiID Req_GuildQuestRetrieve = (Nettention.Proud.RmiID)26373; 
		public const Nettention.Proud.RmiID Req_GuildQuestCancel = (Nettention.Proud.RmiID)26374; 
		public const Nettention.Proud.RmiID Req_GuildQuestPointDistributeChange = (Nettention.Proud.RmiID)26375; 
		/// <summary>
		/// The jumping event pair is 26376 and 26377, and the guild active enchant pair follows at
		/// 26378 and 26379.
		/// </summary>
		public const Nettention.Proud.RmiID Req_JumpingEvent = (Nettention.Proud.RmiID)26376; 
		public const Nettention.Proud.RmiID Req_GetEventJumpingInfo = (Nettention.Proud.RmiID)26377; 
		public const Nettention.Proud.RmiID Req_GuildActiveEnchantDatas = (Nettention.Proud.RmiID)26378; 
		public const Nettention.Proud.RmiID Req_GuildActiveEnchant = (Nettention.Proud.RmiID)26379; 
		public const Nettention.Proud.RmiID Req_GrowthItem = (Nettention.Proud.RmiID)26380; 
		/// <summary>
		/// The Advertise requests run 26381 through 26386, at indices 380 to 385.
		/// </summary>
		public const Nettention.Proud.RmiID Req_GetAdvertiseInfo = (Nettention.Proud.RmiID)26381; 
		public const Nettention.Proud.RmiID Req_GetAdvertiseChoiceInfo = (Nettention.Proud.RmiID)26382; 
		public const Nettention.Proud.RmiID Req_StartAdvertise = (Nettention.Proud.RmiID)26383; 
		public const Nettention.Proud.RmiID Req_EndAdvertise = (Nettention.Proud.RmiID)26384; 
		public const Nettention.Proud.RmiID Req_EndRestoreBeyondExpAdvertise = (Nettention.Proud.RmiID)26385; 
		public const Nettention.Proud.RmiID Req_AdvertiseSkipData = (Nettention.Proud.RmiID)26386; 
		/// <summary>
		/// The random option change pair is 26387 and 26388.
		/// </summary>
		public const Nettention.Proud.RmiID Req_ItemRandomOptionAllChange = (Nettention.Proud.RmiID)26387; 
		public const Nettention.Proud.RmiID Req_ItemRandomOptionSelectChange = (Nettention.Proud.RmiID)26388; 
		public const Nettention.Proud.RmiID Req_BPBonusAbilityIndex = (Nettention.Proud.RmiID)26389; 
		public const Nettention.Proud.RmiID Req_GetViewRankReward = (Nettention.Proud.RmiID)26390; 
		/// <summary>
		/// The ranker buff requests take 26391 through 26393. The view-rank requests are elsewhere,
		/// at 26257 and 26390.
		/// </summary>
		public const Nettention.Proud.RmiID Req_RankerBuffList = (Nettention.Proud.RmiID)26391; 
		public const Nettention.Proud.RmiID Req_GetAllActiveRankerBuff = (Nettention.Proud.RmiID)26392; 
		public const Nettention.Proud.RmiID Req_DeployRankerBuff = (Nettention.Proud.RmiID)26393; 
		public const Nettention.Proud.RmiID Req_JewelleryBoxData = (Nettention.Proud.RmiID)26394; 
		public const Nettention.Proud.RmiID Req_JewelleryInsertBox = (Nettention.Proud.RmiID)26395; 
		public const Nettention.Proud.RmiID Req_JewelleryExtractBox = (Nettention.Proud.RmiID)26396; 
		public const Nettention.Proud.RmiID Req_JewelleryBoxSizeUp = (Nettention.Proud.RmiID)26397; 
		/// <summary>
		/// 26398 is the highest value, index 397 of RmiIDList. A new call would take 26399 and must
		/// also be appended to the array, or the constant will exist without appearing in the list.
		/// </summary>
		public const Nettention.Proud.RmiID Req_Confirmed_Enchant_Jewel = (Nettention.Proud.RmiID)26398; 

		/// <summary>
		/// The array holds all 398 constants in declaration order, so its length is 398 and index i
		/// holds 26001 + i. For example, Req_EnterGame (26013) is at index 12. Because it is a
		/// static field rather than a const, its values are read at run time from this assembly.
		/// Adding a constant without listing it here leaves the array short of that ID.
		/// </summary>
		public static Nettention.Proud.RmiID[] RmiIDList = new Nettention.Proud.RmiID[] {
			Req_CH_PayRoleInfo, Req_CH_Use_Item_Coupon, Req_CH_EventCouponInfo, Req_QuestList, Req_QuestStart, Req_QuestComplete, Req_QuestGiveUp, Req_QuestMoveZone, Req_QuestReturnZone, Req_Gimmick, Req_QuestNPCTalk, 
			Req_QuestTutorial, Req_EnterGame, Req_LeaveZone, Send_LoadCompleted, Sync_HeroSkillFinishData, Sync_HeroSkillAttackList, Sync_HeroSkillAttackList_Single, Sync_MobSkillAttackList_Single, Req_CostDatas, 
			Req_ItemListInInventory, Req_GetPartyInfo, Req_GetAchievementList, Req_GetFriendInfo, Req_DungeonClearInfos, Req_RideList, Cheat_ReqCheatCommand, Req_EquipItem, Req_UnEquipItem, Req_ChangeItemQuickSlot, 
			Req_SellItem_Stackable, Req_MultiSellItem, Req_DecomposeItem, Req_EnchantItem, Req_BreakItemlimit, Req_PromotionItem, Req_IdentifyItem, Req_LockItemsInInventory, Req_MakeUniqueItem, Req_ChangeUniqueItemOption, 
			Req_EnchantPlusItem, Req_ItemListInWarehouse, Req_MoveItem, Req_MoveItem_Stackable, Req_AccountMoveItem, Req_AccountMoveItem_Stackable, Req_ExtandItemStorage, Req_EnterSingleGame, Send_StartSingleGame, Req_FinishSingleGame, 
			Req_ClearSingleGame, Req_GiveUpSingleGame, Req_QuickClearSingleGame, Req_ResetSingleGameLimitStartCount, Req_DungeonRecodInfo, Send_MonListSingleGame, Send_RemoveDamageImmuneTrigger_Single, Req_EquipRide, Req_UnEquipRide, Req_LoadRide, 
			Req_UnLoadRide, Req_ActiveRide, Req_EvolutionRide, Req_EnchantRide, Req_GradeUpRideEssence, Req_GradeUpRideElement, Req_GetAchievementReward, Req_UseItem, Req_ChangeSkillQuickSlot, Req_SkillLevelUp, 
			Req_ResetSkillLevel, Req_UpdateChargedCosts, Req_InviteToParty, Req_JoinToParty, Req_RefuseToParty, Req_AcceptToParty, Req_LeaveFromParty, Req_TurnOverPartyOwner, Req_ExpelFromParty, Req_GetRecommendPartyHero, 
			Req_FindPartyHeroByName, Req_GetRecommendParty, Req_GetRecommendPartyByComment, Req_PartySetting, Req_GetHeroTitleList, Req_SelectTitle, Req_GetRecommendFriendInfo, Req_SendFriendRequest, Req_AcceptFriendRequest, Req_DeclineFriendRequest, 
			Req_DeleteFriend, Req_ClearIsNewFromFriend, Req_SendFriendPoint, Req_SendAllFriendPoint, Req_FindFriendByName, Req_ReceiveFriendPoint, Req_ReceiveAllFriendPoint, Req_ChallengeDungeonClearInfo, Req_MoveHeroPortal, Req_SetPassiveSkills, 
			Req_ResetPassiveSkills, Req_PassiveSkillLevelUp, Req_PurchasePassiveSkillPoint, Req_UseItem_MagicStone, Req_CityFlightStart, Send_CityFlightFinished, Req_GetShopGoodsList, Req_PurchasShopGoods, Req_PurchasShopGoods_Cash, Req_GetShopMissionList, 
			Req_ShopMissionAttend, Req_GetShopGoodsListByIndex, Req_Occupy_Role_Select, Req_Occupy_Leader_Change, Req_Occupy_Leader_Require, Req_Occupy_Leader_Require_Ans, Req_Occupy_Order, Req_Obj_Handling_Action, Req_Occupy_PlayPoint, Req_Occupy_BombAttack, 
			Req_OpenedEvents, Req_UseItem_QuickSlot, Req_MoveZone, Send_ZoneLoadingStart, Send_ZoneLoadingEnd, Req_GetMailList, Req_ReceiveMail, Req_ReceiveMail_All, Req_GetServerMailList, Req_ReceiveServerMail, 
			Req_ReceiveServerMail_All, Req_RevivalHero, Sync_C2S_CompleteRevivalHero, Req_AllianceInfo, Req_GetAllianceRankDataList, Req_GetMyAllianceRankData, Req_WingList, Req_EnchantWing, Req_PromotionWing, Req_EquipWing, 
			Req_UnEquipWing, Req_GetTimeSlotDatas, Req_SetItemInTimeSlot, Req_OpenTimeSlot, Req_ExtandTimeSlot, Req_GetCostumeList, Req_ActiveCostume, Req_EnchantCostume, Req_EquipCostume, Req_UnEquipCostume, 
			Req_BlockedHeroes, Req_BlockHero, Sync_OptionFlags, Req_GetConnectDatas, Send_Invisible_Start, Send_Invisible_End, Req_GetFairyList, Req_ActiveFairy, Req_EquipFairy, Req_UnEquipFairy, 
			Req_FeedFairy, Req_EnchantFairy, Req_EvolutionFairy, Req_AgentDatas, Req_StartAgent, Req_RewardAgent, Req_BossEvents, Req_SuccessionItem, Req_SuccessionExtraItem, Send_ReConnectionRequest, 
			Send_ReqInfoOfDynamicChannelZones, Sync_HeroSyncData_Prepare, Sync_HeroSyncData_MoveStart, Sync_HeroSyncData_Move, Sync_HeroSyncData_MoveStop, Sync_HeroSyncData_JumpStart, Sync_HeroSyncData_JumpStop, Sync_HeroSyncData_ApproachStart, Sync_HeroSyncData_ApproachConvertDash, Sync_HeroSyncData_ApproachStop, 
			Sync_HeroSyncData_ChangedStance_BattleToNormal, Sync_HeroSyncData_SpecialMoveStart, Sync_HeroSyncData_SpecialMoveStop, Sync_HeroSyncData_SpecialMoveStopAndMove, Sync_HeroSyncData_InteractionResearch, Sync_HeroSyncData_InteractionDestroy, Sync_HeroSyncData_InteractionMount, Sync_HeroSyncData_InteractionFinish, Req_Megaphone, Req_RaidBossMyHeroDamage, 
			Req_RemoteHeroInfo, Sync_HeroSkillStartData_Full, Sync_HeroSkillStartData_AniIndex, Sync_HeroSkillStartData_Direction, Sync_HeroSkillStartData_StackCnt, Sync_HeroSkillStartData_AniIndex_Direction, Sync_HeroSkillStartData_AniIndex_StackCnt, Sync_HeroSkillStartData_Direction_StackCnt, Sync_HeroSkillStartData_Simple, Send_ReqOtherCharacterLocationInfo, 
			Req_GetMyGuildInfo, Req_GetRecommendGuildList, Req_SearchGuild, Req_GetMyGuildMemberList, Req_GetMyGuildApplicantList, Req_CreateGuild, Req_JoinToGuild, Req_CancelGuildApply, Req_AcceptGuildApplication, Req_DeclineGuildApplication, 
			Req_AllDeclineGuildApplication, Req_LeaveGuild, Req_ExpelGuildMember, Req_DisbandGuild, Req_ChangeGuildNotice, Req_ChangeGuildInfomation, Req_TurnOverGuildMaster, Req_ChangeGuildAdmin, Req_GetMyGuildNewsList, Req_GetActivedGuildSkill, 
			Req_ActiveGuildSkill, Req_GetMyGuildDonateInfo, Req_DonateGuild, Req_LevelUpGuild, Req_ChangeGuildEmblem, Req_GetEventMissionInfo, Req_GetEventMissionReward, Req_GetEventHotTimeBuffInfo, Req_GetEventOfflineReward, Req_ReceiveEventOfflineReward, 
			Req_UseChangeCustomizingItem, Req_GetEventAttendInfos, Req_ReceiveEventAttendReward, Req_GetEventConnectedTimeInfo, Req_ReceiveConnectedTimeReward, Send_Ping, Req_DeathMatch_MyInfo, Req_DeathMatch_RankPage, Req_DeathMatch_SearchStep, Req_TOC_MyInfo, 
			Req_TOC_RankPage, Cheat_ReqChangeStats, Req_ClosiongContentsDatas, Req_GetAchievementList_OneDay, Req_MatchingGroup_Create, Req_MatchingGroup_Create_Inquire, Req_Matching_Cancel, Req_MatchedGame_Start_Accept, Req_MatchingRoomList, Req_MatchingGroup_Info, 
			Req_AllMatching_Cancel, Req_GetRemainTimeFromDailyResetTime, Req_CheckShopMissionRewardable, Req_MatchingRule, Req_TimeKey, Req_UnPaidRankRewards, Req_GetViewRankDatas, Req_Guild_Occupy_Info, Req_Guild_Occupy_MyRank, Req_Guild_Occupy_RankPage, 
			Req_GetSaveChatList, Send_Save_SaveChat, Req_Guild_ContentsInfo, Req_Apply_Guild_Contents, Req_EscapeEmergency, Req_GuildWar_MatchCount, Req_GuildWar_Enter, Req_GuildRankDatas, Req_GuildRankBattlePowerData, Req_GetEventShopInfo, 
			Req_PurchasEventShopGoods, Req_HollOfHeros, Req_ReceiveAwakenReward, Req_UseAwakenBonusExp, Req_GuildRaidInfo, Req_EscapeGuildTerritory, Req_UsurpTheGuildMaster, Req_GetEventSpecial, Req_AttendEventSpecial, Req_ReserveGuildTerritoryEnter, 
			Req_UseChangeHeroNameItem, Req_GetSpellPatterns, Req_LockSpellPattern, Req_TurnSpellPatterns, Req_ExchangedPieceItem, Req_GuildRaidBossInfo, Req_ForceSpawnGuildRaidBoss, Req_Jewel_Socket_Open, Req_Jewel_Insert_Socket, Req_Jewel_Item_extract, 
			Req_Enchant_Jewel, Req_Jewel_Synthesis, Req_GreatBattle_Board, Req_GreatBattle_Result, Send_GiveUpEliteDungeon, Send_GiveUpEventDungeon, Req_GetRankPerModeWinCountList, Req_Occupy_Board, Req_CollaboEvents, Req_DisplayItemInfo, 
			Req_ChangeDisplayItem, Req_SubHeroDatas, Req_RevivalSubHero, Req_InfinityDungeonInfo, Req_Infinity_RankPage, Req_EnterSingleGame_Infinity, Req_Infinity_UseFairySkill, Req_GuildReName, Req_UseEmotion, Req_SyncArena, 
			Req_UseItem_Ether, Req_ContentNavigationInfo, Req_Receive_ContentNavigation, Sync_StochasticSkillStart, Sync_StochasticSkillAttackList, Req_MapTeleport, Req_UseItem_ResetSkillLevel, Req_Observer_GameRoomList, Req_Observer_EnterZone, Req_GetPParamVersion, 
			Req_Unity_SkipPacketRecvTime, Req_MatchingRecruitInviteHero, Req_ExchangedPlusItem, Req_QuickClearSingleGame_Infinity, Req_ChannelMove, Req_ChannelInfo, Req_HeroDuelInvite, Req_HeroDuelInviteAccept, Req_GetAllianceMoveEvent, Req_AllianceMove, 
			Req_GetEventProbControlInfo, Req_ChangeSecondClass, Req_PassiveCardInfo, Req_PassiveCardActivation, Req_PassiveCardEnchant, Req_PassiveCardReset, Req_PassiveCardChange, Req_RestoreBeyondExpList, Req_RestoreBeyondExp, Req_Beyond_Level_RankPage, 
			Req_SafeEscapeHero, Req_GuildWarRankDatas, Req_WarMVPDatas, Req_DragonBlood_Synthesis, Req_GuildTributeInfo, Req_GuildTributeDonationPoint, Req_GuildRaidDungeonInfo, Req_GuildRaidDungeonOpen, Req_GuildRaidDungeonEnterEnableCheck, Req_ExtraExchangedItem, 
			Req_CollectionInfo, Req_ApplyCollection, Req_ExtraExchangePurchaseInfo, Req_QuickClearQuest, Req_OutlawField_Latest_Exchange_Point, Req_OutlawField_Time, Req_OutlawField_StayRemainTime, Req_OutlawField_OutlawPoint, Req_GetShopGoodsListOutlaw, Req_PurchasShopGoodsOutlaw, 
			Req_OutlawField_Point_Exchanged_Item_Info, Req_TalismanListInStorage, Req_TalismanMoveItem, Req_TalismanEnchant, Req_TalismanSuccession, Req_TalismanDecompose, Req_TalismanSell, Req_TalismanExtendStorage, Req_TalismanLock, Req_GetEventPurchaseGoodsCumulate, 
			Req_GuildQuestList, Req_GuildQuestRegist, Req_GuildQuestRetrieve, Req_GuildQuestCancel, Req_GuildQuestPointDistributeChange, Req_JumpingEvent, Req_GetEventJumpingInfo, Req_GuildActiveEnchantDatas, Req_GuildActiveEnchant, Req_GrowthItem, 
			Req_GetAdvertiseInfo, Req_GetAdvertiseChoiceInfo, Req_StartAdvertise, Req_EndAdvertise, Req_EndRestoreBeyondExpAdvertise, Req_AdvertiseSkipData, Req_ItemRandomOptionAllChange, Req_ItemRandomOptionSelectChange, Req_BPBonusAbilityIndex, Req_GetViewRankReward, 
			Req_RankerBuffList, Req_GetAllActiveRankerBuff, Req_DeployRankerBuff, Req_JewelleryBoxData, Req_JewelleryInsertBox, Req_JewelleryExtractBox, Req_JewelleryBoxSizeUp, Req_Confirmed_Enchant_Jewel		};
		#endregion
	}
}
