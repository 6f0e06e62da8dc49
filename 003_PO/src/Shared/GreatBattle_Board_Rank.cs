namespace Shared
{
	// Token: 0x02000D63 RID: 3427
	public class GreatBattle_Board_Rank
	{
		// Token: 0x0400677F RID: 26495
		public byte Rank;

		// Token: 0x04006780 RID: 26496
		public TeamCode TeamCode;

		// Token: 0x04006781 RID: 26497
		public int UnitIDX;

		// Token: 0x04006782 RID: 26498
		public int HeroPParamID;

		// Token: 0x04006783 RID: 26499
		public string HeroName;

		// Token: 0x04006784 RID: 26500
		public GreatBattle_Board_Point Point;
	}
}
