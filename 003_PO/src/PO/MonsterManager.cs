/*
 * Runs the monster lifecycle: registering monster kinds by tag, spawning monsters, handling their
 * deaths and removing their corpses later. spawn builds each monster in a fixed order: unit, world
 * registration, transform, move agent, synchronizer, AI, name label, game-mode notice. Dead or
 * expiring monsters wait in a disappear list; update and lateUpdate tick them, count down their
 * timers, remove them, and drain a queue of summon requests through _Spawn. Single-dungeon spawn
 * requests are sent to the server while a post record is kept under the same deliver ID, so the
 * reply can be matched or the list resent after a reconnect. A model pool, filled from queued
 * appear entries in PreparePool, supplies cloned monster models.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using Shared;
using PO.Network;
using PO.Network.Synchronizer;
using PO.Logic;
using PO.Event;
using PO.Skill;
using static PO.Skill.Object;
using PParam3;
using static PParam3.PParamData_One;

using PO.AI;
using PO.UI;
using PO.GameMode;
using Factory = PO.AI.Factory;

namespace PO
{
	public class MonsterManager : Singleton<MonsterManager>
	{
		public MonsterManager() :
			base()
		{
		}


		/// <summary>
		/// A monster waiting for removal. Timer counts down only while IsDisappear is true, so a
		/// KEEP_DEAD corpse with IsDisappear false stays and keeps receiving updates.
		/// </summary>
		private class DisappearInfo
		{
		    public Monster TargetMonster { get; set; }
            public float Timer { get; set; }
            public bool IsDisappear { get; set; }
		}

        /// <summary>
        /// A death record written by _AddDeadMonster and looked up by Idx, the dead unit's index.
        /// Height is the center's y minus the position's y, and DeadTime drives the 30 second
        /// expiry in RemoveOldDeadMonsterInfo.
        /// </summary>
        public class DeadMonsterInfo
        {
            public int Idx { get; set; }
            public _ID_Monster PParamId { get; set; }
            public float Height { get; set; }
            public Vector3 CenterPosition { get; set; }
            public string Tag { get; set; }
            public bool DropDelay { get; set; }
            public DateTime DeadTime { get; set; }
        }

        /// <summary>
        /// One entry per base model, queued by ArrangeAppearMonster and consumed by PreparePool,
        /// which allocates count objects of the model from path.
        /// </summary>
        public class AppearInfo
        {
            public int count { get; set; }
            public string modelName { get; set; }
            public string path { get; set; }
        }

	    /// <summary>
	    /// A queued summon request; _Spawn creates Count monsters from it, all with the same
	    /// position, direction and tag.
	    /// </summary>
	    public class SummonSpawnInfo
	    {
	        public PParamData_One._ID_Monster ID { get; set; }
	        public string Tag { get; set; }
	        public Vector3 spawnPos { get; set; }
            public Vector3 spawnDir { get; set; }
	        public int Count { get; set; }
	    }

	    /// <summary>
	    /// Client-side data kept while a spawn list is sent to the server. DeliverID equals the
	    /// ExtDataIndexInDungeon of the sent entry, so PullSpawnPostInfoInDungeon can match the
	    /// reply to it.
	    /// </summary>
	    public class DungeonSpawnPostInfo
	    {
            public string Tag;
            public int TeamIndex;
            public int GroupId;
            public int DeliverID;
            public UnityEngine.Vector3 SpawnPos;
            public UnityEngine.Vector3 SpawnDir;
            public Condition OwnerCondition;
            public PO.Event.Action SpawnAction;
	    }
        
        /// <summary>
        /// Parent object that every monster's move agent is created under.
        /// </summary>
        private GameObject _moveagent_root;
        /// <summary>
        /// Parent of the pool root made in PreparePool.
        /// </summary>
        private GameObject _character_root;

        /// <summary>
        /// Registered monster kinds keyed by tag, filled by prepare; a duplicate tag makes
        /// Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, MonsterRegisterInfo> _monster_list = new Dictionary<string, MonsterRegisterInfo>();
        /// <summary>
        /// Monsters pending removal; update and lateUpdate tick only the monsters in this list.
        /// </summary>
        private List<DisappearInfo> _disappear_info_list = new List<DisappearInfo>();

        private GameObject _poolObjRoot;
        /// <summary>
        /// Model pool keyed by lower-case model name, with _GeneratePoolObj as its factory.
        /// </summary>
        private GameObjectPool<string, string, GameObject> _monsterObjPool;

        private List<AppearInfo> _appearInfoList = new List<AppearInfo>();
        private List<DeadMonsterInfo> _deadMonInfoList = new List<DeadMonsterInfo>();
        private List<SummonSpawnInfo> _spawnMonsterInfoListInSingle = new List<SummonSpawnInfo>();
	    /// <summary>
	    /// Unit indices of monsters created by _Spawn, queried through IsSummonMonster.
	    /// </summary>
	    private List<int> _summonMonIdxList = new List<int>();

	    /// <summary>
	    /// Post records awaiting the server reply, unique by DeliverID.
	    /// </summary>
	    private List<DungeonSpawnPostInfo> _spawnPostInfoListInSingle = new List<DungeonSpawnPostInfo>();

        /// <summary>
        /// Iterates backward to match lateUpdate; null entries are skipped here and removed in
        /// lateUpdate.
        /// </summary>
        public void update(float elapsed_time)
        {
			for (int i = _disappear_info_list.Count - 1; i >= 0; --i)
			{
                DisappearInfo _info = _disappear_info_list[i];
                if (_info.TargetMonster == null)
				{
					continue;
				}
                _info.TargetMonster.update(elapsed_time);
			}
        }

        /// <summary>
        /// Iterates backward so that removing the current entry does not shift entries still to be
        /// visited. Example: Timer 2.0 with elapsed 0.5 per frame reaches 0 on the fourth frame.
        /// The monster then disappears, leaves the list, and gets no lateUpdate that frame.
        /// </summary>
        public void lateUpdate( float elapsed_time )
        {
			for( int i = _disappear_info_list.Count - 1; 0 <= i; --i )
			{
				DisappearInfo _info = _disappear_info_list[ i ];

				if( _info.TargetMonster == null )
				{
					_disappear_info_list.Remove( _info );
					continue;
				}

				// Entries with IsDisappear false, such as KEEP_DEAD corpses, never count down.
				// They leave the list only when their monster reference becomes null or through
				// DisappearAllReservedImmediately.
				if( _info.IsDisappear )
				{
					_info.Timer -= elapsed_time;
				}

                if (_info.Timer <= 0.0f && _info.IsDisappear)
                {
                    _info.TargetMonster.disappear(false);
                    _disappear_info_list.Remove( _info );
                }
                else
                {
                    _info.TargetMonster.lateUpdate(elapsed_time);
                }
            }

		    // Summon requests queued since the last frame are created here, after the disappear
		    // pass.
		    if (0 < _spawnMonsterInfoListInSingle.Count) // 수신된 스폰 정보 
		    {
                _Spawn(); // 소환
		    }
        }

        /// <summary>
        /// Adds to the existing dictionary without clearing it; clear() empties it between uses.
        /// </summary>
        public void prepare(List<MonsterRegisterInfo> monster_list, GameObject moveagent_root, GameObject character_root)
        {
            _moveagent_root = moveagent_root;
            _character_root = character_root;

            for (int i = 0; i < monster_list.Count; ++i )
            {
                _monster_list.Add(monster_list[i].Tag, monster_list[i]);
            }
        }

        /// <summary>
        /// Returns MonsterRef.Null if the unit cannot be created; otherwise the monster is fully
        /// configured, with AI set up and the game mode told it has appeared.
        /// </summary>
        public MonsterRef spawn( PParamData_One._ID_Monster monster_id, int unit_idx, Vector3 position, Vector3 direction, bool by_server, FactionGroupType faction, string monster_tag = null, int team_idx = 0, int groupID = -1 )
        {
			// A server spawn is projected onto the navmesh. The ray is cast downward from 1000
			// units above the given point, and the given point is kept if the ray hits nothing.
			Vector3 position_on_nav = position;
			if( by_server )
			{
				var hit_result = Utility.raycastToNavMesh( position + Vector3.up * 1000f, Vector3.down, float.MaxValue );
				if( hit_result != null )
				{
					position_on_nav = hit_result.position;
				}
			}


			MonsterRef new_born = UnitCreator.createMonsterWithoutAI( monster_id, unit_idx, faction );
			if( !new_born.check() )
			{
				return MonsterRef.Null;
			}

			// Registered with the world before any setup so that the later steps act on a unit the
			// world already holds.
			World.Instance.SetUnitContainer( new_born.asUnit() );

			new_born.get().setPosition( position_on_nav );
			new_born.get().setDirection( direction, true );
			new_born.get().setMonsterTag( monster_tag );
            new_born.get().setTeamIndex(team_idx);
            new_born.get().SetGroupID(groupID);
			new_born.get().setLayer( "Monster" );

			UnitBoneEffector unit_bone_effector = new_born.get().attachBoneEffector();
			// A nonzero NoHitBoneEffect turns off hit effects on the attached bone effector.
			if( unit_bone_effector != null && new_born.get().getMonsterData().NoHitBoneEffect != 0)
				unit_bone_effector.disableHitEffect();

            // The callback captures new_born, so a buff becoming active runs
            // ActiveSkill.TargetDebuff on this same monster.
            new_born.get().getBuffManager().SetBuffActiveCallback(() => { ActiveSkill.TargetDebuff(new_born.asUnit()); });

			// The agent gets the monster's radius and move speed. A nonzero Collision value makes
			// it a high-priority collider, and obstacle avoidance is always switched off.
			MoveAgent move_agent = MoveAgentCreator.create( new_born.get().getRadius(), _moveagent_root, new_born.asUnit(), "Default" );
			move_agent.setSpeed( new_born.get().getMoveSpeed() );

			if( new_born.get().getMonsterData().Collision != 0 )
			{
				move_agent.collidePriority( MoveAgent.CollidePriority.High );
			}
			else
			{
				move_agent.collidePriority( MoveAgent.CollidePriority.Low );
			}
			move_agent.obstacleAvoidType( UnityEngine.AI.ObstacleAvoidanceType.NoObstacleAvoidance );
			
			if( new_born.get().getMonsterData().AlwaysAnimate != 0 )
			{
				new_born.get().enableAlwaysAnimate();
			}

			new_born.get().setMoveAgent( move_agent );

			var monster_data = new_born.get().getMonsterData();

			// The synchronizer kind is chosen from the monster's Type value.
			PO.Network.Synchronizer.Object synchronizer = PO.Network.Synchronizer.Creator.create( (MonsterType)monster_data.Type, new_born.asUnit() );
			new_born.get().setSynchronizer( synchronizer );

			// Created after the move agent and synchronizer are set; by_server is handed to the AI
			// factory unchanged.
			var ai = Factory.create( new_born.get().getMonsterData().AIDataID, new_born.asUnit(), by_server );
			new_born.get().setAI( ai );

			_SetMonsterName( new_born, monster_data );

            if( World.Instance != null )
				World.Instance.getGameMode().unitAppear( new_born.asUnit() );

            // During a playing cutscene the new monster is also registered as a cutscene actor.
            if (World.Instance != null && World.Instance.CutsceneManager != null && World.Instance.CutsceneManager.IsPlayingCutScene())
                World.Instance.CutsceneManager.InitActor_InGameMonster(new_born);

            return new_born;
        }

        /// <summary>
        /// Client-side spawn of a registered tag, using an instant handle and faction FGT_MOB_1.
        /// The tag must be present in _monster_list, because the looked-up info is dereferenced
        /// directly.
        /// </summary>
        public MonsterRef spawn(string monster_tag, int team_idx, Vector3 position, Vector3 direction, int groupID = -1)
		{
			MonsterRegisterInfo _info;
			_monster_list.TryGetValue( monster_tag, out _info );

			return spawn( _info.MonsterID, UnitCreator.GET_INSTANT_HANDLE, position, direction, false, FactionGroupType.FGT_MOB_1, monster_tag, team_idx, groupID );
		}

		/// <summary>
		/// Returns NONE for an unregistered tag; DeliverMonsterSpawnListInSingleDungeon passes that
		/// value on as the monster ID.
		/// </summary>
		public PParam3.PParamData_One._ID_Monster GetMonsterPParamIDFromTag( string tag )
		{
			MonsterRegisterInfo _info;
			_monster_list.TryGetValue( tag, out _info );

			if ( _info == null )
				return PParam3.PParamData_One._ID_Monster.NONE;

			return _info.MonsterID;
		}

        //몬스터 n초 후 소멸
        public void reserveDisappear( int unit_idx, float time )
        {
			var unit = Singleton< UnitManager >.Instance.getUnit( unit_idx );
			reserveDisappear( unit, time );
		}

		/// <summary>
		/// Queues the unit with a countdown of time seconds. Invalid references are ignored, and
		/// this overload does not check whether the monster is already queued.
		/// </summary>
		public void reserveDisappear( UnitRef unit, float time )
		{
			if( !unit.check() )
			{
				return;
			}

			DisappearInfo _info = new DisappearInfo();
			_info.TargetMonster = unit.asMonster().get();
			_info.Timer = time;
			_info.IsDisappear = true;

			_disappear_info_list.Add(_info);

			Singleton< UnitManager >.Instance.exclude( unit.get().UnitIdx ); // 절대 강제 삭제 대상이 되지 않도록 한다.
		}

		/// <summary>
		/// Removes every queued monster at once, including KEEP_DEAD corpses and entries with time
		/// left; the list is empty afterward.
		/// </summary>
		public void DisappearAllReservedImmediately()
		{
			for (int i = _disappear_info_list.Count - 1; i >= 0; --i)
			{
				DisappearInfo _info = _disappear_info_list[i];
				if (_info.TargetMonster == null)
				{
					_disappear_info_list.Remove(_info);
					continue;
				}
				_info.TargetMonster.disappear(false);
				_disappear_info_list.Remove(_info);
			}
		}

		/// <summary>
		/// Resets registrations, death records, summon indices, pending disappearances and dungeon
		/// post records. The model pool, its root and _character_root are left for DestroyPool.
		/// </summary>
		public void clear()
		{
			_moveagent_root = null;
			_monster_list.Clear();
			_deadMonInfoList.Clear();
			_summonMonIdxList.Clear();
			_disappear_info_list.Clear();
			_spawnPostInfoListInSingle.Clear();
		}

		/// <summary>
		/// Ignored if the monster already waits for removal. The dead type comes first from the
		/// monster data, then from the killing skill effect, and otherwise stays NORMAL_DEAD. The
		/// default timer is DIE animation length plus Config.CorpseDisappearTime, so a 1.5 s DIE
		/// and a 3 s setting give 4.5 s unless dissolve data replaces it.
		/// </summary>
		public void corpseProcessAndReserveDisappear( MonsterRef monster, int kill_unit_idx = 0, int skillEffectID = 0 )
		{
			if( _disappear_info_list.Exists( v => v.TargetMonster == monster.get() ) )
			{
				return;
			}

			DeadType deadType = DeadType.NORMAL_DEAD;
			float dissolveTime = monster.get().getAniTime( "DIE" );

			DisappearInfo _info = new DisappearInfo();
			_info.TargetMonster = monster.get();
			_info.Timer = dissolveTime + Config.CorpseDisappearTime;
			_info.IsDisappear = true;
			_disappear_info_list.Add(_info);

			// Index into the global fx settings. It stays 0 when the dead type comes from the
			// monster data, because only the skill-effect branch sets it.
			int deadTypeElementIdx = 0;

			if ( monster.get().getMonsterData().DeadType > 0 )
			{
				deadType = (DeadType)monster.get().getMonsterData().DeadType;
			}
			else if( skillEffectID != 0 )
			{
				var pparamData = PParam.Instance.GetData_SkillEffect( skillEffectID );
				if( pparamData != null && pparamData.DeadType != 0 )
				{
					deadType = (DeadType)pparamData.DeadType;
					deadTypeElementIdx = pparamData.DeadTypeElement;
				}
			}


			// A dead type matched by none of the cases keeps the default timer and starts no
			// dissolve.
			switch( deadType )
			{
				case DeadType.NORMAL_DEAD:
					{
						if( World.Instance != null && World.Instance.m_fxSettingData != null )
						{
							var dissolveData = World.Instance.m_fxSettingData.GetData( deadTypeElementIdx );
							if( dissolveData != null )
							{
								// Dissolve data derives the removal time from the DIE length,
								// replacing the default timer.
								_info.Timer = dissolveData.GetDisappeartime( dissolveTime );
							}
							monster.get().toDissolveMode( dissolveTime, dissolveData );
						}
						else
						{
							monster.get().toDissolveMode( dissolveTime, null );
						}
					}
					break;
				// The corpse loops DIE_loop and never counts down, so it stays until removed all
				// at once.
				case DeadType.KEEP_DEAD:
					{
						monster.get().nextAni( "DIE_loop", true, 1f, false, false, null );
						_info.IsDisappear = false;
					}
					break;
				case DeadType.KNOCKBACK_DEAD:
					{

						var caster = Singleton< UnitManager >.Instance.getUnit( kill_unit_idx );
						// A missing or invalid killer index falls back to the main hero as the
						// direction source for the knockback.
						if( !caster.check() || kill_unit_idx == 0 )
						{
							caster = World.Instance.getMainHero().asUnit();
						}
						

						// Without setting data or an entry for the index, the corpse only dissolves
						// and no knockback is played.
						var deadKnockbackData = ( World.Instance != null && World.Instance.m_fxSettingData != null ) ? World.Instance.m_fxSettingData.GetDeadKnockbackData( deadTypeElementIdx ) : null;

						if( World.Instance != null && World.Instance.m_fxSettingData != null && deadKnockbackData != null )
						{
							// The knockback entry names its own dissolve settings index, which can
							// differ from deadTypeElementIdx.
							var dissolveData = World.Instance.m_fxSettingData.GetData( deadKnockbackData.GetDissolveTypeIndex() );
							if( dissolveData != null )
							{
								_info.Timer = dissolveData.GetDisappeartime( dissolveTime );
							}
							monster.get().toDissolveMode( dissolveTime, dissolveData );
						}
						else
						{
							monster.get().toDissolveMode( dissolveTime, null );
						}
							   

						if( deadKnockbackData != null )
						{
							monster.get().playAni( deadKnockbackData.GetKnockbackAniName(), loop: false, speed: deadKnockbackData.GetKnockbackAniSpeed(), nextAni: true, fix: true );

							// Distance and speed are packed in that order, because _KnockbackDead
							// reads values[0] as distance and values[1] as speed.
							_KnockbackDead( deadKnockbackData, monster.asUnit(), caster, new List< float >{ deadKnockbackData.GetKnockbackDist(), deadKnockbackData.GetKnockbackSpeed() }, deadTypeElementIdx );
						}
					}
					break;
			}

			// AI stops after the corpse is set up, for every dead type.
			monster.get().stopAI();

			// Kill and group-clear messages are posted only for monsters that carry a tag.
			if( !string.IsNullOrEmpty( monster.get().getMonsterTag() ) )
			{
                Message_MonsterKill _killedMessage = new Message_MonsterKill();
                _killedMessage.MonsterTag = monster.get().getMonsterTag();
                _killedMessage.TeamIndex = monster.get().getTeamIndex();

                Singleton<MessageCenter>.Instance.Post<Message_MonsterKill>(this, _killedMessage);

				var monsterGroupClearMessage = new Message_GroupMonsterClear();
				monsterGroupClearMessage.MonsterTag = monster.get().getMonsterTag();
				monsterGroupClearMessage.GroupID = monster.get().GetGroupID();

				Singleton<MessageCenter>.Instance.Post<Message_GroupMonsterClear>(this, monsterGroupClearMessage);
			}

			_AddDeadMonster(monster);// 이벤트 생성 몬스터의 죽음을 파악하기 위해 추가.

			Singleton< UnitManager >.Instance.exclude( monster.get().UnitIdx ); // 절대 강제 삭제 대상이 되지 않도록 한다.
        }
        /// <summary>
        /// Returns null when no record has that unit index.
        /// </summary>
        public DeadMonsterInfo GetDeadMonsterInfo(int deadMonIdx)
        {
            return _deadMonInfoList.Find(v => v.Idx == deadMonIdx);
        }

        /// <summary>
        /// Returns the live list, so callers see later additions and removals.
        /// </summary>
        public List<DeadMonsterInfo> GetAllDeadMonsterInfo()
        {
            return _deadMonInfoList;
        }

        /// <summary>
        /// Removes records whose DeadTime is at least 30 seconds before DateTime.Now. A record 29.9
        /// s old stays and one 30 s old goes. Removal happens in a second pass so that the list is
        /// not changed while it is scanned.
        /// </summary>
        public void RemoveOldDeadMonsterInfo()
        {
            List<DeadMonsterInfo> _removeList = new List<DeadMonsterInfo>();
            for (int i = 0; i < _deadMonInfoList.Count; ++i)
            {
                TimeSpan _elapsed = DateTime.Now - _deadMonInfoList[i].DeadTime;

                if (30.0 <= _elapsed.TotalSeconds)
                {
                    _removeList.Add(_deadMonInfoList[i]);
                }
            }

            for (int i = 0; i < _removeList.Count; ++i)
            {
                _deadMonInfoList.Remove(_removeList[i]);
            }
            _removeList.Clear();
        }
        
        // 던전에서 다음 몬스터 스폰 정보 저장.
        public void ReserveSpawn(string monsterTag, string spawnAreaName)
        {
            // An unknown tag makes the call do nothing.
            var monsterData = Singleton<Register>.Instance.getMonsterList().Find(v => v.Tag == monsterTag);
            if( null == monsterData)
            {
                return;
            }

           
            // Takes the first spawn area under AIGimmicks whose GameObject name equals
            // spawnAreaName.
            Area_MonsterSpawn[] _currentAreaSpawns = Singleton<AreaManager>.Instance.AIGimmicks.GetComponentsInChildren< Area_MonsterSpawn >();

            Area_MonsterSpawn _target = null;
            for (int i = 0; i < _currentAreaSpawns.Length; ++i)
            {
                if (_currentAreaSpawns[i].gameObject.name == spawnAreaName)
                {
                    _target = _currentAreaSpawns[i];
                    break;
                }
            }

            float radius = _target.getRadius(); 
            Vector3 targetPos = Vector3.zero;
            // Picks a random navmesh point within the area radius. If none is found, it uses the
            // area center and logs an error.
            if ( !Utility.randomPosOnNavi(_target.getPosition(), radius, ref targetPos))
			{
				// svr에서는 여기로 오지 않겠지만, 혹시나 다른 패치 문제로 오면 에러 커멘트를 남기자.
				targetPos = _target.getPosition();
				Logger.error( "네비위에 몬스터 좌표 얻기실패, _monster_tag : {0}", monsterTag );
			}

            // Sends SpawnCount separate requests, all at the same point with team 1 and the area's
            // group ID. Each request gets its own deliver handle, and the zero direction is left
            // for the receiver.
            for (int i = 0; i < monsterData.SpawnCount; ++i)
            {
                DeliverMonsterSpawnListInSingleDungeon(monsterTag
                                                     , 1
                                                     , _target.GetGroupID()
                                                     , targetPos
                                                     , Vector3.zero);
            }
        }
        /// <summary>
        /// Sends one request at the given point with team 1 and group 0.
        /// </summary>
        public void ReserveSpawn(string monsterTag, Vector3 spawnPos)
        {
            var monsterData = Singleton<Register>.Instance.getMonsterList().Find(v => v.Tag == monsterTag);
            if (null == monsterData)
            {
                return;
            }

            DeliverMonsterSpawnListInSingleDungeon(monsterData.Tag
                                                 , 1
                                                 , 0
                                                 , spawnPos
                                                 , Vector3.zero);
           
        }

        private void _reserveSpawn(PParamData_One._ID_Monster monsterID, string tag, Vector3 spawnPos, Vector3 spawnDir, int count)
        {
            SummonSpawnInfo _summonInfo = new SummonSpawnInfo();
            _summonInfo.ID = monsterID;
            _summonInfo.Tag = tag;
            _summonInfo.spawnPos = spawnPos;
            // A zero direction becomes a random yaw around the up axis; a yaw of 90 gives
            // Vector3.right.
            _summonInfo.spawnDir = ((spawnDir == Vector3.zero) ? (Quaternion.Euler(0, UnityEngine.Random.Range(0, 360f), 0) * Vector3.forward) : spawnDir);
            _summonInfo.Count = count;

            _spawnMonsterInfoListInSingle.Add(_summonInfo);
        }

	    public bool IsSummonMonster( int monsterIdx )
	    {
            return _summonMonIdxList.Contains(monsterIdx);
	    }

	    /// <summary>
	    /// The pool root is created once, placed under the character root at local y -100 and kept
	    /// inactive so that pooled models stay hidden. Each call builds a new pool and allocates
	    /// every queued model under its lower-cased name, an empty name staying empty. It then
	    /// empties the queue.
	    /// </summary>
	    public void PreparePool()
	    {
            if (null == _poolObjRoot)
            {
                _poolObjRoot = new GameObject("MonsterPool");
                if (null != _character_root)
                {
                    _poolObjRoot.transform.parent = _character_root.transform;
                    _poolObjRoot.transform.SetLocalPositionY(-100.0f);
                }
                _poolObjRoot.SetActive(false);
            }

            _monsterObjPool = new GameObjectPool<string, string, GameObject>(_GeneratePoolObj);

            for (int i = 0; i < _appearInfoList.Count; ++i)
            {
                var modelName = "";
                if (!string.IsNullOrEmpty(_appearInfoList[i].modelName))
                {
                    modelName = _appearInfoList[i].modelName.ToLower();
                }
                _monsterObjPool.Allocate(modelName, _appearInfoList[i].path, _appearInfoList[i].count);
            }

            _appearInfoList.Clear();
        }

        /// <summary>
        /// Unknown IDs are ignored. When the base model is already queued, its count is set to 1
        /// and the call returns before the action data, timeline and stats are built for this ID. A
        /// new model queues one object from the NPC or monster prefab folder, prepares action data
        /// and timeline, and registers stats under the monster ID.
        /// </summary>
        public void ArrangeAppearMonster(PParamData_One._ID_Monster monId, int count)
        {
            var Data = PParam.Instance.GetData_Monster((int)monId);
            if (null == Data)
                return;

			var _findAppearInfo = _appearInfoList.Find(v => v.modelName == Data.BaseModel);
            if (null != _findAppearInfo)
            {
                _findAppearInfo.count = 1;
                return;
            }

			var _appearInfo = new AppearInfo();
            _appearInfo.count = 1;
            _appearInfo.modelName = Data.BaseModel;
            _appearInfo.path = ( Data.IsNpc == 1 ) ? "Characters/NPC/Prefabs" : "Characters/Monster/Prefabs";
            _appearInfoList.Add(_appearInfo);

            ActionDataContainer.Instance.buildData(Data);
            TimeLineContainer.PrepareDictionary(Data.Timeline);

            UnitStat stat = new UnitStat();
            stat.setup(Data.Level, (_ID_BaseStat)Data.BaseStatID);

			// In the infinity tower, the stats are scaled for the floor the account has selected.
			if (World.Instance.CurrentInifinityTower())
			{
                int _infinityTeowerFloor = Account.Instance.SelectInfinityTowerFloor;
                var type = (PParamData_One.MonsterType)Data.Type;
				stat.CalculateInfinityStat(type, _infinityTeowerFloor);
            }
				
            UnitStatContainer.add((int)monId, stat);
        }

        public List<AppearInfo> GetAllAppearInfoList()
        {
            return _appearInfoList;
        }

        /// <summary>
        /// Empties the pool and destroys the objects found under the pool root.
        /// </summary>
        public void DestroyPool()
        {
            if (null != _monsterObjPool)
            {
                _monsterObjPool.Clear();
            }

            if ( null != _poolObjRoot )
			{
				Transform[] children = _poolObjRoot.GetComponentsInChildren<Transform>();
				foreach( Transform trans in children )
				{
					GameObject.Destroy( trans.gameObject );
				}
            }
        }

        /// <summary>
        /// Pops the template stored under the name, instantiates a copy and pushes the template
        /// back, so the pool keeps its template. The caller owns the copy, which ReleaseModel
        /// destroys.
        /// </summary>
        public GameObject GetModel(string modelName_Lower)
        {
            var _fixedname = modelName_Lower;
            var _pool = _monsterObjPool.Pop(_fixedname);

            var _obj = GameObject.Instantiate(_pool) as GameObject;

            _monsterObjPool.Push(_fixedname, string.Empty, _pool);

            return _obj;
        }

        /// <summary>
        /// Destroys the monster's model object at once; invalid references are ignored.
        /// </summary>
        public void ReleaseModel(MonsterRef monster)
        {
			if( !monster.check() )
			{
				return;
			}
            GameObject.DestroyImmediate(monster.get().getModelGameObject());
        }

        /// <summary>
        /// A second post record with an existing DeliverID is dropped, and the first one kept.
        /// </summary>
        public void AddSpawnPostInfoInDungeon(DungeonSpawnPostInfo spawnPostInfo)
        {
            if (_spawnPostInfoListInSingle.Exists(v => v.DeliverID == spawnPostInfo.DeliverID))
            {
                return;
            }

            _spawnPostInfoListInSingle.Add(spawnPostInfo);
        }

        /// <summary>
        /// Removes the matched record as it is returned, so a deliver ID can be pulled only once;
        /// returns null when nothing matches.
        /// </summary>
        public DungeonSpawnPostInfo PullSpawnPostInfoInDungeon(int deliverID)
        {
            var _postInfo = _spawnPostInfoListInSingle.Find(v => v.DeliverID == deliverID);
            if (null != _postInfo)
            {
                _spawnPostInfoListInSingle.Remove(_postInfo);
                return _postInfo;
            }

            return null;
        }

        /// <summary>
        /// Builds a one-entry list keyed by a fresh instant handle. The post record is stored under
        /// that same handle before sending, so a reply that comes at once can still be matched.
        /// </summary>
        public void DeliverMonsterSpawnListInSingleDungeon(string _monsterTag, int teamIndex, int groupID, Vector3 spawnPos, Vector3 spawnDir, Condition ownerCondition = null, PO.Event.Action spawnAction = null)
        {
            cMonSingleGame _monInfo = new cMonSingleGame();
            cMonListSingleGame _monList = new cMonListSingleGame();

            _monInfo.ExtDataIndexInDungeon = UnitCreator.GET_INSTANT_HANDLE;
            _monInfo.monsterPParamID = (int)GetMonsterPParamIDFromTag(_monsterTag);
            _monInfo.pos = spawnPos;
            _monList.listMonSingleGame.Add(_monInfo);

            DungeonSpawnPostInfo _postInfo = new DungeonSpawnPostInfo();
            _postInfo.DeliverID = _monInfo.ExtDataIndexInDungeon;
            _postInfo.Tag = _monsterTag;
            _postInfo.GroupId = groupID;
            _postInfo.TeamIndex = teamIndex;
            _postInfo.SpawnPos = spawnPos;
            _postInfo.SpawnDir = spawnDir;
            _postInfo.OwnerCondition = ownerCondition;
            _postInfo.SpawnAction = spawnAction;
            AddSpawnPostInfoInDungeon(_postInfo);

            Interface.sender<IGameSender>().SendMonListSingleGame(_monList);
        }

        /// <summary>
        /// Resends every post record still waiting, in one message with the original deliver IDs.
        /// The records stay stored until they are pulled.
        /// </summary>
        public void OnReConnectedGameServerInSingle()
        {
            if (null != _spawnPostInfoListInSingle && 0 < _spawnPostInfoListInSingle.Count)
            {
                cMonListSingleGame _monList = new cMonListSingleGame();
                for (int i = 0; i < _spawnPostInfoListInSingle.Count; ++i)
                {
                    var _postInfo = _spawnPostInfoListInSingle[i];
                    cMonSingleGame _monInfo = new cMonSingleGame();
                    _monInfo.ExtDataIndexInDungeon = _postInfo.DeliverID;
                    _monInfo.monsterPParamID = (int)GetMonsterPParamIDFromTag(_postInfo.Tag);
                    _monInfo.pos = _postInfo.SpawnPos;
                    _monList.listMonSingleGame.Add(_monInfo);
                }

                Interface.sender<IGameSender>().SendMonListSingleGame(_monList);
            }
        }

        /// <summary>
        /// Does nothing when the name is already pooled. Otherwise it loads the prefab
        /// synchronously and pushes that same object poolCount times. PreparePool must have created
        /// the pool first.
        /// </summary>
        public void CheckAndDynamicPooling(string modelName_Lower, PParamData_One._ID_Monster monId, int poolCount)
        {
            var _fixedname = modelName_Lower;
            if (_monsterObjPool.ExistKey(_fixedname))
            {
                return;
            }

            var Data = PParam.Instance.GetData_Monster((int)monId);
            if (null == Data)
            {
                Logger.error("동적 몬스터 풀을 만들려고 했는데 pparam에 몬스터 ID {0} 가 없다.", (int)monId);
                return;
            }

            var _path = ( Data.IsNpc == 1 ) ? "Characters/NPC/Prefabs" : "Characters/Monster/Prefabs";
            var _obj = _GeneratePoolObj(_fixedname, _path, false);
            for (int i = 0; i < poolCount; ++i)
            {
                _monsterObjPool.Push(_fixedname, _path, _obj);
            }
        }

        /// <summary>
        /// Pool factory. While the name has objects left, it clones one, returns the clone and puts
        /// the template back. With none left, prepare true starts an async load finished by
        /// createCallback and returns null, while prepare false returns the loaded prefab itself.
        /// The returned object is renamed and placed under the pool root.
        /// </summary>
        private GameObject _GeneratePoolObj(string modelName, string path, bool prepare)
        {
            GameObject obj = null;
            if (_monsterObjPool.ExistKey(modelName) && _monsterObjPool.GetRemainObjectCount(modelName) > 0)
            {
                var _instance = _monsterObjPool.Pop(modelName);
                obj = GameObject.Instantiate(_instance) as GameObject;
                _monsterObjPool.Push(modelName, path, _instance);
            }
            else
            {
                if (prepare)
                {
                    SingletonMB<Loading>.Instance.ResourceLoad(path, modelName, createCallback);
                    return null;
                }
                else
                {
                    var _prefab = SingletonMB<ResourceManager>.Instance.Load(path, modelName) as GameObject;
                    obj = _prefab;
                }
            }

            obj.name = modelName;
            obj.transform.parent = _poolObjRoot.transform;
            obj.transform.localPosition = Vector3.zero;

            return obj;
        }

        /// <summary>
        /// A failed load is logged and dropped. A loaded asset is named and parented under the pool
        /// root, then handed to the pool under its lower-cased name.
        /// </summary>
        private void createCallback(UnityEngine.Object obj)
        {
            if (obj == null)
            {
                Logger.error("몬스터 풀 만드는 중 리소스 로드 실패, 어셋 찾을 수 없다는 에러가 있는지 살펴보자~~");
                return;
            }

            var Data = obj as GameObject;
            Data.name = obj.name;
            Data.transform.parent = _poolObjRoot.transform;
            Data.transform.localPosition = Vector3.zero;

            _monsterObjPool.AsyncLoadComplete(obj.name.ToLower(), Data);
        }

	    /// <summary>
	    /// Creates Count monsters for each queued entry, client-side with faction FGT_MOB_1,
	    /// records each new unit index once as a summon, then empties the queue. An entry with
	    /// Count 3 yields three monsters.
	    /// </summary>
	    private void _Spawn()
	    {
            for (int i = 0; i < _spawnMonsterInfoListInSingle.Count; ++i)
            {
                int monCnt = _spawnMonsterInfoListInSingle[i].Count;
                for (int j = 0; j < monCnt; ++j)
                {
                    int handle = UnitCreator.GET_INSTANT_HANDLE;
					var spawnedMonster = spawn(_spawnMonsterInfoListInSingle[i].ID, handle, _spawnMonsterInfoListInSingle[i].spawnPos, _spawnMonsterInfoListInSingle[i].spawnDir, false, FactionGroupType.FGT_MOB_1, _spawnMonsterInfoListInSingle[i].Tag);
                    if (spawnedMonster.check() && !_summonMonIdxList.Contains(spawnedMonster.get().UnitIdx))
                    {
                        _summonMonIdxList.Add(spawnedMonster.get().UnitIdx);
                    }
                }
            }

            _spawnMonsterInfoListInSingle.Clear();
        }

		private void _executeMezImmune( MonsterRef monster )
		{
			// The monster is both caster and forced target, so the skill applies to itself.
			CastingInfo castingInfo = CastingInfo.createForceTarget( monster.asUnit(), monster.asUnit() );
			Executor.execute( monster.asUnit(), castingInfo, _ID_Skill.SKILL_Monster_MezImmnue, true, false, EffectProcessType.Self, 0 );
		}

		// 이벤트 생성 몬스터의 죽음을 파악하기 위해 추가.
		void _AddDeadMonster( MonsterRef deadMonster )
		{
			// One record is kept per unit index. A repeated death under the same index refreshes
			// that record, including DeadTime, instead of adding another.
			int deadMonIdx = deadMonster.get().UnitIdx;
			var deadMonInfo = GetDeadMonsterInfo( deadMonIdx );
			if( null == deadMonInfo )
			{
				deadMonInfo = new DeadMonsterInfo();
				deadMonInfo.Idx = deadMonIdx;
				deadMonInfo.PParamId = (_ID_Monster)deadMonster.get().getMonsterData().ID;
				deadMonInfo.CenterPosition = deadMonster.get().getCenter();
				// A center at y 1.2 over a position at y 0.2 gives a height of 1.0.
				deadMonInfo.Height = deadMonster.get().getCenter().y - deadMonster.get().getPosition().y;
				deadMonInfo.Tag = deadMonster.get().getMonsterTag();
				deadMonInfo.DropDelay = false;
				deadMonInfo.DeadTime = DateTime.Now;
				_deadMonInfoList.Add( deadMonInfo );
			}
			else
			{
				deadMonInfo.PParamId = (_ID_Monster)deadMonster.get().getMonsterData().ID;
				deadMonInfo.CenterPosition = deadMonster.get().getCenter();
				deadMonInfo.Height = deadMonster.get().getCenter().y - deadMonster.get().getPosition().y;
				deadMonInfo.Tag = deadMonster.get().getMonsterTag();
				deadMonInfo.DropDelay = false;
				deadMonInfo.DeadTime = DateTime.Now;
			}
		}
		
		/// <summary>
		/// Missing data is logged and nothing is shown. Only monsters with OpenName 1 get a unit
		/// tag and a name label, plus a title line when the title ID is above 0.
		/// </summary>
		void _SetMonsterName( MonsterRef new_born, PParamData_One.Data_Monster monster_data )
		{
			if ( monster_data == null )
			{
				Logger.error("[Monster 이름 설정] 유효하지 않은 Monster Data!!");
				return;
			}

			// 몬스터의 칭호 이름을 생성해준다.
			int titleID = monster_data.Title;

			// 이름 띄우기
			if (monster_data.OpenName == 1)
			{
                var labelManager = Singleton<UI.Manager>.Instance.UnitLabelManager;

				Singleton<UnitTagManager>.Instance.AddUnitTag( new_born.asUnit() );
				int tag = new_born.get().GetUnitTagIdx();

				labelManager.AddLabel(new_born.asUnit());
                labelManager.UpdateLabel(tag, LabelType.Name, new_born.get().Name);
                if (titleID > 0)
                {
					string titleName = StringTable.GetString( titleID );
                    labelManager.UpdateLabel(tag, LabelType.Title, titleName);
                }
				labelManager.UpdateLabelColor( tag, 0 );
            }
		}


		/// <summary>
		/// Knockback time is distance divided by speed: 4 units at speed 8 takes 0.5 s. The
		/// distance is measured before the direction is flattened, so it includes any height change
		/// from the navmesh snap. The monster faces back along -dir toward the caster, and its move
		/// agent stops before SetDeadProcess takes over the motion.
		/// </summary>
		void _KnockbackDead( GlobalFxSettingData.DeadKnockbackSettingData settingData, UnitRef monster, UnitRef caster, List< float > values, int elementIdx = 0 )
		{
			float Knockback_Distance = values[ 0 ];
			float Knockback_Spd = values[ 1 ];

			float ReciprocalSpeed = 1f / Knockback_Spd;

			Vector3 from = monster.get().getPosition();
			Vector3 to = _calcTargetPos( monster, caster, Knockback_Distance );
			Vector3 dir = to - from;
			float KnockbackDistanceSqrt = dir.magnitude;
			dir.y = 0f;
			dir.Normalize();

			float KnockbackTime = KnockbackDistanceSqrt * ReciprocalSpeed;
			monster.get().setDirection( -dir, true );

			monster.get().getMoveAgent().stop();

			monster.get().SetDeadProcess(settingData, KnockbackDistanceSqrt, KnockbackTime, dir, elementIdx);
		}

		/// <summary>
		/// Pushes the owner horizontally away from the caster by dist, then snaps the result to the
		/// closest navmesh point within 10 units. When both stand at the same spot the direction
		/// normalizes to zero, and the target is the owner's own position.
		/// </summary>
		Vector3 _calcTargetPos( UnitRef owner, UnitRef caster, float dist )
		{
			Vector3 dir = owner.get().getPosition() - caster.get().getPosition();
			dir.y = 0f;
			dir.Normalize();
			Vector3 position = owner.get().getPosition() + dir * dist;
			Utility.closestPointOnNavi( position, 10f, ref position );
			return position;
		}

    }
}
