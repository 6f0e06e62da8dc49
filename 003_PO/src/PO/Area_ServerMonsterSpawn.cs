/*
 * Holds the spawn settings for one server-side monster region. These are the candidate monster IDs
 * and their string forms, population cap, respawn interval in seconds, spread radius, random
 * placement, a filter flag, a tag ID and a spawn type. Several settings have both a property and a
 * get method, and both read the same field. Register adds the area to AreaManager, then logs
 * without rejecting the area when the ID list is empty or any string entry is null or empty.
 */
using System.Collections.Generic;
using UnityEngine;

// Area_ServerMonsterSpawn 영역은 클라이언트에서 생성될 필요가 없는 몬스터의 영역
// 숲, 유적 등의 맵에 어떤 몬스터(MonsterIdList)가 몇마리(maxCount) 몇초에 한번씩 (respawnIntervalSec)
//  어느 정도의 범위(radius) 안에서 스폰되서 돌아다녀야 할지 등의 정보를 갖는다.
namespace PO
{
    public sealed class Area_ServerMonsterSpawn : Area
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

        public bool Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so edits through it change this area's
        /// settings; the setter replaces the list outright.
        /// </summary>
        public List<PParam3.PParamData_One._ID_Monster> MonsterEnumList
        {
            get { return monsterList; }
            set { monsterList = value; }
        }

        /// <summary>
        /// Register checks this list for blank entries, but nothing here compares its length or
        /// content with the enum list.
        /// </summary>
        public List<string> MonsterEnumStringList
        {
            get { return monsterEnumStringList; }
            set { monsterEnumStringList = value; }
        }

        public int MaxCount
        {
            get { return maxCount; }
            set { maxCount = value; }
        }

        public int RespawnInterval
        {
            get { return respawnIntervalSec; }
            set { respawnIntervalSec = value; }
        }

        public bool RandomSpawn
        {
            get { return randomSpawn; }
            set { randomSpawn = value; }
        }

        public int TagID
        {
            get { return tagID; }
            set { tagID = value; }
        }

        public Shared.SpawnType SpawnType
        {
            get { return spawnType; }
            set { spawnType = value; }
        }


        [SerializeField]
        private float radius = 0.5f;
        [SerializeField]
        private bool filter = true;
        [SerializeField]
        private List<PParam3.PParamData_One._ID_Monster> monsterList = new List<PParam3.PParamData_One._ID_Monster>();
        [SerializeField]
        private List<string> monsterEnumStringList = new List<string>();
        [SerializeField]
        private int maxCount = 1;                       // 최대수
        [SerializeField]
        private int respawnIntervalSec = 10;            // 몇초마다 한번씩 생성할건지
        [SerializeField]
        private bool randomSpawn = true;                // 리스폰영역에서 스폰을 랜덤하게 배치할지
        [SerializeField]
        private int tagID;
        [SerializeField]
        private Shared.SpawnType spawnType;


        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);

            // An empty list only produces a log; the area stays in the table.
            if (monsterList.Count == 0)
            {
                Logger.error("몬스터IDLsit가 0개인 Area_MonsterSpawn이 있다!! {0}", gameObject.name);
            }

            // One blank entry is enough to log: a list of "X" and "" logs, while an empty list
            // does not trigger this check.
            if (monsterEnumStringList.Exists(x => string.IsNullOrEmpty(x)))
            {
                Logger.error("몬스터ID 가 설정되지 않은 Area_MonsterSpawn이 있다!! {0}", gameObject.name);
            }
        }

        public float getRadius()
        {
            return radius;
        }
        public int getMaxCount()
        {
            return maxCount;
        }
        public List<PParam3.PParamData_One._ID_Monster> getMonsterList()
        {
            return monsterList;
        }

        public int getRespawnInterval()
        {
            return respawnIntervalSec;
        }

        public bool getRandomSpawn()
        {
            return randomSpawn;
        }


    }
}
