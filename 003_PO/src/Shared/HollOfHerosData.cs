namespace Shared
{
	// Token: 0x02000D5D RID: 3421
	public class HollOfHerosData
	{
		// Token: 0x04006765 RID: 26469
		public long AwakenExp;

		// Token: 0x04006766 RID: 26470
		public int AwakenLevel;

		// Token: 0x04006767 RID: 26471
		public int AwakenRewardLowAmount;

		// Token: 0x04006768 RID: 26472
		public int AwakenRewardHightAmount;

		// Token: 0x04006769 RID: 26473
		public int BonusExp;
	}
}
