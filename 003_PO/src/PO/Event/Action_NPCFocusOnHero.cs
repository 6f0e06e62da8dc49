/*
 * Sets or clears NpcManager's TriggerNpc according to a boolean parameter. When the flag is true,
 * the NPC found by the configured tag becomes the trigger NPC. When it is false, the trigger NPC
 * is reset to NpcRef.Null, whatever tag was configured.
 */
namespace PO.Event
{
    public sealed class Action_NPCFocusOnHero : Action
    {
        private bool _isEnter;
        private string _npcTag = string.Empty;

        protected override void _SetupParameter()
        {
            Helper.ConvertTo<bool>(_GetParameter(ParamIdx._1), ref _isEnter);
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._2), ref _npcTag);
        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            if(_isEnter == true)
            {
                Singleton<NpcManager>.Instance.TriggerNpc = Singleton<NpcManager>.Instance.FindNpc(_npcTag);
            }
            else
            {
                Singleton<NpcManager>.Instance.TriggerNpc = NpcRef.Null;
            }
        }
    }
}
