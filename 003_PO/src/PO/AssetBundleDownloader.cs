/*
 * Runs the first stages of the asset bundle download flow. It reads a bundle-address URL from a
 * Resources text asset and fetches a JSON address list. It then picks the Info_ entry whose
 * version and build equal the values compared in code, and fills static login-server,
 * server-display and bundle-address data from that entry. Subclasses supply the bundle-info,
 * manifest and per-group download coroutines. This class adds a retrying WWW fetch, shared
 * reconnect waiting, storage-path helpers and progress arithmetic over protected counters that it
 * only reads. Static state such as _bundleURLInfo and _bundleDataPath is shared by every instance.
 * The URL builders fall back to BundleDomain-based addresses until the address list has been
 * parsed, and the path converters depend on the root set by Start_BundleInfos_Download.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Collections.Generic;
using System.Security.Cryptography;
using Newtonsoft.Json;
using JsonFx.Json;
using UnityEngine.SceneManagement;
using PO.UI;
using JsonReader = JsonFx.Json.JsonReader;

namespace PO
{
    public abstract class AssetBundleDownloader : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Holds the Info_ entry chosen from the address list. BundleAddress becomes the base of
        /// the version-info, PParam and bundle URLs built below.
        /// </summary>
        public class BundleURLInfo
        {
            public int BuildNum = 0;
            public string Name = string.Empty;
            public string Version = string.Empty;
            public string BundleAddress = string.Empty;
        }

        public class WebRequestInfo
        {
            public string URL = string.Empty;
            public long Offset = 0;
            public string StoragePath = string.Empty;
            public WebRequestResult WorkDoneResult = WebRequestResult.None;
            public string ErrorMsg = string.Empty;
            public float RemainCompleteRate = 1.0f;
            public float AccumulateDeltaRate = 0.0f;
        };

        public enum WebRequestResult
        {
            None,
            Success,
            Working,
            Error_HTTP,
            Error_Network,
            Error_FileWrite,
        }

        /// <summary>
        /// Status of the shared connectivity check in _ReconnectWaiting. Callers that arrive while
        /// a check is running poll this value instead of starting their own ping loop.
        /// </summary>
        private enum RECONNECT_STATE
        {
            None,
            Working,
            Success,
            Fail,
        }

        public System.Action CallbackDownloadDoneFirstOrderFiles;
        protected string _errorMessage = string.Empty;
        protected string _currentBundle = "";
        protected BundleVersionInfo _cdnBundleVersionInfo = null;
        /// <summary>
        /// The progress getters divide the rates below by _totalBundleCnt, so the rates are read as
        /// totals across all bundles, in the range 0 to _totalBundleCnt, rather than as per-bundle
        /// fractions.
        /// </summary>
        protected int _totalBundleCnt = 0;
        protected int _cacheStoredBundleZipCnt = 0;
        protected float _currentDownProgressRate = 0;
        protected float _currentUnZipProgressRate = 0;
        protected bool _downloadErrorOccur = false;
        protected long _downTotalSize = 0;
        protected long _streamBundleTotalSize = 0;


        //! WWW 로 Test 하고 싶은 주소
        public static string BundleDomain = "http://cdn.bundles.example";


        public static bool Need_InitBundle_Download = false;


        //! Live Server 에 지정할 Preset Bundle 다시 테스트 해야할때 사용
        public static bool LiveBundleToTest = false;
        /// <summary>
        /// Set by the bundle_url_change_in_white section when this machine's public IP matches a
        /// key. While LiveBundleToTest is true, this address replaces the platform bundle URL.
        /// Nothing in this class sets the flag back to false.
        /// </summary>
        public static string LiveBundleOverwriteAddress = "";


        //! Bundle Info 시작할때 접속했던 Streaming 폴더에서 얻은 Version Info 정보
        public static int Major_Stream = 0;
        public static int Minor_Stream = 0;


        //! Bundle Info 끝나고 Region 접속에서 얻은 Version Info 정보
        public static int Major_Cache = 0;
        public static int Minor_Cache = 0;

        //! Login Server Display
        public static List<PO.Network.ServerRegionGroupBox.DisplayInfo> ServerDisplayData = null;

        //! Login Server Data
        public static Dictionary<int, PParam3.PParamData_One.Data_LoginServerRegion> LoginServerData = null;

        //! Bundle 파일이 저장될 폴더, StreamAsset 도 아니고, DataPath 도 아니고,
        //! Application.dataPath/../BundleDatas
        protected static string _bundleDataPath = "";
        /// <summary>
        /// Stays null until _CreateBundleAndRegionInfo finds a matching entry with a non-empty URL.
        /// Every URL builder checks it for null and falls back to the BundleDomain address when it
        /// is unset.
        /// </summary>
        protected static BundleURLInfo _bundleURLInfo = null;
        protected List<DownloadFileInfo> _downDestFileInfoList = new List<DownloadFileInfo>();

        /// <summary>
        /// Name of the Resources text asset whose entire text is used as the address-list URL.
        /// </summary>
        public static string GetBundleInfoFrontFileName()
        {
            return "bundle_info_front_shipping";
        }

        //! 접속한 주소
        public static string BundleStreamingFolder
        {
            get {
                string DEFINE_TAG = string.Empty;
                {
                    return string.Format("{0}/FullAssetBundles", Application.streamingAssetsPath);
                }
            }
        }


        //! 조합해서 만들 URL Format
        protected string URL_Format
        {
            get {
                // Placeholder {0} is the base and {1} is the file name. Devices join them with
                // '/', while other builds use '\\' so the result fits Windows-style local paths.
                if (Config.IS_DEVICE) {
                    return "{0}/{1}";
                }
                else {
                    return "{0}\\{1}";
                }
            }
        }

        public static string PParamVer_InfoFileName = "PParamVer.Info";

        public static string VersionInfoFileName {
            get {
                // Fills the platform name into VERSION_INFO_FILE. For example, a platform name X
                // gives "VersionInfo_X.Info".
                return string.Format(VERSION_INFO_FILE, Config.RuntimePlatformName());
            }
        }

        /// <summary>
        /// Joins the storage root and the asset path with '/'. For example, root
        /// "/work/Proj/BundleDatas" and "ui/main" give "/work/Proj/BundleDatas/ui/main". Until
        /// Start_BundleInfos_Download sets the root, the result starts with a bare "/".
        /// </summary>
        public static string ConvertStoragePath(string assetPath)
        {
            StringBuilder strBuilder = new StringBuilder(256);
            strBuilder.Append(_bundleDataPath);
            strBuilder.Append("/");
            strBuilder.Append(assetPath);
            return strBuilder.ToString();
        }

        /// <summary>
        /// Same join as ConvertStoragePath with ".hash" appended, giving the sidecar path next to
        /// the stored asset, e.g. ".../ui/main.hash".
        /// </summary>
        private static string _ConvertHashFilePath(string assetPath)
        {
            StringBuilder strBuilder = new StringBuilder(256);
            strBuilder.Append(_bundleDataPath);
            strBuilder.Append("/");
            strBuilder.Append(assetPath);
            strBuilder.Append(".hash");
            return strBuilder.ToString();
        }

        public static string BundleDataPathStatic
        {
            // Returns persistentDataPath regardless of the _bundleDataPath chosen in
            // Start_BundleInfos_Download, so the two can point to different folders.
            get { return Application.persistentDataPath; }
        }

        public string BundleDataPath {
            get { return _bundleDataPath; }
        }

        public long DownloadTotalSize {
            get { return _downTotalSize; }
        }

        public long StreamBundleTotalSize
        {
            get { return _streamBundleTotalSize; }
        }

        public List<DownloadFileInfo> DownloadFileList {
            get { return _downDestFileInfoList; }
        }

        /// <summary>
        /// Call this before Start_BundleAddressInfo_Download. That method dereferences the loaded
        /// asset without a null check.
        /// </summary>
        public bool ExistBundleFrontAsset()
        {
            var loadedTextAsset = Resources.Load(GetBundleInfoFrontFileName()) as TextAsset;
            if (loadedTextAsset == null) {
                return false;
            }
            else {
                return true;
            }
        }


        /// <summary>
        /// Fetches the address list from the URL stored in the front asset, then parses it.
        /// completeCallback fires only when parsing succeeds and _bundleURLInfo is set. Every other
        /// outcome goes to failCallback with a message.
        /// </summary>
        public void Start_BundleAddressInfo_Download(System.Action<WWW> completeCallback, System.Action<string> failCallback)
        {
            var loadedTextAsset = Resources.Load(GetBundleInfoFrontFileName()) as TextAsset;
            string downURL = loadedTextAsset.text;

            var web = StartCoroutine(_DownloadFromWWW(downURL, (completeWWW) => {
                // NOTE: WWW.text 속성을 호출하기만해도 Memory 할당이 생기면서 Hitch 작렬이 발생할수 있다???
                string jsonText = string.Empty;
                string verifyHash = string.Empty;

                // Read synchronously inside the callback, because _DownloadFromWWW disposes the
                // WWW as soon as this callback returns.
                jsonText = completeWWW.text;

                string errStr = string.Empty;
                // Deserialization or key/cast errors end up here and are reported as "JAF" with
                // the downloaded byte count.
                if (_CreateBundleAndRegionInfo(jsonText, out errStr) == false) {
                    if (failCallback != null) {
                        string strFail = string.Format("JAF {0}:{1}", completeWWW.bytesDownloaded, verifyHash);
                        failCallback(strFail);
                    }
                    return;
                }

                // _CreateBundleAndRegionInfo returns true even when no Info_ entry matched. This
                // null check is what turns "nothing matched" into a failure report.
                if (_bundleURLInfo != null) {
                    if(completeCallback != null)
                        completeCallback(completeWWW);
                } else {
                    if (failCallback != null) {
                        string strFail = string.Format("Json Analysis Fail, Ver:{0}, Build:{1}", "1.0.40", 104);
                        failCallback(strFail);
                    }
                }
            }, (failStr) => {
                if (failCallback != null) {
                    failCallback(failStr);
                }
            }));
        }


        /// <summary>
        /// Normalizes the deserialized "build" value to int. A null value gives 0 and an int passes
        /// through unchanged. A long keeps only its low 32 bits, so 4294967400 becomes 104. Any
        /// other type goes through Convert.ToInt32, so a string "104" gives 104, while non-numeric
        /// input throws.
        /// </summary>
        static int _CoerceBuildNumber(object buildObj)
        {
            //bundle_address_list 反序列化后“build”一般为int；超过Int32范围的数字可能为Int64。
            if (buildObj == null)
                return 0;
            switch (buildObj) {
                case int i:
                    return i;
                case long l32:
                    return unchecked((int)l32);
                default:
                    return Convert.ToInt32(buildObj);
            }
        }


        /// <summary>
        /// 지금 운영중 기기에 맞는 bundles_url·display_info_name。
        /// </summary>
        static void _GetBundlesUrlAndDisplayNameForPlatform(Dictionary<string, object> detailInfoDict, out string bundlesUrl, out string displayInfoName)
        {
            // Both outputs default to empty, so on any other platform the bundle URL is empty and
            // _CreateBundleAndRegionInfo stores no address.
            bundlesUrl = string.Empty;
            displayInfoName = string.Empty;
            // The Windows editor reads the Android keys and the macOS editor reads the iOS keys. A
            // missing key throws KeyNotFoundException, and a non-string value throws
            // InvalidCastException.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
            {
                bundlesUrl = (string)detailInfoDict["bundles_url_android"];
                displayInfoName = (string)detailInfoDict["display_info_name_android"];
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
            {
                bundlesUrl = (string)detailInfoDict["bundles_url_ios"];
                displayInfoName = (string)detailInfoDict["display_info_name_ios"];
            }
            else if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                bundlesUrl = (string)detailInfoDict["bundles_url_windows"];
                displayInfoName = (string)detailInfoDict["display_info_name_windows"];
            }
        }

        /// <summary>
        /// Info_＊의 상세 사전에서 LoginServerRegion·ServerRegionDisplayInfo·WhiteIPs·bundle_url_change_in_white 반영。
        /// </summary>
        static bool _ApplyLoginServerRegionAndRelatedFromDetailDict(Dictionary<string, object> detailInfoDict, string displayInfoName, out string errStr)
        {
            // Sections are applied in order and each writes static state directly. An error in a
            // later section returns false after earlier sections have already replaced their data.
            errStr = string.Empty;

            if (detailInfoDict.ContainsKey("LoginServerRegion"))
            {
                object[] jsonLoginServerRegion = detailInfoDict["LoginServerRegion"] as object[];
                // LoginServerData is replaced only when the array is present and non-empty.
                // Otherwise the previous contents are kept. Elements that are not dictionaries are
                // skipped.
                if (jsonLoginServerRegion != null && jsonLoginServerRegion.Length != 0)
                {
                    LoginServerData = new Dictionary<int, PParam3.PParamData_One.Data_LoginServerRegion>();
                    for (int i = 0; i < jsonLoginServerRegion.Length; ++i)
                    {
                        var itemDict = jsonLoginServerRegion[i] as Dictionary<string, object>;
                        if (itemDict != null)
                        {
                            var svRegion = new PParam3.PParamData_One.Data_LoginServerRegion();
                            // Every listed key must exist, or the indexer throws. The string casts
                            // leave JSON nulls as null.
                            svRegion.ID = Convert.ToInt32(itemDict["ID"]);
                            svRegion.IP = (string)itemDict["IP"];
                            svRegion.MaintenanceNoticeURL = (string)itemDict["MaintenanceNoticeURL"];
                            svRegion.GameNoticeURL = (string)itemDict["GameNoticeURL"];
                            svRegion.Name = (string)itemDict["Name"];
                            svRegion.ServiceName = (string)itemDict["ServiceName"];
                            svRegion.HiveServerID = (string)itemDict["HiveServerID"];
                            svRegion.ExtraDesc = (string)itemDict["ExtraDesc"];

                            // Dictionary.Add throws ArgumentException on a repeated ID, so IDs
                            // must be unique within the array.
                            LoginServerData.Add(svRegion.ID, svRegion);
                        }
                    }
                }
            }

            //! Display 리스트 만들기, 연결된 ID 목록 만들기
            if (detailInfoDict.ContainsKey("ServerRegionDisplayInfo"))
            {
                // A present but non-object ServerRegionDisplayInfo fails the whole apply.
                var json_displayInfoGroup = detailInfoDict["ServerRegionDisplayInfo"] as Dictionary<string, object>;
                if (json_displayInfoGroup == null)
                {
                    errStr = "infoGroupDictionary null";
                    return false;
                }

                // A missing display name is only logged, and ServerDisplayData keeps whatever it
                // held before.
                if (json_displayInfoGroup.ContainsKey(displayInfoName))
                {
                    // The new list is assigned before the inner object is validated. If that
                    // validation fails, ServerDisplayData is left empty.
                    ServerDisplayData = new List<PO.Network.ServerRegionGroupBox.DisplayInfo>();
                    var json_displayInfo = json_displayInfoGroup[displayInfoName] as Dictionary<string, object>;
                    if (json_displayInfo == null)
                    {
                        errStr = "idInfoDictionary null";
                        return false;
                    }

                    var enumerator = json_displayInfo.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        string regionCode = enumerator.Current.Key;
                        // Each key is a region code mapped to login-server IDs. A value that is
                        // not an int[] is logged and treated as an empty ID list, so the region
                        // still appears in the display list.
                        var json_lsRegionIDList = enumerator.Current.Value as int[];
                        if (json_lsRegionIDList == null)
                        {
                            Logger.error("{0}:{1} 에 지정된 아이디가 없다", displayInfoName, regionCode);
                            json_lsRegionIDList = new int[] { }; // 없는 것으로 처리
                        }

                        var display = new PO.Network.ServerRegionGroupBox.DisplayInfo();
                        display.RegionCode = regionCode;
                        display.pparamIDList = new List<int>(json_lsRegionIDList);
                        ServerDisplayData.Add(display);
                    }
                }
                else
                {
                    Logger.error("display 를 표시할 정보이름이 ServerRegionDisplayInfo 안에 없다. {0}", displayInfoName);
                }
            }

            if (detailInfoDict.ContainsKey("WhiteIPs"))
            {
                // The white-list is replaced only when the value is a string array. Any other
                // shape is silently ignored.
                var json_whiteIPs = detailInfoDict["WhiteIPs"] as string[];
                if (json_whiteIPs != null)
                {
                    Network.Setting.WhiteIPList = json_whiteIPs;
                }
            }

            if (detailInfoDict.ContainsKey("bundle_url_change_in_white"))
            {
                Dictionary<string, object> json_urlChageWhite = detailInfoDict["bundle_url_change_in_white"] as Dictionary<string, object>;
                if (json_urlChageWhite == null)
                {
                    errStr = "urlChangeWhite null";
                    return false;
                }

                var enumerator = json_urlChageWhite.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    string ipForChange = enumerator.Current.Key;
                    // Keys containing "comment" act as annotations inside the JSON object and are
                    // skipped.
                    if (ipForChange.Contains("comment"))
                    {
                        continue;
                    }

                    // An exact string match against Network.Setting.PublicIP turns on the
                    // override, and the matched value becomes the bundle address.
                    // Network.Setting.PublicIP must therefore be resolved before this runs for the
                    // override to apply.
                    if (Network.Setting.PublicIP.Equals(ipForChange))
                    {
                        LiveBundleToTest = true;
                        LiveBundleOverwriteAddress = (string)enumerator.Current.Value;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// bundle_address_list 본문 JSON으로 로그인 서버군 정보를 반영한다.
        /// </summary>
        public static bool TryApplyLoginServerRegionFromBundleAddressListJson(string jsonStr, out string errorMessage)
        {
            // Applies only the region-related data, leaving _bundleURLInfo untouched. It scans
            // Info_ entries and stops at the first one whose version and build match. It returns
            // false with an empty errorMessage when none match, which lets
            // TryLoadLoginServerRegionFromLocalBundleAddressList skip logging in that case.
            errorMessage = string.Empty;
            Dictionary<string, object> addressDictionary = null;
            try
            {
                addressDictionary = JsonReader.Deserialize(jsonStr) as Dictionary<string, object>;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }

            if (addressDictionary == null)
            {
                errorMessage = "addressDictionary null";
                return false;
            }

            foreach (var addressInfoIter in addressDictionary)
            {
                string infoName = addressInfoIter.Key;
                // Contains rather than StartsWith, so any key with "Info_" anywhere in it is
                // treated as an entry.
                if (!infoName.Contains("Info_"))
                {
                    continue;
                }

                var detailInfoDict = addressInfoIter.Value as Dictionary<string, object>;
                if (detailInfoDict == null)
                {
                    errorMessage = "detailInfoDict null";
                    return false;
                }

                // Only deserialization sits inside the try here. A missing "version" or "build"
                // key, or a non-string version, throws out of this method.
                string jsonInfoVersion = (string)detailInfoDict["version"];
                int jsonInfoBuildNum = _CoerceBuildNumber(detailInfoDict["build"]);

                if (jsonInfoVersion != "1.0.40"
                    || jsonInfoBuildNum != 104)
                {
                    continue;
                }

                _GetBundlesUrlAndDisplayNameForPlatform(detailInfoDict, out string currentBundlesUrl, out string displayInfoName);

                if (!_ApplyLoginServerRegionAndRelatedFromDetailDict(detailInfoDict, displayInfoName, out string regionErr))
                {
                    errorMessage = regionErr;
                    return false;
                }

                // Returns after the first matching entry, even if later entries would also match.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Application.dataPath 상위 폴더 또는 StreamingAssets 에서 bundle_address_list 파일 경로를 찾는다. 없으면 null.
        /// </summary>
        public static string ResolveLocalBundleAddressListPath()
        {
            // The folder above the Unity data folder is checked first, then StreamingAssets.
            // Exceptions from either probe are swallowed, so that location simply counts as
            // absent.
            try
            {
                string unityAssetsParent = Directory.GetParent(Application.dataPath).FullName;
                string bundleDataPath = Path.Combine(unityAssetsParent, BUNDLE_ADDRESS_LIST_FILE);
                if (File.Exists(bundleDataPath))
                {
                    return bundleDataPath;
                }
            }
            catch (Exception) { }

            try
            {
                string streamingPath = Path.Combine(Application.streamingAssetsPath, BUNDLE_ADDRESS_LIST_FILE);
                if (File.Exists(streamingPath))
                {
                    return streamingPath;
                }
            }
            catch (Exception) { }

            return null;
        }

        public static bool TryLoadLoginServerRegionFromLocalBundleAddressList(out string errorMessage)
        {
            // errorMessage stays null when no file was found. Callers can use this to tell "no
            // local list" apart from read or parse failures.
            errorMessage = null;
            string path = ResolveLocalBundleAddressListPath();
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            string jsonStr;
            try
            {
                jsonStr = File.ReadAllText(path, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                Logger.error("[bundle_address_list] read failed path:{0} err:{1}", path, errorMessage);
                return false;
            }

            if (TryApplyLoginServerRegionFromBundleAddressListJson(jsonStr, out errorMessage))
            {
                return true;
            }

            // An empty message means the file parsed but no entry matched. That case is not
            // logged.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                Logger.error("[bundle_address_list] parse failed path:{0} err:{1}", path, errorMessage);
            }

            return false;
        }

        /// <summary>
        /// The whole body is wrapped in try, so a missing key, a bad cast or a duplicate ID becomes
        /// errStr and a false result. Region data is applied for every matching entry visited, not
        /// only for the one that ends up supplying the bundle address.
        /// </summary>
        private bool _CreateBundleAndRegionInfo(string jsonStr, out string errStr)
        {
            try {
            Dictionary<string, object> addressDictionary = JsonReader.Deserialize(jsonStr) as Dictionary<string, object>;

            if (addressDictionary == null) {
                errStr = "addressDictionary null";
                return false;
            }

            var dictEnumerator = addressDictionary.GetEnumerator();
            while(dictEnumerator.MoveNext()) {
                string infoName = dictEnumerator.Current.Key;
                // Non-Info_ keys are ignored. A matching version and build whose platform URL is
                // empty also does not stop the scan, so a later matching entry can still supply
                // the address.
                if (infoName.Contains("Info_")) {

                    var detailInfoDict = dictEnumerator.Current.Value as Dictionary<string, object>;
                    if (detailInfoDict == null) {
                        errStr = "detailInfoDict null";
                        return false;
                    }
                    
                    string jsonInfoVersion = (string)detailInfoDict["version"];
                    int jsonInfoBuildNum = _CoerceBuildNumber(detailInfoDict["build"]);

                    bool isCorrectVersion = jsonInfoVersion == "1.0.40";
                    bool isCorrectBuild = jsonInfoBuildNum == 104;
                    
                    if (isCorrectVersion == true) {
                        if (isCorrectBuild == true) {                                                     
                            // 지금 운영중 기기에 맞는 bundles_url
                            string currentBundlesURL = String.Empty;
                            string displayInfoName = String.Empty;

                            _GetBundlesUrlAndDisplayNameForPlatform(detailInfoDict, out currentBundlesURL, out displayInfoName);

                            if (!_ApplyLoginServerRegionAndRelatedFromDetailDict(detailInfoDict, displayInfoName, out errStr))
                            {
                                return false;
                            }

                            bool isExistBundleURL = string.IsNullOrEmpty(currentBundlesURL) == false;
                          
                            if (isCorrectVersion == true && isCorrectBuild == true && isExistBundleURL == true) {
                                _bundleURLInfo = new BundleURLInfo();
                                _bundleURLInfo.Name = infoName;
                                _bundleURLInfo.Version = jsonInfoVersion;
                                _bundleURLInfo.BuildNum = jsonInfoBuildNum;

                                // With the white-list override active, LiveBundleOverwriteAddress
                                // wins over the platform URL even if the override value is empty.
                                if (LiveBundleToTest == true) {
                                    _bundleURLInfo.BundleAddress = LiveBundleOverwriteAddress;
                                }
                                else {
                                    _bundleURLInfo.BundleAddress = currentBundlesURL;
                                }

                                // Stops at the first matching entry with a URL. Remaining entries
                                // are neither parsed nor applied.
                                break;
                            }
                        }
                    }
                }
            }
            
            // Returns true whether or not an entry matched. Callers must check _bundleURLInfo to
            // know.
            errStr = "";
            return true;
            }
            catch (Exception ex) {
                errStr = ex.Message;
                return false;
            }
        }


        public void Start_BundleInfos_Download(System.Action<WWW> completeCallback, System.Action<string> failCallback)
        {
            // Whichever branch runs below overwrites this assignment. For example, dataPath
            // "/work/Proj/Assets" gives "/work/Proj/BundleDatas", or "/work/Proj/<asset text>"
            // when a UserOutputDir asset exists.
            _bundleDataPath = Application.persistentDataPath;
            string unityAssetsParent = Path.GetDirectoryName(Application.dataPath);
            var userTextAsset = Resources.Load("UserOutputDir") as TextAsset;
            if (userTextAsset != null) {
                _bundleDataPath = string.Format("{0}/{1}", unityAssetsParent, userTextAsset.text);
            }
            else {
                _bundleDataPath = string.Format("{0}/BundleDatas", unityAssetsParent);
            }

            // Must run after the root is set, because the subclass coroutine and the path
            // converters depend on _bundleDataPath.
            StartCoroutine(_DownloadBundleInfo(completeCallback, failCallback));
        }

        public void Start_PParamVersion_Download(System.Action<WWW> completeCallback, System.Action<string> failCallback)
        {
            // Uses the parsed address when available, otherwise the BundleDomain Shipping/Test
            // base.
            string url_base = (_bundleURLInfo != null) ? _bundleURLInfo.BundleAddress : URLToDefineTag();
            string downURL = string.Format("{0}/{1}", url_base, PParamVer_InfoFileName);
            
            StartCoroutine(_DownloadFromWWW(downURL, (completeWWW) => {
                // Stores the raw response text globally before completeCallback runs, so the
                // callback can already read Main.CDN_PParam_Ver.
                Main.CDN_PParam_Ver = completeWWW.text;
                if (completeCallback != null)
                    completeCallback(completeWWW);
            }, (failStr) => {
                if (failCallback != null) {
                    failCallback(failStr);
                }
            }));
        }

        public void StartBundleFilesDownload(System.Action<int> doneGroupCallback, System.Action doneAllCallback, System.Action<string> failCallback)
        {
            StartCoroutine(_DownloadBundleGroups(doneGroupCallback, doneAllCallback, failCallback));
        }

        /// <summary>
        /// Narrows the download list to the given group numbers through the subclass hook, then
        /// runs the same group download coroutine.
        /// </summary>
        public void StartBundleFilesDownload(List<int> groupNumberList, System.Action<int> doneGroupCallback, System.Action doneAllCallback, System.Action<string> failCallback)
        {
            _ArrangeDownloadDestFileByGroup(groupNumberList);
            StartCoroutine(_DownloadBundleGroups(doneGroupCallback, doneAllCallback, failCallback));
        }

        /// <summary>
        /// Adds a no-cache header and a random query value to bypass HTTP caches. For example,
        /// ".../PParamVer.Info" becomes ".../PParamVer.Info?p=12345".
        /// </summary>
        protected IEnumerator _DownloadFromWWW(string url, System.Action<WWW> callbackSuccess, System.Action<string> callbackFail, System.Action<float> callbackProgress = null)
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("Cache-Control", "no-cache, no-store");
            url = url + string.Format("?p={0}", UnityEngine.Random.Range(1, Int32.MaxValue));
            bool wwwNoError = true;
            int reTryCount = 0;

            WWW destWWW;
            while (true) {
                destWWW = new WWW(url, null, headers);
                // Progress is reported once per frame while the request is in flight.
                while (!destWWW.isDone) {
                    if (callbackProgress != null)
                        callbackProgress(destWWW.progress);
                    yield return null;
                }
                wwwNoError = string.IsNullOrEmpty(destWWW.error);

                //error contains 404 픽스
                if (wwwNoError || destWWW.error.Contains("404"))
                    break;

                // The reconnect result is ignored here. The request is retried whether or not the
                // ping check succeeded.
                yield return _ReconnectWaiting(null, null);

                // Trace: the first failure waits, sets the count to 1 and retries. The second
                // failure waits, sets the count to 2 and breaks. So at most two requests are made,
                // and the last WWW is kept for error reporting.
                if (++reTryCount >= 2)
                {
                    reTryCount = 0;
                    break;
                }

                // Each failed request is disposed before a new one is created.
                destWWW.Dispose();
            }
            
            if (wwwNoError) {
                if (callbackSuccess != null)
                    callbackSuccess(destWWW);
            }
            else {
                string errMessage = string.Format("{0}, {1}", destWWW.error, url);
                Logger.error("{0}, {1}", destWWW.error, url);
                if (callbackFail != null)
                    callbackFail(errMessage);
            }

            // The WWW is disposed right after the callbacks. Callbacks must therefore copy text or
            // bytes synchronously rather than keep the object.
            if (destWWW != null) {
                destWWW.Dispose();
            }
            // Clears Unity's asset bundle cache after every fetch, whether it succeeded or failed.
            Caching.ClearCache();
            yield break;
        }

        /// <summary>
        /// Returns 0 when there are no bundles and 1 once every bundle is stored. Otherwise it
        /// divides the averaged current rate by the count. For example, with 4 bundles, a down rate
        /// of 2.0 and an unzip rate of 1.0, the current rate is 1.5 and the result is 0.375.
        /// </summary>
        public float GetTotalProgressRate()
        {
            if (_totalBundleCnt == 0)
                return 0.0f;

            //! 캐시에 저장된 ABZ 파일이 다운로드할 AB 개수와 일치한다면 완료
            if (_cacheStoredBundleZipCnt == _totalBundleCnt) {
                return 1.0f;
            }
            else {
                return (GetCurrentProgressRate() / _totalBundleCnt);
            }
        }

        public float GetCurrentProgressRate()
        {
            // Weights download and unzip equally. Each bundle is counted as complete only when
            // both stages reach 1.
            return (_currentDownProgressRate + _currentUnZipProgressRate) / 2.0f;
        }

        public float GetUnZippingProgressPercent()
        {
            if (_totalBundleCnt == 0)
                return 0.0f;
            // For example, with 4 bundles and an unzip total of 3.0, the result is 75. Values over
            // 100 are clamped.
            var tmp = (_currentUnZipProgressRate / _totalBundleCnt) * 100.0f;
            if (tmp > 100) {
                tmp = 100.0f;
            }
            return tmp;
        }

        public float GetCurrentDownProgressPercent()
        {
            if (_totalBundleCnt == 0)
                return 0.0f;
            var tmp = (_currentDownProgressRate / _totalBundleCnt) * 100.0f;
            if (tmp > 100) {
                tmp = 100.0f;
            }
            return tmp;
        }

        public void GetDownCount(out int currentCnt, out int totalCnt)
        {
            currentCnt = _cacheStoredBundleZipCnt;
            totalCnt = _totalBundleCnt;
        }

        protected string _GetVersionInfoURL()
        {
            if (_bundleURLInfo != null) {
                // Without a parsed address this falls back to
                // BundleDomain/Shipping/VersionInfo_X.Info, which has no Test folder, unlike
                // URLToDefineTag.
                return string.Format("{0}/{1}", _bundleURLInfo.BundleAddress, VersionInfoFileName);
            }
            else {
                return string.Format("{0}/{1}/{2}", BundleDomain, DefineTag, VersionInfoFileName);
            }
            
        }

        /// <summary>
        /// 다운로드 받을 기기(PC, Android) 에 맞는 URL을 리턴
        /// </summary>
        public static string GetBundleUrl()
        {
            if (_bundleURLInfo != null) {
                // The parsed form ends with a trailing '/'. The fallback form ends with the
                // platform name and no trailing '/'.
                return string.Format("{0}/{1}/", _bundleURLInfo.BundleAddress, Config.RuntimePlatformName());
            }
            else {
                string strTemp = URLToDefineTag();
                string platform = Config.RuntimePlatformName();
                return string.Format("{0}{1}", strTemp, platform);
            }
        }

        public static string URLToDefineTag()
        {
            string strTemp = BundleDomain;            
            string DEFINE_TAG = DefineTag;
            {
                // Gives "{BundleDomain}/Shipping/Test/" with a trailing slash. Callers append text
                // directly after it.
                return string.Format("{0}/{1}/Test/", BundleDomain, DEFINE_TAG);
            }
        }

        public static string DefineTag {
            get {
                return "Shipping";
            }
        }

        public const int MIN_ORDER_INDEX = 1;
        public const int MAX_ORDER_INDEX = 99;
        public const int COMPLETE_MINOR = -1;
        public const int DEV_MINOR_IDENTIFIER = 0;
        /// <summary>
        /// Placeholder {0} takes the runtime platform name in VersionInfoFileName.
        /// </summary>
        public const string VERSION_INFO_FILE = "VersionInfo_{0}.Info";
        /// <summary>
        /// File name probed next to the project folder and in StreamingAssets by
        /// ResolveLocalBundleAddressListPath.
        /// </summary>
        public const string BUNDLE_ADDRESS_LIST_FILE = "bundle_address_list.info";

        /// <summary>
        /// Uses decimal steps of 1000 with two decimals. For example, 1536000 gives 1536 KB, which
        /// gives "1.54 MB". Negative sizes fall into the Bytes branch, and sizes of 1000 TB or more
        /// return an empty string.
        /// </summary>
        public static string ConvertSizeToString(long size)
        {
            if (size < 1000L) // ~1KB
            {
                return string.Format("{0} Bytes", size);
            }

            double sumByte = size / 1000.0; // KB

            if (sumByte < 1000.0) // ~1MB
            {
                return string.Format("{0:f2} KB", sumByte); // xx KB
            }

            sumByte = sumByte / 1000.0; // MB

            if (sumByte < 1000.0) // ~1GB
            {
                return string.Format("{0:f2} MB", sumByte); // xx MB
            }

            sumByte = sumByte / 1000.0; // GB

            if (sumByte < 1000.0) // ~1TB
            {
                return string.Format("{0:f2} GB", sumByte); // xx GB
            }

            sumByte = sumByte / 1000.0; // TB

            if (sumByte < 1000.0) // ~1PB
            {
                return string.Format("{0:f2} TB", sumByte); // xx TB
            }

            return "";
        }
        
        public static bool IsEnable_DownloadFromStreamingFolder()
        {
            return false;
        }

        /// <summary>
        /// Subclass hooks: fetch bundle info, download grouped bundle files, and narrow the
        /// download list by group numbers.
        /// </summary>
        protected abstract IEnumerator _DownloadBundleInfo(System.Action<WWW> completeCallback, System.Action<string> failCallback);

        protected abstract IEnumerator _DownloadBundleGroups(System.Action<int> doneGroupCallback, System.Action completeCallback, System.Action<string> failCallback);
        protected abstract void _ArrangeDownloadDestFileByGroup(List<int> groupList);

        protected abstract string _GetManifestURL();

        /// <summary>
        /// Instance-level flags shared by every running _ReconnectWaiting coroutine on this
        /// component, so only one ping loop runs at a time.
        /// </summary>
        private bool _pingTesting = false;
        private RECONNECT_STATE _reconnectState = RECONNECT_STATE.None;        
        /// <summary>
        /// The first caller runs the check and later callers wait for its outcome. The check waits
        /// 1 second, then makes up to 10 ping attempts, each followed by a 2-second pause. Success
        /// needs a completed ping with a non-negative time and reachability other than
        /// NotReachable. After the tenth failed attempt the state becomes Fail.
        /// </summary>
        protected IEnumerator _ReconnectWaiting(Action reconnSuccessAction, Action reconnFailAction)
        {            
            if (_pingTesting == true) {
                    
                while (true) {
                    // Waiters poll once per second and run only their own callback. The state
                    // stays Working until the running check finishes.
                    if (_reconnectState == RECONNECT_STATE.Success) {
                        if (reconnSuccessAction != null) {
                            reconnSuccessAction();
                        }
                        yield break;
                    }
                    else if (_reconnectState == RECONNECT_STATE.Fail) {
                        if (reconnFailAction != null) {
                            reconnFailAction();
                        }
                        yield break;
                    }

                    yield return YieldHelper.WaitForSeconds(1.0f);
                }
            }

            _pingTesting = true;
            _reconnectState = RECONNECT_STATE.Working;

            int waitCount = 0;

            yield return YieldHelper.WaitForSeconds(1.0f);

            do {
                Ping checkPing = new Ping("203.0.113.10");
                while (!checkPing.isDone) {
                    yield return YieldHelper.WaitForSeconds(2.0f);                    
                    // Unity's Ping.time reads -1 until a reply arrives. If none has arrived after
                    // the 2-second wait, the loop exits and the attempt counts as failed.
                    if (checkPing.time == -1) {
                        break;
                    }
                }

                if (checkPing.isDone == true && checkPing.time >= 0) {
                    if (Application.internetReachability != NetworkReachability.NotReachable) {
                        checkPing.DestroyPing();
                        _reconnectState = RECONNECT_STATE.Success;
                        if (reconnSuccessAction != null) {
                            reconnSuccessAction();
                        }
                        // Cleared on both exits, so the next caller starts a fresh check instead
                        // of reusing the last result.
                        _pingTesting = false;
                        yield break;
                    }
                }
                checkPing.DestroyPing();
                yield return YieldHelper.WaitForSeconds(2.0f);

            } while (++waitCount < 10);

            _reconnectState = RECONNECT_STATE.Fail;
            if (reconnFailAction != null) {
                reconnFailAction();
            }

            _pingTesting = false;
        }
    }
}
