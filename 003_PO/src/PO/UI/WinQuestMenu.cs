/*
 * Shows the quest menu with four tabs (main/sub, daily, repeat, event) backed by two list widgets.
 * Awake binds each tab button to _ChangeTab, which records the tab, clears the daily widget for
 * the daily and repeat tabs, and fires the static ChangedTabCallback. Refresh sends a quest list
 * to the main widget for the main/sub and event tabs, or to the daily widget otherwise. Badges are
 * set per tab, and the daily and repeat tabs show only when their content is open.
 */
using UnityEngine;
using System.Collections.Generic;
using ZENMERO;

namespace PO.UI
{
    public class WinQuestMenu : WindowBase
    {
        public enum TabType
        {
            MainAndSub,
            Daily,
            Repeat,
            Event,
        }

        //-----------------------------------------------------------------------
        // 프로필 셋업
        //-----------------------------------------------------------------------

        #region Profile

        // Tab
        [SerializeField]
        private GameObject _tabMain = default;
        [SerializeField]
        private GameObject _tabDaily = default;
        [SerializeField]
        private GameObject _tabRepeat = default;
        [SerializeField]
        private GameObject _tabEvent = default;


        [SerializeField]
        private WigQuestMenuMain _wig_menuMain = default;
        [SerializeField]
        private WigQuestMenuDaily _wig_menuDaily = default;

        [SerializeField]
        private BadgeItem _badgeMain = default;
        [SerializeField]
        private BadgeItem _badgeDaily = default;
        [SerializeField]
        private BadgeItem _badgeRepeat = default;
        [SerializeField]
        private BadgeItem _badgeEvent = default;

        [SerializeField]
        private UIGrid _tabGrid = default;
        #endregion

        private TabType _currentTab;

        /// <summary>
        /// Static, so it is shared by every instance and outlives the window; the setter is public,
        /// but only this class reads the value.
        /// </summary>
        private static System.Action _changedTabCallback;
        public static System.Action ChangedTabCallback { private get { return _changedTabCallback; } set { _changedTabCallback = value; } }


        public WinQuestMenu()
            : base(WinID.QuestMenu, PO.UpdateType.None)
        {

        }


        protected override void Awake()
        {
            base.Awake();
            // Starts with the main list visible and the daily list hidden.
            _wig_menuMain.gameObject.SetActive(true);
            _wig_menuDaily.gameObject.SetActive(false);

            var handler = ButtonHandler.Click(_tabMain, (e) => _ChangeTab(TabType.MainAndSub));
            // Every tab button gets the same tab styling, using the "SelectTab" and "LabelButton"
            // names and no press offset.
            handler.UseTab(null, "SelectTab", "LabelButton");
            handler.UseOffset = false;

            // 일일 탭
            handler = ButtonHandler.Click(_tabDaily, (e) => _ChangeTab(TabType.Daily));
            handler.UseTab(null, "SelectTab", "LabelButton");
            handler.UseOffset = false;

            // 반복 탭
            handler = ButtonHandler.Click(_tabRepeat, (e) => _ChangeTab(TabType.Repeat));
            handler.UseTab(null, "SelectTab", "LabelButton");
            handler.UseOffset = false;


            // 이벤트 탭
            handler = ButtonHandler.Click(_tabEvent, (e) => _ChangeTab(TabType.Event));
            handler.UseTab(null, "SelectTab", "LabelButton");
            handler.UseOffset = false;

            // Active 위치를 바꾼 탓에 강제로 한번 로우레벨로 내려줌..
            ChangeTabWithToggle(_currentTab);
        }

        /// <summary>
        /// Sets the tab state from code. It starts each UIToggle, turns on only the requested one,
        /// then clicks its button. If that click reaches the handler bound in Awake, _ChangeTab
        /// runs without force, so picking the tab that is already current fires no callback. In
        /// Awake, _currentTab still holds the enum default MainAndSub.
        /// </summary>
        public void ChangeTabWithToggle(TabType tabType)
        {
            _tabEvent.GetComponent<UIToggle>().Start();
            _tabMain.GetComponent<UIToggle>().Start();
            _tabRepeat.GetComponent<UIToggle>().Start();
            _tabDaily.GetComponent<UIToggle>().Start();

            _tabMain.GetComponent<UIToggle>().Set(tabType == TabType.MainAndSub, true);
            
            _tabDaily.GetComponent<UIToggle>().Set(tabType == TabType.Daily, true);
            _tabRepeat.GetComponent<UIToggle>().Set(tabType == TabType.Repeat, true);
            _tabEvent.GetComponent<UIToggle>().Set(tabType == TabType.Event, true);

            switch (tabType)
            {
                case TabType.MainAndSub:
                    _tabMain.GetComponent<ButtonHandler>().OnClick();
                    break;
                case TabType.Daily:
                    _tabDaily.GetComponent<ButtonHandler>().OnClick();
                    break;
                case TabType.Repeat:
                    _tabRepeat.GetComponent<ButtonHandler>().OnClick();
                    break;
                case TabType.Event:
                    _tabEvent.GetComponent<ButtonHandler>().OnClick();
                    break;
            }
        }
        
        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();
            UpdateContentsVersionUIs();

            // Daily and repeat lists are cleared on every opening, the same as on a tab switch.
            if (_currentTab == TabType.Daily ||
                _currentTab == TabType.Repeat)
            {
                _wig_menuDaily.Clear();
            }
        }

        protected override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            
            Account.Instance.QuestContainer.Sort();
            PO.Logic.Quest.RefreshHelperCard();
        }

        /// <summary>
        /// Main/sub and event share the main widget, and daily and repeat share the daily widget;
        /// each widget is told which tab it is showing.
        /// </summary>
        public void Refresh(List<SimpleQuestInfo> menuInfoList)
        {
            if (_currentTab == TabType.MainAndSub || _currentTab == TabType.Event)
            {
                _wig_menuMain.Refresh(_currentTab, menuInfoList);
            }
            else
            {
                _wig_menuDaily.Refresh(_currentTab, menuInfoList);
            }


            _tabGrid.Reposition();
        }

        
        /// <summary>
        /// Ignores a repeated pick of the current tab unless force is true. This class never passes
        /// force, so only real changes reach the callback.
        /// </summary>
        private void _ChangeTab(TabType tabType, bool force = false)
        {
            if (force == false && _currentTab == tabType)
                return;


            

            _currentTab = tabType;

            // 서버에서 리스트 다시 받도록..
            if (_currentTab == TabType.Daily ||
                _currentTab == TabType.Repeat)
            {
                _wig_menuDaily.Clear();
            }

            // The callback takes no arguments; GetCurrentTab exposes the new tab.
            if (_changedTabCallback != null)
            {
                _changedTabCallback();
            }
        }


        public void SetBadge(TabType tabType, BadgeState state)
        {
            switch (tabType)
            {
                case TabType.MainAndSub:
                    _badgeMain.SetBadge(state);
                    break;
                case TabType.Daily:
                    _badgeDaily.SetBadge(state);
                    break;
                case TabType.Repeat:
                    _badgeRepeat.SetBadge(state);
                    break;
                case TabType.Event:
                    _badgeEvent.SetBadge(state);
                    break;
            }
        }


        public TabType GetCurrentTab()
        {
            return _currentTab;
        }

        /// <summary>
        /// A tab is visible only when its content is open both on the server and locally; the main
        /// and event tabs are not touched here.
        /// </summary>
        public void UpdateContentsVersionUIs()
        {
            // 일일 / 반복
            var contentsInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[ContentsVersionController.ContentsType.DailyQuest];
            _tabDaily.SetActive(contentsInfo.isServerOpen && contentsInfo.isOpen);

            contentsInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[ContentsVersionController.ContentsType.RepeatQuest];
            _tabRepeat.SetActive(contentsInfo.isServerOpen && contentsInfo.isOpen);
        }
    }
}
