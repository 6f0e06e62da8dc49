/*
 * Supplies the development login for the shared login module: it fetches server groups and logs in
 * to the login server with the auth key held in Main.LoginAuthKey. Both requests show the network
 * indicator, and their responses go to the base class's _receivedServerList and _resLogin, which
 * carry on from there. The login takes one of two routes: a WebmanSession login when
 * WebmanAuthConfig.UseWebmanAccount is set, otherwise a DEV-type login with the auth key.
 */
using UnityEngine;
using System;
using hive;
using DeviceInfo = SharedWeb.DeviceInfo;
using SharedWeb;
using Network = PO.Network;
using PO.Logic;
using Shared;
using Newtonsoft.Json;
using PO.Webman;

namespace PO
{
    public class LoginModule_DevLS : LoginModule_Common
    {
        public LoginModule_DevLS(PO.UI.TitleUI title_ui) : base(title_ui) { }


        protected override void _getSeverList(System.Action callback)
        {
            PO.UI.Manager.Instance.ShowNetworkResponse(false);
            _server_list_timeout_flag = false;

            // The indicator shown above is hidden in the response handler before the data and the
            // caller's callback go to _receivedServerList.
            PO.Network.Interface.sender<PO.Network.ILoginSender>().ReqGetServerGroupInfos(Main.LoginAuthKey, delegate (SharedWeb.ResGetServerGroupInfos data)
            {
                PO.UI.Manager.Instance.HideNetworkResponse();

                _receivedServerList(data, callback);
            });

        }





        protected override void _loginToLoginServer(System.Action loginSuccessCallback)
        {
            var auth_key = Main.LoginAuthKey;
            // An empty key stops the login: the touch screen comes back and any auto-relogin
            // listener is told it failed. The indicator has not been shown yet, so nothing needs
            // hiding.
            if (string.IsNullOrEmpty(auth_key))
            {
                Logger.error("로그인 서버에 로그인 하려는 인증키가 비었다..(LoginModule_DevLS)");
                if (_title_ui != null)
                {
                    _title_ui.ShowTouchScreen(isShow: true);
                }
                if (this._autoReloginListner != null)
                {
                    this._autoReloginListner.WorkingFail();
                }
                return;
            }

            PO.UI.Manager.Instance.ShowNetworkResponse(false);
            this._login_server_timeout_flag = false;
            // The key is saved under "auth_key" before the route is chosen, so the Webman route
            // saves it too.
            PlayerPrefs.SetString("auth_key", auth_key);

            // ── 웹맨 계정 경로 ──────────────────────────────────────
            if (WebmanAuthConfig.UseWebmanAccount)
            {
                var wsession = WebmanSession.IsReady;
                // Unlike the empty-key case, the indicator is already up here and is hidden before
                // the touch screen returns.
                if (!wsession)
                {
                    Logger.error("Webman 세션이 없습니다. 타이틀에서 Webman 로그인을 완료해야 합니다.");
                    PO.UI.Manager.Instance.HideNetworkResponse();
                    if (_title_ui != null)
                        _title_ui.ShowTouchScreen(true);
                    if (this._autoReloginListner != null)
                        this._autoReloginListner.WorkingFail();
                    return;
                }
                // The Webman route sends the session's numeric user ID, token and device ID
                // instead of the auth key; both routes pass the same fields to _resLogin.
                Network.Interface.sender<Network.ILoginSender>().ReqLoginWebman(
                    WebmanSession.UserIdNumeric,
                    WebmanSession.Token,
                    WebmanSession.DeviceId,
                    _selectServerGroupID,
                    delegate (SharedWeb.ResLogin result)
                    {
                        this._resLogin(loginSuccessCallback, result.ErrorResult, result.FirstLogin, result.LoginKey, result.ResponseCode);
                    });
                return;
            }
            // ── DEV 계정 경로 ────────────────────────────────────────
            Network.Interface.sender<Network.ILoginSender>().ReqLogin(SharedWeb.LoginType.DEV, auth_key, _selectServerGroupID, delegate (SharedWeb.ResLogin result)
            {
                this._resLogin(loginSuccessCallback, result.ErrorResult, result.FirstLogin, result.LoginKey, result.ResponseCode);
            });
        }
    }
}
