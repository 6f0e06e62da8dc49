namespace Shared
{
	// Token: 0x02000D74 RID: 3444
	public class PassiveCard
	{
		// Token: 0x040067CF RID: 26575
		public int CardOrder;

		// Token: 0x040067D0 RID: 26576
		public byte Direction;

		// Token: 0x040067D1 RID: 26577
		public int Lv;

		// Token: 0x040067D2 RID: 26578
		public int Stat1;

		// Token: 0x040067D3 RID: 26579
		public int Value1;

		// Token: 0x040067D4 RID: 26580
		public int Stat2;

		// Token: 0x040067D5 RID: 26581
		public int Value2;

		// Token: 0x040067D6 RID: 26582
		public bool IsUsed;
	}
}
