/*
 * Wraps one server goods entry together with its static table row. It uses the in-app purchase
 * table when the goods has a product ID and the regular shop table otherwise. Most display
 * properties read from whichever row was found, so they rely on IsValid being true, and in-app
 * prices come from the purchase manager's product list.
 */
using System;
using Shared;
using PParam3;
using static PParam3.PParamData_One;

namespace PO
{
	public class ShopGoodsInfo
	{
		private ShopGoods				_shopGoods;
		private DateTime				_expireTime;
		private Data_InAppPurchaseGoods _dataIAPGoods;
		private Data_ShopGoods			_dataShopGoods;

		public ShopGoodsInfo(ShopGoods shopGoods)
		{
			_shopGoods = shopGoods;
			// SellLimitValue2 is read as seconds remaining; 120, for example, gives an expiry two
			// minutes after construction.
			_expireTime = DateTime.UtcNow + new TimeSpan(0, 0, shopGoods.SellLimitValue2);

			_dataIAPGoods = null;
			_dataShopGoods = null;

			// Only the presence of a product ID decides which table is used; both lookups use the
			// same Index.
			if (string.IsNullOrEmpty(_shopGoods.ProductID))
			{
				_dataShopGoods = PParam.Instance.GetData_ShopGoods(_shopGoods.Index);
			}
			else
			{
				_dataIAPGoods = PParam.Instance.GetData_InAppPurchaseGoods(_shopGoods.Index);
			}
		}

		public bool IsValid
		{
			get { return (_dataIAPGoods != null || _dataShopGoods != null); }
		}

		// 체인품목정보에 사용
		public Data_ShopGoods Data_ShopGoods
		{
			get { return _dataShopGoods; }
		}

		public DateTime ExpireTime
		{
			get { return _expireTime; }
		}

		public ShopGoods ShopGoods
		{
			get { return _shopGoods; }
		}

		public int GroupIndex
		{
			get
			{
				// Both branches need the matching table row to exist; ShopTabInfo keeps only goods
				// whose IsValid is true.
				return (IsIAPGoods == false) ? _dataShopGoods.GroupIndex : _dataIAPGoods.GroupIndex;
			}
		}

		public int SalePriceAmount
		{
			get
			{
				// In-app goods report 0 here; their price is the store's DisplayPrice text.
				return (IsIAPGoods == false) ? _dataShopGoods.SalePriceAmount : 0;
			}
		}

		public string GoodsBackgroundImage
		{
			get
			{
				return (IsIAPGoods == false) ? _dataShopGoods.GoodsBackgroundImage : _dataIAPGoods.GoodsBackgroundImage;
			}
		}

		public string GoodsImage
		{
			get
			{
				return (IsIAPGoods == false) ? _dataShopGoods.GoodsImage : _dataIAPGoods.GoodsImage;
			}
		}

		public string GoodsCustomizeImagePrefab
		{
			get
			{
				return (IsIAPGoods == false) ? _dataShopGoods.GoodsCustomizeImagePrefab : _dataIAPGoods.GoodsCustomizeImagePrefab;
			}
		}

		public string GoodsDesc
		{
			get
			{
				return (IsIAPGoods == false) ? _dataShopGoods.Desc : _dataIAPGoods.GoodsDesc;
			}
		}

		public int GoodsAmount
		{
			get
			{
				return (IsIAPGoods == false) ? _dataShopGoods.GoodsAmount : _dataIAPGoods.GoodsAmount;
			}
		}

		public bool IsIAPGoods
		{
			get { return (_dataIAPGoods != null); }
		}

		public MarketType MarketType
		{
			// Regular goods report MT_ANDROID, which does not affect filtering because ShopTabInfo
			// compares market type only for in-app goods.
			get { return (IsIAPGoods) ? (MarketType)_dataIAPGoods.MarketType : MarketType.MT_ANDROID; }
		}

		public string DisplayPrice
		{
			get
			{
				// Regular goods have no display price; in-app goods use the store price when
				// IAPManager knows the product.
				if (IsIAPGoods == false)
					return string.Empty;
				if (IAPManager.Instance != null && IAPManager.Instance.Products.ContainsKey(_dataIAPGoods.ProductID))
					return IAPManager.Instance.Products[_dataIAPGoods.ProductID].displayPrice;
				return "10元";		//for test
			}
		}

		public string ProductID
		{
			get
			{
				if (IsIAPGoods == false) return string.Empty;
				return _dataIAPGoods.ProductID;
			}
		}

		public bool IsOfferwall
		{
			get { return _shopGoods.IsOfferwall; }
		}

		public int GetMileageValue
		{
			get { return _shopGoods.MileageAmount; }
		}

		public bool IsFree
		{
			get
			{
				if (_shopGoods.PriceInfo.Type != (int)PParam3.PParamData_One.CostType.Free)
					return false;
				// Free goods count as free only while the user's buy count is below the limit; for
				// example, a limit of 1 with a count of 1 gives false.
				return _shopGoods.BuyLimitUserCount < _shopGoods.BuyLimitValue1;
			}
		}
	}
}
