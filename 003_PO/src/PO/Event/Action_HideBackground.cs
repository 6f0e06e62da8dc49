/*
 * Hides the UI black shield on each execution and reads no parameters.
 */
namespace PO.Event
{
    public sealed class Action_HideBackground : Action
    {
        protected override void _SetupParameter() { }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            UI.Manager.Instance.HideBlackShield();
        }
    }
}
