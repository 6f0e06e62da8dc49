/*
 * Marks a field boss spawn spot, holding its monster ID, radius, index and visual object as
 * serialized values with public accessors. Register adds it to the AreaManager table and logs an
 * error naming the GameObject when no monster ID was set.
 */
using UnityEngine;

namespace PO
{
    public sealed class Area_FieldBossSpawn : Area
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
            get { return fieldBossID; }
            set { fieldBossID = value; }
        }

        [SerializeField]
        private float radius = 0.5f;
        public string MonsterIdString = string.Empty;

        [SerializeField]
        private PParam3.PParamData_One._ID_Monster fieldBossID = 0;
        [SerializeField]
        private int index;


        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);

            // Zero is the unset default; the area is still registered, and only the log flags it.
            if (fieldBossID == 0)
            {
                Logger.error("몬스터ID 가 설정되지 않은 Area_RaidBossSpawn이 있다!! {0}", gameObject.name);
            }
        }
    }
}
