/*
 * Posts JSON bodies with UnityWebRequest and turns each outcome into a typed response for the
 * caller's callback. Each public Req method only starts a coroutine on this singleton component
 * and returns. The coroutine builds the request through _MakeWebRequest, waits for SendWebRequest,
 * then splits on three outcomes: status 200, which is parsed with _GetObjectFromJson; any other
 * HTTP status; and a network error, where the "Request timeout" text separates timeouts. Login and
 * server-group failures produce an error-filled response object, while the other endpoints pass
 * null. _timeout is the only state shared by all requests.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using JsonFx.Json;
using SharedWeb;

namespace PO.Network
{
    /// <summary>
    /// 일반 웹 리퀘스트를 처리
    /// 로그인 web request
    /// </summary>
    public class Login_WebPostRequest : SingletonMB<Login_WebPostRequest>
    {
        /// <summary>
        /// Seconds applied to each new request in _MakeWebRequest. It stays 0 until SetTimeout
        /// runs, and UnityWebRequest treats 0 as no timeout. A change affects only requests created
        /// after it.
        /// </summary>
        private int _timeout = 0;
        /// <summary>
        /// Compared with web_request.error to tell a timeout from other network errors. Any other
        /// error text takes the generic failure branch.
        /// </summary>
        private const string TIMEOUT_TEXT = "Request timeout";
        /// <summary>
        /// The HTTP status for Request Timeout. It is reported as ResponseCode on timeout paths in
        /// place of web_request.responseCode.
        /// </summary>
        private const int TIMEOUT_RESPONSE_CODE = 408;
        /// <summary>
        /// Maximum number of characters of a body that _TruncateForLog lets into one log line.
        /// </summary>
        private const int ADB_LOG_TRUNCATE_LIMIT = 1200;

        public void SetTimeout(int timeout)
        {
            _timeout = timeout;
        }

        /// <summary>
        /// Starting the coroutine on this MonoBehaviour ties the request to the component's
        /// lifetime. If its GameObject is deactivated or destroyed before the reply, the coroutine
        /// stops and the callback never runs. Every public Req method below works the same way.
        /// </summary>
        public void ReqLogin(string url, string body_json_string, LoginWebService.ReqLoginCallback callback)
        {
            StartCoroutine(_ReqLogin(url, body_json_string, callback));
        }

        public void ReqLoginByHive(string url, string body_json_string, LoginWebService.ReqLoginByHIVECallback callback)
        {
            StartCoroutine(_ReqLoginByHive(url, body_json_string, callback));
        }

        public void ReqGetServerGroupInfosByHive(string url, string body_json_string, LoginWebService.ReqGetServerGroupInfosByHiveCallback callback)
        {
            StartCoroutine(_ReqGetServerGroupInfosByHive(url, body_json_string, callback));
        }

        public void ReqGetServerGroupInfos(string url, string body_json_string, LoginWebService.ReqGetServerGroupInfosCallback callback)
        {
            StartCoroutine(_ReqGetServerGroupInfos(url, body_json_string, callback));
        }

        public void ReqMyAccountInfo(string url, string body_json_string, LoginWebService.ReqMyAccountInfoCallback callback)
        {
            StartCoroutine(_ReqMyAccountInfo(url, body_json_string, callback));
        }

        public void ReqGetAccountFlag(string url, string body_json_string, LoginWebService.ReqGetAccountFlagCallback callback)
        {
            StartCoroutine(_ReqGetAccountFlag(url, body_json_string, callback));
        }

        public void ReqWriteAccountFlag(string url, string body_json_string, LoginWebService.ReqWriteAccountFlagCallback callback)
        {
            StartCoroutine(_ReqWriteAccountFlag(url, body_json_string, callback));
        }

        public void ReqMercuryEventInfo(string url, string body_json_string, LoginWebService.ReqMercuryEventInfoCallback callback)
        {
            StartCoroutine(_ReqMercuryEventInfo(url, body_json_string, callback));
        }

        public void ReqCNMyHeroServerInfos(string url, string body_json_string, LoginWebService.ReqCNMyHeroServerInfosCallback callback)
        {
            StartCoroutine(_ReqCNMyHeroServerInfos(url, body_json_string, callback));
        }

        #region 웹 리퀘 코루틴들
        /// <summary>
        /// 로그인을 시도한다.<br />
        /// reqLogin을 post한 후 resLogin을 callback으로 return한다.<br />
        /// </summary>
        private IEnumerator _ReqLogin(string url, string body_json_string, LoginWebService.ReqLoginCallback callback)
        {
            // A new request is built for each call, so several calls run side by side in separate
            // coroutines.
            UnityWebRequest web_request = _MakeWebRequest(url, body_json_string);

            // Execution resumes here only after the request completes, fails or times out, on the
            // main thread in a later frame.
            yield return web_request.SendWebRequest();

            // isNetworkError covers transport failures such as no connection or a timeout. Replies
            // with an HTTP error status still arrive with it false and are handled by the inner
            // check.
            if (web_request.isNetworkError == false)
            {
                // Only status 200 counts as success. For example, a 404 or 500 reply goes to the
                // else branch, which reports FAILED_ETC with that status.
                if (_CheckResponseCode(web_request) == true)
                {
                    if (callback != null)
                    {
                        // The body is parsed only when a callback exists. If deserialization
                        // yields null, that null is what the callback receives.
                        ResLogin result = _GetObjectFromJson<ResLogin>(web_request.downloadHandler.text);
                        callback(result);
                    }
                }
                else     // 응답이 실패
                {
                    Logger.error("[ReqLogin] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResLogin { ErrorResult = Error_Login.FAILED_ETC, ResponseCode = (int)web_request.responseCode });
                }
            }
            else
            {
                // A timeout is recognised only by this exact error text. The ResLogin then carries
                // FAILED_TIMEOUT and 408 rather than Unity's responseCode.
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqLogin] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResLogin { ErrorResult = Error_Login.FAILED_TIMEOUT, ResponseCode = TIMEOUT_RESPONSE_CODE });
                }
                else
                {
                    Logger.error("[ReqLogin] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResLogin { ErrorResult = Error_Login.FAILED_ETC, ResponseCode = (int)web_request.responseCode });
                }
            }
        }

        /// <summary>
        /// Hive에서 받아온 인증 정보로 로그인을 시도한다.<br />
        /// ReqLoginByHive을 post한 후 ResLoginByHive을 callback으로 return한다.<br />
        /// </summary>
        private IEnumerator _ReqLoginByHive(string url, string body_json_string, LoginWebService.ReqLoginByHIVECallback callback)
        {
            // Same flow as _ReqLogin, producing ResLoginByHIVE with the same Error_Login values on
            // failure.
            UnityWebRequest web_request = _MakeWebRequest(url, body_json_string);

            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (_CheckResponseCode(web_request) == true)
                {
                    if (callback != null)
                    {
                        ResLoginByHIVE result = _GetObjectFromJson<ResLoginByHIVE>(web_request.downloadHandler.text);
                        callback(result);
                    }
                }
                else     // 응답이 실패
                {
                    Logger.error("[ReqLoginByHive] Web Request 실패!! Error : {0}", web_request.error);

                    if (callback != null)
                    {
                        callback(new ResLoginByHIVE { ErrorResult = Error_Login.FAILED_ETC, ResponseCode = (int)web_request.responseCode });
                    }
                }
            }
            else
            {
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqLoginByHive] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResLoginByHIVE { ErrorResult = Error_Login.FAILED_TIMEOUT, ResponseCode = TIMEOUT_RESPONSE_CODE });
                }
                else
                {
                    Logger.error("[ReqLoginByHive] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResLoginByHIVE { ErrorResult = Error_Login.FAILED_ETC, ResponseCode = (int)web_request.responseCode });
                }
            }
        }

        /// <summary>
        /// Hive에서 받아온 인증 정보로 서버 그룹 인포를 요청
        /// ReqGetServerGroupInfosByHive를 post한 후 resGetServerGroupInfos 을 callback으로 return한다.<br />
        /// </summary>
        private IEnumerator _ReqGetServerGroupInfosByHive(string url, string body_json_string, LoginWebService.ReqGetServerGroupInfosByHiveCallback callback)
        {
            // Same success path as the other coroutines. Failures are logged in more detail and
            // return a ResGetServerGroupInfos with only ResponseCode set, plus LastSGID on
            // timeout.
            UnityWebRequest web_request = _MakeWebRequest(url, body_json_string);

            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (_CheckResponseCode(web_request) == true)
                {
                    if (callback != null)
                    {
                        ResGetServerGroupInfos result = _GetObjectFromJson<ResGetServerGroupInfos>(web_request.downloadHandler.text);
                        callback(result);
                    }
                }
                else     // 응답이 실패
                {
                    // downloadHandler is checked before its text is read; when it is null, the
                    // literal "null" is logged instead.
                    var resBody = web_request.downloadHandler != null ? web_request.downloadHandler.text : "null";
                    // Falls back to the url argument when the request's own url is empty.
                    var reqUrl = string.IsNullOrEmpty(web_request.url) ? url : web_request.url;
                    // Logs "(masked)" in place of the request body, which holds Token, while the
                    // response body goes through _TruncateForLog.
                    Logger.error("[REQ_URL] [ReqGetServerGroupInfosByHive] Web Request 실패(HTTP) - url:{0}, method:POST, responseCode:{1}, isNetworkError:{2}, isHttpError:{3}, error:{4}, reqBody:{5}, resBody:{6}",
                        reqUrl, web_request.responseCode, web_request.isNetworkError, web_request.isHttpError, web_request.error, "(masked)", _TruncateForLog(resBody));

                    if (callback != null)
                    {
                        callback(new ResGetServerGroupInfos { ResponseCode = (int)web_request.responseCode });
                    }
                }
            }
            else
            {
                if (web_request.error == TIMEOUT_TEXT)
                {
                    var reqUrl = string.IsNullOrEmpty(web_request.url) ? url : web_request.url;
                    Logger.error("[REQ_URL] [ReqGetServerGroupInfosByHive] Web Request Timeout - url:{0}, method:POST, reqBody:{1}", reqUrl, "(masked)");
                    // Only the timeout result sets LastSGID, to -99. The other failure results
                    // here leave it at its default and carry Unity's responseCode instead of 408.
                    callback(new ResGetServerGroupInfos { LastSGID = -99, ResponseCode = TIMEOUT_RESPONSE_CODE });
                }
                else
                {
                    var reqUrl = string.IsNullOrEmpty(web_request.url) ? url : web_request.url;
                    Logger.error("[REQ_URL] [ReqGetServerGroupInfosByHive] Web Request 실패(네트워크) - url:{0}, method:POST, responseCode:{1}, isNetworkError:{2}, isHttpError:{3}, error:{4}, reqBody:{5}",
                        reqUrl, web_request.responseCode, web_request.isNetworkError, web_request.isHttpError, web_request.error, "(masked)");
                    callback(new ResGetServerGroupInfos { ResponseCode = (int)web_request.responseCode });
                }
            }
        }

        /// <summary>
        /// Same handling as _ReqGetServerGroupInfosByHive, except that the request body is written
        /// to the log through _TruncateForLog instead of being masked.
        /// </summary>
        private IEnumerator _ReqGetServerGroupInfos(string url, string body_json_string, LoginWebService.ReqGetServerGroupInfosCallback callback)
        {
            UnityWebRequest web_request = _MakeWebRequest(url, body_json_string);

            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (_CheckResponseCode(web_request) == true)
                {
                    if (callback != null)
                    {
                        ResGetServerGroupInfos result = _GetObjectFromJson<ResGetServerGroupInfos>(web_request.downloadHandler.text);
                        callback(result);
                    }
                }
                else     // 응답이 실패
                {
                    var resBody = web_request.downloadHandler != null ? web_request.downloadHandler.text : "null";
                    var reqUrl = string.IsNullOrEmpty(web_request.url) ? url : web_request.url;
                    Logger.error("[REQ_URL] [ReqGetServerGroupInfos] Web Request 실패(HTTP) - url:{0}, method:POST, responseCode:{1}, isNetworkError:{2}, isHttpError:{3}, error:{4}, reqBody:{5}, resBody:{6}",
                        reqUrl, web_request.responseCode, web_request.isNetworkError, web_request.isHttpError, web_request.error, _TruncateForLog(body_json_string), _TruncateForLog(resBody));

                    if (callback != null)
                    {
                        callback(new ResGetServerGroupInfos { ResponseCode = (int)web_request.responseCode });
                    }
                }
            }
            else
            {
                if (web_request.error == TIMEOUT_TEXT)
                {
                    var reqUrl = string.IsNullOrEmpty(web_request.url) ? url : web_request.url;
                    Logger.error("[REQ_URL] [ReqGetServerGroupInfos] Web Request Timeout - url:{0}, method:POST, reqBody:{1}", reqUrl, _TruncateForLog(body_json_string));
                    callback(new ResGetServerGroupInfos { LastSGID = -99, ResponseCode = TIMEOUT_RESPONSE_CODE });
                }
                else
                {
                    var reqUrl = string.IsNullOrEmpty(web_request.url) ? url : web_request.url;
                    Logger.error("[REQ_URL] [ReqGetServerGroupInfos] Web Request 실패(네트워크) - url:{0}, method:POST, responseCode:{1}, isNetworkError:{2}, isHttpError:{3}, error:{4}, reqBody:{5}",
                        reqUrl, web_request.responseCode, web_request.isNetworkError, web_request.isHttpError, web_request.error, _TruncateForLog(body_json_string));
                    callback(new ResGetServerGroupInfos { ResponseCode = (int)web_request.responseCode });
                }
            }
        }

        /// <summary>
        /// 계정 정보를 요청
        /// </summary>
        private IEnumerator _ReqMyAccountInfo(string url, string body_json_string, LoginWebService.ReqMyAccountInfoCallback callback)
        {
            UnityWebRequest web_request = _MakeWebRequest(url, body_json_string);
            // Assigned after _MakeWebRequest, so this request always uses 30 seconds and ignores
            // the value given to SetTimeout.
            web_request.timeout = 30;

            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (_CheckResponseCode(web_request) == true)
                {
                    if (callback != null)
                    {
                        ResMyAccountInfo result = _GetObjectFromJson<ResMyAccountInfo>(web_request.downloadHandler.text);
                        callback(result);
                    }
                }
                else     // 응답이 실패
                {
                    Logger.error("[ReqMyAccountInfo] Web Request 실패!! Error : {0}", web_request.error);

                    if (callback != null)
                    {
                        // Every failure here, whether HTTP or network and including timeouts,
                        // reaches the callback as null, so the argument alone cannot tell the
                        // causes apart.
                        callback(null);
                    }
                }
            }
            else
            {
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqMyAccountInfo] Web Request Timeout! URL : {0}", web_request.url);
                }
                else
                {
                    Logger.error("[ReqMyAccountInfo] Web Request 실패!! Error : {0}", web_request.error);
                }

                // The timeout check only chooses the log message; both network branches end in the
                // same null callback.
                if (callback != null)
                {
                    callback(null);
                }
            }
        }

        /// <summary>
        /// AccountFlag 값을 읽어들인다.
        /// </summary>
        private IEnumerator _ReqGetAccountFlag(string url, string body_json_string, LoginWebService.ReqGetAccountFlagCallback callback)
        {
            // Same pattern as _ReqMyAccountInfo but with the shared _timeout. A null argument to
            // the callback means no 200 reply arrived or its body did not parse.
            UnityWebRequest web_request = _MakeWebRequest(url, body_json_string);

            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (_CheckResponseCode(web_request) == true)
                {
                    if (callback != null)
                    {
                        ResGetAccountFlag result = _GetObjectFromJson<ResGetAccountFlag>(web_request.downloadHandler.text);
                        callback(result);
                    }
                }
                else     // 응답이 실패
                {
                    Logger.error("[ReqGetAccountFlag] Web Request 실패!! Error : {0}", web_request.error);

                    if (callback != null)
                    {
                        callback(null);
                    }
                }
            }
            else
            {
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqGetAccountFlag] Web Request Timeout! URL : {0}", web_request.url);
                }
                else
                {
                    Logger.error("[ReqGetAccountFlag] Web Request 실패!! Error : {0}", web_request.error);
                }

                if (callback != null)
                {
                    callback(null);
                }
            }
        }

        /// <summary>
        /// AccountFlag 값을 기록한다.
        /// </summary>
        private IEnumerator _ReqWriteAccountFlag(string url, string body_json_string, LoginWebService.ReqWriteAccountFlagCallback callback)
        {
            // Mirrors _ReqGetAccountFlag. A null result means the write got no 200 reply or the
            // reply did not parse.
            UnityWebRequest web_request = _MakeWebRequest(url, body_json_string);

            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (_CheckResponseCode(web_request) == true)
                {
                    if (callback != null)
                    {
                        ResWriteAccountFlag result = _GetObjectFromJson<ResWriteAccountFlag>(web_request.downloadHandler.text);
                        callback(result);
                    }
                }
                else     // 응답이 실패
                {
                    Logger.error("[ReqWriteAccountFlag] Web Request 실패!! Error : {0}", web_request.error);

                    if (callback != null)
                    {
                        callback(null);
                    }
                }
            }
            else
            {
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqWriteAccountFlag] Web Request Timeout! URL : {0}", web_request.url);
                }
                else
                {
                    Logger.error("[ReqWriteAccountFlag] Web Request 실패!! Error : {0}", web_request.error);
                }

                if (callback != null)
                {
                    callback(null);
                }
            }
        }

        /// <summary>
        /// Mercury 이벤트 정보를 요청
        /// </summary>
        private IEnumerator _ReqMercuryEventInfo(string url, string body_json_string, LoginWebService.ReqMercuryEventInfoCallback callback)
        {        
            // Same null-on-failure pattern as the account flag coroutines.
            UnityWebRequest web_request = _MakeWebRequest(url, body_json_string);

            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (_CheckResponseCode(web_request) == true)
                {
                    if (callback != null)
                    {
                        ResMercuryEventInfo result = _GetObjectFromJson<ResMercuryEventInfo>(web_request.downloadHandler.text);
                        callback(result);
                    }
                }
                else     // 응답이 실패
                {
                    Logger.error("[ReqMercuryEventInfo] Web Request 실패!! Error : {0}", web_request.error);

                    if (callback != null)
                    {
                        callback(null);
                    }
                }
            }
            else
            {
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqMercuryEventInfo] Web Request Timeout! URL : {0}", web_request.url);
                }
                else
                {
                    Logger.error("[ReqMercuryEventInfo] Web Request 실패!! Error : {0}", web_request.error);
                }

                if (callback != null)
                {
                    callback(null);
                }
            }
        }

        /// <summary>
        /// Same null-on-failure pattern; on success the 200 body is parsed into
        /// ResCNMyHeroServerInfos.
        /// </summary>
        private IEnumerator _ReqCNMyHeroServerInfos(string url, string body_json_string, LoginWebService.ReqCNMyHeroServerInfosCallback callback)
        {
            UnityWebRequest web_request = _MakeWebRequest(url, body_json_string);

            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (_CheckResponseCode(web_request) == true)
                {
                    if (callback != null)
                    {
                        ResCNMyHeroServerInfos result = _GetObjectFromJson<ResCNMyHeroServerInfos>(web_request.downloadHandler.text);
                        callback(result);
                    }
                }
                else     // 응답이 실패
                {
                    Logger.error("[ReqCNMyHeroServerInfos] Web Request 실패!! Error : {0}", web_request.error);

                    if (callback != null)
                    {
                        callback(null);
                    }
                }
            }
            else
            {
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqCNMyHeroServerInfos] Web Request Timeout! URL : {0}", web_request.url);
                }
                else
                {
                    Logger.error("[ReqCNMyHeroServerInfos] Web Request 실패!! Error : {0}", web_request.error);
                }

                if (callback != null)
                {
                    callback(null);
                }
            }
        }
        #endregion

        #region private functions
        /// <summary>
        /// Builds every request the coroutines send: a POST with the UTF-8 bytes of the JSON as a
        /// raw upload, and a buffered download so downloadHandler.text is readable afterward. It
        /// also sets a JSON content type and the current _timeout, and logs each URL at error
        /// level.
        /// </summary>
        private UnityWebRequest _MakeWebRequest(string url, string body_json_string)
        {
            var web_request = new UnityWebRequest(url, UnityWebRequest.kHttpVerbPOST);
            // Encoding.GetBytes throws on a null string, so callers must pass a serialized body.
            var requestBody = System.Text.Encoding.UTF8.GetBytes(body_json_string);

            web_request.uploadHandler = new UploadHandlerRaw(requestBody);
            web_request.downloadHandler = new DownloadHandlerBuffer();
            web_request.SetRequestHeader("Content-Type", "application/json");
            // _timeout is read when the request is created, so a later SetTimeout does not affect
            // requests already in flight.
            web_request.timeout = _timeout;

            Logger.error("[REQ_URL] Request URL : {0}", url);

            return web_request;
        }

        private string _TruncateForLog(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "null_or_empty";

            // Example: a 5000-character body logs its first 1200 characters followed by
            // "...(truncated)". A 1200-character body is logged whole, and null or "" becomes
            // "null_or_empty".
            return text.Length <= ADB_LOG_TRUNCATE_LIMIT ? text : text.Substring(0, ADB_LOG_TRUNCATE_LIMIT) + "...(truncated)";
        }

        /// <summary>
        /// Repeats the isNetworkError test that the callers already made, then accepts only status
        /// 200. A 201 or 204 reply therefore counts as a failure.
        /// </summary>
        private bool _CheckResponseCode(UnityWebRequest web_request)
        {
            bool bIsSuccess = false;

            if (web_request.isNetworkError == false)
            {
                if (web_request.responseCode == 200)
                {
                    bIsSuccess = true;
                }
            }

            return bIsSuccess;
        }

        /// <summary>
        /// Deserializes with JsonFx. A null result is logged but still returned, so a 200 reply can
        /// still hand the callback null.
        /// </summary>
        private T _GetObjectFromJson<T>(string download_text)
        {
            T resultObject = JsonReader.Deserialize<T>(download_text);

            if (resultObject == null)
            {
                Logger.error("[WebPostRequest] Json에서 object 변환에 실패하였습니다.");
            }

            return resultObject;
        }
        #endregion
    }
}
