using System;

namespace PO.Network
{
	/// <summary>
	/// Content web-service client (Contents, Contents_Internal): the shared client contract, with
	/// the port and callback of connect optional since a web service needs only its URL.
	/// </summary>
	public interface IContents : IClient
	{
		new bool connect(string address, int port = 0, Action<bool> connecting_callback = null);
	}
}
