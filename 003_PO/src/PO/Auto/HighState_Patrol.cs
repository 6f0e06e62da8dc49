/*
 * Patrols around a start position and hands off to Engage when an enemy is found. update searches
 * every SearchingRepeat seconds. If the owner is using a skill, the hand-off waits until the skill
 * ends and the search then repeats at once. Every PatrolRepeat seconds it moves to StartPos, or to
 * a random navmesh point within PatrolDist of it, skipping moves under 1.5 units, and it idles on
 * arrival. A monster-kill quest outside dungeon-move quests pins the quest's monster and moves
 * StartPos to the nearest reachable spawn area for it.
 */
namespace PO.Auto
{
	using System.Collections.Generic;
	using UnityEngine;


	public sealed class HighState_Patrol : HighState
	{
		private enum SearchType
		{
			AllEnemy,
			PinnedEnemy,
		}


		/// <summary>
		/// Minimum patrol move; compared squared (2.25) against the 2D distance.
		/// </summary>
		private const float IGNORE_PATROL_DIST	= 1.5f;


		/// <summary>
		/// Pinned monster parameter ID; 0 means no pin, since the code checks for &gt; 0.
		/// </summary>
		private int		_pinnedTargetPParamId;
		private float	_search_repeat_timer;
		private float	_patrol_timer;
		/// <summary>
		/// Time since the last hand-off to Engage; after 5 seconds the fallback searches in
		/// _CheckSearchingEnemy apply.
		/// </summary>
		private float	_search_fail_timer;
		private bool	_arrivedStartPos;
		/// <summary>
		/// Set when an enemy is found during a skill, which blocks further searches until the skill
		/// ends.
		/// </summary>
		private bool	_searched_but_not_ready;


		public HighState_Patrol() : base( Type.Patrol )
		{
			
		}


		public override void update( float elapsed_time )
		{
			base.update( elapsed_time );



			if (false == Ref.check( _property.Owner ))
			{
				return;
			}

			_search_repeat_timer -= elapsed_time;
			_search_fail_timer += elapsed_time;

			if (_searched_but_not_ready && _property.Owner.get().getStateType() != UnitState.Type.Skill)
			{
				_searched_but_not_ready = false;
				// Zeroing the timer lets the search below run in this same update.
				_search_repeat_timer = 0f;
			}

			// Searching also waits while Targeting reports its null-target delay.
			if (_searched_but_not_ready == false && _search_repeat_timer <= 0f && false == PO.Logic.Targeting.IsTargetNullDelay())
			{
				_search_repeat_timer = _property.SearchingRepeat;
				if (_CheckSearchingEnemy())
				{
					if (_property.Owner.get().getStateType() == UnitState.Type.Skill)
					{
						_searched_but_not_ready = true;
						return;
					}

					_search_fail_timer = 0f;
					_change_high_state( Type.Engage, false );
					return;
				}
			}



			_patrol_timer += elapsed_time;
			if (_patrol_timer > _property.PatrolRepeat)
			{
				_patrol_timer = 0f;

				Unit owner = _property.Owner.get();

				if (_property.PatrolDist == 0f)
				{
					_property.SetTargetPos( _property.StartPos, _property.StartPos );
					SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage( _property, 0 );

					// Example: StartPos 1 unit away gives 1 < 2.25, so no move starts, though the
					// target and guide message are still updated.
					if (Vector3.SqrMagnitude( Utility.GetPosition2D( _property.StartPos ) - owner.getPosition2D() ) >= IGNORE_PATROL_DIST * IGNORE_PATROL_DIST)
					{
						changeLowState( LowState.Type.Move, false );
					}
				}
				else
				{
					Vector3 onNavi = Vector3.zero;
					// If no random navmesh point is found, this patrol cycle passes without a
					// move; the timer is already reset.
					if (Utility.randomCirclePosOnNavi( _property.StartPos, _property.PatrolDist, ref onNavi ))
					{
						if (Vector3.SqrMagnitude( Utility.GetPosition2D( onNavi ) - owner.getPosition2D() ) >= IGNORE_PATROL_DIST * IGNORE_PATROL_DIST)
						{
							_property.SetTargetPos( onNavi, _property.StartPos );
							SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage( _property, 0 );
							changeLowState( LowState.Type.Move, false );
						}
					}
				}
			}
			else
			{
				Unit owner = _property.Owner.get();
				// Arrival uses the owner's own radius. _arrivedStartPos is set on reaching any
				// patrol target, and it enables the half-distance fallback search.
				if ((Utility.GetPosition2D( _property.TargetPos ) - owner.getPosition2D()).sqrMagnitude <= owner.getRadius() * owner.getRadius())
				{
					changeLowState( LowState.Type.Idle, false );
					_arrivedStartPos = true;
				}
			}
		}


		public override void enter( Type prevType )
		{
			changeLowState( LowState.Type.Idle, true );


			if (_property.Category == Category.Quest)
			{
				SimpleQuestInfo sqi = _property.SimpleQuestInfo;
				QuestBase quest = Singleton<Account>.Instance.QuestContainer.Find( sqi );
				// ModeClear quests set no pin, and kill quests of the dungeon move type keep
				// searching all enemies.
				if (quest.GetTargetType() != QuestTargetType.ModeClear)
				{
					if (quest.GetTargetType() == QuestTargetType.MonsterKill || quest.GetTargetType() == QuestTargetType.MonsterKillCollect)
					{
						if (quest.GetTargetMoveType() != QuestMoveType.Dungeon)
						{
							_SetPinnedTarget( quest.GetTargetPParamID() );
						}
					}
					else
					{
						Logger.error( "이건 무슨 타입?, 퀘스트타입:{0}", quest.GetTargetType() );
					}
				}
			}
		}


		public override void leave()
		{
			_pinnedTargetPParamId		= 0;
			_search_repeat_timer		= 0f;
			_patrol_timer				= 0f;
			_search_fail_timer			= 0f;
			_arrivedStartPos			= false;
			_searched_but_not_ready	= false;
		}

		
		/// <summary>
		/// Stores the pin even when the monster data is missing. Among spawn areas listing the
		/// monster, it keeps the nearest by squared 2D distance that the owner's agent can path to.
		/// On a dungeon map only a complete path counts; elsewhere a partial path is accepted. Each
		/// accepted area moves StartPos.
		/// </summary>
		private void _SetPinnedTarget( int monsterPParamId )
		{
			bool found = false;

			_pinnedTargetPParamId = monsterPParamId;
			PParam3.PParamData_One.Data_Monster monsterData = PParam.Instance.GetData_Monster( monsterPParamId );

			if (monsterData != null)
			{
				float closestDistance = int.MaxValue;
				PParam3.PParamData_One._ID_Monster monsterId = (PParam3.PParamData_One._ID_Monster)monsterData.ID;



				List<Area_ServerMonsterSpawn> serverMonsterSpawnAreaList = Singleton<AreaManager>.Instance.getAreas<Area_ServerMonsterSpawn>();
				for (int i = 0; i < serverMonsterSpawnAreaList.Count; ++i)
				{
					Area_ServerMonsterSpawn area = serverMonsterSpawnAreaList[i];
					float distance = (area.getPosition2D() - _property.Owner.get().getPosition2D()).sqrMagnitude;

					if (area.getMonsterList().Exists( v => v == monsterId ) && distance < closestDistance)
					{
						MoveAgent agent = _property.Owner.get().getMoveAgent();
						if (agent.isEnabled())
						{
							UnityEngine.AI.NavMeshPath path = agent.calculatePath( area.getPosition() );


							if (SingletonMB<World>.Instance.MapType == MapType.Dungeon)
							{
								if (path == null)
								{
									continue;
								}

								if (path.status == UnityEngine.AI.NavMeshPathStatus.PathComplete)
								{
									closestDistance = distance;
									_property.SetStartPos( area.getPosition() );
									found = true;
									continue;
								}
							}
							else
							{
								if (path == null || path.status == UnityEngine.AI.NavMeshPathStatus.PathInvalid)
								{
									continue;
								}

								closestDistance = distance;
								_property.SetStartPos( area.getPosition() );
								found = true;
							}
						}
					}
				}
			}


			if(!found)
			{
				// No reachable spawn area stops all auto-play and shows the unable-to-move system
				// message.
				SingletonMB<World>.Instance.AutoPlayManager.StopAll( false );

				string systemMessage = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_UNABLE_MOVE );
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage( systemMessage, "", true );
			}
		}


		/// <summary>
		/// Reuses a current target if there is one. Otherwise it searches around StartPos for the
		/// pinned monster at full SearchingDist, or for any enemy at SearchingDist scaled by the
		/// manager's ratio. After more than 5 seconds without a hand-off it falls back to the
		/// owner's position on a dungeon map, or to half distance around StartPos with a pin once a
		/// patrol target was reached. Returns true only for a live, non-corpse target.
		/// </summary>
		private bool _CheckSearchingEnemy()
		{
			if (Ref.check( _property.TargetUnit ))
			{
				_property.SetTargetUnit( _property.TargetUnit, false );
				return true;
			}

			if (_pinnedTargetPParamId > 0)
			{
				_property.SetTargetUnit( _GetClosestEnemy( _property.StartPos, _property.SearchingDist, _property.SearchingDist_Y, 360f, SearchType.PinnedEnemy ), true );
			}
			else
			{
				float ratio = SingletonMB<World>.Instance.AutoPlayManager.SearchingDistRatio;
				_property.SetTargetUnit( _GetClosestEnemy( _property.StartPos, _property.SearchingDist * ratio , _property.SearchingDist_Y, 360f, SearchType.AllEnemy ), false );
			}

			if (false == Ref.check( _property.TargetUnit ))
			{
				if (_search_fail_timer > 5f)
				{
					if (SingletonMB<World>.Instance.MapType == MapType.Dungeon)
					{
						_property.SetTargetUnit( _GetClosestEnemy( _property.Owner.get().getPosition(), _property.SearchingDist, _property.SearchingDist_Y, 360f, SearchType.AllEnemy ), false );
					}
					else if (_pinnedTargetPParamId > 0 && _arrivedStartPos)
					{
						_property.SetTargetUnit( _GetClosestEnemy( _property.StartPos, (_property.SearchingDist * 0.5f), _property.SearchingDist_Y, 360f, SearchType.AllEnemy ), false );
					}
				}
			}

			if (Ref.check( _property.TargetUnit ))
			{
				if (false == _property.TargetUnit.get().isCorpse())
				{
					return true;
				}
			}

			return false;
		}
		

		// 팩션 참조
		private UnitRef _GetClosestEnemy( Vector3 center, float check_dist, float check_height, float check_angle, SearchType searchType )
		{
			// Returns null when the move agent is disabled, since path checks need it.
			Unit			owner	= _property.Owner.get();
			MoveAgent		agent	= owner.getMoveAgent();
			if (false == agent.isEnabled())
			{
				return null;
			}


			float			targetEnemyDistance		= float.MaxValue;
			float			targetMonsterDistance	= float.MaxValue;
			UnitRef			targetEnemy				= null;
			UnitRef			targetMonster			= null;


			List<UnitRef>	u						= null;
			// An angle of 360 or more scans a full circle; smaller angles scan a pan in the
			// owner's facing direction.
			if(check_angle >= 360)
			{
				Scanner.circle( center, check_dist, check_height, Singleton<UnitManager>.Instance.getAllUnits(), out u );
			}
			else
			{
				Scanner.pan( center, check_dist, check_height, check_angle, owner.getDirection(), Singleton<UnitManager>.Instance.getAllUnits(), out u );
			}


			for (int i = 0; i < u.Count; ++i)
			{
				UnitRef checkUnit = u[i];
				Unit checkUnitData = checkUnit.get();


				if (checkUnit.Is<Hero>() == true && checkUnit.asHero().get().IsRTTHero == true)
					continue;

				// Check the valid of the enemy unit..
				if(Target.checkRelation(_property.Owner, checkUnit) != PParam3.PParamData_One.FactionRelationType.FRT_Enemy || false == Ref.check(checkUnit) || checkUnitData.isCorpse())
				{
					continue;
				}


				if(searchType == SearchType.PinnedEnemy)
				{
					if (checkUnit.Is<Monster>() == false)
					{
						continue;
					}
					MonsterRef monster = checkUnit.asMonster();
					if (_pinnedTargetPParamId != monster.get().getMonsterData().ID)
					{
						continue;
					}
				}


				// Height is checked against the owner's position with SearchingDist_Y, not against
				// the scan center.
				if(Mathf.Abs( owner.getPosition().y - checkUnitData.getPosition().y) > _property.SearchingDist_Y)
				{
					continue;
				}



				Vector3		delta			= checkUnitData.getPosition2D() - owner.getPosition2D();
				float		distance		= delta.magnitude;
				// Subtracts the target's radius, so larger units rank nearer: at distance 5,
				// radius 1 scores 4.
				float		distance2		= distance - checkUnitData.getRadius();




				
				// Check the distance with the nearest enemy unit..
				if (checkUnit.Is<Hero>() == true)
				{
					if (targetEnemyDistance > distance2)
					{
						// A path is computed only for a candidate nearer than the current best,
						// and only a complete path accepts it.
						UnityEngine.AI.NavMeshPath path = agent.calculatePath( checkUnitData.getPosition() );
						if (path != null && path.status == UnityEngine.AI.NavMeshPathStatus.PathComplete)
						{
							targetEnemyDistance = distance2;
							targetEnemy = checkUnit;
						}
					}
				}
				else
				{
					if (targetMonsterDistance > distance2)
					{
						UnityEngine.AI.NavMeshPath path = agent.calculatePath( checkUnitData.getPosition() );
						if (path != null && path.status == UnityEngine.AI.NavMeshPathStatus.PathComplete)
						{
							targetMonsterDistance = distance2;
							targetMonster = checkUnit;
						}
					}
				}
			}

			// Heroes and other units are tracked separately. PVP battle prefers the nearest hero
			// and falls back to a monster; otherwise the order is reversed.
			if (SingletonMB<World>.Instance.AutoPlayManager.IsEnablePVP_Battle)
			{
				if (targetEnemy != null)
				{
					return targetEnemy;
				}
				else
				{
					return targetMonster;
				}
			}
			else
			{
				if (targetMonster != null)
				{
					return targetMonster;
				}
				else
				{
					return targetEnemy;
				}
			}
		}
	}
}
