/*
 * Holds the login session's user id, token and device id as static strings that are never null,
 * because Set turns null into empty.
 */
namespace PO.Webman
{
/// <summary>
/// 保存 Webman 登录会话（userId、token、deviceId）。
/// </summary>
public static class WebmanSession
{
    public static string UserIdNumeric { get; private set; } = string.Empty;
    public static string Token { get; private set; } = string.Empty;
    public static string DeviceId { get; private set; } = string.Empty;

    /// <summary>
    /// True only when all three values are non-empty, so a partial Set leaves the session not
    /// ready.
    /// </summary>
    public static bool IsReady
    {
        get { return !string.IsNullOrEmpty(UserIdNumeric) && !string.IsNullOrEmpty(Token) && !string.IsNullOrEmpty(DeviceId); }
    }

    public static void Set(string userIdNumeric, string token, string deviceId)
    {
        UserIdNumeric = userIdNumeric ?? string.Empty;
        Token = token ?? string.Empty;
        DeviceId = deviceId ?? string.Empty;
    }

    public static void Clear()
    {
        UserIdNumeric = string.Empty;
        Token = string.Empty;
        DeviceId = string.Empty;
    }
}
}
