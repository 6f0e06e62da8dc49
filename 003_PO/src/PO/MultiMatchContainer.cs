/*
 * Tracks matchmaking on the client, with at most one MultiMatchInfo per map type and one rule per
 * map type from the server. UpdateMatchingRule stores each rule's open flag and maximum count.
 * MatchingInfoUpdate creates the entry for a map type on first use and copies the maximum from the
 * stored rule. If no rule is stored yet, MatchMaxCount stays 0 and an error is logged. Later calls
 * overwrite the entry's state, counts and indexes, and the remaining methods find, test or remove
 * entries by map type.
 */
using PO.UI;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

namespace PO
{
    public class MultiMatchInfo
    {
        public PParam3.PParamData_One.MapType MapType;
        public int MapPParamID;
        public int MatchMaxCount;
        public int UserCount_A;
        public int UserCount_B;
        /// <summary>
        /// Defaults to the UTC time the object is created. SetStartTime overrides it, and
        /// MatchingInfoUpdate never resets it.
        /// </summary>
        public DateTime MatchingTime = DateTime.UtcNow;
        public MatchState OldMatchState;
        public MatchState MatchState;
        public int GroupIndex;
        public int RoomIndex;

        public void SetStartTime(DateTime time)
        {
            this.MatchingTime = time;
        }
    }

    public class MatchRuleInfo
    {
        public PParam3.PParamData_One.MapType MapType;
        public bool AllTimeOpen;
        public int MatchingMaxCount;
    }

    public class MultiMatchContainer
    {
        /// <summary>
        /// Static, so one value is shared by every container instance.
        /// </summary>
        public static bool OccupyPreEnterProcessing = false;

        private List<MultiMatchInfo> _matchingList = new List<MultiMatchInfo>();
        private List<MatchRuleInfo> _ruleInfoList = new List<MatchRuleInfo>();

        public void Clear()
        {
            _matchingList.Clear();
        }

        /// <summary>
        /// The optional counts and indexes default to 0, so omitting them resets the stored values.
        /// MatchMaxCount is copied only when the entry is created, so later rule updates do not
        /// reach an existing entry.
        /// </summary>
        public MultiMatchInfo MatchingInfoUpdate(PParam3.PParamData_One.MapType mapType, int mapPParamID, MatchState matchState, int userCount_A = 0, int userCount_B = 0, int groupIndex = 0, int roomIndex = 0)
        {
            MultiMatchInfo matchInfo = _matchingList.Find(v => v.MapType == mapType);
            if (matchInfo == null)
            {
                matchInfo = new MultiMatchInfo();
                matchInfo.MapType = mapType;

                MatchRuleInfo ruleInfo = _ruleInfoList.Find(x => x.MapType == mapType);
                if (ruleInfo != null)
                {
                    matchInfo.MatchMaxCount = ruleInfo.MatchingMaxCount;
                }
                else
                {
                    Logger.error("MultiMatchContainer에 MatchRule정보를 찾을 수 없어서 기본값으로 설정하였다. MapType : {0}", mapType);
                }

                _matchingList.Add(matchInfo);
            }

            matchInfo.MapPParamID = mapPParamID;
            matchInfo.MatchState = matchState;
            matchInfo.UserCount_A = userCount_A;
            matchInfo.UserCount_B = userCount_B;
            matchInfo.GroupIndex = groupIndex;
            matchInfo.RoomIndex = roomIndex;
            
            return matchInfo;
        }

        /// <summary>
        /// Removes the first entry found for the map type; an unknown map type does nothing.
        /// </summary>
        public void RemoveMatching(PParam3.PParamData_One.MapType mapType)
        {
            MultiMatchInfo matchInfo = _matchingList.Find(v => v.MapType == mapType);
            if (matchInfo != null)
            {
                _matchingList.Remove(matchInfo);
            }
        }

        public MultiMatchInfo FindMatching(PParam3.PParamData_One.MapType mapType)
        {
            return _matchingList.Find(v => v.MapType == mapType);
        }

        public List<MultiMatchInfo> GetMatchingList()
        {
            return _matchingList;
        }

        public bool HasMatching(PParam3.PParamData_One.MapType mapType)
        {
            return _matchingList.Exists(v => v.MapType == mapType);
        }

        public bool HasMatching()
        {
            return _matchingList.Count > 0;
        }

        public void UpdateMatchingRule(Shared.MatchingRule rule)
        {
            // Rules are matched by comparing the map type as an int with ModeType. The first rule
            // for a mode adds an entry; later ones overwrite both fields.
            MatchRuleInfo info = _ruleInfoList.Find(v => (int)v.MapType == rule.ModeType);
            if (info == null)
            {
                info = new MatchRuleInfo();
                info.MapType = (PParam3.PParamData_One.MapType)rule.ModeType;
                info.AllTimeOpen = rule.AllTimeOpen;
                info.MatchingMaxCount = rule.MaxValue;

                _ruleInfoList.Add(info);
            }
            else
            {
                info.AllTimeOpen = rule.AllTimeOpen;
                info.MatchingMaxCount = rule.MaxValue;
            }
        }

        /// <summary>
        /// Without a server every map counts as open. A map type with no stored rule counts as
        /// closed.
        /// </summary>
        public bool IsAllTimeOpen(PParam3.PParamData_One.MapType mapType)
        {
            if (Main.PlayWithoutServer)
                return true;

            MatchRuleInfo info = _ruleInfoList.Find(v => v.MapType == mapType);
            if (info == null)
                return false;

            return info.AllTimeOpen;
        }
    }
}
