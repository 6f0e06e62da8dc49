/*
 * Equipment growth window with two tabs, growth attribute enchant and random option change, that
 * share one grid of owned items. Switching tabs, registering and unregistering all rebuild the
 * grid through Refresh. Refresh filters the account's items by the current tab and by the items
 * already chosen. Tapping a grid slot either unregisters a checked item or opens a detail popup.
 * In RegisterItem, the growth tab takes a target first and a resource second. Server results
 * arrive through OnEnchantReceiveResult and OnChangeReceiveResult, which unregister the used items
 * and show the results. Each frame, update hides the option tab when that content is switched off.
 */
using PO.Logic;
using Shared;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WinEquipGrowth : WindowBase
    {
        /// <summary>
        /// The values double as indices into _tab_objects, so the array order must match: 0 is
        /// growth and 1 is option change. Max is not a tab.
        /// </summary>
        public enum eTabCategory
        {
            GrowthAttributeEnchant = 0,
            OptionChange,

            Max,
        }

        #region [Private Serialize Field]
        [SerializeField]
        private GameObject[] _tab_objects = null;

        [SerializeField]
        private WigHaveItemArea_ItemWork _wig_haveItemArea = null;

        [SerializeField]
        private WigGrowthAttributeEnchant _wig_growthAttributeEnchant = null;

        [SerializeField]
        private WigOptionChange _wig_optionChange = null;
        #endregion

        #region [Private Member Field]
        /// <summary>
        /// Not reset in OnCloseWindow, so OnOpenWindowDone reopens on the last tab used.
        /// </summary>
        private eTabCategory _curr_tabCategory = eTabCategory.GrowthAttributeEnchant;

        /// <summary>
        /// First item registered on the growth tab. Its grade and subcategory drive the grid
        /// filter.
        /// </summary>
        private Item _growthTargetItem = null;
        public Item GrowthTargetItem { get { return _growthTargetItem; } }

        /// <summary>
        /// Second item registered on the growth tab; it is cleared whenever the target is
        /// unregistered.
        /// </summary>
        private Item _growthRscItem = null;

        private Item _optionChangeItem = null;
        public Item OptionChangeItem { get { return _optionChangeItem; } }

        /// <summary>
        /// Set when an item is chosen; _slotClear and Unregister reset it to INVALID_ITEM_IDX.
        /// </summary>
        private long _selectedItemIdx = Constants.INVALID_ITEM_IDX;
        #endregion

        public WinEquipGrowth() : base(WinID.EquipGrowth, UpdateType.Update)
        {

        }

        protected override void Awake()
        {
            // Tab clicks go straight to _changeTab, which also rebuilds the grid.
            ButtonHandler.Click(_tab_objects[(int)eTabCategory.GrowthAttributeEnchant], (ButtonHandler e) => { _changeTab(eTabCategory.GrowthAttributeEnchant); })
               .UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(_tab_objects[(int)eTabCategory.OptionChange], (ButtonHandler e) => { _changeTab(eTabCategory.OptionChange); })
               .UseTab(null, "SpriteDecoActive", "LabelButton");
        }

        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            // Turns on the current tab's toggle before SetTab shows the matching widget, so the
            // restored tab looks selected after reopening.
            _tab_objects[(int)_curr_tabCategory].GetComponent<UIToggle>().Set(true, true);

            SetTab(_curr_tabCategory);

            // The slot callbacks must be in place for taps and data binding; the Refresh below
            // rebuilds the grid with them set.
            _wig_haveItemArea.SetSlotCallback(_touchSlotCallback, _refreshSlotCallback, _updateDataSlotCallback);

            // 현재 상황에서 넣을 수 있는 아이템 갯수 표시 
            _wig_haveItemArea.ShowBadge(false);

            Refresh();
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            // Both widgets are always cleared; _slotClear only clears the current tab.
            _wig_growthAttributeEnchant.Clear();
            _wig_optionChange.Clear();
            _growthTargetItem = null;
            _growthRscItem = null;
            _optionChangeItem = null;
            // _slotClear clears the current tab's widget once more and resets _selectedItemIdx.
            _slotClear();

            // 궁극의 하드코딩 
            Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
        }

        public override void update(float elapsed_time)
        {
            // This check runs every frame, so switching the option-change content off while the
            // window is open hides its tab at once.
            _SetHideContentRandomOption();
        }

        /// <summary>
        /// 모든 탭 닫기
        /// </summary>
        void _CloseAllTab()
        {
            _wig_growthAttributeEnchant.gameObject.SetActive(false);

            _wig_optionChange.gameObject.SetActive(false);
        }

        /// <summary>
        /// 탭 변경 
        /// </summary>
        /// <param name="tab"></param>
        public void SetTab(eTabCategory tab)
        {
            _changeTab(tab);
        }

        /// <summary>
        /// 탭 변경
        /// </summary>
        /// <param name="tab"></param>
        void _changeTab(eTabCategory tab)
        {
            // Hiding every widget first leaves only the chosen tab's widget active. Any other
            // value leaves both hidden but still rebuilds the grid.
            _CloseAllTab();

            _curr_tabCategory = tab;

            switch (tab)
            {
                case eTabCategory.GrowthAttributeEnchant:
                    _wig_growthAttributeEnchant.gameObject.SetActive(true);
                    break;
                case eTabCategory.OptionChange:
                    _wig_optionChange.gameObject.SetActive(true);
                    break;
            }

            Refresh();
        }

        public void SetItemCategoryTab(PParam3.PParamData_One.ItemMiddleCategory middleCategory)
        {
            _wig_haveItemArea.ItemMiddleCategoryToTab(middleCategory);
        }

        void _slotClear()
        {
            // Only the current tab's widget is cleared here; the stored items are left as they
            // are.
            switch (_curr_tabCategory)
            {
                case eTabCategory.GrowthAttributeEnchant:
                    _wig_growthAttributeEnchant.Clear();
                    break;
                case eTabCategory.OptionChange:
                    _wig_optionChange.Clear();
                    break;
            }

            _selectedItemIdx = Constants.INVALID_ITEM_IDX;
        }

        /// <summary>
        /// 새로고침
        /// </summary>
        /// <param name="resetScroll"></param>
        public void Refresh(bool resetScroll = true)
        {
            // RegisterItem and Unregister pass false, so the list keeps its scroll position while
            // the checked state changes.
            BuildHaveItemGrid(resetScroll);
        }

        /// <summary>
        /// 아이템 등록
        /// </summary>
        public void RegisterItem(Item registerDestItem)
        {
            // Items with no DBData are ignored, and the grid is not refreshed.
            if (registerDestItem.DBData == null)
            {
                return;
            }

            switch (_curr_tabCategory)
            {
                case eTabCategory.GrowthAttributeEnchant:

                    // The first registration sets the growth target. Later ones replace the
                    // resource, so registering again swaps the resource and not the target.
                    if (_growthTargetItem == null)
                    {
                        _growthTargetItem = registerDestItem;
                        _wig_growthAttributeEnchant.SetItemSlot(_growthTargetItem, true);
                    }
                    else
                    {
                        // Items holding jewels are refused as resources with a message. The break
                        // leaves only the switch, so the grid still refreshes with the old
                        // resource.
                        if (Logic.Jewellery.IsJewelContain(registerDestItem) == true)
                        {
                            string strTitle = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_EQUIPMENT_GROWTH);
                            string strDesc = StringTable.GetString(900661);
                            SingletonMB<MessageBoxManager>.Instance.Show(strTitle, strDesc, eMessageBox.OK);
                            break;
                        }

                        _growthRscItem = registerDestItem;
                        _wig_growthAttributeEnchant.SetItemSlot(_growthRscItem, false);
                    }
                    break;
                case eTabCategory.OptionChange:
                    // The option tab holds a single item, and a new registration replaces it.
                    _optionChangeItem = registerDestItem;
                    _wig_optionChange.RegistItem(registerDestItem);
                    break;
            }

            Refresh(false);
        }

        /// <summary>
        /// 아이템 등록 해제
        /// </summary>
        public void Unregister(Item unregisterdItem)
        {
            switch (_curr_tabCategory)
            {
                case eTabCategory.GrowthAttributeEnchant:
                    // Unregistering the target also drops the resource and clears the widget.
                    // Because _growthRscItem is nulled here, the resource check below then fails
                    // for the same call.
                    if (unregisterdItem.Equals(_growthTargetItem))
                    {
                        _growthRscItem = null;
                        _growthTargetItem = null;
                        _selectedItemIdx = Constants.INVALID_ITEM_IDX;
                        _wig_growthAttributeEnchant.Clear();
                    }

                    // Removing only the resource keeps the target, selects the target again and
                    // empties the widget's resource slot.
                    if (unregisterdItem.Equals(_growthRscItem))
                    {
                        _growthRscItem = null;
                        _selectedItemIdx = _growthTargetItem.Idx;
                        _wig_growthAttributeEnchant.SetItemSlot(null, false);
                    }

                    break;
                case eTabCategory.OptionChange:
                    {
                        // Any item unregistered on this tab clears the single option item,
                        // whichever item was passed.
                        _optionChangeItem = null;
                        _selectedItemIdx = Constants.INVALID_ITEM_IDX;
                        _wig_optionChange.Clear();
                    }
                    break;
            }

            Refresh(false);
        }

        /// <summary>
        /// 강화 수신 결과
        /// </summary>
        /// <param name="resultItemData"></param>
        public void OnEnchantReceiveResult(ItemData resultItemData = null)
        {
            // The cleanup is passed to ActiveWorkEffect as a callback instead of running at once.
            _wig_growthAttributeEnchant.ActiveWorkEffect(() =>
            {
                // 슬롯 및 캐릭터 클리어
                if (_growthTargetItem != null)
                {
                    // The resource is removed first, while the target is still set, because that
                    // branch reads _growthTargetItem.Idx. Removing the target then clears
                    // everything else.
                    Unregister(_growthRscItem);

                    Unregister(_growthTargetItem);

                    _wig_growthAttributeEnchant.Clear();

                    _wig_growthAttributeEnchant.ShowResult(resultItemData);
                }
            });
        }

        /// <summary>
        ///  변경 수신 결과
        /// </summary>
        public void OnChangeReceiveResult(ItemData resultItemData, ItemOptionData changedItemOption = null)
        {
            // Nothing happens when no item is registered on the option tab.
            if (_optionChangeItem != null)
            {
                Unregister(_optionChangeItem);

                _wig_optionChange.Clear();

                // Looks the item up again by the result's index, so the count checks below use the
                // container's entry.
                Item changedItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(resultItemData.ItemIdx);

                bool isAvailableAllChange = Logic.Items.CheckAllChangeOptionCount(changedItem);
                bool isAvailableSelectChange = Logic.Items.CheckSelectChangeOptionCount(changedItem);

                // 잠재옵션 변경 횟수 체크
                if (isAvailableAllChange || isAvailableSelectChange)
                {
                    // Re-registers the item while changes remain, so it can be changed again
                    // without picking it from the grid. RegisterItem also refreshes the grid.
                    RegisterItem(changedItem);

                    // 한개만 교체했을 경우
                    if (isAvailableSelectChange == true && changedItemOption != null)
                    {
                        // A non-null changedItemOption means one option was changed. Select mode
                        // is kept if select changes remain; with null, all mode is used if all
                        // changes remain. Example: one option was changed but only all changes
                        // remain, so neither branch runs and the mode stays as it was.
                        _wig_optionChange.SetChangeMode(WigOptionChange.eChangeMode.Select);
                    }
                    else if (isAvailableAllChange == true && changedItemOption == null)
                    {
                        _wig_optionChange.SetChangeMode(WigOptionChange.eChangeMode.All);
                    }
                }

                // The result is shown even when no changes remain and the item was not
                // re-registered.
                _wig_optionChange.ShowResult(resultItemData, changedItemOption);
            }
        }

        /// <summary>
        /// 보유 아이템 그리드 형성
        /// </summary>
        void BuildHaveItemGrid(bool resetScroll = true)
        {
            List<Item> itemList = Singleton<Account>.Instance.ItemContainer.GetHaveItemList();

            List<Item> filterList = null;

            // 필터링된 아이템 중 별도로 관리를 하기 위한
            List<Item> sepcialItemList = new List<Item>();

            Item targetItem = null; // 강화 or 성장 타겟 아이템 or 비교 아이템 or 드래그 앤 드롭으로 올라간 아이템

            switch (_curr_tabCategory)
            {
                case eTabCategory.GrowthAttributeEnchant:

                    // 타겟 아이템이 없다면 장비이면서 성장 레벨 맥스인 아이템을 제외하고 간이필터를 만듬
                    if (_growthTargetItem == null)
                    {
                        // With no target yet, the grid lists equipment that has AddGrowthOption 1
                        // and is not at growth max; these are the candidates for the first slot.
                        filterList = itemList.FindAll(item => item.Data.AddGrowthOption == 1 && !Logic.Items.CheckGrowthAttributeLvMax(item)
                            && item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment);
                    }
                    else
                    {
                        // 타겟 아이템의 서브 카테고리를 확인해서 필터링 분기가 나뉨
                        filterList = itemList.FindAll((item) =>
                        {
                            // Once a target is set, candidates must share its grade and
                            // subcategory, and exclude the target itself and any equipped item.
                            return item.Data.Grade == _growthTargetItem.Data.Grade &&
                                    item.SubCategory == _growthTargetItem.SubCategory &&                     // sub category check
                                    !item.Equals(_growthTargetItem) && !item.IsEquipped();    // target equal check && equipped check
                        });

                        // Finds the material entry whose MaterialCategory01 equals the target's
                        // subcategory. If one exists, materials whose subcategory equals its
                        // MaterialCategory02 are added. Example: a target of subcategory 5 and an
                        // entry with 5 and 12 adds every material of subcategory 12.
                        var enchantMaterialInfo = PParam.Instance.GetAllData_EnchantMaterialInfo().Values.Find(v => v.MaterialCategory01 == (int)_growthTargetItem.SubCategory);

                        if (enchantMaterialInfo != null)
                        {
                            filterList.AddRange(itemList.FindAll(item => (int)item.SubCategory == enchantMaterialInfo.MaterialCategory02 &&
                                item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material));
                        }

                        if (_growthRscItem != null)
                        {
                            // A chosen resource is passed to the grid as the selected item.
                            targetItem = _growthRscItem;
                        }
                    }
                    break;
                case eTabCategory.OptionChange:

                    // 아이템 등급 6, 7이면서 장비에 한해 
                    // 랜덤 옵션이 있고, 잠금 해제 상태 & 전체 교체 횟수가 못다 썼거나 선택 교체 횟수가 막히지 않은 아이템 
                    filterList = itemList.FindAll(item =>
                    item.Data.Grade >= 6 &&
                    item.Data.MainCategory == 1 &&
                    item.DBData.itemOptionDataList.Count > 0 &&
                    item.IsLock == false &&
                    (item.DBData.AllChangeRandomOptionCurCount < PParam.Instance.GetAllData_ItemRandOptionChange().Values.Find(x => x.ItemGrade == item.Data.Grade && x.ItemMiddleCategory == (int)item.MiddleCategory).Max_Count01 ||
                    item.DBData.SelectChangeRandomOptionCurCount < PParam.Instance.GetAllData_ItemRandOptionChange().Values.Find(x => x.ItemGrade == item.Data.Grade && x.ItemMiddleCategory == (int)item.MiddleCategory).Max_Count02));

                    // The registered option item, or null, becomes the grid's selection.
                    targetItem = _optionChangeItem;

                    break;
            }

            // filterList stays null only for a tab value other than the two handled above; the
            // grid is then left untouched.
            if (filterList == null)
            {
                return;
            }

            // When targetItem is null, _selectedItemIdx keeps its previous value.
            if (targetItem != null)
            {
                _selectedItemIdx = targetItem.Idx;
            }

            // Turning the area off and on again runs its Unity disable and enable callbacks before
            // the list is reloaded.
            _wig_haveItemArea.gameObject.SetActive(false);
            _wig_haveItemArea.gameObject.SetActive(true);

            _wig_haveItemArea.ShowBadge(true);

            _wig_haveItemArea.SetItemWorkTabList(filterList, targetItem, resetScroll);

            _wig_haveItemArea.UpdateBadge(sepcialItemList);

            // The bag size shows the filtered count against the account's inventory-size currency.
            _wig_haveItemArea.SetBagSize(filterList.Count, Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize));
        }

        void _touchSlotCallback(ItemSlot slot)
        {
            // Taps on empty cells and on slots without data are ignored.
            if (slot.RefItemCellData == null || slot.RefItemCellData.isEmpty == true)
            {
                return;
            }

            Item item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

            // Either check state means the item is registered, so the tap unregisters it instead
            // of opening details.
            if (slot.IsChecked() == true || slot.IsChecked_2() == true)
            {
                Unregister(item);
                return;
            }

            WorldMainUI worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            if (worldMainUI != null)
            {
                // Materials open the potion detail popup in item-work mode; every other item opens
                // the item detail popup.
                if (item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material)
                {
                    PotionDetailInfo potionDetailInfo = worldMainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE);

                    potionDetailInfo.SetPotionDetailInfo(item);

                    potionDetailInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_ITEMWORK_BREAKLIMIT);
                }
                else
                {
                    string objName = "ItemDetailInfo_Have";
                    // This object name matches the one OnCloseWindow destroys, so the popup goes
                    // away with the window.
                    ItemDetailInfo itemDetailInfo = worldMainUI.CreateUI<ItemDetailInfo>("UIPrefab_ItemDetailInfo", Manager.Layer.MIDDLE, 0, objName);

                    WigItemDetailInfo wig_ItemDetailInfo = itemDetailInfo.GetComponent<WigItemDetailInfo>();

                    if (item.IsEquipped() == true)
                    {
                        itemDetailInfo.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_EQUIPED_ITEM);
                    }

                    itemDetailInfo.SetItemDetailInfo(item, null, false);
                    itemDetailInfo.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_WORK_ITEM);
                    itemDetailInfo.SetWindow(eWindowID);
                    // Sell and decompose are enabled only for unlocked items.
                    itemDetailInfo.SetSellButtonEnable(!item.IsLock);
                    itemDetailInfo.SetDecomposeButtonEnable(!item.IsLock);

                    wig_ItemDetailInfo.SetLockButtonState(item.IsLock);

                    // Refreshing the slot when the popup closes picks up changes made in it, such
                    // as the lock state.
                    itemDetailInfo.SetCloseCallback(() =>
                    {
                        slot.Refresh();
                    });
                }
            }
        }

        void _refreshSlotCallback(ItemSlot slot)
        {
            // Unbound and empty cells are left as they are.
            if (slot.RefItemCellData == null)
            {
                return;
            }

            if (slot.RefItemCellData.isEmpty == true)
            {
                return;
            }

            Item item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

            // Redraws from the container's current item and passes IsEnchantMax, where the growth
            // panel's slot passes false.
            slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, item.EnchantLV, (int)item.ExtraLevel, ItemHelper.IsEnchantMax(item), false);
            slot.SetLock(item.IsLock);
            slot.SetNowEquip(item.IsEquipped());
            slot.SetSockets(item);
        }

        void _updateDataSlotCallback(ItemSlot slot, IReuseCellData cellData)
        {
            // Cell data that is not ItemCellData binds null and leaves the slot untouched.
            ItemCellData itemCellData = cellData as ItemCellData;

            slot.RefItemCellData = itemCellData;

            if (slot.RefItemCellData == null)
            {
                return;
            }

            // A reused slot is emptied before binding, so an empty cell shows nothing from its
            // previous item.
            slot.EmptySlot();

            if (slot.RefItemCellData.isEmpty == true)
            {
                return;
            }

            Item item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);

            slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, item.EnchantLV, (int)item.ExtraLevel, ItemHelper.IsEnchantMax(item), false);
            slot.SetLock(item.IsLock);
            slot.SetNowEquip(item.IsEquipped());
            slot.SetSockets(item);
        }

        /// <summary>
        /// 컨텐츠 숨기기
        /// </summary>
        void _SetHideContentRandomOption()
        {
            // A false result hides tab 1, the option-change tab, and moves off it if it is
            // current. The tab is not shown again here when the result turns true.
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_ItemRandOptionChange) == false)
            {
                _tab_objects[1].SetActive(false);

                if (_curr_tabCategory == eTabCategory.OptionChange)
                {
                    SetTab(eTabCategory.GrowthAttributeEnchant);
                }
            }
        }
    }
}
