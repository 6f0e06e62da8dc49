/*
 * Shows the items the player has marked for selling, with their total count and gold price, and
 * sends the sell request after a confirmation dialog. The selection itself lives in the account's
 * item container. This widget reads it on every Refresh and edits it through the clear button,
 * through removing a touched slot, and through the grade selector window it opens. Refresh
 * rebuilds the grid, the totals, the warning flag and the sell button state from that list. Any
 * change made here is followed by the optional refresh callback, so that the owner's full item
 * area stays in step.
 */
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using JsonFx;
using PParam3;

using System;
using System.Linq;
using PO.Logic;

namespace PO.UI
{
    public class WigItemSell : Widget
    {
        [SerializeField] private GameObject _button_GradeSell;
        [SerializeField] private GameObject _button_Sell;
        [SerializeField] private GameObject _button_close;
        [SerializeField] private GameObject _button_selectCancel;
        [SerializeField] private WigHaveItemArea _wigHaveArea;
        [SerializeField] private GameObject _guide;
        [SerializeField] private UILabel _subGuideLabel;
        [SerializeField] private UILabel _totalCount;
        [SerializeField] private UILabel _totalPrice;

        /// <summary>
        /// Invoked by Close after the widget hides itself. It is set again on each Open.
        /// </summary>
        private System.Action _closeCallback;
        /// <summary>
        /// Optional hook, called after every selection change made from this widget, so that the
        /// owner can redraw its own list of items.
        /// </summary>
        private System.Action _refreshHaveItemAreaCallback;
        /// <summary>
        /// Passed to the grade selector so that bulk selection works on the bag tab that is
        /// currently shown.
        /// </summary>
        private WinBag.eTabCategory _currentTab;

        private ButtonHandler _sellButton;
        /// <summary>
        /// Refresh counts one grid row step for every fourth selected index above this value and
        /// passes that count to FocusNewSlot.
        /// </summary>
        private int _focusCount_Sell = 11;
        /// <summary>
        /// Gold total from the last Refresh, shown in the sell confirmation dialog.
        /// </summary>
        private int _price = 0;
        /// <summary>
        /// Set by Refresh when any selected item has Magic grade or higher, or has an enchant level
        /// above zero. It switches the confirmation text to the warning message.
        /// </summary>
        private bool _isWarning = false;

        public WigItemSell() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            
            // 일괄 선택
            ButtonHandler.Click(_button_GradeSell, e =>
            {
                var gradeSelector = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ItemGradeSelector) as WinItemGradeSelector;
                // The last argument is the number of free selection places. For example, with a
                // maximum of 50 and 12 items already picked, the selector is allowed to add 38
                // more.
                gradeSelector.Init(false, _currentTab, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX - Singleton<Account>.Instance.ItemContainer.GetSelectItemList().Count);

                gradeSelector.SetLabel(
                StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_GRADESELECT),
                StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_GRADESELECT_SELL_INFO),
                StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_GRADESELECT_WARNING));

                // Once the selector closes, both this widget and the owner's item area redraw
                // against the changed selection.
                gradeSelector.SetCloseCallback(_refreshWithHaveItemArea);
                gradeSelector.Open(WinID.NONE, true);
            });
            _sellButton = ButtonHandler.Click(_button_Sell, e =>
            {
                var _title = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_AUCTION_TAB_SELL);
                var _messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", 6, true, 980);
                _messageBox.setTitle(_title);
                // The dialog is given the gold currency, the price, the chosen question or warning
                // text, and the count label text that Refresh already formatted.
                _messageBox.init(CurrencyType.Gold, _price,
                _isWarning ? StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_GRADE_WARNING)
                                : StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_QUESTION), false, _totalCount.text);
                // Confirm sends the container's current selection list, read at the moment of the
                // click, in a single multi-sell request.
                _messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () => { Logic.Items.RequestMultiSellItem(Singleton<Account>.Instance.ItemContainer.GetSelectItemList(), 0); });
                _messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
            }
            );
            ButtonHandler.Click(_button_close, e =>
            {
                Close();
            });
            ButtonHandler.Click(_button_selectCancel, e =>
            {
                // Clears the whole selection, then redraws here and in the owner's area, exactly
                // as the grade selector's close does.
                Singleton<Account>.Instance.ItemContainer.ClearSelectItemList();
                _refreshWithHaveItemArea();
            });
            // Inserts the selection maximum into the limit text, once at Awake.
            _subGuideLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_LIMIT, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX);
            Refresh();
        }
        /// <summary>
        /// Shows the widget and replaces the close callback. It redraws at once, because the
        /// selection may have changed while the widget was hidden.
        /// </summary>
        public void Open(System.Action closeCallback)
        {
            gameObject.SetActive(true);
            _closeCallback = closeCallback;
            Refresh();
        }

        public void SetCurrentTab(WinBag.eTabCategory tab)
        {
            _currentTab = tab;
        }
        
        /// <summary>
        /// Hides the widget first, then notifies the owner through the callback given to Open, if
        /// there is one.
        /// </summary>
        public void Close()
        {
            gameObject.SetActive(false);

            if (_closeCallback != null)
            {
                _closeCallback();
            }
        }
        /// <summary>
        /// Rebuilds everything from the container's selection list. Each index is resolved to an
        /// item, and indexes that no longer resolve are skipped, so they add nothing to the count,
        /// the price or the warning.
        /// </summary>
        public void Refresh()
        {
            var goFocusCount = 0;
            var selectItemList = Singleton<Account>.Instance.ItemContainer.GetSelectItemList();
            var selectedItems = new List<Item>();
            int price = 0;

            string bagMessageTotalCount;
            System.Globalization.CultureInfo ci;

            // Reset on every pass, so that removing the last risky item clears the warning.
            _isWarning = false;
            for (int i = 0; i < selectItemList.Count; i++)
            {
                var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(selectItemList[i]);
                if (item != null)
                {
                    selectedItems.Add(item);

                    // Only indexes 12, 16, 20 and so on can count. With 17 selected items, indexes
                    // 12 and 16 qualify, so goFocusCount becomes 2.
                    if (i % 4 == 0 && i > _focusCount_Sell) // 4개일 때 줄 이동했다고 체크 후 줄 갯수가 현재 갯수보다 클 때 이동
                        goFocusCount++;

                    // The price is multiplied by the stack size. For example, a 100-gold item
                    // stacked 3 plus a 50-gold single item gives 350.
                    price += item.Data.SellGoldPrice * item.ItemStack;

                    if (item.Data.Grade >= (int)Item.eGradeType.Magic
                        || item.EnchantLV > 0)
                    {
                        _isWarning = true;
                    }

                }
            }

            // The null check lets Refresh run even before Awake has created the sell button
            // handler. Selling is enabled only when at least one selected item resolved.
            if (_sellButton != null)
            {
                _sellButton.IsEnabledWithColor = selectedItems.Count == 0 ? false : true;
                Utility.SetColorAtButtonSpriteAndLabel(_button_Sell, _sellButton.IsEnabled, true, "button_1_1", "button_1_2");
            }

            // With nothing selected, the guide and the close button are shown. With a selection,
            // the grid and the cancel button take their place.
            if (selectedItems.Count == 0)
            {
                _wigHaveArea.gameObject.SetActive(false);
                _guide.SetActive(true);
                _button_selectCancel.SetActive(false);
                _button_close.SetActive(true);
            }
            else
            {
                _wigHaveArea.gameObject.SetActive(true);
                _guide.SetActive(false);
                _button_selectCancel.SetActive(true);
                _button_close.SetActive(false);

                // Slot touches remove that item from the selection, and the data callback fills
                // each slot that the grid reuses.
                _wigHaveArea.SetSlotCallback(_slotTouchedCallback, null, _slotUpdateDataCallback);
                _wigHaveArea.BuildHaveItemGrid(selectedItems);

                _wigHaveArea.FocusNewSlot(goFocusCount);
            }

            // Capacity is shown against the selection maximum in both states, including the empty
            // one.
            _wigHaveArea.SetBagSize(selectedItems.Count, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX, false);


            _price = price;
            bagMessageTotalCount = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_TOTAL_COUNT);
            ci = Utility.GetCultureInfo();
            // Counts and prices are grouped by the culture from Utility, so 1234567 is shown as
            // 1,234,567 under a comma-grouping culture.
            _totalCount.text = string.Format(bagMessageTotalCount, selectedItems.Count.ToString("#,##0", ci));
            _totalPrice.text = price.ToString("#,##0", ci);
        }
        /// <summary>
        /// Registers the hook that runs after selection changes made from this widget.
        /// </summary>
        public void SetRefreshHaveItemAreaCallback(System.Action callback)
        {
            _refreshHaveItemAreaCallback = callback;
        }

        private void _refreshWithHaveItemArea()
        {
            Refresh();
            if (_refreshHaveItemAreaCallback != null)
                _refreshHaveItemAreaCallback();
        }

        /// <summary>
        /// Touching a slot removes its item from the selection. Slots with no item index are
        /// ignored.
        /// </summary>
        private void _slotTouchedCallback(ItemSlot slot)
        {
            if (slot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
                return;

            Singleton<Account>.Instance.ItemContainer.RemoveSelectItem(slot.GetItemIdx());
            Refresh();
            if (_refreshHaveItemAreaCallback != null)
                _refreshHaveItemAreaCallback();
        }

        /// <summary>
        /// Fills one reused grid cell. The cast result is stored on the slot even when it is null,
        /// and nothing is drawn in that case.
        /// </summary>
        private void _slotUpdateDataCallback(ItemSlot slot, IReuseCellData cellData)
        {
            var slotData = cellData as ItemCellData;
            slot.RefItemCellData = slotData;

            if (slot.RefItemCellData == null)
                return;

            // Empty cells are cleared and their badge, equip marker and look are reset.
            if (slot.RefItemCellData.isEmpty)
            {
                slot.EmptySlot();
                slot.SetBadge(BadgeState.Hide);
                slot.SetNowEquip(false);
                slot.Refresh();
            }
            else
            {
                var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);
                slot.EmptySlot();
                // Equipment shows its enchant level, extra level, max-enchant flag, equipped
                // marker and sockets.
                if (item.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment)
                {
                    slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, item.EnchantLV, (int)item.ExtraLevel, ItemHelper.IsEnchantMax(item), false);
                    slot.SetNowEquip(item.IsEquipped());
                    slot.SetSockets(item); //소켓 표시
                }
                else if ((int)item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Pet)
                {
                    slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, item.EnchantLV, (int)item.ExtraLevel, false);
                    slot.SetLock(item.IsLock);
                    slot.SetClass(false, PParamData_One._ID_Hero.H_Empty);
                }
                else if ((int)item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Relic
                        || (int)item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_EnchantStone
                        || (int)item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_EnchantSealStone)
                {
                    // For relics and enchant stones, the enchant level comes from
                    // Items.GetImmortalDBEnchantLv instead of item.EnchantLV.
                    int EnchantLv = PO.Logic.Items.GetImmortalDBEnchantLv(item);
                    slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, EnchantLv, (int)item.ExtraLevel, false);
                    slot.SetLock(item.IsLock);
                    slot.SetClass(false, PParamData_One._ID_Hero.H_Empty);
                }
                else
                    slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, 0, 0, false, false);
            }
        }
    }
}
