/*
 * Reports true while the owner unit's current HP over max HP is at or below a configured
 * percentage. It is polled through check each update, and the once/repeat parameter decides
 * whether it can report true again after the first time.
 */
using UnityEngine;

namespace PO.AI.Event
{
    public sealed class Condition_LessHpRatio : Condition
    {
        private float _ratio = 0.0f;
        private bool _once_check = false;
        private bool _checked = false;


        public Condition_LessHpRatio(Object ai_object) : base(ProcessType.Update, ai_object)
        {
            
        }

        public override void prepare()
        {
        }

        public override bool check(float elapsed_time)
        {
            if (!Ref.check(_ai_object.Property.Owner))
            {
                return false;
            }

            if (_once_check && _checked)
            {
                return false;
            }
            
            // The float cast makes the division fractional; with a ratio of 30, 250 / 1000 = 0.25
            // is at or below 0.3, so this passes.
            if ((float) _ai_object.Property.Owner.get().getHP() / _ai_object.Property.Owner.get().getMaxHP() <= _ratio)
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
                case ParameterType.HpRatio:
                    // The table gives a percentage, so 30 becomes 0.3 after the scaling below; a
                    // value that fails to parse leaves 0.
                    float.TryParse(parameter, out _ratio);
                    // 1이하의 비율값을 원하는 경우 보정
                    _ratio = _ratio * 0.01f;
                    break;

                case ParameterType.Once:
                    var checkOnce = parameter.ToLower();
                    if (checkOnce.Equals("once"))
                        _once_check = true;
                    else if (checkOnce.Equals("repeat"))
                        _once_check = false;
                    break;
            }
        }

        protected override void _setupParameterTypes()
        {
            _addParamType(ParameterType.HpRatio);
            _addParamType(ParameterType.Once);
        }
    }
}
