/*
 * Hides the NPC found by the configured tag, together with its unit tag, under the event-action
 * visibility key. Setup reads the NPC tag, and an NPC that cannot be found is logged as an error.
 */
namespace PO.Event
{
    public sealed class Action_HideNpc : Action
    {
        public const string HIDE_KEY = "Action_HideNpc";
        private string _npcTag = string.Empty;

        protected override void _SetupParameter()
        {
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _npcTag);
        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            NpcRef npcRef = Singleton<NpcManager>.Instance.FindNpc(_npcTag);
            if (Ref.check(npcRef) == true)
            {
                npcRef.get().hide(UnitVisibleKey.Event_Action);
                npcRef.get().hideUnitTag(UnitTagVisibleKey.Event_Action);
                
                // Important NPCs also have their minimap marker hidden, looked up by the unit
                // index as a string. This step is skipped when there is no minimap widget.
                if(npcRef.get().IsImportantNpc())
                {
                    UI.WigMinimap wig_minimap = UI.Manager.Instance.UIBase.GetWidget<UI.WigMinimap>();
                    if (wig_minimap != null)
                    {
                        wig_minimap.HideNpcObject(npcRef.get().UnitIdx.ToString());
                    }
                }
            }
            else
            {
                Logger.error("hide할 npc가 null 이다, {0}", _npcTag);
            }
        }
    }
}
