namespace Shared
{
	// Token: 0x02000D59 RID: 3417
	public class GuildWarMatchData
	{
		// Token: 0x04006749 RID: 26441
		public byte MaxCount;

		// Token: 0x0400674A RID: 26442
		public byte CurCount;
	}
}
