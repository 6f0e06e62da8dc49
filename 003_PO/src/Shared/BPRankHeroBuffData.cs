namespace Shared
{
	// Token: 0x02000D8C RID: 3468
	public class BPRankHeroBuffData
	{
		// Token: 0x04006835 RID: 26677
		public int nBuffID;

		// Token: 0x04006836 RID: 26678
		public int nReceiveEnableRemainTimeSec;
	}
}
