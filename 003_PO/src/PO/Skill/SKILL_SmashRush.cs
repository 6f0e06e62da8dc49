 /*
  * At instant start, dashes the caster forward 6 units at 10 units per second (6 / 0.6). On finish
  * it stops the move and restores the normal move speed, and it stamps the caster's facing into
  * every buff result.
  */
 using UnityEngine;
using System.Collections.Generic;

namespace PO.Skill
{
    public sealed class SKILL_SmashRush : Object
    {
        #region CONSTRUCTOR
        public SKILL_SmashRush(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR


        #region CONST
        const float MOVE_DIST = 6f;
        const float MOVE_TIME = 0.6f;
        #endregion


        #region INTERFACE
        public override void startInstant()
        {
            base.startInstant();
            MoveAgent move_agent = _caster.get().getMoveAgent();
            float speed = MOVE_DIST / MOVE_TIME;
            move_agent.setSpeed(speed);
            move_agent.moveToDir(_caster.get().getDirection(), MOVE_DIST);
        }

        public override void finishProc()
        {
            base.finishProc();
            MoveAgent move_agent = _caster.get().getMoveAgent();
            move_agent.stop();
            // Restores the caster's own move speed after the dash speed was applied.
            move_agent.setSpeed(_caster.get().getMoveSpeed());
        }

        public override void _calcEffectResult(UnitRef caster, int index, CastingInfo casting_info, List<int> exept_unit_handle, out List<SkillEffectResult> effect_result_list)
        {
            // The base fills the list first; this override then adjusts the buff results in place.
            base._calcEffectResult(caster, index, casting_info, exept_unit_handle, out effect_result_list);
            for (int i = 0; i < effect_result_list.Count; ++i)
            {
                SkillEffectResult result = effect_result_list[i];
                if (result.EffectType == PParam3.PParamData_One.SkillEffectType.SET_ActivateBuff && result.BuffData != null)
                {
                    // Uses the facing at calculation time, not the facing at dash start.
                    result.BuffData.CustomDirection = _caster.get().getDirection();
                }
            }
        }
        #endregion // INTERFACE
    }
}
