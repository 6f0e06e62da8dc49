/*
 * Sends JSON-bodied web requests to content-server endpoints and turns each reply into a typed
 * result delivered through a callback. Each public Req method starts a Unity coroutine on this
 * component. The coroutine builds the request with Utility.MakeWebRequest, passing the shared
 * timeout set by SetTimeout, and waits for it to finish. It then takes one of three outcomes:
 * parse the JSON body into a response object, report a generic failure, or report a timeout
 * recognised by its error text. Failures reach the caller as response objects, enum codes or
 * sentinel numbers depending on the endpoint, and each coroutine disposes its request as its last
 * step.
 */
namespace PO.Network
{
    using SharedWeb;
    using UnityEngine.Networking;
    using System.Collections;
    using static PO.Network.ContentWebService;

    /// <summary>
    /// Runs every endpoint's coroutine through StartCoroutine on itself, so a request only advances
    /// while this component's GameObject is alive and active. Each public method is a thin starter,
    /// and the matching private iterator does all the work.
    /// </summary>
    public class Content_WebPostRequest : SingletonMB<Content_WebPostRequest>
    {
        /// <summary>
        /// Timeout value read at the moment each request is built, so SetTimeout affects only
        /// requests started after the call; requests already in flight keep the value they were
        /// created with. Until SetTimeout is called it holds 0, the default for an int field.
        /// </summary>
        int _timeout;

        /// <summary>
        /// Stores the value unchanged, with no range check; Utility.MakeWebRequest receives it for
        /// every later request from any endpoint, since all of them share this one field.
        /// </summary>
        public void SetTimeout(int timeout)
        {
            _timeout = timeout;
        }
        // APIService에서 제공하는 서비스 별로 추가

        const string TIMEOUT_TEXT = "Request timeout";
        const int TIMEOUT_RESPONSE_CODE = 408;

        // ScriptService.cs 에서 만들어진 WebService 목록을 참고하여 아래 구문을 추가해 주세요.

        public void ReqAccountInfo(string url, string body_json_string, ReqAccountInfoCallback callback) { StartCoroutine(_ReqAccountInfo(url, body_json_string, callback)); }
        /// <summary>
        /// Each starter returns at once and the result arrives later through the callback, on
        /// Unity's main thread, once the coroutine resumes. Calling a starter twice runs two
        /// independent requests; nothing here merges, queues or cancels them.
        /// </summary>
        public void ReqGetHeroList(string url, string body_json_string, ReqGetHeroListCallback callback) { StartCoroutine(_ReqGetHeroList(url, body_json_string, callback)); }
        public void ReqGameServerInfo(string url, string body_json_string, ReqGameServerInfoCallback callback) { StartCoroutine(_ReqGameServerInfo(url, body_json_string, callback)); }
        public void ReqCheckDeleteHero(string url, string body_json_string, ReqCheckDeleteHeroCallback callback) { StartCoroutine(_ReqCheckDeleteHero(url, body_json_string, callback)); }
        public void ReqDeleteHero(string url, string body_json_string, ReqDeleteHeroCallback callback) { StartCoroutine(_ReqDeleteHero(url, body_json_string, callback)); }
        public void ReqCreateHero(string url, string body_json_string, ReqCreateHeroCallback callback) { StartCoroutine(_ReqCreateHero(url, body_json_string, callback)); }
        public void ReqGameStart_FromCS(string url, string body_json_string, ReqGameStart_FromCSCallback callback) { StartCoroutine(_ReqGameStart_FromCS(url, body_json_string, callback)); }
        public void ReqBuyFromApple(string url, string body_json_string, ReqBuyFromAppleCallback callback) { StartCoroutine(_ReqBuyFromApple(url, body_json_string, callback)); }
        public void ReqBuyFromGoogle(string url, string body_json_string, ReqBuyFromGoogleCallback callback) { StartCoroutine(_ReqBuyFromGoogle(url, body_json_string, callback)); }
        public void ReqBuyFromLEBI(string url, string body_json_string, ReqBuyFromLEBICallback callback) { StartCoroutine(_ReqBuyFromLEBI(url, body_json_string, callback)); }
        public void ReqBuyFromOneStore(string url, string body_json_string, ReqBuyFromOneStoreCallback callback) { StartCoroutine(_ReqBuyFromOneStore(url, body_json_string, callback)); }
        /// <summary>
        /// Takes the same callback type as ReqBuyFromOneStore, so both deliver a ResBuyFrom and
        /// share one handler signature.
        /// </summary>
        public void ReqBuyFromTestStore(string url, string body_json_string, ReqBuyFromOneStoreCallback callback) { StartCoroutine(_ReqBuyFromTestStore(url, body_json_string, callback)); }
        /// <summary>
        /// Unlike most starters, this one's callback gets a plain number rather than a response
        /// object, and failures arrive as the sentinel -100.
        /// </summary>
        public void ReqGetSvnRevision(string url, string body_json_string, ReqGetSvnRevisionCallback callback) { StartCoroutine(_ReqGetSvnRevision(url, body_json_string, callback)); }
        public void ReqConnEvent(string url, string body_json_string, ReqConnEventCallback callback) { StartCoroutine(_ReqConnEvent(url, body_json_string, callback)); }
        public void ReqChangeShapeData(string url, string body_json_string, ReqChangeShapeDataCallback callback) { StartCoroutine(_ReqChangeShapeData(url, body_json_string, callback)); }
        /// <summary>
        /// The callback type here starts with Res rather than Req; it is used as it stands and
        /// delivers a ResChangeHeroName.
        /// </summary>
        public void ReqChangeHeroName(string url, string body_json_string, ResChangeHeroNameDataCallback callback) { StartCoroutine(_ReqChangeHeroName(url, body_json_string, callback)); }
        public void ReqGuildChatLog(string url, string body_json_string, ReqGuildChatLogCallback callback) { StartCoroutine(_ReqGuildChatLog(url, body_json_string, callback)); }
        public void ReqRecoverInActiveAccount(string url, string body_json_string, ReqRecoverInActiveAccountCallback callback) { StartCoroutine(_ReqRecoverInActiveAccount(url, body_json_string, callback)); }
        public void ReqRepresentationAccount(string url, string body_json_string, ReqRepresentationAccountCallback callback) { StartCoroutine(_ReqRepresentationAccount(url, body_json_string, callback)); }
        /// <summary>
        /// This callback takes two arguments, a result code and a message, rather than one response
        /// object.
        /// </summary>
        public void ReqAccountDelete(string url, string body_json_string, ReqAccountDeleteCallback callback) { StartCoroutine(_ReqAccountDelete(url, body_json_string, callback)); }
        public void ReqCNPayRoleInfo(string url, string body_json_string, ReqCNPayRoleInfoCallback callback) { StartCoroutine(_ReqCNPayRoleInfo(url, body_json_string, callback)); }
        /// <summary>
        /// This endpoint may call back with an empty result, or may show a dialog through the
        /// current game state and not call back at all, depending on which state is active when the
        /// request finishes.
        /// </summary>
        public void ReqCNMaintenance(string url, string body_json_string, ReqCNMaintenanceCallback callback) { StartCoroutine(_ReqCNMaintenance(url, body_json_string, callback)); }

        /// <summary>
        /// Shows the pattern every coroutine below follows. It builds the request, waits for it,
        /// then splits on network error versus HTTP outcome, and always hands the callback a
        /// ResAccountInfo whose ErrorResult tells success from the two failure kinds.
        /// </summary>
        IEnumerator _ReqAccountInfo(
			string url,
			string body_json_string,
			ReqAccountInfoCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Suspends the coroutine until the request completes or gives up, including by
            // timeout. Every check after this line reads state that is only filled in once the
            // request is done.
            yield return web_request.SendWebRequest();

            // Network-level failures such as a timeout or an unreachable host take the else
            // branch. Any reply that carries an HTTP status comes here and is judged by
            // Utility.CheckResponseCode instead.
            if (web_request.isNetworkError == false)
            {
                // CheckResponseCode decides whether the status counts as success; when it returns
                // false the body is never parsed, and the caller gets FAILED_ETC.
                if (Utility.CheckResponseCode(web_request))
                {
                    // With a null callback the success path does nothing, and the response body is
                    // not even deserialised.
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResAccountInfo>(web_request.downloadHandler.text);
                        // The parsed object is passed as-is, so its ErrorResult here is whatever
                        // the server sent, not a value set by this code.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    // The error text logged here comes from the HTTP layer for a status that
                    // CheckResponseCode rejected. The result carries FAILED_ETC, and every other
                    // field stays at the ResAccountInfo defaults.
                    Logger.error("[ReqAccountInfo] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResAccountInfo()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // The timeout is recognised only by an exact match of the error text against
                    // TIMEOUT_TEXT; any other wording of a network error falls through to the
                    // FAILED_ETC branch below.
                    Logger.error("[ReqAccountInfo] Web Request Timeout! URL : {0}", web_request.url);
                    // Only this branch fills AccountDataList with a new empty list. The two
                    // FAILED_ETC results leave that list at whatever ResAccountInfo initialises.
                    callback(new ResAccountInfo()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_TIMEOUT,
                        AccountDataList = new System.Collections.Generic.List<AccountData>()
                    });
                }
                else
                {
                    Logger.error("[ReqAccountInfo] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResAccountInfo()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }

            // Disposal is the final step, after whichever callback ran, so the request and its
            // download buffer are released only once the result has been delivered.
            web_request.Dispose();
        }

        /// <summary>
        /// Same three-way flow as the account request, delivering ResGetHeroList. Here, unlike the
        /// account case, the timeout result sets only ErrorResult and no list.
        /// </summary>
        IEnumerator _ReqGetHeroList(
			string url,
			string body_json_string,
			ReqGetHeroListCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // The coroutine resumes here once the request has finished; until then the caller's
            // frame loop carries on.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                // A reply whose status CheckResponseCode rejects is reported as FAILED_ETC without
                // reading its body.
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResGetHeroList>(web_request.downloadHandler.text);
                        // The caller receives the server's object directly, including whatever
                        // ErrorResult the server put in it.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqGetHeroList] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResGetHeroList()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // An exact TIMEOUT_TEXT match maps to FAILED_TIMEOUT, letting the caller tell
                    // a slow server apart from other failures.
                    Logger.error("[ReqGetHeroList] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResGetHeroList()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_TIMEOUT
                    });
                }
                else
                {
                    Logger.error("[ReqGetHeroList] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResGetHeroList()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }

            // Released only after the callback has returned.
            web_request.Dispose();
        }

        /// <summary>
        /// Requests game-server information and delivers a ResGameServerInfo. The failure results
        /// carry only an ErrorResult, so callers should check that code before reading any other
        /// field.
        /// </summary>
        IEnumerator _ReqGameServerInfo(
            string url,
            string body_json_string,
            ReqGameServerInfoCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // All result handling below waits on this yield.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                // Success depends on both conditions: there is no network error and
                // CheckResponseCode accepts the status. Only then is the body parsed as
                // ResGameServerInfo.
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResGameServerInfo>(web_request.downloadHandler.text);
                        // The deserialised reply goes to the caller unchanged.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqGameServerInfo] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResGameServerInfo()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // The timeout branch yields FAILED_TIMEOUT; any other network error yields
                    // FAILED_ETC.
                    Logger.error("[ReqGameServerInfo] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResGameServerInfo()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_TIMEOUT
                    });
                }
                else
                {
                    Logger.error("[ReqGameServerInfo] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResGameServerInfo()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }

            // Disposal follows the callback in every branch.
            web_request.Dispose();

        }

        /// <summary>
        /// Delivers only an Error_ContetntsServer code rather than a response object. The callback
        /// therefore sees the server's verdict on success and one of two local codes on failure.
        /// </summary>
        IEnumerator _ReqCheckDeleteHero(
            string url,
            string body_json_string,
            ReqCheckDeleteHeroCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Waits for the request to complete before the outcome is classified.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResCheckDeleteHero>(web_request.downloadHandler.text);
                        // Only the ErrorResult field of the parsed ResCheckDeleteHero is
                        // forwarded, and any other data in the reply is dropped.
                        callback(json_result.ErrorResult);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqCheckDeleteHero] Web Request 실패!! Error : {0}", web_request.error);
                    // A status rejected by CheckResponseCode is passed on as the bare code
                    // FAILED_ETC.
                    callback(Error_ContetntsServer.FAILED_ETC);
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqCheckDeleteHero] Web Request Timeout! URL : {0}", web_request.url);
                    // An exact timeout-text match gives FAILED_TIMEOUT; the branch below covers
                    // every other network error with FAILED_ETC.
                    callback(Error_ContetntsServer.FAILED_TIMEOUT);
                }
                else
                {
                    Logger.error("[ReqCheckDeleteHero] Web Request 실패!! Error : {0}", web_request.error);
                    callback(Error_ContetntsServer.FAILED_ETC);
                }
            }

            // The request is disposed after the code has been delivered.
            web_request.Dispose();
        }

        /// <summary>
        /// Sends the delete request and returns a ResDeleteHero. Local failures produce a fresh
        /// ResDeleteHero with only ErrorResult set.
        /// </summary>
        IEnumerator _ReqDeleteHero(
            string url,
            string body_json_string,
            ReqDeleteHeroCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Execution continues here only after the request has finished.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResDeleteHero>(web_request.downloadHandler.text);
                        // On success the server's own ResDeleteHero, with its own ErrorResult,
                        // reaches the caller.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqDeleteHero] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResDeleteHero()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // A timeout is reported separately as FAILED_TIMEOUT so the caller can treat
                    // it differently from FAILED_ETC.
                    Logger.error("[ReqDeleteHero] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResDeleteHero()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_TIMEOUT
                    });
                }
                else
                {
                    Logger.error("[ReqDeleteHero] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResDeleteHero()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }

            // Disposal is last in all branches.
            web_request.Dispose();

        }

        /// <summary>
        /// Creates a hero and reports the result as ResHeroCreate; note that the response type name
        /// differs in word order from the method name. Local failures set only ErrorResult.
        /// </summary>
        IEnumerator _ReqCreateHero(
            string url,
            string body_json_string,
            ReqCreateHeroCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Resumes once the send has completed or timed out.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResHeroCreate>(web_request.downloadHandler.text);
                        // The server's parsed reply is handed over unchanged.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqCreateHero] Web Request 실패!! Error : {0}", web_request.error);
                    // Status rejected by CheckResponseCode gives FAILED_ETC without the body being
                    // read.
                    callback(new ResHeroCreate
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // The exact timeout text maps to FAILED_TIMEOUT.
                    Logger.error("[ReqCreateHero] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResHeroCreate()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_TIMEOUT
                    });
                }
                else
                {
                    Logger.error("[ReqCreateHero] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResHeroCreate()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }

            // Disposed after the callback.
            web_request.Dispose();

        }

        /// <summary>
        /// Same flow as the hero requests, delivering ResGameStart_FromCS. Each failure becomes a
        /// new object carrying only an ErrorResult.
        /// </summary>
        IEnumerator _ReqGameStart_FromCS(
            string url,
            string body_json_string,
            ReqGameStart_FromCSCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Waits for completion before any branch is taken.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResGameStart_FromCS>(web_request.downloadHandler.text);
                        // Success path: the parsed ResGameStart_FromCS is passed through as
                        // received.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqGameStart_FromCS] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResGameStart_FromCS
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // A timeout gives FAILED_TIMEOUT and other network errors give FAILED_ETC
                    // below, so the two failure kinds can be told apart.
                    Logger.error("[ReqGameStart_FromCS] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResGameStart_FromCS()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_TIMEOUT
                    });
                }
                else
                {
                    Logger.error("[ReqGameStart_FromCS] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResGameStart_FromCS()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }

            // Released last.
            web_request.Dispose();

        }
        /// <summary>
        /// Purchase endpoints report through BillingResultCode instead of Error_ContetntsServer.
        /// All three failure paths produce BillingResultCode.Failed, so the caller cannot tell a
        /// timeout from a rejected status by the result alone; only the log line differs.
        /// </summary>
        IEnumerator _ReqBuyFromApple(
            string url,
            string body_json_string,
            ReqBuyFromAppleCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // The coroutine waits here for the purchase request to finish.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResBuyFrom>(web_request.downloadHandler.text);
                        // On success the server's ResBuyFrom, with its own ErrorResult, goes to
                        // the caller.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    // A rejected status becomes a ResBuyFrom set to BillingResultCode.Failed.
                    Logger.error("[ReqBuyFromApple] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResBuyFrom
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // Even a timeout maps to BillingResultCode.Failed, the same value as every
                    // other failure here.
                    Logger.error("[ReqBuyFromApple] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResBuyFrom()
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
                else
                {
                    Logger.error("[ReqBuyFromApple] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResBuyFrom()
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
            }

            // Disposed after the result is delivered.
            web_request.Dispose();

        }

        /// <summary>
        /// Same flow as the Apple purchase, delivering a ResBuyFrom. Every failure collapses to
        /// BillingResultCode.Failed.
        /// </summary>
        IEnumerator _ReqBuyFromGoogle(
            string url,
            string body_json_string,
            ReqBuyFromGoogleCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Resumes once the request has completed.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResBuyFrom>(web_request.downloadHandler.text);
                        // Successful replies are parsed as the shared ResBuyFrom type used by all
                        // purchase endpoints.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqBuyFromGoogle] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResBuyFrom
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // The timeout result is BillingResultCode.Failed as well; the log line is the
                    // only place a timeout shows.
                    Logger.error("[ReqBuyFromGoogle] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResBuyFrom()
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
                else
                {
                    Logger.error("[ReqBuyFromGoogle] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResBuyFrom()
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
            }

            // Disposal closes every branch.
            web_request.Dispose();

        }

        /// <summary>
        /// Same purchase flow, delivering ResBuyFrom. Timeout and error both yield
        /// BillingResultCode.Failed.
        /// </summary>
        IEnumerator _ReqBuyFromLEBI(
            string url,
            string body_json_string,
            ReqBuyFromLEBICallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Waits for the request to finish.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResBuyFrom>(web_request.downloadHandler.text);
                        // The parsed reply is passed through unchanged.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqBuyFromLEBI] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResBuyFrom
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // Timeout yields the same Failed code as other errors.
                    Logger.error("[ReqBuyFromLEBI] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResBuyFrom()
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
                else
                {
                    Logger.error("[ReqBuyFromLEBI] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResBuyFrom()
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
            }

            // Disposed last.
            web_request.Dispose();

        }

        /// <summary>
        /// Same purchase flow for this store, delivering ResBuyFrom. Every failure yields
        /// BillingResultCode.Failed.
        /// </summary>
        IEnumerator _ReqBuyFromOneStore(
            string url,
            string body_json_string,
            ReqBuyFromOneStoreCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Resumes after completion.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResBuyFrom>(web_request.downloadHandler.text);
                        // The server's ResBuyFrom reaches the caller as received.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqBuyFromOneStore] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResBuyFrom
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // Timeouts are logged with the URL but reported with the same Failed code as
                    // other errors.
                    Logger.error("[ReqBuyFromOneStore] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResBuyFrom()
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
                else
                {
                    Logger.error("[ReqBuyFromOneStore] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResBuyFrom()
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
            }

            // Disposed after the callback.
            web_request.Dispose();

        }

        /// <summary>
        /// Test-store purchase, using the same callback type as the OneStore request and the same
        /// ResBuyFrom result. All failures yield BillingResultCode.Failed.
        /// </summary>
        IEnumerator _ReqBuyFromTestStore(
            string url,
            string body_json_string,
            ReqBuyFromOneStoreCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Waits for the request to complete.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResBuyFrom>(web_request.downloadHandler.text);
                        // The parsed ResBuyFrom is handed over unchanged.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqBuyFromTestStore] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResBuyFrom
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // A timeout is logged separately but reported as Failed, like every other
                    // error here.
                    Logger.error("[ReqBuyFromTestStore] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResBuyFrom()
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
                else
                {
                    Logger.error("[ReqBuyFromTestStore] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResBuyFrom()
                    {
                        ErrorResult = BillingResultCode.Failed,
                    });
                }
            }

            // Released last.
            web_request.Dispose();

        }

        /// <summary>
        /// Delivers a ResConnEvent. Failures carry only ErrorResult, with FAILED_TIMEOUT kept
        /// distinct from FAILED_ETC.
        /// </summary>
        IEnumerator _ReqConnEvent(
            string url,
            string body_json_string,
            ReqConnEventCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Resumes once the request has finished.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResConnEvent>(web_request.downloadHandler.text);
                        // The server's reply is passed through as-is.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqConnEvent] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResConnEvent()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // The exact timeout text gives FAILED_TIMEOUT; any other network error falls
                    // to FAILED_ETC.
                    Logger.error("[ReqConnEvent] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResConnEvent()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_TIMEOUT
                    });
                }
                else
                {
                    Logger.error("[ReqConnEvent] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResConnEvent()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }

            // Disposed after the result is delivered.
            web_request.Dispose();

        }

        /// <summary>
        /// Delivers a ResChangeShapeData, following the same split into server result, FAILED_ETC
        /// or FAILED_TIMEOUT.
        /// </summary>
        IEnumerator _ReqChangeShapeData(
            string url,
            string body_json_string,
            ReqChangeShapeDataCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Waits here until the request completes.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResChangeShapeData>(web_request.downloadHandler.text);
                        // The parsed ResChangeShapeData goes to the caller unchanged.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqChangeShapeData] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResChangeShapeData()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // A timeout gives FAILED_TIMEOUT so callers can tell it apart from a rejected
                    // request.
                    Logger.error("[ReqChangeShapeData] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResChangeShapeData()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_TIMEOUT
                    });
                }
                else
                {
                    Logger.error("[ReqChangeShapeData] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResChangeShapeData()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }

            // Disposal is the last step.
            web_request.Dispose();
        }

        /// <summary>
        /// Delivers a ResChangeHeroName through the callback type whose name starts with Res.
        /// Failures set only ErrorResult.
        /// </summary>
        IEnumerator _ReqChangeHeroName(
            string url,
            string body_json_string,
            ResChangeHeroNameDataCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Resumes once the request is done.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResChangeHeroName>(web_request.downloadHandler.text);
                        // Success hands the parsed reply over as received.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqChangeHeroName] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResChangeHeroName()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // An exact timeout-text match gives FAILED_TIMEOUT.
                    Logger.error("[ReqChangeHeroName] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResChangeHeroName()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_TIMEOUT
                    });
                }
                else
                {
                    Logger.error("[ReqChangeHeroName] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResChangeHeroName()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }

            // Disposed after the callback.
            web_request.Dispose();
        }

        /// <summary>
        /// Delivers a ResGuildChatLog. Failure results carry only ErrorResult, so callers should
        /// check it before reading any log data.
        /// </summary>
        IEnumerator _ReqGuildChatLog(
            string url,
            string body_json_string,
            ReqGuildChatLogCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Waits for the request to complete.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResGuildChatLog>(web_request.downloadHandler.text);
                        // The parsed chat-log reply is handed over unchanged.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqGuildChatLog] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResGuildChatLog()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // A timeout gives FAILED_TIMEOUT and other network errors give FAILED_ETC.
                    Logger.error("[ReqGuildChatLog] Web Request Timeout! URL : {0}", web_request.url);
                    callback(new ResGuildChatLog()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_TIMEOUT
                    });
                }
                else
                {
                    Logger.error("[ReqGuildChatLog] Web Request 실패!! Error : {0}", web_request.error);
                    callback(new ResGuildChatLog()
                    {
                        ErrorResult = Error_ContetntsServer.FAILED_ETC,
                    });
                }
            }

            // Released last.
            web_request.Dispose();
        }



        /// <summary>
        /// Delivers only the Value field of the reply as a number. Every failure, whether a
        /// rejected status, a timeout or another network error, is reported as the same sentinel
        /// -100.
        /// </summary>
        IEnumerator _ReqGetSvnRevision(
            string url,
            string body_json_string,
            ReqGetSvnRevisionCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Resumes once the request has finished.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResGetSvnRevision>(web_request.downloadHandler.text);
                        // Only Value is forwarded; any other data in ResGetSvnRevision is dropped.
                        callback(json_result.Value);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqGetSvnRevision] Web Request 실패!! Error : {0}", web_request.error);
                    // -100 marks failure. A caller comparing results must treat -100 as "no
                    // value", since the timeout and error branches send exactly the same number.
                    callback(-100); //failed
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqGetSvnRevision] Web Request Timeout! URL : {0}", web_request.url);
                    // The timeout is distinguishable only in the log; the callback gets the same
                    // -100.
                    callback(-100); //Time Out
                }
                else
                {
                    Logger.error("[ReqGetSvnRevision] Web Request 실패!! Error : {0}", web_request.error);
                    callback(-100); //failed
                }
            }

            // Disposed after the sentinel or value is delivered.
            web_request.Dispose();
        }

        /// <summary>
        /// Delivers a single Error_ContetntsServer code. On success that code comes from the
        /// reply's numeric Value; on failure it is FAILED_ETC or FAILED_TIMEOUT.
        /// </summary>
        IEnumerator _ReqRecoverInActiveAccount(
            string url,
            string body_json_string,
            ReqRecoverInActiveAccountCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Waits for the request to complete.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResRecoverInActiveAccount>(web_request.downloadHandler.text);
                        
                        // The reply's Value is cast straight to Error_ContetntsServer. A C# enum
                        // cast accepts any number of the underlying type, so a value with no named
                        // member still arrives as that enum.
                        callback((Error_ContetntsServer)json_result.Value);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqRecoverInActiveAccount] Web Request 실패!! Error : {0}", web_request.error);
                    // A status rejected by CheckResponseCode gives FAILED_ETC.
                    callback(Error_ContetntsServer.FAILED_ETC); //failed
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqRecoverInActiveAccount] Web Request Timeout! URL : {0}", web_request.url);
                    // A timeout gives FAILED_TIMEOUT, unlike the revision request, which uses one
                    // sentinel for everything.
                    callback(Error_ContetntsServer.FAILED_TIMEOUT); //Time Out
                }
                else
                {
                    Logger.error("[ReqRecoverInActiveAccount] Web Request 실패!! Error : {0}", web_request.error);
                    callback(Error_ContetntsServer.FAILED_ETC); //failed
                }
            }

            // Disposed last.
            web_request.Dispose();
        }

        /// <summary>
        /// Same shape as the inactive-account recovery: the reply's numeric Value becomes an
        /// Error_ContetntsServer code, and local failures use FAILED_ETC or FAILED_TIMEOUT.
        /// </summary>
        IEnumerator _ReqRepresentationAccount(
            string url,
            string body_json_string,
            ReqRepresentationAccountCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Resumes once the request has finished.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResRepresentationAccount>(web_request.downloadHandler.text);
                        
                        // The cast passes the server's number through as an enum with no range
                        // check.
                        callback((Error_ContetntsServer)json_result.Value);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqRepresentationAccount] Web Request 실패!! Error : {0}", web_request.error);
                    // A rejected status is reported as FAILED_ETC.
                    callback(Error_ContetntsServer.FAILED_ETC); //failed
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqRepresentationAccount] Web Request Timeout! URL : {0}", web_request.url);
                    // A timeout is reported as FAILED_TIMEOUT.
                    callback(Error_ContetntsServer.FAILED_TIMEOUT); //Time Out
                }
                else
                {
                    Logger.error("[ReqRepresentationAccount] Web Request 실패!! Error : {0}", web_request.error);
                    callback(Error_ContetntsServer.FAILED_ETC); //failed
                }
            }

            // Disposed after the code is delivered.
            web_request.Dispose();
        }

        /// <summary>
        /// Calls back with two values, a result code and a message. Every local failure sends the
        /// pair (-100, string.Empty), so -100 with an empty message means the server's answer never
        /// arrived.
        /// </summary>
        IEnumerator _ReqAccountDelete(
            string url,
            string body_json_string,
            ReqAccountDeleteCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Waits for the request to complete.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResAccountDelete>(web_request.downloadHandler.text);

                        // On success both ResultCode and ResultMsg come straight from the parsed
                        // ResAccountDelete.
                        callback(json_result.ResultCode, json_result.ResultMsg);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    Logger.error("[ReqAccountDelete] Web Request 실패!! Error : {0}", web_request.error);
                    // The same (-100, string.Empty) pair is used for a rejected status, for a
                    // timeout and for other network errors.
                    callback(-100, string.Empty); //failed
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[ReqAccountDelete] Web Request Timeout! URL : {0}", web_request.url);
                    // The timeout shows only in the log; the callback gets the same pair as other
                    // failures.
                    callback(-100, string.Empty); //Time Out
                }
                else
                {
                    Logger.error("[ReqAccountDelete] Web Request 실패!! Error : {0}", web_request.error);
                    callback(-100, string.Empty); //failed
                }
            }

            // Disposed last.
            web_request.Dispose();
        }
        /// <summary>
        /// Delivers a ResCNPayRoleInfo only on success. On any failure this method logs and returns
        /// without calling the callback, so a caller waiting for a result gets none.
        /// </summary>
        IEnumerator _ReqCNPayRoleInfo(
            string url,
            string body_json_string,
            ReqCNPayRoleInfoCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Resumes once the request is done.
            yield return web_request.SendWebRequest();

            if (web_request.isNetworkError == false)
            {
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResCNPayRoleInfo>(web_request.downloadHandler.text);
                        // The parsed reply goes to the caller unchanged.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                }
                else
                {
                    // This failure path only logs; no result object is built.
                    Logger.error("[ReqCNPayRoleInfo] Web Request 실패!! Error : {0}", web_request.error);
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    // A timeout is logged with its URL, and the callback is not invoked.
                    Logger.error("[ReqCNPayRoleInfo] Web Request Timeout! URL : {0}", web_request.url);
                }
                else
                {
                    Logger.error("[ReqCNPayRoleInfo] Web Request 실패!! Error : {0}", web_request.error);
                }
            }

            // Disposed whether or not a callback ran.
            web_request.Dispose();
        }
        /// <summary>
        /// Maintenance check. On success the callback receives the parsed ResCNMaintenanceInfo. On
        /// failure the error text is mapped to a CIWebError, and the active game state decides what
        /// happens: in the Prepare state a dialog is shown with that error and no callback runs,
        /// and in any other state the callback receives an empty ResCNMaintenanceInfo.
        /// </summary>
        IEnumerator _ReqCNMaintenance(
            string url,
            string body_json_string,
            ReqCNMaintenanceCallback callback)
        {
            // request content-type   : application/json
            UnityWebRequest web_request = Utility.MakeWebRequest(url, body_json_string, _timeout);

            // Everything below runs only after the request has finished.
            yield return web_request.SendWebRequest();

            // Starts as ETC, so a failure whose text matches no status keeps ETC. The success path
            // never reads this value.
            CIWebError err = CIWebError.ETC;
            // The game state is read after the yield, so the branch below follows the state at
            // completion time, not the state when the request was sent.
            GameState.Type view = Singleton<GameStateManager>.Instance.current().getType();
            if (web_request.isNetworkError == false)
            {
                // When CheckResponseCode accepts the status, the body is parsed and err is left
                // untouched.
                if (Utility.CheckResponseCode(web_request))
                {
                    if (callback != null)
                    {
                        // response content-type : application/json
                        var json_result = Utility.GetObjectFromJson<ResCNMaintenanceInfo>(web_request.downloadHandler.text);
                        // The success result is delivered whatever the current game state.
                        callback(json_result);
                    }
                    else
                    {
                        // response content-type : none 
                    }
                    
                }
                else
                {
                    Logger.error("[_ReqCNMaintenance] Web Request 실패!! Error : {0}", web_request.error);
                    // The error text is scanned for status numbers in a fixed order, and the first
                    // match wins. Example: a text containing "503" becomes E503; a text containing
                    // both "404" and "500" becomes E404, because 404 is tested first.
                    if (web_request.error.Contains("400"))
                    {
                        err = CIWebError.E400;
                    }
                    else if (web_request.error.Contains("401"))
                    {
                        err = CIWebError.E401;
                    }
                    else if (web_request.error.Contains("403"))
                    {
                        err = CIWebError.E403;
                    }
                    else if (web_request.error.Contains("404"))
                    {
                        err = CIWebError.E404;
                    }
                    else if (web_request.error.Contains("500"))
                    {
                        err = CIWebError.E500;
                    }
                    else if (web_request.error.Contains("502"))
                    {
                        err = CIWebError.E502;
                    }
                    else if (web_request.error.Contains("503"))
                    {
                        err = CIWebError.E503;
                    }
                    else if (web_request.error.Contains("504"))
                    {
                        err = CIWebError.E504;
                    }
                    else
                    {
                        err = CIWebError.ETC;
                    }

                    // Only in the Prepare state is the failure turned into a dialog, and in that
                    // case the callback is skipped entirely.
                    if (view == GameState.Type.Prepare)
                    {
                        // The generic current<GameState_Prepare>() is called only after the type
                        // check above has confirmed the Prepare state.
                        Singleton<GameStateManager>.Instance.current<GameState_Prepare>().ShowMaintenanceCheckFailedMessageBox(err);
                    }
                    else
                    {
                        // Outside Prepare, the caller receives a new ResCNMaintenanceInfo with
                        // default fields rather than any error code, so err is not passed on.
                        callback(new ResCNMaintenanceInfo());
                    }
                }
            }
            else
            {
                //timeout
                if (web_request.error == TIMEOUT_TEXT)
                {
                    Logger.error("[_ReqCNMaintenance] Web Request Timeout! URL : {0}", web_request.url);
                    // A timeout is identified by the exact TIMEOUT_TEXT match and gets its own
                    // CIWebError.TIME_OUT, which the status-number scan never produces.
                    err = CIWebError.TIME_OUT;
                }
                else
                {
                    Logger.error("[_ReqCNMaintenance] Web Request 실패!! Error : {0}", web_request.error);
                    // The same ordered substring scan as the status branch above, applied here to
                    // network-error text. Example: a text containing "502" becomes E502, and a
                    // text with none of the listed numbers becomes ETC.
                    if (web_request.error.Contains("400"))
                    {
                        err = CIWebError.E400;
                    }
                    else if (web_request.error.Contains("401"))
                    {
                        err = CIWebError.E401;
                    }
                    else if (web_request.error.Contains("403"))
                    {
                        err = CIWebError.E403;
                    }
                    else if (web_request.error.Contains("404"))
                    {
                        err = CIWebError.E404;
                    }
                    else if (web_request.error.Contains("500"))
                    {
                        err = CIWebError.E500;
                    }
                    else if (web_request.error.Contains("502"))
                    {
                        err = CIWebError.E502;
                    }
                    else if (web_request.error.Contains("503"))
                    {
                        err = CIWebError.E503;
                    }
                    else if (web_request.error.Contains("504"))
                    {
                        err = CIWebError.E504;
                    }
                    else
                    {
                        err = CIWebError.ETC;
                    }
                }

                // This state check sits after both the timeout and the other-error paths, so
                // either one shows the Prepare dialog or calls back with an empty result.
                if (view == GameState.Type.Prepare)
                {
                    // Shows the mapped err, which is TIME_OUT for a timeout or the category found
                    // by the scan.
                    Singleton<GameStateManager>.Instance.current<GameState_Prepare>().ShowMaintenanceCheckFailedMessageBox(err);
                }
                else
                {
                    // Outside Prepare, a network failure produces the same empty
                    // ResCNMaintenanceInfo as a rejected status.
                    callback(new ResCNMaintenanceInfo());
                }
            }

            // Disposal runs in every branch, including the one that shows a dialog instead of
            // calling back.
            web_request.Dispose();
        }
        // APIService에서 제공하는 서비스 별로 추가
    }
} // namespace PO.Network
