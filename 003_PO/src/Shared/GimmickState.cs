namespace Shared
{
	// Token: 0x02000D6E RID: 3438
	public class GimmickState
	{
		// Token: 0x040067B7 RID: 26551
		public byte gimmickType;

		// Token: 0x040067B8 RID: 26552
		public int gimmickIDX;

		// Token: 0x040067B9 RID: 26553
		public bool bState;
	}
}
