/*
 * Runs the title-screen sign-in sequence, from platform auth to a loaded account. It first
 * authenticates through the Webman gate or HiveMain. It then checks region maintenance, fetches
 * the server group list and picks a default group. On start it runs a second maintenance pass and
 * a congestion check, logs in to the login server, then connects to the chosen group's contents
 * server, fills Account.Instance from the account reply and calls LoginCompletedCallback. Derived
 * classes supply the server-list request and the login request, while _receivedServerList and
 * _resLogin handle the replies and carry on with the continuation they are given. The selected and
 * last-connected group ids, the cached group list and three timeout flags are shared by every
 * step, and a non-null relogin listener turns many failures from popups into WorkingFail calls.
 */
using UnityEngine;
using hive;
using Shared;
using SharedWeb;
using PO;
using PO.UI;
using PO.Network;
using PParam3;
using System.Collections.Generic;
using static PParam3.PParamData_One._ID_TextTable;
using HeroData = SharedWeb.HeroData;
using ZENMERO;

namespace PO
{
    /// <summary>
    /// Abstract base: derived classes implement _getSeverList and _loginToLoginServer, and
    /// everything else here is shared flow. An instance is built with the title UI and started
    /// through setup.
    /// </summary>
    public abstract class LoginModule_Common : LoginModule
    {
        /// <summary>
        /// Title screen the flow drives. Most calls on it are null-guarded, so without a title
        /// screen results are reported only through _autoReloginListner.
        /// </summary>
        protected UI.TitleUI _title_ui;

        /// <summary>
        /// Group chosen by the player or by _initServerList; 0 means none yet. _onStartGame and
        /// ConnectToContentsServer look up the cached entry with this id.
        /// </summary>
        protected short _selectServerGroupID;
        /// <summary>
        /// LastSGID from the latest accepted server list. When non-zero it wins over
        /// _selectServerGroupID in _initServerList's pick.
        /// </summary>
        protected short _lastConnectServerGroupID;
        /// <summary>
        /// Final step of the flow, run once the contents server accepts the account request; it is
        /// invoked without a null check.
        /// </summary>
        protected System.Action LoginCompletedCallback;
        /// <summary>
        /// When non-null, failures call WorkingFail on it. For black list, data change, invalid
        /// token and auth failures this replaces the popup; other failures show the popup and
        /// notify the listener.
        /// </summary>
        protected Network.ReLoginListener _autoReloginListner;

        /// <summary>
        /// The three timeout flags gate the reply handlers: while a flag is true, the matching
        /// handler returns early and the reply is ignored. _reset raises all three, and
        /// _loginToContentsServer lowers the contents flag before its request.
        /// </summary>
        protected bool _login_server_timeout_flag;
        protected bool _contents_server_timeout_flag;
        protected bool _server_list_timeout_flag;
        /// <summary>
        /// Set true once a non-empty list has been cached; _reset clears it.
        /// </summary>
        protected bool _received_server_list;
        /// <summary>
        /// Reset to 0 by ConnectToContentsServer.
        /// </summary>
        protected int _waitingReconnectCount  = 0;
        protected bool _is_first_login;
        /// <summary>
        /// Server groups from the last accepted list, replaced wholesale by _receivedServerList.
        /// Entries are reference objects, so edits such as the dev URL override in _onStartGame
        /// stay in the cache.
        /// </summary>
        protected List<ResGetServerGroupInfos_ServerGroupData> _listServerGroupData = new List<ResGetServerGroupInfos_ServerGroupData>();

        public LoginModule_Common(PO.UI.TitleUI title_ui)
        {
            _title_ui = title_ui;
        }

        /// <summary>
        /// Entry point: stores the completion callback and listener, hooks the title screen
        /// callbacks, then starts the login-server connection and auth. The TitleUI callbacks are
        /// static, so the module that called setup most recently receives all title events.
        /// </summary>
        public virtual void setup(System.Action completed_callback, Network.ReLoginListener listener)
        {
            LoginCompletedCallback = completed_callback;

            UI.TitleUI.OnClickServerChangedCallback = _onClickServerChanged;
            UI.TitleUI.ServerSelectedCallback = _onServerChanged;
            UI.TitleUI.OnClickStartGameCallback = _onStartGame;
            UI.TitleUI.OnChangeLoginInfoCallback = _onChangeLoginInfo;

            _autoReloginListner = listener;
            _connectToLoginServer();
        }

        /// <summary>
        /// Reruns the maintenance check, list fetch and default selection without reconnecting or
        /// re-authenticating.
        /// </summary>
        public virtual void refreshServerList()
        {
            _initServerList();
        }

        /// <summary>
        /// Empty here; derived classes may override it.
        /// </summary>
        public virtual void RunRelogin(Network.ReLoginListener listener)
        {
        }

        /// <summary>
        /// Prepares a new attempt: raising the timeout flags makes replies from the previous
        /// connection stop at the handlers' early returns. Both clients are then disconnected,
        /// contents first.
        /// </summary>
        protected void _reset()
        {
            _login_server_timeout_flag = true;
            _contents_server_timeout_flag = true;
            _server_list_timeout_flag = true;
            _received_server_list = false;

            Network.Interface.client<IContents>().disconnect();
            Network.Interface.client<ILogin>().disconnect();
        }

        /// <summary>
        /// _reset must run before connect so that replies from a previous session are already
        /// blocked; auth starts right after connect is issued.
        /// </summary>
        protected void _connectToLoginServer(bool with_start = false)
        {
            _reset();
            Network.Interface.client<ILogin>().connect(Main.LoginServerIP, 0, null);
            _startAuthProcess();
        }

        /// <summary>
        /// Runs platform auth through the Webman gate or HiveMain, depending on
        /// WebmanAuthConfig.UseWebmanAccount; both branches handle the result the same way. The
        /// force flag goes to the auth call and, on success only, on to _initServerList as
        /// with_start, so a forced re-auth from _onStartGame continues straight into the game start
        /// once the list loads.
        /// </summary>
        protected void _startAuthProcess(bool force_select_provider = false)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse(false, true);
            if (_title_ui != null)
            {
                // Shows the step text and hides the touch prompt while auth runs.
                _title_ui.ShowStepMessage(true, StringTable.GetString(320867));
                _title_ui.ShowTouchScreen(false);
            }

            if (PO.Webman.WebmanAuthConfig.UseWebmanAccount)
            {
                PO.Webman.WebmanAccountGate.BeginLoginFlow(_title_ui, (hive.ResultAPI.ErrorCode result_code, HivePlayerInfo player_info) =>
                {
                    Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                    // Every result, failure included, goes on to load the server list, so the
                    // title screen still shows a server; only success forwards the force flag.
                    switch (result_code)
                    {
                        case hive.ResultAPI.ErrorCode.SUCCESS:
                            _initServerList(force_select_provider);
                            break;
                        // A cancel restores the touch prompt but reports no error.
                        case hive.ResultAPI.ErrorCode.CANCELED:
                            if (_title_ui != null)
                            {
                                _title_ui.ShowTouchScreen(true);
                            }
                            _initServerList();
                            break;
                        // Any other code counts as an auth failure: the listener gets WorkingFail
                        // if present, otherwise the player sees a notice.
                        default:
                            if (_title_ui != null)
                            {
                                _title_ui.ShowTouchScreen(true);
                            }
                            _initServerList();
                            if (_autoReloginListner != null)
                            {
                                _autoReloginListner.WorkingFail();
                            }
                            else
                            {
                                MessageBoxErrorLogOK message_box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxErrorLogOK>(StringTable.GetString(T_MB_TITLE_NOTICE),
                                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_HIVE_AUTH_FAIL_IN_TITLE_TOUCH),
                                    eMessageBox.ErrorLogOK, "SndUI_Popup_01");
                                // Attaches the raw result code under the Hive sector so the popup
                                // can show it; the single button closes with no further action.
                                message_box.SetErrorLog(MessageBoxErrorLogOK.Sector.Hive, result_code);
                                message_box.setButtonInfo(MessageBox.ButtonType._1, () => { });
                            }
                            break;
                    }
                }, force_select_provider);
            }
            else
            {
                // Same result handling as the Webman branch above, driven by
                // HiveMain.startAuthProcess.
                HiveMain.startAuthProcess((ResultAPI.ErrorCode result_code, HivePlayerInfo player_info) =>
                {
                    Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                    switch (result_code)
                    {
                        case ResultAPI.ErrorCode.SUCCESS:
                            _initServerList(force_select_provider);
                            break;
                        case ResultAPI.ErrorCode.CANCELED:
                            if (_title_ui != null)
                            {
                                _title_ui.ShowTouchScreen(true);
                            }
                            _initServerList();
                            break;
                        default:
                            if (_title_ui != null)
                            {
                                _title_ui.ShowTouchScreen(true);
                            }
                            _initServerList();
                            if (_autoReloginListner != null)
                            {
                                _autoReloginListner.WorkingFail();
                            }
                            else
                            {
                                MessageBoxErrorLogOK message_box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxErrorLogOK>(StringTable.GetString(T_MB_TITLE_NOTICE),
                                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_HIVE_AUTH_FAIL_IN_TITLE_TOUCH),
                                    eMessageBox.ErrorLogOK, "SndUI_Popup_01");
                                message_box.SetErrorLog(MessageBoxErrorLogOK.Sector.Hive, result_code);
                                message_box.setButtonInfo(MessageBox.ButtonType._1, () => { });
                            }
                            break;
                    }
                }, force_select_provider);
            }
        }

        /// <summary>
        /// Checks region maintenance, fetches the list, picks a group and registers it with
        /// HiveUtil. With with_start it then starts the game; otherwise it shows the choice and
        /// checks inside maintenance on the next frame.
        /// </summary>
        protected void _initServerList(bool with_start = false)
        {
            _title_ui.ShowTouchScreen(false);
            _title_ui.ShowStepMessage(true, StringTable.GetString(320867));

            _CheckMaintenance_Region((LoginModule_Common.MainstatnceType result) =>
            {
                // Proceeding stops the flow here; _CheckMaintenance_Region has already shown the
                // region change screen and notified the listener.
                if (result == LoginModule_Common.MainstatnceType.None)
                {
                    // _receivedServerList runs its callback only after caching a non-empty list,
                    // and the index 0 fallback below relies on that.
                    _getSeverList(() =>
                    {
                        // Pick order: last connected group, then the current selection, then the
                        // first recommended group, then the group with the fewest current users.
                        // An id that is set but missing from the list falls through to the later
                        // rules.
                        ResGetServerGroupInfos_ServerGroupData data = null;
                        int findServerGroupID = 0;
                        if (_lastConnectServerGroupID != 0)
                        {
                            findServerGroupID = _lastConnectServerGroupID;
                        }
                        else if (_selectServerGroupID != 0)
                        {
                            findServerGroupID = _selectServerGroupID;
                        }

                        if (findServerGroupID != 0)
                        {
                            data = _listServerGroupData.Find((ResGetServerGroupInfos_ServerGroupData x) =>
                            {
                                if (x.ID == findServerGroupID)
                                    return true;
                                return false;
                            });
                        }

                        if (data == null)
                        {
                            data = _listServerGroupData.Find((ResGetServerGroupInfos_ServerGroupData x) =>
                            {
                                if (x.IsRecommand)
                                    return true;
                                return false;
                            });
                            if (data == null)
                            {
                                data = _listServerGroupData[0];
                                // Example: CurUser 500, 120 and 300 with none recommended picks
                                // 120. The strict comparison keeps the earlier entry on a tie.
                                foreach (var item in _listServerGroupData)
                                {
                                    if(data.CurUser > item.CurUser)
                                    {
                                        data = item;
                                    }
                                }
                            }
                        }

                        _selectServerGroupID = data.ID;
                        // With with_start the step message stays up, because the start flow
                        // follows at once.
                        if (_title_ui != null && !with_start)
                        {
                            _title_ui.ShowStepMessage(false, string.Empty);
                            _title_ui.ShowTouchScreen(true);
                            _title_ui.ShowSelectedServer(_selectServerGroupID, data);
                        }

                        // The Inside server id joins the region's HiveServerID and the group ID
                        // with a dash: "R" and group 12 give "R-12". _onServerChanged builds it
                        // the same way.
                        string serverID = string.Format("{0}-{1}", Account.Instance.CurrentRegionData.HiveServerID, data.ID);
                        HiveUtil.setServerID(HiveUtil.ServerType.Inside, serverID);

                        if (with_start)
                        {
                            _onStartGame();
                        }
                        else
                        {
                            // The inside check is deferred one frame. The callback here is empty,
                            // so its only effect is what _CheckMaintenance_Inside does itself
                            // (WorkingFail on maintenance).
                            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
                            {
                                _CheckMaintenance_Inside((LoginModule_Common.MainstatnceType result2) =>
                                {
                                });
                            });
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Derived classes fetch the server list; callers pass the continuation to run once the
        /// list is cached.
        /// </summary>
        protected abstract void _getSeverList(System.Action callback);

        /// <summary>
        /// Derived classes send the login request; callers pass the step to run after a successful
        /// login, here the contents server connection.
        /// </summary>
        protected abstract void _loginToLoginServer(System.Action loginSuccessCallback);

        /// <summary>
        /// Handles a server-list reply. The checks run in order: the timeout gate, a LastSGID of
        /// -99, response code 502 and an empty list, each failure ending in a popup and the
        /// listener. Only a non-empty list updates the cache and runs callback.
        /// </summary>
        protected void _receivedServerList(ResGetServerGroupInfos data, System.Action callback)
        {
            ((Network.IClient)Network.Interface.client<ILogin>()).logging("서버 리스트 요청 완료 - Count:{0}, LastSGID:{1}, BlockType:{2}", data.ServerGroupList.Count, data.LastSGID, data.BlockType);

            // A raised flag drops the reply entirely, including the cache update.
            if (_server_list_timeout_flag == true)
                return;

            // Hides any open maintenance popup before a new result may show one.
            if (_title_ui != null)
            {
                PO.Logic.MaintenancePopup.HidePopup();
            }

            // A LastSGID of -99 counts as failure before the list is looked at. It is the only
            // failure here that also raises the list flag, so further list replies are dropped.
            if (data.LastSGID == -99)
            {
                if (_title_ui != null)
                {
                    _title_ui.ShowStepMessage(false, string.Empty);
                    PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, data.ResponseCode, T_MB_TITLE_CANNOT_RECEIVE_SERVER_LIST_NETWORK_TIMEOUT, () =>
                    {
                        _title_ui.ShowServiceRegionChange();
                    });
                }
                if (_autoReloginListner != null)
                {
                    _autoReloginListner.WorkingFail();
                }
                _server_list_timeout_flag = true;
            }
            else if (data.ResponseCode == 502)
            {
                if (_title_ui != null)
                {
                    _title_ui.ShowStepMessage(false, string.Empty);
                    PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, data.ResponseCode, T_MOVELIMIT_RETRY_TIMEOUT, () =>
                    {
                        _title_ui.ShowServiceRegionChange();
                    });
                }
                if (_autoReloginListner != null)
                {
                    _autoReloginListner.WorkingFail();
                }
            }
            else
            {
                // Every failure popup in this method opens the region change screen when closed.
                if (data.ServerGroupList.Count == 0)
                {
                    if (_title_ui != null)
                    {
                        _title_ui.ShowStepMessage(false, string.Empty);
                        PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, data.ResponseCode, T_MB_TITLE_CANNOT_RECEIVE_SERVER_LIST, () =>
                        {
                            _title_ui.ShowServiceRegionChange();
                        });
                    }
                    if (_autoReloginListner != null)
                    {
                        _autoReloginListner.WorkingFail();
                    }
                }
                else
                {
                    // Stored even when 0, in which case _initServerList falls back to the current
                    // selection.
                    _lastConnectServerGroupID = data.LastSGID;

                    // Replaced rather than merged, so groups missing from the new reply drop out
                    // of selection.
                    _listServerGroupData.Clear();
                    _listServerGroupData.AddRange(data.ServerGroupList);
                    _received_server_list = true;

                    if (callback != null)
                        callback();
                }
            }
        }

        /// <summary>
        /// Handles the login-server reply. After the timeout gate it clears the client's timeout
        /// callback, then branches on the result. Success stores the login key and first-login flag
        /// and runs loginSuccessCallback; each failure shows its own popup, notifies the listener,
        /// or both.
        /// </summary>
        protected void _resLogin(System.Action loginSuccessCallback, Error_Login error_result, bool is_first_login, int login_key, int response_code)
        {
            // The busy indicator is hidden before the timeout gate, so it clears even for a
            // dropped reply.
            Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

            Error_Login result = error_result;
            ((Network.IClient)Network.Interface.client<ILogin>()).logging("로그인 요청 완료 - {0}", result.ToString());

            if (_login_server_timeout_flag == true)
                return;

            if (_title_ui != null)
            {
                PO.Logic.MaintenancePopup.HidePopup();
            }

            // Done only after the gate, so a dropped reply leaves the client's timeout state as it
            // was.
            ILogin iclient = Network.Interface.client<ILogin>();
            if (iclient != null)
            {
                Login client = (Login)iclient;
                if (client != null)
                {
                    client.clearTimeoutCallback();
                }
            }

            switch (result)
            {
                case Error_Login.SUCCESS:
                    {
                        // The contents account request sends this key; the contents reply later
                        // replaces it with its own key.
                        Account.Instance.LoginKey = login_key;
                        _is_first_login = is_first_login;

                        PlayerPrefs.SetString("last_account_pwd", Main.LoginAuthPwd);

                        if (loginSuccessCallback != null)
                            loginSuccessCallback();
                    }
                    break;
                // Black-list and data-change failures go either to the listener or to a popup, not
                // both.
                case Error_Login.FAILED_IN_BLACK_LIST:
                    if (_autoReloginListner != null)
                    {
                        _autoReloginListner.WorkingFail();
                    }
                    else
                    {
                        if (_title_ui != null)
                        {
                            PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, result, T_MESSAGE_BOX_BLOCKED_USER, () =>
                            {
                                _title_ui.ShowTouchScreen(true);
                            });
                        }
                    }
                    break;
                case Error_Login.FAILED_CHANGING_DATA:
                    if (_autoReloginListner != null)
                    {
                        _autoReloginListner.WorkingFail();
                    }
                    else
                    {
                        if (_title_ui != null)
                        {
                            PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, result, T_MESSAGE_BOX_BLOCKED_CHANGE_DATA, () =>
                            {
                                _title_ui.ShowTouchScreen(true);
                            });
                        }
                    }
                    break;
                // Maintenance and timeout popups lead to the region change screen; the other
                // popups here just restore the touch prompt.
                case Error_Login.FAILED_DURING_MAINTENANCE:
                    if (_title_ui != null)
                    {
                        _title_ui.ShowTouchScreen(true);
                        PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, result, T_MB_TITLE_MAINTANANCE_LOGIN_SERVER, () =>
                        {
                            _title_ui.ShowServiceRegionChange();
                        });
                    }
                    if (_autoReloginListner != null)
                    {
                        _autoReloginListner.WorkingFail();
                    }
                    break;
                // Timeout raises the login flag so later login replies are dropped, but only when
                // a title screen exists.
                case Error_Login.FAILED_TIMEOUT:
                    if (_title_ui != null)
                    {
                        _title_ui.ShowTouchScreen(true);
                        PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, response_code, T_MB_TITLE_LOGIN_CANNOT_LOGIN_NETWORK_TIMEOUT, () =>
                        {
                            _title_ui.ShowServiceRegionChange();
                        });
                        _login_server_timeout_flag = true;
                    }
                    if (_autoReloginListner != null)
                    {
                        _autoReloginListner.WorkingFail();
                    }
                    break;
                case Error_Login.FAILED_DISCARD_VERSION:
                    if (_title_ui != null)
                    {
                        PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, result, T_MB_TITLE_LOGIN_DISCARD_VERSION, () =>
                        {
                            _title_ui.ShowTouchScreen(true);
                        });
                    }
                    if (_autoReloginListner != null)
                    {
                        _autoReloginListner.WorkingFail();
                    }
                    break;
                case Error_Login.FAILED_ACCOUNT_CREATE_LIMITED:
                    if (_title_ui != null)
                    {
                        PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, result, T_WINDOW_DESC_LIMITSERVER_01, () =>
                        {
                            _title_ui.ShowTouchScreen(true);
                        });
                    }
                    if (_autoReloginListner != null)
                    {
                        _autoReloginListner.WorkingFail();
                    }
                    break;
                // With Webman accounts a fixed message replaces the table text. The touch prompt
                // is restored right away rather than when the box closes.
                case Error_Login.FAILED_INVALID_TOKEN:
                    if (_autoReloginListner != null)
                    {
                        _autoReloginListner.WorkingFail();
                    }
                    else
                    {
                        if (_title_ui != null)
                        {
                            string message_invalid_token = PO.Webman.WebmanAuthConfig.UseWebmanAccount
                                ? "登录校验失败（账号登录已过期或服务端密钥/URL配置错误）。请重新登录。"
                                : StringTable.GetString(T_MB_TITLE_LOGIN_CANNOT_LOGIN);
                            SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(T_COMMON_NOTICE), message_invalid_token,
                                eMessageBox.OK, "SndUI_Popup_01");
                            _title_ui.ShowTouchScreen(true);
                        }
                    }
                    break;
                default:
                    {
                        // The server response code is shown when it is 300 or more, otherwise the
                        // enum value: response_code 503 shows 503, while response_code 200 shows
                        // (int)result.
                        int show_error_code = 0;
                        if (response_code >= 300)
                            show_error_code = response_code;
                        else
                            show_error_code = (int)result;

                        if (_title_ui != null)
                        {
                            PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, show_error_code, T_MB_TITLE_LOGIN_CANNOT_LOGIN, () =>
                            {
                                _title_ui.ShowTouchScreen(true);
                            });
                        }
                        if (_autoReloginListner != null)
                        {
                            _autoReloginListner.WorkingFail();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Points the contents client at the group URL and sends the account request immediately.
        /// </summary>
        protected void _connectToContentsServer(string url)
        {
            Network.Interface.client<IContents>().connect(url, 0, null);
            _loginToContentsServer();
        }

        /// <summary>
        /// Requests the account list for the platform player id and login key, fills
        /// Account.Instance and calls LoginCompletedCallback on success. Account records are copied
        /// in before the contents timeout gate is checked. The gate therefore stops only the result
        /// handling and completion.
        /// </summary>
        protected void _loginToContentsServer()
        {
			Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse(false, true);
			// Lowered here so the reply handler runs unless a timeout result raises it again
			// first.
			_contents_server_timeout_flag = false;
            Network.Interface.sender<IContentsSender>().ReqAccountInfo(HiveMain.PlayerInfo.playerIDText, Account.Instance.LoginKey,
                (ResAccountInfo result) =>
                {
                    Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                    Error_ContetntsServer error_result = result.ErrorResult;

                    // Last chosen account id from PlayerPrefs, "0" when unset; long.Parse throws
                    // on a stored value that is not a number.
                    long lastest_select_aidx = long.Parse(PlayerPrefs.GetString("lastest_select_account_idx", "0"));
                    // Index into AccountDataList; it stays 0 when the saved id matches no entry.
                    int lastest_select_account_idx = 0;

                    // Only an inactive account ends handling here, and only with a title screen;
                    // other errors fall through to the switch below.
                    if (error_result != Error_ContetntsServer.SUCCESS)
                    {
                        ((Network.IClient)Network.Interface.client<IContents>()).logging("계정 정보 요청 - {0}", error_result);

                        if (_title_ui != null)
                        {
                            if (error_result == Error_ContetntsServer.FAILED_INACTIVE_ACCOUNT)
                            {
                                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(885123), eMessageBox.OK, "SndUI_Popup_01");
                                return;
                            }
                        }
                    }

                    // account 정보가 없습니다.
                    if (result.AccountDataList == null)
                    {
                        // A null list is only logged, and handling continues to the result switch.
                        Logger.error("result.AccountDataList is null error_code: {0}", error_result);
                    }
                    else
                    {
                        ((Network.IClient)Network.Interface.client<IContents>()).logging("계정 정보 요청 - {0} ( result.AccountDataList.Length-{1}, PreOpenNornerel-{2} )", error_result.ToString(),
                            result.AccountDataList.Count, result.IsPreOpenCustomize);

                        // Example: AIDX values 101, 205 and 330 with a saved id of 205 give index
                        // 1, so AccountIDX becomes 205. A saved id of 999 leaves index 0 and picks
                        // 101.
                        if (result.AccountDataList.Count != 0)
                        {
                            WigCharacterSelectAlliance.IslimitArkandAlliance = result.IsLimetedArkandAliiance;
                            WigCharacterSelectAlliance.IslimitBelzabueAlliance = result.IsLimetedBelzabueAliiance;
                            WigCharacterSelectAlliance.recommendAlliance = (AllianceType)result.RecommendedAlliance;

                            Account.Instance.RepresentationAccountIDX = result.RepresentationAccountIDX;
                            Account.Instance.RepresentationServerGroupID = result.RepresentationServerGroupID;
                            // Both collections are replaced rather than appended, so accounts from
                            // an earlier login do not remain.
                            Account.Instance.AccountDataList = new List<AccountData>();
                            Account.Instance.AccountHeroDictionary = new Dictionary<long, List<HeroSimpleData2>>();

                            for (int i = 0; i < result.AccountDataList.Count; i++)
                            {
                                if (result.AccountDataList[i].AIDX == lastest_select_aidx)
                                    lastest_select_account_idx = i;

                                Account.Instance.AccountDataList.Add(result.AccountDataList[i]);
                                List<HeroData> TempHeroList = result.AccountDataList[i].HeroList;
                                List<HeroSimpleData2> TempHeroList2 = new List<HeroSimpleData2>();
                                for (int j = 0; j < TempHeroList.Count; j++)
                                {
                                    TempHeroList2.Add(Utility.converter(TempHeroList[j]));
                                }
                                // Dictionary.Add throws on a repeated key, so each AIDX must
                                // appear once in the reply.
                                Account.Instance.AccountHeroDictionary.Add(result.AccountDataList[i].AIDX, TempHeroList2);
                            }
                            Account.Instance.AccountIDX = Account.Instance.AccountDataList[lastest_select_account_idx].AIDX;
                                                     
                        }
                        else
                        {
                            // An empty list ends handling as a failure even when ErrorResult is
                            // SUCCESS.
                            Logger.error("result.AccountDataList.Length == 0. HiveMain.PlayerInfo.playerIDText = {0}", HiveMain.PlayerInfo.playerIDText);
                            if (_title_ui != null)
                            {
                                _title_ui.ShowTouchScreen(true);
                                PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, result.ErrorResult, T_MB_TITLE_CONTENTS_CANNOT_RECIEVE_ACCOUNT_INFO);
                            }
                            if (_autoReloginListner != null)
                            {
                                _autoReloginListner.WorkingFail();
                            }
                            return;
                        }
                    }

                    if (_contents_server_timeout_flag == true)
                        return;

                    if (_title_ui != null)
                    {
                        PO.Logic.MaintenancePopup.HidePopup();
                    }
                     IContents iclient = Network.Interface.client<IContents>();
                    if (iclient != null)
                    {
                        Contents client = (Contents)iclient;
                        if (client != null)
                        {
                            client.clearTimeoutCallback();
                        }
                    }

                    switch (error_result)
                    {
                        case Error_ContetntsServer.SUCCESS:
                            {
                                // A fresh awaken record takes the selected account's level and
                                // experience before CalculateAwakenExp runs on that level.
                                Account.Instance.AwakenData = new HollOfHerosData();

                                if (result.AccountDataList.Count != 0)
                                {
                                    Account.Instance.CurrentAccountData = result.AccountDataList[lastest_select_account_idx];
                                    Account.Instance.AwakenData.AwakenLevel = Account.Instance.CurrentAccountData.AwakenLevel;
                                    Account.Instance.AwakenData.AwakenExp = Account.Instance.CurrentAccountData.AwakenExp;

                                    PO.Logic.Account.CalculateAwakenExp(Account.Instance.CurrentAccountData.AwakenLevel);
                                }
                                
                                // Replaces the login-server key with the one returned here;
                                // IsPreOpenCustomize treats any non-zero value as true.
                                Account.Instance.LoginKey = result.LoginKey;
                                Account.Instance.IsPreOpenCustomize = result.IsPreOpenCustomize != 0;

                                // Runs just before LoginCompletedCallback, the last step of the
                                // whole sign-in flow.
                                ContentsVersionController.Instance.Init();
                                LoginCompletedCallback();
                            }
                            break;
                        case Error_ContetntsServer.FAILED_ETC:
                            if (_title_ui != null)
                            {
                                _title_ui.ShowTouchScreen(true);
                                PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, result.ErrorResult, T_MB_TITLE_CONTENTS_CANNOT_RECIEVE_ACCOUNT_INFO);
                            }
                            if (_autoReloginListner != null)
                            {
                                _autoReloginListner.WorkingFail();
                            }
                            break;
                        case Error_ContetntsServer.FAILED_LOGINKEY:
                            if (_title_ui != null)
                            {
                                _title_ui.ShowTouchScreen(true);
                                PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, result.ErrorResult, T_MB_INVALID_LOGIN_KEY);
                            }
                            if (_autoReloginListner != null)
                            {
                                _autoReloginListner.WorkingFail();
                            }
                            break;
                        case Error_ContetntsServer.FAILED_DURING_MAINTENANCE:
                            if (_title_ui != null)
                            {
                                _title_ui.ShowTouchScreen(true);
                                PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, result.ErrorResult, T_MB_TITLE_MAINTANANCE_CONTENTS_SERVER);
                            }
                            if (_autoReloginListner != null)
                            {
                                _autoReloginListner.WorkingFail();
                            }
                            break;
                        case Error_ContetntsServer.FAILED_IN_BLACK_LIST:
                            if (_title_ui != null)
                            {
                                _title_ui.ShowTouchScreen(true);
                                PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, error_result, T_MESSAGE_BOX_BLOCKED_USER);
                            }
                            if (_autoReloginListner != null)
                            {
                                _autoReloginListner.WorkingFail();
                            }
                            break;
                        case Error_ContetntsServer.FAILED_DUPLICATION_LOGIN:
                            if (_title_ui != null)
                            {
                                _title_ui.ShowTouchScreen(true);
                                PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, result.ErrorResult, T_DUPLILOGIN_POPUP_DESC2);
                            }
                            if (_autoReloginListner != null)
                            {
                                _autoReloginListner.WorkingFail();
                            }
                            break;
                        // Like the login timeout, this raises the contents flag only when a title
                        // screen exists, dropping later account replies.
                        case Error_ContetntsServer.FAILED_TIMEOUT:
                            {
                                if (_title_ui != null)
                                {
                                    _title_ui.ShowTouchScreen(true);
                                    PO.Logic.MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Login, result.ErrorResult, T_MB_TITLE_CONTENTS_CANNOT_RECEIVE_ACCOUNT_INFO_NETWORK_TIMEOUT);
                                    _contents_server_timeout_flag = true;
                                }
                                if (_autoReloginListner != null)
                                {
                                    _autoReloginListner.WorkingFail();
                                }
                            }
                            break;
                        // A discarded-version result has no handling here, and result values not
                        // listed in this switch are ignored too.
                        case Error_ContetntsServer.FAILED_DISCARD_VERSION:
                            break;
                    }
                });
        }

        /// <summary>
        /// Reduces HiveUtil.checkMaintenance to a single flag; require_latest and the maintenance
        /// list are dropped.
        /// </summary>
        protected void _checkMaintenance(HiveUtil.ServerType type, System.Action<bool> callback)
        {
            HiveUtil.checkMaintenance(type,
            (bool is_maintenance, bool require_latest, List<hive.AuthV4.AuthV4MaintenanceInfo> maintenance_list) =>
            {
                callback(is_maintenance);
            });
        }

        /// <summary>
        /// Changing login info restarts the whole sequence: reset, reconnect, re-auth and reload
        /// the list.
        /// </summary>
        protected void _onChangeLoginInfo()
        {
            _connectToLoginServer();
        }

        /// <summary>
        /// Refetches the list for the server picker, then passes the current selection and the
        /// cache as they stand when the fetch continuation runs.
        /// </summary>
        protected void _onClickServerChanged(System.Action<short, List<ResGetServerGroupInfos_ServerGroupData>> callback)
        {
            _getSeverList(()=> 
            {
                if (callback != null)
                {
                    callback(_selectServerGroupID, _listServerGroupData);
                }
            }
            );
        }

        /// <summary>
        /// Applies a picker choice: stores the id, registers the matching Inside server id with
        /// HiveUtil and updates the title screen. The id has to be in the cache, because data.ID is
        /// read directly.
        /// </summary>
        protected void _onServerChanged(short selecedServerGroupID)
        {
            _selectServerGroupID = selecedServerGroupID;

            ResGetServerGroupInfos_ServerGroupData data = _listServerGroupData.Find((ResGetServerGroupInfos_ServerGroupData x) => 
            {
                if (x.ID == _selectServerGroupID)
                {
                    return true;
                }
                return false;
            });
            string serverID = string.Format("{0}-{1}", Account.Instance.CurrentRegionData.HiveServerID, data.ID);
            HiveUtil.setServerID(HiveUtil.ServerType.Inside, serverID);

            if (_title_ui != null)
            {
                _title_ui.ShowSelectedServer(_selectServerGroupID, data);
            }
        }

        /// <summary>
        /// Result of the region or inside maintenance check: None lets the flow continue,
        /// Proceeding stops it.
        /// </summary>
        private enum MainstatnceType
        {
            None,
            Proceeding
        }

        /// <summary>
        /// On region maintenance, shows the region change screen and notifies the listener before
        /// reporting Proceeding. The busy indicator covers the check.
        /// </summary>
        private void _CheckMaintenance_Region(System.Action<MainstatnceType> callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse(false, true);
            _checkMaintenance(HiveUtil.ServerType.Region, (bool is_maintenance_Region) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                if (is_maintenance_Region)
                {
                    if (_title_ui != null)
                    {
                        _title_ui.ShowServiceRegionChange();
                    }
                    if (_autoReloginListner != null)
                    {
                        _autoReloginListner.WorkingFail();
                    }

                    if (callback != null)
                        callback(MainstatnceType.Proceeding);                   
                }
                else
                {
                    if (callback != null)
                        callback(MainstatnceType.None);
                }
            });
        }

        /// <summary>
        /// Same as the region check but for the group's Inside server, and it leaves the title
        /// screen alone.
        /// </summary>
        private void _CheckMaintenance_Inside(System.Action<MainstatnceType> callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse(false, true);
            _checkMaintenance(HiveUtil.ServerType.Inside, (bool is_maintenance_Content) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                if (is_maintenance_Content)
                {
                    if (_autoReloginListner != null)
                    {
                        _autoReloginListner.WorkingFail();
                    }

                    if (callback != null)
                        callback(MainstatnceType.Proceeding);
                }
                else
                {
                    if (callback != null)
                        callback(MainstatnceType.None);
                }
            });
        }


        /// <summary>
        /// Starts the game for the selected group. Without platform player info it restarts auth
        /// with the force flag, which returns here through _initServerList once the list loads.
        /// Otherwise it runs a region check, then an inside check on the next frame, a congestion
        /// check and an optional dev IP override, and finally the login and contents steps.
        /// </summary>
        protected void _onStartGame()
        {
            if (HiveMain.PlayerInfo == null)
            {
                _startAuthProcess(true);
                return;
            }

            // Looked up before the checks and captured by the closures below. It is dereferenced
            // later without a null check, so _selectServerGroupID has to match a cached group.
            ResGetServerGroupInfos_ServerGroupData data = _listServerGroupData.Find((ResGetServerGroupInfos_ServerGroupData x) =>
            {
                return x.ID == _selectServerGroupID;            
            });

            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse(false,true);
			_checkMaintenance(HiveUtil.ServerType.Region, (bool is_maintenance_Region) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                if (is_maintenance_Region)
                {
                    if (_title_ui != null)
                    { 
                        _title_ui.ShowServiceRegionChange();
                    }
                    if (_autoReloginListner != null)
                    {
                        _autoReloginListner.WorkingFail();
                    }
                    return;
                }

                Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse(false, true);
				// The inside check runs one frame after the region result, with the busy indicator
				// shown again in between.
				HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
                {
                    _checkMaintenance(HiveUtil.ServerType.Inside, (bool is_maintenance_Content) =>
                    {
                        Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                        if (is_maintenance_Content)
                        {
                            if (_autoReloginListner != null)
                            {
                                _autoReloginListner.WorkingFail();
                            }
                            return;
                        }

                        // Congestion is CurUser over MaxUser in float: 900 of 1000 gives 0.9,
                        // compared with Config.ServerCongestionStateMaxRate. With MaxUser 0 the
                        // ratio is infinity for positive CurUser, which exceeds any finite rate,
                        // or NaN for 0/0, which never does.
                        if (((float)data.CurUser / (float)data.MaxUser) > Config.ServerCongestionStateMaxRate)
                        {
                            // With a listener the start fails without a popup; without one the
                            // saturation notice is shown. In both cases login does not proceed.
                            if (_autoReloginListner != null)
                            {
                                _autoReloginListner.WorkingFail();
                                return;
                            }

                            string title = StringTable.GetString(T_COMMON_NOTICE);
                            string message = StringTable.GetString(T_SERVER_SATURATION_MESSAGE);

                            SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01");
                            return;
                        }

                        string devIP = string.Empty;
                        
                        if (_title_ui != null)
                        {
                            _title_ui.ShowTouchScreen(false);
                            _title_ui.ShowStepMessage(true, StringTable.GetString(320868));
                            
                            // A dev IP rewrites the URL on the cached group entry itself, so later
                            // lookups such as ConnectToContentsServer use it too. The IP and the
                            // toggle are saved to PlayerPrefs in both branches.
                            if(_title_ui.GetDevIP(out devIP))
                            {
                                data.URL = string.Format("http://{0}:30200/", devIP);

                                PlayerPrefs.SetString("dev_ip", devIP);
                                PlayerPrefs.SetInt("dev_ip_toggle", 1);
                            }
                            else
                            {
                                PlayerPrefs.SetString("dev_ip", devIP);
                                PlayerPrefs.SetInt("dev_ip_toggle", 0);
                            }
                        }

                        // The group is handed to the character select screen only when no relogin
                        // listener is set.
                        if (_autoReloginListner == null)
                        {
                            WigCharacterSelectAlliance.SelectSererGroupData = data;
                        }

                        // The contents connection is the success continuation of the login-server
                        // step.
                        _loginToLoginServer(() =>
                        {
                            _connectToContentsServer(data.URL);
                        });
                    });
                });
            });
        }

        /// <summary>
        /// Reconnects to the contents server of the already selected group, skipping the login
        /// server and the region check. Inside maintenance is checked on the next frame, then the
        /// cached URL is used and the account request is sent again.
        /// </summary>
        public void ConnectToContentsServer()
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse(false, true);
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                _checkMaintenance(HiveUtil.ServerType.Inside, (bool is_maintenance_Content) =>
                {
                    Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                    if (is_maintenance_Content)
                    {
                        if (_autoReloginListner != null)
                        {
                            _autoReloginListner.WorkingFail();
                        }
                        return;
                    }

                    if (_listServerGroupData != null)
                    {
                        _waitingReconnectCount = 0;
                        // The selected id has to be in the cache, because data.URL is read without
                        // a null check.
                        ResGetServerGroupInfos_ServerGroupData data = _listServerGroupData.Find((ResGetServerGroupInfos_ServerGroupData x) => { return x.ID == _selectServerGroupID; });

                        Network.Interface.client<IContents>().connect(data.URL, 0, null);
                        _loginToContentsServer();
                    }
                });
            });

            return;
        }
    }
}
