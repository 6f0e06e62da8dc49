/*
 * Marks a guild raid boss spawn spot with its monster ID, stage step, index and visual object.
 * Register adds it to AreaManager and logs an error naming the GameObject when the monster ID is
 * unset.
 */
using UnityEngine;

namespace PO
{
    public sealed class Area_GuildRaidBossSpawn : Area
    {
        public GameObject Visual
        {
            get { return visual; }
            set { visual = value; }
        }

        public int StageStep
        {
            get { return _stageStep; }
            set { _stageStep = value; }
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

        public string MonsterIdString = string.Empty;

        [SerializeField]
        private PParam3.PParamData_One._ID_Monster raidBossID = 0;
        [SerializeField]
        private int _stageStep = 0;
        [SerializeField]
        private int index;


        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);

            // The area is added before this check, so one with ID zero can still be found by name;
            // the error only reports it.
            if (raidBossID == 0)
            {
                Logger.error("몬스터ID 가 설정되지 않은 Area_GuildRaidBossSpawn이 있다!! {0}", gameObject.name);
            }
        }
    }
}
