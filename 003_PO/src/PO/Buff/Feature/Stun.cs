/*
 * Stuns the owner. The parameterless enable marks the mez, clears the owner's sync data and loops
 * the STUN animation, and disable clears the mez. update, the positioned enable and message do
 * nothing.
 */
using System.Collections.Generic;

using UnityEngine;

using static PO.Skill.Object;

namespace PO.Buff.Feature
{
public sealed class Stun : Base
{
	public Stun(PParam3.PParamData_One._ID_Buff owner_buff_id, float duration,
					 UnitRef owner, UnitRef caster, EffectProcessType effect_process_type) :
	base(PParam3.PParamData_One.BuffFeature.BF_Stun, owner_buff_id, duration, owner, caster, effect_process_type)
	{
	}

	public override void update(float elapsed_time)
	{
	}

	public override void enable()
	{
		PO.Logic.Combat.startedMez(_owner);
		PO.Logic.WorldSync.ClearSyncData(_owner);

		_owner.get().playAni("STUN", true, 1.0f, false);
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
}
}
