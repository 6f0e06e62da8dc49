/*
 * Shows one ranking list at a time in one scroll view, using three grids: character rows, guild
 * rows, and reward or buff rows. Every RefreshGrid method follows the same path. It empties all
 * three grids, returns early on a null list, and toggles the "no ranking" text by list size. It
 * then adds one cell per entry, fills the pinned own-entry row, resets the scroll position and
 * redraws the cells. The pinned rows are _myRankItem for characters and _myGuildRankItem for
 * guilds. Each refresh that receives a list leaves at most one of them visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using Debug = UnityEngine.Debug;

using PParam3;
using Shared;

namespace PO.UI
{
    /// <summary>
    /// 랭킹 컨텐츠 ScrollView인 WigContents와 RewardContents는 하나의 개념으로 사용하기 때문에
    /// 하나의 UI에 넣어서 전체가 함께 표시되도록 만든다.
    /// </summary>
    public class WigRankingContents : Widget
    {
        /// <summary>
        /// Holds character rows (RankContentsCellData) for both the normal character ranking and
        /// the guild war MVP lists. Its cell prefab is set from _CharRankPrefab in Awake.
        /// </summary>
        [SerializeField]
        UIReuseGrid CharContentsGrid;

        /// <summary>
        /// Holds guild rows from the occupy, battle power and war point lists, one
        /// GuildContentsCellData per entry. Its cell prefab comes from _GuildRankPrefab.
        /// </summary>
        [SerializeField]
        UIReuseGrid GuildContentsGrid;

        /// <summary>
        /// Holds rank bonus reward rows and ranker buff rows. These are indexed by list position
        /// rather than by rank.
        /// </summary>
        [SerializeField]
        UIReuseGrid RankingRewardGrid;

        [SerializeField]
        UIReuseScrollView ScrollView;

        [SerializeField] GameObject _CharRankPrefab;
        [SerializeField] GameObject _GuildRankPrefab;

        /// <summary>
        /// Pinned rows outside the grids that show the player's own entry. Each view decides which
        /// one is shown, and reward views hide both.
        /// </summary>
        [SerializeField] RankContentsItem _myRankItem;
        [SerializeField] GuildContentsItem _myGuildRankItem;

        [SerializeField] GameObject _DisablDesc;        // 이전 랭킹을 하지 않은 상태.
        [SerializeField] GameObject _noneGuildDesc;     // 길드 설명.

        public WigRankingContents() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Assigns the cell prefabs after base.Awake and before any refresh adds items, so
            // cells are built from the matching prefab.
            CharContentsGrid.m_ScrollViewPrefab = _CharRankPrefab;
            GuildContentsGrid.m_ScrollViewPrefab = _GuildRankPrefab;
        }

        #region Clear & Display

        /// <summary>
        /// Empties all three grids whichever view is being refreshed. This way, switching from a
        /// guild list to a character list leaves no stale rows in the grid that is now unused.
        /// Every RefreshGrid method calls this first.
        /// </summary>
        void _ClearContentsGrid()
        {
            CharContentsGrid.RemoveCellAll();
            CharContentsGrid.InitData();
            CharContentsGrid.ClearItem();

            GuildContentsGrid.RemoveCellAll();
            GuildContentsGrid.InitData();
            GuildContentsGrid.ClearItem();

            RankingRewardGrid.RemoveCellAll();
            RankingRewardGrid.InitData();
            RankingRewardGrid.ClearItem();
        }
        #endregion


        /// <summary>
        /// 캐릭터 랭킹 리스트 화면 갱신.
        /// </summary>
        public void RefreshGrid_Char(List<ViewRankData> rankList, RankContainer.myRankData myRankValue, PParamData_One.DropDown_Category classTab, int RankTypeKey)
        {
            _ClearContentsGrid();

            // On a null list the grids stay empty, and _DisablDesc and the pinned rows keep
            // whatever state the previous refresh left.
            if (rankList == null)
                return;

            var count = rankList.Count;

            // An empty list shows the "no previous ranking" text; any entry hides it.
            _DisablDesc.SetActive(count <= 0);

            for (int i = 0; i < count; i++)
            {
                var contentsCellData = new RankContentsCellData();
                contentsCellData.ViewRankData = rankList[i];
                // Index takes the server rank, not the loop position. For example, entries ranked
                // 1, 2 and 3 get Index 1, 2 and 3.
                contentsCellData.Index = rankList[i].Rank;
                contentsCellData.IsMyItem = false;
                contentsCellData.RankTypeKey = RankTypeKey;
                CharContentsGrid.AddItem(contentsCellData);
            }

            // The pinned row appears only when the class tab matches the current hero; see
            // _CreateMyRankItem.
            _CreateMyRankItem(myRankValue, classTab, RankTypeKey);

            // The scroll view returns to its start position before the cells are redrawn with the
            // new data.
            ScrollView.ResetPosition();
            CharContentsGrid.UpdateAllCellData();
        }

        /// <summary>
        /// 길드 농성 랭킹.
        /// </summary>
        public void RefreshGrid_GuildOccupy(List<GuildOccupyRankData> rankList, IntPair muData)
        {
            _ClearContentsGrid();

            if (rankList == null)
                return;

            var count = rankList.Count;
            _DisablDesc.SetActive(count <= 0);
            for (int i = 0; i < count; i++)
            {
                var contentsCellData = new GuildContentsCellData();
                contentsCellData.Index = rankList[i].Rank;
                contentsCellData.guildRankData = rankList[i];
                contentsCellData.IsMyGuild = false;
                GuildContentsGrid.AddItem(contentsCellData);
            }

            // Visibility of the guild pinned row depends on guild membership, not on the list
            // contents.
            _CreateMyGuildItem(muData);

            ScrollView.ResetPosition();
            GuildContentsGrid.UpdateAllCellData();
        }

        /// <summary>
        /// 길드 전투력 랭킹.
        /// </summary>
        public void RefreshGrid_GuildBattlePower(List<GuildRankData> rankList, IntPair muData)
        {
            _ClearContentsGrid();

            if (rankList == null)
                return;

            var count = rankList.Count;
            _DisablDesc.SetActive(count <= 0);
            for (int i = 0; i < count; i++)
            {
                var contentsCellData = new GuildContentsCellData();
                contentsCellData.Index = rankList[i].Rank;
                contentsCellData.guildCpRankData = rankList[i];
                contentsCellData.IsMyGuild = false;
                GuildContentsGrid.AddItem(contentsCellData);
            }

            _CreateMyGuildItem(muData);

            ScrollView.ResetPosition();
            GuildContentsGrid.UpdateAllCellData();
        }

        /// <summary>
        /// 길드 공성전 종합 공헌도
        /// </summary>
        public void RefreshGrid_GuildWarPointRanking(List<GuildWarRankData> rankList, IntPair muData)
        {
            _ClearContentsGrid();

            if (rankList == null)
                return;

            var count = rankList.Count;
            _DisablDesc.SetActive(count <= 0);
            for (int i = 0; i < count; i++)
            {
                var contentsCellData = new GuildContentsCellData();
                contentsCellData.Index = rankList[i].Rank;
                contentsCellData.guildWarPointRankData = rankList[i];
                contentsCellData.IsMyGuild = false;
                GuildContentsGrid.AddItem(contentsCellData);
            }

            _CreateMyGuildItem(muData);

            ScrollView.ResetPosition();
            GuildContentsGrid.UpdateAllCellData();
        }

        /// <summary>
        /// 길드 공성전 MVP
        /// </summary>
        public void RefreshGrid_GuildMvpChar(List<WarMvpData> rankList, RankContainer.myRankData myRankValue, PParamData_One.DropDown_Category classTab, int RankTypeKey)
        {
            _ClearContentsGrid();

            if (rankList == null)
                return;

            var count = rankList.Count;

            _DisablDesc.SetActive(count <= 0);

            for (int i = 0; i < count; i++)
            {
                var contentsCellData = new RankContentsCellData();
                // MVP rows fill guildWarPointMvpRankData instead of ViewRankData, but they reuse
                // the character grid and its prefab.
                contentsCellData.guildWarPointMvpRankData = rankList[i];
                contentsCellData.Index = rankList[i].Rank;
                contentsCellData.IsMyItem = false;
                contentsCellData.RankTypeKey = RankTypeKey;
                CharContentsGrid.AddItem(contentsCellData);
            }

            _CreateMyRankItem(myRankValue, classTab, RankTypeKey);

            ScrollView.ResetPosition();
            CharContentsGrid.UpdateAllCellData();
        }

        /// <summary>
        /// 전투력 순위 보상 리스트
        /// </summary>
        public void RefreshGrid_BattlePowerRankingReward(List<PParamData_One.Data_RankBonusReward> rewardList, int myRankRewardIdx)
        { 
            _ClearContentsGrid();
            if (rewardList == null)
                return;

            var count = rewardList.Count;
            _DisablDesc.SetActive(count <= 0);
            for (int i = 0; i < count; i++)
            {
                var contentsCellData = new RankingBonusStatCellData();

                // Index is the list position here, not a rank. For example, the third reward entry
                // gets Index 2.
                contentsCellData.Index = i;
                // Highlights every entry whose own Index equals myRankRewardIdx. If none matches,
                // no row is highlighted.
                contentsCellData.isMyRankdata =(myRankRewardIdx == rewardList[i].Index) ? true : false;
                contentsCellData.rankbonusRewardData = rewardList[i];
                RankingRewardGrid.AddItem(contentsCellData);
            }

            ScrollView.ResetPosition();
            RankingRewardGrid.UpdateAllCellData();
            // Reward views have no pinned row, so both own-entry rows and the no-guild text are
            // hidden.
            _myRankItem.gameObject.SetActive(false);
            _myGuildRankItem.gameObject.SetActive(false);
            _noneGuildDesc.gameObject.SetActive(false);
        }

        /// <summary>
        /// 랭커 버프 리스트
        /// </summary>
        public void RefreshGrid_RankerBuff(List<PParamData_One.Data_RankerBuff> rankerBuffList, int myRank)
        {
            _ClearContentsGrid();
            if (rankerBuffList == null)
                return;


            var count = rankerBuffList.Count;
            _DisablDesc.SetActive(count <= 0);
            for (int i = 0; i < count; i++)
            {
                var contentsCellData = new RankerBuffCellData();
                contentsCellData.Index = i;
                // Matches on Ranker_Number. For example, myRank 3 highlights the entry whose
                // Ranker_Number is 3.
                contentsCellData.isMyRankdata = (myRank == rankerBuffList[i].Ranker_Number);
                contentsCellData.rankbonusRewardData = rankerBuffList[i];
                RankingRewardGrid.AddItem(contentsCellData);
            }

            ScrollView.ResetPosition();
            RankingRewardGrid.UpdateAllCellData();
            _myRankItem.gameObject.SetActive(false);
            _myGuildRankItem.gameObject.SetActive(false);
            _noneGuildDesc.gameObject.SetActive(false);
        }

        /// <summary>
        /// 내 정보 갱신.
        /// </summary>
        public void _CreateMyRankItem(RankContainer.myRankData myRankData, PParamData_One.DropDown_Category classTab, int rankKey)
        {
            int HeroID = 0;
            // Picks the hero ID that the current class tab stands for. RDC_ALL always yields the
            // current hero, so the row shows. The two alliance tabs yield it only when the
            // account's alliance matches; otherwise HeroID stays 0. The class tabs yield fixed
            // IDs, so the row appears only when the current hero's PParamID equals that tab's
            // constant. Any unlisted tab value leaves 0.
            switch (classTab)
            {
                case PParamData_One.DropDown_Category.RDC_ALL:
                    HeroID = Account.Instance.CurrentHeroData.PParamID;
                    break;
                case PParamData_One.DropDown_Category.RDC_AEGIS:
                    if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
                        HeroID = Account.Instance.CurrentHeroData.PParamID;
                    break;
                case PParamData_One.DropDown_Category.RDC_BIDENT:
                    if (Account.Instance.CurrentAlliance == AllianceType.Belzabue)
                        HeroID = Account.Instance.CurrentHeroData.PParamID;
                    break;
                case PParamData_One.DropDown_Category.RDC_WARRIOR:
                    HeroID = 1918;
                    break;
                case PParamData_One.DropDown_Category.RDC_ASSASSIN:
                    HeroID = 1919;
                    break;
                case PParamData_One.DropDown_Category.RDC_MAGE:
                    HeroID = 1920;
                    break;
				case PParamData_One.DropDown_Category.RDC_GUNSLINGER:
					HeroID = 132237;
					break;
			}

            bool isMyHero = false;
            isMyHero = (HeroID == Account.Instance.CurrentHeroData.PParamID);

            // When this is not the player's hero, _myRankItem keeps its old data and is simply
            // hidden below.
            if (isMyHero) 
            {
                var contentsCellData = new RankContentsCellData();

                ViewRankData myViewData = new ViewRankData();
                // A null myRankData gives rank 0 and param 0. MVP views always pass null with
                // RDC_ALL, so their pinned row shows the current hero at rank 0.
                if (myRankData != null)
                {
                    myViewData.Rank = myRankData.rank;
                    myViewData.Param = myRankData.param;
                    myViewData.AllianceType = (byte)Account.Instance.CurrentAlliance;
                }
                else
                {
                    myViewData.Rank = 0;
                    myViewData.Param = 0;
                    myViewData.AllianceType = 0;
                }

                // Name, level and class always come from the account's current hero, never from
                // the ranking list.
                HeroDisplayData heroDisplayData = new HeroDisplayData();
                heroDisplayData.HIDX = Account.Instance.CurrentHeroData.HIDX;
                heroDisplayData.HeroLevel = Account.Instance.CurrentHeroData.Level;
                heroDisplayData.HeroName = Account.Instance.CurrentHeroData.HeroName;
                heroDisplayData.HeroPParamID = Account.Instance.CurrentHeroData.PParamID;
                heroDisplayData.SecondClassID = Account.Instance.CurrentHeroData.SecondClassID;

                myViewData.HeroDisplayData = heroDisplayData;

                // Index -1 keeps the pinned row distinct from list rows, which are indexed by rank
                // from the list.
                contentsCellData.Index = -1;
                contentsCellData.ViewRankData = myViewData;
                contentsCellData.IsMyItem = true;
                contentsCellData.RankTypeKey = rankKey;
                _myRankItem.UpdateData(contentsCellData);
            }

            _myRankItem.gameObject.SetActive(isMyHero);
            _myGuildRankItem.gameObject.SetActive(false);
            _noneGuildDesc.gameObject.SetActive(false);
        }

        public void _CreateMyGuildItem(IntPair muData)
        {
            // Builds a fresh cell on each call. When muData is null, myGuildValue keeps the cell's
            // default value.
            GuildContentsCellData guildcontentsCellData = new GuildContentsCellData();

            if (muData != null)
            {
                guildcontentsCellData.myGuildValue = muData;
            }
            guildcontentsCellData.IsMyGuild = true;
            // The data is pushed into the pinned row before _SetMyItemObject decides whether it is
            // visible.
            _myGuildRankItem.UpdateData(guildcontentsCellData);

            _SetMyItemObject();
        }

        void _SetMyItemObject()
        {
            // Membership is judged only by GIDX > 0. For example, GIDX 0 hides the guild row and
            // shows _noneGuildDesc instead.
            bool isMyGuild = (Account.Instance.GuildContainer.MyGuildData.GIDX>0)? true : false;

            _myRankItem.gameObject.SetActive(false);
            _myGuildRankItem.gameObject.SetActive(isMyGuild);
            _noneGuildDesc.gameObject.SetActive(!isMyGuild);
        }
    }
}
