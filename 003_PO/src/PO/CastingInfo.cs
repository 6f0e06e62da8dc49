/*
 * Builds a snapshot of where a cast aims: a forward point, a pinned target and position, a
 * direction, and the nearest enemy and friendly unit. The scanning factories ask
 * _checkCurrentPriority for an enemy preference. They then call _collect, which scans
 * UnitManager's units with Scanner and fills the nearest-unit fields. When a direction is given
 * the scan is a pan, or panFirstAndCircle when requested; when the direction is zero it is a
 * circle. The createForceTarget factories skip scanning and set the fields directly. Properties
 * are written only inside these factories, and Self is a shared instance pinned on the main hero.
 */
namespace PO
{
	using UnityEngine;
	using System.Collections.Generic;

	public class CastingInfo
	{
		public Vector3 ForwardPosition
		{
			get; private set;
		}
		public Vector3 PinnedPosition
		{
			get;
			private set;
		}
		public Vector3 Direction
		{
			get;
			private set;
		}
		public UnitRef PinnedTarget
		{
			get; private set;
		}
		public UnitRef ClosestEnemy
		{
			get;
			private set;
		}
		public UnitRef ClosestFriendly
		{
			get;
			private set;
		}
		public static CastingInfo Self
		{
			get;
			private set;
		}
		/// <summary>
		/// Until this runs, Self is null; afterwards caster and target are the same unit, so Self's
		/// Direction is a zero offset and its pinned position is the hero's own.
		/// </summary>
		public static void setup( UnitRef main_hero )
		{
			Self = createForceTarget( main_hero, main_hero );
		}

		/// <summary>
		/// Scans in the given direction, then resolves the pinned target. It starts from the
		/// caster's main target and replaces it with the nearest enemy when panFirstAndCircle is
		/// set or when that target is invalid or a corpse. Example: the main target is a corpse and
		/// an enemy is scanned; PinnedTarget becomes that enemy and PinnedPosition its position. If
		/// no valid unit remains, PinnedPosition keeps its zero default.
		/// </summary>
		public static CastingInfo create( UnitRef caster, Vector3 direction, float check_dist, float check_height, bool panFirstAndCircle = false )
		{
			CastingInfo info = new CastingInfo();
			// Point just ahead of the caster: its position plus its facing vector.
			info.ForwardPosition = caster.get().getPosition() + caster.get().getDirection();
			EnemyPriority priority = _checkCurrentPriority( caster, ref direction );
			_collect( caster, check_dist, check_height, direction, ref info, priority, panFirstAndCircle );

			// Aims at the nearest enemy as an unnormalised 2D offset when one was found; otherwise
			// the requested direction is kept.
			if ( Ref.check( info.ClosestEnemy ) ) {
				info.Direction = info.ClosestEnemy.get().getPosition2D() - caster.get().getPosition2D();
			} else {
				info.Direction = direction;
			}
			UnitRef targetUnitUnitRef = caster.get().getMainTargetUnit();
			if ( Ref.check( targetUnitUnitRef ) ) {
				info.PinnedTarget = targetUnitUnitRef;
			} else {
				info.PinnedTarget = UnitRef.Null;
			}

			if (panFirstAndCircle) info.PinnedTarget = info.ClosestEnemy;

			if ( !Ref.check( info.PinnedTarget ) || info.PinnedTarget.get().isCorpse() ) {
				info.PinnedTarget = info.ClosestEnemy;
			} else {
				info.PinnedPosition = info.PinnedTarget.get().getPosition();
			}

			// Needed for the fallback branch above, which swaps the target without setting a
			// position; for a still-valid main target this repeats the same assignment.
			if ( Ref.check( info.PinnedTarget ) ) {
				info.PinnedPosition = info.PinnedTarget.get().getPosition();
			}
			return info;
		}

		/// <summary>
		/// A cast along the given direction that gathers units around the caster with no distance or
		/// height bound. Nothing in the casting reads always_success or the casting window
		/// (casting_start_time to casting_end_time).
		/// </summary>
		public static CastingInfo create( UnitRef caster, Vector3 direction, bool always_success, int casting_start_time, int casting_end_time )
		{
			return create( caster, direction, float.MaxValue, float.MaxValue );
		}

		/// <summary>
		/// Pins the given target if valid and runs a circle scan, since the direction is zero, only
		/// to fill ClosestEnemy and ClosestFriendly. Direction stays zero, and the scan never
		/// replaces the pinned target.
		/// </summary>
		public static CastingInfo create( UnitRef caster, UnitRef target, float check_dist, float check_height )
		{
			CastingInfo info = new CastingInfo();
			info.ForwardPosition = Vector3.zero;
			if ( Ref.check( target ) ) {
				info.PinnedTarget = target;
				info.PinnedPosition = target.get().getPosition();
			}

			Vector3 direction = Vector3.zero;
			EnemyPriority priority = _checkCurrentPriority( caster, ref direction );
			_collect( caster, check_dist, check_height, direction, ref info, priority );

			return info;
		}
		/// <summary>
		/// Pins the target with no scan and sets ClosestEnemy to the same unit, so code reading
		/// either field agrees. An invalid target yields an instance with every field at its
		/// default.
		/// </summary>
		public static CastingInfo createForceTarget( UnitRef caster, UnitRef target )
		{
			CastingInfo info = new CastingInfo();
			if ( Ref.check( target ) ) {
				info.PinnedTarget = target;
				info.PinnedPosition = info.PinnedTarget.get().getPosition();
				info.Direction = target.get().getPosition2D() - caster.get().getPosition2D();
				info.Direction.Normalize();
				info.ClosestEnemy = target;
				info.ForwardPosition = Vector3.zero;
			}
			return info;
		}

		/// <summary>
		/// A zero-length position or direction counts as not supplied. Position then falls back to
		/// the target's position. Direction falls back to the offset toward the target, or to the
		/// caster's target direction when the target is invalid. PinnedTarget and ClosestEnemy take
		/// the target even when it is not valid.
		/// </summary>
		public static CastingInfo createForceTarget( UnitRef caster, UnitRef target, Vector3 position, Vector3 direction )
		{
			CastingInfo info = new CastingInfo();
			info.PinnedTarget = target;
			if ( position.sqrMagnitude > 0.0f ) {
				info.PinnedPosition = position;
			} else if ( Ref.check( target ) ) {
				info.PinnedPosition = info.PinnedTarget.get().getPosition();
			}

			if ( direction.sqrMagnitude > 0.0f ) {
				info.Direction = direction;
			} else if ( Ref.check( target ) ) {
				info.Direction = target.get().getPosition2D() - caster.get().getPosition2D();
				info.Direction.Normalize();
			} else {
				info.Direction = caster.get().getTargetDirection();
			}

			info.ClosestEnemy = target;
			info.ForwardPosition = Vector3.zero;

			return info;
		}

		/// <summary>
		/// The position is stored as given whether or not the target is valid; only a valid target
		/// is pinned, and a circle scan then fills the nearest enemy and friendly.
		/// </summary>
		public static CastingInfo create( UnitRef caster, UnitRef target, Vector3 position, float check_dist, float check_height )
		{
			CastingInfo info = new CastingInfo();
			if ( Ref.check( target ) ) {
				info.ForwardPosition = Vector3.zero;
				info.PinnedTarget = target;
			}
			info.PinnedPosition = position;

			Vector3 direction = Vector3.zero;
			EnemyPriority priority = _checkCurrentPriority( caster, ref direction );
			_collect( caster, check_dist, check_height, direction, ref info, priority );

			return info;
		}

		/// <summary>
		/// Nearness is scored as squared distance minus unit radius; a unit 3 away with radius 0.5
		/// scores 9 - 0.5 = 8.5, and the lowest score wins. Units that are neither enemy nor
		/// friendly are skipped.
		/// </summary>
		private static void _collect( UnitRef caster, float check_dist, float check_height, Vector3 direction, ref CastingInfo info, EnemyPriority priority, bool panFirstAndCircle = false )
		{
			float closest_e = float.MaxValue;
			float closest_f = float.MaxValue;
			Vector3 casterPosition = caster.get().getPosition();
			List<UnitRef> scanned_list = null;
			// A non-zero direction selects a directional scan with a 90.0f angle argument; a zero
			// direction scans a circle.
			if ( direction.sqrMagnitude > 0.0f ) {
				if (panFirstAndCircle) {
					Scanner.panFirstAndCircle( casterPosition, check_dist, check_height, 90.0f, direction, Singleton<UnitManager>.Instance.getAllUnits(), priority, out scanned_list );
				} else
					Scanner.pan( casterPosition, check_dist, check_height, 90.0f, direction, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_list );
			} else {
				Scanner.circle( casterPosition, check_dist, check_height, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_list );
			}


			UnitRef heroPriorityUnit = UnitRef.Null;
			UnitRef monsterPriorityUnit = UnitRef.Null;

			// Moves units of the preferred type to the front, so preferred units set closest_e
			// before others can lower it. The last preferred unit to beat closest_e is then the
			// nearest of that type. Example with Player priority: a hero scores 8.5 and a monster
			// scores 3. The hero is visited first and recorded, the monster then becomes
			// ClosestEnemy, and the override after the loop restores the hero.
			if ( priority != EnemyPriority.None ) {
				scanned_list.Sort( ( UnitRef l, UnitRef r ) => {
					Unit LUnit = l.get();
					Unit RUnit = r.get();
					if ( priority == EnemyPriority.Player ) {
						if ( LUnit.getType() == UnitType.Monster && RUnit.getType() == UnitType.Hero )
							return 1;
						else if ( LUnit.getType() == UnitType.Hero && RUnit.getType() == UnitType.Monster )
							return -1;
					} else {
						if ( LUnit.getType() == UnitType.Hero && RUnit.getType() == UnitType.Monster )
							return 1;
						else if ( LUnit.getType() == UnitType.Monster && RUnit.getType() == UnitType.Hero )
							return -1;
					}
					return 0;
				} );
			}

			for ( int i = 0; i < scanned_list.Count; i++ ) {
				// Enemies and friendlies each keep their own running minimum.
				PParam3.PParamData_One.FactionRelationType factionType = Target.checkRelation( caster, scanned_list[i] );
				if ( factionType == PParam3.PParamData_One.FactionRelationType.FRT_Enemy ) {
					Unit TargetUnit = scanned_list[ i ].get();
					Vector3 dist_vec = TargetUnit.getPosition() - casterPosition;
					if ( closest_e > dist_vec.sqrMagnitude - TargetUnit.getRadius() ) {
						//이전 타겟보다 가까운 타겟 발견.
						closest_e = dist_vec.sqrMagnitude - TargetUnit.getRadius();
						info.ClosestEnemy = scanned_list[ i ];
						// A unit becomes its type's priority candidate only when it also sets a
						// new overall minimum.
						if ( priority != EnemyPriority.None ) {
							if ( TargetUnit.getType() == UnitType.Hero ) {
								heroPriorityUnit = scanned_list[ i ];
							} else if ( TargetUnit.getType() == UnitType.Monster ) {
								monsterPriorityUnit = scanned_list[ i ];
							} else {
								Logger.error( "적 유닛 타입으로 Hero도 아니고 Monster도 아닌 것이 있네...{0}", scanned_list[ i ].get().getType() );
							}
						}
					}
				} else if ( factionType == PParam3.PParamData_One.FactionRelationType.FRT_Friendly ) {
					Vector3 dist_vec = scanned_list[ i ].get().getPosition() - casterPosition;
					if ( closest_f > dist_vec.sqrMagnitude - scanned_list[ i ].get().getRadius() ) {
						closest_f = dist_vec.sqrMagnitude - scanned_list[ i ].get().getRadius();
						info.ClosestFriendly = scanned_list[ i ];
					}
				}
			}
			
			// With a priority, a recorded unit of the preferred type beats a nearer unit of the
			// other type; if none was recorded, the plain nearest enemy stays.
			if ( priority != EnemyPriority.None ) {
				if ( priority == EnemyPriority.Player ) {
					if ( (object)heroPriorityUnit != (object)UnitRef.Null ) {
						info.ClosestEnemy = heroPriorityUnit;
					}
				} else {
					if ( (object)monsterPriorityUnit != (object)UnitRef.Null ) {
						info.ClosestEnemy = monsterPriorityUnit;
					}
				}
			}
		}

		/// <summary>
		/// Only the local player's hero gets a preference. It gets Player when the auto-play
		/// manager has PvP battle enabled, and Monster otherwise, including when that manager is
		/// null, which is logged as an error. Every other unit gets None, so its nearest enemy is
		/// picked purely by distance.
		/// </summary>
		private static EnemyPriority _checkCurrentPriority( UnitRef checkUnit, ref Vector3 direction )
		{
			if ( !SingletonMB<World>.Instance.isMyHero( checkUnit ) )
				return EnemyPriority.None;
			if ( SingletonMB<World>.Instance.AutoPlayManager != null ) {
				if ( SingletonMB<World>.Instance.AutoPlayManager.IsEnablePVP_Battle )
					return EnemyPriority.Player;
				else
					return EnemyPriority.Monster;
			} else {
				Logger.error( "플레이중 AutoPlayManager 가 NULL 일 수 있나...?" );
				return EnemyPriority.Monster;
			}
		}

	}

}
