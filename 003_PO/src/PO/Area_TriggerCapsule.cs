/*
 * Same trigger-message behaviour as Area_TriggerBox; Register only defers to the base.
 */
namespace PO
{
    public sealed class Area_TriggerCapsule : Area_TriggerBox
    {
        public override void Register()
        {
            base.Register();
        }
    }
}
