/*
 * Keeps a camera offset behind its anchor in dungeon follow mode, steering it automatically unless
 * the control area is in Rotate mode. In automatic mode, each update maps the squared
 * anchor-to-view-point distance onto a pitch target. It steps AngleFromHorizon toward that target
 * through rotate and eases the horizontal direction toward the anchor-to-view-point heading. Both
 * modes then tilt the direction, ease the distance back toward the configured value, shorten it on
 * obstacle hits and place the camera looking along the offset. SetViewObjectScale lowers the pitch
 * ceiling for larger scales.
 */
namespace PO
{
    using UnityEngine;
    using UI;

    public sealed class CameraOffset_TargetFollow : CameraOffset
    {
        #region Variables
        private int COLLISION_LAYERS;
        private float COLLISION_RADIUS = 0.5f;

        private Vector3 _target_direction = Vector3.zero;

        private float _rotate_direction_speed = 0.0f;

        /// <summary>
        /// Total manual yaw since the last automatic frame, kept within ±90 degrees. update resets
        /// it whenever the mode is not Rotate.
        /// </summary>
        private float _accDeltaX;

        /// <summary>
        /// Pitch reached when the view point is closest. It starts at MaxAngle and is changed by
        /// SetViewObjectScale.
        /// </summary>
        private float variableMaxAngle;

        #endregion

        private Transform _anchorTr;

        #region Methods
        public override void update(float deltaTime)
        {
            // Automatic steering runs only outside Rotate mode. In Rotate mode, _direction and the
            // pitch change only through rotate.
            if (CameraControlArea.CurrentMode != CameraControlArea.Mode.Rotate)
            {
                _accDeltaX = 0.0f;

                // 수평각 계산
                Vector3 toCameraVector = _anchorTr.position - _view_point;
                // Squared distance is clamped to the configured range, so t below always falls in
                // 0..1.
                var distToCamera = Mathf.Max(Config.DungeonCameraMinSqrDist, Mathf.Min(toCameraVector.sqrMagnitude, Config.DungeonCameraMaxSqrDist));
                var t = (distToCamera - Config.DungeonCameraMinSqrDist) / (Config.DungeonCameraMaxSqrDist - Config.DungeonCameraMinSqrDist);

                // t = 0 (closest) gives variableMaxAngle and t = 1 (farthest) gives MinAngle.
                // Halfway between the squared limits gives the midpoint of the two angles.
                var angleInterpolated = Mathf.Lerp(variableMaxAngle, _values.MinAngle, t);

                var targetHorizontalRotation = Quaternion.Euler(0.0f, angleInterpolated, 0.0f);
                // The pitch step is capped at _rotate_direction_speed degrees per second, using
                // unscaled time so it keeps moving when time scale changes.
                var tempCurrentHorizontalRotation = Quaternion.RotateTowards(Quaternion.Euler(0.0f, _values.AngleFromHorizon, 0.0f), targetHorizontalRotation, _rotate_direction_speed * Time.unscaledDeltaTime);
                var angleVariance = tempCurrentHorizontalRotation.eulerAngles.y - _values.AngleFromHorizon;

                if (angleVariance > 0.0f)
                {
                    if (angleVariance + _values.AngleFromHorizon > angleInterpolated)
                    {
                        angleVariance = 0.0f;
                    }
                }
                else if (angleVariance < 0.0f)
                {
                    if ((_values.AngleFromHorizon - angleVariance) < angleInterpolated)
                    {
                        angleVariance = 0.0f;
                    }
                }

                // rotate is called with zero yaw. Outside Rotate mode it adds angleVariance *
                // RotateSpeedY * 0.1 * ScreenRatio to the pitch without clamping it to
                // MinAngle..MaxAngle.
                rotate(0.0f, angleVariance);



                // Target and current headings are both flattened to the horizontal plane and
                // normalized, so only yaw is compared.
                _target_direction = toCameraVector;
                _target_direction.y = 0.0f;
                _target_direction.Normalize();

                _direction = _transform.position - _anchorTr.position;
                _direction.y = 0.0f;
                _direction.Normalize();

                // When the camera is straight above or below the anchor, the flattened vector is
                // zero, and the target heading is used instead.
                if (Mathf.Approximately(0f, _direction.sqrMagnitude))
                {
                    _direction = _target_direction;
                }

                // The yaw eases by an amount proportional to the remaining angle. It uses the
                // frame's deltaTime, unlike the pitch step above.
                _direction = _RotateDirection(_direction, _target_direction, _rotate_direction_speed, deltaTime);
            }

            // 수평각에 따른 시점회전
            Vector3 axis = Vector3.Cross(_direction, Vector3.up);
            // Tilting about Cross(_direction, up) raises the horizontal heading by
            // AngleFromHorizon. Normalizing keeps the distance multiplication exact.
            Vector3 rotated_direction = Quaternion.AngleAxis(_values.AngleFromHorizon, axis) * _direction;
            rotated_direction.Normalize();

            _returnDist(deltaTime);
            _checkCollision(rotated_direction);

            // 거리 & 방향에 따른 이동
            _transform.position = _anchorTr.position + rotated_direction * _target_to_dist;

            // 바라보는 시점 as 카메라 회전
            Vector3 view_point = -rotated_direction;
            // Looking along -rotated_direction from a point on rotated_direction aims the camera
            // straight at the anchor.
            _transform.rotation = Quaternion.LookRotation(view_point, Vector3.up);

            return;
        }

        public override void setup(Camera camera, GameObject offset_go, CameraValues values)
        {
            base.setup(camera, offset_go, values);

            _target_to_dist = _values.TargetToDist;

            COLLISION_LAYERS = LayerMask.GetMask(new string[] { Layer.Terrain.ToString(), "Lightmapped_hi", "Cam_Collider" });
            _anchorTr = _transform.parent;

            // One value serves as both the pitch cap in degrees per second and the yaw easing
            // factor. For example, RotateSpeedX 2 gives 60.
            _rotate_direction_speed = values.RotateSpeedX * 30f;
            variableMaxAngle = _values.MaxAngle;
        }

        /// <summary>
        /// Yaw stops once the accumulated drag would pass ±90 degrees. From 85, a step of 10 is
        /// dropped entirely and the total is pinned at 90.
        /// </summary>
        public override void rotate(float x_delta, float y_delta)
        {
            float deltaX = x_delta * _values.RotateSpeedX * 0.1f * Config.ScreenRatio;
            _accDeltaX += deltaX;
            if (_accDeltaX < -90.0f)
            {
                _accDeltaX = -90.0f;
                deltaX = 0.0f;
            }
            else if (90.0f < _accDeltaX)
            {
                _accDeltaX = 90.0f;
                deltaX = 0.0f;
            }

            // In Rotate mode the vertical input is inverted, matching drag direction. The
            // automatic pitch steps from update pass through with their sign unchanged.
            var deltaY = CameraControlArea.CurrentMode == CameraControlArea.Mode.Rotate ? -y_delta : y_delta;
            _direction = Quaternion.Euler(0.0f, deltaX, 0.0f) * _direction;

            _values.AngleFromHorizon += deltaY * _values.RotateSpeedY * 0.1f * Config.ScreenRatio;

            // Pitch is clamped only for manual rotation, so automatic steps are limited solely by
            // the angle guards in update.
            if (CameraControlArea.CurrentMode == CameraControlArea.Mode.Rotate)
            {
                if (_values.AngleFromHorizon > _values.MaxAngle)
                {
                    _values.AngleFromHorizon = _values.MaxAngle;
                }
                else if (_values.AngleFromHorizon < _values.MinAngle)
                {
                    _values.AngleFromHorizon = _values.MinAngle;
                }
            }
        }

        public override void stopRotate()
        {
            // DO NOTHING
        }

        public override void setDirection(Vector3 direction, float speed, bool immediately = false)
        {
            if (true == immediately)
            {
                _direction = -direction;
                _target_direction = -direction;
                return;
            }

            // Outside Rotate mode, update overwrites _target_direction every frame, so a queued
            // direction lasts only until the next automatic update. The speed argument is not
            // used.
            _target_direction = -direction;
        }

        public override Vector3 getDirection()
        {
            return -_direction;
        }

        public void SetViewObjectScale(float scale)
        {
            // Scale 1 gives MaxAngle, and scale 4 gives MinAngle. Scale 2.5 gives t = 0.5, the
            // midpoint. Mathf.Lerp clamps t, so scales outside 1..4 stay at the ends.
            float t = (scale - 1f) / (3f);
            variableMaxAngle = Mathf.Lerp(_values.MaxAngle, _values.MinAngle, t);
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

        #region Private Methods

        /// <summary>
        /// Returns from turned toward to by the remaining angle in radians * rotateSpeed *
        /// deltaTime * PI/180, keeping the vector's length. The dot product is clamped so that
        /// rounding cannot push Acos outside its domain.
        /// </summary>
        private Vector3 _RotateDirection(Vector3 from, Vector3 to, float rotateSpeed, float deltaTime)
        {
            // 캐릭터가 마우스의 방향으로 즉시 turn되는 걸 방지하기 위해서 방향 벡터를 보간해가면서 꺾어주며,
            // 부딪치는 각에 비례해서 꺾이는 정도를 결정함.
            float theta_inner = Mathf.Acos(Mathf.Clamp(Vector3.Dot(from, to), -1.0f, 1.0f)) * rotateSpeed * deltaTime * Mathf.PI / 180.0f;

            return Vector3.RotateTowards(from, to, theta_inner, 0.0f);
        }

        /// <summary>
        /// Eases the current distance toward _values.TargetToDist. If a frame's step would
        /// overshoot, so that the gap changes sign, it snaps to the target.
        /// </summary>
        private void _returnDist(float elapsed_time)
        {
            // 정상적으로 유지 중인가?
            float diff = _values.TargetToDist - _target_to_dist;
            float old_sign = diff;
            if (old_sign > 0.0f)
            {
                old_sign = 1.0f;
            }
            else if (old_sign < 0.0f)
            {
                old_sign = -1.0f;
            }

            // With a gap of 3, dt 0.02 and return speed 5, the distance moves by 0.3 this frame.
            _target_to_dist += diff * elapsed_time * Config.CameraDistReturnSpeed;

            float new_diff = _values.TargetToDist - _target_to_dist;
            float new_sign = new_diff;
            if (new_sign > 0.0f)
            {
                new_sign = 1.0f;
            }
            else if (new_sign < 0.0f)
            {
                new_sign = -1.0f;
            }

            // 다가오는 추세였다가 갑자기 뒤로 멀어져야한다면, 그것은 방황현상이다. 언덕을 넘는 순간 방황현상이 줄어든다.
            if (old_sign != new_sign)
            {
                // 그렇다면, 그냥 목표치로 바로 이동해버리자
                _target_to_dist = _values.TargetToDist;
            }
        }

        /// <summary>
        /// Any mode other than None casts from just behind the anchor along the offset direction
        /// and pulls the distance in to the first hit.
        /// </summary>
        private void _checkCollision(Vector3 direction)
        {
            if (_values.CollisionMode == CameraCollisionMode.None)
            {
                // 카메라 충돌 사용하지 않음
                return;
            }

            Ray ray = new Ray();
            // The origin sits 0.1 behind the anchor, and hit.distance is measured from there.
            // _transform.parent is the same transform stored in _anchorTr during setup.
            ray.origin = _transform.parent.position - direction * 0.1f;
            ray.direction = direction;

            RaycastHit hit;

            if (_values.CollisionMode == CameraCollisionMode.Sphere)
            {
                if (Physics.SphereCast(ray, COLLISION_RADIUS, out hit, _target_to_dist, COLLISION_LAYERS))
                {
                    _target_to_dist = hit.distance;
                }
                else if (Physics.Raycast(ray, out hit, _target_to_dist, COLLISION_LAYERS))
                {
                    _target_to_dist = hit.distance;
                }
            }
            else if (_values.CollisionMode == CameraCollisionMode.OneLine)
            {
                if (Physics.Raycast(ray, out hit, _target_to_dist, COLLISION_LAYERS))
                {
                    _target_to_dist = hit.distance;
                }
            }
        }
        #endregion
    }
}
