namespace Shared
{
	// Token: 0x02000D3A RID: 3386
	public class HeroSkillStartData_AniIndex_StackCnt
	{
		// Token: 0x040066A6 RID: 26278
		public float Time;

		// Token: 0x040066A7 RID: 26279
		public int TargetUnitIdx;

		// Token: 0x040066A8 RID: 26280
		public int SkillPParamID;

		// Token: 0x040066A9 RID: 26281
		public int remainTimeMS;

		// Token: 0x040066AA RID: 26282
		public float X;

		// Token: 0x040066AB RID: 26283
		public float Z;

		// Token: 0x040066AC RID: 26284
		public byte AniIndex;

		// Token: 0x040066AD RID: 26285
		public byte StackCnt;
	}
}
