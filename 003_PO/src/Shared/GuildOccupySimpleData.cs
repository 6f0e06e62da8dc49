namespace Shared
{
	// Token: 0x02000D55 RID: 3413
	public class GuildOccupySimpleData
	{
		// Token: 0x0400672B RID: 26411
		public GuildSimpleData GuildSimpleData;

		// Token: 0x0400672C RID: 26412
		public int Point;

		// Token: 0x0400672D RID: 26413
		public short Win;

		// Token: 0x0400672E RID: 26414
		public short Lose;

		// Token: 0x0400672F RID: 26415
		public short Draw;
	}
}
