/*
 * Eruption line that, besides effect 0, applies effect index 1 with the same forced target and
 * exclusion list each time the base sends effect 0.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 압살, 저승의 사슬 가시 스킬
    /// </summary>
    public sealed class SKILL_Eruption_I : SKILL_EruptionBase
    {
        public SKILL_Eruption_I(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
            : base(caster, casting_info, skill_property)
        {
           
        }

        protected override void _AddedSkillEffectProcess(CastingInfo casting_info, List<int> exept_unit_handle)
        {
            this.startEffect(1, casting_info: casting_info, exept_unit_handle: exept_unit_handle);
        }
    }
}
