/*
 * A confirmation box for opening a socket, which needs both a price and a material item. It shows
 * each cost with its icon and colours a label red when the account holds too little. Button 1 is
 * enabled only when both costs are covered, and that state is applied once opening finishes. Item
 * prices are counted by the stack of the matching owned item, and other prices come from the
 * currency container.
 */
using UnityEngine;

namespace PO.UI
{
	class MessageBoxJewellerySocketOpen : MessageBox
	{
		#region Control
		[SerializeField]
		UITexture	_costIcon;
		[SerializeField]
		UILabel		_costLabel;
		[SerializeField]
		UITable		_table;

		[SerializeField]
		UISprite _itemIcon;
		[SerializeField]
		UILabel _itemName;

		[SerializeField]
		UITexture	_materialIcon;
		[SerializeField]
		UILabel		_materialLabel;
		[SerializeField]
		UILabel		_materialCostLabel;
		[SerializeField]
		UITable		_materialTable;
		#endregion // Control


		#region public

		public void Init(CurrencyType priceType, int itemID, int cost, string desc, int materialID, int materialCost)
		{
			setDesc(desc);

			bool isButtonEnable = true;
			{
				_costIcon.gameObject.SetActive(true);
				_materialIcon.gameObject.SetActive(true);

				_costLabel.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", cost);
				_table.Reposition();

				if(priceType == CurrencyType.Item)
				{
					var itemData = PParam.Instance.GetData_Item(itemID);
					Texture2D icon = SingletonMB<ResourceManager>.Instance.GetIcon(itemData.IconName);
					_costIcon.mainTexture = icon;
					_costIcon.enabled = true;
				}
				else
				{
					_costIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(Logic.Shop.getCurrencyIconName(priceType));
				}

				// Affordability is checked against the balance of priceType.
				int currency = 0;
				if(priceType == CurrencyType.Item)
				{
					// When the account has no such item, the balance is zero.
					var priceItem = Account.Instance.ItemContainer.GetItemByPParam(itemID);
					if(priceItem != null)
					{
						currency = priceItem.ItemStack;
					}
				}
				else
				{
					currency = Account.Instance.CurrencyContainer.GetCurrency(priceType);
				}
				if(currency < cost)
				{
					_costLabel.color = Color.red;
					isButtonEnable = false;
				}
				else
				{
					_costLabel.color = Color.white;
				}

				// material
				var materialData = PParam.Instance.GetData_Item(materialID);
				Texture2D materialIcon = SingletonMB<ResourceManager>.Instance.GetIcon(materialData.IconName);
				_materialIcon.mainTexture = materialIcon;
				_materialIcon.enabled = true;
				// The name label shows the material's name, not the name of the priced item.
				_itemName.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, materialData.ID);

				// Reset so the material check starts from zero instead of the price balance.
				currency = 0;
				var lavenderItem = Account.Instance.ItemContainer.GetItemByPParam(materialData.ID);
				if(lavenderItem != null)
				{
					currency = lavenderItem.ItemStack;
				}

				// Either shortfall alone is enough to disable button 1.
				if(currency < materialCost)
				{
					_materialLabel.color = Color.red;
					isButtonEnable = false;
				}
				else
				{
					_materialLabel.color = Color.white;
				}
				// Example: holding 3 of a material that costs 5 shows "3" in red followed by "/5".
				_materialLabel.text = string.Format("{0}", currency);
				_materialCostLabel.text = string.Format("/{0}", materialCost);
				_materialTable.Reposition();
			}
			
			SetCallbackOpenFinished( () => {
					setButtonEnabledWithColor(ButtonType._1, isButtonEnable);
				});
		}

		#endregion // public

	}
}
