/*
 * Treats the content server as an HTTP web service rather than a socket connection. init creates a
 * ContentWebService with a fresh GUID session id and a timeout of 30. connect only points that
 * service at a URL, records the host for IMSLog and sets the connected flag. init must run first,
 * since connect returns false while _service is null. webService hands the service object to
 * senders such as ContentsSender, which cast it back.
 */
using UnityEngine;
using System;

namespace PO.Network
{
	public class Contents : IContents
	{
		#region public 변수
		public static Color LOG_COLOR;
		#endregion

		#region private 변수
		private ContentWebService _service;			// 웹 서비스
		private bool _check_timeout;
		private float _timeout;
		private Action _timeout_callback;
		private bool _connected = false;
		
		private string _address = string.Empty;
		#endregion

		#region public interface (IContents)
		public void update(float elapsed_time)
		{
		}

		public void init()
		{
			_service = new ContentWebService ();
			string session_id = System.Guid.NewGuid().ToString();
			_service.Init( session_id );
			_service.SetTimeout( 30 );
			
			// Reapplies an address stored by an earlier connect. If init is called again after
			// connect, the new service (with a new session id) keeps the same URL.
			if( !string.IsNullOrEmpty( _address ) ) 
				_service.SetUrl( _address );

			LOG_COLOR = Utility.hexToColor("#FFFF00FF");
		}

		public void timeoutCallback(int timeout_ms , Action callback)
		{
			_check_timeout = true;
			// Converts milliseconds to seconds; for example, 5000 ms becomes 5.0.
			_timeout = (float)timeout_ms / 1000f ;
			_timeout_callback = callback;
		}

		public void clearTimeoutCallback()
		{
			_check_timeout = false;
			_timeout = 0f ;
			_timeout_callback = null;
		}

		public bool connect(string address , int port , Action<bool> connecting_callback)
		{
			if (_service == null)
			{
				logging("컨텐츠 웹 서비스가 초기화 되지 않음.");
				return false;
			}
			
			_service.SetUrl( address );		// 연결 할 때마다 다시 선정
						
			// IP , Port 설정
			_address = address;
			string remove_http = address.Replace( "http://" , "" );
			remove_http = remove_http.Replace( "https://" , "" );
			
			var split_result = remove_http.Split(':');
			if( split_result.Length == 2 )
				IMSLog.ContentsServerIP = split_result[0];
			else
				IMSLog.ContentsServerIP = remove_http;
			
			_connected = true;
			return true;
		}

		public void disconnect()
		{
			logging("연결해제");
		}

		public bool isConnected()
		{
			return _connected;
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
			return _service;
		}

		// 로깅
		public void logging(string format , params object[] args)
		{
		}

		// 에러 로깅
		public void logging_error(string format , params object[] args)
		{
			Logger.error(Color.red, string.Format( "컨텐츠서버(WCF) => {0}" , format ) , args );
		}

		public float serverTime()
		{
			return 0;
		}
		#endregion
	}

}
