/*
 * Turns pointer input on a UI area into camera rotation and zoom through the static RotateFunc and
 * ZoomInOutFunc delegates, which other code assigns. It also owns a static stack of click
 * handlers. A mouse press that starts on this area enters Rotate mode, and horizontal drag feeds
 * RotateFunc. In the character scene, the release speed keeps the rotation going and slows down
 * over time. The mouse wheel zooms. On a click, OnClick targets the unit under the pointer and
 * then runs only the newest registered handler, which is how tooltips and panels close on a tap
 * elsewhere.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.SceneManagement;


namespace PO.UI
{
    public class CameraControlArea : ManagedMonoBehaviour
    {
        public const string PrefabName = "UIPrefab_CameraControlArea";

        public enum Mode
        {
            None,
            Rotate,
            Zoom,
        }

        /// <summary>
        /// Static, so other code can check whether the camera is being dragged.
        /// </summary>
        public static Mode CurrentMode { get; private set; }
        
        private List<int> _finger_id_list = new List<int>();
        private List<Vector2> _finger_position = new List<Vector2>();
        private float _pinch_length = 0.0f;
        private Vector2 _last_mouse_pos = Vector2.zero;
        private const int TOUCH_MAX = 10;

        private bool _mouse_down = false;
        /// <summary>
        /// Set by OnPress; a press elsewhere does not start rotation.
        /// </summary>
        private bool _area_mouse_down = false;

        private float _dragTime = 0f;
        private float _speed = 0;

        private bool _isRight = false;
        private bool _oldDir = false;
        /// <summary>
        /// Stays true after release until a click or the damping in _calcAngle stops it, so
        /// rotation can continue as inertia.
        /// </summary>
        private bool _rotate = false;

        private Vector2 _beganTouchPos = Vector2.zero;
        private bool _isCameraMove = false;

        public static Action<float, float> RotateFunc { get; set; }
        public static Action<float> ZoomInOutFunc { get; set; }

        private bool _enable = false;
        private bool _isCharacterScene = false;

        public CameraControlArea()
        : base(UpdateType.Update)
        {

        }

        protected override void Start()
        {
            base.Start();

            for (int i = 0; i < TOUCH_MAX; ++i)
                _finger_position.Add(Vector2.zero);

            Scene currentScene = SceneManager.GetActiveScene();

            if (currentScene.name == "DM_Character")
            {
                _isCharacterScene = true;
            }

            // Set last, so update does nothing until Start has finished.
            _enable = true;
        }

        public override void update(float elapsed_time)
        {
            if (_enable == false)
                return;

            // Reacts only when the combined left- or right-button state changes; the position is
            // re-based on each change so the first drag frame has no jump.
            bool mouseButton = Input.GetMouseButton(0) || Input.GetMouseButton(1);
            if (_mouse_down != mouseButton)
            {
                _mouse_down = mouseButton;
                _last_mouse_pos = Input.mousePosition;

                if (_mouse_down && _area_mouse_down)
                {
                    CurrentMode = Mode.Rotate;
                    _speed = 0f;
                    _beganTouchPos = Input.mousePosition;
                    _dragTime = 0f;
                    _rotate = true;

                    if (HeroController.Instance != null)
                    {
                        _isCameraMove = true;
                        HeroController.Instance.SetAutoReturnCamera(0);
                    }
                        
                }
                else
                {
                    CurrentMode = Mode.None;

                    // The release call is made only after a matching start call, tracked by
                    // _isCameraMove.
                    if (HeroController.Instance != null && _isCameraMove)
                    {
                        HeroController.Instance.SetAutoReturnCamera(Time.time);
                        _isCameraMove = false;
                    }
                }
            }

            Vector3 change = Vector3.zero;
            float delta_x = 0f;
            if (CurrentMode == Mode.Rotate)
            {
                _dragTime += elapsed_time;
                change = (Vector2)Input.mousePosition - _last_mouse_pos;

                delta_x = change.x;

                if (change.x < 0f)
                    _isRight = false;
                else if(change.x > 0f)
                    _isRight = true;

                // A change of direction restarts the drag time and start point, so _calcSpeed
                // measures only the latest run in one direction.
                if (_oldDir != _isRight)
                {
                    _beganTouchPos = Input.mousePosition;
                    _oldDir = _isRight;
                    _dragTime = 0f;
                }

                _last_mouse_pos = Input.mousePosition;
                _dragTime += elapsed_time;
            }
            else if (CurrentMode == Mode.Zoom)
            {
                for (int i = 0; i < _finger_id_list.Count; ++i)
                {
                    for (int j = 0; j < Input.touchCount; ++j)
                    {
                        Touch touch = Input.GetTouch(j);
                        if (touch.fingerId >= TOUCH_MAX) continue;
                        if (_finger_id_list[i] == touch.fingerId)
                        {
                            if (touch.phase == TouchPhase.Moved)
                            {
                                _finger_position[touch.fingerId] = touch.position;
                            }
                        }
                    }
                }

                Vector2 length = _finger_position[_finger_id_list[0]] - _finger_position[_finger_id_list[1]];
                float delta = length.magnitude - _pinch_length;
                _pinch_length = length.magnitude;

                delta /= Config.PinchToZoomFactor * Config.ScreenRatio;
                ZoomInOutFunc(-delta);
            }

            if (_rotate)
            {
                Scene currentScene = SceneManager.GetActiveScene();

                // In the character scene after release, _speed is above 0 and _calcAngle replaces
                // the drag delta with an inertia angle; during the drag, _speed is 0 and the raw
                // delta is used.
                if (_isCharacterScene)
                {
                    _calcAngle(ref delta_x);
                }

                // Scales the drag to a reference width so rotation does not depend on resolution.
                // For example, with BaseScreenWidth 1280 on a 2560-wide screen, a 100-pixel drag
                // becomes 50.
                delta_x *= (float)Config.BaseScreenWidth / Screen.width;
                RotateFunc(delta_x, change.y);
            }

            // 마우스 휠
            if (Input.mouseScrollDelta.y != 0f)
            {
                // Wheel zoom applies only while the pointer is inside the window; holding left
                // Shift cuts each step to a tenth.
                Rect rt = new Rect(1, 1, Screen.width - 1, Screen.height - 1);

                if (rt.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y)))
                {
                    float delta = -Input.mouseScrollDelta.y;

                    if (Input.GetKey(KeyCode.LeftShift) == true)
                        delta *= 0.1f;

                    ZoomInOutFunc(delta);
                }
            }


        }

        protected override void OnEnable()
        {
            base.OnEnable();

            CurrentMode = Mode.None;
        }

        /// <summary>
        /// Releasing a press that started on this area computes the inertia speed from the drag
        /// just finished.
        /// </summary>
        private void OnPress(bool press)
        {
            _area_mouse_down = press;
            if (_area_mouse_down == false)
            {
                _calcSpeed();
            }
        }


        /// <summary>
        /// Last key handed out. AddClick only raises it, and OnClick lowers it past keys that have
        /// been removed.
        /// </summary>
        public static int Priority = 0;
        public static Dictionary<int, Action> Dic_TouchFun = new Dictionary<int, Action>();

        public static int AddClick(Action callback)
        {
            // Pre-increment makes keys start at 1, leaving 0 free as the "not registered" value
            // callers store.
            Dic_TouchFun.Add(++Priority, callback);

            return Priority;
        }

        public static void RemoveClick(int click_priority)
        {
            if (click_priority <= 0)
                return;

            if (Dic_TouchFun.ContainsKey(click_priority))
            {
                Dic_TouchFun.Remove(click_priority);
            }
        }

        public static void ClearClickAction()
        {
            Dic_TouchFun.Clear();
        }

        /// <summary>
        /// Runs only the handler with the highest remaining key and returns. For example, with keys
        /// 1 and 3 where 3 was removed, Priority drops to 1 and that handler runs. Rotation is
        /// stopped only when no handler ran.
        /// </summary>
        void OnClick()
        {
            PO.Logic.Targeting.TouchUnit(Input.mousePosition);

            if (Dic_TouchFun.Count > 0)
            {
                while (Priority > 0)
                {
                    Action callback;
                    if (Dic_TouchFun.TryGetValue(Priority, out callback))
                    {
                        callback();
                        return;
                    }
                    else
                    {
                        Priority--;
                    }
                }
            }

            _rotate = false;
        }

        private void _checkMode()
        {
            if (_finger_id_list.Count == 1)
            {
                CurrentMode = Mode.Rotate;
                return;
            }

            if (_finger_id_list.Count == 2)
            {
                CurrentMode = Mode.Zoom;

                Vector2 length = _finger_position[_finger_id_list[0]] - _finger_position[_finger_id_list[1]];

                _pinch_length = length.magnitude;
                return;
            }

            CurrentMode = Mode.None;
        }

        /// <summary>
        /// Speed is the horizontal distance since the last direction change divided by the drag
        /// time, times a config factor, then capped. For example, 200 pixels over 0.5 s gives 400
        /// times that factor. With zero drag time, _speed keeps the 0 set on press.
        /// </summary>
        private void _calcSpeed()
        {
            float dir = _beganTouchPos.x - _last_mouse_pos.x;
            if (_dragTime != 0f)
            {
                _speed = Mathf.Abs(dir / _dragTime) * Config.HeroSelectRotateSpeed;
            }

            if (_speed > Config.HeroSelectRotateMAX)
                _speed = Config.HeroSelectRotateMAX;
        }

        /// <summary>
        /// Each frame subtracts damping from the speed and turns what remains into an angle, using
        /// unscaled time so time scale has no effect. Once the angle goes negative, rotation stops.
        /// The sign follows the last drag direction.
        /// </summary>
        private void _calcAngle(ref float angle)
        {
            if (_speed > 0)
            {
                _speed -= Config.HeroSelectRotateDamping * Time.unscaledDeltaTime;

                angle = _speed * Time.unscaledDeltaTime;

                if(angle < 0)
                {
                    angle = 0;
                    _speed = 0;
                    _rotate = false;
                }

                if (_isRight == false)
                    angle = angle * (-1);
            }
        }
    }
}
