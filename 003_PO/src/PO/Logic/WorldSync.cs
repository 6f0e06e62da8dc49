/*
 * Relays the main hero's movement, jump, approach, special-move, research and skill events to the
 * server through the hero's synchronizer, and applies server messages about remote heroes and
 * monsters to the local units. update is the per-frame driver: it sorts the hero's state with
 * _checkMoveSyncSendCondition, sends a Hero_Move at most once per
 * Network.Setting.MoveSyncInterval, and sends one stop when the hero comes to rest. The static
 * fields at the bottom hold the last sent position and direction, the time since the last move
 * packet, and a moving flag, and the send methods refresh them so each check compares against the
 * last packet. prepare has to run before the damage request methods, which call through the sender
 * it stores. The receive handlers drop messages about the main hero itself or about units that
 * cannot be found, and the monster handlers also ignore corpses and first switch the AI into the
 * high state the message implies.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using System.Collections.Generic;
using Shared;

using PParam3;
using static PParam3.PParamData_One;

using PO;
using PO.GameMode;
using PO.Network.Synchronizer;
using PO.UI;
using PO.Logic;





namespace PO.Logic
{
	using WingData = Shared.WingData;
	public static class WorldSync
	{
		/// <summary>
		/// Looks up the game sender once and keeps it in _game_sender, which the
		/// requestHeroSkillDamage and requestMonsterSkillDamage methods use.
		/// </summary>
		public static void prepare()
		{
			_game_sender = PO.Network.Interface.sender<PO.Network.IGameSender>();
		}




		



		// ===========================================================================

		public static void update(float elapsed_time)
		{
			HeroRef hero = null;
			if (World.Instance != null)
				hero = World.Instance.getMainHero();
			// Nothing is sent until a valid main hero exists; hero stays null when there is no
			// World.
			if(!Ref.check(hero) )
				return;
			if(!World.Instance.NowPlaying)		// Start()에서 실행하면 _game_sender.ID가 유효값 얻어져 있지 않기 때문에 호출시점을 여기로 서 옮겼다.
				return;


			UnitState.Type main_hero_state_type = hero.get().getStateType() ;
					
			// These four states send nothing from here and return before the interval is reset, so
			// time already gathered in _hero_move_sync_interval is kept for when the hero leaves
			// them.
			if ( main_hero_state_type == UnitState.Type.Abnormal  ||  main_hero_state_type == UnitState.Type.Corpse  ||  main_hero_state_type == UnitState.Type.SpecialMove  ||  main_hero_state_type==UnitState.Type.Flying )
				return;


			MoveSyncCheck condition = _checkMoveSyncSendCondition(hero);
			// Any result other than DoSync zeroes the timer, so the next movement waits a full
			// interval. A stop is sent only for SamePosition (which also covers Research) and only
			// once, because sendMoveStop clears _now_moving; Skill, SpecialMove and Flying send no
			// stop and leave the flag as it is.
			if (condition != MoveSyncCheck.DoSync) {
				_hero_move_sync_interval = 0;
				if (_now_moving  &&  condition == MoveSyncCheck.SamePosition)  {
					sendMoveStop();
				}
				return;
			}



			// Example: with an interval of 0.2 s and frames of 0.016 s, the 13th frame brings the
			// sum to 0.208 and a move is sent; sendMove then sets the sum back to 0 rather than
			// keeping the 0.008 remainder.
			_hero_move_sync_interval += elapsed_time;
			if (_hero_move_sync_interval >= Network.Setting.MoveSyncInterval) {
				_now_moving = true;
				sendMove();
			}
		}





		
		// ===========================================================================



		public static void ClearSyncData(UnitRef target)
		{
			// Clears the synchronizer of any unit, not only heroes; a dead reference or a unit
			// without a synchronizer is a no-op.
			if (!Ref.check(target))
				return;

			Network.Synchronizer.Object sync = target.get().getSynchronizer();
			if (sync != null)
				sync.clear();
		}


		

		// ---------------------------------------------------------------------------

		enum MoveSyncCheck
		{
			/// <summary>
			/// Only DoSync makes update count toward a Hero_Move; SamePosition may trigger a stop,
			/// and the remaining values make update do nothing.
			/// </summary>
			DoSync,
			SamePosition,
			Skill,
			SpecialMove,
			Flying,
		}


		/// <summary>
		/// The checks run in order: Move and Jump always sync, whatever the position; Skill,
		/// SpecialMove and Flying return their own values; Research counts as standing still. Any
		/// other state is compared with the last sent pose: the position must be unchanged and the
		/// facing within about 8 degrees (dot 0.99) to count as SamePosition. Example: an idle hero
		/// that turns 10 degrees in place gives a dot near 0.985, so the result is DoSync and a
		/// move is sent.
		/// </summary>
		static MoveSyncCheck _checkMoveSyncSendCondition(HeroRef main_hero)
		{
			
			if (main_hero.get().getStateType() == UnitState.Type.Move  ||  main_hero.get().getStateType() == UnitState.Type.Jump)
				return MoveSyncCheck.DoSync;
			
			if (main_hero.get().getStateType() == UnitState.Type.Skill)
				return MoveSyncCheck.Skill;

			if (main_hero.get().getStateType() == UnitState.Type.SpecialMove)
				return MoveSyncCheck.SpecialMove;
			
			if (main_hero.get().getStateType() == UnitState.Type.Flying)
				return MoveSyncCheck.Flying;
			
			if (main_hero.get().getStateType() == UnitState.Type.Research)
				return MoveSyncCheck.SamePosition;
			

			float dist = Vector3.Distance(main_hero.get().getPosition(), _hero_move_last_position);
			float dot = Mathf.Clamp( Vector3.Dot(main_hero.get().getDirection(), _hero_move_last_direction), -1, 1 );
			// float.Epsilon is the smallest positive float, so this tests for a practically
			// identical position rather than a small tolerance.
			if (dist <= float.Epsilon  &&  dot >= 0.99f)
				return MoveSyncCheck.SamePosition;


			return MoveSyncCheck.DoSync;
		}




		
		// ===========================================================================
		
		




		public static void appearRemoteHeroes(List<ZoneHeroData> hero_list)
		{
			int i;
			// cleanupDisappeared runs at most once per call, as soon as any incoming hero index is
			// still on the disappear list, and before any hero in the batch is spawned.
			for (i=0;  i < hero_list.Count;  ++i)
			{
				if (Singleton<UnitManager>.Instance.IsAlreadyExistDisappearList(hero_list[i].UnitIdx))
				{
					Singleton<UnitManager>.Instance.cleanupDisappeared();
					break;
				}
			}
			
			

			// Heroes reported in the Rest state are not spawned here, and the returned references
			// are discarded.
			for (i = 0;  i < hero_list.Count;  ++i)
			{
				if (hero_list[i].state!=(int)UnitAIState.Rest)
					appearRemoteHero(hero_list[i]);
			}

			return;
		}

		public static HeroRef appearRemoteHero(ZoneHeroData data)
		{
			// The relation is taken between the account's current faction and the hero's faction
			// group; only FRT_Enemy sets enemy, which picks the "Enemy" tag instead of
			// "RemoteHero" at spawn.
			bool enemy = Target.checkRelationExceptSameUnit( Singleton<PO.Account>.Instance.CurrentFactionType,  (FactionGroupType)data.FactionGroupType )  ==  FactionRelationType.FRT_Enemy;

			HeroRef hero = _appearRemoteHero( data,  enemy );
			if(Ref.check(hero) )
			{
				if ( hero.get().PParamID==1919 )
					hero.get().disableBaseDynamicBones();

				// Wing display, HP and buffs are applied only when the spawn succeeded; HP was
				// also set inside _appearRemoteHero, and each buff in buffList is added
				// separately.
				hero.get().SetDisplayWingID(data.DisplayWing);
				hero.get().setHP(data.HP);

				for (int i = 0; i < data.buffList.Count; i++)
				{
					Buff.Manager.AddBuff( hero.asUnit(), data.buffList[i] );
				}
			}
			return hero;
		}


		/// <summary>
		/// Needs a main hero to exist; a request to remove the main hero itself is logged and
		/// ignored.
		/// </summary>
		public static void disappearRemoteHero(int unit_idx)
		{
			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			if (unit_idx == main_hero.get().UnitIdx)
			{
				Logger.error("?? 왜 내 히어로가 disappear 되는가!? - {0}", unit_idx);
				return;
			}

			UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unit_idx);
			// A running skill is finished before the unit is removed; disappear is still called
			// when no unit is found for the index.
			if(Ref.check(unit) )
				unit.get().finishSkill();

			Singleton<UnitManager>.Instance.disappear(unit_idx);
		}






















		
		// ===================================================================================

		public static void sendPrepare()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			// Sends the current pose stamped with server time, then seeds the last pose so the
			// first comparison in _checkMoveSyncSendCondition starts from it; the sync timer is
			// not touched.
			main_hero.get().getSynchronizer().send(DataType.Hero_Prepare, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection() );

			_hero_move_last_position = main_hero.get().getPosition();
			_hero_move_last_direction = main_hero.get().getDirection();
		}

		
		public static void sendChangedStanceBattleToNormal()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			// Sends the pose only; none of the move sync fields change.
			main_hero.get().getSynchronizer().send(DataType.Hero_ChangedStance_BattleToNormal, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection() );
		}

		public static void sendMoveStart()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			// Unlike the jump and approach packets, move packets also carry the state type.
			main_hero.get().getSynchronizer().send(DataType.Hero_MoveStart, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection(), main_hero.get().getStateType());

			_hero_move_last_position = main_hero.get().getPosition();
			_hero_move_last_direction = main_hero.get().getDirection();
			// Resetting the timer makes the first periodic Hero_Move come a full interval after
			// the start. _now_moving is left as it was; update sets it only when it sends a
			// periodic move.
			_hero_move_sync_interval = 0;
		}


		public static void sendMove()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			// This is the packet update sends on each interval; it refreshes the last pose and
			// timer the same way as sendMoveStart.
			main_hero.get().getSynchronizer().send(DataType.Hero_Move, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection(), main_hero.get().getStateType() );

			_hero_move_last_position = main_hero.get().getPosition();
			_hero_move_last_direction = main_hero.get().getDirection();
			_hero_move_sync_interval = 0;
		}


		public static void sendMoveStop()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			main_hero.get().getSynchronizer().send(DataType.Hero_MoveStop, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection(), main_hero.get().getStateType() );

			_hero_move_last_position = main_hero.get().getPosition();
			_hero_move_last_direction = main_hero.get().getDirection();
			// Clearing the flag means update sends only one stop per stretch of movement; the
			// timer is not reset here because update already zeroed it before calling.
			_now_moving = false;
		}



		public static void sendJumpStart()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			// Jump start and stop send the pose only and change no sync fields; while the state is
			// Jump, _checkMoveSyncSendCondition still returns DoSync, so periodic moves go on
			// during the jump.
			main_hero.get().getSynchronizer().send(DataType.Hero_JumpStart, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection());
		}

		public static void sendJumpStop()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			main_hero.get().getSynchronizer().send(DataType.Hero_JumpStop, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection());
		}



		public static void sendApproachStart(Vector3 dest)
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			// The destination goes in the slot the other packets use for direction.
			main_hero.get().getSynchronizer().send(DataType.Hero_ApproachStart, Network.ServerTime.Now, main_hero.get().getPosition(), dest);
		}


		public static void sendApproachConvertDash()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			main_hero.get().getSynchronizer().send(DataType.Hero_ApproachConvertDash, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection());
		}



		public static void sendApproachStop(Vector3 current_position)
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			main_hero.get().getSynchronizer().send(DataType.Hero_ApproachStop, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection());
		}




		public static void sendSpecialMoveStart()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			// Two packets go out: the special-move pose, then a skill start for the current hero's
			// dodge skill with the hero as target and animation index 0. The second passes through
			// the extra checks in sendHeroSkillStart, so the first can be sent while the second is
			// not.
			main_hero.get().getSynchronizer().send(DataType.Hero_SpecialMoveStart, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection());

			sendHeroSkillStart(main_hero.asUnit(), Heroes.GetCurrentHeroDodgeSkillID(), 0, main_hero.get().getPosition(), main_hero.get().getDirection());
		}


		public static void sendSpecialMoveStop()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			main_hero.get().getSynchronizer().send(DataType.Hero_SpecialMoveStop, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection());
		}



		public static void sendSpecialMoveStopAndMove()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			main_hero.get().getSynchronizer().send(DataType.Hero_SpecialMoveStopAndMove, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection());

			// Reseeds the pose and timer like sendMoveStart, so the next periodic move is measured
			// from the point where the special move ended.
			_hero_move_last_position = main_hero.get().getPosition();
			_hero_move_last_direction = main_hero.get().getDirection();
			_hero_move_sync_interval = 0;
		}



		
		// ===========================================================================


		public static void receivedMoveSyncData(int unit_idx, DataType data_type, object sync_data)
		{
			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			// Messages about the main hero itself are ignored, as are units that are not heroes.
			if (unit_idx == main_hero.get().UnitIdx)
				return;

			
			UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unit_idx);
			if(!Ref.check(unit) )
				return;

			HeroRef hero = unit.asHero();
			if(Ref.check(hero) )
				hero.get().getSynchronizer().receive(data_type, sync_data);
		}












		
		// ===========================================================================


		public static void sendHeroSkillStart_Stochastic( _ID_Skill skill_id,  Vector3 pos, Vector3 dir, int targetUnitIdx, StochasticSkill skill )
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			// Calls Network.TimeKey.keep before the send, as sendHeroSkillStart does; this path
			// has no Infinity Tower check.
			Network.TimeKey.keep();
			main_hero.get().getSynchronizer().send(DataType.Skill_Start_Stochastic, Network.ServerTime.Now, skill_id, pos, dir, targetUnitIdx, skill);
		}

		
		
		public static void sendHeroSkillStart(UnitRef target_unit, _ID_Skill skill_id, int ani_index, Vector3 position, Vector3 direction)
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;
			
			// A missing or invalid target is sent as index 0.
			int target_unit_idx = 0;
			if(Ref.check(target_unit) )
				target_unit_idx = target_unit.get().UnitIdx;

			
			if (World.Instance.CurrentInifinityTower()) // 무한의 탑에서 서버로 패킷 보내는 거 막기.
				return;


			Network.TimeKey.keep();

			Network.Synchronizer.Object sync = main_hero.get().getSynchronizer();
			// The packet type follows the two inputs: ani_index above 0 with a nonzero direction
			// gives Skill_Start_AniIndex_Direction, with a zero direction Skill_Start_AniIndex;
			// ani_index 0 or less gives Skill_Start_Direction or, for a zero direction,
			// Skill_Start_Simple. Equals is an exact comparison, so only a direction of exactly
			// (0,0,0) counts as zero. Every type is sent with the same full argument list.
			DataType data_type = DataType.Skill_Start_Simple;
			if (ani_index > 0)
			{
				if (!direction.Equals(Vector3.zero))
					data_type = DataType.Skill_Start_AniIndex_Direction;
				else
					data_type = DataType.Skill_Start_AniIndex;
			}
			else
			{
				if (!direction.Equals(Vector3.zero))
					data_type = DataType.Skill_Start_Direction;
			}

			if (World.Instance == null)
			{
				Logger.error("sendHeroSkillStart - World.Instance = null이다.");
				return;
			}
			if (World.Instance.getSkillPropertyContainer(default(_ID_Hero)) == null)
			{
				Logger.error("sendHeroSkillStart - World.Instance.getSkillPropertyContainer() = null이다.");
				return;
			}

			sync.send(data_type, Network.ServerTime.Now, target_unit_idx, skill_id, ani_index, position, direction);
		}

		

		public static void sendHeroSkillFinish(_ID_Skill skill_id)
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			// Sends only the skill ID with server time; the pose is not included.
			main_hero.get().getSynchronizer().send(DataType.Skill_Finish, Network.ServerTime.Now, skill_id);
		}
		











		
		
		/// <summary>
		/// Invalid references in target_list are skipped, so a list that holds only dead references
		/// still sends an empty index list; only an empty input list stops the send. skill_id is
		/// not part of the packet, which carries the StochasticSkill object, target position and
		/// indices.
		/// </summary>
		public static void requestHeroSkillDamage(UnitRef caster, _ID_Skill skill_id, List<UnitRef> target_list, Vector3 target_pos, StochasticSkill stochasticSkill)
		{			
			if (!World.Instance.NowPlaying)
				return;

			if(!Ref.check(caster) )
				return;

			if (target_list.Count == 0)
				return;
			

			

			List<int> target_unit_idx_list = new List<int>();
			for (int i = 0;  i < target_list.Count;  ++i)
			{
				if(Ref.check(target_list[i]) )
					target_unit_idx_list.Add(target_list[i].get().UnitIdx);
			}

			_game_sender.Sync_StochasticSkillAttackList(stochasticSkill, target_pos, target_unit_idx_list);
		}
		
		
		public static void requestHeroSkillDamage(int attack_id, UnitRef caster, _ID_Skill skill_id, _ID_SkillEffect effect_id, _ID_SkillEffect sub_effect_id, bool is_first_skill_effect, List<UnitRef> target_list, Vector3 target_pos)
		{			
			if (!World.Instance.NowPlaying)
				return;

			if(!Ref.check(caster) )
				return;

			if (target_list.Count == 0)
				return;
			

			// A single-player dungeon played with a server uses the _Single packet, which adds
			// each hit target's position in a list parallel to the index list, filled in the same
			// order. Any other mode sends indices only. In both, the caster is read as a hero for
			// its HeroIdx.
			if (World.Instance.getGameMode().Type == GameMode.Type.Dungeon_Single && !Main.PlayWithoutServer)
			{
				List<int> target_unit_idx_list = new List<int>();
				List<Vector3> hit_target_unit_pos_list = new List<Vector3>();
				for (int i = 0;  i < target_list.Count;  ++i)
				{
					if( Ref.check(target_list[i]) )
					{
						target_unit_idx_list.Add(target_list[i].get().UnitIdx);
						hit_target_unit_pos_list.Add(target_list[i].get().getPosition());
					}
				}

				_game_sender.Sync_HeroSkillAttackList_Single(caster.asHero().get().HeroIdx, attack_id, (int)skill_id, (int)effect_id, (int)sub_effect_id, is_first_skill_effect, target_unit_idx_list, target_pos, hit_target_unit_pos_list);
				
				return;
			}
			
			
			List<int> unitIdxListTemp = new List<int>();
			
			for (int i = 0;  i < target_list.Count;  ++i)
			{
				if(Ref.check(target_list[i]) )
					unitIdxListTemp.Add(target_list[i].get().UnitIdx);
			}

			_game_sender.Sync_HeroSkillAttackList(caster.asHero().get().HeroIdx, attack_id, (int)skill_id, (int)effect_id, (int)sub_effect_id, is_first_skill_effect, unitIdxListTemp, target_pos);
		}
		

		
		/// <summary>
		/// Sends no target list: the packet names one unit, the monster's main target or, without
		/// one, the account's current unit, along with the caster's position and direction.
		/// </summary>
		public static void requestMonsterSkillDamage(int attack_id, UnitRef caster, _ID_Skill skill_id, _ID_SkillEffect effect_id, _ID_SkillEffect subEffect_id, bool is_first_skill_effect, Vector3 target_position)
		{			
			if (!World.Instance.NowPlaying)
				return;

			if(!Ref.check(caster) )
				return;

			
			UnitRef target = caster.get().getMainTargetUnit();

			int UnitIdx_TargetPos = 0;
			if(Ref.check(target) )
				UnitIdx_TargetPos = target.get().UnitIdx;
			else
				UnitIdx_TargetPos = Singleton<PO.Account>.Instance.CurrentUnitIdx;


			_game_sender.Sync_MobSkillAttackList_Single(UnitIdx_TargetPos, caster.get().UnitIdx, (int)skill_id, (int)effect_id, (int)subEffect_id, is_first_skill_effect, target_position, caster.get().getPosition(), caster.get().getDirection());
		}









		
		
		
		// ===========================================================================

		
		public static void receivedHeroSkillStartData(int unit_idx, DataType data_type, object sync_data)
		{
			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			if (unit_idx == main_hero.get().UnitIdx)
				return;
			

			UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unit_idx);
			if(!Ref.check(unit) )
				return;

			
			// Only the SpecialMove_Teleport hide is waited out: the same call is replayed with the
			// captured arguments once the unit becomes visible. A unit hidden for any other reason
			// has the message dropped.
			if (!unit.get().IsShow())  // 안 보이는 상태에서 스킬 땡겨 오면 타겟 정보를 갱신 할 수 없기에 신밤 하이드 처리 기다렸다가 다시 처리하기.
			{
				if (unit.get().HasUnitVisibleKey(UnitVisibleKey.SpecialMove_Teleport))
				{
					unit.get().AddVisibleCallback(() => receivedHeroSkillStartData(unit_idx, data_type, sync_data));
				}

				return;
			}

			HeroRef hero = unit.asHero();
			if(Ref.check(hero) )
				hero.get().getSynchronizer().receive(data_type, sync_data);
		}









		
		// ===========================================================================
		
		public static void receivedHeroSkillCoolTime(long hero_idx, int skill_pparamID, int used_stack_cnt, int max_stack_cnt, int remainTimeMS)
		{
			// remainTimeMS is converted to seconds for the property. When no property exists for
			// the ID, the skill is handled as an item skill at the end of the method.
			Skill.PropertyContainer skillPropertyContainer = World.Instance.getSkillPropertyContainer(default(_ID_Hero));
			Skill.Property skillProperty = skillPropertyContainer.getProperty((_ID_Skill)skill_pparamID);
			
			if ( skillProperty != null )
			{
				skillProperty.setRemainCooltime(remainTimeMS / 1000.0f);

				bool isSkillAttackType = skillProperty.getRawSkillData().AttackType != (int)_ID_AttackType.AT_SkillPerform;
				bool isRemainCooltime = remainTimeMS > 0;

				bool bIsLessMaxCount = used_stack_cnt < max_stack_cnt;

				// The server lock applies only to skills whose AttackType is not AT_SkillPerform
				// and that still have cooldown left. Stacked skills (max above 1) are locked only
				// once every stack is used: with max 3 and remaining 5000 ms, used 3 locks and
				// used 2 does not. A skill with max 1 is locked whenever time remains.
				if (1 < max_stack_cnt)
					skillProperty.IsServerLock = isSkillAttackType && isRemainCooltime && !bIsLessMaxCount;
				else
					skillProperty.IsServerLock = isSkillAttackType && isRemainCooltime;

				// The dodge skill updates the special-move stack on the main controller; any other
				// skill updates its quick slot on the battle controller and then reports the
				// cooldown start to Combat.
				if (skill_pparamID == (int)Heroes.GetCurrentHeroDodgeSkillID())
				{
					WigMainController invoker = World.Instance.getMainUI().WigMainController;
					if ( invoker != null )
					{
						invoker.setSpecialMoveMaxStack(max_stack_cnt);
						invoker.setSpecialMoveStack(used_stack_cnt, remainTimeMS * 10);
					}
				}
				else
				{
					Skill.PropertyContainer quickslotPropertyContainer = World.Instance.getSkillPropertyContainer(default(_ID_Hero));
					QuickslotID quick_id = QuickslotID.None;
					if (quickslotPropertyContainer != null)
						quick_id = quickslotPropertyContainer.getQuickslotID((_ID_Skill)skill_pparamID);

					WigBattleController wigBattleInvoker = World.Instance.getMainUI().WigBattleController;
					
					if ( wigBattleInvoker != null )
					{
						wigBattleInvoker.SetHideCoolTime( quick_id, true );
						wigBattleInvoker.SetMaxStack( quick_id, skillProperty, max_stack_cnt );
						wigBattleInvoker.SetStack( quick_id, skillProperty, used_stack_cnt, remainTimeMS * 10 );
						
						// The stack cooldown timer on the quick slot is started only for skills
						// with more than one stack.
						if (1 < max_stack_cnt)
							wigBattleInvoker.Start_StackSkill_Cooltime( quick_id, skillProperty );
					}

					Combat.startedSkillCooltime( (_ID_Hero)skillProperty.getRawSkillData().OwnerHero, (_ID_Skill)skill_pparamID );
				}
				
				return;
			}
			

			
			// 아이템 스킬인 경우 이쪽으로 빠진다.
			Combat.startedItemSkillCooltime( (_ID_Skill)skill_pparamID, remainTimeMS );
		}

		public static void Receive_HeroSkillStart_Failed( int skillID, FAILED_Skill result )
		{
			// Uses Unity's object truth test, so a destroyed World also counts as absent.
			if (!World.Instance)
				return;

			Skill.PropertyContainer skillPropertyContainer = World.Instance.getSkillPropertyContainer(default(_ID_Hero));
			if ( skillPropertyContainer != null )
			{
				HeroRef main_hero = World.Instance.getMainHero();
				if(!Ref.check(main_hero) )
					return;

				Skill.Property skillProperty = skillPropertyContainer.getProperty(skillID);
				if ( skillProperty != null )
				{
					int ms = 0;
					// Rebuilds a local cooldown reduced by the hero's skill cooldown stat: ms =
					// (Cooltime - Cooltime * reduce) * 1000, so a 10 s cooldown with reduce 0.2
					// gives 8000 ms. A cooldown of 0 leaves ms at 0, which the next call treats as
					// no time remaining.
					if (0 < skillProperty.Cooltime)
					{
						float reduce = (float)main_hero.get().getStat().getStat(_ID_StatInfo.STAT_SkillCoolDown) * (SharedConstants.CORRECTION_STAT_SKILLCOOLDOWN * Constants.DIVIDE_VALUE_THOUSAND) / Constants.DIVIDE_VALUE_INT;
						ms = (int)((skillProperty.Cooltime - skillProperty.Cooltime * reduce)* 1000.0f);
					}
					// The cooldown is replayed through receivedHeroSkillCoolTime with
					// RemainStackCount as the used count; IsServerLock is cleared after that call,
					// so the lock it may have set does not stay.
					receivedHeroSkillCoolTime( main_hero.get().HeroIdx, skillID, skillProperty.RemainStackCount, skillProperty.MaxStackCount, ms );
					skillProperty.IsServerLock = false;
				}
			}
		}










		
		
		public static void receivedHeroSkillFinish(int unit_idx, HeroSkillFinishData finish_data)
		{
			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			if (unit_idx == main_hero.get().UnitIdx)
				return;
			

			UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unit_idx);
			if(!Ref.check(unit) )
				return;

			HeroRef hero = unit.asHero();
			if(Ref.check(hero) )
			{
				// The incoming skill PParam ID is mapped through the skill data to its ID, and the
				// packet's own Time is passed on instead of the current server time.
				var skillData = PParam.Instance.GetData_Skill(finish_data.SkillPParamID);
				hero.get().getSynchronizer().receive(DataType.Skill_Finish, finish_data.Time, (_ID_Skill)skillData.ID );
			}
		}










		
		
		// ===========================================================================
		
		/// 탐색 동작 종류
		public static void Send_HeroResearch( DataType data_type )
		{
			// The type is checked before the play state, so an unsupported type is logged even
			// when no game is running. Only the normal, destroy and mount research types are
			// accepted.
			if (data_type != DataType.Hero_Research_Normal && data_type != DataType.Hero_Research_Destroy && data_type != DataType.Hero_Research_Mount)
			{
				Logger.error("정의되지 않은 탐색 타입을 싱크로 보내려고 한다, {0}", data_type);
				return;
			}
			
			
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			main_hero.get().getSynchronizer().send( data_type, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection() );
		}

		/// 탐색 중지
		public static void Send_HeroResearchFinish()
		{
			if (!World.Instance.NowPlaying)
				return;

			HeroRef main_hero = World.Instance.getMainHero();
			if(!Ref.check(main_hero) )
				return;

			// While the hero is in the Research state, update treats it as standing still and
			// sends a move stop if it was moving.
			main_hero.get().getSynchronizer().send( DataType.Hero_Research_Finish, Network.ServerTime.Now, main_hero.get().getPosition(), main_hero.get().getDirection() );
		}






		// ===========================================================================
		
		static HeroRef _appearRemoteHero(ZoneHeroData hero_data, bool enemy)
		{
			// A unit that already exists is skipped only when the data says Rest; an existing unit
			// in any other state goes on to a new spawn.
			if (Ref.check(Singleton<UnitManager>.Instance.getUnit(hero_data.UnitIdx))  &&  hero_data.state==(int)UnitAIState.Rest)
				return HeroRef.Null;
			

			// Builds a NavMesh area mask: both alliance types can walk "Walkable" plus their own
			// area, and any other alliance value takes the last branch.
			int walkable_mask = -1;
			if (hero_data.AllianceType == (int)AllianceType.Arkand)
				walkable_mask = 1 << NavMesh.GetAreaFromName("Walkable") | 1 << NavMesh.GetAreaFromName("Aegis");
			else if (hero_data.AllianceType == (int)AllianceType.Belzabue)
				walkable_mask = 1 << NavMesh.GetAreaFromName("Walkable") | 1 << NavMesh.GetAreaFromName("Bident");
			else
				walkable_mask = 1 << LayerMask.GetMask("Walkable");

			FairyData equipped_fairy_data = null;
			// A fairy record is built only when an ID is present in First; Second carries the
			// grade, and the index, energy and enchant level are fixed values.
			if (hero_data.EquippedFairy.First != 0)
			{
				equipped_fairy_data = new FairyData();
				equipped_fairy_data.FairyIdx = 0;
				equipped_fairy_data.PParamID = hero_data.EquippedFairy.First;
				equipped_fairy_data.IsEquipped = true;
				equipped_fairy_data.energy = 0;
				equipped_fairy_data.EnchantLevel = 1;
				equipped_fairy_data.grade = hero_data.EquippedFairy.Second;
			}

			WingData WingInfo = null;
			// A wing record is built only for a nonzero wing ID and holds only that ID.
			if (hero_data.EquippedWing != 0)
			{
				WingInfo = new WingData();
				WingInfo.PParamID = hero_data.EquippedWing;
			}

			// Position comes from the X and Z pair and direction from the byte angle. Remote
			// heroes spawn with low collide priority and no obstacle avoidance.
			HeroRef new_born = World.Instance.SpawnRemoteHero(
								hero_data,
								Utility.ConvertPos_XZToVector(hero_data.PosX, hero_data.PosZ),
								Utility.ConvertDir_ByteToVector(hero_data.Angle),
								enemy ? "Enemy" : "RemoteHero",
								walkable_mask,
								(AllianceType)hero_data.AllianceType,
								MoveAgent.CollidePriority.Low,
								ObstacleAvoidanceType.NoObstacleAvoidance,
			                    WingInfo,
			                    (_ID_WingInfo)hero_data.DisplayWing,
								hero_data.LoadRide,
								hero_data.DisplayRide,
								equipped_fairy_data,
								true,
								World.Instance.heroLoadCompleted);


			// A failed spawn is logged with index and name and returns null.
			if(!Ref.check(new_born) )
			{
				Logger.error("히어로 유닛 생성 실패, UnitIdx:{0}/{1}", hero_data.UnitIdx, hero_data.Name);
				return null;
			}




			// The shape data becomes a DNA description, and the callback passed with it equips
			// only items in the head subcategory, and only when the helmet is set to show.
			new_born.get().ReservedDNADescription( CustomizingDNAValueConverter.HeroShapeDataToDescription(hero_data.HeroShapeData), () =>
			{
				if(hero_data.HeroVisibleData.ShowHelmet == 1)
				{
					for (int i = 0; i < hero_data.EquippedItems.Count; i++)
					{
						if (PParam.Instance.GetData_Item(hero_data.EquippedItems[i]).SubCategory == (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_Head)
							ItemHelper.equipItem(new_born, (_ID_Item)hero_data.EquippedItems[i], false, null);
					}
				}
			});

			// Each time a buff becomes active, the target debuff check in ActiveSkill runs for
			// this hero.
			new_born.get().getBuffManager().SetBuffActiveCallback( () => ActiveSkill.TargetDebuff(new_born.asUnit()));



			// --------------------------------------
			//  Create unit labels
			RefreshUI.CreateUnitlabel(
				new_born.asUnit(),
				hero_data.SelectedTitlePParamID,
				hero_data.AllianceClassesPParamID,
				hero_data.GuildSimpleData
			);

			// 구성원 강제 이펙트 없으면 넣어주기
            if (World.Instance != null)
            {
                Data_Map cMap = PParam.Instance.GetData_Map(World.Instance.CurrentMapResourceID);
                // The alliance effect is applied only on maps whose data enables it.
                if (cMap != null && cMap.EnableAllianceFX == 1)
                    Alliance.SetAllianceFX(new_born, hero_data.AllianceClassesPParamID);
            }
            

			// ---------------

			if (hero_data.LoadRide != 0) new_born.get().getDescription().rideID = hero_data.LoadRide;

			// A hero that arrives as a corpse is made a corpse flagged as already dead, and its
			// label is hidden when one exists.
			if (hero_data.state == (int)UnitAIState.Corpse)
			{
				new_born.get().makeCorpse( new UnitStateData_Corpse(){IsAreadyDead=true} );
				UnitLabel label = Singleton<PO.UI.Manager>.Instance.UnitLabelManager.GetLabel(new_born.get().GetUnitTagIdx());
				if (label != null) label.HideLabel();
			}

			new_born.get().setHP(hero_data.HP);

			// HP is set after the corpse step, and the game mode, when present, is told of the new
			// unit last.
			GameMode.Base game_mode = World.Instance.getGameMode();
			if (game_mode != null)
				game_mode.unitAppear(new_born.asUnit());

			return new_born;
		}
		
		
		
		
		public static MonsterRef spawnedMonster(MonsterSpawnData spawn_data, bool from_internal)
		{
			Data_Monster mon_param = PParam.Instance.GetData_Monster(spawn_data.PParamID);
			
			Vector3 pos = spawn_data.Position;
			// The height sent by the server is replaced with the navigation mesh height at the
			// same X and Z.
			pos.y = Utility.getHeightOnNavi(pos.x, pos.z);

			// from_internal is passed to spawn inverted.
			MonsterRef monster = Singleton<MonsterManager>.Instance.spawn((_ID_Monster)mon_param.ID, spawn_data.UnitIdx, pos, spawn_data.Direction, !from_internal, (FactionGroupType)spawn_data.FactionGroupType );
			if(!Ref.check(monster) )
				return MonsterRef.Null;


			// The spawn state is pushed through the same Monster_StateChanged path as later state
			// updates, with a height value of 0.
			monster.get().getSynchronizer().receive(DataType.Monster_StateChanged, (int)spawn_data.State, 0f);
			
			return monster;
		}
		

		public static void PlayRespawnFX(MonsterRef monster)
		{
			// Effects play only for visible monsters that are not corpses.
			if ( monster.get().IsShow()  &&  !monster.get().isCorpse() )
			{
				int monPpID = monster.get().PParamID;
				Data_Monster monParam = PParam.Instance.GetData_Monster(monPpID);

				String spawnFXID = string.Empty;

				switch ( (_ID_SizeType)monParam.SizeType )
				{
					// 나중에 로컬라이징 처리가 필요할 경우 pp변경해야 한다.
	                case _ID_SizeType.ST_Small: spawnFXID = "FX_Mon_Common_Small"; break;
					case _ID_SizeType.ST_Normal: spawnFXID = "FX_Mon_Common_Normal"; break;
					case _ID_SizeType.ST_Big: spawnFXID = "FX_Mon_Common_Big"; break;
					case _ID_SizeType.ST_Boss: spawnFXID = string.Empty; break;
				}


				// An effect starts only when the size type produced an effect ID; Boss and any
				// unlisted size produce none. The effect is placed at the monster's center.
				if (  (spawnFXID != string.Empty ||  (_ID_SizeType)monParam.SizeType == _ID_SizeType.ST_Boss ) )
				{
					if (spawnFXID != string.Empty)
					{
						Vector3 fxPos = monster.get().getCenter();
						FXHelper.startFX(spawnFXID, fxPos);
					}
				}

			}
		}

		public static void receivedMonsterStateChanged(int monster_unit_idx, int state)
		{
			// Corpse monsters are ignored before the int state is cast and passed on.
			MonsterRef monster = Singleton<UnitManager>.Instance.getUnit(monster_unit_idx).asMonster();
			if(!Ref.check(monster) )
				return;
			if (monster.get().isCorpse())
				return;

			receivedMonsterStateChanged(monster, (UnitAIState)state);
		}
		
		public static void receivedMonsterStateChanged(MonsterRef monster, Shared.UnitAIState state)
		{
			UnitAIState proc_state = state;
			// A Corpse state is never forwarded to the synchronizer; every other state is pushed
			// with a height value of 0.
			if (proc_state != UnitAIState.Corpse)
			{
				Network.Synchronizer.Object sync = monster.get().getSynchronizer();

				float heigth_check = 0;

				sync.receive(DataType.Monster_StateChanged, proc_state, heigth_check );
			}
		}
		
		
		public static void receivedMonsterPatrolData(UnitMoveSyncData move_sync_data)
		{
			MonsterRef monster = Singleton<UnitManager>.Instance.getUnit(move_sync_data.UnitIdx).asMonster();
			if(!Ref.check(monster) )
				return;
			if (monster.get().isCorpse())
				return;

			// Both patrol points have their height replaced with the navigation mesh height.
			Vector3 last_pt_check = move_sync_data.LastPosition;
			float h = Utility.getHeightOnNavi(last_pt_check.x, last_pt_check.z);
			last_pt_check.y = h;


			Vector3 dest_pt_check = move_sync_data.Position;
			h = Utility.getHeightOnNavi(dest_pt_check.x, dest_pt_check.z);
			dest_pt_check.y = h;


			// The AI is put into Patrol first, so the patrol points that follow arrive in that
			// state.
			if (monster.get().getAI().currentStateType() != AI.HighState.Type.Patrol)
			{
				receivedMonsterStateChanged(monster, UnitAIState.Patrol);
			}


			monster.get().getSynchronizer().receive(DataType.Monster_PatrolPointChanged, last_pt_check, dest_pt_check, move_sync_data.TimeMS);
		}


		public static void receivedMonsterTargetChanged(int monster_unit_idx, int target_unit_idx)
		{
			MonsterRef monster = Singleton<UnitManager>.Instance.getUnit(monster_unit_idx).asMonster();
			if(!Ref.check(monster) )
				return;
			if (monster.get().isCorpse())
				return;

			UnitRef target_unit = Singleton<UnitManager>.Instance.getUnit(target_unit_idx);

			// If the target unit cannot be found, the whole message is dropped, including the
			// switch to Engage.
			if(!Ref.check(target_unit) )
				return;


			AI.Object ai = monster.get().getAI();
			if (ai.currentStateType() != AI.HighState.Type.Engage)
			{
				receivedMonsterStateChanged(monster, UnitAIState.Engage);
			}


			monster.get().getSynchronizer().receive(DataType.Monster_TargetChanged, target_unit);
		}


		public static void receivedMonsterEscapePosition(int monster_unit_idx, Vector3 position, int time_ms)
		{
			MonsterRef monster = Singleton<UnitManager>.Instance.getUnit(monster_unit_idx).asMonster();
			if(!Ref.check(monster) )
				return;
			if (monster.get().isCorpse())
				return;


			if (monster.get().getAI().currentStateType() != AI.HighState.Type.Escape)
			{
				receivedMonsterStateChanged(monster, UnitAIState.Escape);
			}


			// The AI is switched to Escape before the point is sent, and the point's height is
			// taken from the navigation mesh.
			position.y = Utility.getHeightOnNavi(position.x, position.z);
			monster.get().getSynchronizer().receive(DataType.Monster_EscapePoint, position, time_ms);
		}


		public static void receivedMonsterEngagePosition(MonsterEngagePositionData position_data)
		{
			MonsterRef monster = Singleton<UnitManager>.Instance.getUnit(position_data.MonsterUnitIdx).asMonster();
			if(!Ref.check(monster) )
				return;
			if (monster.get().isCorpse())
				return;


			AI.Object ai = monster.get().getAI();
			// The engage position follows the same steps: switch to Engage when needed, snap the
			// height, then pass the position on with its time.
			if (ai.currentStateType() != AI.HighState.Type.Engage)
			{
				receivedMonsterStateChanged(monster, UnitAIState.Engage);
			}



			Vector3 position = position_data.Position;
			position.y = Utility.getHeightOnNavi(position.x, position.z);

			monster.get().getSynchronizer().receive(DataType.Monster_EngagePosition, position, position_data.TimeMS);
		}


		public static void receivedMonsterSkillStart(MonsterEngageAttackData skill_start_data)
		{
			MonsterRef monster = Singleton<UnitManager>.Instance.getUnit(skill_start_data.MonsterUnitIdx).asMonster();
			if(!Ref.check(monster) )
				return;
			if (monster.get().isCorpse())
				return;




			AI.Object ai = monster.get().getAI();
			if (ai.currentStateType() != AI.HighState.Type.Engage)
			{
				receivedMonsterStateChanged(monster, UnitAIState.Engage);
			}



			Vector3 position = skill_start_data.Position;
			position.y = Utility.getHeightOnNavi(position.x, position.z);

			// After this receive, getCurrentSkill is expected to return the skill just started,
			// which the list updates below use.
			monster.get().getSynchronizer().receive(DataType.Monster_EngageSkillStart, skill_start_data.SkillPParamID, position, skill_start_data.Direction);


			Skill.Object skill = monster.get().getCurrentSkill();
			if (skill != null  &&  skill_start_data.SkillPosLists.Count > 0)
			{
				// When the first effect's scope is AS_XAxisArea, the monster is placed at the
				// skill position before the position list is applied. The position and target
				// lists are each applied only when they are not empty.
				if (skill.Property.getRawSkillData(skill.Property.getRawSkillData().Effect_1_1).ApplyScope == (int)_ID_ApplyScope.AS_XAxisArea)
				{
					monster.get().setPosition(position);
				}

				skill.receivedSyncData(Skill.SyncDataType.ActionPositionList, skill_start_data.SkillPosLists);
			}

			if ( skill != null && skill_start_data.TargetUnitIdxLists.Count > 0 )
			{
				skill.receivedSyncData( Skill.SyncDataType.ActionTargetUnitList, skill_start_data.TargetUnitIdxLists );
			}
		}


		public static void receivedMonsterSkillUpdatePositions(MonsterEngageAttackData_UpdatePositions update_data)
		{
			MonsterRef monster = Singleton<UnitManager>.Instance.getUnit(update_data.MonsterUnitIdx).asMonster();
			if(!Ref.check(monster) )
				return;
			if (monster.get().isCorpse())
				return;



			Skill.Object skill = monster.get().getCurrentSkill();
			// Updates apply only while the current skill has the same ID as the message, so
			// updates for another skill are dropped.
			if (skill != null  &&  update_data.SkillPosLists.Count > 0  &&  (int)skill.getID()==update_data.SkillPParamID)
			{
				skill.receivedSyncData(Skill.SyncDataType.ActionPositionList, update_data.SkillPosLists);
			}	

		}


		public static void receivedMonsterSkillUpdateTargets(MonsterEngageAttackData_UpdateTargets update_data)
		{
			MonsterRef monster = Singleton<UnitManager>.Instance.getUnit(update_data.MonsterUnitIdx).asMonster();
			if(!Ref.check(monster) )
				return;
			if (monster.get().isCorpse())
				return;




			Skill.Object skill = monster.get().getCurrentSkill();
			// The same ID check applies to target updates; an empty target list is ignored.
			if (skill != null  &&  update_data.TargetUnitIdxLists.Count > 0  &&  (int)skill.getID()==update_data.SkillPParamID)
			{
				skill.receivedSyncData(Skill.SyncDataType.ActionTargetUnitList, update_data.TargetUnitIdxLists);
			}	
			
		}

		public static void receivedMonsterPhaseChanged(int monster_unit_idx, int phase)
		{
			MonsterRef monster = Singleton<UnitManager>.Instance.getUnit(monster_unit_idx).asMonster();
			if(!Ref.check(monster) )
				return;
			if (monster.get().isCorpse())
				return;


			AI.Object ai = monster.get().getAI();
			// A phase change also puts the AI into Engage first.
			if (ai.currentStateType() != AI.HighState.Type.Engage)
			{
				receivedMonsterStateChanged(monster, UnitAIState.Engage);
			}

			monster.get().getSynchronizer().receive(DataType.RaidBoss_PhaseChanged, phase);
		}



		public static void receivedMonsterSetDirection(int monster_unit_idx, byte dirAngle)
		{
			MonsterRef monster = Singleton<UnitManager>.Instance.getUnit(monster_unit_idx).asMonster();
			if(!Ref.check(monster) )
				return;
			if (monster.get().isCorpse())
				return;


			// Only the AI's start direction is set; nothing is sent through the synchronizer.
			monster.get().getAI().Property.StartDir = Utility.ConvertDir_ByteToVector(dirAngle);
		}



		// ===========================================================================

		static Vector3 _hero_move_last_position = Vector3.zero;
		/// <summary>
		/// Together with the position field above, this is the pose of the last Hero_Prepare, move
		/// or stop packet, which _checkMoveSyncSendCondition compares the hero against.
		/// </summary>
		static Vector3 _hero_move_last_direction = Vector3.zero;
		/// <summary>
		/// Seconds since the last periodic move; zeroed by the move sends and by update whenever
		/// the hero is not in a syncing state.
		/// </summary>
		static float _hero_move_sync_interval = 0;
		/// <summary>
		/// Set when update sends a periodic move and cleared by sendMoveStop, so the stop packet
		/// goes out once per stretch of movement.
		/// </summary>
		static bool _now_moving = false;
		/// <summary>
		/// Stays null until prepare runs.
		/// </summary>
		static PO.Network.IGameSender _game_sender = null;
	}
}
