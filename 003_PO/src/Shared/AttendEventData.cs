using System.Collections.Generic;

namespace Shared
{
	// Token: 0x02000D5F RID: 3423
	public class AttendEventData
	{
		// Token: 0x0400676C RID: 26476
		public int EventID;

		// Token: 0x0400676D RID: 26477
		public bool First;

		// Token: 0x0400676E RID: 26478
		public int AttendCount;

		// Token: 0x0400676F RID: 26479
		public int NextAttendRemainTime;

		// Token: 0x04006770 RID: 26480
		public List<CostSet> Rewards = new List<CostSet>();
	}
}
