namespace Shared
{
	// Token: 0x02000D52 RID: 3410
	public class MatchGroupMemberInfo
	{
		// Token: 0x04006721 RID: 26401
		public long HIDX;

		// Token: 0x04006722 RID: 26402
		public string HeroName;

		// Token: 0x04006723 RID: 26403
		public int heroPParamID;
	}
}
