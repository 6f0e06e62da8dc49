/*
 * Fear is a crowd-control feature that marks its owner as mezzed through PO.Logic.Combat when
 * enabled with a position, and clears that mark on disable. The parameterless enable and update do
 * nothing. A Fear_Point message passes the Vector3 in values[0] on to _refreshFearPoint.
 */
using System.Collections.Generic;

using UnityEngine;

using static PO.Skill.Object;

namespace PO.Buff.Feature
{
public sealed class Fear : Base
{
	public Fear(PParam3.PParamData_One._ID_Buff owner_buff_id, float duration,
				UnitRef owner, UnitRef caster, EffectProcessType effect_process_type) :
	base(PParam3.PParamData_One.BuffFeature.BF_Fear, owner_buff_id, duration, owner, caster, effect_process_type)
	{
	}

	public override void update(float elapsed_time)
	{
		switch (_effect_process_type)
		{
		default:
		case EffectProcessType.Self: break;
		case EffectProcessType.Server: { } break;
		}
	}

	public override void enable() { }

	public override void enable(Vector3 position, List<float> values)
	{
		PO.Logic.Combat.startedMez(_owner);
	}

	public override void disable()
	{
		PO.Logic.Combat.finishedMez(_owner);
	}

	public override void message(Message msg, params object[] values)
	{
		switch (msg)
		{
		// values[0] must hold a boxed Vector3, or the cast throws.
		case Message.Fear_Point:
			{ _refreshFearPoint((UnityEngine.Vector3)values[0]); }
			break;
		}
	}

	private void _refreshFearPoint(Vector3 point)
	{
	}
}
}
