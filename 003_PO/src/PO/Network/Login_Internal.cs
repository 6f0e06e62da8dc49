/*
 * Reports a successful connection without any server. connect ignores the address and port,
 * schedules connecting_callback(true) for the next frame and returns true. isConnected always
 * returns true, and webService returns null, so a sender initialized from this client gets no web
 * service.
 */
using System;
using UnityEngine;

namespace PO.Network
{
    public sealed class Login_Internal : ILogin, IClient
    {
        public void update(float elapsed_time)
        {

        }
        public void init()
        {
            // Writes to Login's static LOG_COLOR, the same value Login.init assigns.
            Login.LOG_COLOR = Utility.hexToColor("#800080ff");
        }
        public void timeoutCallback(int timeout_ms, Action callback)
        {
        }
        public void clearTimeoutCallback()
        {
        }
        public bool connect(string ip, int port, Action<bool> connecting_callback)
        {
            // The callback runs a frame later, after connect has already returned true.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                connecting_callback(true);
            });
            return true;
        }
        public void disconnect()
        {
        }
        public bool isConnected() { return true; }
        public Nettention.Proud.RmiProxy proxy() { return null; }
        public Nettention.Proud.RmiStub stub() { return null; }
        public object webService() { return null; }
        public void logging(string format, params object[] args)
        {
        }
        public void logging_error(string format, params object[] args)
        {
            Logger.error(Color.red, string.Format("로그인서버(WCF) => {0}", format), args);
        }
        public float serverTime()
        {
            return 0;
        }
    }
}
