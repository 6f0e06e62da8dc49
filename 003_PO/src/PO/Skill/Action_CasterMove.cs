/*
 * Moves the caster to a resolved position through its MoveAgent, either at once or over TimeMS
 * milliseconds. A timed move lowers the agent's collide priority while it runs. finishProc
 * restores the saved priority, and update calls finishProc once the agent is back in the Staying
 * state.
 */
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public sealed class Action_CasterMove :ActionObject<ActionData_CasterMove>
	{
		private MoveAgent.CollidePriority _origin_collide_priority = MoveAgent.CollidePriority.Low;

		public Action_CasterMove(UnitRef actor_unit, ActionData data) : base(actor_unit, data) {

		}

		public override void update(float elapsed_time) {
			if (this.IsStarted == false || this.IsFinished == true) return;
			if (_data.TimeMS > 0)
			{
				MoveAgent agent = _actor_unit.get().getMoveAgent();
				if (agent != null && agent.getState() == MoveAgent.State.Staying)
				{	this.finishProc(false);
				}
			}
		}
		public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data) {
			this.IsStarted = true;

			MoveAgent agent = _actor_unit.get().getMoveAgent();
			if (agent == null) return;
			Vector3 target_position = position_data.getPosition(_data.PositionID);

			if (_data.RotateToPosition == 1) _actor_unit.get().setRotation(Quaternion.LookRotation(target_position - _actor_unit.get().getPosition()));

			// A TimeMS of 0 or less warps at once; update ignores that case, so such a step
			// finishes only when finishProc is called from outside.
			if (_data.TimeMS <= 0)	agent.warp(target_position);
			else
			{	//이동속도 = 총이동거리 / 목표시간
				// Speed is the distance times 1000 over TimeMS: 6 units in 2000 ms gives 3 units
				// per second.
				float move_speed = (target_position-_actor_unit.get().getPosition()).magnitude * (1000.0f / (float)_data.TimeMS);
				agent.moveTo(target_position);
				agent.setSpeed(move_speed);
				_origin_collide_priority = agent.getCollidePriorityType();
				agent.collidePriority(MoveAgent.CollidePriority.Low);
			}
		}
		public override void finishProc(bool force) {
			if (this.IsFinished == true || this.IsStarted == false) return;
			this.IsFinished = true;

			if (_data.TimeMS > 0)
			{	MoveAgent agent = _actor_unit.get().getMoveAgent();
				if (agent != null)
				{	agent.stop();
					agent.collidePriority(_origin_collide_priority);
				}
			}
		}
	}
}
