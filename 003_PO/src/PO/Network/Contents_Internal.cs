/*
 * Simulates a content-server connection without any network. connect reports success through its
 * callback one frame later, and isConnected always returns true. proxy, stub and webService return
 * null, so a ContentsSender initialised from webService receives a null service. Beyond that, only
 * init and logging_error do anything; init sets Login's log colour.
 */
using UnityEngine;
using System;

namespace PO.Network
{
	public sealed class Contents_Internal : IContents
	{
		#region public interface (IContents)
		public void update(float elapsed_time)
		{
		}

		public void init()
		{
			Login.LOG_COLOR = Utility.hexToColor("#0048F2FF");
		}

		public void timeoutCallback(int timeout_ms , Action callback)
		{
		}

		public void clearTimeoutCallback()
		{
		}

		public bool connect(string ip , int port , Action<bool> connecting_callback)
		{
			CoroutineDelegate.Instance.nextFrame( ()=>{ 
				// connect has already returned true before this callback runs. A null
				// connecting_callback therefore throws only then, on the next frame.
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

		// 로깅
		public void logging(string format , params object[] args)
		{
		}

		// 에러 로깅
		public void logging_error(string format , params object[] args)
		{
			Logger.error(UnityEngine.Color.red, string.Format( "컨텐츠서버(WCF) => {0}" , format ) , args );
		}

		public float serverTime()
		{
			return 0;
		}
		#endregion
	}
}
