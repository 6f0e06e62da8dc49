using System;

namespace hive
{
	// Token: 0x02001281 RID: 4737
	public class Promotion
	{
		// Token: 0x06008204 RID: 33284 RVA: 0x005429CA File Offset: 0x00540BCA
		public static void showCustomContents(PromotionCustomType customType, string contentsKey, Promotion.onPromotionView listener)
		{
		}

		// Token: 0x06008205 RID: 33285 RVA: 0x005429CA File Offset: 0x00540BCA
		public static void showNativeReview()
		{
		}

		// Token: 0x06008206 RID: 33286 RVA: 0x005429D4 File Offset: 0x00540BD4
		public static EngagementEventType strToEngagementEventType(string strValue)
		{
			// Matching ignores case. A null, empty or unknown name throws inside the try and
			// leaves EVENT_TYPE. A numeric string such as "3" parses even when no member has that
			// value.
			EngagementEventType result = EngagementEventType.EVENT_TYPE;
			try
			{
				result = (EngagementEventType)Enum.Parse(typeof(EngagementEventType), strValue, true);
			}
			catch (Exception)
			{
			}
			return result;
		}

		// Token: 0x06008207 RID: 33287 RVA: 0x00542A14 File Offset: 0x00540C14
		public static EngagementEventState strToEngagementEventState(string strValue)
		{
			// Same parsing rules as above, falling back to BEGIN.
			EngagementEventState result = EngagementEventState.BEGIN;
			try
			{
				result = (EngagementEventState)Enum.Parse(typeof(EngagementEventState), strValue, true);
			}
			catch (Exception)
			{
			}
			return result;
		}

		// Token: 0x02001B70 RID: 7024
		// (Invoke) Token: 0x060099FF RID: 39423
		public delegate void onPromotionView(ResultAPI result, PromotionEventType promotionEventType);
	}
}
