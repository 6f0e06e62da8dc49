/*
 * Shows the account-linking popup: one button per login provider, the player's CS code and DID,
 * and a link action for each provider. Awake shows only the providers in
 * HiveMain.AllowedProviderList (every provider when that list is null) and sizes the background to
 * fit the visible buttons. refresh fills the ID labels and marks providers that are already linked
 * as connected and disabled. A click runs a sign-in when there is no player yet, or links the
 * provider to the current player otherwise. On success the buttons are refreshed, and the static
 * RefreshServerList callback runs when the player was newly signed in or the player ID changed; on
 * failure an error message box is shown. init must be called before the escape key can close the
 * popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static hive.AuthV4;
using static hive.ResultAPI;

namespace PO.UI
{
    class WigTitleAccountConnection : Widget
    {
        [SerializeField] UISprite BG;
        [SerializeField] UILabel CSCode;
        [SerializeField] UILabel DID;

        [SerializeField] GameObject googleBtn;
        [SerializeField] UILabel googleLabel;

        [SerializeField] GameObject appleBtn;
        [SerializeField] UILabel appleLabel;

        [SerializeField] GameObject hiveBtn;
        [SerializeField] UILabel hiveLabel;

        [SerializeField] GameObject facebookBtn;
        [SerializeField] UILabel facebookLabel;

        [SerializeField] GameObject vkBtn;
        [SerializeField] UILabel vkLabel;

        [SerializeField] GameObject singWithAppleBtn;
        [SerializeField] UILabel singWithAppleLabel;

        [SerializeField] GameObject lineBtn;
        [SerializeField] UILabel lineLabel;

        [SerializeField] GameObject closeBtn;
        [SerializeField] UIGrid buttonGrid;

        /// <summary>
        /// Background height with no provider buttons; Awake adds one grid cell height per grid
        /// child.
        /// </summary>
        const int BG_BASE_HEIGHT = 170;
        TitleUI _titleUI;

        // 서버 리스틑 갱신
        public static Action RefreshServerList = null;

        public WigTitleAccountConnection() : base(UpdateType.None)
        {
        }


        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(closeBtn, (ButtonHandler handler) =>
            {
                gameObject.SetActive(false);
            });

            // 프로바이더 타입 리스트 없을 시 모든 버튼 표시
            if (HiveMain.AllowedProviderList == null)
            {
                appleBtn.SetActive(true);
                googleBtn.SetActive(true);
                hiveBtn.SetActive(true);
                facebookBtn.SetActive(true);
                vkBtn.SetActive(true);
                singWithAppleBtn.SetActive(true);
                lineBtn.SetActive(true);
            }
            // 허용된 프로바이더 버튼만 표시
            else
            {
                appleBtn.SetActive(HiveMain.AllowedProviderList.Exists((ProviderType x) => { return x == ProviderType.APPLE; }));
                googleBtn.SetActive(HiveMain.AllowedProviderList.Exists((ProviderType x) => { return x == ProviderType.GOOGLE; }));
                hiveBtn.SetActive(HiveMain.AllowedProviderList.Exists((ProviderType x) => { return x == ProviderType.HIVE; }));
                facebookBtn.SetActive(HiveMain.AllowedProviderList.Exists((ProviderType x) => { return x == ProviderType.FACEBOOK; }));
                vkBtn.SetActive(HiveMain.AllowedProviderList.Exists((ProviderType x) => { return x == ProviderType.VK; }));
                singWithAppleBtn.SetActive(HiveMain.AllowedProviderList.Exists((ProviderType x) => { return x == ProviderType.SIGNIN_APPLE; }));
                lineBtn.SetActive(HiveMain.AllowedProviderList.Exists((ProviderType x) => { return x == ProviderType.LINE; }));
            }
            buttonGrid.Reposition();

            // Worked example: 3 grid children with a cellHeight of 80 give 240, so BG.height
            // becomes 410.
            float BGHeight = buttonGrid.GetChildList().Count * buttonGrid.cellHeight;
            BG.height = BG_BASE_HEIGHT + (int)BGHeight;

            ButtonHandler.Click(googleBtn, (ButtonHandler handler) =>
            {
                _connectProvider(ProviderType.GOOGLE);
            });
            ButtonHandler.Click(appleBtn, (ButtonHandler handler) =>
            {
                _connectProvider(ProviderType.APPLE);
            });
            ButtonHandler.Click(hiveBtn, (ButtonHandler handler) =>
            {
                _connectProvider(ProviderType.HIVE);
            });
            ButtonHandler.Click(facebookBtn, (ButtonHandler handler) =>
            {
                _connectProvider(ProviderType.FACEBOOK);
            });
            ButtonHandler.Click(vkBtn, (ButtonHandler handler) =>
            {
                _connectProvider(ProviderType.VK);
            });
            ButtonHandler.Click(singWithAppleBtn, (ButtonHandler handler) =>
            {
                _connectProvider(ProviderType.SIGNIN_APPLE);
            });
            ButtonHandler.Click(lineBtn, (ButtonHandler handler) =>
            {
                _connectProvider(ProviderType.LINE);
            });
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            _AddEscapeKeyAction(_titleUI);
        }

        /// <summary>
        /// Installs a handler only once init has stored _titleUI; the handler removes itself before
        /// hiding the popup.
        /// </summary>
        void _AddEscapeKeyAction(TitleUI titleUI)
        {
            if (_titleUI != null)
            {
                _titleUI.OnTouchEscapeKey = () => {

                    _titleUI.OnTouchEscapeKey = null;
                    gameObject.SetActive(false);
                };
            }
        }

        /// <summary>
        /// Stores the TitleUI and wires the escape key. OnEnable repeats the wiring each time the
        /// popup is shown again.
        /// </summary>
        public void init(TitleUI titleUI)
        {
            _titleUI = titleUI;
            _AddEscapeKeyAction(titleUI);
        }

        /// <summary>
        /// The labels show "---" when no player is signed in. The provider buttons are refreshed
        /// either way.
        /// </summary>
        public void refresh()
        {
            if (HiveMain.PlayerInfo == null)
            {
                CSCode.text = "CS Code : ---";
                DID.text = "DID : ---";
            }
            else
            {
                CSCode.text = string.Format("CS Code : {0}", HiveMain.PlayerInfo.playerId);
                DID.text = string.Format("DID : {0}", HiveMain.PlayerInfo.did);
            }

            _refreshAuthButtons();
        }

        /// <summary>
        /// First resets every label to its plain text. Then, unless the player is a dev account, it
        /// re-enables every button and disables the linked ones. The reset-then-disable order means
        /// a provider that is no longer linked returns to enabled.
        /// </summary>
        void _refreshAuthButtons()
        {
            facebookLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_FACEBOOK);
            hiveLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_HIVE);
            googleLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_GOOGLE);
            appleLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_APPLE);
            vkLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_VK);
            singWithAppleLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_APPLEWITHLOGIN);
            lineLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_LINE);

            List<ProviderType> connected_provider_list = new List<ProviderType>();

            if (HiveMain.PlayerInfo != null)
            {
                // Dev accounts return after the label reset, so button enabled states stay as they
                // were.
                if (HiveMain.PlayerInfo.Dev)
                {
                    return;
                }

                // Collects the provider type of every entry in the player's provider dictionary.
                var i = HiveMain.PlayerInfo.providerInfoData.GetEnumerator();
                while (i.MoveNext())
                {
                    connected_provider_list.Add(i.Current.Value.providerType);
                }
            }

            {
                var handler = hiveBtn.GetComponent<ButtonHandler>();
                if (handler != null)
                    handler.IsEnabledWithColor = true;
            }

            {
                var handler = googleBtn.GetComponent<ButtonHandler>();
                if (handler != null)
                    handler.IsEnabledWithColor = true;
            }

            {
                var handler = appleBtn.GetComponent<ButtonHandler>();
                if (handler != null)
                    handler.IsEnabledWithColor = true;
            }

            {
                var handler = facebookBtn.GetComponent<ButtonHandler>();
                if (handler != null)
                    handler.IsEnabledWithColor = true;
            }

            {
                var handler = vkBtn.GetComponent<ButtonHandler>();
                if (handler != null)
                    handler.IsEnabledWithColor = true;
            }

            {
                var handler = singWithAppleBtn.GetComponent<ButtonHandler>();
                if (handler != null)
                    handler.IsEnabledWithColor = true;
            }

            {
                var handler = lineBtn.GetComponent<ButtonHandler>();
                if (handler != null)
                    handler.IsEnabledWithColor = true;
            }

            // Each linked provider gets its "connected" label and a disabled button; types with no
            // button are ignored.
            for (int i = 0; i < connected_provider_list.Count; i++)
            {
                if (connected_provider_list[i] == ProviderType.FACEBOOK)
                {
                    facebookLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_FACEBOOK_CONNECTED);

                    var handler = facebookBtn.GetComponent<ButtonHandler>();
                    if (handler != null)
                        handler.IsEnabledWithColor = false;
                }
                else if (connected_provider_list[i] == ProviderType.GOOGLE)
                {
                    googleLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_GOOGLE_CONNECTED);

                    var handler = googleBtn.GetComponent<ButtonHandler>();
                    if (handler != null)
                        handler.IsEnabledWithColor = false;
                }
                else if (connected_provider_list[i] == ProviderType.HIVE)
                {
                    hiveLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_HIVE_CONNECTED);

                    var handler = hiveBtn.GetComponent<ButtonHandler>();
                    if (handler != null)
                        handler.IsEnabledWithColor = false;
                }
                else if (connected_provider_list[i] == ProviderType.APPLE)
                {
                    appleLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_APPLE_CONNECTED);

                    var handler = appleBtn.GetComponent<ButtonHandler>();
                    if (handler != null)
                        handler.IsEnabledWithColor = false;
                }
                else if (connected_provider_list[i] == ProviderType.VK)
                {
                    vkLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_VK_CONNECTED);

                    var handler = vkBtn.GetComponent<ButtonHandler>();
                    if (handler != null)
                        handler.IsEnabledWithColor = false;
                }
                else if (connected_provider_list[i] == ProviderType.SIGNIN_APPLE)
                {
                    singWithAppleLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_APPLEWITHLOGIN_CONNECTED);

                    var handler = singWithAppleBtn.GetComponent<ButtonHandler>();
                    if (handler != null)
                        handler.IsEnabledWithColor = false;
                }
                else if (connected_provider_list[i] == ProviderType.LINE)
                {
                    lineLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_LINE_CONNECTED);

                    var handler = lineBtn.GetComponent<ButtonHandler>();
                    if (handler != null)
                        handler.IsEnabledWithColor = false;
                }
            }
        }

        /// <summary>
        /// Does nothing for dev accounts or for a provider that is already linked. The network
        /// indicator is shown before the request, and each callback hides it before reporting.
        /// </summary>
        void _connectProvider(ProviderType provider_type)
        {
            // Stays 0 when nobody is signed in; _connectResult compares it with the player ID
            // after linking.
            long old_player_id = 0L;
            if (HiveMain.PlayerInfo != null)
            {
                if (HiveMain.PlayerInfo.Dev)
                {
                    return;
                }

                if (HiveMain.PlayerInfo.providerInfoData.ContainsKey(provider_type))
                {
                    return;
                }
                old_player_id = HiveMain.PlayerInfo.playerId;
            }

            Singleton<Manager>.Instance.ShowNetworkResponse(false, true);

            // Captured by the callbacks so that _connectResult knows which path ran.
            bool need_signin = HiveMain.PlayerInfo == null;
            if (need_signin)
            {
                HiveMain.connectProviderWithSignin(provider_type, (ErrorCode result_code, HivePlayerInfo player_info) =>
                {
                    Singleton<Manager>.Instance.HideNetworkResponse();
                    _connectResult(result_code == ErrorCode.SUCCESS, need_signin, old_player_id);
                });
            }
            else
            {
                HiveMain.connectProvider(provider_type
                    , false
                    , (bool result) =>
                    {
                        Singleton<Manager>.Instance.HideNetworkResponse();
                        _connectResult(result, need_signin, old_player_id);
                    }
                    , null);
            }
        }

        /// <summary>
        /// On success it refreshes the buttons. The server list is reloaded when a sign-in happened
        /// or linking switched to a different player ID, for example from old ID 5 to 9, which
        /// suggests the active account changed. A failed link changes nothing and only shows the
        /// notice box.
        /// </summary>
        void _connectResult(bool result, bool need_signin, long old_player_id)
        {
            if (result)
            {
                _refreshAuthButtons();

                if ((need_signin || (old_player_id != HiveMain.PlayerInfo.playerId))
                    && (RefreshServerList != null))
                {
                    RefreshServerList();
                }
            }
            else
            {
                // 에러 팝업
                SingletonMB<MessageBoxManager>.Instance.Show(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE,
                    PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_HIVE_AUTH_FAIL,
                    eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
            }

        }
    }
}
