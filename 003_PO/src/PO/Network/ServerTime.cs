/*
 * Static server clock: Now asks the game client, and Start keeps the time passed to init.
 */
namespace PO.Network
{
	public class ServerTime
	{
		static public float Now { get { return Interface.client<IGame>().serverTime(); } }
		static public float Start = 0;

		static public void init(float cur_time)
		{
			Start = cur_time;
		}

		static public void update(float elapsed_time)
		{
		}
	}
}
