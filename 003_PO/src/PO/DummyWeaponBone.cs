/*
 * Marks a bone with a hand type, set in the Inspector, which collectWeapon compares against.
 */
using UnityEngine;

namespace PO
{
	public class DummyWeaponBone : MonoBehaviour
	{
		[SerializeField]
		private Hero.WeaponHandType weaponBoneType = Hero.WeaponHandType.None;
		public Hero.WeaponHandType weaponType { get { return weaponBoneType; } }

		void Awake()
		{
		}
	}
}
