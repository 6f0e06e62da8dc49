/*
 * Holds one fairy's table data, its ordered grade list and, once obtained, its server record, and
 * derives from them what callers ask for: unlock and upgrade costs, whether the account can afford
 * them, current stats, and the active skill in each of two slots. Grade and EnchantLevel in the
 * server record are 1-based and index the grade list and each grade's level rows with minus one. A
 * null server record means the fairy is not obtained, and most members then return false, null,
 * zero or grade 1 values. Affordability checks read gold and item counts from the Account
 * singleton.
 */
using System;
using System.Collections.Generic;

namespace PO
{
    public class FairyInfo
    {
        Shared.FairyData _dbData;
        PParam3.PParamData_One.Data_Fairy _pparamData;
        List<FairyGradeInfo> _gradeInfos;
        List<FairyStatOpenInfo> _statOpenInfo;

        public Shared.FairyData DBData { get { return _dbData; } set { _dbData = value; } }
        public PParam3.PParamData_One.Data_Fairy PParamData { get { return _pparamData; } }
        public List<FairyGradeInfo> GradeInfos { get { return _gradeInfos; } }
        public List<FairyStatOpenInfo> StatOpenInfo { get { return _statOpenInfo; } }
        
        /// <summary>
        /// Copy constructor: it builds a new FairyData and copies the fields, so changes to the
        /// copy's record leave the source alone, while the table data, grade list and stat-open
        /// list are shared references.
        /// </summary>
        public FairyInfo(FairyInfo fairyInfo)
        {
            _dbData = new Shared.FairyData();
            _dbData.FairyIdx = fairyInfo.DBData.FairyIdx;
            _dbData.PParamID = fairyInfo.DBData.PParamID;
            _dbData.IsEquipped = fairyInfo.DBData.IsEquipped;
            _dbData.energy = fairyInfo.DBData.energy;
            _dbData.EnchantLevel = fairyInfo.DBData.EnchantLevel;
            _dbData.grade = fairyInfo.DBData.grade;

            _pparamData = fairyInfo.PParamData;
            _gradeInfos = fairyInfo.GradeInfos;
            _statOpenInfo = fairyInfo.StatOpenInfo;
        }

        /// <summary>
        /// Builds the stat-open list from the first level row of each grade and leaves the server
        /// record null, so the fairy starts unobtained.
        /// </summary>
        public FairyInfo(PParam3.PParamData_One.Data_Fairy pparamData, List<FairyGradeInfo> gradeInfos)
        {
            _pparamData = pparamData;

            _statOpenInfo = new List<FairyStatOpenInfo>();
            var existStatID = new HashSet<PParam3.PParamData_One._ID_StatInfo>();
            // Skips Empty and any stat type already seen, so each type is tagged with the first
            // grade in gradeInfos order that offers it. With the ascending order Init produces,
            // that is the lowest such grade: a stat offered on grades 1 and 3 is recorded once,
            // with grade 1 and grade 1's value.
            Action<PParam3.PParamData_One._ID_StatInfo, int, int> func = (statType, statValue, grade) =>
            {
                if (statType == PParam3.PParamData_One._ID_StatInfo.Empty)
                    return;

                if (existStatID.Contains(statType))
                    return;
                existStatID.Add(statType);

                var newInfo = new FairyStatOpenInfo();
                newInfo.grade = grade;
                newInfo.statType = statType;
                newInfo.statValue = statValue;

                _statOpenInfo.Add(newInfo);
            };

            _statOpenInfo.Sort((x, y) =>
            {
                return x.grade.CompareTo(y.grade);
            });

            // Reads only PParamLevelDatas[0], so every grade needs at least one level row.
            foreach (var gradeInfo in gradeInfos)
            {
                func((PParam3.PParamData_One._ID_StatInfo)gradeInfo.PParamLevelDatas[0].BonusStatID_01, gradeInfo.PParamLevelDatas[0].BonusStatValue_01, gradeInfo.PParamData.FairyGrade);
                func((PParam3.PParamData_One._ID_StatInfo)gradeInfo.PParamLevelDatas[0].BonusStatID_02, gradeInfo.PParamLevelDatas[0].BonusStatValue_02, gradeInfo.PParamData.FairyGrade);
                func((PParam3.PParamData_One._ID_StatInfo)gradeInfo.PParamLevelDatas[0].BonusStatID_03, gradeInfo.PParamLevelDatas[0].BonusStatValue_03, gradeInfo.PParamData.FairyGrade);
            }

            _gradeInfos = gradeInfos;
        }

        // 현재 단계정보
        FairySkillInfo skillInfo_00 = null;
        /// <summary>
        /// Each read refreshes and returns the same cached object, so anyone holding an earlier
        /// reference sees the new values.
        /// </summary>
        public FairySkillInfo SkillInfo_00
        {
            get
            {
                if (skillInfo_00 == null)
                    skillInfo_00 = new FairySkillInfo();

                // Turns the grade into a 0-based index into _gradeInfos; an unobtained fairy
                // starts from index 0 with zero energy.
                int grade = IsObtained ? DBData.grade - 1 : 0;
                int energy = IsObtained? DBData.energy : 0;
                int appendBuff = 0;

                // Stops at the first energy row, in enumeration order, whose EnergyValueMax is at
                // least the fairy's energy; with maxima 100 and 200 and energy 150, the second row
                // is selected.
                var iterator = PParam.Instance.GetAllData_FairyEnergyInfo().GetEnumerator();
                while (iterator.MoveNext())
                {
                    if (iterator.Current.Value.EnergyValueMax >= energy)
                        break;
                }
                // If no row qualifies, the enumerator has run past its end; the catch logs the
                // energy and the bonus stays 0.
                try { appendBuff = iterator.Current.Value.AddSkillUseRate_01; }
                catch (Exception) { Logger.error("DB 이슈 : FairyEnergyInfo EnergyValueMax 값이 초과됨 : {0}", DBData.energy); }

                int i = grade;
                // Scans from the current grade upward and takes the first grade with a nonzero
                // SkillID_01, so when the current grade has no skill in this slot, the next grade
                // that has one is shown. If no grade has one, the cached object keeps its previous
                // values.
                for(; i < _gradeInfos.Count; i++)
                {
                    var gradeInfo = _gradeInfos[i];
                    if(gradeInfo.PParamData.SkillID_01 != 0)
                    {
                        skillInfo_00.SkillID = gradeInfo.PParamData.SkillID_01;
                        // Adds the energy row's bonus to the grade's base rate; a base of 20 and a
                        // bonus of 5 give 25.
                        skillInfo_00.SkillUseRate = gradeInfo.PParamData.SkillUseRate_01 + appendBuff;
                        skillInfo_00.UseEnergy = gradeInfo.PParamData.UseEnergy_01;
                        skillInfo_00.Grade = gradeInfo.PParamData.FairyGrade;
                        skillInfo_00.Level = gradeInfo.PParamData.SkillID_01_Lv;
                        break;
                    }
                }

                return skillInfo_00;
            }
        }

        FairySkillInfo skillInfo_01 = null;
        /// <summary>
        /// Same lookup as SkillInfo_00, for the second skill slot, using the _02 columns.
        /// </summary>
        public FairySkillInfo SkillInfo_01
        {
            get
            {
                if (skillInfo_01 == null)
                    skillInfo_01 = new FairySkillInfo();

                int grade = IsObtained ? DBData.grade - 1 : 0;
                int energy = IsObtained ? DBData.energy : 0;
                int appendBuff = 0;

                var iterator = PParam.Instance.GetAllData_FairyEnergyInfo().GetEnumerator();
                while (iterator.MoveNext())
                {
                    if (iterator.Current.Value.EnergyValueMax >= energy)
                        break;
                }
                try { appendBuff = iterator.Current.Value.AddSkillUseRate_02; }
                catch (Exception) { Logger.error("DB 이슈 : FairyEnergyInfo EnergyValueMax 값이 초과됨 : {0}", DBData.energy); }

                int i = grade;
                for (; i < _gradeInfos.Count; i++)
                {
                    var gradeInfo = _gradeInfos[i];
                    if (gradeInfo.PParamData.SkillID_02 != 0)
                    {
                        skillInfo_01.SkillID = gradeInfo.PParamData.SkillID_02;
                        skillInfo_01.SkillUseRate = gradeInfo.PParamData.SkillUseRate_02 + appendBuff;
                        skillInfo_01.UseEnergy = gradeInfo.PParamData.UseEnergy_02;
                        skillInfo_01.Grade = gradeInfo.PParamData.FairyGrade;
                        skillInfo_01.Level = gradeInfo.PParamData.SkillID_02_Lv;
                        break;
                    }
                }

                return skillInfo_01;
            }
        }

        // 현재 단계정보 - 백그라운드일때도 data 정보를 읽어야함
        public FairySkillInfo SkillInfo_00_ForLocal
        {
            get
            {
                // Computes only when nothing is cached yet; after that it returns the last
                // computed values without reading PParam or the server record again.
                if (skillInfo_00 == null)
                    return SkillInfo_00;

                return skillInfo_00;
            }
        }

        public FairySkillInfo SkillInfo_01_ForLocal
        {
            get
            {
                if (skillInfo_01 == null)
                    return SkillInfo_01;

                return skillInfo_01;
            }
        }
        
        // 획득조건
        public bool IsObtained
        {
            get
            {
                // FairyContainer.UpdateFairy attaches the server record; until then the fairy
                // counts as unobtained.
                return _dbData != null;
            }
        }

        public bool IsObtainable
        {
            get
            {
                // Unlocking needs the gold cost of the first grade's first level row and enough of
                // the part item. Both of those costs are the unlock price, so an obtained fairy
                // never qualifies.
                if (IsObtained)
                    return false;

                int gold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
                if (NeedObtainGoldCost > gold)
                    return false;

                if (NeedFairyPartCnt > Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(NeedFairyPartID))
                    return false;

                return true;
            }
        }

        // 강화조건
        public bool IsMaxGrade
        {
            get
            {
                if (!IsObtained)
                    return false;

                // Grades are 1-based, so with three grade rows, grade 3 is the maximum.
                return _dbData.grade == _gradeInfos.Count;
            }
        }

        public bool IsMaxLevel
        {
            get
            {
                if (!IsObtained)
                    return false;

                // True when the enchant level equals the current grade's number of level rows, for
                // example level 5 of a grade with five rows.
                return _gradeInfos[_dbData.grade - 1].PParamLevelDatas.Count == _dbData.EnchantLevel;
            }
        }

        public int MaxLevel
        {
            get
            {
                if (!IsObtained)
                    return 0;

                return _gradeInfos[_dbData.grade - 1].PParamLevelDatas.Count;
            }
        }

        /// <summary>
        /// Sums the gold and items of the next count levels, merging repeated item IDs, and
        /// compares the totals with the account; two levels that each need 3 of the same item
        /// require 6 in stock.
        /// </summary>
        public bool IsEnchantable(int count = 1, bool checkLevel = false)
        {
            if (!IsObtained)
                return false;

            if (IsMaxLevel)
                return false;

            if (IsEvolutionable)
                return false;

            // With checkLevel set, the hero's Level plus BeyondLevel must reach
            // Config.FairyBadgeLevel; IsActiveBadge passes true here.
            if (checkLevel && Singleton<Account>.Instance.CurrentHeroData.Level + Singleton<Account>.Instance.CurrentHeroData.BeyondLevel < Config.FairyBadgeLevel)
                return false;

            var infos = NextUpgradeLevelInfos(count);

            int needGold = 0;
            var needMaterialcounts = new Dictionary<int, int>();
            Action<int, int> action = (itemID, needCount) =>
            {
                if(needMaterialcounts.ContainsKey(itemID))
                {
                    needMaterialcounts[itemID] += needCount;
                    return;
                }

                needMaterialcounts.Add(itemID, needCount);
            };
            for(int i=0; i<infos.Count; i++)
            {
                var info = infos[i];
                needGold += info.NeedEnchantGoldCost;
                action(info.NeedEnchantItemID_01, info.NeedEnchantItemValue_01);
                action(info.NeedEnchantItemID_02, info.NeedEnchantItemValue_02);
                action(info.NeedEnchantItemID_03, info.NeedEnchantItemValue_03);
            }

            int gold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
            if (needGold > gold)
                return false;

            foreach (var pair in needMaterialcounts)
            {
                if (pair.Value > Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(pair.Key))
                    return false;
            }
            return true;
        }

        public bool IsEvolutionable
        {
            get
            {
                if (!IsObtained)
                    return false;

                if (!IsMaxLevel)
                    return false;

                if (IsMaxGrade)
                    return false;

                // At the max level of a grade that is not the last, NextUpgradeLevelInfos skips
                // the exhausted grade and returns the next grade's first level row, whose costs
                // are used as the evolution price.
                var infos = NextUpgradeLevelInfos();
                int gold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
                if (infos[0].NeedEnchantGoldCost > gold)
                    return false;

                if (infos[0].NeedEnchantItemValue_01 > Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(infos[0].NeedEnchantItemID_01))
                    return false;

                if (infos[0].NeedEnchantItemValue_02 > Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(infos[0].NeedEnchantItemID_02))
                    return false;

                if (infos[0].NeedEnchantItemValue_03 > Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(infos[0].NeedEnchantItemID_03))
                    return false;

                return true;
            }
        }
        
        public string ModelPrefabName
        {
            get
            {
                // An unobtained fairy is never at max grade, so it shows the base prefab.
                if (!IsMaxGrade)
                    return PParamData.PrefabName;
                else
                    return PParamData.FinalPrefabName;
            }
        }

        public string IconName
        {
            get
            {
                if (!IsMaxGrade)
                    return PParamData.IconName;
                else
                    return PParamData.FinalIconName;
            }
        }

        public int NeedFairyPartID
        {
            get
            {
                // For an obtained fairy below max grade, the 1-based grade is already the 0-based
                // index of the next grade, so the part comes from that grade's first level row.
                // Otherwise it comes from the first grade's first row, the unlock part.
                if (!IsObtained || IsMaxGrade)
                    return _gradeInfos[0].PParamLevelDatas[0].NeedEnchantItemID_01;
                else
                    return _gradeInfos[_dbData.grade].PParamLevelDatas[0].NeedEnchantItemID_01;
            }
        }

        public int NeedFairyPartCnt
        {
            get
            {
                if (!IsObtained || IsMaxGrade)
                    return _gradeInfos[0].PParamLevelDatas[0].NeedEnchantItemValue_01;
                else
                    return _gradeInfos[_dbData.grade].PParamLevelDatas[0].NeedEnchantItemValue_01;
            }
        }

        public int NeedObtainGoldCost
        {
            // The unlock price is the gold cost of the first grade's first level row.
            get { return _gradeInfos[0].PParamLevelDatas[0].NeedEnchantGoldCost; }
        }

        public FairyGradeInfo CurrentGradeInfo
        {
            get
            {
                if (!IsObtained)
                    return null;

                return _gradeInfos[_dbData.grade - 1];
            }
        }

        public PParam3.PParamData_One.Data_FairyLevelInfo CurrentLevelInfo
        {
            get
            {
                if (!IsObtained)
                    return null;
                
                // EnchantLevel is 1-based within the current grade's level rows.
                return _gradeInfos[_dbData.grade - 1].PParamLevelDatas[_dbData.EnchantLevel - 1];
            }
        }

        /// <summary>
        /// Collects up to count level rows after the current one, moving into later grades when the
        /// current grade runs out.
        /// </summary>
        public List<PParam3.PParamData_One.Data_FairyLevelInfo> NextUpgradeLevelInfos(int count = 1)
        {
            var retVal = new List<PParam3.PParamData_One.Data_FairyLevelInfo>();
            if (!IsObtained)
                return retVal;

            int level = _dbData.EnchantLevel;
            for (int i = _dbData.grade - 1; i < _gradeInfos.Count; i++)
            {
                var gradeInfo = _gradeInfos[i];

                int upNum = count;
                // Limits the take to the rows left in this grade. For grade 1 with 5 rows, level 3
                // and count 4, it takes indices 3 and 4, then indices 0 and 1 of grade 2, and
                // returns 4 rows.
                if (count > gradeInfo.PParamLevelDatas.Count - level)
                    upNum = gradeInfo.PParamLevelDatas.Count - level;

                retVal.AddRange(gradeInfo.PParamLevelDatas.GetRange(level, upNum));

                count -= upNum;
                // If the last grade runs out first, the list is shorter than requested; at max
                // grade and max level it is empty.
                if (count == 0)
                    break;

                level = 0;
            }
            return retVal;
        }

        public Dictionary<PParam3.PParamData_One._ID_StatInfo, int> CalcFairyStat()
        {
            // An unobtained fairy reports the stats of grade 1, level 1.
            int grade = !IsObtained ? 1 : _dbData.grade;
            int enchantLevel = !IsObtained ? 1 : _dbData.EnchantLevel;

            var pdLevelInfo = _gradeInfos[grade - 1].PParamLevelDatas[enchantLevel - 1];
            var stats = new Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);

            // Skips ID 0 and Empty; if one stat ID appears in two of the three columns, their
            // values are summed.
            Action<int, int> addStat = (type, value) =>
            {
                if (type == 0)
                    return;

                if (type == (int)PParam3.PParamData_One._ID_StatInfo.Empty)
                    return;

                if (stats.ContainsKey((PParam3.PParamData_One._ID_StatInfo)type))
                {
                    stats[(PParam3.PParamData_One._ID_StatInfo)type] += value;
                    return;
                }
                stats.Add((PParam3.PParamData_One._ID_StatInfo)type, value);
            };

            addStat(pdLevelInfo.BonusStatID_01, pdLevelInfo.BonusStatValue_01);
            addStat(pdLevelInfo.BonusStatID_02, pdLevelInfo.BonusStatValue_02);
            addStat(pdLevelInfo.BonusStatID_03, pdLevelInfo.BonusStatValue_03);

            return stats;
        }

        public bool IsActiveBadge
        {
            get
            {
                // Lit when the fairy can be unlocked, enchanted with the hero-level check applied,
                // or evolved.
                return IsObtainable || IsEnchantable(checkLevel:true) || IsEvolutionable;
            }
        }

        public bool IsNewBadge
        {
            get
            {
                if (!IsObtained)
                    return false;
                        
                // True while the badge manager holds this fairy's PParamID under the Fairy badge
                // type.
                return UI.BadgeManager.Contain(UI.BadgeType.Fairy, DBData.PParamID);
            }
        }
    }
}
