/*
 * Runs a standalone test scene for the talisman window. Awake publishes the static Instance and
 * starts the game systems in offline mode with logging, sound and device logging on. In order, it
 * prepares the account and creates the updater, resource, sound, world and manager singletons,
 * loads config, and instantiates the drag UI object. Start registers the talisman prefab with the
 * window manager and gives the window to Talisman in UI-test mode. It then requests the stored
 * talisman list and opens the window. Update and LateUpdate step the two updater singletons.
 */
using UnityEngine;

using PO.Logic;

namespace PO.UI
{
    public class UITestMain_Talisman : MonoBehaviour
    {
        public static UITestMain_Talisman Instance
        {
            get;
            private set;
        }

        [SerializeField]
        private WindowManager _window_manager;

        [SerializeField]
        private WindowBase _window;

        [SerializeField]
        private GameObject _ui_root;

        void Awake()
        {
            Instance = this;
            _Init();
        }

        void _Init()
        {
            #region _ResMapInit
            Main.PlayWithoutServer = true;
            Main.EnableLog = true;
            Main.EnableSound = true;
            Main.EnableDeviceLog = true;

            // Shared constants are initialised only when PParam has no instance yet, so an
            // already-loaded table set is kept.
            if (PParam.Instance == null)
            {
                SharedConstants.init();
            }

            // 계정 초기화
            Singleton<Account>._createSingleton();
            // Prepares the account's server-data flags and containers before any window reads
            // account data.
            Singleton<Account>.Instance.prepareInitialServerDataFlags();
            Singleton<Account>.Instance.prepareResettableServerDataFlags();
            Singleton<Account>.Instance.prepareContainers(false);

            Singleton<NGUIUpdater>._createSingleton();
            Singleton<Updater>._createSingleton();
            // 이 매니저들을 생성 전에 ui_manager가 먼서 생성되서 Add_TW에 등록된 게 삭제되는 경우가 있다.


            // == 리소스 로더 초기화 ==
            HideSingletonMB<CoroutineDelegate>._createSingleton();
            SingletonMB<ResourceManager>._createSingleton();
            // ResourceManager must be initialised before the Load call that creates the drag UI
            // object below.
            SingletonMB<ResourceManager>.Instance.Init();

            // == 사운드 매니저 초기화 ==
            Singleton<SoundManager>._createSingleton();
            Singleton<SoundManager>.Instance.initialize();

            // == config 로딩 ==
            Config.load();

            SingletonMB<World>._createSingleton();
            Singleton<Manager>._createSingleton();
            // The manager is initialised before its touch events are set up.
            Singleton<Manager>.Instance.Init();
            Singleton<Manager>.Instance.InitTouchEvent();

            // 투명 UI 생성
            var ins = ((GameObject)SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_DragUIObject", false)).GetComponentInChildren<DragUIObject>();
            ins.SetParent(null);
            #endregion

        }

        void Start()
        {
            // Without an assigned window manager, Start does nothing and no window is opened.
            if (_window_manager != null)
            {
                _window_manager.RegisterWindowPrefab(WinID.Talisman, "UIPrefab_Talisman");
                _window.Init(_window_manager);

                // The test flag and the window are handed to Talisman before the list request, so
                // the request runs in UI-test mode against this window.
                PO.Logic.Talisman.UITest = true;
                _window.gameObject.SetActive(false);

                PO.Logic.Talisman.SetWindow(_window);
                PO.Logic.Talisman.Req_TalismanListInStorage(() =>
                {

                });
                // The window is deactivated above and then opened here, after registration and the
                // request.
                _window.Open(WinID.NONE);
            }
        }

        void Update()
        {
            Singleton<NGUIUpdater>.Instance.update(Time.smoothDeltaTime);
            Singleton<Updater>.Instance.update(Time.unscaledDeltaTime);
        }

        private void LateUpdate()
        {
            Singleton<NGUIUpdater>.Instance.lateUpdate(Time.smoothDeltaTime);
            Singleton<Updater>.Instance.lateUpdate(Time.unscaledDeltaTime);
        }
    }
}
