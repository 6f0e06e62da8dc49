/*
 * Removes the UI name label of every living monster whose monster tag equals the configured unit
 * tag. _SetupParameter reads the tag from the first parameter, and each _Execute scans all
 * monsters from UnitManager, skipping invalid references and corpses before comparing tags.
 */
using System.Collections.Generic;

namespace PO.Event
{
    public sealed class Action_DettachNameTag : Action
    {
        private string _unitTag = string.Empty;

        protected override void _SetupParameter()
        {
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _unitTag);
        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
            for(int i = 0; i < monsters.Count; i++)
            {
                if(Ref.check(monsters[i]) == false)
                {
                    continue;
                }

                if(monsters[i].get().isCorpse() == true)
                {
                    continue;
                }

                if(monsters[i].get().getMonsterTag() == _unitTag)
                {
                    // The label is keyed by the monster's unit-tag index, not by its unit index.
                    PO.UI.Manager.Instance.UnitLabelManager.DeleteLabel(monsters[i].get().GetUnitTagIdx());
                }
            }
        }
    }

}
