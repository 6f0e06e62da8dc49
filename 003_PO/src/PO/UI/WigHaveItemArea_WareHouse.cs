/*
 * Builds and maintains the item grid for a warehouse screen, for both the bag side and the storage
 * side. The two build methods read slot capacity from an account currency. `_GenerateUsableSlots`
 * then clears the grid and refills it with occupied cells followed by empty cells up to that
 * capacity, and the grid is redrawn once at the end. Selection state lives in each cell's
 * `selected` flag and in `_touchedItemCellData`, which every build resets and `OnCloseOtherWindow`
 * uses to undo a selection. The remaining methods walk the grid's cells to toggle buttons, clear
 * selections or unlock slots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigHaveItemArea_WareHouse : WigHaveItemArea
    {
        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
        }

        /// <summary>
        /// Whatever mode is passed, every slot's selection is cleared through `AllSlotCancel`.
        /// </summary>
        public void ChangeMultiSelectMode(bool multiSelectMode)
		{
			this.AllSlotCancel();
		}

		/// <summary>
		/// Unlocks the first `slotSize` cells and leaves later ones as they were; for example, 30
		/// on a 40-cell grid unlocks indices 0–29. The grid must hold at least `slotSize` cells,
		/// each a `WareHouseItemCellData`.
		/// </summary>
		public void ChangeSlotSize (int slotSize)
		{
			List<IReuseCellData> allCellDatas = uiReuseGrid.GetAllCellData();

			for ( int i = 0; i < slotSize; i++ )
			{
				WareHouseItemCellData wareHouseItemCellData = allCellDatas[i] as WareHouseItemCellData;

				if( wareHouseItemCellData.unlocked == false )
				{
					wareHouseItemCellData.unlocked = true;
				}
			}
			
			// One redraw after all flags are set, rather than one per cell.
			uiReuseGrid.UpdateAllCellData( false );
		}

        // 나의 아이템 섹션의 빌드 메서드.
        public void BuildHaveItemGrid(List<Item> haveItemList)
        {
            // The touched cell belongs to the grid that is about to be rebuilt, so the reference
            // is dropped first.
            _touchedItemCellData = null;

            // Bag capacity is the `InventorySize` currency, passed on as the total slot count.
            int usableSlotSize = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize);

			// 아이템 슬롯을 만들어 준다.
            _GenerateUsableSlots( ItemContainer.ContainerType.Bag, usableSlotSize, haveItemList );
            
			uiReuseGrid.UpdateAllCellData (false);
        }
		
		public void BuildWareHouseItemGrid(List<Item> storedItemList, CurrencyType storageType)
        {
            _touchedItemCellData = null;

			// `storageType` picks which currency holds the capacity, so several storages share
			// this method.
			int usableSlotSize = Account.Instance.CurrencyContainer.GetCurrency(storageType);

			// 아이템 슬롯을 만들어 준다.
			_GenerateUsableSlots( ItemContainer.ContainerType.WareHouse, usableSlotSize, storedItemList );

			uiReuseGrid.UpdateAllCellData (false);
        }

		public void SetNewSlot(List<Item> storedItemList, bool isFocused)
		{
			// 슬롯을 보여줬을 때 가장 "상단"의 레드닷 슬롯을 보여주기 위해서 최초에 등장하는 신아이템의 인덱스를 찾는다.
			int size = storedItemList.Count;
			int row = 0;
			bool isNewItemOn = false;
			for ( int i = 0; i < size && isNewItemOn == false; i++ )
			{
				// Row advances at i = 8, 12, 16 and so on; a first new item at index 9 stops the
				// scan with row 1.
				if( i % 4 == 0 && i > 4 )
				{
					row++;
				}
				
				if( isNewItemOn == false )
				{
					for ( int j = 0; j < size; j++ )
					{
						if ( storedItemList[i].IsNewItem() == true )
						{
							isNewItemOn = true;
							break;
						}
					}
				}
			}

			if( isNewItemOn == true )
			{
				// The view only scrolls when `isFocused`: to the found row if a new item exists,
				// otherwise to row 0.
				if( isFocused == true )
				{
					FocusNewSlot( row );
					uiReuseGrid.UpdateAllCellData( false );
				}
			}
			else
			{
				if( isFocused == true )
				{
					FocusNewSlot( 0 );
					uiReuseGrid.UpdateAllCellData( false );
				}
			}
		}

		// 창고 인벤토리에서 개수선택창이 Cancel 될 경우.
		public void OnCloseOtherWindow(WindowBase closeWnd)
		{
			// Only the amount selector closing matters here; other windows are ignored.
			if ( closeWnd is WinAmountSelector == false )
			{
				return;
			}
			
			// Deselects the cell that opened the selector and redraws just that index.
			if ( this._touchedItemCellData != null )
			{
				this._touchedItemCellData.selected = false;

				uiReuseGrid.UpdateCellData( this._touchedItemCellData.Index );
			}
		}
		
		public void AllItemSelectable(bool isSelectable)
		{
			foreach (UIReuseScrollViewCell cell in uiReuseGrid.CellListData)
			{
				ItemSlot slot = (cell as ItemSlot);
				slot.GetButtonHandler().IsEnabled = isSelectable;
			}
		}
		
		public void AllSlotCancel () 
		{
			// Clears the data flag and both visual states, so a later redraw does not bring the
			// selection back.
			foreach (UIReuseScrollViewCell slots in uiReuseGrid.CellListData)
            {
                ItemSlot slot = (slots as ItemSlot);
				slot.RefItemCellData.selected = false;
				slot.SetChecked (false);
				slot.SetSelected (false);
            }
		}

		/// <summary>
		/// Items take indices 0..n-1 with their `Idx` and `PParamID`, and empty cells continue the
		/// numbering with `INVALID_ITEM_IDX`. For example, capacity 20 with 12 items gives cells
		/// 0–11 filled and 12–19 empty; if items exceed capacity, `size` is negative and no empty
		/// cells are added.
		/// </summary>
		private void _GenerateUsableSlots( ItemContainer.ContainerType containerType, int totalSlotSize, List<Item> haveItemList )
		{
            // Clearing first keeps a rebuild from appending to the previous cells.
            uiReuseGrid.ClearItem( false );

            int usedSlotSize = haveItemList.Count;

			for ( int i = 0; i < usedSlotSize; i++ )
			{
				WareHouseItemCellData cellData = new WareHouseItemCellData( i, haveItemList[i].Idx, true, haveItemList[i].PParamID );
				cellData.itemContainerType = containerType;

				uiReuseGrid.AddItem( cellData, false );
			}

			int size = totalSlotSize - haveItemList.Count;

			for ( int i = 0; i < size; i++ )
			{
				WareHouseItemCellData cellData = new WareHouseItemCellData( usedSlotSize + i, Constants.INVALID_ITEM_IDX, true, 0);
				cellData.itemContainerType = containerType;

				uiReuseGrid.AddItem( cellData, false );
			}
		}
    }
}
