/*
 * Drives an inventory panel that runs in one of two modes, chosen by SetActive: a single-item
 * equipment exchange when the sub category is IC_Sub_None, and a four-item synthesis when it is
 * IC_Sub_Unique_DragonBlood. Touching a grid slot either deselects an item already chosen or opens
 * a detail popup. The public SetExchangeInfo records a chosen item and fills the info and cost
 * panels, and UnregisterItem undoes that. Each selection change ends in _RefreshUI, which rebuilds
 * the sorted grid of owned items for the current tab and re-checks whether the exchange or
 * synthesis button is enabled, using table costs and owned materials. The action buttons send a
 * server request; on the reply the panel plays its effect, then the result item goes to the parent
 * exchange window and all selections are cleared.
 */
using System.Collections.Generic;
using PO.Logic;
using static PParam;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    public class WigExchangeEquipAndImmortalDB : Widget
    {
        public enum eTabCategory
        {
            Weapon,
            Armor,
            Accessory,
        }

        [SerializeField] private GameObject objTabWeapon;
        [SerializeField] private GameObject objTabArmor;
        [SerializeField] private GameObject objTabAccessory;

        [SerializeField] private List<BadgeItem> _tabBadgeList;
        [SerializeField] private GameObject _BtnBeginExchange;
        [SerializeField] private GameObject _BtnBeginSynthesis;
        [SerializeField] private WigHaveItemArea_ExchangeEquip wig_haveItemArea;
        [SerializeField]
        private ItemSorting _itemSorting;

        [SerializeField] private GameObject _EquipItemInfo;
        [SerializeField] private GameObject _ImmortalDBInfo;
        [SerializeField] private WigExchangeEquipItemInfo _wigExchangeEquipItemInfo;
        [SerializeField] private WigExchangeEquipAndImmortalCostInfo _wigExchangeEquipCostInfo;
        [SerializeField] private WigExchangeImmortalDBInfo _wigExchangeImmortalDBInfo;
        [SerializeField] private WigExchangeEquipAndImmortalCostInfo _wigExchangeImmortalDBCostInfo;

        [SerializeField] private WigExchangeEquipAndImmortalDBResult _wigExchaneEquipResult;
        
        
        [SerializeField] GameObject _cheatBtn_Weapon;
        [SerializeField] GameObject _cheatBtn_Armor;
        [SerializeField] GameObject _cheatBtn_Accessory;
        [SerializeField] GameObject _cheatBtn_Material;
        
        /// <summary>
        /// Starts on Armor, which is the only tab left enabled in the IC_Sub_None mode set by
        /// SetActive; OnOpenWindowDone reopens whichever tab is stored here.
        /// </summary>
        private eTabCategory _curr_tabCategory = eTabCategory.Armor;

        private long _touchedItemIdx = Constants.INVALID_ITEM_IDX;
        /// <summary>
        /// The one chosen item in IC_Sub_None mode. Slot indices are compared with it to draw the
        /// check mark and to deselect on a second touch; INVALID_ITEM_IDX means nothing is chosen.
        /// </summary>
        private long _selectedItemIdx = Constants.INVALID_ITEM_IDX;

        /// <summary>
        /// Four synthesis slots kept in step with _selectedItemIdxList by position: slot i holds
        /// the Item and entry i holds its Idx, and null or INVALID_ITEM_IDX marks a free slot.
        /// Synthesis is only enabled when no slot is null.
        /// </summary>
        private List<Item> _exchangeItemList = new List<Item> {null,null,null,null}; 
        private List<long> _selectedItemIdxList = new List<long> {Constants.INVALID_ITEM_IDX, Constants.INVALID_ITEM_IDX, Constants.INVALID_ITEM_IDX, Constants.INVALID_ITEM_IDX}; // MAX 4개까지 가능

        /// <summary>
        /// 현재 Tab의 Category
        /// </summary>
        public eTabCategory CurrentCategory
        {
            get { return _curr_tabCategory; }
        }

        /// <summary>
        /// Sort type and order per tab, filled in Awake with Basic and order 1 for each tab.
        /// _sortCallback overwrites the current tab's entry, and OnCloseWindowDone resets only the
        /// type to Basic, keeping the order.
        /// </summary>
        private Dictionary<eTabCategory, SortType> _currentSorting =
            new Dictionary<eTabCategory, SortType>(Comparer.ExchangeEquipmentTabCategoryComparer.Instance);

        /// <summary>
        /// Next slot to overwrite when all four synthesis slots are taken; SetExchangeInfo advances
        /// it 0, 1, 2, 3, then wraps to 0, and OnCloseWindowDone resets it.
        /// </summary>
        private int _listFullIndex = 0;

        /// <summary>
        /// Item chosen for exchange in IC_Sub_None mode; null disables the exchange button, and its
        /// Idx is what the exchange request sends.
        /// </summary>
        private Item _exchangeItem;
        
        /// <summary>
        /// Mode switch read throughout: IC_Sub_None is the single-item exchange and
        /// IC_Sub_Unique_DragonBlood the four-item synthesis. SetActive sets it, and it is also
        /// passed with the tab to GetAllItemsByCategory to filter the listed items.
        /// </summary>
        PParamData_One.ItemSubCategory _cur_SubCategory = PParamData_One.ItemSubCategory.IC_Sub_None;

        private ButtonHandler _bhBeginExchange;
        private ButtonHandler _bhBeginSynthesis;

        // tab  
        private ButtonHandler _tabWeapon;
        private ButtonHandler _tabArmor;
        private ButtonHandler _tabAccessory;

        // 영생각인서
        private const int IMMORTAL_DB_FULL_COUNT = 4;

        /// <summary>
        /// 생성자-숨길 것!
        /// </summary>
        public WigExchangeEquipAndImmortalDB() : base(UpdateType.None)
        {
        }

        /// <summary>
        /// Wires the three tab buttons to _ChangeBagTabCategory, sets their toggles to match
        /// _curr_tabCategory, seeds a default sort for every tab and hooks the exchange and
        /// synthesis buttons to their server requests. The four cheat button objects are destroyed
        /// immediately on every Awake.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            // 각각의 탭 버튼  
            _tabWeapon = ButtonHandler.Click(objTabWeapon, delegate(ButtonHandler v)
            {
                _ChangeBagTabCategory(eTabCategory.Weapon);
            });

            _tabArmor = ButtonHandler.Click(objTabArmor, delegate(ButtonHandler v)
            {
                _ChangeBagTabCategory(eTabCategory.Armor);
            });

            _tabAccessory = ButtonHandler.Click(objTabAccessory, delegate(ButtonHandler v)
            {
                _ChangeBagTabCategory(eTabCategory.Accessory);
            });
            

            _tabWeapon.UseTab(null, "SpriteDecoActive", "LabelButton");
            _tabArmor.UseTab(null, "SpriteDecoActive", "LabelButton");
            _tabAccessory.UseTab(null, "SpriteDecoActive", "LabelButton");

            _tabWeapon.GetComponent<UIToggle>().Set(_curr_tabCategory == eTabCategory.Weapon);
            _tabArmor.GetComponent<UIToggle>().Set(eTabCategory.Armor == _curr_tabCategory);
            _tabAccessory.GetComponent<UIToggle>().Set(eTabCategory.Accessory == _curr_tabCategory);

            
            // 분류 - 등급,이름,강화,드로잉 순
            for (int enumIndex = 0; enumIndex < System.Enum.GetNames(typeof(eTabCategory)).Length; enumIndex++)
            {
                // Casting the loop index to eTabCategory relies on the enum values running 0, 1, 2
                // with no gaps; Add throws on a key already present, so the dictionary must start
                // empty here.
                _currentSorting.Add((eTabCategory)enumIndex, new SortType(ItemSortType.Basic, 1));
            }
            // Sort choices made in the sort box come back through _sortCallback, which stores them
            // for the current tab and rebuilds the grid.
            _itemSorting.SetCallback(_sortCallback);


            // 확인 버튼
            _bhBeginExchange = ButtonHandler.Click(_BtnBeginExchange, delegate (ButtonHandler buttonHandler)
            {
                // New flags on the current list are cleared before the request, so the grid
                // rebuilt after the result no longer draws those items as new.
                _SetAllOldItem();

                // The reply callback receives the resulting item, closes any open detail popup and
                // plays the exchange effect before the result is shown.
                Logic_Exchange.ReqExchangedPlusItem(_exchangeItem.Idx, delegate (Item item)
                {
                    CloseDetailInfo();
                    _RunExchange(item);
                });
                
            });

            _bhBeginSynthesis = ButtonHandler.Click(_BtnBeginSynthesis, delegate (ButtonHandler buttonHandler)
            {
                _SetAllOldItem();
                
                // 메시지 박스 출력 (정말로 합성하시겠습니까?)
                string title = StringTable.GetString(15292);
                string contents = StringTable.GetString(871411);//"정말로 합성하시겠습니까?";

                MessageBox msgBox = SingletonMB<MessageBoxManager>.Instance.Show(title, contents, eMessageBox.YesNo);
                // Only the confirm button sends the synthesis request; the cancel button is given
                // no action.
                msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), delegate ()
                {
                    // 합성!! --> api 호출
                    List<long> itemIdxList = new List<long>();
                    // Collects the Idx of all four slots in order, so every slot must be filled
                    // here; the button is only shown as enabled when none is null.
                    for (var i = 0; i < _exchangeItemList.Count; i++)
                    {
                        itemIdxList.Add(_exchangeItemList[i].Idx);
                    }

                    // The reply goes through the same effect path as an exchange, but with
                    // isImmortalDB true so the synthesis panel plays it.
                    Logic_Exchange.ReqDragonBloodSynthesis(itemIdxList, delegate (Item item)
                    {
                        CloseDetailInfo();
                        _RunExchange(item, true);
                    });
                });
                msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL), null); //"취소");
            });
            
            //cheat
            DestroyImmediate(_cheatBtn_Weapon);
            DestroyImmediate(_cheatBtn_Armor);
            DestroyImmediate(_cheatBtn_Accessory);
            DestroyImmediate(_cheatBtn_Material);
        }

        /// <summary>
        /// 윈도우 인벤 창에 그려질 인벤토리(아이템 보유목록) 생성시 필요한 리스트 정렬, event 호출(크리에이트, 다 그려졌을 때...)
        /// </summary>
        /// <returns></returns>
        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
            _touchedItemIdx = Constants.INVALID_ITEM_IDX;

            // Rebuilds the grid for the stored tab; detail popups are not closed on this path
            // because the category does not change.
            ShowBagTabCategory(_curr_tabCategory);

            // All four info and cost panels are blanked after the grid rebuild, whichever mode is
            // active.
            _wigExchangeEquipItemInfo.SetEmptyInfo();
            _wigExchangeEquipCostInfo.SetEmptyInfo();

            _wigExchangeImmortalDBInfo.SetEmptyInfo(true, 0L);
            _wigExchangeImmortalDBCostInfo.SetEmptyInfo();
        }
        

        /// <summary>
        /// Resets state so the next opening starts clean: the sort type of each tab returns to
        /// Basic with its order kept, new flags on the current list are cleared, detail popups
        /// close, all selections are dropped and the synthesis overwrite index returns to 0.
        /// </summary>
        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
            _itemSorting.Close();
            for (int enumIndex = 0; enumIndex < System.Enum.GetNames(typeof(eTabCategory)).Length; enumIndex++)
            {
                _currentSorting[(eTabCategory)enumIndex].Type = ItemSortType.Basic;
            }

            _SetAllOldItem();
            CloseDetailInfo();
            UnregisterItem(true, 0L);

            _listFullIndex = 0;
        }

        /// <summary>
        /// Picks the panel that matches the mode and passes onFinished to its RunFX; showing the
        /// result and clearing the selection are done inside onFinished, not here.
        /// </summary>
        private void _RunExchange(Item newItem, bool isImmortalDB = false)
        {
            System.Action onFinished = () =>
            {
                // The result goes to the exchange window only when World, its main UI and an
                // active WinExchange are all present. If World is missing, an error is logged, but
                // the selection is still cleared and the grid rebuilt below.
                if (SingletonMB<World>.Instance != null)
                {
                    var mainUI = SingletonMB<World>.Instance.getMainUI();
                    if (mainUI != null)
                    {
                        WinExchange winExchange = (WinExchange)mainUI.GetWindow(WinID.Exchange);
                        if (winExchange != null && winExchange.isActiveAndEnabled)
                        {
                            winExchange.ShowExchangeResult(newItem);
                        }
                    }
                }
                else
                {
                    Logger.error("World.Instance가 null 이다!!!");
                }
                
                // Clearing all selections and then rebuilding redraws the grid and greys out both
                // action buttons until a new choice is made.
                UnregisterItem(true, 0L);
                _RefreshUI();
            };

            if (!isImmortalDB)
            {
                _wigExchangeEquipItemInfo.RunFX(onFinished);
                return;
            }

            _wigExchangeImmortalDBInfo.RunFX(onFinished);
        }

        public void ShowExchangeResult(Item resultItem, bool isDB = false)
        {
            // Opens the result widget before filling it; isDB is passed straight to SetResultInfo.
            _wigExchaneEquipResult.Open();
            _wigExchaneEquipResult.SetResultInfo(resultItem, isDB);
        }

        /// <summary>
        /// 정렬타입에 해당하는 정렬 함수를 호출
        /// </summary>
        /// <param name="tab"> 탭 카테고리 </param>
        /// <param name="list"> 정렬된 리스트가 저장될 리스트 </param>
        /// <returns></returns>
        private void _itemSort(eTabCategory tab, ref List<Item> list)
        {
            // Reads the stored sort for the tab. Any positive Order makes isOrder true, zero or
            // negative makes it false, and the container sorts the list in place through the ref.
            ItemSortType type = _currentSorting[tab].Type;
            bool isOrder = _currentSorting[tab].Order > 0;

            Singleton<Account>.Instance.ItemContainer.GetSortBySortType(type, isOrder, ref list);
        }

        private void _sortCallback(ItemSortType type, int order)
        {
            _currentSorting[_curr_tabCategory].Type = type;
            _currentSorting[_curr_tabCategory].Order = order;
            // Rebuilding applies the new sort at once; selections survive because slot check marks
            // are recomputed from the selection fields on refresh.
            BuildHaveItemGrid();
        }


        /// <summary>
        /// 그리드를 다시 그리면 기존에 선택했던 리스트 값들이 초기화 된다
        /// </summary>
        public void BuildHaveItemGrid()
        {
            // Items come from the account for the current tab and sub category and are sorted by
            // that tab's stored sort; a null list yields an empty grid. The slot callbacks are
            // re-registered on every build.
            List<Item> sortedList = new List<Item>();
            List<Item> justList = null;
            
            // 1차 정렬 
            // 보유리스트(justList) 값에만 가진다 

            justList = Singleton<Account>.Instance.ItemContainer.GetAllItemsByCategory(_curr_tabCategory, _cur_SubCategory);

            if (justList != null)
            {
                _itemSort(_curr_tabCategory, ref justList);
                sortedList.AddRange(justList);
            }

            // 보유리스트(sortedList) 탭마다 그리드에 갱신  
            wig_haveItemArea.SetSlotCallback
            (
                new System.Action<ItemSlot>(_slotTouchCallbackInHaveItemArea),
                new System.Action<ItemSlot>(_slotRefreshCallbackInHaveItemArea),
                new System.Action<ItemSlot, IReuseCellData>(_slotUpdateDataCallbackInHaveItemArea)
            );

            // 정렬한 값을 그리드에 갱신해서 그리기 
            wig_haveItemArea.BuildHaveItemGrid(sortedList);

            _changeInventorySize(0);
        }

        /// <summary>
        /// Marks each item of the current tab and sub category that is still flagged new as old, so
        /// the next slot refresh no longer gives it the New badge.
        /// </summary>
        private void _SetAllOldItem()
        {
            List<Item> items = Account.Instance.ItemContainer.GetAllItemsByCategory(_curr_tabCategory, _cur_SubCategory);

            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].IsNewItem())
                {
                    items[i].SetOldItem();
                }
            }
        }

        /// <summary>
        /// 그리드에 Slot 터치 시 이벤트 호출 - EquipDetail 상세 창 또는 인벤 디테일 창 띄우기
        /// </summary>
        /// <param name="slot"></param>
        private void _slotTouchCallbackInHaveItemArea(ItemSlot slot)
        {
            // Ignores empty cells, then looks the item up by Idx and ignores it too if the
            // container no longer has it.
            if (slot.RefItemCellData == null || slot.RefItemCellData.isEmpty)
            {
                // 슬롯에 아이템이 없다.

                return;
            }

            Item itemi = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());
            if (itemi == null)
            {
                return;
            }

            // A second touch on an item already chosen deselects it instead of opening a popup.
            // IC_Sub_None mode compares it with _selectedItemIdx; synthesis mode checks all four
            // slot indices.
            if (_cur_SubCategory == PParamData_One.ItemSubCategory.IC_Sub_None)
            {
                if (slot.GetItemIdx() == _selectedItemIdx)
                {
                    slot.SetChecked(false);

                    UnregisterItem(false, _selectedItemIdx);
                    _RefreshUI();
                    
                    return;
                }
            }
            else if (_cur_SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood)
            {
                var itemIdx = slot.GetItemIdx();
                // 이미 선택된 아이템이면 선택 해제 
                if (_selectedItemIdxList.Contains(itemIdx))
                {
                    UnregisterItem(false, itemIdx);
                    _RefreshUI();
                    return;
                }
            }

            
            
            //-----------------------------------------------------
            // 상세 창 열기 
            //-----------------------------------------------------
            // 아이템 타입에 따라서 다른 디테일창(Item detail vs Potion detail) 생성  

            WorldMainUI ui = Manager.Instance.GetUIBase<WorldMainUI>();
            // In IC_Sub_None mode the popup name depends on whether the item is equipped. Only the
            // popups under that same name are closed first, so an equipped detail and an
            // unequipped detail can be open at the same time.
            if (_cur_SubCategory == PParamData_One.ItemSubCategory.IC_Sub_None)
            {
                // 상세창 만들기
                string NC;
                // 보유탭(인벤창)에서 열기 
                NC = string.Empty;
                if (itemi.IsEquipped())
                {
                    NC = "ItemDetailInfo_Equip";
                    CloseDetailInfo(false);
                }
                else
                {
                    NC = "ItemDetailInfo_Have";
                    CloseDetailInfo(true, false);
                }

                WinID thisid = GetParentWindow().GetID();
                // The popup is created on the MIDDLE layer under the name chosen above;
                // CloseDetailInfo later looks it up by that name to destroy it.
                ItemDetailInfo script = ui.CreateUI<ItemDetailInfo>("UIPrefab_ItemDetailInfo", Manager.Layer.MIDDLE, 0, NC);

                WigItemDetailInfo wig = script.GetComponent<WigItemDetailInfo>();

                if (itemi.IsEquipped())
                {
                    script.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_EQUIPED_ITEM);
                }

                script.SetItemDetailInfo(itemi);
                script.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_WORK_ITEM);
                script.SetWindow(thisid);
                // Sell and decompose are disabled for locked items, and the lock button is set to
                // the current lock state.
                script.SetSellButtonEnable(!itemi.IsLock);
                script.SetDecomposeButtonEnable(!itemi.IsLock);
                wig.SetLockButtonState(itemi.IsLock);

                // 팝업 닫을 때의 CloseCallback
                script.SetCloseCallback(() =>
                {
                    slot.Refresh();
                    _RefreshUI();
                });

                // 상세창에서 장착, 판매, 분해 등을 했을 때의 RefreshCallback
                script.SetRefreshCallback(() =>
                {
                    slot.Refresh();
                    _RefreshUI();
                });
            }
            else if (_cur_SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood && itemi.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Material)
            {
                // 포션 디테일 창 
                PotionDetailInfo script = ui.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, "");
                // In synthesis mode only material items get a popup, created with an empty name.
                // The exchange-material mode is set only for the four unique middle categories
                // listed.
                script.SetPotionDetailInfo(itemi);
                if (itemi.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_UniqueMaterial ||
                    itemi.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea ||
                    itemi.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm||
                    itemi.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc)
                {
                    script.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_IMMORTALDB_EXCHANGE_MATERIAL);
                    // A dimmed slot also disables the popup's unique craft button.
                    if (slot.GetDimmed())
                    {
                        script.ForceBtnUniqueCraftEnable(false);
                    }
                }
                
            }
        }

        private void _slotRefreshCallbackInHaveItemArea(ItemSlot slot)
        {
            // Emptying first means each early return below leaves a blank slot rather than one
            // still showing earlier content.
            slot.EmptySlot();

            if (slot.RefItemCellData == null)
            {
                // 공백 슬롯 
                return;
            }

            if (slot.RefItemCellData.isEmpty)
            {
                // 공백 슬롯 
                return;
            }

            Item cur_item = Account.Instance.ItemContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);

            if (cur_item == null)
            {
                return;
            }


            // Equipment slots show enchant level, extra level, equipped mark, lock, hero class and
            // sockets; the class flag is true when the item's EquipHero differs from the current
            // hero.
            if (cur_item.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment)
            {
                //  장비 아이템이면!

                // 슬롯에 장비를 세팅해준다 
                slot.SetInfo(cur_item.Idx, cur_item.SubGrade, cur_item.Data, cur_item.ItemStack,
                    cur_item.EnchantLV, (int) cur_item.ExtraLevel, ItemHelper.IsEnchantMax(cur_item), false);
                slot.SetNowEquip(cur_item.IsEquipped());
                //슬롯에 락과 영웅클래스 세팅 
                slot.SetLock(cur_item.IsLock);
                slot.SetClass(
                    Account.Instance.CurrentHeroID != (PParamData_One._ID_Hero) cur_item.Data.EquipHero,
                    (PParamData_One._ID_Hero) cur_item.Data.EquipHero);
                slot.SetSockets(cur_item);
            }
            else if (cur_item.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Material)
            {
                // Materials are drawn only for these four middle categories, with the enchant
                // level taken from Items.GetImmortalDBEnchantLv. Other materials stay as the
                // emptied slot but still get the badge and check mark below.
                if (cur_item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_UniqueMaterial ||
                         cur_item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea ||
                         cur_item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm ||
                         cur_item.Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc)
                {
                    // 재료 아이템이면!
                    var enchantLevel = Items.GetImmortalDBEnchantLv(cur_item);
                    slot.SetInfo(cur_item.Idx, cur_item.SubGrade, cur_item.Data, cur_item.ItemStack, enchantLevel, (int)cur_item.ExtraLevel, false, false);
                    slot.SetLock(cur_item.IsLock);
                    slot.SetClass(false, 0);
                }
            }

            // 카테고리 상관 없이 slot의 설정 부분 - 뱃지 등은 카테고리 상관없이 분배됨 
            BadgeState gCircleBadgeState = BadgeState.Hide;

            // A new item shows New even if its badge is also active; Always applies only to items
            // that are not new.
            if (cur_item.IsNewItem())
            {
                gCircleBadgeState = BadgeState.New;
            }
            else if (cur_item.IsActiveBadge)
            {
                gCircleBadgeState = BadgeState.Always;
            }

            slot.SetBadge(gCircleBadgeState);

            // The check mark follows the mode: a single selected Idx in IC_Sub_None, membership in
            // the four-slot list in synthesis mode. Other sub categories do not set it.
            if (_cur_SubCategory == PParamData_One.ItemSubCategory.IC_Sub_None)
            {
                slot.SetChecked(_selectedItemIdx == cur_item.Idx);
            }
            else if (_cur_SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood)
            {
                if (_selectedItemIdxList.Contains(cur_item.Idx))
                {
                    slot.SetChecked(true);
                }
                else
                {
                    slot.SetChecked(false);
                }
            }
            
        }

        private void _slotUpdateDataCallbackInHaveItemArea(ItemSlot slot, IReuseCellData cellData)
        {
            // The grid hands over generic cell data; anything that is not an ItemCellData becomes
            // null and empties the slot.
            ItemCellData data = cellData as ItemCellData;
            slot.RefItemCellData = data;

            if (slot.RefItemCellData == null)
            {
                slot.EmptySlot();
                return;
            }

            slot.Refresh();
        }

        private void _changeInventorySize(int point)
        {
        }

        /// <summary>
        /// 아이템 상태에 따라 경고 메시지를 띄우고, 확인 시 callback 호출
        /// </summary>
        public void CheckItemState(int subGrade, int enchantLV, int breakLimitCount, bool hasJewel, System.Action callback)
        {
            // Chooses the warning shown before going on. With subGrade 2, warning 04 is shown if a
            // jewel is present and warning 02 otherwise. For any other subGrade, an enchant level
            // or break limit above zero gives warning 01, a jewel alone gives warning 03, and with
            // none of these the callback runs at once. Example: subGrade 1, enchantLV 0,
            // breakLimitCount 3 and hasJewel true give warning 01, not 03.
            if (subGrade == 2)
            {
                if (hasJewel)
                {
                    _ShowWarning04(callback);
                }
                else
                {
                    _ShowWarning02(callback);
                }
            }
            else
            {
                if (enchantLV > 0 || breakLimitCount > 0)
                {
                    _ShowWarning01(callback);
                }
                else if (hasJewel)
                {
                    _ShowWarning03(callback);
                }
                else
                {
                    callback?.Invoke();
                }
            }
        }

        /// <summary>
        /// 아이템 교환창 교체할 아이템, 교체재료(강화으로 변경) 터치시 아이템 슬롯 정보로 init 하기 
        /// </summary>
        /// <param name="exchangeItem"></param>
        public void SetExchangeInfo(Item exchangeItem)
        {
            if (_cur_SubCategory == PParamData_One.ItemSubCategory.IC_Sub_None)
            {
                // In IC_Sub_None mode the item replaces the single choice and fills the item and
                // cost panels; the cost is looked up by grade, sub grade, middle category and sub
                // category.
                _exchangeItem = exchangeItem;
                _selectedItemIdx = exchangeItem.Idx;

                _wigExchangeEquipItemInfo.SetOnTouchSlotCallback(_OnTouchSlot);
                
                // 기본 장비 개조 텍스트 - "A-0004"
                var idStr = StringTable.GetString(PParamData_One._ID_TextTable.T_ITEM_EQUIP_01, 0, exchangeItem.Data.ID);

                _wigExchangeEquipItemInfo.SetInfo(exchangeItem.Idx, exchangeItem.SubGrade, idStr, exchangeItem.IsLock);
                _wigExchangeEquipCostInfo.SetInfo(exchangeItem.Data.Grade, exchangeItem.SubGrade, (int)exchangeItem.MiddleCategory, (int)exchangeItem.SubCategory);
            }
            else if (_cur_SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood)
            {
                // Synthesis mode puts the item into the first free slot. When all four are taken,
                // it overwrites the slot at _listFullIndex and advances that index. Example: with
                // all slots full and the index at 3, the item goes to slot 3 and the index wraps
                // to 0.
                var arrIdx = 0;
                var isDone = true;
                var cnt = _exchangeItemList.Count;
                for (var i = 0; i < cnt; i++)
                {
                    if (_exchangeItemList[i] == null)
                    {
                        _exchangeItemList[i] = exchangeItem;
                        _selectedItemIdxList[i] = exchangeItem.Idx;
                        arrIdx = i;
                        isDone = false;
                        break;
                    }
                }

                if (isDone)
                {
                    _exchangeItemList[_listFullIndex] = exchangeItem;
                    _selectedItemIdxList[_listFullIndex] = exchangeItem.Idx;
                    arrIdx = _listFullIndex;
                    _listFullIndex++;
                    if (_listFullIndex >= IMMORTAL_DB_FULL_COUNT)
                    {
                        _listFullIndex = 0;
                    }
                }
                
                // arrIdx tells the synthesis panel which of its four positions to draw the item
                // in.
                _wigExchangeImmortalDBInfo.SetOnTouchSlotCallback(_OnTouchSlot);
                _wigExchangeImmortalDBInfo.SetInfo(exchangeItem.Idx, exchangeItem.SubGrade, arrIdx);
                
                // The cost is shown only once all four slots are filled and uses the integer
                // average level. Example: levels 3, 4, 5 and 1 sum to 13, and 13 / 4 gives 3.
                isDone = true;
                for (var i = 0; i < cnt; i++)
                {
                    if (_exchangeItemList[i] == null)
                    {
                        isDone = false;
                        break;
                    }
                }

                if (isDone)
                {
                    var lv = _GetDBSumLevel();
                    _wigExchangeImmortalDBCostInfo.SetInfo(lv / IMMORTAL_DB_FULL_COUNT);
                }
                else
                {
                    _wigExchangeImmortalDBCostInfo.SetEmptyInfo();
                }
            }
            // Rebuilding redraws the check marks and updates the action button for the new
            // selection.
            _RefreshUI();
        }

        /// <summary>
        /// Warnings 01 to 04 differ only in their text. Each shows a Yes/No box whose first button
        /// runs the callback; the second button is given no action here.
        /// </summary>
        private void _ShowWarning01(System.Action callback)
        {
            // 포스팅 1157 - 기존 브레이킹/강화한 장비/액세서리 연성 잘못후기사항
            var title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_WARNING);
            var contents = StringTable.GetString(PParamData_One._ID_TextTable
                .T_MB_MESSAGE_ITEM_CONTENTS_EQUIPMENT_EXCHANGE_WARNING);

            MessageBox msgBox =
                SingletonMB<MessageBoxManager>.Instance.Show(title, contents, eMessageBox.YesNo);
            msgBox.setButtonInfo(MessageBox.ButtonType._1,
                () => { callback?.Invoke(); });
        }

        private void _ShowWarning02(System.Action callback)
        {
            // 포스팅 1615 - 전설등급장비분해 경고문구
            var title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_WARNING);
            var contents = StringTable.GetString(PParamData_One._ID_TextTable
                .T_MB_MESSAGE_ITEM_CONTENTS_EQUIPMENT_EXCHANGE_WARNING02);

            MessageBox msgBox =
                SingletonMB<MessageBoxManager>.Instance.Show(title, contents, eMessageBox.YesNo);
            msgBox.setButtonInfo(MessageBox.ButtonType._1,
                () => { callback?.Invoke(); });
        }

        private void _ShowWarning03(System.Action callback)
        {
            // 포스팅 1156 기존 보석 장착 장비/액세서리 장비 잘못후기사항
            var title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_WARNING);
            var contents = StringTable.GetString(PParamData_One._ID_TextTable
                .T_MB_MESSAGE_ITEM_CONTENTS_EQUIPMENT_EXCHANGE_WARNING03);

            MessageBox msgBox =
                SingletonMB<MessageBoxManager>.Instance.Show(title, contents, eMessageBox.YesNo);
            msgBox.setButtonInfo(MessageBox.ButtonType._1,
                () => { callback?.Invoke(); });
        }

        private void _ShowWarning04(System.Action callback)
        {
            var title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_WARNING);
            var contents = StringTable.GetString(PParamData_One._ID_TextTable
                .T_MB_MESSAGE_ITEM_CONTENTS_EQUIPMENT_EXCHANGE_WARNING04);
            
            MessageBox msgBox =
                SingletonMB<MessageBoxManager>.Instance.Show(title, contents, eMessageBox.YesNo);
            msgBox.setButtonInfo(MessageBox.ButtonType._1,
                () => { callback?.Invoke(); });
        }
        
        /// <summary>
        /// Touching an item in an info panel removes it from the selection, and the rebuild clears
        /// its check mark in the grid.
        /// </summary>
        private void _OnTouchSlot(ItemSlot slot)
        {
            UnregisterItem(false, slot.GetItemIdx());
            _RefreshUI();
        }

        /// <summary>
        /// In IC_Sub_None mode both arguments are ignored and the single choice is always cleared.
        /// In any other mode, isAll clears all four slots; otherwise every slot holding itemIdx is
        /// cleared. The cost panel is emptied in both cases because the set is no longer complete.
        /// </summary>
        public void UnregisterItem(bool isAll = false, long itemIdx = 0)
        {
            if (_cur_SubCategory == PParamData_One.ItemSubCategory.IC_Sub_None)
            {
                _exchangeItem = null;
                _selectedItemIdx = Constants.INVALID_ITEM_IDX;
                _wigExchangeEquipItemInfo.SetEmptyInfo();
                _wigExchangeEquipCostInfo.SetEmptyInfo();
                
            }
            else
            {
                // 보유 템 및 요구 템
                if (isAll)
                {
                    var cnt = _selectedItemIdxList.Count;
                    for (var i = 0; i < cnt; i++)
                    {
                        _selectedItemIdxList[i] = Constants.INVALID_ITEM_IDX;
                        _exchangeItemList[i] = null;
                    }
                    _wigExchangeImmortalDBInfo.SetEmptyInfo(true, 0L);
                    _wigExchangeImmortalDBCostInfo.SetEmptyInfo();
                }
                else
                {
                    var cnt = _selectedItemIdxList.Count;
                    for (var i = 0; i < cnt; i++)
                    {
                        if (_selectedItemIdxList[i] == itemIdx)
                        {
                            _selectedItemIdxList[i] = Constants.INVALID_ITEM_IDX;
                            _exchangeItemList[i] = null;
                        }
                    }
                    _wigExchangeImmortalDBInfo.SetEmptyInfo(false, itemIdx);
                    _wigExchangeImmortalDBCostInfo.SetEmptyInfo();
                }
            }
        }

        /// <summary>
        /// 카테고리 보유 탭 이동시 해당되는 탭 버튼 on
        /// </summary>
        public void ShowBagTabCategory(eTabCategory category)
        {
            // Sets the three toggles, then stores the category before calling
            // _ChangeBagTabCategory. Because the field already matches, that call skips closing
            // detail popups.
            objTabWeapon.GetComponent<UIToggle>().Set(category == eTabCategory.Weapon);
            objTabArmor.GetComponent<UIToggle>().Set(eTabCategory.Armor == category);
            objTabAccessory.GetComponent<UIToggle>().Set(eTabCategory.Accessory == category);

            _curr_tabCategory = category;
            _ChangeBagTabCategory(category);
        }

        /// <summary>
        /// 탭 카테고리 이동시 이벤트
        /// </summary>
        private void _ChangeBagTabCategory(eTabCategory category)
        {
            // Detail popups close only on a real tab change. Next, the whole selection is dropped,
            // the category is stored, the grid is rebuilt, the sort box gets that tab's options,
            // the scroll is reset and the bag badge is refreshed. The category must be stored
            // before _RefreshUI, which builds the grid from it.
            if (_curr_tabCategory != category)
            {
                CloseDetailInfo();
            }
            
            _wigExchangeImmortalDBInfo.SetEmptyInfo(true, 0L);
            UnregisterItem(true);
            _curr_tabCategory = category;
            _RefreshUI();
            _initSortBoxByTab(category);
            wig_haveItemArea.ResetScrollViewPosition();
            Items.RefreshBagBadge();
        }


        private void _initSortBoxByTab(eTabCategory category)
        {
            // Grade, Name, Stat and Basic are offered on every tab, and Set is added only for
            // Armor; the box opens on the tab's stored type and order.
            List<ItemSortType> list = new List<ItemSortType>();
            switch (category)
            {
                case eTabCategory.Weapon:
                    list.Add(ItemSortType.Grade);
                    list.Add(ItemSortType.Name);
                    list.Add(ItemSortType.Stat);
                    list.Add(ItemSortType.Basic);
                    break;
                case eTabCategory.Armor:
                    list.Add(ItemSortType.Grade);
                    list.Add(ItemSortType.Name);
                    list.Add(ItemSortType.Stat);
                    list.Add(ItemSortType.Set);
                    list.Add(ItemSortType.Basic);
                    break;
                case eTabCategory.Accessory:
                    list.Add(ItemSortType.Grade);
                    list.Add(ItemSortType.Name);
                    list.Add(ItemSortType.Stat);
                    list.Add(ItemSortType.Basic);
                    break;
            }
            _itemSorting.Init(list, _currentSorting[category].Type, _currentSorting[category].Order);
        }

        private void _RefreshUI()
        {
            // The grid is rebuilt first, then the button state; both read the current selection
            // fields.
            BuildHaveItemGrid();
            _RefreshExchangeBtnState();
        }

        //영생무기 교환
        private void _RefreshExchangeBtnState()
        {
            // Exchange mode enables the button only for a chosen item whose materials and gold
            // suffice. Synthesis mode needs all four slots filled and enough materials and gold
            // for their average level.
            if (_cur_SubCategory == PParamData_One.ItemSubCategory.IC_Sub_None)
            {
                // "교환" 탭이면?
                bool refineable = true;
                if (_exchangeItem == null ||
                    !_CheckMaterial())
                {
                    refineable = false;
                }

                // 교환 버튼이 enable / disable 하게 색이 변경되는 시점 
                _bhBeginExchange.IsEnabledWithColor = refineable;
            }
            else if (_cur_SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood)
            {
                bool refineable = true;
                var cnt = _exchangeItemList.Count;
                for (var i = 0; i < cnt; i++)
                {
                    if (_exchangeItemList[i] == null)
                    {
                        refineable = false;
                        break;
                    }
                }

                if (!_CheckMaterialForImmortalDB())
                {
                    refineable = false;
                }
                
                // 합성 버튼이 enable / disable 하게 색이 변경되는 시점 
                _bhBeginSynthesis.IsEnabledWithColor = refineable;
            }
            
        }

        /// <summary>
        /// Finds the first exchange row matching the item's grade, sub grade, middle category and
        /// sub category, then checks both material counts and gold against it; later matching rows
        /// are never tried, and no match gives false. Example: if the row asks for 10 of material
        /// 01 and the account holds 9, the result is false whatever the gold.
        /// </summary>
        private bool _CheckMaterial()
        {
            if (_exchangeItem == null)
                return false;

            foreach (var data in PParam.Instance.GetAllData_ItemEquipmentExchange())
            {
                var equipExchangeData = data.Value;
                
                if (equipExchangeData.ItemGrade == _exchangeItem.Data.Grade
                    && equipExchangeData.EquipmentSubGrade == _exchangeItem.SubGrade
                    && equipExchangeData.ItemMiddleCategory == (int)_exchangeItem.MiddleCategory
                    && equipExchangeData.ItemSubCategory == (int)_exchangeItem.SubCategory)
                {
                    if (Singleton<Account>.Instance.ItemContainer.GetItemTotalCount((PParamData_One._ID_Item)equipExchangeData.MaterialItem01) < equipExchangeData.MaterialItem01_Value)
                        return false;
                    if (Singleton<Account>.Instance.ItemContainer.GetItemTotalCount((PParamData_One._ID_Item)equipExchangeData.MaterialItem02) < equipExchangeData.MaterialItem02_Value)
                        return false;
                    if (Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) < equipExchangeData.Cost_Gold)
                        return false;

                    return true;
                }
            }
            
            return false;
        }
        
        // 영생무기 합성 
        private bool _CheckMaterialForImmortalDB()
        {
            // Uses the same integer average as the cost panel and takes the first synthesis row
            // whose AverageLv equals it, then checks one material count and gold; no row for that
            // average gives false. With empty slots the sum is partial, but the caller has already
            // marked the button disabled in that case.
            var dbAverage = _GetDBSumLevel() / IMMORTAL_DB_FULL_COUNT;
            foreach (var data in PParam.Instance.GetAllData_ImmortalDragonBloodSynthesis())
            {
                var dbData = data.Value;
                if (dbData.AverageLv == dbAverage)
                {
                    if (Singleton<Account>.Instance.ItemContainer.GetItemTotalCount((PParamData_One._ID_Item)dbData.Material_PparamID) < dbData.Material_Amount)
                        return false;
                    if (Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) < dbData.Cost_Amount)
                        return false;

                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Destroys detail popups by name on the MIDDLE layer: have closes the two _Have names and
        /// equip closes the two _Equip names; with both defaults, all four are closed.
        /// </summary>
        public void CloseDetailInfo(bool have = true, bool equip = true)
        {
            WorldMainUI ui = Manager.Instance.GetUIBase<WorldMainUI>();
            if (have)
            {
                ui.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
                ui.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
            }

            if (equip)
            {
                ui.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");
                ui.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Equip");
            }
        }
        
        /// <summary>
        /// Adds a level for each filled slot and stops at the first empty one, so a gap hides the
        /// slots after it. Set grade items count 1. Other items add the Lv of every option row, in
        /// the current tab's table, whose ReferenceID equals the item's PParamID: no matching row
        /// adds 0, and two matching rows add both.
        /// </summary>
        private int _GetDBSumLevel()
        {
            var dbSum = 0;
            var cnt = _exchangeItemList.Count;
            for (var i = 0; i < cnt; i++)
            {
                if (_exchangeItemList[i] == null)
                {
                    return dbSum;
                }

                if (_exchangeItemList[i].Data.Grade == (int) ItemHelper.Grade.Set)
                {
                    // 세트는 무조건 1
                    dbSum += 1;
                }
                else
                {
                    switch (_curr_tabCategory)
                    {
                        case eTabCategory.Weapon:
                            foreach (var weaOptionData in PParam.Instance.GetAllData_ImmortalDragonBloodWeaOption())
                            {
                                if (weaOptionData.Value.ReferenceID == _exchangeItemList[i].PParamID)
                                {
                                    dbSum += weaOptionData.Value.Lv;
                                }
                            }
                            break;
                        case eTabCategory.Armor:
                            foreach (var armOptionData in PParam.Instance.GetAllData_ImmortalDragonBloodArmOption())
                            {
                                if (armOptionData.Value.ReferenceID == _exchangeItemList[i].PParamID)
                                {
                                    dbSum += armOptionData.Value.Lv;
                                }
                            }
                            break;
                        case eTabCategory.Accessory:
                            foreach (var accOptionData in PParam.Instance.GetAllData_ImmortalDragonBloodAccOption())
                            {
                                if (accOptionData.Value.ReferenceID == _exchangeItemList[i].PParamID)
                                {
                                    dbSum += accOptionData.Value.Lv;
                                }
                            }
                            break;
                    }
                    
                }
                
            }

            return dbSum;
        }

        public void OnTabChanged()
        {
            // Clears new flags on the current list, drops every selection and rebuilds the grid
            // and buttons.
            _SetAllOldItem();
            UnregisterItem(true);
            _RefreshUI();
        }

        public void UnLockWidget()
        {
            // Lifts the shield only when the parent window is a WinExchange; any other parent is
            // left unchanged.
            var win = GetParentWindow() as WinExchange;
            if (win != null)
            {
                win.SetShield(false);
            }
        }

        /// <summary>
        /// Hiding returns before the mode is touched, so the previous sub category stays stored.
        /// IC_Sub_None shows the equipment panels, switches to Armor and greys out the weapon and
        /// accessory tabs. Any other sub category shows the synthesis panels and re-enables those
        /// tabs, but it keeps the current tab and does not rebuild the grid here.
        /// </summary>
        public void SetActive(bool active, PParamData_One.ItemSubCategory subCategory = PParamData_One.ItemSubCategory.IC_Sub_None)
        {
            gameObject.SetActive(active);

            if (!active) return;

            _cur_SubCategory = subCategory;

            if (subCategory == PParamData_One.ItemSubCategory.IC_Sub_None)
            {
                _EquipItemInfo.SetActive(true);
                _ImmortalDBInfo.SetActive(false);
                _ChangeBagTabCategory(eTabCategory.Armor);
                _tabArmor.GetComponent<UIToggle>().Set(true);
                _tabWeapon.IsEnabledWithColor = false;
                _tabAccessory.IsEnabledWithColor = false;
            }
            else
            {
                _EquipItemInfo.SetActive(false);
                _ImmortalDBInfo.SetActive(true);
                _tabWeapon.IsEnabledWithColor = true;
                _tabAccessory.IsEnabledWithColor = true;
            }
        }
    }
}
