/*
 * Loads a boss AI definition from JSON and fills an AI object with what it describes. parse loads
 * the file from "GameData/BossAI" through ResourceManager and returns false for a missing or empty
 * root. Otherwise _parse reads the optional sections Variables, Data, Update and Event, in that
 * order, and returns true. Data, Condition and Action instances are created by reflection from a
 * fixed namespace prefix plus a name taken from the file. Each condition gets all its actions
 * attached before it is registered on the AI object.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.AI
{
    namespace Event
    {
        public class Register
        {
            public bool parse(string ai_filename, Object ai_object)
            {
                var root = SingletonMB<ResourceManager>.Instance.LoadJson<Dictionary<string, object>>("GameData/BossAI", ai_filename);
                if (root == null)
                    return false;

                if (root.Count == 0)
                    return false;

                return _parse(root, ai_object);
            }

            private bool _parse(Dictionary<string, object> root, Object ai_object)
            {
                if (root.ContainsKey("Variables"))
                {
                    // Each section must be an object[] whose rows are string[]; any other shape
                    // makes these casts throw InvalidCastException.
                    var variables = (object[])root["Variables"];
                    for (int i = 0; i < variables.Length; ++i)
                    {
                        var val = (string[])variables[i];
                        //0번은 타입
                        var var_type = Utility.stringToEnum<Variable.Type>(val[0]);
                        //1번은 Variable이름
                        //2번은 값
                        ai_object.addVariable(val[1], _createVariable(var_type, val[2]));
                    }
                }

                if (root.ContainsKey("Data"))
                {
                    var datas = (object[])root["Data"];
                    for (int i = 0; i < datas.Length; ++i)
                    {
                        var val = (string[])datas[i];
                        //0번은 타입
                        var data_type = Utility.stringToEnum<Data.Type>(val[0]);

                        // The whole row, type name included, is passed on, which is why the Data
                        // subclasses read from index 1. For example, a row starting with "Skill"
                        // builds PO.AI.Event.Data_Skill.
                        ai_object.addData(_createData(data_type, val));
                    }
                }

                //Update => 제시 시 판단하는 Task
                if (root.ContainsKey("Update"))
                {
                    var update = (object[])root["Update"];
                    for (int i = 0; i < update.Length; ++i)
                    {
                        // Update and Event entries are parsed the same way and differ only in the
                        // ProcessType given to the condition. Each entry is expected to be a
                        // Dictionary<string, object>.
                        _parseCondition(Condition.ProcessType.Update, update[i] as Dictionary<string, object>, ai_object);
                    }
                }


                //Event => 이벤트 발생시 판단하는 Task
                if (root.ContainsKey("Event"))
                {
                    var ev = (object[])root["Event"];
                    for (int i = 0; i < ev.Length; ++i)
                    {
                        _parseCondition(Condition.ProcessType.Event, ev[i] as Dictionary<string, object>, ai_object);
                    }
                }

                return true;
            }

            private void _parseCondition(Condition.ProcessType process_type, Dictionary<string, object> condition_action_set, Object ai_object)
            {
                // An entry without a Condition key is dropped, together with any Action list it
                // carries.
                if (!condition_action_set.ContainsKey("Condition"))
                    return;

                int param_count = 0;
                var condition = (string[])condition_action_set["Condition"];
                Condition cond = _createCondition(process_type, condition[0], ai_object);
                // Condition parameters are numbered from 0, starting with element 1 of the row.
                for (int j = 1; j < condition.Length; ++j)
                {
                    cond.addParameter(param_count++, condition[j]);
                }

                if (condition_action_set.ContainsKey("Action"))
                {
                    var ac = (object[])condition_action_set["Action"];
                    for (int j = 0; j < ac.Length; ++j)
                    {
                        // Numbering restarts at 0 for each action, so every action sees its own
                        // parameters as 0, 1 and so on.
                        param_count = 0;
                        var actions = (string[])ac[j];
                        Action action = _createAction(actions[0], ai_object);
                        for (int k = 1; k < actions.Length; ++k)
                        {
                            action.addParameter(param_count++, actions[k]);
                        }
                        cond.addAction(action);
                    }
                }
                // The condition is registered only after all of its actions are attached.
                ai_object.addCondition(cond);
            }

            private Variable _createVariable(Variable.Type type, string value)
            {
                // The value is kept as text and is parsed only when a getValue overload is called.
                var variable = new Variable(type);
                variable.setValue(value);
                return variable;
            }

            private Data _createData(Data.Type type, string[] parameters)
            {
                Data data = null;
                // System.Type.GetType with a name that has no assembly part searches only the
                // calling assembly and mscorlib. When no type matches, it returns null, and that
                // null is what addData receives. Each Data.Type member has a matching Data_ class.
                System.Type data_type = System.Type.GetType(string.Format("PO.AI.Event.Data_{0}", type.ToString()));
                if (data_type != null)
                {
                    // The arguments bind to the (Data.Type, string[]) constructor that every Data_
                    // subclass declares.
                    data = (Data)System.Activator.CreateInstance(data_type, new object[] { type, parameters });
                }

                return data;
            }

            private Condition _createCondition(Condition.ProcessType process_type, string condition_type, Object ai_object)
            {
                Condition condition = null;
                // The name is used exactly as written in the file, so "X" resolves to
                // PO.AI.Event.Condition_X. That type is constructed with the AI object as its only
                // argument, and the result is null when no such type exists.
                System.Type cond_type = System.Type.GetType(string.Format("PO.AI.Event.Condition_{0}", condition_type));
                if (cond_type != null)
                {
                    condition = (Condition)System.Activator.CreateInstance(cond_type, new object[] { ai_object });
                }
                return condition;
            }

            private Action _createAction(string action_type, Object ai_object)
            {
                Action action = null;
                // Actions are resolved the same way, under the Action_ prefix.
                System.Type a_type = System.Type.GetType(string.Format("PO.AI.Event.Action_{0}", action_type));
                if (a_type != null)
                {
                    action = (Action)System.Activator.CreateInstance(a_type, new object[] { ai_object });
                }

                return action;
            }
        }
    }
}
