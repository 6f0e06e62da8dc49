/*
 * Scripted AI event actions. Each action declares, in order, the parameter types it expects, takes
 * string parameters by position through addParameter, stores them in fields, and applies them when
 * execute runs. The targets are the AI object, the trap and area managers, or the owner unit. The
 * base constructor builds the parameter type list, so it is ready before any addParameter call.
 * Parameters should all be added before execute. Every action here returns true from execute.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.AI
{
    namespace Event
    {
        /// <summary>
        /// Subclasses declare parameter types in order in _setupParameterTypes. File parameter N is
        /// interpreted by the Nth declared type, and extra parameters map to None and are ignored.
        /// </summary>
        public abstract class Action
        {
            /// <summary>
            /// Shared by all subclasses and read when execute runs, not when parameters are added.
            /// It is set once by the constructor and set to null by clear.
            /// </summary>
            protected Object _ai_object = null;

            /// <summary>
            /// The return value reports success. Every subclass here returns true unconditionally,
            /// including those that do nothing.
            /// </summary>
            public abstract bool execute();

            /// <summary>
            /// The index is the parameter's position. Subclasses pass it to _getParamType to choose
            /// which field the string fills, so an index beyond the declared types is dropped.
            /// </summary>
            public abstract void addParameter(int index, string parameter);
            protected abstract void _setupParameterTypes();

            /// <summary>
            /// Counts the declared types, not the parameters received. For example,
            /// Action_ActivateTrap declares two and reports 2, whatever addParameter has been
            /// given.
            /// </summary>
            public int NeedParamCount { get { return _param_types.Count; } }

            #region Internal Variables
            /// <summary>
            /// The field initializer runs before the base constructor body, so the list already
            /// exists when the constructor calls _setupParameterTypes.
            /// </summary>
            private List<ParameterType> _param_types = new List<ParameterType>();
            #endregion

            public Action(Object ai_object)
            {
                _ai_object = ai_object;
                // Virtual call from the base constructor: subclass field initializers have already
                // run, but the subclass constructor body has not.
                _setupParameterTypes();
            }

            /// <summary>
            /// Only the AI object reference is released. Parsed parameter fields and the declared
            /// type list stay as they are.
            /// </summary>
            public virtual void clear()
            {
                _ai_object = null;
            }

            #region Internal Functions
            protected void _addParamType(ParameterType param_type)
            {
                _param_types.Add(param_type);
            }

            /// <summary>
            /// Maps a position to its declared type. With two declared types, index 1 returns the
            /// second and index 2 returns None, which every addParameter switch ignores.
            /// </summary>
            protected ParameterType _getParamType(int index)
            {
                if (_param_types.Count > index)
                    return _param_types[index];

                return ParameterType.None;
            }
            #endregion
        }

        /// <summary>
        /// Parameter 0 is the trap tag to match and parameter 1 is the target area name.
        /// </summary>
        public sealed class Action_ActivateTrap : Action
        {
            #region Internal Variables
            string _variable_name = string.Empty;
            string _area_name = string.Empty;
            #endregion

            public Action_ActivateTrap(Object ai_object) : base(ai_object) { }

            /// <summary>
            /// Activates every trap whose tag equals the name and moves it to the named area. The
            /// area is looked up per trap, and an unknown area name would throw.
            /// </summary>
            public override bool execute()
            {
                // Fetched once and passed as the activating unit to every matching trap.
                var hero = SingletonMB<World>.Instance.getMainHero();

                // Walks every registered trap. The key is the trap reference and the value carries
                // the tag used for matching.
                var map_ref = Singleton<TrapManager>.Instance.GetTrapInfos().GetEnumerator();
                while (map_ref.MoveNext())
                {
                    TrapRef trap_ref = map_ref.Current.Key;
                    // An exact, case-sensitive string match, so a tag differing only in case does
                    // not match.
                    if (_variable_name.Equals(map_ref.Current.Value.Tag))
                    {
                        // Activation happens before the reposition, so each matching trap is
                        // activated and then moved.
                        Singleton<TrapManager>.Instance.ActivateTrap(trap_ref, hero.asUnit());

                        Area area = Singleton<AreaManager>.Instance.getArea(_area_name);
                        trap_ref.get().setPosition(area.getPosition());
                    }
                }
                return true;
            }

            /// <summary>
            /// Index 0 fills the tag and index 1 fills the area name. Any other index is ignored.
            /// </summary>
            public override void addParameter(int index, string parameter)
            {
                switch (_getParamType(index))
                {
                    case ParameterType.Name:
                        {
                            _variable_name = parameter;
                        }
                        break;
                    case ParameterType.AreaName:
                        {
                            _area_name = parameter;
                        }
                        break;
                }
            }

            protected override void _setupParameterTypes()
            {
                _addParamType(ParameterType.Name);
                _addParamType(ParameterType.AreaName);
            }
        }

        /// <summary>
        /// Declares no parameters, so NeedParamCount is 0 and every addParameter call is ignored.
        /// execute changes nothing and reports success.
        /// </summary>
        public sealed class Action_Approach : Action
        {
            public Action_Approach(Object ai_object) : base(ai_object) { }

            public override bool execute()
            {
                return true;
            }

            public override void addParameter(int index, string parameter)
            {
            }

            protected override void _setupParameterTypes()
            {
            }
        }

        /// <summary>
        /// Parameter 0 is the prefab name. Parameter 1, declared as Value, is the bone name to
        /// attach to.
        /// </summary>
        public sealed class Action_AttachExtraObject : Action
        {
            #region Internal Variables
            private int _attachedObjId = 0;
            string _prefabName = string.Empty;
            string _dummyBoneName = string.Empty;
            #endregion

            public Action_AttachExtraObject(Object ai_object) : base(ai_object) { }

            public override bool execute()
            {
                // The owner is read from the AI object's property at execute time, so it reflects
                // the owner current then.
                UnitRef owner = _ai_object.Property.Owner;
                // Keeps the id returned for the attached object so it can be read later through
                // GetAttachedObjId.
                _attachedObjId = owner.get().attachExtraObject(_prefabName, _dummyBoneName, string.Empty);

                return true;
            }

            public override void addParameter(int index, string parameter)
            {
                switch (_getParamType(index))
                {
                    case ParameterType.Name:
                        {
                            _prefabName = parameter;
                        }
                        break;
                    case ParameterType.Value:
                        {
                            _dummyBoneName = parameter;
                        }
                        break;
                }
            }

            protected override void _setupParameterTypes()
            {
                _addParamType(ParameterType.Name);
                _addParamType(ParameterType.Value);
            }

            /// <summary>
            /// Returns 0 until execute has run. Each later execute overwrites it with the newest
            /// id.
            /// </summary>
            public int GetAttachedObjId()
            {
                return _attachedObjId;
            }
        }

        /// <summary>
        /// Takes a single Value parameter and writes it to the AI object's attack delay.
        /// </summary>
        public sealed class Action_ChangeAttackDelay : Action
        {
            #region Internal Variables
            float _attackDelay = 0.0f;
            #endregion

            public Action_ChangeAttackDelay(Object ai_object) : base(ai_object) { }

            public override bool execute()
            {
                // Overwrites the property on every execute with the same parsed value.
                _ai_object.Property.AttackDelay = _attackDelay;
                return true;
            }

            public override void addParameter(int index, string parameter)
            {
                ParameterType param_type = _getParamType(index);
                if (param_type == ParameterType.Value)
                {
                    // This overload uses the current culture. On failure TryParse writes 0, so an
                    // unparsable string sets the delay to 0 instead of keeping the earlier value.
                    float.TryParse(parameter, out _attackDelay);
                }
            }

            protected override void _setupParameterTypes()
            {
                _addParamType(ParameterType.Value);
            }
        }

        /// <summary>
        /// Uses the same tag matching as Action_ActivateTrap but only deactivates, with no
        /// activating unit and no repositioning.
        /// </summary>
        public sealed class Action_DeactivateTrap : Action
        {
            #region Internal Variables
            string _variable_name = string.Empty;
            #endregion

            public Action_DeactivateTrap(Object ai_object) : base(ai_object) { }

            public override bool execute()
            {               
                // Visits every registered trap, so all traps sharing the tag are deactivated, not
                // just the first.
                var map_ref = Singleton<TrapManager>.Instance.GetTrapInfos().GetEnumerator();
                while (map_ref.MoveNext())
                {
                    TrapRef trap_ref = map_ref.Current.Key;
                    if (_variable_name.Equals(map_ref.Current.Value.Tag))
                    {
                        Singleton<TrapManager>.Instance.DeactivateTrap(trap_ref);
                    }
                }
                return true;
            }

            public override void addParameter(int index, string parameter)
            {
                ParameterType param_type = _getParamType(index);
                if (param_type == ParameterType.Name)
                {
                    _variable_name = parameter;
                }
            }

            protected override void _setupParameterTypes()
            {
                _addParamType(ParameterType.Name);
            }
        }

        /// <summary>
        /// Parameter 0 is the skill id list or the Random keyword. Parameter 1 holds keywords that
        /// set the cooltime and force flags passed to executeSkill.
        /// </summary>
        public sealed class Action_ExecuteSkill : Action
        {
            #region Internal Variables
            bool _all_random = false;
            bool _ignore_cooltime = false;
            bool _force = false;
            /// <summary>
            /// Read only when _all_random is false. It is filled by addParameter and never cleared.
            /// </summary>
            List<PParam3.PParamData_One._ID_Skill> _skill_list = new List<PParam3.PParamData_One._ID_Skill>();
            #endregion

            public Action_ExecuteSkill(Object ai_object) : base(ai_object) { }

            public override bool execute()
            {
                // Passing a null list means any skill may be chosen.
                _ai_object.executeSkill(_all_random ? null : _skill_list, _ignore_cooltime, _force);
                return true;
            }

            public override void addParameter(int index, string parameter)
            {
                switch (_getParamType(index))
                {
                    case ParameterType.SkillID:
                        {
                            // If the field contains the Random keyword, the semicolon-separated id
                            // list is ignored. Ids that fail to parse are added as the enum
                            // default.
                            _all_random = Condition._checkKeyword(parameter).Exists(x => x == Keyword.Random);
                            if (!_all_random)
                            {
                                // For example, a field holding two ids separated by one semicolon
                                // gives two pieces, each parsed and appended in order.
                                var text = parameter.Split(';');
                                for (int i = 0; i < text.Length; ++i)
                                {
                                    PParam3.PParamData_One._ID_Skill id = default(PParam3.PParamData_One._ID_Skill);
                                    Utility.tryStringToEnum(text[i], ref id);
                                    // Each call appends, so parsing the same action twice
                                    // duplicates ids.
                                    _skill_list.Add(id);
                                }
                            }
                        }
                        break;
                    case ParameterType.Keywords:
                        {
                            // Only IgnoreCooltime and Force are acted on. Both flags are only ever
                            // set to true, so repeating a keyword has no extra effect and a later
                            // call cannot turn one off.
                            var keywords = Condition._checkKeyword(parameter);
                            for (int i = 0; i < keywords.Count; ++i)
                            {
                                if (keywords[i] == Keyword.IgnoreCooltime)
                                    _ignore_cooltime = true;

                                if (keywords[i] == Keyword.Force)
                                    _force = true;
                            }
                        }
                        break;
                }
            }

            protected override void _setupParameterTypes()
            {
                _addParamType(ParameterType.SkillID);
                _addParamType(ParameterType.Keywords);
            }
        }

        /// <summary>
        /// Declares no parameters. Each execute advances the AI object's phase once, so running it
        /// twice advances it twice.
        /// </summary>
        public sealed class Action_IncreasePhase : Action
        {
            public Action_IncreasePhase(Object ai_object) : base(ai_object) { }

            public override bool execute()
            {
                _ai_object.increasePhase();
                return true;
            }

            public override void addParameter(int index, string parameter)
            {
            }

            protected override void _setupParameterTypes()
            {
            }
        }

        /// <summary>
        /// Declares no parameters, so NeedParamCount is 0. execute changes nothing and returns
        /// true.
        /// </summary>
        public sealed class Action_MoveTo : Action
        {
            public Action_MoveTo(Object ai_object) : base(ai_object) { }

            public override bool execute()
            {
                return true;
            }

            public override void addParameter(int index, string parameter)
            {
            }

            protected override void _setupParameterTypes()
            {
            }
        }


    }
}
