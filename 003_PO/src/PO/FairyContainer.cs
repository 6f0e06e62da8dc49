/*
 * Builds, from PParam table data, one FairyInfo per fairy with its grades and per-grade level
 * lists, then attaches server data to them and tracks which one is equipped. Init must run first:
 * it fills the list and the ID-to-position map that UpdateFairy and FindFairyInfoByPParamID index
 * into. CalcTotalPossessionStat caches the summed stats of obtained fairies, and callers read them
 * through TotalPossessionStat. Skill cooldowns live in a lazily created list: SetSkillCooltime
 * fills it, update counts it down each tick, IsEnd_CoolTime reads it, and UpdateFairy empties it.
 */
using System.Collections;
using System.Collections.Generic;

namespace PO
{
    /// <summary>
    /// Pairs a skill with its remaining cooldown; entries are found by comparing skillInfo with ==
    /// against the caller's skill object.
    /// </summary>
    public class FairyCoolTimeInfo
    {
        // 스킬정보
        public FairySkillInfo skillInfo = null;

        // 쿨타임
        public float coolTime = 0.0f;
    }
   
    public class FairyContainer
    {
        List<FairyInfo> _fairyInfos = new List<FairyInfo>();
        /// <summary>
        /// Maps a fairy's table key to its position in _fairyInfos, so lookups by table ID need no
        /// scan.
        /// </summary>
        Dictionary<int, int> _fairyInfoIndexMap = new Dictionary<int, int>();
        /// <summary>
        /// Set or cleared only by UpdateFairy; null when no update has reported an equipped fairy.
        /// </summary>
        FairyInfo _equippedFairyInfo = null;
        /// <summary>
        /// Rebuilt from scratch by CalcTotalPossessionStat and stale until that is called again.
        /// </summary>
        Dictionary<PParam3.PParamData_One._ID_StatInfo, int> _totalPossessionStat = new Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);
        Dictionary<int, List<FairyGradeInfo>> _fairyGradeInfos;
        /// <summary>
        /// Created on the first SetSkillCooltime; while null, every reader treats every cooldown as
        /// finished.
        /// </summary>
        List<FairyCoolTimeInfo> _fairyCooltimeInfos = null;
        
        public List<FairyInfo> FairyInfos
        {
            get { return _fairyInfos; }
        }

        public Dictionary<PParam3.PParamData_One._ID_StatInfo, int> TotalPossessionStat
        {
            get { return _totalPossessionStat; }
        }

        public Dictionary<int, List<FairyGradeInfo>> FairyGradeInfos
        {
            get { return _fairyGradeInfos; }
        }

        public FairyInfo EquippedFairyInfo
        {
            get { return _equippedFairyInfo; }
        }

        public void Init()
        {
            // Level rows grouped by the pair (GroupID, GradeInfo), so each grade of each group
            // gets its own list of level rows.
            var levelGroups = new MultiKeyDictionary<int, int, List<PParam3.PParamData_One.Data_FairyLevelInfo>>();

            var itLevelInfo = PParam.Instance.GetAllData_FairyLevelInfo().GetEnumerator();
            while (itLevelInfo.MoveNext())
            {
                var pdLevelInfo = itLevelInfo.Current.Value;
                if (levelGroups.ContainsKey(pdLevelInfo.GroupID, pdLevelInfo.GradeInfo))
                {
                    levelGroups[pdLevelInfo.GroupID, pdLevelInfo.GradeInfo].Add(pdLevelInfo);
                }
                else
                {
                    var newLevelGroup = new List<PParam3.PParamData_One.Data_FairyLevelInfo>();
                    newLevelGroup.Add(pdLevelInfo);
                    levelGroups.Add(pdLevelInfo.GroupID, pdLevelInfo.GradeInfo, newLevelGroup);
                }
            }

            var levelGroupsIterator = levelGroups.Values.GetEnumerator();
            while (levelGroupsIterator.MoveNext())
            {
                // Sorted by FairyLevel so index n holds level n+1; FairyInfo relies on this when
                // it indexes level lists with EnchantLevel - 1.
                levelGroupsIterator.Current.Sort((x, y) =>
                {
                    return x.FairyLevel.CompareTo(y.FairyLevel);
                });
            }

            _fairyGradeInfos = new Dictionary<int, List<FairyGradeInfo>>();
            var itGradeInfo = PParam.Instance.GetAllData_FairyGradeInfo().GetEnumerator();
            while (itGradeInfo.MoveNext())
            {
                var pdGradeInfo = itGradeInfo.Current.Value;
                // Every grade row needs a level group with the same GroupID and grade, because the
                // indexer is read without a ContainsKey check.
                var newGradeInfo = new FairyGradeInfo(pdGradeInfo, levelGroups[pdGradeInfo.GroupID, pdGradeInfo.FairyGrade]);
                if (_fairyGradeInfos.ContainsKey(pdGradeInfo.GroupID))
                {
                    _fairyGradeInfos[pdGradeInfo.GroupID].Add(newGradeInfo);
                }
                else
                {
                    var newGradeInfos = new List<FairyGradeInfo>();
                    newGradeInfos.Add(newGradeInfo);

                    _fairyGradeInfos.Add(pdGradeInfo.GroupID, newGradeInfos);
                }
            }

            var gradeInfosIterator = _fairyGradeInfos.GetEnumerator();
            while (gradeInfosIterator.MoveNext())
            {
                // Sorted by FairyGrade so index n holds grade n+1, matching the grade - 1 indexing
                // in FairyInfo.
                gradeInfosIterator.Current.Value.Sort((x, y) => 
                {
                    return x.PParamData.FairyGrade.CompareTo(y.PParamData.FairyGrade);
                });
            }

            // Clearing both collections lets Init run again without duplicate keys in the index
            // map.
            _fairyInfos.Clear();
            _fairyInfoIndexMap.Clear();

            var idxNum = 0;
            var itFairyInfo = PParam.Instance.GetAllData_Fairy().GetEnumerator();
            while (itFairyInfo.MoveNext())
            {
                // The fairy's ID must be a GroupID in the grade table, or the dictionary indexer
                // throws KeyNotFoundException. A new FairyInfo has no server data, so it starts
                // unobtained.
                FairyInfo newFairyInfo = new FairyInfo(itFairyInfo.Current.Value, _fairyGradeInfos[itFairyInfo.Current.Value.ID]);
                _fairyInfos.Add(newFairyInfo);
                // Stores the position just added; for example, the third fairy enumerated maps to
                // 2.
                _fairyInfoIndexMap.Add(itFairyInfo.Current.Key, idxNum++);
            }
        }

        public void UpdateFairy(Shared.FairyData dbData)
        {
            // Throws if Init did not load this PParamID.
            var fairyInfo = FindFairyInfoByPParamID(dbData.PParamID);
            fairyInfo.DBData = dbData;

            // The most recent update flagged IsEquipped becomes the equipped fairy; an unequip
            // update clears the field only if it names the fairy currently held.
            if (fairyInfo.DBData.IsEquipped)
                _equippedFairyInfo = fairyInfo;
            else
            {
                if (fairyInfo == _equippedFairyInfo)
                    _equippedFairyInfo = null;
            }

            // Any fairy update drops every stored cooldown, so all skills read as ready
            // afterwards.
            if (_fairyCooltimeInfos != null)
                _fairyCooltimeInfos.Clear();
        }

        public FairyInfo FindFairyInfoByPParamID(int pparamID)
        {
            var index = _fairyInfoIndexMap[pparamID];
            return _fairyInfos[index];
        }

        public FairyInfo FindFairyInfoByServerIdx(long fairyIdx)
        {
            // Linear scan that skips unobtained fairies, whose DBData is null; returns null when
            // no obtained fairy has this server index.
            for(int i=0; i< FairyInfos.Count; i++)
            {
                var fairyInfo = FairyInfos[i];
                if (!fairyInfo.IsObtained)
                    continue;

                if (fairyInfo.DBData.FairyIdx != fairyIdx)
                    continue;

                return fairyInfo;
            }

            return null;
        }

        public void CalcTotalPossessionStat()
        {
            // Starts empty so repeated calls do not count anything twice.
            _totalPossessionStat.Clear();

            // Merges one fairy's stats into the total, adding to existing keys; two fairies giving
            // 10 and 5 of the same stat leave 15.
            System.Action<Dictionary<PParam3.PParamData_One._ID_StatInfo, int>> addStatFunc = ((stats) =>
            {
                var statItet = stats.GetEnumerator();
                while (statItet.MoveNext())
                {
                    var key = statItet.Current.Key;
                    var value = statItet.Current.Value;

                    if (_totalPossessionStat.ContainsKey(key))
                        _totalPossessionStat[key] += value;
                    else
                        _totalPossessionStat.Add(key, value);
                }
            });

            for (int i = 0; i < _fairyInfos.Count; i++)
            {
                var fairyInfo = _fairyInfos[i];
                // Unobtained fairies add nothing here, although CalcFairyStat on its own would
                // report their grade 1, level 1 stats.
                if (!fairyInfo.IsObtained)
                    continue;

                var stats = fairyInfo.CalcFairyStat();
                addStatFunc(stats);
            }
        }

        public void SetSkillCooltime(FairySkillInfo destInfo, float coolTime)
        {
            if (_fairyCooltimeInfos == null)
                _fairyCooltimeInfos = new List<FairyCoolTimeInfo>();

            // 리스트에 이미 있는값이면 갱신
            var result = _fairyCooltimeInfos.Find((v) => { return v.skillInfo == destInfo; });
            // Overwrites rather than adds, so setting 5 on a skill with 2 left leaves 5.
            if (result != null)
            {
                result.coolTime = coolTime;
                return;
            }

            // 없는값이면 추가
            FairyCoolTimeInfo newInfo = new FairyCoolTimeInfo();
            newInfo.skillInfo = destInfo;
            newInfo.coolTime = coolTime;
            _fairyCooltimeInfos.Add(newInfo);
        }

        public bool IsEnd_CoolTime(FairySkillInfo destInfo)
        {
            if (_fairyCooltimeInfos == null)
                return true;

            var result = _fairyCooltimeInfos.Find((v) => { return v.skillInfo == destInfo; });
            // A skill that was never registered counts as ready, and so does one whose time has
            // reached zero or dropped below it.
            if (result == null || result.coolTime <= 0.0f)
                return true;

            return false;
        }

        public void update(float elasedTime)
        {
            if (_fairyCooltimeInfos == null)
                return;

            for(int i=0; i< _fairyCooltimeInfos.Count; i++)
            {
                // Finished entries stay in the list but are not decremented further, so a value
                // ends at most one tick below zero: 3.0 with ticks of 1.2 goes to 1.8, 0.6, -0.6
                // and then stays there.
                if (_fairyCooltimeInfos[i].coolTime <= 0.0f)
                    continue;

                _fairyCooltimeInfos[i].coolTime -= elasedTime;
            }
        }
    }
}
