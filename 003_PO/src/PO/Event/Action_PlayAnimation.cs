/*
 * Plays a named animation, looping or not, on an NPC or on monsters chosen by unit tag. Setup
 * reads the tag, the animation name and the loop flag. _Execute looks for an NPC first and scans
 * monsters only when no NPC has the tag, logging an error if neither is found.
 */
using System.Collections.Generic;

namespace PO.Event
{
    public sealed class Action_PlayAnimation : Action
    {
        private string _unitTag = string.Empty;
        private string _aniName = string.Empty;
        private bool _loop = false;

        protected override void _SetupParameter()
        {
            // 실행할 유닛 태그
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _unitTag);

            // 실행할 애니메이션 이름
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._2), ref _aniName);

            // 애니메이션 루프 상태 여부
            Helper.ConvertTo<bool>(_GetParameter(ParamIdx._3), ref _loop);
        }

        protected override void _Execute(Message message)
        {
            // 대상을 찾았는지 여부
            bool _find_result = false;

            // 우선적으로 Npc를 검색.
            NpcRef unitRef = Singleton<NpcManager>.Instance.FindNpc(_unitTag);
            if (Ref.check(unitRef))
            {
                // Npc 찾음.
                _find_result = true;

                // 애니메이션 수행
                unitRef.get().playAni(_aniName, _loop);

                // A looping animation turns the NPC's special idle animation off, and a one-shot
                // animation turns it back on.
                if (_loop == true)
                {
                    unitRef.get().DisableSpciealIdleAni();
                }
                else
                {
                    unitRef.get().EnableSpciealIdleAni();
                }
            }
            else
            {
                List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
                for (int i = 0; i < monsters.Count; i++)
                {
                    // Every valid monster with the tag plays the animation, corpses included, and
                    // the special idle setting is not touched for monsters.
                    MonsterRef monster_ref = monsters[i];

                    if (Ref.check(monster_ref) == false)
                    {
                        continue;
                    }

                    if (monster_ref.get().getMonsterTag() == _unitTag)
                    {
                        // 몬스터 찾음.
                        _find_result = true;

                        // 애니메이션 수행
                        monster_ref.get().playAni(_aniName, _loop);
                    }
                }
            }

            // Either branch can set the flag, so the error appears only when no NPC and no monster
            // matched.
            if (_find_result == false)
            {
                Logger.error("이벤트시스템, 애니메이션할 유닛을 찾는데 실패했다, _unitTag:{0}", _unitTag);
            }
        }
    }

}
