/*
 * Turns horizontal drags on the ride preview into rotation of the parent WigRideUIViewer every
 * frame, then keeps spinning after release with a damped fling. OnPress arms tracking, and update
 * then handles the press, drag and release of mouse button 0. On release, the fling speed is
 * computed from the distance and time since the last change of drag direction. _CalcAngle then
 * turns the remaining speed into a decaying angle on later frames.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
    public class RideUIController : ManagedMonoBehaviour
    {
        private WigRideUIViewer _rideViewer;

        private bool _ridePressed;
        
        private Vector2 _beganTouchPos;
        private Vector2 _lastTouchPos;
        private bool _isRight;
        private bool _oldDir;
        private float _dragTime;
        private float _speed;

        public RideUIController() : base(UpdateType.Update) { }
        
        protected override void Start()
        {
            base.Start();
            // The viewer is found among the parents, and update does nothing while it is missing.
            _rideViewer = transform.GetComponentInParent<WigRideUIViewer>();
        }
        
        public override void update(float elapsed_time)
        {
            if (null == _rideViewer)
                return;
            
            float value = 0;
            Vector3 delta = Vector3.zero;
            
            if (_ridePressed && Input.GetMouseButtonDown(0))
            {
                _speed = 0;
                _beganTouchPos = Input.mousePosition;
                _lastTouchPos = Input.mousePosition;
                _dragTime = 0;
            }
            else if (_ridePressed && Input.GetMouseButton(0))
            {
                delta = (Vector2)Input.mousePosition - _lastTouchPos;

                // Rotation is half the horizontal pixel movement since the last frame, so a 20 px
                // move gives 10 before screen scaling.
                value = delta.x * 0.5f;

                if (delta.x < 0)
                {
                    _isRight = false;
                }
                else if (0 < delta.x)
                {
                    _isRight = true;
                }

                // A reversal restarts the stroke's start point and timer, so the fling speed
                // reflects only the latest direction.
                if (_oldDir != _isRight)
                {
                    _beganTouchPos = Input.mousePosition;
                    _oldDir = _isRight;

                    _dragTime = 0;
                }

                _lastTouchPos = Input.mousePosition;
                _dragTime += elapsed_time;
            }
            else if (_ridePressed && Input.GetMouseButtonUp(0))
            {
                _speed = 0;
                _lastTouchPos = Input.mousePosition;
                _CalcSpeed();
                _ridePressed = false;
                // Returning here skips rotation on the release frame and clears the press state,
                // and the fling starts on the next frame.
                return;
            }
            
            _CalcAngle(ref value);

            // The value is scaled by base width over screen width, so with a base of 1280 on a
            // 2560-pixel screen the rotation is halved.
            value *= (float) Config.BaseScreenWidth / Screen.width;
            
            _rideViewer.RideRotate(value);
        }

        private void _CalcSpeed()
        {
            // Speed is the absolute stroke distance over drag time, times a configured factor,
            // capped at the configured maximum. A drag time of zero leaves speed at 0.
            var delta = (_beganTouchPos.x - _lastTouchPos.x);
            
            if (_dragTime != 0)
            {
                _speed = (Mathf.Abs(delta / _dragTime)) * Config.RideViewRotateSpeed;
            }
            
            if (_speed > Config.RideViewRotateMAX)
            {
                _speed = Config.RideViewRotateMAX;
            }
        }
        
        private void _CalcAngle(ref float angle)
        {
            if (_speed > 0)
            {
                // Speed decays by the damping rate per unscaled second, the angle for the frame is
                // speed times delta, clamped at 0, and its sign follows the last drag direction.
                _speed -= Config.RideViewRotateDamping * Time.unscaledDeltaTime;
                
                angle = _speed * Time.unscaledDeltaTime;

                if (angle < 0)
                {
                    angle = 0;
                }

                if (!_isRight)
                {
                    angle *= -1;
                }
            }
        }
            
        void OnPress()
        {
            _ridePressed = true;
        }
    }
}
