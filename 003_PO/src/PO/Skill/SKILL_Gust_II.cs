/*
 * Gust that also applies effect index 1 with the same forced target and exclusion list on every
 * custom point.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    public class SKILL_Gust_II : SKILL_Gust
    {
        public SKILL_Gust_II(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
            : base(caster, casting_info, skill_property)
        {
        }

        protected override void _AddedSkillEffectProcess(CastingInfo casting_info, List<int> exept_unit_handle)
        {
            startEffect(1, casting_info: casting_info, exept_unit_handle: exept_unit_handle);
        }
    }
}
