/*
 * Root object that stays alive across scene loads. In Awake it sets static feature flags and hooks
 * Unity events, and in Start it creates the game's singletons and puts the state manager into its
 * CI state. From then on it forwards Unity's Update, LateUpdate and FixedUpdate ticks to the
 * network layer and to each manager singleton that exists. It routes scene-load, pause, quit,
 * low-memory and back-button events to the current GameState or to cleanup code. Restart tears
 * down per-session singletons and returns the state machine to CI, leaving the zone first when in
 * World.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ICSharpCode.SharpZipLib.Zip;
using PO.UI;
using PO.Network;
using PO.Logic;
using JsonFx.Json;
using System.Collections;
using System.Collections.Generic;
using System;
using PO;
using ZENMERO;

namespace PO
{
	public class Main : MonoBehaviour
	{
	    /// <summary>
	    /// Unity runs Awake before Start, so these flags are set before Start creates the
	    /// singletons.
	    /// </summary>
	    void Awake() 
	    {
			SentryInfoUpdate();
			// Captures the screen height at startup.
			Config.ACTUAL_SCREEN_HEIGHT = Screen.height;
			
			StartCoroutine(_ContentsFilterSetting());

			// Keeps this object, and the event handlers it registers, alive through scene changes.
			DontDestroyOnLoad(this);
			
			Application.logMessageReceived += _logMessageReceived;
			Application.lowMemory += _lowMemoryCallback;

			Application.backgroundLoadingPriority = ThreadPriority.Low;
		
			Main.EnableLog              = true;
			Main.EnableSound            = true;
			Main.EnableDeviceLog        = PlayerPrefs.GetInt( "PLAYER_PREFS__DEVICE_LOG_TOGGLE", 1 ) != 0;
			Main.EnableFileLog          = false;
			Main.EnableCloneableHero    = false;
			Main.NoDataReplace          = false;
			Main.EnableDeviceLog        = true;
			Main.EnableFileLog          = false;
			Main.AutoGameStart          = false;
			Main.IntroSkip              = false;
			
			Main.PlayWithoutServer		= false;

			Main.WithoutMonster			= false;
			Main.EnableQuest			= true;
			Main.AllHeroReady			= false;

			Main.UseLobbyItemSet		= false;
			
			Main.UseHive				= true;
			Main.UseHiveReal            = true;
			
			Main.UseCustomizngPreReserveEvent = false;
			
			Main.RemoveDamageDeviation = false;

			Main.ConnectServerTypeFromWeb = "";
			Main.CDN_PParam_Ver = "";

			// Stops the device screen from dimming or sleeping while the game runs.
			Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;

	        SceneManager.sceneLoaded += this.onSceneLoaded;
		}

		/// <summary>
		/// Reads a URL from the contents_filter_front text asset, then downloads, decrypts and
		/// parses a JSON dictionary and hands it to ContentsFilter.Parsing. It stops quietly if the
		/// asset is missing, if the result is not a dictionary, or after a fifth failed request.
		/// </summary>
		private IEnumerator _ContentsFilterSetting()
		{
			// Init runs before any download, so the filter is set up even when the fetch is
			// skipped or fails.
			ContentsFilter.Init();
			
			TextAsset taContentsFilter = Resources.Load( "contents_filter_front" ) as TextAsset;
			
			if( taContentsFilter == null )
				yield break;
			
			string url = taContentsFilter.text;
			
	        // 캐쉬 무력화 시키기.
	        var custom_header = new Dictionary<string,string>();
	        custom_header.Add("Cache-Control", "no-cache, no-store");
	        // A fresh GUID query value plus no-cache headers keeps caches from serving a stale
	        // copy; the same URL is reused for every retry.
	        url = string.Format("{0}?p={1}", url, System.Guid.NewGuid());

	        int tried_count = 0;
	        
	        while(true)
			{
				using( WWW www = new WWW( url, null, custom_header ) )
				{
					yield return www;
					
			        // Retries follow immediately with no delay, up to five requests in all.
			        ++tried_count;
			        
					if (www != null && String.IsNullOrEmpty(www.error))
			        {
			            string encryptedData = www.text;

			            string key			= string.Empty;
			            string decryptedData = AesHelper.Decrypt(encryptedData, out key);
			            
			            var dict = JsonReader.Deserialize( decryptedData ) as Dictionary<string,object>;
			            
			            // A response that is not a dictionary ends the loop without a retry.
			            if ( dict == null )
			                break;
			                
			    		ContentsFilter.Parsing( dict, smart_beat_gameobject );
			    		
			            break;
			        }
			        else if ( tried_count == 5 )
			        {
			            break;
			        }
			    }
			}
		}
		
		[SerializeField]
	    bool                            clearPlayerPrefs;

	    [SerializeField]
	    GameObject						smart_beat_gameobject;

		public static bool s_unloadIngamePopupWindow = true;
		public static bool s_hdrSupportPixelCheckPass = false;
		
		#region properties
		public static bool PlayWithoutServer { get; set; } // when true : Not Use HttpServer nor GameServer

		public static bool WithoutMonster { get; set; } // when true : Not add Monsters
		public static bool EnableQuest { get; set; }// when true : quest active	
		public static bool AllHeroReady { get; set; } // when true : Skip Select Hero Animation

		public static string LoginAuthKey { get; set; }
		public static string LoginAuthPwd { get; set; }
		public static string LoginServerIP { get; set; }

		public static string ConnectServerTypeFromWeb { get; set; }

		public static string CDN_PParam_Ver { get; set; }

		public static bool UseLobbyItemSet { get; set; }

		public static bool RemoveDamageDeviation { get; set; }

		public static bool UseHive { get; set; }
		public static bool UseHiveReal { get; set; }

		public static bool EnableLog { get; set; }
		public static bool EnableDeviceLog { get; set; }
		public static bool EnableFileLog { get; set; }

		public static bool EnableCloneableHero { get; set; }
		public static bool EnableSound { get; set; }

		public static bool UseCustomizngPreReserveEvent { get; set; } // 스크립팅된 예약 이벤트를 사용할지 안할지..

		public static bool IsIgnoreTimeout { get; set; }

		public static bool NoDataReplace { get; set; }

		public static bool IntroSkip { get; set; }
		public static bool AutoGameStart { get; set; }

		/// <summary>
		/// True exactly when PlayWithoutServer is true.
		/// </summary>
		public static bool IsSandbox 
		{
			get 
			{
				if (Main.PlayWithoutServer == false) 
				{
					return false;
				}

				return true;
			}
		}
		#endregion
	    
		/// <summary>
		/// On the Windows player the login account comes from PCSettings, and the app quits if that
		/// fails to initialise. The state manager switches to CI before BalanceManager and
		/// AdManager are created.
		/// </summary>
		void Start() 
		{
			Options.initForStartup();

	        if (RuntimePlatform.WindowsPlayer == Application.platform)
	        {
	            PCSettings clientSettings = gameObject.AddComponent<PCSettings>();

	            if (clientSettings.Init())
	            {
	                Main.LoginAuthKey = clientSettings.GetAccount();
	                Main.LoginServerIP = "";
	            }
	            else
	            {
	                Debug.Log("PC에서 서버연결 실행하려면 배치파일을 이용해주세요");
	                Application.Quit();
	            }
	        }

			SingletonMB<AnalyticsMain>._createSingleton();
			AnalyticsMain.Instance.Init();
			
			SimpleProfiler.CreateSingleton();

			HiveMain.startup();
			
			HideSingletonMB< CoroutineDelegate >._createSingleton();
			SingletonMB<TimeoutPool>._createSingleton();
			SingletonMB<ResourceManager>._createSingleton();
			
			
			Singleton<GameStateManager>._createSingleton();
			
			Singleton<Network.PacketChecker>._createSingleton();
			SingletonMB<TalionUtilPlugin>._createSingleton();
			
			HideSingletonMB<TimeIntervalEventCheck>._createSingleton();

			Singleton<PO.UI.NGUIUpdater>._createSingleton();
			Singleton<Updater>._createSingleton();
			
			Singleton<CooltimeManager>._createSingleton();

			Singleton<GameStateManager>.Instance.changeState(GameState.Type.CI);

			Singleton<BalanceManager>._createSingleton();
					
			SingletonMB<AdManager>._createSingleton();
			
			_SystemInfoLog();
		}

		public static void SentryInfoUpdate()
		{
		}

		private void _SystemInfoLog()
		{
		}

		/// <summary>
		/// dt is Time.smoothDeltaTime and fixedDt is the unscaled delta; each manager receives one
		/// or the other. The network update sits in a try block so that an exception is logged and
		/// the managers are still ticked this frame.
		/// </summary>
		void Update()
		{
			float dt = Time.smoothDeltaTime;
			float fixedDt = Time.unscaledDeltaTime;

			try
			{
				Network.Interface.update(dt);
			}
			catch (Exception ex) 
			{
				Logger.error("Main.Update Network.Interface.update exception: {0}", ex.Message);
			}

			// Each manager is ticked only if its singleton currently exists.
			if (Singleton<GameStateManager>.Instance != null)
			{
				Singleton<GameStateManager>.Instance.update(dt, fixedDt);
			}
			if (Singleton<PO.UI.NGUIUpdater>.Instance != null)
			{
				Singleton<PO.UI.NGUIUpdater>.Instance.update(dt);
			}
			if (Singleton<Updater>.Instance != null)
			{
				Singleton<Updater>.Instance.update(fixedDt);
			}
			if (Singleton<CooltimeManager>.Instance != null)
			{
				Singleton<CooltimeManager>.Instance.update(dt);
			}
			if (Singleton<Network.PacketChecker>.Instance != null)
			{
				Singleton<Network.PacketChecker>.Instance.update(fixedDt);
			}
			
			// On Android, Unity reports the hardware back button as KeyCode.Escape.
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				OnTouchBackButton();
			}
		}

		void LateUpdate()
		{
			float dt = Time.smoothDeltaTime;
			float fixedDt = Time.unscaledDeltaTime;

			if (Singleton<GameStateManager>.Instance != null)
			{
				Singleton<GameStateManager>.Instance.lateUpdate(dt, fixedDt);
			}
			if (Singleton<PO.UI.NGUIUpdater>.Instance != null)
			{
				Singleton<PO.UI.NGUIUpdater>.Instance.lateUpdate(dt);
			}
			if (Singleton<Updater>.Instance != null)
			{
				Singleton<Updater>.Instance.lateUpdate(fixedDt);
			}
		}

		/// <summary>
		/// Passes the same smoothed and unscaled frame deltas as Update rather than
		/// Time.fixedDeltaTime.
		/// </summary>
		void FixedUpdate()
		{
			float dt = Time.smoothDeltaTime;
			float fixedDt = Time.unscaledDeltaTime;

			if (Singleton<GameStateManager>.Instance != null)
			{
				Singleton<GameStateManager>.Instance.fixedUpdate(dt, fixedDt);
			}
			if (Singleton<PO.UI.NGUIUpdater>.Instance != null)
			{
				Singleton<PO.UI.NGUIUpdater>.Instance.fixedUpdate(dt);
			}
			if (Singleton<Updater>.Instance != null)
			{
				Singleton<Updater>.Instance.fixedUpdate(fixedDt);
			}
		}

		/// <summary>
		/// Skips build index 0 and the scene named Main, and hands every other loaded scene to the
		/// current state.
		/// </summary>
		void onSceneLoaded(Scene scene, LoadSceneMode mode)
		{
			if (scene.buildIndex == 0) {
				return;
			}
				
			if (scene.name == "Main") {
				return;
			}
			
			if (Singleton<GameStateManager>.Instance == null) {
				return;
			}

			GameState currentState = 
				Singleton<GameStateManager>.Instance.current();

			if (currentState != null) {
				currentState._onSceneLoadComplete(scene);
			}
		}
		
		/// <summary>
		/// With a current state, forwards the pause flag and saves the profiler file. Without one,
		/// logs an error and shows a reconnect-failure message box whose close returns to the
		/// title.
		/// </summary>
		void OnApplicationPause(bool pause)
		{
			if (Singleton<GameStateManager>.Instance == null) {
				return;
			}
				
			GameState current_state = Singleton<GameStateManager>.Instance.current();
			if (current_state != null) {
				current_state.OnAppPause(pause);
				SimpleProfiler.SaveFile();
			}
			else
			{
				Logger.error("current_state is null. pause = {0}", pause);
				
				SingletonMB<MessageBoxManager>.Instance.Show(
					StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_ERROR_TITLE),
					StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_FAIL_RECONNECT_TO_SERVER),
					PO.UI.eMessageBox.OK,
					"SndUI_Popup_01",
					6,
					true,
					980).SetCallbackCloseFinished(() => { MaintenancePopup.gotoTitle();});	
			}
		}

		/// <summary>
		/// Stops TimeKey, shuts down chat, messaging, parameters and packet checking, clears the
		/// world environment, disconnects network clients and saves the profiler data.
		/// </summary>
		void OnApplicationQuit()
		{
			TimeKey.stop();
			
			if (Singleton<ChatManager>.Instance != null)
			{
				Singleton<ChatManager>.Instance.DisconnectServer();
				Singleton<ChatManager>._destroySingleton();
			}

			SingletonMB<WebSocketMessenger>._destroySingleton();

			if (PParam.Instance != null) 
			{
				PParam.Destroy();
			}

			if (SingletonMB<MessageBoxManager>.Instance != null)
			{
				SingletonMB<MessageBoxManager>.Instance.Destroy();
				
				SingletonMB<MessageBoxManager>._destroySingleton();
			}

			if (Singleton<Network.PacketChecker>.Instance != null)
			{
				Singleton<Network.PacketChecker>.Instance.Clear();
				Singleton<Network.PacketChecker>._destroySingleton();
			}
			
			if (SingletonMB<World>.Instance != null)
			{
				if (SingletonMB<World>.Instance.EnvironmentManager != null)
					SingletonMB<World>.Instance.EnvironmentManager.Clear();
			}

			// Each client type is disconnected only if it is registered with Network.Interface.
			if (Network.Interface.containsKey<Network.ILogin>( ) == true)
				Network.Interface.client<Network.ILogin>().disconnect();
			if (Network.Interface.containsKey<Network.IContents>( ) == true)
				Network.Interface.client<Network.IContents>().disconnect();
			if (Network.Interface.containsKey<Network.IGame>( ) == true)
				Network.Interface.client<Network.IGame>().disconnect();
		
			SimpleProfiler.SaveFile();
			SimpleProfiler.DestroySingleton();
		}

		void _logMessageReceived(string condition, string stackTrace, LogType type) 
		{
			switch (type) {
			case UnityEngine.LogType.Warning:
				break;

			case UnityEngine.LogType.Exception:
				break;
			}
		}
		
		/// <summary>
		/// Logs total allocated memory in megabytes, then has ResourceManager clean up if it
		/// exists.
		/// </summary>
		void _lowMemoryCallback()
		{
			long totalAllocatedMemory = Utility.bytesToMegaBytes(UnityEngine.Profiling.Profiler.GetTotalAllocatedMemoryLong());
			
			Logger.error("Low Memory !!!! Clean UP !!!!!! - {0}", totalAllocatedMemory);
			Logger.error("Low Memory !!!! Clean UP !!!!!! - {0}", totalAllocatedMemory);
			Logger.error("Low Memory !!!! Clean UP !!!!!! - {0}", totalAllocatedMemory);
			Logger.error("Low Memory !!!! Clean UP !!!!!! - {0}", totalAllocatedMemory);
			Logger.error("Low Memory !!!! Clean UP !!!!!! - {0}", totalAllocatedMemory);
			
			if (SingletonMB<ResourceManager>.Instance != null)
			{
				SingletonMB<ResourceManager>.Instance.Cleanup();
			}
		}
		
	    /// <summary>
	    /// Ignored while Loading is missing or still loading. Outside the World state, an open
	    /// message box gets the key first, and the current state handles it only if the box does
	    /// not.
	    /// </summary>
	    void OnTouchBackButton() {
			if (SingletonMB<Loading>.Instance == null || SingletonMB<Loading>.Instance.NowLoading())
				return;
			
			GameState current_state = Singleton<GameStateManager>.Instance.current();

			if (current_state.getType() != GameState.Type.World && 
				SingletonMB<MessageBoxManager>.Instance != null && 
				SingletonMB<MessageBoxManager>.Instance.GetTop() != null && 
				SingletonMB<MessageBoxManager>.Instance.OnTouchBackButton() == true) {
				// MessageBox에서 backbutton check
				return;
			}

			current_state.OnEscapeKey();
		}
		
	    /// <summary>
	    /// The language argument is unused; this simply restarts.
	    /// </summary>
	    public static void RestartOnLanguageOption(PParam3.PParamData_One.LanguageType language_type) {
			Restart();
		}

		/// <summary>
		/// In World with a live World singleton, _restart runs after the leave-zone request,
		/// whichever callback it ends with.
		/// </summary>
		public static void Restart() 
		{
			if (Singleton<GameStateManager>.Instance.current().getType() == GameState.Type.World && 
				SingletonMB<World>.Instance != null) 
			{
				SingletonMB<World>.Instance.ReqLeaveZone(_restart, _restart);
			} 
			else 
			{
				_restart();
			}
		}

	    /// <summary>
	    /// From None, Error or Prepare it only switches back to CI. From any other state it
	    /// destroys the world, UI, message boxes, containers, sound, chat and messaging singletons,
	    /// clears the containers' Loaded flags, then enters CI and clears culture info.
	    /// </summary>
	    private static void _restart() {
			GameState.Type prev_state = Singleton<GameStateManager>.Instance.current().getType();
			if (prev_state == GameState.Type.None ||
			    prev_state == GameState.Type.Error ||
			    prev_state == GameState.Type.Prepare) {
				Singleton<GameStateManager>.Instance.changeState(GameState.Type.CI);

				return;
			}

			if (prev_state == GameState.Type.World && SingletonMB<World>.Instance != null) 
			{
				SingletonMB<World>.Instance.destroy();
				SingletonMB<World>._destroySingleton(); // World object은 프리팹이 아니라 직접 만들어서 써서 리셋 시켜줍니다.s
			}

			// The UI manager is reset before its GameObject is destroyed and its singleton
			// released.
			Singleton<PO.UI.Manager>.Instance.Reset( );

			if (SingletonMB<MessageBoxManager>.Instance != null)
			{
				SingletonMB<MessageBoxManager>.Instance.Destroy();
				
				SingletonMB<MessageBoxManager>._destroySingleton();
			}

			GameObject.Destroy(PO.UI.Manager.Instance.gameobject);
			Singleton<PO.UI.Manager>._destroySingleton();
			SingletonMB<DebugGeometry>._destroySingleton();
			HideSingletonMB<CurveDataContainer>._destroySingleton();
			HideSingletonMB<LightEffectDataContainer>._destroySingleton();

			SingletonMB<PO.UI.UIPrefabContainer>._destroySingleton();
			SingletonMB<Loading>._destroySingleton();

			SoundManager.Instance.retriveAll();
			SoundManager.Instance.destroy();

			Singleton<SoundManager>._destroySingleton();

			ChatManager.Instance.DisconnectServer();
			Singleton<ChatManager>._destroySingleton();

			SingletonMB<WebSocketMessenger>._destroySingleton();

			FXContainer.Instance.clear();
			HideSingletonMB<FXContainer>._destroySingleton();
			FXContainer.Loaded = false;

			SingletonMB<TimeScaleManager>._destroySingleton();
			
			HideSingletonMB< ProjectileContainer >._destroySingleton( );
			ProjectileContainer.Loaded = false;
			
			AudioSourceContainer.destroy();
			AudioSourceContainer.Loaded = false;
			
			SingletonMB<ShaderContainer>._destroySingleton();
			
			Singleton<GameStateManager>.Instance.changeState(GameState.Type.CI);

			Utility.ClearCultureInfo();
		}
	}
}
