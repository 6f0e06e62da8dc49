/*
 * Runs the title screen state: on entry it resets login-related singletons, prepares the server
 * region list, and queues a loading sequence that runs the _init coroutine and loads the empty and
 * title scenes before _loadComplete builds the title UI. _init picks the auth key and login region
 * from saved preferences. _loadComplete plays the title movie, and the movie's end or failure
 * leads to _Hide, which creates the login module. Finishing login through _loginCompleted
 * initializes PParam data for the chosen region and switches to the Character state.
 * _serverGroupBox, _regionPParamID and _title_ui are shared across these steps, so
 * _InitServerGroupBox must run before _init is iterated and _loadComplete must run before _Hide.
 */
using Newtonsoft.Json;
using Shared;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using PO.UI;
using PO.Network;
using PO.Webman;
using T = PParam3.PParamData_One._ID_TextTable;

namespace PO
{
    /// <summary>
    /// 타이틀 진입
    /// </summary>
	public sealed class GameState_Title : GameState
	{
        private TitleUI         _title_ui = null;              //!< UI_Title 인스턴스
        private LoginModule _login_module = null;
        /// <summary>
        /// Holds the value read from the auth_key preference during _init, and is only read there
        /// when Main.LoginAuthKey was empty.
        /// </summary>
        private string                _auth_key = string.Empty;
        /// <summary>
        /// Stays -1 until _init finds login server region data; _loadComplete passes it to the
        /// title UI to set up the region selector.
        /// </summary>
        private int _regionPParamID = -1;
        /// <summary>
        /// Created once by _InitServerGroupBox and kept on later entries; only its data is
        /// refreshed each time.
        /// </summary>
        private ServerRegionGroupBox _serverGroupBox;

        public GameState_Title()
			: base(GameState.Type.Title)
		{
		}

		public override bool enter(GameState.Type prev_type)
		{
            HiveMain.clear();
            // The title UI and the account-connection widget call back into this state through
            // these static hooks: a test-value change rebuilds the network and login module, and a
            // refresh request is forwarded to the current login module.
            TitleUI.ChangedTestValue = _changedTestValue;
            WigTitleAccountConnection.RefreshServerList = _refreshServerList;
            Manager.Instance.IgnoreHideResponse = false;
			
            if( !base.enter(prev_type) )
                return false;
            // Must run before the loading sequence starts, because _init reads _serverGroupBox.
            _InitServerGroupBox();
            SingletonMB<Loading>.Instance.Show(Loading.Type.Normal);
            SingletonMB<Loading>.Instance.AddLoadingInfo( "0%", StringTable.GetString(T.T_COMMON_LOADING_1) );
            // Calling _init() here only builds the iterator; its body runs when the loader steps
            // through it.
            SingletonMB<Loading>.Instance.AddItem_Method("30%", _init());
			SingletonMB<Loading>.Instance.AddItem_Scene( "10%", "Scene_Empty" );
            SingletonMB<Loading>.Instance.AddItem_Scene( "60%", "Scene_Title" );

            SingletonMB<Loading>.Instance.LoadStart( "100%", _loadComplete );

            // The title runs with a temporary frame cap that leave undoes with restoreLimitFPS.
            Options.temporaryLimitFPS(Options.Framerate.Frame_30);

            HivePromotion.init();
			return true;
		}


        
        private IEnumerator _NetworkSetup()
        {
            SingletonMB<Loading>.Instance.SetMethodUpdateCount(1);
            PO.Network.Interface.setup();
            yield return null;
            SingletonMB<Loading>.Instance.MethodUpdateComplete();
        }        

        private IEnumerator _init()
        {
            // The count of 6 matches the six MethodUpdateProgress calls below, one per step, which
            // are followed by MethodUpdateComplete.
            SingletonMB<Loading>.Instance.SetMethodUpdateCount(6);

            Singleton<Account>.Instance.clearAll();
            SingletonMB<Loading>.Instance.MethodUpdateProgress();
            yield return null;

            SingletonMB<Loading>.Instance.MethodUpdateProgress();
            yield return null;

            // An auth key already set on Main is kept; otherwise the saved auth_key preference
            // decides it, and PlayerPrefs.GetString returns an empty string when that key is
            // missing.
            if(string.IsNullOrEmpty(Main.LoginAuthKey))
            {
                _auth_key = UnityEngine.PlayerPrefs.GetString("auth_key");

                // With the Webman account option on, only a saved key starting with the ordinal
                // prefix wm: is adopted; any other saved key leaves Main.LoginAuthKey empty.
                if(WebmanAuthConfig.UseWebmanAccount)
                {
                    if(!string.IsNullOrEmpty(_auth_key) && _auth_key.StartsWith("wm:", System.StringComparison.Ordinal))
                        Main.LoginAuthKey = _auth_key;
                }
                else
                {
                    if(string.IsNullOrEmpty(_auth_key))
                    {
                        // Without a saved key, a new GUID in N format (32 hex digits, no hyphens)
                        // becomes the login key.
                        System.Guid guid = System.Guid.NewGuid();
                        Main.LoginAuthKey = guid.ToString("N");
                    }
                    else
                    {
                        Main.LoginAuthKey = _auth_key;
                    }
                }
            }
            SingletonMB<Loading>.Instance.MethodUpdateProgress();
            yield return null;

            int region_pparam_id = -1;
            // The region falls back to FindCurrentLobbyRegionID in three cases: no saved value
            // (the -1 default), a saved ID the group box rejects, or an ID with no login server
            // region data. For example, a saved 7 that IsValidRegionId rejects is replaced by the
            // current lobby region before the lookup.
            region_pparam_id = UnityEngine.PlayerPrefs.GetInt("lobby_region_id", -1);
            if (region_pparam_id == -1)
                region_pparam_id = _serverGroupBox.FindCurrentLobbyRegionID();
            else
            {
                if (!_serverGroupBox.IsValidRegionId(region_pparam_id))
                    region_pparam_id = _serverGroupBox.FindCurrentLobbyRegionID();
            }

            var regionData = PParam.Instance.GetData_LoginServerRegion(region_pparam_id);
            if(regionData == null)
                region_pparam_id = _serverGroupBox.FindCurrentLobbyRegionID();

            // Looked up again because the fallback may have changed the ID; if this lookup also
            // fails, no server IP, Hive server ID or region data is set, and _regionPParamID keeps
            // its earlier value.
            regionData = PParam.Instance.GetData_LoginServerRegion(region_pparam_id);
            if (regionData != null)
            {
                Main.LoginServerIP = regionData.IP;
                _regionPParamID = region_pparam_id;
                HiveUtil.setServerID(HiveUtil.ServerType.Region, regionData.HiveServerID);
                Account.Instance.CurrentRegionData = regionData;
            }
            
            SingletonMB<Loading>.Instance.MethodUpdateProgress();
            yield return null;
            
            // The timeline dictionary is cleared and then refilled from the timelines of three
            // fixed hero entries.
            TimeLineContainer.Clear();
            TimeLineContainer.PrepareDictionary(PParam.Instance.GetData_Hero(1918).Timeline, true);
            TimeLineContainer.PrepareDictionary(PParam.Instance.GetData_Hero(1919).Timeline, true);
            TimeLineContainer.PrepareDictionary(PParam.Instance.GetData_Hero(1920).Timeline, true);
            SingletonMB<Loading>.Instance.MethodUpdateProgress();
            yield return null;

            // Both the contents and login clients are disconnected before the title UI is built.
            Network.Interface.client<IContents>().disconnect();
            Network.Interface.client<ILogin>().disconnect();
            SingletonMB<Loading>.Instance.MethodUpdateProgress();
            yield return null;

            SingletonMB<Loading>.Instance.MethodUpdateComplete();
        }
        
        public override bool leave()
        {
			if( !base.leave() )
				return false;
           
            if( _title_ui != null)
            {
                // The title UI object is destroyed immediately, then ResourceManager.Cleanup runs
                // after it is gone.
                UnityEngine.Object.DestroyImmediate(_title_ui.gameObject);
                SingletonMB<ResourceManager>.Instance.Cleanup();
				_title_ui = null;
            }
			// Movie 정지
			Singleton<MovieManager>.Instance.Stop();

            // Undoes the temporary frame cap set in enter.
            Options.restoreLimitFPS();

            if(SingletonMB<MessageBoxManager>.Instance != null)
                SingletonMB<MessageBoxManager>.Instance.Clear();

			return true;
        }
        
        public override void update(float elapsed_time, float unscaled_elasped_time)
        {
            if (_title_ui != null)
                _title_ui.update(elapsed_time);
        }

        public override void lateUpdate(float elapsed_time, float unscaled_elasped_time)
        {
        }

        public override void fixedUpdate(float elapsed_time, float unscaled_elasped_time)
        {
        }

        public override void OnEscapeKey()
        {
            if ( _title_ui == null )
            {
                return;
            }
            // An escape handler set on the title UI takes precedence; the exit prompt appears only
            // when none is set.
            if (_title_ui.OnTouchEscapeKey != null)
            {
                _title_ui.OnTouchEscapeKey();
                return;
            }

            HiveMain.showExit();
        }

        public override void OnAppPause(bool pause)
        {
        }
        public override void _onSceneLoadComplete(Scene scene)
        {   
            if ( scene.name == "Scene_Title" )
            {
            }
        }

        private void _loadComplete()
        {
            Manager.Instance.Setup(Manager.UIType.Title);
            _title_ui = Manager.Instance.GetUIBase<TitleUI>();
            _title_ui.SetAuth(Main.LoginAuthKey);
            _title_ui.SetIPToInputUI(Main.LoginServerIP);
            List<int> valid_display_server_id = _serverGroupBox.GetValidDisplayServerID();
    
            // The region ID chosen in _init and the displayable server IDs from the group box
            // initialize the region selector; the ID is -1 if no region data was ever found.
            _title_ui.InitServiceRegionInfo(_regionPParamID, valid_display_server_id);
            _title_ui.InitLoginPing();
            
            // 타이틀 화면 사운드 재생
            
            Singleton<SoundManager>.Instance.startBGM( Config.TitleBGM, true, 0, Config.TitleBGMFadeInTime );
            // The first and last callbacks both hide the loading screen after 0.5 seconds, the
            // first keeping the title background hidden and the last showing it. A play failure,
            // reported through the failure callback or a false return, also shows the background
            // after the same delay.
            if( Singleton<MovieManager>.Instance.Play( null, "TitleMovie.mp4", string.Empty, Manager.Layer.BOTTOM, 100, true, false, true, true, 0.0f, () => {
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer( 0.5f, () => {
                    _Hide(false);
                });
            }, null, _Callback_MoviePlay_Fail, () => {
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer( 0.5f, () => {
                    _Hide(true);
                });
            }) == false )
            {
                _Callback_MoviePlay_Fail();
            }
        }

        private void _Callback_MoviePlay_Fail()
        {
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer( 0.5f, () => {
                _Hide(true);
            });
        }

        /// <summary>
        /// Hides the loading screen, creates a fresh login module, then sets the title background;
        /// a missing singleton is logged instead of stopping the remaining steps.
        /// </summary>
        private void _Hide( bool showBackground )
        {
            if ( SingletonMB<Loading>.Instance != null )
                SingletonMB<Loading>.Instance.Hide();
            else
                Logger.error("Loading.Instance가 null 이다!!!");

            _refreshLoginModule();

            if ( _title_ui != null )
                _title_ui.ShowBackgound(showBackground);
            else
                Logger.error("_title_ui가 null 이다!!!");
        }

        private void _refreshLoginModule()
        {
            // The Normal type goes through the factory's non-FastPass branch, so each call
            // replaces _login_module with a new LoginModule_DevLS bound to the current title UI.
            _login_module = LoginModuleFactory.create(LoginModuleType.Normal, _title_ui);
            _login_module.setup(_loginCompleted);
        }

        private void _loginCompleted()
        {
            // On success, the loaded data is replaced with region-specific values for the Hive
            // server ID stored in CurrentRegionData during _init, then the second-class skill
            // mapping is built; a failure is only logged.
            PParam.Init((bool result, string error_message) => {
                if ( result == true )
                {
                    PParam.replaceDataForRegion(Account.Instance.CurrentRegionData.HiveServerID);
                    PParam.CreateSecondClassSkillToSrcSkill();
                }
                else
                    Logger.error("PParam 초기화 실패, {0}", error_message);
            });
            
            SingletonMB<AnalyticsMain>.Instance.SingularModule.SetUserID( Main.LoginAuthKey );
            
            // The change to the Character state is requested right after PParam.Init is called,
            // without waiting for its callback.
            Singleton<GameStateManager>.Instance.changeState( GameState.Type.Character );

            if ( _title_ui != null )
                _title_ui.gameObject.SetActive(false);
        }

        private void _refreshServerList()
        {
            if(_login_module != null)
                _login_module.refreshServerList();
        }

        private void _changedTestValue()
        {
            // Both clients are disconnected and the network interface is set up again before a new
            // login module is created with the changed values.
            PO.Network.Interface.client<PO.Network.IContents>().disconnect();
            PO.Network.Interface.client<PO.Network.ILogin>().disconnect();
            PO.Network.Interface.setup();

            _refreshLoginModule();
        }

        private void _InitServerGroupBox()
        {
            // The local region list is loaded into AssetBundleDownloader only when the group box
            // is first created; InitData then reads ServerDisplayData on every entry.
            if (_serverGroupBox == null)
            {
                string _;
                AssetBundleDownloader.TryLoadLoginServerRegionFromLocalBundleAddressList(out _);
                _serverGroupBox = new ServerRegionGroupBox();
            }
            _serverGroupBox.InitData(AssetBundleDownloader.ServerDisplayData);
        }
	}
}
