/*
 * Connects the client to the chat server over a ProudNet NetClient and tracks connection state.
 * init builds the client, attaches the ChatC2S proxy and ChatS2C stub and wires every client event
 * handler; it must run before connect. connect starts an asynchronous join, and update pumps
 * FrameMove while connecting or connected so that JoinServerComplete and the other handlers can
 * fire. A dropped connection or an app resume only sets a reconnect flag, and the next update
 * hands the reconnect to ChatManager.TryConnectChatServer together with the stored login callback.
 */
using Nettention.Proud;
using Shared;
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace PO.Network
{
	/// <summary>
	/// 채팅 서버 연결 클래스(Proud Net)
	/// </summary>
	public sealed class Chat : IChat
	{
		/// <summary>
		/// Set by init and shared by every instance because it is static.
		/// </summary>
		public static Color LOG_COLOR;
		private NetClient _client;
		private ChatC2S.Proxy _c2s;
		private ChatS2C.Stub _s2c;
		private bool _connected = false;
		private bool _is_waiting_connect = false;
		// 채팅 서버로의 리로그인이 필요할 때 서버 접속 대기신청을 해둔다.
		private bool _reserveTryConnect = false;
		/// <summary>
		/// Set by connect and called with the join result by JoinServerComplete; LeaveServer clears
		/// it.
		/// </summary>
		private Action<bool> _connect_result_callback;
		/// <summary>
		/// Holds at most one pending login callback; ReserveTryConnect fails the earlier one with
		/// false before replacing it.
		/// </summary>
		private Action<bool> _login_result_callback;
		public string IP { get; set; }
		public int Port { get; set; }
		public int ZoneIdx { get; set; }
		public bool IsLogin { get; set; }

		public void update(float elapsed_time)
		{
			// Events from the client are only delivered while FrameMove is pumped, so it must run
			// during a pending join as well as after it.
			if (_connected || _is_waiting_connect)
			{
				_client.FrameMove();
			}

			if(_reserveTryConnect) {
				//기존 reserve된 상황에서 재호출 되면 최초 요청은 실패 처리 된다.
				var temp = _login_result_callback;
				// Adding a delegate builds a new combined delegate, so temp first runs the stored
				// callback and then clears the field. If nothing is stored, temp holds only the
				// clearing lambda.
				temp += (b) => { _login_result_callback = null; };
				Singleton<ChatManager>.Instance.TryConnectChatServer(temp);
				_reserveTryConnect = false;
			}
		}

		public void init()
		{
			_client = new NetClient();
			_c2s = new ChatC2S.Proxy();
			_s2c = new ChatS2C.Stub();
			_client.AttachProxy(_c2s);
			_client.AttachStub(_s2c);
			_client.JoinServerCompleteHandler = JoinServerComplete;
			_client.LeaveServerHandler = LeaveServer;
			_client.ErrorHandler = Error;
			_client.WarningHandler = Warning;
			_client.ExceptionHandler = Exception;
			_client.InformationHandler = Information;
			_client.NoRmiProcessedHandler = NoRmiProcessed;
			_client.ChangeServerUdpStateHandler = ChangeServerUdp;
			_client.ReceivedUserMessageHandler = ReceiveUserMessage;
			LOG_COLOR = Utility.hexToColor("#A700FFFF");
		}

		public void timeoutCallback(int timeout_ms, Action callback)
		{
		}

		public void clearTimeoutCallback()
		{
		}

		public bool connect(string ip, int port, Action<bool> connect_result_callback)
		{
			if (_client == null)
			{
				Logger.error("채팅 클라이언트가 초기화 되지 않음.");
				return false;
			}

			// Resets the state flags and IsLogin and closes any live connection before a new
			// attempt starts.
			disconnect();

			_connect_result_callback = connect_result_callback;

			//현재 채팅 커넥션 연결중 상태로 변경, 연결중 상태에서는 연결 해제 못한다. 
			_is_waiting_connect = true;

			NetConnectionParam param = new NetConnectionParam();
			param.serverIP = ip;
			// The cast to ushort keeps only the low 16 bits, so a port of 65536 becomes 0.
			param.serverPort = (ushort)port;
			param.protocolVersion = Setting.ChatProtocolVersion;
			// With automatic recovery off, a drop is reported through LeaveServer, which schedules
			// its own reconnect.
			param.enableAutoConnectionRecovery = false;
			logging("채팅 서버 커넥션 연결 요청 : IP({0}), Port({1})", ip, port);
			return _client.Connect(param);
		}

		public void ReserveTryConnect(Action<bool> login_result_callback) {
			this._reserveTryConnect = true;
			if(this._login_result_callback != null) {
				this._login_result_callback(false);
			}
			// A null argument, as from OnAppPause or LeaveServer, leaves no login callback in
			// place.
			this._login_result_callback = login_result_callback;
		}

		public void disconnect()
		{
			// The client's Disconnect is only called once the join has succeeded; the flags are
			// cleared in every case.
			if (_connected)
			{
				_client.Disconnect();
				logging("채팅 서버 커넥션 해제");
			}
			_is_waiting_connect = false;
			_connected = false;
			IsLogin = false;
		}

		public bool isConnected()
		{
			return _connected;
		}

		public RmiProxy proxy()
		{
			return _c2s;
		}

		public RmiStub stub()
		{
			return _s2c;
		}

		public object webService()
		{
			return null;
		}

		public void logging(string format, params object[] args)
		{
			try
			{
			}
			catch
			{
				for (int i = 0; i < args.Length; ++i)
				{
					Logger.error("채팅서버 => 포맷이 틀리다, {0}", args[i]);
				}
			}
		}

		public void logging_error(string format, params object[] args)
		{
			try
			{
				Logger.error(Color.red, string.Format("채팅서버 => {0}", format), args);
			}
			catch
			{
				for (int i = 0; i < args.Length; ++i)
				{
					Logger.error("채팅서버 => 포맷이 틀리다, {0}", args[i]);
				}
			}
		}

		public float serverTime() {
			//0.1초 = 100
			return _client.GetServerTimeMs() / 1000.0f;
		}

		public void OnAppPause(bool pause)
		{
			if (pause)
			{
				// Pausing drops the connection, and resuming schedules a reconnect for the next
				// update. That reconnect also fails any pending login callback with false.
				disconnect();
			}
			else {
				ReserveTryConnect(null);
			}
		}

		public void GameStateLeave() //모드 끝날때
		{
		}

		/// <summary>
		/// 연결 결과 콜백
		/// </summary>
		/// <param name="info"></param>
		/// <param name="replyFromServer"></param>
		private void JoinServerComplete(ErrorInfo info, ByteArray replyFromServer)
		{
			_is_waiting_connect = false;
			// A new connection is never logged in yet; login happens as a later step over this
			// connection.
			IsLogin = false;
			if (info.errorType == ErrorType.Ok)
			{
				//성공시 로그인전에 할 일을 한다.
				logging("채팅 서버 커넥션 연결 성공");

				_connected = true;
			}
			else
			{
				logging("채팅 서버 커넥션 연결 실패 errorType: {0}", info.errorType);
				_connected = false;
			}

			if (_connect_result_callback != null)
			{
				// The callback is not cleared here, so a later join also reports to it unless
				// connect or LeaveServer replaces it.
				_connect_result_callback(_connected);
			}
		}

		/// <summary>
		/// 서버와의 연결이 끊어진 경우(정상 종료=Disconnect, 비정상 종료=Core Dump) 
		/// (의도하지 않았던)서버와 연결이 끊어질 때 호출된다. 
		/// </summary>
		/// <param name="info"></param>
		private void LeaveServer(ErrorInfo info)
		{
			logging("채팅 서버 커넥션 연결 해제(LeaveServer Event) errorType: {0}", info.errorType);
			// Cleared before the reconnect is reserved, so a later join does not report to this
			// callback unless connect sets a new one.
			_connect_result_callback = null;
			_is_waiting_connect = false;
			_connected = false;
			IsLogin = false;
			ReserveTryConnect(null);
		}

		private void Error(ErrorInfo errorInfo)
		{
			logging("OnError: {0}", errorInfo);
		}

		private void Warning(ErrorInfo errorInfo)
		{
			logging("OnWarning: {0}", errorInfo);
		}

		private void Exception(HostID remoteID, Exception e)
		{
			logging("OnException: {0}", e.Message.ToString());
			logging("OnException: StackTrace {0}", e.StackTrace.ToString());
			Logger.error("채팅서버 => 예외!! : {0}  [=> StackTrace :{1}", e.Message.ToString(), e.StackTrace.ToString());
		}

		private void Information(ErrorInfo errorInfo)
		{
			logging("OnInformation: {0}", errorInfo);
		}

		private void NoRmiProcessed(RmiID rmiID)
		{
			logging("OnNoRmiProcessed: {0}", rmiID);
		}

		private void ChangeServerUdp(ErrorType reason)
		{
			logging("OnChangeServerUdp: {0}", reason);
		}

		private void ReceiveUserMessage(HostID sender, RmiContext rmiContext, ByteArray payload)
		{
			logging("OnReceiveUserMessage: {0}", sender);
		}
	}
}
