/*
 * Runs a teleport in steps. The caster plays a disappear animation and is hidden, then waits
 * unseen until a synced position arrives, and is shown there with an appear animation. Its
 * movement is stopped and it is excluded from searching while the teleport runs. finishProc shows
 * and re-includes the caster so an interrupted teleport does not leave it hidden or unsearchable.
 */
using System;
using UnityEngine;

namespace PO.Skill
{
	public sealed class SKILL_SoulAbyss_Teleport : Skill.Object
	{
        enum Step
        {
            NONE = 0,
            DISAPPEAR,
            MOVE,
            APPEAR,
            DONE,
        };
        Step _currentStep;
        
		public SKILL_SoulAbyss_Teleport(UnitRef caster, CastingInfo casting_info, Property skill_property) : base (caster, casting_info, skill_property)
		{
		}

		public override void startCustom()
		{
            base.startCustom();

            {
                string ani_name = _getAniName(0);
                _cur_ani_name = _playAni(0, ani_name, false, 1f);
            }

            _currentStep = Step.DISAPPEAR;

            _caster.get().getMoveAgent().stop();
            // The caster stays out of searching for the whole teleport and is put back once the
            // appear animation ends, or by finishProc when the skill ends early.
            _caster.get().excludeSearching(UnitExcludeKey.SKILL_SoulAbyss_Teleport, false);     
        }

        public override void receivedSyncData(SyncDataType data_type, params object[] args)
		{
			base.receivedSyncData(data_type, args);

			{
                // Any sync data is taken as the appear position in args[0], whatever the step. If
                // it arrives during DISAPPEAR, the step jumps to APPEAR and the hide is skipped.
                Vector3 apper_pos = (Vector3)args[0];

                _caster.get().show(UnitVisibleKey.SKILL_SoulAbyss_Teleport);
                _caster.get().setPosition(apper_pos, false);

                _currentStep = Step.APPEAR;

                {
                    string ani_name = _getAniName(1);
                    _cur_ani_name = _playAni(1, ani_name, false, 1f);
                }
            }
		}

		public override void finishProc()
		{
			if (Ref.check(_caster))
			{
				_caster.get().show(UnitVisibleKey.SKILL_SoulAbyss_Teleport);
				_caster.get().includeSearching(UnitExcludeKey.SKILL_SoulAbyss_Teleport);
			}
			base.finishProc();
		}

		public override bool isFinished()
		{
            // A caster reference that no longer checks out ends the skill at once.
            if (Ref.check(_caster) == false)
                return true;

            if (_next_effect_data_list.Count > 0)
				return false;

            if (_currentStep == Step.DONE)
                return true;

            return false;
        }

		protected override void _updateCustom(float elapsed_time)
		{
			base._updateCustom(elapsed_time);

            // MOVE has no update of its own; the caster stays hidden there until receivedSyncData
            // moves it on.
            if (_currentStep == Step.DISAPPEAR)
            {
                if (_caster.get().isAnimationFinished(_cur_ani_name) == true)
                {
                    _caster.get().hide(UnitVisibleKey.SKILL_SoulAbyss_Teleport);

                    _currentStep = Step.MOVE;
                }
            }
            else if (_currentStep == Step.APPEAR)
            {
                if (_caster.get().isAnimationFinished(_cur_ani_name) == true)
                {
                    _currentStep = Step.DONE;

                    _caster.get().includeSearching(UnitExcludeKey.SKILL_SoulAbyss_Teleport);
                }
            }
        }
    }
}
