namespace Shared
{
	// Token: 0x02000D35 RID: 3381
	public class HeroSkillStartData_Full
	{
		// Token: 0x04006680 RID: 26240
		public float Time;

		// Token: 0x04006681 RID: 26241
		public int TargetUnitIdx;

		// Token: 0x04006682 RID: 26242
		public int SkillPParamID;

		// Token: 0x04006683 RID: 26243
		public int remainTimeMS;

		// Token: 0x04006684 RID: 26244
		public float X;

		// Token: 0x04006685 RID: 26245
		public float Z;

		// Token: 0x04006686 RID: 26246
		public byte AniIndex;

		// Token: 0x04006687 RID: 26247
		public byte Direction;

		// Token: 0x04006688 RID: 26248
		public byte StackCnt;
	}
}
