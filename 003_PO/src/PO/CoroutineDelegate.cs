using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace PO
{
	// 靜態協程管理區

	public class CoroutineDelegate : HideSingletonMB<CoroutineDelegate>
	{
		public delegate void Callback();

		private List<System.Action> _list_late_update_callback = new List<System.Action>();

		#region LateUpdate
		/// <summary>
		/// Callbacks are run in the order they were added and then all cleared, so each runs once,
		/// in the next LateUpdate.
		/// </summary>
		void LateUpdate()
		{
			if (_list_late_update_callback.Count == 0) { return; }

			// A callback that calls LateUpdateCallback while this loop runs adds to a fresh list,
			// so it runs in the next LateUpdate.
			List<System.Action> list = _list_late_update_callback;
			_list_late_update_callback = new List<System.Action>();
			foreach (System.Action act in list)
			{
				act();
			}

			list.Clear();
		}

		public void LateUpdateCallback(System.Action callback)
		{
			_list_late_update_callback.Add(callback);
		}

		#endregion

		#region public

		/// <summary>
		/// A zero or negative delay runs the callback at once, synchronously, and returns null, so
		/// callers must not assume a Coroutine handle. scaled_time false waits in unscaled time, so
		/// Time.timeScale does not stretch the wait; repeat runs the callback every time_sec until
		/// the returned coroutine is stopped.
		/// </summary>
		public Coroutine startTimer(float time_sec, Callback callback, bool scaled_time = true, bool repeat = false)
        {
			if (time_sec <= 0)
			{
				if (callback != null)
				{
					callback();
				}
				return null;
			}
			return StartCoroutine(_startTime(time_sec, callback, scaled_time, repeat));

		}

		public Coroutine nextFrame(Callback callback)
        {
			return StartCoroutine(_nextFrame(1, callback));

		}
		public Coroutine frame(int count, Callback callback)
		{
			return StartCoroutine(_nextFrame(count, callback));

		}

		public void stopAllAction()
        {
			StopAllCoroutines();
        }

		/// <summary>
		/// Schedules count callbacks, spaced time apart, then finished at the last callback's time;
		/// with time 2 and count 3 they fire at 2, 4 and 6.
		/// </summary>
		public void interval(float time, int count, bool immediate, Callback callback, Callback finished = null)
		{
			int left = count;
			if(immediate)
			{
				if(callback != null)
				{
					callback();
				}
				// With immediate set, the first call counts toward count, so count 3 gives one
				// call now and two timed calls.
				left -= 1;
			
				// Only a count of zero with immediate set reaches this return, and finished is
				// then never called.
				if(left < 0)
				{
					return;
				}
			}

			float newTime = 0;
			for(int i = 0; i < left; i++)
			{
				newTime = time + time * i;

				startTimer(newTime, callback);
			}
			// When no timed callbacks remain, newTime is still 0, so finished runs synchronously
			// through startTimer's zero-delay path.
			startTimer(newTime, finished);
		}

		private IEnumerator _startTime(float time_sec, Callback callback, bool scaled_time, bool repeat)
        {
			do
			{
				if (scaled_time)
				{
					yield return YieldHelper.WaitForSeconds(time_sec);
				}
				else
				{
					float end_time = Time.unscaledTime + time_sec;
					while (Time.unscaledTime < end_time)
					{
						yield return null;
					}
				}

				if (callback != null)
				{
					callback();
				}
			} while (repeat);

		}

		private IEnumerator _nextFrame(int count, Callback callback)
		{
			for (int i = 0; i < count; ++i)
			{
				yield return null;
			}

			if (callback != null)
			{
				callback();
			}
		}



		#endregion


		public void WaitHeroLoading(Hero hero, Callback callback)
		{
			StartCoroutine(_WaitHeroLoading(hero, callback));
		}


		private IEnumerator _WaitHeroLoading(Hero hero, Callback callback)
		{
            // Polls once per frame with no timeout; if the model never loads, the callback never
            // runs.
            while ((hero.getModelGameObject()) == null)
            {
                yield return YieldHelper.WaitForEndOfFrame;
			}

			callback();
		}


		public void WaitNpcFocusing(NpcRef hero, Callback callback)
		{
			StartCoroutine(_WaitNpcFocusing(hero, callback));
		}

		private IEnumerator _WaitNpcFocusing(NpcRef hero, Callback callback)
		{
			// Waits until the focused NPC is valid and equal to the given one; there is no
			// timeout.
			while (!Ref.check(NpcManager.Instance.FocusedNpc) || !NpcManager.Instance.FocusedNpc.Equals(hero))
			{
				yield return YieldHelper.WaitForEndOfFrame;
			}

			callback();
		}
	}


}
