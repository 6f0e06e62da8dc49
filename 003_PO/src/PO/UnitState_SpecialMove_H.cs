/*
 * Hero special-move state whose only work is done on entry, where a ride attachment waiting on the
 * hero is loaded. Its other callbacks are empty, and getExtraData returns null.
 */
namespace PO
{
	using System;

	/// <summary>
	/// UnitState that represents the hero's "SpecialMove" state
	/// </summary>
	public sealed class UnitState_SpecialMove_H : UnitState
	{
		public UnitState_SpecialMove_H(UnitRef owner)
			: base(owner, UnitState.Type.SpecialMove)
		{
		}

		public override void update(float elapsed_time)
		{
		}

		public override void enter(UnitState.Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
		{
			// As in UnitState_Move_H, the pending attachment is used once and cleared, so it is
			// not loaded twice.
			if (_owner.asHero().get().reserveAttachRideInfo != null)
			{
				PO.Logic.Ride.ReserveLoadRide(_owner, _owner.asHero().get().reserveAttachRideInfo.pparmaData, _owner.asHero().get().reserveAttachRideInfo.isPlayFX);
				_owner.asHero().get().reserveAttachRideInfo = null;
			}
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
