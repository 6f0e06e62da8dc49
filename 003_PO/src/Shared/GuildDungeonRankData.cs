namespace Shared
{
	// Token: 0x02000D7D RID: 3453
	public class GuildDungeonRankData
	{
		// Token: 0x040067F7 RID: 26615
		public HeroDisplayData HeroDisplayData;

		// Token: 0x040067F8 RID: 26616
		public int Rank;

		// Token: 0x040067F9 RID: 26617
		public long Damage;
	}
}
