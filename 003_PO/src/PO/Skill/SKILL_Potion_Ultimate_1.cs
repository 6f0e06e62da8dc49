/*
 * Sets _ratio to 0.5 after base construction; everything else is SKILL_Potion_Ultimate.
 */
namespace PO.Skill
{
    public sealed class SKILL_Potion_Ultimate_1 : SKILL_Potion_Ultimate
    {
        public SKILL_Potion_Ultimate_1(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property)
        {
            _ratio = 0.5f;
        }
    }
}
