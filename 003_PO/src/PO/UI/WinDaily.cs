/*
 * Drives the daily dungeon window. Awake hands DailyDungeon-type entries to the day pieces by
 * matching each entry's ContentsOpenParam to a piece's day, and gives every piece
 * _select_DailyOrder as its callback. Selecting a day marks that piece, fills WigDungeonList with
 * its dungeons and picks a default. _OnSelectDungeonCallback and _setEnterLimit then rebuild the
 * rewards, entry cost, enter button and suppression panel for that dungeon. A check of the server
 * weekday about once a second reselects today when the day changes. The enter button runs a day
 * check, a ticket-count popup and an optional warning before _enterDungeonProc, whose close flag
 * decides which dungeon OnCloseWindow records.
 */
using PParam3;
using System;
using System.Collections.Generic;
using UnityEngine;
using Shared;
using JsonFx.Json;

namespace PO.UI
{
    /// <summary>
    /// 일일 던전 컨텐츠 윈도우 관련 기능을 수행하는 클래스.
    /// </summary>
    public class WinDaily : WindowBase
    {
        /// <summary>
        /// Ticket count chosen in the entry popup. It starts at 1 and is overwritten when the popup
        /// is confirmed or cancelled.
        /// </summary>
        public int TicketClearCount { get { return _useTicketClearCount; } set { _useTicketClearCount = value; } }
        /// <summary>
        /// Dungeon IDs whose daily badges are queued for removal. _updateBadgeData removes them
        /// from BadgeManager and empties the list.
        /// </summary>
        private List<PParamData_One._ID_DungeonInfo> _remove_badge = new List<PParamData_One._ID_DungeonInfo>();

        /// <summary>
        ///     소모 재화 아이콘.
        /// </summary>
        [SerializeField] private UITexture _enterCurrency;
        /// <summary>
        ///     입장 수량.
        /// </summary>
        [SerializeField] private UILabel _enterCurrencyAmount;
        /// <summary>
        ///     던전 일별 정보(7개).
        /// </summary>
        [SerializeField] private List<DailyDungeonInfo> _dailyInfoList = null;
        /// <summary>
        ///     보상 아이템 표현 문자열 참조.
        /// </summary>
        [SerializeField] private GameObject _rewardItem = null;
        /// <summary>
        ///     보상 아이템 참조.
        /// </summary>
        [SerializeField] private UIReuseGrid _reuseGrid = null;
        /// <summary>
        ///     보상 리스트 문자열 참조.
        /// </summary>
        [SerializeField] private UILabel _rewardListLabel = null;
        /// <summary>
        ///     입장하기 버튼의 배지
        /// </summary>
        [SerializeField] private BadgeItem _enterBadge = null;
		
		/// <summary>
        ///     토벌전 UI 컨트롤
        /// </summary> 
		[SerializeField] private WigSuppression _wigSuppression = null;
		
		/// <summary>
        ///     던전 선택 버튼들 담는곳
        /// </summary>
		[SerializeField] private WigDungeonList _wigDungeonList = null;
		
        /// <summary>
        ///     선택된 일자별 던전.
        /// </summary>
        private DailyDungeonInfo _currentDailyDungeonInfo = null;
        /// <summary>
        ///     버튼 핸들러.
        /// </summary>
        private ButtonHandler _buttonHandler_Enter = null;
        /// <summary>
        ///     던전 윈도우가 닫혔는가.
        /// </summary>
        private bool _windowCloseByDungeonEnter = false;
        /// <summary>
        ///     난이도 UI 최초 초기화.
        /// </summary>
        private bool _isInitWigDiffcult = false;

        /// <summary>
        ///     현재 날짜 체크용.
        /// </summary>
        private PParamData_One.DailyOrder _curDay = PParamData_One.DailyOrder.None;

        /// <summary>
        /// 바로 입장할 던전 ID
        /// </summary>
        private int _reservedSelectDungeonID = 0;

        int _useTicketClearCount = 1;
		
		/// <summary>
		/// Seconds until the next weekday check in update. Starting at 0 makes the first frame
		/// check at once.
		/// </summary>
		private float _dateCheckTimer = 0f;

        /// <summary>
        /// Buttons assigned in the editor that Awake destroys and drops from the list.
        /// </summary>
        [SerializeField] private List<GameObject> _devClearButtonList;

		#region MonoBehaviour
        /// <summary>
        ///     생성자.
        /// </summary>
        public WinDaily() : 
            base(WinID.Daily, UpdateType.Update) { }

        protected override void Awake()
        {
            base.Awake();

            // The starting day comes from server time, and update finds later day changes by
            // comparing against it.
            var serverDate = Account.Instance.TimeContainer.DailyResetTimeInfo.ServerTimeNow;

            _curDay = (PParamData_One.DailyOrder)((int)serverDate.DayOfWeek + (int)PParamData_One.DailyOrder.Sun);

            _reuseGrid.m_ScrollViewPrefab = _rewardItem;

            int showHighLevelItemTicketCount = 0;
            // A positive value caps how many dungeons each day piece receives; 0 or less means no
            // cap. With a cap of 2, a third DailyDungeon entry for the same day is skipped.
            showHighLevelItemTicketCount = Singleton<ContentsHideInfo>.Instance.GetContentHideInfoCustomValue1(PParamData_One.ContentName.CN_Daily);

            foreach (var data in PParam.Instance.GetAllData_DungeonInfo())
            {
                int dungeonID = data.Key;
                PParamData_One.Data_DungeonInfo dungeonInfo = data.Value;
                if (dungeonInfo.Type == (int)PParamData_One.DungeonType.DailyDungeon)
                {
                    // An entry's ContentsOpenParam holds its weekday. Entries whose day matches no
                    // piece are dropped.
                    DailyDungeonInfo dailyDungeonInfo = _dailyInfoList.Find(x => x.DailyOrderCheck((PParamData_One.DailyOrder)dungeonInfo.ContentsOpenParam));

                    if (dailyDungeonInfo != null)
                    {
                        if (showHighLevelItemTicketCount > 0)
                        {
                            if (dailyDungeonInfo.GetDungeonList().Count < showHighLevelItemTicketCount)
                            {
                                dailyDungeonInfo.AddDungeonID((PParamData_One._ID_DungeonInfo)dungeonID);
                                dailyDungeonInfo.SetSelectCallback(_select_DailyOrder);
                            }
                        }
                        else
                        {
                            dailyDungeonInfo.AddDungeonID((PParamData_One._ID_DungeonInfo)dungeonID);
                            dailyDungeonInfo.SetSelectCallback(_select_DailyOrder);
                        }
                    }
                }
            }

            // Every piece gets the callback, including days that received no dungeons, so all of
            // them stay selectable.
            for (int i = 0; i < _dailyInfoList.Count; i++)
            {
                _dailyInfoList[i].SetSelectCallback(_select_DailyOrder);
            }

            var tempBtn = Utility.findChild(gameObject, "EnterButton", true);
            _buttonHandler_Enter = ButtonHandler.Click(tempBtn, _onTouchEnter);

            // Paired with the Unregister in OnDisappear. Ticket changes refresh the entry cost and
            // the button.
            ValueNotification.Register(ValueNotification.Type.GolemTicket, _valueNotificationCabllack);

            for (int i = 0; i < _devClearButtonList.Count; i++)
            {
                Destroy(_devClearButtonList[i]);
            }
            _devClearButtonList.Clear();

            Destroy(Utility.findChild(gameObject, "CheatObjs"));
        }

        protected override void Start()
        {
            base.Start();
            _isInitWigDiffcult = true;
            // Clicking the piece that is active for today makes the first selection through
            // _select_DailyOrder.
            _dailyInfoList.Find(x => x.IsActivated()).OnClick();
        }

        void _select_DailyOrder(PParamData_One.DailyOrder dailyOrder)
        {
            // Pending badge removals are flushed before the pieces redraw their badges below.
            _updateBadgeData();

            for (int i = 0; i < _dailyInfoList.Count; i++)
            {
                bool isSelect = _dailyInfoList[i].DailyOrderCheck(dailyOrder);

                _dailyInfoList[i].SetSelect(isSelect);
                _dailyInfoList[i].RefreshBadge();

                // If several pieces match, the last one becomes current.
                if (isSelect == true)
                {
                    _currentDailyDungeonInfo = _dailyInfoList[i];
                }
            }

            List<PParamData_One._ID_DungeonInfo> dungeonList = _currentDailyDungeonInfo.GetDungeonList();

            _wigDungeonList.Clear();
            _wigDungeonList.SetDungeonList(dungeonList, _OnSelectDungeonCallback);

            // The default starts as the first entry and is replaced by each enterable one in turn,
            // so the last dungeon enterable at the hero's level wins. With [A, B, C] where A and B
            // are enterable, B is selected. If none is enterable, the first entry stays.
            PParamData_One._ID_DungeonInfo reReservedDungeonID = dungeonList.GetFirst();

            DungeonManager dungeonManager = Account.Instance.DungeonManager;
            for (int i = 0; i < dungeonList.Count; ++i)
            {
                if (dungeonManager.EnterableDungeonPortalCheck(dungeonList[i], Account.Instance.CurrentHeroData.Level) == true)
                {
                    reReservedDungeonID = dungeonList[i];
                }
            }

            _wigDungeonList.SelectDungeonItem(reReservedDungeonID);
            _wigDungeonList.RefreshUI();

            // Called directly so the rewards, entry state and suppression panel reflect the
            // default selection.
            _OnSelectDungeonCallback(reReservedDungeonID);
        }

        private void _OnSelectDungeonCallback(PParamData_One._ID_DungeonInfo dungeonID)
        {
            PParamData_One.Data_DungeonInfo dungeonInfoData = PParam.Instance.GetData_DungeonInfo((int)dungeonID);

            if (dungeonInfoData == null)
            {
                return;
            }
            // The grid is emptied before new reward cells are added, so the previous dungeon's
            // rewards do not remain.
            _reuseGrid.RemoveCellAll();
            _reuseGrid.InitData(null);

            _reuseGrid.ClearItem();

            bool firstClear = false;
            // firstClear is filled by reference and captured by every cell callback below and by
            // the label choice, so they all agree on first-clear rewards.
            var dungeonRewardList = Account.Instance.DungeonManager.GetDungeonClearRewardList((PParamData_One._ID_DungeonInfo)dungeonInfoData.ID, ref firstClear);

            if (dungeonRewardList == null)
            {
                Logger.error("던전 {0}의 보상 데이터가 없습니다. ", dungeonInfoData.ID);
                return;
            }

            for (int i = 0; i < dungeonRewardList.Count; i++)
            {
                var cellData = new ChallengeTowerRewardItemCellData();
                cellData.Index = i;
                cellData.RewardInfo = dungeonRewardList[i];

                _reuseGrid.AddItem(cellData);

            }

            // Each cell is cast to ItemSlot, given a callback that fills it from its reward data
            // with the captured firstClear flag, and scaled to 75 percent.
            for (int i = 0; i < _reuseGrid.CellListData.Length; i++)
            {
                UIReuseScrollViewCell ui = _reuseGrid.CellListData[i];

                ItemSlot slot = ui as ItemSlot;

                slot.SetCallbackWhenUpdateData((itemSlot, cellData) =>
                 {
                     ChallengeTowerRewardItemCellData CTrewardInfoData = cellData as ChallengeTowerRewardItemCellData;
                     PO.Logic.Items.SetReward(itemSlot, (PParamData_One.CostType)CTrewardInfoData.RewardInfo.RewardType, CTrewardInfoData.RewardInfo.RewardParam, CTrewardInfoData.RewardInfo.RewardMax, firstClear);
                 });

                slot.transform.localScale = Vector3.one * 0.75f;
            }

            _reuseGrid.UpdateAllCellData(true);

            if(firstClear)
            {
                _rewardListLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_REWARD_FIRST);
            }
            else
            {
                _rewardListLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_REWARD_LIST);
            }


            // Entry limits use the real ID, before the line below may replace it with 0.
            _setEnterLimit(dungeonID);

			// When the selected day is not today, the suppression panel gets ID 0 instead of the
			// dungeon.
			if (_currentDailyDungeonInfo.IsActivated() == false)
            {
				dungeonID = (PParamData_One._ID_DungeonInfo)0;
			}

            _wigSuppression.Init(dungeonID);
            _wigSuppression.Refresh();
		}

		/// <summary>
		///     던전 입장에 필요한 재화, 난이도를 세팅한다.
		/// </summary>
		/// <param name="dungeonID">선택한 던전 ID.</param>
		private void _setEnterLimit(PParamData_One._ID_DungeonInfo dungeonID)
        {
            PParamData_One.Data_DungeonInfo dungeonInfoData = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            if (dungeonInfoData == null)
            {
				return;
			}

            // The entry currency is looked up as a mode-ticket cost whose parameter is the
            // dungeon's EnterCost.
            PParamData_One.Data_CostTypeInfo costInfo = CurrencyContainer.GetCostTypeInfo(PParamData_One.CostType.CT_ModeTicket, dungeonInfoData.EnterCost);

			Texture2D tex = ResourceManager.Instance.GetIcon(costInfo.Icon);
			if (tex != null)
            {
                _enterCurrency.mainTexture = tex;
            }

            _enterCurrencyAmount.text = string.Format("X {0}", dungeonInfoData.EnterCostAmount);

            DungeonManager dungeonManager = Account.Instance.DungeonManager;
			int currentLevel = SingletonMB<World>.Instance.getMainHero().get().getLevel();

			// 입장 가능하면 enable 시켜준다.
			bool enableGoButton = false;
			// The button is enabled only when the dungeon is enterable at the main hero's level
			// and the selected day is today. The same result drives the sprite and label colors
			// below.
			if (dungeonManager.EnterableDungeonPortalCheck(dungeonID, currentLevel) == true && _currentDailyDungeonInfo.IsActivated() == true)
            {
                _buttonHandler_Enter.IsEnabled = true;
                _buttonHandler_Enter.IsDisableColor = false;
				enableGoButton = true;
			}
			else
            {
                _buttonHandler_Enter.IsEnabled = false;
                _buttonHandler_Enter.IsDisableColor = true;
			}

			Utility.SetColorAtButtonSpriteAndLabels(_buttonHandler_Enter.gameObject, enableGoButton, true, "button_1_3", "button_1_2");

            // The badge shows DungeonManager's state for the dungeon only on today's piece; on
            // other days it is hidden.
            _enterBadge.SetBadge(_currentDailyDungeonInfo.IsActivated() ? dungeonManager.GetBadgeStateByDungeonID((int)dungeonID) : BadgeState.Hide);
        }

        public override void update(float elapsed_time)
        {
			// Runs the weekday check about once per second. It proceeds when the timer drops to 0
			// or below, then resets the timer to 1.
			if (_dateCheckTimer >= 0f)
			{
				_dateCheckTimer -= elapsed_time;
				if (_dateCheckTimer <= 0f)
				{
					_dateCheckTimer = 1f;
				}
				else
				{
					return;
				}
			}

			var serverDate = Account.Instance.TimeContainer.DailyResetTimeInfo.ServerTimeNow;

            var dayOfWeek = (PParamData_One.DailyOrder)((int)serverDate.DayOfWeek + (int)PParamData_One.DailyOrder.Sun);

            // 날짜 변경을 체크함.
            if (dayOfWeek != _curDay)
            {
                // On a weekday change, every piece re-evaluates against the server date before
                // today is reselected, so activation is current when the selection runs.
                _curDay = dayOfWeek;

                for (int i = 0; i < _dailyInfoList.Count; ++i)
                {
                    _dailyInfoList[i].RefreshUI(serverDate);
                }

                _select_DailyOrder(_curDay);
            }
        }

        public override void InitGotoWidow(params object[] parms)
        {
            // The first parameter must be a boxed int, or the cast throws. OnCloseWindow clears
            // the value again.
            _reservedSelectDungeonID = (int)parms[0];
        }

        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            // If the daily content is reported hidden, the window closes before any refresh.
            if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_Daily))
            {
                Close();
                return;
            }
            var serverDate = Account.Instance.TimeContainer.DailyResetTimeInfo.ServerTimeNow;

            // Pieces refresh before the selection so that _currentDailyDungeonInfo.IsActivated
            // reflects today.
            for (int i = 0; i < _dailyInfoList.Count; ++i)
            {
                _dailyInfoList[i].RefreshUI(serverDate);
            }

            _select_DailyOrder(_curDay);
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            // Only a close started by dungeon entry records the selected dungeon as the current
            // play; any other close records 0.
            if (_windowCloseByDungeonEnter)
            {
                Singleton<Account>.Instance.DungeonManager.SetCurrenctPlayDungeon((int)_wigDungeonList.GetSelectedDungeonID());
                _windowCloseByDungeonEnter = false;
            }
            else
            {
                Singleton<Account>.Instance.DungeonManager.SetCurrenctPlayDungeon(0);
            }

            _reservedSelectDungeonID = 0;

            _updateBadgeData();
        }

        public override void OnDisappear()
        {
            base.OnDisappear();
            ValueNotification.Unregister(ValueNotification.Type.GolemTicket, _valueNotificationCabllack);
        }

        private void _valueNotificationCabllack(int amount)
        {
            // Ticket changes are ignored while the window is inactive. The amount itself is not
            // used; the state is rebuilt from the current selection.
            if (IsActive() == false)
            {
                return;
            }

            _setEnterLimit(_wigDungeonList.GetSelectedDungeonID());
            _wigSuppression.Refresh();
        }

        private void _onTouchEnter(ButtonHandler touchedTab)
        {
            PParamData_One._ID_DungeonInfo dungeonID = _wigDungeonList.GetSelectedDungeonID();
            // ContentsOpenParam holds the dungeon's weekday as a DailyOrder value. Entry is
            // refused with a message unless it equals today's.
            int dailyOrder = PParam.Instance.GetData_DungeonInfo((int)dungeonID).ContentsOpenParam;

            var serverDate = Account.Instance.TimeContainer.DailyResetTimeInfo.ServerTimeNow;
            var dayOfWeek = (PParamData_One.DailyOrder)((int)serverDate.DayOfWeek + (int)PParamData_One.DailyOrder.Sun);

            if (dailyOrder != (int)dayOfWeek)
            {
                string title = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_DUNGEON_ERROR_CONDITION_TITLE);
                string errorDesc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_DUNGEON_ERROR_CONDITION);
                SingletonMB<MessageBoxManager>.Instance.Show(title, errorDesc, eMessageBox.OK, "SndUI_Popup_01", 6, true);
                return;
            }

            if (Logic.Map.checkEnterDungeon(dungeonID) == false)
            {
                return;
            }

            PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            if (dungeonInfo == null)
            {
                return;
            }

            CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);
            // Usable tickets are capped by TicketMultipleUseMax, and the popup maximum is the
            // smaller of that and the remaining entries. With 7 tickets, a cap of 5 and 3 entries
            // left, MaxCount is 3.
            int currencyValue = Mathf.Clamp(Account.Instance.CurrencyContainer.GetCurrency(currencyType), 0, dungeonInfo.TicketMultipleUseMax);

            DungeonManager.EnterableDungeonInfo remainEnterInfo = Account.Instance.DungeonManager.GetEnterableDungeonInfo((PParamData_One._ID_DungeonInfo)dungeonInfo.ID);
            int remainEnterCount = remainEnterInfo.enterRemainCount;
            int MaxCount = Mathf.Min(remainEnterCount, currencyValue);

            string dungeonName = StringTable.GetString((PParamData_One._ID_TextTable)dungeonInfo.Name);
            string dungeonDifficulty = StringTable.GetString((PParamData_One._ID_TextTable)dungeonInfo.DifficultyText);
            string desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_DUNGEON_TICKET_MULTIPLE_USE, dungeonName, dungeonDifficulty);

            MessageBoxCounter popup_ticket_count = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxCounter>(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                desc, eMessageBox.Counter, "SndUI_Popup_01", 6, true);

            popup_ticket_count.Init(desc, MaxCount, currencyType);

            popup_ticket_count.setButtonInfo(MessageBox.ButtonType._1, () =>
            {
                // The chosen count is stored before it is checked against the remaining entries. A
                // count above them shows a message and does not enter.
                _useTicketClearCount = popup_ticket_count.GetCurrentValue();

                if (remainEnterCount < _useTicketClearCount)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true).setTitleAndDesc(
                                StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_GOLD_MAX_TITLE),
                                StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_COUNT_ZERO));
                }
                else
                {
                    // With no warning from the dungeon list, the dungeon is entered at once.
                    // Otherwise a Yes/No warning asks first, and only its first button enters.
                    if (_wigDungeonList.GetWarningState() == WigDungeonList.WarningType.None)
                    {
                        _enterDungeonProc(dungeonID);
                    }
                    else
                    {
                        MessageBox popup = SingletonMB<MessageBoxManager>.Instance.Show(PParamData_One._ID_TextTable.T_COMMON_WARNING, PParamData_One._ID_TextTable.T_DUNGEON_POPUP_NOTICE_DANGER_01, eMessageBox.YesNo, "SndUI_Popup_01", 6, true);
                        popup.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_PROCESS), () =>
                        {
                            _enterDungeonProc(dungeonID);
                        });

                        popup.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL));
                    }
                }
            });
            popup_ticket_count.setButtonInfo(MessageBox.ButtonType._2, () => { _useTicketClearCount = dungeonInfo.EnterCost; });


        }

        /// <summary>
        ///     던전 입장 처리를 수행한다.
        /// </summary>
        /// <param name="dungeonID">선택한 던전 ID.</param>
        private void _enterDungeonProc(PParamData_One._ID_DungeonInfo dungeonID)
        {
            // Entry continues only when cancelling any pending group matching reports SUCCESS.
            PO.Logic.MultiMatch.CheckMatchingCancel_ModeEnter(error_result =>
            {
                if (error_result == Error_GroupMatching.SUCCESS)
                {
                    // Without a server, the dungeon is prepared locally and the window closes with
                    // the entry flag set, which OnCloseWindow reads. Otherwise a single-game
                    // request is sent.
                    if (Main.PlayWithoutServer == true)
                    {
                        Logic.Map.prepareEnterSingleDungeon(dungeonID, () =>
						{
							_openReserveWhenClose = WinID.NONE;
							_windowCloseByDungeonEnter = true;
							Close(false);
						});
                    }
                    else
                    {
						PO.GameMode.Dungeon_Single.Request_SingleGame((int)dungeonID);
					}
                }
            });
        }

        private void _updateBadgeData()
        {
            bool isSaved = false;

            // Only IDs that still carry a badge are removed, and the list is emptied in every
            // case. Data is saved and DungeonManager badges are refreshed only when something was
            // removed.
            for (int i = 0; i < _remove_badge.Count; i++)
            {
                if (BadgeManager.Contain(BadgeType.Dungeon_Daily, (int)_remove_badge[i]) == true)
                {
                    BadgeManager.RemoveBadge(BadgeType.Dungeon_Daily, (int)_remove_badge[i]);
                    isSaved = true;
                }
            }

            _remove_badge.Clear();

            if (isSaved == true)
            {
                BadgeManager.SaveData(BadgeType.Dungeon_Daily);

                Account.Instance.DungeonManager.RefreshBadge();
            }
        }
        #endregion MonoBehaviour
    }
}
