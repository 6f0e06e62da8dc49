/*
 * Runs a teleport dodge as a state machine that update advances once per frame. start locks the
 * unit into SpecialMove, saves its move speed in TempSpeed and overrides it with base speed, then
 * enters Countdown, which hides the unit and plays FX and sound. After the delay, the move agent
 * carries the unit along its facing direction; when the agent reports Staying, the unit reappears
 * with the end animation and FX. stop runs when that animation ends or the unit is a corpse, and
 * restores speed, visibility, searching and Idle.
 */
using UnityEngine;

namespace PO
{

	// 순간이동
	public sealed class SpecialMove_Teleport : SpecialMove
	{

		float _elapsed_time;
		State _state;

		/// <summary>
		/// When true, start enters Prepare and waits for the cast animation before the countdown
		/// begins.
		/// </summary>
		bool PREPARE_ANI = false;  // 준비할때 : 일단 하지 말자

		public SpecialMove_Teleport(UnitRef target, float dist, float speed)
		 : base(target, dist, speed*2)
		{
		}

		public override void update(float elapsed_time)
		{
			// Nothing runs before start sets _started, and stop returns the state to None.
			if (!_started)
				return;
			if (_state == State.None)
				return;

			if (_state == State.Prepare)
			{
				if (_owner.get().isAnimationFinished())
					_startCountdown();
			}

			else if (_state == State.Countdown)
			{
				_elapsed_time += elapsed_time;
				// Frame times accumulate, so with a 0.5 delay and 0.2 frames the move begins on
				// the third frame (0.6 >= 0.5).
				if (_elapsed_time >= Config.SpecialMoveTeleportDelay)
				{
					_state = State.Moving;
					_move_agent.setSpeed(Config.SpecialMoveSpeed);
					_move_agent.moveToDir(_owner.get().getDirection(), Config.SpecialMoveDist);
				}
			}
			else if (_state == State.Moving)
			{
				if (_move_agent.getState() == MoveAgent.State.Staying)
				{
					_state = State.Finishing;
					_owner.get().show(UnitVisibleKey.SpecialMove_Teleport);
					_owner.get().playAni(_END_ANI_NAME(), false);

					_StartFX("FX_PC_Mg_Teleport", _owner.get().getPosition());
				}
				_move_agent.setSpeed(Config.SpecialMoveSpeed);
			}

			else if (_state == State.Finishing)
			{
				if (_owner.get().isAnimationFinished())
				{
					stop();
				}
			}
			// Checked after the phase step in every active state, so a dead unit ends the move at
			// any phase.
			if (_owner.get().isCorpse())
			{
				stop();
			}
		}

		public override void start()
		{
			_owner.get().excludeSearching(UnitExcludeKey.SpecialMove);
			_owner.get().setState(UnitState.Type.SpecialMove);
			// TempSpeed keeps the current speed for stop, which restores it only if it is above
			// zero.
			_owner.get().TempSpeed = (int)_owner.get().getStat().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_MoveSpeed);
			_owner.get().getStat().overriding(PParam3.PParamData_One._ID_StatInfo.STAT_MoveSpeed, (int)_owner.get().getStat().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_MoveSpeedBase));

			if (PREPARE_ANI)
			{
				this._state = State.Prepare;
				_owner.get().playAni(_START_ANI_NAME(), false);
			}
			else
			{
				this._startCountdown();
			}

			// Reset after _startCountdown so the countdown begins from zero.
			_elapsed_time = 0;
			_started = true;
			_finished = false;


			_owner.get().getCurrentSkill();

			// Only the account's current unit casts the dodge skill on itself, with target
			// collecting delegated and the effect started at 0.
			if (_owner.get().UnitIdx == Account.Instance.CurrentUnitIdx)
			{
				var casting_info = CastingInfo.createForceTarget(_owner, _owner);
				var skill_object = Skill.Executor.execute(_owner, casting_info, Logic.Heroes.GetHeroDodgeSkillID(_owner));
				skill_object.delegateTargetCollecting();
				skill_object.startEffect(0);
			}
		}
		public override void stop()
		{

			_move_agent.setSpeed(_owner.get().getMoveSpeed());
			_state = State.None;
			_elapsed_time = 0;
			_started = false;
			_finished = true;
			_owner.get().includeSearching(UnitExcludeKey.SpecialMove);
			// Shows the unit again even if stop runs while it is hidden mid-countdown or mid-move.
			_owner.get().show(UnitVisibleKey.SpecialMove_Teleport);

			if (_owner.get().TempSpeed > 0)
			{
				_owner.get().getStat().overriding(PParam3.PParamData_One._ID_StatInfo.STAT_MoveSpeed, _owner.get().TempSpeed);
				_owner.get().TempSpeed = 0;
			}

			// Only reverts to Idle if no other state was set in the meantime.
			if (_owner.get().getStateType() == UnitState.Type.SpecialMove)
				_owner.get().setState(UnitState.Type.Idle);
		}

		enum State
		{
			None,
			Prepare,
			Countdown,
			Moving,
			Finishing,
		}

		/// <summary>
		/// A Battle stance uses the B_ clip and any other stance uses the N_ clip.
		/// </summary>
		string _START_ANI_NAME()
		{
			if (_owner.get().getBattleStance() == BattleStance.Battle)
			{
				return "B_DODGE_cast";
			}
			else
			{
				return "N_DODGE_cast";
			}
		}
		string _END_ANI_NAME()
		{
			if (_owner.get().getBattleStance() == BattleStance.Battle)
			{
				return "B_DODGE_end";
			}
			else
			{
				return "N_DODGE_end";
			}
		}

		void _startCountdown()
		{
			this._state = State.Countdown;

			_StartFX("FX_PC_Mg_Teleport", _owner.get().getPosition());
			// Hidden under the same key that show uses on finish and stop.
			_owner.get().hide(UnitVisibleKey.SpecialMove_Teleport);

			SoundHelper.startSound("SndP_Mage_Dodge_Start", null, _owner.get().getPosition());
		}
	}
}
