/*
 * Runs its actions when a Message_ChangedVariable reports that a named variable now holds a given
 * value. Name, value and once/repeat mode are read from table parameters at indices 0, 1 and 2,
 * and prepare registers a filtered observer with the MessageCenter; check always returns false
 * because firing is message-driven.
 */
using System;
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// 변수 비교 컨테이너로 변수를 검색한뒤 값을 비교한다
    /// </summary>
    public sealed class Condition_CompareVariable : Condition
    {
        private string _variable_name = String.Empty;
        private string _value = String.Empty;
        /// <summary>
        /// Defaults to repeat, so every matching change runs the actions unless the Once parameter
        /// says "once".
        /// </summary>
        private bool _once_check = false;


        public Condition_CompareVariable(Object ai_object) : base(ProcessType.Event, ai_object)
        {
            
        }

        public override void prepare()
        {
            // Call after all parameters are added: the once flag is copied into the subscription
            // here, while name and value are read from the fields on each message.
            Singleton<MessageCenter>.Instance.Add<Message_ChangedVariable>(
                delegate(object sender, Message_ChangedVariable msg)
                {
                    executeActions();
                },
                delegate(object sender, Message_ChangedVariable msg)
                {
                    // Messages for other variable names are dropped first.
                    if (_variable_name.Equals(msg.Name) == false)
                    {
                        return false;
                    }

                    // Exact, case-sensitive text comparison: a stored "10" does not match a
                    // reported "10.0".
                    if (_value.Equals(msg.Value) == false)
                    {
                        return false;
                    }

                    return true;
                }, _once_check);
        }

        public override bool check(float elapsed_time)
        {
            return false;
        }

        public override void addParameter(int index, string parameter)
        {
            var type = _getParamType(index);
            switch (type)
            {
                case ParameterType.Name:
                {
                    _variable_name = parameter;
                    break;
                }
                case ParameterType.Value:
                {
                    _value = parameter;
                    break;
                }
                case ParameterType.Once:
                {
                    var checkOnce = parameter.ToLower();
                    if (checkOnce.Equals("once"))
                    {
                        _once_check = true;
                        break;
                    }

                    if (checkOnce.Equals("repeat"))
                    {
                        _once_check = false;
                        break;
                    }
                    break;
                }
            }
        }

        protected override void _setupParameterTypes()
        {
            _addParamType(ParameterType.Name);
            _addParamType(ParameterType.Value);
            _addParamType(ParameterType.Once);
        }
    }
}
