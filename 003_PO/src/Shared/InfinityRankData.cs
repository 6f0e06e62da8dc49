namespace Shared
{
	// Token: 0x02000D48 RID: 3400
	public class InfinityRankData
	{
		// Token: 0x040066F4 RID: 26356
		public int Rank;

		// Token: 0x040066F5 RID: 26357
		public int Stage;

		// Token: 0x040066F6 RID: 26358
		public HeroDisplayData HeroDisplayData;

		// Token: 0x040066F7 RID: 26359
		public byte AllianceType;
	}
}
