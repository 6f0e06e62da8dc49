/*
 * Every override is empty, so this feature does nothing on update, enable, disable or message. It
 * only hands BF_Reflection, the buff id, the duration, the units and the process type on to Base.
 */
using System.Collections.Generic;

using UnityEngine;

using static PO.Skill.Object;

namespace PO.Buff.Feature
{
public sealed class Reflection : Base
{
	public Reflection(PParam3.PParamData_One._ID_Buff owner_buff_id, float duration,
					 UnitRef owner, UnitRef caster, EffectProcessType effect_process_type) :
	base(PParam3.PParamData_One.BuffFeature.BF_Reflection, owner_buff_id, duration, owner, caster, effect_process_type)
	{
	}

	public override void update(float elapsed_time)
	{
	}

	public override void enable()
	{
	}

	public override void enable(Vector3 position, List<float> values)
	{
	}

	public override void disable()
	{
	}

	public override void message(Message msg, params object[] values)
	{
	}
}
}
