/*
 * Handles network failures on the client. A static wait timer, started by StartWaitPacketTimer and
 * counted down by update, raises a response-timeout disconnection when it expires. The three entry
 * points, two Execute overloads and ExecuteExpel, release response locks, hide the network
 * indicator, cancel loading and stop the world. Each then shows an error message box chosen by the
 * failure reason. The box's OK button and its escape touch both run _PostProcessing, which
 * restarts the game, changes the game state or escapes the current state. The reason stored by the
 * DisconnectionMsg overload of Execute is read later by _EscapeCurrentState, so that overload must
 * run before the box's callbacks fire.
 */
using Nettention.Proud;

using PO;
using PO.UI;
using Shared;
using UnityEngine;
using PParam3;

namespace PO.Network
{
    /// <summary>
    /// All members are static, so there is one timer and one remembered reason for the whole
    /// client.
    /// </summary>
    public class Disconnection
    {
        /// <summary>
        /// The countdown runs only while this is true. Only StopWaitPacketTimer clears it.
        /// </summary>
        static bool _timeout_start = false;

        /// <summary>
        /// Remaining wait, reduced by the elapsed time passed to update. It is clamped at 0 once
        /// expired.
        /// </summary>
        static float _waitPacketTimer = 0;

		/// <summary>
		/// Custom text for the timeout box. An empty value selects the default timeout text.
		/// </summary>
		static string _timeout_message = string.Empty;

		/// <summary>
		/// Reason from the most recent Execute(DisconnectionMsg) call. ExecuteExpel and the
		/// ErrorType overload leave it unchanged, so an older reason can still be here.
		/// </summary>
		static DisconnectionMsg _disconnectionMsg = DisconnectionMsg.End;

        /// <summary>
        /// Each call restarts the countdown from Setting.ConnectWaitingTime and replaces the
        /// message. Calling it with no argument brings back the default timeout text.
        /// </summary>
        public static void StartWaitPacketTimer(string timeout_msg = "")
        {
            _timeout_message = timeout_msg;
            _waitPacketTimer = Setting.ConnectWaitingTime;
            _timeout_start = true;
            if (Main.IsIgnoreTimeout)
            {
                // With Main.IsIgnoreTimeout set, the wait is float.MaxValue, which ordinary frame
                // times will not use up.
                _waitPacketTimer = float.MaxValue;
            }
        }

        /// <summary>
        /// Call this when the awaited response arrives. Zeroing the timer also stops update from
        /// firing.
        /// </summary>
        public static void StopWaitPacketTimer()
        {
            _timeout_start = false;
            _waitPacketTimer = 0;
        }

        /// <summary>
        /// Fires at most once per start. For example, a wait of 10 with 0.5 per call reaches 0 on
        /// the twentieth call, then the timer is clamped to 0 and the "&gt; 0" test blocks further
        /// firing. If the wait starts at 0 or below, it never fires.
        /// </summary>
        public static void update(float elasped_time)
        {
            if (_timeout_start)
            {
                if (_waitPacketTimer > 0)
                {
                    _waitPacketTimer -= elasped_time;

                    if (_waitPacketTimer <= 0)
                    {
                        _waitPacketTimer = 0;

                        // A timeout always escapes the current state rather than using a fixed
                        // target.
                        Disconnection.Execute(DisconnectionMsg.ResponsePacket_Timeout, DisconnectedPostProcessing.Escape_CurrentState);
                    }
                }
            }
        }
        
        /// <summary>
        /// Tears down in this order: locks, loading, network indicator, then world. It remembers
        /// the reason and shows the box that matches it.
        /// </summary>
        public static void Execute(DisconnectionMsg msg, DisconnectedPostProcessing postProcessing)
        {
            ResponseLock.UnlockAll();
            if (SingletonMB<Loading>.Instance != null)
            {
                SingletonMB<Loading>.Instance.LoadCancel(false);
            }

            if(Singleton<PO.UI.Manager>.Instance != null)
            {
                Singleton<PO.UI.Manager>.Instance.IgnoreHideResponse = false;
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
            }


            MessageBoxErrorLogOK ErrorLogOKMessageBox = null;

            if (SingletonMB<World>.Instance != null)
            {
                SingletonMB<World>.Instance.StopPlaying();
            }

            // Stored before the box is shown, so the later post-processing can tell whether this
            // was a timeout.
            _disconnectionMsg = msg;

            switch (msg)
            {
                case DisconnectionMsg.Lobby_ConnectFail:
                    {
                        ErrorLogOKMessageBox = _ShowNetworkMessageBox(PParamData_One._ID_TextTable.T_MESSAGE_BOX_LOBBY_CONNECT_FAIL);
                    }
                    break;
				
                case DisconnectionMsg.World_ConnectFail:
                    {
                        ErrorLogOKMessageBox = _ShowNetworkMessageBox(PParamData_One._ID_TextTable.T_MESSAGE_BOX_WORLD_CONNECT_FAIL);
                    }
                    break;

                case DisconnectionMsg.CS_Version_Difference:
                    {
                        ErrorLogOKMessageBox = _ShowNetworkMessageBox(PParamData_One._ID_TextTable.T_MB_MESSAGE_DIFFERENT_VERSION_CS);
                    }
                    break;

                case DisconnectionMsg.Reconnection_Fail:
                    {
                        ErrorLogOKMessageBox = _ShowNetworkMessageBox(PParamData_One._ID_TextTable.T_MB_MESSAGE_FAIL_RECONNECT_TO_SERVER);
                    }
                    break;

                case DisconnectionMsg.ResponsePacket_Timeout:
                    {
						// Text given to StartWaitPacketTimer takes priority over the table text.
						if(!string.IsNullOrEmpty(_timeout_message))
						{
							ErrorLogOKMessageBox = _ShowNetworkMessageBox(_timeout_message);
						}
						else
						{
                        	ErrorLogOKMessageBox = _ShowNetworkMessageBox(PParamData_One._ID_TextTable.T_MESSAGE_BOX_RESPONSE_PACKET_TIMEOUT);
						}
                    }
                    break;
				
                /// 게임 로딩 중(월드 입장)에 네트워크 문제가 발생했다.
                case DisconnectionMsg.Disconnected_While_Loading:
                    {
                        ErrorLogOKMessageBox = _ShowNetworkMessageBox(PParamData_One._ID_TextTable.T_MESSAGE_BOX_CANT_RECONNECTION_WHILE_LOADING);
                    }
                    break;

                // Every reason not listed above shares the bad-connection-state text.
                default:
                    {
                        ErrorLogOKMessageBox = _ShowNetworkMessageBox(PParamData_One._ID_TextTable.T_MESSAGE_BOX_BAD_CONNECT_STATE);
                    }
                    break;
            }

            // Show can return no box. In that case no follow-up is wired and _PostProcessing never
            // runs.
            if (ErrorLogOKMessageBox != null)
            {
                ErrorLogOKMessageBox.SetErrorLog(MessageBoxErrorLogOK.Sector.Disconnection_Dev, msg);

                // The OK button and the escape touch run the same follow-up, so whichever way the
                // box is closed, the chosen state change happens.
                ErrorLogOKMessageBox.setButtonInfo(MessageBox.ButtonType._1, () =>
                {
                    _PostProcessing(postProcessing);
                });

                ErrorLogOKMessageBox.SetCallbackTouchEscape(() =>
                {
                    _PostProcessing(postProcessing);
                });
            }
        }

        /// <summary>
        /// Same teardown as Execute, except that loading is cancelled with true instead of false
        /// and the text comes from the caller. The error log carries the expel reason as an int
        /// together with the comment.
        /// </summary>
        public static void ExecuteExpel(PParamData_One._ID_TextTable text_id, DisconnectedPostProcessing postProcessing, ClientExpelReason expel_reason, string comment)
        {
            ResponseLock.UnlockAll();

			{
				if (Singleton<PO.UI.Manager>.Instance != null)
				{
					Singleton<PO.UI.Manager>.Instance.IgnoreHideResponse = false;
	                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
				}
				if(SingletonMB<Loading>.Instance != null)
				{
	                SingletonMB<Loading>.Instance.LoadCancel(true); 
				}
				if(SingletonMB<World>.Instance != null)
				{
                	SingletonMB<World>.Instance.StopPlaying();	
				}

				MessageBoxErrorLogOK ErrorLogOKMessageBox = _ShowNetworkMessageBox(text_id);

				if (ErrorLogOKMessageBox != null)
				{
                    ErrorLogOKMessageBox.SetErrorLog(MessageBoxErrorLogOK.Sector.Disconnection_Proud, (int)expel_reason, comment);

                    ErrorLogOKMessageBox.setButtonInfo(MessageBox.ButtonType._1, () =>
					{
						_PostProcessing(postProcessing);
					});

                    ErrorLogOKMessageBox.SetCallbackTouchEscape(() =>
                    {
                        _PostProcessing(postProcessing);
                    });
				}
			}
        }

        /// <summary>
        /// For library-level connection errors. Three error types replace the caller's
        /// postProcessing: connect failure and failed automatic recovery go to the title, and a
        /// remote disconnect restarts the game. Any other error keeps the caller's choice.
        /// </summary>
        public static void Execute(Nettention.Proud.ErrorType errorType, DisconnectedPostProcessing postProcessing)
        {
            ResponseLock.UnlockAll();

            if(Singleton<PO.UI.Manager>.Instance != null)
            {
                Singleton<PO.UI.Manager>.Instance.IgnoreHideResponse = false;
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
            }

            if (SingletonMB<Loading>.Instance != null)
            {
                SingletonMB<Loading>.Instance.LoadCancel(false);
            }


            MessageBoxErrorLogOK ErrorLogOKMessageBox = null;

            if (SingletonMB<World>.Instance != null)
            {
                SingletonMB<World>.Instance.StopPlaying();
            }

            switch (errorType)
            {
                case ErrorType.TCPConnectFailure:
                case ErrorType.AutoConnectionRecoveryFailed:
                    ErrorLogOKMessageBox = _ShowNetworkMessageBox(PParamData_One._ID_TextTable.T_MESSAGE_BOX_CONNECT_FAIL);
                    postProcessing = DisconnectedPostProcessing.Go_TitleState;
                    break;

                case ErrorType.DisconnectFromRemote:
                    ErrorLogOKMessageBox = _ShowNetworkMessageBox(PParamData_One._ID_TextTable.T_MESSAGE_BOX_DISCONNECT_FROM_REMOTE);
                    postProcessing = DisconnectedPostProcessing.Go_CI;
                    break;

                case ErrorType.DisconnectFromLocal:
                    ErrorLogOKMessageBox = _ShowNetworkMessageBox(PParamData_One._ID_TextTable.T_MESSAGE_BOX_DISCONNECT_FROM_LOCAL);
                    postProcessing = DisconnectedPostProcessing.Go_TitleState;
                    break;

                default:
                    ErrorLogOKMessageBox = _ShowNetworkMessageBox(PParamData_One._ID_TextTable.T_MESSAGE_BOX_BAD_CONNECT_STATE);
                    break;
            }

            if (ErrorLogOKMessageBox != null)
            {
                ErrorLogOKMessageBox.SetErrorLog(MessageBoxErrorLogOK.Sector.Disconnection_Proud, errorType);

                ErrorLogOKMessageBox.setButtonInfo(MessageBox.ButtonType._1, () =>
                {
                    _PostProcessing(postProcessing);
                });

                ErrorLogOKMessageBox.SetCallbackTouchEscape(() =>
                {
                    _PostProcessing(postProcessing);
                });
            }
        }

        static MessageBoxErrorLogOK _ShowNetworkMessageBox(PParamData_One._ID_TextTable desc)
        {
            // Resolves the text-table entry to a string, then uses the string overload.
            return _ShowNetworkMessageBox(StringTable.GetString(desc));
        }

        static MessageBoxErrorLogOK _ShowNetworkMessageBox(string desc)
        {
            // Only the title goes through StringTable; desc is shown exactly as passed.
            return SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxErrorLogOK>(StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_NETWORK_TITLE), desc, eMessageBox.ErrorLogOK, "SndUI_Popup_01", 1, true, 1060);
        }

        /// <summary>
        /// Values without a case here do nothing, and the box simply closes.
        /// </summary>
        static void _PostProcessing(DisconnectedPostProcessing postType)
        {
            switch (postType)
            {
                case DisconnectedPostProcessing.Go_CI:
                    Main.Restart();
                    break;

                // Both branches end in the Character state. When no world exists, loading is
                // cancelled first.
                case DisconnectedPostProcessing.Go_CharacterState:
                    if (SingletonMB<World>.Instance != null)
                    {
                        Singleton<GameStateManager>.Instance.changeState(GameState.Type.Character);
                    }
                    else
                    {
                        if (SingletonMB<Loading>.Instance != null)
                        {
                            SingletonMB<Loading>.Instance.LoadCancel(false);
                        }

                        Singleton<GameStateManager>.Instance.changeState(GameState.Type.Character);
                    }
                    break;

                case DisconnectedPostProcessing.Go_TitleState:
                    {
                        if (SingletonMB<Loading>.Instance != null)
                        {
                            SingletonMB<Loading>.Instance.LoadCancel(false);
                        }

                        if (SingletonMB<World>.Instance != null)
                        {
                            // Both callbacks change to Title, so the title is reached whether
                            // leaving the zone succeeds or fails.
                            SingletonMB<World>.Instance.ReqLeaveZone(()=>
                            {
                                Singleton<GameStateManager>.Instance.changeState(GameState.Type.Title);
                            },
                            ()=>
                            {
                                Singleton<GameStateManager>.Instance.changeState(GameState.Type.Title);
                            });    
                        }
                        else
                        {
                            Singleton<GameStateManager>.Instance.changeState(GameState.Type.Title);
                        }
                    }
                    break;

                case DisconnectedPostProcessing.Escape_CurrentState:
                    _EscapeCurrentState();
                    break;
            }
        }

        /// <summary>
        /// Does nothing in the early states and in Title. In World, it exits the world. In any
        /// other state, it disconnects every client and the chat, cancels loading and returns to
        /// Title.
        /// </summary>
        static void _EscapeCurrentState()
        {
            if(Singleton<GameStateManager>.Instance == null)
            {
                Logger.error("_EscapeCurrentState() 하려는데, GameStateManager.Instance 가 null 이다.");
                return;
            }
            
            GameState.Type current = Singleton<GameStateManager>.Instance.current().getType();

            // These states have nothing left to escape, so the method returns without
            // disconnecting anything.
            if(current == GameState.Type.None || current == GameState.Type.CI || current == GameState.Type.Prepare || current == GameState.Type.Title)
            {
                return;
            }

            if(current == GameState.Type.World && SingletonMB<World>.Instance != null)
            {
                // 여기서 게임 서버에 대한 disconnect는 강제 연결 끊김처럼 서버 쪽에 처리해주는데,
                // 문제는 월드에서 챌린지 scene 설정에 대한 예외처리가 필요한데, 현재 SetScene하면 문제가 생길 수 있어 
                // 연결을 끊지 않도록 추가한다.
                //@ 주의 : timeout 오류는 게임 서버에서 오는 Rmi에 대한 timeout이기 때문에 해당 경우에만 적용되도록 한다.
                if(_disconnectionMsg == DisconnectionMsg.ResponsePacket_Timeout)
                {
                    // containsKey is checked first so the client lookup is made only for a
                    // registered interface.
                    if(Interface.containsKey<IGame>() && Interface.client<IGame>() != null)
                    {
                        Interface.client<IGame>().disconnect();
                    }
                }

                SingletonMB<World>.Instance.exit();
            }
            else
            {
                // Each client is disconnected only if registered and non-null, so a partly
                // initialized connection setup is handled.
                if(Interface.containsKey<ILogin>() && Interface.client<ILogin>() != null)
                {
                    Interface.client<ILogin>().disconnect();
                }
                if(Interface.containsKey<IContents>() && Interface.client<IContents>() != null)
                {
                    Interface.client<IContents>().disconnect();
                }
                if(Interface.containsKey<IGame>() && Interface.client<IGame>() != null)
                {
                    Interface.client<IGame>().disconnect();
                }
                if(Singleton<ChatManager>.Instance != null)
                {
                    Singleton<ChatManager>.Instance.DisconnectServer(false);
                }
                if(SingletonMB<Loading>.Instance != null)
                {
                    SingletonMB<Loading>.Instance.LoadCancel(false);
                }
            
                Singleton<GameStateManager>.Instance.changeState(GameState.Type.Title);
            }
        }
    }
}
