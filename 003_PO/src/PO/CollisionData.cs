/*
 * Holds one projectile contact: the projectile, the unit hit, and the contact point and normal.
 */
namespace PO
{
	using UnityEngine;

	public class CollisionData
	{
		public Projectile ThisProjectile { get; set; }
		public UnitRef Unit { get; set; }
		public Vector3 ContactPoint { get; set; }
		public Vector3 ContactNormal { get; set; }
	}
}
