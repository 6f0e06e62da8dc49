/*
 * Counts down a boss event. StartTimer, or enabling the object, works out the seconds left as the
 * event's remaining time minus the time since its data arrived. update then counts down and
 * redraws the label only when the whole-second value changes. It pushes a system message at 5, 4,
 * 3, 2 and 1 minutes left. While it shows it hides the DuelPVP timer, and when it hides it asks
 * DuelPVP to show that timer again.
 */
using PO.Logic;
using System;
using UnityEngine;

namespace PO.UI
{
	public class WigFieldRaidTimer : Widget
	{
		[SerializeField]
		private UILabel _timerText = null;

		private double _remain_sec;
		private BossEventInfo _old_bossEventInfo;
		/// <summary>
		/// -1 makes the next update redraw.
		/// </summary>
		private int _old_time = -1;

		public WigFieldRaidTimer() : base(PO.UpdateType.Update)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			this.HideTimer();
		}

		public override void update(float elapsed_time)
		{
			_remain_sec -= elapsed_time;
			// The cast truncates toward zero, so 0.4 and -0.4 both show 0. The timer hides once
			// the value reaches -1.
			if (_old_time != (int)_remain_sec)
			{
				_old_time = (int)_remain_sec;
				_ShowRemainTime(_old_time);
			}
		}

        protected override void OnEnable()
        {
			base.OnEnable();

			// Recomputes from the UTC clock so that time spent disabled is counted.
			_Refresh();
		}

		public void StartTimer(BossEventInfo info)
		{
			_old_bossEventInfo = info;

			_Refresh();
		}

		private void _Refresh()
		{
			if (_old_bossEventInfo == null)
			{
				return;
			}

			_old_time = -1;
			var timeSpan = DateTime.UtcNow - _old_bossEventInfo.DataReceivedTime;
			_remain_sec = _old_bossEventInfo.RemainTime - timeSpan.TotalSeconds;

			if (_remain_sec > 0)
			{
				gameObject.SetActive(true);
				this._ShowRemainTime((int)_remain_sec);

				DuelPVP.TryHideTimer();
			}
			else
			{
				this.HideTimer();
			}
		}

		private void _ShowRemainTime(int remainTime)
		{
			if (remainTime < 0)
			{
				remainTime = 0;
				this.HideTimer();
			}

			_timerText.text = Utility.GetRemainTime(remainTime);

			// The check reads _old_time, so these messages come from update; _Refresh sets it to
			// -1 first and sends none. Example: 300.4 seconds left gives 300, and the message
			// carries 5 minutes.
			if (_old_time == 300 || _old_time == 240 || _old_time == 180 || _old_time == 120 || _old_time == 60)
			{
				var time = TimeSpan.FromSeconds(remainTime);
				
				World.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.BOSS_RAID_REMAIN_TIME, time.Minutes);
			}
		}

		public void HideTimer()
		{
			gameObject.SetActive(false);
			DuelPVP.TryShowTimer();
		}
	}
}
