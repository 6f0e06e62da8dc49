/*
 * Holds the account's ride collection. Reset builds one RideInfo per star-1 ride from the PParam
 * tables by walking that ride's evolution chain, and UpdateRideDataList then attaches owned
 * RideData to the matching chain and stage. The equipped, displayed and summoned lookups scan that
 * list in order. The three stat dictionaries are caches that are only filled by
 * CalcTotalPossessionStat, CaleEquipStat and CaleLoadStat, so those must run again after ride data
 * changes. Init or Reset must run before the other members, because they create the list the
 * others read.
 */
using Shared;
using System.Collections.Generic;
using System.Linq;
using System;

namespace PO
{
    public class RideContainer
    {
        /// <summary>
        /// Sum of the possession stats of each summoned ride at its current stage; rebuilt by
        /// CalcTotalPossessionStat.
        /// </summary>
        private Dictionary<PParam3.PParamData_One._ID_StatInfo, int> _totalPossessionStat = new Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);
        public Dictionary<PParam3.PParamData_One._ID_StatInfo, int> TotalPossessionStat { get { return _totalPossessionStat;  } }

        /// <summary>
        /// One entry per evolution chain, null until Init or Reset; a chain's owned state lives in
        /// its RideInfo.rideData.
        /// </summary>
        private List<RideInfo> _rideInfos;
        /// <summary>
        /// Equip stats of the equipped ride, filled by CaleEquipStat.
        /// </summary>
        private Dictionary<PParam3.PParamData_One._ID_StatInfo, int> _equipStat = new Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);
        public Dictionary<PParam3.PParamData_One._ID_StatInfo, int> EquipStat { get { return _equipStat; } }
        /// <summary>
        /// Move speed bonus of the equipped ride while it is loaded, filled by CaleLoadStat.
        /// </summary>
        private Dictionary<PParam3.PParamData_One._ID_StatInfo, int> _loadStat = new Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);
        public Dictionary<PParam3.PParamData_One._ID_StatInfo, int> LoadStat { get { return _loadStat; } }

        /// <summary>
        /// Builds the list only on the first call; later calls keep any RideData already applied,
        /// unlike Reset.
        /// </summary>
        public void Init()
        {
            if (null != _rideInfos)
            {
                return;
            }

            Reset();
        }

        public void Reset()
        {
            // Replaces the list, so RideData attached earlier by UpdateRideDataList is dropped and
            // must be applied again.
            _rideInfos = new List<RideInfo>();

            var enumerator = PParam.Instance.GetAllData_RideInfo().GetEnumerator();
            while (enumerator.MoveNext())
            {
                PParam3.PParamData_One.Data_RideInfo dataRideInfo = enumerator.Current.Value;
                // Only star-1 entries start a chain; higher stages are reached through
                // EvolutionRideID below, so each chain is built once from its root.
                if (dataRideInfo.RideStar != (int)PParam3.PParamData_One._ID_RideStarInfo.STAR_1)
                {
                    continue;
                }

                List<PParam3.PParamData_One.Data_RideInfo> evolutionDataRideInfos;
                RideInfo rideInfo;

                evolutionDataRideInfos = new List<PParam3.PParamData_One.Data_RideInfo>();
                evolutionDataRideInfos.Add(dataRideInfo);

                // Follows EvolutionRideID until the lookup returns null, e.g. root A pointing to B
                // pointing to C yields [A, B, C]; reassigning dataRideInfo here does not affect
                // the outer enumerator.
                while (true)
                {
                    dataRideInfo = PParam.Instance.GetData_RideInfo(dataRideInfo.EvolutionRideID);
                    if (dataRideInfo == null)
                    {
                        break;
                    }
                    evolutionDataRideInfos.Add(dataRideInfo);
                }

                rideInfo = new RideInfo();
                rideInfo.Init(evolutionDataRideInfos);

                // With a GameStateManager present, rides flagged IsTestRide are left out;
                // IsTestRide returns false in RideInfo, so every chain is added either way.
                if (null == Singleton<GameStateManager>.Instance || false == rideInfo.IsTestRide)
                {
                    _rideInfos.Add(rideInfo);
                }
            }
        }

        public void Clear()
        {
        }

        public long DisplayRideIdx { get; set; }

        public List<RideInfo> RideInfos
        {
            get { return _rideInfos; }
        }

        /// <summary>
        /// First ride in list order whose rideData is marked equipped, or null when none is.
        /// </summary>
        public RideData EquippedRideData
        {
            get
            {
                foreach (RideInfo item in _rideInfos)
                {
                    if (null != item.rideData && true == item.rideData.IsEquipped)
                    {
                        return item.rideData;
                    }
                }

                return null;
            }
        }

        public RideInfo EquippedRideInfo
        {
            get
            {
                foreach (RideInfo item in _rideInfos)
                {
                    if (null != item.rideData && true == item.rideData.IsEquipped)
                    {
                        return item;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the PParamID of the owned stage of the first ride whose server index equals
        /// DisplayRideIdx, or 0 when none matches.
        /// </summary>
        public int GetDisplayRidePParamID()
        {
            for (int i = 0; i < _rideInfos.Count; ++i)
            {
                RideInfo current = _rideInfos[i];
                if (current.IsDisplay)
                {
                    return current.rideData.PParamID;
                }
            }
            return 0;
        }

        /// <summary>
        /// Matches pparamID against every stage of each chain, so it is true for any stage of a
        /// summoned chain, not only the owned one; false if the ID is in no chain.
        /// </summary>
        public bool IsSummonRidePParamID(int pparamID)
        {
            for (int i = 0; i < _rideInfos.Count(); ++i)
            {
                RideInfo rideInfo = _rideInfos[i];
                for (int j = 0; j < rideInfo.EvolutionDataRideInfos.Count(); ++j)
                {
                    if (rideInfo.EvolutionDataRideInfos[j].ID == pparamID)
                    {
                        return rideInfo.IsSummoned;
                    }
                }
            }

            return false;
        }

        public RideData FindRideDataByServerIdx(long server_Idx)
        {
            for (int i = 0; i < _rideInfos.Count(); ++i)
            {
                RideInfo rideInfo = _rideInfos[i];
                if (null != rideInfo.rideData && rideInfo.rideData.Idx == server_Idx)
                {
                    return rideInfo.rideData;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a separate preview RideInfo for the stage with this ID, built by
        /// RideInfo.CreatRideInfo; it is not added to RideInfos, and an unknown ID gives null.
        /// </summary>
        public RideInfo CreateRideInfo(int pparamID)
        {
            for (int i = 0; i < _rideInfos.Count; ++i)
            {
                RideInfo rideInfo = _rideInfos[i];
                for (int j = 0; j < rideInfo.EvolutionDataRideInfos.Count; ++j)
                {
                    if (rideInfo.EvolutionDataRideInfos[j].ID == pparamID)
                    {
                        return rideInfo.CreatRideInfo(j);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// For each RideData, finds the first chain containing its PParamID and records that stage;
        /// e.g. the PParamID of C in chain [A, B, C] calls Update(2, data). RideData whose ID is in
        /// no chain is ignored, and chains absent from the list keep their previous rideData.
        /// </summary>
        public void UpdateRideDataList(List<RideData> rideDatas)
        {
            for (int i = 0; i < rideDatas.Count; ++i)
            {
                RideData rideData = rideDatas[i];
                for (int j = 0; j < _rideInfos.Count; ++j)
                {
                    RideInfo rideInfo = _rideInfos[j];

                    int evolutionDataRideInfoIdx = 0;
                    for (; evolutionDataRideInfoIdx < rideInfo.EvolutionDataRideInfos.Count; ++evolutionDataRideInfoIdx)
                    {
                        if (rideInfo.EvolutionDataRideInfos[evolutionDataRideInfoIdx].ID == rideData.PParamID)
                        {
                            break;
                        }
                    }

                    if (evolutionDataRideInfoIdx < rideInfo.EvolutionDataRideInfos.Count)
                    {
                        rideInfo.Update(evolutionDataRideInfoIdx, rideData);
                        break;
                    }
                }
            }
        }

        public void CalcTotalPossessionStat()
        {
            // Cleared first so repeated calls do not add onto earlier totals.
            _totalPossessionStat.Clear();
            Action<int, int> AddStat = (stat, value) =>
                {
                    // Stat ID 0 marks an empty slot and is skipped; stat ID 1301 is also excluded
                    // from the total.
                    if (stat == 0)
                    {
                        return;
                    }

                    if (stat == 1301)
                    {
                        return;
                    }

                    var eStat = (PParam3.PParamData_One._ID_StatInfo)stat;
                    var addValue = value;

                    // The same stat from several rides is summed, e.g. 5 and 3 give 8.
                    if (_totalPossessionStat.ContainsKey(eStat))
                    {
                        _totalPossessionStat[eStat] += addValue;
                    }
                    else
                    {
                        _totalPossessionStat.Add(eStat, addValue);
                    }
                };

            for (int i = 0; i < _rideInfos.Count; ++i)
            {
                RideInfo rideInfo = _rideInfos[i];
                // Unsummoned chains have no rideData and contribute nothing.
                if (false == rideInfo.IsSummoned)
                {
                    continue;
                }

                PParam3.PParamData_One.Data_RideInfo dataRideInfo = rideInfo.CurrentDataRideInfo;
                AddStat(dataRideInfo.PossessionStat_1, dataRideInfo.PossessionStatValue_1);
                AddStat(dataRideInfo.PossessionStat_2, dataRideInfo.PossessionStatValue_2);
            }
        }

        public void CaleEquipStat()
        {
            _equipStat.Clear();

            RideInfo rideInfo = EquippedRideInfo;
            if (null == rideInfo)
            {
                return;
            }

            // Replaces the field with the dictionary returned by RideInfo.CalcEquipStat, so a
            // reference taken from EquipStat before this call no longer reflects the result.
            _equipStat = rideInfo.CalcEquipStat();
        }

        public void CaleLoadStat()
        {
            _loadStat.Clear();

            RideInfo rideInfo = EquippedRideInfo;
            if (null == rideInfo)
            {
                return;
            }

            // rideData is non-null here because EquippedRideInfo only returns rides that have it;
            // a ride that is equipped but not loaded leaves the dictionary empty.
            if (false == rideInfo.rideData.IsLoad)
            {
                return;
            }

            // This single stat is the only one written, taken from the owned stage's MoveSpeed.
            _loadStat.Add(PParam3.PParamData_One._ID_StatInfo.STAT_MoveSpeedAdd, rideInfo.CurrentDataRideInfo.MoveSpeed);
        }
    }
}
