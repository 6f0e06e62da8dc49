/*
 * Moves a hero to Property.ReservedData_Move.MovePoint at its own move speed, turning toward the
 * point on each frame. It returns to Idle when the move agent reports it is staying.
 */
using System;
using UnityEngine;
namespace PO.AI
{
	public sealed class LowState_H_Move : LowState
	{
		public LowState_H_Move() : base(LowState.Type.HMove)
		{
		}
		public override void update(float elapsed_time)
		{
			if (this.Property.Owner.get().getMoveAgent().getState() == MoveAgent.State.Staying)
			{
				this._change_state(LowState.Type.Idle, false);
				return;
			}
			Unit unit = this.Property.Owner.get();
			// The unit faces the destination rather than its direction of motion.
			Vector3 vector = this.Property.ReservedData_Move.MovePoint - unit.getPosition();
			vector.Normalize();
			unit.setDirection(vector, false);
		}
		public override void enter(LowState.Type prev_state)
		{
			Unit unit = this.Property.Owner.get();
			unit.setState(UnitState.Type.Move, false, null);
			MoveAgent moveAgent = unit.getMoveAgent();
			moveAgent.setSpeed(unit.getMoveSpeed());
			moveAgent.moveTo(this.Property.ReservedData_Move.MovePoint);
		}
		public override void leave()
		{
		}
	}
}
