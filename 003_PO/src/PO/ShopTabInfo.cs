/*
 * Keeps one shop tab's goods as ShopGoodsInfo wrappers. It filters out entries with no table data,
 * offerwall goods while the offerwall is disabled, and in-app goods for another market.
 * ShopContainer calls Sort after every add or replace, so the goods end up ordered by Priority,
 * lowest first.
 */
using System;
using System.Collections.Generic;
using Shared;
using PParam3;

namespace PO
{
	public class ShopTabInfo
	{
		public List<ShopGoodsInfo> goodsInfoList = new List<ShopGoodsInfo>();
		public DateTime renewalTime;
		private int _tabIndex;
		public ShopTabInfo(int tabIndex, List<ShopGoods> shopGoodsList)
		{
			_tabIndex = tabIndex;
			_CreateGoodsInfoList(shopGoodsList);
		}
		public void AddGoodsInfoList(List<ShopGoods> shopGoodsList)
		{
			_CreateGoodsInfoList(shopGoodsList);
		}

		public void ReplaceGoodsInfoList(List<ShopGoods> shopGoodsList)
		{
			goodsInfoList.Clear();
			_CreateGoodsInfoList(shopGoodsList);
		}

		public void Sort()
		{
			// List.Sort is not stable, so goods with equal Priority may change order between
			// sorts.
			goodsInfoList.Sort(delegate (ShopGoodsInfo x, ShopGoodsInfo y)
			{
				return x.ShopGoods.Priority.CompareTo(y.ShopGoods.Priority);
			});

		}

		/// <summary>
		/// Appends without checking for duplicates, so adding the same goods twice keeps both
		/// entries.
		/// </summary>
		private void _CreateGoodsInfoList(List<ShopGoods> shopGoodsList)
		{
			for (int i = 0; i < shopGoodsList.Count; i++)
			{
				ShopGoodsInfo shopGoodsInfo = new ShopGoodsInfo(shopGoodsList[i]);
				if (shopGoodsInfo.IsValid == true)
				{
					if (shopGoodsInfo.IsOfferwall == false || HivePromotion.isEnableOfferwall())
					{
						if (shopGoodsInfo.IsIAPGoods == false || shopGoodsInfo.MarketType == ShopContainer.CurrentMarketType)
						{
							if (shopGoodsInfo.IsValid == true)
								goodsInfoList.Add(shopGoodsInfo);
						}
					}
				}
			}
		}
	}
}
