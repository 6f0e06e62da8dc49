/*
 * Uses the base eruption line behavior unchanged, with no overrides.
 */
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_SubdueChain : SKILL_EruptionBase
    {
        public SKILL_SubdueChain(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
            : base(caster, casting_info, skill_property) { }
    }
}
