/*
 * Answers requests for time slots, rankings, ranker buffs, arena state, sub-heroes, the infinity
 * dungeon, emotions and ether conversion by building response data locally and handing it straight
 * to the matching Res method on _receiver, as though the server had replied. Most methods wrap
 * that work in CoroutineDelegate.nextFrame, so the response and its callback run one frame after
 * the request returns. A few call _receiver directly, so their response runs before the request
 * method returns. Before responding, most methods store the caller's callback in one GameReceiver
 * slot per message, so a second request of the same kind replaces the first callback. Some
 * responses read or change live account state, such as the current hero, currency and item
 * containers, while others use fixed or random values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shared;
using Nettention.Proud;
using static PParam3.PParamData_One;
using Newtonsoft.Json;
using System.Collections.Concurrent;

namespace PO.Network
{
    public sealed partial class GameSender_Internal : IGameSender, ISender
    {
        /// <summary>
        /// Replies one frame later with a list holding exactly one slot: index 1, item parameter
        /// 147192 and RemainTime 60.
        /// </summary>
        public void ReqGetTimeSlotDatas()
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<TimeSlotData> timeSlotDatas = new List<TimeSlotData>();
                TimeSlotData timeSlotData = new TimeSlotData();
                timeSlotData.SlotIdx = 1;
                timeSlotData.ItemPParamID = 147192;
                timeSlotData.RemainTime = 60;
                timeSlotDatas.Add(timeSlotData);
                _receiver.ResGetTimeSlotDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, timeSlotDatas);
            });
           
        }
        /// <summary>
        /// Replies inside this call, not on a later frame, with slot index 1, item parameter 0 and
        /// an empty item list.
        /// </summary>
        public void ReqSetTimeInTimeSlot(byte SlotIdx, long itemIDx)
        {
            TimeSlotData timeSlotData = new TimeSlotData();
            List<ItemData> itemDatas = new List<ItemData>();
            timeSlotData.SlotIdx = 1;
            timeSlotData.ItemPParamID = 0;
            _receiver.ResSetItemInTimeSlot(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, timeSlotData, itemDatas);
        }
        /// <summary>
        /// Replies inside this call with empty item and cost lists, so the response carries no item
        /// changes and no costs.
        /// </summary>
        public void ReqOpenTimeSlot(byte SlotIdx, bool useDia)
        {
            List<ItemData> itemDatas = new List<ItemData>();
            List<CostData> costDatas = new List<CostData>();
            _receiver.ResOpenTimeSlot(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, itemDatas, costDatas);
        }
        public void ReqExtandTimeSlot()
        {
        }

        /// <summary>
        /// The callback is stored in its GameReceiver slot first and the response is then delivered
        /// synchronously, so the slot is already set when ResRaidBossMyHeroDamage runs; the
        /// response carries three zeros and 10L.
        /// </summary>
        public void ReqRaidBossMyHeroDamage(int bossEventID, int bossPParamID, int rounc, Action callback)
        {
            GameReceiver.ResRaidBossMyHeroDamageCallback = callback;
            _receiver.ResRaidBossMyHeroDamage(HostID.HostID_Server, RmiContext.SecureReliableSend, 0, 0, 0, 10L);
        }
        public void ReqBlockedHeroes(System.Action<List<Shared.BlockedData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // The slot is assigned only when the deferred lambda runs, so until the next frame
                // it still holds whatever callback an earlier request left there.
                GameReceiver.ResBlockedHeroesCallback = callback;

                List<BlockedData> blockedDatas = new List<BlockedData>();
                // An empty list is sent, so the response reports no blocked heroes.
                _receiver.ResBlockedHeroes(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, blockedDatas);
            });           
        }

        /// <summary>
        /// Replies one frame later with Error_Exchange.SUCCESS and empty item and cost lists.
        /// </summary>
        public void Req_ExchangedPieceItem(int consumePiece, int targetPice, int exchangeCount, System.Action<Error_Exchange, List<Shared.ItemData>, List<Shared.CostData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_ExchangedPieceItemCallback = callback;
                List<Shared.ItemData> newItemList = new List<Shared.ItemData>();
                List<Shared.CostData> newCostList = new List<Shared.CostData>();
                _receiver.Res_ExchangedPieceItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Exchange.SUCCESS, newItemList, newCostList);
            });            
        }

        public void Req_ExtraExchangedItem(int changeIndex, int exchangeCount, Action<Shared.Error_Exchange, List<Shared.ItemData>, List<Shared.CostData>, List<Shared.ExtraExchangeHistory>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // The callback slot for this request is named with a Req_ prefix, unlike most
                // slots, which use Res_ or Res.
                GameReceiver.Req_ExtraExchangedItemCallback = callback;

                List<Shared.ItemData> newItemList = new List<Shared.ItemData>();
                List<Shared.CostData> newCostList = new List<Shared.CostData>();
            });
        }

        public void Req_ExtraExchangePurchaseInfo(System.Action<List<ExtraExchangeHistory>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Req_ExtraExchangePurchaseInfoCallback = callback;
                // info is left null rather than made an empty list, so the
                // Res_ExtraExchangePurchaseInfo response receives null as its history.
                List<Shared.ExtraExchangeHistory> info = null;
                _receiver.Res_ExtraExchangePurchaseInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, info);
            });
        }

        /// <summary>
        /// Builds 100 guild rows with random emblem, level and power and ranks them 1 to 100 by
        /// list position, not by power.
        /// </summary>
        public void Req_GuildRankDatas(int startCount, int endCount, System.Action<List<GuildRankData>, int, int> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_GuildRankDatasCallback = callback;
                List<GuildRankData> newList = new List<GuildRankData>();
                int emblemSymbol = 0;
                int emblemBackground = 0;

                // UnityEngine.Random.Range with int arguments excludes its upper bound, so
                // Range(1, 17) yields 1 to 16: symbols fall in 40385 to 40400 and backgrounds in
                // 40400 to 40415.
                for (int ii = 0; ii < 100; ++ii)
                {
                    GuildRankData guildData = new GuildRankData();
                    emblemSymbol = 40384 + UnityEngine.Random.Range(1, 17);
                    emblemBackground = 40399 + UnityEngine.Random.Range(1, 17);
                    guildData.EmblemSymbol = emblemSymbol;
                    guildData.EmblemBackground = emblemBackground;
                    // Range(1, 10) yields levels 1 to 9; level 10 never appears.
                    guildData.GuildLevel = UnityEngine.Random.Range(1, 10);
                    // The name uses the zero-based index, so the guild named with 0 has Rank 1 and
                    // the guild named with 99 has Rank 100.
                    guildData.GuildName = string.Format("임시 길드:{0}", ii);
                    guildData.Rank = ii + 1;
                    // Power is the index plus 100 to 29999, so row 0 gets 100 to 29999 and row 99
                    // gets 199 to 30098; a lower rank can therefore show higher power.
                    guildData.GuildBattlePower = ii + UnityEngine.Random.Range(100, 30000);
                    newList.Add(guildData);
                }
                // The two trailing ints are fixed at 1 and 100, matching the 100 rows built above.
                _receiver.ResGuildRankDatas(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, newList, 1, 100);
            });
        }

        /// <summary>
        /// Same row pattern as Req_GuildRankDatas, but each value goes into GuildTotalWarPoint and
        /// the response goes to ResGuildWarPointRankDatas.
        /// </summary>
        public void Req_GuildWarRankDatas(int startCount, int endCount, System.Action<List<GuildWarRankData>, int, int> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_GuildWarPointRankDatasCallback = callback;
                List<GuildWarRankData> newList = new List<GuildWarRankData>();

                int emblemSymbol = 0;
                int emblemBackground = 0;

                for (int ii = 0; ii < 100; ++ii)
                {
                    GuildWarRankData guildData = new GuildWarRankData();
                    emblemSymbol = 40384 + UnityEngine.Random.Range(1, 17);
                    emblemBackground = 40399 + UnityEngine.Random.Range(1, 17);
                    guildData.EmblemSymbol = emblemSymbol;
                    guildData.EmblemBackground = emblemBackground;
                    guildData.GuildLevel = UnityEngine.Random.Range(1, 10);
                    guildData.GuildName = string.Format("전쟁점수 임시길드:{0}", ii);
                    guildData.Rank = ii + 1;
                    // War points are the index plus 100 to 29999, drawn independently for each
                    // row, so the point totals do not follow rank order.
                    guildData.GuildTotalWarPoint = ii + UnityEngine.Random.Range(100, 30000);
                    newList.Add(guildData);
                }
                _receiver.ResGuildWarPointRankDatas(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, newList, 1, 100);
            });
        }
        /// <summary>
        /// Builds five MVP rows ranked 1 to 5 and echoes the requested mvpType back in the
        /// response.
        /// </summary>
        public void Req_WarMvpDatas(WarMvpType mvpType, System.Action<List<WarMvpData>, byte, int, int> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_GuildWarPointMvpRankDatasCallback = callback;
                List<WarMvpData> newList = new List<WarMvpData>();
                int emblemSymbol = UnityEngine.Random.Range(0, 10);
                int emblemBackground = UnityEngine.Random.Range(1000, 10000);
                
                for (int ii = 0; ii < 5; ++ii)
                {
                    Shared.WarMvpData data = new Shared.WarMvpData();
                    Shared.HeroDisplayData heroDisplayData = new HeroDisplayData();
                    heroDisplayData.HeroLevel = (short)(ii + 1);
                    heroDisplayData.HeroName = string.Format("Mvp임시네임 {0}", ii);
                    // heroType is 0, 1 or 2, because the upper bound 3 is excluded, so
                    // HeroPParamID is always 1918, 1919 or 1920.
                    int heroType = UnityEngine.Random.Range(0, 3);
                    heroDisplayData.HeroPParamID = 1918 + heroType;
                    heroDisplayData.HIDX = 0;
                    data.HeroDisplayData = heroDisplayData;
                    data.Rank = ii + 1;
                    // Count is the index plus 100 to 29999, drawn independently for each row.
                    data.Count = ii + UnityEngine.Random.Range(100, 30000);
                    data.AllianceType = (byte)0;
                    newList.Add(data);
                }
                // mvpType is cast to byte for the response; the trailing 1 and 5 match the five
                // rows built.
                _receiver.ResGuildWarPointMvpRankDatas(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, newList, (byte)mvpType, 1, 5);
            });
        }

        public void Req_GetViewRankDatas(byte type, int startCount, int endCount, System.Action<List<ViewRankData>, int, long> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_GetViewDatasCallback = callback;
                // Both emblem values are drawn once per request, symbol 0 to 9 and background 1000
                // to 9999, and are sent as the last two ints of the response, not stored per row.
                int emblemSymbol = UnityEngine.Random.Range(0, 10);
                int emblemBackground = UnityEngine.Random.Range(1000, 10000);
                List<ViewRankData> newList = new List<ViewRankData>();
                for (int ii = 0; ii < 100; ++ii)
                {
                    ViewRankData data = new ViewRankData();

                    HeroDisplayData heroDisplayData = new HeroDisplayData();
                    // Levels run 1 to 100 with the row index, and the cast to short cannot
                    // overflow in this range.
                    heroDisplayData.HeroLevel = (short)(ii + 1);
                    heroDisplayData.HeroName = string.Format("임시네임 {0}", ii);
                    int heroType = UnityEngine.Random.Range(0, 3);
                    heroDisplayData.HeroPParamID = 1918 + heroType;
                    heroDisplayData.HIDX = 0;

                    data.HeroDisplayData = heroDisplayData;
                    data.Rank = ii + 1;
                    // Param is the index plus 100 to 29999, so Rank order does not follow Param
                    // order.
                    data.Param = ii + UnityEngine.Random.Range(100, 30000);

                    newList.Add(data);
                }
                _receiver.ResGetViewRankDates(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, newList, emblemSymbol, emblemBackground);
            });
        }

        /// <summary>
        /// Builds the same 100-row data as Req_GetViewRankDatas but sends it through
        /// ResGetRankPerModeWinData and stores the callback in the Res_GetRankPerModeWin slot.
        /// </summary>
        public void Req_GetRankPerModeWin(byte category, byte mapType, int startCount, int endCount, System.Action<List<ViewRankData>, int, int> callback)
        {            
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_GetRankPerModeWin = callback;
                int emblemSymbol = UnityEngine.Random.Range(0, 10);
                int emblemBackground = UnityEngine.Random.Range(1000, 10000);
                List<ViewRankData> newList = new List<ViewRankData>();
                for (int ii = 0; ii < 100; ++ii)
                {
                    ViewRankData data = new ViewRankData();

                    HeroDisplayData heroDisplayData = new HeroDisplayData();
                    heroDisplayData.HeroLevel = (short)(ii + 1);
                    heroDisplayData.HeroName = string.Format("임시네임 {0}", ii);
                    int heroType = UnityEngine.Random.Range(0, 3);
                    heroDisplayData.HeroPParamID = 1918 + heroType;
                    heroDisplayData.HIDX = 0;

                    data.HeroDisplayData = heroDisplayData;
                    data.Rank = ii + 1;
                    data.Param = ii + UnityEngine.Random.Range(100, 30000);

                    newList.Add(data);
                }
                _receiver.ResGetRankPerModeWinData(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, newList, emblemSymbol, emblemBackground);
            });
        }

        public void Req_GetViewRankReward(System.Action<int> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_GetViewRankRewardCallback = callback;

                // The reward response always carries the value 1.
                _receiver.Res_GetViewRankReward(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, 1);
            });
        }

        /// <summary>
        /// 랭커 버프 리스트 요청(각 캐릭터 소지&후보 버프 리스트)
        /// </summary>
        /// <param name="callback"></param>
        public void Req_RankerBuffList(Action<List<BPRankHeroBuffData>, List<BPRankMyHeroBuffData>> callback)
        {
            // Both lists are created at request time and captured by the deferred lambda, which
            // sends them empty one frame later.
            List<BPRankHeroBuffData> rankerBuffData = new List<BPRankHeroBuffData>(); //랭커 데이터 목록
            List<BPRankMyHeroBuffData> myBuffData = new List<BPRankMyHeroBuffData>(); //소지 버프 데이터 목록
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_RankerBuffListCallback = callback;
                _receiver.Res_RankerBuffList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, rankerBuffData, myBuffData);
            });
        }

        /// <summary>
        /// 현재 발동중인 모든 버프 정보 요청
        /// </summary>
        /// <param name="callback"></param>
        public void Req_GetAllActiveRankerBuff(Action<BPRankerBuffMessage> callback)
        {
            // The result code is fixed at success before deferral and captured for the next-frame
            // response.
            BPRankerBuffMessage message = BPRankerBuffMessage.BP_RANKER_BUFF_MSG_SUCCESS; //응답결과
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_GetAllActiveRankerBuffCallback = callback;
                _receiver.Res_GetAllActiveRankerBuff(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, message);
            });
        }

        /// <summary>
        /// 랭커 버프 장착 요청
        /// </summary>
        /// <param name="callback">요청 성공시 콜백</param>
        public void Req_DeployRankerBuff(Action<BPRankerBuffMessage, List<BPRankHeroBuffData>,List<BPRankMyHeroBuffData>> callback)
        {
            // Success code and two empty lists are prepared now and captured by the lambda that
            // runs on the next frame.
            BPRankerBuffMessage message = BPRankerBuffMessage.BP_RANKER_BUFF_MSG_SUCCESS;//응답결과
            List<BPRankHeroBuffData> rankerBuffData = new List<BPRankHeroBuffData>(); //랭커 데이터 목록
            List<BPRankMyHeroBuffData> myBuffData = new List<BPRankMyHeroBuffData>(); //소지 버프 데이터 목록

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_DeployRankerBuffCallback = callback;
                _receiver.Res_DeployRankerBuff(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, message, rankerBuffData, myBuffData);
            });
        }

        public void ReqBlockHero(bool block, long heroIdx, Action<Error_Remote, BlockedData> callback)
        {
        }
        public void SyncOptionFlags(List<byte> flags)
        {
        }
        public void Send_Invisible_Start()
        {
        }
        public void Send_Invisible_End()
        {
        }
        public void Req_SyncArena(System.Action<Arena_ModeState, int, int, int, int> callback)
        {
            // The log line is written at request time, one frame before the response and callback
            // assignment.
            _logger("팀배틀 정보 요청");

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_SyncArenaCallback = callback;
                // The state is fixed to StartGameing; (int)300f converts to 300, followed by the
                // fixed values 0, 50 and 30.
                _receiver.Res_SyncArena(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Arena_ModeState.StartGameing,(int)300f,0, 50, 30);
            });
        }
        public void Send_ReqInfoOfDynamicChannelZones()
        {
        }
        public void Send_ReqOtherCharacterLocationInfo(long otherHeroIdx, Action<Error_Remote, int, UnityEngine.Vector3> callback)
        {
        }
        public void ReqMegaphone(string content, Action<ErrorResult, List<ItemData>, List<CostData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // No GameReceiver slot is set here, so the callback parameter is not used; the
                // response carries SUCCESS and two new empty lists.
                _receiver.ResMegaphone(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Shared.ErrorResult.SUCCESS, new List<ItemData>(),new List<CostData>()); ;
            });
        }
        public void ReqQuestTutorial(int questPParamID, byte lastStep, System.Action callback)
        {
            // Stored before the synchronous response, so the slot is set by the time
            // ResQuestTutorial runs inside this call.
            GameReceiver.ResQuestTutorialCallback = callback;
            _receiver.ResQuestTutorial(HostID.HostID_Server, RmiContext.SecureReliableSend);
        }
        public void ReqUseChangeCustomizingItem(System.Action<List<Shared.ItemData>> callback)
        {
            // Slot set first, then the response is delivered inside this call with an empty item
            // list.
            GameReceiver.ResUseChangeCustomizingItemCallback = callback;
            _receiver.ResUseChangeCustomizingItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new List<Shared.ItemData>());
        }
        public void ReqUseChangeHeroNameItem(System.Action<List<Shared.ItemData>> callback)
        {
            // Same order as ReqUseChangeCustomizingItem, with the response going to
            // Res_UseChangeHeroNameItem.
            GameReceiver.ResUseChangeHeroNameItemCallback = callback;
            _receiver.Res_UseChangeHeroNameItem(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, new List<Shared.ItemData>());
        }
        public void Req_GetRemainTimeFromDailyResetTime(Action<TimeContainer.ServerTimeInfo> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_GetRemainTimeFromDailyResetTimeCallback = callback;

                // The result of DateTimeToUnixTimeStamp is cast to int before it is sent.
                int nSeconds = (int)Utility.DateTimeToUnixTimeStamp(System.DateTime.Now);

                var curTime = DateTime.Now;

                // Month minus one and year minus 1900 follow the C struct tm layout, where months
                // run 0 to 11 and years count from 1900, so March is sent as 2; the first value is
                // fixed at 59.
                _receiver.Res_GetRemainTimeFromDailyResetTime(HostID.HostID_None, RmiContext.FastEncryptedReliableSend,
                    59, nSeconds, curTime.Second, curTime.Minute, curTime.Hour, curTime.Day, curTime.Month - 1, curTime.Year - 1900);
            });
        }
        public void Req_TimeKey(Action<uint, UInt64> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResTimeKeyCallback = callback;
                // Both time-key values are sent as zero.
                _receiver.Res_TimeKey(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, 0,(UInt64)0);
            });
        }

        public void ReqEscapeEmergency()
        {
            // Every step runs inside the callback given to ShowFadingCover: the hero is moved, the
            // camera is re-targeted, and the cover is hidden last.
            UI.Manager.Instance.ShowFadingCover(false, Config.EscapeFadeOut, () =>
            {
                // The revive point is chosen by Account.Instance.CurrentAlliance, so heroes of
                // different alliances land at different points.
                UnityEngine.Vector3 pos = AreaManager.Instance.getRevivePoint(Account.Instance.CurrentAlliance).getPosition();
                HeroRef hero_ref = World.Instance.getMainHero();
                hero_ref.@get().setPosition(pos, false);
                // The camera is pointed at the same hero reference again after the move.
                SingletonMB<CameraAnchor>.Instance.setFollowTarget(hero_ref);
                UI.Manager.Instance.HideFadingCover(Config.EscapeFadeIn, false);
            });
        }
        public void SendReConnectionRequest(long heroIdx, Action<HeroData> successCallback)
        {
            // The callback runs synchronously with the account's current hero data; nothing is
            // deferred, and a null callback would throw NullReferenceException here.
            successCallback(Account.Instance.CurrentHeroData);
        }

        public void Req_GetSaveChatList(Action<List<IntStringPair>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResGetSaveChatListCallback = callback;
                // The chat list is sent as null, not as an empty list.
                _receiver.Res_GetSaveChatList(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, null);
            });
        }

        public void Req_SendSaveSaveChat(int index, string user_text_message)
        {
        }

        public void Req_GreatBattle_Board()
        {
        }

        public void Req_GreatBattle_Result()
        {
        }

        #region 디스플레이 변경
        public void Req_DisplayItemInfo(System.Action<List<ByteLongPair>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_DisplayItemInfoCallback = callback;
                // Replies one frame later with an empty list of display items.
                _receiver.Res_DisplayItemInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, new List<ByteLongPair>());
            });
        }
        public void Req_ChangeDisplayItem(ItemType itemType, long DisplayItemIdx, Action<bool> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_ChangeDisplayItemCallback = callback;
                // The change is always reported as true.
                _receiver.Res_ChangeDisplayItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, true);
            });
        }
        #endregion

        #region 콜라보 이벤트
        public void Req_CollaboEvents(System.Action callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResCollaboEventCallback = callback;

                List<int> collaboIndexList = new List<int>();
                // Collects the Index of every EventCollabo entry in the order the table enumerates
                // them; entries that share an Index each add a copy.
                foreach (var item in PParam.Instance.GetAllData_EventCollabo())
                {
                    collaboIndexList.Add(item.Value.Index);
                }
                _receiver.Res_CollaboEvents(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, collaboIndexList);
            });
        }
        #endregion

        #region 이벤트 서브 히어로 (보상용 데이터 => 영웅)

        public void Req_SubHeroDatas(System.Action<List<SubHeroData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_SubHeroDatas_Callback = callback;
                List<SubHeroData> heroDataList = new List<SubHeroData>();


                // Four hero IDs are listed; the loop below skips whichever one equals the current
                // hero.
                List<_ID_Hero> heroIDs = new List<_ID_Hero>
        {
                _ID_Hero.H_Warrior,   //HERO_TYPE_WARRIOR,
                _ID_Hero.H_Assassin,  //HERO_TYPE_ASSASSIN,
                _ID_Hero.H_Mage,      //HERO_TYPE_MAGE,
                _ID_Hero.H_Gunslinger,//HERO_TYPE_GUNSLINGER
        };
                for (int ii = 0; ii < heroIDs.Count; ++ii)
                {
                    // If the current hero is H_Mage, the response holds Warrior, Assassin and
                    // Gunslinger in that order; if the current hero is none of the four, all four
                    // are sent.
                    if (heroIDs[ii] != Account.Instance.CurrentHeroID)
                    {
                        SubHeroData subHeroData = new SubHeroData();
                        subHeroData.PParamID = (int)heroIDs[ii];
                        // Every sub-hero is given the current hero's SkillQuickSlotPParamIDs
                        // value.
                        subHeroData.SkillQuickSlots = Account.Instance.CurrentHeroData.SkillQuickSlotPParamIDs;
                        subHeroData.Skills = new List<SkillData>();
                        subHeroData.Stats = new List<StatBase>();
                        StatBase status1 = new StatBase();
                        status1.StatType = 1297; //체력
                        // Both stats take the current hero's HP, so each sub-hero starts at full
                        // health equal to the current hero's.
                        status1.Value = Account.Instance.CurrentHeroData.HP;
                        subHeroData.Stats.Add(status1);
                        StatBase status2 = new StatBase();
                        status2.StatType = 1298; //최대체력
                        status2.Value = Account.Instance.CurrentHeroData.HP;
                        subHeroData.Stats.Add(status2);

                        heroDataList.Add(subHeroData);
                    }

                }
            
                _receiver.Res_SubHeroDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, heroDataList);
            });
        }
        public void Req_RevivalSubHero(int diaCost)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // The revival response is always Error_Revival.Sucess, sent one frame later.
                _receiver.Res_RevivalSubHero(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Revival.Sucess);
            });
        }
        #endregion
        #region 무한 던전



        public void Req_InfinityDungeonInfo(System.Action callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_InfinityDungeonnfo_Callback = callback;


                // The response reports best stage 1 and a total of 1000000.
                int best_stage = 1;//최고 개개인 스테이지
                int total_row = 1000000;//최대 랭킹
                _receiver.Res_InfinityDungeonInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, best_stage, total_row);
            });
        }

        public void Req_Infinity_RankPage(int startNum, int count)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<Shared.InfinityRankData> rankList = new List<Shared.InfinityRankData>();
                int currentPage = 1;
                int totalPage = 1;

                // The rank page is empty and is reported as page 1 of 1.
                _receiver.Res_Infinity_RankPage(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, rankList, currentPage, totalPage);
            });
        }
        public void Req_EnterSingleGame_Infinity(int stage, System.Action<ErrorResult, List<CostData>> enter_single_game_callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<Shared.CostData> datas = new List<Shared.CostData>();
                // ConvertToCostType returns a pair whose Key becomes the cost Type byte below.
                var currency = CurrencyContainer.ConvertToCostType(CurrencyType.InfinityTicket);
                Shared.CostData data = new Shared.CostData();
                data.CostSet = new Shared.CostSet
                {
                    Amount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InfinityTicket) - 1,//수량 1개 소모
                    Type = (byte)currency.Key
                };
                datas.Add(data);

                // The callback parameter is not stored in any slot; the response is always SUCCESS
                // with the single cost entry.
                _receiver.Res_EnterSingleGame_Infinity(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, datas);
            });
        }

        public void Req_Infinity_UseFairySkill(int index, int skillID)
        {
        }
        public void Req_QuickClearSingleGame_Infinity(int dungeonPParamID, int stage)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameResult gameResult =  new GameResult();
                gameResult.ClearType = 3;
                gameResult.ClearTime = 0;
                gameResult.ExpLevelData  = new ExpLevelData();
                gameResult.ExpLevelData.HeroLevel = Account.Instance.CurrentHeroData.Level;
                // Experience rises by 1000 while the level is copied unchanged.
                gameResult.ExpLevelData.HeroExp = Account.Instance.CurrentHeroData.Exp + 1000;
                // Range(1, 5) excludes 5, so RankType is 1, 2, 3 or 4.
                gameResult.RankType = (byte)UnityEngine.Random.Range(1, 5);
                gameResult.DungeonPParamID = dungeonPParamID;

                var currency = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);
                List<CostData> costDatas = new List<CostData>();

                CostData costData = new CostData();
                costData.CostSet = new CostSet
                {
                    Type = (byte)currency.Key,
                    Amount = UnityEngine.Random.Range(1, 10000)
                };

                // CostDatas is set to costDatas, the list created above.
                gameResult.CostDatas = costDatas;
                // Picks one random item whose MainCategory is 1; the table must hold at least one
                // such item, since an empty list makes items[0] out of range.
                var items = PParam.FindDataList<int, Data_Item>(PParam.Instance.GetAllData_Item(), v => v.MainCategory == 1);
                var item = items[UnityEngine.Random.Range(0, items.Count)];

                List<ItemData> updateItems = new List<ItemData>();
               var  itemdata = _createItem(item);
                updateItems.Add(itemdata);

                gameResult.UpdateItems = updateItems;

                List<QuickClearReward> rwards = new List<QuickClearReward>();

                // The loop runs once, producing a single reward for round 1.
                for (int r = 0; r < 1; r++)
                { 
                    var clearReward = new QuickClearReward();
                    clearReward.Round = r + 1;
                    clearReward.Rewards = new List<CostSet>();
                    // The first reward, of type 3, has a random amount from 100 to 9999; the
                    // second, of type 8, has param 5192 and amount 1.
                    var amount = UnityEngine.Random.Range(100, 10000);
                    CostSet cost = new CostSet();
                    cost.Type = 3;
                    cost.Amount = amount;
                    clearReward.Rewards.Add(cost);

                    CostSet cost1 = new CostSet();
                    cost1.Type = 8;
                    cost1.Param = 5192;
                    cost1.Amount = 1;
                    clearReward.Rewards.Add(cost1);
                    rwards.Add(clearReward);
                }




                _receiver.Res_QuickClearSingleGame_Infinity(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, gameResult,rwards);
            });
        }


        #endregion

        #region 감정표현
        public void ReqUseEmotion(int emotionPParamID, System.Action callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // Slot set on the next frame, then the response is delivered with no payload.
                GameReceiver.ResUseEmotionCallback = callback;
                _receiver.Res_UseEmotion(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
            });
        }

        #endregion
        #region 에테르 변환권
        public void ReqUseItemEther(int pparamID, int stack, System.Action<ErrorResult, int, List<ItemData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResUseEtherCallback = callback;

                // Looks up the item by its parameter ID in the account's item container; if it is
                // not found, the response still reports SUCCESS with no change.
                Item bookItem = Account.Instance.ItemContainer.GetItemByPParam(pparamID);
                int amount = 0;
                List<ItemData> updateItem = new List<ItemData>();
                if (bookItem != null)
                {
                    // Ether gained is EtherValue times stack; for example EtherValue 50 and stack
                    // 3 give 150, and ItemStack drops by 3 on the account's own item data.
                    amount = bookItem.Data.EtherValue * stack;
                    bookItem.DBData.ItemStack -= stack;
                    updateItem.Add(bookItem.DBData);
                }

                // The response carries the new ether total, the current balance plus the amount; a
                // balance of 200 plus 150 gives 350.
                _receiver.Res_UseItem_Ether(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS,
                    Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Ether) + amount, updateItem);
            });
        }
        #endregion
    }
}
