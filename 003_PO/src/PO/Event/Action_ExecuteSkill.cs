/*
 * Makes every living monster carrying the configured unit tag cast a given skill on itself. Setup
 * reads the tag, the skill ID and whether the caster stops while casting. _Execute then scans all
 * monsters, skipping invalid references and corpses.
 */
using System.Collections.Generic;

namespace PO.Event
{
    public sealed class Action_ExecuteSkill : Action
    {
        private string _unitTag = string.Empty;
        private PParam3.PParamData_One._ID_Skill _skillId;
        private bool _stopMoving;

        protected override void _SetupParameter()
        {
            // 유닛태그
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _unitTag);

            // 실행할 스킬ID
            Helper.ConvertTo<PParam3.PParamData_One._ID_Skill>(_GetParameter(ParamIdx._2), ref _skillId);

            // 스킬 실행시 정지여부
            Helper.ConvertTo<bool>(_GetParameter(ParamIdx._3), ref _stopMoving);
        }

        protected override void _Execute(Message message)
        {
            List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
            for (int i = 0; i < monsters.Count; i++)
            {
                if (Ref.check(monsters[i]) == false)
                {
                    continue;
                }

                if (monsters[i].get().isCorpse() == true)
                {
                    continue;
                }

                if (monsters[i].get().getMonsterTag() == _unitTag)
                {
                    // The monster is both the caster and the forced target, which matches the Self
                    // effect-processing type passed below.
                    CastingInfo ci = CastingInfo.createForceTarget(monsters[i].asUnit(), monsters[i].asUnit());
                    // The stop flag read at setup is forwarded to the executor for each matching
                    // monster.
                    Skill.Executor.execute(monsters[i].asUnit(), ci, _skillId, true, _stopMoving, Skill.Object.EffectProcessType.Self, 0, null);
                }
            }
        }
    }
}
