/*
 * Drives a test scene for the ad manager. Awake creates the singletons the scene uses and wires
 * the buttons. Every entry in _objBtns re-initialises ads and appends the ad manager's log to an
 * on-screen label. Separate buttons clear that label or quit the app. Start calls InitAd once.
 * Update and LateUpdate step the NGUIUpdater and Updater singletons every frame.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 
/// UITestMain_Ad.cs
/// 광고 SDK 설치 후 테스트용 씬 및 스크립트커밋
/// 
/// 2-1. 광고매니저 테스트 화면
/// </summary>
namespace PO.UI
{
    public class UITestMain_Ad : MonoBehaviour
    {
        [SerializeField]      //FHD(1920,1080)
        private List<GameObject> _objBtns;

        [SerializeField]
        private GameObject _clearLogBtn;

        [SerializeField]
        private GameObject _appQuitBtn;


        // 강제 셋팅
        //Label_Debug
        //Scroll View
        //Scroll Bar
        //Grid
        [SerializeField]
        private UILabel _loggerText;
        [SerializeField]
        private UILabel _loggerText_isInit;

        void Awake()
        {
            _Init();
        }

        /// <summary>
        /// The singletons are created here in Awake, so AdManager already exists when Start calls
        /// InitAd.
        /// </summary>
        void _Init()
        {
            HiveMain.startup();
            SingletonMB<TalionUtilPlugin>._createSingleton();
            Singleton<NGUIUpdater>._createSingleton();
            Singleton<Updater>._createSingleton();
            SingletonMB<AdManager>._createSingleton();
            Singleton<Manager>._createSingleton();

            TalionUtilPlugin.InitVerifier();

            for (int i = 0; i < _objBtns.Count; i++)
            {
                // All ad buttons share one handler, so each of them does the same thing.
                ButtonHandler.Click(_objBtns[i], _onClickAdBtn);
            }

            ButtonHandler.Click(_clearLogBtn, (ButtonHandler e) =>
            {
                ClearLog();
            });

            ButtonHandler.Click(_appQuitBtn, _onClickQuitBtn);

        }

        public void ClearLog()
        {
            _loggerText.text = "";
        }

        /// <summary>
        /// 화면 출력 예제 
        /// </summary>
        void _ShowLog()
        {
            // 강제 셋팅
            //Label_Debug
            //Scroll View
            //Scroll Bar
            //Grid
            _loggerText.text += "\n" + SingletonMB<AdManager>.Instance.GetLog();
        }


        void _onClickQuitBtn(ButtonHandler handler)
        {
            Application.Quit();
        }

        void _onClickAdBtn(ButtonHandler handler)
        {
            SingletonMB<AdManager>.Instance.InitAd();
            // Log text is appended after a newline, so the label grows with each click until
            // ClearLog empties it.
            _ShowLog();
        }

        void Start()
        {
            SingletonMB<AdManager>.Instance.InitAd();
        }

        // Update is called once per frame
        void Update()
        {
            // The two updaters get different clocks: NGUIUpdater uses smoothed delta time and
            // Updater uses unscaled delta time.
            Singleton<NGUIUpdater>.Instance.update(Time.smoothDeltaTime);
            Singleton<Updater>.Instance.update(Time.unscaledDeltaTime);
            // The label is overwritten with fixed text every frame.
            _loggerText_isInit.text = "광고 사용 안함";
        }

        private void LateUpdate()
        {
            Singleton<NGUIUpdater>.Instance.lateUpdate(Time.smoothDeltaTime);
            Singleton<Updater>.Instance.lateUpdate(Time.unscaledDeltaTime);
        }


    }
}
