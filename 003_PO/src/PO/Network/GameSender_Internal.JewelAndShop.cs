using Nettention.Proud;
using PO;
using PO.Network;
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Network
{
    public sealed partial class GameSender_Internal : IGameSender, ISender
    {
        public void ReqGetSpellPatternData(Action callback)
        {
            this._logger("마법 문양 데이터 요청!", new object[0]);
            List<SpellPatternData> list = new List<SpellPatternData>();
            SpellPatternData item = new SpellPatternData
            {
                PageNum = 1,
                AccEXP = 0,
                HighestGradeSum = 0,
                Stones = new List<SpellPatternStone>()
            };
            SpellPatternStone spellPatternStone = new SpellPatternStone
            {
                Index = 0,
                IsLock = false,
                PParamID = 749080
            };
            item.Stones.Add(spellPatternStone);
            spellPatternStone.Index = 1;
            item.Stones.Add(spellPatternStone);
            spellPatternStone.Index = 2;
            item.Stones.Add(spellPatternStone);
            list.Add(item);
            GameReceiver.ResGetSpellPatternsCallback = callback;
            this._receiver.Res_GetSpellPatterns(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, list);
        }
        public void ReqLockSpellPattern(byte page, byte index, bool isLock, Action<Error_SpellPattern> callback)
        {
            this._logger("마법 문양 잠금 요청!", new object[0]);
        }
        public void ReqTurnSpellPattern(byte page, SpellPatternCost costType, Action<List<ItemData>, List<CostData>> callback)
        {
            this._logger("마법 문양 각인 요청!", new object[0]);
        }
        public void ReqJewelSocketOpen(long itemIdx, List<int> openSockets, Action<Error_Jewel, List<ItemData>, List<CostData>> callback)
        {
            this._logger("보석 세공 소켓 오픈 요청!", new object[0]);
        }
        public void ReqJewelInsertSocket(long itemIdx, byte soket, long jewelIdx, Action<Error_Jewel, List<ItemData>> callback)
        {
            this._logger("보석 세공 보석 장착 요청!", new object[0]);
        }
        public void ReqJewelItemExtract(long itemIdx, long jewelIdx, Action<Error_Jewel, List<ItemData>, List<CostData>> callback)
        {
            this._logger("보석 세공 보석 추출 요청!", new object[0]);
        }
        public void ReqEnchantJewel(long enchantJewelIdx, List<LongPair> stuffJewelList, Action<List<byte>, List<ItemData>, List<CostData>> callback)
        {
            this._logger("보석 세공 보석 강화 요청!", new object[0]);
        }
        public void ReqJewelSynthesis(List<long> JewelIdxList, Action<Error_Jewel, List<ItemData>, List<CostData>, List<ItemData>> callback)
        {
            this._logger("보석 세공 합성 요청!", new object[0]);
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                GameReceiver.ResJewelSynthesisCallback = callback;
                List<ItemData> list = new List<ItemData>();
                for (int i = 0; i < 4; i++)
                {
                    ItemData itemData = new ItemData
                    {
                        PParamID = 760395,
                        ItemStack = 1
                    };
                    list.Add(itemData);
                }
                List<CostData> costs = new List<CostData>();
                this._receiver.Res_JewelSynthesis(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Jewel.SUCCESS, list, costs, list);
            });
        }
        public void ReqJewelleryBoxData(Action<List<JewellerySlotData>, int> callback)
        {
            this._logger("보석함 정보 요청!", new object[0]);
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                GameReceiver.ResJewelleryBoxDataCallback = callback;
                List<JewellerySlotData> slotList = new List<JewellerySlotData>();
                slotList.AddRange(Singleton<Account>.Instance.ItemContainer.JewelleryBoxSlotDatas);
                this._receiver.Res_JewelleryBoxData(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, slotList, 20);
            });
        }
        public void ReqJewelleryInsertBox(long itemIdx, byte page, Action<JewelleryBoxMessage, List<ItemData>, List<JewellerySlotData>> callback)
        {
            this._logger("보석함 장착 요청!", new object[0]);
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                GameReceiver.ResJewelleryInsertBoxCallback = callback;
                List<ItemData> itemList = new List<ItemData>();
                foreach (Item current in Singleton<Account>.Instance.ItemContainer.GetHaveItemList())
                {
                    if (current.Idx != itemIdx)
                    {
                        itemList.Add(current.DBData);
                    }
                }
                List<JewellerySlotData> slotList = new List<JewellerySlotData>();
                slotList.AddRange(Singleton<Account>.Instance.ItemContainer.JewelleryBoxSlotDatas);
                this._receiver.Res_JewelleryInsertBox(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, JewelleryBoxMessage.JEWELLERY_BOX_SUCCESS, itemList, slotList);
            });
        }
        public void ReqJewelleryExtractBox(long itemIdx, Action<JewelleryBoxMessage, List<ItemData>, List<JewellerySlotData>> callback)
        {
            this._logger("보석함 장착 해제 요청!", new object[0]);
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                GameReceiver.ResJewelleryExtractBoxCallback = callback;
                List<ItemData> itemList = new List<ItemData>();
                foreach (Item current in Singleton<Account>.Instance.ItemContainer.GetHaveItemList())
                {
                    itemList.Add(current.DBData);
                }
                List<JewellerySlotData> slotList = new List<JewellerySlotData>();
                slotList.AddRange(Singleton<Account>.Instance.ItemContainer.JewelleryBoxSlotDatas);
                this._receiver.Res_JewelleryExtractBox(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, JewelleryBoxMessage.JEWELLERY_BOX_SUCCESS, itemList, slotList);
            });
        }
        public void ReqJewelleryBoxSizeUp(int jewelleryBoxPlusSize, Action<JewelleryBoxMessage, int, List<CostData>> callback)
        {
            this._logger("보석함 확장 요청!", new object[0]);
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                GameReceiver.ResJewelleryBoxSizeUpCallback = callback;
                List<CostData> list = new List<CostData>();
                this._receiver.Res_JewelleryBoxSizeUp(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, JewelleryBoxMessage.JEWELLERY_BOX_SUCCESS, Singleton<Account>.Instance.ItemContainer.JewelleryBoxEquipCount + jewelleryBoxPlusSize, list);
            });
        }
        public void ReqConfirmedEnchantJewel(long jewelIdx, List<long> stuffJewelIdx, List<long> corrJewelIdx, Action<Error_Jewel, List<ItemData>, List<CostData>> callback)
        {
            this._logger("보석 확정 강화 요청!", new object[0]);
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                GameReceiver.ResConfirmedEnchantJewelCallback = callback;
                Error_Jewel error = Error_Jewel.SUCCESS;
                List<ItemData> item_list = new List<ItemData>();
                List<CostData> cost_data_list = new List<CostData>();
                this._receiver.Res_ConfirmedEnchantJewel(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, error, item_list, cost_data_list);
            });
        }
        public void ReqUseItem_MagicStone(int itemLinkID, Action callback)
        {
            GameReceiver.ResUseItem_MagicStoneCallback = callback;
            this._logger("마력수정 사용 요청! ItemLinkId {0}", new object[] { itemLinkID });
            this._receiver.ResUseItem_MagicStone(HostID.HostID_None, RmiContext.FastEncryptedReliableSend);
        }
        public void ReqGetHeroTitleList(Action callback)
        {
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                GameReceiver.ResGetHeroTitleListCallback = callback;
                List<int> titleList = new List<int>();
                for (int i = 1; i < 10; i++)
                {
                    titleList.Add(i);
                }
                for (int i = 76; i < 90; i++)
                {
                    titleList.Add(i);
                }
                this._receiver.ResGetHeroTitleList(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, titleList, 1);
            });
        }
        public void ReqSelectTitle(bool selected, int titlePParamID, Action callback)
        {
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                GameReceiver.ResSelectTitleCallback = callback;
                this._receiver.ResSelectTitle(HostID.HostID_None, RmiContext.FastEncryptedReliableSend);
            });
        }
        public void ReqOpenedEvents(Action<List<OpenEventData>, int> callback)
        {
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                GameReceiver.ResOpenedEventsCallback = callback;
                List<OpenEventData> list = new List<OpenEventData>();
                this._receiver.ResOpenedEvents(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, list, 1);
            });
        }
        public void ReqGetShopGoodsList(List<int> tabIndices, Action<Error_Shop, List<ShopGoods>, List<AdvertiseData>> callback)
        {
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                List<ShopGoods> obj;
                _GetShopGoodsList(tabIndices, out obj);
                if (GameReceiver.ResGetShopGoodsListCallback == null)
                {
                    GameReceiver.ResGetShopGoodsListCallback = new Queue<Action<Error_Shop, List<ShopGoods>, List<AdvertiseData>>>();
                }
                GameReceiver.ResGetShopGoodsListCallback.Enqueue(callback);
                this._receiver.ResGetShopGoodsList(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Shop.SUCCESS, obj, new List<AdvertiseData>());
            });
        }
        public void ReqGetEventHotTimeBuffInfo()
        {
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                List<IntPair> intPairList = new List<IntPair>();
                this._receiver.ResGetEventHotTimeBuffInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, intPairList);
            });
        }
        public void ReqPurchasShopGoods(ShopGoods shopGoods, int shopGroup, GameReceiver.ResPurchasShopGoodsCallbackDelegate callback)
        {
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                PParamData_One.Data_ShopGroup data_ShopGroup = PParam.Instance.GetData_ShopGroup(shopGroup);
                int deliveryCost = 0;
                if (data_ShopGroup != null)
                {
                    deliveryCost = data_ShopGroup.DeliveryValue;
                }
                deliveryCost = (int) Math.Truncate((double) ( (float) shopGoods.PriceInfo.Amount * (float) deliveryCost / 100f / 100f));
                List<CostData> list = new List<CostData>();
                List<ItemData> list2 = new List<ItemData>();
                _buyItem(shopGoods, deliveryCost, ref list, ref list2);
                switch ((PParamData_One.SellLimitType) shopGoods.SellLimitType)
                {
                    case PParamData_One.SellLimitType.SLT_Server:
                        shopGoods.SellLimitValue1 = 0;
                        shopGoods.SellLimitValue2--;
                        break;
                }
                shopGoods.BuyLimitUserCount++;
                this._receiver.Send_UpdateCostNItemDatas(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, ItemUpdateType.Shop, list, list2, null, null, null, null, null, null);
                GameReceiver.ResPurchasShopGoodsCallback = callback;
                this._receiver.ResPurchasShopGoods(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Shop.SUCCESS, false, shopGoods);
            });
        }
        public void ReqGetShopGoodsListOutlaw(int npcPParamID, Action<Error_Shop, List<ShopGoods>> callback)
        {
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                List<int> tabIndices = new List<int>();
                foreach (PParamData_One.Data_ShopGoods current in PParam.Instance.GetAllData_ShopGoods().Values)
                {
                    if (current.PriceParam == 6)
                    {
                        tabIndices.Add(current.TabIndex);
                    }
                }
                List<ShopGoods> obj;
                _GetShopGoodsList(tabIndices, out obj);
                if (GameReceiver.ResGetShopGoodsListOutlawCallback == null)
                {
                    GameReceiver.ResGetShopGoodsListOutlawCallback = new Queue<Action<Error_Shop, List<ShopGoods>>>();
                }
                GameReceiver.ResGetShopGoodsListOutlawCallback.Enqueue(callback);
                this._receiver.ResGetShopGoodsList(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Shop.SUCCESS, obj, new List<AdvertiseData>());
            });
        }
        public void ReqPurchasShopGoodsOutlaw(int npcPParamID, ShopGoods shopGoods, int shopGroup, GameReceiver.ResPurchasShopGoodsOutlawCallbackDelegate callback)
        {
        }
        private static void _eventShopBuyItem(EventShopGoods eventShopGoods, ref List<CostData> cost_data_list, ref List<ItemData> update_item_list)
        {
            CurrencyType type = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType) eventShopGoods.GoodsType, eventShopGoods.GoodsParam);
            if (type == CurrencyType.Item)
            {
                Item itemByPParam = Singleton<Account>.Instance.ItemContainer.GetItemByPParam(eventShopGoods.GoodsParam);
                if ((itemByPParam != null) && (itemByPParam.MaxStackCount > 1))
                {
                    ItemData item = new ItemData();
                    itemByPParam.copyTo(ref item);
                    item.ItemStack += eventShopGoods.GoodsAmount;
                    update_item_list.Add(item);
                }
                else
                {
                    update_item_list.Add(new ItemData { ItemIdx = ITEM_IDX++, PParamID = eventShopGoods.GoodsParam, IsEquipped = false, EnchantLevel = 0, IsLock = false, ItemStack = eventShopGoods.GoodsAmount, ItemState = ItemState.Inven });
                }
            }
            else
            {
                int currency = Singleton<Account>.Instance.getCurrency(type);
                cost_data_list.Add(new CostData { CostSet = new CostSet { Type = eventShopGoods.GoodsType, Amount = currency - eventShopGoods.GoodsAmount } });
            }
            foreach (CostSet set in eventShopGoods.PriceInfos)
            {
                CurrencyType type2 = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType) set.Type, set.Param);
                if (type2 == CurrencyType.Item)
                {
                    Item item4 = Singleton<Account>.Instance.ItemContainer.GetItemByPParam(set.Param);
                    ItemData dBData = item4.DBData;
                    update_item_list.Add(new ItemData { ItemIdx = item4.Idx, PParamID = dBData.PParamID, IsEquipped = dBData.IsEquipped, EnchantLevel = dBData.EnchantLevel, IsLock = dBData.IsLock, ItemStack = item4.ItemStack - set.Amount, itemOptionDataList = dBData.itemOptionDataList, ItemState = dBData.ItemState, BreakCount = dBData.BreakCount, RemainTime = dBData.RemainTime, BelongingType = dBData.BelongingType, UniqueOptionDataList = dBData.UniqueOptionDataList, OptionSkillDataList = dBData.OptionSkillDataList, SubGrade = dBData.SubGrade, AcquireType = dBData.AcquireType, ExtraLevel = dBData.ExtraLevel, ExtraEnchantPoint = dBData.ExtraEnchantPoint });
                }
                else
                {
                    int currentAmount = Singleton<Account>.Instance.getCurrency(type2);
                    cost_data_list.Add(new CostData { CostSet = new CostSet { Type = set.Type, Param = set.Param, Amount = currentAmount - set.Amount } });
                }
            }
        }

        private static void _buyItem(ShopGoods shopGoods, int deliveryValue, ref List<CostData> cost_data_list, ref List<ItemData> update_item_list)
        {
            CurrencyType type = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType) shopGoods.GoodsInfo.Type, shopGoods.GoodsInfo.Param);
            if (type != CurrencyType.None)
            {
                if (type == CurrencyType.Item)
                {
                    Item itemByPParam = Singleton<Account>.Instance.ItemContainer.GetItemByPParam(shopGoods.GoodsInfo.Param);
                    if ((itemByPParam != null) && (itemByPParam.MaxStackCount > 1))
                    {
                        ItemData item = new ItemData();
                        itemByPParam.copyTo(ref item);
                        item.ItemStack += shopGoods.GoodsInfo.Amount;
                        update_item_list.Add(item);
                    }
                    else
                    {
                        update_item_list.Add(new ItemData { ItemIdx = ITEM_IDX++, PParamID = shopGoods.GoodsInfo.Param, IsEquipped = false, EnchantLevel = 0, IsLock = false, ItemStack = shopGoods.GoodsInfo.Amount, ItemState = ItemState.Inven });
                    }
                }
                else
                {
                    int currency = Singleton<Account>.Instance.getCurrency(type);
                    cost_data_list.Add(new CostData { CostSet = new CostSet { Type = shopGoods.GoodsInfo.Type, Amount = currency - shopGoods.GoodsInfo.Amount } });
                }
            }
            CurrencyType type2 = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType) shopGoods.PriceInfo.Type, shopGoods.PriceInfo.Param);
            if (type2 == CurrencyType.Item)
            {
                Item item2 = Singleton<Account>.Instance.ItemContainer.GetItemByPParam(shopGoods.PriceInfo.Param);
                update_item_list.Add(new ItemData { ItemIdx = item2.Idx, ItemStack = item2.ItemStack - (shopGoods.PriceInfo.Amount + deliveryValue) });
            }
            else
            {
                int currentAmount = Singleton<Account>.Instance.getCurrency(type2);
                cost_data_list.Add(new CostData { CostSet = new CostSet { Type = shopGoods.PriceInfo.Type, Param = shopGoods.PriceInfo.Param, Amount = currentAmount - (shopGoods.PriceInfo.Amount + deliveryValue) } });
            }
        }

        public void ReqPeddlerShopInfo(int shopID)
        {
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                this._receiver.ResPeddlerShopInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Shop.SUCCESS, new List<ShopGoods>());
            });
        }
        public void ReqPurchasePeddlerShopGoods(ShopGoods shopGoods)
        {
            this.ReqPurchasShopGoods(shopGoods, 1, null);
        }
        public void ReqPurchasShopGoods_Cash(ShopGoods shopGoods, GameReceiver.ResPurchasShopGoodsCashCallbackDelegate callback)
        {
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                this._receiver.ResPurchasShopGoods_Cash(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Shop.SUCCESS, shopGoods);
            });
        }
        public void ReqGetShopMissionList(List<int> shopGoodsGroupIndices, GameReceiver.ResGetShopMissionListCallbackDelegate callback)
        {
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                List<PParamData_One.Data_PrimiumShopMissionList> dataList = PParam.FindDataList<int, PParamData_One.Data_PrimiumShopMissionList>(PParam.Instance.GetAllData_PrimiumShopMissionList(), (PParamData_One.Data_PrimiumShopMissionList v) => {
                    bool inShopGoodsGroup = false;
                    for (int i = 0; i < shopGoodsGroupIndices.Count; i++)
                    {
                        if (v.InAppPurchaseGoodsGroupIndex == shopGoodsGroupIndices[i])
                        {
                            inShopGoodsGroup = true;
                            break;
                        }
                    }
                    return inShopGoodsGroup;
                });
                List<ShopMissionData> shopMissionDatas = new List<ShopMissionData>();
                for (int i = 0; i < dataList.Count; i++)
                {
                    ShopMissionData item = new ShopMissionData();
                    item.Index = dataList[i].Index;
                    item.State = AchievementState.Completed;
                    shopMissionDatas.Add(item);
                }
                GameReceiver.ResGetShopMissionListCallback = callback;
                this._receiver.ResGetShopMissionList(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, shopMissionDatas);
            });
        }
        public void ReqGetShopGoodsListByIndex(List<int> shopGoodsIndices, GameReceiver.ResGetShopGoodsListByIndexCallbackDelegate callback)
        {
            CoroutineDelegate.Instance.nextFrame(delegate () {
                GameReceiver.ResGetShopGoodsListByIndexCallback = callback;
                List<ShopGoods> goodsList = new List<ShopGoods>();
                for (int i = 0; i < shopGoodsIndices.Count; i++)
                {
                    int integer = shopGoodsIndices[i];
                    PParamData_One.Data_ShopGoods data_ShopGoods = PParam.Instance.GetData_ShopGoods(integer);
                    if (data_ShopGoods != null)
                    {
                        ShopGoods item = new ShopGoods();
                        item.Index = data_ShopGoods.Index;
                        item.ProductID = "";
                        item.DiscountRate = "";
                        item.TabIndex = data_ShopGoods.TabIndex;
                        item.TabOrder = (byte) data_ShopGoods.TabOrder;
                        item.Label = (byte) data_ShopGoods.GoodsLabel;
                        item.GoodsInfo = new CostSet();
                        item.GoodsInfo.Type = (byte) data_ShopGoods.GoodsType;
                        CurrencyType type = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType) data_ShopGoods.GoodsType, data_ShopGoods.GoodsParam);
                        if (type == CurrencyType.Item)
                        {
                            item.GoodsInfo.Param = PParam.Instance.GetData_Item(data_ShopGoods.GoodsParam).ID;
                        }
                        else if (type == CurrencyType.Costume)
                        {
                            item.GoodsInfo.Param = PParam.Instance.GetData_CostumeInfo(data_ShopGoods.GoodsParam).ID;
                        }
                        else
                        {
                            item.GoodsInfo.Param = data_ShopGoods.GoodsParam;
                        }
                        item.GoodsInfo.Amount = data_ShopGoods.GoodsAmount;
                        item.PriceInfo = new CostSet();
                        item.PriceInfo.Type = (byte) data_ShopGoods.PriceType;
                        CurrencyType type2 = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType) data_ShopGoods.PriceType, data_ShopGoods.PriceParam);
                        if (type2 == CurrencyType.Item)
                        {
                            item.PriceInfo.Param = PParam.Instance.GetData_Item(data_ShopGoods.PriceParam).ID;
                        }
                        else if (type2 == CurrencyType.Costume)
                        {
                            item.PriceInfo.Param = PParam.Instance.GetData_CostumeInfo(data_ShopGoods.PriceParam).ID;
                        }
                        else
                        {
                            item.PriceInfo.Param = data_ShopGoods.PriceParam;
                        }
                        item.PriceInfo.Amount = data_ShopGoods.PriceAmount;
                        item.SellLimitType = 0;
                        item.SellLimitValue1 = 0;
                        item.SellLimitValue2 = 0;
                        item.BuyLimitType = (byte) data_ShopGoods.BuyLimitType;
                        item.BuyLimitValue1 = data_ShopGoods.BuyLimitValue1;
                        item.BuyLimitUserCount = 0;
                        item.BuyAbleHero = 0;
                        goodsList.Add(item);
                    }
                    else
                    {
                        PParamData_One.Data_InAppPurchaseGoods data_InAppPurchaseGoods = PParam.Instance.GetData_InAppPurchaseGoods(integer);
                        if (data_InAppPurchaseGoods != null)
                        {
                            ShopGoods goods2 = new ShopGoods();
                            goods2.Index = data_InAppPurchaseGoods.Index;
                            goods2.ProductID = data_InAppPurchaseGoods.ProductID;
                            goods2.DiscountRate = data_InAppPurchaseGoods.DiscountRate;
                            goods2.TabIndex = data_InAppPurchaseGoods.TabIndex;
                            goods2.TabOrder = (byte) data_InAppPurchaseGoods.TabOrder;
                            goods2.Label = (byte) data_InAppPurchaseGoods.GoodsLabel;
                            goods2.GoodsInfo = new CostSet();
                            goods2.GoodsInfo.Type = (byte) data_InAppPurchaseGoods.GoodsType;
                            CurrencyType type3 = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType) data_InAppPurchaseGoods.GoodsType, data_InAppPurchaseGoods.GoodsParam);
                            if (type3 == CurrencyType.Item)
                            {
                                goods2.GoodsInfo.Param = PParam.Instance.GetData_Item(data_InAppPurchaseGoods.GoodsParam).ID;
                            }
                            else if (type3 == CurrencyType.Costume)
                            {
                                goods2.GoodsInfo.Param = PParam.Instance.GetData_CostumeInfo(data_InAppPurchaseGoods.GoodsParam).ID;
                            }
                            else
                            {
                                goods2.GoodsInfo.Param = data_InAppPurchaseGoods.GoodsParam;
                            }
                            goods2.GoodsInfo.Amount = data_InAppPurchaseGoods.GoodsAmount;
                            goods2.PriceInfo = new CostSet();
                            goods2.SellLimitType = 0;
                            goods2.SellLimitValue1 = 0;
                            goods2.SellLimitValue2 = 0;
                            goods2.BuyLimitType = (byte) data_InAppPurchaseGoods.BuyLimitType;
                            goods2.BuyLimitValue1 = data_InAppPurchaseGoods.BuyLimitValue1;
                            goods2.BuyLimitUserCount = 0;
                            goods2.BuyAbleHero = 0;
                            goodsList.Add(goods2);
                        }
                    }
                }
                this._receiver.ResGetShopGoodsListByIndex(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Shop.SUCCESS, goodsList);
            });
        }
        public void ReqShopMissionAttend()
        {
            CoroutineDelegate.Instance.nextFrame(delegate ()
            {
                this._receiver.ResShopMissionAttend(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Shop.SUCCESS);
            });
        }
        public void Req_CheckShopMissionRewardable(Action<bool> callback)
        {
            GameReceiver.Res_CheckShopMissionRewardableCallback = callback;
            this._receiver.Res_CheckShopMissionRewardable(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, true);
        }
    }
}
