namespace Shared
{
	// Token: 0x02000D56 RID: 3414
	public class GuildOccupyData
	{
		// Token: 0x04006730 RID: 26416
		public GuildOccupySimpleData OurGuildData;

		// Token: 0x04006731 RID: 26417
		public GuildOccupySimpleData EnemyGuildData;

		// Token: 0x04006732 RID: 26418
		public GuildMatchType State;

		// Token: 0x04006733 RID: 26419
		public byte ClearType;

		// Token: 0x04006734 RID: 26420
		public bool IsPractice;
	}
}
