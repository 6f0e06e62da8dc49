/*
 * Repeat-while-held button: pressing fires the press callback once, update then fires the interval
 * callback each time the held time reaches the current interval, and releasing fires the release
 * callback. The interval starts at a configured time and shrinks by a configured ratio after each
 * configured span of holding, down to a floor. Enable toggles input, the collider and a dimmed
 * tint, and forces a release when disabling.
 */
using UnityEngine;

namespace PO.UI
{
	public class IntervalButton : ManagedMonoBehaviour 
	{
		private System.Action _pressCallback;
		private System.Action _intervalCallback;
		private System.Action _releaseCallback;

		private float _total_elapsed_time;
		private float _elapsed_time;
		private float _intervalTime;
		
		private bool _isPress = false;
		private bool _enable;
		
		private UIWidget[] _uiWidgets;
		private Color[] _originWidgetsColor;
		
		private readonly Color DisableColor = new Color (0.5f, 0.5f, 0.5f);

		public IntervalButton() : base(UpdateType.Update)
		{

		}

		void Awake()
		{
			UIButtonOffset buttonOffset = this.GetOrAddComponent<UIButtonOffset>();
 			buttonOffset.duration = 0.05f;
 			buttonOffset.pressed = new Vector2(0f, -3f);

			// Colors are captured once here, so disabling tints from the original colors and
			// enabling restores them.
			_uiWidgets = gameObject.GetComponentsInChildren<UIWidget>();
			_originWidgetsColor = new Color[_uiWidgets.Length];
			for (int i = 0; i < _uiWidgets.Length; ++i)
			{
				_originWidgetsColor[i] = _uiWidgets[i].color;
			}
		}

		public override void update (float elapsed_time)
		{
			if (!_enable)
			{
				return;
			}

			if (!_isPress)
			{
				return;
			}

			_elapsed_time += elapsed_time;
			if (_elapsed_time >= _intervalTime)
			{
				_elapsed_time = 0;

				if (_intervalCallback != null)
				{
					_intervalCallback();
				}
			}

			_total_elapsed_time += elapsed_time;
			if (_total_elapsed_time >= Config.WingEther_Enchant_IntervalTime_Sec)
			{
				_total_elapsed_time = 0;
				// For example, with a ratio of 0.8 a 0.5 s interval becomes 0.4 s, then 0.32 s,
				// until it is clamped at the limit.
				_intervalTime *= Config.WingEther_Enchant_DecreaseRatio;
				if (_intervalTime <= Config.WingEther_Enchant_LimitTime_Sec)
				{
					_intervalTime = Config.WingEther_Enchant_LimitTime_Sec;
				}
			}
		}

		public void SetCallback(System.Action pressCallback, System.Action intervalCallback, System.Action releaseCallback)
		{
			_pressCallback = pressCallback;
			_intervalCallback = intervalCallback;
			_releaseCallback = releaseCallback;
		}
		
		public void Enable(bool enable)
		{
			_enable = enable;

			Collider collider = gameObject.GetComponent<Collider>();
			if (collider != null)
			{
				collider.enabled = enable;
			}

			_enableColor(enable);
			
			if (!enable)
			{
				// A press in progress still gets its release callback, and _isPress is cleared.
				OnPress(false);
			}
		}
		
		private void _enableColor(bool enableColor)
		{
			for (int i = 0; i < _uiWidgets.Length; ++i)
			{
				if (enableColor)
				{
					_uiWidgets[i].color = _originWidgetsColor[i];
				}
				else
				{
					// The three-argument Color has alpha 1, so white becomes (0.5, 0.5, 0.5, 1)
					// and the widget's alpha is kept.
					_uiWidgets[i].color = _originWidgetsColor[i]*DisableColor;
				}
			}
		}

		private void _enableColor()
		{
			for (int i = 0; i < _uiWidgets.Length; ++i)
			{
				_uiWidgets[i].color = _originWidgetsColor[i];
			}
		}
		
		
		private void OnPress (bool press)
		{
			// NGUI sends OnPress on press and on release. Repeats of the same state are ignored,
			// so callbacks fire once per change, and each change restarts the interval at its
			// initial value.
			if (_isPress == press) 
			{
				return;
			}

			_isPress = press;
			_intervalTime = Config.WingEther_Enchant_InitTime_Sec;
			_elapsed_time = 0;

			if (press)
			{
				if (_pressCallback != null)
				{
					_pressCallback();
				}
			}
			else
			{
				if (_releaseCallback != null)
				{
					_releaseCallback();
				}
			}
		}
	}
}
