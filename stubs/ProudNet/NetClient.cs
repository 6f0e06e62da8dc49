// Stands in for the ProudNet client library (Nettention.Proud): the client that carries RMI
// messages to a server over TCP. Each message goes as a frame: its length (4 bytes,
// little-endian), then its bytes, the RmiID first. Connecting, receiving and losing the
// connection happen on a background thread; their results are handed to the handlers only
// from FrameMove, on the caller's thread. A connection the server closes is left with
// DisconnectFromRemote; one that breaks otherwise (socket error, reset, cut inside a frame)
// with TCPConnectFailure.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	/// <summary>Where and how a NetClient connects.</summary>
	public class NetConnectionParam
	{
		public string serverIP = "";
		public ushort serverPort;
		public Guid protocolVersion;
		public bool enableAutoConnectionRecovery;
	}

	public class NetClient
	{
		public delegate void JoinServerCompleteDelegate(ErrorInfo info, ByteArray replyFromServer);
		public delegate void LeaveServerDelegate(ErrorInfo errorInfo);
		public delegate void ErrorInfoDelegate(ErrorInfo errorInfo);
		public delegate void ExceptionDelegate(HostID remoteID, Exception e);
		public delegate void NoRmiProcessedDelegate(RmiID rmiID);
		public delegate void ChangeServerUdpStateDelegate(ErrorType reason);
		public delegate void ReceiveUserMessageDelegate(HostID sender, RmiContext rmiContext, ByteArray payload);

		public JoinServerCompleteDelegate JoinServerCompleteHandler;
		public LeaveServerDelegate LeaveServerHandler;
		public ErrorInfoDelegate ErrorHandler;
		public ErrorInfoDelegate WarningHandler;
		public ExceptionDelegate ExceptionHandler;
		public ErrorInfoDelegate InformationHandler;
		public NoRmiProcessedDelegate NoRmiProcessedHandler;
		/// <summary>Never raised: this stand-in carries everything over TCP.</summary>
		public ChangeServerUdpStateDelegate ChangeServerUdpStateHandler;
		/// <summary>Never raised: every message received is an RMI.</summary>
		public ReceiveUserMessageDelegate ReceivedUserMessageHandler;

		/// <summary>Largest frame accepted from the server; a longer one is taken as a broken stream.</summary>
		private const int MaxFrameLength = 64 * 1024 * 1024;

		private readonly List<RmiProxy> _proxies = new List<RmiProxy>();
		private readonly List<RmiStub> _stubs = new List<RmiStub>();

		/// <summary>Results of the background thread, waiting for FrameMove.</summary>
		private readonly Queue<KeyValuePair<Session, Action>> _events = new Queue<KeyValuePair<Session, Action>>();

		private Session _session;

		/// <summary>One connection attempt and, when it succeeds, the connection itself.</summary>
		private sealed class Session
		{
			public TcpClient tcp;
			public NetworkStream stream;
			public readonly object sendLock = new object();
			public volatile bool connected;
			public volatile bool closed;
			public int pingMs;
		}

		public void AttachProxy(RmiProxy proxy)
		{
			if (proxy.core.client != null && proxy.core.client != this)
				throw new InvalidOperationException("proxy is already attached to another NetClient");
			proxy.core.client = this;
			if (!_proxies.Contains(proxy))
				_proxies.Add(proxy);
		}

		public void AttachStub(RmiStub stub)
		{
			if (stub.core.client != null && stub.core.client != this)
				throw new InvalidOperationException("stub is already attached to another NetClient");
			stub.core.client = this;
			if (!_stubs.Contains(stub))
				_stubs.Add(stub);
		}

		public bool Connect(NetConnectionParam param)
		{
			return Connect(param, new ErrorInfo());
		}

		/// <summary>
		/// Starts connecting to param.serverIP:serverPort. False (with outInfo saying why) when this
		/// client is already connected or connecting; otherwise the outcome reaches
		/// JoinServerCompleteHandler from a later FrameMove.
		/// </summary>
		public bool Connect(NetConnectionParam param, ErrorInfo outInfo)
		{
			if (_session != null)
			{
				if (outInfo != null)
				{
					outInfo.errorType = ErrorType.AlreadyConnected;
					outInfo.comment = "already connected or connecting";
				}
				return false;
			}
			Session session = new Session();
			_session = session;
			string host = param.serverIP;
			int port = param.serverPort;
			Thread thread = new Thread(() => Run(session, host, port));
			thread.IsBackground = true;
			thread.Name = "NetClient " + host + ":" + port;
			thread.Start();
			return true;
		}

		/// <summary>Closes the connection. Being asked for, this raises no leave event; pending results are dropped.</summary>
		public void Disconnect()
		{
			Session session = _session;
			_session = null;
			if (session != null)
				Close(session);
			lock (_events)
				_events.Clear();
		}

		/// <summary>Hands what arrived since the last call to the handlers and attached stubs.</summary>
		public void FrameMove()
		{
			while (true)
			{
				KeyValuePair<Session, Action> item;
				lock (_events)
				{
					if (_events.Count == 0)
						return;
					item = _events.Dequeue();
				}
				if (item.Key == _session)
					item.Value();
			}
		}

		/// <summary>The server runs on this machine's clock: milliseconds since 1970-01-01 UTC.</summary>
		public long GetServerTimeMs()
		{
			return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
		}

		/// <summary>
		/// Round trip to the server as measured by the TCP handshake, at least 1 ms; -1 when not
		/// connected or when asked about a host other than the server.
		/// </summary>
		public int GetRecentReliablePingMs(HostID remote)
		{
			Session session = _session;
			if (remote != HostID.HostID_Server || session == null || !session.connected)
				return -1;
			return Math.Max(1, session.pingMs);
		}

		internal bool Send(HostID[] remotes, RmiContext rmiContext, Message msg, RmiID rmiID)
		{
			Session session = _session;
			if (session == null || !session.connected || Array.IndexOf(remotes, HostID.HostID_Server) < 0)
				return false;
			byte[] payload = msg.ToArray();
			byte[] frame = new byte[4 + payload.Length];
			BitConverter.GetBytes(payload.Length).CopyTo(frame, 0);
			if (!BitConverter.IsLittleEndian)
				Array.Reverse(frame, 0, 4);
			payload.CopyTo(frame, 4);
			try
			{
				lock (session.sendLock)
					session.stream.Write(frame, 0, frame.Length);
				return true;
			}
			catch (Exception e)
			{
				Lost(session, e.Message, ErrorType.TCPConnectFailure);
				return false;
			}
		}

		internal void RaiseWarning(string comment)
		{
			if (WarningHandler != null)
				WarningHandler(new ErrorInfo { errorType = ErrorType.Unexpected, comment = comment });
		}

		// ---- background thread

		private void Post(Session session, Action action)
		{
			lock (_events)
				_events.Enqueue(new KeyValuePair<Session, Action>(session, action));
		}

		private void Run(Session session, string host, int port)
		{
			try
			{
				TcpClient tcp = new TcpClient();
				tcp.NoDelay = true;
				DateTime start = DateTime.UtcNow;
				tcp.Connect(host, port);
				session.pingMs = (int)(DateTime.UtcNow - start).TotalMilliseconds;
				session.tcp = tcp;
				session.stream = tcp.GetStream();
				session.connected = true;
				if (session.closed)
				{
					tcp.Close();
					return;
				}
			}
			catch (Exception e)
			{
				session.closed = true;
				Post(session, () =>
				{
					_session = null;
					if (JoinServerCompleteHandler != null)
						JoinServerCompleteHandler(new ErrorInfo { errorType = ErrorType.TCPConnectFailure, detailType = ErrorDetailType.Socket, comment = e.Message }, new ByteArray());
				});
				return;
			}
			Post(session, () =>
			{
				if (JoinServerCompleteHandler != null)
					JoinServerCompleteHandler(new ErrorInfo { errorType = ErrorType.Ok }, new ByteArray());
			});
			Receive(session);
		}

		private void Receive(Session session)
		{
			byte[] header = new byte[4];
			try
			{
				while (!session.closed)
				{
					if (!ReadFully(session.stream, header, 4))
						break;
					if (!BitConverter.IsLittleEndian)
						Array.Reverse(header);
					int length = BitConverter.ToInt32(header, 0);
					if (length < 0 || length > MaxFrameLength)
						throw new InvalidDataException("bad frame length " + length);
					byte[] payload = new byte[length];
					if (!ReadFully(session.stream, payload, length))
						throw new EndOfStreamException("connection closed inside a frame");
					Post(session, () => Deliver(payload));
				}
				Lost(session, "closed by the server", ErrorType.DisconnectFromRemote);
			}
			catch (Exception e)
			{
				Lost(session, e.Message, ErrorType.TCPConnectFailure);
			}
		}

		private static bool ReadFully(Stream stream, byte[] buffer, int count)
		{
			int done = 0;
			while (done < count)
			{
				int n = stream.Read(buffer, done, count - done);
				if (n <= 0)
				{
					if (done == 0)
						return false;
					throw new EndOfStreamException("connection closed inside a frame");
				}
				done += n;
			}
			return true;
		}

		/// <summary>The connection broke or the server closed it: close it and tell LeaveServerHandler why.</summary>
		private void Lost(Session session, string comment, ErrorType errorType)
		{
			if (session.closed)
				return;
			Close(session);
			Post(session, () =>
			{
				_session = null;
				if (LeaveServerHandler != null)
					LeaveServerHandler(new ErrorInfo { errorType = errorType, detailType = ErrorDetailType.Socket, comment = comment });
			});
		}

		private static void Close(Session session)
		{
			session.closed = true;
			session.connected = false;
			if (session.tcp != null)
				session.tcp.Close();
		}

		// ---- FrameMove

		/// <summary>Offers a received message to each attached stub in turn until one takes it.</summary>
		private void Deliver(byte[] payload)
		{
			Message msg = new Message(payload);
			ReceivedMessage pa = new ReceivedMessage(msg, HostID.HostID_Server);
			try
			{
				foreach (RmiStub stub in _stubs.ToArray())
				{
					msg.ReadOffset = 0;
					if (stub.ProcessReceivedMessage(pa, null))
						return;
				}
			}
			catch (Exception e)
			{
				if (ExceptionHandler == null)
					throw;
				ExceptionHandler(HostID.HostID_Server, e);
				return;
			}
			msg.ReadOffset = 0;
			RmiID rmiID;
			msg.Read(out rmiID);
			if (NoRmiProcessedHandler != null)
				NoRmiProcessedHandler(rmiID);
		}
	}
}
