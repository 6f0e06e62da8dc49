/*
 * Drives a locally controlled monster's patrol: each update may search for a hero to engage and,
 * while idle, periodically walks to a random navmesh point near its start position. Two countdown
 * timers pace these actions, and each is reset with random jitter. Searching runs only in battle
 * stance or with aggressive propensity. A found target is stored in Property.TargetUnit before the
 * high state switches to Engage. Patrol moves are handed to the Move low state through
 * Property.ReservedData_Move.
 */
using System;
using System.Collections.Generic;
namespace PO.AI
{
	public sealed class HighState_Patrol : HighState
	{
		private float _searching_timer;
		private float _patrol_timer;
		public HighState_Patrol() : base(HighState.Type.Patrol)
		{
		}
		public override void update(float elapsed_time)
		{
			base.update(elapsed_time);
			// Searching is gated here: a non-aggressive unit in normal stance never looks for
			// heroes and only patrols.
			if (this.Property.Owner.get().getBattleStance() == BattleStance.Battle || this.Property.Propensity == PParam3.PParamData_One.Propensity.AGGRESSIVE)
			{
				this._searching_timer -= elapsed_time;
				if (this._searching_timer <= 0f)
				{
					this._resetSearchingTimer();
					// Returning right after the switch skips the patrol countdown for this frame.
					if (this._searchingEnemy())
					{
						this._change_high_state(HighState.Type.Engage, false);
						return;
					}
				}
			}
			// The patrol timer counts down only while idle, so time spent walking does not shorten
			// the next wait.
			if (this._current_state.ThisType == LowState.Type.Idle)
			{
				this._patrol_timer -= elapsed_time;
				if (this._patrol_timer <= 0f)
				{
					this._resetPatrolTimer();
					this._startPatrol();
				}
			}
		}
		public override void enter(HighState.Type prev_state)
		{
			// Timers reset only on a fresh start with no previous high state; coming back from
			// another state resumes the leftover countdowns.
			if (prev_state == HighState.Type.None)
			{
				this._resetSearchingTimer();
				this._resetPatrolTimer();
			}
			this.Property.TargetUnit = null;
			this.changeState(LowState.Type.Idle, true);
		}
		public override void leave()
		{
		}
		public override void message(Message msg_data)
		{
		}
		private void _resetSearchingTimer()
		{
			// Example: a SearchingDelay of 5 gives a jitter of 0.5, so the next search comes 4.5
			// to 5.5 seconds later.
			float jitter = this.Property.SearchingDelay * 0.1f;
			this._searching_timer = this.Property.SearchingDelay + UnityEngine.Random.Range(-jitter, jitter);
		}
		private void _resetPatrolTimer()
		{
			// Example: a PatrolDelay of 10 gives a jitter of 3, so the next patrol starts 7 to 13
			// seconds later.
			float jitter = this.Property.PatrolDelay * 0.3f;
			this._patrol_timer = this.Property.PatrolDelay + UnityEngine.Random.Range(-jitter, jitter);
		}
		private bool _searchingEnemy()
		{
			return this._SetTargetUnitToHero();
		}
		private void _startPatrol()
		{
			if (this.Property.Owner.get().getStateType() == UnitState.Type.Abnormal)
			{
				return;
			}
			UnityEngine.Vector3 zero = UnityEngine.Vector3.zero;
			// Tries to pick a point within PatrolDist of StartPos; if none is found, the unit
			// stays idle until the timer fires again.
			if (Utility.randomPosOnNavi(this.Property.StartPos, this.Property.PatrolDist, ref zero))
			{
				this.Property.ReservedData_Move.MovePoint = zero;
				this.Property.ReservedData_Move.AlwaysRotateToTarget = false;
				// With NeedCalcMovingSpeed false, LowState_Move walks with moveTo at stance speed
				// and does not use TimeMS.
				this.Property.ReservedData_Move.NeedCalcMovingSpeed = false;
				this.Property.ReservedData_Move.TimeMS = 0;
				this.changeState(LowState.Type.Move, false);
			}
		}
		private bool _SetTargetUnitToHero()
		{
			// The owner's main target wins over any nearby hero.
			UnitRef mainTargetUnit = this.Property.Owner.get().getMainTargetUnit();
			if (Ref.check(mainTargetUnit))
			{
				this.Property.TargetUnit = mainTargetUnit;
				return true;
			}
			UnityEngine.Vector3 position = this.Property.Owner.get().getPosition();
			// NPC-flagged monsters for which IsOurNPC holds skip the area scan.
			if (this.Property.Owner.asMonster().get().getMonsterData().IsNpc == 1 && this.Property.Owner.asMonster().get().IsOurNPC(this.Property.Owner.asMonster().asUnit()))
			{
				return false;
			}
			List<UnitRef> allUnits = Singleton<UnitManager>.Instance.getAllUnits();
			List<UnitRef> list;
			Scanner.circle(position, this.Property.SearchingDist, 2147483648f, allUnits, out list);
			float nearestSqrDistance = float.MaxValue;
			UnitRef unitRef = null;
			for (int i = 0; i < list.Count; i++)
			{
				if (Ref.check(list[i].asHero()))
				{
					UnityEngine.Vector3 position2 = list[i].get().getPosition();
					float sqrDistance = UnityEngine.Vector3.SqrMagnitude(position - position2);
					// The strict comparison keeps the first of equally near heroes, and squared
					// distances avoid a square root.
					if (nearestSqrDistance > sqrDistance)
					{
						nearestSqrDistance = sqrDistance;
						unitRef = list[i];
					}
				}
			}
			if (Ref.check(unitRef))
			{
				this.Property.TargetUnit = unitRef;
				return true;
			}
			return false;
		}
	}
}
