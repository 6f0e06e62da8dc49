using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 강화된 화산폭발(압살), 저승의 사슬 가시 스킬
    /// </summary>
    public sealed class SKILL_Eruption : SKILL_EruptionBase
    {
        /// <summary>
        /// Uses the base eruption behaviour unchanged.
        /// </summary>
        public SKILL_Eruption(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
            : base(caster, casting_info, skill_property) 
        {
            
        }
    }
}
