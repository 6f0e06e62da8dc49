/*
 * Skill state whose callbacks are all empty; getExtraData returns null, so entering it plays no
 * animation and passes no data on to the next state.
 */
namespace PO
{
	using System;
	using UnityEngine;

	/// <summary>
	/// UnitState that represents the "Skill" state.
	/// </summary>
	public sealed class UnitState_Skill : UnitState
	{
		public UnitState_Skill(UnitRef owner)
			: base(owner, UnitState.Type.Skill)
		{
		}

		public override void update(float elapsed_time)
		{
		}

		public override void enter(UnitState.Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
		{
		}

		public override void leave()
		{
		}

		public override void message(UnitState.Message msg, params object[] args)
		{
		}

		public override object[] getExtraData()
		{
			return null;
		}
	}
}
