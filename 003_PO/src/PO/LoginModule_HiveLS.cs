/*
 * Fills in the Hive-based variant of the shared login module: it asks for server groups with Hive
 * credentials and logs in to the login server with the player's Hive token and device details.
 * Responses go to the base class's _receivedServerList and _resLogin. The server list request can
 * be sent before Hive has player info, with empty credentials, while login needs a token and
 * reports a missing one to the title screen and to any auto-relogin listener.
 */
using UnityEngine;
using System;
using hive;
using DeviceInfo = SharedWeb.DeviceInfo;
using ProviderType = hive.AuthV4.ProviderType;
using SharedWeb;
using Network = PO.Network;
using System.Text;
using PO.Logic;
using System.Collections.Generic;

namespace PO
{
    public class LoginModule_HiveLS : LoginModule_Common
    {
        public LoginModule_HiveLS(PO.UI.TitleUI title_ui) : base(title_ui) { }


        protected override void _getSeverList(System.Action callback)
        {

            PO.UI.Manager.Instance.ShowNetworkResponse(false);
            _server_list_timeout_flag = false;


            // Without player info the request goes out with empty strings and player ID 0; both
            // branches handle the response the same way.
            if (HiveMain.PlayerInfo == null)
            {
                PO.Network.Interface.sender<Network.ILoginSender>().ReqGetServerGroupInfosByHive(
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    0L,
                    delegate (SharedWeb.ResGetServerGroupInfos data)
                    {
                        PO.UI.Manager.Instance.HideNetworkResponse();

                        _receivedServerList(data, callback);
                    });
            }
            else
            {
                // The server list request sends HiveMain.AppID, whereas the login request below
                // sends Application.identifier.
                PO.Network.Interface.sender<Network.ILoginSender>().ReqGetServerGroupInfosByHive(
                    HiveMain.PlayerInfo.playerToken,
                    HiveMain.AppID,
                    HiveMain.PlayerInfo.did,
                    HiveMain.PlayerInfo.playerId,
                    delegate (SharedWeb.ResGetServerGroupInfos data)
                    {
                        PO.UI.Manager.Instance.HideNetworkResponse();

                        _receivedServerList(data, callback);
                    });
            }
        }





        protected override void _loginToLoginServer(System.Action loginSuccessCallback)
        {
            // The touch screen, log and popup happen only when a title UI is present; the relogin
            // listener is told of the failure either way.
            if (string.IsNullOrEmpty(HiveMain.PlayerInfo.playerToken))
            {
                if (_title_ui != null)
                {
                    _title_ui.ShowTouchScreen(isShow: true);
                    Logger.error("하이브로부터 토큰을 받지 못했다. token is empty.");
                    PO.Logic.MaintenancePopup.ShowPopup(
                        PO.UI.MessageBoxErrorLogOK.Sector.Login,
                        0,
                        PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_LOGIN_EMPTY_PLAYER_TOKEN,
                        null);
                }
                if (this._autoReloginListner != null)
                {
                    this._autoReloginListner.WorkingFail();
                }
                return;
            }

            this._login_server_timeout_flag = false;
            PO.UI.Manager.Instance.ShowNetworkResponse(false);

            // Linked provider keys and device details go into DeviceInfo for the server; HiveID is
            // the HIVE provider's user ID when that provider is linked, otherwise empty.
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
            device_info.HiveID = HiveMain.PlayerInfo.providerInfoData.ContainsKey(ProviderType.HIVE) ?
                                 HiveMain.PlayerInfo.providerInfoData[ProviderType.HIVE].providerUserId :
                                 string.Empty;
            device_info.LinkedAccountInfo = addedAccountTokenList;
            device_info.OS = SystemInfo.operatingSystem;
            device_info.GraphicsVersion = SystemInfo.graphicsDeviceVersion;

            var deviceInfoSb = new StringBuilder();
            for (int i = 0; i < device_info.LinkedAccountInfo.Count; ++i)
            {
                deviceInfoSb.Append(device_info.LinkedAccountInfo[i]);
                if (i != device_info.LinkedAccountInfo.Count - 1)
                    deviceInfoSb.Append(", ");
            }
            // Login uses the server group selected through the base class.
            PO.Network.Interface.sender<Network.ILoginSender>().ReqLoginByHive(HiveMain.PlayerInfo.playerToken,
                                                                             Application.identifier,
                                                                             HiveMain.PlayerInfo.did,
                                                                             HiveMain.PlayerInfo.playerId,
                                                                             _selectServerGroupID,
                                                                             device_info,
                                                                             delegate (SharedWeb.ResLoginByHIVE result)
            {
                // The selected group is recorded in Logic.Events before the base class handles the
                // result, whether the login succeeded or not.
                Logic.Events.SelectServerGroupID = _selectServerGroupID;
                this._resLogin(loginSuccessCallback, result.ErrorResult, result.FirstLogin, result.LoginKey, result.ResponseCode);
            });
        }


    }
} // end namespace
