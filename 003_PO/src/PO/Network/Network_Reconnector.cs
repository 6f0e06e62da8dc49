/*
 * Drives a client-side reconnection to the game server as a small state machine. The constructor
 * hooks the NetClient's join and leave handlers, announces the disconnect and starts in
 * WaitingNextTry; the owner must call update every frame so the waiting action can count time and
 * issue Connect. The join-complete callback then fails to the title state, schedules another try,
 * hands off to a relogin run in GameState_World, or sends a reconnection request whose reply
 * stores hero data and finishes after a version check. A stopwatch started before that request
 * becomes a timeout through update, and ReconnectionResultHandler receives the final ErrorType.
 */
using System;
using Nettention.Proud;
using Shared;
using ConnectionQueueS2C;

namespace PO.Network
{
	public class Network_Reconnector
	{
		private const int MAX_OVER_COUNT = 2;                                      // MaxReconnectionTryCount 만큼 두번 실패하면 끊음

		/// <summary>
		/// Static, so it is shared by every reconnector instance and survives between them; it
		/// grows on each attempt past Config.MaxReconnectionTryCount and only ResetOverCount clears
		/// it.
		/// </summary>
		private static int _overTryCount = 0;

		private enum State
		{
			None,
			ResponseWaiting,
			WaitingNextTry,
			ReconnectDone,
		}

		private class CSVersionCheckResult
		{
			public bool SameVersion;
		}

		private int		_currentRetryCount;																                    // 연결 재시도 횟수    
		private float		_elapsedTime; 																						    // 재연결 시도 시간...
		private State _currentState;
		private NetClient		_tryNetClient; 
		/// <summary>
		/// The action update runs each frame; it is null while a Connect or a server reply is
		/// pending, so no retry timer advances then.
		/// </summary>
		private Action<float> _currentStateAction;
		private int _port; 
		/// <summary>
		/// The first delay comes from Config; after the first attempt it is fixed at 2 seconds.
		/// </summary>
		private float _nextReconnectionTryTime;
        private System.Diagnostics.Stopwatch _serverSuccessWaitingSW;					    // 서버 성공 응답했을때 대기용 Stopwatch

        public Action<ErrorType> ReconnectionResultHandler;

		/// <summary>
		/// The handler is assigned after the constructor runs, so the constructor's disconnect
		/// notice and system message happen before any handler exists; the handler is only called
		/// from _ReconnectionDone.
		/// </summary>
		public static Network_Reconnector CreateReconnector( NetClient _client, string IP, int Port, Action<ErrorType> resultHandler )
		{
			Network_Reconnector  recon = new Network_Reconnector( _client, IP, Port );
			recon.ReconnectionResultHandler    = resultHandler; 
			return recon;
		}

		public static void ResetOverCount()
		{
			_overTryCount = 0;
		}

		private string _IP = string.Empty;

		public Network_Reconnector( NetClient destNetClient, string IP, int port )
		{
			_tryNetClient                     = destNetClient;
			// Assigning these handlers routes the client's join results and leave events into this
			// instance.
			_tryNetClient.JoinServerCompleteHandler = new NetClient.JoinServerCompleteDelegate(_RejoinServerComplete); // 서버 연결했을 때 종료..
			_tryNetClient.LeaveServerHandler = new NetClient.LeaveServerDelegate(OnLeaveServerFromGame);

            _IP = IP;
			_port                           = port;
            _nextReconnectionTryTime = Config.NextReconnectionTryTime;

			if( World.Instance != null )
			{
				World.Instance.OnDisconnectedGameServer();
				if (PO.UI.Manager.Instance != null)
					PO.UI.Manager.Instance.IgnoreHideResponse = true;

				string systemMsg = StringTable.GetString( 164762 ); // 네트워크가 불안정합니다. 재접속을 시도합니다.
				if( World.Instance.SystemMsgDeliverer != null ) { World.Instance.SystemMsgDeliverer.PushSystemMessage( systemMsg, "", true ); }
			}

			_currentState        = State.WaitingNextTry;
			_currentStateAction  = _UpdateAction_WaitingNextTry;
		}

		public void update (float deltaTime)    
		{
			if( _currentStateAction != null ) { _currentStateAction( deltaTime ); }

			if( _serverSuccessWaitingSW != null )
			{
				// Elapsed milliseconds are truncated to int and then scaled, so 2500 ms becomes
				// 2.5 seconds; OnLeaveServerFromGame nulls the stopwatch, so the timeout fires
				// once.
				float elaspedTime = (int)_serverSuccessWaitingSW.ElapsedMilliseconds * 0.001f;
				if( Setting.ConnectWaitingTime <= elaspedTime )
				{
					OnLeaveServerFromGame( new ErrorInfo(){errorType = ErrorType.TimeOut} );
				}
			}
		}

		public void Release()
		{
			// Only drops references; the handlers set on the NetClient in the constructor stay
			// assigned.
			_currentStateAction        = null;
			_tryNetClient              = null;
			this.ReconnectionResultHandler = null; 

			// 초기화.
			if( _serverSuccessWaitingSW != null )
			{
				_serverSuccessWaitingSW.Stop();
				_serverSuccessWaitingSW = null;
			}
		}

		public bool IsDone()
		{ return _currentState == State.ReconnectDone; }

		public void ReloginFail( bool timeOut = false )
		{
			// Releases the world state's relogin listener first, then sends the player to the
			// title state with a timeout or a reconnection-failure message.
			_ReleaseReloginListner();

			if ( timeOut )
				Disconnection.Execute( DisconnectionMsg.ResponsePacket_Timeout, DisconnectedPostProcessing.Go_TitleState );
			else
				Disconnection.Execute( DisconnectionMsg.Reconnection_Fail, DisconnectedPostProcessing.Go_TitleState );
		}

		// 패킷 전송후 일정시간이 흐른후 재전송 하기 전 단계
		private void _UpdateAction_WaitingNextTry(float deltaTime)
		{
            _elapsedTime += deltaTime;
			// With a 2-second delay and frames of about 0.0167 seconds, the try fires after
			// roughly 120 update calls; clearing the action then waits for _RejoinServerComplete.
			if( _nextReconnectionTryTime <= _elapsedTime )
			{
				_elapsedTime = 0f;
				_TrySocketReconnect();
				_currentState       = State.ResponseWaiting; 
				_currentStateAction = null;
				_nextReconnectionTryTime = 2f;
			}
		}

		private void _TrySocketReconnect( bool showSysMessage = true )
		{
			// The count grows before the check, so with a maximum of 3 the fourth attempt is the
			// first to raise _overTryCount.
			_currentRetryCount++;

			if( Config.MaxReconnectionTryCount < _currentRetryCount )
			{
				_overTryCount++;
			}

			NetConnectionParam _param= new NetConnectionParam();
			_param.serverIP          = _IP;
			_param.serverPort        = (ushort)_port;
			_param.protocolVersion   = Setting.GameProtocolVersion;
			ErrorInfo         _info  = new ErrorInfo();
			_tryNetClient.Connect( _param, _info );
            
            if( showSysMessage && World.Instance != null )
			{
				if( World.Instance.SystemMsgDeliverer != null )
				{
					// String 164763 is formatted with the attempt number just counted.
					string systemMsg = StringTable.GetString( 164763, _currentRetryCount );
					World.Instance.SystemMsgDeliverer.PushSystemMessage( systemMsg, "", true );
				}
			}
		}

		private void _RejoinServerComplete(ErrorInfo info, ByteArray replyFromServer)
		{
			// These early exits run before errorType is examined: a null info, a disconnect during
			// loading, or a visible loading screen all end at the title state.
			if (info == null)
			{
				_InternalFailAfterRejoin();
				return;
			}

			if (World.Instance != null && World.Instance.DisconnectedWhileLoading)
			{
				_InternalFailAfterRejoin(DisconnectionMsg.Disconnected_While_Loading);
				return;
			}

			if (Loading.Instance != null && Loading.Instance.IsShow() == true)
			{
				_InternalFailAfterRejoin();
				return;
			}

			if( info.errorType == ErrorType.Ok )
			{
				_currentStateAction = null;

				if( World.Instance == null )
				{
					// 재접완료 후 world 객체 Null일 때
					_InternalFailAfterRejoin();
					return;
				}
				if( Account.Instance == null || null == Account.Instance.CurrentHeroData ) 
				{
					// 재접완료 후 hero Data 객체 missing (재접에 실패했음)
					_InternalFailAfterRejoin();
					return;
				}
				// A connect that succeeded still fails once the shared over-try count reaches
				// MAX_OVER_COUNT.
				if( MAX_OVER_COUNT <= _overTryCount )
				{
					_InternalFailAfterRejoin();
					return;
				}
				else if( Config.MaxReconnectionTryCount < _currentRetryCount )
				{
					// A nonzero expel code ends a long-retried reconnection instead of resuming
					// it.
					if( Setting.ExpelCode != 0)
					{
						_InternalFailAfterRejoin();
						return;
					}
					GameMode.Type mode = World.Instance.getCurrentGameModeType();
					// In these three modes the result is reported as Ok at once and
					// GameState_World resumes through RunRelogin; other modes ask the server and
					// wait under the stopwatch.
					if( mode == GameMode.Type.Field || mode == GameMode.Type.RVROccupyTutorial || mode == GameMode.Type.GuildTerritory)
					{
						_ReconnectionDone(ErrorType.Ok);
						Disconnection.StopWaitPacketTimer();
						Singleton<ChatManager>.Instance.DisconnectServer(false);
						World.Instance.AutoReconnEnterZone = true;
						Account.Instance.LastZonePParamID  = World.Instance.CurrentMapResourceID;

						GameState_World gs = Singleton<GameStateManager>.Instance.current<GameState_World>();
						gs.RunRelogin(this);

						gs.onConnectedGameServer(true);
					}
					else
					{
						// 대기 체크 Stopwatch
						_serverSuccessWaitingSW = new System.Diagnostics.Stopwatch();
						_serverSuccessWaitingSW.Start();

						Interface.sender<IGameSender>().SendReConnectionRequest(Account.Instance.AccountIDX, _OnRecvReconnectionSuccess);
					}
					return;
				}
				else
				{
					// 대기 체크 Stopwatch
					_serverSuccessWaitingSW = new System.Diagnostics.Stopwatch();
					_serverSuccessWaitingSW.Start();

					Interface.sender<IGameSender>().SendReConnectionRequest(Account.Instance.AccountIDX, _OnRecvReconnectionSuccess);
				}
				return; 
			}

			// For a failed connect, with a maximum of 3 the failures after attempts 1 and 2
			// schedule another try, while a failure after attempt 3 goes to the title state.
			if( _currentRetryCount < Config.MaxReconnectionTryCount )
			{
				_currentState       = State.WaitingNextTry;
				_currentStateAction = _UpdateAction_WaitingNextTry;
			}
			else
			{
				_currentStateAction = null;

				_ReleaseReloginListner();

				Disconnection.Execute( DisconnectionMsg.Reconnection_Fail, DisconnectedPostProcessing.Go_TitleState );
			}
		}

        // 게임 리슨에 성공했는지 실패했는지 체크. 아니면 지역에 필요한 정보가 없을 수도 있다. ( Account, 지역 정보 등 ) 
        public void OnLeaveServerFromGame( ErrorInfo info )
		{
			if( _serverSuccessWaitingSW != null )
			{
	            _serverSuccessWaitingSW.Stop();
	            _serverSuccessWaitingSW = null;
			}

			// Only remote disconnects and timeouts act here; any other error type just stops the
			// stopwatch. Without a World the result is reported as a local disconnect.
			if( info.errorType == ErrorType.DisconnectFromRemote )
			{
				Disconnection.StopWaitPacketTimer();
				if( World.Instance == null )
				{
					_ReconnectionDone( ErrorType.DisconnectFromLocal );
					ReloginFail();
				}
				else
				{
					_ReconnectionDone( ErrorType.DisconnectFromRemote );
					ReloginFail();
				}
			}
			else if( info.errorType == ErrorType.TimeOut )
			{
				_ReconnectionDone( ErrorType.TimeOut );
				ReloginFail(true);
			}
		}

		// 서버에 응답 성공, 로그인 단계로 이동
		private void _OnRecvReconnectionSuccess( HeroData heroData )
		{
			// 대기 체크 Stopwatch
			_serverSuccessWaitingSW.Stop();
			// Stopping the stopwatch ends the timeout check in update before the reply is handled.
			_serverSuccessWaitingSW = null;

			// Hero data is stored before the version check so the resumed world sees the new hero.
			Account.Instance.CurrentHeroData = heroData;
			_CheckCSVersion( _OnRecvCheckCSVersion );
		}

		private void _CheckCSVersion( Action< CSVersionCheckResult > callbackCheckResult )
		{
			// The result is delivered synchronously through the callback, with no network round
			// trip.
			if( callbackCheckResult != null )
			{
				callbackCheckResult( new CSVersionCheckResult()
				{
					SameVersion = true,
				});
			}
		}

		// 버전체크 완료
		private void _OnRecvCheckCSVersion( CSVersionCheckResult callbackCheckResult )
		{
			// A version mismatch reports a local disconnect and returns to the title state.
			if( !callbackCheckResult.SameVersion )
			{
				_ReconnectionDone( ErrorType.DisconnectFromLocal );
				_ReleaseReloginListner();

				// 클라이언트 버전이 틀림. 타이틀로
				Disconnection.Execute( DisconnectionMsg.CS_Version_Difference, DisconnectedPostProcessing.Go_TitleState );
			}
			else
			{
				// 게임에서 새로 시작하는 것
				if( World.Instance != null )
				{
					_ReconnectionDone(ErrorType.Ok);
					World.Instance.OnReConnectedGameServer();
				}
				else
				{
					_ReconnectionDone( ErrorType.Ok ); 
				}
			}
		}

		private void _ReconnectionDone( ErrorType errorType )
		{
			// Reaching ReconnectDone makes IsDone true, and clearing the action stops any further
			// frame work.
			_currentState       = State.ReconnectDone; 
			_currentStateAction = null;

			if( ReconnectionResultHandler != null ) { ReconnectionResultHandler( errorType ); }
		}

		private void _InternalFailAfterRejoin( DisconnectionMsg disconnMsg = DisconnectionMsg.Reconnection_Fail )
		{
			// Order: release the relogin listener, report DisconnectFromLocal, then disconnect
			// with the given message, which defaults to Reconnection_Fail.
			_ReleaseReloginListner();
			_ReconnectionDone( ErrorType.DisconnectFromLocal );
			Disconnection.Execute( disconnMsg, DisconnectedPostProcessing.Go_TitleState );
		}

		private void _ReleaseReloginListner()
		{
			// Nothing is released unless the current game state is GameState_World.
			GameState gameState = Singleton<GameStateManager>.Instance.current();
			if (gameState is GameState_World)
			{
				(gameState as GameState_World).ReleaseReloginListner();
			}
		}
	}

	/// <summary>
	/// Lets the relogin work started by RunRelogin report back: WorkingDone fires ActionWorkingDone
	/// if one is set, and WorkingFail sends failure to the reconnector; both are virtual so
	/// subclasses can change them.
	/// </summary>
	public class ReLoginListener
	{
		public Action ActionWorkingDone;

		protected Network_Reconnector Reconnector;

		public ReLoginListener(Network_Reconnector reconnector)
		{
			Reconnector = reconnector;
		}

		public virtual void WorkingDone()
		{
			if (ActionWorkingDone != null)
			{
				ActionWorkingDone();
			}
		}

		public virtual void WorkingFail()
		{
			// Routes through ReloginFail without the timeout flag, so the title state shows the
			// Reconnection_Fail message.
			Reconnector.ReloginFail();
		}
	}
}
