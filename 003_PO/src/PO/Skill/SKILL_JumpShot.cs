 /*
  * Moves the caster backwards during two windows of its instant phase. Custom points 0 and 2 turn
  * the movement on, and points 1 and 3 turn it off.
  */
 using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_JumpShot : Object
    {
        #region CONSTRUCTOR
        public SKILL_JumpShot(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            PParam3.PParamData_One.Data_Skill skill_data = skill_property.getRawSkillData();
            // Replaces the default of 2 with CustomParam_1 scaled by Constants.DIVIDE_VALUE.
            _distToHalfPosition = skill_data.CustomParam_1 * Constants.DIVIDE_VALUE;
        }
        #endregion // CONSTRUCTOR


        #region DATA
        bool _movingJump = false;
        float _distToHalfPosition = 2f;
        float _jumpTime = 0.5f;
        #endregion //DATA




        protected override void _updateInstant(float elapsed_time)
        {
            // 점프
            if (_movingJump)
            {
                Vector3 dir = -_caster.get().getDirection();
                // Each frame moves dist × elapsed / 0.5, so the speed is twice the distance per
                // second; with dist 2 and a 0.02 s frame, the step is 0.08 units. The position is
                // written directly, not through the move agent.
                Vector3 pos = _caster.get().getPosition() + dir * (elapsed_time / _jumpTime) * _distToHalfPosition;
                _caster.get().setPosition(pos);
            }

            base._updateInstant(elapsed_time);
        }

        public override void customPoint(SkillCustomPoint point)
        {
            // Indices other than 0 to 3 are ignored, and base.customPoint is not called.
            if (point.Index == 0)
            {
                _movingJump = true;
            }
            else if (point.Index == 1)
            {
                _movingJump = false;
            }
            else if (point.Index == 2)
            {
                _movingJump = true;
            }
            else if (point.Index == 3)
            {
                _movingJump = false;
            }
        }
    }
}
