/*
 * Attaches a unit tag and a label to the first living monster whose monster tag equals the first
 * parameter. The label always gets the monster's own name. It gets the title from the second
 * parameter only when that parameter resolved to a nonzero text-table ID.
 */
using System;
using System.Collections.Generic;
using PO.UI;

namespace PO.Event
{
	/// <summary>
	/// <para> Unit_Tag에 해당하는 유닛에 이름표를 달아준다. </para>
	/// <para> ex) Action_AttachNameTag(Unit_Tag, Unit_Title) </para>
	/// </summary>
	sealed public class Action_AttachNameTag : Action
	{
		private string _unitTag = string.Empty;
		// 몬스터 이름표에 나오는 타이틀
		private string _unitTitle = string.Empty;
		private int textID = 0;

		protected override void _SetupParameter()
		{
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _unitTag);
			// Fills _unitTitle from the text table and reports the ID through textID; _Execute
			// later uses that ID to decide whether to show the title.
			Helper.ConvertByTextTableID(_GetParameter(ParamIdx._2), ref _unitTitle, out textID);
		}

		public override void PostCreated()
		{
		}

		protected override void _Execute(Message message)
		{
			bool add = false;

			List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
			for (int i = 0; i < monsters.Count; ++i)
			{
				MonsterRef monster = monsters[i];

				if (Ref.check(monster)
					&& monster.@get().isCorpse() == false
					&& monster.@get().getMonsterTag() == _unitTag)
				{
					UnitTagManager utm = Singleton<PO.UI.UnitTagManager>.Instance;
					utm.AddUnitTag(monster.asUnit());

					UnitLabelManager m = Singleton<PO.UI.Manager>.Instance.UnitLabelManager;
					m.AddLabel(monster.asUnit());
					if (textID != 0 )
					{
						m.UpdateLabel(monster.@get().GetUnitTagIdx(), LabelType.Title, _unitTitle);
					}
					m.UpdateLabel(monster.@get().GetUnitTagIdx(), LabelType.Name, monster.@get().Name);
					m.UpdateLabelColor(monster.@get().GetUnitTagIdx(), 0x00000000);
					
					add = true;

					// Stops after the first match, so other living monsters that share the same
					// tag get no tag or label.
					break;
				}
			}
		}
	}
}
