/*
 * Defines the concrete AI controllers built on Object and the phase effects used by bosses. Each
 * controller's _setup registers high states with their low states, sets the encircle type and
 * requests a starting high state; update then runs periodic checks. RaidBoss and Range drive
 * themselves: they fall back to Patrol when the target is lost, move to Escape once a one-second
 * check finds the unit too far from its spawn point, and set RefreshLocateFlag on a jittered timer
 * while engaged. The _Remote variants take high-state changes and targets from StateChanged and
 * TargetChanged messages, and Scarecrow stays in Nothing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    namespace AI
    {
        /// <summary>
        /// Locally controlled boss whose skills, data, conditions and variables come from the AI
        /// file parsed in _setup.
        /// </summary>
        public sealed class RaidBoss : Object
        {
            /// <summary>
            /// Null unless _setup found a Data_Phase whose class name resolves to a type in PO.AI.
            /// </summary>
            public PhaseEffect                      PhaseEffect { get { return _phaseEffect; } }
            
            /// <summary>
            /// Starts at 0 and is not reset in the constructor, so the first Engage update with a
            /// positive RefreshLocateDelay sets RefreshLocateFlag at once.
            /// </summary>
            private float                                       _relocate_timer;

            /// <summary>
            /// Starts at 0, so the escape check runs on the first update that has a live target.
            /// </summary>
            private float                                       _escape_timer;

            public RaidBoss(Property property)
                : base(property)
            {
                this.Property.ThisControlType = Property.ControlType.Self;
            }
            
            public override void update(float elapsed_time)
            {
                base.update(elapsed_time);

                // With a lost or dead target the boss requests Patrol and skips Property.update,
                // the escape check and _bossUpdate for this frame.
                if (Ref.check(this.Property.TargetUnit) == false || this.Property.TargetUnit.get().isCorpse())
                {
                    changeState(HighState.Type.Patrol);

                    return;
                }

                this.Property.update(elapsed_time);

                // An EscapeDist of 0 turns the escape check off; otherwise the check runs once per
                // second.
                if (0f != this.Property.EscapeDist)
                {
                    _escape_timer -= elapsed_time;

                    if (_escape_timer <= 0f)
                    {
                        _resetEscapeTimer();

                        Vector3 escape_to_target = (this.Property.Owner.get().getPosition() - this.Property.SpawnedPosition);
                        // Squared distance from the spawn point against EscapeDist squared: with
                        // EscapeDist 10, a boss 12 units out gives 144 > 100 and escapes.
                        if (escape_to_target.sqrMagnitude > (this.Property.EscapeDist * this.Property.EscapeDist))
                        {
                            changeState(HighState.Type.Escape);

                            return;
                        }
                    }
                }

                // Runs only on frames that did not switch to Patrol or Escape above.
                _bossUpdate(elapsed_time);

                //  현재 높은 단계 상태가 Idle, Move Low State 반복 실행 상태인지 검사해야 하므로
                //  귀찮게 이렇게 검사 해야 함.
                //  boss의 Attack은 calledByAI(True)이므로 LowState가 Attack일 때는
                //  세팅되지 않는다.
                if (0f < this.Property.RefreshLocateDelay && _current_state.ThisType == HighState.Type.Engage)
                {
                    // Counts down only while the high state is Engage, which the registered
                    // HighState_Activate reports; on expiry the flag makes it seek a new slot and
                    // reissue a move.
                    _relocate_timer -= elapsed_time;

                    if (_relocate_timer <= 0f)
                    {
                        _resetRelocateTimer();

                        this.Property.RefreshLocateFlag = true;
                    }
                }
            }
            
            public override void destroy()
            {
                base.destroy();

                // After the base teardown, each update and event condition is cleared.
                for (int i = 0; i < _update_conditions.Count; ++i)
                {
                    _update_conditions[i].clear();
                }
                for (int i = 0; i < _event_conditions.Count; ++i)
                {
                    _event_conditions[i].clear();
                }
            }

            /// <summary>
            /// Every message sent to this controller is ignored.
            /// </summary>
            public override void message(Message msg_data)
            {
            }
            
            /// <summary>
            /// Picks one skill and hands it to the current high state as a Message_ReserveSkill
            /// rather than executing it here.
            /// </summary>
            public override void executeSkill(List<PParam3.PParamData_One._ID_Skill> skill_list = null, bool ignore_cooltime = false, bool force = false)
            {
                Property.SkillData  select_skill_data = null;
                
                //  skill_list == null은 조건에 의해 스킬 목록이 비어 있는 상태
                if (null == skill_list)
                {
                    // A null list picks a random normal skill for the current phase, as if the
                    // target were at distance 0.
                    select_skill_data = this.Property.getRandomNormalSkillData(this.Property.Phase, 0f);
                }
                else
                {
                    Property.SkillData  existing_skill_data = null;
                    List<Property.SkillData>    cooltime_skill_list = null;
                    List<Property.SkillData>    max_cooltime_skill_list = null;
                    
                    //  예약된 스킬 ID를 데이터 목록에서 검색하고 쿨타임이 지난 것은 따로 목록을 구성한다.
                    //  사용한 횟수가 가장 적은 스킬을 찾기 위한 처리
                    int     try_count_min = int.MaxValue;
                    
                    // A phase with no skill list reserves nothing.
                    if (false == this.Property.NormalSkillList.ContainsKey(this.Property.Phase))
                    {
                        return;
                    }
                        
                    cooltime_skill_list = this.Property.NormalSkillList[this.Property.Phase];
                    max_cooltime_skill_list = new List<Property.SkillData>();
                    // Each listed ID is matched against the phase's skills and unknown IDs are
                    // skipped; ready skills, or all matched ones when ignore_cooltime is set, are
                    // collected while the lowest UseCount is tracked.
                    for (int i = 0; i < skill_list.Count; ++i)
                    {
                        existing_skill_data = cooltime_skill_list.Find(x => x.ID == skill_list[i]);
                        
                        if (null != existing_skill_data)
                        {
                            //  강제 실행이라면 쿨타임 무시
                            if (ignore_cooltime || existing_skill_data.RemainCooltime <= 0f)
                            {
                                if (try_count_min > existing_skill_data.UseCount)
                                {
                                    try_count_min = existing_skill_data.UseCount;
                                }

                                // A duplicate ID in skill_list adds the same skill twice and
                                // doubles its share of the random pick.
                                max_cooltime_skill_list.Add(existing_skill_data);
                            }
                        }
                    }
                    
                    //  예약된 스킬 목록 중 쿨타임이 지난 스킬만 목록에 남긴다.
                    //  쿨타임이 지난 것 중 가장 사용한 횟수가 적은 것만 목록에 남긴다.
                    List<Property.SkillData>    min_skill_list = new List<Property.SkillData>();
                    // Keeps only the least-used ready skills: with A used twice, B once and C once
                    // but still cooling down, A and B are ready, the minimum is 1, and B alone
                    // remains.
                    for (int i = 0;i < max_cooltime_skill_list.Count; ++i)
                    {
                        if (try_count_min == max_cooltime_skill_list[i].UseCount)
                        {
                            min_skill_list.Add(max_cooltime_skill_list[i]);
                        }
                    }

                    select_skill_data = ExtensionMethods.Random(min_skill_list);
                }
                
                // The reservation goes to whichever high state is current; HighState_Activate
                // stores it as its reserved skill.
                if (null != select_skill_data)
                {
                    _current_state.message(new Message_ReserveSkill() { SkillID = select_skill_data.ID });
                }
            }
            
            public override void increasePhase()
            {
                base.increasePhase();

                //  IDLE 상태로 만들면 _raid_boss_phase_loss() 함수를 필요에 의해 여러번 호출했을 때
                //  내가 생각한대로 되지 않는다. 예) Phase 3 -> 1 -> 2, 이렇게 되어버림)
                if (_current_state.ThisType == HighState.Type.Engage)
                {
                    // Only an engaged boss switches to the Phase high state; the phase effect
                    // below advances regardless.
                    changeState(HighState.Type.Phase);
                }

                if (null != _phaseEffect)
                {
                    _phaseEffect.Increase();
                }
            }

            public override void addVariable(string name, AI.Event.Variable variable)
            {
                _variable_table.Add(name, variable);
            }
            public override AI.Event.Variable getVariable(string name)
            {
                // Unknown names give null.
                if (_variable_table.ContainsKey(name) == true)
                {
                    return _variable_table[name];
                }

                return null;
            }
            public override void setVariable(string name, string value)
            {
                // Unknown names are ignored and post nothing; a known variable is updated, and the
                // raw string value is posted in a Message_ChangedVariable.
                AI.Event.Variable   variable = getVariable(name);

                if (null != variable)
                {
                    variable.setValue(value);

                    Message_ChangedVariable msg = new Message_ChangedVariable() { Name = name, Value = value };
                    Singleton<MessageCenter>.Instance.Post<Message_ChangedVariable>(this, msg);
                }
            }

            public override void addData(AI.Event.Data data)
            { 
                _data_list.Add(data); 
            }
            public override List<T> getAllData<T>() 
            {
                // Collects every entry assignable to T in the order added; the list is empty when
                // none match.
                List<T> ret = new List<T>();
                for (int i = 0; i < _data_list.Count; ++i)
                {
                    if (_data_list[i] is T)
                    {
                        ret.Add((T)_data_list[i]);
                    }
                }

                return ret;
            }
            public override T getData<T>() 
            {                
                // Returns the first entry assignable to T, or null; later entries of that type are
                // never returned, so in _prepareData the first Data_AttackDelay or
                // Data_EncircleType added wins.
                for (int i = 0; i < _data_list.Count; ++i)
                {
                    if (_data_list[i] is T)
                    {
                        return (T)_data_list[i];
                    }
                }

                return null;
            }
            public override void addCondition(AI.Event.Condition condition)
            {
                // Conditions of any other process type are not kept.
                if (condition.ThisProcessType == AI.Event.Condition.ProcessType.Update)
                {
                    _update_conditions.Add(condition);
                }
                else if (condition.ThisProcessType == AI.Event.Condition.ProcessType.Event)
                {
                    _event_conditions.Add(condition);
                }
            }

            protected override void _setup()
            {
                // The low states added between each _PUSH_HIGH and _POP_HIGH are the ones that
                // high state runs; HighState_Activate registered here gives the boss its Engage
                // state.
                _PUSH_HIGH(new HighState_Spawn());
                    _ADD_LOW(new LowState_Animation());
                _POP_HIGH();
                
                _PUSH_HIGH(new HighState_Patrol());
                    _ADD_LOW(new LowState_Idle());
                    _ADD_LOW(new LowState_Move());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Activate());
                    _ADD_LOW(new LowState_Idle());
                    _ADD_LOW(new LowState_Move());
                    _ADD_LOW(new LowState_Attack());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Phase());
                    _ADD_LOW(new LowState_Idle());
                    _ADD_LOW(new LowState_Move());
                    _ADD_LOW(new LowState_Attack());
                _POP_HIGH();

                //  이벤트 몬스터를 제외하면 corpse 상태에서 나가는 일이 없으니 시신에 대한 처리를 
                //  HighState에서 하지 않고 Owner에서 한다.
                _PUSH_HIGH(new HighState_Corpse());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Escape());
                    _ADD_LOW(new LowState_Move());
                _POP_HIGH();                

                _PUSH_HIGH(new HighState_Nothing());
                    _ADD_LOW(new LowState_Idle());
                _POP_HIGH();                
                                
                // Melee is the default, and _prepareData may overwrite it from a Data_EncircleType
                // entry.
                this.Property.ThisEncircleType = Property.EncircleType.Melee;

                changeState(HighState.Type.Spawn, true);

                //  파일 파싱
                //  AI 파일 명칭은 보스 마다 다르다.
                AI.Event.Register   event_register = new AI.Event.Register();
                // parse receives this controller, and the prepare steps that follow read the data
                // and conditions it holds, so they must run after parsing.
                event_register.parse(this.Property.AIFile, this);

                _prepareData();
                _prepareConditions();
                _prepareSkills();
                
                Message_AISpawned   msg = new Message_AISpawned();
                msg.Unit = this.Property.Owner;
                Singleton<MessageCenter>.Instance.Post<Message_AISpawned>(this, msg);
                
                //  보스전 연출용
                AI.Event.Data_Phase phaseData = this.getData<AI.Event.Data_Phase>();
                if(phaseData != null)
                {
                    // The name is searched in the PO.AI namespace; Type.GetType with a name that
                    // is not assembly-qualified looks only in the calling assembly and mscorlib,
                    // and an unknown name yields null and no effect.
                    System.Type phaseType = System.Type.GetType($"PO.AI.{phaseData.ClassName}");
                    if( phaseType != null )
                    {
                        // The type needs a constructor taking (Object, Data_Phase), as
                        // PhaseEffect_Common has; CreateInstance throws MissingMethodException
                        // otherwise, and the cast throws if the type does not derive from
                        // PhaseEffect.
                        PhaseEffect cutSceneInst = (PhaseEffect)System.Activator.CreateInstance( phaseType , new System.Object[] { this, phaseData } );
                        _phaseEffect = cutSceneInst;
                    }                    
                }
            }

            private void _prepareData()
            {
                // A missing data entry leaves the existing AttackDelay or encircle type as it was.
                AI.Event.Data_AttackDelay   attackDelayData = this.getData<AI.Event.Data_AttackDelay>();
                if (null != attackDelayData)
                {
                    this.Property.AttackDelay = attackDelayData.Time;
                }

                AI.Event.Data_EncircleType  encircleTypeData = this.getData<AI.Event.Data_EncircleType>();
                if (null != encircleTypeData)
                {
                    this.Property.ThisEncircleType = encircleTypeData.EncircleType;
                }
            }
            private void _prepareConditions()
            {
                // Each update and event condition is prepared once, after parsing.
                for (int i = 0; i < _update_conditions.Count; ++i)
                {
                    _update_conditions[i].prepare();
                }

                for (int i = 0; i < _event_conditions.Count; ++i)
                {
                    _event_conditions[i].prepare();
                }
            }
            private void _prepareSkills()
            {
                List<AI.Event.Data_Skill>   data_skill_list = this.getAllData<AI.Event.Data_Skill>();
                for (int i = 0; i < data_skill_list.Count; ++i)
                {
                    Property.SkillData  skill_data = new Property.SkillData();
                    skill_data.ID = data_skill_list[i].ID;
                    skill_data.Cooltime = data_skill_list[i].Cooltime;
                    // RemainCooltime starts at the full Cooltime, so each skill begins on
                    // cooldown.
                    skill_data.RemainCooltime = data_skill_list[i].Cooltime;
                    skill_data.Probability = data_skill_list[i].Probability;

                    // The skill table is indexed by the numeric skill ID; MaxDist is its
                    // AttackMaxDist scaled by Constants.DIVIDE_VALUE.
                    PParam3.PParamData_One.Data_Skill   data = PParam.Instance.GetData_Skill((int)data_skill_list[i].ID);
                    skill_data.MaxDist = data.AttackMaxDist * Constants.DIVIDE_VALUE;

                    //  ATTACK_TYPE == 1는 일반 공격
                    skill_data.IsNormalAttack = (data.AttackType == 1);

                    // Skills are grouped under the phase given in the AI file, the same key
                    // executeSkill reads from NormalSkillList.
                    this.Property.addNormalSkillData(data_skill_list[i].Phase, skill_data);
                }

                // Probabilities are recalculated once, after every skill has been added.
                Property.recalculateSkillProbability();
            }

            private void _resetEscapeTimer()
            {
                _escape_timer = 1f;
            }

            private void _resetRelocateTimer()
            {
                // RefreshLocateDelay with ±10% spread: a delay of 5 gives a timer between 4.5 and
                // 5.5.
                float   percent = this.Property.RefreshLocateDelay * 0.1f;
                _relocate_timer = (this.Property.RefreshLocateDelay + UnityEngine.Random.Range(-percent, percent));
            }
        }

        /// <summary>
        /// Server-driven boss: high-state changes and targets arrive as messages, and only the
        /// corpse check runs locally.
        /// </summary>
        public sealed class RaidBoss_Remote : Object
        {
            public RaidBoss_Remote(Property property)
                : base(property)
            {
                this.Property.ThisControlType = Property.ControlType.Server;
            }

            public override void update(float elapsed_time)
            {
                base.update(elapsed_time);

                //  시신 상태에 대한 처리는 HighState_Corpse 클래스 내에서만 처리해야 하는데
                //  서버 데이터로부터 강제 변화되는 경우에 대한 처리가 우선 되어야 해서 여기서 처리한다.
                if (this.Property.Owner.get().isCorpse())
                {
                    // The target is cleared before Corpse is requested.
                    this.Property.TargetUnit = null;
                    
                    changeState(HighState.Type.Corpse);

                    return;
                }
            }
            
            //  로컬 전용 AI에서는 아무것도 안해도 되기 때문에 처리가 없으나 
            //  APClient에서 서버로부터 받은 데이터 파싱해서 로컬에 적용하기 위해 만듬.
            public override void message(Message msg_data)
            {
                // The server's elapsed time is recorded before the immediate switch, so it is
                // already set when the new state is entered; messages other than StateChanged and
                // TargetChanged go to the current high state.
                if (msg_data.ThisType == Message.Type.StateChanged)
                {
                    Message_StateChanged    ss = msg_data as Message_StateChanged;

                    this.Property.SpawnElapsedTimeFromServer = ss.ElapsedTime;
                    changeStateImmediately(ss.StateType);
                }
                else if (msg_data.ThisType == Message.Type.TargetChanged)
                {
                    Message_TargetChanged   ts = msg_data as Message_TargetChanged;
                    _targetChanged(ts.TargetUnit);
                }
                else
                {
                    _current_state.message(msg_data);
                }
            }
            
            protected override void _setup()
            {
                _PUSH_HIGH(new HighState_Nothing());
                    _ADD_LOW(new LowState_Idle());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Spawn());
                    _ADD_LOW(new LowState_Animation());
                    _ADD_LOW(new LowState_Idle());
                _POP_HIGH();
                
                _PUSH_HIGH(new HighState_Patrol_Remote());
                    _ADD_LOW(new LowState_Idle());
                    _ADD_LOW(new LowState_Move());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Escape_Remote());
                    _ADD_LOW(new LowState_Idle());
                    _ADD_LOW(new LowState_Move());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Activate_Remote());
                    _ADD_LOW(new LowState_Idle());
                    _ADD_LOW(new LowState_Move());
                    _ADD_LOW(new LowState_Attack());
                    _ADD_LOW(new LowState_Animation());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Deactivate_Remote());
                    _ADD_LOW(new LowState_Animation());
                _POP_HIGH();

                //  이벤트 몬스터를 제외하면 corpse 상태에서 나가는 일이 없으니 시신에 대한 처리를 
                //  HighState에서 하지 않고 Owner에서 한다.
                _PUSH_HIGH(new HighState_Corpse());
                _POP_HIGH();
                
                // The AI file is optional here, and no prepare steps follow the parse, so no
                // skills or conditions are set up.
                if (string.IsNullOrEmpty(this.Property.AIFile) == false)
                {
                    AI.Event.Register   event_register = new AI.Event.Register();

                    event_register.parse(this.Property.AIFile, this);
                }

                this.Property.ThisEncircleType = Property.EncircleType.Melee;
                
                // Nothing is the starting state; later StateChanged messages move it on.
                changeState(HighState.Type.Nothing, true);
            }
        }

        /// <summary>
        /// Locally controlled ranged unit with the same target, escape and relocate checks as
        /// RaidBoss, plus corpse and waiting checks that come first.
        /// </summary>
        public sealed class Range : Object
        {
            private float       _escape_timer;
            private float       _relocate_timer;

            public Range(Property property)
                : base(property)
            {
                this.Property.ThisControlType = Property.ControlType.Self;
                // Unlike RaidBoss, the relocate timer starts jittered, using RefreshLocateDelay as
                // it stands at construction.
                _resetRelocateTimer();
            }
            
            public override void update(float elapsed_time)
            {
                base.update(elapsed_time);
                // Property.update runs before any early return, so it also runs for corpses and
                // waiting units.
                this.Property.update(elapsed_time);

                Unit owner = this.Property.Owner.get();
                // Death is checked before waiting, and both clear the target before requesting
                // their state.
                if (owner.isCorpse())
                {
                    this.Property.TargetUnit = null;
                    changeState(HighState.Type.Corpse);
                    return;
                }
                if (owner.IsWaiting())
                {
                    this.Property.TargetUnit = null;
                    changeState(HighState.Type.Nothing);
                    return;
                }

                // Active time builds up only on frames that pass the corpse and waiting checks.
                this.Property.TimeAfterActivated += elapsed_time;
                
                if (Ref.check(this.Property.TargetUnit) == false || this.Property.TargetUnit.get().isCorpse())
                {
                    changeState(HighState.Type.Patrol);

                    return;
                }

                if (0f != this.Property.EscapeDist)
                {
                    _escape_timer -= elapsed_time;

                    if (_escape_timer <= 0f)
                    {
                        _resetEscapeTimer();

                        Vector3 escape_to_target = (owner.getPosition() - this.Property.SpawnedPosition);
                        if (escape_to_target.sqrMagnitude > (this.Property.EscapeDist * this.Property.EscapeDist))
                        {
                            changeState(HighState.Type.Escape);
                            
                            return;
                        }
                    }
                }

                //  현재 높은 단계 상태가 Idle, Move Low State 반복 실행 상태인지 검사해야 하므로
                //  귀찮게 이렇게 검사 해야 함.
                //  boss의 Attack은 calledByAI(True)이므로 LowState가 Attack일 때는
                //  세팅되지 않는다.
                if (0f < this.Property.RefreshLocateDelay && _current_state.ThisType == HighState.Type.Engage)
                {
                    // Counts down only while the high state reports Engage.
                    _relocate_timer -= elapsed_time;

                    if (_relocate_timer <= 0f)
                    {
                        _resetRelocateTimer();

                        this.Property.RefreshLocateFlag = true;
                    }
                }
            }
            
            public override void message(Message msg_data)
            {
                Message.Type message_type = msg_data.ThisType;

                switch (message_type)
                {
                    case Message.Type.Hit:
                        {
                            Message_Hit hit_data = msg_data as Message_Hit;

                            //  Patrol 처리하는 상태라면 타겟을 결정하고 전투 상태로 변경함
                            if (Ref.check(hit_data.Attacker) && !hit_data.Attacker.get().isCorpse() && false == Ref.check(this.Property.Owner.get().getMainTargetUnit()))
                            {
                                this.Property.Owner.get().setMainTargetUnit(hit_data.Attacker);
                                this.Property.Owner.get().setBattleStance(BattleStance.Battle);
                            }
                        }
                        break;

                    case Message.Type.TargetChanged:
                        {
                            Message_TargetChanged   target_change = msg_data as Message_TargetChanged;
                            
                            _targetChanged(target_change.TargetUnit);
                        }
                        break;

                    case Message.Type.StateChanged:
                        {
                            Message_StateChanged    state_changed = msg_data as Message_StateChanged;
                            
                            // A Sickness state change is ignored; any other type switches
                            // immediately.
                            if(state_changed.StateType == HighState.Type.Sickness)
                            {
                                break;
                            }

                            changeStateImmediately(state_changed.StateType);
                        }
                        break;

                    // Patrol point changes, like any message type not listed, do nothing.
                    case Message.Type.PatrolPointChanged:
                        break;
                }
            }
            
            private void _resetEscapeTimer()
            {
                _escape_timer = 1f;
            }

            private void _resetRelocateTimer()
            {
                float   percent = this.Property.RefreshLocateDelay * 0.1f;
                _relocate_timer = (this.Property.RefreshLocateDelay + UnityEngine.Random.Range(-percent, percent));
            }

            protected override void _setup()
            {
                _PUSH_HIGH(new HighState_Patrol());
                    _ADD_LOW(new LowState_Idle());
                    _ADD_LOW(new LowState_Move());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Engage());
                    _ADD_LOW(new LowState_Idle());
                    _ADD_LOW(new LowState_Move());
                    _ADD_LOW(new LowState_Attack());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Corpse());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Escape());
                    _ADD_LOW(new LowState_Move());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Nothing());
                    _ADD_LOW(new LowState_Idle());
                _POP_HIGH();

                this.Property.ThisEncircleType = Property.EncircleType.Range;
                changeState(HighState.Type.Patrol, true);
            }
        }

        /// <summary>
        /// Server-driven ranged unit: Sickness state changes are dropped, TargetChanged sets the
        /// target, and other messages go to the current high state.
        /// </summary>
        public sealed class Range_Remote : Object
        {
            public Range_Remote(Property property)
                : base(property)
            {
                this.Property.ThisControlType = Property.ControlType.Server;
            }

            public override void update(float elapsed_time)
            {
                base.update(elapsed_time);

                // The corpse check runs on every update and clears the target before requesting
                // Corpse.
                if (this.Property.Owner.get().isCorpse())
                {
                    this.Property.TargetUnit = null;

                    changeState(HighState.Type.Corpse);

                    return;
                }
            }
            
            public override void message(Message msg_data)
            {
                if (msg_data.ThisType == Message.Type.StateChanged)
                {
                    Message_StateChanged    ss = msg_data as Message_StateChanged;

                    if(ss.StateType == HighState.Type.Sickness)
                    {
                        return;
                    }

                    changeStateImmediately(ss.StateType);
                }
                else if (msg_data.ThisType == Message.Type.TargetChanged)
                {
                    Message_TargetChanged   ts = msg_data as Message_TargetChanged;

                    _targetChanged(ts.TargetUnit);
                }
                else
                {
                    _current_state.message(msg_data);
                }
            }

            protected override void _setup()
            {
                _PUSH_HIGH(new HighState_Nothing());
                    _ADD_LOW(new LowState_Idle());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Patrol_Remote());
                    _ADD_LOW(new LowState_Idle());
                    _ADD_LOW(new LowState_Move());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Engage_Remote());
                    _ADD_LOW(new LowState_Idle());
                    _ADD_LOW(new LowState_Move());
                    _ADD_LOW(new LowState_Attack());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Corpse());
                _POP_HIGH();

                _PUSH_HIGH(new HighState_Escape_Remote());
                    _ADD_LOW(new LowState_Idle());
                    _ADD_LOW(new LowState_Move());
                _POP_HIGH();
                
                this.Property.ThisEncircleType = Property.EncircleType.Range;
                // Unlike RaidBoss_Remote, this one starts in Patrol rather than Nothing.
                changeState(HighState.Type.Patrol, true);
            }
        }
        
        /// <summary>
        /// Controller with a single Nothing high state; hits set a main target and battle stance
        /// but never change its high state.
        /// </summary>
        public sealed class Scarecrow : Object
        {
            public Scarecrow(Property property)
                : base(property)
            {
            }
            
            public override void update(float elapsed_time)
            {
                base.update(elapsed_time);
            }
            
            public override void message(Message msg_data)
            {
                Message.Type message_type = msg_data.ThisType;

                switch (message_type)
                {
                    case Message.Type.Hit:
                        {
                            Message_Hit hit_data = msg_data as Message_Hit;

                            //  Patrol 처리하는 상태라면 타겟을 결정하고 전투 상태로 변경함
                            if (Ref.check(hit_data.Attacker) && !hit_data.Attacker.get().isCorpse() && false == Ref.check(this.Property.Owner.get().getMainTargetUnit()))
                            {
                                this.Property.Owner.get().setMainTargetUnit(hit_data.Attacker);
                                this.Property.Owner.get().setBattleStance(BattleStance.Battle);
                            }
                        }
                        break;
                }
            }
            
            protected override void _setup()
            {
                _PUSH_HIGH(new HighState_Nothing());
                    _ADD_LOW(new LowState_Idle());
                _POP_HIGH();

                changeState(HighState.Type.Nothing, true);
            }
        }

        public abstract class PhaseEffect
        {
            /// <summary>
            /// Chosen through Data_Phase.PhaseType; PhaseEffect_Common handles Ani, Skill and
            /// CutScene.
            /// </summary>
            public enum Type
            {
                None    = 0,
                Custom  = 1,
                Ani     = 2,
                Skill   = 3,
                CutScene = 4
            }
            /// <summary>
            /// Skill watched by the Skill phase type until it finishes.
            /// </summary>
            protected Skill.Object _phaseSkill       = null;
            protected Object _ownerAI                = null;
            protected AI.Event.Data_Phase _phaseData = null;
            /// <summary>
            /// Skill to reserve on the Phase high state; PhaseEffect_Common treats 0 as nothing
            /// pending.
            /// </summary>
            protected PParam3.PParamData_One._ID_Skill _reserveSkillID;
            /// <summary>
            /// Index of the next phase entry; it is incremented after _start, so the first Increase
            /// reads entry 0.
            /// </summary>
            protected int _phase = 0;

            public bool IsEffectEnd { get; protected set; }

            public PhaseEffect(Object ownerAI, AI.Event.Data_Phase phaseData)
            {
                _ownerAI = ownerAI;
                _phaseData = phaseData;
            }

            public abstract void update(float deltaTime);
            public virtual void Increase()
            {
                // Clearing IsEffectEnd first lets update run again for the new phase.
                IsEffectEnd = false;
                _start();
                _phase++;
            }
            public abstract void checkPhase(float deltaTime);

            protected void ReserveSkill(PParam3.PParamData_One._ID_Skill skillID)
            {
                // Force-finishes whatever skill the owner is using before storing the ID.
                var skill = _ownerAI.Property.Owner.get().getCurrentSkill();
                if (skill != null)
                    skill.forceFinish();
                _reserveSkillID = skillID;
            }
          
            protected abstract void _start();
        }

        /// <summary>
        /// Default phase effect, driven by the phase data's type and parameter list.
        /// </summary>
        public class PhaseEffect_Common : PhaseEffect
        {
            public PhaseEffect_Common(Object ownerAI, AI.Event.Data_Phase phaseData)
                        : base(ownerAI, phaseData)
            {
            }

            public override void update(float deltaTime)
            {
                // Once the effect has ended nothing runs until the next Increase.
                if (IsEffectEnd)
                    return;

                if (_phaseData.PhaseType == Type.Ani)
                {

                }
                else if (_phaseData.PhaseType == Type.Skill)
                {
                    // Waits for the HighState_Phase high state; the first such frame sends the
                    // reserved skill, and later frames watch the owner's current skill and end the
                    // effect when there is none or it has finished.
                    if (_ownerAI.currentState() is HighState_Phase)
                    {
                        //페이즈 넘어간 첫번째 프레임에 예약 스킬을 세팅한다.
                        if (_reserveSkillID != 0)
                        {
                            _ownerAI.currentState().message(new Message_ReserveSkill() { SkillID = _reserveSkillID });

                            _reserveSkillID = 0;
                        }
                        else
                        {
                            if (_phaseSkill == null)
                                _phaseSkill = _ownerAI.Property.Owner.get().getCurrentSkill();

                            //스킬 연출이 끝나면 finish
                            if (_phaseSkill == null ||
                                _phaseSkill.isFinished() == true)
                            {
                                IsEffectEnd = true;
                            }
                        }
                    }
                }
            }


            protected override void _start()
            {
                if (_phaseData.PhaseType == Type.Ani)
                {
                    // Ani and CutScene always use the first parameter, whatever the phase.
                    string aniName = _phaseData.PhaseParameter[0];
                    PlayAni(aniName);
                }
                else if (_phaseData.PhaseType == Type.Skill)
                {
                    // Skill uses the parameter at the current phase index: with parameters [A, B],
                    // the first two Increase calls reserve A and B, and the third finds Count 2
                    // not above 2 and reserves nothing.
                    _phaseSkill = null;
                    PParam3.PParamData_One._ID_Skill skillID = PParam3.PParamData_One._ID_Skill.SKILL_Temp_Attack;
                    if (_phaseData.PhaseParameter.Count > _phase)
                    {
                        // skillID starts as SKILL_Temp_Attack and is passed by ref to
                        // tryStringToEnum before it is reserved.
                        Utility.tryStringToEnum<PParam3.PParamData_One._ID_Skill>(_phaseData.PhaseParameter[_phase], ref skillID);

                        _reserveSkillID = skillID;
                    }
                }
                else if (_phaseData.PhaseType == Type.CutScene)
                {
                    string cutSceneName = _phaseData.PhaseParameter[0];

                    PlayCutScene(cutSceneName);
                }
            }

            public override void checkPhase(float deltaTime)
            {
            }

            /// <summary>
            /// Empty virtual hooks that _start calls for the Ani and CutScene types.
            /// </summary>
            public virtual void PlayAni(string aniName) { }
            public virtual void PlayCutScene(string cutSceneName) { }
        }
    }
}
