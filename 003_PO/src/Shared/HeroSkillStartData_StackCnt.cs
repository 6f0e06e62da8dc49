namespace Shared
{
	// Token: 0x02000D38 RID: 3384
	public class HeroSkillStartData_StackCnt
	{
		// Token: 0x04006697 RID: 26263
		public float Time;

		// Token: 0x04006698 RID: 26264
		public int TargetUnitIdx;

		// Token: 0x04006699 RID: 26265
		public int SkillPParamID;

		// Token: 0x0400669A RID: 26266
		public int remainTimeMS;

		// Token: 0x0400669B RID: 26267
		public float X;

		// Token: 0x0400669C RID: 26268
		public float Z;

		// Token: 0x0400669D RID: 26269
		public byte StackCnt;
	}
}
