/*
 * A cutscene actor event that sets the enabled flag of the actor's NGUI UIWidget to _isEnable.
 */
using CinemaDirector;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// NGUI Widget enabled On/Off
    /// </summary>
    [CutsceneItemAttribute("NGUI", "WidgetOnorOff", CutsceneItemGenre.ActorItem)]
    public sealed class CDWidgetOnorOff : CinemaActorEvent
    {
        [SerializeField]
        bool _isEnable = false;

        public override void Trigger(GameObject actor)
        {
            var widget = actor.GetComponent<UIWidget>();

            // Assigns the fixed value instead of toggling, so repeated triggers leave the same
            // result.
            widget.enabled = _isEnable;
        }

        /// <summary>
        /// Reversing leaves the widget as it was set.
        /// </summary>
        public override void Reverse(GameObject actor)
        {
        }
    }
}
