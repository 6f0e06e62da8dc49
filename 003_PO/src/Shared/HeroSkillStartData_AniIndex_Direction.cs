namespace Shared
{
	// Token: 0x02000D39 RID: 3385
	public class HeroSkillStartData_AniIndex_Direction
	{
		// Token: 0x0400669E RID: 26270
		public float Time;

		// Token: 0x0400669F RID: 26271
		public int TargetUnitIdx;

		// Token: 0x040066A0 RID: 26272
		public int SkillPParamID;

		// Token: 0x040066A1 RID: 26273
		public int remainTimeMS;

		// Token: 0x040066A2 RID: 26274
		public float X;

		// Token: 0x040066A3 RID: 26275
		public float Z;

		// Token: 0x040066A4 RID: 26276
		public byte AniIndex;

		// Token: 0x040066A5 RID: 26277
		public byte Direction;
	}
}
