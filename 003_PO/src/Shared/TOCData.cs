namespace Shared
{
	// Token: 0x02000D46 RID: 3398
	public class TOCData
	{
		// Token: 0x040066EC RID: 26348
		public int LastRank;

		// Token: 0x040066ED RID: 26349
		public int LastPoint;

		// Token: 0x040066EE RID: 26350
		public int SeasonIDX;

		// Token: 0x040066EF RID: 26351
		public int Point;
	}
}
