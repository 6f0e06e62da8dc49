/*
 * Shows the inventory as a recycled grid of ItemSlot cells held by a UIReuseGrid. Awake finds the
 * grid and records the scroll view's starting position and clip offset; FocusNewSlot offsets from
 * that baseline, while FocusFormerPos sets values directly. BuildHaveItemGrid turns either item
 * data rows or owned items into ItemCellData, pads them with empty cells to whole rows and at
 * least four rows, then refreshes every cell. The other methods walk CellListData to set
 * callbacks, find or refresh slots, or mark the first cell with a category icon; SortingByActive
 * reorders an item list in place before a build.
 */
using PParam3;
using System;
using System.Collections.Generic;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WigHaveItemArea : Widget
    {
        /// <summary>
        /// Chooses the category placeholder that SetItemClassificationIcon puts on the first cell;
        /// None leaves that cell's icon as it is.
        /// </summary>
        public enum classificationIcon
        {
            None,
            Weapon,
            Armor,
            Accessory,
            Etc,
            Battleassist,
            Jewelry
        }

        /// <summary>
        /// Looked up among the children in _init when it is not already assigned; the methods below
        /// read it without checking except SetSlotCallback and FocusFormerPos.
        /// </summary>
        protected UIReuseGrid uiReuseGrid;

        [SerializeField]
        private UILabel labelSlotCount;

        /// <summary>
        /// Reset to null at the start of each build.
        /// </summary>
        protected ItemCellData _touchedItemCellData;
        protected Action<long> _callbackTouchItemSlot;

        /// <summary>
        /// Scroll baseline captured once in Awake; FocusNewSlot measures from these values, not
        /// from the current scroll state.
        /// </summary>
        private float origin_x_pos_;
        private float origin_y_pos_;
        private float origin_x_clipoffset_;
        private float origin_y_clipoffset_;
        /// <summary>
        /// Vertical distance per index in FocusNewSlot, in local units.
        /// </summary>
        private const float SLOT_SIZE = 114;
        private bool _isItemSelectMode = false;
        public bool IsItemSelectMode
        {
            get { return _isItemSelectMode; }
            set { _isItemSelectMode = value; }
        }



        /// <summary>
        /// Label position recorded in Awake. SetBagSize restores it when leaving jewel mode but
        /// skips the restore while it is still zero.
        /// </summary>
        Vector3 origin_pos = Vector3.zero;

        public WigHaveItemArea() : base(PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // _init has to run first, because _InitGridBound reads the reuse grid's scroll view.
            _init();
            _InitGridBound();

            if (labelSlotCount != null)
            {
                origin_pos = labelSlotCount.gameObject.transform.localPosition;
            }
        }

        void _init()
        {
            if (uiReuseGrid == null)
            {
                uiReuseGrid = GetComponentInChildren<UIReuseGrid>();
            }
        }

        void _InitGridBound()
        {
            origin_x_pos_ = uiReuseGrid.m_ReuseScrollView.transform.localPosition.x;
            origin_y_pos_ = uiReuseGrid.m_ReuseScrollView.transform.localPosition.y;
            origin_x_clipoffset_ = uiReuseGrid.m_ReuseScrollView.panel.clipOffset.x;
            origin_y_clipoffset_ = uiReuseGrid.m_ReuseScrollView.panel.clipOffset.y;
        }


        /// <summary>
        /// Moves the scroll view up and its clip offset down by the same amount, slot_index * 114;
        /// these opposite shifts are how an NGUI panel scrolls its content. For example, index 3
        /// from a baseline y of 0 gives a position y of 342 and a clip offset y of -342, while x
        /// returns to the baseline.
        /// </summary>
        public void FocusNewSlot(int slot_index)
        {
            float new_x = origin_x_pos_;
            float new_y = origin_y_pos_ + slot_index * (SLOT_SIZE);
            Vector3 newPos = Vector3.zero;
            newPos.Set(new_x, new_y, 0);
            uiReuseGrid.m_ReuseScrollView.transform.localPosition = newPos;

            float new_x_cl = origin_x_clipoffset_;
            float new_y_cl = origin_y_clipoffset_ - slot_index * (SLOT_SIZE);
            Vector2 newClip = Vector2.zero;
            newClip.Set(new_x_cl, new_y_cl);
            uiReuseGrid.m_ReuseScrollView.panel.clipOffset = newClip;
        }
        /// <summary>
        /// Applies the given values exactly; unlike FocusNewSlot, nothing here is relative to the
        /// Awake baseline.
        /// </summary>
        public void FocusFormerPos(Vector2 clipOffset, Vector3 localPos)
        {
            if (uiReuseGrid != null)
            {
                if (uiReuseGrid.m_ReuseScrollView != null)
                {
                    uiReuseGrid.m_ReuseScrollView.transform.localPosition = localPos;
                    uiReuseGrid.m_ReuseScrollView.panel.clipOffset = clipOffset;
                }
            }
        }



        /// <summary>
        /// Drops all cell data when the window finishes closing, so the next open starts from a
        /// fresh build.
        /// </summary>
        public override void OnCloseWindowDone()
        {
            uiReuseGrid.ClearItem();
        }

        /// <summary>
        /// Builds cells from item data rows and not from owned items: each filled cell carries the
        /// row's ID with INVALID_ITEM_IDX, so no owned item stands behind it.
        /// </summary>
        public void BuildHaveItemGrid(List<PParamData_One.Data_Item> list_item_data)
        {
            _init();

            // Clearing first keeps cells from an earlier build from mixing with this one.
            _touchedItemCellData = null;
            uiReuseGrid.ClearItem();

            int data_count = 0;
            if (list_item_data != null)
            {
                data_count = list_item_data.Count;
            }

            // 아이템 보유가 0이거나 적은 경우에도 4줄 표시
            int slotCount = uiReuseGrid.m_Column;
            // With 5 columns, the minimum is 20 cells. 23 items give (23/5+1)*5 = 25, and 25 items
            // give (5+1)*5 = 30, so an exact multiple above the minimum still gets one extra empty
            // row. 20 or fewer items stay at 20.
            int totalCount = slotCount * 4;
            if (data_count > totalCount)
            {
                totalCount = (data_count / slotCount + 1) * slotCount;
            }

            for (int i = 0; i < totalCount; ++i)
            {
                ItemCellData itemCellData = new ItemCellData();
                itemCellData.Index = i;

                if (i < data_count)
                {
                    itemCellData.refItemIdx = Constants.INVALID_ITEM_IDX;
                    itemCellData.pParamID = (_ID_Item)list_item_data[i].ID;
                    itemCellData.isEmpty = false;
                }
                else
                {
                    // Padding cells have no item index, ID 0 and isEmpty set.
                    itemCellData.refItemIdx = Constants.INVALID_ITEM_IDX;
                    itemCellData.pParamID = (_ID_Item)0;
                    itemCellData.isEmpty = true;
                }

                itemCellData.selected = false;

                uiReuseGrid.AddItem(itemCellData);
            }

            // Pushes the rebuilt list to the visible cells in one pass, after all cells have been
            // added.
            uiReuseGrid.UpdateAllCellData();
        }

        /// <summary>
        /// Uses the same padding rules as the data-row overload, but each filled cell keeps the
        /// owned item's Idx, so the cell points at one specific owned item.
        /// </summary>
        public void BuildHaveItemGrid(List<Item> haveItemList)
        {
            _init();

            _touchedItemCellData = null;
            uiReuseGrid.ClearItem();

            int data_count = 0;
            // A null list counts as zero items and yields four empty rows.
            if (haveItemList != null)
            {
                data_count = haveItemList.Count;
            }

            // 아이템 보유가 0이거나 적은 경우에도 4줄 표시
            int slotCount = uiReuseGrid.m_Column;
            int totalCount = slotCount * 4;
            if (data_count > totalCount)
            {
                totalCount = (data_count / slotCount + 1) * slotCount;
            }

            for (int i = 0; i < totalCount; ++i)
            {
                ItemCellData itemCellData = new ItemCellData();
                itemCellData.Index = i;

                if (i < data_count)
                {
                    itemCellData.refItemIdx = haveItemList[i].Idx;
                    itemCellData.pParamID = (_ID_Item)haveItemList[i].PParamID;
                    itemCellData.isEmpty = false;
                }
                else
                {
                    itemCellData.refItemIdx = Constants.INVALID_ITEM_IDX;
                    itemCellData.pParamID = (_ID_Item)0;
                    itemCellData.isEmpty = true;
                }

                itemCellData.selected = false;

                uiReuseGrid.AddItem(itemCellData);
            }

            uiReuseGrid.UpdateAllCellData();
        }

        /// <summary>
        /// Jewel mode colours the label and moves it to x 48 unless it sits at the origin. Normal
        /// mode sets it to white and puts back the position recorded in Awake.
        /// </summary>
        public void SetBagSize(int currentHaveItemCount, int currentBagMax, bool isJewel = false)
        {
            if (isJewel)
            {
                labelSlotCount.color = Utility.hexToColor("FFD908FF");

                if (labelSlotCount.gameObject.transform.localPosition != Vector3.zero)
                {
                    labelSlotCount.gameObject.transform.SetLocalPositionX(48f);
                }
            }
            else
            {
                labelSlotCount.color = Utility.hexToColor("FFFFFFFF");

                if (origin_pos != Vector3.zero)
                {
                    labelSlotCount.gameObject.transform.localPosition = origin_pos;
                }
            }

            // A full or over-full bag wraps the count in an NGUI colour tag; for example, 50 and
            // 50 give [FF0000FF]50[-] / 50. Below the limit, the text is plain, as in 49 / 50.
            if (currentHaveItemCount >= currentBagMax)
            {
                labelSlotCount.text = string.Format("[FF0000FF]{0}[-] / {1}", currentHaveItemCount, currentBagMax);
            }
            else
            {
                labelSlotCount.text = string.Format("{0} / {1}", currentHaveItemCount, currentBagMax);
            }
        }

        /// <summary>
        /// Restarts the cooldown display on each cell in CellListData.
        /// </summary>
        public void RefreshCoolTime()
        {
            foreach (var slot in uiReuseGrid.CellListData)
            {
                (slot as ItemSlot).StartCoolTime();
            }
        }

        /// <summary>
        /// Sets touch, refresh and data-update callbacks on each cell currently in CellListData.
        /// Returns without doing anything when no reuse grid was found.
        /// </summary>
        public void SetSlotCallback(Action<ItemSlot> touchCallback, Action<ItemSlot> refreshCallback
            , Action<ItemSlot, IReuseCellData> updateDataCallback)
        {
            if (uiReuseGrid == null)
            {
                return;
            }
            for (int i = 0; i < uiReuseGrid.CellListData.Length; ++i)
            {
                ItemSlot slot = uiReuseGrid.CellListData[i] as ItemSlot;
                slot.SetCallbackWhenTouch(touchCallback);
                slot.SetCallbackWhenRefresh(refreshCallback);
                slot.SetCallbackWhenUpdateData(updateDataCallback);
            }
        }

        /// <summary>
        /// pressTerm is passed to each slot together with the press callback.
        /// </summary>
        public void SetSlotPressCallback(Action<ItemSlot> pressCallback, float pressTerm)
        {
            for (int i = 0; i < uiReuseGrid.CellListData.Length; ++i)
            {
                ItemSlot slot = uiReuseGrid.CellListData[i] as ItemSlot;
                slot.SetCallbackWhenPress(pressCallback, pressTerm);
            }
        }

        /// <summary>
        /// Replaces only the touch callback and leaves the refresh and data-update callbacks as
        /// they were.
        /// </summary>
        public void SetSlotCallback_Touch(Action<ItemSlot> touchCallback)
        {
            for (int i = 0; i < uiReuseGrid.CellListData.Length; ++i)
            {
                ItemSlot slot = uiReuseGrid.CellListData[i] as ItemSlot;
                slot.SetCallbackWhenTouch(touchCallback);
            }
        }


        /// <summary>
        /// Returns the first cell whose item index matches, or null when none does.
        /// </summary>
        public ItemSlot GetItemSlot(long itemIdx)
        {
            for (int i = 0; i < uiReuseGrid.CellListData.Length; ++i)
            {
                ItemSlot slot = uiReuseGrid.CellListData[i] as ItemSlot;
                if (slot.GetItemIdx() == itemIdx)
                {
                    return slot;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on the cell data's pParamID, so when several cells share an item ID, the first
        /// in CellListData is returned. Empty padding cells carry ID 0.
        /// </summary>
        public ItemSlot GetItemSlotByPParamID(_ID_Item pparam_id)
        {
            for (int i = 0; i < uiReuseGrid.CellListData.Length; ++i)
            {
                ItemSlot slot = uiReuseGrid.CellListData[i] as ItemSlot;
                if (slot.RefItemCellData.pParamID == pparam_id)
                {
                    return slot;
                }
            }
            return null;
        }

        /// <summary>
        /// Overload for int IDs that casts to _ID_Item.
        /// </summary>
        public ItemSlot GetItemSlotByPParamID(int pparam_id)
        {
            return GetItemSlotByPParamID((_ID_Item)pparam_id);
        }

        public void RefreshSlot()
        {
            for (int i = 0; i < uiReuseGrid.CellListData.Length; ++i)
            {
                ItemSlot slot = uiReuseGrid.CellListData[i] as ItemSlot;
                slot.Refresh();
            }
        }

        /// <summary>
        /// Stops after the first match, so at most one cell is refreshed.
        /// </summary>
        public void RefreshSlot(long itemIdx)
        {
            for (int i = 0; i < uiReuseGrid.CellListData.Length; ++i)
            {
                ItemSlot slot = uiReuseGrid.CellListData[i] as ItemSlot;
                if (slot.GetItemIdx() == itemIdx)
                {
                    slot.Refresh();
                    return;
                }
            }
        }

        /// <summary>
        /// Reorders sortingItemList in place through five passes. Each pass gathers items into
        /// tempList in their current order, removes them using the item container's object for each
        /// Idx, and inserts the batch at index 0. Pass one moves to the front the items that match
        /// the filter below and are neither in firstList nor skipped as locked when checkLock is
        /// set. Passes two to five instead push the items in secondList through fifthList to the
        /// back. The last pass decides the final split by fifthList membership, and the earlier
        /// passes decide the order within each side.
        /// </summary>
        public void SortingByActive(List<Item> sortingItemList, ItemSubCategory type, List<long> firstList, List<long> secondList, List<long> thirdList, List<long> fourthList, List<long> fifthList, bool checkLock = false)
        {
            List<Item> tempList = new List<Item>();

            for (int i = 0; i < sortingItemList.Count; i++)
            {
                var item = sortingItemList[i];

                if (item == null)
                    continue;

                if (item != null && item.IsLock && checkLock)
                    continue;

                if (firstList.Contains(sortingItemList[i].Idx))
                    continue;

                // A cell qualifies when its subcategory equals type or is BidStock, Dex or
                // Multitool; a type of 0 accepts every subcategory.
                if (item.Data.SubCategory == (int)type || item.Data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_BidStock || item.Data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Dex || (int)type == 0 || item.Data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Multitool)
                {
                    tempList.Add(item);
                }
            }

            for (int i = 0; i < tempList.Count; ++i)
            {
                var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(tempList[i].Idx);
                if (item != null)
                {
                    sortingItemList.Remove(item);
                }
            }

            // For example, [A,B,C] where only C qualifies becomes [C,A,B].
            sortingItemList.InsertRange(0, tempList);

            tempList.Clear();

            // Collects everything not in secondList, so after reinsertion the secondList items sit
            // behind the rest with their relative order kept; for example, [A,B,C] with B listed
            // becomes [A,C,B].
            for (int i = 0; i < sortingItemList.Count; i++)
            {
                var item = sortingItemList[i];

                if (secondList.Contains(sortingItemList[i].Idx))
                    continue;

                tempList.Add(item);
            }

            for (int i = 0; i < tempList.Count; ++i)
            {
                var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(tempList[i].Idx);
                if (item != null)
                {
                    sortingItemList.Remove(item);
                }
            }

            sortingItemList.InsertRange(0, tempList);

            tempList.Clear();

            // Same step for thirdList.
            for (int i = 0; i < sortingItemList.Count; i++)
            {
                var item = sortingItemList[i];

                if (thirdList.Contains(sortingItemList[i].Idx))
                    continue;

                tempList.Add(item);
            }

            for (int i = 0; i < tempList.Count; ++i)
            {
                var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(tempList[i].Idx);
                if (item != null)
                {
                    sortingItemList.Remove(item);
                }
            }

            sortingItemList.InsertRange(0, tempList);

            tempList.Clear();

            // Same step for fourthList.
            for (int i = 0; i < sortingItemList.Count; i++)
            {
                var item = sortingItemList[i];

                if (fourthList.Contains(sortingItemList[i].Idx))
                    continue;

                tempList.Add(item);
            }

            for (int i = 0; i < tempList.Count; ++i)
            {
                var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(tempList[i].Idx);
                if (item != null)
                {
                    sortingItemList.Remove(item);
                }
            }

            sortingItemList.InsertRange(0, tempList);

            tempList.Clear();

            // Same step for fifthList, which sets the final order.
            for (int i = 0; i < sortingItemList.Count; i++)
            {
                var item = sortingItemList[i];

                if (fifthList.Contains(sortingItemList[i].Idx))
                    continue;

                tempList.Add(item);
            }

            for (int i = 0; i < tempList.Count; ++i)
            {
                var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(tempList[i].Idx);
                if (item != null)
                {
                    sortingItemList.Remove(item);
                }
            }

            sortingItemList.InsertRange(0, tempList);
        }

        public void ResetScrollViewPosition()
        {
            uiReuseGrid.m_ReuseScrollView.ResetPosition();
        }

        public void UpdateAllCellData()
        {
            uiReuseGrid.UpdateAllCellData();
        }

        /// <summary>
        /// Only the first cell in CellListData receives the icon, and None changes nothing.
        /// </summary>
        public void SetItemClassificationIcon(classificationIcon icon)
        {
            if (icon != classificationIcon.None)
            {
                var iconPath = string.Empty;

                switch (icon)
                {
                    case classificationIcon.Weapon:
                        iconPath = string.Format("ETC/{0}", "slot_disassemble_sword");
                        break;
                    case classificationIcon.Armor:
                        iconPath = string.Format("ETC/{0}", "slot_disassemble_coat");
                        break;
                    case classificationIcon.Accessory:
                        iconPath = string.Format("ETC/{0}", "slot_disassemble_necklace");
                        break;
                    case classificationIcon.Etc:
                        iconPath = string.Format("ETC/{0}", "slot_etc");
                        break;
                    case classificationIcon.Battleassist:
                        iconPath = string.Format("ETC/{0}", "slot_battleassist");
                        break;
                    case classificationIcon.Jewelry:
                        iconPath = string.Format("ETC/{0}", "slot_jewelry");
                        break;
                }

                ItemSlot itemSlot = uiReuseGrid.CellListData[0].GetComponent<ItemSlot>();
                if (itemSlot != null)
                {
                    itemSlot.SetIcon(iconPath, false);
                }
                else
                {
                    Logger.error("아이템 슬롯이 없는데 분류 아이콘을 설정하려고 함");
                }
            }
        }
        /// <summary>
        /// Acts on the same first cell as SetItemClassificationIcon and passes the flag to
        /// SetClassificationIconLock; does nothing if that cell has no ItemSlot.
        /// </summary>
        public void SetClassificationIcon_DisableLock(bool isLock)
        {
            ItemSlot itemSlot = uiReuseGrid.CellListData[0].GetComponent<ItemSlot>();
            if (itemSlot != null)
            {
                itemSlot.SetClassificationIconLock(isLock);
            }
        }
    }
}
