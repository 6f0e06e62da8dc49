/*
 * Starts the skill effect named by SkillEffectID through the sequence object and finishes at once;
 * PositionID serves as the key for both the target unit lookup and the position lookup.
 */
using UnityEngine;

using PParam3;

namespace PO.Skill
{
	public sealed class Action_SkillEffect :ActionObject<ActionData_SkillEffect>
	{
		public Action_SkillEffect(UnitRef actor_unit, ActionData data) : base(actor_unit, data) {
		}

		public override void update(float elapsed_time) {
		}
		public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data) {
			this.IsStarted = true;
			this.IsFinished = true;

			int position_id = _data.PositionID;
			UnitRef target = target_data.getTarget(position_id);
			Vector3 position = position_data.getPosition(position_id);
			sequence_object.startEffect((PParamData_One._ID_SkillEffect)_data.SkillEffectID, target, position);
		}
		public override void finishProc(bool force) {
		}
	}
}
