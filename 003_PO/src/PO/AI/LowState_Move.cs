/*
 * Walks a unit to Property.ReservedData_Move.MovePoint and returns to Idle when the move agent
 * stops. With NeedCalcMovingSpeed false, it walks at stance speed, reapplied on every frame. With
 * it true, the move is timed: a TimeMS of zero or less warps at once. Otherwise the speed is set
 * so the path takes TimeMS, and the animation speed is scaled to match until leave resets it.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
namespace PO.AI
{
	public sealed class LowState_Move : LowState
	{
		private Vector3 _last_pos = Vector3.zero;
		public LowState_Move() : base(LowState.Type.Move)
		{
		}
		public override void update(float elapsed_time)
		{
			Unit unit = this.Property.Owner.get();
			MoveAgent moveAgent = unit.getMoveAgent();
			if (moveAgent.getState() == MoveAgent.State.Staying)
			{
				this._change_state(LowState.Type.Idle, false);
				return;
			}
			// Battle stance may change mid-walk, so the speed is re-picked each frame: move speed
			// in battle, walk speed otherwise.
			if (!this.Property.ReservedData_Move.NeedCalcMovingSpeed)
			{
				if (unit.getBattleStance() == BattleStance.Battle)
				{
					moveAgent.setSpeed(unit.getMoveSpeed());
				}
				else
				{
					moveAgent.setSpeed(this.Property.WalkSpeed);
				}
			}
			if (Ref.check(this.Property.TargetUnit) && this.Property.ReservedData_Move.AlwaysRotateToTarget)
			{
				Vector3 dir = this.Property.TargetUnit.get().getPosition2D() - unit.getPosition2D();
				unit.setDirection(dir, false);
			}
			else
			{
				// Without a target to watch, the unit faces along the distance moved since the
				// last frame.
				Vector3 dir2 = unit.getPosition() - this._last_pos;
				unit.setDirection(dir2, false);
			}
			this._last_pos = unit.getPosition();
		}
		public override void enter(LowState.Type prev_state)
		{
			this.Property.Owner.get().setState(UnitState.Type.Move, false, null);
			MoveAgent moveAgent = this.Property.Owner.get().getMoveAgent();
			if (!this.Property.ReservedData_Move.NeedCalcMovingSpeed)
			{
				if (this.Property.Owner.get().getBattleStance() == BattleStance.Battle)
				{
					moveAgent.setSpeed(this.Property.Owner.get().getMoveSpeed());
				}
				else
				{
					moveAgent.setSpeed(this.Property.WalkSpeed);
				}
				moveAgent.moveTo(this.Property.ReservedData_Move.MovePoint);
			}
			else if (this.Property.ReservedData_Move.TimeMS <= 0)
			{
				// A zero or negative duration places the unit at the point instantly.
				moveAgent.warp(this.Property.ReservedData_Move.MovePoint);
			}
			else
			{
				NavMeshPath navMeshPath = moveAgent.calculatePath(this.Property.ReservedData_Move.MovePoint);
				if (navMeshPath != null)
				{
					float moveSpeed = 0f;
					if (this.Property.Owner.get().getBattleStance() == BattleStance.Battle)
					{
						moveSpeed = this.Property.Owner.get().getBaseMoveSpeed();
					}
					else
					{
						moveSpeed = this.Property.WalkSpeed;
					}
					float pathLength = Utility.calculatePathLength(navMeshPath);
					// A missing or zero-length path leaves the agent without a new move order.
					if (pathLength > 0f)
					{
						// Example: a 6 m path with TimeMS 2000 gives d of 2 and a speed of 3; with
						// a walk speed of 1.5, the animation plays at 2x.
						float d = (float)this.Property.ReservedData_Move.TimeMS / 1000f;
						float pathSpeed = pathLength / d;
						moveAgent.setSpeed(pathSpeed);
						moveAgent.moveFrom(navMeshPath);
						// The ratio against base speed in battle, or walk speed otherwise, keeps
						// the animation in step with the forced pace.
						float globalAniSpeed = pathSpeed / moveSpeed;
						this.Property.Owner.get().setGlobalAniSpeed(globalAniSpeed);
					}
				}
			}
			// Re-entering from Move keeps the facing along the last step, using _last_pos from the
			// previous run.
			if (prev_state == LowState.Type.Move)
			{
				Vector3 dir = this.Property.Owner.get().getPosition() - this._last_pos;
				this.Property.Owner.get().setDirection(dir, false);
			}
			this._last_pos = this.Property.Owner.get().getPosition();
		}
		public override void leave()
		{
			this.Property.Owner.get().resetGlobalAniSpeed();
		}
	}
}
