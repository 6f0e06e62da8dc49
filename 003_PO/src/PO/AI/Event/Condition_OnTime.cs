/*
 * Reports true a single time, on the first check at which the AI's TimeAfterActivated reaches the
 * configured number of seconds. The delay is the only parameter; once _checked is set no later
 * check succeeds, and there is no repeat option.
 */
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// 일정 시간 이후로 발동 체크
    /// </summary>
    public sealed class Condition_OnTime : Condition
    {
        private float _time = 0.0f;
        private bool _checked = false;
        
        
        public Condition_OnTime(Object ai_object) : base(ProcessType.Update, ai_object)
        {

        }

        public override void prepare()
        {
        }

        public override bool check(float elapsed_time)
        {
            if (_checked)
            {
                return false;
            }
            
            // Compared against the activation clock itself, not against the time passed to check.
            if (_ai_object.Property.TimeAfterActivated >= _time)
            {
                _checked = true;
                return true;
            }

            return false;
        }

        public override void addParameter(int index, string parameter)
        {
            var type = _getParamType(index);
            switch (type)
            {
                case ParameterType.Time:
                    // A value that fails to parse becomes 0 seconds.
                    float.TryParse(parameter, out _time);
                    break;
            }
        }

        protected override void _setupParameterTypes()
        {
            _addParamType(ParameterType.Time);
        }
    }
}
