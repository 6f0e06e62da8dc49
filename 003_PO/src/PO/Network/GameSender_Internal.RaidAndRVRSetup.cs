/*
 * Produces scripted server traffic without a server by calling the receiver's Send methods
 * directly and scheduling later calls on the CoroutineDelegate timer helper. The raid setup plays
 * a boss event from its notices, through ten boss-status updates, to a clear result. The RVR
 * capture setup builds results for each alliance and schedules random kill/assist notices. The
 * occupy setup steps the occupy mode through its phases and hands a built result to RVROccupy. The
 * gimmick helper replays a hit sequence on one object, and the shop helper turns parameter-table
 * rows into ShopGoods.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using PParamDTO;
using UnityEngine;
using Newtonsoft.Json;
using Shared;


namespace PO.Network
{
    public sealed partial class GameSender_Internal : IGameSender
    {
        #region Raid
        /// <summary>
        /// Schedules the whole raid at fixed offsets from the call: notices at t=5 and t=7, the
        /// event opening at t=9, ten boss-status updates from t=10 to t=19, and the close plus
        /// clear result at t=22. Everything runs from timers, so the method returns at once and the
        /// receiver must stay usable until the last timer fires.
        /// </summary>
        private static void _SetupFieldRaidInfo(GameReceiver receiver)
        {
            // The two notices use the same boss event ID and differ only in their last argument:
            // 120, then 60.
            var ev1_timer = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(5.0f, () =>
            {
                PParam.Instance.GetData_BossEventInfo(203857);
                receiver.SendBossEventMsgNotify(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, 203857, 120);
            });
            var ev10_timer = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(7.0f, () =>
            {
                PParam.Instance.GetData_BossEventInfo(203857);
                receiver.SendBossEventMsgNotify(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, 203857, 60);
            });
            var ev60_timer = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(9.0f, () =>
            {
                PParam.Instance.GetData_BossEventInfo(203857);
                // Opens the event with RemainTime 50 before the boss-status updates begin.
                receiver.SendBossEvent(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, new BossEventData() { BossEventID = 203857, BossEventState = BossEventState.Open, RemainTime = 50 });
            });


            // Every timer closure below captures this one variable, not a copy per loop pass. Each
            // firing uses its current value and then increments it, so the values sent depend on
            // the order the timers fire, not on i.
            int count = 0;
            for (int i = 0; i < 10; ++i)
            {
                // bossEventPParam is declared inside the loop, so each closure keeps its own
                // reference; only its MonsterID is read when the timer fires.
                var bossEventPParam = PParam.Instance.GetData_BossEventInfo(203857);
                // Delays run from 10 to 19. Firing k (from 0) sends 500000 - k*50000 against a
                // fixed 500000, plus k*20000 and k*30000. The third firing sends 400000, 500000,
                // 40000, 60000, and the tenth brings the first value down to 50000.
                var fMgr = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(10.0f + (1 * i), () =>
                {
                    receiver.SendRaidBossInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, bossEventPParam.MonsterID,
                                                                   500000 - count * 50000, 500000, count * 20000, count * 30000);
                    ++count;
                });
            }

            // Fires at t=22, three units after the last status update at t=19, so the result
            // follows all ten updates.
            var c_fMgr = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(22.0f, () =>
            {
                RaidBossResult result = new RaidBossResult();
                result.eventID = 203857;
                result.isClear = true;

                var eventPParam = PParam.Instance.GetData_BossEventInfo(result.eventID);
                PParam.Instance.GetData_FieldRaidReward(eventPParam.Reward);

                result.arkandTotalDamage = 500000;
                result.belzabueTotalDamage = 1000000;
                // Both alliances get ten rank rows built the same way. They differ only in the
                // name prefix, the alliance checked for slot 0, and HeroPParamID: 1918 for Arkand,
                // 1919 for Belzabue.
                result.arkandRankDatas = new List<RaidBosssRankData>();
                for (int i = 0; i < 10; ++i)
                {
                    int hidx = i;
                    string name = "아칸드" + i;
                    // Slot 0 shows the player's own hero only when the player belongs to this
                    // alliance. Otherwise every slot is a generated row whose HIDX equals its
                    // index.
                    if (i == 0 && Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
                    {
                        hidx = (int)Singleton<Account>.Instance.CurrentHeroData.HIDX;
                        name = Singleton<Account>.Instance.CurrentHeroData.HeroName;
                    }

                    // Rank is i+1 and Damage is 10000-i, so row 0 is rank 1 with 10000 and row 9
                    // is rank 10 with 9991; HeroLevel is the index.
                    result.arkandRankDatas.Add(new RaidBosssRankData
                    {
                        Rank = i + 1,
                        Damage = 10000 - i,
                        HeroDisplayData = new HeroDisplayData
                        {
                            HIDX = hidx,
                            HeroLevel = (Int16)i,
                            HeroName = name,
                            HeroPParamID = 1918
                        }
                    });
                }

                result.belzabueRankDatas = new List<RaidBosssRankData>();
                for (int i = 0; i < 10; ++i)
                {
                    int hidx = i;
                    string name = "벨자브" + i;
                    // Same slot-0 rule as the Arkand list, checked against Belzabue.
                    if (i == 0 && Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
                    {
                        name = Singleton<Account>.Instance.CurrentHeroData.HeroName;
                        hidx = (int)Singleton<Account>.Instance.CurrentHeroData.HIDX;
                    }

                    result.belzabueRankDatas.Add(new RaidBosssRankData
                    {
                        Rank = i + 1,
                        Damage = 10000 - i,
                        HeroDisplayData =
                    new HeroDisplayData
                    {
                        HIDX = hidx,
                        HeroLevel = (Int16)i,
                        HeroName = name,
                        HeroPParamID = 1919
                    }
                    });
                }

                // The event is closed before the clear result is sent, so handlers see the Close
                // state first.
                receiver.SendBossEvent(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, new BossEventData() { BossEventID = 203857, BossEventState = BossEventState.Close, RemainTime = 200 });
                receiver.SendRaidBossClearInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, result);
            });
        }
        #endregion


        #region RVR
        /// <summary>
        /// Builds two capture results, alliance 1 as winner and alliance 2 as loser, with 20 heroes
        /// each. It then schedules ten random kill/assist notices at t=1 through t=10.
        /// </summary>
        private static void _SetupRVRCapture(GameReceiver receiver, Int64 hero_idx, int unit_idx)
        {
            // hidx runs across both alliances, so heroes get HIDX and UnitIdx 0..19 in the first
            // result and 20..39 in the second.
            int hidx = 0;
            List<CaptureResult> captureResultList = new List<CaptureResult>();
            for (int i = 0; i < 2; ++i)
            {
                CaptureResult captureResult = new CaptureResult();
                // AllianceType is i+1, giving 1 then 2; only the first result is marked GCT_Win.
                captureResult.AllianceType = (byte)(i + 1);
                captureResult.ClearType = (i == 0) ? (byte)PParam3.PParamData_One.GameClearType.GCT_Win : (byte)PParam3.PParamData_One.GameClearType.GCT_Lose;
                // The int overload of Random.Range excludes its upper bound, so this yields
                // 100..999.
                captureResult.TotalDragonBloodPoint = UnityEngine.Random.Range(100, 1000);
                captureResult.CaptureHeroList = new List<CaptureHeroResult>();
                PParam3.PParamData_One.Data_RVRReward rewardData_win = PParam.Instance.GetData_RVRReward(50657);
                captureResult.RewardIdx = rewardData_win.Reward_Win;
                captureResult.RVRRewadType = 0;
                // Both results read the same reward row. The winner gets Reward_Win with type 0,
                // and the loser gets Reward_Join with type 1.
                if (captureResult.ClearType == (byte)PParam3.PParamData_One.GameClearType.GCT_Win)
                {
                    captureResult.RewardIdx = rewardData_win.Reward_Win;
                    captureResult.RVRRewadType = 0;
                }
                else
                {
                    captureResult.RewardIdx = rewardData_win.Reward_Join;
                    captureResult.RVRRewadType = 1;
                }

                for (int j = 0; j < 20; ++j)
                {
                    CaptureHeroResult captureHeroResult = new CaptureHeroResult();
                    captureHeroResult.HIDX = hidx;
                    // Picks 1918, 1919 or 1920, because the upper bound 1921 is excluded.
                    captureHeroResult.HeroPParamID = UnityEngine.Random.Range(1918, 1921);
                    captureHeroResult.UnitIdx = hidx;

                    // i + j is 0 only for the first hero of the first result, which takes the
                    // player's hero name. Every other hero is named from its hidx.
                    if (i + j == 0)
                    {
                        captureHeroResult.HeroName = Singleton<Account>.Instance.CurrentHeroData.HeroName;
                    }
                    else
                    {
                        captureHeroResult.HeroName = "아무개_" + hidx;
                    }

                    captureResult.CaptureHeroList.Add(captureHeroResult);
                    ++hidx;
                }
                captureResultList.Add(captureResult);
            }

            for (int i = 0; i < 10; ++i)
            {
                // i only sets the delay, 1 to 10; each closure draws fresh random values when it
                // fires.
                var mgr = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1 + i, () =>
                {
                    List<int> list = new List<int>();
                    for (int j = 0; j < 3; j++)
                    {
                        // Random.Range(0, 40) gives 0..39, the same span as the hidx values
                        // assigned above; the three values may repeat.
                        list.Add(UnityEngine.Random.Range(0, 40));
                    }
                    receiver.Send_KillAssistInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, UnityEngine.Random.Range(0, 40), list);
                });
            }
        }
        #endregion


        #region RVR_Occupy
        /// <summary>
        /// Drives the occupy mode on a timeline. It resets the strategy gimmicks and sends
        /// SetLeaderDelay at once. At t=2 it sends PlanReadying and the leader assignment, at t=5
        /// the game start, and at t=TotalPlayTime+PalnTime the end state and the final result.
        /// </summary>
        private static void _SetupRVROccupy(GameReceiver receiver)
        {
            int unit_idx = Singleton<Account>.Instance.CurrentUnitIdx;
            int CurrentAllianceIDX = (int)Singleton<Account>.Instance.CurrentAlliance;
            List<Gimmick_Strategy> strategyList = Singleton<GimmickManager>.Instance.GetGimmickList<Gimmick_Strategy>();
            // Each strategy gimmick except the AncientPower ones is reset to NONE with alliance 0,
            // using the unit index read when this method is called.
            for (int i = 0; i < strategyList.Count; i++)
            {
                Gimmick_Strategy strategy = strategyList[i];
                if (strategy.GetGimmickType() == GimmickType.AncientPower)
                    continue;
                receiver.Send_Obj_StateUpdate(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, strategy.GetGimmickIdx(), strategy.GetGimmickPParamID(), unit_idx, 0, Obj_Handing_State.NONE, 0);
            }

            // Each phase's remaining time comes from these values. PlanReadying at t=2 reports
            // 5-2=3, the units left until the start timer at t=5.
            int PalnTime = 5;
            int SetLeaderTime = 2;
            int TotalPlayTime = 1000000;
            int RemainEndTime = 10;
            receiver.Send_Occupy_Progress_State(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Occupy_ModeState.SetLeaderDelay, PalnTime);

            var timer1 = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(SetLeaderTime, () =>
            {
                receiver.Send_Occupy_Progress_State(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Occupy_ModeState.PlanReadying, (PalnTime - SetLeaderTime));
            });
            var timer2 = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(PalnTime, () =>
            {
                // The end timer is set to TotalPlayTime + PalnTime, 1000005, so the game ends only
                // after the full play time reported here.
                receiver.Send_Occupy_Progress_State(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Occupy_ModeState.StartGameing, TotalPlayTime);
                receiver.SendDragonBloodPoint(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, 1, 3000);

                //임시 공성/파성 시작시점에 공격석가동
                Gimmick strategy = strategyList.Find(v => { return v.GimmickID == PParam3.PParamData_One._ID_Gimmick.GM_RVR_2_Catapult_Arkand; });
                // List.Find returns the first gimmick with the catapult ID from the list captured
                // at setup time. The hit update sends fixed values 15, 0 and 40.
                receiver.Send_Gimmick_HitUpdate(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, 15, strategy.GetGimmickPParamID(), Singleton<Account>.Instance.CurrentUnitIdx, 0, 40);

            });
            // Both alliances' results are built only when this timer fires, so Account values such
            // as the current alliance and HIDX are read at that moment.
            var timer3 = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(TotalPlayTime + PalnTime, () =>
            {
                receiver.Send_Occupy_Progress_State(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Occupy_ModeState.GameEnding, RemainEndTime);

                List<OccupyResult> resultList = new List<OccupyResult>();
                OccupyResult result = new OccupyResult();
                result.ClearType = (Byte)PParam3.PParamData_One.GameClearType.GCT_Lose;
                result.AllianceType = (byte)AllianceType.Arkand;
                // Each alliance gets 20 rows. Row 0 is always the leader, and it carries the
                // player's HIDX only when the player is in that alliance; otherwise it gets 1134
                // like every other row.
                for (Int16 i = 0; i < 20; ++i)
                {
                    OccupyHeroResult res2 = new OccupyHeroResult();
                    if (i == 0 && Singleton<Account>.Instance.CurrentAlliance == (AllianceType)result.AllianceType)
                    {
                        res2.HIDX = Singleton<Account>.Instance.CurrentHeroData.HIDX;
                    }
                    else
                    {
                        res2.HIDX = 1134;
                    }
                    if (i == 0)
                        res2.bLeader = true;

                    // Values grow by 10 per row. For i=3 the Arkand row gets joinPoint 41 and
                    // KillCount 63 (the later assignment), and all values fit in Int16.
                    res2.joinPoint = (Int16)(11 + i * 10);
                    res2.KillCount = (Int16)(22 + i * 10);
                    res2.nRole = 2;
                    res2.KillCount = (Int16)(33 + i * 10);
                    res2.HeroName = string.Format("111{0}", i + 1);
                    result.OccupyHeroList.Add(res2);
                }
                // Arkand is recorded as the loser with 1000 points, and Belzabue below as the
                // winner with 3000.
                result.TotalDragonBloodPoint = 1000;
                resultList.Add(result);

                result = new OccupyResult();
                result.AllianceType = (byte)AllianceType.Belzabue;
                result.ClearType = (byte)PParam3.PParamData_One.GameClearType.GCT_Win;
                for (int i = 0; i < 20; ++i)
                {
                    OccupyHeroResult res2 = new OccupyHeroResult();
                    res2 = new OccupyHeroResult();
                    if (i == 0 && Singleton<Account>.Instance.CurrentAlliance == (AllianceType)result.AllianceType)
                    {
                        res2.HIDX = Singleton<Account>.Instance.CurrentHeroData.HIDX;
                    }
                    else
                    {
                        res2.HIDX = 1134;
                    }

                    if (i == 0)
                        res2.bLeader = true;
                    // Belzabue rows start higher: for i=3, joinPoint is 129 and KillCount 107.
                    // Names use the index without the +1 that Arkand names add.
                    res2.joinPoint = (Int16)(99 + i * 10);
                    res2.KillCount = (Int16)(88 + i * 10);
                    res2.nRole = 1;
                    res2.KillCount = (Int16)(77 + i * 10);
                    res2.HeroName = string.Format("bezabuee{0}", i);
                    result.OccupyHeroList.Add(res2);
                }
                result.TotalDragonBloodPoint = 3000;
                resultList.Add(result);
                
                // The result goes straight to RVROccupy, not through the receiver, with the play
                // time passed along.
                PO.Logic.RVROccupy.Received_Occupy_Result("0", resultList, TotalPlayTime, Guild_Contents.Occupy);

            });
            // Fires at t=2 together with PlanReadying and sends the player's current hero and
            // alliance as the leader set.
            var timer4 = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2, () =>
            {
                receiver.Send_Occupy_Leader_Set(HostID.HostID_None, RmiContext.FastEncryptedReliableSend,Singleton<Account>.Instance.CurrentHeroData.HIDX ,(byte)Singleton<Account>.Instance.CurrentAlliance);
            });

        }
        #endregion


        #region Field_GimmickHit
        /// <summary>
        /// Replays object handling for one gimmick: an immediate state update, a run of hit updates
        /// from the interval helper, and on completion a reset and a COMPLATE action. Unlike the
        /// static setups, it uses the _receiver instance field.
        /// </summary>
        private void _TEST_Send_Obj_StateUpdate(int nGimmickIdx, int nTargetLinkID, AllianceType allianceType, Obj_Handing_State handingState, Int32 packetCount, Single interval, Int32 intervalAmount)
        {
            _receiver.Send_Obj_StateUpdate(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetLinkID, Singleton<Account>.Instance.CurrentUnitIdx, (byte)allianceType, handingState, 0);

            Boolean increasePoint = false;
            if (handingState == Obj_Handing_State.REPAIR || handingState == Obj_Handing_State.SUPPLY)
            {
                increasePoint = true;
            }

            // REPAIR and SUPPLY count up from 0; every other state counts down from the full
            // total. With packetCount 3 and intervalAmount 10, a DESTRUCTION run sends 30, 20, 10,
            // 0 over packetCount + 1 ticks, and a REPAIR run sends 0, 10, 20, 30.
            Int32 amount = (increasePoint == true) ? 0 : (intervalAmount * packetCount);
            HideSingletonMB<CoroutineDelegate>.Instance.interval(interval, packetCount + 1, true, () =>
            {
                // Each tick sends the amount before changing it, so the first packet carries the
                // starting value.
                _receiver.Send_Gimmick_HitUpdate(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetLinkID, Singleton<Account>.Instance.CurrentUnitIdx, intervalAmount, amount);
                if (increasePoint == true)
                {
                    amount += intervalAmount;
                }
                else
                {
                    amount -= intervalAmount;
                }
            },
            () =>
            {
                // SUPPLY and REPAIR reset the object to NONE and keep the caller's alliance.
                // DESTRUCTION resets it with alliance 0, and any other state is not reset. The
                // COMPLATE action is sent in every case.
                switch (handingState)
                {
                    case Obj_Handing_State.SUPPLY:
                    case Obj_Handing_State.REPAIR:
                        _receiver.Send_Obj_StateUpdate(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetLinkID, Singleton<Account>.Instance.CurrentUnitIdx, (byte)allianceType, Obj_Handing_State.NONE, 0);
                        break;

                    case Obj_Handing_State.DESTRUCTION:
                        _receiver.Send_Obj_StateUpdate(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, nGimmickIdx, nTargetLinkID, Singleton<Account>.Instance.CurrentUnitIdx, 0, Obj_Handing_State.NONE, 0);
                        break;
                }

                _receiver.Send_Obj_Handling_Action(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Singleton<Account>.Instance.CurrentUnitIdx, nGimmickIdx, nTargetLinkID, Obj_Handing_Action.COMPLATE);
            });
        }
        #endregion

        /// <summary>
        /// Collects displayable goods for each requested tab, with regular shop goods before in-app
        /// goods within a tab, in table enumeration order. An empty tab list gives an empty list,
        /// and a tab index given twice gives its goods twice.
        /// </summary>
        private static void _GetShopGoodsList(List<int> tabIndices, out List<ShopGoods> shopGoodsList)
        {
            shopGoodsList = new List<ShopGoods>();

            foreach (int tabIndex in tabIndices)
            {
                PParam.Instance.GetData_ShopTab(tabIndex);

                foreach (PParam3.PParamData_One.Data_ShopGoods pparam in PParam.Instance.GetAllData_ShopGoods().Values)
                {
                    if (pparam.TabIndex != tabIndex)
                        continue;
                    // Rows with IsDisplay 0 are hidden; any other value is shown.
                    if (pparam.IsDisplay == 0)
                        continue;

                    ShopGoods goods = new ShopGoods();

                    goods.Index = pparam.Index;
                    goods.ProductID = string.Empty;
                    goods.DiscountRate = string.Empty;

                    goods.TabIndex = pparam.TabIndex;
                    goods.TabOrder = (byte)pparam.TabOrder;

                    goods.Label = (byte)pparam.GoodsLabel;
                    // Only the exact value 1 marks an offerwall item.
                    goods.IsOfferwall = pparam.isOfferwall == 1;

                    goods.GoodsInfo = new CostSet();
                    goods.GoodsInfo.Type = (byte)pparam.GoodsType;
                    // Item and costume parameters are looked up in their tables and replaced by
                    // the row ID; other currency types keep the raw parameter.
                    CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)pparam.GoodsType, pparam.GoodsParam);
                    if (currencyType == CurrencyType.Item)
                        goods.GoodsInfo.Param = PParam.Instance.GetData_Item(pparam.GoodsParam).ID;
                    else if (currencyType == CurrencyType.Costume)
                        goods.GoodsInfo.Param = PParam.Instance.GetData_CostumeInfo(pparam.GoodsParam).ID;
                    else
                        goods.GoodsInfo.Param = pparam.GoodsParam;
                    goods.GoodsInfo.Amount = pparam.GoodsAmount;

                    goods.PriceInfo = new CostSet();
                    goods.PriceInfo.Type = (byte)pparam.PriceType;
                    // The price goes through the same conversion as the goods.
                    currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)pparam.PriceType, pparam.PriceParam);
                    if (currencyType == CurrencyType.Item)
                        goods.PriceInfo.Param = PParam.Instance.GetData_Item(pparam.PriceParam).ID;
                    else if (currencyType == CurrencyType.Costume)
                        goods.PriceInfo.Param = PParam.Instance.GetData_CostumeInfo(pparam.PriceParam).ID;
                    else
                        goods.PriceInfo.Param = pparam.PriceParam;
                    goods.PriceInfo.Amount = pparam.PriceAmount;

                    // Sell limits, buyer count and hero restriction are not read from the row;
                    // they are fixed at 0.
                    goods.SellLimitType = 0;
                    goods.SellLimitValue1 = 0;
                    goods.SellLimitValue2 = 0;

                    goods.BuyLimitType = (byte)pparam.BuyLimitType;
                    goods.BuyLimitValue1 = pparam.BuyLimitValue1;
                    goods.BuyLimitUserCount = 0;

                    goods.BuyAbleHero = 0;

                    shopGoodsList.Add(goods);
                }

                foreach (PParam3.PParamData_One.Data_InAppPurchaseGoods pparam in PParam.Instance.GetAllData_InAppPurchaseGoods().Values)
                {
                    if (pparam.TabIndex != tabIndex)
                        continue;
                    if (pparam.IsDisplay == 0)
                        continue;

                    ShopGoods goods = new ShopGoods();

                    goods.Index = pparam.Index;
                    // In-app goods carry their store product ID and discount rate, which regular
                    // goods leave empty.
                    goods.ProductID = pparam.ProductID;
                    goods.DiscountRate = pparam.DiscountRate;

                    goods.TabIndex = pparam.TabIndex;
                    goods.TabOrder = (byte)pparam.TabOrder;

                    goods.Label = (byte)pparam.GoodsLabel;
                    goods.IsOfferwall = false;

                    goods.GoodsInfo = new CostSet();
                    goods.GoodsInfo.Type = (byte)pparam.GoodsType;
                    CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)pparam.GoodsType, pparam.GoodsParam);
                    if (currencyType == CurrencyType.Item)
                        goods.GoodsInfo.Param = PParam.Instance.GetData_Item(pparam.GoodsParam).ID;
                    else if (currencyType == CurrencyType.Costume)
                        goods.GoodsInfo.Param = PParam.Instance.GetData_CostumeInfo(pparam.GoodsParam).ID;
                    else
                        goods.GoodsInfo.Param = pparam.GoodsParam;
                    goods.GoodsInfo.Amount = pparam.GoodsAmount;

                    // The in-app price stays an empty CostSet; no price fields are copied from the
                    // row for these goods.
                    goods.PriceInfo = new CostSet();

                    goods.SellLimitType = 0;
                    goods.SellLimitValue1 = 0;
                    goods.SellLimitValue2 = 0;

                    goods.BuyLimitType = (byte)pparam.BuyLimitType;
                    goods.BuyLimitValue1 = pparam.BuyLimitValue1;
                    goods.BuyLimitUserCount = 0;

                    goods.BuyAbleHero = 0;

                    shopGoodsList.Add(goods);
                }
            }
        }

        /// <summary>
        /// Counters that start at 1; ITEM_IDX is static, so one value is shared by every instance.
        /// </summary>
        private long _ride_idx = 1;
        private static long ITEM_IDX = 1;
    }
}
