/*
 * Drives one unit's movement through a NavMeshAgent that sits on its own GameObject, and keeps the
 * current mode in _state: Staying or one of five movement modes. Callers pick a mode with moveTo,
 * moveToDir, moveFrom or moveAniData, then call update every frame and lateUpdate after it;
 * lateUpdate computes the animation offset that the next update applies. Unless a branch returns
 * early, update ends by advancing the jump arc, which changes only the height that getPosition
 * reports, not the transform. While the agent is disabled, moves edit the transform directly and
 * stops restore the position saved by disable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace PO
{
	public class MoveAgent
	{
		/// <summary>
		/// One straight segment between two consecutive NavMeshPath corners, built by moveFrom;
		/// Direction is normalized and Dist holds the segment length.
		/// </summary>
		public class PathPoint
		{
			// 진행 경로 자체로 이동하는 방향의 계산은 절대 위치 기반으로 하고 있다.
			// 반면에 바라보는 방향은 Direction값을 기준으로 한다. 이동방향과 바라보는 방향이 계속 일치하진 않는다.
			public Vector3 Start { get; set; }		// 시작 지점
			public Vector3 End { get; set; }		// 종료 지점
			public Vector3 Direction { get; set; }	// 이동 방향
			public float Dist { get; set; }			// 이동 거리
		}

		private float _radius;
		/// <summary>
		/// Fallback mask for the animation-move rays when the owner is on neither the Hero nor the
		/// Enemy layer; it lists the same layers as the hero mask.
		/// </summary>
		private int COLLISION_LAYERS = LayerMask.GetMask("Enemy", "Monster", "DynamicOccludee", "CullingUnit");
		private int COLLISION_LAYERS_HERO = LayerMask.GetMask("Enemy", "Monster", "DynamicOccludee", "CullingUnit");
		/// <summary>
		/// Used when the owner is on the Enemy layer, so its rays hit Hero units instead of Enemy
		/// ones.
		/// </summary>
		private int COLLISION_LAYERS_ENEMY = LayerMask.GetMask("Hero", "Monster", "DynamicOccludee", "CullingUnit");
		private State _state;
		
		private UnitRef _owner;						// 주인!
		
		private NavMeshAgent _navi_agent;
		private GameObject _this_root;				// 어딘가 부모에 붙이기 위한 객체.
		
		private UnitRef _target_unit;				// 특정 대상을 지속적으로 따라다녀라!
		
		private Vector3 _target_direction = Vector3.zero;	// 이동할 방향.
		/// <summary>
		/// True only when moveToDir got a positive dist; then _target_direction_dist counts down
		/// the remaining distance on each update.
		/// </summary>
		private bool _target_direction_has_dist;			// 이동 가능한 최대 거리.
		private float _target_direction_dist;
		
		private List<PathPoint> _path_data = new List<PathPoint>();				// 경로 데이터
		private AniMoveData _cur_ani_data;
		private bool _ani_move_with_collision;
		/// <summary>
		/// Grows by speed times elapsed time in path mode, and path following ends once it reaches
		/// _total_dist.
		/// </summary>
		private float _current_dist;												// 현재 누적된 이동 거리
		private float _total_dist;													// 전체 이동 거리
		/// <summary>
		/// Set by warp and disable; getPosition returns it when there is no agent, and _stopAlways
		/// moves the transform back to it while the agent is disabled.
		/// </summary>
		private Vector3 _last_position = Vector3.zero;						// 스테이젓 중단된 위치를 나타내는 값.
		
		/// <summary>
		/// Seconds since the current AniMoveData started; set back to 0 whenever a mode change
		/// drops the animation data.
		/// </summary>
		private float _elapsedMoveDataTime;
		//애니메이션 이동 처리
		private Vector3	_relativeValue = Vector3.zero;
		private Vector3  _aniMoveDir = Vector3.zero;

		private Transform _transform;

		private bool _jump;
		private bool _remote_jump;
		private bool _remote_run_jump;
		/// <summary>
		/// Current vertical speed of the jump: positive while rising, and growing again while
		/// falling.
		/// </summary>
		private float _last_jump_value;
		/// <summary>
		/// Reported height during a jump; the transform's own y is left alone.
		/// </summary>
		private float _jump_y;
		private bool _isJumpDown;
		/// <summary>
		/// Set when a jump interrupts path following, so that MovingByAniData can hand control back
		/// to MovingFromPathData after landing.
		/// </summary>
		private bool _jump_from_path;

		// Collide Priority
		public enum CollidePriority
		{
			High,
			Mid,
			Low,
			None,
		}
		/// <summary>
		/// Stored so that enable can apply the priority again after the agent is re-enabled.
		/// </summary>
		private CollidePriority _collide_priority_type = CollidePriority.Low;

		// 이동 타입
		public enum State
		{
			Staying,
			MovingToPosition,
			MovingToTarget,
			MovingToDir,
			MovingByAniData,
			MovingFromPathData,
		}
		
		/// <summary>
		/// Stored so that enable can apply it again after the agent is re-enabled.
		/// </summary>
		private ObstacleAvoidanceType _obstacle_avoidance_type = ObstacleAvoidanceType.NoObstacleAvoidance;

		private SpecialMove _special_move;

		// 소유자의 레이어 마스크( 예: hero or enemy )
		private LayerMask _owner_layer;
		
		/// <summary>
		/// layer_mask carries a layer index (the creator passes LayerMask.NameToLayer), and update
		/// compares it against NameToLayer("Hero") and NameToLayer("Enemy").
		/// </summary>
		public MoveAgent(float radius, LayerMask layer_mask)
		{
			_radius = radius;
			_owner_layer = layer_mask;
		}
		
		/// <summary>
		/// Does nothing until init has created the agent and the agent is on the NavMesh, so
		/// movement is suspended while it is off the mesh.
		/// </summary>
		public void update(float elapsed_time)
		{
			if (_navi_agent == null)
				return;

			if (_navi_agent.isOnNavMesh == false)
				return;
			// 위치를 찾아 이동한다.
			if ( _state == State.MovingToPosition )
			{
				// 끝났는지 체크해야 한다.
				if ( !_navi_agent.pathPending && _navi_agent.remainingDistance <= 0.1f )
				{
					_state = State.Staying;
					_stopAlways();
				}
			}
			// 대상을 따라다녀야한다!ㄴ
			else if ( _state == State.MovingToTarget)
			{
				//대상이 없으면 Staying으로 처리
				if(_target_unit.check() == false)
				{
					_state = State.Staying;
					return;
				}
				
				// NavMesh를 사용하면 Collision이 Mob vs Map vs Char 끼리 충돌연산을 하게되므로 거리 계산을 통해 이동시키자.
				Vector3 my_position = getPosition();
				Vector3 target_position = _target_unit.get().getPosition();
				
				Vector3 to_target = target_position - my_position;
				// The flat direction keeps the chase horizontal; a target straight above or below
				// normalizes to zero, so no move happens.
				to_target.y = 0;
				to_target.Normalize();
				
				// For example, speed 5 and elapsed 0.02 give a 0.1-unit step toward the target.
				Vector3 my_new_position = my_position + to_target * _navi_agent.speed * elapsed_time;
				
				moveAlways(to_target * _navi_agent.speed * elapsed_time);
				
				Vector3 to_target_dist = target_position - my_new_position;
				
				float collide_dist = _radius + _target_unit.get().getRadius();
				
				// 일정 거리 이내로 들어오면 정지시킨다!
				if(collide_dist >= to_target_dist.magnitude)
				{
					// 정지!
					_state = State.Staying;
					_target_unit = null;
					
					my_new_position = target_position + -to_target * (collide_dist);
					_warpAlways(my_new_position);
				}
			}
			// 지정된 방향으로 이동! 장애물에 대한 대응이 필요하다?
			else if ( _state == State.MovingToDir )
			{
				float move_dist = _navi_agent.speed * elapsed_time;
				if ( _target_direction_has_dist )
				{
					// Worked case: 0.3 remaining and a 0.5 step leave -0.2, so the step shrinks to
					// 0.3 and the state becomes Staying.
					_target_direction_dist -= move_dist;
					if ( _target_direction_dist < 0.0f )
					{						
						move_dist += _target_direction_dist;
						_state = State.Staying;
					}
				}

				// _target_direction is stored unnormalized by moveToDir, so its length scales
				// every step.
				moveAlways(_target_direction * move_dist);
			}
			else if (_state == MoveAgent.State.MovingByAniData)
			{
				bool bOverlap = false;
				// While jumping, the horizontal direction of the last stored path segment replaces
				// the animation offset.
				if (_jump && _path_data.Count > 0)
				{
					Vector3 desVel = new Vector3(_path_data[_path_data.Count - 1].Direction.x, 0, _path_data[_path_data.Count - 1].Direction.z) * _navi_agent.speed * elapsed_time;
					_relativeValue = desVel;
				}
				Vector3 offset = _relativeValue;

				// The ray length covers this frame's offset plus the body radius.
				float dist = offset.magnitude + _radius;
				Vector3 targetDir = _owner.get().getTargetDirection();

				// Rays start 0.5 above the base; posUp is that point pushed forward by the radius
				// along the owner's target direction.
				Vector3 posDown = getPosition() + (Vector3.up * 0.5f);
				Vector3 posUp = posDown + (targetDir * _radius);
				
				// Casts up to three rays in turn (from posUp, from posDown, and from posDown
				// pulled back by the radius), each tried only when the ones before found nothing;
				// only hits on the owner's main target or on a Hero count, and any such hit sets
				// bOverlap, which skips the move at the end of this branch for the frame.
				if (_ani_move_with_collision)
				{
					int COLLISION_LAYERS = 0;
					if ((int)_owner_layer == LayerMask.NameToLayer("Hero"))
						COLLISION_LAYERS = COLLISION_LAYERS_HERO;
					else if ((int)_owner_layer == LayerMask.NameToLayer("Enemy"))
						COLLISION_LAYERS = COLLISION_LAYERS_ENEMY;
					else
						COLLISION_LAYERS = this.COLLISION_LAYERS;
					
					float distForRay = 0.0f;

					var debugDownRay = Physics.RaycastAll(posUp, targetDir, dist, COLLISION_LAYERS);

					foreach (var node in debugDownRay)
					{
						var unitData = node.collider.gameObject.GetComponent<UnitColliderData>();
						if (unitData != null && unitData.OwnerUnit.check())
						{
							if ((unitData.OwnerUnit.Equals(_owner.get().getMainTargetUnit())
								 || unitData.OwnerUnit.Is<Hero>()))
							{
								// A hit exactly one radius away gives a gap of 0, which never
								// beats the starting 0, so it does not register.
								if (Math.Abs(distForRay) < Math.Abs(node.distance - _radius))
								{
									offset = targetDir * (node.distance - _radius);
									distForRay = node.distance - _radius;
									bOverlap = true;
								}
							}
						}
					}

					if (!bOverlap)
					{
						var debugMiddleRay = Physics.RaycastAll(posDown, targetDir, dist, COLLISION_LAYERS);

						foreach (var node in debugMiddleRay)
						{
							var unitData = node.collider.gameObject.GetComponent<UnitColliderData>();
							if (unitData != null && unitData.OwnerUnit.check())
							{
								if ((unitData.OwnerUnit.Equals(_owner.get().getMainTargetUnit())
									 || unitData.OwnerUnit.Is<Hero>()))
								{
									if (Math.Abs(distForRay) < Math.Abs(node.distance - _radius))
									{
										offset = targetDir * (node.distance - _radius);
										distForRay = node.distance - _radius;
										bOverlap = true;
									}
								}
							}
						}
					}

					if (!bOverlap)
					{
						var debugShiftUpRay = Physics.RaycastAll(posDown - (targetDir * _radius), targetDir, dist, COLLISION_LAYERS);

						foreach (var node in debugShiftUpRay)
						{
							var unitData = node.collider.gameObject.GetComponent<UnitColliderData>();
							if (unitData != null && unitData.OwnerUnit.check())
							{
								if ((unitData.OwnerUnit.Equals(_owner.get().getMainTargetUnit())
									 || unitData.OwnerUnit.Is<Hero>()))
								{
									if (Math.Abs(distForRay) < Math.Abs(node.distance - _radius))
									{
										offset = targetDir * (node.distance - _radius);
										if (Vector3.Dot(_owner.get().getTargetDirection(), offset) >= 0)
											offset = -_owner.get().getTargetDirection() * Math.Abs(node.distance - _radius);

										distForRay = node.distance - _radius;
										bOverlap = true;
									}
								}
							}
						}
					}
				}
				else
				{
					// Only Hero owners get a non-zero mask; for any other owner neither raycast
					// can hit, so the full _relativeValue is used.
					int NON_COLLISION_LAYER = 0;
					if ((int)_owner_layer == LayerMask.NameToLayer("Hero"))
						NON_COLLISION_LAYER = COLLISION_LAYERS_HERO;

					offset = _relativeValue;

					RaycastHit hit;
					// The lower ray is cast only when the upper one hits nothing at all; an upper
					// hit on a non-wall unit keeps the full offset.
					if (Physics.Raycast(posUp, targetDir, out hit, dist, NON_COLLISION_LAYER))
					{
						if (hit.collider != null && hit.collider.gameObject != null)
						{
							var unitData = hit.collider.gameObject.GetComponent<UnitColliderData>();
							if (unitData != null && unitData.OwnerUnit.check() && unitData.OwnerUnit.Is<Monster>() && unitData.OwnerUnit.asMonster().get().getMonsterData().Type == (int)PParam3.PParamData_One.MonsterType.WALL)
							{
								// Stops one radius short of the wall; a hit at 1.2 with radius 0.5
								// gives a 0.7-unit move.
								offset = targetDir * (hit.distance - _radius);
							}
						}
					} else if (Physics.Raycast(posDown, targetDir, out hit, dist, NON_COLLISION_LAYER))
					{
						if (hit.collider != null && hit.collider.gameObject != null)
						{
							var unitData = hit.collider.gameObject.GetComponent<UnitColliderData>();
							if (unitData != null && unitData.OwnerUnit.check() && unitData.OwnerUnit.Is<Monster>() && unitData.OwnerUnit.asMonster().get().getMonsterData().Type == (int)PParam3.PParamData_One.MonsterType.WALL)
							{
								offset = targetDir * (hit.distance - _radius);
							}
						}
					}
					else
					{
						offset = _relativeValue;
					}
				}

				if(bOverlap == false)
					moveAlways(offset);

				// Finished animation data returns to Staying; with no animation data, a jump that
				// came from path following resumes the path once it has landed, continuing from
				// the stored _current_dist.
				if (_cur_ani_data != null && _cur_ani_data.isFinished())
				{
					_state = State.Staying;
					_cur_ani_data = null;
					_elapsedMoveDataTime = 0;
				}
				else if (_cur_ani_data == null && _jump_from_path && _jump == false)
				{
					_jump_from_path = false;
					_relativeValue = Vector3.zero;
					_state = State.MovingFromPathData;
				}
			}
			// PathData를 활용한 이동!
			else if ( _state == State.MovingFromPathData )
			{
				if ( _path_data.Count == 0 )
				{
					_state = State.Staying;
					return;
				}

				// A jump hands control to MovingByAniData, which moves the unit along the last
				// segment until landing.
				if (_jump == true)
				{
					_jump_from_path = true;
					_state = State.MovingByAniData;
					return;
				}
				
				// Example: segments of length 3 and 4 (total 7) at speed 2; after 2 seconds
				// _current_dist is 4, the running sum 3 is still short, so the loop picks the
				// second segment (sum 7).
				_current_dist += _navi_agent.speed * elapsed_time;
				
				if ( _total_dist <= _current_dist )
				{
					// 경로 완료
					_state = State.Staying;
					
					// 마지막 위치로 워프시킨다.
					Vector3 last_position = _path_data[ _path_data.Count - 1 ].End;
					
					// The final warp corrects the drift that comes from moving by direction, not
					// by position; it is skipped when Utility.isValidPointOnNavi rejects the
					// corner.
					if(Utility.isValidPointOnNavi ( last_position, 10 ))
					{
						_navi_agent.Warp ( last_position );
					}
					
					return;
				}
				
				float cur_dist = 0.0f;
				// 경로상 위치를 차지하는 경로 지점을 찾는다.
				for( int i = 0, size = _path_data.Count; i < size; ++i )
				{
					cur_dist += _path_data[i].Dist;
					
					if ( cur_dist >= _current_dist )
					{
						// 이동!
						Vector3 desVel = new Vector3 ( _path_data[i].Direction.x, 0, _path_data[i].Direction.z ) * _navi_agent.speed * elapsed_time;
						_navi_agent.Move ( desVel );
						break;
					}
				}
			}	
			
			_update_jumpProcess(elapsed_time);
		}
		
		/// <summary>
		/// Runs after update, so the offset computed here is applied on the next frame; the timer
		/// advances even when no animation data is set.
		/// </summary>
		public void lateUpdate(float deltaTime)
		{
			// AniMove 일 경우 애니메이션 기반으로 이동 처리를 한다.
			if (_state == MoveAgent.State.MovingByAniData)
			{
				// 이동치를 구한다.
				if (_cur_ani_data != null)
				{
					_relativeValue = _cur_ani_data.CalcRelative( _elapsedMoveDataTime, deltaTime, _aniMoveDir );
				}
				_elapsedMoveDataTime += deltaTime;
			}
		}
		
		/// <summary>
		/// Must run before the other calls: enable, disable, SetPath, GetHeight and SetPosition do
		/// not check for a missing agent. The huge acceleration lets the agent reach full speed
		/// almost at once, and updateRotation is off so that the caller controls facing.
		/// </summary>
		public void init ( GameObject root, UnitRef owner )
		{
			_owner = owner;
			_this_root = new GameObject();
			if ( root != null )
			{
				_this_root.transform.parent = root.transform;
			}
			_this_root.name = "MoveAgent_" + owner.get().Name;

			_transform = _this_root.transform;
			_transform.position = owner.get().getPosition();
			
			_navi_agent = _this_root.AddComponent<NavMeshAgent> ();
			_navi_agent.radius = _radius;
			_navi_agent.updateRotation=false;
			_navi_agent.acceleration = 1000000.0f;
		}
		
		/// <summary>
		/// Object.Destroy is deferred to the end of the frame, so the agent component stays
		/// reachable until then.
		/// </summary>
		public void clear ()
		{
			// 바로 파괴 해버리면 MonoBehaviour의 generation 처리에서 에러가 난다.
			// 한 프레임 뒤에 지워지는 Destroy로 하자.
			UnityEngine.Object.Destroy ( _this_root );
			_this_root = null;
			_owner = null;
		}
		
		public void obstacleAvoidType ( ObstacleAvoidanceType type )
		{
			if (_navi_agent == null)
				return;

			_navi_agent.obstacleAvoidanceType = type;
			_obstacle_avoidance_type = type;
		}
		
		// 충돌 회피 우선 순위 설정, 숫자가 낮을 수록 충돌시 우선!
		public void collidePriority( CollidePriority priority )
		{
			if (_navi_agent == null)
				return;

			// A lower avoidancePriority is more important to NavMeshAgent; None leaves the agent's
			// value unchanged but is still stored.
			if ( priority == CollidePriority.High )
			{
				_navi_agent.avoidancePriority = 48;
			}
			else if ( priority == CollidePriority.Mid )
			{
				_navi_agent.avoidancePriority = 49;
			}
			else if ( priority == CollidePriority.Low )
			{
				_navi_agent.avoidancePriority = 50;
			}

			_collide_priority_type = priority;
		}
		
		public CollidePriority getCollidePriorityType()
		{
			return _collide_priority_type;
		}
		
		//지형이나 움직일 수 있는 장소
		public bool setAreaMask(string area_name)
		{
			//노말에이전트가 없다면 해줄수 없다
			if (_navi_agent == null)
				return false;

			// GetAreaFromName returns -1 for an unknown name; otherwise the mask allows that area
			// alone, so index 3 becomes 8.
			int areaIndex = NavMesh.GetAreaFromName(area_name);
			if (-1 == areaIndex)
				return false;

			_navi_agent.areaMask = 1 << areaIndex;

			return true;
		}

		//필수 지형지물
		public bool setAreaMask(int areaMask)
		{
			//노말에이전트가 없다면 해줄수 없다
			if (_navi_agent == null)
				return false;

			// -1 is NavMesh.AllAreas, which this overload refuses and leaves the current mask in
			// place.
			if (areaMask == -1)
				return false;

			_navi_agent.areaMask = areaMask;

			return true;
		}
		
		public void attachSpecialMove(SpecialMove.Type type, UnitRef owner, float move_dist, float move_speed)
		{
			// Any type other than Teleport builds the animation variant; a new call replaces the
			// previous special move.
			if (type == SpecialMove.Type.Teleport)
			{
				_special_move = new SpecialMove_Teleport(owner, move_dist, move_speed);
			}
			else
			{
				_special_move = new SpecialMove_Ani(owner, move_dist, move_speed);
			}
		}
		
		public SpecialMove getSpecialMove()
		{
			return _special_move;
		}
					
		/// <summary>
		/// While jumping, y is replaced by the simulated jump height; without an agent the last
		/// saved position is returned.
		/// </summary>
		public Vector3 getPosition()
		{	
			if (_navi_agent == null)
				return _last_position;

			Vector3 position = _transform.position;
			if (_jump)
				position.y = _jump_y;
			return position;
		}

		public void SetPosition(Vector3 pos)
		{
			_transform.position = pos;
		}
		
		public State getState()
		{
			return _state;
		}
		
		public float GetHeight()
		{
			return _navi_agent.height;
		}
		
		/// <summary>
		/// Returns null when there is no agent, the agent is off the mesh, or CalculatePath fails.
		/// </summary>
		public NavMeshPath calculatePath( Vector3 position )
		{
			if ( _navi_agent == null )
				return null;

			if ( _navi_agent.isOnNavMesh == false )
				return null;
			
			NavMeshPath path = new NavMeshPath();
			if ( _navi_agent.CalculatePath ( position, path ) )
			{
				return path;
			}
			return null;
		}
		
		public void SetPath ( NavMeshPath path )
		{
			_navi_agent.SetPath ( path );
		}
		
		/// <summary>
		/// A rejected position leaves both the agent and _last_position unchanged.
		/// </summary>
		public void warp( Vector3 position )
		{
			if ( _navi_agent == null )
				return;
				
			if(Utility.isValidPointOnNavi ( position, 10 ) == false)
			{
				return;
			}
			_navi_agent.Warp ( position );
			_last_position = position;
		}	
		
		// 항상 워프 시키자.
		private void _warpAlways( Vector3 newPostion )
		{
			if(_navi_agent.enabled == true)
			{
				if(Utility.isValidPointOnNavi ( newPostion, 10 ) == false)
				{
					return;
				}
				_navi_agent.Warp( newPostion );
			}
			else
			{
				_transform.position = newPostion;
			}
		}
		
		public void setSpeed(float speed)
		{
			if (_navi_agent == null)
				return;

			_navi_agent.speed = speed;
		}
		
		public void setAniMoveDirection(Vector3 direction)
		{
			_aniMoveDir = direction;
		}

		/// <summary>
		/// Returns false only when an enabled agent is off the mesh; a disabled agent without a
		/// transform still returns true.
		/// </summary>
		public bool moveAlways( Vector3 offset )
		{
			if(_navi_agent.enabled == true)
			{
				if(_navi_agent.isOnNavMesh == false)
				{
					return false;
				}
				_navi_agent.Move( offset );
			}
			else if ( _transform != null )
			{
				_transform.position += offset;
			}
			return true;
		}
		
		/// <summary>
		/// Example: corners (0,0,0), (3,0,0), (3,0,4) give segments of length 3 and 4 with a total
		/// of 7, and progress restarts at 0; the agent's own NavMesh path is not touched.
		/// </summary>
		public bool moveFrom ( NavMeshPath path )
		{
			if ( _navi_agent == null )
				return false;
			
			if ( _navi_agent.isOnNavMesh == false )
				return false;
				
			if ( _cur_ani_data != null )
			{
				_cur_ani_data.reset();
				_elapsedMoveDataTime = 0;
			}
			_cur_ani_data = null;
			
			
			// Animation data has already been cleared at this point, and the old _path_data is
			// kept, which a later jump still reads.
			if ( path.corners.Length < 2 )
			{
				return false;
			}
			
			// 경로상에 놓이지 않는 이동에 관해서는 처리를 하지 않는다.
			_path_data.Clear (); 
			
			Vector3 first = path.corners [ 0 ];
			_total_dist = 0.0f;

			for ( int i = 1, length = path.corners.Length; i < length; ++i )
			{
				PathPoint path_point = new PathPoint();
				path_point.Start = first;
				path_point.End = path.corners [ i ];
				
				path_point.Direction = path_point.End - path_point.Start;			// Direction을 필드로 수정하면 정규화를 하면 안될 듯!
				path_point.Dist = path_point.Direction.magnitude;
				path_point.Direction = path_point.Direction.normalized;
				_total_dist += path_point.Dist;
				
				_path_data.Add ( path_point );
				
				first = path_point.End;
			}
			
			// 상태 변경
			_current_dist = 0.0f;
			_state = State.MovingFromPathData;
			_target_unit = null;
			
			return true;
		}
		
		/// <summary>
		/// Snaps the request to the nearest NavMesh point found by Utility.closestPointOnNavi; if
		/// SetDestination fails, the state stays as it was.
		/// </summary>
		public bool moveTo ( Vector3 position )
		{
			if ( _navi_agent == null )
				return false;
			
			if ( _navi_agent.isOnNavMesh == false )
				return false;
				
			if ( _cur_ani_data != null )
			{
				_cur_ani_data.reset();
				_elapsedMoveDataTime = 0;
			}
			_cur_ani_data = null;
			
			Vector3 closest_point = Vector3.zero;
			if ( Utility.closestPointOnNavi ( position, 10, ref closest_point ) )
			{
				_navi_agent.isStopped = false;
				if(!_navi_agent.SetDestination ( closest_point ))
					return false;

				_state = State.MovingToPosition;
				_target_unit = null;
				
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// The target is not checked here; update falls back to Staying once _target_unit.check()
		/// fails.
		/// </summary>
		public bool moveTo(UnitRef target)
		{
			if ( _navi_agent == null )
				return false;
			
			if ( _navi_agent.isOnNavMesh == false )
				return false;
				
			if ( _cur_ani_data != null )
			{
				_cur_ani_data.reset();
				_elapsedMoveDataTime = 0;
			}
			_cur_ani_data = null;
			
			_state = State.MovingToTarget;
			_target_unit = target;

			return true;
		}
		
		/// <summary>
		/// A zero direction is refused; a dist of zero or less means the move has no distance
		/// limit.
		/// </summary>
		public virtual bool moveToDir(Vector3 direction, float dist = 0.0f)
		{
			if ( _navi_agent == null)
				return false;
			
			if ( _navi_agent.isOnNavMesh == false )
				return false;
			
			if ( direction.sqrMagnitude <= 0 ) 
				return false;
				
			if ( _cur_ani_data != null )
			{
				_cur_ani_data.reset();
				_elapsedMoveDataTime = 0;
			}
			_cur_ani_data = null;
			
			// Clears any NavMesh path so that pathing does not steer the agent alongside the
			// direct moves.
			if ( _navi_agent.hasPath && _navi_agent.enabled )
			{
				// 이동 경로가 생겨나고 정지에서 이동할 경우!
				_navi_agent.ResetPath ();	
			}
			
			_state = State.MovingToDir;
			_target_direction = direction;
			
			_target_direction_has_dist = dist > 0;
			_target_direction_dist = dist;
			
			return true;
		}
		
		
		public NavMeshAgent getRawAgent()
		{
			return _navi_agent;
		}
		
		#region Jump
		
		/// <summary>
		/// Starts the simulated arc 0.1 above the transform, with Config.JumpPower as the initial
		/// upward speed.
		/// </summary>
		public bool jump()
		{
			if ( _navi_agent == null)
				return false;
				
			_jump = true;
			_jump_y = _transform.position.y + 0.1f;
			_isJumpDown = false;
			_last_jump_value = Config.JumpPower;

			return true;
		}
		
		// 강제 점프 종료시키기
		public void     ForceJumpEnd()
		{
			_jump = false;
		}
		
		/// <summary>
		/// Rising, the speed drops by JumpAccelUp per second; once it is at or below zero, that
		/// frame only flips to falling. Falling, it grows by JumpAccelDown until the height reaches
		/// the transform's y, where it is clamped and the jump ends. Example: power 5, JumpAccelUp
		/// 10, step 0.1 gives speed 4 and a rise of 0.4.
		/// </summary>
		private void _update_jumpProcess( float elapsed_time )
		{
			if ( _jump == false )
				return;
				
			if ( _isJumpDown == false )
			{
				// 올라가는중
				if ( _last_jump_value <= 0 )
				{
					_isJumpDown = true;
				}
				else
				{
					_last_jump_value -= elapsed_time * Config.JumpAccelUp;
					_jump_y += elapsed_time * _last_jump_value;
				}
			}
			else
			{
				// 내려가는중
				_last_jump_value += elapsed_time * Config.JumpAccelDown;
				_jump_y -= elapsed_time * _last_jump_value;
				if ( _jump_y <= _transform.position.y )
				{
					_jump_y = _transform.position.y;
					_jump = false;
				}
			}
		}
		
		public bool isNowJumping()
		{
			return _jump;
		}
		/// <summary>
		/// The remote flags are cleared only by finishedRemoteJump, not when the arc lands.
		/// </summary>
		public void startedRemoteJump()
		{
            _remote_jump = true;
            jump();
		}

		public void finishedRemoteJump()
		{
		    _remote_jump = false;
            _remote_run_jump = false;
		}

		public bool isRemoteJumping()
		{
			return _remote_jump;
		}

		public bool isRemoteRunJumping()
		{
			return _remote_run_jump;
		}

		public void StartRemoteRunJumping()
		{
			_remote_run_jump = true;
		}
		
		#endregion
		
		#region MoveData
		
		/// <summary>
		/// Moves the ani data. Animation을 통해 Path Data를 활용한 이동!
		/// </summary>
		public void moveAniData(AniMoveData ani_data, bool with_collision = true)
		{					
			if ( _navi_agent == null )
				return;
			
			_state = State.MovingByAniData;
			_jump_from_path = false;
			_ani_move_with_collision = with_collision;
			_cur_ani_data = ani_data;
			_elapsedMoveDataTime = 0;
		}
		
		#endregion
		
		public void stop()
		{					
			if ( _navi_agent == null )
				return;
				
			if ( _cur_ani_data != null )
			{
				_cur_ani_data.reset();
				_elapsedMoveDataTime = 0;
			}
			_cur_ani_data = null;
			
			_stopAlways();
			
			_state = State.Staying;
		}
		
		// 멈추라고 시켰을 때 멈추는 상황의 변화가 다른 메소드(update와 moveToDir에서)에서 일어난다.?!
		private void _stopAlways()
		{
			if(_navi_agent.enabled == true && _navi_agent.isOnNavMesh == true)
			{
				_navi_agent.ResetPath ();
				_navi_agent.isStopped = true;
			}
			else if ( _transform != null )
			{
				_transform.position = _last_position;
			}
		}
		
		/// <summary>
		/// Agent settings are applied again from the stored fields when the agent is re-enabled.
		/// </summary>
		public void enable()
		{
			_navi_agent.enabled = true;
			obstacleAvoidType (_obstacle_avoidance_type);
			collidePriority (_collide_priority_type);
		}

		public void disable()
		{
			// 네비게이션 Agent가 꺼졌을 때의 트랜스폼.
			_last_position = getPosition();
			_navi_agent.enabled = false;
		}

		public bool isEnabled()
		{
			return _navi_agent.enabled;
		}

		public Vector3 getDesiredVelocity ()
		{
			return _navi_agent.desiredVelocity;
		}
	
		public void SetRadius ( float radius )
		{
			_navi_agent.radius = radius;
		}
	}

	public class MoveAgentCreator
	{
		/// <summary>
		/// The layer name becomes a layer index; an unknown name gives -1, which matches neither
		/// the Hero nor the Enemy branch in update.
		/// </summary>
		public static MoveAgent create(float radius, GameObject agent_root, UnitRef owner, String layer="Default")
		{
			MoveAgent agent = new MoveAgent(radius, LayerMask.NameToLayer(layer));
			agent.init( agent_root, owner );
			
			return agent;
		}
	}
}
