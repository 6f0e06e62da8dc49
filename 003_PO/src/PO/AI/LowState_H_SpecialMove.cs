/*
 * Runs a hero's special move: it picks a teleport or an animation-driven move, sets the facing to
 * a rotated target direction, and returns to Idle when the move reports finished. For the local
 * player's hero it also starts the special-move cooldown on the main UI.
 */
using PO.UI;
using PParam3;
using System;
using UnityEngine;
namespace PO.AI
{
	public sealed class LowState_H_SpecialMove : LowState
	{
		private SpecialMove _specialMove;
		public LowState_H_SpecialMove() : base(LowState.Type.HSpecialMove)
		{
		}
		public override void update(float elapsed_time)
		{
			this._specialMove.update(elapsed_time);
			if (this._specialMove.isFinished())
			{
				this._change_state(LowState.Type.Idle, false);
			}
		}
		public override void enter(LowState.Type prev_state)
		{
			// Units whose PParamID is 1920 use the teleport variant, and all others use the
			// animation variant, both with the same configured distance and speed.
			if (this.Property.Owner.get().PParamID == 1920)
			{
				this._specialMove = new SpecialMove_Teleport(this.Property.Owner, Config.SpecialMoveDist, Config.SpecialMoveSpeed);
			}
			else
			{
				this._specialMove = new SpecialMove_Ani(this.Property.Owner, Config.SpecialMoveDist, Config.SpecialMoveSpeed);
			}
			this._specialMove.start();
			Vector3 direction = this._getAvoidDirection(this.Property.ReservedData_SpecialMove.avoidanceMethod);
			this.Property.Owner.get().setDirection(direction, false);
			if (SingletonMB<World>.Instance.isMyHero(this.Property.Owner))
			{
				WigMainController wigMainController = SingletonMB<World>.Instance.getMainUI().WigMainController;
				if (wigMainController != null)
				{
					wigMainController.startSpecialMoveCooltime();
				}
			}
		}
		public override void leave()
		{
		}
		/// <summary>
		/// Rotates the target direction about the up axis by an angle chosen by the avoidance
		/// method, with the sign flipped at random. Example: AM_Side gives +90 or -90, and AM_Rear
		/// gives 180 either way. Unlisted methods keep 0, which is straight along the target
		/// direction.
		/// </summary>
		private Vector3 _getAvoidDirection(PParamData_One.AvoidanceMethod avoidMethod)
		{
			float angle = 0f;
			switch (avoidMethod)
			{
			case PParamData_One.AvoidanceMethod.AM_Front:
				angle = 0f;
				break;
			case PParamData_One.AvoidanceMethod.AM_Rear:
				angle = 180f;
				break;
			case PParamData_One.AvoidanceMethod.AM_Side:
				angle = 90f;
				break;
			case PParamData_One.AvoidanceMethod.AM_DiagonalFront:
				angle = 45f;
				break;
			case PParamData_One.AvoidanceMethod.AM_DiagonalRear:
				angle = 135f;
				break;
			}
			// Random.Range with ints excludes the upper bound, so side is 0 or 1, each about half
			// the time.
			int side = UnityEngine.Random.Range(0, 2);
			angle *= ((side == 0) ? 1f : -1f);
			return (Quaternion.AngleAxis(angle, Vector3.up) * this.Property.Owner.get().getTargetDirection()).normalized;
		}
	}
}
