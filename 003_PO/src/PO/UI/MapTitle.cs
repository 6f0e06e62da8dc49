/*
 * A one-shot map name title that sets its starting alpha, plays its TweenAlpha and destroys itself
 * when the tween finishes. SystemMessage is a plain state machine that a caller ticks with update
 * and reads Message and MessageAlpha from. It fades in, holds for a duration, fades out and then
 * fires an optional callback. It uses unscaled time, so a changed time scale does not slow it.
 */
using PO;
using UnityEngine;
using System;

namespace PO.UI
{
	public class MapTitle : MonoBehaviour{
		[SerializeField]
		float _startAlpha = 0.0f;
		[SerializeField]
		UILabel _labelMapName = null;
		private TweenAlpha _alphaTween;

        void Start()
		{
			GetComponent<UIWidget>().alpha = _startAlpha;
			_alphaTween = GetComponent<TweenAlpha>();
			// The finish handler removes itself and destroys the GameObject, so the title appears
			// once per instance.
			_alphaTween.SetOnFinished(_TweenFinish);
		}

		public void SetMapName(string name)
		{
			_labelMapName.text = name;
		}

		private void _TweenFinish()
		{
			_alphaTween.RemoveOnFinished(new EventDelegate(_TweenFinish));
			Destroy(gameObject);
		}
	}

	public class SystemMessage
	{
		public string Message
		{
			get
			{
				return _message;
			}
		}
		
		public float MessageAlpha
		{
			get
			{
				return _currentAlpha;
			}
		}

		string _message = string.Empty;
		float _currentAlpha;
		float _messageTimer;
		float _messageDurationTime;
		System.Action _deleteCallback;
		/// <summary>
		/// The states advance only in this order: PadeIN, then Show, then PadeOut, then Hide.
		/// InitMessage restarts them at PadeIN.
		/// </summary>
		enum MsgState { PadeIN, Show, PadeOut, Hide }
		MsgState _msgState = MsgState.Hide;

		public void InitMessage(string message, float durationTime = 0f, System.Action deleteCallback = null)
		{
			// The current alpha is not reset here. A message restarted during a fade-out fades in
			// from its partial alpha.
			_msgState = MsgState.PadeIN;
			_message = message;
			_messageTimer = 0f;

			// A duration of exactly zero, which is the default, selects
			// Config.SystemMessageRemainTime.
			if (durationTime.Equals(0f))
			{
				_messageDurationTime = Config.SystemMessageRemainTime;
			}
			else
			{
				_messageDurationTime = durationTime;
			}

			_deleteCallback = deleteCallback;
		}

		public void update()
		{
			if (_msgState == MsgState.Hide)
			{
				_currentAlpha = 0.0f;
				return;
			}

			if (_msgState == MsgState.PadeIN)
			{
				// With a fade-in factor f, the alpha goes from 0 to 1 in 1/f seconds of real time,
				// clamped at 1.
				_currentAlpha += Time.unscaledDeltaTime * Config.SystemMessagePadeInFactor;

				if (_currentAlpha >= 1.0f)
				{
					_currentAlpha = 1.0f;
					_msgState = MsgState.Show;
				}
			}
			else if (_msgState == MsgState.Show)
			{
				// _messageTimer is reset in InitMessage, so a reused instance starts each
				// message's show phase from zero.
				_messageTimer += Time.unscaledDeltaTime;
				if (_messageTimer >= _messageDurationTime)
				{
					_msgState = MsgState.PadeOut;
				}
			}
			else if (_msgState == MsgState.PadeOut)
			{
				_currentAlpha -= Time.unscaledDeltaTime * Config.SystemMessagePadeOutFactor;

				// The callback fires once, on the frame the alpha reaches zero. After that the
				// Hide state keeps the alpha at 0 until InitMessage is called again.
				if (_currentAlpha <= 0.0f)
				{
					_currentAlpha = 0.0f;
					_msgState = MsgState.Hide;
					if (_deleteCallback != null)
						_deleteCallback();
				}
			}
		}
	}
}
