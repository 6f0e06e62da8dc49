/*
 * Holds the client's shop state from the server: tabs and their goods, in-app goods keyed by
 * product ID, shop mission progress, mission definitions per goods group and advertisement
 * entries. UpdateShopGoodsList is the main entry point. It groups incoming goods by tab, adds to
 * or replaces each tab's list, then re-sorts every tab, refreshes the product ID map and builds
 * mission lists for in-app tabs on first sight. The other update methods patch single goods,
 * mission states, tab renewal timers or ad data in place, and the getters return null or an empty
 * list for a missing key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shared;
using static PParam3.PParamData_One;
using PParam3;

namespace PO
{
	public class BadgeShopGoods
	{
		public Shared.ShopGoods Goods;
		public bool Show;

		public BadgeShopGoods(Shared.ShopGoods goods)
		{
			Goods = goods;
			Show = false;
		}
	}
	public class ShopContainer
	{
		/// <summary>
		/// Read by ShopTabInfo, which drops in-app goods whose market type differs from this value.
		/// </summary>
		public static MarketType CurrentMarketType = MarketType.MT_ANDROID;

		private Dictionary<int, ShopTabInfo> _shopTabInfos = new Dictionary<int, ShopTabInfo>();
		private Dictionary<int, ShopMissionData> _shopMissionDatas = new Dictionary<int, ShopMissionData>();
		private Dictionary<int, List<Data_PrimiumShopMissionList>> _pparamDataShopMissions = new Dictionary<int, List<Data_PrimiumShopMissionList>>();
		private Dictionary<string, ShopGoods> _iapShopGoods = new Dictionary<string, ShopGoods>();
		private List<ShopGoods> _freeShopGoods = new List<ShopGoods>();
		private List<int> _shopTabsWithFreeShopGoods = new List<int>();
		private List<BadgeShopGoods> _badgeGoodsList = new List<BadgeShopGoods>();
		private List<AdvertiseData> _advertiseGoodsDataList = new List<AdvertiseData>();
		/// <summary>
		/// Recomputed only by UpdateShopMissionRewardAble, so after UpdateShopMission it reflects
		/// the old missions until that method is called.
		/// </summary>
		public bool ShopMissionRewardable {get;set;}
		/// <summary>
		/// Resets tabs, missions, mission definitions and product mappings; the free goods, badge
		/// and advertisement lists are left as they are.
		/// </summary>
		public void Clear()
		{
			_shopTabInfos.Clear();
			_shopMissionDatas.Clear();
			_pparamDataShopMissions.Clear();
			_iapShopGoods.Clear();
		}

		public ShopTabInfo GetShopTabInfo(int tabID)
		{
			if (_shopTabInfos.ContainsKey(tabID) == false)
				return null;
			return _shopTabInfos[tabID];
		}



		public ShopGoods GetIAPShopGoods(string productID)
		{
			if (_iapShopGoods.ContainsKey(productID) == false)
				return null;
			return _iapShopGoods[productID];

		}

		public ShopMissionData GetShopMissionsData(int shopMissionIndex)
		{
			if (_shopMissionDatas.ContainsKey(shopMissionIndex) == false)
				return null;
			return _shopMissionDatas[shopMissionIndex];
		}

		// 상점미션정보
		public List<Data_PrimiumShopMissionList> GetPparamDataShopMissions(int shopGoodsGroupIndex)
		{
			// For unknown groups it returns a new empty list, so callers can iterate without a
			// null check; adding to that list changes nothing that is stored.
			if (_pparamDataShopMissions.ContainsKey(shopGoodsGroupIndex) == false)
				return new List<Data_PrimiumShopMissionList>();
			return _pparamDataShopMissions[shopGoodsGroupIndex];
		}

		// server
		public void UpdateShopMission(List<ShopMissionData> shopMissionDatas)
		{
			// Upserts by mission Index; stored missions that are missing from the incoming list
			// are kept.
			for (int i = 0; i < shopMissionDatas.Count; i++)
			{
				ShopMissionData md = shopMissionDatas[i];
				if (_shopMissionDatas.ContainsKey(md.Index) == true)
				{
					_shopMissionDatas[md.Index] = md;
				}
				else
				{
					_shopMissionDatas.Add(md.Index, md);
				}
			}
		}

		public void UpdateShopMissionRewardAble()
		{
			List<ShopMissionData> tempLsit = _shopMissionDatas.Values.ToList();
			// True when any stored mission is in the Completed state, and false when there are no
			// missions.
			ShopMissionRewardable = tempLsit.Exists(v => v.State == AchievementState.Completed);

		}

		public void UpdateTabRenewalTime(List<IntPair> tabPerRenewalTimes)
		{
			for (int i = 0; i < tabPerRenewalTimes.Count; i++)
			{
				IntPair intPair = tabPerRenewalTimes[i];
				if (_shopTabInfos.ContainsKey(intPair.First))
					_shopTabInfos[intPair.First].renewalTime = DateTime.UtcNow + new TimeSpan(0, 0, intPair.Second);
			}
		}

		/// <summary>
		/// Copies only the sell and buy limit counters onto the stored goods with the same Index,
		/// and raises a banner update for each match. It does nothing if the tab is not loaded.
		/// </summary>
		public void UpdateShopGoods(ShopGoods shopGoods)
		{
			ShopTabInfo shopTab = GetShopTabInfo(shopGoods.TabIndex);
			if (shopTab == null)
				return;
			for (int j = 0; j < shopTab.goodsInfoList.Count; j++)
			{
				if (shopTab.goodsInfoList[j].ShopGoods.Index == shopGoods.Index)
				{
					shopTab.goodsInfoList[j].ShopGoods.SellLimitValue1 = shopGoods.SellLimitValue1;
					shopTab.goodsInfoList[j].ShopGoods.SellLimitValue2 = shopGoods.SellLimitValue2;
					shopTab.goodsInfoList[j].ShopGoods.BuyLimitValue1 = shopGoods.BuyLimitValue1;
					shopTab.goodsInfoList[j].ShopGoods.BuyLimitUserCount = shopGoods.BuyLimitUserCount;

					PO.Logic.Events.UpdateShopBanner(shopTab.goodsInfoList[j].ShopGoods);
				}
			}
		}

		public void UpdateShopGoodsList(List<ShopGoods> shopGoodsList, bool isAdd)
		{
			// Groups incoming goods by TabIndex so each tab is updated with one call; a banner
			// event is raised for every incoming goods.
			Dictionary<int, List<ShopGoods>> splitedGoodsGroup = new Dictionary<int, List<ShopGoods>>();
			for (int i = 0; i < shopGoodsList.Count; i++)
			{
				List<ShopGoods> goodsList = null;
				if (splitedGoodsGroup.ContainsKey(shopGoodsList[i].TabIndex))
				{
					goodsList = splitedGoodsGroup[shopGoodsList[i].TabIndex];
				}
				else
				{
					goodsList = new List<ShopGoods>();
					splitedGoodsGroup.Add(shopGoodsList[i].TabIndex, goodsList);
				}

				goodsList.Add(shopGoodsList[i]);

				PO.Logic.Events.UpdateShopBanner(shopGoodsList[i]);
			}

			foreach (var pair in splitedGoodsGroup)
			{
				if (_shopTabInfos.ContainsKey(pair.Key))
				{
					// With isAdd, the goods are appended to the tab's existing list; otherwise the
					// tab's list is rebuilt from only these goods. Unknown tabs are created.
					if (isAdd == true)
						_shopTabInfos[pair.Key].AddGoodsInfoList(pair.Value);
					else
						_shopTabInfos[pair.Key].ReplaceGoodsInfoList(pair.Value);
				}
				else
				{
					ShopTabInfo shopTabInfo = new ShopTabInfo(pair.Key, pair.Value);
					_shopTabInfos.Add(pair.Key, shopTabInfo);
				}
			}

			// TabInfo와 ShopGoodsInfo 소팅 / 중복체크 / 상점미션정보 만들기
			foreach (var pair in _shopTabInfos)
			{
				// Every tab is re-sorted and rescanned, not only the tabs that changed.
				pair.Value.Sort();

				foreach (var info in pair.Value.goodsInfoList)
				{
					if (info.IsIAPGoods)
					{
						// A product ID that is already present is logged as a duplicate, and the
						// entry is overwritten either way.
						if (_iapShopGoods.ContainsKey(info.ProductID))
						{
							Logger.error("Shop.xlsx 에 {0} 값이 중복되어 있습니다.", info.ProductID);
						}
						_iapShopGoods[info.ProductID] = info.ShopGoods;
					}
				}

				// IAP 상품
				var tab = PParam.Instance.GetData_ShopTab(pair.Key);
				if (tab.TabType == (int)ShopTabType.IAP_ITEM || tab.TabType == (int)ShopTabType.IAP_SPECIAL_OFFER)
				{
					// Built once per group, keyed by the GroupIndex of the tab's first goods after
					// sorting; later calls keep the cached list.
					if (pair.Value.goodsInfoList.Count > 0 && !_pparamDataShopMissions.ContainsKey(pair.Value.goodsInfoList[0].GroupIndex))
					{
						List<Data_PrimiumShopMissionList> daityMissions = new List<Data_PrimiumShopMissionList>();
						foreach (var shopMission in PParam.Instance.GetAllData_PrimiumShopMissionList())
						{
							if (shopMission.Value.InAppPurchaseGoodsGroupIndex
								== pair.Value.goodsInfoList[0].GroupIndex)
							{
								daityMissions.Add(shopMission.Value);
							}
						}
						// Missions are ordered by their Order field, lowest first.
						daityMissions.Sort((x, y) => x.Order.CompareTo(y.Order));
						_pparamDataShopMissions.Add(pair.Value.goodsInfoList[0].GroupIndex, daityMissions);
					}
				}
			}
		}

		public void UpdateShopAdGoodsDatas(List<AdvertiseData> advertiseDatas)
		{
			foreach (AdvertiseData data in advertiseDatas)
			{
				// Upserts by pparamID: new IDs are appended, and existing ones are replaced in
				// place so the list order stays the same.
				if (_advertiseGoodsDataList.Exists(v => v.pparamID == data.pparamID) == false)
				{
					_advertiseGoodsDataList.Add(data);
				}
				else
				{
					int index = _advertiseGoodsDataList.FindIndex(v => v.pparamID == data.pparamID);
					_advertiseGoodsDataList[index] = data;
				}
			}
		}

		public AdvertiseData GetAdvertiseData(int pparamID)
		{
			foreach (AdvertiseData data in _advertiseGoodsDataList)
			{
				if (data.pparamID == pparamID)
					return data;
			}
			return null;
		}

		/// <summary>
		/// Returns the internal list itself, so any change a caller makes is shared with the
		/// container.
		/// </summary>
		public List<ShopGoods> GetFreeShopGoods()
		{
			return _freeShopGoods;
		}

		public List<int> GetShopTabsWithFreeShopGoods()
		{
			return _shopTabsWithFreeShopGoods;
		}

		public List<BadgeShopGoods> GetBadgeGoodsList()
		{
			return _badgeGoodsList;
		}
	}
}
