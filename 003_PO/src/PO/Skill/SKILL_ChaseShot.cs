/*
 * After the opening animation finishes, this either dashes the caster forward along its initial
 * facing or, when the pinned target is already within range, plays the Shot animation. The
 * decision runs once. A dash continues each tick until a custom point named MoveEnd stops it.
 */
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 숨통 끊기 스킬
    /// </summary>
    public sealed class SKILL_ChaseShot : Skill.Object
    {
        private bool _moveFront = false;
        private System.Action _actionFirstShotEnd;

        private Vector3 dir = Vector3.zero;
        private float _moveTime = 0.3f;
        private float _moveDist = 3f;
        /// <summary>
        /// Squared no-dash range, compared against the squared distance so no square root is
        /// needed.
        /// </summary>
        private float _sqrDontMoveDist = 4 * 4;

        public SKILL_ChaseShot(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
            : base(caster, casting_info, skill_property)
        {
            PParam3.PParamData_One.Data_Skill skillData = skill_property.getRawSkillData();

            _moveDist = (float)skillData.CustomParam_1 * Constants.DIVIDE_VALUE;
            float dontMoveDist = skillData.CustomParam_2 * Constants.DIVIDE_VALUE;

            if(skillData.CustomParam_3 != 0)
                _moveTime = (float)skillData.CustomParam_3 * Constants.DIVIDE_VALUE;

            _sqrDontMoveDist = dontMoveDist * dontMoveDist;
            // Facing is captured once here, so the dash keeps this direction even if the caster
            // turns.
            dir = caster.get().getDirection();

            _actionFirstShotEnd = new System.Action(_ActionFirstShotEnd);
        }

        protected override void _updateInstant(float elapsed_time)
        {
            if(_moveFront)
            {
                // Moves _moveDist per _moveTime: with 3 units in 0.3 s, a 0.016 s tick moves 0.16
                // units.
                Vector3 targetPos = _caster.get().getPosition() + dir * (elapsed_time / _moveTime) * _moveDist;
                _caster.get().setPosition(targetPos);
            }

            if(_state == State.Instant_Start && _caster.get().isAnimationFinished(_cur_ani_name))
            {
                // The decision is invoked once and the delegate is then dropped.
                _actionFirstShotEnd();
                _actionFirstShotEnd = null;
            }

            base._updateInstant(elapsed_time);
        }

        public override void customPoint(SkillCustomPoint point)
        {
            if(point.StringParam_1 == "MoveEnd")
                _moveFront = false;
        }

        private void _ActionFirstShotEnd()
        {
            UnitRef target = _casting_info.PinnedTarget;
            if(!Ref.check(target))
            {
                _moveFront = true;
                return;
            }

            Vector3 pos = target.get().getPosition() - _caster.get().getPosition();
            // Dashes only when the target is strictly farther than the range. With a range of 4
            // (16 squared), a target 5 away (25) triggers the dash; one exactly 4 away does not.
            if (_sqrDontMoveDist < pos.sqrMagnitude)
            {
                _moveFront = true;
                return;
            }

            // Close enough: ends the instant phase and plays the Shot animation instead of moving.
            _state = State.Instant_End;

            string ani_name = this._getAniName((int)Skill.Property.ANIType.Shot);

            if (string.IsNullOrEmpty(ani_name) == false)
            {
                this._cur_ani_name = this._playAni((int)Skill.Property.ANIType.Shot, ani_name, false, 1f);
            }
        }
    }
}
