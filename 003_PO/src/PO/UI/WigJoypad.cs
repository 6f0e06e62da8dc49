/*
 * Turns touch, mouse or WASD input into a ground-plane move direction for the hero and draws the
 * stick inside its circle. Each update reads one input source: owned touches first, the mouse only
 * when there are no touches, and keys only when the mouse is not held. Every source ends in
 * _moveTo, which clamps the stick, turns its screen offset into a camera-relative world direction
 * and calls HeroController.move. Releasing resets the stick and stops the hero. In free mode the
 * whole joypad first jumps to where the touch or click lands.
 */
using UnityEngine;

namespace PO.UI
{
	public class WigJoypad : Widget 
	{
		public GameObject center = null;
		public GameObject pad = null;
		public GameObject joypad = null;
		public Camera UICamera = null;
		public BoxCollider touchCollider = null;
		private Camera _main_camera = null;
		private bool _disabled = false;
		private bool _IsFreeJoypad = false;

		/// <summary>
		/// Recomputed as maxDist times Config.ScreenRatio in OnEnable and in every update before
		/// any _moveTo call, so this starting value is replaced before use.
		/// </summary>
		private float _max_dist = 140f;	// 조이패드가 움직일 수 있는 최대 거리

		/// <summary>
		/// Overwritten from Config.JoypadMaxDist in Awake, so the inspector value does not last.
		/// </summary>
		public float maxDist = 90f;
		
		/// <summary>
		/// fingerId of the touch that owns the stick, or -1 while no touch does. Only that finger
		/// can steer or release it.
		/// </summary>
		private int _moving_finger = -1;
		private Vector3 _origin_stick_pos = Vector3.zero;

		private Vector3 _direction = Vector3.zero;
		private Vector3 _centerPos = Vector3.zero;
		
		
		/// <summary>
		/// Mouse counterpart of _moving_finger. While it is set, the mouse keeps steering even
		/// after the cursor leaves the touch collider.
		/// </summary>
		private bool _mouse_down = false;
		

		public UIWidget widget;

		public WigJoypad() : base( UpdateType.Update | UpdateType.WithAlwaysUpdate ) {}

		protected override void Awake()
		{
			base.Awake();
            maxDist = Config.JoypadMaxDist;
		}
		
		protected override void Start()
		{
			base.Start();
			SetFreeJoypad(Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_Free_Joypad) == 1);
		}
        protected override void OnEnable()
        {
            base.OnEnable();
            _max_dist = maxDist * Config.ScreenRatio;
        }

        public override void update(float elapsed_time)
		{
			// The first update only fetches the main camera and returns, because _moveTo needs it
			// to build the world direction.
			if( _main_camera == null ) {
				_main_camera = SingletonMB<CameraAnchor>.Instance.CurrentCamera;
				return;
			}
            _max_dist = maxDist * Config.ScreenRatio;

            if ( _disabled )
				return;
			
			_origin_stick_pos = center.transform.position;

            if( Input.touchCount > 0 )
			{
				for( int i=0; i<Input.touchCount; i++ )
				{
					Touch touch = Input.GetTouch(i);
					
					if( _moving_finger == -1 )
					{
						if( touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved )
						{
                            // Only a Began or Moved touch inside the collider can claim the stick.
                            // In free mode the claiming frame only moves the joypad, and steering
                            // starts with that finger's next Moved or Stationary phase.
                            if ((!_IsFreeJoypad) && _isValidTouch(touch.position))
                            {
                                _moveTo(_origin_stick_pos, touch.position);
                                _moving_finger = touch.fingerId;
                                _show();
                            }
                            else if (_IsFreeJoypad && _isValidTouch(touch.position) && _moving_finger == -1)
                            {
                                _movePadTo(_origin_stick_pos, touch.position);
                                _moving_finger = touch.fingerId;
                                _show();
                            }
						}
					} else { // if touch for movement started
						if( _moving_finger == touch.fingerId )
						{
							if( touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved )
							{
								_moveTo(_origin_stick_pos, touch.position);
							} else
							if( touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled )
							{
                                // Releasing the owning finger snaps the stick back, clears the
                                // direction and stops the hero, unless the hero is under Auto
                                // movement control, so automatic movement is not interrupted.
                                pad.transform.position = _origin_stick_pos;
								_moving_finger = -1;
								_direction = Vector3.zero;
								_hide();
								if( Singleton<HeroController>.Instance.GetMoveController() != HeroController.Controller.Auto ) {
									Singleton<HeroController>.Instance.stop();
								}
							}
						}
					}
				}
			} else {
				// In fixed mode, _moveTo runs here on each frame the held cursor is over the
				// collider, and again below while _mouse_down is set. In free mode the press only
				// moves the joypad, and the later calls below do the steering.
				if( Input.GetMouseButton(0) || Input.GetMouseButton(1) )
				{
                    if (!_IsFreeJoypad && _isValidTouch(Input.mousePosition))
                    {
                        _moveTo(_origin_stick_pos, Input.mousePosition);
                        _mouse_down = true;
                        _show();
                    }
                    else if (_IsFreeJoypad && _isValidTouch(Input.mousePosition) && !_mouse_down)
                    {
                        _movePadTo(_origin_stick_pos, Input.mousePosition);
                        _mouse_down = true;
                        _show();
                    }
				} else {
					if( _mouse_down ) {
                        pad.transform.position = _origin_stick_pos;
						_direction = Vector3.zero;
						_mouse_down = false;
						_hide();
						if( Singleton<HeroController>.Instance.GetMoveController() != HeroController.Controller.Auto ) {
							Singleton<HeroController>.Instance.stop();
						}
					}
				}

				if( _mouse_down ) {
					_moveTo(_origin_stick_pos, Input.mousePosition);
				} else if( ChatManager.OpenedChatUI == false ) {
					// Each WASD key adds 100 screen units from the stick's screen position, and
					// opposite keys cancel. For example, W with S gives zero and counts as
					// released, while W with D gives (100, 100), about 141 long, which _moveTo
					// clamps when _max_dist is smaller. Keys are ignored while the camera is free.
					Vector3 p = UICamera.WorldToScreenPoint(_origin_stick_pos);
					Vector3 direction = Vector3.zero;

					if( Input.GetKey(KeyCode.W) && !SingletonMB<CameraAnchor>.Instance.isFreeCamera() ) {
						direction += Vector3.up*100f;
					}
					if( Input.GetKey(KeyCode.S) && !SingletonMB<CameraAnchor>.Instance.isFreeCamera() ) {
						direction += Vector3.down*100f;
					}
					if( Input.GetKey(KeyCode.A) && !SingletonMB<CameraAnchor>.Instance.isFreeCamera() ) {
						direction += Vector3.left*100f;
					}
					if( Input.GetKey(KeyCode.D) && !SingletonMB<CameraAnchor>.Instance.isFreeCamera() ) {
						direction += Vector3.right*100f;
					}
					if( direction.magnitude > 0f ) {
						_moveTo(_origin_stick_pos, p + direction);
					} else {
						_direction = Vector3.zero;
                        pad.transform.position = _origin_stick_pos;
						if( Singleton<HeroController>.Instance.GetMoveController() != HeroController.Controller.Auto ) {
							Singleton<HeroController>.Instance.stop();
						}
					}
				}
			} 
		}
		
		//
		// public 
		//
		public void enable()
		{
			_disabled = false;
		}

		/// <summary>
		/// Besides blocking update, this clears the finger and direction, so getMoveDirection
		/// returns zero and a re-enabled stick starts unclaimed.
		/// </summary>
		public void disable()
		{
			_disabled = true;
			_direction = Vector3.zero;
			_moving_finger = -1;
            pad.transform.position = _origin_stick_pos;
			_hide();
		}

		public bool IsEnable()
		{
			return !_disabled;
		}
		
		/// <summary>
		/// The last direction from _moveTo: a unit vector on the XZ plane, or zero after a release
		/// or disable.
		/// </summary>
		public Vector3 getMoveDirection() { return _direction; }
		
		//
		// local functions
		//
		private bool _isValidTouch(Vector3 touch_pos)
		{
			// A global gate is checked before the raycast; while it is false, no touch or click
			// can start steering. The ray is tested only against touchCollider, within 100 units.
			if( JoypadCollide.FLAG == false ) return false;

			Ray ray = UICamera.ScreenPointToRay(touch_pos);
			RaycastHit result;
			return touchCollider.Raycast(ray, out result, 100f);
        }

        private void _movePadTo(Vector3 origin_stick_pos, Vector3 position)
        {
            Vector3 p = UICamera.ScreenToWorldPoint(position);
            joypad.transform.position = p;
        }

		private void _moveTo(Vector3 origin_stick_pos, Vector3 position)
		{
            Vector3 new_pos_in_screen = position;		// 조이패드가 움직이는 방향을 향하도록 한다.
			Vector3 origin_in_screen = UICamera.WorldToScreenPoint(origin_stick_pos);

			//
			// direction
			//
			Vector3 direction = new_pos_in_screen - origin_in_screen;		// 현재 조이패드가 바라보고 있는 방향
			float tmp = direction.magnitude;
			direction.Normalize();

			// Example: the origin on screen is (200, 200), the touch is at (400, 200) and
			// _max_dist is 140. The length 200 exceeds 140, so the stick is drawn at (340, 200)
			// while the direction stays the same.
			if( tmp > _max_dist )	// 조이패드 바깥으로 터치되었는가
			{
				new_pos_in_screen = origin_in_screen + direction * _max_dist;	// 맥스 거리 만큼만 움직이도록 한다.
            }

			//
			// dir 검색
			//
			Vector3 dir = direction;
			dir.z = 0f;
			dir.Normalize();
			// theta is the unsigned angle from screen-up, with the dot product clamped into Acos's
			// domain against rounding. Cross(dir, up).z equals dir.x, so input to the right of
			// vertical makes theta positive.
			float theta = Mathf.Acos( Mathf.Min(1f, Mathf.Max(-1f, Vector3.Dot( Vector3.up, dir))) );
			float x = Vector3.Cross( dir, Vector3.up ).z;

			if( x >= 0f ) x = 1f;
			else x = -1f;

			theta *= x;

			// Example: dragging right gives dir (1, 0, 0) and theta +pi/2, so the flattened,
			// camera-rotated MODEL_FORWARD is turned 90 degrees about Y. Dragging straight down
			// gives 180 degrees. Movement therefore follows where the main camera looks.
			Vector3 worldDir = _main_camera.transform.rotation * Constants.MODEL_FORWARD;
			worldDir.y = 0;
			worldDir.Normalize();
			Quaternion q = Quaternion.Euler(0f, theta*180f/Mathf.PI, 0f);

			_direction = q*worldDir;
			_direction.y = 0f;
			_direction.Normalize();
          

            //
            // update position & direction
            //
            Vector3 pos = pad.transform.position;
            pos.x = new_pos_in_screen.x;
            pos.y = new_pos_in_screen.y;
            pos = UICamera.ScreenToWorldPoint(pos);
            pad.transform.position = pos;

            Singleton<HeroController>.Instance.move( _direction );
		}

		private void _show()
		{
			widget.alpha = 1f;
		}
		
		/// <summary>
		/// Dims the stick and returns the joypad root to its local origin, undoing any free-mode
		/// move.
		/// </summary>
		private void _hide()
		{
			widget.alpha = 0.5f;
            joypad.transform.localPosition = Vector3.zero;
		}

        public void SetFreeJoypad(bool free)
        {
            _IsFreeJoypad = free;
        }


    }
}
