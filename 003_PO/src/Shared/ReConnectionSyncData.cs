using System.Collections.Generic;

namespace Shared
{
	// Token: 0x02000D3E RID: 3390
	public class ReConnectionSyncData
	{
		// Token: 0x040066C3 RID: 26307
		public byte AccountLevel;

		// Token: 0x040066C4 RID: 26308
		public long AccountExp;

		// Token: 0x040066C5 RID: 26309
		public byte HeroLevel;

		// Token: 0x040066C6 RID: 26310
		public int HeroExp;

		// Token: 0x040066C7 RID: 26311
		public int HP;

		// Token: 0x040066C8 RID: 26312
		public List<BuffData> buffList = new List<BuffData>();
	}
}
