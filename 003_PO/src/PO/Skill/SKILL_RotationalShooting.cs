 /*
  * During the instant phase, slides the caster between custom points 0 and 1 along the facing it
  * had at construction. The speed is CustomParam_1 × DIVIDE_VALUE units per second.
  */
 using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_RotationalShooting : Object
    {
        #region CONSTRUCTOR
        public SKILL_RotationalShooting(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            PParam3.PParamData_One.Data_Skill skill_data = skill_property.getRawSkillData();
            _moveDistPerSec = skill_data.CustomParam_1 * Constants.DIVIDE_VALUE;
            // The direction is captured in the constructor, so turning during the skill does not
            // change the slide.
            dir = _caster.get().getDirection();
        }
        #endregion // CONSTRUCTOR


        #region DATA
        bool _rotationMove = false;
        float _moveDistPerSec = 2f;
        Vector3 dir = Vector3.zero;
        #endregion // DATA




        protected override void _updateInstant(float elapsed_time)
        {
            if (_rotationMove)
            {
                // For example, 2 units per second over a 0.05 s frame moves 0.1 units; the
                // position is set directly.
                Vector3 pos = _caster.get().getPosition() + dir * elapsed_time * _moveDistPerSec;
                _caster.get().setPosition(pos);
            }

            base._updateInstant(elapsed_time);
        }

        public override void customPoint(SkillCustomPoint point)
        {
            // Other indices are ignored, and base.customPoint is not called.
            if (point.Index == 0)
            {
                _rotationMove = true;
            }
            else if (point.Index == 1)
            {
                _rotationMove = false;
            }
        }
    }
}
