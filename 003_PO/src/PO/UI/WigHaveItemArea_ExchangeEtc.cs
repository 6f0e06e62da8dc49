/*
 * Fills the inherited reusable item grid for an exchange screen, either from owned items or from
 * item data with counts that are treated as if owned. Both builders clear the grid, reset the
 * touched cell and add one unselected cell per entry. They then refresh all cells once at the end.
 * DeselectAll and FirstSlotSelect change only the selected flag on the existing cells and then
 * refresh the grid.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PParam3;

namespace PO.UI
{
    public class WigHaveItemArea_ExchangeEtc : WigHaveItemArea
    {
        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
        }

        protected override void Awake()
        {
            base.Awake();
        }

        public void ClearContents()
        {
            uiReuseGrid.ClearItem(true);
        }

        /// <summary>
        /// (소분류 기준) 현재 보유 중인 특정 아이템 리스트
        /// </summary>
        public void BuildItemGrid(List<Item> haveItemList)
        {
            // Clearing the touched cell before the rebuild keeps a reference to a removed cell
            // from surviving it.
            _touchedItemCellData = null;

            uiReuseGrid.ClearItem(false);

            int dataCount = 0;
            // A null list builds an empty grid instead of throwing.
            if (haveItemList != null)
            {
                dataCount = haveItemList.Count;
            }
            for (int i = 0; i < dataCount; i++)
            {
                ItemCellData itemCellData = new ItemCellData();
                itemCellData.Index = i;
                {
                    itemCellData.refItemIdx = haveItemList[i].Idx;
                    itemCellData.pParamID = (PParamData_One._ID_Item)haveItemList[i].PParamID;
                    itemCellData.isEmpty = false;
                }
                itemCellData.selected = false;

                // Cells are only queued here; UpdateAllCellData after the loop refreshes them all
                // at once.
                uiReuseGrid.AddItem(itemCellData, false);
            }

            uiReuseGrid.UpdateAllCellData(false);
        }

        // 보유하고 있지 않아도, 보유한 것처럼 가정해서 사용
        public void BuildItemGrid(List<Item_Data_Have_Count> list_item_data)
        {
            _touchedItemCellData = null;

            uiReuseGrid.ClearItem(false);

            // Unlike the other overload, this one does not handle a null list.
            for (int i = 0; i < list_item_data.Count; i++)
            {
                ItemCellData itemCellData = new ItemCellData();
                itemCellData.Index = i;
                {
                    // No real item backs these cells, so the item index is the invalid constant
                    // and the count shown comes from have_count.
                    itemCellData.refItemIdx = Constants.INVALID_ITEM_IDX;
                    itemCellData.pParamID = (PParamData_One._ID_Item)list_item_data[i].Data.ID;
                    itemCellData.isEmpty = false;
                }
                itemCellData.selected = false;
                itemCellData.have_count = list_item_data[i].Have_Count;

                uiReuseGrid.AddItem(itemCellData, false);
            }

            uiReuseGrid.UpdateAllCellData(false);
        }

        public void DeselectAll()
        {
            var allData = uiReuseGrid.GetAllCellData();

            if (allData != null && allData.Count > 0)
            {
                int totalCount = allData.Count;
                for (int i = 0; i < totalCount; i++)
                {
                    var itemCellData = allData[i] as ItemCellData;
                    if (itemCellData != null)
                    {
                        itemCellData.selected = false;
                    }
                }
            }

            uiReuseGrid.UpdateAllCellData(false);
        }

        public void FirstSlotSelect()
        {
            var allData = uiReuseGrid.GetAllCellData();
            if (allData == null || allData.Count == 0) return;

            int totalCount = allData.Count;
            for (int i = 0; i < totalCount; i++)
            {
                var itemCellData = allData[i] as ItemCellData;
                if (itemCellData != null)
                {
                    // Exactly the first cell ends up selected, e.g. with three cells only index 0
                    // is true; if index 0 is not an ItemCellData, nothing is selected.
                    itemCellData.selected = i == 0 ? true : false;
                }
            }

            uiReuseGrid.UpdateAllCellData(false);
        }
    }
}
