/*
 * Base class for event tab widgets, registered for per-frame Update through the Widget
 * constructor. The widget type comes from the inspector. The event type and id are assigned from
 * outside through SetEventData. update and Clear are empty hooks that subclasses override.
 */
using PParam3;
using Shared;
using UnityEngine;

namespace PO.UI
{
    public class WigEvents : Widget
    {
        /// <summary>
        /// Identifies which event screen a widget shows; None is 0 and each value has a fixed
        /// number.
        /// </summary>
        public enum EventWidgetType
        {
            None = 0,
            MonthAttend = 1,
            WeeklyAttend = 2,
            ConnectedTime = 3,
            Mission = 4,
            Offline = 5,
            Shop = 6,
            AllianceMove = 7,
            Accumulate = 8,
            Jumping = 9,
            Coupon = 10,
        }

        [SerializeField] private EventWidgetType _widgetType;
        private PParamData_One.EventType _event_type;
        private int _event_id;

        public PParamData_One.EventType Type => _event_type;
        public int EventID => _event_id;
        public EventWidgetType WidgetType => _widgetType;
        

        public WigEvents() : base(PO.UpdateType.Update)
        {
        }

        /// <summary>
        /// The pair is only stored here and read back through Type and EventID.
        /// </summary>
        public void SetEventData(PParamData_One.EventType event_type, int event_id)
        {
            _event_type = event_type;
            _event_id = event_id;
        }

        public override void update(float elapsed_time)
        {
        }
        public virtual void Clear()
        {
        }

    }
}
