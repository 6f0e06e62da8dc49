/*
 * Stops and removes the camera shake registered with the sequence object under ID, such as one
 * started by a Shake step, and finishes at once.
 */
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public sealed class Action_StopShake :ActionObject<ActionData_StopShake>
	{
		public Action_StopShake(UnitRef actor_unit, ActionData data) : base(actor_unit, data) {
		}

		public override void update(float elapsed_time) {
		}
		public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data) {
			this.IsStarted = true;
			this.IsFinished = true;
			sequence_object.stopAndRemoveManagedShake(_data.ID);
		}
		public override void finishProc(bool force) {
		}
	}
}
