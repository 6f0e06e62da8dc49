/*
 * Records what kind of area a hero is standing in when a trigger area fires, and moves the hero
 * into or out of town state to match.
 */
using PO.Event;

namespace PO.Event
{
    public sealed class Action_SetEventArea : Action
    {
        private AreaType _standingAreaType;

        protected override void _SetupParameter()
        {
            Helper.ConvertTo<AreaType>(_GetParameter(ParamIdx._1), ref _standingAreaType);
        }

        public override void PostCreated()
        {
        }

        protected override void _Execute(Message message)
        {
            if (!(message is Message_TriggerArea))
            {
                Logger.error("액션:{0} 타입은 EnterArea, ExitArea 조건안에서 호출되어야 한다.", Type);
            }

            var triggerMessage = (Message_TriggerArea)message;
            if (Ref.check(triggerMessage.TriggerUnit) == false)
                return;

            // Units that are not heroes pass through without anything being recorded.
            if (!triggerMessage.TriggerUnit.Is<Hero>())
                return;

            triggerMessage.TriggerUnit.asHero().get().SetStandingAreaType(_standingAreaType);
            
            // Town and Safety both count as town and pass the trigger area's object name along;
            // every other area type leaves town.
            if (_standingAreaType == AreaType.Town || _standingAreaType == AreaType.Safety)
            {
                Logic.Map.EnterTown(triggerMessage.TriggerUnit, triggerMessage.AreaObjName);
            }
            else
            {
                Logic.Map.ExitTown(triggerMessage.TriggerUnit);
            }
        }
    }
}
