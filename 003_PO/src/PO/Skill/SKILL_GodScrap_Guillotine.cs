/*
 * Makes the caster leap at its pinned target during the casting phase. While casting starts or
 * loops, the caster turns to face the target on every update. After that, a "Jump" custom point
 * fixes a direction and a distance, and each update moves the caster along that direction until a
 * "Landing" point stops the leap. The caster is excluded from searching between the two points.
 */
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_GodScrap_Guillotine : Object
    {
        const float _jumpTime = 1.0f;
        bool _jumping = false;
        float _jumpDist = 1.0f;
        Vector3 _JumpDir = Vector3.zero;

        public SKILL_GodScrap_Guillotine(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }

        protected override void _updateCasting(float deltaTime)
        {
            base._updateCasting(deltaTime);

            if (_state == Object.State.Casting_Start || _state == Object.State.Casting_Loop)
            {
                Vector3 dir = _casting_info.PinnedTarget.get().getPosition() - _caster.get().getPosition();
                dir.Normalize();

                _caster.get().setDirection(dir);
            }
            else
            {
                if (_jumping)
                {
                    // The caster moves at _jumpDist per second, so a 6-unit leap takes one second
                    // of accumulated updates.
                    Vector3 new_pos = _caster.get().getPosition() + _JumpDir.normalized * deltaTime * _jumpDist;
                    _caster.get().setPosition(new_pos);
                }
            }
        }
        public override void finishProc()
        {
            base.finishProc();
        }
        public override void customPoint(SkillCustomPoint point)
        {
            if (point.StringParam_1.Equals("Jump"))
            {
                _jumping = true;
                _JumpDir = (_casting_info.PinnedTarget.get().getPosition() - _caster.get().getPosition());
                _JumpDir.Normalize();

                //적 지점에서 건담보다 조금 더 떨어진곳으로 목표 지점을 정한다.
                Vector3 target_pos = _casting_info.PinnedTarget.get().getPosition() - _JumpDir * 1.8f;
                // The landing point sits 1.8 units short of the target along the jump direction,
                // so a target 8 units away gives a _jumpDist of 6.2.
                _jumpDist = (target_pos - _caster.get().getPosition()).magnitude;

                // This exclusion is lifted only by includeSearching under the same key at
                // "Landing".
                _caster.get().excludeSearching(UnitExcludeKey.SKILL_GodScrap_Guillotine, false);
            }
            else if (point.StringParam_1.Equals("Landing"))
            {
                _jumping = false;
                _caster.get().includeSearching(UnitExcludeKey.SKILL_GodScrap_Guillotine);
            }
        }
    }
}
