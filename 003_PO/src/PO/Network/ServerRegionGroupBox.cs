/*
 * Builds the list of login server IDs the client may show, from a local default group plus region
 * groups passed in from the web. InitData copies the downloaded login server table into the PParam
 * table, wraps its IDs into a "DefaultDev" group and saves the device country code in PlayerPrefs.
 * It then appends the web groups and computes the valid ID list. GetValidDisplayServerID,
 * IsValidRegionId and FindCurrentLobbyRegionID read the results of InitData, so InitData must run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Newtonsoft.Json;
using DG.Tweening;

namespace PO.Network
{
    /// <summary>
    /// 서버지역그룹호 - 접속할 서버지역을 관리하는 단일 객체
    /// 
    /// 1. 지역그룹 - 서버지역을 서로 묶어놓은 (국가코드, 서버지역)
    /// 2. 서버지역 = 서버ID들이 묶여있는 지역
    /// 3. 처리
    ///   1) 웹서버로부터 지역그룹정보를 가져온다.
    ///   2) Setting.PublicIP를 WhiteList에서 찾아 접속허용
    ///   3) 단말기 국가코드의 서버리스트, 저장한 액세스가능 서버지역 서버리스트, 
    ///     DefaultDev, Others 서버리스트로 지역서버리스트를 만든다.
    ///  4) 유효한 지역서버리스트는 국가코드의 서버리스트, Setting.PublicIP == WhiteList의 서버리스트,
    ///    DefaultDev, Others, 저장된 서버지역서버리스트이다.     
    /// </summary>
    public class ServerRegionGroupBox
    {
        /// <summary>
        /// One region group: a region code, such as a country code, "Others", "WhiteList" or
        /// "DefaultDev", with the login server IDs that belong to it.
        /// </summary>
        public class DisplayInfo
        {
            public string RegionCode = "";  // 서버지역표시가 가능한 국가코드
            /// <summary>
            /// IDs match the ID field of the login server region entries; order matters because
            /// FindCurrentLobbyRegionID takes the first entry.
            /// </summary>
            public List<int> pparamIDList;
        }

        // 서버지역그룹호로부터 읽어들인 지역그룹정보
        private List<DisplayInfo> _allDisplayInfoList;//Web + Local(DefaultDev)   내 지역에 대한 serverid 리스트
        // 접속가능한 서버지역리스트
        private List<int> _validServerPParamIDList;
        // 디폴트로 연결될 서버그룹
        private const string DefaultNameDev = "DefaultDev";
        private const string DefaultNameInhouse = "DefaultInhouse";
        private const string DefaultNameShip = "DefaultShip";

        /// <summary>
        /// Rebuilds every group and the valid list from scratch on each call, so calling it again
        /// replaces the earlier results.
        /// </summary>
        public void InitData(List<DisplayInfo> displayInfoListFromWeb)
        {
            if (_allDisplayInfoList != null)
            {
                _allDisplayInfoList.Clear();
            }
            _allDisplayInfoList = new List<DisplayInfo>();

            var pparam = PParam.Instance;
            Dictionary<int, PParam3.PParamData_One.Data_LoginServerRegion> dicData =
                pparam.GetAllData_LoginServerRegion();

            // The table is emptied and refilled from the downloaded data, so entries left from an
            // earlier call do not stay.
            dicData.Clear();
            if (AssetBundleDownloader.LoginServerData != null
                && 0 < AssetBundleDownloader.LoginServerData.Count)
            {
                foreach (PParam3.PParamData_One.Data_LoginServerRegion item in AssetBundleDownloader.LoginServerData.Values)
                {
                    PParam3.PParamData_One.Data_LoginServerRegion data = new PParam3.PParamData_One.Data_LoginServerRegion();
                    data.ID = item.ID;
                    data.IP = item.IP;
                    data.MaintenanceNoticeURL = item.MaintenanceNoticeURL;
                    data.GameNoticeURL = item.GameNoticeURL;
                    data.Name = item.Name;
                    data.ServiceName = item.ServiceName;
                    data.HiveServerID = item.HiveServerID;
                    data.ExtraDesc = item.ExtraDesc;
                    // Keyed by each item's own ID; Dictionary.Add throws if two downloaded entries
                    // carry the same ID.
                    dicData.Add(item.ID, data);
                }
            }
            else
            {
                // Only logs; initialization continues with the table emptied above.
                Logger.error(
                    "LoginServerRegion 仅以 bundle_address_list 中与当前版本匹配的 LoginServerRegion 为准，但 LoginServerData 为空。真机请确认 Prepare 已从 CDN 下载地址表；编辑器请在工程根目录放置 bundle_address_list.info（与 CDN 同源 JSON）或启用 USE_ASSET_BUNDLE。");
            }

            //기본서버그룹정보를 만들어 서버지역정보리스트에 추가
            List<int> defaultDevServerList = new List<int>();
            var items = PParam.Instance.GetAllData_LoginServerRegion().GetEnumerator();
            while (items.MoveNext())
            {
                int id = items.Current.Value.ID;
                // Skips repeated IDs so the default group holds each server once.
                if (!defaultDevServerList.Contains(id))
                {
                    defaultDevServerList.Add(id);
                }
            }
            DisplayInfo defaultInfo = new DisplayInfo();
            defaultInfo.RegionCode = DefaultNameDev;
            defaultInfo.pparamIDList = defaultDevServerList;
            _allDisplayInfoList.Add(defaultInfo);

            // 단말기의 국가코드가 접속가능한 지역으로 저장되어 있지 않으면 추가한다. 
            string countryCode = HiveUtil.getCountryCode();
            bool isValidCountryCode = (!string.IsNullOrEmpty(countryCode));
            // Semicolon-terminated list of saved country codes, for example "KR;US;".
            String connectedRegions = PlayerPrefs.GetString("PLAYER_PREFS__CONNECTED_REGIONS", "");
            // Contains is a substring test, so a code found anywhere in the stored string is not
            // appended again. With stored "KR;" and country "US", the result is "KR;US;".
            if (isValidCountryCode
                && !connectedRegions.Contains(countryCode))
            {
                StringBuilder builder = new StringBuilder(connectedRegions);
                builder.Append(string.Format("{0};", countryCode));
                PlayerPrefs.SetString("PLAYER_PREFS__CONNECTED_REGIONS", builder.ToString());
            }

            // 지역서버정보리스트에 웹에서 얻은 지역서버리스트정보를 추가
            if (displayInfoListFromWeb != null 
                && 0 < displayInfoListFromWeb.Count)
            {
                // Web groups go after DefaultDev, so a Find by region code matches the local
                // DefaultDev group before any web group with that name.
                _allDisplayInfoList.AddRange(displayInfoListFromWeb);
            }

            // 유효한 서버지역정보 리스트를 만든다
            _validServerPParamIDList = _FilterValidDisplayServerID();
            // Failure is only logged; the field keeps the empty or null list, and later calls see
            // that.
            if (_validServerPParamIDList == null 
                || _validServerPParamIDList.Count == 0)
            {
                Logger.error("유효한 서버목록 아이디를 얻어내지 못했다. {0}", countryCode);
            }
        }

        /**
         * 초기화 단계에서 유효한 서버지역 목록 리스트를 만든다.
         */
        private List<int> _FilterValidDisplayServerID()
        {
            // 기본서버그룹 - "DefaultDev"는 무조건 valid
            DisplayInfo findInfo = _allDisplayInfoList.Find(v => v.RegionCode.Equals(DefaultNameDev));
            // Find returns the first group whose code matches, and in that case the group's own
            // list object is returned.
            if (findInfo != null)
            {
                return findInfo.pparamIDList;
            }

            List<int> newValidIDList = new List<int>();

            string currentRegionCode = HiveUtil.getCountryCode();
            // 국가코드의 지역서버정보를 찾아 국가지역 서버들을 추가
            findInfo = _allDisplayInfoList.Find(v => v.RegionCode.Equals(currentRegionCode));
            if (findInfo != null)
            {
                newValidIDList.AddRange(findInfo.pparamIDList);
            }
            else
            {
                // 국가코드가 없음 -> Others를 찾는다
                findInfo = _allDisplayInfoList.Find(v => v.RegionCode.Equals("Others"));
                if (findInfo != null)
                {
                    newValidIDList.AddRange(findInfo.pparamIDList);
                }
                else
                {
                    Logger.error("서버 지역을 표시할 정보를 찾지 못했다. {0}", currentRegionCode);
                }
            }

            // PlayerPref로부터 연결할 수 있는 지역으로 추가되어 있는 서버의 목록을 추가한다
            string countries = PlayerPrefs.GetString("PLAYER_PREFS__CONNECTED_REGIONS", "");
            // RemoveEmptyEntries drops the empty piece after the trailing ';', so "KR;US;" yields
            // "KR" and "US".
            string[] splitRegions = countries.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < splitRegions.Length; i++)
            {
                // Each saved code with no matching group adds the Others servers again; the
                // repeats are removed at the end.
                findInfo = _allDisplayInfoList.Find(v => v.RegionCode.Equals(splitRegions[i]));
                if (findInfo != null)
                {
                    newValidIDList.AddRange(findInfo.pparamIDList);
                }
                else
                {
                    // 알 수 없는 지역 -> Others의 서버를 추가
                    findInfo = _allDisplayInfoList.Find(v => v.RegionCode.Equals("Others"));
                    if (findInfo != null)
                    {
                        newValidIDList.AddRange(findInfo.pparamIDList);
                    }
                }
            }
            // The WhiteList group counts only when the device's public IP is in the whitelist.
            if (Setting.Contain_WhiteList(Setting.PublicIP))
            {
                findInfo = _allDisplayInfoList.Find(v => v.RegionCode.Equals("WhiteList"));
                if (findInfo != null)
                {
                    newValidIDList.AddRange(findInfo.pparamIDList);
                }
            }

            // 지역서버리스트에 중복되는 서버ID를 제외
            List<int> retValidIDList = new List<int>();
            // Removes duplicate IDs and keeps the first occurrence in order: [3,5,3,7] becomes
            // [3,5,7].
            for (int i = 0; i < newValidIDList.Count; i++)
            {
                if (!retValidIDList.Contains(newValidIDList[i]))
                {
                    retValidIDList.Add(newValidIDList[i]);
                }
            }

            return retValidIDList;
        }

        /**
         * 서버지역서버리스트를 돌려준다
         */
        public List<int> GetValidDisplayServerID()
        {
            // Returns the field itself, not a copy, and it is null before InitData runs.
            return _validServerPParamIDList;
        }

        /**
         * 최초 로비의 서버지역을 산출한다.
         * 최초 로비지역은 단말기의 국가코드 서버에서 첫번째 서버이다
         */
        public int FindCurrentLobbyRegionID()
        {
            // -1 marks that no region could be chosen; callers must check for it.
            if (_validServerPParamIDList == null 
                || _validServerPParamIDList.Count == 0)
            {
                Logger.error("유효한 서버 지역 리스트가 없다");
                return -1;
            }

            // 단말기의 국가코드의 서버지역을 찾는다.  
            string countryCode = HiveUtil.getCountryCode();
            DisplayInfo defaultInfo = null;
            // Searches all groups, not only the valid list, so the chosen ID does not have to be
            // in _validServerPParamIDList.
            for (int i = 0; i < _allDisplayInfoList.Count; ++i)
            {
                if (_allDisplayInfoList[i].RegionCode == countryCode)
                {
                    // A country group with no IDs is passed over, and the search falls back to
                    // Others.
                    if (0 < _allDisplayInfoList[i].pparamIDList.Count)
                    {
                        return _allDisplayInfoList[i].pparamIDList[0];
                    }
                }
                else if (_allDisplayInfoList[i].RegionCode == "Others"
                    || _allDisplayInfoList[i].RegionCode == "others")
                {
                    // Both spellings are accepted, and if several groups match, the last one found
                    // is used.
                    defaultInfo = _allDisplayInfoList[i];
                }
            }

            if (defaultInfo != null && 0 < defaultInfo.pparamIDList.Count)
            {
                return defaultInfo.pparamIDList[0];
            }

            Logger.error("서버 지역 리스트 찾기에 실패.(국가코드 없음, Ohters 없음)");
            return -1;
        }

        /**
         * 지역아이디가 유효한지를 돌려준다
         */
        public bool IsValidRegionId(int id)
        {
            // Before InitData the list is null, so this call throws instead of returning false.
            return _validServerPParamIDList.Contains(id);
        }
    } // class ServerRegionGroupBox
} // namespace PO.Network
