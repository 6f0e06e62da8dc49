/*
 * Asks the version service, before game start or before patch download, whether this client build
 * needs an update, and holds back the caller's onPass until the answer allows it. Both entry
 * points go through CheckInternal. It calls onPass at once after a check has passed this launch,
 * drops calls while a check is running, and otherwise starts _CoCheck on the Login_WebPostRequest
 * singleton. _CoCheck sends a GET with platform, build number and version, then passes, shows an
 * update prompt or shows a failure prompt. The game-start context uses MessageBoxManager boxes;
 * the patch context instantiates Resources prefabs under the parent stored in
 * _prepareMessageParent.
 */
using System.Collections;
using JsonFx.Json;
using PO;
using PO.Network;
using PO.UI;
using UnityEngine;
using UnityEngine.Networking;

namespace PO.Webman
{
public static class WebmanClientVersionChecker
{
    /// <summary>
    /// Set by _CoCheck and cleared before any prompt appears, so a retry pressed in a prompt is not
    /// dropped.
    /// </summary>
    private static bool _checking = false;
    /// <summary>
    /// Once true, later checks skip the request and call onPass directly; only _pass sets it.
    /// </summary>
    private static bool _passedThisLaunch = false;
    /// <summary>
    /// Read by the prepare prompts and their retry; CheckBeforeGameStart sets it to null because
    /// its prompts do not use a parent.
    /// </summary>
    private static Transform _prepareMessageParent = null;

    public static void CheckBeforeGameStart(System.Action onPass)
    {
        _prepareMessageParent = null;
        CheckInternal(onPass, _ShowUpdateMessage, _ShowCheckFailedMessage);
    }

    public static void CheckBeforePatchDownload(System.Action onPass, Transform messageParent)
    {
        _prepareMessageParent = messageParent;
        CheckInternal(onPass, _ShowPrepareUpdateMessage, _ShowPrepareCheckFailedMessage);
    }

    private static void CheckInternal(System.Action onPass, System.Action<WebmanClientVersionData, System.Action> showUpdate, System.Action<System.Action> showCheckFailed)
    {
        // A null onPass returns before any state changes, so no request is sent and no prompt is
        // shown.
        if (onPass == null)
        {
            Logger.error("Webman client version check skipped: onPass is null.");
            return;
        }

        if (_passedThisLaunch)
        {
            onPass();
            return;
        }

        // A call made while a request is in flight is ignored, and its onPass is never invoked.
        if (_checking)
        {
            return;
        }

        string baseUrl = WebmanAuthConfig.GetClientVersionApiBaseUrl();
        if (string.IsNullOrEmpty(baseUrl))
        {
            Logger.error("Webman client version check cannot start: api base url is empty.");
            showCheckFailed(onPass);
            return;
        }

        // The coroutine needs a host object, so the singleton is created on demand.
        if (Login_WebPostRequest.Instance == null)
        {
            Login_WebPostRequest._createSingleton();
        }

        if (Login_WebPostRequest.Instance == null)
        {
            Logger.error("Webman client version check failed: Login_WebPostRequest is null after create.");
            showCheckFailed(onPass);
            return;
        }

        // StartCoroutine runs _CoCheck up to its first yield before returning, so _checking is
        // already set when this call ends.
        Login_WebPostRequest.Instance.StartCoroutine(_CoCheck(baseUrl, onPass, showUpdate, showCheckFailed));
    }

    private static IEnumerator _CoCheck(string baseUrl, System.Action onPass, System.Action<WebmanClientVersionData, System.Action> showUpdate, System.Action<System.Action> showCheckFailed)
    {
        _checking = true;

        // The same build number and version literals are repeated in both update prompts.
        string url = string.Format(
            "{0}/open/game/client-version?platform={1}&build_no={2}&version={3}",
            baseUrl,
            System.Uri.EscapeDataString(_GetPlatformName()),
            104,
            System.Uri.EscapeDataString("1.0.40"));

        using (UnityWebRequest req = UnityWebRequest.Get(url))
        {
            // The timeout is in seconds; a timed-out request counts as a failure below.
            req.timeout = 10;
            yield return req.SendWebRequest();

            string body = req.downloadHandler != null ? req.downloadHandler.text : string.Empty;
            WebmanClientVersionEnvelope envelope = null;

            // A parse error is logged and leaves envelope null, which the next check treats like
            // any other failure.
            if (!string.IsNullOrEmpty(body))
            {
                try
                {
                    envelope = JsonReader.Deserialize<WebmanClientVersionEnvelope>(body);
                }
                catch (System.Exception e)
                {
                    Logger.error("Webman client version JSON parse failed: {0}, body={1}", e, body);
                }
            }

            // A network error, a status outside 200 to 299, an empty or unparsable body, or a
            // nonzero code all lead to the failure prompt.
            if (req.isNetworkError || req.responseCode < 200 || req.responseCode >= 300 || envelope == null || envelope.code != 0)
            {
                Logger.error(
                    "Webman client version check failed. http={0}, network={1}, httpError={2}, err={3}, body={4}",
                    req.responseCode,
                    req.isNetworkError,
                    req.isHttpError,
                    req.error,
                    body);
                _checking = false;
                showCheckFailed(onPass);
                yield break;
            }

            // A missing data object is treated as no update, so the caller proceeds.
            if (envelope.data == null || !envelope.data.has_update)
            {
                _checking = false;
                _pass(onPass);
                yield break;
            }

            // Relative download paths are resolved against the API base before any prompt uses
            // them.
            envelope.data.download_url = _MakeAbsoluteUrl(baseUrl, envelope.data.download_url);
            _checking = false;
            // 准备更新：非强制弹可跳过提示；游戏开始：弹更新提示。
            showUpdate(envelope.data, onPass);
        }
    }

    /// <summary>按上下文分发：游戏开始用系统 OK/YesNo 弹框。</summary>
    private static void _ShowUpdateMessage(WebmanClientVersionData data, System.Action onPass)
    {
        // Server title and message override the built-in texts; the version lines are added only
        // when the server reports a positive latest build number.
        string title = string.IsNullOrEmpty(data.title) ? "发现新版本" : data.title;
        string desc = string.IsNullOrEmpty(data.message) ? "发现新版本，请更新客户端。" : data.message;

        if (data.latest_build_no > 0)
        {
            desc += string.Format(
                "\n当前版本：{0}({1})\n最新版本：{2}({3})",
                "1.0.40",
                104,
                string.IsNullOrEmpty(data.latest_version) ? "-" : data.latest_version,
                data.latest_build_no);
        }

        if (!string.IsNullOrEmpty(data.package_size))
        {
            desc += "\n安装包大小：" + data.package_size;
        }

        // With force_update the only button opens the download page and onPass is never called, so
        // the flow cannot go past this box.
        if (data.force_update)
        {
            // 强制更新：单个"前往下载"按钮
            MessageBox mb = SingletonMB<MessageBoxManager>.Instance.Show(
                title,
                desc,
                eMessageBox.OK,
                "SndUI_Popup_01",
                1,
                false,
                980);
            mb.setButtonInfo(MessageBox.ButtonType._1, "前往下载", delegate()
            {
                _OpenDownloadUrl(data.download_url);
            });
            return;
        }

        // 非强制：双按钮（主推"立即更新"）
        MessageBox mbOpt = SingletonMB<MessageBoxManager>.Instance.Show(
            title,
            desc,
            eMessageBox.YesNo,
            "SndUI_Popup_01",
            2,
            true,
            980);
        mbOpt.setButtonInfo(MessageBox.ButtonType._1, "立即更新", delegate()
        {
            _OpenDownloadUrl(data.download_url);
        });
        // Only the decline button passes; choosing to update opens the URL without calling onPass.
        mbOpt.setButtonInfo(MessageBox.ButtonType._2, "暂不更新", delegate()
        {
            _pass(onPass);
        });
    }

    /// <summary>按上下文分发：准备更新用预制件提示框（PreBundle* preset）。</summary>
    private static void _ShowPrepareUpdateMessage(WebmanClientVersionData data, System.Action onPass)
    {
        string title = string.IsNullOrEmpty(data.title) ? "发现新版本" : data.title;
        string desc = string.IsNullOrEmpty(data.message) ? "发现新版本，请更新客户端。" : data.message;

        if (data.latest_build_no > 0)
        {
            desc += string.Format(
                "\n当前版本：{0}({1})\n最新版本：{2}({3})",
                "1.0.40",
                104,
                string.IsNullOrEmpty(data.latest_version) ? "-" : data.latest_version,
                data.latest_build_no);
        }

        if (!string.IsNullOrEmpty(data.package_size))
        {
            desc += "\n安装包大小：" + data.package_size;
        }

        // destroyOnButton1 is false, so the forced box stays on screen after the download page is
        // opened.
        if (data.force_update)
        {
            // 强制更新：单按钮，弹框常驻直到用户点下载
            _ShowPrepareMessage(
                title,
                desc,
                "前往下载",
                delegate()
                {
                    _OpenDownloadUrl(data.download_url);
                },
                false,
                string.Empty,
                null,
                false);
            return;
        }

        // 非强制：双按钮（主推"立即更新"），点任一按钮弹框销毁
        _ShowPrepareMessage(
            title,
            desc,
            "立即更新",
            delegate()
            {
                _OpenDownloadUrl(data.download_url);
            },
            true,
            "暂不更新",
            delegate()
            {
                _pass(onPass);
            },
            true);
    }

    /// <summary>游戏开始检查失败：带"重试"按钮的系统弹框。</summary>
    private static void _ShowCheckFailedMessage(System.Action onPass)
    {
        string title = "版本检查失败";
        string desc = "无法连接更新服务器，请检查网络后重试。";

        // Without a MessageBoxManager the failure is only logged, and onPass is never reached.
        if (SingletonMB<MessageBoxManager>.Instance == null)
        {
            Logger.error("Webman client version check failed and MessageBoxManager is null.");
            return;
        }

        SingletonMB<MessageBoxManager>.Instance.Show(
            title,
            desc,
            eMessageBox.OK,
            "SndUI_Popup_01",
            1,
            false,
            980)
        .setButtonInfo(MessageBox.ButtonType._1, "重试", delegate()
        {
            // Retry runs the full check again; because _checking was cleared first, the call is
            // not dropped.
            CheckBeforeGameStart(onPass);
        });
    }

    /// <summary>准备更新检查失败：预制件提示框，PreBundle 需要的预制件独立于资源包常驻。</summary>
    private static void _ShowPrepareCheckFailedMessage(System.Action onPass)
    {
        _ShowPrepareMessage(
            "版本检查失败",
            "无法连接更新服务器，请检查网络后重试。",
            "重试",
            delegate()
            {
                // Retry reuses the stored parent, which still holds the value from the original
                // CheckBeforePatchDownload unless a game-start check has cleared it since.
                CheckBeforePatchDownload(onPass, _prepareMessageParent);
            },
            false,
            string.Empty,
            null,
            true);
    }

    /// <summary>
    /// 通过预制件弹出版本检查提示框（PreBundleMessageBox[YesNo]）。
    /// 预制件独立于资源包常驻内存，准备更新阶段可用。
    /// </summary>
    private static void _ShowPrepareMessage(
        string title,
        string desc,
        string button1Label,
        System.Action button1Callback,
        bool showButton2,
        string button2Label = "",
        System.Action button2Callback = null,
        bool destroyOnButton1 = true)
    {
        // Needs the parent set by CheckBeforePatchDownload; without it nothing is shown and the
        // flow stops here.
        if (_prepareMessageParent == null)
        {
            Logger.error("Webman prepare message parent is null. title={0}, desc={1}", title, desc);
            return;
        }

        // The two-button prefab is chosen whenever showButton2 is set, and its second button is
        // wired below.
        string path = showButton2
            ? "UI/Prefabs/PreBundleMessageBoxYesNo"
            : "UI/Prefabs/PreBundleMessageBox";

        GameObject messageBoxObj = Object.Instantiate(Resources.Load(path)) as GameObject;
        if (messageBoxObj == null)
        {
            Logger.error("Webman prepare message prefab load failed: {0}", path);
            return;
        }

        // Assigning parent this way keeps the world transform, so the local scale is reset to one
        // afterwards.
        messageBoxObj.transform.parent = _prepareMessageParent;
        messageBoxObj.transform.localScale = Vector3.one;

        MessageBox mb = messageBoxObj.GetComponent<MessageBox>();
        if (mb == null)
        {
            Logger.error("Webman prepare message prefab has no MessageBox: {0}", path);
            Object.Destroy(messageBoxObj);
            return;
        }

        mb.setTitleAndDesc(title, desc);
        mb.setButtonInfo(MessageBox.ButtonType._1, button1Label, delegate()
        {
            // The box is destroyed before the callback runs, so a retry that opens a new box does
            // not leave the old one underneath.
            if (destroyOnButton1)
            {
                Object.Destroy(messageBoxObj);
            }

            if (button1Callback != null)
            {
                button1Callback();
            }
        });

        if (showButton2)
        {
            mb.setButtonInfo(MessageBox.ButtonType._2, button2Label, delegate()
            {
                Object.Destroy(messageBoxObj);
                if (button2Callback != null)
                {
                    button2Callback();
                }
            });
        }
    }

    private static void _OpenDownloadUrl(string url)
    {
        // An empty URL, including the empty result _MakeAbsoluteUrl gives for empty input, shows a
        // notice instead of opening anything.
        if (string.IsNullOrEmpty(url))
        {
            if (SingletonMB<MessageBoxManager>.Instance != null)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(
                    "提示",
                    "下载地址未配置，请联系客服。",
                    eMessageBox.OK,
                    "SndUI_Popup_01",
                    6,
                    true,
                    980);
            }
            else
            {
                Logger.error("Webman client update download url is empty.");
            }
            return;
        }

        Application.OpenURL(url);
    }

    /// <summary>
    /// Absolute http, https and itms-services URLs are returned as they are; other paths are joined
    /// to the base after trimming its trailing slashes. For example, base host/api/ with /pkg or
    /// with pkg both give host/api/pkg.
    /// </summary>
    private static string _MakeAbsoluteUrl(string baseUrl, string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return string.Empty;
        }

        if (url.StartsWith("http://", System.StringComparison.OrdinalIgnoreCase)
            || url.StartsWith("https://", System.StringComparison.OrdinalIgnoreCase)
            || url.StartsWith("itms-services://", System.StringComparison.OrdinalIgnoreCase))
        {
            return url;
        }

        // Without a base, the relative path is returned unchanged.
        if (string.IsNullOrEmpty(baseUrl))
        {
            return url;
        }

        if (url[0] == '/')
        {
            return baseUrl.TrimEnd('/') + url;
        }

        return baseUrl.TrimEnd('/') + "/" + url;
    }

    /// <summary>
    /// Success is recorded before onPass runs, so any check started from within onPass passes at
    /// once.
    /// </summary>
    private static void _pass(System.Action onPass)
    {
        _passedThisLaunch = true;
        onPass();
    }

    private static string _GetPlatformName()
    {
        // Always reports windows, whatever platform the client runs on.
        return "windows";
    }
}
}
