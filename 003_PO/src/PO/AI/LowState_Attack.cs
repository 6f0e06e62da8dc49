/*
 * Casts the skill reserved in Property.ReservedData_Skill at the forced target, position and
 * direction. It then waits until the unit leaves its Skill state and goes back to Idle. Skill
 * completion is announced through MessageCenter with a Message_FinishedSkill.
 */
using PO.Skill;
using static PO.Skill.Object;
using PParam3;
using System;
using UnityEngine;
namespace PO.AI
{
	public sealed class LowState_Attack : LowState
	{
		public LowState_Attack() : base(LowState.Type.Attack)
		{
		}
		public override void update(float elapsed_time)
		{
			// The cast puts the unit in Skill state; any other state means the skill finished or
			// was interrupted.
			if (this.Property.Owner.get().getStateType() != UnitState.Type.Skill)
			{
				this._change_state(LowState.Type.Idle, false);
			}
		}
		public override void enter(LowState.Type prev_state)
		{
			this.Property.Owner.get().finishSkill();
			// An abnormal unit casts nothing and drops to Idle.
			if (this.Property.Owner.get().getStateType() == UnitState.Type.Abnormal)
			{
				this._change_state(LowState.Type.Idle, false);
				return;
			}
			this.Property.Owner.get().getMoveAgent().stop();
			Property.ReserveData_Skill reservedData = this.Property.ReservedData_Skill;
			CastingInfo castingInfo = CastingInfo.createForceTarget(this.Property.Owner, this.Property.TargetUnit, reservedData.Position, reservedData.Direction);
			// When Executor invokes this callback, it sets RemainCooltime to the full Cooltime.
			PO.Skill.Object @object = Executor.execute(this.Property.Owner, castingInfo, reservedData.SkillData.ID, true, true, EffectProcessType.None, 0, delegate(PParamData_One._ID_Hero heroID, PParamData_One._ID_Skill skill_id)
			{
				reservedData.SkillData.RemainCooltime = reservedData.SkillData.Cooltime;
			});
			// Uses are counted on every cast made here, whether or not the callback runs.
			reservedData.SkillData.UseCount++;
			@object.setFinishPointCallback(delegate(PParamData_One._ID_Skill skill_id)
			{
				Singleton<MessageCenter>.Instance.Post<Message_FinishedSkill>(this, new Message_FinishedSkill
				{
					SkillID = skill_id
				});
			});
			// Control types other than Self and Server keep the EffectProcessType.None given to
			// execute.
			switch (this.Property.ThisControlType)
			{
			case Property.ControlType.Self:
				@object.setEffectProcessType(EffectProcessType.Self);
				break;
			case Property.ControlType.Server:
				@object.setEffectProcessType(EffectProcessType.Server);
				break;
			}
		}
		public override void leave()
		{
		}
	}
}
