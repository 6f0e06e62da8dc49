using System.Collections.Generic;

namespace Shared
{
	// Token: 0x02000D40 RID: 3392
	public class EventMissionData
	{
		// Token: 0x040066CE RID: 26318
		public int EventID;

		// Token: 0x040066CF RID: 26319
		public byte Attend;

		// Token: 0x040066D0 RID: 26320
		public byte RewardPerDayFlags;

		// Token: 0x040066D1 RID: 26321
		public List<EventMissionSyncData> Missions = new List<EventMissionSyncData>();
	}
}
