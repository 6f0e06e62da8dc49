namespace Shared
{
	// Token: 0x02000D8D RID: 3469
	public class BPRankMyHeroBuffData
	{
		// Token: 0x04006837 RID: 26679
		public int nRankerBuffID;

		// Token: 0x04006838 RID: 26680
		public int nEnableDeployRemainTimeSec;
	}
}
