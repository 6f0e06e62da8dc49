/*
 * Stub event condition: it registers no message observer, accepts no parameters, and check always
 * reports false, so nothing in this class triggers its attached actions.
 */
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// 일정 거리 범위에 들어와있는지 체크한다
    /// </summary>
    public sealed class Condition_Arrived : Condition
    {
        public Condition_Arrived(Object ai_object) : base(ProcessType.Event, ai_object)
        {
        }

        public override void prepare()
        {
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
