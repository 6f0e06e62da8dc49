using PO;
using PO.Network;
using PO.UI;
using PParam3;
using System;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using ZENMERO;

namespace PO
{
    /// <summary>
    /// 게임이 시작되면 최초로 동작되는 부분들이 동작되는 상태 입니다.
    /// 인트로 비디오를 제외한 대부분 초기화가 AssetBundle Version Check Down 이후 생성되도록 설계 되었습니다.
    /// AssetBundle의 변경 사항은 해당 상태를 수정해서 사용하면 됩니다.
    /// </summary>
    public sealed class GameState_Prepare : GameState
    {
        
        AssetBundleDownloader _downLoader = null;
        PrepareUI _ui_prepare = null;
        GameObject _mobileDataUsePopupBoxObj = null;

        private readonly int    MAX_INIT_HIVE_TRY_COUNT = 2;            // 하이브 인증 실패시 재시도 숫자
        private int             _cur_init_hive_try_count = 0;           // 하이브 인증 실패시 재시도 현재 숫자

        private GameObject      _hive_fail_message_box = null;          // 하이브 인증 실패시 수행될 MessageBox

        public GameState_Prepare() : base(Type.Prepare)
        {
        }
        
        public override bool enter(Type prev_type)
        {
            if (base.enter(prev_type) == false)
                return false;

            // 복호화에 필요한 키 설정
            TalionUtilPlugin.InitVerifier();

            // WebView Debug 활성화
            TalionUtilPlugin.SetWebViewDebuging();

            // 언어 처리를 이 시점으로 끌어올리자
            // 이후 처리에서 언어 타입이 필요로 하는 부분이 존재하기 때문!
            Options.InitLanguageType();

            _InitFirstTextByLanguage();

            // 자동 패치를 타지 않기 위해서 구조 변경
            // 기존에는 Scene_Prepare 씬을 타고 자동 패치 관련 모듈을 초기화 하고 처리
            // 자동 패치가 필요 없는 상황에서는 불필요한 배경 및 UI를 출력해야하는 구조였음
            // Scene_Empty 씬을 타고 자동 패치 모듈 초기화만 하도록 수정
            // [수정일 : 2023.04.13]

            if (Config.IsEmptySceneInsert == true)
                ResourceManager.Instance.LoadLevelAsync("Scene_Empty", -1, false);
            else
                ResourceManager.Instance.LoadLevelAsync("Scene_Prepare");

            Options.temporaryLimitFPS(Options.Framerate.Frame_15);
            
            _cur_init_hive_try_count = 0;            

            // 퍼블릭 IP 검출(리인증용)
            TalionUtilPlugin.getPublicIP(delegate(string ip)
            {
                Network.Setting.PublicIP = ip;
            });

            return true;
        }

        public override bool leave()
        {
            _ui_prepare = null;

            if (base.leave() == false)
                return false;

            return true;
        }

        public override void update(float elapsed_time, float unscaled_elasped_time)
        {
            int max_download_count = 0;
            int cur_download_count = 0;

            if (_ui_prepare != null && _downLoader != null)
            {
                float totalProgressRate = _downLoader.GetTotalProgressRate();

                _ui_prepare.SetTotalProgressValue(totalProgressRate);

                _downLoader.GetDownCount(out max_download_count, out cur_download_count);

                _ui_prepare.SetTotalProgressLabelValue(totalProgressRate * 100.0f);
                _ui_prepare.SetCurrentProgressLabelValue(_downLoader.GetCurrentDownProgressPercent()
                                                       , _downLoader.GetUnZippingProgressPercent()
                                                       , max_download_count
                                                       , cur_download_count);
            }
        }

        public override void lateUpdate(float elapsed_time, float unscaled_elasped_time)
        {
        }

        public override void fixedUpdate(float elapsed_time, float unscaled_elasped_time)
        {
        }

        public override void OnEscapeKey()
        {
        }

        public override void OnAppPause(bool pause)
        {
        }

        // SceneStateController class which will inherits changeSceneState() method will call this method for
        // scene loaded callback.
        
        public override void _onSceneLoadComplete(UnityEngine.SceneManagement.Scene scene)
        {
            if (Config.IsEmptySceneInsert == true
                && scene.name.Equals("Scene_Empty") == true)
            {                
                ResourceManager.Instance.LoadLevelAsync("Scene_Prepare");
                return;
            }
            else if (scene.name != "Scene_Prepare")
            
                return;            
            
            GameObject go = GameObject.Find("PrepareUI");
            _ui_prepare = go.GetComponent<PrepareUI>();
            _ui_prepare.ShowStepMessage(true, FirstText.GetFirstText(FirstTextIdentifier.T_COMMON_VERSION_CHECK_2));

            // 에디터에서는 하이브 생략이기 때문에 여기에서 처리를 해 주자
            WebSocketMessenger._createSingleton();
            Login_WebPostRequest._createSingleton();
            Content_WebPostRequest._createSingleton();
            
            // Backend Interface를 call 하려면 Instance 생성 이후에 정보 setting이 필요 
            PO.Network.Interface.setup();

            // 하이브 인증 전에 사전 클라이언트 버전 검사 요청 및 응답 처리
            _CheckClientPackageVersionBeforeHive();

            _ui_prepare.SetTotalProgressValue(0.0f);
            _ui_prepare.SetTotalProgressLabelValue(0.0f);
            _ui_prepare.SetCurrentProgressLabelValue(0.0f
                                                   , 0.0f
                                                   , 0
                                                   , 0);
        }

        /// <summary>
        /// 하이브 인증 성공 후 패치 전 준비 작업
        /// </summary>
        private void _prepare()
        {
            Singleton<MovieManager>._createSingleton();

            _checkAndWriteInstallTime();

            _CheckClientPackageVersionBeforePatch();

            Singleton<Account>._createSingleton();
            Singleton<ContentsVersionController>._createSingleton();
            Singleton<BMPopupManager>._createSingleton();
            Singleton<UnitManager>._createSingleton();
            Singleton<AreaManager>._createSingleton();
        }

        #region Cliten Version Check
        /// <summary>
        /// 로그인 서버로 사전 클라이언트 버전 정보를 보내고, 응답을 처리
        /// </summary>
        private void _CheckClientPackageVersionBeforeHive()
        {
            if (_ui_prepare != null)
            {
                _ui_prepare.ShowStepMessage(true, "正在检查客户端版本...");
                _ui_prepare.ShowLoadingCircle(true);
            }

            Webman.WebmanClientVersionChecker.CheckBeforePatchDownload(() =>
            {
                _startHiveAuth();
            }, _ui_prepare != null ? _ui_prepare.transform : null);
        }

        /// <summary>
        /// 로그인 서버로 사전 클라이언트 버전 정보를 보내고, 응답을 처리
        /// </summary>
        private void _CheckClientPackageVersionBeforePatch()
        {
            if (_ui_prepare != null)
            {
                _ui_prepare.ShowStepMessage(true, "正在检查客户端版本...");
                _ui_prepare.ShowLoadingCircle(true);
            }
            

            Webman.WebmanClientVersionChecker.CheckBeforePatchDownload(() =>
            {
                if (_ui_prepare != null)
                {
                    _ui_prepare.ShowStepMessage(true, FirstText.GetFirstText(FirstTextIdentifier.T_COMMON_VERSION_CHECK_2));
                }
                AssetBundleDownload();
            }, _ui_prepare != null ? _ui_prepare.transform : null);
        }
#endregion
        
        /// <summary>
        /// Hive 로그인 인증
        /// </summary>
        private void _startHiveAuth()
        {
            ++_cur_init_hive_try_count;

            if (_hive_fail_message_box != null)
            {
                GameObject.Destroy(_hive_fail_message_box);
                _hive_fail_message_box = null;
            }
            
            HiveMain.initAuthSystem
            (
                delegate(bool result, int error_code, int code)
                {
                    if (error_code == -1)
                    {
                        _ShowAppVersionUpdateMessageBox();
                        return;
                    }

                    if (result == true)
                        _prepare();
                    else
                        _ShowMaintenaceMessageBox();
                }
            );
        }

      

        /// <summary>
        /// 최초 설치 일자를 기록/확인 한다.
        /// </summary>
        void _checkAndWriteInstallTime()
        {
            string filePath = string.Format("{0}/{1}", AssetBundleDownloader.BundleDataPathStatic, "install_time");

            if (File.Exists(filePath) == true)
            {
                //파일이 있으면 읽어서 시간이 있는 확인한다.
                InstallTimeData installTimeData = null;


                using (StreamReader sr = File.OpenText(filePath))
                {
                    try
                    {
                        installTimeData = JsonUtility.FromJson<InstallTimeData>(sr.ReadToEnd());

                        if (installTimeData != null)
                        {

                            if (installTimeData.BuildNumber < 104)
                            {
                                installTimeData.BuildNumber = 104;
                                installTimeData.Time = DateTime.Now.ToString();
                            }
                        }
                        else
                        {
                            installTimeData = new InstallTimeData();

                            installTimeData.BuildNumber = 104;
                            installTimeData.Time = DateTime.Now.ToString();
                        }
                    }
                    catch (Exception)
                    {
                        //현재시간을 로딩한다.
                        installTimeData = new InstallTimeData();

                        installTimeData.BuildNumber = 104;
                        installTimeData.Time = DateTime.Now.ToString();
                    }
                }

                //설치 시간을 파일에 기록한다.
                using (StreamWriter sw = File.CreateText(filePath))
                {
                    string json = JsonUtility.ToJson(installTimeData);
                    sw.Write(json);
                }

                DateTime convDt;

                if (DateTime.TryParse(installTimeData.Time, out convDt) == true)
                    InstallTime.Time = convDt;
            }
            else
            {
                //없어도 파일을 생성한다.
                if (Directory.Exists(AssetBundleDownloader.BundleDataPathStatic) == false)
                    Directory.CreateDirectory(AssetBundleDownloader.BundleDataPathStatic);

                //현재시간을 로딩한다.
                InstallTimeData installTimeData = new InstallTimeData();

                installTimeData.BuildNumber = 104;
                installTimeData.Time = DateTime.Now.ToString();

                //설치 시간을 파일에 기록한다.
                using (StreamWriter sw = File.CreateText(filePath))
                {
                    string json = JsonUtility.ToJson(installTimeData);
                    sw.Write(json);
                }

                InstallTime.Time = DateTime.Now;
            }
        }

      
        void AssetBundleDownload()
        {
            GameObject tempObj;
           
            if (Config.USE_ASSET_BUNDLE == true)
            {
                if(_downLoader == null)
                {
                    tempObj = new GameObject("AssetBundleDownloader");
                    _downLoader = tempObj.AddComponent<AssetBundleDownloader_Rel>();

                    (_downLoader as AssetBundleDownloader_Rel).OnActivatedMobileData = _OnActivatedMobileData;
                    (_downLoader as AssetBundleDownloader_Rel).OnStoppedAllThread = _OnStoppedAllThread;
                }

                if (_downLoader.ExistBundleFrontAsset() != false)
                {
                    _downLoader.Start_BundleAddressInfo_Download(_Callback_Completed_BundleAddressInfoDownload, _Callback_Failed_BundleAddressInfoDownload);
                }
                else
                {
                    // Streaming Assets에 있는 문지기(굵은게) AB가 발견되지 않았을 떄

                    _Callback_Completed_BundleAddressInfoDownload(null);
                }
            }
            else
            {
                string loginServerRegion;
                bool isTryLoaded = AssetBundleDownloader.TryLoadLoginServerRegionFromLocalBundleAddressList(out loginServerRegion);
                if (!isTryLoaded || String.IsNullOrEmpty(loginServerRegion))
                {
                    // Do Nothing : Does not use BundleFrontGroup.asset File.
                    // since 2020.09.18
                }

                if (_ui_prepare != null)
                {
                    _ui_prepare.Init(PrepareUI.Mode.Noraml, false);
                    _ui_prepare.SetTotalProgressValue(100.0f);
                    _ui_prepare.SetTotalProgressLabelValue(100.0f);
                    _ui_prepare.SetCurrentProgressLabelValue(100.0f
                                                            , 100.0f
                                                            , 1
                                                            , 1);
                }

                /* BurnEffect 컴포넌트에서 Fetal Error(1.0f 밑의 값이 들어오면 에러가남..)가 발생했었음 */
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer
                (
                    1.0f,
                    delegate ()
                    {
                        _InitFirstResource();
                        _AssetBundleDownloadComplete();
                    }
                );
            }
        }

        void _Callback_Completed_BundleAddressInfoDownload(WWW completeWWW)
        {
            _downLoader.Start_PParamVersion_Download(_Callback_Completed_PParamVersionDownload, _Callback_Failed_PParamVersionDownload);
        }

        void _Callback_Completed_PParamVersionDownload(WWW completeWWW)
        {
            _downLoader.Start_BundleInfos_Download(_CallbackBundleInfoDownloadComplete, _Callback_Failed_BundleInfoDownload);
        }

        void _Callback_Failed_PParamVersionDownload(string failMsg)
        {
            _Callback_Completed_PParamVersionDownload(null);
        }

        void _Callback_Failed_BundleAddressInfoDownload(string failMsg)
        {
            GameObject messageBoxObj = GameObject.Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBox")) as GameObject;
            messageBoxObj.transform.parent = _ui_prepare.transform;
            messageBoxObj.transform.localScale = Vector3.one;

            MessageBoxErrorLogOK messageBox = messageBoxObj.GetComponent<MessageBoxErrorLogOK>();

            messageBox.SetErrorLog(MessageBoxErrorLogOK.Sector.BundleInfo, 0, failMsg);
            messageBox.setTitleAndDesc(FirstText.GetFirstText(FirstTextIdentifier.T_INFORM), FirstText.GetFirstText(FirstTextIdentifier.T_COMMON_VERSION_CHECK_4));
            messageBox.setButtonInfo(MessageBox.ButtonType._1, FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_CONFIRM), delegate ()
            {
                GameObject.Destroy(messageBoxObj);

                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1.0f, AssetBundleDownload);
            });
            messageBox.SetCallbackTouchEscape(delegate ()
            {
                GameObject.Destroy(messageBoxObj);

                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1.0f, AssetBundleDownload);
            });
        }

        void _Callback_Failed_BundleInfoDownload(string failMsg)
        {
            GameObject messageBoxObj = GameObject.Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBox")) as GameObject;
            messageBoxObj.transform.parent = _ui_prepare.transform;
            messageBoxObj.transform.localScale = Vector3.one;

            MessageBoxErrorLogOK messageBox = messageBoxObj.GetComponent<MessageBoxErrorLogOK>();
            messageBox.SetErrorLog(MessageBoxErrorLogOK.Sector.BundleInfo, 0, failMsg);
            messageBox.setTitleAndDesc(FirstText.GetFirstText(FirstTextIdentifier.T_INFORM), FirstText.GetFirstText(FirstTextIdentifier.T_COMMON_VERSION_CHECK_4));
            messageBox.setButtonInfo(MessageBox.ButtonType._1, FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_CONFIRM), delegate ()
            {
                GameObject.Destroy(messageBoxObj);

                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1.0f, () =>
                    {
                        _downLoader.Start_BundleInfos_Download(_CallbackBundleInfoDownloadComplete, _Callback_Failed_BundleInfoDownload);
                    });
            });
            messageBox.SetCallbackTouchEscape(delegate ()
            {
                GameObject.Destroy(messageBoxObj);

                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1.0f, () =>
                    {
                        _downLoader.Start_BundleInfos_Download(_CallbackBundleInfoDownloadComplete, _Callback_Failed_BundleInfoDownload);
                    });
            });
        }

        void _CallbackBundleGroupDownloaded(int downloadedBundleGroup)
        {
            if (downloadedBundleGroup == 1)
            {
                _InitFirstResource();                
            }
        }

        void _CallbackBundleInfoDownloadComplete(WWW downloadedWWW)
        {
            if (_downLoader.DownloadFileList.Count > 0)
            {
                long needStorageFreeSize = (long)((_downLoader.DownloadTotalSize + _downLoader.StreamBundleTotalSize) * 1.85);
                if (!_CheckFreeStorageSize(needStorageFreeSize))
                    return;

                _ui_prepare.ShowLoadingCircle(false);
                _ui_prepare.ShowStepMessage(false, null);

                // 스트리밍 된 에셋번들만 있을 시 특별 처리                
                bool onlyStreamingBundle = true;

                for (int i = 0; i < _downLoader.DownloadFileList.Count; ++i)
                {
                    if (!_downLoader.DownloadFileList[i].FromStreamFolder)
                    {
                        onlyStreamingBundle = false;
                        break;
                    }
                }
                GameObject messageBoxObj = GameObject.Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBox")) as GameObject;
                messageBoxObj.transform.parent = _ui_prepare.transform;
                messageBoxObj.transform.localScale = Vector3.one;

                string message = string.Empty;

                if (onlyStreamingBundle)
                {
                    message = FirstText.GetFirstText(FirstTextIdentifier.T_STREAMING_BUNDLE_USE_IOS);
                }
                else
                {
                    string downTotalVolume = AssetBundleDownloader.ConvertSizeToString(_downLoader.DownloadTotalSize <= 0 ? 1 : _downLoader.DownloadTotalSize);
                    StringBuilder sb = new StringBuilder(512);
                    sb.AppendFormat("{0}\n\n", FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_DESC));
                    sb.AppendFormat(FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_VOLUME), downTotalVolume);
                    sb.AppendFormat("\n\n{0}", FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_WIFI));

                    // LiveTestBundle Test
                    if (AssetBundleDownloader.LiveBundleToTest)
                    {
                        sb.AppendFormat("\n{0}", "-- Live Bundle Down Test --");
                    }

                    message = sb.ToString();
                }

                MessageBox messageBox = messageBoxObj.GetComponent<MessageBox>();
                messageBox.setTitleAndDesc(FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_TITLE), message);
                messageBox.setButtonInfo(MessageBox.ButtonType._1, FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_CONFIRM), delegate ()
                {
                    GameObject.Destroy(messageBoxObj);

                    if (_ui_prepare != null)
                    {
                        _ui_prepare.Init(PrepareUI.Mode.Video, false);
                    }

                    // 다운로드 시작
                    _downLoader.StartBundleFilesDownload(_CallbackBundleGroupDownloaded, _AssetBundleDownloadComplete, _AssetBundleDownloadFail);
                });
            }
            else
            {
                if (_ui_prepare != null)
                {
                    _ui_prepare.Init(PrepareUI.Mode.Noraml, false);
                    _ui_prepare.SetTotalProgressValue(100.0f);
                    _ui_prepare.SetTotalProgressLabelValue(100.0f);
                    _ui_prepare.SetCurrentProgressLabelValue(100.0f
                                                            , 100.0f
                                                            , 1
                                                            , 1);
                }

                _InitFirstResource();
                _AssetBundleDownloadComplete();
            }
        }

        bool _CheckFreeStorageSize(long needStorageFreeSizeByte)
        {
            if (SimpleDiskUtils.DiskUtils.CheckAvailableSpace(Path.GetPathRoot(_downLoader.BundleDataPath)) * 1048576L < needStorageFreeSizeByte)
            {
                GameObject messageBoxObj = GameObject.Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBox")) as GameObject;
                messageBoxObj.transform.parent = _ui_prepare.transform;
                messageBoxObj.transform.localScale = Vector3.one;

                MessageBox messageBox = messageBoxObj.GetComponent<MessageBox>();

                string message = string.Empty;

                if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
                {
                    message = FirstText.GetFirstText(FirstTextIdentifier.T_LIMIT_VOLUME_IOS_DESC);
                }
                else
                {
                    message = string.Format(FirstText.GetFirstText(FirstTextIdentifier.T_LIMIT_VOLUME_ANDROID_DESC), AssetBundleDownloader.ConvertSizeToString(needStorageFreeSizeByte));
                }

                messageBox.setTitleAndDesc(FirstText.GetFirstText(FirstTextIdentifier.T_INFORM), message);
                messageBox.setButtonInfo(MessageBox.ButtonType._1, FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_CONFIRM), ()=>
                {
                    Application.Quit();
                });
                messageBox.SetCallbackTouchEscape(delegate ()
                {
                    Application.Quit();
                });
                return false;
            }
            return true;
        }

        void _AssetBundleDownloadComplete()
        {
            AssetBundleDownloader.Need_InitBundle_Download = false;

            // 에셋 번들 로드를 위한 리지스터 생성
            ResourceManager.Instance.Init();

            // 셰이너 출력 컨테이너 생성
            ShaderContainer._createSingleton("Shader/Prefabs", "ShaderContainer");
            ShaderContainer.Instance.init();

            // Config 초기화
            Config.load();

            // 프로파일용 지오메트리 출력 레이어 생성
            DebugGeometry._createSingleton();

            // 유틸등에서 사용될 커브 데이타 컨테이너
            HideSingletonMB<CurveDataContainer>._createSingleton("GameData/Curve", "CurveDataContainer");

            // FX 프리팹 컨테이너
            HideSingletonMB<FXContainer>._createSingleton("FX/Prefabs", "FXContainer");

            // Projectile 프리팹 컨테이너
            HideSingletonMB<ProjectileContainer>._createSingleton("Projectile/Prefabs", "ProjectileContainer");

            // 유닛 커스터마이징 프리셋 프리팹 컨테이너
            FaceMaterialContainer._createSingleton("GameData/CustomizingPreset", "FaceMaterialContainer");
            FaceMaterialContainer.Instance.Init();

            // TimeScale Manager 생성
            TimeScaleManager._createSingleton();
            TimeScaleManager.Instance.ResetTimeScale();

            // TimeScale 컨테이너
            HideSingletonMB<TimeScaleDataContainer>._createSingleton("GameData/TimeScaleData", "TimeScaleDataContainer");

            // 라이팅 이펙트 DataContainer
            HideSingletonMB<LightEffectDataContainer>._createSingleton("GameData/LightEffect", "LightEffectDataContainer");

            // UI 프리팹 컨테이너
            UIPrefabContainer._createSingleton("UI/Prefabs", "UIPrefabContainer");

            // Loading Manager 생성
            Loading._createSingleton();
            Loading.Instance.Init();

            // UI 관리자 생성
            UI.Manager._createSingleton();
            UI.Manager.Instance.Init();
            UI.Manager.Instance.InitTouchEvent();

            // Sound Manager 생성
            SoundManager._createSingleton();
            SoundManager.Instance.initialize();

            // ChatManager 생성
            ChatManager._createSingleton();

            // Web Contents 컨트롤 관련 리스트 구성
            ContentsHideInfo._createSingleton();
            ContentsHideInfo.Instance.SetDicContentHideInfo();

            _InitBadWordByLanguage();
            _InitNameBadWordByLanguage();

            GameStateManager.Instance.changeState(GameState.Type.Title);
            Options.restoreLimitFPS();

            // 인트로 동영상이 위치한 경로를 설정
            if (_downLoader != null)
            {
                string prepareDataPath = string.Empty;

                AssetBundleOperation.PathLocation findedLocation = AssetBundleOperation.WhereBundleLocation(false, "", "movies");
                switch (findedLocation)
                {
                    case AssetBundleOperation.PathLocation.DownCache: prepareDataPath = _downLoader.BundleDataPath; break;
                    case AssetBundleOperation.PathLocation.Stream: prepareDataPath = AssetBundleDownloader.BundleStreamingFolder; break;
                    default: Logger.error("要查找的影片在任何路径中都不存在!!!"); break;
                }

                MovieManager.Instance.SetBundleDataPath(prepareDataPath);
            }
        }

        void _AssetBundleDownloadFail(string failMsg)
        {
            GameObject messageBoxObj = GameObject.Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBox")) as GameObject;
            messageBoxObj.transform.parent = _ui_prepare.transform;
            messageBoxObj.transform.localScale = Vector3.one;

            string titleText = FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_TITLE);
            string descText = FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_FAIL);

            MessageBox messageBox = messageBoxObj.GetComponent<MessageBox>();

#if UNITY_EDITOR
            descText = descText + "\n\n" + failMsg;
#endif

            messageBox.setTitleAndDesc(titleText, descText);
            messageBox.setButtonInfo(MessageBox.ButtonType._1, FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_CONFIRM), delegate ()
            {
                Application.Quit();
            });
            messageBox.SetCallbackTouchEscape(delegate ()
            {
                Application.Quit();
            });

            _ui_prepare.SetErrMsgLabel(failMsg);
        }

        void _InitPParam()
        {
            PParam.Init(delegate (bool result, string error_message)
            {
                if (result)
                {
                    SharedConstants.init();
                }
                else
                {
                    Logger.error("PParam 初始化失败, {0}", error_message);
                    Logger.error("请确认资源包是否已正确复制!");

                    GameObject messageBoxObj = GameObject.Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBox")) as GameObject;
                    messageBoxObj.transform.parent = _ui_prepare.transform;
                    messageBoxObj.transform.localScale = Vector3.one;

                    MessageBox messageBox = messageBoxObj.GetComponent<MessageBox>();
                    messageBox.setTitleAndDesc("Exception", "PParam Data Error");
                    messageBox.setButtonInfo(MessageBox.ButtonType._1, FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_CONFIRM), delegate ()
                    {
                        Application.Quit();
                    });
                    messageBox.SetCallbackTouchEscape(delegate ()
                    {
                        Application.Quit();
                    });
                }
            });
        }

        void _InitAnotherLanguage()
        {
            Options.SetLocalFont();

            // 청크 사용 OFF 에서는 문제가 될 소지 있으니 우선 InitFont() 에서 기능 꺼두고 여기서만 사용함
            if (MovieManager.Instance != null)
            {
                var videoPlayer = MovieManager.Instance.GetMoviePlayer();
                if (videoPlayer != null)
                    videoPlayer.InitFont();
            }

            PParamData_One.LanguageType curType = Options.GetLanguageType();
            if (curType != PParamData_One.LanguageType.LT_Korean)
            {
                string atfName = StringTable.GetAnotherLanguageDataFileName(curType);
                TextAsset asset = ResourceManager.Instance.Load("gamedata/languagedata/" + atfName, false) as TextAsset;
                if (asset != null)
                {
                    StringTable.InitAnotherLanguageText(asset);
                    _ = PParam.Instance;
                }
            }

            Options.SetLanguageSoundCode(curType);
        }

        void _InitSupportLanguageRange()
        {
            SupportLanguageRangeChecker.InitSupportLanguageRange();
            ThaiLanguageCompletionChecker.InitThaiCharacterRange();
        }

        void _InitBadWordByLanguage()
        {
            TextAsset korean = null;
            TextAsset english = null;
            TextAsset anotherLanguage = null;

            PParamData_One.LanguageType curType = Options.GetLanguageType();

            // BadWord 분리로 인해 한글, 영어는 기본이므로 무조건 로딩함
            var koreanLang = PParam.getLanguageData(0);
            korean = ResourceManager.Instance.Load("gamedata/badworddata/" + koreanLang.BadWordDataFileName, false) as TextAsset;

            var englishLang = PParam.getLanguageData(1);
            english = ResourceManager.Instance.Load("gamedata/badworddata/" + englishLang.BadWordDataFileName, false) as TextAsset;

            if (curType != PParamData_One.LanguageType.LT_Korean && curType != PParamData_One.LanguageType.LT_English)
            {
                PParamData_One.Data_SupportLanguage languageData = PParam.getLanguageData((int)curType);
                if (languageData != null)
                {
                    anotherLanguage = ResourceManager.Instance.Load("gamedata/badworddata/" + languageData.BadWordDataFileName, false) as TextAsset;
                }
            }

            BadWord.InitBadWordText(korean, english, anotherLanguage);
        }

        void _InitNameBadWordByLanguage()
        {
            TextAsset korean = null;
            TextAsset english = null;
            TextAsset anotherLanguage = null;

            PParamData_One.LanguageType curType = Options.GetLanguageType();

            // BadWord 분리로 인해 한글, 영어는 기본이므로 무조건 로딩함
            var koreanLang = PParam.getLanguageData(0);
            korean = ResourceManager.Instance.Load("gamedata/badworddata/" + koreanLang.BadWordNameDataFileName, false) as TextAsset;

            var englishLang = PParam.getLanguageData(1);
            english = ResourceManager.Instance.Load("gamedata/badworddata/" + englishLang.BadWordNameDataFileName, false) as TextAsset;

            if (curType != PParamData_One.LanguageType.LT_Korean && curType != PParamData_One.LanguageType.LT_English)
            {
                PParamData_One.Data_SupportLanguage languageData = PParam.getLanguageData((int)curType);
                if (languageData != null)
                {
                    anotherLanguage = ResourceManager.Instance.Load("gamedata/badworddata/" + languageData.BadWordNameDataFileName, false) as TextAsset;
                }
            }

            BadWord.InitNameBadWordText(korean, english, anotherLanguage);
        }

        void _InitFirstTextByLanguage()
        {
            PParamData_One.LanguageType curType = Options.GetLanguageType();
            string firstTextPath = curType.ToString().ToLower() + "_firsttext.bytes";
            TextAsset firstTextAsset = ResourceManager.Instance.Load("gamedata/" + firstTextPath, false) as TextAsset;
            if (firstTextAsset != null)
            {
                FirstText.InitFirstText(firstTextAsset);
            }
            else
            {
                firstTextPath = PParamData_One.LanguageType.LT_English.ToString().ToLower() + "_firsttext.bytes";
                firstTextAsset = ResourceManager.Instance.Load("gamedata/" + firstTextPath, false) as TextAsset;
                if (firstTextAsset != null)
                {
                    FirstText.InitFirstText(firstTextAsset);
                }
            }
        }

        // PParam 초기화가 Manifest의 에셋 번들명을 필요로하기 때문에 Manifest 초기화를 먼저 하도록 한다.
        void _InitFirstResource()
        {
            if (Config.USE_ASSET_BUNDLE == true)
            {
                if (ResourceManager.downloadedBundleManifest == null)
                {
                    AssetBundle tempBundle = null;

                    AssetBundleOperation.PathLocation findedLocation = AssetBundleOperation.WhereBundleLocation(true, Config.RuntimePlatformName());
                    switch (findedLocation)
                    {
                        case AssetBundleOperation.PathLocation.DownCache: tempBundle = AssetBundle.LoadFromFile(AssetBundleDownloader.ConvertStoragePath(Config.RuntimePlatformName())); break;
                        case AssetBundleOperation.PathLocation.Stream: tempBundle = AssetBundle.LoadFromFile(string.Format("{0}/{1}", AssetBundleDownloader.BundleStreamingFolder, Config.RuntimePlatformName())); break;
                        default: Logger.error("要查找的 Manifest 在任何地方都不存在！！！"); break;
                    }

                    if (tempBundle == null)
                    {
                        GameObject messageBoxObj = GameObject.Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBox")) as GameObject;
                        MessageBox messageBox = messageBoxObj.GetComponent<MessageBox>();
                        messageBox.setTitleAndDesc("Error", "Fail Manifest Load!!");
                        messageBox.setButtonInfo(MessageBox.ButtonType._1, delegate ()
                        {
                            Application.Quit();
                        });
                        return;
                    }

                    ResourceManager.downloadedBundleManifest = tempBundle.LoadAsset("AssetBundleManifest") as AssetBundleManifest;
                }
            }
            else
            {
                // init with load assets cache
                ResourceManager.Instance.Init();
            }

            if (Config.USE_ASSET_BUNDLE == true)
            {
                ResourceManager.Instance.InitDependancyDictionary();
            }

            _InitPParam();
            _InitAnotherLanguage();
            _InitSupportLanguageRange();

            Options.InitLanguageFilter();
            Options.setupGraphicOptionData();
            Options.InitLanguageFilter();

            Version.init();

            if (_ui_prepare != null)
            {
                _ui_prepare.refreshVersion();
            }
        }

        bool _PParamVersioin_Check()
        {
            AssetBundleDownloader.Need_InitBundle_Download = false;

            if (Main.CDN_PParam_Ver.Equals(""))
                return true; // remote pparam version info is missing, keep going

            if (Main.CDN_PParam_Ver.Equals(PParam.Version))
                return true; // pparam version is valid

            // Some pparam version value must be wrong.

            AssetBundleDownloader.Need_InitBundle_Download = true;

            return false;
        }

        void _OnActivatedMobileData()
        {
            AssetBundleDownloader_Rel downloaderREL = _downLoader as AssetBundleDownloader_Rel;

            if (downloaderREL == null)
                return;

            if (_mobileDataUsePopupBoxObj != null)
                return;

            downloaderREL.Hold();

            _mobileDataUsePopupBoxObj = GameObject.Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBoxYesNo")) as GameObject;
            _mobileDataUsePopupBoxObj.transform.parent = _ui_prepare.transform;
            _mobileDataUsePopupBoxObj.transform.localScale = Vector3.one;

            MessageBox messageBox = _mobileDataUsePopupBoxObj.GetComponent<MessageBox>();
            messageBox.setTitleAndDesc(FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_TITLE), FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_STOP_BY_MOBILE));
            messageBox.setButtonInfo(MessageBox.ButtonType._1, FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_CONFIRM), delegate ()
            {
                GameObject.Destroy(_mobileDataUsePopupBoxObj);

                downloaderREL.Resume();
            });
            messageBox.setButtonInfo(MessageBox.ButtonType._2, FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_CANCEL), delegate ()
            {
                GameObject.Destroy(_mobileDataUsePopupBoxObj);

                downloaderREL.Stop();
            });
        }

        void _OnStoppedAllThread()
        {            
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate ()
            {
                Main.Restart();
                
            });
        }

        #region 하이브 인증 실패 처리

        /// <summary>
        /// 하이브 메인서버 인증 실패시 실행될 MessageBox
        /// </summary>
        private void _ShowMaintenaceMessageBox()
        {
            string title_str = string.Format(" Server Maintenace ");

            var title = FirstText.GetFirstText(FirstTextIdentifier.T_INFORM);
            var desc = FirstText.GetFirstText(FirstTextIdentifier.T_MAINTENANCING);
            var ok_text = FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_CONFIRM);

            GameObject messageBoxObj = GameObject.Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBox")) as GameObject;
            messageBoxObj.transform.parent = _ui_prepare.transform;
            messageBoxObj.transform.localScale = Vector3.one;

            MessageBoxErrorLogOK messageBox = messageBoxObj.GetComponent<MessageBoxErrorLogOK>();
            messageBox.SetErrorLog(MessageBoxErrorLogOK.Sector.Hive, 0, title_str);
            messageBox.SetVersionLog(Application.version);
            messageBox.setTitleAndDesc(title, desc);
            messageBox.setButtonInfo(MessageBox.ButtonType._1, ok_text, () =>
            {
                Application.Quit();
            });
        }

        private void _ShowMaintenaceNoticeWebview()
        {
            WebviewManager.OpenCallback = (success) =>
            {
                if (success)
                {
                    WebviewManager.CloseCallback = _CloseMaintenaceNoticeWebviewCallback;
                }
                else
                {
                    _CloseMaintenaceNoticeWebviewCallback();
                    Logger.error("调用维护公告 WebView 失败.");
                }
            };
            
            string url = "http://gamenotice.example:40000/";

            string maintenace_notice_title = FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_TITLE);
            WebviewManager.ShowUrlPopupMargins(url, maintenace_notice_title, 0.1f, 0.1f, 0.1f, 0.1f, true, "#1E140C");            
        }

        private void _CloseMaintenaceNoticeWebviewCallback()
        {
            WebviewManager.CloseCallback = null;
            WebviewManager.OpenCallback = null;

            _ShowMaintenaceMessageBox();
        }

        /// <summary>
        /// CI 웹에러 혹은 치명적인 오류 발생시 실행될 MessageBox
        /// </summary>
        /// <param name="error_type"></param>
        public void ShowMaintenanceCheckFailedMessageBox(CIWebError error_type)
        {
            string titleStr = FirstText.GetFirstText(FirstTextIdentifier.T_INFORM);
            string descStr  = string.Format(FirstText.GetFirstText(FirstTextIdentifier.T_CI_WEB_ERROR), (int)error_type);
            string okStr    = FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_CONFIRM);

            GameObject messageBoxObj = GameObject.Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBox")) as GameObject;
            messageBoxObj.transform.parent = _ui_prepare.transform;
            messageBoxObj.transform.localScale = Vector3.one;

            MessageBoxErrorLogOK messageBox = messageBoxObj.GetComponent<MessageBoxErrorLogOK>();
            messageBox.SetErrorLog(MessageBoxErrorLogOK.Sector.Hive, (int)error_type, error_type.ToString());
            messageBox.SetVersionLog(Application.version);
            messageBox.setTitleAndDesc(titleStr, descStr);
            messageBox.setButtonInfo(MessageBox.ButtonType._1, okStr, () =>
            {
                Application.Quit();
            });

            _ui_prepare.ShowLoadingCircle(false);
        }
        

        /// <summary>
        /// 사전 클라이언트 버전 검사시 검증 실패된 경우 실행될 MessageBox
        /// </summary>
        private void _ShowAppVersionUpdateMessageBox()
        {
            string title_str = string.Format(" 应用版本不匹配 ");

            var titleStr = FirstText.GetFirstText(FirstTextIdentifier.T_INFORM);
            var descStr = FirstText.GetFirstText(FirstTextIdentifier.APP_VERSION_OUTDATED);
            var okStr = FirstText.GetFirstText(FirstTextIdentifier.T_DOWNLOAD_CONFIRM);

            GameObject messageBoxObj = GameObject.Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBox")) as GameObject;
            messageBoxObj.transform.parent = _ui_prepare.transform;
            messageBoxObj.transform.localScale = Vector3.one;

            MessageBoxErrorLogOK messageBox = messageBoxObj.GetComponent<MessageBoxErrorLogOK>();
            messageBox.SetErrorLog(MessageBoxErrorLogOK.Sector.Hive, 0, title_str);
            messageBox.SetVersionLog(Application.version);
            messageBox.setTitleAndDesc(titleStr, descStr);
            messageBox.setButtonInfo(MessageBox.ButtonType._1, okStr, () =>
            {
                Application.Quit();
            });
        }

        /// <summary>
        /// 하이브 로그인 재시작 Method
        /// </summary>

        private void _restartHiveAuth()
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame( _startHiveAuth );
        }
        #endregion
    }
}
