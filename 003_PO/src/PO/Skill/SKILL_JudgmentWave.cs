 /*
  * At the custom point, pushes the caster backwards 6 units at 15 units per second (6 / 0.4), and
  * stops the movement when the skill finishes.
  */
 using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_JudgmentWave : Object
    {
        #region CONSTRUCTOR
        public SKILL_JudgmentWave(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR


        #region CONST
        const float MOVE_DIST = 6f;
        const float MOVE_TIME = 0.4f;
        #endregion


        #region INTERFACE
        public override void customPoint(SkillCustomPoint point)
        {
            base.customPoint(point);

            MoveAgent move_agent = _caster.get().getMoveAgent();
            float speed = MOVE_DIST / MOVE_TIME;
            move_agent.setSpeed(speed);
            // Multiplying the facing by -1 makes the move go opposite to where the caster faces.
            move_agent.moveToDir(_caster.get().getDirection() * -1, MOVE_DIST);
        }

        public override void finishProc()
        {
            base.finishProc();
            // Stopping here keeps the retreat from continuing if the skill ends before 6 units are
            // covered.
            _caster.get().getMoveAgent().stop();
        }
        #endregion // INTERFACE
    }
}
