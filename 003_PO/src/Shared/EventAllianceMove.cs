namespace Shared
{
	// Token: 0x02000D73 RID: 3443
	public class EventAllianceMove
	{
		// Token: 0x040067CB RID: 26571
		public bool OnOff;

		// Token: 0x040067CC RID: 26572
		public byte MoveAlliance;

		// Token: 0x040067CD RID: 26573
		public int LimitCount;

		// Token: 0x040067CE RID: 26574
		public int LimitLevel;
	}
}
