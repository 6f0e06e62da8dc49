/*
 * Makes an NPC found by tag visible, together with its unit tag, under the Event_Action keys; an
 * important NPC is also shown on the minimap.
 */
using System;

namespace PO.Event
{
    public sealed class Action_ShowNpc : Action
    {
        private string _npcTag = string.Empty;

        protected override void _SetupParameter()
        {
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _npcTag);
        }

        public override void PostCreated()
        {

        }

        protected override void _Execute(Message message)
        {
            NpcRef npcRef = Singleton<NpcManager>.Instance.FindNpc(_npcTag);

            if ( Ref.check(npcRef) )
            {
                npcRef.get().show(UnitVisibleKey.Event_Action);
                npcRef.get().showUnitTag(UnitTagVisibleKey.Event_Action);

                if (npcRef.get().IsImportantNpc())
                {
                    UI.WigMinimap minimap = Singleton<UI.Manager>.Instance.UIBase.GetWidget<UI.WigMinimap>();
                    if (minimap != null)
                    {
                        // The minimap identifies NPC objects by the unit index as a string;
                        // nothing is added if the minimap widget is absent.
                        minimap.ShowNpcObject(npcRef.get().UnitIdx.ToString());
                    }
                }
            }
            else
            {
                // An unknown tag logs an error and changes nothing.
                Logger.error("show할 npc가 null 이다, {0}", _npcTag);
            }
        }
    }
}
