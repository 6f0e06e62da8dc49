/*
 * Keeps the client-side friend lists, grouped by FriendState, together with the heroes this player
 * blocked, the heroes that blocked this player, and short per-hero block cooldowns. Init must run
 * first: it creates one empty list per state, and several methods index the dictionary directly
 * and would throw without it. Server data comes in through FriendInfoUpdate for profile fields and
 * ConnectDataUpdate for connection fields. Both are keyed by HeroIdx and update existing entries
 * in place. Update is ticked every frame and counts down the gift timer, the block cooldowns, the
 * block refresh timer and each friend's point-send wait.
 */
using System.Collections.Generic;
using UnityEngine;
using Shared;
using BaseData = PParam3.PParamData_One;

namespace PO
{
    /// <summary>
    /// One entry per hero in a state list. FriendInfoUpdate fills the profile and point fields,
    /// LastPlayTime and ZonePParamID come only from ConnectDataUpdate, and Name is set by both.
    /// </summary>
    public class FriendInfo
    {
        public long HeroIdx;
        public int HeroPParamID;
        public short Level;
        public string Name;
        public int LastPlayTime;
        public int SendFriendPointRemainTime;
        public bool IsReceiveAbleFriendPoint;
        public int ZonePParamID;
        public int SecondClassID;
    }

    public class FriendContainer
    {
        #region - 수정 사항 -

        private class UpdateTimerData
        {
            public FriendState State;
            public float Timer;

            public UpdateTimerData(FriendState state, float timer)
            {
                this.State = state;
                this.Timer = timer;
            }
        }

        /// <summary>
        /// Countdown for one hero; Update decreases Timer and drops the entry once it reaches zero.
        /// </summary>
        private class BlockCoolTimeData
        {
            public long HeroIdx;
            public float Timer;

            public BlockCoolTimeData(long heroIdx, float timer)
            {
                this.HeroIdx = heroIdx;
                this.Timer = timer;
            }
        }

        /// <summary>
        /// Accumulates elapsed time until a whole second has passed for the point-send countdowns.
        /// </summary>
        private float _timeCheckSec;
        private float _giftSendTimer;        // 선물 보내기 타이머

        private bool _initRecommendData;
        #endregion

        #region - 추가 사항 -
        /// <summary>
        /// Sort direction for SortByLastPlay, flipped by ChangeLastPlaySort.
        /// </summary>
        private bool _lastPlaySortByUpward = true;
        #endregion

        #region - 프렌드 마이그레이션 -

        // 하루에 친구 삭제한 횟수
        private int _todayDeleteCount;
        public int TodayDeleteCount 
        {
            get 
            {
                return _todayDeleteCount;
            }
            set 
            {
                _todayDeleteCount = value;
            } 
        }

        /// <summary>
        /// Lists are created per state in Init. Clear removes the keys as well, so lookups return
        /// null or do nothing until Init runs again.
        /// </summary>
        private Dictionary<FriendState, List<FriendInfo>> _allFriendInfo = new Dictionary<FriendState, List<FriendInfo>>(Comparer.FriendStateComparer.Instance);
        
        private List<BlockedData> _blockHeroList = new List<BlockedData>();
        private List<long> _blockMeList = new List<long>();
        private List<BlockCoolTimeData> _blockCoolTime = new List<BlockCoolTimeData>();
        private const float ConnectDataUpdateTime = 2f;

        /// <summary>
        /// Reading this has a side effect: the first read after Init returns false and marks the
        /// data as initialised, and every later read returns true.
        /// </summary>
        public bool InitRecommendData
        {
            get
            {
                if (_initRecommendData == false)
                {
                    _initRecommendData = true;
                    return false;
                }
                return _initRecommendData;
            }
        }

        public float GetGiftSendTime()
        {
            return _giftSendTimer;
        }

        public void SetGiftSendTimer(float time)
        {
            this._giftSendTimer = time;
        }

        /// <summary>
        /// Adds a list for every value from 0 up to FriendState.Max - 1. Dictionary.Add throws on
        /// an existing key, so the dictionary must be empty, which is why Reset clears before
        /// calling this.
        /// </summary>
        public void Init()
        {
            for (int i = 0; i < (int)FriendState.Max; i++)
            {
                _allFriendInfo.Add((FriendState)i, new List<FriendInfo>());
            }
            _initRecommendData = false;

            _todayDeleteCount = 0;
        }

        public void Update(float elapsed_time)
        {
            #region - 선물하기 타이머 -
            if (_giftSendTimer > 0)
            {
                // Counts down to zero and stops there, so GetGiftSendTime never returns a negative
                // value.
                _giftSendTimer -= elapsed_time;
                if (_giftSendTimer <= 0)
                {
                    _giftSendTimer = 0;
                }
            }
            #endregion

            // 각 차단 데이터의 시간이 끝났다면 제거해줌
            for (int i = _blockCoolTime.Count - 1; i >= 0; i--)
            {
                // Walking the list backwards keeps the indexes valid while entries are removed.
                _blockCoolTime[i].Timer -= elapsed_time;

                if (_blockCoolTime[i].Timer <= 0f)
                {
                    _blockCoolTime.Remove(_blockCoolTime[i]);
                }
            }

            // 차단 목록 갱신 시간임
            if (0f < _refreshBlockTimer)
            {
                // This timer can drop below zero; RefreshBlockTimer only checks for zero or less.
                _refreshBlockTimer -= elapsed_time;
            }

            _timeCheckSec += elapsed_time;

            // Once at least a second has gathered, each friend's remaining send time drops by the
            // whole seconds and the fraction is discarded. With 1.7 s gathered, 1 is subtracted
            // and the accumulator resets to 0.
            if (_timeCheckSec >= 1)
            {
                var enumerator = _allFriendInfo.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    var friendList = enumerator.Current.Value;
                    for (int i = 0; i < friendList.Count; i++)
                    {
                        var friendData = friendList[i];
                        if (friendData.SendFriendPointRemainTime > 0)
                        {
                            friendData.SendFriendPointRemainTime -= (int)_timeCheckSec;

                            if (friendData.SendFriendPointRemainTime <= 0)
                            {
                                // Clamped at zero so a large tick cannot leave a negative wait.
                                friendData.SendFriendPointRemainTime = 0;
                            }
                        }
                    }
                }
                _timeCheckSec = 0;
            }
        }

        public void Reset()
        {
            // Clear must come before Init, since Init adds keys and would throw on existing ones.
            Clear();
            Init();
        }

        public void Clear()
        {
            var enumerator = _allFriendInfo.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.Clear();
            }
            _allFriendInfo.Clear();
        }

        public void ClearSearchResult()
        {
            // Empties the Search list but keeps its key, unlike Clear.
            if (!_allFriendInfo.ContainsKey(FriendState.Search))
            {
                return;
            }

            _allFriendInfo[FriendState.Search].Clear();            
        }

        /// <summary>
        /// Returns the live list, so callers that modify it change the container. Null means Init
        /// has not run.
        /// </summary>
        public List<FriendInfo> GetFriendInfoList(FriendState friendState)
        {
            if (!_allFriendInfo.ContainsKey(friendState))
            {
                return null;
            }
            return _allFriendInfo[friendState];            
        }

        public void FriendInfoUpdate(FriendState friendState, List<FriendData> updateFriendList)
        {
            for (int i = 0; i < updateFriendList.Count; i++)
            {
                FriendInfoUpdate(friendState, updateFriendList[i]);
            }
        }

        /// <summary>
        /// Entries with an HIDX of zero or less are logged and ignored. The flag is set when an
        /// entry with the same HeroIdx already exists in this state: that entry is updated in
        /// place, otherwise a new one is appended. Through this path each state list therefore
        /// keeps at most one entry per hero.
        /// </summary>
        public void FriendInfoUpdate(FriendState friendState, FriendData friendData)
        {
            if (!_allFriendInfo.ContainsKey(friendState))
            {
                return;
            }

            if (friendData.HeroDisplayData.HIDX <= 0)
            {
                Logger.error("친구 데이터 업데이트 중 HeroIdx : {0} 인 업데이트가 들어왔다.", friendData.HeroDisplayData.HIDX);
                return;
            }

            bool isNewAdd = false;
            var list = _allFriendInfo[friendState];            
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].HeroIdx == friendData.HeroDisplayData.HIDX)
                {
                    list[i] = _updateFriendInfo(list[i], friendData);
                    isNewAdd = true;
                    break;
                }
            }
            if (isNewAdd == false)
            {
                _allFriendInfo[friendState].Add(_createFriendInfo(friendData));
            }            
        }

        public void ResetFriendData(FriendState friendState)
        {
            if (!_allFriendInfo.ContainsKey(friendState))
            {
                return;
            }

            var list = _allFriendInfo[friendState];
            list.Clear();
        }

        public void ConnectDataUpdate(FriendState friendState, List<HeroConnectData> connectDataList)
        {
            for (int i = 0; i < connectDataList.Count; i++)
            {
                ConnectDataUpdate(friendState, connectDataList[i]);
            }
        }

        /// <summary>
        /// Only heroes already present in the given state are touched and unknown ones are skipped,
        /// so connection data has effect only after FriendInfoUpdate has added the hero.
        /// </summary>
        public void ConnectDataUpdate(FriendState friendState, HeroConnectData connectData)
        {
            if (!_allFriendInfo.ContainsKey(friendState))
            {
                return;
            }

            var list = _allFriendInfo[friendState];
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].HeroIdx == connectData.HIDX)
                {
                    list[i] = _updateFriendConnectData(list[i], connectData);
                    break;
                }
            }
        }

        /// <summary>
        /// Searches every state and returns the first match found in enumeration order, or null.
        /// </summary>
        public FriendInfo GetFriendInfoByIndex(long heroIdx)
        {            
            var enumerator = _allFriendInfo.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var friend = GetFriendInfo(enumerator.Current.Key, heroIdx);
                if (friend != null)
                {
                    return friend;
                }
            }
            return null;
        }

        /// <summary>
        /// Only the Friend state counts; a hero in any other state is not treated as a friend here.
        /// </summary>
        public bool IsFriend(long heroIdx)
        {
            if( GetFriendInfo(FriendState.Friend, heroIdx ) != null )
            {
                return true;
            }

            return false;
        }

        public FriendInfo GetFriendInfo(FriendState friendState, long heroIdx)
        {
            if (!_allFriendInfo.ContainsKey(friendState))
            {
                return null;
            }

            var list = _allFriendInfo[friendState];
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].HeroIdx == heroIdx)
                {
                    return list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// FriendState.Max means "not found", since Init stores no list under it.
        /// </summary>
        public FriendState GetFriendStateByIndex(long heroIdx)
        {
            var enumerator = _allFriendInfo.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var friendState = enumerator.Current.Key;
                var friendList = enumerator.Current.Value;
                for (int i = 0; i < friendList.Count; i++)
                {
                    if (friendList[i].HeroIdx == heroIdx)
                    {
                        return friendState;
                    }
                }
            }
            return FriendState.Max;
        }

        /// <summary>
        /// Moves the same FriendInfo object to the target list, keeping its data. Both states must
        /// have lists, because they are indexed directly. If the hero is absent, nothing changes.
        /// </summary>
        public void ChangeFriendState(FriendState beforeFriendState, FriendState afterFriendState, long target_heroIdx)
        {
            var friendList = _allFriendInfo[beforeFriendState];
            for (int i = 0; i < friendList.Count; i++)
            {
                if (friendList[i].HeroIdx == target_heroIdx)
                {
                    _allFriendInfo[afterFriendState].Add(friendList[i]);
                    _allFriendInfo[beforeFriendState].Remove(friendList[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// Removes only the first matching entry across all states and then stops.
        /// </summary>
        public void DeleteFriendInfo(long heroIdx)
        {
            var enumerator = _allFriendInfo.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var friendState = enumerator.Current.Key;
                var friendList = enumerator.Current.Value;
                for (int i = 0; i < friendList.Count; i++)
                {
                    if (friendList[i].HeroIdx == heroIdx)
                    {
                        _allFriendInfo[friendState].Remove(friendList[i]);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Indexes the state directly, so Init must have run. Only the first match is removed.
        /// </summary>
        public void DeleteFriendInfo(FriendState friendState, long heroIdx)
        {
            var friendList = _allFriendInfo[friendState];
            for (int i = 0; i < friendList.Count; i++)
            {
                if (friendList[i].HeroIdx == heroIdx)
                {
                    _allFriendInfo[friendState].Remove(friendList[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// Sorts a copy by how many characters match word at the same positions, highest first. It
        /// then writes the result back into the same list object, so callers holding that list see
        /// the new order. List.Sort is not stable, so names with equal counts may change places.
        /// </summary>
        public void SortBySimilarWord(FriendState friendState, string word)
        {
            if (!_allFriendInfo.ContainsKey(friendState))
            {
                return;
            }

            List<FriendInfo> friendList = new List<FriendInfo>(_allFriendInfo[friendState]);
            friendList.Sort(delegate (FriendInfo first, FriendInfo next)
            {
                if (_similarCnt(first.Name, word) < _similarCnt(next.Name, word))
                {
                    return 1;
                }
                else if (_similarCnt(first.Name, word) > _similarCnt(next.Name, word))
                {
                    return -1;
                }

                return 0;
            });

            _allFriendInfo[friendState].Clear();
            _allFriendInfo[friendState].AddRange(friendList);
        }

        /// <summary>
        /// Counts equal characters at equal indexes, up to the shorter length. "Kim" against "Kin"
        /// gives 2, and "ab" against "ba" gives 0.
        /// </summary>
        private int _similarCnt(string origin_word, string new_word)
        {
            var sameCnt = 0;

            char[] originCharArr = origin_word.ToCharArray();
            char[] newCharArr = new_word.ToCharArray();

            //1글자부터 비교하여 같으면 유사한글자수 증가
            for (int i = 0; i < originCharArr.Length; i++)
            {
                if (i > newCharArr.Length - 1)
                {
                    break;
                }

                if (originCharArr[i].CompareTo(newCharArr[i]) == 0)
                {
                    sameCnt++;
                }
            }
            return sameCnt;
        }

        /// <summary>
        /// Flips the direction and returns the new one; SortByLastPlay must still be called to
        /// apply it.
        /// </summary>
        public bool ChangeLastPlaySort()
        {
            _lastPlaySortByUpward = !_lastPlaySortByUpward;
            return _lastPlaySortByUpward;
        }

        public void SortByLastPlay(FriendState friendState)
        {
            if (!_allFriendInfo.ContainsKey(friendState))
            {
                return;
            }

            if (_lastPlaySortByUpward)
            {
                _allFriendInfo[friendState].Sort(_lastPlayCompareByUpward);
            }
            else
            {
                _allFriendInfo[friendState].Sort(_lastPlayCompareByDownward);
            }
        }

        /// <summary>
        /// Upward order puts 0 first, then larger timestamps before smaller ones, so 100, 0, 200
        /// sorts to 0, 200, 100. LastPlayTimeToString shows 0 as connected.
        /// </summary>
        private int _lastPlayCompareByUpward(FriendInfo data1, FriendInfo data2)
        {
            if ( data1.LastPlayTime == 0 && data2.LastPlayTime != 0)
            {
                return -1;
            }
            if ( data1.LastPlayTime != 0 && data2.LastPlayTime == 0 )
            {
                return 1;
            }
            if ( data1.LastPlayTime > data2.LastPlayTime )
            {
                return -1;
            }
            else if (data1.LastPlayTime < data2.LastPlayTime)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// The mirror of the upward order: non-zero timestamps first, smaller before larger, and 0
        /// last, so 100, 0, 200 sorts to 100, 200, 0.
        /// </summary>
        private int _lastPlayCompareByDownward(FriendInfo data1, FriendInfo data2)
        {
            if (data2.LastPlayTime == 0 && data1.LastPlayTime != 0)
            {
                return -1;
            }
            if (data2.LastPlayTime != 0  && data1.LastPlayTime == 0)
            {
                return 1;
            }
            if (data2.LastPlayTime > data1.LastPlayTime)
            {
                return -1;
            }
            else if (data2.LastPlayTime < data1.LastPlayTime)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Looks the hero up through the Account singleton's container rather than this instance.
        /// It returns 0 when the hero is in no list, which LastPlayTimeToString renders the same as
        /// being connected.
        /// </summary>
        public int GetLastPlayTime(long heroIdx)
        {
            FriendInfo info = Singleton<Account>.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx);
            if (info == null)
            {
                return 0;
            }

            return info.LastPlayTime;
        }

        /// <summary>
        /// A value of 0 yields the connected text. Otherwise the time elapsed since the timestamp
        /// is formatted in short form, and any gap under 60 seconds is shown as 1 minute. The
        /// result, followed by the "previous" text, is wrapped in the markup tag pair.
        /// </summary>
        public string LastPlayTimeToString(int lastPlayTime)
        {
            string strConvert = string.Empty;
            if ( lastPlayTime == 0 )
            {
                return StringTable.GetString(BaseData._ID_TextTable.T_WINDOW_FRIEND_CONNECTED);
            }

            // The Unix timestamp is converted to local time and then compared against local
            // DateTime.Now.
            System.DateTime dispTime 	= Utility.UnixTimeStampToDateTime(lastPlayTime);
            var passedTime              = System.DateTime.Now - dispTime;
            strConvert                  = Utility.GetRemainTime_Short(passedTime.TotalSeconds);

            if ( passedTime.TotalSeconds < 60 )
            {
                var strTime = StringTable.GetString( BaseData._ID_TextTable.T_COMMON_MINUTE );
                strConvert = string.Concat("1", strTime);
            }

            return string.Format( "[BFAB7B]{0} {1}[-]", strConvert, StringTable.GetString(BaseData._ID_TextTable.T_TEXT_FRIEND_TIME_PREVIOUS) );
        }

        /// <summary>
        /// The list counts as full when the Friend list already holds at least as many entries as
        /// the FriendMember currency value; with a value of 50 and 50 friends it returns true.
        /// </summary>
        public bool IsFullFriend()
        {
            int friendMemberCount = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.FriendMember);
            List<FriendInfo> friendList = GetFriendInfoList(FriendState.Friend);
            if (friendList == null)
            {
                Logger.error("친구 컨테이너에 친구가 최대치인지 검사 하려고 했는데 딕셔너리에 FriendState가 없다.");
                return false;
            }

            if (friendList.Count < friendMemberCount)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Builds a blank entry and fills it through the same path used for updates.
        /// </summary>
        private FriendInfo _createFriendInfo(FriendData friendData)
        {
            FriendInfo friendInfo = new FriendInfo();
            friendInfo = _updateFriendInfo(friendInfo, friendData);
            return friendInfo;            
        }

        /// <summary>
        /// Mutates and returns the same object, so callers that store the result keep the same
        /// reference.
        /// </summary>
        private FriendInfo _updateFriendInfo(FriendInfo friendInfo, FriendData friendData)
        {
            friendInfo.HeroIdx = friendData.HeroDisplayData.HIDX;
            friendInfo.HeroPParamID = friendData.HeroDisplayData.HeroPParamID;
            friendInfo.Level = friendData.HeroDisplayData.HeroLevel;
            friendInfo.Name = friendData.HeroDisplayData.HeroName;
            friendInfo.SendFriendPointRemainTime = friendData.SendFriendPointRemainTime;
            friendInfo.IsReceiveAbleFriendPoint = friendData.IsReceiveAbleFriendPoint;
            friendInfo.SecondClassID = friendData.HeroDisplayData.SecondClassID;
            return friendInfo;
        }

        private FriendInfo _updateFriendConnectData(FriendInfo friendInfo, HeroConnectData heroData)
        {
            friendInfo.Name = heroData.HeroName;
            friendInfo.LastPlayTime = heroData.LastPlayUnixTime;
            friendInfo.ZonePParamID = heroData.ZonePParamID;
            return friendInfo;
        }
        #endregion

        #region - 프렌드 마이그레이션 (차단) -

        // 내가 차단한 친구 대상
        public List<BlockedData> GetBlockHeroList()
        {
            return _blockHeroList;
        }

        public BlockedData GetBlockDataByIdx(long heroIdx)
        {
            // Returns null when the hero is not blocked.
            return _blockHeroList.Find(v => v.HeroDisplayData.HIDX == heroIdx);
        }

        // 내가 차단한 친구 대상
        public bool IsBlockedHero(long heroIdx)
        {
            return _blockHeroList.Exists(v => v.HeroDisplayData.HIDX == heroIdx);
        }        

        public void ClearBlockList()
        {
            _blockHeroList.Clear();
        }
        
        /// <summary>
        /// True once Update has counted the timer down after AddBlockList, and also before any list
        /// has been added, since the timer starts at 0.
        /// </summary>
        public bool RefreshBlockTimer()
        {
            return _refreshBlockTimer <= 0f;
        }
        private const float RefreshWaitTime = 2f;

        /// <summary>
        /// AddBlock skips duplicates. The refresh wait restarts after every batch, even an empty
        /// one.
        /// </summary>
        public void AddBlockList(List<BlockedData> list)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                AddBlock(list[i]);
            }

            _refreshBlockTimer = RefreshWaitTime;
        }

        // 차단 프리팹을 제거하는 시간 부여.
        private float _refreshBlockTimer;

        /// <summary>
        /// Ignores a hero whose HIDX is already blocked, keeping one entry per hero.
        /// </summary>
        public void AddBlock(BlockedData data)
        {
            var ret = _blockHeroList.Exists(v => v.HeroDisplayData.HIDX == data.HeroDisplayData.HIDX);
            if (true == ret)
            {
                return;
            }

            _blockHeroList.Add(data);
        }

        public void RemoveBlock(long heroIdx)
        {
            var data = _blockHeroList.Find(v => v.HeroDisplayData.HIDX == heroIdx);
            if ( null != data )
            {
                _blockHeroList.Remove(data);
            }
        }

        /// <summary>
        /// Adds or removes a hero that blocked this player. The same index is never stored twice,
        /// and removing an unknown one does nothing.
        /// </summary>
        public void UpdateBlockMeList(bool block, long fromHeroIdx)
        {
			// 차단 때문에 추가된 갱신 패킷
            if (block)  //차단
            {
                if (_blockMeList.Contains(fromHeroIdx))
                {
                    return;
                }

                _blockMeList.Add(fromHeroIdx);
            }
            else        //차단 해제
            {
                if (_blockMeList.Contains(fromHeroIdx))
                {
                    _blockMeList.Remove(fromHeroIdx);
                }
            }
        }

        // 나 차단한 친구 대상
        public bool IsBlockedMe(long heroIdx)
        {
            return _blockMeList.Contains(heroIdx);
        }

        /// <summary>
        /// Sorts with the smallest BlockedTime first; ties may be reordered since List.Sort is not
        /// stable.
        /// </summary>
        public void SortBlockList()
        {
            _blockHeroList.Sort((BlockedData a, BlockedData b) =>
            {
                if (a.BlockedTime > b.BlockedTime)
                {
                    return 1;
                }

                if (a.BlockedTime < b.BlockedTime)
                {
                    return -1;
                }

                return 0;
            });
        }

        /// <summary>
        /// Starts a one-second cooldown per hero. Calling again for the same hero restarts its
        /// timer rather than adding a second entry.
        /// </summary>
        public void AddBlockCoolTime(long heroIdx)
        {
            const float BlockCoolTimeSec = 1f;

            if (_blockCoolTime.Exists(v => v.HeroIdx == heroIdx) == true)
            {
                var data = _blockCoolTime.Find(v => v.HeroIdx == heroIdx);
                data.Timer = BlockCoolTimeSec;
            }
            else
            {
                _blockCoolTime.Add(new BlockCoolTimeData(heroIdx, BlockCoolTimeSec));
            }
        }

        /// <summary>
        /// True until Update removes the entry when its timer reaches zero.
        /// </summary>
        public bool IsBlockCoolTime(long heroIdx)
        {
            return _blockCoolTime.Exists(v => v.HeroIdx == heroIdx);
        }
        #endregion
    }
}
