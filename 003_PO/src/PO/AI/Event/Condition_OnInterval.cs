/*
 * Reports true every configured number of seconds after the AI has been activated. check
 * accumulates the frame times it is given, and the only parameter is the interval at index 0.
 */
namespace PO.AI.Event
{
    public sealed class Condition_OnInterval : Condition
    {
        private float _time;
        
        
        private float _elapsed_time = 0.0f;


        public Condition_OnInterval(Object ai_object) : base(ProcessType.Update, ai_object)
        {

        }

        public override void prepare()
        {
        }

        public override bool check(float elapsed_time)
        {
            // Nothing accumulates while TimeAfterActivated is zero or less.
            if (_ai_object.Property.TimeAfterActivated <= 0.0f)
            {
                return false;
            }

            _elapsed_time += elapsed_time;
            if (_elapsed_time >= _time)
            {
                // The leftover is dropped: with a 2 second interval and 0.7 second steps, the
                // third call fires at 2.1 and counting restarts from 0.
                _elapsed_time = 0.0f;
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
