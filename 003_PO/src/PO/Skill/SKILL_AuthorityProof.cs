/*
 * Keeps the base effect results and stamps the caster's current facing into CustomDirection on
 * every ActivateBuff result that carries buff data; with an invalid caster, the results are
 * returned unchanged.
 */
using System.Collections.Generic;
using PParam3;

namespace PO.Skill
{
    public sealed class SKILL_AuthorityProof : Object
    {
        public SKILL_AuthorityProof(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) { }

        public override void _calcEffectResult(UnitRef caster, int index, CastingInfo casting_info, List<int> exept_unit_handle, out List<SkillEffectResult> effect_result_list)
        {
            base._calcEffectResult(caster, index, casting_info, exept_unit_handle, out effect_result_list);

            if (Ref.check(_caster) == false)
            { 
                return;
            }
            for (int k = 0; k < effect_result_list.Count; ++k)
            {
                SkillEffectResult data = effect_result_list[k];
                if (data.EffectType == PParamData_One.SkillEffectType.SET_ActivateBuff && data.BuffData != null)
                {
                    // Facing is read at calculation time, so later turning by the caster does not
                    // change it.
                    data.BuffData.CustomDirection = _caster.get().getDirection();
                }
            }
        }
    }
}
