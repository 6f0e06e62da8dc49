/*
 * Fills up to three reward slots in a result box, one slot for each type, param and amount triple.
 * A shared local routine lazily creates the slot for an index, hides it when the type is 0, and
 * otherwise fills it by the currency kind that CurrencyContainer derives from the cost type and
 * param. Item rewards and plain currencies open a simple view on touch. Wing, ride, costume and
 * fairy rewards show only an icon and count, with no touch handler. The grid is repositioned once,
 * after all three slots are set.
 */
using System;
using System.Collections.Generic;

namespace PO.UI
{


	internal class MessageBoxIAPGoodsMissionRewardResult : MessageBox
	{
		[UnityEngine.SerializeField]
		private UIGrid _itemGrid;

		[UnityEngine.SerializeField]
		private List<UnityEngine.Transform> _itemSlotTransforms;

		private List<ItemSlot> _itemSlots = new List<ItemSlot>();

		public void SetInfo(int rewardType_1, int rewardParam_1, int rewardAmount_1, int rewardType_2, int rewardParam_2, int rewardAmount_2, int rewardType_3, int rewardParam_3, int rewardAmount_3)
		{
			Action<int, int, int, int> action = delegate(int index, int rewardCostType, int rewardParam, int rewardAmount)
			{
				// A slot is created before the type check, even for a hidden reward. The routine
				// is called in the order 0, 1, 2, so list position always matches index, and a
				// later SetInfo call reuses the existing slots.
				if (this._itemSlots.Count < index + 1)
				{
					this._itemSlots.Add(ItemHelper.CreateItemSlot(this._itemSlotTransforms[index], 1f));
				}
				if (rewardCostType == 0)
				{
					// A type of 0 means no reward in this position: the slot is hidden and keeps
					// whatever it showed before.
					this._itemSlotTransforms[index].gameObject.SetActive(false);
					return;
				}
				this._itemSlotTransforms[index].gameObject.SetActive(true);
				ItemSlot slot = this._itemSlots[index];
				CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)rewardCostType, rewardParam);
				if (currencyType == CurrencyType.Item)
				{
					PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(rewardParam);
					// Each branch clears the slot first, because a reused slot may still hold
					// icons or counts from an earlier call.
					slot.EmptySlot();
					slot.SetInfo(data_Item, rewardAmount, 0, 0, false);
					slot.SetCallbackWhenTouch(delegate(ItemSlot touchedSlot)
					{
						ItemHelper.ShowSimpleView(CurrencyType.Item, rewardParam, rewardAmount, true, WinID.NONE, 955, null);
					});
					return;
				}
				if (currencyType == CurrencyType.Wing)
				{
					PParam3.PParamData_One.Data_WingInfo data_WingInfo = PParam.Instance.GetData_WingInfo(rewardParam);
					slot.EmptySlot();
					slot.SetIcon(data_WingInfo.IconName, false);
					slot.SetCountLabel(rewardAmount, "FFFFFFFF", false);
					// Clearing the touch callback keeps a handler from an earlier reward out of a
					// reused slot.
					slot.SetCallbackWhenTouch(null);
					return;
				}
				if (currencyType == CurrencyType.Ride)
				{
					PParam3.PParamData_One.Data_RideInfo data_RideInfo = PParam.Instance.GetData_RideInfo(rewardParam);
					slot.EmptySlot();
					slot.SetIcon(data_RideInfo.IconName, false);
					slot.SetCountLabel(rewardAmount, "FFFFFFFF", false);
					slot.SetCallbackWhenTouch(null);
					return;
				}
				if (currencyType == CurrencyType.Costume)
				{
					PParam3.PParamData_One.Data_CostumeInfo data_CostumeInfo = PParam.Instance.GetData_CostumeInfo(rewardParam);
					slot.EmptySlot();
					slot.SetIcon(data_CostumeInfo.IconName, false);
					slot.SetCountLabel(rewardAmount, "FFFFFFFF", false);
					slot.SetCallbackWhenTouch(null);
					return;
				}
				if (currencyType == CurrencyType.Fairy)
				{
					PParam3.PParamData_One.Data_Fairy data_Fairy = PParam.Instance.GetData_Fairy(rewardParam);
					slot.EmptySlot();
					slot.SetIcon(data_Fairy.IconName, false);
					slot.SetCountLabel(rewardAmount, "FFFFFFFF", false);
					slot.SetCallbackWhenTouch(null);
					return;
				}
				// Any other currency is shown by its currency-type number and amount, and opens a
				// simple view of that currency on touch.
				slot.EmptySlot();
				slot.SetInfo((int)currencyType, rewardAmount);
				slot.SetCallbackWhenTouch(delegate(ItemSlot touchedSlot)
				{
					ItemHelper.ShowSimpleView(currencyType, rewardParam, rewardAmount, true, WinID.NONE, 955, null);
				});
			};
			action(0, rewardType_1, rewardParam_1, rewardAmount_1);
			action(1, rewardType_2, rewardParam_2, rewardAmount_2);
			action(2, rewardType_3, rewardParam_3, rewardAmount_3);
			// Repositioning after all three calls lets the grid lay out the final set of visible
			// slots.
			this._itemGrid.Reposition();
		}
	}
}
