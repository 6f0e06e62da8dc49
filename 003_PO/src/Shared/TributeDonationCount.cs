namespace Shared
{
	// Token: 0x02000D7A RID: 3450
	public class TributeDonationCount
	{
		// Token: 0x040067F1 RID: 26609
		public byte CostType;

		// Token: 0x040067F2 RID: 26610
		public int Count;
	}
}
