/*
 * Answers fairy, agent, city-flight and guild requests on the client without a server round trip.
 * Each Req method builds the response data here, from the account's fairy, item and currency
 * containers, from the PParam agent table, or from fixed and random values. It stores the caller's
 * callback in the matching static slot on GameReceiver, then calls the matching Res method on
 * _receiver with HostID_Server and FastEncryptedReliableSend. Feed, enchant, evolution and
 * transport loading do this one frame later through CoroutineDelegate.nextFrame, while the other
 * requests do it inside the call. Agent timers live in _agentStartTimes, which ReqAgentDatas
 * allocates and ReqStartAgent writes, so ReqAgentDatas has to run before the first ReqStartAgent.
 */
using UnityEngine;
using System.Collections.Generic;
using Shared;
using System;
using Nettention.Proud;

namespace PO.Network
{
    public sealed partial class GameSender_Internal : IGameSender, ISender
    {
        /// <summary>
        /// Builds the fairy's state after feeding, plus the item stacks left over, and returns them
        /// as a one-element fairy list and a changed-item list through ResFeedFairy.
        /// </summary>
        public void ReqFeedFairy(long fairyIdx, List<FairyFeedItemData> fairyFeedItemDatas, System.Action<List<FairyData>, List<ItemData>> callback)
        {
            // The work is deferred to the next frame, so the callback runs after ReqFeedFairy has
            // already returned, never inside it.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // The fairy is looked up by its server index and dereferenced without a check, so
                // fairyIdx must name a fairy held in the account's FairyContainer.
                FairyInfo fairyInfo = Account.Instance.FairyContainer.FindFairyInfoByServerIdx(fairyIdx);

                // Starts from a field-by-field copy of the stored DB data, so only energy differs
                // from the current state once the loop below has run.
                FairyData fairyData = new FairyData();
                fairyData.FairyIdx = fairyInfo.DBData.FairyIdx;
                fairyData.PParamID = fairyInfo.DBData.PParamID;
                fairyData.energy = fairyInfo.DBData.energy;
                fairyData.EnchantLevel = fairyInfo.DBData.EnchantLevel;
                fairyData.grade = fairyInfo.DBData.grade;
                fairyData.IsEquipped = fairyInfo.DBData.IsEquipped;
                List<ItemData> changedItemDatas = new List<ItemData>();

                // Each feed entry both lowers item stacks and adds energy; entries are handled in
                // list order.
                for (int iterator = 0; iterator < fairyFeedItemDatas.Count; ++iterator) {
                    FairyFeedItemData feedItemData = fairyFeedItemDatas[iterator];
                    Item item = Account.Instance.ItemContainer.GetItemByIdx(feedItemData.ItemIdx);
                    // Equipment is taken from the single item named by ItemIdx, with its stack
                    // reduced by the fed amount; other categories are drawn from every item that
                    // shares the same PParamID.
                    if (item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment) {
                        ItemData itemData = new ItemData();
                        item.copyTo(ref itemData);
                        itemData.ItemStack -= feedItemData.stack;
                        changedItemDatas.Add(itemData);
                    } else {
                        // Spreads the requested count across all stacks of that PParam in list
                        // order, emptying earlier stacks first.
                        List<Item> items = Account.Instance.ItemContainer.GetAllItemByPParam(item.PParamID);
                        int stack = feedItemData.stack;
                        for (int itemIdx = 0; itemIdx < items.Count; ++itemIdx) {
                            if (stack <= 0)
                                break;
                            ItemData itemData = new ItemData();
                            items[itemIdx].copyTo(ref itemData);

                            // Example with stacks 3 and 5 and a request of 4: first stack
                            // remaining = -1, stack drops by 3 to 1, ItemStack becomes 0; second
                            // stack remaining = 4, stack drops by 1 to 0, ItemStack becomes 4; the
                            // next pass breaks.
                            int remaining = itemData.ItemStack - stack;
                            // The amount taken from this stack is its old size minus what is left
                            // (floored at 0), and that amount comes off the outstanding count.
                            stack -= Math.Max(itemData.ItemStack - Math.Max(remaining, 0), 0);
                            itemData.ItemStack = Math.Max(remaining, 0);
                            changedItemDatas.Add(itemData);
                        }
                    }

                    // Energy grows by the fed count times the FeedValue of the item named in the
                    // entry, even when the count was spread over several stacks.
                    fairyData.energy += feedItemData.stack * item.Data.FeedValue;
                }

                // Clamps total energy to the fairy's MaxEnergy, so feeding past the cap raises
                // energy no further while still consuming the items.
                fairyData.energy = Math.Min(fairyData.energy, fairyInfo.PParamData.MaxEnergy);

                List<FairyData> fairyDatas = new List<FairyData>();
                fairyDatas.Add(fairyData);

                // The callback is registered before the response call so that it is already in
                // place when that response is handled.
                GameReceiver.ResFeedFairyCallback = callback;
                _receiver.ResFeedFairy(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, fairyDatas, changedItemDatas);
            });
        }

        /// <summary>
        /// Raises the fairy's enchant level by count and returns the fairy, the reduced material
        /// stacks and the remaining gold balance through ResEnchantFairy.
        /// </summary>
        public void ReqEnchantFairy(long fairyIdx, int count, System.Action<FairyData, List<ItemData>, List<CostData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // As in feeding, fairyIdx must resolve to a fairy in the container, because the
                // result is used without a null check.
                FairyInfo fairyInfo = Account.Instance.FairyContainer.FindFairyInfoByServerIdx(fairyIdx);


                FairyData fairyData = new FairyData();
                fairyData.FairyIdx = fairyInfo.DBData.FairyIdx;
                fairyData.PParamID = fairyInfo.DBData.PParamID;
                fairyData.energy = fairyInfo.DBData.energy;
                // New level is current level plus count, narrowed to short.
                fairyData.EnchantLevel = (short)( fairyInfo.DBData.EnchantLevel + count );
                fairyData.grade = fairyInfo.DBData.grade;
                fairyData.IsEquipped = fairyInfo.DBData.IsEquipped;

                List<ItemData> itemDataList = new List<ItemData>();

                // Yields one level-info row per level being gained; its costs are summed below.
                List<PParam3.PParamData_One.Data_FairyLevelInfo> dataInfos = fairyInfo.NextUpgradeLevelInfos(count);

                int needGold = 0;
                Dictionary<int, int> needMaterialcounts = new System.Collections.Generic.Dictionary<int, int>();
                // Adds needCount to the running total for itemID, creating the entry on first
                // sight, so the same material asked for by several levels or slots is merged into
                // one total.
                Action<int, int> bookkeeping = (itemID, needCount) => 
                {
                    if (needMaterialcounts.ContainsKey(itemID))
                    {
                        needMaterialcounts[itemID] += needCount;
                    }
                    else
                    {
                        needMaterialcounts.Add(itemID, needCount);
                    }
                };

                // Example: two rows each costing 50 gold and 2 of item 100 give needGold = 100 and
                // needMaterialcounts[100] = 4.
                for (int iterator = 0; iterator < dataInfos.Count; ++iterator)
                {
                    var data = dataInfos[iterator];

                    needGold += data.NeedEnchantGoldCost;
                    bookkeeping(data.NeedEnchantItemID_01, data.NeedEnchantItemValue_01);
                    bookkeeping(data.NeedEnchantItemID_02, data.NeedEnchantItemValue_02);
                    bookkeeping(data.NeedEnchantItemID_03, data.NeedEnchantItemValue_03);
                }

                // Walks every stack of itemID in container order, recording a changed copy of each
                // stack it visits, and stops at the first stack that covers the rest of the count.
                Action<int, int> requireMaterials = (itemID, requireCount) => 
                {
                    var itemList = Account.Instance.ItemContainer.GetAllItemByPParam(itemID);
                    for (int itemIterator = 0; itemIterator < itemList.Count; itemIterator++)
                    {
                        var serverItemData = new ItemData();
                        itemDataList.Add(serverItemData);
                        var item = itemList[itemIterator];

                        item.copyTo(ref serverItemData);

                        // A stack smaller than what is still needed is emptied and the shortfall
                        // carries to the next stack; otherwise this stack absorbs the remainder
                        // and the walk ends.
                        if (requireCount > serverItemData.ItemStack)
                        {
                            requireCount -= serverItemData.ItemStack;
                            serverItemData.ItemStack = 0;
                        }
                        else
                        {
                            serverItemData.ItemStack -= requireCount;
                            break;
                        }
                    }
                };

                //필요한 양 만큼 아이템을 갱신한다
                foreach (var required in needMaterialcounts)
                {
                    // One walk per distinct material, because the totals were merged first.
                    requireMaterials(required.Key, required.Value);
                }

                // Maps Gold to its cost type; the Key of the result becomes the byte Type of the
                // cost entry.
                var convertCost = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);

                List<CostData> costSetList = new List<CostData>();
                CostData costSetData = new CostData();
                costSetData.CostSet = new CostSet();
                // Amount is the gold balance after paying, not the price: with 1000 gold held and
                // needGold = 300 it is 700.
                costSetData.CostSet.Amount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) - needGold;
                costSetData.CostSet.Type = (byte)convertCost.Key;
                costSetList.Add(costSetData);

                GameReceiver.ResEnchantFairyCallback = callback;
                _receiver.ResEnchantFairy(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, fairyData, itemDataList, costSetList);
            });
        }

        /// <summary>
        /// Raises the fairy's grade by one, resets its enchant level to 1, and returns it with the
        /// reduced materials and remaining gold through ResEvolutionFairy.
        /// </summary>
        public void ReqEvolutionFairy(long fairyIdx, System.Action<FairyData, List<ItemData>, List<CostData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                FairyInfo fairyInfo = Account.Instance.FairyContainer.FindFairyInfoByServerIdx(fairyIdx);

                FairyData fairyData = new FairyData();
                fairyData.FairyIdx = fairyInfo.DBData.FairyIdx;
                fairyData.PParamID = fairyInfo.DBData.PParamID;
                fairyData.energy = fairyInfo.DBData.energy;
                // Evolving always restarts the enchant level at 1, whatever it was before.
                fairyData.EnchantLevel = 1;
                // Grade goes up by exactly one and is narrowed to byte.
                fairyData.grade = (byte)( fairyInfo.DBData.grade + 1 );
                fairyData.IsEquipped = fairyInfo.DBData.IsEquipped;
                List<ItemData> itemDataList = new List<ItemData>();

                // Only the first row is read below, so this list must hold at least one entry.
                List<PParam3.PParamData_One.Data_FairyLevelInfo> dataInfos = fairyInfo.NextUpgradeLevelInfos(1);

                // Same stack-by-stack consumption as in ReqEnchantFairy: stacks are emptied in
                // order until one covers the rest of the count, and every stack visited is
                // recorded.
                Action<int, int> requireMaterials = (itemID, requireCount) => 
                {
                    var itemList = Account.Instance.ItemContainer.GetAllItemByPParam(itemID);
                    for (int itemIterator = 0; itemIterator < itemList.Count; itemIterator++)
                    {
                        var serverItemData = new ItemData();
                        itemDataList.Add(serverItemData);
                        var item = itemList[itemIterator];

                        item.copyTo(ref serverItemData);

                        if (requireCount > serverItemData.ItemStack)
                        {
                            requireCount -= serverItemData.ItemStack;
                            serverItemData.ItemStack = 0;
                        }
                        else
                        {
                            serverItemData.ItemStack -= requireCount;
                            break;
                        }
                    }
                };

                // The three material slots are consumed one after another, each as a separate
                // walk, with no merging of slots that name the same item.
                requireMaterials(dataInfos[ 0 ].NeedEnchantItemID_01, dataInfos[ 0 ].NeedEnchantItemValue_01);
                requireMaterials(dataInfos[ 0 ].NeedEnchantItemID_02, dataInfos[ 0 ].NeedEnchantItemValue_02);
                requireMaterials(dataInfos[ 0 ].NeedEnchantItemID_03, dataInfos[ 0 ].NeedEnchantItemValue_03);

                var convertCost = CurrencyContainer.ConvertToCostType( CurrencyType.Gold );

                List<CostData> costSetList = new List<CostData>();
                CostData costSetData = new CostData();
                costSetData.CostSet = new CostSet();
                // As with enchanting, Amount is the gold left after subtracting the first row's
                // cost, not the cost itself.
                costSetData.CostSet.Amount = Account.Instance.CurrencyContainer.GetCurrency( CurrencyType.Gold ) - dataInfos[ 0 ].NeedEnchantGoldCost;
                costSetData.CostSet.Type = (byte)convertCost.Key;
                costSetList.Add( costSetData );

                GameReceiver.ResEvolutionFairyCallback = callback;
                _receiver.ResEvolutionFairy(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, fairyData, itemDataList, costSetList);
            });
        }

        /// <summary>
        /// Hands path_prefab_name back to the caller unchanged through ResLoadTransport, one frame
        /// later.
        /// </summary>
        public void ReqLoadTransport(string path_prefab_name, System.Action<string> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ReqLoadTransportCallback = callback;
                _receiver.ResLoadTransport(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, path_prefab_name);
            });
        }

        /// <summary>
        /// Reports the four agents as level-1 entries with Types 1 to 4, and their remaining time
        /// when a run has been started.
        /// </summary>
        public void ReqAgentDatas(System.Action<List<AgentData>> callback)
        {
            // Allocates one start-time slot per agent on first use; a slot value of 0 marks an
            // agent that has not been started.
            if (_agentStartTimes == null)
                _agentStartTimes = new float[ 4 ];

            List<AgentData> agentData = new List<AgentData>();

            // Finds the agent-info row whose Level is 1; its CompleteTime_3 sets the run length
            // for every agent here.
            var data = PParam.FindData( PParam.Instance.GetAllData_AgentInfo(), v =>
            {
                if (v.Level == 1)
                    return true;
                return false;
            } );

            //광산 레벨 1
            var ad = new AgentData();
            ad.Level = 1;
            ad.Type = 1;
            // Index 0 is filled by the Mine case in ReqStartAgent.
            if(_agentStartTimes[ 0 ] != 0)
            {
                // Run length in seconds (CompleteTime_3 * 60) minus the seconds elapsed since the
                // start, measured with Time.fixedTime. Example: CompleteTime_3 = 10 and a start at
                // 100 read at 250 give 600 - 150 = 450; once elapsed time exceeds the run length
                // the value goes below zero.
                ad.RemainTime = data.CompleteTime_3 * 60 - (int)( UnityEngine.Time.fixedTime - _agentStartTimes[ 0 ] );
                ad.IsDone = true;
            }
            agentData.Add( ad );

            //사냥터 레벨 1
            ad = new AgentData();
            ad.Level = 1;
            ad.Type = 2;
            // Index 1 is filled by the Hunt case in ReqStartAgent.
            if (_agentStartTimes[ 1 ] != 0)
            {
                ad.RemainTime = data.CompleteTime_3 * 60 - (int)( UnityEngine.Time.fixedTime - _agentStartTimes[ 1 ] );
                ad.IsDone = true;
            }
            agentData.Add( ad );

            //의류 레벨 1
            ad = new AgentData();
            ad.Level = 1;
            ad.Type = 3;
            // Index 2 is filled by the Cloth case in ReqStartAgent.
            if (_agentStartTimes[ 2 ] != 0)
            {
                ad.RemainTime = data.CompleteTime_3 * 60 - (int)( UnityEngine.Time.fixedTime - _agentStartTimes[ 2 ] );
                ad.IsDone = true;
            }
            agentData.Add( ad );

            //학교 레벨 1
            ad = new AgentData();
            ad.Level = 1;
            ad.Type = 4;
            // Index 3 is filled by the Academy case in ReqStartAgent.
            if (_agentStartTimes[ 3 ] != 0)
            {
                ad.RemainTime = data.CompleteTime_3 * 60 - (int)( UnityEngine.Time.fixedTime - _agentStartTimes[ 3 ] );
                ad.IsDone = true;
            }
            agentData.Add( ad );

            // The list is always four entries long, in Type order 1 to 4.
            GameReceiver.ResAgentDatasCallback = callback;
            _receiver.ResAgentDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, agentData);
        }

        /// <summary>
        /// Starts the agent of the given type by stamping its start time and reports a full-length
        /// run with an empty cost list.
        /// </summary>
        public void ReqStartAgent(PParam3.PParamData_One.AgentType agentType, System.Action<List<CostData>, AgentData> callback)
        {
            // Stays default-initialized for an agentType outside the four cases below, and in that
            // case no start time is recorded.
            var resport = new AgentData();

            // Same level-1 agent-info lookup as ReqAgentDatas, so both methods agree on the run
            // length.
            var data = PParam.FindData( PParam.Instance.GetAllData_AgentInfo(), v =>
            {
                if (v.Level == 1)
                    return true;
                return false;
            } );

            // Each case writes to the _agentStartTimes slot at index Type - 1, the same slot
            // ReqAgentDatas reads; the array has to exist already, since only ReqAgentDatas
            // allocates it.
            switch (agentType)
            {
                case PParam3.PParamData_One.AgentType.AgentType_Mine:
                    resport.IsDone = true;
                    resport.Level = 1;
                    // A fresh start reports the whole run length in seconds, because no time has
                    // elapsed yet.
                    resport.RemainTime = data.CompleteTime_3 * 60;
                    resport.Type = 1;
                    // Recording fixedTime here is what later makes ReqAgentDatas report this agent
                    // as running.
                    _agentStartTimes[0] = UnityEngine.Time.fixedTime;
                    break;
                case PParam3.PParamData_One.AgentType.AgentType_Hunt:
                    resport.IsDone = true;
                    resport.Level = 1;
                    resport.RemainTime = data.CompleteTime_3 * 60;
                    resport.Type = 2;
                    _agentStartTimes[1] = UnityEngine.Time.fixedTime;
                    break;
                case PParam3.PParamData_One.AgentType.AgentType_Cloth:
                    resport.IsDone = true;
                    resport.Level = 1;
                    resport.RemainTime = data.CompleteTime_3 * 60;
                    resport.Type = 3;
                    _agentStartTimes[2] = UnityEngine.Time.fixedTime;
                    break;
                case PParam3.PParamData_One.AgentType.AgentType_Academy:
                    resport.IsDone = true;
                    resport.Level = 1;
                    resport.RemainTime = data.CompleteTime_3 * 60;
                    resport.Type = 4;
                    _agentStartTimes[3] = UnityEngine.Time.fixedTime;
                    break;
            }

            // Starting an agent reports no cost entries.
            List<CostData> costSetList = new List<CostData>();

            GameReceiver.ResStartAgentCallback = callback;
            _receiver.ResStartAgent(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, costSetList, resport);
        }

        /// <summary>
        /// Replies with the fixed values 1, 0 and false and empty item and cost lists for every
        /// agent type.
        /// </summary>
        public void ReqRewardAgent(PParam3.PParamData_One.AgentType agentType, Action<byte, int, bool, List<ItemData>, List<CostData>> callback)
        {
            List<ItemData> serverItemDataList = new List<ItemData>();
            List<CostData> costSetList = new List<CostData>();

            GameReceiver.ResRewardAgentCallback = callback;
            _receiver.ResRewardAgent(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, 1, 0, false, serverItemDataList, costSetList);
        }

        /// <summary>
        /// Replies with a response that carries no data.
        /// </summary>
        public void ReqCityFlightStart(int zoneIdx, int flightRoute, System.Action callback)
        {
            GameReceiver.ResCityFlightStartCallback = callback;
            _receiver.ResCityFlightStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }
        public void SendCityFlightMove(int zoneIdx, int flightRoute, Vector3 Position)
        {
        }
        public void SendCityFlightFinished(int zoneIdx, int flightRoute, Vector3 Position)
        {
        }
        /// <summary>
        /// Builds a single fixed guild record, with two admin HIDXs, and returns it with SUCCESS
        /// and 0.
        /// </summary>
        public void ReqGetMyGuildInfo(Action<Error_Guild, GuildData, int> callback)
        {
            GuildData data = new Shared.GuildData();
            data.GIDX = 1;
            data.GuildName = "테스트길드";
            data.EmblemSymbol = 40388;
            data.EmblemBackground = 40406;
            data.MasterHIDX = 6;
            data.MasterName = "";
            data.GuildLevel = 3;
            data.GuildPower = 1;
            data.Introduction = "길드소개";
            data.Notices = "길드공지";
            data.IsAutoAccepted = true;
            data.CreateUnixTime = 1261440000; // 예 : 2009년 12월 22일 = 1261440000;
            data.MemberCount = 5;
            data.GuildLimitLevel = 10;
            data.AdminHIDXs = new List<long>();
            data.AdminHIDXs.Add(5);
            data.AdminHIDXs.Add(8);

            GameReceiver.ResGetMyGuildInfoCallback = callback;
            _receiver.ResGetMyGuildInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Guild.SUCCESS, data, 0);
        }

        public void ReqGetRecommendGuildList(Action<List<GuildData>> callback)
        {
            // Registered first; the list that follows is built before the response is sent.
            GameReceiver.ResGetRecommendGuildListCallback = callback;

            // 길드리스트
            List<GuildData> RecommendGuildList = new List<GuildData>();

            int[] Symbols =
            {
                40384, 40385, 40386, 40387, 40388, 40389, 40390, 40391, 40392, 40393, 40394, 40395, 40396, 40397, 40398
            };

            int[] BackGrounds =
            {
                40399, 40400, 40401, 40402, 40403, 40404, 40405, 40406, 40407, 40408, 40409, 40410, 40411, 40412, 40413
            };
            for (int i = 0; i < 10; ++i)
            {
                GuildData data = new GuildData
                {
                    GIDX = i + 1,
                    GuildName = string.Format("길드_{0}", i),
                    EmblemSymbol = Symbols[UnityEngine.Random.Range(0, Symbols.Length)],
                    EmblemBackground = BackGrounds[UnityEngine.Random.Range(0, BackGrounds.Length)],
                    MasterHIDX = 0,
                    MasterName = string.Format("길드장_{0}", i),
                    GuildLevel = 3,
                    GuildPower = 1,
                    Introduction = string.Format("길드소개_{0}", i),
                    Notices = "길드공지",
                    IsAutoAccepted = UnityEngine.Random.Range(0, 2) == 0 ? true : false,
                    CreateUnixTime = 1261440000, // 예 : 2009년 12월 22일 = 1261440000;
                    MemberCount = UnityEngine.Random.Range(10, 20),
                    GuildLimitLevel = UnityEngine.Random.Range(1, 20)
                };
                RecommendGuildList.Add(data);
            }
            RecommendGuildList.Clear();
            _receiver.ResGetRecommendGuildList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, RecommendGuildList);
        }

        public void ReqSearchGuild(string like_guild_name, Action<List<GuildData>> callback)
        {
            // Replies with an empty result list.
            GameReceiver.ResSearchGuildCallback = callback;

            //길드 서치
            List<GuildData> GuildsearchList = new List<GuildData>();
            _receiver.ResSearchGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GuildsearchList);
        }

        /// <summary>
        /// Returns four accepted members with HIDX 5 to 8, built field by field.
        /// </summary>
        public void ReqGetMyGuildMemberList(Action<List<GuildMemberData>> callback)
        {
            GameReceiver.ResGetMyGuildMemberListCallback = callback;

            // 길드멤버리스트
            List<GuildMemberData> GuildMemberList = new List<GuildMemberData>();
            GuildMemberData guildmemberdata = new Shared.GuildMemberData();
            guildmemberdata.GuildMemberState = GuildMemberState.Accepted;
            guildmemberdata.HeroDisplayData = new Shared.HeroDisplayData();
            guildmemberdata.HeroDisplayData.HIDX = 5;
            guildmemberdata.HeroDisplayData.HeroPParamID = 1;
            guildmemberdata.HeroDisplayData.HeroLevel = 34;
            guildmemberdata.HeroDisplayData.HeroName = "길드원1";
            guildmemberdata.DonationWeekly = 3;
            guildmemberdata.AccDonation = 1000;
            guildmemberdata.WarPoint = 1000;
            guildmemberdata.UnixTime = 0;
            guildmemberdata.BattlePower = 1;
            GuildMemberList.Add(guildmemberdata);

            guildmemberdata = new Shared.GuildMemberData();
            guildmemberdata.GuildMemberState = GuildMemberState.Accepted;
            guildmemberdata.HeroDisplayData = new Shared.HeroDisplayData();
            guildmemberdata.HeroDisplayData.HIDX = 6;
            guildmemberdata.HeroDisplayData.HeroPParamID = 2;
            guildmemberdata.HeroDisplayData.HeroLevel = 45;
            guildmemberdata.HeroDisplayData.HeroName = "길드원2";
            guildmemberdata.DonationWeekly = 3;
            guildmemberdata.AccDonation = 1000;
            // WarPoint is not assigned for this member, so it keeps its default value.
            guildmemberdata.UnixTime = 43512;
            guildmemberdata.BattlePower = 5;
            GuildMemberList.Add(guildmemberdata);

            guildmemberdata = new Shared.GuildMemberData();
            guildmemberdata.GuildMemberState = GuildMemberState.Accepted;
            guildmemberdata.HeroDisplayData = new Shared.HeroDisplayData();
            guildmemberdata.HeroDisplayData.HIDX = 7;
            guildmemberdata.HeroDisplayData.HeroPParamID = 1;
            guildmemberdata.HeroDisplayData.HeroLevel = 21;
            guildmemberdata.HeroDisplayData.HeroName = "길드원3";
            guildmemberdata.DonationWeekly = 3;
            guildmemberdata.AccDonation = 12000;
            guildmemberdata.UnixTime = 56133;
            guildmemberdata.BattlePower = 2;
            GuildMemberList.Add(guildmemberdata);

            guildmemberdata = new Shared.GuildMemberData();
            guildmemberdata.GuildMemberState = GuildMemberState.Accepted;
            guildmemberdata.HeroDisplayData = new Shared.HeroDisplayData();
            guildmemberdata.HeroDisplayData.HIDX = 8;
            guildmemberdata.HeroDisplayData.HeroPParamID = 1;
            guildmemberdata.HeroDisplayData.HeroLevel = 14;
            guildmemberdata.HeroDisplayData.HeroName = "길드원4";
            guildmemberdata.DonationWeekly = 3;
            guildmemberdata.AccDonation = 12000;
            guildmemberdata.UnixTime = 23452346;
            guildmemberdata.BattlePower = 57;
            GuildMemberList.Add(guildmemberdata);

            _receiver.ResGetMyGuildMemberList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GuildMemberList);
        }

        /// <summary>
        /// Replies with an empty applicant list.
        /// </summary>
        public void ReqGetMyGuildApplicantList(Action<List<GuildMemberData>> callback)
        {
            GameReceiver.ResGetMyGuildApplicantListCallback = callback;
            // 가입신청자리스트
            List<GuildMemberData> Applicant = new List<GuildMemberData>();
            _receiver.ResGetMyGuildApplicantList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Applicant);
        }

        /// <summary>
        /// Replies with SUCCESS, a guild index of 1 and no cost entries.
        /// </summary>
        public void ReqCreateGuild(string guild_name, int emblem_symbol, int emblem_background, 
            Action<Error_Guild, long, List<CostData>> callback)
        {
            GameReceiver.ResCreateGuildCallback = callback;
            _receiver.ResCreateGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Guild.SUCCESS, 1, new List<CostData>());
        }

        /// <summary>
        /// Replies with SUCCESS and a default-constructed GuildData.
        /// </summary>
        public void ReqJoinToGuild(long guild_idx, Action<Error_Guild, GuildData> callback)
        {
            GameReceiver.ResJoinToGuildCallback = callback;
            GuildData jointoguild = new GuildData();
            _receiver.ResJoinToGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Guild.SUCCESS, jointoguild);
        }

        /// <summary>
        /// Each of the guild actions from here on answers with a fixed SUCCESS result and no
        /// further data, apart from the zero values some of them also send.
        /// </summary>
        public void ReqAcceptGuildApplication(long applicant_idx, Action<Error_Guild> callback)
        {
            GameReceiver.ResAcceptGuildApplicationCallback = callback;
            _receiver.ResAcceptGuildApplication(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Guild.SUCCESS);
        }

        public void ReqDeclineGuildApplication(long applicant_idx, Action<Error_Guild> callback)
        {
            GameReceiver.ResDeclineGuildApplicationCallback = callback;
            _receiver.ResDeclineGuildApplication(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Guild.SUCCESS);
        }

        public void ReqAllDeclineGuildApplication(Action<Error_Guild> callback)
        {
            GameReceiver.ResAllDeclineGuildApplicationCallback = callback;
            _receiver.ResAllDeclineGuildApplication(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Guild.SUCCESS);
        }

        public void ReqLeaveGuild(Action<Error_Guild> callback)
        {
            GameReceiver.ResLeaveGuildCallback = callback;
            _receiver.ResLeaveGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Guild.SUCCESS);
        }

        public void ReqDisbandGuild(Action callback)
        {
            GameReceiver.ResDisbandGuildCallback = callback;
            _receiver.ResDisbandGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

        /// <summary>
        /// Replies with SUCCESS and zero for both int results.
        /// </summary>
        public void ReqExpelGuildMember(long member_idx, Action<Error_Guild, int, int> callback)
        {
            GameReceiver.ResExpelGuildMemberCallback = callback;
            _receiver.ResExpelGuildMember(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Guild.SUCCESS, 0, 0);
        }

        public void ReqChangeGuildNotice(string notice, Action<Error_Guild> callback)
        {
            GameReceiver.ResChangeGuildNoticeCallback = callback;
            _receiver.ResChangeGuildNotice(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Guild.SUCCESS);
        }

        /// <summary>
        /// Replies with a response that carries no data.
        /// </summary>
        public void ReqChangeGuildInfomation(bool auto_accept, int limit_level, string introduction, Action callback)
        {
            GameReceiver.ResChangeGuildInfomationCallback = callback;
            _receiver.ResChangeGuildInfomation(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

        public void ReqTurnOverGuildMaster(string prefix, long admin_idx, Action<Error_Guild> callback)
        {
            GameReceiver.ResTurnOverGuildMasterCallback = callback;
            _receiver.ResTurnOverGuildMaster(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Guild.SUCCESS);
        }

        public void ReqChangeGuildAdmin(long member_idx, Action<Error_Guild> callback)
        {
            GameReceiver.ResChangeGuildAdminCallback = callback;
            _receiver.ResChangeGuildAdmin(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Guild.SUCCESS);
        }

        /// <summary>
        /// Returns 16 news entries with MemberHIDX 0 to 15 and random types and times.
        /// </summary>
        public void ReqGetMyGuildNewsList(Action<List<GuildNewsData>> callback)
        {
            List<GuildNewsData> guildNewsDataList = new List<Shared.GuildNewsData>();

            for (int i = 0; i < 16; ++i)
            {
                GuildNewsData guildNewsData = new GuildNewsData();
                // Random.Range with int arguments excludes the upper bound, so the + 1 lets the
                // type land anywhere from Create to Expel inclusive, as long as the enum values in
                // that span are contiguous.
                guildNewsData.GuildNewsType = (GuildNewsType)UnityEngine.Random.Range((int)GuildNewsType.Create, (int)GuildNewsType.Expel + 1);
                guildNewsData.MemberHIDX = i;
                guildNewsData.MemberName = "길드원_" + i;
                // Random time in [0, Int32.MaxValue), since the int upper bound is exclusive.
                guildNewsData.UnixTime = UnityEngine.Random.Range(0, System.Int32.MaxValue);

                guildNewsDataList.Add(guildNewsData);
            }

            GameReceiver.ResGetMyGuildNewsListCallback = callback;
            _receiver.ResGetMyGuildNewsList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, guildNewsDataList);
        }

        /// <summary>
        /// Returns five active buffs with SkillID 1 to 5.
        /// </summary>
        public void ReqGetActivedGuildSkill(Action<List<ActiveBuffData>> callback)
        {
            List<ActiveBuffData> dummyDataList_for_getActiveBuffData = new List<ActiveBuffData>();

            for (int i = 0; i < 5; ++i)
            {
                ActiveBuffData data = new ActiveBuffData();
                data.SkillID = i + 1;
                // Elapsed time falls in 50 to 179, since the int upper bound is exclusive.
                data.ElapsedTime = UnityEngine.Random.Range(50, 180);

                dummyDataList_for_getActiveBuffData.Add(data);
            }

            GameReceiver.ResGetActivedGuildSkillCallback = callback;
            _receiver.ResGetActivedGuildSkill(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, dummyDataList_for_getActiveBuffData);
        }

        /// <summary>
        /// Replies with SUCCESS, 0 and a default ActiveBuffData.
        /// </summary>
        public void ReqActiveGuildSkill(int linkID, Action<Error_Guild, int, ActiveBuffData> callback)
        {
            GameReceiver.ResActiveGuildSkillCallback = callback;
            _receiver.ResActiveGuildSkill(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Guild.SUCCESS, 0, new ActiveBuffData());
        }

        /// <summary>
        /// Replies with an empty donation-info list and 0.
        /// </summary>
        public void ReqGetMyGuildDonateInfo(Action<List<GuildDonationInfo>, int> callback)
        {
            GameReceiver.ResGetMyGuildDonateInfoCallback = callback;
            _receiver.ResGetMyGuildDonateInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new List<GuildDonationInfo>(), 0);
        }

        /// <summary>
        /// Replies with an empty cost list and 0.
        /// </summary>
        public void ReqDonateGuild(int linkID, Action<List<CostData>, int> callback)
        {
            GameReceiver.ResDonateGuildCallback = callback;
            _receiver.ResDonateGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new List<CostData>(), 0);
        }

        public void ReqLevelUpGuild(Action callback)
        {
            GameReceiver.ResLevelUpGuildCallback = callback;
            _receiver.ResLevelUpGuild(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
        }

        /// <summary>
        /// Replies with 0 as the emblem result.
        /// </summary>
        public void ReqChangeGuildEmblem(int symbolLinkID, int backLinkID, Action<int> callback)
        {
            GameReceiver.ResChangeGuildEmblemCallback = callback;
            _receiver.ResChangeGuildEmblem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, 0);
        }

        public void ReqCancelGuildApply(long guildIDX, Action<Error_Guild> callback)
        {
            GameReceiver.ResCancelGuildApplyCallback = callback;
            _receiver.ResCancelGuildApply(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Guild.SUCCESS);
        }

        /// <summary>
        /// Sends the player to a town map picked by alliance: Arkand goes to the Arkand town, and
        /// every other alliance goes to the Gloria town.
        /// </summary>
        public void Req_EscapeGuildTerritory(Action<ErrorResult, int> callback)
        {
            PParam3.PParamData_One._ID_Map locationID = Account.Instance.CurrentAlliance == AllianceType.Arkand ? PParam3.PParamData_One._ID_Map.ArkandTown_04_Alliance_01 : PParam3.PParamData_One._ID_Map.GloriaTown_04_Alliance_01;

            GameReceiver.ResEscapeGuildTerritoryCallback = callback;
            // The chosen map enum is sent as its int value alongside SUCCESS.
            _receiver.Res_EscapeGuildTerritory(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, (int)locationID);
        }

        /// <summary>
        /// Replies with SUCCESS and a default-constructed GuildData.
        /// </summary>
        public void Req_UsurpTheGuildMaster(Action<Error_Guild, GuildData> callback)
        {
            GameReceiver.ResUsurpTheGuildMasterCallback = callback;
            _receiver.Res_UsurpTheGuildMaster(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Guild.SUCCESS, new GuildData());
        }

        /// <summary>
        /// Replies with zero for both values.
        /// </summary>
        public void ReqGuildRankBattlePowerData(Action<int, int> callback)
        {
            GameReceiver.ResGuildRankBattlePowerDataCallback = callback;
            _receiver.ResGuildRankBattlePowerData(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, 0, 0);
        }
    }
}
