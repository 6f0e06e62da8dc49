/*
 * Shows the daily or repeat quest list in a reusable scrolling grid, with a countdown to the daily
 * reset and a button that opens the auto-progress window. Refresh is the main entry: it recomputes
 * the countdown for the Daily tab, updates cell data in place or rebuilds the grid, restores the
 * scroll offset, and remembers the list and tab so OnEnable can redraw them. The per-frame update
 * counts the stored seconds down and redraws the label on each whole-second change. When the count
 * reaches zero, or jumps upward, update waits a short delay and then asks the quest logic to
 * refresh daily quests.
 */
namespace PO.UI
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class WigQuestMenuDaily : Widget
    {
        [SerializeField]
        private UIReuseScrollView _scrollView;
        [SerializeField]
        private GameObject _resetTimeContainer;
        [SerializeField]
        private UILabel _labelResetTime;
        [SerializeField]
        private GameObject _autoProgressButton;
        private UILabel _autoProgressButtonLabel;
        /// <summary>
        /// Last list given to Refresh, replayed by OnEnable and handed to the auto-progress window;
        /// Clear sets it to null, which makes OnEnable skip the redraw.
        /// </summary>
        private List<SimpleQuestInfo> registSimpleInfoList;
        [SerializeField]
        private UIReuseGrid reuseGrid;
        /// <summary>
        /// Seconds left until the daily reset, set by Refresh from server time and reduced in
        /// update, never below zero.
        /// </summary>
        private double _remainder_time;
        /// <summary>
        /// Delay in seconds that update counts down before requesting the daily quest refresh; a
        /// positive value means a request is pending.
        /// </summary>
        private float _startResetTimer;
        /// <summary>
        /// Whole seconds last drawn; starting at int.MaxValue makes the first update always redraw
        /// and never look like an upward jump.
        /// </summary>
        private int _old_time = int.MaxValue;
        private WinQuestMenu.TabType registTabType = WinQuestMenu.TabType.Daily;
        [SerializeField]
        private UILabel noticeMessage;
        /// <summary>
        /// Set only after the button has found the window, so Refresh can push new lists to it
        /// while it is open.
        /// </summary>
        private WindowBase _winAutoProgressDailyQuest;

        public static Action<SimpleQuestInfo> TrackButtonCallback { get; set; }

        public WigQuestMenuDaily() : base(UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            if (_autoProgressButton)
            {
                // The label is looked up by child name; if no button is assigned, this branch is
                // skipped and the label stays null.
                _autoProgressButtonLabel = Utility.findChildComponent<UILabel>(_autoProgressButton, "AutoProgressButtonLabel", true);
                this._autoProgressButtonLabel.text = StringTable.GetString(0xd6a2c);
                // The window is looked up on every click; if found, it is opened, cleared and
                // filled with the current list, which is null after Clear.
                ButtonHandler.Click(_autoProgressButton, delegate (ButtonHandler x) {
                    WindowBase uIBase = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.AutoProgressDailyQuest);
                    if (uIBase != null)
                    {
                        _winAutoProgressDailyQuest = uIBase;
                        _winAutoProgressDailyQuest.Open(WinID.NONE, true, 0, false);
                        _winAutoProgressDailyQuest.GetComponent<WinAutoProgressDailyQuest>().Clear();
                        _winAutoProgressDailyQuest.GetComponent<WinAutoProgressDailyQuest>().Refresh(registSimpleInfoList);
                    }
                });
            }
        }

        /// <summary>
        /// Resets the tab to Daily, drops the remembered list and empties the grid's cells, data
        /// and items; Refresh calls it before rebuilding.
        /// </summary>
        public void Clear()
        {
            registTabType = WinQuestMenu.TabType.Daily;
            registSimpleInfoList = null;

            reuseGrid.RemoveCellAll();
            reuseGrid.InitData(null);
            reuseGrid.ClearItem(true);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Redraws the last data on re-enable so the list and countdown are current; skipped if
            // Refresh never ran or Clear ran since.
            if (registSimpleInfoList != null)
            {
                Refresh(registTabType, registSimpleInfoList);
            }
            // The label text depends only on whether an auto-progress performer currently exists.
            _autoProgressButtonLabel.text = SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer != null ? StringTable.GetString(0xd6a78) : StringTable.GetString(0xd6a79);
        }

        public void Refresh(WinQuestMenu.TabType tabType, List<SimpleQuestInfo> simpleInfoList)
        {
            if (tabType == WinQuestMenu.TabType.Daily)
            {
                DailyResetTimeInfo dailyResetTimeInfo = Singleton<Account>.Instance.TimeContainer.DailyResetTimeInfo;
                TimeSpan span = Utility.GetClosestRemainTime_TimeOfDay(dailyResetTimeInfo.ServerTimeNow, dailyResetTimeInfo.DailyResetTime.Hour, dailyResetTimeInfo.DailyResetTime.Minute);
                // The span is stored in seconds, for example a 30-minute span gives 1800, which
                // update then counts down.
                this._remainder_time = span.TotalSeconds;
                this._ResetTimer((float) this._remainder_time);
            }
            // On other tabs the countdown is hidden, but _remainder_time keeps its previous value
            // and update goes on counting it.
            _resetTimeContainer.SetActive(tabType == WinQuestMenu.TabType.Daily);
            this.noticeMessage.gameObject.SetActive(simpleInfoList.Count == 0);
            bool hadCells = false;
            Vector3 savedScrollPosition = Vector3.zero;
            List<IReuseCellData> allCellData = this.reuseGrid.GetAllCellData();
            // The scroll position is saved only when the grid already held cells, so a refresh
            // keeps the user's place while a first fill does not.
            if ((allCellData != null) && (allCellData.Count > 0))
            {
                savedScrollPosition = this._scrollView.transform.localPosition;
                hadCells = true;
            }
            if (tabType == WinQuestMenu.TabType.Daily)
            {
                this._autoProgressButton.SetActive(true);
                this.noticeMessage.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_NO_DAILY_QUEST);
            }
            else if (tabType == WinQuestMenu.TabType.Repeat)
            {
                this._autoProgressButton.SetActive(false);
                this.noticeMessage.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_NO_REPEAT_QUEST);
            }
            List<IReuseCellData> cellDatas = this.reuseGrid.GetAllCellData();
            // With an equal count, the existing cell data objects are overwritten by index instead
            // of rebuilt; any other count, such as 0 against 5, goes to the rebuild branch.
            if (cellDatas.Count == simpleInfoList.Count)
            {
                for (int j = 0; j < simpleInfoList.Count; j++)
                {
                    QuestMenuDailyCellData data3 = cellDatas[j] as QuestMenuDailyCellData;
                    data3.Index = j;
                    data3.SimpleInfo = simpleInfoList[j];
                    data3.TabType = tabType;
                    // Suppression starts on and is turned off only on the Daily tab for quests
                    // whose QuestPParamID appears in the performer's auto-progress list, stopping
                    // at the first match.
                    data3.EnableSuppression = true;
                    if ((SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer != null) && (tabType == WinQuestMenu.TabType.Daily))
                    {
                        for (int k = 0; k < SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer.GetComponent<AutoProgressDailyQuestPerformer>()._autoProgressQuestSimpleInfo.Count; k++)
                        {
                            if (data3.SimpleInfo.QuestPParamID == SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer.GetComponent<AutoProgressDailyQuestPerformer>()._autoProgressQuestSimpleInfo[k].QuestPParamID)
                            {
                                data3.EnableSuppression = false;
                                break;
                            }
                        }
                    }
                }
                this.reuseGrid.UpdateAllCellData(true);
            }
            else
            {
                // Clear also nulls the remembered list and tab, which are set again after the grid
                // is filled.
                this.Clear();
                for (int i = 0; i < simpleInfoList.Count; i++)
                {
                    QuestMenuDailyCellData data4 = new QuestMenuDailyCellData();
                    data4.Index = i;
                    data4.SimpleInfo = simpleInfoList[i];
                    data4.TabType = tabType;
                    data4.EnableSuppression = true;
                    if ((SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer != null) && (tabType == WinQuestMenu.TabType.Daily))
                    {
                        for (int m = 0; m < SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer.GetComponent<AutoProgressDailyQuestPerformer>()._autoProgressQuestSimpleInfo.Count; m++)
                        {
                            if (data4.SimpleInfo.QuestPParamID == SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer.GetComponent<AutoProgressDailyQuestPerformer>()._autoProgressQuestSimpleInfo[m].QuestPParamID)
                            {
                                data4.EnableSuppression = false;
                                break;
                            }
                        }
                    }
                    this.reuseGrid.AddItem(data4, false);
                }
                this.reuseGrid.UpdateAllCellData(false);
            }
            if (hadCells)
            {
                Vector3 localPosition = this._scrollView.transform.localPosition;
                // Moves by saved minus current offset; for example, a saved y of 120 and a current
                // y of 0 moves the view by +120, back to where it was.
                this._scrollView.MoveRelative(savedScrollPosition - localPosition);
            }
            this.registSimpleInfoList = simpleInfoList;
            this.registTabType = tabType;
            // Keeps an open auto-progress window in step with the new list; a closed window is
            // skipped.
            if ((this._winAutoProgressDailyQuest != null) && this._winAutoProgressDailyQuest.gameObject.activeSelf)
            {
                this._winAutoProgressDailyQuest.GetComponent<WinAutoProgressDailyQuest>().Refresh(this.registSimpleInfoList);
            }
            this._autoProgressButtonLabel.text = SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer != null ? StringTable.GetString(0xd6a78) : StringTable.GetString(0xd6a79);
        }

        private void _ResetTimer(float remainder_time)
        {
            // Negative input is clamped so the label never shows negative time.
            if (remainder_time < 0f)
            {
                remainder_time = 0f;
            }
            TimeSpan span = TimeSpan.FromSeconds((double) remainder_time);
            this._labelResetTime.text = Utility.GetRemainTimeToString(span);
        }

        public override void update(float elapsed_time)
        {
            // Frame time is subtracted and the result clamped at zero.
            this._remainder_time -= elapsed_time;
            if (this._remainder_time < 0.0)
            {
                this._remainder_time = 0.0;
            }
            int remainSeconds = (int) this._remainder_time;
            // Because _remainder_time is clamped at zero, remainSeconds stays 0 after it first reaches zero.
            // This branch then stops running, so the daily refresh below is requested only once
            // per countdown.
            if (this._old_time != remainSeconds)
            {
                if (remainSeconds == 0)
                {
                    // Reaching zero arms a 2-second delay before the refresh request.
                    this._startResetTimer = 2f;
                }
                else if (this._old_time < remainSeconds)
                {
                    this._startResetTimer = 0.5f;
                }
                this._old_time = remainSeconds;
                this._ResetTimer(this._old_time);
            }
            // While a request is pending, the label is forced to zero, replacing any value drawn
            // above.
            if (this._startResetTimer > 0f)
            {
                TimeSpan span = TimeSpan.FromSeconds(0.0);
                this._labelResetTime.text = Utility.GetRemainTimeToString(span);
                this._startResetTimer -= elapsed_time;
                // The timer drops to zero or below once per armed delay, so the refresh is
                // requested once each time.
                if (this._startResetTimer <= 0f)
                {
                    Logic.Quest.RerefshDailyQuest();
                }
            }
        }
    }
}
