/*
 * Holds network constants and process-wide settings: protocol GUIDs, timing values, the server's
 * expel code and comment, and an IP allow list with its lookup. It can also install a certificate
 * check for outgoing TLS. TimeKey keeps a millisecond clock. reset offsets that clock by the gap
 * between the local UTC epoch time and a time value passed in, then restarts its stopwatch; start
 * must run first to create the stopwatch.
 */
using Nettention.Proud;

namespace PO.Network
{
	using System;
	using System.Net;
	using System.Net.Security;
	using System.Security.Cryptography.X509Certificates;
	using Shared;

	public class Setting
	{
		public static readonly Nettention.Proud.Guid LobbyProtocolVersion = new Nettention.Proud.Guid("{0x7aceb4d,0xba85,0x42cf,{0x95,0x8d,0xcc,0xe5,0x5d,0x46,0x30,0xc3}}");
		public static readonly Nettention.Proud.Guid ZoneProtocolVersion = new Nettention.Proud.Guid("{0x7aceb4d,0xba85,0x42cf,{0x95,0x8d,0xcc,0xe5,0x5d,0x46,0x30,0xc3}}");
		public static readonly Nettention.Proud.Guid LoginProtocolVersion = new Nettention.Proud.Guid("{0x7aceb4d,0xba85,0x42cf,{0x95,0x8d,0xcc,0xe5,0x5d,0x46,0x30,0xc3}}");
		public static readonly Nettention.Proud.Guid HeroProtocolVersion = new Nettention.Proud.Guid("{0x7aceb4d,0xba85,0x42cf,{0x95,0x8d,0xcc,0xe5,0x5d,0x46,0x30,0xc3}}");

		public static readonly Nettention.Proud.Guid GameProtocolVersion = new Nettention.Proud.Guid(System.Guid.Parse("7F7ACB64-4E99-45C1-B665-67E9AE60D96F"));
		public static readonly Nettention.Proud.Guid ChatProtocolVersion = new Nettention.Proud.Guid(System.Guid.Parse("187D3DB8-6AEF-4710-8C8E-E5E11354FD9B"));

		public static readonly int PacketWaitTimeForCallbackMS = 30000;

		/// <summary>
		/// 클라이언트는 서버의 응답이 ConnectWaitingTime(초) 후에도 없으면 타임아웃을 띄움
		/// </summary>
		public static float ConnectWaitingTime { get { return 35.0f; } }

		/// <summary>
		/// 이동 sync (서버) 보내는 시간
		/// </summary>
		public static readonly float MoveSyncInterval = 0.2f;

		public static readonly float ReplayDelayTime = 0.3f;

		public static readonly float GameServerSendPingInterval = 3.0f; // 클라이언트와 서버가 얼마마다 핑을 보낼지?

		/// <summary>
		/// Expel code and comment are set elsewhere and cleared together by clearExpelInfo.
		/// </summary>
		public static ClientExpelReason ExpelCode = ClientExpelReason.None;
		public static string ExpelComment = string.Empty;

		public static string PublicIP = string.Empty;

		/// <summary>
		/// When this is null or empty, Contain_WhiteList returns false for every address.
		/// </summary>
		public static string[] WhiteIPList = null;

		/// <summary>
		/// Assigns the callback to ServicePointManager, which applies to every connection in the
		/// process that uses it.
		/// </summary>
		public static void IgnoreBadCertificates()
		{
			ServicePointManager.ServerCertificateValidationCallback = _AcceptAllCertifications;
		}

		static bool _AcceptAllCertifications(object sender, X509Certificate certification, X509Chain x509Chain, SslPolicyErrors sslPolicyErrors)
		{
			// A name mismatch or a missing remote certificate always rejects the certificate.
			if ((sslPolicyErrors & (SslPolicyErrors.RemoteCertificateNameMismatch | SslPolicyErrors.RemoteCertificateNotAvailable)) != SslPolicyErrors.None)
			{
				return false;
			}

			bool res = true;
			// With no policy errors, the loop is skipped and the certificate is accepted.
			if (sslPolicyErrors != SslPolicyErrors.None)
			{
				for (int index = 0; index < x509Chain.ChainStatus.Length; index++)
				{
					// Only entries whose status is not RevocationStatusUnknown trigger a rebuild
					// with online revocation checks over the whole chain and a one-minute URL
					// timeout.
					if (x509Chain.ChainStatus[index].Status != X509ChainStatusFlags.RevocationStatusUnknown)
					{
						x509Chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
						x509Chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
						x509Chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
						x509Chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
						// The direct cast throws if the certificate passed in is not an
						// X509Certificate2.
						bool chainIsValid = x509Chain.Build((X509Certificate2)certification);
						if (chainIsValid == false)
						{
							// One failed rebuild makes the result false; the loop keeps going but
							// cannot set it back to true.
							res = false;
						}
					}
				}
			}

			return res;
		}

		public static void clearExpelInfo()
		{
			Setting.ExpelCode = ClientExpelReason.None;
			Setting.ExpelComment = string.Empty;
		}

		public static bool Contain_WhiteList(string ip)
		{
			if( PO.Network.Setting.WhiteIPList != null && WhiteIPList.Length > 0)
			{
				for (int i = 0; i < WhiteIPList.Length; i++)
				{
					// Uses an exact, case-sensitive string comparison, so the address must match
					// the list entry character for character.
					if(WhiteIPList[i].Equals(ip) == true)
					{
						return true;
					}
				}
			}

			return false;
		}
	}

	public class TimeKey
	{
		private static uint _value = 0;
		/// <summary>
		/// Returns the offset stored by reset plus the stopwatch's elapsed milliseconds, so it
		/// throws if start has not run.
		/// </summary>
		public static uint Value { get { return _value + (uint)_stopwatch.ElapsedMilliseconds; } }

		private static ulong _keep = 0;
		/// <summary>
		/// Milliseconds since 1970-01-01, read from the current UTC time on each access.
		/// </summary>
		public static ulong Delta {
			get {
				DateTime baseTime = new DateTime(1970, 1, 1);
				DateTime now = DateTime.UtcNow;
				return (ulong)(now - baseTime).TotalMilliseconds;
			}
		}
		/// <summary>
		/// The snapshot of Delta taken by the last keep call, or 0 if keep has never run.
		/// </summary>
		public static ulong KeepDelta { get { return _keep; } }
        private static System.Diagnostics.Stopwatch _stopwatch = null;
		/// <summary>
		/// Creates the stopwatch but does not start it, so Value stays at the stored offset until
		/// reset runs.
		/// </summary>
		public static void start()
		{ 
            _stopwatch = new System.Diagnostics.Stopwatch();
		}

		public static void stop()
		{
		}

		public static void keep()
		{
			_keep = TimeKey.Delta;
		}

		public static void reset(uint value, ulong utime, uint packet_time)
		{
			DateTime baseTime = new DateTime(1970, 1, 1);
			DateTime now = DateTime.UtcNow;
			TimeSpan span = now - baseTime;

			// Local epoch milliseconds minus utime, for example local 10,050 and utime 10,000
			// gives 50, or local 9,980 gives -20.
			int diff = (int)((ulong)span.TotalMilliseconds - utime);

			uint abs = (uint)Math.Abs(diff);

			// With value 1000, a diff of -20 stores 1020 and a diff of 50 stores 950.
			if (diff < 0)
				_value = value + abs;
			else
				_value = value - abs;

			// Restarting the stopwatch here makes Value count up from the offset just stored.
			_stopwatch.Reset();
			_stopwatch.Start();
		}
	}
}
