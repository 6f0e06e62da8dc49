namespace Shared
{
	// Token: 0x02000D88 RID: 3464
	public class GuildQuestData
	{
		// Token: 0x04006828 RID: 26664
		public int GuildQuestPParamID;

		// Token: 0x04006829 RID: 26665
		public int ProgressCount;

		// Token: 0x0400682A RID: 26666
		public GuildQuestState State;

		// Token: 0x0400682B RID: 26667
		public long QuestproceedHeroIDX;

		// Token: 0x0400682C RID: 26668
		public string QuestproceedHeroName;
	}
}
