/*
 * Analytics module created by AnalyticsMain. Init adds an empty child GameObject named
 * "SingularSDK" under AnalyticsMain's object, so AnalyticsMain.Instance must already exist.
 * SetUserID and SendEvent only write debug log lines, and the link handler reads the resolved
 * link's fields into locals.
 */
using UnityEngine;

namespace PO
{
public class SingularMain : SingularLinkHandler, AnalyticsModule {
    public void Init()
    {
        _CreateSingularObj();
    }

    private void _CreateSingularObj()
    {
        // Create Singular SDK.
        var sObj = new GameObject();
        sObj.transform.parent = AnalyticsMain.Instance.gameObject.transform;
        sObj.transform.name = "SingularSDK";
    }

    public void SetUserID(string userID)
    {
        Debug.Log(string.Format("SLOG : Singular UserID - {0}", userID));
    }

    public void SendEvent(string key, string value, string name)
    {
        Debug.Log(string.Format("SLOG : SingularEvent Key - {0} | Value - {1}", key, value));
    }

    public void OnSingularLinkResolved(SingularLinkParams linkParams)
    {
        string deeplink = linkParams.Deeplink;
        string passthrough = linkParams.Passthrough;
        bool isDeferred = linkParams.IsDeferred;
    }
}
}
