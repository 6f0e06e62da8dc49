/*
 * Casts a hero's reserved skill with its animation index and returns to Idle once the unit leaves
 * its Skill state. For normal attacks it also ends the skill if the combo window stays open longer
 * than Config.NormalAttackFinishingTime. The hero's own skill entry has its cooldown restarted at
 * once on cast, apart from the reserved copy that the execute callback updates.
 */
using PO.Skill;
using static PO.Skill.Object;
using PParam3;
using System;
using UnityEngine;
namespace PO.AI
{
	public sealed class LowState_H_Attack : LowState
	{
		/// <summary>
		/// This is zero for attacks that are not normal attacks, which turns the combo timeout off.
		/// </summary>
		private float _normal_attack_finishTimer;
		public LowState_H_Attack() : base(LowState.Type.HAttack)
		{
		}
		public override void update(float elapsed_time)
		{
			Unit unit = this.Property.Owner.get();
			// The timer runs only while a combo window is open on an unfinished skill. Example:
			// with a finishing time of 0.5, a window that stays open for 0.5 seconds ends the
			// skill.
			if (unit.getCurrentSkill() != null && unit.getCurrentSkill().isEnabledNextSkillCombo() && !unit.getCurrentSkill().isFinished() && this._normal_attack_finishTimer > 0f)
			{
				this._normal_attack_finishTimer -= elapsed_time;
				if (this._normal_attack_finishTimer <= 0f)
				{
					unit.finishSkill();
				}
			}
			// Leaving Skill state, whether through finishing above or otherwise, returns the unit
			// to Idle.
			if (unit.getStateType() != UnitState.Type.Skill)
			{
				this._change_state(LowState.Type.Idle, false);
			}
		}
		public override void enter(LowState.Type prev_state)
		{
			this.Property.Owner.get().finishSkill();
			this.Property.Owner.get().getMoveAgent().stop();
			Property.ReserveData_Skill reservedData = this.Property.ReservedData_Skill;
			CastingInfo castingInfo = CastingInfo.createForceTarget(this.Property.Owner, this.Property.TargetUnit, reservedData.Position, reservedData.Direction);
			PO.Skill.Object @object = Executor.execute(this.Property.Owner, castingInfo, reservedData.SkillData.ID, true, true, EffectProcessType.None, reservedData.SkillData.AniIndex, delegate(PParamData_One._ID_Hero heroID, PParamData_One._ID_Skill skill_id)
			{
				reservedData.SkillData.RemainCooltime = reservedData.SkillData.Cooltime;
			});
			@object.setFinishPointCallback(delegate(PParamData_One._ID_Skill skill_id)
			{
				Singleton<MessageCenter>.Instance.Post<Message_FinishedSkill>(this, new Message_FinishedSkill
				{
					SkillID = skill_id
				});
			});
			switch (this.Property.ThisControlType)
			{
			case Property.ControlType.Self:
				@object.setEffectProcessType(EffectProcessType.Self);
				break;
			case Property.ControlType.Server:
				@object.setEffectProcessType(EffectProcessType.Server);
				break;
			}
			// Looks up the hero's own skill entry and restarts its cooldown at once.
			Property.SkillData skill = this.Property.GetHeroSkill(reservedData.SkillData.ID);
			skill.RemainCooltime = skill.Cooltime;
			// IsNormalAttack from the skill property container decides whether the combo timeout
			// applies.
			if (this.Property.SkillPropertyContainer.getProperty(skill.ID).IsNormalAttack)
			{
				this._normal_attack_finishTimer = Config.NormalAttackFinishingTime;
			}
			else
			{
				this._normal_attack_finishTimer = 0f;
			}
			StringTable.GetString((int)PParam._Table_ID.Skill, 0, (int)@object.Property.ID);
		}
		public override void leave()
		{
		}
	}
}
