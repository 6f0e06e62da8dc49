namespace Shared
{
	// Token: 0x02000D47 RID: 3399
	public class TOCRankData
	{
		// Token: 0x040066F0 RID: 26352
		public int Rank;

		// Token: 0x040066F1 RID: 26353
		public int Point;

		// Token: 0x040066F2 RID: 26354
		public HeroDisplayData HeroDisplayData;

		// Token: 0x040066F3 RID: 26355
		public byte AllianceType;
	}
}
