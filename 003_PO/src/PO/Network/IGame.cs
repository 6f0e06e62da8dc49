/*
 * Extends IClient with a game endpoint, zone index, pause and leave hooks, and a reconnect-state
 * query.
 */
namespace PO.Network
{
	public interface IGame : IClient
	{
		string IP { get; set; }
		int Port { get; set; }
		int ZoneIdx { get; set; }

		void OnAppPause(bool pause);
		void GameStateLeave();
		bool IsTryReconnecting();
	}
}
