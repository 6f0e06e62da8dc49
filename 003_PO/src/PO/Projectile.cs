/*
 * Runs one pooled projectile in flight. The launcher builds it with a handle, and launch binds a
 * ProjectileData and a Trajectory. Each update then advances the trajectory, moves the model and
 * sphere-casts for hits. A hit goes to OnCollision, and the projectile ends when that returns
 * true, when its lifetime or MaxDist runs out, when it reaches a dead target, or when it starts
 * inside its target. destroy can let the body fade over DisappearTime before destroyImmediate
 * notifies OnDestroy and hands the data back to the container.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	public class Projectile
	{		
		// 고정값
		public float MAX_LIFE_TIME { get; set; }

		// Properties
		public int Handle { get; private set; }
		/// <summary>
		/// Called by destroyImmediate with this projectile, and there is no null check before the
		/// call. The launcher sets it to its own destroy, so the handle is queued for removal.
		/// </summary>
		public DestroyCallback OnDestroy { private get; set; }
		/// <summary>
		/// Decides what a hit does: _collision builds CollisionData and calls it, and a true return
		/// destroys the projectile. destroy sets it to null, after which every _collision returns
		/// false.
		/// </summary>
		public CollisionCallback OnCollision { private get; set; }
		public bool IsPenetration
		{
			get
			{
				return _data.Penetration;
			}
		}

		public int EffectIndex { get; set; }
		public bool IgnoreEffectIndex { get; set; }

		// Member variables
		private PParam3.PParamData_One.FactionRelationType _ignoreRelationType = PParam3.PParamData_One.FactionRelationType.FRT_Friendly;
		private ProjectileData _data = null;
		private Trajectory _trajectory = null;
		private Vector3 _current = Vector3.zero;
		private Transform _root_model_transform = null;
		private float _elapsed_time = 0.0f;
		private UnitRef _ignore_unit = null;
		private UnitRef _target_unit = null;
		private float _flying_dist = 0.0f;
		private bool _destroyed = false;
		/// <summary>
		/// Set by launch when the start point lies within the target unit's radius. update then
		/// ends the projectile at its position on its first moving frame.
		/// </summary>
		private bool _isInside = false;
		/// <summary>
		/// Together with _disappearTime, runs the fade-out window that destroy opens when the body
		/// should linger. update counts the time down and calls destroyImmediate once it reaches
		/// zero or below.
		/// </summary>
		private bool _startDisappear = false;
		private float _disappearTime = 0.0f;
		/// <summary>
		/// Units already hit, each with the _elapsed_time of its first hit. They are read through
		/// isDamagedUnit and getDamagedUnitHandle, and update drops entries older than
		/// InitTargetingTime.
		/// </summary>
		private List<DamagedUnitInfo> _damaged_by_projectile_units = new List<DamagedUnitInfo>();

		/// <summary>
		/// Masks are shared by all projectiles and filled on first construction. The ground mask
		/// adds terrain and building layers to the unit layers.
		/// </summary>
		private static int COLLISION_MASK_INCLUDE_GROUND;
		private static int COLLISION_MASK_ONLY_UNIT;

		// Constructor
		public Projectile( int handle )
		{
			// Seconds of flight, counted in _elapsed_time from launch, after which update calls
			// destroy. Callers may overwrite it after construction.
			MAX_LIFE_TIME = 15.0f;

			Handle = handle;
			// Zero means the mask has not been looked up yet. The lookup therefore runs once,
			// unless none of the named layers exist, in which case it repeats on each
			// construction.
			if (COLLISION_MASK_INCLUDE_GROUND == 0)
			{
				COLLISION_MASK_INCLUDE_GROUND = LayerMask.GetMask(
					new string[]
					{ 
						"Terrain", "Enemy", "Monster", "Hero", "RemoteHero", "DynamicOccludee", "CullingUnit",
						"Lightmapped_hi"	// 건물도 들어간다. 이래야 넘어가지 않는다.
					}
				);
			}

			if (COLLISION_MASK_ONLY_UNIT == 0)
			{
				COLLISION_MASK_ONLY_UNIT = LayerMask.GetMask(
					new string[]
					{ 
						"Enemy", "Monster", "Hero", "RemoteHero", "DynamicOccludee", "CullingUnit"
					}
				);
			}
		}

		/// <summary>
		/// Called every frame by the launcher, and the order of steps matters. The fade-out timer
		/// runs even after destroy, and the destroyed check then stops all movement. Expired hit
		/// entries are cleared before this frame's casts, so a unit can be hit again in the same
		/// frame.
		/// </summary>
		public void update( float elapsed_time )
		{
			// Both fields are null before launch, and _data is null again after destroyImmediate,
			// so a returned projectile does nothing here.
			if( _data == null ) return;
			if( _trajectory == null ) return;

			if (_startDisappear)
			{
				// With DisappearTime 1.0 and 0.25-second frames, the countdown reaches 0 on the
				// fourth frame and the fifth frame calls destroyImmediate.
				if (_disappearTime > 0f)
				{
					_disappearTime -= elapsed_time;
				}
				else
				{
					_startDisappear = false;
					destroyImmediate();
					return;
				}
			}

			if (_destroyed)
				return;

			_elapsed_time += elapsed_time;
			if( _elapsed_time >= MAX_LIFE_TIME )
			{
				destroy();
				return;	
			}

			// InitTargetingTime 이 지난 유닛은 목록에서 빼서 다시 맞을 수 있게 한다.
			if (_data.InitTargetingTime > 0f)
			{
				// Walks backwards so RemoveAt never shifts entries not yet visited. Example: with
				// InitTargetingTime 0.5 and a hit at 1.2 seconds, the entry is dropped once
				// _elapsed_time reaches 1.7.
				for (int i = _damaged_by_projectile_units.Count - 1; i >= 0; --i)
				{
					if (_elapsed_time - _damaged_by_projectile_units[i].DamagedTime >= _data.InitTargetingTime)
						_damaged_by_projectile_units.RemoveAt(i);
				}
			}

			
			_trajectory.calculate( elapsed_time );
			Vector3 next_position = _trajectory.getPosition();
			// direction spans from the last accepted position to the new one. Its length adds to
			// _flying_dist, which the MaxDist check compares.
			Vector3 direction = next_position - _current;
			float dist = direction.magnitude;
			_flying_dist += dist;	
			_setModelPosition( _trajectory.getPosition() );
			
			if( _data.RotateFromDirection == true )
			{
				_setModelDirection( _trajectory.getDirection() );
			}
			
			if( _data.CheckCollision )
			{
				bool bCollision = false;
				RaycastHit hit;
				
				// Three casts catch hits a single sweep can miss: forward from the previous
				// position, backward from the new position (reaching a collider the forward cast
				// starts inside), and a short forward cast of Radius plus the extra. With dist 0.2
				// and Radius 0.3, the first two cover 0.7 and the third 0.8.
				Ray colCheckRay = new Ray(_current, direction.normalized);
				Ray reverseColCheckRay = new Ray(next_position, -direction.normalized);

				float SpherecastExtra = 0.5f;

				// Ground-colliding data includes the terrain and building layers; otherwise only
				// unit layers can stop the projectile.
				if ( Physics.SphereCast(colCheckRay, _data.Radius, out hit, dist + SpherecastExtra, (_data.IsGroundCollision == true ? COLLISION_MASK_INCLUDE_GROUND : COLLISION_MASK_ONLY_UNIT)) == true )
				{
					bCollision = _collision(hit);
				}
				else if (Physics.SphereCast(reverseColCheckRay, _data.Radius, out hit, dist + SpherecastExtra, (_data.IsGroundCollision == true ? COLLISION_MASK_INCLUDE_GROUND : COLLISION_MASK_ONLY_UNIT)) == true)
				{
					bCollision = _collision(hit);
				}
				else if (Physics.SphereCast(colCheckRay, _data.Radius, out hit, _data.Radius + SpherecastExtra, (_data.IsGroundCollision == true ? COLLISION_MASK_INCLUDE_GROUND : COLLISION_MASK_ONLY_UNIT)) == true)
				{
					bCollision = _collision(hit);
				}

				if (bCollision == true)
				{
					// Projectile destroy logic was normal.
					return;
				}
			}

			// _current advances only when no hit ended the projectile, so the next frame sweeps
			// from this frame's end point.
			_current = _trajectory.getPosition();


			// 최대 거리보다 멀리 날아가면 hit 이펙트 뿌리고 사라진다..
			if ( _flying_dist >= _data.MaxDist )
			{
				// Reaching MaxDist plays the end effect and runs a hit with no collider.
				// OnCollision therefore sees a null Unit and decides whether to destroy.
				playEndFX( getPosition() );

				RaycastHit hitData = new RaycastHit();
				hitData.point = getPosition();
				hitData.normal = Vector3.zero;
				_collision( hitData );
			}

			// 타겟이 사망한 경우 hit 이펙트 뿌리고 사라진다
			if (_data != null && Ref.check(_target_unit) == true)
			{
				// A dead target ends the projectile only within both radii plus 0.5. For example,
				// radii 0.3 and 1.0 end it at a distance of 1.8 or less.
				if ( _target_unit.get().isCorpse() == true )
				{
					float dist_to_target = (getPosition() - _target_unit.get().getPosition()).magnitude;
					if (_data.Radius + _target_unit.get().getRadius() + 0.5f >= dist_to_target)
					{
						// 타겟 주변에 도달했다.
						playEndFX(getPosition());

						RaycastHit hitData = new RaycastHit();
						hitData.point = getPosition();
						hitData.normal = Vector3.zero;
						_collision(hitData);
					}
				}
			}

			// 발사체가 유닛의 내부로 들어간 경우 hit 이펙트 뿌리고 사라진다
			if( _isInside && !_destroyed )
			{
				// The !_destroyed guard stops the end effect playing a second time when an earlier
				// check already ended the projectile this frame.
				playEndFX( getPosition() );

				RaycastHit hitData = new RaycastHit();
				hitData.point = getPosition();
				hitData.normal = Vector3.zero;
				_collision( hitData );
			}
		}

		/// <summary>
		/// Repeated calls do nothing because of _destroyed. When the body should linger, it hides
		/// ObjectBody and stops particle emission, and update finishes after DisappearTime.
		/// Otherwise, or when that time is zero or less, it ends at once.
		/// </summary>
		public void destroy()
		{
			if( _destroyed == true )
				return;

			_destroyed = true;

			if ( _data != null && (_data.ImmediatelyDisappearBody == false) )
			{
				_disappearTime = _data.DisappearTime;

				if (_data.ObjectBody != null)
					_data.ObjectBody.SetActive(false);

				if (_data.FxParticleSystems != null)
				{										
					for (int i = 0; i < _data.FxParticleSystems.Length; ++i)
					{
						ParticleSystem.EmissionModule em = _data.FxParticleSystems[i].emission;
						em.enabled = false;
					}
				}
			}

			// Cleared before any fade-out so no hit callback fires while the body lingers.
			OnCollision = null;

			if( _disappearTime <= 0f ) 
			{
				destroyImmediate();
				return;
			}
				
			_startDisappear = true;
		}

		public void destroyImmediate()
		{
			// Notifies the owner first. It then turns back on the body and emission that destroy
			// switched off, so the pooled data can be used again, and hands the data back.
			// Clearing _data makes later update calls return at once.
			OnDestroy( this );

			if (_data != null)
			{
				if (_data.ObjectBody != null)
					_data.ObjectBody.SetActive(true);

				if (_data.FxParticleSystems != null)
				{										
					for (int i = 0; i < _data.FxParticleSystems.Length; ++i)
					{
						ParticleSystem.EmissionModule em = _data.FxParticleSystems[i].emission;
						em.enabled = true;
					}
				}
			}

			OnCollision = null;

			if ( _data != null )
			{
				// 보관만 한 상태로 오브젝트를 숨김
				HideSingletonMB<ProjectileContainer>.Instance.ReturnProjectileData( _data );
				_data = null;
			}
		}

		/// <summary>
		/// Must run before update does anything. Binds the pooled data, builds the trajectory from
		/// the TrajectoryData found under its object, and places the model at the start.
		/// </summary>
		public void launch( ProjectileData data, Vector3 first_check_point, Vector3 start, Vector3 start_direction, Vector3 target_pos, GameObject target_go, UnitRef target_unit, UnitRef ignore_unit, PParam3.PParamData_One.FactionRelationType ignoreRelationType = PParam3.PParamData_One.FactionRelationType.FRT_Friendly )
		{
			_data = data;
			_root_model_transform = _data.gameObject.transform;
			_ignore_unit = ignore_unit;
			_target_unit = target_unit;
			_ignoreRelationType = ignoreRelationType;

			// 궤적 준비
			TrajectoryData trajectory_data = _data.gameObject.GetComponentInChildren<TrajectoryData>();
			_trajectory = _createTrajectory( trajectory_data );
			_trajectory.start( start, start_direction, target_pos, target_go );

			// 초기화
			_setModelPosition( _trajectory.getPosition() );
			// A zero first_check_point means none was given. Otherwise the first frame's casts
			// sweep from that point, covering the gap between it and start.
			if( first_check_point.sqrMagnitude > 0 )
				_current = first_check_point;
			else
				_current = _trajectory.getPosition();

			playStartFX( _trajectory.getPosition() );

			_isInside = false;
			if (Ref.check(_target_unit))
			{
				// Compares squared distance with the radius squared. A radius of 4 flags starts
				// within 4 units.
				float target_radius = _target_unit.get().getRadius();
				if ((start - _target_unit.get().getPosition()).sqrMagnitude < target_radius * target_radius)
					_isInside = true;
			}
		}
		
		/// <summary>
		/// Forwarded to the trajectory; the direct kind ignores it.
		/// </summary>
		public void changeTarget( Vector3 pos )
		{
			if( _trajectory != null )
				_trajectory.changeTarget( pos );
		}
		
		public void changeTarget( GameObject target_go )
		{
			if( _trajectory != null )
				_trajectory.changeTarget( target_go );
		}

		public Vector3 getPosition()
		{
			// Requires launch to have run, since _trajectory is null until then.
			return _trajectory.getPosition();
		}

		public void playStartFX(Vector3 pos)
		{
			if (_data == null)
				return;

			playFX(_data.StartFXPrefabName, pos);
		}

		/// <summary>
		/// With EndFXGroundPos set, looks for a navigation point within 5 units and plays the
		/// effect at that point's height under the projectile's x and z. If no point is found, or
		/// the flag is off, it plays at pos.
		/// </summary>
		public void playEndFX(Vector3 pos)
		{
			if (_data == null)
				return;

			bool bCanPlay = false;
			if (_data.EndFXGroundPos == true)
			{
				Vector3 groundPosition = Vector3.zero;
				if (Utility.closestPointOnNavi(getPosition(), 5.0f, ref groundPosition) == true)
				{
					groundPosition = new Vector3(getPosition().x, groundPosition.y, getPosition().z);
					playFX(_data.EndFXPrefabName, groundPosition);
					bCanPlay = true;
				}
			}

			if (bCanPlay == false)
				playFX(_data.EndFXPrefabName, pos);
		}

		public void playFX(string prefab, Vector3 pos)
		{
			if (string.IsNullOrEmpty(prefab) == false)
			{
				// lod 체크
				FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(_ignore_unit, true);
				FXHelper fxObj = HideSingletonMB<FXContainer>.Instance.getFX_New(prefab, lodLevel, false);
				if (fxObj != null)
				{
					fxObj.setPosition(pos);
					fxObj.SetLod(true, lodLevel);
				}
			}
		}

		/// <summary>
		/// A handle already in the list is ignored, so the first hit time is kept and its
		/// InitTargetingTime window is not restarted.
		/// </summary>
		public void addDamagedUnitHandle(int handle)
		{
			if (getDamagedUnitHandle().Contains(handle) == false)
			{
				DamagedUnitInfo info = new DamagedUnitInfo();
				info.DamagedTime = _elapsed_time;
				info.Handle = handle;
				_damaged_by_projectile_units.Add(info);
			}
		}

		public bool isDamagedUnit(int handle)
		{
			return _damaged_by_projectile_units.Exists(x  => x.Handle == handle);
		}

		public List<int> getDamagedUnitHandle()
		{
			// Builds a new list on each call.
			return _damaged_by_projectile_units.ConvertAll<int>(x => x.Handle);
		}

		// 런타임에 스피드를 변경하고 싶을 때(ex, 그래비티에 끌려가기, 멀어지기 등)
		public void SetSpeed(float speed)
		{
			// Writes to the TrajectoryData component on the pooled object, so the new speed stays
			// on that component after this flight.
			var trajectoryData = _data.gameObject.GetComponentInChildren<TrajectoryData>();
			if (trajectoryData != null)
				trajectoryData.SetSpeed(speed);
		}

		private void _setModelPosition( Vector3 position )
		{
			if( _root_model_transform == null )
				return;
			
			_root_model_transform.position = position;
		}
		
		private void _setModelDirection( Vector3 direction )
		{
			if( _root_model_transform == null )
				return;
			
			_root_model_transform.rotation = Quaternion.LookRotation( direction );
		}
		
		/// <summary>
		/// Returns true only when OnCollision accepts the hit, which also destroys the projectile.
		/// Hits are skipped on Area objects, when either unit reference is invalid, on the
		/// launching unit itself, and on units whose relation to it equals _ignoreRelationType.
		/// Colliders without unit data, such as terrain, pass with a null Unit.
		/// </summary>
		private bool _collision( RaycastHit hit )
		{
			if( OnCollision == null )
				return false;
			
			UnitRef unit_ref = null;
			if( hit.collider != null && hit.collider.gameObject != null )
			{
				// 몬스터 스킬의 경우는 Area가 붙어서 collider 안으로 들어오면 무조건 충돌처리해서 skip 시킴
				if( hit.collider.gameObject.GetComponent<Area>() != null)
					return false;

				UnitColliderData column = hit.collider.gameObject.GetComponent<UnitColliderData>();
				// AI에선 기수가 유닛에 끼여져있지 않다. UnitRef로 가져와야함.
				if (column == null && hit.collider.gameObject.GetComponent<RideFindAttachBone>())
					column = hit.collider.gameObject.transform.parent.gameObject.GetComponent<UnitColliderData>();

				if ( column != null )
				{
					unit_ref = column.OwnerUnit;

					// 발사한 유닛과 맞은 유닛이 같다면 skip 한다.
					if( Ref.check(_ignore_unit) == false || Ref.check(unit_ref) == false )
						return false;
					
					if( _ignore_unit.Equals( unit_ref ) )
						return false;

					if (Target.checkRelation(_ignore_unit, unit_ref) == _ignoreRelationType)
						return false;
				}
			}
			
			CollisionData data = new CollisionData();
			data.ThisProjectile = this;
			data.Unit = unit_ref;
			data.ContactPoint = hit.point;
			data.ContactNormal = hit.normal;

			if ( OnCollision( data ) == true )
			{
				destroy();
				return true;
			}
			
			return false;
		}
		
		private Trajectory _createTrajectory( TrajectoryData trajectory_data )
		{
			Trajectory trajectory = null;
			// Picks the class from the Type that the data subclass set in its Awake; any other
			// value yields null.
			switch ( trajectory_data.Type )
			{
			case Trajectory.Type.Direct :
				trajectory = new Trajectory_Direct( trajectory_data );
				break;
			case Trajectory.Type.Parabola :
				trajectory = new Trajectory_Parabola( trajectory_data );
				break;
			case Trajectory.Type.Homming :
				trajectory = new Trajectory_Homming( trajectory_data );
				break;
			}
			
			return trajectory;
		}

		// 델리게이트
		public delegate void DestroyCallback( Projectile projectile );
		public delegate bool CollisionCallback( CollisionData data );

		// Local class
		private class DamagedUnitInfo
		{
			public float DamagedTime { get; set; }
			public int Handle { get; set; }
		}
	}
}
