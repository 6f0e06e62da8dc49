
/*
 * Runs its actions when the AI owner's own unit finishes a configured skill. prepare subscribes to
 * Message_FinishedSkill; the filter accepts a message only when its sender is a LowState owned by
 * the same unit as this AI and the SkillID matches, and the observer rechecks the SkillID before
 * executeActions. The skill id and once/repeat mode come from parameters at indices 0 and 1.
 */
namespace PO.AI.Event
{
    public sealed class Condition_FinishedSkill : Condition
    {
        private PParam3.PParamData_One._ID_Skill _skill_id;
        /// <summary>
        /// Unset it is false, so matching finishes repeat the actions; "once" in any letter case
        /// switches the subscription to a single run.
        /// </summary>
        private bool _once_check;
        
        
        public Condition_FinishedSkill(Object ai_object) : base(ProcessType.Event, ai_object)
        {
            
        }
        

        public override void prepare()
        {
            // The once flag is read here, by value, so the Once parameter must be added before
            // prepare.
            Singleton<MessageCenter>.Instance.Add<Message_FinishedSkill>(
                delegate(object sender, Message_FinishedSkill msg)
                {
                    if (msg.SkillID == _skill_id)
                        executeActions();
                }, 
                delegate(object sender, Message_FinishedSkill msg)
                {
                    // The sender is the low state that cast the skill, so skills finished by
                    // other units are skipped.
                    var state = sender as LowState;
                    // Owners are compared by the unit objects their refs resolve to, not by the
                    // refs.
                    if (state == null || state.Property.Owner.get() != _ai_object.Property.Owner.get())
                    {
                        return false;
                    }

                    if (msg.SkillID == _skill_id)
                    {
                        return true;
                    }

                    return false;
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
                case ParameterType.SkillID:
                    Utility.tryStringToEnum(parameter, ref _skill_id, false);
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
            _addParamType(ParameterType.SkillID);
            _addParamType(ParameterType.Once);
        }
    }
}
