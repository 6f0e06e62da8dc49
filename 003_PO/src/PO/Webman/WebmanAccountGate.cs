using System;
using System.Collections;
using System.Collections.Generic;
using hive;
using JsonFx.Json;
using PO.Network;
using PO.UI;
using UnityEngine;
using UnityEngine.Networking;

namespace PO.Webman
{
    /// <summary>
    /// These are the login response shapes. Field names are matched against the JSON keys, so
    /// renaming a field leaves it unfilled.
    /// </summary>
    [Serializable]
    internal class WebmanApiEnvelope
    {
        public int code;
        public string msg;
        public WebmanApiData data;
    }

    [Serializable]
    internal class WebmanApiData
    {
        public WebmanUserData user;
        public string token;
        public string device_id;
    }

    [Serializable]
    internal class WebmanUserData
    {
        public int id;
    }

    public static class WebmanAccountGate
    {
        /// <summary>
        /// The flow runs as a coroutine hosted on the Login_WebPostRequest singleton. Every path
        /// ends by invoking callback once, either with CANCELED or through
        /// HiveMain.CompleteAuthWithEmptyPlayerInfo.
        /// </summary>
        public static void BeginLoginFlow(TitleUI titleUi, Action<ResultAPI.ErrorCode, HivePlayerInfo> callback, bool forceSelectProvider)
        {
            SingletonMB<Login_WebPostRequest>.Instance.StartCoroutine(_CoFlow(titleUi, callback, forceSelectProvider));
        }

        /// <summary>
        /// The id is stored on first use so later logins send the same x-device-id. When the
        /// platform reports no identifier (empty or "n/a"), a random GUID written as 32 hex digits
        /// is used instead.
        /// </summary>
        private static string _GetOrCreateDeviceId()
        {
            string id = PlayerPrefs.GetString("webman_device_id", string.Empty);
            if (!string.IsNullOrEmpty(id))
            {
                return id;
            }

            id = SystemInfo.deviceUniqueIdentifier;
            if (string.IsNullOrEmpty(id) || id == "n/a")
            {
                id = Guid.NewGuid().ToString("N");
            }

            PlayerPrefs.SetString("webman_device_id", id);
            PlayerPrefs.Save();
            return id;
        }

        /// <summary>
        /// Credentials from the title screen take priority. Otherwise the last saved pair is used,
        /// and only when both the account and the password are non-empty.
        /// </summary>
        private static bool _TryGetCredentials(TitleUI titleUi, out string account, out string password)
        {
            account = string.Empty;
            password = string.Empty;
            if (titleUi != null && titleUi.TryGetWebmanCredentials(out account, out password))
            {
                return true;
            }

            WebmanAuthConfig.GetSavedLoginStrings(out account, out password);
            return !string.IsNullOrEmpty(account) && !string.IsNullOrEmpty(password);
        }

        private static IEnumerator _CoFlow(TitleUI titleUi, Action<ResultAPI.ErrorCode, HivePlayerInfo> callback, bool forceSelectProvider)
        {
            if (!WebmanAuthConfig.UseWebmanAccount)
            {
                HiveMain.CompleteAuthWithEmptyPlayerInfo(callback);
                yield break;
            }

            string acc;
            string pwd;
            if (!_TryGetCredentials(titleUi, out acc, out pwd))
            {
                Logger.error("Webman: 需要账号与密码（标题栏输入或历史记录）。");
                SingletonMB<MessageBoxManager>.Instance.Show("提示", "请输入账号和密码", eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                callback(ResultAPI.ErrorCode.CANCELED, null);
                yield break;
            }

            string deviceId = _GetOrCreateDeviceId();
            string url = WebmanAuthConfig.GetApiBaseUrl() + "/open/game/login";

            WWWForm form = new WWWForm();
            form.AddField("account", acc);
            form.AddField("password", pwd);

            // The using block disposes the request on every exit, including each yield break
            // below.
            using (UnityWebRequest req = UnityWebRequest.Post(url, form))
            {
                req.SetRequestHeader("x-device-id", deviceId);
                // The timeout is in seconds.
                req.timeout = 30;
                yield return req.SendWebRequest();

                // The body is parsed before the status check so a server msg can be shown on HTTP
                // failures too.
                string body = req.downloadHandler != null ? req.downloadHandler.text : string.Empty;
                WebmanApiEnvelope env = null;
                if (!string.IsNullOrEmpty(body))
                {
                    try
                    {
                        env = JsonReader.Deserialize<WebmanApiEnvelope>(body);
                    }
                    catch (Exception ex)
                    {
                        Logger.error("Webman login JSON parse: {0}", ex);
                    }
                }

                if (req.isNetworkError || req.responseCode < 200 || req.responseCode >= 300)
                {
                    string m = env != null && !string.IsNullOrEmpty(env.msg) ? env.msg : "登录失败，请检查网络或账号密码";
                    Logger.error("Webman login HTTP fail: {0} code={1} body={2}", req.error, req.responseCode, body);
                    SingletonMB<MessageBoxManager>.Instance.Show("提示", m, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    callback(ResultAPI.ErrorCode.CANCELED, null);
                    yield break;
                }

                if (env == null)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show("提示", "登录失败：返回数据解析失败", eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    callback(ResultAPI.ErrorCode.CANCELED, null);
                    yield break;
                }

                // A 2xx response still counts as a failure unless code is 0 and it carries both a
                // user and a token.
                if (env.code != 0 || env.data == null || env.data.user == null || string.IsNullOrEmpty(env.data.token))
                {
                    Logger.error("Webman login failed: code={0} msg={1}", env != null ? env.code : -1, env != null ? env.msg : "null");
                    SingletonMB<MessageBoxManager>.Instance.Show("提示", !string.IsNullOrEmpty(env.msg) ? env.msg : "登录失败", eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    callback(ResultAPI.ErrorCode.CANCELED, null);
                    yield break;
                }

                string uid = env.data.user.id.ToString();
                // A device_id returned by the server wins, and the local id is used only when the
                // server's is empty.
                WebmanSession.Set(uid, env.data.token, string.IsNullOrEmpty(env.data.device_id) ? deviceId : env.data.device_id);
                // The auth key is "wm:" plus the user id, so user 42 gives "wm:42". It is also
                // stored under auth_key.
                Main.LoginAuthKey = "wm:" + uid;
                PlayerPrefs.SetString("auth_key", Main.LoginAuthKey);

                // Credentials are saved only after a fully successful login, so a failed attempt
                // never overwrites the stored pair.
                WebmanAuthConfig.PersistSuccessfulWebmanLogin(acc, pwd);
            }

            HiveMain.CompleteAuthWithEmptyPlayerInfo(callback);
        }
    }
}
