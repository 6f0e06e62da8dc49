namespace Shared
{
	// Token: 0x02000D81 RID: 3457
	public class OutlawFieldExchangeItem
	{
		// Token: 0x04006804 RID: 26628
		public int latestExchangePastTimeMin;

		// Token: 0x04006805 RID: 26629
		public int outlawFieldPoint;

		// Token: 0x04006806 RID: 26630
		public byte CostType;

		// Token: 0x04006807 RID: 26631
		public int ItemPParamID;

		// Token: 0x04006808 RID: 26632
		public int ItemCount;

		// Token: 0x04006809 RID: 26633
		public int ItemMaxChangeCount;
	}
}
