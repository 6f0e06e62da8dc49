/*
 * Decides whether event shop goods can be bought right now. EventShopGoodsInfo wraps one
 * Shared.EventShopGoods and checks two things separately: the per-user purchase limit, and whether
 * the summed prices are covered by the Account singleton's currency amounts and item counts.
 * EventShopInfo reports the shop as buyable as soon as any one goods entry passes both checks.
 */
using System;
using System.Collections.Generic;
using Shared;
using static PParam3.PParamData_One;

namespace PO
{
    public class EventShopGoodsInfo
    {
        /// <summary>
        /// Must be set before either check is read, since both checks dereference it.
        /// </summary>
        public Shared.EventShopGoods EventShopGoods
        {
            get;
            set;
        }

        public bool IsEnoughBuyCount
        {
            get
            {
                bool retVal = true;
                // Limit type 0 means unlimited, type 5 allows a buy only while the user count is
                // 0, and any other type compares against BuyLimitValue1; with BuyLimitValue1 3, a
                // count of 2 passes and a count of 3 fails.
                if( EventShopGoods.BuyLimitType == 0 )
                {
                    retVal = true;
                }
                else if( EventShopGoods.BuyLimitType == 5 ) 
                {
                    retVal = !( EventShopGoods.BuyLimitUserCount >= 1 );
                }
                else
                {
                    retVal = !( EventShopGoods.BuyLimitUserCount >= EventShopGoods.BuyLimitValue1 );
                }
                return retVal;
            }
        }

        public bool IsEnoughCost
        {
            get
            {
                //재화별로 재화 갯수 합산.
                Dictionary<int, int> currencyToAmount = new Dictionary<int, int>();
                Dictionary<int, int> itemIndexToAmount = new Dictionary<int, int>();

                // Prices are summed per currency first, so 100 gold and 50 gold in separate
                // entries are checked together as 150 against the holding rather than one at a
                // time.
                foreach (CostSet costSet in EventShopGoods.PriceInfos) 
                {
                    CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)costSet.Type, costSet.Param);
                    if (currencyType != CurrencyType.Item)
                    {
                        if (currencyToAmount.ContainsKey((int)currencyType)) currencyToAmount[(int)currencyType] += costSet.Amount;
                        else currencyToAmount.Add((int)currencyType, costSet.Amount);
                    }
                    else 
                    {
                        // Item prices are keyed by the cost parameter, which here is the item
                        // index, and are checked against the item container's total count.
                        if (itemIndexToAmount.ContainsKey(costSet.Param)) itemIndexToAmount[costSet.Param] += costSet.Amount;
                        else itemIndexToAmount.Add(costSet.Param, costSet.Amount);
                    }
                }

                // retVal marks a shortfall, hence the negated return; an empty price list has no
                // shortfall and counts as affordable.
                bool retVal = false;
                //총 금액이 보유량을 넘는지 체크
                foreach (var currencyGoods in currencyToAmount) 
                {
                    if (Singleton<Account>.Instance.CurrencyContainer.GetCurrency((CurrencyType)currencyGoods.Key) < currencyGoods.Value)
                    {
                        retVal = true;
                        break;
                    }
                }

                // Item counts are checked only when every currency is covered.
                if (retVal == false)
                {
                    foreach (var itemGoods in itemIndexToAmount)
                    {
                        if (Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(itemGoods.Key) < itemGoods.Value)
                        {
                            retVal = true;
                            break;
                        }
                    }
                }
                
                return !retVal;
            }
        }
    }

    public class EventShopInfo
    {

        public DateTime ExpireTime { get; set; }

        public List<EventShopGoodsInfo> EventShopGoodsInfoList { get; set; }

        public bool IsBuyAble
        {
            get
            {
                // An empty goods list leaves this false.
                bool retVal = false;

                foreach (EventShopGoodsInfo shopGoodsInfo in EventShopGoodsInfoList)
                {
                    // && short-circuits, so the cost sums are built only for goods that are still
                    // under their purchase limit.
                    if (shopGoodsInfo.IsEnoughBuyCount && shopGoodsInfo.IsEnoughCost)
                    {
                        retVal = true;
                        break;
                    }
                }
                
                return retVal;
            }
        } 
    }
}
