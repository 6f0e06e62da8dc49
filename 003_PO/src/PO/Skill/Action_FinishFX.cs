/*
 * Stops and removes the effect that an FX step registered with the sequence object under the same
 * ID; the step finishes as soon as it starts.
 */
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public sealed class Action_FinishFX :ActionObject<ActionData_FinishFX>
	{
		public Action_FinishFX(UnitRef actor_unit, ActionData data) : base(actor_unit, data) {
		}

		public override void update(float elapsed_time) {
		}
		public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data) {
			this.IsStarted = true;
			this.IsFinished = true;

			sequence_object.stopAndRemoveManagedFX(_data.ID);
		}
		public override void finishProc(bool force) {
		}
	}
}
