/*
 * Spawns a registered group of monsters at a named area. Setup resolves the team index and then
 * registers a team spawn entry with the Register, plus a group entry for monster spawn areas,
 * before any spawn happens. On execution it spawns the monsters itself when playing without a
 * server or when any random monster registration exists; otherwise, in a single dungeon, it hands
 * each spawn to MonsterManager for delivery. Point areas stack every monster on one
 * navmesh-snapped spot, while monster spawn areas pick a random navmesh point within the area's
 * radius for each monster.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Event
{
    public sealed class Action_SpawnMonster : Action
    {
        private string _areaName = string.Empty;
        private string _monsterTag = string.Empty;
        private int _spawnCount = 0;   // 0일때에는 _monsterTag 정보로 생성
        private int _teamIndex = 0;

        /// <summary>
        /// Order matters here: _monsterTag must be set before the team index and the Register
        /// entries, because all three look things up by tag.
        /// </summary>
        protected override void _SetupParameter()
        {
            Helper.ConvertToAreaName(_GetParameter(ParamIdx._1), ref _areaName);
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._2), ref _monsterTag);
            _ConvertToTeamIndex(_GetParameter(ParamIdx._3), ref _teamIndex);

            _CreateTeamSpawnInfo();
            _CreateGroupInfo();
        }

        private void _ConvertToTeamIndex(string parameter, ref int teamIndex)
        {
            // Auto numbering counts the teams already registered under this tag and adds one; with
            // two earlier teams for the tag this gives team 3. _CreateTeamSpawnInfo then registers
            // this team, so the next auto action for the same tag gets team 4. The comparison
            // ignores case.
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
            MonsterRegisterInfo monsterInfo = Singleton<Register>.Instance.getMonsterList().Find(v => v.Tag == _monsterTag);

            // The spawn count is taken from the Register entry for the tag, so that entry must
            // exist at setup time.
            _spawnCount = monsterInfo.SpawnCount;

            MonsterTeamSpawnInfo teamInfo = new MonsterTeamSpawnInfo();
            teamInfo.Tag = _monsterTag;
            teamInfo.TeamIndex = _teamIndex;
            teamInfo.SpawnCount = _spawnCount;

            Singleton<Register>.Instance.AddMonsterSpawnTeam(teamInfo);
        }

        private void _CreateGroupInfo()
        {
            MonsterRegisterInfo monsterInfo = Singleton<Register>.Instance.getMonsterList().Find(v => v.Tag == _monsterTag);
            var area = Singleton<AreaManager>.Instance.getArea(_areaName);
            // Group entries are added only for Area_MonsterSpawn areas; other area types add none.
            if (area is Area_MonsterSpawn)
            {
                Area_MonsterSpawn spawnArea =  (Area_MonsterSpawn)area;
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
            // An unknown area name spawns nothing.
            if (spawnArea == null)
            {
                return;
            }

            // Spawning happens locally when playing without a server or when the Register holds
            // any random monster registration; otherwise it goes through the single-dungeon
            // delivery path.
            bool bCreate = Main.PlayWithoutServer || _Exist_MonsterRegisterInfo_Random();

            var position = spawnArea.getPosition();
            var direction = spawnArea.getDirection();

            if (spawnArea is Area_Point)
            {
                var pos = Vector3.zero;
                // Snaps the point to the navmesh within a radius of 1, keeping the area's x and z
                // and taking only the height from the navmesh hit.
                if (Utility.closestPointOnNavi(position, 1.0f, ref pos))
                {
                    pos = new Vector3(position.x, pos.y, position.z);
                    // Every one of the _spawnCount monsters uses the same position and direction.
                    for (int i = 0; i < _spawnCount; ++i)
                    {
                        if (bCreate)
                        {
                            // 데미지 게이지 몬스터 생성 -1
                            Logic.WorldSync.PlayRespawnFX(Singleton<MonsterManager>.Instance.spawn(_monsterTag, _teamIndex, pos, direction));
                        }
                        else
                        {
                            // Outside a Dungeon_Single game mode this branch spawns nothing. Point
                            // areas pass -1 as the group.
                            if (SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.getGameMode().Type == GameMode.Type.Dungeon_Single)
                                Singleton<MonsterManager>.Instance.DeliverMonsterSpawnListInSingleDungeon(_monsterTag, _teamIndex, -1, pos, direction, _ownerCondition, this);
                        }
                    }
                }
                else
                {
                    Logger.error("네비위에 몬스터 생성실패, _monster_tag : {0}", _monsterTag);
                }
            }
            else if (spawnArea is Area_MonsterSpawn)
            {
                // Each monster gets its own random position. A failed navmesh pick logs an error
                // and skips that monster, so fewer than _spawnCount monsters may appear.
                for (int i = 0; i < _spawnCount; ++i)
                {
                    var monsterSpawnArea = (Area_MonsterSpawn)spawnArea;
                    var spawnRadius = monsterSpawnArea.getRadius();
                    var groupIndex = monsterSpawnArea.GetGroupID();

                    var pos = Vector3.zero;
                    if (Utility.randomPosOnNavi(position, spawnRadius, ref pos))
                    {
                        if (spawnArea.IsRandomDirection())
                        {
                            // A random yaw in the range 0 to 360 degrees, applied to forward,
                            // gives a flat direction; it is rolled again for each monster.
                            direction = (Quaternion.Euler(0, UnityEngine.Random.Range((float)0, (float)360), 0)) * Vector3.forward;
                        }

                        if (bCreate)
                        {
                            // 데미지 게이지 몬스터 생성 groupIndex + 1
                            Logic.WorldSync.PlayRespawnFX(Singleton<MonsterManager>.Instance.spawn(_monsterTag, _teamIndex, pos, direction, groupIndex));
                        }
                        else
                        {
                            if (SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.getGameMode().Type == GameMode.Type.Dungeon_Single)
                                Singleton<MonsterManager>.Instance.DeliverMonsterSpawnListInSingleDungeon(_monsterTag, _teamIndex, groupIndex, pos, direction, _ownerCondition, this);
                        }
                    }
                    else
                    {
                        Logger.error("네비위에 몬스터 생성실패, _monster_tag : {0}", _monsterTag);
                    }
                }
            }
        }

        public string GetMonsterTag()
        {
            return _monsterTag;
        }

        public string GetAreaName()
        {
            return _areaName;
        }

        /// <summary>
        /// Returns true when the Register's monster list holds at least one
        /// MonsterRegisterInfo_Random entry; an empty list returns false.
        /// </summary>
        private bool _Exist_MonsterRegisterInfo_Random()
        {
            List<MonsterRegisterInfo> infos =  Singleton<Register>.Instance.getMonsterList();

            for (int i = 0; i < infos.Count; ++i )
            {
                if ( infos[i] is MonsterRegisterInfo_Random )
                {
                    return true;
                }
            }

            return false;
        }
    }
}
