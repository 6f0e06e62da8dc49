namespace Shared
{
	// Token: 0x02000D8A RID: 3466
	public class AdvertiseChoiceData
	{
		// Token: 0x04006830 RID: 26672
		public AdvertiseData advertiseData;

		// Token: 0x04006831 RID: 26673
		public int RewardGroupIndex;
	}
}
