namespace Shared
{
	// Token: 0x02000D75 RID: 3445
	public class RestoreBeyondExpData
	{
		// Token: 0x040067D7 RID: 26583
		public long tableIndex;

		// Token: 0x040067D8 RID: 26584
		public int restoreRemainTime;

		// Token: 0x040067D9 RID: 26585
		public int restoreBeyondLevel;

		// Token: 0x040067DA RID: 26586
		public long killHeroIDX;

		// Token: 0x040067DB RID: 26587
		public int killHeroPParamID;

		// Token: 0x040067DC RID: 26588
		public int monsterPParamID;

		// Token: 0x040067DD RID: 26589
		public string killHeroName;
	}
}
