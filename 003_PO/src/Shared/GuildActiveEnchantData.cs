namespace Shared
{
	// Token: 0x02000D89 RID: 3465
	public class GuildActiveEnchantData
	{
		// Token: 0x0400682D RID: 26669
		public byte enchantType;

		// Token: 0x0400682E RID: 26670
		public int CurGAEnchantPParamID;

		// Token: 0x0400682F RID: 26671
		public int MaxGAEnchantPParamID;
	}
}
