/*
 * Runs the world state: entry shows the loading screen and connects to the game server, then
 * onConnectedGameServer records the server PParam version and calls Request_EnterGame. That method
 * sends the enter-game request. Its hero-data callback stores the hero, queues the world scene
 * load that ends in _loadCompleted (which creates FakeServer, World and IAPManager), and requests
 * pay role info and the daily reset time. While a relogin listener set by RunRelogin is held, the
 * same path skips the scene load and signals the listener instead. Per-frame work goes to Account,
 * World and FakeServer, and leave tears down the game connection, chat, World and account
 * containers.
 */
using PELLANIX;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using PO.UI;
using PO.Network;
using Shared;
using T = PParam3.PParamData_One._ID_TextTable;

namespace PO
{
    /// <summary>
    /// 월드 진입
    /// </summary>
    internal sealed class GameState_World : GameState
    {
        /// <summary>
        /// Non-null only between RunRelogin and either a successful hero-data callback or
        /// ReleaseReloginListner; while it is set, enter-game results follow the relogin branch.
        /// </summary>
        private ReLoginListener _autoReloginListner;
        public GameState_World()
            : base(GameState.Type.World)
        {
        }

        public override bool enter(GameState.Type prev_type)
        {
            if(!base.enter(prev_type))
                return false;

            // Marks on the account that this world entry came straight from character selection.
            if (prev_type == GameState.Type.Character)
                Account.Instance.FromCharacterToWorld = true;

            SingletonMB<Loading>.Instance.Show(Loading.Type.Normal);
            // Only progress labels are added here; the scenes and LoadStart are queued later in
            // the hero-data callback of Request_EnterGame, after the server accepts the entry.
            SingletonMB<Loading>.Instance.AddLoadingInfo( "0%", StringTable.GetString(T.T_COMMON_LOADING_1) );
            SingletonMB<Loading>.Instance.AddLoadingInfo( "20%", StringTable.GetString(T.T_COMMON_LOADING_2) );
            SingletonMB<Loading>.Instance.AddLoadingInfo( "40%", StringTable.GetString(T.T_COMMON_LOADING_3) );
            SingletonMB<Loading>.Instance.AddLoadingInfo( "60%", StringTable.GetString(T.T_COMMON_LOADING_4) );
            SingletonMB<Loading>.Instance.AddLoadingInfo( "90%", StringTable.GetString(T.T_COMMON_LOADING_5) );
            _ConnectToGameServer();
            // Each world entry resets the auto-start flag and removes the saved folding state of
            // the main helper widget.
            Main.AutoGameStart = false;
            PlayerPrefs.DeleteKey("WigMainHelper_Folding_State");
            return true;
        }

        public override bool leave()
        {
            if(!base.leave())
                return false;

            // TimeKey was started in Request_EnterGame, so it is stopped before the game client
            // disconnects.
            Network.TimeKey.stop();
            PO.Network.IGame game = PO.Network.Interface.client<PO.Network.IGame>();
            if(game != null)
            {
                game.disconnect();
                game.GameStateLeave();
            }

            if ( Singleton<ChatManager>.Instance != null )
                Singleton<ChatManager>.Instance.DisconnectServer(true);

            // The World singleton is destroyed and its instance released, so _loadCompleted can
            // create a new one on the next entry.
            if ( SingletonMB<World>.Instance != null )
            {
                SingletonMB<World>.Instance.destroy();
                SingletonMB<World>._destroySingleton();
            }

            if ( Singleton<Account>.Instance != null )
            {
                Singleton<Account>.Instance.removeContainers();
            }

            if ( Singleton<Manager>.Instance != null )
            {
                Singleton<Manager>.Instance.OnStateLeave(this);
            }

            // Clearing the listener makes the next entry take the normal scene-loading path.
            ReleaseReloginListner();
            UI.WigChatListArea.ResetText();

            return true;
        }
        
        public override void update(float elapsed_time, float unscaled_elasped_time)
        {
            // Account is updated before World each frame.
            if ( Singleton<Account>.Instance != null )
                Singleton<Account>.Instance.update(elapsed_time);
            
            if ( SingletonMB<World>.Instance != null )
                SingletonMB<World>.Instance.update(elapsed_time, unscaled_elasped_time);
        }

        public override void lateUpdate(float elapsed_time, float unscaled_elasped_time)
        {
            if ( SingletonMB<World>.Instance != null )
                SingletonMB<World>.Instance.lateUpdate(elapsed_time, unscaled_elasped_time);

            // FakeServer exists only after _loadCompleted, so the null check skips it during
            // loading.
            if ( FakeServer.Instance != null )
                FakeServer.Instance.update(elapsed_time);
        }

        public override void fixedUpdate(float elapsed_time, float unscaled_elasped_time)
        {
            if ( SingletonMB<World>.Instance != null )
                SingletonMB<World>.Instance.fixedUpdate(elapsed_time, unscaled_elasped_time);
        }

        public override void OnEscapeKey()
        {
            if ( SingletonMB<World>.Instance != null )
                SingletonMB<World>.Instance.OnEscapeKey();
        }

        public override void OnAppPause(bool pause)
        {
            // Forwarded only when a game client is registered with the network interface.
            if ( Network.Interface.containsKey<Network.IGame>() )
                Network.Interface.client<Network.IGame>().OnAppPause(pause);

            // When the app pauses or resumes with the world present and the screen light-off mode
            // on, the screen value is restored to turn that mode off.
            if(SingletonMB<World>.Instance != null)
            {
                // 라이트OFF가 켜있다면 끈다
                if(SingletonMB<TalionUtilPlugin>.Instance != null && TalionUtilPlugin.IsLightOff_ == true)
                    TalionUtilPlugin.RestoreScreenValue();
            }
        }

        // 콜백 등록

        /// <summary>
        /// 게임 서버에 연결 시도 후 성공여부에 대한 콜백 함수
        /// </summary>
        /// <param name="connected">게임서버 연결 여부. true : 성공, false : 실패</param>
        public void onConnectedGameServer(bool connected)
        {
            if ( !connected )
                Disconnection.Execute( DisconnectionMsg.World_ConnectFail, DisconnectedPostProcessing.Go_CharacterState );

            // Asks the server for its PParam version. The client's own major, minor and patch
            // values are read for comparison, and the server version is stored as text such as
            // 3.1.7 before entry is requested with the original connected flag.
            Interface.sender<IGameSender>().Req_GetPParamVersion( ( int major, int minor, int patch ) => {
                int cli_major_ver = PParam.Instance.major_version;
                int cli_minor_ver = PParam.Instance.minor_version;
                int cli_patch_ver = PParam.Instance.patch_version;

                PParam.Version_Server = $"{major}.{minor}.{patch}"; // 디버깅 모드로 접속했을때 서버 버전 정보를 위해서 저장해 둠.

                if( cli_major_ver < major )
                {
                    Request_EnterGame(connected);
                    return;
                }
                else
                {
                    Request_EnterGame(connected);
                    return;
                }
            });
        }

        public void Request_EnterGame(bool connected)
        {
            if (connected == true)
            {
                // TimeKey is started before the entry request; leave stops it.
                TimeKey.start();
                                    //에러코드, 히어로데이터(서버에서 이벤트진행중인지에 대한 정보가 포함되어있음)
                Interface.sender<IGameSender>().ReqEnterGame(Account.Instance.AccountIDX, Account.Instance.ConnectedHeroIdx, MapPParamCompat.ResolveMapPParamID(Account.Instance.LastZonePParamID),
                    ( ErrorResult error_result, int unit_idx ) => {

                        // Without a relogin listener, only a duplicate login gets a notice, whose
                        // OK button and escape both restart the app; other errors return after
                        // logging. With a listener, any error disconnects back to the Character
                        // state.
                        if ( error_result != ErrorResult.SUCCESS )
                        {
                            ((IClient)Interface.client<IGame>()).logging( "게임서버 입장 실패 !! - error : {0}", error_result.ToString() );

                            if (_autoReloginListner == null)
                            {
                                if (error_result == ErrorResult.FAILED_DUPLICATE_LOGIN)
                                {
                                    var mb = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(T.T_MB_TITLE_NOTICE),
                                        StringTable.GetString(T.T_DUPLILOGIN_POPUP_DESC2), eMessageBox.OK, "SndUI_Popup_01", 6, true, 1051);
                                    mb.setButtonInfo(MessageBox.ButtonType._1, Main.Restart);
                                    mb.SetCallbackTouchEscape(Main.Restart);
                                }

                                return;
                            }
                            else
                            {
                                Disconnection.Execute(DisconnectionMsg.World_ConnectFail, DisconnectedPostProcessing.Go_CharacterState);
                            }
                            return;
                        }

                        // unit 의 고유번호를 할당
                        Account.Instance.CurrentUnitIdx = unit_idx;
                    }, 
                    ( HeroData heroData ) => {

                        // The hero data is normalized before its last zone ID is checked against
                        // the map table.
                        MapPParamCompat.Normalize(heroData);

                        // 만약 서버에서 flag를 못뽑아온다면 월드 진입 안해준다!
                        if ( PParam.Instance.GetData_Map(heroData.LastZonePParamID) == null )
                        {
                            Disconnection.Execute( DisconnectionMsg.World_ConnectFail, DisconnectedPostProcessing.Go_CharacterState );
                            Logger.error( "월드로 입장 하려고 했는데 입장 하려는 히어로의 맵ID가 {0}이다.", (PParam3.PParamData_One._ID_Map)heroData.LastZonePParamID );
                            return;
                        }

                        // The cooldown container receives a single-entry list holding the
                        // remaining time of the ultimate gauge charge item.
                        Singleton<Account>.Instance.ItemContainer.setReminderCooltimes(new List<float>() { heroData.UltimateGaugeChargeItemRemainTime });

                        Singleton<Account>.Instance.CurrentHeroData = heroData;

                        PParam3.PParamData_One.Data_Hero pparam_data = PParam.Instance.GetData_Hero( heroData.PParamID );
                        // The hero ID comes from the PParam hero entry that matches the PParamID
                        // sent by the server.
                        Account.Instance.CurrentHeroID = (PParam3.PParamData_One._ID_Hero)pparam_data.ID;

                        // A normal entry queues the optional empty scene and the world scene and
                        // starts loading with _loadCompleted; a relogin reuses the loaded world,
                        // signals the listener and clears it.
                        if (_autoReloginListner == null)
                        {
                            if (Config.IsEmptySceneInsert == true)
                                SingletonMB<Loading>.Instance.AddItem_Scene("100%", "Scene_Empty");
                            SingletonMB<Loading>.Instance.AddItem_Scene("100%", "Scene_World");
                            SingletonMB<Loading>.Instance.LoadStart("3%", _loadCompleted);
                        }
                        else
                        {
                            _autoReloginListner.WorkingDone();
                            _autoReloginListner = null;
                        }

                        // The pay role info request runs for both a normal entry and a relogin; a
                        // non-success result is logged and the role info is left unchanged.
                        Interface.sender<IGameSender>().Req_CH_PayRoleInfo( ( PayRoleInfoMessage msg, CH_PayRoleInfo role_info ) => {
                            if ( (int)msg != (int)PayRoleInfoMessage.SUCCESS )
                            {
                                Logger.error( $"cn - 캐릭터 월드 진입했는데 RoleInfo 수신에 실패함! error : {msg}" );
                                return;
                            }

                            HiveMain.PlayerInfo.SetQYRoleInfo( role_info );
                            QYPluginManager.SetRoleInfo( HiveMain.PlayerInfo, HivePlayerInfo.QYInfoType.CHARACTER_ENTER );
                        });

                        // Daily reset time info is stored on the account and then used to set the
                        // shop mission reset time.
                        Interface.sender<IGameSender>().Req_GetRemainTimeFromDailyResetTime( ( TimeContainer.ServerTimeInfo serverTimeInfo ) => {
                            
                            Singleton<Account>.Instance.TimeContainer.SetDailyResetTimeInfo(serverTimeInfo);
                            Logic.Shop.InitShopMissionResetTime();
                        });
                    });
            }
            else
            {
                Disconnection.Execute( DisconnectionMsg.World_ConnectFail, DisconnectedPostProcessing.Go_CharacterState );
            }
        }

        /// <summary>
        /// 게임서버에 접속하는 함수
        /// </summary>
        private void _ConnectToGameServer()
        {
            // If connect throws, the client is disconnected and the same connect is retried once
            // on the next frame with the same callback.
            try
            {
                Interface.client<IGame>().connect(Interface.client<IGame>().IP, Interface.client<IGame>().Port, onConnectedGameServer);
            }
            catch(System.Exception e)
            {
                Logger.error("_ConnectToGameServer 예외발생 해서 끊고, 다시 연결 : {0}", e);
                //연결대상에 동시에 2개의 스레드가 connect를 시도 해서 생긴문제. 동시에 2번 connect하지 않도록 끊고 다시접속 하도록 처리.
                Interface.client<IGame>().disconnect();
                HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(()=>
                {
                    Interface.client<IGame>().connect(Interface.client<IGame>().IP, Interface.client<IGame>().Port, onConnectedGameServer);
                });
            }
        }

        private void _loadCompleted()
        {
            // FakeServer is created and started before World, and lateUpdate drives it from then
            // on.
            FakeServer._createSingleton();
            FakeServer.Instance.start();

            SingletonMB<World>._createSingleton();
            SingletonMB<World>.Instance.InitWorld();
            
            Singleton<IAPManager>._createSingleton();
            // IAPManager is initialized with an empty completion callback.
            Singleton<IAPManager>.Instance.Init(() => { });


        }
        public override void _onSceneLoadComplete(Scene scene)
        {
        }

        /// <summary>
        /// Sets the listener before the re-entry request so that Request_EnterGame follows the
        /// relogin branch; once the listener reports its work done, World.RunRelogin runs with the
        /// same reconnector.
        /// </summary>
        public void RunRelogin(Network_Reconnector reconnector)
        {
            _autoReloginListner = new ReLoginListener(reconnector);

            _autoReloginListner.ActionWorkingDone = () => // 팝업 "확인" 을 선택된 이후
            {
                SingletonMB<World>.Instance.RunRelogin(reconnector);
            };
        }

        public void ReleaseReloginListner()
        {
            _autoReloginListner = null;
        }
    }
}
