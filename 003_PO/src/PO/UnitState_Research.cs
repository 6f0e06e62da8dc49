/*
 * Research state: on entry it plays the animation named in UnitStateData_Research. Only for my
 * hero, it tracks a time limit and reports the result through ResultCallback. Reaching LimitTime
 * or a ResearchComplted message reports true, while a matching ResearchCancel or leaving the state
 * reports false. _callbackOnce makes sure only the first of these reaches the callback. A Ride
 * message on my hero asks for the equipped ride to be unloaded at once.
 */
namespace PO
{
	using System;
	using UnityEngine;

	/// <summary>
	/// UnitState_Research Data that can be passed as argument at UnitStateMachine.changeState()
	/// </summary>
	public sealed class UnitStateData_Research : UnitStateData
	{
		// Unit의 State를 변경할 때 입력으로 준다.

		public string AnimationName; // not required
		/// <summary>
		/// A value of 0 or less turns off the automatic finish in update.
		/// </summary>
		public float LimitTime; // not required
		/// <summary>
		/// Called at most once for each entry: true on completion or timeout, false on cancel or
		/// leave.
		/// </summary>
		public Action<bool> ResultCallback; // not required
		/// <summary>
		/// Compared with args[0] of a ResearchCancel message, so only a cancel for this gimmick
		/// ends the research.
		/// </summary>
		public int GimmickIdx; // not required
	}

	/// <summary>
	/// UnitState that represents the "Research" state
	/// </summary>
	public sealed class UnitState_Research : UnitState
	{
		/// <summary>
		/// Set only when the owner is my hero; each method that reads it first checks isMyHero.
		/// </summary>
		private UnitStateData_Research _myHeroData; // My Hero의 경우만 사용
		private float _elapsed_research_timer; // My Hero의 경우만 사용
		private bool _callbackOnce; // My Hero의 경우만 사용

		public UnitState_Research(UnitRef owner)
			: base(owner, UnitState.Type.Research)
		{
		}

		public override void update(float elapsed_time)
		{
			if (SingletonMB<World>.Instance.isMyHero(_owner))
			{
				if (_myHeroData.LimitTime > 0.0f)
				{
					// With a LimitTime of 3.0, the timer passes 3.0 after about three seconds, is
					// held at 3.0, and reports true; later frames call _FinishCallback again, but
					// it does nothing once the callback has fired.
					_elapsed_research_timer += elapsed_time;
					if (_elapsed_research_timer >= _myHeroData.LimitTime)
					{
						_elapsed_research_timer = _myHeroData.LimitTime;
						_FinishCallback(true);
					}
				}
			}
		}

		public override void enter(UnitState.Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
		{
			UnitStateData_Research research_state_data = (state_data as UnitStateData_Research);
			// state_data must be a UnitStateData_Research; AnimationName is read from it for every
			// unit, not only my hero.
			_owner.get().playAni(research_state_data.AnimationName, true, 1.0f, true);

			if (SingletonMB<World>.Instance.isMyHero(_owner))
			{
				_callbackOnce = false;
				_elapsed_research_timer = 0.0f;
				_myHeroData = research_state_data;
			}
		}

		public override void leave()
		{
			if (SingletonMB<World>.Instance.isMyHero(_owner))
			{
				// Leaving before a result reports false; if the callback has already fired,
				// nothing happens.
				_FinishCallback(false);
			}
		}

		private void _FinishCallback(bool success)
		{
			// The flag and the clearing of ResultCallback both keep the callback from firing a
			// second time.
			if (_myHeroData.ResultCallback != null && _callbackOnce == false)
			{
				_callbackOnce = true;
				_myHeroData.ResultCallback(success);
				_myHeroData.ResultCallback = null;
			}
		}

		public override void message(UnitState.Message msg, params object[] args)
		{
			if (msg == UnitState.Message.ResearchComplted)
			{
				// My Hero에서만 온다
				if (SingletonMB<World>.Instance.isMyHero(_owner))
				{
					_FinishCallback(true);
				}
			}
			else if (msg == UnitState.Message.ResearchCancel)
			{
				// My Hero에서만 온다
				if (SingletonMB<World>.Instance.isMyHero(_owner) && _myHeroData.GimmickIdx == (int)args[0])
				{
					_FinishCallback(false);
				}
			}
			else if (msg == UnitState.Message.Ride)
			{
				if (SingletonMB<World>.Instance.isMyHero(_owner))
				{
					// When no ride is equipped, the message is ignored.
					Shared.RideData ride_data = Singleton<Account>.Instance.RideContainer.EquippedRideData;
					if (ride_data == null)
					{
						return;
					}

					PO.Logic.Ride.ReqUnLoadRideImmediate(ride_data.Idx);
				}
			}
		}

		public override object[] getExtraData()
		{
			return null;
		}
	}
}
