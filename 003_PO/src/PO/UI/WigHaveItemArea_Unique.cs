/*
 * Lists items from a work list that the caller supplies, filtered by the current Tab, ordered, and
 * handed to the base grid. SetItemWorkTabList stores the list and the selected items and
 * refreshes. SelectTab and the sort box callback also lead into _haveListByTab, which filters by
 * tab, orders through _itemSortByMainItem, builds the grid and sets the empty-state icon. On the
 * weapon, armor, accessory and Equipment tabs, items are grouped by whether they can be
 * unique-crafted. On the material tab, materials that match the selected main item come first. The
 * tab and the per-tab sort choices persist between openings until OnCloseWindowDone resets them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigHaveItemArea_Unique : WigHaveItemArea
    {
        /// <summary>
        /// Awake and OnCloseWindowDone loop from 0 to the Enum.GetNames count and cast each index
        /// to Tab, so these values must stay contiguous from 0.
        /// </summary>
        public enum Tab
        {
            Weapon = 0,
            Armor,
            Accessory,
            UniqueMaterial,
            Equipment
        }

        public enum EquipmentSortType
        {
            Weapon = 0,
            Armor,
        }

        [SerializeField]
        private GameObject _tabEquipment;
        [SerializeField]
        private GameObject _tabArmor;
        [SerializeField]
        private GameObject _tabAccessory;
        [SerializeField]
        private GameObject _tabUniqueMaterial;

        /// <summary>
        /// Starts as Equipment and is reset to it on close. OnOpenWindowDone applies whatever is
        /// stored here, so ReservedTab before opening chooses the first tab shown.
        /// </summary>
        private Tab _currentTab = Tab.Equipment;

        /// <summary>
        /// UpdateBadge indexes entries 0 to 3 as weapon, armor, accessory and unique material, so
        /// this needs at least four entries when badges are shown.
        /// </summary>
        [SerializeField]
        private List<BadgeItem> _badgeList;

        [SerializeField]
        private ItemSorting _itemSortingForEquipment;

        /// <summary>
        /// Set by SetItemWorkTabList, which stores the reference itself. Every rebuild filters this
        /// list afresh rather than reusing a previous result.
        /// </summary>
        private List<Item> _itemWorkList = new List<Item>();

        /// <summary>
        /// Scratch buckets for _itemSortByEnableUniqueCraft. They are cleared at the start of each
        /// use, and their contents matter only until they are copied back into the caller's list.
        /// </summary>
        List<Item> uniqueCraftEnableWeaponList = new List<Item>();
        List<Item> uniqueCraftDisableWeaponList = new List<Item>();
        List<Item> uniqueCraftEnableArmorList = new List<Item>();
        List<Item> uniqueCraftDisableArmorList = new List<Item>();
        List<Item> uniqueCraftEnableAccessoryList = new List<Item>();
        List<Item> uniqueCraftDisableAccessoryList = new List<Item>();

        /// <summary>
        /// Holds one SortType per Tab. Awake fills it with type Weapon and order 1 for every tab.
        /// _sortForEquipmentCallback writes the entry for the current tab, and the ordering code
        /// reads it.
        /// </summary>
        private Dictionary<WigHaveItemArea_Unique.Tab, SortType> _currentSortingForEquipment = new Dictionary<Tab, SortType>(Comparer.UniqueMaterialTabComparer.Instance);

        /// <summary>
        /// Read only by UpdateBadge; when false, every badge is hidden.
        /// </summary>
        private bool _showBadge = false;

        /// <summary>
        /// _selectedItem decides which material kind is placed first on the UniqueMaterial tab;
        /// null means plain item type order.
        /// </summary>
        private Item _selectedItem;
        private Item _selectedMaterialItem;

        /// <summary>
        /// An out target reused by _checkEnableUniqueCraftWithEnchantLevel, holding the lookup
        /// result only for the duration of one check.
        /// </summary>
        PParam3.PParamData_One.Data_UniqueEnchantBase tmpUniqueEnchantBase;
        /// <summary>
        /// Maps an item grade to its unique enchant base. It is loaded once in Awake and is read on
        /// every craft-eligibility check.
        /// </summary>
        Dictionary<int, PParam3.PParamData_One.Data_UniqueEnchantBase> dicUniqueEnchantBase;

        protected override void Awake()
        {
            base.Awake();

            // Four buttons exist, for Equipment, Armor, Accessory and UniqueMaterial. The Weapon
            // tab has no button here and is reached only through a SelectTab or ReservedTab call.
            ButtonHandler.Click(_tabEquipment, (v) => SelectTab(Tab.Equipment)).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(_tabArmor, (v) => SelectTab(Tab.Armor)).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(_tabAccessory, (v) => SelectTab(Tab.Accessory)).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(_tabUniqueMaterial, (v) => SelectTab(Tab.UniqueMaterial)).UseTab(null, "SpriteDecoActive", "LabelButton");

            dicUniqueEnchantBase = PParam.Instance.GetAllData_UniqueEnchantBase();

            // Uses Add rather than the indexer, so a second run over an already filled dictionary
            // would throw on the duplicate key.
            for (int i = 0; i < Enum.GetNames(typeof(Tab)).Length; i++)
            {
                _currentSortingForEquipment.Add((Tab)i, new SortType(ItemSortType.Weapon, 1));
            }

            // Sort box changes come back through _sortForEquipmentCallback, which stores the
            // choice and rebuilds the list.
            _itemSortingForEquipment.SetCallback(_sortForEquipmentCallback);
        }

        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            // Applies the reserved or default tab. Because SelectTab returns early when the tab is
            // unchanged, opening on the same tab only syncs the toggles and sort box. In that case
            // the grid is not rebuilt here.
            SelectTab(_currentTab);
        }

        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            // Restores the default tab and resets every tab's sort type to Weapon. The stored
            // Order values are kept.
            _currentTab = Tab.Equipment;
            _itemSortingForEquipment.Close();

            for (int i = 0; i < Enum.GetNames(typeof(Tab)).Length; i++)
            {
                _currentSortingForEquipment[(Tab)i].Type = ItemSortType.Weapon;
            }
        }

        public void ReservedTab(Tab tab)
        {
            // Only stores the tab, which takes effect at the next OnOpenWindowDone. Calling this
            // while the window is open makes a later SelectTab of the same tab skip its refresh.
            _currentTab = tab;
        }

        public void SelectTab(Tab select)
        {
            // The toggles and the sort box are updated on every call, even when select is already
            // the current tab, which keeps the visuals in step after opening.
            _tabEquipment.GetComponent<UIToggle>().Set(select == Tab.Equipment, true);
            _tabArmor.GetComponent<UIToggle>().Set(select == Tab.Armor, true);
            _tabAccessory.GetComponent<UIToggle>().Set(select == Tab.Accessory, true);
            _tabUniqueMaterial.GetComponent<UIToggle>().Set(select == Tab.UniqueMaterial, true);

            _initSortBoxForEquipmentByTab(select);

            // Rebuilding happens only on an actual tab change. Otherwise the list from the last
            // Refresh stays in the grid.
            if (_currentTab == select)
                return;

            _currentTab = select;
            Refresh();
        }

        public void Refresh(bool resetScroll = true)
        {
            // Rebuilds from _itemWorkList for _currentTab. Passing false keeps the current scroll
            // position.
            _haveListByTab();

            if (resetScroll)
                uiReuseGrid.m_ReuseScrollView.ResetPosition();
        }

        /// <summary>
        /// Stores the list and the selection that the material tab ordering reads, then rebuilds
        /// the current tab at once.
        /// </summary>
        public void SetItemWorkTabList(List<Item> itemList, Item selectMainItem, Item selectMaterialItem, bool resetScroll = true)
        {
            _itemWorkList = itemList;
            _selectedItem = selectMainItem;
            _selectedMaterialItem = selectMaterialItem;
            Refresh(resetScroll);
        }

        public void ShowBadge(bool show)
        {
            // Only stores the flag, so the badges change at the next UpdateBadge call.
            _showBadge = show;
        }

        private void _initSortBoxForEquipmentByTab(Tab tab)
        {
            List<ItemSortType> ItemSortTypeList = new List<ItemSortType>();

            // The sort box offers Armor and Weapon and appears only on the Equipment tab. It
            // starts from that tab's stored type and order, and every other tab hides it.
            if (tab == Tab.Equipment)
            {
                ItemSortTypeList.Add(ItemSortType.Armor);
                ItemSortTypeList.Add(ItemSortType.Weapon);
                _itemSortingForEquipment.Init(ItemSortTypeList, _currentSortingForEquipment[tab].Type, _currentSortingForEquipment[tab].Order);
                _itemSortingForEquipment.gameObject.SetActive(true);
            }
            else
            {
                _itemSortingForEquipment.gameObject.SetActive(false);
            }
        }

        private void _itemSortByEquipment(Tab tab, ref List<Item> list)
        {
            if (_currentTab != Tab.Equipment)
                return;

            ItemSortType type = _currentSortingForEquipment[tab].Type;
            bool ascending = _currentSortingForEquipment[tab].Order > 0;
            Singleton<Account>.Instance.ItemContainer.GetSortBySortType(type, ascending, ref list, true, true, false);
        }

        /// <summary>
        /// Splits list into items that can and cannot be unique-crafted and sorts each group with
        /// GetSortByItemType. It then refills the same list object from those groups. A stored
        /// Order above 0 counts as ascending and anything else as descending. The resulting ±1
        /// multiplies every comparison, which reverses the order inside each group.
        /// </summary>
        private void _itemSortByEnableUniqueCraft(Tab tab, ref List<Item> list)
        {
            ItemSortType type = _currentSortingForEquipment[tab].Type;
            bool ascending = _currentSortingForEquipment[tab].Order > 0;
            int order = 0;
            if (ascending)
            {
                order = 1;
            }
            else
            {
                order = -1;
            }

            // On Equipment, items whose Data.MiddleCategory is 1 count as weapons and all others
            // as armor. Any other tab, including Weapon and Armor, goes to the else branch and
            // uses the accessory-named pair of buckets.
            if (_currentTab == Tab.Equipment)
            {
                uniqueCraftEnableWeaponList.Clear();
                uniqueCraftDisableWeaponList.Clear();
                uniqueCraftEnableArmorList.Clear();
                uniqueCraftDisableArmorList.Clear();

                foreach (Item item in list)
                {
                    if (_checkEnableUniqueCraftWithEnchantLevel(item))
                    {
                        if (item.Data.MiddleCategory == 1)
                        {
                            uniqueCraftEnableWeaponList.Add(item);
                        }
                        else
                        {
                            uniqueCraftEnableArmorList.Add(item);
                        }
                    }
                    else
                    {
                        if (item.Data.MiddleCategory == 1)
                        {
                            uniqueCraftDisableWeaponList.Add(item);
                        }
                        else
                        {
                            uniqueCraftDisableArmorList.Add(item);
                        }
                    }
                }

                uniqueCraftEnableWeaponList.Sort((Item a, Item b) => { return Singleton<Account>.Instance.ItemContainer.GetSortByItemType(a, b) * order; });
                uniqueCraftDisableWeaponList.Sort((Item a, Item b) => { return Singleton<Account>.Instance.ItemContainer.GetSortByItemType(a, b) * order; });
                uniqueCraftEnableArmorList.Sort((Item a, Item b) => { return Singleton<Account>.Instance.ItemContainer.GetSortByItemType(a, b) * order; });
                uniqueCraftDisableArmorList.Sort((Item a, Item b) => { return Singleton<Account>.Instance.ItemContainer.GetSortByItemType(a, b) * order; });

                list.Clear();
                // Weapon type, ascending, gives this order: enabled weapons, disabled weapons,
                // enabled armor, disabled armor. Descending swaps enabled and disabled within each
                // kind, and Armor type puts the armor groups first in the same pattern.
                if (type == ItemSortType.Weapon)
                {
                    if (ascending)
                    {
                        list.AddRange(uniqueCraftEnableWeaponList);
                        list.AddRange(uniqueCraftDisableWeaponList);
                        list.AddRange(uniqueCraftEnableArmorList);
                        list.AddRange(uniqueCraftDisableArmorList);
                    }
                    else
                    {
                        list.AddRange(uniqueCraftDisableWeaponList);
                        list.AddRange(uniqueCraftEnableWeaponList);
                        list.AddRange(uniqueCraftDisableArmorList);
                        list.AddRange(uniqueCraftEnableArmorList);
                    }
                }
                else
                {
                    if (ascending)
                    {
                        list.AddRange(uniqueCraftEnableArmorList);
                        list.AddRange(uniqueCraftDisableArmorList);
                        list.AddRange(uniqueCraftEnableWeaponList);
                        list.AddRange(uniqueCraftDisableWeaponList);
                    }
                    else
                    {
                        list.AddRange(uniqueCraftDisableArmorList);
                        list.AddRange(uniqueCraftEnableArmorList);
                        list.AddRange(uniqueCraftDisableWeaponList);
                        list.AddRange(uniqueCraftEnableWeaponList);
                    }
                }
            }
            else
            {
                uniqueCraftEnableAccessoryList.Clear();
                uniqueCraftDisableAccessoryList.Clear();

                foreach (Item item in list)
                {
                    if (_checkEnableUniqueCraftWithEnchantLevel(item))
                    {
                        uniqueCraftEnableAccessoryList.Add(item);
                    }
                    else
                    {
                        uniqueCraftDisableAccessoryList.Add(item);
                    }
                }

                uniqueCraftEnableAccessoryList.Sort((Item a, Item b) => { return Singleton<Account>.Instance.ItemContainer.GetSortByItemType(a, b) * order; });
                uniqueCraftDisableAccessoryList.Sort((Item a, Item b) => { return Singleton<Account>.Instance.ItemContainer.GetSortByItemType(a, b) * order; });

                // Here enabled items come first whichever order is chosen. The order only flips
                // the sorting within each group.
                list.Clear();

                list.AddRange(uniqueCraftEnableAccessoryList);
                list.AddRange(uniqueCraftDisableAccessoryList);
            }
        }

        /// <summary>
        /// An item qualifies outright when EquipmentSubGrade is 1, 4 or 6. Otherwise its Data.Grade
        /// needs an entry in dicUniqueEnchantBase, and its EnchantLV must reach that entry's
        /// UniqueConditionLv. For example, with a UniqueConditionLv of 9, level 8 fails and level 9
        /// passes, and a grade with no entry fails.
        /// </summary>
        private bool _checkEnableUniqueCraftWithEnchantLevel(Item item)
        {
            //강림무기
            if (item.Data.EquipmentSubGrade == 1 || item.Data.EquipmentSubGrade == 4 || item.Data.EquipmentSubGrade == 6)
                return true;
            //기타
            else if (dicUniqueEnchantBase.TryGetValue(item.Data.Grade, out tmpUniqueEnchantBase) && item.EnchantLV >= tmpUniqueEnchantBase.UniqueConditionLv)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Records the sort box's choice under the current tab, then rebuilds the list without
        /// resetting the scroll position.
        /// </summary>
        private void _sortForEquipmentCallback(ItemSortType type, int order)
        {
            _currentSortingForEquipment[_currentTab].Type = type;
            _currentSortingForEquipment[_currentTab].Order = order;

            _haveListByTab();
        }

        private void _haveListByTab()
        {
            // Each case builds a new list with FindAll, skipping null items, items without Data
            // and items without ValidDBData. A Tab value outside these cases leaves the list
            // empty.
            List<Item> list = new List<Item>();
            switch (_currentTab)
            {
                // The Weapon, Armor and Accessory cases all exclude SubGrade 2. Accessory also
                // excludes the LimitBreaker subcategory.
                case Tab.Weapon:
                    list = _itemWorkList.FindAll(v => v != null && v.Data != null && v.ValidDBData &&
                        v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon &&
                        v.SubGrade != 2);
                    break;
                case Tab.Armor:
                    list = _itemWorkList.FindAll(v => v != null && v.Data != null && v.ValidDBData &&
                        v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor &&
                        v.SubGrade != 2);
                    break;
                case Tab.Accessory:
                    list = _itemWorkList.FindAll(v => v != null && v.Data != null && v.ValidDBData &&
                        v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory &&
                        v.SubGrade != 2 &&
                        v.SubCategory != PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker);
                    break;
                case Tab.UniqueMaterial:
                    // Accepts the four material middle categories listed, only with a stack above
                    // zero and never in the LimitBreaker subcategory.
                    list = _itemWorkList.FindAll(v => v != null && v.Data != null && v.ValidDBData &&
                        //IC_Middle_Unique_Immortal_Wea 불멸의무기 문양추가, IC_Middle_Unique_Immortal_Arm 불멸의 갑옷 문양추가, IC_Middle_Unique_Immortal_Acc 불멸의 장신구 문양추가
                    (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_UniqueMaterial || v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea || v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm || v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc) &&
                        (v.ItemStack > 0) && (v.SubCategory != PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker));
                    break;
                case Tab.Equipment:
                    // Accepts grade 6 weapons that are not SubGrade 2, plus any weapon or armor of
                    // grade 7 or higher whatever its SubGrade. So a grade 6 armor is left out,
                    // while a grade 7 weapon of SubGrade 2 is included.
                    list = _itemWorkList.FindAll(v => v != null && v.Data != null && v.ValidDBData &&
                       ((v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon && v.SubGrade != 2 && v.Data.Grade == 6) ||
                       ((v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon || v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor) && v.Data.Grade >= 7)));
                    break;
            }

            // Ordering happens before the grid is built, and the empty-state icon depends only on
            // the final count.
            _itemSortByMainItem(_currentTab, ref list);
            BuildHaveItemGrid(list);

            _SetItemClassificationIcon(list.Count);
        }

        private void _itemSortByMainItem(Tab tab, ref List<Item> list)
        {
            // Every tab except UniqueMaterial goes through the craft-eligibility grouping and
            // ignores _selectedItem.
            if(tab != Tab.UniqueMaterial)
            {
                _itemSortByEnableUniqueCraft(tab, ref list);
                return;
            }

            //선택 아이템이 없다면 타입별로 정렬
            if(_selectedItem == null)
            {
                // With no selected main item, materials keep the plain item type order.
                list.Sort((Item a, Item b) => { return Singleton<Account>.Instance.ItemContainer.GetSortByItemType(a, b); });
                return;
            }

            // The selected item picks one preferred material kind. At grade 7 or higher, that is
            // the immortal middle category for weapon, armor or accessory. Below that, weapons and
            // armor prefer DragonBlood, and a ring, earring or necklace prefers its own
            // DragonBlood subcategory. Preferred items sort first. Any other case, such as another
            // accessory subcategory, falls through to the plain type comparison.
            list.Sort((Item a, Item b) => 
            {
                if(_selectedItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
                {
                    if (_selectedItem.Data.Grade >= 7)
                        return _middleCatagoRySort(a, b, PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea);
                    else
                        return _subCatagoRySort(a, b, PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood);
                }
                else if (_selectedItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
                {
                    if (_selectedItem.Data.Grade >= 7)
                        return _middleCatagoRySort(a, b, PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm);
                    else
                        return _subCatagoRySort(a, b, PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood);
                }
                else if (_selectedItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory)
                {
                    if (_selectedItem.Data.Grade >= 7)
                        return _middleCatagoRySort(a, b, PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc);
                    else
                    {
                        switch (_selectedItem.SubCategory)
                        {
                            case PParam3.PParamData_One.ItemSubCategory.IC_Sub_Ring:
                                return _subCatagoRySort(a, b, PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Ring_DragonBlood);
                            case PParam3.PParamData_One.ItemSubCategory.IC_Sub_EarRing:
                                return _subCatagoRySort(a, b, PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_EarRing_DragonBlood);
                            case PParam3.PParamData_One.ItemSubCategory.IC_Sub_Necklace:
                                return _subCatagoRySort(a, b, PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Neck_DragonBlood);
                        }
                    }
                }
                return Singleton<Account>.Instance.ItemContainer.GetSortByItemType(a, b);
            });
        }

        /// <summary>
        /// Returns -1 when only item1 matches and 1 when only item2 matches, so matches sort first.
        /// When both match or neither does, the item type comparison decides.
        /// </summary>
        private int _middleCatagoRySort(Item item1, Item item2, PParam3.PParamData_One.ItemMiddleCategory compare)
        {
            if (item1.MiddleCategory == compare && item2.MiddleCategory != compare)
                return -1;
            else if (item1.MiddleCategory != compare && item2.MiddleCategory == compare)
                return 1;
            else
                return Singleton<Account>.Instance.ItemContainer.GetSortByItemType(item1, item2);
        }

        /// <summary>
        /// Same rule as _middleCatagoRySort, keyed on SubCategory instead.
        /// </summary>
        private int _subCatagoRySort(Item item1, Item item2, PParam3.PParamData_One.ItemSubCategory compare)
        {
            if (item1.SubCategory == compare && item2.SubCategory != compare)
                return -1;
            else if (item1.SubCategory != compare && item2.SubCategory == compare)
                return 1;
            else
                return Singleton<Account>.Instance.ItemContainer.GetSortByItemType(item1, item2);
        }

        /// <summary>
        /// With badges off, every entry in _badgeList is hidden. Otherwise each of the first four
        /// badges shows New if itemList holds an item of its middle category with EnableUniqueCraft
        /// set. This flag is separate from the enchant-level check that is used for ordering.
        /// </summary>
        public void UpdateBadge(List<Item> itemList)
        {
            if(!_showBadge)
            {
                for (int i = 0; i < _badgeList.Count; ++i)
                    _badgeList[i].SetBadge(BadgeState.Hide);
                return;
            }

            var isWeapon = itemList.Exists(v => v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon && v.EnableUniqueCraft);
            _badgeList[0].SetBadge(isWeapon ? BadgeState.New : BadgeState.Hide);

            var isArmor = itemList.Exists(v => v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor && v.EnableUniqueCraft);
            _badgeList[1].SetBadge(isArmor ? BadgeState.New : BadgeState.Hide);

            var isAccessory = itemList.Exists(v => v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory && v.EnableUniqueCraft);
            _badgeList[2].SetBadge(isAccessory ? BadgeState.New : BadgeState.Hide);

            var isUniqueMaterial = itemList.Exists(v => v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_UniqueMaterial && v.EnableUniqueCraft);
            _badgeList[3].SetBadge(isUniqueMaterial ? BadgeState.New : BadgeState.Hide);
        }

        /// <summary>
        /// Only an empty result sets the icon: Equipment shows Armor, Accessory shows Accessory and
        /// UniqueMaterial shows Etc, while Weapon and Armor pass None. A non-empty list leaves the
        /// icon as it was.
        /// </summary>
        private void _SetItemClassificationIcon(int invenCount)
        {
            classificationIcon classification = classificationIcon.None;
            if (invenCount <= 0)
            {
                switch (_currentTab)
                {
                    case Tab.Equipment:
                        {
                            classification = classificationIcon.Armor;
                        }
                        break;
                    case Tab.Accessory:
                        {
                            classification = classificationIcon.Accessory;
                        }
                        break;
                    case Tab.UniqueMaterial:
                        {
                            classification = classificationIcon.Etc;
                        }
                        break;
                }
                SetItemClassificationIcon(classification);
            }
        }
    }
}
