/*
 * Projectile skill whose confirmed hits also trigger effect index 1; the base hit result is passed
 * back as is.
 */
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 일점돌파 스킬
    /// </summary>
    public sealed class SKILL_Concentrate_I : Skill.Object
    {
        public SKILL_Concentrate_I(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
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
