/*
 * A ranking window with three top tabs: character, guild and ranking reward. Switching top tab
 * swaps the header objects and rebuilds the left side grid from RankingInfo rows whose GroupType
 * equals the tab's enum value. It then reselects the rank type remembered for that tab. Selecting
 * a left entry stores the type, sets the compare label and invokes the static
 * ChangedTabCallbackGuje. Refresh pulls list data from the account containers or PParam tables and
 * hands it to WigRankingContents, choosing the view from the current top tab and the given rank
 * type. InitGotoWidow, when used, must run before OnOpenWindow so its tab and type are honoured.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using PParam3;
using Debug = UnityEngine.Debug;
using Shared;
using Random = UnityEngine.Random;

namespace PO.UI
{
    public class WinRanking : WindowBase
    {
        /// <summary>
        /// The numeric values double as RankingInfo GroupType values, because _InitSideTab compares
        /// (int)curTopTab with GroupType. Changing a value changes which rows a tab lists.
        /// </summary>
        public enum eTopTabType : int
        {
            NONE = 0,
            CHARACTER = 1,
            GUILD = 2,
            RANKING_REWARD = 3,
            GUILD_CHARACTER = 4, //길드의 캐릭터 순위 보여주는 것.
        }

        /// <summary>
        /// Cell data for one left side tab entry, carrying its RankingInfo row. Selected reads and
        /// writes the public isSelected field.
        /// </summary>
        public class RankingTabSlotCellData : IReuseCellData
        {
            private int _index;

            public bool isSelected = false;
            public PParamData_One.Data_RankingInfo pparamData;

            #region IReuseCellData
            public int Index
            {
                get { return _index; }
                set { _index = value; }
            }

            /// <summary>
            /// 셀이 선택 상태인지 체크.
            /// </summary>
            public bool Selected
            {
                get { return isSelected; }
                set { isSelected = value; }
            }
            #endregion
        }

        [SerializeField] GameObject _topTab_Character;      // 상단 버튼 탭 영역. 캐릭터
        [SerializeField] GameObject _topTab_Guild;          // 상단 버튼 탭 영역. 길드
        [SerializeField] GameObject _topTab_RankingReward;  // 상단 버튼 탭 영역. 랭킹보상.

        /// <summary>
        /// Shown only on the character top tab. Its sort callback reselects the current character
        /// left tab.
        /// </summary>
        [SerializeField]
        ClassSorting _classSortUI;

        /// <summary>
        /// Header objects, one per top tab. They are toggled as a set by _ChangeTobObjs and
        /// _ChangeSubTab.
        /// </summary>
        [SerializeField]
        GameObject _ConstObj_Character;

        [SerializeField]
        GameObject _ConstObj_Guild;

        [SerializeField]
        GameObject _ConstObj_RankingReward;

        [SerializeField] GameObject _leftTabPrefab;

        [SerializeField] GameObject _devDummyButton;

        /// <summary>
        /// Shows the RankingInfo Compare_Name string for the character and guild tabs, and is left
        /// empty for the reward tab.
        /// </summary>
        [SerializeField]
        UILabel _label_CompareType;

        [SerializeField]
        WigRankingContents _wigRankingContents;

        [SerializeField] UIReuseGrid _SideTabGrid;
        #region member 변수

        /// <summary>
        /// Static, so it is shared by every instance. The private getter means only this class can
        /// invoke it. It receives the class tab as an int, the rank type, and the row's Rank_Count.
        /// </summary>
        public static Action<int, int, int> ChangedTabCallbackGuje { private get; set; } // 왼쪽 탭 변경이 됐을 때의 콜백. (외부 연결 포인트)
        ClassSortType _ClassSort = new ClassSortType(PParamData_One.DropDown_Category.RDC_ALL, 1);

        /// <summary>
        /// Refresh uses this key, not RankType_Char, to fetch both the character list and the
        /// player's own rank.
        /// </summary>
        [HideInInspector]
        public int NormalRankKey;

        /// <summary>
        /// Key used by Refresh to look up the player's current rank for the ranker buff view.
        /// </summary>
        [HideInInspector]
        public int rankerBuffKey;

        [HideInInspector]
        public eTopTabType curTopTab;

        /// <summary>
        /// 노멀 랭킹 케릭터 군에서의 현재 직업 분류.
        /// </summary>
        [HideInInspector]
        public PParamData_One.DropDown_Category NowClassTab = PParamData_One.DropDown_Category.RDC_ALL;

        
        /// <summary>
        /// The last selected left type per top tab. A value of 0 means unset, and OnOpenWindow then
        /// replaces it with the first matching RankingInfo type.
        /// </summary>
        [HideInInspector]
        public int RankType_Char;

        [HideInInspector]
        public int RankType_Guild;

        [HideInInspector]
        public int RankType_RankingReward;


		#endregion
		public WinRanking() : base(WinID.Ranking, UpdateType.None)
        {

        }

        protected override void Awake()
        {
            base.Awake();

            // The prefab must be set before _InitSideTab adds cells to the side grid.
            _SideTabGrid.m_ScrollViewPrefab = _leftTabPrefab;

            // Each top button calls _ChangeTab, which rebuilds the side tabs and reselects that
            // tab's remembered type.
            ButtonHandler.Click(_topTab_Character, e =>
            {
                _ChangeTab(eTopTabType.CHARACTER);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(_topTab_Guild, e =>
            {
                _ChangeTab(eTopTabType.GUILD);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(_topTab_RankingReward, e =>
            {
                _ChangeTab(eTopTabType.RANKING_REWARD);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");

            // The sort UI is initialised with NowClassTab as its selection before its callback is
            // attached.
            _InitSortFirst();
            _classSortUI.SetCallback(_sortCallback);

            _devDummyButton.SetActive(false);
        }

        void _InitSortFirst()
        {
            var allValueType = new List<PParamData_One.DropDown_Category>();
            // Assumes the enum's values run from 0 without gaps. If it declares N names, the
            // values 0 to N-1 are added.
            var enumNameCount = Enum.GetNames(typeof(PParamData_One.DropDown_Category)).Length;
            for (int i = 0; i < enumNameCount; i++)
            {
                allValueType.Add((PParamData_One.DropDown_Category)i);
            }
            _classSortUI.Init(allValueType, NowClassTab);



        }

        /// <summary>
        /// 직업 정렬 변경 이벤트
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        void _sortCallback(PParamData_One.DropDown_Category type, int order)
        {
            _ClassSort.Type = type;
            _ClassSort.Order = order;
            NowClassTab = type;
            // Reselects the current character left tab so the layout, the label and the callback
            // all see the new class tab.
            SelectLeftTab(RankType_Char);

        }

        public override void InitGotoWidow(params object[] parms)
        {
            // parms[0] is the top tab and parms[1] the rank type. Both must be boxed ints, and
            // fewer than two elements throws.
            int Subtab = (int)parms[0];
            int Type = (int)parms[1];

            curTopTab = (eTopTabType)Subtab;
            if (curTopTab == eTopTabType.CHARACTER)
            {
                RankType_Char = Type;
            }
            else if (curTopTab == eTopTabType.GUILD)
            {
                RankType_Guild = Type;
            }
            else
            {
                // Any other top tab value, including NONE and GUILD_CHARACTER, stores the type as
                // the reward type. For example, (0, 7) sets RankType_RankingReward to 7, and
                // OnOpenWindow then turns NONE into CHARACTER.
                RankType_RankingReward = Type;
            }
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();


            if (curTopTab == eTopTabType.NONE)
                curTopTab = eTopTabType.CHARACTER;


            // Fills each unset type from the first RankingInfo row in its group. A type passed
            // through InitGotoWidow is kept as given.
            if (RankType_Char == 0)
            {
                _InitLeftCategoryFirst(PParamData_One.Rank_Category.RCT_CHARACTER, out RankType_Char);
            }

            if (RankType_Guild == 0)
            {
                _InitLeftCategoryFirst(PParamData_One.Rank_Category.RCT_GUILD, out RankType_Guild);
            }

            if (RankType_RankingReward == 0)
            {
                _InitLeftCategoryFirst(PParamData_One.Rank_Category.RCT_RANK_REWARD, out RankType_RankingReward);
            }

            // The toggles are synced to curTopTab before _ChangeTab builds the side grid.
            _topTab_Character.GetComponent<UIToggle>().Set(curTopTab == eTopTabType.CHARACTER);
            _topTab_Guild.GetComponent<UIToggle>().Set(curTopTab == eTopTabType.GUILD);
            _topTab_RankingReward.GetComponent<UIToggle>().Set(curTopTab == eTopTabType.RANKING_REWARD);

            _ChangeTab(curTopTab);
        }

        /// <summary>
        /// 결과 새로 받아오면 리프레시.
        /// </summary>
        public void Refresh(PParamData_One.Rank_Type rankType)
        {
            // Does nothing when the widget is unassigned. rankType matters only for the guild and
            // reward tabs, since the character tab always uses NormalRankKey.
            if (_wigRankingContents != null)
            {
                switch (curTopTab)
                {
                    case eTopTabType.CHARACTER:
                        {
                            _wigRankingContents.RefreshGrid_Char(Account.Instance.RankContainer.GetRequstedRankDatas(NormalRankKey), Account.Instance.RankContainer.GetMyCurrentRank(NormalRankKey), NowClassTab, NormalRankKey);
                            break;
                        }
                    case eTopTabType.GUILD:
                        {
                            // 길드 전투력.
                            switch (rankType)
                            {
                                case PParamData_One.Rank_Type.RT_GUILD_OCCUPY:
                                    {
                                        // Guild lists show the guild header and hide the class
                                        // sort UI.
                                        _ChangeSubTab(true);
                                        _wigRankingContents.RefreshGrid_GuildOccupy(Account.Instance.GuildWarContainer.GetGuildWarOccupyRankData(), Account.Instance.GuildWarContainer.GetMyGuildOccupySimpleData());
                                    }
                                    break;
                                case PParamData_One.Rank_Type.GuildCp:
                                    _ChangeSubTab(true);
                                    _wigRankingContents.RefreshGrid_GuildBattlePower(Account.Instance.RankContainer.GetGuidBattlePowerRanking(), Account.Instance.RankContainer.GetMyGuildBattlePowerData());
                                    break;
                                case PParamData_One.Rank_Type.GuildWarPointScore:
                                    _ChangeSubTab(true);
                                    _wigRankingContents.RefreshGrid_GuildWarPointRanking(Account.Instance.RankContainer.GetGuildWarPointRanking(), Account.Instance.RankContainer.GetMyGuildWarPointData());
                                    break;
                                case PParamData_One.Rank_Type.GuildWarMVPSlayer:
                                    // MVP lists are character rows, so this switches to the
                                    // character header and shows the class sort UI. Passing null
                                    // with RDC_ALL makes the pinned row show the current hero at
                                    // rank 0.
                                    _ChangeSubTab(false);
                                    _wigRankingContents.RefreshGrid_GuildMvpChar(Account.Instance.RankContainer.GetGuildWarPointMvpRanking(WarMvpType.Slayer), null, PParamData_One.DropDown_Category.RDC_ALL, (int)rankType);
                                    break;
                                case PParamData_One.Rank_Type.GuildWarMVPWarbringer:
                                    _ChangeSubTab(false);
                                    _wigRankingContents.RefreshGrid_GuildMvpChar(Account.Instance.RankContainer.GetGuildWarPointMvpRanking(WarMvpType.Warbringer), null, PParamData_One.DropDown_Category.RDC_ALL, (int)rankType);
                                    break;
                            }
                            break;
                        }
                    case eTopTabType.RANKING_REWARD:
                        {
                            switch (rankType)
                            {
                                case PParamData_One.Rank_Type.RankBonusReward:
                                    // Both reward views come from static PParam tables. Their row
                                    // order is the enumeration order of the returned collection's
                                    // Values.
                                    _wigRankingContents.RefreshGrid_BattlePowerRankingReward(PParam.Instance.GetAllData_RankBonusReward().Values.ToList(), Account.Instance.RankContainer.MyRankRewardIndex);
                                    break;

                                case PParamData_One.Rank_Type.RT_RANKER_BUFF:
                                    _wigRankingContents.RefreshGrid_RankerBuff(PParam.Instance.GetAllData_RankerBuff().Values.ToList(), Account.Instance.RankContainer.GetMyCurrentRank(rankerBuffKey).rank);
                                    break;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 왼쪽 첫번째 슬롯을 선택하며 RankType을 넣어준다.
        /// </summary>
        void _InitLeftCategoryFirst(PParamData_One.Rank_Category group, out int TypeValue)
        {
            // Takes the first row in enumeration order whose GroupType matches. If no row matches,
            // TypeValue stays 0.
            TypeValue = 0;
            var rankInfo = PParam.Instance.GetAllData_RankingInfo();
            foreach (var data in rankInfo)
            {
                if (data.Value.GroupType == (int)group)
                {
                    TypeValue = data.Value.Type;
                    return;
                }
            }
        }


        /// <summary>
        /// 랭킹 비교 타입(전체/아이템 등등 셀렉트).
        /// </summary>
        public void SelectLeftTab(int sideCategory)
        {
            var rankInfo = PParam.Instance.GetAllData_RankingInfo();
            int classSortTypeKey = 0;
            // When the table is missing, an error is logged. The label, stored types and callback
            // are then left untouched, but the side grid is still redrawn.
            if (rankInfo != null)
            {
                foreach (var data in rankInfo)
                {
                    if (data.Value.Type == sideCategory)
                    {
                        string rankCategoryName;
                        if (curTopTab == eTopTabType.CHARACTER)
                        {
                            RankType_Char = sideCategory;
                            // For BattlePower, a class tab at or beyond RDC_WARRIOR falls back to
                            // RDC_ALL and layout 3 is applied. Every other type uses
                            // ChangeBoxLayOut(0, true).
                            if (data.Value.Type == (int)PParamData_One.Rank_Type.BattlePower)               // 전투력 타입을 골랐을 때,
                            {
                                if((int)NowClassTab >= (int)PParamData_One.DropDown_Category.RDC_WARRIOR)   // 직업을 고를 수 없는 상태에서는, 전체로 초기화 한다.
                                {
                                    NowClassTab = PParamData_One.DropDown_Category.RDC_ALL;
                                }
                                _classSortUI.ChangeBoxLayOut(3);
                            }
                            else
                            {
                                _classSortUI.ChangeBoxLayOut(0,true);
                            }
                            _classSortUI.SetCurrentSort(NowClassTab);

                            // Only the character tab passes a class key to the callback; the guild
                            // and reward tabs pass 0.
                            classSortTypeKey = (int)NowClassTab;
                            rankCategoryName = StringTable.GetString(data.Value.Compare_Name);
                        }
                        else if (curTopTab == eTopTabType.GUILD)
                        {
                            RankType_Guild = sideCategory;

                            rankCategoryName = StringTable.GetString(data.Value.Compare_Name);
                        }
                        else
                        {
                            RankType_RankingReward = sideCategory;
                            rankCategoryName = string.Empty;
                        }

                        _label_CompareType.text = rankCategoryName;

                        if (ChangedTabCallbackGuje != null)
                        {
                            int LeftTapType = data.Value.Type;
                            ChangedTabCallbackGuje(classSortTypeKey, LeftTapType, data.Value.Rank_Count);
                        }

						// Stops at the first row with this Type. A sideCategory that matches no
						// row changes nothing except the grid redraw.
						break;
                    }
                }
            }
            else
			{
                Logger.error("탭 선택 이후 RankingInfo를 못찾았다.");
			}

			// Redraws the side tab cells so they reflect the new selection.
			if (_SideTabGrid != null)
            {
                _SideTabGrid.UpdateAllCellData();
            }
        }
        void _ChangeTab(eTopTabType tabType)
        {
            // The objects are swapped first. curTopTab must be set before _InitSideTab, because
            // that method filters rows and picks the remembered type from it.
            _ChangeTobObjs(tabType);
            curTopTab = tabType;
            _InitSideTab();
        }

        void _ChangeSubTab(bool isGuild)
        {
            // All three header objects must be present, or none of them are toggled.
            if(_ConstObj_Character != null && _ConstObj_Guild != null && _ConstObj_RankingReward != null)
            {
                _ConstObj_Character.SetActive(!isGuild);
                _ConstObj_Guild.SetActive(isGuild);
                _ConstObj_RankingReward.SetActive(!isGuild);
            }

            if(_classSortUI != null)
            {
                _classSortUI.gameObject.SetActive(!isGuild);
            }
        }

        void _ChangeTobObjs(eTopTabType tabType)
        {
            if(_ConstObj_Character != null && _ConstObj_Guild != null && _ConstObj_RankingReward != null)
            {
                _ConstObj_Character.SetActive(tabType == eTopTabType.CHARACTER);
                _ConstObj_Guild.SetActive(tabType == eTopTabType.GUILD);
                _ConstObj_RankingReward.SetActive(tabType == eTopTabType.RANKING_REWARD);
            }

            if (_classSortUI != null)
            {
                _classSortUI.gameObject.SetActive(tabType == eTopTabType.CHARACTER);
            }
        }

        void _InitSideTab()
        {
            // The side grid is fully cleared before being refilled, so entries from the previous
            // top tab never remain.
            _SideTabGrid.RemoveCellAll();
            _SideTabGrid.InitData();
            _SideTabGrid.ClearItem();

            var rankInfo = PParam.Instance.GetAllData_RankingInfo();
            if (rankInfo != null)
            {
                foreach (var data in rankInfo)
                {
                    // Keeps the rows whose GroupType equals the tab's int value. For example,
                    // GUILD (2) lists the rows with GroupType 2.
                    if (data.Value.GroupType == (int)curTopTab)
                    {
                        var contentsCellData = new RankingTabSlotCellData();
                        contentsCellData.pparamData = data.Value;
                        _SideTabGrid.AddItem(contentsCellData);
                    }
                }
                _SideTabGrid.UpdateAllCellData();
            }

            // Restores the type remembered for this tab. A value of 0 selects nothing unless some
            // row has Type 0.
            int initType = 0;
            switch (curTopTab)
            {
                case eTopTabType.CHARACTER:
                    initType = RankType_Char;
                    break;
                case eTopTabType.GUILD:
                    initType = RankType_Guild;
                    break;
                case eTopTabType.RANKING_REWARD:
                    initType = RankType_RankingReward;
                    break;
            }
            SelectLeftTab(initType);
        }
    }
}
