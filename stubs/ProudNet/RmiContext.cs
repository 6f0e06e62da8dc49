// Stands in for the ProudNet client library (Nettention.Proud): how a call is sent, and where
// a received one came from.
namespace Nettention.Proud
{
	/// <summary>Kept with each call; this stand-in sends everything in the clear over TCP.</summary>
	public enum EncryptMode
	{
		EM_None = 0,
		EM_Secure,
		EM_Fast,
	}

	/// <summary>Kept with each call; this stand-in sends nothing compressed.</summary>
	public enum CompressMode
	{
		CM_None = 0,
	}

	public class RmiContext
	{
		public EncryptMode encryptMode = EncryptMode.EM_None;
		public CompressMode compressMode = CompressMode.CM_None;

		/// <summary>Set on a received call: who sent it, whether it was relayed, and the host's tag.</summary>
		public HostID sentFrom = HostID.HostID_None;
		public bool relayed;
		public object hostTag;

		public static readonly RmiContext ReliableSend = new RmiContext();
		public static readonly RmiContext SecureReliableSend = new RmiContext { encryptMode = EncryptMode.EM_Secure };
		public static readonly RmiContext FastEncryptedReliableSend = new RmiContext { encryptMode = EncryptMode.EM_Fast };
	}

	/// <summary>A message as it arrives, with where it came from.</summary>
	public class ReceivedMessage
	{
		public ReceivedMessage(Message message, HostID remoteHostID)
		{
			ReadOnlyMessage = message;
			RemoteHostID = remoteHostID;
		}

		public Message ReadOnlyMessage { get; private set; }
		public HostID RemoteHostID { get; private set; }
		public bool IsRelayed { get { return false; } }
		public EncryptMode EncryptMode { get { return EncryptMode.EM_None; } }
		public CompressMode CompressMode { get { return CompressMode.CM_None; } }
	}
}
