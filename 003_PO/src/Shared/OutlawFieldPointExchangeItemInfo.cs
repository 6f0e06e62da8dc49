namespace Shared
{
	// Token: 0x02000D82 RID: 3458
	public class OutlawFieldPointExchangeItemInfo
	{
		// Token: 0x0400680A RID: 26634
		public byte CostType;

		// Token: 0x0400680B RID: 26635
		public int ItemPParamID;

		// Token: 0x0400680C RID: 26636
		public int ItemCount;

		// Token: 0x0400680D RID: 26637
		public int ItemMaxChangeCount;
	}
}
