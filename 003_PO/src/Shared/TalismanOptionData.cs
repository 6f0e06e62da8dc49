namespace Shared
{
	// Token: 0x02000D83 RID: 3459
	public class TalismanOptionData
	{
		// Token: 0x0400680E RID: 26638
		public int OptionIndex;

		// Token: 0x0400680F RID: 26639
		public int PParamID;

		// Token: 0x04006810 RID: 26640
		public int Ratio;
	}
}
