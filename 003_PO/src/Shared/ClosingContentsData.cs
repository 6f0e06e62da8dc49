namespace Shared
{
	// Token: 0x02000D50 RID: 3408
	public class ClosingContentsData
	{
		// Token: 0x0400671A RID: 26394
		public ClosingContentsType ClosingContentsType;

		// Token: 0x0400671B RID: 26395
		public int NextClosingRemainTime;
	}
}
