namespace Shared
{
	// Token: 0x02000D6D RID: 3437
	public class PosSyncData
	{
		// Token: 0x040067B3 RID: 26547
		public int ObjectIDX;

		// Token: 0x040067B4 RID: 26548
		public float PosX;

		// Token: 0x040067B5 RID: 26549
		public float PosZ;

		// Token: 0x040067B6 RID: 26550
		public byte DirAngle;
	}
}
