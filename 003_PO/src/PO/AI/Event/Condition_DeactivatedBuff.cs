/*
 * Runs its actions when this AI's own unit loses a specific buff. A Message_DeactivatedBuff passes
 * the filter only if its sender is the owner's unit object and its BuffID equals the configured
 * one; the observer then checks the BuffID again before calling executeActions. Buff id and
 * once/repeat mode come from parameters at indices 0 and 1, and must be set before prepare, which
 * copies the once flag into the subscription.
 */
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// 버프가 비활성화되었을때 발동
    /// </summary>
    public sealed class Condition_DeactivatedBuff : Condition
    {
        private PParam3.PParamData_One._ID_Buff _buff_id;
        /// <summary>
        /// False by default, so each matching deactivation runs the actions until the Once
        /// parameter reads "once".
        /// </summary>
        private bool _once_check = false;
        

        public Condition_DeactivatedBuff(Object ai_object) : base(ProcessType.Event, ai_object)
        {
            
        }

        public override void prepare()
        {
            Singleton<MessageCenter>.Instance.Add<Message_DeactivatedBuff>(
                delegate(object sender, Message_DeactivatedBuff msg)
                {
                    if (msg.BuffID == _buff_id)
                        executeActions();
                }, 
                delegate(object sender, Message_DeactivatedBuff msg)
                {
                    // Compared by reference against the unit object behind the owner ref, so buffs
                    // ending on any other unit are ignored.
                    if (sender != _ai_object.Property.Owner.get())
                    {
                        return false;
                    }

                    if (msg.BuffID != _buff_id)
                    {
                        return false;
                    }

                    return true;
                },
                _once_check);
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
                case ParameterType.BuffID:
                    Utility.tryStringToEnum(parameter, ref _buff_id, false);
                    break;
                case ParameterType.Once:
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

        protected override void _setupParameterTypes()
        {
            _addParamType(ParameterType.BuffID);
            _addParamType(ParameterType.Once);
        }
    }
}
