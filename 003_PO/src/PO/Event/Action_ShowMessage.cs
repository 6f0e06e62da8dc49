/*
 * Pushes a system message picked from the text table when the action executes.
 */
using System;

namespace PO.Event
{
    public sealed class Action_ShowMessage : Action
    {
        private int textID = 0;
        private string _message = string.Empty;

        protected override void _SetupParameter()
        {
            // The parameter yields both the text and its table ID; only textID is used when the
            // message is pushed.
            Helper.ConvertByTextTableID(_GetParameter(ParamIdx._1), ref _message, out textID);
        }

        public override void PostCreated()
        {
        }

        protected override void _Execute(Message message)
        {
            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(textID);
        }
    }
}
