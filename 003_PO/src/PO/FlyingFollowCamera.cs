/*
 * Moves and turns a camera around a followed Transform. InitPos must run first: it puts the camera
 * _target_distance in front of the target, facing it, and sets the height the take-off phase
 * climbs to. After that, the caller passes the spline steering state to Process on each update. In
 * TAKE_OFF the camera circles a pivot while rising toward that height. In FLYING and LANDING it
 * eases to a point behind the target and turns to look at it. Any other state leaves the camera
 * where it is.
 */
using UnityEngine;

namespace PO
{
    public sealed class FlyingFollowCamera : MonoBehaviour
    {
        [SerializeField] private Transform _target;
        /// <summary>
        /// Used in two ways: as the distance from the target in front or behind it, and as the
        /// radius of the take-off orbit.
        /// </summary>
        [SerializeField] private float _target_distance = 9f;
        [SerializeField] private float _followSpeed = 3f;
        [SerializeField] private float _lookSpeed = 3f;
        [SerializeField] private Vector3 _offset = Vector3.up * 0.2f;
        /// <summary>
        /// Height that take-off climbs by, added to the camera's height at InitPos.
        /// </summary>
        [SerializeField] private float _height = 9f;
        /// <summary>
        /// Degrees per second of the take-off orbit; a negative value orbits the other way.
        /// </summary>
        [SerializeField] private float _takeoff_rot_speed = 40f;

        private Transform _transform;
        /// <summary>
        /// Height the take-off climb eases toward; set only by InitPos.
        /// </summary>
        private float _target_height;
        private float _cur_height;

        void Awake()
        {
            _SetVariables();
        }

        void Start()
        {

        }

        /// <summary>
        /// Calls _SetVariables itself, so it works even if it runs before Awake.
        /// </summary>
        public void InitPos()
        {
            _SetVariables();

            Vector3 startPos = _target.position + _target.forward * _target_distance;
            _transform.position = startPos + _offset;
            _transform.rotation = Quaternion.LookRotation(_target.position - _transform.position);

            _cur_height = _transform.position.y;
            // For example, a camera starting at y = 2 with _height 9 climbs toward y = 11 during
            // take-off.
            _target_height = _cur_height + _height;
        }

        private void _RandomRotation()
        {
            // Range(0, 100) on ints returns 0 to 99, so the sign flips with a 50 in 100 chance.
            if (Random.Range(0, 100) < 50)
            {
                _takeoff_rot_speed = -_takeoff_rot_speed;
            }
        }

        private void _SetVariables()
        {
            // Caches transform once, on whichever of Awake or InitPos comes first.
            if (_transform == null)
            {
                _transform = transform;
            }
        }

        public void Process(SplinePointSteering.STATE target_state)
        {
            if (target_state == SplinePointSteering.STATE.TAKE_OFF)
            {
                _Process_TakeOff();
            }
            else if (target_state == SplinePointSteering.STATE.FLYING || target_state == SplinePointSteering.STATE.LANDING)
            {
                _Process_Flying();
            }
        }

        /// <summary>
        /// Uses transform directly, not the cached _transform, so it doesn't depend on InitPos
        /// having run.
        /// </summary>
        private void _Process_TakeOff()
        {
            // Orbits a pivot _target_distance ahead of the camera: step forward to the pivot, turn
            // about world up, then step back along the new forward. Changing the order of these
            // three lines would spin the camera in place instead.
            transform.position += transform.rotation * (Vector3.forward * _target_distance);
            // At 40 deg/s and about 60 fps this turns roughly 0.67 degrees per frame.
            transform.rotation *= Quaternion.AngleAxis(_takeoff_rot_speed * Time.smoothDeltaTime, Vector3.up);
            transform.position -= transform.rotation * (Vector3.forward * _target_distance);

            // Lerp with a delta-time factor closes the same fraction of the remaining gap each
            // frame. At 60 fps that is about 1/60 of the gap, so the height approaches
            // _target_height but never quite reaches it.
            _cur_height = Mathf.Lerp(_cur_height, _target_height, Time.smoothDeltaTime);
            transform.position = new Vector3(transform.position.x, _cur_height, transform.position.z);
        }

        private void _Process_Flying()
        {
            // Goal point _target_distance behind the target along its forward.
            Vector3 followPos = _target.position - _target.forward * _target_distance;
            Quaternion lookRot = Quaternion.LookRotation(_target.position - _transform.position);

            // Blends a fixed fraction per call (0.04 × 3 = 0.12 by default), not one scaled by
            // time, so the speed of convergence depends on frame rate.
            _transform.rotation = Quaternion.Slerp(_transform.rotation, lookRot, 0.04f * _lookSpeed);
            // _offset is added after the blend on every call, so the camera settles higher than
            // followPos + _offset: each frame's blend pulls back only part of the offset it adds.
            _transform.position = Vector3.Slerp(_transform.position, followPos, 0.04f * _followSpeed) + _offset;
        }

        public void SetTarget(Transform target)
        {
            _target = target;
        }
    }
}
