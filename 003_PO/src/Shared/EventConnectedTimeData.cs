using System;

namespace Shared
{
	// Token: 0x02000D42 RID: 3394
	public class EventConnectedTimeData
	{
		// Token: 0x040066D5 RID: 26325
		public int Index;

		// Token: 0x040066D6 RID: 26326
		public bool Rewarded;
	}
}
