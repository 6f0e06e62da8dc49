namespace Shared
{
	// Token: 0x02000D72 RID: 3442
	public class ChannelInfo
	{
		// Token: 0x040067C9 RID: 26569
		public ushort channelIndex;

		// Token: 0x040067CA RID: 26570
		public int userCnt;
	}
}
