using System;
using System.Collections.Generic;

namespace Shared
{
	// Token: 0x02000D5C RID: 3420
	public class EventShopGoods
	{
		// Token: 0x04006758 RID: 26456
		public int Index;

		// Token: 0x04006759 RID: 26457
		public int EventID;

		// Token: 0x0400675A RID: 26458
		public byte ViewOrder;

		// Token: 0x0400675B RID: 26459
		public byte GoodsType;

		// Token: 0x0400675C RID: 26460
		public int GoodsParam;

		// Token: 0x0400675D RID: 26461
		public int GoodsAmount;

		// Token: 0x0400675E RID: 26462
		public byte BuyableUnion;

		// Token: 0x0400675F RID: 26463
		public int BuyableHero;

		// Token: 0x04006760 RID: 26464
		public List<CostSet> PriceInfos = new List<CostSet>();

		// Token: 0x04006761 RID: 26465
		public bool IsAutoOpen;

		// Token: 0x04006762 RID: 26466
		public byte BuyLimitType;

		// Token: 0x04006763 RID: 26467
		public int BuyLimitValue1;

		// Token: 0x04006764 RID: 26468
		public int BuyLimitUserCount;
	}
}
