/*
 * Sets _ratio to 1.0 after base construction; everything else is SKILL_Potion_Ultimate.
 */
namespace PO.Skill
{
    public sealed class SKILL_Potion_Ultimate_2 : SKILL_Potion_Ultimate
    {
        public SKILL_Potion_Ultimate_2(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property)
        {
            _ratio = 1.0f;
        }
    }
}
