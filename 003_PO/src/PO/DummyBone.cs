/*
 * Tags a GameObject with one DummyBoneType chosen in the Inspector, which DummyBoneCollection uses
 * as its lookup key. DummyNornerelBone similarly exposes a serialized DUMMY_NORNEREL_BONE value.
 */
using UnityEngine;

namespace PO
{
	public class DummyBone : MonoBehaviour
	{
		/// <summary>
		/// Unity serializes enum fields by number, so these explicit values must stay fixed for
		/// existing assets to keep their types.
		/// </summary>
		public enum DummyBoneType
		{
			None		= 0,
			Center		= 1,
			Headup		= 2,
			Damage		= 3,
			RightWeapon	= 4,
			LeftWeapon	= 5,
			LeftShield	= 8,
			L_Hand		= 12,
			R_Hand		= 13,
			Chest		= 14,
			Head		= 15,
			NameTag		= 16,
			HitRoot		= 17,
			CameraLookup	= 18,
			WingObject	= 19,
			RightWeapon_Sub = 20,
			LeftWeapon_Sub = 21,
		};

		[SerializeField]
		private DummyBoneType		dummyBoneType;
		public DummyBoneType		Type
		{
			get { return dummyBoneType; }
		}


		void Awake()
		{
		}
	}


	public class DummyNornerelBone : MonoBehaviour
	{
		[SerializeField]
		private DUMMY_NORNEREL_BONE			_dummy_cumman_bone;
		[SerializeField]
		private float					_height;
		public DUMMY_NORNEREL_BONE			DummyBone { get { return _dummy_cumman_bone; } }
	}
}
