/*
 * Sets up a seal confirmation box that shows a cost with its icon and, for Dia prices, an extra
 * mileage line. The first button is enabled once the box finishes opening.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	internal class MessageBoxSpellPatternSeal : MessageBox
	{
		[SerializeField]
		private UITexture _costIcon;

		[SerializeField]
		private UILabel _costLabel;

		[SerializeField]
		private UITable _table;

		[SerializeField]
		private UITexture _mileageIcon;

		[SerializeField]
		private UILabel _mileageLabel;

		public void Init(CurrencyType priceType, int itemID, int cost, string desc)
		{
			base.setDesc(desc);
			bool isButtonEnable = true;
			this._costIcon.gameObject.SetActive(true);
			this._costLabel.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", cost);
			this._table.Reposition();
			// Item prices use the icon of the item row for itemID; every other price type uses its
			// currency icon.
			if (priceType == CurrencyType.Item)
			{
				PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(itemID);
				Texture2D icon = SingletonMB<ResourceManager>.Instance.GetIcon(data_Item.IconName);
				this._costIcon.mainTexture = icon;
				this._costIcon.enabled = true;
			}
			else
			{
				this._costIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(PO.Logic.Shop.getCurrencyIconName(priceType));
			}
			if (priceType == CurrencyType.Dia)
			{
				this._mileageIcon.gameObject.SetActive(true);
				this._mileageLabel.gameObject.SetActive(true);
				// Mileage is 5% of the cost, truncated: a cost of 150 gives 7.5, which is shown as
				// + 7.
				double mileage = Math.Truncate((double)((float)cost * 0.05f));
				this._mileageLabel.text = string.Format(Utility.GetCultureInfo(), "+ {0}", mileage);
			}
			else
			{
				// Other price types clear and hide the mileage widgets, so a reused box shows no
				// leftover value.
				this._mileageLabel.text = "";
				this._mileageIcon.gameObject.SetActive(false);
				this._mileageLabel.gameObject.SetActive(false);
			}
			base.SetCallbackOpenFinished(new Action(delegate ()
			{
				base.setButtonEnabledWithColor(PO.UI.MessageBox.ButtonType._1, isButtonEnable);
			}));
		}
	}
}
