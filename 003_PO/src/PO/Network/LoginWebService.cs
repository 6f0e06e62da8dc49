/*
 * Builds the JSON bodies for a set of server endpoints and hands each one to the shared
 * Login_WebPostRequest component, which posts it and later invokes the caller's callback. Every
 * Req method takes the same path: it fills a SharedWeb request object from its arguments, appends
 * that endpoint's suffix to _url, serializes the object with JsonWriter, and forwards the URL,
 * body and callback. SetUrl must run before any request, because the suffix is simply concatenated
 * to whatever _url holds. No method returns a result; answers arrive only through the per-endpoint
 * callback delegates.
 */
using System;
using JsonFx.Json;
using SharedWeb;

namespace PO.Network
{
    /// <summary>
    /// 로그인 web request 함수들이 정의되어있는 곳
    /// 실제 web request 처리는 Login_WebPostRequest의 함수들을 호출해서 처리
    /// </summary>
    public sealed class LoginWebService
    {
        #region Suffix
        /// <summary>
        /// Endpoint names appended to _url with no separator. Each Req method uses exactly one of
        /// them, except that ReqLogin and ReqLoginWebman share REQ_LOGIN_SUFFIX.
        /// </summary>
        private const string REQ_LOGIN_SUFFIX = "ReqLogin";
        private const string REQ_LOGIN_BY_HIVE_SUFFIX = "ReqLoginByHive";
        private const string REQ_SERVER_GROUP_INFO_SUFFIX = "ReqGetServerGroupInfos";
        private const string REQ_SERVER_GROUP_INFO_HIVE_SUFFIX = "ReqGetServerGroupInfosByHive";
        private const string REQ_MY_ACCOUNT_INFO_SUFFIX = "ReqMyAccountInfo";
        private const string REQ_ACCOUNT_FLAG_SUFFIX = "ReqGetAccountFlag";
        private const string REQ_WRITE_ACCOUNT_FLAG_SUFFIX = "ReqWriteAccountFlag";
        private const string REQ_MERCURY_EVENT_INFO_SUFFIX = "ReqMercuryEventInfo";
        private const string REQ_CN_MY_HERO_SERVER_INFO = "ReqCNMyHeroServerInfos";
        #endregion

        private string _client_guid = string.Empty;
        /// <summary>
        /// Base address for every request. It starts empty, so a request sent before SetUrl goes to
        /// the bare suffix, for example "ReqLogin".
        /// </summary>
        private string _url = string.Empty;

        public void Init(string client_guid)
        {
            _client_guid = client_guid;
        }
        
        public void SetUrl(string url)
        {
            _url = url;
        }

        public string GetUrl()
        {
            return _url;
        }

        /// <summary>
        /// Forwards to Login_WebPostRequest.Instance, so the value applies to every request that
        /// component creates afterward, whichever LoginWebService sent it. _ReqMyAccountInfo
        /// replaces it with its own 30.
        /// </summary>
        public void SetTimeout(int timeout)
        {
            Login_WebPostRequest.Instance.SetTimeout(timeout);
        }

        #region callback define
        /// <summary>
        /// Each delegate receives the response for one endpoint. Depending on the endpoint and the
        /// outcome, Login_WebPostRequest may pass a parsed object, an error-filled object or null,
        /// so handlers must check before reading fields.
        /// </summary>
        public delegate void ReqLoginCallback(ResLogin data);
        public delegate void ReqLoginByHIVECallback(ResLoginByHIVE data);
        public delegate void ReqGetServerGroupInfosByHiveCallback(ResGetServerGroupInfos data);
        public delegate void ReqGetServerGroupInfosCallback(ResGetServerGroupInfos data);
        public delegate void ReqMyAccountInfoCallback(ResMyAccountInfo data);
        public delegate void ReqGetAccountFlagCallback(ResGetAccountFlag data);
        public delegate void ReqWriteAccountFlagCallback(ResWriteAccountFlag data);
        public delegate void ReqMercuryEventInfoCallback(ResMercuryEventInfo data);
        public delegate void ReqCNMyHeroServerInfosCallback(ResCNMyHeroServerInfos data);
        #endregion

        /// <summary>
        /// UserId carries sAuthKey. PlatformId, Timestamp and Sign are read from static members at
        /// call time, so those must already hold their values when this runs.
        /// </summary>
        public void ReqLogin(SharedWeb.LoginType nLoginType, string sAuthKey, int serviceGroupId, int version, ReqLoginCallback callback)
        {
            SharedWeb.ReqLogin reqLogin = new SharedWeb.ReqLogin()
            {
                LoginType = nLoginType,
                UserId = sAuthKey,
                PlatformId = PELLANIX.QYPluginManager.PlatformId,
                Timestamp = PELLANIX.QYPluginManager.TimeStamp,
                Sign = Main.LoginAuthPwd,
                PssCrd = "PSS_CRD_PLACEHOLDER",
                ServiceGroupID = serviceGroupId,
                Version = version
            };

            // Every device field is set to an empty string, so UserDeviceInfo is sent as an object
            // of empty strings rather than as null.
            reqLogin.UserDeviceInfo = new SharedWeb.DeviceInfo()
            {
                DeviceID = string.Empty,
                ClientVer = string.Empty,
                Country = string.Empty,
                DeviceInfoStr = string.Empty,
                HiveID = string.Empty,
                OS = string.Empty,
                GraphicsVersion = string.Empty
            };

            // Plain concatenation: with _url set to "base/" this yields "base/ReqLogin". Without
            // the trailing slash, the suffix is glued onto the last path segment.
            var request_url = _url + REQ_LOGIN_SUFFIX;
            var body_string = JsonWriter.Serialize(reqLogin);

            // Returns at once. The POST runs as a coroutine on the shared component, and callback
            // fires when that coroutine finishes.
            Login_WebPostRequest.Instance.ReqLogin(request_url, body_string, callback);
        }

        /// <summary>
        /// WEBMAN 인증 정보를 통한 로그인 요청
        /// </summary>
        public void ReqLoginWebman(string webmanUserId, string webmanToken, string webmanDeviceId, int serviceGroupId, int version, LoginWebService.ReqLoginCallback callback)
        {
            // WEBMAN login sends only the Webman* values, service group and version. The platform
            // fields that ReqLogin fills are cleared to empty strings here.
            SharedWeb.ReqLogin reqLogin = new SharedWeb.ReqLogin()
            {
                LoginType = SharedWeb.LoginType.WEBMAN
            };

            // Null arguments become empty strings, so the JSON carries "" rather than null for
            // these three fields.
            reqLogin.WebmanUserId = (webmanUserId ?? string.Empty);
            reqLogin.WebmanToken = (webmanToken ?? string.Empty);
            reqLogin.WebmanDeviceId = (webmanDeviceId ?? string.Empty);
            // UserId gets a "wm:" prefix plus the trimmed id, while WebmanUserId keeps the raw
            // value. An input of " u1 " gives WebmanUserId " u1 " and UserId "wm:u1"; a null input
            // gives "wm:".
            reqLogin.UserId = "wm:" + (webmanUserId ?? string.Empty).Trim();

            reqLogin.PlatformId = string.Empty;
            reqLogin.Timestamp = string.Empty;
            reqLogin.Sign = string.Empty;
            reqLogin.ServiceGroupID = serviceGroupId;
            reqLogin.Version = version;

            reqLogin.UserDeviceInfo = new SharedWeb.DeviceInfo()
            {
                DeviceID = string.Empty,
                ClientVer = string.Empty,
                Country = string.Empty,
                DeviceInfoStr = string.Empty,
                HiveID = string.Empty,
                OS = string.Empty,
                GraphicsVersion = string.Empty
            };

            // PssCrd is also cleared here, whereas ReqLogin assigns it a value.
            reqLogin.PssCrd = string.Empty;

            var request_url = _url + REQ_LOGIN_SUFFIX;
            string body_string = JsonWriter.Serialize(reqLogin);

            Login_WebPostRequest.Instance.ReqLogin(request_url, body_string, callback);
        }

        /// <summary>
        /// The caller supplies the whole DeviceInfo here, unlike the two login methods above, which
        /// send one built from empty strings. The token goes into Auth_Token, not into the Token
        /// field used by the other token-based requests.
        /// </summary>
        public void ReqLoginByHIVE(string sToken, string sAppID, string sDID, long nPlayerID, int serviceGroupId, int version, SharedWeb.DeviceInfo userDeviceInfo, ReqLoginByHIVECallback callback)
        {
            SharedWeb.ReqLoginByHIVE request = new SharedWeb.ReqLoginByHIVE();
            request.Auth_Token = sToken;
            request.AppID = sAppID;
            request.DID = sDID;
            request.PlayerID = nPlayerID;
            request.ServiceGroupID = serviceGroupId;
            request.Version = version;
            request.UserDeviceInfo = userDeviceInfo;

            var request_url = _url + REQ_LOGIN_BY_HIVE_SUFFIX;
            var body_string = JsonWriter.Serialize(request);

            Login_WebPostRequest.Instance.ReqLoginByHive(request_url, body_string, callback);
        }

        /// <summary>
        /// Sends the same token, app id, device id and player id as ReqGetAccountFlag. The reply
        /// type, ResGetServerGroupInfos, is shared with ReqGetServerGroupInfos.
        /// </summary>
        public void ReqGetServerGroupInfosByHive(string token, string appID, string dID, long playerID, ReqGetServerGroupInfosByHiveCallback callback)
        {
            SharedWeb.ReqGetServerGroupInfosByHive request = new SharedWeb.ReqGetServerGroupInfosByHive();
            request.Token = token;
            request.AppID = appID;
            request.DID = dID;
            request.PlayerID = playerID;

            var request_url = _url + REQ_SERVER_GROUP_INFO_HIVE_SUFFIX;
            var body_string = JsonWriter.Serialize(request);

            Login_WebPostRequest.Instance.ReqGetServerGroupInfosByHive(request_url, body_string, callback);
        }

        /// <summary>
        /// Takes the player id as a string, whereas ReqMyAccountInfo and the token-based requests
        /// take a long.
        /// </summary>
        public void ReqGetServerGroupInfos(string playerID, ReqGetServerGroupInfosCallback callback)
        {
            SharedWeb.ReqGetServerGroupInfos request = new SharedWeb.ReqGetServerGroupInfos();
            request.PlayerID = playerID;

            var request_url = _url + REQ_SERVER_GROUP_INFO_SUFFIX;
            var body_string = JsonWriter.Serialize(request);

            Login_WebPostRequest.Instance.ReqGetServerGroupInfos(request_url, body_string, callback);
        }

        public void ReqMyAccountInfo(long nPlayerID, ReqMyAccountInfoCallback callback)
        {
            SharedWeb.ReqMyAccountInfo request = new SharedWeb.ReqMyAccountInfo();
            request.PlayerID = nPlayerID;

            var request_url = _url + REQ_MY_ACCOUNT_INFO_SUFFIX;
            var body_string = JsonWriter.Serialize(request);

            Login_WebPostRequest.Instance.ReqMyAccountInfo(request_url, body_string, callback);
        }

        public void ReqGetAccountFlag(string token, string appID, string dID, long playerID, ReqGetAccountFlagCallback callback)
        {
            SharedWeb.ReqGetAccountFlag request = new SharedWeb.ReqGetAccountFlag();
            request.Token = token;
            request.AppID = appID;
            request.DID = dID;
            request.PlayerID = playerID;

            var request_url = _url + REQ_ACCOUNT_FLAG_SUFFIX;
            var body_string = JsonWriter.Serialize(request);

            Login_WebPostRequest.Instance.ReqGetAccountFlag(request_url, body_string, callback);
        }

        /// <summary>
        /// Uses the same identity fields as ReqGetAccountFlag plus Flags. Flags is a single byte,
        /// so its value ranges from 0 to 255.
        /// </summary>
        public void ReqWriteAccountFlag(string token, string appID, string dID, long playerID, byte flags, ReqWriteAccountFlagCallback callback)
        {
            SharedWeb.ReqWriteAccountFlag request = new SharedWeb.ReqWriteAccountFlag();
            request.Token = token;
            request.AppID = appID;
            request.DID = dID;
            request.PlayerID = playerID;
            request.Flags = flags;

            var request_url = _url + REQ_WRITE_ACCOUNT_FLAG_SUFFIX;
            var body_string = JsonWriter.Serialize(request);

            Login_WebPostRequest.Instance.ReqWriteAccountFlag(request_url, body_string, callback);
        }

        /// <summary>
        /// deviceID is stored in the DID field, matching the dID parameters of the other
        /// token-based requests.
        /// </summary>
        public void ReqMercuryEventInfo(string token, string appID, string deviceID, int serviceGroupID, long playerID, ReqMercuryEventInfoCallback callback)
        {
            SharedWeb.ReqMercuryEventInfo request = new SharedWeb.ReqMercuryEventInfo();
            request.Token = token;
            request.AppID = appID;
            request.DID = deviceID;
            request.ServiceGroupID = serviceGroupID;
            request.PlayerID = playerID;

            var request_url = _url + REQ_MERCURY_EVENT_INFO_SUFFIX;
            var body_string = JsonWriter.Serialize(request);

            Login_WebPostRequest.Instance.ReqMercuryEventInfo(request_url, body_string, callback);
        }

        /// <summary>
        /// Like ReqGetServerGroupInfos, the only input is a string PlayerID.
        /// </summary>
        public void ReqCNMyHeroServerInfos(string PlayerID, ReqCNMyHeroServerInfosCallback callback)
        {
            SharedWeb.ReqCNMyHeroServerInfos request = new SharedWeb.ReqCNMyHeroServerInfos();
            request.PlayerID = PlayerID;

            var request_url = _url + REQ_CN_MY_HERO_SERVER_INFO; 
            var body_string = JsonWriter.Serialize(request);

            Login_WebPostRequest.Instance.ReqCNMyHeroServerInfos(request_url, body_string, callback);
        }
    }
}
