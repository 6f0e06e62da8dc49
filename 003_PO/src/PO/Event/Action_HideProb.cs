/*
 * Deactivates a named map prop among the environment manager's event-system props. Setup reads the
 * name, and an error is logged when no prop has it.
 */
namespace PO.Event
{
    public sealed class Action_HideProb : Action
    {
        private string _hideProbName = string.Empty;

        protected override void _SetupParameter()
        {
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _hideProbName);
        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            UnityEngine.GameObject prob = SingletonMB<World>.Instance.EnvironmentManager.GetEventSystemMapProb(_hideProbName);
            if (prob == null)
            {
                Logger.error("이벤트시스템용 prob을 찾을수 없다, {0}", _hideProbName );
                return;
            }

            // The GameObject is only deactivated, not destroyed.
            prob.SetActive(false);
        }
    }
}
