/*
 * Tracks the phases of a retreat-and-slash attack from animation custom points. "Jump_Start" marks
 * the back jump, "Landing" starts the slash phase, and "Slash" ends tracking. The caster is turned
 * toward the pinned target on each update only during the slash phase, and the base class handles
 * everything else.
 */
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_GodScrap_RetreatAttack : Object
    {
        enum AttackStep
        {
            NONE,     //아무것도 안함
            FRONT_ATK,  //전방 공격
            BACK_JUMP,  //후방으로 대쉬
            SLASH,      //전방 공격
        };

        /// <summary>
        /// Starts as NONE, the enum default, so the caster is not turned until "Landing" arrives.
        /// </summary>
        AttackStep _currentAttackStep;

        public SKILL_GodScrap_RetreatAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        public override void startInstant()
        {
            base.startInstant();
        }
        protected override void _updateInstant(float deltaTime)
        {
            base._updateInstant(deltaTime);

            if(_currentAttackStep == AttackStep.SLASH)
            {
                // The pinned target must still be set during SLASH, because its position is read
                // directly.
                Vector3 dir = _casting_info.PinnedTarget.get().getPosition() - _caster.get().getPosition();
                dir.Normalize();

                _caster.get().setDirection(dir);
            }
        }
        public override void finishInstant()
        {
            base.finishInstant();
        }
        public override void finishProc()
        {
            base.finishProc();
        }
        public override void customPoint(SkillCustomPoint point)
        {
            if (point.StringParam_1.Equals("Jump_Start"))
            {
                _currentAttackStep = AttackStep.BACK_JUMP;
            }
            else if (point.StringParam_1.Equals("Landing"))
            {
                _currentAttackStep = AttackStep.SLASH;
            }
            else if (point.StringParam_1.Equals("Slash"))
            {
                _currentAttackStep = AttackStep.NONE;
            }
        }
    }
}
