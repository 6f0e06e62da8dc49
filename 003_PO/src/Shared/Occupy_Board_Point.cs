namespace Shared
{
	// Token: 0x02000D64 RID: 3428
	public class Occupy_Board_Point
	{
		// Token: 0x04006785 RID: 26501
		public int UnitIDX;

		// Token: 0x04006786 RID: 26502
		public int Battle;

		// Token: 0x04006787 RID: 26503
		public int Occupy;

		// Token: 0x04006788 RID: 26504
		public int Support;

		// Token: 0x04006789 RID: 26505
		public int Join;
	}
}
