/*
 * Opens the door registered under the configured name in DoorManager. A door that already reports
 * itself open is left as it is, so repeated executions do not call Open again.
 */
namespace PO.Event
{
    public sealed class Action_OpenDoor : Action
    {
        private string _doorName = string.Empty;
        protected override void _SetupParameter()
        {
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _doorName);
        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            Door door = Singleton<DoorManager>.Instance.GetDoor(_doorName);
            if(door.IsOpenDoor() == false)
            {
                door.Open();
            }

        }
    }
}
