/*
 * Slides the caster backward along its facing on every instant update between custom points 0 and
 * 1, at a speed of _moveToBackDist divided by _moveToBackTime per second. The distance comes from
 * CustomParam_1 scaled by Constants.DIVIDE_VALUE, and the time is fixed at 0.4 seconds. The total
 * distance depends on how long the points are apart, not on the distance setting alone.
 */
namespace PO.Skill
{
    public sealed class SKILL_Bloodsucking : Object
    {
        private bool _moveToBack = false;
        private float _moveToBackDist = 2.0f;
        private float _moveToBackTime = 0.4f;

        public SKILL_Bloodsucking(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property)
        {
            var skillData = skill_property.getRawSkillData();
            // Replaces the 2.0 default, so that default is never used.
            _moveToBackDist = skillData.CustomParam_1 * Constants.DIVIDE_VALUE;
        }

        protected override void _updateInstant(float elapsed_time)
        {
            if(_moveToBack)
            {
                var dir = -_caster.get().getDirection();
                // Example: a distance of 2 over 0.4 s is 5 units per second, so a 0.1 s frame
                // moves 0.5 units.
                var newPos = _caster.get().getPosition() + dir * (elapsed_time / _moveToBackTime) * _moveToBackDist;
                _caster.get().setPosition(newPos, false);
            }
            // The base update still runs after the move on every frame.
            base._updateInstant(elapsed_time);
        }

        public override void customPoint(SkillCustomPoint point)
        {
            // Indices other than 0 and 1 leave the flag unchanged.
            if(point.Index == 0)
            {
                _moveToBack = true;
            }
            else if(point.Index == 1)
            {
                _moveToBack = false;
            }
        }
    }
}
