/*
 * Raises the AI phase of every living monster whose data type is BOSS, ELITE_BOSS, RAID_BOSS or
 * EPIC. It scans the unit manager's full monster list and takes no parameters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Event
{
	/// <summary>
	/// 보스 패턴 스테이트 단계를 상승시킨다.
	/// </summary>
	sealed public class Action_BossPhaseIncrease : Action
	{
		protected override void _SetupParameter()
		{
		}

		public override void PostCreated()
		{
		}

		protected override void _Execute(Message message)
		{
			List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
			for( int i = 0; i < monsters.Count; ++i )
			{
				if (!Ref.check(monsters[i]))
					continue;

				var monster_data = monsters[i].@get().getMonsterData();
				// Any type outside those four is skipped, so ordinary monsters never change phase
				// even when they have an AI.
				if ((PParam3.PParamData_One._enum_Monster_Type)monster_data.Type != PParam3.PParamData_One._enum_Monster_Type.BOSS
					&& (PParam3.PParamData_One._enum_Monster_Type)monster_data.Type != PParam3.PParamData_One._enum_Monster_Type.ELITE_BOSS
					&& (PParam3.PParamData_One._enum_Monster_Type)monster_data.Type != PParam3.PParamData_One._enum_Monster_Type.RAID_BOSS
					&& (PParam3.PParamData_One._enum_Monster_Type)monster_data.Type != PParam3.PParamData_One._enum_Monster_Type.EPIC)
					continue;

				// Corpses are skipped after the type test, so a dead boss keeps its current phase.
				if (monsters[i].@get().isCorpse())
					continue;

				monsters[i].@get().getAI().increasePhase();
			}
		}
	}
}
