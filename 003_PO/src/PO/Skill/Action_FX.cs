/*
 * Spawns a named effect from the FX container and places it at a resolved position. Unless ID is
 * -1, the effect is registered with the sequence object under that ID, so a FinishFX step or a
 * forced finish can stop it. With ID -1 the effect stays unmanaged and is held only by this step.
 */
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public sealed class Action_FX :ActionObject<ActionData_FX>
	{	private FXHelper _fx = null;
		private SequenceObject _sequence_object = null;

		public Action_FX(UnitRef actor_unit, ActionData data) : base(actor_unit, data) {
		}

		public override void update(float elapsed_time) {
		}
		public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data) {
			this.IsStarted = true;

			Vector3 dest = position_data.getPosition(_data.PositionID);

			_fx = HideSingletonMB<FXContainer>.Instance.getFX(_data.FxName, FXHelper.eFxLodLevel.High, false);

			if(_fx != null) {
				Object skill = _actor_unit.get().getCurrentSkill();
				if(skill != null) {
					// When the caster's current skill has a LOCAL_POINT apply scope, the effect
					// sits on the caster and faces the destination; otherwise it sits at the
					// destination and can copy the caster's rotation.
					if(skill.Property.getRawSkillData(skill.Property.getRawSkillData().Effect_1_1).ApplyScope == (int)Skill.APPLY_CHECK.LOCAL_POINT) {
						_fx.setPosition(_actor_unit.get().getPosition());
						Quaternion rot = Quaternion.LookRotation((dest - _actor_unit.get().getPosition()).normalized);
						_fx.setRotation(rot);
					} else {
						_fx.setPosition(dest);
						if(_data.SetActorsRotation == 1 && Ref.check(_actor_unit)) {
							_fx.setWorldRotation(_actor_unit.get().getRotation());
						}
					}
				} else {
					_fx.setPosition(dest);
					if(_data.SetActorsRotation == 1 && Ref.check(_actor_unit)) {
						_fx.setWorldRotation(_actor_unit.get().getRotation());
					}
				}
			}

			_sequence_object = sequence_object;
			if (_data.ID != -1) _sequence_object.addManagedFX(_data.ID, _fx);
		}
		public override void finishProc(bool force) {
			if (this.IsFinished==true) return;
			this.IsFinished = true;

			// Only a forced finish removes the effect; a normal finish leaves it playing.
			if (force)
			{	if (_data.ID != -1)
				{	if (_sequence_object != null) _sequence_object.stopAndRemoveManagedFX(_data.ID);
				}
				else
				{	if (_fx != null)
					{	_fx.destroy(false);
						_fx = null;
					}
				}
			}
		}
	}
}
