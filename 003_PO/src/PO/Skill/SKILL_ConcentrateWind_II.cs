/*
 * Projectile skill that also applies effect index 1 whenever the base reports a projectile hit;
 * the hit result is returned unchanged.
 */
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 파쇄 스킬
    /// </summary>
    public sealed class SKILL_ConcentrateWind_II : Skill.Object
    {
        public SKILL_ConcentrateWind_II(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
            : base(caster, casting_info, skill_property)
        {
        }

        public override bool collisionProjectile(CollisionData collision_data)
        {
            bool is_hit = base.collisionProjectile(collision_data);
            if (is_hit == true)
            {
                this.startEffect(1);
            }
            return is_hit;
        }
    }
}
