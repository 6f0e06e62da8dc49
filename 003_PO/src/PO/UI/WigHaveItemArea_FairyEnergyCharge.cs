/*
 * Fills the inherited reuse grid with one cell per owned item and pads it with empty cells, so the
 * grid has at least four rows and every row is full. BuildHaveItemGrid clears the touched cell and
 * all cells before rebuilding, while UpdateAll only refreshes the existing cells.
 */
using Newtonsoft.Json;  using Newtonsoft.Json.Linq;
using UnityEngine;
using System.Collections.Generic;
using _ID_Item = PParam3.PParamData_One._ID_Item;

namespace PO
{
namespace UI
{
	public class WigHaveItemArea_FairyEnergyCharge : WigHaveItemArea
	{
		public override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();
		}

		public void BuildHaveItemGrid(List<Item> haveItemList)
		{
			// The touched cell is cleared because the cells it pointed to are about to be
			// replaced.
			_touchedItemCellData = null;
			uiReuseGrid.ClearItem(false);

			Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize);
			int haveItemCount = haveItemList.Count;

			int columnCount = uiReuseGrid.m_Column;
			// The grid shows at least four full rows, even when few items are owned.
			int totalCellCount = columnCount * 4;

			if (haveItemCount > totalCellCount)
			{
				// With 5 columns and 23 items this gives (4 + 1) * 5 = 25 cells, 2 of them empty.
				// With exactly 25 items it gives 30 cells, one whole empty row.
				totalCellCount = (haveItemCount / columnCount + 1) * columnCount;
			}
			
			for (int index = 0; index < totalCellCount; ++index)
			{
				FairyEnergyChargeItemCellData cellData = new FairyEnergyChargeItemCellData();
				cellData.Index = index;

				// Cells past the item count are marked empty, with the invalid item index and a
				// zero item ID.
				if (index < haveItemCount)
				{
					cellData.refItemIdx = haveItemList[index].Idx;
					cellData.pParamID = (_ID_Item)haveItemList[index].PParamID;
					cellData.isEmpty = false;
				}
				else
				{
					cellData.refItemIdx = Constants.INVALID_ITEM_IDX;
					cellData.pParamID = 0;
					cellData.isEmpty = true;
				}

				cellData.selected = false;
				uiReuseGrid.AddItem(cellData, false);
			}

			uiReuseGrid.UpdateAllCellData(false);
		}

		public void UpdateAll()
		{
			uiReuseGrid.UpdateAllCellData(false);
		}
	}
}
}
