/*
 * Implements the same game-client interfaces without any network. connect reports success through
 * its callback on the next frame, isConnected always returns true, proxy and stub return null, and
 * serverTime returns the seconds summed from update calls.
 */
using System;
using UnityEngine;

namespace PO.Network
{
	public sealed class Game_Internal : IGame, IClient
	{
		public string IP { get; set; }

		public int Port { get; set; }

		public int ZoneIdx { get; set; }

		public void update(float elapsed_time)
		{
			this._time += elapsed_time;
		}

		public void init()
		{
			// Sets the shared color that Game.logging_error uses; this class's own logging_error
			// logs in red.
			Game.LOG_COLOR = Utility.hexToColor("#EC6817FF");
		}

		public void timeoutCallback(int timeout_ms, Action callback)
		{
		}

		public void clearTimeoutCallback()
		{
		}

		/// <summary>
		/// Always returns true. The callback is deferred to the next frame rather than called at
		/// once, matching the later completion that callers of Game receive.
		/// </summary>
		public bool connect(string ip, int port, Action<bool> connecting_callback)
		{
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate
			{
				connecting_callback(true);
			});
			return true;
		}

		public void disconnect()
		{
		}

		public bool isConnected()
		{
			return true;
		}

		public void GameStateLeave()
		{
		}

		public Nettention.Proud.RmiProxy proxy()
		{
			return null;
		}

		public Nettention.Proud.RmiStub stub()
		{
			return null;
		}

		public object webService()
		{
			return null;
		}

		public void logging(string format, params object[] args)
		{
		}

		public void logging_error(string format, params object[] args)
		{
			Logger.error(Color.red, string.Format("게임서버 => {0}", format), args);
		}

		public float serverTime()
		{
			return this._time;
		}

		public void OnAppPause(bool pause)
		{
		}

		public bool IsTryReconnecting()
		{
			return false;
		}

		public Game_Internal()
		{
		}

		private float _time;
	}
}
