/*
 * Sets a named variable on the owning AI object when executed. Table parameters arrive through
 * addParameter in the order set by _setupParameterTypes, index 0 as the variable name and index 1
 * as the value, and execute later writes that value as raw text.
 */
using System;
using UnityEngine;
using PO;

namespace PO.AI.Event
{
    /// <summary>
    /// 변수를 세팅하는 액션
    /// </summary>
    public sealed class Action_SetVariable : Action
    {
        private string _variable_name = String.Empty;
        private string _value = String.Empty;


        public Action_SetVariable(Object ai_object) : base(ai_object)
        {
        }

        public override bool execute()
        {
            var variable = _ai_object.getVariable(_variable_name);
            // A name that finds no variable is skipped silently; true is returned either way.
            if (variable != null)
            {
                variable.setValue(_value);
            }

            return true;
        }

        public override void addParameter(int index, string parameter)
        {
            switch (_getParamType(index))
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
            }
        }

        protected override void _setupParameterTypes()
        {
            _addParamType(ParameterType.Name);
            _addParamType(ParameterType.Value);
        }
    }
}
