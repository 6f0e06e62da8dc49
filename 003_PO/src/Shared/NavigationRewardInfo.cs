using System;

namespace Shared
{
	// Token: 0x02000D6B RID: 3435
	public class NavigationRewardInfo
	{
		// Token: 0x040067AB RID: 26539
		public byte Group;

		// Token: 0x040067AC RID: 26540
		public int Index;
	}
}
