/*
 * Shows one cost or item in a confirmation box as a single slot with a name label. The
 * currency-kind SetInfo looks up the table data for that kind and passes a name, icon, grade and
 * amount to SetSlot. The item-data SetInfo instead fills the slot with full item details,
 * including enchant levels. Both create the slot lazily under the serialized transform and reuse
 * it on later calls.
 */
namespace PO.UI
{
	public class MessageBoxItemConfirm : MessageBox
	{
		[UnityEngine.SerializeField]
		private UnityEngine.Transform _itemSlotTrans;

		[UnityEngine.SerializeField]
		private UILabel _costName;

		private ItemSlot _itemSlot;

		/// <summary>
		/// For the grade, items and wings use their own Grade, rides use RideStar, and costumes,
		/// fairies and other currencies use 1.
		/// </summary>
		public void SetInfo(CurrencyType costType, int pparamId, int amount, string itemName = null)
		{
			if (costType == CurrencyType.Item)
			{
				PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(pparamId);
				// Item names come from the Item string table keyed by the item ID; the other kinds use
				// their own tables.
				string name = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, (int)data_Item.ID);
				this.SetSlot(name, data_Item.IconName, data_Item.Grade, amount);
			}
			else if (costType == CurrencyType.Wing)
			{
				PParam3.PParamData_One.Data_WingInfo data_WingInfo = PParam.Instance.GetData_WingInfo(pparamId);
				string name2 = StringTable.GetString((int)PParam._Table_ID.WingInfo, (int)PParam_WingInfo._Column.Name, (int)data_WingInfo.ID);
				this.SetSlot(name2, data_WingInfo.IconName, data_WingInfo.Grade, amount);
			}
			else if (costType == CurrencyType.Ride)
			{
				PParam3.PParamData_One.Data_RideInfo data_RideInfo = PParam.Instance.GetData_RideInfo(pparamId);
				// Ride names come straight from the string ID stored on the ride data, not from
				// the column lookup.
				string name3 = StringTable.GetString((int)data_RideInfo.Name);
				this.SetSlot(name3, data_RideInfo.IconName, data_RideInfo.RideStar, amount);
			}
			else if (costType == CurrencyType.Costume)
			{
				PParam3.PParamData_One.Data_CostumeInfo data_CostumeInfo = PParam.Instance.GetData_CostumeInfo(pparamId);
				string name4 = StringTable.GetString((int)PParam._Table_ID.CostumeInfo, (int)PParam_CostumeInfo._Column.Name, (int)data_CostumeInfo.ID);
				this.SetSlot(name4, data_CostumeInfo.IconName, 1, amount);
			}
			else if (costType == CurrencyType.Fairy)
			{
				PParam3.PParamData_One.Data_Fairy data_Fairy = PParam.Instance.GetData_Fairy(pparamId);
				string name5 = StringTable.GetString((int)PParam._Table_ID.Fairy, (int)PParam_Fairy._Column.Name, (int)data_Fairy.ID);
				this.SetSlot(name5, data_Fairy.IconName, 1, amount);
			}
			else
			{
				PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(costType);
				// Plain currencies take their name and icon from the cost-type info for this
				// CurrencyType.
				this.SetSlot(StringTable.GetString((int)costTypeInfo.Name), costTypeInfo.Icon, 1, amount);
			}
			// A given itemName replaces the table name after SetSlot, but the grade color that
			// SetSlot set stays.
			if (itemName != null)
			{
				this._costName.text = itemName;
			}
		}

		public void SetInfo(PParam3.PParamData_One.Data_Item itemData, int amount, int enchantLv, int extraLevel, bool enchantMax = false)
		{
			if (this._itemSlot == null)
			{
				this._itemSlot = ItemHelper.CreateItemSlot(this._itemSlotTrans, 1f);
			}
			string text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, (int)itemData.ID);
			// Index and sub-grade are passed as 0, so the slot is not tied to an owned inventory
			// item.
			this._itemSlot.SetInfo(0L, 0, itemData, amount, enchantLv, extraLevel, enchantMax, false);
			this._costName.text = text;
			// The grade indexes TxtGradeColors from 1, so grade 1 uses element 0.
			this._costName.color = Utility.hexToColor(Config.TxtGradeColors[(int)(itemData.Grade - 1)]);
		}

		public void SetSlot(string name, string icon_name, int grade, int amount = 1)
		{
			if (this._itemSlot == null)
			{
				this._itemSlot = ItemHelper.CreateItemSlot(this._itemSlotTrans, 1f);
			}
			this._itemSlot.SetIcon(icon_name, false);
			this._itemSlot.SetGrade(grade, 0);
			this._itemSlot.SetCountLabel(amount, "FFFFFFFF", false);
			this._costName.text = name;
			// A grade of 0 leaves the label color as it was; any other grade picks
			// TxtGradeColors[grade - 1], so grade 3 gives element 2.
			if (grade != 0)
			{
				this._costName.color = Utility.hexToColor(Config.TxtGradeColors[grade - 1]);
			}
		}
	}
}
