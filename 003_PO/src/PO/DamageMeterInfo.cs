/*
 * Accumulates damage per defender and per attacker, each keyed by unit index, for a damage meter
 * display. AddDamage returns at once unless IsEnable is set. It creates defender and attacker
 * entries on their first hit and records the first and latest hit times. IsDirty is raised by
 * every AddDamage and by Clear so a reader can tell when to redraw, and nothing here lowers it
 * again.
 */
using System;
using System.Collections.Generic;

namespace PO
{
	public class DamageMeterInfo : Singleton<DamageMeterInfo>
	{
		public class AttackerInfo
		{
			public string name;
			public float totalDamage;
			public float totalDamageDPS;		// 데미지 게이지를 연출하기 위한 변수

			public DateTime startTime;
			public DateTime endTime;
		}

		public class DefenderInfo
		{
			public string name;

			public Dictionary<int, AttackerInfo > attackerInfos	= new Dictionary<int, AttackerInfo>();
		}

		public Dictionary<int, DefenderInfo> defenderInfos = new Dictionary<int, DefenderInfo>();

		public bool IsDirty;
		public bool IsEnable;

		public void AddDamage(UnitRef defender, UnitRef attackter, int damage)
		{
			if( IsEnable == false )
				return;

			DateTime curTime = DateTime.Now;

			DamageMeterInfo.DefenderInfo defenderInfo = null;
			if (defenderInfos.TryGetValue(defender.get().UnitIdx, out defenderInfo) == false)
			{
				defenderInfo = new DefenderInfo();
				defenderInfo.name = defender.get().Name;

				defenderInfos.Add(defender.get().UnitIdx, defenderInfo);
			}


			DamageMeterInfo.AttackerInfo attackerInfo = null;
			if (defenderInfo.attackerInfos.TryGetValue(attackter.get().UnitIdx, out attackerInfo) == false)
			{
				attackerInfo = new AttackerInfo();
				attackerInfo.name = attackter.get().Name;

				attackerInfo.startTime = curTime;
				attackerInfo.totalDamageDPS = 0;

				defenderInfo.attackerInfos.Add(attackter.get().UnitIdx, attackerInfo);
			}
			else
			{
				// totalDamageDPS leaves out the first hit, because a new attacker starts at 0 and
				// only later hits add to it. After hits of 10 and 20, totalDamage is 30 but
				// totalDamageDPS is 20.
				attackerInfo.totalDamageDPS += damage;
			}

			attackerInfo.totalDamage += damage;
			// endTime minus startTime gives the span between an attacker's first and latest hit on
			// this defender.
			attackerInfo.endTime = curTime;

			IsDirty = true;
		}

		public void Clear()
		{
			defenderInfos.Clear();

			IsDirty = true;
		}
	}
}
