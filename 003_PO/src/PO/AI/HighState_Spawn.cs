/*
 * Plays the monster's spawn animation, or idles if it has none, and keeps the unit from moving or
 * being found by searches until the high state is left. Enter and leave pair up: the move agent is
 * disabled and re-enabled, and the unit is excluded from and included back in searching under the
 * same HighState_Spawn key.
 */
using System;
namespace PO.AI
{
	public sealed class HighState_Spawn : HighState
	{
		public HighState_Spawn() : base(HighState.Type.Spawn)
		{
		}
		public override void update(float elapsed_time)
		{
			base.update(elapsed_time);
		}
		public override void enter(HighState.Type prev_state)
		{
			MonsterRef monsterRef = this.Property.Owner.asMonster();
			if (!string.IsNullOrEmpty(monsterRef.get().getMonsterData().SpawnAniName))
			{
				this.Property.ReservedData_Ani.AniName = monsterRef.get().getMonsterData().SpawnAniName;
				this.Property.ReservedData_Ani.Loop = false;
				this.Property.ReservedData_Ani.NoBlend = true;
				// A zero limit makes LowState_Animation wait for the animation to finish rather
				// than time out, and AutoChangeToIdle then returns it to Idle.
				this.Property.ReservedData_Ani.PlayLimitTime = 0f;
				this.Property.ReservedData_Ani.AutoChangeToIdle = true;
				// The animation starts partway in, at the server-reported time since spawn.
				this.Property.ReservedData_Ani.StartTime = this.Property.SpawnElapsedTimeFromServer;
				this.changeState(LowState.Type.Animation, true);
			}
			else
			{
				this.changeState(LowState.Type.Idle, false);
			}
			this.Property.Owner.get().getMoveAgent().disable();
			this.Property.Owner.get().excludeSearching(UnitExcludeKey.HighState_Spawn, false);
		}
		public override void leave()
		{
			this.Property.Owner.get().getMoveAgent().enable();
			this.Property.Owner.get().includeSearching(UnitExcludeKey.HighState_Spawn);
		}
		public override void message(Message msg_data)
		{
		}
	}
}
