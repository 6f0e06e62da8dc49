namespace Shared
{
	// Token: 0x02000D3B RID: 3387
	public class HeroSkillStartData_Direction_StackCnt
	{
		// Token: 0x040066AE RID: 26286
		public float Time;

		// Token: 0x040066AF RID: 26287
		public int TargetUnitIdx;

		// Token: 0x040066B0 RID: 26288
		public int SkillPParamID;

		// Token: 0x040066B1 RID: 26289
		public int remainTimeMS;

		// Token: 0x040066B2 RID: 26290
		public float X;

		// Token: 0x040066B3 RID: 26291
		public float Z;

		// Token: 0x040066B4 RID: 26292
		public byte Direction;

		// Token: 0x040066B5 RID: 26293
		public byte StackCnt;
	}
}
