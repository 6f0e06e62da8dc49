/*
 * Fades a full-screen sprite to opaque in a given color and back out, locking the World escape key
 * while covered and unlocking it on fade-out. Each finish handler calls its stored callback once
 * and then clears it. Finishing a fade-out also restores the original alpha and deactivates the
 * object, which AlphaFadeIn does not undo, so the object must be active again before the next
 * fade-in. In power save mode both fades skip the tween and finish at once.
 */
#define _ENABLE_ASSERT_
using PO;
using PO.Logic;
using System;
using UnityEngine;

namespace PO.UI
{
	public class UIFadingCover : MonoBehaviour
	{
		#region Member
		[SerializeField]
		private GameObject _blockCollider;

		[SerializeField]
		private UISprite _background;

		/// <summary>
		/// Read in Awake and written back after every fade-out.
		/// </summary>
		private float _originAlpha;
		private bool touchable = false;

		private Action _fadeinFinishedCallback;
		private Action _fadeoutFinishedCallback;
		#endregion

		#region Life_Cycle
		void Awake()
		{
			this._originAlpha = this._background.alpha;
		}

		void Start()
		{
			ButtonHandler btn = ButtonHandler.Click(this._blockCollider, delegate (ButtonHandler e) 
			{
				this._ClickCover();
			});
			btn.UseOffset = false;
			btn.UseSound = false;
		}
		#endregion

		#region Method
		void _ClickCover()
		{
			// touchable only decides whether a tap is logged; no callback is run either way.
			if (this.touchable)
			{
				Debug.Log("OnTouchBackSheild");
			}
		}

		public void SetTouchable(bool isTouchable)
		{
			this.touchable = isTouchable;
		}

		public void AlphaFadeIn(Color color, float duration, Action callback = null)
		{
			if (SingletonMB<World>.Instance != null)
			{
				SingletonMB<World>.Instance.LockEscapeKey(LockEscapeKeyType.UIFadingCover);
			}

			this._fadeinFinishedCallback = callback;

			// 절전 모드
			if (PowerSaveMode.IsPowerSaveModeOn())
			{
				// In power save mode the color and alpha are left untouched and the callback runs
				// at once.
				this._OnFinishedFadeIn();
				return;
			}

			this._background.color = color;
			this._background.alpha = 0f;

			// A zero or negative duration snaps to opaque and the fade-in callback is called at once.
			if (duration <= 0f)
			{
				this._background.alpha = 1f;
				this._OnFinishedFadeIn();
				return;
			}

			TweenAlpha tweenAlpha = TweenAlpha.Begin(this._background.gameObject, duration, 1f, 0f);
			// Clearing first keeps finish handlers added by an earlier fade on the same object
			// from firing again.
			tweenAlpha.onFinished.Clear();
			tweenAlpha.onFinished.Add(new EventDelegate(new EventDelegate.Callback(this._OnFinishedFadeIn)));
		}

		private void _OnFinishedFadeIn()
		{
			if (this._fadeinFinishedCallback != null)
			{
				this._fadeinFinishedCallback();
				this._fadeinFinishedCallback = null;
			}
		}

		public void AlphaFadeOut(float duration, Action callback = null)
		{
			if (SingletonMB<World>.Instance != null)
			{
				SingletonMB<World>.Instance.UnLockEscapeKey(LockEscapeKeyType.UIFadingCover);
			}

			this._fadeoutFinishedCallback = callback;

			if (PowerSaveMode.IsPowerSaveModeOn())
			{
				this._OnFinishedFadeOut();
				return;
			}

			TweenAlpha tweenAlpha = TweenAlpha.Begin(this._background.gameObject, duration, 0f, 0f);
			tweenAlpha.onFinished.Clear();
			// A zero duration finishes right after starting the tween; a negative one still waits
			// for the tween's finish event.
			if (duration == 0f)
			{
				this._OnFinishedFadeOut();
				return;
			}

			tweenAlpha.onFinished.Add(new EventDelegate(new EventDelegate.Callback(this._OnFinishedFadeOut)));
		}

		private void _OnFinishedFadeOut()
		{
			if (this._fadeoutFinishedCallback != null)
			{
				this._fadeoutFinishedCallback();
				this._fadeoutFinishedCallback = null;
			}

			this._background.alpha = this._originAlpha;
			this.gameObject.SetActive(false);
		}
		#endregion
	}
}
