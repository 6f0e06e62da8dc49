/*
 * Runs its actions once when a Message_AIActivated names this AI's owner unit. prepare registers
 * an observer and a filter with the MessageCenter singleton, so firing is driven by messages
 * rather than by check.
 */
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// AI가 활성화 된 상태인지 체크한다
    /// </summary>
    public sealed class Condition_Activated : Condition
    {
        public Condition_Activated(Object ai_object) : base(ProcessType.Event, ai_object)
        {
        }

        public override void prepare()
        {
            Singleton<MessageCenter>.Instance.Add<Message_AIActivated>(
                new MessageCenter.Observer<Message_AIActivated>((sender, msg)=> {
                    executeActions();
                }),
                new MessageCenter.ObserverFilter<Message_AIActivated>((sender, msg) =>
                {
                    // 내 AI객체가 아니면 패스
                    if (!Ref.check(msg.Unit))
                    {
                        return false;
                    }
                    
                    // Only units that passed Ref.check reach this comparison; a match with the
                    // owner lets the observer run executeActions.
                    if (msg.Unit.Equals(_ai_object.Property.Owner))
                    {
                        return true;
                    }

                    return false;
                }),
                true);        // once check
        }

        /// <summary>
        /// Always false; this condition fires only through the message observer.
        /// </summary>
        public override bool check(float elapsed_time)
        {
            return false;
        }

        public override void addParameter(int index, string parameter)
        {
            
        }

        protected override void _setupParameterTypes()
        {

        }
    }
}
