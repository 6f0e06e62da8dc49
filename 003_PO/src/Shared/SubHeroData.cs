using System.Collections.Generic;

namespace Shared
{
	// Token: 0x02000D69 RID: 3433
	public class SubHeroData
	{
		// Token: 0x0400679F RID: 26527
		public int PParamID;

		// Token: 0x040067A0 RID: 26528
		public List<SkillData> Skills = new List<SkillData>();

		// Token: 0x040067A1 RID: 26529
		public List<int> SkillQuickSlots = new List<int>();

		// Token: 0x040067A2 RID: 26530
		public List<StatBase> Stats = new List<StatBase>();

		// Token: 0x040067A3 RID: 26531
		public List<OptionSkillData> UniqueSkills = new List<OptionSkillData>();
	}
}
