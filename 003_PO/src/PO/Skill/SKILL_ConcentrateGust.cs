/*
 * On every custom point the caster dashes MOVE_DIST along its facing at MOVE_DIST / MOVE_TIME,
 * which is 6 units at 60 units per second, about 0.1 s. finishProc stops the move agent so the
 * movement does not outlive the skill.
 */
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 후웅 스킬
    /// </summary>
    public sealed class SKILL_ConcentrateGust : Skill.Object
    {   
        private const float MOVE_DIST = 6f;
        private const float MOVE_TIME = 0.1f;

        public SKILL_ConcentrateGust(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
            : base(caster, casting_info, skill_property)
        {
        }

        public override void customPoint(SkillCustomPoint point)
        {
            base.customPoint(point);

            var move_agent = _caster.get().getMoveAgent();
            float speed = MOVE_DIST / MOVE_TIME;
            move_agent.setSpeed(speed);
            move_agent.moveToDir(_caster.get().getDirection(), MOVE_DIST);
        }

        public override void finishProc()
        {
            base.finishProc();
            var move_agent = _caster.get().getMoveAgent();
            move_agent.stop();
        }
    }
}
