using System;

namespace Shared
{
	// Token: 0x02000D43 RID: 3395
	public class ShopMissionData
	{
		// Token: 0x040066D7 RID: 26327
		public int Index;

		// Token: 0x040066D8 RID: 26328
		public AchievementState State;

		// Token: 0x040066D9 RID: 26329
		public int Progress;
	}
}
