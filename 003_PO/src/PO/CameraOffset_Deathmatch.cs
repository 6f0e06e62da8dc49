/*
 * Deathmatch camera run by a State. Ready holds the start pose of a local orbit, Around sweeps it
 * over AroundTime while the radius shrinks, BattleBegin moves toward the computed battle pose for
 * about a second, then switches to Battle and tells CameraAnchor, Battle follows a side-on pose
 * beside the line between the main hero and the target, and BattleResultFail circles the target.
 * setup, SetTargetTrans, SetInitDirection and SetRotationDirection have to come before StartAround
 * or StartBattle.
 */
using UnityEngine;
using PO.UI;

namespace PO
{
    public sealed class CameraOffset_Deathmatch : CameraOffset
    {
        private enum State : int
        {
            Ready = 0,
            Around = 1, //3초간
            BattleBegin = 2,//1초간
            Battle = 3,
            BattleResultFail = 4
        };
        private CurveData _rotateSpeedCurveData;
        /// <summary>
        /// Distance from the pivot actually used; moved toward _target_to_dist at a linear rate
        /// each frame.
        /// </summary>
        private float _currentCameraHeight;
        private float _currentAngleFromHorizon;
        /// <summary>
        /// Counts time so the preferred side is re-picked only once per
        /// Config.PVPCameraCheckIntervalTime.
        /// </summary>
        private float _dirCheckIntervalTime;
        /// <summary>
        /// Current horizontal side direction; it turns gradually toward _targetCameraDir.
        /// </summary>
        private Vector3 _currentCameraDir = Vector3.right;
        private Vector3 _targetCameraDir = Vector3.zero;

        private Transform _myTrans;
        private Transform _targetTrans;
        private Vector3 _tempPosition = Vector3.right;
        private Quaternion _tempRotation = Quaternion.identity;
        private State _state;
        private float _elasped_time;
        private bool _clockwise; 

        private const float AroundRadius_Min = 2f;
        private const float AroundRadius_Max = 3f;
        private const float AroundTime = 3f;
        private const float AroundAngle = 300f;
        private const float AroundAngleUp = 90f;

        private Vector3 _initDir = Vector3.forward;
        private float _rotAngle = 0f;
        private Vector3 _startRotVector = Vector3.zero;

        public override void update(float elapsed_time)
        {
            if (_state == State.Ready)
            {
                // Zero elapsed time keeps the orbit at angle 0 and radius AroundRadius_Max along
                // _initDir.
                _cameraUpdate_Around(0f);
            }
            else if (_state == State.Around)
            {
                _cameraUpdate_Around(elapsed_time);
            }
            else if (_state == State.BattleBegin)
            {
                _calculateTarget(elapsed_time);
                _cameraUpdate_AroundUp(elapsed_time);
            }
            else if (_state == State.Battle)
            {
                _calculateTarget(elapsed_time);

                // In Battle the pose from _calculateTarget is applied directly, with no further
                // easing.
                _transform.localPosition = _tempPosition;
                _transform.transform.rotation = _tempRotation;
            }
            else if (_state == State.BattleResultFail)
            {
                if (_targetTrans == null || _transform == null)
                    return;

                // Turns the offset captured at failure about world up at 3 degrees per second
                // while looking at the target.
                var pos = Quaternion.AngleAxis(_rotAngle, Vector3.up) * _startRotVector;

                _rotAngle += 3 * elapsed_time;

                _transform.transform.position = pos + _targetTrans.position;
                _transform.transform.LookAt(_targetTrans.position);
            }
        }

        public void SetGameClearFail()
        {
            if (_targetTrans == null)
                return;

            // Takes the camera's offset from the target at this moment as the radius of the fail
            // orbit.
            _startRotVector = _transform.position - _targetTrans.position;
            _state = State.BattleResultFail;

            var mainUI = Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>();
            mainUI.Hide();
            Singleton<PO.UI.Manager>.Instance.UnitLabelManager.HideAll();
            Singleton<PO.UI.Manager>.Instance.QuestMarkManager.HideAll();
            Singleton<PO.UI.Manager>.Instance.SimpleTargetManager.Clear(false);

        }


        #region 카메라 업데이트

        private void _cameraUpdate_Around(float elapsed_time)
        {
            if (_myTrans == null)
            {
                return;
            }

            _elasped_time += elapsed_time;

            float sign = _clockwise ? -1 : 1;

            // Example: at 1.5 s, t = 0.5 gives an angle of 150° and a radius of 2.5; after 3 s t
            // stays 1, with 300° and radius 2.
            float t = Mathf.Clamp01(_elasped_time * (1f / AroundTime));
            float angle = Mathf.Lerp(0f, AroundAngle, t);
            float radius = Mathf.Lerp(AroundRadius_Max, AroundRadius_Min, t);

            Vector3 camDir = Quaternion.Euler(0, angle * sign, 0) * _initDir;


            _transform.localPosition = camDir * radius;
            // Below 270° the camera looks back at the centre; from there on it turns to face
            // _initDir rotated by AroundAngleUp, with the spin sign applied.
            if (angle < 270f)
            {
                _transform.transform.localRotation = Quaternion.LookRotation(-camDir);
            }
            else
            {
                camDir = Quaternion.Euler(0, AroundAngleUp * sign, 0) * _initDir;
                _transform.transform.localRotation = Quaternion.LookRotation(camDir);
            }      
        }

        private void _cameraUpdate_AroundUp(float elapsed_time)
        {
            if (_myTrans == null)
            {
                return;
            }

            _elasped_time += elapsed_time;

            // Moves at FollowSpeed toward the battle pose; the rotation blend factor grows with
            // time and reaches 0.5 at one second.
            Vector3 dir = (_tempPosition - _transform.localPosition).normalized;
            _transform.localPosition += dir * _values.FollowSpeed * elapsed_time;

            _transform.transform.localRotation = Quaternion.Lerp(_transform.transform.localRotation, _tempRotation, _elasped_time / 2f);

            // StartBattle reset _elasped_time, so this phase lasts just over one second.
            if (_elasped_time > 1f)
            {
                _state = State.Battle;

                SingletonMB<CameraAnchor>.Instance.EnableDeathmatchCameraUpdate();
            }
        }


        private void _calculateTarget(float elapsed_time)
        {
            if (_myTrans == null || _targetTrans == null)
            {
                return;
            }

            _dirCheckIntervalTime += elapsed_time;
            // The loop removes whole intervals so that one long frame still re-picks only once;
            // e.g. interval 0.5 and 1.2 accumulated leave 0.2.
            if (Config.PVPCameraCheckIntervalTime < _dirCheckIntervalTime)
            {
                do
                {
                    _dirCheckIntervalTime -= Config.PVPCameraCheckIntervalTime;
                } while (false == (_dirCheckIntervalTime < Config.PVPCameraCheckIntervalTime));

                Vector3 toDir = _myTrans.position - _targetTrans.position;
                toDir.y = 0;
                toDir.Normalize();

                // These are the two horizontal sides perpendicular to the line from target to
                // hero; the one closer to the current direction is chosen so the camera never
                // swings across.
                Vector3 toDirUp = Quaternion.Euler(0, AroundAngleUp, 0) * toDir;
                Vector3 toDirDown = Quaternion.Euler(0, -90, 0) * toDir;

                float angle0 = Mathf.Abs(Utility.rotationAngle(_currentCameraDir, toDirUp));
                float angle1 = Mathf.Abs(Utility.rotationAngle(_currentCameraDir, toDirDown));

                _targetCameraDir = (angle0 < angle1) ? toDirUp : toDirDown;
            }


            float deltaAngle = Mathf.Abs(Utility.rotationAngle(_currentCameraDir, _targetCameraDir));
            // Turn speed runs from min to max through the curve of deltaAngle over the max angle;
            // the sign of the cross product's y picks the turn direction.
            float rotateSpeed = Mathf.Lerp(Config.PVPCameraMinRotateSpeed, Config.PVPCameraMaxRotateSpeed, _rotateSpeedCurveData.evaluate_1(deltaAngle / Config.PVPCameraMaxRotateAngle));
            float rotateSign = (Vector3.Cross(_currentCameraDir, _targetCameraDir).y > 0f) ? 1f : -1f;
            _currentCameraDir = Quaternion.Euler(0, elapsed_time * rotateSpeed * rotateSign, 0) * _currentCameraDir;

            Vector3 targetRight = Quaternion.Euler(0, -90, 0) * _currentCameraDir;
            // Pitch moves at a fixed speed only while it is more than 1° from the target angle.
            float angleSpeed = Mathf.Abs(_values.AngleFromHorizon - _currentAngleFromHorizon) > 1f ? Config.PVPCameraHorizonRotateSpeed : 0f;
            _currentAngleFromHorizon += (_values.AngleFromHorizon > _currentAngleFromHorizon) ? elapsed_time * angleSpeed : elapsed_time * -angleSpeed;

            Vector3 tempPosition = Quaternion.AngleAxis(_currentAngleFromHorizon, targetRight) * _currentCameraDir;
            tempPosition.Normalize();

            // TargetToDist as a share of PVPCameraMaxDist maps into the min..max height;
            // Mathf.Lerp clamps, so a share of 0.5 gives the midpoint and anything above 1 gives
            // the max.
            _target_to_dist = Mathf.Lerp(Config.PVPCameraMinHeight, Config.PVPCameraMaxHeight, _values.TargetToDist / Config.PVPCameraMaxDist);
            float moveSpeed = Mathf.Lerp(Config.PVPCameraMinMoveSpeed, Config.PVPCameraMaxMoveSpeed, Mathf.Abs(_target_to_dist - _currentCameraHeight) / Config.PVPCameraMaxDist);

            _currentCameraHeight += (_target_to_dist > _currentCameraHeight) ? elapsed_time * moveSpeed : elapsed_time * -moveSpeed;

            // The pose is the unit direction scaled by the eased height, looking back at the
            // pivot.
            _tempPosition = tempPosition * _currentCameraHeight;
            _tempRotation = Quaternion.LookRotation(-tempPosition);
        }
        #endregion

        public override void setup(Camera camera, GameObject offset_go, CameraValues values)
        {
            base.setup(camera, offset_go, values);

            // Needs the world's main hero at setup; its root transform is the other end of the
            // battle line.
            _myTrans = SingletonMB<World>.Instance.getMainHero().get().getRootTransform();
            _rotateSpeedCurveData = HideSingletonMB<CurveDataContainer>.Instance.getCurve("PVPCameraRotateSpeedCurve");

            _elasped_time = 0f;
            _state = State.Ready;
        }

        public void SetRotationDirection(bool clockwise)
        {
            _clockwise = clockwise;
        }

        public void SetTargetTrans(Transform targetTrans)
        {
            _targetTrans = targetTrans;
        }
        public Transform GetTargetTrans()
        {
            return _targetTrans;
        }

        /// <summary>
        /// Without a target it only logs an error, and the state stays as it was.
        /// </summary>
        public void StartAround()
        {
            if (_targetTrans == null)
            {
                Logger.error("데스매치카메라의 타겟이 설정되지 않았는데 StartAround를 호출했다.");
                return;
            }

            _state = State.Around;
            _elasped_time = 0f;
        }

        /// <summary>
        /// immediately skips the one-second BattleBegin move; both paths reset the phase timer.
        /// </summary>
        public void StartBattle(bool immediately)
        {
            if (_targetTrans == null)
            {
                Logger.error("데스매치카메라의 타겟이 설정되지 않았는데 StartBattle를 호출했다.");
                return;
            }

            if (immediately)
            {
                _state = State.Battle;
            }
            else
            {
                _state = State.BattleBegin;
            }

            _elasped_time = 0f;
        }

        public void SetInitDirection(Vector3 initDirection)
        {
            _initDir = initDirection;
        }
        
        public override void rotate(float x_angle, float y_angle)
        {
        }

        public override void stopRotate()
        {
        }

        public override void setDirection(Vector3 direction, float speed, bool immediately = false)
        {
            _direction = -direction;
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
    }
}
