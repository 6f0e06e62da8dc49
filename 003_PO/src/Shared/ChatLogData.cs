using System;

namespace Shared
{
	// Token: 0x02000D68 RID: 3432
	public class ChatLogData
	{
		// Token: 0x0400679B RID: 26523
		public long Index;

		// Token: 0x0400679C RID: 26524
		public long HIDX;

		// Token: 0x0400679D RID: 26525
		public string Name;

		// Token: 0x0400679E RID: 26526
		public string Data;
	}
}
