/*
 * Holds a LoginWebService and points it at a login URL. init and reinit build the service with a
 * fresh GUID and a 15-second timeout, and reapply the last address given to connect. connect makes
 * no request: it sets the service URL, records the host part for IMSLog.LoginServerIP and marks
 * the client connected. webService hands the service out as a plain object, and proxy and stub
 * return null.
 */
using System;
using UnityEngine;

namespace PO.Network
{
    public sealed class Login : ILogin, IClient
    {
        public static Color LOG_COLOR;

        private LoginWebService _service = null;
        private string _address = string.Empty;
        private bool _check_timeout = false;
        private float _timeout = 0;
        private Action _timeout_callback = null;
        private bool _connected = false;
        
        public void update(float elapsed_time) { }
        public void init()
        {
            // reinit runs first, so the service exists before the timeout state is cleared.
            reinit();

            LOG_COLOR = Utility.hexToColor("#800080ff");
            clearTimeoutCallback();
        }

        // 에러 처리로 서비스 생성을 다시 하게 되면
        public void reinit()
        {
            _service = new LoginWebService(); 

            {
                // Each reinit creates a new GUID, so every recreated service reports a different
                // client id.
                string client_guid = System.Guid.NewGuid().ToString();
                _service.Init(client_guid);
            }

            int LOGIN_TIMEOUT = 15;
            _service.SetTimeout(LOGIN_TIMEOUT);

            // When a service is rebuilt after a connect, this restores that URL. Before the first
            // connect, _address is empty and no URL is set.
            if (string.IsNullOrEmpty(_address) == false)
                _service.SetUrl(_address);
        }
        public void timeoutCallback(int timeout_ms, Action callback)
        {
            _check_timeout = true;
            // Milliseconds are converted to seconds, for example 15000 becomes 15f.
            _timeout = timeout_ms / 1000f;
            _timeout_callback = callback;
        }
        public void clearTimeoutCallback()
        {
            _check_timeout = false;
            _timeout = 0;
            _timeout_callback = null;
        }
        public bool connect(string address, int port, Action<bool> connecting_callback)
        {
            // Returns false when init has not been called, because there is then no service to
            // configure.
            if (_service == null)
            {
                Logger.error("로그인 웹 서비스가 초기화 되지 않음.");
                return false;
            }

            if (string.IsNullOrEmpty(address))
                return false;
            logging("연결 요청 - URL : {0}", address);
            _service.SetUrl(address);
            _address = address;
            {
                // 로그인 로그쪽에서 "http://203.0.113.78:8000" 이런 ip만 필요하기 때문에
                // 여기서 ip만 빼놓는다.
                string logip = address.Replace("http://", "");
                logip = logip.Replace("https://", "");

                string[] ip = logip.Split(':');
                if (ip.Length == 2)
                {
                    IMSLog.LoginServerIP = ip[0];
                }
                else
                {
                    IMSLog.LoginServerIP = logip;
                }
            }
            logging("연결 완료 - URL : {0}", address);
            // The flag is set without contacting the server. isConnected only reports this value.
            _connected = true;
            return _connected;
        }
        public void disconnect()
        {
            logging("연결해제");
        }
        public bool isConnected() { return _connected; }
        public Nettention.Proud.RmiProxy proxy() { return null; }
        public Nettention.Proud.RmiStub stub() { return null; }
        /// <summary>
        /// LoginSender.init casts this object back to LoginWebService.
        /// </summary>
        public object webService() { return _service; }
        public void logging(string format, params object[] args)
        {
        }
        public void logging_error(string format, params object[] args)
        {
            Logger.error(Color.red, string.Format("로그인서버 => {0}", format), args);
        }
        public float serverTime()
        {
            return 0;
        }
    }
}
