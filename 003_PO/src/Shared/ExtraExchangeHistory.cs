using System;

namespace Shared
{
	// Token: 0x02000D80 RID: 3456
	public class ExtraExchangeHistory
	{
		// Token: 0x04006801 RID: 26625
		public int Index;

		// Token: 0x04006802 RID: 26626
		public int PurchaseCount;

		// Token: 0x04006803 RID: 26627
		public int TermsRemainSec;
	}
}
