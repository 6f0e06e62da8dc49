/*
 * Switches the caster's target to the unit found by TargetID and passes it to the caster's
 * synchronizer as a Monster_TargetChanged event. The step finishes at once and does nothing more
 * when the lookup gives an invalid reference.
 */
using UnityEngine;

using PO.Network;
using Shared;

namespace PO.Skill
{
	public sealed class Action_ChangeTarget :ActionObject<ActionData_ChangeTarget>
	{
		public Action_ChangeTarget(UnitRef actor_unit, ActionData data) : base(actor_unit, data) {
		}

		public override void update(float elapsed_time) {
		}
		public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data) {
			this.IsStarted = true;
			this.IsFinished = true;

			UnitRef monster = target_data.getTarget(_data.TargetID);
			if (Ref.check(monster) == false) return;
			_actor_unit.get().getSynchronizer().receive(Network.Synchronizer.DataType.Monster_TargetChanged, monster);
		}
		public override void finishProc(bool force) {
		}
	}
}
