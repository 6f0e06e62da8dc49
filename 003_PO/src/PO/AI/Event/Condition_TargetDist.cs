/*
 * Polled each update, this compares the distance between the AI's owner and its target unit with a
 * configured value. Both units must be valid and alive; the operator, distance and once/repeat
 * mode are parameters at indices 0, 1 and 2, and in once mode only the first success counts.
 */
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// 거리를 비교해 일정 이하이면 실행 시키는 조건
    /// </summary>
    public sealed class Condition_TargetDist : Condition
    {
        private float _dist = 0.0f;
        private bool _once_check = false;
        
        /// <summary>
        /// Set on every success, but only read when once mode is on.
        /// </summary>
        private bool _checked = false;
        
        /// <summary>
        /// Used when no Operator parameter is given.
        /// </summary>
        private OperatorType _operator_type = OperatorType.Equal;


        public Condition_TargetDist(Object ai_object) : base(ProcessType.Update, ai_object)
        {
        }

        public override void prepare()
        {
        }

        public override bool check(float elapsed_time)
        {
            if (_once_check && _checked)
            {
                return false;
            }
            
            if (!Ref.check(_ai_object.Property.Owner))
            {
                return false;
            }

            if (!Ref.check(_ai_object.Property.TargetUnit))
            {
                return false;
            }

            if (_ai_object.Property.Owner.get().isCorpse())
            {
                return false;
            }

            if (_ai_object.Property.TargetUnit.get().isCorpse())
            {
                return false;
            }
            
            // Squared lengths avoid a square root; both sides of the comparison below stay
            // squared.
            var sqrMagnitude = (_ai_object.Property.TargetUnit.get().getPosition() - _ai_object.Property.Owner.get().getPosition()).sqrMagnitude;
            var target_radius = _ai_object.Property.TargetUnit.get().getRadius();
            var my_radius = _ai_object.Property.Owner.get().getRadius();

            // _operator tests the adjusted squared distance against the squared setting, value
            // before target: with the target 5 away and radii 1 and 0.5, the value is 25 - 1 -
            // 0.25 = 23.75, and Less with a distance of 4 tests 23.75 < 16, which fails.
            if (_operator(_operator_type, _dist * _dist, sqrMagnitude - (target_radius * target_radius) - (my_radius * my_radius)))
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
                case ParameterType.Operator:
                    Utility.tryStringToEnum(parameter, ref _operator_type, true);
                    break;
                case ParameterType.Dist:
                    float.TryParse(parameter, out _dist);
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
            _addParamType(ParameterType.Operator);
            _addParamType(ParameterType.Dist);
            _addParamType(ParameterType.Once);
        }
    }
}
