/*
 * A potion skill whose effect calculation returns an empty result list on every call; subclasses
 * differ only in the _ratio they set.
 */
using System.Collections.Generic;

namespace PO.Skill
{
    public class SKILL_Potion_Ultimate : Object
    {
        /// <summary>
        /// Set by the subclass constructors to 0.5 or 1.0.
        /// </summary>
        protected float _ratio;

        public SKILL_Potion_Ultimate(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) { }

        public override void _calcEffectResult(UnitRef caster, int index, CastingInfo casting_info, List<int> exept_unit_handle, out List<SkillEffectResult> effect_result_list)
        {
            // Empty rather than null, so callers can iterate it but find no effects.
            effect_result_list = new List<SkillEffectResult>();
        }
    }
}
