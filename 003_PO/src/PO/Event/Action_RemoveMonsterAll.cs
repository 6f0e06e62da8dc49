using System.Collections.Generic;

namespace PO.Event
{
    /// <summary>
    /// Removes every valid monster, corpses included, through the disappear path.
    /// </summary>
    public sealed class Action_RemoveMonsterAll : Action
    {
        protected override void _SetupParameter() { }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
            for (int i = 0; i < monsters.Count; ++i)
            {
                MonsterRef monster_ref = monsters[i];

                if (Ref.check(monster_ref))
                {
                    // NOTE: 사라지는 이펙트가 나오면 이펙트중 사망 처리가 되고 우주인 데드 이펙트가 사라지기를 기다린다. 볼품없는 플레이.
                    UnitManager.Instance.disappear(monster_ref.get().getHandle());
                }
            }
        }
    }
}
