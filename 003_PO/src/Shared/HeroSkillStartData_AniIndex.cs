namespace Shared
{
	// Token: 0x02000D36 RID: 3382
	public class HeroSkillStartData_AniIndex
	{
		// Token: 0x04006689 RID: 26249
		public float Time;

		// Token: 0x0400668A RID: 26250
		public int TargetUnitIdx;

		// Token: 0x0400668B RID: 26251
		public int SkillPParamID;

		// Token: 0x0400668C RID: 26252
		public int remainTimeMS;

		// Token: 0x0400668D RID: 26253
		public float X;

		// Token: 0x0400668E RID: 26254
		public float Z;

		// Token: 0x0400668F RID: 26255
		public byte AniIndex;
	}
}
