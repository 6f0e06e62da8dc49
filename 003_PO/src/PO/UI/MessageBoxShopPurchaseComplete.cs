/*
 * Fills a purchase-complete message box with a goods name, icon and description, taken either from
 * a shop goods entry or from an item data row. Both setups write the same three widgets, so
 * whichever runs last decides what is shown.
 */
using UnityEngine;

namespace PO.UI
{
    public class MessageBoxShopPurchaseComplete : MessageBox
    {
		[SerializeField]
		private UITexture _goodsIcon;
		[SerializeField]
		private UILabel _goodsInfoLabel;
		[SerializeField]
		private UILabel _goodsName;
		public void SetupShopGoods(ShopGoodsInfo goodsInfo)
		{
			_goodsName.text = PO.Logic.Shop.GetGoodsName(goodsInfo.ShopGoods);
			_goodsIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(goodsInfo.GoodsImage);
			string text = string.Empty;
			bool isIAPGoods = goodsInfo.IsIAPGoods;
			if (isIAPGoods)
			{
				// IAP goods get their description wrapped in an NGUI color tag; other goods show
				// it untagged.
				text = string.Format("[41b98f]{0}[-]", PO.Logic.Shop.GetGoodsDesc(goodsInfo.ShopGoods));
			}
			else
			{
				text = PO.Logic.Shop.GetGoodsDesc(goodsInfo.ShopGoods);
			}
			_goodsInfoLabel.text = text;
		}

		public void SetupItemInfo(PParam3.PParamData_One.Data_Item item)
		{
			// Name and description come from the Item string table, keyed by the item ID under the
			// Name and Desc columns.
			_goodsName.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, item.ID);
			_goodsIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(item.IconName);
			string text = string.Empty;
			text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Desc, item.ID);
			_goodsInfoLabel.text = text;
		}
	}
}
