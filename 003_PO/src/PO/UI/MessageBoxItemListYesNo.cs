/*
 * Fills a scrollable grid with one slot per cost entry and draws each slot according to the
 * entry's currency type. It also wires button 1 to open an item-get popup. Item entries are
 * matched by pparam ID against an optional list of owned items, and each match is removed from the
 * caller's list. Item slots get a touch callback that opens an equipment, jewel or simple detail
 * view five depth levels above this panel. The grid is centred for five or fewer entries and
 * starts top-left for more.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO.UI
{
	public class MessageBoxItemListYesNo : MessageBox
	{
		#region  member variable

		/// <summary>
		/// X offsets for the grid: the centre position for short lists and the top-left start for
		/// longer ones.
		/// </summary>
		const int GRID_CENTER_X = -53;
		const int GRID_TOPLEFT_X = -290;
		#endregion  // member variable


		#region Control

		[SerializeField]
		UIGrid		_grid;
		[SerializeField]
		UIScrollView	_scrollView;

		#endregion // Control

		#region public

		/// <summary>
		/// An empty costSetList creates no slots and centres the grid. Button 1 then does nothing,
		/// because pparamDatas stays empty.
		/// </summary>
		public void SetData(List<Shared.CostSet> costSetList, List<Shared.ItemData> itemList = null)
		{
			// Collects the data of every Item-type entry, in entry order, for the button-1 popup.
			List<PParam3.PParamData_One.Data_Item> pparamDatas = new List<PParam3.PParamData_One.Data_Item>();
			for(int i = 0; i < costSetList.Count; ++i)
			{
				var itemSlot = ItemHelper.CreateItemSlot(_grid.transform);
				var costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)costSetList[i].Type, costSetList[i].Param);
				if(costType == CurrencyType.Item)
				{
					var data = PParam.Instance.GetData_Item(costSetList[i].Param);
					pparamDatas.Add(data);
					// Equipment and bonus exchange tickets show one specific owned item with its
					// sub-grade, enchant and extra levels instead of an amount.
					if(data.MainCategory == (int)PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment || data.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_ExchangeticketBonus)
					{
						// When itemList is non-empty, the slot is filled only if a reward with the
						// same pparam ID exists and the account still holds that item.
						if(itemList != null && itemList.Count > 0)
						{
							var reward = itemList.Find((v) => {return v.PParamID == costSetList[i].Param;});
							var item = reward != null ? Singleton<Account>.Instance.ItemContainer.GetItemByIdx(reward.ItemIdx) : null;
							if(reward != null && item != null)
							{
								itemSlot.SetInfo(reward.ItemIdx, (int)reward.SubGrade, data, 0, (int)reward.EnchantLevel, (int)reward.ExtraLevel, ItemHelper.IsEnchantMax(item));
								// Removing the match lets a later entry with the same pparam ID
								// pair with the next reward instead of this one.
								itemList.Remove(reward);
							}
						}
						else
						{
							// Without an owned-item list, the slot shows catalogue data with zero
							// amount and zero levels.
							itemSlot.SetInfo(data, 0, 0, 0);
						}
						itemSlot.SetSockets(data);
					}
					else
					{
						if(itemList != null && itemList.Count > 0)
						{
							var reward = itemList.Find((v) => {return v.PParamID == costSetList[i].Param;});
							if(reward != null)
							{
								// Non-equipment items keep the amount from the cost entry and take
								// only their levels from the matched reward.
								itemSlot.SetInfo(data, costSetList[i].Amount, (int)reward.EnchantLevel, (int)reward.ExtraLevel);
								itemList.Remove(reward);
							}
						}
						else
						{
							itemSlot.SetInfo(data, costSetList[i].Amount, 0, 0);
						}
					}

					// tooltip display
					itemSlot.SetCallbackWhenTouch(
						(s) => 
						{
							// The item is looked up by index at touch time, so the view shows the
							// account's current state of that item.
							var t_item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(s.GetItemIdx());
							if (t_item != null && t_item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
							{
								// Depth five above this panel keeps the detail view drawn over the
								// message box.
								var itemDetailInfo = Manager.Instance.GetUIBase<WorldMainUI>().CreateUI<ItemDetailInfo>("UIPrefab_ItemDetailInfo", Manager.Layer.MIDDLE, GetComponent<UIPanel>().depth + 5);
								if(t_item.IsEquipped())
								{
									itemDetailInfo.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_EQUIPED_ITEM);
									itemDetailInfo.SetItemDetailInfo(t_item, null);
									itemDetailInfo.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_EQUIPED_ITEM, false);
								}
								else
								{
									itemDetailInfo.SetItemDetailInfo(t_item, null);
									itemDetailInfo.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_RESULT_ITEM);
								}
								itemDetailInfo.SetForcePosition(ItemDetailInfo.DISPLAY_MODE.DM_SIMPLE);

								itemDetailInfo.SetSellButtonEnable(!t_item.IsLock);
								itemDetailInfo.SetDecomposeButtonEnable(!t_item.IsLock);
							}
							else
							{
								// Items that are not equipment are searched among jewels in the
								// JewelBox state. Only a jewellery-category match gets the
								// potion-style view.
								var jewelItem = Singleton<Account>.Instance.ItemContainer.GetJewelListByState(Shared.ItemState.JewelBox).Find((v) => {return v.Idx == s.GetItemIdx();});
								if (jewelItem != null && jewelItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
								{
									var potionDetailInfo = Manager.Instance.GetUIBase<WorldMainUI>().CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, GetComponent<UIPanel>().depth + 5);
									var jewelItemData = PParam.Instance.GetData_Item(s.GetItemID());
									potionDetailInfo.SetPotionSimpleInfo(jewelItemData, jewelItem.EnchantLV);
									potionDetailInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
									// lock button setting
									potionDetailInfo.HideLockButtonObject(false);
								}
								else
								{
									// Any other touched item falls back to a simple view built
									// from its item ID.
									var itemData = PParam.Instance.GetData_Item(s.GetItemID());
									ItemHelper.ShowSimpleView(itemData, true, WinID.NONE, GetComponent<UIPanel>().depth + 5);
								}
							}
						});
				}
				else if(costType == CurrencyType.Wing)
				{
					// Wing, ride, costume and fairy entries show only an icon, a grade and an
					// amount, and get no touch callback. Costume and fairy always use grade 1.
					var data = PParam.Instance.GetData_WingInfo(costSetList[i].Param);
					itemSlot.SetIcon(data.IconName);
					itemSlot.SetGrade(data.Grade);
					itemSlot.SetCountLabel(costSetList[i].Amount);
				}
				else if(costType == CurrencyType.Ride)
				{
					var data = PParam.Instance.GetData_RideInfo(costSetList[i].Param);
					itemSlot.SetIcon(data.IconName);
					itemSlot.SetGrade(data.RideStar);
					itemSlot.SetCountLabel(costSetList[i].Amount);
				}
				else if(costType == CurrencyType.Costume)
				{
					var data = PParam.Instance.GetData_CostumeInfo(costSetList[i].Param);
					itemSlot.SetIcon(data.IconName);
					itemSlot.SetGrade(1);
					itemSlot.SetCountLabel(costSetList[i].Amount);
				}
				else if(costType == CurrencyType.Fairy)
				{
					var data = PParam.Instance.GetData_Fairy(costSetList[i].Param);
					itemSlot.SetIcon(data.IconName);
					itemSlot.SetGrade(1);						
					itemSlot.SetCountLabel(costSetList[i].Amount);
				}
				else
				{
					// Every other currency type uses its generic cost icon.
					var costInfo = CurrencyContainer.GetCostTypeInfo(costType);
					itemSlot.SetIcon(costInfo.Icon);
					itemSlot.SetCountLabel(costSetList[i].Amount);
				}

				// Each slot passes drags on to the scroll view, so dragging over a slot scrolls
				// the list.
				UIDragScrollView dragScrollView = itemSlot.GetOrAddComponent<UIDragScrollView>();
				if(dragScrollView != null)
				{
					dragScrollView.scrollView = _scrollView;
				}
			}

			// grid ui setting
			_grid.transform.SetLocalPositionX((costSetList.Count <= 5) ? GRID_CENTER_X : GRID_TOPLEFT_X);
			// Example: 5 entries give X = -53 with a Center pivot, and 6 entries give X = -290
			// with a TopLeft pivot. Reposition runs after the pivot change so the layout uses it.
			_grid.pivot	= (costSetList.Count <= 5) ? UIWidget.Pivot.Center : UIWidget.Pivot.TopLeft;
			_grid.Reposition();

			// set callback button1
			setButtonInfo(ButtonType._1, () =>
				{
					// pparam issue - check pparam data list
					// [safety code]
					// if item pparam list is empty, it should not be called below routine.
					if(pparamDatas.Count != 0)
						Singleton<BMPopupManager>.Instance.OpenBMPopupItemGet(pparamDatas);
				});
		}

		#endregion // public
	}
}
