/*
 * Logs in end to end with Hive credentials. setup stores the completion callback and starts a
 * fixed chain: disconnect both clients, connect to the login server, fetch server groups, log in
 * for a LoginKey, connect to the chosen group's contents server, then request account info and
 * fill Account before the completion callback runs. Each step continues only from the previous
 * response's callback. The static RegionServerID and ServerGroupID let outside code pick the
 * region and server group, with -1 meaning no choice, and most failures show a maintenance popup
 * whose button restarts the game.
 */
using UnityEngine;
using System;
using hive;
using DeviceInfo = SharedWeb.DeviceInfo;
using ProviderType = hive.AuthV4.ProviderType;
using SharedWeb;
using Network = PO.Network;
using PO.Logic;
using System.Collections.Generic;
using Shared;
using Newtonsoft.Json;
using ZENMERO;

namespace PO
{
    public class LoginModule_FastPass : LoginModule
    {
        /// <summary>
        /// -1 means no region override; otherwise _connectToLoginServer looks up this ID's login
        /// server, and a successful lookup also fills Account.CurrentRegionData once account info
        /// arrives.
        /// </summary>
        public static int RegionServerID = -1;
        /// <summary>
        /// -1 means no override; a set value is used only if the fetched server group list contains
        /// it, else the server's LastSGID is used.
        /// </summary>
        public static int ServerGroupID = -1;
        /// <summary>
        /// Server group chosen in _GetSeverList; it is sent with the login request and used to find
        /// the contents server URL.
        /// </summary>
        private short _lastConnectServerGroupID;
        private System.Action LoginCompletedCallback;
        private PO.Network.ReLoginListener _loginListner;


        public void setup(System.Action completed_callback, PO.Network.ReLoginListener listener)
        {
            LoginCompletedCallback = completed_callback;
            _loginListner = listener;
            _connectToLoginServer();
        }

        /// <summary>
        /// Disconnects the contents and login clients first so a repeated setup starts over on new
        /// connections.
        /// </summary>
        private void _reset()
        {
            Network.Interface.client<Network.IContents>().disconnect();
            Network.Interface.client<Network.ILogin>().disconnect();
        }

        public void refreshServerList()
        {
        }


        private void _connectToLoginServer()
        {
            _reset();


            // Example: with RegionServerID 3 and region data found, that IP is used, saved as
            // "lobby_region_id" and copied to Main.LoginServerIP; with no data, or with -1, the
            // current Main.LoginServerIP is reused.
            var _serverIP = string.Empty;
            if (RegionServerID != -1)
            {
                var _regionServer = PParam.Instance.GetData_LoginServerRegion(RegionServerID);
                if (_regionServer != null)
                {
                    _serverIP = _regionServer.IP;
                    PlayerPrefs.SetInt("lobby_region_id", RegionServerID);
                    Main.LoginServerIP = _serverIP;
                }
                else
                {
                    // 외부에서 서버 인덱스가 들어왔는데, 서버 정보가 없으면 기존의 서버 주소를 사용하도록만 조정해주고 나머지는 패스스루합니다.
                    _serverIP = Main.LoginServerIP;
                }
            }
            else
            {
                _serverIP = Main.LoginServerIP;
            }

            PO.Network.Interface.client<Network.ILogin>().connect(_serverIP);
            // Login can only follow the server list, because the list response sets
            // _lastConnectServerGroupID.
            _GetSeverList(delegate ()
            {
                _loginToLoginServer();
            });
        }


        public void ConnectToContentsServer()
        {
        }

        private void _loginToLoginServer()
        {
            // Without a token the chain stops here with only a log: no popup, no callback and no
            // indicator to hide.
            if (string.IsNullOrEmpty(HiveMain.PlayerInfo.playerToken))
            {
                Logger.error("하이브로부터 토큰을 받지 못했다. token is empty.");
                return;
            }
            PO.UI.Manager.Instance.ShowNetworkResponse();

            // Collects the string form of each linked ProviderType key, not any token.
            var addedAccountTokenList = new List<string>();
            var itr_4 = HiveMain.PlayerInfo.providerInfoData.GetEnumerator();
            while (itr_4.MoveNext())
            {
                addedAccountTokenList.Add(itr_4.Current.Key.ToString());
            }

            DeviceInfo device_info = new DeviceInfo();
            device_info.ClientVer = Application.version;
            device_info.Country = HiveUtil.getCountryCode();
            device_info.DeviceID = HiveMain.PlayerInfo.did;
            device_info.DeviceInfoStr = SystemInfo.deviceModel;
            // HiveID is the HIVE provider's user ID when that provider is linked, otherwise empty.
            device_info.HiveID = HiveMain.PlayerInfo.providerInfoData.ContainsKey(ProviderType.HIVE) ?
                                 HiveMain.PlayerInfo.providerInfoData[ProviderType.HIVE].providerUserId :
                                 string.Empty;
            device_info.LinkedAccountInfo = addedAccountTokenList;
            device_info.OS = SystemInfo.operatingSystem;
            device_info.GraphicsVersion = SystemInfo.graphicsDeviceVersion;

            Network.Interface.sender<Network.ILoginSender>().ReqLoginByHive(HiveMain.PlayerInfo.playerToken,
                                                                             Application.identifier,
                                                                             HiveMain.PlayerInfo.did,
                                                                             HiveMain.PlayerInfo.playerId,
                                                                             _lastConnectServerGroupID,
                                                                             device_info,
                                                                             delegate (SharedWeb.ResLoginByHIVE data)
            {
                PO.UI.Manager.Instance.HideNetworkResponse();

                switch (data.ErrorResult)
                {
                    case SharedWeb.Error_Login.SUCCESS:
                        {
                            // The LoginKey is stored before connecting because
                            // _loginToContentsServer reads it back from Account.
                            Account.Instance.LoginKey = data.LoginKey;


                            var KTZNow = System.DateTime.UtcNow;
                            // UTC +9
                            KTZNow.AddHours(9.0);

                            var f5event = data.FirstLogin;
                            /* LobSer에서 LoginKey가 판별되어 돌아오면, 이전처럼
                             * ContentsSer에 연결하여 LoginKey를 확인하게 만들어주는 부분입니다.
                             */
                            _connectToContentsServer();
                        }
                        break;
                    case SharedWeb.Error_Login.FAILED_TIMEOUT:
                        {
                            MaintenancePopup.ShowPopup(UI.MessageBoxErrorLogOK.Sector.Login,
                                                       data.ResponseCode,
                                                       PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_LOGIN_CANNOT_LOGIN_NETWORK_TIMEOUT,
                                                       delegate ()
                            {
                                Main.Restart();
                            }).bringOnTop();
                        }
                        break;
                    default:
                        {
                            // Codes of 300 or more come from ResponseCode, lower ones fall back to
                            // the login error enum. Example: ResponseCode 503 shows 503, while
                            // ResponseCode 200 shows (int)ErrorResult.
                            var errorCode = 0;
                            if (data.ResponseCode >= 300)
                            {
                                errorCode = data.ResponseCode;
                            }
                            else
                            {
                                errorCode = (int)data.ErrorResult;
                            }
                            MaintenancePopup.ShowPopup(UI.MessageBoxErrorLogOK.Sector.Login,
                                                       errorCode,
                                                       PParam3.PParamData_One._ID_TextTable.T_MB_FAILED_CHANGE_ACCOUNT_AND_RESTART,
                                                       delegate ()
                            {
                                Main.Restart();
                            }).bringOnTop();
                        }
                        break;
                }
            });
        }

        /*   로그인 서버에서 토큰이 확인되면 해야 할 일
         *   선택한 ContentsServer의 URL을 가져와서
         *   ContentsServer에 연결하게 만들어줍니다.
         */
        private void _connectToContentsServer()
        {
            // Finds the group picked in _GetSeverList and hands it to the character select UI
            // before connecting to its URL.
            var serverGroup = _listServerGroupData.Find(x => x.ID == _lastConnectServerGroupID);
            UI.WigCharacterSelectAlliance.SelectSererGroupData = serverGroup;
            _connectToContentsServer(serverGroup.URL);
        }

        private void _connectToContentsServer(string url)
        {
            Network.Interface.client<Network.IContents>().connect(url);
            _loginToContentsServer();
        }

        /*   컨텐츠 서버가 Login Key를 확인하면, 확인결과가 전달값으로 돌아오고
         *   현재 계정에 대한 계정 데이터를 전달해줍니다.
         */
        private void _loginToContentsServer()
        {
            PO.UI.Manager.Instance.ShowNetworkResponse();
            // The contents server receives the player ID text with the LoginKey from the login
            // server and returns the account list.
            Network.Interface.sender<Network.IContentsSender>().ReqAccountInfo(HiveMain.PlayerInfo.playerIDText, Account.Instance.LoginKey, delegate (SharedWeb.ResAccountInfo result)
            {
                PO.UI.Manager.Instance.HideNetworkResponse();

                {
                    // The timeout is cleared only when the contents client is the concrete
                    // Network.Contents type.
                    var obj = Network.Interface.client<Network.IContents>();
                    if (obj != null)
                    {
                        var contents = obj as Network.Contents;
                        if (contents != null)
                        {
                            contents.clearTimeoutCallback();
                        }
                    }
                }


                var error_code = result.ErrorResult;
                // A null list is only logged, and the code still reaches the error switch below;
                // an empty list is logged and returns with no popup and no callback, so the chain
                // ends there.
                if (result.AccountDataList == null)
                {
                    Logger.error("result.AccountDataList is null error_code: {0}", error_code);
                }
                else
                {
                    (Network.Interface.client<Network.IContents>() as Network.IClient).logging("계정 정보 요청 완료 - {0} ( result.AccountDataList.Length-{1}, PreOpenNornerel-{2} )", error_code.ToString(), result.AccountDataList.Count, result.IsPreOpenCustomize);
                    if (result.AccountDataList.Count > 0)
                    {
                        PO.UI.WigCharacterSelectAlliance.IslimitArkandAlliance = result.IsLimetedArkandAliiance;
                        PO.UI.WigCharacterSelectAlliance.IslimitBelzabueAlliance = result.IsLimetedBelzabueAliiance;
                        PO.UI.WigCharacterSelectAlliance.recommendAlliance = (AllianceType)result.RecommendedAlliance;
                        var account = Account.Instance;
                        // The account collections are rebuilt, not appended, so a repeated login
                        // replaces earlier data. Each account's heroes are converted and keyed by
                        // its AIDX, and Dictionary.Add throws if two accounts share an AIDX.
                        account.AccountDataList = new List<AccountData>();
                        account.AccountHeroDictionary = new Dictionary<long, List<HeroSimpleData2>>();
                        for (int i = 0; i < result.AccountDataList.Count; i++)
                        {
                            account.AccountDataList.Add(result.AccountDataList[i]);
                            var heroDataLIst = result.AccountDataList[i].HeroList;
                            var heroSimpleDataList = new List<HeroSimpleData2>();
                            for (int j = 0; j < heroDataLIst.Count; j++)
                            {
                                heroSimpleDataList.Add(Utility.converter(heroDataLIst[j]));
                            }
                            account.AccountHeroDictionary.Add(result.AccountDataList[i].AIDX, heroSimpleDataList);
                        }
                        // The first account in the response becomes the active one.
                        account.AccountIDX = account.AccountDataList[0].AIDX;

                        // Region data is attached only when the override ID resolves; otherwise
                        // CurrentRegionData keeps its earlier value.
                        if (RegionServerID != -1)
                        {
                            var _regionServer = PParam.Instance.GetData_LoginServerRegion(RegionServerID);
                            if (_regionServer != null)
                            {
                                account.CurrentRegionData = _regionServer;
                            }
                        }

                        Debug.LogWarningFormat("Account.Instance.AccountIDX = {0}", account.AccountIDX);
                        var KTZNow = System.DateTime.UtcNow;
                        var utc9 = KTZNow.AddHours(9.0);
                    }
                    else
                    {
                        Logger.error("result.AccountDataList.Length == 0. HiveMain.PlayerInfo.playerIDText = {0}", HiveMain.PlayerInfo.playerIDText);
                        return;
                    }
                }

                // The error code is checked only after the account data above has been stored.
                switch (error_code)
                {
                    case SharedWeb.Error_ContetntsServer.SUCCESS:
                        {
                            // Awaken data comes from the first account, matching the AccountIDX
                            // chosen above.
                            Account.Instance.AwakenData = new HollOfHerosData();
                            Account.Instance.CurrentAccountData = result.AccountDataList[0];
                            Account.Instance.AwakenData.AwakenLevel = Account.Instance.CurrentAccountData.AwakenLevel;
                            Account.Instance.AwakenData.AwakenExp = Account.Instance.CurrentAccountData.AwakenExp;
                            Logic.Account.CalculateAwakenExp(Account.Instance.CurrentAccountData.AwakenLevel);
                            // Only a value of exactly 1 turns pre-open customization on.
                            Account.Instance.IsPreOpenCustomize = (result.IsPreOpenCustomize == 1) ? true : false;
                            Singleton<ContentsVersionController>.Instance.Init();

                            /* 로그인 완료되서 메인 로비로 진입하는 이벤트입니다.
                             */
                            LoginCompletedCallback();
                        }
                        break;
                    case SharedWeb.Error_ContetntsServer.FAILED_DUPLICATION_LOGIN:
                        {
                            /* 로그인 하지 못했을 때 에러 조건입니다.
                             */
                            MaintenancePopup.ShowPopup(UI.MessageBoxErrorLogOK.Sector.Login,
                                                       error_code,
                                                       PParam3.PParamData_One._ID_TextTable.T_DUPLILOGIN_POPUP_DESC2,
                                                       delegate ()
                            {
                                Main.Restart();
                            }).bringOnTop();
                        }
                        break;
                    default:
                        {
                            /* 상동 로비로 진입하지 못한 경우입니다.
                             */
                            MaintenancePopup.ShowPopup(UI.MessageBoxErrorLogOK.Sector.Login,
                                                       error_code,
                                                       PParam3.PParamData_One._ID_TextTable.T_MB_FAILED_CHANGE_ACCOUNT_AND_RESTART,
                                                       delegate ()
                            {
                                Main.Restart();
                            }).bringOnTop();
                        }
                        break;
                }
            });
        }

        /*   로그인 서버 인덱스가 반영된 서버 목록 데이터를 받아오게
         *   만들어주는 기본적인 조건 제시 함수입니다.
         */
        private void _GetSeverList(System.Action callback)
        {
            PO.Network.Interface.sender<Network.ILoginSender>().ReqGetServerGroupInfosByHive(HiveMain.PlayerInfo.playerToken,
                                                                                             Application.identifier,
                                                                                             HiveMain.PlayerInfo.did,
                                                                                             HiveMain.PlayerInfo.playerId, delegate (SharedWeb.ResGetServerGroupInfos result)
            {
                PO.UI.Manager.Instance.HideNetworkResponse();

                // Example: ServerGroupID 5 is used only if a group with ID 5 is in the list;
                // otherwise, or with -1, the server's LastSGID is used.
                if (ServerGroupID != -1 && System.Linq.Enumerable.Any(result.ServerGroupList, x => x.ID == ServerGroupID))
                {
                    _lastConnectServerGroupID = (short)ServerGroupID;
                }
                else
                {
                    _lastConnectServerGroupID = result.LastSGID;
                }

                // The list is replaced, not merged, before the callback moves on to login.
                _listServerGroupData.Clear();
                _listServerGroupData.AddRange(result.ServerGroupList);
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Resets both overrides so the next connect uses Main.LoginServerIP and the server's last
        /// group.
        /// </summary>
        public static void clearServerID()
        {
            RegionServerID = -1;
            ServerGroupID = -1;
        }


        List<SharedWeb.ResGetServerGroupInfos_ServerGroupData> _listServerGroupData = new List<SharedWeb.ResGetServerGroupInfos_ServerGroupData>();
    }
} // end namespace
