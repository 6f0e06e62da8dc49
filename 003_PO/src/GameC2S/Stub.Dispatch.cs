/*
 * Routes each received remote-procedure-call message to a handler chosen by its numeric id.
 * ProcessReceivedMessage overrides the RmiStub hook. It takes the sender's host id from the packet
 * and reads an RmiID from the front of the message. A switch over ids 26001 to 26398 then calls
 * the one ProcessReceivedMessage_ method bound to that id, passing the message with its read
 * position already past the id. A matched id always returns true; an unreadable or unmatched id
 * puts the read position back where it started and returns false. The id-to-handler table is the
 * whole contract with the peer that writes these messages, so both sides must agree on every
 * number.
 */
using System.Net.Sockets;

using Nettention.Proud;

namespace GameC2S
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Called with one received message at a time. hostTag is never examined here; it is only
		/// handed unchanged to whichever handler runs. The bool result reports whether this stub
		/// recognised the id: true after any handler call, and false when nothing matched, in which
		/// case the message's read offset is unchanged on return.
		/// </summary>
		public override bool ProcessReceivedMessage(ReceivedMessage packet, object hostTag)
		{
			// Captured once, so every handler gets the same sender id without re-reading it from
			// packet.
			HostID remote = packet.RemoteHostID;
			// A zero host id is treated as unknown. The warning is raised, but dispatch still
			// proceeds and the handler receives remote as zero, so handlers cannot rely on a
			// non-zero sender.
			if(remote == (HostID) 0)
			{
				ShowUnknownHostIDWarning(remote);
			}
			// message is the read-only payload of packet. Both are passed on: message for its
			// remaining bytes, and packet as the whole received object.
			Message message = packet.ReadOnlyMessage;
			// Saved before the id is read, because the restore at the end rewinds to this value.
			// That way an unmatched message leaves here positioned exactly as it arrived.
			int nOffset = message.ReadOffset;
			// The initial 0 matches no case label, and the out argument overwrites it anyway; the
			// switch runs only when Read reports success.
			RmiID rmiID = 0;
			// Without braces, the switch is the sole body of this if. When the id cannot be read,
			// the switch is skipped entirely and control drops to the offset restore and false.
			if(message.Read(out rmiID))
			switch((int)rmiID)
			{
				// Worked case: an id read as 26001 lands here, and the handler reads the rest of
				// message from the offset just past the id. True is returned whatever the handler
				// did, and the offset is not rewound on this path.
				case 26001:
			    {
					ProcessReceivedMessage_Req_CH_PayRoleInfo( message, packet, hostTag, remote);
					return true;
				}
	
				// Each call passes message, packet, hostTag and remote in this fixed order. Any
				// handler bound here must accept exactly that parameter list, or the call will not
				// compile.
				case 26002:
			    {
					ProcessReceivedMessage_Req_CH_Use_Item_Coupon( message, packet, hostTag, remote);
					return true;
				}
	
				case 26003:
			    {
					ProcessReceivedMessage_Req_CH_EventCouponInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26004:
			    {
					// Ids 26004 to 26012 all go to Quest-named handlers. Case order has no effect
					// because a switch matches one value, but changing a case's number changes
					// which payload its handler receives.
					ProcessReceivedMessage_Req_QuestList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26005:
			    {
					ProcessReceivedMessage_Req_QuestStart( message, packet, hostTag, remote);
					return true;
				}
	
				case 26006:
			    {
					ProcessReceivedMessage_Req_QuestComplete( message, packet, hostTag, remote);
					return true;
				}
	
				case 26007:
			    {
					ProcessReceivedMessage_Req_QuestGiveUp( message, packet, hostTag, remote);
					return true;
				}
	
				case 26008:
			    {
					ProcessReceivedMessage_Req_QuestMoveZone( message, packet, hostTag, remote);
					return true;
				}
	
				case 26009:
			    {
					ProcessReceivedMessage_Req_QuestReturnZone( message, packet, hostTag, remote);
					return true;
				}
	
				case 26010:
			    {
					ProcessReceivedMessage_Req_Gimmick( message, packet, hostTag, remote);
					return true;
				}
	
				case 26011:
			    {
					ProcessReceivedMessage_Req_QuestNPCTalk( message, packet, hostTag, remote);
					return true;
				}
	
				case 26012:
			    {
					ProcessReceivedMessage_Req_QuestTutorial( message, packet, hostTag, remote);
					return true;
				}
	
				case 26013:
			    {
					// 26013, 26014 and 26015 lead to Req_EnterGame, Req_LeaveZone and
					// Send_LoadCompleted. This method keeps no state between calls, so it does not
					// require these to arrive in any order; each is dispatched on its own.
					ProcessReceivedMessage_Req_EnterGame( message, packet, hostTag, remote);
					return true;
				}
	
				case 26014:
			    {
					ProcessReceivedMessage_Req_LeaveZone( message, packet, hostTag, remote);
					return true;
				}
	
				case 26015:
			    {
					// Send_ handlers return true just like Req_ and Sync_ ones; no case treats one
					// prefix differently from another in how the result is reported.
					ProcessReceivedMessage_Send_LoadCompleted( message, packet, hostTag, remote);
					return true;
				}
	
				case 26016:
			    {
					// Ids 26016 to 26019 reach the four skill sync handlers. 26018 and 26019 are
					// the _Single variants, one Hero-named and one Mob-named, each with its own id
					// and therefore its own handler.
					ProcessReceivedMessage_Sync_HeroSkillFinishData( message, packet, hostTag, remote);
					return true;
				}
	
				case 26017:
			    {
					ProcessReceivedMessage_Sync_HeroSkillAttackList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26018:
			    {
					ProcessReceivedMessage_Sync_HeroSkillAttackList_Single( message, packet, hostTag, remote);
					return true;
				}
	
				case 26019:
			    {
					ProcessReceivedMessage_Sync_MobSkillAttackList_Single( message, packet, hostTag, remote);
					return true;
				}
	
				case 26020:
			    {
					// 26020 maps to Req_CostDatas. A handler that reads less than its whole
					// payload still gets true returned, and the remaining bytes are simply left
					// unread in message.
					ProcessReceivedMessage_Req_CostDatas( message, packet, hostTag, remote);
					return true;
				}
	
				case 26021:
			    {
					// 26021 reaches Req_ItemListInInventory. The message argument is the same
					// object the id was read from, so the handler continues reading at the offset
					// just past the id.
					ProcessReceivedMessage_Req_ItemListInInventory( message, packet, hostTag, remote);
					return true;
				}
	
				case 26022:
			    {
					ProcessReceivedMessage_Req_GetPartyInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26023:
			    {
					ProcessReceivedMessage_Req_GetAchievementList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26024:
			    {
					ProcessReceivedMessage_Req_GetFriendInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26025:
			    {
					ProcessReceivedMessage_Req_DungeonClearInfos( message, packet, hostTag, remote);
					return true;
				}
	
				case 26026:
			    {
					ProcessReceivedMessage_Req_RideList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26027:
			    {
					// 26027 goes to a Cheat_-prefixed handler. The prefix means nothing to this
					// switch, which dispatches it the same way as every neighbouring id.
					ProcessReceivedMessage_Cheat_ReqCheatCommand( message, packet, hostTag, remote);
					return true;
				}
	
				case 26028:
			    {
					// From 26028 to 26047 the handler names cover equipping, selling, decomposing,
					// enchanting and moving items. Two cases cannot share a number, because the
					// compiler rejects duplicate labels. Swapping two numbers, though, would send
					// each payload to the other handler with no error raised here.
					ProcessReceivedMessage_Req_EquipItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26029:
			    {
					ProcessReceivedMessage_Req_UnEquipItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26030:
			    {
					ProcessReceivedMessage_Req_ChangeItemQuickSlot( message, packet, hostTag, remote);
					return true;
				}
	
				case 26031:
			    {
					// 26031 and 26032 are separate ids for Req_SellItem_Stackable and
					// Req_MultiSellItem. Each id reaches its own handler, so the peer must write
					// the id that matches the handler it intends.
					ProcessReceivedMessage_Req_SellItem_Stackable( message, packet, hostTag, remote);
					return true;
				}
	
				case 26032:
			    {
					ProcessReceivedMessage_Req_MultiSellItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26033:
			    {
					ProcessReceivedMessage_Req_DecomposeItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26034:
			    {
					ProcessReceivedMessage_Req_EnchantItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26035:
			    {
					// Names are kept as they stand, including Req_BreakItemlimit at 26035.
					// Renaming a handler means renaming this call too, while the number is what
					// the sender depends on.
					ProcessReceivedMessage_Req_BreakItemlimit( message, packet, hostTag, remote);
					return true;
				}
	
				case 26036:
			    {
					ProcessReceivedMessage_Req_PromotionItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26037:
			    {
					ProcessReceivedMessage_Req_IdentifyItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26038:
			    {
					ProcessReceivedMessage_Req_LockItemsInInventory( message, packet, hostTag, remote);
					return true;
				}
	
				case 26039:
			    {
					ProcessReceivedMessage_Req_MakeUniqueItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26040:
			    {
					ProcessReceivedMessage_Req_ChangeUniqueItemOption( message, packet, hostTag, remote);
					return true;
				}
	
				case 26041:
			    {
					ProcessReceivedMessage_Req_EnchantPlusItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26042:
			    {
					// 26042 to 26047 reach the warehouse and account move handlers, then
					// Req_ExtandItemStorage. The _Stackable variants at 26044 and 26046 have ids
					// of their own.
					ProcessReceivedMessage_Req_ItemListInWarehouse( message, packet, hostTag, remote);
					return true;
				}
	
				case 26043:
			    {
					ProcessReceivedMessage_Req_MoveItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26044:
			    {
					ProcessReceivedMessage_Req_MoveItem_Stackable( message, packet, hostTag, remote);
					return true;
				}
	
				case 26045:
			    {
					ProcessReceivedMessage_Req_AccountMoveItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26046:
			    {
					ProcessReceivedMessage_Req_AccountMoveItem_Stackable( message, packet, hostTag, remote);
					return true;
				}
	
				case 26047:
			    {
					ProcessReceivedMessage_Req_ExtandItemStorage( message, packet, hostTag, remote);
					return true;
				}
	
				case 26048:
			    {
					// Ids 26048 to 26057 cover SingleGame-named handlers from entering through
					// finishing, clearing, giving up, quick clear and limit reset, plus
					// Send_MonListSingleGame and Send_RemoveDamageImmuneTrigger_Single. Nothing
					// here tracks whether an enter came before a finish.
					ProcessReceivedMessage_Req_EnterSingleGame( message, packet, hostTag, remote);
					return true;
				}
	
				case 26049:
			    {
					ProcessReceivedMessage_Send_StartSingleGame( message, packet, hostTag, remote);
					return true;
				}
	
				case 26050:
			    {
					ProcessReceivedMessage_Req_FinishSingleGame( message, packet, hostTag, remote);
					return true;
				}
	
				case 26051:
			    {
					ProcessReceivedMessage_Req_ClearSingleGame( message, packet, hostTag, remote);
					return true;
				}
	
				case 26052:
			    {
					ProcessReceivedMessage_Req_GiveUpSingleGame( message, packet, hostTag, remote);
					return true;
				}
	
				case 26053:
			    {
					// Worked case: an id of 26053 runs Req_QuickClearSingleGame and returns true,
					// while 26054 runs Req_ResetSingleGameLimitStartCount. Because the two differ
					// by one, an off-by-one id reaches a handler that reads a different payload.
					ProcessReceivedMessage_Req_QuickClearSingleGame( message, packet, hostTag, remote);
					return true;
				}
	
				case 26054:
			    {
					ProcessReceivedMessage_Req_ResetSingleGameLimitStartCount( message, packet, hostTag, remote);
					return true;
				}
	
				case 26055:
			    {
					ProcessReceivedMessage_Req_DungeonRecodInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26056:
			    {
					ProcessReceivedMessage_Send_MonListSingleGame( message, packet, hostTag, remote);
					return true;
				}
	
				case 26057:
			    {
					ProcessReceivedMessage_Send_RemoveDamageImmuneTrigger_Single( message, packet, hostTag, remote);
					return true;
				}
	
				case 26058:
			    {
					// Ids 26058 to 26066 are Ride-named handlers: Equip, UnEquip, Load, UnLoad,
					// Active, Evolution, Enchant and two GradeUp variants. As everywhere in this
					// table, only the number selects among them.
					ProcessReceivedMessage_Req_EquipRide( message, packet, hostTag, remote);
					return true;
				}
	
				case 26059:
			    {
					ProcessReceivedMessage_Req_UnEquipRide( message, packet, hostTag, remote);
					return true;
				}
	
				case 26060:
			    {
					ProcessReceivedMessage_Req_LoadRide( message, packet, hostTag, remote);
					return true;
				}
	
				case 26061:
			    {
					ProcessReceivedMessage_Req_UnLoadRide( message, packet, hostTag, remote);
					return true;
				}
	
				case 26062:
			    {
					ProcessReceivedMessage_Req_ActiveRide( message, packet, hostTag, remote);
					return true;
				}
	
				case 26063:
			    {
					ProcessReceivedMessage_Req_EvolutionRide( message, packet, hostTag, remote);
					return true;
				}
	
				case 26064:
			    {
					ProcessReceivedMessage_Req_EnchantRide( message, packet, hostTag, remote);
					return true;
				}
	
				case 26065:
			    {
					ProcessReceivedMessage_Req_GradeUpRideEssence( message, packet, hostTag, remote);
					return true;
				}
	
				case 26066:
			    {
					ProcessReceivedMessage_Req_GradeUpRideElement( message, packet, hostTag, remote);
					return true;
				}
	
				case 26067:
			    {
					// 26067 reaches Req_GetAchievementReward, while 26023 and 26244 reach the two
					// achievement-list handlers. Related handlers therefore need not have adjacent
					// ids.
					ProcessReceivedMessage_Req_GetAchievementReward( message, packet, hostTag, remote);
					return true;
				}
	
				case 26068:
			    {
					// 26068 is Req_UseItem. It is distinct from Req_UseItem_MagicStone at 26104,
					// Req_UseItem_QuickSlot at 26122, Req_UseItem_Ether at 26311 and
					// Req_UseItem_ResetSkillLevel at 26317, because each variant has its own id.
					ProcessReceivedMessage_Req_UseItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26069:
			    {
					// 26069 to 26072 cover the skill quick slot, skill level up, skill level reset
					// and Req_UpdateChargedCosts.
					ProcessReceivedMessage_Req_ChangeSkillQuickSlot( message, packet, hostTag, remote);
					return true;
				}
	
				case 26070:
			    {
					ProcessReceivedMessage_Req_SkillLevelUp( message, packet, hostTag, remote);
					return true;
				}
	
				case 26071:
			    {
					ProcessReceivedMessage_Req_ResetSkillLevel( message, packet, hostTag, remote);
					return true;
				}
	
				case 26072:
			    {
					ProcessReceivedMessage_Req_UpdateChargedCosts( message, packet, hostTag, remote);
					return true;
				}
	
				case 26073:
			    {
					// Ids 26073 to 26084 route to Party-named handlers. They run from invite,
					// join, refuse and accept through leave, owner turnover, expel,
					// recommendations and settings.
					ProcessReceivedMessage_Req_InviteToParty( message, packet, hostTag, remote);
					return true;
				}
	
				case 26074:
			    {
					ProcessReceivedMessage_Req_JoinToParty( message, packet, hostTag, remote);
					return true;
				}
	
				case 26075:
			    {
					ProcessReceivedMessage_Req_RefuseToParty( message, packet, hostTag, remote);
					return true;
				}
	
				case 26076:
			    {
					ProcessReceivedMessage_Req_AcceptToParty( message, packet, hostTag, remote);
					return true;
				}
	
				case 26077:
			    {
					ProcessReceivedMessage_Req_LeaveFromParty( message, packet, hostTag, remote);
					return true;
				}
	
				case 26078:
			    {
					ProcessReceivedMessage_Req_TurnOverPartyOwner( message, packet, hostTag, remote);
					return true;
				}
	
				case 26079:
			    {
					ProcessReceivedMessage_Req_ExpelFromParty( message, packet, hostTag, remote);
					return true;
				}
	
				case 26080:
			    {
					// 26080 to 26083 are four separate recommendation or search handlers. Their
					// names are close, but each keeps its own id and case.
					ProcessReceivedMessage_Req_GetRecommendPartyHero( message, packet, hostTag, remote);
					return true;
				}
	
				case 26081:
			    {
					ProcessReceivedMessage_Req_FindPartyHeroByName( message, packet, hostTag, remote);
					return true;
				}
	
				case 26082:
			    {
					ProcessReceivedMessage_Req_GetRecommendParty( message, packet, hostTag, remote);
					return true;
				}
	
				case 26083:
			    {
					ProcessReceivedMessage_Req_GetRecommendPartyByComment( message, packet, hostTag, remote);
					return true;
				}
	
				case 26084:
			    {
					ProcessReceivedMessage_Req_PartySetting( message, packet, hostTag, remote);
					return true;
				}
	
				case 26085:
			    {
					// 26085 and 26086 reach the title list handler and the title select handler.
					ProcessReceivedMessage_Req_GetHeroTitleList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26086:
			    {
					ProcessReceivedMessage_Req_SelectTitle( message, packet, hostTag, remote);
					return true;
				}
	
				case 26087:
			    {
					ProcessReceivedMessage_Req_GetRecommendFriendInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26088:
			    {
					// Ids 26087 to 26097 are Friend-named handlers. Request, accept, decline and
					// delete each have a separate id, as do the single and All variants of sending
					// and receiving friend points.
					ProcessReceivedMessage_Req_SendFriendRequest( message, packet, hostTag, remote);
					return true;
				}
	
				case 26089:
			    {
					ProcessReceivedMessage_Req_AcceptFriendRequest( message, packet, hostTag, remote);
					return true;
				}
	
				case 26090:
			    {
					ProcessReceivedMessage_Req_DeclineFriendRequest( message, packet, hostTag, remote);
					return true;
				}
	
				case 26091:
			    {
					ProcessReceivedMessage_Req_DeleteFriend( message, packet, hostTag, remote);
					return true;
				}
	
				case 26092:
			    {
					ProcessReceivedMessage_Req_ClearIsNewFromFriend( message, packet, hostTag, remote);
					return true;
				}
	
				case 26093:
			    {
					ProcessReceivedMessage_Req_SendFriendPoint( message, packet, hostTag, remote);
					return true;
				}
	
				case 26094:
			    {
					ProcessReceivedMessage_Req_SendAllFriendPoint( message, packet, hostTag, remote);
					return true;
				}
	
				case 26095:
			    {
					ProcessReceivedMessage_Req_FindFriendByName( message, packet, hostTag, remote);
					return true;
				}
	
				case 26096:
			    {
					ProcessReceivedMessage_Req_ReceiveFriendPoint( message, packet, hostTag, remote);
					return true;
				}
	
				case 26097:
			    {
					ProcessReceivedMessage_Req_ReceiveAllFriendPoint( message, packet, hostTag, remote);
					return true;
				}
	
				case 26098:
			    {
					// 26098 maps to Req_ChallengeDungeonClearInfo, which is separate from
					// Req_DungeonClearInfos at 26025 and Req_DungeonRecodInfo at 26055. The names
					// are used as they stand.
					ProcessReceivedMessage_Req_ChallengeDungeonClearInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26099:
			    {
					ProcessReceivedMessage_Req_MoveHeroPortal( message, packet, hostTag, remote);
					return true;
				}
	
				case 26100:
			    {
					// 26100 to 26103 are the PassiveSkill handlers: set, reset, level up and
					// Req_PurchasePassiveSkillPoint.
					ProcessReceivedMessage_Req_SetPassiveSkills( message, packet, hostTag, remote);
					return true;
				}
	
				case 26101:
			    {
					ProcessReceivedMessage_Req_ResetPassiveSkills( message, packet, hostTag, remote);
					return true;
				}
	
				case 26102:
			    {
					ProcessReceivedMessage_Req_PassiveSkillLevelUp( message, packet, hostTag, remote);
					return true;
				}
	
				case 26103:
			    {
					ProcessReceivedMessage_Req_PurchasePassiveSkillPoint( message, packet, hostTag, remote);
					return true;
				}
	
				case 26104:
			    {
					ProcessReceivedMessage_Req_UseItem_MagicStone( message, packet, hostTag, remote);
					return true;
				}
	
				case 26105:
			    {
					// 26105 and 26106 are the CityFlight start and finished handlers. The
					// dispatcher does not pair them, so a finish arriving with no start still
					// reaches its handler.
					ProcessReceivedMessage_Req_CityFlightStart( message, packet, hostTag, remote);
					return true;
				}
	
				case 26106:
			    {
					ProcessReceivedMessage_Send_CityFlightFinished( message, packet, hostTag, remote);
					return true;
				}
	
				case 26107:
			    {
					// Ids 26107 to 26112 cover shop goods listing, purchase, cash purchase, the
					// mission list, mission attend and listing by index. Req_PurchasShopGoods
					// keeps its spelling.
					ProcessReceivedMessage_Req_GetShopGoodsList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26108:
			    {
					ProcessReceivedMessage_Req_PurchasShopGoods( message, packet, hostTag, remote);
					return true;
				}
	
				case 26109:
			    {
					ProcessReceivedMessage_Req_PurchasShopGoods_Cash( message, packet, hostTag, remote);
					return true;
				}
	
				case 26110:
			    {
					ProcessReceivedMessage_Req_GetShopMissionList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26111:
			    {
					ProcessReceivedMessage_Req_ShopMissionAttend( message, packet, hostTag, remote);
					return true;
				}
	
				case 26112:
			    {
					ProcessReceivedMessage_Req_GetShopGoodsListByIndex( message, packet, hostTag, remote);
					return true;
				}
	
				case 26113:
			    {
					// 26113 to 26120 are the Occupy-named handlers, plus Req_Obj_Handling_Action
					// at 26118. The _Require and _Require_Ans pair at 26115 and 26116 are two ids,
					// so a reply is recognised only by its own number, never by matching an
					// earlier request here.
					ProcessReceivedMessage_Req_Occupy_Role_Select( message, packet, hostTag, remote);
					return true;
				}
	
				case 26114:
			    {
					ProcessReceivedMessage_Req_Occupy_Leader_Change( message, packet, hostTag, remote);
					return true;
				}
	
				case 26115:
			    {
					ProcessReceivedMessage_Req_Occupy_Leader_Require( message, packet, hostTag, remote);
					return true;
				}
	
				case 26116:
			    {
					ProcessReceivedMessage_Req_Occupy_Leader_Require_Ans( message, packet, hostTag, remote);
					return true;
				}
	
				case 26117:
			    {
					ProcessReceivedMessage_Req_Occupy_Order( message, packet, hostTag, remote);
					return true;
				}
	
				case 26118:
			    {
					ProcessReceivedMessage_Req_Obj_Handling_Action( message, packet, hostTag, remote);
					return true;
				}
	
				case 26119:
			    {
					ProcessReceivedMessage_Req_Occupy_PlayPoint( message, packet, hostTag, remote);
					return true;
				}
	
				case 26120:
			    {
					ProcessReceivedMessage_Req_Occupy_BombAttack( message, packet, hostTag, remote);
					return true;
				}
	
				case 26121:
			    {
					ProcessReceivedMessage_Req_OpenedEvents( message, packet, hostTag, remote);
					return true;
				}
	
				case 26122:
			    {
					ProcessReceivedMessage_Req_UseItem_QuickSlot( message, packet, hostTag, remote);
					return true;
				}
	
				case 26123:
			    {
					// 26123 is Req_MoveZone, while 26124 and 26125 are Send_ZoneLoadingStart and
					// Send_ZoneLoadingEnd. As with the other start and end pairs, this switch
					// accepts them in any order.
					ProcessReceivedMessage_Req_MoveZone( message, packet, hostTag, remote);
					return true;
				}
	
				case 26124:
			    {
					ProcessReceivedMessage_Send_ZoneLoadingStart( message, packet, hostTag, remote);
					return true;
				}
	
				case 26125:
			    {
					ProcessReceivedMessage_Send_ZoneLoadingEnd( message, packet, hostTag, remote);
					return true;
				}
	
				case 26126:
			    {
					// Ids 26126 to 26131 are the mail handlers. Plain mail and server mail each
					// have a list, a single receive and an _All receive.
					ProcessReceivedMessage_Req_GetMailList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26127:
			    {
					ProcessReceivedMessage_Req_ReceiveMail( message, packet, hostTag, remote);
					return true;
				}
	
				case 26128:
			    {
					ProcessReceivedMessage_Req_ReceiveMail_All( message, packet, hostTag, remote);
					return true;
				}
	
				case 26129:
			    {
					ProcessReceivedMessage_Req_GetServerMailList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26130:
			    {
					ProcessReceivedMessage_Req_ReceiveServerMail( message, packet, hostTag, remote);
					return true;
				}
	
				case 26131:
			    {
					ProcessReceivedMessage_Req_ReceiveServerMail_All( message, packet, hostTag, remote);
					return true;
				}
	
				case 26132:
			    {
					// 26132 is Req_RevivalHero and 26133 is Sync_C2S_CompleteRevivalHero.
					// Req_RevivalSubHero is reached separately through 26303.
					ProcessReceivedMessage_Req_RevivalHero( message, packet, hostTag, remote);
					return true;
				}
	
				case 26133:
			    {
					ProcessReceivedMessage_Sync_C2S_CompleteRevivalHero( message, packet, hostTag, remote);
					return true;
				}
	
				case 26134:
			    {
					// 26134 to 26136 are Alliance handlers, and 26137 to 26141 are Wing handlers.
					ProcessReceivedMessage_Req_AllianceInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26135:
			    {
					ProcessReceivedMessage_Req_GetAllianceRankDataList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26136:
			    {
					ProcessReceivedMessage_Req_GetMyAllianceRankData( message, packet, hostTag, remote);
					return true;
				}
	
				case 26137:
			    {
					ProcessReceivedMessage_Req_WingList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26138:
			    {
					ProcessReceivedMessage_Req_EnchantWing( message, packet, hostTag, remote);
					return true;
				}
	
				case 26139:
			    {
					ProcessReceivedMessage_Req_PromotionWing( message, packet, hostTag, remote);
					return true;
				}
	
				case 26140:
			    {
					ProcessReceivedMessage_Req_EquipWing( message, packet, hostTag, remote);
					return true;
				}
	
				case 26141:
			    {
					ProcessReceivedMessage_Req_UnEquipWing( message, packet, hostTag, remote);
					return true;
				}
	
				case 26142:
			    {
					// 26142 to 26145 reach the TimeSlot handlers, ending with Req_ExtandTimeSlot.
					ProcessReceivedMessage_Req_GetTimeSlotDatas( message, packet, hostTag, remote);
					return true;
				}
	
				case 26143:
			    {
					ProcessReceivedMessage_Req_SetItemInTimeSlot( message, packet, hostTag, remote);
					return true;
				}
	
				case 26144:
			    {
					ProcessReceivedMessage_Req_OpenTimeSlot( message, packet, hostTag, remote);
					return true;
				}
	
				case 26145:
			    {
					ProcessReceivedMessage_Req_ExtandTimeSlot( message, packet, hostTag, remote);
					return true;
				}
	
				case 26146:
			    {
					// 26146 to 26150 are the Costume handlers: list, active, enchant, equip and
					// unequip.
					ProcessReceivedMessage_Req_GetCostumeList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26147:
			    {
					ProcessReceivedMessage_Req_ActiveCostume( message, packet, hostTag, remote);
					return true;
				}
	
				case 26148:
			    {
					ProcessReceivedMessage_Req_EnchantCostume( message, packet, hostTag, remote);
					return true;
				}
	
				case 26149:
			    {
					ProcessReceivedMessage_Req_EquipCostume( message, packet, hostTag, remote);
					return true;
				}
	
				case 26150:
			    {
					ProcessReceivedMessage_Req_UnEquipCostume( message, packet, hostTag, remote);
					return true;
				}
	
				case 26151:
			    {
					// 26151 and 26152 are the BlockedHeroes and BlockHero handlers, 26153 is
					// Sync_OptionFlags and 26154 is Req_GetConnectDatas.
					ProcessReceivedMessage_Req_BlockedHeroes( message, packet, hostTag, remote);
					return true;
				}
	
				case 26152:
			    {
					ProcessReceivedMessage_Req_BlockHero( message, packet, hostTag, remote);
					return true;
				}
	
				case 26153:
			    {
					ProcessReceivedMessage_Sync_OptionFlags( message, packet, hostTag, remote);
					return true;
				}
	
				case 26154:
			    {
					ProcessReceivedMessage_Req_GetConnectDatas( message, packet, hostTag, remote);
					return true;
				}
	
				case 26155:
			    {
					// 26155 and 26156 are Send_Invisible_Start and Send_Invisible_End, each
					// dispatched on its own like every pair in this table.
					ProcessReceivedMessage_Send_Invisible_Start( message, packet, hostTag, remote);
					return true;
				}
	
				case 26156:
			    {
					ProcessReceivedMessage_Send_Invisible_End( message, packet, hostTag, remote);
					return true;
				}
	
				case 26157:
			    {
					// Ids 26157 to 26163 are the Fairy handlers. Req_Infinity_UseFairySkill is
					// reached separately through 26307.
					ProcessReceivedMessage_Req_GetFairyList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26158:
			    {
					ProcessReceivedMessage_Req_ActiveFairy( message, packet, hostTag, remote);
					return true;
				}
	
				case 26159:
			    {
					ProcessReceivedMessage_Req_EquipFairy( message, packet, hostTag, remote);
					return true;
				}
	
				case 26160:
			    {
					ProcessReceivedMessage_Req_UnEquipFairy( message, packet, hostTag, remote);
					return true;
				}
	
				case 26161:
			    {
					ProcessReceivedMessage_Req_FeedFairy( message, packet, hostTag, remote);
					return true;
				}
	
				case 26162:
			    {
					ProcessReceivedMessage_Req_EnchantFairy( message, packet, hostTag, remote);
					return true;
				}
	
				case 26163:
			    {
					ProcessReceivedMessage_Req_EvolutionFairy( message, packet, hostTag, remote);
					return true;
				}
	
				case 26164:
			    {
					// 26164 to 26166 reach the Agent handlers, and 26167 reaches Req_BossEvents.
					ProcessReceivedMessage_Req_AgentDatas( message, packet, hostTag, remote);
					return true;
				}
	
				case 26165:
			    {
					ProcessReceivedMessage_Req_StartAgent( message, packet, hostTag, remote);
					return true;
				}
	
				case 26166:
			    {
					ProcessReceivedMessage_Req_RewardAgent( message, packet, hostTag, remote);
					return true;
				}
	
				case 26167:
			    {
					ProcessReceivedMessage_Req_BossEvents( message, packet, hostTag, remote);
					return true;
				}
	
				case 26168:
			    {
					// 26168 and 26169 are the two Succession item handlers; talisman succession
					// has its own id, 26365.
					ProcessReceivedMessage_Req_SuccessionItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26169:
			    {
					ProcessReceivedMessage_Req_SuccessionExtraItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26170:
			    {
					// 26170 is Send_ReConnectionRequest. Like the rest, it is matched purely by
					// id, and remote is passed as read at the top of this method.
					ProcessReceivedMessage_Send_ReConnectionRequest( message, packet, hostTag, remote);
					return true;
				}
	
				case 26171:
			    {
					ProcessReceivedMessage_Send_ReqInfoOfDynamicChannelZones( message, packet, hostTag, remote);
					return true;
				}
	
				case 26172:
			    {
					// Ids 26172 to 26188 form the Sync_HeroSyncData_ run. Prepare, move start,
					// move, stop, jump, approach, stance change, special move and interaction
					// steps each have an id. Every one returns true here whether or not it follows
					// the previous step.
					ProcessReceivedMessage_Sync_HeroSyncData_Prepare( message, packet, hostTag, remote);
					return true;
				}
	
				case 26173:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_MoveStart( message, packet, hostTag, remote);
					return true;
				}
	
				case 26174:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_Move( message, packet, hostTag, remote);
					return true;
				}
	
				case 26175:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_MoveStop( message, packet, hostTag, remote);
					return true;
				}
	
				case 26176:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_JumpStart( message, packet, hostTag, remote);
					return true;
				}
	
				case 26177:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_JumpStop( message, packet, hostTag, remote);
					return true;
				}
	
				case 26178:
			    {
					// 26178 to 26180 are the approach steps, with ApproachConvertDash between
					// start and stop.
					ProcessReceivedMessage_Sync_HeroSyncData_ApproachStart( message, packet, hostTag, remote);
					return true;
				}
	
				case 26179:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_ApproachConvertDash( message, packet, hostTag, remote);
					return true;
				}
	
				case 26180:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_ApproachStop( message, packet, hostTag, remote);
					return true;
				}
	
				case 26181:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_ChangedStance_BattleToNormal( message, packet, hostTag, remote);
					return true;
				}
	
				case 26182:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_SpecialMoveStart( message, packet, hostTag, remote);
					return true;
				}
	
				case 26183:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_SpecialMoveStop( message, packet, hostTag, remote);
					return true;
				}
	
				case 26184:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_SpecialMoveStopAndMove( message, packet, hostTag, remote);
					return true;
				}
	
				case 26185:
			    {
					// 26185 to 26188 are the four Interaction steps, Research, Destroy, Mount and
					// Finish, as named.
					ProcessReceivedMessage_Sync_HeroSyncData_InteractionResearch( message, packet, hostTag, remote);
					return true;
				}
	
				case 26186:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_InteractionDestroy( message, packet, hostTag, remote);
					return true;
				}
	
				case 26187:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_InteractionMount( message, packet, hostTag, remote);
					return true;
				}
	
				case 26188:
			    {
					ProcessReceivedMessage_Sync_HeroSyncData_InteractionFinish( message, packet, hostTag, remote);
					return true;
				}
	
				case 26189:
			    {
					// 26189 reaches Req_Megaphone, 26190 reaches Req_RaidBossMyHeroDamage and
					// 26191 reaches Req_RemoteHeroInfo.
					ProcessReceivedMessage_Req_Megaphone( message, packet, hostTag, remote);
					return true;
				}
	
				case 26190:
			    {
					ProcessReceivedMessage_Req_RaidBossMyHeroDamage( message, packet, hostTag, remote);
					return true;
				}
	
				case 26191:
			    {
					ProcessReceivedMessage_Req_RemoteHeroInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26192:
			    {
					// Ids 26192 to 26199 are eight Sync_HeroSkillStartData_ variants. They are
					// Full; the single fields AniIndex, Direction and StackCnt; their three
					// pairings; and Simple. Each combination has its own id, so picking the right
					// case is how each reaches its own handler.
					ProcessReceivedMessage_Sync_HeroSkillStartData_Full( message, packet, hostTag, remote);
					return true;
				}
	
				case 26193:
			    {
					ProcessReceivedMessage_Sync_HeroSkillStartData_AniIndex( message, packet, hostTag, remote);
					return true;
				}
	
				case 26194:
			    {
					ProcessReceivedMessage_Sync_HeroSkillStartData_Direction( message, packet, hostTag, remote);
					return true;
				}
	
				case 26195:
			    {
					ProcessReceivedMessage_Sync_HeroSkillStartData_StackCnt( message, packet, hostTag, remote);
					return true;
				}
	
				case 26196:
			    {
					ProcessReceivedMessage_Sync_HeroSkillStartData_AniIndex_Direction( message, packet, hostTag, remote);
					return true;
				}
	
				case 26197:
			    {
					ProcessReceivedMessage_Sync_HeroSkillStartData_AniIndex_StackCnt( message, packet, hostTag, remote);
					return true;
				}
	
				case 26198:
			    {
					ProcessReceivedMessage_Sync_HeroSkillStartData_Direction_StackCnt( message, packet, hostTag, remote);
					return true;
				}
	
				case 26199:
			    {
					ProcessReceivedMessage_Sync_HeroSkillStartData_Simple( message, packet, hostTag, remote);
					return true;
				}
	
				case 26200:
			    {
					// 26200 is Send_ReqOtherCharacterLocationInfo.
					ProcessReceivedMessage_Send_ReqOtherCharacterLocationInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26201:
			    {
					// Ids 26201 to 26225 are Guild handlers covering info and lists, create and
					// join, applications, leave, expel, disband, notice and information edits,
					// master and admin changes, news, skills, donations, level up and emblem.
					ProcessReceivedMessage_Req_GetMyGuildInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26202:
			    {
					ProcessReceivedMessage_Req_GetRecommendGuildList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26203:
			    {
					ProcessReceivedMessage_Req_SearchGuild( message, packet, hostTag, remote);
					return true;
				}
	
				case 26204:
			    {
					ProcessReceivedMessage_Req_GetMyGuildMemberList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26205:
			    {
					ProcessReceivedMessage_Req_GetMyGuildApplicantList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26206:
			    {
					ProcessReceivedMessage_Req_CreateGuild( message, packet, hostTag, remote);
					return true;
				}
	
				case 26207:
			    {
					ProcessReceivedMessage_Req_JoinToGuild( message, packet, hostTag, remote);
					return true;
				}
	
				case 26208:
			    {
					ProcessReceivedMessage_Req_CancelGuildApply( message, packet, hostTag, remote);
					return true;
				}
	
				case 26209:
			    {
					// 26209, 26210 and 26211 accept, decline and all-decline guild applications.
					// Req_AllDeclineGuildApplication is a separate id, not a repeat of 26210.
					ProcessReceivedMessage_Req_AcceptGuildApplication( message, packet, hostTag, remote);
					return true;
				}
	
				case 26210:
			    {
					ProcessReceivedMessage_Req_DeclineGuildApplication( message, packet, hostTag, remote);
					return true;
				}
	
				case 26211:
			    {
					ProcessReceivedMessage_Req_AllDeclineGuildApplication( message, packet, hostTag, remote);
					return true;
				}
	
				case 26212:
			    {
					ProcessReceivedMessage_Req_LeaveGuild( message, packet, hostTag, remote);
					return true;
				}
	
				case 26213:
			    {
					ProcessReceivedMessage_Req_ExpelGuildMember( message, packet, hostTag, remote);
					return true;
				}
	
				case 26214:
			    {
					// 26212 Req_LeaveGuild and 26214 Req_DisbandGuild are separate ids.
					// Req_UsurpTheGuildMaster at 26277 sits far from Req_TurnOverGuildMaster at
					// 26217, so related guild handlers are spread across the table.
					ProcessReceivedMessage_Req_DisbandGuild( message, packet, hostTag, remote);
					return true;
				}
	
				case 26215:
			    {
					ProcessReceivedMessage_Req_ChangeGuildNotice( message, packet, hostTag, remote);
					return true;
				}
	
				case 26216:
			    {
					ProcessReceivedMessage_Req_ChangeGuildInfomation( message, packet, hostTag, remote);
					return true;
				}
	
				case 26217:
			    {
					ProcessReceivedMessage_Req_TurnOverGuildMaster( message, packet, hostTag, remote);
					return true;
				}
	
				case 26218:
			    {
					ProcessReceivedMessage_Req_ChangeGuildAdmin( message, packet, hostTag, remote);
					return true;
				}
	
				case 26219:
			    {
					ProcessReceivedMessage_Req_GetMyGuildNewsList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26220:
			    {
					ProcessReceivedMessage_Req_GetActivedGuildSkill( message, packet, hostTag, remote);
					return true;
				}
	
				case 26221:
			    {
					ProcessReceivedMessage_Req_ActiveGuildSkill( message, packet, hostTag, remote);
					return true;
				}
	
				case 26222:
			    {
					ProcessReceivedMessage_Req_GetMyGuildDonateInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26223:
			    {
					ProcessReceivedMessage_Req_DonateGuild( message, packet, hostTag, remote);
					return true;
				}
	
				case 26224:
			    {
					ProcessReceivedMessage_Req_LevelUpGuild( message, packet, hostTag, remote);
					return true;
				}
	
				case 26225:
			    {
					ProcessReceivedMessage_Req_ChangeGuildEmblem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26226:
			    {
					// Ids 26226 to 26235 are Event handlers for missions, hot time buff, offline
					// reward, attendance and connected time. Req_UseChangeCustomizingItem at 26231
					// sits among them.
					ProcessReceivedMessage_Req_GetEventMissionInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26227:
			    {
					ProcessReceivedMessage_Req_GetEventMissionReward( message, packet, hostTag, remote);
					return true;
				}
	
				case 26228:
			    {
					ProcessReceivedMessage_Req_GetEventHotTimeBuffInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26229:
			    {
					ProcessReceivedMessage_Req_GetEventOfflineReward( message, packet, hostTag, remote);
					return true;
				}
	
				case 26230:
			    {
					ProcessReceivedMessage_Req_ReceiveEventOfflineReward( message, packet, hostTag, remote);
					return true;
				}
	
				case 26231:
			    {
					ProcessReceivedMessage_Req_UseChangeCustomizingItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26232:
			    {
					ProcessReceivedMessage_Req_GetEventAttendInfos( message, packet, hostTag, remote);
					return true;
				}
	
				case 26233:
			    {
					ProcessReceivedMessage_Req_ReceiveEventAttendReward( message, packet, hostTag, remote);
					return true;
				}
	
				case 26234:
			    {
					ProcessReceivedMessage_Req_GetEventConnectedTimeInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26235:
			    {
					ProcessReceivedMessage_Req_ReceiveConnectedTimeReward( message, packet, hostTag, remote);
					return true;
				}
	
				case 26236:
			    {
					// 26236 reaches Send_Ping. Returning true here, as for any id, means the
					// message counts as handled as soon as the handler call returns.
					ProcessReceivedMessage_Send_Ping( message, packet, hostTag, remote);
					return true;
				}
	
				case 26237:
			    {
					// 26237 to 26239 are DeathMatch handlers and 26240 and 26241 are TOC handlers.
					// 26242 is a second Cheat_ handler, dispatched like the rest.
					ProcessReceivedMessage_Req_DeathMatch_MyInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26238:
			    {
					ProcessReceivedMessage_Req_DeathMatch_RankPage( message, packet, hostTag, remote);
					return true;
				}
	
				case 26239:
			    {
					ProcessReceivedMessage_Req_DeathMatch_SearchStep( message, packet, hostTag, remote);
					return true;
				}
	
				case 26240:
			    {
					ProcessReceivedMessage_Req_TOC_MyInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26241:
			    {
					ProcessReceivedMessage_Req_TOC_RankPage( message, packet, hostTag, remote);
					return true;
				}
	
				case 26242:
			    {
					ProcessReceivedMessage_Cheat_ReqChangeStats( message, packet, hostTag, remote);
					return true;
				}
	
				case 26243:
			    {
					// 26243 is Req_ClosiongContentsDatas, spelled as it stands, and 26244 is the
					// _OneDay achievement list.
					ProcessReceivedMessage_Req_ClosiongContentsDatas( message, packet, hostTag, remote);
					return true;
				}
	
				case 26244:
			    {
					ProcessReceivedMessage_Req_GetAchievementList_OneDay( message, packet, hostTag, remote);
					return true;
				}
	
				case 26245:
			    {
					// Ids 26245 to 26251 are matching handlers: group create and inquire, single
					// and all cancel, start accept, room list and group info. 26254 and 26322 are
					// further matching ids.
					ProcessReceivedMessage_Req_MatchingGroup_Create( message, packet, hostTag, remote);
					return true;
				}
	
				case 26246:
			    {
					ProcessReceivedMessage_Req_MatchingGroup_Create_Inquire( message, packet, hostTag, remote);
					return true;
				}
	
				case 26247:
			    {
					ProcessReceivedMessage_Req_Matching_Cancel( message, packet, hostTag, remote);
					return true;
				}
	
				case 26248:
			    {
					ProcessReceivedMessage_Req_MatchedGame_Start_Accept( message, packet, hostTag, remote);
					return true;
				}
	
				case 26249:
			    {
					ProcessReceivedMessage_Req_MatchingRoomList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26250:
			    {
					ProcessReceivedMessage_Req_MatchingGroup_Info( message, packet, hostTag, remote);
					return true;
				}
	
				case 26251:
			    {
					ProcessReceivedMessage_Req_AllMatching_Cancel( message, packet, hostTag, remote);
					return true;
				}
	
				case 26252:
			    {
					// 26252 to 26257 cover the remaining time until daily reset, the shop mission
					// reward check, the matching rule, Req_TimeKey, unpaid rank rewards and view
					// rank data.
					ProcessReceivedMessage_Req_GetRemainTimeFromDailyResetTime( message, packet, hostTag, remote);
					return true;
				}
	
				case 26253:
			    {
					ProcessReceivedMessage_Req_CheckShopMissionRewardable( message, packet, hostTag, remote);
					return true;
				}
	
				case 26254:
			    {
					ProcessReceivedMessage_Req_MatchingRule( message, packet, hostTag, remote);
					return true;
				}
	
				case 26255:
			    {
					ProcessReceivedMessage_Req_TimeKey( message, packet, hostTag, remote);
					return true;
				}
	
				case 26256:
			    {
					ProcessReceivedMessage_Req_UnPaidRankRewards( message, packet, hostTag, remote);
					return true;
				}
	
				case 26257:
			    {
					ProcessReceivedMessage_Req_GetViewRankDatas( message, packet, hostTag, remote);
					return true;
				}
	
				case 26258:
			    {
					// 26258 to 26260 are the Guild_Occupy info, my-rank and rank page handlers.
					ProcessReceivedMessage_Req_Guild_Occupy_Info( message, packet, hostTag, remote);
					return true;
				}
	
				case 26259:
			    {
					ProcessReceivedMessage_Req_Guild_Occupy_MyRank( message, packet, hostTag, remote);
					return true;
				}
	
				case 26260:
			    {
					ProcessReceivedMessage_Req_Guild_Occupy_RankPage( message, packet, hostTag, remote);
					return true;
				}
	
				case 26261:
			    {
					// 26261 and 26262 are the GetSaveChatList and Send_Save_SaveChat handlers.
					ProcessReceivedMessage_Req_GetSaveChatList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26262:
			    {
					ProcessReceivedMessage_Send_Save_SaveChat( message, packet, hostTag, remote);
					return true;
				}
	
				case 26263:
			    {
					// 26263 to 26269 continue guild content: contents info, apply, emergency
					// escape, guild war match count and enter, and two guild rank handlers.
					ProcessReceivedMessage_Req_Guild_ContentsInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26264:
			    {
					ProcessReceivedMessage_Req_Apply_Guild_Contents( message, packet, hostTag, remote);
					return true;
				}
	
				case 26265:
			    {
					ProcessReceivedMessage_Req_EscapeEmergency( message, packet, hostTag, remote);
					return true;
				}
	
				case 26266:
			    {
					ProcessReceivedMessage_Req_GuildWar_MatchCount( message, packet, hostTag, remote);
					return true;
				}
	
				case 26267:
			    {
					ProcessReceivedMessage_Req_GuildWar_Enter( message, packet, hostTag, remote);
					return true;
				}
	
				case 26268:
			    {
					ProcessReceivedMessage_Req_GuildRankDatas( message, packet, hostTag, remote);
					return true;
				}
	
				case 26269:
			    {
					ProcessReceivedMessage_Req_GuildRankBattlePowerData( message, packet, hostTag, remote);
					return true;
				}
	
				case 26270:
			    {
					// 26270 and 26271 are the event shop handlers; Req_PurchasEventShopGoods keeps
					// its spelling.
					ProcessReceivedMessage_Req_GetEventShopInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26271:
			    {
					ProcessReceivedMessage_Req_PurchasEventShopGoods( message, packet, hostTag, remote);
					return true;
				}
	
				case 26272:
			    {
					// 26272 to 26281 include Req_HollOfHeros, the awaken reward and bonus exp,
					// guild raid info and territory escape, usurping the guild master, special
					// events, territory entry reservation and the hero rename item.
					ProcessReceivedMessage_Req_HollOfHeros( message, packet, hostTag, remote);
					return true;
				}
	
				case 26273:
			    {
					ProcessReceivedMessage_Req_ReceiveAwakenReward( message, packet, hostTag, remote);
					return true;
				}
	
				case 26274:
			    {
					ProcessReceivedMessage_Req_UseAwakenBonusExp( message, packet, hostTag, remote);
					return true;
				}
	
				case 26275:
			    {
					ProcessReceivedMessage_Req_GuildRaidInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26276:
			    {
					ProcessReceivedMessage_Req_EscapeGuildTerritory( message, packet, hostTag, remote);
					return true;
				}
	
				case 26277:
			    {
					ProcessReceivedMessage_Req_UsurpTheGuildMaster( message, packet, hostTag, remote);
					return true;
				}
	
				case 26278:
			    {
					ProcessReceivedMessage_Req_GetEventSpecial( message, packet, hostTag, remote);
					return true;
				}
	
				case 26279:
			    {
					ProcessReceivedMessage_Req_AttendEventSpecial( message, packet, hostTag, remote);
					return true;
				}
	
				case 26280:
			    {
					ProcessReceivedMessage_Req_ReserveGuildTerritoryEnter( message, packet, hostTag, remote);
					return true;
				}
	
				case 26281:
			    {
					ProcessReceivedMessage_Req_UseChangeHeroNameItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26282:
			    {
					// 26282 to 26284 are SpellPattern handlers and 26285 is
					// Req_ExchangedPieceItem. 26286 and 26287 are the guild raid boss handlers.
					ProcessReceivedMessage_Req_GetSpellPatterns( message, packet, hostTag, remote);
					return true;
				}
	
				case 26283:
			    {
					ProcessReceivedMessage_Req_LockSpellPattern( message, packet, hostTag, remote);
					return true;
				}
	
				case 26284:
			    {
					ProcessReceivedMessage_Req_TurnSpellPatterns( message, packet, hostTag, remote);
					return true;
				}
	
				case 26285:
			    {
					ProcessReceivedMessage_Req_ExchangedPieceItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26286:
			    {
					ProcessReceivedMessage_Req_GuildRaidBossInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26287:
			    {
					ProcessReceivedMessage_Req_ForceSpawnGuildRaidBoss( message, packet, hostTag, remote);
					return true;
				}
	
				case 26288:
			    {
					// Ids 26288 to 26292 are the Jewel handlers: socket open and insert, extract,
					// enchant and synthesis. Req_Confirmed_Enchant_Jewel at 26398 is a separate,
					// final case.
					ProcessReceivedMessage_Req_Jewel_Socket_Open( message, packet, hostTag, remote);
					return true;
				}
	
				case 26289:
			    {
					ProcessReceivedMessage_Req_Jewel_Insert_Socket( message, packet, hostTag, remote);
					return true;
				}
	
				case 26290:
			    {
					ProcessReceivedMessage_Req_Jewel_Item_extract( message, packet, hostTag, remote);
					return true;
				}
	
				case 26291:
			    {
					ProcessReceivedMessage_Req_Enchant_Jewel( message, packet, hostTag, remote);
					return true;
				}
	
				case 26292:
			    {
					ProcessReceivedMessage_Req_Jewel_Synthesis( message, packet, hostTag, remote);
					return true;
				}
	
				case 26293:
			    {
					// 26293 to 26299 cover the GreatBattle board and result, giving up Elite and
					// Event dungeons, rank per mode win counts, the occupy board and
					// Req_CollaboEvents.
					ProcessReceivedMessage_Req_GreatBattle_Board( message, packet, hostTag, remote);
					return true;
				}
	
				case 26294:
			    {
					ProcessReceivedMessage_Req_GreatBattle_Result( message, packet, hostTag, remote);
					return true;
				}
	
				case 26295:
			    {
					ProcessReceivedMessage_Send_GiveUpEliteDungeon( message, packet, hostTag, remote);
					return true;
				}
	
				case 26296:
			    {
					ProcessReceivedMessage_Send_GiveUpEventDungeon( message, packet, hostTag, remote);
					return true;
				}
	
				case 26297:
			    {
					ProcessReceivedMessage_Req_GetRankPerModeWinCountList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26298:
			    {
					ProcessReceivedMessage_Req_Occupy_Board( message, packet, hostTag, remote);
					return true;
				}
	
				case 26299:
			    {
					ProcessReceivedMessage_Req_CollaboEvents( message, packet, hostTag, remote);
					return true;
				}
	
				case 26300:
			    {
					// 26300 to 26303 are the display item and SubHero handlers.
					ProcessReceivedMessage_Req_DisplayItemInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26301:
			    {
					ProcessReceivedMessage_Req_ChangeDisplayItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26302:
			    {
					ProcessReceivedMessage_Req_SubHeroDatas( message, packet, hostTag, remote);
					return true;
				}
	
				case 26303:
			    {
					ProcessReceivedMessage_Req_RevivalSubHero( message, packet, hostTag, remote);
					return true;
				}
	
				case 26304:
			    {
					// Ids 26304 to 26307 are the Infinity handlers, and 26324 adds
					// Req_QuickClearSingleGame_Infinity.
					ProcessReceivedMessage_Req_InfinityDungeonInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26305:
			    {
					ProcessReceivedMessage_Req_Infinity_RankPage( message, packet, hostTag, remote);
					return true;
				}
	
				case 26306:
			    {
					ProcessReceivedMessage_Req_EnterSingleGame_Infinity( message, packet, hostTag, remote);
					return true;
				}
	
				case 26307:
			    {
					ProcessReceivedMessage_Req_Infinity_UseFairySkill( message, packet, hostTag, remote);
					return true;
				}
	
				case 26308:
			    {
					// 26308 to 26313 cover guild rename, emotions, arena sync, the _Ether item use
					// and the two content navigation handlers.
					ProcessReceivedMessage_Req_GuildReName( message, packet, hostTag, remote);
					return true;
				}
	
				case 26309:
			    {
					ProcessReceivedMessage_Req_UseEmotion( message, packet, hostTag, remote);
					return true;
				}
	
				case 26310:
			    {
					ProcessReceivedMessage_Req_SyncArena( message, packet, hostTag, remote);
					return true;
				}
	
				case 26311:
			    {
					ProcessReceivedMessage_Req_UseItem_Ether( message, packet, hostTag, remote);
					return true;
				}
	
				case 26312:
			    {
					ProcessReceivedMessage_Req_ContentNavigationInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26313:
			    {
					ProcessReceivedMessage_Req_Receive_ContentNavigation( message, packet, hostTag, remote);
					return true;
				}
	
				case 26314:
			    {
					// 26314 and 26315 are the Stochastic skill start and attack list syncs.
					ProcessReceivedMessage_Sync_StochasticSkillStart( message, packet, hostTag, remote);
					return true;
				}
	
				case 26315:
			    {
					ProcessReceivedMessage_Sync_StochasticSkillAttackList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26316:
			    {
					// 26316 to 26321 include map teleport, the reset skill level item, the
					// observer room list and zone entry, Req_GetPParamVersion and
					// Req_Unity_SkipPacketRecvTime.
					ProcessReceivedMessage_Req_MapTeleport( message, packet, hostTag, remote);
					return true;
				}
	
				case 26317:
			    {
					ProcessReceivedMessage_Req_UseItem_ResetSkillLevel( message, packet, hostTag, remote);
					return true;
				}
	
				case 26318:
			    {
					ProcessReceivedMessage_Req_Observer_GameRoomList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26319:
			    {
					ProcessReceivedMessage_Req_Observer_EnterZone( message, packet, hostTag, remote);
					return true;
				}
	
				case 26320:
			    {
					ProcessReceivedMessage_Req_GetPParamVersion( message, packet, hostTag, remote);
					return true;
				}
	
				case 26321:
			    {
					ProcessReceivedMessage_Req_Unity_SkipPacketRecvTime( message, packet, hostTag, remote);
					return true;
				}
	
				case 26322:
			    {
					// 26322 to 26326 cover matching recruit invites, Req_ExchangedPlusItem,
					// infinity quick clear, and channel move and info.
					ProcessReceivedMessage_Req_MatchingRecruitInviteHero( message, packet, hostTag, remote);
					return true;
				}
	
				case 26323:
			    {
					ProcessReceivedMessage_Req_ExchangedPlusItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26324:
			    {
					ProcessReceivedMessage_Req_QuickClearSingleGame_Infinity( message, packet, hostTag, remote);
					return true;
				}
	
				case 26325:
			    {
					ProcessReceivedMessage_Req_ChannelMove( message, packet, hostTag, remote);
					return true;
				}
	
				case 26326:
			    {
					ProcessReceivedMessage_Req_ChannelInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26327:
			    {
					// 26327 is the duel invite and 26328 the accept. As with party and friend
					// invites, the accept is recognised only by its own id.
					ProcessReceivedMessage_Req_HeroDuelInvite( message, packet, hostTag, remote);
					return true;
				}
	
				case 26328:
			    {
					ProcessReceivedMessage_Req_HeroDuelInviteAccept( message, packet, hostTag, remote);
					return true;
				}
	
				case 26329:
			    {
					// 26329 to 26332 reach the alliance move handlers, event probability info and
					// Req_ChangeSecondClass.
					ProcessReceivedMessage_Req_GetAllianceMoveEvent( message, packet, hostTag, remote);
					return true;
				}
	
				case 26330:
			    {
					ProcessReceivedMessage_Req_AllianceMove( message, packet, hostTag, remote);
					return true;
				}
	
				case 26331:
			    {
					ProcessReceivedMessage_Req_GetEventProbControlInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26332:
			    {
					ProcessReceivedMessage_Req_ChangeSecondClass( message, packet, hostTag, remote);
					return true;
				}
	
				case 26333:
			    {
					// Ids 26333 to 26337 are the PassiveCard handlers: info, activation, enchant,
					// reset and change.
					ProcessReceivedMessage_Req_PassiveCardInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26334:
			    {
					ProcessReceivedMessage_Req_PassiveCardActivation( message, packet, hostTag, remote);
					return true;
				}
	
				case 26335:
			    {
					ProcessReceivedMessage_Req_PassiveCardEnchant( message, packet, hostTag, remote);
					return true;
				}
	
				case 26336:
			    {
					ProcessReceivedMessage_Req_PassiveCardReset( message, packet, hostTag, remote);
					return true;
				}
	
				case 26337:
			    {
					ProcessReceivedMessage_Req_PassiveCardChange( message, packet, hostTag, remote);
					return true;
				}
	
				case 26338:
			    {
					// 26338 to 26343 cover the beyond exp list and restore, the beyond level rank
					// page, safe escape, guild war ranks and war MVP data.
					ProcessReceivedMessage_Req_RestoreBeyondExpList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26339:
			    {
					ProcessReceivedMessage_Req_RestoreBeyondExp( message, packet, hostTag, remote);
					return true;
				}
	
				case 26340:
			    {
					ProcessReceivedMessage_Req_Beyond_Level_RankPage( message, packet, hostTag, remote);
					return true;
				}
	
				case 26341:
			    {
					ProcessReceivedMessage_Req_SafeEscapeHero( message, packet, hostTag, remote);
					return true;
				}
	
				case 26342:
			    {
					ProcessReceivedMessage_Req_GuildWarRankDatas( message, packet, hostTag, remote);
					return true;
				}
	
				case 26343:
			    {
					ProcessReceivedMessage_Req_WarMVPDatas( message, packet, hostTag, remote);
					return true;
				}
	
				case 26344:
			    {
					// 26344 to 26354 cover DragonBlood synthesis, guild tribute and guild raid
					// dungeon handlers, extra exchange, collections and Req_QuickClearQuest.
					ProcessReceivedMessage_Req_DragonBlood_Synthesis( message, packet, hostTag, remote);
					return true;
				}
	
				case 26345:
			    {
					ProcessReceivedMessage_Req_GuildTributeInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26346:
			    {
					ProcessReceivedMessage_Req_GuildTributeDonationPoint( message, packet, hostTag, remote);
					return true;
				}
	
				case 26347:
			    {
					ProcessReceivedMessage_Req_GuildRaidDungeonInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26348:
			    {
					ProcessReceivedMessage_Req_GuildRaidDungeonOpen( message, packet, hostTag, remote);
					return true;
				}
	
				case 26349:
			    {
					ProcessReceivedMessage_Req_GuildRaidDungeonEnterEnableCheck( message, packet, hostTag, remote);
					return true;
				}
	
				case 26350:
			    {
					ProcessReceivedMessage_Req_ExtraExchangedItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26351:
			    {
					ProcessReceivedMessage_Req_CollectionInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26352:
			    {
					ProcessReceivedMessage_Req_ApplyCollection( message, packet, hostTag, remote);
					return true;
				}
	
				case 26353:
			    {
					ProcessReceivedMessage_Req_ExtraExchangePurchaseInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26354:
			    {
					ProcessReceivedMessage_Req_QuickClearQuest( message, packet, hostTag, remote);
					return true;
				}
	
				case 26355:
			    {
					// Ids 26355 to 26361 are the OutlawField handlers, including the outlaw shop
					// list and purchase at 26359 and 26360.
					ProcessReceivedMessage_Req_OutlawField_Latest_Exchange_Point( message, packet, hostTag, remote);
					return true;
				}
	
				case 26356:
			    {
					ProcessReceivedMessage_Req_OutlawField_Time( message, packet, hostTag, remote);
					return true;
				}
	
				case 26357:
			    {
					ProcessReceivedMessage_Req_OutlawField_StayRemainTime( message, packet, hostTag, remote);
					return true;
				}
	
				case 26358:
			    {
					ProcessReceivedMessage_Req_OutlawField_OutlawPoint( message, packet, hostTag, remote);
					return true;
				}
	
				case 26359:
			    {
					ProcessReceivedMessage_Req_GetShopGoodsListOutlaw( message, packet, hostTag, remote);
					return true;
				}
	
				case 26360:
			    {
					ProcessReceivedMessage_Req_PurchasShopGoodsOutlaw( message, packet, hostTag, remote);
					return true;
				}
	
				case 26361:
			    {
					ProcessReceivedMessage_Req_OutlawField_Point_Exchanged_Item_Info( message, packet, hostTag, remote);
					return true;
				}
	
				case 26362:
			    {
					// Ids 26362 to 26369 are the Talisman handlers: storage list, move, enchant,
					// succession, decompose, sell, storage extension and lock.
					ProcessReceivedMessage_Req_TalismanListInStorage( message, packet, hostTag, remote);
					return true;
				}
	
				case 26363:
			    {
					ProcessReceivedMessage_Req_TalismanMoveItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26364:
			    {
					ProcessReceivedMessage_Req_TalismanEnchant( message, packet, hostTag, remote);
					return true;
				}
	
				case 26365:
			    {
					ProcessReceivedMessage_Req_TalismanSuccession( message, packet, hostTag, remote);
					return true;
				}
	
				case 26366:
			    {
					ProcessReceivedMessage_Req_TalismanDecompose( message, packet, hostTag, remote);
					return true;
				}
	
				case 26367:
			    {
					ProcessReceivedMessage_Req_TalismanSell( message, packet, hostTag, remote);
					return true;
				}
	
				case 26368:
			    {
					ProcessReceivedMessage_Req_TalismanExtendStorage( message, packet, hostTag, remote);
					return true;
				}
	
				case 26369:
			    {
					ProcessReceivedMessage_Req_TalismanLock( message, packet, hostTag, remote);
					return true;
				}
	
				case 26370:
			    {
					// 26370 reaches Req_GetEventPurchaseGoodsCumulate, and 26371 to 26375 reach
					// the GuildQuest handlers.
					ProcessReceivedMessage_Req_GetEventPurchaseGoodsCumulate( message, packet, hostTag, remote);
					return true;
				}
	
				case 26371:
			    {
					ProcessReceivedMessage_Req_GuildQuestList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26372:
			    {
					ProcessReceivedMessage_Req_GuildQuestRegist( message, packet, hostTag, remote);
					return true;
				}
	
				case 26373:
			    {
					ProcessReceivedMessage_Req_GuildQuestRetrieve( message, packet, hostTag, remote);
					return true;
				}
	
				case 26374:
			    {
					ProcessReceivedMessage_Req_GuildQuestCancel( message, packet, hostTag, remote);
					return true;
				}
	
				case 26375:
			    {
					ProcessReceivedMessage_Req_GuildQuestPointDistributeChange( message, packet, hostTag, remote);
					return true;
				}
	
				case 26376:
			    {
					// 26376 and 26377 are the Jumping event handlers, 26378 and 26379 the guild
					// active enchant pair, and 26380 is Req_GrowthItem.
					ProcessReceivedMessage_Req_JumpingEvent( message, packet, hostTag, remote);
					return true;
				}
	
				case 26377:
			    {
					ProcessReceivedMessage_Req_GetEventJumpingInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26378:
			    {
					ProcessReceivedMessage_Req_GuildActiveEnchantDatas( message, packet, hostTag, remote);
					return true;
				}
	
				case 26379:
			    {
					ProcessReceivedMessage_Req_GuildActiveEnchant( message, packet, hostTag, remote);
					return true;
				}
	
				case 26380:
			    {
					ProcessReceivedMessage_Req_GrowthItem( message, packet, hostTag, remote);
					return true;
				}
	
				case 26381:
			    {
					// Ids 26381 to 26386 are the Advertise handlers, including a separate end for
					// the restore beyond exp advertise.
					ProcessReceivedMessage_Req_GetAdvertiseInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26382:
			    {
					ProcessReceivedMessage_Req_GetAdvertiseChoiceInfo( message, packet, hostTag, remote);
					return true;
				}
	
				case 26383:
			    {
					ProcessReceivedMessage_Req_StartAdvertise( message, packet, hostTag, remote);
					return true;
				}
	
				case 26384:
			    {
					ProcessReceivedMessage_Req_EndAdvertise( message, packet, hostTag, remote);
					return true;
				}
	
				case 26385:
			    {
					ProcessReceivedMessage_Req_EndRestoreBeyondExpAdvertise( message, packet, hostTag, remote);
					return true;
				}
	
				case 26386:
			    {
					ProcessReceivedMessage_Req_AdvertiseSkipData( message, packet, hostTag, remote);
					return true;
				}
	
				case 26387:
			    {
					// 26387 and 26388 are the all-change and select-change item random option
					// handlers. 26389 is Req_BPBonusAbilityIndex and 26390 is
					// Req_GetViewRankReward.
					ProcessReceivedMessage_Req_ItemRandomOptionAllChange( message, packet, hostTag, remote);
					return true;
				}
	
				case 26388:
			    {
					ProcessReceivedMessage_Req_ItemRandomOptionSelectChange( message, packet, hostTag, remote);
					return true;
				}
	
				case 26389:
			    {
					ProcessReceivedMessage_Req_BPBonusAbilityIndex( message, packet, hostTag, remote);
					return true;
				}
	
				case 26390:
			    {
					ProcessReceivedMessage_Req_GetViewRankReward( message, packet, hostTag, remote);
					return true;
				}
	
				case 26391:
			    {
					// 26391 to 26393 reach the RankerBuff handlers.
					ProcessReceivedMessage_Req_RankerBuffList( message, packet, hostTag, remote);
					return true;
				}
	
				case 26392:
			    {
					ProcessReceivedMessage_Req_GetAllActiveRankerBuff( message, packet, hostTag, remote);
					return true;
				}
	
				case 26393:
			    {
					ProcessReceivedMessage_Req_DeployRankerBuff( message, packet, hostTag, remote);
					return true;
				}
	
				case 26394:
			    {
					// Ids 26394 to 26397 are the Jewellery box handlers. 26398 below is the
					// highest id in the table, so any larger id, such as 26399, matches no case
					// and falls through to the restore.
					ProcessReceivedMessage_Req_JewelleryBoxData( message, packet, hostTag, remote);
					return true;
				}
	
				case 26395:
			    {
					ProcessReceivedMessage_Req_JewelleryInsertBox( message, packet, hostTag, remote);
					return true;
				}
	
				case 26396:
			    {
					ProcessReceivedMessage_Req_JewelleryExtractBox( message, packet, hostTag, remote);
					return true;
				}
	
				case 26397:
			    {
					ProcessReceivedMessage_Req_JewelleryBoxSizeUp( message, packet, hostTag, remote);
					return true;
				}
	
				case 26398:
			    {
					ProcessReceivedMessage_Req_Confirmed_Enchant_Jewel( message, packet, hostTag, remote);
					return true;
				}
	
			}
			// Reached only when Read failed or no case matched. Rewinding to nOffset undoes the id
			// read, so the caller sees the message positioned as it was on entry; matched cases
			// return before this line and never rewind.
			message.ReadOffset = nOffset;
			// False tells the caller that this stub did not handle the message. Example: an id of
			// 25999 skips every case, the offset goes back to nOffset, and false is returned.
			return false;
		}
	}
}
