/*
 * Force-finishes one skill on every living monster whose monster tag equals the configured unit
 * tag. Setup reads the tag and the skill ID. Each _Execute scans all monsters, skipping invalid
 * references and corpses.
 */
using System.Collections.Generic;

namespace PO.Event
{
    public sealed class Action_FinishSkill : Action
    {
        private string _unitTag = string.Empty;
        private PParam3.PParamData_One._ID_Skill _skillId;

        protected override void _SetupParameter()
        {
            // 유닛태그
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _unitTag);

            // 실행할 스킬ID
            Helper.ConvertTo<PParam3.PParamData_One._ID_Skill>(_GetParameter(ParamIdx._2), ref _skillId);
        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
            for (int i = 0; i < monsters.Count; i++)
            {
                MonsterRef monster_ref = monsters[i];

                if (Ref.check(monster_ref) == false)
                {
                    continue;
                }

                if (monster_ref.get().isCorpse() == true)
                {
                    continue;
                }

                // Unlike Action_FinishMonsterSkill, there is no count or limit here: every match
                // is finished on each execution.
                if (monster_ref.get().getMonsterTag() == _unitTag)
                {
                    // Only the first skill object with the ID is finished, and a monster without
                    // that skill is skipped.
                    Skill.Object skillObj = monster_ref.get().GetSkillList().Find(v => v.getID() == _skillId);
                    if (skillObj != null)
                    {
                        skillObj.forceFinish();
                    }
                }
            }
        }
    }
}
