/*
 * Fills a reusable grid with one cell per account inventory slot: cells holding the given items
 * come first, and empty cells fill the rest. It also shows the owned and maximum counts in a
 * label. Callers can attach touch, refresh and update-data callbacks to each cell, and closing the
 * window clears the grid.
 */
namespace PO.UI
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class WigRelicItemArea : Widget
    {
        protected UIReuseGrid uiReuseGrid = null;
        [SerializeField] private UILabel labelSlotCount;

        public WigRelicItemArea() : base(PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // The grid is found among the children at Awake, so the other methods assume it
            // exists.
            uiReuseGrid = GetComponentInChildren<UIReuseGrid>();
        }

        public override void OnCloseWindowDone()
        {
            uiReuseGrid.ClearItem();
        }

        public void SetSlotCallback(Action<ItemSlot> touchCallback, Action<ItemSlot> refreshCallback, Action<ItemSlot, IReuseCellData> updateDataCallback)
        {
            // 슬롯을 돌면서 셋팅해준다.
            for (int i = 0; i < uiReuseGrid.CellListData.Length; i++)
            {
                // Each cell entry is cast to ItemSlot before the three callbacks are attached.
                ItemSlot itemSlot = uiReuseGrid.CellListData[i] as ItemSlot;
                itemSlot.SetCallbackWhenTouch(touchCallback);
                itemSlot.SetCallbackWhenRefresh(refreshCallback);
                itemSlot.SetCallbackWhenUpdateData(updateDataCallback);
            }
        }

        public void SetBagSize(int currentHaveItemCount, int currentBagMax)
        {
            // The count is flagged only when the owned count is over the maximum. For example, 52
            // / 50 gets the colour markup, while 50 / 50 does not.
            if (currentHaveItemCount > currentBagMax)
            {
                labelSlotCount.text = string.Format("[FF0000FF]{0}[-] / {1}", currentHaveItemCount, currentBagMax);
            }
            else
            {
                labelSlotCount.text = string.Format("{0} / {1}", currentHaveItemCount, currentBagMax);
            }
        }
        protected ItemCellData _touchedItemCellData;
        protected System.Action<long> _callbackTouchItemSlot;

        public void BuildRelicItemGrid(List<Item> haveItemList)
        {
            // Resets the touched selection and clears the grid first, so a rebuild replaces the
            // cells instead of appending to them.
            _touchedItemCellData = null;
            uiReuseGrid.ClearItem();

            // 서버에서 줄때는 최초 줄 땐 기본 값을, 나머지는 count로 조정.
            int totalSlotCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize);
            int haveItemCount = haveItemList.Count;

            //빈 슬롯까지 합쳐서 만든다.
            for (int i = 0; i < totalSlotCount; ++i)
            {
                ItemCellData d = new ItemCellData();
                d.Index = i;

                // With 3 items and 5 slots, cells 0 to 2 reference the items and cells 3 and 4 are
                // empty with an invalid index and id 0. Items beyond the slot count get no cell.
                if (haveItemCount > i)
                {
                    d.refItemIdx = haveItemList[i].Idx;
                    d.pParamID = (PParam3.PParamData_One._ID_Item)haveItemList[i].PParamID;
                    d.isEmpty = false;
                }
                else
                {
                    d.refItemIdx = Constants.INVALID_ITEM_IDX;
                    d.pParamID = (PParam3.PParamData_One._ID_Item)0;
                    d.isEmpty = true;
                }

                d.selected = false;
                uiReuseGrid.AddItem(d);
            }
            // Cells are refreshed once, after all of them have been added.
            uiReuseGrid.UpdateAllCellData();

        }

    }
}
