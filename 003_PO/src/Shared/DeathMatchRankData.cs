namespace Shared
{
	// Token: 0x02000D45 RID: 3397
	public class DeathMatchRankData
	{
		// Token: 0x040066E4 RID: 26340
		public int Rank;

		// Token: 0x040066E5 RID: 26341
		public int Point;

		// Token: 0x040066E6 RID: 26342
		public short Win;

		// Token: 0x040066E7 RID: 26343
		public short Lose;

		// Token: 0x040066E8 RID: 26344
		public short Draw;

		// Token: 0x040066E9 RID: 26345
		public HeroDisplayData HeroDisplayData;

		// Token: 0x040066EA RID: 26346
		public byte AllianceType;

		// Token: 0x040066EB RID: 26347
		public int ClassesPParamID;
	}
}
