// Stands in for the ProudNet client library (Nettention.Proud): host and RMI identifiers.
namespace Nettention.Proud
{
	/// <summary>Identifies a peer: none, the server, or a numbered client.</summary>
	public enum HostID
	{
		HostID_None = 0,
		HostID_Server = 1,
	}

	/// <summary>Identifies a remote call; the generated Common classes give each call its number.</summary>
	public enum RmiID
	{
		RmiID_None = 0,
	}
}
