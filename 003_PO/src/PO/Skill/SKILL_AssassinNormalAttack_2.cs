/*
 * Adds nothing to SKILL_AssassinNormalAttack; its constructor only passes the arguments to the
 * base.
 */
namespace PO.Skill
{
    public sealed class SKILL_AssassinNormalAttack_2 : SKILL_AssassinNormalAttack
    {
        public SKILL_AssassinNormalAttack_2(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) { }
    }
}
