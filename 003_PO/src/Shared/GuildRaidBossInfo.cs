namespace Shared
{
	// Token: 0x02000D61 RID: 3425
	public class GuildRaidBossInfo
	{
		// Token: 0x04006775 RID: 26485
		public int RaidBossID;

		// Token: 0x04006776 RID: 26486
		public int RemainTimeSec;

		// Token: 0x04006777 RID: 26487
		public int ResetCount;

		// Token: 0x04006778 RID: 26488
		public bool ResetPossible;
	}
}
