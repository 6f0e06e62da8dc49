/*
 * Knocks the owner down while sliding it away. enable(position, values) marks the mez, plays
 * KNOCKDOWN_start, and sets a slide direction and speed. update then drives Start, Loop, End,
 * Finished, and moves the unit every frame until the slide distance is used up. The lying-down
 * Loop lasts for the duration minus the lengths of both KNOCKDOWN animations. End waits for
 * KNOCKDOWN_end and then returns an Abnormal owner to Idle. disable moves any remaining distance,
 * restores move speed and clears the mez.
 */
using System.Collections.Generic;

using UnityEngine;

using static PO.Skill.Object;

namespace PO.Buff.Feature
{
public sealed class KnockbackDown : Base
{
	private enum State
	{
		None,
		Start,
		Loop,
		End,
		Finished,
	}

	private KnockbackDown.State _state = KnockbackDown.State.None;
	private float _remain_duration = 0;

	private float _remain_dist = 0;
	private Vector3 _move_direction = Vector3.zero;
    private float _move_speed = 0;
	
	public KnockbackDown(PParam3.PParamData_One._ID_Buff owner_buff_id, float duration,
						 UnitRef owner, UnitRef caster, EffectProcessType effect_process_type) :
	base(PParam3.PParamData_One.BuffFeature.BF_KnockbackDown, owner_buff_id, duration, owner, caster, effect_process_type)
	{
	}

	public override void update(float elapsed_time)
	{
		if (_state == State.Start)
		{
			if (_owner.get().isAnimationFinished("KNOCKDOWN_start"))
			{
				// When no time is left for Loop, the stand-up starts as soon as the fall animation
				// ends.
				if (_remain_duration > 0)
				{
					_state = State.Loop;
				}
				else
				{
					// KNOCKDOWN_end is played only while the fall animation is still current, so a
					// different animation already playing is not replaced.
					if (_owner.get().getCurrentAniName() == "KNOCKDOWN_start")
					{
						_owner.get().playAni("KNOCKDOWN_end", false, 1.0f, true);
					}

					_state = State.End;
				}
			}
		}
		else if (_state == State.Loop)
		{
			_remain_duration -= elapsed_time;
			if (_remain_duration <= 0)
			{
				if (_owner.get().getCurrentAniName() == "KNOCKDOWN_start")
				{
					_owner.get().playAni("KNOCKDOWN_end", false, 1.0f, true);
				}
				_state = State.End;
			}
		}
		else if (_state == State.End)
		{
			if (_owner.get().isAnimationFinished("KNOCKDOWN_end"))
			{
				_state = State.Finished;

				Unit unit = _owner.get();

				if (unit.getStateType() == UnitState.Type.Abnormal)
				{
					unit.setState(UnitState.Type.Idle, false);
				}
			}
		}
		
		// The slide runs apart from the animation states, so it can go on through Start and Loop
		// until _remain_dist reaches zero. The last step is trimmed by the overshoot.
		if (_remain_dist > 0)
		{
			float move_dist = _move_speed * elapsed_time;
			_remain_dist -= move_dist;
			if (_remain_dist < 0) { move_dist += _remain_dist; }
			_owner.get().getMoveAgent().moveToDir(_move_direction, move_dist);
		}
	}

	public override void enable() 
	{ 
	}

	public override void enable(Vector3 position, List<float> values)
	{
		PO.Logic.Combat.startedMez(_owner);
		PO.Logic.WorldSync.ClearSyncData(_owner);

		float ani_down_time = _owner.get().getAniTime("KNOCKDOWN_start");
		float ani_up_time   = _owner.get().getAniTime("KNOCKDOWN_end");
		float ani_all_time  = ani_down_time + ani_up_time;
		// Example: duration 3 with a 0.8 s fall and a 0.7 s stand-up leaves 1.5 s of Loop. A
		// duration of 1.5 or less gives 0.
		if (_duration > ani_all_time)
		{
			_remain_duration = _duration - ani_all_time;
		}
		else
		{
			_remain_duration = 0.0f;
		}

		float velocity  = values[0];
		float ani_speed = values[1];

		Vector3 center = _owner.get().getPosition();
		Vector3 target = position;
		if (_effect_process_type == EffectProcessType.Self)
		{
			target = _calcTargetPos(_owner, _caster, velocity);
		}
		else
		{
			center.y = 0.0f;
			target.y = 0.0f;
		}

		float ani_time = 1.0f / ani_speed;
		_owner.get().playAni("KNOCKDOWN_start", false, 1.0f, true);

		Vector3 dir = (target - center);
		_remain_dist = dir.magnitude;
		// Slide speed is distance divided by 1/ani_speed seconds. Example: 4 m at ani_speed 2
		// gives 8 m/s. The move agent gets this speed only when it is positive.
		float ani_speed_2 = _remain_dist / ani_time;
		
		dir.y = 0;
		dir.Normalize();
		_owner.get().setDirection(-dir, true);

		MoveAgent agent = _owner.get().getMoveAgent();

		agent.stop();
		if (ani_speed_2 > 0) { agent.setSpeed(ani_speed_2); }

		_move_direction = dir;
		_move_speed = ani_speed_2;

		_state = State.Start;
	}

	public override void disable()
	{
		MoveAgent agent = _owner.get().getMoveAgent();

		if (_remain_dist > 0)
		{
			agent.moveToDir(_move_direction * _remain_dist, 0);
		}

		agent.stop();
		agent.setSpeed(_owner.get().getMoveSpeed());

		PO.Logic.Combat.finishedMez(_owner);
	}

	public override void message(Message msg, params object[] values)
	{
	}

	public override bool isFinished()
	{
		return _state == State.Finished;
	}

	private Vector3 _calcTargetPos(UnitRef owner, UnitRef caster, float dist)
	{
		Vector3 dir = owner.get().getPosition() - caster.get().getPosition();
		dir.y = 0;
		dir.Normalize();
		Vector3 target = owner.get().getPosition() + dir * dist;
		Utility.closestPointOnNavi(target, 10.0f, ref target);

		return target;
	}
}
}
