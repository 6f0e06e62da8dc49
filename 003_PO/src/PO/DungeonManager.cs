/*
 * Tracks which dungeons the player may enter, how many entries each has left, the best clear rank
 * on record, and the timer for the dungeon being played, and builds the reward lists that clear
 * screens show. ReadyOpenDungeon fills the shared entry list from the PParam dungeon table.
 * Req_DungeonClearInfos and UpdateEnterableDungeon merge in server clear data, and OpenNextDungeon
 * and UpdateGameResult change entries after a clear. update runs every frame: it advances the play
 * timer and, once a second, polls charge timers and the daily reset, but only while the
 * UpdatingStart/UpdatingDone gate is open. The entry and suppression checks, the portal check and
 * the badge code all read that same list, so its contents decide what the player sees and may
 * start.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using static PParam3.PParamData_One;
using PO.UI;
using Shared;
using UnityEngine;
using ZENMERO;

namespace PO
{
	/// <summary>
	/// All state lives in instance fields declared at the end of the class; the only static members
	/// are the reward copy helper and the guild level constant.
	/// </summary>
	public class DungeonManager
	{
		// 길드 던전 입장 가능 레벨 체크 값.
		private const int GUILD_DUNGEON_ENTER_LEVEL_CHECK = 10;

		/// <summary>
		/// Becomes true in StartDungeonTimer and false only in Clear, so it stays true after
		/// EndDungeonTimer.
		/// </summary>
		public bool IsDungeonStarted => _dungeonStarted;

		// 던전에 입장 후 경과된 시간
		public float TotalElapsedTime { get; private set; }

		// 남은 제한 시간
		public float RemainTime
		{
			get
			{
				// A limit of zero means no limit, and the getter then reports 0, the same value an
				// expired timer reports.
				if( _limitedPlayTime == 0 ) return 0f;

				float remainTime = _limitedPlayTime - TotalElapsedTime;
				// Clamped so an overrun never shows as negative, e.g. limit 300 and elapsed 301.5
				// give -1.5, which is returned as 0.
				if( remainTime < 0f ) return 0f;
				
				return remainTime;
			}
		}

		// 던전 결과창 정보
		public UI.DungeonResult.Data ResultData
		{
			// Plain storage; nothing else in this class reads or fills the result data.
			get { return _dungeonResultData; }
			set { _dungeonResultData = value; }
		}


		/// <summary>
		/// Resets only the started flag; the entry list, timer values and counts are untouched, so
		/// Req_DungeonClearInfos calls it before merging fresh server data.
		/// </summary>
		public void Clear()
		{
			_dungeonStarted = false;
		}

		/// <summary>
		/// Called every frame: the dungeon timer advances every call, while charge polling and the
		/// daily reset run at most once per accumulated second.
		/// </summary>
		public void update( float deltaTime )
		{
			// TimeStop pauses the count without ending the timer, and EndDungeonTimer stops it
			// without resetting TotalElapsedTime.
			if( _dungeonTimerStarted && _timeState == TimeState.Go )
			{
				TotalElapsedTime += deltaTime;

				// The _isTimeOver latch makes the time-over message post once per
				// InitDungeonLimitTime, and a zero limit never posts it.
				if( _limitedPlayTime > 0 && TotalElapsedTime > _limitedPlayTime && false == _isTimeOver )
				{
					_isTimeOver = true;
					Singleton<MessageCenter>.Instance.Post( this, new Message_DungeonTimeOver() );
				}

				// Sent every frame while the timer runs, as the remaining seconds scaled by
				// Constants.DIVIDE_VALUE_INT and truncated to int.
				ValueNotification.Notification( ValueNotification.Type.DungeonRemainTime, (int)( RemainTime * Constants.DIVIDE_VALUE_INT ) );
			}

			_elapsedTime += deltaTime;
			if( _elapsedTime < 1 )
				return;

			// Reset to zero rather than reduced by one, so any overshoot is dropped; with 0.4 s
			// frames the sum goes 0.4, 0.8, 1.2, the work runs, and the extra 0.2 s is lost.
			_elapsedTime = 0;

			// While a server refresh is pending, both the charge poll and the daily reset are
			// skipped; the gate must be reopened through UpdatingDone for them to run again.
			if( _updatingFromServer )
				return;

			for( int i = 0; i < _chargeRemainTimeInfoList.Count; i++ )
			{
				// Only entries with a nonzero remaining charge time are checked, and only once the
				// currency container reports ready; currencies already at their cap are skipped.
				if( !_chargeRemainTimeInfoList[i].chargeRemainTime.Equals( 0 ) && Singleton<Account>.Instance.CurrencyContainer.IsReady )
				{
					if( Singleton<Account>.Instance.CurrencyContainer.IsCurrencyFull( _chargeRemainTimeInfoList[i].entranceCurrencyType ) )
						continue;

					if( _chargeRemainTimeInfoList[i].chargeUpdateTime <= DateTime.Now )
					{
						// The gate is raised before the request so later ticks do not send more
						// requests while this one is outstanding; the break likewise limits each
						// pass to one request.
						UpdatingStart();
						Logic.Map.RequestUpdateChargedCosts( delegate { } );
						break;
					}
				}
			}

			// Runs the callback set by ReadyOpenDungeon (ResetEnterCount) once the reset moment
			// has passed, then moves the moment forward exactly one day; if several days were
			// missed, later one-second passes fire again until it is back in the future.
			if( _enterCountResetTime <= DateTime.Now && _timeCallback != null )
			{
				_timeCallback();
				_enterCountResetTime += new TimeSpan( 1, 0, 0, 0 );
			}
		}

		/// <summary>
		/// Seeds the list with a fresh entry, no rank and a full count, for every table dungeon
		/// except ContentsReward and ChallengeTower types. Entries are appended without a duplicate
		/// check, and lookups by ID use Find, so they see only the first match.
		/// </summary>
		public void ReadyOpenDungeon()
		{
			// 입장 가능한 던전을 초기화한다. 
			var dic = PParam.Instance.GetAllData_DungeonInfo();
			var enu = dic.GetEnumerator();
			while( enu.MoveNext() )
			{
				var v = enu.Current.Value;
				if( v.Type == (int)DungeonType.ContentsReward ||
					v.Type == (int)DungeonType.ChallengeTower )
					continue;

				var data = GetNewEnterableDungeonInfo((_ID_DungeonInfo)v.ID);

				_enterableDungeonList.Add( data );
			}

			// If today's reset moment has already passed, it moves to tomorrow, so the first daily
			// reset waits for the next reset time instead of firing right away.
			if( _enterCountResetTime <= DateTime.Now )
				_enterCountResetTime += new TimeSpan( 1, 0, 0, 0 );

			_timeCallback = ResetEnterCount;
			// The gate stays closed after this, so the once-a-second work in update waits until
			// UpdatingDone is called.
			UpdatingStart();
		}
		public void SetCurrenctPlayDungeon(int playDungeonID)
		{
			_currentPlayDungeonID = playDungeonID;
		}
		public EnterableDungeonInfo GetEnterableDungeonInfo( _ID_DungeonInfo DungeonID )
		{
			// Returns null when the dungeon has no entry.
			return _enterableDungeonList.Find( v => v.dungeonPParamID == DungeonID );
		}

		public void SetDungeonEnterCount( _ID_DungeonInfo dungeonID, int remainCount )
		{
			// Negative counts are stored and reported as 0.
			if( remainCount <= 0 )
				remainCount = 0;
			
			EnterableDungeonInfo dungeonInfo = _enterableDungeonList.Find( v => v.dungeonPParamID == dungeonID );
			if( dungeonInfo != null )
				dungeonInfo.enterRemainCount = remainCount;
			
			// The count notification is sent even when the dungeon has no entry in the list.
			ValueNotification.Notification( ValueNotification.Type.DungeonEnterCount, remainCount );
		}

		public void ClearChallengeTowerList()
		{
			// Walks backward so removing an element does not shift the items still to be visited
			// and skip any.
			for( int i = _enterableDungeonList.Count - 1; i >= 0; --i )
			{
				EnterableDungeonInfo info = _enterableDungeonList[i];
				
				if( info.DungeonType == DungeonType.ChallengeTower )
				{
					_enterableDungeonList.Remove( info );
				}
			}
		}
		
		public void ClearChallengeTowerRecords()
		{
			for( int i = 0; i < _enterableDungeonList.Count; ++i )
			{
				EnterableDungeonInfo info = _enterableDungeonList[i];
				if( info.DungeonType != DungeonType.ChallengeTower )
					continue;
				
				info.recordHeroLevel = 0;
				info.recordUserName = string.Empty;
				// Uses the same -1 the field starts with when no clear time is on record.
				info.recordClearTime = -1;
			}
		}
		
		/// <summary>
		/// Merges one server clear record. Remaining entries are the table's StartParam minus the
		/// server's used count, e.g. 5 - 2 = 3, with no clamp here. The rank is replaced outright,
		/// and StartParam of 0 or less marks the dungeon as unlimited.
		/// </summary>
		public void UpdateEnterableDungeon( DungeonClearData clearedDungeonData )
		{
			// 입장 잔여 횟수 갱신
			Data_DungeonInfo destDungeonPParamData = PParam.Instance.GetData_DungeonInfo( clearedDungeonData.DungeonPParamID );
			var destDungeonClearRank = (ClearRankType) clearedDungeonData.RankType;
			int enterRemainCount     = destDungeonPParamData.StartParam - clearedDungeonData.StartParam;

			// Matched by integer ID against the table row, not against the server record's ID
			// field.
			var info = _enterableDungeonList.Find( v => (int)v.dungeonPParamID == destDungeonPParamData.ID );
			if( info != null )
			{
				info.enterRemainCount = enterRemainCount;
				info.resetCount = clearedDungeonData.ResetCount;
				info.clearRank = destDungeonClearRank;
				info.DungeonType = (DungeonType)destDungeonPParamData.Type;
				info.InfiniteEnter = destDungeonPParamData.StartParam <= 0;
			}
			else
			{
				// New entries take only the fields set here; clear time, records and hero IDs keep
				// their defaults.
				var data = new EnterableDungeonInfo
				{
					dungeonPParamID = (_ID_DungeonInfo)destDungeonPParamData.ID,
					enterRemainCount = enterRemainCount,
					resetCount = clearedDungeonData.ResetCount,
					clearRank = destDungeonClearRank,
					DungeonType = (DungeonType)destDungeonPParamData.Type,
					InfiniteEnter = destDungeonPParamData.StartParam <= 0
				};
				_enterableDungeonList.Add( data );
			}
			
		}

		public void UpdateGameResult( GameResult gameResult )
		{
			var dungeonID = (_ID_DungeonInfo)gameResult.DungeonPParamID;
			// Falls back to a freshly built entry when the dungeon is not yet listed.
			var info = GetEnterableDungeonInfo( dungeonID );
			if( info == null )
			{
				info = GetNewEnterableDungeonInfo( dungeonID );
			}
			if( info != null )
			{
				// Keeps the larger rank value, so a worse run never lowers the stored rank.
				if( info.clearRank < (ClearRankType)gameResult.RankType )
					info.clearRank = (ClearRankType)gameResult.RankType;

				// The latest clear time replaces the stored one whether or not it is faster.
				info.clearMsTime = gameResult.ClearTime;

				Data_DungeonInfo destDungeonPParamData = PParam.Instance.GetData_DungeonInfo( gameResult.DungeonPParamID );	
				// Used count is subtracted from the table count, e.g. 5 - 5 = 0; any negative
				// result is clamped to 0 below.
				info.enterRemainCount = destDungeonPParamData.StartParam - gameResult.StartParam;
				if( info.enterRemainCount <= 0 )
					info.enterRemainCount = 0;
				ValueNotification.Notification(ValueNotification.Type.DungeonEnterCount, info.enterRemainCount);
				
				// The push option is read from PlayerPrefs and counts as on (1) when never saved;
				// the ticket push is set only for dungeons whose EnterCost equals
				// CT_DungeonTicket.
				if( PlayerPrefs.GetInt( GameOptionType.Option_Push_Game.ToString(), 1) == 1 && destDungeonPParamData != null && (int) destDungeonPParamData.EnterCost == (int)CostType.CT_DungeonTicket)
				{
					HiveNotifications.SetLocalPush_Ticket(true);
				}
			}	
		}
		
		/// <summary>
		/// 던전 클리어 시 획득한 보상의 리스트를 갱신해줍니다.
		/// </summary>
		/// <param name="dungeonID">던전 ID</param>
		/// <param name="firstClear">첫 클리어 여부</param>
		/// <returns>일반 보상 리스트</returns>
		public List<Data_RewardGroupInfo> GetDungeonClearRewardList(_ID_DungeonInfo dungeonID, ref bool firstClear)
		{
			// Returns a new list of copied, display-only reward rows; firstClear reports which
			// branch built it, and an unknown dungeon returns an empty list with firstClear
			// untouched.
			List<Data_RewardGroupInfo> clearRewardGroupList = new List<Data_RewardGroupInfo>();
			var clearRewardData = PParam.FindData<int, Data_DungeonClearInfo>( PParam.Instance.GetAllData_DungeonClearInfo(), x => x.ID == (int)dungeonID );
			if( clearRewardData == null )
			{
				return clearRewardGroupList;
			}

			// First-clear rewards are shown only when the local rank is Rank_None and a
			// first-clear group is configured; otherwise the C and S rank groups are shown, even
			// on a first clear.
			if( ClearRankType.Rank_None == GetClearRankType( dungeonID ) && 0 != clearRewardData.FirstClear_RewardGroup )
			{
				// 1. 첫 클리어 시 - 던전의 FirstClear_RewardGroup에 있는 보상
				var firstPropsRewardGroupList = PParam.FindDataList<int, Data_RewardGroupInfo>(
					PParam.Instance.GetAllData_RewardGroupInfo(),
					v => v.Group == clearRewardData.FirstClear_RewardGroup && v.RewardDisplay == 1);
				clearRewardGroupList.AddRange( firstPropsRewardGroupList );
				
				firstClear = true;
			}
			else
			{
				// 2. 두번째 클리어 이상 - 던전의 Rank_C_RewardGroup, Rank_S_RewardGroup에 있는 보상
				firstClear = false;
				
				var cPropsRewardGroupList = PParam.FindDataList<int, Data_RewardGroupInfo>(
						PParam.Instance.GetAllData_RewardGroupInfo(),
						v => v.Group == clearRewardData.Rank_C_RewardGroup && v.RewardDisplay == 1);
				        
				clearRewardGroupList.AddRange( cPropsRewardGroupList );

				var sPropsRewardGroupList = PParam.FindDataList<int, Data_RewardGroupInfo>(
						PParam.Instance.GetAllData_RewardGroupInfo(),
						v => v.Group == clearRewardData.Rank_S_RewardGroup && v.RewardDisplay == 1);
				        
				// 중복 체크 후 삭제
				for (int i = 0; i < sPropsRewardGroupList.Count; i++)
				{
					// Gold is deduplicated by type alone and other rewards by type and param, so
					// the C-group row wins: C with Gold 100 and item 501 plus S with Gold 300,
					// item 501 and item 502 gives Gold 100, item 501, item 502.
					if( (int)RewardType.Gold == sPropsRewardGroupList[i].RewardType)
					{
						if( !clearRewardGroupList.Exists(
							    x => x.RewardType == sPropsRewardGroupList[i].RewardType ) )
						{
							clearRewardGroupList.Add(sPropsRewardGroupList[i]);
						}
					}
					else
					{
						if( !clearRewardGroupList.Exists(
							    x => x.RewardType == sPropsRewardGroupList[i].RewardType &&
						         x.RewardParam == sPropsRewardGroupList[i].RewardParam ) )
						{
							clearRewardGroupList.Add( sPropsRewardGroupList[i] );
						}
					}
				}
			}
			
			// 가격 정보 제거
			for (int i = 0; i < clearRewardGroupList.Count; i++)
			{
				// Each row is copied first, so these writes do not change the shared table rows
				// returned by PParam.
				clearRewardGroupList[i] = _copyRewardGroupInfo( clearRewardGroupList[i] );
				clearRewardGroupList[i].RewardMin = 0;
				clearRewardGroupList[i].RewardMax = 0;
			}
			
			// 표시 순서에 맞게 정렬
			clearRewardGroupList.Sort( ( x1, x2 ) =>
			{
				// 표시순서, 종류, 등급으로 정렬
				if( ((int)PParam3.PParamData_One.CostType.CT_Item).Equals( x1.RewardType ) && ((int)PParam3.PParamData_One.CostType.CT_Item).Equals( x2.RewardType ) )
				{
					// Only pairs where both rows are CT_Item rewards sort by DisplayOrder
					// descending and then item Grade descending; any pair with a non-item falls
					// back to RewardType ascending.
					if( x1.DisplayOrder == x2.DisplayOrder )
					{
						Data_Item v1 = PParam.Instance.GetData_Item( x1.RewardParam );
						Data_Item v2 = PParam.Instance.GetData_Item( x2.RewardParam );
						if( v1 == null || v2 == null )
						{
							return 0;
						}
						
						// Example: items A (order 2, grade 3), B (order 2, grade 5) and C (order
						// 1) sort as B, A, C; a pair with an unknown item compares equal.
						return v2.Grade.CompareTo( v1.Grade );
					}
					else
						return x2.DisplayOrder.CompareTo( x1.DisplayOrder );
				}
				else
					return x1.RewardType.CompareTo( x2.RewardType );
			} );

			// The rows are copies, so callers may change them without touching the table.
			return clearRewardGroupList;
		}

		/// <summary>
		/// 던전 클리어 시 획득한 추가 보상 리스트를 갱신해줍니다.
		/// </summary>
		/// <param name="dungeonID">던전 ID</param>
		public List<Data_RewardGroupInfo> GetExtraRewardInfo( _ID_DungeonInfo dungeonID)
		{
			// Unknown dungeons return an empty list; known ones list the rows whose Index, not
			// Group, equals the dungeon's RandomRewardGroup.
			List<Data_RewardGroupInfo> resultRewardGroupList = new List<Data_RewardGroupInfo>();
			var clearRewardData = PParam.FindData<int, Data_DungeonClearInfo>( PParam.Instance.GetAllData_DungeonClearInfo(), x => x.ID == (int)dungeonID );
			if( clearRewardData == null )
			{
				return resultRewardGroupList;
			}

			var rewardGoodsData = PParam.FindDataList<int, Data_RewardGroupInfo>( PParam.Instance.GetAllData_RewardGroupInfo(),
				v => v.Index == clearRewardData.RandomRewardGroup );
			if( rewardGoodsData == null )
				return resultRewardGroupList;
				
			// Rows are copied before the amounts are zeroed below, so the table rows keep their
			// values.
			resultRewardGroupList.AddRange( rewardGoodsData.ConvertAll<Data_RewardGroupInfo>( _copyRewardGroupInfo ) );
			        
			// 가격 정보 제거
			for (int i = 0; i < resultRewardGroupList.Count; i++)
			{
				resultRewardGroupList[i].RewardMin = 0;
				resultRewardGroupList[i].RewardMax = 0;
			}
			
			// 표시 순서에 맞게 정렬
			resultRewardGroupList.Sort( ( x1, x2 ) =>
			{
				// 표시순서, 종류, 등급으로 정렬
				if( ((int)PParam3.PParamData_One.CostType.CT_Item).Equals( x1.RewardType ) && ((int)PParam3.PParamData_One.CostType.CT_Item).Equals( x2.RewardType ) )
				{
					// Same ordering as the clear-reward list: items by DisplayOrder then Grade,
					// both descending, and other pairs by RewardType.
					if( x1.DisplayOrder == x2.DisplayOrder )
					{
						Data_Item v1 = PParam.Instance.GetData_Item( x1.RewardParam );
						Data_Item v2 = PParam.Instance.GetData_Item( x2.RewardParam );
						if( v1 == null || v2 == null )
						{
							return 0;
						}
						
						return v2.Grade.CompareTo( v1.Grade );
					}
					else
						return x2.DisplayOrder.CompareTo( x1.DisplayOrder );
				}
				else
					return x1.RewardType.CompareTo( x2.RewardType );
			} );

			return resultRewardGroupList;
		}
		


		public List<Data_RewardGroupInfo> GetGuildDungeonClearRewardList(_ID_DungeonInfo dungeonID, ref bool firstClear)
		{
			// Participation rewards come first and clear rewards are merged in after them;
			// firstClear is never assigned here, so the caller's value passes through unchanged.
			List<Data_RewardGroupInfo> resultRewardGroupList = new List<Data_RewardGroupInfo>();
			var guildDungeonData = PParam.FindData<int, Data_GuildDungeonInfo>( PParam.Instance.GetAllData_GuildDungeonInfo(), x => x.DungeonID == (int)dungeonID );
			if( guildDungeonData == null )
			{
				return resultRewardGroupList;
			}
			
			int participateRewardGroupID = guildDungeonData.ParticipateReward;
			var participateRewardGroupList = PParam.FindDataList<int, Data_RewardGroupInfo>(
				PParam.Instance.GetAllData_RewardGroupInfo(),
				v => v.Group == participateRewardGroupID && v.RewardDisplay == 1).ConvertAll<Data_RewardGroupInfo>( _copyRewardGroupInfo );

			int clearRewardGroupID = guildDungeonData.ClearReward;
			var clearRewardGroupList = PParam.FindDataList<int, Data_RewardGroupInfo>(
				PParam.Instance.GetAllData_RewardGroupInfo(),
				v => v.Group == clearRewardGroupID && v.RewardDisplay == 1).ConvertAll<Data_RewardGroupInfo>( _copyRewardGroupInfo );
				
			resultRewardGroupList.AddRange(participateRewardGroupList);
			        
			// 중복 체크 후 삭제
			for (int i = 0; i < clearRewardGroupList.Count; i++)
			{
				// Same merge rule as the dungeon clear list: one gold row in total, and other
				// rewards kept only when their type and param pair is new.
				if( (int)RewardType.Gold == clearRewardGroupList[i].RewardType)
				{
					if( !resultRewardGroupList.Exists(
						    x => x.RewardType == clearRewardGroupList[i].RewardType ) )
					{
						resultRewardGroupList.Add( clearRewardGroupList[i] );
					}
				}
				else
				{
					if( !resultRewardGroupList.Exists(
						    x => x.RewardType == clearRewardGroupList[i].RewardType &&
							     x.RewardParam == clearRewardGroupList[i].RewardParam ) )
					{
						resultRewardGroupList.Add( clearRewardGroupList[i] );
					}
				}
			}
			
			// 가격 정보 제거
			for (int i = 0; i < resultRewardGroupList.Count; i++)
			{
				// These rows are already copies, so zeroing them changes only this result.
				resultRewardGroupList[i].RewardMin = 0;
				resultRewardGroupList[i].RewardMax = 0;
			}
			
			// 표시 순서에 맞게 정렬
			resultRewardGroupList.Sort( ( x1, x2 ) =>
			{
				// 표시순서, 종류, 등급으로 정렬
				if( ((int)PParam3.PParamData_One.CostType.CT_Item).Equals( x1.RewardType ) && ((int)PParam3.PParamData_One.CostType.CT_Item).Equals( x2.RewardType ) )
				{
					// Same ordering as the other reward lists.
					if( x1.DisplayOrder == x2.DisplayOrder )
					{
						Data_Item v1 = PParam.Instance.GetData_Item( x1.RewardParam );
						Data_Item v2 = PParam.Instance.GetData_Item( x2.RewardParam );
						if( v1 == null || v2 == null )
						{
							return 0;
						}
						
						return v2.Grade.CompareTo( v1.Grade );
					}
					else
						return x2.DisplayOrder.CompareTo( x1.DisplayOrder );
				}
				else
					return x1.RewardType.CompareTo( x2.RewardType );
			} );

			return resultRewardGroupList;
		}

		/// <summary>
		/// After a clear, scans every table dungeon except the cleared one and adds each one not
		/// yet listed that passes the level, prerequisite, quest and rank conditions.
		/// </summary>
		public void OpenNextDungeon( _ID_DungeonInfo clearedDungeonID ,int HeroLv, ClearRankType clearedRank)
		{
			// 입장 가능한 던전을 갱신한다. 
			Dictionary<int, Data_DungeonInfo> dic              = PParam.Instance.GetAllData_DungeonInfo();
			Dictionary<int, Data_DungeonInfo>.Enumerator enu = dic.GetEnumerator();
			
			while( enu.MoveNext() )
			{
				Data_DungeonInfo v = enu.Current.Value;
				
				if( (int)clearedDungeonID != v.ID)
				{
					bool isCorrectLevel = v.OpenHeroLevel <= HeroLv;
					// The prerequisite passes only when it is the dungeon just cleared or DI_NONE,
					// so a dungeon that needs some other, earlier cleared dungeon is not added
					// here.
					bool isClearedPreDungeon = v.PreClearDungeon == (int)clearedDungeonID || v.PreClearDungeon == (int)_ID_DungeonInfo.DI_NONE;
					bool isClearedOpenQuest = true;
					
					{
						// 해당 던전의 Quest 오픈 조건이 0이면 무시한다. 
						int openQuestId = Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand
							? v.OpenQuestID_Arkand
							: v.OpenQuestID_Belzebue;
						// The quest column matches the current alliance; a value of 0 or less
						// means no quest is required, otherwise the quest row's ID must be a
						// completed main quest.
						if( 0 < openQuestId )
						{
							isClearedOpenQuest =
								Logic.Quest.IsCompletedMainQuest((int)(Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand
									? PParam.Instance.GetData_QuestMain_Arkand( openQuestId ).ID
									: PParam.Instance.GetData_QuestMain_Belzebue( openQuestId ).ID));
						}
					}

					bool isClearedRank = false;
					var clearRank = v.ContentsOpenType;
					
					switch( (ContentsOpenType)clearRank )
					{
						case ContentsOpenType.COT_ClearRank:
							// For COT_ClearRank the cleared rank's value must reach
							// ContentsOpenParam, e.g. param 3 opens on rank value 3 or more; any
							// other open type passes only when the type field is 0.
							if( v.ContentsOpenParam <= (int)clearedRank )
								isClearedRank = true;
							break;
						default:
							isClearedRank = clearRank == 0;
							break;
					}
					
					if( isCorrectLevel &&
						isClearedPreDungeon &&
						isClearedRank &&
						isClearedOpenQuest )
					{
						// Compared against the dictionary key so a dungeon already listed is not
						// added twice.
						if( !_enterableDungeonList.Exists(v2 => (int)v2.dungeonPParamID == enu.Current.Key ) )
						{
							// 레벨 조건을 만족하는 던전을 추가한다. 
							var data = GetNewEnterableDungeonInfo((_ID_DungeonInfo)enu.Current.Key);
							
							_enterableDungeonList.Add( data );
						}
					}
				}
			}
		}
		// 잔여 충전 시간 처리
		public void UpdateChargedRemainTime( CurrencyType currencyType, int chargeRemainTime )
		{
			ChargedRemainTimeInfo info = null;
			// At most one entry per currency, since existing entries are updated in place.
			info = _chargeRemainTimeInfoList.Find(v => v.entranceCurrencyType == currencyType);
			if( info != null )
			{
				info.chargeRemainTime = chargeRemainTime;
			}
			else
			{
				info                      = new ChargedRemainTimeInfo();
				info.entranceCurrencyType = currencyType;
				info.chargeRemainTime     = chargeRemainTime;
				_chargeRemainTimeInfoList.Add( info );
			}

			// The due time is replaced only once the previous one has passed, and a new entry
			// starts at DateTime.MinValue so it always gets one; e.g. 600 seconds sets a due time
			// ten minutes ahead, and a later call before then changes only chargeRemainTime.
			if( info.chargeUpdateTime <= DateTime.Now )
			{
				info.chargeUpdateTime = DateTime.Now + new TimeSpan( 0, 0, chargeRemainTime );
			}
		}

		public void InitDungeonEnterCount( _ID_DungeonInfo dungeonID )
		{
			// Refills an entry to its table count and counts one more reset; an unlisted dungeon
			// is ignored and no notification is sent.
			EnterableDungeonInfo dungeonInfo = _enterableDungeonList.Find( v => v.dungeonPParamID == dungeonID );
			if( dungeonInfo == null ) return;

			Data_DungeonInfo destDungeonPParamData = PParam.Instance.GetData_DungeonInfo( (int)dungeonID );
			dungeonInfo.enterRemainCount = destDungeonPParamData.StartParam;
			++dungeonInfo.resetCount;
			
			// Dungeons with a table count of 0 or less end up at 0.
			if( dungeonInfo.enterRemainCount <= 0 )
				dungeonInfo.enterRemainCount = 0;
			ValueNotification.Notification(ValueNotification.Type.DungeonEnterCount, dungeonInfo.enterRemainCount);
		}

		/// <summary>
		/// Allows a manual reset only when every entry is used up and resetCount is below
		/// StartCountReset, e.g. limit 2 with 2 resets done is refused. A refusal on these two
		/// checks shows a message box; an unlisted dungeon returns false silently.
		/// </summary>
		public bool IsEnableInitEnterCount( _ID_DungeonInfo dungeonID )
		{
			Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo( (int)dungeonID );
			EnterableDungeonInfo dungeonInfo = _enterableDungeonList.Find( v => v.dungeonPParamID == dungeonID );
			if( dungeonInfo == null )
				return false;
			
			if( dungeonInfo.enterRemainCount > 0 )
			{
				string title = StringTable.GetString( _ID_TextTable.T_MB_TITLE_ENTERCOUNT_RESET );
				string message = StringTable.GetString( _ID_TextTable.T_MB_MESSAGE_ENTERCOUNT_NOTALLUSE );
				SingletonMB<MessageBoxManager>.Instance.Show(
					title, message,
					eMessageBox.OK,
					SoundManager.SOUND_UI_POPUP_01,
					(int)_ID_TextTable.T_MB_LOBBY_BUTTON_CANCEL, // 보류
					true,  980 );
				
				return false;
			}

			if( dungeonData.StartCountReset <= dungeonInfo.resetCount )
			{
				string title = StringTable.GetString( _ID_TextTable.T_MB_TITLE_ENTERCOUNT_RESET );
				string message = StringTable.GetString( _ID_TextTable.T_MB_MESSAGE_INITCANDAILY );
				SingletonMB<MessageBoxManager>.Instance.Show(
					title, message,
					eMessageBox.OK,
					SoundManager.SOUND_UI_POPUP_01,
					(int)_ID_TextTable.T_MB_LOBBY_BUTTON_CANCEL, // 보류
					true,  980 );
				
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Checks run in order (opened, hero level, prerequisite cleared, entries left, currency),
		/// and the first failure decides cantResult, which is always assigned.
		/// </summary>
		public bool IsEnableEntrance( _ID_DungeonInfo dungeonID, out ResultCantEnter cantResult )
		{
			// 갈 수 없어
			if( IsEnterableDungeon( dungeonID ) == false )
			{
				cantResult = ResultCantEnter.NotOpen;
				return false;
			}
			
			Data_DungeonInfo destDungeonPParamData = PParam.Instance.GetData_DungeonInfo( (int)dungeonID );
			
			if( (int)Singleton<Account>.Instance.CurrentHeroData.Level < destDungeonPParamData.OpenHeroLevel )
			{
				cantResult = ResultCantEnter.LowLevel;
				return false;
			}

			if( destDungeonPParamData.PreClearDungeon != (int)_ID_DungeonInfo.DI_NONE
			    &&
			    GetClearRankType( (_ID_DungeonInfo)destDungeonPParamData.PreClearDungeon ) == ClearRankType.Rank_None )
			{
				cantResult = ResultCantEnter.NotOpen;
				return false;
			}

			EnterableDungeonInfo dungeonInfo = _enterableDungeonList.Find( v => v.dungeonPParamID == dungeonID );

			// Unlimited dungeons skip the count check, and so does a dungeon with no entry record.
			if( dungeonInfo != null && dungeonInfo.InfiniteEnter == false && dungeonInfo.enterRemainCount <= 0 )
			{
				cantResult = ResultCantEnter.HaveNotEnterCount;
				return false;
			}
			
			// EnterCost is read as a mode-ticket type and converted to a currency; one entry must
			// be affordable.
			CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType( CostType.CT_ModeTicket, destDungeonPParamData.EnterCost );
			if( Singleton<Account>.Instance.getCurrency( currencyType ) < destDungeonPParamData.EnterCostAmount )
			{
				cantResult = ResultCantEnter.HaveNotCurrency;
				return false;
			}
			cantResult = ResultCantEnter.None;

			return true;
		}

		public bool IsEnableSuppression( _ID_DungeonInfo dungeonID, int count, out ReasonCantSuppression reason )
		{
			// count is the number of runs: currency and quick-clear items are multiplied by it,
			// e.g. EnterCostAmount 6 and count 3 need 18, while the entry check only asks for a
			// positive remainder.
			Data_DungeonInfo destDungeonPParamData = PParam.Instance.GetData_DungeonInfo( (int)dungeonID );
			EnterableDungeonInfo dungeonInfo = _enterableDungeonList.Find( v => v.dungeonPParamID == dungeonID );
			if( dungeonInfo == null )
			{
				reason = ReasonCantSuppression.NotEnterable;
				return false;
			}

			if( dungeonInfo.InfiniteEnter == false && dungeonInfo.enterRemainCount <= 0 )
			{
				reason = ReasonCantSuppression.HaveNotEnterCount;
				return false;
			}

			CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType( CostType.CT_ModeTicket, destDungeonPParamData.EnterCost );
			if( Singleton<Account>.Instance.getCurrency( currencyType ) < destDungeonPParamData.EnterCostAmount * count )
			{
				reason = ReasonCantSuppression.HaveNotCurrency;
				return false;
			}
			
			// Suppression also needs an S-rank clear on record.
			if( dungeonInfo.clearRank != ClearRankType.Rank_S )
			{
				reason = ReasonCantSuppression.NotClearSRank;
				return false;
			}

			// A QuickClearItemID of 0 marks the dungeon as not allowing suppression.
			if( destDungeonPParamData.QuickClearItemID == 0 )
			{
				reason = ReasonCantSuppression.DisableSuppression;
				return false;
			}
			
			if( Singleton<Account>.Instance.ItemContainer.GetItemTotalCount( destDungeonPParamData.QuickClearItemID ) < destDungeonPParamData.QuickClearItemAmount * count )
			{
				reason = ReasonCantSuppression.HaveNotTicket;
				return false;
			}

			reason = ReasonCantSuppression.None;
			return true;
		}

		// 던전별 입장 가능한지, (열렸는지). 
		public bool IsEnterableDungeon( _ID_DungeonInfo dungeonID )
		{
			// Being in the list counts as open; entry counts and currency are not checked here.
			if( _enterableDungeonList.Exists( v => v.dungeonPParamID == dungeonID ) == false )
			{
				return false;
			}

			return true;
		}

		public void UpdatingStart()
		{
			// Closes the gate that update's once-a-second charge poll and daily reset check.
			_updatingFromServer = true;
		}

		public void UpdatingDone()
		{
			_updatingFromServer = false;
		}

		/// <summary>
		/// Spends one entry locally before play and arms the time limit from TimeOverTime; the
		/// timer itself starts only with StartDungeonTimer. A count of 0 becomes -1 and is clamped
		/// to 0.
		/// </summary>
		public void PrepareSingleGame( _ID_DungeonInfo startDungeonID )
		{
			EnterableDungeonInfo dungeonInfo = GetEnterableDungeonInfo( startDungeonID );
			if( dungeonInfo != null )
				SetDungeonEnterCount( startDungeonID, dungeonInfo.enterRemainCount - 1 );

			Data_DungeonInfo destDungeonPParamData = PParam.Instance.GetData_DungeonInfo( (int)startDungeonID );
			InitDungeonLimitTime( destDungeonPParamData.TimeOverTime );
		}
		
		public void InitDungeonLimitTime( int limitTime )
		{
			_limitedPlayTime = limitTime;
			// Rearms the time-over latch; the pause state and the started flags are left as they
			// are.
			TotalElapsedTime = 0f;

			_isTimeOver = false;
		}

		public void StartDungeonTimer()
		{
			_dungeonTimerStarted = true;
			_dungeonStarted = true;
		}

		public void EndDungeonTimer()
		{
			_dungeonTimerStarted = false;
		}
		/// <summary>
		/// Daily reset callback: refills every listed dungeon with a positive table count and sends
		/// one notification per refill; unlimited dungeons and resetCount are left alone.
		/// </summary>
		public void ResetEnterCount()
		{
			for(int i = 0; i < _enterableDungeonList.Count; i++)
			{
				Data_DungeonInfo destDungeonPParamData = PParam.Instance.GetData_DungeonInfo((int)_enterableDungeonList[i].dungeonPParamID);
				if( destDungeonPParamData.StartParam > 0 )
				{
					_enterableDungeonList[i].enterRemainCount = destDungeonPParamData.StartParam;
					ValueNotification.Notification(ValueNotification.Type.DungeonEnterCount, destDungeonPParamData.StartParam);
				}
			}
		}

		// in seconds
		public int GetRemainTimeChargeCurrency( CurrencyType type )
		{
			ChargedRemainTimeInfo info = null;
			info = _chargeRemainTimeInfoList.Find(v => v.entranceCurrencyType == type);
			// Seconds until the due time, truncated, e.g. 90.7 becomes 90; it can go negative once
			// the due time passes while chargeRemainTime is still positive, and 0 means no entry
			// or no charge pending.
			if( info != null && info.chargeRemainTime > 0 )
			{
				return (int)(info.chargeUpdateTime - DateTime.Now).TotalSeconds;
			}

			return 0;
		}
		
		public EnterableDungeonInfo GetNewEnterableDungeonInfo( _ID_DungeonInfo newDungeonID )
		{
			var destDungeonPParamData = PParam.Instance.GetData_DungeonInfo( (int) newDungeonID );
			// The entry is not added to the list; a table count of 0 gives InfiniteEnter true and
			// 0 entries.
			return new EnterableDungeonInfo
			{
				dungeonPParamID = newDungeonID,
				clearRank = ClearRankType.Rank_None,
				enterRemainCount = destDungeonPParamData.StartParam,
				resetCount = 0,
				DungeonType = (DungeonType)destDungeonPParamData.Type,
				InfiniteEnter = destDungeonPParamData.StartParam <= 0
			};
		}

		public void AddEnterableDungeonInfo( EnterableDungeonInfo info )
		{
			// No duplicate check, as in ReadyOpenDungeon.
			_enterableDungeonList.Add( info );
		}

		public List<EnterableDungeonInfo> getDungeonList()
		{
			// Returns the live list, so changes made by the caller affect the manager.
			return _enterableDungeonList;
		}

		public enum EnterableFailReason
		{
			Level,
			Quest,
			NotClearPreDungeon
		}

		/// <summary>
		/// 입장 가능 던전 체크.
		/// 클리어 여부로 입장 가능 여부 체크시에는 ClearRank == Rank_None인 경우로 체크할것
		/// </summary>
		/// <param name="dungeonID">_ID_DungeonInfo</param>
		/// <param name="level">user's level</param>
		/// <returns>true면 입장 가능한 던전</returns>
		public bool EnterableDungeonPortalCheck( _ID_DungeonInfo dungeonID, int level, List<EnterableFailReason> outFailReasonList = null  )
		{
			// All non-guild checks run without returning early, so outFailReasonList can gather
			// several reasons; the guild branch adds none and ignores the level parameter.
			bool isValidPortalOpenState = true;
			Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo( (int)dungeonID );

			if( dungeonData.Type == (int)DungeonType.Guild )
			{
				int nowGuildLevel = 0;
				int dungeonEnterLv = 0;

				if( Singleton<Account>.Instance.GuildContainer.MyGuildData != null && Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX != 0 )
				{
					// Without a guild, or with a zero GIDX, the guild level counts as 0.
					nowGuildLevel = Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildLevel - GUILD_DUNGEON_ENTER_LEVEL_CHECK;
				}

				Data_GuildDungeonInfo guildDungeonInfo = PParam.Instance.GetData_GuildDungeonInfo( dungeonData.ID );
				if( guildDungeonInfo != null )
				{
					dungeonEnterLv = guildDungeonInfo.DungeonLv;
				}
				else
				{
					Logger.error( "[EnterableDungeonPortalCheck] GuildDungeonInfo 데이터를 PParam에서 불러올 수 없습니다!" );
				}

				// Example: guild level 13 minus the constant 10 gives 3, so dungeon level 3 passes
				// (3 - 3 > -1) and level 4 fails; missing guild dungeon data logs an error and
				// treats the dungeon level as 0.
				isValidPortalOpenState = ( nowGuildLevel - dungeonEnterLv ) > -1;
			}
			else
			{
				// 입장 레벨 체크, 동적 언락 체크, 선행 던전 체크
				if( level < dungeonData.OpenHeroLevel )
				{
					outFailReasonList?.Add( EnterableFailReason.Level );
					isValidPortalOpenState = false;
				}

				int openQuest = 0;
				if( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand )
				{
					openQuest = dungeonData.OpenQuestID_Arkand;
				}
				else
				{
					openQuest = dungeonData.OpenQuestID_Belzebue;
				}

				if( 0 < openQuest )
				{
					int questIndex = 0;
					if( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand )
					{
						questIndex = PParam.Instance.GetData_QuestMain_Arkand( openQuest ).ID;
					}
					else
					{
						questIndex = PParam.Instance.GetData_QuestMain_Belzebue( openQuest ).ID;
					}

					if( Logic.Quest.IsCompletedMainQuest(questIndex) == false )
					{
						outFailReasonList?.Add( EnterableFailReason.Quest );
						isValidPortalOpenState = false;
					}
				}

				// Prerequisites are judged by local clear rank, and an unlisted prerequisite
				// counts as not cleared.
				if( _ID_DungeonInfo.DI_NONE != (_ID_DungeonInfo)dungeonData.PreClearDungeon
				    && GetClearRankType( (_ID_DungeonInfo)dungeonData.PreClearDungeon ) == ClearRankType.Rank_None )
				{
					outFailReasonList?.Add( EnterableFailReason.NotClearPreDungeon );
					isValidPortalOpenState = false;
				}
			}


			return isValidPortalOpenState;
		}

		// 클리어 스코어가 어떤지.
		public ClearRankType GetClearRankType( _ID_DungeonInfo dungeonID )
		{
			// Unlisted dungeons report Rank_None, the same as listed but never cleared.
			EnterableDungeonInfo clearedList = _enterableDungeonList.Find(v => v.dungeonPParamID == dungeonID);
			if (clearedList == null)
			{
				return ClearRankType.Rank_None;
			}
			else
			{
				return clearedList.clearRank;
			}
		}

		public bool IsTimeGoing()
		{
			// The state starts as Go, so the timer runs unless TimeStop was called.
			return (_timeState == TimeState.Go);
		}

		public void TimeGo()
		{
			_timeState = TimeState.Go;
		}

		public void TimeStop()
		{
			_timeState = TimeState.Stop;
		}

		public void CheckOpenDungeon( Message msg )
		{
			// The hero level is read once and used inside both filters below.
			if( msg == null ) return;
			var curLv = Singleton<Account>.Instance.CurrentHeroData.Level;
			if( msg is Message_MainQuestChanged )
			{
				var data = (msg as Message_MainQuestChanged).SimpleQuestInfo;
				if (data.QuestState == QuestState.Completed)
				{
					// Picks Story, GoldMine, OrdealCave and Daily dungeons that the hero's level
					// already allows and whose opening quest for the current alliance is the quest
					// just completed; any other alliance skips the quest filter.
					var L = (PParam.FindDataList<int, Data_DungeonInfo>( PParam.Instance.GetAllData_DungeonInfo(), v =>
					{
						// 1. 이미 든 사람.
						if( v.OpenHeroLevel > curLv ) return false;

						if( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand )
						{
							if( v.OpenQuestID_Arkand != data.QuestPParamID )
								return false;
						}
						else if( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue )
						{
							if( v.OpenQuestID_Belzebue != data.QuestPParamID )
								return false;
						}

						// 2. 타입 다른건 Open 처리 안 함.
						if( (v.Type != (int)DungeonType.Story) && 
							(v.Type != (int)DungeonType.GoldMine) && 
							(v.Type != (int)DungeonType.OrdealCave)&& 
							(v.Type != (int)DungeonType.Daily) )
							return false;
						return true;
					} ));

					if( L != null )
					{
						var StoryList = L.FindAll( v => v.Type == (int)DungeonType.Story );
						_addBadgeData( StoryList, BadgeType.Dungeon_Story );
						var GoldList = L.FindAll( v => v.Type == (int)DungeonType.GoldMine );
						_addBadgeData( GoldList, BadgeType.Dungeon_Gold );
						var cave = L.FindAll( v => v.Type == (int)DungeonType.OrdealCave );
						_addBadgeData( cave, BadgeType.Dungeon_Cave );
						var daily = L.FindAll( v => v.Type == (int)DungeonType.Daily );
						_addBadgeData( daily, BadgeType.Dungeon_Daily );
					}
				}
			}
			else if( msg is Message_HeroLevelUp )
			{
				var data = msg as Message_HeroLevelUp;

				// 로그인 첫 캐릭터 레벨업 메세지인경우 배열에 담지않음
				if( data.IsInit ) return;
				
				// Only dungeons whose open level equals the new level exactly, and whose alliance
				// quest column counts as completed, raise badges here.
				var L = (PParam.FindDataList<int, Data_DungeonInfo>( PParam.Instance.GetAllData_DungeonInfo(), v =>
				{
					// 1. 레벨 다른 사람 Open 처리 안 함.
					if( v.OpenHeroLevel != curLv ) return false;

					if( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand )
					{
						if( !Logic.Quest.IsCompletedMainQuest( v.OpenQuestID_Arkand ) )
							return false;
					}
					else if( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue )
					{
						if( !Logic.Quest.IsCompletedMainQuest( v.OpenQuestID_Belzebue ) )
							return false;
					}

					// 2. 타입 다른건 Open 처리 안 함.
					if( (v.Type != (int)DungeonType.Story) && 
						(v.Type != (int)DungeonType.GoldMine) && 
						(v.Type != (int)DungeonType.OrdealCave) && 
						(v.Type != (int)DungeonType.Daily) )
						return false;

					return true;
				} ));

				if( L != null )
				{
					var StoryList = L.FindAll( v => v.Type == (int)DungeonType.Story );
					_addBadgeData( StoryList, BadgeType.Dungeon_Story );
					var GoldList = L.FindAll( v => v.Type == (int)DungeonType.GoldMine );
					_addBadgeData( GoldList, BadgeType.Dungeon_Gold );
					var cave = L.FindAll( v => v.Type == (int)DungeonType.OrdealCave );
					_addBadgeData( cave, BadgeType.Dungeon_Cave );
					var daily = L.FindAll( v => v.Type == (int)DungeonType.Daily );
					_addBadgeData( daily, BadgeType.Dungeon_Daily );
				}
			}
		}

		private static Data_RewardGroupInfo _copyRewardGroupInfo( Data_RewardGroupInfo src )
		{
			// Deep copy through a JSON round trip, so only members Json.NET serializes carry over.
			return JsonConvert.DeserializeObject<Data_RewardGroupInfo>( JsonConvert.SerializeObject( src ) );
		}

		private void _addBadgeData( List<Data_DungeonInfo> list, BadgeType type )
		{
			// Adds only badges not already present and saves the badge type once, and only if
			// something was added.
			if( list == null ) return;
			var noti = false;
			for( int i = 0; i < list.Count; i++ )
			{
				if( !BadgeManager.Contain( type, list[i].ID ) )
				{
					BadgeManager.AddBadge( type, list[i].ID );
					noti = true;
				}
			}

			if( noti == true )
			{
				BadgeManager.SaveData( type );
			}
		}

		public BadgeState GetBadgeStateByDungeonID( int dungeonId )
		{
			// Always is shown only when the dungeon's entry ticket balance is positive and the
			// portal check passes at the main hero's level; unknown IDs stay Hide.
			BadgeState result = BadgeState.Hide;

			Data_DungeonInfo pparam = PParam.Instance.GetData_DungeonInfo( dungeonId );
			if( pparam != null )
			{
				var check1 = _checkTicketCount( pparam.EnterCost );
				int level       = SingletonMB<World>.Instance.getMainHero().@get().getLevel();
				var check2 = EnterableDungeonPortalCheck( (_ID_DungeonInfo)dungeonId, level );

				if( check1 && check2 )
					result = BadgeState.Always;
			}

			return result;
		}

		// modeTicketType: _ID_ModeTicket
		private bool _checkTicketCount( int modeTicketType )
		{
			// The balance must be strictly greater than zero.
			CurrencyType cType = CurrencyContainer.ConvertToCurrencyType( CostType.CT_ModeTicket, modeTicketType );
			return Singleton<Account>.Instance.getCurrency( cType ) > 0;
		}

		public void RefreshBadge()
		{
			// Returns without changing anything until the world and its main UI exist.
			if ((World.Instance == null) ||
				(World.Instance.getMainUI() == null))
			{
				return;
			}
			
			var ui = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>();
			if( ui == null ) return;

			bool isAdvBadge = false;
			var win = ui.GetWindow<WinDungeonSelect>( WinID.DungeonSelectAdventure );
			if( win != null ) isAdvBadge = win.IsActiveBadge();

			bool isStoryBadge = false;
			bool isTicketBadge = false;
			// Story badges count only IDs that DungeonHelper treats as story dungeons, while the
			// other content types count any badge; all of them set the same flag.
			if( Singleton<ContentsVersionController>.Instance.contentsInfos[ContentsVersionController.ContentsType.Story].isOpen )
			{
				var list = BadgeManager.GetDataList( BadgeType.Dungeon_Story );
				for( int i = 0; i < list.Count; i++ )
				{
					if (DungeonHelper.IsStoryDungeon((int)list[i]))
					{
						isStoryBadge = true;
						break;
					}
				}

				// Each open content type overwrites this flag, so the ticket state of the last
				// open type in this order decides it.
				isTicketBadge = _checkTicketCount( (int)_ID_ModeTicket.Story );
			}

			if( Singleton<ContentsVersionController>.Instance.contentsInfos[ContentsVersionController.ContentsType.GoldMine].isOpen )
			{
				var count = BadgeManager.GetDataCount(BadgeType.Dungeon_Gold);
				if (count > 0)
				{
					isStoryBadge = true;
				}
				isTicketBadge = _checkTicketCount( (int)_ID_ModeTicket.GoldMine );
			}

			if( Singleton<ContentsVersionController>.Instance.contentsInfos[ContentsVersionController.ContentsType.OrdealCave].isOpen )
			{
				var count = BadgeManager.GetDataCount(BadgeType.Dungeon_Cave);
				if (count > 0)
				{
					isStoryBadge = true;
				}
				isTicketBadge = _checkTicketCount( (int)_ID_ModeTicket.OrdealCave );
			}

			if( Singleton<ContentsVersionController>.Instance.contentsInfos[ContentsVersionController.ContentsType.DailyGolem].isOpen )
			{
				var count = BadgeManager.GetDataCount(BadgeType.Dungeon_Daily);
				if (count > 0)
				{
					isStoryBadge = true;
				}
				isTicketBadge = _checkTicketCount( (int)_ID_ModeTicket.DailyGolem );
			}

			WigMainMenu menu = ui.WigMainMenu;
			if( menu == null ) return;
			BadgeState showState = BadgeState.Hide;

			// A new badge outranks the ticket state: New, then Always, otherwise Hide.
			if( isAdvBadge || isStoryBadge )
			{
				showState = BadgeState.New;
			}
			else if( isTicketBadge )
			{
				showState = BadgeState.Always;
			}

			menu.SetDungeonBadge( showState );
		}

		/// <summary>
		/// 클리어 결과 기반된 리스트를 받와 던전 정보 갱신 
		/// </summary>
		/// <param name="callback">갱신 완료시 수행 될 콜백</param>
		public void Req_DungeonClearInfos(Action callback)
		{
			// The started flag is cleared before the request; the callback runs only after every
			// returned record has been merged.
			Clear();
			Network.Interface.sender<Network.IGameSender>()
					.ReqDungeonClearInfos(( clearData ) =>
					{
						for( int i = 0; i < clearData.Count; ++i )
						{
							UpdateEnterableDungeon( clearData[i] );
						}
						callback?.Invoke();
					} );
		}

		public int GetCurrentDungeonTicketClearCount( Data_DungeonInfo dungeonData )
		{
			// Dungeon types without a window case below return their EnterCost value unchanged.
			int result = dungeonData.EnterCost;
			UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();

			switch( (DungeonType)dungeonData.Type )
			{
				// 은하계  
			case DungeonType.Story:
				result = mainUI.GetWindow<WinStory>( WinID.Story ).TicketClearCount;
				break;
				
			// 재화 생산 던전
			case DungeonType.GoldMine:
				result = mainUI.GetWindow<WinGoldMine>( WinID.GoldMine ).TicketClearCount;
				break;
				
			// 결정지옥  
			case DungeonType.OrdealCave:
				result = mainUI.GetWindow<WinOrdealCave>( WinID.OrdealCave ).TicketClearCount;
				break;
				
			// 침공성  
			case DungeonType.Daily:
				result = mainUI.GetWindow<WinDaily>( WinID.Daily ).TicketClearCount;
				break;
			
			// 탑
			case DungeonType.ChallengeTower:
				result = mainUI.GetWindow<WinChallengeTower>( WinID.ChallengeTower ).TicketClearCount;
				break;
			}

			return result;
		}

		public void SetCurrentDungeonTicketClearCount( Data_DungeonInfo dungeonData, int clearCount )
		{
			// Types other than the five listed are ignored.
			UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
			switch( (DungeonType)dungeonData.Type )
			{
				// 은하계  
			case DungeonType.Story:
				mainUI.GetWindow<WinStory>( WinID.Story ).TicketClearCount = clearCount;
				break;
				
				// 재화 생산 던전
			case DungeonType.GoldMine:
				mainUI.GetWindow<WinGoldMine>( WinID.GoldMine ).TicketClearCount = clearCount;
				break;
				
				// 결정지옥  
			case DungeonType.OrdealCave:
				mainUI.GetWindow<WinOrdealCave>( WinID.OrdealCave ).TicketClearCount = clearCount;
				break;
				
				// 침공성  
			case DungeonType.Daily:
				mainUI.GetWindow<WinDaily>( WinID.Daily ).TicketClearCount = clearCount;
				break;
			
			// 탑
			case DungeonType.ChallengeTower:
				mainUI.GetWindow<WinChallengeTower>( WinID.ChallengeTower ).TicketClearCount = clearCount;
				break;
			}
		}

		/// <summary>
		/// Seconds built up since the last once-a-second pass in update.
		/// </summary>
		private float _elapsedTime = 0;
		/// <summary>
		/// Set by UpdatingStart and cleared by UpdatingDone.
		/// </summary>
		private bool _updatingFromServer = false;

		private List<ChargedRemainTimeInfo> _chargeRemainTimeInfoList = new List<ChargedRemainTimeInfo>();

		private List<EnterableDungeonInfo> _enterableDungeonList = new List<EnterableDungeonInfo>();
		/// <summary>
		/// Today's date at the shared daily reset hour, minute and second in local time, taken when
		/// the manager is created and then moved forward one day at a time.
		/// </summary>
		private DateTime _enterCountResetTime =
			new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SharedConstants.DAILY_RESET_TIME_HOUR, SharedConstants.DAILY_RESET_TIME_MIN, SharedConstants.DAILY_RESET_TIME_SEC );		// 하루 1회 입장 횟수 초기화


		private enum TimeState
		{
			Go,
			Stop
		}

		private TimeState _timeState = TimeState.Go;

		private bool _dungeonTimerStarted = false;		// 사실상 전투가 시작했으냐가 더 맞다.
		private bool _dungeonStarted = false;			// 던전이 실행되고 있는지(이동 혹은 경계되었을 경우를 제외)
		private int _currentPlayDungeonID = 0;			// 플레이 중인 던전 PParam ID
		private int _limitedPlayTime = 0;				// 제한 시간
		private bool _isTimeOver = false;               // 시간 초과?
		/// <summary>
		/// Set by ReadyOpenDungeon; while it is null the daily reset in update never runs.
		/// </summary>
		private Action _timeCallback = null;

		private UI.DungeonResult.Data _dungeonResultData = null;
		
		/// <summary>
		/// Mutable per-dungeon record handed out by reference, so edits through getters change the
		/// manager's state.
		/// </summary>
		public class EnterableDungeonInfo
		{
			public _ID_DungeonInfo dungeonPParamID;
			public ClearRankType clearRank;
			public int enterRemainCount;
			public int clearMsTime;
			/// <summary>
			/// -1 means no recorded clear time; ClearChallengeTowerRecords restores it.
			/// </summary>
			public int recordClearTime = -1;
			public int resetCount;
			public int heroPParamID;
			public string recordUserName;		
			public int recordHeroLevel;
			public DungeonType DungeonType;
			/// <summary>
			/// True when the table count is 0 or less; the entry checks then ignore
			/// enterRemainCount.
			/// </summary>
			public bool InfiniteEnter;
			public int secondClassID; //이계 제 2영웅 id
		}
		
		private class ChargedRemainTimeInfo
		{
			public CurrencyType entranceCurrencyType;
			public int chargeRemainTime;
			/// <summary>
			/// Local time when the charge is due; it starts at DateTime.MinValue, which counts as
			/// already passed.
			/// </summary>
			public DateTime chargeUpdateTime;
		}

		// 입장 가 불가 사유
		public enum ResultCantEnter
		{
			/// <summary>
			/// Reported when every entry check passed.
			/// </summary>
			None,

			NotOpen, // 진행이 되지 않은 등 사유
			HaveNotCurrency,
			HaveNotCurrencyOtherMember,
			HaveNotItem,
			HaveNotEnterCount, // 입장 횟수 부족
			LowLevel, // 권자 레벨 안맞어
			LowLevelOtherMember, // 딴놈들 레벨 안맞어
		}
		
		// 소탕 불가 사유
		public enum ReasonCantSuppression
		{
			/// <summary>
			/// Reported when every suppression check passed.
			/// </summary>
			None,

			NotEnterable,
			HaveNotEnterCount, // 입장 횟수 부족
			HaveNotCurrency,
			HaveNotItem,   // 보유 아이템 부족
			NotClearSRank, // S클리어 아님
			DisableSuppression, // 소탕 불가능
			HaveNotTicket,
		}
	}
}
