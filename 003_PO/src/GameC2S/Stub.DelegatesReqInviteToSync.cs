/*
 * Declares the handler signatures for client-to-server remote calls on a partial Stub class
 * derived from RmiStub in the Nettention.Proud library. Every delegate takes the sending peer's
 * HostID and the RmiContext of the incoming message first, then the call's own arguments, and
 * returns bool. The declarations fix signatures only; how handlers of these types are stored,
 * assigned or invoked is decided by the class's other parts. Changing any parameter list creates a
 * different delegate type, so every method bound to that delegate must change its parameters in
 * step.
 */
using Nettention.Proud;

namespace GameC2S
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// targetHIDX is a long, like every HIDX-style parameter in this class, while party
		/// identifiers such as party_uidx and partyUIDX are int, so the two kinds of id cannot be
		/// swapped without a cast.
		/// </summary>
		public delegate bool Req_InviteToPartyDelegate(HostID remote, RmiContext rmiContext, long targetHIDX);

		/// <summary>
		/// Carries nothing past the fixed pair, so a handler can tell requests of this kind apart
		/// only by remote and rmiContext.
		/// </summary>
		public delegate bool Req_ItemListInInventoryDelegate(HostID remote, RmiContext rmiContext);



		/// <summary>
		/// Both ItemUID and SelectOptionID are long, and the signature does not check that the
		/// option belongs to the item.
		/// </summary>
		public delegate bool Req_ItemRandomOptionSelectChangeDelegate(HostID remote, RmiContext rmiContext, long ItemUID, long SelectOptionID);

		/// <summary>
		/// socket is a byte, so the type alone limits the slot index to 0 through 255; any tighter
		/// bound has to be checked by the handler.
		/// </summary>
		public delegate bool Req_Jewel_Insert_SocketDelegate(HostID remote, RmiContext rmiContext, long itemIdx, byte socket, long jewelIdx);

		public delegate bool Req_Jewel_Item_extractDelegate(HostID remote, RmiContext rmiContext, long itemIdx, long jewelIdx);

		/// <summary>
		/// opensockets is a List reference, so a handler can receive null, an empty list or
		/// repeated entries; the signature does not rule out any of these.
		/// </summary>
		public delegate bool Req_Jewel_Socket_OpenDelegate(HostID remote, RmiContext rmiContext, long itemIdx, System.Collections.Generic.List<int> opensockets);

		/// <summary>
		/// jewel_idxs may be null or empty, and the type allows the same index to appear more than
		/// once.
		/// </summary>
		public delegate bool Req_Jewel_SynthesisDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<long> jewel_idxs);

		public delegate bool Req_JewelleryBoxDataDelegate(HostID remote, RmiContext rmiContext);

		/// <summary>
		/// JewelleryBoxSize is a signed int, so zero and negative sizes fit the type and must be
		/// rejected by the handler if they are not allowed.
		/// </summary>
		public delegate bool Req_JewelleryBoxSizeUpDelegate(HostID remote, RmiContext rmiContext, int JewelleryBoxSize);

		public delegate bool Req_JewelleryExtractBoxDelegate(HostID remote, RmiContext rmiContext, long ItemUID);

		/// <summary>
		/// Page is a byte, unlike the int page and slot values in some other delegates, so values
		/// above 255 cannot be carried here.
		/// </summary>
		public delegate bool Req_JewelleryInsertBoxDelegate(HostID remote, RmiContext rmiContext, long ItemUID, byte Page);

		public delegate bool Req_JoinToGuildDelegate(HostID remote, RmiContext rmiContext, long GIDX);

		/// <summary>
		/// party_uidx here and partyUIDX in the leave, setting and owner-transfer delegates are all
		/// int, so the same kind of value has the same type under different spellings.
		/// </summary>
		public delegate bool Req_JoinToPartyDelegate(HostID remote, RmiContext rmiContext, int party_uidx);


		public delegate bool Req_LeaveFromPartyDelegate(HostID remote, RmiContext rmiContext, int partyUIDX);

		/// <summary>
		/// prefix is a string reference, so null and empty values are possible at the type level.
		/// </summary>
		public delegate bool Req_LeaveGuildDelegate(HostID remote, RmiContext rmiContext, string prefix);

		public delegate bool Req_LeaveZoneDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_LevelUpGuildDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_LoadRideDelegate(HostID remote, RmiContext rmiContext, long try_load_ride_idx);


		/// <summary>
		/// One call covers both directions via isLock: true and false share this signature, with
		/// pageNum and index each limited to a byte.
		/// </summary>
		public delegate bool Req_LockSpellPatternDelegate(HostID remote, RmiContext rmiContext, byte pageNum, byte index, bool isLock);


		public delegate bool Req_MapTeleportDelegate(HostID remote, RmiContext rmiContext, int mapPParamID);

		/// <summary>
		/// groupIndex and roomIndex travel as separate ints next to modeType and zonePParamID;
		/// isAccept lets one delegate carry both an accept and a decline.
		/// </summary>
		public delegate bool Req_MatchedGame_Start_AcceptDelegate(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int groupIndex, int roomIndex, bool isAccept);

		public delegate bool Req_MatchingGroup_CreateDelegate(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, bool isImmediateStart);

		/// <summary>
		/// prepareGroupID is an int, unlike the long identifiers used for heroes and guilds.
		/// </summary>
		public delegate bool Req_MatchingGroup_Create_InquireDelegate(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int prepareGroupID, bool isAccept);

		public delegate bool Req_MatchingGroup_InfoDelegate(HostID remote, RmiContext rmiContext, byte modeType);

		public delegate bool Req_MatchingRecruitInviteHeroDelegate(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, bool isAccept);

		public delegate bool Req_MatchingRoomListDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_MatchingRuleDelegate(HostID remote, RmiContext rmiContext, byte modeType);

		/// <summary>
		/// Takes the same modeType, zonePParamID and groupIndex trio as the start-accept delegate,
		/// but not roomIndex or isAccept.
		/// </summary>
		public delegate bool Req_Matching_CancelDelegate(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int groupIndex);

		/// <summary>
		/// content is an unrestricted string, so its length and null state are not bounded by the
		/// type.
		/// </summary>
		public delegate bool Req_MegaphoneDelegate(HostID remote, RmiContext rmiContext, string content);

		public delegate bool Req_MoveHeroPortalDelegate(HostID remote, RmiContext rmiContext, int link_mapid, int portalidx);



		/// <summary>
		/// moveZoneType is an enum from Shared; a C# enum parameter can hold any value of its
		/// underlying type, not just named members, so a handler cannot assume a named value.
		/// </summary>
		public delegate bool Req_MoveZoneDelegate(HostID remote, RmiContext rmiContext, int zonePParamID, Shared.MoveZoneType moveZoneType);


		/// <summary>
		/// Position arrives as two floats, fX and fZ, rather than the Vector3 used by the
		/// bomb-attack and flight delegates, so no height component is carried.
		/// </summary>
		public delegate bool Req_Obj_Handling_ActionDelegate(HostID remote, RmiContext rmiContext, int nGimmickIdx, int nTargetPParamID, Shared.Obj_Handing_Action eAction, float fX, float fZ);

		public delegate bool Req_Observer_EnterZoneDelegate(HostID remote, RmiContext rmiContext, byte ModeType, int zonePParamID, int roomIndex);

		public delegate bool Req_Observer_GameRoomListDelegate(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID);

		public delegate bool Req_Occupy_BoardDelegate(HostID remote, RmiContext rmiContext);

		/// <summary>
		/// position is a UnityEngine.Vector3, a struct, so the handler gets its own copy and
		/// changes to it do not reach the caller.
		/// </summary>
		public delegate bool Req_Occupy_BombAttackDelegate(HostID remote, RmiContext rmiContext, int nGimmickIdx, int nTargetPParamID, UnityEngine.Vector3 position);

		public delegate bool Req_Occupy_Leader_ChangeDelegate(HostID remote, RmiContext rmiContext, long changeHIDX);

		public delegate bool Req_Occupy_Leader_RequireDelegate(HostID remote, RmiContext rmiContext);

		/// <summary>
		/// bAnswer lets one delegate carry both outcomes for newLeaderHIDX.
		/// </summary>
		public delegate bool Req_Occupy_Leader_Require_AnsDelegate(HostID remote, RmiContext rmiContext, long newLeaderHIDX, bool bAnswer);

		/// <summary>
		/// nOrder is a Shared enum and, like any enum argument, may hold values outside its named
		/// members.
		/// </summary>
		public delegate bool Req_Occupy_OrderDelegate(HostID remote, RmiContext rmiContext, int nGimmickIdx, int nObj, Shared.Occupy_Order nOrder);

		public delegate bool Req_Occupy_PlayPointDelegate(HostID remote, RmiContext rmiContext, int objIdx);

		public delegate bool Req_Occupy_Role_SelectDelegate(HostID remote, RmiContext rmiContext, Shared.Occupy_Role nSelectRoleID);


		public delegate bool Req_OpenedEventsDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_OutlawField_Latest_Exchange_PointDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_OutlawField_OutlawPointDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_OutlawField_Point_Exchanged_Item_InfoDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_OutlawField_StayRemainTimeDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_OutlawField_TimeDelegate(HostID remote, RmiContext rmiContext);

		/// <summary>
		/// Party_Info_Base is a Shared type whose contents this declaration does not constrain.
		/// </summary>
		public delegate bool Req_PartySettingDelegate(HostID remote, RmiContext rmiContext, int partyUIDX, Shared.PartyInfoBase Party_Info_Base);

		/// <summary>
		/// CardOrder and CardDiretion, spelled as they stand, are the same int pair used by the
		/// change, enchant and reset delegates that follow.
		/// </summary>
		public delegate bool Req_PassiveCardActivationDelegate(HostID remote, RmiContext rmiContext, int CardOrder, int CardDiretion);

		public delegate bool Req_PassiveCardChangeDelegate(HostID remote, RmiContext rmiContext, int CardOrder, int CardDiretion);

		/// <summary>
		/// Adds an int round to the shared CardOrder and CardDiretion pair.
		/// </summary>
		public delegate bool Req_PassiveCardEnchantDelegate(HostID remote, RmiContext rmiContext, int CardOrder, int CardDiretion, int round);

		public delegate bool Req_PassiveCardInfoDelegate(HostID remote, RmiContext rmiContext);

		/// <summary>
		/// CostType is a Shared enum, so out-of-range values fit the type.
		/// </summary>
		public delegate bool Req_PassiveCardResetDelegate(HostID remote, RmiContext rmiContext, int CardOrder, int CardDiretion, Shared.PassiveCardResetType CostType);

		public delegate bool Req_PassiveSkillLevelUpDelegate(HostID remote, RmiContext rmiContext, int ID);



		/// <summary>
		/// The event-shop purchase takes a Shared.EventShopGoods, while the other purchase
		/// delegates take Shared.ShopGoods.
		/// </summary>
		public delegate bool Req_PurchasEventShopGoodsDelegate(HostID remote, RmiContext rmiContext, Shared.EventShopGoods goods);

		public delegate bool Req_PurchasShopGoodsDelegate(HostID remote, RmiContext rmiContext, Shared.ShopGoods shopGoods, int shopGroup);

		/// <summary>
		/// npcPParamID is an int here but a byte in Req_SellItem_Stackable, so that delegate can
		/// only carry values from 0 to 255 for the same-named argument.
		/// </summary>
		public delegate bool Req_PurchasShopGoodsOutlawDelegate(HostID remote, RmiContext rmiContext, int npcPParamID, Shared.ShopGoods shopGoods, int shopGroup);

		public delegate bool Req_PurchasShopGoods_CashDelegate(HostID remote, RmiContext rmiContext, Shared.ShopGoods shopGoods);

		/// <summary>
		/// point is a signed int, so zero and negative counts are representable.
		/// </summary>
		public delegate bool Req_PurchasePassiveSkillPointDelegate(HostID remote, RmiContext rmiContext, int point);

		/// <summary>
		/// Every quest delegate from here through Req_QuestStart takes the same byte category and
		/// int tableID pair.
		/// </summary>
		public delegate bool Req_QuestCompleteDelegate(HostID remote, RmiContext rmiContext, byte category, int tableID);

		public delegate bool Req_QuestGiveUpDelegate(HostID remote, RmiContext rmiContext, byte category, int tableID);

		public delegate bool Req_QuestListDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_QuestMoveZoneDelegate(HostID remote, RmiContext rmiContext, byte category, int tableID);

		public delegate bool Req_QuestNPCTalkDelegate(HostID remote, RmiContext rmiContext, byte category, int tableID);

		public delegate bool Req_QuestReturnZoneDelegate(HostID remote, RmiContext rmiContext, byte category, int tableID);

		public delegate bool Req_QuestStartDelegate(HostID remote, RmiContext rmiContext, byte category, int tableID);

		/// <summary>
		/// The tutorial delegate uses int tableID with a byte lastStep instead of a category.
		/// </summary>
		public delegate bool Req_QuestTutorialDelegate(HostID remote, RmiContext rmiContext, int tableID, byte lastStep);

		/// <summary>
		/// QuestType is a byte and QuestPParamID an int, the same types as category and tableID in
		/// the quest delegates above.
		/// </summary>
		public delegate bool Req_QuickClearQuestDelegate(HostID remote, RmiContext rmiContext, byte QuestType, int QuestPParamID);

		/// <summary>
		/// The plain quick clear takes an int round, and the Infinity variant below takes an int
		/// stage with the same dungeonPParamID.
		/// </summary>
		public delegate bool Req_QuickClearSingleGameDelegate(HostID remote, RmiContext rmiContext, int dungeonPParamID, int round);

		public delegate bool Req_QuickClearSingleGame_InfinityDelegate(HostID remote, RmiContext rmiContext, int dungeonPParamID, int stage);

		public delegate bool Req_RaidBossMyHeroDamageDelegate(HostID remote, RmiContext rmiContext, int BossEventID, int BossPParamID, int round);

		public delegate bool Req_RankerBuffListDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_ReceiveAllFriendPointDelegate(HostID remote, RmiContext rmiContext);

		/// <summary>
		/// low and high are independent ints; nothing in the signature requires low to be at most
		/// high.
		/// </summary>
		public delegate bool Req_ReceiveAwakenRewardDelegate(HostID remote, RmiContext rmiContext, int low, int high);

		public delegate bool Req_ReceiveConnectedTimeRewardDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_ReceiveEventAttendRewardDelegate(HostID remote, RmiContext rmiContext, byte eventType);

		public delegate bool Req_ReceiveEventOfflineRewardDelegate(HostID remote, RmiContext rmiContext, int index);

		public delegate bool Req_ReceiveFriendPointDelegate(HostID remote, RmiContext rmiContext, long targetHIDX);

		public delegate bool Req_ReceiveMailDelegate(HostID remote, RmiContext rmiContext, long mailIdx);

		/// <summary>
		/// mailIdxs may be null, empty or contain repeats; the single-mail delegate above takes one
		/// long instead.
		/// </summary>
		public delegate bool Req_ReceiveMail_AllDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<long> mailIdxs);



		public delegate bool Req_Receive_ContentNavigationDelegate(HostID remote, RmiContext rmiContext, byte GroupIndex, int BlockIndex);

		/// <summary>
		/// Carries a bool join together with targetHIDX and a byte receiveType.
		/// </summary>
		public delegate bool Req_RefuseToPartyDelegate(HostID remote, RmiContext rmiContext, bool join, long targetHIDX, byte receiveType);

		public delegate bool Req_RemoteHeroInfoDelegate(HostID remote, RmiContext rmiContext, long HIDX);

		public delegate bool Req_ReserveGuildTerritoryEnterDelegate(HostID remote, RmiContext rmiContext, long GIDX);

		public delegate bool Req_ResetPassiveSkillsDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_ResetSingleGameLimitStartCountDelegate(HostID remote, RmiContext rmiContext, int dungeonPParamID);

		public delegate bool Req_ResetSkillLevelDelegate(HostID remote, RmiContext rmiContext);

		/// <summary>
		/// selectedIndex is a long and costType a Shared enum; the list delegate below takes no
		/// arguments.
		/// </summary>
		public delegate bool Req_RestoreBeyondExpDelegate(HostID remote, RmiContext rmiContext, long selectedIndex, Shared.RestoreBeyondExpCostType costType);

		public delegate bool Req_RestoreBeyondExpListDelegate(HostID remote, RmiContext rmiContext);


		/// <summary>
		/// dia is a signed int, so the type admits zero and negative amounts.
		/// </summary>
		public delegate bool Req_RevivalSubHeroDelegate(HostID remote, RmiContext rmiContext, int dia);

		public delegate bool Req_RewardAgentDelegate(HostID remote, RmiContext rmiContext, byte agentType);

		public delegate bool Req_RideListDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_SafeEscapeHeroDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_SearchGuildDelegate(HostID remote, RmiContext rmiContext, string like_guild_name);

		public delegate bool Req_SelectTitleDelegate(HostID remote, RmiContext rmiContext, bool selected, int titlePParamID);

		/// <summary>
		/// All counts here are int except npcPParamID, a byte; sell_item_stack is signed, so
		/// negative stacks fit the type.
		/// </summary>
		public delegate bool Req_SellItem_StackableDelegate(HostID remote, RmiContext rmiContext, int PParamID, int enchantLevel, int Param1, int sell_item_stack, byte npcPParamID);

		public delegate bool Req_SendAllFriendPointDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_SendFriendPointDelegate(HostID remote, RmiContext rmiContext, long targetHIDX);

		public delegate bool Req_SendFriendRequestDelegate(HostID remote, RmiContext rmiContext, long targetHIDX);


		public delegate bool Req_SetPassiveSkillsDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<int> IDs);

		public delegate bool Req_ShopMissionAttendDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_SkillLevelUpDelegate(HostID remote, RmiContext rmiContext, int skillPParamID);


		public delegate bool Req_StartAgentDelegate(HostID remote, RmiContext rmiContext, byte agentType);

		public delegate bool Req_SubHeroDatasDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_SuccessionExtraItemDelegate(HostID remote, RmiContext rmiContext, long itemIDX, long resourceItemIDX, bool useStone, bool keepState, bool keepBlood);

		public delegate bool Req_SuccessionItemDelegate(HostID remote, RmiContext rmiContext, long itemIDX, long resourceItemIDX, bool useStone);

		public delegate bool Req_SyncArenaDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_TOC_MyInfoDelegate(HostID remote, RmiContext rmiContext);

		/// <summary>
		/// startNum and count are signed ints, so the type does not stop a negative start or count.
		/// </summary>
		public delegate bool Req_TOC_RankPageDelegate(HostID remote, RmiContext rmiContext, int startNum, int count);

		public delegate bool Req_TalismanDecomposeDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<long> itemUIDs);

		/// <summary>
		/// enchantItemUID is passed separately from materialItemUIDList, so the signature does not
		/// stop the same id from appearing in both.
		/// </summary>
		public delegate bool Req_TalismanEnchantDelegate(HostID remote, RmiContext rmiContext, long enchantItemUID, System.Collections.Generic.List<long> materialItemUIDList, int round);

		/// <summary>
		/// ExtendCount is a ushort, so it ranges from 0 to 65535 and cannot be negative.
		/// </summary>
		public delegate bool Req_TalismanExtendStorageDelegate(HostID remote, RmiContext rmiContext, Shared.TalismanStorageType StorageType, ushort ExtendCount);

		public delegate bool Req_TalismanListInStorageDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_TalismanLockDelegate(HostID remote, RmiContext rmiContext, bool isLock, System.Collections.Generic.List<long> lockItemUIDs);

		/// <summary>
		/// Both storage types are Shared enums; TalismanIndex is an int while InvenPage, posX and
		/// posY are bytes, each limited to 0 through 255.
		/// </summary>
		public delegate bool Req_TalismanMoveItemDelegate(HostID remote, RmiContext rmiContext, Shared.TalismanStorageType toStorageType, Shared.TalismanStorageType fromStorageType, int TalismanIndex, byte InvenPage, byte posX, byte posY, long moveItemUID);

		public delegate bool Req_TalismanSellDelegate(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<long> sell_item_UIDs);

		/// <summary>
		/// talismanExchangeOptionDatas is a list of Shared.TalismanExchangeOptionData and may be
		/// null or empty by type.
		/// </summary>
		public delegate bool Req_TalismanSuccessionDelegate(HostID remote, RmiContext rmiContext, long successionItemUID, long resourceItemUID, int successionProbUpItemID, System.Collections.Generic.List<Shared.TalismanExchangeOptionData> talismanExchangeOptionDatas);

		/// <summary>
		/// UTime is an unsigned 64-bit value, the same type Send_Ping and the skill-attack sync
		/// delegates use.
		/// </summary>
		public delegate bool Req_TimeKeyDelegate(HostID remote, RmiContext rmiContext, ulong UTime);

		public delegate bool Req_TurnOverGuildMasterDelegate(HostID remote, RmiContext rmiContext, string prefix, long memberHIDX);

		/// <summary>
		/// partyUIDX is an int and targetHIDX a long, matching the other party delegates.
		/// </summary>
		public delegate bool Req_TurnOverPartyOwnerDelegate(HostID remote, RmiContext rmiContext, int partyUIDX, long targetHIDX);

		/// <summary>
		/// pageNum is a byte and type a Shared enum.
		/// </summary>
		public delegate bool Req_TurnSpellPatternsDelegate(HostID remote, RmiContext rmiContext, byte pageNum, Shared.SpellPatternCost type);

		public delegate bool Req_UnEquipCostumeDelegate(HostID remote, RmiContext rmiContext, long costumeIdx);

		public delegate bool Req_UnEquipFairyDelegate(HostID remote, RmiContext rmiContext, long fairyIdx);

		public delegate bool Req_UnEquipItemDelegate(HostID remote, RmiContext rmiContext, long tryUnEquipItemIdx);

		public delegate bool Req_UnEquipRideDelegate(HostID remote, RmiContext rmiContext, long try_unequip_ride_idx);


		public delegate bool Req_UnLoadRideDelegate(HostID remote, RmiContext rmiContext, long try_unload_ride_idx);

		public delegate bool Req_UnPaidRankRewardsDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_Unity_SkipPacketRecvTimeDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_UpdateChargedCostsDelegate(HostID remote, RmiContext rmiContext);

		/// <summary>
		/// deltaExp is a signed int, so a negative delta fits the type.
		/// </summary>
		public delegate bool Req_UseAwakenBonusExpDelegate(HostID remote, RmiContext rmiContext, long HIDX, int deltaExp);

		public delegate bool Req_UseChangeCustomizingItemDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_UseChangeHeroNameItemDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_UseEmotionDelegate(HostID remote, RmiContext rmiContext, int emotionID);

		public delegate bool Req_UseItemDelegate(HostID remote, RmiContext rmiContext, long useItemIdx);

		/// <summary>
		/// stack is a signed int, so zero and negative stacks are representable.
		/// </summary>
		public delegate bool Req_UseItem_EtherDelegate(HostID remote, RmiContext rmiContext, int pparamID, int stack);

		public delegate bool Req_UseItem_MagicStoneDelegate(HostID remote, RmiContext rmiContext, int itemPParamID);

		public delegate bool Req_UseItem_QuickSlotDelegate(HostID remote, RmiContext rmiContext, int itemPParamID);

		public delegate bool Req_UseItem_ResetSkillLevelDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_UsurpTheGuildMasterDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Req_WarMVPDatasDelegate(HostID remote, RmiContext rmiContext, byte warMvpType);


		/// <summary>
		/// position is a Vector3 struct copied into the handler, alongside an int flightRoute.
		/// </summary>
		public delegate bool Send_CityFlightFinishedDelegate(HostID remote, RmiContext rmiContext, int flightRoute, UnityEngine.Vector3 position);

		public delegate bool Send_GiveUpEliteDungeonDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Send_GiveUpEventDungeonDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Send_Invisible_EndDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Send_Invisible_StartDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Send_LoadCompletedDelegate(HostID remote, RmiContext rmiContext);

		/// <summary>
		/// datas is a Shared.cMonListSingleGame reference and may be null.
		/// </summary>
		public delegate bool Send_MonListSingleGameDelegate(HostID remote, RmiContext rmiContext, Shared.cMonListSingleGame datas);

		/// <summary>
		/// UTime here has the same ulong type as in Req_TimeKey.
		/// </summary>
		public delegate bool Send_PingDelegate(HostID remote, RmiContext rmiContext, ulong UTime);

		/// <summary>
		/// accountIDX is a long, sent with the sender's HostID.
		/// </summary>
		public delegate bool Send_ReConnectionRequestDelegate(HostID remote, RmiContext rmiContext, long accountIDX);

		public delegate bool Send_RemoveDamageImmuneTrigger_SingleDelegate(HostID remote, RmiContext rmiContext, int BuffPParamID, int nUnitIdx);

		public delegate bool Send_ReqInfoOfDynamicChannelZonesDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Send_ReqOtherCharacterLocationInfoDelegate(HostID remote, RmiContext rmiContext, long otherHIDX);

		/// <summary>
		/// idx is a byte slot, limited to 0 through 255, and chat is a string that may be null or
		/// empty.
		/// </summary>
		public delegate bool Send_Save_SaveChatDelegate(HostID remote, RmiContext rmiContext, byte idx, string chat);

		public delegate bool Send_StartSingleGameDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Send_ZoneLoadingEndDelegate(HostID remote, RmiContext rmiContext);

		public delegate bool Send_ZoneLoadingStartDelegate(HostID remote, RmiContext rmiContext);


		/// <summary>
		/// IsFirstEffect is a byte rather than a bool, so values other than 0 and 1 fit the type;
		/// key is a uint and fEffectPos a Vector3 copy.
		/// </summary>
		public delegate bool Sync_HeroSkillAttackListDelegate(HostID remote, RmiContext rmiContext, uint key, ulong UTime, long HIDX, int nAttackID, int nSkillPParamID, int nSkillEffectID, int nSubSkillEffectID, byte IsFirstEffect, UnityEngine.Vector3 fEffectPos, System.Collections.Generic.List<int> unit_idx_List);

		/// <summary>
		/// Adds unit_pos_List after unit_idx_List; nothing in the signature makes the two lists the
		/// same length, so any pairing by index depends on the sender.
		/// </summary>
		public delegate bool Sync_HeroSkillAttackList_SingleDelegate(HostID remote, RmiContext rmiContext, uint key, ulong UTime, long HIDX, int nAttackID, int nSkillPParamID, int nSkillEffectID, int nSubSkillEffectID, byte IsFirstEffect, UnityEngine.Vector3 fEffectPos, System.Collections.Generic.List<int> unit_idx_List, System.Collections.Generic.List<UnityEngine.Vector3> unit_pos_List);

		/// <summary>
		/// unit_idx is an int next to a long HIDX, and skill_finish_data is a Shared type this
		/// declaration does not constrain.
		/// </summary>
		public delegate bool Sync_HeroSkillFinishDataDelegate(HostID remote, RmiContext rmiContext, long HIDX, int unit_idx, Shared.HeroSkillFinishData skill_finish_data);
	}
}
