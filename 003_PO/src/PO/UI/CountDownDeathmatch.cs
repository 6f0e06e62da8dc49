/*
 * Counts down whole seconds beside a legacy Animation. ShowCount arms a count of three with a
 * finish callback and starts the animation from its beginning. The managed update ticks once per
 * accumulated second, and Cancel stops the ticking until the next ShowCount.
 */
using UnityEngine;
using System;

namespace PO.UI
{
	public class CountDownDeathmatch : ManagedMonoBehaviour
	{
		[SerializeField]
		private Animation _countAnimation;
		[SerializeField]
		protected float _startTime = 3f;
		protected float _intervalTime = 1f;
		protected Action _intervalCallback;
		protected Action _finishCallback;
		private bool _canceled;

		public CountDownDeathmatch() : base(UpdateType.Update)
		{
			
		}

		void Awake()
		{
			_countAnimation.gameObject.SetActive(false);
		}

		public override void update(float elapsed_time)
		{
			if (_canceled) return;

			_intervalTime -= elapsed_time;
			//出現待ち時間を1秒で減算
			if (_intervalTime <= 0f)
			{
				// Resetting to exactly 1 drops any overshoot, so with 0.3 s frames each tick comes
				// after 1.2 s, not 1.0 s.
				_intervalTime = 1f;
				_startTime--;

				if (_intervalCallback != null)
				{
					_intervalCallback();
				}

				//再生終了
				if (_startTime <= 0f)
				{
					if (_finishCallback != null)
					{
						_finishCallback();
						// Cleared so the finish callback fires once; later ticks keep lowering
						// _startTime but call nothing.
						_finishCallback = null;
					}
				}
			}
		}

		public void ShowCount(Action finishCallback)
		{
			_startTime = 3f;
			_finishCallback = finishCallback;
			_canceled = false;
			_countAnimation.gameObject.SetActive(true);
			_countAnimation.Rewind();
			_countAnimation.Play();
		}

		public void Cancel()
		{
			_canceled = true;
			_startTime = 0;
			_intervalTime = 0;
			_intervalCallback = null;
			_finishCallback = null;
		}
	}
}
