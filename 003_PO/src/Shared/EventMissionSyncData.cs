using System;

namespace Shared
{
	// Token: 0x02000D3F RID: 3391
	public class EventMissionSyncData
	{
		// Token: 0x040066C9 RID: 26313
		public int EventID;

		// Token: 0x040066CA RID: 26314
		public byte Day;

		// Token: 0x040066CB RID: 26315
		public byte Order;

		// Token: 0x040066CC RID: 26316
		public AchievementState State;

		// Token: 0x040066CD RID: 26317
		public int Progress;
	}
}
