/*
 * Projectile skill with no behavior of its own; collisionProjectile just returns the base result.
 */
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 빙결 스킬
    /// </summary>
    public sealed class SKILL_Freezing : Skill.Object
    {
        public SKILL_Freezing(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property) 
            : base(caster, casting_info, skill_property) 
        { 
        }

        public override bool collisionProjectile(CollisionData collision_data)
        {
            return base.collisionProjectile(collision_data);
        }
    }
}
