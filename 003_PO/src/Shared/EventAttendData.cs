namespace Shared
{
	// Token: 0x02000D41 RID: 3393
	public class EventAttendData
	{
		// Token: 0x040066D2 RID: 26322
		public byte EventType;

		// Token: 0x040066D3 RID: 26323
		public int AttendCount;

		// Token: 0x040066D4 RID: 26324
		public bool AttendAble;
	}
}
