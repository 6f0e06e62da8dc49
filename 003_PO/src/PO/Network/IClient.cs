/*
 * Declares the client contract that IChat and IGame build on: per-frame update, connect and
 * disconnect with a result callback, Proud RMI proxy and stub access, logging, server time and
 * timeout callbacks.
 */
using System;
using Nettention.Proud;

namespace PO.Network
{
	public interface IClient
	{
		void update(float elapsed_time);
		void init();

		bool connect(string ip, int port, Action<bool> connecting_callback);
		void disconnect();
		bool isConnected();

		RmiProxy proxy();
		RmiStub stub();
		object webService();

		void logging(string format, params object[] args);
		void logging_error(string format, params object[] args);

		float serverTime();
		void timeoutCallback(int timeout_ms, Action callback);
		void clearTimeoutCallback();
	}
}
