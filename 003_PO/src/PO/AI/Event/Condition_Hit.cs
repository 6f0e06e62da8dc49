
/*
 * Runs its actions when the AI's owner unit is hit by another unit. prepare subscribes to
 * Message_Hit with a filter that takes only hits whose Defender equals the owner and whose
 * Attacker does not, and an observer that also requires the attacker to pass Ref.check before
 * executeActions. The only parameter is the once/repeat mode at index 0.
 */
namespace PO.AI.Event
{
    public sealed class Condition_Hit : Condition
    {
        /// <summary>
        /// Defaults to false, so every qualifying hit runs the actions unless "once" is configured
        /// before prepare copies this flag.
        /// </summary>
        private bool _once_check;
        
        
        public Condition_Hit(Object ai_object) : base(ProcessType.Event, ai_object)
        {
            
        }

        public override void prepare()
        {
            Singleton<MessageCenter>.Instance.Add<PO.Message_Hit>(
                delegate(object sender, PO.Message_Hit msg)
                {
                    // 공격자가 유효하지 않는 경우에는 위험하므로 체크
                    if (!Ref.check(msg.Attacker))
                    {
                        return;
                    }
                    
                    executeActions();
                }, 
                delegate(object sender, PO.Message_Hit msg)
                {
                    // 피격 자신이 아닌경우에는 체크하지 않는다
                    if (msg.Attacker.Equals(_ai_object.Property.Owner))
                    {
                        // A hit whose attacker is the owner is rejected before the Defender is
                        // looked at.
                        return false;
                    }
                    
                    // 피격당한 주체가 내가 맞는지 체크한다
                    if (msg.Defender.Equals(_ai_object.Property.Owner))
                    {
                        return true;
                    }

                    return false;
                },
                _once_check);
        }

        public override bool check(float elapsed_time)
        {
            // Always false; hits are handled only through the message subscription.
            return false; 
        }

        public override void addParameter(int index, string parameter)
        {
            var type = _getParamType(index);
            switch (type)
            {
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
            _addParamType(ParameterType.Once);
        }
    }
}
