using System;
using System.Collections.Generic;
using System.Linq;
using Shared;
using UnityEngine;
using System.IO;
using System.Text;
using PO.UI;
using PParamData_One = PParam3.PParamData_One;


namespace PO
{
    /// <summary>
    /// One instance exists per ContainerType. SortTypeJewel does not use this instance to find
    /// linked jewels; it uses Account.Instance.ItemContainer or
    /// Account.Instance.WareHouseContainer, depending on the owning item's state.
    /// </summary>
    public class ItemContainer
    {
        /// <summary>
        /// Chooses the capacity currency in GetRemainStorageCount and decides whether the
        /// constructor loads the saved popup list. Only Bag gets the bag branch, so NONE is handled
        /// like WareHouse when free space is computed.
        /// </summary>
        public enum ContainerType
        {
            NONE = -1,
            Bag,        //가방
            WareHouse   //창고
        }

        /// <summary>
        /// A relic registration slot with a countdown. SlotIdx is stored zero-based although the
        /// constructor receives the one-based index. NextTime is the clock time at which the
        /// countdown ends, and lateUpdate uses it to recompute RemainTime.
        /// </summary>
        public class RelicTimeSlot
        {
            /// <summary>
            /// Seconds left. lateUpdate recomputes it only while it is above zero and stores whole
            /// seconds.
            /// </summary>
            float _remainTime = 0;
            int _itemPParamID = 0;
            int _slotIdx = 0;
            /// <summary>
            /// Local DateTime.Now plus the remaining seconds, fixed when it is set. lateUpdate
            /// subtracts the current time from it every frame.
            /// </summary>
            DateTime _nextTime;

            public float RemainTime
            {
                get { return this._remainTime; }
            }
            public int ItemPParamID
            {
                get { return this._itemPParamID; }
            }
            public int SlotIdx
            {
                get { return this._slotIdx; }
            }
            public DateTime NextTime
            {
                get { return this._nextTime; }
            }
            /// <summary>
            /// Example: slotIdx 1 with remainTime 90 gives SlotIdx 0 and a NextTime ninety seconds
            /// from now.
            /// </summary>
            public RelicTimeSlot(int slotIdx, int itemPParamID, float remainTime)
            {
                this._slotIdx = slotIdx - 1;
                this._itemPParamID = itemPParamID;
                this._remainTime = remainTime;

                this._nextTime = DateTime.Now.AddSeconds((double)remainTime);
            }

            /// <summary>
            /// Moves only the end time. RemainTime has to be set separately with SetRemainTime,
            /// which is what UpdateRelicRegisterSlot does.
            /// </summary>
            public void SetNextTime(int remainTime)
            {
                this._nextTime = DateTime.Now.AddSeconds((double)remainTime);
            }

            /// <summary>
            /// An id of 0 marks the slot empty: GetFirstEmptyRelicRegisterIndexForServer treats any
            /// id at or below zero as free.
            /// </summary>
            public void SetPParamData(int pparamID)
            {
                this._itemPParamID = pparamID;
            }

            public void SetRemainTime(float remainTime)
            {
                this._remainTime = remainTime;
            }
        }

        /// <summary>
        /// Set to true only at the end of Prepare and back to false by Clear. IsHasPeriodPopup
        /// reports nothing until it is true.
        /// </summary>
        public bool Prepared { get; private set; }
        /// <summary>
        /// Read only by GetFirstEmptyRelicRegisterIndexForServer, which uses it to tell four
        /// occupied slots apart from a shorter list.
        /// </summary>
        const int MAX_RELICSLOT = 4;

        List<RelicTimeSlot> _relicRegisterSlots = new List<RelicTimeSlot>();
        /// <summary>
        /// Every held item, with one entry per database index, because AddItem never adds a second
        /// entry for an Idx it already holds. The equipped and cooling lists hold references to
        /// entries of this list.
        /// </summary>
        List<Item> _haveAllItemList = new List<Item>();
        /// <summary>
        /// Equipped subset. AddItem and EquipmentEquip add to it; EquipmentRelease, RemoveItem and
        /// Clear take items out.
        /// </summary>
        List<Item> _refEquipItemList = new List<Item>();
        /// <summary>
        /// Items whose cooldown lateUpdate advances. An item leaves this list once its remaining
        /// cooldown is zero or less.
        /// </summary>
        List<Item> _coolingItemList = new List<Item>();

        /// <summary>
        /// lateUpdate appends to it when an expired item's popup has not been shown yet, and only
        /// Clear empties it.
        /// </summary>
        List<long> _periodEndItemIdxListForPopup = new List<long>();    // join 시 기간만료패시브 되어있는놈은 팝업 보여줄리스트
        /// <summary>
        /// For a Bag it is filled from periodpopup.txt at construction. AddItem reads it to restore
        /// DisplayedPopup, OnCloseAfterPeriodPoupupDisplayItemList adds to it, and RemoveItem takes
        /// entries out.
        /// </summary>
        List<long> _periodEndPopupDoneIdxList = new List<long>();       // 이미 기간만료경고팝업을 호출한 아이템들의 인덱스 리스트

        /// <summary>
        /// Remaining seconds for each cooldown group, where the position is the group id minus one.
        /// lateUpdate counts each value down and clamps it at zero.
        /// </summary>
        List<float> _reminder_cooltime_groups = new List<float>();

        /// <summary>
        /// The deferred send of a DelayedUse item. UseSkillItem stores it, and
        /// ExecuteUseItemCallback runs it once and clears it.
        /// </summary>
        System.Action _reserve_useItem_callback;
        /// <summary>
        /// Work to do when the answer to a use request arrives. While this is non-null,
        /// UseSkillItem refuses any new use, so the field also shows that a request is in flight.
        /// </summary>
        System.Action _reserve_useItem_result_callback;
        /// <summary>
        /// Listeners told about each item whose time limit has ended. AddCallbackPeriodEnd adds
        /// without duplicates, and Clear empties the list.
        /// </summary>
        List<System.Action<Item>> _period_Item_End_Callback_List;


        /// <summary>
        /// Database indices picked in the UI. Both AddSelectItem overloads skip indices that are
        /// already present.
        /// </summary>
        List<long> _listSelectItem = new List<long>();

        public List<Shared.ItemData> TemporaryList { get; set; }    // 임시로 쓰는 리스트 ItemInfo Show Survey 
        public List<Shared.JewellerySlotData> JewelleryBoxSlotDatas { get; set; }   // 고대룬상자 슬롯들의 정보
        public int JewelleryBoxEquipCount { get; set; }                 // 고대룬상자에 몇개나 넣을수있는가

        /// <summary>
        /// A unit holds at most one entry. AddUseMagicStoneUnit overwrites it, and a unit with no
        /// entry reads as 0.
        /// </summary>
        Dictionary<int, int> _dicUseMagicStone = new Dictionary<int, int>();    // <unit idx, item pparamid>

        // [heroID, magic stone pparam id, magic stone fx name] 고대룬 이펙트
        Dictionary<int, Dictionary<int, string>> _dictMagicStoneFxData = new Dictionary<int, Dictionary<int, string>>();
        /// <summary>
        /// The setter replaces the whole map. GetMagicStoneAttachFXName reads it and returns an
        /// empty string when either key is missing.
        /// </summary>
        public Dictionary<int, Dictionary<int, string>> DictMagicStoneFxData
        {
            get { return this._dictMagicStoneFxData; }
            set { this._dictMagicStoneFxData = value; }
        }
        #region ITEM_CONTAINER

        ContainerType _containerType;
        /// <summary>
        /// The group cooldown list stays empty until setReminderCooltimes supplies one. Building a
        /// Bag reads from disk through _LoadPeriodEndPopupedIdxList, so any I/O or parse exception
        /// from that method reaches the caller here.
        /// </summary>
        public ItemContainer(ContainerType type)
        {
            Prepared = false;
            _containerType = type;
            _period_Item_End_Callback_List = new List<System.Action<Item>>();
            if(type == ContainerType.Bag) this._LoadPeriodEndPopupedIdxList();
        }

        /// <summary>
        /// Stores the caller's list itself, so the countdown in lateUpdate writes into that same
        /// list object.
        /// </summary>
        public void setReminderCooltimes(List<float> cooltimes)
        {
            this._reminder_cooltime_groups = cooltimes;
        }
        /// <summary>
        /// Group ids start at 1, so id 1 reads element 0. An id of 0, a negative id, or one beyond
        /// the list returns 0, which reads as no cooldown.
        /// </summary>
        public float getReminderCooltime(int gorup_id)// id - 1
        {
            int idx = gorup_id - 1;
            if(idx >= 0 && idx < this._reminder_cooltime_groups.Count){
                return this._reminder_cooltime_groups[idx];
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the main list from a full snapshot. The old Items are cleared and dropped
        /// first, but the equipped and cooling lists are left as they are; Clear is the call that
        /// empties them. Every record goes through AddItem, so a repeated Idx adds to the stack for
        /// use items and materials and is ignored for any other category.
        /// </summary>
        public void Prepare(List<Shared.ItemData> itemList)
        {
            for (int i = 0; i < _haveAllItemList.Count; ++i)
            {
                _haveAllItemList[i].Clear();
            }
            _haveAllItemList.Clear();

            for (int i = 0; i < itemList.Count; ++i)
            {
                Item item = new Item(itemList[i]);
                AddItem(item);
            }

            Prepared = true;
        }

        /// <summary>
        /// Four passes, in this order: group cooldowns, item cooldowns, relic timers, and expiry
        /// detection. elapsed_time is subtracted directly from the group cooldowns and passed to
        /// Item.UpdateCoolTime.
        /// </summary>
        public void lateUpdate(float elapsed_time)
        {
            for(int i = 0; i < this._reminder_cooltime_groups.Count; ++i){
                this._reminder_cooltime_groups[i] -= elapsed_time;
                if(this._reminder_cooltime_groups[i] < 0){
                    this._reminder_cooltime_groups[i] = 0;
                }
            }
            // Walks backwards because finished items are removed during the walk. Walking forwards
            // would skip the element that moves into the freed position.
            for(int i = (_coolingItemList.Count - 1); i >= 0; --i)
            {
                Item t = _coolingItemList[i];
                t.UpdateCoolTime(elapsed_time);
                if(t.GetRemainCoolTime() <= 0){
                    _coolingItemList.Remove(t);
                }
            }

            // Only running timers are updated. RemainTime is recomputed from NextTime instead of
            // being decremented, so long or dropped frames cannot make it drift. The int cast
            // truncates: with 0.6 s left the value becomes 0, so the badge refresh fires once, and
            // the next frame skips the slot.
            for(int i = 0; i < _relicRegisterSlots.Count; ++i){
                if(_relicRegisterSlots[i].RemainTime > 0){
                    TimeSpan span = _relicRegisterSlots[i].NextTime - DateTime.Now;
                    _relicRegisterSlots[i].SetRemainTime((int)span.TotalSeconds);
                    if(_relicRegisterSlots[i].RemainTime <= 0) {
                        PO.Logic.Items.RefreshRelicBadge();
                    }
                }
            }

            //----------------------------------------------------
            // 사용기한만료 UI처리
            //----------------------------------------------------
            List<Item> temp = null;

            // Collects the matches first and notifies afterwards, so a callback that changes
            // _haveAllItemList cannot disturb this scan.
            for(int i = 0; i < _haveAllItemList.Count; ++i)
            {
                // Without the CallbackDone test, an expired item would be reported again on every
                // frame after it expires.
                if(_haveAllItemList[i].IsPeriod() && _haveAllItemList[i].IsPeriodEnd() && !_haveAllItemList[i].GetPeridoInfo().CallbackDone)
                {
                    if(temp == null) { temp = new List<Item>(); }
                    temp.Add(_haveAllItemList[i]);
                }
            }

            if(temp != null && 0 < temp.Count)
            {
                for(int i = 0; i < temp.Count; ++i)
                {
                    // Every registered callback sees every newly expired item, in the order the
                    // callbacks were registered.
                    for(int j = 0; j < _period_Item_End_Callback_List.Count; ++j)
                    {
                        _period_Item_End_Callback_List[j](temp[i]);
                    }

                    ItemPeriodInfo info = temp[i].GetPeridoInfo();
                    info.CallbackDone = true;
                    
                    // An item whose popup was already shown, which includes one restored from the
                    // saved file in AddItem, is not queued again. The modified flag makes the next
                    // save rewrite the file.
                    if(!info.DisplayedPopup) {
                        _periodEndItemIdxListForPopup.Add(temp[i].Idx);
                        this._periodEndIdxListModified = true;
                    }

                }
                temp.Clear();
            }
            //----------------------------------------------------
        }

        #region RELIC
        /// <summary>
        /// Replaces all slots. Each incoming SlotIdx is one-based and is converted by the
        /// RelicTimeSlot constructor, and the list keeps the input order rather than slot order.
        /// </summary>
        public void AddRelicRegisterSlots(List<Shared.TimeSlotData> slots)
        {
            _relicRegisterSlots.Clear();
            for (int i = 0; i < slots.Count; ++i)
            {
                _relicRegisterSlots.Add(new RelicTimeSlot(slots[i].SlotIdx, slots[i].ItemPParamID, slots[i].RemainTime));
            }
        }
        /// <summary>
        /// 개봉하려고 시도한 슬롯인데 서버가 실패 판정하여 데이터를 파기해야한다면 서버의 데이터를 받아 EmptySlot으로 처리들어감
        /// </summary>
        public void RemoveRelicRegisterSlots(Shared.TimeSlotData slot)
        {
            // Removes the first slot with that index and stops. Later slots move down one list
            // position but keep their own SlotIdx.
            for (int i = 0; i < _relicRegisterSlots.Count; ++i)
            {
                //서버는 index로 0부터가 아닌 1부터이다
                if (_relicRegisterSlots[i].SlotIdx == slot.SlotIdx - 1)
                {
                    _relicRegisterSlots.Remove(_relicRegisterSlots[i]);
                    break;
                }
            }
        }
        /// <summary>
        /// Unlike RemoveRelicRegisterSlots, this takes a zero-based index and leaves the slot in
        /// the list, only emptying it, so GetFirstEmptyRelicRegisterIndexForServer offers it again.
        /// The loop does not break, so every slot with that index is emptied.
        /// </summary>
        public void RemoveOpenRelic(int index)
        {
            for (int i = 0; i < _relicRegisterSlots.Count; ++i)
            {
                if (_relicRegisterSlots[i].SlotIdx == index)
                {
                    _relicRegisterSlots[i].SetPParamData(0);
                    _relicRegisterSlots[i].SetRemainTime(0);
                }
            }
        }
        
        /// <summary>
        /// Base index starts from 0.
        /// But server index is 1 ~ n.
        /// So, server index will be return start 1.
        /// On the other side, -1 will be return, when slot is invidated.
        /// </summary>
        /// <returns></returns>
        public int GetFirstEmptyRelicRegisterIndexForServer()
        {
            // Scans in list order. Example: slots 0 and 1 filled and slot 2 empty returns 3. With
            // four slots all filled, the fourth check returns -2. With fewer slots all filled, or
            // with no slots at all, the loop ends and -1 is returned.
            for (int i = 0; i < _relicRegisterSlots.Count; ++i)
            {
                if (_relicRegisterSlots[i].ItemPParamID <= 0)
                {
                    return _relicRegisterSlots[i].SlotIdx+1;
                }
                else
                {
                    if (i + 1 == MAX_RELICSLOT)
                        return -2;
                }
            }
            return -1;
        }
        /// <summary>
        /// Converts the one-based index to zero-based. If the list is not long enough, a new slot
        /// is appended; for example, an empty list with SlotIdx 1 gives index 0, and 0 &lt;= 0
        /// appends. Otherwise the slot with that index gets the new item and timing. If no slot
        /// matches, nothing changes.
        /// </summary>
        public void UpdateRelicRegisterSlot(Shared.TimeSlotData slot)
        {
            int index = slot.SlotIdx - 1;
            if (_relicRegisterSlots.Count <= index)
            {
                _relicRegisterSlots.Add(new RelicTimeSlot(slot.SlotIdx, slot.ItemPParamID, slot.RemainTime));
            }
            else
            {
                for (int i = 0; i < _relicRegisterSlots.Count; ++i)
                {
                    if (_relicRegisterSlots[i].SlotIdx == index)
                    {
                        _relicRegisterSlots[i].SetPParamData(slot.ItemPParamID);
                        _relicRegisterSlots[i].SetRemainTime(slot.RemainTime);
                        // NextTime has to be reset together with RemainTime. lateUpdate recomputes
                        // RemainTime from NextTime, so an old NextTime would overwrite the new
                        // value on the next frame.
                        _relicRegisterSlots[i].SetNextTime(slot.RemainTime);
                        break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Files an item into every list it belongs to. An Idx that is already held never creates a
        /// second entry. For use items and materials the held stack grows by the incoming
        /// ItemStack, so 3 held plus 2 incoming gives 5. For any other category the call does
        /// nothing.
        /// </summary>
        public void AddItem(Item newItem)
        {
            // 중복된 업데이트를 피하기 위해 item이 존재하는지 체크후 추가
            Item item = _haveAllItemList.Find(v => v.Idx == newItem.Idx);
            if (item == null)
            {
                _haveAllItemList.Add(newItem);
                // Only equipment that already reports itself equipped is added here. Later changes
                // go through EquipmentEquip and EquipmentRelease.
                if (newItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment && newItem.IsEquipped())
                    _refEquipItemList.Add(newItem);

                // An item that arrives part-way through its cooldown is advanced by lateUpdate
                // from now on.
                if (newItem.GetRemainCoolTime() > 0)
                {
                    _coolingItemList.Add(newItem);
                }

                // Potions share cooldown by skill cooldown group. The new potion copies the
                // remaining cooldown of the first group member and is added to the cooling list
                // even when that value is 0; in that case lateUpdate drops it on the next frame.
                if(newItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Potion ||
                   newItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_OutLawPotion)
                {
                    // The group includes newItem itself, which was added above. So pots[0] can be
                    // the item itself, and it is listed only once in the cooling list.
                    List<Item> pots = GetAllItemByCoolTimeGroup(newItem);
                    if(pots.Count != 0){
                        newItem.setReminderCooltime(pots[0].GetRemainCoolTime());
                        if(!_coolingItemList.Contains(newItem))
                            _coolingItemList.Add(newItem);
                    }
                }else{
                    // Other items share cooldown only with an item of the same type id that is
                    // already cooling. Example: a held item of that id with 12 s left gives the
                    // new item 12 s as well.
                    Item coolitem = _coolingItemList.Find(x => x.PParamID == newItem.PParamID);
                    if(coolitem != null){
                        newItem.setReminderCooltime(coolitem.GetRemainCoolTime());
                        _coolingItemList.Add(newItem);
                    }
                }

                // Restores the shown mark from the saved index list, so an item that has already
                // expired does not show its popup again after a restart.
                if(newItem.IsPeriod())
                {
                    if(_periodEndPopupDoneIdxList.Contains(newItem.Idx))
                        newItem.GetPeridoInfo().DisplayedPopup = true;
                }
            }
            // 아이템 개수만 증가
            else if(newItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem ||
                    newItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material) // 무기, 방어구, 보석류 등은 Count는 1이므로
                item.IncreaseCount(newItem.ItemStack);
        }

        /// <summary>
        /// Sets the count outright instead of adding to it. An unknown index is ignored without
        /// logging, and a count of 0 leaves the item in place; UpdateItem is the path that removes
        /// items.
        /// </summary>
        public void ModifyItemCount(long dbIdx, int count)
        {
            Item item = _haveAllItemList.Find(v => v.Idx == dbIdx);
            if (item != null)
            {
                item.SetCount(count);
            }
        }

        /// <summary>
        /// An unknown index only produces an error log.
        /// </summary>
        public void RemoveItem(long itemDBIdx)
        {
            Item removeDestItem = _haveAllItemList.Find(v => v.Idx == itemDBIdx);
            if (removeDestItem != null)
            {
                RemoveItem(removeDestItem);
            }
            else
            {
                Logger.error("ItemDBIdx : {0}는 _haveAllItemList에 없는 아이템인데 삭제 하려고 했다.", itemDBIdx);
            }
        }
        /// <summary>
        /// Drops the shown mark so the item's index is left out of the next save. It then detaches
        /// the item's data through resetDBData(null) and removes the item from the equipped and
        /// main lists. The cooling and selection lists are not touched here.
        /// </summary>
        public void RemoveItem(Item removeDestItem)
        {
            if(removeDestItem.IsPeriod())
            {
                if(removeDestItem.GetPeridoInfo().DisplayedPopup){
                    this._periodEndPopupDoneIdxList.Remove(removeDestItem.Idx);
                    this._periodEndIdxListModified = true;
                }
            }

            removeDestItem.resetDBData(null);
            _refEquipItemList.Remove(removeDestItem);
            _haveAllItemList.Remove(removeDestItem);
        }

        /// <summary>
        /// Returns the first held entry of that type id in list order, or null. UseSkillItem relies
        /// on this, so when one id has several stacks, the stack added earliest is the one used.
        /// </summary>
        public Item GetItemByPParam(int pparamID)
        {
            for (int i = 0; i < _haveAllItemList.Count; ++i)
            {
                if (_haveAllItemList[i].PParamID == pparamID)
                {
                    return _haveAllItemList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a new list every time, which is empty when nothing matches.
        /// </summary>
        public List<Item> GetAllItemByPParam(int pparamID)
        {
            List<Item> items = new List<Item>();
            for (int i = 0; i < _haveAllItemList.Count; ++i)
            {
                if (_haveAllItemList[i].PParamID == pparamID)
                {
                    items.Add(_haveAllItemList[i]);
                }
            }
            return items;
        }

        /// <summary>
        /// Finds the items that share a cooldown with the given one. An item with no skill shares
        /// with nothing. A non-potion shares with every held item of its own type id, itself
        /// included. A potion shares through its skill's CoolTimeGroup; a group of 0, or a skill
        /// lookup that returns null, means no sharing.
        /// </summary>
        public List<Item> GetAllItemByCoolTimeGroup(Item item)
        {
            List<Item> result = new List<Item>();
            
            if(item.Data.SkillID == 0){ return result; }
            
            if(item.MiddleCategory != PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Potion &&
                item.MiddleCategory != PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_OutLawPotion)
            {
                result.AddRange(this.GetAllItemByPParam(item.PParamID));
                return result;
            }

            PParam3.PParamData_One.Data_Skill skill_data = PParam.Instance.GetData_Skill(item.Data.SkillID);
            int coolitem_skill_cooltime = 0;
            if(skill_data != null){ coolitem_skill_cooltime = skill_data.CoolTimeGroup; }
            if(coolitem_skill_cooltime == 0){ return result; }

            // The group match covers every use item whose skill is in the same group, not only
            // potions.
            for(int i = 0; i < _haveAllItemList.Count; ++i)
            {
                if(_haveAllItemList[i].Data.SkillID == 0){ continue; }
                if (_haveAllItemList[i].MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem)
                {
                    PParam3.PParamData_One.Data_Skill temp_skill_data = PParam.Instance.GetData_Skill(_haveAllItemList[i].Data.SkillID);

                    int temp_skill_cooltime_group = 0;
                    if(temp_skill_data != null){ temp_skill_cooltime_group = temp_skill_data.CoolTimeGroup; }

                    if(temp_skill_cooltime_group == 0){ continue; }
                    if(coolitem_skill_cooltime == temp_skill_cooltime_group)
                    {
                        result.Add(_haveAllItemList[i]);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Linear scan that returns null when the index is not held.
        /// </summary>
        public Item GetItemByIdx(long Idx)
        {
            for (int i = 0; i < _haveAllItemList.Count; ++i)
            {
                if (_haveAllItemList[i].Idx == Idx)
                {
                    return _haveAllItemList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the internal list itself. Additions and removals should go through AddItem and
        /// RemoveItem so the equipped and cooling lists stay in step.
        /// </summary>
        public List<Item> GetHaveItemList()
        {
            return _haveAllItemList;
        }

        public List<RelicTimeSlot> GetRelicRegisterSlots()
        {
            return _relicRegisterSlots;
        }

        public List<Item> GetEquipItemList()
        {
            return _refEquipItemList;
        }

        /// <summary>
        /// Counts occupied inventory spaces: every held item except jewellery in JewelBox state,
        /// whether or not it is equipped. Example: 40 items, 6 of them jewellery in the jewel box,
        /// gives 34.
        /// </summary>
        public int GetHaveItemCount()
        {
            int count = 0;
            if (_haveAllItemList != null)
            {
                for(int i = 0; i < _haveAllItemList.Count; ++i)
                {
                    if(_haveAllItemList[i].MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery
                        && _haveAllItemList[i].DBData.ItemState == ItemState.JewelBox)
                    {
                        count++;
                    }
                }
            }
            return _haveAllItemList.Count - count;
        }

        /// <summary>
        /// Counts jewellery that is in the jewel box and not equipped, using Item.IsEquipped().
        /// </summary>
        public int GetHaveJewelCount()
        {
            int count = 0;
            if(_haveAllItemList != null)
            {
                for(int i = 0; i < _haveAllItemList.Count; ++i)
                {
                    if(_haveAllItemList[i].MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery &&
                        _haveAllItemList[i].DBData.ItemState == ItemState.JewelBox &&
                        !_haveAllItemList[i].IsEquipped())
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Jewellery in the given state that is not equipped. Returns a new list, which is empty
        /// when nothing matches.
        /// </summary>
        public List<Item> GetJewelListByState(ItemState state)
        {
            List<Item> jewels = new List<Item>();
            if(_haveAllItemList != null)
            {
                for(int i = 0; i < _haveAllItemList.Count; ++i)
                {
                    if(_haveAllItemList[i].MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery &&
                        _haveAllItemList[i].DBData.ItemState == state &&
                        !_haveAllItemList[i].IsEquipped())
                    {
                        jewels.Add(_haveAllItemList[i]);
                    }
                }
            }
            return jewels;
        }

        /// <summary>
        /// Only adds the item to the equipped list; the item's own equipped state is not changed
        /// here. An index that is not held is logged and ignored.
        /// </summary>
        public void EquipmentEquip(long Idx)
        {
            Item equipDestItem = GetItemByIdx(Idx);
            if (equipDestItem == null)
            {
                Logger.error("가지고 있는 아이템이 아니다 {0}", Idx);
                return;
            }

            _refEquipItemList.Add(equipDestItem);
        }

        /// <summary>
        /// Looks only in the equipped list, so an item that is held but not equipped is logged as
        /// an error.
        /// </summary>
        public void EquipmentRelease(long Idx)
        {
            Item releaseDestItem = _refEquipItemList.Find(v => v.Idx == Idx);
            if (releaseDestItem == null)
            {
                Logger.error("장착한 아이템이 아니다 IDX:{0}", Idx);
                return;
            }

            _refEquipItemList.Remove(releaseDestItem);
        }
        /// <summary>
        /// Session reset. Each cooling item is first advanced by its own remaining cooldown, the
        /// same as lateUpdate over that much time, and then the list is dropped. Items, equipped
        /// entries, selections, magic stone units, the popup queue, the pending result callback and
        /// the period callbacks are all cleared. Relic slots, group cooldowns, the pending send
        /// callback, the magic stone FX map and the saved popup indices are kept.
        /// </summary>
        public void Clear()
        {
            for(int i = 0; i < _coolingItemList.Count; ++i)
            {
                _coolingItemList[i].UpdateCoolTime(_coolingItemList[i].GetRemainCoolTime());
            }
            _coolingItemList.Clear();

            for (int i = 0; i < _haveAllItemList.Count; ++i)
            {
                _haveAllItemList[i].Clear();
            }
            for (int i = 0; i < _refEquipItemList.Count; ++i)
            {
                _refEquipItemList[i].Clear();
            }
            _period_Item_End_Callback_List.Clear();

            _haveAllItemList.Clear();
            _refEquipItemList.Clear();

            Prepared = false;

            ClearSelectItemList();

            _dicUseMagicStone.Clear();

            this._periodEndItemIdxListForPopup.Clear();
            ResetUseItemResultCallback();
            // Also cleans up the shared ResourceManager, so the effect of Clear reaches beyond
            // this container.
            SingletonMB<ResourceManager>.Instance.Cleanup();
        }

        /// <summary>
        /// Runs the pending send at most once. The field is cleared whether or not anything was
        /// set.
        /// </summary>
        public void ExecuteUseItemCallback()
        {
            if(_reserve_useItem_callback != null)
                _reserve_useItem_callback();

            _reserve_useItem_callback = null;
        }
        /// <summary>
        /// On failure the pending work is dropped without running, so no skill or cooldown is
        /// applied. In both cases the field is freed for the next UseSkillItem.
        /// </summary>
        public void ExecuteUseItemResultCallback(bool use_success)
        {
            if(_reserve_useItem_result_callback != null && use_success)
                _reserve_useItem_result_callback();

            _reserve_useItem_result_callback = null;
        }
        /// <summary>
        /// Chains the action with +=. A non-null pending callback makes UseSkillItem return early,
        /// and UseSkillItem itself assigns with =, so this belongs after UseSkillItem has stored
        /// its callback; both actions then run on success.
        /// </summary>
        public void AddUseItemResultCallback(Action callback)
        {
            _reserve_useItem_result_callback += callback;
        }
        public void ResetUseItemResultCallback()
        {
            this._reserve_useItem_result_callback = null;
        }

        /// <summary>
        /// Tries to use the first held stack of a type id. The checks run in this order: the item
        /// is held; connection, stack and cooldown; a skill id; skill usability for the caster; no
        /// use already in flight; a potion at full HP; a normal-stance-only item in battle or a
        /// duel; middle category 9 during a map-locked main quest. A failed check returns, at most
        /// after a message. DelayedUse items cast now and send later; other items send now and cast
        /// when the result arrives.
        /// </summary>
        public void UseSkillItem(UnitRef caster, UnitRef target, int pparamID, bool quickSlotUse = true, Action<Item> successCallback = null)
        {            
            // Found by type id only, so with several stacks the request without quick slot sends
            // the Idx of the first stack in list order.
            Item item = GetItemByPParam(pparamID);
            if (item == null)
            {
                return;
            }

            if (!_CheckValidate_UseItem(item))
            {
                return;
            }

            // 아이템의 효과주기 검사
            PParamData_One.Data_Item item_data = PParam.Instance.GetData_Item(pparamID);
            // A table entry with SkillID 0 cannot be used through this method.
            if (item_data.SkillID == 0)
                return;
            PParamData_One.Data_Skill skill_data = PParam.Instance.GetData_Skill(item_data.SkillID);
            Skill.Property sk_property = new Skill.Property(skill_data);
            sk_property.CalcTotalSkillAniLength(caster);

            if (PO.Skill.Executor.checkValidate(caster, sk_property) != PO.Skill.Executor.CheckResult.Success)
                return;// 현재 스킬을 쓸 수 없는 상태입니다.
            
            // A pending result callback means an earlier use is still waiting for its answer, so
            // the call ends here either way. The hero check only adds a log line for a caster that
            // is not a hero.
            if(_reserve_useItem_result_callback != null)
            {
                if(!Ref.check(caster.asHero())) {
                    Logger.error("UseSkillItem 히어로가 아닌 유닛이 아이템을 사용하려고 함, itemID:{0}", item.PParamID);
                    return;
                }
                return;
            }
            
            if(item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Potion
               || item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_OutLawPotion)
            {
                // Applies only when the caster is a hero. At exactly maximum HP a system message
                // is pushed and nothing is used.
                PO.HeroRef hero = caster.asHero();
                if(Ref.check(hero) 
                    && hero.@get().getHP() == hero.@get().getMaxHP())
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(295017);
                    return;
                }
                    
            }
            
            //온리 노멀스탠스 체크
            if (item_data.OnlyNormalStance == 1)
            {
                // Items flagged OnlyNormalStance are blocked in battle stance or during a duel.
                // TeleportScroll and Non_PvP items get their own message ids instead of the
                // default one.
                if (caster.get().getBattleStance() == BattleStance.Battle || Logic.DuelPVP.IsDuel())
                {
                    int msg_id = 106583;

                    if (item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_TeleportScroll)
                        msg_id = 298759;
                    else if (item.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Non_PvP)
                        msg_id = 915401;


                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(msg_id);

                    return; //현재 스탠스가 사용하기 어려운 상태입니다.
                }
            }

            //스탠다드 퀘스트진행 맵확인
            if(Main.EnableQuest)
            {
                QuestBase cq = Account.Instance.QuestContainer.FindCurrentMainQuest();

                if (cq != null)
                {
                    //맵 고정 타입의 퀘스트
                    if (cq.GetTargetMoveType() == QuestMoveType.CantMoveMap)
                    {
                        if (item_data.MiddleCategory == 9)
                        {
                            string title = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE);
                            string message = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_TELEPORTSCROLL_ERROR);
                            SingletonMB<UI.MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                            return;
                        }
                    }
                }
            }

            // Delayed path: the skill runs locally now and its start is sent. The item request
            // waits in _reserve_useItem_callback until ExecuteUseItemCallback is called.
            if (item_data.DelayedUse == 1)
            {
                Skill.Object.EffectProcessType ep = Skill.Object.EffectProcessType.Server;
                // In PVP_Single mode or with PlayWithoutServer, the effect is processed on this
                // client (Self); otherwise the server processes it.
                if (SingletonMB<World>.Instance.getGameMode().Type == GameMode.Type.PVP_Single || Main.PlayWithoutServer == true)
                {
                    ep = Skill.Object.EffectProcessType.Self;
                }
                CastingInfo ci = CastingInfo.createForceTarget(caster, target);
                Skill.Executor.execute(caster, ci, sk_property, true, false, ep);

                // 스킬 액티브 패킷 보냄
                Logic.WorldSync.sendHeroSkillStart(ci.ClosestEnemy, sk_property.ID, 0, caster.get().getPosition(), caster.get().getDirection());

                // The closure captures quickSlotUse and item. With the quick slot the request goes
                // by type id; otherwise it goes by database index.
                _reserve_useItem_callback = () =>
                {
                    if(quickSlotUse)
                    {
                        Logic.Items.RequestUseItem_QuickSlot(item.PParamID);
                    }
                    else
                    {
                        Logic.Items.RequestUseItem(item.Idx);
                    }
                };

                // On success, every item in the cooldown group starts the full cooldown of the
                // used item. Example: using one of two potions in the same group puts both into
                // the cooling list with item.getCooltime() seconds.
                _reserve_useItem_result_callback = () =>
                {
                    List<Item> coolingitem = GetAllItemByCoolTimeGroup(item);
                    float cooltime = item.getCooltime();
                    for(int i = 0; i < coolingitem.Count; ++i){
                        coolingitem[i].setReminderCooltime(cooltime);
                        this._coolingItemList.Add(coolingitem[i]);
                    }

                    if (successCallback != null)
                        successCallback(item);
                };
                return;
            }

            // Immediate path: the request goes out now. For quick-slot use nothing is sent when
            // the item matches the current hero's ItemQuickSlotPParamIDs[1]; the result callback
            // below is stored in both cases.
            if (quickSlotUse)
            {
                var hero_data = Account.Instance.CurrentHeroData;
                if (hero_data.ItemQuickSlotPParamIDs[1] != item.PParamID)  // 케릭의 스킬아이템 개인 퀵슬롯에 등록되어있는 아이템이 아니면
                {
                    Logic.Items.RequestUseItem_QuickSlot(item.PParamID);
                }
            }
            else
            {
                Logic.Items.RequestUseItem(item.Idx);
            }

            // The skill runs only when ExecuteUseItemResultCallback is called with true. Cooldowns
            // then start the same way as in the delayed path.
            _reserve_useItem_result_callback = () =>
            {
                Skill.Object.EffectProcessType ep = Skill.Object.EffectProcessType.Server;
                if (SingletonMB<World>.Instance.getGameMode().Type == GameMode.Type.PVP_Single || Main.PlayWithoutServer == true)
                {
                    ep = Skill.Object.EffectProcessType.Self;
                }
                CastingInfo ci = CastingInfo.createForceTarget(caster, target);
                Skill.Executor.execute(caster, ci, sk_property, true, false, ep);

                List<Item> coolingitem = GetAllItemByCoolTimeGroup(item);
                float cooltime = item.getCooltime();
                for(int i = 0; i < coolingitem.Count; ++i){
                    coolingitem[i].setReminderCooltime(cooltime);
                    this._coolingItemList.Add(coolingitem[i]);
                }

                if (successCallback != null)
                    successCallback(item);
            };

        }

        /// <summary>
        /// Refuses the use when the game client is not connected, the type id is 0, the stack is
        /// below 1, or any cooldown is left; a remaining cooldown of exactly 0 passes.
        /// </summary>
        bool _CheckValidate_UseItem(Item item)
        {
            if (PO.Network.Interface.client<PO.Network.IGame>().isConnected() == false)
                return false;

            if (item.PParamID == 0)
            {
                return false;
            }

            if (item.ItemStack < 1)
            {
                return false;
            }

            if (item.GetRemainCoolTime() > 0)
            {
                return false;
            }

            return true;
        }

        public int GetItemTotalCount(PParam3.PParamData_One._ID_Item pparamID)
        {
            return GetItemTotalCount((int)pparamID);
        }
        /// <summary>
        /// Adds the stacks of every held entry of that type id, so entries of 5 and 3 give 8.
        /// Returns 0 when none is held, and gives the same result as GetHaveTotalAmountByPParamId.
        /// </summary>
        public int GetItemTotalCount(int pparamID)
        {
            int ret = 0;
            for (int i = 0; i < _haveAllItemList.Count; ++i)
            {
                if (_haveAllItemList[i].PParamID.Equals(pparamID))
                {
                    ret += _haveAllItemList[i].ItemStack;
                }
            }
            return ret;
        }

        // 내가 가지고 있는 grade등급의 아이템들을 리턴 flag가 true면 장착중인아이템 제외하여 return
        public List<Item> GetAllEquipmentItemsByGrade(int grade, bool excludeEquipedItem = true)
        {
            // Equipment of exactly that grade. The exclusion step removes entries by reference
            // using the equipped list, not each item's equipped flag.
            List<Item> items = _haveAllItemList.FindAll(i => (i.Data.Grade == grade) && (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment));
            if (excludeEquipedItem)
            {
                for (int i = 0; i < _refEquipItemList.Count; ++i)
                {
                    items.Remove(_refEquipItemList[i]);
                }
            }

            return items;
        }

        /// <summary>
        /// Takes a base set for the bag tab, then narrows it in a fixed order: exact grade when
        /// grade is above 0, then unlocked, then decomposable (IsDecompose not 0), then not
        /// equipped. An unhandled tab gives an empty list. Each step builds a new list, so the
        /// result is never the internal list.
        /// </summary>
        public List<Item> GetAllItemsByCategory(UI.WinBag.eTabCategory tab, int grade = 0, bool excludeLock = false,
            bool excludeDecompose = false, bool excludeEquipedItem = false)
        {
            List<Item> items = new List<Item>();
            switch (tab)
            {
                case UI.WinBag.eTabCategory.Weapon:     // 무기
                    items = _haveAllItemList.FindAll(
                        i => (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                          && (i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon));
                    break;
                case UI.WinBag.eTabCategory.Equip:      // 방어구
                    items = _haveAllItemList.FindAll(
                        i => (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                          && (i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor));
                    break;
                case UI.WinBag.eTabCategory.Accessory:  // 악세사리
                    items = _haveAllItemList.FindAll(
                        i => (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                          && (i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory));
                    break;
                case UI.WinBag.eTabCategory.Rest:       // 이외아이템, PParam3.PParamData_One.ItemMainCategory.IC_Main_Consume도 여기에 들어가는게 맞다
                    // Rest takes materials other than jewellery, plus every consumable.
                    items = _haveAllItemList.FindAll(i => ((i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material) && (i.MiddleCategory != PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery))
                        || (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Consume));
                    break;
                case UI.WinBag.eTabCategory.Potion:     // 포션
                    items = _haveAllItemList.FindAll(i => (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem));
                    break;
                case UI.WinBag.eTabCategory.Jewelry:    // 보석상자(고대룬)
                    // Jewelry tab: jewel-box items, keeping only those that are not equipped.
                    items = _haveAllItemList.FindAll(i => (i.DBData.ItemState == ItemState.JewelBox));
                    List<Item> itemtemp = new List<Item>();
                    for(int i = 0; i < items.Count; ++i)
                    {
                        if(items[i].DBData.ItemState != ItemState.JewelBox || !items[i].IsEquipped())
                        {
                            itemtemp.Add(items[i]);
                        }
                    }
                    items = itemtemp;
                    break;
                default:
                    break;
            }

            if (grade > 0)
            {
                items = items.FindAll(i => i.Data.Grade == grade);
            }

            if (excludeLock)
            {
                items = items.FindAll(i => !i.IsLock);
            }

            if (excludeDecompose)
            {
                items = items.FindAll(i => i.Data.IsDecompose != 0);
            }

            if (excludeEquipedItem)
            {
                items = items.FindAll(i => !i.IsEquipped());
            }

            return items;
        }

        /// <summary>
        /// Same shape as the bag overload, with a jewel tab in place of potions and rest and two
        /// extra rules. Weapons and armor with DontPerforation 1 are dropped, and minGrade keeps
        /// grades at or above it. With grade 5 and minGrade 3 only grade 5 remains, because both
        /// filters apply.
        /// </summary>
        public List<Item> GetAllItemsByCategory(UI.WinJewellery.eTabCategory tab, int grade = 0, int minGrade = 0, bool excludeLock = false,
            bool excludeDecompose = false, bool excludeEquipedItem = false)
        {
            List<Item> items = new List<Item>();
            switch (tab)
            {
                case UI.WinJewellery.eTabCategory.Weapon:     // 무기
                    items = _haveAllItemList.FindAll(
                        i => (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                          && (i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon));
                    break;
                case UI.WinJewellery.eTabCategory.Equip:      // 방어구
                    items = _haveAllItemList.FindAll(
                        i => (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                          && (i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor));
                    break;
                case UI.WinJewellery.eTabCategory.Accessory:  // 악세사리
                    items = _haveAllItemList.FindAll(
                        i => (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                          && (i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory));
                    break;
                case UI.WinJewellery.eTabCategory.Jewel:
                    items = _haveAllItemList.FindAll(i => (i.DBData.ItemState == ItemState.JewelBox));
                    List<Item> itemtemp = new List<Item>();
                    for(int i = 0; i < items.Count; ++i)
                    {
                        if(items[i].DBData.ItemState != ItemState.JewelBox || !items[i].IsEquipped())
                        {
                            itemtemp.Add(items[i]);
                        }
                    }
                    items = itemtemp;
                    break;
                default:
                    break;
            }

            // DontPerforation filters only weapons and armor; accessories and jewels keep every
            // entry.
            if (tab == UI.WinJewellery.eTabCategory.Weapon || tab == UI.WinJewellery.eTabCategory.Equip)
            {
                List<Item> temp = new List<Item>();
                for (int i = 0; i < items.Count; ++i)
                {
                    if (items[i].Data.DontPerforation != 1)
                    {
                        temp.Add(items[i]);
                    }
                }

                items = temp;
            }

            if (grade > 0)
            {
                items = items.FindAll(i => i.Data.Grade == grade);
            }

            if (minGrade > 0)
            {
                items = items.FindAll(i => i.Data.Grade >= minGrade);
            }

            if (excludeLock)
            {
                items = items.FindAll(i => !i.IsLock);
            }

            if (excludeDecompose)
            {
                items = items.FindAll(i => i.Data.IsDecompose != 0);
            }

            if (excludeEquipedItem)
            {
                items = items.FindAll(i => !i.IsEquipped());
            }

            return items;
        }

        /// <summary>
        /// Candidates for the exchange window, chosen by the tab and sub-category pair. Only the
        /// pairs written below produce items, and any other pair gives an empty list. In this
        /// overload the exclusion flags default to true, so locked, time-limited, DontPerforation
        /// and equipped items are dropped unless the caller says otherwise.
        /// </summary>
        public List<Item> GetAllItemsByCategory(UI.WigExchangeEquipAndImmortalDB.eTabCategory tab, PParamData_One.ItemSubCategory subCategory = PParamData_One.ItemSubCategory.IC_Sub_None, 
            bool excludeLock = true, bool excludeDecompose = false, bool excludeEquipedItem = true, bool excludePeriodOfUse = true, bool excludeDontPerforation = true)
        {
            List<Item> items = new List<Item>();
            switch (tab)
            {
                case UI.WigExchangeEquipAndImmortalDB.eTabCategory.Weapon:     // 무기
                    // Weapon with DragonBlood: immortal weapon materials of grade 7 or higher, or
                    // DragonBlood sub-category items of exactly grade 6.
                    if (subCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood)
                    {
                        var res = from i in _haveAllItemList
                                  where (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material
                                     && i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea && i.Data.Grade >= 7) ||
                                        (i.SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood && i.Data.Grade == 6)
                                  select i;

                        items = res.ToList();
                    }
                    break;
                case UI.WigExchangeEquipAndImmortalDB.eTabCategory.Armor:      // 방어구
                    // Armor with no sub-category: grade 6 armor equipment. Armor with DragonBlood:
                    // immortal armor materials of grade 7 or higher.
                    if (subCategory == PParamData_One.ItemSubCategory.IC_Sub_None)
                    {
                        items = _haveAllItemList.FindAll(
                            i => (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                              && (i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor && i.Data.Grade == 6));
                    }
                    else if (subCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood)
                    {
                        items = _haveAllItemList.FindAll(
                            i => (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material)
                              && (i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm && i.Data.Grade >= 7));
                    }
                    break;
                case UI.WigExchangeEquipAndImmortalDB.eTabCategory.Accessory:  // 악세사리
                    // Accessory with DragonBlood: immortal accessory materials of grade 7 or
                    // higher, or grade 6 items in the EarRing, Neck or Ring DragonBlood
                    // sub-categories.
                    if (subCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood)
                    {
                        var res = from i in _haveAllItemList
                                  where (i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material
                                     && i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc && i.Data.Grade >= 7) ||
                                        ((i.SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_EarRing_DragonBlood ||
                                          i.SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_Neck_DragonBlood ||
                                          i.SubCategory == PParamData_One.ItemSubCategory.IC_Sub_Unique_Ring_DragonBlood) && i.Data.Grade == 6)
                                  select i;

                        items = res.ToList();
                    }
                    break;
                default:
                    break;
            }

            if (excludeLock)
            {
                items = items.FindAll(i => !i.IsLock);
            }

            if (excludeDecompose)
            {
                items = items.FindAll(i => i.Data.IsDecompose != 0);
            }

            if (excludePeriodOfUse)
            {
                items = items.FindAll(i => i.Data.PeriodOfUse < 1);
            }

            if (excludeDontPerforation)
            {
                items = items.FindAll(i => i.Data.DontPerforation < 1);
            }

            if (excludeEquipedItem)
            {
                items = items.FindAll(i => !i.IsEquipped());
            }

            return items;
        }

        /// <summary>
        /// Returns a new list of the matches in main-list order.
        /// </summary>
        public List<Item> GetAllItems(System.Predicate<Item> match)
        {
            List<Item> items = new List<Item>();
            items = _haveAllItemList.FindAll(match);

            return items;
        }

        /// <summary>
        /// Applies one changed record and reports whether it created an item. A stack of zero or
        /// less removes the item, logging if it was unknown, and returns false. A known index has
        /// its data and table entry refreshed in place, without being filed again into the equipped
        /// or cooling lists. An unknown index becomes a new Item through AddItem and returns true.
        /// </summary>
        public bool UpdateItem(Shared.ItemData updatedItem)
        {
            //ItemStack이 0일때 삭제
            if (updatedItem.ItemStack <= 0)
            {
                RemoveItem(updatedItem.ItemIdx);
                return false;
            }

            //기존에 있던 아이템이면 데이터만 업데이트
            Item item = GetItemByIdx(updatedItem.ItemIdx);
            if (item != null)
            {
                item.resetDBData(updatedItem);
                item.resetPparamData(updatedItem.PParamID);
                return false;
            }

            //새로운 아이템일때
            Item newItem = new Item(updatedItem);
            AddItem(newItem);
            return true;
        }

        /// <summary>
        /// Predicts UpdateItem's return value without changing anything: true only for a positive
        /// stack whose index is not held yet.
        /// </summary>
        public bool IsNewItem(Shared.ItemData itemData)
        {
            if (itemData.ItemStack <= 0)
            {
                return false;
            }

            Item item = GetItemByIdx(itemData.ItemIdx);
            if (item != null)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// The per-record results are dropped. A caller that needs to know which records were new
        /// can ask IsNewItem before calling this.
        /// </summary>
        public void UpdateItems(List<Shared.ItemData> updatedItemList)
        {
            for (int i = 0; i < updatedItemList.Count; ++i)
            {
                UpdateItem(updatedItemList[i]);
            }
        }

        /// <summary>
        /// Whether stackCount more of a type would fit. Any free space is enough. With no free
        /// space, a type whose MaxStack is 1 never fits; any other type fits only if one held stack
        /// has room for the whole amount. Example: a MaxStackCount of 99 holding 95 takes 4 but not
        /// 5.
        /// </summary>
        public bool IsEnableContaining(PParam3.PParamData_One._ID_Item itemPParamID, int stackCount)
        {
            if(0 < GetRemainStorageCount(true))
            {
                return true;
            }

            if(PParam.Instance.GetData_Item((int)itemPParamID).MaxStack == 1)
            {
                return false;
            }

            bool bFindMergeItem = false;
            for (int i = 0; i < _haveAllItemList.Count; ++i)
            {
                if (((PParam3.PParamData_One._ID_Item)_haveAllItemList[i].PParamID).Equals(itemPParamID)
                    && _haveAllItemList[i].ItemStack != _haveAllItemList[i].MaxStackCount
                    && _haveAllItemList[i].MaxStackCount >= (_haveAllItemList[i].ItemStack + stackCount))
                {
                    bFindMergeItem = true;
                    break;
                }
            }

            return bFindMergeItem;
        }

        /// <summary>
        /// Free spaces are the capacity currency minus the spaces in use. The bag uses
        /// InventorySize and GetHaveItemCount, which leaves out jewels in the jewel box; the
        /// warehouse uses WarehouseSize and the raw item count. Example: size 100 with 104 counted
        /// gives -4, which is returned as 0 when makeZero is true.
        /// </summary>
        public int GetRemainStorageCount(bool makeZero = true)
        {

            int totalStorageCount = 0;
            int currentSotrageCount = 0;
            if (_containerType == ContainerType.Bag)
            {
                totalStorageCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize);
                currentSotrageCount = GetHaveItemCount();
            }
            else
            {
                totalStorageCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.WarehouseSize);
                currentSotrageCount = _haveAllItemList.Count;
            }

            int remainCount = totalStorageCount - currentSotrageCount;

            // 괜실히 인벤 이 기본가지고 있는것보다 적어지는 일이 발생하므로 체크해줌
            // 그렇다고 체크하면 보여줘야 하는곳에서 0만 보여줘야하는 곳도 있으니 makeZero로 처리함
            if (remainCount < 0)
            {
                if (makeZero)
                {
                    remainCount = 0;
                }
            }
            return remainCount;
        }

        // 보석상자 개수 체크 
        public int GetRemainStorageCountbyState(ItemState state, bool makeZero = true)
        {
            // Same arithmetic for each item state: capacity comes from the currency tied to the
            // state, and the count is GetHaveItemCount for Inven or the unequipped items in that
            // state otherwise. A state outside the switch has capacity 0, so the result is 0 with
            // makeZero and minus the count without it.
            int totalStorageCount = 0;
            int currentSotrageCount = 0;

            switch(state)
            {
                case ItemState.AcountJewelWarehouse:
                    totalStorageCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.AccountJewelBoxSize);
                    break;
                case ItemState.JewelWarehouse:
                    totalStorageCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.WarehouseJewelBoxSize);
                    break;
                case ItemState.AcountWarehouse:
                    totalStorageCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.AccountWarehouseBoxSize);
                    break;
                case ItemState.Warehouse:
                    totalStorageCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.WarehouseSize);
                    break;
                case ItemState.Inven:
                    totalStorageCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize);
                    break;
                case ItemState.JewelBox:
                    totalStorageCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.JewelBoxSize);
                    break;
            }

            if (state == ItemState.Inven)
                currentSotrageCount = GetHaveItemCount();
            else
                currentSotrageCount = GetHaveItemByState(state);

            int remainCount = totalStorageCount - currentSotrageCount;

            if (remainCount < 0)
            {
                if (makeZero)
                {
                    remainCount = 0;
                }
            }

            return remainCount;
        }

        /// <summary>
        /// Reads DBData.IsEquipped, while the jewel methods above call Item.IsEquipped().
        /// </summary>
        public int GetHaveItemByState(ItemState state)
        {
            int totalCount = 0;

            for (int i = 0; i < _haveAllItemList.Count; i++)
            {
                Item item = _haveAllItemList[i];
                if (item.DBData.ItemState == state && !item.DBData.IsEquipped)
                    totalCount++;
            }

            return totalCount;
        }

        /// <summary>
        /// Returns a new list of matching unequipped items, which is empty when nothing matches.
        /// </summary>
        public List<Item> GetHaveItemByState(int ppramID, ItemState state)
        {
            List<Item> items = new List<Item>();

            for (int i = 0; i < _haveAllItemList.Count; i++)
            {
                Item item = _haveAllItemList[i];
                if (item.PParamID == ppramID && item.DBData.ItemState == state && !item.DBData.IsEquipped)
                    items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Suggests one item per equipment sub-category for the current hero. Among equippable,
        /// unexpired equipment, the highest battle power wins, and on a tie the earlier item stays.
        /// Equipped items are removed at the end, so a sub-category whose best item is already worn
        /// drops out instead of falling back to the second best.
        /// </summary>
        public List<Item> GetAutoEquipItem()
        {
            List<Item> items = new List<Item>();

            for (int i = 0; i < _haveAllItemList.Count; ++i)
            {
                if (_haveAllItemList[i] != null)
                {
                    if (_haveAllItemList[i].MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment
                        && ItemHelper.IsEnableEquip((PParamData_One._ID_Item)_haveAllItemList[i].PParamID, Account.Instance.CurrentHeroID)
                        && !_haveAllItemList[i].IsPeriodEnd())
                    {
                        Item duplicateItem = items.Find(v => v.Data.SubCategory == _haveAllItemList[i].Data.SubCategory);
                        if (duplicateItem == null)
                        {
                            items.Add(_haveAllItemList[i]);
                        }
                        else
                        {
                            int currentPower = ItemHelper.GetBattlePowerByItem(_haveAllItemList[i]);
                            int duplicateItemPower = ItemHelper.GetBattlePowerByItem(duplicateItem);

                            if (currentPower > duplicateItemPower)
                            {
                                items.Remove(duplicateItem);
                                items.Add(_haveAllItemList[i]);
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < _refEquipItemList.Count; ++i)
            {
                if (items != null && _refEquipItemList[i] != null)
                {
                    items.Remove(_refEquipItemList[i]);
                }
            }

            return items;
        }

        /// <summary>
        /// Sorts list in place by the chosen key, then optionally regroups it: new items to the end
        /// in Idx order, equipped items to the front in type order, and items with BreakCount 1 to
        /// the very end. Each step works on the result of the previous one, so an equipped item
        /// with BreakCount 1 ends up at the end.
        /// </summary>
        public void GetSortBySortType(PO.UI.ItemSortType sortType, bool descending, ref List<Item> list, bool newItemSort = false, bool equipItemSort = true, bool breakCount = false)
        {
            // order is 1 or -1 and multiplies a comparison to flip it. The Set, Weapon and Armor
            // orders ignore it, and so do most GetSortByItemType tie-breaks.
            int order = 0;// 오름차순0, 좀더 쓰기 편하게 하기 위해서 내림차순은 -1
            if (descending)
                order = -1;
            else
                order = 1;



            switch (sortType)
            {
                case UI.ItemSortType.Grade:
                    list.Sort(
                        (a, b) =>
                        {
                            // Equal grades fall back to SubGrade, then to the type order, which
                            // order does not flip.
                            if (a.Data.Grade == b.Data.Grade)
                            {
                                if(a.SubGrade== b.SubGrade)
                                {
                                    return GetSortByItemType(a, b);
                                }

                                return a.SubGrade.CompareTo(b.SubGrade) * order;
                            }
                            return a.Data.Grade.CompareTo(b.Data.Grade) * order;
                        });
                    break;
                case UI.ItemSortType.Name:
                    list.Sort(
                        (a, b) =>
                        {
                            // Items are compared by their display name from the Item text table.
                            string first = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, a.Data.ID);
                            string second = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, b.Data.ID);

                            // string.CompareTo compares by culture. Equal names fall back to the
                            // type order.
                            if (first.CompareTo(second) == 0)
                                return GetSortByItemType(a, b);

                            return first.CompareTo(second) * order;
                        });
                    break;
                case UI.ItemSortType.Stat:
                    list.Sort(
                        (a, b) =>
                        {
                            // The signs here are the reverse of the Grade key: with descending
                            // false (order 1), power 500 sorts before 300.
                            int compare_a = ItemHelper.GetBattlePowerByItem(a);
                            int compare_b = ItemHelper.GetBattlePowerByItem(b);

                            if (compare_a > compare_b)
                                return -1 * order;
                            else if (compare_a < compare_b)
                                return 1 * order;
                            return GetSortByItemType(a, b);
                        });
                    break;
                case UI.ItemSortType.Set:
                    list.Sort(
                        (a, b) =>
                        {
                            // Fixed order whatever descending is: higher EquipmentSubGrade first,
                            // then higher set id, then higher grade, then the type order.
                            int setA = ItemHelper.GetSetId((PParamData_One._ID_Hero)a.Data.EquipHero, (PParamData_One._ID_Item)a.Data.ID);
                            int setB = ItemHelper.GetSetId((PParamData_One._ID_Hero)b.Data.EquipHero, (PParamData_One._ID_Item)b.Data.ID);

                            if(a.Data.EquipmentSubGrade > b.Data.EquipmentSubGrade)
                            {
                                return -1;
                            }else if(a.Data.EquipmentSubGrade < b.Data.EquipmentSubGrade)
                            {
                                return 1;
                            }

                            if(setA < setB)
                            {
                                return 1;
                            }else if(setA > setB){
                                return -1;
                            }
                            
                            

                            if(a.Data.Grade > b.Data.Grade)
                            {
                                return -1;
                            }else if(a.Data.Grade < b.Data.Grade)
                            {
                                return 1;
                            }

                            return GetSortByItemType(a, b);
                        });
                    break;
                case UI.ItemSortType.Basic:
                    list.Sort(
                        (a, b) =>
                        {
                            return GetSortByItemType(a, b);
                        });
                    break;

                case UI.ItemSortType.Jewelry:
                    // These locals sit outside the comparer and SortTypeJewel overwrites them on
                    // every comparison, so they carry values only within a single call of the
                    // lambda.
                    int aJewelCnt = 0;
                    int aGradeSum = 0;
                    int aFirstJewel = 0;
                    int aSecondJewel = 0;
                    int bJewelCnt = 0;
                    int bGradeSum = 0;
                    int bFirstJewel = 0;
                    int bSecondJewel = 0;
                    list.Sort(
                        (a, b) =>
                        {
                            // Both items' socketed jewels are looked up again on every comparison.
                            // With order 1 the ranking is: fewer jewels first, then a lower total
                            // jewel grade, then lower own grade and sub-grade, then a higher
                            // second-socket and first-socket SubCategory. Only the final
                            // type-order tie-break is also flipped here.
                            SortTypeJewel(a, out aJewelCnt, out aGradeSum, out aFirstJewel, out aSecondJewel);
                            SortTypeJewel(b, out bJewelCnt, out bGradeSum, out bFirstJewel, out bSecondJewel);

                            if(aJewelCnt < bJewelCnt)
                            {
                                return -1 * order;
                            }else if(aJewelCnt > bJewelCnt)
                            {
                                return 1 * order;
                            }

                            if(aGradeSum < bGradeSum)
                            {
                                return -1 * order;
                            }
                            else if(aGradeSum > bGradeSum)
                            {
                                return 1 * order;
                            }
                            if (a.Data.Grade > b.Data.Grade)
                                return 1 * order;
                            else if (a.Data.Grade < b.Data.Grade)
                                return -1 * order;

                            if (a.Data.EquipmentSubGrade > b.Data.EquipmentSubGrade)
                                return 1 * order;
                            else if (a.Data.EquipmentSubGrade < b.Data.EquipmentSubGrade)
                                return -1 * order;

                            if(aSecondJewel > bSecondJewel)
                            {
                                return -1 * order;
                            }
                            else if(aSecondJewel < bSecondJewel)
                            {
                                return 1 * order;
                            }

                            if(aFirstJewel > bFirstJewel)
                            {
                                return -1 * order;
                            }
                            else if(aFirstJewel < bFirstJewel)
                            {
                                return 1 * order;
                            }

                            return GetSortByItemType(a, b) * order;
                        });
                        break;

                case UI.ItemSortType.JewelryEnchant:
                    list.Sort(
                        (a, b) =>
                        {
                            // With order 1: lower enchant level first, then higher SubCategory,
                            // then lower battle power worked out from the jewel's stats for the
                            // current hero.
                            if (a.EnchantLV > b.EnchantLV)
                                return 1 * order;
                            else if (a.EnchantLV < b.EnchantLV)
                                return -1 * order;

                            if(a.Data.SubCategory < b.Data.SubCategory)
                            {
                                return 1 * order;
                            }else if(a.Data.SubCategory > b.Data.SubCategory)
                            {
                                return -1 * order;
                            }

                            List<ItemStatInfo> tempList = new List<ItemStatInfo>();
                            tempList.AddRange(ItemHelper.GetJewelStatInfoList(a.PParamID, a.EnchantLV));
                            float aPower = ItemHelper.GetBattlePowerByItemStat(Account.Instance.CurrentHeroID, tempList);

                            List<ItemStatInfo> tempList2 = new List<ItemStatInfo>();
                            tempList2.AddRange(ItemHelper.GetJewelStatInfoList(b.PParamID, b.EnchantLV));
                            float bPower = ItemHelper.GetBattlePowerByItemStat(Account.Instance.CurrentHeroID, tempList2);

                            if(aPower > bPower)
                            {
                                return 1 * order;
                            }else if(aPower < bPower)
                            {
                                return -1 * order;
                            }

                            return GetSortByItemType(a, b);
                        });
                    break;
                case UI.ItemSortType.JewelryShape:
                    list.Sort(
                        (a, b) =>
                        {
                            // Same keys as JewelryEnchant, but SubCategory is compared before
                            // enchant level.
                            if (a.Data.SubCategory < b.Data.SubCategory)
                                return 1 * order;
                            else if (a.Data.SubCategory > b.Data.SubCategory)
                                return -1 * order;

                            if (a.EnchantLV > b.EnchantLV)
                                return 1 * order;
                            else if (a.EnchantLV < b.EnchantLV)
                                return -1 * order;

                            List<ItemStatInfo> tempList = new List<ItemStatInfo>();
                            tempList.AddRange(ItemHelper.GetJewelStatInfoList(a.PParamID, a.EnchantLV));
                            float aPower = ItemHelper.GetBattlePowerByItemStat(Account.Instance.CurrentHeroID, tempList);

                            List<ItemStatInfo> tempList2 = new List<ItemStatInfo>();
                            tempList2.AddRange(ItemHelper.GetJewelStatInfoList(b.PParamID, b.EnchantLV));
                            float bPower = ItemHelper.GetBattlePowerByItemStat(Account.Instance.CurrentHeroID, tempList2);

                            if(aPower > bPower)
                            {
                                return 1 * order;
                            }else if(aPower < bPower)
                            {
                                return -1 * order;
                            }

                            return GetSortByItemType(a, b);
                        });
                    break;
                case UI.ItemSortType.JewelryStat:
                    list.Sort(
                        (a,b)=>
                        {
                            // Battle power from the jewel's stat list for the current hero decides
                            // first, then enchant level; with order 1 the lower value comes first.
                            List<ItemStatInfo> tempListb = new List<ItemStatInfo>();
                            tempListb.AddRange(ItemHelper.GetJewelStatInfoList(a.PParamID, a.EnchantLV));
                            float aPower = ItemHelper.GetBattlePowerByItemStat(Account.Instance.CurrentHeroID, tempListb);

                            List<ItemStatInfo> tempList2 = new List<ItemStatInfo>();
                            tempList2.AddRange(ItemHelper.GetJewelStatInfoList(b.PParamID, b.EnchantLV));
                            float bPower = ItemHelper.GetBattlePowerByItemStat(Account.Instance.CurrentHeroID, tempList2);

                            if(aPower > bPower)
                            {
                                return 1 * order;
                            }else if(aPower < bPower)
                            {
                                return -1 * order;
                            }

                            if(a.EnchantLV > b.EnchantLV)
                            {
                                return 1 * order;
                            }else if(a.EnchantLV< b.EnchantLV)
                            {
                                return -1 * order;
                            }

                            return GetSortByItemType(a, b);
                        }
                        );
                    break;
                case UI.ItemSortType.Weapon: // 무기 먼저
                    list.Sort(
                        (a, b) =>
                        {
                            // Only a weapon paired with armor has a forced order. Any other pair,
                            // including two of the same kind, falls back to the type order.
                            if (a.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Weapon &&
                                b.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Armor) { return -1; }

                            if (a.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Armor &&
                               b.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Weapon) { return 1; }

                            return GetSortByItemType(a, b);
                        });
                    break;
                case UI.ItemSortType.Armor: // 방어구 먼저
                    list.Sort(
                        (a, b) =>
                        {
                            if (a.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Armor &&
                                b.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Weapon) { return -1; }

                            if (a.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Weapon &&
                               b.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Armor) { return 1; }

                            return GetSortByItemType(a, b);
                        });
                    break;
            }

            // Removing and re-appending one item at a time keeps the others in their sorted order
            // and puts the new items at the end by ascending Idx.
            if (newItemSort)
            {
                List<Item> newItemList = list.FindAll(v => v.IsNewItem());
                newItemList.Sort((a, b) => { return a.Idx.CompareTo(b.Idx); });

                for (int i = 0; i < newItemList.Count; ++i)
                {
                    list.Remove(newItemList[i]);
                    list.Insert(list.Count, newItemList[i]);
                }
            }

            // Equipped items come back as one block at the front, sorted by type whatever sortType
            // was.
            if (equipItemSort)
            {
                List<Item> equippedItems = list.FindAll(v => v.IsEquipped());
                equippedItems.Sort((a, b)=> { return GetSortByItemType(a, b); });
                for (int i = 0; i < equippedItems.Count; ++i)
                {
                    list.Remove(equippedItems[i]);
                }
                list.InsertRange(0, equippedItems);
            }

            // BreakCount 1 items go last in type order, after the new items moved earlier.
            if (breakCount)
            {
                List<Item> brokenItemList = list.FindAll(v => v.DBData.BreakCount == 1);
                brokenItemList.Sort((a, b) => { return GetSortByItemType(a, b); });

                for (int i = 0; i < brokenItemList.Count; ++i)
                {
                    list.Remove(brokenItemList[i]);
                    list.Insert(list.Count, brokenItemList[i]);
                }
            }
        }

        /// <summary>
        /// Reports how many sockets hold a jewel (ItemIdx above 0), the sum of those jewels'
        /// grades, and the SubCategory of the socket 1 jewel and of any other socket. Jewels are
        /// looked up in the account's bag container for Inven or JewelBox items and in the
        /// warehouse container otherwise. A jewel that is not found still counts toward jewelCnt
        /// but adds no grade. A null target or a null link list gives all zeros.
        /// </summary>
        void SortTypeJewel(Item target, out int jewelCnt, out int gradeSum, out int firstJewel, out int secondJewel)
        {
            jewelCnt = 0;
            gradeSum = 0;
            firstJewel = 0;
            secondJewel = 0;

            if(target != null && target.DBData.JewelLinkList != null)
            {
                for(int i = 0; i < target.DBData.JewelLinkList.Count; ++i)
                {
                    if(target.DBData.JewelLinkList[i].ItemIdx > 0)
                    {
                        jewelCnt++;

                        if(target.DBData.ItemState == ItemState.Inven || target.DBData.ItemState == ItemState.JewelBox)
                        {
                            Item item = Account.Instance.ItemContainer.GetItemByIdx(target.DBData.JewelLinkList[i].ItemIdx);
                            if(item != null)
                            {
                                gradeSum += item.Data.Grade;

                                if(target.DBData.JewelLinkList[i].Socket == 1)
                                {
                                    firstJewel = item.Data.SubCategory;
                                }else{
                                    secondJewel = item.Data.SubCategory;
                                }
                            }
                        }else
                        {
                            Item item = Account.Instance.WareHouseContainer.GetItemByIdx(target.DBData.JewelLinkList[i].ItemIdx);
                            if(item != null)
                            {
                                gradeSum += item.Data.Grade;

                                if(target.DBData.JewelLinkList[i].Socket == 1)
                                {
                                    firstJewel = item.Data.SubCategory;
                                }
                                else
                                {
                                    secondJewel = item.Data.SubCategory;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The default order, used as the tie-break everywhere: lower SubCategory first, then
        /// higher grade, higher sub-grade, higher enchant level, lower table id, and finally lower
        /// Idx. Idx is unique per held item, so two different items never compare equal, and the
        /// unstable List.Sort gives a repeatable result.
        /// </summary>
        public int GetSortByItemType(Item a, Item b)
        {
            //서브타입별로
            if (a.Data.SubCategory < b.Data.SubCategory)
                return -1;
            else if (a.Data.SubCategory > b.Data.SubCategory)
                return 1;

            //등급높은순
            if (a.Data.Grade > b.Data.Grade)
                return -1;

            if (a.Data.Grade < b.Data.Grade)
                return 1;

            //서브등급높은순
            if (a.Data.EquipmentSubGrade > b.Data.EquipmentSubGrade)
                return -1;

            if (a.Data.EquipmentSubGrade < b.Data.EquipmentSubGrade)
                return 1;

            //강화트레벨 높은순
            if (a.EnchantLV > b.EnchantLV)
                return -1;

            if (a.EnchantLV < b.EnchantLV)
                return 1;

            //pparamId순
            if (a.Data.ID < b.Data.ID)
                return -1;
            else if (a.Data.ID > b.Data.ID)
                return 1;

            // Idx순
            return a.Idx.CompareTo(b.Idx);
        }

        /// <summary>
        /// Skips an index that is already selected. Whether the item is held is not checked.
        /// </summary>
        public void AddSelectItem(long itemIDX)
        {
            if (_listSelectItem.Contains(itemIDX)) return;

            _listSelectItem.Add(itemIDX);
        }

        /// <summary>
        /// Adds only indices that are not already selected and that resolve in the account's bag
        /// container, whichever container this one is. The new entries go in by ascending
        /// MiddleCategory, so values 5, 2, 5 are appended as 2, 5, 5.
        /// </summary>
        public void AddSelectItem(List<long> itemIDXList)
        {
            List<long> listTarget = new List<long>();
            List<Item> listItem = new List<Item>();

            for (int i = 0; i < itemIDXList.Count; ++i)
            {
                if (!_listSelectItem.Contains(itemIDXList[i]))
                    listTarget.Add(itemIDXList[i]);
            }

            if (listTarget.Count > 0)
            {
                for (int i = 0; i < listTarget.Count; ++i)
                {
                    Item item = Account.Instance.ItemContainer.GetItemByIdx(listTarget[i]);

                    if (item != null)
                        listItem.Add(item);
                }

                listItem.Sort((a, b) => { return a.MiddleCategory <= b.MiddleCategory ? a.MiddleCategory >= b.MiddleCategory ? 0 : -1 : 1; });

                for (int i = 0; i < listItem.Count; ++i)
                {
                    _listSelectItem.Add(listItem[i].Idx);
                }
            }
        }

        public void RemoveSelectItem(long itemIDX)
        {
            _listSelectItem.Remove(itemIDX);
        }

        public void ClearSelectItemList()
        {
            _listSelectItem.Clear();
        }

        public List<long> GetSelectItemList()
        {
            return _listSelectItem;
        }

        public bool IsContainSelectItemList(long itemIDX)
        {
            return _listSelectItem.Contains(itemIDX);
        }

        /// <summary>
        /// Assignment by key, so a second call for a unit replaces the earlier stone id.
        /// </summary>
        public void AddUseMagicStoneUnit(int unitIdx, int magicstonePParamID)
        {
            _dicUseMagicStone[unitIdx] = magicstonePParamID;
        }

        public void RemoveUseMagicStoneUnit(int unitIdx)
        {
            _dicUseMagicStone.Remove(unitIdx);
        }

        public bool ContainsUseMagicStoneUnit(int unitIdx)
        {
            return _dicUseMagicStone.ContainsKey(unitIdx);
        }

        public int GetUseMagicStonePParamID(int unitIdx)
        {
            int result;

            if (_dicUseMagicStone.TryGetValue(unitIdx, out result))
                return result;

            return 0;
        }

        public int GetHaveTotalAmountByPParamId(int pparamId)
        {
            List<Item> items = _haveAllItemList.FindAll(v => v.PParamID == pparamId);
            int total = 0;
            for (int i = 0; i < items.Count; ++i)
            {
                total += items[i].ItemStack;
            }
            return total;
        }

        /// <summary>
        /// Adds a delegate at most once. Delegate equality compares target and method, so adding
        /// the same method of the same object again is ignored.
        /// </summary>
        public void AddCallbackPeriodEnd(System.Action<Item> callbackPeriodEndAction)
        {
            if(_period_Item_End_Callback_List.Contains(callbackPeriodEndAction))
            {
                return;
            }
            _period_Item_End_Callback_List.Add(callbackPeriodEndAction);
        }
        public void RemoveCallbackPeriodEnd(System.Action<Item> callbackPeriodEndAction)
        {
            _period_Item_End_Callback_List.Remove(callbackPeriodEndAction);
        }

        public string GetMagicStoneAttachFXName(int heroID, int magicStonePParamID)
        {
            Dictionary<int, string> item;
            string result;

            if (_dictMagicStoneFxData.TryGetValue(heroID, out item) && item.TryGetValue(magicStonePParamID, out result))
                return result;

            return string.Empty;
        }

        public bool IsHaveItem(int pparamID)
        {
            return GetItemTotalCount(pparamID) > 0;
        }

        public List<long> GetListPeriodEndItemIdxListForPopup()
        {
            return this._periodEndItemIdxListForPopup;
        }

        /// <summary>
        /// Set whenever the shown-popup state may have changed. SavePeriodEndPopupedIdxList writes
        /// only while it is set and then resets it.
        /// </summary>
        private bool _periodEndIdxListModified = false;

        /// <summary>
        /// 기간만료 알림 팝업을 이미 보여준 아이템들의 인덱스를 파일로 저장한다
        /// </summary>
        public void SavePeriodEndPopupedIdxList()
        {
            // The file is rebuilt from the held items whose popup was shown, one Idx per line, so
            // the indices of items no longer held are dropped. File.WriteAllText replaces the
            // whole file, and any exception it throws reaches the caller.
            if(!this._periodEndIdxListModified){ return; }
            
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < _haveAllItemList.Count; ++i)
            {
                if(_haveAllItemList[i].IsPeriod() && _haveAllItemList[i].GetPeridoInfo().DisplayedPopup)
                {
                    string line = _haveAllItemList[i].Idx.ToString();
                    builder.AppendLine(line);
                }
            }

            string miscPath = Utility.GetMiscPath();
            File.WriteAllText(string.Format("{0}/periodpopup.txt", miscPath), builder.ToString());
            this._periodEndIdxListModified = false;
        }

        /// <summary>
        /// Reading this property refills _tmpPeriodPopupItemList as a side effect, so the pending
        /// popup list reflects the latest read.
        /// </summary>
        public bool IsHasPeriodPopup
        {
            get
            {
                if(Prepared)
                {
                    if(FindPeriodPopupDisplayItemList().Count > 0)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Shared buffer. GetPeriodPopupDisplayItemList hands out this same list, and the next
        /// lookup clears and refills it.
        /// </summary>
        List<Item> _tmpPeriodPopupItemList = new List<Item>();
        public List<Item> GetPeriodPopupDisplayItemList()
        {
            return FindPeriodPopupDisplayItemList();
        }
        /// <summary>
        /// Marks as shown exactly the items from the last lookup, so it belongs after a
        /// GetPeriodPopupDisplayItemList call or an IsHasPeriodPopup read. The buffer is emptied
        /// afterwards.
        /// </summary>
        public void OnCloseAfterPeriodPoupupDisplayItemList()
        {
            for(int i = 0; i < _tmpPeriodPopupItemList.Count; ++i)
            {
                _tmpPeriodPopupItemList[i].GetPeridoInfo().DisplayedPopup = true;

                _periodEndPopupDoneIdxList.Add(_tmpPeriodPopupItemList[i].Idx);
                this._periodEndIdxListModified = true;
            }

            _tmpPeriodPopupItemList.Clear();
        }

        /// <summary>
        /// An item qualifies once lateUpdate has reported its expiry (CallbackDone) and until its
        /// popup is marked shown.
        /// </summary>
        List<Item> FindPeriodPopupDisplayItemList()
        {
            this._tmpPeriodPopupItemList.Clear();
            for(int i = 0; i < _haveAllItemList.Count; ++i)
            {
                if(_haveAllItemList[i].IsPeriod() && _haveAllItemList[i].IsPeriodEnd() 
                    && _haveAllItemList[i].GetPeridoInfo().CallbackDone && !_haveAllItemList[i].GetPeridoInfo().DisplayedPopup)
                {
                    this._tmpPeriodPopupItemList.Add(_haveAllItemList[i]);
                }
            }

            return this._tmpPeriodPopupItemList;
        }

        /// <summary>
        /// 시작시 이미 기간만료 알림을 확인한 아이템들을 저장해놓은 파일에서 읽어온다
        /// </summary>
        void _LoadPeriodEndPopupedIdxList()
        {
            // Creates the misc folder and an empty file when they are missing, so the read below
            // always finds a file. Each line is parsed with Convert.ToInt64, and an empty file
            // adds no entries.
            string miscPath = Utility.GetMiscPath();
            string fileName = string.Format("{0}/periodpopup.txt", miscPath);

            if (!Directory.Exists(miscPath))
            {
                Directory.CreateDirectory(miscPath);
                File.WriteAllText(fileName, "");
            }
            else if(!File.Exists(fileName))
                File.WriteAllText(fileName, "");

            string[] lines = File.ReadAllLines(fileName);
            for (int i = 0; i < lines.Length; ++i){
                long idx = Convert.ToInt64(lines[i]);
                this._periodEndPopupDoneIdxList.Add(idx);
            }
        }

        #endregion

    }

}
