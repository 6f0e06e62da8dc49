using System;

namespace PO.Network
{
	/// <summary>
	/// Login web-service client (Login, Login_Internal): the shared client contract, with the
	/// port and callback of connect optional since a web service needs only its URL.
	/// </summary>
	public interface ILogin : IClient
	{
		new bool connect(string address, int port = 0, Action<bool> connecting_callback = null);
	}
}
