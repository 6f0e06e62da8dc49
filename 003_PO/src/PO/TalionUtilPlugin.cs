/*
 * Holds a single integer constant, Major, that other code can read at compile time.
 */
using System.Collections;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.Networking;

namespace PO
{
    public sealed class TalionUtilPlugin : SingletonMB<TalionUtilPlugin>
    {
        public static void InitVerifier()
        {
            GetNetworkStatus();
        }

        public static void getPublicIP(System.Action<string> callback)
        {
            Instance._getPublicIP(callback);
        }

        /// <summary>
        /// Written by GetNetworkStatus, which InitVerifier calls; it is left at DISCONNECT.
        /// </summary>
        public static ConnectionStatus networkStatus;
        public static string GetNetworkStatus()
        {
            string status = string.Empty;
            networkStatus = ConnectionStatus.DISCONNECT;
            return status;
        }

        public static float GetUserScreenBrightness()
        {
            return 0f;
        }

        /// <summary>
        /// Returns 0 when the game client is not connected, -1 when the connected client is not a
        /// Network.Game, otherwise that game's own ping.
        /// </summary>
        public static int GetPing()
        {
            int currentPing = 0;


            if (Network.Interface.client<Network.IGame>().isConnected())
            {
                var game = (Network.Interface.client<Network.IGame>()) as Network.Game;

                if (game == null)
                {
                    return -1;
                }
                
                currentPing = game.GetPing();
            }

            return currentPing;
        }

        public static void GetLoginServerPing(string address, System.Action<int, string> callBack)
        {
            // No separator is added before HeartBeat, so a base address ending in a slash yields
            // base/HeartBeat.
            string adress = string.Format(address + "HeartBeat");
            Instance._CheckWebAdress(adress, callBack);
        }

        private void _CheckWebAdress(string adress, System.Action<int, string> callback)
        {
            StartCoroutine(_SendWebRequest(adress, callback));
        }

        /// <summary>
        /// Times one POST round trip and halves it to estimate one-way latency. The callback always
        /// runs, with -1 on failure except for a 403.
        /// </summary>
        private IEnumerator _SendWebRequest(string address, System.Action<int, string> callback)
        {
            int currentPing = -1;
            string msg = string.Empty;
            var watch_ = new System.Diagnostics.Stopwatch();
            UnityWebRequest webRequest = new UnityWebRequest(address);

            webRequest.method = UnityWebRequest.kHttpVerbPOST;
            // UnityWebRequest.timeout is in seconds, so the config value is read as seconds here.
            webRequest.timeout = Config.LoginServerPingDelayTime;
            watch_.Start();
            yield return webRequest.SendWebRequest();
            watch_.Stop();
            // The cast applies before integer division: 241 ms elapsed gives a ping of 120.
            currentPing = (int)watch_.ElapsedMilliseconds / 2;

            

            if (webRequest.isHttpError ||
                webRequest.isNetworkError)
            {
                // A 403 still proves the server answered, so the measured ping is kept and msg
                // stays empty.
                if (webRequest.responseCode != 403)
                {
                    msg = string.Format("( 주소 : {0}, 내용 : {1} )", address, webRequest.error);
                    currentPing = -1;
                }
            }
            else
            {
                // On success the message carries the address and the HTTP response code.
                msg = string.Format("( 주소 : {0}, 내용 : {1} )", address, webRequest.responseCode);
                
            }

            if (callback != null)
            {
                callback(currentPing, msg);
            }

            // Disposed only after the callback, so the callback runs before the native request is
            // released.
            webRequest.Dispose();
        }

        public static bool IsLightOff_ = false;
        /// <summary>
        /// value_ is not read; this only raises IsLightOff_, and does nothing when
        /// PowerSaveMode.RequireTime is 0. RestoreScreenValue lowers it again.
        /// </summary>
        public static void SetScreenValue(float value_)
        {
            if(Logic.PowerSaveMode.RequireTime == 0f)
            {
                return;
            }

            IsLightOff_ = true;
        }

        public static void SetWebViewDebuging()
        {
        }
        public static void RestoreScreenValue()
        {
            IsLightOff_ = false;
        }

        public static float GetBatteryLevel()
        {
            var batteryStatus = SystemInfo.batteryStatus;
            return 1f;
        }

        /// <summary>
        /// Converts local time to minutes since midnight, for example 13:05 gives 785, then formats
        /// it. Exactly midnight gives 0 and so an empty string.
        /// </summary>
        public static string GetCurrentTime()
        {
            var hourToMinutes = System.DateTime.Now.Hour * 60;
            var calculateMinutes = System.DateTime.Now.Minute + hourToMinutes;

            string timeText = string.Empty;

            if (calculateMinutes != 0)
            {
                timeText = Utility.GetStringHourMinuteTime(calculateMinutes);
            }

            return timeText;
        }
        public static string GetOSVersion()
        {
            string resultString = SystemInfo.operatingSystem;

            return resultString;
        }

        public static string GetLanguageCode()
        {
            string resultString = Application.systemLanguage.ToString();

            return resultString;
        }

        public static string GetMaccAddress()
        {
            string resultString = "None";

            return resultString;
        }

        private void _getPublicIP(System.Action<string> callback)
        {
            StartCoroutine(_getPublicIPProc(callback));
        }

        private IEnumerator _getPublicIPProc(System.Action<string> callback)
        {
            WWW www = new WWW("http://checkip.dyndns.org");
            yield return www;

            string adress = string.Empty;
            if (string.IsNullOrEmpty(www.error))
            {
                adress = www.text;

                if (string.IsNullOrEmpty(adress))
                {
                    adress = GetLocalIP();
                }
                else if (adress.Contains(":") && adress.Contains("<"))
                {
                    adress = adress.Substring(adress.IndexOf(":") + 1);
                    adress = adress.Substring(0, adress.IndexOf("<"));
                    adress = adress.Trim(); //마지막 공백 문자 삭제
                }
                else
                {
                    adress = GetLocalIP();
                }
            }
            else
            {
                adress = GetLocalIP();
            }

            if (callback != null)
            {
                callback(adress);
            }

            // Released after the callback, as in the ping request.
            www.Dispose();
        }

        /// <summary>
        /// Returns the first IPv4 address in the host's DNS entry, skipping IPv6 ones, and throws
        /// when there is none, which would also abort the public-IP coroutine.
        /// </summary>
        public static string GetLocalIP()
        {
            foreach (IPAddress address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address.ToString();
                }
            }

            throw new System.Exception("No network adapters with an IPv4 address in the system!");
        }
    }
}
