/*
 * Keeps the client's ranking tabs supplied with data. prepare installs a tab-change handler on the
 * ranking window. For each rank type, the handler decides whether the data cached in the account's
 * rank and guild-war containers is stale. If it is, it sends one request through the game sender
 * and refreshes the window when the reply arrives. Staleness is tracked per key (class type plus
 * rank type) in two static dictionaries, one holding the hour of day of the last reply and one
 * holding Unity real time in seconds. Every fetch is guarded by the shared Ranking packet lock,
 * which is taken before sending and released in the reply callback. While it is held, a tab switch
 * that needs a fetch neither sends nor redraws. Each Req_ method shows the network-wait indicator,
 * hides it on reply, sorts the rows by Rank ascending, stores them and then runs its optional
 * callback.
 */
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Logic
{
    public static class Ranking
    {
        /// <summary>
        /// Must run before any Req_ method, because it assigns the sender they all use. It creates
        /// both timestamp dictionaries fresh, so calling it again forgets every recorded fetch
        /// time; the hour dictionary compares keys with RankKeyComparer.Instance.
        /// </summary>
        public static void prepare()
        {
            PO.Logic.Ranking._game_sender = PO.Network.Interface.sender<PO.Network.IGameSender>();
            PO.Logic.Ranking._keyTypeLists = new Dictionary<int, int>(Comparer.RankKeyComparer.Instance);
            PO.Logic.Ranking._keySecondList = new Dictionary<int, float>();
            // The handler receives the class type, the rank type and countEnd, and every paged
            // fetch asks for positions 1 through countEnd. When the ranking window cannot be found
            // under the world main UI, the handler does nothing.
            PO.UI.WinRanking.ChangedTabCallbackGuje = delegate(int classType, int RankType, int countEnd)
            {
                // Cache key for this tab, for example classType 3 with RankType 30 gives 33, so
                // each class keeps its own timestamp and stored list.
                int TypeValue = classType + RankType;
                // Uses only the hour of day. A key never fetched reads as hour 0, so at 17:00 it
                // gives 17. Fetched at 23 and viewed at 1 gives -22, and the < 0 tests below treat
                // that rollover as stale. Fetched at 14 and viewed at 14 the next day gives 0, so
                // only the empty-cache tests catch that case.
                int hoursSinceCheck = DateTime.Now.Hour - PO.Logic.Ranking._GetCheckedHour(TypeValue);
                // Used only by RankType 1. An unfetched key reads 0, so the value then equals the
                // time since startup.
                float secondsSinceCheck = Time.realtimeSinceStartup - PO.Logic.Ranking._GetCheckedSecond(TypeValue);
                PO.UI.WinRanking rankingWindow = Singleton<PO.UI.Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow<PO.UI.WinRanking>(PO.UI.WinID.Ranking);
                if (rankingWindow != null)
                {
                    // Guild occupation ranking. For a player in a guild (GIDX above zero), the
                    // guild's own occupation pair is checked first; if it is null or either value
                    // is zero, it is fetched before the page list.
                    if (RankType == 20)
                    {
                        if (Singleton<PO.Account>.Instance.GuildContainer.MyGuildData.GIDX > 0L)
                        {
                            IntPair myGuildOccupyData = Singleton<PO.Account>.Instance.GuildWarContainer.GetMyGuildOccupySimpleData();
                            // Own-guild pair present: the page list is refetched only when the
                            // hour is stale or the stored pages are null or empty.
                            if (myGuildOccupyData != null && myGuildOccupyData.First != 0 && myGuildOccupyData.Second != 0)
                            {
                                List<GuildOccupyRankData> guildWarOccupyRankData = Singleton<PO.Account>.Instance.GuildWarContainer.GetGuildWarOccupyRankData();
                                if (hoursSinceCheck >= SharedConstants.RANKING_RESET_INTERVAL_HOUR || hoursSinceCheck < 0 || guildWarOccupyRankData == null || guildWarOccupyRankData.Count <= 0)
                                {
                                    if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                                    {
                                        Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                        // Stores pages 1..countEnd in GuildWarContainer; the
                                        // callback then releases the lock, records the hour under
                                        // TypeValue and redraws the tab.
                                        PO.Logic.Ranking.Req_GuildOccupyPages(1, countEnd, delegate
                                        {
                                            Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                            PO.Logic.Ranking._SetCheckHour(TypeValue, DateTime.Now.Hour);
                                            rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                        });
                                        return;
                                    }
                                }
                                else
                                {
                                    // Fresh cached pages: the tab is redrawn from the container
                                    // with no request.
                                    rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                }
                            }
                            else if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                            {
                                // Two requests run in sequence under one lock: first the guild's
                                // own rank and value, then the page list. The hour is recorded
                                // only after both replies. This path has no staleness test, so it
                                // fetches on every tab switch while the stored pair stays zero.
                                Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                PO.Logic.Ranking.Req_MyGuildOccupyInfo(delegate
                                {
                                    PO.Logic.Ranking.Req_GuildOccupyPages(1, countEnd, delegate
                                    {
                                        Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                        PO.Logic.Ranking._SetCheckHour(TypeValue, DateTime.Now.Hour);
                                        rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                    });
                                });
                                return;
                            }
                        }
                        else
                        {
                            // Player without a guild: no own-guild pair is needed, so only the
                            // page list's age and emptiness decide.
                            List<GuildOccupyRankData> guildWarOccupyRankData2 = Singleton<PO.Account>.Instance.GuildWarContainer.GetGuildWarOccupyRankData();
                            if (hoursSinceCheck >= SharedConstants.RANKING_RESET_INTERVAL_HOUR || hoursSinceCheck < 0 || guildWarOccupyRankData2 == null || guildWarOccupyRankData2.Count <= 0)
                            {
                                if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                                {
                                    Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                    PO.Logic.Ranking.Req_GuildOccupyPages(1, countEnd, delegate
                                    {
                                        Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                        PO.Logic.Ranking._SetCheckHour(TypeValue, DateTime.Now.Hour);
                                        rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                    });
                                    return;
                                }
                            }
                            else
                            {
                                rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                            }
                        }
                    }
                    else if (RankType == 10)
                    {
                        // RankType 10 is the guild battle power list in RankContainer, refetched
                        // when the hour is stale or the list is null or empty.
                        List<GuildRankData> guidBattlePowerRanking = Singleton<PO.Account>.Instance.RankContainer.GetGuidBattlePowerRanking();
                        if (hoursSinceCheck >= SharedConstants.RANKING_RESET_INTERVAL_HOUR || hoursSinceCheck < 0 || guidBattlePowerRanking == null || guidBattlePowerRanking.Count <= 0)
                        {
                            if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                            {
                                Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                PO.Logic.Ranking.Req_GuildRankDatas(1, countEnd, delegate
                                {
                                    PO.Logic.Ranking._SetCheckHour(TypeValue, DateTime.Now.Hour);
                                    Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                    rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                });
                                return;
                            }
                        }
                        else
                        {
                            rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                        }
                    }
                    else if (RankType == 80)
                    {
                        // RankType 80 is the guild war point list, under the same stale-or-empty
                        // rule as RankType 10.
                        List<GuildWarRankData> guildWarPointRanking = Singleton<PO.Account>.Instance.RankContainer.GetGuildWarPointRanking();
                        if (hoursSinceCheck >= SharedConstants.RANKING_RESET_INTERVAL_HOUR || hoursSinceCheck < 0 || guildWarPointRanking == null || guildWarPointRanking.Count <= 0)
                        {
                            if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                            {
                                Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                PO.Logic.Ranking.Req_GuildWarPointRankDatas(1, countEnd, delegate
                                {
                                    PO.Logic.Ranking._SetCheckHour(TypeValue, DateTime.Now.Hour);
                                    Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                    rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                });
                                return;
                            }
                        }
                        else
                        {
                            rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                        }
                    }
                    else if (RankType == 90)
                    {
                        // RankType 90 and 100 each read the MVP list for one WarMvpType, Slayer
                        // here and Warbringer below. Their request takes no page range, so
                        // countEnd is not used for these tabs.
                        List<WarMvpData> guildWarPointMvpRanking = Singleton<PO.Account>.Instance.RankContainer.GetGuildWarPointMvpRanking(WarMvpType.Slayer);
                        if (hoursSinceCheck >= SharedConstants.RANKING_RESET_INTERVAL_HOUR || hoursSinceCheck < 0 || guildWarPointMvpRanking == null || guildWarPointMvpRanking.Count <= 0)
                        {
                            if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                            {
                                Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                PO.Logic.Ranking.Req_WarMvpDatas(WarMvpType.Slayer, delegate
                                {
                                    PO.Logic.Ranking._SetCheckHour(TypeValue, DateTime.Now.Hour);
                                    Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                    rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                });
                                return;
                            }
                        }
                        else
                        {
                            rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                        }
                    }
                    else if (RankType == 100)
                    {
                        // Warbringer counterpart of the Slayer branch, timed under its own
                        // TypeValue key.
                        List<WarMvpData> guildWarPointMvpRanking2 = Singleton<PO.Account>.Instance.RankContainer.GetGuildWarPointMvpRanking(WarMvpType.Warbringer);
                        if (hoursSinceCheck >= SharedConstants.RANKING_RESET_INTERVAL_HOUR || hoursSinceCheck < 0 || guildWarPointMvpRanking2 == null || guildWarPointMvpRanking2.Count <= 0)
                        {
                            if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                            {
                                Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                PO.Logic.Ranking.Req_WarMvpDatas(WarMvpType.Warbringer, delegate
                                {
                                    PO.Logic.Ranking._SetCheckHour(TypeValue, DateTime.Now.Hour);
                                    Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                    rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                });
                                return;
                            }
                        }
                        else
                        {
                            rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                        }
                    }
                    else if (RankType == 30)
                    {
                        // The key is stored on the window first, so the container lookup below and
                        // the window's later redraw use the same TypeValue. Here only a null
                        // result from the container counts as missing.
                        rankingWindow.NormalRankKey = TypeValue;
                        if (hoursSinceCheck >= SharedConstants.RANKING_RESET_INTERVAL_HOUR || hoursSinceCheck < 0 || Singleton<PO.Account>.Instance.RankContainer.GetRequstedRankDatas(rankingWindow.NormalRankKey) == null)
                        {
                            if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                            {
                                Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                // TypeValue is both the rank type sent to the server and the key
                                // the reply is stored under.
                                PO.Logic.Ranking.Req_GetViewRankInfo(TypeValue, 1, countEnd, delegate
                                {
                                    Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                    PO.Logic.Ranking._SetCheckHour(TypeValue, DateTime.Now.Hour);
                                    rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                });
                                return;
                            }
                        }
                        else
                        {
                            rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                        }
                    }
                    else if (RankType == 1)
                    {
                        // RankType 1 skips the hour rule and is throttled by real time: it
                        // refetches only when more than 10 seconds have passed since the last
                        // reply. A reply recorded at 100.0 s allows a fetch after 110.0 s, while
                        // at 105.0 s the cache is redrawn. In the first 10 seconds after startup,
                        // an unfetched key also takes the redraw path, since its stored time reads
                        // 0.
                        rankingWindow.NormalRankKey = TypeValue;
                        if (secondsSinceCheck > 10f)
                        {
                            if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                            {
                                Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                PO.Logic.Ranking.Req_GetViewRankInfo(TypeValue, 1, countEnd, delegate
                                {
                                    Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                    // Records the reply time in the seconds dictionary; the hour
                                    // dictionary is not touched for this tab.
                                    PO.Logic.Ranking._SetCheckSecond(TypeValue, Time.realtimeSinceStartup);
                                    rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                });
                                return;
                            }
                        }
                        else
                        {
                            rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                        }
                    }
                    else if (RankType == 110)
                    {
                        // RankType 110 is the player's reward index, where a stored 0 counts as
                        // not loaded and forces a fetch.
                        if (hoursSinceCheck >= SharedConstants.RANKING_RESET_INTERVAL_HOUR || hoursSinceCheck < 0 || Singleton<PO.Account>.Instance.RankContainer.MyRankRewardIndex == 0)
                        {
                            if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                            {
                                Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                PO.Logic.Ranking.Req_GetRankRewardDatas(delegate
                                {
                                    Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                    PO.Logic.Ranking._SetCheckHour(TypeValue, DateTime.Now.Hour);
                                    rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                });
                                return;
                            }
                        }
                        else
                        {
                            rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                        }
                    }
                    else if (RankType == 120)
                    {
                        // This branch does not assign NormalRankKey, so the cache test reads
                        // whatever key the window already holds.
                        if (hoursSinceCheck >= SharedConstants.RANKING_RESET_INTERVAL_HOUR || hoursSinceCheck < 0 || Singleton<PO.Account>.Instance.RankContainer.GetRequstedRankDatas(rankingWindow.NormalRankKey) == null)
                        {
                            if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                            {
                                Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                // The rank key sent depends on the alliance: 2 for Arkand and 3
                                // for any other. It is saved on the window as rankerBuffKey, and
                                // the reply is stored under that key.
                                int buffTypeRankKey = (Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Arkand) ? 2 : 3;
                                rankingWindow.rankerBuffKey = buffTypeRankKey;
                                PO.Logic.Ranking.Req_GetViewRankInfo(buffTypeRankKey, 1, countEnd, delegate
                                {
                                    Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                    // The hour is recorded under the fixed key 120, not under
                                    // TypeValue.
                                    PO.Logic.Ranking._SetCheckHour(120, DateTime.Now.Hour);
                                    rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                });
                                return;
                            }
                        }
                        else
                        {
                            rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                        }
                    }
                    else
                    {
                        // Every other rank type is a per-mode win ranking. The key is stored on
                        // the window, and the same stale-or-null rule as RankType 30 applies.
                        rankingWindow.NormalRankKey = TypeValue;
                        if (hoursSinceCheck >= SharedConstants.RANKING_RESET_INTERVAL_HOUR || hoursSinceCheck < 0 || Singleton<PO.Account>.Instance.RankContainer.GetRequstedRankDatas(rankingWindow.NormalRankKey) == null)
                        {
                            if (!Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.Ranking))
                            {
                                // Turns the bare rank type (not TypeValue) into the map type sent
                                // with the request; unlisted types give 0.
                                int mapType = PO.Logic.Ranking._GetMapType(RankType);
                                Singleton<PO.Network.PacketChecker>.Instance.Lock(PO.Network.PacketCheckType.Ranking, 2.0f);
                                // classType is sent as the category, and TypeValue serves only as
                                // the local storage key and timestamp key.
                                PO.Logic.Ranking.Req_GetRankPerModeWin(TypeValue, classType, mapType, 1, countEnd, delegate
                                {
                                    Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.Ranking);
                                    PO.Logic.Ranking._SetCheckHour(TypeValue, DateTime.Now.Hour);
                                    rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                                });
                            }
                        }
                        else
                        {
                            rankingWindow.Refresh((PParam3.PParamData_One.Rank_Type)TypeValue);
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Returns 0 for a key never fetched, which the caller's subtraction treats like a fetch in
        /// hour 0.
        /// </summary>
        private static int _GetCheckedHour(int keyValue)
        {
            if (PO.Logic.Ranking._keyTypeLists.ContainsKey(keyValue))
            {
                return PO.Logic.Ranking._keyTypeLists[keyValue];
            }
            return 0;
        }

        /// <summary>
        /// Removes the key first because Dictionary.Add throws on an existing key, so the net
        /// effect is an overwrite.
        /// </summary>
        private static void _SetCheckHour(int keyValue, int hour)
        {
            if (PO.Logic.Ranking._keyTypeLists.ContainsKey(keyValue))
            {
                PO.Logic.Ranking._keyTypeLists.Remove(keyValue);
            }
            PO.Logic.Ranking._keyTypeLists.Add(keyValue, hour);
        }

        /// <summary>
        /// Returns 0 for a key never fetched, so the caller's difference becomes the full time
        /// since startup.
        /// </summary>
        private static float _GetCheckedSecond(int keyValue)
        {
            if (PO.Logic.Ranking._keySecondList.ContainsKey(keyValue))
            {
                return PO.Logic.Ranking._keySecondList[keyValue];
            }
            return 0f;
        }

        /// <summary>
        /// Uses the same remove-then-add overwrite as _SetCheckHour, for the seconds dictionary.
        /// </summary>
        private static void _SetCheckSecond(int keyValue, float seconds)
        {
            if (PO.Logic.Ranking._keySecondList.ContainsKey(keyValue))
            {
                PO.Logic.Ranking._keySecondList.Remove(keyValue);
            }
            PO.Logic.Ranking._keySecondList.Add(keyValue, seconds);
        }

        /// <summary>
        /// Fetches positions startCount..endCount of a view ranking. rankType is narrowed to a byte
        /// for the request, so values above 255 wrap, but the full int is the container key. The
        /// rows are sorted by Rank ascending and stored with the player's own rank and value.
        /// </summary>
        public static void Req_GetViewRankInfo(int rankType, int startCount, int endCount, Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            PO.Logic.Ranking._game_sender.Req_GetViewRankDatas((byte)rankType, startCount, endCount, delegate(List<ViewRankData> viewRankDatas, int myRank, long myValue)
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                viewRankDatas.Sort((ViewRankData rank1, ViewRankData rank2) => rank1.Rank.CompareTo(rank2.Rank));
                Singleton<PO.Account>.Instance.RankContainer.SetRequstedRankDatas(rankType, viewRankDatas, myRank, myValue);
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Fetches a per-mode win ranking for a category and map type. rankType itself is not sent
        /// and serves only as the storage key. The reply's int value is widened to long to match
        /// SetRequstedRankDatas.
        /// </summary>
        public static void Req_GetRankPerModeWin(int rankType, int categoryType, int mapType, int startCount, int endCount, Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            PO.Logic.Ranking._game_sender.Req_GetRankPerModeWin((byte)categoryType, (byte)mapType, startCount, endCount, delegate(List<ViewRankData> viewRankDatas, int myRank, int myValue)
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                viewRankDatas.Sort((ViewRankData rank1, ViewRankData rank2) => rank1.Rank.CompareTo(rank2.Rank));
                Singleton<PO.Account>.Instance.RankContainer.SetRequstedRankDatas(rankType, viewRankDatas, myRank, (long)myValue);
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Fetches only the player's guild occupation rank and value. It stores them as an IntPair,
        /// with First as rank and Second as value, which the ranking handler checks for zeros.
        /// </summary>
        public static void Req_MyGuildOccupyInfo(Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            PO.Logic.Ranking._game_sender.Req_Guild_Occupy_MyRank(delegate(int rank, int value)
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                Singleton<PO.Account>.Instance.GuildWarContainer.SetMyGuildOccupyData(new IntPair
                {
                    First = rank,
                    Second = value
                });
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Fetches occupation pages startCount..endCount. A null reply leaves the stored pages
        /// unchanged, but the callback still runs, so callers still unlock, record the hour and
        /// redraw.
        /// </summary>
        public static void Req_GuildOccupyPages(int startCount, int endCount, Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            PO.Logic.Ranking._game_sender.Req_Guild_Occupy_RankPage(startCount, endCount, delegate(List<GuildOccupyRankData> rankData)
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                if (rankData != null)
                {
                    rankData.Sort((GuildOccupyRankData rank1, GuildOccupyRankData rank2) => rank1.Rank.CompareTo(rank2.Rank));
                    Singleton<PO.Account>.Instance.GuildWarContainer.SetGuildWarOccupyRankData(rankData);
                }
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Fetches guild battle power pages, with the player's guild rank and its value packed into
        /// an IntPair. A null list stores neither the list nor the pair, but the callback still
        /// runs.
        /// </summary>
        public static void Req_GuildRankDatas(int startCount, int endCount, Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            PO.Logic.Ranking._game_sender.Req_GuildRankDatas(startCount, endCount, delegate(List<GuildRankData> GuildDatas, int myGuildRank, int myGuildParam)
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                if (GuildDatas != null)
                {
                    IntPair intPair = new IntPair();
                    intPair.First = myGuildRank;
                    intPair.Second = myGuildParam;
                    GuildDatas.Sort((GuildRankData rank1, GuildRankData rank2) => rank1.Rank.CompareTo(rank2.Rank));
                    Singleton<PO.Account>.Instance.RankContainer.SetGuilBattlePowerRankData(GuildDatas, intPair);
                }
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Does the same for guild war points, storing the sorted list and the player's guild rank
        /// pair in RankContainer.
        /// </summary>
        public static void Req_GuildWarPointRankDatas(int startCount, int endCount, Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            PO.Logic.Ranking._game_sender.Req_GuildWarRankDatas(startCount, endCount, delegate(List<GuildWarRankData> GuildWarPointRankDatas, int myGuildWarPointRank, int myGuildWarPointParam)
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                if (GuildWarPointRankDatas != null)
                {
                    IntPair intPair = new IntPair();
                    intPair.First = myGuildWarPointRank;
                    intPair.Second = myGuildWarPointParam;
                    GuildWarPointRankDatas.Sort((GuildWarRankData rank1, GuildWarRankData rank2) => rank1.Rank.CompareTo(rank2.Rank));
                    Singleton<PO.Account>.Instance.RankContainer.SetGuilWarPointRankData(GuildWarPointRankDatas, intPair);
                }
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Fetches the MVP list for one WarMvpType with no page range. The list and the player's
        /// rank pair are stored under that type, so the Slayer and Warbringer lists stay separate.
        /// </summary>
        public static void Req_WarMvpDatas(WarMvpType mvpType, Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            PO.Logic.Ranking._game_sender.Req_WarMvpDatas(mvpType, delegate(List<WarMvpData> GuildMvpDatas, byte tt, int myMvpRank, int myGuildMvpParam)
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                if (GuildMvpDatas != null)
                {
                    IntPair intPair = new IntPair();
                    intPair.First = myMvpRank;
                    intPair.Second = myGuildMvpParam;
                    GuildMvpDatas.Sort((WarMvpData rank1, WarMvpData rank2) => rank1.Rank.CompareTo(rank2.Rank));
                    Singleton<PO.Account>.Instance.RankContainer.SetGuilWarPointMvpRankData(mvpType, GuildMvpDatas, intPair);
                }
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Fetches the player's rank reward index and stores it; RankType 110 in the handler treats
        /// a stored 0 as not loaded.
        /// </summary>
        public static void Req_GetRankRewardDatas(Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            PO.Logic.Ranking._game_sender.Req_GetViewRankReward(delegate(int myRankRewardIdx)
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                Singleton<PO.Account>.Instance.RankContainer.SetMyRankRewardIndex(myRankRewardIdx);
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Gives the map type for the per-mode request: 40 gives 6, 50 gives 9, 60 gives 10, and
        /// anything else gives 0.
        /// </summary>
        public static int _GetMapType(int rank_type)
        {
            switch (rank_type)
            {
                case 40:
                    return 6;
                case 50:
                    return 9;
                case 60:
                    return 10;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Resets only the guild battle power data in RankContainer. Occupation, war point and MVP
        /// lists, and all recorded fetch times, are left as they are.
        /// </summary>
        public static void ClearGuildRelatedRanking()
        {
            Singleton<PO.Account>.Instance.RankContainer.ResetGuildBattlePowerData();
        }

        /// <summary>
        /// Sender for every request in this class; assigned in prepare and null before it runs.
        /// </summary>
        private static PO.Network.IGameSender _game_sender;

        /// <summary>
        /// Hour of day of the last reply for each tab key, read and written by the tab-change
        /// handler.
        /// </summary>
        private static Dictionary<int, int> _keyTypeLists;

        /// <summary>
        /// Unity real time in seconds of the last reply for each tab key; only the RankType 1
        /// branch writes it.
        /// </summary>
        private static Dictionary<int, float> _keySecondList;

        private const float RANKING_RESET_INTERVAL_SECOND = 10f;
    }
}
