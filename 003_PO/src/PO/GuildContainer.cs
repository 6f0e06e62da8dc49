/*
 * Holds the client's guild state: the player's own guild, recommended guilds, members, applicants,
 * news, buffs, donations, quests and active enchants. Outside code fills it through setters and
 * Add methods and reads it back through getters. List getters hand out the stored lists
 * themselves, so changes made by callers show up here. SetIsAdministrator derives the master and
 * admin flags from _myGuildData and the current hero, so it must be called after MyGuildData is
 * set. News goes through SortNewsList on every set or add, which keeps it newest first and no
 * longer than SharedConstants.MAX_GUILD_NEWS.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Shared;
using System.Text;
using PParam3;
using static PParam3.PParamData_One;


namespace PO
{
	/// <summary>
	/// Plain holder with no locking; every method reads or writes the fields directly.
	/// </summary>
	public class GuildContainer
    {
        // Recommend Guild List
        private List<GuildData> _listRecommendGuild;

        // Guild Members
        private List<GuildMemberData> _listGuildMember;

        // Guild Applicants
        private List<GuildMemberData> _listGuildApplicant;

        /// <summary>
        /// Kept sorted newest first and capped by SortNewsList.
        /// </summary>
        private List<GuildNewsData> _listGuildNewsInfo;

        private List<GuildDonationInfo> _guildDonationInfo;

        // 가입버튼 딜레이 시간
        private Dictionary<long, JoinButtonDelayInfo> _dicJoinButtonDelayInfo;

        // My Guild Data
        private GuildData _myGuildData;

        // Is Applicant
        private bool _isApplicant;

        // Is Administrator
        private bool _isAdministrator;

        // Is GuildMaster
        private bool _isGuildMaster;

        //ApplyRemainTime
        private int _applyRemainTime;

        //GuildEmblemSymbol
        private _ID_GuildEmblemInfo _EmblemSymbol;
        //EmblemBack
        private _ID_GuildEmblemInfo _EmblemBack;

        // _selectedSuggestedGuild
        private Int64 _selectedRecommendGuildIdx = 0;

        // 선택한 길드원의 멤버 데이터
        private GuildMemberData _selectMemberData;

        // 선택한 스킬 정보
        private Data_GuildSkillInfo _SelectedGuildSkillInfo;

        // 버프 리스트
        private List<ActiveBuffData> _listActiveBuffData;

        // 길드 상점에서 남은 시간
        private int _guildShopElapsedTime = 0;

        // 기부 가능 카운트
        private int _donateRemainTime = 0;

        // 투자 포인트
        private int _guildTributePoint;

        //각 종류별 기부 현황 정보 기부 획수
        private List<TributeDonationCount> _donationCountList;

        //투자 기부를 통해 획듯한 과실 정보 
        private List<GuildTributeDonationInfo> _guildTributeDonationInfo;

        // 갱신 시각
        private DateTime _lastRefreshMemberInfoTime = DateTime.UtcNow;

        // 길드퀘스트 리스트
        private List<GuildQuestData> _listGuildQuest;
        // 길드퀘스트 받을 수 있는 횟수
        private int _guildQuest_rewardRemainCount;
        // 길드퀘스트 받은 보상의 시즌 IDX
        private int _guildQuest_seasonIDX;

        // 현재 선택된 효과
        private Data_GuildActiveEnchant _selectGuildActiveEnchant;
        // 사용중인 효과 리스트
        private List<GuildActiveEnchantData> _listActiveEnchantData;

        /// <summary> 길드퀘스트 만료일. </summary>
        public DateTime ExpireTime_GuildQuest { get; set; }

        // property
        // -------------------------------------------------------------
        // Is Applicant
        public bool IsApplicant
        {
	        get { return _isApplicant; }
	        set { _isApplicant = value; }
        }

        // My Guild Data
        public GuildData MyGuildData
        {
	        get { return _myGuildData; }
	        set { _myGuildData = value;  }
        }

        // ApplyRemainTime
        public int ApplyRemainTime
        {
	        get { return _applyRemainTime; }
	        set { _applyRemainTime = value; }
        }

        // Guild Symbol Emblem
        public _ID_GuildEmblemInfo Emblem
        {
	        get { return _EmblemSymbol; }
	        set { _EmblemSymbol = value; }
        }

        // Guile Symbol Back
        public _ID_GuildEmblemInfo EmblemBack
        {
            get { return _EmblemBack; }
            set { _EmblemBack = value; }
        }

        // Recommend Guild Index
        public Int64 SelectedRecommendGuildIdx
        {
            get { return _selectedRecommendGuildIdx; }
            set { _selectedRecommendGuildIdx = value; }
        }

        public bool IsAdministrator
        {
            get { return _isAdministrator; }
            set { _isAdministrator = value;}
          
        }

        // 선택한 길드원의 멤버 데이터
        public GuildMemberData SelectMemberData
        {
            set { _selectMemberData = value; }
            get { return _selectMemberData; }
        }

        public int GuildShopElapsedTime
        {
            set { _guildShopElapsedTime = value; }
            get { return _guildShopElapsedTime; }
        }

        // 선택한 스킬 정보
        public Data_GuildSkillInfo SelectedGuildSkillInfo
        {
	        get { return _SelectedGuildSkillInfo; }
	        set { _SelectedGuildSkillInfo = value;  }
        }

        public List<GuildDonationInfo> GuildDonationInfo
        {
            set { _guildDonationInfo = value; }
            get { return _guildDonationInfo; }
        }

        public List<TributeDonationCount> GuildTributeDonationCountList
        {
            set { _donationCountList = value; }
            get { return _donationCountList; }
        }

        public List<GuildTributeDonationInfo> GuildTributeDonationInfo
        {
            set { _guildTributeDonationInfo = value; }
            get { return _guildTributeDonationInfo; } 
        }

        public bool IsGuildMaster
        {
            set { _isGuildMaster = value; }
            get { return _isGuildMaster ; } 
        }

        public DateTime LastRefreshMemberInfoTime
        {
            set { _lastRefreshMemberInfoTime = value; }
            get { return _lastRefreshMemberInfoTime; } 
        }

        public int DonateRemainTime
        {
            set { _donateRemainTime = value; }
            get { return _donateRemainTime; } 
        }

        public int GuildTributePoint
        {
            set {  _guildTributePoint = value;}
            get { return _guildTributePoint ; } 
        }

        /// <summary>
        /// Exposes the stored dictionary itself, so callers can edit the entries in place.
        /// </summary>
        public Dictionary<long,JoinButtonDelayInfo> JoinButtonDelayInfoDictionary
        {
            set { _dicJoinButtonDelayInfo = value; }
            get { return _dicJoinButtonDelayInfo; } 
        }

        // 현재 선택된 효과
        public Data_GuildActiveEnchant SelectGuildActiveEnchant {
            get {
                return _selectGuildActiveEnchant;
            }
            set {
                _selectGuildActiveEnchant = value;
            }
        }
        // -------------------------------------------------------------

        // constructions
        public GuildContainer()
        {
            // Every collection is created here, so the getters return empty lists rather than null
            // until a setter replaces them.
            _myGuildData = new GuildData();
            _listRecommendGuild = new List<GuildData>();
            _listGuildMember = new List<GuildMemberData>();
            _listGuildApplicant = new List<GuildMemberData>();
            _listGuildNewsInfo = new List<GuildNewsData>();
            _listActiveBuffData = new List<ActiveBuffData>();
            _guildDonationInfo = new List<GuildDonationInfo>();
            _dicJoinButtonDelayInfo = new Dictionary<long, JoinButtonDelayInfo>();
            _donationCountList = new List<TributeDonationCount>();
            _guildTributeDonationInfo = new List<GuildTributeDonationInfo>();
            _listGuildQuest = new List<GuildQuestData>();
            _listActiveEnchantData = new List<GuildActiveEnchantData>();
        }

        // methods
        // -------------------------------------------------------------
        public void Clear()
        {
            // Empties the lists but leaves _myGuildData, the role flags, the join delay
            // dictionary, the enchant list and the scalar counters as they are.
            _listRecommendGuild.Clear();
            _listGuildMember.Clear();
            _listGuildApplicant.Clear();
            _listGuildNewsInfo.Clear();

            _listActiveBuffData.Clear();
            
                _guildDonationInfo.Clear();
                _donationCountList.Clear();
                _guildTributeDonationInfo.Clear();

                // 길드퀘
                _listGuildQuest.Clear();
            }

        // Recommend Guild List
        public List<GuildData> GetRecommendGuildList()
        {
            // Returns the live list, not a copy.
            return _listRecommendGuild;
        }

        /// <summary>
        /// Linear search by GIDX; returns the first match, or null when no guild has that index.
        /// </summary>
        public GuildData GetRecommendGuildList(long guildIdx) {
            for (int i = 0; i < _listRecommendGuild.Count; i++) {
                if (_listRecommendGuild[i].GIDX == guildIdx) {
                    return _listRecommendGuild[i];
                }
            }

            return null;
        }

        public void AddRecommendGuildList(GuildData guildData)
        {
            _listRecommendGuild.Add(guildData);
        }

        public void ClearRecommendGuildList()
        {
            _listRecommendGuild.Clear();
        }

        // Guild Members
        public bool IsGuildMember(Int64 heroIdx)
        {
            // Matches on HeroDisplayData.HIDX, so every entry must have HeroDisplayData set.
            return _listGuildMember.Exists(x=> x.HeroDisplayData.HIDX == heroIdx);
        }

        // 길드원 리스트에 넣어주는 역활, 
        // 다른 유저가 길드를 만들 때 처리하기 위해 만듬
        public void RefreshGuildMemberList(Int64 heroIdx, string heroName)
        {
            // 길드를 새로 만들었는데 정보에 넣으면 안돼서 체크
            if (IsGuildMember(heroIdx))
            {
                // 탈퇴하고 다시 만질 때때문에 필요함.
                _listGuildMember.RemoveAt(_listGuildMember.FindIndex(x => 
                {
                    // When the hero is already listed, the call removes that entry and adds
                    // nothing, so two calls for the same hero cancel out.
                    if (x.HeroDisplayData.HIDX != heroIdx)
                        return false;

                    return true;
                }));

                return;
            }

            // The new entry carries only HIDX and the name; all other member fields keep their
            // defaults.
            var guildMemberData = new GuildMemberData();
            guildMemberData.HeroDisplayData = new HeroDisplayData();
            guildMemberData.HeroDisplayData.HIDX = heroIdx;
            guildMemberData.HeroDisplayData.HeroName = heroName;

            _listGuildMember.Add(guildMemberData);
        }

        public List<GuildMemberData> GetGuildMemberList()
        {
            return _listGuildMember;
        }

        public GuildMemberData GetGuildMemberList(int idx)
        {
            // Indexes directly, so an index out of range throws ArgumentOutOfRangeException.
            return _listGuildMember[idx];
        }

        public void AddGuildMemberList(GuildMemberData guildMemberData)
        {
            // Only the Accepted state goes to the member list; every other state goes to the
            // applicant list.
            if (guildMemberData.GuildMemberState == GuildMemberState.Accepted)
            {
                _listGuildMember.Add(guildMemberData);
            }
            else
            {
                _listGuildApplicant.Add(guildMemberData);
            }
        }

        public void ClearGuildMemberList()
        {
            _listGuildMember.Clear();
            }

        // Guild Applicant
        public List<GuildMemberData> GetGuildApplicantList()
        {
            return _listGuildApplicant;
        }

        public GuildMemberData GetGuildApplicantList(int idx)
        {
            return _listGuildApplicant[idx];
        }

        public void ClearGuildApplicantList()
        {
            _listGuildApplicant.Clear();
        }

        public void RemoveGuildApplicant(long applicant_idx)
        {
            // Removes only the first matching applicant and does nothing when none matches.
            var index = _listGuildApplicant.FindIndex(x => x.HeroDisplayData.HIDX == applicant_idx);

            if (index >= 0)
            {
                _listGuildApplicant.RemoveAt(index);
            }
        }

        // return 시간(String)
        public string GetRemainTime()
        {
            // Shows only the hours part of the span, so 3725 seconds gives 01:02:05 and a full day
            // or more wraps around.
            var span = TimeSpan.FromSeconds(_applyRemainTime);
            string result = string.Format("{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds);

            return result;
        }

        public void SetIsAdministrator()
        {
            // Both flags are reset first, so roles from an earlier call do not carry over when the
            // hero loses them.
            _isGuildMaster = false;
            _isAdministrator = false;
            if (_myGuildData.MasterHIDX == Account.Instance.CurrentHeroData.HIDX)
            {
                // The master counts as an administrator as well.
                _isGuildMaster = true;
                _isAdministrator = true;
            }
            else
            {
                // Checks the admin list only when the current hero is not the master, and stops at
                // the first match.
                for (int i = 0; i < _myGuildData.AdminHIDXs.Count; ++i)
                {
                    if (_myGuildData.AdminHIDXs[i] == Account.Instance.CurrentHeroData.HIDX)
                    {
                        _isAdministrator = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 길드 정보 화면에서 소식게시판 내용 출력 
        /// </summary>
        /// <returns></returns>
        public List<string> GetGuildNewsList()
        {
            // Builds one display line per news entry in the stored order, which is newest first
            // after SortNewsList.
            List<string> mainMessageString = new List<string> {};
            const string NEXT_LINE_STRING = "\n";
            // 신규 가입
            for (int i = 0; i < _listGuildNewsInfo.Count; i++)
            {
                // A news type with no matching case keeps this empty template and adds a line
                // holding just the newline.
                string tempMainMessageString = "";
                switch (_listGuildNewsInfo[i].GuildNewsType)
                {
                    case GuildNewsType.Create:
                        tempMainMessageString = StringTable.GetString(_ID_TextTable.T_WINDOW_GUILD_NEWS_CREATE);
                        break;
                    // 가입 수락
                    case GuildNewsType.Accepted:
                        tempMainMessageString = StringTable.GetString(_ID_TextTable.T_WINDOW_GUILD_NEWS_ACCEPTED);
                        break;
                    // 탈퇴
                    case GuildNewsType.Leave:
                        tempMainMessageString = StringTable.GetString(_ID_TextTable.T_WINDOW_GUILD_NEWS_LEAVE);
                        break;
                    // 추방
                    case GuildNewsType.Expel:
                        tempMainMessageString = StringTable.GetString(_ID_TextTable.T_WINDOW_GUILD_NEWS_EXPEL);
                        break;
                    // 길드장 위임
                    case GuildNewsType.TurnOverMaster:
                        tempMainMessageString = StringTable.GetString(_ID_TextTable.T_WINDOW_GUILD_NEWS_TURN_OVER_MASTER);
                        break;
                    // 일반->관리
                    case GuildNewsType.Advance:
                        tempMainMessageString = StringTable.GetString(_ID_TextTable.T_WINDOW_GUILD_NEWS_ADVANCE);
                        break;
                    // 관리-> 일반
                    case GuildNewsType.Demotion:
                        tempMainMessageString = StringTable.GetString(_ID_TextTable.T_WINDOW_GUILD_NEWS_DEMOTION);
                        break;
                    case GuildNewsType.ActiveSkill:
                        tempMainMessageString = StringTable.GetString(_ID_TextTable.T_WINDOW_GUILD_NEWS_ACTIVE_SKILL);
                        break;
                    // 다이아
                    case GuildNewsType.DiaWarPointDonate:
                        tempMainMessageString = StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_SERVER_GUILD_DONATION1);
                        break;
                    // 금액
                    case GuildNewsType.DiabuffDonate:
                        tempMainMessageString = StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_SERVER_GUILD_DONATION2);
                        break;
                    // 길드침공 
                    case GuildNewsType.ChangedStageStep:
                        tempMainMessageString = StringTable.GetString(_ID_TextTable.T_GUILDRAID_GATE_OPEN);
                        // This case and the dungeon case add their line directly and continue, so
                        // they skip the shared format step below.
                        mainMessageString.Add(tempMainMessageString + NEXT_LINE_STRING);
                        continue;
                        // 길드 던전
                    case GuildNewsType.GuildDungeonOpen:
                        // Fills the looked-up template with the member name.
                        tempMainMessageString = string.Format(StringTable.GetString(873979), _listGuildNewsInfo[i].MemberName);
                        mainMessageString.Add(tempMainMessageString + NEXT_LINE_STRING);
                        continue;
                }//switch



                // The template gets the member name as {0}; a template without a placeholder is
                // used as it is.
                string addString = string.Format(tempMainMessageString,_listGuildNewsInfo[i].MemberName)+ NEXT_LINE_STRING;
                mainMessageString.Add(addString);
            }//for

            if(mainMessageString.Count != 0)
            {
                // Strips the newline from the last line so joined text does not end with a blank
                // line; Replace removes every newline in that entry, including any inside the
                // template.
                mainMessageString[mainMessageString.Count - 1] = mainMessageString[mainMessageString.Count - 1].Replace(NEXT_LINE_STRING, "");
            }


            return mainMessageString;

        }

        /// <summary>
        /// GuildNews List 셋팅
        /// </summary>
        /// <param name="newsList"></param>
        public void SetGuildNewsList(List<GuildNewsData> newsList)
        {
            // Stores the caller's list itself, so the sort and trim below also change the caller's
            // list.
            _listGuildNewsInfo = newsList;
            this.SortNewsList();
        }

        /// <summary>
        /// GuildNews List 추가
        /// </summary>
        /// <param name="data"></param>
        public void AddGuildNewsList(GuildNewsData data)
        {
            // Every add sorts again and trims, so an entry older than all others is dropped at
            // once when the list is full.
            _listGuildNewsInfo.Add(data);
            this.SortNewsList();

        }

        /// <summary>
        /// 길드 활성 버프 
        /// </summary>
        /// <returns></returns>
        public List<ActiveBuffData> GetActiveBuffDataInfo()
        {
            return _listActiveBuffData;
        }

        public void SetActiveBuffDataInfo(List<ActiveBuffData> list)
        {
            // Replaces the stored reference; later adds go into the caller's list.
            _listActiveBuffData = list;
        }
        public void AddActiveBuffDataInfo(ActiveBuffData buffInfo)
        {
            _listActiveBuffData.Add(buffInfo);
        }

        /// <summary>
        /// List Clear
        /// </summary>
        public void ClearGuildNewsList()
        {
            // Leaves the list reference in place, so a list passed to SetGuildNewsList is emptied
            // as well.
            _listGuildNewsInfo.Clear();
        }

        /// <summary>
        /// UnixTime 으로 름차순 정리
        /// </summary>
        private void SortNewsList()
        {
            // Orders by UnixTime descending: with x at 100 and y at 200 it returns 1, placing x
            // after y so the newest entry comes first; equal times compare as 0.
            _listGuildNewsInfo.Sort(delegate(GuildNewsData x, GuildNewsData y)
                { return x.UnixTime != y.UnixTime ? x.UnixTime < y.UnixTime ? 1 : -1 : 0;});

            // Trims from the end, which holds the oldest entries; with a cap of 50 and 53 entries,
            // three are removed.
            if(_listGuildNewsInfo.Count>SharedConstants.MAX_GUILD_NEWS)
            {
                while(_listGuildNewsInfo.Count != SharedConstants.MAX_GUILD_NEWS)
                {
                    _listGuildNewsInfo.RemoveAt(_listGuildNewsInfo.Count-1);
                }
            }
        }


        #region 길드퀘스트
        /// <summary>
        /// 길드퀘스트 리스트
        /// </summary>
        /// <returns></returns>
        public List<GuildQuestData> GetGuildQuestList() { return _listGuildQuest; }
        /// <summary>
        /// Stores the caller's list, so ClearGuildQuestList later empties that same list.
        /// </summary>
        public void SetGuildQuestList(List<GuildQuestData> guildQuestDatas) { _listGuildQuest = guildQuestDatas; }
        public void ClearGuildQuestList() { _listGuildQuest.Clear(); }

        /// <summary> 길드퀘스트 보상 받을 수 있는 횟수 설정 </summary>
        public void SetGuildQuestRewardRemainCount(int cnt) { _guildQuest_rewardRemainCount = cnt; }
        /// <summary> 길드퀘스트 보상 받을 수 있는 횟수 return </summary>
        public int GetGuildQuestRewardRemainCount() { return _guildQuest_rewardRemainCount; }
        /// <summary> 길드퀘스트 보상 받은 보상의 시즌 IDX 설정 </summary>
        public void SetGuildQuestSeasonIDX(int seasonIDX) { _guildQuest_seasonIDX = seasonIDX; }
        /// <summary> 길드퀘스트 보상 받은 보상의 시즌 IDX return </summary>
        public int GetGuildQuestSeasonIDX() { return _guildQuest_seasonIDX; }
        #endregion

        #region GuildActiveEnchant
        public List<GuildActiveEnchantData> GetGuildActiveEnchantDatas() {
            return _listActiveEnchantData;
        }
        public void SetGuildActiveEnchantDatas(List<GuildActiveEnchantData> list) {
            // Replaces the stored reference; Clear does not touch this list.
            _listActiveEnchantData = list;
        }
        public void AddGuildActiveEnchantDatas(GuildActiveEnchantData data) {
            // Appends with no duplicate check.
            _listActiveEnchantData.Add(data);
        }
        #endregion
        // -------------------------------------------------------------
    }
}
