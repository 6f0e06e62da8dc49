/*
 * Spawns and respawns monsters locally inside configured spawn areas, and advances kill quests
 * when those monsters die. startMonsterSpawnProcess turns every Area_ServerMonsterSpawn area into
 * a group of spawn slots. update, called with elapsed time, then lets _monsterSpawnUpdate count
 * down and respawn empty slots and track live ones. addedCorpse frees the slot of a dead monster
 * with the group's respawn interval and, when quests are enabled, passes the kill to QuestUpdate.
 * Nothing spawns until startMonsterSpawnProcess has enabled processing.
 */
using PO.Logic;
using PParam3;
using Shared;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Network
{
  using QuestState = Shared.QuestState;
  public class FakeServer : Singleton<FakeServer>
  {
    /// <summary>
    /// One slot in a group: either waiting to respawn (NeedRespawn true, RespawnTimer counting
    /// down) or holding a live monster known by MonsterHandle and MonsterUnit.
    /// </summary>
    private class MonsterSpawnData
    {
      public int MonsterHandle { get; set; }

      public MonsterRef MonsterUnit { get; set; }
          
      public PParamData_One._ID_Monster MonsterID { get; set; }

      public bool NeedRespawn { get; set; }

      public float RespawnTimer { get; set; }

      /// <summary>
      /// Position and Direction mirror the live monster on each update; while the slot waits they
      /// keep the last known values.
      /// </summary>
      public Vector3 Position { get; set; }

      public Vector3 Direction { get; set; }
    }

    /// <summary>
    /// Settings copied from one spawn area plus one slot per allowed monster, so MaxCount slots cap
    /// this group at MaxCount live monsters.
    /// </summary>
    private class MonsterGroupData
    {
      public Vector3 Center { get; set; }

      public float Radius { get; set; }

      public int MaxCount { get; set; }

      public int RespawnIntervalSec { get; set; }

      public List<MonsterSpawnData> SpawnData = new List<MonsterSpawnData>();

      public List<PParamData_One._ID_Monster> MonsterList;
    }
  
    /// <summary>
    /// Gates update; stopMonsterSpawnProcess only clears this flag and keeps every slot, so dead
    /// monsters are not respawned while it is off.
    /// </summary>
    private bool _enabled_monster_processing = false;

    private List<MonsterGroupData> _monster_group_list = new List<MonsterGroupData>();

    public FakeServer()
    {
      
    }

    public void start()
    {
    }

    public void update(float elapsed_time)
    {
      if(_enabled_monster_processing)
      {
        _monsterSpawnUpdate(elapsed_time);
      }
    }

    /// <summary>
    /// Drops all groups and slots but leaves _enabled_monster_processing unchanged, so update keeps
    /// running over an empty list.
    /// </summary>
    public void reset()
    {
      _monster_group_list.Clear();
    }

    public void startMonsterSpawnProcess()
    {
      _enabled_monster_processing = true;

      // Each call appends groups for the current areas without clearing earlier ones; reset is
      // what empties the list.
      List<Area_ServerMonsterSpawn> areaList = AreaManager.Instance.getAreas<Area_ServerMonsterSpawn>();
      for(int i=0; i<areaList.Count; ++i)
      {
        MonsterGroupData groupData = new MonsterGroupData();
        groupData.Center = areaList[i].getPosition();
        groupData.Radius = areaList[i].getRadius();
        groupData.MaxCount = areaList[i].getMaxCount();
        groupData.RespawnIntervalSec = areaList[i].getRespawnInterval();
        groupData.MonsterList = areaList[i].getMonsterList();
                
        for (int c = 0; c < groupData.MaxCount; ++c)
        {
          MonsterSpawnData spawnData = new MonsterSpawnData();
          spawnData.MonsterID = groupData.MonsterList.Random();
          // Every slot starts due with timer 0, so the first update tries to spawn all of them;
          // the zero position and the area direction are overwritten on spawn.
          spawnData.NeedRespawn = true;
          spawnData.RespawnTimer = 0;
          spawnData.Position = Vector3.zero;
          spawnData.Direction = areaList[i].getDirection();
          groupData.SpawnData.Add(spawnData);
        }

        _monster_group_list.Add(groupData);
      }
    }
        
    public void stopMonsterSpawnProcess()
    {
      _enabled_monster_processing = false;
    }

    public void addedCorpse(MonsterRef monster)
    {
      for(int i=0; i<_monster_group_list.Count; ++i)
      {
        MonsterGroupData groupData = _monster_group_list[i];
        for(int j=0; j<groupData.SpawnData.Count; ++j)
        {
          MonsterSpawnData spawnData = groupData.SpawnData[j];
          // Only live slots are matched, so a freed slot whose handle is 0 is never matched again.
          if(spawnData.NeedRespawn == false && spawnData.MonsterHandle == monster.get().getHandle())
          {
            spawnData.NeedRespawn = true;
            // The delay counts down by the elapsed_time given to update; for example, interval 30
            // with 0.5 per call needs 60 updates.
            spawnData.RespawnTimer = groupData.RespawnIntervalSec;
            spawnData.MonsterHandle = 0;
            spawnData.MonsterUnit = null;
          }
        }
      }
      if(Main.EnableQuest)
	  {
	      QuestUpdate(monster.get().PParamID);
	  }
    }

    public void QuestUpdate( int targetPParamId)
    {
	    if(Account.Instance.QuestContainer.GetQuestList().Count == 0)
	      return;

	    // Keeps only quests whose target is this monster's PParam id on the current map.
	    var q = Account.Instance.QuestContainer.GetQuestList().FindAll(v => v.GetTargetMapID() == World.Instance.CurrentMapResourceID && v.GetTargetPParamID() ==  targetPParamId);
	    for(int i=0; i< q.Count; ++i)
	    {
        var val = q[i];
		    if (val.GetState() == PO.QuestState.Progress)
		    {
		      var heroQuestDataList = new List<HeroQuestData>();
		      var pairs = new List<IntPair>();
		      // Adds one kill and clamps at the target: 4 of 5 becomes 5 and is sent as Achieve,
		      // while 2 of 5 becomes 3 and stays Progress.
		      var curValue = val.CurrentTargetValue();
					var targetValue = val.GetTargetValue();
		      curValue += 1;
		      if (curValue >= targetValue)
		      {
		        curValue = targetValue;
		        heroQuestDataList.Add(new HeroQuestData(){ProgressCount = curValue,State = Shared.QuestState.Achieve,QuestPParamID =val.GetQuestPParamID(), QuestCategory = val.CurrentQuestData().QuestCategory});
		      }
		      else
		      {
		        heroQuestDataList.Add(new HeroQuestData(){ProgressCount = curValue,State = Shared.QuestState.Progress,QuestPParamID =val.GetQuestPParamID(), QuestCategory = val.CurrentQuestData().QuestCategory});
		      }
		      // Each matching quest is sent in its own call, as a one-item list with an empty pair
		      // list.
		      Logic.Quest.Received_QuestList(heroQuestDataList,pairs);
		    }
	    }
    
	    }	  

    private void _monsterSpawnUpdate(float elapsed_time)
    {
      for(int i=0; i<_monster_group_list.Count; ++i)
      {
        MonsterGroupData groupData = _monster_group_list[i];
        for(int j=0; j<groupData.SpawnData.Count; ++j)
        {
          MonsterSpawnData spawnData = groupData.SpawnData[j];
          if(spawnData.NeedRespawn)
          {
            spawnData.RespawnTimer -= elapsed_time;
            if(spawnData.RespawnTimer <= 0.0f)
            {
              // A new monster id is drawn on every respawn, so a slot can change species.
              spawnData.MonsterID = groupData.MonsterList.Random();

              Vector3 position = Vector3.zero;
              // If no navigable point is found, the slot stays due with a non-positive timer and
              // tries again on the next update.
              if(Utility.randomPosOnNavi(groupData.Center, groupData.Radius, ref position))
              {
                spawnData.Position = position;
                spawnData.Direction = Quaternion.Euler(0, Random.Range(0f, 360f), 0) * Vector3.forward;
                
                spawnData.MonsterUnit =  WorldSync.spawnedMonster(new Shared.MonsterSpawnData() {
                  PParamID = (int)spawnData.MonsterID,
                  UnitIdx = UnitCreator.GET_INSTANT_HANDLE,
                  Position = spawnData.Position,
                  Direction = spawnData.Direction,
                  FactionGroupType = 10
                }, true);

                WorldSync.PlayRespawnFX(spawnData.MonsterUnit);

                // The handle is stored so that addedCorpse can find this slot when the monster
                // dies.
                spawnData.MonsterHandle = spawnData.MonsterUnit.get().getHandle();
                spawnData.NeedRespawn = false;
              }
            }
          }
          else
          {
            // Copies the live unit's pose only while its reference still checks valid.
            if(Ref.check(spawnData.MonsterUnit))
            {
              spawnData.Position = spawnData.MonsterUnit.get().getPosition();
              spawnData.Direction = spawnData.MonsterUnit.get().getDirection();
            }
          }
        }
      }

    }
  }
}
