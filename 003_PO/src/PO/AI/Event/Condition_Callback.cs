/*
 * Runs its actions when a Message_Callback arrives whose CallbackIdentifier equals the configured
 * id. The id and a once/repeat mode come from table parameters at index 0 and 1; prepare then
 * registers the observer and filter with the MessageCenter, passing the mode as the subscription's
 * once flag.
 */
using System;
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// 다른 객체에서 콜백을 날렸을 경우에 실행된다
    /// </summary>
    public sealed class Condition_Callback : Condition
    {
        private string _callbackId = String.Empty;
        /// <summary>
        /// Defaults to once; only the exact words "once" or "repeat", in any letter case, change
        /// it.
        /// </summary>
        private bool _once_check = true;


        public Condition_Callback(Object ai_object) : base(ProcessType.Update, ai_object)
        {
        }

        public override void prepare()
        {
            // _once_check is passed by value when prepare runs, so the Once parameter must be
            // added before prepare to take effect; _callbackId is read inside the filter on each
            // message.
            Singleton<MessageCenter>.Instance.Add<Message_Callback>(
                delegate(object sender, Message_Callback msg)
                {
                    executeActions();
                },
                delegate(object sender, Message_Callback msg)
                {
                    if (msg.CallbackIdentifier == _callbackId)
                    {
                        return true;
                    }

                    return false;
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
                case ParameterType.Value:
                    _callbackId = parameter;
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
            _addParamType(ParameterType.Value);
            _addParamType(ParameterType.Once);
        }
    }
}
