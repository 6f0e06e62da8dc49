/*
 * Same chained normal attack as SKILL_GunslingerNormalAttack, with no overrides.
 */
using UnityEngine;
namespace PO.Skill
{
    public sealed class SKILL_GunslingerNormalAttack_2 : SKILL_GunslingerNormalAttack
    {
        public SKILL_GunslingerNormalAttack_2(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property) 
            : base(caster, casting_info, skill_property) 
        { 
        }
    }
}
