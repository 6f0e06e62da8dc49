namespace Shared
{
	// Token: 0x02000D77 RID: 3447
	public class GuildWarRankData
	{
		// Token: 0x040067E2 RID: 26594
		public int Rank;

		// Token: 0x040067E3 RID: 26595
		public long GIDX;

		// Token: 0x040067E4 RID: 26596
		public int GuildLevel;

		// Token: 0x040067E5 RID: 26597
		public string GuildName;

		// Token: 0x040067E6 RID: 26598
		public int EmblemSymbol;

		// Token: 0x040067E7 RID: 26599
		public int EmblemBackground;

		// Token: 0x040067E8 RID: 26600
		public int GuildTotalWarPoint;

		// Token: 0x040067E9 RID: 26601
		public byte MasterAllianceType;
	}
}
