/*
 * Manages a full-screen shield behind the active UI. A button covering the screen forwards taps to
 * a callback only while touchable, and a background texture switches between its original alpha
 * and a near-invisible 0.01. OnChangedBackShieldHelper sets depth, visibility, alpha and touch
 * handling from the helper's DisplayInfo.
 */
#define _ENABLE_ASSERT_
using PO;
using System;
using UnityEngine;

namespace PO.UI
{
	public class UIBackShield : MonoBehaviour
	{
		[SerializeField]
		private GameObject btnShield;

		[SerializeField]
		private UITexture backBg;

		private bool _touchable;
		private float _originAlphaValue;

		private Action _callbackTouch;

		private void Awake()
		{
			// Captured before any change so that later calls can restore it.
			this._originAlphaValue = this.backBg.alpha;
		}

		// Use this for initialization
		void Start()
		{
			ButtonHandler btn = ButtonHandler.Click(this.btnShield, delegate (ButtonHandler e) 
			{
				this.OnTouchBackSheild();
			});
			btn.UseOffset = false;
			btn.UseSound = false;
		}

		private void OnTouchBackSheild()
		{
			if (this._touchable)
			{
				Debug.Log("OnTouchBackSheild OnTouchBackSheild");
				if (this._callbackTouch != null)
				{
					this._callbackTouch();
				}
			}
		}

		public void SetTouchable(bool isTouchable, Action callbackTouch = null)
		{
			this._touchable = isTouchable;
			this._callbackTouch = callbackTouch;
		}

		public void ApplyAlphaZero(bool alphaZero)
		{
			if (alphaZero)
			{
				this.backBg.alpha = 0.01f;
			}
			else
			{
				this.backBg.alpha = this._originAlphaValue;
			}
		}

		public bool GetAlphaZero()
		{
			// True for any alpha other than the original, not only 0.01.
			return this.backBg.alpha != this._originAlphaValue;
		}

		public void OnChangedBackShieldHelper(IBackShieldHelper changedShieldHelper)
		{
			// Touch handling is reset first, so a helper whose info has no callback leaves the
			// shield untouchable; a null helper changes nothing else.
			this._callbackTouch = null;
			this._touchable = false;

			if (changedShieldHelper == null)
			{
				return;
			}

			UIPanel uiPanel = this.GetComponent<UIPanel>();

			var info = changedShieldHelper.GetDisplayInfo();
			if (info == null)
			{
				uiPanel.depth = 0;
				this.gameObject.SetActive(false);
			}
			else
			{
				this.gameObject.SetActive(true);
				// One below the helper's depth puts the shield just under it: Depth 10 gives panel
				// depth 9.
				var nextDepth = info.Depth - 1;
				uiPanel.depth = nextDepth;
				this.backBg.alpha = info.AlphaZero ? 0.01f : this._originAlphaValue;
				if (info.CallbackTouch != null)
				{
					this.SetTouchable(true, info.CallbackTouch);
				}
			}
		}

		public class DisplayInfo
		{
			public int Depth;
			public bool AlphaZero;
			public Action CallbackTouch;
		}
	}
}
