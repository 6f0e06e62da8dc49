namespace Shared
{
	// Token: 0x02000D6C RID: 3436
	public class StochasticSkill_Start
	{
		// Token: 0x040067AD RID: 26541
		public float Time;

		// Token: 0x040067AE RID: 26542
		public float X;

		// Token: 0x040067AF RID: 26543
		public float Z;

		// Token: 0x040067B0 RID: 26544
		public byte Dir;

		// Token: 0x040067B1 RID: 26545
		public int TargetUnitIdx;

		// Token: 0x040067B2 RID: 26546
		public StochasticSkill skill;
	}
}
