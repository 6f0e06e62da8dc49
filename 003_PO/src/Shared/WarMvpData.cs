namespace Shared
{
	// Token: 0x02000D78 RID: 3448
	public class WarMvpData
	{
		// Token: 0x040067EA RID: 26602
		public int Rank;

		// Token: 0x040067EB RID: 26603
		public int Count;

		// Token: 0x040067EC RID: 26604
		public HeroDisplayData HeroDisplayData;

		// Token: 0x040067ED RID: 26605
		public byte AllianceType;
	}
}
