namespace Shared
{
	// Token: 0x02000D67 RID: 3431
	public class ChatConfigData
	{
		// Token: 0x04006799 RID: 26521
		public int GuildChatLogCachingCount;

		// Token: 0x0400679A RID: 26522
		public int GuildChatLogMaxCount;
	}
}
