/*
 * Reusable scroll cell showing how much of one cost type the player holds. UpdateData converts the
 * cell's cost type and param to a CurrencyType, reads the held amount from the account currency or
 * the item container, and fills the ItemSlot created by the prefab instantiater; touching the slot
 * opens a simple view of that entry.
 */
using PParam3;
using UnityEngine;

namespace PO.UI
{
	public class EventShopCostSlot : UIReuseScrollViewCell
	{
		[SerializeField] private UIPrefabInstantiater _itmeSlot;

		private WigShop.EventCostTypeSlotCellData _currentCellData;


		public override int Index => _currentCellData.Index;
		public WigShop.EventCostTypeSlotCellData CellData => _currentCellData;

		void Awake()
		{
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			_currentCellData = (WigShop.EventCostTypeSlotCellData)CellData;
			PParamData_One.CostType _CostType = (PParamData_One.CostType)_currentCellData.type;
			int _CostParam = _currentCellData.param;

			CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType(_CostType, _CostParam);
			int lHaveAmount = 0;
			ItemSlot itemSlot = _itmeSlot.instance.GetComponent<ItemSlot>();

			// 재화
			if (currencyType != CurrencyType.Item)
			{
				lHaveAmount = Singleton<Account>.Instance.getCurrency(currencyType);
				itemSlot.SetInfo((int)currencyType, lHaveAmount);
			}
			// 아이템
			else
			{
				lHaveAmount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(_CostParam);
				PParamData_One.Data_Item data = PParam.Instance.GetData_Item(_CostParam);
				itemSlot.SetInfo(data, lHaveAmount, 0, 0, false);
				itemSlot.SetCountLabelZeroDisplay(lHaveAmount, "FFFFFFFF");
			}

			// 터치 세팅
			itemSlot.SetCallbackWhenTouch(a =>
			{
				// The amount is captured when UpdateData runs, so the view shows that value until
				// the cell is updated again.
				ItemHelper.ShowSimpleView(currencyType, _CostParam, lHaveAmount);
			});
		}
	}
}
