/*
 * Swaps a monster's broken sword for a restored one while the buff runs, and after a random delay
 * asks the monster's AI to reserve one of two dimension skills. Object names and the delay range
 * come from the AI's variables in activate. deactivate returns the weapon FX to the pool, shows
 * the broken sword again and detaches the restored one by the ID saved at activate.
 */
using UnityEngine;
using PParam3;
using PO.AI;

namespace PO
{
	namespace Buff
	{
		public sealed class BUFF_GodScrap_SwordRecover : Base
		{
			public BUFF_GodScrap_SwordRecover(UnitRef owner, UnitRef caster) : base(owner, caster){}

			float _elapsedTime = 0.0f;

			float _DimSkill_DelayTimeMin = 3.0f;
			float _DimSkill_DelayTimeMax = 6.0f;
			float _DimSkill_DelayTime = 3.0f;

			bool _skillReserved = false;

			string _breakSwordExtraName = string.Empty;
			string _recoverSwordPrefabName = string.Empty;

			/// <summary>
			/// Handle returned by attachExtraObject, needed by deactivate to detach the same
			/// object.
			/// </summary>
			int _recoverSwordID = -1;

			public override void activate(Property property)
			{
				base.activate(property);

				Monster owner = _owner.asMonster().get();

				owner.getAI().getVariable("Extra_BreakSword").getValue(out _breakSwordExtraName);
				owner.getAI().getVariable("Prefab_RecoverSword").getValue(out _recoverSwordPrefabName);

				owner.getAI().getVariable("DimSkill_DelayTimeMin").getValue(out _DimSkill_DelayTimeMin);
				owner.getAI().getVariable("DimSkill_DelayTimeMax").getValue(out _DimSkill_DelayTimeMax);
				_DimSkill_DelayTime = UnityEngine.Random.Range(_DimSkill_DelayTimeMin, _DimSkill_DelayTimeMax);

				_owner.get().showAttachedExtraObject(_breakSwordExtraName, false);
				_recoverSwordID = _owner.get().attachExtraObject(_recoverSwordPrefabName, "Dummy_RightWeapon", string.Empty);
			}

			public override void update( float deltaTime)
			{
				base.update(deltaTime);

				// Once a skill has been reserved the timer stops, so only one reservation is made
				// per activation.
				if(_skillReserved == true)
					return;

				_elapsedTime += deltaTime;
				if(_DimSkill_DelayTime <= _elapsedTime)
				{
					PParamData_One._ID_Skill tSkill;

					// An integer draw from 0 to 999 compared against 500 gives an even split
					// between the two skills.
					if(UnityEngine.Random.Range(0, 1000) < 500)
					{
						tSkill = PParamData_One._ID_Skill.SKILL_GodScrap_DimCut;
					}
					else
					{
						tSkill = PParamData_One._ID_Skill.SKILL_GodScrap_DimExplosion;
					}

					_owner.asMonster().get().getAI().currentState().message( new PO.AI.Message_ReserveSkill() { SkillID = tSkill } );
					_skillReserved = true;
				}
			}

			public override void deactivate()
			{
				base.deactivate();

				GameObject bone = _owner.get().getDummy(DummyBone.DummyBoneType.RightWeapon);

				if(bone != null)
				{
					FXHelper fxHelper = bone.GetComponentInChildren<FXHelper>();

					if(fxHelper != null)
						HideSingletonMB<FXContainer>.Instance.retriveHelper (fxHelper);
				}

				_owner.get().showAttachedExtraObject(_breakSwordExtraName, true);
				_owner.get().detachExtraObject(_recoverSwordID);
			}
		}
	}
}
