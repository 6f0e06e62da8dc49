/*
 * Hero move state that plays the run loop at a speed set by the ride mode and keeps that speed in
 * sync every frame. On entry, it first loads any ride attachment waiting on the hero. When the
 * previous state was Jump, it plays the landing animation for the stance saved by UnitState_Jump_H
 * and queues the run loop after it. If the move agent reports a remote jump, it plays nothing and
 * sets _is_jumping instead. getExtraData passes the stance and that flag to UnitState_Jump_H.
 */
namespace PO
{
	using System;
	using UnityEngine;

	/// <summary>
	/// UnitState that represents the hero's "Move" state
	/// </summary>
	public sealed class UnitState_Move_H : UnitState
	{
		private PO.BattleStance _last_stance;
		/// <summary>
		/// True only after an entry from Jump while the move agent reports a remote jump; leave
		/// clears it.
		/// </summary>
		private bool _is_jumping;

		public UnitState_Move_H(UnitRef owner)
			: base(owner, UnitState.Type.Move)
		{
		}

		public override void update(float elapsed_time)
		{
			// A ratio of 1.0 is used when RideMode is Off; in any other mode, the unit's move
			// speed ratio is applied to the global animation speed every frame.
			float move_speed_ratio = _owner.asHero().get().GetRideMode() == UnitState.RideMode.Off ? 1.0f : _owner.get().getMoveSpeedRatio();
			_owner.get().setGlobalAniSpeed(move_speed_ratio);
		}

		public override void enter(UnitState.Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
		{
			// The pending ride attachment is used once and then set to null, so a later entry does
			// not load it again.
			if (_owner.asHero().get().reserveAttachRideInfo != null)
			{
				PO.Logic.Ride.ReserveLoadRide(_owner, _owner.asHero().get().reserveAttachRideInfo.pparmaData, _owner.asHero().get().reserveAttachRideInfo.isPlayFX);
				_owner.asHero().get().reserveAttachRideInfo = null;
			}

			float move_speed_ratio = _owner.asHero().get().GetRideMode() == UnitState.RideMode.Off ? 1.0f : _owner.get().getMoveSpeedRatio();

			if (prev_state_type == PO.UnitState.Type.Jump)
			{
				// Index 0 is the stance that UnitState_Jump_H.getExtraData returns.
				_last_stance = (PO.BattleStance)prev_state_data[0];

				if (!_owner.get().getMoveAgent().isRemoteJumping())
				{
					if (_last_stance == PO.BattleStance.Battle)
					{
						_owner.get().playAni(_BATTLE_RUN_JUMP_END_ANI_NAME(), false, move_speed_ratio);
						_owner.get().nextAni(_BATTLE_MOVE_ANI_NAME(), true, move_speed_ratio);
					}
					else
					{
						_owner.get().playAni(_RUN_JUMP_END_ANI_NAME(), false, move_speed_ratio);
						_owner.get().nextAni(_MOVE_ANI_NAME(), true, move_speed_ratio);
					}
				}
				else
				{
					_is_jumping = true;
				}
			}
			else
			{
				bool noBlend = false;
				if (state_data != null && state_data is UnitStateData_Move)
				{
					noBlend = (state_data as UnitStateData_Move).NoBlend;
				}
				_owner.get().playAni(_MOVE_ANI_NAME(), true, move_speed_ratio, false, noBlend);
				// When the previous state is not Jump, the stance is read from the unit itself.
				_last_stance = _owner.get().getBattleStance();
			}
		}

		public override void leave()
		{
			// Leaving restores the stance and jumping flag to their defaults, along with the
			// global animation speed.
			_last_stance = BattleStance.Normal;
			_owner.get().resetGlobalAniSpeed();
			_is_jumping = false;
		}

		public override object[] getExtraData()
		{
			return new object[] { _last_stance, _is_jumping };
		}

		public override void message(UnitState.Message msg, params object[] args)
		{
			// After a Ride or RideOff message, the run loop restarts at speed 1.0 without
			// blending, so the animation name matches the new ride mode.
			if (msg == UnitState.Message.Ride || msg == UnitState.Message.RideOff)
			{
				_owner.get().playAni(_MOVE_ANI_NAME(), true, 1.0f, false, true);
			}
		}

		private string _MOVE_ANI_NAME()
		{
			if (_owner.asHero().get().GetRideMode() == UnitState.RideMode.Off)
			{
				return PO.Logic.Ride.GetAnimationName("N_RUN_loop", _owner.asHero());
			}

			if (_owner.get().getBattleStance() == PO.BattleStance.Battle)
			{
				return "B_RUN_loop";
			}
			else
			{
				return "N_RUN_loop";
			}
		}

		private string _RUN_JUMP_END_ANI_NAME()
		{
			if (_owner.asHero().get().GetRideMode() == UnitState.RideMode.Off)
			{
				return PO.Logic.Ride.GetAnimationName("N_RUNJUMP_end", _owner.asHero());
			}
			else
			{
				return "N_RUNJUMP_end";
			}
		}

		/// <summary>
		/// In any mode other than Off, this gives B_RUN_loop whatever the stance is now; the
		/// landing helpers below follow the same pattern.
		/// </summary>
		private string _BATTLE_MOVE_ANI_NAME()
		{
			if (_owner.asHero().get().GetRideMode() == UnitState.RideMode.Off)
			{
				return PO.Logic.Ride.GetAnimationName("N_RUN_loop", _owner.asHero());
			}
			else
			{
				return "B_RUN_loop";
			}
		}

		private string _BATTLE_RUN_JUMP_END_ANI_NAME()
		{
			if (_owner.asHero().get().GetRideMode() == UnitState.RideMode.Off)
			{
				return PO.Logic.Ride.GetAnimationName("N_RUNJUMP_end", _owner.asHero());
			}
			else
			{
				return "B_RUNJUMP_end";
			}
		}
	}
}
