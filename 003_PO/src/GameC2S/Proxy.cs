/*
 * Builds and sends client-to-server remote calls through the Proud networking library's RmiProxy
 * base class. Each send method creates a new Message and copies the core's simple-packet-mode flag
 * onto it. It then writes the call's RmiID from Common, appends any arguments with Marshaler in
 * parameter order, and passes the message, the targets, the caller's RmiContext and the same RmiID
 * to RmiSend, returning its bool. A single-host overload wraps its target in a one-element array;
 * an array overload hands the caller's list straight to RmiSend. The only field these methods read
 * directly is the inherited core, and no message object outlives a call. The partial class ends
 * with a long run of public string constants named after remote calls.
 */
using System;
using Nettention.Proud;
using UnityEngine;

namespace GameC2S
{
public partial class Proxy : RmiProxy
{
	// Req_CH_PayRoleInfo
	public const string RmiName_Req_CH_PayRoleInfo = "";
	/// <summary>
	/// Sends a call with no arguments, so the body holds only the RmiID and the receiver recognises
	/// this request by that ID alone. The bool is RmiSend's own result, returned unchanged. The
	/// method makes no check of remote or rmiContext before handing them on, so any handling of a
	/// bad host ID or context happens inside RmiSend.
	/// </summary>
	public bool Req_CH_PayRoleInfo( HostID remote, RmiContext rmiContext)
	{
		// A new Message for every call means the buffer holds nothing from an earlier send when
		// the RmiID is written as its first field.
		Message __msg = new Message();
		// The packet mode is set before the first Write, so the ID and any arguments are all
		// encoded under the mode the core reports at the moment of the call, not a mode chosen
		// later.
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		// The ID comes from Common, so sender and receiver draw on one shared numbering. The same
		// constant is passed to RmiSend again on the return line, so both uses must name the same
		// entry.
		RmiID __rmiID = Common.Req_CH_PayRoleInfo;
		// The RmiID is the first field written in every method here, so a handler must read it
		// before any arguments. Writing an argument ahead of it would make the receiver take
		// argument bytes for the ID.
		__msg.Write(__rmiID);
		// Wrapping the one host in a one-element array lets the single-target form reuse RmiSend's
		// array signature, the same path the multicast overload takes.
		HostID[] __sendTo = new HostID[1] {remote};
		// RmiSend receives the filled message together with the RmiID; whatever bool it returns is
		// exactly what the caller of Req_CH_PayRoleInfo sees.
		return RmiSend( __sendTo, rmiContext, __msg, "", Common.Req_CH_PayRoleInfo);
	}
	/// <summary>
	/// Multicast form of the same ID-only request. Because remotes is passed through as given, its
	/// length and contents decide which hosts are targeted, and no copy of the array is made in
	/// this method.
	/// </summary>
	public bool Req_CH_PayRoleInfo( HostID[] remotes, RmiContext rmiContext)
	{
		Message __msg = new Message();
		// Same packet-mode step as the single-host form, done before the ID is written for the
		// same reason.
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __rmiID = Common.Req_CH_PayRoleInfo;
		__msg.Write(__rmiID);
		// Unlike the single-host overload, no array is built here; the caller's remotes array
		// reaches RmiSend directly.
		return RmiSend( remotes, rmiContext, __msg, "", Common.Req_CH_PayRoleInfo);
	}

	// Req_CH_Use_Item_Coupon
	public const string RmiName_Req_CH_Use_Item_Coupon = "";
	/// <summary>
	/// Sends one argument, CouponCode, after the ID. For a code such as ABC-123 the body is the
	/// RmiID followed by that string in Marshaler's string encoding. The receiver reads the ID,
	/// then one string, and gets ABC-123 back only if it unmarshals a string at that position.
	/// </summary>
	public bool Req_CH_Use_Item_Coupon( HostID remote, RmiContext rmiContext, string CouponCode)
	{
		// Fresh message again, so the coupon string is the only payload after the ID.
		Message __msg = new Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __rmiID = Common.Req_CH_Use_Item_Coupon;
		// The ID goes in before the coupon, which fixes the layout the server side has to parse:
		// ID first, string second.
		__msg.Write(__rmiID);
		// Marshaler picks the overload that matches CouponCode's declared type, string. No length
		// or format check on the code happens before it is written.
		Marshaler.Write(__msg, CouponCode);
		// One-element array built only after the body is complete, so the message passed on
		// already holds both fields.
		HostID[] __sendTo = new HostID[1] {remote};
		// The return value is RmiSend's result for this single target.
		return RmiSend( __sendTo, rmiContext, __msg, "", Common.Req_CH_Use_Item_Coupon);
	}
	/// <summary>
	/// Multicast form: one RmiSend call delivers the same ID-plus-coupon body to every host in
	/// remotes, so each target receives an identical string.
	/// </summary>
	public bool Req_CH_Use_Item_Coupon( HostID[] remotes, RmiContext rmiContext, string CouponCode)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __rmiID = Common.Req_CH_Use_Item_Coupon;
		__msg.Write(__rmiID);
		// Written exactly as in the single-host overload, so the body layout cannot reveal which
		// overload produced the message.
		Marshaler.Write(__msg, CouponCode);
		// The caller's remotes array is forwarded as is.
		return RmiSend( remotes, rmiContext, __msg, "", Common.Req_CH_Use_Item_Coupon);
	}

	// Req_CH_EventCouponInfo
	public const string RmiName_Req_CH_EventCouponInfo = "";
	/// <summary>
	/// Another argument-free request; apart from the Common.Req_CH_EventCouponInfo ID, it is built
	/// step for step like Req_CH_PayRoleInfo. A change to how the message is prepared there should
	/// be carried over here to keep the two calls consistent on the wire.
	/// </summary>
	public bool Req_CH_EventCouponInfo( HostID remote, RmiContext rmiContext)
	{
		Message __msg = new Message();
		// Packet mode copied before writing, as in every send method in this class.
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __rmiID = Common.Req_CH_EventCouponInfo;
		// With no arguments following, the ID is the entire body.
		__msg.Write(__rmiID);
		HostID[] __sendTo = new HostID[1] {remote};
		// The one-element array built on the previous line is what RmiSend receives as its target
		// list.
		return RmiSend( __sendTo, rmiContext, __msg, "", Common.Req_CH_EventCouponInfo);
	}
	/// <summary>
	/// Array form of the event-coupon request; the body is the same lone RmiID, sent to each host
	/// in remotes.
	/// </summary>
	public bool Req_CH_EventCouponInfo( HostID[] remotes, RmiContext rmiContext)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __rmiID = Common.Req_CH_EventCouponInfo;
		__msg.Write(__rmiID);
		// remotes goes straight to RmiSend with no wrapping.
		return RmiSend( remotes, rmiContext, __msg, "", Common.Req_CH_EventCouponInfo);
	}

	// Req_QuestList
	public const string RmiName_Req_QuestList = "";
	/// <summary>
	/// Argument-free request whose body is only Common.Req_QuestList, so the server side has
	/// nothing to unmarshal after the ID.
	/// </summary>
	public bool Req_QuestList( HostID remote, RmiContext rmiContext)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __rmiID = Common.Req_QuestList;
		// ID written as the sole field of the body.
		__msg.Write(__rmiID);
		HostID[] __sendTo = new HostID[1] {remote};
		// RmiSend receives the ID twice over: inside the message body and as its last argument.
		return RmiSend( __sendTo, rmiContext, __msg, "", Common.Req_QuestList);
	}
	/// <summary>
	/// Multicast counterpart; every host in remotes is sent the same ID-only message in a single
	/// RmiSend call.
	/// </summary>
	public bool Req_QuestList( HostID[] remotes, RmiContext rmiContext)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __rmiID = Common.Req_QuestList;
		__msg.Write(__rmiID);
		// The return value reflects the send to the whole array at once, not one result per host.
		return RmiSend( remotes, rmiContext, __msg, "", Common.Req_QuestList);
	}

	// Req_QuestStart
	public const string RmiName_Req_QuestStart = "";
	/// <summary>
	/// Sends two arguments after the ID: category through Marshaler's byte overload, then tableID
	/// through its Int32 overload. With category 2 and tableID 1001 the body is the RmiID, then 2,
	/// then 1001. The receiver must read the byte before the Int32; swapping the two Write calls
	/// would shift every field it reads.
	/// </summary>
	public bool Req_QuestStart( HostID remote, RmiContext rmiContext, byte category, Int32 tableID)
	{
		Message __msg = new Message();
		// Mode set first so all three fields share one encoding.
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __rmiID = Common.Req_QuestStart;
		// ID first, as everywhere here, so a handler can choose how to parse the rest from it.
		__msg.Write(__rmiID);
		// category's byte type limits it to 0 through 255. A caller narrowing a wider integer with
		// an unchecked cast keeps only the low eight bits, so 258 arrives as 2.
		Marshaler.Write(__msg, category);
		// tableID is written second. Int32 allows negative values, and nothing here checks its
		// range before sending.
		Marshaler.Write(__msg, tableID);
		HostID[] __sendTo = new HostID[1] {remote};
		// The body is complete before RmiSend, so both arguments travel with the ID.
		return RmiSend( __sendTo, rmiContext, __msg, "", Common.Req_QuestStart);
	}
	/// <summary>
	/// Multicast form with the same three-field body: ID, category, tableID. Every host in remotes
	/// gets identical values.
	/// </summary>
	public bool Req_QuestStart( HostID[] remotes, RmiContext rmiContext, byte category, Int32 tableID)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __rmiID = Common.Req_QuestStart;
		__msg.Write(__rmiID);
		// Same order as the single-host overload; keeping the two overloads in step is what lets
		// one receiver-side reader handle both.
		Marshaler.Write(__msg, category);
		// The Int32 follows the byte here as well.
		Marshaler.Write(__msg, tableID);
		// The caller's array is forwarded directly.
		return RmiSend( remotes, rmiContext, __msg, "", Common.Req_QuestStart);
	}

	// Req_QuestComplete
	public const string RmiName_Req_QuestComplete = "";
	/// <summary>
	/// Uses the same two-field body as Req_QuestStart, category then tableID, under
	/// Common.Req_QuestComplete. Only the leading ID separates completing a quest from starting one
	/// on the wire. For category 2 and tableID 1001 the two requests differ only in their first
	/// field.
	/// </summary>
	public bool Req_QuestComplete( HostID remote, RmiContext rmiContext, byte category, Int32 tableID)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		// The ID must come from Common.Req_QuestComplete here, not the start constant. Otherwise
		// the server would treat the message as a quest start.
		RmiID __rmiID = Common.Req_QuestComplete;
		__msg.Write(__rmiID);
		// category written before tableID, in the same order as the start request.
		Marshaler.Write(__msg, category);
		// Int32 tableID closes the body.
		Marshaler.Write(__msg, tableID);
		// Single target wrapped in an array for RmiSend.
		HostID[] __sendTo = new HostID[1] {remote};
		// Returns RmiSend's bool for the single host.
		return RmiSend( __sendTo, rmiContext, __msg, "", Common.Req_QuestComplete);
	}

	/// <summary>
	/// These name constants are public const string fields, each named RmiName_ plus a remote
	/// call's name. As constants, their values are compiled into every piece of code that uses
	/// them, so changing a value here has no effect on already-built users until they are rebuilt
	/// too.
	/// </summary>
	public const string RmiName_Req_QuestGiveUp = "";
	public const string RmiName_Req_QuestMoveZone = "";
	public const string RmiName_Req_QuestReturnZone = "";
	public const string RmiName_Req_Gimmick = "";
	public const string RmiName_Req_QuestNPCTalk = "";
	public const string RmiName_Req_QuestTutorial = "";
	/// <summary>
	/// Because each name is a compile-time constant string, code comparing call names can use these
	/// fields directly as case labels in a switch statement. It can also use them in attribute
	/// arguments, where non-constant fields are not allowed.
	/// </summary>
	public const string RmiName_Req_EnterGame = "";
	public const string RmiName_Req_LeaveZone = "";
	public const string RmiName_Send_LoadCompleted = "";
	public const string RmiName_Sync_HeroSkillFinishData = "";
	public const string RmiName_Sync_HeroSkillAttackList = "";
	public const string RmiName_Sync_HeroSkillAttackList_Single = "";
	public const string RmiName_Sync_MobSkillAttackList_Single = "";
	public const string RmiName_Req_CostDatas = "";
	public const string RmiName_Req_ItemListInInventory = "";
	public const string RmiName_Req_GetPartyInfo = "";
	public const string RmiName_Req_GetAchievementList = "";
	public const string RmiName_Req_GetFriendInfo = "";
	public const string RmiName_Req_DungeonClearInfos = "";
	public const string RmiName_Req_RideList = "";
	public const string RmiName_Cheat_ReqCheatCommand = "";
	public const string RmiName_Req_EquipItem = "";
	public const string RmiName_Req_UnEquipItem = "";
	public const string RmiName_Req_ChangeItemQuickSlot = "";
	public const string RmiName_Req_SellItem_Stackable = "";
	public const string RmiName_Req_MultiSellItem = "";
	public const string RmiName_Req_DecomposeItem = "";
	public const string RmiName_Req_EnchantItem = "";
	public const string RmiName_Req_BreakItemlimit = "";
	public const string RmiName_Req_PromotionItem = "";
	public const string RmiName_Req_IdentifyItem = "";
	public const string RmiName_Req_LockItemsInInventory = "";
	public const string RmiName_Req_MakeUniqueItem = "";
	public const string RmiName_Req_ChangeUniqueItemOption = "";
	public const string RmiName_Req_EnchantPlusItem = "";
	public const string RmiName_Req_ItemListInWarehouse = "";
	public const string RmiName_Req_MoveItem = "";
	public const string RmiName_Req_MoveItem_Stackable = "";
	public const string RmiName_Req_AccountMoveItem = "";
	public const string RmiName_Req_AccountMoveItem_Stackable = "";
	public const string RmiName_Req_ExtandItemStorage = "";
	/// <summary>
	/// The single-game names below keep the Req_ and Send_ prefixes of their calls, so a search for
	/// a call by its full name finds its constant here.
	/// </summary>
	public const string RmiName_Req_EnterSingleGame = "";
	public const string RmiName_Send_StartSingleGame = "";
	public const string RmiName_Req_FinishSingleGame = "";
	public const string RmiName_Req_ClearSingleGame = "";
	public const string RmiName_Req_GiveUpSingleGame = "";
	public const string RmiName_Req_QuickClearSingleGame = "";
	public const string RmiName_Req_ResetSingleGameLimitStartCount = "";
	public const string RmiName_Req_DungeonRecodInfo = "";
	public const string RmiName_Send_MonListSingleGame = "";
	public const string RmiName_Send_RemoveDamageImmuneTrigger_Single = "";
	public const string RmiName_Req_EquipRide = "";
	public const string RmiName_Req_UnEquipRide = "";
	public const string RmiName_Req_LoadRide = "";
	public const string RmiName_Req_UnLoadRide = "";
	public const string RmiName_Req_ActiveRide = "";
	public const string RmiName_Req_EvolutionRide = "";
	public const string RmiName_Req_EnchantRide = "";
	public const string RmiName_Req_GradeUpRideEssence = "";
	public const string RmiName_Req_GradeUpRideElement = "";
	public const string RmiName_Req_GetAchievementReward = "";
	public const string RmiName_Req_UseItem = "";
	public const string RmiName_Req_ChangeSkillQuickSlot = "";
	public const string RmiName_Req_SkillLevelUp = "";
	public const string RmiName_Req_ResetSkillLevel = "";
	public const string RmiName_Req_UpdateChargedCosts = "";
	public const string RmiName_Req_InviteToParty = "";
	public const string RmiName_Req_JoinToParty = "";
	public const string RmiName_Req_RefuseToParty = "";
	public const string RmiName_Req_AcceptToParty = "";
	public const string RmiName_Req_LeaveFromParty = "";
	public const string RmiName_Req_TurnOverPartyOwner = "";
	public const string RmiName_Req_ExpelFromParty = "";
	public const string RmiName_Req_GetRecommendPartyHero = "";
	public const string RmiName_Req_FindPartyHeroByName = "";
	public const string RmiName_Req_GetRecommendParty = "";
	public const string RmiName_Req_GetRecommendPartyByComment = "";
	public const string RmiName_Req_PartySetting = "";
	public const string RmiName_Req_GetHeroTitleList = "";
	public const string RmiName_Req_SelectTitle = "";
	public const string RmiName_Req_GetRecommendFriendInfo = "";
	public const string RmiName_Req_SendFriendRequest = "";
	public const string RmiName_Req_AcceptFriendRequest = "";
	public const string RmiName_Req_DeclineFriendRequest = "";
	public const string RmiName_Req_DeleteFriend = "";
	public const string RmiName_Req_ClearIsNewFromFriend = "";
	public const string RmiName_Req_SendFriendPoint = "";
	public const string RmiName_Req_SendAllFriendPoint = "";
	public const string RmiName_Req_FindFriendByName = "";
	public const string RmiName_Req_ReceiveFriendPoint = "";
	public const string RmiName_Req_ReceiveAllFriendPoint = "";
	public const string RmiName_Req_ChallengeDungeonClearInfo = "";
	public const string RmiName_Req_MoveHeroPortal = "";
	public const string RmiName_Req_SetPassiveSkills = "";
	public const string RmiName_Req_ResetPassiveSkills = "";
	public const string RmiName_Req_PassiveSkillLevelUp = "";
	public const string RmiName_Req_PurchasePassiveSkillPoint = "";
	public const string RmiName_Req_UseItem_MagicStone = "";
	public const string RmiName_Req_CityFlightStart = "";
	public const string RmiName_Send_CityFlightFinished = "";
	public const string RmiName_Req_GetShopGoodsList = "";
	public const string RmiName_Req_PurchasShopGoods = "";
	public const string RmiName_Req_PurchasShopGoods_Cash = "";
	public const string RmiName_Req_GetShopMissionList = "";
	public const string RmiName_Req_ShopMissionAttend = "";
	public const string RmiName_Req_GetShopGoodsListByIndex = "";
	/// <summary>
	/// The Occupy group mixes Req_Occupy_ names with Req_Obj_Handling_Action; each constant is
	/// independent, and the grouping carries no meaning to the compiler.
	/// </summary>
	public const string RmiName_Req_Occupy_Role_Select = "";
	public const string RmiName_Req_Occupy_Leader_Change = "";
	public const string RmiName_Req_Occupy_Leader_Require = "";
	public const string RmiName_Req_Occupy_Leader_Require_Ans = "";
	public const string RmiName_Req_Occupy_Order = "";
	public const string RmiName_Req_Obj_Handling_Action = "";
	public const string RmiName_Req_Occupy_PlayPoint = "";
	public const string RmiName_Req_Occupy_BombAttack = "";
	public const string RmiName_Req_OpenedEvents = "";
	public const string RmiName_Req_UseItem_QuickSlot = "";
	public const string RmiName_Req_MoveZone = "";
	public const string RmiName_Send_ZoneLoadingStart = "";
	public const string RmiName_Send_ZoneLoadingEnd = "";
	public const string RmiName_Req_GetMailList = "";
	public const string RmiName_Req_ReceiveMail = "";
	public const string RmiName_Req_ReceiveMail_All = "";
	public const string RmiName_Req_GetServerMailList = "";
	public const string RmiName_Req_ReceiveServerMail = "";
	public const string RmiName_Req_ReceiveServerMail_All = "";
	public const string RmiName_Req_RevivalHero = "";
	public const string RmiName_Sync_C2S_CompleteRevivalHero = "";
	public const string RmiName_Req_AllianceInfo = "";
	public const string RmiName_Req_GetAllianceRankDataList = "";
	public const string RmiName_Req_GetMyAllianceRankData = "";
	public const string RmiName_Req_WingList = "";
	public const string RmiName_Req_EnchantWing = "";
	public const string RmiName_Req_PromotionWing = "";
	public const string RmiName_Req_EquipWing = "";
	public const string RmiName_Req_UnEquipWing = "";
	public const string RmiName_Req_GetTimeSlotDatas = "";
	public const string RmiName_Req_SetItemInTimeSlot = "";
	public const string RmiName_Req_OpenTimeSlot = "";
	public const string RmiName_Req_ExtandTimeSlot = "";
	public const string RmiName_Req_GetCostumeList = "";
	public const string RmiName_Req_ActiveCostume = "";
	public const string RmiName_Req_EnchantCostume = "";
	public const string RmiName_Req_EquipCostume = "";
	public const string RmiName_Req_UnEquipCostume = "";
	public const string RmiName_Req_BlockedHeroes = "";
	public const string RmiName_Req_BlockHero = "";
	public const string RmiName_Sync_OptionFlags = "";
	public const string RmiName_Req_GetConnectDatas = "";
	public const string RmiName_Send_Invisible_Start = "";
	public const string RmiName_Send_Invisible_End = "";
	public const string RmiName_Req_GetFairyList = "";
	public const string RmiName_Req_ActiveFairy = "";
	public const string RmiName_Req_EquipFairy = "";
	public const string RmiName_Req_UnEquipFairy = "";
	public const string RmiName_Req_FeedFairy = "";
	public const string RmiName_Req_EnchantFairy = "";
	public const string RmiName_Req_EvolutionFairy = "";
	public const string RmiName_Req_AgentDatas = "";
	public const string RmiName_Req_StartAgent = "";
	public const string RmiName_Req_RewardAgent = "";
	public const string RmiName_Req_BossEvents = "";
	public const string RmiName_Req_SuccessionItem = "";
	public const string RmiName_Req_SuccessionExtraItem = "";
	public const string RmiName_Send_ReConnectionRequest = "";
	public const string RmiName_Send_ReqInfoOfDynamicChannelZones = "";
	/// <summary>
	/// The HeroSyncData constants differ only in their suffixes. Code that finds a constant by name
	/// must therefore match the whole identifier, since several share the same leading text.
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
	public const string RmiName_Req_Megaphone = "";
	public const string RmiName_Req_RaidBossMyHeroDamage = "";
	public const string RmiName_Req_RemoteHeroInfo = "";
	/// <summary>
	/// Eight HeroSkillStartData names follow, one for each suffix form, including Full and Simple.
	/// Each is a separate field, so adding a new suffix form needs its own declaration.
	/// </summary>
	public const string RmiName_Sync_HeroSkillStartData_Full = "";
	public const string RmiName_Sync_HeroSkillStartData_AniIndex = "";
	public const string RmiName_Sync_HeroSkillStartData_Direction = "";
	public const string RmiName_Sync_HeroSkillStartData_StackCnt = "";
	public const string RmiName_Sync_HeroSkillStartData_AniIndex_Direction = "";
	public const string RmiName_Sync_HeroSkillStartData_AniIndex_StackCnt = "";
	public const string RmiName_Sync_HeroSkillStartData_Direction_StackCnt = "";
	public const string RmiName_Sync_HeroSkillStartData_Simple = "";
	public const string RmiName_Send_ReqOtherCharacterLocationInfo = "";
	public const string RmiName_Req_GetMyGuildInfo = "";
	public const string RmiName_Req_GetRecommendGuildList = "";
	public const string RmiName_Req_SearchGuild = "";
	public const string RmiName_Req_GetMyGuildMemberList = "";
	public const string RmiName_Req_GetMyGuildApplicantList = "";
	public const string RmiName_Req_CreateGuild = "";
	public const string RmiName_Req_JoinToGuild = "";
	public const string RmiName_Req_CancelGuildApply = "";
	public const string RmiName_Req_AcceptGuildApplication = "";
	public const string RmiName_Req_DeclineGuildApplication = "";
	public const string RmiName_Req_AllDeclineGuildApplication = "";
	public const string RmiName_Req_LeaveGuild = "";
	public const string RmiName_Req_ExpelGuildMember = "";
	public const string RmiName_Req_DisbandGuild = "";
	public const string RmiName_Req_ChangeGuildNotice = "";
	public const string RmiName_Req_ChangeGuildInfomation = "";
	public const string RmiName_Req_TurnOverGuildMaster = "";
	public const string RmiName_Req_ChangeGuildAdmin = "";
	public const string RmiName_Req_GetMyGuildNewsList = "";
	public const string RmiName_Req_GetActivedGuildSkill = "";
	public const string RmiName_Req_ActiveGuildSkill = "";
	public const string RmiName_Req_GetMyGuildDonateInfo = "";
	public const string RmiName_Req_DonateGuild = "";
	public const string RmiName_Req_LevelUpGuild = "";
	public const string RmiName_Req_ChangeGuildEmblem = "";
	public const string RmiName_Req_GetEventMissionInfo = "";
	public const string RmiName_Req_GetEventMissionReward = "";
	public const string RmiName_Req_GetEventHotTimeBuffInfo = "";
	public const string RmiName_Req_GetEventOfflineReward = "";
	public const string RmiName_Req_ReceiveEventOfflineReward = "";
	public const string RmiName_Req_UseChangeCustomizingItem = "";
	public const string RmiName_Req_GetEventAttendInfos = "";
	public const string RmiName_Req_ReceiveEventAttendReward = "";
	public const string RmiName_Req_GetEventConnectedTimeInfo = "";
	public const string RmiName_Req_ReceiveConnectedTimeReward = "";
	public const string RmiName_Send_Ping = "";
	public const string RmiName_Req_DeathMatch_MyInfo = "";
	public const string RmiName_Req_DeathMatch_RankPage = "";
	public const string RmiName_Req_DeathMatch_SearchStep = "";
	public const string RmiName_Req_TOC_MyInfo = "";
	public const string RmiName_Req_TOC_RankPage = "";
	public const string RmiName_Cheat_ReqChangeStats = "";
	public const string RmiName_Req_ClosiongContentsDatas = "";
	public const string RmiName_Req_GetAchievementList_OneDay = "";
	public const string RmiName_Req_MatchingGroup_Create = "";
	public const string RmiName_Req_MatchingGroup_Create_Inquire = "";
	public const string RmiName_Req_Matching_Cancel = "";
	public const string RmiName_Req_MatchedGame_Start_Accept = "";
	public const string RmiName_Req_MatchingRoomList = "";
	public const string RmiName_Req_MatchingGroup_Info = "";
	public const string RmiName_Req_AllMatching_Cancel = "";
	public const string RmiName_Req_GetRemainTimeFromDailyResetTime = "";
	public const string RmiName_Req_CheckShopMissionRewardable = "";
	public const string RmiName_Req_MatchingRule = "";
	public const string RmiName_Req_TimeKey = "";
	public const string RmiName_Req_UnPaidRankRewards = "";
	public const string RmiName_Req_GetViewRankDatas = "";
	public const string RmiName_Req_Guild_Occupy_Info = "";
	public const string RmiName_Req_Guild_Occupy_MyRank = "";
	public const string RmiName_Req_Guild_Occupy_RankPage = "";
	public const string RmiName_Req_GetSaveChatList = "";
	public const string RmiName_Send_Save_SaveChat = "";
	public const string RmiName_Req_Guild_ContentsInfo = "";
	public const string RmiName_Req_Apply_Guild_Contents = "";
	public const string RmiName_Req_EscapeEmergency = "";
	public const string RmiName_Req_GuildWar_MatchCount = "";
	public const string RmiName_Req_GuildWar_Enter = "";
	public const string RmiName_Req_GuildRankDatas = "";
	public const string RmiName_Req_GuildRankBattlePowerData = "";
	public const string RmiName_Req_GetEventShopInfo = "";
	public const string RmiName_Req_PurchasEventShopGoods = "";
	public const string RmiName_Req_HollOfHeros = "";
	public const string RmiName_Req_ReceiveAwakenReward = "";
	public const string RmiName_Req_UseAwakenBonusExp = "";
	public const string RmiName_Req_GuildRaidInfo = "";
	public const string RmiName_Req_EscapeGuildTerritory = "";
	public const string RmiName_Req_UsurpTheGuildMaster = "";
	public const string RmiName_Req_GetEventSpecial = "";
	public const string RmiName_Req_AttendEventSpecial = "";
	public const string RmiName_Req_ReserveGuildTerritoryEnter = "";
	public const string RmiName_Req_UseChangeHeroNameItem = "";
	public const string RmiName_Req_GetSpellPatterns = "";
	public const string RmiName_Req_LockSpellPattern = "";
	public const string RmiName_Req_TurnSpellPatterns = "";
	public const string RmiName_Req_ExchangedPieceItem = "";
	public const string RmiName_Req_GuildRaidBossInfo = "";
	public const string RmiName_Req_ForceSpawnGuildRaidBoss = "";
	public const string RmiName_Req_Jewel_Socket_Open = "";
	public const string RmiName_Req_Jewel_Insert_Socket = "";
	public const string RmiName_Req_Jewel_Item_extract = "";
	public const string RmiName_Req_Enchant_Jewel = "";
	public const string RmiName_Req_Jewel_Synthesis = "";
	public const string RmiName_Req_GreatBattle_Board = "";
	public const string RmiName_Req_GreatBattle_Result = "";
	public const string RmiName_Send_GiveUpEliteDungeon = "";
	public const string RmiName_Send_GiveUpEventDungeon = "";
	public const string RmiName_Req_GetRankPerModeWinCountList = "";
	public const string RmiName_Req_Occupy_Board = "";
	public const string RmiName_Req_CollaboEvents = "";
	public const string RmiName_Req_DisplayItemInfo = "";
	public const string RmiName_Req_ChangeDisplayItem = "";
	public const string RmiName_Req_SubHeroDatas = "";
	public const string RmiName_Req_RevivalSubHero = "";
	public const string RmiName_Req_InfinityDungeonInfo = "";
	public const string RmiName_Req_Infinity_RankPage = "";
	public const string RmiName_Req_EnterSingleGame_Infinity = "";
	public const string RmiName_Req_Infinity_UseFairySkill = "";
	public const string RmiName_Req_GuildReName = "";
	public const string RmiName_Req_UseEmotion = "";
	public const string RmiName_Req_SyncArena = "";
	public const string RmiName_Req_UseItem_Ether = "";
	public const string RmiName_Req_ContentNavigationInfo = "";
	public const string RmiName_Req_Receive_ContentNavigation = "";
	public const string RmiName_Sync_StochasticSkillStart = "";
	public const string RmiName_Sync_StochasticSkillAttackList = "";
	public const string RmiName_Req_MapTeleport = "";
	public const string RmiName_Req_UseItem_ResetSkillLevel = "";
	public const string RmiName_Req_Observer_GameRoomList = "";
	public const string RmiName_Req_Observer_EnterZone = "";
	public const string RmiName_Req_GetPParamVersion = "";
	public const string RmiName_Req_Unity_SkipPacketRecvTime = "";
	public const string RmiName_Req_MatchingRecruitInviteHero = "";
	public const string RmiName_Req_ExchangedPlusItem = "";
	public const string RmiName_Req_QuickClearSingleGame_Infinity = "";
	public const string RmiName_Req_ChannelMove = "";
	public const string RmiName_Req_ChannelInfo = "";
	public const string RmiName_Req_HeroDuelInvite = "";
	public const string RmiName_Req_HeroDuelInviteAccept = "";
	public const string RmiName_Req_GetAllianceMoveEvent = "";
	public const string RmiName_Req_AllianceMove = "";
	public const string RmiName_Req_GetEventProbControlInfo = "";
	public const string RmiName_Req_ChangeSecondClass = "";
	public const string RmiName_Req_PassiveCardInfo = "";
	public const string RmiName_Req_PassiveCardActivation = "";
	public const string RmiName_Req_PassiveCardEnchant = "";
	public const string RmiName_Req_PassiveCardReset = "";
	public const string RmiName_Req_PassiveCardChange = "";
	public const string RmiName_Req_RestoreBeyondExpList = "";
	public const string RmiName_Req_RestoreBeyondExp = "";
	public const string RmiName_Req_Beyond_Level_RankPage = "";
	public const string RmiName_Req_SafeEscapeHero = "";
	public const string RmiName_Req_GuildWarRankDatas = "";
	public const string RmiName_Req_WarMVPDatas = "";
	public const string RmiName_Req_DragonBlood_Synthesis = "";
	public const string RmiName_Req_GuildTributeInfo = "";
	public const string RmiName_Req_GuildTributeDonationPoint = "";
	public const string RmiName_Req_GuildRaidDungeonInfo = "";
	public const string RmiName_Req_GuildRaidDungeonOpen = "";
	public const string RmiName_Req_GuildRaidDungeonEnterEnableCheck = "";
	public const string RmiName_Req_ExtraExchangedItem = "";
	public const string RmiName_Req_CollectionInfo = "";
	public const string RmiName_Req_ApplyCollection = "";
	public const string RmiName_Req_ExtraExchangePurchaseInfo = "";
	public const string RmiName_Req_QuickClearQuest = "";
	public const string RmiName_Req_OutlawField_Latest_Exchange_Point = "";
	public const string RmiName_Req_OutlawField_Time = "";
	public const string RmiName_Req_OutlawField_StayRemainTime = "";
	public const string RmiName_Req_OutlawField_OutlawPoint = "";
	public const string RmiName_Req_GetShopGoodsListOutlaw = "";
	public const string RmiName_Req_PurchasShopGoodsOutlaw = "";
	public const string RmiName_Req_OutlawField_Point_Exchanged_Item_Info = "";
	/// <summary>
	/// The talisman constants follow the same naming pattern: RmiName_ followed by the exact call
	/// name.
	/// </summary>
	public const string RmiName_Req_TalismanListInStorage = "";
	public const string RmiName_Req_TalismanMoveItem = "";
	public const string RmiName_Req_TalismanEnchant = "";
	public const string RmiName_Req_TalismanSuccession = "";
	public const string RmiName_Req_TalismanDecompose = "";
	public const string RmiName_Req_TalismanSell = "";
	public const string RmiName_Req_TalismanExtendStorage = "";
	public const string RmiName_Req_TalismanLock = "";
	public const string RmiName_Req_GetEventPurchaseGoodsCumulate = "";
	public const string RmiName_Req_GuildQuestList = "";
	public const string RmiName_Req_GuildQuestRegist = "";
	public const string RmiName_Req_GuildQuestRetrieve = "";
	public const string RmiName_Req_GuildQuestCancel = "";
	public const string RmiName_Req_GuildQuestPointDistributeChange = "";
	public const string RmiName_Req_JumpingEvent = "";
	public const string RmiName_Req_GetEventJumpingInfo = "";
	public const string RmiName_Req_GuildActiveEnchantDatas = "";
	public const string RmiName_Req_GuildActiveEnchant = "";
	public const string RmiName_Req_GrowthItem = "";
	public const string RmiName_Req_GetAdvertiseInfo = "";
	public const string RmiName_Req_GetAdvertiseChoiceInfo = "";
	public const string RmiName_Req_StartAdvertise = "";
	public const string RmiName_Req_EndAdvertise = "";
	public const string RmiName_Req_EndRestoreBeyondExpAdvertise = "";
	public const string RmiName_Req_AdvertiseSkipData = "";
	public const string RmiName_Req_ItemRandomOptionAllChange = "";
	public const string RmiName_Req_ItemRandomOptionSelectChange = "";
	public const string RmiName_Req_BPBonusAbilityIndex = "";
	public const string RmiName_Req_GetViewRankReward = "";
	public const string RmiName_Req_RankerBuffList = "";
	public const string RmiName_Req_GetAllActiveRankerBuff = "";
	public const string RmiName_Req_DeployRankerBuff = "";
	public const string RmiName_Req_JewelleryBoxData = "";
	public const string RmiName_Req_JewelleryInsertBox = "";
	public const string RmiName_Req_JewelleryExtractBox = "";
	public const string RmiName_Req_JewelleryBoxSizeUp = "";
	public const string RmiName_Req_Confirmed_Enchant_Jewel = "";
	/// <summary>
	/// RmiName_First is declared exactly like the call-name constants above it, so the same rebuild
	/// rule applies. Renaming any of these fields breaks every reference to it at compile time,
	/// while changing only its value is silent for code built earlier.
	/// </summary>
	public const string RmiName_First = "";
}
}
