/*
 * Forwards login-related requests to a LoginWebService and logs each one first through the
 * supplied callback. The service and logger come only from the object overload of init, which must
 * run before any Req method. Otherwise _logger and _service are null and the first call throws.
 * Each login request also passes Version.BuildNumber, while the account and server-group queries
 * pass only their own arguments. IsRequestEnableCondition combines the connection callback with
 * ResponseLock.
 */
using System;
using Nettention.Proud;
using Newtonsoft.Json;
using UnityEngine;

namespace PO.Network
{
    public sealed class LoginSender : ILoginSender, ISender
    {
        /// <summary>
        /// Assigned only by init(object, ...). The RmiProxy overload leaves it null.
        /// </summary>
        private LoginWebService _service;
        private LoggingCallback _logger;
        private IsConnected _connected;
        /// <summary>
        /// Stored for callers that pass Login.timeoutCallback, whose (int milliseconds, Action)
        /// signature matches.
        /// </summary>
        private Action<int, Action> _timeout_callback;

        /// <summary>
        /// This overload assigns nothing, so a sender set up only through it has no logger or
        /// service.
        /// </summary>
        public void init(RmiProxy proxy, IsConnected connected_callback, LoggingCallback logging_callback)
        {
        }
        public void init(object service, IsConnected connected_callback, LoggingCallback logging_callback)
        {
            // The cast throws if the object is not a LoginWebService. A null object, as
            // Login_Internal.webService returns, passes the cast and leaves _service null.
            _service = (LoginWebService)service;
            _connected = connected_callback;
            _logger = logging_callback;
            // The logger is called at once, so a null logging_callback throws here rather than on
            // a later request.
            _logger("Sender Initialized !!!");
        }
        public void setReceiver(IReceiver receiver)
        {
        }
        public void setTimeoutCallback(Action<int, Action> callback)
        {
            _timeout_callback = callback;
        }
        public void ReqLogin(SharedWeb.LoginType login_type, string auth_key, int serviceGroupId, LoginWebService.ReqLoginCallback callback)
        {
            _logger("로그인 요청 : {0}", login_type.ToString());
            // Only the three login requests send Version.BuildNumber. The other requests pass
            // their arguments through unchanged.
            _service.ReqLogin(login_type, auth_key, serviceGroupId, Version.BuildNumber, callback);
        }

        public void ReqLoginWebman(string webmanUserId, string webmanToken, string webmanDeviceId, int serviceGroupId, LoginWebService.ReqLoginCallback callback)
        {
            _logger("Webman 로그인 요청 : userId={0}", webmanUserId);
            _service.ReqLoginWebman(webmanUserId, webmanToken, webmanDeviceId, serviceGroupId, Version.BuildNumber, callback);
        }

        public void ReqLoginByHive(string authorization_token, string appid, string did, long player_id, int serviceGroupId, SharedWeb.DeviceInfo userDeviceInfo, LoginWebService.ReqLoginByHIVECallback callback)
        {
            _logger("하이브를 통한 로그인 요청 : appID:{0}, did:{1}. playerID:{2}",appid,did,player_id);
            _service.ReqLoginByHIVE(authorization_token,appid,did,player_id,serviceGroupId,Version.BuildNumber,userDeviceInfo, callback);
        }

        public void ReqGetServerGroupInfos(string nPlayerID, LoginWebService.ReqGetServerGroupInfosCallback callback)
        {
            _logger("서버 그룹 정보 요청(Dev) - playerid:{0}", nPlayerID);
            _service.ReqGetServerGroupInfos(nPlayerID, callback);
        }

        public void ReqGetServerGroupInfosByHive(string token, string appID, string dID, long nPlayerID, LoginWebService.ReqGetServerGroupInfosByHiveCallback callback)
        {
            _logger("서버 그룹 정보 요청 - appid:{0}, did:{1}, playerid:{2}", appID, dID, nPlayerID);
            _service.ReqGetServerGroupInfosByHive(token, appID, dID, nPlayerID, callback);
        }
        
        public void ReqMyAccountInfo(long nPlayerID, LoginWebService.ReqMyAccountInfoCallback callback)
        {
            _logger("충돌 계정 정보 요청 - playerid:{0}", nPlayerID);
            _service.ReqMyAccountInfo(nPlayerID, callback);
        }

        public void ReqGetAccountFlag(string token, string appID, string dID, long nPlayerID, LoginWebService.ReqGetAccountFlagCallback callback)
        {
            _logger("계정 DB flag 요청 - appid:{0}, did:{1}, playerid:{2}",appID,dID,nPlayerID);
            _service.ReqGetAccountFlag(token, appID, dID,nPlayerID,callback);
        }

        public void ReqWriteAccountFlag(string token, string appID, string dID, long nPlayerID ,byte flags, LoginWebService.ReqWriteAccountFlagCallback callback)
        {
            _logger("계정 DB flag 쓰기 요청 - appid:{0}, did:{1}, playerid:{2}, bytes:{3}", appID, dID, nPlayerID, flags);
            _service.ReqWriteAccountFlag(token, appID, dID, nPlayerID,flags,callback);
        }

        public void ReqMercuryEventInfo(string token, string appID, string deviceID, int serviceGroupID, long playerID, LoginWebService.ReqMercuryEventInfoCallback callback)
        {
            _logger("머큐리 이벤트 리스트 요청 - appid:{0}, deviceid:{1}, serviceGroupid:{2}, playerid:{3}", appID, deviceID, serviceGroupID, playerID);
            _service.ReqMercuryEventInfo( token,  appID,  deviceID,  serviceGroupID,  playerID, callback);
        }
        public void ReqCNMyHeroServerInfos(string PlayerID, LoginWebService.ReqCNMyHeroServerInfosCallback callback)
        {
            // This message is built by string concatenation, not a format placeholder, so the
            // logger receives no extra arguments.
            _logger("서버 보유 캐릭터 정보 요청 - PlayerID:" + PlayerID);
            _service.ReqCNMyHeroServerInfos(PlayerID, callback);
        }



        /// <summary>
        /// Both checks run before the results are combined, so ResponseLock.Lock is called even
        /// when not connected. The method returns true only when connected and Lock returned false.
        /// </summary>
        private bool IsRequestEnableCondition(RmiID lockRmiId)
        {
            // 연결여부 확인
            bool isConnected = _connected();

            bool isLocked    = ResponseLock.Lock(lockRmiId);

            return isConnected && !isLocked;
        }
    }
}
