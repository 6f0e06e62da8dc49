namespace Shared
{
	// Token: 0x02000D58 RID: 3416
	public class GuildRankData
	{
		// Token: 0x04006741 RID: 26433
		public int Rank;

		// Token: 0x04006742 RID: 26434
		public long GIDX;

		// Token: 0x04006743 RID: 26435
		public int GuildLevel;

		// Token: 0x04006744 RID: 26436
		public string GuildName;

		// Token: 0x04006745 RID: 26437
		public int EmblemSymbol;

		// Token: 0x04006746 RID: 26438
		public int EmblemBackground;

		// Token: 0x04006747 RID: 26439
		public int GuildBattlePower;

		// Token: 0x04006748 RID: 26440
		public byte MasterAllianceType;
	}
}
