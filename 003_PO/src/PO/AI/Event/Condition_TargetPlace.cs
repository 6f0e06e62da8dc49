/*
 * Polled each update, this reports true when the AI's target lies in a chosen sector around the
 * owner unit, Front, Rear, Left or Right, and passes a distance test. Owner and target must be
 * valid and alive, checks are throttled to about every 0.1 seconds, and the sector is found from
 * the angle between the owner's facing and the direction to the target. Place, distance, operator,
 * angle and once/repeat mode are parameters at indices 0 to 4.
 */
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// 포지션이 대상의 특정위치 Front/ Rear / Left / Right
    /// </summary>
    public sealed class Condition_TargetPlace : Condition
    {
        private const float CHECK_TIME = 0.1f;
        
        private PlaceType _place_type;
        
        private float _dist = 0.0f;
        /// <summary>
        /// Replaces the 45 degree front limit when Place is Front, or the 135 degree rear limit
        /// when Place is Rear; Left and Right use the defaults.
        /// </summary>
        private float _checkAngle;
        private bool _once_check = false;
        private bool _checked = false;
        private float _elapsed_time = 0.0f;

        private OperatorType _operType = OperatorType.LessEqual;


        public Condition_TargetPlace(Object ai_object) : base(ProcessType.Update, ai_object)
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
            
            // The throttle sits after the guards, so time only accumulates while owner and target
            // are both usable.
            _elapsed_time += elapsed_time;
            if (_elapsed_time <= CHECK_TIME)
            {
                return false;
            }

            _elapsed_time = 0f;
            
            var dir = (_ai_object.Property.TargetUnit.get().getPosition() - _ai_object.Property.Owner.get().getPosition());
            var sqrMagnitude = dir.sqrMagnitude;
            var targetRadius = _ai_object.Property.TargetUnit.get().getRadius();
            var myRadius = _ai_object.Property.Owner.get().getRadius();

            // Same squared test as Condition_TargetDist, run first so the angle work is skipped
            // when it fails; with the default LessEqual the target must be close enough.
            if (_operator(_operType, _dist * _dist, sqrMagnitude - (targetRadius * targetRadius) - (myRadius * myRadius)) == false)
            {
                return false;
            }
            
            dir.Normalize();
            
            // The clamp keeps Acos from returning NaN when rounding pushes the dot product just
            // outside -1..1; the result is in degrees from 0 to 180.
            var deg = Mathf.Acos(Mathf.Clamp(Vector3.Dot(dir, _ai_object.Property.Owner.get().getDirection()), -1f, 1f)) * 180f / Mathf.PI;

            var frontAngle = 45f;
            var rearAngle = 135f;

            if (_place_type == PlaceType.Front)
            {
                frontAngle = _checkAngle;
            }
            else if (_place_type == PlaceType.Rear)
            {
                rearAngle = _checkAngle;
            }
            
            var checkPlace = PlaceType.Front;
            if(deg <= frontAngle)
            {
                checkPlace = PlaceType.Front;
            }
            else if (deg >= rearAngle)
            {
                checkPlace = PlaceType.Rear;
            }
            else
            {
                var cross = Vector3.Cross(dir, _ai_object.Property.Owner.get().getDirection());
                // Traced with the owner facing +z and the target on +x: Cross((1,0,0),(0,0,1)).y
                // is -1, so that side is classified as Left.
                if (cross.y > 0f)
                {
                    checkPlace = PlaceType.Right;
                }
                else
                {
                    checkPlace = PlaceType.Left;
                }
            }

            // Only the computed sector is compared; with an angle of 30 for Front, a target 40
            // degrees off the facing falls into Left or Right instead.
            if (checkPlace == _place_type)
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
                case ParameterType.Place:
                    Utility.tryStringToEnum(parameter, ref _place_type, true);
                    break;
                case ParameterType.Dist:
                    float.TryParse(parameter, out _dist);
                    break;
                case ParameterType.Operator:
                    Utility.tryStringToEnum(parameter, ref _operType, true);
                    break;
                case ParameterType.Angle:
                    float.TryParse(parameter, out _checkAngle);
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
            _addParamType(ParameterType.Place);
            _addParamType(ParameterType.Dist);
            _addParamType(ParameterType.Operator);
            _addParamType(ParameterType.Angle);
            _addParamType(ParameterType.Once);
        }
    }
}
