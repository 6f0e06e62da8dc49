/*
 * Shows the time left until a multi-match map's open event ends, rounded to whole minutes.
 * SetTimerTime reads the event and server time and converts the end into a
 * Time.realtimeSinceStartup target. It runs again each time the open-event container fires its
 * callback. update() then counts toward that target, rewriting the label only when the displayed
 * minute changes. At expiry it tells the mode icon to refresh RVR entry and asks the alarm popup
 * manager to update open events.
 */
using System;
using PO;
using PO.UI;
using PParam3;
using Shared;
using UnityEngine;

namespace PO.UI
{
	public class RVRTimerLabelcs : ManagedMonoBehaviour
	{
		private float _time;

		[UnityEngine.SerializeField]
		private UILabel _labelTimer;

		[UnityEngine.SerializeField]
		private PParamData_One.OpenEventType _openEventType;

		[UnityEngine.SerializeField]
		private PParamData_One.MapType _mapType;

        [UnityEngine.SerializeField]
        private WigModeIcon _wig_modeIcon;

        /// <summary>
        /// The end time in Time.realtimeSinceStartup seconds, which is independent of time scale
        /// and of device clock changes.
        /// </summary>
        private float _targetTime;

		/// <summary>
		/// True only while a valid countdown is running; update() hides the object whenever it is
		/// false.
		/// </summary>
		private bool _isEnable;

		/// <summary>
		/// The last minute value written to the label. -1 forces the next update to redraw.
		/// </summary>
		private float _preRemainMinute = -1f;

		public RVRTimerLabelcs() : base(UpdateType.Update)
		{
		}
		private void Awake()
		{
			// Every open-event change recomputes the timer from scratch.
			Singleton<Account>.Instance.OpenEventContainer.AddEventCallback(delegate(OpenEventInfo e)
			{
				this.SetTimerTime();
			});
		}
		public override void update(float elapsed_time)
		{
			// Unity's overloaded null comparison makes this true once the component is destroyed,
			// so late calls return early.
			if (this == null || base.gameObject == null)
			{
				return;
			}
			if (this._labelTimer == null)
			{
				Logger.error("RVRTimerLabels, _labelTimer 를 찾을수 없다, {0}", new object[]
				{
					this._openEventType
				});
				return;
			}
			if (!this._isEnable)
			{
				this.gameObject.SetActive(false);
				return;
			}
			if (this._openEventType == PParamData_One.OpenEventType.OET_NoneType)
			{
				this._isEnable = false;
				this._labelTimer.text = string.Empty;
				return;
			}
			if (Time.realtimeSinceStartup >= this._targetTime)
			{
				this._isEnable = false;
				this._labelTimer.text = string.Empty;
				if (this._wig_modeIcon != null)
				{
					this._wig_modeIcon.UpdateEnterRVRState();

				}
				else
				{
					Logger.error("RVRTimerLabels, _wig_modeIcon 를 찾을수 없다, {0}", new object[]
					{
						this._openEventType
					});
				}
				if (Singleton<Manager>.Instance != null && Singleton<Manager>.Instance.AlaramPopupTimeCheckManager != null)
				{
					Singleton<Manager>.Instance.AlaramPopupTimeCheckManager.UpdateOpenEvent();
				}
				return;
			}
			this._time = this._targetTime - Time.realtimeSinceStartup;
			if (this._time < 0f)
			{
				this._isEnable = false;
				this._labelTimer.text = string.Empty;
				return;
			}
			// Whole minutes are floored, with a minimum of 1. For example, 150 s shows 2 minutes
			// and 30 s shows 1 minute, until the target passes.
			this._time = (float)((int)(this._time / 60f));
			if (this._time < 1f)
			{
				this._time = 1f;
			}
			if (this._preRemainMinute == this._time)
			{
				return;
			}
			this._labelTimer.text = Utility.GetRemainTime(this._time * 60f);
			this._preRemainMinute = this._time;
		}

        public override void lateUpdate(float elapsed_time)
        {
        }

        /// <summary>
        /// Hides the object first; it is shown again only when the event is open and has time left.
        /// Always-open maps, including DeathMatch when its AI variant is always open, show no
        /// timer.
        /// </summary>
        public void SetTimerTime()
		{
			if (this == null || base.gameObject == null)
			{
				return;
			}
			if (this._labelTimer == null)
			{
				Logger.error("RVRTimerLabels, _labelTimer 를 찾을수 없다, {0}", new object[]
				{
					this._openEventType
				});
				return;
			}
			this.gameObject.SetActive(false);
			if (Singleton<Account>.Instance == null)
			{
				return;
			}
			if (Singleton<Account>.Instance.MultiMatchContainer == null)
			{
				return;
			}
			if (Singleton<Account>.Instance.OpenEventContainer == null)
			{
				return;
			}
			if (this._labelTimer == null)
			{
				return;
			}
			if (Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen(this._mapType))
			{
				this._labelTimer.text = string.Empty;
				this._isEnable = false;
				return;
			}
			if (this._mapType == PParamData_One.MapType.MT_DeathMatch && Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen(PParamData_One.MapType.MT_DeathMatchAI))
			{
				this._labelTimer.text = string.Empty;
				this._isEnable = false;
				return;
			}
			string text = string.Empty;
			OpenEventInfo openEventInfo = Singleton<Account>.Instance.OpenEventContainer.FindOpenEventInfo(this._openEventType);
			if (openEventInfo != null)
			{
				DateTime utcNow = DateTime.UtcNow;
				DailyResetTimeInfo dailyResetTimeInfo = null;
				if (Singleton<Account>.Instance.TimeContainer != null)
				{
					dailyResetTimeInfo = Singleton<Account>.Instance.TimeContainer.DailyResetTimeInfo;
				}
				if (dailyResetTimeInfo == null)
				{
					Logger.error("RVRTimerLabels, DailyResetTimeInfo 를 찾을수 없다, 일단 UtcNow로 할당, {0}", new object[]
					{
						this._openEventType
					});
				}
				else
				{
					utcNow = dailyResetTimeInfo.ServerTimeNow;
				}
				if (openEventInfo.EventState == OpenEventState.Open)
				{
					// Server time is used when available, otherwise device UTC; seconds are
					// truncated to an integer before comparison.
					float remainSeconds = (float)((int)(openEventInfo.NextDestTime - utcNow).TotalSeconds);
					if (remainSeconds <= 0f)
					{
						this.gameObject.SetActive(false);
						this._labelTimer.text = string.Empty;
						if (Singleton<Manager>.Instance != null && Singleton<Manager>.Instance.AlaramPopupTimeCheckManager != null)
						{
							Singleton<Manager>.Instance.AlaramPopupTimeCheckManager.UpdateOpenEvent();
						}
						return;
					}
					this._targetTime = Time.realtimeSinceStartup + remainSeconds;
					remainSeconds = (float)((int)(remainSeconds / 60f));
					this._preRemainMinute = -1f;
					if (remainSeconds < 1f)
					{
						remainSeconds = 1f;
					}
					text = Utility.GetRemainTime(remainSeconds * 60f);
					this._isEnable = true;
					this.gameObject.SetActive(true);
				}
			}
			// Reached with an empty string when the event is missing or not open, which clears the
			// label while the object stays hidden.
			this._labelTimer.text = text;
		}
	}


}
