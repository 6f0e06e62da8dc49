/*
 * Points the camera at the nearest living monster among those matching a list of unit tags. Each
 * tag is first mapped to a monster ID through the registered monster list. Every valid monster
 * with one of those IDs is then gathered from the unit manager. The one with the smallest squared
 * distance to the main hero becomes the camera's view object.
 */
using static PParam3.PParamData_One;
using System.Collections.Generic;
using System.Linq;

namespace PO.Event
{
    class Action_ChangeCameraFixedTarget : Action
    {
        private List<string> _targetUnitTagList = new List<string>();

        protected override void _SetupParameter()
        {
            Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _targetUnitTagList);
        }

        public override void PostCreated()
        {
        }

        protected override void _Execute(Message message)
        {
            List<_ID_Monster> monsterIdList = new List<_ID_Monster>();
            List<MonsterRef> monsterRef = new List<MonsterRef>();

            for (int i = 0; i < _targetUnitTagList.Count; ++i)
            {
                MonsterRegisterInfo unitTag = Singleton<Register>.Instance.getMonsterList().Find(
                    v => v.Tag == _targetUnitTagList[i]);

                // Several tags can map to the same monster ID; keeping each ID once stops the same
                // monsters from being collected twice.
                if (!monsterIdList.Contains(unitTag.MonsterID))
                {
                    monsterIdList.Add(unitTag.MonsterID);
                }
            }

            for (int i = 0; i < monsterIdList.Count; ++i)
            {
                // Matching here is by monster ID, not by tag, so every live instance of that
                // monster type qualifies, including ones registered under other tags.
                List<PO.MonsterRef> monsters = Singleton<PO.UnitManager>.Instance.getAllMonsters().FindAll(
                    v => Ref.check(v) && v.get().getMonsterData().ID == (int)monsterIdList[i]);

                monsterRef.AddRange(monsters);
            }

            // Starts at int.MaxValue so the first living monster closer than that becomes the
            // candidate. Comparing squared distances avoids a square root and keeps the same
            // order, for example 9 < 16 just as 3 < 4.
            float dist_sq_to_nearest_monster = int.MaxValue;
            UnitRef nearest_monster_ref = null;
            PO.UnitRef hero = World.Instance.getMainHero().asUnit();

            for (int i = 0; i < monsterRef.Count; ++i)
            {
                if (Ref.check(monsterRef[i]))
                {
                    if (monsterRef[i].get().isCorpse())
                        continue;

                    var dist_sq = (hero.get().getPosition() - monsterRef[i].get().getPosition()).sqrMagnitude;
                    if (dist_sq < dist_sq_to_nearest_monster)
                    {
                        dist_sq_to_nearest_monster = dist_sq;
                        nearest_monster_ref = monsterRef[i].asUnit();
                    }
                }
            }

            if (!Ref.check(nearest_monster_ref))
                return;

            SingletonMB<CameraAnchor>.Instance.setViewObject(nearest_monster_ref, 0f, true);
        }

        public List<string> GetTargetUnitTagList()
        {
            return _targetUnitTagList;
        }
    }
}
