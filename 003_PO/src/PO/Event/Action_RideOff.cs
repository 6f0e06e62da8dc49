/*
 * Disables riding for the player's own hero under the Area limit flag, when the triggering unit of
 * a Message_TriggerArea is that hero. Other message types are logged as errors, because the action
 * belongs under enter-area or exit-area conditions.
 */
namespace PO.Event
{
    public sealed class Action_RideOff : Action
    {
        protected override void _SetupParameter() { }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            if((message is Message_TriggerArea) == false)
            {
                Logger.error("액션:{0} 타입은 EnterArea, ExitArea 조건안에서 호출되어야 한다.", Type);
            }
            Message_TriggerArea triggerAreaMessage = message as Message_TriggerArea;
            if (Ref.check(triggerAreaMessage.TriggerUnit) == false)
            {
                return;
            }
            
            if (SingletonMB<World>.Instance.isMyHero(triggerAreaMessage.TriggerUnit) == true)
            {
                PO.Logic.Ride.EnableRide(false, PO.Logic.Ride.RideLimitFlag.Area);
            }
        }
    }
}
