namespace Shared
{
	// Token: 0x02000D7F RID: 3455
	public class Collection
	{
		// Token: 0x040067FE RID: 26622
		public int index;

		// Token: 0x040067FF RID: 26623
		public int count;

		// Token: 0x04006800 RID: 26624
		public bool complete;
	}
}
