#define TEST
#define DETAIL
#define P3DEV

using PO.AI.Event;
using PO.Skill;
using PParam3;
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace PO.AI
{
    /// <summary>
    /// AI 오브젝트는 Owner(Monster, Hero)와 거의 동일한 개념이다.
    /// 몬스터 종류에 따라 AI가 다를 것이므로 상속을 염두하고 virtual로 선언하였다.
    /// Boss AI가 존재한다면 그것을 상속받아 Boss 용으로 구현하면 된다
    /// </summary>
    public abstract class Object
    {
        HighState _pushed_high_state = null;                                                /// 가장 마지막에 push한 high state (기본적으로 그것에 low state를 들어넣는다.)
        protected HighState _current_state = null;                                          /// 현재 변하고 있는 상태(High state)
        protected HighState.Type _reserved_state_type = HighState.Type.None;
        protected bool _reserved_state_change_flag = false;

        protected Dictionary<string, Variable> _variable_table = new Dictionary<string, Variable>();
        protected List<Data> _data_list = new List<Data>();
        protected List<Condition> _update_conditions = new List<Condition>();
        protected List<Condition> _event_conditions = new List<Condition>();
        Dictionary<HighState.Type, HighState> _state_table = new Dictionary<HighState.Type, HighState>(Comparer.AIHighStateTypeComparer.Instance);
        protected PhaseEffect _phaseEffect;

        /// <summary>
        /// 오브젝트의 속성 정보
        /// </summary>
        public Property Property { get; protected set; }

        /// <summary>
        /// 초기 설정. Json 설정에 의함.
        /// </summary>
        public Object(Property property)
        {
            Property = property;
            _setup();
        }

        /// <summary>
        /// AI 틱 함. 
        /// </summary>
        /// <param name="elapsed_time"></param>
        public virtual void update(float elapsed_time)
        {
            //> 오브젝트의 환경에 따른 High AI 종류가 결정되면 그것을 변경하도록 한다.
            //  혹은 사건에 의해 변경
            if (_reserved_state_type != HighState.Type.None)
            {
                // A reservation is applied at the start of the next tick, before the current state
                // updates. A changeState call made inside a state's update therefore takes effect
                // one tick later.
                changeStateImmediately(_reserved_state_type, _reserved_state_change_flag);
                _reserved_state_type = HighState.Type.None;
            }

            // _setup must have entered a state by this point. The state is only set through
            // changeStateImmediately, so a subclass that never enters one has a null state here.
            _current_state.update(elapsed_time);
        }

        /// <summary>
        /// 오브젝트가 사라질 때 호출된다.
        /// </summary>
        public virtual void destroy()
        {
        }

        /// <summary>
        /// 오브젝트에 전달된 메시지를 처리한다.
        /// </summary>
        /// <param name="msg_data"></param>
        public abstract void message(Message msg_data);

        /// <summary>
        /// state가 다른 상태로 변할 때 호출해주는 콜백
        /// </summary>
        /// <param name="type"> Low 인지 High 인지 </param>
        /// <param name="force"> 반드시 변경해야 하는 상황 </param>
        public void changeState(HighState.Type type, bool force = false)
        {
            // A request for the state already running is dropped unless force is set. With force,
            // the same state is left and entered again.
            if (force == false
                && _current_state != null && _current_state.ThisType == type)
            {
                return;
            }

            // Only one reservation is kept. A later call in the same tick overwrites an earlier
            // one, including its force flag.
            _reserved_state_type = type;
            _reserved_state_change_flag = force;
        }

        /// <summary>
        /// state가 다른 상태로 변할 때 호출해주는 콜백
        /// </summary>
        /// <param name="type"> Low 인지 High 인지 </param>
        /// <param name="force"> 반드시 변경해야 하는 상황 </param>
        public void changeStateImmediately(HighState.Type type, bool force = false)
        {
            if (force == false
                && _current_state != null && _current_state.ThisType == type)
            {
                return;
            }

            HighState.Type prev_high_state_type = HighState.Type.None;
            if (_current_state != null)
            {
                prev_high_state_type = _current_state.ThisType;
                // The old state is left before the new type is looked up. If the type is not in
                // the table, the old state has already run leave but stays the current state.
                _current_state.leave();
            }

            HighState new_high_state = null;
            _state_table.TryGetValue(type, out new_high_state);

            if (_state_table.TryGetValue(type, out new_high_state) == true)
            {
                // enter receives the previous type. On the first entry that type is None.
                new_high_state.enter(prev_high_state_type);
                _current_state = new_high_state;
            }

            // Clearing here also discards any changeState request queued before this direct call.
            _reserved_state_type = HighState.Type.None;
        }

        public HighState currentState()
        {
            return _current_state;
        }

        public HighState.Type currentStateType()
        {
            if (_current_state != null)
            {
                return _current_state.ThisType;
            }

            return HighState.Type.None;
        }

        /// <summary>
        /// 몬스터의 스킬을 사용한다.(네트워크에서도 사용되지만 몬스터 스킬 사용은 몬스터AI가 관여한다.)
        /// </summary>
        /// <param name="skill_list"> 지정된 스킬에서 결정한다. 값이 없다면 몬스터의 정보에 따라 결정한다.(일반) </param>
        /// <param name="ignore_cooltime"> 쿨타임 무시 여부 </param>
        public virtual void executeSkill(List<PParamData_One._ID_Skill> skill_list = null, bool ignore_cooltime = false, bool force = false)
        {
            Property.SkillData selected_skill_data = null;

            //> 지정된 스킬이 없다면 약공을 선택한다.
            if (skill_list == null)
            {
                // A distance of 0 turns off the range filter, so only phase, silence, cooldown,
                // probability and use count decide the pick.
                selected_skill_data = Property.getRandomNormalSkillData(Property.Phase, 0.0f);
            }
            else
            {
                List<Property.SkillData> skill_data_list;
                // Only the current phase's normal list is searched. IDs that belong to other
                // phases or to the range list are ignored.
                if (Property.NormalSkillList.TryGetValue(Property.Phase, out skill_data_list) == false)
                {
                    return;
                }

                //> 지정된 스킬에서 사용 횟수가 적은 것을 고른다
                List<Property.SkillData> skill_priority_list = new List<Property.SkillData>();
                // The minimum counts only skills that passed the cooldown filter, so a skill still
                // cooling down never lowers it.
                int min_use_count = int.MaxValue;
                for (int skill_index = 0; skill_index < skill_list.Count; ++skill_index)
                {
                    var skill_data = skill_data_list.Find((Property.SkillData x) => { return x.ID == skill_list[skill_index]; });
                    if (skill_data != null)
                    {
                        if (ignore_cooltime == false && skill_data.RemainCooltime > 0.0f)
                        {
                            continue;
                        }

                        if (min_use_count > skill_data.UseCount)
                        {
                            min_use_count = skill_data.UseCount;
                        }

                        skill_priority_list.Add(skill_data);
                    }
                }

                // 사용 횟수가 가장 적은 것들만 구한다
                var refined_skill_priority_list = new List<Property.SkillData>();
                for (int i = 0; i < skill_priority_list.Count; ++i)
                {
                    // Among the listed skills that are ready, only the least-used ones remain.
                    // Example: use counts 2, 1, 1 leave the two skills used once, and one of them
                    // is chosen at random.
                    if (min_use_count == skill_priority_list[i].UseCount)
                    {
                        refined_skill_priority_list.Add(skill_priority_list[i]);
                    }
                }

                selected_skill_data = refined_skill_priority_list.Random();
            }

            if (selected_skill_data != null)
            {
                // The skill is not cast here. The current high state is asked to reserve it and
                // handles it in its own flow.
                _current_state.message(new Message_ReserveSkill { SkillID = selected_skill_data.ID, ForceExecute = force });
            }
        }

        /// <summary>
        /// 오브젝트의 단계를 올린다. 주로 보스가 체력에 따른 단계 변화를 주기위해 존재한다.
        /// </summary>
        public virtual void increasePhase()
        {
            // Phase is raised before the state change is requested, so the Phase state reads the
            // new value when it enters on the next tick.
            ++Property.Phase;
            // Only a unit in Engage is sent to Phase. In any other state only the number and the
            // effect advance.
            if (_current_state.ThisType == HighState.Type.Engage)
            {
                changeState(HighState.Type.Phase, false);
            }

            if (_phaseEffect != null)
            {
                _phaseEffect.Increase();
            }
        }

        public virtual void addVariable(string name, Variable variable)
        {
            // Dictionary.Add throws when the name is already registered.
            _variable_table.Add(name, variable);
        }

        public virtual Variable getVariable(string name)
        {
            Variable ret;
            if (_variable_table.TryGetValue(name, out ret))
            {
                return ret;
            }
            return null;
        }

        public virtual void setVariable(string name, string value)
        {
            var variable = getVariable(name);
            // An unknown name is ignored and no change message is posted.
            if (variable != null)
            {
                variable.setValue(value);

                // 변화가 감지될 수 있도록 메시지 전달
                Singleton<MessageCenter>.Instance.Post(this, new Message_ChangedVariable { Name = name, Value = value });
            }
        }

        public virtual bool isExistVariable(string name)
        {
            return _variable_table.ContainsKey(name);
        }

        public virtual void addData(Data data)
        {
            _data_list.Add(data);
        }

        public virtual List<T> getAllData<T>() where T : Data
        {
            List<T> ret = new List<T>();

            for (int i = 0; i < _data_list.Count; ++i)
            {
                if (_data_list[i] is T)
                {
                    ret.Add(_data_list[i] as T);
                }
            }

            return ret;
        }

        public virtual T getData<T>() where T : Data
        {
            for (int i = 0; i < _data_list.Count; ++i)
            {
                if (_data_list[i] is T)
                {
                    // Returns the first match in insertion order. Subclasses of T match too.
                    return _data_list[i] as T;
                }
            }

            return null;
        }

        public virtual void addCondition(Condition condition)
        {
            // A condition whose process type is neither Update nor Event is not stored.
            if (condition.ThisProcessType == Condition.ProcessType.Update)
            {
                _update_conditions.Add(condition);
            }
            else if (condition.ThisProcessType == Condition.ProcessType.Event)
            {
                _event_conditions.Add(condition);
            }
        }

        /// <summary>
        /// 하위 객체에서 어떻게 구성할 것인지.. 
        /// </summary>
        protected abstract void _setup();

        /// <summary>
        /// 보스 객체의 업데이트
        /// </summary>
        /// <param name="elapsed_time"></param>
        protected virtual void _bossUpdate(float elapsed_time)
        {
            if (_phaseEffect != null)
            {
                // checkPhase runs before the effect update on every tick.
                _phaseEffect.checkPhase(elapsed_time);
                _phaseEffect.update(elapsed_time);

                if (_phaseEffect.IsEffectEnd)
                {
                    // This repeats each tick while the effect stays ended. Once the unit is in
                    // Engage, the request is dropped because force is false.
                    changeState(HighState.Type.Engage, false);
                }
            }

            for (int i = 0; i < _update_conditions.Count; ++i)
            {
                // 업데이트 조건이 맞는지 체크한다.
                if (_update_conditions[i].check(elapsed_time) == true)
                {
                    // 조건이 맞으면 액션 실행
                    _update_conditions[i].executeActions();
                }
            }
        }
        
        /// <summary>
        /// 여기 이하는 상위 state를 배치하기 위해 쓰인다. 몬스터 AI를 만들때 자동으로 호출됨.
        /// </summary>

        internal void _PUSH_HIGH(HighState high_state)
        {
            _pushed_high_state = high_state;
            // States request changes through this callback, so their changes are also deferred to
            // the next update.
            high_state._setChangeCallback(changeState);
            high_state._setProperty(Property);
            // A state type can be pushed only once, because Dictionary.Add throws on a duplicate.
            _state_table.Add(high_state.ThisType, high_state);
        }

        internal void _POP_HIGH()
        {
            _pushed_high_state = null;
        }

        internal void _ADD_LOW(LowState low_state)
        {
            // A low state goes to the high state pushed most recently. After _POP_HIGH this would
            // be null, so low states must be added between a push and a pop.
            _pushed_high_state._addState(low_state);
        }

        internal void _targetChanged(UnitRef target_unit)
        {
            Property.TargetUnit = target_unit;
            // The owner's main target is updated along with the AI's own target.
            Property.Owner.get().setMainTargetUnit(Property.TargetUnit, false, true);
        }
    }
}
