/*
 * Global event that walks every monster from the unit manager and raises each one whose data type
 * is the boss type by 30 units. Reversing does nothing, so the move stays.
 */
using UnityEngine;
using PO;
using System.Collections.Generic;

namespace CinemaDirector
{
	/// <summary>
	/// 인트로용 @_@ 보스 몬스터를 일단 머리 위로 숨김
	/// </summary>
	[CutsceneItem("ProjectOne", "CDHideBossMonster", CutsceneItemGenre.GlobalItem)]
	public sealed class CDHideBossMonster : CinemaGlobalEvent
	{
		public override void Trigger()
		{
			List<MonsterRef> list = Singleton<UnitManager>.Instance.getAllMonsters();
			for (int i = 0; i < list.Count; ++i)
			{
				if (list[i].get().getMonsterData().Type == (int)PParam3.PParamData_One.MonsterType.MONSTER_BOSS)
				{
					// For example, a boss at (5, 0, 2) moves to (5, 30, 2).
					Vector3 pos = list[i].get().getPosition() + Vector3.up * 30f;
					list[i].get().setPosition(pos, false);
				}
			}
		}

		public override void Reverse() { }
	}
}
