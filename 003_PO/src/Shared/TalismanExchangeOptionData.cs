namespace Shared
{
	// Token: 0x02000D86 RID: 3462
	public class TalismanExchangeOptionData
	{
		// Token: 0x04006822 RID: 26658
		public TalismanOptionData sourceOptionData;

		// Token: 0x04006823 RID: 26659
		public TalismanOptionData targetOptionData;
	}
}
