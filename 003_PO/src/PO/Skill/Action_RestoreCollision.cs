/*
 * Restores the sequence object's collision flag after a Collision step changed it; the step is
 * started and finished in one call with no later work.
 */
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public sealed class Action_RestoreCollision :ActionObject<ActionData_RestoreCollision>
	{
		public Action_RestoreCollision(UnitRef actor_unit, ActionData data) : base(actor_unit, data) {
		}

		public override void update(float elapsed_time) {
		}
		public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data) {
			this.IsStarted = true;
			this.IsFinished = true;
			sequence_object.restoreCollisionFlag();
		}
		public override void finishProc(bool force) {
		}
	}
}
