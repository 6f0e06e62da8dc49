#if SERVER_REMOVE
using System;
using System.Collections.Generic;
using UnityEngine;
using PO;
using PParam3;
using Shared;
using Nettention.Proud;

namespace PO.Network
{
    public sealed partial class GameSender_Internal : IGameSender, ISender
    {
        public void ReqSkillLevelUp(int skill_LinkID)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                _receiver.ResSkillLevelUp(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, new List<CostData>(), new List<ItemData>());
            });
        }

        public void ReqResetSkillLevel()
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                var currency = CurrencyContainer.ConvertToCostType(CurrencyType.Dia);

                List<Shared.CostData> resultCostDataList = new List<Shared.CostData>();
                resultCostDataList.Add(new Shared.CostData() {
                    CostSet = new CostSet()
                    {
                        Type = (byte)currency.Key,
                        Amount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Dia) - 10,
                    }
                });
                _receiver.ResResetSkillLevel(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, resultCostDataList);
            });
        }
        
        public void SendRemoveDamageImmuneTrigger_Single(int skillPParamID, int nUnitIdx)
        {
        }

        public void ReqHollOfHeros(Action<Shared.HollOfHerosData> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                if (callback != null)
                {
                    Shared.HollOfHerosData resData = new Shared.HollOfHerosData();
                    callback(resData);
                }
            });
        }
        
        public void ReqReceiveAwakenReward(int low, int high, Action<Error_HollOfHeros, List<ItemData>, List<CostData>> callback)
        {
        }

        public void ReqUseAwakenBonusExp(long heroIDX, int deltaExp, Action<Error_HollOfHeros, int, bool> callback)
        {
        }

        public void ReqGetAchievementList(Action callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResGetAchievementListCallback = callback;
                List<Shared.AchievementData> resAchievementDataList = new List<Shared.AchievementData>();
                _receiver.ResGetAchievementList(
						HostID.HostID_Server, 
						RmiContext.FastEncryptedReliableSend,
						resAchievementDataList);
            });
        }

        public void ReqGetAchievementReward(int achievementPParamID, AchievementRewardCallback callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResGetAchievementRewardCallback = callback;

                bool resCompleted = false;
                List<CostData> resCostDataList = new List<CostData>();
                List<ItemData> resItemDataList = new List<ItemData>();

                AchievementInfo achievementInfo = Account.Instance.AchievementContainer.GetAchievementInfo(achievementPParamID);
                if (achievementInfo!=null)
				{
                    var reqAchievementData = new AchievementData()
                    {
                        PParamID = achievementPParamID,
                        State = AchievementState.Received,
                        ProgressCount = achievementInfo.ProgressCount,
                    };

                    List<AchievementData> resAchievementDataList = new List<AchievementData>();
                    resAchievementDataList.Add(reqAchievementData);
                    _receiver.Send_UpdateAchievementList(HostID.HostID_Server, RmiContext.ReliableSend, resAchievementDataList);
                }

                _receiver.ResGetAchievementReward(
						HostID.HostID_Server, 
						RmiContext.FastEncryptedReliableSend,
                        resCompleted,
                        resCostDataList,
                        resItemDataList,
                        0
                        );
            });
        }

        public void Req_GetAchievementList_OneDay(Action callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResGetAchievementListOneDayCallback = callback;

                List<Shared.AchievementData> resAchievementDataList = new List<Shared.AchievementData>();
                List<PParamData_One.Data_Achievement> pparamAchievementList = PParam.FindDataList(PParam.Instance.GetAllData_Achievement(), v => v.Group > 0);
                for (int i = 0; i < pparamAchievementList.Count; i++)
                {
                    resAchievementDataList.Add(new Shared.AchievementData() {
                        PParamID = pparamAchievementList[i].ID,
                        State = pparamAchievementList[i].ConditionAmount >= 5 ? AchievementState.Completed : AchievementState.Proceeding,
                        ProgressCount = pparamAchievementList[i].ConditionAmount >= 5 ? pparamAchievementList[i].ConditionAmount : 0,
                    });
                }
                _receiver.Res_GetAchievementList_OneDay(
                   HostID.HostID_Server,
                    RmiContext.FastEncryptedReliableSend,
                    resAchievementDataList);
            });
        }

        #region Ride
        public void ReqRideList(Action getRideListCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<RideData> ResrideList = new List<RideData>();
                GameReceiver.ResGetRideListCallback = getRideListCallback;
                _receiver.ResRideList(
                        HostID.HostID_Server,
                        RmiContext.FastEncryptedReliableSend,
                        ResrideList);
            });
        }

        public void ReqActiveRide(int id, Action<List<RideData>, List<ItemData>> callback)
        {
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
			{
                List<RideInfo> rideInfos = Account.Instance.RideContainer.RideInfos;
                long currentMaxIdx = 0;

                for (int i = 0; i < rideInfos.Count; i++)
                {
                    if(rideInfos[i].rideData != null)
                    {
                        currentMaxIdx = currentMaxIdx < rideInfos[i].rideData.Idx ? rideInfos[i].rideData.Idx : currentMaxIdx;
                    }
                }

                List<Shared.RideData> ResrideDataList = new List<Shared.RideData>();
                Shared.RideData tempRideData = new Shared.RideData();
                tempRideData.Idx = currentMaxIdx + 1;
                tempRideData.PParamID = id;
                tempRideData.RideEssencePParamIDs = new List<int>();
                PParamData_One.Data_RideInfo tempPParamRideInfo = PParam.Instance.GetData_RideInfo(id);
                PParamData_One.Data_RideEssence tempRideEssence;
                tempRideEssence = PParam.Instance.GetData_RideEssence(tempPParamRideInfo.StartEssenceID1);
                PParamData_One.Data_RideEssence tempRideEssence2 = PParam.Instance.GetData_RideEssence(tempPParamRideInfo.StartEssenceID2);
                PParamData_One.Data_RideEssence tempRideEssence3 = PParam.Instance.GetData_RideEssence(tempPParamRideInfo.StartEssenceID3);
                tempRideData.RideEssencePParamIDs.Add(tempRideEssence.ID);
                tempRideData.RideEssencePParamIDs.Add(tempRideEssence2.ID);
                tempRideData.RideEssencePParamIDs.Add(tempRideEssence3.ID);
                tempRideData.EnchantLevel = 0;
                tempRideData.IsEquipped = false;
                tempRideData.IsLoad = false;

                ResrideDataList.Add(tempRideData);

                List<ItemData> rideItemList = new List<ItemData>();
                var tempRequireCount = tempPParamRideInfo.MaterialItemAmount;
                List<Item> packItemList = Account.Instance.ItemContainer.GetAllItemByPParam(tempPParamRideInfo.EvolutionMaterialItemID);
                for (int i = 0; i < packItemList.Count; i++)
                {
                    Shared.ItemData copyData = new Shared.ItemData();
                    rideItemList.Add(copyData);
                    packItemList[i].copyTo(ref copyData);

                    if(tempRequireCount > copyData.ItemStack)
                    {
                        tempRequireCount -= copyData.ItemStack;
                        copyData.ItemStack = 0;
                    }
                    else
                    {
                        copyData.ItemStack -= tempRequireCount;
                        break;
                    }
                }
                GameReceiver.ResActiveRideCallback = callback;
                _receiver.ResActiveRide(
						HostID.HostID_Server, 
						RmiContext.FastEncryptedReliableSend,
                        ResrideDataList,
                        rideItemList);
			});
        }

        public void ReqEnchantRide(long rid_idx, Action<List<RideData>,List<CostData>> callback)
        {
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
			{
                Shared.RideData rideData = Account.Instance.RideContainer.FindRideDataByServerIdx(rid_idx);

                Shared.RideData tempRideData = new Shared.RideData();
                tempRideData.Idx = rideData.Idx;
                tempRideData.PParamID = rideData.PParamID;
                tempRideData.EnchantLevel = (byte)(rideData.EnchantLevel + 1);
                tempRideData.IsEquipped = rideData.IsEquipped;
                tempRideData.IsLoad = rideData.IsLoad;
                tempRideData.RideEssencePParamIDs = new List<int>();
                for (int i = 0; i < rideData.RideEssencePParamIDs.Count; i++)
                {
                    tempRideData.RideEssencePParamIDs.Add(rideData.RideEssencePParamIDs[i]);
                }

                List<Shared.RideData> ResrideDataList = new List<Shared.RideData>();
                ResrideDataList.Add(tempRideData);

                List<Shared.CostData> tempCostList = new List<Shared.CostData>();
                int foo = 0;
                foo = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
                var currency = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);
                Shared.CostData fooCostData = new Shared.CostData();
                fooCostData.CostSet = new CostSet() { Amount = foo, Type = (byte)currency.Key };
                tempCostList.Add(fooCostData);

                GameReceiver.ResEnchantRideCallback = callback;
                _receiver.ResEnchantRide(
                    HostID.HostID_Server,
                    RmiContext.FastEncryptedReliableSend,
                    ResrideDataList,
                    tempCostList);
            });
        }

        public void ReqEvolutionRide(long ride_idx, Action<List<RideData>, List<ItemData>, List<CostData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                Shared.RideData rideDataToBeEvolutioned = Account.Instance.RideContainer.FindRideDataByServerIdx(ride_idx);

                PParamData_One.Data_RideInfo rideInfo = PParam.Instance.GetData_RideInfo(rideDataToBeEvolutioned.PParamID);
                PParamData_One.Data_RideInfo evolutionedRide = PParam.Instance.GetData_RideInfo(rideInfo.EvolutionRideID);

                Shared.RideData evolutionedRideData = new Shared.RideData();
                evolutionedRideData.Idx = rideDataToBeEvolutioned.Idx;
                evolutionedRideData.PParamID = evolutionedRide.ID;
                evolutionedRideData.EnchantLevel = 0;
                evolutionedRideData.IsEquipped = rideDataToBeEvolutioned.IsEquipped;
                evolutionedRideData.IsLoad = rideDataToBeEvolutioned.IsLoad;
                evolutionedRideData.RideEssencePParamIDs = new List<int>();
                evolutionedRideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(evolutionedRide.StartEssenceID1).ID);
                evolutionedRideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(evolutionedRide.StartEssenceID2).ID);
                evolutionedRideData.RideEssencePParamIDs.Add(PParam.Instance.GetData_RideEssence(evolutionedRide.StartEssenceID3).ID);

                List<Shared.RideData> evolutionedRideDataList = new List<Shared.RideData>();
                evolutionedRideDataList.Add(evolutionedRideData);

                List<Shared.ItemData> resultItemDataList = new List<Shared.ItemData>();
                Action<int, int> addItemData = (id, requireCount) =>
                {
                    List<Item> packItemList = Account.Instance.ItemContainer.GetAllItemByPParam(id);
                    for (int i = 0; i < packItemList.Count; ++i)
                    {
                        Shared.ItemData copyData = new Shared.ItemData();
                        resultItemDataList.Add(copyData);
                        packItemList[i].copyTo(ref copyData);

                        if (requireCount > copyData.ItemStack)
                        {
                            requireCount -= copyData.ItemStack;
                            copyData.ItemStack = 0;
                        }
                        else
                        {
                            copyData.ItemStack -= requireCount;
                            break;
                        }
                    }
                };

                addItemData(evolutionedRide.EvolutionMaterialItemID, evolutionedRide.MaterialItemAmount);

                var currency = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);
                List<Shared.CostData> costList = new List<Shared.CostData>();
                Shared.CostData costData = new Shared.CostData();
                costData.CostSet = new CostSet() { Amount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) - evolutionedRide.EvolutionNeedGold, Type = (byte)currency.Key };
                costList.Add(costData);

                GameReceiver.ResEvolutionRideCallback = callback;
                _receiver.ResEvolutionRide(
                    HostID.HostID_Server,
                    RmiContext.FastEncryptedReliableSend,
                    evolutionedRideDataList,
                    resultItemDataList,
                    costList);
            });
        }

        public void ReqGradeUpRideEssence(long ride_idx, int id, int count, Action<List<RideData>,List<ItemData>,List<CostData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                Shared.RideData rideData = Account.Instance.RideContainer.FindRideDataByServerIdx(ride_idx);

                Shared.RideData tempRideData = new Shared.RideData();
                tempRideData.Idx = rideData.Idx;
                tempRideData.PParamID = rideData.PParamID;
                tempRideData.EnchantLevel = rideData.EnchantLevel;
                tempRideData.IsEquipped = rideData.IsEquipped;
                tempRideData.IsLoad = rideData.IsLoad;
                tempRideData.RideEssencePParamIDs = new List<int>();

                int costGold = 0;
                Dictionary<int, int> requireMaterialCounts = new Dictionary<int, int>();

                
                for (int i = 0; i < rideData.RideEssencePParamIDs.Count; i++)
                {
                    if(rideData.RideEssencePParamIDs[i] == id)
                    {
                        PParamData_One.Data_RideEssence essence = PParam.Instance.GetData_RideEssence(id);

                        for (int ccc = 0; ccc < count; ccc++)
                        {
                            costGold += essence.EnchantNeedGold;
                            Action<int, int> addRequireMaterialCount = (materialItemID, requireCount) =>
                            {
                                if (requireMaterialCounts.ContainsKey(materialItemID))
                                {
                                    requireMaterialCounts[materialItemID] += requireCount;
                                }
                                else
                                {
                                    requireMaterialCounts.Add(materialItemID, requireCount);
                                }
                            };

                            addRequireMaterialCount(essence.MaterialItemID1, essence.MaterialItemAmount1);
                            addRequireMaterialCount(essence.MaterialItemID2, essence.MaterialItemAmount2);
                            addRequireMaterialCount(essence.MaterialItemID3, essence.MaterialItemAmount3);
                            addRequireMaterialCount(essence.MaterialItemID4, essence.MaterialItemAmount4);

                            essence = PParam.Instance.GetData_RideEssence(essence.PromotionEssenceID);
                        }
                        tempRideData.RideEssencePParamIDs.Add(essence.ID);
                    }
                    else
                    {
                        tempRideData.RideEssencePParamIDs.Add(rideData.RideEssencePParamIDs[i]);
                    }
                }

                List<Shared.RideData> ResrideDataList = new List<Shared.RideData>();
                ResrideDataList.Add(tempRideData);

                List<Shared.ItemData> resultItemDataList = new List<Shared.ItemData>();
                Action<int, int> addItemData = (materialItemID, requireCount) =>
                {
                    List<Item> packItemList = Account.Instance.ItemContainer.GetAllItemByPParam(materialItemID);
                    for (int i = 0; i < packItemList.Count; ++i)
                    {
                        Shared.ItemData copyData = new Shared.ItemData();
                        resultItemDataList.Add(copyData);
                        packItemList[i].copyTo(ref copyData);

                        if (requireCount > copyData.ItemStack)
                        {
                            requireCount -= copyData.ItemStack;
                            copyData.ItemStack = 0;
                        }
                        else
                        {
                            copyData.ItemStack -= requireCount;
                            break;
                        }
                    }
                };
                foreach (var pair in requireMaterialCounts)
                {
                    addItemData(pair.Key, pair.Value);
                }

                List<Shared.CostData> tempCostList = new List<Shared.CostData>();
                int foo = 0;
                foo = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) - costGold;
                var currency = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);
                Shared.CostData fooCostData = new Shared.CostData();
                fooCostData.CostSet = new CostSet() { Amount = foo, Type = (byte)currency.Key };
                tempCostList.Add(fooCostData);

                GameReceiver.ResGradeUpRideEssenceCallback = callback;
                _receiver.ResGradeUpRideEssence(HostID.HostID_Server,
                        RmiContext.FastEncryptedReliableSend,
                        ResrideDataList,
                        resultItemDataList,
                        tempCostList);
            });
        }

        public void ReqGradeUpRideElement(int ride_element_item_link_id, int count, Action<List<ItemData>, List<CostData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<Shared.ItemData> resultItemDataList = new List<Shared.ItemData>();
                Action<int, int> addItemData = (id, requireCount) =>
                {
                    List<Item> packItemList = Account.Instance.ItemContainer.GetAllItemByPParam(id);
                    for (int i = 0; i < packItemList.Count; ++i)
                    {
                        Shared.ItemData copyData = new Shared.ItemData();
                        resultItemDataList.Add(copyData);
                        packItemList[i].copyTo(ref copyData);

                        if (requireCount > copyData.ItemStack)
                        {
                            requireCount -= copyData.ItemStack;
                            copyData.ItemStack = 0;
                        }
                        else
                        {
                            copyData.ItemStack -= requireCount;
                            break;
                        }
                    }
                };

                PParamData_One.Data_Item item = PParam.Instance.GetData_Item(ride_element_item_link_id);
                PParamData_One.Data_RideElement requireData = PO.Logic.Ride.GetData_RideElementByElementID(item.ID);

                addItemData(requireData.MaterialElementID1, requireData.MaterialElementAmount1 * count);
                addItemData(requireData.MaterialElementID2, requireData.MaterialElementAmount2 * count);
                addItemData(requireData.MaterialElementID3, requireData.MaterialElementAmount3 * count);
                Shared.ItemData resultItemData = _createItem(item);
                resultItemData.ItemStack = count;
                resultItemDataList.Add(resultItemData);

                List<Shared.CostData> tempCostList = new List<Shared.CostData>();
                int foo = 0;
                foo = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) - requireData.NeedGold * count;
                var currency = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);
                Shared.CostData fooCostData = new Shared.CostData();
                fooCostData.CostSet = new CostSet() { Amount = foo , Type = (byte)currency.Key };
                tempCostList.Add(fooCostData);

                GameReceiver.ResGradeUpRideElementCallback = callback;
                _receiver.ResGradeUpRideElement(HostID.HostID_Server,
                        RmiContext.FastEncryptedReliableSend,
                        resultItemDataList,
                        tempCostList);
			});
        }

        public void ReqEquipRide(long try_equip_ride_idx,Action<List<RideData>> callback)
        {
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
			{
                List<Shared.RideData> rideDataList = new List<Shared.RideData>();

                // 이미 장착된 탈것 Unequip
                Shared.RideData unequipRideData = Account.Instance.RideContainer.EquippedRideData;
                if(unequipRideData != null)
                {
                    unequipRideData.IsEquipped = false;
                    //UnEquipping == UnLoading
                    unequipRideData.IsLoad = false;

                    rideDataList.Add(unequipRideData);
                }

                Shared.RideData equipRideData = Account.Instance.RideContainer.FindRideDataByServerIdx(try_equip_ride_idx);
                equipRideData.IsEquipped = true;
                rideDataList.Add(equipRideData);

                GameReceiver.ResEquipRideCallback = callback;
                _receiver.ResEquipRide(HostID.HostID_Server,
                        RmiContext.FastEncryptedReliableSend,
                        rideDataList);
            });
        }

        public void ReqUnEquipRide(long try_unequip_ride_idx , Action<List<RideData>> callback)
        {
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
			{
                List<Shared.RideData> rideDataList = new List<Shared.RideData>();

                Shared.RideData unequipRideData = Account.Instance.RideContainer.FindRideDataByServerIdx(try_unequip_ride_idx);
                unequipRideData.IsEquipped = false;
                rideDataList.Add(unequipRideData);

                GameReceiver.ResUnEquipRideCallback = callback;

                _receiver.ResUnEquipRide(
                    HostID.HostID_Server,
                    RmiContext.FastEncryptedReliableSend,
                    rideDataList);
			});
        }

		public void ReqLoadRide(long try_load_ride_idx, Action<List<RideData>> callback)
		{
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
			{
                Shared.RideData rideData = Account.Instance.RideContainer.FindRideDataByServerIdx(try_load_ride_idx);
                rideData.IsLoad = true;

                List<Shared.RideData> rideDataList = new List<Shared.RideData>();
                rideDataList.Add(rideData);
                
                GameReceiver.ResLoadRideCallback = callback;
                _receiver.ResLoadRide(
                        HostID.HostID_Server,
                        RmiContext.FastEncryptedReliableSend,
                        rideDataList);
            });
        }

		public void ReqUnLoadRide(long try_unload_ride_idx, Action<List<RideData>> callback)
		{
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
			{
                Shared.RideData rideData = Account.Instance.RideContainer.FindRideDataByServerIdx(try_unload_ride_idx);
                rideData.IsLoad = false;

                List<Shared.RideData> rideDataList = new List<Shared.RideData>();
                rideDataList.Add(rideData);

                GameReceiver.ResUnLoadRideCallback = callback;
                _receiver.ResUnLoadRide(
                        HostID.HostID_Server,
                        RmiContext.FastEncryptedReliableSend,
                        rideDataList);
			});
		}
        #endregion
        #region fairy
        public void ReqGetFairyList(Action<List<FairyData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<Shared.FairyData> ResfairyDataList = new List<Shared.FairyData>();

                GameReceiver.ResGetFairyListCallback = callback;
                _receiver.ResGetFairyList(
                        HostID.HostID_Server,
                        RmiContext.FastEncryptedReliableSend,
                        ResfairyDataList);
            });
        }
        public void ReqActiveFairy(int fairyPParamID, Action<FairyData, List<ItemData>, List<CostData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<FairyInfo> fairyInfos = Account.Instance.FairyContainer.FairyInfos;
                long currentMaxIdx = 0;

                for (int i = 0; i < fairyInfos.Count; i++)
                {
                    if (fairyInfos[i].IsObtained)
                    {
                        currentMaxIdx = currentMaxIdx < fairyInfos[i].DBData.FairyIdx ? fairyInfos[i].DBData.FairyIdx : currentMaxIdx;
                    }
                }

                Shared.FairyData ResfairyData = new Shared.FairyData();
                ResfairyData.FairyIdx = currentMaxIdx + 1;
                ResfairyData.PParamID = fairyPParamID;
                ResfairyData.IsEquipped = false;
                ResfairyData.energy = 0;
                ResfairyData.EnchantLevel = 1;
                ResfairyData.grade = 1;

                List<ItemData> itemDataList = new List<ItemData>();
                var fairyInfo = Account.Instance.FairyContainer.FindFairyInfoByPParamID(fairyPParamID);
                var tempRequireCount = fairyInfo.NeedFairyPartCnt;
                List<Item> packItemList = Account.Instance.ItemContainer.GetAllItemByPParam(fairyInfo.NeedFairyPartID);
                for (int i = 0; i < packItemList.Count; i++)
                {
                    Shared.ItemData copyData = new Shared.ItemData();
                    itemDataList.Add(copyData);
                    packItemList[i].copyTo(ref copyData);

                    if (tempRequireCount > copyData.ItemStack)
                    {
                        tempRequireCount -= copyData.ItemStack;
                        copyData.ItemStack = 0;
                    }
                    else
                    {
                        copyData.ItemStack -= tempRequireCount;
                        break;
                    }
                }

                var currency = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);
                List<Shared.CostData> costList = new List<Shared.CostData>();
                Shared.CostData costData = new Shared.CostData();
                costData.CostSet = new CostSet() { Amount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) - fairyInfo.NeedObtainGoldCost, Type = (byte)currency.Key };
                costList.Add(costData);

                GameReceiver.ResActiveFairyCallback = callback;
                _receiver.ResActiveFairy(
                        HostID.HostID_Server,
                        RmiContext.FastEncryptedReliableSend,
                        ResfairyData,
                        itemDataList,
                        costList);
            });
        }
        public void ReqEquipFairy(long fairyIdx, Action<List<FairyData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                FairyInfo tempData = Account.Instance.FairyContainer.FindFairyInfoByServerIdx(fairyIdx);
                Shared.FairyData EquippedFairyData = new Shared.FairyData();
                EquippedFairyData.FairyIdx = tempData.DBData.FairyIdx;
                EquippedFairyData.PParamID = tempData.DBData.PParamID;
                EquippedFairyData.energy = tempData.DBData.energy;
                EquippedFairyData.EnchantLevel = tempData.DBData.EnchantLevel;
                EquippedFairyData.grade = tempData.DBData.grade;
                EquippedFairyData.IsEquipped = true;

                List<Shared.FairyData> dataList = new List<Shared.FairyData>();
                dataList.Add(EquippedFairyData);

                FairyInfo tempData2 = Account.Instance.FairyContainer.EquippedFairyInfo;
                if (tempData2 != null)
                {
                    EquippedFairyData = new Shared.FairyData();
                    EquippedFairyData.FairyIdx = tempData2.DBData.FairyIdx;
                    EquippedFairyData.PParamID = tempData2.DBData.PParamID;
                    EquippedFairyData.energy = tempData2.DBData.energy;
                    EquippedFairyData.EnchantLevel = tempData2.DBData.EnchantLevel;
                    EquippedFairyData.grade = tempData2.DBData.grade;
                    EquippedFairyData.IsEquipped = false;

                    dataList.Add(EquippedFairyData);
                }
                GameReceiver.ResEquipFairyCallback = callback;
                _receiver.ResEquipFairy(
                        HostID.HostID_Server,
                        RmiContext.FastEncryptedReliableSend,
                        dataList);
            });
        }
        public void ReqUnEquipFairy(long fairyIdx, Action<List<FairyData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                FairyInfo tempData = Account.Instance.FairyContainer.FindFairyInfoByServerIdx(fairyIdx);
                Shared.FairyData EquippedFairyData = new Shared.FairyData();
                EquippedFairyData.FairyIdx = tempData.DBData.FairyIdx;
                EquippedFairyData.PParamID = tempData.DBData.PParamID;
                EquippedFairyData.energy = tempData.DBData.energy;
                EquippedFairyData.EnchantLevel = tempData.DBData.EnchantLevel;
                EquippedFairyData.grade = tempData.DBData.grade;
                EquippedFairyData.IsEquipped = false;

                List<Shared.FairyData> dataList = new List<Shared.FairyData>();
                dataList.Add(EquippedFairyData);

                GameReceiver.ResUnEquipFairyCallback = callback;
                _receiver.ResUnEquipFairy(
                        HostID.HostID_Server,
                        RmiContext.FastEncryptedReliableSend,
                        dataList);
            });
        }
        #endregion
    }
}
#endif
