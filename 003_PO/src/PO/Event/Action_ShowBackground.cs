/*
 * Shows the UI manager's black shield with the event-stage-entry reason every time the action
 * executes; the action takes no parameters.
 */
using System;
using UnityEngine.UI;
using PO.UI;

namespace PO.Event
{
    /// <summary>
    /// 검은색 차폐막을 보여준다
    /// </summary>
    public sealed class Action_ShowBackground : Action
    {
        protected override void _SetupParameter()
        {

        }

        public override void PostCreated()
        {

        }

        protected override void _Execute(Message message)
        {
            Singleton<UI.Manager>.Instance.ShowBlackShield(BlackShieldReason.ENTER_EVENT_STAGE, false, false);
        }
    }
}
