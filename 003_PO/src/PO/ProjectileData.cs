/*
 * Holds a pooled projectile prefab's settings that Projectile reads: bodies, start and end
 * effects, disappearance, collision, distance and re-hit rules. Awake reduces the sphere collider
 * to a Radius value and disables it, so hits come only from Projectile's sphere casts. It also
 * caches the particle systems that destroy and destroyImmediate switch.
 */
using UnityEngine;

namespace PO
{
	/// <summary>
	/// The sphere collider supplies Radius, and RequireComponent makes sure Awake finds one.
	/// </summary>
	[RequireComponent( typeof( SphereCollider ) )]
	public class ProjectileData : MonoBehaviour
	{
		// Delegates
		public delegate void Callback( Collision collision );
		
		// Serialize Fields
		[SerializeField] private GameObject fxBody;
		[SerializeField] private GameObject objectBody;
		/// <summary>
		/// When true, destroy skips the fade-out and the projectile ends at once. When false,
		/// disappearTime seconds pass first.
		/// </summary>
		[SerializeField] private bool immediatelyDisappearBody = true;
		[SerializeField] private float disappearTime = 1.0f;
		[SerializeField] private GameObject startFX;
		[SerializeField] private GameObject endFX;
		[SerializeField] private bool checkCollision = true;
		[SerializeField] private bool rotateFromDirection = true;
		[SerializeField] private bool penetration = false;
		/// <summary>
		/// Total path length, summed from each frame's step, after which the projectile ends
		/// itself.
		/// </summary>
		[SerializeField] private float maxDist = 100.0f;
		[SerializeField] private bool endFXGroundPos = false;
		[SerializeField] private bool isGroundCollision = true;

		/// <summary>
		/// Zero turns off the expiry pass in update, so each hit unit stays in the list for the
		/// whole flight.
		/// </summary>
		[SerializeField] private float initTargetingTime = 0f; // 딜제이 한번만 한다. 그래비티에서 사용

		// Properties
		public GameObject FxBody
		{
			get { return fxBody; }
		}
		
		public GameObject ObjectBody
		{
			get { return objectBody; }
		}

		/// <summary>
		/// The prefab's name is the key passed to the FX container; an empty string means no effect
		/// is played.
		/// </summary>
		public string StartFXPrefabName
		{
			get
			{
				if (startFX != null)
					return startFX.name;

				return string.Empty;
			}
		}

		public string EndFXPrefabName
		{
			get
			{
				if (endFX != null)
					return endFX.name;

				return string.Empty;
			}
		}

		public float Radius { get; private set; }

		public bool ImmediatelyDisappearBody
		{
			get { return immediatelyDisappearBody; }
		}

		public float DisappearTime
		{
			get { return disappearTime; }
		}

		public bool CheckCollision
		{
			get { return checkCollision; }
		}

		public bool RotateFromDirection
		{
			get { return rotateFromDirection; }
		}

		public bool Penetration
		{
			get { return penetration; }
		}

		public float MaxDist
		{
			get { return maxDist; }
		}

		public float InitTargetingTime
		{
			get { return initTargetingTime; }
		}

		public ParticleSystem[] FxParticleSystems
		{
			get { return _fxParticleSystems; }
		}

		public bool EndFXGroundPos
		{
			get { return endFXGroundPos; }
		}

		public bool IsGroundCollision
		{
			get { return isGroundCollision; }
		}

		ParticleSystem[] _fxParticleSystems = null;

		void Awake()
		{
			Rigidbody rigidbody = GetComponent<Rigidbody>();
			if( rigidbody )
			{
				rigidbody.useGravity = false;
			}
			Radius = GetComponent<SphereCollider>().radius;
			GetComponent<SphereCollider>().enabled = false;
			
			// Particle systems are cached only when the body lingers, which is the only case in
			// which Projectile switches emission.
			if (FxBody != null && ImmediatelyDisappearBody == false)
			{
				_fxParticleSystems = fxBody.GetComponentsInChildren<ParticleSystem>();
			}
		}
	}
}
