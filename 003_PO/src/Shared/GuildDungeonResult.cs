using System.Collections.Generic;

namespace Shared
{
	// Token: 0x02000D7E RID: 3454
	public class GuildDungeonResult
	{
		// Token: 0x040067FA RID: 26618
		public bool isClear;

		// Token: 0x040067FB RID: 26619
		public bool isGetRewardItem;

		// Token: 0x040067FC RID: 26620
		public long bossMaxHP;

		// Token: 0x040067FD RID: 26621
		public List<GuildDungeonRankData> rankDatas = new List<GuildDungeonRankData>();
	}
}
