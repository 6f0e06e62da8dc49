using System;

namespace Shared
{
	// Token: 0x02000D87 RID: 3463
	public class PurchaseGoodsCumulate
	{
		// Token: 0x04006824 RID: 26660
		public int EventIndex;

		// Token: 0x04006825 RID: 26661
		public int CountResetRemainTimeSec;

		// Token: 0x04006826 RID: 26662
		public short GetCount;

		// Token: 0x04006827 RID: 26663
		public short Progress;
	}
}
