/*
 * Placeholder event condition: prepare subscribes to nothing, it takes no parameters, and check
 * always returns false, so its actions never run from this class itself.
 */
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// 내가 스킬에 영향받았을때 발동
    /// </summary>
    public sealed class Condition_AffectedSkill : Condition
    {
        public Condition_AffectedSkill(Object ai_object) : base(ProcessType.Event, ai_object)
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
