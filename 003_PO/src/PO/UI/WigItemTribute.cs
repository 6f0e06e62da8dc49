/*
 * Panel where the player picks bag items to donate to the guild as tribute points. The selection
 * itself lives in the account's item container; this widget keeps only per-item partial stack
 * counts in _stackItemDict. Refresh recomputes everything from those two sources: it drops items
 * with no tribute value, totals the points, sets the warning flag, toggles buttons and the guide,
 * rebuilds the item grid and shows today's used-plus-selected points against the daily limit. The
 * sell button asks for confirmation and sends the donation request. It then refetches tribute
 * info, refreshes, and closes the panel once the daily limit is reached. Owners receive callbacks
 * on close and whenever the bag view needs redrawing.
 */
namespace PO.UI
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class WigItemTribute : Widget
    {
        [SerializeField]
        private GameObject _button_GradeSell;
        [SerializeField]
        private GameObject _button_Sell;
        [SerializeField]
        private GameObject _button_close;
        [SerializeField]
        private GameObject _button_selectCancel;
        [SerializeField]
        private WigHaveItemArea _wigHaveArea;
        [SerializeField]
        private GameObject _guide;
        [SerializeField]
        private UILabel _subGuideLabel;
        [SerializeField]
        private UILabel _tributeDailyNumber;
        [SerializeField]
        private UILabel _totalCount;
        [SerializeField]
        private UILabel _totalPrice;
        /// <summary>
        /// Total points of the current selection from the last Refresh, shown in the confirmation
        /// box.
        /// </summary>
        private int _price;
        private int _dailyItemTributeLimit;
        /// <summary>
        /// Position threshold for grid focus: Refresh counts selected positions above it that are
        /// multiples of 4.
        /// </summary>
        private int _focusCount_Sell = 11;
        /// <summary>
        /// Shared out-target for dictionary lookups in the confirm loop and in Refresh. It holds no
        /// state between calls.
        /// </summary>
        private int _tmpStackCount;
        /// <summary>
        /// True when the last Refresh found a selected item with grade 2 or higher or an enchant
        /// level above zero. It picks the warning text in the confirmation box.
        /// </summary>
        private bool _isWarning;
        /// <summary>
        /// Set by the grade selector's yes button and read by the next Refresh to check the daily
        /// limit, which then resets it.
        /// </summary>
        private bool _isGradeSell;
        private WinBag.eTabCategory _currentTab;
        private Action _closeCallback;
        private Action _refreshHaveItemAreaCallback;
        private Action _refreshTributeStateCallback;
        private ButtonHandler _sellButton;

        /// <summary>
        /// Maps an item idx to the partial stack count chosen for donation. Items absent here
        /// donate their full ItemStack.
        /// </summary>
        private Dictionary<long, int> _stackItemDict = new Dictionary<long, int>();

        private const string TRIBUTE_ICON_NAME = "ETC/ETC_guild_Tributepoint";
        private const string TRIBUTE_DAILY_POINT_FORMAT = "{0} / {1}";

        public WigItemTribute() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_button_GradeSell, e =>
            {
                WinItemGradeSelector winGrade = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ItemGradeSelector) as WinItemGradeSelector;
                // The selector is limited to the free selection capacity: with 5 items already
                // picked, it may add up to the max minus 5.
                winGrade.Init(false, _currentTab, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX - Singleton<Account>.Instance.ItemContainer.GetSelectItemList().Count);
                winGrade.SetLabel(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_GRADESELECT), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_GRADESELECT_SELL_INFO),
                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_GRADESELECT_WARNING));
                winGrade.SetYesBtnCallback(() =>
                {
                    _isGradeSell = true;
                });
                // Closing the selector refreshes this panel, which is where the _isGradeSell flag
                // is consumed.
                winGrade.SetCloseCallback(_refreshWithHaveItemArea);
                winGrade.Open();
            });

            _sellButton = ButtonHandler.Click(_button_Sell, e =>
            {
                string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_TRIBUTE_ITEM);
                MessageBoxUseCost mb = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", 6, true, 980);
                mb.setTitle(title);
                // The box shows the price and count label from the most recent Refresh.
                mb.init(TRIBUTE_ICON_NAME, _price, _isWarning ?
                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_TRIBUTE_MESSAGE_ITEM_GRADE_WARNING) : StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_TRIBUTE_MESSAGE_ITEM_INFO), _totalCount.text);
                mb.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
                {
                    List<Shared.TributeItemData> tributeItemArr = new List<Shared.TributeItemData>();
                    List<long> idxs = Singleton<Account>.Instance.ItemContainer.GetSelectItemList();

                    Item item = null;
                    Shared.TributeItemData tributeItem = null;
                    // Each selected idx becomes one donation entry. Idxs that no longer resolve to
                    // an item are logged and left out rather than sent.
                    foreach (long idx in idxs)
                    {
                        item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(idx);
                        if (item == null)
                            Logger.error("없는 아이템에 대한 데이터 접근!! 길드 공물 대상으로 선택할 수 없습니다!!");
                        else
                        {
                            tributeItem = new Shared.TributeItemData();
                            tributeItem.ItemIDX = item.Idx;
                            // A partial count from _stackItemDict wins over the item's full stack,
                            // matching how Refresh priced it.
                            if(_stackItemDict.TryGetValue(item.Idx, out _tmpStackCount))
                                tributeItem.stack = _tmpStackCount;
                            else
                                tributeItem.stack = item.ItemStack;
                            tributeItemArr.Add(tributeItem);
                        }
                    }

                    PO.Logic.Guild.Req_GuildTributeDonationPoint(Shared.TributeCostType.Item, tributeItemArr, () =>
                    {
                        // After a successful donation, the selection and partial counts are
                        // cleared before the tribute info is refetched, so the redraw starts
                        // empty.
                        Singleton<Account>.Instance.ItemContainer.ClearSelectItemList();
                        _stackItemDict.Clear();
                        PO.Logic.Guild.Req_GuildTributeInfo(() =>
                        {
                            _refreshWithHaveItemArea();
                            if (_refreshTributeStateCallback != null)
                                _refreshTributeStateCallback();

                            PParam3.PParamData_One.Data_TributePoint data = PParam.Instance.GetData_TributePoint(8);
                            int remainCost = data.DailyLimit;
                            int accumCost = 0;
                            // Uses the first donation-count entry with cost type 3. With none
                            // present, the accumulated value stays 0 and the panel stays open.
                            foreach(Shared.TributeDonationCount c in Singleton<Account>.Instance.GuildContainer.GuildTributeDonationCountList)
                            {
                                if(c.CostType == 3)
                                {
                                    accumCost = c.Count;
                                    break;
                                }
                            }
                            // Reaching the daily limit closes the panel, which also runs the
                            // owner's close callback.
                            if(accumCost >= remainCost)
                                Close();
                        });
                    });
                });
                mb.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
            });

            ButtonHandler.Click(_button_close, e =>
            {
                Close();
            });

            ButtonHandler.Click(_button_selectCancel, e =>
            {
                Singleton<Account>.Instance.ItemContainer.ClearSelectItemList();
                _stackItemDict.Clear();
                _refreshWithHaveItemArea();
            });

            _subGuideLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_MESSAGE_TRIBUTE_ITEM_LIMIT, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX);

            PParam3.PParamData_One.Data_TributePoint data_Point = PParam.Instance.GetData_TributePoint(8);
            _dailyItemTributeLimit = data_Point.DailyLimit;

            // The initial refresh builds the panel from whatever selection the container already
            // holds.
            Refresh();
        }

        public void Open(Action closeCallback)
        {
            // Each opening starts from an empty selection with no partial counts.
            Singleton<Account>.Instance.ItemContainer.ClearSelectItemList();
            _stackItemDict.Clear();
            base.gameObject.SetActive(true);

            _closeCallback = closeCallback;

            Refresh();
        }

        public void SetCurrentTab(WinBag.eTabCategory tab)
        {
            _currentTab = tab;
        }

        public void Close()
        {
            base.gameObject.SetActive(false);

            // The callback runs on every Close, including the automatic one after the daily limit
            // is reached.
            if (_closeCallback != null)
                _closeCallback();
        }

        public void Refresh()
        {
            int focusCount = 0;
            List<long> idxs = Singleton<Account>.Instance.ItemContainer.GetSelectItemList();
            List<Item> items = new List<Item>();
            List<long> removeIdxs = new List<long>();
            int cTotalPrice = 0;

            _isWarning = false;

            // Walks the container's selection in order. idx is the position in that list and
            // drives the focus count below.
            for (int idx = 0; idx < idxs.Count; idx++)
            {
                Item ItemData = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(idxs[idx]);
                // An idx with no item is skipped without being deselected.
                if (ItemData != null)
                {
                    // Items worth less than 1 point cannot be donated. They are collected here and
                    // deselected only after the loop, so the walk over idxs is not changed while
                    // it runs.
                    if (ItemData.Data.TributeValue < 1)
                    {
                        removeIdxs.Add(idxs[idx]);
                        continue;
                    }
                    items.Add(ItemData);

                    // Counts positions 12, 16, 20 and so on: with 20 selected items, positions 12
                    // and 16 give a focus count of 2.
                    if (idx % 4 == 0 && idx > _focusCount_Sell)
                        focusCount++;

                    // An item's price is TributeValue times the donated count: a value of 5 with a
                    // stack of 10 but a partial count of 3 adds 15, not 50.
                    if (_stackItemDict.TryGetValue(ItemData.Idx, out _tmpStackCount))
                        cTotalPrice += ItemData.Data.TributeValue * _tmpStackCount;
                    else
                        cTotalPrice += ItemData.Data.TributeValue * ItemData.ItemStack;

                    if (ItemData.Data.Grade >= 2 || ItemData.EnchantLV > 0)
                        _isWarning = true;
                }
            }

            foreach (long removeIdx in removeIdxs)
                Singleton<Account>.Instance.ItemContainer.RemoveSelectItem(removeIdx);

            if (_sellButton != null)
            {
                // The sell button is usable only when at least one donatable item remains.
                _sellButton.IsEnabledWithColor = items.Count != 0;
                Utility.SetColorAtButtonSpriteAndLabel(_button_Sell, _sellButton.IsEnabled, true, "button_1_1", "button_1_2");
            }
            // An empty selection shows the guide and the close button; a non-empty one shows the
            // grid and the deselect-all button instead.
            if (items.Count == 0)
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
                // Callbacks are set before building, so the grid's cells are filled through
                // _slotUpdateDataCallback.
                _wigHaveArea.SetSlotCallback(_slotTouchedCallback, null, _slotUpdateDataCallback);
                _wigHaveArea.BuildHaveItemGrid(items);
                _wigHaveArea.FocusNewSlot(focusCount);
            }
            _wigHaveArea.SetBagSize(items.Count, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX, false);

            _price = cTotalPrice;

            int alreadyUsedCost = 0;
            // Points already donated today come from the first entry with cost type 3, or 0 if
            // there is none.
            foreach(Shared.TributeDonationCount c in Singleton<Account>.Instance.GuildContainer.GuildTributeDonationCountList)
            {
                if(c.CostType == 3)
                {
                    alreadyUsedCost = c.Count;
                    break;
                }
            }
            // Used plus selected: 300 already donated and 150 selected show as 450 against a limit
            // of 1000.
            int sum = alreadyUsedCost + cTotalPrice;

            _tributeDailyNumber.text = string.Format(TRIBUTE_DAILY_POINT_FORMAT, sum, _dailyItemTributeLimit);
            _totalCount.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_TOTAL_COUNT), items.Count.ToString("#,##0", Utility.GetCultureInfo()));
            _totalPrice.text = cTotalPrice.ToString("#,##0", Utility.GetCultureInfo());

            int remainCost = PParam.Instance.GetData_TributePoint(8).DailyLimit;

            // Only a Refresh right after a grade selection confirmed with yes warns that the daily
            // limit is met or exceeded. The notice's second button clears the whole selection.
            if(_isGradeSell)
            {
                if(sum >= remainCost)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_GUILD_TRIBUTE_POINT_WHOLE_LIMIT), eMessageBox.YesNo, "SndUI_Popup_01", 6,
                    true, 980).setButtonInfo(MessageBox.ButtonType._2, () =>
                    {
                        Singleton<Account>.Instance.ItemContainer.ClearSelectItemList();
                        _stackItemDict.Clear();
                        _refreshWithHaveItemArea();
                    });
                }
            }
            // Reset on every Refresh, so the limit check runs at most once per grade selection.
            _isGradeSell = false;
        }

        public void SetRefreshHaveItemAreaCallback(Action callback)
        {
            _refreshHaveItemAreaCallback = callback;
        }

        public void SetRefreshTributeStateCallback(Action callback)
        {
            _refreshTributeStateCallback = callback;
        }

        public Dictionary<long, int> GetStackableItemData()
        {
            // Returns the live dictionary, not a copy, so a caller's changes alter pricing and
            // slot counts on the next Refresh.
            return _stackItemDict;
        }

        public void AddStackableItemData(long itemIdx, int count)
        {
            // Dictionary.Add throws on an idx that is already present, so an existing entry must
            // be removed first.
            _stackItemDict.Add(itemIdx, count);
        }

        public void RemoveStackableItemData(long itemIdx)
        {
            _stackItemDict.Remove(itemIdx);
        }

        private void _refreshWithHaveItemArea()
        {
            Refresh();
            if (_refreshHaveItemAreaCallback != null)
                _refreshHaveItemAreaCallback();
        }

        private void _slotTouchedCallback(ItemSlot slot)
        {
            // Touching an empty slot does nothing.
            if (slot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
                return;

            // Touching a filled slot deselects that item and drops its partial count, then redraws
            // the same way _refreshWithHaveItemArea does.
            Singleton<Account>.Instance.ItemContainer.RemoveSelectItem(slot.GetItemIdx());
            _stackItemDict.Remove(slot.GetItemIdx());
            Refresh();
            if (_refreshHaveItemAreaCallback != null)
                _refreshHaveItemAreaCallback();
        }

        private void _slotUpdateDataCallback(ItemSlot slot, IReuseCellData cellData)
        {
            // A cell of another type gives null, which leaves the slot with no cell data and
            // returns early.
            ItemCellData itemCellData = cellData as ItemCellData;
            slot.RefItemCellData = itemCellData;

            if (slot.RefItemCellData == null)
                return;

            // Empty cells are reset to a blank slot with no badge and no equipped mark.
            if (slot.RefItemCellData.isEmpty == true)
            {
                slot.EmptySlot();
                slot.SetBadge(BadgeState.Hide);
                slot.SetNowEquip(false);
                slot.Refresh();
                return;
            }

            var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);
            // The slot is blanked before the item-specific setup, so nothing from a reused slot
            // carries over.
            slot.EmptySlot();

            // Equipment shows its enchant level, equipped state and sockets.
            if (item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
            {
                slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, item.EnchantLV, item.ExtraLevel, ItemHelper.IsEnchantMax(item));
                slot.SetNowEquip(item.IsEquipped());
                slot.SetSockets(item);
            }
            else if (item.Data.MiddleCategory == 27)
            {
                slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, item.EnchantLV, item.ExtraLevel, false, false);
                slot.SetLock(item.IsLock);
                slot.SetClass(false, default(PParam3.PParamData_One._ID_Hero));
            }
            else if (item.Data.MiddleCategory == 39
                || item.Data.MiddleCategory == 40
                || item.Data.MiddleCategory == 41)
            {
                // For these categories the shown enchant level comes from GetImmortalDBEnchantLv
                // instead of the item's EnchantLV.
                int chaosImmortalEnchantLv = PO.Logic.Items.GetImmortalDBEnchantLv(item);

                slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, chaosImmortalEnchantLv, item.ExtraLevel, false, false);
                slot.SetLock(item.IsLock);
                slot.SetClass(false, default(PParam3.PParamData_One._ID_Hero));
            }
            else
            {
                // Only items in this last branch show a partial stack count; the other branches
                // always show the full ItemStack.
                int value;
                if (_stackItemDict.TryGetValue(item.Idx, out value))
                    slot.SetInfo(item.Idx, item.SubGrade, item.Data, value);
                else
                    slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack);
            }
        }
    }
}
