namespace Shared
{
	// Token: 0x02000D4F RID: 3407
	public class ClientInfo
	{
		// Token: 0x04006715 RID: 26389
		public byte market;

		// Token: 0x04006716 RID: 26390
		public byte languageType;

		// Token: 0x04006717 RID: 26391
		public string playerId;

		// Token: 0x04006718 RID: 26392
		public string hiveCountry;

		// Token: 0x04006719 RID: 26393
		public string did;
	}
}
