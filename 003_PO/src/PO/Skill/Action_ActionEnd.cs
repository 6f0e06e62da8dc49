/*
 * A step with no effect: start marks it started and finished in one call, and update and
 * finishProc do nothing.
 */
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public sealed class Action_ActionEnd :ActionObject<ActionData_ActionEnd>
	{
		public Action_ActionEnd(UnitRef actor_unit, ActionData data) : base(actor_unit, data) {
		}

		public override void update(float elapsed_time) {
		}
		public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data) {
			this.IsStarted = true;
			this.IsFinished = true;
		}
		public override void finishProc(bool force) {
		}
	}
}
