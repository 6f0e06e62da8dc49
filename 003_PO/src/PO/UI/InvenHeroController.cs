/*
 * Turns mouse input over the inventory hero view into rotate, zoom and camera-move calls on a
 * WigInvenHeroViewer found among the parents at Start. Each frame, update takes one branch. With
 * neither LeftShift nor LeftControl held, a left-button drag that began after OnPress set the
 * pressed flag yields a rotation angle. With LeftControl held (it wins if both are held), the
 * change in cursor distance from a pivot yields a zoom. With only LeftShift held, cursor movement
 * yields a camera move. Every path except a short tap on the idle-touch area ends by passing the
 * screen-scaled angle to InvenHeroRotate, so it is also called with 0 on idle frames.
 */
using Shared;
using UnityEngine;

namespace PO.UI
{    
    public class InvenHeroController : ManagedMonoBehaviour
    {
        WigInvenHeroViewer heroViewer;

        Vector2 m_beganTouchPos;
        Vector2 _last_touch_pos;

        /// <summary>
        /// Set by OnPress and cleared on mouse-up; the plain-drag branches in update do nothing
        /// while it is false.
        /// </summary>
        bool m_heroPressed = false;
        /// <summary>
        /// Direction of the latest nonzero horizontal movement; _oldDir keeps the previous one so
        /// that a reversal can restart the speed measurement.
        /// </summary>
        bool _isRight = false;
        bool _oldDir = false;
        float _dragTime = 0;
        float _speed = 0;

        /// <summary>
        /// Stays Vector2.zero because nothing here reassigns it, so the zoom and camera-move
        /// branches measure cursor positions against the screen origin.
        /// </summary>
        Vector2 _vecPivot = Vector2.zero;
        /// <summary>
        /// Shared by the LeftControl and LeftShift branches. The first frame with the button held
        /// only stores _lastPositions, later frames compare against them, and releasing the button
        /// resets the flag. Switching modifier mid-drag keeps the stored positions.
        /// </summary>
        bool _isActionStart = false;
        Vector2[] _lastPositions;

        [SerializeField] Collider idleTouchArea;

        public InvenHeroController() : base(UpdateType.Update)
        {
        }

        protected override void Start()
        {
            base.Start();
            heroViewer = this.transform.GetComponentInParent<WigInvenHeroViewer>();
        }

        void OnPress()
        {
            m_heroPressed = true;
        }
        public override void update(float elapsed_time)
        {
            if (heroViewer == null)
                return;

            float angle = 0.0f;
            Vector3 diff = Vector3.zero;

            if (Input.GetKey(KeyCode.LeftShift) == false
                && Input.GetKey(KeyCode.LeftControl) == false)
            {
                if (m_heroPressed && Input.GetMouseButtonDown(0))
                {
                    _speed = 0.0f;
                    m_beganTouchPos = Input.mousePosition;
                    _last_touch_pos = Input.mousePosition;
                    _dragTime = 0.0f;
                }
                else if (m_heroPressed && Input.GetMouseButton(0))
                {
                    // The angle is half the horizontal pixel movement: moving 20 pixels right
                    // gives 10 and marks the drag as rightward, while a zero move keeps the
                    // previous direction.
                    diff = (Vector2)Input.mousePosition - _last_touch_pos;
                    angle = diff.x * 0.5f;

                    if (diff.x < 0.0f) _isRight = false;
                    else if (diff.x > 0.0f) _isRight = true;

                    // On a reversal the start point and the drag timer restart here, so a speed
                    // measurement covers only the stretch since the turn.
                    if (_oldDir != _isRight)
                    {
                        m_beganTouchPos = Input.mousePosition;
                        _oldDir = _isRight;
                        _dragTime = 0.0f;
                    }

                    _last_touch_pos = Input.mousePosition;
                    _dragTime += elapsed_time;
                }
                else if (m_heroPressed && Input.GetMouseButtonUp(0))
                {
                    _speed = 0.0f;
                    _last_touch_pos = Input.mousePosition;
                    m_heroPressed = false;
                    // A tap inside the idle area triggers the idle reaction and returns early,
                    // skipping the rotate call for this frame.
                    if (idleTouchArea && IsTouchedSpecialIdleArea())
                    {
                        if (heroViewer != null)
                        {
                            heroViewer.InvenHeroIdleTouch();
                        }
                        return;
                    }
                }
            }
            // Input 좌우로 카메라(히어로) 줌인&아웃
            else if (Input.GetKey(KeyCode.LeftControl))
            {
                Vector2[] result = new Vector2[2] { _vecPivot, Input.mousePosition };

                if (Input.GetMouseButton(0))
                {
                    if (!_isActionStart)
                    {
                        _isActionStart = true;
                        _lastPositions = result;
                    }
                    else
                    {
                        //현재 프레임

                        float distCurrent = Vector2.Distance(result[0], result[1]);
                        //지난 프레임
                        float distLast = Vector2.Distance(_lastPositions[0], _lastPositions[1]);

                        // Positive when the cursor moves away from the pivot: moving from
                        // (300,400), which is 500 away, to (600,800), which is 1000 away, gives
                        // 500.
                        float distance = distCurrent - distLast;

                        heroViewer.InvenHeroZoom(distance);

                        _lastPositions = result;
                    }
                }
                else
                {
                    _isActionStart = false;
                }
            }
            // Input 상하좌우로 카메라(히어로) 회전
            else if (Input.GetKey(KeyCode.LeftShift))
            {
                Vector2[] result = new Vector2[2] { _vecPivot, Input.mousePosition };

                if (Input.GetMouseButton(0))
                {
                    if (!_isActionStart)
                    {
                        _isActionStart = true;
                        _lastPositions = result;
                    }
                    else
                    {
                        // Element 0 is the pivot in both arrays, so currDirection is always zero.
                        // The length is therefore half the cursor movement and the direction is
                        // that of the movement: a move of (30,40) gives a length of 25 and a
                        // normal of (0.6,0.8).
                        Vector2 currDirection = result[0] - _lastPositions[0];
                        Vector2 lastDirection = result[1] - _lastPositions[1];

                        //현재 프레임
                        float currentLen = (currDirection.magnitude + lastDirection.magnitude) / 2f;

                        //정규화
                        Vector2 normal = (currDirection + lastDirection).normalized;

                        heroViewer.InvenHeroCamMove(normal, currentLen);

                        _lastPositions = result;
                    }
                }
                else
                {
                    _isActionStart = false;
                }
            }

            _calcAngle(ref angle);

            // Scales by the base width over the actual width using float division: with a base of
            // 1280 on a 2560-pixel screen, an angle of 10 becomes 5.
            angle = angle * ((float)Config.BaseScreenWidth / Screen.width);

            heroViewer.InvenHeroRotate(angle);
        }

        private bool IsTouchedSpecialIdleArea()
        {
            // Only the x and y of the UI-camera world point are compared with the collider bounds;
            // z is ignored.
            var bounds = idleTouchArea.bounds;
            Vector3 point = Singleton<Manager>.Instance.GetUICamera().ScreenToWorldPoint(_last_touch_pos);
            if (bounds.min.x <= point.x && bounds.min.y <= point.y
                && point.x <= bounds.max.x && point.y <= bounds.max.y)
            {
                // The touch counts as a tap only if the cursor moved less than about 14.1 pixels
                // from the press point or the last reversal; a (10,10) move gives exactly 200 and
                // fails.
                if ((m_beganTouchPos - _last_touch_pos).sqrMagnitude < 200)
                {
                    return true;
                }
            }
            return false;
        }

        void _calcSpeed()
        {
            // Speed is the horizontal distance since the start point divided by _dragTime, times
            // HeroViewRotateSpeed, capped at HeroViewRotateMAX. For example, 100 pixels in 0.5 s
            // gives 200 times the factor. A zero drag time keeps the previous speed.
            float dist = m_beganTouchPos.x - _last_touch_pos.x;

            if (_dragTime != 0.0f)
            {
                _speed = Mathf.Abs(dist / _dragTime) * Config.HeroViewRotateSpeed;
            }

            if (_speed > Config.HeroViewRotateMAX)
            {
                _speed = Config.HeroViewRotateMAX;
            }
        }

        void _calcAngle(ref float angle)
        {
            // While speed remains, it decays by HeroViewRotateDamping per second of unscaled time.
            // The drag angle is replaced by speed times frame time, floored at 0 and negated for
            // leftward drags.
            if (_speed > 0.0f)
            {
                _speed -= Config.HeroViewRotateDamping * Time.unscaledDeltaTime;

                angle = _speed * Time.unscaledDeltaTime;

                if (angle < 0.0f) angle = 0.0f;

                if (_isRight == false)
                    angle = angle * -1.0f;
            }
        }
    }
}
