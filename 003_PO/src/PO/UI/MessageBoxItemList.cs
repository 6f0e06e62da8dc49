/*
 * Fills a scrolling grid with item slots in one of three ways: merged item data, cost sets, or
 * talismans. Each way creates one slot per entry, gives it a touch handler that opens a detail
 * view above this box, and lets the slot drag the scroll view. It then lays out the grid centered
 * for at most five entries, or from the top-left for more. Finally it sets button 1 to open the BM
 * item-get popup with the table data collected for the slots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace PO.UI
{

	public class MessageBoxItemList : MessageBox
	{
		/// <summary>
		/// Grid x position used when five or fewer slots are shown.
		/// </summary>
		private readonly int GRID_CENTER_X = -53;

		/// <summary>
		/// Grid x position used when more than five slots are shown, so the row starts at the left
		/// edge.
		/// </summary>
		private readonly int GRID_TOPLEFT_X = -290;

		[SerializeField]
		private UIGrid _grid;

		[SerializeField]
		private UIScrollView _scrollView;

		/// <summary>
		/// Entries with the same PParamID are merged into one slot before any slot is created.
		/// </summary>
		public void SetData(List<Shared.ItemData> itemDataList)
		{
			List<PParam3.PParamData_One.Data_Item> pparamDatas = new List<PParam3.PParamData_One.Data_Item>();
			List<Shared.ItemData> list = new List<Shared.ItemData>();
			for (int i = 0; i < itemDataList.Count; i++)
			{
				bool merged = false;
				if (i == 0)
				{
					list.Add(itemDataList[i]);
					merged = true;
				}
				else
				{
					// A later entry replaces the matching stored one and takes on its stack. For
					// example, A(3), B(1), A(2) gives [A(5), B(1)], where A(5) is the third entry.
					// Its ItemStack is changed on the caller's object.
					for (int j = 0; j < list.Count; j++)
					{
						if (itemDataList[i].PParamID == list[j].PParamID)
						{
							int itemStack = list[j].ItemStack;
							list[j] = itemDataList[i];
							list[j].ItemStack += itemStack;
							merged = true;
						}
					}
				}
				if (!merged)
				{
					list.Add(itemDataList[i]);
				}
			}
			for (int k = 0; k < list.Count; k++)
			{
				ItemSlot itemSlot = ItemHelper.CreateItemSlot(this._grid.transform, 1f);
				PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(list[k].PParamID);
				pparamDatas.Add(data_Item);
				// Items with MainCategory 1 show their enchant level; all other items show 0.
				if (data_Item.MainCategory == 1)
				{
					itemSlot.SetInfo(data_Item, list[k].ItemStack, (int)list[k].EnchantLevel, 0, false);
				}
				else
				{
					itemSlot.SetInfo(data_Item, list[k].ItemStack, 0, 0, false);
				}
				itemSlot.SetCallbackWhenTouch(delegate(ItemSlot s)
				{
					// The detail view opens five panel depths above this box so that it draws on
					// top.
					ItemHelper.ShowSimpleView(PParam.Instance.GetData_Item(s.GetItemID()), true, WinID.NONE, base.GetComponent<UIPanel>().depth + 5, null);
				});
				// Without a drag-scroll component, dragging over a slot would not scroll the list.
				UIDragScrollView orAddComponent = itemSlot.GetOrAddComponent<UIDragScrollView>();
				if (orAddComponent != null)
				{
					orAddComponent.scrollView = this._scrollView;
				}
			}
			// The layout counts merged entries: seven entries holding three duplicate IDs give
			// four slots, so the grid is centered.
			this._grid.transform.SetLocalPositionX((list.Count <= 5) ? this.GRID_CENTER_X : this.GRID_TOPLEFT_X);
			this._grid.pivot = ((list.Count <= 5) ? UIWidget.Pivot.Center : UIWidget.Pivot.TopLeft);
			this._grid.Reposition();
			base.setButtonInfo(MessageBox.ButtonType._1, delegate
			{
				// The popup gets one data entry per merged slot and is skipped when the list was
				// empty.
				if (pparamDatas.Count != 0)
				{
					Singleton<BMPopupManager>.Instance.OpenBMPopupItemGet(pparamDatas);
				}
			});
		}

		public void SetData(List<Shared.CostSet> costSetList, List<Shared.ItemData> itemList = null)
		{
			List<PParam3.PParamData_One.Data_Item> pparamDatas = new List<PParam3.PParamData_One.Data_Item>();
			for (int i = 0; i < costSetList.Count; i++)
			{
				ItemSlot itemSlot = ItemHelper.CreateItemSlot(this._grid.transform, 1f);
				CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)costSetList[i].Type, costSetList[i].Param);
				if (currencyType == CurrencyType.Item)
				{
					PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(costSetList[i].Param);
					pparamDatas.Add(data_Item);
					// Items with MainCategory 1 or MiddleCategory 27 are shown as single owned
					// pieces with amount 0. Stack items show the cost-set amount.
					if (data_Item.MainCategory == 1 || data_Item.MiddleCategory == 27)
					{
						if (itemList != null && itemList.Count > 0)
						{
							// Find returns the first entry with this PParamID. The Remove below
							// makes a second cost set with the same ID take the next matching
							// entry.
							Shared.ItemData data = itemList.Find((Shared.ItemData v) => v.PParamID == costSetList[i].Param);
							Item itemByIdx = (data != null) ? Singleton<Account>.Instance.ItemContainer.GetItemByIdx(data.ItemIdx) : null;
							// The item must also exist in the account's inventory; otherwise the
							// slot shows the plain item, as without an item list.
							if (data != null && itemByIdx != null)
							{
								// The slot is bound to the owned item's index here, which the
								// touch handler later uses to find it in the inventory.
								itemSlot.SetInfo(data.ItemIdx, (int)data.SubGrade, data_Item, 0, (int)data.EnchantLevel, (int)data.ExtraLevel, ItemHelper.IsEnchantMax(itemByIdx), false);
								itemList.Remove(data);
							}
							else
							{
								itemSlot.SetInfo(data_Item, 0, 0, 0, false);
							}
						}
						else
						{
							itemSlot.SetInfo(data_Item, 0, 0, 0, false);
						}
						itemSlot.SetSockets(data_Item);
					}
					else if (itemList != null && itemList.Count > 0)
					{
						Shared.ItemData data2 = itemList.Find((Shared.ItemData v) => v.PParamID == costSetList[i].Param);
						if (data2 != null)
						{
							// A matching entry supplies only enchant and extra levels; the amount
							// still comes from the cost set.
							itemSlot.SetInfo(data_Item, costSetList[i].Amount, (int)data2.EnchantLevel, (int)data2.ExtraLevel, false);
							itemList.Remove(data2);
						}
						else
						{
							itemSlot.SetInfo(data_Item, costSetList[i].Amount, 0, 0, false);
						}
					}
					else
					{
						itemSlot.SetInfo(data_Item, costSetList[i].Amount, 0, 0, false);
					}
					itemSlot.SetCallbackWhenTouch(delegate(ItemSlot s)
					{
						// On touch, the item is looked up by the slot's index. Equipment opens the
						// full detail view, a jewel-box item in the jewellery category opens the
						// potion view, and anything else opens the simple view.
						Item itemByIdx2 = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(s.GetItemIdx());
						if (itemByIdx2 != null && itemByIdx2.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
						{
							ItemDetailInfo uI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().CreateUI<ItemDetailInfo>("UIPrefab_ItemDetailInfo", Manager.Layer.MIDDLE, base.GetComponent<UIPanel>().depth + 5, "");
							// Equipped items use the equipped display mode; the rest are shown as
							// a result item.
							if (itemByIdx2.IsEquipped())
							{
								uI.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_EQUIPED_ITEM);
								uI.SetItemDetailInfo(itemByIdx2, null, true);
								uI.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_EQUIPED_ITEM, false, false);
							}
							else
							{
								uI.SetItemDetailInfo(itemByIdx2, null, true);
								uI.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_RESULT_ITEM, true, false);
							}
							uI.SetForcePosition(ItemDetailInfo.DISPLAY_MODE.DM_SIMPLE);
							// Locked items cannot be sold or decomposed from this view.
							uI.SetSellButtonEnable(!itemByIdx2.IsLock);
							uI.SetDecomposeButtonEnable(!itemByIdx2.IsLock);
							return;
						}
						itemByIdx2 = Singleton<Account>.Instance.ItemContainer.GetJewelListByState(Shared.ItemState.JewelBox).Find((Item v) => v.Idx == s.GetItemIdx());
						if (itemByIdx2 != null && itemByIdx2.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
						{
							PotionDetailInfo potionDetailInfo = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, base.GetComponent<UIPanel>().depth + 5, "");
							PParam3.PParamData_One.Data_Item data_Item2 = PParam.Instance.GetData_Item(s.GetItemID());
							potionDetailInfo.SetPotionSimpleInfo(data_Item2, itemByIdx2.EnchantLV);
							potionDetailInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
							potionDetailInfo.HideLockButtonObject(false);
							return;
						}
						ItemHelper.ShowSimpleView(PParam.Instance.GetData_Item(s.GetItemID()), true, WinID.NONE, base.GetComponent<UIPanel>().depth + 5, null);
					});
				}
				else if (currencyType == CurrencyType.Wing)
				{
					PParam3.PParamData_One.Data_WingInfo data_WingInfo = PParam.Instance.GetData_WingInfo(costSetList[i].Param);
					itemSlot.SetIcon(data_WingInfo.IconName, false);
					itemSlot.SetGrade((int)data_WingInfo.Grade, 0);
					itemSlot.SetCountLabel(costSetList[i].Amount, "FFFFFFFF", false);
				}
				else if (currencyType == CurrencyType.Ride)
				{
					PParam3.PParamData_One.Data_RideInfo data_RideInfo = PParam.Instance.GetData_RideInfo(costSetList[i].Param);
					itemSlot.SetIcon(data_RideInfo.IconName, false);
					itemSlot.SetGrade((int)data_RideInfo.RideStar, 0);
					itemSlot.SetCountLabel(costSetList[i].Amount, "FFFFFFFF", false);
				}
				else if (currencyType == CurrencyType.Costume)
				{
					PParam3.PParamData_One.Data_CostumeInfo data_CostumeInfo = PParam.Instance.GetData_CostumeInfo(costSetList[i].Param);
					itemSlot.SetIcon(data_CostumeInfo.IconName, false);
					itemSlot.SetGrade(1, 0);
					itemSlot.SetCountLabel(costSetList[i].Amount, "FFFFFFFF", false);
				}
				else if (currencyType == CurrencyType.Fairy)
				{
					PParam3.PParamData_One.Data_Fairy data_Fairy = PParam.Instance.GetData_Fairy(costSetList[i].Param);
					itemSlot.SetIcon(data_Fairy.IconName, false);
					itemSlot.SetGrade(1, 0);
					itemSlot.SetCountLabel(costSetList[i].Amount, "FFFFFFFF", false);
				}
				else
				{
					// Other currencies get only an icon and count. They have no touch handler and
					// are not added to the popup list.
					PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(currencyType);
					itemSlot.SetIcon(costTypeInfo.Icon, false);
					itemSlot.SetCountLabel(costSetList[i].Amount, "FFFFFFFF", false);
				}
				UIDragScrollView orAddComponent = itemSlot.GetOrAddComponent<UIDragScrollView>();
				if (orAddComponent != null)
				{
					orAddComponent.scrollView = this._scrollView;
				}
			}
			// Layout here counts cost sets, one per slot created.
			this._grid.transform.SetLocalPositionX((costSetList.Count <= 5) ? this.GRID_CENTER_X : this.GRID_TOPLEFT_X);
			this._grid.pivot = ((costSetList.Count <= 5) ? UIWidget.Pivot.Center : UIWidget.Pivot.TopLeft);
			this._grid.Reposition();
			base.setButtonInfo(MessageBox.ButtonType._1, delegate
			{
				if (pparamDatas.Count != 0)
				{
					Singleton<BMPopupManager>.Instance.OpenBMPopupItemGet(pparamDatas);
				}
			});
		}

		public void SetTalisman(List<Shared.TalismanData> talismanDataList)
		{
			List<Shared.TalismanData> talismanDatas = new List<Shared.TalismanData>();
			List<PParam3.PParamData_One.Data_Item> pparamDatas = new List<PParam3.PParamData_One.Data_Item>();
			for (int i = 0; i < talismanDataList.Count; i++)
			{
				ItemSlot itemSlot = ItemHelper.CreateItemSlot(this._grid.transform, 1f);
				PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(talismanDataList[i].PParamID);
				// Each entry is copied into talismanDatas, which lines up by index with
				// pparamDatas.
				talismanDatas.Add(talismanDataList[i]);
				pparamDatas.Add(data_Item);
				if (data_Item.MainCategory == 5)
				{
					if (talismanDataList != null && talismanDataList.Count > 0)
					{
						// Find always returns at least entry i itself, which sits in the searched
						// list. The enchant level shown is entry i's.
						Shared.TalismanData data = talismanDataList.Find((Shared.TalismanData v) => v.PParamID == talismanDatas[i].PParamID);
						if (data != null)
						{
							itemSlot.SetInfo(data_Item, 0, (int)talismanDataList[i].EnchantLevel, 0, false);
						}
					}
					else
					{
						itemSlot.SetInfo(data_Item, 0, 0, 0, false);
					}
					itemSlot.SetSockets(data_Item);
				}
				// The entry is copied into a local so each touch handler keeps its own talisman;
				// the loop variable i is shared and would have its final value by the time the
				// slot is touched.
				Shared.TalismanData talisman_data = talismanDatas[i];
				itemSlot.SetCallbackWhenTouch(delegate(ItemSlot s)
				{
					PParam3.PParamData_One.Data_Item data_Item2 = PParam.Instance.GetData_Item(s.GetItemID());
					TalismanDetailInfo uI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().CreateUI<TalismanDetailInfo>("UIPrefab_TalismanDetailInfo", Manager.Layer.MIDDLE, base.GetComponent<UIPanel>().depth + 5, "TalismanDetailInfo");
					uI.SetModeBeforeSetting(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
					uI.SetTalismanInfo(data_Item2, talisman_data);
					uI.SetMode(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
					uI.SetForcePosition(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
				});
				UIDragScrollView orAddComponent = itemSlot.GetOrAddComponent<UIDragScrollView>();
				if (orAddComponent != null)
				{
					orAddComponent.scrollView = this._scrollView;
				}
			}
			this._grid.transform.SetLocalPositionX((talismanDataList.Count <= 5) ? this.GRID_CENTER_X : this.GRID_TOPLEFT_X);
			this._grid.pivot = ((talismanDataList.Count <= 5) ? UIWidget.Pivot.Center : UIWidget.Pivot.TopLeft);
			this._grid.Reposition();
			base.setButtonInfo(MessageBox.ButtonType._1, delegate
			{
				// talismanDatas and pparamDatas grow together, so this check matches an empty
				// popup list.
				if (talismanDatas.Count != 0)
				{
					Singleton<BMPopupManager>.Instance.OpenBMPopupItemGet(pparamDatas);
				}
			});
		}
	}
}
