/*
 * Provides an IChat with no network behind it. It always reports connected, yet connect returns
 * false and proxy and stub are null, so the proxy-based ChatSender would fail to cast them in
 * init. serverTime is the sum of the elapsed times passed to update, e.g. update(0.5f) twice gives
 * 1.0f. ReserveTryConnect fails its callback at once. init colors Game.LOG_COLOR, not
 * Chat.LOG_COLOR.
 */
using Shared;
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace PO.Network
{
	/// <summary>
	/// 채팅 서버 연결 없이 채팅서버 로직을 수행 할수 있게 하는 클래스(테스트 서버)
	/// </summary>
	public sealed class Chat_Internal : IChat
	{
		float _time = 0;

		public string IP { get; set; }
		public int Port { get; set; }
		public int ZoneIdx { get; set; }
		public bool IsLogin { get; set; }

		public void update(float elapsed_time)
		{
			_time += elapsed_time;
		}

		public void init()
		{
			Game.LOG_COLOR = Utility.hexToColor("#EC6817FF");
		}

		public void timeoutCallback(int timeout_ms, Action callback)
		{
		}

		public void clearTimeoutCallback()
		{
		}

		public bool connect(string ip, int port, Action<bool> connecting_callback)
		{
			return false;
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

		public void logging(string format, params object[] args)
		{
		}

		public void logging_error(string format, params object[] args)
		{
			// Unlike Chat.logging_error, this has no catch, so a bad format exception reaches the
			// caller.
			Logger.error(Color.red, string.Format("채팅서버 => {0}", format), args);
		}

		public float serverTime() {
			return _time;
		}

		public void OnAppPause(bool pause)
		{

		}

		public void GameStateLeave() //모드 끝날때
		{
		}

		public void ReserveTryConnect(Action<bool> login_result_callback)
		{
			if(login_result_callback != null) {
				login_result_callback(false);
			}
		}
	}
}
