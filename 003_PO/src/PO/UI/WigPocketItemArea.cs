/*
 * Drives the bag window's six pocket quick slots: an HP potion slot, a power stone slot and four
 * special slots, which are kept in step with the hero's list of quick slot item IDs. The list is
 * indexed by SlotType order, and each change writes that list, redraws the main quick slot widget
 * and sends a change request. Potions and power stones go straight to their fixed slot. Other
 * items go through a WigSlotSelect picker, and the long-press handler opens the relay shop tab
 * that matches a slot. The power stone slot also carries an auto-use toggle, whose state is kept
 * in the WigItemQuickslot auto info for quick slot 1 and sent to the server.
 */
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO.UI
{
    public class WigPocketItemArea : Widget
    {
        /// <summary>
        /// Declaration order matters: each value is used as an index into ItemQuickSlotPParamIDs,
        /// and Awake pairs the values with child slots in that same order.
        /// </summary>
        public enum SlotType
        {
            HP,
            Stone,
            Special_1,
            Special_2,
            Special_3,
            Special_4
        }
        [SerializeField] private AutoPocketItem autoPocketHP;
        [SerializeField] private GameObject autoMagicStone;
        [SerializeField] private UISprite spriteAutoMagicStone;
        [SerializeField] private WigSlotSelect _wigSlotSelect;
        
        [SerializeField] private UISprite HPSprite;     // 오토 물약 활성화시 슬롯 색변경 스프라이트
        [SerializeField] private UISprite MagicStoneSprite; // 오토 파워스톤 활성화시 슬롯 색변경 스프라이트
        
        private ButtonHandler _buttonAutoMagicStone;
        private bool _IsChangeQuickSlot; // 가방컨텐츠에서 퀵슬롯 아이템 변경되면
        private ItemSlot _touchedSlot; // 해제될 슬롯  
        /// <summary>
        /// Maps each slot type to its ItemSlot and is filled once, in Awake. Several methods also
        /// go the other way, from a slot to its type, by scanning these entries.
        /// </summary>
        private Dictionary<SlotType, ItemSlot> _dicUseSlot = new Dictionary<SlotType, ItemSlot>(Comparer.PocketItemSlotTypeComparer.Instance);
        public WigPocketItemArea() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Child ItemSlots are paired with the enum by position: the first child becomes HP,
            // the second Stone, then Special_1 to Special_4. At least six children are needed.
            var allSlotArr = GetComponentsInChildren<ItemSlot>();
            for (var i = 0; i < System.Enum.GetValues(typeof(SlotType)).Length; ++i)
            {
                var type = (SlotType)i;
                _dicUseSlot.Add(type, allSlotArr[i]);
            }
            // The auto power stone button shares its handler so that _ClickAutoMagicStone can
            // disable it for a cooldown.
            _buttonAutoMagicStone = ButtonHandler.Click(autoMagicStone, e =>
            {
                _ClickAutoMagicStone();
            });

        }

        /// <summary>
        /// Redraws every slot from the hero's stored IDs, taking item data from buildList, and
        /// rebinds each slot's long-press shop link.
        /// </summary>
        public void BuildEquipItemList(List<Item> buildList)
        {
            var useSlotPParamIDs = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs;
            foreach (var pair in _dicUseSlot)
            {
                // The slot type is used as the position in the stored ID list. An ID of zero means
                // the slot is unassigned.
                var alaisitemPParamId = useSlotPParamIDs[(int)pair.Key];
                var useItemSlot = pair.Value;

                useItemSlot.SetCallbackWhenPress(s =>
                {
                    _longPressItemSlot(pair.Key);
                }, Config.SlotPressTime_QuickSlot);

                var itemCount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(alaisitemPParamId);

                if (alaisitemPParamId == 0)
                {
                    useItemSlot.EmptySlot();
                }
                else
                {
                    // If buildList has no item with that ID, the slot is left untouched here.
                    // _CheckConsumedPocketItem then handles IDs the player no longer owns.
                    var item = buildList.Find(v => v.PParamID == alaisitemPParamId);
                    if (item != null)
                    {
                        // The shown count is the container's total for that ID, not the size of
                        // this one stack.
                        useItemSlot.SetInfo(item.Idx, item.SubGrade, item.Data, itemCount);
                        useItemSlot.StartCoolTime();
                    }
                }
            }
            // Runs after the loop so that it can overwrite slots whose item has run out and then
            // update the auto potion and power stone states.
            _CheckConsumedPocketItem();
            _CheckAutoPocketItem();
        }

        /// <summary>
        /// Places an item in a pocket slot. HP potions and power stones go straight to their own
        /// slot, and everything else waits for the player to choose a special slot.
        /// </summary>
        public void EquipItem(Item item)
        {
            if (item.SubCategory != PParamData_One.ItemSubCategory.IC_Sub_HpPotion &&
                item.SubCategory != PParamData_One.ItemSubCategory.IC_Sub_PowerStone)
            {
                // The picker's callback puts the item in the chosen special slot, replacing any
                // item already there. It then refreshes the owner window, which must be a WinBag
                // for the cast to work.
                _wigSlotSelect.Init((selectSlotType) =>
                {
                    var pocketItemIdx = _dicUseSlot[selectSlotType];
                    var itemPotionCount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(item.Data.ID);
                    pocketItemIdx.SetInfo(item.Idx, item.SubGrade, item.Data, itemPotionCount, 0, 0);
                    _changeItemQuickSlot(pocketItemIdx, item.PParamID);

                    var window = (WinBag)_ownerWindow;
                    window.RefreshInvenInfos();
                    window.RefreshConsumeEquipment();
                });
                return;
            }

            // For HP potions and power stones the slot is picked by middle category. If no slot
            // comes back, nothing happens.
            var useSlot = _findEmptyItemSlot(item.MiddleCategory);
            if (useSlot == null)
                return;

            var itemCount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(item.Data.ID);
            useSlot.SetInfo(item.Idx, item.SubGrade, item.Data, itemCount, 0, 0);
            _changeItemQuickSlot(useSlot, item.PParamID);
        }

        /// <summary>
        /// Clears whichever slot holds the given item ID and sets that stored ID to zero. If no
        /// stored ID matches, the slot recorded by the last touch is cleared.
        /// </summary>
        public void ReleaseItem(PParamData_One._ID_Item itemID)
        {
            var itemData = PParam.Instance.GetData_Item((int)itemID);

            var useSlot = _findEquipItemSlot(itemData.ID);

            // 착용가능한 장비중 장신구는 비교할 장비가 없기 우치 념
            if (null == useSlot)
                useSlot = _touchedSlot;

            var pparamName = StringTable.GetString(PParamData_One._ID_TextTable.T_PPARAM,
                                                   (int)PParamData_One._ID_Item.INVALID,
                                                   itemData.ID);
            // _changeItemQuickSlot with ID 0 updates the stored list, the main quick slot widget
            // and the server, just as equipping does.
            useSlot.EmptySlot();
            _changeItemQuickSlot(useSlot, 0);

            // The touched slot is used only once, for this release.
            _touchedSlot = null;
        }

        /// <summary>
        /// After an item is used, updates the count on the slot that holds its ID.
        /// </summary>
        public void UseItem(Item item)
        {
            var findSlot = _findEquipItemSlot(item.PParamID);
            if (findSlot == null)
                return;

            var cnt = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(item.Data.ID);
            if (cnt > 0)
            {
                findSlot.SetCountLabel(cnt);
            }
            else
            {
                // When the last one is used up, the slot still shows the item's data, with count
                // 0. isChangeQuickSlotList is false, so the stored ID is kept, while the quick
                // slot widget and the server request still run.
                if (item.IsEquipped())
                {
                    findSlot.EmptySlot();
                    findSlot.SetInfo(item.Data, 0, 0, 0, true);
                    _changeItemQuickSlot(findSlot, 0, false);
                }
            }

        }

        // 오토 물약 활성화시 슬롯 색변경
        public void SetHpPotionSlotBackground(bool isAuto)
        {
            if (isAuto == true)
            {
                HPSprite.spriteName = "Quickslot_back_1_2";
            }
            else
            {
                HPSprite.spriteName = "Quickslot_back_1";
            }
        }
        // 오토 파워스톤 활성화시 슬롯 색변경
        public void UseMagicStone(bool bUsing)
        {
            // The auto indicator sprite is shown only while auto use is on.
            spriteAutoMagicStone.enabled = bUsing;
            if (bUsing == true)
            {
                MagicStoneSprite.spriteName = "Quickslot_back_2_2";
            }
            else
            {
                MagicStoneSprite.spriteName = "Quickslot_back_2";
            }
        }

        /// <summary>
        /// Works out the auto HP state from whether the HP slot has an ID and whether the player
        /// owns that item. Then it tells the main quick slot button 1 whether the Stone slot holds
        /// an item.
        /// </summary>
        private void _CheckAutoPocketItem()
        {
            var autoPocketHpPParamId = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[(int)SlotType.HP];
            var isHavePocketHP = Singleton<Account>.Instance.ItemContainer.IsHaveItem(autoPocketHpPParamId);
            autoPocketHP.CheckAutoState(autoPocketHpPParamId != 0, isHavePocketHP);

            var tooltipWhenNotHavePowerSlot = Singleton<Manager>.Instance.UIBase.GetWidget<WigItemQuickslot>().GetItemQuickslotBtn(1);
            if (tooltipWhenNotHavePowerSlot != null)
            {
                tooltipWhenNotHavePowerSlot.Equip(_dicUseSlot[SlotType.Stone].GetItemIdx() != Constants.INVALID_ITEM_IDX);
                tooltipWhenNotHavePowerSlot.MSAutoCheck();
            }
        }

        private void _CheckConsumedPocketItem()
        {
            for (var i = 0; i < _dicUseSlot.Count; ++i)
            {

                // Slot i reads stored ID i, which holds because the dictionary has one entry for
                // each enum value in declaration order.
                var pparamID = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[i];


                if (pparamID != 0)
                {
                    // Items with an assigned ID that the player no longer has keep their data on
                    // screen, with count 0.
                    if (Singleton<Account>.Instance.ItemContainer.IsHaveItem(pparamID) == false)
                    {
                        var itemData = PParam.Instance.GetData_Item(pparamID);
                        _dicUseSlot[(SlotType)i].EmptySlot();
                        _dicUseSlot[(SlotType)i].SetInfo(itemData, 0, 0, 0, true);
                    }
                }
                else
                {
                    _dicUseSlot[(SlotType)i].EmptySlot();
                }
            }
        }

        #region FREE_SLOT_EQUIP
        /// <summary>
        /// Returns the target slot for a middle category. Potions always get the HP slot and power
        /// stones always get the Stone slot, even when those are occupied. Other items get the
        /// first free special slot.
        /// </summary>
        private ItemSlot _findEmptyItemSlot(PParamData_One.ItemMiddleCategory middle)
        {
            var arrMax = System.Enum.GetValues(typeof(SlotType)).Length;
            // Any category other than potion or power stone maps to Special_1, so the search below
            // starts there.
            var type = _middleCategoryToSlotType(middle);
            switch (middle)
            {
                case PParamData_One.ItemMiddleCategory.IC_Middle_Potion:
                case PParamData_One.ItemMiddleCategory.IC_Middle_OutLawPotion:
                    return _dicUseSlot[type];
                default:
                    if (middle == PParamData_One.ItemMiddleCategory.IC_Middle_PowerStone)
                    {
                        return _dicUseSlot[type];
                    }
                    else
                    {
                        // Walks Special_1 to Special_4. For example, with Special_1 and Special_2
                        // filled, it returns Special_3. When type reaches 6, the enum length, the
                        // loop stops and the method returns null.
                        while (true)
                        {
                            if (_dicUseSlot[type].GetItemIdx() == Constants.INVALID_ITEM_IDX)
                                return _dicUseSlot[type];

                            ++type;
                            if ((int)type >= arrMax)
                                break;
                        }
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Returns the slot of the first stored ID equal to the argument, using the list position
        /// as the SlotType.
        /// </summary>
        private ItemSlot _findEquipItemSlot(int itemPParamID)
        {
            var useSlotPParamIDs = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs;
            for (var i = 0; i < useSlotPParamIDs.Count; ++i)
            {
                if (useSlotPParamIDs[i] == itemPParamID)
                {
                    return _dicUseSlot[(SlotType)i];
                }
            }

            return null;
        }
        /// <summary>
        /// Toggles auto use of the power stone. It does nothing when the Stone slot is empty or
        /// quick slot 1 has no auto info.
        /// </summary>
        private void _ClickAutoMagicStone()
        {
            if (_dicUseSlot[SlotType.Stone].GetItemIdx() == Constants.INVALID_ITEM_IDX)
                return;

            var item = Singleton<Manager>.Instance.UIBase.GetWidget<WigItemQuickslot>();
            var info = item.GetAutoInfo(QuickslotID._1);
            if (info == null)
                return;

            var toggleState = !info.IsAuto;

            item.SetAutoInfo(QuickslotID._1, toggleState);
            UseMagicStone(toggleState);
            // Turning auto on sends the ID stored at index 1, the Stone position. Turning it off
            // sends 0.
            Logic.Items.ReqUseItem_MagicStone(toggleState ? Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[1] : 0);

            var slot = item.GetItemQuickslotBtn(1);
            if (slot != null)
                slot._useMagicStone(toggleState);

            if (slot != null)
                slot.StartCoolTime(1, 1);
            // The button stays disabled until the timer started below calls
            // _EnableButtonAutoMagicStone.
            _buttonAutoMagicStone.IsEnabled = false;
            if (slot != null)
                slot.StartCoolTime(1, 1);
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1, _EnableButtonAutoMagicStone);
        }
        /// <summary>
        /// Timer callback that turns the auto power stone button back on. It logs an error if the
        /// handler is missing.
        /// </summary>
        void _EnableButtonAutoMagicStone()
        {
            if (_buttonAutoMagicStone != null)
            {
                _buttonAutoMagicStone.IsEnabled = true;
            }
            else
            {
                Logger.error("WigPocketItemArea의 _buttonAutoMagicStone이 null 이다!!!");
            }
        }
        #endregion

        /// <summary>
        /// Finds which SlotType the given slot belongs to and records pparamID there. It then
        /// redraws the main quick slot widget and sends the change request.
        /// </summary>
        private void _changeItemQuickSlot(ItemSlot slot, int pparamID, bool isChangeQuickSlotList = true)
        {
            // HP is the fallback if the slot is not one of this widget's slots.
            var type = SlotType.HP;
            using (var enumer = _dicUseSlot.GetEnumerator())
            {
                while (enumer.MoveNext())
                {
                    if (enumer.Current.Value == slot)
                    {
                        type = enumer.Current.Key;
                        break;
                    }
                }

                if (type == SlotType.Stone)
                {
                    var info = Singleton<Manager>.Instance.UIBase.GetWidget<WigItemQuickslot>().GetAutoInfo(QuickslotID._1);
                    // For the Stone slot, a missing auto info returns early, so the stored ID, the
                    // redraw and the server request are all skipped.
                    if (info == null)
                        return;

                    // A stone is requested for auto use only if auto is already on and a real ID
                    // is being set. Otherwise 0 is sent.
                    Logic.Items.ReqUseItem_MagicStone(info.IsAuto && pparamID != 0 ? pparamID : 0);
                }

                // UseItem passes false here, so an empty slot keeps its stored ID while still
                // triggering the redraw and request below.
                if (isChangeQuickSlotList == true)
                {
                    Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[(int)type] = pparamID;
                }

                // The main quick slot widget is redrawn from the whole list, not just this one
                // slot.
                SingletonMB<World>.Instance.getMainUI().GetWidget<WigItemQuickslot>().RefreshAll(Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs);
                // 서버에 알려주는 부분
                Logic.Items.RequestChangeItemQuickSlot();

                // Nothing in this class clears the flag again, so once set it stays true.
                _IsChangeQuickSlot = true;
            }
        }
        /// <summary>
        /// Tells callers whether any pocket slot change has gone through _changeItemQuickSlot.
        /// </summary>
        public bool getIsChangeQuickSlot()
        {
            return _IsChangeQuickSlot;
        }

        /// <summary>
        /// Potion categories map to HP, power stones to Stone, and anything else to Special_1,
        /// which is where the special slot search begins.
        /// </summary>
        private SlotType _middleCategoryToSlotType(PParamData_One.ItemMiddleCategory middle)
        {
            switch (middle)
            {
                case PParamData_One.ItemMiddleCategory.IC_Middle_Potion:
                case PParamData_One.ItemMiddleCategory.IC_Middle_OutLawPotion:
                    return SlotType.HP;
                case PParamData_One.ItemMiddleCategory.IC_Middle_PowerStone:
                    return SlotType.Stone;
                default:
                    break;
            }

            return SlotType.Special_1;
        }

        /// <summary>
        /// Sets a touch handler on every slot. Each touch also records the slot, so that
        /// ReleaseItem can fall back to it.
        /// </summary>
        public void SetEquipSlotTouchCallback(System.Action<ItemSlot> callback)
        {
            using (var enumer = _dicUseSlot.GetEnumerator())
            {
                while (enumer.MoveNext())
                {
                    enumer.Current.Value.SetCallbackWhenTouch(touchSlot =>
                    {
                        _touchedSlot = touchSlot;
                        if (callback != null)
                            callback(touchSlot);
                    });
                }
            }
        }

        /// <summary>
        /// Opens the relay shop tab that sells what the held slot uses. Only HP, Stone, Special_1
        /// and Special_2 have a tab, so for Special_3 and Special_4 an error is logged and nothing
        /// opens.
        /// </summary>
        private void _longPressItemSlot(SlotType slotType)
        {
            // 해당 타입의 퀵슬롯 - tabIndex 매칭정보를 가져온다.
            var tabIndex = 0;
            switch (slotType)
            {
                case SlotType.HP:
                    tabIndex = SharedConstants.QUICKSLOT_POTION_1;
                    break;
                case SlotType.Stone:
                    tabIndex = SharedConstants.QUICKSLOT_POWERSTONE_1;
                    break;
                case SlotType.Special_1:
                    tabIndex = SharedConstants.QUICKSLOT_SCROLL_1;
                    break;
                case SlotType.Special_2:
                    tabIndex = SharedConstants.QUICKSLOT_SCROLL_2;
                    break;
            }

            if (tabIndex == 0)
            {
                Logger.error("가방 퀵슬롯 퀵링크 SlotType {0}에 해당하는 tabIndex를 찾을 수 없음", slotType.ToString());
                return;
            }

            // 해당 tabIndex를 갖고 있는 ShopBase를 검색, 해당 Tab의 index를 검색해 구한다.
            var index = 0;
            var shopbaseID = 0;
            var desiredTabFound = false;
            // The first ShopBase whose comma-separated TabIDs list contains the tab wins.
            using (var enumer = PParam.Instance.GetAllData_ShopBase().GetEnumerator())
            {
                while(enumer.MoveNext())
                {
                    var shopBaseData = enumer.Current.Value;
                    var tabIDStrArr = shopBaseData.TabIDs.Split(',');

                    for (var i = 0; i < tabIDStrArr.Length; ++i)
                    {
                        if (tabIndex == Utility.IntParse(tabIDStrArr[i]))
                        {
                            // For example, with TabIDs "5,9,12" and a tabIndex of 9, index becomes
                            // 2.
                            index = i + 1; // Tab 인덱스는 1부터 설정되므로 + 1을 해준다.
                            shopbaseID = shopBaseData.ID;
                            desiredTabFound = true;
                            break;
                        }
                    }

                    if (desiredTabFound)
                        break;
                }
            }

            // A zero index means no ShopBase lists the tab, because any match sets index to at
            // least 1.
            if (index == 0)
            {
                Logger.error("가방 퀵슬롯 퀵링크 tabIndex {0}에 해당하는 tab을 찾을 수 없음", tabIndex);
                return;
            }

            // 위 ShopBase 정보로 해당 상점 그룹의 정보를 찾는다.
            var groupData = PParam.FindData<int, PParamData_One.Data_ShopGroup>(PParam.Instance.GetAllData_ShopGroup(),
                x => x.Link_1 == shopbaseID || x.Link_2 == shopbaseID || x.Link_3 == shopbaseID || x.Link_4 == shopbaseID
                    || x.Link_5 == shopbaseID || x.Link_6 == shopbaseID || x.Link_7 == shopbaseID || x.Link_8 == shopbaseID);

            // The shop group is the first one that links the ShopBase in any of Link_1 to Link_8.
            // The shop is then opened with the zero-based tab position, index - 1, and that
            // group's Index.
            if (groupData == null)
            {
                Logger.error("가방 퀵슬롯 퀵링크 문제 있음 ShopBaseID {0}에 해당하는 ShopGroup을 찾을 수 없다.", (PParamData_One._ID_ShopBase)shopbaseID);
                return;
            }

            // 매칭정보로 상점을 연다.
            Logic.Shop.InitRelayShopAndOpenShop(shopbaseID, index - 1, groupData.Index, false, true, WinID.RelayShop);
        }
    }
}
