/*
 * Runs its actions one time when a Message_AISpawned names this AI's owner unit. prepare registers
 * the observer and filter with the MessageCenter with a fixed once flag; there are no parameters,
 * and check always returns false.
 */
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// 사냥터, 몬스터 스폰시 호출 되는 콜백을 지원한다
    /// </summary>
    public sealed class Condition_Spawned : Condition
    {
        public Condition_Spawned(Object ai_object) : base(ProcessType.Event, ai_object)
        {
            
        }

        public override void prepare()
        {
            Singleton<MessageCenter>.Instance.Add<Message_AISpawned>(
                delegate(object sender, Message_AISpawned msg)
                {
                    executeActions();
                },
                delegate(object sender, Message_AISpawned msg)
                {
                    // Equality with the owner ref is the only test applied to the message.
                    if (msg.Unit.Equals(_ai_object.Property.Owner))
                    {
                        return true;
                    }

                    return false;
                }, true);       // once check
        }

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
