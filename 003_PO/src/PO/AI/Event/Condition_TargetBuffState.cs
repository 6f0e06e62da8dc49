/*
 * Polled each update, this reports true when the AI's current target unit carries a configured
 * buff. Checks are throttled to roughly every 0.1 seconds and skipped while the target is missing
 * or a corpse; the buff id and once/repeat mode come from parameters at indices 0 and 1.
 */
using UnityEngine;

namespace PO.AI.Event
{
    public sealed class Condition_TargetBuffState : Condition
    {
        private const float CHECK_TIME = 0.1f;

        private PParam3.PParamData_One._ID_Buff _checkBuffID;
        private float _elapsed_time = 0.0f;
        
        /// <summary>
        /// Set only in once mode, after the first success, to block every later check.
        /// </summary>
        private bool _checked = false;
        private bool _once_check = false;
        

        public Condition_TargetBuffState(Object ai_object) : base(ProcessType.Update, ai_object)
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
            
            if (!Ref.check(_ai_object.Property.TargetUnit))
            {
                return false;
            }

            if (_ai_object.Property.TargetUnit.get().isCorpse())
            {
                return false;
            }
            
            // Time only accumulates on calls that got past the guards above; with 0.04 second
            // steps the third call reaches 0.12, exceeds CHECK_TIME and looks up the buff.
            _elapsed_time += elapsed_time;
            if (_elapsed_time <= CHECK_TIME)
            {
                return false;
            }

            _elapsed_time = 0.0f;
            
            // Any non-null buff from the target's buff manager counts as present.
            var buff = _ai_object.Property.TargetUnit.get().getBuffManager().getBuff(_checkBuffID);
            if (buff != null)
            {
                if (_once_check)
                {
                    _checked = true;
                }
                return true;
            }

            return false;
        }

        public override void addParameter(int index, string parameter)
        {
            var type = _getParamType(index);
            switch (type)
            {
                case ParameterType.BuffID:
                    Utility.tryStringToEnum(parameter, ref _checkBuffID, true);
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
            _addParamType(ParameterType.BuffID);
            _addParamType(ParameterType.Once);
        }
    }
}
