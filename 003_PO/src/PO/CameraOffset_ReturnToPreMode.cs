/*
 * Blends a camera offset object from its current pose back to a given position and look point over
 * a set time, then hands control back to an earlier camera mode. ReadyToReturn captures the start
 * pose from the anchor's current offset object and sets the duration. Each update lerps position
 * and look point by elapsed time over that duration. When the blend completes, it switches the
 * anchor back to the stored mode and passes along the hero's facing direction and this offset's
 * distance.
 */
using UnityEngine;

namespace PO
{
    /// <summary>
    /// 원래 모드로 돌아갈 때 카메라 보간 효과
    /// </summary>
    public sealed class CameraOffset_ReturnToPreMode : CameraOffset
    {
        #region Variables
        /// <summary>
        /// Start and end values for the blend. The view points are world-space targets passed to
        /// LookAt.
        /// </summary>
        private Vector3 _start_position = Vector3.zero;
        private Vector3 _return_position = Vector3.zero;
        private Vector3 _start_ViewPoint = Vector3.zero;
        private Vector3 _return_ViewPoint = Vector3.zero;

        /// <summary>
        /// Only a default. ReadyToReturn replaces it with the caller's return time.
        /// </summary>
        private float RETURN_TIME = 0.75f;

        private Transform _anchorTr;
        private CameraMode _prevCamMode;

        private float _elapsedTime = 0.0f;
        #endregion

        #region Methods

        /// <summary>
        /// The start pose is whatever the anchor's current offset object holds at the moment of the
        /// call.
        /// </summary>
        public void ReadyToReturn(Vector3 destPos, Vector3 destViewPoint, float camReturnTime, CameraMode prevMode)
        {
            var cameraOffsetObj = SingletonMB<CameraAnchor>.Instance.GetCurrentCameraOffsetObj();

            _prevCamMode = prevMode;

            _start_position = cameraOffsetObj.transform.position;
            _return_position = destPos;
            // The start look point is one unit along the object's current forward, so the blend
            // begins facing exactly where it faced.
            _start_ViewPoint = cameraOffsetObj.transform.position + cameraOffsetObj.transform.forward;
            _return_ViewPoint = destViewPoint;

            _elapsedTime = 0.0f;

            RETURN_TIME = camReturnTime;

        }

        public override void update(float deltaTime)
        {
            _elapsedTime += deltaTime;
            // With RETURN_TIME 0.75 and 0.25 s frames, rate goes 0.333, 0.667, then 1.0. It is
            // clamped so the lerps never run past the end points.
            float rate = _elapsedTime / RETURN_TIME;
            if (1.0f < rate)
            {
                rate = 1.0f;
            }

            var nextPos = Vector3.Lerp(_start_position, _return_position, rate);
            _transform.position = nextPos;

            Vector3 viewPoint = Vector3.Lerp(_start_ViewPoint, _return_ViewPoint, rate);
            _transform.LookAt(viewPoint);

            // Once the blend finishes, the distance is written into the previous mode's camera
            // values before changeMode, so the new offset starts from it.
            if (1.0f <= rate)
            {
                var cameraValue = SingletonMB<CameraAnchor>.Instance.GetCameraValues(Singleton<Account>.Instance.CurrentHeroID, _prevCamMode);
                cameraValue.TargetToDist = _target_to_dist;
                SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, _prevCamMode);

                var heroDir = SingletonMB<World>.Instance.getMainHero().get().getDirection();
                var cameraOffset = SingletonMB<CameraAnchor>.Instance.GetCameraOffset<CameraOffset>();
                // The call passes immediately = true, so in the shown offsets the new direction
                // takes effect at once and the speed argument is not used.
                cameraOffset.setDirection(heroDir, cameraValue.RotateSpeedY, true);
                cameraOffset.SetTargetToDist(_target_to_dist);
            }
        }

        public override void setup(Camera camera, GameObject offset_go, CameraValues values)
        {
            base.setup(camera, offset_go, values);

            _target_to_dist = _values.TargetToDist;

            _anchorTr = _transform.parent;
        }

        public override void rotate(float x_delta, float y_delta)
        {
            // DO NOTHING.
        }

        public override void stopRotate()
        {
            // DO NOTHING.
        }

        /// <summary>
        /// Direction input is ignored while the blend runs.
        /// </summary>
        public override void setDirection(Vector3 direction, float speed, bool immediately = false)
        {
            // DO NOTHING.
        }

        public override Vector3 getDirection()
        {
            return -_direction;
        }


        public override float GetTargetToDist()
        {
            return _target_to_dist;
        }

        public override void SetTargetToDist(float dist)
        {
            _target_to_dist = dist;
        }
        #endregion
    }
}
