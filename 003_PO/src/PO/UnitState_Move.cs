/*
 * Generic move state that plays the B_RUN or N_RUN loop for the unit's stance at its move speed
 * ratio. While the state is active, update re-reads the ratio every 0.1 seconds and applies it to
 * the current animation; leave resets the global animation speed. Callers can pass
 * UnitStateData_Move to ask for the animation to start without blending.
 */
namespace PO
{
	using System;
	using UnityEngine;

	/// <summary>
	/// UnitState_Move Data that can be passed as argument at UnitStateMachine.changeState()
	/// </summary>
	public sealed class UnitStateData_Move : UnitStateData
	{
		/// <summary>
		/// Passed as the fifth playAni argument; it is false when no UnitStateData_Move is given.
		/// </summary>
		public bool NoBlend;
	}

	/// <summary>
	/// UnitState that represents the "Move" state
	/// </summary>
	public sealed class UnitState_Move : UnitState
	{
		private float _move_speed_interval;

		public UnitState_Move(UnitRef owner)
			: base(owner, UnitState.Type.Move)
		{
		}

		public override void update(float elapsed_time)
		{
			// At about 60 frames per second, 0.016 seconds is taken off each frame, so the speed
			// is refreshed roughly every 7 frames. The field starts at 0, so the first update
			// applies the speed at once.
			_move_speed_interval -= elapsed_time;
			if (_move_speed_interval < 0.0f)
			{
				_move_speed_interval = 0.1f;

				// Blend Ani Speed
				Unit unit = _owner.get();
				float move_speed_ratio = unit.getMoveSpeedRatio();
				unit.setCurAniSpeed(move_speed_ratio);
			}
		}

		public override void enter(UnitState.Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
		{
			bool noBlend = false;
			if (state_data != null && state_data is UnitStateData_Move)
			{
				noBlend = (state_data as UnitStateData_Move).NoBlend;
			}
			float speed = _owner.get().getMoveSpeedRatio();

			_owner.get().playAni(_MOVE_ANI_NAME(), true, speed, false, noBlend);
		}

		public override void leave()
		{
			_owner.get().resetGlobalAniSpeed();
		}

		public override void message(UnitState.Message msg, params object[] args)
		{
		}

		public override object[] getExtraData()
		{
			return null;
		}

		private string _MOVE_ANI_NAME()
		{
			if (_owner.get().getBattleStance() == PO.BattleStance.Battle)
			{
				return "B_RUN";
			}
			else
			{
				return "N_RUN";
			}
		}
	}
}
