/*
 * Extends IClient with a chat endpoint, zone index, login flag, pause and leave hooks, and a
 * connect request that reports its result through a callback.
 */
namespace PO.Network
{
	public interface IChat : IClient
	{
		string IP { get; set; }
		int Port { get; set; }
		int ZoneIdx { get; set; }
		bool IsLogin { get; set; }

		void OnAppPause(bool pause);
		void GameStateLeave();
		void ReserveTryConnect(System.Action<bool> login_result_callback);
	}
}
