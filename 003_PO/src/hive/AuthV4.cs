using System.Collections.Generic;
using System.Text;

namespace hive
{
	// Token: 0x02001276 RID: 4726
	public class AuthV4
	{
		// Token: 0x060081E7 RID: 33255 RVA: 0x005426A1 File Offset: 0x005408A1
		public static void signIn(AuthV4.ProviderType providerType, AuthV4.onAuthV4SignIn listener)
		{
		}

		// Token: 0x060081E8 RID: 33256 RVA: 0x005426A1 File Offset: 0x005408A1
		public static void signOut(AuthV4.onAuthV4SignOut listener)
		{
		}

		// Token: 0x060081E9 RID: 33257 RVA: 0x005426A1 File Offset: 0x005408A1
		public static void checkProvider(AuthV4.ProviderType providerType, AuthV4.onDeviceProviderInfo listener)
		{
		}

		// Token: 0x060081EA RID: 33258 RVA: 0x005426A1 File Offset: 0x005408A1
		public static void connect(AuthV4.ProviderType providerType, AuthV4.onAuthV4Connect listener)
		{
		}

		// Token: 0x060081EB RID: 33259 RVA: 0x005426A8 File Offset: 0x005408A8
		public static AuthV4.PlayerInfo getPlayerInfo()
		{
			// Returns a new, empty PlayerInfo each call: null token and did, playerId 0, empty
			// provider maps. signIn, signOut, checkProvider and connect do nothing and never
			// invoke their listeners.
			return new AuthV4.PlayerInfo();
		}

		// Token: 0x02001B66 RID: 7014
		public class PlayerInfo
		{
			// Token: 0x0400A7AF RID: 42927
			public string playerToken;

			// Token: 0x0400A7B0 RID: 42928
			public string did;

			// Token: 0x0400A7B1 RID: 42929
			public long playerId;

			// Token: 0x0400A7B2 RID: 42930
			public Dictionary<AuthV4.ProviderType, AuthV4.ProviderInfo> providerInfoData = new Dictionary<AuthV4.ProviderType, AuthV4.ProviderInfo>();

			// Token: 0x0400A7B3 RID: 42931
			public Dictionary<string, AuthV4.ProviderInfo> customProviderInfoData = new Dictionary<string, AuthV4.ProviderInfo>();
		}

		// Token: 0x02001B67 RID: 7015
		public class ProviderInfo
		{
			// Token: 0x060099E8 RID: 39400 RVA: 0x005426C4 File Offset: 0x005408C4
			public string toString()
			{
				// Always empty; the provider fields are not printed.
				return string.Empty;
			}

			// Token: 0x0400A7B4 RID: 42932
			private const long serialVersionUID = 9834592837492L;

			// Token: 0x0400A7B5 RID: 42933
			public AuthV4.ProviderType providerType;

			// Token: 0x0400A7B6 RID: 42934
			public string providerName;

			// Token: 0x0400A7B7 RID: 42935
			public string providerUserId;
		}

		// Token: 0x02001B68 RID: 7016
		public class AuthV4MaintenanceInfo
		{
			/// <summary>
			/// Leaves every field at its default: null strings, remainingTime 0, action at the
			/// enum's zero value.
			/// </summary>
			public AuthV4MaintenanceInfo()
			{
			}

			// Token: 0x060099E9 RID: 39401 RVA: 0x005426DC File Offset: 0x005408DC
			public AuthV4MaintenanceInfo(string title, string message, string button, AuthV4MaintenanceActionType action, string url, int remainingTime, string startDate, string endDate)
			{
				// Stores the arguments as given, with no checks; null strings stay null.
				this.title = title;
				this.message = message;
				this.button = button;
				this.action = action;
				this.url = url;
				this.remainingTime = remainingTime;
				this.startDate = startDate;
				this.endDate = endDate;
			}

			/// <summary>
			/// Reads nothing from jsonParam, so the result matches the parameterless constructor
			/// and a null argument is accepted.
			/// </summary>
			public AuthV4MaintenanceInfo(JSONObject jsonParam)
			{
			}

			// Token: 0x060099EB RID: 39403 RVA: 0x005427AE File Offset: 0x005409AE
			public string toString()
			{
				// One-line dump ending in a newline. Null strings append nothing, so an unset
				// title prints as "title = , message = ". action prints through the enum's
				// ToString, remainingTime as a plain number.
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("AuthV4MaintenanceInfo { title = ");
				stringBuilder.Append(this.title);
				stringBuilder.Append(", message = ");
				stringBuilder.Append(this.message);
				stringBuilder.Append(", button = ");
				stringBuilder.Append(this.button);
				stringBuilder.Append(", action = ");
				stringBuilder.Append(this.action);
				stringBuilder.Append(", url = ");
				stringBuilder.Append(this.url);
				stringBuilder.Append(", remainingTime = ");
				stringBuilder.Append(this.remainingTime);
				stringBuilder.Append(", startDate = ");
				stringBuilder.Append(this.startDate);
				stringBuilder.Append(", endDate = ");
				stringBuilder.Append(this.endDate);
				stringBuilder.Append(" }\n");
				return stringBuilder.ToString();
			}

			// Token: 0x0400A7B8 RID: 42936
			public string title;

			// Token: 0x0400A7B9 RID: 42937
			public string message;

			// Token: 0x0400A7BA RID: 42938
			public string button;

			// Token: 0x0400A7BB RID: 42939
			public AuthV4MaintenanceActionType action;

			// Token: 0x0400A7BC RID: 42940
			public string url;

			// Token: 0x0400A7BD RID: 42941
			public int remainingTime;

			// Token: 0x0400A7BE RID: 42942
			public string startDate;

			// Token: 0x0400A7BF RID: 42943
			public string endDate;
		}

		// Token: 0x02001B6A RID: 7018
		public enum ProviderType
		{
			// Token: 0x0400A7CE RID: 42958
			GUEST,
			// Token: 0x0400A7CF RID: 42959
			HIVE,
			// Token: 0x0400A7D0 RID: 42960
			FACEBOOK,
			// Token: 0x0400A7D1 RID: 42961
			GOOGLE,
			// Token: 0x0400A7D2 RID: 42962
			QQ,
			// Token: 0x0400A7D3 RID: 42963
			WEIBO,
			// Token: 0x0400A7D4 RID: 42964
			VK,
			// Token: 0x0400A7D5 RID: 42965
			WECHAT,
			// Token: 0x0400A7D6 RID: 42966
			APPLE,
			// Token: 0x0400A7D7 RID: 42967
			SIGNIN_APPLE,
			// Token: 0x0400A7D8 RID: 42968
			LINE,
			// Token: 0x0400A7D9 RID: 42969
			TWITTER,
			// Token: 0x0400A7DA RID: 42970
			WEVERSE,
			// Token: 0x0400A7DB RID: 42971
			HUAWEI = 15,
			// Token: 0x0400A7DC RID: 42972
			CUSTOM = 98,
			// Token: 0x0400A7DD RID: 42973
			AUTO = 99
		}

		// Token: 0x02001B6B RID: 7019
		// (Invoke) Token: 0x060099EF RID: 39407
		public delegate void onAuthV4SignIn(ResultAPI result, AuthV4.PlayerInfo playerInfo);

		// Token: 0x02001B6C RID: 7020
		// (Invoke) Token: 0x060099F3 RID: 39411
		public delegate void onAuthV4SignOut(ResultAPI result);

		// Token: 0x02001B6D RID: 7021
		// (Invoke) Token: 0x060099F7 RID: 39415
		public delegate void onDeviceProviderInfo(ResultAPI result, AuthV4.ProviderInfo providerInfo);

		// Token: 0x02001B6E RID: 7022
		// (Invoke) Token: 0x060099FB RID: 39419
		public delegate void onAuthV4Connect(ResultAPI result, AuthV4.PlayerInfo conflictPlayer);
	}
}
