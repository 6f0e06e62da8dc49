/*
 * Turns the "Register" section and "Event" list of a parsed data tree into registration lists
 * (monsters, random monster groups, NPCs, traps), a table of named integer variables, and
 * condition and action objects built by reflection. Init parses; PostCreate must run afterwards to
 * call PostCreated on every condition and its actions. StopEventSystem and ResumeEventSystem
 * switch the same flat lists on and off. ChangeVariableAndPostMessage posts a message on each real
 * change. A second set of lists holds actions waiting on monster spawns or on a reconnect, and
 * runs them once their wait ends.
 */
using System.Collections.Generic;
using UnityEngine;
using Shared;
using System;

namespace PO
{
    //---------------------------------------
    // Complile할때 이벤트 등록 데이터 정리
    //---------------------------------------
	namespace Event
	{
		//---------------------------------------
		public class Register : Singleton<Register> {
			//---------------------------------------
			public void Init( Dictionary<string, object> root ) {
                // Only parses and adds entries; the lists are not emptied first, so ClearAll must
                // run before parsing a new tree or entries from both trees accumulate.
                _Parse(root);
			}

            //----------------------------------------
            public void ClearAll()
            {
                // Empties the parsed registration data, variables and condition and action lists,
                // since _Parse only appends to them.
                _monster_register_info.Clear();
                _npc_register_info.Clear();
                _trap_register_info.Clear();
                _monsterSpawnTeamInfo.Clear();
                _monsterSpawnGroupInfo.Clear();
                _variablesTable.Clear();
                _actionEventCallbackList.Clear();
                _conditionList.Clear();
                _actionList.Clear();
                _registerMonsterGroupListForRandom.Clear();
            }

            //---------------------------------------
            public void ResumeEventSystem()
            {
                // Conditions are resumed before actions, the same order StopEventSystem uses; both
                // lists are flat, so composite AND/OR parents and their child conditions are all
                // reached.
                for (int i = 0; i < _conditionList.Count; ++i)
                {
                    _conditionList[i].Resume();
                }

                for (int i = 0; i < _actionList.Count; ++i)
                {
                    _actionList[i].Resume();
                }
            }

            //---------------------------------------
            public void StopEventSystem()
            {
                for (int i = 0; i < _conditionList.Count; ++i)
                {
                    _conditionList[i].Stop();
                }

                for (int i = 0; i < _actionList.Count; ++i)
                {
                    _actionList[i].Stop();
                }
            }

			//----------------------------------------
			private void _Parse( Dictionary<string, object> root ) {
                object value;
                // The "Register" and "Event" keys are read with the indexer and must exist, or a
                // KeyNotFoundException is thrown; every subsection inside "Register" is optional
                // and checked with TryGetValue.
                Dictionary<string, object> registerJsonRoot = (Dictionary<string, object>)root["Register"];

                // Only the first element of the DefaultLandType array is used, and it is pushed
                // straight into the World instance.
                if (registerJsonRoot.TryGetValue("DefaultLandType", out value))
                {
                    object[] obj = (object[])value;
                    _RegisterDefaultLandType(obj);
                }

				// Variables are registered before any event is parsed, and a repeated key
				// overwrites the earlier value.
				if (registerJsonRoot.TryGetValue("Variable", out value)) {
					object[] variableList = (object[])value;
					foreach (object obj in variableList) {
						object[] variableData = (object[])obj;
						_RegisterVariable(variableData);
					}
				}

                if (registerJsonRoot.TryGetValue("Monster", out value))
                {
                    object[] monsterList = (object[])value;
                    foreach (object obj in monsterList)
                    {
                        object[] monData = (object[])obj;
                        // CreateRegisterMonster returns null on a wrong field count, and that null
                        // is still added to the list.
                        _monster_register_info.Add(CreateRegisterMonster(monData));
                    }
                }

                if (registerJsonRoot.TryGetValue("MonsterGroupList", out value))
                {
                    object[] groupList = (object[])value;

                    foreach (object obj in groupList)
                    {
                        object[] metaData = (object[])obj;
                        // Each MonsterGroupList entry is [groupNumber, monsterIdName]; only
                        // GroupNumber and MonsterID are set, building the pool that random groups
                        // draw from, and the entries are not added to the monster list.
                        MonsterRegisterInfo_Random info = new MonsterRegisterInfo_Random();

                        info.GroupNumber = (int)metaData[0];
                        info.MonsterID = Utility.stringToEnum<PParam3.PParamData_One._ID_Monster>((string)metaData[1]);
                        _registerMonsterGroupListForRandom.Add(info);
                    }
                }

                if (registerJsonRoot.TryGetValue("MonsterRandomGroup", out value))
                {
                    object[] monsterList = (object[])value;
                    foreach (object obj in monsterList)
                    {
                        object[] monData = (object[])obj;
                        // Random group entries go into the same monster list as plain monsters, as
                        // MonsterRegisterInfo_Random objects that carry a GroupNumber instead of a
                        // MonsterID.
                        _monster_register_info.Add(CreateRegisterRandomMonsterGroup(monData));
                    }
                }

                if(registerJsonRoot.TryGetValue("Npc", out value)) {
                    object[] npcList = (object[])value;
                    foreach (object obj in npcList)
                    {
                        object[] npcData = (object[])obj;
                        _npc_register_info.Add(CreateRegisterNpc(npcData));
                    }
                }

                if(registerJsonRoot.TryGetValue("Trap",out value)) {
                    object[] trapList = (object[])value;
                    foreach(object obj in trapList) {
                        object[] trapData = (object[])obj;
                        _trap_register_info.Add(CreateRegisterTrap(trapData));
                    }
                }

                // Every element of "Event" must be a Dictionary<string, object>, because the
                // foreach casts each one and throws otherwise.
                object[] eventList = (object[])root["Event"];
                foreach (Dictionary<string,object> eventData in eventList) {
                    _ParseEvent( eventData );
                }
			}
            
            //----------------------------------------
            public void PostCreate()
            {
                // Must run after Init has built the conditions; each condition is post-created
                // before the actions attached to it.
                for (int i = 0; i < _conditionList.Count; ++i)
                {
                    _conditionList[i].PostCreated();

                    List<Action> list = _conditionList[i].GetActionList();
                    for (int j = 0; j < list.Count; ++j)
                    {
                        list[j].PostCreated();
                    }
                }
            }

            //----------------------------------------
            private void _ParseEvent(Dictionary<string, object> eventData) {
                object value;
                // Stays null if the event has none of the Condition, Condition_AND or Condition_OR
                // keys; these keys are checked in that order and only the first one found is used.
                Condition _condition = null;
                if (eventData.TryGetValue("Condition", out value))
                {
                    string[] conditionData = (string[])value;
                    string typeString = conditionData[0];

                    ConditionType type = ConditionType.None;
                    // An unknown type name leaves type as None, but the object is still looked up
                    // by the raw string in _CreateConditionObj.
                    Utility.tryStringToEnum<ConditionType>(typeString, ref type);

					_condition = _CreateConditionObj( typeString );
					_condition.Init( type, conditionData, null );
					_conditionList.Add (_condition);

                }
                else if(eventData.TryGetValue("Condition_AND",out value))
                {
                    // The AND parent is registered first with empty data and no callback. Each
                    // child is given the parent's OnTrigger as its callback, is added both to the
                    // flat list and to the parent, and is reachable by Stop/Resume and PostCreate.
                    _condition = new Condition_AND();
                    _condition.Init(ConditionType.AND, new string[] { }, null);
                    _conditionList.Add(_condition);

                    foreach (string[] conditionData in (object[])value)
                    {
                        string typeString = conditionData[0];

                        ConditionType type = ConditionType.None;
                        Utility.tryStringToEnum<ConditionType>(typeString, ref type);

                        Condition childCondition = _CreateConditionObj(typeString);
                        childCondition.Init(type, conditionData, (_condition as Condition_AND).OnTrigger);
                        _conditionList.Add(childCondition);

                        (_condition as Condition_AND).AddConditionList(childCondition);
                    }
                }
                else if(eventData.TryGetValue("Condition_OR",out value))
                {
                    // Built the same way as the AND case, but every child reports to the OR
                    // parent's OnTrigger.
                    _condition = new Condition_OR();
                    _condition.Init(ConditionType.OR, new string[] { }, null);
                    _conditionList.Add(_condition);

                    foreach (string[] conditionData in (object[])value)
                    {
                        string typeString = conditionData[0];

                        ConditionType type = ConditionType.None;
                        Utility.tryStringToEnum<ConditionType>(typeString, ref type);

                        Condition childCondition = _CreateConditionObj(typeString);
                        childCondition.Init(type, conditionData, (_condition as Condition_OR).OnTrigger);
                        _conditionList.Add(childCondition);

                        (_condition as Condition_OR).AddConditionList(childCondition);
                    }
                }

                // Actions are attached to the event's top-level condition (the composite parent
                // for AND/OR) and also appended to the flat _actionList used by Stop/Resume.
                if (eventData.TryGetValue("Action", out value)) {
                    foreach (string[] actionData in (object[])value) {
                        string typeString = actionData[0];
                        ActionType type = ActionType.None;
                        Utility.tryStringToEnum<ActionType>(typeString, ref type);

                        var action = _CreateActionObj(typeString);
                        action.Init(type, actionData, _condition );
						_actionList.Add (action);
                        _condition.AddActionList(action);
                    }

                    // Delayed actions are prepared only when a server is in use, a World exists
                    // and the game mode is Dungeon_Single.
                    if (Main.PlayWithoutServer == false
                        && SingletonMB<World>.Instance != null
                        && SingletonMB<World>.Instance.getGameMode().Type == GameMode.Type.Dungeon_Single)
                    {
                        _condition.ReadyDelayActions();
                    }
                }
			}

			//---------------------------------------
			public List<MonsterRegisterInfo> getMonsterList() {
				// Returns the internal list itself, so changes made by the caller change the
				// register's data.
				return _monster_register_info;
			}

			//---------------------------------------
			public List<NpcRegisterInfo> getNpcList() {
				return _npc_register_info;
			}

			//---------------------------------------
			public List<TrapRegisterInfo> getTrapList() {
				return _trap_register_info;
			}
            
			//---------------------------------------
			public List<MonsterRegisterInfo_Random> GetRegisteredMonsterGroupList() {
				return _registerMonsterGroupListForRandom;
			}
				
			//----------------------------------------
			public MonsterRegisterInfo CreateRegisterMonster(object[] monData) {
                // Expects [tag, monsterIdName, spawnCount], with the count stored as an int; for
                // example ["A", idName, 3] yields Tag "A" and SpawnCount 3, and any other length
                // logs and returns null.
                int len = monData.Length;
				if( len != 3 ) {
					Logger.error( string.Format( "몬스터 데이터 정보 필드 수가 잘못 되었습니다. Length {0}", len ) );
					return null;
				}

                MonsterRegisterInfo info = new MonsterRegisterInfo();
                info.Tag = (string)monData[0];
                info.MonsterID = Utility.stringToEnum<PParam3.PParamData_One._ID_Monster>((string)monData[1]);
                info.SpawnCount = (int)monData[2];
                return info;
			}

            //----------------------------------------
            public MonsterRegisterInfo CreateRegisterRandomMonsterGroup(object[] monData)
            {
                // Expects [tag, groupNumber, spawnCount]; GroupNumber refers to the entries
                // collected from MonsterGroupList, and MonsterID is left unset.
                int len = monData.Length;
                if(len != 3)
                {
                    Logger.error(string.Format("몬스터 그룹 데이터 정보 필드 수가 잘못 되었습니다. Length {0}", len));
                    return null;
                }

                MonsterRegisterInfo_Random info = new MonsterRegisterInfo_Random();
                info.Tag = (string)monData[0];
                info.GroupNumber = (int)monData[1];
                info.SpawnCount = (int)monData[2];
                return info;
            }

            //----------------------------------------
            public NpcRegisterInfo CreateRegisterNpc(object[] npcData)
            {
                // Expects exactly [tag, npcIdName]; any other length logs an error and returns
                // null.
                int len = npcData.Length;
                if(len != 2)
                {
                    Logger.error(string.Format("NPC 데이터 정보 필드 수가 잘못 되었습니다. Length {0}", len));
                    return null;
                }

                NpcRegisterInfo info = new NpcRegisterInfo();
                info.Tag = (string)npcData[0];
                info.NpcID = Utility.stringToEnum<PParam3.PParamData_One._ID_Npc>((string)npcData[1]);

                return info;
            }

            //----------------------------------------
            public TrapRegisterInfo CreateRegisterTrap(object[] trapData)
            {
                // Expects [tag, textIdName, skillIdName, cooltimeText]; Name is resolved through
                // StringTable at parse time, and the cooltime arrives as a string that is parsed
                // to float.
                int len = trapData.Length;
                if(len != 4)
                {
                    Logger.error(string.Format("트랩 데이터 정보 필드 수가 잘못 되었습니다. Length {0}", len));
                    return null;
                }

                TrapRegisterInfo info = new TrapRegisterInfo();
                info.Tag = (string)trapData[0];
                info.Name = StringTable.GetString(Utility.stringToEnum<PParam3.PParamData_One._ID_TextTable>((string)trapData[1]));
                info.SkillID = Utility.stringToEnum<PParam3.PParamData_One._ID_Skill>((string)trapData[2]);
                info.Cooltime = Utility.FloatParse((string)trapData[3]);

                return info;
            }

            //----------------------------------------
            public List<MonsterTeamSpawnInfo> getMonsterSpawnTeamList()
            {
                return _monsterSpawnTeamInfo;
            }

            //----------------------------------------
            public void AddMonsterSpawnTeam(MonsterTeamSpawnInfo info)
            {
                // Spawn teams and groups are not filled by _Parse; they are added from outside and
                // removed by ClearAll.
                _monsterSpawnTeamInfo.Add(info);
            }

            //----------------------------------------
            public List<MonsterGroupInfo> getMonsterGroupList()
            {
                return _monsterSpawnGroupInfo;
            }

            //----------------------------------------
            public void AddMonsterGroup(MonsterGroupInfo info)
            {
                _monsterSpawnGroupInfo.Add(info);
            }

            //---------------------------------------
            private void _RegisterDefaultLandType(object[] landData)
            {
                LandType type = Utility.stringToEnum<LandType>((string)landData[0]);
                World.Instance.SetDefaultLandType(type);
            }

            //----------------------------------------
            private void _RegisterVariable(object[] variableData) {
                string key = (string)variableData[ 0 ];
                int value = (int)variableData[ 1 ];

                // Later entries win: ["Stage", 1] followed by ["Stage", 3] leaves Stage at 3.
                if( _variablesTable.ContainsKey( key ) ) {
                    _variablesTable[ key ] = value;
                }
                else {
                    _variablesTable.Add( key, value );
                }
			}

            //---------------------------------------
            public int GetVariableValue(string key) { 
				int value;
				// An unregistered key logs an error and yields 0, which callers cannot tell apart
				// from a registered 0.
				if( _variablesTable.TryGetValue( key, out value ) == true ) {
					return value;

				}
				else {
					Logger.error( "등록된 변수만 사용할 수 있습니다. key :" + key );
					return 0;
				}
			}
				
			//---------------------------------------
			public void ChangeVariableAndPostMessage( string key, int value ) {
				// Only registered keys can change, and a message is posted only when the value
				// really differs, so setting the same value again posts nothing.
				if( _variablesTable.ContainsKey( key ) == true ) {
					if( _variablesTable[ key ] != value ) {
						_variablesTable[ key ] = value;

						Message_CompareVariable msg = new Message_CompareVariable();
						msg.Key = key;
						msg.Value = value;
						Singleton<MessageCenter>.Instance.Post( this, msg );
					}
				}
				else {
					Logger.error( "등록된 변수만 사용할 수 있습니다. key :" + key );
				}
			}

			//---------------------------------------
			public List<Condition> GetConditionList() {
				return _conditionList;
			}
			
            //---------------------------------------
            public List<Action> GetActionList() {
                return _actionList;
            }            

			//----------------------------------------
			private Condition _CreateConditionObj( string typeName ) {
                // The class is found by naming convention, so a type string "X" must match a class
                // PO.Event.Condition_X; Type.GetType with a name that is not assembly-qualified
                // searches only the calling assembly and the core library.
                string className = string.Format("PO.Event.Condition_{0}", typeName);
                Type dynamicType = Type.GetType(className);
                if(dynamicType == null) {
                    Logger.error("컨디션객체 생성실패, className:{0}", className);
                    return null;
                }
                
                return (Condition) Activator.CreateInstance(Type.GetType(className));
            }

			//----------------------------------------
			private Action _CreateActionObj( string typeName ) {
				// Uses the same convention as conditions: type string "X" maps to the class
				// PO.Event.Action_X.
				string className = string.Format ("PO.Event.Action_{0}", typeName);
                Type dynamicType = Type.GetType(className);
                if (dynamicType == null) {
                    Logger.error("액션객체 생성실패, className:{0}", className);
                    return null;
                }

                return (Action)Activator.CreateInstance(Type.GetType(className));
			}
			
			//----------------------------------------
			private List<MonsterRegisterInfo> _monster_register_info = new List<MonsterRegisterInfo>();
            private List<NpcRegisterInfo> _npc_register_info = new List<NpcRegisterInfo>();
            private List<TrapRegisterInfo> _trap_register_info = new List<TrapRegisterInfo>();

            private List<MonsterTeamSpawnInfo> _monsterSpawnTeamInfo = new List<MonsterTeamSpawnInfo>();
            private List<MonsterGroupInfo> _monsterSpawnGroupInfo = new List<MonsterGroupInfo>();

			private Dictionary<string, int> _variablesTable = new Dictionary<string, int>();

			private List<Message_CheckCallback> _actionEventCallbackList = new List<Message_CheckCallback>();

			private List<Condition> _conditionList = new List<Condition>();
			private List<Action> _actionList = new List<Action> ();

            /// <summary>
            /// Holds one condition's actions that must report completion (PreDoneActionList) before
            /// its DelayActionList is resumed and run.
            /// </summary>
            public class DelayEventInfoForSpawn
            {
                public Condition OwnerCondition;
                public List<Action> PreDoneActionList = new List<Action>();
                public List<Action> DelayActionList = new List<Action>();
                
                public void DoneMonsterSpawn(Action doneAction)
                {
                    // Removing an action that is not in the list changes nothing. When the last
                    // pending action is removed, each delayed action is resumed, executed with
                    // null in list order, and then the delayed list is cleared so it runs only
                    // once.
                    PreDoneActionList.Remove(doneAction);
                    if (PreDoneActionList.Count == 0)
                    {
                        for (int i = 0; i < DelayActionList.Count; ++i)
                        {
                            DelayActionList[i].Resume();
                            DelayActionList[i].Execute(null);
                        }

                        DelayActionList.Clear();
                    }
                }
            }
            private List<DelayEventInfoForSpawn> _delayEventInfoList = new List<DelayEventInfoForSpawn>();

            private List<Action> _reconnectWaitActionList = new List<Action>();
            public void AddDelayEventInfo(DelayEventInfoForSpawn info)
            {
                // Keeps at most one entry per owner condition; a second entry for the same
                // condition is dropped, not merged.
                if (_delayEventInfoList.Exists(v => v.OwnerCondition == info.OwnerCondition))
                    return;

                _delayEventInfoList.Add(info);
            }
            public void DoneActionForDelayExec(Condition ownerCondition, Action doneAction)
            {
                // Reports one finished action to its condition's entry and discards the entry once
                // its delayed list is empty; an unknown condition is ignored.
                DelayEventInfoForSpawn info = _delayEventInfoList.Find(v => v.OwnerCondition == ownerCondition);
                if (info == null)
                    return;

                info.DoneMonsterSpawn(doneAction);

                if (info.DelayActionList.Count == 0)
                    _delayEventInfoList.Remove(info);
            }

            public void AddReconnWaiting(Action waitingAction)
            {
                // Each action is queued at most once, whatever the number of calls.
                if (_reconnectWaitActionList.Contains(waitingAction))
                    return;

                _reconnectWaitActionList.Add(waitingAction);
            }

            public void ExecuteReconnWaintingActions()
            {
                // Count is re-read on every pass, so actions queued while others run are also
                // executed before the list is cleared.
                for(int i=0; i<_reconnectWaitActionList.Count; ++i)
                {
                    _reconnectWaitActionList[i].Execute(null);
                }

                _reconnectWaitActionList.Clear();
            }

            /// <summary>
            /// Pool built from MonsterGroupList entries, keyed by GroupNumber.
            /// </summary>
            private List<MonsterRegisterInfo_Random> _registerMonsterGroupListForRandom = new List<MonsterRegisterInfo_Random>();

            private AutoPlayData _autoPlayData = new AutoPlayData();
		}
	}
}
