namespace Shared
{
	// Token: 0x02000D7C RID: 3452
	public class TributeItemData
	{
		// Token: 0x040067F5 RID: 26613
		public long ItemIDX;

		// Token: 0x040067F6 RID: 26614
		public int stack;
	}
}
