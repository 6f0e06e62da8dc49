/*
 * Shows a list of item slots together with one cost line. SetData creates one slot per entry,
 * without merging duplicates, and uses the same touch, drag-scroll and five-slot layout rules as
 * the item list box. SetCostInfo sets the cost icon and the formatted amount. When asked to check,
 * it colors the label and enables or disables button 1 according to whether the account holds
 * enough of that currency.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{

	public class MessageBoxItemListAndCost : MessageBox
	{
		private readonly int GRID_CENTER_X = -53;

		private readonly int GRID_TOPLEFT_X = -290;

		[SerializeField]
		private UIGrid _grid;

		[SerializeField]
		private UIScrollView _scrollView;

		[SerializeField]
		private UITexture _costIcon;

		[SerializeField]
		private UILabel _costLabel;

		[SerializeField]
		private UITable _table;

		public void SetData(List<Shared.ItemData> itemDataList)
		{
			for (int i = 0; i < itemDataList.Count; i++)
			{
				ItemSlot itemSlot = ItemHelper.CreateItemSlot(this._grid.transform, 1f);
				PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(itemDataList[i].PParamID);
				// The slot shows the entry's stack but never an enchant level.
				itemSlot.SetInfo(data_Item, itemDataList[i].ItemStack, 0, 0, false);
				itemSlot.SetCallbackWhenTouch(delegate(ItemSlot s)
				{
					ItemHelper.ShowSimpleView(PParam.Instance.GetData_Item(s.GetItemID()), true, WinID.NONE, base.GetComponent<UIPanel>().depth + 5, null);
				});
				UIDragScrollView orAddComponent = itemSlot.GetOrAddComponent<UIDragScrollView>();
				if (orAddComponent != null)
				{
					orAddComponent.scrollView = this._scrollView;
				}
			}
			this._grid.transform.SetLocalPositionX((itemDataList.Count <= 5) ? this.GRID_CENTER_X : this.GRID_TOPLEFT_X);
			this._grid.pivot = ((itemDataList.Count <= 5) ? UIWidget.Pivot.Center : UIWidget.Pivot.TopLeft);
			this._grid.Reposition();
		}

		public void SetCostInfo(CurrencyType cost_type, int cost_value, bool check_cost)
		{
			PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(cost_type);
			UnityEngine.Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon(costTypeInfo.Icon);
			// If no icon is found, the texture already on _costIcon is kept.
			if (icon != null)
			{
				this._costIcon.mainTexture = icon;
			}
			// N0 adds group separators for the culture that Utility supplies and shows no
			// decimals.
			this._costLabel.text = cost_value.ToString("N0", Utility.GetCultureInfo());
			if (check_cost)
			{
				// With a cost of 500, holding exactly 500 turns the label white and enables the
				// button, while 499 turns it red and disables it.
				if (Singleton<Account>.Instance.getCurrency(cost_type) >= cost_value)
				{
					this._costLabel.color = Utility.hexToColor("FFFFFF");
					base.setButtonEnabledWithColor(MessageBox.ButtonType._1, true);
				}
				else
				{
					this._costLabel.color = Utility.hexToColor("FE5D5D");
					base.setButtonEnabledWithColor(MessageBox.ButtonType._1, false);
				}
			}
			// The table is laid out again after the label text changes, since the text width may
			// have changed.
			this._table.Reposition();
		}
	}
}
