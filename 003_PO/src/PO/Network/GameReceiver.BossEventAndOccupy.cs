/*
 * Receives server-to-client remote calls for field bosses and raids, the faction occupation
 * battle, guild wars, guild raids and dungeons, tribute, guild quests and single dungeon entry,
 * and hands each one to the client code that owns it. Two shapes repeat. A response handler first
 * releases the ResponseLock entry keyed by its GameS2C.Common id, then invokes a one-shot callback
 * field of this class and sets that field to null. A push handler forwards its arguments to a
 * static receiver in PO.Logic or PO.GameMode. A few pushes pick their receiver from the current
 * game mode of the World singleton, and every handler that completes returns true.
 */
using UnityEngine;
using System.Collections.Generic;
using Shared;
using PO.GameMode;
using static PParam3.PParamData_One;
using PO.Logic;

namespace PO.Network
{
	public sealed partial class GameReceiver : IReceiver
	{

		/// <summary>
		/// Moves the unit with index objectIdx to pos. For the unit the account currently controls,
		/// the hero controller is stopped and disabled before the move and re-enabled one frame
		/// later. Other units are only repositioned. If UnitManager has no instance, the message is
		/// dropped but still returns true.
		/// </summary>
		public bool Send_TriggerCommand_Teleport(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int objectIdx , UnityEngine.Vector3 pos )
		{
			if(Singleton<UnitManager>.Instance != null)
			{
				UnitRef unitRef = Singleton<UnitManager>.Instance.getUnit(objectIdx);
				if(!Ref.check(unitRef))
				{
					// The match is by index against Account.CurrentUnitIdx. Any other index takes
					// the plain setPosition branch below without touching the controller.
					if(objectIdx == Singleton<Account>.Instance.CurrentUnitIdx)
					{
						// When the index is the local unit but HeroController has no instance,
						// nothing is moved at all, because setPosition sits inside this check.
						if(Singleton<HeroController>.Instance != null)
						{
							// Stopping and disabling come before setPosition, so the controller is
							// inactive at the moment the position is overwritten.
							Singleton<HeroController>.Instance.stop();
							Singleton<HeroController>.Instance.disable();

							unitRef.get().setPosition(pos, true);

							// Re-enabling is deferred through CoroutineDelegate.nextFrame, so the
							// controller stays off for the rest of the frame in which the unit
							// jumped. The delegate reads HeroController.Instance again when it
							// runs, and it passes false to enable.
							HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate() { Singleton<HeroController>.Instance.enable(false); });
						}
					}
					else
					{
						unitRef.get().setPosition(pos, true);
					}
				}
				else
				{
					// The error logs only the index. No position change happens on this path, and
					// the handler still returns true.
					Logger.error("텔레포트 처리하는데 objectIdx {0} 인 유닛이 메니저 상 없다.", objectIdx);
				}
			}

			return true;
		}

		/// <summary>
		/// The map type arrives as a byte and is cast to PParamData_One.MapType. The pause flag,
		/// remaining time and connect-wait time pass to GameModeCommon unchanged.
		/// </summary>
		public bool Send_ModePauseState(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte MapType, bool bPause, int nLeftTime, int nConnectWaitTime)
		{
			PO.Logic.GameModeCommon.Receive_ModePauseState((PParam3.PParamData_One.MapType)MapType, bPause, nLeftTime, nConnectWaitTime);
			return true;
		}
		
		public bool ResBossEvents(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.BossEventData> datas )
		{
			// Unlock runs before the callback, so the Res_BossEvents lock is already released
			// while the callback executes.
			ResponseLock.Unlock(GameS2C.Common.Res_BossEvents, true);
			// The callback must have been set before this response arrives. Invoking a null
			// delegate throws a NullReferenceException, and the line that clears it would then not
			// run.
			ResBossEventsCallback(datas);
			// Clearing makes the callback one-shot: a later Res_BossEvents finds null unless a new
			// callback was stored in between.
			ResBossEventsCallback = null;
			return true;
		}

		public bool SendBossEvent(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.BossEventData data )
		{
			// One boss event goes to both FieldBoss and FieldRaid, in that order. This handler
			// applies no game mode check before either call.
			FieldBoss.Received_BossEvent (data);
			FieldRaid.Received_BossEvent (data);

			return true;
		}

		public bool SendBossEventMsgNotify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int bossEventID, int remainSec )
		{
			// The countdown notice follows the same two-way fan-out as SendBossEvent, with
			// bossEventID and remainSec passed unchanged.
			FieldBoss.Received_BossEventMsgNotify (bossEventID, remainSec);
			FieldRaid.Received_BossEventMsgNotify (bossEventID, remainSec);

			return true;
		}

		public bool SendBossEventEndMsg(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int bossEventID, bool isKilled )
		{
			// Unlike the two handlers above, the end message reaches FieldBoss only; FieldRaid is
			// not called here.
			FieldBoss.Received_BossEventEndMsg (bossEventID, isKilled);

			return true;
		}

		public bool SendRaidBossInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int monsterID, long curHP, long maxHP, long arkandDamage, long belzabueDamage )
		{
			// Current and max HP and the two damage totals are longs and pass straight through to
			// FieldRaid.
			PO.Logic.FieldRaid.Received_RaidBossInfo (monsterID, curHP, maxHP, arkandDamage, belzabueDamage);

			return true;
		}


		public bool SendRaidBossClearInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.RaidBossResult result )
		{
			// The plain raid result goes to its own FieldRaid receiver. The two union raid
			// variants below share a different one.
			PO.Logic.FieldRaid.Received_RaidBossClearInfo (result);

			return true;
		}

		// 연합 레이드 결과보고 받기.
		public bool SendUnionRaidBossClearInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.UnionRaidBossResult result )
		{
			// Both union raid result handlers share Received_UnionRaidBossClearInfo. This one
			// fills the first argument and passes null for the second.
			PO.Logic.FieldRaid.Received_UnionRaidBossClearInfo (result, null);

			return true;
		}

		// 연합 레이드 결과보고 받기.
		public bool Send_RaidBossClearInfo_UnionRaidType(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.RaidBossResult_UnionRaidType result )
		{
			// Mirror of the handler above: the RaidBossResult_UnionRaidType result goes in the
			// second slot with null in the first. Each call therefore carries exactly one non-null
			// result.
			PO.Logic.FieldRaid.Received_UnionRaidBossClearInfo (null, result);

			return true;
		}


		public bool SendEnterOccupy(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string ip, int port, int zone_idx, byte mapType, long hero_idx, int unit_idx, Shared.Guild_Contents contents )
		{
			// The connection address ip and port are forwarded with the raw map type byte, the
			// hero and unit indexes and the guild contents type.
			PO.Logic.RVROccupy.Received_EnterOccupy(ip, port, mapType, hero_idx, unit_idx, contents);

			return true;
		}

		public bool SendDragonBloodPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte factionType, int DragonBloodPoint )
		{
			// This handler only acts while the World's current game mode is RVROccupy. In any
			// other mode the point update is dropped and the mode is logged as an error.
			if( SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.RVROccupy )
			{
				// factionType arrives as a byte and is cast to FactionGroupType for the receiver.
				PO.Logic.RVROccupy.Received_DragonBloodPoint((FactionGroupType)factionType, DragonBloodPoint);
			}
			else
			{
				Logger.error("정의하지 않은 연맹전 모드타입 {0}", SingletonMB<World>.Instance.getCurrentGameModeType());
			}

			return true;
		}

		public bool  Send_KillAssistInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int kill_unit_idx, List<int> assist_datas )
		{
			// This uses the same mode gate as SendDragonBloodPoint. The killer index and assist
			// list reach RVROccupy only in RVROccupy mode; otherwise they are dropped with an
			// error log.
			if( SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.RVROccupy )
			{
				PO.Logic.RVROccupy.Received_KillAssistInfo(kill_unit_idx, assist_datas);
			}
			else
			{
				Logger.error("정의하지 않은 연맹전 모드타입 {0}", SingletonMB<World>.Instance.getCurrentGameModeType());
			}


			return true;
		}

		public bool Send_Occupy_Update_Red_Unit(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int unit_idx, bool bShow )
		{
			// The unit index and show flag pass unchanged to RVROccupy, with no mode check here.
			PO.Logic.RVROccupy.Received_Occupy_Update_Red_Unit (unit_idx, bShow);

			return true;
		}

		public bool Send_Occupy_Sys_Role_Info(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.Occupy_RoleInfo> kArkRoleInfoList, List<Shared.Occupy_RoleInfo> kBelRoleInfoList )
		{
			// The two role lists are forwarded in a fixed order, kArkRoleInfoList first and
			// kBelRoleInfoList second.
			PO.Logic.RVROccupy.Received_OccupySysRoleInfo (kArkRoleInfoList, kBelRoleInfoList);

			return true;
		}

		public bool Res_Occupy_Role_Select(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult nResultID, Shared.Occupy_Role nSelectRoleID )
		{
			// This is the response to a role selection request. The result and the chosen role go
			// to the stored callback. Send_Occupy_Role_Select below is the push form, which
			// carries hero and unit indexes to RVROccupy instead.
			ResponseLock.Unlock(GameS2C.Common.Res_Occupy_Role_Select, true);

			ResOccupyRoleSelectCallback(nResultID, nSelectRoleID);
			ResOccupyRoleSelectCallback = null;

			return true;
		}

		public bool Send_Occupy_Role_Select(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long nHeroIdx, int unitIdx, Shared.Occupy_Role nSelectRoleID )
		{
			PO.Logic.RVROccupy.Received_OccupyRoleSelect (nHeroIdx, unitIdx, nSelectRoleID);

			return true;
		}

		public bool Send_Occupy_Progress_State(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Occupy_ModeState nState, int nRemainSec )
		{
			// The mode state and remaining seconds go to RVROccupy as delivered.
			PO.Logic.RVROccupy.Received_Occupy_Progress_State (nState, nRemainSec);

			return true;
		}

		public bool Send_Occupy_Leader_Set(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long nLeaderHeroIdx, byte factionType )
		{
			// The leader's hero index is forwarded with the faction byte cast to FactionGroupType,
			// as in the other occupy handlers.
			PO.Logic.RVROccupy.Received_Occupy_Leader_Set (nLeaderHeroIdx, (FactionGroupType)factionType);

			return true;
		}

		public bool Res_Occupy_Leader_Change(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult nResult, long nChangeHeroIdx )
		{
			// The leader change response follows the unlock, invoke, clear order. The callback
			// receives the result and the hero index named in the change.
			ResponseLock.Unlock(GameS2C.Common.Res_Occupy_Leader_Change, true);

			Res_Occupy_Leader_ChangeCallback(nResult, nChangeHeroIdx);
			Res_Occupy_Leader_ChangeCallback = null;

			return true;
		}

		public bool Res_Occupy_Leader_Require(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult nResult )
		{
			// The callback receives just the result code for the leader request.
			ResponseLock.Unlock(GameS2C.Common.Res_Occupy_Leader_Require, true);

			Res_Occupy_Leader_RequireCallback(nResult);
			Res_Occupy_Leader_RequireCallback = null;

			return true;
		}

		public bool Send_Occupy_Leader_Require_ToLeader(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long nRequireHeroIdx )
		{
			// This push passes the requesting hero's index to RVROccupy, separate from the Res_
			// responses around it.
			PO.Logic.RVROccupy.Received_Occupy_Leader_Require_ToLeader (nRequireHeroIdx);

			return true;
		}

		public bool Res_Occupy_Leader_Require_Ans(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult nResult )
		{
			// The answer response clears its own lock and callback, independent of
			// Res_Occupy_Leader_Require.
			ResponseLock.Unlock(GameS2C.Common.Res_Occupy_Leader_Require_Ans, true);

			Res_Occupy_Leader_Require_AnsCallback(nResult);
			Res_Occupy_Leader_Require_AnsCallback = null;

			return true;
		}

		public bool Send_Occupy_Leader_Require_ToUser(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool nResult )
		{
			// A single bool is forwarded to RVROccupy. Despite its parameter name, it is not an
			// ErrorResult.
			PO.Logic.RVROccupy.Received_Occupy_Leader_Require_ToUser (nResult);

			return true;
		}

		public bool Res_Occupy_Order(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int nGimmickIdx, int nObj, Shared.Occupy_Order nOrder, Shared.ErrorResult bResult )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_Occupy_Order, true);

			// The arguments are reordered for the callback. The result comes first, then gimmick
			// index, object and order, while the incoming message puts the result last.
			Res_Occupy_OrderCallback(bResult, nGimmickIdx, nObj, nOrder);
			Res_Occupy_OrderCallback = null;

			return true;
		}

		public bool Send_Occupy_Order(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int nGimmickIdx, int nObj, Shared.Occupy_Order nOrder )
		{
			// The push form carries the same gimmick, object and order values without a result
			// code.
			PO.Logic.RVROccupy.Received_Occupy_Order (nGimmickIdx, nObj, nOrder);

			return true;
		}

		public bool Send_Gimmick_HitUpdate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int nGimmickIdx, int nTargetPParamID, int nActorObj, int nAddHit, int nCurHit )
		{
			// Gimmick hit updates go to GameModeCommon rather than RVROccupy, and this handler
			// applies no mode check.
			PO.Logic.GameModeCommon.Received_Gimmick_HitUpdate(nGimmickIdx, nTargetPParamID, nActorObj, nAddHit, nCurHit);

			return true;
		}

		public bool Send_Obj_StateUpdate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int nGimmickIdx, int nTargetObj, int nActorObj, byte factionType,  Shared.Obj_Handing_State handingState, int nValue )
		{
			// factionType stays a raw byte here, unlike the occupy handlers that cast it to
			// FactionGroupType before forwarding.
			PO.Logic.GameModeCommon.Received_Obj_StateUpdate(nGimmickIdx, nTargetObj, nActorObj, factionType, handingState, nValue);

			return true;
		}

		public bool Send_Obj_Handling_Action(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int nActorObj, int nGimmickIdx, int nTargetPParamID, Shared.Obj_Handing_Action eAction )
		{
			// An object handling action by another actor goes to GameModeCommon with the actor
			// index first.
			PO.Logic.GameModeCommon.Received_Obj_Handling_Action (nActorObj, nGimmickIdx, nTargetPParamID, eAction);

			return true;
		}

		public bool Res_Obj_Handling_Action(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int nGimmickIdx, int nTargetPParamID, Shared.Obj_Handing_Action eAction, Shared.ErrorResult nResult )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_Obj_Handling_Action, true);

			// The callback receives the result code alone.
			Res_Obj_Handling_ActionCallback(nResult);
			Res_Obj_Handling_ActionCallback = null;

			return true;
		}

		public bool Send_Occupy_Result(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid_matchid, List<Shared.OccupyResult> result_datas, int playTimeSec, Shared.Guild_Contents contentsType )
		{
			// The match id string, per-unit results, play time in seconds and contents type go to
			// RVROccupy unchanged.
			PO.Logic.RVROccupy.Received_Occupy_Result(guid_matchid, result_datas, playTimeSec, contentsType);

			return true;
		}

		public bool Send_Occupy_PlayingInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult error_result, List<Shared.OccupyResult> result_datas, List<Shared.GimmickSimpleData> flag_datas )
		{
			// The error result is passed along with the data lists, so RVROccupy receives both the
			// status and the results and flag states in one call.
			PO.Logic.RVROccupy.Received_Occupy_PlayingInfo(error_result, result_datas, flag_datas);

			return true;
		}

		public bool Res_Occupy_BombAttack(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult error_result, int nGimmickIdx, int nTargetPParamID, UnityEngine.Vector3 position )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_Occupy_BombAttack, true);

			// The callback gets the result first, then the same gimmick, target and position
			// fields that Send_Occupy_BombAttack pushes.
			Res_Occupy_BombAttackCallback(error_result, nGimmickIdx, nTargetPParamID, position);
			Res_Occupy_BombAttackCallback = null;

			return true;
		}

		public bool Send_Occupy_BombAttack(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int nUnitIDX, int nGimmickIdx, int nTargetPParamID, UnityEngine.Vector3 position )
		{
			// The push form adds the attacking unit index in front of the gimmick, target and
			// position.
			PO.Logic.RVROccupy.Received_BombAttack (nUnitIDX, nGimmickIdx, nTargetPParamID, position);

			return true;
		}

		public bool Res_Occupy_PlayPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult error_result, Shared.Occupy_PlayPoint playPoint )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_Occupy_PlayPoint, true);

			// The play point response is handled one-shot like the others, with the result code
			// and play point passed to the callback.
			Res_Occupy_PlayPointCallback(error_result, playPoint);
			Res_Occupy_PlayPointCallback = null;

			return true;
		}

		// 연맹전 전황 보기.
		public bool Res_Occupy_Board(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Occupy_ModeState state, int remainTime, List<Shared.IntBytePair> teamPoint, List<Shared.Occupy_Board_Member> members )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_Occupy_Board, true);

			// State, remaining time, team points as IntBytePair entries and board members reach
			// the callback in the order they arrived.
			Res_Occupy_BoardCallback( state, remainTime, teamPoint, members);
			Res_Occupy_BoardCallback = null;

			return true;
		}

		public bool Send_ActiveAncientPower(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int objectIDX, bool active, int remainMSec )
		{
			// Ancient power activation goes to Heroes, not RVROccupy. The remaining time is passed
			// in milliseconds, as the parameter name remainMSec indicates.
			PO.Logic.Heroes.Receive_ActiveAncientPower(objectIDX, active, remainMSec);

			return true;
		}

		public bool Send_Occupy_KillLog(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long kill_hero_idx, long death_hero_idx)
		{
			// The killer and victim hero indexes go to RVROccupy.Receive_KillLog in that order.
			PO.Logic.RVROccupy.Receive_KillLog(kill_hero_idx, death_hero_idx);

			return true;
		}

		public bool Res_Guild_ContentsInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.BytePair> infos )
		{
			// The contents info list of BytePair entries goes to its callback after the lock is
			// released.
			ResponseLock.Unlock(GameS2C.Common.Res_Guild_ContentsInfo, true);

			Res_Guild_ContentsInfoCallback(infos);
			Res_Guild_ContentsInfoCallback = null;

			return true;
		}

		public bool Res_Apply_Guild_Contents(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_GuildWar error )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_Apply_Guild_Contents, true);

			// Guild war errors use the Error_GuildWar type rather than the shared ErrorResult.
			Res_Apply_Guild_ContentsCallback(error);
			Res_Apply_Guild_ContentsCallback = null;

			return true;
		}
		
		public bool Send_Apply_Guild_Contents(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Guild_Contents contents, bool apply )
		{
			// The push form of contents application forwards the contents type and apply flag to
			// GuildWar instead of a callback.
			PO.Logic.GuildWar.Received_Apply_Guild_Contents (contents, apply);

			return true;
		}

		public bool Res_GuildWar_MatchCount(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GuildWarMatchData ourData, Shared.GuildWarMatchData enemyData )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildWar_MatchCount, true);

			// Both match records, our side first and the enemy second, go to the callback.
			Res_GuildWar_MatchCountCallback(ourData, enemyData);
			Res_GuildWar_MatchCountCallback = null;

			return true;
		}

		public bool Res_GuildWar_Enter(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_GuildWar errorResult )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildWar_Enter, true);

			// Entry to a guild war returns only an Error_GuildWar code.
			Res_GuildWar_EnterCallback(errorResult);
			Res_GuildWar_EnterCallback = null;

			return true;
		}

		public bool Res_Guild_Occupy_Info(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_GuildWar error, Shared.GuildOccupyData data )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_Guild_Occupy_Info, true);

			// The error and occupy data reach the callback together, so the callback receives both
			// even when the error code is set.
			Res_Guild_Occupy_InfoCallback(error, data);
			Res_Guild_Occupy_InfoCallback = null;

			return true;
		}

		public bool Send_Matching_Guild_Contents(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Guild_Contents contents, Shared.Error_GuildWar error )
		{
			// The matching outcome arrives as a push and goes to GuildWar along with its error
			// code.
			PO.Logic.GuildWar.Receive_Matching_Guild_Contents(contents, error);

			return true;
		}

		public bool Res_Guild_Occupy_RankPage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.GuildOccupyRankData> datas )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_Guild_Occupy_RankPage, true);

			// The rank page list goes to its callback as delivered.
			Res_Guild_Occupy_RankPageCallback(datas);
			Res_Guild_Occupy_RankPageCallback = null;

			return true;
		}

		public bool Res_Guild_Occupy_MyRank(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int rank, int param )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_Guild_Occupy_MyRank, true);

			// The rank and param values are passed through without interpretation.
			Res_Guild_Occupy_MyRankCallback(rank, param);
			Res_Guild_Occupy_MyRankCallback = null;

			return true;
		}



		public bool Res_GuildRaidInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_GuildRaidInfo error, Shared.GuildRaidInfo info )
		{
			// The callback receives the error and the raid info together.
			ResponseLock.Unlock(GameS2C.Common.Res_GuildRaidInfo, true);
			Res_GuildRaidInfoCallback(error, info);
			Res_GuildRaidInfoCallback = null;

			return true;
		}

		public bool Send_GuildRaidInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_GuildRaidInfo error, Shared.GuildRaidInfo info )
		{
			// This push carries the same data as Res_GuildRaidInfo but routes it to
			// GuildTerritory, with no lock to release and no callback.
			PO.Logic.GuildTerritory.Receive_GuildRaidInfo(error, info);

			return true;
		}

		public bool Res_EscapeGuildTerritory(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult error, int escapeZonePParamID )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_EscapeGuildTerritory, true);
			// The escape zone id is handed to the callback along with the error result.
			ResEscapeGuildTerritoryCallback(error, escapeZonePParamID);
			ResEscapeGuildTerritoryCallback = null;

			return true;
		}
		
		public bool Send_ReservedTerritoryEnter(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			// A push with no payload; it only triggers GuildTerritory.Send_ReservedTerritoryEnter.
			PO.Logic.GuildTerritory.Send_ReservedTerritoryEnter();

			return true;
		}

		public bool Send_GuildRaidMessage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte raidStageStep, Shared.GuildRaidState guildRaidState )
		{
			// The stage step byte and raid state go to GuildTerritory.
			PO.Logic.GuildTerritory.Receive_GuildRaidMessage(raidStageStep, guildRaidState);

			return true;
		}

		public bool Res_GuildRaidBossInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.GuildRaidBossInfo> infos )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildRaidBossInfo, true);
			// The boss info list goes to the callback after the unlock.
			Res_GuildRaidBossInfoCallback(infos);
			Res_GuildRaidBossInfoCallback = null;

			return true;
		}

		public bool Res_ForceSpawnGuildRaidBoss(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_ForceSpawnGuildRaid error )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_ForceSpawnGuildRaidBoss, true);
			// A forced spawn reports only its Error_ForceSpawnGuildRaid code.
			Res_ForceSpawnGuildRaidBossCallback(error);
			Res_ForceSpawnGuildRaidBossCallback = null;

			return true;
		}

		public bool Res_GuildTributeInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int tributeTotalPoint, List<Shared.TributeDonationCount> donationCountList, List<Shared.GuildTributeDonationInfo> donationHeroInfoList)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildTributeInfo, true);
			// The total tribute point and both donation lists reach the callback in message order.
			Res_GuildTributeInfoCallback(tributeTotalPoint, donationCountList, donationHeroInfoList);
			Res_GuildTributeInfoCallback = null;

			return true;
		}

		public bool Res_GuildTributeDonationPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_TributeResult result, List<Shared.CostData> costDataList, List<Shared.ItemData> itemDataList)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildTributeDonationPoint, true);
			// After a donation, the result and the updated cost and item lists go to the callback.
			Res_GuildTributeDonationPointCallback(result, costDataList, itemDataList);
			Res_GuildTributeDonationPointCallback = null;

			return true;
		}
		public bool Res_GuildRaidDungeonInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool resultReq, int dungeonID, int remainSecond, int guildTributePoint, int rewardCount, int enterCount )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildRaidDungeonInfo, true);
			// All six dungeon values are forwarded in the order received.
			Res_GuildRaidDungeonInfoCallback(resultReq, dungeonID, remainSecond, guildTributePoint, rewardCount, enterCount);
			Res_GuildRaidDungeonInfoCallback = null;

			return true;
		}

		public bool Res_GuildRaidDungeonOpen(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_GuildRaidDungeon result )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildRaidDungeonOpen, true);
			// Opening a guild raid dungeon reports only an Error_GuildRaidDungeon code.
			Res_GuildRaidDungeonOpenCallback(result);
			Res_GuildRaidDungeonOpenCallback = null;

			return true;
		}
		// 길드던전 입장가능 체크
		public bool Res_GuildRaidDungeonEnterEnableCheck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_GuildRaidDungeon result, List<Shared.CostData> costDataList )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildRaidDungeonEnterEnableCheck, true);
			// The entry check returns its result together with cost data for the callback.
			Res_GuildRaidDungeonEnterEnableCheckCallback(result, costDataList);
			Res_GuildRaidDungeonEnterEnableCheckCallback = null;

			return true;
		}

		public bool Send_GuildDungeonRaidResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GuildDungeonResult guildDungeonResult )
		{
			// Although this is a push, it also releases a ResponseLock entry, keyed by its own
			// Send_ id, before handing the result to GuildDungeon.
			ResponseLock.Unlock(GameS2C.Common.Send_GuildDungeonRaidResult, true);
			PO.Logic.GuildDungeon.ReceivedGuildDungeonResult(guildDungeonResult);

			return true;
		}
		
		public bool Send_GuildRaidOpenInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GuildDungeonOpenType openType, string heroName, int dungeonID )
		{
			// This push also unlocks its own Send_ key first, then passes the open type, the
			// opener's name string and the dungeon id to GuildDungeon.
			ResponseLock.Unlock(GameS2C.Common.Send_GuildRaidOpenInfo, true);
			PO.Logic.GuildDungeon.ReceivedGuildRaidOpenInfo(openType, heroName, dungeonID);

			return true;
		}

		

		public bool Res_GuildQuestList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.GuildQuestData> lists, int ResetRemainTimeSec, byte RewardRemainCount, int seasonIDX, byte guildPointDistribute )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildQuestList, true);
			// The callback receives the quest list, reset countdown, reward count, season index
			// and point distribution byte.
			Res_GuildQuestListCallback(lists, ResetRemainTimeSec, RewardRemainCount, seasonIDX, guildPointDistribute);
			Res_GuildQuestListCallback = null;

			return true;
		}

		public bool Send_GuildQuestList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.GuildQuestData> lists, int ResetRemainTimeSec, byte RewardRemainCount, int seasonIDX, byte guildPointDistribute )
		{
			// This releases the lock under Res_GuildQuestList, the same key as the response above,
			// so a pending list request is unlocked whichever of the two messages arrives. The
			// list goes to Guild, and Res_GuildQuestListCallback is left as it is.
			ResponseLock.Unlock(GameS2C.Common.Res_GuildQuestList, true);

			PO.Logic.Guild.Receive_GuildQuestList(lists, ResetRemainTimeSec, RewardRemainCount, seasonIDX, guildPointDistribute);

			return true;
		}

		public bool Res_GuildQuestRegist(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GuildQuestMessage message, int value, List<Shared.GuildQuestData> lists, int seasonIDX )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildQuestRegist, true);
			// Registration returns a message code, a value, the refreshed list and the season
			// index.
			Res_GuildQuestRegistCallback(message, value, lists, seasonIDX);
			Res_GuildQuestRegistCallback = null;

			return true;
		}

		public bool Res_GuildQuestRetrieve(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GuildQuestMessage message, List<Shared.GuildQuestData> lists, int seasonIDX )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildQuestRetrieve, true);
			// Retrieval returns the message code, the refreshed list and the season index.
			Res_GuildQuestRetrieveCallback(message, lists, seasonIDX);
			Res_GuildQuestRetrieveCallback = null;

			return true;
		}

		public bool Res_GuildQuestCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GuildQuestMessage message, List<Shared.GuildQuestData> lists, int seasonIDX )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildQuestCancel, true);
			// Cancelling returns the same shape as retrieval.
			Res_GuildQuestCancelCallback(message, lists, seasonIDX);
			Res_GuildQuestCancelCallback = null;

			return true;
		}

		public bool Send_GuildQuest_Message(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GuildQuestMessage message, int value )
		{
			// This push unlocks its own Send_ key before Guild receives the message code and
			// value.
			ResponseLock.Unlock(GameS2C.Common.Send_GuildQuest_Message, true);
			PO.Logic.Guild.Receive_GuildQuest_Message(message, value);

			return true;
		}

		public bool Send_GuildQuest_UpdateCostNItemDatas(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.CostData> costs, List<Shared.ItemData> items, int addedGuildActivePoint, int resultGuildActivePoint )
		{
			ResponseLock.Unlock(GameS2C.Common.Send_GuildQuest_UpdateCostNItemDatas, true);

			// Costs are applied with IMS_ACTION_GUILD_QUEST as the action id and 0 as the third
			// argument, before any items.
			PO.Logic.Items.updateCurrency(costs, _ID_IMS_Action_ID.IMS_ACTION_GUILD_QUEST, 0);
			// The items are updated second, with true as the flag.
			PO.Logic.Items.updateItems(items, true);

			return true;
		}

		public bool Res_GuildQuestPointDistributeChange(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GuildQuestMessage message, byte guildPointDistribute )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildQuestPointDistributeChange, true);
			// The changed distribution byte goes to the callback with the message code.
			Res_GuildQuestPointDistributeChangeCallback(message, guildPointDistribute);
			Res_GuildQuestPointDistributeChangeCallback = null;

			return true;
		}

		public bool Send_State_GimmickList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.GimmickState> gimmickList )
		{
			// This push also unlocks its own Send_ key before routing.
			ResponseLock.Unlock(GameS2C.Common.Send_State_GimmickList, true);

			// The list is routed by mode. In MultiRaid mode it goes to MultiRaid; every other mode
			// goes to GuildDungeon.
			if(SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.MultiRaid)
			{
				PO.Logic.MultiRaid.ReceivedMultiGimmckState(gimmickList);
			}
			else
			{
				PO.Logic.GuildDungeon.ReceivedMultiGimmickState(gimmickList);
			}
			return true;
		}

		#region 던전 서버 RMI Handler

		public bool ResCostDatas(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.CostData> cost_datas )
		{
			// The lock key is Res_CostDatas and the callback field is ResCostDataCallback; these
			// two belong to the same request.
			ResponseLock.Unlock(GameS2C.Common.Res_CostDatas, true);
			ResCostDataCallback(cost_datas);
			ResCostDataCallback = null;

			return true;
		}

		public bool ResUpdateChargedCosts(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.CostData> charged_cost_datas )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_UpdateChargedCosts, true);
			// The charged cost list goes to its callback, cleared afterwards like the rest.
			ResUpdateChargedCostsCallback(charged_cost_datas);
			ResUpdateChargedCostsCallback = null;

			return true;
		}

		public bool ResDungeonClearInfos(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<Shared.DungeonClearData> dungeon_clear_datas )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_DungeonClearInfos, true);
			// The dungeon clear records reach the callback as delivered.
			ResDungeonClearInfosCallback(dungeon_clear_datas);
			ResDungeonClearInfosCallback = null;

			return true;
		}

		public bool ResEnterSingleGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult error_result, int dungeonPParamID, List<Shared.CostData> cost_datas, byte clearCount )
		{
			ResponseLock.Unlock(GameS2C.Common.Res_EnterSingleGame, true);
			// The callback gets the error result, the cost list and clearCount.
			ResEnterSingleGameCallback(error_result, cost_datas, clearCount);
			ResEnterSingleGameCallback = null;

			return true;
		}

		public bool SendEnterSingleGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long hero_idx, int unit_idx )
		{
			// Connection details for a single-player dungeon go to Dungeon_Single in PO.GameMode
			// rather than PO.Logic. All six values are passed unchanged.
			PO.GameMode.Dungeon_Single.Receive_SendEnterSingleGame (ip, port, zonePParamID, zone_idx, hero_idx, unit_idx);

			return true;
		}

		#endregion 던전 서버 RMI Handler

	}
}
