/*
 * Turns horizontal mouse drags into rotation of the fairy model in the parent WigFairyUIViewer.
 * Tracking starts only after OnPress sets the press flag: button down records the start, each held
 * frame turns the model by half the horizontal movement, and button up clears the flag. The angle
 * is scaled by the base screen width over the actual width, so the same pixel drag turns the model
 * less on a wider screen.
 */
namespace PO.UI
{
	using UnityEngine;

	public class FairyUIController : ManagedMonoBehaviour
	{
		private WigFairyUIViewer _fairyViewer = null;

		private bool _ridePressed;

		// 임시변수들
		private Vector2 _beganTouchPos;
		private Vector2 _lastTouchPos;
		private bool _isRight;
		private bool _oldDir;
		private float _dragTime = 0f;

		// 속도 감속 획전용
		private float _speed = 0f;

		public FairyUIController()
			: base(PO.UpdateType.Update)
		{
		}

		protected override void Start()
		{
			base.Start();

			// Searched for once in Start; update does nothing if no viewer is found among the
			// parents.
			_fairyViewer = base.transform.GetComponentInParent<WigFairyUIViewer>();
		}

		public override void update(float elapsed_time)
		{
			if(_fairyViewer == null)
			{
				return;
			}

			var deltaAngle = 0f;
			var deltaVector = Vector3.zero;

			if(_ridePressed && (Input.GetMouseButtonDown(0) == true))
			{
				_speed = 0f;
				_beganTouchPos = Input.mousePosition;
				_lastTouchPos = Input.mousePosition;
				_dragTime = 0f;
			}
			else if(_ridePressed && (Input.GetMouseButton(0) == true))
			{
				// Example: a move of 40 pixels to the right since the last frame gives 20 before
				// screen scaling, and on a screen twice the base width the model turns 10.
				deltaVector = Input.mousePosition - (Vector3)_lastTouchPos;
				deltaAngle = deltaVector.x * 0.5f;

				if(deltaVector.x < 0)
				{
					_isRight = false;
				}
				else if(deltaVector.x > 0)
				{
					_isRight = true;
				}

				// A change of drag direction resets the start point and drag time, so
				// _beganTouchPos and _dragTime cover only the current direction. A frame with no
				// horizontal movement keeps the previous direction.
				if(_oldDir != _isRight)
				{
					_beganTouchPos = Input.mousePosition;
					_oldDir = _isRight;
					_dragTime = 0f;
				}

				_lastTouchPos = Input.mousePosition;
				_dragTime += elapsed_time;
			}
			else if(_ridePressed && (Input.GetMouseButtonUp(0) == true))
			{
				_speed = 0f;
				_lastTouchPos = Input.mousePosition;
				_ridePressed = false;
			}

			_CalcAngle(ref deltaAngle);

			deltaAngle = deltaAngle * ((float)Config.BaseScreenWidth) / ((float)Screen.width);
			_fairyViewer.RideRotate(deltaAngle);
		}

		private void _CalcSpeed()
		{
			var touchDelta = _beganTouchPos.x - _lastTouchPos.x;

			if(_dragTime != 0)
			{
				_speed = Mathf.Abs(touchDelta / _dragTime) * Config.RideViewRotateSpeed;
			}

			if(_speed > Config.RideViewRotateMAX)
			{
				_speed = Config.RideViewRotateMAX;
			}
		}

		private void _CalcAngle(ref float angle)
		{
			// Speed drops by the damping rate per unscaled second, and this frame's angle is speed
			// times frame time, clamped at zero and negated for a leftward drag. When speed is
			// zero, the drag angle passes through unchanged.
			if(_speed > 0)
			{
				_speed = _speed - (Config.RideViewRotateDamping * Time.unscaledDeltaTime);
				angle = _speed * Time.unscaledDeltaTime;

				if(angle < 0)
				{
					angle = 0;
				}

				if(_isRight == false)
				{
					angle = angle * -1;
				}
			}
		}

		private void OnPress()
		{
			// Only sets the flag; the next button-down frame starts tracking.
			this._ridePressed = true;
		}
	}
}
