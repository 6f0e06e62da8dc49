/*
 * Builds the event dungeon list for the event dungeon window, checks whether the player may enter,
 * and handles the server callbacks for entering, mode timing, wave alerts, results and giving up.
 * prepare must run first: it registers the status callback, creates CurrentPairIDInfo (unless the
 * world is auto-reconnecting into a zone) and fetches the sender that ReqExit uses. Per-player
 * stage memory lives in PlayerPrefs under keys built from the event dungeon index, hero ID and
 * account index. Those keys hold the last open stage, the last played stage and an all-clear
 * notice state. Result handling sets that notice state, and GetEventDungeonData reads it once and
 * then sets it to Hide. Matching and result handling read and write
 * EliteDungeon.CurrentPairIDInfo, while entry from the server and Check_MatchingGroupCreate write
 * this class's own CurrentPairIDInfo.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using ZENMERO;

namespace PO.Logic
{
    /// <summary>
    /// Event Dungeon 담당
    /// </summary>
    public static class EventDungeon
    {
        /// <summary>
        /// 마지막 도전 던전 스테이지 플레이어 설정 키
        /// </summary>
        static readonly string LAST_OPEN_EVENT_DUNGEON_STAGE_PLAYERPREFS_KEY = "last_open_event_dungeon_stage_{0}_{1}_{2}"; // {0}:eventDungeonIndex {1}:HeroID {2}:AccID

        /// <summary>
        /// 올 클리어 스테이지 플레이어 설정 키 ( 0:기본, 1:클리어 함, 2:모두 클리어 하고 스테이지 보여줬음 )
        /// </summary>
        static readonly string ALL_CLEAR_EVENT_DUNGEON_STAGE_PLAYERPREFS_KEY = "all_clear_event_dungeon_stage_{0}_{1}_{2}"; // {0}:eventDungeonIndex {1}:HeroID {2}:AccID

        /// <summary>
        /// 마지막 선택 스테이지 플레이어 설정 키
        /// </summary>
        static readonly string LAST_PLAY_EVENT_DUNGEON_STAGE_PLAYERPREFS_KEY = "last_play_event_dungeon_stage_{0}_{1}_{2}"; // {0}:eventDungeonIndex {1}:HeroID {2}:AccID

        /// <summary>
        /// 이벤트 던전 정보 클래스
        /// </summary>
        public class PairIDInfo
        {
            /// <summary>
            /// Set in the load-complete callback of Receive_SendEnterEventDungeon by casting the
            /// zone's PParam ID to the map enum.
            /// </summary>
            public PParam3.PParamData_One._ID_Map MapID { get; set; }
            /// <summary>
            /// Set either from the dungeon info row whose PairMapID matches the zone, or directly
            /// by Check_MatchingGroupCreate once its checks pass.
            /// </summary>
            public PParam3.PParamData_One._ID_DungeonInfo DungeonID { get; set; }

            /// <summary>
            /// Resets both IDs to their NONE values rather than leaving the enum defaults, so
            /// callers can test for "no dungeon" against the named sentinels.
            /// </summary>
            public void Clear()
            {
                MapID = PParam3.PParamData_One._ID_Map.NONE;
                DungeonID = PParam3.PParamData_One._ID_DungeonInfo.DI_NONE;
            }
        }

        /// <summary>
        /// 이벤트 던전 데이터
        /// </summary>
        public class EventDungeonData
        {
            /// <summary>
            /// 이벤트 인덱스
            /// </summary>
            public int EventCollaboIndex
            {
                // Copied from the collabo event row's Index, which also serves as the row for the
                // event title string.
                get;
                set;
            }

            /// <summary>
            /// Event Unit 인덱스
            /// </summary>
            public int EventDungeonIndex
            {
                // Copied from the collabo event row. It is also the {0} part of every PlayerPrefs
                // key, so stage memory is kept per event dungeon.
                get;
                set;
            }

            /// <summary>
            /// 이벤트 타이틀
            /// </summary>
            public string EventTitle { get; set; }

            /// <summary>
            /// 이벤트 던전 탭 프리팹 이름
            /// </summary>
            public string EventDungeonTabPrefabName { get; set; }

            /// <summary>
            /// 스테이지 숫자
            /// </summary>
            public int StageCount { get; set; }

            /// <summary>
            /// 스테이지별 던전 ID 목록
            /// </summary>
            public List<int> StageDungeonIDList { get; set; }

            /// <summary>
            /// 입장 가능 여부
            /// </summary>
            public bool IsEnterable { get; set; }

            /// <summary>
            /// 입장 요구 조건 텍스트 ( 조건이 다른 조건으로 전이될 수도 있음으로 각각 텍스트를 만들지 않음 )
            /// </summary>
            public string RequiredMessage { get; set; }

            /// <summary>
            /// 마지막으로 오픈된 스테이지 위치
            /// </summary>
            public int LastOpenStageIdx { get; set; }

            /// <summary>
            /// 새로 오픈한 스테이지가 있는가? ( 한번 공개되면 갱신될때까지 유효 )
            /// </summary>
            public bool IsShowNewOpenStage { get; set; }

            /// <summary>
            /// 올 클리어 스테이지가 있는가? ( 한번 공개되면 갱신될때까지 유효 )
            /// </summary>
            public bool IsShowAllClearStage { get; set; }

            /// <summary>
            /// 마지막으로 플레이 했던 스테이지 위치
            /// </summary>
            public int LastPlayStageIdx { get; set; }
        }

        /// <summary>
        /// Filled by prepare; ReqExit sends the give-up request through it, so prepare must have
        /// run before any exit request.
        /// </summary>
        private static PO.Network.IGameSender _game_sender = null;

        /// <summary>
        /// 이벤트 던전 초기화
        /// </summary>
        public static void prepare()
        {
            // Each status change of the collabo events then refreshes the menu badge, the system
            // messages and the mode icon through _RefreshEventStatusCallback.
            Singleton<PO.Account>.Instance.CollaboEventContainer.AddEventCallback(_RefreshEventStatusCallback);

            // During an automatic reconnect into a zone the existing CurrentPairIDInfo is kept, so
            // the map and dungeon being re-entered stay known. Otherwise a new object is created
            // and reset.
            if (!SingletonMB<World>.Instance.AutoReconnEnterZone)
            {
                CurrentPairIDInfo = new PairIDInfo();

                // Sets the fresh object's IDs to the NONE sentinels rather than the enum default
                // values.
                _ClearData();
            }

            // Fetched after the data reset, and on both the reconnect and the normal path.
            _game_sender = Network.Interface.sender<Network.IGameSender>();
        }

        private static void _ClearData()
        {
            // CurrentPairIDInfo stays null until prepare creates it, so this guard lets _ClearData
            // run safely in any order.
            if (CurrentPairIDInfo != null)
                CurrentPairIDInfo.Clear();
        }

        /// <summary>
        /// Shared by the load-complete callback and Check_MatchingGroupCreate, both of which
        /// dereference it without a null check, so prepare must create it first.
        /// </summary>
        public static PairIDInfo CurrentPairIDInfo;

        /// <summary>
        /// 이벤트 던전 데이터 반환
        /// </summary>
        /// <returns></returns>
        public static List<EventDungeonData> GetEventDungeonData()
        {
            // 이벤트 던전이 존재하는 Collabo를 가져온다
            List<CollaboEventContainer.CollaboEventStatus> CollaboEventStatusList = Singleton<PO.Account>.Instance.CollaboEventContainer.GetCollaboEventList();
            // Keyed by EventIdx. Dictionary.Add throws on a repeated key, so each event is
            // expected to appear only once in the status list.
            Dictionary<int, PParam3.PParamData_One.Data_EventCollabo> pparamCollaboEventDataDic = new Dictionary<int, PParam3.PParamData_One.Data_EventCollabo>();

            for (int i = 0; i < CollaboEventStatusList.Count; i++)
            {
                // Only events currently open contribute a dungeon to the list; closed ones are
                // dropped here.
                if (CollaboEventStatusList[i].IsOpen)
                {
                    PParam3.PParamData_One.Data_EventCollabo collaboEventData = PParam.Instance.GetData_EventCollabo(CollaboEventStatusList[i].EventIdx);

                    // An EventDungeonIndex of 0 marks an event without a dungeon, so that event is
                    // skipped.
                    if (0 != collaboEventData.EventDungeonIndex)
                        pparamCollaboEventDataDic.Add(CollaboEventStatusList[i].EventIdx, collaboEventData);
                }
            }

            // 던전 데이터에서 정보를 추출한다
            List<EventDungeonData> eventDungeonDataList = new List<EventDungeonData>();
            // The manager and main hero are fetched once and reused for every entry check in the
            // loop below.
            var dungeon_manager = Singleton<PO.Account>.Instance.DungeonManager;
            var hero_ref = SingletonMB<World>.Instance.getMainHero();

            // The iteration order of the dictionary decides nothing, because the final Sort sets
            // the order of the returned list.
            foreach (var pair in pparamCollaboEventDataDic)
            {
                // eventdungeon index로 리스트를 뽑아오는데 순서보장이 되지 않기때문에, order로 정렬합니다 정렬 후 order가 가장 첫번째꺼를 얻어옵니다.
                List<PParam3.PParamData_One.Data_EventDungeonGroupInfo> eventDungeonInfoCategoryList = PParam.FindDataList(PParam.Instance.GetAllData_EventDungeonGroupInfo(), x => x.EventDungeonIndex == pair.Value.EventDungeonIndex);
                // After this sort, list position is the stage index used everywhere below. For
                // example, rows with Order 3, 1, 2 become stages 0, 1, 2 in the order 1, 2, 3.
                eventDungeonInfoCategoryList.Sort((x, y) => x.Order.CompareTo(y.Order));
                // The first stage's dungeon decides IsEnterable and the required-conditions text
                // for the whole event dungeon.
                PParam3.PParamData_One._ID_DungeonInfo dungeonID = (PParam3.PParamData_One._ID_DungeonInfo)eventDungeonInfoCategoryList[0].DungeonInfoID;

                // This row supplies the open level and the alliance-specific quest IDs for the
                // condition lines below.
                PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);

                // (열려있고, 입장 횟수가 남아있고, 받칩할 대상이 있다)
                List<DungeonManager.EnterableFailReason> errorReason = new List<DungeonManager.EnterableFailReason>();
                // errorReason collects why the first stage fails. Those reasons pick which
                // condition lines get highlighted.
                bool isEnterable = dungeon_manager.EnterableDungeonPortalCheck(dungeonID, hero_ref.get().getLevel(), errorReason);

                List<string> conditionsMessage = new List<string>();

                // 불가능하다면 이유를 뽑는다
                if (!isEnterable)
                {
                    // 레벨 얻기
                    if (dungeonInfo.OpenHeroLevel > 0)
                    {
                        // The level line is built whenever the dungeon has an open level above 0,
                        // even if the level itself is met. That way the player sees every
                        // requirement.
                        string level_text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_STORY_CONDITION_LEVEL), dungeonInfo.OpenHeroLevel);

                        // Only the requirement that actually failed is wrapped in the [FE5D5D]…[-]
                        // markup, so a met level stays plain while a failed quest is marked.
                        if (errorReason.Exists(x => x == DungeonManager.EnterableFailReason.Level))
                            level_text = string.Format("[FE5D5D]{0}[-]", level_text);

                        conditionsMessage.Add(level_text);
                    }

                    // 연계 메인 퀘스트 얻기
                    string quest_message_text = _GetMainQuestname(dungeonInfo.OpenQuestID_Arkand, dungeonInfo.OpenQuestID_Belzebue);

                    // The helper returns an empty string when the player's alliance has no quest
                    // row for its ID, so no quest line is added then.
                    if (!string.IsNullOrEmpty(quest_message_text))
                    {
                        string condition_text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_STORY_CONDITION_QUEST), quest_message_text);

                        // Same highlighting rule as for the level line, using the Quest fail
                        // reason.
                        if (errorReason.Exists(x => x == DungeonManager.EnterableFailReason.Quest))
                            condition_text = string.Format("[FE5D5D]{0}[-]", condition_text);

                        conditionsMessage.Add(condition_text);
                    }
                }

                // Stays empty when the dungeon is enterable, because no condition lines are
                // collected in that case.
                string requires_message = string.Empty;

                // Joins the lines with newline separators and no trailing newline. For example, a
                // level line A and a quest line B give "A\nB", and a single line gives just "A".
                for (int i = 0; i < conditionsMessage.Count; i++)
                {
                    requires_message += conditionsMessage[i];

                    if (i < conditionsMessage.Count - 1)
                        requires_message += "\n";
                }

                EventDungeonData data = new EventDungeonData();

                data.EventCollaboIndex = pair.Value.Index;
                data.EventDungeonIndex = pair.Value.EventDungeonIndex;
                // The title comes from the EventCollabo string table, column 0, using the event
                // row's Index.
                data.EventTitle = StringTable.GetString((int)PParam._Table_ID.EventCollabo, 0, pair.Value.Index);
                data.EventDungeonTabPrefabName = pair.Value.EventDungeonTabPrefabName;
                // The stage count is the number of group rows sharing this EventDungeonIndex, so
                // it always matches StageDungeonIDList.Count.
                data.StageCount = eventDungeonInfoCategoryList.Count;
                data.StageDungeonIDList = new List<int>();

                // Stores each stage's dungeon ID in sorted order and records open stages at the
                // same time.
                for (int i = 0; i < eventDungeonInfoCategoryList.Count; i++)
                {
                    data.StageDungeonIDList.Add(eventDungeonInfoCategoryList[i].DungeonInfoID);

                    var enum_dungeon_info_id = (PParam3.PParamData_One._ID_DungeonInfo)eventDungeonInfoCategoryList[i].DungeonInfoID;

                    // Each passing stage overwrites LastOpenStageIdx, so it ends as the highest
                    // passing index even if earlier stages fail. If none pass it keeps its default
                    // of 0. errorReason gets more entries here, but the message has already been
                    // built.
                    if (dungeon_manager.EnterableDungeonPortalCheck(enum_dungeon_info_id, hero_ref.get().getLevel(), errorReason))
                        data.LastOpenStageIdx = i;
                }

                data.IsEnterable = isEnterable;
                data.RequiredMessage = requires_message;

                // 마지막으로 도전했던 스테이지
                var last_play_stage_idx = _GetLastPlayStageIdx(pair.Value.EventDungeonIndex);
                // The stored last-played stage is capped at the highest open stage. For example, a
                // stored 4 with LastOpenStageIdx 2 gives 2, and a stored 1 gives 1.
                data.LastPlayStageIdx = (last_play_stage_idx > data.LastOpenStageIdx) ? data.LastOpenStageIdx : last_play_stage_idx;

                // 새로 개방된 스테이지 표시 조건 확인
                var allclear_stage_type = (AllClearNoticeType)_GetAllClearStage(pair.Value.EventDungeonIndex);

                // Hide means the all-clear notice has already been shown, so neither notice is
                // computed and the last-open record is no longer updated.
                if (allclear_stage_type != AllClearNoticeType.Hide)
                {
                    // The all-clear notice needs the last stage to be open and the stored state
                    // Show, which SetAllClearDungeon writes after a clear. For example, StageCount
                    // 5 with LastOpenStageIdx 4 and state Show sets the flag.
                    if (data.LastOpenStageIdx == (data.StageCount - 1) &&
                        AllClearNoticeType.Show == allclear_stage_type)
                    {
                        data.IsShowAllClearStage = true;
                        // Moving to Hide makes the all-clear notice appear only once per dungeon,
                        // hero and account.
                        _SetAllClearStage(pair.Value.EventDungeonIndex, (int)AllClearNoticeType.Hide);
                    }
                    else
                    {
                        // Reads the stage recorded as last open on the previous call (0 if none).
                        // The new-open flag is set when that stage has any clear rank other than
                        // None.
                        var last_open_enum_dungeon_info_id = (PParam3.PParamData_One._ID_DungeonInfo)eventDungeonInfoCategoryList[_GetLastOpenStageIdx(pair.Value.EventDungeonIndex)].DungeonInfoID;
                        data.IsShowNewOpenStage = (dungeon_manager.GetClearRankType(last_open_enum_dungeon_info_id) != PParam3.PParamData_One.ClearRankType.None);

                        // Records the current highest open stage so the next call compares against
                        // it.
                        _SetLastOpenStageIdx(pair.Value.EventDungeonIndex, data.LastOpenStageIdx);
                    }
                }

                eventDungeonDataList.Add(data);
            }

            // 들어갈 수 있는 순서대로 소팅해서 수집
            // 1순위 입장할 수 있어요
            // 2순위 이벤트 던전 코드
            eventDungeonDataList.Sort((x, y) =>
            {
                // Enterable dungeons come first, and ties sort by ascending EventDungeonIndex. For
                // example, (enterable, 7), (blocked, 2) and (enterable, 3) order as 3, 7, 2.
                if (x.IsEnterable == y.IsEnterable)
                    return x.EventDungeonIndex.CompareTo(y.EventDungeonIndex);
                else
                    if (!x.IsEnterable)
                    return 1;
                else
                    return -1;
            });

            return eventDungeonDataList;
        }

        /// <summary>
        /// 던전 입장 체크
        /// </summary>
        /// <returns>입장 여부</returns>
        public static bool CheckEnterDungeon(PParam3.PParamData_One._ID_DungeonInfo dungeon_id) // 누구 하나 사라진 상태거나, 티켓 모자르거나, 인벤토리 가득찼거나
        {
            // The checks run in a fixed order: dead hero, full gold, full storage, then the
            // dungeon's own entry rule. The first failure shows its message box and returns false.
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();

            // The corpse check is skipped when the current mode is Dungeon_Single; everywhere else
            // a dead main hero blocks entry.
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.Dungeon_Single &&
                hero.get().isCorpse())
            {
                string notice = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                // The body text is a format string from the table, filled with another table
                // string as its argument.
                string message = StringTable.GetString(182426, StringTable.GetString(14846));

                SingletonMB<UI.MessageBoxManager>.Instance.Show(notice, message, UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                return false;
            }

            // Entry is refused while gold is at its cap.
            if (Singleton<PO.Account>.Instance.CurrencyContainer.IsCurrencyFull(CurrencyType.Gold))
            {
                string titleMessage = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_GOLD_MAX_TITLE);
                string message = StringTable.GetString(182430, StringTable.GetString(14846));

                SingletonMB<UI.MessageBoxManager>.Instance.Show(titleMessage, message, UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                return false;
            }

            // Zero or negative free storage blocks entry, since rewards would have no slot.
            if (0 >= Singleton<PO.Account>.Instance.ItemContainer.GetRemainStorageCount())
            {
                string titleMessage = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                string message = StringTable.GetString(182429, StringTable.GetString(14846));

                SingletonMB<UI.MessageBoxManager>.Instance.Show(titleMessage, message, UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                return false;
            }

            DungeonManager.ResultCantEnter errorResult;
            // IsEnableEntrance reports the failure reason through errorResult, which picks the
            // message text below.
            if (!Singleton<PO.Account>.Instance.DungeonManager.IsEnableEntrance(dungeon_id, out errorResult))
            {
                var dungeontInfo = PParam.Instance.GetData_DungeonInfo((int)dungeon_id);

                string notice = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                string message = string.Empty;

                // A reason without a case here leaves message empty, so the box shows only the
                // notice title.
                switch (errorResult)
                {
                    case DungeonManager.ResultCantEnter.NotOpen: // 아직 열리지 않은 던전입니다.
                        message = StringTable.GetString(197142);
                        break;
                    case DungeonManager.ResultCantEnter.HaveNotCurrency: // \"{0}\"을(를) 제공할 수 없습니다.
                        // The cost type info is looked up with EnterCost as a mode-ticket
                        // parameter, and its Name entry fills the "cannot provide" message.
                        PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(PParam3.PParamData_One.CostType.CT_ModeTicket, dungeontInfo.EnterCost);
                        message = StringTable.GetString(182428, StringTable.GetString(costTypeInfo.Name));
                        break;
                    case DungeonManager.ResultCantEnter.HaveNotItem: // \"{0}\"을(를) 제공할 수 없습니다.
                        // Here EnterCost is used as an item row ID, and the item's name fills the
                        // same message format.
                        string item_name = StringTable.GetString((int)PParam._Table_ID.Item, 0, dungeontInfo.EnterCost);
                        message = StringTable.GetString(182428, item_name);
                        break;
                    case DungeonManager.ResultCantEnter.HaveNotEnterCount:
                        message = StringTable.GetString(182427);
                        break;
                }

                SingletonMB<UI.MessageBoxManager>.Instance.Show(notice, message, UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                return false;
            }

            // Reached only when all four checks pass; no message is shown.
            return true;
        }

        /// <summary>
        /// 이벤트 던전 입장 통로 생성
        /// </summary>
        public static void Receive_SendEnterEventDungeon(System.String ip, System.Int32 port, System.Int32 zonePParamID, System.Int32 zone_idx, long hero_idx, System.Int32 unit_idx)
        {
            // Closes the current message box and opens the next queued one before the loading
            // screen covers the view.
            SingletonMB<UI.MessageBoxManager>.Instance.CloseAndNextBoxOpen();

            // Pending party invites are cancelled so they cannot arrive during the zone change.
            Party.AllCancelInviteRequest();

            PO.UI.NormalLoadingData normalLoadingData = new UI.NormalLoadingData();
            // The loading screen is told the destination map, which is the zone's PParam ID.
            normalLoadingData.DestinationMapID = zonePParamID;
            SingletonMB<Loading>.Instance.Show(Loading.Type.Normal, true, normalLoadingData);
            // Registers the loading text shown at each progress mark, from 0% up to 90%.
            SingletonMB<Loading>.Instance.AddLoadingInfo("0%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_1));
            SingletonMB<Loading>.Instance.AddLoadingInfo("20%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_2));
            SingletonMB<Loading>.Instance.AddLoadingInfo("40%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_3));
            SingletonMB<Loading>.Instance.AddLoadingInfo("60%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_4));
            SingletonMB<Loading>.Instance.AddLoadingInfo("90%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_5));

            // The actual entry is deferred. The callback assignment replaces any earlier one and
            // runs once the server reports load completion, handing over the hero data.
            Network.GameReceiver.Send_ServerLoadCompleteCallback = delegate (Shared.HeroData hero_data)
            {
                // CurrentPairIDInfo must already exist here, which prepare ensures.
                CurrentPairIDInfo.MapID = (PParam3.PParamData_One._ID_Map)zonePParamID;

                // dungeon_id 받아두기
                PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.FindData(PParam.Instance.GetAllData_DungeonInfo(), v => v.PairMapID == zonePParamID);
                // The dungeon ID is taken from the first dungeon info row whose PairMapID equals
                // the zone, so only one dungeon should map to each zone.
                CurrentPairIDInfo.DungeonID = (PParam3.PParamData_One._ID_DungeonInfo)dungeonInfo.ID;

                // The zone is entered in Dungeon_Elite mode using the hero and unit indices from
                // the server, with an empty completion action.
                Map.prepareEnterMultiMapWithoutRequest((PParam3.PParamData_One._ID_Map)zonePParamID, GameMode.Type.Dungeon_Elite, hero_idx, unit_idx, hero_data,
                () =>
                {
                    // 해당 미션에 들어오면 실행할 것을 넣을 수 있다.
                });

                // 마지막 입장 던전 저장
                Map.SaveLastDungeonKey(Singleton<PO.Account>.Instance.AccountIDX, Singleton<PO.Account>.Instance.CurrentHeroID, PParam3.PParamData_One.DungeonType.Elite, zonePParamID);
            };
        }

        /// <summary>
        /// 이벤트 던전 입장
        /// </summary>
        /// <param name="dungeonID"></param>
        /// <param name="eventDungeonIndex"></param>
        /// <param name="stageIdx"></param>
        public static void EnterEventDuneon(PParam3.PParamData_One._ID_DungeonInfo dungeonID, int eventDungeonIndex, int stageIdx)
        {
            // The main UI is captured now because the window is closed inside callbacks that run
            // later.
            PO.UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();

            var dungeonData = PParam.Instance.GetData_DungeonInfo((int)dungeonID);

            // The dungeon type picks the path. ArkandElite enters a single-player run,
            // CollaboEliteDungeon creates a matching group, and any other type does nothing.
            if (dungeonData.Type == (int)PairIDType.ArkandElite)
            {
                // Map.checkEnterDungeon gates the single path before any matching is cancelled.
                if (Map.checkEnterDungeon(dungeonID))
                {
                    // The callback runs once any pending matching has been cancelled; entry
                    // continues only on SUCCESS.
                    MultiMatch.CheckMatchingCancel_ModeEnter((Shared.Error_GroupMatching error_result) =>
                    {
                        if (error_result == Shared.Error_GroupMatching.SUCCESS)
                        {
                            // Stored before entering, so the window reopens on this stage next
                            // time, capped by GetEventDungeonData to the highest open stage.
                            _SetLastPlayStageIdx(eventDungeonIndex, stageIdx);

                            // Without a server, the single dungeon is prepared locally and then
                            // marked as the current play dungeon.
                            if (Main.PlayWithoutServer) // 싱글 도전
                            {
                                Map.prepareEnterSingleDungeon(dungeonID, () =>
                                {
                                    var dungeon_manager = Singleton<PO.Account>.Instance.DungeonManager;
                                    dungeon_manager.SetCurrenctPlayDungeon((int)dungeonID);
                                });
                            }
                            else
                            {
                                // With a server, entry goes through the Dungeon_Single request,
                                // and the event dungeon window is closed if it is open.
                                GameMode.Dungeon_Single.Request_SingleGame((int)dungeonID);

                                if (mainUI.GetWindowManager().IsActiveWindow(UI.WinID.EventDungeon))
                                    (mainUI.GetWindow(UI.WinID.EventDungeon) as UI.WinEventDungeon).Close();
                            }
                        }
                    });
                }
            }
            else if (dungeonData.Type == (int)PairIDType.CollaboEliteDungeon)
            {
                // The group is not started immediately. The stage is stored and the window closed
                // only after group creation succeeds.
                Req_MatchingEventDungeon(dungeonID, false, () =>
                {
                    _SetLastPlayStageIdx(eventDungeonIndex, stageIdx);

                    if (mainUI.GetWindowManager().IsActiveWindow(UI.WinID.EventDungeon))
                        (mainUI.GetWindow(UI.WinID.EventDungeon) as UI.WinEventDungeon).Close();
                });
            }
        }

        /// <summary>
        /// 이벤트 던전 상태 체인지 체크
        /// </summary>
        /// <returns></returns>
        public static bool IsChangeEventDungeonState()
        {
            // Returns true as soon as one event that owns a dungeon has a pending state-change
            // notification.
            bool result = false;

            List<CollaboEventContainer.CollaboEventStatus> CollaboEventStatusList = Singleton<PO.Account>.Instance.CollaboEventContainer.GetCollaboEventList();

            for (int i = 0; i < CollaboEventStatusList.Count; i++)
            {
                PParam3.PParamData_One.Data_EventCollabo collaboEventData = PParam.Instance.GetData_EventCollabo(CollaboEventStatusList[i].EventIdx);

                // An event index missing from PParam is logged and skipped rather than stopping
                // the scan.
                if (collaboEventData == null)
                {
                    Logger.error("PParam에 CollaboEventStatusList[i].EventIdx = {0} 데이터가 없습니다.", CollaboEventStatusList[i].EventIdx);
                    continue;
                }

                // Events with EventDungeonIndex 0 have no dungeon, so their notifications do not
                // count.
                if (0 != collaboEventData.EventDungeonIndex && CollaboEventStatusList[i].IsStateChangeNotification)
                {
                    result = true;

                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 이벤트 던전 입장 가능 여부 체크
        /// </summary>
        /// <returns></returns>
        public static bool IsExistsOpenEventDungeon()
        {
            // Returns true as soon as one open event owns a dungeon. It does not check event
            // tickets; callers apply that rule separately.
            bool result = false;

            List<CollaboEventContainer.CollaboEventStatus> CollaboEventStatusList = Singleton<PO.Account>.Instance.CollaboEventContainer.GetCollaboEventList();

            for (int i = 0; i < CollaboEventStatusList.Count; i++)
            {
                PParam3.PParamData_One.Data_EventCollabo collaboEventData = PParam.Instance.GetData_EventCollabo(CollaboEventStatusList[i].EventIdx);

                // Same missing-row handling as in IsChangeEventDungeonState.
                if (collaboEventData == null)
                {
                    Logger.error("PParam에 CollaboEventStatusList[i].EventIdx = {0} 데이터가 없습니다.", CollaboEventStatusList[i].EventIdx);
                    continue;
                }

                if (0 != collaboEventData.EventDungeonIndex && CollaboEventStatusList[i].IsOpen)
                {
                    result = true;

                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 메인 메뉴 배지 설정 함수
        /// </summary>
        /// <param name="state"></param>
        public static void SetMainMenuBadge( PO.UI.BadgeState state )
        {
            // The badge can be requested before the main UI or its menu widget exists. In either
            // case the call does nothing.
            PO.UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();

            if ( mainUI != null ) //초기화 타이밍 문제
            {
                PO.UI.WigMainMenu mainMenu = mainUI.WigMainMenu;

                if ( mainMenu == null )
                    return;

                mainMenu.SetEventDungeonBadge( state );
            }
        }

        // 이벤트 던전 갱신
        public static void RefreshEventDungeonUI()
        {
            // The badge rule: at least one open event dungeon and more than zero event tickets
            // show it as Always; otherwise it is hidden.
            bool hasEnterableEinventeDungeon = IsExistsOpenEventDungeon();

            // A ticket count of zero or less overrides an open dungeon, because no entry would be
            // possible.
            if (Singleton<PO.Account>.Instance.getCurrency(CurrencyType.EventTicket) <= 0)
                hasEnterableEinventeDungeon = false;

            if (hasEnterableEinventeDungeon)
                SetMainMenuBadge(PO.UI.BadgeState.Always);
            else
                SetMainMenuBadge(PO.UI.BadgeState.Hide);

            // The mode icon button follows the same open-and-ticket rule, so both are refreshed
            // together.
            _refreshModeIconUI();
        }

        /// <summary>
        /// 올 클리어 던전 표시
        /// </summary>
        /// <param name="dungeonID">던전 PParam ID</param>
        public static void SetAllClearDungeon(PParam3.PParamData_One._ID_DungeonInfo dungeonID)
        {
            // Finds the group row that lists this dungeon, which gives the event dungeon it
            // belongs to. Dungeons outside every group leave the state untouched.
            PParam3.PParamData_One.Data_EventDungeonGroupInfo eventDungeonGroupInfo =
              PParam.FindData(PParam.Instance.GetAllData_EventDungeonGroupInfo(),
              x => x.DungeonInfoID == (int)dungeonID);

            if (null != eventDungeonGroupInfo)
            {
                // The raw values 1 and 2 are Show and Hide of AllClearNoticeType. Check becomes
                // Show and Show stays Show, but Hide is never reset, so the notice cannot appear
                // twice.
                if (2 != _GetAllClearStage(eventDungeonGroupInfo.EventDungeonIndex))
                {
                    _SetAllClearStage(eventDungeonGroupInfo.EventDungeonIndex, 1);
                }
            }
        }

        /// <summary>
        /// 이벤트 상태 갱신
        /// </summary>
        private static void _RefreshEventStatusCallback()
        {
            // The status list is fetched once and passed to the system message check. The menu
            // check fetches its own list through IsChangeEventDungeonState.
            List<CollaboEventContainer.CollaboEventStatus> CollaboEventStatusList = Singleton<PO.Account>.Instance.CollaboEventContainer.GetCollaboEventList();

            // The badge and window refresh run before the system messages for the same status
            // change.
            _CheckEventDungeonMenu();
            _CheckSystemMessage(CollaboEventStatusList);

            _refreshModeIconUI();
        }

        private static void _refreshModeIconUI()
        {
            // Without a main UI there is no mode icon to update.
            PO.UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();

            if (mainUI == null)
                return;

            PO.UI.WigModeIcon widget = mainUI.GetWidget<PO.UI.WigModeIcon>();

            // The widget may be absent; when present, its button is enabled only if an open event
            // dungeon exists and tickets remain.
            if (widget != null)
            {
                bool hasEnterableEinventeDungeon = IsExistsOpenEventDungeon();

                if (Singleton<PO.Account>.Instance.getCurrency(CurrencyType.EventTicket) <= 0)
                    hasEnterableEinventeDungeon = false;

                widget.SetEnableEventDungeonBtn(hasEnterableEinventeDungeon);
            }
        }


        /// <summary>
        /// 이벤트 던전 메뉴 생성 여부 확인
        /// </summary>
        private static void _CheckEventDungeonMenu()
        {
            // Badge and window work happens only when some event that owns a dungeon reports a
            // state change; otherwise this method changes nothing.
            bool isChangeState = IsChangeEventDungeonState();

            // 메인 메뉴에 표시하는 로직
            PO.UI.WorldMainUI worldMainUI = SingletonMB<World>.Instance.getMainUI();

            if (worldMainUI != null)
            {
                if (isChangeState)
                {
                    bool hasEventDungeon = IsExistsOpenEventDungeon();

                    // Same ticket rule as RefreshEventDungeonUI, so badge and icon stay
                    // consistent.
                    if (Singleton<PO.Account>.Instance.getCurrency(CurrencyType.EventTicket) <= 0)
                        hasEventDungeon = false;

                    if (hasEventDungeon)
                        SetMainMenuBadge(PO.UI.BadgeState.Always);
                    else
                        SetMainMenuBadge(PO.UI.BadgeState.Hide);

                    // 이벤트 던전 표시 중에 이벤트 상태가 변경 되었을 때 이벤트 던전의 입장 제한이 바뀌어 윈도우 아이템 갱신이 필요할 경우
                    if (worldMainUI.GetWindowManager().IsActiveWindow(UI.WinID.EventDungeon))
                        (worldMainUI.GetWindow(UI.WinID.EventDungeon) as UI.WinEventDungeon).Close();
                }
            }
        }

        /// <summary>
        /// 이벤트 시스템 메시지 표시
        /// </summary>
        /// <param name="CollaboEventStatusList"></param>
        private static void _CheckSystemMessage(List<CollaboEventContainer.CollaboEventStatus> CollaboEventStatusList)
        {
            // Messages are pushed only once the main UI exists.
            if (SingletonMB<World>.Instance.getMainUI() != null)
            {
                for (int i = 0; i < CollaboEventStatusList.Count; i++)
                {
                    // Unlike the badge checks, this does not filter on EventDungeonIndex, so every
                    // notified event announces its opening or closing.
                    if (CollaboEventStatusList[i].IsStateChangeNotification)
                    {
                        PParam3.PParamData_One.Data_EventCollabo collaboEventData = PParam.Instance.GetData_EventCollabo(CollaboEventStatusList[i].EventIdx);

                        int messageIdx = 0;

                        // An open event picks the opening message and a closed one the closing
                        // message.
                        if (CollaboEventStatusList[i].IsOpen)
                            messageIdx = 764809;
                        else
                            messageIdx = 764810;

                        if (messageIdx != 0)
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(messageIdx, StringTable.GetString((int)PParam._Table_ID.EventCollabo, 0, CollaboEventStatusList[i].EventIdx));
                    }
                }
            }
        }

        /// <summary>
        /// 마지막 플레이 한 스테이지 반환
        /// </summary>
        /// <param name="eventDungeonIndex"></param>
        /// <returns></returns>
        private static int _GetLastPlayStageIdx(int eventDungeonIndex)
        {
            // Returns 0, the first stage, when this dungeon has never been played on this hero and
            // account.
            return PlayerPrefs.GetInt(_GetPlayerPrefsKey(LAST_PLAY_EVENT_DUNGEON_STAGE_PLAYERPREFS_KEY, eventDungeonIndex), 0);
        }

        /// <summary>
        /// 마지막 플레이 한 스테이지 설정
        /// </summary>
        /// <param name="eventDungeonIndex"></param>
        /// <param name="stageIdx"></param>
        private static void _SetLastPlayStageIdx(int eventDungeonIndex, int stageIdx)
        {
            // Written when an entry attempt succeeds, from EnterEventDuneon.
            PlayerPrefs.SetInt(_GetPlayerPrefsKey(LAST_PLAY_EVENT_DUNGEON_STAGE_PLAYERPREFS_KEY, eventDungeonIndex), stageIdx);
        }

        /// <summary>
        /// 마지막으로 오픈한 스테이지 반환
        /// </summary>
        /// <returns></returns>
        private static int _GetLastOpenStageIdx(int eventDungeonIndex)
        {
            // Returns 0 when nothing has been recorded, so the first comparison in
            // GetEventDungeonData looks at stage 0.
            return PlayerPrefs.GetInt(_GetPlayerPrefsKey(LAST_OPEN_EVENT_DUNGEON_STAGE_PLAYERPREFS_KEY, eventDungeonIndex), 0);
        }

        /// <summary>
        /// 마지막으로 오픈한 스테이지 저장
        /// </summary>
        private static void _SetLastOpenStageIdx(int eventDungeonIndex, int stageIdx)
        {
            // Only GetEventDungeonData writes this, so the record moves forward only when the list
            // is built.
            PlayerPrefs.SetInt(_GetPlayerPrefsKey(LAST_OPEN_EVENT_DUNGEON_STAGE_PLAYERPREFS_KEY, eventDungeonIndex), stageIdx);
        }

        /// <summary>
        /// 올 클리어 스테이지 가져오기 
        /// </summary>
        /// <param name="eventDungeonIndex"></param>
        /// <returns>AllClearNoticeType</returns>
        private static int _GetAllClearStage(int eventDungeonIndex)
        {
            // The default is Check, so a dungeon never cleared on this hero and account shows
            // neither all-clear step.
            return PlayerPrefs.GetInt(_GetPlayerPrefsKey(ALL_CLEAR_EVENT_DUNGEON_STAGE_PLAYERPREFS_KEY, eventDungeonIndex), (int)AllClearNoticeType.Check);
        }

        /// <summary>
        /// 올 클리어 스테이지 저장
        /// </summary>
        private static void _SetAllClearStage(int eventDungeonIndex, int value)
        {
            // The value is stored as the enum's integer.
            PlayerPrefs.SetInt(_GetPlayerPrefsKey(ALL_CLEAR_EVENT_DUNGEON_STAGE_PLAYERPREFS_KEY, eventDungeonIndex), value);
        }

        /// <summary>
        /// 올 클리어 UI 표시 유무
        /// </summary>
        private enum AllClearNoticeType
        {
            /// <summary>
            /// The integer values 0, 1 and 2 are what PlayerPrefs stores and what
            /// SetAllClearDungeon writes as literals, so reordering these members would change the
            /// meaning of saved values.
            /// </summary>
            Check, // 체크 해야 함
            Show, // 보여줌
            Hide, // 보여줬음
        }

        /// <summary>
        /// Fills the key format with event dungeon index, current hero ID and account index. For
        /// example, index 3, hero 12 and account 500 give "last_play_event_dungeon_stage_3_12_500".
        /// </summary>
        private static string _GetPlayerPrefsKey(string format, int eventDungeonIndex)
        {
            return string.Format(format, eventDungeonIndex, Singleton<PO.Account>.Instance.CurrentHeroID, Singleton<PO.Account>.Instance.AccountIDX);
        }

        /// <summary>
        /// 이벤트 던전에는 엘리트던전에 연계준비.
        /// 0 또는 null이 할당되어 있는것으로 간주하고,
        /// 할당된 값이 있다면 퀘스트 이름을 리턴합니다.
        /// </summary>
        /// <param name="arkand_questID"></param>
        /// <param name="belzabue_questID"></param>
        /// <returns></returns>
        private static string _GetMainQuestname(int arkand_questID, int belzabue_questID)
        {
            // Starts empty so callers can test with IsNullOrEmpty. An alliance other than the two
            // below, or a missing quest row, leaves it empty.
            string returnValue = string.Empty; // null값 방지

            // 아칸
            if (Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Arkand &&
                PParam.Instance.GetData_QuestMain_Arkand(arkand_questID) != null)
                returnValue = StringTable.GetString((int)PParam._Table_ID.QuestMain_Arkand, (int)PParam_QuestMain_Arkand._Column.Title, arkand_questID);

            // 벨제뷔
            if (Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Belzabue &&
                PParam.Instance.GetData_QuestMain_Belzebue(belzabue_questID) != null)
                returnValue = StringTable.GetString((int)PParam._Table_ID.QuestMain_Belzebue, (int)PParam_QuestMain_Belzebue._Column.Title, belzabue_questID);

            // The two checks use different alliances, so at most one of them sets the title.
            return returnValue;
        }

        /// <summary>
        /// 이벤트 엘리트 던전 모집 요청
        /// </summary>
        /// <param name="dungeonId"></param>
        public static void Req_MatchingEventDungeon(PParam3.PParamData_One._ID_DungeonInfo dungeonId, bool immediatelyStart,
            System.Action sucessCallback)
        {
            // 던전 입장 조건 체크
            DungeonManager.ResultCantEnter errorResult;
            // Only the dungeon's own entry rule is checked here, not the corpse, gold and storage
            // checks of CheckEnterDungeon.
            if (!Singleton<PO.Account>.Instance.DungeonManager.IsEnableEntrance(dungeonId, out errorResult))
            {
                var dungeontInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonId);

                string notice = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                string message = string.Empty;

                switch (errorResult)
                {
                    case DungeonManager.ResultCantEnter.NotOpen: // 아직 열리지 않은 던전입니다.
                        message = StringTable.GetString(197142);
                        break;
                    case DungeonManager.ResultCantEnter.HaveNotCurrency: // 입장 비용이 부족합니다.
                        PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(PParam3.PParamData_One.CostType.CT_ModeTicket, dungeontInfo.EnterCost);
                        message = StringTable.GetString(182428, StringTable.GetString(costTypeInfo.Name));
                        break;
                    case DungeonManager.ResultCantEnter.HaveNotItem: // 입장 비용이 부족합니다.
                        var itemInfo = PParam.Instance.GetData_Item(dungeontInfo.EnterCost);
                        string item_name = StringTable.GetString((int)PParam._Table_ID.Item, 0, dungeontInfo.EnterCost);
                        message = StringTable.GetString(182428, item_name);
                        break;
                    case DungeonManager.ResultCantEnter.HaveNotEnterCount:	//입장 가능 횟수가 부족합니다
                        message = StringTable.GetString(182427);
                        break;
                }

                // A failed check shows the box and returns, so no matching request is sent and the
                // callback never runs.
                SingletonMB<UI.MessageBoxManager>.Instance.Show(notice, message, UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                return;
            }

            // 모집하기
            MultiMatch.Req_MatchingGroup_Create(PParam3.PParamData_One.MapType.MT_EventEliteDungeon, (int)dungeonId, immediatelyStart,
                delegate (Shared.Error_GroupMatching matchingResult)
                {
                    // Only SUCCESS is handled; any other result leaves the UI and stored IDs
                    // unchanged.
                    if (matchingResult == Shared.Error_GroupMatching.SUCCESS)
                    {
                        // 모집에 성공했다면 우선적으로 미니메뉴의 모집창을 닫아준다.
                        if (SingletonMB<World>.Instance.getMainUI().WigMainMenu != null)
                            SingletonMB<World>.Instance.getMainUI().WigMainMenu.CloseMainMenu();

                        // 저장시키고
                        EliteDungeon.CurrentPairIDInfo.DungeonID = dungeonId;

                        // success callback
                        if (sucessCallback != null)
                            sucessCallback();
                    }
                });
        }

        /// <summary>
        /// Reports failures as system messages instead of message boxes and returns whether group
        /// creation may go ahead.
        /// </summary>
        public static bool Check_MatchingGroupCreate(PParam3.PParamData_One._ID_DungeonInfo dungeonId)
        {
            var dungeontInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonId);
            string matching_name = MultiMatch.GetMatchingName(PParam3.PParamData_One.MapType.MT_EventEliteDungeon);

            // A dungeon with any content-open type other than None also needs the Elite content to
            // be open.
            if (dungeontInfo.ContentsOpenType != (int)PO.UI.ContentsOpenType.COT_None &&
                    !Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.Elite, true)) // 엘리트 던전의, 공개됨 체크를 위한 return check
            {
                string message = StringTable.GetString(317323, matching_name);
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(message, "");

                return false;
            }

            DungeonManager.ResultCantEnter errorResult;
            // The failure reasons map to the same texts as in Req_MatchingEventDungeon.
            if (!Singleton<PO.Account>.Instance.DungeonManager.IsEnableEntrance(dungeonId, out errorResult))
            {
                string notice = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                string message = string.Empty;

                switch (errorResult)
                {
                    case DungeonManager.ResultCantEnter.NotOpen: // 아직 열리지 않은 던전입니다.
                        message = StringTable.GetString(197142);
                        break;
                    case DungeonManager.ResultCantEnter.HaveNotCurrency: // 입장 비용이 부족합니다.
                        PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(PParam3.PParamData_One.CostType.CT_ModeTicket, dungeontInfo.EnterCost);
                        message = StringTable.GetString(182428, StringTable.GetString(costTypeInfo.Name));
                        break;
                    case DungeonManager.ResultCantEnter.HaveNotItem: // 입장 비용이 부족합니다.
                        var itemInfo = PParam.Instance.GetData_Item(dungeontInfo.EnterCost);
                        string itemName = StringTable.GetString((int)PParam._Table_ID.Item, 0, dungeontInfo.EnterCost);
                        message = StringTable.GetString(182428, itemName);
                        break;
                    case DungeonManager.ResultCantEnter.HaveNotEnterCount:	//입장 가능 횟수가 부족합니다
                        message = StringTable.GetString(182427);
                        break;
                }
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(message, "");

                return false;
            }

            // 모집하기전 던전 아이디 넣고 아니면 return false;
            CurrentPairIDInfo.DungeonID = dungeonId;

            return true;
        }


        /// <summary>
        /// 이벤트던전 시간 체크
        /// </summary>
        public static void Receive_SendEventDungeonProgressState(Shared.EventDungeon_ModeState nState, int nRemainSec)
        {
            // The server state is forwarded to the Dungeon_Elite mode with the remaining seconds.
            // States without a case are ignored.
            var currentMode = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Elite>();

            switch (nState)
            {
                case Shared.EventDungeon_ModeState.Readying:
                    currentMode.readyGame(nRemainSec);
                    break;
                case Shared.EventDungeon_ModeState.StartGameing:
                    currentMode.startGame(nRemainSec);
                    break;
                case Shared.EventDungeon_ModeState.GameEnding:
                    currentMode.ending(nRemainSec);
                    break;
                case Shared.EventDungeon_ModeState.GameEnd:
                    currentMode.endGame(nRemainSec);
                    break;
            }
        }

        /// <summary>
        /// 이벤트 던전 적 침입 ( 시스템 메시지 )
        /// </summary>
        /// <param name="waveLevel"></param>
        /// <param name="nState"></param>
        public static void Received_EventDungeon_WaveInfo(int waveLevel, Shared.EventDungeon_WaveState nState)
        {
            // Only the START wave state triggers the warning message and sound; the wave level is
            // not used.
            if (SingletonMB<World>.Instance != null && Shared.EventDungeon_WaveState.START == nState)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(308151);
                SoundHelper.startSound("SndUI_Warning_01");
            }
        }

        /// <summary>
        /// 이벤트 던전 결과 받기
        /// </summary>
        /// <param name="guid_matchid"></param>
        /// <param name="clear_rank_type"></param>
        /// <param name="play_time"></param>
        /// <param name="result_data"></param>
        public static void Receive_SendEventDungeon_Result(System.String guid_matchid, System.Byte clear_rank_type, System.Int32 play_time,
            System.Collections.Generic.List<Shared.EventDungeonResult> result_data)
        {
            // Closes view mode first so the result screen is not covered.
            Singleton<PO.UI.Manager>.Instance.CloseViewMode();

            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();

            // 결과 반영
            UI.DungeonResult.Data eliteResultData = new UI.DungeonResult.Data();

            // Any rank byte above 0 counts as a clear. A time-over row below can still turn this
            // into Fail.
            eliteResultData.DisplayType = clear_rank_type > 0 ? UI.DungeonResult.DisplayType.Clear : UI.DungeonResult.DisplayType.Fail;
            // The dungeon comes from EliteDungeon's pair info, which the matching success callback
            // sets.
            eliteResultData.DungeonID = (int)EliteDungeon.CurrentPairIDInfo.DungeonID;
            eliteResultData.PlayTime = play_time;
            eliteResultData.Rank = (PParam3.PParamData_One.ClearRankType)clear_rank_type;
            eliteResultData.GainRewardList = new List<Shared.CostSet>();

            var dungeonInfo = PParam.Instance.GetData_DungeonInfo(eliteResultData.DungeonID);
            // The currency shown as remaining is the one the dungeon's mode-ticket enter cost
            // converts to.
            var remainCurrencyType = CurrencyContainer.ConvertToCurrencyType(PParam3.PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);
            eliteResultData.CurrentRemainCurrency = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(remainCurrencyType);

            GameMode.Dungeon_Elite eliteMode = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Elite>();

            // 올클리어 시
            if (PParam3.PParamData_One.ClearRankType.None != eliteResultData.Rank)
                SetAllClearDungeon(EliteDungeon.CurrentPairIDInfo.DungeonID);

            if (eliteMode != null)
            {
                // 레벨업 로그 분석 확인 결과 패킷을 받고 레벨지급하는 타이밍 이슈 있음.
                eliteResultData.CurrentLv = eliteMode.WhenEndGameLevel;
                eliteResultData.StartExp = eliteMode.WhenEndGameStartExp;
                eliteResultData.BoundExp = eliteMode.WhenEndGameBoundExp;
                eliteResultData.CurrentAwakenLv = Singleton<PO.Account>.Instance.AwakenData.AwakenLevel;
                // True when the level at game end had already reached the hero maximum.
                eliteResultData.IsPreMaxLevel = (eliteMode.WhenEndGameLevel >= Account.GetHeroMaxLevel());

                // 카운트 다운 꺼줌
                eliteMode.HideCountDown();
                // Stops the countdown and marks the game as ended before the result rows are
                // processed.
                eliteMode.SetGameEnd();
            }

            // When the player left early, play time is recomputed locally. It is 0 if the dungeon
            // never started, otherwise elapsed seconds times 1000, so 75.5 seconds gives 75500.
            if (eliteMode != null && eliteMode.IsExit)
            {
                var dungeon_manager = Singleton<PO.Account>.Instance.DungeonManager;
                // 만약 카운트 다운이 시작하기 전에 나갔다면 보여주지 않음
                PParam3.PParamData_One.Data_DungeonInfo dungeon_info = PParam.Instance.GetData_DungeonInfo(eliteResultData.DungeonID);
                eliteResultData.PlayTime = 0;
                if (dungeon_manager.IsDungeonStarted)
                    eliteResultData.PlayTime = (int)(dungeon_manager.TotalElapsedTime * 1000);
            }

            List<UI.DungeonResult_Elite.RankInfo> rankInfoList = new List<UI.DungeonResult_Elite.RankInfo>();

            for (int i = 0; i < result_data.Count; ++i)
            {
                bool myInfo = Singleton<PO.Account>.Instance.ConnectedHeroIdx == result_data[i].HIDX;

                // With more than one row, rows that match no party data, no mode party member and
                // not the player are logged and dropped. A single row is logged if it is not the
                // player but still kept.
                if (1 < result_data.Count)
                {
                    PartyData memberData = Singleton<PO.Account>.Instance.PartyDataContainer.GetMemberData(result_data[i].HIDX);
                    bool isPartyMember = null != eliteMode && eliteMode.IsPartyMember(result_data[i].HIDX);

                    if (null == memberData && !isPartyMember && !myInfo)
                    {
                        Logger.error("파티멤버에 없는 결과? hIdx:{0}, Name:{1}", result_data[i].HIDX, result_data[i].HeroName);
                        continue;
                    }
                }
                else
                {
                    if (Singleton<PO.Account>.Instance.CurrentHeroData.HIDX != result_data[i].HIDX)
                        Logger.error("나 혼자 했는데 결과정보에 내 hIdx가 아니다? Idx:{0}, Name:{1}", result_data[i].HIDX, result_data[i].HeroName);
                }

                // 데이터 수집
                UI.DungeonResult_Elite.RankInfo rankInfo = new UI.DungeonResult_Elite.RankInfo();
                {
                    rankInfo.Rank = result_data[i].Ranking;
                    rankInfo.Damage = result_data[i].TotalDamage;
                    rankInfo.HeroName = result_data[i].HeroName;
                    rankInfo.IsMyInfo = myInfo;
                    // The displayed level adds hero level and beyond level, for example 60 and 5
                    // give 65.
                    rankInfo.Level = result_data[i].ExpLevelData.HeroLevel + result_data[i].ExpLevelData.BeyondLevel;

                    rankInfoList.Add(rankInfo);
                }

                // 지급
                if (rankInfo.IsMyInfo)
                {
                    // A clear type of 5 is treated as time over and forces the Fail display even
                    // when the rank byte was above 0.
                    if (result_data[i].ClearType == 5)
                    {
                        eliteResultData.IsTimeOver = true;
                        eliteResultData.DisplayType = UI.DungeonResult.DisplayType.Fail;
                    }

                    // 보상
                    var costSetList = result_data[i].CostDatas;

                    for (int j = 0; j < costSetList.Count; ++j)
                    {
                        var costSet = costSetList[j].CostSet;

                        // Mode tickets in the reward list are skipped, so the entry cost is not
                        // shown as a reward.
                        if (costSet.Type == (int)PParam3.PParamData_One.CostType.CT_ModeTicket)
                            continue;

                        var currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)costSet.Type, costSet.Param);

                        // Only gold is shown, and its amount comes from the mode's end-of-dungeon
                        // gain rather than from the cost set.
                        switch (currencyType)
                        {
                            case CurrencyType.Gold:
                                if (eliteMode != null)
                                    eliteResultData.GainGold = eliteMode.GetGainGoldAtDungeonFinish();
                                break;
                        }
                    }

                    // Created here so both the loop below and the clear branch can add to the same
                    // list.
                    if (eliteResultData.GainItemList == null)
                        eliteResultData.GainItemList = new List<Shared.ItemData>();

                    if (null != result_data[i].ItemDatas)
                    {
                        for (int itemDataIndex = 0; itemDataIndex < result_data[i].ItemDatas.Count; ++itemDataIndex)
                        {
                            var resultItemData = result_data[i].ItemDatas[itemDataIndex];
                            var aleadyHaveData = Singleton<PO.Account>.Instance.ItemContainer.GetItemByIdx(resultItemData.ItemIdx);

                            // 먼저 가지고 있지 않은 아이템이면 바로 표시
                            if (null == aleadyHaveData)
                            {
                                eliteResultData.GainItemList.Add(resultItemData);
                                continue;
                            }

                            Shared.ItemData diffItemData = new Shared.ItemData();

                            diffItemData.ItemIdx = resultItemData.ItemIdx;
                            diffItemData.PParamID = resultItemData.PParamID;
                            diffItemData.IsEquipped = resultItemData.IsEquipped;
                            diffItemData.EnchantLevel = resultItemData.EnchantLevel;
                            diffItemData.IsLock = resultItemData.IsLock;
                            diffItemData.itemOptionDataList = resultItemData.itemOptionDataList;
                            diffItemData.ItemState = resultItemData.ItemState;
                            // For an owned item only the stack increase is shown. For example, a
                            // result stack of 12 against an owned stack of 9 shows 3. This must
                            // run before Items.updateItems below, which brings the owned stack up
                            // to the result.
                            diffItemData.ItemStack = resultItemData.ItemStack - aleadyHaveData.ItemStack;
                            diffItemData.UniqueOptionDataList = resultItemData.UniqueOptionDataList;
                            diffItemData.OptionSkillDataList = resultItemData.OptionSkillDataList;
                            diffItemData.SubGrade = resultItemData.SubGrade;
                            diffItemData.AcquireType = resultItemData.AcquireType;
                            diffItemData.ExtraLevel = resultItemData.ExtraLevel;
                            diffItemData.ExtraEnchantPoint = resultItemData.ExtraEnchantPoint;

                            eliteResultData.GainItemList.Add(diffItemData);
                        }
                    }

                    // 아이템 지급
                    if (eliteMode != null)
                        Singleton<PO.Account>.Instance.ItemContainer.UpdateItems(eliteMode.GetItems_Total());
                    // The mode's total items are applied first, then the server's item data for
                    // this row.
                    Items.updateItems(result_data[i].ItemDatas, true);

                    // 재화도 지급
                    Items.updateCurrency(result_data[i].CostDatas, (PParam3.PParamData_One._ID_IMS_Action_ID)dungeonInfo.Action_id);

                    // 경험치
                    eliteResultData.GainExp = 0 <= result_data[i].AddExp ? result_data[i].AddExp : 0;

                    // 에테르
                    eliteResultData.GainEther = result_data[i].AddEther;
                }
            }

            // 클리어 시에만
            if (0 < clear_rank_type && null != eliteMode)
            {
                // Exit 이니 끝처리들.
                if (eliteResultData.GainItemList == null)
                    eliteResultData.GainItemList = new List<Shared.ItemData>();


                // On a clear, the mode's diff items are merged in by PParamID. For example, a
                // listed stack of 3 plus a diff of 2 becomes 5, and an unlisted item is appended.
                List<Shared.ItemData> diffCountItemList = eliteMode.GetItems_Diff();

                for (int i = 0; i < diffCountItemList.Count; ++i)
                {
                    var alreadyData = eliteResultData.GainItemList.Find(x => x.PParamID == diffCountItemList[i].PParamID);

                    if (null == alreadyData)
                        eliteResultData.GainItemList.Add(diffCountItemList[i]);
                    else
                        alreadyData.ItemStack += diffCountItemList[i].ItemStack;
                }
            }

            // 결과 UI 표시
            System.Action showDungeonResult = () =>
            {
                // Ether granted after the result is added to the shown gain when the action runs.
                if (eliteMode != null)
                    eliteResultData.GainEther += eliteMode.GetEtherAfterDungeonResult();

                int etherAmount = eliteResultData.GainEther;
                // The balance before the gain is rebuilt by subtracting the gain from the current
                // balance, so current balance equals previous plus gain.
                int currentAmountOfPreviousData = Singleton<PO.Account>.Instance.getCurrency(CurrencyType.Ether) - etherAmount; // 패처에 에테르 관련 수치가 업데이트 되었을 수 있으므로 원래 양 계산해서 넘겨줌
                int maxEther = Wing.GetMaxEther();
                int totalEtherAfterGain = currentAmountOfPreviousData + etherAmount;

                // If the previous balance was already at the cap, nothing counts as gained. For
                // example, max 1000 with current 1200 and gain 100 gives a previous balance of
                // 1100, so the shown gain is 0 and the full flag is set.
                if (currentAmountOfPreviousData >= maxEther)
                {
                    eliteResultData.IsFullThirdCurrency = true;
                    eliteResultData.GainEther = 0;
                }
                else if (totalEtherAfterGain >= maxEther)
                {
                    // Otherwise the gain is cut by the overflow. For example, max 1000, current
                    // 1050 and gain 200 give an overflow of 50, so 150 is shown; the clamp keeps
                    // the result at 0 or more.
                    int sholdReduceValue = totalEtherAfterGain - maxEther;
                    eliteResultData.GainEther = (int)Mathf.Clamp((eliteResultData.GainEther - sholdReduceValue), 0, float.MaxValue);
                }

                var mainUI = Singleton<PO.UI.Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>();

                // The dungeon-end UI hiding runs before the result window is created.
                if (mainUI != null)
                {
                    // 실제 창 열기 전에 DungeonEnd Flag 적용
                    mainUI.HideUIWhenDungeonEnd();
                }

                var resultRoot = mainUI.CreateUI<PO.UI.DungeonResult_Elite>("UIPrefab_DungeonResult_Elite", PO.UI.Manager.Layer.TOP, 400);

                if (resultRoot != null)
                {
                    // The first delegate switches the camera to the finish view and plays the
                    // result animation. It returns early while the Loading singleton is missing or
                    // still loading.
                    resultRoot.SetResultInfo(eliteResultData, rankInfoList, delegate
                    {
                        if (null == SingletonMB<Loading>.Instance || SingletonMB<Loading>.Instance.NowLoading())
                            return;

                        // 카메라 전환 및 탑뷰
                        SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<PO.Account>.Instance.CurrentHeroID, CameraMode.DungeonFinish, SingletonMB<World>.Instance.getMainHero(), SingletonMB<World>.Instance.getMainHero().asUnit(), 0f, true);
                        SingletonMB<CameraAnchor>.Instance.SetFocusDirectionAtCombatResult(CameraOffset_DungeonFinish.FOCUS_DIRECTION.LEFT);
                        Heroes.PlayCombatResultAnimation(eliteResultData.DisplayType);
                    }, (levelupAfterLevel) =>
                    {
                        // The other two delegates play the level-up and awaken level-up effects
                        // for the level they receive.
                        Heroes.heroLevelupEffect(false, levelupAfterLevel);
                    }, (levelupAfterLevel) =>
                    {
                        Heroes.heroAwakenLevelupEffect(false, levelupAfterLevel);
                    });
                }
            };

            // 결과 윈도우로 가기 전에 날개 획득 연출을 띄울수 있다면 넣는다
            List<WingData> wingDataList = Singleton<PO.Account>.Instance.WingContainer.GetAllWingDataList();

            // Looks for any wing with HasItem; finding one is enough.
            bool isFindFirstHaveItemWing = false;
            for (int i = 0; i < wingDataList.Count; i++)
            {
                if (wingDataList[i].HasItem)
                {
                    isFindFirstHaveItemWing = true;
                    break;
                }
            }

            // The result window is deferred to the mode only on a clear with such a wing and a
            // live mode. In every other case it opens at once.
            if (0 < clear_rank_type && isFindFirstHaveItemWing == true && eliteMode != null)
            {
                eliteMode.SetShowDungeonResultCallback(showDungeonResult);
            }
            else
            {
                showDungeonResult();
            }

            if (dungeonInfo.Name != 0)
            {
                StringTable.GetString((PParam3.PParamData_One._ID_TextTable)dungeonInfo.Name);
            }
        }

        /// <summary>
        /// 이벤트엘리트던전 나가기
        /// </summary>
        public static void ReqExit()
        {
            // Marking the mode as exiting makes a later result recompute play time from the local
            // timer.
            var currentMode = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Elite>();
            if (currentMode != null)
                currentMode.setExitStateTrue();

            // Needs prepare to have filled _game_sender.
            _game_sender.Send_GiveUpEventDungeon();

            // The local shutdown in Exit runs on the next frame, after the give-up request has
            // been sent.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                Exit();
            });
        }

        /// <summary>
        /// 던전 실패/성공 연출
        /// </summary>
        public static void Exit()
        {
            // The dungeon timer is stopped before units are frozen.
            Singleton<PO.Account>.Instance.DungeonManager.EndDungeonTimer();

            // 몬스터 정지
            List<MonsterRef> monsterList = Singleton<UnitManager>.Instance.getAllMonsters();
            // Each monster stops moving and loses its buffs and active skills, so nothing keeps
            // acting after the end.
            for (int i = 0; i < monsterList.Count; ++i)
            {
                // 이동을 멈춘다.
                monsterList[i].get().MoveOrWait(false);
                monsterList[i].get().finishAllBuff();
                monsterList[i].get().finishAllSkill();
            }

            // 다른 유저 정지
            UnitTopRoot playerRoot = SingletonMB<World>.Instance.PlayerRootGO.GetComponent<UnitTopRoot>();

            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
            List<HeroRef> heroList = Singleton<UnitManager>.Instance.getAllHeroes();
            // Other heroes are hidden by comparing unit handles with the main hero's, so only the
            // main hero stays visible.
            for (int i = 0; i < heroList.Count; ++i)
            {
                if (heroList[i].get().getHandle() != mainHero.get().getHandle())
                    playerRoot.Hide(heroList[i].asUnit());
            }

            // The main hero is excluded from searching under the GameModeEnd key.
            SingletonMB<World>.Instance.getMainHero().get().excludeSearching(UnitExcludeKey.GameModeEnd, true);

            // The event system, traps, auto play, joypad and hero controller are all stopped,
            // which freezes the remaining game input and logic.
            Singleton<PO.Event.Register>.Instance.StopEventSystem();

            Singleton<TrapManager>.Instance.SetPause(true);
            SingletonMB<World>.Instance.AutoPlayManager.StopAll();
            SingletonMB<World>.Instance.getMainUI().WigJoypad.disable();
            Singleton<HeroController>.Instance.stop();

            Singleton<PO.Account>.Instance.DungeonManager.EndDungeonTimer();
        }
    }
}
