/*
 * Knocks the owner down in place, with the same Start, Loop, End, Finished animation states as
 * KnockbackDown but no movement; the parameterless enable starts it. The Loop time is the duration
 * minus both KNOCKDOWN animation lengths, floored at 0. update does nothing in None or Finished,
 * and isFinished reports Finished.
 */
using System.Collections.Generic;

using UnityEngine;

using static PO.Skill.Object;

namespace PO.Buff.Feature
{
public sealed class Knockdown : Base
{
	private enum State
	{
		None,
		Start,
		Loop,
		End,
		Finished,
	}

	private Knockdown.State _state = Knockdown.State.None;
	private float _remain_duration = 0;
	
	public Knockdown(PParam3.PParamData_One._ID_Buff owner_buff_id, float duration,
					 UnitRef owner, UnitRef caster, EffectProcessType effect_process_type) :
	base(PParam3.PParamData_One.BuffFeature.BF_Knockdown, owner_buff_id, duration, owner, caster, effect_process_type)
	{
	}

	public override void update(float elapsed_time)
	{
		// None means enable has not started the knockdown yet. Finished does not change again.
		if (_state == State.None || _state == State.Finished)
		{
			return;
		}
		else if (_state == State.Start)
		{
			if (_owner.get().isAnimationFinished("KNOCKDOWN_start"))
			{
				if (_remain_duration > 0)
				{
					_state = State.Loop;
				}
				else
				{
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
					// Only an Abnormal owner is set back to Idle once the stand-up animation ends.
					unit.setState(UnitState.Type.Idle, false);
				}
			}
		}
	}

	public override void enable()
	{
		// A Server-processed knockdown with a zero or negative duration goes straight to Finished
		// and plays no animation.
		if (_effect_process_type == Skill.Object.EffectProcessType.Server && _duration <= 0)
		{
			_state = State.Finished;
			return;
		}

		PO.Logic.Combat.startedMez(_owner);
		PO.Logic.WorldSync.ClearSyncData(_owner);

		float ani_down_time = _owner.get().getAniTime("KNOCKDOWN_start");
		float ani_up_time   = _owner.get().getAniTime("KNOCKDOWN_end");
		float ani_all_time  = ani_down_time + ani_up_time;
		if (_duration > ani_all_time)
		{
			_remain_duration = _duration - ani_all_time;
		}
		else
		{
			_remain_duration = 0.0f;
		}

		_owner.get().playAni("KNOCKDOWN_start", false, 1.0f, true);
		_state = State.Start;
	}

	public override void enable(Vector3 position, List<float> values)
	{
	}

	public override void disable()
	{
		PO.Logic.Combat.finishedMez(_owner);
	}

	public override void message(Message msg, params object[] values)
	{
	}

	public override bool isFinished()
	{
		return _state == State.Finished;
	}
}
}
