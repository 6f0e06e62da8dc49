/*
 * Keeps one persistent world object alive across map changes. It drives the per-frame update,
 * late-update and fixed-update passes of the world's managers, runs the staged loading pipeline
 * that enters or reloads a map, and spawns the main, remote and sub heroes. A map change queues
 * coroutines and callbacks on the Loading singleton in a fixed order: resettable and initial
 * server data requests, a map reset, scene, UI and gimmick loading, monster pools, MapLoadComplete
 * and finally _hideMapLoadingScreen, which sets LoadCompleted and starts play. Server data is
 * fetched one request at a time through a shared action queue, and each reply advances that queue.
 * When the connection drops after loading, AutoReconnEnterZone switches the same pipeline into a
 * reconnection mode that keeps the scene, the main hero and NPCs where it can and restores the
 * saved battle power stats.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using CinemaDirector;
using PO.Auto;
using PO.Event;
using PO.GameMode;
using PO.Logic;
using PO.Network;
using Shared;
using PO.Skill;
using UnityEngine.AI;
using PO.UI;
using HeroVisibleData = Shared.HeroVisibleData;
using Random = UnityEngine.Random;
using ZENMERO;
using Action = System.Action;
using Quest = PO.Logic.Quest;
using Property = PO.Skill.Property;
using Synchronizer = PO.Network.Synchronizer;

namespace PO {
	public class World : SingletonMB<World> {
		/// <summary>
		/// Inspector-assigned scene roots. SetUnitContainer parents heroes, monsters and NPCs under
		/// the player, remote, enemy and npc roots. Move agents are created under moveAgentRoot,
		/// and DropObjectManager is initialised with dropItemRoot.
		/// </summary>
		[SerializeField]
		GameObject moveAgentRoot;
		[SerializeField]
		GameObject playerRoot;
		[SerializeField]
		GameObject remoteRoot;
		[SerializeField]
		GameObject enemyRoot;
		[SerializeField]
		GameObject npcRoot;
		[SerializeField]
		GameObject dropItemRoot;
		[SerializeField]
		GameObject projectileRoot;
		
		/// <summary>
		/// Assigned through setMapRoot. In a normal ResetMap and in _destroyMap its GameObject is
		/// destroyed and the property is nulled. Gimmicks and the map collider are parented under
		/// it, so they go away with it.
		/// </summary>
		public MapRoot MapRoot {
			get;
			private set;
		}
		
		/// <summary>
		/// Created lazily in MapLoadComplete from the current scene file name, only while it is
		/// null. It is destroyed together with MapRoot on a normal reset.
		/// </summary>
		public MapCollider MapCollider {
			get;
			private set;
		}

		public const string SceneName = "Scene_World";

		/// <summary>
		/// Set only near the end of Prepare. The update, late-update and fixed-update passes and
		/// OnEscapeKey do nothing until then.
		/// </summary>
		bool _prepared = false;
		/// <summary>
		/// True while any reason sits in _lockEscapeKeyList. LockEscapeKey and UnLockEscapeKey keep
		/// it in step, and Prepare clears it directly.
		/// </summary>
		bool _lockEscapeKey = false;

		/// <summary>
		/// The main hero's skill properties. Prepare creates it when it is null or while
		/// reconnecting. It is ticked every frame, and ChangeMainSkillPropertyContainer can swap it
		/// out.
		/// </summary>
		PO.Skill.PropertyContainer _main_skill_property_container = null;
		/// <summary>
		/// Skill containers for sub heroes, appended by SpawnSubHero and created on first use. A
		/// normal map reset or _destroyMap clears the list and sets it back to null.
		/// </summary>
		List<PO.Skill.PropertyContainer> _sub_skill_property_container_list = null;

		/// <summary>
		/// Filled asynchronously by the loadMainUI callback in _loadMainUI. Code paths that run
		/// before that callback see null.
		/// </summary>
		WorldMainUI _main_ui = null;
		GoodItemRecommander _goodItemRecommander = null;

		IGameSender _game_sender = null;

		/// <summary>
		/// Created once by the first Prepare and kept across map changes. _loadMainUI tells it the
		/// new map on normal loads.
		/// </summary>
		WorldLinkData _worldLinkData = null;

		LightEffector _light_effector = null;

		/// <summary>
		/// Stays HeroRef.Null until MapLoadComplete spawns or reuses the hero. It is reset on map
		/// reset, and while it is invalid all three update passes return early.
		/// </summary>
		HeroRef _main_hero = HeroRef.Null;

		/// <summary>
		/// Cutscene waiting to play. PlayCutscene fills it, and the load callback or
		/// PlayReservedCutscene plays it one frame later and then clears it.
		/// </summary>
		ReservedCutsceneData _reservedCutsceneData = null;

		/// <summary>
		/// Map markers added by the Add methods while a map loads. ResetMap clears them, and the
		/// Get methods hand out these live lists, not copies.
		/// </summary>
		List<PortalInfo> _portalInfoList = new List<PortalInfo>();
		List<DungeonGateInfo> _dungeonGateInfoList = new List<DungeonGateInfo>();
		List<WarpInfo> _warpInfoList = new List<WarpInfo>();

		/// <summary>
		/// FIFO of request actions. The initial and resettable server data loaders both append to
		/// it. Each reply handler pops and runs the next entry, so only one request in the chain is
		/// outstanding at a time.
		/// </summary>
		List<Action> _initialServerDataList = new List<Action>();

		/// <summary>
		/// False while the first-map intro cutscene is pending. StartPlay returns early until
		/// _OnEndIntroCutScene sets it back to true.
		/// </summary>
		bool _IntroComplete = true;

		/// <summary>
		/// Set when the server link drops before LoadCompleted. It blocks several post-load steps,
		/// and _HideLoadingUI_Delay clears it and then starts the reconnection reload.
		/// </summary>
		bool _disconnectedWhileLoading = false;
		public WigModeIcon.RVRState PreRVRState = WigModeIcon.RVRState.NONE;
		/// <summary>
		/// Reasons the escape key is locked. A reason appears at most once, and the key unlocks
		/// only when every reason has been removed.
		/// </summary>
		List<LockEscapeKeyType> _lockEscapeKeyList = new List<LockEscapeKeyType>();

		[NonSerialized]
		public GlobalFxSettingData m_fxSettingData;

		/// <summary>
		/// Cleared at the start of every ChangeMap.
		/// </summary>
		public List<WorldFxSetting> _worldFxSetting = new List<WorldFxSetting>();
		
		/// <summary>
		/// Null from the start of ResetMap until _loadMainUI assigns the incoming map's info. Code
		/// that runs in between has to expect null.
		/// </summary>
		public ChangeMapInfo CurrentMapInfo {
			get;
			private set;
		}

		/// <summary>
		/// Returns 0 while no map info is set, for example during a reset.
		/// </summary>
		public int CurrentMapResourceID
		{
			get
			{
				if (CurrentMapInfo == null)
				{
					return 0;
				}
				return CurrentMapInfo.ResourceID;
			}
		}
		
		/// <summary>
		/// Returns MapType.None while no map info is set.
		/// </summary>
		public MapType MapType
		{
			get
			{
				if (CurrentMapInfo == null)
				{
					return PO.MapType.None;
				}
				return CurrentMapInfo.MapType;
			}
		}
		
		/// <summary>
		/// Last alliance-owned field, tutorial or guild territory map entered, recorded in
		/// MapLoadComplete. makeDevLastestFieldMapInfo can build a fallback.
		/// </summary>
		public ChangeMapInfo LastestFieldMapInfo {
			get;
			private set;
		}
		
		/// <summary>
		/// Refreshed every late update and on disconnect, but only on Field maps. _ReloadWorld
		/// respawns the hero at this position and direction.
		/// </summary>
		public Vector3 LastestHeroPosition {
			get;
			private set;
		}
		
		public Vector3 LastestHeroDirection {
			get;
			private set;
		}
		
		public LandType DefaultLandType {
			get;
			private set;
		}
		
		/// <summary>
		/// Active game mode. InitWorld creates it, and _loadMainUI creates it again on normal
		/// loads. A reconnection keeps the existing instance.
		/// </summary>
		GameMode.Base _gamemode	= null;
		public WeatherManager _weatherManager = null;

		public GameObject MoveAgentRootGO{get{return moveAgentRoot;}}
		public GameObject PlayerRootGO{get{return playerRoot;}}
		public GameObject RemoteRootGO{get{return remoteRoot;}}
		public GameObject EnemyRootGO{get{return enemyRoot;}}
		public GameObject NpcRootGO{get{return npcRoot;}}
		public GameObject DropItemRootGO{get{return dropItemRoot;}}
		public GameObject ProjectileRootGO
		{

			get
			{
				return projectileRoot;
			}
		}

		public CutsceneManager CutsceneManager
		{
			get;
			private set;
		}
		
		public DropObjectManager DropObjectManager
		{
			get;
			private set;
		}

		public EscapeListenerManager EscapeManager
		{
			get;
			private set;
		}

		public EnvironmentManager EnvironmentManager
		{
			get;
			private set;
		}

		public AutoPlayManager AutoPlayManager
		{
			get;
			private set;
		}
		
		public UnitRenderManager UnitRenderManager
		{
			get;
			private set;
		}

		public TargetUnitManager TargetUnitManager { get; private set; }

		public SystemMessageDeliverer SystemMsgDeliverer
		{
			get;
			private set;
		}
		
		public RemoteInfoManager RemoteInfoManager
		{
			get;
			private set;
		}
		
		public bool LoadCompleted {
			get;
			private set;
		}

		public bool NowPlaying
		{
			get;
			private set;
		}
		
		/// <summary>
		/// Battle power stats captured before a reconnection reload. MapLoadComplete applies a
		/// clone of them to a newly spawned hero and then drops the reference.
		/// </summary>
		UnitStat _battlePowerStat_For_AutoReconnection = null;
		/// <summary>
		/// Holds the pending after-action of a portal cast. StartSkillAction_PortalCasting sets it
		/// whether or not the cast starts, and _Action_PortalSkill_End clears it.
		/// </summary>
		public AfterAction_PortalCasting AfterAction_PortalCasting = null;
		
		public bool IsInTown
		{
			get;
			set;
		}
		
		public string InTownAreaName
		{
			get;
			set;
		}
		
		/// <summary>
		/// True from OnReConnectedGameServer until the next-frame block of _hideMapLoadingScreen.
		/// While set, the loading steps take their reconnection branches, which keep the scene, the
		/// hero and the pools.
		/// </summary>
		public bool AutoReconnEnterZone
		{
			get;
			set;
		}

		
		/// <summary>
		/// 로딩 중간에 disconnected 됐었는지 여부
		/// </summary>
		public bool DisconnectedWhileLoading
		{
			get
			{
				return _disconnectedWhileLoading;
			}
		}
		
		
		public bool IsKickedByAFK { get; set; }
		
		/// <summary>
		/// Set by the initial server data load and consumed once by _HideLoadingUI_Delay, which
		/// runs _InitFirstTimeAfterWorldEnter and then clears it.
		/// </summary>
		public bool LoadingHideFirstTimeAfterWorldEnter
		{
			get;
			private set;
		}
		
		/// <summary>
		/// Marks the world as persistent and loads the global FX settings once. A load failure only
		/// logs, and m_fxSettingData stays null.
		/// </summary>
		void Awake()
		{
			// Keeps the world alive when map scenes are loaded by the Loading queue, so its
			// managers and state survive every map change.
			DontDestroyOnLoad(this);

			AutoReconnEnterZone = false;

			if(m_fxSettingData == null)
			{
				m_fxSettingData = SingletonMB<ResourceManager>.Instance.Load("GameData/GlobalFxSettingData", false) as GlobalFxSettingData;
				if(m_fxSettingData == null)
				{
					Logger.error("GlobalFxSettingData Load Error : {0}", m_fxSettingData);
				}
			}
		}
		void Start() {}

		/// <summary>
		/// Per-frame tick, driven from outside this class. Nothing runs until Prepare has finished,
		/// a main hero exists and the map load has completed. The hero controller, camera, skill
		/// containers, game mode, account containers and Logic modules get unscaled_elasped_time;
		/// the other managers get elapsed_time.
		/// </summary>
		public void update(float elapsed_time, float unscaled_elasped_time)
		{
			if (!_prepared)
			{
				return;
			}
			if (!Ref.check(_main_hero))
			{
				return;
			}
			if (!LoadCompleted)
			{
				return;
			}

			// Units marked as disappeared are cleaned up before any other manager updates in this
			// frame.
			Singleton<UnitManager>.Instance.cleanupDisappeared();
			Singleton<MessageCenter>.Instance.update(elapsed_time);
			SingletonMB<CameraAnchor>.Instance.update(unscaled_elasped_time);
			Singleton<MonsterManager>.Instance.update(elapsed_time);
			Singleton<HeroController>.Instance.update(unscaled_elasped_time);
			Singleton<DecalManager>.Instance.update(elapsed_time);
			Singleton<DoorManager>.Instance.update(elapsed_time);
			// Sub-hero containers are ticked after the main container, in the order they were
			// spawned.
			if (_main_skill_property_container != null)
			{
				_main_skill_property_container.update(unscaled_elasped_time);
			}
			if (_sub_skill_property_container_list != null)
			{
				for (int i = 0; i < _sub_skill_property_container_list.Count; i++)
				{
					_sub_skill_property_container_list[i].update(unscaled_elasped_time);
				}
			}
			Singleton<ProjectileLauncher>.Instance.update(elapsed_time);
			Combo.update(elapsed_time);
			Singleton<NpcManager>.Instance.update(elapsed_time);
			Singleton<UnitManager>.Instance.update(elapsed_time);
			Singleton<GimmickManager>.Instance.update(unscaled_elasped_time);

			if(_gamemode != null)
			{
				_gamemode.update(unscaled_elasped_time);
			}
			
			// The account containers pause while a reconnection reload is in progress, and resume
			// once _hideMapLoadingScreen clears AutoReconnEnterZone.
			if (AutoReconnEnterZone == false)
			{
				Singleton<Account>.Instance.PartyDataContainer.update(unscaled_elasped_time);
				Singleton<Account>.Instance.EventContainer.Update(unscaled_elasped_time);
				Singleton<Account>.Instance.RankContainer.update(unscaled_elasped_time);
				Singleton<Account>.Instance.FairyContainer.update(unscaled_elasped_time);
			}
			
			// The party quick-message countdown is refreshed only while that window is the top
			// window.
			if (_main_ui != null && _main_ui.GetWindowManager().GetTopWindowID() == WinID.PartyQuickMessage)
			{
				(_main_ui.GetWindowManager().GetTopWindow() as WinPartyQuickMessage).UpdateRemainTime();
			}


			// 시간체크등의 실제 드랍관리
			if (DropObjectManager != null)
			{
				DropObjectManager.Update(elapsed_time);
			}
			
			if (AutoPlayManager != null)
			{
				AutoPlayManager.update(elapsed_time);
			}
			
			if (EnvironmentManager != null)
			{
				EnvironmentManager.update(elapsed_time);
			}

			if (UnitRenderManager != null)
			{
				UnitRenderManager.update(elapsed_time);
			}
            if (TargetUnitManager != null)
            {
                TargetUnitManager.update();
            }
            if (RemoteInfoManager != null)
			{
				RemoteInfoManager.update(elapsed_time);
			}
			
			Logic.Friend.Update(unscaled_elasped_time);
			Logic.Mail.Update(unscaled_elasped_time);
			Logic.Guild.Update(unscaled_elasped_time);
			Logic.Shop.Update(unscaled_elasped_time);
			Logic.Costume.Update(unscaled_elasped_time);
			Logic.Agent.Update(unscaled_elasped_time);
			Logic.ActiveSkill.Update(unscaled_elasped_time);
			Logic.Targeting.Update(unscaled_elasped_time);
			Logic.TargetAutoDisplay.Update(unscaled_elasped_time);
			Logic.DuelPVP.Update(unscaled_elasped_time);
			Singleton<ContentsVersionController>.Instance.Update();
			Singleton<BMPopupManager>.Instance.Update();
		}
		
		/// <summary>
		/// Late-frame pass with the same three gates as update. It runs camera and unit late
		/// updates, UI overlays that need a loaded main UI, and the audio listener, and it records
		/// the hero's position for a later reload.
		/// </summary>
		public void lateUpdate(float elapsed_time, float unscaled_elasped_time)
		{
			if (!_prepared)
			{
				return;
			}
			if (!Ref.check(_main_hero))
			{
				return;
			}
			if (!LoadCompleted)
			{
				return;
			}
			
			Singleton<MessageCenter>.Instance.lateUpdate(elapsed_time);
			Singleton<UnitManager>.Instance.lateUpdate(elapsed_time);
			SingletonMB<CameraAnchor>.Instance.lateUpdate(unscaled_elasped_time);
			Singleton<MonsterManager>.Instance.lateUpdate(elapsed_time);
			Singleton<TrapManager>.Instance.lateUpdate(elapsed_time);
			Singleton<HeroController>.Instance.lateUpdate(unscaled_elasped_time);
			
			// Tag, talk box, label, quest mark and alarm managers belong to the main UI, so they
			// are skipped until the loadMainUI callback has stored it.
			if (_main_ui != null)
			{
				Singleton<UnitTagManager>.Instance.lateUpdate(unscaled_elasped_time);
				SingletonMB<TalkBoxManager>.Instance.lateUpdate(unscaled_elasped_time);
				Singleton<Manager>.Instance.UnitLabelManager.lateUpdate(unscaled_elasped_time);
				Singleton<Manager>.Instance.QuestMarkManager.lateUpdate(unscaled_elasped_time);
				Singleton<Manager>.Instance.AlarmPopupManager.update(unscaled_elasped_time);
				Singleton<Manager>.Instance.AlaramPopupTimeCheckManager.update(unscaled_elasped_time);
				if (Singleton<Manager>.Instance.UnitNameTagIconManager != null)
				{
					Singleton<Manager>.Instance.UnitNameTagIconManager.lateUpdate(unscaled_elasped_time);
				}
				if (Singleton<Manager>.Instance.SimpleTargetManager != null)
				{
					Singleton<Manager>.Instance.SimpleTargetManager.lateUpdate(unscaled_elasped_time);
				}
			}
			
			if (Singleton<Account>.Instance.ItemContainer != null)
			{
				Singleton<Account>.Instance.ItemContainer.lateUpdate(unscaled_elasped_time);
			}
			
			// Listener placement reads the main hero, which the gates above guarantee is valid
			// here.
			_MoveAudioListener();
			if (_light_effector != null)
			{
				_light_effector.update(elapsed_time);
			}

			// 시간체크등의 실제 드랍관리
			if (DropObjectManager != null)
			{
				DropObjectManager.lateUpdate(elapsed_time);
			}
			
			// Runs every late frame, but only stores a value on Field maps. This keeps the reload
			// spawn point current.
			_refreshLastestHeroPosition();

			if (UnitRenderManager != null)
			{
				UnitRenderManager.collectInfo(elapsed_time);
			}
			
			Singleton<ChatManager>.Instance.lateUpdate(elapsed_time);
			Logic.Channel.update(elapsed_time);
			Logic.RefreshUI.mainHeroHP();
			Logic.WorldSync.update(unscaled_elasped_time);
			MultipleDamageDisplay.update(elapsed_time);
		}

		/// <summary>
		/// Physics-rate pass with the same gates. Power-save and UI refresh run only once the main
		/// UI exists.
		/// </summary>
		public void fixedUpdate(float elapsed_time, float unscaled_elasped_time)
		{
			if (!_prepared)
			{
				return;
			}
			if (!Ref.check(_main_hero))
			{
				return;
			}
			if (!LoadCompleted)
			{
				return;
			}
			
			Singleton<UnitManager>.Instance.fixedUpdate(elapsed_time);
			
			if (_main_ui != null)
			{
				Logic.PowerSaveMode.fixedUpdate(unscaled_elasped_time);
				Logic.RefreshUI.fixedUpdate(unscaled_elasped_time);
			}
		}
		
		/// <summary>
		/// Places the sound listener 3 units from the hero toward the camera, facing back at the
		/// hero. Example: hero at (0,0,0) and camera at (0,0,-10) give forward (0,0,-1), so the
		/// listener sits at (0,0,-3) facing (0,0,1). While flying, the ride object's position is
		/// used instead of the hero's.
		/// </summary>
		private void _MoveAudioListener()
		{
			var position = _main_hero.get().getPosition();
			if (_main_hero.get().GetRideMode() == UnitState.RideMode.flying)
			{
				RideObject rideObject = _main_hero.get().GetTransportObject();
				if (rideObject != null && rideObject.GetRideGameObject() != null)
				{
					position = rideObject.GetRideGameObject().transform.position;
				}
			}

			var forward = (SingletonMB<CameraAnchor>.Instance.CurrentCamera.transform.position - position).normalized;
			Singleton<SoundManager>.Instance.setListenerPos(position + forward * 3.0f, -forward);
		}

		/// <summary>
		/// First entry into the world after character selection. Builds map info from the account's
		/// last zone and position, creates the game mode, queues Prepare and the initial server
		/// data load, then starts the shared ChangeMap pipeline.
		/// </summary>
		public void InitWorld(){
			// Map row for the zone the hero was last in, taken from the current hero data.
			var mapParam	= PParam.Instance.GetData_Map(Singleton<Account>.Instance.CurrentHeroData.LastZonePParamID);

			var mapInfo = new ChangeMapInfo();
			mapInfo.ResourceID = mapParam.ID;
			mapInfo.MapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, mapParam.ID);
			mapInfo.SceneFileName = mapParam.SceneName;
			mapInfo.GimmickPrefabName = mapParam.GimmickPrefab;
			mapInfo.EventSystemFileName = mapParam.EventSystem;
			mapInfo.BGM = mapParam.BGM;
			mapInfo.AmbientSound = mapParam.AmbientSound;
			mapInfo.SpawnAreaName = string.Empty;
			// The spawn point comes from the saved X/Z, so its height is zero here. _spawnHero
			// later snaps it onto the navigation mesh.
			mapInfo.SpawnPoint = Utility.ConvertPos_XZToVector(Singleton<Account>.Instance.CurrentHeroData.LastPosX, Singleton<Account>.Instance.CurrentHeroData.LastPosZ);
			mapInfo.SpawnDirection = Utility.ConvertDir_ByteToVector(Singleton<Account>.Instance.CurrentHeroData.LastDirAngle);
			mapInfo.NetworkMode = Network.Mode.Multi;
			mapInfo.MapType = PO.MapType.Field;
			mapInfo.MiniMapNormal = mapParam.MiniMapNormal;
			mapInfo.MiniMapLarge = mapParam.MiniMapLarge;
			// Game mode type is derived from the map ID, so different field maps can run different
			// modes.
			mapInfo.GameModeType = Logic.Map.GetFieldGameModeTypeByMapID((PParam3.PParamData_One._ID_Map)mapParam.ID);
			mapInfo.OvercrowdedMap = mapParam.Overcrowded == 0 ? false : true;
            
			// The mode is needed before _loadMainUI, which on this normal path creates a fresh one
			// from the same type.
			_gamemode = GameMode.Factory.create(mapInfo.GameModeType);
            
			SingletonMB<LipSyncManager>._createSingleton("Prefabs", "LipSyncObj");
			// Queued before ChangeMap adds its own steps, so the managers and Logic modules exist
			// before the map reset and map load steps use them.
			SingletonMB<Loading>.Instance.AddItem_Method("29%", Prepare());
			SingletonMB<Loading>.Instance.AddItem_Method("11%", _Load_InitialServerData());
			ChangeMap(mapInfo);
		}
		
		/// <summary>
		/// True for the five modes treated as field play. These modes rebuild account containers on
		/// reload and, on reconnection, keep the scene while reloading gimmicks and monsters.
		/// </summary>
		bool _CurrentFieldPlay()
		{
			return _gamemode is GameMode.Field || _gamemode is GameMode.RVROccupyTutorial || _gamemode is GameMode.Dungeon_Elite || _gamemode is GameMode.GuildTerritory || _gamemode is GameMode.MultiRaid;
		}

		/// <summary>
		/// Reloads the current map in place after a reconnection. It copies the current map info
		/// but spawns at the last recorded field position, shows a normal loading screen, restarts
		/// the server data chains and reruns ChangeMap.
		/// </summary>
		public void _ReloadWorld()
		{
			var mapInfo = new ChangeMapInfo();
			mapInfo.ResourceID = CurrentMapInfo.ResourceID;
			mapInfo.MapName = CurrentMapInfo.MapName;
			mapInfo.SceneFileName = CurrentMapInfo.SceneFileName;
			mapInfo.GimmickPrefabName = CurrentMapInfo.GimmickPrefabName;
			mapInfo.EventSystemFileName = CurrentMapInfo.EventSystemFileName;
			mapInfo.BGM = CurrentMapInfo.BGM;
			mapInfo.BGMRestartSec = CurrentMapInfo.BGMRestartSec;
			mapInfo.AmbientSound = CurrentMapInfo.AmbientSound;
			// LastestHeroPosition is refreshed only on Field maps, so on other map types this is
			// the last field position recorded.
			mapInfo.SpawnPoint = LastestHeroPosition;
			mapInfo.SpawnDirection = LastestHeroDirection;
			mapInfo.MapType = CurrentMapInfo.MapType;
			mapInfo.NetworkMode = CurrentMapInfo.NetworkMode;
			mapInfo.MiniMapNormal = CurrentMapInfo.MiniMapNormal;
			mapInfo.MiniMapLarge = CurrentMapInfo.MiniMapLarge;
			mapInfo.GameModeType = CurrentMapInfo.GameModeType;
			mapInfo.OvercrowdedMap = CurrentMapInfo.OvercrowdedMap;

			// A flying hero is left under control. Any other state is stopped and the controller
			// disabled for the reload.
			if (Singleton<HeroController>.Instance.GetUnitStateType() != UnitState.Type.Flying)
			{
				Singleton<HeroController>.Instance.ForceStop();
				Singleton<HeroController>.Instance.disable();
			}

			var loadingType = Loading.Type.Normal;
			
			SingletonMB<Loading>.Instance.Show(loadingType);
			
			// Loading tips keyed by the progress string at which each one appears.
			SingletonMB<Loading>.Instance.AddLoadingInfo("0%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_1));
			SingletonMB<Loading>.Instance.AddLoadingInfo("20%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_2));
			SingletonMB<Loading>.Instance.AddLoadingInfo("40%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_3));
			SingletonMB<Loading>.Instance.AddLoadingInfo("60%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_4));
			SingletonMB<Loading>.Instance.AddLoadingInfo("90%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_5));
			SingletonMB<Loading>.Instance.SetVisibleBackGroundThisTime(false);
			
			// Drops any requests left over from an earlier chain, so only the chains queued below
			// run.
			_initialServerDataList.Clear();
			
			// Resets the account's received-data flags, which _Receive_InitialServerData and
			// _Receive_ResettableServerData use to decide when a chain is complete.
			Singleton<Account>.Instance.prepareInitialServerDataFlags();
			Singleton<Account>.Instance.prepareResettableServerDataFlags();
			// Only field-play modes rebuild the account containers and rerun Prepare. Other modes
			// keep their prepared state and only refetch server data.
			if (_CurrentFieldPlay())
			{
				Singleton<Account>.Instance.removeContainers(true);
				Singleton<Account>.Instance.prepareContainers(true);
				
				SingletonMB<Loading>.Instance.AddItem_Method("29%", Prepare());
			}
			SingletonMB<Loading>.Instance.AddItem_Method("11%", _Load_InitialServerData());
			ChangeMap(mapInfo);
		}
		
		public void StartPlaying()
		{
			NowPlaying = true;
		}
		
		public void StopPlaying()
		{
			NowPlaying = false;
		}
		
		/// <summary>
		/// Starts a map transition. It clears cooldowns and playing flags, closes UI and pending
		/// checks, resolves the infinity-tower map variant, then queues the loading stages in
		/// _loadingData_Map.
		/// </summary>
		public void ChangeMap(ChangeMapInfo mapInfo)
		{
			Singleton<CooltimeManager>.Instance.ClearAllCooltime();

			// Both flags drop first, so the update passes stop until the new map finishes loading.
			LoadCompleted = false;
			NowPlaying = false;
			
			if (null != _main_ui)
			{
				_main_ui.GetWindowManager().CloseWindowAll();
			}
			
			if (null != SingletonMB<MessageBoxManager>.Instance)
			{
				SingletonMB<MessageBoxManager>.Instance.Clear();
			}
			
			if (Singleton<PacketChecker>.Instance != null)
			{
				Singleton<PacketChecker>.Instance.Clear();
			}
			
			// The friend deletion counter is zeroed on every map change.
			if (Singleton<Account>.Instance.FriendContainer != null)
			{
				Singleton<Account>.Instance.FriendContainer.TodayDeleteCount = 0;
			}

			// Infinity-tower dungeons take their scene, gimmicks and event file from the data of
			// the floor the account selected, instead of the map row.
			if (mapInfo.MapType == MapType.Dungeon)
			{
				if (PParam.Instance.GetData_DungeonInfo(mapInfo.ResourceID).Type == (byte)PParam3.PParamData_One.DungeonType.Tower)
				{
					var floor = Singleton<Account>.Instance.SelectInfinityTowerFloor;
					var v_data = PParam.GetInfinityBaseInfoData(floor);
					if(v_data != null)
					{
						var setMapArray = new List<string>()
						{
							v_data.SetMapEvent1
							,v_data.SetMapEvent2
							,v_data.SetMapEvent3
							,v_data.SetMapEvent4
							,v_data.SetMapEvent5
						};
						// Empty slots are dropped, so only configured event files take part in the
						// random pick.
						setMapArray.RemoveAll(v =>
						{
							return string.IsNullOrEmpty(v);
						});
						if(0 < setMapArray.Count)
						{
							// Random.Range with int arguments excludes the upper bound. With three
							// non-empty names the index is 0, 1 or 2. When all five are empty, the
							// map's own event file is kept.
							var select_index = Random.Range(0, setMapArray.Count);
							mapInfo.EventSystemFileName = setMapArray[select_index];
						}
						
						// The floor's dungeon row overrides the scene and gimmick prefab. If that
						// row is missing, the map's own values stay.
						var dungeon_data = PParam.Instance.GetData_DungeonInfo(v_data.SetDungeonInfo);
						if(dungeon_data != null)
						{
							mapInfo.SceneFileName = dungeon_data.SceneName;
							mapInfo.GimmickPrefabName = dungeon_data.GimmickPrefab;
						}
					}
					else
					{
						Logger.error("ChangeMap::현재 층에 맞는 InfinityBase Data를 찾지 못함 : {0}", floor);
					}
				}
			}
			
			_worldFxSetting.Clear();

			_loadingData_Map(mapInfo);
		}

		/// <summary>
		/// Queues the per-map loading stages and starts them with LoadStart. Monster loading is
		/// chained after them through the _loadingData_Monster callback.
		/// </summary>
		void _loadingData_Map(ChangeMapInfo mapInfo)
		{
			Singleton<Account>.Instance.EventContainer.ConnectedTime_Stop = false;

			// The resettable server data chain is queued first on every map change, on both the
			// normal and the reconnection path.
			SingletonMB<Loading>.Instance.AddItem_Method("5%", _Load_ResettableServerData());
			
			// A reconnection keeps the already loaded scene, so no scene item is queued.
			// Field-play modes still reset and reload gimmicks; other modes only make sure the
			// main UI exists.
			if (AutoReconnEnterZone)
			{
				if (_CurrentFieldPlay())
				{
					SingletonMB<Loading>.Instance.AddItem_Method("8%", ResetMap());
					SingletonMB<Loading>.Instance.AddItem_Resources("6%", () =>
					                                                                                  {
						                                                                                  _loadMainUI(mapInfo);
					                                                                                  });
					SingletonMB<Loading>.Instance.AddItem_Resources("6%", () =>
					                                                                                  {
						                                                                                  _loadMapGimmicks(mapInfo);
					                                                                                  });
				}
				else
				{
					SingletonMB<Loading>.Instance.AddItem_Resources("6%", () =>
					                                                                                  {
						                                                                                  _loadMainUI(mapInfo);
					                                                                                  });
				}
			}
			else
			{
				// Normal path: reset the old map, load the new scene, then the main UI and the
				// gimmick prefab, in that order.
				SingletonMB<Loading>.Instance.AddItem_Method("8%", ResetMap());
				SingletonMB<Loading>.Instance.AddItem_Scene("7%", mapInfo.SceneFileName);
				SingletonMB<Loading>.Instance.AddItem_Resources("6%", () =>
				                                                                                  {
					                                                                                  _loadMainUI(mapInfo);
				                                                                                  });
				
				
				SingletonMB<Loading>.Instance.AddItem_Resources("6%", () =>
				                                                                                  {
					                                                                                  _loadMapGimmicks(mapInfo);
				                                                                                  });
			}
				
			// Runs the queued items, then calls _loadingData_Monster to queue the next group of
			// stages.
			SingletonMB<Loading>.Instance.LoadStart("70%", _loadingData_Monster);
		}
		/// <summary>
		/// Second loading group. It builds the monster pools, queues MapLoadComplete and, in the
		/// tower, sub-hero setup, then hands off to _hideMapLoadingScreen.
		/// </summary>
		private void _loadingData_Monster()
		{
			if (AutoReconnEnterZone == false)
			{
				// Needs the gimmick prefab and the map event Register loaded by the previous
				// group.
				_prepareMonsterPool();
				
				SingletonMB<Loading>.Instance.AddItem_Resources("15%", () =>
				                                                                                   {
					                                                                                   Singleton<MonsterManager>.Instance.PreparePool();
				                                                                                   });
			}
			else
			{
				if (_CurrentFieldPlay())
				{
					// Reconnection in field play only re-registers the monster list; the pools
					// were kept by ResetMap. Other modes skip monster preparation entirely.
					Singleton<MonsterManager>.Instance.prepare(Singleton<Register>.Instance.getMonsterList(), moveAgentRoot, enemyRoot);
				}
			}
				
			SingletonMB<Loading>.Instance.AddItem_Method("15%", MapLoadComplete());

			// Only infinity-tower maps fetch sub-hero data before the loading screen can close.
			if (CurrentInifinityTower())
			{
				SingletonMB<Loading>.Instance.AddItem_Method("15%", _Process_InfinityTower_Hero());
			}
			
			SingletonMB<Loading>.Instance.LoadStart("100%", _hideMapLoadingScreen);
		}

		/// <summary>
		/// One-time world setup, spread over many frames. It creates the singletons, data holders
		/// and managers the map needs, builds the skill data and main skill container, and calls
		/// every Logic module's prepare in a fixed order. Each yield gives the loading screen a
		/// frame to advance.
		/// </summary>
		IEnumerator Prepare()
		{
			// Number of progress ticks this method reports before it calls MethodUpdateComplete.
			SingletonMB<Loading>.Instance.SetMethodUpdateCount(83);
			
			yield return null;
			SingletonMB<CameraAnchor>._createSingleton("Prefabs", "CameraAnchor");
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			HideSingletonMB<AniMoveDataHolder>._createSingleton("Characters/SetupData/MoveData", "AniMoveDataHolder");
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			HideSingletonMB<CameraShakeContainer>._createSingleton("GameData/CameraShake", "CameraShakeContainer");
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			HideSingletonMB<CameraFOVZoomContainer>._createSingleton("GameData/CameraFOVZoom", "CameraFOVZoomContainer");
			SingletonMB<HeroPortraitStudio>._createSingleton("Etc/Prefabs", "HeroPortraitStudioSet");
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			Singleton<GimmickManager>._createSingleton();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<DoorManager>._createSingleton();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<TrapManager>._createSingleton();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<MessageCenter>._createSingleton();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<Register>._createSingleton();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<NpcManager>._createSingleton();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<EventFXManager>._createSingleton();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;

			// Skill data setup order: stat correction data, the learn data for the current hero,
			// then property data cleared and rebuilt, before the container below is created from
			// it.
			UnitStat.initCorrectionData();
			
			SkillLearnData.setup(0, true);
			SkillLearnData.selectCurrent(Singleton<Account>.Instance.CurrentHeroID);
			
			Property.clearAllInitData();
			Property.initSkillEffectParams();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Property.initSkillParams();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// Recreated on reconnection so it matches the hero's current skill list and quick
			// slots.
			if (_main_skill_property_container == null || AutoReconnEnterZone)
			{
				_main_skill_property_container = PO.Skill.PropertyContainer.Create(Singleton<Account>.Instance.CurrentHeroID, Singleton<Account>.Instance.CurrentHeroData.SkillDataList, Singleton<Account>.Instance.CurrentHeroData.SkillQuickSlotPParamIDs);
			}
			
			Target.setupRelationData();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// Skill cooldown starts are routed to Combat from here on.
			Executor.StartedCooltimeCallback = Combat.startedSkillCooltime;
			Singleton<ProjectileLauncher>._createSingleton();
			Singleton<ActionDataContainer>._createSingleton();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<MonsterManager>._createSingleton();
			
			// The hero controller is created after the main skill container, because its normal
			// attacks come from that container.
			Singleton<HeroController>._createSingleton();
			Singleton<HeroController>.Instance.Init();
			Singleton<HeroController>.Instance.setNormalAttackSkill(_main_skill_property_container.getNormalAttackList());
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// The camera touch area forwards rotate and zoom gestures to this world's camera
			// methods.
			CameraControlArea.RotateFunc = rotateCamera;
			CameraControlArea.ZoomInOutFunc = zoomInOutCamera;
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<Account>.Instance.DungeonManager.ReadyOpenDungeon();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<DecalManager>._createSingleton();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			{
				// A new drop manager is created on every Prepare, bound to the drop item root.
				DropObjectManager = new DropObjectManager();
				DropObjectManager.Init(dropItemRoot.transform);
			}

			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// The escape listener manager is reused if one exists; the managers after it are
			// created fresh on each Prepare.
			if (EscapeManager == null)
				EscapeManager = new EscapeListenerManager();

			EnvironmentManager = new EnvironmentManager();
			UnitRenderManager = new UnitRenderManager();
			SystemMsgDeliverer = new SystemMessageDeliverer();
            TargetUnitManager = new TargetUnitManager();
            RemoteInfoManager = new RemoteInfoManager();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// Auto-play state survives a reconnection, so it is created only on a normal load.
			if (AutoReconnEnterZone == false)
			{
				AutoPlayManager = new AutoPlayManager();
				AutoPlayManager.Init();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
			}
			
			// Link data is built only the first time and reused for later maps.
			if (_worldLinkData == null)
			{
				_worldLinkData = new WorldLinkData();
				_worldLinkData.Init();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
			}

			ItemHelper.BuildSetItemDictionary();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			_light_effector = new LightEffector();
			_light_effector.createLight();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			BadgeManager.Init();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			_game_sender = Interface.sender<IGameSender>();

			// The recommender is created only on a normal load, so a reconnection keeps its state.
			if (AutoReconnEnterZone == false)
			{
				_goodItemRecommander = new GoodItemRecommander();
			}
			
			// The Logic modules are prepared one per frame; the order below is the order they
			// become ready.
			Logic.WorldSync.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Friend.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Combat.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Heroes.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Alliance.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Quest.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Items.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.RefreshUI.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Targeting.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Wing.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Shop.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.WareHouse.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.NPC.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Map.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.ChallengeTower.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Party.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Events.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Achievement.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Costume.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Mail.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Ride.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			Logic.Deathmatch.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			Logic.Guild.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.EliteDungeon.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.RVROccupy.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Arena.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Title.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.GameModeCommon.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.PassiveSkill.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.ActiveSkill.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.CityFlight.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Fairy.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Collection.prepare();
			Logic.Talisman.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			Logic.FieldBoss.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.FieldRaid.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Agent.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.MultiMatch.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Tutorial.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.PowerSaveMode.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Ranking.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.GuildWar.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.GuildTerritory.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			Logic.GuildDungeon.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			Logic.HallOfHero.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.SpellPattern.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.EventSpecial.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Logic_Exchange.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Jewellery.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.HeadBattle.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.EventDungeon.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.SocialAction.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.MultiRaid.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.ContentsNavi.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Channel.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.DuelPVP.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.ChangeClass.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.PassiveCard.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.OutLawField.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			Logic.AdReward.prepare();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			// From here the update passes, escape handling and the rest of the world's systems are
			// allowed to run.
			_prepared = true;
			_lockEscapeKey = false;
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			
			SingletonMB<Loading>.Instance.MethodUpdateComplete();
		}
		
		/// <summary>
		/// Queues the account-wide server requests, roughly 40 of them, then sends the first. Each
		/// reply calls _Receive_InitialServerData, which sends the next request, so the requests
		/// run strictly one after another in the order added.
		/// </summary>
		IEnumerator _Load_InitialServerData()
		{
			// This request is sent at once and outside the queue; its reply only refreshes a badge
			// and does not advance the chain.
			Logic.Events.ReqMercuryEventInfo(() =>
			                                 {
				                                 Logic.Events.RefreshBadge();
			                                 });


			SingletonMB<Loading>.Instance.SetMethodUpdateCount(40);


			// The first request starts the packet-wait timer itself, since no earlier reply has
			// started it.
			_initialServerDataList.Add(() =>
			                           {
				                           Disconnection.StartWaitPacketTimer(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_PACKET_NOT_RECEIVED, InitialServerDataType.Currency));
				                           Singleton<Account>.Instance.Req_CostDatas(() =>
				                                                                     {
					                                                                     _Receive_InitialServerData(InitialServerDataType.Currency);
				                                                                     });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Items.RequestItemListInInventory(() =>
				                                                                  {
					                                                                  _Receive_InitialServerData(InitialServerDataType.Item);
				                                                                  });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Achievement.Req_AchievementList(() =>
				                                                                 {
					                                                                 _Receive_InitialServerData(InitialServerDataType.Achievement);
				                                                                 });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Alliance.Req_AllianceInfo(() =>
				                                                           {
					                                                           _Receive_InitialServerData(InitialServerDataType.Alliance);
				                                                           });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Alliance.Req_GetMyAllianceRankData(() =>
				                                                                    {
					                                                                    _Receive_InitialServerData(InitialServerDataType.AllianceRank);
				                                                                    });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           _game_sender.Req_UnPaidRankRewards(() =>
				                                                              {
					                                                              _Receive_InitialServerData(InitialServerDataType.RankReward);
				                                                              });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           _game_sender.ReqGetFriendInfo(() =>
				                                                         {
					                                                         _Receive_InitialServerData(InitialServerDataType.Friend);
				                                                         });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           _game_sender.ReqWingList(() =>
				                                                    {
					                                                    _Receive_InitialServerData(InitialServerDataType.Wing);
				                                                    });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Costume.ReqGetCostumeList(() =>
				                                                           {
					                                                           _Receive_InitialServerData(InitialServerDataType.Costume);
				                                                           });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           _game_sender.ReqGetMailList(() =>
				                                                       {
					                                                       _Receive_InitialServerData(InitialServerDataType.Mail);
				                                                       });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           _game_sender.ReqGetServerMailList(() =>
				                                                             {
					                                                             _Receive_InitialServerData(InitialServerDataType.ServerMail);
				                                                             });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           _game_sender.ReqRideList(() =>
				                                                    {
					                                                    _Receive_InitialServerData(InitialServerDataType.Ride);
				                                                    });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Events.ReqGetEventAttendInfos(() =>
				                                                               {
					                                                               _Receive_InitialServerData(InitialServerDataType.AttendEvent);
				                                                               });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Events.ReqGetEventConnectedTimeInfo(() =>
				                                                                     {
					                                                                     _Receive_InitialServerData(InitialServerDataType.ConnectingTimeEvent);
				                                                                     });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Events.ReqGetEventOfflineReward(() =>
				                                                                 {
					                                                                 _Receive_InitialServerData(InitialServerDataType.OfflineEvent);
				                                                                 });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Events.ReqGetEventMissionInfo(() =>
				                                                               {
					                                                               _Receive_InitialServerData(InitialServerDataType.MissionEvent);
				                                                               });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Events.ReqGetEventShopInfo(() =>
				                                                            {
					                                                            _Receive_InitialServerData(InitialServerDataType.ShopEvent);
				                                                            });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Events.ReqGetPurchaseGoodsCumulate(() =>
				                                                                    {
					                                                                    _Receive_InitialServerData(InitialServerDataType.PurchaseGoodsCumulate);
				                                                                    });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Events.ReqGetJumpingEventOpenInfo(() =>
				                                                                   {
					                                                                   _Receive_InitialServerData(InitialServerDataType.JumpingEvent);
				                                                                   });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Events.ReqCouponEventOpenInfo(() =>
				                                                               {
					                                                               _Receive_InitialServerData(InitialServerDataType.CouponEvent);
				                                                               });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           _game_sender.ReqGetHeroTitleList(() =>
				                                                            {
					                                                            _Receive_InitialServerData(InitialServerDataType.Title);
				                                                            });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Items.RequestGetTimeSlotDatas(() =>
				                                                               {
					                                                               _Receive_InitialServerData(InitialServerDataType.Relic);
				                                                               });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Friend.ReqBlockedHeroes(() =>
				                                                         {
					                                                         _Receive_InitialServerData(InitialServerDataType.Block);
				                                                         });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           _game_sender.ReqGetFairyList((fairyDatas) =>
				                                                        {
					                                                        _Receive_InitialServerData(InitialServerDataType.Fairy);
					                                                        Logic.Fairy.ResGetFairyList(fairyDatas, false);
				                                                        });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Agent.ReqAgentDatas((list) => 
				                                                     {
					                                                     _Receive_InitialServerData(InitialServerDataType.Agent);
				                                                     });
			                           });
			
			// Only a successful guild reply advances the chain; any other result sends no further
			// request from here.
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Guild.ReqGetMyGuildInfo((errorResult) =>
				                                                         {
					                                                         if (errorResult == Shared.Error_Guild.SUCCESS)
					                                                         {
						                                                         _Receive_InitialServerData(InitialServerDataType.Guild);
					                                                         }
				                                                         });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Guild.Req_GetGuildActiveEnchantDatas(() =>
				                                                                      {
					                                                                      _Receive_InitialServerData(InitialServerDataType.GuildActiveEnchant);
				                                                                      });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Achievement.Req_GetAchievementList_OneDay(() =>
				                                                                           {
					                                                                           _Receive_InitialServerData(InitialServerDataType.OnedayMission);
				                                                                           });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Shop.SetupShopGoods(() =>
				                                                     {
					                                                     _Receive_InitialServerData(InitialServerDataType.Shop);
				                                                     });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.EventSpecial.Req_GetEventSpecial(() =>
				                                                                  {
					                                                                  _Receive_InitialServerData(InitialServerDataType.EventSpecial);
				                                                                  });
			                           });
			
			// Heroes without an awaken level skip this request but still report the data as
			// received, so the chain goes on.
			_initialServerDataList.Add(() =>
			                           {
				                           if (Account.Instance.AwakenData.AwakenLevel > 0)
				                           {
					                           Logic.HallOfHero.ReqHollOfHeros((data) =>
					                                                           {
						                                                           _Receive_InitialServerData(InitialServerDataType.HallOfHero);
					                                                           });
				                           }
				                           else
				                           {
					                           _Receive_InitialServerData(InitialServerDataType.HallOfHero);
				                           }
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.SpellPattern.ReqGetSpellPatternData(() =>
				                                                                     {
					                                                                     _Receive_InitialServerData(InitialServerDataType.SpellPattern);
				                                                                     });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Events.ReqGetAllianceMoveEventInfo(true ,() =>
				                                                     {
					                                                     _Receive_InitialServerData(InitialServerDataType.AllianceMoveEvent);
				                                                     });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Items.Req_DisplayItemInfo(() =>
				                                                           {
					                                                           _Receive_InitialServerData(InitialServerDataType.HeroDisplayItemInfo);
				                                                           });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.ContentsNavi.ReqContentNavigationInfo(() =>
				                                                                       {
					                                                                       _Receive_InitialServerData(InitialServerDataType.ContentNavigationInfo);
				                                                                       });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.PassiveCard.ReqPassiveCardInfo(() =>
				                                                                {
					                                                                _Receive_InitialServerData(InitialServerDataType.PassiveCard);
				                                                                });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Singleton<Account>.Instance.Req_RestoreBeyondExpList(() =>
				                                                                                {
					                                                                                _Receive_InitialServerData(InitialServerDataType.RestoreBeyondExpInfo);
				                                                                                });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Collection.Req_CollectionInfo(false, () =>
				                                                               {
					                                                               _Receive_InitialServerData(InitialServerDataType.Collection);
				                                                               });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Talisman.Req_TalismanListInStorage(() =>
				                                                                    {
					                                                                    _Receive_InitialServerData(InitialServerDataType.Talisman);
				                                                                    });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Jewellery.ReqJewelleryBox(() =>
				                                                           {
					                                                           _Receive_InitialServerData(InitialServerDataType.JewelleryBox);
				                                                           });
			                           });
			
			// Sends the first queued request; the rest follow reply by reply.
			_Execute_InitialServerData();

			LoadingHideFirstTimeAfterWorldEnter = true;
			// The stored RVR state is reset only on a normal entry; a reconnection keeps it.
			if (AutoReconnEnterZone == false)
			{
				PreRVRState = WigModeIcon.RVRState.NONE;
			}
			yield return null;
		}
		
		/// <summary>
		/// Queues the per-map server requests that must be refreshed on every map change and sends
		/// the first. Replies go through _Receive_ResettableServerData.
		/// </summary>
		IEnumerator _Load_ResettableServerData()
		{
			SingletonMB<Loading>.Instance.SetMethodUpdateCount(12);

			_initialServerDataList.Add(() =>
			                           {
			                           	Singleton<Account>.Instance.DungeonManager.Req_DungeonClearInfos(() =>
			                                                                                        	 {
																										_Receive_ResettableServerData(ResettableServerDataType.DungeonClear);
			                           	                                                                 });
				                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           _game_sender.Req_CollaboEvents(() =>
				                                                          {
					                                                          _Receive_ResettableServerData(ResettableServerDataType.CollaboEvent);
				                                                          });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
										Logic.Quest.Req_HeroQuestList(() =>
			                                                              {
																		   _Receive_ResettableServerData(ResettableServerDataType.Quest);
			                           	                                });
				                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Party.RequestGetPartyInfo(() =>
				                                                           {
					                                                           _Receive_ResettableServerData(ResettableServerDataType.Party);
				                                                           });
			                           });
			
			// The daily reset time must be stored before the shop mission reset time is derived
			// from it.
			_initialServerDataList.Add(() =>
			                           {
				                           _game_sender.Req_GetRemainTimeFromDailyResetTime((serverTimeInfo) =>
				                                                                            {
					                                                                            Singleton<Account>.Instance.TimeContainer.SetDailyResetTimeInfo(serverTimeInfo);
					                                                                            Logic.Shop.InitShopMissionResetTime();
					                                                                            _Receive_ResettableServerData(ResettableServerDataType.DailyResetTime);
				                                                                            });
			                           });

			_initialServerDataList.Add(() =>
			                           {
				                           Logic.GameModeCommon.Req_OpenEvents(() =>
				                                                               {
					                                                               _Receive_ResettableServerData(ResettableServerDataType.OpenEvent);
				                                                               });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Guild.Req_GuildQuestList(true, () =>
				                                                                {
					                                                                _Receive_ResettableServerData(ResettableServerDataType.GuildQuest);
				                                                                });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Shop.ReqCheckShopMissionRewardable(() =>
				                                                                    {
					                                                                    _Receive_ResettableServerData(ResettableServerDataType.ShopMission);
				                                                                    });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           // Measures the round trip of the time key request; the
				                           // elapsed milliseconds are passed to TimeKey.reset with
				                           // the server time.
				                           System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
				                           sw.Start();
				                           Interface.sender<IGameSender>().Req_TimeKey((key, utime) =>
				                                                     {
					                                                     // 여기서 응답받은 서버시간 기준의 utime으로 ntime을 만들면 네트워크를 거친 이후의 서버시간과는
					                                                     // 전용선/비전용선 가리지 않고 대개 17ms 이내의 오차밖에 나지 않으므로 ping, ntime등을 응답받을 필요가 없다.
																		 sw.Stop();
																		 TimeKey.reset(key, utime, (uint)sw.ElapsedMilliseconds);
				                                                         _Receive_ResettableServerData(ResettableServerDataType.TimeKey);
				                                                     });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Heroes.Request_InfinityDungeonClearInfos(() =>
				                                                                          {
					                                                                          _Receive_ResettableServerData(ResettableServerDataType.InfinityTowerClearInfo);
				                                                                          });
			                           });

			// Only a world entry from character selection, with a real guild index, waits for
			// guild chat history. MapLoadComplete holds until that flag clears.
			var myGuildData = Singleton<Account>.Instance.GuildContainer.MyGuildData;
			if (Singleton<Account>.Instance.FromCharacterToWorld && myGuildData != null && myGuildData.GIDX != 0)
			{
				Singleton<ChatManager>.Instance.IsGuildChatHistoryWatting = true;
			}
			// Consumed here, so later map changes do not wait for history again.
			Singleton<Account>.Instance.FromCharacterToWorld = false;
			
			_initialServerDataList.Add(() =>
			                           {
				                           // The connect result is ignored; the chain advances
				                           // whether or not the chat server connected.
				                           Singleton<ChatManager>.Instance.TryConnectServer((isConnected) =>
				                                                            {
					                                                            _Receive_ResettableServerData(ResettableServerDataType.ChattiingServer);
				                                                            });
			                           });
			
			_initialServerDataList.Add(() =>
			                           {
				                           Logic.Events.Request_GetEventProbControlInfo(() =>
				                                                                        {
					                                                                        _Receive_ResettableServerData(ResettableServerDataType.EventProb);
				                                                                        });
			                           });
			
			_Execute_InitialServerData();
			yield return null;
		}

		/// <summary>
		/// Pops the oldest queued action and runs it. The queue must hold at least one action when
		/// this is called.
		/// </summary>
		void _Execute_InitialServerData()
		{
			var act = _initialServerDataList[0];
			_initialServerDataList.RemoveAt(0);
			act();
		}
		
		/// <summary>
		/// Reply handler for the initial chain. It stops the packet timer and asks the account
		/// whether every initial item has arrived. If so, the loading method is marked complete.
		/// Otherwise the next queued request is sent and the timer restarts with the name of the
		/// first item still missing.
		/// </summary>
		void _Receive_InitialServerData(InitialServerDataType type)
		{
			Disconnection.StopWaitPacketTimer();
			InitialServerDataType remainType = InitialServerDataType.Max;
			if (Singleton<Account>.Instance.checkInitialServerDataLoad(type, ref remainType))
			{
				SingletonMB<Loading>.Instance.MethodUpdateComplete();
				return;
			}
			_Execute_InitialServerData();
			Disconnection.StartWaitPacketTimer(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_PACKET_NOT_RECEIVED, remainType));
		}
		
		/// <summary>
		/// Same flow as _Receive_InitialServerData, but checked against the resettable flags and
		/// item types.
		/// </summary>
		void _Receive_ResettableServerData(ResettableServerDataType type)
		{
			Disconnection.StopWaitPacketTimer();
			ResettableServerDataType remainType = ResettableServerDataType.Max;
			if (Singleton<Account>.Instance.checkResettableServerDataLoad(type, ref remainType))
			{
				SingletonMB<Loading>.Instance.MethodUpdateComplete();
				return;
			}
			_Execute_InitialServerData();
			Disconnection.StartWaitPacketTimer(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_PACKET_NOT_RECEIVED, remainType));
		}
		
		/// <summary>
		/// Tears down the previous map's state over several frames before the next map loads. On a
		/// normal reset everything goes. On a reconnection the skill containers, the own hero,
		/// NPCs, monster pools, camera mode, UI manager, chat map state and MapRoot survive, and
		/// only the gimmicks under MapRoot are destroyed.
		/// </summary>
		IEnumerator ResetMap()
		{
			bool normalReset = AutoReconnEnterZone == false;
			// Engagement stays disabled during loading; the next-frame block of
			// _hideMapLoadingScreen turns it back on.
			HivePromotion.setEnableEngagement(false);
			
			SingletonMB<Loading>.Instance.SetMethodUpdateCount(40);
			
			yield return null;
			// Set again in case the reset runs without ChangeMap having cleared them.
			LoadCompleted = false;
			NowPlaying = false;
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			_main_hero.reset();
			_portalInfoList.Clear();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// Stays null until _loadMainUI assigns the new map.
			CurrentMapInfo = null;
			if (_light_effector != null)
			{
				_light_effector.reset();
			}
			IsInTown = false;
			InTownAreaName = string.Empty;
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			CutsceneManager = null;
			EnvironmentManager.Clear();
			
			// Auto-play is cleared only while it has a battle running; its other settings persist
			// across maps.
			if (AutoPlayManager.HasBattle())
			{
				AutoPlayManager.Clear();
			}
			
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// Cooldowns, activations and tower skills are reset, and sub-hero containers dropped,
			// only on a normal reset. A reconnection keeps the hero's skill state.
			if (normalReset)
			{
				_main_skill_property_container.resetAllCooltime();
				_main_skill_property_container.resetAllActivation();
				_main_skill_property_container.ClearInfinitySkill();
				if (_sub_skill_property_container_list != null)
				{
					_sub_skill_property_container_list.Clear();
					_sub_skill_property_container_list = null;
				}
			}
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			HideSingletonMB<CoroutineDelegate>.Instance.stopAllAction();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<ProjectileLauncher>.Instance.clear();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			if (this.TargetUnitManager != null) { this.TargetUnitManager.Clear(); }
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			UnitStatContainer.clear();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<DecalManager>.Instance.RemoveAll();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			if (normalReset)
			{
				if (Singleton<UnitManager>.Instance != null)
				{
					Singleton<UnitManager>.Instance.disappearAll();
				}
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
			}
			else
			{
				// Reconnection keeps NPCs and the own hero, whose HP and portrait stay as they
				// are; every other unit is removed.
				if (Singleton<UnitManager>.Instance != null)
				{
					var units = Singleton<UnitManager>.Instance.getAllUnits();
					for (int i = 0; i < units.Count; i ++)
					{
						var unit = units[i];
						//HP/Portrait 보존, 타 유저만 소멸.
						if (Ref.check(unit) && !unit.Is<Npc>() && unit.get().getHandle() != Singleton<Account>.Instance.CurrentUnitIdx)
						{
							Singleton<UnitManager>.Instance.disappear(unit.get().getHandle());
						}
					}
				}
				
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
			}			
			
			if (Singleton<MonsterManager>.Instance != null)
			{
				// The pool survives a reconnection, so _loadingData_Monster only re-registers the
				// monster list. Reserved monsters and live monsters are cleared in both cases.
				if (normalReset)
				{
					Singleton<MonsterManager>.Instance.DestroyPool();
				}
				Singleton<MonsterManager>.Instance.DisappearAllReservedImmediately();
				Singleton<MonsterManager>.Instance.clear();
			}
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			if (normalReset)
			{
				if (Singleton<NpcManager>.Instance != null)
				{
					Singleton<NpcManager>.Instance.ClearAll();
				}
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
			}
			
			Singleton<AreaManager>.Instance.clearAll();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<GimmickManager>.Instance.ClearAll();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<DoorManager>.Instance.ClearAll();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<TrapManager>.Instance.ClearAll();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// Camera shake and updates stop here. _hideMapLoadingScreen re-enables updates after a
			// reconnection.
			SingletonMB<CameraAnchor>.Instance.forceAllStopShake();
			SingletonMB<CameraAnchor>.Instance.disableUpdate();
			
			// A normal reset also drops the camera mode for the current hero.
			if (normalReset)
			{
				SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.None);
			}
			
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<Register>.Instance.ClearAll();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<MessageCenter>.Instance.ClearAll();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<FakeServer>.Instance.stopMonsterSpawnProcess();
			Singleton<FakeServer>.Instance.reset();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<SoundManager>.Instance.stopAmbient();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			{
				// Manager and chat map resets happen only on a normal reset; the quest container,
				// head-up displays and click actions are reset in both cases.
				if (normalReset)
				{ 
					Singleton<Manager>.Instance.Reset();
					SingletonMB<Loading>.Instance.MethodUpdateProgress();
					
					yield return null;
				}
				
				Singleton<Account>.Instance.QuestContainer.Reset();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				Singleton<ChatManager>.Instance.CleanUnitHeadupDisplayManager();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				CameraControlArea.ClearClickAction();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				if (normalReset)
				{
					Singleton<ChatManager>.Instance.ResetMap();
					SingletonMB<Loading>.Instance.MethodUpdateProgress();
					
					yield return null;
				}
			}
			MultipleDamageDisplay.clear();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			if (_gamemode != null)
			{
				_gamemode.clear();
			}
			
			// Normal reset destroys the whole map root and collider.
			if (normalReset)
			{
				EscapeManager.Clear();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				if (MapRoot != null)
				{
					UnityEngine.Object.DestroyImmediate(MapRoot.gameObject);
					MapRoot = null;
				}

				if (MapCollider != null)
				{
					UnityEngine.Object.DestroyImmediate(MapCollider.gameObject);
					MapCollider = null;
				}
			}
			else
			{
				// Reconnection keeps MapRoot but destroys its gimmicks, because _loadMapGimmicks
				// attaches a new copy. MapRoot must exist on this path.
				UnityEngine.Object.DestroyImmediate(MapRoot.gimmicksGO);
				MapRoot.gimmicksGO = null;
			}
			
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			if (normalReset)
			{
				_goodItemRecommander.ResetMap();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
			}
			
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			TimeLineContainer.Clear();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			UnitRenderManager.reset();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Singleton<EventFXManager>.Instance.DestroyAll();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			_dungeonGateInfoList.Clear();
			_warpInfoList.Clear();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Guild.InitCallback();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			SingletonMB<Loading>.Instance.MethodUpdateComplete();
		}

		/// <summary>
		/// Assigns the incoming map info and makes sure a game mode and main UI exist. The main UI
		/// arrives through a callback and is stored in _main_ui.
		/// </summary>
		void _loadMainUI(ChangeMapInfo mapInfo)
		{
			// CurrentMapInfo is set here, so MapLoadComplete and the later steps read the new map.
			CurrentMapInfo = mapInfo;

			// Normal load: link data moves to the new map, and a new game mode is built, prepared
			// and asked to load its UI.
			if (AutoReconnEnterZone == false)
			{
				_worldLinkData.ChangeMap((PParam3.PParamData_One._ID_Map)mapInfo.ResourceID);
				
				_gamemode = GameMode.Factory.create(mapInfo.GameModeType);
				_gamemode.prepare();
				_gamemode.loadMainUI(() =>
				                     {
					                     var mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
					                     _main_ui = mainUI;
				                     });
			}
			else
			{
				// Reconnection reuses the existing mode and UI, and creates them only if they are
				// missing.
				if (_gamemode == null)
				{
					_gamemode = GameMode.Factory.create(mapInfo.GameModeType);
					_gamemode.prepare();
				}

				if (_main_ui == null)
				{
					_gamemode.loadMainUI(() =>
					                     {
						                     var mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
						                     _main_ui = mainUI;
					                     });
				}
			}
		}
		
		/// <summary>
		/// Loads the map's gimmick prefab, registers every Area and then every Gimmick in it, and
		/// attaches it under MapRoot as gimmicksGO. It then loads the map's event JSON into the
		/// Register. A missing prefab logs and leaves gimmicksGO unset.
		/// </summary>
		void _loadMapGimmicks(ChangeMapInfo mapInfo)
		{
			var gimmick_folder = "GameData/MapGimmicks";
			SingletonMB<Loading>.Instance.ResourceLoad(gimmick_folder, mapInfo.GimmickPrefabName, (UnityEngine.Object obj) =>
			{
				if (obj == null)
				{
					Logger.error("맵 기믹로드 실패! - GimmickPrefabName : {0}", mapInfo.GimmickPrefabName);
					return;
				}
				
				var gimmicks = obj as GameObject;
				foreach (var area in gimmicks.GetComponentsInChildren<Area>())
				{
					area.Register();
				}

				foreach (var gimmick in gimmicks.GetComponentsInChildren<Gimmick>())
				{
					gimmick.Register();
				}
				
				gimmicks.name = "Gimmicks";
				// Parenting under MapRoot ties the gimmicks' lifetime to the map root.
				gimmicks.transform.SetParent(MapRoot.transform);
				
				MapRoot.gimmicksGO = gimmicks;
				
				// The Register is filled only when the map names an event file; its monster list
				// feeds _prepareMonsterPool.
				if (!string.IsNullOrEmpty(mapInfo.EventSystemFileName))
				{
					Dictionary<string, object> events = SingletonMB<ResourceManager>.Instance.LoadJson<Dictionary<string, object>>("GameData/MapEvent", mapInfo.EventSystemFileName);
					Singleton<Register>.Instance.Init(events);
				}
			});
		}

		/// <summary>
		/// Final map setup and main hero spawn, spread over frames. It prepares the UI and map
		/// objects, sanitises the spawn point, spawns or reuses the hero, applies stats, skills and
		/// UI bindings, and on normal or field reconnection loads it initialises the NPC, area,
		/// gimmick, quest and dungeon systems.
		/// </summary>
		IEnumerator MapLoadComplete()
		{
			// Zone-move and portal packet checks are unlocked so the new map can send them again.
			Singleton<PacketChecker>.Instance.UnLock(PacketCheckType.MoveZone);
			Singleton<PacketChecker>.Instance.UnLock(PacketCheckType.MoveHeroPortal);
			
			Singleton<HeroController>.Instance.Reset(true);
			
			bool normalLoading = AutoReconnEnterZone == false;
			// True only for a reconnection in a field-play mode, which repeats most normal-load
			// steps.
			bool fieldReconnection = normalLoading == false && _CurrentFieldPlay();
			
			// The count is raised to 44 when the extra window and map steps below run.
			SingletonMB<Loading>.Instance.SetMethodUpdateCount(38);
			if (normalLoading || fieldReconnection)
			{
				SingletonMB<Loading>.Instance.SetMethodUpdateCount(44);
				_main_ui.GetWindowManager().prepareWindow(WinID.Bag);
				_main_ui.GetWindowManager().prepareWindow(WinID.DungeonSelectAdventure);
				_main_ui.GetWindowManager().prepareWindow(WinID.DungeonSelectChallenge);
				_main_ui.GetWindowManager().prepareWindow(WinID.QuestMenu);
				_main_ui.GetWindowManager().prepareWindow(WinID.PowerSave);
				
				// Loads the drag object prefab and detaches its DragUIObject from any parent.
				var gameObject = (SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_DragUIObject", false) as GameObject);
				gameObject.GetComponentInChildren<DragUIObject>().SetParent(null);
				
				MapRoot.Init();
				EnvironmentManager.Init(MapRoot);
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				Options.initForPlaying();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				// The collider is built once per map root; a reconnection keeps the existing one.
				if (MapCollider == null)
				{
					MapCollider = PO.MapCollider.Create(CurrentMapInfo.SceneFileName);
					if (MapCollider != null)
					{
						MapCollider.transform.SetParent(MapRoot.transform);
					}
				}

				// Only field, tutorial and guild territory maps owned by the player's alliance
				// become the last field map.
				if ((getCurrentGameModeType() == GameMode.Type.Field ||
					getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial ||
					getCurrentGameModeType() == GameMode.Type.GuildTerritory) &&
					Logic.Map.IsOurAllianceMap(CurrentMapInfo.ResourceID))
				{
					LastestFieldMapInfo = CurrentMapInfo;
				}

				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				Singleton<MessageCenter>.Instance.Add<Message_HeroLevelUp>(_ChangeContentsVersion);
				Singleton<MessageCenter>.Instance.Add<Message_MainQuestChanged>(_ChangeContentsVersion);
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				// Crowded maps lower the render cap to the option's crowd count.
				if (CurrentMapInfo.OvercrowdedMap)
				{
					UnitRenderManager.setTemporaryMaxRenderCount(Options.getOvercrowdRenderingCount());
				}
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				// Holds the load until every window prepared above reports ready.
				while (false == _main_ui.GetWindowManager().isDonePrepareWindows())
				{
					
					yield return null;
				}

				// Holds the load while guild chat history is awaited; the flag was set by the
				// resettable data load.
				while (Singleton<ChatManager>.Instance.IsGuildChatHistoryWatting)
				{
					yield return null;
				}

				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				// Weather follows the environment FX graphics option; a value of 0 disables it.
				var option = Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Graphic_EnviromentFX);
				{
					EnableWeatherManager(option != 0);
				}
			}

			// Hero 위치
			var spawn_position = CurrentMapInfo.SpawnPoint;
			var spawn_direction = CurrentMapInfo.SpawnDirection;
			// The direction is normalised before use, so its length does not matter.
			spawn_direction.Normalize();
			// Any infinite component falls back to the origin, which the check below then replaces
			// with a start area.
			if (float.IsInfinity(spawn_position.x) || float.IsInfinity(spawn_position.y) || float.IsInfinity(spawn_position.z) ||
				float.IsNegativeInfinity(spawn_position.x) || float.IsNegativeInfinity(spawn_position.y) || float.IsNegativeInfinity(spawn_position.z) ||
				float.IsPositiveInfinity(spawn_position.x) || float.IsPositiveInfinity(spawn_position.y) || float.IsPositiveInfinity(spawn_position.z) ||
				spawn_position.sqrMagnitude == float.PositiveInfinity || spawn_position.sqrMagnitude == float.NegativeInfinity)
			{
				spawn_position = Vector3.zero;
			}
			// A NaN component also falls back to the origin.
			if (float.IsNaN(spawn_position.x) || float.IsNaN(spawn_position.y) || float.IsNaN(spawn_position.z) ||
				spawn_position.sqrMagnitude == float.NaN)
			{
				spawn_position = Vector3.zero;
			}
			
			// Dungeons always use a start area. Elsewhere, a spawn with x and z both 0 counts as
			// unset; for example (0, 5, 0) also uses a start area.
			if (MapType == MapType.Dungeon || (spawn_position.x == 0 && spawn_position.z == 0))
			{
				Area_Point startArea = null;
				if (string.IsNullOrEmpty(CurrentMapInfo.SpawnAreaName) == false)
				{
					startArea = Singleton<AreaManager>.Instance.getArea<Area_Point>(CurrentMapInfo.SpawnAreaName);
				}

				// Without a named spawn area, or if it isn't found, the alliance's start point is
				// used. If neither exists, the position computed above is kept and an error is
				// logged.
				if (startArea == null)
				{
					startArea = Singleton<AreaManager>.Instance.getStartPoint(Singleton<Account>.Instance.CurrentAlliance);
				}

				if(startArea != null)
				{
					spawn_position = startArea.getPosition();
					spawn_direction = startArea.getDirection();
				}
				else
				{
					Logger.error("맵에서 시작할 Point가 없다. 진영-{0}, 맵 이름-{1}, Point-{2}", Singleton<Account>.Instance.CurrentAlliance, CurrentMapInfo.MapName, CurrentMapInfo.SpawnAreaName);
				}
			}
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			int unit_idx = Singleton<Account>.Instance.CurrentUnitIdx;
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
			yield return null;

			// Ride data is passed only for an equipped ride whose data is loaded.
			PParam3.PParamData_One.Data_RideInfo rideInfo = null;
			var equippedRideData = Singleton<Account>.Instance.RideContainer.EquippedRideData;
			if (equippedRideData != null && equippedRideData.IsLoad)
			{
				rideInfo = PParam.Instance.GetData_RideInfo(equippedRideData.PParamID);
			}
			var equippedFairyInfo = Singleton<Account>.Instance.FairyContainer.EquippedFairyInfo;
			Shared.FairyData fairyData = null;
			if (equippedFairyInfo != null)
			{
				fairyData = equippedFairyInfo.DBData;
			}

			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			var equippedWing = Singleton<Account>.Instance.WingContainer.GetEquippedWing();
			var equippedWingItem = (equippedWing == null) ? null : equippedWing.GetSharedWingData();
			var layer = "Hero";
			
			// The navigation area mask comes from the hero's faction.
			int areaMask = Utility.GetAreaMask(Singleton<Account>.Instance.CurrentFactionType);
			// The hero unit may still exist after a reconnection, because ResetMap kept it.
			var unit = Singleton<UnitManager>.Instance.getUnit(unit_idx);
			bool was_main_hero_loaded = Ref.check(unit);

			if (AutoReconnEnterZone)
			{
				if (was_main_hero_loaded)
				{
					// The surviving hero is reused: equipment, wing, costume, ride and fairy are
					// reapplied instead of respawning.
					_main_hero = unit.asHero();
					// Stat 데이터들 차례대로 갱신하기
					var equippedItemList = Singleton<Account>.Instance.CurrentHeroData.EquippedItemList;
					
					ItemHelper.equipItems(_main_hero, equippedItemList, true);
					
					_Decoration_Wing_Costume_Ride_Fairy(_main_hero, equippedItemList, equippedWingItem,
					                                    Singleton<Account>.Instance.WingContainer.DISPLAY_WING_ID, rideInfo,
					                                    _main_hero.get().GetDisplayRideInfo(), fairyData,
					                                    Singleton<Account>.Instance.CostumeContainer.GetEquippedCostumeData());
				}
				else
				{
					// Without a surviving hero, every non-NPC unit is removed so a fresh hero can
					// spawn cleanly.
					var units = Singleton<UnitManager>.Instance.getAllUnits();
					for (int i = 0; i < units.Count; i ++)
					{
						var _unit = units[i];
						if (Ref.check(_unit))
						{
							if (_unit.Is<Npc>())
							{
								continue;
							}
							
							Singleton<UnitManager>.Instance.disappear(_unit.get().getHandle());
						}
					}
                    
					Singleton<UnitManager>.Instance.cleanupDisappeared();
				}
			}

			// A hero is spawned on every normal load, and on a reconnection only when no hero
			// survived.
			bool newSpawnHeroCondition = normalLoading == true || (AutoReconnEnterZone == true && was_main_hero_loaded == false);
			if (newSpawnHeroCondition)
			{
				_main_hero = SpawnMainHero(unit_idx, Singleton<Account>.Instance.CurrentHeroData, spawn_position, spawn_direction, layer, areaMask, Singleton<Account>.Instance.CurrentAlliance,
				                      MoveAgent.CollidePriority.Mid, ObstacleAvoidanceType.HighQualityObstacleAvoidance,
				                      equippedWingItem, Singleton<Account>.Instance.WingContainer.DISPLAY_WING_ID, rideInfo,
				                      fairyData,
				                      Singleton<Account>.Instance.CostumeContainer.GetEquippedCostumeData(), true, heroLoadCompleted);
				// A spawn failure leaves the world through exit and ends this coroutine.
				if(!Ref.check(_main_hero))
				{
					Logger.error("메인 히어로 유닛 생성 실패, unit_idx:{0}/{1}", unit_idx);
					exit();
					yield break;
				}

				// Alliance FX are attached only when the map row enables them.
				var mapData = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);
				if (mapData != null && mapData.EnableAllianceFX == 1)
				{
					Logic.Alliance.SetAllianceFX(_main_hero, Singleton<Account>.Instance.CurrentHeroAllianceData.ClassesPParamID);
				}
			}

			// 신수 스킬 때문에 스폰이 된 후에 해주어야 한다. 스킬 이펙트 로드하게 만들기
			if (Singleton<Account>.Instance.CurrentHeroData != null)
			{
				Logic.ActiveSkill.UpdateSkillAndQuickSlotByLevelup(Singleton<Account>.Instance.CurrentHeroData.Level);
			}
			// Appearance is applied from the shape data. Its callback re-equips the head item when
			// helmet display is on for this unit.
			_main_hero.get().ReservedDNADescription(CustomizingDNAValueConverter.HeroShapeDataToDescription(Singleton<Account>.Instance.CurrentHeroData.HeroShapeData),
			                                        () =>
			                                        {
				                                        if (PO.Logic.Items.IsHelmetViewing(Singleton<Account>.Instance.CurrentUnitIdx))
				                                        {
					                                        for (int i = 0; i < Singleton<Account>.Instance.CurrentHeroData.EquippedItemList.Count; i++)
					                                        {
						                                        if (PParam.Instance.GetData_Item(Singleton<Account>.Instance.CurrentHeroData.EquippedItemList[i].PParamID).SubCategory == (byte)PParam3.PParamData_One.ItemSubCategory.IC_Sub_Head)
						                                        {
							                                        ItemHelper.equipItem(_main_hero, (PParam3.PParamData_One._ID_Item)Singleton<Account>.Instance.CurrentHeroData.EquippedItemList[i].PParamID, false);
						                                        }
					                                        }
				                                        }
			                                        });
			// Puts the hero under the player root and its top-root holder.
			SetUnitContainer(_main_hero.asUnit());
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// The warp hall sets up a second portrait with a class-specific costume bundle; other
			// classes get an empty bundle path.
			if (CurrentMapResourceID == (int)PParam3.PParamData_One._ID_Map.Dungeon_WarpHall)
			{
				var bundle_value = string.Empty;
				
				if (Singleton<Account>.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Warrior)
				{
					bundle_value = "Warrior/Armor_Costume/Warrior_costume_type14_P";
				}
				else if (Singleton<Account>.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Assassin)
				{
					bundle_value = "Assassin/Armor_Costume/Assassin_costume_type14_P";
				}
				else if (Singleton<Account>.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Mage)
				{
					bundle_value = "Mage/Armor_Costume/Mage_costume_type14_P";
				}
				else if (Singleton<Account>.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Gunslinger)
				{
					bundle_value = "Gunslinger/Armor_Costume/Gunslinger_costume_type14_P";
				}
				SingletonMB<HeroPortraitStudio>.Instance.setupSecond(Singleton<Account>.Instance.CurrentHeroData, bundle_value);
			}

			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			TargetUnitManager.Init();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			// A respawn during reconnection restores the stats saved before the disconnect. Every
			// other case starts battle power stats fresh.
			if (AutoReconnEnterZone & newSpawnHeroCondition)
			{
				_main_hero.get().InitBattlePowerStat(_battlePowerStat_For_AutoReconnection);
				_main_hero.get().setStat(_battlePowerStat_For_AutoReconnection.clone());
			}
			else
			{
				_main_hero.get().InitBattlePowerStat(null);
			}
			if (_battlePowerStat_For_AutoReconnection != null)
			{
				_battlePowerStat_For_AutoReconnection = null;
			}
			
			
			// Clearing first means a hero reused on reconnection does not receive these handlers
			// twice.
			_main_hero.get().ClearTargetChangeCallback();
			_main_hero.get().AddTargetChanged(TargetUnitManager.SetTargetUnit);
			_main_hero.get().AddTargetChanged(Logic.TargetAutoDisplay.OnTargetChanged);
			_main_hero.get().getBuffManager().SetBuffActiveCallback(() =>
			{
				Logic.ActiveSkill.CheckBuff();
			});
			_attachMainLight();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.PassiveSkill.SetPassiveSkillEffect(_main_hero, Singleton<Account>.Instance.CurrentHeroData.PassiveDataList, false);
			// Passive completion flags, item visuals and stats, and other stat sources are applied
			// only on a normal load; a reused hero already carries them.
			if (normalLoading)
			{
				Singleton<Account>.Instance.PassiveContainer.PassiveApplyComplete = (Singleton<Account>.Instance.CurrentHeroData.PassiveDataList.Count == SharedConstants.PASSIVE_SET_COUNT);
				_setupItemsAfterMapLoading();
				_mainHeroApplyStat();
			}
			
			// Total skill animation length is computed for this hero's model.
			_main_skill_property_container.CalcTotalSkillAniLength(_main_hero.asUnit());
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			_SetMagicStoneToggle();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			CastingInfo.setup(_main_hero.asUnit());
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			if (normalLoading)
			{
				Logic.HallOfHero.ApplyHallOfHeroBonusStat(_main_hero.asUnit(), 0, _main_hero.get().getLevel(), true);
				Logic.PassiveCard.ApplyPassiveCardStat(true);
			}
			
			// The awaken buff is added whenever the hall of hero bonus applies at the hero's
			// level.
			if (Logic.HallOfHero.IsHallOfHeroBonusApplied(_main_hero.get().getLevel()))
			{
				Buff.Manager.AddSelfBuff(_main_hero.asUnit(), Buff.SelfProcessBuffType.Awaken);
			}
			
			yield return null;
			if (Singleton<Account>.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Assassin)
			{
				_main_hero.get().disableBaseDynamicBones();
			}
			
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			{	
				// When the hero has a bone effector, it tracks the current camera.
				var bone_effector = _main_hero.get().getBoneEffector();
				if (bone_effector != null)
				{
					bone_effector.enableCameraLookupFeature(SingletonMB<CameraAnchor>.Instance.CurrentCamera.gameObject, 0.5f);
				}
			}
			SingletonMB<Loading>.Instance.MethodUpdateProgress();

			yield return null;
			Singleton<HeroController>.Instance.setControllUnit(_main_hero.asUnit());
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
			yield return null;
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// 전직시 상태 전직 스킬 장착.
			if (Singleton<Account>.Instance.CurrentHeroData.SecondClassID != 0 &&
			   !_main_skill_property_container.ChangedSecondClass)
			{
				// The container's ChangedSecondClass flag keeps the second-class skill swap from
				// running twice on the same container.
				Logic.ChangeClass.ChangeSecondClassSkill();
			}
			
			UI.Manager.RecalculatePanelDepth(_main_ui.gameObject);
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// The controller's state changes drive auto-play's search range through
			// _ChangedControllerCallback.
			var widController = _main_ui.WigMainController;
			if(widController != null)
			{
				widController.ChangeStateCallback = _ChangedControllerCallback;
				widController.ResearchButtonCallback = PO.Logic.Quest.ResearchButtonCallback;
			}
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			var wigHeroPortrait = _main_ui.WigHeroPortrait;
			if (wigHeroPortrait != null)
			{
				wigHeroPortrait.InitHeroInfo(_main_hero);
				// The portrait's face colour call runs only for a hero with HP above zero.
				if (0 < _main_hero.get().getHP())
				{
					wigHeroPortrait.HeroDieTextureHeroFaceColorChange(true);
				}
			}
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			var wigExpAndPhoneInfo = _main_ui.WigExpAndPhoneInfo;
			if (wigExpAndPhoneInfo != null)
			{
				wigExpAndPhoneInfo.InitExpAndPhoneInfo(_main_hero);
			}
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.RefreshUI.QuickSlotIcon();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.RefreshUI.mainHeroHP();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.RefreshUI.MainHeroBattlePower();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Achievement.RefreshUI();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.Party.RefreshMemberUI(!Main.s_unloadIngamePopupWindow);
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			// Ride limits are reset, then the map's rule may disable riding again.
			Logic.Ride.ResetRideFlag();
			//맵정보로 탈것 사용 가능 여부 수정.
			if (!Logic.Map.IsEnabelEquipedRide())
			{
				Logic.Ride.EnableRide(false, Logic.Ride.RideLimitFlag.Map);
			}
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.RefreshUI.RefreshBadge();
			SingletonMB<Loading>.Instance.MethodUpdateProgress();
			
			yield return null;
			Logic.GuildWar.Init();
			Logic.EventDungeon.RefreshEventDungeonUI();
				
			// Normal loads and field reconnections initialise the map systems again, because
			// ResetMap cleared them.
			if (normalLoading || fieldReconnection)
			{
				Singleton<ChatManager>.Instance.PrepareUnitHeadupDisplayManager();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
					
				yield return null;
				Singleton<TrapManager>.Instance.Init(enemyRoot);
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
					
				yield return null;
				Singleton<NpcManager>.Instance.Init(_main_hero);
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
					
				yield return null;
				// Areas are collected from the map root, which now holds the gimmicks.
				Singleton<AreaManager>.Instance.Init(MapRoot.gameObject);
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				Singleton<GimmickManager>.Instance.Init(_main_hero);
				SingletonMB<Loading>.Instance.MethodUpdateProgress();

				// InitQuest() 전에 InitGimmickManager()가 수행되어야 한다. (내부적으로 InitNPC() 수행, Quest Marker 표시를 위해서)
				yield return null;
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				Logic.Quest.Init();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				Logic.TargetAutoDisplay.Init();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				Logic.RefreshUI.CreateUnitlabel(_main_hero.asUnit(),
				                                Singleton<Account>.Instance.TitleContainer.CurrentTitlePParamID,
				                                Singleton<Account>.Instance.CurrentHeroAllianceData.ClassesPParamID,
				                                Singleton<Account>.Instance.CurrentHeroData.GuildSimpleData);
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
					
				yield return null;
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				// Joins the chat area, then refreshes the member list for a hero with a guild
				// index above 0.
				Singleton<ChatManager>.Instance.SendJoinArea();
				if (Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX > 0)
				{
					Logic.Guild.ReqGetMyGuildMemberList();
				}
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				// The applicant list is fetched only for guild administrators whose guild does not
				// auto-accept.
				if (Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX > 0 &&
				    Singleton<Account>.Instance.GuildContainer.IsAdministrator &&
				    Singleton<Account>.Instance.GuildContainer.MyGuildData.IsAutoAccepted == false)
				{
					Logic.Guild.ReqGetMyGuildApplicantList();
				}
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				// A dungeon prepares its single game and the top-right dungeon widget with its
				// representative currency. Any other map sets the current play dungeon to 0.
				if (MapType == MapType.Dungeon)
				{
					var v_dungeonData = PParam.Instance.GetData_DungeonInfo(CurrentMapResourceID);
					Singleton<Account>.Instance.DungeonManager.PrepareSingleGame((PParam3.PParamData_One._ID_DungeonInfo)v_dungeonData.ID);
					var currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)v_dungeonData.RepresentCurrency, 0);
					int represendtCurrency = 0;
					represendtCurrency = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(currencyType);
					_main_ui.GetWidget<WigRightTopDungeon>().Init(v_dungeonData.StartParam > 0, represendtCurrency, currencyType, false);
				}
				else
				{
					Singleton<Account>.Instance.DungeonManager.SetCurrenctPlayDungeon(0);
				}

				// 오작동 방지
				EnemyRootGO.GetComponent<UnitTopRoot>().Activation(true);

				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				// Register objects are finished once the map systems above exist.
				Singleton<Register>.Instance.PostCreate();
				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
				if (_gamemode != null)
				{
					_gamemode.mapLoadCompleted();
					_gamemode.unitAppear(_main_hero.asUnit());
				}

				// A first main quest that is ready means the intro cutscene will play, so
				// StartPlay is held until it ends.
				if (!_disconnectedWhileLoading && Quest.IsFirstMainQuestReady())
				{
					_IntroComplete = false;
				}

				HideSingletonMB<TimeIntervalEventCheck>.Instance.MapLoadComplete();

				SingletonMB<Loading>.Instance.MethodUpdateProgress();
				
				yield return null;
			}
			
			// Collection info is requested again with an empty reply handler.
			Logic.Collection.Req_CollectionInfo(true, () =>
			{

			});

			Main.SentryInfoUpdate();

			SingletonMB<Loading>.Instance.MethodUpdateComplete();
		}
		
		/// <summary>
		/// Handles an equipped item whose time period ended. Equipment is unequipped through a
		/// request. A use item is released from the pocket widget if one exists; otherwise its
		/// first matching quick slot is zeroed and the quick slots are sent.
		/// </summary>
		void _OnPeriodItemTimeEnd(Item endItem)
		{
			if (endItem.IsEquipped() == false)
			{
				return;
			}

			
			if (endItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
			{
				// 장비는 장착해제 한다.
				Logic.Items.RequestUnEquipItem(endItem);
			}
			else if (endItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem)
			{
				// PocketItemArea 에 아이템을 해제
				var wigPocketItemArea = _main_ui.GetWidget<WigPocketItemArea>();
				if (wigPocketItemArea != null)
				{
					wigPocketItemArea.ReleaseItem((PParam3.PParamData_One._ID_Item)endItem.PParamID);
				}
				else
				{
					var itemQuickSlots = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs;
					for (int i = 0; i < itemQuickSlots.Count; ++i)
					{
						//0이면 장착되지 않은 부분이라 넘어가도 문제 없음
						if (itemQuickSlots[i] == endItem.PParamID)
						{
							itemQuickSlots[i] = 0;
							break;
						}
					}
					
					Logic.Items.RequestChangeItemQuickSlot();
				}
			}
		}
		
		/// <summary>
		/// Server link lost. During loading it only flags and pauses the loader. After loading it
		/// shows the waiting cover, stops auto battle, clears message boxes and windows, locks the
		/// UI, disables control, records the field position, tells the mode, and skips a running
		/// cutscene.
		/// </summary>
		public void OnDisconnectedGameServer()
		{
			// The flag makes OnReConnectedGameServer cancel the load and _HideLoadingUI_Delay
			// restart it later.
			if (LoadCompleted == false)
			{
				_disconnectedWhileLoading = true;
				SingletonMB<Loading>.Instance.Pause();
				return;
			}
			
			if (Singleton<Manager>.Instance != null)
			{
				Singleton<Manager>.Instance.ShowNetworkResponse(check_timeout: false, showLoadingCircle: true); // not cover only; no packet timeout after the drop
			}

			if (AutoPlayManager != null)
			{
				// Auto battle is switched off only while playing with the battle button active.
				if (AutoPlayManager.IsActiveBattleButton && NowPlaying)
				{
					AutoPlayManager.DisableBattle();
				}
			}

			if (null != SingletonMB<MessageBoxManager>.Instance)
			{
				SingletonMB<MessageBoxManager>.Instance.Clear();
			}

			var ui = Manager.Instance.UIBase;
			if (ui != null)
			{
				ui.Lock();
			}

			if (getMainUI() != null)
			{
				getMainUI().GetWindowManager().CloseWindowAll();
				if (getMainUI().Tooltip != null)
				{
					getMainUI().Tooltip.CloseDisconnected();
				}
				
				getMainUI().OnDisconnectedGameServer();
			}

			if (_goodItemRecommander != null)
			{
				_goodItemRecommander.OnDisconnectedGameServer();
			}
			
			if (Singleton<HeroController>.Instance != null)
			{
				if (NowPlaying)
				{
					Singleton<HeroController>.Instance.disable();
				}
			}
			
			// Field play records the hero's position first, so the reload respawns there.
			if (_gamemode != null)
			{
				if (_CurrentFieldPlay())
				{
					_refreshLastestHeroPosition();
				}

				_gamemode.OnDisconnectedGameServer();
			}

			// A playing cutscene is skipped unless a skip was already touched.
			if (CutsceneManager != null && CutsceneManager.IsPlayingCutScene())
			{
				CinemaDirector.Cutscene playingCutscene = CutsceneManager.CurrentCutscene();
				if (!playingCutscene.TouchedSkip)
				{
					playingCutscene.Skip();
				}
			}
		}
		
		/// <summary>
		/// Server link restored. A load that was interrupted is cancelled, and an occupy pre-entry
		/// shows a message and disconnects. Tower dungeons let the mode recover. Otherwise the
		/// battle power stats are saved and the current map is reloaded in reconnection mode.
		/// </summary>
		public void OnReConnectedGameServer()
		{
			if (_disconnectedWhileLoading == true)
			{
				SingletonMB<Loading>.Instance.LoadCancel();
				return;
			}

			ResponseLock.UnlockAll();
			
			// An occupy pre-entry cannot resume; both the OK button and escape lead to exit.
			if (MultiMatchContainer.OccupyPreEnterProcessing)
			{
				MultiMatchContainer.OccupyPreEnterProcessing = false;
				
				Singleton<Manager>.Instance.HideNetworkResponse();
				
				var mb = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835),
				                                                      StringTable.GetString(207732), eMessageBox.OK, soundName:"SndUI_Popup_01",
				                                                      depth:980);
				mb.setButtonInfo(MessageBox.ButtonType._1, exit);
				mb.SetCallbackTouchEscape(exit);
				if (Interface.containsKey<IGame>())
				{
					Interface.client<IGame>().disconnect();
				}

				return;
			}

			if (_gamemode == null)
			{
				// _disconnectedWhileLoading가 false라면 로딩이 끝난 상태
				return;
			}
			
			if (CurrentInifinityTower())
			{
				_gamemode.OnReConnectedGameServer();
				return;
			}
			
			AutoReconnEnterZone = true;

			if (Ref.check(_main_hero))
			{
				// Saved so MapLoadComplete can restore these stats if the hero must be respawned.
				_battlePowerStat_For_AutoReconnection = _main_hero.get().GetStatForBattlePower();
			}
			
			Singleton<Manager>.Instance.ShowNetworkResponse();
			_ReloadWorld();
		}
		
		/// <summary>
		/// The reconnector argument is not used; this only repeats the reconnect handling.
		/// </summary>
		public void RunRelogin(Network_Reconnector reconnector)
		{
			OnReConnectedGameServer();
		}
		
		/// <summary>
		/// Handles level-up and main-quest messages, and the null call from _hideMapLoadingScreen.
		/// It updates content open state, dungeons, badges and version-dependent UI. A popup is
		/// shown for quest changes and for level-ups that are not the initial load message; a null
		/// message shows none.
		/// </summary>
		void _ChangeContentsVersion(object sender, Message msg)
		{
			if (_disconnectedWhileLoading == true)
			{
				return;
			}

			bool showPopup = false;
			if (msg != null)
			{
				if (msg is Message_MainQuestChanged)
				{
					showPopup = true;
				}
				else if (msg is Message_HeroLevelUp)
				{
					var heroLevelUpMsg = (msg as Message_HeroLevelUp);
					showPopup = !heroLevelUpMsg.IsInit;
					if (showPopup)
					{
						// A real level-up locks alerts before the open state is updated.
						Singleton<ContentsVersionController>.Instance.AlertLock();
					}
				}
			}
			
			Singleton<ContentsVersionController>.Instance.UpdateOpenState(showPopup);
			Singleton<Account>.Instance.DungeonManager.CheckOpenDungeon(msg);
			Singleton<Account>.Instance.DungeonManager.RefreshBadge();
			Logic.RVROccupy.RefreshBadge();
			Logic.EventDungeon.RefreshEventDungeonUI();
			Logic.Achievement.CheckOpenOneday(msg);
			
			var worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			var dungeonSelectWin = worldMainUI.GetWindow<WinDungeonSelect>(WinID.DungeonSelectAdventure);
			if (dungeonSelectWin != null)
			{
				dungeonSelectWin.UpdateContentsVersionUIs();
			}
			dungeonSelectWin = worldMainUI.GetWindow<WinDungeonSelect>(WinID.DungeonSelectChallenge);
			if (dungeonSelectWin != null)
			{
				dungeonSelectWin.UpdateContentsVersionUIs();
			}
			var wigMainMenu = worldMainUI.WigMainMenu;
			if (wigMainMenu != null)
			{
				wigMainMenu.UpdateContentsVersionUIs();
			}

			if (worldMainUI.IsActiveWindow(WinID.QuestMenu))
			{
				var win_questMenu = worldMainUI.GetWindow<WinQuestMenu>(WinID.QuestMenu);
				if (win_questMenu != null)
				{
					win_questMenu.UpdateContentsVersionUIs();					
				}
			}

			var wigModeIcon = SingletonMB<World>.Instance.getMainUI().GetWidget<WigModeIcon>();
			if (wigModeIcon != null)
			{
				wigModeIcon.UpdateEnterRVRState();
			}

			if (Singleton<Manager>.Instance != null)
			{
				Singleton<Manager>.Instance.AlaramPopupTimeCheckManager.UpdateOpenEvent();
			}
		}

		/// <summary>
		/// Fills the monster pools for the loaded map. It needs gimmicksGO, MonsterManager and the
		/// Register, and logs and returns without pooling when any of them is missing. Then it
		/// reserves instances for spawn areas, the three boss area types and the Register's monster
		/// list.
		/// </summary>
		void _prepareMonsterPool()
		{
			if (MapRoot.gimmicksGO == null)
			{
				Logger.error("_prepareMonsterPool::MapRoot.gimmicksGO == null");
				return;
			}
			
			if (Singleton<MonsterManager>.Instance == null)
			{
				Logger.error("_prepareMonsterPool::MonsterManager.Instance == null");
				return;
			}
			
			if (Singleton<Register>.Instance == null)
			{
				Logger.error("_prepareMonsterPool::Event.Register.Instance == null");
				return;
			}
			
			Singleton<MonsterManager>.Instance.prepare(Singleton<Register>.Instance.getMonsterList(), moveAgentRoot, enemyRoot);

			Area_ServerMonsterSpawn[] monsterSpawns = MapRoot.gimmicksGO.GetComponentsInChildren<Area_ServerMonsterSpawn>();
			for (int i = 0; i < monsterSpawns.Length; ++i)
			{
				var monsterEnumList = monsterSpawns[i].MonsterEnumList;
				// A spawn area with exactly one monster type pools its MaxCount; with several
				// types each gets one. Example: MaxCount 5 and [A] give 5 of A; [A, B] give 1 of
				// each.
				int poolSpawnCount = monsterEnumList.Count == 1 ? monsterSpawns[i].MaxCount : 1;
				for (int j = 0; j < monsterEnumList.Count; ++j)
				{
					Singleton<MonsterManager>.Instance.ArrangeAppearMonster(monsterEnumList[j], poolSpawnCount);
				}
			}
			
			Area_RaidBossSpawn[] raidBossSpawns = MapRoot.gimmicksGO.GetComponentsInChildren<Area_RaidBossSpawn>();
			for (int i = 0; i < raidBossSpawns.Length; ++i)
			{
				Singleton<MonsterManager>.Instance.ArrangeAppearMonster(raidBossSpawns[i].MonsterID, 1);
			}
			
			Area_GuildRaidBossSpawn[] guildRaidBossSpawns = MapRoot.gimmicksGO.GetComponentsInChildren<Area_GuildRaidBossSpawn>();
			for (int i = 0; i < guildRaidBossSpawns.Length; ++i)
			{
				Singleton<MonsterManager>.Instance.ArrangeAppearMonster(guildRaidBossSpawns[i].MonsterID, 1);
			}
			
			Area_FieldBossSpawn[] fieldBossSpawns = MapRoot.gimmicksGO.GetComponentsInChildren<Area_FieldBossSpawn>();
			for (int i = 0; i < fieldBossSpawns.Length; ++i)
			{
				Singleton<MonsterManager>.Instance.ArrangeAppearMonster(fieldBossSpawns[i].MonsterID, 1);
			}

			List<MonsterRegisterInfo> list = Singleton<Register>.Instance.getMonsterList();
			for (int i = 0; i < list.Count; i ++)
			{
				if (list[i] is MonsterRegisterInfo_Random)
				{
					MonsterRegisterInfo_Random info = (MonsterRegisterInfo_Random)list[i];
					// Random entries with ID 0 take a random member of the same group number. The
					// choice is written back into the Register entry, so later spawns use that
					// monster.
					if ((int)info.MonsterID == 0)
					{
						int groupNumber = info.GroupNumber;
						List<MonsterRegisterInfo_Random> groupList = Singleton<Register>.Instance.GetRegisteredMonsterGroupList().FindAll(v => v.GroupNumber == groupNumber);
						if (groupList == null)
						{
							Logger.error("등록된 랜덤몬스터 그룹에서 {0} 그룹을 찾지 못함.", groupNumber);
							continue;
						}
						int randIdx = UnityEngine.Random.Range(0, groupList.Count);
						PParam3.PParamData_One._ID_Monster monsterID = groupList[randIdx].MonsterID;
						list[i].MonsterID = monsterID;
					}
				}
				Singleton<MonsterManager>.Instance.ArrangeAppearMonster(list[i].MonsterID, list[i].SpawnCount);
			}
		}
		
		/// <summary>
		/// Leaves the world for character selection. While connected, a portal cast is tried first,
		/// and the zone-leave request follows when it ends. When disconnected, locks and loading
		/// are cancelled and the state changes at once.
		/// </summary>
		public void exit()
		{
			if (Interface.client<IGame>().isConnected() == true)
			{
				AfterAction_PortalCasting portalAfterAction = new AfterAction_PortalCasting();
				portalAfterAction.EndAction = _Action_PortalSkill_End;
				// A started cast calls _Action_PortalSkill_End through
				// SKILL_InvasionPortal.FinishedCallback when the skill finishes.
				if (StartSkillAction_PortalCasting(portalAfterAction))
				{
					// 포탈 시전 뒤 skill 완료 후 _Action_PortalSkill_End() 수행
					return;
				}
				
				// 스킬 시전을 시작할 수 없는 경우, _Action_PortalSkill_End() 수행
				_Action_PortalSkill_End();
			}
			else
			{
				ResponseLock.UnlockAll();
				Singleton<Manager>.Instance.HideNetworkResponse();
				CameraControlArea.ClearClickAction();
				if (null != SingletonMB<Loading>.Instance)
				{
					SingletonMB<Loading>.Instance.LoadCancel();
				}
				
				Singleton<GameStateManager>.Instance.changeState(GameState.Type.Character);
			}
		}

		/// <summary>
		/// Starts the portal cast only when the hero is in battle stance: it finishes the current
		/// skill, closes windows and the main menu, and registers the end action. It returns false
		/// without casting in any other stance.
		/// </summary>
		public bool StartSkillAction_PortalCasting(AfterAction_PortalCasting portalCastingAfterAction)
		{
			// Stored even when the cast does not start.
			AfterAction_PortalCasting = portalCastingAfterAction;
			var mainHero = getMainHero();
			
			if (mainHero.get().getBattleStance() == BattleStance.Battle)
			{
				mainHero.get().finishSkill();
				var mainUI = getMainUI();
				mainUI.GetWindowManager().CloseWindowAll();
				mainUI.WigMainMenu.CloseMainMenu();
				SKILL_InvasionPortal.FinishedCallback = portalCastingAfterAction.EndAction;
				Logic.Quest.ExecutePortalSkill();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sends the zone-leave request, and after the reply unlocks input and loading, switches to
		/// character selection and forgets the portal after-action.
		/// </summary>
		void _Action_PortalSkill_End()
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqLeaveZone(() =>
			                          {
				                          ResponseLock.UnlockAll();
				                          Singleton<Manager>.Instance.HideNetworkResponse();
				                          CameraControlArea.ClearClickAction();
				                          if (null != SingletonMB<Loading>.Instance)
				                          {
					                          SingletonMB<Loading>.Instance.LoadCancel();
				                          }
				                          
				                          Singleton<GameStateManager>.Instance.changeState(GameState.Type.Character);
				                          AfterAction_PortalCasting = null;
			                          });
		}

		/// <summary>
		/// Leaves the zone and runs callback after the reply. When disconnected, no request is sent
		/// and only reqFailCallback runs.
		/// </summary>
		public void ReqLeaveZone(Action callback, Action reqFailCallback = null)
		{
			if (Interface.client<IGame>().isConnected() == true)
			{
				Singleton<Manager>.Instance.ShowNetworkResponse();
				_game_sender.ReqLeaveZone(() =>
				{
					Singleton<Manager>.Instance.HideNetworkResponse();
					ResponseLock.UnlockAll();
					CameraControlArea.ClearClickAction();

					if (callback != null)
					{
						callback();
					}
				});
			}
			else
			{
				if (reqFailCallback != null)
				{
					reqFailCallback();
				}
			}
		}

		/// <summary>
		/// Full teardown of the world's map, managers and singletons. Reconnection and load-failure
		/// flags are reset last.
		/// </summary>
		public void destroy()
		{
			// The map is torn down first, because _destroyMap still uses singletons that are
			// destroyed below.
			_destroyMap();
			
			if (_light_effector != null)
			{
				_light_effector.destroy();
				_light_effector = null;
			}
			
			if (DropObjectManager != null)
			{
				DropObjectManager.Destroy();
				DropObjectManager = null;
			}

			if (EscapeManager != null)
			{
				EscapeManager.Destroy();
				EscapeManager = null;
			}
			
			if (AutoPlayManager != null)
			{
				AutoPlayManager.Destroy();
				AutoPlayManager = null;
			}
			
			if (UnitRenderManager != null)
			{
				UnitRenderManager.Destroy();
				UnitRenderManager = null;
			}

            if (TargetUnitManager != null)
            {
                TargetUnitManager.Destroy();
                TargetUnitManager = null;
            }
            
			if (_worldLinkData != null)
			{
				_worldLinkData.Destroy();
				_worldLinkData = null;
			}
			
			if (_goodItemRecommander != null)
			{
				_goodItemRecommander.Destroy();
				_goodItemRecommander = null;
			}
			
			if (SystemMsgDeliverer != null)
			{
				SystemMsgDeliverer.Destroy();
				SystemMsgDeliverer = null;
			}

			Singleton<ProjectileLauncher>._destroySingleton();
			SingletonMB<CameraAnchor>._destroySingleton();
			HideSingletonMB<CameraShakeContainer>._destroySingleton();
			HideSingletonMB<CameraFOVZoomContainer>._destroySingleton();
			SingletonMB<HeroPortraitStudio>._destroySingleton();
			if (Singleton<UnitManager>.Instance != null)
			{
				Singleton<UnitManager>.Instance.disappearAll();
			}
			if (Singleton<HeroController>.Instance != null)
			{
				Singleton<HeroController>.Instance.destroy();
			}
			Singleton<HeroController>._destroySingleton();
			Singleton<MessageCenter>._destroySingleton();
			Singleton<Register>._destroySingleton();
			Singleton<DoorManager>._destroySingleton();
			Singleton<TrapManager>._destroySingleton();
			Singleton<EventFXManager>._destroySingleton();
			Singleton<GimmickManager>._destroySingleton();
			HideSingletonMB<AniMoveDataHolder>._destroySingleton();
			Singleton<NpcManager>._destroySingleton();
			Singleton<MonsterManager>._destroySingleton();
			if (Singleton<SoundManager>.Instance != null)
			{
				// The sound listener goes back to the origin, facing the model forward.
				Singleton<SoundManager>.Instance.setListenerPos(Vector3.zero, Constants.MODEL_FORWARD);
			}
			Singleton<DecalManager>._destroySingleton();
	        
			BadgeManager.Destroy();
			SingletonMB<LipSyncManager>._destroySingleton();
			ValueNotification.Clear();
			TargetAutoDisplay.Clear();

			if (Singleton<Account>.Instance != null && Singleton<Account>.Instance.DungeonManager != null)
			{
				Singleton<Account>.Instance.DungeonManager.Clear();
			}

			AutoReconnEnterZone = false;
			_disconnectedWhileLoading = false;
		}

		public void AddDungeonGateInfo(DungeonGateInfo info)
		{
			_dungeonGateInfoList.Add(info);
		}

		public List<DungeonGateInfo> GetDungeonGateInfo()
		{
			return _dungeonGateInfoList;
		}
		
		public void AddPortalInfo(PortalInfo info)
		{
			_portalInfoList.Add(info);
		}

		public List<PortalInfo> GetPortalList()
		{
			return _portalInfoList;
		}
		
		public List<WarpInfo> GetWarpList()
		{
			return _warpInfoList;
		}
		
		public void AddWarpInfo(WarpInfo warpInfo)
		{
			_warpInfoList.Add(warpInfo);
		}
		
		/// <summary>
		/// Adopts a map root as a child of this persistent object under the name MapRoot.
		/// </summary>
		public void setMapRoot(MapRoot map_root)
		{
			MapRoot = map_root;
			gameObject.AddChild(MapRoot.gameObject);
			MapRoot.gameObject.name = "MapRoot";
		}

		public void SetDefaultLandType(LandType landType)
		{
			DefaultLandType = landType;
		}
		
		public GameMode.Type getCurrentGameModeType()
		{
			if (_gamemode != null)
				return _gamemode.Type;

			return GameMode.Type.None;
		}

		public GameMode.Base getGameMode()
		{
			return _gamemode;
		}

		/// <summary>
		/// Returns the active mode cast to T, or null when it is a different mode or none.
		/// </summary>
		public T getGameMode<T>() where T : GameMode.Base
		{
			if (_gamemode is T)
				return (T)_gamemode;

			return null;
		}

		/// <summary>
		/// Escape is ignored while any lock reason is held, before Prepare finishes, or while not
		/// playing. Otherwise it closes the quest talk box and forwards to the escape listeners.
		/// </summary>
		public void OnEscapeKey()
		{
			if (_lockEscapeKey)
				return;

			if (false == _prepared)
				return;

			if (false == NowPlaying)
				return;

			// 퀘스트 대화창 닫고 WinMessageBox 열기.
			if (null != SingletonMB<TalkBoxManager>.Instance)
				SingletonMB<TalkBoxManager>.Instance.Close(eTalkBoxType.Quest);
			
			EscapeManager.OnTouchEscapeKey();
		}

		/// <summary>
		/// Parents a unit by kind: the own hero goes to the player root, other heroes to the remote
		/// root, monsters to the enemy root and NPCs to the npc root. It is then attached to that
		/// root's UnitTopRoot.
		/// </summary>
		public void SetUnitContainer(UnitRef unit)
		{
			GameObject gameObject = null;
			if (unit.Is<Hero>())
				gameObject = isMyHero(unit) ? playerRoot : remoteRoot;
			else if (unit.Is<Monster>())
				gameObject = enemyRoot;
			else if (unit.Is<Npc>())
				gameObject = npcRoot;
			else
				Logger.error("알수없는 유닛타입 {0}", unit.get().Name);

			unit.get().setParent(gameObject, false);

			var top = gameObject.GetComponent<UnitTopRoot>();
			if (top != null)
			{
				top.Attach(unit);
			}
			else
			{
				Logger.error("UnitTopRoot 가 null 이다, {0}", unit.get().Name);
			}
		}

		/// <summary>
		/// Compares the underlying unit objects by reference; an invalid reference is never the
		/// main hero.
		/// </summary>
		public bool isMyHero(UnitRef unit)
		{
			if (Ref.check(unit) == false)
				return false;

			return object.ReferenceEquals(_main_hero.get(), unit.get());
		}

		public bool isMyHero(HeroRef hero)
		{
			if (Ref.check(hero) == false)
				return false;

			return object.ReferenceEquals(_main_hero.get(), hero.get());
		}

		public HeroRef getMainHero()
		{
			return _main_hero;
		}

		/// <summary>
		/// Model-load callback for heroes. The main hero keeps always-animate and recentres the
		/// weather. Mode hooks, mode stat correction for the main hero, unit tag height and
		/// alliance FX follow. A load-completed message is posted only when the main hero reloads
		/// after the map load has completed.
		/// </summary>
		public void heroLoadCompleted(UnitRef loaded_unit)
		{
			if (Ref.check(loaded_unit) == false)
				return;
			bool mainHero = isMyHero(loaded_unit);
			HeroRef loadedHero = loaded_unit.asHero();
			if (mainHero)
			{
				loaded_unit.get().enableAlwaysAnimate();
				//히어로 변신의 경우 로딩이 한번 더 일어나니 강제로 바꿔줌.
				if (loaded_unit.get().Model != null && SingletonMB<World>.Instance != null && SingletonMB<World>.Instance._weatherManager != null)
					SingletonMB<World>.Instance._weatherManager.SetCenterTransform(loaded_unit.get().Model.transform);
			}
			else
			{
				// Other heroes have always-animate turned on and straight off again.
				loaded_unit.get().enableAlwaysAnimate();
				loaded_unit.get().disableAlwaysAnimate();
			}

			if (_gamemode != null)
			{
				_gamemode.heroLoadComplete(loaded_unit);
			}

			if (mainHero && CurrentMapInfo != null)
			{
				UnitStat.ApplyCorrectionPerModeData(loadedHero, CurrentMapInfo.MapType, CurrentMapResourceID);
			}

			Singleton<UnitTagManager>.Instance.SetUnitTagOffsetY(loaded_unit.get().GetUnitTagIdx(), UnitTagManager.GetUnitTagHeight(loaded_unit));
			Logic.Alliance.RefreshAliianceFX(loadedHero);
			
			if (mainHero)
			{
				if (LoadCompleted == true)
				{
					Singleton<MessageCenter>.Instance.Post<Message_HeroLoadCompleted>(this, new Message_HeroLoadCompleted());
				}
			}
		}

		/// <summary>
		/// An ID of 0, or the main container's bound hero, returns the main container. Other IDs
		/// are searched among the sub-hero containers; no match gives null.
		/// </summary>
		public PO.Skill.PropertyContainer getSkillPropertyContainer(PParam3.PParamData_One._ID_Hero destHeroId = 0)
		{
			if (destHeroId == 0 || destHeroId == _main_skill_property_container.BindingHeroID)
			{
				return _main_skill_property_container;
			}
			else if (_sub_skill_property_container_list != null)
			{
				for (int i = 0; i < _sub_skill_property_container_list.Count; ++i)
				{
					// 서브 히어로 스킬 컨테이너 리스트 
					if (_sub_skill_property_container_list[i].BindingHeroID == destHeroId)
					{
						return _sub_skill_property_container_list[i];
					}
				}
			}

			return null;
		}

		/// <summary>
		/// 새로운 스킬 properties가 들어있는 container를 넣어주면 됨.
		/// 기존 리스트는 모두 클리어 됨.
		/// </summary>
		public void ChangeMainSkillPropertyContainer(PO.Skill.PropertyContainer newContainer)
		{
			// The old container is emptied before the reference is replaced.
			_main_skill_property_container.removeAll();
			_main_skill_property_container = newContainer;
		}
		
		public WorldMainUI getMainUI()
		{
			return _main_ui;
		}

		public void setMainUI(WorldMainUI mainUI)
		{
			_main_ui = mainUI;
		}
		
		public void SetCutsceneManager(CinemaDirector.CutsceneManager manager)
		{
			CutsceneManager = manager;
		}

		/// <summary>
		/// Needs CurrentMapInfo to be set.
		/// </summary>
		public Mode getCurrentNetworkMode()
		{
			return CurrentMapInfo.NetworkMode;
		}

		public void rotateCamera(float x_delta, float y_delta)
		{
			// _main_hero가 null이 되고 Camera.main.transform 또한 null이 되어 에러가 발생하기 때문.
			if (null == SingletonMB<CameraAnchor>.Instance)
				return;

			SingletonMB<CameraAnchor>.Instance.rotate(x_delta, y_delta);
		}

		/// <summary>
		/// Unlike rotateCamera, this does not check for a missing camera anchor.
		/// </summary>
		public void zoomInOutCamera(float value)
		{
			SingletonMB<CameraAnchor>.Instance.zoom(value);
		}

		public LightEffector getLightEffector()
		{
			return _light_effector;
		}

		public GoodItemRecommander GetGoodItemRecommander()
		{
			return _goodItemRecommander;
		}

		public WorldLinkData GetWorldLinkData()
		{
			return _worldLinkData;
		}

		/// <summary>
		/// Synchronous counterpart of a normal ResetMap used by destroy. It also clears
		/// activations, drops sub containers, destroys the map root and collider, and removes the
		/// item period callback added in StartPlay.
		/// </summary>
		void _destroyMap()
		{
			LoadCompleted = false;
			NowPlaying = false;
			if (Ref.check(_main_hero))
			{
				_main_hero.reset();
			}

			if (_portalInfoList != null)
				_portalInfoList.Clear();

			CurrentMapInfo = null;
			if (_light_effector != null)
			{
				_light_effector.reset();
			}

			IsInTown = false;
			InTownAreaName = string.Empty;
			CutsceneManager = null;
			if (EnvironmentManager != null)
				EnvironmentManager.Clear();
			
			// Auto-play is cleared only while it has a battle running.
			if (AutoPlayManager.HasBattle())
			{
				AutoPlayManager.Clear();
			}

			if (_main_skill_property_container != null)
			{
				_main_skill_property_container.resetAllActivation();
			}

			if (_sub_skill_property_container_list != null)
			{
				_sub_skill_property_container_list.Clear();
				_sub_skill_property_container_list = null;
			}

			HideSingletonMB<CoroutineDelegate>.Instance.stopAllAction();
			Singleton<ProjectileLauncher>.Instance.clear();
			Singleton<DecalManager>.Instance.RemoveAll();
			Singleton<MonsterManager>.Instance.DestroyPool();
			Singleton<MonsterManager>.Instance.DisappearAllReservedImmediately();
			Singleton<MonsterManager>.Instance.clear();
			Singleton<NpcManager>.Instance.ClearAll();
			Singleton<UnitManager>.Instance.disappearAll();
			Singleton<AreaManager>.Instance.clearAll();
			Singleton<GimmickManager>.Instance.ClearAll();
			Singleton<DoorManager>.Instance.ClearAll();
			Singleton<TrapManager>.Instance.ClearAll();
			SingletonMB<CameraAnchor>.Instance.forceAllStopShake();
			SingletonMB<CameraAnchor>.Instance.disableUpdate();
			SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.None);
			Singleton<Register>.Instance.ClearAll();
			Singleton<MessageCenter>.Instance.ClearAll();
			Singleton<FakeServer>.Instance.stopMonsterSpawnProcess();
			Singleton<FakeServer>.Instance.reset();
			Singleton<SoundManager>.Instance.stopAmbient();
			Singleton<Manager>.Instance.Reset();
			Singleton<Account>.Instance.QuestContainer.Reset();
			Singleton<ChatManager>.Instance.CleanUnitHeadupDisplayManager();
			CameraControlArea.ClearClickAction();
			Singleton<ChatManager>.Instance.ResetMap();
			if (EscapeManager != null)
				EscapeManager.Clear();

			if (_gamemode != null)
				_gamemode.clear();

			if (MapRoot != null)
			{
				UnityEngine.Object.DestroyImmediate(MapRoot.gameObject);
				MapRoot = null;
			}

			if (MapCollider != null)
			{
				UnityEngine.Object.DestroyImmediate(MapCollider.gameObject);
				MapCollider = null;
			}

			if (_goodItemRecommander != null)
			{
				_goodItemRecommander.ResetMap();
			}
			
			TimeLineContainer.Clear();
			MultipleDamageDisplay.clear();
			
			if (UnitRenderManager != null)
			{
				UnitRenderManager.reset();
			}

			// 아이템 만기일 이벤트 헤제
			if (Singleton<Account>.Instance.ItemContainer != null)
			{
				Singleton<Account>.Instance.ItemContainer.RemoveCallbackPeriodEnd(_OnPeriodItemTimeEnd);
			}
		}

		/// <summary>
		/// Attaches the scene object tagged UNIT_LIGHT to the main hero's root as its highlight
		/// light; without a hero or the tagged object nothing happens.
		/// </summary>
		void _attachMainLight()
		{
			if (Ref.check(_main_hero) == false)
			{
				return;
			}

			var unitLight = GameObject.FindGameObjectWithTag("UNIT_LIGHT");
			if (unitLight != null)
			{
				_light_effector.attachUnitHighLight(unitLight, _main_hero.get().getRootGameObject());
			}
		}
		
		/// <summary>
		/// Stores the hero's position and direction only on Field maps, so other map types keep the
		/// last field values.
		/// </summary>
		void _refreshLastestHeroPosition()
		{
			if (Ref.check(_main_hero) == false)
			{
				return;
			}

			if (MapType == MapType.Field)
			{
				LastestHeroPosition = _main_hero.get().getPosition();
				LastestHeroDirection = _main_hero.get().getDirection();
			}
		}
		
		/// <summary>
		/// Applies equipment after a normal load. Each equipment item changes stats, but only items
		/// not worn as costume count toward the visible equipment list, and none do while a
		/// second-class costume is worn. Set-item bonuses are applied after the loop.
		/// </summary>
		void _setupItemsAfterMapLoading()
		{
			// 장비 setItem 설정
			List<PParam3.PParamData_One.Data_Item> equipList = new List<PParam3.PParamData_One.Data_Item>();
			System.Collections.Generic.List<Item> itemList = Singleton<Account>.Instance.ItemContainer.GetEquipItemList();
			for (int i = 0; i < itemList.Count; i++)
			{
				if (itemList[i].MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
				{
					bool wear_secondClassCostume = Logic.Costume.IsWear_SecondClassCostume(_main_hero);
					PParam3.PParamData_One.Data_Item eqItemDat = PParam.Instance.GetData_Item(itemList[i].PParamID);
					if (false == Logic.Costume.IsEquippedCostume(itemList[i]) && false == wear_secondClassCostume)
					{
						equipList.Add(eqItemDat);
					}

					ItemHelper.ChangeStatByEquipment(_main_hero, itemList[i]);
				}
			}

			ItemHelper.equipItems(_main_hero, equipList, true);
			ItemHelper.ChangeStatBySetItem(_main_hero.get().getStat(), _main_hero.get().GetStatForBattlePower(), itemList, true);
		}
		
		/// <summary>
		/// Refreshes the item quick slots. Slot 1's magic stone state sends that slot's item ID, or
		/// 0 when the stone is not in use.
		/// </summary>
		void _SetMagicStoneToggle()
		{
			var wigItemQuickslot = _main_ui.GetWidget<WigItemQuickslot>();
			if (wigItemQuickslot != null)
			{
				wigItemQuickslot.RefreshAll(Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs);
				Logic.Items.ReqUseItem_MagicStone(wigItemQuickslot.GetItemQuickslotBtn(1).IsUsingMagicStone() ? Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[1] : 0);
			}
		}
		
		/// <summary>
		/// Adds title, wing, ride, costume, fairy, spell pattern, collection, talisman and
		/// jewellery stats. Both stat sets are recalculated once after all of them are applied.
		/// </summary>
		void _mainHeroApplyStat()
		{
			Logic.Title.ApplyStatAfterMapLoading();
			Logic.Wing.ApplyStatAfterMapLoading();
			Logic.Ride.ApplyStatAfterMapLoading();
			Logic.Costume.ApplyStatAfterMapLoading();
			Logic.Fairy.ApplyStatAfterMapLoading();
			Logic.SpellPattern.IncreaseStat();
			Logic.Collection.ApplyStatAfterMapLoading();
			Logic.Talisman.ApplyStatAfterMapLoading();
			Logic.Jewellery.ApplyStatAfterMapLoading();
			_main_hero.get().getStat().calculate();
			_main_hero.get().GetStatForBattlePower().calculate();
			
			{
				// HP is set from the account after the recalculation.
				_main_hero.get().setHP(Singleton<Account>.Instance.CurrentHeroData.HP);
			}
		}
		
		/// <summary>
		/// Last loading step. It reports the loading screen hidden, marks the load completed, posts
		/// load messages except in server-backed single dungeons, switches the network mode, and
		/// enables area triggers. One frame later it plays the intro or finishes loading, then
		/// completes a pending reconnection.
		/// </summary>
		void _hideMapLoadingScreen()
		{
			Singleton<Account>.Instance.IsWaitEnterMultiMatch = false;
			
			Singleton<MessageCenter>.Instance.Post<Message_HideLoading>(this, new Message_HideLoading());
			Logic.MultiMatch.ReqMatchingRule(PParam3.PParamData_One.MapType.MT_None, () =>
			                                                                         {
				                                                                         Logic.MultiMatch.Req_MatchingRoomList(true);
			                                                                         });
			
			// Contents version is refreshed with no message, so no popup is shown.
			if (!_disconnectedWhileLoading)
			{
				_ChangeContentsVersion(null, null);
			}

			// The controller stays disabled; StartPlay enables it when play begins.
			Singleton<HeroController>.Instance.disable();
			// From here the update passes run again.
			LoadCompleted = true;

			if ((SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.Dungeon_Single) || Main.PlayWithoutServer )
			{
				Singleton<MessageCenter>.Instance.Post<Message_LoadCompleted>(this, new Message_LoadCompleted());

				Message_HeroLevelUp message = new Message_HeroLevelUp();
				// The posted level is Level plus BeyondLevel; for example 60 and 5 post 65.
				message.HeroLevel = Singleton<Account>.Instance.CurrentHeroData.Level + Singleton<Account>.Instance.CurrentHeroData.BeyondLevel;
				message.IsInit = true;
				Singleton<MessageCenter>.Instance.Post<Message_HeroLevelUp>(null, message);
			}
			
			_game_sender.changeMode(getCurrentNetworkMode());
			
			if (Main.PlayWithoutServer)
			{
				Singleton<FakeServer>.Instance.startMonsterSpawnProcess();
			}

			AreaManager.IsTriggerEnabled = true;
			// The rest runs one frame later, after the load-completed messages have been handled.
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
			{
				SingletonMB<ResourceManager>.Instance.Cleanup();

				if (!_disconnectedWhileLoading && Quest.IsFirstMainQuestReady())
				{
					if (PO.Main.IntroSkip)
					{
						// Play cutscene without intro movie.
						_OnEndIntroCutScene();
					}
					else
					{
						// 인트로 컷신 플레이.
						SingletonMB<TalkBoxManager>.Instance.Pause();
						getMainUI().Hide();
						getMainUI().GetWindowManager().JustHideAllWindow();
						SingletonMB<TalkBoxManager>.Instance.gameObject.SetActive(false);
						SingletonMB<World>.Instance.LockEscapeKey(LockEscapeKeyType.CutscenePlaying);
						// The intro cutscene ends in _OnEndIntroMovie, which plays the alliance's
						// opening cutscene.
						PlayCutscene("WM_Grass_01_cutscene_introcut", "cutscene_introcut", _OnEndIntroMovie, true, 0);
					}
				}
				else
				{
					// 최초월드 로딩이 아니면 맵별 사운드 플레이.
                    Singleton<SoundManager>.Instance.ChangeMapSound();
					// Without an intro, the map's sound plays and the loading UI is hidden at
					// once; the server is told only when no disconnect happened during the load.
					_HideLoadingUI();

					if(!_disconnectedWhileLoading)
					{
						_game_sender.Send_LoadCompleted();
						_game_sender.ReqShopMissionAttend();
					}
				}

				if (_disconnectedWhileLoading)
				{
					return;
				}
				
				// 배너활성화, 최초월드 입장시.
				if (Singleton<Account>.Instance.FirstEnterWorld)
				{
					// Banners and the connect popup open on the first world entry only, each once
					// its alliance's main quest is completed.
					if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
					{
						if (Quest.IsCompletedMainQuest(SharedConstants.BANNER_OPEN_AEGIS01) == true)
						{
							HivePromotion.showFrontBanner(true);
						}
						
						if (Quest.IsCompletedMainQuest(SharedConstants.BM_CONNECT_OPEN_AEGIS) == true)
						{
							Singleton<BMPopupManager>.Instance.OpenBMPopup(PParam3.PParamData_One.BMActiveType.BM_Connect);
						}
					}
					else if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
					{
						if (Quest.IsCompletedMainQuest(SharedConstants.BANNER_OPEN_BIDENT01) == true)
						{
							HivePromotion.showFrontBanner(true);
						}
						
						if (Quest.IsCompletedMainQuest(SharedConstants.BM_CONNECT_OPEN_BIDENT) == true)
						{
							Singleton<BMPopupManager>.Instance.OpenBMPopup(PParam3.PParamData_One.BMActiveType.BM_Connect);
						}
					}
				}

				// 인트로 컷신이 없는 히어로의 경우 인트로 팝업이 넘어가지 않는 문제 해결
				if(Quest.IsFirstMainQuestReady() == false && 
					Logic.EventSpecial.GetTodayFirstOpenIndex() >= 0)
				{
					// Heroes with no intro open today's special event window after half a second.
					HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.5f, () => 
					{
						Logic.EventSpecial.OpenSpecialEventWindow();
					});
				}
				var gamemodeType = getCurrentGameModeType();
				if (gamemodeType == GameMode.Type.Field || gamemodeType == GameMode.Type.RVROccupyTutorial || gamemodeType == GameMode.Type.GuildTerritory)
				{
					//필드전용 이벤트 변경.
					Singleton<Account>.Instance.EventContainer.StartEventBanner();
				}
				Logic.Map.ShowChannelInfo(Quest.IsSingleEventCompleted());

				// First-entry handling is done; the reconnect counter is reset as well.
				Singleton<Account>.Instance.FirstEnterWorld = false;
				Network_Reconnector.ResetOverCount();
				// 리컨넥트될때도 부른다
				HivePromotion.setEnableEngagement(true);

				// Finishes a reconnection reload: it restores the playing state, input, camera and
				// UI, resumes auto-play, and reapplies ride state and expired items.
				if (AutoReconnEnterZone)
				{
					AutoReconnEnterZone = false;
					LoadCompleted = true;

					// A single dungeon resumes playing only if it had already started.
					if (_gamemode is GameMode.Dungeon_Single)
					{
						NowPlaying = getGameMode<GameMode.Dungeon_Single>().Started;
					}
					else
					{
						NowPlaying = true;
					}
					
					Singleton<Manager>.Instance.IgnoreHideResponse = false;
					Singleton<Manager>.Instance.HideNetworkResponse();
					if (Singleton<Manager>.Instance != null)
					{
						Singleton<Manager>.Instance.UIBase.Unlock();
					}
					
					if (AutoPlayManager != null && NowPlaying)
					{
						// Auto-play resumes in priority order: navigation move, then quest, then
						// battle.
						if (AutoPlayManager.IsEnabledNavMove())
						{
							AutoPlayManager.EnableNavMove();
						}
						else if (AutoPlayManager.IsEnabledQuest())
						{
							AutoPlayManager.EnableQuest();
						}
						else if (AutoPlayManager.IsActiveBattleButton)
						{
							AutoPlayManager.EnableBattle();
						}	
					}
					
					if (SystemMsgDeliverer != null)
					{
						var message = StringTable.GetString(194248);
						SystemMsgDeliverer.PushSystemMessage(message, "", true);
					}

					// Camera updates were disabled by ResetMap and come back here.
					SingletonMB<CameraAnchor>.Instance.enableUpdate();
					_gamemode.OnReConnectedGameServer();
					
					var curModeType = getGameMode();
					// Arena, head battle and occupy modes request a revive when the hero is a
					// corpse and no revive UI is open.
					if (curModeType.Type == GameMode.Type.Arena || curModeType.Type == GameMode.Type.HeadBattle || curModeType.Type == GameMode.Type.RVROccupy)
					{
						if (getMainHero().get().isCorpse() && getMainUI().GetUI<HeroDieAndReviveUI>(Manager.Layer.MIDDLE, "") == null)
						{
							getMainHero().get().RequestingRevive = true;
							Heroes.RequestRevivalHero(false);
						}
					}

					if (getMainUI() != null)
					{
						getMainUI().OnReconnectedGameServer();
					}
					
					if (_goodItemRecommander != null)
					{
						_goodItemRecommander.OnReConnectedGameServer();
					}
					
					Logic.Ride.ResetRideFlag();
					if (!Logic.Map.IsEnabelEquipedRide())
					{
						Logic.Ride.EnableRide(false, Logic.Ride.RideLimitFlag.Map);
					}
					var mainHero = SingletonMB<World>.Instance.getMainHero();
					var mainHeroUnit = SingletonMB<World>.Instance.getMainHero().asUnit();
					if (Ref.check(mainHeroUnit))
					{
						RideInfo rideInfo = Singleton<Account>.Instance.RideContainer.EquippedRideInfo;
						if (rideInfo == null || rideInfo.rideData.IsLoad == false)
						{
							Logic.Ride.UnLoadRide(mainHeroUnit, true);
						}
						else
						{
							Logic.Ride.LoadRide(mainHeroUnit, rideInfo.CurrentDataRideInfo, mainHero.get().GetDisplayRideInfo(), true);
						}
					}

					// Items whose period ended while offline are handled now.
					var equips = Singleton<Account>.Instance.ItemContainer.GetEquipItemList();
					for (int i = 0; i < equips.Count; i ++)
					{
						if (equips[i].IsPeriodEnd())
						{
							_OnPeriodItemTimeEnd(equips[i]);
						}
					}
				}
			});
		}
		
		/// <summary>
		/// Runs after the intro movie. It hides the cover and loading screen, unlocks escape, and
		/// plays the alliance's opening cutscene, which ends in _OnEndIntroCutScene.
		/// </summary>
		void _OnEndIntroMovie()
		{
			Singleton<Manager>.Instance.ShowFadingCover(false, Color.black, 0);
			SingletonMB<ResourceManager>.Instance.Cleanup();
			SingletonMB<Loading>.Instance.Hide();
			SingletonMB<World>.Instance.UnLockEscapeKey(LockEscapeKeyType.CutscenePlaying);
			
			var cutsceneStr = string.Empty;
			if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
			{
				cutsceneStr = "001GrassA_SC_01a_Cutscene/Cutscene_SC_01a";
			}
			else
			{
				cutsceneStr = "001GrassB_SC_01a_Cutscene/Cutscene_SC_01a";
			}
			
			// The path string splits into a prefab file name and a cutscene name.
			var pathNResource = cutsceneStr.Split('/');
			if (pathNResource.Length != 2)
			{
				Logger.error("인트로 컷신 정보가 잘못되어 있다. {0}", cutsceneStr);
			}


			PlayCutscene(pathNResource[0], pathNResource[1], _OnEndIntroCutScene, false, 0);
		}
		
		/// <summary>
		/// Intro finished: ambient sound, loading UI and UI visibility return, the server is told
		/// the load completed, and the intro gate opens so StartPlay can run.
		/// </summary>
		void _OnEndIntroCutScene()
		{
			if (!string.IsNullOrEmpty(CurrentMapInfo.AmbientSound))
            {
                Singleton<SoundManager>.Instance.startAmbient(CurrentMapInfo.AmbientSound);
            }
			_HideLoadingUI();

			if (!_disconnectedWhileLoading)
			{
				_game_sender.Send_LoadCompleted();
				_game_sender.ReqShopMissionAttend();
			}

			getMainUI().Show();
			getMainUI().GetWindowManager().JustShowAllWindow();
			SingletonMB<TalkBoxManager>.Instance.gameObject.SetActive(true);
			SingletonMB<TalkBoxManager>.Instance.Resume();
			
			_IntroComplete = true;
			
			StartPlay();

			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.5f, () => 
			{
				if(Logic.EventSpecial.GetTodayFirstOpenIndex() >= 0)
				{
					Logic.EventSpecial.OpenSpecialEventWindow();
				}
			});
		}

		/// <summary>
		/// Cleans resources, hides the loading screen half a second later, and runs the map info's
		/// completion callback once, then clears it.
		/// </summary>
		void _HideLoadingUI()
		{
			SingletonMB<ResourceManager>.Instance.Cleanup();
			
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.5f, () =>
			                                                         {
				                                                         _HideLoadingUI_Delay();
			                                                         });

			if (CurrentMapInfo.MapChangeCompleteCallback != null)
			{
				CurrentMapInfo.MapChangeCompleteCallback();
				CurrentMapInfo.MapChangeCompleteCallback = null;
			}
		}
		
		/// <summary>
		/// Delayed loading-screen hide. It runs first-entry setup once and restarts an interrupted
		/// load through reconnection. A hero returning through an infiltration is sent back to the
		/// quest's completion map, and the dress-view option is switched off for heroes without a
		/// second class.
		/// </summary>
		void _HideLoadingUI_Delay()
		{
			if (SingletonMB<Loading>.Instance == null)
			{
				Logger.error("_HideLoadingUI_Delay::Loading.Instance null");
				exit();
				return;
			}
			
			SingletonMB<Loading>.Instance.Hide();
			
			if (LoadingHideFirstTimeAfterWorldEnter)
			{
				_InitFirstTimeAfterWorldEnter();
				LoadingHideFirstTimeAfterWorldEnter = false;
			}
			
			// The flag is cleared first, so OnReConnectedGameServer reloads instead of cancelling
			// again. When the client is already reconnecting, nothing is started here.
			if (_disconnectedWhileLoading)
			{
				_disconnectedWhileLoading = false;
				if (Interface.client<IGame>() == null || !Interface.containsKey<IGame>())
				{
					Logger.error("_HideLoadingUI_Delay::Network.IGame null");
					exit();
					return;
				}
				if (Network.Interface.client<IGame>().IsTryReconnecting() == false)
				{
					SingletonMB<Loading>.Instance.LoadCancel();
					OnReConnectedGameServer();
				}
				return;
			}
			
			if(!Ref.check(_main_hero))
			{
				Logger.error("_HideLoadingUI_Delay::_main_hero null");
				exit();
				return;
			}
			
			// 던전에서 히든 게이트를 타고 통과해 온 경우(=> 월드 씬 재로딩을 거쳤을때) 차단막으로 연출 후 위치를 이동시켜준다. 
			// (히어로 모델 통과하는 것처럼 보이는 것 방지)
			if (_main_hero.get().InfiltrationReturnInfo != null)
			{
				// The return map is looked up in the alliance's main quest table, then its daily
				// quest table; when both miss it stays 0.
				int questPParamID = _main_hero.get().InfiltrationReturnInfo.QuestPParamID;
				int returnMapID = 0;
				if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
				{
					var questMainData = PParam.Instance.GetData_QuestMain_Arkand(questPParamID);
					if (questMainData != null)
					{
						returnMapID = questMainData.CompleteMapID;
					}
					else
					{
						var questDailyData = PParam.Instance.GetData_QuestDaily_Arkand(questPParamID);
						if (questDailyData != null)
						{
							returnMapID = questDailyData.CompleteMapID;
						}
					} 
				}
				else
				{
					var questMainData = PParam.Instance.GetData_QuestMain_Belzebue(questPParamID);
					if (questMainData != null)
					{
						returnMapID = questMainData.CompleteMapID;
					}
					else
					{
						var questDailyData = PParam.Instance.GetData_QuestDaily_Belzebue(questPParamID);
						if (questDailyData != null)
						{
							returnMapID = questDailyData.CompleteMapID;
						}
					} 
				}
				
				// Cleared before the timer, so the return runs only once; the move happens 2.5
				// seconds later.
				_main_hero.get().InfiltrationReturnInfo = null;
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2.5f, () =>
				                                                             {
					                                                             _HideLoadingUI_Delay_Spawn((PParam3.PParamData_One._ID_Map)returnMapID);
				                                                             });
			}
			
			bool isViewClassChangedOption = Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_SecondClassDressView) == 1;
			if (_main_hero.get().SecondClassID == 0 && isViewClassChangedOption)
			{
				isViewClassChangedOption = false;
				Logic.ChangeClass.SetDressViewOptionValue(isViewClassChangedOption);
				Logic.Heroes.SyncOptionFlags();
				_main_hero.get().SecondDressViewInfo.IsView = isViewClassChangedOption;
			}
		}
		
		/// <summary>
		/// Moves the hero through the quest portal to the return map, at the saved X/Z position and
		/// current facing.
		/// </summary>
		void _HideLoadingUI_Delay_Spawn(PParam3.PParamData_One._ID_Map returnMapID)
		{
			if (Ref.check(_main_hero) == false)
			{
				Logger.error("_HideLoadingUI_Delay_Spawn::_main_hero null");
				exit();
				return;
			}
			if (Singleton<Account>.Instance == null || Singleton<Account>.Instance.CurrentHeroData == null)
			{
				Logger.error("_HideLoadingUI_Delay_Spawn::Account.Instance.CurrentHeroData null");
				exit();
				return;
			}
			
			var posMoveTo = Utility.ConvertPos_XZToVector(Singleton<Account>.Instance.CurrentHeroData.LastPosX,
			                                              Singleton<Account>.Instance.CurrentHeroData.LastPosZ);
			var targetDirection = _main_hero.get().getDirection();
			Logic.Map.prepareChangeFieldByQuestPortal(returnMapID, posMoveTo, targetDirection);
		}

		/// <summary>
		/// Runs once after the first world entry. It requests hot-time buffs, refreshes the RVR and
		/// alarm UI, fetches active guild skills, and requests alliance closing data when none is
		/// stored.
		/// </summary>
		void _InitFirstTimeAfterWorldEnter()
		{
			Logic.GameModeCommon.Req_GetEventHotTImeBuffInfo();

			if (SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.getMainUI() == null)
			{
				exit();
				return;
			}

			WigModeIcon wigModeIcon = SingletonMB<World>.Instance.getMainUI().GetWidget<WigModeIcon>();
			if (wigModeIcon != null)
			{
				wigModeIcon.UpdateEnterRVRState();
			}
			
			if (Singleton<Manager>.Instance != null && Singleton<Manager>.Instance.AlaramPopupTimeCheckManager != null)
			{
				Singleton<Manager>.Instance.AlaramPopupTimeCheckManager.UpdateOpenEvent();
			}
			
			if (Singleton<Account>.Instance.GuildContainer != null &&
			    Singleton<Account>.Instance.GuildContainer.MyGuildData != null &&
			    Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX != 0)
			{
				Logic.Guild.ReqGetActivedGuildSkill();
			}
			
			if (Singleton<Account>.Instance.RankContainer != null && Singleton<Account>.Instance.RankContainer.GetResetData(Shared.ClosingContentsType.Alliance) == null)
			{
				Logic.Alliance.ReqClosingData();
			}
		}
		
		/// <summary>
		/// Gives control to the player. It enables the controller and resumes auto-play, shows the
		/// map title, and starts recommendations, traps, the dungeon timer and the item period
		/// callback. It then sets NowPlaying and starts single dungeons.
		/// </summary>
		public void StartPlay()
		{
			if (SingletonMB<CameraAnchor>.Instance.IsReady() == false)
			{
				Logger.error("Camera Offset 이 아직 설정되지 않았다. 이벤트 시스템에서 빠졌는지 확인해보라");
			}

			// Does nothing until the intro cutscene has finished.
			if (_IntroComplete == false)
				return;
			
			Singleton<HeroController>.Instance.enable(false);
			Singleton<HeroController>.Instance.EnableMove();
			//이동 먹통해서 EnableBattle은 아래로 교체
			AutoPlayManager.ForceEnableDungeonBattle();
			
			if (AutoPlayManager.IsEnabledNavMove())
			{
				AutoPlayManager.EnableNavMove();
			}
			else if (AutoPlayManager.IsEnabledQuest())
			{
				AutoPlayManager.EnableQuest();
			}
			else if (AutoPlayManager.IsActiveBattleButton)
			{
				AutoPlayManager.EnableBattle();
			}
			
			// Guild occupy mode inside RVR occupy shows the guild war name instead of the map
			// name.
			var mapName = CurrentMapInfo.MapName;
			if (_gamemode.Type == GameMode.Type.RVROccupy && Singleton<Account>.Instance.GuildWarContainer.IsGuildOccupyMode)
			{
				mapName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MAPNAME_GUILDWAR);
			}
			SingletonMB<ResourceManager>.Instance.LoadAsync("UI/Prefabs", "UIPrefab_MapTitle", obj =>
			                                                 {
				                                                 var gameObject = obj as GameObject;

				                                                 // The title is discarded if the main UI went away
				                                                 // while loading.
				                                                 if (getMainUI() == null)
				                                                 {
					                                                 UnityEngine.Object.DestroyImmediate(gameObject);
					                                                 return;
				                                                 }
				                                                 
				                                                 gameObject.transform.parent = getMainUI().transform;
				                                                 gameObject.transform.SetLocalPositionY(239.0f);
				                                                 gameObject.transform.localScale = Vector3.one;
				                                                 
				                                                 var mapTitle = gameObject.GetComponent<MapTitle>();
				                                                 if (mapTitle != null)
				                                                 {
					                                                 if (CurrentInifinityTower())
					                                                 {
						                                                 var floorStr = Utility.GetInfinityTowerFloorName(Singleton<Account>.Instance.SelectInfinityTowerFloor, true);
						                                                 mapTitle.SetMapName(floorStr);
					                                                 }
					                                                 else
					                                                 {
						                                                 mapTitle.SetMapName(mapName);
					                                                 }
				                                                 }
				                                                 else
				                                                 {
					                                                 UnityEngine.Object.DestroyImmediate(gameObject);
				                                                 }
			                                                 }, true);
			
			if (_goodItemRecommander.IsRemainRecommandItem() == true)
			{
				_goodItemRecommander.NextItem();
			}
			
			Singleton<TrapManager>.Instance.SetPause(false);

			if (CurrentMapInfo.MapType == MapType.Dungeon)
			{
				Singleton<Account>.Instance.DungeonManager.StartDungeonTimer();
			}

			// Paired with RemoveCallbackPeriodEnd in _destroyMap.
			Singleton<Account>.Instance.ItemContainer.AddCallbackPeriodEnd(_OnPeriodItemTimeEnd);
			NowPlaying = true;

			if (_gamemode is GameMode.Dungeon_Single)
			{
				_gamemode.startGame();

			}

			if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.Field)
			{
				BMPopupManager.Instance.OpenReserveBMPopup();
			}
		}
		
		/// <summary>
		/// In town or NPC controller states, normal attacks and auto battle stop, and the search
		/// ratio is cut to 0.15 when NPCs are involved or 0.3 for town only. Any other state
		/// restores a ratio of 1.
		/// </summary>
		void _ChangedControllerCallback(WigMainController.State state)
		{
			if (state == WigMainController.State.TownOnly || state == WigMainController.State.NpcOnly ||
				state == WigMainController.State.TownAndNpc)
			{
				Singleton<HeroController>.Instance.finishNormalAttack(false);
				
				AutoPlayManager.StopAllBattle();
				
				if (state == WigMainController.State.NpcOnly || state == WigMainController.State.TownAndNpc)
				{
					AutoPlayManager.ChangeSearchingDistRatio(0.15f);
				}
				else
				{
					AutoPlayManager.ChangeSearchingDistRatio(0.3f);
				}
			}
			else
			{
				AutoPlayManager.ChangeSearchingDistRatio(1);
			}
		}

		/// <summary>
		/// Removes one lock reason and unlocks only when none remain. Example: locking A and B,
		/// then unlocking A, keeps the key locked.
		/// </summary>
		public void UnLockEscapeKey(LockEscapeKeyType key)
		{
			_lockEscapeKeyList.Remove(key);
			if (_lockEscapeKeyList.Count > 0)
			{
				// 아직 잠겨있다.
				return;
			}
			
			_lockEscapeKey = false;
		}
		
		/// <summary>
		/// Adds the reason once and locks the key.
		/// </summary>
		public void LockEscapeKey(LockEscapeKeyType key)
		{
			if (_lockEscapeKeyList.Exists(v => v == key) == false)
			{
				_lockEscapeKeyList.Add(key);
			}
			
			_lockEscapeKey = true;
		}
		
		public MapCollider GetMapCollider()
		{
			return MapCollider;
		}
		
		public GameObject getCurrentMapGimmicksGO()
		{
			if (MapRoot != null)
			{
				return MapRoot.gimmicksGO;
			}
			return null;
		}
		
		/// <summary>
		/// Async cutscene load callback. It takes the CutsceneManager child, registers the reserved
		/// cutscene and plays it next frame. Single dungeons that are already over drop the
		/// reservation instead.
		/// </summary>
		void _cutsceneLoadCompleteCallback(UnityEngine.Object loadObj)
		{
			var goPrefab = loadObj as GameObject;

			if (null != goPrefab)
			{
				var goCutScene = Utility.findChild(goPrefab, "CutsceneManager", true, false);
				CutsceneManager = goCutScene.GetComponent<CutsceneManager>();

				if (_reservedCutsceneData != null)
				{
					CutsceneManager.AddCutScene(Utility.findChildComponent<Cutscene>(goPrefab, _reservedCutsceneData.CutsceneName, true));
					HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
					{
						if (_gamemode.Type == GameMode.Type.Dungeon_Single)
						{
							var dungeonSingle = getGameMode<GameMode.Dungeon_Single>();
							if (dungeonSingle != null && dungeonSingle.IsExistOverReason())
							{
								_reservedCutsceneData = null;
								return;
							}

							var multiRightTop = _main_ui.GetWidget<WigRightTopDungeon>();
							if (multiRightTop != null && multiRightTop.ExitRequesting)
							{
								SingletonMB<PO.UI.MessageBoxManager>.Instance.CloseAndNextBoxOpen();
							}
						}

						if (Singleton<Manager>.Instance.IsWaitingNetworkResponse())
						{
							Singleton<Manager>.Instance.HideNetworkResponse();
						}

						// While a random UI is open the reservation is kept and not played here.
						if (RandomOpenUI.IsOpen == true)
						{
							return;
						}

						CutsceneManager.Play(_reservedCutsceneData.CutsceneName, _reservedCutsceneData.CutSceneEndAction, _reservedCutsceneData.IsSkippable, _reservedCutsceneData.NextTalkID);
						_reservedCutsceneData = null;
					});
				}
			}
		}
		
		/// <summary>
		/// Schedules the reserved cutscene for next frame with the same dungeon checks; returns
		/// false when nothing is reserved.
		/// </summary>
		public bool PlayReservedCutscene()
		{
			if (_reservedCutsceneData != null)
			{
				HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
				{
					if (_gamemode.Type == GameMode.Type.Dungeon_Single)
					{
						var dungeonSingle = getGameMode<GameMode.Dungeon_Single>();
						if (dungeonSingle != null && dungeonSingle.IsExistOverReason())
						{
							_reservedCutsceneData = null;
							return;
						}

						var multiRightTop = _main_ui.GetWidget<WigRightTopDungeon>();
						if (multiRightTop != null && multiRightTop.ExitRequesting)
						{
							SingletonMB<PO.UI.MessageBoxManager>.Instance.CloseAndNextBoxOpen();
						}
					}

					if (Singleton<Manager>.Instance.IsWaitingNetworkResponse())
					{
						Singleton<Manager>.Instance.HideNetworkResponse();
					}
					
					if (_reservedCutsceneData != null)
					{
						CutsceneManager.Play(_reservedCutsceneData.CutsceneName, _reservedCutsceneData.CutSceneEndAction, _reservedCutsceneData.IsSkippable, _reservedCutsceneData.NextTalkID);
						_reservedCutsceneData = null;
					} 
				});
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Starts loading the cutscene prefab and records what to play; the load callback plays it.
		/// </summary>
		public void PlayCutscene(string filename, string cutsceneName, Action cutSceneEndAction, bool isSkippable, int nextTalkID = 0)
		{
			// 재생이 될 거라는 보장이 아직 없다.
			SingletonMB<ResourceManager>.Instance.LoadAsync("Cutscene/Prefabs", filename, _cutsceneLoadCompleteCallback, false);
			_reservedCutsceneData = new ReservedCutsceneData();
			_reservedCutsceneData.CutsceneName = cutsceneName;
			_reservedCutsceneData.CutSceneEndAction = cutSceneEndAction;
			_reservedCutsceneData.IsSkippable = isSkippable;
			_reservedCutsceneData.NextTalkID = nextTalkID;
		}

		public bool IsPlayingCutscene()
		{
			return CutsceneManager != null && CutsceneManager.IsPlayingCutScene();
		}
		
		/// <summary>
		/// Builds field map info for the alliance's city. The ID starts at 0, so the alliance check
		/// always picks the city map.
		/// </summary>
		public void makeDevLastestFieldMapInfo()
		{
			var mapResID = (PParam3.PParamData_One._ID_Map)0;
			if (mapResID == 0)
			{ 
				mapResID = (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand) ? PParam3.PParamData_One._ID_Map.GrassA_FlameCity : PParam3.PParamData_One._ID_Map.GrassB_FlameCity;
			}
			var mapData = PParam.Instance.GetData_Map((int)mapResID);
			
			LastestFieldMapInfo = new ChangeMapInfo();
			LastestFieldMapInfo.ResourceID = (int)mapResID;
			LastestFieldMapInfo.MapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, (int)mapResID);
			LastestFieldMapInfo.SceneFileName = mapData.SceneName;
			LastestFieldMapInfo.GimmickPrefabName = mapData.GimmickPrefab;
			LastestFieldMapInfo.EventSystemFileName = mapData.EventSystem;
			LastestFieldMapInfo.BGM = mapData.BGM;
			LastestFieldMapInfo.AmbientSound = mapData.AmbientSound;
			LastestFieldMapInfo.MapType = PO.MapType.Field;
			LastestFieldMapInfo.MiniMapNormal = mapData.MiniMapNormal;
			LastestFieldMapInfo.MiniMapLarge = mapData.MiniMapLarge;
			LastestFieldMapInfo.GameModeType = Logic.Map.GetFieldGameModeTypeByMapID(mapResID);
			LastestFieldMapInfo.OvercrowdedMap = mapData.Overcrowded == 0 ? false : true;
		}
		
		/// <summary>
		/// Creates the main hero, gives it a gold render ticket, marks it a field unit, sets its
		/// display ride, and places and decorates it through _spawnHero. Returns null on failure.
		/// </summary>
		public HeroRef SpawnMainHero(int unit_idx, Shared.HeroData hero_data, Vector3 spawnPosition, Vector3 spawnDirection, string layer, int areaMask, AllianceType allianceType, MoveAgent.CollidePriority collidePriority, ObstacleAvoidanceType obstacleAvoidType,
		                             Shared.WingData equippedWingItem, PParam3.PParamData_One._ID_WingInfo displayWingID, PParam3.PParamData_One.Data_RideInfo equippedRideInfo, Shared.FairyData equippedFairyData, List<Shared.CostumeData> equippedCostumeList,
		                             bool async, Unit.ModelLoadCompleteCallback loadCompleteCallback)
		{
			HeroRef hero = null;
			var isV1Helamt = Logic.Items.IsHelmetViewing(unit_idx);
			hero = UnitCreator.createHero(unit_idx, hero_data, async, false, isV1Helamt, loadCompleteCallback);
			if (Ref.check(hero) == false)
			{
				Logger.error("히어로 유닛 생성 실패, unit_idx:{0}/{1}", unit_idx, hero_data.HeroName);
				return null;
			}
			
			hero.get().setRenderTicket(UnitRenderManager.requestGoldTicket());
			hero.get().SetFieldUnit(true);
			
			// equippedRideInfo 때문에 Ride.CheckMogong을 할 수 없는 상태
			// 1차로 장착중인 탈것의 외형으로 설정
			hero.get().SetDisplayRideInfo(Singleton<Account>.Instance.RideContainer.GetDisplayRidePParamID());
			
			_spawnHero(hero, spawnPosition, spawnDirection, layer, areaMask, allianceType, collidePriority, obstacleAvoidType, hero_data.EquippedItemList, equippedWingItem, displayWingID, equippedRideInfo, hero.get().GetDisplayRideInfo(), equippedFairyData, equippedCostumeList);
			return hero;
		}
		
		public HeroRef SpawnRemoteHero(Shared.ZoneHeroData hero_simple_data, Vector3 spawnPosition, Vector3 spawnDirection, string layer, int areaMask, AllianceType allianceType, MoveAgent.CollidePriority collidePriority, ObstacleAvoidanceType obstacleAvoidType,
		                               Shared.WingData equippedWingItem, PParam3.PParamData_One._ID_WingInfo displayWingID, int equippedRidePParamID, int displayRidePParamID, Shared.FairyData equippedFairyData, bool async, Unit.ModelLoadCompleteCallback loadCompleteCallback)
		{
			// A ShowHelmet value of 1 means the helmet is displayed.
			var isV1Helamt = hero_simple_data.HeroVisibleData.ShowHelmet == 1 ? true : false;
			var hero = UnitCreator.createRemoteHero(hero_simple_data, async, true, isV1Helamt, loadCompleteCallback);
			if (Ref.check(hero) == false)
			{
				Logger.error("히어로 유닛 생성 실패, UnitIdx:{0}/{1}", hero_simple_data.UnitIdx, hero_simple_data.Name);
				return null;
			}
			
			var isWing = hero_simple_data.HeroVisibleData.ShowWing == 1 ? true : false;
			hero.get().SetWingViewOption(isWing);
			SetUnitContainer(hero.asUnit());

			hero.get().setRenderTicket(UnitRenderManager.requestTicket());

			// Ride
			hero.get().SetEquippedRideInfo(equippedRidePParamID);
			hero.get().SetDisplayRideInfo(displayRidePParamID);
			
			List<Item> tmpEquippedItemList = new List<Item>();
			// Temporary items built from the equipped IDs feed equipment and set-item stats, then
			// are converted into item data for the appearance.
			for (int i = 0; i < hero_simple_data.EquippedItems.Count; i++)
			{
				Item item = new Item(new ItemData() { PParamID = hero_simple_data.EquippedItems[i], IsEquipped = true });
				tmpEquippedItemList.Add(item);
				ItemHelper.ChangeStatByEquipment(hero, item);
			}

			var equippedItemList = new List<ItemData>();
			for (int i = 0; i < tmpEquippedItemList.Count; i++)
			{
				var eqItem = tmpEquippedItemList[i];
				ItemData serverItemData = new ItemData();
				eqItem.copyTo(ref serverItemData);
				// Weapons carry the hero's weapon break count.
				if (eqItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
				{
					serverItemData.BreakCount = hero_simple_data.EquippedWeaponBreakCount;
				}
				equippedItemList.Add(serverItemData);
			}
			ItemHelper.ChangeStatBySetItem(hero.get().getStat(), hero.get().GetStatForBattlePower(), tmpEquippedItemList, true);
			tmpEquippedItemList.Clear();
			tmpEquippedItemList = null;
			
			// 장비 코스튬 
			var equippedCostumeList = new List<CostumeData>();
			// Each costume pair holds the ID in First and the enchant level in Second.
			for (int i = 0; i < hero_simple_data.EquippedCostumes.Count; i++)
			{
				var costume = new CostumeData();
				costume.PParamID = hero_simple_data.EquippedCostumes[i].First;
				costume.EnchantLevel = hero_simple_data.EquippedCostumes[i].Second;
				equippedCostumeList.Add(costume);
			}
			
			
			_spawnHero(hero, spawnPosition, spawnDirection, layer, areaMask, allianceType, collidePriority, obstacleAvoidType, equippedItemList, equippedWingItem, displayWingID, hero.get().GetEquippedRideInfo(), hero.get().GetDisplayRideInfo(), equippedFairyData, equippedCostumeList);
			return hero;
		}
		
		public HeroRef SpawnSubHero(int unit_idx, Shared.HeroData hero_data, Vector3 spawnPosition, Vector3 spawnDirection, string layer, int areaMask, AllianceType allianceType, MoveAgent.CollidePriority collidePriority, ObstacleAvoidanceType obstacleAvoidType,
		                            Shared.WingData equippedWingItem, PParam3.PParamData_One._ID_WingInfo displayWingID, PParam3.PParamData_One.Data_RideInfo equippedRideInfo, Shared.FairyData equippedFairyData, List<Shared.CostumeData> equippedCostumeList,
		                            bool async, PO.Skill.PropertyContainer skillPropertyContainer_ForSub, Unit.ModelLoadCompleteCallback loadModelCompleteCallback)
		{
			var isV1Helmet = Logic.Items.IsHelmetViewing(unit_idx);
			var hero = UnitCreator.createHero(unit_idx, hero_data, async, false, isV1Helmet, heroLoadCompleted);
			if (Ref.check(hero) == false)
			{
				Logger.error("히어로 유닛 생성 실패, UnitIdx:{0}/{1}", unit_idx, hero_data.HeroName);
				return null;
			}
			
			// Sub heroes share the main hero's faction and gold render ticket.
			hero.get().setFaction(getMainHero().get().getFaction());
			hero.get().setRenderTicket(UnitRenderManager.requestGoldTicket());
			hero.get().SetFieldUnit(true);
			hero.get().SubHero = true;
			
			// 오작동 방지
			SetUnitContainer(hero.asUnit());

			_spawnHero(hero, spawnPosition, spawnDirection, layer, areaMask, allianceType, collidePriority, obstacleAvoidType, hero_data.EquippedItemList, equippedWingItem, displayWingID, equippedRideInfo, hero.get().GetDisplayRideInfo(), equippedFairyData, equippedCostumeList);

			// SubHero의 Controller 생성
			var controller = new HeroController();
			controller.setControllUnit(hero.asUnit());
			controller.setNormalAttackSkill(skillPropertyContainer_ForSub.getNormalAttackList());
			controller.Reset(false);
			var aiObject = Auto.Factory.CreateSubHero(hero.asUnit(), skillPropertyContainer_ForSub, controller);
			hero.get().SetSubAI(aiObject);
			((aiObject as SubHero)).Enable();
			
			// Sub hero 용 skill property container 리스트에도 넣어준다.
			if (_sub_skill_property_container_list == null)
			{
				_sub_skill_property_container_list = new List<PO.Skill.PropertyContainer>();
			}
			_sub_skill_property_container_list.Add(skillPropertyContainer_ForSub);
			
			// Equipment stats are applied before both stat sets are calculated.
			for (int i = 0; i < hero_data.EquippedItemList.Count; i++)
			{
				ItemHelper.ChangeStatByEquipment(hero, new Item(hero_data.EquippedItemList[i]));
			}
			
			hero.get().getStat().calculate();
			hero.get().InitBattlePowerStat(null);
			hero.get().GetStatForBattlePower().calculate();
			
			return hero;
		}

		/// <summary>
		/// Shared spawn step: snaps to navigation height, creates and configures the move agent,
		/// sets land, alliance, direction, idle state, formation, bones, layer and replay
		/// synchronizer, adds the unit tag, and applies wing, costume, ride and fairy.
		/// </summary>
		void _spawnHero(HeroRef hero, Vector3 spawnPosition, Vector3 spawnDirection, string layer, int areaMask, AllianceType allianceType, MoveAgent.CollidePriority collidePriority, ObstacleAvoidanceType obstacleAvoidType,
		                List<Shared.ItemData> equippedItemList, Shared.WingData equippedWingItem, PParam3.PParamData_One._ID_WingInfo displayWingID, PParam3.PParamData_One.Data_RideInfo equippedRideInfo, PParam3.PParamData_One.Data_RideInfo displayRideInfo,
		                Shared.FairyData equippedFairyData, List<Shared.CostumeData> equippedCostumeList)
		{
			// The hero's height is taken from the navigation mesh at its X/Z, replacing any
			// incoming height.
			float height = Utility.getHeightOnNavi(spawnPosition.x, spawnPosition.z);
			spawnPosition.y = height;

			// 새로 만들어진 구조에 맞춰서 계속 Y좌표가 늘어나는 형태로 이동하는거 방지
			hero.get().setPosition(spawnPosition);

			var agent = MoveAgentCreator.create(Config.HeroRadius, moveAgentRoot, hero.asUnit(), layer);
			agent.setSpeed(hero.get().getMoveSpeed());
			agent.collidePriority(collidePriority);
			agent.obstacleAvoidType(obstacleAvoidType);
			agent.setAreaMask(areaMask);
			
			hero.get().SetStandingLandType(DefaultLandType);
			hero.get().SetAllianceType(allianceType);
			hero.get().setMoveAgent(agent);
			hero.get().setDirection(spawnDirection, true);
			hero.get().setState(UnitState.Type.Idle);
			hero.get().attachEncircleFormation();
			hero.get().attachBoneEffector();
			hero.get().setLayer(layer);
			hero.get().setSynchronizer(Synchronizer.Creator.createReplay(hero.asUnit()));

			Singleton<UnitTagManager>.Instance.AddUnitTag(hero.asUnit());

			// 2번째 데코레이션 적용
			_Decoration_Wing_Costume_Ride_Fairy(hero, equippedItemList, equippedWingItem, displayWingID, equippedRideInfo, displayRideInfo, equippedFairyData, equippedCostumeList);
		}
		
		/// <summary>
		/// Wing first, then valid costumes, then ride and fairy, each only when given.
		/// </summary>
		void _Decoration_Wing_Costume_Ride_Fairy(HeroRef hero,
		                                         List<Shared.ItemData> equippedItemList, Shared.WingData equippedWingItem, PParam3.PParamData_One._ID_WingInfo displayWingID, PParam3.PParamData_One.Data_RideInfo equippedRideInfo, PParam3.PParamData_One.Data_RideInfo displayRideInfo, Shared.FairyData equippedFairyData, List<Shared.CostumeData> equippedCostumeList)
		{
			if (equippedWingItem != null)
			{
				Logic.Wing.EquipWingObject(hero, (PParam3.PParamData_One._ID_WingInfo)equippedWingItem.PParamID, displayWingID, "Hero");
			}

			var costumeDataList = Logic.Costume.ConvertValidCostumeData(hero, equippedCostumeList);
			for (int i = 0; i < costumeDataList.Count; i++)
			{
				Logic.Costume.EquipCostume(costumeDataList[i].PParamID, equippedItemList, hero, false, costumeDataList[i].EnchantLevel);
			}
			
			// 장착된 탈것 외형 세팅
			if (equippedRideInfo != null)
			{
				Logic.Ride.LoadRide(hero.asUnit(), equippedRideInfo, displayRideInfo, false);
			}
			
			// 신수 Spawn
			if (equippedFairyData != null)
			{
				Logic.Fairy.EquipFairy(hero.asUnit(), equippedFairyData, false, false);
			}
		}

		// Weather Manager 
		void InitWeatherManager(PParam3.PParamData_One.Data_Map v_data)
		{
			// Builds the weather objects once from the SnowFall prefab: a manager under this world
			// and a snow child holding the particle with a 7-unit height offset.
			if (_weatherManager != null) // already init.
				return;

			var snowEffect = SingletonMB<ResourceManager>.Instance.Load("FX/Prefabs", "SnowFall", false) as GameObject;
			if (snowEffect != null)
			{
				ParticleSystem particle = snowEffect.GetComponent<ParticleSystem>();
				if (particle != null)
				{
					particle.transform.position = Vector3.zero;
					GameObject weatherManagerGo = new GameObject("WeatherManager");
					var weatherManager = weatherManagerGo.AddComponent<WeatherManager>();
					weatherManager.transform.SetParent(this.transform);
					weatherManager.transform.localPosition = Vector3.zero;

					GameObject snowGo = new GameObject("Snow");
					var snow = snowGo.AddComponent<WeatherSnow>();
					snow.transform.SetParent(weatherManager.transform);
					snow.transform.position = Vector3.zero;

					weatherManager.m_snow = snow;
					snow.m_particleHeightOffset = 7.0f;
					snow.m_particleForwardOffset = 0.0f;
						
					particle.transform.SetParent(snow.transform);
					snow.m_snowParticle = particle;

					_weatherManager = weatherManager;
				}
			}
			else
			{
				Logger.error("Cant load.. FX/Prefabs/SnowFall");
			}
		}
		
		/// <summary>
		/// A WeatherType of 1 starts snow centred on the main hero. Any other value, or a missing
		/// map row, force-stops it.
		/// </summary>
		void ApplyWeather()
		{
			var v_data = PParam.Instance.GetData_Map(World.Instance.CurrentMapResourceID);
			if (v_data == null)
			{
				if (_weatherManager != null)
				{
					_weatherManager.StopSnow(v_force: true);
				}
				return;
			}

			if (v_data.WeatherType == 1)
			{
				if (_weatherManager == null)
					InitWeatherManager(v_data);

				if (_weatherManager != null)
				{
					var heroObject = World.Instance.getMainHero();
					if (Ref.check(heroObject))
					{
						_weatherManager.SetCenterTransform(heroObject.get().Model.transform);
					}

					_weatherManager.SetEnableManager(true);
					_weatherManager.StartSnow();
				}
			}
			else
			{
				if (_weatherManager != null)
				{
					_weatherManager.StopSnow(v_force: true);
				}
			}
		}

		/// <summary>
		/// Enabling reapplies the map's weather; disabling only switches the manager off.
		/// </summary>
		public void EnableWeatherManager(bool enable)
		{
			if (enable)
				ApplyWeather();
			else
			{
				if (_weatherManager != null)
					_weatherManager.SetEnableManager(false);
			}
		}

		/// <summary>
		/// True only in a single dungeon whose dungeon row is of Tower type; a missing row logs and
		/// returns false.
		/// </summary>
		public bool CurrentInifinityTower()
		{
			if (getCurrentGameModeType() == GameMode.Type.Dungeon_Single)
			{
				var dungeonInfo = PParam.Instance.GetData_DungeonInfo(CurrentMapInfo.ResourceID);
				if (dungeonInfo == null)
				{
					Logger.error("지금 싱글던전모드인데 던전데이터를 못 찾았다....{0}", CurrentMapInfo.ResourceID);
					return false;
				}
				if (dungeonInfo.Type == (byte)PParam3.PParamData_One.DungeonType.Tower)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Fetches sub-hero data for the tower. It binds the hero's expedition active and passive
		/// skills, sets the quick slot icon, and raises item option skills found in the stochastic
		/// skill table to level 1. The loading method is completed only in the reply.
		/// </summary>
		IEnumerator _Process_InfinityTower_Hero()
		{
			#pragma warning disable 0618
			_game_sender.Req_SubHeroDatas((subHeroInfos) =>
			                                {
				                                Logic.Heroes.Received_SubHeroDatas(subHeroInfos);	
				                                
				                                var heroData = PParam.Instance.GetData_Hero((int)Singleton<Account>.Instance.CurrentHeroID);
				                                var expeditionSkills = new List<PParam3.PParamData_One._ID_Skill>();
				                                expeditionSkills.Add((PParam3.PParamData_One._ID_Skill)heroData.Expedition_Skill_Active);
				                                expeditionSkills.Add((PParam3.PParamData_One._ID_Skill)heroData.Expedition_Skill_Passive);
				                                
				                                var mainHeroContainer = getSkillPropertyContainer();
				                                if (mainHeroContainer != null)
				                                {
					                                mainHeroContainer.Set_InfinityTower_Skills(Singleton<Account>.Instance.CurrentHeroID, expeditionSkills);
					                                
					                                var infintyActiveSkill = mainHeroContainer.Get_InfinityTower_ActiveSkillProperty(Singleton<Account>.Instance.CurrentHeroID);
					                                if (infintyActiveSkill != null)
					                                {
						                                var mainHeroIndex = Heroes.GetInfinityTowerHeroIndex(Singleton<Account>.Instance.CurrentHeroID);
						                                World.Instance.getMainUI().WigBattleController.SetInfinityTowerSkillQuickslotIcon(mainHeroIndex, infintyActiveSkill.ID);
					                                }
					                                
					                                // 운영자 설정 스킬 연결
					                                var equippedItems = Singleton<Account>.Instance.CurrentHeroData.EquippedItemList;
					                                for (int i = 0; i < equippedItems.Count; ++i)
					                                {
						                                if (equippedItems[i].OptionSkillDataList.Count > 0)
						                                {
							                                var options = equippedItems[i].OptionSkillDataList;
							                                for (int j = 0; j < options.Count; ++j)
							                                {
								                                var skillID = (PParam3.PParamData_One._ID_Skill)options[j].PParamID;
								                                var v_data	= PParam.FindData(PParam.Instance.GetAllData_StochasticSkill(), (v)=> v.SkillID == (int)skillID);
								                                if( v_data != null )
								                                {
									                                mainHeroContainer.UpdateSkillProperty(skillID, 1);
								                                }
							                                }
						                                }
					                                }
				                                }
				                                SingletonMB<Loading>.Instance.MethodUpdateComplete();
			                                });
			#pragma warning restore 0618
			// The coroutine ends at once; the reply above reports completion.
			yield break;
		}
	}
}
