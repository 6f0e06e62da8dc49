/*
 * Starts a named camera shake when the main hero is within ApplyDist of the caster. If ID is
 * nonzero, the shake handle is registered with the sequence object, so a StopShake step or a
 * forced finish can stop it.
 */
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public sealed class Action_Shake :ActionObject<ActionData_Shake>
	{
		private int _shake_id = 0;
		private SequenceObject _sequence_object = null;

		public Action_Shake(UnitRef actor_unit, ActionData data) : base(actor_unit, data) {
		}

		public override void update(float elapsed_time) {
		}
		public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data) {
			this.IsStarted = true;

			Vector3 dist = Vector3.zero;
			HeroRef main_hero = SingletonMB<World>.Instance.getMainHero();
			// With no valid main hero, the step returns before it registers anything.
			if (Ref.check(main_hero) == false) return;
			dist = main_hero.get().getPosition() - _actor_unit.get().getPosition();

			// Squared lengths are compared, so an ApplyDist of 10 covers a hero whose sqrMagnitude
			// is up to 100.
			if (dist.sqrMagnitude <= _data.ApplyDist*_data.ApplyDist)
			{	CameraShakeData csd = HideSingletonMB<CameraShakeContainer>.Instance.getData(_data.ShakeName);
				if (csd != null && SingletonMB<CameraAnchor>.Instance != null)
				{	_shake_id = SingletonMB<CameraAnchor>.Instance.shake(csd);
				}
			}

			_sequence_object = sequence_object;
			if (_data.ID != 0) _sequence_object.addManagedShake(_data.ID, _shake_id);
		}
		public override void finishProc(bool force) {
			if (this.IsFinished == true || this.IsStarted == false) return;
			this.IsFinished = true;

			if (force)
			{	if (_data.ID != 0)
				{	if (_sequence_object != null) _sequence_object.stopAndRemoveManagedShake(_data.ID);
				}
				else
				{	SingletonMB<CameraAnchor>.Instance.stopShake(_shake_id, 0.0f);
				}
			}
		}
	}
}
