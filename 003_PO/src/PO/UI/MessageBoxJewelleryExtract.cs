/*
 * A confirmation box for an extract cost. It shows the price with an item or currency icon and
 * turns the price label red when the balance is short. Button 1 is enabled only when the balance
 * covers the cost, and that state is applied once opening finishes.
 */
using UnityEngine;

namespace PO.UI
{
	class MessageBoxJewelleryExtract : MessageBox
	{
		#region Control
		[SerializeField]
		UITexture	_costIcon;
		[SerializeField]
		UILabel		_costLabel;
		[SerializeField]
		UITable		_table;

		#endregion // Control


		#region public

		public void Init(CurrencyType priceType, int itemID, int cost, string desc)
		{
			setDesc(desc);

			bool isButtonEnable = true;

			{
				_costIcon.gameObject.SetActive(true);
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

				// A balance equal to cost is enough. The result sets both the label colour and
				// button 1.
				isButtonEnable = Account.Instance.getCurrency(priceType) >= cost;
				_costLabel.color = isButtonEnable ? Utility.hexToColor("FFFFFF") : _costLabel.color = Utility.hexToColor("FE5D5DFF");

				_table.Reposition();
			}
			
			SetCallbackOpenFinished( () => {
					setButtonEnabledWithColor(ButtonType._1, isButtonEnable);
				});
		}

		#endregion // public

	}
}
