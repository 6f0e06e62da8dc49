/*
 * Spawn state whose callbacks are all empty; getExtraData returns null, so entering it plays no
 * animation and passes no data on to the next state.
 */
namespace PO
{
	using System;
	using UnityEngine;

	/// <summary>
	/// UnitState that represents the "Spawn" state.
	/// </summary>
	public sealed class UnitState_Spawn : UnitState
	{
		public UnitState_Spawn(UnitRef owner)
			: base(owner, UnitState.Type.Spawn)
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
