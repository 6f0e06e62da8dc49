/*
 * Answers login requests locally without any network traffic, and can be swapped in for
 * LoginSender through ILoginSender. Each answering method schedules its callback through
 * CoroutineDelegate.nextFrame, so the response arrives on a later frame, as it would from a web
 * request. The responses are fixed values: login key 1, zero account flags, and a list of ten
 * server groups whose user counts, hero counts and alliance types are random. All request
 * arguments are ignored. The object overload of init needs only a logging callback, so it also
 * works with the null service from Login_Internal.webService.
 */
using System;
using Nettention.Proud;
using UnityEngine;

namespace PO.Network
{
    public sealed class LoginSender_Internal : ILoginSender, ISender
    {
        /// <summary>
        /// The only state. It is set by the object overload of init and used only there.
        /// </summary>
        private LoggingCallback _logger;
        public void init(RmiProxy proxy, IsConnected connected_callback, LoggingCallback logging_callback)
        {
        }
        /// <summary>
        /// The service and connection callback are ignored, so passing null for them is fine here.
        /// </summary>
        public void init(object service, IsConnected connected_callback, LoggingCallback logging_callback)
        {       
            _logger = logging_callback;
            _logger("Internal Sender Initialized !!!");
        }
        public void setReceiver(IReceiver receiver)
        {
        }
        public void setTimeoutCallback(Action<int, Action> callback)
        {
        }
        public void ReqLogin(SharedWeb.LoginType login_type, string auth_key, int serviceGroupId, LoginWebService.ReqLoginCallback callback)
        {
            // Deferring to the next frame keeps callbacks asynchronous. Code after ReqLogin in the
            // caller runs before the callback does.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // Only LoginKey is set. ErrorResult and the other fields keep their type defaults,
                // unlike the Webman reply below, which sets SUCCESS explicitly.
                callback(new SharedWeb.ResLogin()
                {
                    LoginKey = 1
                });
            });
        }

        public void ReqLoginWebman(string webmanUserId, string webmanToken, string webmanDeviceId, int serviceGroupId, LoginWebService.ReqLoginCallback callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                callback(new SharedWeb.ResLogin()
                {
                    ErrorResult = SharedWeb.Error_Login.SUCCESS,
                    LoginKey = 1,
                    FirstLogin = false,
                    ResponseCode = 0
                });
            });
        }

        public void ReqLoginByHive(string authorization_token, string appid, string did, long player_id, int serviceGroupId, SharedWeb.DeviceInfo userDeviceInfo, LoginWebService.ReqLoginByHIVECallback callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                callback(new SharedWeb.ResLoginByHIVE()
                {
                    ErrorResult = SharedWeb.Error_Login.SUCCESS,
                    LoginKey = 1
                });
            });
        }
        public void ReqGetServerGroupInfos(string nPlayerID, LoginWebService.ReqGetServerGroupInfosCallback callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // The first loop adds ten entries and the second fills them by index 0 to 9. This
                // relies on ServerGroupList starting empty after construction, or the indexes
                // would hit older entries.
                SharedWeb.ResGetServerGroupInfos response = new SharedWeb.ResGetServerGroupInfos();
                response.LastSGID = 0;
                for (int i = 0; i < 10; i++)
                {
                    response.ServerGroupList.Add(new SharedWeb.ResGetServerGroupInfos_ServerGroupData());
                }
                for (int i = 0; i < 10; i++)
                {
                    // Loop index i maps to ID i+1, so the IDs run from 1 to 10.
                    response.ServerGroupList[i].ID = (short)(i+1);  // SERVERGROUPID에서 INDEX를 0으로 시작.
                    response.ServerGroupList[i].IsRecommand = true;
                    response.ServerGroupList[i].MaxUser = 1000;
                    // Unity's integer Random.Range excludes its maximum. So CurUser falls in 0 to
                    // 999, HeroCount in 0 to 2 and AllianceType in 1 to 2.
                    response.ServerGroupList[i].CurUser = UnityEngine.Random.Range(0, 1000);
                    response.ServerGroupList[i].URL = string.Empty;
                    response.ServerGroupList[i].HeroCount = (byte)UnityEngine.Random.Range(0, 3);
                    response.ServerGroupList[i].AllianceType = (byte)UnityEngine.Random.Range(1, 3);
                }

                callback(response);
            });
        }

        /// <summary>
        /// This builds the same ten-group list as ReqGetServerGroupInfos, so a change to the fake
        /// data must be made in both methods.
        /// </summary>
        public void ReqGetServerGroupInfosByHive(string token, string appID, string dID, long nPlayerID, LoginWebService.ReqGetServerGroupInfosByHiveCallback callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                SharedWeb.ResGetServerGroupInfos response = new SharedWeb.ResGetServerGroupInfos();
                response.LastSGID = 0;
                for (int i = 0; i < 10; i++)
                {
                    response.ServerGroupList.Add(new SharedWeb.ResGetServerGroupInfos_ServerGroupData());
                }
                for (int i = 0; i < 10; i++)
                {
                    response.ServerGroupList[i].ID = (short)(i+1);
                    response.ServerGroupList[i].IsRecommand = true;
                    response.ServerGroupList[i].MaxUser = 1000;
                    response.ServerGroupList[i].CurUser = UnityEngine.Random.Range(0, 1000);
                    response.ServerGroupList[i].URL = string.Empty;
                    response.ServerGroupList[i].HeroCount = (byte)UnityEngine.Random.Range(0, 3);
                    response.ServerGroupList[i].AllianceType = (byte)UnityEngine.Random.Range(1, 3);
                }

                callback(response);
            });
        }

        public void ReqMyAccountInfo(long nPlayerID, LoginWebService.ReqMyAccountInfoCallback callback)
        {
            
        }

        public void ReqGetAccountFlag(string token, string appID, string dID, long nPlayerID, LoginWebService.ReqGetAccountFlagCallback callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // Flags 0 means the reply has no flag bits set.
                callback(new SharedWeb.ResGetAccountFlag() { Flags = 0 });
            });
        }

        public void ReqWriteAccountFlag(string token, string appID, string dID, long nPlayerID, byte flags, LoginWebService.ReqWriteAccountFlagCallback callback)
        {
            
        }

        public void ReqMercuryEventInfo(string token, string appID, string deviceID, int serviceGroupID, long playerID, LoginWebService.ReqMercuryEventInfoCallback callback)
        {
            
        }
        public void ReqCNMyHeroServerInfos(string nPlayerID, LoginWebService.ReqCNMyHeroServerInfosCallback callback)
        {
            
        }
    }
}
