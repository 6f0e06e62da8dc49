namespace Shared
{
	// Token: 0x02000D53 RID: 3411
	public class MatchingRule
	{
		// Token: 0x04006724 RID: 26404
		public byte ModeType;

		// Token: 0x04006725 RID: 26405
		public byte MaxValue;

		// Token: 0x04006726 RID: 26406
		public bool AllTimeOpen;
	}
}
