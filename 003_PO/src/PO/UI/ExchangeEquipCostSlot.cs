/*
 * Fills one cost slot with an icon, a name and an owned-over-required count, either for an item
 * looked up by ID or for a currency type. Both public setters clear the slot first, build the
 * count text with the same red-when-short markup, and then pass icon, name and text to the shared
 * private setter. When the item or currency info is not found, the slot stays cleared.
 */
using PParam3;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{	
	public class ExchangeEquipCostSlot : MonoBehaviour
	{
		[SerializeField] UITexture _iconTexture;
		[SerializeField] UILabel	_nameLabel;
		[SerializeField] UILabel	_valueLabel;

		public void SetItemCostSlot(int itemID, int amount)
		{
			Clear();

			Data_Item item = PParam.Instance.GetData_Item(itemID);
			if( item != null )
			{
				System.Globalization.CultureInfo culture = Utility.GetCultureInfo();
				int currentCount = Account.Instance.ItemContainer.GetItemTotalCount((_ID_Item)itemID);                        
				string colorText = Utility.colorToHex(Color.white);
				// The owned count turns red only when it is strictly below the amount: owning 5 of
				// 5 stays white, while 4 of 5 turns red.
				if( currentCount < amount )
				{
					colorText = Utility.colorToHex(Color.red);
				}

				// Builds two lines: the owned count wrapped in a color tag closed by [-], then a
				// slash and the required amount, both grouped for the culture. For example, 1200
				// owned of 500 in a comma-grouping culture gives a white 1,200 over /500.
				string costValue = string.Format("[{0}]{1}[-]\n/{2}", colorText, currentCount.ToString("N0", culture), amount.ToString("N0", culture));
                string costName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, itemID);

				_SetCost(item.IconName, costName, costValue);
			}
		}

		public void SetItemCostSlot(CurrencyType type, int amount)
		{
			Clear();

		    if (Account.Instance == null)
		        return;

			System.Globalization.CultureInfo culture = Utility.GetCultureInfo();
			int currentCount = Account.Instance.CurrencyContainer.GetCurrency(type);                        
			string colorText = Utility.colorToHex(Color.white);
			if( currentCount < amount )
			{
				colorText = Utility.colorToHex(Color.red);
			}

			string costValue = string.Format("[{0}]{1}[-]\n/{2}", colorText, currentCount.ToString("N0", culture), amount.ToString("N0", culture));

			// Only currency values defined in the enum get a name and icon. For any other value
			// the computed text is never shown and the slot keeps its cleared labels.
			if(System.Enum.IsDefined(type.GetType(), type.ToString() ) )
			{
				Data_CostTypeInfo info = CurrencyContainer.GetCostTypeInfo(type);
				if (info != null)
				{
					_SetCost(info.Icon, StringTable.GetString(info.Name), costValue);
				}
			}
		}

		void _SetCost(string iconName, string costName, string costValue)
		{
			Texture2D iconTex = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
			// A missing icon leaves the texture hidden, as Clear left it, while both labels are
			// still filled.
			if( iconTex != null )
			{
				_iconTexture.mainTexture = iconTex;
				_iconTexture.enabled = true;
			}
			_nameLabel.text  = costName;
			_valueLabel.text = costValue;
		}

		/// <summary>
		/// Hides the icon and empties both labels. Both setters call it first, so a failed lookup
		/// never leaves text or an icon from an earlier cost.
		/// </summary>
		public void Clear()
		{
			_iconTexture.enabled = false;
			_nameLabel.text  = string.Empty;
			_valueLabel.text = string.Empty;			
		}

	}
}
