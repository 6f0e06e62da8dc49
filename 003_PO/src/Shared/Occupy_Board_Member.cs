namespace Shared
{
	// Token: 0x02000D65 RID: 3429
	public class Occupy_Board_Member
	{
		// Token: 0x0400678A RID: 26506
		public TeamCode TeamCode;

		// Token: 0x0400678B RID: 26507
		public int UnitIDX;

		// Token: 0x0400678C RID: 26508
		public int HeroPParamID;

		// Token: 0x0400678D RID: 26509
		public string HeroName;

		// Token: 0x0400678E RID: 26510
		public short KillCount;

		// Token: 0x0400678F RID: 26511
		public short AssistCount;

		// Token: 0x04006790 RID: 26512
		public bool IsLeader;

		// Token: 0x04006791 RID: 26513
		public Occupy_Role Role;

		// Token: 0x04006792 RID: 26514
		public long HIDX;
	}
}
