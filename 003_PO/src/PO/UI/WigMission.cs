/*
 * Shows a multi-day mission event: one tab per event day, a row for the selected day's own reward,
 * up to ten mission rows for that day, and an overall reward with a progress bar counting claimed
 * days. Awake builds the pooled rows and tab handlers, then _init fills the parts that do not
 * change with claims. Refresh works out which tabs are open, badged and coloured, then redraws the
 * selected day through _refreshTab. Claim state comes from Account.Instance.EventContainer and
 * from a byte of flags in which bit 0 marks the overall reward and bit N marks day N's reward.
 * Claims go through Logic.Events, and their callbacks redraw progress and call the badge callback
 * set by SetBadgeCallback, directly or through _receiveRewardCallback.
 */
using PParam3;
using static PParam3.PParamData_One;
using Shared;
using System;
using System.Collections.Generic;

namespace PO.UI
{
    public class WigMission : WigEvents
    {
        /// <summary>
        /// Pooled rows for the selected day's missions. Row i always shows the mission whose Order
        /// is i + 1, so a claim for order N maps back to row N - 1.
        /// </summary>
        private List<EventMissionSlot> _missionSlotList = new List<EventMissionSlot>();

        [UnityEngine.SerializeField] private List<UnityEngine.GameObject> _tab;
        [UnityEngine.SerializeField] private List<BadgeItem> _tabBadge;
        /// <summary>
        /// Row for the selected day's own reward. It is set up with order 0, which
        /// _receiveMissionReward treats as a day-reward claim rather than a mission claim.
        /// </summary>
        [UnityEngine.SerializeField] private EventMissionSlot _daliyMissionSlot;
        [UnityEngine.SerializeField] private UnityEngine.GameObject _missionSlot_prefab;
        [UnityEngine.SerializeField] private UIGrid _mission_grid;
        [UnityEngine.SerializeField] private UnityEngine.Transform _eventImage;
        [UnityEngine.SerializeField] private UnityEngine.Transform _eventReward;
        [UnityEngine.SerializeField] private UILabel _evetName;
        [UnityEngine.SerializeField] private UILabel _eventDesc;
        [UnityEngine.SerializeField] private UIProgressBar _eventProgress;
        [UnityEngine.SerializeField] private UILabel _progressLabel;
        [UnityEngine.SerializeField] private UnityEngine.GameObject _eventButton;
        [UnityEngine.SerializeField] private UILabel _buttonLabel;

        [UnityEngine.SerializeField] private UnityEngine.GameObject _cheat;
        [UnityEngine.SerializeField] private UIInput _cheat_input;
        [UnityEngine.SerializeField] private UnityEngine.GameObject _cheat_button;

        private ButtonHandler _receiveBtn;

        private UnityEngine.GameObject _imagePrefab;
        private ItemSlot _eventRewardSlot;

        /// <summary>
        /// Zero-based index of the selected tab; every data lookup uses the day number _tabIndex +
        /// 1.
        /// </summary>
        private int _tabIndex;
        /// <summary>
        /// Set through SetBadgeCallback and may stay null, so each call site checks it first.
        /// </summary>
        private Action _refreshBadgeCallback;

        protected override void Awake()
        {
            base.Awake();

            // The top button claims the overall event reward, not a day or mission reward.
            _receiveBtn = ButtonHandler.Click(_eventButton, _touchReceiveButton);

            for (int i = 0; i < _tab.Count; i++)
            {
                // Index tells _touchTab which day was tapped.
                ButtonHandler btn = ButtonHandler.Click(_tab[i], _touchTab);
                btn.Index = i;
                btn.UseTab(null, "SpriteDecoActive", "LabelButton");
            }

            // Ten rows are created once and reused for every day, so only mission orders 1 to 10
            // can be displayed.
            for (int i = 0; i < 10; i++)
            {
                UnityEngine.GameObject go = UnityEngine.Object.Instantiate(_missionSlot_prefab);
                go.name = string.Format("mission_slot_{0}", i);
                go.transform.parent = _mission_grid.transform;
                go.transform.localPosition = UnityEngine.Vector3.zero;
                go.transform.localScale = UnityEngine.Vector3.one;

                EventMissionSlot slot = go.GetComponent<EventMissionSlot>();
                _missionSlotList.Add(slot);
            }
            // Hide the template so only the instantiated copies appear in the grid.
            _missionSlot_prefab.SetActive(false);

            _mission_grid.Reposition();

            // _init must come after the button setup above, because its progress update enables or
            // disables _receiveBtn.
            _init();

            _cheat.SetActive(false);
        }

        public void SetBadgeCallback(Action callback)
        {
            _refreshBadgeCallback = callback;
        }

        /// <summary>
        /// Recomputes tab state from attendance and claim flags, then redraws the selected day.
        /// initTab also moves the selection to the latest open day; a false value keeps the tab the
        /// user is on.
        /// </summary>
        public void Refresh(bool initTab)
        {
            EventMissionData missionData = Account.Instance.EventContainer.GetMissionData(EventID);
            // Attend is one-based, so Attend 3 gives day index 2 and opens tabs 0 to 2.
            int day = missionData.Attend - 1;
            PParamData_One.Data_EventMissionTitle data_title = PParam.Instance.GetData_EventMissionTitle(EventID);

            // Clamp to the last tab when attendance runs past the tab count, and open every tab
            // when the event ignores attendance. With 7 tabs and Attend 9, day 8 becomes 6.
            if (day >= _tab.Count || data_title.AttendCheckUnable == 1)
                day = _tab.Count - 1;

            if (initTab)
                _tabIndex = day;

            for (int i = 0; i < _tab.Count; i++)
            {
                // The toggle state is forced only when initTab is set, so a redraw after a claim
                // leaves the selection alone.
                if (initTab)
                    _tab[i].GetComponent<UIToggle>().Set(_tabIndex == i, true);

                bool isOpened = i <= day;
                ButtonHandler btn = _tab[i].GetComponent<ButtonHandler>();

                // A closed day gets the closed colour, no badge and a disabled button, and skips
                // the claim checks below.
                if (!isOpened)
                {
                    _tab[i].GetComponentInChildren<UILabel>().color = Utility.hexToColor(Config.EventMissionTabColorClose);

                    _tabBadge[i].SetBadge(BadgeState.Hide);

                    btn.IsEnabledWithColor = isOpened;
                    continue;
                }

                btn.IsEnabledWithColor = isOpened;

                List<EventMissionSyncData> syncList = Account.Instance.EventContainer.GetMissionSyncDataList(EventID, i + 1);

                // Guards against there being fewer badges than tabs.
                if (i < _tabBadge.Count)
                {
                    // A badge shows when any mission is ready to claim. Otherwise it shows when
                    // the day reward is unclaimed and every mission is already Received, because
                    // the day reward itself is then claimable. An empty sync list counts as all
                    // received.
                    bool activeBadge = syncList.Exists((v) => v.State == AchievementState.Completed);

                    if (!activeBadge)
                    {
                        if (i <= day && !_isReceiveDayReward(i + 1, missionData.RewardPerDayFlags))
                            activeBadge = !syncList.Exists((v) => v.State != AchievementState.Received);
                    }

                    _tabBadge[i].SetBadge(activeBadge ? BadgeState.New : BadgeState.Hide);
                }

                string color = "FFFFFF";

                // The label keeps the open colour while the day reward or any mission is still
                // unclaimed, and takes the complete colour only once both are done.
                bool check1 = _isReceiveDayReward(i + 1, missionData.RewardPerDayFlags) == false;
                bool check2 = syncList.Exists((v) => v.State != AchievementState.Received);

                color = (check1 || check2) ? Config.EventMissionTabColorOpen : Config.EventMissionTabColorComplete;

                _tab[i].GetComponentInChildren<UILabel>().color = Utility.hexToColor(color);
            }

            _refreshTab();
        }

        private void _refreshTab()
        {
            _refreshDay();
            _refreshMission();
        }

        /// <summary>
        /// Sets up the event artwork, the overall reward slot, the event name and description, and
        /// the number of visible day tabs.
        /// </summary>
        private void _init()
        {
            PParamData_One.Data_EventMissionTitle data_title = PParam.Instance.GetData_EventMissionTitle(EventID);
            string imagePath = $"UI/Prefabs/{data_title.ImagePrefabName}";
            _imagePrefab = ResourceManager.Instance.Load(imagePath) as UnityEngine.GameObject;
            _imagePrefab.transform.parent = _eventImage;
            _imagePrefab.transform.localPosition = UnityEngine.Vector3.zero;
            _imagePrefab.transform.localScale = UnityEngine.Vector3.one;

            CurrencyType rewardType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)data_title.RewardType, data_title.RewardParam);

            // The reward slot is filled only if the helper returned one.
            _eventRewardSlot = ItemHelper.CreateItemSlot(_eventReward);
            if (_eventRewardSlot != null)
            {
                _setRewardSlot(rewardType, data_title.RewardParam, data_title.RewardAmount);
            }

            // 이벤트 이름, 설명같은경우는 풀텍의 코드 범위가 여유로운 통합 이벤트 영역에 배치한다.
            _evetName.text = StringTable.GetString((int)PParam._Table_ID.EventMissionTitle, (int)PParam_EventMissionTitle._Column.Name, EventID);
            _eventDesc.text = StringTable.GetString((int)PParam._Table_ID.EventMissionTitle, (int)PParam_EventMissionTitle._Column.Desc, EventID);

            // The day count is the number of EventMissionDay rows in this event's group. Tabs past
            // it are hidden, so an event with 5 day rows shows tabs 0 to 4.
            int dayCount = PParam.FindDataList(PParam.Instance.GetAllData_EventMissionDay(), v => v.EventGroupID == EventID).Count;
            for (int i = 0; i < _tab.Count; i++)
                _tab[i].SetActive(i < dayCount);

            _refreshEventInfo();
        }

        /// <summary>
        /// Counts claimed day bits across the event's days and checks bit 0 for the overall reward.
        /// For example, flags 0b1011 with 7 days gives 2 claimed days (bits 1 and 3), and the
        /// overall reward is already taken.
        /// </summary>
        private void _refreshEventInfo()
        {
            EventMissionData missionData = Account.Instance.EventContainer.GetMissionData(EventID);
            int totalDay = PParam.FindDataList(PParam.Instance.GetAllData_EventMissionDay(), v => v.EventGroupID == EventID).Count;

            int receiveCount = _flagToRewardCount(missionData.RewardPerDayFlags, totalDay);
            bool receivedReward = (missionData.RewardPerDayFlags & 1) == 1;

            _setProgress(receiveCount, totalDay, receivedReward);
        }

        /// <summary>
        /// The button is enabled only when the overall reward is unclaimed and every day's reward
        /// is claimed. Otherwise it stays disabled, showing the complete text if the reward was
        /// already taken. With 5 of 7 days, the label reads 5 / 7 and the bar sits at about 0.71.
        /// </summary>
        private void _setProgress(int completeCount, int totalCount, bool receiveReward)
        {
            _progressLabel.text = string.Format("{0} / {1}", completeCount, totalCount);
            _eventProgress.value = completeCount / (float)totalCount;

            bool active = false;

            if (receiveReward)
            {
				_buttonLabel.text = StringTable.GetString(_ID_TextTable.T_COMMON_COMPLETE_REWARD);
                active = false;
            }
            else if (completeCount >= totalCount)
            {
				_buttonLabel.text = StringTable.GetString(_ID_TextTable.T_COMMON_GET_REWARD);
                active = true;
            }
            else
            {
				_buttonLabel.text = StringTable.GetString(_ID_TextTable.T_COMMON_GET_REWARD);
                active = false;
            }

            _receiveBtn.IsEnabled = active;
            Utility.SetColorAtButtonSpriteAndLabel(_eventButton, active, true);
        }

        private void _refreshDay()
        {
            // The selected day must have a row in this event's group, because its reward fields
            // are read below.
            Data_EventMissionDay data_missionDay = PParam.FindDataList(
                PParam.Instance.GetAllData_EventMissionDay(),
                (v) => v.EventGroupID == EventID
            ).Find((v) => v.Day == _tabIndex + 1);
            List<Data_EventMission> missionList = PParam.FindDataList(
                PParam.Instance.GetAllData_EventMission(),
                v => (v.EventID == EventID && v.Day == _tabIndex + 1));

            EventMissionData missionData = Account.Instance.EventContainer.GetMissionData(EventID);
            List<EventMissionSyncData> syncList =
                Account.Instance.EventContainer.GetMissionSyncDataList(EventID, _tabIndex + 1);

            CurrencyType rewardType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)data_missionDay.RewardType, data_missionDay.RewardParam);

            // 완료 카운트
            int completeCount = syncList.FindAll(v => v.State == AchievementState.Received).Count;

            string title = StringTable.GetString(_ID_TextTable.T_WINDOW_EVENT_MISSION_DAY_NAME,  _tabIndex + 1);

			// Only Received missions count toward completeCount. The state is Received if the
			// day's bit is set, otherwise Completed once completeCount reaches the day's mission
			// count, otherwise Proceeding. With 4 missions all Received, the state becomes
			// Completed; a day with no missions is Completed at once, since 0 >= 0.
			AchievementState state = _isReceiveDayReward(_tabIndex + 1, missionData.RewardPerDayFlags) ? AchievementState.Received : AchievementState.Proceeding;

            // 진행중 상태인 경우
            if (state != AchievementState.Received)
            {
                if (completeCount >= missionList.Count)
                    state = AchievementState.Completed;
            }

            // 해당 퀘스트 숨김 옵션
            Data_EventMissionTitle data_title = PParam.Instance.GetData_EventMissionTitle(EventID);
            // The day reward can be claimed once the player has attended up to this day, or at any
            // time when the event ignores attendance.
            bool active = missionData.Attend >= _tabIndex + 1 || data_title.AttendCheckUnable == 1;

            _daliyMissionSlot.SetInfo(0, rewardType, data_missionDay.RewardParam, data_missionDay.RewardAmount, title, completeCount, missionList.Count, state);
            _daliyMissionSlot.SetButton(state, active);
            _daliyMissionSlot.SetReceiveRewardCallback(_receiveMissionReward);
        }

        /// <summary>
        /// Matches each pooled row to the mission whose Order is the row index + 1, and hides rows
        /// with no such mission.
        /// </summary>
        private void _refreshMission()
        {
            int day = _tabIndex + 1;
            List<Data_EventMission> missionDataList = PParam.FindDataList(
                PParam.Instance.GetAllData_EventMission(), v => v.EventID == EventID && v.Day == day);
            List<EventMissionSyncData> syncList = Account.Instance.EventContainer.GetMissionSyncDataList(EventID, _tabIndex + 1);

            for (int i = 0; i < _missionSlotList.Count; i++)
            {
                int order = i + 1;
                Data_EventMission data = missionDataList.Find(v => v.Order == order);

                if (data == null)
                {
                    _missionSlotList[i].gameObject.SetActive(false);
                    continue;
                }

                _missionSlotList[i].gameObject.SetActive(true);

                // A sync entry must exist for every mission shown, because its Progress and State
                // are read directly.
                EventMissionSyncData syncData = syncList.Find(v => v.Order == order);

                CurrencyType rewardType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)data.RewardType, data.RewardParam);
                // The string-table text is a format string filled with ConditionAmount, the target
                // that Progress is measured against.
                string title = string.Format(
                    StringTable.GetString((int)PParam._Table_ID.EventMission, 0, data.Index), data.ConditionAmount);

                _missionSlotList[i].SetInfo(
                    order, rewardType, data.RewardParam, data.RewardAmount, title, syncData.Progress, data.ConditionAmount, syncData.State);
                _missionSlotList[i].SetButton(syncData.State);
                _missionSlotList[i].SetReceiveRewardCallback(_receiveMissionReward);
            }

            _mission_grid.Reposition();
        }

        /// <summary>
        /// Claims the overall reward by sending flag 1, the bit 0 that _refreshEventInfo reads,
        /// with day and order 0. On success it redraws progress, updates badges and shows the
        /// reward popup, adding an extra line for item rewards.
        /// </summary>
        private void _touchReceiveButton(ButtonHandler btn)
        {
            Logic.Events.ReqGetEventMissionReward(EventID, 1, 0, 0, () =>
            {
                _refreshEventInfo();

                if (_refreshBadgeCallback != null)
                    _refreshBadgeCallback();

                Data_EventMissionTitle data_title = PParam.Instance.GetData_EventMissionTitle(EventID);
                CurrencyType rewardType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)data_title.RewardType, data_title.RewardParam);

                MessageBoxItemConfirm mb = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemConfirm>(eMessageBox.ItemConfirm, "SndUI_Popup_01", 1, true);
                mb.SetInfo(rewardType, data_title.RewardParam, data_title.RewardAmount);
                mb.setTitle(_ID_TextTable.T_POST_TITLE_12);

                string desc = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_EVENT_DESC);
                if (rewardType == CurrencyType.Item)
                    desc += "\n" + StringTable.GetString(_ID_TextTable.T_KIKIASSIST_DESC_REWARD_POST);
                mb.setDesc(desc);

                mb.ShowFX("FX/Prefabs/FXUI/FX_UI_KiKiAssist_Reward_L");
            });
        }

        /// <summary>
        /// Ignores taps on the already selected tab and any tap after the event has closed.
        /// Otherwise it clears the mission rows before switching, so the new day is drawn from
        /// empty rows.
        /// </summary>
        private void _touchTab(ButtonHandler touchedTab)
        {
            if (touchedTab.Index == _tabIndex)
                return;

            if (Logic.Events.IsCloseEvent(Type, EventID))
                return;

            for(int i = 0; i < _missionSlotList.Count; i++)
            {
                _missionSlotList[i].Clear();
            }

            _tabIndex = touchedTab.Index;
            _refreshTab();
        }

        /// <summary>
        /// Order 0 claims the selected day's reward. Any other order claims that mission and is
        /// dropped unless its sync state is Completed.
        /// </summary>
        private void _receiveMissionReward(int order)
        {
            if (Logic.Events.IsCloseEvent(Type, EventID))
                return;

            int day = _tabIndex + 1;
            EventMissionSyncData syncData = Account.Instance.EventContainer.GetMissionSyncData(EventID, day, order);
            if (order != 0 && syncData.State != AchievementState.Completed)
                return;

			// A day claim sends that day's bit, so day 3 gives 1 << 3 = 8. A mission claim sends 0
			// and identifies the mission by day and order.
			EventDayRewardState flag = (order == 0) ? (EventDayRewardState)(1 << day) : 0;

			Logic.Events.ReqGetEventMissionReward(EventID, (byte)flag, day, order, () =>
            {
                // Plays the completion on the row that was claimed; mission order N lives in row N
                // - 1.
                if (order == 0)
                {
                    _daliyMissionSlot.ShowRewardComplete(_receiveRewardCallback);
                    return;
                }
                _missionSlotList[order - 1].ShowRewardComplete(_receiveRewardCallback);
            });
        }

        /// <summary>
        /// Handed to a row's completion display. Refresh(false) redraws tabs and the current day
        /// without moving the selection, then progress and the outside badges are updated.
        /// </summary>
        private void _receiveRewardCallback()
        {
            Refresh(false);
            _refreshEventInfo();

            if (_refreshBadgeCallback != null)
                _refreshBadgeCallback();
        }

        /// <summary>
        /// Day N's claim is stored in bit N, leaving bit 0 for the overall reward. With flag
        /// 0b0100, day 2 returns true.
        /// </summary>
        private bool _isReceiveDayReward(int day, byte flag)
        {
            return (flag & (1 << day)) != 0;
        }

        /// <summary>
        /// Counts set bits 1 through totalDay and ignores bit 0. The default of 7 covers every bit
        /// a byte has above bit 0.
        /// </summary>
        private int _flagToRewardCount(byte flag, int totalDay = 7)
        {
            int result = 0;

            for (int i = 1; i <= totalDay; ++i)
            {
                if (_isReceiveDayReward(i, flag))
                {
                    ++result;
                }
            }

            return result;
        }

        /// <summary>
        /// Item rewards use the item's own data. Wings, costumes, rides and fairies show the icon
        /// from their table plus an amount. Any other type is passed through as a currency id.
        /// Tapping the slot opens a simple view of the same reward.
        /// </summary>
        private void _setRewardSlot(CurrencyType currencyType, int param, int amount)
        {
            if (currencyType == CurrencyType.Item)
            {
                Data_Item itemInfo = PParam.Instance.GetData_Item(param);
                _eventRewardSlot.SetInfo(itemInfo, amount);
            }
            else if (currencyType == CurrencyType.Wing)
            {
                Data_WingInfo data = PParam.Instance.GetData_WingInfo(param);
                _eventRewardSlot.SetIcon(data.IconName, false);
                _eventRewardSlot.SetCountLabel(amount);
            }
            else if (currencyType == CurrencyType.Costume)
            {
                Data_CostumeInfo data = PParam.Instance.GetData_CostumeInfo(param);
                _eventRewardSlot.SetIcon(data.IconName, false);
                _eventRewardSlot.SetCountLabel(amount);
            }
            else if (currencyType == CurrencyType.Ride)
            {
                Data_RideInfo data = PParam.Instance.GetData_RideInfo(param);
                _eventRewardSlot.SetIcon(data.IconName, false);
                _eventRewardSlot.SetCountLabel(amount);
            }
            else if (currencyType == CurrencyType.Fairy)
            {
                Data_Fairy data = PParam.Instance.GetData_Fairy(param);
                _eventRewardSlot.SetIcon(data.IconName, false);
                _eventRewardSlot.SetCountLabel(amount);
            }
            else
            {
                _eventRewardSlot.SetInfo((int)currencyType, amount);
            }

            _eventRewardSlot.SetCallbackWhenTouch((slot) =>
            {
                ItemHelper.ShowSimpleView(currencyType, param, amount);
            });
        }
    }
}
