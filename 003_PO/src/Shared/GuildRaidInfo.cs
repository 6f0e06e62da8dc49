namespace Shared
{
	// Token: 0x02000D5E RID: 3422
	public class GuildRaidInfo
	{
		// Token: 0x0400676A RID: 26474
		public byte CurrentStage;

		// Token: 0x0400676B RID: 26475
		public int GuildLevel;
	}
}
