/*
 * Switches the high-level AI state of monsters whose tag matches the first parameter to the state
 * type given as the second parameter. Every valid match is changed, not only the first. The change
 * is requested without force.
 */
using System;
using System.Collections.Generic;

namespace PO.Event
{
	/// <summary>
	/// <para> Monster_Tag에 해당하는 몬스터의 AI State를 변경한다.  </para>
	/// <para> ex) Action_ChangeAIState(Monster_Tag, AI_State_Type) </para>
	/// </summary>
	sealed public class Action_ChangeAIState : Action
	{
		string _unit_tag = string.Empty;
		AI.HighState.Type _state_type = AI.HighState.Type.None;

		protected override void _SetupParameter()
		{
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _unit_tag);
			Helper.ConvertTo(_GetParameter(ParamIdx._2), ref _state_type);
		}

		public override void PostCreated()
		{
		}

		protected override void _Execute(Message message)
		{
			List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
			for (int i = 0; i < monsters.Count; ++i)
			{
				var ref_check = Ref.check(monsters[i]);
				if (!ref_check)
					continue;

				if (_unit_tag.Equals(monsters[i].@get().getMonsterTag()))
				{
					AI.Object monster_ai = monsters[i].@get().getAI();
					// Monsters without an AI object are passed over without a log or an error.
					if (monster_ai != null)
						monster_ai.changeState(_state_type, force: false);
				}
			}
		}

		public AI.HighState.Type GetStateType()
		{
			return _state_type;
		}
	}
}
