/*
 * Polled each update, this reports true once enough dead monsters with matching tags are recorded.
 * The Name parameter supplies tags separated by ';', the Value parameter the required count, and
 * check counts entries in MonsterManager's dead monster list whose Tag equals any of them. No
 * parameter changes _once_check, so after the first success it keeps returning false.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.AI.Event
{
    public sealed class Condition_MonsterDie : Condition
    {
        private List<string> checkMonsterTagList = new List<string>();
        /// <summary>
        /// Required number of matching deaths; unparsable or missing input leaves 0, which the
        /// first check with a live owner satisfies.
        /// </summary>
        private int _dieCount;
        
        private bool _once_check = true;
        private bool _checked;
        

        public Condition_MonsterDie(Object ai_object) : base(ProcessType.Update, ai_object)
        {

        }

        public override void prepare()
        {
            // event로 실행시키고 싶어 하는 몬스터에게 오브저버 방식으로 몬스터가 죽었는지 체크시키고 싶었으나
            // 미해결된 버그가 존재하여 일단은 본 클래스까지 Update processType으로 체크하여 인지시키는쪽으로 결정함.
        }
        
        public override bool check(float elapsed_time)
        {
            if (!Ref.check(_ai_object.Property.Owner))
            {
                return false;
            }
            
            if (_once_check && _checked)
            {
                return false;
            }
            
            // While the owner is a corpse nothing is counted and no success is recorded.
            if (_ai_object.Property.Owner.get().isCorpse())
            {
                return false;
            }

            int deadMonsterCount = 0;
            List<MonsterManager.DeadMonsterInfo> deadMonsterInfos = Singleton<MonsterManager>.Instance.GetAllDeadMonsterInfo();
            for (int i = 0; i < deadMonsterInfos.Count; i++)
            {
                string deadMonsterTag = deadMonsterInfos[i].Tag;
                // Each dead entry counts once, even when its tag appears in the list twice; with
                // tags "A;B" and dead tags A, C, B, A the count is 3.
                if (checkMonsterTagList.Exists((v)=>
                {
                    return v == deadMonsterTag;
                }))
                {
                    deadMonsterCount += 1;
                }
            }

            if(_dieCount <= deadMonsterCount)
            {
                _checked = true;
                return true;
            }

            return false;
        }

        public override void addParameter(int index, string parameter)
        {
            var type = _getParamType(index);
            switch (type)
            {
                case ParameterType.Name:
                    string[] monsterTagList = parameter.Split(new char[] { ';' });
                    checkMonsterTagList.AddRange(monsterTagList);
                    break;

                case ParameterType.Value:
                    int.TryParse(parameter, out _dieCount);
                    break;
            }
        }

        protected override void _setupParameterTypes()
        {
            _addParamType(ParameterType.Name);
            _addParamType(ParameterType.Value);
        }
    }
}
