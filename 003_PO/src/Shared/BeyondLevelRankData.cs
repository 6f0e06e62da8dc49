namespace Shared
{
	// Token: 0x02000D76 RID: 3446
	public class BeyondLevelRankData
	{
		// Token: 0x040067DE RID: 26590
		public int Rank;

		// Token: 0x040067DF RID: 26591
		public int Level;

		// Token: 0x040067E0 RID: 26592
		public HeroDisplayData HeroDisplayData;

		// Token: 0x040067E1 RID: 26593
		public byte AllianceType;
	}
}
