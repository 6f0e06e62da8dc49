namespace PO.Skill
{
	/// <summary>
	/// 돼지몬 액체 공격 타격 
	/// </summary>
	public sealed class SKILL_Subdue_I : Object
	{
		public SKILL_Subdue_I(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{ }

		/// <summary>
		/// 충돌(Projectile용)
		/// </summary>
		/// <param name="collision_data"></param>
		/// <returns>처리(투사체 파괴) 여부</returns>
		public override bool collisionProjectile(CollisionData collision_data)
		{
			// The second effect fires only when the base reports the hit as handled.
			bool ret = base.collisionProjectile(collision_data);
			if (ret == true)
			{
				startEffect(1, 0f);
			}

			return ret;
		}
	}
}
