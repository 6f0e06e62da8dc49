/*
 * Performs a hero dash: it casts the dash skill aimed at the current target, then moves the unit
 * along a navmesh path to the reserved dash point at Config.DashSpeed. It returns to Idle when the
 * unit leaves its Skill state, and leave restores the normal move speed. TargetUnit must be valid
 * on enter, since its position is read without a check.
 */
using PO.Skill;
using static PO.Skill.Object;
using PParam3;
using System;
using UnityEngine;
using UnityEngine.AI;
namespace PO.AI
{
	public sealed class LowState_H_Dash : LowState
	{
		public LowState_H_Dash() : base(LowState.Type.HDash)
		{
		}
		public override void update(float elapsed_time)
		{
			if (this.Property.Owner.get().getStateType() != UnitState.Type.Skill)
			{
				this._change_state(LowState.Type.Idle, false);
			}
		}
		public override void enter(LowState.Type prev_state)
		{
			this.Property.Owner.get().finishSkill();
			Property.ReserveData_Dash reservedData = this.Property.ReservedData_Dash;
			// The vector to the target gives the cast direction once normalized and the cast
			// distance as its magnitude. Example: a target 3 east and 4 north gives a distance of
			// 5.
			Vector3 vector = this.Property.TargetUnit.get().getPosition() - this.Property.Owner.get().getPosition();
			CastingInfo castingInfo = CastingInfo.create(this.Property.Owner, vector.normalized, vector.magnitude, Config.TargetSearchDist_Y, false);
			PO.Skill.Object @object = Executor.execute(this.Property.Owner, castingInfo, reservedData.SkillData.ID, true, true, EffectProcessType.None, 0, delegate(PParamData_One._ID_Hero heroID, PParamData_One._ID_Skill skill_id)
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
			MoveAgent moveAgent = this.Property.Owner.get().getMoveAgent();
			moveAgent.setSpeed(Config.DashSpeed);
			// The path is computed to ReservedData_Dash.MovePoint, not to the target.
			NavMeshPath navMeshPath = moveAgent.calculatePath(reservedData.MovePoint);
			moveAgent.moveFrom(navMeshPath);
		}
		public override void leave()
		{
			// Restores the speed that enter overrode with DashSpeed.
			this.Property.Owner.get().getMoveAgent().setSpeed(this.Property.Owner.get().getMoveSpeed());
		}
		/// <summary>
		/// Builds a reservation for the first normal attack and switches to HAttack, or to Idle
		/// when the unit has no normal attack.
		/// </summary>
		private void _dashAttack()
		{
			PO.Skill.Property first = ExtensionMethods.GetFirst<PO.Skill.Property>(this.Property.SkillPropertyContainer.getNormalAttackList());
			if (first == null)
			{
				this._change_state(LowState.Type.Idle, false);
				return;
			}
			this.Property.ReservedData_Skill.SkillData = new Property.SkillData();
			this.Property.ReservedData_Skill.SkillData.ID = first.ID;
			// The level includes the bonus level. Example: level 3 with bonus 2 gives 5.
			this.Property.ReservedData_Skill.SkillData.Level = first.getLevel() + first.getBonusLevel();
			this.Property.ReservedData_Skill.SkillData.MaxDist = first.AttackMaxDist;
			// The reservation copies the attack's current remaining cooldown rather than starting
			// from zero.
			this.Property.ReservedData_Skill.SkillData.RemainCooltime = first.getRemainCooltime();
			this.Property.ReservedData_Skill.SkillData.Cooltime = first.Cooltime;
			this.Property.ReservedData_Skill.SkillData.AniIndex = 0;
			this._change_state(LowState.Type.HAttack, true);
		}
	}
}
