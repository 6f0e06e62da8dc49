/*
 * Declares enums for maintenance actions, engagement event types and states, and promotion badges,
 * custom views, events and types.
 */
namespace hive
{
    /// <summary>
    /// Values start at 1, so the default value 0 names no action.
    /// </summary>
    public enum AuthV4MaintenanceActionType
    {
        OPEN_URL = 1,
        EXIT = 2,
        DONE = 3,
    }
    public enum EngagementEventState
    {
        BEGIN,
        FINISH,
        START,
        END,
    }
    public enum EngagementEventType
    {
        EVENT_TYPE,
        PROMOTION_VIEW,
        OFFERWALL_VIEW,
        USERACQUISTION,
        COUPON,
        AUTH_LOGIN_VIEW,
        SOCIAL_INQUIRY_VIEW,
        EVENT,
        IAP_UPDATED,
        IAP_PURCHASE,
        IAP_PROMOTE,
        COMPANION,
        SOCIAL_MYINQUIRY_VIEW,
        SOCIAL_PROFILE_VIEW,
        COMMUNITY_VIEW,
    }
    public enum PromotionBadgeTarget
    {
        NEWS,
        NOTICE,
        CUSTOMVIEW,
        CUSTOMBOARD,
    }
    public enum PromotionCustomType
    {
        VIEW,
        BOARD,
        SPOT,
        DIRECT,
    }
    public enum PromotionEventType
    {
        OPEN,
        CLOSE,
        START_PLAYBACK,
        FINISH_PLAYBACK,
        EXIT,
        GOBACK,
    }
    /// <summary>
    /// BANNERLEGACY is set to -1, which leaves BANNER as the zero default while NEWS and NOTICE
    /// take 1 and 2.
    /// </summary>
    public enum PromotionType
    {
        BANNERLEGACY = -1,
        BANNER = 0,
        NEWS = 1,
        NOTICE = 2,
    }
}
