/*
 * Sets a Register variable from an event, either at once or after a delay. A delayed write
 * remembers the variable's value at execution time and is applied only if nothing changed that
 * value in the meantime. While the game server connection is down, the delayed write is handed to
 * the Register's reconnect waiting list instead; the connection state comes from the
 * IConnectListner callbacks.
 */
using System;

namespace PO.Event
{
    public sealed class Action_SetVariable : Action, IConnectListner
    {
        private string _varKey = string.Empty;
        private int _varValue = 0;
        private float _varDelay = 0.0f;
        private bool _reconnecting = false;

        /// <summary>
        /// Parameters are the variable key, the value to set and the delay in seconds; a delay of
        /// zero or less writes immediately.
        /// </summary>
        protected override void _SetupParameter()
        {
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _varKey);
            Helper.ConvertTo<int>(_GetParameter(ParamIdx._2), ref _varValue);
            Helper.ConvertTo<float>(_GetParameter(ParamIdx._3), ref _varDelay);
        }

        public override void PostCreated()
        {
        }

        protected override void _Execute(Message message)
        {
            if (_varDelay > 0.0f)
            {
                // Example: the variable holds 2 when this runs with a delay of 3; if another
                // action sets it to 5 within those 3 seconds, the delayed write is dropped.
                var startValue = Singleton<Register>.Instance.GetVariableValue(this._varKey);
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(_varDelay, () => { _DelayedExecute(startValue); });
            }
            else
            {
                Singleton<Register>.Instance.ChangeVariableAndPostMessage(_varKey, _varValue);
            }
        }
        private void _DelayedExecute(int startValue)
        {
            if (Singleton<Register>.Instance == null)
            {
                Logger.error("Register.Instance가 null 이다!!!");
                return;
            }

            if (this._reconnecting)
            {
                Singleton<Register>.Instance.AddReconnWaiting(this);
                return;
            }

            // _stop comes from the base Action; when it is true, the pending write is dropped.
            if (_stop == true)
            {
                return;
            }

            var currentValue = Singleton<Register>.Instance.GetVariableValue(this._varKey);
            if (startValue == currentValue)
            {
                Singleton<Register>.Instance.ChangeVariableAndPostMessage(this._varKey, this._varValue);
            }
        }

        public void OnReconnectedGameServer()
        {
            this._reconnecting = false;
        }

        public void OnDisconnectedGameServer()
        {
            this._reconnecting = true;
        }

    }
}
