/*
 * Hosts the challenge tower window, with menu, rank and reward tabs over a shared floor map. Open
 * works out the seconds left in the ranking cycle from the reset data, closes the window when the
 * content is switched off, filters the floor list, refreshes the map and chooses a default floor.
 * A static callback lets map items report a selected floor; that switches to the menu tab and
 * refreshes it. Each frame, update counts the timer down and passes whole seconds to the menu
 * widget.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using static PParam;

using System.Text.RegularExpressions;
using PParam3;

namespace PO.UI
{
    public class WinChallengeTower : WindowBase
    {
        [SerializeField] GameObject _tabMenu;
        [SerializeField] GameObject _tabRank;
        [SerializeField] GameObject _tabReward;


        [SerializeField] WigChallengeTowerMap    _wig_challengeTowerMap;
        [SerializeField] WigChallengeTowerMenu   _wig_challengeTowerMenu;
        [SerializeField] WigChallengeTowerRank   _wig_challengeTowerRank;
        [SerializeField] WigChallengeTowerReward _wig_challengeTowerReward;

        [SerializeField] GameObject _contentsContainer;

        [SerializeField] List<GameObject> _devClearButtonList;

        private eTabType _currentTab;
        private PParamData_One._ID_DungeonInfo _selectedDungeonId = PParamData_One._ID_DungeonInfo.DI_NONE;
        /// <summary>
        /// Static, so it points at the handler of whichever window instance ran Awake most
        /// recently.
        /// </summary>
        public static Action<PParamData_One._ID_DungeonInfo> SelectLevelItemCallback { get; set; }
        
        public enum eTabType
        {
            Menu,
            Rank,
            Reward
        }
        
        /// <summary>
        /// Written by the menu widget just before entering a dungeon; it starts at 1.
        /// </summary>
        public int TicketClearCount
        {
            get { return _useTicketClearCount; }
            set { _useTicketClearCount = value; }
        }
        private int _useTicketClearCount = 1;

        /// <summary>
        /// _remainder_time is the seconds left in the ranking cycle. _old_time is the last whole
        /// second sent to the menu, and its starting value of -1 makes the first update send a
        /// value.
        /// </summary>
        private double _remainder_time = 0;
        private int _old_time = -1;

        public WinChallengeTower()
            : base(WinID.ChallengeTower, UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            
            ButtonHandler mt = ButtonHandler.Click(_tabMenu, e => _ChangeTab(eTabType.Menu));
            ButtonHandler bt = ButtonHandler.Click(_tabRank, e => _ChangeTab(eTabType.Rank));
            ButtonHandler ot = ButtonHandler.Click(_tabReward, e => _ChangeTab(eTabType.Reward));

            mt.UseTab(null, "SpriteDecoActive", "LabelButton");
            bt.UseTab(null, "SpriteDecoActive", "LabelButton");
            ot.UseTab(null, "SpriteDecoActive", "LabelButton");

            // Map items report a selection through this static callback, which reaches
            // _RefreshMenuBySelcetedLevelItem.
            SelectLevelItemCallback = _RefreshMenuBySelcetedLevelItem;

            _devClearButtonList.Clear();

            UnityEngine.GameObject o = Utility.findChild(this.gameObject, "CheatObjs", true, false);
            // The child named CheatObjs is searched for under this object and destroyed on every
            // Awake.
            Destroy(o);

            // The container stays hidden until a tab refresh shows it; the menu tab shows it
            // through the callback passed to the menu's Refresh.
            _contentsContainer.SetActive(false);
        }

        /// <summary>
        /// Counts down, wraps back to the full cycle length once below zero, and calls ShowTimer
        /// only when the whole-second value changes. For example, 12.9 falling to 12.4 sends
        /// nothing, while 12.0 falling to 11.98 sends 11.
        /// </summary>
        public override void update(float elapsed_time)
        {
            _remainder_time -= elapsed_time;

            if (_remainder_time < 0)
            {
                _remainder_time = SharedConstants.RANK_CHALLENGE_CALCULATE_CYCLE;
            }
            
            if (_old_time != (int)_remainder_time)
            {
                _old_time = (int)_remainder_time;
                _wig_challengeTowerMenu.ShowTimer(_old_time);
            }
        }

        public override void OnDisappear()
        {
            base.OnDisappear();
            // Releases the ticket notification that the menu registered in its Awake.
            _wig_challengeTowerMenu.DestoryRegisteredCurrency();
        }

        public void Open(PParamData_One.Data_DungeonRepresent representData, RankContainer.ResetData resetData)
        {
            Open(WinID.DungeonSelectAdventure, true);

            TimeSpan span = DateTime.UtcNow - resetData.ReceivedDataTime;
            // Subtracts the time since the reset data arrived; for example, RemainTime 3600
            // received 100 seconds ago gives 3500.
            _remainder_time =resetData.RemainTime - span.TotalSeconds;

            _wig_challengeTowerMenu.ShowTimer((float)_remainder_time);


            int contentValue = 0;

            contentValue = Singleton<ContentsHideInfo>.Instance.GetContentHideInfoCustomValue1(PParam3.PParamData_One.ContentName.CN_ChallengeTower);
            
            // The timer is already set by this point; if the content is hidden, the window closes
            // without refreshing anything.
            if(Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_ChallengeTower) == false)
            {
                Close(true);
                return;
            }

            List<PParamData_One._ID_DungeonInfo> list = DungeonHelper.GetDungeonIDList(representData);
            list.Sort();

            List<PParamData_One._ID_DungeonInfo> removeList = new List<PParamData_One._ID_DungeonInfo>();

            // With a positive content value, the map gets only the ids whose name digits, read as
            // a number, are at most that value. For example, an id whose digits read 12 is kept
            // when the value is 20. With zero or less, the full sorted list is used.
            if(contentValue > 0)
            {
                foreach(var item in list)
                {
                    // All non-digit characters are stripped from the enum name and the rest is
                    // parsed as an int.
                    int check = int.Parse(Regex.Replace(item.ToString(), @"\D", ""));

                    if(check <= contentValue)
                    {
                        removeList.Add(item);
                    }
                }

                _wig_challengeTowerMap.Refresh(removeList, _selectedDungeonId);
            }
            else
                _wig_challengeTowerMap.Refresh(list, _selectedDungeonId);

            // A default floor is taken from the map only when none is selected, so a floor chosen
            // earlier is kept when the window is opened again.
            if (_selectedDungeonId == PParamData_One._ID_DungeonInfo.DI_NONE)
            {
                _selectedDungeonId = _wig_challengeTowerMap.GetLastOepnDungeonId();
            }

            _Refresh();
        }

        /// <summary>
        /// Refreshes only the active tab. The menu tab shows the container through its callback,
        /// while the other tabs show it directly.
        /// </summary>
        private void _Refresh()
        {
            if (_currentTab == eTabType.Menu)
            {
                _wig_challengeTowerMenu.Refresh(Singleton<Account>.Instance.RankContainer.GetMyChallengeTowerRankData(), _selectedDungeonId, ()=> _contentsContainer.SetActive(true));
            }
            else if (_currentTab == eTabType.Rank)
            {
                _contentsContainer.SetActive(true);
                _wig_challengeTowerRank.Refresh(Singleton<Account>.Instance.RankContainer.GetMyChallengeTowerRankData(), Singleton<Account>.Instance.RankContainer.GetChallengeTowerRankList());
            }
            else if (_currentTab == eTabType.Reward)
            {
                _contentsContainer.SetActive(true);
                _wig_challengeTowerReward.Refresh();
            }
        }

        public void CancelReservedOpenWindow()
        {
            // Clearing the reserved window id means this Close does not reopen another window; it
            // is used after a local dungeon has been prepared.
            _openReserveWhenClose = WinID.NONE;
            Close();
        }

        private void _RefreshMenuBySelcetedLevelItem(PParamData_One._ID_DungeonInfo id)
        {
            // Selecting the floor that is already selected does nothing.
            if (_selectedDungeonId == id)
            {
                return;
            }

            _selectedDungeonId = id;

            _wig_challengeTowerMap.CenterOnLevelItem(_selectedDungeonId);

            if (_currentTab == eTabType.Menu)
            {
                _Refresh();
            }
            else
            {
                // The tab toggle is set first so the tab visuals match the menu tab before
                // _ChangeTab refreshes it.
                _tabMenu.GetComponent<UIToggle>().Set(true, true);
                _ChangeTab(eTabType.Menu);
            }
        }

        private void _ChangeTab(eTabType tabType)
        {
            // Re-selecting the current tab skips the refresh.
            if (_currentTab == tabType)
            {
                return;
            }

            _currentTab = tabType;

            _Refresh();
        }
    }
}
