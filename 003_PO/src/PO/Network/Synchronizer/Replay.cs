/*
 * Replays a remote hero's movement and skills from network sync data, and turns the local hero's
 * same events into outgoing packets. On the receive path, receive converts a packet into a Data
 * entry, pushes its time forward by Setting.ReplayDelayTime and queues it in _replay_data. Each
 * update then dequeues every entry whose time has passed ServerTime.Now and routes it by category
 * to the move or skill handler. Move entries are interpolated in pairs from _move_sync_data, while
 * approach, special move and skill dash modes take over update until they end. On the send path,
 * send converts positional arguments into a Data entry and copies it into one reused packet object
 * per packet kind before calling the IGameSender.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO.Network.Synchronizer
{
	/// <summary>
	/// update and receive return without effect once the owner reference fails Ref.check or the
	/// hero is a corpse; send has no such guard and reads the owner's UnitIdx and HeroIdx directly
	/// for packet headers.
	/// </summary>
	public sealed class Replay : Object
	{
		/// <summary>
		/// One sync event in either direction. The two converters fill fields per DataType, so many
		/// entries leave several fields at their defaults: a Skill_Finish entry carries only Time,
		/// SkillID and StateType, and a Hero_ApproachStart entry stores the approach destination in
		/// Direction rather than a facing.
		/// </summary>
		private class Data
		{
			/// <summary>
			/// The packet's own timestamp, copied in receive before Time is pushed forward by the
			/// replay delay.
			/// </summary>
			public float ReceivedTime { set; get; }
			/// <summary>
			/// Sender-side timestamp. On received entries it is the due time compared against
			/// ServerTime.Now, and the difference of two entries' Time values is the interpolation
			/// span between them.
			/// </summary>
			public float Time { set; get; }
			/// <summary>
			/// ServerTime.Now at the moment the entry left _replay_data; _calcMoveTime only checks
			/// whether the end entry's value is later than the start entry's.
			/// </summary>
			public float DequeueTime { set; get; }
			public DataType Type { set; get; }
			public Vector3 Position { set; get; }
			public Vector3 Direction { set; get; }
			/// <summary>
			/// Unit state applied when this entry becomes the head of an interpolation pair, or
			/// when a MoveStop entry is the last one left.
			/// </summary>
			public UnitState.Type StateType { set; get; }
			public string AnimationName { set; get; }
			public PParam3.PParamData_One._ID_Skill SkillID { set; get; }
			/// <summary>
			/// Animation index passed to skill execution; it is narrowed to a byte when sent, so
			/// only values 0 to 255 survive the round trip.
			/// </summary>
			public int AniIndex { set; get; }
			public Vector3 TargetPosition { set; get; }
			/// <summary>
			/// Resolved through UnitManager when a skill entry is replayed, and sent as is.
			/// </summary>
			public int TargetUnitIdx { set; get; }
			public string ProjectilePrefabName { set; get; }
			public int SkillEffectIndex { set; get; }	//<! 스킬 이펙트 인덱스.
			public List<SkillEffectResult> SkillEffectResultList { set; get; }	//<! 스킬 이펙트(total_info) 결과 목록.
			/// <summary>
			/// Carried only by Skill_Start_Stochastic entries; on receive its PParamID also becomes
			/// SkillID.
			/// </summary>
			public global::Shared.StochasticSkill StochasticSkill_NewTarget { get; set; }

			public Data()
			{
			}
		}

		//! @name 변수.
		private HeroRef _owner = null;
		/// <summary>
		/// Fetched once in the constructor; every packet goes out through it.
		/// </summary>
		private IGameSender _packet_sender = null;
		/// <summary>
		/// Set by the first send once every cached packet object exists, so later calls skip the
		/// allocation block.
		/// </summary>
		private bool _send_init = false;
		/// <summary>
		/// Packet objects built once on the first send and overwritten on every later send of their
		/// kind, so each send fills the same instance instead of allocating a new one.
		/// </summary>
		private global::Shared.HeroSkillFinishData _cache_skill_finish_packet = null;
		private global::Shared.HeroSkillStartData_Full _cache_skill_start_full = null;
		private global::Shared.HeroSkillStartData_AniIndex _cache_skill_start_aniIndex = null;
		private global::Shared.HeroSkillStartData_Direction _cache_skill_start_direction = null;
		private global::Shared.HeroSkillStartData_StackCnt _cache_skill_start_stackCnt = null;
		private global::Shared.HeroSkillStartData_AniIndex_Direction _cache_skill_start_aniIndex_direction = null;
		private global::Shared.HeroSkillStartData_AniIndex_StackCnt _cache_skill_start_aniIndex_stackCnt = null;
		private global::Shared.HeroSkillStartData_Direction_StackCnt _cache_skill_start_direction_stackCnt = null;
		private global::Shared.HeroSkillStartData_Simple _cache_skill_start_simple = null;
		private global::Shared.StochasticSkill_Start _cache_skill_start_stochastic = null;
		private global::Shared.SyncPrepare _cache_prepare = null;
		private global::Shared.SyncMoveStart _cache_move_start = null;
		private global::Shared.SyncMove _cache_move = null;
		private global::Shared.SyncMoveStop _cache_move_stop = null;
		private global::Shared.SyncJumpStart _cache_jump_start = null;
		private global::Shared.SyncJumpStop _cache_jump_stop = null;
		private global::Shared.SyncApproachStart _cache_approach_start = null;
		private global::Shared.SyncApproachConvertDash _cache_approach_convert_dash = null;
		private global::Shared.SyncApproachStop _cache_approach_stop = null;
		private global::Shared.SyncChangedStance_BattleToNormal _cache_changed_stance = null;
		private global::Shared.SyncSpecialMoveStart _cache_specialmove_start = null;
		private global::Shared.SyncSpecialMoveStop _cache_specialmove_stop = null;
		private global::Shared.SyncSpecialMoveStopAndMove _cache_specialmove_stop_and_move = null;
		private global::Shared.SyncInteractionResearch _cache_interaction_research = null;
		private global::Shared.SyncInteractionDestroy _cache_interaction_destroy = null;
		private global::Shared.SyncInteractionMount _cache_interaction_mount = null;
		private global::Shared.SyncInteractionFinish _cache_interaction_finish = null;
		/// <summary>
		/// Received entries waiting for their due time, in arrival order. _popFromReplayData
		/// inspects only the head, so an entry that is not yet due holds back every entry behind
		/// it.
		/// </summary>
		private List<Data> _replay_data = new List<Data>();

		/// <summary>
		/// _t is the 0-to-1 fraction between _start and _end, _elapsed the time accumulated since
		/// _start, and _move_time the span between them from _calcMoveTime.
		/// </summary>
		private float _t = 0;
		private float _elapsed = 0;
		private float _move_time = 0;
		/// <summary>
		/// The current interpolation pair, always the first two entries of _move_sync_data while
		/// interpolation runs; _clearSyncData resets both to null.
		/// </summary>
		private Data _start = null;
		private Data _end = null;
		/// <summary>
		/// Last interpolated position and facing written to the owner.
		/// </summary>
		private Vector3 _position = Vector3.zero;
		private Vector3 _direction = Vector3.zero;
		/// <summary>
		/// Move entries being interpolated; the head is dropped each time _t passes 1.
		/// </summary>
		private List<Data> _move_sync_data = new List<Data>();
		/// <summary>
		/// While true, the MoveAgent follows a computed path to _approach_dest and update only
		/// turns the hero toward its motion.
		/// </summary>
		private bool _approach = false;
		private Vector3 _approach_dest = Vector3.zero;
		/// <summary>
		/// Owner position on the previous approach frame; its difference to the current position
		/// gives the facing.
		/// </summary>
		private Vector3 _approach_last_pos = Vector3.zero;
		/// <summary>
		/// Set by SpecialMoveStart and cleared when the special move object reports finished, by
		/// the stop packets, or by _clearSyncData.
		/// </summary>
		private bool _special_move = false;
		private SpecialMove _special_move_object = null;
		/// <summary>
		/// _skill marks a dash of SKILL_DASH_TIME seconds from _skill_start_position to
		/// _skill_position. _skill_last_position is the point reached on the previous frame, so
		/// each frame moves only by the difference.
		/// </summary>
		private bool _skill = false;
		private Vector3 _skill_start_position = Vector3.zero;
		private Vector3 _skill_position = Vector3.zero;
		private Vector3 _skill_last_position = Vector3.zero;
		private float _skill_elapsed_time = 0f;
		/// <summary>
		/// Position of the latest MoveStart; JumpStart compares queued move positions against it to
		/// tell a running jump from a standing one.
		/// </summary>
		private Vector3 _moveStartPosition;
        //!	============================================================================================
		const float SKILL_DASH_TIME = 0.3f;

		//! @name 생성자 & 소멸자.
		public Replay(UnitRef owner)
		{
			// The hero reference and the game sender are fetched once and kept for the object's
			// life.
			_owner = owner.asHero();
			_packet_sender = PO.Network.Interface.sender<IGameSender>();

			MoveAgent move_agent = _owner.get().getMoveAgent();
			// An owner whose PParamID is 1920 gets a Teleport special move and every other hero an
			// Animation one, both with the same distance and speed from Config. The attached
			// object is kept in _special_move_object for later start, update and stop calls.
			if(_owner.get().PParamID == 1920) {
				move_agent.attachSpecialMove(SpecialMove.Type.Teleport, owner, Config.SpecialMoveDist, Config.SpecialMoveSpeed);
			}
			else {
				move_agent.attachSpecialMove(SpecialMove.Type.Animation, owner, Config.SpecialMoveDist, Config.SpecialMoveSpeed);
			}
			_special_move_object = move_agent.getSpecialMove();
		}

		//! @name
		public void update(float elapsed_time)
		{
			// Nothing is dequeued for a dead or missing owner, so queued entries stay until clear
			// or dead is called.
			if(Ref.check(_owner) == false || _owner.get().isCorpse() == true)
				return;

			//! 동기화 정보를 큐에 푸시.
			while(true) {
				// Drains every entry whose due time has passed, so after a stall several entries
				// can be pushed in one frame before any interpolation step runs.
				var D = _popFromReplayData();
				if(D == null) break;

				_pushSyncData(D);
			}

			// Interpolation runs after the drain, so entries that became due this frame are
			// already in _move_sync_data.
			_advanceMoveSyncData(elapsed_time);
		}

		//! @name
		public void send(DataType data_type, params object[] args)
		{
			//! 캐시 datas 생성.
			if(_send_init == false) {
				// Every packet kind gets its instance on the first send, whatever type that send
				// is.
				_cache_skill_finish_packet = new global::Shared.HeroSkillFinishData();
				_cache_skill_start_full = new global::Shared.HeroSkillStartData_Full();
				_cache_skill_start_aniIndex = new global::Shared.HeroSkillStartData_AniIndex();
				_cache_skill_start_direction = new global::Shared.HeroSkillStartData_Direction();
				_cache_skill_start_stackCnt = new global::Shared.HeroSkillStartData_StackCnt();
				_cache_skill_start_aniIndex_direction = new global::Shared.HeroSkillStartData_AniIndex_Direction();
				_cache_skill_start_aniIndex_stackCnt = new global::Shared.HeroSkillStartData_AniIndex_StackCnt();
				_cache_skill_start_direction_stackCnt = new global::Shared.HeroSkillStartData_Direction_StackCnt();
				_cache_skill_start_simple = new global::Shared.HeroSkillStartData_Simple();
				_cache_skill_start_stochastic = new global::Shared.StochasticSkill_Start();
				_cache_prepare = new global::Shared.SyncPrepare();
				_cache_move_start = new global::Shared.SyncMoveStart();
				_cache_move = new global::Shared.SyncMove();
				_cache_move_stop = new global::Shared.SyncMoveStop();
				_cache_jump_start = new global::Shared.SyncJumpStart();
				_cache_jump_stop = new global::Shared.SyncJumpStop();
				_cache_approach_start = new global::Shared.SyncApproachStart();
				_cache_approach_convert_dash = new global::Shared.SyncApproachConvertDash();
				_cache_approach_stop = new global::Shared.SyncApproachStop();
				_cache_changed_stance = new global::Shared.SyncChangedStance_BattleToNormal();
				_cache_specialmove_start = new global::Shared.SyncSpecialMoveStart();
				_cache_specialmove_stop = new global::Shared.SyncSpecialMoveStop();
				_cache_specialmove_stop_and_move = new global::Shared.SyncSpecialMoveStopAndMove();
				_cache_interaction_research = new global::Shared.SyncInteractionResearch();
				_cache_interaction_destroy = new global::Shared.SyncInteractionDestroy();
				_cache_interaction_mount = new global::Shared.SyncInteractionMount();
				_cache_interaction_finish = new global::Shared.SyncInteractionFinish();
				_send_init = true;
			}

			// Arguments are positional with args[0] as the time; _convertData(DataType, ...) gives
			// each type's layout, and a wrong count or boxed type throws from its casts.
			Data D = _convertData(data_type, args);

			// Only the hero move and hero skill categories produce packets; monster, raid boss and
			// uncategorised types are converted and then dropped.
			switch(_getDataCategory(data_type)) {
			case DataCategory.HeroMove:
			_sendMovePacket(D);
			break;
			case DataCategory.HeroSkill:
			_sendSkillPacket(D);
			break;
			default:
			break;
			}
		}

		//! @name
		public void receive(DataType data_type, params object[] args)
		{
			if(Ref.check(_owner) == false || _owner.get().isCorpse() == true)
				return;

			// Packet objects are expected in args[0], except for Skill_Start and Skill_Finish,
			// which take raw values.
			Data D = _convertData_OPT_RECV(data_type, args);
			// Time becomes the local due time: if the delay were 0.2, a packet stamped 12.0 would
			// wait in the queue until ServerTime.Now reaches 12.2.
			D.ReceivedTime = D.Time;
			D.Time += Setting.ReplayDelayTime;

			// While a knockback or knockback-down buff is active, every entry except the three
			// special move kinds is dropped, not deferred, so moves and skills sent during the
			// knockback are never replayed.
			bool is_knockback = _owner.get().getBuffManager().hasFeature(
						PParam3.PParamData_One.BuffFeature.BF_Knockback) || _owner.get().getBuffManager().hasFeature(
						PParam3.PParamData_One.BuffFeature.BF_KnockbackDown);
			if(is_knockback == true) {
				if(data_type != DataType.Hero_SpecialMoveStart &&
						data_type != DataType.Hero_SpecialMoveStop &&
						data_type != DataType.Hero_SpecialMoveStopAndMove) {
					return;
				}
			}

			// Prepare is applied at once and never queued: the hero goes idle and snaps to the
			// packet position and facing, without the replay delay.
			if (data_type == DataType.Hero_Prepare)
			{
				_owner.get().setState(UnitState.Type.Idle, false, null);
				_owner.get().setPosition(D.Position, false);
				_owner.get().setDirection(D.Direction, true);
				return;
			}

			// Entries are appended in arrival order, not sorted by Time.
			_replay_data.Add(D);
		}

		//! @name
		public void clear()
		{
			// Resets interpolation, approach, special move and skill dash state and drops every
			// queued entry.
			_clearSyncData();
			_replay_data.Clear();
		}

		//! 이 영웅은 사망 상태입니다.
		//! 이 영웅의 리플레이 객체는 정지되어야 합니다.
		public void dead()
		{
			// Does the same work as clear.
			_clearSyncData();
			_replay_data.Clear();
		}

		//! @name
		private void _sendMovePacket(Data data)
		{
			// Directions go over the wire as one byte through _convertData(Vector3), so facing is
			// quantised to steps of about 1.41 degrees. Positions send only x and z, and the
			// receiver rebuilds y from the navigation height.
			switch(data.Type) {
			case DataType.Hero_Prepare:
			// Prepare is the only move packet without a time.
			_cache_prepare.X = data.Position.x;
			_cache_prepare.Z = data.Position.z;
			_cache_prepare.Direction = _convertData(data.Direction);
			_packet_sender.Sync_HeroSyncData_Prepare(_owner.get().UnitIdx, _cache_prepare);
			break;
			case DataType.Hero_MoveStart:
			// MoveStart sends no direction; the receiver substitutes the hero's current facing.
			_cache_move_start.Time = data.Time;
			_cache_move_start.X = data.Position.x;
			_cache_move_start.Z = data.Position.z;
			_packet_sender.Sync_HeroSyncData_MoveStart(_owner.get().UnitIdx, _cache_move_start);
			break;
			case DataType.Hero_Move:
			_cache_move.Time = data.Time;
			_cache_move.X = data.Position.x;
			_cache_move.Z = data.Position.z;
			_cache_move.Direction = _convertData(data.Direction);
			// The unit state enum is narrowed to a byte and cast back on receive.
			_cache_move.State = (byte)data.StateType;
			_packet_sender.Sync_HeroSyncData_Move(_owner.get().UnitIdx, _cache_move);
			break;
			case DataType.Hero_MoveStop:
			_cache_move_stop.Time = data.Time;
			_cache_move_stop.X = data.Position.x;
			_cache_move_stop.Z = data.Position.z;
			_cache_move_stop.Direction = _convertData(data.Direction);
			_packet_sender.Sync_HeroSyncData_MoveStop(_owner.get().UnitIdx, _cache_move_stop);
			break;
			case DataType.Hero_JumpStart:
			_cache_jump_start.Time = data.Time;
			_packet_sender.Sync_HeroSyncData_JumpStart(_owner.get().UnitIdx, _cache_jump_start);
			break;
			case DataType.Hero_JumpStop:
			_cache_jump_stop.Time = data.Time;
			_packet_sender.Sync_HeroSyncData_JumpStop(_owner.get().UnitIdx, _cache_jump_stop);
			break;
			case DataType.Hero_ApproachStart:
			_cache_approach_start.Time = data.Time;
			// For ApproachStart, Direction holds the destination point, not a facing, so its x and
			// z go out as Dest_X and Dest_Z.
			_cache_approach_start.Dest_X = data.Direction.x;
			_cache_approach_start.Dest_Z = data.Direction.z;
			_packet_sender.Sync_HeroSyncData_ApproachStart(_owner.get().UnitIdx, _cache_approach_start);
			break;
			case DataType.Hero_ApproachConvertDash:
			_cache_approach_convert_dash.Time = data.Time;
			_packet_sender.Sync_HeroSyncData_ApproachConvertDash(_owner.get().UnitIdx, _cache_approach_convert_dash);
			break;
			case DataType.Hero_ApproachStop:
			_cache_approach_stop.TIme = data.Time;
			_packet_sender.Sync_HeroSyncData_ApproachStop(_owner.get().UnitIdx, _cache_approach_stop);
			break;
			case DataType.Hero_ChangedStance_BattleToNormal:
			_cache_changed_stance.Time = data.Time;
			_packet_sender.Sync_HeroSyncData_ChangedStance_BattleToNormal(_owner.get().UnitIdx, _cache_changed_stance);
			break;
			case DataType.Hero_SpecialMoveStart:
			_cache_specialmove_start.Time = data.Time;
			_cache_specialmove_start.X = data.Position.x;
			_cache_specialmove_start.Z = data.Position.z;
			_cache_specialmove_start.Direction = _convertData(data.Direction);
			_packet_sender.Sync_HeroSyncData_SpecialMoveStart(_owner.get().UnitIdx, _cache_specialmove_start);
			break;
			case DataType.Hero_SpecialMoveStop:
			_cache_specialmove_stop.Time = data.Time;
			_packet_sender.Sync_HeroSyncData_SpecialMoveStop(_owner.get().UnitIdx, _cache_specialmove_stop);
			break;
			case DataType.Hero_SpecialMoveStopAndMove:
			// StopAndMove sends only its time; the receiver resumes movement from wherever the
			// special move left the hero.
			_cache_specialmove_stop_and_move.Time = data.Time;
			_packet_sender.Sync_HeroSyncData_SpecialMoveStopAndMove(_owner.get().UnitIdx, _cache_specialmove_stop_and_move);
			break;
			case DataType.Hero_Research_Normal:
			_cache_interaction_research.Time = data.Time;
			_cache_interaction_research.X = data.Position.x;
			_cache_interaction_research.Z = data.Position.z;
			_cache_interaction_research.Direction = _convertData(data.Direction);
			_packet_sender.Sync_HeroSyncData_InteractionResearch(_owner.get().UnitIdx, _cache_interaction_research);
			break;
			case DataType.Hero_Research_Destroy:
			_cache_interaction_destroy.Time = data.Time;
			_cache_interaction_destroy.X = data.Position.x;
			_cache_interaction_destroy.Z = data.Position.z;
			_cache_interaction_destroy.Direction = _convertData(data.Direction);
			_packet_sender.Sync_HeroSyncData_InteractionDestroy(_owner.get().UnitIdx, _cache_interaction_destroy);
			break;
			case DataType.Hero_Research_Mount:
			_cache_interaction_mount.Time = data.Time;
			_cache_interaction_mount.X = data.Position.x;
			_cache_interaction_mount.Z = data.Position.z;
			_cache_interaction_mount.Direction = _convertData(data.Direction);
			_packet_sender.Sync_HeroSyncData_InteractionMount(_owner.get().UnitIdx, _cache_interaction_mount);
			break;
			case DataType.Hero_Research_Finish:
			_cache_interaction_finish.Time = data.Time;
			_cache_interaction_finish.X = data.Position.x;
			_cache_interaction_finish.Z = data.Position.z;
			_cache_interaction_finish.Direction = _convertData(data.Direction);
			_packet_sender.Sync_HeroSyncData_InteractionFinish(_owner.get().UnitIdx, _cache_interaction_finish);
			break;
			default:
			break;
			}
		}

		//! @name
		private void _sendSkillPacket(Data data)
		{
			// Each variant sends only the fields its packet type carries, and the receiver folds
			// the fixed variants back into Skill_Start. Start variants are keyed by HeroIdx, and
			// Skill_Finish by both HeroIdx and UnitIdx.
			switch(data.Type) {
			// Skill_Start itself sends nothing.
			case DataType.Skill_Start:
			break;
			case DataType.Skill_Start_Full:
			_cache_skill_start_full.Time = data.Time;
			_cache_skill_start_full.TargetUnitIdx = data.TargetUnitIdx;
			_cache_skill_start_full.SkillPParamID = (int)data.SkillID;
			_cache_skill_start_full.X = data.Position.x;
			_cache_skill_start_full.Z = data.Position.z;
			// AniIndex is narrowed to a byte; in an unchecked context a value of 260 would go out
			// as 4.
			_cache_skill_start_full.AniIndex = (byte)data.AniIndex;
			_cache_skill_start_full.Direction = _convertData(data.Direction);
			_packet_sender.Sync_HeroSkillStartData_Full(_owner.get().HeroIdx, _cache_skill_start_full);
			break;
			case DataType.Skill_Start_AniIndex:
			_cache_skill_start_aniIndex.Time = data.Time;
			_cache_skill_start_aniIndex.TargetUnitIdx = data.TargetUnitIdx;
			_cache_skill_start_aniIndex.SkillPParamID = (int)data.SkillID;
			_cache_skill_start_aniIndex.X = data.Position.x;
			_cache_skill_start_aniIndex.Z = data.Position.z;
			_cache_skill_start_aniIndex.AniIndex = (byte)data.AniIndex;
			_packet_sender.Sync_HeroSkillStartData_AniIndex(_owner.get().HeroIdx, _cache_skill_start_aniIndex);
			break;
			case DataType.Skill_Start_Direction:
			_cache_skill_start_direction.Time = data.Time;
			_cache_skill_start_direction.TargetUnitIdx = data.TargetUnitIdx;
			_cache_skill_start_direction.SkillPParamID = (int)data.SkillID;
			_cache_skill_start_direction.X = data.Position.x;
			_cache_skill_start_direction.Z = data.Position.z;
			_cache_skill_start_direction.Direction = _convertData(data.Direction);
			_packet_sender.Sync_HeroSkillStartData_Direction(_owner.get().HeroIdx, _cache_skill_start_direction);
			break;
			case DataType.Skill_Start_StackCnt:
			_cache_skill_start_stackCnt.Time = data.Time;
			_cache_skill_start_stackCnt.TargetUnitIdx = data.TargetUnitIdx;
			_cache_skill_start_stackCnt.SkillPParamID = (int)data.SkillID;
			_cache_skill_start_stackCnt.X = data.Position.x;
			_cache_skill_start_stackCnt.Z = data.Position.z;
			_packet_sender.Sync_HeroSkillStartData_StackCnt(_owner.get().HeroIdx, _cache_skill_start_stackCnt);
			break;
			case DataType.Skill_Start_AniIndex_Direction:
			_cache_skill_start_aniIndex_direction.Time = data.Time;
			_cache_skill_start_aniIndex_direction.TargetUnitIdx = data.TargetUnitIdx;
			_cache_skill_start_aniIndex_direction.SkillPParamID = (int)data.SkillID;
			_cache_skill_start_aniIndex_direction.X = data.Position.x;
			_cache_skill_start_aniIndex_direction.Z = data.Position.z;
			_cache_skill_start_aniIndex_direction.AniIndex = (byte)data.AniIndex;
			_cache_skill_start_aniIndex_direction.Direction = _convertData(data.Direction);
			_packet_sender.Sync_HeroSkillStartData_AniIndex_Direction(_owner.get().HeroIdx, _cache_skill_start_aniIndex_direction);
			break;
			case DataType.Skill_Start_AniIndex_StackCnt:
			_cache_skill_start_aniIndex_stackCnt.Time = data.Time;
			_cache_skill_start_aniIndex_stackCnt.TargetUnitIdx = data.TargetUnitIdx;
			_cache_skill_start_aniIndex_stackCnt.SkillPParamID = (int)data.SkillID;
			_cache_skill_start_aniIndex_stackCnt.X = data.Position.x;
			_cache_skill_start_aniIndex_stackCnt.Z = data.Position.z;
			_cache_skill_start_aniIndex_stackCnt.AniIndex = (byte)data.AniIndex;
			_packet_sender.Sync_HeroSkillStartData_AniIndex_StackCnt(_owner.get().HeroIdx, _cache_skill_start_aniIndex_stackCnt);
			break;
			case DataType.Skill_Start_Direction_StackCnt:
			_cache_skill_start_direction_stackCnt.Time = data.Time;
			_cache_skill_start_direction_stackCnt.TargetUnitIdx = data.TargetUnitIdx;
			_cache_skill_start_direction_stackCnt.SkillPParamID = (int)data.SkillID;
			_cache_skill_start_direction_stackCnt.X = data.Position.x;
			_cache_skill_start_direction_stackCnt.Z = data.Position.z;
			_cache_skill_start_direction_stackCnt.Direction = _convertData(data.Direction);
			_packet_sender.Sync_HeroSkillStartData_Direction_StackCnt(_owner.get().HeroIdx, _cache_skill_start_direction_stackCnt);
			break;
			case DataType.Skill_Start_Simple:
			_cache_skill_start_simple.Time = data.Time;
			_cache_skill_start_simple.TargetUnitIdx = data.TargetUnitIdx;
			_cache_skill_start_simple.SkillPParamID = (int)data.SkillID;
			_cache_skill_start_simple.X = data.Position.x;
			_cache_skill_start_simple.Z = data.Position.z;
			_packet_sender.Sync_HeroSkillStartData_Simple(_owner.get().HeroIdx, _cache_skill_start_simple);
			break;
			case DataType.Skill_Start_Stochastic:
			_cache_skill_start_stochastic.Time = data.Time;
			_cache_skill_start_stochastic.X = data.Position.x;
			_cache_skill_start_stochastic.Z = data.Position.z;
			_cache_skill_start_stochastic.Dir = _convertData(data.Direction);
			_cache_skill_start_stochastic.TargetUnitIdx = data.TargetUnitIdx;
			_cache_skill_start_stochastic.skill = data.StochasticSkill_NewTarget;
			// The stochastic packet takes no hero index, and the StochasticSkill object is passed
			// on as given.
			_packet_sender.Sync_HeroSkillStartData_Stochastic(_cache_skill_start_stochastic);
			break;
			case DataType.Skill_Finish:
			_cache_skill_finish_packet.SkillPParamID = (int)data.SkillID;
			_cache_skill_finish_packet.Time = data.Time;
			_packet_sender.Sync_HeroSkillFinishData(_owner.get().HeroIdx, _owner.get().UnitIdx, _cache_skill_finish_packet);
			break;
			default:
			break;
			}
		}

		//! @name
		private void _advanceMoveSyncData(float elapsed_time)
		{
			// Approach mode: the MoveAgent drives the position along its path, and this step only
			// points the hero along the last frame's displacement. It returns before every other
			// step, so queued moves wait until ApproachStop, MoveStop or a clear ends the mode.
			if(_approach == true) {
				Vector3 direction = _owner.get().getPosition2D() - _approach_last_pos;
				_owner.get().setDirection(direction.normalized, false);
				_approach_last_pos = _owner.get().getPosition2D();
				return;
			}

			// Special move mode: the object is updated while started. Only once it reports
			// finished does the hero go idle and fall through to the checks below in the same
			// frame.
			if(_special_move == true) {
				if(_special_move_object.isStarted() == true) {
					_special_move_object.update(elapsed_time);
				}
				if(_special_move_object.isFinished() == true) {
					_owner.get().setState(UnitState.Type.Idle, false, new UnitStateData_Idle {NoBlend = true});
					_special_move = false;
				}
				else {
					return;
				}
			}
			else {
				// Outside special move mode, a started special move object is stopped as soon as
				// the owner has left the SpecialMove state.
				if(_special_move_object.isStarted() == true) {
					if(_owner.get().getStateType() != UnitState.Type.SpecialMove)
						_special_move_object.stop();
				}
			}

			// Skill dash: t is the accumulated time over 0.3 s, so after 0.1 s the target point is
			// one third of the way. Only the change since the last frame goes to moveAlways, so
			// the hero is moved through the agent rather than set in place. At t of 1 the dash
			// ends and the timer resets. The dash returns before interpolation, so queued moves
			// wait for it.
			if(_skill == true) {
				_skill_elapsed_time += elapsed_time;
				float t = _skill_elapsed_time / SKILL_DASH_TIME;
				if(t >= 1f) {
					t = 1f;
					_skill_elapsed_time = 0f;
					_skill = false;
				}

				Vector3 position = Vector3.Lerp(_skill_start_position, _skill_position, t);

				MoveAgent move_agent = _owner.get().getMoveAgent();

				Vector3 delta = (position - _skill_last_position);
				move_agent.moveAlways(delta);
				_skill_last_position = position;

				return;
			}

			if(_move_sync_data.Count < 2) {
				return;	//!< 알고리즘 간에 두 개의 datas가 필요합니다.
			}

			_start = _move_sync_data[0];		//!< 1st data.
			_end = _move_sync_data[1];			//!< 2nd data.
			// _calcMoveTime reads _start and _end, so both must be set before it runs.
			_move_time = _calcMoveTime();

			_elapsed += elapsed_time;						//!< 계산时间
			_t = _elapsed / _move_time;						//!< 임시 시간

			// Catches up over as many entries as the elapsed time covers. Example: pair times of
			// 10.0 and 10.2 give a span of 0.2. With _elapsed at 0.25, _t is 1.25, the head is
			// dropped, the next pair's head state is applied, _elapsed becomes 0.05, and _t is
			// recomputed against the new span.
			while(_t > 1f) {
				_move_sync_data.RemoveAt(0);				//!< 1st data를 폐기.

				// With one entry left there is nothing to interpolate toward. A MoveStop entry
				// applies its state and empties the list; any other entry idles the hero only when
				// no received entries are still waiting. _t is pinned to 1, so the final lerp
				// lands exactly on _end.
				if(_move_sync_data.Count < 2) {
					if (_move_sync_data[0].Type == DataType.Hero_MoveStop) {
						_owner.get().setState(_move_sync_data[0].StateType, false, null);
						_move_sync_data.Clear();
					}
					else if (_replay_data.Count == 0) {
						_owner.get().setState(UnitState.Type.Idle, false, null);
					}

					_t = 1f;
					_elapsed = 0;
					break;
				}

				_start = _move_sync_data[0];					//!< 1st data.
				_end = _move_sync_data[1];						//!< 2nd data.
				// The new head's state is applied as it becomes the start of the pair.
				_applyOneSyncData(_move_sync_data[0]);
				// The old span is subtracted before the new span is computed, which carries the
				// overshoot into the next pair.
				_elapsed -= _move_time;
				_move_time = _calcMoveTime();
				_t = _elapsed / _move_time;
			}

			//!
			_position = Vector3.Lerp(_start.Position, _end.Position, _t);
			// Facing is lerped component-wise and normalized when set, not rotated spherically.
			_direction = Vector3.Lerp(_start.Direction, _end.Direction, _t);
			_owner.get().setPosition(_position, false);
			_owner.get().setDirection(_direction.normalized, false);
		}

		//! @name
		private Data _popFromReplayData()
		{
			if(_replay_data.Count == 0) {
				return null;
			}

			// Only the head is compared with ServerTime.Now. When it is due, it is stamped with
			// DequeueTime and removed; otherwise null ends the drain loop in update.
			Data D = _replay_data[0];
			if(D.Time <= ServerTime.Now) {
				D.DequeueTime = ServerTime.Now;
				_replay_data.RemoveAt(0);
				return D;
			}

			return null;
		}

		//! @name
		private void _applyOneSyncData(Data data)
		{
			// A Jump state carried by a Hero_Move entry is skipped unless the MoveAgent is in a
			// remote jump, so late move entries do not put a landed hero back into Jump. Every
			// other entry sets its state.
			if(data.StateType == UnitState.Type.Jump) {
				if(data.Type == DataType.Hero_Move && _owner.get().getMoveAgent().isRemoteJumping() == false) {
					return;
				}
			}
			_owner.get().setState(data.StateType, false, null);
		}

		//! @name
		private void _pushSyncData(Data data)
		{
			// Uses the same category ranges as send, and other categories are discarded.
			switch(_getDataCategory(data.Type)) {
			case DataCategory.HeroMove:
			_pushForMoveSyncData(data);
			break;
			case DataCategory.HeroSkill:
			_pushForSkillSyncData(data);
			break;
			default:
			break;
			}
		}

		//! @brief Move => Foreground.
		private void _pushForMoveSyncData(Data data)
		{
			// Only MoveStop, SpecialMoveStopAndMove and the default case add to _move_sync_data;
			// the other types act on the owner at once.
			switch(data.Type) {
			case DataType.Hero_MoveStart:
			// MoveStart itself is never interpolated. It clears the previous move and records the
			// start position for JumpStart, and the Move entries that follow build the new pair
			// list.
			_clearSyncData();
			_moveStartPosition = data.Position;
			break;
			case DataType.Hero_MoveStop:
			// Ending an approach keeps only the newest queued entry, stops the path and idles the
			// hero, so interpolation resumes from that entry toward this MoveStop.
			if(_approach == true) {
				if(_move_sync_data.Count > 0) {
					_move_sync_data.RemoveRange(0, _move_sync_data.Count - 1);
				}
				_owner.get().getMoveAgent().stop();
				_owner.get().setState(UnitState.Type.Idle, false, null);
			}
			_approach = false;
			_move_sync_data.Add(data);
			break;
			case DataType.Hero_ChangedStance_BattleToNormal:
			_owner.get().setBattleStance(BattleStance.Normal, false);
			break;
			case DataType.Hero_JumpStart:
			_owner.get().getMoveAgent().startedRemoteJump();
			// Looks ahead through entries still waiting in _replay_data up to the next JumpStop. A
			// Hero_Move whose x or z differs from the last MoveStart position marks a running
			// jump. Only entries already received are seen, so a move arriving later does not
			// change the choice.
			for(int i = 0; i < _replay_data.Count; i++) {
				if(_replay_data[i].Type == DataType.Hero_JumpStop) {
					break;
				}
				if(_replay_data[i].Type == DataType.Hero_Move) {
					if(Mathf.Approximately(_moveStartPosition.x, _replay_data[i].Position.x) == false ||
					Mathf.Approximately(_moveStartPosition.z, _replay_data[i].Position.z) == false) {
						_owner.get().getMoveAgent().StartRemoteRunJumping();
						break;
					}
				}
			}
			_owner.get().setState(UnitState.Type.Jump, true, null);
			break;
			case DataType.Hero_JumpStop:
			_owner.get().getMoveAgent().finishedRemoteJump();
			_owner.get().setState(UnitState.Type.Idle, false, null);
			break;
			case DataType.Hero_ApproachStart:
			// The destination arrived in Direction.
			_approach_dest = data.Direction;
			_approach_last_pos = _owner.get().getPosition2D();
			// _approach is cleared before _clearSyncData so that the clear skips move_agent.stop()
			// and leaves the path just started by _setupApproach running; the flag is then set
			// again. When no path is found, the hero keeps its current state.
			if(_setupApproach())
			{
				_approach = false;
				_clearSyncData();
				_approach = true;
				_owner.get().setState(UnitState.Type.Approach, true, null);
			}
			else
			{
				_approach = false;
			}
			break;
			case DataType.Hero_ApproachConvertDash:
			{
				// Switches the running approach to dash speed and faces the destination on the
				// ground plane. ApproachStop or _clearSyncData later puts the speed back to the
				// owner's move speed.
				_owner.get().getCurrentState().message(UnitState.Message.Approach_ConvertDash);
				_owner.get().getMoveAgent().setSpeed(Config.DashSpeed);

				Vector3 direction = _approach_dest - _owner.get().getPosition2D();
				direction.y = 0;
				_owner.get().setDirection(direction.normalized, true);
			}
			break;
			case DataType.Hero_ApproachStop:
			_approach = false;
			_approach_dest = Vector3.zero;
			MoveAgent move_agent = _owner.get().getMoveAgent();
			move_agent.stop();
			move_agent.setSpeed(_owner.get().getMoveSpeed());
			_owner.get().setState(UnitState.Type.Idle, false, null);
			break;
			case DataType.Hero_SpecialMoveStart:
			// Cancels every other mode, dismounts a riding hero, finishes the current skill and
			// snaps to the packet pose before restarting the special move object, so a special
			// move already in progress starts over.
			_clearSyncData();
			_approach = false;
			_approach_dest = Vector3.zero;
			_owner.get().getMoveAgent().stop();
			if(_owner.get().GetRideMode() == UnitState.RideMode.On){
				PO.Logic.Ride.UnLoadRide(_owner.asUnit());
			}
			_special_move = true;
			_owner.get().finishSkill();
			_owner.get().setPosition(data.Position, false);
			_owner.get().setDirection(data.Direction, true);
			if(_special_move_object.isStarted() == true)
				_special_move_object.stop();
			_special_move_object.start();
			break;
			case DataType.Hero_SpecialMoveStop:
			_special_move = false;
			_owner.get().getMoveAgent().stop();
			if(_special_move_object.isStarted() == true)
				_special_move_object.stop();
			_owner.get().setState(UnitState.Type.Idle, false, new UnitStateData_Idle {NoBlend = true});
			break;
			case DataType.Hero_SpecialMoveStopAndMove:
			_special_move = false;
			_owner.get().getMoveAgent().stop();
			if(_special_move_object.isStarted() == true)
				_special_move_object.stop();
			// The entry is rewritten as a MoveStart at the hero's current position and queued as
			// the first interpolation point, so the following Move entries continue from where the
			// special move ended.
			data.Type = DataType.Hero_MoveStart;
			data.Position = _owner.get().getPosition();
			_move_sync_data.Add(data);
			_owner.get().setState(UnitState.Type.Move, false, new UnitStateData_Move {NoBlend = true});
			break;
			// The three research kinds clear movement, snap to the packet pose and enter Research
			// with a fixed animation name per kind; Finish snaps and idles without clearing.
			case DataType.Hero_Research_Normal:
			_clearSyncData();
			_owner.get().setPosition(data.Position, false);
			_owner.get().setDirection(data.Direction, true);
			_owner.get().setState(UnitState.Type.Research, true, new UnitStateData_Research {AnimationName = "SEARCH"});
			break;
			case DataType.Hero_Research_Destroy:
			_clearSyncData();
			_owner.get().setPosition(data.Position, false);
			_owner.get().setDirection(data.Direction, true);
			_owner.get().setState(UnitState.Type.Research, true, new UnitStateData_Research {AnimationName = "ATTACK1_1"});
			break;
			case DataType.Hero_Research_Mount:
			_clearSyncData();
			_owner.get().setPosition(data.Position, false);
			_owner.get().setDirection(data.Direction, true);
			_owner.get().setState(UnitState.Type.Research, true, new UnitStateData_Research {AnimationName = "MOUNT"});
			break;
			case DataType.Hero_Research_Finish:
			_owner.get().setPosition(data.Position, false);
			_owner.get().setDirection(data.Direction, true);
			_owner.get().setState(UnitState.Type.Idle, false, null);
			break;
			default:
			// Covers Hero_Move and any other move-category type without a case. When exactly one
			// entry is queued, its state is applied now, because the entry being added completes
			// the first pair and the loop in _advanceMoveSyncData applies only the states of later
			// heads.
			if (_move_sync_data.Count == 1) {
				_owner.get().setState(_move_sync_data[0].StateType, false, null);
			}
			_move_sync_data.Add(data);
			break;
			}
		}

		//! @brief Skill => Foreground.
		private void _pushForSkillSyncData(Data data)
		{
			switch(data.Type) {
			case DataType.Skill_Start:
			{
				// _startedSkill clears movement and begins the dash toward the sent position
				// before the skill runs.
				_startedSkill(data.Position, data.Direction);

				UnitRef target = Singleton<UnitManager>.Instance.getUnit(data.TargetUnitIdx);

				// The skill is cast with a zero position and the sent direction toward the unit
				// found by TargetUnitIdx, whatever the lookup returns.
				var send_position = Vector3.zero;

				CastingInfo info = CastingInfo.createForceTarget(_owner.asUnit(), target, send_position, data.Direction);
				PO.Skill.Executor.execute(_owner.asUnit(), info, data.SkillID, true, true, PO.Skill.Object.EffectProcessType.None, data.AniIndex);
				_owner.get().setDirection(data.Direction, true);
			}
			break;
			case DataType.Skill_Start_Stochastic:
			{
				_startedSkill(data.Position, data.Direction);

				var target = Singleton<UnitManager>.Instance.getUnit(data.TargetUnitIdx);
				// The stochastic skill runs only when its target unit exists. It is created
				// without casting, given the target's position, and then cast.
				if (Ref.check(target)) {
					CastingInfo info = CastingInfo.createForceTarget(_owner.asUnit(), target, Vector3.zero, data.Direction);
					PO.Skill.Object skill_obj = PO.Skill.Executor.execute_NonCast(_owner.asUnit(), info, data.SkillID, false, false, PO.Skill.Object.EffectProcessType.None, data.AniIndex);
					_owner.get().setDirection(data.Direction, true);
					skill_obj.SetStochasticSkillTargetPos(target);
					skill_obj.cast();
				}
			}
			break;
			case DataType.Skill_Finish:
			_finishSkill(data.SkillID);
			break;
			default:
			break;
			}
		}

		//! @name
		private void _clearSyncData()
		{
			// Puts the agent back to the owner's move speed, undoing a dash speed, and stops the
			// agent only if an approach was running. Every interpolation field and mode flag is
			// reset, so a caller that needs a mode afterward must set it again.
			var move_agent = _owner.get().getMoveAgent();
			move_agent.setSpeed(_owner.get().getMoveSpeed());

			if(_approach == true) move_agent.stop();

			_move_sync_data.Clear();

			_start = null;
			_end = null;
			_position = Vector3.zero;
			_direction = Vector3.zero;
			_elapsed = 0;
			_t = 0;
			_move_time = 0;

			_approach = false;
			_approach_dest = Vector3.zero;
			_special_move = false;
			_skill = false;
		}

		//! @name
		private bool _setupApproach()
		{
			MoveAgent move_agent = _owner.get().getMoveAgent();
			// Returns false and moves nothing when no path to _approach_dest is found; otherwise
			// the agent starts following the path.
			var path = move_agent.calculatePath(_approach_dest);
			if (path != null)
			{
				move_agent.moveFrom(path);
				return true;
			}
			return false;
		}

		//! @name
		private void _startedSkill(Vector3 position, Vector3 direction)
		{
			// Clearing first drops any pending moves and modes; the dash then starts from the
			// hero's present position toward the sent skill position.
			_clearSyncData();
			_owner.get().setDirection(direction, true);

			_skill = true;
			_skill_position = position;		//!< 목표하고자 하는 곳.
			_skill_start_position = _owner.get().getPosition();
			_skill_last_position = _skill_start_position;
		}

		//! @name
		private void _finishSkill(PParam3.PParamData_One._ID_Skill skillID)
		{
			// Looks up the skill by ID in the owner's skill list. Nothing happens when it is
			// absent, a normal attack, or not revocable, so those skills run to their own end.
			PO.Skill.Object skill_obj = _owner.get().GetSkillList().Find(x => x.getID() == skillID);

			//! 일반공격 스킬일 때만 예외처리, 캔슬이 가능하면 캔슬처리
			if(skill_obj == null ||
					skill_obj.isNormalAttackSkill() == true ||
					skill_obj.isRevocable() == false)
				return;

			skill_obj.forceFinish();
			skill_obj = null;
		}

		//! @name
		private float _calcMoveTime()
		{
			// The span uses sender timestamps, not arrival times. The dequeue times only guard the
			// result: if both entries left the queue in the same frame, or their Time values
			// match, the span is 0.01 s. _t then passes 1 almost at once, and the pair is skipped.
			float move_time = _end.Time - _start.Time;
			float dequeue_time = _end.DequeueTime - _start.DequeueTime;
			if(dequeue_time <= 0) {
				//! 0으로 나누는 것을 방지합니다.
				move_time = 0.01f;
			}
			if (move_time == 0) {
				move_time = 0.01f;
			}
			return move_time;
		}

		//! @name
		private const float ANGLE_PER_UNIT = 360.0f / 255.0f;
		/// <summary>
		/// Decodes a one-byte yaw as byte times 360/255, so 0 faces forward, 64 is about 90.4
		/// degrees, and 255 is a full turn back to forward.
		/// </summary>
		private Vector3 _convertData(byte direction)
		{
			float angle = ANGLE_PER_UNIT * (float)direction;
			return (Quaternion.Euler(0, angle, 0) * Vector3.forward);
		}
		private byte _convertData(Vector3 direction)
		{
			// Encodes a yaw about the vertical axis into one byte. A negative angle is shifted up
			// by 360: -90 becomes 270, and 270 / 1.4118 = 191.25 truncates to 191, which decodes
			// to about 269.6 degrees.
			float angle = Utility.rotationAngle(Vector3.forward, direction);
			float fixed_angle = angle;
			if(angle < 0) {
				fixed_angle = 360.0f + angle;
			}
			return (byte)(fixed_angle / ANGLE_PER_UNIT);
		}
		private Vector3 _convertData(float x, float z)
		{
			var p = new Vector3();
			p.x = x;
			// Height comes from the navigation surface at x, z, since packets carry no y.
			p.y = Utility.getHeightOnNavi(x, z);
			p.z = z;
			return p;
		}
		private Data _convertData_OPT_RECV(DataType data_type, params object[] args)
		{
			// Builds an entry from received data. Types whose packet lacks a position or facing
			// fill them from the owner's current pose, so those entries replay in place.
			Data D = new Data();
			D.Type = data_type;
			switch(data_type) {
			case DataType.Hero_Prepare:
			{
				var data = args[0] as global::Shared.SyncPrepare;
				D.Position = _convertData(data.X, data.Z);
				D.Direction = _convertData(data.Direction);
				D.StateType = UnitState.Type.Idle;
			}
			break;
			case DataType.Hero_MoveStart:
			{
				var data = args[0] as global::Shared.SyncMoveStart;
				D.Time = data.Time;
				D.Position = _convertData(data.X, data.Z);
				D.Direction = _owner.get().getDirection();
				D.StateType = UnitState.Type.Move;
			}
			break;
			case DataType.Hero_Move:
			{
				var data = args[0] as global::Shared.SyncMove;
				D.Time = data.Time;
				D.Position = _convertData(data.X, data.Z);
				D.Direction = _convertData(data.Direction);
				D.StateType = (UnitState.Type)(data.State);
			}
			break;
			case DataType.Hero_MoveStop:
			{
				var data = args[0] as global::Shared.SyncMoveStop;
				D.Time = data.Time;
				D.Position = _convertData(data.X, data.Z);
				D.Direction = _convertData(data.Direction);
				D.StateType = UnitState.Type.Idle;
			}
			break;
			case DataType.Hero_JumpStart:
			{
				var data = args[0] as global::Shared.SyncJumpStart;
				D.Time = data.Time;
				D.Position = _owner.get().getPosition();
				D.Direction = _owner.get().getDirection();
				D.StateType = UnitState.Type.Jump;
			}
			break;
			case DataType.Hero_JumpStop:
			{
				var data = args[0] as global::Shared.SyncJumpStop;
				D.Time = data.Time;
				D.Position = _owner.get().getPosition();
				D.Direction = _owner.get().getDirection();
				D.StateType = UnitState.Type.Idle;
			}
			break;
			case DataType.Hero_ApproachStart:
			{
				var data = args[0] as global::Shared.SyncApproachStart;
				D.Time = data.Time;
				D.Position = _owner.get().getPosition();
				D.Direction = _convertData(data.Dest_X, data.Dest_Z);
				D.StateType = UnitState.Type.Approach;
			}
			break;
			case DataType.Hero_ApproachConvertDash:
			{
				var data = args[0] as global::Shared.SyncApproachConvertDash;
				D.Time = data.Time;
				D.Position = _owner.get().getPosition();
				D.Direction = _owner.get().getDirection();
				D.StateType = UnitState.Type.Approach;
			}
			break;
			case DataType.Hero_ApproachStop:
			{
				var data = args[0] as global::Shared.SyncApproachStop;
				D.Time = data.TIme;
				D.Position = _owner.get().getPosition();
				D.Direction = _owner.get().getDirection();
				D.StateType = UnitState.Type.Idle;
			}
			break;
			case DataType.Hero_ChangedStance_BattleToNormal:
			{
				var data = args[0] as global::Shared.SyncChangedStance_BattleToNormal;
				D.Time = data.Time;
				D.Position = _owner.get().getPosition();
				D.Direction = _owner.get().getDirection();
				D.StateType = UnitState.Type.Idle;
			}
			break;
			case DataType.Hero_SpecialMoveStart:
			{
				var data = args[0] as global::Shared.SyncSpecialMoveStart;
				D.Time = data.Time;
				D.Position = _convertData(data.X, data.Z);
				D.Direction = _convertData(data.Direction);
				D.StateType = UnitState.Type.SpecialMove;
			}
			break;
			case DataType.Hero_SpecialMoveStop:
			{
				var data = args[0] as global::Shared.SyncSpecialMoveStop;
				D.Time = data.Time;
				D.Position = _owner.get().getPosition();
				D.Direction = _owner.get().getDirection();
				D.StateType = UnitState.Type.Idle;
			}
			break;
			case DataType.Hero_SpecialMoveStopAndMove:
			{
				var data = args[0] as global::Shared.SyncSpecialMoveStopAndMove;
				D.Time = data.Time;
				D.Position = _owner.get().getPosition();
				D.Direction = _owner.get().getDirection();
				D.StateType = UnitState.Type.Move;
			}
			break;
			case DataType.Hero_Research_Normal:
			{
				var data = args[0] as global::Shared.SyncInteractionResearch;
				D.Time = data.Time;
				D.Position = _convertData(data.X, data.Z);
				D.Direction = _convertData(data.Direction);
				D.StateType = UnitState.Type.Research;
				D.AnimationName = "SEARCH";
			}
			break;
			case DataType.Hero_Research_Destroy:
			{
				var data = args[0] as global::Shared.SyncInteractionDestroy;
				D.Time = data.Time;
				D.Position = _convertData(data.X, data.Z);
				D.Direction = _convertData(data.Direction);
				D.StateType = UnitState.Type.Research;
				D.AnimationName = "ATTACK1_1";
			}
			break;
			case DataType.Hero_Research_Mount:
			{
				var data = args[0] as global::Shared.SyncInteractionMount;
				D.Time = data.Time;
				D.Position = _convertData(data.X, data.Z);
				D.Direction = _convertData(data.Direction);
				D.StateType = UnitState.Type.Research;
				D.AnimationName = "MOUNT";
			}
			break;
			case DataType.Hero_Research_Finish:
			{
				var data = args[0] as global::Shared.SyncInteractionFinish;
				D.Time = data.Time;
				D.Position = _convertData(data.X, data.Z);
				D.Direction = _convertData(data.Direction);
				D.StateType = UnitState.Type.Idle;
			}
			break;
			case DataType.Skill_Start:
			// Skill_Start and Skill_Finish arrive as raw values rather than packet objects: time,
			// target, skill ID, animation index, position and direction for a start, and time and
			// skill ID for a finish.
			D.Type = DataType.Skill_Start;
			D.Time = (float)args[0];
			D.TargetUnitIdx = (int)args[1];
			D.SkillID = (PParam3.PParamData_One._ID_Skill)args[2];
			D.AniIndex = (int)args[3];
			D.Position = (Vector3)args[4];
			D.Direction = (Vector3)args[5];
			D.StateType = UnitState.Type.Skill;
			break;
			case DataType.Skill_Start_Full:
			{
				var data = args[0] as global::Shared.HeroSkillStartData_Full;
				// Every fixed-layout skill start variant is folded into Skill_Start. Variants
				// without AniIndex leave it at 0, and variants without a direction leave Direction
				// at Vector3.zero.
				D.Type = DataType.Skill_Start;
				D.Time = data.Time;
				D.TargetUnitIdx = data.TargetUnitIdx;
				D.SkillID = (PParam3.PParamData_One._ID_Skill)data.SkillPParamID;
				D.Position = _convertData(data.X, data.Z);
				D.AniIndex = data.AniIndex;
				D.Direction = _convertData(data.Direction);
				D.StateType = UnitState.Type.Skill;
			}
			break;
			case DataType.Skill_Start_AniIndex:
			{
				var data = args[0] as global::Shared.HeroSkillStartData_AniIndex;
				D.Type = DataType.Skill_Start;
				D.Time = data.Time;
				D.TargetUnitIdx = data.TargetUnitIdx;
				D.SkillID = (PParam3.PParamData_One._ID_Skill)data.SkillPParamID;
				D.Position = _convertData(data.X, data.Z);
				D.AniIndex = data.AniIndex;
				D.StateType = UnitState.Type.Skill;
			}
			break;
			case DataType.Skill_Start_Direction:
			{
				var data = args[0] as global::Shared.HeroSkillStartData_Direction;
				D.Type = DataType.Skill_Start;
				D.Time = data.Time;
				D.TargetUnitIdx = data.TargetUnitIdx;
				D.SkillID = (PParam3.PParamData_One._ID_Skill)data.SkillPParamID;
				D.Position = _convertData(data.X, data.Z);
				D.Direction = _convertData(data.Direction);
				D.StateType = UnitState.Type.Skill;
			}
			break;
			case DataType.Skill_Start_StackCnt:
			{
				var data = args[0] as global::Shared.HeroSkillStartData_StackCnt;
				D.Type = DataType.Skill_Start;
				D.Time = data.Time;
				D.TargetUnitIdx = data.TargetUnitIdx;
				D.SkillID = (PParam3.PParamData_One._ID_Skill)data.SkillPParamID;
				D.Position = _convertData(data.X, data.Z);
				D.StateType = UnitState.Type.Skill;
			}
			break;
			case DataType.Skill_Start_AniIndex_Direction:
			{
				var data = args[0] as global::Shared.HeroSkillStartData_AniIndex_Direction;
				D.Type = DataType.Skill_Start;
				D.Time = data.Time;
				D.TargetUnitIdx = data.TargetUnitIdx;
				D.SkillID = (PParam3.PParamData_One._ID_Skill)data.SkillPParamID;
				D.Position = _convertData(data.X, data.Z);
				D.AniIndex = data.AniIndex;
				D.Direction = _convertData(data.Direction);
				D.StateType = UnitState.Type.Skill;
			}
			break;
			case DataType.Skill_Start_AniIndex_StackCnt:
			{
				var data = args[0] as global::Shared.HeroSkillStartData_AniIndex_StackCnt;
				D.Type = DataType.Skill_Start;
				D.Time = data.Time;
				D.TargetUnitIdx = data.TargetUnitIdx;
				D.SkillID = (PParam3.PParamData_One._ID_Skill)data.SkillPParamID;
				D.Position = _convertData(data.X, data.Z);
				D.AniIndex = data.AniIndex;
				D.StateType = UnitState.Type.Skill;
			}
			break;
			case DataType.Skill_Start_Direction_StackCnt:
			{
				var data = args[0] as global::Shared.HeroSkillStartData_Direction_StackCnt;
				D.Type = DataType.Skill_Start;
				D.Time = data.Time;
				D.TargetUnitIdx = data.TargetUnitIdx;
				D.SkillID = (PParam3.PParamData_One._ID_Skill)data.SkillPParamID;
				D.Position = _convertData(data.X, data.Z);
				D.Direction = _convertData(data.Direction);
				D.StateType = UnitState.Type.Skill;
			}
			break;
			case DataType.Skill_Start_Simple:
			{
				var data = args[0] as global::Shared.HeroSkillStartData_Simple;
				D.Type = DataType.Skill_Start;
				D.Time = data.Time;
				D.TargetUnitIdx = data.TargetUnitIdx;
				D.SkillID = (PParam3.PParamData_One._ID_Skill)data.SkillPParamID;
				D.Position = _convertData(data.X, data.Z);
				D.StateType = UnitState.Type.Skill;
			}
			break;
			case DataType.Skill_Start_Stochastic:
			{
				var data = args[0] as global::Shared.StochasticSkill_Start;
				// Stochastic keeps its own type so that _pushForSkillSyncData sends it through the
				// non-cast path.
				D.Type = DataType.Skill_Start_Stochastic;
				D.Time = data.Time;
				D.SkillID = (PParam3.PParamData_One._ID_Skill)data.skill.PParamID;
				D.Position = _convertData(data.X, data.Z);
				D.StateType = UnitState.Type.Skill;
				D.TargetUnitIdx = data.TargetUnitIdx;
				D.StochasticSkill_NewTarget = data.skill;
				D.Direction = _convertData(data.Dir);
			}
			break;
			case DataType.Skill_Finish:
			D.Type = DataType.Skill_Finish;
			D.Time = (float)args[0];
			D.SkillID = (PParam3.PParamData_One._ID_Skill)args[1];
			D.StateType = UnitState.Type.Idle;
			break;
			default:
			break;
			}
			return D;
		}
		private Data _convertData(DataType data_type, params object[] args)
		{
			// Builds an entry from local positional arguments. Move types take time, position and
			// direction; MoveStart, Move and MoveStop also take a state at args[3].
			Data D = new Data();
			D.Type = data_type;
			D.Time = (float)args[0];//!< args[0]은 Time값으로 간주합니다.
			switch(data_type) {
			case DataType.Hero_Prepare:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Idle;
			break;
			case DataType.Hero_MoveStart:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = (UnitState.Type)args[3];
			break;
			case DataType.Hero_Move:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = (UnitState.Type)args[3];
			break;
			case DataType.Hero_MoveStop:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = (UnitState.Type)args[3];
			break;
			case DataType.Hero_JumpStart:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Jump;
			break;
			case DataType.Hero_JumpStop:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Idle;
			break;
			case DataType.Hero_ApproachStart:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Approach;
			break;
			case DataType.Hero_ApproachConvertDash:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Approach;
			break;
			case DataType.Hero_ApproachStop:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Idle;
			break;
			case DataType.Hero_ChangedStance_BattleToNormal:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Idle;
			break;
			case DataType.Hero_SpecialMoveStart:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.SpecialMove;
			break;
			case DataType.Hero_SpecialMoveStop:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Idle;
			break;
			case DataType.Hero_SpecialMoveStopAndMove:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Move;
			break;
			case DataType.Hero_Research_Normal:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Research;
			D.AnimationName = "SEARCH";
			break;
			case DataType.Hero_Research_Destroy:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Research;
			D.AnimationName = "ATTACK1_1";
			break;
			case DataType.Hero_Research_Mount:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Research;
			D.AnimationName = "MOUNT";
			break;
			case DataType.Hero_Research_Finish:
			D.Position = (Vector3)args[1];
			D.Direction = (Vector3)args[2];
			D.StateType = UnitState.Type.Idle;
			break;
			case DataType.Skill_Start:
			case DataType.Skill_Start_Full:
			case DataType.Skill_Start_AniIndex:
			case DataType.Skill_Start_Direction:
			case DataType.Skill_Start_StackCnt:
			case DataType.Skill_Start_AniIndex_Direction:
			case DataType.Skill_Start_AniIndex_StackCnt:
			case DataType.Skill_Start_Direction_StackCnt:
			case DataType.Skill_Start_Simple:
			// Every skill start variant shares one layout: time, target, skill ID, animation
			// index, position, direction. The type is kept as passed, so _sendSkillPacket can pick
			// the packet shape.
			D.TargetUnitIdx = (int)args[1];
			D.SkillID = (PParam3.PParamData_One._ID_Skill)args[2];
			D.AniIndex = (int)args[3];
			D.Position = (Vector3)args[4];
			D.Direction = (Vector3)args[5];
			D.StateType = UnitState.Type.Skill;
			break;
			case DataType.Skill_Start_Stochastic:
			// The stochastic layout differs: time, skill ID, position, direction, target,
			// stochastic skill.
			D.SkillID = (PParam3.PParamData_One._ID_Skill)args[1];
			D.Position = (Vector3)args[2];
			D.Direction = (Vector3)args[3];
			D.StateType = UnitState.Type.Skill;
			D.TargetUnitIdx = (int)args[4];
			D.StochasticSkill_NewTarget = (global::Shared.StochasticSkill)args[5];
			break;
			case DataType.Skill_Finish:
			// A finish takes only time and skill ID.
			D.SkillID = (PParam3.PParamData_One._ID_Skill)args[1];
			D.StateType = UnitState.Type.Idle;
			break;
			default:
			break;
			}
			return D;
		}

		//! @name
		enum DataCategory {
			None,
			HeroMove,
			HeroSkill,
			Monster,
			RaidBoss
		}
		private DataCategory _getDataCategory(DataType type)
		{
			// Bounds are exclusive: values 1 to 17 are hero moves, 301 to 311 hero skills, 101 to
			// 106 monsters, and only 201 is raid boss. Zero and every other value map to None.
			if((int)type > 0 && (int)type < 18) {
				return DataCategory.HeroMove;
			}

			if((int)type > 300 && (int)type < 312) {
				return DataCategory.HeroSkill;
			}

			if((int)type > 100 && (int)type < 107) {
				return DataCategory.Monster;
			}

			if((int)type > 200 && (int)type < 202) {
				return DataCategory.RaidBoss;
			}
			return DataCategory.None;
		}
	}
}
