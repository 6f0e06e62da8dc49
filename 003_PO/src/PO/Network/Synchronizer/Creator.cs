/*
 * Creator picks the synchronizer Object for a unit. The four boss types BossBase, BossAgro,
 * BossCrush and BossStun each get a RaidBoss, every other MonsterType gets a Monster, and
 * createReplay always builds a Replay for the owner.
 */
namespace PO.Network.Synchronizer
{
    public class Creator
    {
        public static Object create(PParam3.PParamData_One.MonsterType type, UnitRef owner)
        {
            Object obj = null;

            switch (type)
            {
            case PParam3.PParamData_One.MonsterType.BossBase: obj = new RaidBoss(owner); break;
            case PParam3.PParamData_One.MonsterType.BossAgro: obj = new RaidBoss(owner); break;
            case PParam3.PParamData_One.MonsterType.BossCrush: obj = new RaidBoss(owner); break;
            case PParam3.PParamData_One.MonsterType.BossStun: obj = new RaidBoss(owner); break;
            default: obj = new Monster(owner); break;
            }

            return obj;
        }

        public static Object createReplay(UnitRef owner)
        {
            return new Replay(owner);
        }
    }
}
