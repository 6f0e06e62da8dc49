namespace Shared
{
	// Token: 0x02000D44 RID: 3396
	public class DeathMatchData
	{
		// Token: 0x040066DA RID: 26330
		public int LastRank;

		// Token: 0x040066DB RID: 26331
		public int LastRankPoint;

		// Token: 0x040066DC RID: 26332
		public int LastTotalRanker;

		// Token: 0x040066DD RID: 26333
		public int SeasonIDX;

		// Token: 0x040066DE RID: 26334
		public short Win;

		// Token: 0x040066DF RID: 26335
		public short Lose;

		// Token: 0x040066E0 RID: 26336
		public short Draw;

		// Token: 0x040066E1 RID: 26337
		public int Point;

		// Token: 0x040066E2 RID: 26338
		public int Winingstreak;

		// Token: 0x040066E3 RID: 26339
		public int BackupWiningstreak;
	}
}
