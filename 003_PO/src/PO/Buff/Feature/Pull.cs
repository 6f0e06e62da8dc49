/*
 * Drags the owner toward a point and then stuns it, using the same Knockback, Stun, Finished state
 * machine as Knockback. When the owner is the local player's hero, enable(position, values) turns
 * off the joypad, battle controller, auto, special-move and jump controls, and disable turns them
 * back on. enable also marks the mez, clears sync data and loops B_IDLE, then takes the first
 * movement step at once. After that, update moves the unit until the distance is used up, stuns it
 * for the rest of the duration, and restores speed and Idle.
 */
using System.Collections.Generic;

using UnityEngine;

using static PO.Skill.Object;

namespace PO.Buff.Feature
{
public sealed class Pull : Base
{
	private enum State
	{
		None,
		Knockback,
		Stun,
		Finished,
	}
	
	private Pull.State _state = Pull.State.None;
	private float _stun_reminder = 0;

	private float _remain_dist = 0;
	private Vector3 _move_direction = Vector3.zero;
    private float _move_speed = 0;

	public Pull(PParam3.PParamData_One._ID_Buff owner_buff_id, float duration,
					 UnitRef owner, UnitRef caster, EffectProcessType effect_process_type) :
	base(PParam3.PParamData_One.BuffFeature.BF_Pull, owner_buff_id, duration, owner, caster, effect_process_type)
	{
	}

	public override void update(float elapsed_time)
	{
		if (_state == State.Knockback)
		{
			Unit unit = _owner.get();
			MoveAgent agent = unit.getMoveAgent();

			if (_remain_dist > 0)
			{
				float move_dist = _move_speed * elapsed_time;
				_remain_dist -= move_dist;
				// The final step is trimmed by the overshoot, so the total move matches the
				// starting distance. Example: 0.2 left and a 0.5 step moves 0.2.
				if (_remain_dist < 0) { move_dist += _remain_dist; }
				agent.moveToDir(_move_direction, move_dist);
			}
			else
			{
				_state = State.Stun;
				unit.playAni("STUN", true, 1.0f, false);
			}
		}
		else if (_state == State.Stun)
		{
			_stun_reminder -= elapsed_time;
			if (_stun_reminder <= 0)
			{
				_state = State.Finished;
				
				Unit unit = _owner.get();
				MoveAgent agent = unit.getMoveAgent();

				agent.setSpeed(unit.getMoveSpeed());
				agent.stop();

				if (unit.getStateType() == UnitState.Type.Abnormal)
				{
					unit.setState(UnitState.Type.Idle, false);
				}
			}
		}
	}

	public override void enable() { }

	public override void enable(Vector3 position, List<float> values)
	{
		if (World.Instance.isMyHero(_owner))
		{
			var ui = World.Instance.getMainUI().WigMainController;

			if (ui != null)
			{
				ui.SetEnableJoypad(false);
				ui.SetEnableBattleController(false);
				ui.SetActiveAutoButton(false);
				ui.SetEnableSpecialMoveButton(false);
				ui.SetEnableJumpButton(false);
			}
		}

		PO.Logic.Combat.startedMez(_owner);
		PO.Logic.WorldSync.ClearSyncData(_owner);
		
		_owner.get().playAni("B_IDLE", true, 1.0f, false, false);

        float velocity  = values[0];
		float ani_speed = values[1];
		Vector3 target = position;
		// For Self the target is recomputed locally from position and velocity. Otherwise position
		// itself is the destination.
		if (_effect_process_type == EffectProcessType.Self)
		{
			target = _calcTargetPos(_owner, _caster, position, velocity);
		}

		float ani_time = 1.0f / ani_speed;
		// The pull takes ani_time, as in Knockback. Example: duration 3, ani_speed 2 gives a 2.5 s
		// stun.
		_stun_reminder = _duration - ani_time;
		if (_stun_reminder < 0.0f) { _stun_reminder = 0.0f; }

		Vector3 dir = target - _owner.get().getPosition();
		_remain_dist = dir.magnitude;
		dir.y = 0;
		dir.Normalize();
		// Here the speed is distance times ani_time. Example: 3 m at ani_speed 2 (ani_time 0.5)
		// gives 1.5.
		float ani_speed_2 = _remain_dist * ani_time;
		
		MoveAgent agent = _owner.get().getMoveAgent();

		agent.stop();
		if (ani_speed_2 > 0)
		{
			agent.setSpeed(ani_speed_2);
		}

		_move_direction = dir;
		_move_speed = ani_speed_2;

		// The first step is taken here instead of waiting for the next update, so movement starts
		// on the enabling frame; _remain_dist is reduced to match.
		_remain_dist -= _move_speed*Time.smoothDeltaTime;
		agent.moveToDir(_move_direction, _move_speed*Time.smoothDeltaTime);
		_state = State.Knockback;
	}

	public override void disable()
	{
		if (World.Instance.isMyHero(_owner))
		{
			var ui = World.Instance.getMainUI().WigMainController;

			if (ui != null)
			{
				// In the Arena, special move and jump stay off when the current hero is the crown
				// player's hero. In every other case all five controls are turned on.
				if (World.Instance.getCurrentGameModeType() == GameMode.Type.Arena)
				{
					ArenaPlayerInfo crown = Account.Instance.ArenaContainer.GetCrownPlayerInfo();

					// 아레나 보스일 경우?
					if (crown != null && crown.HeroIdx == Account.Instance.CurrentHeroData.HIDX)
					{
						ui.SetEnableJoypad(true);
						ui.SetActiveAutoButton(true);
						ui.SetEnableBattleController(true);
						ui.SetEnableSpecialMoveButton(false);
						ui.SetEnableJumpButton(false);
					}
					else
					{
						ui.SetEnableJoypad(true);
						ui.SetActiveAutoButton(true);
						ui.SetEnableBattleController(true);
						ui.SetEnableSpecialMoveButton(true);
						ui.SetEnableJumpButton(true);
					}
				}
				else
				{
					ui.SetEnableJoypad(true);
					ui.SetActiveAutoButton(true);
					ui.SetEnableBattleController(true);
					ui.SetEnableSpecialMoveButton(true);
					ui.SetEnableJumpButton(true);
				}
			}
		}

		Unit unit = _owner.get();
		MoveAgent agent = unit.getMoveAgent();

		// Any distance still left when the buff ends goes to the move agent in a single call,
		// before the normal speed is restored.
		if (_remain_dist > 0)
		{
			agent.moveToDir(_move_direction * _remain_dist, 0);
		}

		agent.setSpeed(unit.getMoveSpeed());
		agent.stop();

		PO.Logic.Combat.finishedMez(_owner);
	}

	public override void message(Message msg, params object[] values)
	{
	}

	public override bool isFinished()
	{
		return _state == State.Finished;
	}

	/// <summary>
	/// The target lies along the flat line from owner to position, velocity units away but no
	/// farther than position itself, then snapped to the navigation mesh within 10 units. Example:
	/// position 4 m away with velocity 6 gives a target 4 m away.
	/// </summary>
	private Vector3 _calcTargetPos(UnitRef owner, UnitRef caster, Vector3 position, float dist)
	{
		Vector3 sub_dir = position - owner.get().getPosition();
		if(sub_dir.magnitude < dist) { dist = sub_dir.magnitude; }
				
		Vector3 dir = sub_dir;
		dir.y = 0;
		dir.Normalize();
		Vector3 target = owner.get().getPosition() + dir * dist;
		Utility.closestPointOnNavi(target, 10.0f, ref target);
		
		return target;
	}
}
}
