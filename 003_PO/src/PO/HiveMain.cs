/*
 * Drives login around the hive AuthV4 SDK and a separate plugin manager. initAuthSystem runs a
 * region maintenance check and records AuthSetupCompleted. startAuthProcess and
 * CompleteAuthWithEmptyPlayerInfo need that flag before they build a fresh HivePlayerInfo on the
 * next frame and hand it to their caller. The stored callbacks for setup, auth and provider checks
 * are cleared right after they are called, so each request is answered once. The class also opens
 * terms pages through WebviewManager, compares the device's provider account with the signed-in
 * one, and returns to the Title state on logout, with all state kept in static fields shared by
 * the whole app.
 */
using static hive.AuthV4;
using hive;

namespace PO {
	using System;
	using System.Collections.Generic;
	using PO.Logic;
	using UnityEngine;
	using DateTime = System.DateTime;
	using TimeSpan = System.TimeSpan;


	public static class HiveMain {

	#region PROPERTY
	/// <summary>
	/// True only after the maintenance check in initAuthSystem reports no maintenance;
	/// startAuthProcess and CompleteAuthWithEmptyPlayerInfo refuse to run while it is false.
	/// </summary>
	public static bool AuthSetupCompleted { get; private set; }

	private static System.Action<bool, int, int> AuthSetupCallback = null;
	private static System.Action<hive.ResultAPI.ErrorCode, HivePlayerInfo> AuthCallback = null;
	private static System.Action<bool> CheckProviderCallback = null;

	private static System.Action<bool> ConflictAccountUIRefreshCallback = null;
	private static System.Action ProfileImageLoadCompletedCallback = null;

	private static bool ConflictAccount_WithChangeScene = false;
	
	/// <summary>
	/// Persisted in PlayerPrefs under "auth_logout", so it survives restarts; any nonzero stored
	/// value reads as true, and a missing key reads as false.
	/// </summary>
	private static bool NeedSelectProvider {
		set { PlayerPrefs.SetInt("auth_logout", value ? 1 : 0); }
		get { return PlayerPrefs.GetInt("auth_logout", 0) != 0; }
	}

	#endregion PROPERTY

	#region 인증 데이터

	public static string DeviceID { get; private set; }
	public static List<ProviderType> AllowedProviderList { get; private set; }
	public static HivePlayerInfo PlayerInfo { get; private set; }

	public static string AppID { get; private set; }

	/// <summary>
	/// Writes straight into the current PlayerInfo, so an auth process must have created one before
	/// this is called.
	/// </summary>
	public static void SetPlayerInfoIDText(string auth_key) {
		PlayerInfo.playerIDText = auth_key;
	}
	#endregion

	#region MAIN_FUNCTION
	public static void startup() {
	}

	public static void initAuthSystem(System.Action<bool, int, int> callback) {
		AuthSetupCallback = callback;
		bool auth_setuped = false;
		bool during_maintenace = false;
		// Both codes stay 999 unless the check demands the latest update, in which case both
		// become -1.
		int error_code = 999;
        int code = 999;

		HiveUtil.checkMaintenance(HiveUtil.ServerType.Region, (bool duringMaintenace, bool requireLatestUpdate, List<AuthV4MaintenanceInfo> maintenace_list) => {
                if(requireLatestUpdate) {
                    error_code = -1;
                    code = -1;
                }
                during_maintenace = duringMaintenace;
                // Setup counts as done only when there is no maintenance, so the success flag
                // passed on equals !duringMaintenace; e.g. an update required without maintenance
                // gives (true, -1, -1), maintenance without an update gives (false, 999, 999).
                auth_setuped = duringMaintenace ? false : true;

                AuthSetupCompleted = auth_setuped;
				AuthSetupCallback(auth_setuped == true && during_maintenace == false, error_code, code);
				// Cleared after its single call so the stored callback is not reused by a later
				// check.
				AuthSetupCallback = null;
			}
		);
	}

	/// <summary>
	/// Returns false and stores no callback when setup has not completed; true only means the work
	/// was queued for the next frame, not that sign-in has finished.
	/// </summary>
	public static bool startAuthProcess(System.Action<ResultAPI.ErrorCode, HivePlayerInfo> callback, bool force_select_provider = false) {
		if (AuthSetupCompleted == false) {
			Logger.error("Hive 인증 시스템의 초기화에 실패하여 인증 프로세스를 시작 할 수 없습니다.");
			return false;
		}
		
		AuthCallback = callback;
        
		// On the next frame the old PlayerInfo is destroyed to free its profile texture, replaced
		// by a parameterless HivePlayerInfo (a Dev account), and reported to the caller as
		// SUCCESS.
		HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
			if (PlayerInfo != null) {
				PlayerInfo.destroy();
			}
			PlayerInfo = new HivePlayerInfo();
			AuthCallback(ResultAPI.ErrorCode.SUCCESS, PlayerInfo);
			AuthCallback = null;
		});

		return true;
	}

	/// <summary>
	/// Unlike startAuthProcess, the callback is not kept in AuthCallback and may be null; when
	/// setup has failed it is answered at once with CANCELED and a null player.
	/// </summary>
	public static void CompleteAuthWithEmptyPlayerInfo(System.Action<ResultAPI.ErrorCode, HivePlayerInfo> callback) {
		if (AuthSetupCompleted == false) {
			Logger.error("Hive 인증 시스템의 초기화에 실패하여 인증 프로세스를 완료 할 수 없습니다.");
			
			if (callback != null) {
				callback(ResultAPI.ErrorCode.CANCELED, null);
			}
			
			return;
		}
		
		HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
			if (PlayerInfo != null) {
				PlayerInfo.destroy();
			}
			PlayerInfo = new HivePlayerInfo();
			if (callback != null) {
				callback(ResultAPI.ErrorCode.SUCCESS, PlayerInfo);
			}
		});
	}
	
	/// <summary>
	/// Drops the pending callbacks and the PlayerInfo reference without calling destroy on it;
	/// AuthSetupCompleted and CheckProviderCallback keep their values.
	/// </summary>
	public static void clear() {
		AuthSetupCallback = null;
		AuthCallback = null;
		PlayerInfo = null;
	}

	public static void logout() {
		// After the plugin finishes its logout, the ACCEPT_TERMS pref is reset to 0, the account
		// is marked not logged in, and the game changes to the Title state.
		PELLANIX.QYPluginManager.Logout(() => {
			PlayerPrefs.SetInt("ACCEPT_TERMS", 0);
			Singleton<Account>.Instance.QYLogined = false;
			_gotoTitle();
		});
	}
	
	public static void logoutDev(System.Action callback) {
		
	}
	
	public static void _logoutDev(System.Action callback) {
		
	}
	
	private static void _logout() {
		// A failed sign-out changes nothing and the game stays in its current state.
		signOut((ResultAPI result) => {
            if (!result.isSuccess()) {
                return;
            }
                    
            _gotoTitle();
		});
	}
	
	private static void _gotoTitle() {
		Singleton<GameStateManager>.Instance.changeState(GameState.Type.Title);
	}

	/// <summary>
	/// Only stores the callback; onDeviceProviderInfo answers and clears it later.
	/// </summary>
	public static void checkProvider(System.Action<bool> callback) {
		CheckProviderCallback = callback;
	}
	public static void showExit() {
		PELLANIX.QYPluginManager.SdkExit();
	}
	
	public static void connectProvider(ProviderType provider_type, bool with_change_scene, System.Action<bool> ui_refresh_callback, System.Action profile_image_load_completed_callback) {
		_connectProvider(provider_type, with_change_scene, ui_refresh_callback, profile_image_load_completed_callback);
	}
	
	public static void connectProviderWithSignin(ProviderType provider_type, System.Action<ResultAPI.ErrorCode, HivePlayerInfo> callback) {
		// Overwrites the shared AuthCallback, replacing any callback still pending from
		// startAuthProcess; the sign-in result arrives asynchronously.
		AuthCallback = callback;
		
		signIn(provider_type, onAuthV4SignIn_DeviceDefualtProvider);
	}

	public static void disconnectProvider(ProviderType provider_type, System.Action<bool> ui_refresh_callback, System.Action profile_image_load_completed_callback) {
		_disconnectProvider(provider_type, ui_refresh_callback, profile_image_load_completed_callback);
	}

	public enum QYTermsType
	{
		USER_ACCEPT_TERMS,
		PRIVACY_FEATURES_TERMS,
	}
		
	static string terms_url_user_accept="http://www.terms.example/pages/2734";
	static string terms_url_privacy_feature="http://www.terms.example/pages/2733";

	/// <summary>
	/// Set true once a terms web view has finished its open attempt, whether it succeeded or not,
	/// and false again when its close callback runs.
	/// </summary>
	static bool isLoadedTerms=false;
	public static bool LoadedTerms{
		get { return isLoadedTerms; }
		set { isLoadedTerms = value; }
	}
	/// <summary>
	/// Updated only when a terms web view opens successfully, so it holds the last terms type
	/// actually shown.
	/// </summary>
	static QYTermsType _currQyTermsType = QYTermsType.USER_ACCEPT_TERMS;
	public static QYTermsType CurrQyTermsType{
		get { return _currQyTermsType; }
	}
	
	public static void  showTerm(QYTermsType termsType)
	{
		_showTerm(termsType);
	}

	public static void inquire() {
		_inquire();
	}

	public static void showProfile() {
		_showProfile();
	}
	#endregion
		
	#region PRIVATE_FUNCTIONS

	
	private static void _autoLogin() {
		signIn(ProviderType.AUTO, onAuthV4SignIn);
	}

	private static void _signinDeviceDefaultProvider() {

	}
	
	private static void _connectProvider(ProviderType provider_type, bool with_change_scene, System.Action<bool> ui_refresh_callback, System.Action profile_image_load_completed_callback) {
	}

	private static void _showSelectLoginProvider() {
	}

	/// <summary>
	/// Picks the entry with the highest BattlePower; the strict comparison keeps the first of equal
	/// values, e.g. powers 5, 9, 9 select index 1. Returns null for a null or empty list, and also
	/// when no entry exceeds Int32.MinValue.
	/// </summary>
	private static SharedWeb.ResMyAccountInfo_MyAccount _selectDisplayTargetCharacter(SharedWeb.ResMyAccountInfo account_info) {
		if (account_info == null) {
			return null;
		}
		
		if (account_info.List == null || account_info.List.Count == 0) {
			return null;
		}
		
		SharedWeb.ResMyAccountInfo_MyAccount selected_data = null;
		int max_battle_power = Int32.MinValue;		// 최대 배틀 파워를 찾아라
		for (int i = 0; i < account_info.List.Count; ++i) {
			if (max_battle_power < account_info.List[i].BattlePower) {
				max_battle_power = account_info.List[i].BattlePower;
				selected_data = account_info.List[i];
			}
		}
		
		return selected_data;
	}

	private static void _selectConflictPlayer(bool with_change_scene, PlayerInfo conflict_player_hive_data, SharedWeb.ResMyAccountInfo conflict_player_server_data, System.Action<bool> ui_refresh_callback, System.Action profile_image_load_completed_callback) {
	}

	private static void _selectedConflict(hive.ResultAPI result, PlayerInfo player_info) {

	}
	
	private static void _showProfile(){}

	private static void _showTerm(QYTermsType termsType) {
		string url = string.Empty;
		switch (termsType)
		{
			case QYTermsType.USER_ACCEPT_TERMS:
				url = terms_url_user_accept;
				break;
			case QYTermsType.PRIVACY_FEATURES_TERMS:
				url = terms_url_privacy_feature;
				break;
		}

		// Runs when the web view reports its open result: success arms the close callback and
		// records termsType, failure clears both callbacks at once and logs the terms type.
		WebviewManager.OpenCallback = (bool success) =>
		{
			if (success)
			{
				WebviewManager.CloseCallback = _CloseTermsWebViewCallback;
				_currQyTermsType = termsType;
			}
			else
			{
				_CloseTermsWebViewCallback();
				
				Logger.error(string.Format("약관 {0} 웹뷰를 불러오는데 실패했다.",termsType));
			}

			// Set after both branches, so a failed open still ends with the flag true even though
			// _CloseTermsWebViewCallback has just set it false.
			isLoadedTerms=true;
		};
		// Both terms types use the same string table entry for the window title.
		string title=StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_PRIVACY_FEATURES);
		WebviewManager.ShowUrlPopupMargins(url,title,0.1f,0.1f,0f,0.3f,false,"#1E140C");
	}

	/// <summary>
	/// Clears both web view callbacks and the loaded flag, so the next _showTerm starts with no
	/// leftover handlers.
	/// </summary>
	private static void _CloseTermsWebViewCallback()
	{
		WebviewManager.OpenCallback = null;
		WebviewManager.CloseCallback = null;
		isLoadedTerms = false;
	}

	private static void _inquire() {
	
	}

	private static void _disconnectProvider(ProviderType provider_type, System.Action<bool> ui_refresh_callback, System.Action profile_image_load_completed_callback) {
	}
	#endregion
	
	#region CALLBACK
    private static void onAuthV4Setup(ResultAPI result, bool isAutoSignIn, string did, List<ProviderType> providerTypeList) {
        
    }

	private static void onAuthV4SignIn_DeviceDefualtProvider(ResultAPI result, PlayerInfo playerInfo) {	//playerInfo 인증한 playerInfo 입니다.
		
	}

	private static void onAuthV4SignIn(ResultAPI result, PlayerInfo playerInfo) {	//playerInfo 인증한 playerInfo 입니다.
		
    }

    private static void onDeviceProviderInfo_FromListener(ResultAPI result, ProviderInfo provider_info) {
        
    }

	/// <summary>
	/// Answers the callback stored by checkProvider: true when the device's provider account
	/// matches the signed-in one or could not be checked, false when the same provider type is
	/// linked to a different user ID. It reads PlayerInfo.providerInfoData, so a signed-in
	/// PlayerInfo and a pending callback are required.
	/// </summary>
	private static void onDeviceProviderInfo(ResultAPI result, ProviderInfo provider_info) {
		// A failed query or missing provider info counts as unchanged, so the caller carries on as
		// if nothing differs.
		if (result.isSuccess() == false || provider_info == null) {
            Logger.error("Hive Provider 변경 체크 - 실패({0})", result.toString());
            CheckProviderCallback(true);
            CheckProviderCallback = null;
			return;
		}
		
		// 인증 계정의 Provider 정보와 기기에 지정된 Provider 정보가 마지막 상태에서 변경되었는지 비교
		var it = PlayerInfo.providerInfoData.GetEnumerator();
		while (it.MoveNext()) {
			// Only entries of the device's provider type are compared; other linked providers
			// never cause a mismatch.
			if(it.Current.Value.providerType == provider_info.providerType) {
				if(it.Current.Value.providerUserId != provider_info.providerUserId) {
                    CheckProviderCallback(false);
                    CheckProviderCallback = null;
                    return;
				}
			}
		}
        
        CheckProviderCallback(true);
        CheckProviderCallback = null;
    }
	private static void _onExitCallback(ResultAPI result_api, PromotionEventType promotion_type) {
		// Quits the application only for the EXIT event; other promotion results are ignored.
		if (promotion_type == PromotionEventType.EXIT) {
			Application.Quit();
		}
	}
	#endregion
}

}
