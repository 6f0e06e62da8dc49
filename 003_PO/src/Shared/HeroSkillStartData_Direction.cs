namespace Shared
{
	// Token: 0x02000D37 RID: 3383
	public class HeroSkillStartData_Direction
	{
		// Token: 0x04006690 RID: 26256
		public float Time;

		// Token: 0x04006691 RID: 26257
		public int TargetUnitIdx;

		// Token: 0x04006692 RID: 26258
		public int SkillPParamID;

		// Token: 0x04006693 RID: 26259
		public int remainTimeMS;

		// Token: 0x04006694 RID: 26260
		public float X;

		// Token: 0x04006695 RID: 26261
		public float Z;

		// Token: 0x04006696 RID: 26262
		public byte Direction;
	}
}
