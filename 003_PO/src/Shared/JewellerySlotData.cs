namespace Shared
{
	// Token: 0x02000D8E RID: 3470
	public class JewellerySlotData
	{
		// Token: 0x04006839 RID: 26681
		public ItemData jewelleryItemData;

		// Token: 0x0400683A RID: 26682
		public byte page;
	}
}
