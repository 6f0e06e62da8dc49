using System;
using System.Collections.Generic;
using System.Text;

namespace hive
{
	// Token: 0x02001275 RID: 4725
	public class AppInvitationCampaign
	{
		// Token: 0x060081E4 RID: 33252 RVA: 0x005423C4 File Offset: 0x005405C4
		public virtual string toString()
		{
			// Always empty here; the stage subclass overrides it and returns empty as well.
			return string.Empty;
		}

		public string title;

		public string description;

		public string imageUrl;

		public int order;

		public int count;

		public int limit;

		// Token: 0x02001B64 RID: 7012
		public class AppInvitationCampaignStage : AppInvitationCampaign
		{
			// Token: 0x060099E3 RID: 39395 RVA: 0x005423DC File Offset: 0x005405DC
			public override string toString()
			{
				return string.Empty;
			}

			// Token: 0x0400A7AC RID: 42924
			public int goalCount;

			// Token: 0x0400A7AD RID: 42925
			public int goalTotal;
		}

		// Token: 0x02001B65 RID: 7013
		public class AppInvitationData
		{
			// Token: 0x060099E4 RID: 39396 RVA: 0x005423F8 File Offset: 0x005405F8
			private byte[] hexToByteArray(string hex)
			{
				// Two hex digits per byte, either case: "0aFF" gives {0x0A, 0xFF}. An odd length
				// makes the last Substring run past the end and throw. A non-hex pair throws
				// FormatException, and a null string throws.
				int length = hex.Length;
				byte[] array = new byte[length / 2];
				for (int i = 0; i < length; i += 2)
				{
					array[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
				}
				return array;
			}

			// Token: 0x060099E5 RID: 39397 RVA: 0x0054243C File Offset: 0x0054063C
			private string byteArrayToHex(byte[] data)
			{
				// Reverse of hexToByteArray, always lowercase: {0x0A, 0xFF} gives "0aff". The
				// capacity fits two characters per byte.
				StringBuilder stringBuilder = new StringBuilder(data.Length * 2);
				foreach (byte b in data)
				{
					stringBuilder.AppendFormat("{0:x2}", b);
				}
				return stringBuilder.ToString();
			}

			// Token: 0x060099E6 RID: 39398 RVA: 0x005423C4 File Offset: 0x005405C4
			public string toString()
			{
				return string.Empty;
			}

			// Token: 0x0400A7AE RID: 42926
			public byte[] qrcode;

			// Token: 0x0400A7B7 RID: 42935
			public string inviteCommonLink;

			// Token: 0x0400A7B9 RID: 42937
			public string inviteHivemsgLink;

			// Token: 0x0400A7BB RID: 42939
			public string inviteFacebookLink;

			// Token: 0x0400A7BD RID: 42941
			public List<AppInvitationCampaign> eachCampaignList;

			// Token: 0x0400A7BF RID: 42943
			public List<AppInvitationCampaign.AppInvitationCampaignStage> stageCampaignList;

			// Token: 0x0400A7C1 RID: 42945
			public string inviteMessage;
		}

		// Token: 0x02001B66 RID: 7014
		public class AppInvitationSenderInfo
		{
			// Token: 0x060099E7 RID: 39399 RVA: 0x005423C4 File Offset: 0x005405C4
			public string toString()
			{
				return string.Empty;
			}

			// Token: 0x0400A7C3 RID: 42947
			public string vid;
		}
	}
}
