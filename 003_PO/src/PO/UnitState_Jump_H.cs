/*
 * Hero jump state that picks a start animation and queues a looping one on entry, according to the
 * previous state, the battle stance and the ride mode. Coming from Move, it reads the stance and
 * jumping flag that UnitState_Move_H.getExtraData returns; coming from Idle, Research or Emotion,
 * it reads the stance from the unit. The stance it keeps is handed on through getExtraData, which
 * UnitState_Move_H reads as prev_state_data[0] when the jump ends. For a remote hero, the move
 * agent's run-jumping flag links a jump begun while moving to a later jump begun from standing.
 */
namespace PO
{
	using System;
	using UnityEngine;

	/// <summary>
	/// UnitState that represents the hero's "Jump" state
	/// </summary>
	public sealed class UnitState_Jump_H : UnitState
	{
		/// <summary>
		/// Set only in enter; from any other previous state it keeps the value from the last entry.
		/// </summary>
		private PO.BattleStance _last_stance;

		public UnitState_Jump_H(UnitRef owner)
			: base(owner, UnitState.Type.Jump)
		{
		}

		public override void update(float elapsed_time)
		{
		}

		public override void enter(UnitState.Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
		{
			if (prev_state_type == PO.UnitState.Type.Move)
			{
				// Index 0 is the stance and index 1 the jumping flag, in the order
				// UnitState_Move_H.getExtraData builds them.
				_last_stance = (PO.BattleStance)prev_state_data[0];

				// When the move state reported a jump already under way, no animation is started
				// here and the current one keeps playing.
				if (!(bool)prev_state_data[1])
				{
					if (_last_stance == PO.BattleStance.Battle)
					{
						_owner.get().playAni(_BATTLE_RUN_JUMP_START_ANI_NAME(), false, 1.0f);
						_owner.get().nextAni(_BATTLE_RUN_JUMP_LOOP_ANI_NAME(), true);
					}
					else
					{
						_owner.get().playAni(_RUN_JUMP_START_ANI_NAME(), false, 1.0f);
						_owner.get().nextAni(_RUN_JUMP_LOOP_ANI_NAME(), true);

						// Only heroes other than my own set the move agent's run-jumping flag; the
						// Idle, Research and Emotion branch below reads it back.
						if (SingletonMB<World>.Instance != null && !SingletonMB<World>.Instance.isMyHero(_owner))
						{
							// [Ride] 이 부분 주의!! 이동중의 점프는 _RUN_XX_ANI 이 재생됨
							_owner.get().getMoveAgent().StartRemoteRunJumping();
						}
					}
				}
			}
			else if (
				prev_state_type == PO.UnitState.Type.Idle ||
				prev_state_type == PO.UnitState.Type.Research ||
				prev_state_type == PO.UnitState.Type.Emotion)
			{
				// A remote hero flagged as run-jumping keeps the run-jump animations; any other
				// hero gets the standing jump. The last argument is true in the slot that
				// UnitState_Move fills from NoBlend.
				if (SingletonMB<World>.Instance != null && !SingletonMB<World>.Instance.isMyHero(_owner) && _owner.get().getMoveAgent().isRemoteRunJumping())
				{
					_owner.get().playAni(_RUN_JUMP_START_ANI_NAME(), false, 1.0f, false, true);
					_owner.get().nextAni(_RUN_JUMP_LOOP_ANI_NAME(), true, 1.0f, false, true);
				}
				else
				{
					_owner.get().playAni(_JUMP_START_ANI_NAME(), false, 1.0f, false, true);
					_owner.get().nextAni(_JUMP_LOOP_ANI_NAME(), true, 1.0f, false, true);
				}

				// None of these states passes extra data here, so the stance comes from the unit
				// itself.
				_last_stance = _owner.get().getBattleStance();
			}
		}

		public override void leave()
		{
		}

		public override void message(UnitState.Message msg, params object[] args)
		{
		}

		public override object[] getExtraData()
		{
			return new object[] { _last_stance };
		}

		/// <summary>
		/// When RideMode is Off, the name comes from Ride.GetAnimationName with the N_ base name;
		/// in any other mode, the current stance chooses the B_ or N_ name.
		/// </summary>
		private string _JUMP_START_ANI_NAME()
		{
			if (_owner.asHero().get().GetRideMode() == UnitState.RideMode.Off)
			{
				return PO.Logic.Ride.GetAnimationName("N_JUMP_start", _owner.asHero());
			}
			else
			{
				if (_owner.get().getBattleStance() == PO.BattleStance.Battle)
				{
					return "B_JUMP_start";
				}
				else
				{
					return "N_JUMP_start";
				}
			}
		}

		private string _JUMP_LOOP_ANI_NAME()
		{
			if (_owner.asHero().get().GetRideMode() == UnitState.RideMode.Off)
			{
				return PO.Logic.Ride.GetAnimationName("N_JUMP_loop", _owner.asHero());
			}
			else
			{
				if (_owner.get().getBattleStance() == PO.BattleStance.Battle)
				{
					return "B_JUMP_loop";
				}
				else
				{
					return "N_JUMP_loop";
				}
			}
		}

		/// <summary>
		/// In any mode other than Off, this gives the B_RUNJUMP name whatever the stance is now,
		/// because the caller has already checked the stance saved from Move.
		/// </summary>
		private string _BATTLE_RUN_JUMP_START_ANI_NAME()
		{
			if (_owner.asHero().get().GetRideMode() == UnitState.RideMode.Off)
			{
				return PO.Logic.Ride.GetAnimationName("N_JUMP_start", _owner.asHero());
			}
			else
			{
				return "B_RUNJUMP_start";
			}
		}

		private string _BATTLE_RUN_JUMP_LOOP_ANI_NAME()
		{
			if (_owner.asHero().get().GetRideMode() == UnitState.RideMode.Off)
			{
				return PO.Logic.Ride.GetAnimationName("N_JUMP_loop", _owner.asHero());
			}
			else
			{
				return "B_RUNJUMP_loop";
			}
		}

		/// <summary>
		/// Both run-jump helpers return the N_RUNJUMP name in any mode other than Off, whatever the
		/// stance.
		/// </summary>
		private string _RUN_JUMP_START_ANI_NAME()
		{
			if (_owner.asHero().get().GetRideMode() == UnitState.RideMode.Off)
			{
				return PO.Logic.Ride.GetAnimationName("N_RUNJUMP_start", _owner.asHero());
			}
			else
			{
				return "N_RUNJUMP_start";
			}
		}

		private string _RUN_JUMP_LOOP_ANI_NAME()
		{
			if (_owner.asHero().get().GetRideMode() == UnitState.RideMode.Off)
			{
				return PO.Logic.Ride.GetAnimationName("N_RUNJUMP_loop", _owner.asHero());
			}
			else
			{
				return "N_RUNJUMP_loop";
			}
		}
	}
}
