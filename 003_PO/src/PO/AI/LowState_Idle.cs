/*
 * Keeps a unit standing and facing its target: enter sets the unit's Idle state, and each update
 * turns it on the ground plane toward Property.TargetUnit. Monsters whose data has a rotate
 * animation get a data-driven rotate speed while idle, which is restored to
 * Config.MonsterRotateSpeed on leave. When Property.HasRotateAni is set, turn animations play
 * while the facing gap exceeds one degree.
 */
using PParam3;
using System;
using UnityEngine;
namespace PO.AI
{
	public sealed class LowState_Idle : LowState
	{
		private enum RotateType
		{
			None,
			Left,
			Right
		}
		private const float _minAngle = 1f;
		private bool _hasRotateAni;
		private LowState_Idle.RotateType _rotate_type;
		public LowState_Idle() : base(LowState.Type.Idle)
		{
		}
		public override void update(float elapsed_time)
		{
			// With no target, or in an abnormal state, the facing is left alone.
			if (!Ref.check(this.Property.TargetUnit))
			{
				return;
			}
			Unit unit = this.Property.Owner.get();
			if (unit.getStateType() == UnitState.Type.Abnormal)
			{
				return;
			}
			Vector3 vector = this.Property.TargetUnit.get().getPosition2D() - unit.getPosition2D();
			// The vector is flattened so height differences do not tilt the facing.
			vector.y = 0f;
			vector.Normalize();
			unit.setDirection(vector, false);
			if (this.Property.HasRotateAni)
			{
				this._playRotateAni(vector);
			}
		}
		private void _playIdleAni()
		{
			string aniName = string.Empty;
			if (this.Property.Owner.get().getBattleStance() == BattleStance.Battle)
			{
				aniName = "B_IDLE";
			}
			else
			{
				aniName = "N_IDLE";
			}
			this.Property.Owner.get().playAni(aniName, true, 1f, false, false, null, 0f);
			this._rotate_type = LowState_Idle.RotateType.None;
		}
		private void _playRotateAni(Vector3 targetDir)
		{
			Vector3 direction = this.Property.Owner.get().getDirection();
			// This is the angle in degrees between the facing and the target direction. The clamp
			// keeps Acos defined when rounding pushes the dot product past ±1. Example: a dot
			// product of 0 gives 90.
			float angleToTarget = Mathf.Acos(Mathf.Clamp(Vector3.Dot(direction, targetDir), -1f, 1f)) * Mathf.Rad2Deg;
			if (this._rotate_type != LowState_Idle.RotateType.None)
			{
				bool turnFinished = false;
				if (this._rotate_type == LowState_Idle.RotateType.Left)
				{
					turnFinished = this.Property.Owner.get().isAnimationFinished("TURN_left");
				}
				else
				{
					turnFinished = this.Property.Owner.get().isAnimationFinished("TURN_right");
				}
				// An ongoing turn ends, going back to the idle animation, when its animation
				// finishes or the gap drops under one degree.
				if (turnFinished || angleToTarget < 1f)
				{
					this._playIdleAni();
				}
			}
			if (angleToTarget > 1f)
			{
				// The sign of the cross product's y tells which side the target is on; with
				// Unity's axes, a positive y means the target is to the right.
				Vector3 lhs = Vector3.Cross(direction, targetDir);
				if (lhs.y < 0f)
				{
					this.Property.Owner.get().playAni("TURN_left", false, 1f, false, false, null, 0f);
					this._rotate_type = LowState_Idle.RotateType.Left;
					return;
				}
				if (lhs.y > 0f)
				{
					this.Property.Owner.get().playAni("TURN_right", false, 1f, false, false, null, 0f);
					this._rotate_type = LowState_Idle.RotateType.Right;
					return;
				}
				// A zero y with a gap above one degree means the target is straight behind, so the
				// idle animation plays instead of a turn.
				this._playIdleAni();
			}
		}
		public override void enter(LowState.Type prev_state)
		{
			Unit unit = this.Property.Owner.get();
			if (unit.getStateType() == UnitState.Type.Abnormal)
			{
				return;
			}
			bool noBlend = false;
			// Coming from Animation, idle starts without blending.
			if (prev_state == LowState.Type.Animation)
			{
				noBlend = true;
			}
			unit.setState(UnitState.Type.Idle, true, new UnitStateData_Idle
			{
				NoBlend = noBlend
			});
			this._hasRotateAni = false;
			if (unit.getType() == UnitType.Monster)
			{
				PParamData_One.Data_Monster data_Monster = PParam.Instance.GetData_Monster(unit.PParamID);
				if (data_Monster.HasRotateAni == 1)
				{
					this._hasRotateAni = true;
					// RotateSpeed from the monster data is scaled by Constants.DIVIDE_VALUE.
					unit.setRotateSpeed((float)data_Monster.RotateSpeed * Constants.DIVIDE_VALUE);
				}
			}
		}
		public override void leave()
		{
			// The speed is restored only when enter applied an override.
			if (this._hasRotateAni && this.Property.Owner.get().getType() == UnitType.Monster)
			{
				this.Property.Owner.get().setRotateSpeed(Config.MonsterRotateSpeed);
			}
		}
	}
}
