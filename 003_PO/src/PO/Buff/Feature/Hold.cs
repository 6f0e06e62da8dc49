/*
 * Holds a unit in place. When the owner is the local player's hero, enable first stops it through
 * HeroController, then marks the owner as mezzed; disable clears the mez. The positioned enable
 * ignores its arguments and just calls enable.
 */
using System.Collections.Generic;

using UnityEngine;

using static PO.Skill.Object;

namespace PO.Buff.Feature
{
public sealed class Hold : Base
{
	public Hold(PParam3.PParamData_One._ID_Buff owner_buff_id, float duration,
				UnitRef owner, UnitRef caster, EffectProcessType effect_process_type) :
	base(PParam3.PParamData_One.BuffFeature.BF_Hold, owner_buff_id, duration, owner, caster, effect_process_type)
	{
	}

	public override void update(float elapsed_time)
	{
	}

	public override void enable()
	{
		if (World.Instance.isMyHero(_owner))
		{
			HeroController.Instance.stop();
		}
		PO.Logic.Combat.startedMez(_owner);
	}

	public override void enable(Vector3 position, List<float> values)
	{
		enable();
	}

	public override void disable()
	{
		PO.Logic.Combat.finishedMez(_owner);
	}

	public override void message(Message msg, params object[] values)
	{
	}
}
}
