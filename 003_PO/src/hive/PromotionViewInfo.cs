using System.Text;

namespace hive
{
	// Token: 0x02001280 RID: 4736
	public class PromotionViewInfo
	{
		// Token: 0x06008200 RID: 33280 RVA: 0x00542901 File Offset: 0x00540B01
		public PromotionViewInfo(string url, string postString)
		{
			// Stores both values as given; the parameterless constructor leaves them null.
			this.url = url;
			this.postString = postString;
		}

		// Token: 0x06008201 RID: 33281 RVA: 0x00542917 File Offset: 0x00540B17
		public PromotionViewInfo()
		{
		}

		// Token: 0x06008202 RID: 33282 RVA: 0x00542928 File Offset: 0x00540B28
		public string toString()
		{
			// A null url or postString appends nothing, so its label runs straight into the next
			// separator.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("PromotionViewInfo { url = ");
			stringBuilder.Append(this.url);
			stringBuilder.Append(", postString = ");
			stringBuilder.Append(this.postString);
			stringBuilder.Append(" }\n");
			stringBuilder.Append(" }\n");
			return stringBuilder.ToString();
		}

		// Token: 0x040084DE RID: 34014
		public string url;

		// Token: 0x040084DF RID: 34015
		public string postString;
	}
}
