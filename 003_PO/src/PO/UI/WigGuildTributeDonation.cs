/*
 * Runs a guild tribute donation panel. It lists the player's owned items that have a tribute
 * value, sorted per bag tab, and lets the player mark items to donate, choosing an amount for
 * stacked items. OpenTributeDonation registers for the escape key, shows the panel, wires the
 * wigItemTribute callbacks and builds the Weapon tab grid. A slot touch passes several checks and
 * then reaches _TributeItemDonation, which tests the daily item-tribute limit, records the chosen
 * amount in wigItemTribute and adds the item to the account's select list through
 * _ItemTributeUpdate. Those two stores are shared state, read together by _SetAddedTributePoint to
 * show the projected guild point total. Closing clears the account select list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shared;
using PO.Logic;

namespace PO.UI
{
    /// <summary>
    /// Implements IEscapeKeyListener so that, while registered with the World escape manager, the
    /// escape key closes the panel through OnTouchEscapeKey.
    /// </summary>
    public class WigGuildTributeDonation : Widget, IEscapeKeyListener
    {
        public WigGuildTributeDonation() :
            base(PO.UpdateType.None)
        { }

        /// <summary>
        /// There is one tab object per bag category. Awake wires each to _ChangeTabCategory, and
        /// _ClickTabButton sets all their toggles together.
        /// </summary>
        [SerializeField]
        private GameObject objTabWeapon;
        [SerializeField]
        private GameObject objTabEquip;
        [SerializeField]
        private GameObject objTabAccessory;
        [SerializeField]
        private GameObject objTabRest;
        [SerializeField]
        private GameObject objTabPotion;
        [SerializeField]
        private GameObject objTabJewelry;
        /// <summary>
        /// Receives the tab, refresh callbacks and per-item amount dictionary. That dictionary is
        /// read by _TributeItemDonation and _SetAddedTributePoint.
        /// </summary>
        [SerializeField]
        private WigItemTribute wigItemTribute = null;
        /// <summary>
        /// The grid of owned items. BuildHaveItemGrid fills it, and the three slot callbacks
        /// registered there draw and handle its cells.
        /// </summary>
        [SerializeField]
        private WigHaveItemArea wigHaveItemArea = null;
        /// <summary>
        /// Shows the projected tribute total against the maximum. It turns green when the selection
        /// adds points.
        /// </summary>
        [SerializeField]
        private UILabel _addedTributePoint = null;

        /// <summary>
        /// Read once in Awake. _TributeItemDonation compares today's item-tribute count and the
        /// projected total against it.
        /// </summary>
        private int _itemTributeDonationDailyLimit;
        /// <summary>
        /// Set on each open from the first guild dungeon entry whose OpenGuildLv equals the guild's
        /// level. If no entry matches, it keeps its previous value.
        /// </summary>
        private int _currentGuildLevelTributePointLimit = 0;

        /// <summary>
        /// Non-null only while registered with the escape manager. This guards against registering
        /// twice on reopen and against releasing twice on close.
        /// </summary>
        private EscapeListenerInfo _escape_info;
        /// <summary>
        /// Starts at -1, which is not a category. The first _ChangeTabCategory call therefore
        /// always counts as a change and calls wigItemTribute.SetCurrentTab.
        /// </summary>
        private WinBag.eTabCategory _curTabCategory = (WinBag.eTabCategory)(-1);
        /// <summary>
        /// Placeholder 0 is the projected total, and placeholder 1 is GUILD_TRIBUTE_POINT_MAX.
        /// </summary>
        private const string TRIBUTE_POINT_FORMAT = "{0} / {1}";
        /// <summary>
        /// Kept because the amount selector answers later through a callback. The slot can then be
        /// refreshed once the amount is recorded.
        /// </summary>
        private ItemSlot _currentTouchedSlot = null;
        private long _touchedItemIdx = Constants.INVALID_ITEM_IDX;
        /// <summary>
        /// Holds the Idx of the item chosen for each quick slot entry and is filled only on the
        /// Potion tab. BuildHaveItemGrid uses it to exclude those items from the general list, and
        /// the slot refresh uses it to show them as equipped.
        /// </summary>
        private List<long> _listQuickSlotItemIDX = new List<long>();
        /// <summary>
        /// Holds one sort setting per tab. Every tab is seeded with Basic in Awake, so _ItemSort's
        /// lookup finds an entry for each seeded category.
        /// </summary>
        private Dictionary<WinBag.eTabCategory, SortType> _currentSorting = new Dictionary<WinBag.eTabCategory, SortType>(Comparer.BagTabCategoryComparer.Instance);

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(objTabWeapon, delegate(ButtonHandler v) { _ChangeTabCategory(WinBag.eTabCategory.Weapon); })
                .UseTab();
            ButtonHandler.Click(objTabEquip, delegate(ButtonHandler v) { _ChangeTabCategory(WinBag.eTabCategory.Equip); })
                .UseTab();
            ButtonHandler.Click(objTabAccessory, delegate(ButtonHandler v) { _ChangeTabCategory(WinBag.eTabCategory.Accessory); })
                .UseTab();
            ButtonHandler.Click(objTabPotion, delegate(ButtonHandler v) { _ChangeTabCategory(WinBag.eTabCategory.Potion); })
                .UseTab();
            ButtonHandler.Click(objTabRest, delegate(ButtonHandler v) { _ChangeTabCategory(WinBag.eTabCategory.Rest); })
                .UseTab();
            ButtonHandler.Click(objTabJewelry, delegate(ButtonHandler v) { _ChangeTabCategory(WinBag.eTabCategory.Jewelry); })
                .UseTab();

            // Adds one entry per enum name, keyed by its index cast to the enum. This matches the
            // real categories only while their values run contiguously from 0.
            for (int i = 0; i < Enum.GetNames(typeof(WinBag.eTabCategory)).Length; ++i)
            {
                _currentSorting.Add((WinBag.eTabCategory)i, new SortType(ItemSortType.Basic));
            }

            // The daily limit is fetched once here. A later change to that data is not picked up
            // until Awake runs on a new instance.
            PParam3.PParamData_One.Data_TributePoint tributePointData = PParam.Instance.GetData_TributePoint(8);
            _itemTributeDonationDailyLimit = tributePointData.DailyLimit;
        }

        /// <summary>
        /// The order matters. Select mode is set and the refresh callback is wired before
        /// _ChangeTabCategory builds the grid, so the first build already uses them.
        /// </summary>
        public void OpenTributeDonation()
        {
            foreach (var guildDungeonInfo in PParam.Instance.GetAllData_GuildDungeonInfo())
            {
                // Stops at the first dungeon entry for the current guild level.
                if (guildDungeonInfo.Value.OpenGuildLv == Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildLevel)
                {
                    _currentGuildLevelTributePointLimit = guildDungeonInfo.Value.TriButePoint;
                    break;
                }
            }

            // Registers only when not already registered, so reopening an open panel keeps one
            // listener.
            if (_escape_info == null)
            {
                _escape_info = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
            }

            this.gameObject.SetActive(true);

            // Sets only the toggle visuals. The grid is built by _ChangeTabCategory below.
            _ClickTabButton(WinBag.eTabCategory.Weapon);

            // Must be true before slots are drawn. The slot refresh skips its equip-based dimming
            // in this mode.
            wigHaveItemArea.IsItemSelectMode = true;

            // Lets the tribute widget trigger a grid rebuild after it changes the selection.
            wigItemTribute.SetRefreshHaveItemAreaCallback(BuildHaveItemGrid);
            // Hands over _Close so the tribute widget can shut this panel as well.
            wigItemTribute.Open(this._Close);

            // On first open, _curTabCategory is -1, so SetCurrentTab(Weapon) runs. Reopening while
            // still on Weapon skips SetCurrentTab but still rebuilds the grid.
            _ChangeTabCategory(WinBag.eTabCategory.Weapon);
        }

        public void SetRefreshTributeStateCallback(System.Action callback)
        {
            wigItemTribute.SetRefreshTributeStateCallback(callback);
        }

        public void RefreshInvenInfos()
        {
            BuildHaveItemGrid();
        }

        /// <summary>
        /// Builds the visible list. On Potion it takes one copy per quick slot item, drops those
        /// copies from the category list, sorts the remainder by the tab's sort setting, and places
        /// the quick slot copies in front unsorted. It then keeps only items with TributeValue
        /// above 0. Example: quick slots hold A and B, and A is owned as stacks of 5 and 2. The
        /// stack-2 copy of A leads the list, while the stack-5 copy stays in the sorted remainder.
        /// </summary>
        public void BuildHaveItemGrid()
        {
            // Cleared on every build. Without this, Idx values from an earlier Potion build would
            // still mark slots as equipped on other tabs.
            _listQuickSlotItemIDX.Clear();
            _touchedItemIdx = Constants.INVALID_ITEM_IDX;

            List<Item> itemQuickSlot = new List<Item>();
            List<Item> tributableItemQuickSlot = new List<Item>();
            if (_curTabCategory == WinBag.eTabCategory.Potion)
            {
                List<int> listQuickSlotPParamIDs = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs;

                for (int i = 0; i < listQuickSlotPParamIDs.Count; ++i)
                {
                    List<Item> listItem = Singleton<Account>.Instance.ItemContainer.GetAllItemByPParam(listQuickSlotPParamIDs[i]);

                    // Sorts ascending by ItemStack, so element 0 is the smallest stack. For stacks
                    // 5 and 2, the 2 is picked.
                    listItem.Sort((Item x, Item y) => { return x.ItemStack.CompareTo(y.ItemStack); }); // 기간제 아이템을 우선 노출하기 위해 정렬한다.

                    // A quick slot whose item is not owned adds nothing.
                    if (listItem != null && listItem.Count > 0)
                    {
                        itemQuickSlot.Add(listItem[0]);
                        _listQuickSlotItemIDX.Add(listItem[0].Idx);
                    }
                }
            }

            List<Item> generalItemList = null;
            if (_curTabCategory == WinBag.eTabCategory.Potion)
            {
                // 전체 포션 카테고리 아이템에서 퀵슬롯 등록 포션은 제외하고 목록에 넣어줌
                generalItemList = Singleton<Account>.Instance.ItemContainer.GetAllItemsByCategory(_curTabCategory, 0, false, false, false);
                // Removes every item whose Idx was taken for a quick slot, so no item appears
                // twice.
                for (int i = 0; i < _listQuickSlotItemIDX.Count; ++i)
                {
                    generalItemList.RemoveAll(x => x.Idx == _listQuickSlotItemIDX[i]);
                }
            }
            else
            {
                generalItemList = Singleton<Account>.Instance.ItemContainer.GetAllItemsByCategory(_curTabCategory, 0, false, false, false);
            }
            // 전체 카테고리 어이템을 소팅함
            _ItemSort(_curTabCategory, ref generalItemList);

            // 퀵슬롯 등록 포션 아이템을 먼저 리스트에 등록하고, 그 뒤에 모든 아이템을 추가해줌
            itemQuickSlot.AddRange(generalItemList);           

            // Callbacks are set before the grid is built, so the slots it creates use this panel's
            // touch and draw logic.
            wigHaveItemArea.SetSlotCallback(_SlotTouchCallbackInHaveItemArea, _SlotRefreshCallbackInHaveItemArea, _SlotUpdateDataCallbackInHaveItemArea);

            // Filtering after the merge keeps the quick-slot-first order. Items with TributeValue
            // 0 or below are dropped, including quick slot potions.
            foreach (var item in itemQuickSlot)
            {
                if (item.Data.TributeValue > 0)
                    tributableItemQuickSlot.Add(item);
            }
            wigHaveItemArea.BuildHaveItemGrid(tributableItemQuickSlot);
            // The bag size shown counts all held items against the inventory size currency, not
            // just the filtered list.
            wigHaveItemArea.SetBagSize(Singleton<Account>.Instance.ItemContainer.GetHaveItemCount(), Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize));

            // Refreshes the total, since a rebuild can follow a selection change.
            _SetAddedTributePoint();
        }

        public void Close()
        {
            this._Close();
        }

        public void OnTouchEscapeKey()
        {
            this._Close();
        }

        /// <summary>
        /// Releases the escape listener and clears the account's select list, so marks do not carry
        /// into the next open. The wigItemTribute amount dictionary is not touched here.
        /// </summary>
        private void _Close()
        {
            if (_escape_info != null)
            {
                _escape_info.Release();
                _escape_info = null;
            }

            Singleton<Account>.Instance.ItemContainer.ClearSelectItemList();

            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// Notifies wigItemTribute only on an actual tab change. The scroll reset, rebuild, sort
        /// box and bag badge run on every call. The account select list is kept across tabs.
        /// </summary>
        private void _ChangeTabCategory(WinBag.eTabCategory category)
        {
            if (_curTabCategory != category)
            {
                wigItemTribute.SetCurrentTab(category);
            }

            _curTabCategory = category;

            wigHaveItemArea.ResetScrollViewPosition();
            RefreshInvenInfos();
            _initSortBoxByTab(category);

            Items.RefreshBagBadge();
        }

        /// <summary>
        /// An Order above 0 passes true and 0 or below passes false. The Jewelry tab differs from
        /// the other tabs only in the last flag passed.
        /// </summary>
        private void _ItemSort(WinBag.eTabCategory tab, ref List<Item> list)
        {
            var type = _currentSorting[tab].Type;
            var order = _currentSorting[tab].Order > 0 ? true : false;

            if (tab == WinBag.eTabCategory.Jewelry)
                Singleton<Account>.Instance.ItemContainer.GetSortBySortType(type, order, ref list, true, true, true);
            else
                Singleton<Account>.Instance.ItemContainer.GetSortBySortType(type, order, ref list, true, true, false);
        }

        /// <summary>
        /// Stores the chosen sort for the current tab only, then rebuilds so the new order shows at
        /// once.
        /// </summary>
        private void _sortCallback(ItemSortType type, int order)
        {
            _currentSorting[_curTabCategory].Type = type;
            _currentSorting[_curTabCategory].Order = order;

            BuildHaveItemGrid();
        }

        /// <summary>
        /// Builds the sort choices per tab. Weapon and Equip start with Jewelry, only Equip adds
        /// Set, and Rest, Potion and Jewelry share a short list. A category not listed leaves the
        /// list empty.
        /// </summary>
        private void _initSortBoxByTab(WinBag.eTabCategory category)
        {
            List<ItemSortType> sortType = new List<ItemSortType>();
            switch (category)
            {
                case WinBag.eTabCategory.Weapon:
                    {
                        sortType.Add(ItemSortType.Jewelry);
                        sortType.Add(ItemSortType.Grade);
                        sortType.Add(ItemSortType.Name);
                        sortType.Add(ItemSortType.Stat);
                        sortType.Add(ItemSortType.Basic);
                        break;
                    }
                case WinBag.eTabCategory.Equip:
                    {
                        sortType.Add(ItemSortType.Jewelry);
                        sortType.Add(ItemSortType.Grade);
                        sortType.Add(ItemSortType.Name);
                        sortType.Add(ItemSortType.Stat);
                        sortType.Add(ItemSortType.Set);
                        sortType.Add(ItemSortType.Basic);
                        break;
                    }
                case WinBag.eTabCategory.Accessory:
                    {
                        sortType.Add(ItemSortType.Grade);
                        sortType.Add(ItemSortType.Name);
                        sortType.Add(ItemSortType.Stat);
                        sortType.Add(ItemSortType.Basic);
                        break;
                    }
                case WinBag.eTabCategory.Rest:
                case WinBag.eTabCategory.Potion:
                case WinBag.eTabCategory.Jewelry:
                    {
                        sortType.Add(ItemSortType.Grade);
                        sortType.Add(ItemSortType.Name);
                        sortType.Add(ItemSortType.Basic);
                        break;
                    }

            }
        }

        /// <summary>
        /// Turns on only the toggle matching category and turns every other one off. Each toggle is
        /// passed true as the second argument.
        /// </summary>
        private void _ClickTabButton(WinBag.eTabCategory category)
        {
            objTabWeapon.GetComponent<UIToggle>().Set(category == WinBag.eTabCategory.Weapon, true);
            objTabEquip.GetComponent<UIToggle>().Set(WinBag.eTabCategory.Equip == category, true);
            objTabAccessory.GetComponent<UIToggle>().Set(WinBag.eTabCategory.Accessory == category, true);
            objTabPotion.GetComponent<UIToggle>().Set(WinBag.eTabCategory.Potion == category, true);
            objTabRest.GetComponent<UIToggle>().Set(WinBag.eTabCategory.Rest == category, true);
            objTabJewelry.GetComponent<UIToggle>().Set(WinBag.eTabCategory.Jewelry == category, true);
        }


        /// <summary>
        /// Checks run in order: empty cell, unknown item, equipped, locked, contains a jewel. A
        /// selected item is deselected, which removes both its select list entry and its recorded
        /// amount. An unselected stack above 1 opens the amount selector, and a single item goes
        /// straight to donation with count 1.
        /// </summary>
        private void _SlotTouchCallbackInHaveItemArea(ItemSlot slot)
        {
            if (slot.RefItemCellData == null || slot.RefItemCellData.isEmpty)
                return;

            Item item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());
            if (item == null)
                return;
            // Stored before the checks below, so it holds the slot even when the touch is then
            // refused.
            _currentTouchedSlot = slot;

            if (item.IsEquipped())
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.GuildTribute_CanNotItemTribute_IsEquippedItem);
                return;
            }

            if (item.IsLock)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.GuildTribute_CanNotItemTribute_LockedItem);
                return;
            }

            // A jewel-containing item is refused with a popup whose texts come from the bag-sell
            // table entries.
            if (Jewellery.IsJewelContain(item))
            {
                var title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_SELL_ITEM);
                var content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_NOT_SELL);
                SingletonMB<MessageBoxManager>.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01");
                return;
            }

            // Removing the amount as well as the select entry makes the total fall back by the
            // full value times amount.
            if (Singleton<Account>.Instance.ItemContainer.IsContainSelectItemList(item.Idx))
            {
                Singleton<Account>.Instance.ItemContainer.RemoveSelectItem(item.Idx);
                wigItemTribute.RemoveStackableItemData(item.Idx);
                wigItemTribute.Refresh();
                slot.Refresh();
                _SetAddedTributePoint();
            }
            else
            {
                if (item.ItemStack > 1)
                {
                    // The selector is capped at the item's stack count. It calls
                    // _TributeItemDonation later with the chosen count.
                    WinAmountSelector winEx = SingletonMB<World>.Instance.getMainUI().GetWindow<WinAmountSelector>(WinID.AmountSelector);
                    winEx.Open(WinID.NONE);
                    winEx.SetMaxValue(item.ItemStack);
                    winEx.SetItemInfo(item);
                    winEx.SetCallbackGuildTributeTouchOK(_TributeItemDonation);
                    string titleString = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITEL_TRIBUTE_ITEM);
                    string subTitleString = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_MESSAGE_TRIBUTE_ITEM_AMOUNTSELECTOR_GUIDE);
                    string mentString = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_MESSAGE_TRIBUTE_ITEM_AMOUNTSELECTOR);
                    winEx.SetTitle(titleString, subTitleString, string.Empty, mentString);
                }
                else
                {
                    _TributeItemDonation(item, 1);
                }
            }
        }


        /// <summary>
        /// Refuses items whose table TributeValue is 0 or less. It then reads today's donation
        /// count for cost type 3 and refuses outright once that count already exceeds the daily
        /// limit. If the projected total would pass the limit, it asks for confirmation before
        /// recording. On both accepting paths the amount is stored before the item joins the select
        /// list.
        /// </summary>
        private void _TributeItemDonation(Item item, int count)
        {
            PParam3.PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(item.PParamID);
            int tributeTargetItemStackCount = count;

            if (itemData.TributeValue <= 0)
            {
                // Builds the item's name from the Korean-language table entry for its ID and puts
                // it in the refusal message.
                string tableKeyString = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_DB_GAME_TABLE_ID_ITEM, (int)PParam3.PParamData_One.Language.Korean, itemData.ID);
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.GuildTributeItem_Failed_NotTributeItem, tableKeyString);
                return;
            }

            // Stays 0 when the donation count list has no cost type 3 entry.
            int currentUsedTributePointFromDailyMaterialItem = 0;
            for (int i = 0; i < Singleton<Account>.Instance.GuildContainer.GuildTributeDonationCountList.Count; ++i)
            {
                if (Singleton<Account>.Instance.GuildContainer.GuildTributeDonationCountList[i].CostType == 3)
                {
                    currentUsedTributePointFromDailyMaterialItem = Singleton<Account>.Instance.GuildContainer.GuildTributeDonationCountList[i].Count;
                    break;
                }
            }

            // The comparison is strict, so a count equal to the limit passes on to the
            // projected-total check.
            if (currentUsedTributePointFromDailyMaterialItem > _itemTributeDonationDailyLimit)
            {
                var title = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_WARNING);
                var content = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_MESSAGE_TRIBUTE_ITEM_LIMITED);
                SingletonMB<MessageBoxManager>.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01");
                return;
            }

            // 현재 일일 보상 수치 + 등록한 아이템들 수치 계산한 것 > 일일 보상 수치일 때 메시지로 출력해줌
            Item tempItem = null;
            int totalAddTributeValue = 0;
            List<long> selectedItemList = Singleton<Account>.Instance.ItemContainer.GetSelectItemList();
            Dictionary<long, int> selectedStackableItemData = wigItemTribute.GetStackableItemData();
            int selectedStackCount = 0;
            // Items missing from the container are logged and skipped, adding nothing to the sum.
            for (int i = 0; i < selectedItemList.Count; ++i)
            {
                tempItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(selectedItemList[i]);
                if (tempItem == null)
                {
                    Logger.error("없는 아이템에 대한 데이터 접근!! 길드 공물 대상으로 선택할 수 없습니다!!");
                    continue;
                }
                // Each selected item adds its TributeValue times its recorded stack amount, or
                // once when no amount was recorded, matching _SetAddedTributePoint.
                if (selectedStackableItemData.TryGetValue(selectedItemList[i], out selectedStackCount))
                    totalAddTributeValue += tempItem.Data.TributeValue * selectedStackCount;
                else
                    totalAddTributeValue += tempItem.Data.TributeValue;
            }
            // The check sums today's item-tribute count, every selected item at its value times
            // its recorded amount, and this pick at value times count. E.g. used 40, selected 2
            // items worth 5 each, picking 3 of a 10-value item gives 40 + 10 + 30 = 80, which
            // against a limit of 60 asks for confirmation instead of refusing.
            if (currentUsedTributePointFromDailyMaterialItem + totalAddTributeValue + itemData.TributeValue * tributeTargetItemStackCount > _itemTributeDonationDailyLimit)
            {
                var title = StringTable.GetString(14835);
                var content = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_TIME_LIMIT_ITEM2);
                // Only ButtonType._1 is given an action here, so the amount and selection are
                // recorded only from that button.
                SingletonMB<MessageBoxManager>.Instance.Show(title, content, eMessageBox.YesNo, "SndUI_Popup_01")
                    .setButtonInfo(MessageBox.ButtonType._1, () =>
                    {
                        // The amount goes in first, so the total recalculated inside
                        // _ItemTributeUpdate already multiplies by it.
                        wigItemTribute.AddStackableItemData(item.Idx, tributeTargetItemStackCount);
                        _ItemTributeUpdate(item.Idx);

                        // The touched slot is redrawn so its checked mark shows the new selection.
                        if (_currentTouchedSlot != null)
                            _currentTouchedSlot.Refresh();
                    });
            }
            else
            {
                wigItemTribute.AddStackableItemData(item.Idx, tributeTargetItemStackCount);
                _ItemTributeUpdate(item.Idx);

                if (_currentTouchedSlot != null)
                    _currentTouchedSlot.Refresh();
            }
        }

        /// <summary>
        /// Clears the slot first, so every early return leaves an empty cell. It then draws by
        /// kind. Equipment gets enchant, equip, lock, hero class and sockets. Medals get lock only.
        /// Titles use GetImmortalDBEnchantLv as their enchant level. Everything else shows no
        /// enchant and marks quick slot items as equipped. The common state is applied after the
        /// branch.
        /// </summary>
        private void _SlotRefreshCallbackInHaveItemArea(ItemSlot slot)
        {
            slot.EmptySlot();

            if (slot.RefItemCellData == null)
            {
                return;
            }

            if (slot.RefItemCellData.isEmpty == true)
            {
                return;
            }

            Item refItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);

            if (refItem == null)
            {
                return;
            }

            if (refItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
            {
                slot.SetInfo(refItem.Idx, refItem.SubGrade, refItem.Data, refItem.ItemStack, refItem.EnchantLV, (int)refItem.ExtraLevel, ItemHelper.IsEnchantMax(refItem));
                slot.SetNowEquip(refItem.IsEquipped());
                slot.SetLock(refItem.IsLock);
                // The first argument is true when the item's EquipHero differs from the current
                // hero.
                slot.SetClass((Singleton<Account>.Instance.CurrentHeroID != (PParam3.PParamData_One._ID_Hero)refItem.Data.EquipHero), (PParam3.PParamData_One._ID_Hero)refItem.Data.EquipHero);
                slot.SetSockets(refItem);
            }
            else if (refItem.Data.MiddleCategory == (int)PParam3.PParamData_One._ID_ItemCategory.Medal)
            {
                slot.SetInfo(refItem.Idx, refItem.SubGrade, refItem.Data, refItem.ItemStack, refItem.EnchantLV, (int)refItem.ExtraLevel);
                slot.SetLock(refItem.IsLock);
                slot.SetClass(false, (PParam3.PParamData_One._ID_Hero)0);
            }
            else if (refItem.Data.MiddleCategory == (int)PParam3.PParamData_One._ID_ItemCategory.Title ||
                refItem.Data.MiddleCategory == (int)PParam3.PParamData_One._ID_ItemCategory.Title2 ||
                refItem.Data.MiddleCategory == (int)PParam3.PParamData_One._ID_ItemCategory.Title3)
            {
                int curEnchantLevel = Items.GetImmortalDBEnchantLv(refItem);
                
                {
                    slot.SetInfo(refItem.Idx, refItem.SubGrade, refItem.Data, refItem.ItemStack, curEnchantLevel, (int)refItem.ExtraLevel);
                    slot.SetLock(refItem.IsLock);
                    slot.SetClass(false, (PParam3.PParamData_One._ID_Hero)0);
                }
            }
            else
            {
                slot.SetInfo(refItem.Idx, refItem.SubGrade, refItem.Data, refItem.ItemStack, 0, 0);

                // Marks the quick slot copies chosen in BuildHaveItemGrid, using the Idx list that
                // build filled.
                slot.SetNowEquip(_listQuickSlotItemIDX.Exists(x => x == refItem.Idx));

                slot.SetClass(false, (PParam3.PParamData_One._ID_Hero)0);
            }

            slot.StartCoolTime();
            // Dims locked or equipped items, the same two cases a touch refuses.
            slot.SetDimmed(refItem.IsLock || refItem.IsEquipped());
            // The checked state comes from the account select list, so a reused cell shows the
            // current selection.
            slot.SetChecked(Singleton<Account>.Instance.ItemContainer.IsContainSelectItemList(slot.GetItemIdx()));

            slot.SetBadge(BadgeState.Hide);

            // 액티브 셋 부속 장비, 비누, 유료 상품 구입 영향 
            bool isEnableEquip = ItemHelper.IsEnableEquip(slot.RefItemCellData.pParamID, Singleton<Account>.Instance.CurrentHeroID);
            // Set for main category 4 or 3, or for the Combi_Stone middle category. It only
            // matters when select mode is off.
            bool isScrollItem = refItem.Data.MainCategory == 4 ||
                refItem.Data.MiddleCategory == (int)PParam3.PParamData_One._ID_ItemCategory.Combi_Stone ||
                refItem.Data.MainCategory == 3;

            // This panel turns select mode on when it opens, so this override is skipped and the
            // lock or equip dimming above stays.
            if (wigHaveItemArea.IsItemSelectMode == false)
                slot.SetDimmed(!isEnableEquip && !isScrollItem);

            // Hides the stat increment for items that are equipped or cannot be equipped by the
            // current hero.
            if (refItem.IsEquipped() == true || isEnableEquip == false)
            {
                slot.SetStatIncrement(false);
            }
        }

        /// <summary>
        /// A cell that is not ItemCellData casts to null and empties the slot. Otherwise the slot
        /// keeps the cell and is refreshed.
        /// </summary>
        private void _SlotUpdateDataCallbackInHaveItemArea(ItemSlot slot, IReuseCellData cellData)
        {
            var cell = cellData as ItemCellData;
            slot.RefItemCellData = cell;

            if (slot.RefItemCellData == null)
            {
                slot.EmptySlot();
                return;
            }

            slot.Refresh();
        }

        /// <summary>
        /// Refuses once the select list already holds BAG_DECOMPOSE_SELL_SELECT_MAX entries,
        /// showing that maximum in the message. Otherwise it adds the item and updates the total
        /// and the tribute widget.
        /// </summary>
        private void _ItemTributeUpdate(long itemIdx)
        {
            long itemTributable = itemIdx;
            if (Singleton<Account>.Instance.ItemContainer.GetSelectItemList().Count >= SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.Common_SelectItemError_MaxOver, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX);
                return;
            }
            Singleton<Account>.Instance.ItemContainer.AddSelectItem(itemTributable);

            _SetAddedTributePoint();

            wigItemTribute.Refresh();
        }

        /// <summary>
        /// Sums each selected item's TributeValue times its recorded amount, or counts it once if
        /// no amount was recorded. It adds the guild's current GuildTributePoint, caps the result
        /// at GUILD_TRIBUTE_POINT_MAX and shows it. Example: current 100, an item worth 10 with
        /// amount 3, and one worth 5 with no amount give 100 + 30 + 5 = 135. With a max of 120, the
        /// label shows 120 / 120.
        /// </summary>
        private void _SetAddedTributePoint()
        {
            Item item = null;
            int tributeablestackCount = 0;
            int reCalculatedTributePoint = 0;
            
            
            List<long> itemIdxListForTributeDonation = Singleton<Account>.Instance.ItemContainer.GetSelectItemList();
            Dictionary<long, int> stackabableItemListForTributeDonation = wigItemTribute.GetStackableItemData();
            for (int i = 0; i < itemIdxListForTributeDonation.Count; ++i)
            {
                item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemIdxListForTributeDonation[i]);
                if (item == null)
                {
                    // Missing items are logged and skipped, so they add nothing to the total.
                    Logger.error("없는 아이템에 대한 데이터 접근!! 길드 공물 대상으로 선택할 수 없습니다!!");
                    continue;
                }
                else
                {
                    if (stackabableItemListForTributeDonation.TryGetValue(itemIdxListForTributeDonation[i], out tributeablestackCount))
                    {
                        reCalculatedTributePoint += item.Data.TributeValue * tributeablestackCount;
                    }
                    else
                    {
                        reCalculatedTributePoint += item.Data.TributeValue;
                    }
                }
            }

            reCalculatedTributePoint += Singleton<Account>.Instance.GuildContainer.GuildTributePoint;
            // The cap applies to the sum including the guild's current points, not just to the
            // selection.
            if(reCalculatedTributePoint  > SharedConstants.GUILD_TRIBUTE_POINT_MAX)
            {
                reCalculatedTributePoint = SharedConstants.GUILD_TRIBUTE_POINT_MAX;
            }

            _addedTributePoint.text = string.Format(TRIBUTE_POINT_FORMAT, reCalculatedTributePoint, SharedConstants.GUILD_TRIBUTE_POINT_MAX);

            // With nothing selected, the total equals the current points and the label stays
            // white. Any added value turns it green, even after capping, as long as current points
            // were below the maximum.
            if (reCalculatedTributePoint > Singleton<Account>.Instance.GuildContainer.GuildTributePoint)
                _addedTributePoint.color = Color.green;
            else
                _addedTributePoint.color = Color.white;
        }
    }
}
