/*
 * Draws one row of the field boss shop list inside a reusable scroll view. UpdateData fills in the
 * name, item slot and price. _UpdateBuyInfoUI then sets the purchase-limit text, the sold-out
 * marker and the buy button. For daily, weekly and monthly limits it stores the seconds left until
 * the next reset in _remainder_time, and the per-frame update counts that down, redrawing only
 * when the whole-second value changes. Awake wires the buy button and the item slot to the static
 * callbacks, passing the row's current data; a click does nothing while the matching callback is
 * unassigned.
 */
using UnityEngine;

namespace PO.UI
{
    public class FieldBossShopItem : UIReuseScrollViewCell
    {
        //! 구매버튼
        [SerializeField] GameObject _buyButton;
        //! 아이템 슬롯
        [SerializeField] ItemSlot _itemSlot;
        //! 아이템 이름
        [SerializeField] UILabel _title;
        //! 가격 아이콘
        [SerializeField] UITexture _costIcon;
        //! 가격
        [SerializeField] UILabel _costLabel;
        //! 구매제한(남은 구매 가능 횟수)
        [SerializeField] UILabel _remainBuyCount;
        //! 초기화 시간
        [SerializeField] UILabel _resetTime;
        //! 매진 Obj
        [SerializeField] GameObject _soudOut;
        //! 아이템 데이터
        FieldBossShopCellData _cellData;
        //! 카운트 다운 시간
        double _remainder_time;

        /// <summary>
        /// Last whole-second value shown; starting at -1 makes the first update always redraw,
        /// since the countdown never goes below zero.
        /// </summary>
        int _old_time = -1;

        /// <summary>
        /// Static, so one handler serves every row; any code can assign it, but only this class can
        /// read it.
        /// </summary>
        public static System.Action<FieldBossShopCellData> ItemBuyClickCallback
        {
            private get; set;
        }
        /// <summary>
        /// Receives the goods' own CostType and Param when the item slot is clicked.
        /// </summary>
        public static System.Action<PParam3.PParamData_One.CostType, int> ItemDetailClickCallback
        {
            private get; set;
        }

        /// <summary>
        /// Chooses UpdateType.Update in the base constructor; the countdown in update relies on
        /// this per-frame call.
        /// </summary>
        public FieldBossShopItem()
            : base(UpdateType.Update) { }

        void Awake()
        {
            // UseOffset is turned off on both handlers; each click forwards whatever _cellData
            // holds at click time.
            ButtonHandler.Click(_buyButton, e =>
            {
                _ClickBuyItem();
            }).UseOffset = false;

            ButtonHandler.Click(_itemSlot.gameObject, e =>
            {
                _ClickDetailInfo();
            }).UseOffset = false;
        }

        //! 업데이트. 카운트 다운 시간을 줄임.
        public override void update(float elapsed_time)
        {
            // Counts down and clamps at zero. Truncating to int means 59.7 s shows as 59, and the
            // label changes only when the integer part drops, not every frame.
            _remainder_time -= elapsed_time;
            if(_remainder_time < 0)
                _remainder_time = 0;

            if (_old_time != (int)_remainder_time)
            {
                _old_time = (int)_remainder_time;
                _ShowBuyLimitTime(_old_time);
            }
        }

        //! 초기화 시간을 표시함.
        void _ShowBuyLimitTime(float remainder_time)
        {
            // Clamps again so a direct call with negative seconds still shows zero.
            if (remainder_time < 0)
                remainder_time = 0;

            System.TimeSpan time_span = System.TimeSpan.FromSeconds(remainder_time);
            _resetTime.text = Utility.GetRemainTimeToString(time_span);
        }

        //! 아이템(한줄)의 데이터를 UI에 갱신합니다.
        public override void UpdateData(IReuseCellData cellData)
        {
            // For any other cell data type the cast gives null and the next line throws, so
            // callers must pass FieldBossShopCellData.
            _cellData = cellData as FieldBossShopCellData;
            ShopGoodsInfo goodsInfo = _cellData.ShopGoodsInfo;
            Shared.CostSet itemCostSet = goodsInfo.ShopGoods.GoodsInfo;

            _title.text = Logic.Shop.GetGoodsName(goodsInfo.ShopGoods);

            // A failed slot setup is only logged; the rest of the row is still filled in.
            if (false == _itemSlot.SetInfo(itemCostSet.Param, itemCostSet.Amount))
                Logger.error(@"{0} 상품의 slot 셋팅 실패!!", _title.text);


            // In-app purchase goods show the preformatted DisplayPrice with no currency icon.
            // Other goods map the price type and param to a currency icon and show Amount grouped
            // with no decimals, e.g. 12500 becomes "12,500" in a culture that groups with commas.
            if (goodsInfo.IsIAPGoods)
            {
                _costIcon.gameObject.SetActive(false);

                _costLabel.text = goodsInfo.DisplayPrice;
            }
            else
            {
                _costIcon.gameObject.SetActive(true);

                string goodsIconName = Logic.Shop.getCurrencyIconName(
                    CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)goodsInfo.ShopGoods.PriceInfo.Type, goodsInfo.ShopGoods.PriceInfo.Param));

                _costIcon.mainTexture = ResourceManager.Instance.GetIcon(goodsIconName);
                _costLabel.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", goodsInfo.ShopGoods.PriceInfo.Amount);
            }

            // The limit UI runs last because it decides whether the buy button and the sold-out
            // marker are visible.
            _UpdateBuyInfoUI(
                _cellData.ShopGoodsInfo.ShopGoods, 
                _cellData.ServerTimeNow, 
                _cellData.DailyResetTime);
        }

        //! 구매 제한 관련 UI.
        void _UpdateBuyInfoUI(Shared.ShopGoods shopGoods, System.DateTime serverTimeNow, System.DateTime dailyResetTime)
        {
            // The format string is chosen per limit type; timed limits fill it in later with the
            // remaining and total counts.
            string remainBuyTextTable = string.Empty;

            switch ((PParam3.PParamData_One.BuyLimitType)shopGoods.BuyLimitType)
            {
                case PParam3.PParamData_One.BuyLimitType.BLT_NoneType:
                    //구매제한없음
                    remainBuyTextTable = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_UNLIMITED);
                    _remainBuyCount.text = remainBuyTextTable;
                    _resetTime.enabled = false;
                    _soudOut.gameObject.SetActive(false);
                    _buyButton.gameObject.SetActive(true);
                    break;
                case PParam3.PParamData_One.BuyLimitType.BLT_Day:
                    //매일 무한 - localPlayer.OnUserUpdatedUserData에서 시간 체크해서 다시 업데이트 되도록 함.
                    remainBuyTextTable = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_DAY);

                    // Seconds from server time to the next reset at the reset time's hour and
                    // minute. Week passes Monday and Month uses the helper for the first day of
                    // the month.
                    System.TimeSpan remainTimeDaily = Utility.GetClosestRemainTime_TimeOfDay(serverTimeNow, dailyResetTime.Hour, dailyResetTime.Minute);
                    _remainder_time = remainTimeDaily.TotalSeconds;

                    break;
                case PParam3.PParamData_One.BuyLimitType.BLT_Week:
                    //주 고정 - localPlayer.OnUserUpdatedUserData에서 시간 체크해서 다시 업데이트 되도록 함.
                    remainBuyTextTable = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_WEEK);

                    System.TimeSpan remainTimeWeekly = Utility.GetClosestRemainTime_DayOfWeek(serverTimeNow, System.DayOfWeek.Monday, dailyResetTime.Hour, dailyResetTime.Minute);
                    _remainder_time = remainTimeWeekly.TotalSeconds;

                    break;
                case PParam3.PParamData_One.BuyLimitType.BLT_Month:
                    //월 고정 - localPlayer.OnUserUpdatedUserData에서 시간 체크해서 다시 업데이트 되도록 함.
                    remainBuyTextTable = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_MONTH);

                    System.TimeSpan remainTimeMonthly = Utility.GetClosestRemainTime_FristDayOfMonth(serverTimeNow, dailyResetTime.Hour, dailyResetTime.Minute);
                    _remainder_time = remainTimeMonthly.TotalSeconds;
                    break;
                // Unknown limit types hide both the buy button and the sold-out marker, log an
                // error, and return before the shared timed-limit block.
                default:
                    _soudOut.gameObject.SetActive(false);
                    _buyButton.gameObject.SetActive(false);

                    _resetTime.enabled = false;
                    Logger.error("FieldBossShopItem, 구현되지 않은 상점 판매타입. {0}", (PParam3.PParamData_One.BuyLimitType)shopGoods.BuyLimitType);
                    return;
            }

            // Only the three timed types reach this block with a freshly set _remainder_time; the
            // unlimited text set earlier is left alone.
            if (shopGoods.BuyLimitType == (int)PParam3.PParamData_One.BuyLimitType.BLT_Day ||
                shopGoods.BuyLimitType == (int)PParam3.PParamData_One.BuyLimitType.BLT_Week ||
                shopGoods.BuyLimitType == (int)PParam3.PParamData_One.BuyLimitType.BLT_Month)
            {
                _resetTime.enabled = true;
                _ShowBuyLimitTime((float)_remainder_time);

                // Remaining is BuyLimitValue1 minus BuyLimitUserCount. For example, a limit of 5
                // with 5 bought gives 0, which counts as sold out; a negative result also counts
                // as sold out.
                bool bSoldOut = (shopGoods.BuyLimitValue1 - shopGoods.BuyLimitUserCount) <= 0;
                
                // {0} gets the remaining count and {1} the limit, e.g. 2 and 5 when 3 of 5 have
                // been bought.
                _remainBuyCount.text = string.Format(remainBuyTextTable, 
                    shopGoods.BuyLimitValue1 - shopGoods.BuyLimitUserCount, 
                    shopGoods.BuyLimitValue1);

                _buyButton.gameObject.SetActive(true);

                if (bSoldOut)
                {
                    _soudOut.gameObject.SetActive(true);
                    _buyButton.gameObject.SetActive(false);
                }
                else
                {
                    _soudOut.gameObject.SetActive(false);
                    _buyButton.gameObject.SetActive(true);
                }
            }
        }

        //! 구매 버튼을 클릭
        void _ClickBuyItem()
        {
            if (null != ItemBuyClickCallback)
                ItemBuyClickCallback(_cellData);
        }

        //! 아이템 상세창을 표시함.
        void _ClickDetailInfo()
        {
            // The detail callback gets the goods' type and param, not the price's.
            PParam3.PParamData_One.CostType costType = (PParam3.PParamData_One.CostType)_cellData.ShopGoodsInfo.ShopGoods.GoodsInfo.Type;
            if (null != ItemDetailClickCallback)
                ItemDetailClickCallback(costType, _cellData.ShopGoodsInfo.ShopGoods.GoodsInfo.Param);
        }
    }
}
