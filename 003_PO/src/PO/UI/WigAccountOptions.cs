/*
 * Runs the account section of the options screen. It shows the version labels and the player's CS
 * code and DID, asks for confirmation before logout, opens the terms window, and opens the ICP
 * page in a web view. Awake hides most of the section's objects and wires the three buttons that
 * stay visible. Refresh reads HiveMain.PlayerInfo into the labels. _toggleConnectionProvider links
 * or unlinks a login provider through HiveMain. It then refreshes the auth buttons and the profile
 * image. The ICP web view is guarded by _isLoadedICP, which ShowICPWebView clears and
 * CloseICPWebViewCallback restores.
 */
using hive;
using PO;
using PParam3;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace PO.UI
{
    public class WigAccountOptions : Widget
    {
        [SerializeField]
        private UILabel _playerID;
        [SerializeField]
        private UILabel _playerName;
        [SerializeField]
        private UILabel _did;
        [SerializeField]
        private UITexture _playerImage;
        [SerializeField]
        private UIGrid _buttonGrid;
        [SerializeField]
        private UnityEngine.GameObject _hive;
        [SerializeField]
        private UnityEngine.GameObject _google;
        [SerializeField]
        private UnityEngine.GameObject _apple;
        [SerializeField]
        private UnityEngine.GameObject _facebook;
        [SerializeField]
        private UnityEngine.GameObject _vk;
        [SerializeField]
        private UnityEngine.GameObject _signWithApple;
        [SerializeField]
        private UnityEngine.GameObject _line;
        [SerializeField]
        private UILabel _hiveButtonLabel;
        [SerializeField]
        private UILabel _googleButtonLabel;
        [SerializeField]
        private UILabel _appleButtonLabel;
        [SerializeField]
        private UILabel _facebookButtonLabel;
        [SerializeField]
        private UILabel _vkButtonLabel;
        [SerializeField]
        private UILabel _signWithAppleButtonLabel;
        [SerializeField]
        private UILabel _lineButtonLabel;
        [SerializeField]
        private UnityEngine.GameObject connectionWarning;
        [SerializeField]
        private UILabel _version;
        [SerializeField]
        private UILabel _internalVersion;

        [SerializeField]
        private UnityEngine.GameObject _button_terms;

        [SerializeField]
        private UnityEngine.GameObject _button_credit;

        [SerializeField]
        private UnityEngine.GameObject _button_logout;

        [SerializeField]
        private UnityEngine.GameObject _button_inquire;

        [SerializeField]
        private UnityEngine.GameObject _font_License;

        [SerializeField]
        private UnityEngine.GameObject _button_community;

        [SerializeField]
        private UnityEngine.GameObject _button_account_delete;

        [SerializeField]
        private UnityEngine.GameObject _button_privacyFeature;

        [SerializeField]
        private UnityEngine.GameObject _terms_window_obj;

        [SerializeField]
        private UnityEngine.GameObject _button_accept;

        [SerializeField]
        private UnityEngine.GameObject _icp_window_obj;

        [SerializeField]
        private UnityEngine.GameObject _button_ICP;

        private const string ICP_URL = "http://beian.miit.gov.cn/";

        /// <summary>
        /// True while no ICP web view is pending or open. It goes false when one is requested and
        /// back to true only in CloseICPWebViewCallback, so further ICP taps in between are
        /// ignored.
        /// </summary>
        bool _isLoadedICP = true;

        private const int TOTAL_BUTTON_AREA_SIZE = 799;
        private const int MARGIN = 10;

        public WigAccountOptions() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Start with only logout, privacy and ICP visible; every other button and the provider
            // grid are switched off here.
            this.connectionWarning.SetActive(false);

            this._buttonGrid.gameObject.SetActive(false);
            this._button_terms.SetActive(false);
            this._button_credit.SetActive(false);
            this._button_inquire.SetActive(false);
            this._button_community.SetActive(false);
            this._button_account_delete.SetActive(false);
            this._font_License.SetActive(false);

            this._button_logout.SetActive(true);
            this._button_privacyFeature.SetActive(true);
            this._button_ICP.SetActive(true);

            ButtonHandler.Click(this._button_logout, delegate (ButtonHandler handler)
            {
                // Only the confirm button acts, calling HiveMain.logout. The cancel delegate is
                // empty, so nothing happens beyond the message box's own handling.
                MessageBox obj = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_LOGOUT), StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_LOGOUT_POPUP_DESC), eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);               
                obj.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), delegate ()
                {
                    HiveMain.logout();
                });
                obj.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL), delegate ()
                {	
                });
            });

            ButtonHandler.Click(this._button_privacyFeature, delegate (ButtonHandler handle)
            {
                // The terms window is shown before HiveMain.showTerm is called, and the accept
                // button is then wired to hide it again.
                _terms_window_obj.SetActive(true);

                HiveMain.showTerm(HiveMain.QYTermsType.USER_ACCEPT_TERMS);
                SetButtonAccept();
            });

            ButtonHandler.Click(this._button_ICP, delegate (ButtonHandler handle)
            {
                if (_isLoadedICP)
                {
                    ShowICPWebView();
                }
            });
        }

        public void Refresh()
        {
            // The version labels are rewritten on every call, so Version.Simple "1.2.3" becomes
            // "Ver 1.2.3".
            this._version.text = string.Format("Ver {0}", Version.Simple);
            _internalVersion.text = string.Format("({0})", Version.Internal);

            // Without PlayerInfo, the ID and DID labels keep whatever text they already had.
            if (HiveMain.PlayerInfo != null)
            {
                this._playerID.text = string.Format("CS Code : {0}", HiveMain.PlayerInfo.playerIDText);
                this._did.text = string.Format("DID : {0}", HiveMain.PlayerInfo.did);
            }

            this._refreshAuthButtons();
        }

        private void _refreshProfileImage()
        {
            // The texture is replaced only when both the player info and its image exist;
            // otherwise the previous image stays. Connect and disconnect pass this method as their
            // extra callback.
            if (HiveMain.PlayerInfo != null && HiveMain.PlayerInfo.ProfileImage != null)
            {
                this._playerImage.mainTexture = HiveMain.PlayerInfo.ProfileImage;
            }
        }

        private void _toggleConnectionProvider(hive.AuthV4.ProviderType provider_type)
        {
            // Does nothing when there is no player info or the player is a Dev account. Otherwise
            // it unlinks the provider if it is in providerInfoData and links it if it is not.
            if (HiveMain.PlayerInfo == null || HiveMain.PlayerInfo.Dev)
                return;

            if (HiveMain.PlayerInfo.providerInfoData.ContainsKey(provider_type))
            {
                // A count of one or less means this provider is the only link left. For example,
                // if only one provider is linked, the count is 1, a notice is shown, and no
                // network call is made.
                if (HiveMain.PlayerInfo.providerInfoData.Count <= 1)
                {
                    // 마지막으로 연결된 계정은 연결을 끊을 수 없다
                    SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, 980).setTitleAndDesc(PParamData_One._ID_TextTable.T_COMMON_NOTICE, PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_LAST_CONNECT);
                    return;
                }

                // The network indicator is shown before the async call and hidden first in the
                // result callback, so it is cleared whether the call succeeds or fails.
                Singleton<Manager>.Instance.ShowNetworkResponse();
                HiveMain.disconnectProvider(provider_type, delegate (bool result)
                {
                    Singleton<Manager>.Instance.HideNetworkResponse();
                    if (result)
                    {
                        this._refreshAuthButtons();
                    }
                    else
                    {
                        // 연결 해제 실패
                        SingletonMB<MessageBoxManager>.Instance.Show(PParamData_One._ID_TextTable.T_COMMON_NOTICE, PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_DISCONNECTION_FAILED, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                }, this._refreshProfileImage);
            }
            else
            {
                // Linking uses the same show/hide pairing as unlinking, with different indicator
                // arguments.
                Singleton<Manager>.Instance.ShowNetworkResponse(false, true);
                HiveMain.connectProvider(provider_type, true, delegate (bool result)
                {
                    Singleton<Manager>.Instance.HideNetworkResponse();
                    if (result)
                    {
                        this._refreshAuthButtons();
                    }
                    else
                    {
                        // 연결 실패
                        SingletonMB<MessageBoxManager>.Instance.Show(PParamData_One._ID_TextTable.T_COMMON_NOTICE, PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_CONNECTION_FAILED, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                }, this._refreshProfileImage);
            }
        }

        private void _refreshAuthButtons()
        {
        }

        private void SetButtonAccept()
        {
            // Tapping accept only hides the terms window.
            ButtonHandler.Click(this._button_accept, delegate (ButtonHandler handle)
            {
                _terms_window_obj.SetActive(false);
            });
        }

        private void ShowICPWebView()
        {
            // The flag is cleared before the web view is requested, so a second ICP tap cannot
            // start another one.
            _isLoadedICP = false;

            // The open callback reports whether the page loaded. On success the ICP backdrop is
            // shown and the close callback is registered to undo it. On failure everything is
            // reset at once and an error is logged.
            WebviewManager.OpenCallback = (Action<bool>)(success =>
            {
                if (success)
                {
                    _icp_window_obj.SetActive(true);
                    WebviewManager.CloseCallback = (Action)(() => CloseICPWebViewCallback());
                }
                else
                {
                    CloseICPWebViewCallback();
                    Logger.error("ICP 설정 페이지를 불러오는데 실패했다.");
                }
            });

            // The popup title comes from the string table; the URL is the fixed ICP_URL.
            string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CHINA_ICP);

            WebviewManager.ShowUrlPopupMargins(ICP_URL, title, 0.1f, 0.1f, 0f, 0f, true, "#1E140C");
        }

        private void CloseICPWebViewCallback()
        {
            // Both WebviewManager callbacks are cleared so a later web view opened elsewhere does
            // not run this widget's handlers. The flag is then reset and the backdrop hidden.
            WebviewManager.OpenCallback = null;
            WebviewManager.CloseCallback = null;

            _isLoadedICP = true;
            _icp_window_obj.SetActive(false);
        }
    }
}
