/*
 * Holds one WingData per wing list group, created from the PParam wing table and updated from
 * server wing records that are routed by PParamID to their group. It also keeps the wing chosen
 * for display, an enchant ether counter, and three lists of applied stat effects that callers fill
 * and clear. The stat info types those lists carry are defined below. Queries scan the group map
 * for ownership, equip state and level totals.
 */
using System.Collections.Generic;

namespace PO
{
    public class WingContainer
    {
        /// <summary>
        /// Keyed by ListGroup. InitAllWingData fills it, and UpdateWingData rejects any group
        /// missing from it.
        /// </summary>
        private Dictionary<int, WingData> _allWingData = new Dictionary<int, WingData>();

        private List<WingStatInfo_TotalEffect> _applied_TotalWingLevelEffectList = new List<WingStatInfo_TotalEffect>();
        private List<WingStatInfo_Equip> _applied_EquipWingEffectList = new List<WingStatInfo_Equip>();
        private List<WingStatInfo_PossessionEffect> _applied_PossessionEffectList = new List<WingStatInfo_PossessionEffect>();

        public PParam3.PParamData_One._ID_WingInfo DISPLAY_WING_ID
        {
            get
            {
                return _displayWingID;
            }
        }
        private PParam3.PParamData_One._ID_WingInfo _displayWingID;

        private int _enchantEther = 0;

        public void InitAllWingData()
        {
            var wingEnumerator = PParam.Instance.GetAllData_WingInfo().GetEnumerator();
            while (wingEnumerator.MoveNext())
            {
                PParam3.PParamData_One.Data_WingInfo pparamData = wingEnumerator.Current.Value;
                // The first table row seen for a group fixes the PParamID its WingData starts
                // with, and later rows of that group are skipped. Calling this again adds only
                // groups not yet present.
                if (_allWingData.ContainsKey(pparamData.ListGroup))
                {
                    // already findded same wing group.
                }
                else
                {
                    _allWingData.Add(pparamData.ListGroup, new WingData(pparamData.ID));
                }
            }
        }

        public void SetDisplayWingByPparamID(PParam3.PParamData_One._ID_WingInfo pparamID)
        {
            _displayWingID = pparamID;
        }

        public void SetDisplayWingByItemIdx(long wingItemIdx)
        {
            // Looks for the WingData whose DB_Idx equals the item index. When none matches, the
            // display ID becomes INVALID.
            var wingData = PParam.FindData(_allWingData, x => x.DB_Idx == wingItemIdx);
            if (wingData != null)
            {
                _displayWingID = (PParam3.PParamData_One._ID_WingInfo)wingData.PParamID;
            }
            else
            {
                _displayWingID = PParam3.PParamData_One._ID_WingInfo.INVALID;
            }
        }

        public int GetEnchantEther()
        {
            return _enchantEther;
        }
        public void ResetEnchantEther()
        {
            _enchantEther = 0;
        }
        public void AddEnchantEhter(int deltaEther)
        {
            // No bounds are applied, and negative deltas lower the total. Only ResetEnchantEther
            // sets it back to 0; neither Clear nor Reset does.
            _enchantEther += deltaEther;
        }

        #region Function

        public void UpdateWingData(List<Shared.WingData> wingDataList)
        {
            for(int i = 0; i  < wingDataList.Count; i++)
            {
                // Each entry goes through the single-item overload, so a rejected entry is logged
                // and skipped while the rest still apply.
                UpdateWingData(wingDataList[i]);
            }
        }

        public void UpdateWingData(Shared.WingData wingData)
        {
            // Resolves the record's PParamID to its table row, then maps the row's ListGroup to
            // the stored WingData. An unknown PParamID, or a group missing from the map, logs an
            // error and returns without changes.
            var wingPParamData = PParam.Instance.GetData_WingInfo(wingData.PParamID);
            if (wingPParamData == null)
            {
                Logger.error("등록되지 않은 날개의 데이터 업데이트를 요청함. PParamID : {0}", (PParam3.PParamData_One._ID_WingInfo) wingData.PParamID);
                return;
            }

            if (false == _allWingData.ContainsKey(wingPParamData.ListGroup))
            {
                Logger.error("등록되지 않은 그룹ID로 업데이트를 요청했다. groupID : {0}", wingPParamData.ListGroup);
                return;
            }

            // 갱신
            _allWingData[wingPParamData.ListGroup].UpdateWingInfo(wingData);
        }

        public WingData GetWingDataByPparamID(int wingID)
        {
            return GetWingDataByPparamID((PParam3.PParamData_One._ID_WingInfo)wingID);
        }

        public bool HasWingCheckByPParamID(PParam3.PParamData_One._ID_WingInfo wingID)
        {
            return HasWingCheckByPParamID((int)wingID);
        }

        public bool HasWingCheckByPParamID(int wingID)
        {
            // Returns true only when the table row exists, its group is in the map, and that
            // WingData has HasItem set.
            var wingPParamData = PParam.Instance.GetData_WingInfo(wingID);
            if (wingPParamData == null)
                return false;

            WingData desiredWing = GetWingDataByGroupID(wingPParamData.ListGroup);
            if (desiredWing == null)
                return false;

            if (desiredWing.HasItem == false)
                return false;

            return true;
        }

        public WingData GetWingDataByPparamID(PParam3.PParamData_One._ID_WingInfo wingID)
        {
            WingData desiredWing = null;
            // A linear scan comparing each WingData's own PParamID, so a table ID that no WingData
            // currently carries returns null even if its group exists.
            var eumerator = _allWingData.GetEnumerator();
            while (eumerator.MoveNext())
            {
                WingData wingData = eumerator.Current.Value;
                if (wingData.PParamID == (int) wingID)
                {
                    desiredWing = wingData;
                    break;
                }
            }
            return desiredWing;
        }

        public WingData GetWingDataByGroupID(int groupID)
        {
            WingData desiredWing = null;
            _allWingData.TryGetValue(groupID,  out desiredWing);
            return desiredWing;
        }

        public List<WingData> GetAllWingDataList()
        {
            // Builds a new list on each call, in dictionary enumeration order.
            List<WingData> returnList = new List<WingData>();
            var eumerator = _allWingData.GetEnumerator();
            while (eumerator.MoveNext())
            {
                returnList.Add(eumerator.Current.Value);
            }
            return returnList;
        }

        public bool IsExistWing()
        {
            return PParam.ExistsData(_allWingData, x => x.HasItem);
        }

        public WingData GetEquippedWing()
        {
            // Searches the group map for a WingData with IsEquipped set.
            return PParam.FindData(_allWingData, x => x.IsEquipped);
        }

        public int GetTotalWingLevel()
        {
            int total = 0;
            var eunmerator = _allWingData.GetEnumerator();
            while (eunmerator.MoveNext())
            {
                var wingData = eunmerator.Current.Value;
                // Only owned wings count. Three owned wings at enchant levels 5, 2 and 0 total 7,
                // and an unowned wing adds nothing.
                if (wingData.HasItem)
                {
                    total += wingData.EnchantLevel;
                }
            }
            return total;
        }

        public int PossessionCount()
        {
            int total = 0;
            var eunmerator = _allWingData.GetEnumerator();
            while (eunmerator.MoveNext())
            {
                if (eunmerator.Current.Value.HasItem)
                {
                    total++;
                }
            }
            return total;
        }

        public void AddTotalWingLevelEffect(List<WingStatInfo_TotalEffect> totalEffectStatList)
        {
            // AddRange appends, so adding the same effects twice without the matching Clear call
            // duplicates them. A null list throws ArgumentNullException.
            _applied_TotalWingLevelEffectList.AddRange(totalEffectStatList);
        }

        public void AddEquipWingEffect(List<WingStatInfo_Equip> equipStatList)
        {
            _applied_EquipWingEffectList.AddRange(equipStatList);
        }

        public void AddPossessionEffect(List<WingStatInfo_PossessionEffect> possessionStatList)
        {
            _applied_PossessionEffectList.AddRange(possessionStatList);
        }

        public List<WingStatInfo_TotalEffect> GetTotalWingLevelEffect()
        {
            // Returns the live list, not a copy.
            return _applied_TotalWingLevelEffectList;
        }

        public List<WingStatInfo_Equip> GetEquipWingEffect()
        {
            return _applied_EquipWingEffectList;
        }

        public List<WingStatInfo_PossessionEffect> GetPossessionEffect()
        {
            return _applied_PossessionEffectList;
        }

        public void ClearAppliedTotalWingLevelEffect()
        {
            _applied_TotalWingLevelEffectList.Clear();
        }

        public void ClearAppliedEquipWingEffect()
        {
            _applied_EquipWingEffectList.Clear();
        }

        public void ClearAppliedPossessionEffect()
        {
            _applied_PossessionEffectList.Clear();
        }

        public void Reset()
        {
            // Empties only the three effect lists; wing data, the display ID and ether stay as
            // they are.
            _applied_TotalWingLevelEffectList.Clear();
            _applied_EquipWingEffectList.Clear();
            _applied_PossessionEffectList.Clear();
        }

        public void Clear()
        {
            _allWingData.Clear();
            _applied_TotalWingLevelEffectList.Clear();
            _applied_EquipWingEffectList.Clear();
            _applied_PossessionEffectList.Clear();

            // After this, InitAllWingData has to run again before UpdateWingData can find any
            // group. The display ID and ether counter are not touched.
            SingletonMB<ResourceManager>.Instance.Cleanup();
        }

        #endregion
    }

    /// <summary>
    /// Base pair of a stat ID and its value. The effect types below extend it with the condition
    /// each one carries.
    /// </summary>
    public class WingStatInfo
    {
        public PParam3.PParamData_One._ID_StatInfo StatType;
        public int Value;

        public WingStatInfo(PParam3.PParamData_One._ID_StatInfo type, int value)
        {
            StatType = type;
            Value = value;
        }
    }

    /// <summary>
    /// 보관중인 날개의 효과
    /// </summary>
    public class WingStatInfo_Equip : WingStatInfo
    {
        public bool IsOpen; // 개방상태
        public int OpenGrade;

        public WingStatInfo_Equip(PParam3.PParamData_One._ID_StatInfo type, int value, int openGrade, bool isOpen)
            : base(type, value)
        {
            OpenGrade = openGrade;
            IsOpen = isOpen;
        }
    }

    /// <summary>
    /// 날개의 레벨 합계에 따른 증가량
    /// </summary>
    public class WingStatInfo_TotalEffect : WingStatInfo
    {
        public int LevelEffecStep;

        public WingStatInfo_TotalEffect(PParam3.PParamData_One._ID_StatInfo type, int value, int levelEffectStep)
            : base(type, value)
        {
            LevelEffecStep = levelEffectStep;
        }
    }

    /// <summary>
    /// 날개의 승급에 따른 증가량.
    /// </summary>
    public class WingStatInfo_Promotion : WingStatInfo
    {
        public bool AddedStat;
        public bool IsShow;

        public WingStatInfo_Promotion(PParam3.PParamData_One._ID_StatInfo type, int value, bool addedStat, bool isShow)
            : base(type, value)
        {
            AddedStat = addedStat;
            IsShow = isShow;
        }

    }

    /// <summary>
    /// 날개 보유에 따른 증가량
    /// </summary>
    public class WingStatInfo_PossessionEffect : WingStatInfo
    {
        public int PossessionCount;

        public WingStatInfo_PossessionEffect(PParam3.PParamData_One._ID_StatInfo type, int value, int possessionCount)
            : base(type, value)
        {
            PossessionCount = possessionCount;
        }
    }
}
