/*
 * Holds shake settings edited in the inspector and read by CameraShake in prefab mode. Raw inputs
 * are scaled on read, power by 0.001 and speed by 0.1. They are then multiplied by curves sampled
 * at the elapsed time divided by Time. One power curve scales both the position and rotation
 * ranges, and one speed curve scales both speeds.
 */
namespace PO
{
    using UnityEngine;

    // data
    public sealed class CameraShakeData : MonoBehaviour
    {
        [SerializeField]
        private CameraShake.Priority priority = CameraShake.Priority.Mid;

        [SerializeField]
        private Vector3 minPower = Vector3.zero;
        [SerializeField]
        private Vector3 maxPower = Vector3.zero;
        [SerializeField]
        private float speed = 0f;

        [SerializeField]
        private Vector3 minRotatePower = Vector3.zero;
        [SerializeField]
        private Vector3 maxRotatePower = Vector3.zero;
        [SerializeField]
        private float rotateSpeed = 0f;

        [SerializeField]
        private float time = 1f;

        /// <summary>
        /// The defaults are flat at 1 over [0, 1], so values stay constant unless the curves are
        /// edited.
        /// </summary>
        [SerializeField]
        private AnimationCurve speedCurve = AnimationCurve.Linear( 0f, 1f, 1f, 1f );
        [SerializeField]
        private AnimationCurve powerCurve = AnimationCurve.Linear( 0f, 1f, 1f, 1f );

        public int Priority { get { return (int)priority; } }

        public Vector3 MinPower { get { return minPower * 0.001f; } }
        public Vector3 MaxPower { get { return maxPower * 0.001f; } }
        public float Speed { get { return speed * 0.1f; } }

        public Vector3 MinRotatePower { get { return minRotatePower * 0.001f; } }
        public Vector3 MaxRotatePower { get { return maxRotatePower * 0.001f; } }
        public float RotateSpeed { get { return rotateSpeed * 0.1f; } }

        public float Time { get { return time; } }

        //**** Get Current

        private float _getPowerCur( float t )
        {
            if ( Time > 0f )
            {
                // Normalizes the elapsed time, e.g. Time 2 and t 0.5 read the curve at 0.25. Past
                // Time the ratio exceeds 1, and the curve's behaviour beyond its last key applies.
                float tRatio = t / Time;
                float value = powerCurve.Evaluate( tRatio );
                return value;
            }
            // With Time ≤ 0 the curves are ignored and the factor is 1.
            return 1f;
        }

        public Vector3 getMinPowerCur( float t )
        {
            return MinPower * _getPowerCur( t );
        }
        public Vector3 getMaxPowerCur( float t )
        {
            return MaxPower * _getPowerCur( t );
        }
        public Vector3 getMinRotatePower( float t )
        {
            return MinRotatePower * _getPowerCur( t );
        }
        public Vector3 getMaxRotatePower( float t )
        {
            return MaxRotatePower * _getPowerCur( t );
        }

        //** Speed

        private float _getSpeedCur( float t )
        {
            if ( Time > 0f )
            {
                float tRatio = t / Time;
                float value = speedCurve.Evaluate( tRatio );
                return value;
            }
            return 1f;
        }

        /// <summary>
        /// E.g. a raw speed of 20 with the curve at 0.5 gives 1 unit of progress per second.
        /// </summary>
        public float getSpeedCur( float t )
        {
            return Speed * _getSpeedCur( t );
        }

        public float getRotSpeedCur( float t )
        {
            return RotateSpeed * _getSpeedCur( t );
        }
    }
}
