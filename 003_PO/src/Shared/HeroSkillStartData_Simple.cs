namespace Shared
{
	// Token: 0x02000D3C RID: 3388
	public class HeroSkillStartData_Simple
	{
		// Token: 0x040066B6 RID: 26294
		public float Time;

		// Token: 0x040066B7 RID: 26295
		public int TargetUnitIdx;

		// Token: 0x040066B8 RID: 26296
		public int SkillPParamID;

		// Token: 0x040066B9 RID: 26297
		public int remainTimeMS;

		// Token: 0x040066BA RID: 26298
		public float X;

		// Token: 0x040066BB RID: 26299
		public float Z;
	}
}
