namespace Shared
{
	// Token: 0x02000D7B RID: 3451
	public class GuildTributeDonationInfo
	{
		// Token: 0x040067F3 RID: 26611
		public string Name;

		// Token: 0x040067F4 RID: 26612
		public int DonationPoint;
	}
}
