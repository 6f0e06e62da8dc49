/*
 * Caches ranking data received for several modes, together with the player's own entry in each.
 * The modes are alliance daily ranks, challenge tower, paged deathmatch ranks, generic rank types
 * keyed by int, guild battle power, guild war points and per-type war MVP lists. Setters replace a
 * mode's list and its own record together, while getters hand back the stored lists themselves, so
 * callers share that state. Keyed lookups return null for a type that was never set. Reset records
 * per closing content keep the last remaining time and when it arrived, and IsResetTime turns a
 * remaining time into lock windows. Clear empties every cache at once.
 */
using System.Collections.Generic;
using System;
using UnityEngine.Rendering;
using Shared;

namespace PO
{
	public class RankContainer
	{
		/// <summary>
		/// Reset timer for one closing content type: the remaining time last reported plus the UTC
		/// moment it was stored, so both can be read together later.
		/// </summary>
		public class ResetData
		{
			public ClosingContentsType ContentsType;
			public int RemainTime = 0;
			public DateTime ReceivedDataTime = DateTime.MinValue;
		}
		/// <summary>
		/// Holds at most one entry per ClosingContentsType, because AddOrUpdateResetData reuses an
		/// existing entry before adding a new one.
		/// </summary>
		private List<ResetData> _resetDataList = new List<ResetData>();

		private List<AllianceRankData> _allianceRankList		= new List<AllianceRankData>();
		public AllianceRankData MyAllianceRankData { get; private set; }
		public bool IsShowAlliancePeerageTitle = false;
		public int AllianceTotalRanker { get; private set; }

		private List<TOCRankData> _challengeTowerRankList		= new List<TOCRankData>();
		private TOCData _myChallengeTowerRankData = null;

		public bool IsRankItemUpdating = false;

		
		/// <summary>
		/// Lists and own-rank records for the generic rank types, keyed by the int type through
		/// NormalRankingTypeComparer. Each SetRequstedRankDatas call replaces both entries for its
		/// type together.
		/// </summary>
		Dictionary<int, List<ViewRankData>> _normalRankDatas = new Dictionary<int, List<ViewRankData>>(Comparer.NormalRankingTypeComparer.Instance);
		Dictionary<int, myRankData> _myNormalRankDatas = new Dictionary<int, myRankData>(Comparer.NormalRankingTypeComparer.Instance);
		/// <summary>
		/// Own standing for one generic rank type: the rank and the ranked value as a long.
		/// </summary>
		public class myRankData
		{
			public int rank = 0;
			public long param = 0L;
		}

		private List<GuildRankData> _guildBattlePowerRankData = new List<GuildRankData>();
		/// <summary>
		/// Own guild's rank-and-value pair for the battle power ranking. Clear and
		/// ResetGuildBattlePowerData set it to null, so its getter can return null.
		/// </summary>
		private IntPair _myGuildBattlePowerData = new IntPair();

		private List<GuildWarRankData> _guildWarPointRankData = new List<GuildWarRankData>();
		private IntPair _myGuildWarPointData = new IntPair();

		/// <summary>
		/// MVP lists and own records per WarMvpType. A type missing from either dictionary makes
		/// its getter return null.
		/// </summary>
		Dictionary<WarMvpType, List<WarMvpData>> _guildWarPointMvpRankData = new Dictionary<WarMvpType, List<WarMvpData>>();
		Dictionary<WarMvpType, IntPair> _myGuildWarPointMvpData = new Dictionary<WarMvpType, IntPair>();

		#region DeathMatch
		private const int DeathmatchRankPageDataCount	= 25;			// 페이징 한번에 패치하는 카운드
		private const int DeathmatchRankPageCountMax	= 12;			// 페이지 최대값(300이므로 12)
		private DeathMatchData _deathMatchRecord			= null;

		private	List<DeathMatchRankData> _deathmatchRankList	= new List<DeathMatchRankData>();
		public int MyRankRewardIndex { get; private set; }
		#endregion DeathMatch

		public RankContainer()
		{
		}

		public void update(float elapsed_time)
		{
		}

		/// <summary>
		/// Empties every ranking cache and own record. IsRankItemUpdating,
		/// IsShowAlliancePeerageTitle, AllianceTotalRanker and MyRankRewardIndex keep their values;
		/// only Reset clears the updating flag.
		/// </summary>
		public void Clear()
		{
			_allianceRankList.Clear();
			MyAllianceRankData			= null;

			_challengeTowerRankList.Clear();
			_myChallengeTowerRankData	= null;

			_deathMatchRecord = null;
			_deathmatchRankList.Clear();
			_resetDataList.Clear();

			_normalRankDatas.Clear();
			_myNormalRankDatas.Clear();
			
			_myGuildBattlePowerData = null;
			_guildBattlePowerRankData.Clear();

			_myGuildWarPointData = null;
			_guildWarPointRankData.Clear();

			_myGuildWarPointMvpData.Clear();
			_guildWarPointMvpRankData.Clear();
		}

		public void Reset()
		{
			IsRankItemUpdating = false;
		}

		/// <summary>
		/// Finds the single entry for the content type, creating and appending it on first use,
		/// then overwrites its remaining time and stamps the current UTC time. The same object is
		/// returned each time, so holders of an earlier reference see the update.
		/// </summary>
		public ResetData AddOrUpdateResetData(ClosingContentsType ClosingContentsType, int remainTime)
		{
			var _resetData = _resetDataList.Find(v => v.ContentsType == ClosingContentsType);
			if (_resetData == null)
			{
				_resetData				= new ResetData();
				_resetData.ContentsType = ClosingContentsType;
				_resetDataList.Add(_resetData);
			}

			_resetData.RemainTime			= remainTime;
			_resetData.ReceivedDataTime		= DateTime.UtcNow;

			return _resetData;
		}

		/// <summary>
		/// Returns null when no reset data has been stored for the type.
		/// </summary>
		public ResetData GetResetData(ClosingContentsType ClosingContentsType)
		{
			var result = _resetDataList.Find(v => v.ContentsType == ClosingContentsType);
			return result;
		}

		/// <summary>
		/// Returns true while remainTime is below before_lockTime or above totalTime minus
		/// after_lockTime. Example with totalTime 1000, before 60 and after 30: remainTime 50 is
		/// locked and closes in 50+30=80; 990 exceeds 970, so it is locked and closes in
		/// 990-970=20; 500 is open, returns false, and its lock starts in 500-60=440.
		/// </summary>
		public bool IsResetTime(float remainTime, float totalTime, float before_lockTime, float after_lockTime, ref float remain_startTime, ref float remain_closeTime)
		{
			if (remainTime < before_lockTime)
			{
				remain_startTime = 0;
				// The lock runs out the remaining time and then after_lockTime more, so the close
				// time spans both.
				remain_closeTime = remainTime + after_lockTime;
				return true;
			}
			else if (remainTime > (totalTime - after_lockTime))
			{
				remain_startTime = 0;
				remain_closeTime = remainTime - (totalTime - after_lockTime);
				return true;
			}

			remain_startTime = remainTime - before_lockTime;
			remain_closeTime = 0;
			return false;
		}

		/// <summary>
		/// Stores the own alliance record and the total ranker count together; the two properties
		/// are then read separately.
		/// </summary>
		public void SetMyAllianceRankData(AllianceRankData data, int totalRanker)
		{
			MyAllianceRankData = data;
			AllianceTotalRanker = totalRanker;
		}

		public void ClearAllianceRankList()
		{
			_allianceRankList.Clear();
		}

		/// <summary>
		/// Appends only while fewer than 100 entries are held; the 101st and later calls log an
		/// error and add nothing.
		/// </summary>
		public void AddAllianceRankData(AllianceRankData data)
		{
			if (_allianceRankList.Count < 100)
			{
				_allianceRankList.Add(data);
				return;
			}
			Logger.error("일일누적랭킹은 100개를 넘을 수 없다.");
		}

		public List<AllianceRankData> GetAllianceRankList()
		{
			return _allianceRankList;
		}

		/// <summary>
		/// Replaces, not merges, the list for rankType with the passed list object itself, and
		/// rebuilds the own record from myRank and myValue. Removing first avoids the duplicate-key
		/// exception that Dictionary.Add throws.
		/// </summary>
		public void SetRequstedRankDatas(int rankType, List<ViewRankData> data, int myRank, long myValue)
		{
			if (_normalRankDatas.ContainsKey(rankType))
				_normalRankDatas.Remove(rankType);
			_normalRankDatas.Add(rankType, data);

			if (_myNormalRankDatas.ContainsKey(rankType))
				_myNormalRankDatas.Remove(rankType);
			myRankData newMyData = new myRankData();
			newMyData.rank = myRank;
			newMyData.param = myValue;
			_myNormalRankDatas.Add(rankType, newMyData);
		}

		/// <summary>
		/// Null means the type was never set or has been cleared.
		/// </summary>
		public List<ViewRankData> GetRequstedRankDatas(int rankType)
		{
			if (_normalRankDatas.ContainsKey(rankType))
				return _normalRankDatas[rankType];
			return null;
		}

		public myRankData GetMyCurrentRank(int rankType)
		{
			if (_myNormalRankDatas.ContainsKey(rankType))
				return _myNormalRankDatas[rankType];
			return null;
		}

		public List<GuildRankData> GetGuidBattlePowerRanking()
		{
			return _guildBattlePowerRankData;
		}

		public List<GuildWarRankData> GetGuildWarPointRanking()
		{
			return _guildWarPointRankData;
		}
		/// <summary>
		/// Returns the stored list itself, or null for an MVP type never set.
		/// </summary>
		public List<WarMvpData> GetGuildWarPointMvpRanking(WarMvpType mvpType)
		{
			if (_guildWarPointMvpRankData.ContainsKey(mvpType))
				return _guildWarPointMvpRankData[mvpType];
			return null;
		}

		public IntPair GetMyGuildBattlePowerData()
		{
			if (_myGuildBattlePowerData != null)
				return _myGuildBattlePowerData;
			return null;
		}

		public IntPair GetMyGuildWarPointData()
		{
			if (_myGuildWarPointData != null)
				return _myGuildWarPointData;
			return null;
		}
		public IntPair GetMyGuildWarPointMvpData(WarMvpType mvpType)
		{
			if (_myGuildWarPointMvpData != null && _myGuildWarPointMvpData.ContainsKey(mvpType))
				return _myGuildWarPointMvpData[mvpType];
			return null;
		}

		public void SetGuilBattlePowerRankData(List<GuildRankData> guildDatas, IntPair myRankAndParam)
		{
			_guildBattlePowerRankData.Clear();
			_guildBattlePowerRankData.AddRange(guildDatas);
			SetMyGuildBattlePowerRankData(myRankAndParam);
		}

		public void SetGuilWarPointRankData(List<GuildWarRankData> guildWarPointDatas, IntPair myWarPointRankAndParam)
		{
			_guildWarPointRankData.Clear();
			_guildWarPointRankData.AddRange(guildWarPointDatas);
			SetMyGuildWarPointRankData(myWarPointRankAndParam);
		}

		/// <summary>
		/// For a known type, the existing list is refilled, so lists that callers already hold stay
		/// current. For a new type, the caller's list object itself is stored, so later changes to
		/// that list show here.
		/// </summary>
		public void SetGuilWarPointMvpRankData(WarMvpType mvpType, List<WarMvpData> guildWarPointMvpRankDatas, IntPair myWarPointMvpRankAndParam)
		{
			if (_guildWarPointMvpRankData.ContainsKey(mvpType))
			{
				_guildWarPointMvpRankData[mvpType].Clear();
				_guildWarPointMvpRankData[mvpType].AddRange(guildWarPointMvpRankDatas);
			}
			else
				_guildWarPointMvpRankData.Add(mvpType, guildWarPointMvpRankDatas);
			// The own record is stored under the same type and replaces any earlier one.
			SetMyGuildWarPointMvpData(mvpType, myWarPointMvpRankAndParam);
		}

		public void ResetGuildBattlePowerData()
		{
			_guildBattlePowerRankData.Clear();
			_myGuildBattlePowerData = null;
		}
		public void ResetGuildWarPointRankData()
		{
			_guildWarPointRankData.Clear();
			_myGuildWarPointData = null;
		}
		public void ResetGuildWarPointMvpData()
		{
			_guildWarPointMvpRankData.Clear();
			_myGuildWarPointMvpData.Clear();
		}
		public void SetMyGuildBattlePowerRankData(IntPair myRankAndParam)
		{
			_myGuildBattlePowerData = myRankAndParam;
		}
		public void SetMyGuildWarPointRankData(IntPair myWarPointRankAndParam)
		{
			_myGuildWarPointData = myWarPointRankAndParam;
		}
		public void SetMyGuildWarPointMvpData(WarMvpType mvpType, IntPair myWarPointMvpRankAndParam)
		{
			if (_myGuildWarPointMvpData.ContainsKey(mvpType))
			{
				_myGuildWarPointMvpData[mvpType] = myWarPointMvpRankAndParam;
				return;
			}
			_myGuildWarPointMvpData.Add(mvpType, myWarPointMvpRankAndParam);
		}


		public void SetMyChallengeTowerData(TOCData data)
		{
			_myChallengeTowerRankData = data;
		}

		public TOCData GetMyChallengeTowerRankData()
		{
			return _myChallengeTowerRankData;
		}

		/// <summary>
		/// Appends in call order; the list only shrinks through ClearChallengeTowerRankList or
		/// Clear.
		/// </summary>
		public void AddChallengeTowerRankData(TOCRankData rankData)
		{
			var exist = _challengeTowerRankList.Exists(v => v.HeroDisplayData.HIDX == rankData.HeroDisplayData.HIDX);
			_challengeTowerRankList.Add(rankData);
		}

		public List<TOCRankData> GetChallengeTowerRankList()
		{
			return _challengeTowerRankList;
		}

		public void ClearChallengeTowerRankList()
		{
			_challengeTowerRankList.Clear();
		}

		#region DeathMatch
		public void SetMyDeathMatchRecord(DeathMatchData record)
		{
			_deathMatchRecord = record;
		}
		public DeathMatchData GetMyDeathMatchRecordData()
		{
			return _deathMatchRecord;
		}
		/// <summary>
		/// True while less than one page of 25 entries is loaded, e.g. 0 or 24 entries; false from
		/// 25 on.
		/// </summary>
		public bool IsFirstPage()
		{
			return (_deathmatchRankList.Count < DeathmatchRankPageDataCount);
		}

		public void AddDeathmatchRankInfo(DeathMatchRankData rankInfo)
		{
			_deathmatchRankList.Add(rankInfo);
		}
		/// <summary>
		/// Pages are appended in arrival order, so list position follows the order the pages were
		/// fetched.
		/// </summary>
		public void AddDeathmatchRankInfo(List<DeathMatchRankData> rankInfoList)
		{
			_deathmatchRankList.AddRange(rankInfoList);
		}
		
		public void ResetDeathmatchRankList()
		{
			_deathmatchRankList.Clear();
		}
		public List<DeathMatchRankData> GetDeathmatchRankingList()
		{
			return _deathmatchRankList;
		}

		/// <summary>
		/// Full at 25 × 12 = 300 entries. The add methods do not check this, so callers must check
		/// it before fetching more.
		/// </summary>
		public bool IsRankItemFull()
		{
			return (_deathmatchRankList.Count >= DeathmatchRankPageDataCount * DeathmatchRankPageCountMax);
		}
		public int GetPageDataCount()
		{
			return DeathmatchRankPageDataCount;
		}
		public int GetRankListCount()
		{
			return _deathmatchRankList.Count;
		}

		/// <summary>
		/// Stored as given, with no range check.
		/// </summary>
		public void SetMyRankRewardIndex(int rankRewardIdx)
		{
			MyRankRewardIndex = rankRewardIdx;
		}
		#endregion DeathMatch
	}
}
