/*
 * Declares delegate types nested in the partial Stub class, which derives from Nettention.Proud's
 * RmiStub, with one signature per message name from Send_EnterSingleGame to
 * Send_UpdateBuff_ToAREA. Every delegate returns bool. Each takes a HostID remote and an
 * RmiContext rmiContext first, then that message's own payload, written with fully qualified
 * System, Shared, UnityEngine and Nettention.Proud types. The types hold no state and call
 * nothing; they only fix the parameter lists that handler methods must match. The declarations are
 * kept in ordinal, case-sensitive name order, so a new one can be placed by its name.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using UnityEngine;
using Shared;

namespace GameS2C
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// For every delegate below, a handler method matches by its return type and by its
		/// parameter types in order, not by parameter names. The mixed casing and spelling of names
		/// such as zonePParamID, MapType or mapType therefore has no effect on which methods fit.
		/// Here zone_idx, HIDX and unit_idx follow ip and port, and HIDX is the only Int64 in the
		/// payload.
		/// </summary>
		public delegate bool Send_EnterSingleGameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.String ip, System.Int32 port, System.Int32 zonePParamID, System.Int32 zone_idx, System.Int64 HIDX, System.Int32 unit_idx);
		/// <summary>
		/// One message carries three sector changes at once. Added monsters arrive as full
		/// Shared.MonsterSpawnData, while leaving and remaining ones are given only as Int32 lists,
		/// so those two lists can only be matched against units the handler already holds. Nothing
		/// in the signature rules out an empty or null list.
		/// </summary>
		public delegate bool Send_Enter_Leave_Remain_Sector_MonsterListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.MonsterSpawnData> add_datas, System.Collections.Generic.List<System.Int32> leave_datas, System.Collections.Generic.List<System.Int32> remain_datas);
		/// <summary>
		/// The costume and the equipped item list both belong to the unit given by actorUnitIdx.
		/// The same leading actorUnitIdx appears in the ride, title and wing delegates, each of
		/// which carries a single value instead of a list.
		/// </summary>
		public delegate bool Send_EquippedCostumeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 actorUnitIdx, Shared.CostumeData equippedCoustume, System.Collections.Generic.List<Shared.ItemData> equippedItems);
		public delegate bool Send_EquippedRideDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 actorUnitIdx, Shared.RideData equippedRideData);
		/// <summary>
		/// Guid is a System.String here, as in Send_Occupy_Result and Send_PartyRaidResult, whereas
		/// Send_ServerLoadComplete takes a real System.Guid. A handler must use the string type to
		/// bind. clear_rank_type is a Byte, so it ranges from 0 to 255.
		/// </summary>
		public delegate bool Send_EventDungeonResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.String Guid, System.Byte clear_rank_type, System.Int32 play_time, System.Collections.Generic.List<Shared.EventDungeonResult> result_datas);
		/// <summary>
		/// A state enum paired with an Int32 nRemainSec. Send_Occupy_Progress_State uses the same
		/// shape with a different enum, so the two delegate types do not accept each other's
		/// handlers.
		/// </summary>
		public delegate bool Send_EventDungeon_Progress_StateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.EventDungeon_ModeState nState, System.Int32 nRemainSec);
		public delegate bool Send_EventDungeon_WaveInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 waveLevel, Shared.EventDungeon_WaveState nState);
		/// <summary>
		/// eventRemainTimeSec is a signed Int32 count of seconds. The cumulative purchase entries
		/// and the completed indexes come as two separate lists, and nothing in the signature ties
		/// their lengths together.
		/// </summary>
		public delegate bool Send_EventPurchaseGoodsCumulateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 eventRemainTimeSec, System.Collections.Generic.List<Shared.PurchaseGoodsCumulate> purchaseGoodsCumulateLists, System.Collections.Generic.List<System.Int32> completeIndexLists);
		/// <summary>
		/// The expel reason is a Shared.ClientExpelReason value with a free-text comment beside it.
		/// Because the comment is a string reference, the signature allows it to be null or empty.
		/// </summary>
		public delegate bool Send_ExpelErrorCodeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ClientExpelReason errorCode, System.String comment);
		/// <summary>
		/// Both the increment nAddHit and the current total nCurHit are sent, so a handler can read
		/// the total directly. The gimmick is named by the nGimmickIdx and nTargetPParamID pair,
		/// which also appears in the object-handling, object-state and bomb delegates, though not
		/// always in the same position.
		/// </summary>
		public delegate bool Send_Gimmick_HitUpdateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nGimmickIdx, System.Int32 nTargetPParamID, System.Int32 nActorObj, System.Int32 nAddHit, System.Int32 nCurHit);
		public delegate bool Send_GuildDungeonRaidResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GuildDungeonResult result_data);
		/// <summary>
		/// The quest list comes with counters of several widths. ResetRemainTimeSec and seasonIDX
		/// are Int32, while RewardRemainCount and guildPointDistribute are Bytes limited to 0
		/// through 255.
		/// </summary>
		public delegate bool Send_GuildQuestListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.GuildQuestData> questDatas, System.Int32 ResetRemainTimeSec, System.Byte RewardRemainCount, System.Int32 seasonIDX, System.Byte guildPointDistribute);
		public delegate bool Send_GuildQuest_MessageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GuildQuestMessage message, System.Int32 value);
		/// <summary>
		/// Costs and items travel as two independent lists. Both the added and the resulting guild
		/// active point values are sent, so the handler does not need to accumulate additions
		/// itself.
		/// </summary>
		public delegate bool Send_GuildQuest_UpdateCostNItemDatasDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> costs, System.Collections.Generic.List<Shared.ItemData> items, System.Int32 addedGuildActivePoint, System.Int32 resultGuildActivePoint);
		/// <summary>
		/// An error enum and an info object travel together, and nothing in the signature links
		/// whether info is filled to the value of error.
		/// </summary>
		public delegate bool Send_GuildRaidInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_GuildRaidInfo error, Shared.GuildRaidInfo info);
		public delegate bool Send_GuildRaidMessageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte raidStageStep, Shared.GuildRaidState guildRaidState);
		public delegate bool Send_GuildRaidOpenInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GuildDungeonOpenType openType, System.String HeroName, System.Int32 DungeonID);
		/// <summary>
		/// The ToAREA and ToME forms differ only in the leading unit index. The area form names a
		/// unit with nUnit_IDX, and the ToME form on the next line has no such parameter.
		/// RemoveBuff and Stat_Sync use the same split. The source is described by nActor_UnitIDX,
		/// a Byte nObjType and nObjIDX, and the buff by a Shared.BuffIDSet.
		/// </summary>
		public delegate bool Send_Heal_ToAREADelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nUnit_IDX, System.Int32 nHealPoint, System.Int32 nResultHP, System.Int32 nActor_UnitIDX, System.Byte nObjType, System.Int32 nObjIDX, Shared.BuffIDSet kIDSet);
		public delegate bool Send_Heal_ToMEDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nHealPoint, System.Int32 nResultHP, System.Int32 nActor_UnitIDX, System.Byte nObjType, System.Int32 nObjIDX, Shared.BuffIDSet kIDSet);
		/// <summary>
		/// Duel delegates identify heroes by Int64 HIDX values. WinHIDX and LoseHIDX are parameters
		/// like any other, so both arrive even when isDraw is true.
		/// </summary>
		public delegate bool Send_HeroDuelEndDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Boolean isDraw, System.Int64 WinHIDX, System.Int64 LoseHIDX);
		public delegate bool Send_HeroDuelInviteDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int64 inviteHIDX);
		/// <summary>
		/// Only two Single coordinates, DuelPosX and DuelkPosZ, are carried, so this message
		/// supplies no Y value. remainSecond is an Int32 count of seconds, and FirstHIDX and
		/// SecondHIDX name the two participants.
		/// </summary>
		public delegate bool Send_HeroDuelStartDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_HeroDuel result, System.Single DuelPosX, System.Single DuelkPosZ, System.Int32 remainSecond, System.Int64 FirstHIDX, System.Int64 SecondHIDX);
		/// <summary>
		/// An enum with one Int32 Value. Send_GuildQuest_Message and Send_Outlaw_Message share this
		/// two-parameter shape with their own enums, so the meaning of Value depends on the enum
		/// member and is not fixed here.
		/// </summary>
		public delegate bool Send_HeroDuel_MessageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.HeroDuel_Message messageType, System.Int32 Value);
		public delegate bool Send_HeroTitleListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<System.Int32> titlePParamIDs);
		public delegate bool Send_InviteToPartyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.HeroZoneData applicant_hero_zone_data);
		/// <summary>
		/// The inventory arrives in slices. Each call carries one ItemData list with sliceindex,
		/// length and total, but the signature does not state whether length counts the items in
		/// datas or whether sliceindex starts at zero.
		/// </summary>
		public delegate bool Send_ItemListInInventorySliceDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> datas, System.Int32 sliceindex, System.Int32 length, System.Int32 total);
		/// <summary>
		/// This has the same payload as Send_InviteToParty, a single Shared.HeroZoneData. One
		/// method can be converted to either delegate type, but an instance of one type cannot be
		/// assigned to a variable of the other without wrapping.
		/// </summary>
		public delegate bool Send_JoinToPartyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.HeroZoneData applicant_hero_zone_data);
		public delegate bool Send_KillAssistInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 kill_unit_idx, System.Collections.Generic.List<System.Int32> assist_datas);
		/// <summary>
		/// Heroes leaving a sector are sent as Shared.HeroLeaveSectorData entries, while leaving
		/// monsters in the next delegate are bare Int32 indexes.
		/// </summary>
		public delegate bool Send_LeaveSector_HeroListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.HeroLeaveSectorData> hero_datas);
		public delegate bool Send_LeaveSector_MonsterListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<System.Int32> monster_datas);
		/// <summary>
		/// The start inquiry and both group-create delegates share a leading Byte modeType and
		/// Int32 zonePParamID, plus a trailing Boolean isImmediateStart.
		/// </summary>
		public delegate bool Send_MatchedGame_Start_InquireDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte modeType, System.Int32 zonePParamID, System.Int32 groupIndex, System.Int32 roomIndex, System.Boolean isImmediateStart);
		public delegate bool Send_MatchingEnterFailDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte MapType, Shared.Error_GroupMatching error_result, System.Collections.Generic.List<Shared.MatchGroupMemberInfo> memberInfoList);
		public delegate bool Send_MatchingGroup_CreateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte modeType, System.Int32 zonePParamID, System.Int32 prepareGroupID, System.Boolean isImmediateStart);
		/// <summary>
		/// curAcceptCount and maxAcceptCount are Bytes, so both are bounded to 0 through 255, and a
		/// larger group size cannot be expressed by this message.
		/// </summary>
		public delegate bool Send_MatchingGroup_CreateInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte modeType, System.Int32 zonePParamID, System.Int32 prepareGroupID, System.Byte curAcceptCount, System.Byte maxAcceptCount, System.Boolean isImmediateStart);
		public delegate bool Send_MatchingGroup_InfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte modeType, System.Int32 zonePParamID, Shared.Error_GroupMatching error_result, System.Int32 groupIndex, System.Collections.Generic.List<Shared.MatchGroupMemberInfo> memberInfoList);
		public delegate bool Send_MatchingRecruitInviteHeroDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte modeType, System.Int32 zonePParamID, System.Int32 rvrRewardID);
		/// <summary>
		/// Here error_result comes before modeType, the reverse of
		/// Send_Matching_Cancel_InMatchingRoom. A handler written for that order will not bind to
		/// this delegate.
		/// </summary>
		public delegate bool Send_MatchingRemovedRoomDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_GroupMatching error_result, System.Byte modeType);
		public delegate bool Send_MatchingRoomListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 groupIndex, System.Collections.Generic.List<Shared.MatchingRoomData> roomDataList);
		public delegate bool Send_MatchingStateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte mapType, System.Boolean bRegistMatch);
		public delegate bool Send_Matching_CancelDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte modeType, System.Int32 zonePParamID, System.Int32 groupIndex, Shared.MatchGroupMemberInfo heroInfo);
		public delegate bool Send_Matching_Cancel_InMatchingRoomDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte modeType, Shared.Error_GroupMatching error_result);
		/// <summary>
		/// total_time and elapsed_time arrive together, so a remaining time can be derived by
		/// subtraction. For example, 600 and 150 leave 450. The names do not state a unit for
		/// either value.
		/// </summary>
		public delegate bool Send_ModeCurrentStateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte map_type, System.Int32 zone_idx, System.Byte zone_state, System.Int32 total_time, System.Int32 elapsed_time);
		public delegate bool Send_ModeEndDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte map_type, System.Int32 zone_idx);
		public delegate bool Send_ModePauseStateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte MapType, System.Boolean bPause, System.Int32 nLeftTime, System.Int32 nConnectWaitTime);
		/// <summary>
		/// This delegate has no payload beyond remote and rmiContext, so the call itself is the
		/// whole signal. Send_ReservedTerritoryEnter has the same empty shape.
		/// </summary>
		public delegate bool Send_ModeReturnToZoneDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Send_ModeStartDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte zone_type, System.Int32 zone_idx, System.Int32 play_time);
		public delegate bool Send_Monster_ChangeTargetDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 monster_unit_idx, System.Int32 target_unit_idx);
		/// <summary>
		/// Engage positions arrive as a list, so one message can cover several entries, while
		/// Send_Monster_Move carries a single Shared.UnitMoveSyncData.
		/// </summary>
		public delegate bool Send_Monster_Engage_Position_ServerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.MonsterEngagePositionData> engage_datas);
		/// <summary>
		/// EscapePosition is a UnityEngine.Vector3 and TimeMS is an Int32. The knockback,
		/// knockback-down and pull delegates carry their times the same way through nTime_MS.
		/// </summary>
		public delegate bool Send_Monster_EscapeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 monster_unit_idx, UnityEngine.Vector3 EscapePosition, System.Int32 TimeMS);
		public delegate bool Send_Monster_MoveDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.UnitMoveSyncData monster_move_Data);
		/// <summary>
		/// Skill start, position update and target update each take a different Shared type, so
		/// each needs its own handler signature.
		/// </summary>
		public delegate bool Send_Monster_StartSkill_ServerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.MonsterEngageAttackData engage_attack_data);
		public delegate bool Send_Monster_StateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 unit_idx, System.Byte state);
		public delegate bool Send_Monster_UpdatePositionsSkill_ServerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.MonsterEngageAttackData_UpdatePositions engage_attack_update_data);
		public delegate bool Send_Monster_UpdateTargetsSkill_ServerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.MonsterEngageAttackData_UpdateTargets engage_attack_update_data);
		public delegate bool Send_NewFriendInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.FriendData new_friend_data);
		public delegate bool Send_NewMailInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.MailData mail_data);
		public delegate bool Send_NewServerMailInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ServerMailData sendData);
		/// <summary>
		/// DirAngle travels as a single Byte, giving 256 possible values, and this signature does
		/// not define how they map to an angle. factionGroupType is also a Byte in Send_NonPVP_Info
		/// and in Send_Unit_FactionChanged.
		/// </summary>
		public delegate bool Send_NonPVP_End_Postion_InfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int64 HIDX, System.Byte factionGroupType, UnityEngine.Vector3 Postion, System.Byte DirAngle);
		public delegate bool Send_NonPVP_InfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int64 HIDX, System.Byte factionGroupType);
		/// <summary>
		/// The three Int32 identifiers come in the order nActorObj, nGimmickIdx, nTargetPParamID,
		/// while Send_Obj_StateUpdate and Send_Gimmick_HitUpdate start with nGimmickIdx. All three
		/// are Int32, so a handler that uses the wrong order still binds and compiles but reads the
		/// wrong values.
		/// </summary>
		public delegate bool Send_Obj_Handling_ActionDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nActorObj, System.Int32 nGimmickIdx, System.Int32 nTargetPParamID, Shared.Obj_Handing_Action eAction);
		public delegate bool Send_Obj_StateUpdateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nGimmickIdx, System.Int32 nTargetPParamID, System.Int32 nActorObj, System.Byte nAllianceType, Shared.Obj_Handing_State handingState, System.Int32 nRemainTime);
		/// <summary>
		/// ArkCnt and BelCnt are two separate Int32 counts. The same Ark and Bel pairing recurs as
		/// kArkRoleInfoList and kBelRoleInfoList in Send_Occupy_Sys_Role_Info.
		/// </summary>
		public delegate bool Send_OccupyReqCntDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 ArkCnt, System.Int32 BelCnt);
		public delegate bool Send_Occupy_BombAttackDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nUnitIDX, System.Int32 nGimmickIdx, System.Int32 nTargetPParamID, UnityEngine.Vector3 position);
		/// <summary>
		/// The kill log and the leader delegates identify heroes by Int64 HIDX values rather than
		/// by the Int32 unit indexes used in combat delegates.
		/// </summary>
		public delegate bool Send_Occupy_KillLogDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int64 killHIDX, System.Int64 deathHIDX);
		public delegate bool Send_Occupy_Leader_Require_ToLeaderDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int64 requireHIDX);
		public delegate bool Send_Occupy_Leader_Require_ToUserDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Boolean bResult);
		public delegate bool Send_Occupy_Leader_SetDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int64 leaderHIDX, System.Byte nAllianceType);
		public delegate bool Send_Occupy_OrderDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nGimmickIdx, System.Int32 nObj, Shared.Occupy_Order nOrder);
		/// <summary>
		/// An overall error_result is sent beside the result and flag lists, and the signature does
		/// not tie the list contents to the error value.
		/// </summary>
		public delegate bool Send_Occupy_PlayingInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult error_result, System.Collections.Generic.List<Shared.OccupyResult> result_datas, System.Collections.Generic.List<Shared.GimmickSimpleData> flag_datas);
		public delegate bool Send_Occupy_Progress_StateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Occupy_ModeState nState, System.Int32 nRemainSec);
		public delegate bool Send_Occupy_ResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.String Guid, System.Collections.Generic.List<Shared.OccupyResult> result_datas, System.Int32 playTimeSec, Shared.Guild_Contents contentsType);
		public delegate bool Send_Occupy_Role_SelectDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int64 HIDX, System.Int32 unitIdx, Shared.Occupy_Role nSelectRoleID);
		public delegate bool Send_Occupy_Sys_Role_InfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.Occupy_RoleInfo> kArkRoleInfoList, System.Collections.Generic.List<Shared.Occupy_RoleInfo> kBelRoleInfoList);
		public delegate bool Send_Occupy_Update_Red_UnitDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 unit_idx, System.Boolean bShow);
		public delegate bool Send_OnOffEventDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte eventType, System.Boolean onOff);
		public delegate bool Send_OpenEventDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.OpenEventData data);
		public delegate bool Send_OutlawField_LeaveZoneDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 zonepparamID);
		/// <summary>
		/// outlawPoint is an unsigned UInt32, so it cannot be negative, while changedPoint is a
		/// signed Int32 and can hold negative values. The stay and change times in the next two
		/// delegates are also UInt32 seconds.
		/// </summary>
		public delegate bool Send_OutlawField_OutlawPointDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.UInt32 outlawPoint, System.Int32 changedPoint);
		public delegate bool Send_OutlawField_StayRemainTimeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.UInt32 remainTimeSec);
		public delegate bool Send_OutlawField_TimeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Boolean isDay, System.UInt32 remainChangeTimeSec);
		public delegate bool Send_Outlaw_MessageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Outlaw_Message messageType, System.Int32 Value);
		public delegate bool Send_PC_PurchaseShopGoods_CashDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Shop errorResult, Shared.ShopGoods shopGoods);
		public delegate bool Send_PartyRaidResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.String Guid, System.Byte clear_rank_type, System.Int32 play_time, System.Collections.Generic.List<Shared.PartyRaidResult> result_datas);
		public delegate bool Send_PartyRaid_CharBelongDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 dungeonPParamID);
		public delegate bool Send_PartySettingDataDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.PartyInfoBase Party_Info_Base);
		/// <summary>
		/// Quest data and a list of Shared.IntPair removals arrive in one call, so updates and
		/// removals for the same message are delivered together.
		/// </summary>
		public delegate bool Send_QuestListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.HeroQuestData> questDatas, System.Collections.Generic.List<Shared.IntPair> removes);
		public delegate bool Send_RaidBossClearInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.RaidBossResult info);
		public delegate bool Send_RaidBossClearInfo_UnionRaidTypeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.RaidBossResult_UnionRaidType info);
		/// <summary>
		/// HP and damage use Int64, so values above Int32's limit of 2,147,483,647 fit. The boss is
		/// named by monsterPParamID, not by a unit index.
		/// </summary>
		public delegate bool Send_RaidBossInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 monsterPParamID, System.Int64 curHP, System.Int64 maxHP, System.Int64 arkandDamage, System.Int64 belzabueDamage);
		public delegate bool Send_RaidBoss_ChangePhaseDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 unit_idx, System.Byte phase);
		public delegate bool Send_RaidBoss_Dragon_HowlingDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 unit_idx, System.Int32 remain_damage);
		public delegate bool Send_ReceiveAbleFriendPointDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int64 friendHIDX);
		public delegate bool Send_RefuseToPartyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Boolean join, System.Byte receiveType, System.String targetName);
		public delegate bool Send_RemoveBuff_ToAREADelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nBuff_Unit_IDX, Shared.BuffData kBuff);
		public delegate bool Send_RemoveBuff_ToMEDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.BuffData kBuff);
		public delegate bool Send_ResOtherCharacterLocationInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Remote ret, System.Int32 zonePParamId, UnityEngine.Vector3 destPosition);
		public delegate bool Send_ReservedTerritoryEnterDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public delegate bool Send_ResistBuff_ToCasterDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 UnitIDX, Shared.BuffIDSet kIDSet);
		/// <summary>
		/// Respawned monsters arrive as full MonsterSpawnData, the same element type as the added
		/// list in Send_Enter_Leave_Remain_Sector_MonsterList.
		/// </summary>
		public delegate bool Send_Respawn_MonsterListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.MonsterSpawnData> monster_datas);
		public delegate bool Send_SecondClassResetDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 secondClassID);
		public delegate bool Send_SelectTitleDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 actorUnitIdx, System.Int32 selectedTitlePParamID);
		/// <summary>
		/// modeGuid is a System.Guid here, unlike the string Guid parameters of the result
		/// delegates. HeroData and the Guid arrive in the same call.
		/// </summary>
		public delegate bool Send_ServerLoadCompleteDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.HeroData heroData, System.Guid modeGuid);
		public delegate bool Send_ShowGuidePopupDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ServerGuidePopupType type);
		/// <summary>
		/// Quick slots come as one Int32 list, so list position is the only ordering this signature
		/// carries.
		/// </summary>
		public delegate bool Send_SkillQuickSlotsDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<System.Int32> pparamIDs);
		public delegate bool Send_SpellPatternDataDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.SpellPatternData data);
		public delegate bool Send_StartSingleGameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 dungeonPParamID);
		public delegate bool Send_Stat_Sync_ToAreaDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nUnit_IDX, System.Collections.Generic.List<Shared.StatBase> kStatData);
		public delegate bool Send_Stat_Sync_ToMeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.StatBase> kStatData);
		public delegate bool Send_State_DoorListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.DoorState> doorList);
		public delegate bool Send_State_GimmickListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.GimmickState> gimmickList);
		public delegate bool Send_SyncEquippedWingDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 actorUnitIdx, Shared.WingData equippedWingData);
		public delegate bool Send_SyncGameOptionDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte optionFlags, System.Int32 actorIDX, System.Boolean onOff);
		/// <summary>
		/// level is an Int16, which holds -32,768 to 32,767, narrower than the Int32 HP and
		/// battlePower values in the same message. The position is a full Vector3 paired with
		/// ZonePParamID.
		/// </summary>
		public delegate bool Send_SyncPartyMemberDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int64 HIDX, System.Int16 level, System.Int32 curHP, System.Int32 maxHP, System.Int32 ZonePParamID, UnityEngine.Vector3 position, System.Int32 battlePower);
		/// <summary>
		/// Three Byte type codes travel here. PvP_LossPointType and PvP_WarPointType each come with
		/// their own Int32 change value, so two independent point changes arrive in one message.
		/// </summary>
		public delegate bool Send_SystemMessage_PVPDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Byte PVP_KillType, System.String hero_name, System.Byte PvP_LossPointType, System.Int32 change_point, System.Byte PvP_WarPointType, System.Int32 change_warPoint);
		public delegate bool Send_SystemMessage_RankerKillDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.String kill_hero_name, System.String death_hero_name);
		public delegate bool Send_SystemMsgInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 textTableID);
		/// <summary>
		/// The door is identified by the string sDoorName rather than by an index, with bOnOff as
		/// the only other value.
		/// </summary>
		public delegate bool Send_TriggerCommand_DoorDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.String sDoorName, System.Boolean bOnOff);
		public delegate bool Send_TriggerCommand_TeleportDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 objectIDX, UnityEngine.Vector3 position);
		public delegate bool Send_UnionRaidBossClearInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.UnionRaidBossResult info);
		/// <summary>
		/// A buff id, an Int32 duration_time and a full Shared.UnitMoveSyncData arrive together, so
		/// one call delivers both the effect and the movement data.
		/// </summary>
		public delegate bool Send_Unit_Abnormal_State_ServerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 attack_unit_idx, System.Int32 target_unit_idx, System.Int32 buffPParamID, System.Int32 duration_time, Shared.UnitMoveSyncData monster_move_Data);
		/// <summary>
		/// Buff end and buff start on the next line have identical parameter lists. They are told
		/// apart only by delegate type, and a method meant for one converts to the other without
		/// error.
		/// </summary>
		public delegate bool Send_Unit_Buff_EndDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 unit_idx, System.Int32 buffPParamID);
		public delegate bool Send_Unit_Buff_StartDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 unit_idx, System.Int32 buffPParamID);
		/// <summary>
		/// The four damaged-data delegates differ only in which identifiers come before the shared
		/// List&lt;Shared.UnitDamagedDataBase&gt;. Base has AttackUnitIdx alone, AttackID adds
		/// AttackID, Buff adds BuffPParamID, and Full carries both.
		/// </summary>
		public delegate bool Send_Unit_DamagedData_AttackIDDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 AttackUnitIdx, System.Int32 AttackID, System.Collections.Generic.List<Shared.UnitDamagedDataBase> damaged_datas);
		public delegate bool Send_Unit_DamagedData_BaseDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 AttackUnitIdx, System.Collections.Generic.List<Shared.UnitDamagedDataBase> damaged_datas);
		public delegate bool Send_Unit_DamagedData_BuffDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 AttackUnitIdx, System.Int32 BuffPParamID, System.Collections.Generic.List<Shared.UnitDamagedDataBase> damaged_datas);
		public delegate bool Send_Unit_DamagedData_FullDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 AttackUnitIdx, System.Int32 AttackID, System.Int32 BuffPParamID, System.Collections.Generic.List<Shared.UnitDamagedDataBase> damaged_datas);
		/// <summary>
		/// One call carries the killer and dead unit indexes, a Vector3 kDeadPox, three revive
		/// values, a skill effect id, BeyondExpProtectCount, a DecreasedBeyondExpType value and
		/// LossWarPoint. The parameter DecreasedBeyondExpType shares its type's name, which C#
		/// allows.
		/// </summary>
		public delegate bool Send_Unit_Dead_ServerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 kill_unit_idx, System.Int32 dead_unit_idx, UnityEngine.Vector3 kDeadPox, System.Int32 ReviveNormal, System.Int32 ReviveCash, System.Int32 ReviveAuto_Time, System.Int32 skillEffectID, System.Int32 BeyondExpProtectCount, Shared.DecreasedBeyondExpType DecreasedBeyondExpType, System.Int32 LossWarPoint);
		public delegate bool Send_Unit_FactionChangedDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 unit_idx, System.Byte faction_group_type);
		public delegate bool Send_Unit_FeatureDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nUnit_IDX, Shared.BuffIDSet kIDSet, Shared.BuffCondition kCondition);
		/// <summary>
		/// KnockBack, KnockBackDown and Pull have identical parameter lists: an Int32 unit, a
		/// Vector3 position, an Int32 nTime_MS and a BuffIDSet. One method can be converted to all
		/// three delegate types, but the types stay distinct, so an instance of one cannot be
		/// stored where another is expected.
		/// </summary>
		public delegate bool Send_Unit_KnockBackDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nUnit_IDX, UnityEngine.Vector3 kPosition, System.Int32 nTime_MS, Shared.BuffIDSet kIDSet);
		public delegate bool Send_Unit_KnockBackDownDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nUnit_IDX, UnityEngine.Vector3 kPosition, System.Int32 nTime_MS, Shared.BuffIDSet kIDSet);
		public delegate bool Send_Unit_PullDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nUnit_IDX, UnityEngine.Vector3 kPosition, System.Int32 nTime_MS, Shared.BuffIDSet kIDSet);
		public delegate bool Send_UpdateAchievementListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.AchievementData> datas);
		/// <summary>
		/// This has the same shape as Send_RemoveBuff_ToAREA: an Int32 nBuff_Unit_IDX with one
		/// Shared.BuffData. Update and removal messages for a unit's buff are therefore told apart
		/// only by delegate type.
		/// </summary>
		public delegate bool Send_UpdateBuff_ToAREADelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Int32 nBuff_Unit_IDX, Shared.BuffData kBuff);
	}
}
