namespace Shared
{
	// Token: 0x02000D54 RID: 3412
	public class ViewRankData
	{
		// Token: 0x04006727 RID: 26407
		public int Rank;

		// Token: 0x04006728 RID: 26408
		public long Param;

		// Token: 0x04006729 RID: 26409
		public byte AllianceType;

		// Token: 0x0400672A RID: 26410
		public HeroDisplayData HeroDisplayData;
	}
}
