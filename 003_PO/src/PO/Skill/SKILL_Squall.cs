 /*
  * Dashes the caster 12 units forward at speed 120 (0.1 s) at every custom point, and stops and
  * restores the move speed when the skill finishes.
  */
 using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_Squall : Object
    {
        #region CONSTRUCTOR
        public SKILL_Squall(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR


        private const float MOVE_DIST = 12f;
        private const float MOVE_TIME = 0.1f;


        #region INTERFACE
        public override void startInstant()
        {
            base.startInstant();
        }

        public override void finishProc()
        {
            base.finishProc();

            MoveAgent move_agent = _caster.get().getMoveAgent();
            move_agent.stop();
            move_agent.setSpeed(_caster.get().getMoveSpeed());
        }

        /// <summary>
        /// Every custom point index triggers the dash, and base.customPoint is not called.
        /// </summary>
        public override void customPoint(SkillCustomPoint point)
        {
            MoveAgent move_agent = _caster.get().getMoveAgent();
            // 120 equals MOVE_DIST / MOVE_TIME (12 / 0.1), written as a literal.
            move_agent.setSpeed(120f);
            move_agent.moveToDir(_caster.get().getDirection(), MOVE_DIST);
        }
        #endregion // INTERFACE
    }
}
