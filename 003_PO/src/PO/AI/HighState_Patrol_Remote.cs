/*
 * Patrol for a remotely controlled monster: it makes no decisions itself and only walks to points
 * delivered by PatrolPointChanged messages. Entering clears the target, idles and drops the unit
 * to normal stance.
 */
namespace PO.AI
{
	public sealed class HighState_Patrol_Remote : HighState
	{
		public HighState_Patrol_Remote() : base(HighState.Type.Patrol)
		{
		}
		public override void update(float elapsed_time)
		{
			base.update(elapsed_time);
		}
		public override void enter(HighState.Type prev_state)
		{
			this.Property.TargetUnit = null;
			this.changeState(LowState.Type.Idle, true);
			this.Property.Owner.get().setBattleStance(BattleStance.Normal, false);
		}
		public override void leave()
		{
		}
		public override void message(Message msg_data)
		{
			if (msg_data.ThisType == Message.Type.PatrolPointChanged)
			{
				Message_PatrolPointChanged data = msg_data as Message_PatrolPointChanged;
				this._startPatrol(data);
			}
		}
		private void _startPatrol(Message_PatrolPointChanged data)
		{
			// Y is taken from the navmesh height at the given x and z, so only the point's x and z
			// from the message matter.
			this.Property.ReservedData_Move.MovePoint = new UnityEngine.Vector3(data.PatrolPoint.x, Utility.getHeightOnNavi(data.PatrolPoint.x, data.PatrolPoint.z), data.PatrolPoint.z);
			this.Property.ReservedData_Move.AlwaysRotateToTarget = false;
			// With NeedCalcMovingSpeed true, LowState_Move warps when TimeMS is zero or less, and
			// otherwise paces the walk to arrive in TimeMS.
			this.Property.ReservedData_Move.NeedCalcMovingSpeed = true;
			this.Property.ReservedData_Move.TimeMS = data.TimeMS;
			this.changeState(LowState.Type.Move, true);
		}
	}
}
