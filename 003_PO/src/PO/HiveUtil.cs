/*
 * Decides whether a chosen server is under maintenance and reports the answer through a callback
 * taking (isMaintenance, requireLatestUpdate, info list). setServerID records ids per ServerType,
 * and checkMaintenance then maps the Inside id to a login region row and sends that row's
 * maintenance URL, the device id and a version code through the network sender. Every path hands
 * the callback a new empty info list. A separate test path reads a download URL from a bundled
 * resource, decrypts the downloaded JSON, picks the maintenance URL from it and then makes the
 * same request.
 */
using System.Collections.Generic;
using hive;
using static PO.Comparer;
using System;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using Debug = System.Diagnostics.Debug;
using JsonFx.Json;
using System.Text.RegularExpressions;
using PO.Network;

// 서버 점검 관련 액션들.
using hive_AuthV4 = hive.AuthV4;


namespace PO
{
    /// <summary>
    /// Serializable pair of a maintenance type label and its URL; ServerMaintenanceInfoList wraps a
    /// list of them.
    /// </summary>
    [Serializable]
    public class ServerMaintenanceInfo
    {
        public string type;
        public string url;
    }

    [Serializable]
    public class ServerMaintenanceInfoList
    {
        public List<ServerMaintenanceInfo> ServerMaintenanceInfo;
    }

    public static class HiveUtil
    {
        public enum ServerType
        {
            Region,     // 리전 (그리드) - 사용자가 선택할 수 있는 대표 서버 
            Inside      // 인사이드 (실제 접속) - 리전이나 로드밸런서의 IP 정보를 받아 실제 접속
        }

        /// <summary>
        /// setServerID creates this lazily with HiveServerTypeComparer. checkMaintenance reads it
        /// for non-Region types, so setServerID must run first.
        /// </summary>
        static Dictionary<ServerType, string> CurrentServerID
        {
            get;
            set;
        }

        /// <summary>
        /// Set only after checkMaintenance passes the Region and unknown-id exits, so it keeps the
        /// previous value when those return early.
        /// </summary>
        public static string LastServerID
        {
            get;
            private set;
        }

        public static string getCountryCode()
        {
            return "CN";
        }

        public static void setGameLanguage(string code)
        {
        }

        public static void setServerID(ServerType type, string server_id)
        {
            if (CurrentServerID == null)
            {
                // Adding and overwriting both leave the latest server_id for that type, so
                // repeated calls keep only the last id.
                CurrentServerID = new Dictionary<ServerType, string>(HiveServerTypeComparer.Instance);
            }
            if (CurrentServerID.ContainsKey(type) == true)
            {
                CurrentServerID[type] = server_id;
            }
            else
            {
                CurrentServerID.Add(type, server_id);
            }
        }


        public static void checkMaintenance(ServerType type, Action<bool, bool, List<hive_AuthV4.AuthV4MaintenanceInfo>> callback)
        {

            string did = "";
            string version = GetVersion();

            // Region servers are never checked; the callback gets no maintenance and no update
            // requirement at once.
            if (type == ServerType.Region)
            {
                callback(false, false, new List<hive_AuthV4.AuthV4MaintenanceInfo>());
                return;
            }

            if (CurrentServerID.ContainsKey(type) == false)
            {
                callback(false, false, new List<hive_AuthV4.AuthV4MaintenanceInfo>());
                return;
            }
            LastServerID = CurrentServerID[type];

            // Matches by substring: the first row, in Values order, whose HiveServerID occurs
            // anywhere inside LastServerID is used.
            PParam3.PParamData_One.Data_LoginServerRegion loginServerRegion = 
                    PParam.Instance.GetAllData_LoginServerRegion().Values.Find((x) => { return (LastServerID.Contains(x.HiveServerID)); });
            if (loginServerRegion == null)
            {
                Logger.error(LastServerID +"에 해당하는 서버 데이터가 없다. 점검 없는 상태로 설정");
                callback(false, false, new List<hive_AuthV4.AuthV4MaintenanceInfo>());
                return;
            }

            //로컬 점검과 프리 점검 무시
            if (loginServerRegion.ID == 1000 || loginServerRegion.ID == 1002 || loginServerRegion.ID == 105)
            {
                callback(false, false, new List<hive_AuthV4.AuthV4MaintenanceInfo>());
                return;
            }

            // The URL is taken from the matched region row, so each region can point at its own
            // maintenance endpoint.
            string url = loginServerRegion.MaintenanceNoticeURL;

            did = GetDid();
            ReqCNMaintenance(url, did, version, callback);
        }

        private static string GetVersion()
        {
            // Strips every non-digit, parses the rest and drops the last digit. Example: "1.2.34"
            // becomes 1234, then 123, then "123". A version with no digits, or more digits than an
            // int holds, makes int.Parse throw.
            int version = int.Parse(Regex.Replace(UnityEngine.Application.version, @"[^\d]", ""));
            version /= 10;
            return version.ToString();
        }

        private static string GetDid()
        {
            string did = string.Empty;

            string deviceUniqueIdentifier = DeviceID.GetDeviceUniqueIdentifier();   // api23 이하는 imei들고옴

            did = "YOUR_MAINTENANCE_DID";
            return did;
        }

        private static void ReqCNMaintenance(string url, string did, string version, Action<bool, bool, List<hive_AuthV4.AuthV4MaintenanceInfo>> callback)
        {
            Network.Interface.sender<IContentsSender>().ReqCNMaintenance(url, did, version, (resCNMaintenanceInfo) =>
            {
                // A missing response or an empty list is reported as no maintenance, without an
                // update requirement.
                if (resCNMaintenanceInfo == null
                    || resCNMaintenanceInfo.cnMaintenanceInfoList.Count < 1)
                {
                    // 무조건 점검이 아닌 것으로 하자
                    bool isMaintenance = true;
                    isMaintenance = false;
                    callback(isMaintenance, false, new List<hive_AuthV4.AuthV4MaintenanceInfo>());
                    return;
                }

                var cnMaintenanceInfoList = resCNMaintenanceInfo.cnMaintenanceInfoList;
                // Starts true, and any entry whose isMaintenance is false clears it, so
                // maintenance is reported only when every entry is in maintenance. Example: [true,
                // false] gives false and [true, true] gives true.
                bool maintenance = true;

                if (cnMaintenanceInfoList == null || cnMaintenanceInfoList.Count < 1)
                {
                    Logger.error("점검 요청 수신된 서버 리스트에 일치하는 서버 Group ID가 없다. 점검 상태로 설정");
                    callback(true, false, new List<hive_AuthV4.AuthV4MaintenanceInfo>());
                    return;
                }

                foreach (var maintenanceInfo in cnMaintenanceInfoList)
                {
                    if (maintenanceInfo.isMaintenance == false)
                    {
                        maintenance = false;
                    }
                }

                // requireLatestUpdate is passed on from the response unchanged, whatever the
                // maintenance result.
                callback(maintenance, resCNMaintenanceInfo.requireLatestUpdate, new List<hive_AuthV4.AuthV4MaintenanceInfo>());
            });
        }

        // 서버 점검 테스트용
        private static void SetServerMaintenanceInfo(Action<bool, bool, List<hive_AuthV4.AuthV4MaintenanceInfo>> callback)
        {
            string serverType = string.Empty;
            string url = string.Empty;

            // The rest runs only if the resource loads and the download returns text; otherwise
            // the callback is never called.
            Start_MaintenanceAddressInfo_Download((jsonStr) => 
            {
                string version;

                jsonStr = AesHelper.Decrypt(jsonStr, out version);

                ReadMaintenanceServerURL(jsonStr, out serverType, out url);

                // When either value is empty, both are replaced with the literal text "null" so a
                // request is still sent. For instance, an entry whose MaintenanceServerInfo is not
                // an object leaves type set but url empty, and this branch then replaces both.
                if (serverType == string.Empty || url == string.Empty)
                {
                    Logger.error("cn - 서버 점검 체크 - maintenance_address.info에 type이 " + serverType + "으로 된 데이터가 없다. 일단 빈 값으로 설정한다");
                    serverType = "null";
                    url = "null";
                }

                string did = GetDid();
                string code = GetVersion();

                ReqCNMaintenance(url, did, code, callback);
            });
        }
        //배포시에 서버점검정보는 원격으로 사용한다. 이에 대한 파싱 테스트
        private static void Start_MaintenanceAddressInfo_Download(Action<string> successCallback)
        {
            string resourcePath = "maintenance_server_info_front";

            // The bundled text asset holds the address to download from, not the maintenance data
            // itself.
            TextAsset cache = Resources.Load(resourcePath) as TextAsset;
            if (cache == null)
            {
                Logger.error("Resources/{0} 에셋을 읽지 못했다.", resourcePath);
                return;
            }

            string maintenanceUrl = cache.text;
            // The download runs as a coroutine on CoroutineDelegate, so successCallback fires on a
            // later frame.
            CoroutineDelegate.Instance.StartCoroutine(DownloadFromWeb(maintenanceUrl, (jsonStr) =>
            {
                successCallback(jsonStr);
            }));
        }
        private static void ReadMaintenanceServerURL(string jsonStr, out string type, out string url)
        {
            type = string.Empty;
            url = string.Empty;

            // Expects an object of server entries, each with version, build, maintenance_server
            // and a MaintenanceServerInfo object keyed by type. A missing key makes the dictionary
            // indexer throw.
            Dictionary<string, object> outerDic = JsonFx.Json.JsonReader.Deserialize(jsonStr) as Dictionary<string, object>;
            if(outerDic == null)
            {
                Logger.error("점검 Info Dictionary가 null");
                return;
            }

            Dictionary<string, object>.Enumerator serverEnum = outerDic.GetEnumerator();
            while (serverEnum.MoveNext())
            {
                string serverIdNo = serverEnum.Current.Key;

                Dictionary<string, object> serverDic = serverEnum.Current.Value as Dictionary<string, object>;
                if (serverDic == null)
                {
                    Logger.error(" " + serverIdNo + " Dictionary가 null이다. ");
                    return;
                }
                string version = serverDic["version"].ToString();
                string build = serverDic["build"].ToString();
                type = serverDic["maintenance_server"].ToString();

                var maintenanceServerInfoDic = serverDic["MaintenanceServerInfo"];
                Dictionary<string, object> innerDic = maintenanceServerInfoDic as Dictionary<string, object>;

                if (innerDic == null)
                {
                    Logger.error("Info MaintenanceServerInfo Dictionary가 null이다. ");
                    return;
                }
                // MaintenanceServerInfo 에 있는 type key 값 안에 0 0 0 문자열에 맞춰서 저장
                url = innerDic[type].ToString();
                break;
            }
        }
        private static IEnumerator DownloadFromWeb(string url, Action<string> successCallback)
        {
            // 웹서버 캐시 문제 해결 방법으로 URL에 무의미한 파라미터 추가
            url += string.Format( "?timestamp={0}", Time.time );

            UnityWebRequest www = UnityWebRequest.Get(url);
            // Control resumes here once the request completes; the body text is then read whatever
            // the response status.
            yield return www.SendWebRequest();

            string data = www.downloadHandler.text;
            if (data == null)
            {
                Logger.error("URL : {url} web으로부터 받아오지 못했다.");
            }
            else
            {
                successCallback(data);
            }
        }

        /// <summary>
        /// Single-use slot: onAuthV4Maintenance invokes it once and then clears it.
        /// </summary>
        static Action<bool, List<hive_AuthV4.AuthV4MaintenanceInfo>> MaintenanceCallback;

        static void onAuthV4Maintenance(ResultAPI result, List<hive.AuthV4.AuthV4MaintenanceInfo> maintenanceInfoList)
        {
            result.isSuccess();
            // Passes Hive's success flag and the maintenance list through unchanged, then clears
            // the slot so the callback fires once per registration.
            MaintenanceCallback(result.isSuccess(), maintenanceInfoList);
            MaintenanceCallback = null;
        }
    }
}
