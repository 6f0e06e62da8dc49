/*
 * Holds a monster in a phase: it idles and casts skills reserved through messages. It falls back
 * to Engage when the target is lost or the unit is abnormal. TimeAfterActivated grows on every
 * update while in this state.
 */
using PO.Skill;
using static PO.Skill.Object;
using PParam3;
namespace PO.AI
{
	public sealed class HighState_Phase : HighState
	{
		/// <summary>
		/// Zero means no skill is reserved.
		/// </summary>
		private PParamData_One._ID_Skill _reserved_skill_id;
		public HighState_Phase() : base(HighState.Type.Phase)
		{
		}
		public override void update(float elapsed_time)
		{
			base.update(elapsed_time);
			this.Property.TimeAfterActivated += elapsed_time;
			if (!Ref.check(this.Property.TargetUnit))
			{
				this._change_high_state(HighState.Type.Engage, false);
				return;
			}
			if (this.Property.Owner.get().getStateType() == UnitState.Type.Abnormal)
			{
				this._change_high_state(HighState.Type.Engage, false);
				return;
			}
			// A reserved id fires only once the previous attack has ended. It is cast with self
			// effect processing in the facing direction, then cleared so it runs once.
			if (this._current_state.ThisType != LowState.Type.Attack && this._reserved_skill_id != (PParamData_One._ID_Skill)0)
			{
				CastingInfo info = CastingInfo.create(this.Property.Owner, this.Property.Owner.get().getDirection(), Config.TargetSearchDist, Config.TargetSearchDist_Y, false);
				Executor.execute(this.Property.Owner, info, this._reserved_skill_id, true, true, EffectProcessType.Self, 0, null);
				this.changeState(LowState.Type.Attack, false);
				this._reserved_skill_id = (PParamData_One._ID_Skill)0;
				return;
			}
		}
		public override void enter(HighState.Type prev_state)
		{
			this.changeState(LowState.Type.Idle, false);
		}
		public override void leave()
		{
		}
		public override void message(Message msg_data)
		{
			Message.Type thisType = msg_data.ThisType;
			if (thisType != Message.Type.ReserveSkill)
			{
				if (thisType == Message.Type.ClearReserveSkill)
				{
					this._reserved_skill_id = (PParamData_One._ID_Skill)0;
				}
			}
			else
			{
				Message_ReserveSkill message_ReserveSkill = (Message_ReserveSkill)msg_data;
				// A fresh SkillData replaces the previous one. The zero position and direction are
				// passed on as the forced cast values when LowState_Attack enters.
				this.Property.ReservedData_Skill.SkillData = new Property.SkillData();
				this.Property.ReservedData_Skill.SkillData.ID = message_ReserveSkill.SkillID;
				// Cooltime 99 is what the attack state's cooldown callback copies into
				// RemainCooltime when it runs.
				this.Property.ReservedData_Skill.SkillData.Cooltime = 99f;
				this.Property.ReservedData_Skill.Position = UnityEngine.Vector3.zero;
				this.Property.ReservedData_Skill.Direction = UnityEngine.Vector3.zero;
				this.changeState(LowState.Type.Attack, false);
			}
		}
	}
}
