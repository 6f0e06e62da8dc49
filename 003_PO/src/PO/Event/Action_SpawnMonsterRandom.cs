/*
 * Spawns monsters for a tag whose Register entry is a random monster registration. Setup resolves
 * the team index and registers team and group entries in the same way as the plain spawn action.
 * At execution it checks again that the entry is a MonsterRegisterInfo_Random with a nonzero
 * MonsterID and reads the spawn count from that entry. It then always spawns locally through
 * MonsterManager, with no server delivery path. Point areas stack all monsters on one
 * navmesh-snapped spot, and monster spawn areas pick a random point within their radius for each
 * monster.
 */
using System;
using UnityEngine;

namespace PO.Event
{
    public sealed class Action_SpawnMonsterRandom : Action
    {
        private string _areaName = string.Empty;
        private string _monsterTag = string.Empty;
        private int _teamIndex = 0;
        
        protected override void _SetupParameter()
        {
            Helper.ConvertToAreaName(_GetParameter(ParamIdx._1), ref _areaName);
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._2), ref _monsterTag);
            // The tag must be read first, because auto team numbering counts the existing teams
            // with this tag.
            _ConvertToTeamIndex(_GetParameter(ParamIdx._3), ref _teamIndex);

            _CreateTeamSpawnInfo();
            _CreateGroupInfo();
        }

        private void _ConvertToTeamIndex(string parameter, ref int teamIndex)
        {
            // Example: if one team is already registered for this tag, auto gives team 2, and this
            // action's own registration makes the next auto result 3.
            if (parameter.ToLower() == "auto")
            {
                // 수동이 아니고 auto라면, 팀별로 까서 구한다(자동)
                var matchedTeamList = Singleton<Register>.Instance.getMonsterSpawnTeamList().FindAll(v => v.Tag == _monsterTag);
                teamIndex = matchedTeamList.Count + 1;
            }
            else
            {
                // 그대로 숫자로 캐스팅
                Helper.ConvertTo<int>(parameter, ref teamIndex);
            }
        }

        private void _CreateTeamSpawnInfo()
        {
            var monsterInfo = Singleton<Register>.Instance.getMonsterList().Find(v => v.Tag == _monsterTag);

            MonsterTeamSpawnInfo teamInfo = new MonsterTeamSpawnInfo();
            teamInfo.Tag = _monsterTag;
            teamInfo.TeamIndex = _teamIndex;
            // The spawn count is not kept in a field; _Execute reads it from the Register entry
            // again.
            teamInfo.SpawnCount = monsterInfo.SpawnCount;

            Singleton<Register>.Instance.AddMonsterSpawnTeam(teamInfo);
        }

        private void _CreateGroupInfo()
        {
            MonsterRegisterInfo monsterInfo = Singleton<Register>.Instance.getMonsterList().Find(v => v.Tag == _monsterTag);
            var area = Singleton<AreaManager>.Instance.getArea(_areaName);
            if (area is Area_MonsterSpawn)
            {
                Area_MonsterSpawn spawnArea = (Area_MonsterSpawn)area;
                MonsterGroupInfo groupInfo = new MonsterGroupInfo();
                groupInfo.Tag = monsterInfo.Tag;
                groupInfo.GroupID = spawnArea.GetGroupID();
                groupInfo.SpawnCount = monsterInfo.SpawnCount;

                Singleton<Register>.Instance.AddMonsterGroup(groupInfo);
            }
        }

        public override void PostCreated()
        {

        }

        protected override void _Execute(Message message)
        {
            var spawnArea = Singleton<AreaManager>.Instance.getArea(_areaName);
            if (spawnArea == null)
            {
                return;
            }
            // The Register entry is looked up again at execution, so a change to the entry after
            // setup is picked up here.
            var monsterInfo = Singleton<Register>.Instance.getMonsterList().Find(v => v.Tag == _monsterTag);
            MonsterRegisterInfo_Random randomMonsterInfo = monsterInfo as MonsterRegisterInfo_Random;
            if (randomMonsterInfo == null)
            {
                Logger.error("{0} 이 태그로 찾은 등록정보가 MonsterRegisterInfo_Random 이 아니다.", _monsterTag);
                return;
            }

            // An entry with MonsterID 0 is rejected with a log, and nothing spawns.
            if (randomMonsterInfo.MonsterID == 0)
            {
                Logger.error("{0} 이 태그로 찾은 등록정보에 몬스터 아이디가 0 !!!", _monsterTag);
                return;
            }
            // monsterTag equals _monsterTag here, because the entry was found by that tag.
            var monsterTag = monsterInfo.Tag;
            var spawnCount = randomMonsterInfo.SpawnCount;
            
            var position = spawnArea.getPosition();
            var direction = spawnArea.getDirection();

            if (spawnArea is Area_Point)
            {
                var pos = Vector3.zero;
                // Snaps to the navmesh within a radius of 1, keeping the area's x and z and taking
                // only the height from the hit.
                if (Utility.closestPointOnNavi(position, 1.0f, ref pos))
                {
                    pos = new Vector3(position.x, pos.y, position.z);
                    for (int i = 0; i < spawnCount; ++i)
                    {
                        Logic.WorldSync.PlayRespawnFX(Singleton<MonsterManager>.Instance.spawn(monsterTag, _teamIndex, pos, direction));
                    }
                }
                else
                {
                    Logger.error("Area_Point 네비위에 몬스터 생성실패, group:{0}, _monster_tag : {1}", 0, monsterTag);
                }
            }
            else if (spawnArea is Area_MonsterSpawn)
            {
                // A failed random navmesh pick logs an error and skips only that monster.
                for (int i = 0; i < spawnCount; ++i)
                {
                    var monsterSpawnArea = (Area_MonsterSpawn)spawnArea;
                    var spawnRadius = monsterSpawnArea.getRadius();
                    var groupIndex = monsterSpawnArea.GetGroupID();
                    var pos = Vector3.zero;
                    if (Utility.randomPosOnNavi(position, spawnRadius, ref pos))
                    {
                        if (spawnArea.IsRandomDirection())
                        {
                            // The direction is rolled again for each monster when the area asks
                            // for a random direction.
                            direction = (Quaternion.Euler(0, UnityEngine.Random.Range((float)0, (float)360), 0)) * Vector3.forward;
                        }
                        Logic.WorldSync.PlayRespawnFX(Singleton<MonsterManager>.Instance.spawn(monsterTag, _teamIndex, pos, direction, groupIndex));
                    }
                    else
                    {
                        Logger.error("Area_MonsterSpawn 네비위에 몬스터 생성실패, group:{0}, _monster_tag : {1}", 0, monsterTag);
                    }
                }
            }
        }

        public string GetAreaName()
        {
            return _areaName;
        }
    }
}
