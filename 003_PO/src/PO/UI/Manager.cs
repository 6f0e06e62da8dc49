/*
 * Builds and runs the game's NGUI interface from one root prefab that has named layers: Top,
 * Middle and Bottom for normal UI, plus Pinned and Andromeda for objects pulled out of them. Init
 * must run first, because it finds the layers that AttachToChild reparents into and it creates the
 * shared widgets: the back shields, the loading circle, the fading cover and the message box.
 * Setup replaces the current main UI base with the prefab for a game mode and creates the
 * world-only managers that the world modes need; Reset clears and destroys them again. The shield
 * methods keep a depth-sorted list of shield helpers and pass the topmost one to the back shield.
 * ShowUI undoes both the hide methods and the view mode's layer shift.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PO.UI
{
	public class Manager : Singleton<Manager>
	{
		/// <summary>
		/// The depth of what must show over every window and message box of the top layer (a
		/// cutscene's movie), under the fading cover (1030) and the loading circle (1070).
		/// </summary>
		public const int TopLayerDepth = 1000;

		public enum Layer
		{
			TOP = 0,
			MIDDLE = 1,
			BOTTOM = 2
		}

		public enum UIType
		{
			Title = 0,
			Character = 1,
			Field = 2,
			Dungeon = 3,
			DeathMatch = 4,
			RVROccupyTutorial = 5,
			RVROccupy = 6,
			Arena = 7,
			GuildTerritory = 8,
			HeadBattle = 9,
			MultiRiad = 10,
			GuildDungeon = 11,
		}

		private const string UIPrefabPath = "UI/Prefabs";
		/// <summary>
		/// The single main UI built by Setup. Setup replaces it whatever its type, but Reset
		/// destroys it only when it is a WorldMainUI.
		/// </summary>
		private Base _curr_ui_base = null;

		private UnitLabelManager _unitLabelManager = null;
		private AlarmPopupManager _alarmPopupManager = null;
		private AlarmPopup_TimeCheckManager _alarmPopupTimecheckManager = null;
		private DamageFlotter _damageFloater = null;
		private QuestMarkManger _questMarkManager = null;
		private UnitNameTagIconManager _unitNameTagIconManager = null;
		private SimpleTargetManager _simpleTargetManager = null;
		private LevelupEffect _levelupEffect = null;

		private Camera _uiCamera = null;

		private UILoadingCircle _loadingCircle = null;
		private UIFadingCover _fadingCover = null;

		private TouchEvent _touchEffect = null;

		private GameObject _uiRoot = null;
		private GameObject _layer_Top = null;
		private GameObject _layer_Middle = null;
		private GameObject _layer_Bottom = null;
		private GameObject _layer_Pinned = null;
		private GameObject _layer_Andromeda = null;

		private GameObject _backShieldObj = null;
		private GameObject _blackbackShieldObj = null;

		/// <summary>
		/// One-shot callback kept from Setup until the prefab load reports back; it is cleared
		/// after it runs so a later load does not fire it again.
		/// </summary>
		private System.Action _mainUILoadCompleteCallback = null;

		/// <summary>
		/// Set to true by every case in Setup and never set back, so once Setup has run the loaded
		/// base is always attached under the Middle layer.
		/// </summary>
		private bool _attachToChild = false;

		private bool _isInViewMode = false;

		private bool _prevBackshieldAlpha = true;
		/// <summary>
		/// Kept in ascending order of display depth, so the last entry is the helper the back
		/// shield follows.
		/// </summary>
		private List<IBackShieldHelper> _shieldHelperList = new List<IBackShieldHelper>();

		/// <summary>
		/// Maps each pinned object to the parent it had before pinning, so ShowUI can put it back.
		/// </summary>
		private Dictionary<GameObject, Transform> _pinnedUIList = new Dictionary<GameObject, Transform>();

		private Dictionary<GameObject, Transform> _andromedaUIList = new Dictionary<GameObject, Transform>();

		public Base UIBase { 
			get { 
				return _curr_ui_base; 
			} 
		}

		public UnitLabelManager UnitLabelManager { 
			get { 
				return _unitLabelManager; 
			} 
		}
		public AlarmPopupManager AlarmPopupManager { 
			get { 
				return _alarmPopupManager; 
			} 
		}
		public AlarmPopup_TimeCheckManager AlaramPopupTimeCheckManager {
			get { 
				return _alarmPopupTimecheckManager;
			}
		}
		public DamageFlotter DamageFlotter { 
			get { 
				return _damageFloater; 
			} 
		}
		public QuestMarkManger QuestMarkManager { 
			get { 
				return _questMarkManager; 
			} 
		}
		public UnitNameTagIconManager UnitNameTagIconManager {
			get {
				return _unitNameTagIconManager;
			}
		}
		public SimpleTargetManager SimpleTargetManager { 
			get { 
				return _simpleTargetManager; 
			} 
		}
		public LevelupEffect LevelUpEffect { 
			get { 
				return _levelupEffect; 
			} 
		}

		public TouchEvent TouchEvent { 
			get { 
				return _touchEffect; 
			} 
		}

		/// <summary>
		/// Both properties read the UI root, so they are only usable after Init has loaded it.
		/// </summary>
		public GameObject gameobject { 
			get { 
				return _uiRoot.gameObject; 
			} 
		}
		public Transform transform { 
			get { 
				return _uiRoot.transform; 
			} 
		}

		public Camera UICamera { 
			get { 
				return _uiCamera; 
			} 
		}

		public GameObject LayerTop { 
			get { 
				return _layer_Top;
			} 
		}
		public GameObject LayerMiddle { 
			get { 
				return _layer_Middle; 
			} 
		}
		public GameObject LayerBottom { 
			get { 
				return _layer_Bottom; 
			} 
		}
		public GameObject LayerPinned { 
			get { 
				return _layer_Pinned; 
			}
		}
		public GameObject LayerAndromeda {
			get {
				return _layer_Andromeda;
			}
		}
		public bool IgnoreHideResponse { get; set; }



		public void OnStateEnter( GameState enterState )
		{
		}

		/// <summary>
		/// Forwards only the leave; entering a state needs no UI work here.
		/// </summary>
		public void OnStateLeave( GameState leaveState )
		{
			if ( _curr_ui_base != null )
			{
				_curr_ui_base.OnStateLeave();
			}
		}

		/// <summary>
		/// Uses AttachToChild, so it must be called after Init has found the layers.
		/// </summary>
		public void InitTouchEvent()
		{
			var touchEffectObj = new GameObject( "TouchEvent", typeof( TouchEvent ) );
			_touchEffect = touchEffectObj.GetComponent<TouchEvent>();
			AttachToChild( touchEffectObj, Layer.BOTTOM, 0 );
		}

		/// <summary>
		/// The order matters: the layers are looked up before any AttachToChild call, because those
		/// calls parent into them. DontDestroyOnLoad on the root carries every layer and attached
		/// widget through scene loads.
		/// </summary>
		public void Init()
		{
			_uiRoot = SingletonMB<ResourceManager>.Instance.Load( UIPrefabPath, "UIRoot" ) as GameObject;
			_uiRoot.name = "PO.UI.Root";
			GameObject.DontDestroyOnLoad( _uiRoot );

			_layer_Top = Utility.findChild( _uiRoot, "Layer-Top", true );
			_layer_Middle = Utility.findChild( _uiRoot, "Layer-Middle", true );
			_layer_Bottom = Utility.findChild( _uiRoot, "Layer-Bottom", true );
			_layer_Pinned = Utility.findChild( _uiRoot, "Layer-Pinned", true );
			_layer_Andromeda = Utility.findChild( _uiRoot, "Layer-Andromeda", true );
			_layer_Andromeda.transform.SetLocalPositionY( -10000 );

			_uiCamera = Utility.findChildComponent<Camera>( _uiRoot, "_Camera", true );
			// A Unity camera with a higher depth draws after cameras with a lower one, so the UI
			// is drawn over lower-depth cameras.
			_uiCamera.depth = 2;

			_backShieldObj = SingletonMB<ResourceManager>.Instance.Load( UIPrefabPath, "UIBackShield" ) as GameObject;
			_backShieldObj.SetActive( false );
			AttachToChild( _backShieldObj, Layer.MIDDLE, 0 );

			_blackbackShieldObj = SingletonMB<ResourceManager>.Instance.Load( UIPrefabPath, "UIBlackBackShield" ) as GameObject;
			_blackbackShieldObj.SetActive( false );
			AttachToChild( _blackbackShieldObj, Layer.MIDDLE, 0 );

			var loadingCircleObj = SingletonMB<ResourceManager>.Instance.Load( UIPrefabPath, "UILoadingCircle" ) as GameObject;
			loadingCircleObj.SetActive( false );
			// Depth 1070 puts the loading circle above the fading cover at 1030. ShowShield's
			// default of 1090 sits above both.
			AttachToChild( loadingCircleObj, Layer.TOP, 1070 );
			_loadingCircle = loadingCircleObj.GetComponent<UILoadingCircle>();

			var fadingCoverobj = SingletonMB<ResourceManager>.Instance.Load( UIPrefabPath, "UIFadingCover" ) as GameObject;
			fadingCoverobj.SetActive( false );
			AttachToChild( fadingCoverobj, Layer.TOP, 1030 );
			_fadingCover = fadingCoverobj.GetComponent<UIFadingCover>();

			SingletonMB<UI.MessageBoxManager>._createSingleton();
			SingletonMB<UI.MessageBoxManager>.Instance.Initial();
			AttachToChild( MessageBoxManager.Instance.gameObject, Layer.TOP, 0 );
		
			IgnoreHideResponse = false;
		}

		/// <summary>
		/// Tears down world-bound UI in dependency order. The window manager is cleared before its
		/// object and the main UI are destroyed. The managers are first cleared of their contents
		/// and then destroyed by _RemoveWorldUIManagers. Their fields are not nulled. Once a
		/// destroy has taken effect, Unity's overloaded == null reports the object as null, and
		/// _CreateWorldUIManagers relies on that to build the managers again.
		/// </summary>
		public void Reset()
		{
			if ( _curr_ui_base != null && _curr_ui_base is WorldMainUI )
			{
				WindowManager winMgr = GetUIBase<WorldMainUI>().GetWindowManager();
				winMgr.Clear();
				GameObject.Destroy( winMgr.gameObject );

				( _curr_ui_base as WorldMainUI ).ClearAllNotWindowUIs();
				_curr_ui_base.RemoveWidgets();

				PO.Logic.RefreshUI.CloseOtherHeroMenu();

				GameObject.Destroy( _curr_ui_base.gameObject );
				_curr_ui_base = null;
			}
			// world에 종속적인거 정리
			if ( _questMarkManager != null )
			{
				_questMarkManager.Clear();
			}
			if ( _unitLabelManager != null ) 
			{
				_unitLabelManager.ClearAllLabel();	
			}
			if ( _alarmPopupManager != null )
			{
				_alarmPopupManager.Clear();
			}
			if (_alarmPopupTimecheckManager != null)
			{
				_alarmPopupTimecheckManager.Clear();
			}
			if ( _unitNameTagIconManager != null )
			{
				_unitNameTagIconManager.ClearAll();
			}
			if ( _simpleTargetManager != null )
			{
				_simpleTargetManager.Clear();
			}
			if ( _levelupEffect != null )
			{
				_levelupEffect.Clear();
			}

			_RemoveWorldUIManagers();

			DestroyHeroDieAndReviveUI();

			// AutoEquipValue objects under the Bottom layer have no owning manager here, so they
			// are found and destroyed one by one.
			var autoEquips = _layer_Bottom.GetComponentsInChildren<AutoEquipValue>();
			for ( var i = 0; i < autoEquips.Length; ++i )
			{
				GameObject.Destroy( autoEquips[ i ].gameObject );
			}

			if ( Singleton<UnitTagManager>.Instance != null )
			{
				Singleton<UnitTagManager>.Instance.ClearAll();
			}

			if ( MessageBoxManager.Instance != null )
			{
				MessageBoxManager.Instance.Clear();
			}

			// Helpers belong to windows that are now gone, so the list is emptied without
			// notifying the back shield.
			_shieldHelperList.Clear();
		}

		/// <summary>
		/// Lifts child panels that sit below the root panel's depth by adding the root's depth. For
		/// example, with a root at 300, a child at 5 becomes 305 and a child at 400 stays.
		/// GetComponentsInChildren includes the root itself, but its own depth is never below
		/// itself, so it is left as it is.
		/// </summary>
		public static void RecalculatePanelDepth( GameObject rootPanelObj )
		{
			int rootPanelDepth = rootPanelObj.GetComponent<UIPanel>().depth;
			UIPanel[] panels = rootPanelObj.GetComponentsInChildren<UIPanel>( true ).Sort(
				delegate(UIPanel x, UIPanel y)
				{
					// Compares in ascending order of depth: 1 when x is deeper, 0 when equal, -1
					// otherwise.
					return x.depth >= y.depth ? x.depth > y.depth ? 1 : 0 : -1;
				} ).ToArray();

			for(int i = 0; i < panels.Length; ++i)
			{
				if(rootPanelDepth > panels[i].depth)
				{
					panels[i].depth = rootPanelDepth + panels[i].depth;
				}
			}
		}

		/// <summary>
		/// Only meaningful while the current base is a WorldMainUI; GetUIBase returns null for any
		/// other base. An unknown window id is ignored.
		/// </summary>
		public void GoToWindow( WinID destWinID, WinID resturnWinID, params object[] parms )
		{
			WindowBase destWindow = GetUIBase<WorldMainUI>().GetWindow( destWinID );
			if ( destWindow == null )
			{
				return;
			}

			destWindow.InitGotoWidow( parms );
			destWindow.Open( resturnWinID );
		}

		/// <summary>
		/// Reparents a UI object under one layer and normalises it. Disabling the prefab's own NGUI
		/// UIRoot stops it from rescaling itself, so the outer root's scaling applies. Assigning
		/// transform.parent keeps the world transform, which is why local scale and position are
		/// reset afterwards. The depth only takes effect when the object has a UIPanel.
		/// </summary>
		public void AttachToChild( GameObject destUIObj, Layer attachLayer, int depth )
		{
			var rootComponent = destUIObj.GetComponent<UIRoot>();
			if ( rootComponent != null )
			{
				rootComponent.enabled = false;
			}

			if ( attachLayer == Layer.TOP )
			{
				destUIObj.transform.parent = _layer_Top.transform;
			}
			else if ( attachLayer == Layer.MIDDLE )
			{
				destUIObj.transform.parent = _layer_Middle.transform;
			}
			else if ( attachLayer == Layer.BOTTOM )
			{
				destUIObj.transform.parent = _layer_Bottom.transform;
			}
			else
			{
				// An unknown layer is only logged. The object keeps its old parent but still gets
				// the scale, position and depth reset below.
				Logger.error( "알수없는 레이어에 AttachToChild(), {0}", attachLayer );
			}

			destUIObj.transform.localScale = Vector3.one;
			destUIObj.transform.localPosition = Vector3.zero;

			var panel = destUIObj.GetComponent<UIPanel>();
			if ( panel != null )
			{
				panel.depth = depth;
			}
		}

		/// <summary>
		/// Ties the z position to the panel depth: depth 1090 gives a local z of -1090. The object
		/// must carry a UIPanel.
		/// </summary>
		public void SetDepth( GameObject destObj, int depth )
		{
			var curLocalPos = destObj.transform.localPosition;
			curLocalPos.z = -depth;
			destObj.transform.localPosition = curLocalPos;

			destObj.GetComponent<UIPanel>().depth = depth;
		}

		/// <summary>
		/// Maps a UI depth to a fixed render queue: depth 650 starts at 3650, and each depth step
		/// adds 10. For example, depth 700 gives 3650 + 50 * 10 = 4150, and depth 600 gives 3150. A
		/// UIPanel is added when missing.
		/// </summary>
		public void SetStartingRenderQueue( GameObject destObj, int depth )
		{
			var panel = destObj.GetOrAddComponent<UIPanel>();
			panel.renderQueue = UIPanel.RenderQueue.StartAt;
			panel.startingRenderQueue = 3650 + ( depth - 650 ) * 10;
		}

		/// <summary>
		/// Undoes SetStartingRenderQueue by returning the panel to automatic queue ordering.
		/// </summary>
		public void RestoreRenderQueue( GameObject destObj )
		{
			var panel = destObj.GetComponent<UIPanel>();
			if ( panel != null )
			{
				panel.renderQueue = UIPanel.RenderQueue.Automatic;
			}
		}

		/// <summary>
		/// Picks the prefab folder and name for the mode, creates the managers that the world modes
		/// need, then loads the base. The callback is stored before loading because
		/// _createUIBaseCallback is what calls it, possibly later when the load goes through
		/// Loading.
		/// </summary>
		public void Setup( UIType uiType, bool useLoadingInfo = false, System.Action completeCallback = null )
		{
			string path = string.Empty;
			string baseUIName = string.Empty;

			_mainUILoadCompleteCallback = completeCallback;

			switch ( uiType )
			{
			case UIType.Title:
				path = UIPrefabPath;
				baseUIName = "UIPrefab_TitleUI";
				_attachToChild = true;
				break;

			case UIType.Character:
				path = UIPrefabPath;
				baseUIName = "UIPrefab_CharacterSelectUI";
				_attachToChild = true;
				break;

			case UIType.Field:
				path = UIPrefabPath + "/WorldMain";
				baseUIName = "UIPrefab_MainUI_Field";
				_attachToChild = true;
				_CreateWorldUIManagers();
				break;

			case UIType.Dungeon:
				path = UIPrefabPath + "/WorldMain";
				baseUIName = "UIPrefab_MainUI_Dungeon";
				_attachToChild = true;
				_CreateWorldUIManagers();
				break;

			case UIType.DeathMatch:
				path = UIPrefabPath + "/WorldMain";
				baseUIName = "UIPrefab_MainUI_DeathMatch";
				_attachToChild = true;
				_CreateWorldUIManagers();
				break;

			case UIType.RVROccupy:
				path = UIPrefabPath + "/WorldMain";
				baseUIName = "UIPrefab_MainUI_RVROccupy";
				_attachToChild = true;
				_CreateWorldUIManagers();
				// Only the two RVROccupy modes also get the unit name tag icon manager.
				_CreateUnitNameTagIconManager();
				break;

			case UIType.RVROccupyTutorial:
				path = UIPrefabPath + "/WorldMain";
				baseUIName = "UIPrefab_MainUI_RVROccupyTutorial";
				_attachToChild = true;
				_CreateWorldUIManagers();
				_CreateUnitNameTagIconManager();
				break;

			case UIType.Arena:
				path = UIPrefabPath + "/WorldMain";
				baseUIName = "UIPrefab_MainUI_Arena";
				_attachToChild = true;
				_CreateWorldUIManagers();
				break;

			case UIType.GuildTerritory:
				path = UIPrefabPath + "/WorldMain";
				baseUIName = "UIPrefab_MainUI_GuildTerritory";
				_attachToChild = true;
				_CreateWorldUIManagers();
				break;
			case UIType.HeadBattle:
				path = UIPrefabPath + "/WorldMain";
				baseUIName = "UIPrefab_MainUI_HeadBattle";
				_attachToChild = true;
				_CreateWorldUIManagers();
				break;
			// MultiRiad and GuildDungeon share one raid prefab.
			case UIType.MultiRiad:
            case UIType.GuildDungeon:
				path = UIPrefabPath + "/WorldMain";
				baseUIName = "UIPrefab_MainUI_MultiRaid";
				_attachToChild = true;
				_CreateWorldUIManagers();
				break;

			default:
				Logger.error( "MainUI생성 타입이 잘못됬다. - UIType : {0}", uiType );
				break;
			}

			_CreateUIBase( path, baseUIName, useLoadingInfo );
		}

		/// <summary>
		/// Returns null both when there is no base and when the base is of another type, so callers
		/// must check the result.
		/// </summary>
		public T GetUIBase< T >() where T : Base
		{
			if ( _curr_ui_base != null && _curr_ui_base is T )
			{
				return _curr_ui_base as T;
			}

			return null;
		}

		public Camera GetUICamera()
		{
			return _uiCamera;
		}

		public bool IsReadyWorldUI()
		{
			if ( _curr_ui_base == null )
			{
				return false;
			}

			return _curr_ui_base is WorldMainUI;
		}

		/// <summary>
		/// The previous base is torn down before the new one loads, so there is never a moment with
		/// two bases.
		/// </summary>
		private void _CreateUIBase( string path, string baseUIName, bool useLoadingInfo )
		{
			if ( _curr_ui_base != null )
			{
				var obj = _curr_ui_base.gameObject;
				GameObject.Destroy( _curr_ui_base );
				GameObject.DestroyImmediate( obj );

				_curr_ui_base = null;
			}

			if ( useLoadingInfo )
			{
				SingletonMB<Loading>.Instance.ResourceLoad( path, baseUIName, _createUIBaseCallback );
			}
			else
			{
				var obj = SingletonMB<ResourceManager>.Instance.Load( path, baseUIName );
				_createUIBaseCallback( obj );
			}
		}

		/// <summary>
		/// The completion callback runs before the base is attached, so at that point UIBase is
		/// already set but the object is not yet under the Middle layer. The base is then placed in
		/// the Middle layer at depth 300.
		/// </summary>
		private void _createUIBaseCallback( Object obj )
		{
			GameObject ui_root = obj as GameObject;
			var t_uibase = ui_root.GetComponent<Base>();
			_curr_ui_base = t_uibase;

			if ( _mainUILoadCompleteCallback != null )
			{
				_mainUILoadCompleteCallback();
				_mainUILoadCompleteCallback = null;
			}

			if ( _attachToChild )
			{
				AttachToChild( ui_root, Layer.MIDDLE, 300 );
			}
		}

		/// <summary>
		/// Each manager is created only when its field or singleton reports null, so calling Setup
		/// again for another world mode reuses managers that still exist. Depths: unit labels at
		/// 100, target markers at 110 and quest marks at 120 in Bottom; damage floaters at 250 in
		/// Bottom. Both alarm popup managers are at 995 in Top, and the level-up effect at 1010 in
		/// Top.
		/// </summary>
		private void _CreateWorldUIManagers()
		{
			if ( _unitLabelManager == null )
			{
				var obj = new GameObject( "UnitLabelManager", typeof( UnitLabelManager ) );
				_unitLabelManager = obj.GetComponent<UnitLabelManager>();
				AttachToChild( obj, Layer.BOTTOM, 100 );
			}

			if ( _alarmPopupManager == null )
			{
				var obj = new GameObject( "AlarmPopupManager", typeof( AlarmPopupManager ) );
				_alarmPopupManager = obj.GetComponent<AlarmPopupManager>();
				AttachToChild( obj, Layer.TOP, 995 );
			}

			if (_alarmPopupTimecheckManager == null)
			{
				var obj = new GameObject("AlarmPopupTimeCheckManage", typeof(AlarmPopup_TimeCheckManager));
                _alarmPopupTimecheckManager = obj.GetComponent<AlarmPopup_TimeCheckManager>();
				AttachToChild(obj, Layer.TOP, 995);
			}

			if ( _questMarkManager == null )
			{
				var obj = new GameObject( "QuestMarkManager", typeof( QuestMarkManger ) );
				_questMarkManager = obj.GetComponent<QuestMarkManger>();
				AttachToChild( obj, Layer.BOTTOM, 120 );
			}

			if ( _damageFloater == null )
			{
				var obj = new GameObject( "DamageFloater", typeof( DamageFlotter ) );
				_damageFloater = obj.GetComponent<DamageFlotter>();
				AttachToChild( obj, Layer.BOTTOM, 250 );
			}

			if ( _simpleTargetManager == null )
			{
				var obj = new GameObject( "SimpleTargetManager", typeof( SimpleTargetManager ) );
				_simpleTargetManager = obj.GetComponent<SimpleTargetManager>();
				AttachToChild( obj, Layer.BOTTOM, 110 );
			}

			if ( _levelupEffect == null )
			{
				var obj = new GameObject( "LevelupEffect", typeof( LevelupEffect ) );
				_levelupEffect = obj.GetComponent<LevelupEffect>();
				AttachToChild( obj, Layer.TOP, 1010 );
			}

			if ( TalkBoxManager.Instance == null )
			{
				SingletonMB<TalkBoxManager>._createSingleton();
                AttachToChild( TalkBoxManager.Instance.gameObject, Layer.BOTTOM, 0 );
			}

			if ( TutorialManager.Instance == null )
			{
				SingletonMB<TutorialManager>._createSingleton();
				// The tutorial gets its own UIPanel and the NGUI_UI layer before attaching, so
				// AttachToChild can give it depth 880 and the UI camera's layer mask can include
				// it.
				TutorialManager.Instance.gameObject.AddComponent<UIPanel>();
				TutorialManager.Instance.gameObject.layer = LayerMask.NameToLayer( "NGUI_UI" );
				AttachToChild( TutorialManager.Instance.gameObject, Layer.TOP, 880 );
				TutorialManager.Instance.Init();
			}

			if ( Singleton<UnitTagManager>.Instance == null )
			{
				Singleton<UnitTagManager>._createSingleton();
			}

			if ( NewbieGuideManager.Instance == null )
			{
				SingletonMB<NewbieGuideManager>._createSingleton();
				NewbieGuideManager.Instance.Init();
			}
		}

		/// <summary>
		/// Kept apart from _CreateWorldUIManagers because only the RVROccupy modes use it.
		/// </summary>
		private void _CreateUnitNameTagIconManager()
		{
			if ( _unitNameTagIconManager == null )
			{
				var obj = new GameObject( "UnitNameTagIconManager", typeof( UnitNameTagIconManager ) );
				_unitNameTagIconManager = obj.GetComponent<UnitNameTagIconManager>();
				AttachToChild( obj, Layer.BOTTOM, 100 );
			}
		}

		private void _RemoveWorldUIManagers()
		{
			if ( _unitLabelManager != null )
			{
				GameObject.Destroy( _unitLabelManager.gameObject );
			}

			if ( _alarmPopupManager != null )
			{
				GameObject.Destroy( _alarmPopupManager.gameObject );
			}

			if ( _questMarkManager != null )
			{
				GameObject.Destroy( _questMarkManager.gameObject );
			}

			if ( _unitNameTagIconManager != null )
			{
				GameObject.Destroy( _unitNameTagIconManager.gameObject );
			}

			// Floating numbers are destroyed through the floater first, then its object.
			if ( _damageFloater != null )
			{
				_damageFloater.destroyAll();
				GameObject.Destroy( _damageFloater.gameObject );
			}

			if ( _simpleTargetManager != null )
			{
				GameObject.Destroy( _simpleTargetManager.gameObject );
			}

			if ( _levelupEffect != null )
			{
				GameObject.Destroy( _levelupEffect.gameObject );
			}

			if ( TalkBoxManager.Instance != null )
			{
				// The TalkBoxManager is unparented before its singleton is destroyed, so it no
				// longer hangs under a layer.
				TalkBoxManager.Instance.transform.parent = null;
                SingletonMB<TalkBoxManager>._destroySingleton();
			}
            
			if ( Singleton<UnitTagManager>.Instance != null )
			{
				Singleton<UnitTagManager>._destroySingleton();
            }

			if ( TutorialManager.Instance != null )
			{
				SingletonMB<TutorialManager>._destroySingleton();
			}

			if ( NewbieGuideManager.Instance != null )
			{
				SingletonMB<NewbieGuideManager>._destroySingleton();
			}
		}

		public void ShowNetworkResponse()
		{
			ShowNetworkResponse( true );
		}

		/// <summary>
		/// The loading circle's object is activated even when showLoadingCircle is false;
		/// IsWaitingNetworkResponse reads that active state, so a waiting state with no visible
		/// circle still counts. With check_timeout the packet wait timer starts; without it, any
		/// running timer is stopped.
		/// </summary>
		public void ShowNetworkResponse( bool check_timeout, bool showLoadingCircle = true )
		{
			_loadingCircle.gameObject.SetActive( true );
			_loadingCircle.Show( showLoadingCircle );

			if ( check_timeout )
			{
				PO.Network.Disconnection.StartWaitPacketTimer( "" );
			}
			else
			{
				PO.Network.Disconnection.StopWaitPacketTimer();
			}
		}

		public void HideNetworkResponse()
		{
			// While IgnoreHideResponse is set, the circle and the wait timer both stay as they are
			// until the flag is cleared and this is called again.
			if ( IgnoreHideResponse )
			{
				return;
			}

			_loadingCircle.gameObject.SetActive( false );
			PO.Network.Disconnection.StopWaitPacketTimer();
		}

		public bool IsWaitingNetworkResponse()
		{
			return _loadingCircle.gameObject.activeSelf;
		}

		/// <summary>
		/// The default depth of 1090 puts the shield over the loading circle and the fading cover.
		/// SetDepth moves both z and panel depth, and HideShield resets both to zero.
		/// </summary>
		public void ShowShield( int depth = 1090, bool touchable = false, bool alphaZero = false, System.Action touchCallback = null )
		{
			SetDepth( _backShieldObj, depth );

			_backShieldObj.SetActive( true );
			var backShieldComp = _backShieldObj.GetComponent<UIBackShield>();
			backShieldComp.SetTouchable( touchable, touchCallback );
			_prevBackshieldAlpha = backShieldComp.GetAlphaZero();
			backShieldComp.ApplyAlphaZero( alphaZero );
		}

		public void HideShield()
		{
			_backShieldObj.GetComponent<UIPanel>().depth = 0;
			_backShieldObj.transform.localPosition = Vector3.zero;
			_backShieldObj.SetActive( false );
		}


		/// <summary>
		/// Works like ShowShield on the black shield object, but the caller must always give depth
		/// and touchability.
		/// </summary>
		public void ShowBlackShield( int depth, bool touchable, bool alphaZero = false, System.Action touchCallback = null )
		{
            SetDepth( _blackbackShieldObj, depth );

			_blackbackShieldObj.SetActive( true );
			var backShieldComp = _blackbackShieldObj.GetComponent<UIBackShield>();
			backShieldComp.SetTouchable( touchable, touchCallback );
			_prevBackshieldAlpha = backShieldComp.GetAlphaZero();
			backShieldComp.ApplyAlphaZero( alphaZero );
		}

		public void HideBlackShield()
		{
			_blackbackShieldObj.GetComponent<UIPanel>().depth = 0;
			_blackbackShieldObj.transform.localPosition = Vector3.zero;
			_blackbackShieldObj.SetActive( false );
		}

		/// <summary>
		/// Inserts the helper before the first entry whose depth is not lower, keeping the list
		/// ascending. Entries with no display info are stepped over. For example, with depths [100,
		/// 300], a new helper at 200 goes to index 1, giving [100, 200, 300]. A new helper at 300
		/// also goes to index 1, before the existing 300. A helper with no display info is not
		/// added at all. The back shield is then given the last entry; the shield itself is not
		/// shown here.
		/// </summary>
		public void OnShieldHelperAppear( IBackShieldHelper appearShieldHelper )
		{
			if ( appearShieldHelper == null )
			{
				return;
			}

			var displayInfo = appearShieldHelper.GetDisplayInfo();
			if ( displayInfo == null )
			{
				return;
			}

			if ( 0 < _shieldHelperList.Count )
			{
				int insertPos = 0;
				bool isContains = false;
				for ( int i = 0; i < _shieldHelperList.Count; ++i )
				{
					// A helper met during the scan is already listed, so nothing is inserted, but
					// the back shield is still refreshed below.
					if ( _shieldHelperList[ i ] == appearShieldHelper )
					{
						isContains = true;
						break;
					}

					var curDisplayInfo = _shieldHelperList[ i ].GetDisplayInfo();
					if ( curDisplayInfo == null )
					{
						++insertPos;
						continue;
					}
					
					if ( curDisplayInfo.Depth < displayInfo.Depth )
					{
						++insertPos;
						continue;
					}
					else
					{
						break;
					}
				}

				if ( !isContains )
				{
					if ( _shieldHelperList.Count <= insertPos )
					{
						_shieldHelperList.Add( appearShieldHelper );
					}
					else
					{
						_shieldHelperList.Insert( insertPos, appearShieldHelper );
					}
				}
			}
			else
			{
				_shieldHelperList.Add( appearShieldHelper );
			}

			var backShieldComp = _backShieldObj.GetComponent<UIBackShield>();
			if ( backShieldComp != null )
			{
				backShieldComp.OnChangedBackShieldHelper( _shieldHelperList[ _shieldHelperList.Count - 1 ] );
			}
		}

		/// <summary>
		/// When the list is already empty, the shield is hidden whatever helper is passed. A helper
		/// that is not in the list changes nothing. After removal, the back shield follows the new
		/// last entry, or the shield is hidden when none remain.
		/// </summary>
		public void OnShieldHelperDisappear( IBackShieldHelper disappearShieldHelper )
		{
			if ( _shieldHelperList.Count == 0 )
			{
				HideShield();
				return;
			}

			if ( !_shieldHelperList.Contains( disappearShieldHelper ) )
			{
				return;
			}

			var lastShieldHelper = _shieldHelperList[ _shieldHelperList.Count - 1];
			_shieldHelperList.Remove( disappearShieldHelper );

			var backShieldComp = _backShieldObj.GetComponent<UIBackShield>();
			if ( backShieldComp != null )
			{
				if ( 0 < _shieldHelperList.Count )
				{
					lastShieldHelper = _shieldHelperList[ _shieldHelperList.Count - 1];
					backShieldComp.OnChangedBackShieldHelper( lastShieldHelper );
				}
				else
				{
					HideShield();
				}
			}
		}

		/// <summary>
		/// Re-sorts the list because helpers' depths may have changed since they were added.
		/// Entries without display info go first and the highest depth goes last; the last entry is
		/// then passed to the back shield. With an empty list, the given helper, which may be null,
		/// is passed on directly.
		/// </summary>
		public void RefreshShieldHelper( IBackShieldHelper refreshShieldHelper )
		{
			var backShieldComp = _backShieldObj.GetComponent<UIBackShield>();
			if ( backShieldComp != null )
			{
				if ( refreshShieldHelper != null )
				{
					_shieldHelperList.Contains( refreshShieldHelper );
				}

				if ( _shieldHelperList.Count == 0 )
				{
					backShieldComp.OnChangedBackShieldHelper( refreshShieldHelper );
					return;
				}

				_shieldHelperList.Sort( delegate( IBackShieldHelper l, IBackShieldHelper r )
					                    {
						var lInfo = l.GetDisplayInfo();
						var rInfo = r.GetDisplayInfo();

						if ( lInfo == null && rInfo == null )
						{
							return -1;
						}

						if ( lInfo == null && rInfo != null )
						{
							return -1;
						}

						if ( lInfo != null && rInfo == null )
						{
							return 1;
						}

						return lInfo.Depth < rInfo.Depth ? -1 : 1;
					} );

				backShieldComp.OnChangedBackShieldHelper( _shieldHelperList[ _shieldHelperList.Count - 1 ] );
			}
		}


		/// <summary>
		/// Shorthand for fading in a black cover.
		/// </summary>
		public void ShowFadingCover( bool touchable, float fadeInTime, System.Action finishedCallback = null )
		{
			ShowFadingCover( touchable, Color.black, fadeInTime, finishedCallback );
		}

		public void ShowFadingCover( bool touchable, Color color, float fadeInTime, System.Action finishedCallback = null )
		{
			_fadingCover.gameObject.SetActive( true );
			_fadingCover.SetTouchable( touchable );
			_fadingCover.AlphaFadeIn( color, fadeInTime, finishedCallback );
		}

		public void HideFadingCover( float fadeOutTime, System.Action finishedCallback = null )
		{
			HideFadingCover( fadeOutTime, true, finishedCallback );
		}

		/// <summary>
		/// With hidesShield, only the back shield's panel depth drops to 0; the shield is neither
		/// moved nor deactivated. The cover is reset to the layer origin before it fades out.
		/// </summary>
		public void HideFadingCover( float fadeOutTime, bool hidesShield, System.Action finishedCallback = null )
		{
			if ( hidesShield )
			{
				_backShieldObj.GetComponent<UIPanel>().depth = 0;
			}
			_fadingCover.transform.localPosition = Vector3.zero;
			_fadingCover.AlphaFadeOut( fadeOutTime, finishedCallback );
		}

		public UIFadingCover GetFadingCover()
		{
			return _fadingCover;
		}

		/// <summary>
		/// Depth 590 is used in RVROccupy and HeadBattle and 820 in the other modes, both in the
		/// Middle layer. The UI is created through the world's main UI, so World must exist.
		/// </summary>
		public HeroDieAndReviveUI CreateHeroDieAndReviveUI()
		{
			var mainUI = World.Instance.getMainUI();

			int heroDieUIDepth = 0;
			if ( World.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupy || World.Instance.getCurrentGameModeType() == GameMode.Type.HeadBattle )
			{
				heroDieUIDepth = 590;
			}
			else
			{
				heroDieUIDepth = 820;
			}
			var obj = mainUI.CreateUI<HeroDieAndReviveUI>( "UIPrefab_HeroDieAndReviveUI", Layer.MIDDLE, heroDieUIDepth );
			return obj;
		}

		/// <summary>
		/// Does nothing when there is no World. The UI is removed from the Updater before it is
		/// destroyed, so it gets no further updates.
		/// </summary>
		public void DestroyHeroDieAndReviveUI()
		{
			if ( World.Instance == null )
			{
				return;
			}

			var mainUI = World.Instance.getMainUI();
			if ( mainUI != null )
			{
				var heroDieUI = mainUI.GetUI<HeroDieAndReviveUI>( Layer.MIDDLE );
				if ( heroDieUI != null )
				{
					PO.Updater.Instance.Remove( heroDieUI );
				}
				mainUI.DestroyUI<HeroDieAndReviveUI>( Layer.MIDDLE );
			}
		}

		public bool HasPinnedUIList()
		{
			return _pinnedUIList.Count > 0;
		}

		public bool HasAndromedaUIList()
		{
			return _andromedaUIList.Count > 0;
		}

		/// <summary>
		/// Any earlier pins are undone through ShowUI first, which also restores Andromeda objects.
		/// Each object's original parent is recorded only the first time it is seen. Moving the
		/// objects under Layer-Pinned keeps them active when the three main layers are deactivated,
		/// since a deactivated parent deactivates its children.
		/// </summary>
		public void HideUI_ExceptPinnedObj( params GameObject[] pinnedObjList )
		{
			if ( _pinnedUIList.Count > 0 ) 
			{
				ShowUI();
			} 

			for ( int i = 0; i < pinnedObjList.Length; i++ )
			{
				GameObject pinnedObj = pinnedObjList[ i ];
				if ( !_pinnedUIList.ContainsKey( pinnedObj ) )
				{
					_pinnedUIList.Add( pinnedObj, pinnedObj.transform.parent );
				}

				// Assigning parent keeps the world position, so pinned objects stay where they
				// were on screen.
				pinnedObj.transform.parent = _layer_Pinned.transform;
			}

			_layer_Top.SetActive( false );
			_layer_Middle.SetActive( false );
			_layer_Bottom.SetActive( false );
		}

		/// <summary>
		/// Records each object's first parent and moves it under Layer-Andromeda, which Init offset
		/// by -10000 in local Y. Unlike pinning, no layer is deactivated and earlier entries are
		/// kept.
		/// </summary>
		public void HideUI_ByAndromedaPosition( params GameObject[] andromedaObjList )
		{
			for ( int i = 0; i < andromedaObjList.Length; i++ )
			{
				GameObject andromedaObj = andromedaObjList[ i ];
				if ( !_andromedaUIList.ContainsKey( andromedaObj ) )
				{
					_andromedaUIList.Add( andromedaObj, andromedaObj.transform.parent );
				}

				andromedaObj.transform.parent = _layer_Andromeda.transform;
			}
		}

		/// <summary>
		/// Restores both pinned and Andromeda objects to their recorded parents. Objects destroyed
		/// in the meantime compare equal to null and are skipped. Both maps are then emptied.
		/// </summary>
		public void ShowUI()
		{
			_layer_Top.SetActive( true );
			_layer_Middle.SetActive( true );
			_layer_Bottom.SetActive( true );

			var pinnedUI_enum = _pinnedUIList.GetEnumerator();
			while ( pinnedUI_enum.MoveNext() )
			{
				GameObject pinnedUI = pinnedUI_enum.Current.Key;
				if ( pinnedUI != null )
				{
					Transform prevParent = pinnedUI_enum.Current.Value;
					pinnedUI.transform.parent = prevParent;
				}
			}
			_pinnedUIList.Clear();

			var andromedaUI_enum = _andromedaUIList.GetEnumerator();
			while ( andromedaUI_enum.MoveNext() )
			{
				GameObject andromedaUI = andromedaUI_enum.Current.Key;
				if ( andromedaUI != null )
				{
					Transform prevParent = andromedaUI_enum.Current.Value;
					andromedaUI.transform.parent = prevParent;
				}
			}
			_andromedaUIList.Clear();
		}

		public bool IsInViewMode()
		{
			return _isInViewMode;
		}

		/// <summary>
		/// Calling this a second time while already in view mode does nothing. The view mode object
		/// is parented under the UI root rather than a layer, so shifting the three layers to X
		/// -3000 does not move it. Its panel depth of 10000 puts it above every depth used here. It
		/// is placed over the hero portrait's face sprite when one is found.
		/// </summary>
		public void ShowViewMode()
		{
			if ( _isInViewMode == true )
				return;

			var viewModeObj = SingletonMB<UIPrefabContainer>.Instance.getPrefab( "UIPrefab_ViewMode" );
			if ( viewModeObj != null )
			{
				viewModeObj.transform.SetParent( transform, false );
				viewModeObj.name = "ViewMode";

				var panel = viewModeObj.GetComponent<UIPanel>();
				if ( panel != null )
				{
					panel.depth = 10000;
				}

				var worldMainUI = UI.Manager.Instance.GetUIBase<WorldMainUI>();
				if ( worldMainUI != null )
				{
					var portrait = worldMainUI.GetUI<WigHeroPortrait>( Manager.Layer.MIDDLE, "UIPrefab_WigHeroPortrait" );
					if ( portrait != null )
					{
						var spriteFace = portrait.transform.FindInChild( "SpriteFace" );
						if ( spriteFace != null )
						{
							viewModeObj.transform.position = spriteFace.position;
						}
					}
				}

				// Clicking the view mode button runs CloseViewMode and destroys the clicked
				// object, which ends the mode.
				ButtonHandler.Click( viewModeObj, delegate( ButtonHandler btnHandler )
                {
					CloseViewMode();
					GameObject.Destroy( btnHandler.gameObject );
                } ).UseOffset = false;

				UI.Manager.Instance.LayerTop.transform.SetLocalPositionX( -3000 );
				UI.Manager.Instance.LayerMiddle.transform.SetLocalPositionX( -3000 );
				UI.Manager.Instance.LayerBottom.transform.SetLocalPositionX( -3000 );

				ChatManager.Instance.BubbleManager.HideAll();
				UI.Manager.Instance.UnitLabelManager.HideAll();
				UI.Manager.Instance.QuestMarkManager.HideAll();
				UI.Manager.Instance.DamageFlotter.EnabledFlot = false;

                TalkBoxManager.Instance.HideBubble();
                TalkBoxManager.Instance.Pause();

				// These calls assume the world managers, the TalkBoxManager and the ChatManager
				// exist, so view mode is only usable after a world Setup.
				UI.Manager.Instance.SimpleTargetManager.Clear( true );

				// The flag is set only when the prefab was found, so a missing prefab leaves view
				// mode off and the UI untouched.
				_isInViewMode = true;

				var wigViewModeHeroEmotion = SingletonMB<UIPrefabContainer>.Instance.getPrefab( "UIPrefab_WigViewModeHeroEmotion" );
				if ( wigViewModeHeroEmotion != null )
				{
					var panelComp = Utility.findChildComponent<UIPanel>( wigViewModeHeroEmotion, "ScrollView", true );
					if ( panelComp != null )
					{
						// Puts the emotion list's scroll panel one depth above the view mode
						// panel, so it draws on top of it.
						panelComp.depth = panel.depth + 1;
					}

					wigViewModeHeroEmotion.transform.SetParent( viewModeObj.transform, false );
					wigViewModeHeroEmotion.transform.position = UICamera.transform.position;	// 인게임에서 쓰는 UI카메라로 넣어줌.
				}
			}
		}

		/// <summary>
		/// Finds the object by the name that ShowViewMode gave it; GameObject.Find only sees active
		/// objects. The layers go back to X 0, and the managers that ShowViewMode hid or paused are
		/// shown or resumed again.
		/// </summary>
		public void CloseViewMode()
		{
			if ( _isInViewMode == false )
				return;
			_isInViewMode = false;

			var viewModeObj = GameObject.Find( "ViewMode" );
			if ( viewModeObj != null )
			{
				GameObject.Destroy( viewModeObj );
			}

			UI.Manager.Instance.LayerTop.transform.SetLocalPositionX( 0 );
			UI.Manager.Instance.LayerMiddle.transform.SetLocalPositionX( 0 );
			UI.Manager.Instance.LayerBottom.transform.SetLocalPositionX( 0 );

			ChatManager.Instance.BubbleManager.ShowAll();
			UI.Manager.Instance.UnitLabelManager.ShowAll();
			UI.Manager.Instance.QuestMarkManager.ShowAll();
			UI.Manager.Instance.DamageFlotter.EnabledFlot = true;

            TalkBoxManager.Instance.ShowBubble();
            TalkBoxManager.Instance.Resume();
			UI.Manager.Instance.SimpleTargetManager.Show();
		}
	}
}
