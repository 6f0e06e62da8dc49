/*
 * Pushes the owner away and then stuns it, using a small state machine that update advances.
 * enable(position, values) marks the mez, clears sync data and picks a target point, then sets a
 * direction and speed so the push covers the distance in 1/ani_speed seconds. update moves the
 * unit each frame until the distance runs out, plays STUN and counts down the rest of the
 * duration, then restores move speed and Idle. isFinished reports the Finished state; disable
 * moves any distance still left and clears the mez.
 */
using System.Collections.Generic;

using UnityEngine;

using static PO.Skill.Object;

namespace PO.Buff.Feature
{
public sealed class Knockback : Base
{
	private enum State
	{
		None,
		Knockback,
		Stun,
		Finished,
	}

	/// <summary>
	/// The state goes None, Knockback, Stun, Finished, and only enable(position, values) moves it
	/// out of None.
	/// </summary>
	private Knockback.State _state = Knockback.State.None;
	private float _stun_reminder = 0;

	private float _remain_dist = 0;
	private Vector3 _move_direction = Vector3.zero;
    private float _move_speed = 0;

	public Knockback(PParam3.PParamData_One._ID_Buff owner_buff_id, float duration,
					 UnitRef owner, UnitRef caster, EffectProcessType effect_process_type) :
	base(PParam3.PParamData_One.BuffFeature.BF_Knockback, owner_buff_id, duration, owner, caster, effect_process_type)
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
				// On the last step the overshoot is added back, so the total moved equals the
				// starting distance. Example: 0.3 left and a 0.5 step gives _remain_dist -0.2 and
				// a move of 0.3.
				if (_remain_dist < 0) { move_dist += _remain_dist; }
				agent.moveAlways(_move_direction * move_dist);
			}
			else
			{
				_state = State.Stun;
				unit.playAni("STUN", true, 1.0f, false, false);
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

				// Idle is restored only from Abnormal, so any other state the unit is in is left
				// unchanged.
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
		PO.Logic.Combat.startedMez(_owner);
		PO.Logic.WorldSync.ClearSyncData(_owner);

		_owner.get().playAni("B_HIT", false, 1.0f, false);

		float velocity  = values[0];
		float ani_speed = values[1];
		float ani_time  = 1.0f / ani_speed;
		// The push takes ani_time, and the stun lasts for the rest of the duration. Example:
		// duration 2, ani_speed 2 gives a 1.5 s stun.
		_stun_reminder = _duration - ani_time;
		if (_stun_reminder < 0.0f) { _stun_reminder = 0.0f; }

		Vector3 center = _owner.get().getPosition();
		Vector3 target = position;
		// For Self the target is computed locally from the caster. Otherwise the given position is
		// used, and both points are flattened to y = 0.
		if (_effect_process_type == EffectProcessType.Self)
		{
			target = _calcTargetPos(_owner, _caster, velocity);
		}
		else
		{
			center.y = 0.0f;
			target.y = 0.0f;
		}

		Vector3 dir = target - center;
		_remain_dist = dir.magnitude;
		dir.y = 0;
		dir.Normalize();
		// Speed is distance divided by push time. Example: 3 m at ani_speed 2 (0.5 s) gives 6 m/s.
		float ani_speed_2 = _remain_dist / ani_time;
		
		// The unit turns to face back along the push, toward where it came from.
		_owner.get().setDirection(-dir, true);

		_owner.get().getMoveAgent().stop();

		_move_direction = dir;
		_move_speed = ani_speed_2;

		_state = State.Knockback;
	}

	public override void disable()
	{
		Unit unit = _owner.get();
		MoveAgent agent = unit.getMoveAgent();

		if (_remain_dist > 0)
		{
			agent.moveAlways(_move_direction * _remain_dist);
		}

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
	/// The target lies dist beyond the owner on the flat line from caster to owner, then is snapped
	/// to the closest navigation point within 10 units.
	/// </summary>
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
