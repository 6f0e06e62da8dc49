using System.Collections.Generic;

namespace Shared
{
	// Token: 0x02000D84 RID: 3460
	public class TalismanData
	{
		// Token: 0x04006811 RID: 26641
		public long ItemIdx;

		// Token: 0x04006812 RID: 26642
		public int PParamID;

		// Token: 0x04006813 RID: 26643
		public int TalismanIndex;

		// Token: 0x04006814 RID: 26644
		public byte InvenPage;

		// Token: 0x04006815 RID: 26645
		public byte PosX;

		// Token: 0x04006816 RID: 26646
		public byte PosY;

		// Token: 0x04006817 RID: 26647
		public bool IsLock;

		// Token: 0x04006818 RID: 26648
		public byte StackCount;

		// Token: 0x04006819 RID: 26649
		public byte TalismanLvGroup;

		// Token: 0x0400681A RID: 26650
		public short EnchantLevel;

		// Token: 0x0400681B RID: 26651
		public TalismanStorageType StorageType;

		// Token: 0x0400681C RID: 26652
		public byte BreakCount;

		// Token: 0x0400681D RID: 26653
		public List<TalismanOptionData> TalismanOptionDataList = new List<TalismanOptionData>();

		// Token: 0x0400681E RID: 26654
		public byte BelongingType;

		// Token: 0x0400681F RID: 26655
		public int EnchantPoint;
	}
}
