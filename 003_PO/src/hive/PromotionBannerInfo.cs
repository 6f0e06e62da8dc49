using System.Text;

namespace hive
{
	// Token: 0x0200127F RID: 4735
	public class PromotionBannerInfo
	{
		// Token: 0x060081FB RID: 33275 RVA: 0x005427B8 File Offset: 0x005409B8
		public string toString()
		{
			// Each field is on its own line ending in a newline, but the first follows the brace
			// directly: pid 7 gives "PromotionBannerInfo = {pid = 7\n". String concatenation turns
			// null strings into empty text. The utc dates print as raw numbers with no date
			// conversion.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("PromotionBannerInfo = {");
			stringBuilder.Append("pid = " + this.pid + "\n");
			stringBuilder.Append("imageUrl = " + this.imageUrl + "\n");
			stringBuilder.Append("linkUrl = " + this.linkUrl + "\n");
			stringBuilder.Append("displayStartDate = " + this.displayStartDate + "\n");
			stringBuilder.Append("displayEndDate = " + this.displayEndDate + "\n");
			stringBuilder.Append("utcStartDate = " + this.utcStartDate + "\n");
			stringBuilder.Append("utcEndDate = " + this.utcEndDate + "\n");
			stringBuilder.Append("typeLink = " + this.typeLink + "\n");
			stringBuilder.Append("typeBanner = " + this.typeBanner + "\n");
			stringBuilder.Append("typeCampaign = " + this.typeCampaign + "\n");
			stringBuilder.Append("interworkData = " + this.interworkData + "\n");
			stringBuilder.Append(" }\n");
			return stringBuilder.ToString();
		}

		// Token: 0x040084D6 RID: 34006
		public int pid;

		// Token: 0x040084D7 RID: 34007
		public string imageUrl;

		// Token: 0x040084D8 RID: 34008
		public string linkUrl;

		// Token: 0x040084D9 RID: 34009
		public string displayStartDate;

		// Token: 0x040084DA RID: 34010
		public string displayEndDate;

		// Token: 0x040084DB RID: 34011
		public long utcStartDate;

		// Token: 0x040084DC RID: 34012
		public long utcEndDate;

		// Token: 0x040084DD RID: 34013
		public string typeLink;

		// Token: 0x040084DE RID: 34014
		public string typeBanner;

		// Token: 0x040084DF RID: 34015
		public string typeCampaign;

		// Token: 0x040084E0 RID: 34016
		public string interworkData;
	}
}
