/*
 * Shows a countdown box for a game-mode delay, driven by the shared Updater. SetInfo resets every
 * piece of state, registers the box and starts it; each update then moves the fill image every
 * frame and rewrites the label only when the whole second changes. At zero the first callback runs
 * once, and the box either closes or switches to a connect-delay text. A second wait timer then
 * starts, and it closes the box only if SetCallbackForLongTimePopup supplied a callback. SetInfo
 * clears that wait state, so SetCallbackForLongTimePopup must be called after it.
 */
using System;
using UnityEngine;

namespace PO.UI
{

    public class MessageBoxGameModeTimer : MessageBox
	{

		[SerializeField]
		private UISprite _coolTimeImg;

		[SerializeField]
		private UILabel _coolTimeLabel;

		private float _MATCH_DELAY_TMIE;

		private float _remainder_timer;

		private Action _callback;

		private bool _autoClose;

		private bool _waitTimerStart;

		private float _waitingTime;

		private Action _waitingCallback;

		/// <summary>
		/// Last whole second written to the label. It starts at -1 so the first countdown frame
		/// always writes the text, and SetInfo does not reset it.
		/// </summary>
		private int _old_check_time = -1;

		public MessageBoxGameModeTimer() : base(UpdateType.Update | UpdateType.WithAlwaysUpdate)
		{
		}

		public override void update(float elapsed_time)
		{
			// A delay of zero or less never enters this block, so no callback runs and the wait
			// timer never starts.
			if (this._remainder_timer > 0f)
			{
				this._remainder_timer -= elapsed_time;
				if (this._remainder_timer <= 0f)
				{
					this._remainder_timer = 0f;
					if (this._callback != null)
					{
						this._callback();
						this._callback = null;
					}
					if (this._autoClose)
					{
						this._CloseBoxDone();
					}
					else
					{
						this._coolTimeLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_GAMEMODE_CONNECT_DELAY);
					}
					this._waitTimerStart = true;
				}
				else if (this._old_check_time != (int)this._remainder_timer)
				{
					this._old_check_time = (int)this._remainder_timer;
					this._coolTimeLabel.text = StringTable.GetString(55396, new object[]
					{
						Utility.GetRemainTime(this._old_check_time)
					});
				}
				// The fill shrinks in proportion to the time left: a delay of 10 with 2.5
				// remaining gives a fill of 0.25.
				this._coolTimeImg.fillAmount = this._remainder_timer / this._MATCH_DELAY_TMIE;
			}
			if (this._waitTimerStart)
			{
				this._waitingTime -= elapsed_time;
				if (this._waitingTime <= 0f)
				{
					this._waitTimerStart = false;
					// If no waiting callback was set, the timer just stops and the box stays open.
					if (this._waitingCallback != null)
					{
						this._waitingCallback();
						this._waitingCallback = null;
						this._CloseBoxDone();
					}
				}
			}
		}

		public void SetInfo(string title, string desc, float dealy, bool showButtons, bool autoClose, Action callback = null)
		{
			// The base setup runs here, so this call is what initializes the box before the fields
			// below are filled.
			this._Awake();
			this._Start();
			this.setTitle(title);
			this.setDesc(desc);
			this._MATCH_DELAY_TMIE = dealy;
			this._remainder_timer = dealy;
			this._coolTimeImg.fillAmount = 1f;
			this._autoClose = autoClose;
			this._callback = callback;
			// Hiding buttons searches inactive children too, so buttons that are already hidden
			// stay covered.
			if (!showButtons)
			{
				MessageBoxButton[] componentsInChildren = base.GetComponentsInChildren<MessageBoxButton>(true);
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(false);
				}
			}
			this._coolTimeLabel.enabled = true;
			this._waitTimerStart = false;
			this._waitingTime = 0f;
			this._waitingCallback = null;
			Singleton<Updater>.Instance.Add(this);
			Singleton<Updater>.Instance.Start(this);
		}

		/// <summary>
		/// Only arms the wait; it starts counting when the main countdown reaches zero.
		/// </summary>
		public void SetCallbackForLongTimePopup(float waitTime, Action callback)
		{
			this._waitTimerStart = false;
			this._waitingTime = waitTime;
			this._waitingCallback = callback;
		}

		/// <summary>
		/// Replaces any callback given to SetInfo, and it runs when the countdown ends.
		/// </summary>
		public void CloseCallback(Action callback)
		{
			this._callback = callback;
		}

		public void Close()
		{
			this._CloseBoxDone();
		}
	}
}
