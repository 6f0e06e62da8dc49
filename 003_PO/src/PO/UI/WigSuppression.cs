/*
 * Lets the player choose how many quick clears to run on one dungeon and sends the request. The
 * chosen count, _suppressionCnt, is the state shared by all paths: the minus and plus buttons and
 * the text input change it, and Refresh then clamps it to what the account can run. Refresh also
 * redraws the slider, the input, the run button and the block collider. Init must come first,
 * because it sets the dungeon ID that every lookup uses. The run button sends
 * RequestDungeonSuppression; on reply, it opens the result window and refreshes.
 */
using System.Collections.Generic;
using UnityEngine;


namespace PO.UI
{
    public class WigSuppression : Widget
    {
        [SerializeField] private GameObject _minusBtn;
        [SerializeField] private GameObject _plusBtn;
        [SerializeField] private GameObject _suppressionBtn;
        [SerializeField] private UIInput _input;
        [SerializeField] private UISlider _slider;
        [SerializeField] private BoxCollider _blockCollider;

        /// <summary>
        /// Kept so that _refreshBtnState can switch the run button's IsEnabled.
        /// </summary>
        private ButtonHandler _suppressionBtnHandler;
        private PParam3.PParamData_One._ID_DungeonInfo _dungeonID;
        /// <summary>
        /// Count of quick clears to request; after Refresh it lies between 0 and the computed cap.
        /// </summary>
        private int _suppressionCnt;

        public WigSuppression() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_minusBtn, _onClickMinusBtn);
            ButtonHandler.Click(_plusBtn, _onClickPlusBtn);
            _suppressionBtnHandler = ButtonHandler.Click(_suppressionBtn, _onClickSuppressionBtn);
        }

        public void Init(PParam3.PParamData_One._ID_DungeonInfo dungeinID)
        {
            this._dungeonID = dungeinID;
            // Starting at the maximum lets the first Refresh clamp it down to the largest count
            // the account can run.
            this._suppressionCnt = SharedConstants.MAX_DUNGEON_QUICK_CLEAR;

            this.Refresh();
        }

        public void Refresh()
        {


            PParam3.PParamData_One.Data_DungeonInfo dungeonInfoPT = PParam.Instance.GetData_DungeonInfo((int)_dungeonID);
            // With no dungeon row, the count is forced to 0, the slider and input are reset, the
            // block collider is turned on and the run button is disabled.
            if (dungeonInfoPT == null)
            { // 토벌가능한 모드는 아니다.
              // 0으로세팅하고, UI 초기화하고, block 설정하고, 버튼 바꾸고 -> 끝
                _suppressionCnt = 0;
                _refreshSuppressionCnt(_suppressionCnt);
                _setSuppressionBlock(true);
                _refreshBtnState(false);
                return;
            }

            // A nonzero count is allowed only for dungeons the hero has cleared with rank S.
            bool isEnabled = (Singleton<Account>.Instance.DungeonManager.GetClearRankType(_dungeonID) == PParam3.PParamData_One.ClearRankType.Rank_S);
            if (isEnabled == true)
            {
                // DungeonManager가 던전에 진입 가능한지 판단하는 로직을 체크합니다.
                DungeonManager.EnterableDungeonInfo enterableDungeonInfo = Singleton<Account>.Instance.DungeonManager.GetEnterableDungeonInfo(_dungeonID);
                if (enterableDungeonInfo == null)
                {
                    Logger.error("WigSuppression.RefreshUI 가 호출 되었는데 S등급으로 클리어한 던전({0})의 클리어 정보(EnterableDungeonInfo)가 던전 매니저에 없다", _dungeonID);
                    // Returns before redrawing, so the controls keep their previous state.
                    return;
                }

                // 입장 가능한 최대횟수를 계산합니다.
                // MIN(입장 재화 보유수 / 입장비용, 던전 입장권 보유수, 던전 남은 입장 횟수 필수 퀵클리어 횟수)
                int haveCurrencyCnt = Singleton<Account>.Instance.getCurrency(_convertModeTicketTypeToCurrnecyType((PParam3.PParamData_One.ModeTicketType)dungeonInfoPT.EnterCost));
                // The cap is the smallest of four values: the held currency mapped from EnterCost,
                // the held count of QuickClearItemID items, the remaining entries and
                // MAX_DUNGEON_QUICK_CLEAR. For example, currency 7, tickets 3 and remaining 5 give
                // 3 whenever the maximum is at least 3.
                int haveTicketByItemCnt = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(dungeonInfoPT.QuickClearItemID);
                int enterRemainCnt = enterableDungeonInfo.enterRemainCount;
                if (enterableDungeonInfo.InfiniteEnter == true)
                {
                    // With infinite entry, int.MaxValue keeps the remaining count from ever being
                    // the smallest value.
                    enterRemainCnt = int.MaxValue;
                }

                int min = Mathf.Min(haveCurrencyCnt, haveTicketByItemCnt, enterRemainCnt, SharedConstants.MAX_DUNGEON_QUICK_CLEAR);
                // A negative cap is floored to 0, so the Clamp below always receives a valid
                // range.
                if (min < 0) min = 0;

                // _suppressionCnt의 값 범위를.
                _suppressionCnt = Mathf.Clamp(_suppressionCnt, 0, min);
            }
            else
            { // 던전 S 등급 달성 못했으면 0으로 세팅
                _suppressionCnt = 0;
            }

            // 토벌 가능한 던전이라도, 초기화하기 전에 0으로 세팅해야하는 경우가 있다.
            if (dungeonInfoPT.StartType != 1)
            {
                _suppressionCnt = 0; // 던전에 따라 하루에 한번만 가능한 그런것도 있다...
                isEnabled = false;
            }

            // 0이면 토벌 실행 버튼 누르는것을 방지한다.
            if (_suppressionCnt <= 0)
                _refreshBtnState(false);
            else
                _refreshBtnState(isEnabled);

            _refreshSuppressionCnt(_suppressionCnt);
            // The block collider is on exactly when isEnabled is false.
            _setSuppressionBlock(!isEnabled);
        }

        public void OnChangeInputValue(string value)
        {
            int intValue = 0;
            // Text that does not parse as an int, or that equals the current count, causes no
            // change.
            if (int.TryParse(value, out intValue) == false) return;
            if (_suppressionCnt == intValue) return;

            // 인풋값에따라 슬라이드바 위치 조정등 처리.
            _suppressionCnt = Mathf.Clamp(intValue, 0, SharedConstants.MAX_DUNGEON_QUICK_CLEAR);

            _showSuppressionFailReason();
            this.Refresh();
        }

        private void _refreshSuppressionCnt(int suppressionCount)
        {
            // 0~1 범위의 값을 갖는 슬라이더바의 value, input의 값.
            float sliderBarValue = 0.0f;
            if (suppressionCount > 0)
            {
                // The slider maps the count onto 0..1: a count equal to MAX_DUNGEON_QUICK_CLEAR
                // gives 1, and half of it gives 0.5.
                sliderBarValue = (float)suppressionCount
                                 / (float)SharedConstants.MAX_DUNGEON_QUICK_CLEAR;
            }

            _slider.value = sliderBarValue;
            // The input shows the field _suppressionCnt, formatted with N0.
            _input.value = _suppressionCnt.ToString("N0");
        }

        private void _refreshBtnState(bool enable)
        {
            // 토벌 버튼 컬러 재세팅
            Utility.SetColorAtButtonSpriteAndLabel(_suppressionBtn, enable);
            _suppressionBtnHandler.IsEnabled = enable;
        }

        private void _setSuppressionBlock(bool isBlock)
        {
            _blockCollider.enabled = isBlock;
        }

        #region UI Button Callback
        private void _onClickMinusBtn(ButtonHandler buttonHandler)
        {
            // Stops at 0 and shows no fail reason on the way down.
            if (_suppressionCnt <= 0) return;
            _suppressionCnt -= 1;

            this.Refresh();
        }

        private void _onClickPlusBtn(ButtonHandler buttonHandler)
        {
            // Stops at the maximum. The fail reason is shown for the raised count, and Refresh may
            // then clamp it back down.
            if (_suppressionCnt >= SharedConstants.MAX_DUNGEON_QUICK_CLEAR) return;
            _suppressionCnt += 1;

            _showSuppressionFailReason();
            this.Refresh();
        }

        private void _onClickSuppressionBtn(ButtonHandler buttonHandler)
        {
            // Experience and gold from before the request are captured and passed to SetReward
            // together with the reply's values.
            int preExp = Singleton<Account>.Instance.CurrentHeroData.Exp;
            int preGold = Singleton<Account>.Instance.getCurrency(CurrencyType.Gold);

            // The delegate runs when the reply arrives; the final Refresh recomputes the cap from
            // the holdings after the clears.
            Logic.Map.RequestDungeonSuppression(_dungeonID, _suppressionCnt, delegate (int exp, int beyondExp, int gold, List<Shared.QuickClearReward> rewardList) {
                WinSuppressionResult winSuppressionResult =
                    SingletonMB<World>.Instance.getMainUI().GetWindow<WinSuppressionResult>(WinID.SuppressionResult);
                
                if(null != winSuppressionResult)
                {
                    winSuppressionResult.Open(WinID.NONE, true, 0);
                    winSuppressionResult.SetReward(exp, beyondExp, gold, rewardList, preExp, preGold);
                    winSuppressionResult.StartEffect();
                }
                else
                {
                    Logger.error("토벌이 완료 되었는데 WinSuppressionResult를 가져오지 못했다.");
                }


                this.Refresh();
            });
        }
        #endregion

        /// <summary>
        /// 현재 선택한 토벌 횟수에 대해 불가능한 이유를 메시지로 띄워준다.
        /// </summary>
        private void _showSuppressionFailReason()
        {
            DungeonManager dungeonManager = Singleton<Account>.Instance.DungeonManager;

            DungeonManager.ReasonCantSuppression reason;
            // IsEnableSuppression fills reason for the current count. Only the three reasons below
            // push a message, and any other value shows nothing.
            dungeonManager.IsEnableSuppression(_dungeonID, _suppressionCnt, out reason);

            switch (reason)
            {
                case DungeonManager.ReasonCantSuppression.HaveNotEnterCount:
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.RemainingTimesAreNoSufficient);
                    break;

                case DungeonManager.ReasonCantSuppression.HaveNotCurrency:
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.CurrencyIsNoSufficient);
                    break;

                case DungeonManager.ReasonCantSuppression.HaveNotTicket:
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.TicketIsNoSufficient);
                        PParam3.PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo((int)_dungeonID);
                        if (null != dungeonData)
                        {
                            // For dungeons whose Type is 1, a yes/no box is also shown; its first
                            // button runs the item shortcut for QuickClearItemID.
                            if (dungeonData.Type == 1)
                            {
                                int itemID = dungeonData.QuickClearItemID;
                                SingletonMB<MessageBoxManager>.Instance.Show(
                                                                StringTable.GetString(PParam3.PParamData_One._ID_TextTable.RequiredPurchase),
                                                                StringTable.GetString(PParam3.PParamData_One._ID_TextTable.BuyQuickTicket),
                                                                eMessageBox.YesNo,
                                                                "SndUI_Popup_01").setButtonInfo(MessageBox.ButtonType._1,
                                       new System.Action(() =>
                                       {
                                           Logic.Shortcut.Execute(Logic.Shortcut.TargetType.Item, itemID);
                                       }));
                            }
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// Maps a dungeon's EnterCost ticket type to the currency read from the account; an
        /// unmapped type logs an error and returns None.
        /// </summary>
        private CurrencyType _convertModeTicketTypeToCurrnecyType(PParam3.PParamData_One.ModeTicketType modeTicketType)
        {
            switch (modeTicketType)
            {
                case PParam3.PParamData_One.ModeTicketType.MTT_BloodWings:
                    return CurrencyType.BloodWing;

                case PParam3.PParamData_One.ModeTicketType.MTT_ChallengeTicket:
                    return CurrencyType.ChallengeTicket;

                case PParam3.PParamData_One.ModeTicketType.MTT_GoldTicket:
                    return CurrencyType.GoldTicket;

                case PParam3.PParamData_One.ModeTicketType.MTT_ExpTicket:
                    return CurrencyType.ExpTicket;

                case PParam3.PParamData_One.ModeTicketType.MTT_GolemTicket:
                    return CurrencyType.GolemTicket;

                case PParam3.PParamData_One.ModeTicketType.MTT_EliteTicket:
                    return CurrencyType.EliteTickets;
                case PParam3.PParamData_One.ModeTicketType.MTT_RaidTicket:
                    return CurrencyType.RaidTicket;
                case PParam3.PParamData_One.ModeTicketType.MTT_DMAITicket:
                    return CurrencyType.DeathMatchAITicket;
                case PParam3.PParamData_One.ModeTicketType.MTT_DMPVPTicket:
                    return CurrencyType.DeathMatchPVPTicket;
                case PParam3.PParamData_One.ModeTicketType.MTT_MeleeTicket:
                    return CurrencyType.MeleeTicket;
                case PParam3.PParamData_One.ModeTicketType.MTT_AllianceTicket:
                    return CurrencyType.AllianceWarTicket;
                case PParam3.PParamData_One.ModeTicketType.MTT_EventTicket:
                    return CurrencyType.EventTicket;
            }
            Logger.error("모드티켓 타입 {0}는 CurrencyType로 설정되지 않은 타입이다.", modeTicketType);
            return CurrencyType.None;
        }
    }
}
