/*
 * Runs a two-level AI state machine: a high-level state owns a table of low-level states keyed by
 * LowState.Type and forwards each update to the active one. Low states ask for changes through a
 * callback wired to changeState, which only records a reservation. The next _updateAndChangeState
 * applies it through changeStateImmediately before updating the low state, so a change asked for
 * during one frame takes effect on the next. HighState_Activate is the engage state: each update
 * it fires a reserved or random skill when the attack timer and range allow, and otherwise claims
 * a slot around the target from its encircle formation and orders a move to it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    namespace AI
    {
        //  이 클래스에서는 여러 개의 Low Level AI State를 결합해서 High Level AI State를 만들어내고
        //  Low Level AI State는 유닛의 기본 동작을 처리하고 수치를 변경한다.
        public abstract class HighState
        {
            /// <summary>
            /// Activate shares the value 3 with Engage, so the two names compare equal, and
            /// HighState_Activate, built with Engage, matches either.
            /// </summary>
            public enum Type
            {
                None        = -1,

                Nothing     = 0,
                Spawn       = 1,
                Patrol      = 2,
                Engage      = 3,
                Escape      = 4,
                Corpse      = 5,
                Deactivate  = 6,                
                Sickness    = 7,                
                Phase       = 8,                
                Search      = 9,
                Battle      = 10,
                Result      = 11,

                //  이전 버전 호환 상태 형
                Activate    = 3
            }

            public Type                 ThisType { get; private set; }

            /// <summary>
            /// Must be assigned through _setProperty before any _addState call, because each added
            /// low state receives the value this property holds at that moment.
            /// </summary>
            public Property             Property { get; protected set; }
            
            /// <summary>
            /// Pending low-state change, where None means nothing is pending; each changeState call
            /// overwrites it, so within one frame the last request wins, and its force flag lands
            /// in _reserved_state_change_flag.
            /// </summary>
            protected LowState.Type                             _reserved_state_type = LowState.Type.None;
            protected bool                                      _reserved_state_change_flag = false;

            /// <summary>
            /// Null until the first successful changeStateImmediately; HighState_Activate.update
            /// reads its ThisType directly, so a low state must have been entered before that runs.
            /// </summary>
            protected LowState                                  _current_state = null;
            /// <summary>
            /// One instance per low-state type; Dictionary.Add in _addState throws if the same type
            /// is registered twice.
            /// </summary>
            private Dictionary<LowState.Type, LowState>         _state_table = new Dictionary<LowState.Type, LowState>(Comparer.AILowStateTypeComparer.Instance);

            protected System.Action<Type, bool>                 _change_high_state = null;

            public HighState(Type this_type)
            {
                ThisType = this_type;
            }
            public abstract void enter(Type prev_state);
            public abstract void leave();
            /// <summary>
            /// HighState_Activate calls this first, so the pending low-state change is applied and
            /// the low state updated before its own checks read _current_state.
            /// </summary>
            public virtual void update(float elapsed_time)
            {
                _updateAndChangeState(elapsed_time);
            }
            public abstract void message(Message msg_data);
            
            //  지연 체인지
            public void changeState(LowState.Type type, bool force = false)
            {
                // Deferred change: unless forced, a request for the type already active is
                // dropped. The check looks only at the current state and not at an earlier
                // reservation, so such a request leaves that reservation in place. A forced
                // request re-enters even the active type.
                if (force == false)
                {
                    if (null != _current_state && _current_state.ThisType == type)
                    {
                        return;
                    }
                }
                
                // Keeping the force flag lets _updateAndChangeState re-enter the same type when
                // the request was forced.
                _reserved_state_type = type;
                _reserved_state_change_flag = force;
            }

            //  바로 바꾸기 체인지
            public void changeStateImmediately(LowState.Type type, bool force)
            {
                // Leaves the current low state, enters the new one with the previous type, and
                // clears any pending reservation, so an older deferred request cannot undo this
                // change on the next update.
                if (force == false)
                {
                    if (null != _current_state && _current_state.ThisType == type)
                    {
                        return;
                    }
                }
                
                // prev_type stays None when no state was active, and that is what the first
                // entered low state receives.
                LowState.Type   prev_type = LowState.Type.None;
                if (null != _current_state)
                {
                    prev_type = _current_state.ThisType;

                    _current_state.leave();
                }

                LowState    find_state = null;

                _state_table.TryGetValue(type, out find_state);
                // Only registered types are entered; for an unregistered type _current_state is
                // not replaced.
                if (_state_table.TryGetValue(type, out find_state) == true)
                {
                    find_state.enter(prev_type);

                    _current_state = find_state;
                }
                
                _reserved_state_type = LowState.Type.None;
            }

            public LowState currentState()
            {
                return _current_state;
            }

            /// <summary>
            /// Wires the low state to the deferred changeState, so a change a low state asks for
            /// takes effect on the next update; it also hands the low state the current Property.
            /// </summary>
            internal void _addState(LowState state)
            {
                state._setChangeCallback(changeState);
                state._setProperty(this.Property);
                _state_table.Add(state.ThisType, state);
            }

            internal void _setChangeCallback(System.Action<HighState.Type, bool> callback)
            {
                _change_high_state  = callback;
            }
            
            internal void _setProperty(Property property)
            {
                this.Property               = property;
            }
            
            /// <summary>
            /// Applying the reservation before the update means a newly entered low state gets its
            /// first update in the same call that entered it.
            /// </summary>
            internal void _updateAndChangeState(float elapsed_time)
            {
                if (_reserved_state_type != LowState.Type.None)
                {
                    changeStateImmediately(_reserved_state_type, _reserved_state_change_flag);

                    _reserved_state_type = LowState.Type.None;
                }

                if (null != _current_state)
                {
                    _current_state.update(elapsed_time);
                }
            }
        }
        
        /// <summary>
        /// Engage behaviour: attacks come first, and chasing through the target's encircle
        /// formation happens only in the Idle or Move low state.
        /// </summary>
        public sealed class HighState_Activate : HighState
        {
            /// <summary>
            /// Slot reserved in the target's encircle formation; it is freed on leave or before a
            /// new one is requested, but only if the ticket's Owner still equals this unit.
            /// </summary>
            private PO.AI.EncircleFormation.Ticket    _ticket = null;
            
            /// <summary>
            /// Counts down only on updates where a new ticket was needed; after a move order it is
            /// reset to 0.3 seconds.
            /// </summary>
            private float       _move_timer = 0f;
            
            /// <summary>
            /// Counts down only while the low state is not Attack and normal skills exist;
            /// _resetAttackTimer sets it to AttackDelay with ±10% spread.
            /// </summary>
            private float       _attack_timer = 0f;
            
            /// <summary>
            /// The default value means no reservation; it is cleared after execution or by
            /// ClearReserveSkill.
            /// </summary>
            private PParam3.PParamData_One._ID_Skill        _reserved_skill_id = default(PParam3.PParamData_One._ID_Skill);

            public HighState_Activate()
                : base(HighState.Type.Engage)
            {
            }
            
            public override void update(float elapsed_time)
            {
                base.update(elapsed_time);

                this.Property.TimeAfterActivated += elapsed_time;

                // A target reference that fails the check is cleared, and nothing else runs this
                // frame.
                if (Ref.check(this.Property.TargetUnit) == false)
                {
                    this.Property.TargetUnit = null;
                    return;
                }
                
                Unit owner_unit     = this.Property.Owner.get();
                Unit target_unit    = this.Property.TargetUnit.get();
                
                // A dead target stops both attacking and chasing, but the reference is kept.
                if (target_unit.isCorpse())
                {
                    return;
                }
                
                // An Abnormal owner gets a deferred Idle and skips the attack and chase logic.
                if (owner_unit.getStateType() == UnitState.Type.Abnormal)
                {
                    changeState(LowState.Type.Idle);
                    return;
                }

                // Copies this state's target to the unit's main target only when the unit has
                // none.
                if (false == Ref.check(owner_unit.getMainTargetUnit()))
                {
                    owner_unit.setMainTargetUnit(this.Property.TargetUnit);
                }
                
                // Planar vector to the target; its length drives both the attack range check and
                // the engage distance check.
                Vector3 owner_to_target = (target_unit.getPosition2D() - owner_unit.getPosition2D());
                
                //  자신의 Unit에 설정된 데이터에 의거하여 항상 공격을 먼저 구함
                //  Idle, Move 상태에서만 전투 중 연속적인 스킬 사용처리할 수 있도록 하고 
                //  Attack 상태에서 스킬 사용은 Low Level AI 에서 자체적으로 수행함.
                //  ex) Melee형 스킬(평타->강타) 연속기
                if (_current_state.ThisType != LowState.Type.Attack && 0 < this.Property.NormalSkillList.Count)
                {
                    //  이벤트에 의한 강제 스킬 사용이 있는지 검사
                    if (_reserved_skill_id != default(PParam3.PParamData_One._ID_Skill))
                    {
                        // A reserved skill skips both the attack timer and the range check, and
                        // the timer is restarted so the next random skill waits a full delay.
                        _resetAttackTimer();

                        _executeResevedSkill(false);

                        return;
                    }
                    
                    // The timer runs only outside Attack, so time spent attacking does not count
                    // toward the next attack.
                    _attack_timer -= elapsed_time;
                    
                    //  거리 정보
                    float   cur_dist = 0f;
                    // Short-circuit: the range test, and so cur_dist, is computed only once the
                    // timer has run out.
                    if (_attack_timer <= 0f && _isInAttackRange(owner_to_target, owner_unit.getRadius(), target_unit.getRadius(), ref cur_dist))
                    {
                        _resetAttackTimer();

                        _executeRandomSkill(cur_dist);

                        return;
                    }
                }

                //  모든 종류의 스킬 사용에 대한 처리 후에 추격 처리
                if (_current_state.ThisType == LowState.Type.Idle || _current_state.ThisType == LowState.Type.Move)
                {
                    // Because chasing runs only in Idle or Move, a unit in Attack holds its place
                    // until the low state returns to one of them.
                    PO.AI.EncircleFormation   ef = target_unit.getEncircleFormation();

                    // A new ticket is sought only when the current one is missing, yielded, on
                    // layer 2, flagged for refresh or too far away; otherwise nothing below runs
                    // this frame.
                    if (_needNewTicketing(owner_to_target, this.Property.TargetUnit))
                    {
                        PO.AI.EncircleFormation.Handle    yield_target_handle = PO.AI.EncircleFormation.Handle.None;
                        
                        //  먼저 예약해 둔 티켓에 대한 처리를 해 둔다.
                        if (null != _ticket)
                        {
                            // The old handle is kept even when the ticket is no longer owned by
                            // this unit, because during a refresh it is passed to the ticket
                            // request below.
                            yield_target_handle = _ticket.Handle;
                            if (_ticket.Owner != null && _ticket.Owner.Equals(this.Property.Owner))
                                _ticket.free();
                            _ticket = null;
                        }

                        int                                 free_relocate_point_min = 0;
                        var                                 free_relocate_point_handle = PO.AI.EncircleFormation.Handle.None;
                        
                        // Only a refresh passes the old handle and MinRelocatePoint; otherwise
                        // None and 0 are passed.
                        if (this.Property.RefreshLocateFlag == true)
                        {
                            free_relocate_point_handle = yield_target_handle;
                            free_relocate_point_min = this.Property.MinRelocatePoint;
                        }

                        // Melee units try getTicket_1, then steal a slot sized by the owner's
                        // radius, then try getTicket_2; ranged units use getTicket_R. Any other
                        // encircle type gets no ticket and issues no move.
                        if (this.Property.ThisEncircleType == PO.AI.Property.EncircleType.Melee)
                        {
                            _ticket = ef.getTicket_1(this.Property.Owner, this.Property.Weight, this.Property.EngageMinDist, free_relocate_point_handle, free_relocate_point_min);
                            
                            if (null == _ticket)
                            {
                                _ticket = ef.stealTicket(this.Property.Owner, this.Property.Weight, owner_unit.getRadius());
                            }
                            if (null == _ticket)
                            {
                                _ticket = ef.getTicket_2(this.Property.Owner, this.Property.Weight, this.Property.EngageMinDist, free_relocate_point_handle, free_relocate_point_min);
                            }
                        }
                        else if (this.Property.ThisEncircleType == PO.AI.Property.EncircleType.Range)
                        {
                            _ticket = ef.getTicket_R(this.Property.Owner, this.Property.Weight, this.Property.EngageMinDist, free_relocate_point_handle, free_relocate_point_min);
                        }

                        if (null != _ticket)
                        {
                            // Decrementing here means the move timer only advances on frames that
                            // sought a new ticket.
                            _move_timer -= elapsed_time;

                            // RefreshLocateFlag bypasses the 0.3-second throttle.
                            if (_move_timer <= 0f || true == this.Property.RefreshLocateFlag)
                            {
                                //  이미 티켓의 위치값을 점유해서 오고 있는 상황이니 그만 두고 추격이나 계속하자
                                if (this.Property.ReservedData_Move.MovePoint != _ticket.Position)
                                {
                                    // The flag is cleared only when a move is actually issued, so
                                    // a refresh request stays pending while the stored move point
                                    // already matches the ticket.
                                    _resetMoveTimer();
                                    
                                    ef.refreshTicket(_ticket, this.Property.Owner);
                                    this.Property.RefreshLocateFlag = false;

                                    //  갱신된 위치로 Move 명령
                                    this.Property.ReservedData_Move.MovePoint = _ticket.Position + (Vector3.up * 0.1f);
                                    this.Property.ReservedData_Move.AlwaysRotateToTarget = true; //! 융단 폭격식 응집된 몬스터 펼치기(회오리 치는 것 방지)
                                    
                                    // Forced, so the Move low state is re-entered with the new
                                    // point even when the unit is already moving.
                                    changeState(LowState.Type.Move, true);
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Sets the battle stance and defaults the target to the world's main hero when none is
            /// valid. It copies the target to the unit's main target, posts Message_AIActivated,
            /// restarts the attack timer and calls startAllSkillCooltime.
            /// </summary>
            public override void enter(Type prev_state)
            {
                this.Property.Owner.get().setBattleStance(BattleStance.Battle);

                // Forced, so Idle is entered even if it was the low state left active when this
                // high state was last left.
                changeState(LowState.Type.Idle, true);

                if (false == Ref.check(this.Property.TargetUnit))
                {
                    this.Property.TargetUnit = SingletonMB<World>.Instance.getMainHero().asUnit();
                }

                this.Property.Owner.get().setMainTargetUnit(this.Property.TargetUnit);

                Message_AIActivated msg = new Message_AIActivated();
                msg.Unit = this.Property.Owner;
                Singleton<MessageCenter>.Instance.Post<Message_AIActivated>(this, msg);

                _resetAttackTimer();

                this.Property.startAllSkillCooltime();
            }

            public override void leave()
            {
                // Frees the slot only if this unit still owns it, but always drops the reference.
                if (null != _ticket)
                {
                    if (_ticket.Owner != null && _ticket.Owner.Equals(this.Property.Owner))
                        _ticket.free();
                    _ticket = null;
                }
            }

            public override void message(Message msg_data)
            {
                Message.Type    msg_type = msg_data.ThisType;
                
                switch (msg_type)
                {
                    case Message.Type.ReserveSkill:
                        {
                            Message_ReserveSkill    rs = (Message_ReserveSkill)msg_data;
                            
                            // Stored even when forced, because _executeResevedSkill looks the ID
                            // up from this field and clears it afterwards; an unforced reservation
                            // waits for the next update outside Attack.
                            _reserved_skill_id      = rs.SkillID;
                            
                            if (true == rs.ForceExecute)
                            {
                                // Forced execution switches to Attack at once, re-entering Attack
                                // even if it is already active.
                                _executeResevedSkill(rs.ForceExecute);
                            }
                        }
                        break;

                    case Message.Type.ClearReserveSkill:
                        {
                            _reserved_skill_id = default(PParam3.PParamData_One._ID_Skill);
                        }
                        break;

                    default:
                        break;
                }
            }
            
            private void _resetMoveTimer()
            {
                _move_timer = 0.3f;
            }

            private void _resetAttackTimer()
            {
                // Example: an AttackDelay of 2 gives percent 0.2, so the timer lands between 1.8
                // and 2.2.
                float   percent = this.Property.AttackDelay * 0.1f;
                _attack_timer = (this.Property.AttackDelay + UnityEngine.Random.Range(-percent, percent));
            }
            
            private bool _isInAttackRange(Vector3 owner_to_target, float owner_radius, float target_radius, ref float cur_dist)
            {
                // Edge-to-edge gap less 0.1: centres 5 apart with radii 1 and 1.5 give 5 - 2.5 -
                // 0.1 = 2.4.
                cur_dist = (owner_to_target.magnitude - (owner_radius + target_radius)) - 0.1f;
                return this.Property.existSkillInDist(cur_dist, 1);
            }
            
            private bool _needNewTicketing(Vector3 owner_to_target, UnitRef target)
            {
                //  예약을 하지 않은 상태
                if (null == _ticket)
                {
                    return true;
                }

                //  이미 자리를 양보하고 있는데 다시 양보하려고 함
                if (_ticket.YieldFlag)
                {
                    return true;
                }
                
                //  2层目의 자리라면 다시 자리를 잡도록 시도함
                if (_ticket.isLayer2())
                {
                    return true;
                }

                //  이전에 AI를 OFF한 이유가 몬스터가 돌아다녀서 그랬을 확률이 높으니 갱신을 해준다.
                if (this.Property.RefreshLocateFlag == true)
                {
                    return true;
                }

                // Beyond engage range plus both radii plus 0.1, compared in squares: EngageMinDist
                // 2 with radii 0.5 and 1 gives 3.6, so any distance over 3.6 (12.96 squared) asks
                // for a new ticket.
                float   test_dist = this.Property.EngageMinDist + this.Property.Owner.get().getRadius() + target.get().getRadius() + 0.1f;
                if (owner_to_target.sqrMagnitude > (test_dist * test_dist))
                {
                    return true;
                }

                // A unit that has drifted more than its own radius from its slot also asks for a
                // new ticket; this uses full positions, unlike the planar target vector.
                Vector3 self_to_ticket = _ticket.Position - this.Property.Owner.get().getPosition();
                test_dist   = this.Property.Owner.get().getRadius();
                if (self_to_ticket.sqrMagnitude > (test_dist * test_dist))
                {
                    return true;
                }
                
                return false;
            }

            private void _executeRandomSkill(float cur_dist)
            {
                // The phase and the edge gap choose the skill; a null result leaves the low state
                // unchanged.
                Property.SkillData   selected_skill_data = this.Property.getRandomNormalSkillData(this.Property.Phase, cur_dist);
                _executeSkill(selected_skill_data, false);

                // With MovePoint zeroed, the next ticket check sees a point different from any
                // slot away from the origin and issues a fresh move.
                this.Property.ReservedData_Move.MovePoint = Vector3.zero;
            }

            private void _executeResevedSkill(bool force)
            {
                // The reserved ID is looked up for the current phase, and the reservation is
                // cleared whether or not a skill was found.
                Property.SkillData   selected_skill_data = this.Property.getNormalSkillData(_reserved_skill_id, this.Property.Phase);
                _executeSkill(selected_skill_data, force);
                
                _reserved_skill_id = default(PParam3.PParamData_One._ID_Skill);
            }

            private void _executeSkill(Property.SkillData skill_data, bool force)
            {
                // Null skill data changes nothing; otherwise the skill goes into
                // ReservedData_Skill with zero position and direction, and the state switches
                // straight to Attack without the deferred path.
                if (null != skill_data)
                {
                    this.Property.ReservedData_Skill.SkillData  = skill_data;
                    this.Property.ReservedData_Skill.Position   = Vector3.zero;
                    this.Property.ReservedData_Skill.Direction  = Vector3.zero;

                    changeStateImmediately(LowState.Type.Attack, force);
                }
            }
        }
    }
}
