/*
 * Client-side sender for the game's request/response protocol over the Proud RMI proxy: each
 * public method turns one game action into a single call on the GameC2S proxy addressed to
 * HostID_Server, almost always with FastEncryptedReliableSend. Most Req methods follow a fixed
 * three-step order: pass IsRequestEnableCondition (the connection delegate plus
 * Network.ResponseLock keyed by the expected GameS2C response id), store the caller's callback in
 * a static slot on Network.GameReceiver, then send. The receiver side later completes the
 * exchange. Sync_ methods stream hero movement and skill state with only a connection check, and
 * most of them stamp TimeKey value and delta. The callback slots are shared static state holding
 * one callback each, and init must run before any send.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Nettention.Proud;

using Shared;
using PO;

namespace PO.Network
{
	using GuildRaidBossInfo = Shared.GuildRaidBossInfo;
	using WingData = Shared.WingData;
	/// <summary>
	/// Holds no per-request bookkeeping of its own; pending callbacks live in GameReceiver's static
	/// fields, so two GameSender instances would share and overwrite the same slots.
	/// </summary>
	public sealed class GameSender : IGameSender
	{
		/// <summary>
		/// Created fresh in init and given the same proxy and callbacks; in the code shown,
		/// setReceiver is the only method that reaches it.
		/// </summary>
		private GameSender_Internal _internal 		= null;
		/// <summary>
		/// Typed view of the proxy passed to init, used by every send. It stays null until init
		/// runs, so any send before that throws NullReferenceException.
		/// </summary>
		private GameC2S.Proxy 		_c2s 			= null;
		/// <summary>
		/// Target of _LOG. It may stay null, which _LOG checks for before invoking it.
		/// </summary>
		private LoggingCallback		_logger_callback = null;

		/// <summary>
		/// Starts as Mode.Multi and only changes through changeMode.
		/// </summary>
		private Mode 		_mode					= Mode.Multi;
		/// <summary>
		/// Connection delegate supplied by init. Guarded methods invoke it without a null check, so
		/// calling them before init throws rather than returning quietly.
		/// </summary>
		private IsConnected _connected				= null;

		/// <summary>
		/// Must be the first call on a new sender. The cast on the proxy throws
		/// InvalidCastException when the given RmiProxy is not a GameC2S.Proxy, and that happens
		/// after the internal helper has already been built.
		/// </summary>
		public void init(RmiProxy proxy, IsConnected connected_callback, LoggingCallback logging_callback)
		{
			// A new helper is built on every call, so calling init again discards the earlier
			// helper together with any receiver set on it; setReceiver has to be repeated
			// afterwards.
			this._internal = new GameSender_Internal();
			this._internal.init(proxy, connected_callback, logging_callback);

			// Same object as the proxy handed to the helper, so both sides send over one
			// connection.
			this._c2s = (GameC2S.Proxy)proxy;
			this._connected = connected_callback;
			this._logger_callback = logging_callback;
		}

		public void init(object service, IsConnected connected_callback, LoggingCallback logging_callback)
		{
			
		}

		/// <summary>
		/// Forwards to the helper made in init; before init, _internal is null and this throws.
		/// </summary>
		public void setReceiver(IReceiver receiver)
		{
			this._internal.setReceiver(receiver);
		}

        public void setTimeoutCallback(Action<int, Action> callback)
        {
            
        }
        
		/// <summary>
		/// Only records the value; nothing else in this class reacts to the change.
		/// </summary>
		public void changeMode(Mode mode)
		{
			this._mode = mode;
		}

		/// <summary>
		/// ConditionalAttribute removes every call to _LOG, argument evaluation included, from
		/// builds where ENABLE_LOG is not defined for the calling code.
		/// </summary>
		[System.Diagnostics.Conditional("ENABLE_LOG")]
		private void _LOG(string msg, params object[] args)
		{
			// Logging is optional; a null callback makes this a no-op instead of an exception.
			if (this._logger_callback != null)
			{
				this._logger_callback(msg, args);
			}
		}		

		/// <summary>
		/// Login handshake. The callback receives an ErrorResult and an int, while
		/// ServerLoadCompleteCallback receives the HeroData once the server finishes loading. That
		/// second slot is the same one Req_MoveZone and SendReConnectionRequest fill, so whichever
		/// of them ran last is the one that gets invoked.
		/// </summary>
		public void ReqEnterGame(long accountIDX, long hero_idx, int zonePParamID, Action<ErrorResult, int> callback, Action<HeroData> ServerLoadCompleteCallback)
        { 
			// The connection test is folded into this check; there is no separate _connected call
			// before the lock here.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EnterGame))
				return;
					
			// Both slots are filled before the send, so the receiver finds them when the response
			// is dispatched.
			Network.GameReceiver.ResEnterGameCallback = callback;
			Network.GameReceiver.Send_ServerLoadCompleteCallback = ServerLoadCompleteCallback;

			
			// Client identity sent with the request. The language enum is narrowed to a byte. When
			// HiveMain.PlayerInfo is null, playerId and did become empty strings rather than null,
			// and market is a fixed 100 on every call.
			Shared.ClientInfo clientInfo = new Shared.ClientInfo()
			{
				languageType = (byte)Config.LanguageType,
				hiveCountry = HiveUtil.getCountryCode(),
				playerId = HiveMain.PlayerInfo != null ? HiveMain.PlayerInfo.playerIDText : string.Empty,
				did = HiveMain.PlayerInfo != null ? HiveMain.PlayerInfo.did : string.Empty,
				market = 100,
			};
			// The account index, hero index, zone id, ClientInfo and the LoginKey held by
			// Account.Instance travel together in one encrypted reliable message.
			this._c2s.Req_EnterGame(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, accountIDX, hero_idx, zonePParamID, clientInfo, Account.Instance.LoginKey);
		}

		/// <summary>
		/// Unlike most Req methods, this one tests the connection before the lock. When
		/// disconnected it returns early, and ResponseLock.Lock is never reached.
		/// </summary>
		public void ReqLeaveZone(Action leave_zone_callback)
		{
            if (!this._connected())
                return;

			if (!IsRequestEnableCondition(GameS2C.Common.Res_LeaveZone))
				return;
					
			// The slot holds one Action; a second call replaces the callback of any earlier
			// pending leave.
			Network.GameReceiver.ResLeaveZoneCallback = leave_zone_callback;
			// The message carries no arguments; the server acts on the session that sent it.
			this._c2s.Req_LeaveZone(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Explicit connection test first, then the Res_MoveHeroPortal lock, in the same order as
		/// ReqLeaveZone.
		/// </summary>
		public void ReqMoveHeroPortal(int link_mapPParamID, int portal_id, MoveHeroPortalCallback callback, string spawn_point_name)
		{
            if (!this._connected())
                return;

			if (!IsRequestEnableCondition(GameS2C.Common.Res_MoveHeroPortal))
			{
				return;
			}

			// Stored in a MoveHeroPortalCallback-typed slot, one pending callback at a time.
			Network.GameReceiver.ResMoveHeroPortalCallback = callback;
			// Only the linked map id and portal id go on the wire.
			this._c2s.Req_MoveHeroPortal(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, link_mapPParamID, portal_id);		
		}

		/// <summary>
		/// The callback shape (Error_MoveZone, SubError_MoveZone, int) matches Req_MoveZone, but it
		/// goes into its own ResMapTeleportCallback slot, so the two do not overwrite each other.
		/// </summary>
		public void ReqMapTeleport(int mapPPramID, Action<Error_MoveZone, SubError_MoveZone, int> callback)
		{	
            // Disconnected callers return before ResponseLock.Lock is consulted.
            if (!this._connected())
                return;

			if (!IsRequestEnableCondition(GameS2C.Common.Res_MapTeleport))
				return;
								
			Network.GameReceiver.ResMapTeleportCallback = callback;
			// The map id is the only payload.
			this._c2s.Req_MapTeleport(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, mapPPramID);		
		}

		/// <summary>
		/// One-way notification: a connection check but no ResponseLock and no callback, so every
		/// call sends again.
		/// </summary>
		public void Send_LoadCompleted()
        {	
            if (!this._connected())
                return;
								
			// Sent with no arguments; the server identifies the client by its session.
			this._c2s.Send_LoadCompleted(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);		
		}		

		/// <summary>
		/// Zone change gated only by IsRequestEnableCondition (which includes the connection test).
		/// The load-complete callback lands in the slot shared with ReqEnterGame and
		/// SendReConnectionRequest.
		/// </summary>
		public void Req_MoveZone(int zonePParamID, Shared.MoveZoneType move_type, Action<Error_MoveZone, SubError_MoveZone, int> move_zone_callback, Action<HeroData> server_loadcompleted_callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MoveZone))
				return;
			
			// Move result callback; replaced if another move is requested before the answer
			// arrives.
			Network.GameReceiver.ResMoveZoneCallback = move_zone_callback;
			// Overwrites whatever load-complete callback ReqEnterGame or a reconnection stored
			// earlier.
			Network.GameReceiver.Send_ServerLoadCompleteCallback = server_loadcompleted_callback;

			// move_type travels as the Shared.MoveZoneType value, not narrowed to a byte.
			this._c2s.Req_MoveZone(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, zonePParamID, move_type);
        }

		/// <summary>
		/// No connection check and no lock: called before init, this throws; called while
		/// disconnected, it is handed to the proxy as is.
		/// </summary>
		public void Send_ZoneLoadingStart()
        {
			this._c2s.Send_ZoneLoadingStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Counterpart of Send_ZoneLoadingStart with the same lack of guards.
		/// </summary>
		public void Send_ZoneLoadingEnd()
        {
			this._c2s.Send_ZoneLoadingEnd(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/////////////////////////////////////////////////////////////////////////////////////
		//서버로 전송하는 함수들
		public void Sync_HeroSyncData_Prepare(int unit_idx, Shared.SyncPrepare data)
		{
            // Sync messages check only the connection, never ResponseLock, so frequent state
            // updates are not held back by a pending response.
            if (!this._connected())
                return;

			// TimeKey.Value and TimeKey.Delta are read at send time and prefixed to the sync
			// payload; the same pair precedes every hero sync and most skill-start messages below.
			this._c2s.Sync_HeroSyncData_Prepare(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Movement start for the unit identified by unit_idx, sent with the current TimeKey pair.
		/// </summary>
		public void Sync_HeroSyncData_MoveStart (int unit_idx, Shared.SyncMoveStart data)
		{
            // Same connection-only guard as the other sync sends; while disconnected, the update
            // is dropped silently rather than queued.
            if (!this._connected())
                return;

			// The data object is handed to the proxy unchanged after the TimeKey pair and
			// unit_idx.
			this._c2s.Sync_HeroSyncData_MoveStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}
		
		/// <summary>
		/// Per-step movement update; having no lock and no callback allows it to be sent as often
		/// as the caller likes.
		/// </summary>
		public void Sync_HeroSyncData_Move (int unit_idx, Shared.SyncMove data)
		{
            if (!this._connected())
                return;

			// Argument order on the wire is TimeKey.Value, TimeKey.Delta, unit_idx, data, the same
			// as every HeroSyncData message here.
			this._c2s.Sync_HeroSyncData_Move(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}
		
		/// <summary>
		/// Movement stop, mirroring MoveStart.
		/// </summary>
		public void Sync_HeroSyncData_MoveStop (int unit_idx, Shared.SyncMoveStop data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_MoveStop(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}
        		
		/// <summary>
		/// Jump start; pairs with Sync_HeroSyncData_JumpStop.
		/// </summary>
		public void Sync_HeroSyncData_JumpStart (int unit_idx, Shared.SyncJumpStart data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_JumpStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}
		
		/// <summary>
		/// Jump stop; nothing here checks that a JumpStart was sent before it.
		/// </summary>
		public void Sync_HeroSyncData_JumpStop (int unit_idx, Shared.SyncJumpStop data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_JumpStop(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Approach start; later either ApproachConvertDash or ApproachStop can follow, each a
		/// separate message.
		/// </summary>
		public void Sync_HeroSyncData_ApproachStart (int unit_idx, Shared.SyncApproachStart data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_ApproachStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Sent when an approach turns into a dash, with the usual TimeKey stamp.
		/// </summary>
		public void Sync_HeroSyncData_ApproachConvertDash (int unit_idx, Shared.SyncApproachConvertDash data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_ApproachConvertDash(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Approach stop.
		/// </summary>
		public void Sync_HeroSyncData_ApproachStop (int unit_idx, Shared.SyncApproachStop data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_ApproachStop(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Stance change from battle to normal, sent like the movement syncs.
		/// </summary>
		public void Sync_HeroSyncData_ChangedStance_BattleToNormal (int unit_idx, Shared.SyncChangedStance_BattleToNormal data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_ChangedStance_BattleToNormal(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Special move start; the stop has two variants below.
		/// </summary>
		public void Sync_HeroSyncData_SpecialMoveStart (int unit_idx, Shared.SyncSpecialMoveStart data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_SpecialMoveStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Plain special move stop.
		/// </summary>
		public void Sync_HeroSyncData_SpecialMoveStop (int unit_idx, Shared.SyncSpecialMoveStop data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_SpecialMoveStop(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Special move stop variant that carries its own SyncSpecialMoveStopAndMove payload, sent
		/// in place of a plain stop.
		/// </summary>
		public void Sync_HeroSyncData_SpecialMoveStopAndMove (int unit_idx, Shared.SyncSpecialMoveStopAndMove data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_SpecialMoveStopAndMove(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Interaction research step, one of four interaction sync messages sharing this shape.
		/// </summary>
		public void Sync_HeroSyncData_InteractionResearch (int unit_idx, Shared.SyncInteractionResearch data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_InteractionResearch(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Interaction destroy step.
		/// </summary>
		public void Sync_HeroSyncData_InteractionDestroy (int unit_idx, Shared.SyncInteractionDestroy data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_InteractionDestroy(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Interaction mount step.
		/// </summary>
		public void Sync_HeroSyncData_InteractionMount (int unit_idx, Shared.SyncInteractionMount data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_InteractionMount(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

		/// <summary>
		/// Interaction finish step.
		/// </summary>
		public void Sync_HeroSyncData_InteractionFinish (int unit_idx, Shared.SyncInteractionFinish data)
		{
            if (!this._connected())
                return;

			this._c2s.Sync_HeroSyncData_InteractionFinish(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, unit_idx, data);
		}

        /// <summary>
        /// Skill start, full form. There are eight start variants, each with its own data type and
        /// proxy method, so the caller picks the one matching the fields it has; each is stamped
        /// with TimeKey.
        /// </summary>
        public void Sync_HeroSkillStartData_Full(long hero_idx, Shared.HeroSkillStartData_Full skill_start_data)
        {
            if (!this._connected())
                return;

            // Only the TimeKey pair and skill_start_data reach the proxy call.
            this._c2s.Sync_HeroSkillStartData_Full(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, skill_start_data);
        }

        /// <summary>
        /// Variant carrying an animation index.
        /// </summary>
        public void Sync_HeroSkillStartData_AniIndex(long hero_idx, Shared.HeroSkillStartData_AniIndex skill_start_data)
        {
            if (!this._connected())
                return;

            this._c2s.Sync_HeroSkillStartData_AniIndex(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, skill_start_data);
        }

        /// <summary>
        /// Variant carrying a direction.
        /// </summary>
        public void Sync_HeroSkillStartData_Direction(long hero_idx, Shared.HeroSkillStartData_Direction skill_start_data)
        {
            if (!this._connected())
                return;

            this._c2s.Sync_HeroSkillStartData_Direction(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, skill_start_data);
        }

        /// <summary>
        /// Variant carrying a stack count.
        /// </summary>
        public void Sync_HeroSkillStartData_StackCnt(long hero_idx, Shared.HeroSkillStartData_StackCnt skill_start_data)
        {
            if (!this._connected())
                return;

            this._c2s.Sync_HeroSkillStartData_StackCnt(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, skill_start_data);
        }

        /// <summary>
        /// Variant carrying both animation index and direction.
        /// </summary>
        public void Sync_HeroSkillStartData_AniIndex_Direction(long hero_idx, Shared.HeroSkillStartData_AniIndex_Direction skill_start_data)
        {
            if (!this._connected())
                return;

            this._c2s.Sync_HeroSkillStartData_AniIndex_Direction(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, skill_start_data);
        }

        /// <summary>
        /// Variant carrying both animation index and stack count.
        /// </summary>
        public void Sync_HeroSkillStartData_AniIndex_StackCnt(long hero_idx, Shared.HeroSkillStartData_AniIndex_StackCnt skill_start_data)
        {
            if (!this._connected())
                return;

            this._c2s.Sync_HeroSkillStartData_AniIndex_StackCnt(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, skill_start_data);
        }

        /// <summary>
        /// Variant carrying both direction and stack count.
        /// </summary>
        public void Sync_HeroSkillStartData_Direction_StackCnt(long hero_idx, Shared.HeroSkillStartData_Direction_StackCnt skill_start_data)
        {
            if (!this._connected())
                return;

            this._c2s.Sync_HeroSkillStartData_Direction_StackCnt(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, skill_start_data);
        }

        /// <summary>
        /// Minimal variant with none of the optional fields.
        /// </summary>
        public void Sync_HeroSkillStartData_Simple(long hero_idx, Shared.HeroSkillStartData_Simple skill_start_data)
        {
            if (!this._connected())
                return;

            this._c2s.Sync_HeroSkillStartData_Simple(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, skill_start_data);
        }

        /// <summary>
        /// Stochastic skill start. Unlike the eight variants above, this one carries no TimeKey
        /// stamp and goes out through Sync_StochasticSkillStart.
        /// </summary>
        public void Sync_HeroSkillStartData_Stochastic(StochasticSkill_Start skill_start_data)
        {
            if (!this._connected())
				return;

			this._c2s.Sync_StochasticSkillStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, skill_start_data);
        }

		/// <summary>
		/// Reports the targets of a stochastic skill with its effect position, without a TimeKey
		/// stamp.
		/// </summary>
		public void Sync_StochasticSkillAttackList(StochasticSkill skill, UnityEngine.Vector3 effectPos, List<int> targetList)
		{
            if (!this._connected())
				return;

			this._c2s.Sync_StochasticSkillAttackList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, skill, effectPos, targetList);			
		}

        /// <summary>
        /// Skill finish; sends hero_idx and unit_idx explicitly and omits the TimeKey pair.
        /// </summary>
        public void Sync_HeroSkillFinishData(long hero_idx, int unit_idx, Shared.HeroSkillFinishData skill_finish_data)
        {
            if (!this._connected())
                return;

            this._c2s.Sync_HeroSkillFinishData(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, hero_idx, unit_idx, skill_finish_data);
        }
        
        /// <summary>
        /// Hero attack report. The bool is narrowed to a byte as 1 or 0, and on the wire target_pos
        /// comes before the target list, the reverse of this method's parameter order.
        /// </summary>
        public void Sync_HeroSkillAttackList(long hero_idx, int attack_id, int skill_pparam_id, int skill_effect_pparam_id, int sub_skill_effect_pparam_id, bool is_first_effect, List<int> target_unit_idx_List, UnityEngine.Vector3 target_pos)
		{
            if (!this._connected())
                return;

			// Stamped with TimeKey like the movement syncs.
			this._c2s.Sync_HeroSkillAttackList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta, 
				hero_idx, attack_id, skill_pparam_id, skill_effect_pparam_id, sub_skill_effect_pparam_id, (byte)(is_first_effect ? 1 : 0), target_pos, target_unit_idx_List);	
		}

		/// <summary>
		/// Single-target form that also sends a per-unit position list after the target list. The
		/// proxy call gets the lists as passed; no length check ties unit_pos_List to
		/// target_unit_idx_List.
		/// </summary>
		public void Sync_HeroSkillAttackList_Single(long hero_idx, int attack_id, int skill_pparam_id, int skill_effect_pparam_id, int sub_skill_effect_pparam_id, bool is_first_effect, List<int> target_unit_idx_List, UnityEngine.Vector3 target_pos, List<UnityEngine.Vector3> unit_pos_List)
		{
            if (!this._connected())
				return;

			// Same byte conversion of is_first_effect as Sync_HeroSkillAttackList.
			this._c2s.Sync_HeroSkillAttackList_Single(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Network.TimeKey.Value, Network.TimeKey.Delta,
				hero_idx, attack_id, skill_pparam_id, skill_effect_pparam_id, sub_skill_effect_pparam_id, (byte)(is_first_effect ? 1 : 0), target_pos, target_unit_idx_List, unit_pos_List);
		}

		/// <summary>
		/// Monster attack report. It has no TimeKey stamp, carries three vectors (effect, attacker
		/// position, attacker direction) and converts the bool to a byte 1 or 0.
		/// </summary>
		public void Sync_MobSkillAttackList_Single(long hero_idx, int attack_UnitIdx, int skill_pparam_id, int skill_effect_pparam_id, int sub_skill_effect_pparam_id, bool is_first_effect, UnityEngine.Vector3 skill_effect_Pos, UnityEngine.Vector3 attackUnitPos, UnityEngine.Vector3 attackUnitDir)
		{
            if (!this._connected())
				return;

			this._c2s.Sync_MobSkillAttackList_Single(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, hero_idx, attack_UnitIdx, skill_pparam_id, skill_effect_pparam_id, sub_skill_effect_pparam_id, (byte)(is_first_effect ? 1 : 0), skill_effect_Pos, attackUnitPos, attackUnitDir);
		}


		//	Item
		public void ReqEquipItem(long try_equip_item_idx, Action<List<ItemData>> callback)
		{
			// Lock key is the GameS2C response id this request expects, so each request type is
			// gated independently of the others.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EquipItem))
				return;

			// The callback gets the ItemData list from the response; one slot, replaced by any
			// later equip request.
			Network.GameReceiver.ResEquipItemCallback = callback;
			this._c2s.Req_EquipItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, try_equip_item_idx);
		}

		/// <summary>
		/// Mirror of ReqEquipItem with its own lock id and callback slot.
		/// </summary>
		public void ReqUnEquipItem(long try_unequip_item_idx, Action<List<ItemData>> unequipItemCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UnEquipItem))
				return;

			Network.GameReceiver.ResUnEquipItemCallback = unequipItemCallback;
			this._c2s.Req_UnEquipItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, try_unequip_item_idx);
		}

		/// <summary>
		/// Lock-gated, but no callback is stored; the server's reply is handled by the receiver
		/// without a per-call delegate.
		/// </summary>
		public void ReqChangeItemQuickSlot(List<int> link_ids)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChangeItemQuickSlot))
				return;

			this._c2s.Req_ChangeItemQuickSlot(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, link_ids);
		}

		/// <summary>
		/// Sells stackable goods by identity rather than by item index. The index is only used to
		/// look the item up locally, and its PParamID, enchant level and break count are sent along
		/// with the stack count and NPC id.
		/// </summary>
		public void ReqSellItem(long sell_item_idx, int sell_item_stack, byte npc_pparam_id)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SellItem))
				return;

			// Looked up in the local item container after the lock check, so the container has to
			// already hold this index.
			Item item = Account.Instance.ItemContainer.GetItemByIdx(sell_item_idx);
			// BreakCount is cast to int before sending, while the other fields pass through
			// unchanged.
			this._c2s.Req_SellItem_Stackable(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, item.PParamID, item.EnchantLV, (int)item.DBData.BreakCount, sell_item_stack, npc_pparam_id);
		}

		/// <summary>
		/// Sends the whole index list in one message; the NPC id is a byte.
		/// </summary>
		public void ReqMultiSellItem(List<long> sell_item_idxs, byte npc_link_id)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MultiSellItem))
				return;

			this._c2s.Req_MultiSellItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, sell_item_idxs, npc_link_id);
		}

		/// <summary>
		/// Enchant request with a count. The callback gets a byte list plus ItemData and CostData
		/// lists.
		/// </summary>
		public void ReqEnchnatItem(long try_enchant_item_idx, int count, Action<List<byte>, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EnchantItem))
				return;

			// Single slot; a later enchant request replaces this callback.
			Network.GameReceiver.ResEnchantItemCallback = callback;
			this._c2s.Req_EnchantItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, try_enchant_item_idx, count);
		}

		/// <summary>
		/// The whole list is sent in one message, and the callback receives the resulting ItemData
		/// list.
		/// </summary>
		public void ReqDecomposeItem(List<long> try_decompose_item_idx_list, Action<List<ItemData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DecomposeItem))
				return;

			Network.GameReceiver.ResDecomposeItemCallback = callback;
			this._c2s.Req_DecomposeItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, try_decompose_item_idx_list);
		}

		/// <summary>
		/// No callback; the outcome reaches the client only through whatever the receiver does with
		/// Res_PromotionItem.
		/// </summary>
		public void ReqPromotionItem(long try_promotion_item_idx)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_PromotionItem))
				return;

			this._c2s.Req_PromotionItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, try_promotion_item_idx);
		}

		/// <summary>
		/// selectedIdx, the item index and a stack count are sent. The callback gets ItemData,
		/// CostData and TalismanData lists.
		/// </summary>
		public void ReqIdentifyItem(int selectedIdx, long try_item_idx, int stack, Action<List<ItemData>, List<CostData>, List<TalismanData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_IdentifyItem))
				return;

			Network.GameReceiver.ResIdentifyItemCallback = callback;
			this._c2s.Req_IdentifyItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, selectedIdx, try_item_idx, stack);
		}

		/// <summary>
		/// One flag applies to every index in the list, locking or unlocking them together.
		/// </summary>
		public void ReqLockItemsInInventory(bool is_lock, List<long> lock_item_idxs, Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_LockItemsInInventory))
				return;

			// The slot name on GameReceiver is spelled ResOLockItemsInInventoryCallback and must
			// be matched as is.
			Network.GameReceiver.ResOLockItemsInInventoryCallback = callback;
			this._c2s.Req_LockItemsInInventory(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, is_lock, lock_item_idxs);
		}

		/// <summary>
		/// The callback receives the ItemData list and an ErrorResult, in that order.
		/// </summary>
		public void ReqUseItem(long use_item_idx, Action<List<ItemData>, ErrorResult> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UseItem))
				return;

			Network.GameReceiver.ResUseItemCallback = callback;
			this._c2s.Req_UseItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, use_item_idx);
		}

		/// <summary>
		/// Uses an item link id from the quick slot instead of an item index, and has its own lock
		/// and slot separate from ReqUseItem.
		/// </summary>
		public void ReqUseItem_QuickSlot(int itemLinkID, Action<List<ItemData>, ErrorResult> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UseItem_QuickSlot))
				return;

			Network.GameReceiver.ResUseItem_QuickSlotCallback = callback;
			this._c2s.Req_UseItem_QuickSlot(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemLinkID);
		}

		/// <summary>
		/// Sends the target item, a resource item and a table id; no callback is registered.
		/// </summary>
		public void ReqBreakItemlimit(long itemIdx, long resourceItemIdx, int tableID)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_BreakItemlimit))
				return;

			this._c2s.Req_BreakItemlimit(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemIdx, resourceItemIdx, tableID);
		}
		
		
		/// <summary>
		/// Succession with a flag for using a stone; no callback.
		/// </summary>
		public void ReqSuccessionItem(long itemIdx, long resourceItemIdx, bool useStone)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SuccessionItem))
				return;

			this._c2s.Req_SuccessionItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemIdx, resourceItemIdx, useStone);
		}
		
		/// <summary>
		/// Extended succession with two further keep flags, sent in parameter order.
		/// </summary>
		public void Req_SuccessionExtraItem(long itemIdx, long resourceItemIdx, bool useStone, bool keepState, bool keepBlood)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SuccessionExtraItem))
				return;

			this._c2s.Req_SuccessionExtraItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, 
											  itemIdx, resourceItemIdx, useStone, keepState, keepBlood);
		}

		/// <summary>
		/// Growth request addressed by item UIDs; no callback.
		/// </summary>
		public void Req_GrowthItem(long growthItemUID, long resourceItemUID)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GrowthItem))
				return;

			_c2s.Req_GrowthItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, growthItemUID, resourceItemUID);
		}

		/// <summary>
		/// Rerolls all random options of one item; no callback.
		/// </summary>
		public void Req_ItemRandomOptionAllChange(long itemUID)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ItemRandomOptionAllChange))
				return;

			_c2s.Req_ItemRandomOptionAllChange(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemUID);
		}

		/// <summary>
		/// Rerolls a single chosen option id.
		/// </summary>
		public void Req_ItemRandomOptionSelectChange(long itemUID, int selectOptionID)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ItemRandomOptionSelectChange))
				return;

			_c2s.Req_ItemRandomOptionSelectChange(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemUID, selectOptionID);
		}

		/// <summary>
		/// Sent with no connection check and no lock, so repeated taps each produce a message.
		/// </summary>
		public void Req_SafeEscapeHero()
		{
			_c2s.Req_SafeEscapeHero(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//	Warehouse
		public void ReqItemListInWarehouse()
		{
			// Requests the warehouse contents; the reply has no per-call callback here.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ItemListInWarehouse))
				return;

			this._c2s.Req_ItemListInWarehouse(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Moves a given stack count of an item between two ItemState locations.
		/// </summary>
		public void ReqMoveItem(ItemState in_item_state, ItemState out_item_state, long move_item_idx, int move_stack)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MoveItem))
				return;
			
			this._c2s.Req_MoveItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, in_item_state, out_item_state, move_item_idx, move_stack);
		}

		public void ReqAccountMoveItem(ItemState in_item_state, ItemState out_item_state, long move_item_idx, int move_stack)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MoveItem))
				return;

			// Sends the same four values as ReqMoveItem but through Req_AccountMoveItem.
			this._c2s.Req_AccountMoveItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, in_item_state, out_item_state, move_item_idx, move_stack);
		}

		/// <summary>
		/// Stackable moves identify items by pparamId, enchantLevel and param1 rather than by item
		/// index, as ReqSellItem does.
		/// </summary>
		public void ReqMoveItem_Stackable(ItemState in_item_state, ItemState out_item_state, int pparamId, int enchantLevel, int param1, int move_stack)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MoveItem_Stackable))
				return;

			this._c2s.Req_MoveItem_Stackable(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, in_item_state, out_item_state, pparamId, enchantLevel, param1, move_stack);
		}

		public void ReqAccountMoveItem_Stackable(ItemState in_item_state, ItemState out_item_state, int pparamId, int enchantLevel, int param1, int move_stack)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MoveItem_Stackable))
				return;

			// Account-level counterpart of ReqMoveItem_Stackable, with the same argument layout.
			this._c2s.Req_AccountMoveItem_Stackable(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, in_item_state, out_item_state, pparamId, enchantLevel, param1, move_stack);
		}

		/// <summary>
		/// Storage is extended for the given ItemState by unit; the callback gets the resulting
		/// CostData list.
		/// </summary>
		public void ReqExtandItemStorage(ItemState item_state, int unit, Action<List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ExtandItemStorage))
				return;

			Network.GameReceiver.ResExtandItemStorageCallback = callback;
			this._c2s.Req_ExtandItemStorage(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, item_state, unit);
		}

		//	Mail
		public void ReqGetMailList(Action getMailInfoCallback)
		{
			// Mail list fetch; the callback is a bare Action, so the data itself has to reach the
			// client through the receiver.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetMailList))
				return;

			// A later mail list request replaces this callback before it fires.
			Network.GameReceiver.ResGetMailListCallback = getMailInfoCallback;
			this._c2s.Req_GetMailList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Claims one mail by index; the bare Action callback carries no result value.
		/// </summary>
		public void ReqReceiveMail(long mail_idx, Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ReceiveMail))
				return;

			Network.GameReceiver.ResReceiveMailCallback = callback;
			this._c2s.Req_ReceiveMail(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, mail_idx);
		}
		
		//	Mail All
		public void ReqReceiveMail_All(System.Collections.Generic.List<long> mailIdxs, System.Action<ErrorResult, List<long>> callback)
		{
			// Batch claim with its own lock and slot. The callback gets an ErrorResult and a list
			// of long indices.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ReceiveMail_All))
				return;

			Network.GameReceiver.ResReceiveMailAllCallback = callback;
			this._c2s.Req_ReceiveMail_All(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, mailIdxs);
		}

		//	ServerMail
		public void ReqGetServerMailList(Action getMailInfoCallback)
		{
			// Server-wide mail uses a separate lock id and slot from personal mail, so both lists
			// can be pending at once.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetServerMailList))
				return;

			Network.GameReceiver.ResGetServerMailListCallback = getMailInfoCallback;
			this._c2s.Req_GetServerMailList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		public void ReqReceiveServerMail(long mail_idx, Action callback)
		{
			// Single server mail claim.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ReceiveServerMail))
				return;

			Network.GameReceiver.ResReceiveServerMailCallback = callback;
			this._c2s.Req_ReceiveServerMail(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, mail_idx);
		}

		//	Server Mail All
		public void ReqReceiveServerMail_All(System.Collections.Generic.List<long> mailIdxs, System.Action<ErrorResult, List<long>> callback)
		{
			// Batch claim of server mail, the same shape as ReqReceiveMail_All.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ReceiveServerMail_All))
				return;

			Network.GameReceiver.ResReceiveServerMailAllCallback = callback;
			this._c2s.Req_ReceiveServerMail_All(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, mailIdxs);
		}

		//	ADVERTISE
		public void Req_GetAdvertiseInfo(AdvertiseType advertiseType, Action<AdvertiseMessage, List<AdvertiseData>> callback)
		{
			// The advertise type selects which advertise info is returned; the callback gets an
			// AdvertiseMessage and an AdvertiseData list.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetAdvertiseInfo))
				return;

			Network.GameReceiver.Res_GetAdvertiseInfoCallback = callback;
			_c2s.Req_GetAdvertiseInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, advertiseType);
		}
		
		/// <summary>
		/// Starts viewing an ad. The int in the callback is a value from the response.
		/// </summary>
		public void Req_StartAdvertise(AdvertiseData advertiseData, Action<AdvertiseMessage, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_StartAdvertise))
				return;
				
			Network.GameReceiver.Res_StartAdvertiseCallback = callback;
			_c2s.Req_StartAdvertise(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, advertiseData);
		}

		/// <summary>
		/// Ends an ad with a serial key and chosen reward ids. The same AdvertiseData object that
		/// started the view is sent back.
		/// </summary>
		public void Req_EndAdvertise(AdvertiseData advertiseData, int adSerialKey, List<int> choiceRewardID, Action<AdvertiseMessage, AdvertiseData> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EndAdvertise))
				return;
				
			Network.GameReceiver.Res_EndAdvertiseCallback = callback;
			_c2s.Req_EndAdvertise(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, advertiseData, adSerialKey, choiceRewardID);
		}

		/// <summary>
		/// Fetches choice-reward info for ads.
		/// </summary>
		public void Req_GetAdvertiseChoiceInfo(Action<AdvertiseMessage, List<AdvertiseChoiceData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetAdvertiseChoiceInfo))
				return;
				
			Network.GameReceiver.Res_GetAdvertiseChoiceInfoCallback = callback;
			_c2s.Req_GetAdvertiseChoiceInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}
		
		/// <summary>
		/// Requests ad-skip data; the callback gets an AdvertiseSkipMessage and AdvertiseSkipData.
		/// </summary>
		public void Req_AdvertiseSkipData(Action<AdvertiseSkipMessage, AdvertiseSkipData> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_AdvertiseSkipData))
				return;

			Network.GameReceiver.Res_AdvertiseSkipDataCallback = callback;
			_c2s.Req_AdvertiseSkipData(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}
		
		
		//	Cost
		public void ReqUpdateChargedCosts(Action<List<CostData>> updateChargedCostsCallback)
		{
			// Asks the server for updated charged costs; the callback receives a CostData list.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UpdateChargedCosts))
				return;

			Network.GameReceiver.ResUpdateChargedCostsCallback = updateChargedCostsCallback;
			this._c2s.Req_UpdateChargedCosts(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		public void ReqCostDatas(Action<List<CostData>> costDataCallback)
		{
			// Full cost data request, gated by a lock id separate from ReqUpdateChargedCosts.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_CostDatas))
				return;

			Network.GameReceiver.ResCostDataCallback = costDataCallback;
			this._c2s.Req_CostDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		// Inventory
		public void ReqItemListInInventory(Action<List<ItemData>, int, int, int> send_item_list_ininventory_callback, Action res_item_list_ininventory_callback)
		{
			// Inventory arrives in two callbacks: the slice callback, typed with an ItemData list
			// and three ints, and a final callback for the closing response.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ItemListInInventory))
				return;
				
			// Filled before the send, like the final callback, so no slice arrives while the slot
			// is empty.
			Network.GameReceiver.Send_ItemListInInventorySlice_Callback = send_item_list_ininventory_callback;
			Network.GameReceiver.Res_ItemListInInventoryCallback = res_item_list_ininventory_callback;
			this._c2s.Req_ItemListInInventory(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}
		
		//	Wing
		public void ReqWingList(Action ItemListInWingCollectionCabllack)
		{
			// The wing list reply is acknowledged through a bare Action; the slot name is spelled
			// ResItemListInWingCollectionCabllack and must be used as is.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_WingList))
				return;

			Network.GameReceiver.ResItemListInWingCollectionCabllack = ItemListInWingCollectionCabllack;
			this._c2s.Req_WingList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The amount of ether to add is sent with the wing index; the callback receives WingData
		/// and an int.
		/// </summary>
		public void ReqEnchantWing(long wingIdx, int addEther, Action<WingData, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EnchantWing))
				return;

			Network.GameReceiver.ResEnchantWingCallback = callback;
			this._c2s.Req_EnchantWing(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, wingIdx, addEther);
		}

		/// <summary>
		/// Equip and unequip callbacks both receive the updated WingData list.
		/// </summary>
		public void ReqEquipWing(long wingIdx, Action<List<WingData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EquipWing))
				return;

			Network.GameReceiver.ResEquipWingCallback = callback;
			this._c2s.Req_EquipWing(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, wingIdx);
		}

		public void ReqUnEquipWing(long wingIdx, Action<List<WingData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UnEquipWing))
				return;

			Network.GameReceiver.ResUnEquipWingCallback = callback;
			this._c2s.Req_UnEquipWing(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, wingIdx);
		}

		/// <summary>
		/// Promotion returns the updated wing plus the ItemData and CostData that changed.
		/// </summary>
		public void ReqPromotionWing(long wingIdx, Action<WingData, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_PromotionWing))
				return;

			Network.GameReceiver.ResPromotionWingCallback = callback;
			this._c2s.Req_PromotionWing(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, wingIdx);
		}

		//	Costume
		public void ReqGetCostumeList(Action getCostumeInfoListCallback)
		{
			// Costume list, acknowledged through a bare Action.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetCostumeList))
				return;

			Network.GameReceiver.ResGetCostumeListCallback = getCostumeInfoListCallback;
			this._c2s.Req_GetCostumeList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Activation is addressed by costume PParamID, while enchant, equip and unequip use a
		/// costume index.
		/// </summary>
		public void ReqActiveCostume(int costumePParamID, Action<CostumeData, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ActiveCostume))
				return;

			Network.GameReceiver.ResActiveCostumeCallback = callback;
			this._c2s.Req_ActiveCostume(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, costumePParamID);
		}

		/// <summary>
		/// Enchant returns the CostumeData plus changed ItemData and CostData.
		/// </summary>
		public void ReqEnchantCostume(long costmeIdx, Action<CostumeData, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EnchantCostume))
				return;

			Network.GameReceiver.ResEnchantCostumeCallback = callback;
			this._c2s.Req_EnchantCostume(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, costmeIdx);
		}

		/// <summary>
		/// Equip and unequip both return the full CostumeData list.
		/// </summary>
		public void ReqEquipCostume(long costmeIdx, Action<List<CostumeData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EquipCostume))
				return;

			Network.GameReceiver.ResEquipCostumeCallback = callback;
			this._c2s.Req_EquipCostume(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, costmeIdx);
		}

		public void ReqUnEquipCostume(long costmeIdx, Action<List<CostumeData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UnEquipCostume))
				return;

			Network.GameReceiver.ResUnEquipCostumeCallback = callback;
			this._c2s.Req_UnEquipCostume(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, costmeIdx);
		}

		// Quest
		public void ReqQuestList(Action<List<HeroQuestData>> callback)
		{
			// Quest list fetch; the callback receives the HeroQuestData list.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_QuestList))
				return;

			Network.GameReceiver.ResQuestListCallback = callback;
			this._c2s.Req_QuestList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// QuestType is narrowed to a byte on the wire. The callback receives Error_Quest, a byte
		/// and an int.
		/// </summary>
		public void ReqQuestStart(QuestType questType, int questPParamID, Action<Error_Quest, byte, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_QuestStart))
				return;

			Network.GameReceiver.ResQuestStartCallback = callback;
			this._c2s.Req_QuestStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (byte)questType, questPParamID);
		}

		/// <summary>
		/// Completion uses the same byte-narrowed quest type as the other quest calls.
		/// </summary>
		public void ReqQuestComplete(QuestType questType, int questPParamID, Action<Error_Quest> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_QuestComplete))
				return;

			Network.GameReceiver.ResQuestCompleteCallback = callback;
			this._c2s.Req_QuestComplete(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (byte)questType, questPParamID);
		}

		/// <summary>
		/// Quick clear goes out through Req_QuickClearQuest and has its own callback slot,
		/// ResQuickClearQuestCallback.
		/// </summary>
		public void ReqQuickClearQuest(QuestType questType, int questPParamID, Action<Error_Quest, List<HeroQuestData>, List<ItemData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_QuestComplete))
				return;

			Network.GameReceiver.ResQuickClearQuestCallback = callback;
			this._c2s.Req_QuickClearQuest(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (byte)questType, questPParamID);
		}

		/// <summary>
		/// Gives up a quest; the bare Action callback carries no result.
		/// </summary>
		public void ReqQuestGiveUp(QuestType questType, int questPParamID, Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_QuestGiveUp))
				return;

			Network.GameReceiver.ResQuestGiveUpCallback = callback;
			this._c2s.Req_QuestGiveUp(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (byte)questType, questPParamID);
		}

		/// <summary>
		/// Gimmick trigger by index with a bare Action callback.
		/// </summary>
		public void ReqGimmick(int gimmickIDX, Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Gimmick))
				return;

			Network.GameReceiver.ResGimmickCallback = callback;
			_c2s.Req_Gimmick(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, gimmickIDX);
		}

		/// <summary>
		/// NPC talk step with no callback.
		/// </summary>
		public void ReqQuestNPCTalk(QuestType questType, int questPParamID)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_QuestNPCTalk))
				return;

			this._c2s.Req_QuestNPCTalk(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (byte)questType, questPParamID);
		}

		/// <summary>
		/// Quest zone move. The callback gets an ErrorResult, an int and a string from the
		/// response.
		/// </summary>
		public void ReqQuestMoveZone(QuestType questType, int questPParamID, Action<ErrorResult, int, string> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_QuestMoveZone))
				return;

			Network.GameReceiver.ResQuestMoveZoneCallback = callback;
			this._c2s.Req_QuestMoveZone(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (byte)questType, questPParamID);
		}

		/// <summary>
		/// Return-from-quest-zone request. The callback receives an int and two Vector3 values.
		/// </summary>
		public void ReqQuestReturnZone(QuestType questType, int questPParamID, Action<int, UnityEngine.Vector3, UnityEngine.Vector3> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_QuestReturnZone))
				return;

			Network.GameReceiver.ResQuestReturnZoneCallback = callback;
			this._c2s.Req_QuestReturnZone(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (byte)questType, questPParamID);
		}

		/// <summary>
		/// The boss event type is a raw byte, sent with a list of boss PParamIDs.
		/// </summary>
		public void ReqBossEvents(byte bossEventType, List<int> bossPParamIdList, Action<List<BossEventData>> callback)
		{
            if (!IsRequestEnableCondition(GameS2C.Common.Res_BossEvents))
				return;

			Network.GameReceiver.ResBossEventsCallback = callback;
			this._c2s.Req_BossEvents(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, bossEventType, bossPParamIdList);
		}        
  
		/// <summary>
		/// The occupy role is sent as the Shared.Occupy_Role enum, and the callback gets the result
		/// and the role.
		/// </summary>
		public void Req_Occupy_Role_Select(Shared.Occupy_Role nSelectRoleID, Action<ErrorResult, Shared.Occupy_Role> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Occupy_Role_Select))
				return;

			Network.GameReceiver.ResOccupyRoleSelectCallback = callback;
			this._c2s.Req_Occupy_Role_Select(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nSelectRoleID);
		}

		/// <summary>
		/// Requests a leader change to the given hero index.
		/// </summary>
		public void Req_Occupy_Leader_Change(long nLeaderHeroIdx, Action<ErrorResult, long> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Occupy_Leader_Change))
				return;

			Network.GameReceiver.Res_Occupy_Leader_ChangeCallback = callback;
			this._c2s.Req_Occupy_Leader_Change(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nLeaderHeroIdx);
		}

		/// <summary>
		/// Leader request without arguments.
		/// </summary>
		public void Req_Occupy_Leader_Require(Action<ErrorResult> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Occupy_Leader_Require))
				return;

			Network.GameReceiver.Res_Occupy_Leader_RequireCallback = callback;
			this._c2s.Req_Occupy_Leader_Require(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Answer to a leader request, sent with the candidate hero index and an accept flag.
		/// </summary>
		public void Req_Occupy_Leader_Require_Ans(long newLeaderHeroIdx, bool bAnswer, Action<ErrorResult> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Occupy_Leader_Require_Ans))
				return;

			Network.GameReceiver.Res_Occupy_Leader_Require_AnsCallback = callback;
			this._c2s.Req_Occupy_Leader_Require_Ans(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, newLeaderHeroIdx, bAnswer);
		}

		/// <summary>
		/// Order for a gimmick object; the callback echoes two ints and the Occupy_Order.
		/// </summary>
		public void Req_Occupy_Order(int nGimmickIdx, int nObj, Shared.Occupy_Order nOrder, Action<ErrorResult, int, int, Shared.Occupy_Order> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Occupy_Order))
				return;

			Network.GameReceiver.Res_Occupy_OrderCallback = callback;
			this._c2s.Req_Occupy_Order(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nObj, nOrder);
		}

		/// <summary>
		/// Object handling action with a ground position given as two floats (x and z), not a
		/// Vector3.
		/// </summary>
		public void Req_Obj_Handling_Action(int nGimmickIdx, int nTargetLinkID, Shared.Obj_Handing_Action eAction, float fX, float fZ, Action<ErrorResult> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Obj_Handling_Action))
				return;

			Network.GameReceiver.Res_Obj_Handling_ActionCallback = callback;
			this._c2s.Req_Obj_Handling_Action(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetLinkID, eAction, fX, fZ);
		}

		/// <summary>
		/// Bomb attack with a full Vector3 position; the callback receives two ints and a Vector3.
		/// </summary>
		public void Req_Occupy_BombAttack(int nGimmickIdx, int nTargetPParamID, UnityEngine.Vector3 position, Action<ErrorResult, int, int, UnityEngine.Vector3> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Occupy_BombAttack))
				return;

			Network.GameReceiver.Res_Occupy_BombAttackCallback = callback;
			this._c2s.Req_Occupy_BombAttack(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetPParamID, position);
		}

		/// <summary>
		/// Play point query for one object.
		/// </summary>
		public void Req_Occupy_PlayPoint(int objIdx, Action<ErrorResult, Shared.Occupy_PlayPoint> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Occupy_PlayPoint))
				return;

			Network.GameReceiver.Res_Occupy_PlayPointCallback = callback;
			this._c2s.Req_Occupy_PlayPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, objIdx);
		}

		/// <summary>
		/// Board snapshot. The callback receives the mode state, an int, a list of int/byte pairs
		/// and the board members.
		/// </summary>
		public void Req_Occupy_Board(Action<Occupy_ModeState, int, List<IntBytePair>, List<Occupy_Board_Member>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Occupy_Board))
				return;

			Network.GameReceiver.Res_Occupy_BoardCallback = callback;
			this._c2s.Req_Occupy_Board(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Guild contents info; the callback gets a list of byte pairs.
		/// </summary>
		public void Req_Guild_ContentsInfo(Action<List<BytePair>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Guild_ContentsInfo))
				return;

			Network.GameReceiver.Res_Guild_ContentsInfoCallback = callback;
			this._c2s.Req_Guild_ContentsInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The apply flag both applies and withdraws for the given guild contents.
		/// </summary>
		public void Req_Apply_Guild_Contents(Guild_Contents contents, bool apply, Action<Error_GuildWar> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Apply_Guild_Contents))
				return;

			Network.GameReceiver.Res_Apply_Guild_ContentsCallback = callback;
			this._c2s.Req_Apply_Guild_Contents(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, contents, apply);
		}

		/// <summary>
		/// Match count query. The callback receives two GuildWarMatchData values.
		/// </summary>
		public void Req_GuildWar_MatchCount(Shared.Guild_Contents contents, Action<GuildWarMatchData, GuildWarMatchData> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildWar_MatchCount))
				return;

			Network.GameReceiver.Res_GuildWar_MatchCountCallback = callback;
			this._c2s.Req_GuildWar_MatchCount(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, contents);
		}

		/// <summary>
		/// Guild war entry for the given contents; the result arrives as Error_GuildWar.
		/// </summary>
		public void Req_GuildWar_Enter(Guild_Contents contents, Action<Error_GuildWar> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildWar_Enter))
				return;

			Network.GameReceiver.Res_GuildWar_EnterCallback = callback;
			this._c2s.Req_GuildWar_Enter(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, contents);
		}

		/// <summary>
		/// Guild occupation info.
		/// </summary>
		public void Req_Guild_Occupy_Info(Action<Error_GuildWar, GuildOccupyData> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Guild_Occupy_Info))
				return;

			Network.GameReceiver.Res_Guild_Occupy_InfoCallback = callback;
			this._c2s.Req_Guild_Occupy_Info(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Paged ranking. startNum and count pass through to the server unchecked.
		/// </summary>
		public void Req_Guild_Occupy_RankPage(int startNum, int count, Action<List<GuildOccupyRankData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Guild_Occupy_RankPage))
				return;

			Network.GameReceiver.Res_Guild_Occupy_RankPageCallback = callback;
			_c2s.Req_Guild_Occupy_RankPage(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, startNum, count);
		}

		/// <summary>
		/// Own rank; the callback receives two ints.
		/// </summary>
		public void Req_Guild_Occupy_MyRank(Action<int, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Guild_Occupy_MyRank))
				return;

			Network.GameReceiver.Res_Guild_Occupy_MyRankCallback = callback;
			_c2s.Req_Guild_Occupy_MyRank(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

        /// <summary>
        /// Guild raid info; the callback gets an error code and GuildRaidInfo.
        /// </summary>
        public void Req_GuildRaidInfo(Action<Error_GuildRaidInfo, GuildRaidInfo> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildRaidInfo))
                return;

            Network.GameReceiver.Res_GuildRaidInfoCallback = callback;
            _c2s.Req_GuildRaidInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

        /// <summary>
        /// GuildRaidBossInfo resolves to Shared.GuildRaidBossInfo through the alias at the top of
        /// the namespace.
        /// </summary>
        public void Req_GuildRaidBossInfo(Action<List<GuildRaidBossInfo>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildRaidBossInfo))
                return;

            Network.GameReceiver.Res_GuildRaidBossInfoCallback = callback;
            _c2s.Req_GuildRaidBossInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

        /// <summary>
        /// Force-spawns the given raid boss id; the result arrives as Error_ForceSpawnGuildRaid.
        /// </summary>
        public void Req_ForceSpawnGuildRaidBoss(int guildRaidBossID, Action<Error_ForceSpawnGuildRaid> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_ForceSpawnGuildRaidBoss))
                return;

            Network.GameReceiver.Res_ForceSpawnGuildRaidBossCallback = callback;
            _c2s.Req_ForceSpawnGuildRaidBoss(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, guildRaidBossID);
        }

		/// <summary>
		/// Tribute info. The callback receives an int and two lists.
		/// </summary>
		public void Req_GuildTributeInfo(Action<int, List<TributeDonationCount>, List<GuildTributeDonationInfo>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildTributeInfo))
				return;

			Network.GameReceiver.Res_GuildTributeInfoCallback = callback;
			this._c2s.Req_GuildTributeInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Donates by cost type and item list; the callback gets the result with the changed costs
		/// and items.
		/// </summary>
		public void Req_GuildTributeDonationPoint(TributeCostType costType, List<TributeItemData> tributeItemList, Action<Error_TributeResult, List<CostData>, List<ItemData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildTributeDonationPoint))
				return;

			Network.GameReceiver.Res_GuildTributeDonationPointCallback = callback;
			this._c2s.Req_GuildTributeDonationPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, costType, tributeItemList);
		}

		/// <summary>
		/// firstReq is passed through as a flag. The callback carries a bool and five ints.
		/// </summary>
		public void Req_GuildRaidDungeonInfo(bool firstReq, Action<bool, int, int, int, int, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildRaidDungeonInfo))
				return;

			Network.GameReceiver.Res_GuildRaidDungeonInfoCallback = callback;
			this._c2s.Req_GuildRaidDungeonInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, firstReq);
		}

		/// <summary>
		/// Opens a raid dungeon by id.
		/// </summary>
		public void Req_GuildRaidDungeonOpen(int dungeonID, Action<Error_GuildRaidDungeon> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildRaidDungeonOpen))
				return;

			Network.GameReceiver.Res_GuildRaidDungeonOpenCallback = callback;
			this._c2s.Req_GuildRaidDungeonOpen(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, dungeonID);
		}

		/// <summary>
		/// Entry check for a raid dungeon, sent with a flag choosing whether to pay with diamonds.
		/// </summary>
		public void Req_GuildRaidDungeonEnterEnableCheck(int dungeonID, bool useDia, Action<Error_GuildRaidDungeon, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildRaidDungeonEnterEnableCheck))
				return;

			Network.GameReceiver.Res_GuildRaidDungeonEnterEnableCheckCallback = callback;
			this._c2s.Req_GuildRaidDungeonEnterEnableCheck(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, dungeonID, useDia);
		}

		/// <summary>
		/// Guild quest list; the callback receives the list plus int, byte, int and byte values.
		/// </summary>
		public void Req_GuildQuestList(Action<List<GuildQuestData>, int, byte, int, byte> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildQuestList))
				return;

			Network.GameReceiver.Res_GuildQuestListCallback = callback;
			this._c2s.Req_GuildQuestList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Registers a guild quest for a season index.
		/// </summary>
		public void Req_GuildQuestRegist(int guildQuestPParamID, int seasonIDX, Action<GuildQuestMessage, int, List<GuildQuestData>, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildQuestRegist))
				return;

			Network.GameReceiver.Res_GuildQuestRegistCallback = callback;
			this._c2s.Req_GuildQuestRegist(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, guildQuestPParamID, seasonIDX);
		}

		/// <summary>
		/// Retrieve and cancel share a callback shape but have separate slots and lock ids.
		/// </summary>
		public void Req_GuildQuestRetrieve(int guildQuestPParamID, int seasonIDX, Action<GuildQuestMessage, List<GuildQuestData>, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildQuestRetrieve))
				return;

			Network.GameReceiver.Res_GuildQuestRetrieveCallback = callback;
			this._c2s.Req_GuildQuestRetrieve(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, guildQuestPParamID, seasonIDX);
		}

		public void Req_GuildQuestCancel(int questPParamID, int seasonIDX, Action<GuildQuestMessage, List<GuildQuestData>, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildQuestCancel))
				return;

			Network.GameReceiver.Res_GuildQuestCancelCallback = callback;
			this._c2s.Req_GuildQuestCancel(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, questPParamID, seasonIDX);
		}

		/// <summary>
		/// The distribution setting is a raw byte, echoed back in the callback.
		/// </summary>
		public void Req_GuildQuestPointDistributeChange(byte guildPointDistribute, Action<GuildQuestMessage, byte> callback)
		{
            if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildQuestPointDistributeChange))
                return;

            Network.GameReceiver.Res_GuildQuestPointDistributeChangeCallback = callback;
			this._c2s.Req_GuildQuestPointDistributeChange(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, guildPointDistribute);
		}
        
		public void TEST_SendRespawnRaidBoss(byte map_Type, int zone_link_id, int zone_idx, long monster_link_id)
        {

        }

		public void TEST_SendDeactivateRaidBoss(byte map_Type, int zone_link_id, int zone_idx, long monster_link_id)
        {
			
        }

		/// <summary>
		/// Revival is checked against the lock first and the connection second, the reverse of
		/// ReqLeaveZone's order, and no callback is registered.
		/// </summary>
		public void ReqRevivalHero(bool useDia)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_RevivalHero))
				return;
				
            if (!this._connected())
                return;

			// useDia is the only payload.
			this._c2s.Req_RevivalHero(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, useDia);
        }

		/// <summary>
		/// Dungeon clear info fetch; the callback receives the DungeonClearData list.
		/// </summary>
		public void ReqDungeonClearInfos(Action<List<DungeonClearData>> dungeonClearInfoCallback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DungeonClearInfos))
				return;
				
			Network.GameReceiver.ResDungeonClearInfosCallback = dungeonClearInfoCallback;
			_c2s.Req_DungeonClearInfos(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

		/// <summary>
		/// clearCount is a byte. The callback receives an ErrorResult, a CostData list and a byte.
		/// </summary>
		public void ReqEnterSingleGame(int dungeon_pparam_id, byte clearCount, Action<ErrorResult, List<CostData>, byte> enter_single_game_callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EnterSingleGame))
				return;
				
			Network.GameReceiver.ResEnterSingleGameCallback = enter_single_game_callback;
			this._c2s.Req_EnterSingleGame(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, dungeon_pparam_id, clearCount);
		}

        /// <summary>
        /// Single-game start notice with no guard; it follows a successful ReqEnterSingleGame in
        /// the caller's flow.
        /// </summary>
        public void SendStartSingleGame()
        {
            this._c2s.Send_StartSingleGame(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

		/// <summary>
		/// Sends the monster list for the single game, unguarded like SendStartSingleGame.
		/// </summary>
		public void SendMonListSingleGame(Shared.cMonListSingleGame monsterList)
        {
            this._c2s.Send_MonListSingleGame(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, monsterList);
        }

		/// <summary>
		/// Ends a single game; only an ErrorResult comes back.
		/// </summary>
		public void ReqFinishSingleGame(Action<ErrorResult> finishSingleGameCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_FinishSingleGame))
				return;
				
			Network.GameReceiver.ResFinishSingleGameCallback = finishSingleGameCallback;
			this._c2s.Req_FinishSingleGame(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Clear report with floor and rank byte; the callback gets an ErrorResult and GameResult.
		/// </summary>
		public void ReqClearSingleGame(int dungeon_pparam_id, int selectFloor, byte clearRank, Action<ErrorResult, GameResult> clear_single_dungeon_callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ClearSingleGame))
				return;
				
			Network.GameReceiver.ResClearSingleGameCallback = clear_single_dungeon_callback;
			_c2s.Req_ClearSingleGame(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, dungeon_pparam_id, selectFloor, clearRank);
		}

		/// <summary>
		/// Quick clear for a number of rounds; the callback also gets a QuickClearReward list.
		/// </summary>
		public void ReqQuickClearSingleGame(int dungeon_pparam_id, int round, Action<ErrorResult, GameResult, List<QuickClearReward>> quick_clear_single_dungeon_callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_QuickClearSingleGame))
				return;
				
			Network.GameReceiver.ResQuickClearSingleGameCallback = quick_clear_single_dungeon_callback;
			_c2s.Req_QuickClearSingleGame(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, dungeon_pparam_id, round);
		}

		/// <summary>
		/// Give-up; the callback receives the same ErrorResult and GameResult pair as a clear.
		/// </summary>
		public void ReqGiveUpSingleGame(int dungeon_pparam_id, Action<ErrorResult, GameResult> giveup_single_dungeon_callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GiveUpSingleGame))
				return;
				
			Network.GameReceiver.ResGiveUpSingleGameCallback = giveup_single_dungeon_callback;
			_c2s.Req_GiveUpSingleGame(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, dungeon_pparam_id);
		}

		/// <summary>
		/// The record callback uses the dedicated DungeonRecordRecvCallback delegate type.
		/// </summary>
		public void ReqDungeonRecodInfo(int dungeon_pparam_id, DungeonRecordRecvCallback dungeonRecodInfoCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DungeonRecodInfo))
				return;
				
			Network.GameReceiver.ResDungeonRecodInfoCallback = dungeonRecodInfoCallback;
			_c2s.Req_DungeonRecodInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, dungeon_pparam_id);
		}

		/// <summary>
		/// Resets the start count limit for a dungeon; no callback.
		/// </summary>
		public void ReqResetSingleGameLimitStartCount(int dungeon_pparam_id)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ResetSingleGameLimitStartCount))
				return;
				
			_c2s.Req_ResetSingleGameLimitStartCount(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, dungeon_pparam_id);
		}

		//	Time
		public void Req_ClosiongContentsDatas(Shared.ClosingContentsType type, Action<ClosingContentsData> callback)
		{
			// Closing-contents data for the given type. The name is spelled Closiong in every
			// identifier involved.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ClosiongContentsDatas))
				return;

			Network.GameReceiver.Res_ClosiongContentsDataCallback = callback;
			_c2s.Req_ClosiongContentsDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, type);
		}

		public void Req_UnPaidRankRewards(Action callback)
		{
			// Unpaid rank rewards, acknowledged with a bare Action.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UnPaidRankRewards))
				return;

			Network.GameReceiver.Res_UnPaidRankRewardsCallback = callback;
			this._c2s.Req_UnPaidRankRewards(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}
		//	Alliance
		public void ReqAllianceInfo(Action<AllianceData> callback)
		{
			// Alliance info fetch.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_AllianceInfo))
				return;
				
			Network.GameReceiver.ResAllianceInfoCallback = callback;
			_c2s.Req_AllianceInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Paged alliance ranking with start and count passed through.
		/// </summary>
		public void ReqGetAllianceRankDataList(int start_num, int count, Action<List<AllianceRankData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetAllianceRankDataList))
				return;
				
			Network.GameReceiver.ResGetAllianceRankDataListCallback = callback;
			_c2s.Req_GetAllianceRankDataList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, start_num, count);
		}
        /// <summary>
        /// Own alliance rank; the callback carries five ints.
        /// </summary>
        public void ReqGetMyAllianceRankData(Action<int, int, int, int, int> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_GetMyAllianceRankData))
                return;

            Network.GameReceiver.ResGetMyAllianceRankDataCallback = callback;
            _c2s.Req_GetMyAllianceRankData(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

		//	Challenge
		public void ReqChallengeDungeonClearInfo(Action<List<DungeonClearData>> callback)
		{
			// Challenge dungeon clear info, a separate lock and slot from ReqDungeonClearInfos.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChallengeDungeonClearInfo))
				return;
				
			Network.GameReceiver.ResChallengeDungeonClearInfoCallback = callback;
			_c2s.Req_ChallengeDungeonClearInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//	TOC
		public void Req_TOC_MyInfo(Action<TOCData> callback)
		{
			// TOC personal info.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TOC_MyInfo))
				return;
				
			Network.GameReceiver.Res_TOC_MyInfoCallback = callback;
			_c2s.Req_TOC_MyInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// TOC ranking page.
		/// </summary>
		public void Req_TOC_RankPage(int startNum, int count, Action<List<TOCRankData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TOC_RankPage))
				return;
				
			Network.GameReceiver.Res_TOC_RankPageCallback = callback;
			_c2s.Req_TOC_RankPage(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, startNum, count);
		}

		//	Death Match
		public void ReqDeathMatchMyInfo(Action<DeathMatchData> callback)
		{
			// Death match personal info.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DeathMatch_MyInfo))
				return;
				
			Network.GameReceiver.Res_DeathMatch_MyInfoCallback = callback;
			_c2s.Req_DeathMatch_MyInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Death match ranking page.
		/// </summary>
		public void Req_DeathMatch_RankPage(int startNum, int count, Action<List<DeathMatchRankData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DeathMatch_RankPage))
				return;
				
			Network.GameReceiver.Res_DeathMatch_RankPageCallback = callback;

			_c2s.Req_DeathMatch_RankPage(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, startNum, count);
		}

		/// <summary>
		/// The search step is a raw byte; only an ErrorResult comes back.
		/// </summary>
		public void Req_DeathMatch_SearchStep(byte searchStep, Action<ErrorResult> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DeathMatch_SearchStep))
				return;
				
			Network.GameReceiver.Res_DeathMatch_SearchStepCallback = callback;
			_c2s.Req_DeathMatch_SearchStep(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, searchStep);
		}

		//	Outlaw Field
		public void Req_OutlawField_Time(Action<bool, uint> callback)
		{
			// Outlaw field time; the callback receives a bool and a uint.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_OutlawField_Time))
				return;

			Network.GameReceiver.Res_OutlawField_TimeCallback = callback;
			_c2s.Req_OutlawField_Time(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}
		/// <summary>
		/// Remaining stay time, returned as an Outlaw_Message and a uint.
		/// </summary>
		public void Req_OutlawField_StayRemainTime(Action<Outlaw_Message, uint> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_OutlawField_StayRemainTime))
				return;

			Network.GameReceiver.Res_OutlawField_StayRemainTimeCallback = callback;
			_c2s.Req_OutlawField_StayRemainTime(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}
		/// <summary>
		/// Outlaw point balance as a uint.
		/// </summary>
		public void Req_OutlawField_OutlawPoint(Action<uint> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_OutlawField_OutlawPoint))
				return;

			Network.GameReceiver.Res_OutlawField_OutlawPointCallback = callback;
			_c2s.Req_OutlawField_OutlawPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}
		/// <summary>
		/// Latest exchange point items.
		/// </summary>
		public void Req_OutlawField_Latest_Exchange_Point(Action<List<OutlawFieldExchangeItem>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_OutlawField_Latest_Exchange_Point))
				return;

			Network.GameReceiver.Res_OutlawField_Latest_Exchange_PointCallback = callback;
			_c2s.Req_OutlawField_Latest_Exchange_Point(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}
		/// <summary>
		/// The slot it fills is named Res_OutlawField_Point_Exchanged_Item_Info_PointCallback.
		/// </summary>
		public void Req_OutlawField_Point_Exchanged_Item_Info(Action<List<OutlawFieldPointExchangeItemInfo>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_OutlawField_Point_Exchanged_Item_Info))
				return;

			Network.GameReceiver.Res_OutlawField_Point_Exchanged_Item_Info_PointCallback = callback;
			_c2s.Req_OutlawField_Point_Exchanged_Item_Info(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//	Event	
		public void ReqGetEventAttendInfos(Action<List<EventAttendData>> callback)
		{
			// Attendance event info.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetEventAttendInfos))
				return;
				
			Network.GameReceiver.ResGetEventAttendInfosCallback = callback;
			_c2s.Req_GetEventAttendInfos(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The event type is a raw byte.
		/// </summary>
		public void ReqReceiveEventAttendReward(byte eventType, Action<Error_Event> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ReceiveEventAttendReward))
				return;
				
			Network.GameReceiver.ResReceiveEventAttendRewardCallback = callback;
			_c2s.Req_ReceiveEventAttendReward(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, eventType);
		}

		/// <summary>
		/// Connected-time event info; the callback receives the data list and an int.
		/// </summary>
		public void ReqGetEventConnectedTimeInfo(Action<List<EventConnectedTimeData>, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetEventConnectedTimeInfo))
				return;
				
			Network.GameReceiver.ResGetEventConnectedTimeInfoCallback = callback;
			_c2s.Req_GetEventConnectedTimeInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Claims the connected-time reward.
		/// </summary>
		public void ReqReceiveConnectedTimeReward(Action<Error_Event> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ReceiveConnectedTimeReward))
				return;
				
			Network.GameReceiver.ResReceiveConnectedTimeRewardCallback = callback;
			_c2s.Req_ReceiveConnectedTimeReward(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Offline reward info; an Error_Event and an int come back.
		/// </summary>
		public void ReqGetEventOfflineReward(Action<Error_Event, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetEventOfflineReward))
				return;
				
			Network.GameReceiver.ResGetEventOfflineRewardCallback = callback;
			_c2s.Req_GetEventOfflineReward(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Claims an offline reward by index.
		/// </summary>
		public void ReqReceiveEventOfflineReward(int index, Action<Error_Event> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ReceiveEventOfflineReward))
				return;
				
			Network.GameReceiver.ResReceiveEventOfflineRewardCallback = callback;
			_c2s.Req_ReceiveEventOfflineReward(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, index);
		}

		/// <summary>
		/// Event mission info.
		/// </summary>
		public void ReqGetEventMissionInfo(Action<List<EventMissionData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetEventMissionInfo))
				return;
				
			Network.GameReceiver.ResGetEventMissionInfoCallback = callback;
			_c2s.Req_GetEventMissionInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Mission reward claim, with the per-day flags, day and order sent as bytes.
		/// </summary>
		public void ReqGetEventMissionReward(int eventID, byte rewardPerDayFlags, byte day, byte order, Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetEventMissionReward))
				return;
				
			Network.GameReceiver.ResGetEventMissionRewardCallback = callback;
			_c2s.Req_GetEventMissionReward(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, eventID, rewardPerDayFlags, day, order);
		}

		/// <summary>
		/// This slot is named ReqGetEventShopInfoCallback even though it holds a response callback.
		/// </summary>
		public void ReqGetEventShopInfo(Action<List<IntPair>, List<EventShopGoods>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetEventShopInfo))
				return;
				
			Network.GameReceiver.ReqGetEventShopInfoCallback = callback;
			_c2s.Req_GetEventShopInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Jumping event info; the callback receives Error_Event and a bool.
		/// </summary>
		public void ReqGetJumpingEventInfo(Action<Error_Event, bool> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetEventJumpingInfo))
				return;

			Network.GameReceiver.ReqJumpingEventInfoCallback = callback;
			_c2s.Req_GetEventJumpingInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// isCost is passed through to the server unchanged.
		/// </summary>
		public void ReqReceiveJumpingReward(bool isCost, Action<JumpingEventMessage> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_JumpingEvent))
				return;

			Network.GameReceiver.ReqReceiveJumpingRewardCallback = callback;
			_c2s.Req_JumpingEvent(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, isCost);
		}

		/// <summary>
		/// Purchases event shop goods, passing the whole EventShopGoods object.
		/// </summary>
		public void ReqPurchasEventShopGoods(EventShopGoods eventShopGoods, Action<Error_Event, bool, EventShopGoods> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_PurchasEventShopGoods))
				return;

			Network.GameReceiver.ReqPurchasEventShopGoodsCallback = callback;
			_c2s.Req_PurchasEventShopGoods(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, eventShopGoods);
		}

		/// <summary>
		/// The slot name is spelled Req_GetEventSpecialCallck.
		/// </summary>
		public void Req_GetEventSpecial(Action<Error_Event, List<AttendEventData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetEventSpecial))
				return;

			Network.GameReceiver.Req_GetEventSpecialCallck = callback;
			_c2s.Req_GetEventSpecial(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

        /// <summary>
        /// Special attendance for one event id.
        /// </summary>
        public void Req_AttendEventSpecial(int eventID, Action<Error_Event, int> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_AttendEventSpecial))
                return;

            Network.GameReceiver.Req_AttendEventSpecialCallback = callback;
            _c2s.Req_AttendEventSpecial(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, eventID);
        }

		/// <summary>
		/// Cumulative purchase event info.
		/// </summary>
		public void Req_GetEventPurchaseGoodsCumulate(Action<Error_Event, int, List<PurchaseGoodsCumulate>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetEventPurchaseGoodsCumulate))
				return;

			Network.GameReceiver.Res_GetEventPurchaseGoodsCumulateCallback = callback;
			_c2s.Req_GetEventPurchaseGoodsCumulate(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

        /// <summary>
        /// Coupon event info; only Error_Event comes back.
        /// </summary>
        public void Req_CH_EventCouponInfo(Action<Error_Event> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_CH_EventCouponInfo))
                return;

            Network.GameReceiver.Res_CH_EventCouponInfoCallback = callback;
            _c2s.Req_CH_EventCouponInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

        /// <summary>
        /// The coupon code string is sent as entered, without local validation.
        /// </summary>
        public void Req_CH_Use_Item_Coupon(string couponCode, Action<UseCouponResult> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_CH_Use_Item_Coupon))
                return;

            Network.GameReceiver.Res_CH_Use_Item_CouponCallback = callback;
            _c2s.Req_CH_Use_Item_Coupon(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, couponCode);
        }


        //	CharacterSkill
        public void ReqChangeSkillQuickSlot(List<int> pparamIDs)
		{
			// Skill quick slot change sends the PParamID list with no callback.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChangeSkillQuickSlot))
				return;

			this._c2s.Req_ChangeSkillQuickSlot(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, pparamIDs);
		}

		public void ReqSkillLevelUp(int skillPParamID)
		{
			// Skill level up by PParamID with no callback.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SkillLevelUp))
				return;

			this._c2s.Req_SkillLevelUp(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, skillPParamID);
		}

		public void ReqResetSkillLevel()
		{
			// Full skill level reset with no callback.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ResetSkillLevel))
				return;

			this._c2s.Req_ResetSkillLevel(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Unguarded one-way send naming the skill and unit whose damage-immune trigger is removed.
		/// </summary>
		public void SendRemoveDamageImmuneTrigger_Single(int skillPParamID, int nUnitIdx)
		{
            this._c2s.Send_RemoveDamageImmuneTrigger_Single(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, skillPParamID, nUnitIdx);
		}

		//	Hall Of Heros
		public void ReqHollOfHeros(Action<HollOfHerosData> callback)
		{
            // The identifiers here are spelled HollOfHeros.
            if (!IsRequestEnableCondition(GameS2C.Common.Res_HollOfHeros))
                return;

            Network.GameReceiver.ResHollOfHerosCallback = callback;
			this._c2s.Req_HollOfHeros(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The low and high values are passed through as the reward range.
		/// </summary>
		public void ReqReceiveAwakenReward(int low, int high, Action<Error_HollOfHeros, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ReceiveAwakenReward))
				return;

			Network.GameReceiver.ResReceiveAwakenRewardCallback = callback;
			this._c2s.Req_ReceiveAwakenReward(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, low, high);
		}

		/// <summary>
		/// The callback gets an error code, an int and a bool.
		/// </summary>
		public void ReqUseAwakenBonusExp(long heroIDX, int deltaExp, Action<Error_HollOfHeros, int, bool> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UseAwakenBonusExp))
				return;
				
			Network.GameReceiver.ResUseAwakenBonusExpCallback = callback;
			this._c2s.Req_UseAwakenBonusExp(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, heroIDX, deltaExp);
		}

		//	Achievement
		public void ReqGetAchievementList(Action callback)
		{
			// Achievement list, acknowledged with a bare Action.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetAchievementList))
				return;

			Network.GameReceiver.ResGetAchievementListCallback = callback;
			this._c2s.Req_GetAchievementList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The reward callback uses the Network.AchievementRewardCallback delegate type.
		/// </summary>
		public void ReqGetAchievementReward(int achievementPParamID, Network.AchievementRewardCallback callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetAchievementReward))
				return;

			Network.GameReceiver.ResGetAchievementRewardCallback = callback;
			this._c2s.Req_GetAchievementReward(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, achievementPParamID);
		}

		public void Req_GetAchievementList_OneDay(Action callback)
		{
            // One-day achievement list.
            if (!IsRequestEnableCondition(GameS2C.Common.Res_GetAchievementList_OneDay))
                return;
            
			// Uses GameReceiver without the Network prefix; inside namespace PO.Network this names
			// the same class as Network.GameReceiver elsewhere.
			GameReceiver.ResGetAchievementListOneDayCallback = callback;
            _c2s.Req_GetAchievementList_OneDay(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}


		//	Ride
		public void ReqRideList(Action getRideListCallback)
		{
			// Ride list, acknowledged with a bare Action.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_RideList))
				return;

			Network.GameReceiver.ResGetRideListCallback = getRideListCallback;
			this._c2s.Req_RideList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Activation by id; the callback gets the ride and item lists.
		/// </summary>
		public void ReqActiveRide(int id, Action<List<RideData>, List<ItemData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ActiveRide))
				return;
				
			Network.GameReceiver.ResActiveRideCallback = callback;
			this._c2s.Req_ActiveRide(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, id);
		}

		/// <summary>
		/// Ride enchant by ride index.
		/// </summary>
		public void ReqEnchantRide(long ride_idx, Action<List<RideData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EnchantRide))
				return;
				
			Network.GameReceiver.ResEnchantRideCallback = callback;
			this._c2s.Req_EnchantRide(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ride_idx);
		}

		/// <summary>
		/// Evolution returns ride, item and cost lists.
		/// </summary>
		public void ReqEvolutionRide(long ride_idx, Action<List<RideData>, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EvolutionRide))
				return;

			Network.GameReceiver.ResEvolutionRideCallback = callback;
			this._c2s.Req_EvolutionRide(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ride_idx);
		}

		/// <summary>
		/// Essence grade-up sends the ride index, an id and a count.
		/// </summary>
		public void ReqGradeUpRideEssence(long ride_idx, int id, int count, Action<List<RideData>, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GradeUpRideEssence))
				return;
				
			Network.GameReceiver.ResGradeUpRideEssenceCallback = callback;
			this._c2s.Req_GradeUpRideEssence(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ride_idx, id, count);
		}

		/// <summary>
		/// Element grade-up is addressed by link id, not by ride index.
		/// </summary>
		public void ReqGradeUpRideElement(int ride_element_link_id, int count, Action<List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GradeUpRideElement))
				return;
				
			Network.GameReceiver.ResGradeUpRideElementCallback = callback;
			this._c2s.Req_GradeUpRideElement(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ride_element_link_id, count);
		}

		/// <summary>
		/// Equip, unequip, load and unload each return the RideData list and each has its own lock
		/// and slot.
		/// </summary>
		public void ReqEquipRide(long try_equip_ride_idx, Action<List<RideData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EquipRide))
				return;
				
			Network.GameReceiver.ResEquipRideCallback = callback;
			this._c2s.Req_EquipRide(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, try_equip_ride_idx);
		}

		public void ReqUnEquipRide(long try_unequip_ride_idx, Action<List<RideData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UnEquipRide))
				return;
				
			Network.GameReceiver.ResUnEquipRideCallback = callback;
			this._c2s.Req_UnEquipRide(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, try_unequip_ride_idx);
		}

		/// <summary>
		/// Load is separate from equip on the wire.
		/// </summary>
		public void ReqLoadRide(long try_load_ride_idx, Action<List<RideData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_LoadRide))
				return;
				
			Network.GameReceiver.ResLoadRideCallback = callback;
			this._c2s.Req_LoadRide(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, try_load_ride_idx);
		}

		public void ReqUnLoadRide(long try_unload_ride_idx, Action<List<RideData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UnLoadRide))
				return;
				
			Network.GameReceiver.ResUnLoadRideCallback = callback;
			this._c2s.Req_UnLoadRide(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, try_unload_ride_idx);
		}

		//	Fairy
		public void ReqGetFairyList(Action<List<FairyData>> callback)
		{
			// Fairy list fetch.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetFairyList))
				return;

			Network.GameReceiver.ResGetFairyListCallback = callback;
			this._c2s.Req_GetFairyList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Activation by PParamID returns one FairyData plus item and cost lists.
		/// </summary>
		public void ReqActiveFairy(int fairyPParamID, Action<FairyData, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ActiveFairy))
				return;
				
			Network.GameReceiver.ResActiveFairyCallback = callback;
			this._c2s.Req_ActiveFairy(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, fairyPParamID);
		}

		/// <summary>
		/// Equip and unequip return the whole FairyData list.
		/// </summary>
		public void ReqEquipFairy(long fairyIdx, Action<List<FairyData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EquipFairy))
				return;

			Network.GameReceiver.ResEquipFairyCallback = callback;
			this._c2s.Req_EquipFairy(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, fairyIdx);
		}

		public void ReqUnEquipFairy(long fairyIdx, Action<List<FairyData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UnEquipFairy))
				return;

			Network.GameReceiver.ResUnEquipFairyCallback = callback;
			this._c2s.Req_UnEquipFairy(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, fairyIdx);
		}

		/// <summary>
		/// Feeding sends a list of feed items with the fairy index.
		/// </summary>
		public void ReqFeedFairy(long fairyIdx, System.Collections.Generic.List<FairyFeedItemData> fairyFeedItemDatas, Action<List<FairyData>, List<ItemData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_FeedFairy))
				return;
				
			Network.GameReceiver.ResFeedFairyCallback = callback;
			this._c2s.Req_FeedFairy(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, fairyIdx, fairyFeedItemDatas);
		}

		/// <summary>
		/// Enchant with a count.
		/// </summary>
		public void ReqEnchantFairy(long fairyIdx, int count, Action<FairyData, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EnchantFairy))
				return;
				
			Network.GameReceiver.ResEnchantFairyCallback = callback;
			this._c2s.Req_EnchantFairy(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, fairyIdx, count);
		}

		/// <summary>
		/// Evolution of one fairy.
		/// </summary>
		public void ReqEvolutionFairy(long fairyIdx, Action<FairyData, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EvolutionFairy))
				return;

			Network.GameReceiver.ResEvolutionFairyCallback = callback;
			this._c2s.Req_EvolutionFairy(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, fairyIdx);
		}

		//	Agent
		public void ReqAgentDatas(Action<List<AgentData>> callback)
		{
			// Agent data fetch.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_AgentDatas))
				return;
					
			Network.GameReceiver.ResAgentDatasCallback = callback;
			_c2s.Req_AgentDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// AgentType is narrowed to a byte on the wire.
		/// </summary>
		public void ReqStartAgent(PParam3.PParamData_One.AgentType agentType, Action<List<CostData>, AgentData> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_StartAgent))
				return;
					
			Network.GameReceiver.ResStartAgentCallback = callback;
			_c2s.Req_StartAgent(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (byte)agentType);
		}

		/// <summary>
		/// The reward callback carries a byte, an int, a bool and item and cost lists.
		/// </summary>
		public void ReqRewardAgent(PParam3.PParamData_One.AgentType agentType, Action<byte, int, bool, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_RewardAgent))
				return;
					
			Network.GameReceiver.ResRewardAgentCallback = callback;
			_c2s.Req_RewardAgent(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (byte)agentType);
		}

		//	CityFlight
		public void ReqCityFlightStart(int zoneIdx, int flightRoute, Action callback)
		{
			// Flight start is gated by the Res_CityFlightStart lock, and the reply is acknowledged
			// with a bare Action.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_CityFlightStart))
				return;

			Network.GameReceiver.ResCityFlightStartCallback = callback;
			// The flight route is the only value sent.
			this._c2s.Req_CityFlightStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, flightRoute);			
		}

		/// <summary>
		/// Unguarded finish notice carrying the route and arrival position.
		/// </summary>
		public void SendCityFlightFinished(int zoneIdx, int flightRoute, UnityEngine.Vector3 position)
		{
			this._c2s.Send_CityFlightFinished(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, flightRoute, position);
		}

		//	Guild
		public void ReqGetMyGuildInfo(Action<Error_Guild, GuildData, int> callback)
		{
			// Own guild info; the callback gets an error code, GuildData and an int.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetMyGuildInfo))
				return;
					
			Network.GameReceiver.ResGetMyGuildInfoCallback = callback;
			_c2s.Req_GetMyGuildInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Recommended guild list.
		/// </summary>
		public void ReqGetRecommendGuildList(Action<List<GuildData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetRecommendGuildList))
				return;
					
			Network.GameReceiver.ResGetRecommendGuildListCallback = callback;
			_c2s.Req_GetRecommendGuildList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The name fragment is sent as typed for a server-side search.
		/// </summary>
		public void ReqSearchGuild(string like_guild_name, Action<List<GuildData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SearchGuild))
				return;
					
			Network.GameReceiver.ResSearchGuildCallback = callback;
			_c2s.Req_SearchGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, like_guild_name);
		}

		/// <summary>
		/// Member list.
		/// </summary>
		public void ReqGetMyGuildMemberList(Action<List<GuildMemberData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetMyGuildMemberList))
				return;
					
			Network.GameReceiver.ResGetMyGuildMemberListCallback = callback;
			_c2s.Req_GetMyGuildMemberList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Applicant list, same GuildMemberData element type as the member list.
		/// </summary>
		public void ReqGetMyGuildApplicantList(Action<List<GuildMemberData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetMyGuildApplicantList))
				return;
					
			Network.GameReceiver.ResGetMyGuildApplicantListCallback = callback;
			_c2s.Req_GetMyGuildApplicantList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Creation sends the name and two emblem ids; the callback gets the result, a long and the
		/// cost list.
		/// </summary>
		public void ReqCreateGuild(string guild_name, int emblem_symbol, int emblem_background, Action<Error_Guild, long, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_CreateGuild))
				return;
					
			Network.GameReceiver.ResCreateGuildCallback = callback;
			_c2s.Req_CreateGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, guild_name, emblem_symbol, emblem_background);
		}

		/// <summary>
		/// Join request by guild index.
		/// </summary>
		public void ReqJoinToGuild(long guild_idx, Action<Error_Guild, GuildData> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_JoinToGuild))
				return;
					
			Network.GameReceiver.ResJoinToGuildCallback = callback;
			_c2s.Req_JoinToGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, guild_idx);
		}

		/// <summary>
		/// Accept, decline and decline-all each have their own lock id and slot.
		/// </summary>
		public void ReqAcceptGuildApplication(long applicant_idx, Action<Error_Guild> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_AcceptGuildApplication))
				return;
					
			Network.GameReceiver.ResAcceptGuildApplicationCallback = callback;
			_c2s.Req_AcceptGuildApplication(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, applicant_idx);
		}

		public void ReqDeclineGuildApplication(long applicant_idx, Action<Error_Guild> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DeclineGuildApplication))
				return;
					
			Network.GameReceiver.ResDeclineGuildApplicationCallback = callback;
			_c2s.Req_DeclineGuildApplication(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, applicant_idx);
		}

		/// <summary>
		/// Declines every pending application in one message.
		/// </summary>
		public void ReqAllDeclineGuildApplication(Action<Error_Guild> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_AllDeclineGuildApplication))
				return;
					
			Network.GameReceiver.ResAllDeclineGuildApplicationCallback = callback;
			_c2s.Req_AllDeclineGuildApplication(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Leaving sends the shared LEAVE_GUILD_PREFIX constant as its only argument.
		/// </summary>
		public void ReqLeaveGuild(Action<Error_Guild> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_LeaveGuild))
				return;
					
			Network.GameReceiver.ResLeaveGuildCallback = callback;
			_c2s.Req_LeaveGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, SharedConstants.LEAVE_GUILD_PREFIX);
		}

		/// <summary>
		/// Disband, acknowledged with a bare Action.
		/// </summary>
		public void ReqDisbandGuild(Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DisbandGuild))
				return;
					
			Network.GameReceiver.ResDisbandGuildCallback = callback;
			_c2s.Req_DisbandGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Expelling a member returns the result plus two ints.
		/// </summary>
		public void ReqExpelGuildMember(long member_idx, Action<Error_Guild, int, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ExpelGuildMember))
				return;
					
			Network.GameReceiver.ResExpelGuildMemberCallback = callback;
			_c2s.Req_ExpelGuildMember(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, member_idx);
		}

		/// <summary>
		/// The notice string is sent as given.
		/// </summary>
		public void ReqChangeGuildNotice(string notice, Action<Error_Guild> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChangeGuildNotice))
				return;
					
			Network.GameReceiver.ResChangeGuildNoticeCallback = callback;
			_c2s.Req_ChangeGuildNotice(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, notice);
		}

		/// <summary>
		/// Auto-accept flag, minimum level and introduction are sent together in one message.
		/// </summary>
		public void ReqChangeGuildInfomation(bool auto_accept, int limit_level, string introduction, Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChangeGuildInfomation))
				return;
					
			Network.GameReceiver.ResChangeGuildInfomationCallback = callback;
			_c2s.Req_ChangeGuildInfomation(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, auto_accept, limit_level, introduction);
		}

		/// <summary>
		/// The prefix string is supplied by the caller here, unlike ReqLeaveGuild.
		/// </summary>
		public void ReqTurnOverGuildMaster(string prefix, long admin_idx, Action<Error_Guild> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TurnOverGuildMaster))
				return;
					
			Network.GameReceiver.ResTurnOverGuildMasterCallback = callback;
			_c2s.Req_TurnOverGuildMaster(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, prefix, admin_idx);
		}

		/// <summary>
		/// Admin change for one member.
		/// </summary>
		public void ReqChangeGuildAdmin(long member_idx, Action<Error_Guild> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChangeGuildAdmin))
				return;
					
			Network.GameReceiver.ResChangeGuildAdminCallback = callback;
			_c2s.Req_ChangeGuildAdmin(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, member_idx);
		}

		/// <summary>
		/// Guild news list.
		/// </summary>
		public void ReqGetMyGuildNewsList(Action<List<GuildNewsData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetMyGuildNewsList))
				return;
					
			Network.GameReceiver.ResGetMyGuildNewsListCallback = callback;
			_c2s.Req_GetMyGuildNewsList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Active guild skills as an ActiveBuffData list.
		/// </summary>
		public void ReqGetActivedGuildSkill(Action<List<ActiveBuffData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetActivedGuildSkill))
				return;
					
			Network.GameReceiver.ResGetActivedGuildSkillCallback = callback;
			_c2s.Req_GetActivedGuildSkill(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Activates a guild skill by link id.
		/// </summary>
		public void ReqActiveGuildSkill(int linkID, Action<Error_Guild, int, ActiveBuffData> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ActiveGuildSkill))
				return;
					
			Network.GameReceiver.ResActiveGuildSkillCallback = callback;
			_c2s.Req_ActiveGuildSkill(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, linkID);
		}

		/// <summary>
		/// Donation info; the callback receives the info list and an int.
		/// </summary>
		public void ReqGetMyGuildDonateInfo(Action<List<GuildDonationInfo>, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetMyGuildDonateInfo))
				return;
					
			Network.GameReceiver.ResGetMyGuildDonateInfoCallback = callback;
			_c2s.Req_GetMyGuildDonateInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Donation by link id returns the cost list and an int.
		/// </summary>
		public void ReqDonateGuild(int linkID, Action<List<CostData>, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DonateGuild))
				return;
					
			Network.GameReceiver.ResDonateGuildCallback = callback;
			_c2s.Req_DonateGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, linkID);
		}

		/// <summary>
		/// Guild level up with a bare Action callback.
		/// </summary>
		public void ReqLevelUpGuild(Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_LevelUpGuild))
				return;
					
			Network.GameReceiver.ResLevelUpGuildCallback = callback;
			_c2s.Req_LevelUpGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Emblem change; the callback gets one int.
		/// </summary>
		public void ReqChangeGuildEmblem(int symbolPParamID, int backPParamID, Action<int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChangeGuildEmblem))
				return;
					
			Network.GameReceiver.ResChangeGuildEmblemCallback = callback;
			_c2s.Req_ChangeGuildEmblem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, symbolPParamID, backPParamID);
		}

		/// <summary>
		/// Withdraws an application to the given guild.
		/// </summary>
		public void ReqCancelGuildApply(long guildIDX, Action<Error_Guild> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_CancelGuildApply))
				return;
					
			Network.GameReceiver.ResCancelGuildApplyCallback = callback;
			_c2s.Req_CancelGuildApply(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, guildIDX);
		}

        /// <summary>
        /// Territory escape; the callback gets an ErrorResult and an int.
        /// </summary>
        public void Req_EscapeGuildTerritory(Action<ErrorResult, int> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_EscapeGuildTerritory))
                return;

            GameReceiver.ResEscapeGuildTerritoryCallback = callback;
            _c2s.Req_EscapeGuildTerritory(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

        /// <summary>
        /// Master usurpation; the callback gets the result and GuildData.
        /// </summary>
        public void Req_UsurpTheGuildMaster(Action<Error_Guild, GuildData> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_UsurpTheGuildMaster))
                return;

            GameReceiver.ResUsurpTheGuildMasterCallback = callback;
            _c2s.Req_UsurpTheGuildMaster(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

		/// <summary>
		/// Guild battle power rank as two ints.
		/// </summary>
		public void ReqGuildRankBattlePowerData(Action<int, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildRankBattlePowerData))
				return;

			GameReceiver.ResGuildRankBattlePowerDataCallback = callback;
			_c2s.Req_GuildRankBattlePowerData(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The lock id is spelled Res_GuildReName while the callback slot is
		/// ResGuildRenameCallback.
		/// </summary>
		public void ReqGuildRename(string newGuildName, Action<Error_GuildRename> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildReName))
				return;

			GameReceiver.ResGuildRenameCallback = callback;
			_c2s.Req_GuildReName(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, newGuildName);
		}

		/// <summary>
		/// Active enchant data fetch.
		/// </summary>
		public void Req_GuildActiveEnchantDatas(Action<GuildActiveEnchantMessage, int, List<GuildActiveEnchantData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildActiveEnchantDatas))
                return;

            GameReceiver.ResGuildActiveEnchantDatasCallback = callback;
            _c2s.Req_GuildActiveEnchantDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

        /// <summary>
        /// The enchant type is a raw byte; the callback shape matches the data fetch.
        /// </summary>
        public void Req_GuildActiveEnchant(byte enchantType, Action<GuildActiveEnchantMessage, int, List<GuildActiveEnchantData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildActiveEnchant))
                return;

            GameReceiver.ResGuildActiveEnchantCallback = callback;
            _c2s.Req_GuildActiveEnchant(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, enchantType);
        }

		//	Party
		public void ReqGetPartyInfo()
		{
			// Party calls register no callbacks; their results are handled entirely by the
			// receiver.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetPartyInfo))
				return;

			this._c2s.Req_GetPartyInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Invite by hero index.
		/// </summary>
		public void ReqInviteToParty(long target_hero_idx)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_InviteToParty))
				return;

			this._c2s.Req_InviteToParty(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, target_hero_idx);
		}

		/// <summary>
		/// Join by party index.
		/// </summary>
		public void ReqJoinToParty(int party_idx)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_JoinToParty))
				return;

			this._c2s.Req_JoinToParty(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, party_idx);
		}

		/// <summary>
		/// Refusal carries the join flag, target hero and a receive type byte.
		/// </summary>
		public void ReqRefuseToParty(bool join, long target_hero_idx, byte receiveType)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_RefuseToParty))
				return;

			this._c2s.Req_RefuseToParty(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, join, target_hero_idx, receiveType);
		}

		/// <summary>
		/// Acceptance carries the join flag and target hero.
		/// </summary>
		public void ReqAcceptToParty(bool join, long target_hero_idx)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_AcceptToParty))
				return;

			this._c2s.Req_AcceptToParty(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, join, target_hero_idx);
		}

		/// <summary>
		/// Leave by party UIDX.
		/// </summary>
		public void ReqLeaveFromParty(int partyUIDX)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_LeaveFromParty))
				return;

			this._c2s.Req_LeaveFromParty(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, partyUIDX);
		}

		/// <summary>
		/// Ownership transfer to a hero within the party.
		/// </summary>
		public void ReqTurnOverPartyOwner(int partyUIDX, long target_hero_idx)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TurnOverPartyOwner))
				return;

			this._c2s.Req_TurnOverPartyOwner(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, partyUIDX, target_hero_idx);
		}

		/// <summary>
		/// Expel a hero from the party.
		/// </summary>
		public void ReqExpelFromParty(int partyUIDX, long target_hero_idx)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ExpelFromParty))
				return;

			this._c2s.Req_ExpelFromParty(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, partyUIDX, target_hero_idx);
		}

		/// <summary>
		/// Recommended heroes for a party.
		/// </summary>
		public void ReqGetRecommendPartyHero()
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetRecommendPartyHero))
				return;

			this._c2s.Req_GetRecommendPartyHero(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Hero search by name.
		/// </summary>
		public void ReqFindPartyHeroByName(string target_hero_name)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_FindPartyHeroByName))
				return;

			this._c2s.Req_FindPartyHeroByName(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, target_hero_name);
		}

		/// <summary>
		/// Recommended parties.
		/// </summary>
		public void ReqGetRecommendParty()
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetRecommendParty))
				return;

			this._c2s.Req_GetRecommendParty(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Party search by comment text.
		/// </summary>
		public void ReqGetRecommendPartyByComment(string find_comment)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetRecommendPartyByComment))
				return;

			this._c2s.Req_GetRecommendPartyByComment(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, find_comment);
		}

		/// <summary>
		/// Sends the whole PartyInfoBase object for the given party.
		/// </summary>
		public void ReqPartySetting(int partyUIDX, PartyInfoBase Party_Info_Base)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_PartySetting))
				return;

			this._c2s.Req_PartySetting(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, partyUIDX, Party_Info_Base);
		}

		//	Matching
		public void Req_MatchingGroup_Create(byte modeType, int zonePParamID, bool isImmediateStart, Action<Error_GroupMatching> callback)
		{
			// The mode type is a raw byte; isImmediateStart is sent with the zone id.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MatchingGroup_Create))
				return;

			Network.GameReceiver.Res_MatchingGroup_CreateCallback = callback;
			this._c2s.Req_MatchingGroup_Create(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, modeType, zonePParamID, isImmediateStart);
		}

		/// <summary>
		/// Answer to a group-creation inquiry identified by prepareGroupID.
		/// </summary>
		public void Req_MatchingGroup_Create_Inquire(byte modeType, int zonePParamID, int prepareGroupID, bool isAccept, Action<Error_GroupMatching> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MatchingGroup_Create_Inquire))
				return;

			Network.GameReceiver.Res_MatchingGroup_Create_InquireCallback = callback;
			this._c2s.Req_MatchingGroup_Create_Inquire(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, modeType, zonePParamID, prepareGroupID, isAccept);
		}

		/// <summary>
		/// This slot is named Req_MatchingGroup_InfoCallback.
		/// </summary>
		public void Req_MatchingGroup_Info(byte modeType, Action<List<MatchGroupMemberInfo>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MatchingGroup_Info))
				return;

			Network.GameReceiver.Req_MatchingGroup_InfoCallback = callback;
			this._c2s.Req_MatchingGroup_Info(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, modeType);
		}

		/// <summary>
		/// Accept or decline a matched game identified by group and room index.
		/// </summary>
		public void Req_MatchedGame_Start_Accept(byte modeType, int zonePParamID, int groupIndex, int roomIndex, bool isAccept, Action<Error_GroupMatching> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MatchedGame_Start_Accept))
				return;

			Network.GameReceiver.Res_MatchedGame_Start_AcceptCallback = callback;
			this._c2s.Req_MatchedGame_Start_Accept(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, modeType, zonePParamID, groupIndex, roomIndex, isAccept);
		}

		/// <summary>
		/// Cancels one matching, identified by mode, zone and group.
		/// </summary>
		public void Req_Matching_Cancel(byte modeType, int zonePParamID, int groupIndex, Action<Error_GroupMatching> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Matching_Cancel))
				return;

			Network.GameReceiver.Res_Matching_CancelCallback = callback;
			this._c2s.Req_Matching_Cancel(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, modeType, zonePParamID, groupIndex);
		}

		/// <summary>
		/// Room list; the callback gets an int and the room list.
		/// </summary>
		public void Req_MatchingRoomList(Action<int, List<MatchingRoomData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MatchingRoomList))
				return;

			Network.GameReceiver.Res_MatchingRoomListCallback = callback;
			this._c2s.Req_MatchingRoomList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Cancels every matching at once.
		/// </summary>
		public void Req_AllMatching_Cancel(Action<Error_GroupMatching> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_AllMatching_Cancel))
				return;

			Network.GameReceiver.Res_AllMatching_CancelCallback = callback;
			this._c2s.Req_AllMatching_Cancel(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Matching rules for a mode.
		/// </summary>
		public void Req_MatchingRule(byte modeType, Action<List<MatchingRule>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MatchingRule))
				return;

			Network.GameReceiver.Res_MatchingRuleCallback = callback;
			this._c2s.Req_MatchingRule(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, modeType);
		}

		/// <summary>
		/// Unguarded one-way give-up notice.
		/// </summary>
		public void Send_GiveUpEliteDungeon()
		{
			this._c2s.Send_GiveUpEliteDungeon(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Unguarded event dungeon give-up notice.
		/// </summary>
		public void Send_GiveUpEventDungeon()
		{
			this._c2s.Send_GiveUpEventDungeon(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}	

		//	Friend
		public void ReqGetFriendInfo(Action getFriendInfoCallback)
		{
			// Friend info, acknowledged with a bare Action.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetFriendInfo))
				return;

			Network.GameReceiver.ResGetFriendInfoCallback = getFriendInfoCallback;
			this._c2s.Req_GetFriendInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Recommended friends; the callback gets one int.
		/// </summary>
		public void ReqGetRecommendFriendInfo(Action<int> getRecommendFriendInfoCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetRecommendFriendInfo))
				return;

			Network.GameReceiver.ResGetRecommendFriendInfoCallback = getRecommendFriendInfoCallback;
			this._c2s.Req_GetRecommendFriendInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Friend request by hero index.
		/// </summary>
		public void ReqSendFriendRequest(long target_hero_idx, Action<Error_Friend> sendFriendRequest)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SendFriendRequest))
				return;

			Network.GameReceiver.ResSendFriendRequestCallback = sendFriendRequest;
			this._c2s.Req_SendFriendRequest(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, target_hero_idx);
		}

		/// <summary>
		/// Accept and decline each have their own lock id and slot.
		/// </summary>
		public void ReqAcceptFriendRequest(long target_hero_idx, Action<Error_Friend> acceptFriendRequestCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_AcceptFriendRequest))
				return;

			Network.GameReceiver.ResAcceptFriendRequestCallback = acceptFriendRequestCallback;
			this._c2s.Req_AcceptFriendRequest(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, target_hero_idx);
		}

		public void ReqDeclineFriendRequest(long target_hero_idx, Action<Error_Friend> declineFriendRequestCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DeclineFriendRequest))
				return;

			Network.GameReceiver.ResDeclineFriendRequestCallback = declineFriendRequestCallback;
			this._c2s.Req_DeclineFriendRequest(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, target_hero_idx);
		}

		/// <summary>
		/// Friend deletion.
		/// </summary>
		public void ReqDeleteFriend(long target_hero_idx, Action<Error_Friend> deleteFriendCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DeleteFriend))
				return;

			Network.GameReceiver.ResDeleteFriendCallback = deleteFriendCallback;
			this._c2s.Req_DeleteFriend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, target_hero_idx);
		}

		/// <summary>
		/// The two flags choose which "new" markers are cleared.
		/// </summary>
		public void ReqClearIsNewFromFriend(bool newFriend, bool newRequest, Action clearIsNewFromFriendCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ClearIsNewFromFriend))
				return;

			Network.GameReceiver.ResClearIsNewFromFriendCallback = clearIsNewFromFriendCallback;
			this._c2s.Req_ClearIsNewFromFriend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, newFriend, newRequest);
		}

		/// <summary>
		/// Sending friend points returns the result and three ints.
		/// </summary>
		public void ReqSendFriendPoint(long target_hero_idx, Action<Error_Friend, int, int, int> sendFriendPointCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SendFriendPoint))
				return;

			Network.GameReceiver.ResSendFriendPointCallback = sendFriendPointCallback;
			this._c2s.Req_SendFriendPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, target_hero_idx);
		}

		/// <summary>
		/// Send-to-all, no target index.
		/// </summary>
		public void ReqSendAllFriendPoint(Action<Error_Friend, int, int> sendAllFriendPointCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SendAllFriendPoint))
				return;

			Network.GameReceiver.ResSendAllFriendPointCallback = sendAllFriendPointCallback;
			this._c2s.Req_SendAllFriendPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Receives points from one friend.
		/// </summary>
		public void ReqReceiveFriendPoint(long target_hero_idx, Action<Error_Friend, int, int> receiveFriendPointCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ReceiveFriendPoint))
				return;

			Network.GameReceiver.ResReceiveFriendPointCallback = receiveFriendPointCallback;
			this._c2s.Req_ReceiveFriendPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, target_hero_idx);
		}

		/// <summary>
		/// Receive-all, returning the result and one int.
		/// </summary>
		public void ReqReceiveAllFriendPoint(Action<Error_Friend, int> receiveAllFriendPointCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ReceiveAllFriendPoint))
				return;

			Network.GameReceiver.ResReceiveAllFriendPointCallback = receiveAllFriendPointCallback;
			this._c2s.Req_ReceiveAllFriendPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Friend search by name.
		/// </summary>
		public void ReqFindFriendByName(string target_hero_name, Action<Error_Friend, List<FriendData>> findFriendByNameCallback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_FindFriendByName))
				return;

			Network.GameReceiver.ResFindFriendByNameCallback = findFriendByNameCallback;
			this._c2s.Req_FindFriendByName(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, target_hero_name);
		}

		/// <summary>
		/// Connect data for the listed heroes in one message.
		/// </summary>
		public void ReqGetConnectDatas(List<long> hero_idxs, Action<List<HeroConnectData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetConnectDatas))
				return;

			Network.GameReceiver.ResGetConnectDatasCallback = callback;
			this._c2s.Req_GetConnectDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, hero_idxs);
		}

		//	Title
		public void ReqGetHeroTitleList(Action callback)
		{
			// Title list, acknowledged with a bare Action.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetHeroTitleList))
				return;

			Network.GameReceiver.ResGetHeroTitleListCallback = callback;
			this._c2s.Req_GetHeroTitleList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The selected flag is sent alongside the title PParamID.
		/// </summary>
		public void ReqSelectTitle(bool selected, int titlePParamID, Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SelectTitle))
				return;

			Network.GameReceiver.ResSelectTitleCallback = callback;
			this._c2s.Req_SelectTitle(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, selected, titlePParamID);
		}

		/// <summary>
		/// Exchanges consumePiece for targetPiece exchangeCount times.
		/// </summary>
		public void Req_ExchangedPieceItem(int consumePiece, int targetPiece, int exchangeCount, Action<Error_Exchange, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ExchangedPieceItem))
				return;

			Network.GameReceiver.Res_ExchangedPieceItemCallback = callback;
			this._c2s.Req_ExchangedPieceItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, consumePiece, targetPiece, exchangeCount);
		}
		/// <summary>
		/// This slot is named Req_ExtraExchangedItemCallback.
		/// </summary>
		public void Req_ExtraExchangedItem(int changeIndex, int exchangeCount, Action<Error_Exchange, List<ItemData>, List<CostData>, List<ExtraExchangeHistory>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ExtraExchangedItem))
				return;

			Network.GameReceiver.Req_ExtraExchangedItemCallback = callback;
			this._c2s.Req_ExtraExchangedItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, changeIndex, exchangeCount);
		}

		/// <summary>
		/// Has no connection or lock check before filling the slot and sending, so repeated calls
		/// replace the callback and send again.
		/// </summary>
		public void Req_ExtraExchangePurchaseInfo(Action<List<ExtraExchangeHistory>> callback)
		{
			Network.GameReceiver.Req_ExtraExchangePurchaseInfoCallback = callback;
			this._c2s.Req_ExtraExchangePurchaseInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}


		//	Rank	

		public void Req_GetViewRankDatas(byte type, int startCount, int endCount, Action<List<ViewRankData>, int, long> callback)
		{
			// Rank view for a byte type over a start and end count; the callback gets the list, an
			// int and a long.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetViewRankDatas))
				return;

			Network.GameReceiver.Res_GetViewDatasCallback = callback;
			this._c2s.Req_GetViewRankDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, type, startCount, endCount);
		}

		/// <summary>
		/// The lock id is Res_GetRankPerModeWinCountList and the slot is Res_GetRankPerModeWin.
		/// </summary>
		public void Req_GetRankPerModeWin(byte category, byte mapType, int startCount, int endCount, Action<List<ViewRankData>, int, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetRankPerModeWinCountList))
				return;

			Network.GameReceiver.Res_GetRankPerModeWin = callback;
			this._c2s.Req_GetRankPerModeWinCountList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, category, mapType, startCount, endCount);
		}

		/// <summary>
		/// Guild rank range.
		/// </summary>
		public void Req_GuildRankDatas(int startCount, int endCount, Action<List<GuildRankData>, int, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildRankDatas))
				return;

			Network.GameReceiver.Res_GuildRankDatasCallback = callback;
			this._c2s.Req_GuildRankDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, startCount, endCount);
		}

		/// <summary>
		/// Guild war rank range, stored in the slot named Res_GuildWarPointRankDatasCallback.
		/// </summary>
		public void Req_GuildWarRankDatas(int startCount, int endCount, Action<List<GuildWarRankData>, int, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GuildWarRankDatas))
				return;

			Network.GameReceiver.Res_GuildWarPointRankDatasCallback = callback;
			this._c2s.Req_GuildWarRankDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, startCount, endCount);
		}

		/// <summary>
		/// WarMvpType is narrowed to a byte.
		/// </summary>
		public void Req_WarMvpDatas(WarMvpType mvpType, Action<List<WarMvpData>, byte, int, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_WarMVPDatas))
				return;

			Network.GameReceiver.Res_GuildWarPointMvpRankDatasCallback = callback;
			this._c2s.Req_WarMVPDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (byte)mvpType);
		}

		/// <summary>
		/// Rank reward claim; one int comes back.
		/// </summary>
		public void Req_GetViewRankReward(Action<int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetViewRankReward))
				return;

			Network.GameReceiver.Res_GetViewRankRewardCallback = callback;
			this._c2s.Req_GetViewRankReward(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Ranker buff list.
		/// </summary>
		public void Req_RankerBuffList(Action<List<BPRankHeroBuffData>, List<BPRankMyHeroBuffData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_RankerBuffList))
				return;

			Network.GameReceiver.Res_RankerBuffListCallback = callback;
			this._c2s.Req_RankerBuffList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// All active ranker buffs.
		/// </summary>
		public void Req_GetAllActiveRankerBuff(Action<BPRankerBuffMessage> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetAllActiveRankerBuff))
				return;

			Network.GameReceiver.Res_GetAllActiveRankerBuffCallback = callback;
			this._c2s.Req_GetAllActiveRankerBuff(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Deploys ranker buffs and returns both buff lists.
		/// </summary>
		public void Req_DeployRankerBuff(Action<BPRankerBuffMessage, List<BPRankHeroBuffData>, List<BPRankMyHeroBuffData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DeployRankerBuff))
				return;

			Network.GameReceiver.Res_DeployRankerBuffCallback = callback;
			this._c2s.Req_DeployRankerBuff(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//	Opened Event
		public void ReqOpenedEvents(Action<List<OpenEventData>, int> callback)
		{
			// Opened events; the callback gets the list and an int.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_OpenedEvents))
				return;

			Network.GameReceiver.ResOpenedEventsCallback = callback;
			this._c2s.Req_OpenedEvents(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		public void ReqGetEventHotTimeBuffInfo()
		{
			// Hot-time buff info with no callback.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetEventHotTimeBuffInfo))
				return;

			this._c2s.Req_GetEventHotTimeBuffInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}



		//	Shop
		public void ReqGetShopGoodsList(List<int> tabIndices, Action<Error_Shop, List<ShopGoods>, List<AdvertiseData>> callback)
		{
			// Lock-gated like the others, yet the callback goes into a queue, so several list
			// responses can be pending with their callbacks kept in send order.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetShopGoodsList))
				return;

			// The queue is created lazily on first use and kept afterwards.
			if (Network.GameReceiver.ResGetShopGoodsListCallback == null)
				Network.GameReceiver.ResGetShopGoodsListCallback = new Queue<Action<Error_Shop, List<ShopGoods>, List<AdvertiseData>>>();

			// Enqueued rather than assigned, so an earlier pending callback is not lost.
			Network.GameReceiver.ResGetShopGoodsListCallback.Enqueue(callback);
			this._c2s.Req_GetShopGoodsList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, tabIndices);
		}

        /// <summary>
        /// Purchase uses the ResPurchasShopGoodsCallbackDelegate type declared on GameReceiver and
        /// a single slot.
        /// </summary>
        public void ReqPurchasShopGoods(ShopGoods shopGoods, int shopGroup, Network.GameReceiver.ResPurchasShopGoodsCallbackDelegate callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_PurchasShopGoods))
				return;

			Network.GameReceiver.ResPurchasShopGoodsCallback = callback;
			this._c2s.Req_PurchasShopGoods(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, shopGoods, shopGroup);
		}

        public void ReqGetShopGoodsListOutlaw(int npcPParamID,Action<Error_Shop, List<ShopGoods>> callback)
        {
            // Outlaw shop list, using its own lazily created queue like ReqGetShopGoodsList.
            if (!IsRequestEnableCondition(GameS2C.Common.Res_GetShopGoodsListOutlaw))
                return;

            if (Network.GameReceiver.ResGetShopGoodsListOutlawCallback == null)
                Network.GameReceiver.ResGetShopGoodsListOutlawCallback = new Queue<Action<Error_Shop, List<ShopGoods>>>();

            // Callbacks accumulate in this queue in call order.
            Network.GameReceiver.ResGetShopGoodsListOutlawCallback.Enqueue(callback);
            this._c2s.Req_GetShopGoodsListOutlaw(
                HostID.HostID_Server
                , RmiContext.FastEncryptedReliableSend
                , npcPParamID
                );
        }

        /// <summary>
        /// The outlaw purchase sends the NPC id in addition to the goods and group.
        /// </summary>
        public void ReqPurchasShopGoodsOutlaw(int npcPParamID, ShopGoods shopGoods, int shopGroup, Network.GameReceiver.ResPurchasShopGoodsOutlawCallbackDelegate callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_PurchasShopGoodsOutlaw))
                return;

            Network.GameReceiver.ResPurchasShopGoodsOutlawCallback = callback;
            this._c2s.Req_PurchasShopGoodsOutlaw(
                HostID.HostID_Server
                , RmiContext.FastEncryptedReliableSend
                , npcPParamID
                , shopGoods
                , shopGroup
                );
        }

        public void ReqPeddlerShopInfo(int shopBaseID)
        {
            
        }       

        public void ReqPurchasePeddlerShopGoods(ShopGoods shopGoods)
        {
           
        }

        /// <summary>
        /// Cash purchase with its own delegate type and slot.
        /// </summary>
        public void ReqPurchasShopGoods_Cash(ShopGoods shopGoods, Network.GameReceiver.ResPurchasShopGoodsCashCallbackDelegate callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_PurchasShopGoods_Cash))
                return;

            Network.GameReceiver.ResPurchasShopGoodsCashCallback = callback;
            this._c2s.Req_PurchasShopGoods_Cash(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, shopGoods);
        }

        //	Shop Mission
        public void ReqGetShopMissionList(List<int> shopGoodsGroupIndices, Network.GameReceiver.ResGetShopMissionListCallbackDelegate callback)
		{
			// Mission list for the given goods group indices.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetShopMissionList))
				return;

			Network.GameReceiver.ResGetShopMissionListCallback = callback; 
			this._c2s.Req_GetShopMissionList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, shopGoodsGroupIndices);
		}

        /// <summary>
        /// Goods lookup by index list.
        /// </summary>
        public void ReqGetShopGoodsListByIndex( List<int> shopGoodsIndex, Network.GameReceiver.ResGetShopGoodsListByIndexCallbackDelegate callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_GetShopGoodsListByIndex))
                return;

            Network.GameReceiver.ResGetShopGoodsListByIndexCallback = callback;
            this._c2s.Req_GetShopGoodsListByIndex(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, shopGoodsIndex);
        }

        /// <summary>
        /// Mission attendance with no callback.
        /// </summary>
        public void ReqShopMissionAttend()
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ShopMissionAttend))
				return;

			this._c2s.Req_ShopMissionAttend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The callback gets a single bool from the response.
		/// </summary>
		public void Req_CheckShopMissionRewardable(Action<bool> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_CheckShopMissionRewardable))
				return;

			Network.GameReceiver.Res_CheckShopMissionRewardableCallback = callback;
			this._c2s.Req_CheckShopMissionRewardable(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//	Remote
		public void ReqRemoteHeroInfo(long hero_idx)
		{
			// Remote hero info with no callback.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_RemoteHeroInfo))
				return;


			this._c2s.Req_RemoteHeroInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, hero_idx);
		}
		
		//	Passive
		public void ReqSetPassiveSkills(List<int> linkIDList, System.Action<int, List<PassiveData>> callback)
		{
			// Sets passive skills by link id list; the callback gets an int and the PassiveData
			// list.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SetPassiveSkills))
				return;

			Network.GameReceiver.ResSetPassiveSkillsCallback = callback;
			this._c2s.Req_SetPassiveSkills(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, linkIDList);
		}

		/// <summary>
		/// Reset returns two ints.
		/// </summary>
		public void ReqResetPassiveSkills(System.Action<int, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ResetPassiveSkills))
				return;

			Network.GameReceiver.ResResetPassiveSkillsCallback = callback;
			this._c2s.Req_ResetPassiveSkills(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Level up by id returns one int.
		/// </summary>
		public void ReqPassiveSkillLevelUp(int ID, System.Action<int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_PassiveSkillLevelUp))
				return;

			Network.GameReceiver.ResPassiveSkillLevelUpCallback = callback;
			this._c2s.Req_PassiveSkillLevelUp(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ID);
		}

		/// <summary>
		/// Buys the given number of points; two ints come back.
		/// </summary>
		public void ReqPurchasePassiveSkillPoint(int point, System.Action<int, int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_PurchasePassiveSkillPoint))
				return;

			Network.GameReceiver.ResPurchasePassiveSkillPointCallback = callback;
			this._c2s.Req_PurchasePassiveSkillPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, point);
		}

		//	SpellPattern
		public void ReqGetSpellPatternData(Action callback)
		{
			// Spell pattern data, acknowledged with a bare Action.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetSpellPatterns))
				return;

			Network.GameReceiver.ResGetSpellPatternsCallback = callback;
			this._c2s.Req_GetSpellPatterns(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Page and index are bytes; isLock toggles the lock on that pattern.
		/// </summary>
		public void ReqLockSpellPattern(byte page, byte index, bool isLock, System.Action<Error_SpellPattern> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_LockSpellPattern))
				return;

			Network.GameReceiver.ResLockSpellPatternCallback = callback;
			this._c2s.Req_LockSpellPattern(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, page, index, isLock);
		}
        
		/// <summary>
		/// The lock id is Res_TurnSpellPatterns while this method is ReqTurnSpellPattern.
		/// </summary>
		public void ReqTurnSpellPattern(byte page, SpellPatternCost costType, System.Action<List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TurnSpellPatterns))
				return;

			Network.GameReceiver.ResTurnSpellPatternsCallback = callback;
			this._c2s.Req_TurnSpellPatterns(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, page, costType);
		}

        /// <summary>
        /// Opens the listed sockets on one item.
        /// </summary>
        public void ReqJewelSocketOpen(long itemIdx, List<int> openSockets, System.Action<Error_Jewel, List<ItemData>, List<CostData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_Jewel_Socket_Open))
                return;

            Network.GameReceiver.ResJewelSocketOpenCallback = callback;
            this._c2s.Req_Jewel_Socket_Open(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemIdx, openSockets);
        }

        /// <summary>
        /// The socket number is a byte.
        /// </summary>
        public void ReqJewelInsertSocket(long itemIdx, byte soket, long jewelIdx, System.Action<Error_Jewel, List<ItemData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_Jewel_Insert_Socket))
                return;

            Network.GameReceiver.ResJewelInsertSocketCallback = callback;
            this._c2s.Req_Jewel_Insert_Socket(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemIdx, soket, jewelIdx);
        }

        /// <summary>
        /// Extracts a jewel from an item.
        /// </summary>
        public void ReqJewelItemExtract(long itemIdx, long jewelIdx, System.Action<Error_Jewel, List<ItemData>, List<CostData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_Jewel_Item_extract))
                return;

            Network.GameReceiver.ResJewelItemExtractCallback = callback;
            this._c2s.Req_Jewel_Item_extract(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemIdx, jewelIdx);
        }

        /// <summary>
        /// The materials are sent as LongPair entries; the callback gets a byte list with item and
        /// cost lists.
        /// </summary>
        public void ReqEnchantJewel(long enchantJewelIdx, List<LongPair> stuffJewelList, System.Action<List<byte>, List<ItemData>, List<CostData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_Enchant_Jewel))
                return;

            Network.GameReceiver.ResEnchantJewelCallback = callback;
            this._c2s.Req_Enchant_Jewel(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, enchantJewelIdx, stuffJewelList);
        }

        /// <summary>
        /// Synthesis from a list of jewel indices; the callback has two ItemData lists.
        /// </summary>
        public void ReqJewelSynthesis(List<long> JewelIdxList, System.Action<Error_Jewel, List<ItemData>, List<CostData>, List<ItemData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_Jewel_Synthesis))
                return;

            Network.GameReceiver.ResJewelSynthesisCallback = callback;
            this._c2s.Req_Jewel_Synthesis(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, JewelIdxList);
        }

        /// <summary>
        /// Jewellery box contents; the callback gets the slot list and an int.
        /// </summary>
        public void ReqJewelleryBoxData(System.Action<List<JewellerySlotData>, int> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_JewelleryBoxData))
                return;

            Network.GameReceiver.ResJewelleryBoxDataCallback = callback;
            this._c2s.Req_JewelleryBoxData(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

        /// <summary>
        /// Inserts an item into a box page.
        /// </summary>
        public void ReqJewelleryInsertBox(long itemIdx, byte page, System.Action<JewelleryBoxMessage, List<ItemData>, List<JewellerySlotData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_JewelleryInsertBox))
                return;

            Network.GameReceiver.ResJewelleryInsertBoxCallback = callback;
            this._c2s.Req_JewelleryInsertBox(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemIdx, page);
        }

        /// <summary>
        /// Extracts an item from the box.
        /// </summary>
        public void ReqJewelleryExtractBox(long itemIdx, System.Action<JewelleryBoxMessage, List<ItemData>, List<JewellerySlotData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_JewelleryExtractBox))
                return;

            Network.GameReceiver.ResJewelleryExtractBoxCallback = callback;
            this._c2s.Req_JewelleryExtractBox(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemIdx);
        }

        /// <summary>
        /// Increases the box size by the given amount.
        /// </summary>
        public void ReqJewelleryBoxSizeUp(int jewelleryBoxPlusSize, System.Action<JewelleryBoxMessage, int, List<CostData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_JewelleryBoxSizeUp))
                return;

            Network.GameReceiver.ResJewelleryBoxSizeUpCallback = callback;
            this._c2s.Req_JewelleryBoxSizeUp(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, jewelleryBoxPlusSize);
        }

        /// <summary>
        /// Confirmed enchant sends the target jewel, material jewels and a second index list.
        /// </summary>
        public void ReqConfirmedEnchantJewel(long jewelIdx, List<long> stuffJewelIdx, List<long> corrJewelIdx, System.Action<Error_Jewel, List<ItemData>, List<CostData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_Confirmed_Enchant_Jewel))
                return;

            Network.GameReceiver.ResConfirmedEnchantJewelCallback = callback;
            this._c2s.Req_Confirmed_Enchant_Jewel(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, jewelIdx, stuffJewelIdx, corrJewelIdx);
        }

		/// <summary>
		/// Magic stone use by item link id.
		/// </summary>
		public void ReqUseItem_MagicStone(int itemLinkID, Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UseItem_MagicStone))
				return;

			Network.GameReceiver.ResUseItem_MagicStoneCallback = callback;
			this._c2s.Req_UseItem_MagicStone(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemLinkID);
		}

		public void ReqGetTimeSlotDatas()
		{
			// Time slot data with no callback.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetTimeSlotDatas))
				return;

			this._c2s.Req_GetTimeSlotDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Named SetTimeInTimeSlot, but it locks on Res_SetItemInTimeSlot and calls
		/// Req_SetItemInTimeSlot.
		/// </summary>
		public void ReqSetTimeInTimeSlot(byte slotIdx, long itemIdx)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SetItemInTimeSlot))
				return;

			this._c2s.Req_SetItemInTimeSlot(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, slotIdx, itemIdx);
		}

		/// <summary>
		/// Extends the time slots with no callback.
		/// </summary>
		public void ReqExtandTimeSlot()
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ExtandTimeSlot))
				return;

			this._c2s.Req_ExtandTimeSlot(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}
        
		/// <summary>
		/// Opens a slot, optionally paying with diamonds.
		/// </summary>
		public void ReqOpenTimeSlot(byte SlotIdx, bool useDia)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_OpenTimeSlot))
				return;

			this._c2s.Req_OpenTimeSlot(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, SlotIdx, useDia);
        }

		/// <summary>
		/// The one request in this class sent with SecureReliableSend instead of
		/// FastEncryptedReliableSend.
		/// </summary>
		public void ReqRaidBossMyHeroDamage(int bossEventID, int bossPParamID, int round, Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_RaidBossMyHeroDamage))
				return;
				
			Network.GameReceiver.ResRaidBossMyHeroDamageCallback = callback;
			this._c2s.Req_RaidBossMyHeroDamage(HostID.HostID_Server, RmiContext.SecureReliableSend, bossEventID, bossPParamID, round);
		}
		
		/// <summary>
		/// Blocked hero list.
		/// </summary>
		public void ReqBlockedHeroes(Action<List<BlockedData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_BlockedHeroes))
				return;

			Network.GameReceiver.ResBlockedHeroesCallback = callback;
			this._c2s.Req_BlockedHeroes(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The block flag both blocks and unblocks the given hero.
		/// </summary>
		public void ReqBlockHero(bool block, long heroIdx, Action<Error_Remote, BlockedData> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_BlockHero))
				return;

			Network.GameReceiver.ResBlockHeroCallback = callback;
			this._c2s.Req_BlockHero(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, block, heroIdx);
		}

		/// <summary>
		/// Unguarded; the flag list is sent as is.
		/// </summary>
		public void SyncOptionFlags(List<byte> flags)
		{
			this._c2s.Sync_OptionFlags(HostID.HostID_Server, Nettention.Proud.RmiContext.FastEncryptedReliableSend, flags);
		}
		
		/// <summary>
		/// Unguarded invisibility start; pairs with Send_Invisible_End.
		/// </summary>
		public void Send_Invisible_Start()
        {
			this._c2s.Send_Invisible_Start(HostID.HostID_Server, Nettention.Proud.RmiContext.FastEncryptedReliableSend);
		}

		public void Send_Invisible_End()
        {
			this._c2s.Send_Invisible_End(HostID.HostID_Server, Nettention.Proud.RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Arena sync; the callback receives the mode state and four ints.
		/// </summary>
		public void Req_SyncArena(Action<Arena_ModeState, int, int, int, int> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SyncArena))
				return;

			Network.GameReceiver.Res_SyncArenaCallback = callback;
			this._c2s.Req_SyncArena(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//	Reconnection
		public void SendReConnectionRequest(long heroIdx, Action<HeroData> successCallback)
		{
			// No lock and no connection check. It overwrites the load-complete slot that
			// ReqEnterGame and Req_MoveZone also fill, so the success callback is whichever was
			// stored last.
			Network.GameReceiver.Send_ServerLoadCompleteCallback = successCallback;
			this._c2s.Send_ReConnectionRequest(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, heroIdx);
		}

		public void Send_ReqInfoOfDynamicChannelZones()
		{
			// The lock key here is the Send_InfoOfDynamicChannelZones message id rather than a
			// Res_ id.
			if (!IsRequestEnableCondition(GameS2C.Common.Send_InfoOfDynamicChannelZones))
				return;
				
			_c2s.Send_ReqInfoOfDynamicChannelZones(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

		public void Send_ReqOtherCharacterLocationInfo(long otherHeroIdx, Action<Error_Remote, int, UnityEngine.Vector3> callback)
		{
			// Likewise keyed by Send_ResOtherCharacterLocationInfo; the callback gets an error, an
			// int and a position.
			if (!IsRequestEnableCondition(GameS2C.Common.Send_ResOtherCharacterLocationInfo))
				return;
					
			Network.GameReceiver.ResOtherCharacterLocationInfoCallback = callback;
			this._c2s.Send_ReqOtherCharacterLocationInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, otherHeroIdx);
		}

		/// <summary>
		/// The megaphone text is sent unaltered.
		/// </summary>
		public void ReqMegaphone(string content, Action<ErrorResult, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Megaphone))
				return;

			Network.GameReceiver.ResMegaphoneCallback = callback;
			this._c2s.Req_Megaphone(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, content);
		}

		/// <summary>
		/// lastStep is a byte recording the tutorial step reached.
		/// </summary>
		public void ReqQuestTutorial(int questPParamID, byte lastStep, Action callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_QuestTutorial))
				return;

			Network.GameReceiver.ResQuestTutorialCallback = callback;
			this._c2s.Req_QuestTutorial(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, questPParamID, lastStep);
		}

		/// <summary>
		/// Use of the customizing item returns the ItemData list.
		/// </summary>
		public void ReqUseChangeCustomizingItem(Action<List<ItemData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UseChangeCustomizingItem))
				return;
				
			Network.GameReceiver.ResUseChangeCustomizingItemCallback = callback;
			this._c2s.Req_UseChangeCustomizingItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Use of the hero-name item returns the ItemData list.
		/// </summary>
		public void ReqUseChangeHeroNameItem(Action<List<ItemData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UseChangeHeroNameItem))
				return;

			Network.GameReceiver.ResUseChangeHeroNameItemCallback = callback;
			this._c2s.Req_UseChangeHeroNameItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The callback receives a TimeContainer.ServerTimeInfo.
		/// </summary>
		public void Req_GetRemainTimeFromDailyResetTime(System.Action<TimeContainer.ServerTimeInfo> callback) 
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetRemainTimeFromDailyResetTime))
				return;
					
			Network.GameReceiver.Res_GetRemainTimeFromDailyResetTimeCallback = callback;
			this._c2s.Req_GetRemainTimeFromDailyResetTime(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Sends the current TimeKey.Delta; the callback gets a uint and a ulong.
		/// </summary>
		public void Req_TimeKey(Action<uint, ulong> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TimeKey))
				return;

			Network.GameReceiver.ResTimeKeyCallback = callback;
			this._c2s.Req_TimeKey(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, TimeKey.Delta);
		}

		/// <summary>
		/// Lock first, then connection, the same order as ReqRevivalHero.
		/// </summary>
		public void ReqEscapeEmergency()
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EscapeEmergency))
				return;
				
			if (!this._connected())
				return;

			this._c2s.Req_EscapeEmergency(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//	Save Chat
		public void Req_GetSaveChatList(Action<List<IntStringPair>> callback)
		{
			// Saved chat list as int/string pairs.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetSaveChatList))
				return;

			Network.GameReceiver.ResGetSaveChatListCallback = callback;
			this._c2s.Req_GetSaveChatList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		public void Req_SendSaveSaveChat(int index, string user_text_message)
		{
			// Unguarded. The index is narrowed to a byte, so for example 260 is sent as 4.
			this._c2s.Send_Save_SaveChat(HostID.HostID_Server, Nettention.Proud.RmiContext.FastEncryptedReliableSend, (byte)index, user_text_message);
		}

		//	Great Battle
		public void Req_GreatBattle_Board()
		{
			// Great battle board request with no guard and no callback.
			this._c2s.Req_GreatBattle_Board(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		public void Req_GreatBattle_Result()
		{
			// Great battle result request, likewise unguarded.
			this._c2s.Req_GreatBattle_Result(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//	Display Item
		public void Req_DisplayItemInfo(Action<List<ByteLongPair>> callback)
        {
			// Display item info as byte/long pairs.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DisplayItemInfo))
				return;

			Network.GameReceiver.Res_DisplayItemInfoCallback = callback;
			_c2s.Req_DisplayItemInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Changes the displayed item for an item type; one bool comes back.
		/// </summary>
		public void Req_ChangeDisplayItem(ItemType itemType, long DisplayItemIdx, Action<bool> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChangeDisplayItem))
				return;

			Network.GameReceiver.Res_ChangeDisplayItemCallback = callback;
			_c2s.Req_ChangeDisplayItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemType, DisplayItemIdx);
		}

		//	Collaboration Event
		public void Req_CollaboEvents(Action callback)
		{
			// Collaboration events, acknowledged with a bare Action.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_CollaboEvents))
				return;

			Network.GameReceiver.ResCollaboEventCallback = callback;
			this._c2s.Req_CollaboEvents(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//Sub Hero
		public void Req_SubHeroDatas(Action<List<SubHeroData>> callback)
        {			
			// Sub-hero data list.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_SubHeroDatas))
				return;

			Network.GameReceiver.Res_SubHeroDatas_Callback = callback;
			_c2s.Req_SubHeroDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// The diamond cost is passed from the client as an int; no callback.
		/// </summary>
		public void Req_RevivalSubHero(int diaCost)
		{			
			if (!IsRequestEnableCondition(GameS2C.Common.Res_RevivalSubHero))
				return;

			this._c2s.Req_RevivalSubHero(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, diaCost);            
        }

		//	Infinity Dungeon
		public void Req_InfinityDungeonInfo(Action callback)
        {		
            // The slot name is spelled Res_InfinityDungeonnfo_Callback.
            if (!IsRequestEnableCondition(GameS2C.Common.Res_InfinityDungeonInfo))
                return;
            
			Network.GameReceiver.Res_InfinityDungeonnfo_Callback = callback;
			this._c2s.Req_InfinityDungeonInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Infinity rank page with no callback.
		/// </summary>
		public void Req_Infinity_RankPage(int startNum, int count)
		{
            if (!IsRequestEnableCondition(GameS2C.Common.Res_Infinity_RankPage))
                return;

            _c2s.Req_Infinity_RankPage(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, startNum, count);
        }

		/// <summary>
		/// Entry by stage; the callback gets an ErrorResult and CostData list.
		/// </summary>
		public void Req_EnterSingleGame_Infinity(int stage, Action<ErrorResult, List<CostData>> enter_single_game_callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EnterSingleGame_Infinity))
				return;

			Network.GameReceiver.ResEnterSingleGameInfinity_Callback = enter_single_game_callback;
			this._c2s.Req_EnterSingleGame_Infinity(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, stage);
		}

		/// <summary>
		/// Fairy skill use in infinity mode by index and skill id.
		/// </summary>
		public void Req_Infinity_UseFairySkill(int index, int skillID)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Infinity_UseFairySkill))
				return;

			_c2s.Req_Infinity_UseFairySkill(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, index, skillID);
		}

		/// <summary>
		/// Quick clear of an infinity stage with no callback.
		/// </summary>
		public void Req_QuickClearSingleGame_Infinity(int dungeonPParamID, int stage)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_QuickClearSingleGame_Infinity))
				return;

			_c2s.Req_QuickClearSingleGame_Infinity(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, dungeonPParamID, stage);
		}



        //Emotion
        public void ReqUseEmotion(int emotionPParamID, Action callback)
        {
			// Emotion use by PParamID with a bare Action callback.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_UseEmotion))
				return;
				
			Network.GameReceiver.ResUseEmotionCallback = callback;
            _c2s.Req_UseEmotion(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, emotionPParamID);
        }
        
		/// <summary>
		/// Ether item use sends a PParamID and stack count.
		/// </summary>
		public void ReqUseItemEther(int pparamID, int stack, Action<ErrorResult, int, List<ItemData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_UseItem_Ether))
                return;

            Network.GameReceiver.ResUseEtherCallback = callback;

            _c2s.Req_UseItem_Ether(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, pparamID, stack);
        }

        /// <summary>
        /// Skill reset item; the callback gets ItemData and an int.
        /// </summary>
        public void ReqUseItemResetSkillLevel(Action<List<ItemData>, int> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_UseItem_ResetSkillLevel))
                return;

            Network.GameReceiver.ResUseItemResetSkillLevelCallback = callback;
            _c2s.Req_UseItem_ResetSkillLevel(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }


		//	Contents Navigation
		public void Req_ContentNavigationInfo(Action<List<NavigationRewardInfo>> callback)
		{
			// Navigation reward info.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ContentNavigationInfo))
				return;

			Network.GameReceiver.Res_ContentNavigationInfoCallback = callback;
			this._c2s.Req_ContentNavigationInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		public void Req_Receive_ContentNavigation(int groupIndex, int blockIndex, Action<Error_Navigation> callback)
		{
			// groupIndex is narrowed to a byte, so values above 255 wrap (300 becomes 44), while
			// blockIndex stays an int.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Receive_ContentNavigation))
				return;

			Network.GameReceiver.Res_Receive_ContentNavigationCallback = callback;
			this._c2s.Req_Receive_ContentNavigation(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (byte)groupIndex, blockIndex);
		}

		//	UniqueItem
		public void Req_MakeUniqueItem(long itemIdx, long materialIdx, Action<List<ItemData>, List<CostData>> callback)
		{
			// Makes a unique item from a material.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MakeUniqueItem))
				return;

			Network.GameReceiver.Res_MakeUniqueItemCallback = callback;
			this._c2s.Req_MakeUniqueItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemIdx, materialIdx);
		}

		/// <summary>
		/// Option change for a unique item, same arguments as creation.
		/// </summary>
		public void Req_ChangeUniqueItemOption(long itemIdx, long materialIdx, Action<List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChangeUniqueItemOption))
				return;

			Network.GameReceiver.Res_ChangeUniqueItemOptionCallback = callback;
			this._c2s.Req_ChangeUniqueItemOption(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemIdx, materialIdx);
		}

		//	Observer
		public void Req_Observer_GameRoomList(byte ModeType, int zonePParamID, Action<byte, List<int>> callback)
		{
			// Room list for a mode and zone; the callback gets a byte and an int list.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Observer_GameRoomList))
				return;

			Network.GameReceiver.Res_Observer_GameRoomListCallback = callback;
			this._c2s.Req_Observer_GameRoomList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ModeType, zonePParamID);
		}

		/// <summary>
		/// Observer entry; the callback gets a byte, a position and an Error_MoveZone.
		/// </summary>
		public void Req_Observer_EnterZone(byte ModeType, int zonePParamID, int roomIndex, Action<byte, UnityEngine.Vector3, Error_MoveZone> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_Observer_EnterZone))
				return;

			Network.GameReceiver.Res_Observer_EnterZoneCallback = callback;
			this._c2s.Req_Observer_EnterZone(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ModeType, zonePParamID, roomIndex);
		}

		//	PParam
		public void Req_GetPParamVersion(Action<int, int, int> callback)
		{
            // The PParam version callback carries three ints.
            if (!IsRequestEnableCondition(GameS2C.Common.Res_GetPParamVersion))
                return;

            Network.GameReceiver.Res_PParamVersion_Callback = callback;
            _c2s.Req_GetPParamVersion(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

		//	MatchingRecruit
		public void Req_MatchingRecruitInviteHero(byte modeType, int zonePParamID, bool isAccept, Action<Error_GroupMatching> callback)
		{
			// Reply to a recruit invitation.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_MatchingRecruitInviteHero))
				return;

			Network.GameReceiver.Res_MatchingRecruitInviteHeroCallback = callback;
			this._c2s.Req_MatchingRecruitInviteHero(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, modeType, zonePParamID, isAccept);
		}

		//	Plus Item
		public void Req_EnchantPlusItem(long try_enchant_item_idx, Action<Error_Extra, List<ItemData>, List<CostData>> callback)
		{
			// Plus-item enchant.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_EnchantPlusItem))
				return;

			Network.GameReceiver.Res_EnchantPlusItemCallback = callback;
			this._c2s.Req_EnchantPlusItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, try_enchant_item_idx);
		}

		public void Req_ExchangedPlusItem(long itemIdx, Action<Error_Extra, List<ItemData>, List<CostData>> callback)
		{
			// Plus-item exchange.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ExchangedPlusItem))
				return;

			Network.GameReceiver.Res_ExchangedPlusItemCallback = callback;
			this._c2s.Req_ExchangedPlusItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemIdx);
		}

		//	DragonBlood
		public void Req_DragonBlood_Synthesis(List<long> dragoonblood_idx_list, Action<Error_DragonBlood, List<ItemData>, List<CostData>, List<ItemData>> callback)
		{
			// Dragon blood synthesis from an index list.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_DragonBlood_Synthesis))
				return;

			Network.GameReceiver.Res_DragonBlood_SynthesisCallback = callback;
			this._c2s.Req_DragonBlood_Synthesis(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, dragoonblood_idx_list);
		}

		//	Hero Duel
		public void Req_HeroDuelInvite(long hIdx, Action<Error_HeroDuel> callback)
		{
			// Duel invitation to a hero index.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_HeroDuelInvite))
				return;

			Network.GameReceiver.Res_HeroDuelInviteCallback = callback;
			_c2s.Req_HeroDuelInvite(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, hIdx);
		}

		public void Req_HeroDuelInviteAccept(bool isAccept, Action<Error_HeroDuel> callback)
		{
			// Reply to a duel invitation.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_HeroDuelInviteAccept))
				return;

			Network.GameReceiver.Res_HeroDuelInviteAcceptCallback = callback;

			_c2s.Req_HeroDuelInviteAccept(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, isAccept);
		}

		//	Dynamic Channel
		public void ReqChannelMove(int channelIndex, Action<ChannelMoveResult, int> callback)
        {
			// Channel index is narrowed to ushort, so 70000 becomes 4464.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChannelMove))
				return;

			Network.GameReceiver.Res_ChannelMoveCallback = callback;
			_c2s.Req_ChannelMove(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, (ushort)channelIndex);
		}
		/// <summary>
		/// Channel list; the callback gets a result, an int and the list.
		/// </summary>
		public void ReqChannelInfo(Action<ChannelInfoResult, int, List<ChannelInfo>> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChannelInfo))
				return;

			Network.GameReceiver.Res_ChannelInfoCallback = callback;
			_c2s.Req_ChannelInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//	Event Special and Prob Control
		public void Req_GetEventProbControlInfo(Action recvCallback)
		{
			// Event prob control info, acknowledged with a bare Action.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetEventProbControlInfo))
				return;
				
			Network.GameReceiver.Res_GetEventProbControlInfo_Callback = recvCallback;
			this._c2s.Req_GetEventProbControlInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//	Alliance Move
		public void ReqGetAllianceMoveEvent(Action<EventAllianceMove> callback)
		{
			// Alliance move event info.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_GetAllianceMoveEvent))
				return;

			Network.GameReceiver.Res_GetAllianceMoveEventCallback = callback;
			this._c2s.Req_GetAllianceMoveEvent(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}
		/// <summary>
		/// Performs the alliance move; only an error code comes back.
		/// </summary>
		public void ReqAllianceMove(Action<Error_AllianceMove> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_AllianceMove))
				return;

			Network.GameReceiver.Res_AllianceMoveCallback = callback;
			_c2s.Req_AllianceMove(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		//	Second Class
		public void Req_ChangeSecondClass(int secondClassID)
		{
			// Second class change with no callback.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ChangeSecondClass))
				return;
				
			this._c2s.Req_ChangeSecondClass(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, secondClassID);
		}

		//	Passive Card
		public void Req_PassiveCardInfo(Action<List<PassiveCard>> callback)
		{
			// Passive card list.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_PassiveCardInfo))
				return;

			Network.GameReceiver.Res_PassiveCardInfoCallback = callback;
			this._c2s.Req_PassiveCardInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Activation by card order and direction.
		/// </summary>
		public void Req_PassiveCardActivation(int cardOrder, int cardDirection, Action<List<PassiveCard>, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_PassiveCardActivation))
				return;

			Network.GameReceiver.Res_PassiveCardActivationCallback = callback;
			this._c2s.Req_PassiveCardActivation(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, cardOrder, cardDirection);
		}

		/// <summary>
		/// Enchant for a number of rounds; the callback also gets an IntPair list.
		/// </summary>
		public void Req_PassiveCardEnchant(int cardOrder, int cardDirection, int round, Action<List<IntPair>, List<PassiveCard>, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_PassiveCardEnchant))
				return;

			Network.GameReceiver.Res_PassiveCardEnchantCallback = callback;
			this._c2s.Req_PassiveCardEnchant(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, cardOrder, cardDirection, round);
		}

		/// <summary>
		/// Reset with a cost type.
		/// </summary>
		public void Req_PassiveCardReset(int cardOrder, int cardDirection, PassiveCardResetType costType, Action<List<PassiveCard>, List<ItemData>, List<CostData>> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_PassiveCardReset))
				return;

			Network.GameReceiver.Res_PassiveCardResetCallback = callback;
			this._c2s.Req_PassiveCardReset(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, cardOrder, cardDirection, costType);
		}

        /// <summary>
        /// Change for a given card.
        /// </summary>
        public void Req_PassiveCardChange(int cardOrder, int cardDirection, Action<List<PassiveCard>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_PassiveCardChange))
                return;

            Network.GameReceiver.Res_PassiveCardChangeCallback = callback;
            this._c2s.Req_PassiveCardChange(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, cardOrder, cardDirection);
        }

        //	Restore BeyondExp
        public void Req_RestoreBeyondExpList(Action<ErrorResult, List<RestoreBeyondExpData>, List<AdvertiseData>> callback)
        {
            // Restore list; the callback also gets AdvertiseData.
            if (!IsRequestEnableCondition(GameS2C.Common.Res_RestoreBeyondExpList))
                return;

            Network.GameReceiver.Res_RestoreBeyondExpListCallback = callback;
            this._c2s.Req_RestoreBeyondExpList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

		/// <summary>
		/// Restore by table index and cost type.
		/// </summary>
		public void Req_RestoreBeyondExp(long tableIndex, RestoreBeyondExpCostType costType, Action<ErrorResult, List<ItemData>, List<CostData>> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_RestoreBeyondExp))
                return;

            Network.GameReceiver.Res_RestoreBeyondExpCallback = callback;
            this._c2s.Req_RestoreBeyondExp(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, tableIndex, costType);
        }

        /// <summary>
        /// Ends an ad tied to a restore, sending the ad data, serial key, selected index and cost
        /// type.
        /// </summary>
        public void Req_EndRestoreBeyondExpAdvertise(AdvertiseData adData, int serialKey, long selectIdx, RestoreBeyondExpCostType costType, Action<AdvertiseMessage, AdvertiseData> callback)
        {
            if (!IsRequestEnableCondition(GameS2C.Common.Res_EndRestoreBeyondExpAdvertise))
                return;

            Network.GameReceiver.Res_EndRestoreBeyondExpAdvertiseCallback = callback;
            this._c2s.Req_EndRestoreBeyondExpAdvertise(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, adData, serialKey, selectIdx, costType);
        }

		//	Collection
		public void Req_CollectionInfo(Action<List<Collection>, int> callback)
        {
			// Collection info; the callback gets the list and an int.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_CollectionInfo))
				return;

			Network.GameReceiver.Res_CollectionInfoCallback = callback;
			this._c2s.Req_CollectionInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Applies an item to a collection entry. This slot is named Req_ApplyCollectionCallback.
		/// </summary>
		public void Req_ApplyCollection(int Index, long ItemIDX, int Count, bool UseDia, Action<List<CostData>, List<ItemData>, List<TalismanData>, List<Collection>> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_ApplyCollection))
				return;

			Network.GameReceiver.Req_ApplyCollectionCallback = callback;
			this._c2s.Req_ApplyCollection(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Index, ItemIDX, Count, UseDia);
		}

		//	Talisman
		public void Req_TalismanListInStorage(Action<TalismanMessage, List<TalismanData>, List<TalismanData>, short, short> callback)
        {
			// Talisman storage lists; the callback gets two TalismanData lists and two shorts.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TalismanListInStorage))
				return;

			Network.GameReceiver.Res_TalismanListInStorageCallback = callback;
			this._c2s.Req_TalismanListInStorage(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

		/// <summary>
		/// Moves a talisman between storage types to an inventory page and x/y position, all given
		/// as bytes.
		/// </summary>
		public void Req_TalismanMoveItem(TalismanStorageType toStorageType, TalismanStorageType fromStorageType, int TalismanIndex, byte InvenPage, byte posX, byte posY, long moveItemUID, Action<TalismanMessage, List<TalismanData>> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TalismanMoveItem))
				return;

			Network.GameReceiver.Res_TalismanMoveItemCallback = callback;
			this._c2s.Req_TalismanMoveItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, toStorageType, fromStorageType, TalismanIndex, InvenPage, posX, posY, moveItemUID);
		}

		/// <summary>
		/// Enchant with material list and round count.
		/// </summary>
		public void Req_TalismanEnchant(long itemUID, List<long> materialList, int round, Action<TalismanMessage, List<byte>, List<TalismanData>, List<ItemData>, List<CostData>> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TalismanEnchant))
				return;

			Network.GameReceiver.Res_TalismanEnchantCallback = callback;
			this._c2s.Req_TalismanEnchant(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemUID, materialList, round);
		}

		/// <summary>
		/// Succession with a prob-up item id and a list of option exchanges.
		/// </summary>
		public void Req_TalismanSuccession(long successionItemUID, long resourceItemUID, int successionProbUpItemUID, List<TalismanExchangeOptionData> talismanExchangeOptionDatas, Action<TalismanMessage, List<TalismanSuccessionResult>, List<TalismanData>, List<ItemData>, List<CostData>> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TalismanSuccession))
				return;

			Network.GameReceiver.Res_TalismanSuccessionCallback = callback;
			this._c2s.Req_TalismanSuccession(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, successionItemUID, resourceItemUID, successionProbUpItemUID, talismanExchangeOptionDatas);
		}

		/// <summary>
		/// Decompose by UID list.
		/// </summary>
		public void Req_TalismanDecompose(List<long> talismanUIDs, Action<TalismanMessage, List<TalismanData>, List<ItemData>, List<CostData>> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TalismanDecompose))
				return;

			Network.GameReceiver.Res_TalismanDecomposeCallback = callback;
			this._c2s.Req_TalismanDecompose(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, talismanUIDs);
		}

		/// <summary>
		/// Sell by UID list; the callback gets an int among its results.
		/// </summary>
		public void Req_TalismanSell(List<long> talismanUIDs, Action<TalismanMessage, int, List<TalismanData>> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TalismanSell))
				return;

			Network.GameReceiver.Res_TalismanSellCallback = callback;
			this._c2s.Req_TalismanSell(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, talismanUIDs);
		}

		/// <summary>
		/// Extends a talisman storage by a ushort count.
		/// </summary>
		public void Req_TalismanExtendStorage(TalismanStorageType StorageType, ushort ExtendCount, Action<TalismanMessage, List<CostData>, short, short> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TalismanExtendStorage))
				return;

			Network.GameReceiver.Res_TalismanExtendStorageCallback = callback;
			this._c2s.Req_TalismanExtendStorage(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, StorageType, ExtendCount);
		}

		/// <summary>
		/// The lock flag applies to every UID in the list.
		/// </summary>
		public void Req_TalismanLock(bool isLock, List<long> talismanLockUIDs, Action<TalismanMessage, List<TalismanData>> callback)
        {
			if (!IsRequestEnableCondition(GameS2C.Common.Res_TalismanLock))
				return;

			Network.GameReceiver.Res_TalismanLockCallback = callback;
			this._c2s.Req_TalismanLock(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, isLock, talismanLockUIDs);
		}

		#region - BP
		/// <summary>
		/// BP bonus ability index; the callback gets one int.
		/// </summary>
		public void Req_BPBonusAbilityIndex(Action<int> callback)
		{
			if (!IsRequestEnableCondition(GameS2C.Common.Res_BPBonusAbilityIndex))
				return;

			Network.GameReceiver.Res_BPBonusAbilityIndexCallback = callback;
			this._c2s.Req_BPBonusAbilityIndex(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}

        //	Pay Role
        public void Req_CH_PayRoleInfo(Action<PayRoleInfoMessage, CH_PayRoleInfo> callback)
        {
			// Pay role info; the callback gets a message and CH_PayRoleInfo.
			if (!IsRequestEnableCondition(GameS2C.Common.Res_CH_PayRoleInfo))
				return;

			Network.GameReceiver.Res_CH_PayRoleInfoCallback = callback;
			this._c2s.Req_CH_PayRoleInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
		}
        #endregion //< - BP

        /// <summary>
        /// Gate used by nearly every Req method: it returns true only when the connection delegate
        /// reports connected and ResponseLock.Lock for this response id returns false.
        /// </summary>
        private bool IsRequestEnableCondition(Nettention.Proud.RmiID lockRmiId)
		{
			// Calling this before init throws, because _connected is still null.
			bool isConnect 		= this._connected();
			// Evaluated even when isConnect is already false, so ResponseLock.Lock runs on every
			// call regardless of connection state.
			bool isLockDontSend = Network.ResponseLock.Lock(lockRmiId);

			// A true from Lock blocks the send just like a lost connection; the caller then
			// returns without filling its callback slot.
			if (!isConnect || isLockDontSend)
				return false;

			return true;
		}
	}
}
