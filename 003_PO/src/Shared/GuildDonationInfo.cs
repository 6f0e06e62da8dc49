namespace Shared
{
	// Token: 0x02000D79 RID: 3449
	public class GuildDonationInfo
	{
		// Token: 0x040067EE RID: 26606
		public int DonationID;

		// Token: 0x040067EF RID: 26607
		public int ChainCount;

		// Token: 0x040067F0 RID: 26608
		public bool possible;
	}
}
