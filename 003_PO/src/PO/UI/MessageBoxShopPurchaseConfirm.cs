/*
 * Fills a purchase-confirm message box for a shop goods entry and decides whether its first button
 * may be pressed. IAP goods show their display price. Other goods show either a free label or a
 * currency icon with the amount plus commission, coloured by whether the account can pay. The
 * enabled state is kept in a local and applied only when the box reports that opening has
 * finished. A withdrawal-info area is shown only for IAP goods under the Korean language setting.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class MessageBoxShopPurchaseConfirm : MessageBox
    {
		[SerializeField]
		private UITexture _goodsIcon;
		[SerializeField]
		private UITexture _costIcon;
		[SerializeField]
		private UILabel _costLabel;
		[SerializeField]
		private UILabel _goodsName;
		[SerializeField]
		private GameObject _withdrawallRoot;
		[SerializeField]
		private GameObject _withdrawallInfoBtn;

		protected override void Awake()
		{
			base.Awake();
			ButtonHandler.Click(this._withdrawallInfoBtn, delegate (ButtonHandler e)
			{
				HivePromotion.showRightToCancel();
			});
			// Hidden by default; SetupShopGoods turns it back on only for IAP goods in Korean.
			this._withdrawallRoot.SetActive(false);
		}
		public void SetupShopGoods(ShopGoodsInfo goodsInfo, int commission = 0)
		{
			string goodsName = PO.Logic.Shop.GetGoodsName(goodsInfo.ShopGoods);
			string goodsDescription = string.Empty;
			bool isButtonEnable = true;
			bool isIAPGoods = goodsInfo.IsIAPGoods;
			if (isIAPGoods)
			{
				goodsDescription = string.Format("[ffbf11]{0}[-]", PO.Logic.Shop.GetGoodsDesc(goodsInfo.ShopGoods));
				this._costIcon.gameObject.SetActive(false);
				this._costLabel.text = goodsInfo.DisplayPrice;
			}
			else
			{
				goodsDescription = string.Format("{0}\n{1}", PO.Logic.Shop.GetGoodsDesc(goodsInfo.ShopGoods), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SHOP_ASK_BUY_ITEM));
				// A positive commission adds a delivery line formatted with the commission amount.
				if (commission > 0)
				{
					goodsDescription += string.Format("\n[41b98f]{0}[-]", string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_DELIVERY_FORMAT), commission));
				}
				if (goodsInfo.ShopGoods.PriceInfo.Type == 0)
				{
					this._costIcon.gameObject.SetActive(false);
					this._costLabel.color = Color.white;
					this._costLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CITY_FLIGHT_MAINQUEST_FREE);
				}
				else
				{
					this._costIcon.gameObject.SetActive(true);
					CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)goodsInfo.ShopGoods.PriceInfo.Type, goodsInfo.ShopGoods.PriceInfo.Param);
					int currency = Singleton<Account>.Instance.getCurrency(currencyType);
					// Commission is added to the listed amount before the balance check: amount
					// 1000 plus commission 50 needs 1050, so with 1000 in hand the label turns red
					// and the button is disabled.
					int value = goodsInfo.ShopGoods.PriceInfo.Amount + commission;
					if (currency >= value)
					{
						this._costLabel.color = Color.white;
					}
					else
					{
						this._costLabel.color = Color.red;
						isButtonEnable = false;
					}
					this._costLabel.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", value);
					this._costIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(PO.Logic.Shop.getCurrencyIconName(currencyType));
				}
			}
			this._goodsName.text = goodsName;
			base.setDesc(goodsDescription);
			this._goodsIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(goodsInfo.GoodsImage);
			this._withdrawallRoot.SetActive(goodsInfo.IsIAPGoods && Options.GetLanguageType() == PParam3.PParamData_One.LanguageType.LT_Korean);
			base.SetCallbackOpenFinished(new Action(delegate
			{
				// Price type 2 with param 1 enables the button regardless of the balance check
				// above.
				if (goodsInfo.ShopGoods.PriceInfo.Type == 2 && goodsInfo.ShopGoods.PriceInfo.Param == 1)
				{
					base.setButtonEnabledWithColor(PO.UI.MessageBox.ButtonType._1, true);
				}
				else
				{
					base.setButtonEnabledWithColor(PO.UI.MessageBox.ButtonType._1, isButtonEnable);
				}
			}));
		}
	}
}
