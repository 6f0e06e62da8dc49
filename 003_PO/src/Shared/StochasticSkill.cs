using System.Collections.Generic;

namespace Shared
{
	// Token: 0x02000D6A RID: 3434
	public class StochasticSkill
	{
		// Token: 0x040067A4 RID: 26532
		public int PParamID;

		// Token: 0x040067A5 RID: 26533
		public byte Level;

		// Token: 0x040067A6 RID: 26534
		public int Prop;

		// Token: 0x040067A7 RID: 26535
		public int CoolTime;

		// Token: 0x040067A8 RID: 26536
		public byte Elemental;

		// Token: 0x040067A9 RID: 26537
		public long Ticket;

		// Token: 0x040067AA RID: 26538
		public List<int> EffectValues = new List<int>();
	}
}
