// Stands in for the ProudNet client library (Nettention.Proud): error types and error info.
namespace Nettention.Proud
{
	/// <summary>Outcome of a connection or a call.</summary>
	public enum ErrorType
	{
		Ok = 0,
		Unexpected,
		TCPConnectFailure,
		DisconnectFromRemote,
		DisconnectFromLocal,
		TimeOut,
		AutoConnectionRecoveryFailed,
		AlreadyConnected,
	}

	/// <summary>Finer reason that goes with an ErrorType.</summary>
	public enum ErrorDetailType
	{
		None = 0,
		Socket,
	}

	/// <summary>What went wrong, handed to the join, leave, error, warning and information handlers.</summary>
	public class ErrorInfo
	{
		public ErrorType errorType = ErrorType.Ok;
		public ErrorDetailType detailType = ErrorDetailType.None;
		public string comment = "";

		public override string ToString()
		{
			return string.Format("{0} ({1}) {2}", errorType, detailType, comment);
		}
	}
}
