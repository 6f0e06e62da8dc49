/*
 * Shows the result of an item growth: one item slot with a named label, and one row for each
 * growth attribute change. SetChangeInfo looks up the item's table data, fills the slot through
 * SetItemSlot, then clones a row template under the grid for every GrowthAttributeData and
 * repositions the grid.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxItemGrowthResult : MessageBox
	{
		[SerializeField]
		private UnityEngine.Transform _slotTr;

		[SerializeField]
		private UILabel _lblItemName;

		[SerializeField]
		private UIGrid _grid;

		[SerializeField]
		private GameObject _objGrowthChangeInfoPrefab;

		private ItemSlot _itemSlot;

		public void SetItemSlot(long itemIdx, int subGrade, PParam3.PParamData_One.Data_Item itemData, int amount, int enchantLv, int extraLv, bool enchantMax = false)
		{
			if (this._itemSlot == null)
			{
				this._itemSlot = ItemHelper.CreateItemSlot(this._slotTr, 0.8f);
			}
			this._itemSlot.SetInfo(itemIdx, subGrade, itemData, amount, enchantLv, extraLv, enchantMax, false);
			// The name is wrapped in an inline color tag as well as being tinted by grade below.
			// It is built by concatenation, so format placeholders in the name are not expanded
			// from arguments.
			this._lblItemName.text = string.Format("[FA355F]" + this._itemSlot.GetName() + "[-]", new object[0]);
			this._lblItemName.color = Utility.hexToColor(Config.TxtGradeColors[(int)(itemData.Grade - 1)]);
		}

		public void SetChangeInfo(Shared.ItemData itemData)
		{
			// The template is deactivated so that only the active clones show up as rows.
			this._objGrowthChangeInfoPrefab.SetActive(false);
			PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(itemData.PParamID);
			// Amount is passed as 0, so the slot shows no stack count.
			this.SetItemSlot(itemData.ItemIdx, (int)itemData.SubGrade, data_Item, 0, (int)itemData.EnchantLevel, (int)itemData.ExtraLevel, false);
			foreach (Shared.GrowthAttributeData current in itemData.GrowthAttributeDataList)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this._objGrowthChangeInfoPrefab, this._grid.transform);
				gameObject.SetActive(true);
				gameObject.GetComponent<GrowthChangeInfo>().SetInfo(current);
			}
			this._grid.Reposition();
		}
	}
}
