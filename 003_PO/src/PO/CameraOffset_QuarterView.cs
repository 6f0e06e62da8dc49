/*
 * Drives a quarter-view camera offset around its parent anchor. Control flows as in the default
 * offset: eased or direct yaw, pitch by AngleFromHorizon, eased distance, then an obstacle cut.
 * Distance is also clamped between the configured quarter-view minimum and maximum. setup seeds
 * the desired distance from the last value stored in PlayerPrefs unless the anchor reports a
 * camera restore. This camera always looks at the anchor, and its collision check runs regardless
 * of free or movie camera state.
 */
namespace PO
{
    using UnityEngine;

    public sealed class CameraOffset_QuarterView : CameraOffset
    {
        #region Variables
        /// <summary>
        /// Bit mask for the obstacle casts. It is assigned in setup, so update needs setup to have
        /// run first.
        /// </summary>
        private int COLLISION_LAYERS;
        private float COLLISION_RADIUS = 0.5f;

        private Vector3 _target_direction = Vector3.zero;

        private bool _need_rotate_direction = false;
        private float _rotate_direction_speed = 0.0f;
        #endregion

        #region Methods
        /// <summary>
        /// The steps run in a fixed order. The distance is eased and clamped, and the collision
        /// check then shortens it. A hit can therefore bring the camera closer than
        /// QuarterViewCameraMinDist for that frame.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_need_rotate_direction)
            {
                _updateRotateDirection(elapsed_time);
            }

            // 수평각에 따른 시점회전
            Vector3 axis = Vector3.Cross(_direction, Vector3.up);
            Vector3 rotated_direction = Quaternion.AngleAxis(_values.AngleFromHorizon, axis) * _direction;

            _returnDist(elapsed_time);
            _checkCollision(rotated_direction);

            // 거리 & 방향에 따른 이동
            _transform.position = _transform.parent.position + rotated_direction * _target_to_dist;

            // 바라보는 시점 as 카메라 회전
            Vector3 view_point = _transform.parent.position - _camera_transform.position;
            // Unlike the default offset, there is no mode or movie camera check, so the rotation
            // is rewritten every frame.
            _transform.rotation = Quaternion.LookRotation(view_point, Vector3.up);
        }

        public override void setup(Camera camera, GameObject offset_go, CameraValues values)
        {
            base.setup(camera, offset_go, values);

            // The current distance is taken before the stored value replaces the target. The first
            // frames therefore ease from the old value toward the loaded one.
            _target_to_dist = _values.TargetToDist;
            if (false == SingletonMB<CameraAnchor>.Instance.IsCameraRestore())     // 거리 유지 연출에 의해 변경된 카메라 거리여부
            {

                // PlayerPrefs.GetFloat에는 기본값이 있기 때문에 조건문 처리할 필요가 없다.
                _values.TargetToDist = PlayerPrefs.GetFloat("Last_Camera_Distance", Config.QuarterViewCameraMaxDist);

                // 단계가 하나씩 줄어들면서 카메라가 줄어들어야하는데, 클램핑 때문에 중간 단계가 생략되기 때문에
                // 중간 단계 값에서 단계를 줄여야하면 강제로 주어주어야하는 트릭.
                if (_values.TargetToDist < Config.QuarterViewCameraMinDist)
                {
                    // A stored distance below the minimum is raised to the minimum, and CurveRatio
                    // is set to 0.5 at the same time.
                    _values.CurveRatio = 0.5f;
                    _values.TargetToDist = Config.QuarterViewCameraMinDist;
                }
            }

            COLLISION_LAYERS = LayerMask.GetMask(new string[] { Layer.Terrain.ToString(), "Lightmapped_hi", "Cam_Collider" });
        }

        /// <summary>
        /// Yaw and pitch steps are x_delta or y_delta * speed * 0.1 * ScreenRatio. Pitch then
        /// clamps to MinAngle..MaxAngle, so repeated drags past the limit stay pinned there.
        /// </summary>
        public override void rotate(float x_delta, float y_delta)
        {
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

            // Direct input stops any eased turn queued by setDirection.
            _need_rotate_direction = false;
        }

        public override void stopRotate()
        {
            // 카메라의 방향을 정지시킬때 부드럽게 카메라 방향을 회전하는 carry-over 현상을 끊는다
            _target_direction = _direction;
        }

        /// <summary>
        /// Both stored directions are negated, so they point from the anchor toward the camera. A
        /// non-immediate call only queues the target and speed for update.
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

        public override void SetTargetToDist(float dist)
        {
            _target_to_dist = dist;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Skipped entirely while the anchor fixes the camera direction for targeting. The queued
        /// target is kept and resumes once that mode ends.
        /// </summary>
        private void _updateRotateDirection(float elapsed_time)
        {
            // 몬스터 타겟팅이 되어있을 때, 카메라의 방향값이 강제로 회전되는 케이스가 있음.
            if (SingletonMB<CameraAnchor>.Instance.IsCameraDirFixedModeByTargeting())
            {
                return;
            }

            // A non-positive speed makes the turn instant.
            if (_rotate_direction_speed <= 0.0f)
            {
                _direction = _target_direction;
                return;
            }

            // 캐릭터가 마우스의 방향으로 즉시 turn되는 걸 방지하기 위해서 방향 벡터를 보간해가면서 꺾어주며,
            // 부딪치는 각에 비례해서 꺾이는 정도를 결정함.
            float theta_inner = Mathf.Acos(Mathf.Clamp(Vector3.Dot(_direction, _target_direction), -1.0f, 1.0f)) * _rotate_direction_speed * elapsed_time * Mathf.PI / 180.0f;
            // The turn is proportional to the remaining angle, so it slows near the target and
            // never overshoots it.
            Vector3 direction_for_presentation = Vector3.RotateTowards(_direction, _target_direction, theta_inner, 0.0f);

            _direction = direction_for_presentation;
        }

        /// <summary>
        /// A fraction diff * dt * CameraDistReturnSpeed of the gap is closed each frame. If that
        /// fraction reaches 1 or more, the sign of the gap flips and the distance snaps to the
        /// target.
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

            // With gap 2, dt 0.02 and speed 5, the distance moves by 0.2 this frame.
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

            // 최대 거리 검사 : 최대 거리는 이 값을 넘을 수 없다
            if (_target_to_dist > Config.QuarterViewCameraMaxDist)
            {
                // The maximum applies even during a camera restore.
                _target_to_dist = Config.QuarterViewCameraMaxDist;
            }

            // 최소 거리 검사 : 최소 거리는 이 값보다 낮을 수 없다
            else if (_target_to_dist < Config.QuarterViewCameraMinDist)
            {
                // 카메라 거리 복구가 아닐경우에만 검사한다
                if (false == SingletonMB<CameraAnchor>.Instance.IsCameraRestore())
                {
                    // During a camera restore the minimum is not enforced, so a restored distance
                    // below it is kept.
                    _target_to_dist = Config.QuarterViewCameraMinDist;
                }
            }
        }

        /// <summary>
        /// Only CollisionMode.None skips this; free and movie camera states do not.
        /// </summary>
        private void _checkCollision(Vector3 direction)
        {
            if (_values.CollisionMode == CameraCollisionMode.None)
            {
                // 카메라 충돌 사용하지 않음
                return;
            }

            Ray ray = new Ray();
            // The origin is 0.1 behind the anchor, so a hit right at the anchor still gives a
            // positive distance.
            ray.origin = _transform.parent.position - direction * 0.1f;
            ray.direction = direction;

            RaycastHit hit;

            if (_values.CollisionMode == CameraCollisionMode.Sphere)
            {
                // The sphere is tried first, and a thin ray along the same path is used when the
                // sphere reports nothing.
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
