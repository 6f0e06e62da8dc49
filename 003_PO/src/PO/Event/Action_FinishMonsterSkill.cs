/*
 * Force-finishes a skill on a random subset of living monsters whose tag is in a configured list,
 * across repeated executions. Setup reads the skill ID, the tag list, a start count, an end count
 * and a total limit. Each _Execute counts the already-chosen monsters that are still alive and
 * picks a random number of new ones. It shuffles the candidates and finishes the skill on the
 * first ones. Chosen unit indices are kept in _finishMonsterIdList so a monster is not chosen
 * again, and _totalFinishCount caps the overall total at _finishLimit.
 */
using System.Collections.Generic;

namespace PO.Event
{
    public sealed class Action_FinishMonsterSkill : Action
    {

        //유닛태그정보
        private List<string> _monsterTagList = new List<string>();

        //종료된 대상인지 확인용
        private List<int> _finishMonsterIdList = new List<int>();
        
        //실행횟수
        private int _totalFinishCount;
        private int _finishCountStart;

        private int _finishCountEnd;

        //제한수
        private int _finishLimit ;


        private PParam3.PParamData_One._ID_Skill _finishSkillID;

        protected override void _SetupParameter()
        {

            Helper.ConvertTo<PParam3.PParamData_One._ID_Skill>(_GetParameter(ParamIdx._1), ref _finishSkillID);
            //유닛태그
            Helper.ConvertTo<List<string>>(_GetParameter(ParamIdx._2), ref _monsterTagList);
            //횟수
            Helper.ConvertTo<int>(_GetParameter(ParamIdx._3), ref _finishCountStart);
            Helper.ConvertTo<int>(_GetParameter(ParamIdx._4), ref _finishCountEnd);

            //제한횟수
            Helper.ConvertTo<int>(_GetParameter(ParamIdx._5), ref _finishLimit);

        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            // Once the running total reaches the limit, every later execution does nothing.
            if (_finishLimit <= _totalFinishCount)
                return;

            List<MonsterRef> findMonsterList = new List<MonsterRef>();
            //종료되어야할 유닛정보를 찾기 위한 리스트 1
            int existKeepMonsters = 0;
            List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
            for (int i = 0; i < monsters.Count; i++)
            {
                if (Ref.check(monsters[i]) == true)
                {
                    if (_monsterTagList.Exists(v => v.Equals(monsters[i].get().getMonsterTag())))
                    {
                        bool check = (monsters[i].get().isCorpse() == false);
                        bool hasfinishMonsterID = _finishMonsterIdList.Exists(v => v == monsters[i].get().UnitIdx);
                        //기존 추가된 유닛이라면 개수를 세어보자
                        if (check == true && hasfinishMonsterID == true)
                        {
                            // Living monsters that were already finished count toward the end
                            // count, so a new execution only tops up the number of such monsters.
                            existKeepMonsters++;
                            continue;
                        }
                        //아직 선정되지 않은 유닛이라면 선정을 위한 리스트에 넣자
                        if (check == true && hasfinishMonsterID == false)
                        {
                            findMonsterList.Add(monsters[i]);
                        }
                    }
                }
            }

            //이미 종료 갯수만큼 나와있는 경우
            if (_finishCountEnd <= existKeepMonsters)
                return;

            // Example: an end count of 5 with 2 chosen monsters still alive gives gen 3.
            int gen = _finishCountEnd - existKeepMonsters;

            // UnityEngine.Random.Range with ints excludes the upper bound, so start 1 and gen 3
            // yield 1 or 2.
            int totalFinishCount = UnityEngine.Random.Range(_finishCountStart, gen);

            //종료될 갯수가 전체 수의 갯수보다 많은지 체크
            if (_finishLimit < this._totalFinishCount + totalFinishCount)
            {
                // Example: with limit 10, a total of 8 so far and a roll of 4, the roll is cut to
                // 2.
                totalFinishCount = _finishLimit - this._totalFinishCount;
            }

            // The count is also capped by the number of fresh candidates found in this pass.
            if (totalFinishCount > findMonsterList.Count)
                totalFinishCount = findMonsterList.Count;

            _totalFinishCount += totalFinishCount;
            findMonsterList.Shuffle();//비용은 vector3 길이 계산보단 저렴합니다. 무작위로 해주면 끝
            for (int i = 0; i < totalFinishCount; i++)
            {
                MonsterRef findMonster = findMonsterList[i];

                Skill.Object obj = findMonster.get().GetSkillList().Find(v => v.getID() == _finishSkillID);
                if (obj != null)
                {
                    obj.forceFinish();
                }
                // For this one skill, the finished monster also gets a unit tag and a name label,
                // coloured by its tag index.
                if (_finishSkillID == PParam3.PParamData_One._ID_Skill.SKILL_GodScrap_SpawnDown)
				{
                    Singleton<UI.UnitTagManager>.Instance.AddUnitTag(findMonster.asUnit());
                    UI.UnitLabelManager unitLabelManager = UI.Manager.Instance.UnitLabelManager;
                    unitLabelManager.AddLabel(findMonster.asUnit());
                    unitLabelManager.UpdateLabel(findMonster.get().GetUnitTagIdx(), UI.LabelType.Name, findMonster.get().Name);
                    unitLabelManager.UpdateLabelColor(findMonster.get().GetUnitTagIdx());
                }
                //종료된 리스트에 추가하자
                _finishMonsterIdList.Add(findMonster.get().UnitIdx);
            }
        }
    }
}
