/*
 * Holds the single loaded game-data instance in static state and offers lookups over its tables.
 * Init picks the source: a local one.bytes file first, then the gamedata/one asset bundle. Both
 * loaders parse the bytes, record a major.minor.patch version string and build a map from dungeon
 * to story list. Destroy clears that state so Init can load again. After loading, callers may run
 * replaceDataForRegion to overwrite table fields through reflection, and the two Create methods
 * fill a region event cache and a skill cache that Destroy does not reset. Most lookups read
 * Instance directly, so they need a completed load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PParam3;
using PO;
using UnityEngine;
using Logger = PO.Logger;

/// <summary>
/// 함수를 호출할때마다 사용할 데이터 묶음
/// </summary>
public static class PParam
{
    /// <summary>
    /// PParam의 시트를 맵핑한 인스턴스
    /// </summary>
    public static PParamData_One Instance { get; private set; }

    /// <summary>
    /// 현재 로드된 PParam의 버전 //형식은 Major.Minor.Patch 를 따른다.
    /// </summary>
    public static string Version { get; private set; }

    /// <summary>
    /// 서버에서 받아온 PParam의 버전 //형식은 Major.Minor.Patch 를 따른다.
    /// </summary>
    public static string Version_Server { get; set; }

    /// <summary>
    /// PParam 초기화
    /// 1. one.bytes 존재시, 해당 파일에서 로드.
    /// 2. AssetBundles/gamedata/one (PParam) 존재시, 해당 파일에서 로드.
    /// </summary>
    public static void Init(Action<bool, string> result_callback)
    {
        // Both loaders return early when Instance is already set, so the old data must be dropped
        // first; otherwise a reload would keep the previous tables.
        if (Instance != null)
        {
            Destroy();
        }

        // The path is relative to the process's current working directory. When the file exists it
        // wins, and the asset bundle is not consulted at all.
        if (File.Exists(@"one.bytes"))
        {
            InitByBytes(File.ReadAllBytes(@"one.bytes"));

            // 버전 정보를 출력한다.
            Logger.custom.tag("PParam").debug("PParam Load to DataBytes : {0}.{1}.{2}"
                , Instance.major_version
                , Instance.minor_version
                , Instance.patch_version);

            result_callback(true, String.Empty);
            return;
        }

        // The bundle asset must be a TextAsset. Any other asset type becomes null through the 'as'
        // cast and ends in the not-found callback at the bottom.
        TextAsset text_asset = ResourceManager.Instance.LoadAssetBundleFirst("gamedata/one") as TextAsset;

        if (text_asset != null)
        {
            // Parse failures from the bundle are reported through the callback with the exception
            // message instead of being rethrown.
            try
            {
                InitByTextAsset(text_asset);
            }
            catch (Exception exception)
            {
                result_callback(false, exception.Message);
                return;
            }

            // 버전 정보를 출력한다.
            Logger.custom.tag("PParam").debug("PParam Load to AssetBundle : {0}.{1}.{2}"
                , Instance.major_version
                , Instance.minor_version
                , Instance.patch_version);

            result_callback(true, String.Empty);
            return;
        }

        // Reached only when neither the local file nor the bundle asset is available.
        result_callback(false, "PParam data not found: gamedata/one");
    }

    /**
     * @brief 다운로드, 업데이트를 하고 나서, 메모리 정리를 위해 호출
     */
    public static void Destroy()
    {
        // 초기화.
        _dungeonInfoIdToStoryDungeonListIdMap.Clear();

        // Nulling the key table makes GetPPararmKeyTable load the JSON again on its next call.
        PParam._pparamKeyTable = null;
        // _openEventDatas_Region and _SecondClassSkillID_To_Src_Dict are not touched here. They
        // keep entries built from the previous data until their Create methods run again.
        Instance = null;
    }
    /// <summary>
    /// 지역에 따라 data_replace 테이블에 적혀있는 데이터로 데이터를 대체해준다.
    /// </summary>
    /// <param name="region_code"></param>
    public static void replaceDataForRegion(string region_code) {
        // A null or empty code means no region overrides are applied, and the tables stay exactly
        // as loaded.
        if (string.IsNullOrEmpty(region_code)) {
            return;
        }

        // Getter methods are looked up by name on the runtime type of Instance.
        var instanceType = Instance.GetType();

        foreach (var kv in Instance.GetAllData_DataReplace()) {
            var data = kv.Value;
            // Region holds semicolon-separated codes. For example, "KR;JP" with region_code "JP"
            // matches at the second element. Matching is exact and case-sensitive.
            var replaceRegionCodeSplit = data.Region.Split(';');
            if (replaceRegionCodeSplit == null) {
                Logger.error("Region Code를 Parsing 할 수 없습니다!");
                continue;
            }

            var count = replaceRegionCodeSplit.Length;
            for (int i = 0; i < count; i++)
            {
                if (replaceRegionCodeSplit[i] == region_code)
                {//등록된 지역코드가 같은 경우

                    // A TableName of "Item" resolves to a public method named GetData_Item. If no
                    // such method exists, the row is skipped without a log.
                    var methodInfo = instanceType.GetMethod(string.Format("GetData_{0}", data.TableName));
                    if (methodInfo == null)
                        break;

                    // The getter is called with TargetID as its only argument, so it must take a
                    // single int. A null result skips the row.
                    object[] parameters = new object[] { data.TargetID };
                    var origin_data = methodInfo.Invoke(Instance, parameters);
                    if (origin_data == null)
                        break;

                    _repaceData(data, origin_data);
                    // Scanning stops after the first matching code, so a row that lists the same
                    // code twice is applied only once.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Applies up to eleven slots in a fixed order: five string fields, then three text fields,
    /// then three int fields. If two slots name the same field, the value from the later slot is
    /// the one that remains.
    /// </summary>
    private static void _repaceData(PParamData_One.Data_DataReplace data, object origin_data) {
        var originDataType = origin_data.GetType();

        if (string.IsNullOrEmpty(data.Field_1) == false && string.IsNullOrEmpty(data.Value_1) == false) {
            _replaceDataField(origin_data, originDataType, data.TargetID, data.TableName, data.Field_1, data.Value_1);
        }

        if (string.IsNullOrEmpty(data.Field_2) == false && string.IsNullOrEmpty(data.Value_2) == false) {
            _replaceDataField(origin_data, originDataType, data.TargetID, data.TableName, data.Field_2, data.Value_2);
        }

        if (string.IsNullOrEmpty(data.Field_3) == false && string.IsNullOrEmpty(data.Value_3) == false) {
            _replaceDataField(origin_data, originDataType, data.TargetID, data.TableName, data.Field_3, data.Value_3);
        }

        if (string.IsNullOrEmpty(data.Field_4) == false && string.IsNullOrEmpty(data.Value_4) == false) {
            _replaceDataField(origin_data, originDataType, data.TargetID, data.TableName, data.Field_4, data.Value_4);
        }

        if (string.IsNullOrEmpty(data.Field_5) == false && string.IsNullOrEmpty(data.Value_5) == false) {
            _replaceDataField(origin_data, originDataType, data.TargetID, data.TableName, data.Field_5, data.Value_5);
        }

        // A string slot is skipped unless both its field name and its value are non-empty.
        if (string.IsNullOrEmpty(data.TextField_1) == false && string.IsNullOrEmpty(data.TextValue_1) == false) {
            // 단순히 Value만 바꾸는게 아니라 해당 PParam ID의 text도 교체해야한다.
            _replaceDataField(origin_data, originDataType, data.TargetID, data.TableName, data.TextField_1, data.TextValue_1);
            // Besides setting the field, this rewrites the localized text for the target row. It
            // passes the replace row's Index and the literal column name of the replacement text.
            _replaceDataTextField(data.Index, data.TargetID, data.TableName, data.TextField_1, "TextValue_1");
        }

        if (string.IsNullOrEmpty(data.TextField_2) == false && string.IsNullOrEmpty(data.TextValue_2) == false) {
            _replaceDataField(origin_data, originDataType, data.TargetID, data.TableName, data.TextField_2, data.TextValue_2);
            _replaceDataTextField(data.Index, data.TargetID, data.TableName, data.TextField_2, "TextValue_2");
        }

        if (string.IsNullOrEmpty(data.TextField_3) == false && string.IsNullOrEmpty(data.TextValue_3) == false) {
            _replaceDataField(origin_data, originDataType, data.TargetID, data.TableName, data.TextField_3, data.TextValue_3);
            _replaceDataTextField(data.Index, data.TargetID, data.TableName, data.TextField_3, "TextValue_3");
        }

        // Int slots are applied whenever the field name is set, so an IntValue of 0 is written as
        // a real value. String slots, by contrast, need a non-empty value.
        if (string.IsNullOrEmpty(data.IntField_1) == false) {
            _replaceDataField(origin_data, originDataType, data.TargetID, data.TableName, data.IntField_1, data.IntValue_1);
        }

        if (string.IsNullOrEmpty(data.IntField_2) == false) {
            _replaceDataField(origin_data, originDataType, data.TargetID, data.TableName, data.IntField_2, data.IntValue_2);
        }

        if (string.IsNullOrEmpty(data.IntField_3) == false) {
            _replaceDataField(origin_data, originDataType, data.TargetID, data.TableName, data.IntField_3, data.IntValue_3);
        }
    }

    /// <summary>
    /// GetField with only a name finds public fields, and a name with no matching public field is
    /// ignored. SetValue throws ArgumentException when the field's type cannot hold a string, so
    /// string and text slots must name string fields.
    /// </summary>
    private static void _replaceDataField(object origin_data, Type origin_data_type_obj, int target_id, string table, string field, string value) {
        var replace_field = origin_data_type_obj.GetField(field);
        if (replace_field == null)
            return;

        replace_field.SetValue(origin_data, value);
    }

    /// <summary>
    /// Works like the string overload, but the named field must accept an int.
    /// </summary>
    private static void _replaceDataField(object origin_data, Type origin_data_type_obj, int target_id, string table, string field, int value) {
        var replace_field = origin_data_type_obj.GetField(field);
        if (replace_field == null)
            return;

        replace_field.SetValue(origin_data, value);
    }

    /// <summary>
    /// Delegates entirely to StringTable, passing the replace row's Index as replace_id and the
    /// column name as replace_field.
    /// </summary>
    private static void _replaceDataTextField(int replace_id, int target_id, string table, string field, string replace_field) {
        StringTable.ReplaceTranslationText(table, field, target_id, replace_id, replace_field);
    }

    /// <summary>
    /// Parses raw bytes into a new data object. InitByTextAsset does the same with a TextAsset's
    /// bytes, so the two stay in step.
    /// </summary>
    public static void InitByBytes(byte[] dataBytes)
    {
        if (Instance != null)
        {
            Debug.LogError("PParam.InitByBytes 가 다시 콜되었다!");
            return;
        }

        // Instance is assigned before Instance.Init parses the stream. If parsing throws, Instance
        // is still non-null, and later calls here return early until Destroy clears it.
        Instance = new PParamData_One();

        Instance.Init(new MemoryStream(dataBytes));

        // Built from the three parsed numbers; for example, major 1, minor 4 and patch 12 give
        // "1.4.12".
        Version = string.Format("{0}.{1}.{2}"
            , Instance.major_version
            , Instance.minor_version
            , Instance.patch_version);

        // Dictionary 를 생성해두어 한번 조회한 데이터의 캐싱을 시도한다.
        _CreateDataDictionary();
    }

    /// <summary>
    /// Same sequence as InitByBytes, reading the bytes from the TextAsset.
    /// </summary>
    public static void InitByTextAsset(TextAsset ta)
    {
        if (Instance != null)
        {
            Debug.LogError("PParam.Init가 다시 콜되었다!");
            return;
        }

        Instance = new PParamData_One();

        Instance.Init(new MemoryStream(ta.bytes));

        Version = string.Format("{0}.{1}.{2}"
            , Instance.major_version
            , Instance.minor_version
            , Instance.patch_version);

        // Dictionary 를 생성해두어 한번 조회한 데이터의 캐싱을 시도한다.
        _CreateDataDictionary();
    }

    /// <summary>
    /// 특정 조건이 일치하는 pparamdata를 쉽게 찾기 위한 확장함수
    /// </summary>
    public static bool ExistsData<TKey, TValue>(this Dictionary<TKey, TValue> source, Func<TValue, bool> predicate)
    {
        // A linear scan that stops at the first value satisfying predicate. An empty dictionary
        // returns false.
        foreach (var item in source)
        {
            var value = item.Value;
            if (predicate(value))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 특정 조건이 일치하는 pparamdata를 쉽게 찾기 위한 확장함수
    /// </summary>
    public static TValue FindData<TKey, TValue>(this Dictionary<TKey, TValue> source, Func<TValue, bool> predicate)
    {
        // Returns the first match in dictionary enumeration order, which is not guaranteed to
        // follow key order. When nothing matches it returns default(TValue), which is null for the
        // data classes used here.
        foreach (var item in source)
        {
            var value = item.Value;
            if (predicate(value))
            {
                return value;
            }
        }

        return default(TValue);
    }

    public static List<TValue> FindDataList<TKey, TValue>(this Dictionary<TKey, TValue> source, Func<TValue, bool> predicate)
    {
        // Always returns a new list, empty when nothing matches, in dictionary enumeration order.
        List<TValue> result = new List<TValue>();
        foreach (var item in source)
        {
            var value = item.Value;
            if (predicate(value))
            {
                result.Add(value);
            }
        }

        return result;
    }

    public static PParamData_One.Data_Skill getSkillDataByID(int pparamID)
    {
        PParamData_One.Data_Skill skillData;
        // Lookup by dictionary key; an unknown ID returns null. The effect and buff getters below
        // follow the same pattern.
        if (Instance.GetAllData_Skill().TryGetValue(pparamID, out skillData))
        {
            return skillData;
        }

        return null;
    }

    public static PParamData_One.Data_SkillEffect getSkillEffectDataByID(int pparamID)
    {
        PParamData_One.Data_SkillEffect skillEffectData;
        if (Instance.GetAllData_SkillEffect().TryGetValue(pparamID, out skillEffectData))
        {
            return skillEffectData;
        }

        return null;
    }

    public static PParamData_One.Data_Buff getBuffDataByID(int pparamID)
    {
        PParamData_One.Data_Buff ev;
        if (Instance.GetAllData_Buff().TryGetValue(pparamID, out ev))
        {
            return ev;
        }

        return null;
    }

    public static PParamData_One.Data_StoryDungeonList GetStoryDungeonListByDungeonInfoID(int dungeonInfoID)
    {
        int storyDungeonListId;
        // Only story-type dungeons enter the map built at load, so any other dungeon ID returns
        // null.
        if (_dungeonInfoIdToStoryDungeonListIdMap.TryGetValue(dungeonInfoID, out storyDungeonListId))
        {
            return Instance.GetData_StoryDungeonList(storyDungeonListId);
        }

        return null;
    }

    /// <summary>
    /// T_Stat의 유형에 해당하는 name 문자열을 다국어 리턴
    /// </summary>
    public static string GetStatName(PParamData_One._ID_StatInfo statType)
    {
        PParamData_One.Data_StatInfo statData;
        // There are two sentinel strings: "invalid type" when the stat ID has no row, and "no
        // name" when its Name text ID is 0.
        if (Instance.GetAllData_StatInfo().TryGetValue((int)statType, out statData) == false)
        {
            return "invalid type";
        }

        PParamData_One.Data_StatInfo targetStat = statData;
        return targetStat.Name == 0 ? "no name" : StringTable.GetString(targetStat.Name);
    }

    public static string GetBonusStatName(int statType)
    {
        string str = "no name";
        // Only these four stat IDs map to text. Any other value returns "no name".
        if (statType == (int)PParamData_One._ID_Stat.DISPLAY_GS)
            str = StringTable.GetString(PParamData_One._ID_TextTable.T_BATTLEPOWER_REWARD_ENCHANT_01);
        else if (statType == (int)PParamData_One._ID_Stat.LEGACY_LEVEL)
            str = StringTable.GetString(PParamData_One._ID_TextTable.T_BATTLEPOWER_REWARD_ENCHANT_02);
        else if (statType == (int)PParamData_One._ID_Stat.RANK_PVP)
            str = StringTable.GetString(PParamData_One._ID_TextTable.T_RANK_REWARD_PVP_DAMAGE_ENCHANT);
        else if (statType == (int)PParamData_One._ID_Stat.RANK_PVP_DAMAGE_REDUCE)
            str = StringTable.GetString(PParamData_One._ID_TextTable.T_RANK_REWARD_PVP_DAMAGE_REDUCE_ENCHANT);
        
        return str;
    }

    /// <summary>
    /// 퍼센트로 표시해야 하는지
    /// </summary>
    /// <param name="statType">오리지날 스텟 타입</param>
    /// <returns></returns>
    public static bool IsPercentDisplayStat(PParamData_One._ID_StatInfo statType)
    {
        // SVT_Result일때 실제로 계산된 값. 이외의 값은 지정된 값.
        Dictionary<int, PParamData_One.Data_StatInfo> statInfoDictionary = Instance.GetAllData_StatInfo();
        PParamData_One.Data_StatInfo statData;
        if (statInfoDictionary.TryGetValue((int)statType, out statData) == false)
        {
            return false;
        }
        PParamData_One.Data_StatInfo calcStat = statData;

        // Only one redirect is followed. If the result stat itself is a result type, it is not
        // followed again.
        if (calcStat.ViewType == 2)
        {
            // 원본 스텟의 viewtype이 SVT_Result로 설정된 경우
            // ResultStatID 가 0이 아니라면 실제로 보여줘야하는 스텟은 해당 스텟이다.
            if (calcStat.ResultStatID != (int)PParamData_One._ID_StatInfo.Empty
                && statInfoDictionary.TryGetValue(calcStat.ResultStatID, out statData))
            {
                calcStat = statData;
            }
            else
            {
                // When ResultStatID is empty or has no row, calcStat stays the original entry, and
                // that entry's own ViewType decides the answer.
                Logger.error("SVT_Result 타입인데 ResultStatID가 이상하다. Stat-{0}, ResultStatID-{1}", ((PParamData_One._ID_StatInfo)calcStat.ID).ToString(), ((PParamData_One._ID_StatInfo)calcStat.ResultStatID).ToString());
            }
        }
        return calcStat.ViewType == (int)PParamData_One.StatViewType.SVT_Percent;
    }

    public static PParamData_One.Data_SupportLanguage getLanguageData(PParamData_One.LanguageType language_type) {
        return getLanguageData((int)language_type);
    }

    /// <summary>
    /// Matches on each row's Type field rather than on the dictionary key. The first match in
    /// enumeration order wins, and null is returned when none matches.
    /// </summary>
    public static PParamData_One.Data_SupportLanguage getLanguageData(int language_type) {
        if (Instance == null) {
            Logger.error("PParam.Instance에 접근할 수 없습니다.");
            return null;
        }

        var dataList = Instance.GetAllData_SupportLanguage();
       
        if (dataList == null) {
            Logger.error("SupportLanguage Table 데이터를 읽어올 수 없습니다.");
            return null;
        }

        foreach (KeyValuePair<int, PParamData_One.Data_SupportLanguage> item in dataList) {
            if (item.Value.Type == language_type)
                return item.Value;
        }

        return null;
    }

    public static PParamData_One.Data_SupportLanguage getDefaultLanguageData() {

        // Unlike getLanguageData, this reads Instance without a null check. It returns the first
        // row whose IsDefault is 1, or null.
        var dataList = Instance.GetAllData_SupportLanguage();

        if (dataList != null) {
            foreach (KeyValuePair<int, PParamData_One.Data_SupportLanguage> item in dataList) {
                if (item.Value.IsDefault == 1)
                    return item.Value;
            }
        }

        return null;
    }

    public static PParamData_One.Data_ServerListInfo GetServerListInfoData(int serverID, string regionStr)
    {
        Func<PParamData_One.Data_ServerListInfo, bool> predicate = (serverPParamData) =>
        {
            bool findRegion = false;
            // Splits on both commas and spaces, so "KR, JP" yields "KR", "" and "JP". The empty
            // piece never equals a non-empty regionStr.
            string[] serverDataRigionIDs = serverPParamData.RegionStrList.Split(new[] {',', ' '});
            foreach (string serverDataRigionID in serverDataRigionIDs)
            {
                if (serverDataRigionID.Equals(regionStr))
                {
                    findRegion = true;
                    break;
                }
            }

            // A row is chosen only when both its server ID and one of its region codes match. The
            // first such row in enumeration order is returned.
            if (serverPParamData.ServerID == serverID
                && findRegion == true)
            {
                return true;
            }
            
            return false;
        };
        return PParam.FindData(Instance.GetAllData_ServerListInfo(), predicate);
    }

    /// <summary>
    /// 무한의 탑 관련 밸런스 정보를 가져온다..
    /// </summary>
    /// <param name="floor"></param>
    /// <returns></returns>
    public static PParamData_One.Data_InfinityBaseInfo GetInfinityBaseInfoData(int floor)
    {
        // Searches in two passes. The first looks for a closed range that contains floor. The
        // second looks for an open-ended row (EndStage 0) that starts at or below floor. For
        // example, with rows 1–10 and 11–0 and floor 25, the first pass fails and the second
        // returns the 11–0 row.
        Dictionary<int, PParamData_One.Data_InfinityBaseInfo> info = Instance.GetAllData_InfinityBaseInfo();
        PParamData_One.Data_InfinityBaseInfo InfohData = info.FindData(delegate (PParamData_One.Data_InfinityBaseInfo v) {
            return (v.StartStage <= floor && floor <= v.EndStage);
        });

        // Returns null when neither pass finds a row.
        if (InfohData == null)
        {
            InfohData = info.FindData(delegate (PParamData_One.Data_InfinityBaseInfo v) {
                return (v.StartStage <= floor && v.EndStage == 0);
            });
        }

        return InfohData;
    }

    public static PParamData_One.Data_InfinityReward GetInfinityRewardData(int floor)
    {
        Dictionary<int, PParamData_One.Data_InfinityReward> info = Instance.GetAllData_InfinityReward();
        // Uses the same two-pass range search as GetInfinityBaseInfoData, applied to the reward
        // table.
        PParamData_One.Data_InfinityReward data = info.FindData(delegate (PParamData_One.Data_InfinityReward v) {
            return (v.StartStage <= floor && floor <= v.EndStage);
        });

        if (data == null)
        {
            data = info.FindData(delegate (PParamData_One.Data_InfinityReward v) {
                return (v.StartStage <= floor && v.EndStage == 0);
            });
        }

        // When both passes fail, a positive floor returns null here. Only a floor of 0 or below
        // reaches the highest-range fallback. For example, floor 0 with rows 1–10 and 11–20
        // returns the 11–20 row.
        if (data == null && 0 < floor)
        {
            return null;//하우닝 시스템에서 10층이 최대층이어도 20층 보상을 내려줌.
        }

        if (data == null)
        {//위에 2개 찾지 못하면 가장 높은 층의 데이터를 리턴한다.
            PParamData_One.Data_InfinityReward lastData = null;
            // Keeps the first row having the largest EndStage. An empty table leaves lastData
            // null, so null is returned.
            foreach (KeyValuePair<int, PParamData_One.Data_InfinityReward> item in info)
            {
                if (lastData == null)
                {
                    lastData = item.Value;
                    continue;
                }

                if (lastData.EndStage < item.Value.EndStage)
                    lastData = item.Value;
            }
            data = lastData;
        }

        return data;
    }

    public static int FindLastFloor_InifintyTower()
    {
        // Finds the highest EndStage across InfinityBalance, keeping the first row on ties. An
        // empty table leaves lastData null, and the return line then throws
        // NullReferenceException.
        PParamData_One.Data_InfinityBalance lastData = null;
        foreach (KeyValuePair<int, PParamData_One.Data_InfinityBalance> item in Instance.GetAllData_InfinityBalance())
        {
            if (lastData == null)
            {
                lastData = item.Value;
                continue;
            }

            if (lastData.EndStage < item.Value.EndStage)
                lastData = item.Value;
        }

        return lastData.EndStage;
    }

    #region PParam loading, one way to do

    private static void _CreateDataDictionary()
    {
        // For each story-type dungeon, finds the first StoryDungeonList row whose Normal,
        // Nightmare or Hell value equals the dungeon's ID. It then stores the dungeon ID as the
        // key and that row's Index as the value.
        foreach (var dungeonInfoKeyValue in Instance.GetAllData_DungeonInfo())
        {
            if (dungeonInfoKeyValue.Value.Type != (int) PParamData_One.DungeonInfoType.DUNGEON_INFO_STORY)
                continue;

            foreach (var item in Instance.GetAllData_StoryDungeonList())
            {
                // Normal, Nightmare, Hell 변수 중에 DungeonInfoID와 일치하는 값이 있다면
                // Key : DungeonInfoID, Value : StoryDungeonList ID 로 Dictionary에 적재한다.
                if ( ( item.Value.Normal == dungeonInfoKeyValue.Value.ID )
                    || ( item.Value.Nightmare == dungeonInfoKeyValue.Value.ID )
                    || ( item.Value.Hell == dungeonInfoKeyValue.Value.ID ) )
                {
                    // Add throws ArgumentException if the ID is already present, so the map must
                    // be empty when loading starts; Destroy clears it for that reason.
                    _dungeonInfoIdToStoryDungeonListIdMap.Add(dungeonInfoKeyValue.Value.ID, item.Value.Index);
                    break;
                }
            }
        }
    }

    // 캐싱되어 있는 데이터가 없을 경우 FindData 함수에서의 성능 이슈를 해결.
    private static Dictionary<int, int> _dungeonInfoIdToStoryDungeonListIdMap = new Dictionary<int, int>();
    #endregion
    #region 다국어 처리 관련 로직

    public static Dictionary<string, int> GetPPararmKeyTable() {
        // Loads the "PParamKey" JSON from "GameData" on first use. The result is cached until
        // Destroy nulls it.
        if (_pparamKeyTable == null)
        {
            _pparamKeyTable = ResourceManager.Instance.LoadJson<Dictionary<string, int>>("GameData", "PParamKey");
        }
        return _pparamKeyTable;
    }

    private static Dictionary<string, int> _pparamKeyTable = null;
    #endregion

    #region 해당 지역에 맞는 이벤트 데이터 목록

    public static void CreateOpenEventData_For_Region(int regionCode)
    {
        // Reuses the existing dictionary, so each call replaces the previous region's set instead
        // of adding to it.
        if(_openEventDatas_Region!=null)
        {
            _openEventDatas_Region.Clear();
        }
        else
        {
            _openEventDatas_Region = new Dictionary<int, PParamData_One.Data_OpenEventInfo>();
        }

        // Keeps only rows whose RegionCode equals regionCode. When IDs repeat, the first row in
        // enumeration order is kept.
        List<PParamData_One.Data_OpenEventInfo> result = FindDataList<int,PParamData_One.Data_OpenEventInfo>(Instance.GetAllData_OpenEventInfo(), delegate (PParamData_One.Data_OpenEventInfo x) {
            return x.RegionCode == regionCode; });

        for(int i = 0; i < result.Count; i++)
        {
            if(!_openEventDatas_Region.ContainsKey(result[i].ID))
            {
                 _openEventDatas_Region.Add(result[i].ID, result[i]);
            }
        }
    }

    /// <summary>
    /// Returns null until CreateOpenEventData_For_Region has run at least once.
    /// </summary>
    public static Dictionary<int, PParamData_One.Data_OpenEventInfo> GetAllData_OpenEventInfo()
    {
        return _openEventDatas_Region;
    }

    public static PParamData_One.Data_OpenEventInfo GetData_OpenEventInfo(int id)
    {
        // The map starts as null, so calling this before CreateOpenEventData_For_Region throws
        // NullReferenceException.
        if(_openEventDatas_Region.ContainsKey(id))
        {
            return _openEventDatas_Region[id];
        }

        return null;
    }
    /// <summary>
    /// Lives outside Destroy's reset, so it reflects whatever data was loaded when it was last
    /// built.
    /// </summary>
    private static Dictionary<int, PParamData_One.Data_OpenEventInfo> _openEventDatas_Region = null;
    #endregion

    #region 스킬 데이터 관련 로직

    /// <summary>
    /// Maps each replacement skill ID to its source skill ID. Add throws on a repeated RelaceID.
    /// </summary>
    public static void CreateSecondClassSkillToSrcSkill()
    {
        if(_SecondClassSkillID_To_Src_Dict!=null)
        {
            _SecondClassSkillID_To_Src_Dict.Clear();
        }
        else
        {
            _SecondClassSkillID_To_Src_Dict = new Dictionary<PParamData_One._ID_Skill, PParamData_One._ID_Skill>();
        }

        foreach (KeyValuePair<int, PParamData_One.Data_RelaceSkill> item in Instance.GetAllData_RelaceSkill())
        {
            PParamData_One._ID_Skill dstSkillID = (PParamData_One._ID_Skill)item.Value.RelaceID;
            PParamData_One._ID_Skill srcSkillID = (PParamData_One._ID_Skill)item.Value.SrcID;

            _SecondClassSkillID_To_Src_Dict.Add(dstSkillID, srcSkillID);
        }
    }

    public static PParamData_One._ID_Skill GetSrcSkillID(PParamData_One._ID_Skill secondSkillID)
    {
        // Until the cache is built, this falls back to a linear scan of the RelaceSkill rows. That
        // scan returns the first row in enumeration order whose RelaceID matches.
        if (_SecondClassSkillID_To_Src_Dict == null)
        {
            if(Instance!= null)
            {
                var skillData = Instance.GetAllData_RelaceSkill().FindData(delegate (PParamData_One.Data_RelaceSkill v) {
                    return v.RelaceID == (int)secondSkillID;
                });
                if( skillData != null )
                {
                    return (PParamData_One._ID_Skill)skillData.SrcID;
                }
                else
                {
                    return PParamData_One._ID_Skill.NONE;
                }
            }
            // Returns NONE when neither the cache nor Instance is available.
            return PParamData_One._ID_Skill.NONE;
        }

        if(_SecondClassSkillID_To_Src_Dict.ContainsKey(secondSkillID))
        {
            return _SecondClassSkillID_To_Src_Dict[secondSkillID];
        }

        // Returns NONE for an ID with no source entry in the cache.
        return PParamData_One._ID_Skill.NONE;
    }

    /// <summary>
    /// Stays null until CreateSecondClassSkillToSrcSkill runs, and GetSrcSkillID picks between its
    /// lookup paths based on that.
    /// </summary>
    private static Dictionary<PParamData_One._ID_Skill, PParamData_One._ID_Skill> _SecondClassSkillID_To_Src_Dict = null;
    #endregion

    #region 테이블 ID

    /// <summary>
    /// The tables whose text StringTable reads by table, column and id, numbered in the order of its
    /// switch (14 is Item, 17 Map, 34 TextTable).
    /// </summary>
    public enum _Table_ID
    {
        /// <summary>
        /// Entries take implicit consecutive values starting at 0, so inserting or reordering an
        /// entry shifts the value of every entry after it.
        /// </summary>
        GrowthAttributeInfo,
        Achievement,
        AllianceClasses,
        AllianceReward,
        CityFlightPathInfo,
        CostumeInfo,
        DeathMatchReward,
        DeathMathAIData,
        Gimmick,
        GuildSkillInfo,
        GuildDonationInfo,
        MVPReward,
        GuildActiveEnchant,
        Hero,
        Item,
        EquipPlusOption,
        LoadingContentGroupInfo,
        Map,
        Monster,
        Npc,
        NpcJob,
        ServerListInfo,
        LoginServerRegion,
        ShopGroup,
        ShopBase,
        ShopGoods,
        ShopTabGroup,
        ShopTab,
        ShopADBase,
        InAppPurchaseGoods,
        TermGoods,
        PrimiumShopMissionList,
        Skill,
        ComboEffect,
        TextTable,
        TitleBonus,
        TitleData,
        WingInfo,
        ContentsControll,
        CustomizingCategoryInfo,
        CustomizingPickerInfo,
        CustomizingColorPickerInfo,
        CustomizingSliderInfo,
        Options,
        SupportLanguage,
        Fairy,
        AdviceType,
        Advice,
        AdviceContents,
        BossEventInfo,
        PushInfo,
        CreditInfo,
        TextCutScene,
        SpecialAttendReward,
        EventBanner,
        EventShopGoods,
        EventShop,
        PurchaseGoodsEvent,
        EventMissionTitle,
        EventMission,
        SemiRegularAttendReward,
        RegularAttendReward,
        NewUserAttendReward,
        ReturnUserAttendReward,
        ConnectedTimeReward,
        EventCollabo,
        GuideInfo,
        GuideList,
        GuideParagraph,
        MacroChat,
        SpellPattern,
        DataReplace,
        OpenCondition,
        ContentsBlockInfo,
        PassiveCardInfo,
        PassiveCardAppraisal,
        SecondClass,
        QuestEvent,
        QuestMain_Arkand,
        QuestMain_Belzebue,
        QuestDaily_Arkand,
        QuestDaily_Belzebue,
        GuildQuest_Arkand,
        GuildQuest_Belzebue,
        QuestChapter,
        Talk,
        DragonBlood,
    }

    public enum TrackingType
    {
        /// <summary>
        /// ITEM takes the numeric value of _Table_ID.Item, so it changes whenever entries above
        /// Item are added, removed or reordered.
        /// </summary>
        ITEM = _Table_ID.Item,
    }
    #endregion
}
