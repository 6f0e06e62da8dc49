/*
 * Queues newly obtained items that would improve the main hero's gear or quick slots, and shows
 * them one at a time in an ImmediatlyEquipUse prompt. CheckItem or CheckItemList scores each item
 * through CheckRecommandGoodItem and appends its idx and battle-power gain to two parallel lists.
 * NextItem pops the head, checks it again and opens at most one prompt, which is tracked by
 * _currentUIObj. The prompt's equip, use, quick-slot and close callbacks release the prompt and
 * call NextItem again, so the queue drains one prompt after another. _notUseItemList holds table
 * IDs of use items not to be offered, and SetNotUseItemLists rebuilds it from the inventory.
 */
using System.Collections.Generic;
using static PParam3.PParamData_One;
using PParamDTO;


using PO;

namespace PO.UI
{
    /// <summary> 드랍 시 장비템 추천UI 관리 </summary>
    public class GoodItemRecommander
    {
        private int _currentValue = 0, _newValue = 0;
        private UnityEngine.GameObject _currentUIObj;
        private bool _hide = false;

        public GoodItemRecommander(){}

        /// <summary>
        /// The auto-equip option counts as on only when its value is 1. With any other value,
        /// CheckItem queues nothing.
        /// </summary>
        public static bool IsActiveAutoEquip
        {
            get
            {
                return (Options.GetOptionValue(GameOptionType.Option_Game_AutoEquip) == 1);
            }
        }

        /// <summary>
        /// True while at least one idx is queued. The item of an open prompt has already been
        /// removed from the queue, so it does not count.
        /// </summary>
        public bool IsRemainRecommandItem() { return _goodItemIdxList.Count > 0; }

        public void CheckItemList(List<Shared.ItemData> itemDataList)
        {
            for (int i = 0, max = itemDataList.Count; i < max; ++i)
                CheckItem(itemDataList[i]);
        }

        /// <summary>
        /// Skips the item when auto-equip is off, when the reported stack is 0, or when the idx is
        /// not in the inventory. A recommended item's idx and its gain go to the same position in
        /// both lists, which NextItem and OnEquipedManual rely on to remove them together.
        /// </summary>
        public void CheckItem(Shared.ItemData itemData)
        {
            if (false == IsActiveAutoEquip) return;

            if (0 == itemData.ItemStack) return;

            Item newItem = Account.Instance.ItemContainer.GetItemByIdx(itemData.ItemIdx);
            if (null == newItem) return;

            
            int diffValue = 0;
            if (true == CheckRecommandGoodItem(newItem, out diffValue))
            {
                _goodItemIdxList.Add(newItem.Idx);
                _goodItemDiffValueList.Add(diffValue);
            }
        }

        /// <summary> 다음 아이템이 있으면 UI 띄우고 true, 없으면 UI 띄우지 않고 false </summary>
        public bool NextItem()
        {
            // Returns false without opening anything while hidden, when the queue is empty, or
            // while a prompt is already open, so at most one prompt exists at a time.
            if (_hide) return false;
            if (false == IsRemainRecommandItem()) return false;
            if (null != _currentUIObj) return false;

            // Pops the head of both parallel lists together, so each remaining idx stays aligned
            // with its gain.
            _currentItemIdx = _goodItemIdxList[0];
            int diffValue = _goodItemDiffValueList[0];
            _goodItemIdxList.RemoveAt(0);
            _goodItemDiffValueList.RemoveAt(0);            

            Item findItem = Account.Instance.ItemContainer.GetItemByIdx(_currentItemIdx);
            if (null == findItem)
            {
                _ReleaseCurrentUIObj();
                // The item is gone from the inventory, so skip to the next one and return whether
                // that call opened a prompt.
                return NextItem();
            }
            // Items whose map faction has MT_OutLawField 0 are skipped in the outlaw field, and
            // items restricted to the outlaw field are skipped anywhere else. Each skip recurses,
            // so one call keeps consuming the queue until a prompt opens or the queue is empty.
            if (World.Instance.getCurrentGameModeType() == GameMode.Type.OutLawField && global::PParam.Instance.GetData_ItemMapFactionInfo(findItem.Data.ItemMapFaction).MT_OutLawField == 0)
                return NextItem();
            else if (World.Instance.getCurrentGameModeType() != GameMode.Type.OutLawField && global::PParam.Instance.GetData_Item(findItem.Data.ID).ItemMapFaction == (int)(ItemMapFaction.MapFaction_OnlyOutLawField))
                return NextItem();


            // The item is checked again against the current equipment and quick slots, since these
            // may have changed after it was queued. For equipment, this also recomputes diffValue.
            if(ItemMainCategory.IC_Main_Equipment == findItem.MainCategory || ItemMainCategory.IC_Main_UseItem == findItem.MainCategory)
            {
                if (false == CheckRecommandGoodItem(findItem, out diffValue))
                    return NextItem();
            }

            // The new prompt becomes _currentUIObj, which blocks further NextItem calls until
            // _ReleaseCurrentUIObj clears it.
            ImmediatlyEquipUse useUI = World.Instance.getMainUI().CreateUI<ImmediatlyEquipUse>("UIPrefab_ImmediatlyEquipUse", Manager.Layer.MIDDLE, 635);
            _currentUIObj = useUI.gameObject;


            // Equipment gets the equip layout with its first base stat type and its battle-power
            // gain, and a Message_RecommandItem is posted. Every other item gets the quick-slot
            // layout.
            if (ItemMainCategory.IC_Main_Equipment == findItem.MainCategory)
            {
                ItemStatInfo baseStat = findItem.GetBaseStatInfo(0);
                useUI.SetDisplayMode(ImmediatlyEquipUse.DisplayMode.Equip);
                useUI.SetItemInfo(findItem, baseStat._type, diffValue);
                Message_RecommandItem msg = new Message_RecommandItem();
                msg.item = findItem;
                Singleton<MessageCenter>.Instance.Post(useUI, msg);
            }
            else
            {
                useUI.SetDisplayMode(ImmediatlyEquipUse.DisplayMode.QuickSlot_Equip);
                useUI.SetItemInfo(findItem);
            }

            useUI.CallbackTouchEquip = _CallbackTouchEquip;
            useUI.CallbackTouchUse = _CallbackTouchUse;
            useUI.CallbackTouchEquip_QuickSlot = _CallbackTouchQuickSlotEquip;
            // Closing the prompt on a use item records its table ID as declined, so neither
            // quick-slot check offers that ID again until the list is rebuilt. The prompt is then
            // released and the next queued item is shown.
            useUI.CallbackTouchClose = delegate(Shared.ErrorResult e)
            {
                if (null != findItem)
                {
                    if (null != findItem.Data
                        && ItemMainCategory.IC_Main_UseItem == findItem.MainCategory)
                    {
                        _AddNotUseItemLists(findItem.PParamID);
                    }
                }
                _ReleaseCurrentUIObj();
                NextItem();
            };

            return true;
        }

        /// <summary>
        /// Drops any open prompt and rebuilds the declined list from the current inventory. The
        /// queue itself is kept.
        /// </summary>
        public void ResetMap()
        {
            _ReleaseCurrentUIObj();
            SetNotUseItemLists();
        }

        /// <summary>
        /// While hidden, NextItem opens nothing, but CheckItem still adds to the queue. Show only
        /// clears the flag and does not reopen a prompt, so a later NextItem call is needed.
        /// </summary>
        public void Hide()
        {
            _hide = true;
            _ReleaseCurrentUIObj();
        }

        public void Show()
        {
            _hide = false;
        }
        #region *** 사용하지 않을 아이템 리스트 관리 ***
        /// <summary>
        /// 이미 사용하지 않기로 결정된 아이템은 리스트에 넣어둔다.
        /// </summary>
        /// <param name="itemId"></param>
        private void _AddNotUseItemLists(int itemId)
        {
            // Adds the ID only if it is absent, so each table ID appears at most once.
            int max = _notUseItemList.Count;
            for (int i = 0 ; i < max; i ++)
            {
                if (itemId == _notUseItemList[i])
                {
                    return;
                }
            }
            _notUseItemList.Add(itemId);
        }
        /// <summary>
        /// Marks every use item already in the inventory as declined. After this, only use items
        /// with a table ID not owned at that point can be offered for a quick slot. If the
        /// inventory list is null, it logs an error and leaves the list empty.
        /// </summary>
        public void SetNotUseItemLists()
        {
            _notUseItemList.Clear();
            var items = Account.Instance.ItemContainer.GetHaveItemList();
            if(null == items)
            {
                Logger.error("맵로드가 끝난 인게임 시점인데 인벤토리 아이템들이 없다.");
                return;
            }
            int max = items.Count;
            for(int i = 0; i < max ; ++i)
            {
                if (ItemMainCategory.IC_Main_UseItem == items[i].MainCategory)
                {
                    _notUseItemList.Add(items[i].PParamID);
                }
            }
        }
        #endregion

        public void Destroy()
        {
            _notUseItemList.Clear();
            _goodItemIdxList. Clear();
            _goodItemDiffValueList.Clear();
            _ReleaseCurrentUIObj();
        }

        /// <summary>
        /// Removes the first queued entry with this idx from both lists at the same position. It
        /// does nothing when the idx is not queued, and that includes the item of an open prompt,
        /// which has already left the queue.
        /// </summary>
        public void OnEquipedManual(long equipItemIdx)
        {
            int destIdx = -1;
            for (int i = 0, max = _goodItemIdxList.Count; i < max; ++i)
            {
                if (_goodItemIdxList[i] == equipItemIdx)
                {
                    destIdx = i;
                    break;
                }
            }

            if (0 <= destIdx)
            {
                _goodItemIdxList.RemoveAt(destIdx);
                _goodItemDiffValueList.RemoveAt(destIdx);
            }
        }

        #region *** 네트워크 상태 변경에 반응 ***
        /// <summary>
        /// Pauses the open prompt while disconnected, and OnReConnectedGameServer unpauses it. Both
        /// do nothing when no prompt is open.
        /// </summary>
        public void OnDisconnectedGameServer()
        {
            if (null == _currentUIObj)
                return;
            ImmediatlyEquipUse useUI = _currentUIObj.GetComponent<ImmediatlyEquipUse>();
            if (null != useUI)
                useUI.Pause = true;
        }

        public void OnReConnectedGameServer()
        {
            if (null == _currentUIObj)
                return;
            ImmediatlyEquipUse useUI = _currentUIObj.GetComponent<ImmediatlyEquipUse>();
            if (null != useUI)
                useUI.Pause = false;
        }
        #endregion

        #region *** 아이템에 따른 추천 체크 ***
        /// <summary>
        /// 아이템에 따른 추천도 체크
        /// </summary>
        /// <param name="destItem"></param>
        /// <returns></returns>
        private bool CheckRecommandGoodItem(Item destItem, out int diffValue)
        {
            // diffValue stays 0 for every outcome except a better piece of equipment.
            diffValue = 0;
            if (null == Account.Instance.ItemContainer.GetItemByIdx(destItem.Idx)) return false;

            //검증
            if (ItemMainCategory.IC_Main_Material == destItem.MainCategory || ItemMiddleCategory.IC_Middle_PunitiveTicket == destItem.MiddleCategory) return false;

            // Equipment must be wearable by the current hero and not already equipped.
            if (ItemMainCategory.IC_Main_Equipment == destItem.MainCategory)
            {
                if(!ItemHelper.IsEnableEquip((_ID_Item)destItem.PParamID, Account.Instance.CurrentHeroID))
                    return false;

                if (true == destItem.IsEquipped()) return false;        //장착중
            }
                        
            var hero = World.Instance.getMainHero();
            if (false == Ref.check(hero)) return false;


            // The new item is compared by battle power with the equipped item of the same middle
            // and sub category. It is recommended only on a strict gain: equipped 120 and new 150
            // give diffValue 30, while equal power gives false.
            if (ItemMainCategory.IC_Main_Equipment == destItem.MainCategory)
            {
                var itemData = Account.Instance.ItemContainer.GetEquipItemList();
                if (null != itemData)
                {
                    var heroRef = hero.get();
                    var heroStatInfo = heroRef.GetStatForBattlePower();
                    Item findItem= itemData.Find(v => v.MiddleCategory == destItem.MiddleCategory && v.SubCategory == destItem.SubCategory);
                    int currentItemValue = ItemHelper.GetBattlePowerByItem(findItem);
                     
                    int diffValue1 = currentItemValue;
                    int diffValue2 = ItemHelper.GetBattlePowerByItem(destItem);

                    if (diffValue1 < diffValue2)
                    {
                        _newValue = diffValue2;
                        _currentValue = diffValue1;
                        diffValue = diffValue2 - diffValue1;
                        return true;
                    }
                }
            }
            else
            {
                // A use item already in any quick slot is never offered. Potions and outlaw
                // potions compete for slot 0, power stones for slot 1, and scrolls for slots 2 to
                // 5. Any other middle category returns false, and so does any main category other
                // than equipment and use item.
                if (ItemMainCategory.IC_Main_UseItem == destItem.MainCategory)
                {
                    if(Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Exists(v => v == destItem.PParamID))
                    {
                        return false;
                    }

                    switch (destItem.MiddleCategory)
                    {
                        case ItemMiddleCategory.IC_Middle_Potion:
                        case ItemMiddleCategory.IC_Middle_OutLawPotion:
                            return _CheckQuickSlotItem(destItem, 0);
                        case ItemMiddleCategory.IC_Middle_PowerStone:
                            return _CheckQuickSlotItem(destItem, 1);
                        case ItemMiddleCategory.IC_Middle_Scroll:
                            bool isEmpty = false;
                            int equipSlotIdx = -1;
                            _CheckQuickSlot_Scroll(destItem, out isEmpty, out equipSlotIdx);
                            return isEmpty;
                    }

                
                }
            }
            return false;
        }
        #endregion

        #region *** 퀵슬롯 체크 ***
        /// <summary>
        /// 퀵슬롯에 이 아이템 필요 한지 체크
        /// </summary>
        /// <param name="Item"></param>
        /// <returns></returns>
        private bool _CheckQuickSlotItem(Item Item, int index)
        {
            // Offers the item when the slot at index has no matching table entry, or holds a
            // strictly lower grade. Slot grade 2 against new grade 3 gives true, and equal grades
            // give false. A declined table ID returns false before the slot is looked at.
            int notUseCount=  _notUseItemList.Count;//사용하지 않기로 한 아이템 수
            int goodItemCount = _goodItemIdxList.Count;//이전에 추천된 아이템 수
            //사용하지 않기로 한 아이템인지 확인
            for (int i = 0 ; i < notUseCount; i ++)
            {
                if(_notUseItemList[i] == Item.PParamID)
                {
                    // A declined item ID returns false, whether or not the item is already queued.
                    for (int j = 0 ; j < goodItemCount; j ++)
                    {
                        if(_goodItemIdxList[j] == Item.Idx)
                        {
                            //이번 사용할 아이템
                            return false;
                        }
                    }
                    return false;
                }
            }
            // The slot's stored table ID is searched for in the full item table. A null result
            // means no entry matches, and it is treated as an empty slot.
            Data_Item quickSlotItem = PParam.FindData(PParam.Instance.GetAllData_Item(), x => x.ID == Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[index]);
            if (null != quickSlotItem)
            {
                if (quickSlotItem.Grade < Item.Data.Grade)
                {
                    _quickslot_index = index;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                _quickslot_index = index;
                return true;
            }
        }
        /// <summary>
        /// Scans scroll slots 2 to 5 in order. The first slot with no matching table entry is
        /// chosen at once. Otherwise the first slot with a grade below the new item's is kept while
        /// the scan goes on, and a later empty slot replaces it. For new grade 3, with slot 2 at
        /// grade 1, slot 3 at grade 5 and slot 4 empty, equipSlotIdx ends at 4. isEmpty is true
        /// whenever a slot was chosen. A declined ID leaves isEmpty false and equipSlotIdx at -1.
        /// </summary>
        private void _CheckQuickSlot_Scroll(Item newItem, out bool isEmpty, out int equipSlotIdx) 
        {
            equipSlotIdx = -1;
            isEmpty = false;

            int notUseCount = _notUseItemList.Count;//사용하지 않기로 한 아이템 수
            int goodItemCount = _goodItemIdxList.Count;//이전에 추천된 아이템 수

            for (int i = 0; i < notUseCount; i++)
            {
                if (_notUseItemList[i] == newItem.PParamID)
                {
                    for (int j = 0; j < goodItemCount; j++)
                    {
                        if (_goodItemIdxList[j] == newItem.Idx)
                        {
                            //이번에 들어온 아이템이 추천된적이 있다.
                            isEmpty = false;
                        }
                    }
                    return;
                }
            }


            int max = 4;
            for (int i = 0; i < max; ++i)
            {
                var quickSlotIdx = i + 2;
                Data_Item quickSlotItem = PParam.FindData(PParam.Instance.GetAllData_Item(), x => x.ID == Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[quickSlotIdx]);
                if (null == quickSlotItem)
                {
                    equipSlotIdx = quickSlotIdx;
                    isEmpty = true;
                    return;
                }

                if ((-1 == equipSlotIdx) && (quickSlotItem.Grade < newItem.Data.Grade))
                {
                    equipSlotIdx = quickSlotIdx;
                    isEmpty = true;
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Clears the prompt's callbacks before destroying it, so the destroyed prompt cannot call
        /// back into this object. It then nulls _currentUIObj so NextItem may open the next prompt.
        /// </summary>
        private void _ReleaseCurrentUIObj()
        {
            if (null != _currentUIObj)
            {
                ImmediatlyEquipUse useUI = _currentUIObj.GetComponent<ImmediatlyEquipUse>();
                useUI.CallbackTouchEquip = null;
                useUI.CallbackTouchUse = null;
                useUI.CallbackTouchClose = null;

                World.Instance.getMainUI().DestroyUI<ImmediatlyEquipUse>(Manager.Layer.MIDDLE);
                _currentUIObj = null;
            }
        }

        #region *** 아이템 사용/장착 버튼 클릭 시 ***
        /// <summary>
        /// Records the item in _touchedItemIdx and requests the equip with _CallbackTouchClose as
        /// the completion, which either opens the next prompt or plays the battle-power effect. If
        /// the item has left the inventory, it moves straight to the next one.
        /// </summary>
        private void _CallbackTouchEquip()
        {
            _ReleaseCurrentUIObj();

            Item destItem = Account.Instance.ItemContainer.GetItemByIdx(_currentItemIdx);
            if (null == destItem)
            {
                NextItem();
                return;
            }

            _touchedItemIdx = _currentItemIdx;
            Logic.Items.RequestEquipItem(destItem, _CallbackTouchClose, true, false);
            Logic.Items.RefreshBagBadge();
        }

        private void _CallbackTouchQuickSlotEquip()
        {
            _ReleaseCurrentUIObj();

            Item findItem = Account.Instance.ItemContainer.GetItemByIdx(_currentItemIdx);


            if (null == findItem)
            {
                NextItem();
                return;
            }

            // findItem is checked for null above, like the equip path.
            if (World.Instance.getCurrentGameModeType() == GameMode.Type.OutLawField && global::PParam.Instance.GetData_ItemMapFactionInfo(findItem.Data.ItemMapFaction).MT_OutLawField == 0)
            {
                NextItem();
                return;
            }
            else if (World.Instance.getCurrentGameModeType() != GameMode.Type.OutLawField && global::PParam.Instance.GetData_Item(findItem.Data.ID).ItemMapFaction == (int)(ItemMapFaction.MapFaction_OnlyOutLawField))
            {
                NextItem();
                return;
            }

            _touchedItemIdx = _currentItemIdx;
            // A use item already in a quick slot ends here without calling NextItem, so the next
            // prompt waits for a later NextItem call.
            if (Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Exists(pparamID => pparamID == findItem.PParamID))
            {
                //들고 있는 소비품이라면 넘어가자.
                return;
            }
            // The index is -1 for a category without a slot, or for a scroll with no usable slot.
            // In that case nothing is equipped and no next prompt opens.
            _quickslot_index = _GetNowQuickSlotIndex(findItem);
            if (_quickslot_index > -1)
            {
                Logic.Items.EquipQuickSlotItem(findItem, _quickslot_index);
                Logic.Items.RefreshBagBadge();


                NextItem();
            }
        }
        /// <summary>
        /// Potions map to slot 0 and power stones to slot 1. Scrolls take the slot chosen by
        /// _CheckQuickSlot_Scroll, and anything else gets -1.
        /// </summary>
        private int _GetNowQuickSlotIndex(Item targetItem)
        {
            int initialIndex = -1;
            switch (targetItem.MiddleCategory)
            {
                case ItemMiddleCategory.IC_Middle_Potion:
                case ItemMiddleCategory.IC_Middle_OutLawPotion:
                    {
                        initialIndex = 0;
                    }
                    break;
                case ItemMiddleCategory.IC_Middle_PowerStone:
                    {
                        initialIndex = 1;
                    }
                    break;
                case ItemMiddleCategory.IC_Middle_Scroll:
                    {
                        bool isEmpty = false;
                        _CheckQuickSlot_Scroll(targetItem, out isEmpty, out initialIndex);
                    }
                    break;
            }
            return initialIndex;
        }
        /// <summary>
        /// Package and random boxes are opened one at a time, with _CallbackTouchClose as the
        /// completion. The four quick-slot categories take no action here, and any other category
        /// logs an error.
        /// </summary>
        private void _CallbackTouchUse()
        {
            _ReleaseCurrentUIObj();

            Item destItem = Account.Instance.ItemContainer.GetItemByIdx(_currentItemIdx);
            if (null == destItem)
            {
                NextItem();
                return;
            }
            _touchedItemIdx = _currentItemIdx;

            if (ItemMiddleCategory.IC_Middle_PackageBox == destItem.MiddleCategory ||
                ItemMiddleCategory.IC_Middle_RandomizeBox == destItem.MiddleCategory)
            {
                Logic.Items.RequestOpenUnknownBox(0, _currentItemIdx, 1, _CallbackTouchClose);

                Logic.Items.RefreshBagBadge();
            }
            else if (
                destItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Potion ||
                destItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Scroll ||
                destItem.MiddleCategory == ItemMiddleCategory.IC_Middle_PowerStone ||
                destItem.MiddleCategory == ItemMiddleCategory.IC_Middle_OutLawPotion)
            {
            }
            else
            {
                Logger.error("소비템/랜덤박스가 아닌 카테고리가 떠서 눌렀다 {0}", destItem.MiddleCategory);
            }
        }
        /// <summary>
        /// Runs after an equip or box request completes. If no further prompt opens and the touched
        /// item is equipment, it plays the change from the hero's previous battle power to the
        /// current one, for example 1000 to 1030. It then resets both tracked idx values to
        /// invalid. While prompts remain, the effect waits until the last one closes.
        /// </summary>
        private void _CallbackTouchClose()
        {
            _ReleaseCurrentUIObj();

            if (false == NextItem())
            {
                Item useItem = Account.Instance.ItemContainer.GetItemByIdx(_touchedItemIdx);
                if (null != useItem && useItem.MainCategory == ItemMainCategory.IC_Main_Equipment)
                {
                    var heroRef = World.Instance.getMainHero();
                    int nOldBattlePower = (int)heroRef.get().GetPrvBattlePower(); //이전 전투력
                    var statInfo = heroRef.get().GetStatForBattlePower();
                    int newBattlePower = (int)statInfo.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower); //현재 전투력

                    Logic.Heroes.BattlePowerFX(nOldBattlePower, newBattlePower);
                }

                _currentItemIdx = Constants.INVALID_ITEM_IDX;
                _touchedItemIdx = Constants.INVALID_ITEM_IDX;
            }
        }
        #endregion

        #region *** 멤버 변수 ***
        /// <summary>
        /// Parallel lists: index i of each holds one queued item's inventory idx and its
        /// battle-power gain.
        /// </summary>
        private List<long> _goodItemIdxList = new List<long>();
        private List<int>  _goodItemDiffValueList = new List<int>();
        /// <summary>
        /// Holds table IDs (PParamID), not inventory idx, of use items that are not to be offered.
        /// </summary>
        private List<int> _notUseItemList = new List<int>();
        /// <summary>
        /// _currentItemIdx is the item shown by the open or most recent prompt. _touchedItemIdx is
        /// the item last equipped or used, and _CallbackTouchClose reads it.
        /// </summary>
        private long _currentItemIdx = Constants.INVALID_ITEM_IDX;
        private long _touchedItemIdx = Constants.INVALID_ITEM_IDX;
        private int _quickslot_index = -1;
        #endregion
    }
}
