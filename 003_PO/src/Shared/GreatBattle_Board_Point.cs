namespace Shared
{
	// Token: 0x02000D62 RID: 3426
	public class GreatBattle_Board_Point
	{
		// Token: 0x04006779 RID: 26489
		public int UnitIDX;

		// Token: 0x0400677A RID: 26490
		public short PlayerKill;

		// Token: 0x0400677B RID: 26491
		public short PlayerAssist;

		// Token: 0x0400677C RID: 26492
		public short NpcKill;

		// Token: 0x0400677D RID: 26493
		public short NpcAssist;

		// Token: 0x0400677E RID: 26494
		public long BossDamage;
	}
}
