/*
 * Marks a raid boss spawn spot with a monster ID, radius, index, visual object and standby time.
 * Register adds it to AreaManager and logs an error when the monster ID is still zero.
 */
using UnityEngine;

namespace PO
{
    public sealed class Area_RaidBossSpawn : Area
    {
        public GameObject Visual
        {
            get { return visual; }
            set { visual = value; }
        }

        public float Radius
        {
            get { return radius; }
            set { radius = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public PParam3.PParamData_One._ID_Monster MonsterID
        {
            get { return raidBossID; }
            set { raidBossID = value; }
        }

        [SerializeField]
        private float radius = 0.5f;
        public string MonsterIdString = string.Empty;

        [SerializeField]
        private PParam3.PParamData_One._ID_Monster raidBossID = 0;
        [SerializeField]
        private int index;
        [SerializeField]
        public float StandbyTime;

        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);

            // Registration happens first, so the area is in the table even when this error fires.
            if (raidBossID == 0)
            {
                Logger.error("몬스터ID 가 설정되지 않은 Area_RaidBossSpawn이 있다!! {0}", gameObject.name);
            }
        }
    }
}
