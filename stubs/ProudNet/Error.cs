// Stands in for the ProudNet client library (Nettention.Proud): error types and error info.
namespace Nettention.Proud
{
	/// <summary>Outcome of a connection or a call. Each value is also named with an ErrorType_ prefix, as callers use both.</summary>
	public enum ErrorType
	{
		Ok = 0,
		Unexpected,
		TCPConnectFailure,
		DisconnectFromRemote,
		DisconnectFromLocal,
		TimeOut,
		AutoConnectionRecoveryFailed,
		InvalidPacketFormat,
		ProtocolVersionMismatch,
		AlreadyConnected,

		ErrorType_Ok = Ok,
		ErrorType_Unexpected = Unexpected,
		ErrorType_TCPConnectFailure = TCPConnectFailure,
		ErrorType_DisconnectFromRemote = DisconnectFromRemote,
		ErrorType_DisconnectFromLocal = DisconnectFromLocal,
		ErrorType_TimeOut = TimeOut,
		ErrorType_AutoConnectionRecoveryFailed = AutoConnectionRecoveryFailed,
		ErrorType_InvalidPacketFormat = InvalidPacketFormat,
		ErrorType_ProtocolVersionMismatch = ProtocolVersionMismatch,
		ErrorType_AlreadyConnected = AlreadyConnected,
	}

	/// <summary>Finer reason that goes with an ErrorType.</summary>
	public enum ErrorDetailType
	{
		None = 0,
		Socket,
		ReadPastEnd,
		UnreadData,
	}

	/// <summary>What went wrong, handed to the join, leave, error, warning and information handlers.</summary>
	public class ErrorInfo
	{
		public ErrorType errorType = ErrorType.Ok;
		public ErrorDetailType detailType = ErrorDetailType.None;
		public HostID remote = HostID.HostID_None;
		public string comment = "";

		public override string ToString()
		{
			return string.Format("{0} ({1}) {2}", errorType, detailType, comment);
		}
	}
}
