using System.Collections.Generic;

namespace Shared
{
	// Token: 0x02000D60 RID: 3424
	public class SpellPatternData
	{
		// Token: 0x04006771 RID: 26481
		public byte PageNum;

		// Token: 0x04006772 RID: 26482
		public int AccEXP;

		// Token: 0x04006773 RID: 26483
		public byte HighestGradeSum;

		// Token: 0x04006774 RID: 26484
		public List<SpellPatternStone> Stones = new List<SpellPatternStone>();
	}
}
