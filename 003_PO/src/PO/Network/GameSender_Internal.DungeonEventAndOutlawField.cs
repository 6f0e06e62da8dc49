/*
 * Answers dungeon, alliance ranking, TOC, death-match, outlaw-field, event, coupon and quick-slot
 * requests entirely in process, with no outgoing message. Almost every public method hands its
 * body to CoroutineDelegate.nextFrame, so the work runs later rather than inside the call. The
 * deferred body stores the caller's callback in a static GameReceiver field, builds a response
 * from literal values, the Account singleton or PParam tables, and passes it straight to the
 * matching response method on _receiver. The static callback fields and the Account and PParam
 * singletons are the state these methods share.
 */
using Nettention.Proud;
using PO;
using Shared;
using System;
using System.Collections.Generic;

namespace PO.Network
{
    public sealed partial class GameSender_Internal : IGameSender, ISender
    {
        /// <summary>
        /// Builds a give-up result and does not change progress: the hero's level and exp are
        /// copied from the current hero unchanged, and the cost and item lists are empty. Only the
        /// dungeon id comes from the caller.
        /// </summary>
        public void ReqGiveUpSingleGame(int dungeon_pparam_id, Action<ErrorResult, GameResult> giveup_single_dungeon_callback)
        {
            // The body is deferred through nextFrame, so the callback never runs before this
            // method returns; every method below follows the same pattern.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // Stores the callback before the response method is called in the same deferred
                // body, so the field already holds this request's callback when the response is
                // delivered.
                GameReceiver.ResGiveUpSingleGameCallback = giveup_single_dungeon_callback;
                var game_result = new GameResult();
                game_result.ClearType = 4;
                game_result.ClearTime = 0;
                game_result.ExpLevelData = new ExpLevelData();
                game_result.ExpLevelData.HeroLevel = Singleton<Account>.Instance.CurrentHeroData.Level;
                game_result.ExpLevelData.HeroExp = Singleton<Account>.Instance.CurrentHeroData.Exp;
                game_result.RankType = 0;
                game_result.CostDatas = new List<CostData>();
                game_result.UpdateItems = new List<ItemData>();
                game_result.DungeonPParamID = dungeon_pparam_id;
                // Passes HostID_None as the sender; the other methods pass either HostID_None or
                // HostID_Server, and the shown code makes no other use of the choice.
                _receiver.ResGiveUpSingleGame(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, game_result);
            });
        }

        /// <summary>
        /// Only DungeonPParamID is echoed from the caller; hero id, name, level and clear time are
        /// the same literals on every call.
        /// </summary>
        public void ReqDungeonRecodInfo(int dungeon_pparam_id, DungeonRecordRecvCallback dungeonRecodInfoCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResDungeonRecodInfoCallback = dungeonRecodInfoCallback;
                var dungeon_recod_data = new DungeonRecodData();
                dungeon_recod_data.DungeonPParamID = dungeon_pparam_id;
                dungeon_recod_data.HeroPParamID = 1919;
                dungeon_recod_data.HeroName = "명품해물";
                dungeon_recod_data.Level = 77;
                dungeon_recod_data.ClearTime = 95325;
                _receiver.ResDungeonRecodInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, dungeon_recod_data);
            });
        }

        /// <summary>
        /// Takes no callback and stores none; the receiver gets the dungeon id back with an empty
        /// cost list.
        /// </summary>
        public void ReqResetSingleGameLimitStartCount(int dungeon_pparam_id)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                var cost_data = new List<CostData>();
                _receiver.ResResetSingleGameLimitStartCount(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, dungeon_pparam_id, cost_data);
            });
        }

        /// <summary>
        /// Echoes the requested type and reports a remaining time of 20.
        /// </summary>
        public void Req_ClosiongContentsDatas(ClosingContentsType type, Action<ClosingContentsData> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_ClosiongContentsDataCallback = callback;
                var closingContentsData = new ClosingContentsData();
                closingContentsData.ClosingContentsType = type;
                closingContentsData.NextClosingRemainTime = 20;
                _receiver.Res_ClosiongContentsDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, closingContentsData);
            });
        }

        /// <summary>
        /// Response carries no data; only the callback is stored before the receiver is called.
        /// </summary>
        public void Req_UnPaidRankRewards(Action callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_UnPaidRankRewardsCallback = callback;
                _receiver.Res_UnPaidRankRewards(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
            });
        }

        /// <summary>
        /// Returns the account's stored alliance data if there is any, otherwise builds a default.
        /// </summary>
        public void ReqAllianceInfo(Action<AllianceData> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResAllianceInfoCallback = callback;
                AllianceData allianceData = null;
                // The default built below is not written back to the Account, so while
                // CurrentHeroAllianceData stays null each call builds a new default object.
                if (Singleton<Account>.Instance.CurrentHeroAllianceData == null)
                {
                    allianceData = new Shared.AllianceData();
                    allianceData.ClassesPParamID = 111276;

                    allianceData.AccHonor = 30;
                    allianceData.ToDay = new Shared.PVPActivity { KillCount = 10, AssistCount = 30, Param1 = 3000000 };
                    allianceData.Weekly = new Shared.PVPActivity { KillCount = 40, AssistCount = 50, Param1 = 2000000 };
                }
                else
                {
                    allianceData = Singleton<Account>.Instance.CurrentHeroAllianceData;
                }

                _receiver.ResAllianceInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, allianceData);
            });
        }

        /// <summary>
        /// start_num and count are ignored: the list always holds 100 entries, ranks 1 to 100,
        /// whatever page is asked for.
        /// </summary>
        public void ReqGetAllianceRankDataList(int start_num, int count, Action<List<AllianceRankData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResGetAllianceRankDataListCallback = callback;

                List<AllianceRankData> allianceRankDataList = new List<AllianceRankData>();

                // Rank 1 is always the current hero, taken from the Account singleton's index,
                // hero id, level and name.
                AllianceRankData allianceRankData = new AllianceRankData
                {
                    HeroDisplayData = new HeroDisplayData
                    {
                        HIDX = Singleton<Account>.Instance.ConnectedHeroIdx,
                        HeroPParamID = (int)Singleton<Account>.Instance.CurrentHeroID,
                        HeroLevel = Singleton<Account>.Instance.CurrentHeroData.Level,
                        HeroName = Singleton<Account>.Instance.CurrentHeroData.HeroName,
                    },
                    Rank = 1,
                    ClassesPParamID = 111292,
                    LastWeekHonor = 50,
                };
                allianceRankDataList.Add(allianceRankData);

                // Fills ranks 2 to 100 inclusive, so with the first entry the list has 100 items.
                // For i = 2 the entry gets HIDX 102, Rank 2 and LastWeekHonor 2; for i = 100 it
                // gets HIDX 200, Rank 100 and LastWeekHonor 100.
                for (int i = 2; i <= 100; i++)
                {
                    // The integer overload of UnityEngine.Random.Range excludes its upper bound,
                    // so HeroLevel is between 50 and 99 and changes on every call.
                    AllianceRankData _allianceRankData = new AllianceRankData
                    {
                        HeroDisplayData = new HeroDisplayData
                        {
                            HIDX = i + 100,
                            HeroPParamID = 1919,
                            HeroLevel = (short)UnityEngine.Random.Range(50, 100),
                            HeroName = "아무개" + i,
                        },
                        Rank = i,
                        ClassesPParamID = 111291,
                        LastWeekHonor = i,
                    };
                    allianceRankDataList.Add(_allianceRankData);
                }

                _receiver.ResGetAllianceRankDataList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, allianceRankDataList);
            });
        }

        /// <summary>
        /// The callback receives five ints: the four literals passed below and a timestamp.
        /// </summary>
        public void ReqGetMyAllianceRankData(Action<int, int, int, int, int> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResGetMyAllianceRankDataCallback = callback;
                // The timestamp is computed from DateTime.Now plus one day, so it is always a day
                // ahead of the local time of the call.
                int lastWeekReleaseTimeStamp = Convert.ToInt32(Utility.DateTimeToUnixTimeStamp(DateTime.Now.AddDays(1), 0));

                _receiver.ResGetMyAllianceRankData(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, 0, 111285, 50, 2000, lastWeekReleaseTimeStamp);
            });
        }

        /// <summary>
        /// Lists clear data for every DungeonInfo row of Type 2, with random rank types and start
        /// counts taken from the account's dungeon manager.
        /// </summary>
        public void ReqChallengeDungeonClearInfo(Action<List<DungeonClearData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                _logger.Invoke("도전의탑 클리어정보 요청!!");
                GameReceiver.ResChallengeDungeonClearInfoCallback = callback;

                List<DungeonClearData> list = new List<DungeonClearData>();
                foreach (var dungeonInfo in PParam.Instance.GetAllData_DungeonInfo())
                {
                    var dungeon = dungeonInfo.Value;
                    // Rows of any other Type are skipped and produce no entry.
                    if (dungeon.Type != 2)
                    {
                        continue;
                    }

                    var data = new DungeonClearData();
                    data.DungeonPParamID = dungeon.ID;
                    // Random.Range(1, 5) on ints yields 1 to 4.
                    data.RankType = (byte)UnityEngine.Random.Range(1, 5);

                    // The dungeon id is cast to the PParam3 enum type that GetEnterableDungeonInfo
                    // expects.
                    var enterDungeonInfo = Singleton<Account>.Instance.DungeonManager.GetEnterableDungeonInfo((PParam3.PParamData_One._ID_DungeonInfo)dungeon.ID);
                    if (enterDungeonInfo != null)
                    {
                        // StartParam is the table's start value minus the remaining entries. For
                        // example a start value of 3 with enterRemainCount 1 gives 2; without
                        // enterable info it is 0.
                        data.StartParam = dungeon.StartParam - enterDungeonInfo.enterRemainCount;
                    }
                    else
                    {
                        data.StartParam = 0;
                    }
                    list.Add(data);

                    // After each added entry there is a 3 in 100 chance (values 0, 1 or 2 of 0–99)
                    // to stop, so the list can end early. The entry that triggers the stop is
                    // already in the list, so the list is never empty when at least one Type 2 row
                    // exists.
                    if (UnityEngine.Random.Range(0, 100) < 3)
                        break;
                }
                _receiver.ResChallengeDungeonClearInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, list);
            });
        }

        /// <summary>
        /// Always reports LastRank 1 and LastPoint 100.
        /// </summary>
        public void Req_TOC_MyInfo(Action<TOCData> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                _logger.Invoke("도전의탑 내정보 요청!!");
                GameReceiver.Res_TOC_MyInfoCallback = callback;

                TOCData myInfo = new TOCData();
                myInfo.LastRank = 1;
                myInfo.LastPoint = 100;

                _receiver.Res_TOC_MyInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, myInfo);
            });
        }

        /// <summary>
        /// startNum and count are ignored; the list always holds 100 entries.
        /// </summary>
        public void Req_TOC_RankPage(int startNum, int count, Action<List<TOCRankData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                _logger.Invoke("도전의탑 랭크정보 요청!!");
                GameReceiver.Res_TOC_RankPageCallback = callback;

                List<TOCRankData> rank_list = new List<TOCRankData>();
                // Rank 1 with 1000 points is the current hero, carrying the account's current
                // alliance.
                rank_list.Add(new TOCRankData()
                {
                    Rank = 1,
                    Point = 1000,
                    HeroDisplayData = new HeroDisplayData()
                    {
                        HIDX = Singleton<Account>.Instance.CurrentHeroData.HIDX,
                        HeroPParamID = (int)Singleton<Account>.Instance.CurrentHeroID,
                        HeroLevel = Singleton<Account>.Instance.CurrentHeroData.Level,
                        HeroName = Singleton<Account>.Instance.CurrentHeroData.HeroName
                    },
                    AllianceType = (byte)Singleton<Account>.Instance.CurrentAlliance
                });
                // i runs from 1 to 99, so ranks run 2 to 100 and points 999 down to 901. For
                // example i = 1 gives Rank 2, Point 999, HIDX 1 and HeroLevel 1.
                for (int i = 1; i < 100; i++)
                {
                    rank_list.Add(new TOCRankData()
                    {
                        Rank = i + 1,
                        Point = 1000 - i,
                        HeroDisplayData = new HeroDisplayData()
                        {
                            HIDX = i,
                            HeroPParamID = 1920,
                            HeroLevel = 1,
                            HeroName = "아무개" + i
                        },
                        AllianceType = (byte)Singleton<Account>.Instance.CurrentAlliance
                    });
                }
                _receiver.Res_TOC_RankPage(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, rank_list);
            });
        }

        /// <summary>
        /// Always reports 10 wins, 5 losses and 5 draws.
        /// </summary>
        public void ReqDeathMatchMyInfo(Action<DeathMatchData> callback)
        {
            _logger.Invoke("데스매치 기록요청");
            // Unlike most methods here, the log and the callback assignment run immediately, and
            // only the response is deferred. A second call before the next frame replaces the
            // stored callback before either response runs.
            GameReceiver.Res_DeathMatch_MyInfoCallback = callback;
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                DeathMatchData data = new DeathMatchData();
                data.Win = 10;
                data.Lose = 5;
                data.Draw = 5;

                _receiver.Res_DeathMatch_MyInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, data);
            });
        }

        /// <summary>
        /// Builds a 300-entry ranking and returns the slice the caller asks for; the log and
        /// callback assignment run immediately, before the deferral.
        /// </summary>
        public void Req_DeathMatch_RankPage(int startNum, int count, Action<List<DeathMatchRankData>> callback)
        {
            _logger.Invoke("데스매치 랭킹 페이지 데이터 요청 StartNum : {0}, Count : {1}", startNum, count);
            GameReceiver.Res_DeathMatch_RankPageCallback = callback;
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<DeathMatchRankData> temp = new List<DeathMatchRankData>();
                // Entry i has Rank i + 1. Integer division makes wins, losses and draws change
                // every second rank: i = 0 gives Win 150, Lose 0, Draw 0, Point 1500; i = 5 gives
                // Win 148, Lose 2, Draw 2, Point 1475; i = 299 gives Win 1, Lose 149, Draw 149,
                // Point 5.
                for (int i = 0; i < 300; i++)
                {
                    DeathMatchRankData deathMatchData = new DeathMatchRankData();
                    deathMatchData.Rank = i + 1;
                    deathMatchData.Win = (short)(150 - i / 2);
                    deathMatchData.Lose = (short)(i / 2);
                    deathMatchData.Draw = (short)(i / 2);
                    deathMatchData.Point = (300 - i) * 5;
                    deathMatchData.AllianceType = (byte)Singleton<Account>.Instance.CurrentAlliance;
                    deathMatchData.HeroDisplayData = new HeroDisplayData();
                    // Index 38, which is rank 39, takes the current hero's name, HIDX and level;
                    // every other entry gets a generated name, HIDX i and level 100. HeroPParamID
                    // is the current hero's id on all 300 entries.
                    deathMatchData.HeroDisplayData.HeroName = i == 38 ? Singleton<Account>.Instance.CurrentHeroData.HeroName : string.Format("퀵테스터히어로_{0}", i + 1);
                    deathMatchData.HeroDisplayData.HIDX = i == 38 ? Singleton<Account>.Instance.CurrentHeroData.HIDX : i;
                    deathMatchData.HeroDisplayData.HeroLevel = i == 38 ? Singleton<Account>.Instance.CurrentHeroData.Level : (short)100;
                    deathMatchData.HeroDisplayData.HeroPParamID = (int)Singleton<Account>.Instance.CurrentHeroID;
                    temp.Add(deathMatchData);
                }

                // startNum is 1-based. For startNum 1 and count 20 this returns indices 0 to 19,
                // ranks 1 to 20. GetRange throws if startNum is below 1, if count is negative, or
                // if startNum - 1 + count exceeds 300. That exception is raised inside the
                // deferred body, after this method has returned.
                List<DeathMatchRankData> result = temp.GetRange(startNum - 1, count);
                _receiver.Res_DeathMatch_RankPage(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, result);
            });
        }

        /// <summary>
        /// Logs the requested step and always answers SUCCESS; the step is not stored.
        /// </summary>
        public void Req_DeathMatch_SearchStep(byte searchStep, Action<ErrorResult> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                _logger.Invoke("데스매치 매칭 스텝 :{0} 로 설정", searchStep);
                GameReceiver.Res_DeathMatch_SearchStepCallback = callback;
                _receiver.Res_DeathMatch_SearchStep(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS);
            });
        }

        /// <summary>
        /// Always reports true with 3600 as the uint value.
        /// </summary>
        public void Req_OutlawField_Time(Action<bool, uint> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_OutlawField_TimeCallback = callback;
                _receiver.Res_OutlawField_Time(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, true, 3600);
            });
        }

        /// <summary>
        /// Always reports OUTLAW_SUCCESS with 3600 as the remaining value.
        /// </summary>
        public void Req_OutlawField_StayRemainTime(Action<Outlaw_Message, uint> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_OutlawField_StayRemainTimeCallback = callback;
                _receiver.Res_OutlawField_StayRemainTime(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Outlaw_Message.OUTLAW_SUCCESS, 3600);
            });
        }

        /// <summary>
        /// Always reports an outlaw point value of 100.
        /// </summary>
        public void Req_OutlawField_OutlawPoint(Action<uint> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_OutlawField_OutlawPointCallback = callback;
                _receiver.Res_OutlawField_OutlawPoint(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, 100);
            });
        }

        /// <summary>
        /// Returns a single exchange entry; every field is a literal.
        /// </summary>
        public void Req_OutlawField_Latest_Exchange_Point(Action<List<OutlawFieldExchangeItem>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_OutlawField_Latest_Exchange_PointCallback = callback;

                List<OutlawFieldExchangeItem> list = new List<OutlawFieldExchangeItem>();
                var data = new OutlawFieldExchangeItem();
                data.latestExchangePastTimeMin = 60;
                data.outlawFieldPoint = 100;
                data.CostType = 8;
                data.ItemPParamID = 880064;
                data.ItemCount = 2;
                data.ItemMaxChangeCount = 9999;
                list.Add(data);

                _receiver.Res_OutlawField_Latest_Exchange_Point(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, list);
            });
        }

        /// <summary>
        /// Returns two entries with different cost types; the second uses item id 0.
        /// </summary>
        public void Req_OutlawField_Point_Exchanged_Item_Info(Action<List<OutlawFieldPointExchangeItemInfo>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_OutlawField_Point_Exchanged_Item_Info_PointCallback = callback;

                List<OutlawFieldPointExchangeItemInfo> list = new List<OutlawFieldPointExchangeItemInfo>();
                var data = new OutlawFieldPointExchangeItemInfo();
                data.CostType = 8;
                data.ItemPParamID = 880064;
                data.ItemCount = 5;
                data.ItemMaxChangeCount = 1000;
                list.Add(data);

                var eData = new OutlawFieldPointExchangeItemInfo();
                eData.CostType = 3;
                eData.ItemPParamID = 0;
                eData.ItemCount = 1;
                eData.ItemMaxChangeCount = 9999;
                list.Add(eData);

                _receiver.Res_OutlawField_Point_Exchanged_Item_Info(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, list);
            });
        }

        /// <summary>
        /// Returns two attendance entries, event type 1 able to attend and event type 2 not, both
        /// with 10 attendances.
        /// </summary>
        public void ReqGetEventAttendInfos(Action<List<Shared.EventAttendData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<Shared.EventAttendData> AttendDatas = new List<Shared.EventAttendData>();
                var data = new Shared.EventAttendData
                {
                    EventType = 1,
                    AttendCount = 10,
                    AttendAble = true,
                };

                var data1 = new Shared.EventAttendData
                {
                    EventType = 2,
                    AttendCount = 10,
                    AttendAble = false,
                };

                AttendDatas.Add(data);
                AttendDatas.Add(data1);
                // Here the callback is stored after the list is built, but still before the
                // response call, so the response sees it.
                GameReceiver.ResGetEventAttendInfosCallback = callback;
                _receiver.ResGetEventAttendInfos(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, AttendDatas);
            });
        }

        /// <summary>
        /// eventType is not used; the answer is always SUCCESS.
        /// </summary>
        public void ReqReceiveEventAttendReward(byte eventType, Action<Error_Event> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResReceiveEventAttendRewardCallback = callback;
                _receiver.ResReceiveEventAttendReward(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Event.SUCCESS);
            });
        }

        /// <summary>
        /// Builds five entries with Index 1 to 5 and passes 180 as the int argument.
        /// </summary>
        public void ReqGetEventConnectedTimeInfo(Action<List<EventConnectedTimeData>, int> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<EventConnectedTimeData> ConnectTimeDatas = new List<EventConnectedTimeData>();

                for (int i = 1; i <= 5; i++)
                {
                    var evtData = new EventConnectedTimeData();
                    evtData.Index = i;
                    // i < 2 holds only for i = 1, so entry 1 is marked rewarded and entries 2 to 5
                    // are not.
                    evtData.Rewarded = i < 2;

                    ConnectTimeDatas.Add(evtData);
                }

                GameReceiver.ResGetEventConnectedTimeInfoCallback = callback;
                _receiver.ResGetEventConnectedTimeInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, ConnectTimeDatas, 180);
            });
        }

        public void ReqReceiveConnectedTimeReward(Action<Error_Event> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResReceiveConnectedTimeRewardCallback = callback;
                _receiver.ResReceiveConnectedTimeReward(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Event.SUCCESS);
            });
        }

        public void ReqGetEventOfflineReward(Action<Error_Event, int> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResGetEventOfflineRewardCallback = callback;
                _receiver.ResGetEventOfflineReward(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Event.SUCCESS, 1);
            });
        }

        /// <summary>
        /// index is not used; the answer is always SUCCESS.
        /// </summary>
        public void ReqReceiveEventOfflineReward(int index, Action<Error_Event> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResReceiveEventOfflineRewardCallback = callback;
                _receiver.ResReceiveEventOfflineReward(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Event.SUCCESS);
            });
        }

        /// <summary>
        /// Always answers with an empty mission list.
        /// </summary>
        public void ReqGetEventMissionInfo(Action<List<EventMissionData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<EventMissionData> MissionDatas = new List<EventMissionData>();
                GameReceiver.ResGetEventMissionInfoCallback = callback;
                _receiver.ResGetEventMissionInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, MissionDatas);
            });
        }

        /// <summary>
        /// None of the event, day, order or flag arguments are used; the response is always
        /// SUCCESS.
        /// </summary>
        public void ReqGetEventMissionReward(int eventID, byte rewardPerDayFlags, byte day, byte order, Action callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResGetEventMissionRewardCallback = callback;
                _receiver.ResGetEventMissionReward(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Event.SUCCESS);
            });
        }

        /// <summary>
        /// Builds the event shop from the PParam tables: one bonus pair per EventShop row and one
        /// goods entry per EventShopGoods row, each with its matching cost rows attached.
        /// </summary>
        public void ReqGetEventShopInfo(Action<List<IntPair>, List<EventShopGoods>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ReqGetEventShopInfoCallback = callback;

                // event bonus
                List<IntPair> liEventBonus = new List<IntPair>();
                // Every EventShop row yields a pair (EventID, 10000). Rows that share an EventID
                // produce duplicate pairs.
                foreach (var iter in PParam.Instance.GetAllData_EventShop())
                {
                    IntPair ev = new IntPair() { First = iter.Value.EventID, Second = 10000 };
                    liEventBonus.Add(ev);
                }

                //event shop
                List<EventShopGoods> liEventShop = new List<EventShopGoods>();
                foreach (var iter in PParam.Instance.GetAllData_EventShopGoods())
                {
                    EventShopGoods es = new EventShopGoods();
                    es.Index = iter.Value.Index;
                    es.EventID = iter.Value.EventID;
                    es.ViewOrder = (byte)iter.Value.ViewOrder;
                    es.GoodsType = (byte)iter.Value.GoodsType;
                    es.GoodsParam = iter.Value.GoodsParam;
                    es.GoodsAmount = iter.Value.GoodsAmount;
                    es.BuyableUnion = (byte)iter.Value.BuyableUnion;
                    es.BuyableHero = iter.Value.BuyableHero;
                    // Only a table value of exactly 1 counts as auto-open; 0, 2 or any other value
                    // gives false.
                    es.IsAutoOpen = (iter.Value.IsAutoOpen == 1) ? true : false;

                    // Scans the whole cost table for each goods row and attaches every row whose
                    // CostGroupID matches. For example, two cost rows in the goods' group give two
                    // CostSets in PriceInfos, and a group with no rows adds none. The work grows
                    // with goods rows times cost rows.
                    foreach (var iter1 in PParam.Instance.GetAllData_EventShopGoodsCost())
                    {
                        if (iter1.Value.CostGroupID == iter.Value.CostGroupID)
                        {
                            CostSet cs = new CostSet();
                            cs.Type = (byte)iter1.Value.PriceType;
                            cs.Param = iter1.Value.PriceParam;
                            cs.Amount = iter1.Value.PriceAmount;

                            es.PriceInfos.Add(cs);
                        }
                    }
                    liEventShop.Add(es);
                }

                _receiver.ResGetEventShopInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, liEventBonus, liEventShop);
            });
        }

        public void ReqGetJumpingEventInfo(Action<Error_Event, bool> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ReqJumpingEventInfoCallback = callback;
                _receiver.ResGetEventJumpingInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Event.SUCCESS, false);
            });
        }

        public void ReqReceiveJumpingReward(bool isCost, Action<JumpingEventMessage> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ReqReceiveJumpingRewardCallback = callback;
                _receiver.ResReceiveJumpingReward(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, JumpingEventMessage.JUMPING_EVENT_SUCCESS, isCost);
            });
        }

        /// <summary>
        /// The cost and item lists start empty and are handed to _eventShopBuyItem by ref, then
        /// sent as an EventShop item update.
        /// </summary>
        public void ReqPurchasEventShopGoods(EventShopGoods eventShopGoods, Action<Error_Event, bool, EventShopGoods> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<CostData> li_CostData = new List<CostData>();
                List<ItemData> li_ItemData = new List<ItemData>();

                _eventShopBuyItem(eventShopGoods, ref li_CostData, ref li_ItemData);

                // The cost and item update is delivered before the purchase response, so whatever
                // that update does has already run when the purchase callback fires.
                _receiver.Send_UpdateCostNItemDatas(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, ItemUpdateType.EventShop, li_CostData, li_ItemData, null, null, null, null, null, null);

                GameReceiver.ReqPurchasEventShopGoodsCallback = callback;
                // The purchase response always carries SUCCESS and false, and null instead of the
                // purchased goods, so the callback's third argument is null.
                _receiver.ResPurchasEventShopGoods(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Event.SUCCESS, false, null);
            });
        }

        /// <summary>
        /// Always answers SUCCESS with an empty attendance list.
        /// </summary>
        public void Req_GetEventSpecial(Action<Error_Event, List<AttendEventData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<AttendEventData> AttendEventDatas = new List<AttendEventData>();
                GameReceiver.Req_GetEventSpecialCallck = callback;
                _receiver.Res_GetEventSpecial(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Event.SUCCESS, AttendEventDatas);
            });
        }

        /// <summary>
        /// eventID is not used; the answer is SUCCESS with 0.
        /// </summary>
        public void Req_AttendEventSpecial(int eventID, Action<Error_Event, int> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Req_AttendEventSpecialCallback = callback;
                _receiver.Res_AttendEventSpecial(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Event.SUCCESS, 0);
            });
        }

        /// <summary>
        /// Answers SUCCESS with 0 and a null list rather than an empty one.
        /// </summary>
        public void Req_GetEventPurchaseGoodsCumulate(Action<Error_Event, int, List<PurchaseGoodsCumulate>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_GetEventPurchaseGoodsCumulateCallback = callback;
                _receiver.Res_GetEventPurchaseGoodsCumulate(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Event.SUCCESS, 0, null);
            });
        }

        public void Req_CH_EventCouponInfo(Action<Error_Event> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_CH_EventCouponInfoCallback = callback;
                _receiver.Res_CH_EventCouponInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Event.SUCCESS);
            });
        }

        /// <summary>
        /// couponCode is not checked; every code gets UCR_SUCCESS.
        /// </summary>
        public void Req_CH_Use_Item_Coupon(string couponCode, Action<UseCouponResult> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_CH_Use_Item_CouponCallback = callback;
                _receiver.Res_CH_Use_Item_Coupon(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, UseCouponResult.UCR_SUCCESS);
            });
        }

        /// <summary>
        /// Stores no callback; the same list instance the caller passed is handed back to the
        /// receiver unchanged on the deferred call.
        /// </summary>
        public void ReqChangeSkillQuickSlot(List<int> pparamIDs)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                _receiver.ResChangeSkillQuickSlot(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, pparamIDs);
            });
        }
    }
}
