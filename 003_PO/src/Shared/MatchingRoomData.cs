namespace Shared
{
	// Token: 0x02000D51 RID: 3409
	public class MatchingRoomData
	{
		// Token: 0x0400671C RID: 26396
		public byte modeType;

		// Token: 0x0400671D RID: 26397
		public int zonePParamID;

		// Token: 0x0400671E RID: 26398
		public byte count_A;

		// Token: 0x0400671F RID: 26399
		public byte count_B;

		// Token: 0x04006720 RID: 26400
		public bool isSearching;
	}
}
