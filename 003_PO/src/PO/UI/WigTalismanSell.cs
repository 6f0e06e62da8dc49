/*
 * Shows the talismans currently picked for sale in the account's shared talisman selection, with
 * their count and total gold value, and lets the user pick more by grade, deselect one, clear all,
 * or confirm the sale. Refresh is the single redraw path. It reads the selection, sums each item's
 * SellGoldPrice from the item table, rebuilds the grid, buttons and labels, and caches the sum in
 * _price for the confirmation box. Because the selection lives on the account rather than in this
 * widget, every change made here is followed by Refresh and, where the owner must also redraw, by
 * the have-item-area callback.
 */
using System;
using System.Collections.Generic;
using Shared;
using UnityEngine;

namespace PO.UI
{
    public class WigTalismanSell : Widget
    {
        [SerializeField] private GameObject _button_GradeSell;
        [SerializeField] private GameObject _button_Sell;
        [SerializeField] private GameObject _button_close;
        [SerializeField] private GameObject _button_selectCancel;
        [SerializeField] private WigScrollView _wigSelectedTalismanArea;
        [SerializeField] private GameObject _guide;
        [SerializeField] private UILabel _subGuideLabel;
        [SerializeField] private UILabel _labelSlotCount;
        [SerializeField] private UILabel _totalCount;
        [SerializeField] private UILabel _totalPrice;

        /// <summary>
        /// Set by Open, replacing any earlier callback; Close runs it after the selection has
        /// already been cleared.
        /// </summary>
        private Action _closeCallback;
        /// <summary>
        /// Run after Refresh by RefreshWithHaveItemArea and _SlotTouchedCallback so the owner can
        /// redraw its own list; when null, only this panel updates.
        /// </summary>
        private Action _refreshHaveItemAreaCallback;

        /// <summary>
        /// Only assigned in Awake, which is why Refresh checks it for null before enabling or
        /// disabling the sell button.
        /// </summary>
        private ButtonHandler _sellButton;

        // 판매가격
        private int _price;
        private int _sell_count;

        public WigTalismanSell()
            : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_button_GradeSell, e =>
            {
                var window = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ItemGradeSelector) as WinItemGradeSelector;
                // The selector receives the remaining room rather than the full limit: with a
                // limit of 50 and 12 already selected it would allow 38 more.
                window.Init(true, WinBag.eTabCategory.Weapon, SharedConstants.TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX - Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Count, true);
                window.SetLabel(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_SELECT_GRADE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_SELECT_GRADE_SELL),
                                StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_SELL_IMPOSSIBLE_GUIDE));

                // The selector changes the shared selection, so closing it must redraw this panel
                // and notify the owner.
                window.SetCloseCallback(RefreshWithHaveItemArea);
                window.Open(WinID.NONE, true, 0, false);
            });

            _sellButton = ButtonHandler.Click(_button_Sell, e =>
            {
                // A talisman counts as enchanted with EnchantLevel above 0; together with the
                // regrade check below, either one switches the dialog text to the warning variant.
                bool isEnchanted = Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Find(v => v.EnchantLevel > 0) != null;
                bool isReGraded = Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Find(v => v.TalismanLvGroup > 1) != null; // 팔찌 강화 결과로 재분류 되었을때 판매 경고 메세지를 위해

                var h = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_SELL_01);
                var t = isEnchanted || isReGraded ? StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_SELL_02) : StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_SELL_01);

                // Buttons 1 and 2 are combined as flags, giving a confirm and a cancel button.
                var messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", (int)MessageBox.ButtonType._1 | (int)MessageBox.ButtonType._2, true, 980);
                messageBox.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_SELL_01));
                // Both the price and the count text come from the last Refresh rather than being
                // recomputed here.
                messageBox.init(CurrencyType.Gold, _price, t, false, _totalCount.text);
                messageBox.SetWarning(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_SELL_IMPOSSIBLE_GUIDE), true);

                messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
                {
                    // The network response indicator is shown before the request; once the sale
                    // completes, Refresh redraws from whatever the selection then holds.
                    Singleton<Manager>.Instance.ShowNetworkResponse();

                    Logic.Talisman.Req_TalismanSell(() => Refresh());
                });

                // 취소는 아무것도 아님
                messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
            });

            ButtonHandler.Click(_button_close, (e) =>
            {
                Close();
            });

            ButtonHandler.Click(_button_selectCancel, (e) =>
            {
                // Clearing the whole selection affects the owner's list too, hence the combined
                // refresh.
                Singleton<Account>.Instance.TalismanContainer.ClearSelectTalisman();
                RefreshWithHaveItemArea();
            });

            _subGuideLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_TALISMAN_SELECT_GUIDE_02, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX);
            // Draws the empty or filled state once, so the panel is correct before any Open call.
            Refresh();
        }

        public void Open(Action closeCallback)
        {
            gameObject.SetActive(true);

            // Activation happens before Refresh so the redraw targets a visible hierarchy.
            _closeCallback = closeCallback;

            Refresh();
        }

        public void Close()
        {
            gameObject.SetActive(false);

            // Clearing here means the next Open always starts with an empty selection.
            Singleton<Account>.Instance.TalismanContainer.ClearSelectTalisman();

            if (_closeCallback != null)
            {
                _closeCallback();
            }
        }

        public void Refresh()
        {
            var data = Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman();
            var deconData = new List<ItemTalismanHaveCellData>();
            int totalSellGoldPrice = 0;
            // The sum is built item by item: three selected talismans priced 100, 100 and 250 give
            // 450.
            for (int j = 0; j < data.Count; ++j)
            {
                var pparam = PParam.Instance.GetData_Item(data[j].PParamID);

                totalSellGoldPrice += pparam.SellGoldPrice;

                // The loop index j is passed as the cell's position in the grid.
                var itemData = new ItemTalismanHaveCellData(j, data[j]);
                deconData.Add(itemData);
            }

            if (_sellButton != null)
            {
                // The sell button is enabled only when at least one talisman is selected.
                _sellButton.IsEnabledWithColor = deconData.Count != 0;
                Utility.SetColorAtButtonSpriteAndLabel(_button_Sell, _sellButton.IsEnabled, true, "button_1_1", "button_1_2");
            }

            // The empty state shows the guide and the close button; the filled state swaps in the
            // grid and the select-cancel button, so only one of these two buttons is ever visible.
            if (deconData.Count == 0)
            {
                _wigSelectedTalismanArea.gameObject.SetActive(false);
                _guide.SetActive(true);

                _button_selectCancel.SetActive(false);
                _button_close.SetActive(true);
            }
            else
            {
                _wigSelectedTalismanArea.gameObject.SetActive(true);
                _guide.SetActive(false);

                _button_selectCancel.SetActive(true);
                _button_close.SetActive(false);

                // The grid is rebuilt and its callbacks re-registered on every non-empty refresh,
                // because the selection may have changed size.
                _wigSelectedTalismanArea.BuildHaveItemGrid(deconData);
                _wigSelectedTalismanArea.SetScrollviewSlotCallback(_SlotTouchedCallback, _OnUpdateHaveItem);
                _wigSelectedTalismanArea.UpdateAllCellData();
            }

            _price = totalSellGoldPrice;

            var ttl = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_TOTAL_COUNT);
            var culture = Utility.GetCultureInfo();
            // Counts use culture-aware thousands separators, so 1234 becomes "1,234" where the
            // culture groups with commas.
            _totalCount.text = string.Format(ttl, deconData.Count.ToString("#,##0", culture));
            _totalPrice.text = totalSellGoldPrice.ToString("#,##0", culture);

            _SetLabelCount(deconData.Count, SharedConstants.TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX);
        }

        public void SetRefreshHaveItemAreaCallback(Action callback)
        {
            _refreshHaveItemAreaCallback = callback;
        }

        public void RefreshWithHaveItemArea()
        {
            Refresh();

            if (_refreshHaveItemAreaCallback != null)
            {
                _refreshHaveItemAreaCallback();
            }
        }

        /// <summary>
        /// Touching a filled slot removes that talisman from the selection; slots reporting the
        /// invalid item index are ignored.
        /// </summary>
        private void _SlotTouchedCallback(UIReuseScrollViewCell base_slot, IReuseCellData base_data)
        {
            var cellData = base_data as ItemTalismanHaveCellData;
            var item_slot = base_slot as ItemSlot;

            if (item_slot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                return;
            }

            Singleton<Account>.Instance.TalismanContainer.RemoveSelectTalisman(cellData.TalismanData);

            Refresh();

            if (_refreshHaveItemAreaCallback != null)
            {
                _refreshHaveItemAreaCallback();
            }
        }

        private void _OnUpdateHaveItem(UIReuseScrollViewCell base_slot, IReuseCellData base_data)
        {
            var cellData = base_data as ItemTalismanHaveCellData;
            var item_slot = base_slot as ItemSlot;

            if (cellData.PParamData == null)
            {
                // Cells without item-table data are cleared instead of drawn.
                item_slot.EmptySlot();
                return;
            }

            // The grade shown comes from the talisman's TalismanLvGroup, not from the item table
            // entry.
            item_slot.SetGrade(cellData.TalismanData.TalismanLvGroup);
            item_slot.SetIcon(cellData.PParamData.IconName);
        }

        private void _SetLabelCount(int currentCount, int bagMax)
        {
            // The color is reset to white on every call because any red highlight is carried by
            // markup inside the text.
            _labelSlotCount.color = Utility.hexToColor("FFFFFFFF");

            if (currentCount >= bagMax)
            {
                // When the count reaches or exceeds the limit, only the current count is marked
                // red: 50 of 50 shows "50 / 50" with the first 50 in red.
                _labelSlotCount.text = string.Format("[FF0000FF]{0}[-] / {1}", currentCount, bagMax);
            }
            else
            {
                _labelSlotCount.text = string.Format("{0} / {1}", currentCount, bagMax);
            }
        }
    }
}
