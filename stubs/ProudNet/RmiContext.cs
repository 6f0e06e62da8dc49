// Stands in for the ProudNet client library (Nettention.Proud): how a call is sent, and where
// a received one came from.
namespace Nettention.Proud
{
	public enum EncryptMode
	{
		EM_None = 0,
		EM_Secure,
		EM_Fast,
	}

	public enum CompressMode
	{
		CM_None = 0,
		CM_Zip,
	}

	public enum MessageReliability
	{
		MessageReliability_Reliable = 0,
		MessageReliability_Unreliable,
	}

	public class RmiContext
	{
		public MessageReliability reliability = MessageReliability.MessageReliability_Reliable;
		public EncryptMode encryptMode = EncryptMode.EM_None;
		public CompressMode compressMode = CompressMode.CM_None;

		/// <summary>Set on a received call: who sent it, whether it was relayed, and the host's tag.</summary>
		public HostID sentFrom = HostID.HostID_None;
		public bool relayed;
		public object hostTag;

		public RmiContext()
		{
		}

		public RmiContext(MessageReliability reliability, EncryptMode encryptMode)
		{
			this.reliability = reliability;
			this.encryptMode = encryptMode;
		}

		public static readonly RmiContext ReliableSend = new RmiContext(MessageReliability.MessageReliability_Reliable, EncryptMode.EM_None);
		public static readonly RmiContext SecureReliableSend = new RmiContext(MessageReliability.MessageReliability_Reliable, EncryptMode.EM_Secure);
		public static readonly RmiContext FastEncryptedReliableSend = new RmiContext(MessageReliability.MessageReliability_Reliable, EncryptMode.EM_Fast);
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
		public bool IsRelayed { get; set; }
		public EncryptMode EncryptMode { get; set; }
		public CompressMode CompressMode { get; set; }
	}
}
