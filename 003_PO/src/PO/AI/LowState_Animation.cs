/*
 * Plays the animation reserved in Property.ReservedData_Ani. It returns to Idle when a positive
 * time limit runs out, or when the animation finishes and AutoChangeToIdle is set.
 */
namespace PO.AI
{
	public sealed class LowState_Animation : LowState
	{
		private string _ani_name = string.Empty;
		private bool _limited_time;
		private float _check_time;
		private float _play_time;
		public LowState_Animation() : base(LowState.Type.Animation)
		{
		}
		public override void update(float elapsed_time)
		{
			// Example: a PlayLimitTime of 2 switches to Idle after 2 seconds, even for a looping
			// animation.
			if (this._limited_time)
			{
				this._play_time += elapsed_time;
				if (this._play_time >= this._check_time)
				{
					this._change_state(LowState.Type.Idle, true);
					return;
				}
			}
			// AutoChangeToIdle is read from the shared property on each frame, not captured on
			// enter.
			if (this.Property.Owner.get().isAnimationFinished(this._ani_name) && this.Property.ReservedData_Ani.AutoChangeToIdle)
			{
				this._change_state(LowState.Type.Idle, true);
			}
		}
		public override void enter(LowState.Type prev_state)
		{
			// Ends any running skill and stops movement so the animation plays from a standstill.
			this.Property.Owner.get().finishSkill();
			MoveAgent moveAgent = this.Property.Owner.get().getMoveAgent();
			if (moveAgent != null)
			{
				moveAgent.stop();
			}
			this.Property.Owner.get().playAni(this.Property.ReservedData_Ani.AniName, this.Property.ReservedData_Ani.Loop, 1f, false, this.Property.ReservedData_Ani.NoBlend, null, this.Property.ReservedData_Ani.StartTime);
			this._ani_name = this.Property.ReservedData_Ani.AniName;
			this._check_time = this.Property.ReservedData_Ani.PlayLimitTime;
			this._play_time = 0f;
			this._limited_time = (this._check_time > 0f);
		}
		public override void leave()
		{
		}
	}
}
