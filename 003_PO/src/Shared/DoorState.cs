namespace Shared
{
	// Token: 0x02000D6F RID: 3439
	public class DoorState
	{
		// Token: 0x040067BA RID: 26554
		public string sDoorName;

		// Token: 0x040067BB RID: 26555
		public bool bOnOff;
	}
}
