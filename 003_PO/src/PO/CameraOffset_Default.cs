/*
 * Positions and turns a camera offset object around its parent anchor each frame, using a
 * horizontal direction, a pitch angle and a distance. setup copies the desired distance and builds
 * the collision mask, so it must run before update. Input arrives in two ways: rotate applies yaw
 * and pitch directly, while setDirection queues a turn that update eases in. Each update eases the
 * direction, tilts it by AngleFromHorizon, pulls the current distance back toward
 * _values.TargetToDist and shortens it on obstacle hits. It then sets the position and, unless a
 * movie camera is active in Character mode, a look rotation toward the anchor.
 */
namespace PO
{
    using UnityEngine;

    public sealed class CameraOffset_Default : CameraOffset
    {
        #region Variables
        /// <summary>
        /// Layer mask for the obstacle checks, built in setup from the Terrain, "Lightmapped_hi"
        /// and "Cam_Collider" layers. It stays 0 until setup runs.
        /// </summary>
        private int COLLISION_LAYERS;
        private float COLLISION_RADIUS = 0.5f;

        /// <summary>
        /// Direction that _direction eases toward, kept in the same negated (anchor-to-camera)
        /// sense as _direction.
        /// </summary>
        private Vector3 _target_direction = Vector3.zero;

        /// <summary>
        /// Set by a non-immediate setDirection and cleared only by rotate. Reaching the target does
        /// not clear it, so the easing step keeps running each frame.
        /// </summary>
        private bool _need_rotate_direction = false;
        private float _rotate_direction_speed = 0.0f;
        #endregion

        #region Methods
        /// <summary>
        /// The order of steps matters here: the distance is eased first and then cut by collision,
        /// so an obstacle always has the final say on this frame's position.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_need_rotate_direction)
            {
                _updateRotateDirection(elapsed_time);
            }

            // 수평각에 따른 시점회전
            Vector3 axis = Vector3.Cross(_direction, Vector3.up);
            // Cross(_direction, up) is horizontal and perpendicular to the view, so turning about
            // it by AngleFromHorizon lifts or lowers the offset without changing its yaw.
            Vector3 rotated_direction = Quaternion.AngleAxis(_values.AngleFromHorizon, axis) * _direction;

            // The collision check below shrinks _target_to_dist, and the next frame's _returnDist
            // eases it back out. The camera therefore slides back smoothly once the obstacle is
            // gone.
            _returnDist(elapsed_time);
            _checkCollision(rotated_direction);

            // 거리 & 방향에 따른 이동
            _transform.position = _transform.parent.position + rotated_direction * _target_to_dist;

            // 바라보는 시점 as 카메라 회전
            Vector3 view_point = _transform.parent.position - _camera_transform.position;
            // In Character mode with a movie camera active, the rotation is deliberately left as
            // it is, so whatever set it keeps control. Every other case looks at the anchor.
            if (SingletonMB<CameraAnchor>.Instance != null &&
                CameraMode.Character == SingletonMB<CameraAnchor>.Instance.getCurrentMode())
            {
                if (SingletonMB<CameraAnchor>.Instance.IsMovieCamera())
                {
                    // 지금은 아무일도 일어나지 않음
                }
                else
                {
                    _transform.rotation = Quaternion.LookRotation(view_point, Vector3.up);
                }
            }
            else
            {
                _transform.rotation = Quaternion.LookRotation(view_point, Vector3.up);
            }
        }

        public override void setup(Camera camera, GameObject offset_go, CameraValues values)
        {
            base.setup(camera, offset_go, values);

            _target_to_dist = _values.TargetToDist;

            // Layer names are turned into one bit mask that is passed to every sphere and ray
            // cast.
            COLLISION_LAYERS = LayerMask.GetMask(new string[] { Layer.Terrain.ToString(), "Lightmapped_hi", "Cam_Collider" });
        }

        public override void rotate(float x_delta, float y_delta)
        {
            // Yaw in degrees is x_delta * RotateSpeedX * 0.1 * ScreenRatio. For example, x_delta
            // 10 with speed 2 and ratio 1 turns 2 degrees about world up.
            _direction = Quaternion.Euler(0.0f, x_delta * _values.RotateSpeedX * 0.1f * Config.ScreenRatio, 0.0f) * _direction;

            _values.AngleFromHorizon += -y_delta * _values.RotateSpeedY * 0.1f * Config.ScreenRatio;
            if (_values.AngleFromHorizon > _values.MaxAngle)
            {
                _values.AngleFromHorizon = _values.MaxAngle;
            }
            if (_values.AngleFromHorizon < _values.MinAngle)
            {
                _values.AngleFromHorizon = _values.MinAngle;
            }

            // Manual input cancels any pending eased turn from setDirection.
            _need_rotate_direction = false;
        }

        /// <summary>
        /// Making the target equal the current direction leaves the easing step nothing to rotate.
        /// </summary>
        public override void stopRotate()
        {
            // 카메라의 방향을 정지시킬때 부드럽게 카메라 방향을 회전하는 carry-over 현상을 끊는다
            _target_direction = _direction;
        }

        /// <summary>
        /// The stored direction is the negation of the given one, so _direction points from the
        /// anchor out to the camera. getDirection negates it back.
        /// </summary>
        public override void setDirection(Vector3 direction, float speed, bool immediately = false)
        {
            if (true == immediately)
            {
                _direction = -direction;
                _target_direction = -direction;
                return;
            }

            _target_direction = -direction;
            _rotate_direction_speed = speed;
            _need_rotate_direction = true;
        }

        public override Vector3 getDirection()
        {
            return -_direction;
        }

        public override float GetTargetToDist()
        {
            return _target_to_dist;
        }

        /// <summary>
        /// Only the current distance changes. _returnDist will pull it back toward
        /// _values.TargetToDist over the following frames.
        /// </summary>
        public override void SetTargetToDist(float dist)
        {
            _target_to_dist = dist;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Each step turns by the remaining angle (radians) * speed * dt * PI/180. With 90 degrees
        /// left (1.571 rad), speed 100 and dt 0.02, the step is 1.571 * 100 * 0.02 * 0.01745, about
        /// 0.055 rad or 3.1 degrees. Because the step shrinks as the gap closes, the motion eases
        /// out.
        /// </summary>
        private void _updateRotateDirection(float elapsed_time)
        {
            // 몬스터 타겟팅이 되어있을 때, 카메라의 방향값이 강제로 회전되는 케이스가 있음.
            if (SingletonMB<CameraAnchor>.Instance.IsCameraDirFixedModeByTargeting())
            {
                return;
            }

            // A speed of zero or below means snap straight to the target.
            if (_rotate_direction_speed <= 0.0f)
            {
                _direction = _target_direction;
                return;
            }

            // 캐릭터가 마우스의 방향으로 즉시 turn되는 걸 방지하기 위해서 방향 벡터를 보간해가면서 꺾어주며,
            // 부딪치는 각에 비례해서 꺾이는 정도를 결정함.
            float theta_inner = Mathf.Acos(Mathf.Clamp(Vector3.Dot(_direction, _target_direction), -1.0f, 1.0f)) * _rotate_direction_speed * elapsed_time * Mathf.PI / 180.0f;
            // A maxMagnitudeDelta of 0 keeps the vector's length unchanged, so only its heading
            // turns.
            Vector3 direction_for_presentation = Vector3.RotateTowards(_direction, _target_direction, theta_inner, 0.0f);

            _direction = direction_for_presentation;
        }

        /// <summary>
        /// Moves the current distance a fraction of the remaining gap each frame. With target 10,
        /// current 6, dt 0.02 and return speed 5, it moves 4 * 0.1 = 0.4 to 6.4. With dt 0.5 the
        /// step would be 4 * 2.5 = 10, reaching 16. The sign of the gap then flips, so the distance
        /// snaps to 10.
        /// </summary>
        private void _returnDist(float elapsed_time)
        {
            // 정상적으로 유지 중인가?
            float diff = _values.TargetToDist - _target_to_dist;
            // Reduces the gap to -1, 0 or 1, so the sign can be compared after the step.
            float old_sign = diff;
            if (old_sign > 0.0f)
            {
                old_sign = 1.0f;
            }
            else if (old_sign < 0.0f)
            {
                old_sign = -1.0f;
            }

            _target_to_dist += diff * elapsed_time * Config.CameraDistReturnSpeed;

            // A free camera keeps the raw eased value with no overshoot snap.
            if (SingletonMB<CameraAnchor>.Instance.isFreeCamera())
            {
                return;
            }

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
        /// Shortens _target_to_dist to the first obstacle hit along the offset direction. Nothing
        /// is checked for CollisionMode.None, for a free camera, or while a movie camera is active.
        /// </summary>
        private void _checkCollision(Vector3 direction)
        {
            if (_values.CollisionMode == CameraCollisionMode.None || SingletonMB<CameraAnchor>.Instance.isFreeCamera())
            {
                // 카메라 충돌 사용하지 않음
                return;
            }

            if (SingletonMB<CameraAnchor>.Instance.IsMovieCamera())
            {
                // 연출중에는 충돌 체크 무시
                return;
            }

            Ray ray = new Ray();
            // The ray starts 0.1 behind the anchor on the opposite side, so hit.distance is
            // measured from that point rather than from the anchor.
            ray.origin = _transform.parent.position - direction * 0.1f;
            ray.direction = direction;

            RaycastHit hit;

            if (_values.CollisionMode == CameraCollisionMode.Sphere)
            {
                // Sphere mode tries a 0.5-radius sphere first and falls back to a thin ray along
                // the same path when the sphere reports no hit.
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
