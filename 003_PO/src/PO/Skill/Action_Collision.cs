/*
 * Turns the sequence object's collision flag on when Flag is nonzero and off when it is zero.
 */
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public sealed class Action_Collision :ActionObject<ActionData_Collision>
	{
		private SequenceObject _sequence_object = null;

		public Action_Collision(UnitRef actor_unit, ActionData data) : base(actor_unit, data) {
		}

		public override void update(float elapsed_time) {
		}
		public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data) {
			this.IsStarted = true;
			_sequence_object = sequence_object;
			_sequence_object.collisionFlag(_data.Flag != 0);
		}
		public override void finishProc(bool force) {
			if (this.IsFinished == true || this.IsStarted == false) return;
			this.IsFinished = true;

			// A normal finish keeps the flag as set; only a forced finish restores it here, and a
			// RestoreCollision step can restore it later.
			if (force && _sequence_object != null) _sequence_object.restoreCollisionFlag();
		}
	}
}
