/*
 * Models one ride's evolution chain and, once owned, its server RideData. The chain built by
 * RideContainer.Reset is fixed at Init, and currentDataRideInfoIdx picks the owned stage within
 * it. Init also precomputes the possession and equip stats that the stages and essence promotions
 * unlock, sorted by star. Update applies server state to this instance, while CreatRideInfo and
 * the Next/Prev properties build separate previews that share the chain and unlock lists by
 * reference. The cost and eligibility properties read the next stage's row when the ride is owned
 * and the current row otherwise, and compare it with the account's gold and items.
 */
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public class RideInfo
    {
        /// <summary>
        /// Three essence slots, created in Init from the first stage's start essences and refreshed
        /// by index in Update.
        /// </summary>
        public List<RideEssenceInfo> rideEssenceInfos = new List<RideEssenceInfo>();
        /// <summary>
        /// Server data of the owned ride; null means the chain is not summoned, which IsSummoned
        /// and most checks rely on.
        /// </summary>
        public RideData rideData;
        /// <summary>
        /// Index of the owned stage in _evolutionDataRideInfos; stays at 0 until Update sets it.
        /// </summary>
        public int currentDataRideInfoIdx;
        private List<PParam3.PParamData_One.Data_RideInfo> _evolutionDataRideInfos = new List<PParam3.PParamData_One.Data_RideInfo>();
        /// <summary>
        /// Distinct possession stats unlocked across the whole chain, sorted by star; shared with
        /// preview instances.
        /// </summary>
        public List<RideStatOpenInfo> possessionStatOpenInfos = new List<RideStatOpenInfo>();
        /// <summary>
        /// Equip stats unlocked per essence slot, keyed 0 to 2, sorted by essence star; shared with
        /// preview instances.
        /// </summary>
        public Dictionary<int, List<RideStatOpenInfo>> equipStatOpenInfos = new Dictionary<int, List<RideStatOpenInfo>>();

        /// <summary>
        /// Expects a non-empty chain: CurrentDataRideInfo reads index currentDataRideInfoIdx, which
        /// is still 0 here, so the first stage's start essences fill the slots.
        /// </summary>
        internal void Init(List<PParam3.PParamData_One.Data_RideInfo> data_RideInfos)
        {
            _evolutionDataRideInfos = data_RideInfos;

            PParam3.PParamData_One.Data_RideInfo rideInfo = CurrentDataRideInfo;
            RideEssenceInfo essenceInfo = new RideEssenceInfo();
            essenceInfo.Init(this, PParam.Instance.GetData_RideEssence(rideInfo.StartEssenceID1));
            rideEssenceInfos.Add(essenceInfo);

            essenceInfo = new RideEssenceInfo();
            essenceInfo.Init(this, PParam.Instance.GetData_RideEssence(rideInfo.StartEssenceID2));
            rideEssenceInfos.Add(essenceInfo);

            essenceInfo = new RideEssenceInfo();
            essenceInfo.Init(this, PParam.Instance.GetData_RideEssence(rideInfo.StartEssenceID3));
            rideEssenceInfos.Add(essenceInfo);

            // One set per target list, so each stat type is recorded once per list; the first
            // occurrence keeps its value and grade.
            HashSet<PParam3.PParamData_One._ID_StatInfo> addedPossessionIDs = new HashSet<PParam3.PParamData_One._ID_StatInfo>();
            HashSet<PParam3.PParamData_One._ID_StatInfo> addedEquip1IDs = new HashSet<PParam3.PParamData_One._ID_StatInfo>();
            HashSet<PParam3.PParamData_One._ID_StatInfo> addedEquip2IDs = new HashSet<PParam3.PParamData_One._ID_StatInfo>();
            HashSet<PParam3.PParamData_One._ID_StatInfo> addedEquip3IDs = new HashSet<PParam3.PParamData_One._ID_StatInfo>();

            Action<int, int, int, List<RideStatOpenInfo>, HashSet<PParam3.PParamData_One._ID_StatInfo>> AddStatOpenInfo = (statID, statValue, star, list, set) =>
            {
                // Stat ID 0 is an empty slot.
                if (statID == 0)
                    return;

                PParam3.PParamData_One._ID_StatInfo statType = (PParam3.PParamData_One._ID_StatInfo)statID;

                // HashSet.Add returns false for a type already present, so a stage that repeats an
                // earlier stage's stat adds nothing.
                if (set.Add(statType) == false)
                    return;

                RideStatOpenInfo fantasyStatOpenInfo = new RideStatOpenInfo();
                fantasyStatOpenInfo.statType = statType;
                fantasyStatOpenInfo.statValue = statValue;
                fantasyStatOpenInfo.grade = star;
                list.Add(fantasyStatOpenInfo);
            };

            System.Action<int, int, HashSet<PParam3.PParamData_One._ID_StatInfo>> AddEquipOpenInfo = (index, essenceID, set) =>
            {
                if (equipStatOpenInfos.ContainsKey(index) == false)
                    equipStatOpenInfos.Add(index, new List<RideStatOpenInfo>());

                // Walks the essence's promotion chain until PromotionEssenceID is 0, recording
                // both basic stats of each step, with that essence's star as the grade.
                while (essenceID != 0)
                {
                    PParam3.PParamData_One.Data_RideEssence essenceData = PParam.Instance.GetData_RideEssence(essenceID);
                    AddStatOpenInfo.Invoke(essenceData.BasicStat1, essenceData.BasicStatValue1, essenceData.EssenceStar, equipStatOpenInfos[index], set);
                    AddStatOpenInfo.Invoke(essenceData.BasicStat2, essenceData.BasicStatValue2, essenceData.EssenceStar, equipStatOpenInfos[index], set);

                    essenceID = essenceData.PromotionEssenceID;
                }
            };

            // Every stage contributes, so the lists cover all unlocks up to max evolution, not
            // only the owned stage.
            for (int i = 0; i < data_RideInfos.Count; i++)
            {
                rideInfo = data_RideInfos[i];
                AddStatOpenInfo.Invoke(rideInfo.PossessionStat_1, rideInfo.PossessionStatValue_1, (int)rideInfo.RideStar, possessionStatOpenInfos, addedPossessionIDs);
                AddStatOpenInfo.Invoke(rideInfo.PossessionStat_2, rideInfo.PossessionStatValue_2, (int)rideInfo.RideStar, possessionStatOpenInfos, addedPossessionIDs);

                AddEquipOpenInfo.Invoke(0, rideInfo.StartEssenceID1, addedEquip1IDs);
                AddEquipOpenInfo.Invoke(1, rideInfo.StartEssenceID2, addedEquip2IDs);
                AddEquipOpenInfo.Invoke(2, rideInfo.StartEssenceID3, addedEquip3IDs);
            }

            // List.Sort is not stable, so entries with equal grade may not keep their insertion
            // order.
            possessionStatOpenInfos.Sort((x, y) => x.grade.CompareTo(y.grade));

            var enumerator = equipStatOpenInfos.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.Sort((x, y) => x.grade.CompareTo(y.grade));
            }
        }

        /// <summary>
        /// Applies server state; expects rideData to carry no more essence IDs than the three slots
        /// built in Init, with slot i taking RideEssencePParamIDs[i].
        /// </summary>
        public void Update(int dataRideInfoIdx, RideData rideData)
        {
            this.rideData = rideData;
            currentDataRideInfoIdx = dataRideInfoIdx;

            for (int i = 0; i < rideData.RideEssencePParamIDs.Count; i++)
            {
                rideEssenceInfos[i].Update(PParam.Instance.GetData_RideEssence(rideData.RideEssencePParamIDs[i]));
            }
        }

        /// <summary>
        /// Builds a separate RideInfo at the given stage, with enchant level 0 and that stage's
        /// start essences. Index, equipped and loaded flags are copied from this rideData when
        /// present, otherwise 0 and false. Because rideData is always set, the result counts as
        /// summoned even when this instance is not.
        /// </summary>
        public RideInfo CreatRideInfo(int evolutionDataRideInfoIdx)
        {
            PParam3.PParamData_One.Data_RideInfo dataRideInfo = _evolutionDataRideInfos[evolutionDataRideInfoIdx];

            RideData rideData = new RideData();
            rideData = new RideData();
            rideData.Idx = (null == this.rideData) ? 0 : this.rideData.Idx;
            rideData.PParamID = dataRideInfo.ID;
            rideData.EnchantLevel = 0;
            rideData.IsEquipped = null != this.rideData && this.rideData.IsEquipped;
            rideData.IsLoad = null != this.rideData && this.rideData.IsLoad;
            rideData.RideEssencePParamIDs = new List<int>();
            rideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(dataRideInfo.StartEssenceID1).ID);
            rideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(dataRideInfo.StartEssenceID2).ID);
            rideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(dataRideInfo.StartEssenceID3).ID);

            RideInfo rideInfo = new RideInfo();
            rideInfo.rideData = rideData;
            rideInfo.currentDataRideInfoIdx = evolutionDataRideInfoIdx;
            // These are shared references, so changing the chain or unlock lists through the
            // preview changes them here too.
            rideInfo._evolutionDataRideInfos = _evolutionDataRideInfos;
            rideInfo.possessionStatOpenInfos = possessionStatOpenInfos;
            rideInfo.equipStatOpenInfos = equipStatOpenInfos;

            for (int i = 0; i < rideData.RideEssencePParamIDs.Count; i++)
            {
                RideEssenceInfo essenceInfo = new RideEssenceInfo();
                essenceInfo.Init(rideInfo, PParam.Instance.GetData_RideEssence(rideData.RideEssencePParamIDs[i]));
                rideInfo.rideEssenceInfos.Add(essenceInfo);
            }

            return rideInfo;
        }

        /// <summary>
        /// Preview of the next stage, or null at max evolution; it dereferences this.rideData, so
        /// call it only on a summoned ride.
        /// </summary>
        public RideInfo NextEvolutionRideInfo
        {
            get
            {
                if (IsMaxEvolution)
                {
                    return null;
                }

                PParam3.PParamData_One.Data_RideInfo dataRideInfo = _evolutionDataRideInfos[currentDataRideInfoIdx + 1];

                RideData rideData = new RideData();
                rideData = new RideData();
                rideData.Idx = this.rideData.Idx;
                rideData.PParamID = dataRideInfo.ID;
                rideData.EnchantLevel = 0;
                rideData.IsEquipped = this.rideData.IsEquipped;
                rideData.IsLoad = this.rideData.IsLoad;
                rideData.RideEssencePParamIDs = new List<int>();
                rideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(dataRideInfo.StartEssenceID1).ID);
                rideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(dataRideInfo.StartEssenceID2).ID);
                rideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(dataRideInfo.StartEssenceID3).ID);

                RideInfo rideInfo = new RideInfo();
                rideInfo.rideData = rideData;
                rideInfo.currentDataRideInfoIdx = currentDataRideInfoIdx + 1;
                rideInfo._evolutionDataRideInfos = _evolutionDataRideInfos;
                rideInfo.possessionStatOpenInfos = possessionStatOpenInfos;
                rideInfo.equipStatOpenInfos = equipStatOpenInfos;

                for (int i = 0; i < rideData.RideEssencePParamIDs.Count; i++)
                {
                    RideEssenceInfo essenceInfo = new RideEssenceInfo();
                    essenceInfo.Init(rideInfo, PParam.Instance.GetData_RideEssence(rideData.RideEssencePParamIDs[i]));
                    rideInfo.rideEssenceInfos.Add(essenceInfo);
                }

                return rideInfo;
            }
        }

        /// <summary>
        /// Preview of the previous stage, null at index 0; like NextEvolutionRideInfo it
        /// dereferences this.rideData and needs a summoned ride.
        /// </summary>
        public RideInfo PrevEvolutionRideInfo
        {
            get
            {
                if (currentDataRideInfoIdx - 1 < 0)
                {
                    return null;
                }

                PParam3.PParamData_One.Data_RideInfo dataRideInfo = _evolutionDataRideInfos[currentDataRideInfoIdx - 1];

                RideData rideData = new RideData();
                rideData = new RideData();
                rideData.Idx = this.rideData.Idx;
                rideData.PParamID = dataRideInfo.ID;
                rideData.EnchantLevel = 0;
                rideData.IsEquipped = this.rideData.IsEquipped;
                rideData.IsLoad = this.rideData.IsLoad;
                rideData.RideEssencePParamIDs = new List<int>();
                rideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(dataRideInfo.StartEssenceID1).ID);
                rideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(dataRideInfo.StartEssenceID2).ID);
                rideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(dataRideInfo.StartEssenceID3).ID);

                RideInfo rideInfo = new RideInfo();
                rideInfo.rideData = rideData;
                rideInfo.currentDataRideInfoIdx = currentDataRideInfoIdx - 1;
                rideInfo._evolutionDataRideInfos = _evolutionDataRideInfos;
                rideInfo.possessionStatOpenInfos = possessionStatOpenInfos;
                rideInfo.equipStatOpenInfos = equipStatOpenInfos;

                for (int i = 0; i < rideData.RideEssencePParamIDs.Count; i++)
                {
                    RideEssenceInfo essenceInfo = new RideEssenceInfo();
                    essenceInfo.Init(rideInfo, PParam.Instance.GetData_RideEssence(rideData.RideEssencePParamIDs[i]));
                    rideInfo.rideEssenceInfos.Add(essenceInfo);
                }

                return rideInfo;
            }
        }

        public List<PParam3.PParamData_One.Data_RideInfo> EvolutionDataRideInfos
        {
            get { return _evolutionDataRideInfos; }
        }

        public PParam3.PParamData_One.Data_RideInfo CurrentDataRideInfo
        {
            get { return EvolutionDataRideInfos[currentDataRideInfoIdx]; }
        }

        /// <summary>
        /// Owned exactly when rideData has been set, by Update or, for previews, by CreatRideInfo.
        /// </summary>
        public bool IsSummoned
        {
            get { return null != rideData; }
        }

        /// <summary>
        /// Summoning checks only soul stones, not gold; for an unowned ride the item and count come
        /// from the current stage row.
        /// </summary>
        public bool IsAbleSummon
        {
            get
            {
                if (true == IsSummoned)
                {
                    return false;
                }

                return IsEnoughSoulStone;
            }
        }

        /// <summary>
        /// Needs an owned, non-max ride, enough gold and soul stones for the next stage, and every
        /// essence at max enchant level.
        /// </summary>
        public bool IsAbleEvolution
        {
            get
            {
                if (false == IsSummoned)
                {
                    return false;
                }

                if (true == IsMaxEvolution)
                {
                    return false;
                }

                if (false == IsEnoughEvolutionGold)
                {
                    return false;
                }

                if (false == IsEnoughSoulStone)
                {
                    return false;
                }

                for (int i = 0; i < rideEssenceInfos.Count; ++i)
                {
                    if (false == rideEssenceInfos[i].IsMaxEnchantLevel)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public bool IsDisplay
        {
            get
            {
                if (false == IsSummoned)
                {
                    return false;
                }

                // Compares against the DisplayRideIdx of the account's container, not a field of
                // this instance.
                return rideData.Idx == Account.Instance.RideContainer.DisplayRideIdx;
            }
        }

        public bool IsAllEssenceEnchantComplete
        {
            get
            {
                for (int i = 0; i < rideEssenceInfos.Count; ++i)
                {
                    if (false == rideEssenceInfos[i].IsMaxEnchantLevel)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool IsEnoughEvolutionGold
        {
            get
            {
                // Fails only when the needed gold exceeds what is held; an equal amount passes.
                if (NeedEvolutionGold > Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold))
                {
                    return false;
                }

                return true;
            }
        }

        public bool IsEnoughSoulStone
        {
            get
            {
                // Fails when fewer items are held than required; an equal count passes.
                if (Account.Instance.ItemContainer.GetItemTotalCount(EvolutionMaterialItemID) < NeedEvolutionSoulStoneCount)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Picks the stage whose cost applies: an owned ride below max reads the next stage, e.g.
        /// owned at index 1 of [A, B, C] reads C; at max or unowned it reads the current stage.
        /// </summary>
        public int NeedEvolutionGold
        {
            get
            {
                PParam3.PParamData_One.Data_RideInfo dataRideInfo = null;

                if (IsSummoned)
                {
                    if (IsMaxEvolution)
                    {
                        dataRideInfo = EvolutionDataRideInfos[currentDataRideInfoIdx];
                    }
                    else
                    {
                        dataRideInfo = EvolutionDataRideInfos[currentDataRideInfoIdx + 1];
                    }
                }
                else
                {
                    dataRideInfo = EvolutionDataRideInfos[currentDataRideInfoIdx];
                }

                return dataRideInfo.EvolutionNeedGold;
            }
        }

        /// <summary>
        /// Uses the same stage choice as NeedEvolutionGold and returns MaterialItemAmount.
        /// </summary>
        public int NeedEvolutionSoulStoneCount
        {
            get
            {
                PParam3.PParamData_One.Data_RideInfo dataRideInfo = null;

                if (IsSummoned)
                {
                    if (IsMaxEvolution)
                    {
                        dataRideInfo = EvolutionDataRideInfos[currentDataRideInfoIdx];
                    }
                    else
                    {
                        dataRideInfo = EvolutionDataRideInfos[currentDataRideInfoIdx + 1];
                    }
                }
                else
                {
                    dataRideInfo = EvolutionDataRideInfos[currentDataRideInfoIdx];
                }

                return dataRideInfo.MaterialItemAmount;
            }
        }

        /// <summary>
        /// Uses the same stage choice again; IsEnoughSoulStone pairs this item ID with
        /// NeedEvolutionSoulStoneCount.
        /// </summary>
        public int EvolutionMaterialItemID
        {
            get
            {
                PParam3.PParamData_One.Data_RideInfo dataRideInfo = null;

                if (IsSummoned)
                {
                    if (IsMaxEvolution)
                    {
                        dataRideInfo = EvolutionDataRideInfos[currentDataRideInfoIdx];
                    }
                    else
                    {
                        dataRideInfo = EvolutionDataRideInfos[currentDataRideInfoIdx + 1];
                    }
                }
                else
                {
                    dataRideInfo = EvolutionDataRideInfos[currentDataRideInfoIdx];
                }

                return dataRideInfo.EvolutionMaterialItemID;
            }
        }

        /// <summary>
        /// EvolutionRideID 0 on the current stage marks the end of the chain.
        /// </summary>
        public bool IsMaxEvolution
        {
            get { return 0 == CurrentDataRideInfo.EvolutionRideID; }
        }

        /// <summary>
        /// True when the ride can be summoned or evolved, or when any essence slot reports its own
        /// badge; checked in that order.
        /// </summary>
        public bool IsActiveBadge
        {
            get
            {
                if (IsAbleSummon)
                {
                    return true;
                }

                if (IsAbleEvolution)
                {
                    return true;
                }

                for (int i = 0; i < rideEssenceInfos.Count; ++i)
                {
                    if (rideEssenceInfos[i].IsActiveBadge)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Unowned rides never show the new badge; owned ones look up their current stage's
        /// PParamID in BadgeManager.
        /// </summary>
        public bool IsNewBadge
        {
            get
            {
                if (rideData == null)
                    return false;

                return UI.BadgeManager.Contain(UI.BadgeType.Ride, rideData.PParamID);
            }
        }

        public bool IsTestRide
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Sums the current stage's two possession stats; with isCheckSummon true, an unowned ride
        /// yields an empty dictionary. If both slots hold the same stat, e.g. values 4 and 6, the
        /// entry is 10.
        /// </summary>
        public Dictionary<PParam3.PParamData_One._ID_StatInfo, int> CalcPossessionStat(bool isCheckSummon)
        {
            Dictionary<PParam3.PParamData_One._ID_StatInfo, int> totalStats = new Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);

            PParam3.PParamData_One.Data_RideInfo rideInfo = CurrentDataRideInfo;
            Action<int, int> Add = (stat, value) =>
            {
                if (stat == 0)
                {
                    return;
                }

                if (true == isCheckSummon && false == IsSummoned)
                {
                    return;
                }

                int calcValue = value;

                if (true == totalStats.ContainsKey((PParam3.PParamData_One._ID_StatInfo)stat))
                {
                    totalStats[(PParam3.PParamData_One._ID_StatInfo)stat] += calcValue;
                }
                else
                {
                    totalStats.Add((PParam3.PParamData_One._ID_StatInfo)stat, calcValue);
                }
            };

            Add(rideInfo.PossessionStat_1, rideInfo.PossessionStatValue_1);
            Add(rideInfo.PossessionStat_2, rideInfo.PossessionStatValue_2);
            return totalStats;
        }

        /// <summary>
        /// Merges each essence slot's equip stats by key, e.g. 2 and 5 for one stat give 7; for an
        /// unowned ride nothing is added and the dictionary comes back empty.
        /// </summary>
        public Dictionary<PParam3.PParamData_One._ID_StatInfo, int> CalcEquipStat()
        {
            Dictionary<PParam3.PParamData_One._ID_StatInfo, int> totalStats = new Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);

            for (int i = 0; i < rideEssenceInfos.Count; ++i)
            {
                var calcStats = rideEssenceInfos[i].CalcEquipStat();
                foreach (var item in calcStats)
                {
                    if (true == IsSummoned)
                    {
                        if (totalStats.ContainsKey(item.Key))
                        {
                            totalStats[item.Key] += item.Value;
                        }
                        else
                        {
                            totalStats.Add(item.Key, item.Value);
                        }
                    }
                }

            }

            return totalStats;
        }
    }
}
