using System.Text;

namespace hive
{
	// Token: 0x0200127E RID: 4734
	public class PromotionBadgeInfo
	{
		// Token: 0x060081FA RID: 33274 RVA: 0x00542778 File Offset: 0x00540978
		public string toString()
		{
			// target prints by enum name and is CUSTOMBOARD unless changed; a null contentsKey or
			// badgeType appends nothing.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("PromotionBadgeInfo { margin = ");
			stringBuilder.Append(this.target.ToString());
			stringBuilder.Append(", contentsKey = ");
			stringBuilder.Append(this.contentsKey);
			stringBuilder.Append(", badgeType = ");
			stringBuilder.Append(this.badgeType);
			stringBuilder.Append(" }\n");
			return stringBuilder.ToString();
		}

		// Token: 0x040084D3 RID: 34003
		public PromotionBadgeTarget target = PromotionBadgeTarget.CUSTOMBOARD;

		// Token: 0x040084D4 RID: 34004
		public string contentsKey;

		// Token: 0x040084D5 RID: 34005
		public string badgeType;
	}
}
