/*
 * Emits particles whose start rotation follows a target object's world rotation. On enable,
 * emission is switched off until Update has written the target's current angles into the start
 * rotation, then switched back on once, so the first particles emitted already use those angles.
 */
using UnityEngine;

namespace PO
{
    public class ParticleWorldRotation : MonoBehaviour
    {
        [SerializeField]
        private GameObject targetGO;
        ParticleSystem _particle_system;
        void Awake()
        {
            _particle_system = GetComponent<ParticleSystem>();
        }
        bool _just_started = false;
        void OnEnable()
        {
            // Awake has already cached the particle system by this point; if either reference is
            // missing, emission is left as it was and Update does nothing.
            if (_particle_system != null && targetGO != null)
            {
                var emission = _particle_system.emission;
                emission.enabled = false;
                _just_started = true;
            }
        }

        [SerializeField]
        private Vector3 initialAngles = Vector3.zero;

        void Update()
        {
            if (_particle_system != null && targetGO != null)
            {
                // The target's Euler degrees plus the offset are converted to radians for the
                // start rotation multipliers: a target yaw of 90 with zero offset gives about
                // 1.5708 on Y.
                Vector3 angles = targetGO.transform.eulerAngles * Mathf.Deg2Rad
                    + initialAngles * Mathf.Deg2Rad;
                var main = _particle_system.main;
                main.startRotationXMultiplier = angles.x;
                main.startRotationYMultiplier = angles.y;
                main.startRotationZMultiplier = angles.z;
                if (_just_started)
                {
                    var emission = _particle_system.emission;
                    emission.enabled = true;
                    _just_started = false;
                }
            }
        }
    }
}
