/*
 * Wraps a Proud NetClient connection to the game server. init creates the client, attaches the C2S
 * proxy and S2C stub, and routes its callbacks to private handlers; update must then run every
 * frame so FrameMove delivers those callbacks. connect sets _is_waiting_connect,
 * JoinServerComplete turns that into _connected and reports it through the caller's callback, and
 * disconnect or ForceDisconnect clear both flags. An unexpected LeaveServer either hands off to
 * Disconnection or starts one Network_Reconnector, which update drives until it is done.
 * Keep-alive pings come from the per-frame heartbeat or from a background thread, as
 * WITH_PING_THREAD selects.
 */
using System;
using UnityEngine;

namespace PO.Network
{
	public sealed class Game : IGame, IClient
	{
		public string IP { get; set; }

		public int Port { get; set; }

		public int ZoneIdx { get; set; }

		/// <summary>
		/// Does nothing before init. The client is pumped only while connected or waiting to
		/// connect. The reconnector branch pumps again, so reconnect events still arrive when
		/// neither flag is set, and FrameMove can run twice in one frame.
		/// </summary>
		public void update(float elapsed_time)
		{
			if (this._client == null)
			{
				return;
			}
			if (this._connected || this._is_waiting_connect)
			{
				this._client.FrameMove();
			}
			// Uses unscaled time so pings keep a real-time rate when Time.timeScale is changed or
			// zero; the elapsed_time argument is not used.
			float unscaledDeltaTime = Time.unscaledDeltaTime;
			if (this._connected && !Game.WITH_PING_THREAD)
			{
				this._heartbeat(unscaledDeltaTime);
			}
			if (this._reconnector != null)
			{
				this._client.FrameMove();
				this._reconnector.update(unscaledDeltaTime);
				// Releasing and clearing the finished reconnector here is also what makes
				// IsTryReconnecting return false again.
				if (this._reconnector.IsDone())
				{
					this._reconnector.Release();
					this._reconnector = null;
				}
			}
		}

		/// <summary>
		/// Must run before connect, update or any other method that touches _client. The handlers
		/// wired here are how join, leave and error events reach this class.
		/// </summary>
		public void init()
		{
			this._client = new Nettention.Proud.NetClient();
			this._c2s = new GameC2S.Proxy();
			this._s2c = new GameS2C.Stub();
			this._client.AttachProxy(this._c2s);
			this._client.AttachStub(this._s2c);
			this._client.JoinServerCompleteHandler = new Nettention.Proud.NetClient.JoinServerCompleteDelegate(this.JoinServerComplete);
			this._client.LeaveServerHandler = new Nettention.Proud.NetClient.LeaveServerDelegate(this.LeaveServer);
			this._client.ErrorHandler = new Nettention.Proud.NetClient.ErrorInfoDelegate(this.Error);
			this._client.WarningHandler = new Nettention.Proud.NetClient.ErrorInfoDelegate(this.Warning);
			this._client.ExceptionHandler = new Nettention.Proud.NetClient.ExceptionDelegate(this.Exception);
			this._client.InformationHandler = new Nettention.Proud.NetClient.ErrorInfoDelegate(this.Information);
			this._client.NoRmiProcessedHandler = new Nettention.Proud.NetClient.NoRmiProcessedDelegate(this.NoRmiProcessed);
			this._client.ChangeServerUdpStateHandler = new Nettention.Proud.NetClient.ChangeServerUdpStateDelegate(this.ChangeServerUdp);
			this._client.ReceivedUserMessageHandler = new Nettention.Proud.NetClient.ReceiveUserMessageDelegate(this.ReceiveUserMessage);
			Game.LOG_COLOR = Utility.hexToColor("#EC6817FF");
		}

		public void timeoutCallback(int timeout_ms, Action callback)
		{
		}

		public void clearTimeoutCallback()
		{
		}

		/// <summary>
		/// Returns false without connecting when init has not run; otherwise it returns the
		/// client's Connect result. The real outcome arrives later in JoinServerComplete, which
		/// calls connecting_callback.
		/// </summary>
		public bool connect(string ip, int port, Action<bool> connecting_callback)
		{
			if (this._client == null)
			{
				Logger.error("게임 클라이언트가 초기화 되지 않음.", new object[0]);
				return false;
			}
			if (this._connected && this._is_waiting_connect)
			{
				return false;
			}
			this._connecting_callback = connecting_callback;
			this._is_waiting_connect = true;
			Nettention.Proud.NetConnectionParam netConnectionParam = new Nettention.Proud.NetConnectionParam();
			netConnectionParam.serverIP = ip;
			// The cast keeps only the low 16 bits, so a port above 65535 wraps, e.g. 70000 becomes
			// 4464.
			netConnectionParam.serverPort = (ushort)port;
			netConnectionParam.protocolVersion = Setting.GameProtocolVersion;
			// Automatic recovery is off, so an unexpected drop is handled by LeaveServer and
			// Network_Reconnector instead.
			netConnectionParam.enableAutoConnectionRecovery = false;
			IMSLog.GameServerIP = ip;
			this.logging("연결 요청 : {0}-{1}", new object[]
			{
				ip,
				port
			});
			return this._client.Connect(netConnectionParam);
		}

		/// <summary>
		/// Calls the client's Disconnect only when _connected is set, so a connection still waiting
		/// for JoinServerComplete only has its flags cleared; ForceDisconnect below calls
		/// Disconnect unconditionally.
		/// </summary>
		public void disconnect()
		{
			if (this._connected)
			{
				this._client.Disconnect();
				this.logging("게임서버 연결해제", new object[0]);
			}
			this._TerminatePingThread();
			this._is_waiting_connect = false;
			this._connected = false;
		}

		public void ForceDisconnect()
		{
			this._client.Disconnect();
			this.logging("게임서버  강제 연결해제", new object[0]);
			this._TerminatePingThread();
			this._is_waiting_connect = false;
			this._connected = false;
		}

		public bool isConnected()
		{
			return this._connected;
		}

		/// <summary>
		/// When a reconnect is in progress, drops it and re-attaches this class's join and leave
		/// handlers, as _ReconnectionTryResult also does, so later events reach JoinServerComplete
		/// and LeaveServer.
		/// </summary>
		public void GameStateLeave()
		{
			if (this._reconnector != null)
			{
				this._reconnector.Release();
				this._reconnector = null;
				this._client.JoinServerCompleteHandler = new Nettention.Proud.NetClient.JoinServerCompleteDelegate(this.JoinServerComplete);
				this._client.LeaveServerHandler = new Nettention.Proud.NetClient.LeaveServerDelegate(this.LeaveServer);
			}
			this._TerminatePingThread();
		}

		/// <summary>
		/// Detaches LeaveServer during the deliberate disconnect so it is not handled as a lost
		/// connection, then connects to the new address and restores the handler. IP and Port are
		/// not updated here, so a later reconnect uses whatever they hold.
		/// </summary>
		public void ChangeServer(string ip, int port, Action<bool> connecting_callback)
		{
			this._client.LeaveServerHandler = null;
			this.disconnect();
			this.connect(ip, port, connecting_callback);
			this._client.LeaveServerHandler = new Nettention.Proud.NetClient.LeaveServerDelegate(this.LeaveServer);
		}

		public Nettention.Proud.RmiProxy proxy()
		{
			return this._c2s;
		}

		public Nettention.Proud.RmiStub stub()
		{
			return this._s2c;
		}

		public object webService()
		{
			return null;
		}

		public void logging(string format, params object[] args)
		{
		}

		public void logging_error(string format, params object[] args)
		{
			Logger.error(Game.LOG_COLOR, string.Format("게임서버 => {0}", format), args);
		}

		/// <summary>
		/// Converts the client's server clock from milliseconds to seconds, e.g. 12500 ms gives
		/// 12.5.
		/// </summary>
		public float serverTime()
		{
			return (float)this._client.GetServerTimeMs() / 1000f;
		}

		public int GetPing()
		{
			return this._client.GetRecentReliablePingMs(Nettention.Proud.HostID.HostID_Server);
		}

		public void OnAppPause(bool pause)
		{
		}

		public bool IsTryReconnecting()
		{
			return this._reconnector != null;
		}

		public void Dev_ExplicitCallLeaveServer(Nettention.Proud.ErrorInfo info)
		{
		}

		/// <summary>
		/// Ends the waiting state for both outcomes. On failure, Disconnection escapes the current
		/// state before the callback receives false. The ping thread is started either way, but
		/// only if WITH_PING_THREAD is set.
		/// </summary>
		private void JoinServerComplete(Nettention.Proud.ErrorInfo info, Nettention.Proud.ByteArray replyFromServer)
		{
			this._is_waiting_connect = false;
			if (info.errorType == Nettention.Proud.ErrorType.Ok)
			{
				this.logging("연결 성공", new object[0]);
				this._connected = true;
			}
			else
			{
				this.logging("연결 실패 errorType: {0}", new object[]
				{
					info.errorType
				});
				this._connected = false;
				Disconnection.Execute(info.errorType, DisconnectedPostProcessing.Escape_CurrentState);
			}
			if (this._connecting_callback != null)
			{
				this._connecting_callback(this._connected);
			}
			this._StartPingThread();
		}

		/// <summary>
		/// Clears all connection state first, then picks one outcome. With no World, the player
		/// goes to the title as a connect failure. A remote disconnect shows an expel message
		/// chosen from Setting.ExpelCode. Any other cause tries one reconnect.
		/// _reconnectProcessCount allows only one attempt until a successful reconnect resets it,
		/// so a further drop goes to the title with Reconnection_Fail.
		/// </summary>
		private void LeaveServer(Nettention.Proud.ErrorInfo info)
		{
			this.logging("연결해제(Game) errDetail:{0}, errType:{1}, comment:{2}", new object[]
			{
				info.detailType,
				info.errorType,
				info.comment
			});
			this._connecting_callback = null;
			this._is_waiting_connect = false;
			this._connected = false;
			if (SingletonMB<World>.Instance == null)
			{
				Disconnection.Execute(DisconnectionMsg.World_ConnectFail, DisconnectedPostProcessing.Go_TitleState);
				return;
			}
			if (info.errorType == Nettention.Proud.ErrorType.DisconnectFromRemote)
			{
				if (Setting.ExpelCode != Shared.ClientExpelReason.None)
				{
					DisconnectedPostProcessing postProcessing = DisconnectedPostProcessing.Go_TitleState;
					PParam3.PParamData_One._ID_TextTable msg = PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_DISCONNECT_FROM_REMOTE;
					// Codes not listed keep the generic remote-disconnect message, and every case
					// goes to the title state.
					switch (Setting.ExpelCode)
					{
					case Shared.ClientExpelReason.DuplicateLogin:
						postProcessing = DisconnectedPostProcessing.Go_TitleState;
						msg = PParam3.PParamData_One._ID_TextTable.T_DUPLILOGIN_POPUP_DESC1;
						break;
					case Shared.ClientExpelReason.ManagerTool_Session_Kick:
						postProcessing = DisconnectedPostProcessing.Go_TitleState;
						break;
					case Shared.ClientExpelReason.NotMatchServerNClientTime:
						postProcessing = DisconnectedPostProcessing.Go_TitleState;
						msg = PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_HACK_KICKED;
						break;
					case Shared.ClientExpelReason.LeaveGuildAtTerritory:
						postProcessing = DisconnectedPostProcessing.Go_TitleState;
						msg = PParam3.PParamData_One._ID_TextTable.T_MB_IS_NOT_MY_GUILDTERRITORY;
						break;
					}
					Disconnection.ExecuteExpel(msg, postProcessing, Setting.ExpelCode, Setting.ExpelComment);
					// Expel info is cleared after use, so a later remote disconnect without a new
					// code takes the generic path below.
					Setting.clearExpelInfo();
					return;
				}
				Disconnection.ExecuteExpel(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_DISCONNECT_FROM_REMOTE, DisconnectedPostProcessing.Go_TitleState, Setting.ExpelCode, Setting.ExpelComment);
				Setting.clearExpelInfo();
				return;
			}
			else
			{
				if (1 <= this._reconnectProcessCount)
				{
					Disconnection.Execute(DisconnectionMsg.Reconnection_Fail, DisconnectedPostProcessing.Go_TitleState);
					return;
				}
				if (this._reconnector == null)
				{
					// A drop while a portal field change is being prepared is not retried: the
					// player sees a move-zone error, and the world exits from that error's
					// callback.
					if (PO.Logic.Map.IsPrepareChangeFieldByPortal)
					{
						Singleton<UI.Manager>.Instance.HideNetworkResponse();
						PO.Logic.PacketResult.ShowErrorResult(Shared.Error_MoveZone.FAILED_DISCORD_USER_STATE, delegate()
						{
							SingletonMB<World>.Instance.exit();
						});
						SingletonMB<World>.Instance.StopPlaying();
						this._TerminatePingThread();
						return;
					}
					this._reconnectProcessCount++;
					// The reconnector uses the stored IP and Port properties, which connect itself
					// never sets.
					this._reconnector = Network_Reconnector.CreateReconnector(this._client, this.IP, this.Port, new Action<Nettention.Proud.ErrorType>(this._ReconnectionTryResult));
					if (SingletonMB<World>.Instance != null)
					{
						SingletonMB<World>.Instance.StopPlaying();
					}
				}
				this._TerminatePingThread();
				return;
			}
		}

		private void Error(Nettention.Proud.ErrorInfo errorInfo)
		{
			this.logging("OnError: {0}", new object[]
			{
				errorInfo.comment
			});
			Logger.error("게임 서버 => 에러!! : {0}", new object[]
			{
				errorInfo.comment
			});
		}

		private void Warning(Nettention.Proud.ErrorInfo errorInfo)
		{
			this.logging("OnWarning: {0}", new object[]
			{
				errorInfo.comment
			});
		}

		private void Exception(Nettention.Proud.HostID remoteID, Exception e)
		{
			this.logging("OnException: {0}", new object[]
			{
				e.Message
			});
			this.logging("OnException: StackTrace {0}", new object[]
			{
				e.StackTrace
			});
			Logger.error("게임 서버 => 예외!! : {0}  [=> StackTrace :{1}", new object[]
			{
				e.Message,
				e.StackTrace
			});
		}

		private void Information(Nettention.Proud.ErrorInfo errorInfo)
		{
			this.logging("OnInformation: {0}", new object[]
			{
				errorInfo.comment
			});
		}

		private void NoRmiProcessed(Nettention.Proud.RmiID rmiID)
		{
			this.logging("OnNoRmiProcessed: {0}", new object[]
			{
				rmiID
			});
		}

		private void ChangeServerUdp(Nettention.Proud.ErrorType reason)
		{
			this.logging("OnChangeServerUdp: {0}", new object[]
			{
				reason
			});
		}

		private void ReceiveUserMessage(Nettention.Proud.HostID sender, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.ByteArray payload)
		{
			this.logging("OnReceiveUserMessage: {0}", new object[]
			{
				sender
			});
		}

		/// <summary>
		/// On success, resets the attempt counter so a later drop may reconnect again, and
		/// re-attaches the normal handlers. A remote disconnect only clears _connected. Any other
		/// failure clears _connected and re-attaches the handlers, so the next leave reaches
		/// LeaveServer, where the nonzero counter sends the player to the title.
		/// </summary>
		private void _ReconnectionTryResult(Nettention.Proud.ErrorType type)
		{
			if (type == Nettention.Proud.ErrorType.Ok)
			{
				this.logging("재연결 성공", new object[0]);
				this._connected = true;
				this._reconnectProcessCount = 0;
				this._client.JoinServerCompleteHandler = new Nettention.Proud.NetClient.JoinServerCompleteDelegate(this.JoinServerComplete);
				this._client.LeaveServerHandler = new Nettention.Proud.NetClient.LeaveServerDelegate(this.LeaveServer);
				this._StartPingThread();
				return;
			}
			if (type == Nettention.Proud.ErrorType.DisconnectFromRemote)
			{
				this.logging("서버가 연결 끊음 errorType: {0}", new object[]
				{
					type
				});
				this._connected = false;
				return;
			}
			this.logging("연결은 되어 있으나 계속 진행 실패 errorType: {0}", new object[]
			{
				type
			});
			this._connected = false;
			this._client.JoinServerCompleteHandler = new Nettention.Proud.NetClient.JoinServerCompleteDelegate(this.JoinServerComplete);
			this._client.LeaveServerHandler = new Nettention.Proud.NetClient.LeaveServerDelegate(this.LeaveServer);
		}

		/// <summary>
		/// Runs on its own thread until _aborted is set; the field is volatile so this loop sees
		/// the write from _TerminatePingThread. Each ping carries the current Unix time in
		/// milliseconds. After a send, the thread sleeps 100 ms less than the interval, e.g. 5 s
		/// gives 4900 ms.
		/// </summary>
		private void _PingThread()
		{
			if (this.sw == null)
			{
				this.sw = new System.Diagnostics.Stopwatch();
				this.sw.Start();
			}
			else
			{
				this.sw.Reset();
			}
			while (!this._aborted)
			{
				if ((float)this.sw.ElapsedMilliseconds * 0.001f >= Setting.GameServerSendPingInterval)
				{
					DateTime d = new DateTime(1970, 1, 1);
					TimeSpan timeSpan = DateTime.UtcNow - d;
					this._c2s.Send_Ping(Nettention.Proud.HostID.HostID_Server, Nettention.Proud.RmiContext.FastEncryptedReliableSend, (ulong)timeSpan.TotalMilliseconds);
					this.sw.Reset();
					this.sw.Start();
					System.Threading.Thread.Sleep((int)(Setting.GameServerSendPingInterval * 1000f) - 100);
				}
			}
			this._aborted = false;
			this.sw.Stop();
			this.sw = null;
		}

		/// <summary>
		/// Starts at most one thread: does nothing if one is already running or WITH_PING_THREAD is
		/// off.
		/// </summary>
		private void _StartPingThread()
		{
			if (!Game.WITH_PING_THREAD)
			{
				return;
			}
			if (null == this._currentPingThread)
			{
				this._aborted = false;
				this._currentPingThread = new System.Threading.Thread(new System.Threading.ThreadStart(this._PingThread));
				this._currentPingThread.Start();
			}
		}

		/// <summary>
		/// Blocks the caller until the ping thread sees _aborted and exits. Does nothing when no
		/// thread exists, so every disconnect path can call it.
		/// </summary>
		private void _TerminatePingThread()
		{
			if (null != this._currentPingThread)
			{
				this._aborted = true;
				this._currentPingThread.Join();
				this._currentPingThread = null;
			}
		}

		/// <summary>
		/// On reaching zero, adds the interval to the negative remainder so overshoot carries into
		/// the next period: interval 5, remainder 0.1 and a 0.3 frame give -0.2, then a new
		/// countdown of 4.8. The countdown starts at 0, so the first connected frame pings at once.
		/// </summary>
		private void _heartbeat(float elapsed_time)
		{
			this._send_ping_interval -= elapsed_time;
			if (this._send_ping_interval <= 0f)
			{
				this._send_ping_interval = Setting.GameServerSendPingInterval + this._send_ping_interval;
				DateTime d = new DateTime(1970, 1, 1);
				TimeSpan timeSpan = DateTime.UtcNow - d;
				this._c2s.Send_Ping(Nettention.Proud.HostID.HostID_Server, Nettention.Proud.RmiContext.FastEncryptedReliableSend, (ulong)timeSpan.TotalMilliseconds);
			}
		}

		public Game()
		{
		}

		public static UnityEngine.Color LOG_COLOR;

		/// <summary>
		/// Selects the background ping thread over the per-frame _heartbeat; update and
		/// _StartPingThread both read it.
		/// </summary>
		private static bool WITH_PING_THREAD;

		private Nettention.Proud.NetClient _client;

		private GameC2S.Proxy _c2s;

		private GameS2C.Stub _s2c;

		private Action<bool> _connecting_callback;

		private bool _is_waiting_connect;

		private bool _connected;

		/// <summary>
		/// Counts reconnect attempts since the last successful reconnect; LeaveServer allows a new
		/// attempt only at zero.
		/// </summary>
		private int _reconnectProcessCount;

		private Network_Reconnector _reconnector;

		private float _send_ping_interval;

		private System.Diagnostics.Stopwatch sw;

		private System.Threading.Thread _currentPingThread;

		private volatile bool _aborted;
	}
}
