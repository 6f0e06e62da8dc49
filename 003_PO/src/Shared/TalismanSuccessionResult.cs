namespace Shared
{
	// Token: 0x02000D85 RID: 3461
	public class TalismanSuccessionResult
	{
		// Token: 0x04006820 RID: 26656
		public int OptionIndex;

		// Token: 0x04006821 RID: 26657
		public bool IsSuccess;
	}
}
