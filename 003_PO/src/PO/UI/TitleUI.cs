/*
 * Runs the title/login screen. Awake wires every button, fills the account and password inputs
 * from saved prefs, and places the title prefab for the current language. Most outward actions go
 * through static delegates that outside code assigns, such as OnClickStartGameCallback,
 * OnChangeLoginInfoCallback, OnClickServerChangedCallback and ServerSelectedCallback.
 * WebmanAuthConfig.UseWebmanAccount picks the login mode: in Webman mode the inputs are persisted
 * through WebmanAuthConfig, and otherwise the account text becomes Main.LoginAuthKey. Starting the
 * game goes from the touch screen through input and region checks, then a client version check,
 * then the start callback. The terms web view shows the privacy policy and then the user
 * agreement, with acceptTermsURL tracking which page is open.
 */
using PO.Network;
using PO.Webman;
using PParam3;
using PELLANIX;
using System;
using System.Collections.Generic;
using SharedWeb;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// Screen component for the title page; nearly all of its behaviour is set up in Awake, so the
	/// other methods assume Awake has already run.
	/// </summary>
	public class TitleUI : Base
	{
		public const string PrefabName = "UIPrefab_TitleUI";
		/// <summary>
		/// Countdown read by update; setting it to zero or below makes the next update refresh the
		/// login ping, provided the service area list is active.
		/// </summary>
		public float RefreshTime
		{
			get
			{
				return this._refresh_time;
			}
			set
			{
				this._refresh_time = value;
			}
		}
		/// <summary>
		/// Always writes the loopback address and returns false, so a caller that tests the result
		/// gets false.
		/// </summary>
		public bool GetDevIP(out string ip)
		{
			ip = "127.0.0.1";
			return false;
		}

		/// <summary>
		/// The account is trimmed and the password is not. If either one is empty after reading the
		/// inputs, both are overwritten by the saved pair. For example, account "user1" with an
		/// empty password yields the saved account and the saved password, not "user1". The method
		/// returns true only when both final strings are non-empty.
		/// </summary>
		public bool TryGetWebmanCredentials(out string account, out string password)
		{
			account = string.Empty;
			password = string.Empty;
			if (this.inputAuth != null && !string.IsNullOrEmpty(this.inputAuth.value))
			{
				account = this.inputAuth.value.Trim();
			}

			if (this.inputAuthPwd != null && this.inputAuthPwd.value != null)
			{
				password = this.inputAuthPwd.value;
			}

			if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(password))
			{
				WebmanAuthConfig.GetSavedLoginStrings(out account, out password);
			}

			return !string.IsNullOrEmpty(account) && !string.IsNullOrEmpty(password);
		}

		/// <summary>
		/// Does nothing when the account input is missing. A missing password input or a null
		/// password value is saved as an empty string.
		/// </summary>
		private void _PersistWebmanInputsToPrefs()
		{
			if (this.inputAuth == null)
			{
				return;
			}

			string login = this.inputAuth.value != null ? this.inputAuth.value.Trim() : string.Empty;
			string pw = this.inputAuthPwd != null && this.inputAuthPwd.value != null
				? this.inputAuthPwd.value
				: string.Empty;
			WebmanAuthConfig.PersistSuccessfulWebmanLogin(login, pw);
		}

		/// <summary>
		/// The section is shown only when the URL input exists. The input is filled with the
		/// current base URL, and the save button is wired only when it is present.
		/// </summary>
		private void _InitWebmanApiBaseUi()
		{
			if (this._webmanApiSection != null)
			{
				this._webmanApiSection.SetActive(this._inputWebmanApiBase != null);
			}

			if (this._inputWebmanApiBase == null)
			{
				return;
			}

			this._inputWebmanApiBase.value = WebmanAuthConfig.GetApiBaseUrl();
			if (this._btnSaveWebmanApi != null)
			{
				ButtonHandler.Click(this._btnSaveWebmanApi, (ButtonHandler x) => { this._OnSaveWebmanApiUrl(); });
			}
		}

		/// <summary>
		/// After saving the trimmed text, the field is reloaded from GetApiBaseUrl, so it shows the
		/// value WebmanAuthConfig now returns rather than the raw text.
		/// </summary>
		private void _OnSaveWebmanApiUrl()
		{
			if (this._inputWebmanApiBase == null)
			{
				return;
			}

			WebmanAuthConfig.SetUserApiBaseUrl(
				this._inputWebmanApiBase.value != null ? this._inputWebmanApiBase.value.Trim() : string.Empty);
			this._inputWebmanApiBase.value = WebmanAuthConfig.GetApiBaseUrl();
		}

		/// <summary>
		/// The order of steps matters here. The UIInput components must be fetched before they are
		/// prefilled or given a submit handler, and the handlers registered here are the only
		/// wiring these buttons get.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			ButtonHandler.Click(this._btnServerChange, delegate(ButtonHandler x)
			{
				this._OnClickServerChange();
			}).UseOffset = false;
			ButtonHandler.Click(this.seletectRegionButton, delegate(ButtonHandler x)
			{
				this._OnClickServiceRegionChange();
			}).UseOffset = false;
			ButtonHandler.Click(this._btnGameStart, delegate(ButtonHandler x)
			{
				this._OnClickGameStart();
			}).UseOffset = false;
			ButtonHandler.Click(this._btnTouchToScreen, delegate(ButtonHandler x)
			{
				this.OnTouchScreen();
			}).UseOffset = false;
			// The terms window starts hidden and opens only through the show-terms button.
			this._acceptTermsWindowObj.SetActive(false);
			this.Refresh();
			this._devGO.SetActive(false);
			// Every later read of inputAuth or inputAuthPwd depends on these lookups. If either
			// object has no UIInput, the value assignments below throw.
			this.inputAuth = this.inputAuthObj.GetComponent<UIInput>();
			this.inputAuthPwd = this.inputAuthPwdObj.GetComponent<UIInput>();
			string savedLogin;
			string savedPw;
			// Both inputs are prefilled from the saved login pair whichever login mode is active.
			WebmanAuthConfig.GetSavedLoginStrings(out savedLogin, out savedPw);
			this.inputAuth.value = savedLogin;
			this.inputAuthPwd.value = savedPw;
			// In Webman mode each submit saves the inputs and notifies listeners. In the other
			// mode listeners are notified only when the text differs from Main.LoginAuthKey, so
			// submitting the same key again does nothing.
			this.inputAuth.onSubmit.Add(new EventDelegate(delegate
			{
				if (WebmanAuthConfig.UseWebmanAccount)
				{
					this._PersistWebmanInputsToPrefs();
					if (TitleUI.OnChangeLoginInfoCallback != null)
					{
						TitleUI.OnChangeLoginInfoCallback();
					}

					return;
				}

				if (!Main.LoginAuthKey.Equals(this.inputAuth.value))
				{
					Main.LoginAuthKey = this.inputAuth.value;
					if (TitleUI.OnChangeLoginInfoCallback != null)
					{
						TitleUI.OnChangeLoginInfoCallback();
					}
				}
			}));
			this._copyright.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_COPYRIGHT);
			if (this._title_parent != null)
			{
				// Each SupportLanguage entry whose Type equals the current language has its
				// TitlePrefab loaded and placed under _title_parent. Position and scale are reset
				// so it sits at the parent's origin at unit size. If several entries match, each
				// one is placed.
				int langType = (int)Options.GetLanguageType();
				foreach (KeyValuePair<int, PParamData_One.Data_SupportLanguage> keyValuePair in PParam.Instance.GetAllData_SupportLanguage())
				{
					if (keyValuePair.Value.Type == langType)
					{
						GameObject gameObject = SingletonMB<ResourceManager>.Instance.Load(keyValuePair.Value.TitlePrefab, false) as GameObject;
						gameObject.transform.parent = this._title_parent.transform;
						gameObject.transform.localPosition = Vector3.zero;
						gameObject.transform.localScale = Vector3.one;
					}
				}
			}

			this._versionLabel.text = string.Format("Ver {0}", Version.Simple);
			this.ShowTouchScreen(false);
			// Restores the last region, with -1 when none was saved; OnTouchScreen writes it back.
			this._selectRegionId = PlayerPrefs.GetInt("lobby_region_id", -1);
			ButtonHandler.Click(this._btnAccount, delegate(ButtonHandler handler)
			{
				this._showAccountConnection();
			});
			// The account button is hidden in Webman mode, and _showAccountConnection also returns
			// early in that mode.
			if (WebmanAuthConfig.UseWebmanAccount && this._btnAccount != null)
			{
				this._btnAccount.SetActive(false);
			}
			this._InitWebmanApiBaseUi();
			ButtonHandler.Click(this._btnNews, delegate(ButtonHandler e)
			{
				this._ShowNews();
			});
			ButtonHandler.Click(this._btnAgeLimit, delegate(ButtonHandler e)
			{
				this._ShowLimitAgeGuide();
			}).UseOffset = false;
			// Both age-limit texts are read once here and reused by every later call to
			// _ShowLimitAgeGuide.
			TextAsset textAsset = SingletonMB<ResourceManager>.Instance.Load(TitleUI.AGE_LIMIT_TITLE_DIRECTORY_PATH, false) as TextAsset;
			this.ageLimitTitle = textAsset.text;
			textAsset = (SingletonMB<ResourceManager>.Instance.Load(TitleUI.AGE_LIMIT_DESC_DIRECTORY_PATH, false) as TextAsset);
			this.ageLimitDesc = textAsset.text;
			ButtonHandler.Click(this._btnAcceptTerms, delegate(ButtonHandler e)
			{
				this._AcceptTerms();
			});
			ButtonHandler.Click(this._btnRefuseTerms, delegate(ButtonHandler e)
			{
				this._RefuseTerms();
			});
			ButtonHandler.Click(this._btnShowTerms, delegate(ButtonHandler e)
			{
				this._ShowPrivacyPolicyAcceptTerms();
			});
			ButtonHandler.Click(this._btnCheckTerms, delegate(ButtonHandler e)
			{
				this._SetCheckTerms(!this._isCheckedTerms);
			});
			// Restores the checkbox from prefs; _SetCheckTerms writes the same value back.
			this._SetCheckTerms(this._GetCheckTerms());
			this._InitTouchToScreen();
		}
		/// <summary>
		/// The countdown drops on every call, even while the list is hidden, so the first call
		/// after the list becomes active refreshes at once. For example, a refresh time of 5 with
		/// 0.02 per call refreshes after about 250 active calls, then resets to
		/// Config.LoginServerPingRefreshTime.
		/// </summary>
		public void update(float elapsed_time)
		{
			this._refresh_time -= elapsed_time;
			if (this._serviceAreaList != null && this._serviceAreaList.isActiveAndEnabled && this._refresh_time <= 0f)
			{
				this._serviceAreaList.RefreshLoginPing();
				this._refresh_time = global::PO.Config.LoginServerPingRefreshTime;
			}
		}
		/// <summary>
		/// Asks the login server for the hero counts tied to the current auth key. If the reply or
		/// its list is null, a notice is shown and the server is still displayed with a zeroed
		/// entry. Otherwise the entry whose ServerGroupID matches serverGroupID is used, with a
		/// zeroed entry when there is none.
		/// </summary>
		public void ShowSelectedServer(int serverGroupID, SharedWeb.ResGetServerGroupInfos_ServerGroupData serverGroupData)
		{
			Interface.sender<PO.Network.ILoginSender>().ReqCNMyHeroServerInfos(Main.LoginAuthKey, delegate(ResCNMyHeroServerInfos myHeroServerInfos)
			{
				if (myHeroServerInfos == null || myHeroServerInfos.cnMyHeroServerInfoList == null)
				{
					SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), "获取角色服务器信息失败（网络或登录服接口异常）。", eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					SharedWeb.CNMyHeroServerInfoData each = new SharedWeb.CNMyHeroServerInfoData
					{
						ServerGroupID = serverGroupData.ID,
						AllianceType = 0,
						HeroCount = 0,
						AllianceType_2 = 0,
						HeroCount_2 = 0
					};
					this._WigSelectServer.ShowSelectedServer(serverGroupID, serverGroupData, each);
					return;
				}
				SharedWeb.CNMyHeroServerInfoData cnmyHeroServerInfoData2 = myHeroServerInfos.cnMyHeroServerInfoList.Find((SharedWeb.CNMyHeroServerInfoData x) => x.ServerGroupID == serverGroupID);
				if (cnmyHeroServerInfoData2 == null)
				{
					cnmyHeroServerInfoData2 = new SharedWeb.CNMyHeroServerInfoData
					{
						ServerGroupID = serverGroupData.ID,
						AllianceType = 0,
						HeroCount = 0,
						AllianceType_2 = 0,
						HeroCount_2 = 0
					};
				}
				this._WigSelectServer.ShowSelectedServer(serverGroupID, serverGroupData, cnmyHeroServerInfoData2);
			});
		}
		/// <summary>
		/// The checks run in order, and each failing check shows a message and stops: empty account
		/// or password, then no login server IP chosen, then, outside Webman mode, an account that
		/// differs from Main.LoginAuthKey.
		/// </summary>
		private void OnTouchScreen()
		{
			if (string.IsNullOrEmpty(this.inputAuthPwd.value) || string.IsNullOrEmpty(this.inputAuth.value))
			{
				SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), "账号密码不能为空", eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}
			// The region is saved before the server check, so even an attempt that fails
			// afterwards keeps the region choice.
			PlayerPrefs.SetInt("lobby_region_id", this._selectRegionId);
			if (string.IsNullOrEmpty(Main.LoginServerIP))
			{
				string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
				string message = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_SERVER_LOGIN_NOT_REGION_PLEASE_SELECT);
				SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}

			// A changed key does not start the game. Confirming the box adopts the new key, stores
			// it as last_account_id and notifies listeners, and the player must touch again to
			// start.
			if (!WebmanAuthConfig.UseWebmanAccount && !Main.LoginAuthKey.Equals(this.inputAuth.value))
			{
				SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CHANGE_LOGIN_INFO), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, delegate
				{
					Main.LoginAuthKey = this.inputAuth.value;
					PlayerPrefs.SetString("last_account_id", Main.LoginAuthKey);
					if (TitleUI.OnChangeLoginInfoCallback != null)
					{
						TitleUI.OnChangeLoginInfoCallback();
					}
				});
				return;
			}

			if (WebmanAuthConfig.UseWebmanAccount)
			{
				this._PersistWebmanInputsToPrefs();
			}

			// The password is copied into Main.LoginAuthPwd in both modes before the start flow
			// begins.
			Main.LoginAuthPwd = this.inputAuthPwd.value;
			this._OnClickGameStart();
		}
		/// <summary>
		/// Every call also hides the step message.
		/// </summary>
		public void ShowTouchScreen(bool isShow)
		{
			this._btnTouchToScreen.gameObject.SetActive(isShow);
			this.ShowStepMessage(false, string.Empty);
		}
		/// <summary>
		/// Forwards directly to the static ServerSelectedCallback, so that delegate must be
		/// assigned before this runs.
		/// </summary>
		public void SetServerChange(short serverGroupID)
		{
			ServerSelectedCallback(serverGroupID);
		}
		/// <summary>
		/// The text is written only when showing, so hiding keeps the previous message.
		/// </summary>
		public void ShowStepMessage(bool isShow, string msg)
		{
			this._lblStepMessage.gameObject.SetActive(isShow);
			if (isShow)
			{
				this._lblStepMessage.text = msg;
			}
		}
		/// <summary>
		/// The texture is replaced only when a localized resource name exists and the texture
		/// already has a mainTexture.
		/// </summary>
		private void _InitTouchToScreen()
		{
			string resourceLocalizationString = Utility.GetResourceLocalizationString(757523);
			if (resourceLocalizationString != null && this._textureTouchToScreen != null && this._textureTouchToScreen.mainTexture != null)
			{
				this._textureTouchToScreen.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(resourceLocalizationString);
			}
		}
		/// <summary>
		/// The static callback supplies the selected group and the group list. On first use, when
		/// the list holds no hero data, hero server infos are requested and the list is initialised
		/// with the reply, or with an empty list on failure. Once hero data is held, Init gets null
		/// instead and no request is made.
		/// </summary>
		private void _OnClickServerChange()
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();
			TitleUI.OnClickServerChangedCallback(delegate(short selectedServerGroupID, List<SharedWeb.ResGetServerGroupInfos_ServerGroupData> serverGroupDatas)
			{
				if (this._serverList != null)
				{
					this._serverList.gameObject.SetActive(true);
					if (this._serverList.ListMyHeroServerInfoData == null)
					{
						string login_authkey = string.Empty;
						login_authkey = Main.LoginAuthKey;
						Interface.sender<PO.Network.ILoginSender>().ReqCNMyHeroServerInfos(login_authkey, delegate(ResCNMyHeroServerInfos myheroServerInfos)
						{
							this._serverList.Init(this, selectedServerGroupID, serverGroupDatas, (myheroServerInfos != null && myheroServerInfos.cnMyHeroServerInfoList != null) ? myheroServerInfos.cnMyHeroServerInfoList : new List<SharedWeb.CNMyHeroServerInfoData>());
						});
						return;
					}
					this._serverList.Init(this, selectedServerGroupID, serverGroupDatas, null);
				}
			});
		}
		public void ShowBackgound(bool isShow)
		{
			this._background.SetActive(isShow);
		}
		/// <summary>
		/// The label is set before the lookup, so an unknown index still shows the no-region text
		/// but changes no other state. A known region sets the login server IP, the remembered
		/// region ID, the Hive region server ID and the account's region data, then notifies
		/// listeners.
		/// </summary>
		public void OnClickServiceRegionSelect(int selectIndex)
		{
			this._SetServiceRegionName(selectIndex);
			PParamData_One.Data_LoginServerRegion data_LoginServerRegion = PParam.Instance.GetData_LoginServerRegion(selectIndex);
			if (data_LoginServerRegion == null)
			{
				return;
			}
			this.SetIPToInputUI(data_LoginServerRegion.IP);
			Main.LoginServerIP = data_LoginServerRegion.IP;
			this._selectRegionId = selectIndex;
			HiveUtil.setServerID(HiveUtil.ServerType.Region, data_LoginServerRegion.HiveServerID);
			Singleton<Account>.Instance.CurrentRegionData = data_LoginServerRegion;
			if (TitleUI.OnChangeLoginInfoCallback != null)
			{
				TitleUI.OnChangeLoginInfoCallback();
			}
		}
		private void _OnClickServiceRegionChange()
		{
			this.ShowServiceRegionChange();
		}
		/// <summary>
		/// Activates the list before refreshing its grid.
		/// </summary>
		public void ShowServiceRegionChange()
		{
			this._serviceAreaList.gameObject.SetActive(true);
			this._serviceAreaList.RefreshGrid();
		}
		/// <summary>
		/// The start proceeds only if WebmanClientVersionChecker invokes the continuation.
		/// </summary>
		private void _OnClickGameStart()
		{
			WebmanClientVersionChecker.CheckBeforeGameStart(_StartGameAfterClientVersionCheck);
		}

		/// <summary>
		/// Without a start callback, the only effect is a logged error.
		/// </summary>
		private void _StartGameAfterClientVersionCheck()
		{
			if (TitleUI.OnClickStartGameCallback != null)
			{
				TitleUI.OnClickStartGameCallback();
			}
			else
			{
				Logger.error("게임 진입 - TitleUI.OnClickStartGameCallback이 Null이다", Array.Empty<object>());
			}
		}

		/// <summary>
		/// Does nothing in Webman mode. Otherwise it requests a DEV-type login with the current key
		/// through LoginProcessCallback, which must be assigned.
		/// </summary>
		public void _OnGuestBtn()
		{
			if (WebmanAuthConfig.UseWebmanAccount)
			{
				return;
			}

			SharedWeb.LoginType loginType = SharedWeb.LoginType.DEV;
			string login_authkey = string.Empty;
			login_authkey = Main.LoginAuthKey;
			TitleUI.LoginProcessCallback(loginType, login_authkey);
		}
		public override void Refresh()
		{
		}
		public void SetAuth(string auth)
		{
		}
		public void SetIPToInputUI(string ip)
		{
		}
		/// <summary>
		/// Init runs while the list is active, and the list is hidden again afterwards until
		/// ShowServiceRegionChange opens it.
		/// </summary>
		public void InitServiceRegionInfo(int regionPparamID, List<int> displayServerIDList)
		{
			this._SetServiceRegionName(regionPparamID);
			this._serviceAreaList.gameObject.SetActive(true);
			this._serviceAreaList.Init(this, regionPparamID, displayServerIDList);
			this._serviceAreaList.gameObject.SetActive(false);
		}
		/// <summary>
		/// A region with a Name uses its string-table entry, and one without uses its IP. Either
		/// value is inserted into string 189091 as a format argument. A missing region shows string
		/// 189101.
		/// </summary>
		private void _SetServiceRegionName(int regionPparamID)
		{
			PParamData_One.Data_LoginServerRegion data_LoginServerRegion = PParam.Instance.GetData_LoginServerRegion(regionPparamID);
			string text = string.Empty;
			if (data_LoginServerRegion != null)
			{
				if (!string.IsNullOrEmpty(data_LoginServerRegion.Name))
				{
					text = StringTable.GetString((int)PParam._Table_ID.LoginServerRegion, (int)PParam_LoginServerRegion._Column.Name, data_LoginServerRegion.ID);
				}
				else
				{
					text = data_LoginServerRegion.IP;
				}
				this._labelRegionName.text = string.Format(StringTable.GetString(189091), text);
				return;
			}
			this._labelRegionName.text = StringTable.GetString(189101);
		}
		/// <summary>
		/// The widget is activated before the component check, so a missing component leaves it
		/// visible without init or refresh.
		/// </summary>
		private void _showAccountConnection()
		{
			if (WebmanAuthConfig.UseWebmanAccount)
			{
				return;
			}

			if (this._wigAccountConnection == null)
			{
				return;
			}
			this._wigAccountConnection.SetActive(true);
			WigTitleAccountConnection component = this._wigAccountConnection.GetComponent<WigTitleAccountConnection>();
			if (component == null)
			{
				return;
			}
			component.init(this);
			component.refresh();
		}
		/// <summary>
		/// Refreshes the ping at once, independent of the update countdown.
		/// </summary>
		public void InitLoginPing()
		{
			if (this._serviceAreaList != null)
			{
				this._serviceAreaList.RefreshLoginPing();
			}
		}
		/// <summary>
		/// The open callback shows the news window whatever its success flag is. Closing hides the
		/// window and clears both WebviewManager callbacks, which the terms flow also uses.
		/// </summary>
		private void _ShowNews()
		{
			HivePromotion.showNews(delegate (bool success)
			{
				this._newsWindowObj.SetActive(true);
			}, delegate ()
			{
				this._newsWindowObj.SetActive(false);
				WebviewManager.OpenCallback = null;
				WebviewManager.CloseCallback = null;
			});
		}
		private void _ShowLimitAgeGuide()
		{
			SingletonMB<MessageBoxManager>.Instance.Show(this.ageLimitTitle, this.ageLimitDesc, eMessageBox.AgeLimitGuide, "SndUI_Popup_01", 6, true, 980);
		}
		/// <summary>
		/// The privacy policy URL is set first; _AcceptTerms reads it to know which page is
		/// showing.
		/// </summary>
		private void _ShowPrivacyPolicyAcceptTerms()
		{
			this.acceptTermsURL = TitleUI.PRIVACY_POLICY_URL;
			this._ShowAcceptTermsWebView();
			this._acceptTermsWindowObj.SetActive(true);
		}
		/// <summary>
		/// The touch guard blocks input until the web view reports that it opened. On success the
		/// guard goes away and closing the view later runs the cleanup. On failure the cleanup runs
		/// at once.
		/// </summary>
		private void _ShowAcceptTermsWebView()
		{
			this._btnTouchGuard.SetActive(true);
			string title = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_PRIVACY_FEATURES);
			WebviewManager.ShowUrlPopupMargins(this.acceptTermsURL, title, 0.1f, 0.1f, 0f, 0.3f, false, "#1E140C");
			WebviewManager.OpenCallback = delegate(bool success)
			{
				if (success)
				{
					this._btnTouchGuard.SetActive(false);
					WebviewManager.CloseCallback = new Action(this._CloseAcceptTermsWebViewCallback);
					return;
				}
				this._CloseAcceptTermsWebViewCallback();
			};
		}
		/// <summary>
		/// The close callback must be set before CloseWebView so that, once closed, the web view
		/// reopens with acceptTermsURL already switched to the user agreement.
		/// </summary>
		private void _ChangeAcceptTermsWebView()
		{
			WebviewManager.CloseCallback = new Action(this._ShowAcceptTermsWebView);
			WebviewManager.CloseWebView();
		}
		/// <summary>
		/// Clearing the URL makes _AcceptTerms do nothing until a terms page opens again.
		/// </summary>
		private void _CloseAcceptTermsWebViewCallback()
		{
			this.acceptTermsURL = string.Empty;
			this._acceptTermsWindowObj.SetActive(false);
			WebviewManager.OpenCallback = null;
			WebviewManager.CloseCallback = null;
		}
		/// <summary>
		/// Accepting is two steps. On the privacy page it moves to the user agreement; on the
		/// agreement it closes the view, and the close callback then cleans up. With an empty URL
		/// nothing happens. This method does not change the ACCEPT_TERMS check.
		/// </summary>
		private void _AcceptTerms()
		{
			if (this.acceptTermsURL == TitleUI.PRIVACY_POLICY_URL)
			{
				this.acceptTermsURL = TitleUI.USER_AGREEMENT_URL;
				this._ChangeAcceptTermsWebView();
				return;
			}
			if (this.acceptTermsURL == TitleUI.USER_AGREEMENT_URL)
			{
				WebviewManager.CloseWebView();
			}
		}
		/// <summary>
		/// Refusing closes the web view and quits the application.
		/// </summary>
		private void _RefuseTerms()
		{
			WebviewManager.CloseWebView();
			Application.Quit();
		}
		/// <summary>
		/// Stored in prefs as 1 when checked and 0 when not.
		/// </summary>
		private void _SetCheckTerms(bool isCheckedTerms)
		{
			this._isCheckedTerms = isCheckedTerms;
			this._imgCheckGO.SetActive(this._isCheckedTerms);
			int value = this._isCheckedTerms ? 1 : 0;
			PlayerPrefs.SetInt("ACCEPT_TERMS", value);
		}
		private bool _GetCheckTerms()
		{
			// GetInt returns 0 when the key is absent, so a fresh install starts unchecked.
			int @int = PlayerPrefs.GetInt("ACCEPT_TERMS");
			return @int == 1;
		}
		private void _ShowCheckTermsMessage()
		{
			SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParamData_One._ID_TextTable.T_LOBBY_PRIVACY_FEATURES_LOGIN_FAILED), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
		}
		public void ShowQYLogin(Action loginSuccessCallback)
		{
			// After the plugin login succeeds, its user ID becomes the auth key and the player
			// info text. The remaining steps are deferred to the next frame, and only then are
			// QYLogined set and loginSuccessCallback called.
			QYPluginManager.Login(delegate
			{
				Main.LoginAuthKey = QYPluginManager.UserId;
				HiveMain.SetPlayerInfoIDText(QYPluginManager.UserId);
				HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate()
				{
					this.SetAuth(Main.LoginAuthKey);
					Singleton<Account>.Instance.QYLogined = true;
					loginSuccessCallback();
				});
			});
		}
		/// <summary>
		/// These static delegates are shared by every instance and assigned outside this class.
		/// Some call sites check them for null and others invoke them directly.
		/// </summary>
		public static System.Action ScreenTouchedCallback;
		public static System.Action<SharedWeb.LoginType, string> LoginProcessCallback;
		public static System.Action BackFromEulaCallback;
		public static System.Action ChangedTestValue;
		public static System.Action<System.Action<short, System.Collections.Generic.List<SharedWeb.ResGetServerGroupInfos_ServerGroupData>>> OnClickServerChangedCallback;
		public static System.Action<short> ServerSelectedCallback;
		public static System.Action OnClickStartGameCallback;
		public static System.Action OnChangeLoginInfoCallback;
		public System.Action OnTouchEscapeKey;
		[SerializeField]
		private GameObject _btnTouchToScreen;
		[SerializeField]
		private UITexture _textureTouchToScreen;
		[SerializeField]
		private GameObject _btnAccount;
		[SerializeField]
		private GameObject _wigAccountConnection;
		[SerializeField]
		private UILabel _labelRegionName;
		[SerializeField]
		private GameObject seletectRegionButton;
		[SerializeField]
		private GameObject version;
		[SerializeField]
		private GameObject useInternlServerButton;
		[SerializeField]
		private GameObject checkInternlServerGO;
		[SerializeField]
		private GameObject withoutMonaterButton;
		[SerializeField]
		private GameObject checkwithoutMonaterGO;
		[SerializeField]
		private GameObject enableQuestButton;
		[SerializeField]
		private GameObject checkEnableQuestGO;
		[SerializeField]
		private GameObject allHeroReadyButton;
		[SerializeField]
		private GameObject checkAllHeroReadyGO;
		[SerializeField]
		private GameObject introSkipButton;
		[SerializeField]
		private GameObject checkIntroSkipGO;
		[SerializeField]
		private GameObject autoGameStartButton;
		[SerializeField]
		private GameObject checkAutoGameStartGO;
		[SerializeField]
		private GameObject useHiveButton;
		[SerializeField]
		private GameObject checkUseHiveGO;
		[SerializeField]
		private GameObject useHiveRealButton;
		[SerializeField]
		private GameObject checkUseRealHiveGO;
		[SerializeField]
		private GameObject advertiseTestButton;
		[SerializeField]
		private GameObject serverIpSetGO;
		[SerializeField]
		private GameObject _devGO;
		[SerializeField]
		private GameObject logGo;
		[SerializeField]
		private GameObject checkLogGo;
		[SerializeField]
		private GameObject deviceLogGo;
		[SerializeField]
		private GameObject checkDeviceLogGo;
		[SerializeField]
		private GameObject fileLogGo;
		[SerializeField]
		private GameObject checkFileLogGo;
		[SerializeField]
		private GameObject NoDataReplaceButton;
		[SerializeField]
		private GameObject NoDataReplaceGO;
		[SerializeField]
		private GameObject CloneableHeroButton;
		[SerializeField]
		private GameObject checkCloneableHeroGO;
		[SerializeField]
		private GameObject soundGO;
		[SerializeField]
		private GameObject checkSoundGO;
		[SerializeField]
		private GameObject selectLanguageSetGo;
		[SerializeField]
		private GameObject selectLanguageListGo;
		[SerializeField]
		private UIGrid selectLanguageGrid;
		[SerializeField]
		private List<GameObject> LanguageTypeButtons = new List<GameObject>();
		[SerializeField]
		private GameObject inputAuthObj;
		/// <summary>
		/// Filled in Awake from inputAuthObj; null before Awake runs.
		/// </summary>
		private UIInput inputAuth;
		[SerializeField]
		private GameObject inputAuthPwdObj;
		private UIInput inputAuthPwd;
		[SerializeField]
		private GameObject _webmanApiSection;
		[SerializeField]
		private UIInput _inputWebmanApiBase;
		[SerializeField]
		private GameObject _btnSaveWebmanApi;
		[SerializeField]
		private GameObject inputIPObj;
		private UIInput inputIP;
		[SerializeField]
		private WigTitleServerSelect _WigSelectServer;
		[SerializeField]
		private WigServerList _serverList;
		[SerializeField]
		private WigServiceAreaList _serviceAreaList;
		[SerializeField]
		private GameObject _btnServerChange;
		[SerializeField]
		private GameObject _btnGameStart;
		[SerializeField]
		private UILabel _versionLabel;
		[SerializeField]
		private GameObject _lblNotice;
		[SerializeField]
		private GameObject _background;
		[SerializeField]
		private GameObject _title_parent;
		[SerializeField]
		private UILabel _lblStepMessage;
		/// <summary>
		/// Starts at 0, so the first update with an active list refreshes the ping right away.
		/// </summary>
		private float _refresh_time;
		[SerializeField]
		private GameObject _devIP;
		[SerializeField]
		private UIInput _inputDevIP;
		[SerializeField]
		private UIToggle _toggleUseDevIP;
		[SerializeField]
		private UIInput _inputServerGroup;
		[SerializeField]
		private UIToggle _toggleServerGroup;
		[SerializeField]
		private GameObject _toggleCustomizingPreReserveEvent;
		[SerializeField]
		private GameObject _toggleSkipTimeout;
		[SerializeField]
		private GameObject _btnNews;
		[SerializeField]
		private GameObject _newsWindowObj;
		[SerializeField]
		private GameObject _btnAgeLimit;
		[SerializeField]
		private GameObject _acceptTermsWindowObj;
		[SerializeField]
		private GameObject _btnTouchGuard;
		[SerializeField]
		private GameObject _btnAcceptTerms;
		[SerializeField]
		private GameObject _btnRefuseTerms;
		[SerializeField]
		private GameObject _btnShowTerms;
		[SerializeField]
		private GameObject _btnCheckTerms;
		[SerializeField]
		private GameObject _imgCheckGO;
		[SerializeField]
		private UILabel _copyright;
		/// <summary>
		/// -1 means no region has been chosen.
		/// </summary>
		private int _selectRegionId = -1;
		/// <summary>
		/// Empty while no terms page is open, otherwise one of the two terms URLs below.
		/// </summary>
		private string acceptTermsURL = string.Empty;
		private bool _isCheckedTerms;
		private string ageLimitTitle;
		private string ageLimitDesc;
		/// <summary>
		/// Resource paths read once in Awake.
		/// </summary>
		private const string AGE_LIMIT_TITLE_DIRECTORY_PATH = "GameData/AgeLimitGuide/China/Title.txt";
		private const string AGE_LIMIT_DESC_DIRECTORY_PATH = "GameData/AgeLimitGuide/China/Desc.txt";
		/// <summary>
		/// Shown first in the terms flow; accepting it moves on to the user agreement.
		/// </summary>
		private const string PRIVACY_POLICY_URL = "http://www.terms.example/pages/2734";
		private const string USER_AGREEMENT_URL = "http://www.terms.example/pages/2733";
		private const int DEFAULT_TITLE_INDEX = 0;
		private const int JAPAN_TITLE_INDEX = 1;
	}
}
