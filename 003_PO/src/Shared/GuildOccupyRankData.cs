namespace Shared
{
	// Token: 0x02000D57 RID: 3415
	public class GuildOccupyRankData
	{
		// Token: 0x04006735 RID: 26421
		public int Rank;

		// Token: 0x04006736 RID: 26422
		public int Point;

		// Token: 0x04006737 RID: 26423
		public short Win;

		// Token: 0x04006738 RID: 26424
		public short Lose;

		// Token: 0x04006739 RID: 26425
		public long GIDX;

		// Token: 0x0400673A RID: 26426
		public string GuildName;

		// Token: 0x0400673B RID: 26427
		public int EmblemSymbol;

		// Token: 0x0400673C RID: 26428
		public int EmblemBackground;

		// Token: 0x0400673D RID: 26429
		public long MasterHIDX;

		// Token: 0x0400673E RID: 26430
		public string MasterName;

		// Token: 0x0400673F RID: 26431
		public byte MasterAllianceType;

		// Token: 0x04006740 RID: 26432
		public int GuildLevel;
	}
}
