/*
 * Applies an arithmetic operator and operand to a named Register variable and stores the result
 * through ChangeVariableAndPostMessage. Setup reads the key, the operator, the operand and an
 * optional delay in seconds. With no delay, the change happens at once. With a delay, the current
 * value is remembered, and the change runs on a timer only if the variable still holds that value.
 */
namespace PO.Event
{
    public sealed class Action_OperationVariable : Action
    {
        private string _key = string.Empty;
        private string _op = string.Empty;
        private int _value = 0;

        private float _delay = 0f;

        

        protected override void _SetupParameter()
        {
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _key);
            Helper.ConvertToOperator(_GetParameter(ParamIdx._2), ref _op);
            Helper.ConvertTo<int>(_GetParameter(ParamIdx._3), ref _value);
            Helper.ConvertTo<float>(_GetParameter(ParamIdx._4), ref _delay);

        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            if (_delay > 0f)
            {
                // Example: if the value is 3 now and another action sets it to 4 before the timer
                // fires, the delayed change is dropped.
                int startValue = Singleton<Register>.Instance.GetVariableValue(_key);
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(_delay, () => 
                {
                    _DelayedExecute(startValue);
                });
            }
            else
            {
                int val = Singleton<Register>.Instance.GetVariableValue(_key);

                int op_val = _Operation(val, _op, _value);
                

                Singleton<Register>.Instance.ChangeVariableAndPostMessage(_key, op_val);
            }
        }

        private void _DelayedExecute(int startValue)
        {
            if(Singleton<Register>.Instance == null)
            {
                Logger.error("Register.Instance가 null 이다!!!");
                return;
            }

            // An action whose _stop flag is set does not apply its delayed change.
            if (_stop == true)
            {
                return;
            }

            int endValue = Singleton<Register>.Instance.GetVariableValue(_key);
            if (startValue != endValue)
            {
                return;
            }

            // Reads the value again; at this point it equals endValue.
            int val = Singleton<Register>.Instance.GetVariableValue(_key);

            int op_val = _Operation(val, _op, _value);


            Singleton<Register>.Instance.ChangeVariableAndPostMessage(_key, op_val);
        }

        /// <summary>
        /// Uses integer arithmetic, so 7 / 2 gives 3. An operator other than the four listed yields
        /// 0, and that 0 then overwrites the variable.
        /// </summary>
        private int _Operation(int currValue, string op, int opValue)
        {
            if (op.Equals("+"))
            {
                return currValue + opValue;
            }
            else if (op.Equals("-"))
            {
                return currValue - opValue;
            }
            else if (op.Equals("*"))
            {
                return currValue * opValue;
            }
            else if (op.Equals("/"))
            {
                return currValue / opValue;
            }

            return 0;
        }
    }

}
