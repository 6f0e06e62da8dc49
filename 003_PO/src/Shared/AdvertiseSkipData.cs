namespace Shared
{
	// Token: 0x02000D8B RID: 3467
	public class AdvertiseSkipData
	{
		// Token: 0x04006832 RID: 26674
		public int EndSkipUnixTime;

		// Token: 0x04006833 RID: 26675
		public int RemainTime;

		// Token: 0x04006834 RID: 26676
		public bool IsSkip;
	}
}
