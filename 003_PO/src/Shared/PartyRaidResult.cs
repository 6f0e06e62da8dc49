using System.Collections.Generic;

namespace Shared
{
	// Token: 0x02000D71 RID: 3441
	public class PartyRaidResult
	{
		// Token: 0x040067BE RID: 26558
		public int Ranking;

		// Token: 0x040067BF RID: 26559
		public long HIDX;

		// Token: 0x040067C0 RID: 26560
		public int HeroPParamID;

		// Token: 0x040067C1 RID: 26561
		public string HeroName;

		// Token: 0x040067C2 RID: 26562
		public byte ClearType;

		// Token: 0x040067C3 RID: 26563
		public long luckyHIDX;

		// Token: 0x040067C4 RID: 26564
		public List<CostData> CostDatas = new List<CostData>();

		// Token: 0x040067C5 RID: 26565
		public List<ItemData> ItemDatas = new List<ItemData>();

		// Token: 0x040067C6 RID: 26566
		public int AddExp;

		// Token: 0x040067C7 RID: 26567
		public int AddBeyondExp;

		// Token: 0x040067C8 RID: 26568
		public ExpLevelData ExpLevelData;
	}
}
