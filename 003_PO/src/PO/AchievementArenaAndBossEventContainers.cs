using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;

using UnityEngine;
using PParam3;
using Shared;
using PO;

namespace PO
{
	/// <summary>업적 정보</summary>
	public class AchievementInfo
	{
		public readonly Int32				PParamID;			///< 업적 파람아이디
		public readonly String				Title;				///< 타이틀
		public readonly String				Desc;				///< 설명
		public readonly AllianceType		AllianceType;		///< 관련 영웅진영
		public readonly PParamData_One.AchievementCategory	Category;			///< 업적분류
		public readonly Int32				Group;				///< 그룹
		public readonly Int32				MissionType;		///< 달성타입
		public readonly Int32				ConditionAmount;	///< 목표갯수
		public readonly CurrencyType		RewardType;			///< 보상타입
		public readonly Int32				RewardParamID;		///< 보상파람
		public readonly Int32				RewardAmount;		///< 보상수량
		public readonly Int32				RewardTitleID;		///< 보상타이틀
		public readonly Shared.AchievementState	State;				///< 달성상태
		public readonly Int32				ProgressCount;		///< 갯수 현재값
		/// <summary>
		/// When the achievement id is missing from the table, only an error is logged and every
		/// field keeps its default (zero, null), including PParamID.
		/// </summary>
		public AchievementInfo(Int32 pparamId, Shared.AchievementState state, int count)
		{
			PParamData_One.Data_Achievement PData = PParam.Instance.GetData_Achievement(pparamId);
			if(PData != null)
			{
				PParamID			= pparamId;
				Title				= StringTable.GetString((int)PParam._Table_ID.Achievement, 0, pparamId);
				Desc				= StringTable.GetString((int)PParam._Table_ID.Achievement, 1, pparamId);
				AllianceType		= (AllianceType)PData.AllianceType;	
				Category			= (PParamData_One.AchievementCategory)PData.Category;
				Group				= PData.Group;
				MissionType			= PData.MissionType;
				ConditionAmount		= PData.ConditionAmount;
				CurrencyType type	= CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)PData.RewardType, PData.RewardParam);
				RewardType			= type;
				RewardParamID		= PData.RewardParam;
				RewardAmount		= PData.RewardAmount;
				RewardTitleID		= PData.RewardTitleID;
				// A reward must be either a currency or a title; having neither is logged but
				// construction continues.
				if (type == CurrencyType.None && RewardTitleID == 0)
					Logger.error("업적보상이 pparam에 설정되지 않았다: pparamId:{0}", PData.ID);
				// Registers the reward title before State is set; AddRewardTitle keeps the first
				// PParamID seen for a title, including title id 0.
				Singleton<Account>.Instance.AchievementContainer.AddRewardTitle(RewardTitleID, PParamID);
				State				= state;
				ProgressCount		= count;
			}
			else
			{
				Logger.error("업적테이블에서 찾을수 없는 pparamId:{0}", pparamId);
			}
		}
	}

	/// <summary>업적 컨테이너 - 유저데이타</summary>
	public class AchievementContainer
	{
		private List<AchievementInfo>	_achievementList = new List<AchievementInfo>();
		private Dictionary<Int32, Int32> _titleAchievement = new Dictionary<Int32, Int32>();	/// TitleID, PParamID
		private bool					_dirty = false;

		public DateTime ReceivedOnedayTime { get; set; }

		public AchievementContainer(){}

		public void Add(AchievementInfo info)
		{
			// Replaces any earlier entry with the same PParamID, so the list holds at most one
			// info per achievement.
			Remove(info.PParamID);
			_achievementList.Add(info);
			_dirty = true;
		}

		public List<AchievementInfo> GetList()
		{
			return _achievementList;
		}

		/// <summary>업적 정보 검색</summary>
		public AchievementInfo GetAchievementInfo(Int32 pparamId)
		{
			return _achievementList.Find(v => v.PParamID == pparamId);
		}
		
		/// <summary>업적 정보 전부 삭제</summary>
		public void Clear()
		{
			// Only the achievement list is cleared; the title-to-achievement map and _dirty keep
			// their values.
			_achievementList.Clear();
		}

		/// <summary>업적 정보 삭제</summary>
		public void Remove(Int32 pparamId)
		{
			AchievementInfo foundAchievementInfo = _achievementList.Find(v => v.PParamID == pparamId);
			if (foundAchievementInfo != null)
				_achievementList.Remove(foundAchievementInfo);
		}
		
		/// <summary>업적 순서 갱신</summary>
		public void Sort()
		{
			if (!_dirty)
				return;

			// Skips re-sorting when nothing was added since construction; _dirty is set by Add and
			// never cleared here, so after the first Add every call sorts again.
			_achievementList.Sort((p1, p2) =>
			{
				// Progress ratio, e.g. 3 of 10 gives 0.3. A ConditionAmount of zero yields
				// infinity or NaN rather than throwing, so such entries still sort without an
				// exception.
				float compare1 = ((float)p1.ProgressCount / (float)p1.ConditionAmount);
				float compare2 = ((float)p2.ProgressCount / (float)p2.ConditionAmount);
				// Arguments are swapped so the higher ratio comes first; equal ratios fall back to
				// ascending PParamID to keep the order stable between calls.
				int result = (compare2).CompareTo(compare1);

				if (result == 0)
					return p1.PParamID.CompareTo(p2.PParamID);
				else
					return result;
			});
		
			// List.Sort is not stable, so completed entries are split out after sorting and placed
			// ahead of the rest; each group keeps the ratio order from the sort above.
			List<AchievementInfo> finishedList = new List<AchievementInfo>();
			List<AchievementInfo> createdList = new List<AchievementInfo>();

			for (int i = 0; i < _achievementList.Count; ++i)
			{
				AchievementInfo info = _achievementList[i];
				if (info.State == AchievementState.Completed)
					finishedList.Add(info);
				else 
					createdList.Add(info);
			}

			// The list is emptied and refilled in place so callers holding the reference from
			// GetList see the new order.
			_achievementList.Clear();
			_achievementList.From(finishedList);
			_achievementList.From(createdList);
		}

		public void AddRewardTitle(int titleID, int pparamId)
		{
			if(_titleAchievement.ContainsKey(titleID) == false)
				_titleAchievement.Add(titleID, pparamId);
		}

		/// <summary>
		/// Returns 0 when no achievement grants the title.
		/// </summary>
		public int FindAchievementIdByTitle(int titleID)
		{
			int PParamId;
			if (_titleAchievement.TryGetValue(titleID, out PParamId) == true)
				return PParamId;
			return 0;
		}
	}

	public class ArenaPlayerInfo
	{
		public Int64		HeroIdx;
		public Int32		PParamID;
		public Int32		SecondClassID;
		public String		HeroName;
		public AllianceType	AllianceType;
		public Int32		Level;
		public Int16		Kill;
		public Int16		Score;
		public bool			IsMvp;			///< mvp 여부. 전장중 판단.
		public bool			IsCrown;		///< mvp 왕관여부. 전장종료후 판단.
		public bool			IsLoading;		///< 로딩여부
		public bool			IsLogout;		///< 로그아웃여부
	};

	public class ArenaContainer
	{
		private List<Shared.ArenaMission>	_missionList = new List<Shared.ArenaMission>();
		private List<ArenaPlayerInfo>		_playerInfoList = new List<ArenaPlayerInfo>();
		private Int32						_winCount;

		public void Init(List<Shared.ArenaMission> missionList, int winCount)
		{
			_winCount = winCount;

			_missionList.Clear();
			_missionList.AddRange(missionList);
		}

		/// <summary> 오늘 이긴 횟수 얻기 </summary>
		public Int32 GetTodayWinCount()
		{
			return _winCount;
		}

		/// <summary> 플레이어리스트 초기화</summary>
		public void InitPlayerInfo(List<Shared.HeroSimpleData2> arkHeroDataList, List<Shared.HeroSimpleData2> belHeroDataList)
		{
			_playerInfoList.Clear();
			
			// Arkand heroes are added before Belzabue heroes, so list order follows faction.
			for (int i = 0; i < arkHeroDataList.Count; i++)
			{
				_createPlayerInfo(arkHeroDataList[i], AllianceType.Arkand);
			}

			for (int i = 0; i < belHeroDataList.Count; i++)
			{
				_createPlayerInfo(belHeroDataList[i], AllianceType.Belzabue);
			}
		}

		/// <summary>플레이어정보 생성</summary>
		private void _createPlayerInfo(Shared.HeroSimpleData2 heroData, AllianceType alliance_type)
		{
			ArenaPlayerInfo info = new ArenaPlayerInfo();

			info.HeroIdx		= heroData.HIDX;
			info.PParamID		= heroData.PParamID;
			info.SecondClassID	= heroData.SecondClassID;
			info.HeroName		= heroData.HeroName;
			info.Level			= heroData.Level;
			info.Kill			= 0;
			info.Score			= 0; ;
			info.IsMvp			= false;
			info.IsCrown		= false;
			// Every player starts as still loading with no kills, score, MVP or crown until a
			// result arrives.
			info.IsLoading		= true;
		    info.IsLogout       = false;
            info.AllianceType   = alliance_type;

			_playerInfoList.Add(info);
		}

		/// <summary>플레이어정보 수정</summary>
		public void UpdatePlayerInfo(Shared.ArenaHeroResult playerInfo)
		{
			// Results for heroes not in the current match list are ignored.
			ArenaPlayerInfo info = _playerInfoList.Find(x => x.HeroIdx == playerInfo.HIDX);
			if (info == null)
				return;

			info.Kill		= playerInfo.KillCount;
			info.Score		= playerInfo.Score;
			// Updates only the in-match MVP flag; IsCrown is set separately through SetCrownHero
			// once the match ends.
			info.IsMvp		= playerInfo.bMvp;
		}

		/// <summary>모든플레이어정보 얻기</summary>
		public List<ArenaPlayerInfo> GetAllPlayerInfo()
		{
			return _playerInfoList;
		}

		/// <summary>플레이어정보 얻기</summary>
		public ArenaPlayerInfo GetPlayerInfo(Int64 heroIdx)
		{
			ArenaPlayerInfo info = _playerInfoList.Find(x => x.HeroIdx == heroIdx);
			if (info == null)
				return null;

			return info;
		}

		/// <summary>크라운 영웅 초기화</summary>
		public void ResetCrownHero()
		{
			for (int i = 0; i < _playerInfoList.Count; i++)
			{
				_playerInfoList[i].IsCrown = false;
			}
		}

		/// <summary>크라운 영웅 설정</summary>
		public void SetCrownHero(Int64 heroIdx)
		{
			// Clears every other crown so at most one player holds it; an unknown heroIdx leaves
			// nobody crowned.
			for (int i = 0; i < _playerInfoList.Count; i++)
			{
				if (_playerInfoList[i].HeroIdx == heroIdx)
					_playerInfoList[i].IsCrown = true;
				else
					_playerInfoList[i].IsCrown = false;
			}
		}

		public ArenaPlayerInfo GetCrownPlayerInfo()
		{
			ArenaPlayerInfo info = _playerInfoList.Find(x => x.IsCrown == true);
			if (info == null)
				return null;

			return info;
		}

		public List<Shared.ArenaMission> GetTodayMissionList()
		{
			return _missionList;
		}
	}

	public class BossEventInfo
	{
		public Int32			BossEventID;
		public BossEventState	EventState;
		public Int32			RemainTime;

		public PParamData_One.Data_BossEventInfo	PParamData;
		public PParamData_One.BossEventType			EventType;
		public DateTime				DataReceivedTime;	//< 데이타 수신시간
		public Int32				MapPParamID;			//< 맵 pparamID
		public Int32				MonsterPParamID;		//< 몬스터 pparamID
		public Int64				MonsterMaxHp;
	}
	public class BossEventContainer
	{
		private List<BossEventInfo> _bossEventList = new List<BossEventInfo>();

		public DateTime clearOrFailFieldRaidTime;

		public int lastRound = -1;
		public int lastEventID = -1;
		public Int64 lastFieldRaidMyDamage = -1;

		/// <summary>초기화</summary>
		public void Clear()
		{
			_bossEventList.Clear();
		}

		/// <summary>보스이벤트 정보 업데이트</summary>
		public BossEventInfo EventInfoUpdate(BossEventData data)
		{
			// 받은값을 갱신한다.
			PParamData_One.Data_BossEventInfo PData = PParam.Instance.GetData_BossEventInfo(data.BossEventID);

			//	이벤트 객체를 찾는다.
			BossEventInfo bossEventInfo = FindBossEventInfo(data.BossEventID);
			// Existing events only refresh state, remaining time and receive time; table-derived
			// fields are filled once when the event is first added.
			if(bossEventInfo != null)
			{
				bossEventInfo.EventState = data.BossEventState;
				bossEventInfo.RemainTime = data.RemainTime;
				// RemainTime is relative to this UTC receive time, so elapsed time can be computed
				// from DataReceivedTime.
				bossEventInfo.DataReceivedTime = DateTime.UtcNow;
			}
			else
			{
				//	데이타가 없으면 추가
				bossEventInfo = new BossEventInfo();
				bossEventInfo.BossEventID = data.BossEventID;
				bossEventInfo.EventState = data.BossEventState;
				bossEventInfo.RemainTime = data.RemainTime;
				bossEventInfo.DataReceivedTime = DateTime.UtcNow;
				bossEventInfo.PParamData = PData;
				// PData is dereferenced without a null check, so an event id absent from the table
				// throws here on first insert.
				bossEventInfo.EventType = (PParamData_One.BossEventType)PData.Type;
				bossEventInfo.MapPParamID = PData.MapID;
				bossEventInfo.MonsterPParamID = PData.MonsterID;
				_bossEventList.Add(bossEventInfo);
			}

			// 보스 이벤트 정보 반환
			return bossEventInfo;
		}

		/// <summary>객체 찾기</summary>
		public BossEventInfo FindBossEventInfo(Int32 eventPParamId)
		{
			return _bossEventList.Find(v => v.BossEventID == eventPParamId);
		}

		/// <summary>객체 찾기</summary>
		public BossEventInfo FindOpendBossEventInfo(Int32 mapPParamId, Int32 monsterPParamId)
		{
			return _bossEventList.Find(v => v.EventState == BossEventState.Open && v.MapPParamID == mapPParamId && v.MonsterPParamID == monsterPParamId);
		}

		/// <summary>객체 찾기</summary>
		public List<BossEventInfo> FindBossEventInfoList(PParamData_One.BossEventType eventType)
		{
			return _bossEventList.FindAll(v => v.EventType == eventType);
		}

		/// <summary>객체 찾기</summary>
		public List<BossEventInfo> FindBossEventInfoList(params PParamData_One.BossEventType[] eventTypeList)
		{
			List<BossEventInfo> data = new List<BossEventInfo>();
			for (int i = 0; i < eventTypeList.Length; ++i)
			{
				// Results are appended in the order of the requested types, and a type listed
				// twice adds its events twice.
				List<BossEventInfo> findList = _bossEventList.FindAll(v => v.EventType == eventTypeList[i]);
				if (findList != null && 0 < findList.Count)
					data.AddRange(findList);
			}
			return data;
		}

		/// <summary>내 보유 이벤트 정보 가져오기</summary>
		public List<BossEventInfo> GetBossEventInfoList()
		{
			return _bossEventList;
		}

		/// <summary>오픈순서로 정렬</summary>
		public void SortByRemainderTime(List<BossEventInfo> list)
		{
			// Despite the name, ordering uses the table's OrderList value, not RemainTime.
			list.Sort((p1, p2) => { return p1.PParamData.OrderList.CompareTo(p2.PParamData.OrderList); });
		}

		public void Filter_RaidBoss(List<BossEventInfo> raidBossList)
		{
			List<BossEventInfo> newList = new List<BossEventInfo>();

			// 1. 레이드 보스 타입이 변신이 아닌 레이드 보스는 먼저 추가
			List<BossEventInfo> tmpList = raidBossList.FindAll(v => v.PParamData.RaidBossType == (int)PParamData_One.RaidBossType.RBT_Normal);
			if (tmpList != null)
			{
				newList.AddRange(tmpList);
			}

			BossEventInfo raidBossFriendly = null;
			BossEventInfo raidBossEnemy = null;

			// 2. 나머지를 넣되, 진영이 내 진영인 '변신' 타입과 캐릭터진영이 다른 '변신'타입중 최근에 수신한 데이터가 있으면 위치를 바꾼다.
			for (int i = 0; i < raidBossList.Count; ++i)
			{
				// 이미 추가한 리스트는 제외
				if (newList.Contains(raidBossList[i]) == true)
					continue;

				PParamData_One.Data_Monster monsterPData = PParam.Instance.GetData_Monster(raidBossList[i].MonsterPParamID);
				if (monsterPData != null)
				{
					// Relation is judged against the account's current faction, so the result
					// changes when the player switches faction.
					PParamData_One.FactionRelationType faction = Target.checkRelationExceptSameUnit(Account.Instance.CurrentFactionType, (PParamData_One.FactionGroupType)monsterPData.Faction);

					if (faction == PParamData_One.FactionRelationType.FRT_Friendly)
						raidBossFriendly = raidBossList[i];
					else if (faction == PParamData_One.FactionRelationType.FRT_Enemy)
						raidBossEnemy = raidBossList[i];
					else
						Logger.error("나와 관계가 {0} 인 레이드보스 {1} 는 뭐임???", faction.ToString(), monsterPData.Name);
				}
			}
			// Only the enemy-faction boss is appended; the friendly one is picked out but never
			// added.
			if (raidBossEnemy != null)
				newList.Add(raidBossEnemy);

			// Filters in place, so the caller's list is rewritten with the filtered result.
			raidBossList.Clear();
			raidBossList.AddRange(newList);
		}
	}

	public class CollectionProgressInfo
	{
		public PParamData_One.Data_CollectionInfo	PParamData;	
		public int								RegisterdCount;
		public int								TotalCount;
		public string							Title;
		public string							Category;
		public string							Condition;			
	}
}
