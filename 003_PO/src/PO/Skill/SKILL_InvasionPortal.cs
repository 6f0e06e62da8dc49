 /*
  * Shows a casting bar for the local player's hero that fills over Property.CastingTime, while the
  * hero can still move and chain into a next skill combo. startCasting records whether the caster
  * is the local hero, and every later hook returns early when it is not, so other casters get only
  * the base behaviour. If the caster executes another skill, the registered callback
  * force-finishes this one. finishCasting fires the static FinishedCallback once and clears it.
  * finishProc then hides the bar and removes the callback.
  */
 using UnityEngine;


namespace PO.Skill
{
    public sealed class SKILL_InvasionPortal : Object
    {
        /// <summary>
        /// Static, so it is shared by every instance. It is invoked only when a local hero's cast
        /// finishes, then set back to null, so each assignment fires at most once.
        /// </summary>
        public static System.Action FinishedCallback { get; set; } = null;

        #region CONSTRUCTOR
        public SKILL_InvasionPortal(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR


        #region DATA
        PO.UI.WigCastingBar _wigCasting;
        float _elapsedCastingTime = 0f;

        /// <summary>
        /// Set once in startCasting; every later hook uses it to skip UI and callback work for
        /// heroes that are not the local one.
        /// </summary>
        bool _myHero;
        #endregion // DATA



        #region INTERFACE
        public override void startCasting() 
        {
            base.startCasting();

            _myHero = SingletonMB<World>.Instance.isMyHero(_caster);
            if (_myHero == false)
                return;

            // Resetting first leaves this skill's force-finish lambda as the only skill-execute
            // callback on the caster.
            _caster.get().ResetSkillExecuteCallback();
            _caster.get().SetSkillExecuteCallback((skill) =>
            {
                forceFinish();
            });

            _wigCasting = SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigCastingBar>();
            string text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_CASTING_MOVING);// "이동 중 시전";
            _wigCasting.Enable(text, "gauge_bar_3", Property.CastingTime, true);
            enableMove();
            enableNextSkillCombo();
        }

        protected override void _updateCasting(float elapsed_time)
        {
            base._updateCasting(elapsed_time);
            if (_is_finished)
                return;

            if (_myHero == false)
                return;

            // The bar is set before the increment, so it shows the time as of the previous frame;
            // the first frame shows 0.
            if (_wigCasting != null)
                _wigCasting.SetSliderBar(_elapsedCastingTime, Property.CastingTime);

            _elapsedCastingTime += elapsed_time;
        }

        public override void finishCasting()
        {
            base.finishCasting();

            if (_myHero == false)
                return;

            if (_wigCasting != null)
                _wigCasting.Disable();

            if (FinishedCallback != null)
            {
                FinishedCallback();
                // Cleared after the call so the same handler does not fire again for a later cast.
                FinishedCallback = null;
            }
        }

        public override void finishProc()
        {
            base.finishProc();

            if (_myHero == false)
                return;

            if (_wigCasting != null)
            {
                _wigCasting.Disable();
                _wigCasting = null;
            }
            // Removes the force-finish callback so a later skill execution cannot reach this
            // already finished skill.
            _caster.get().ResetSkillExecuteCallback();
        }

        /// <summary>
        /// Caches true in _is_motion_finished once the caster is gone, the skill has finished, or
        /// the skill is no longer the caster's current one. Before Casting_End the motion ends only
        /// when the caster leaves the Skill state. After that it waits for _cur_ani_name to finish;
        /// an empty name counts as done.
        /// </summary>
        public override bool isMotionFinished()
        {
            if (Ref.check(_caster) == false)
                return true;

            if (_is_finished)
                return true;
            if (_is_motion_finished)
                return true;

            if (_caster.get().getCurrentSkill() != this)
            {
                _is_motion_finished = true;
                return true;
            }

            if (_state != Object.State.Casting_End)
            {
                if (_caster.get().getStateType() != UnitState.Type.Skill)
                {
                    _is_motion_finished = true;
                    return true;
                }
                return false;
            }

            if (string.IsNullOrEmpty(_cur_ani_name))
            {
                _is_motion_finished = true;
                return true;
            }
            _is_motion_finished = _caster.get().isAnimationFinished(_cur_ani_name);
            return _is_motion_finished;
        }
        #endregion // INTERFACE
    }
}
