/*
 * Configures a representative monster for a world map: its map ID, monster ID, a monster index and
 * a boss-on-time-event flag. Register hands it to AreaManager, which ignores this type, so the
 * call stores nothing and only the monster ID check has an effect.
 */
using UnityEngine;

namespace PO
{
    public sealed class Area_RepresentationMonster : Area
    {
        public int index_monster = 0;

        [SerializeField]
        private PParam3.PParamData_One._ID_Map _worldMapID = PParam3.PParamData_One._ID_Map.WM_Grass_01;
        [SerializeField]
        private PParam3.PParamData_One._ID_Monster _monsterID = 0;
        [SerializeField]
        public bool IsBossOnTimeEvent = false;

        public string WorldMapIdString = string.Empty;
        public string MonsterIdString = string.Empty;

        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);

            if (_monsterID == 0)
            {
                Logger.error("대표몬스터 기믹({0})에 몬스터를 설정하지 않았다.", gameObject.name);
            }
        }

        /// <summary>
        /// Only zeroes the public index; this class never increments it.
        /// </summary>
        public void ResetMonsterIdx()
        {
            index_monster = 0;
        }


        public GameObject Visual
        {
            get { return visual; }
            set { visual = value; }
        }

        public PParam3.PParamData_One._ID_Map WorldMapID
        {
            get { return _worldMapID; }
            set { _worldMapID = value; }
        }

        public PParam3.PParamData_One._ID_Monster MonsterID
        {
            get { return _monsterID; }
            set { _monsterID = value; }
        }
    }
}
