namespace PO.Skill
{
	/// <summary>
	/// 돼지몬 작은 다도코 공격 타격 
	/// </summary>
	public sealed class SKILL_Subdue_II : Object
	{
		public SKILL_Subdue_II(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{ }

		/// <summary>
		/// 충돌(Projectile용)
		/// </summary>
		/// <param name="collision_data"></param>
		/// <returns>처리(투사체 파괴) 여부</returns>
		public override bool collisionProjectile(CollisionData collision_data)
		{
			// As with the liquid hit, the follow-up effect depends on the base accepting the
			// collision.
			bool ret = base.collisionProjectile(collision_data);
			if (ret == true)
			{
				startEffect(1, 0f);
			}

			return ret;
		}
	}
}
