/*
 * Keeps the client's quest objects and quest UI in step with the server. Quests live in
 * Account.Instance.QuestContainer, and server HeroQuestData records become quests through one
 * mapping: Ready takes the record, Progress calls ProgressStart then Progress(count), Achieve
 * takes the count, and any other state becomes Completed. Init and the daily, event and
 * quick-clear paths all use it. Every request goes through _game_sender, which only prepare
 * assigns, so prepare must run first. Most changes end in _RefreshUI, which sorts the container
 * and rescans it to redraw the menu, helper cards, quest marks and achieve icon; it does nothing
 * until the world UI is ready.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.IO;
using UnityEngine;
using Shared;
using PO.UI;
using static PParam3.PParamData_One;

namespace PO.Logic
{
    /// <summary>
    /// Holds no quest data of its own. Every list it reads or changes is reached through
    /// Account.Instance or the UI singletons, and its only field is the network sender.
    /// </summary>
    public static class Quest
    {
        /// <summary>
        /// Game network sender used by every Req_ method and by the refresh requests. It stays null
        /// until prepare assigns it, so prepare has to run before any request is made.
        /// </summary>
        static Network.IGameSender _game_sender = null;

        /// <summary>
        /// Fetches the sender and installs three callbacks. A quest menu tab change rebuilds that
        /// tab's list, and the menu's give-up button goes to _Req_SubQuestGiveUp. Any collabo event
        /// change runs _RerefshByCollaboEvent(false, true), which only acts when some event carries
        /// a state-change notification.
        /// </summary>
        public static void prepare()
        {
            _game_sender = Network.Interface.sender<Network.IGameSender>();

            WinQuestMenu.ChangedTabCallback = RefreshQuestMenuWindow;
            WigQuestMenuMain.GiveUpButtonCallback = _Req_SubQuestGiveUp;

            Account.Instance.CollaboEventContainer.AddEventCallback(() =>
            {
                _RerefshByCollaboEvent(false, true);
            } );
        }

        /// <summary>
        /// Turns the server records saved earlier (Req_HeroQuestList stores them with
        /// AddServerData) into quest objects. The closest-gimmick callback is registered before the
        /// EnableQuest check. That keeps the research and jump buttons updating even when quests
        /// are switched off and the rest of the method returns early.
        /// </summary>
        public static void Init()
        {
            // 근처 기믹 감시하도록 한다. 조사 퀘스트 용
            GimmickManager.Instance.AddClosestGimmickCallback(_SetClosestGimmick);

            if (!Main.EnableQuest)
            {
                return;
            }

            var questList = Account.Instance.QuestContainer.GetServerDataList();
            for (int i = 0; i < questList.Count; ++i)
            {
                var questData = questList[i];
                // The stored category byte is cast to QuestType. When Create returns null, that
                // record is skipped without a log and the remaining records still load.
                var quest = Account.Instance.QuestContainer.Create((QuestType)questData.QuestCategory, questData.QuestPParamID);
                if (null != quest)
                {
                    // Maps server state to client calls. Ready passes the whole record, Progress
                    // needs ProgressStart before Progress(count), and Achieve passes only the
                    // count. Every other state, Completed included, ends in Completed(). For
                    // example, a Progress record with ProgressCount 3 becomes ProgressStart() then
                    // Progress(3).
                    if (questData.State == Shared.QuestState.Ready) {
                        quest.Ready(questData);
                    } else if (questData.State == Shared.QuestState.Progress) {
                        quest.ProgressStart();
                        quest.Progress(questData.ProgressCount);
                    } else if (questData.State == Shared.QuestState.Achieve) {
                        quest.Achieve(questData.ProgressCount);
                    } else {
                        quest.Completed();
                    }
                }
            }

            // 세팅했으니 지운다
            Account.Instance.QuestContainer.GetServerDataList().Clear();

            // The saved server list has just been cleared, so a second Init call finds nothing to
            // load. This refresh then sorts the container and redraws every quest widget from it.
            _RefreshUI();
        }

        /// <summary>
        /// Sorts the container before building the current tab's list, so the menu shows quests in
        /// the container's sort order, the same order the helper cards use.
        /// </summary>
        public static void OpenQuestMenuWindow(WindowBase winbase)
        {
            // 정렬..
            Account.Instance.QuestContainer.Sort();

            // 윈도우 ui 갱신
            RefreshQuestMenuWindow();
        }

        // 일일 퀘스트
        public static void RerefshDailyQuest()
        {
            // 아직 월드 UI가 준비되지 않았다
            if (!Manager.Instance.IsReadyWorldUI()) {
                // Returning here leaves the existing daily quests in place and sends no request,
                // so nothing is refreshed until a later call happens after the world UI is ready.
                return;
            }

            // Set when at least one Daily quest was removed. With none present, the method stops
            // right after the scan: no list request is sent, and no window or auto-play state is
            // touched.
            bool need_remove = false;

            // 있는 퀘스트 정리하고
            var quest_list = Account.Instance.QuestContainer.GetQuestList();
            // Walks from the last index down. If Remove shrinks the same list that GetQuestList
            // returned, the entries not yet visited keep their indexes. Counting upward would skip
            // the entry that follows each removal.
            for (int i = quest_list.Count - 1; i >= 0; --i) {
                var quest = quest_list[i];
                if (quest.GetQuestType() == QuestType.Daily) {
                    need_remove = true;
                    Account.Instance.QuestContainer.Remove(quest);
                }
            }
            if(false == need_remove){
                // 요청하려던(있던) 일퀘가 없으면 굳이 관련 처리할 필요없음
                return;
            }
            // 요청하려던(있던) 일퀘 정보창이 열려있으면 닫기
            WinQuestInfo win_quest_info = World.Instance.getMainUI().GetWindow<WinQuestInfo>(WinID.QuestInfo);
            // Only a quest info window that currently shows a Daily quest is closed. A window
            // showing any other category stays open. Both the window and its simple info must be
            // present before the type is compared.
            if(null != win_quest_info)
            {
                SimpleQuestInfo simpleInfo = win_quest_info.GetSimpleQuestInfo();
                if(null != simpleInfo)
                {
                    if(QuestType.Daily == simpleInfo.QuestType)
                    {
                        win_quest_info.Close(false);
                    }
                }
            }
            // 요청하려던(있던) 일퀘 도우미가 있으면 끄기
            HelperCardManager helper_card_manager = World.Instance.getMainUI().GetHelperCardManager();
            WigMainHelper main_helper_wig = World.Instance.getMainUI().GetWidget<WigMainHelper>();
            // Both the card manager and the main helper widget must exist. If any quest helper
            // card is playing its progress effect for a Daily quest, auto-play's quest mode is
            // switched off with DisableQuest(true), because the quest that card follows was just
            // removed.
            if(null != helper_card_manager && null != main_helper_wig)
            {
                if(helper_card_manager.GetAllHelperCardList<HelperCard_Quest>().Exists(v => v.IsActivatedProgressFX() && null != v.GetSimpleInfo() && QuestType.Daily == v.GetSimpleInfo().QuestType))
                {
                    World.Instance.AutoPlayManager.DisableQuest(true);
                }
            }

            // 다시 요청
            Manager.Instance.ShowNetworkResponse();
            // The server answers with every category, but only Daily records are rebuilt here,
            // because the other categories were never removed from the container. Each Daily
            // record goes through the same state mapping as Init.
            _game_sender.ReqQuestList((List<HeroQuestData> questDataList) => {
                // Pairs with the ShowNetworkResponse call made just before the request, so the
                // indicator stays up exactly while the list is awaited.
                Manager.Instance.HideNetworkResponse();

                for (int i = 0; i < questDataList.Count; ++i)
                {
                    var questData = questDataList[i];
                    if (QuestType.Daily != (QuestType)questData.QuestCategory)
                    {
                        continue;
                    }

                    var quest = Account.Instance.QuestContainer.Create((QuestType)questData.QuestCategory, questData.QuestPParamID);
                    if (null != quest)
                    {
                        if (questData.State == Shared.QuestState.Ready) {
                            quest.Ready(questData);
                        } else if (questData.State == Shared.QuestState.Progress) {
                            quest.ProgressStart();
                            quest.Progress(questData.ProgressCount);
                        } else if (questData.State == Shared.QuestState.Achieve) {
                            quest.Achieve(questData.ProgressCount);
                        } else {
                            quest.Completed();
                        }
                    }
                }
                // One redraw after all daily records are in place, rather than one per record, so
                // the menu and helper cards see the complete daily set.
                _RefreshUI();
            });
        }

        // 길드 퀘스트 갱신
        public static void RefreshGuildQuest()
        {
            // 아직 월드 UI가 준비되지 않았다
            if (!Manager.Instance.IsReadyWorldUI()) {
                // Same readiness guard as the daily refresh: nothing is removed and nothing is
                // requested before the world UI exists.
                return;
            }

            // 있는 퀘스트 정리하고
            var quest_list = Account.Instance.QuestContainer.GetQuestList();
            // Drops every Guild quest, scanning from the end as the daily refresh does. Unlike
            // that method there is no early return when none existed, so the guild list is always
            // requested again.
            for (int i = quest_list.Count - 1; i >= 0; --i) {
                var quest = quest_list[i];
                if (quest.GetQuestType() == QuestType.Guild) {
                    Account.Instance.QuestContainer.Remove(quest);
                }
            }

            // 요청하려던(있던) 길드 도우미가 있으면 끄기
            HelperCardManager helper_card_manager = World.Instance.getMainUI().GetHelperCardManager();
            WigMainHelper main_helper_wig = World.Instance.getMainUI().GetWidget<WigMainHelper>();
            // Mirrors the daily case. When a quest helper card is showing its progress effect for
            // a Guild quest, auto-play's quest mode is switched off, since that quest has just
            // left the container.
            if(null != helper_card_manager && null != main_helper_wig)
            {
                if(helper_card_manager.GetAllHelperCardList<HelperCard_Quest>().Exists(v => v.IsActivatedProgressFX() && null != v.GetSimpleInfo() && QuestType.Guild == v.GetSimpleInfo().QuestType))
                {
                    World.Instance.AutoPlayManager.DisableQuest(true);
                }
            }

            // 새로 만든다
            Guild.Req_GuildQuestList(false, () => {
                // Guild.Req_GuildQuestList rebuilds the guild quests. Once it calls back, the
                // common quest UI is redrawn first and the guild quest widget after it.
                _RefreshUI();
                Guild.RefreshGuildQuestWidget();
            });
        }

        // 이벤트 퀘스트 체크
        static void _RerefshByCollaboEvent(bool force_refresh = false, bool show_message_box = true)
        {
            // 아직 월드 UI가 준비되지 않았다
            if (!Manager.Instance.IsReadyWorldUI()) {
                return;
            }

            // Filled from the first collabo event that reports a state change. last_event_status
            // is that event's IsOpen value, and it stays false when no event reports a change.
            bool has_event_status_notification = false;
            bool last_event_status = false;

            var collabo_event_list = Account.Instance.CollaboEventContainer.GetCollaboEventList();
            // The loop breaks at the first notifying event. If several events changed at once,
            // only the first one's open state decides whether the ended-event notice follows.
            for (int i = 0; i < collabo_event_list.Count; ++i)
            {
                var event_status = collabo_event_list[i];
                if (event_status.IsStateChangeNotification)
                {
                    has_event_status_notification = true;
                    last_event_status = event_status.IsOpen;
                    break;
                }
            }

            // Without force_refresh the whole rebuild is skipped unless some event reported a
            // change. A forced call runs even with no notification at all.
            if (force_refresh || has_event_status_notification)
            {
                bool need_remove = false;
                bool is_ended_event = false;

                // 있는 퀘스트 정리하고
                var quest_list = Account.Instance.QuestContainer.GetQuestList();
                // For each Event quest removed, auto-play's quest mode is disabled, and
                // is_ended_event is set when the deciding event is closed. Trace: a notification
                // from an event whose IsOpen is false, with two Event quests present, gives two
                // removals and the notice box. On a forced call with no notification,
                // last_event_status stays false, so any Event quest also sets the flag.
                for (int i = quest_list.Count - 1; i >= 0; --i) {
                    var quest = quest_list[i];
                    if (quest.GetQuestType() == QuestType.Event) {
                        need_remove = true;
                        World.Instance.AutoPlayManager.DisableQuest(true);

                        if (false == last_event_status)
                        {
                            // 정리하던 퀘스트중에 현재 종료된 이벤트가 있다?
                            is_ended_event = true;
                        }
                        Account.Instance.QuestContainer.Remove(quest);
                    }
                }

                // Unlike the daily refresh, the open quest info window is closed whatever quest it
                // shows, as long as at least one Event quest was removed.
                if (need_remove)
                {
                    WinQuestInfo win_quest_info = World.Instance.getMainUI().GetWindow<WinQuestInfo>(WinID.QuestInfo);
                    if (null != win_quest_info)
                    {
                        win_quest_info.Close(false);
                    }
                }

                // 정리하던 퀘스트 목록중에 현재 종료된 이벤트가 있다?
                if (show_message_box && is_ended_event)
                {
                    // The notice appears only when the caller allowed it. Its OK button runs a
                    // forced refresh with show_message_box false, so that second pass cannot raise
                    // the box again. The second pass repeats the removal and sends its own list
                    // request.
                    var msgBox = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                    if (msgBox != null)
                    {
                        msgBox.setTitle(_ID_TextTable.T_COMMON_NOTICE);
                        msgBox.setDesc(_ID_TextTable.T_MB_EVENTQUEST_ENDMESSAGE);
                        msgBox.setButtonInfo(MessageBox.ButtonType._1, () =>
                        {
                            _RerefshByCollaboEvent(true, false);
                        });
                    }
                }

                Manager.Instance.ShowNetworkResponse();
                // Sent whether or not the box was shown, so the container is rebuilt without
                // waiting for the OK button. Only Event records are recreated, using the same
                // state mapping as Init.
                _game_sender.ReqQuestList( (List<HeroQuestData> questDataList) => {
                    Manager.Instance.HideNetworkResponse();

                    for (int i = 0; i < questDataList.Count; ++i)
                    {
                        var questData = questDataList[i];
                        if (QuestType.Event != (QuestType)questData.QuestCategory)
                        {
                            continue;
                        }

                        var quest = Account.Instance.QuestContainer.Create((QuestType)questData.QuestCategory, questData.QuestPParamID);
                        if (null != quest)
                        {
                            if (questData.State == Shared.QuestState.Ready) {
                                quest.Ready(questData);
                            } else if (questData.State == Shared.QuestState.Progress) {
                                quest.ProgressStart();
                                quest.Progress(questData.ProgressCount);
                            } else if (questData.State == Shared.QuestState.Achieve) {
                                quest.Achieve(questData.ProgressCount);
                            } else {
                                quest.Completed();
                            }
                        }
                    }
                    _RefreshUI();
                } );
            }
        }

        // 퀘스트 상태변할때로 UI갱신
        static void _RefreshUI()
        {
            // 아직 월드 UI가 준비되지 않았다
            if (!Manager.Instance.IsReadyWorldUI())
            {
                // Every caller's UI work passes through this guard, so refreshes that arrive
                // before the world UI exists are dropped, not queued.
                return;
            }

            // 갱신하고
            Account.Instance.QuestContainer.Sort();

            // 윈도우 ui 갱신
            RefreshQuestMenuWindow();

            // HelpManager ui 갱신
            RefreshHelperCard();

            // 클로즈 게임오브젝트에 붙은 마커 체크갱신
            Manager.Instance.QuestMarkManager.Refresh();

            // 완료된 퀘스트가 잇는지 체크
            WigMainHelper wig = World.Instance.getMainUI().GetWidget<WigMainHelper>();
            // The order above matters. The container is sorted first, so the menu list and the
            // helper cards (each takes the first quest of its category) follow the same order. The
            // achieve icon is lit only when the helper widget finds a completed quest and the
            // saved folding preference equals its FOLD value; every other case turns it off.
            if (wig)
            {
                if (wig.FindCompleteQuest() && PlayerPrefs.GetString("WigMainHelper_Folding_State") == wig.FOLD)
                {
                    wig.AchieveIcon.SetActive(true);
                }
                else
                {
                    wig.AchieveIcon.SetActive(false);
                }
            }
        }

        // 퀘스트 도우미 카드 갱신
        public static void RefreshHelperCard()
        {
            // Does nothing when the main helper widget is absent, so quest helper cards are
            // managed only while that widget exists.
            if (null != World.Instance.getMainUI().GetWidget<WigMainHelper>())
            {
                // In MultiRaid and Dungeon_Guild modes the existing cards are left exactly as they
                // were. None is created, updated or hidden.
                var game_mode_type = World.Instance.getCurrentGameModeType();

                // 레이드에서는 퀘스트 도우미 갱신 안함
                if (game_mode_type == GameMode.Type.MultiRaid || game_mode_type == GameMode.Type.Dungeon_Guild)
                {
                    return;
                }

                List<SimpleQuestInfo> list = null;
                // Each helper category shows at most one card, fed by the first entry of its list,
                // and an empty list hides every card of that category. Categories are handled in a
                // fixed order: DungeonAuto, Main, Sub, Daily, Repeat, Event, Guild.
                list = _CreateHelperList(HelperCard_Quest.HelperType.DungeonAuto);
                if (list.Count > 0)
                {
                    _HelperCreateOrUpdate(list[0], HelperCard_Quest.HelperType.DungeonAuto);
                }
                else
                {
                    _RemoveHelperCardAll(HelperCard_Quest.HelperType.DungeonAuto);
                }

                list = _CreateHelperList(HelperCard_Quest.HelperType.Main);
                if (list.Count > 0)
                {
                    _HelperCreateOrUpdate(list[0], HelperCard_Quest.HelperType.Main);
                }
                else
                {
                    _RemoveHelperCardAll(HelperCard_Quest.HelperType.Main);
                }

                list = _CreateHelperList(HelperCard_Quest.HelperType.Sub);
                if (list.Count > 0)
                {
                    _HelperCreateOrUpdate(list[0], HelperCard_Quest.HelperType.Sub);
                }
                else
                {
                    _RemoveHelperCardAll(HelperCard_Quest.HelperType.Sub);
                }

                list = _CreateHelperList(HelperCard_Quest.HelperType.Daily);
                if (list.Count > 0)
                {
                    _HelperCreateOrUpdate(list[0], HelperCard_Quest.HelperType.Daily);
                }
                else
                {
                    _RemoveHelperCardAll(HelperCard_Quest.HelperType.Daily);
                }

                list = _CreateHelperList(HelperCard_Quest.HelperType.Repeat);
                if (list.Count > 0)
                {
                    _HelperCreateOrUpdate(list[0], HelperCard_Quest.HelperType.Repeat);
                }
                else
                {
                    _RemoveHelperCardAll(HelperCard_Quest.HelperType.Repeat);
                }

                list = _CreateHelperList(HelperCard_Quest.HelperType.Event);
                if (list.Count > 0)
                {
                    _HelperCreateOrUpdate(list[0], HelperCard_Quest.HelperType.Event);
                }
                else
                {
                    _RemoveHelperCardAll(HelperCard_Quest.HelperType.Event);
                }

                list = _CreateHelperList(HelperCard_Quest.HelperType.Guild);
                if (list.Count > 0)
                {
                    _HelperCreateOrUpdate(list[0], HelperCard_Quest.HelperType.Guild);
                }
                else
                {
                    _RemoveHelperCardAll(HelperCard_Quest.HelperType.Guild);
                }
            }
        }

        /// <summary>
        /// Lets a caller put one chosen daily quest on the Daily card, or hide the Daily cards by
        /// passing null. It skips the container scan that RefreshHelperCard uses.
        /// </summary>
        public static void RefreshProgressDailyHelperCard(SimpleQuestInfo simpleInfo)
        {
            if (null != simpleInfo)
            {
                _HelperCreateOrUpdate(simpleInfo, HelperCard_Quest.HelperType.Daily);
            }
            else
            {
                _RemoveHelperCardAll(HelperCard_Quest.HelperType.Daily);
            }
        }

        // helper_type 헬퍼카드에 quest 데이터를 넣고 생성 또는 업데이트 한다
        static void _HelperCreateOrUpdate(SimpleQuestInfo simpleInfo, HelperCard_Quest.HelperType helperType)
        {
            // Title, description and highlight flag are worked out first and handed to the card in
            // one HelperInfoUpdate call. is_light stays false unless the portal rules below turn
            // it on.
            string title_text = string.Empty;
            string desc_text = string.Empty;
            bool is_light = false;

            // The DungeonAuto entry has no quest behind it (its id is 0), so its text comes from
            // the current map's dungeon info instead of from the container.
            if(QuestType.DungeonAuto == simpleInfo.QuestType)
            {
                int dungeon_pparam_id = World.Instance.CurrentMapResourceID;
                var dungeonData = PParam.Instance.GetData_DungeonInfo(dungeon_pparam_id);
                if(0 != dungeonData.Name)
                {
                    string dungeonName = StringTable.GetString(dungeonData.Name);
                    // With a difficulty text id, the title is the name followed by the difficulty
                    // in brackets: name N and difficulty D give "N [D]". Without one, only the
                    // name is used.
                    if(0 < dungeonData.DifficultyText)
                    {
                        string dungeonDifficulty = StringTable.GetString(dungeonData.DifficultyText);
                        title_text = string.Format("{0} [{1}]", dungeonName, dungeonDifficulty);
                    }
                    else
                    {
                        title_text = dungeonName;
                    }
                }
                else
                {
                    title_text = string.Empty;
                }
                // The description is a single fixed string table entry, the same for every
                // dungeon.
                desc_text = StringTable.GetString(38690);
                // ui 까지 changeable 설정할 필요가 없다
            }
            else
            {
                // For real quests the entry is looked up in the container by type and id, and the
                // title and description are read from that quest object.
                var quest = Account.Instance.QuestContainer.Find(simpleInfo.QuestType, simpleInfo.QuestPParamID);
                title_text = quest.GetTitle();
                try
                {
                    // GetTargetDesc is used as a composite format string, with the current count
                    // as {0} and the target as {1}. A description "{0}/{1}" with 3 and 10 gives
                    // "3/10". A placeholder past {1}, or broken braces, makes string.Format throw
                    // a FormatException. The catch turns that into an empty description and an
                    // error log.
                    desc_text = string.Format(quest.GetTargetDesc(), quest.CurrentTargetValue(), quest.GetTargetValue());
                }
                catch
                {
                    desc_text = string.Empty;
                    Logger.error("퀘스트테이블 TargetDesc 포맷이 잘못되었다, questPParamId:{0}", quest.GetQuestPParamID());
                }

                // 자식 퀘스트로 넘길때 데이터는 변경하고 ui 처리를 위해 quest 의 state는 유지
                simpleInfo.QuestState = Quest.CheckQuestStateForUI(quest.GetTargetType(), simpleInfo.QuestState);

                // 오픈컨텐츠 자동진행
                if (QuestMoveType.UIPortal == quest.GetTargetMoveType())
                {
                    // Highlight rules for quests whose target move type is UIPortal. A quest in
                    // Progress is always lit. An Achieve quest is lit only while the player stands
                    // on the quest's target map.
                    if(QuestState.Progress == quest.GetState())
                    {
                        is_light = true;
                    }
                    else if(QuestState.Achieve == quest.GetState())
                    {
                        if(World.Instance.CurrentMapInfo.ResourceID == quest.GetTargetMapID())
                        {
                            // 도착지역에 도달해 있다?
                            is_light = true;
                        }
                    }
                }
            }

            var mainUiHelperCardManager = World.Instance.getMainUI().GetHelperCardManager();
            if (null != mainUiHelperCardManager)
            {
                // Cards are matched by helper type only, and cards hidden by _RemoveHelperCardAll
                // match too. A hidden card is therefore reused and reactivated below instead of a
                // second one being created.
                HelperCard_Quest quest_helper = mainUiHelperCardManager.GetAllHelperCardList<HelperCard_Quest>().Find(v => v.GetHelperType() == helperType);

                bool is_created_new = false;
                if (null == quest_helper)
                {
                    // Event quests get the EventQuest card type; every other category gets the
                    // plain Quest type. Both attach to the Top line of the helper card manager.
                    if (HelperCard_Quest.HelperType.Event == helperType)
                    {
                        quest_helper = mainUiHelperCardManager.CreateHelperCard<HelperCard_Quest>(
                            HelperCard.Type.EventQuest,
                            HelperCardManager.HelperAttachLine.Top,
                            true
                            );
                    }
                    else
                    {
                        quest_helper = mainUiHelperCardManager.CreateHelperCard<HelperCard_Quest>(
                            HelperCard.Type.Quest,
                            HelperCardManager.HelperAttachLine.Top,
                            true
                            );
                    }
                    // Init stores the helper type on the new card, and that is the value the Find
                    // above matches in later calls, so it must run before the card can be found
                    // again.
                    quest_helper.Init(helperType);
                    is_created_new = true;
                }

                // Runs for new and reused cards alike, so each refresh overwrites the card with
                // the latest title, text, state and highlight.
                quest_helper.HelperInfoUpdate(title_text, desc_text, simpleInfo, is_light);

                // 리포지션
                var mainHelperWig = World.Instance.getMainUI().GetWidget<WigMainHelper>();
                if (null != mainHelperWig)
                {
                    // The card is reactivated and the widget laid out again only when the main
                    // helper widget exists. Reposition is told whether a new card was just added.
                    quest_helper.gameObject.SetActive(true);
                    mainHelperWig.Reposition(is_created_new);
                }
            }
        }

        // 퀘스트리스트에 있는 데이터 중에 type에 해당하는 데이터만 뽑아서 리스트로 만든다
        static List<SimpleQuestInfo> _CreateHelperList(HelperCard_Quest.HelperType type)
        {
            // Builds a fresh list on every call, in the container's current order. Callers only
            // ever use its first entry.
            List<SimpleQuestInfo> list = new List<SimpleQuestInfo>();

            var _list = Account.Instance.QuestContainer.GetQuestList();
            for (int i = 0; i < _list.Count; ++i)
            {
                var quest = _list[i];
                // Quests in state None are never shown. Completed quests are skipped for every
                // helper type except DungeonAuto.
                if (QuestState.None == quest.GetState())
                {
                    continue;
                }
                else if (QuestState.Completed == quest.GetState() && HelperCard_Quest.HelperType.DungeonAuto != type)
                {
                    continue;
                }

                // 자동 던젼
                if (HelperCard_Quest.HelperType.DungeonAuto == type)
                {
                    // The DungeonAuto entry does not depend on the quest being visited. For each
                    // quest that passes the state checks while the map type is Dungeon, one entry
                    // with id 0 and state Progress is added. With an empty container the list
                    // stays empty, even inside a dungeon.
                    if (MapType.Dungeon == World.Instance.MapType)
                    {
                        list.Add( new SimpleQuestInfo(QuestType.DungeonAuto, 0) {
                            QuestState = QuestState.Progress,
                        });
                    }
                }
                // 메인
                if (HelperCard_Quest.HelperType.Main == type)
                {
                    // Each category branch copies type, id and state into a newly constructed
                    // SimpleQuestInfo, not into the one returned by GetSimpleInfo.
                    if (QuestType.Main == quest.GetQuestType())
                    {
                        SimpleQuestInfo simpleInfo = new SimpleQuestInfo(quest.GetQuestType(), quest.GetQuestPParamID());
                        simpleInfo.QuestState = quest.GetState();
                        list.Add(simpleInfo);
                    }
                }
                // 보조
                else if (HelperCard_Quest.HelperType.Sub == type)
                {
                    if (QuestType.Sub == quest.GetQuestType())
                    {
                        SimpleQuestInfo simpleInfo = new SimpleQuestInfo(quest.GetQuestType(), quest.GetQuestPParamID());
                        simpleInfo.QuestState = quest.GetState();
                        list.Add(simpleInfo);
                    }
                }
                // 일일
                else if (HelperCard_Quest.HelperType.Daily == type)
                {
                    // Daily quests whose target type is DailyQuestClear never get a helper card,
                    // though the daily tab of the quest menu still lists them.
                    if (QuestType.Daily == quest.GetQuestType() && QuestTargetType.DailyQuestClear != quest.GetTargetType())
                    {
                        SimpleQuestInfo simpleInfo = new SimpleQuestInfo(quest.GetQuestType(), quest.GetQuestPParamID());
                        simpleInfo.QuestState = quest.GetState();
                        list.Add(simpleInfo);
                    }
                }
                // 반복
                else if (HelperCard_Quest.HelperType.Repeat == type)
                {
                    if (QuestType.Repeat == quest.GetQuestType())
                    {
                        SimpleQuestInfo simpleInfo = new SimpleQuestInfo(quest.GetQuestType(), quest.GetQuestPParamID());
                        simpleInfo.QuestState = quest.GetState();
                        list.Add(simpleInfo);
                    }
                }
                // 이벤트
                else if (HelperCard_Quest.HelperType.Event == type)
                {
                    if (QuestType.Event == quest.GetQuestType())
                    {
                        SimpleQuestInfo simpleInfo = new SimpleQuestInfo(quest.GetQuestType(), quest.GetQuestPParamID());
                        simpleInfo.QuestState = quest.GetState();
                        list.Add(simpleInfo);
                    }
                }
                // 길드
                else if (HelperCard_Quest.HelperType.Guild == type)
                {
                    if (QuestType.Guild == quest.GetQuestType())
                    {
                        SimpleQuestInfo simpleInfo = new SimpleQuestInfo(quest.GetQuestType(), quest.GetQuestPParamID());
                        simpleInfo.QuestState = quest.GetState();
                        // A Guild quest gets a card only if the guild quest list has an entry with
                        // the same id whose QuestproceedHeroIDX equals the current hero's HIDX.
                        // Guild quests carried by another hero are left out.
                        var questData = Account.Instance.GuildContainer.GetGuildQuestList().Find(x => x.GuildQuestPParamID == quest.GetQuestPParamID() && x.QuestproceedHeroIDX == Account.Instance.CurrentHeroData.HIDX);
                        if (null != questData)
                        {
                            list.Add(simpleInfo);
                        }
                    }
                }
            }
            return list;
        }

        // helper_type 타입의 헬퍼를 모두 지운다
        static void _RemoveHelperCardAll(HelperCard_Quest.HelperType type)
        {
            // Skips quietly when the main UI has no helper card manager.
            var helperManager = World.Instance.getMainUI().GetHelperCardManager();
            if (null != helperManager)
            {
                var find_list = helperManager.GetAllHelperCardList<HelperCard_Quest>().FindAll(v => v.GetHelperType() == type);
                for (int i = 0; i < find_list.Count; ++i)
                {
                    // Cards are deactivated, not destroyed, so _HelperCreateOrUpdate can find and
                    // reuse them when the category has a quest again.
                    find_list[i].gameObject.SetActive(false);
                }

                // Layout is redone only when something was actually hidden, so empty categories in
                // RefreshHelperCard do not each force a Reposition.
                if (find_list.Count > 0)
                {
                    var mainHelperWig = World.Instance.getMainUI().GetWidget<WigMainHelper>();
                    if (null != mainHelperWig)
                    {
                        mainHelperWig.Reposition(true);
                    }
                }
            }
        }

        /// <summary>
        /// Debounces helper card taps with the touch_delay flag kept on the shared
        /// HelperCardManager, so every card is blocked together during the delay.
        /// </summary>
        public static void ClickHelperCardButton(Action touch_callback)
        {
            HelperCardManager helperCardManager = World.Instance.getMainUI().GetHelperCardManager();
            // A tap during the delay is dropped, and touch_callback does not run for it.
            if (helperCardManager.touch_delay)
            {
                // 딜레이 중 입니다
                return;
            }

            helperCardManager.touch_delay = true;

            // The delay length is the shared quest auto-move waiting constant, handed to the timer
            // below that clears the flag.
            int quest_delay = SharedConstants.QUEST_AUTOMOVE_WAITING_TIME;

            // 동시 중복 클릭 방지
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(quest_delay, () =>
            {
                // When the timer fires, the flag is cleared first. Then a delayed touch callback
                // left on the manager, if any, runs once and is set to null, so it cannot fire
                // again on a later timer.
                helperCardManager.touch_delay = false;

                if (null != helperCardManager.healperCardDelayTouchCallback)
                {
                    helperCardManager.healperCardDelayTouchCallback();
                    helperCardManager.healperCardDelayTouchCallback = null;
                }
            });

            // The accepted tap runs at once, not after the delay. The timer only governs when the
            // next tap is allowed.
            touch_callback();
        }

        // 퀘스트창 갱신
        public static void RefreshQuestMenuWindow()
        {
            var mainUI = World.Instance.getMainUI();
            // Nothing is rebuilt while the quest menu is closed. OpenQuestMenuWindow sorts first
            // and then comes through here.
            if(!mainUI.IsActiveWindow(WinID.QuestMenu))
            {
                return;
            }

            WinQuestMenu quest_menu_window = mainUI.GetWindow<WinQuestMenu>(WinID.QuestMenu);
            if(null == quest_menu_window)
            {
                return;
            }

            // Only the currently selected tab is rebuilt. Tab changes come back here through the
            // ChangedTabCallback that prepare installs.
            List<SimpleQuestInfo> list = _CreateWinMenuList(quest_menu_window.GetCurrentTab());
            quest_menu_window.Refresh(list);
            // Badges are refreshed every time the list is, so tab badges and the list always
            // reflect the same container state.
            RefreshBadge();
        }

        // 퀘스트메뉴 카테고리에 따른 자식 리스트
        static List<SimpleQuestInfo> _CreateWinMenuList(WinQuestMenu.TabType tabType)
        {
            // Each tab filters the container with its own state rules. A tab type not handled
            // below returns an empty list.
            List<SimpleQuestInfo> list = new List<SimpleQuestInfo>();

            // 메인&서브
            if (WinQuestMenu.TabType.MainAndSub == tabType)
            {
                var _list = Account.Instance.QuestContainer.GetQuestList();
                for (int i = 0; i < _list.Count; ++i)
                {
                    var quest = _list[i];
                    // 메인
                    if (QuestType.Main == quest.GetQuestType())
                    {
                        // Main quests also show while in MainRegister, the state that
                        // RetryRegisteredMainQuest later moves to Ready. Sub quests show only in
                        // Ready, Progress or Achieve. Completed quests of either type are hidden.
                        if (QuestState.MainRegister == quest.GetState() || QuestState.Ready == quest.GetState() || QuestState.Progress == quest.GetState() || QuestState.Achieve == quest.GetState())
                        {
                            list.Add(quest.GetSimpleInfo());
                        }
                    }
                    // 서브
                    else if (QuestType.Sub == quest.GetQuestType())
                    {
                        if (QuestState.Ready == quest.GetState() || QuestState.Progress == quest.GetState() || QuestState.Achieve == quest.GetState())
                        {
                            list.Add(quest.GetSimpleInfo());
                        }
                    }
                }
            }
            // 일일
            else if (WinQuestMenu.TabType.Daily == tabType)
            {
                var _list = Account.Instance.QuestContainer.GetQuestList();
                for (int i = 0; i < _list.Count; ++i)
                {
                    var quest = _list[i];
                    // 일일
                    if (QuestType.Daily == quest.GetQuestType())
                    {
                        // 마지막 퀘스트은 항상 Complete 상태인데, 리스트에는 표시되어야 됨
                        if (quest.GetState() == QuestState.Progress || quest.GetState() == QuestState.Achieve || (quest.GetState() == QuestState.Completed && quest.GetNextQuestPParamID() == 0))
                        {
                            // Daily quests in Ready are not listed. A Completed daily quest is
                            // listed only when its next quest id is 0, the last quest of its
                            // chain, so a finished chain stays visible.
                            list.Add(quest.GetSimpleInfo());
                        }
                    }
                }
            }
            // 반복
            else if (WinQuestMenu.TabType.Repeat == tabType)
            {
                var _list = Account.Instance.QuestContainer.GetQuestList();
                for (int i = 0; i < _list.Count; ++i)
                {
                    var quest = _list[i];
                    // 반복
                    if (QuestType.Repeat == quest.GetQuestType())
                    {
                        // 마지막 퀘스트은 항상 Complete 상태인데, 리스트에는 표시되어야 됨
                        if (quest.GetState() == QuestState.Progress || quest.GetState() == QuestState.Achieve || (quest.GetState() == QuestState.Completed && quest.GetNextQuestPParamID() == 0))
                        {
                            // 레벨제한(OpenMaxLevel 이상 레벨업)으로 Ready가 되지 않아 Completed인 상태로 UI에 남아있기 때문에 검사해서 제한을 별도로 건다.
                            if (quest.GetState() == QuestState.Completed && Account.Instance.CurrentHeroData.Level > quest.GetOpenMaxLevel())
                            {
                                // A Completed last-of-chain repeat quest is dropped once the
                                // hero's level is above its OpenMaxLevel. With OpenMaxLevel 30,
                                // level 31 hides it and level 30 still shows it.
                                continue;
                            }
                            list.Add(quest.GetSimpleInfo());
                        }
                    }
                }
            }
            // 이벤트
            else if (WinQuestMenu.TabType.Event == tabType)
            {
                var _list = Account.Instance.QuestContainer.GetQuestList();
                for (int i = 0; i < _list.Count; ++i)
                {
                    var quest = _list[i];
                    // 이벤트
                    if (QuestType.Event == quest.GetQuestType())
                    {
                        // Event quests use the same Ready, Progress and Achieve filter as Sub
                        // quests.
                        if (QuestState.Ready == quest.GetState() || QuestState.Progress == quest.GetState() || QuestState.Achieve == quest.GetState())
                        {
                            list.Add(quest.GetSimpleInfo());
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Lists every Guild quest in any state with no filter, unlike the tabs built by
        /// _CreateWinMenuList.
        /// </summary>
        public static List<SimpleQuestInfo> Create_GuildQuestMenuList()
        {
            List<SimpleQuestInfo> list = new List<SimpleQuestInfo>();

            var _list = Account.Instance.QuestContainer.GetQuestList();
            for (int i = 0; i < _list.Count; ++i)
            {
                var quest = _list[i];
                if (QuestType.Guild == quest.GetQuestType())
                {
                    list.Add(quest.GetSimpleInfo());
                }
            }

            return list;
        }

        // 대기중 메인퀘스트를 다시 체크한다
        public static void RetryRegisteredMainQuest()
        {
            // GetQuestList is read again on every pass. Each quest left in MainRegister is moved
            // to Ready: main quests through the chapter check, others at once.
            for (int i = 0; i < Account.Instance.QuestContainer.GetQuestList().Count; ++i)
            {
                var quest = Account.Instance.QuestContainer.GetQuestList()[i];
                if (QuestState.MainRegister == quest.GetState())
                {
                    if (QuestType.Main == quest.GetQuestType())
                    {
                        // For main quests, Ready runs inside the callback. That is immediate when
                        // no chapter title is shown, or delayed until the chapter widget finishes.
                        // The UI is refreshed here only in the shown case; otherwise the caller's
                        // own refresh covers it, as _Req_QuestComplete does after calling this.
                        _CheckShowChapterUI(quest, (show_chapter) =>
                        {
                            quest.Ready(quest.CurrentQuestData());
                            if (show_chapter)
                            {
                                _RefreshUI();  // show_chapter 값이 true 일 때만 갱신 ui갱신 해도 된다
                            }
                        });
                    }
                    else
                    {
                        // Non-main quests in MainRegister are readied right away with their
                        // current data, without a refresh of their own.
                        quest.Ready(quest.CurrentQuestData());
                    }
                }
            }
        }

        // 반대 타입 일때 퀘스트 수락, 해당타입일 때 퀘스트 완료
        // - 반대 타입 O -
        // 퀘스트 수락
        // 다음 퀘스트알림
        // - 반대 타입 X -
        // 해당 타입 퀘스트 수락 완료 회상 및 회고 퀘스트
        public static void QuestAcceptAndComplete(TalkInfo info)
        {
            // A null info is treated as an error and logged. A null SimpleInfo is a normal case,
            // such as a login line with no quest attached, and returns quietly.
            if (null == info)
            {
                Logger.error("QuestAcceptAndComplete, info null");
                return;
            }

            // 로그인시 보여줘야 할 문자열이 있는데 subQuestID는 없는 상태일수 있으니 이럴땐 무시한다
            if(null == info.SimpleInfo)
            {
                return;
            }

            // The quest must already be in the container. Otherwise the id is logged and no window
            // is touched.
            var quest = Account.Instance.QuestContainer.Find(info.SimpleInfo);
            if (null == quest)
            {
                Logger.error("QuestAcceptAndComplete 해당 퀘스트를 찾을 수 없다, QuestPParamID:{0}", info.SimpleInfo.QuestPParamID);
                return;
            }

            // WinQuestInfo 띄울지 체크
            bool showWindow = false;
            // 수락/완료(진행,회상) 버튼
            bool showButton = false;

            // True when the next box type differs and the talk is not part of a cut-scene group,
            // meaning the current box is about to close.
            bool is_closed_box = info.NextBoxTypeIsNotSame && !info.IsCutSceneGroup;  // end!! 인글~ 타입 마지막 마지막 출력되는것과 혹은 컷씬 끝날 때 소제목이 닫힐 때
            // 말하기
            if (eTalkBoxType.Portrait == info.BoxType || eTalkBoxType.Model == info.BoxType)
            {
                // 현재 말한내용의 마지막이다
                // 다음 출력될 타입이 다르다!  인글~ 타입 마지막 마지막 출력되는것과
                if (false == info.IsOpening && (info.IsLastTalk || is_closed_box))
                {
                    // Portrait and Model boxes open the window at the end of a non-opening talk:
                    // on its last line, or when the box is about to close.
                    showWindow = true;
                    showButton = true;
                }
            }
            else if (eTalkBoxType.Quest == info.BoxType)
            {
                // Quest boxes open the window only once the quest talk has finished.
                if (info.IsFinishedQuestTalk)
                {
                    showWindow = true;
                    showButton = true;
                }
            }
            // 컷씬
            else if (eTalkBoxType.CutScene == info.BoxType)
            {
                // 닫히는 연출로 처리한다.
                if (info.IsLastTalk && false == info.IsOpening)
                {
                    // Cut-scenes open the window only on the last line of a non-opening talk.
                    // Every other line explicitly clears both flags.
                    showWindow = true;
                    showButton = true;
                }
                else
                {
                    showWindow = false;
                    showButton = false;
                }
            }
            // 말하기2
            else if (eTalkBoxType.MiniPortrait == info.BoxType || eTalkBoxType.Simple == info.BoxType || eTalkBoxType.TutorialMiniPortrait == info.BoxType)
            {
                // 도착타입, 대화시작
                if (info.IsStartTalk && info.IsOpening)
                {
                    // Mini portrait, simple and tutorial mini portrait boxes open the window on
                    // the first line of an opening talk.
                    showWindow = true;
                    showButton = true;
                }
                // 도착타입, 대화종료
                if (info.IsLastTalk && info.IsOpening)
                {
                    // On the last line of an opening talk, the window is opened only if the quest
                    // info window is not already active and the container holds the quest. A
                    // one-line talk can meet both this and the start check.
                    var win = World.Instance.getMainUI().GetWindow<WinQuestInfo>(WinID.QuestInfo);
                    if (null != win)
                    {
                        // 처음열렸다 -> 열려진 창이 없다 && (수락할 수 있는 퀘스트거나, 진행할 수 있는 퀘스트)
                        if (false == win.IsActive() && Account.Instance.QuestContainer.IsHoldQuest(quest.GetSimpleInfo()))
                        {
                            showWindow = true;
                            showButton = true;
                        }
                    }
                    else
                    {
                        // A missing window is logged here, but both flags keep whatever the start
                        // check already set.
                        Logger.error("QuestAcceptAndComplete, WinQuestInfo null");
                    }
                }
            }

            // UI 처리
            // 수락 대화 수락버튼 || 도움이 수락버튼 -> Ready
            // 진행 대화 Progress -> Achieve
            // 회상 대화
            // 완료 대화 || 도움이 완료버튼 -> Achieve
            if (QuestState.Ready == quest.GetState())
            {
                // Only Ready and Achieve quests are acted on. Quests in Progress or Completed
                // leave the window alone whatever the flags say.
                QuestAcceptByUI(quest, showWindow, showButton);
            }
            else if (QuestState.Achieve == quest.GetState())
            {
                QuestCompleteByUI(quest, showWindow, showButton);
            }

            return;
        }

        // 퀘스트 수락
        // showWindow : 퀘스트 수락창 띄우기
        // showAcceptButton : 퀘스트 수락버튼 활성화
        public static void QuestAcceptByUI(QuestBase quest, bool showWindow = true, bool showAcceptButton = true)
        {
            // Without the quest info window, neither the window nor the accept button is handled.
            WinQuestInfo win_quest_info = World.Instance.getMainUI().GetWindow<WinQuestInfo>(WinID.QuestInfo);
            if (null == win_quest_info)
            {
                Logger.error("QuestAcceptByUI, WinQuestInfo null");
                return;
            }

            if (showWindow)
            {
                win_quest_info.Open(quest);
                // Replaces any ButtonCallback set earlier, so only the latest quest's accept logic
                // runs. The three talk boxes are closed whether or not the player confirmed.
                win_quest_info.ButtonCallback = (bool progressOk) =>
                {
                    // 말하기 종료
                    SingletonMB<TalkBoxManager>.Instance.Close(eTalkBoxType.Portrait);
                    SingletonMB<TalkBoxManager>.Instance.Close(eTalkBoxType.Quest);
                    SingletonMB<TalkBoxManager>.Instance.Close(eTalkBoxType.Model);

                    if (progressOk)
                    {
                        // A Sub quest is refused when IsSubQuestFull reports the limit of started
                        // sub quests is reached. The notice is shown and no start request is sent.
                        if (QuestType.Sub == quest.GetQuestType() && IsSubQuestFull())
                        {
                            var msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                            string title = StringTable.GetString(_ID_TextTable.T_COMMON_QUEST);
                            string message = StringTable.GetString(_ID_TextTable.T_MESSAGE_BOX_SUB_QUEST_FULL);
                            msgBox.setTitleAndDesc(title, message);
                            return;
                        }
                        // Tutorial quests can start only on a Field map, and they pass no
                        // completion callback, so the auto-play handling below never runs for
                        // them. On any other map a system message is pushed.
                        if (QuestTargetType.Tutorial == quest.GetTargetType())
                        {
                            if (MapType.Field == World.Instance.MapType)
                            {
                                Req_QuestStart(quest, null);
                            }
                            else
                            {
                                World.Instance.SystemMsgDeliverer.PushMessage(98149);
                            }
                            return;
                        }

                        // Req_QuestStart calls back for every result, success or not, so the
                        // auto-accept logic below runs after any server response.
                        Req_QuestStart(quest, () =>
                        {
                            // The first main quest (previous main quest id 0) never triggers
                            // auto-play here. Every other quest checks the auto-accept box flag
                            // together with auto-play's auto-accept setting.
                            bool is_main_first = QuestType.Main == quest.GetQuestType() && 0 == quest.GetPrevMainQuestPParamID();
                            bool is_autoaccept = quest.ShowAutoAcceptBox() && World.Instance.AutoPlayManager.IsAutoAccept;

                            // 최초 시작 시 사용자 대화를 막기 위해 자동설정 조건을 검사
                            if (false == is_main_first)
                            {
                                if(is_autoaccept)
                                {
                                    // With auto-accept on, auto-play is pointed at the quest's
                                    // helper. For Talk quests whose start map is the current map,
                                    // DisableQuest(false) is also called right after the click.
                                    if(QuestTargetType.Talk == quest.GetTargetType()
                                        && quest.GetStartMapID() == World.Instance.CurrentMapResourceID)
                                    {
                                        World.Instance.AutoPlayManager.QuestHelperClick(quest.GetSimpleInfo());
                                        World.Instance.AutoPlayManager.DisableQuest(false);
                                    }
                                    else
                                    {
                                        World.Instance.AutoPlayManager.QuestHelperClick(quest.GetSimpleInfo());
                                    }
                                }
                            }
                        });
                    }
                };
            }

            // The accept button is enabled independently of showWindow, so a caller can turn it on
            // for a window opened earlier.
            if (showAcceptButton)
            {
                win_quest_info.ShowAcceptButton();
            }
        }

        // 퀘스트 완료
        // showWindow : 퀘스트 완료창 띄우기
        // showCompleteButton : 퀘스트 완료버튼 활성화
        public static void QuestCompleteByUI(QuestBase quest, bool showWindow = true, bool showCompleteButton = true)
        {
            // View mode is closed first, even when the quest info window turns out to be missing.
            Manager.Instance.CloseViewMode();

            var winQuestInfo = World.Instance.getMainUI().GetWindow<WinQuestInfo>(WinID.QuestInfo);
            if (null == winQuestInfo)
            {
                Logger.error("QuestCompleteByUI, WinQuestInfo null");
                return;
            }

            if (showWindow)
            {
                winQuestInfo.Open(quest);
                // Replaces any earlier ButtonCallback. Guild quests only close the window here,
                // and no completion request is sent for them from this callback.
                winQuestInfo.ButtonCallback = (bool completeOk) =>
                {
                    // 말하기 종료
                    SingletonMB<TalkBoxManager>.Instance.Close(eTalkBoxType.Portrait);
                    SingletonMB<TalkBoxManager>.Instance.Close(eTalkBoxType.Quest);
                    SingletonMB<TalkBoxManager>.Instance.Close(eTalkBoxType.Model);

                    // UI처리만
                    if (QuestType.Guild == quest.GetQuestType())
                    {
                        winQuestInfo.Close(false);
                        return;
                    }

                    if (completeOk && QuestType.Guild != quest.GetQuestType())
                    {
                        // _Req_QuestComplete returns early when the reward would not fit, and then
                        // this callback never runs. Otherwise it runs for every server result,
                        // after the quest was marked Completed on success.
                        _Req_QuestComplete(quest, ( Shared.Error_Quest error_Result )=>
                        {
                            if (0 != quest.GetNextQuestPParamID())
                            {
                                // 이어지는 퀘스트가 있음
                                QuestInfo next_quest = Account.Instance.QuestContainer.CreateQuestInfo(quest.GetQuestType(), quest.GetNextQuestPParamID());
                                // When the next quest in the chain is accepted from an NPC, it is
                                // stored as auto-play's pending auto-accept quest.
                                // CheckAutoPlayAcceptFormNpcQuest consumes it when that quest
                                // later arrives as Ready.
                                if (null != next_quest && QuestAcceptType.FromNpc == next_quest.AcceptType)
                                {
                                    // FromNpc 대화 처리를 오토플레이의 퀘스트 타입에서 처리하지만
                                    // 대화가 오토타입이 아닌 타입으로 설정되어 있음
                                    // 때문에 오토플레이의 퀘스트를 강제지정하고, 다음 퀘스트의 대화에서 오토대화를 진행한다
                                    World.Instance.AutoPlayManager.SetAutoAcceptFromNpcQuest(new SimpleQuestInfo(next_quest.QuestType, next_quest.QuestPParamID));
                                }
                            }
                            // Channel info is shown together with whether the alliance's single
                            // event is complete, as judged by IsSingleEventCompleted.
                            Map.ShowChannelInfo(IsSingleEventCompleted());
                        });
                    }
                };
            }

            if (showCompleteButton)
            {
                winQuestInfo.ShowCompleteButton();
            }
        }

        public static void QuestCompleteClearTicket( QuestBase quest )
        {
            Manager.Instance.CloseViewMode();

            // The window is only checked for presence. The quick clear request does not use it,
            // and it is sent with no callback.
            var winQuestInfo = World.Instance.getMainUI().GetWindow<WinQuestInfo>(WinID.QuestInfo);
            if (null == winQuestInfo)
            {
                Logger.error("QuestCompleteByClearTicket, WinQuestInfo null");
                return;
            }

            _Req_QuickClearQuest(quest, null);
        }

        // 챕터 연출 표시여부 검사
        static void _CheckShowChapterUI(QuestBase quest, Action<bool> callback)
        {
            // Heroes below the quest's open level skip the chapter title and fall through to
            // callback(false).
            if (Account.Instance.CurrentHeroData.Level >= quest.GetOpenLevel())
            {
                PParam3.PParamData_One.Data_QuestChapter chapterData = null;

                // The chapter row is matched on QuestID_Aegis for Arkand and on QuestID_Bident for
                // Belzabue. Any other alliance finds no row.
                if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
                {
                    chapterData = PParam.FindData(PParam.Instance.GetAllData_QuestChapter(), v => v.QuestID_Aegis == quest.GetQuestPParamID());
                }
                else if (Account.Instance.CurrentAlliance == AllianceType.Belzabue)
                {
                    chapterData = PParam.FindData(PParam.Instance.GetAllData_QuestChapter(), v => v.QuestID_Bident == quest.GetQuestPParamID());
                }

                if (null != chapterData)
                {
                    // wig 로딩
                    var wigChapter = World.Instance.getMainUI().GetWidget<WigQuestChapter>();
                    if (null != wigChapter)
                    {
                        // 타이틀 켜기
                        Manager.Instance.ShowFadingCover(false,
                            0.4f,
                            
                            // 타이틀 켜지는중
                            () =>
                            {
                                // Runs once the fading cover is up. The cover starts fading out
                                // while escape is locked and chat bubbles, unit labels, quest
                                // marks, damage floats and talk boxes are hidden or paused for the
                                // title.
                                Manager.Instance.HideFadingCover(0.25f);
                                SingletonMB<World>.Instance.LockEscapeKey(LockEscapeKeyType.QuestChapter);
                                Singleton<ChatManager>.Instance.BubbleManager.SetVisibleAllBubble(false);
                                Manager.Instance.UnitLabelManager.HideAll();
                                Manager.Instance.QuestMarkManager.HideAll();
                                Manager.Instance.DamageFlotter.EnabledFlot = false;
                                SingletonMB<TalkBoxManager>.Instance.Pause();

                                // UI CameraControlArea 는 챕터 위젯 하단에 위치하여 가려지지만,
                                // CameraControlArea 가 화면을 차단하지 않으면 CameraControlArea 만 가려지고
                                // 그앞에 있는 버튼 간의 드래그만 가려지지 않아 예외 처리함
                                var cameraControlArea = World.Instance.getMainUI().GetUI<CameraControlArea>(Manager.Layer.MIDDLE, "UIPrefab_CameraControlArea");
                                if (null != cameraControlArea)
                                {
                                    // The listed objects stay visible while the rest of the UI is
                                    // hidden. The camera control area joins them only when it was
                                    // found.
                                    Manager.Instance.HideUI_ExceptPinnedObj(new GameObject[] { wigChapter.gameObject, cameraControlArea.gameObject, Manager.Instance.GetFadingCover().gameObject });
                                }
                                else
                                {
                                    Manager.Instance.HideUI_ExceptPinnedObj(new GameObject[] { wigChapter.gameObject, Manager.Instance.GetFadingCover().gameObject });
                                }

                                wigChapter.Show(chapterData, () =>
                                {
                                    // On completion, each step taken when the title appeared is
                                    // undone in matching pairs, and only then is true reported to
                                    // the caller.
                                    SingletonMB<World>.Instance.UnLockEscapeKey(LockEscapeKeyType.QuestChapter);
                                    Singleton<ChatManager>.Instance.BubbleManager.SetVisibleAllBubble(true);
                                    Manager.Instance.UnitLabelManager.ShowAll();
                                    Manager.Instance.QuestMarkManager.ShowAll();
                                    Manager.Instance.DamageFlotter.EnabledFlot = true;
                                    SingletonMB<TalkBoxManager>.Instance.Resume();
                                    Manager.Instance.ShowUI();

                                    if (null != callback)
                                    {
                                        callback(true);
                                    }

                                    // This extra refresh runs after the caller's callback, so the
                                    // UI changes that callback made are redrawn once more.
                                    _RefreshUI();  // 가끔 ui 표현이 엉키는 처리가 보이는 부분이 있어서 추가
                                });  // 타이틀 꺼지는중
                            });
                        // Returning here means callback(false) below is not reached. The caller
                        // hears back only when the title finishes.
                        return;
                    }
                    else
                    {
                        // A chapter row without its widget is logged and then handled as if no
                        // chapter applied.
                        Logger.error("UI.WigQuestChapter 위젯을 찾을수 없다, questPParamId:{0}", quest.GetTargetPParamID());
                    }
                }
            }

            // Reached for a low level, a missing chapter row or a missing widget. A null callback
            // is allowed.
            if (null != callback)
            {
                callback(false);
            }
            return;
        }

        // 가장 가까운 기믹 찾에 버튼에 표시
        static void _SetClosestGimmick(Gimmick gimmick)
        {
            // The gimmick callback can fire before the main UI exists, and then it returns without
            // touching any button.
            if (null == World.Instance.getMainUI())
            {
                return;
            }

            var wigMainController = World.Instance.getMainUI().WigMainController;

            if (null != gimmick)
            {
                // 리서치 퀘스트가 있는가?
                bool has_research_quest = gimmick.GetGimmickType() == GimmickType.Collection;
                // The research and jump buttons are exclusive. A nearby Collection gimmick shows
                // research in place of jump; no gimmick shows jump. Whether some quest needs that
                // gimmick is checked only when the button is pressed.
                wigMainController.SetActiveResearchButton(has_research_quest);
                wigMainController.SetActiveJumpButton(!has_research_quest);
            }
            else
            {
                wigMainController.SetActiveResearchButton(false);
                wigMainController.SetActiveJumpButton(true);
            }
        }

        // 조사하기 버튼
        public static void ResearchButtonCallback()
        {
            // Looks up the closest gimmick again at press time, since it may differ from the one
            // the button was shown for.
            Gimmick gimmick = GimmickManager.Instance.FindClosestGimmick();
            if (null == gimmick || gimmick.GetGimmickType() != GimmickType.Collection)
            {
                return;
            }

            // 해당 기믹 POD_ID 가 퀘스트에 등록 되있는가?
            if (!Account.Instance.QuestContainer.GetQuestList().Exists(v => QuestTargetType.GimmickTouch == v.GetTargetType() && v.GetTargetPParamID() == gimmick.GetGimmickPParamID()))
            {
                // Needs some quest, in any state, whose GimmickTouch target is this gimmick's id.
                // Req_Gimmick later requires that quest to be in Progress.
                return;
            }

            if (!HeroController.Instance.CheckingResearch())
            {
                return;
            }

            // 타고있으면 강제로 소환해제 시킨다
            var mainHeroRef = World.Instance.getMainHero();
            if (Ref.check(mainHeroRef) && UnitState.RideMode.Off == mainHeroRef.get().GetRideMode())
            {
                var rideData = Account.Instance.RideContainer.EquippedRideData;
                if (null != rideData)
                {
                    Ride.ReqUnLoadRideImmediate(rideData.Idx);
                }
            }

            // 탐색 캐스팅바 시작
            var wigCasting = World.Instance.getMainUI().GetWidget<WigCastingBar>();
            string castingBarMsg = StringTable.GetString(_ID_TextTable.T_CASTING_CHECKING);
            // The casting bar and the research both use Config.GimmickQuestResearchTime, so the
            // bar fills over the same span the research takes.
            wigCasting.Enable(castingBarMsg, "gauge_bar_1", Config.GimmickQuestResearchTime);

            HeroController.Instance.DisableMove();
            HeroController.Instance.PrepareResearching = true;
            // StartResearch reports success or failure through this callback. Only a success goes
            // on to the server request.
            HeroController.Instance.StartResearch(gimmick.GetGimmickIdx(), gimmick.getPosition(), "SEARCH", Config.GimmickQuestResearchTime, (bool researchSuccess) => {
                if(researchSuccess)
                {
                    Manager.Instance.ShowNetworkResponse();
                    // Req_Gimmick calls back with false at once when no Progress quest matches,
                    // and with true once the server answers.
                    Req_Gimmick(QuestTargetType.GimmickTouch, gimmick, (bool resSuccess) => {
                        Manager.Instance.HideNetworkResponse();

                        // The gimmick respawns and the casting bar closes whether or not the
                        // server accepted the touch.
                        gimmick.Respawning();
                        wigCasting.Disable();

                        if (resSuccess)
                        {
                            HeroController.Instance.CompleteResearch();
                        }
                        else
                        {
                            HeroController.Instance.CancelResearch();
                            // On a false result the research is cancelled and a system message is
                            // pushed.
                            World.Instance.SystemMsgDeliverer.PushMessage(197132);
                        }
                    } );
                }
                else
                {
                    // A failed research is cancelled without any server request, and the bar is
                    // closed.
                    HeroController.Instance.CancelResearch();
                    wigCasting.Disable();
                }
            });
            // These run as soon as StartResearch returns; they do not wait for its callback.
            HeroController.Instance.EnableMove();
            HeroController.Instance.PrepareResearching = false;
        }

        // 퀘스트리스트 요청
        public static void Req_HeroQuestList(Action callback)
        {
            // No network indicator is shown for this request. Records are only stored here, and
            // Init turns them into quests later.
            _game_sender.ReqQuestList((List<HeroQuestData> questDataList) => {
                for (int i = 0; i < questDataList.Count; ++i)
                {
                    var questData = questDataList[i];
                    // 이벤트 퀘스트의 경우 이벤트 PParamID 와 이벤트 퀘스트의 PparamID 는 다르기 때문에... 
                    if (QuestType.Event == (QuestType)questData.QuestCategory)
                    {
                        // 유효하지 않은 이벤트 퀘스트 인경우 무시
                        if (false == Account.Instance.CollaboEventContainer.IsExist(questData.QuestPParamID))
                        {
                            var quest_event_data = PParam.Instance.GetData_QuestEvent(questData.QuestPParamID); // 유무만 체크하고 싶은데..
                            // Event records whose id the collabo event container does not know are
                            // dropped before storing.
                            continue;
                        }
                    }

                    // Stored as raw records for Init, which reads them and then clears the list.
                    Account.Instance.QuestContainer.AddServerData(questData);
                }

                if (null != callback)
                {
                    callback();
                }
            } );
        }

        public static void CheckAutoPlayAcceptFormNpcQuest(QuestBase quest)
        {
            // Fires the pending NPC auto-accept that QuestCompleteByUI set, but only when this
            // quest is that one.
            var autoPlayManager = World.Instance.AutoPlayManager;
            if (null != autoPlayManager.GetAutoAcceptFromNpcQuest() && quest.GetSimpleInfo().IsSame(autoPlayManager.GetAutoAcceptFromNpcQuest()))
            {
                // Cleared first so it fires only once. The helper click is then deferred to the
                // next frame.
                autoPlayManager.SetAutoAcceptFromNpcQuest(null);
                HideSingletonMB<CoroutineDelegate>.Instance.nextFrame( () =>
                {
                    autoPlayManager.QuestHelperClick(quest.GetSimpleInfo());
                });
            }
        }
        // 퀘스트리스트 받음
        public static void Received_QuestList(List<HeroQuestData> questDataList, List<IntPair> removeQuestList)
        {
            // Removals are applied before additions. Each pair carries the category in First and
            // the quest id in Second.
            for (int i = 0; i < removeQuestList.Count; ++i)
            {
                IntPair removeQuest = removeQuestList[i];
                var qbase = Account.Instance.QuestContainer.Find((QuestType)removeQuest.First, removeQuest.Second);
                Account.Instance.QuestContainer.Remove(qbase);
            }

            // 준비중인 퀘스트에서 우선수락 퀘스트가 다음 준비로 넘어갈 때 보이도록 예외처리 하기위해 이전 퀘스트가 있는지 체크
            bool need_overriding = _FindSuccessiveQuest(questDataList);

            for (int i = 0; i < questDataList.Count; ++i)
            {
                HeroQuestData data = questDataList[i];
                // Ready records always create a fresh quest object through Create, rather than
                // looking up an existing one.
                if (Shared.QuestState.Ready == data.State)
                {
                    QuestBase quest = Account.Instance.QuestContainer.Create((QuestType)data.QuestCategory, data.QuestPParamID);

                    // 메인은 연출도 볼수있도록 처리해야한다
                    if (QuestType.Main == quest.GetQuestType())
                    {
                        // Main quests are readied inside the chapter check, so Ready, the refresh
                        // and the NPC auto-accept may run after this method has returned.
                        _CheckShowChapterUI(quest, (show_chapter) =>
                        {
                            quest.Ready(data);
                            if (show_chapter)
                            {
                                _RefreshUI();  // show_chapter 값이 true 일 때만 갱신
                            }

                            CheckAutoPlayAcceptFormNpcQuest(quest);
                        });
                    }
                    else
                    {
                        // Other categories are readied at once, then checked for a pending NPC
                        // auto-accept.
                        quest.Ready(data);

                        CheckAutoPlayAcceptFormNpcQuest(quest);
                    }

                    // 연속된 준비는 필터링
                    if (!need_overriding)
                    {
                        // When _FindSuccessiveQuest found a chain, it already made the successive
                        // quest the priority, so the other Ready quests of this batch do not
                        // override it. Otherwise each Ready quest is set as priority with true, in
                        // list order.
                        Account.Instance.QuestContainer.SetPriorityQuest(quest.GetSimpleInfo(), true);
                    }
                }
                else if (Shared.QuestState.Progress == data.State)
                {
                    // 일일/반복 퀘스트는 보상완료이후 next quest 가 준비되고 progress 를 할 때 클라이언트내 데이터가 존재하지 않을수 있다
                    QuestBase quest = null;
                    // Daily and Repeat quests may be missing after a reward, so a missing one is
                    // created. An existing one left in Completed is restarted with ProgressStart
                    // before taking the count.
                    if (QuestType.Daily == (QuestType)data.QuestCategory || QuestType.Repeat == (QuestType)data.QuestCategory)
                    {
                        quest = Account.Instance.QuestContainer.Find((QuestType)data.QuestCategory, data.QuestPParamID);
                        if (null == quest)
                        {
                            quest = Account.Instance.QuestContainer.Create((QuestType)data.QuestCategory, data.QuestPParamID);
                        }
                        else if (QuestState.Completed == quest.GetState())
                        {
                            quest.ProgressStart();
                        }
                    }
                    else
                    {
                        // Other categories are expected to be in the container already when their
                        // Progress record arrives.
                        quest = Account.Instance.QuestContainer.Find((QuestType)data.QuestCategory, data.QuestPParamID);
                    }

                    // Progress takes the server's running count for the quest.
                    quest.Progress(data.ProgressCount);

                    // 퀘스트 진행을 시작하는 경우 연속된 퀘스트가 있는지 검사하지 않아도 되면서 다른 타입의 1티어 퀘스트가 존재하면 1티어 퀘스트를 우선 진행되도록 우선목록 설정
                    Account.Instance.QuestContainer.SetPriorityQuest(quest.GetSimpleInfo(), false);
                }
                else if (Shared.QuestState.Achieve == data.State)
                {
                    // 완료체크 및 보상받기 , 완료상태로 초기화될때 예외처리를 걸어놓는다

                    // 대화진행중에 완료처리가 되었을 시에 필드 진행중에 연출이 밀리지 않도록 조건을 건다
                    // 대화가 없는 퀘스트는 보완완료처리

                    QuestBase quest = Account.Instance.QuestContainer.Find((QuestType)data.QuestCategory, data.QuestPParamID);
                    // Achieve records expect the quest to exist already, and they pass the final
                    // count.
                    quest.Achieve(data.ProgressCount);

                    // 완료 시 기본 우선적용 설정
                    bool bActivatedProgressFX = false;

                    var helper_card_manager = World.Instance.getMainUI().GetHelperCardManager();
                    if (null != helper_card_manager)
                    {
                        // A helper card playing its progress effect for this quest marks the
                        // completion as one to bring forward.
                        var quest_helper_card = helper_card_manager.FindQuestHelperCard(quest.GetSimpleInfo());
                        if (null != quest_helper_card && quest_helper_card.IsActivatedProgressFX())
                        {
                            // 도우미 카드 연출이 표시됐을때 완료 처리가 날라오면 우선적용 해제 
                            bActivatedProgressFX = true;
                        }
                    }

                    // 도우미 카드에 연출이 들어간 경우는 연출표시가 이후 체크 아닌경우 대화가 시작되는 경우 신규 우선 퀘스트로 취급
                    if (bActivatedProgressFX || QuestTargetType.Talk == quest.GetTargetType())
                    {
                        // When the effect is active, or the target is Talk, the quest becomes the
                        // priority. Auto-play that is already running a quest on this quest is
                        // recreated for it; otherwise auto-play's quest mode is switched off.
                        Account.Instance.QuestContainer.SetPriorityQuest(quest.GetSimpleInfo(), true);

                        var autoPlay = World.Instance.AutoPlayManager.GetAutoPlay();
                        if (null != autoPlay &&
                            Auto.Category.Quest == autoPlay.GetCategory() &&
                            autoPlay.GetSimpleQuestInfo().IsSame(quest.GetSimpleInfo()))
                        {
                            World.Instance.AutoPlayManager.CreateQuest(quest.GetSimpleInfo());
                        }
                        else
                        {
                            World.Instance.AutoPlayManager.DisableQuest(true);
                        }
                    }
                }
                else
                {
                    // Any other state, Completed included, is logged as unknown and skipped.
                    Logger.error("퀘스트진행, 알수 없는 상태가 넘어왔다 questPParamId:{0}/state{1}", data.QuestPParamID, data.State);
                }
            }

            // One refresh after all records, covering quests readied synchronously. Deferred main
            // quests refresh themselves when their chapter title ends.
            _RefreshUI();
        }

        // 퀘스트 시작 요청
        public static void Req_QuestStart(QuestBase quest, Action callback)
        {
            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqQuestStart(quest.GetQuestType(), quest.GetQuestPParamID(), (Shared.Error_Quest errorType, byte quest_type, int quest_pparam_Id) => {
                Manager.Instance.HideNetworkResponse();
                if (Shared.Error_Quest.SUCCESS == errorType)
                {
                    // On success the quest enters progress locally and becomes the priority quest,
                    // with true.
                    quest.ProgressStart();
                    Account.Instance.QuestContainer.SetPriorityQuest(quest.GetSimpleInfo(), true);
                }
                else if(Shared.Error_Quest.FAILED_ITEM_STORAGE_SHORTAGE == errorType)
                {
                    // A full item storage shows the bag-full notice, the event-off code shows the
                    // event-ended notice, and any other code is logged.
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_COMPLETE_FAIL_TITLE), StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_COMPLETE_FAIL_BAG), eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                }
                else if(Shared.Error_Quest.FAILED_EVENT_OFF == errorType)
                {
                    var msgBox = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                    if(null != msgBox)
                    {
                        msgBox.setTitle(_ID_TextTable.T_COMMON_NOTICE);
                        msgBox.setDesc(_ID_TextTable.T_MB_EVENTQUEST_ENDMESSAGE);
                    }
                }
                else
                {
                    Logger.error("Req_QuestStart 요청실패, 알수없는 퀘스트 실패타입!!, {0}", errorType);
                }
                // The refresh and callback run for every result, and the callback gets no result
                // value, so a caller can only tell success by checking the quest.
                _RefreshUI();
                if (null != callback)
                {
                    callback();
                }
            } );
        }

        // 기믹확인요청
        // state가 준비타입, 타겟타입이 준비하는 기믹ID와 같아야 하고
        public static void Req_Gimmick(QuestTargetType targetType, Gimmick gimmick, Action<bool> successCallback)
        {
            // Only GimmickTouch and MoveToGimmick targets are valid. Any other type is logged and
            // reported to the callback as false.
            if (QuestTargetType.GimmickTouch != targetType && QuestTargetType.MoveToGimmick != targetType)
            {
                Logger.error("올바르지 않은 퀘스트타켓 타입 호출, targetType: {0}/targetPParamId:{1}", targetType, gimmick.GetGimmickIdx());
                if (null != successCallback)
                {
                    successCallback(false);
                }
                return;
            }

            // 퀘스트 조건체크
            if (Account.Instance.QuestContainer.GetQuestList().Exists(v =>
                QuestState.Progress == v.GetState() &&
                targetType == v.GetTargetType() &&
                gimmick.GetGimmickPParamID() == v.GetTargetPParamID()
                ))
            {
                // Sent only when a quest in Progress has the same target type and gimmick id. The
                // response carries no result, so any answer counts as success.
                _game_sender.ReqGimmick(gimmick.GetGimmickIdx(), () => {
                    if (null != successCallback)
                    {
                        successCallback(true);
                    }
                } );
            }
            else
            {
                // Without a matching quest, the callback gets false straight away and no request
                // is sent.
                if (null != successCallback)
                {
                    successCallback(false);
                }
            }
        }

        // NPC대화
        public static void Req_NpcTalk(QuestType questType, int questPParamId)
        {
            // Shows the network indicator with no response callback here. Res_NpcTalk hides it, so
            // the two must be paired.
            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqQuestNPCTalk(questType, questPParamId);
        }

        public static void Res_NpcTalk()
        {
            Manager.Instance.HideNetworkResponse();
        }

        // 퀘스트 완료 후 팝업 처리
        private static void _procAfterQuestCompleted(int quest_pparam_id)
        {
            // 리뷰팝업
            if (quest_pparam_id == SharedConstants.REVIEWUI_OPEN_AEGIS01 ||
                quest_pparam_id == SharedConstants.REVIEWUI_OPEN_AEGIS02 ||
                quest_pparam_id == SharedConstants.REVIEWUI_OPEN_BIDENT01 ||
                quest_pparam_id == SharedConstants.REVIEWUI_OPEN_BIDENT02)
            {
                // The checks below are separate ifs, so a quest id matching constants in more than
                // one group triggers each of those popups. This first group opens the review
                // prompt.
                HivePromotion.showReview();
            }
            // 프로모션 팝업
            if (quest_pparam_id == SharedConstants.BANNER_OPEN_AEGIS01 ||
                quest_pparam_id == SharedConstants.BANNER_OPEN_BIDENT01)
            {
                HivePromotion.showFrontBanner(false);
            }
            // BM_Connect 팝업
            if (quest_pparam_id == SharedConstants.BM_CONNECT_OPEN_AEGIS ||
                quest_pparam_id == SharedConstants.BM_CONNECT_OPEN_BIDENT)
            {
                Singleton<BMPopupManager>.Instance.OpenBMPopup(BMActiveType.BM_Connect);
            }
            // HiveTrack log 전송 
            if (quest_pparam_id == SharedConstants.TRACKING_TUTORIAL_COMPLETED_QUEST_ID_AEGIS ||
                quest_pparam_id == SharedConstants.TRACKING_TUTORIAL_COMPLETED_QUEST_ID_BIDENT)
            {
                // Sends a tracking event named for tutorial completion when either alliance's
                // tutorial-ending quest finishes.
                HiveTracking.send("Tutorial Completion");
            }
        }

        // 퀘스트 완료요청
        static void _Req_QuestComplete( QuestBase quest, Action<Shared.Error_Quest> callback = null )
        {
            // The reward pre-check shows its own popup and returns. The request is not sent, and
            // neither the callback nor a refresh runs.
            if (_CheckPopupInventoryFull(quest.GetRewardIndex()))
            {
                return;
            }

            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqQuestComplete(quest.GetQuestType(), quest.GetQuestPParamID(), (Shared.Error_Quest errorResult) => {
                Manager.Instance.HideNetworkResponse();

                if (Shared.Error_Quest.SUCCESS == errorResult)
                {
                    // On success the quest is marked Completed and any main quests waiting in
                    // MainRegister are readied. Quickslot counts are refreshed, and the popups
                    // tied to this quest id run.
                    quest.Completed();
                    RetryRegisteredMainQuest();

                    WigItemQuickslot wigItemQuickslot = World.Instance.getMainUI().GetWidget<WigItemQuickslot>();
                    if (null != wigItemQuickslot)
                    {
                        wigItemQuickslot.RefreshIconAndStack();
                    }

                    _procAfterQuestCompleted(quest.GetQuestPParamID());
                }
                else if(Shared.Error_Quest.FAILED_ITEM_STORAGE_SHORTAGE == errorResult)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_COMPLETE_FAIL_TITLE), StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_COMPLETE_FAIL_BAG), eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                }
                else if (Shared.Error_Quest.FAILED_EVENT_OFF == errorResult)
                {
                    var msgBox = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                    if (null != msgBox)
                    {
                        msgBox.setTitle(_ID_TextTable.T_COMMON_NOTICE);
                        msgBox.setDesc(_ID_TextTable.T_MB_EVENTQUEST_ENDMESSAGE);
                    }
                }
                else
                {
                    Logger.error("_Req_QuestComplete 요청실패, errorResult:{0}/questPParamID:{1}", errorResult, quest.GetQuestPParamID());
                }

                // The callback gets the server's result for every outcome and runs before the
                // final _RefreshUI.
                if (null != callback)
                {
                    callback(errorResult);
                }
                _RefreshUI();
            } );
        }

        // 클리어 이용권으로 퀘스트 완료
        static void _Req_QuickClearQuest( QuestBase quest, Action<Shared.Error_Quest> callback = null )
        {
            // Unlike normal completion, there is no inventory pre-check before this request.
            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqQuickClearQuest(quest.GetQuestType(), quest.GetQuestPParamID(), (Shared.Error_Quest errorResult, List<HeroQuestData> questDataList, List<ItemData> itemDataList) => {
                Manager.Instance.HideNetworkResponse();

                if (Shared.Error_Quest.SUCCESS == errorResult)
                {
                    // Each Daily record in the response is applied to the passed quest with the
                    // Init state mapping. Records of other categories are ignored.
                    for( int i = 0; i < questDataList.Count; ++i)
                    {
                        var questData = questDataList[i];

                        if (QuestType.Daily == (QuestType)questData.QuestCategory && null != quest)
                        {
                            if (questData.State == Shared.QuestState.Ready) {
                                quest.Ready(questData);
                            } else if (questData.State == Shared.QuestState.Progress) {
                                quest.ProgressStart();
                                quest.Progress(questData.ProgressCount);
                            } else if (questData.State == Shared.QuestState.Achieve) {
                                quest.Achieve(questData.ProgressCount);
                            } else {
                                quest.Completed();
                            }
                        }
                    }

                    // Item changes from the response are applied, then the quest menu is closed.
                    Items.updateItems(itemDataList, true);
                    WinQuestMenu quest_menu_window = World.Instance.getMainUI().GetWindow<WinQuestMenu>(WinID.QuestMenu);
                    if (null != quest_menu_window)
                    {
                        quest_menu_window.Close(false);
                    }
                    
                }
                else if(Shared.Error_Quest.FAILED_QUICK_CLEAR_ITEM_SHORTAGE == errorResult)
                {
                    // A ticket shortage shows a notice whose single button has a confirm label and
                    // no action.
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(879167), eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980).setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), null);
                }
                else
                {
                    Logger.error("_Req_QuestComplete 요청실패, errorResult:{0}/questPParamID:{1}", errorResult, quest.GetQuestPParamID());
                }

                // The callback and then the refresh run for every result.
                if (null != callback)
                {
                    callback(errorResult);
                }
                _RefreshUI();
            } );
        }

        // 보조퀘스트 포기
        static void _Req_SubQuestGiveUp(SimpleQuestInfo simpleInfo)
        {
            // Only Sub quests can be given up. Anything else is logged and no request is sent.
            if(QuestType.Sub != simpleInfo.QuestType)
            {
                Logger.error("포기하려는 퀘스트가 보조퀘스트가 아닌다, questType:{0}/pparamId{1}", simpleInfo.QuestType, simpleInfo.QuestPParamID);
                return;
            }

            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqQuestGiveUp(simpleInfo.QuestType, simpleInfo.QuestPParamID, () => {
                Manager.Instance.HideNetworkResponse();

                // 선택중인 오토퀘스트가 있으면 종료시킨다
                AutoPlayManager autoPlayManager = World.Instance.AutoPlayManager;
                // Auto-play is stopped when it is running a quest and that quest is the one being
                // dropped.
                if (autoPlayManager.IsEnabledQuest() && autoPlayManager.GetAutoPlay().GetSimpleQuestInfo().IsSame(simpleInfo))
                {
                    autoPlayManager.DisableQuest(true);
                }

                // 포기처리가 완료되면 리셋
                //   포기타입에선 진행타입은 바뀌지 않았기때문에 서버에서 받은 데이터로 재설정
                Account.Instance.QuestContainer.Remove(Account.Instance.QuestContainer.Find(simpleInfo));
                // The given-up quest is replaced by a new object in Ready with count 0, built
                // locally by _CreateReadyTypeQuestData, so it can be accepted again.
                HeroQuestData questData = _CreateReadyTypeQuestData(simpleInfo.QuestType, simpleInfo.QuestPParamID);
                Account.Instance.QuestContainer.Create((QuestType)questData.QuestCategory, questData.QuestPParamID).Ready(questData);
                _RefreshUI();

            });
        }

        // 퀘스트 존이동 요청
        static void _Req_QuestMoveZone(SimpleQuestInfo simpleQuest)
        {
            // The hero is stopped, disabled and made immobile before the request, and on success
            // the map change takes over.
            HeroController.Instance.ForceStop();
            HeroController.Instance.disable();
            HeroController.Instance.DisableMove();

            Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqQuestMoveZone(simpleQuest.QuestType, simpleQuest.QuestPParamID, (ErrorResult errorResult, int mapID, string spawnPointName) =>
            {
                Manager.Instance.HideNetworkResponse();

                if (errorResult == ErrorResult.SUCCESS)
                {
                    // The server chooses the destination map and the spawn point name.
                    Map.prepareChangeFieldByQuestPortal((_ID_Map)mapID, spawnPointName);
                }
                else
                {
                    // A failed move is only logged.
                    Logger.error("포탈 퀘스트 이동 실패 - ErrorResult : {0}", errorResult.ToString());
                }
            });
        }

        public static void Req_QuestReturnZone( SimpleQuestInfo simpleQuest )
        {
            Manager.Instance.ShowNetworkResponse();
            HeroController.Instance.ForceStop();
            HeroController.Instance.disable();
            HeroController.Instance.DisableMove();

            // The hero carries the quest as InfiltrationReturnInfo only while the request is
            // pending. The response clears it.
            World.Instance.getMainHero().get().InfiltrationReturnInfo = simpleQuest;

            _game_sender.ReqQuestReturnZone( simpleQuest.QuestType, simpleQuest.QuestPParamID, ( int mapPParamID, UnityEngine.Vector3 spawn_point, UnityEngine.Vector3 spawn_direction ) => {
                World.Instance.getMainHero().get().InfiltrationReturnInfo = null;

                Manager.Instance.HideNetworkResponse();

                // The return destination comes with a spawn position and direction, not a spawn
                // point name.
                Map.prepareChangeFieldByQuestPortal( (_ID_Map)mapPParamID, spawn_point, spawn_direction );
            });
        }

        // 퀘스트 배지 갱신
        public static void RefreshBadge()
        {
            // Each missing layer (world, main UI, main menu widget) ends the method quietly.
            if (null == SingletonMB<World>.Instance)
            {
                return;
            }

            var mainUI = SingletonMB<World>.Instance.getMainUI();
            if (null == mainUI)
            {
                return;
            }

            var wigMainMenu = mainUI.WigMainMenu;
            if (null == wigMainMenu)
            {
                return;
            }

            // A category is badged when any of its quests has IsActiveBadge. Sub and Guild quests
            // are not checked.
            bool has_main_quest = Account.Instance.QuestContainer.GetQuestList().Exists(v => ( QuestType.Main == v.GetQuestType() && v.GetSimpleInfo().IsActiveBadge));
            bool has_daily_quest = Account.Instance.QuestContainer.GetQuestList().Exists(v => ( QuestType.Daily == v.GetQuestType() && v.GetSimpleInfo().IsActiveBadge));
            bool has_repeat_quest = Account.Instance.QuestContainer.GetQuestList().Exists(v => ( QuestType.Repeat == v.GetQuestType() && v.GetSimpleInfo().IsActiveBadge));
            bool has_event_quest = Account.Instance.QuestContainer.GetQuestList().Exists(v => ( QuestType.Event == v.GetQuestType() && v.GetSimpleInfo().IsActiveBadge));

            // The main menu badge is on when any one of the four categories is badged.
            if (has_main_quest || has_daily_quest || has_repeat_quest || has_event_quest)
            {
                wigMainMenu.SetQuestBadge(BadgeState.Always);
            }
            else
            {
                wigMainMenu.SetQuestBadge(BadgeState.Hide);
            }

            // 퀘창이 열려 있을 시 갱신
            if(mainUI.IsActiveWindow(WinID.QuestMenu))
            {
                // Tab badges are set only while the quest menu is open.
                WinQuestMenu quest_menu_window = mainUI.GetWindow<WinQuestMenu>(WinID.QuestMenu);
                if(null != quest_menu_window)
                {
                    quest_menu_window.SetBadge(WinQuestMenu.TabType.MainAndSub, has_main_quest ? BadgeState.Always : BadgeState.Hide);
                    quest_menu_window.SetBadge(WinQuestMenu.TabType.Daily, has_daily_quest ? BadgeState.Always : BadgeState.Hide);
                    quest_menu_window.SetBadge(WinQuestMenu.TabType.Repeat, has_repeat_quest ? BadgeState.Always : BadgeState.Hide);
                    quest_menu_window.SetBadge(WinQuestMenu.TabType.Event, has_event_quest ? BadgeState.Always : BadgeState.Hide);
                }
            }
        }

        public static bool IsSubQuestFull()
        {
            // Counts Sub quests already started, in Progress or Achieve. Ready and Completed ones
            // do not count.
            int progress_quest_count = Account.Instance.QuestContainer.GetQuestList().FindAll(v => ( QuestType.Sub == v.GetQuestType()
                                                                                                    && ( v.GetState() == QuestState.Progress || v.GetState() == QuestState.Achieve )
                                                                                                    )).Count;
           // Reaching the limit counts as full. With a limit of 5 and five started sub quests the
           // result is true, and QuestAcceptByUI refuses the next accept.
           if (progress_quest_count >= SharedConstants.QUEST_SUBQUEST_MAX_START_COUNT)
            {
                return true;
            }

            return false;
        }

        public static void ShowUncompletedQuestMessage(int mainQuestPParamId)
        {
            string questNumText = string.Empty;
            string titleText = string.Empty;
            // The quest number and title come from the current alliance's main quest table. Any
            // other alliance leaves both texts unset.
            if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                questNumText = PParam.Instance.GetData_QuestMain_Arkand(mainQuestPParamId).QuestNum;
                titleText = StringTable.GetString((int)PParam._Table_ID.QuestMain_Arkand, (int)PParam_QuestMain_Arkand._Column.Title, mainQuestPParamId);
            }
            else if (Account.Instance.CurrentAlliance == AllianceType.Belzabue)
            {
                questNumText = PParam.Instance.GetData_QuestMain_Belzebue(mainQuestPParamId).QuestNum;
                titleText = StringTable.GetString((int)PParam._Table_ID.QuestMain_Belzebue, (int)PParam_QuestMain_Belzebue._Column.Title, mainQuestPParamId);
            }
            // Pushes a system message with the quest number and title joined by one space.
            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100659, string.Format("{0} {1}", questNumText, titleText));
        }

        // 메인퀘스트 완료상태
        public static bool IsCompletedMainQuest(int mainQuestPParamId)
        {
            // Without a world, or after a disconnect during loading, nothing counts as complete.
            if( null == SingletonMB<World>.Instance || SingletonMB<World>.Instance.DisconnectedWhileLoading )
            {
                return false;
            }

            // With quests switched off every main quest counts as complete, and id 0 is handled
            // the same way below.
            if (!Main.EnableQuest)
            {
                return true;
            }

            // 타입없음
            if (0 == mainQuestPParamId)
            {
                return true;
            }

            int index = 0;

            // index is the quest's position read from the alliance table. A missing row returns
            // false, and an alliance other than the two leaves index at 0.
            if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                var data = PParam.Instance.GetData_QuestMain_Arkand(mainQuestPParamId);
                if (null == data)
                {
                    Logger.error("체크하려는 메인퀘스트를 pparam 에서 찾을 수 없다, mainQuestPParamId:{0}", mainQuestPParamId);
                    return false;
                }

                index = data.Index;
            }
            else if (Account.Instance.CurrentAlliance == AllianceType.Belzabue)
            {
                var data = PParam.Instance.GetData_QuestMain_Belzebue(mainQuestPParamId);
                if (null == data)
                {
                    Logger.error("체크하려는 메인퀘스트를 pparam 에서 찾을 수 없다, mainQuestPParamId:{0}", mainQuestPParamId);
                    return false;
                }

                index = data.Index;
            }

            // Index 0 is rejected with a log, so a bad row never compares as earlier than the
            // current quest.
            if (index == 0)
            {
                Logger.error("체크하려는 메인퀘스트의 Index값이 0이다.");
                return false;
            }

            int progressIndex = 0;

            // The container supplies the current main quest together with its progress index, and
            // a null result means false.
            var info = Account.Instance.QuestContainer.FindCurrentMainQuestInfo(out progressIndex);
            if ( null == info )
            {
                return false;
            }

            // For the same quest, only Completed counts. For another quest, it counts when the
            // current one is further along: asking about index 12 while at 15 gives true, while at
            // 10 gives false.
            if (info.QuestPParamID == mainQuestPParamId)
            {
                return (info.QuestState == QuestState.Completed);
            }
            else if (progressIndex > index)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // 보조퀘스트 완료상태
        public static bool IsCompletedSubQuest(int subQuestPParamId)
        {
            // Follows the same checks as IsCompletedMainQuest, comparing against the current sub
            // quest from FindCurrentSubQuestInfo.
            if (null == SingletonMB<World>.Instance || SingletonMB<World>.Instance.DisconnectedWhileLoading)
            {
                return false;
            }

            if (!Main.EnableQuest)
            {
                return true;
            }

            if (0 == subQuestPParamId)
            {
                return true;
            }

            int index = 0;

            if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                var data = PParam.Instance.GetData_QuestMain_Arkand(subQuestPParamId);
                if (null == data)
                {
                    Logger.error("체크하려는 서브퀘스트를 pparam 에서 찾을 수 없다, subQuestPParamId:{0}", subQuestPParamId);
                    return false;
                }

                index = data.Index;
            }
            else if (Account.Instance.CurrentAlliance == AllianceType.Belzabue)
            {
                var data = PParam.Instance.GetData_QuestMain_Belzebue(subQuestPParamId);
                if (null == data)
                {
                    Logger.error("체크하려는 서브퀘스트를 pparam 에서 찾을 수 없다, subQuestPParamId:{0}", subQuestPParamId);
                    return false;
                }

                index = data.Index;
            }

            if (index == 0)
            {
                Logger.error("체크하려는 서브퀘스트의 Index값이 0이다.");
                return false;
            }

            int progressIndex = 0;
            var info = Account.Instance.QuestContainer.FindCurrentSubQuestInfo(out progressIndex);
            if (null == info)
            {
                return false;
            }

            if (info.QuestPParamID == subQuestPParamId)
            {
                return (info.QuestState == QuestState.Completed);
            }
            else if (progressIndex > index)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsProgressMainQuest(int mainQuestPParamId, bool includeAchieveState = false )
        {
            // With quests switched off, or for id 0, the quest counts as in progress.
            if( false == Main.EnableQuest )
            {
                return true;
            }

            if (0 == mainQuestPParamId)
            {
                return true;
            }

            // The table lookup only confirms the id exists for the current alliance. The row is
            // not used further.
            if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                var data = PParam.Instance.GetData_QuestMain_Arkand(mainQuestPParamId);
                if (null == data)
                {
                    Logger.error("체크하려는 메인퀘스트를 pparam 에서 찾을 수 없다, mainQuestPParamId:{0}", mainQuestPParamId);
                    return false;
                }
            }
            else if (Account.Instance.CurrentAlliance == AllianceType.Belzabue)
            {
                var data = PParam.Instance.GetData_QuestMain_Belzebue(mainQuestPParamId);
                if (null == data)
                {
                    Logger.error("체크하려는 메인퀘스트를 pparam 에서 찾을 수 없다, mainQuestPParamId:{0}", mainQuestPParamId);
                    return false;
                }
            }

            SimpleQuestInfo info = null;
            int progressIndex = 0;

            info = Account.Instance.QuestContainer.FindCurrentMainQuestInfo( out progressIndex );
            if ( null == info )
            {
                // 서버에서 받은 데이터 이므로 null 일 수 없음
                Logger.error("현재 진행중인 메인퀘스트를 찾을 수 없다");
                return false;
            }

            // True only when the current main quest is this one and is in Progress, or also in
            // Achieve when includeAchieveState is set. Any other current quest gives false.
            if (info.QuestPParamID == mainQuestPParamId)
            {
                if (includeAchieveState)
                {
                    return ( info.QuestState == QuestState.Progress || info.QuestState == QuestState.Achieve );
                }
                else
                {
                    return ( info.QuestState == QuestState.Progress);
                }
            }
            else
            {
                return false;
            }
        }

        public static bool IsFirstMainQuestReady()
        {
            // Returns false when quests are switched off or the game runs without a server.
            if(false == Main.EnableQuest)
            {
                return false;
            }

            if (Main.PlayWithoutServer)
            {
                return false;
            }

            int progressIndex = 0;
            var info = Account.Instance.QuestContainer.FindCurrentMainQuestInfo(out progressIndex);
            if (null == info)
            {
                // 서버에서 받은 데이터 이므로 null 일 수 없음
                Logger.error("현재 진행중인 메인퀘스트를 찾을 수 없다");
                return false;
            }

            if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                var data = PParam.Instance.GetData_QuestMain_Arkand(info.QuestPParamID);
                if (null == data)
                {
                    Logger.error("체크하려는 메인퀘스트를 pparam 에서 찾을 수 없다, questPParamId:{0}", info.QuestPParamID);
                    return false;
                }

                // True when the current main quest has no previous id, which makes it the first of
                // the chain, and is still in Ready.
                return (0 == data.PrevID && QuestState.Ready == info.QuestState);
            }
            else if (Account.Instance.CurrentAlliance == AllianceType.Belzabue)
            {
                var data = PParam.Instance.GetData_QuestMain_Belzebue(info.QuestPParamID);
                if (null == data)
                {
                    Logger.error("체크하려는 메인퀘스트를 pparam 에서 찾을 수 없다, questPParamId:{0}", info.QuestPParamID);
                    return false;
                }

                return (0 == data.PrevID && QuestState.Ready == info.QuestState);
            }

            return false;
        }

        public static bool IsSingleEventCompleted()
        {
            // Takes the first single-event row for the current alliance and reads its
            // EndConditionValue1 as a main quest id.
            var data = PParam.FindData(PParam.Instance.GetAllData_WorldSingleEventCaseTable(), x => x.AllianceType == (int)Account.Instance.CurrentAlliance);
            return IsCompletedMainQuest(data.EndConditionValue1);
        }

        public static void OnClickInvasionPortal(SimpleQuestInfo simpleQuestInfo)
        {
            //  스킬 사용중은 예외처리
            UnitRef mainHero = World.Instance.getMainHero().asUnit();
            // A tap while the portal skill is already being cast is ignored.
            if (Ref.check(mainHero) && mainHero.get().getCurrentSkill() != null && mainHero.get().getCurrentSkill().getID() == _ID_Skill.SKILL_InvasionPortal)
                return;

            // Portal quests only work in Field mode. Elsewhere a system message is pushed.
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.Field)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(98149);
                return;
            }

            QuestBase quest = Account.Instance.QuestContainer.Find(simpleQuestInfo);
            if (null == quest)
            {
                Logger.error("포탈 퀘스트 버튼을 눌렀는데 해당 퀘스트를 찾을 수 없다 QuestType : {0} QuestPParamID : {1}", simpleQuestInfo.QuestType, simpleQuestInfo.QuestPParamID);
                return;
            }

            // The quest must exist in the container and use the UIPortal move type.
            if (quest.GetTargetMoveType() != QuestMoveType.UIPortal)
            {
                Logger.error("포탈 퀘스트 버튼을 눌렀는데 UI포탈이동타입이 아니다! QuestType : {0} QuestPParamID : {1}", simpleQuestInfo.QuestType, simpleQuestInfo.QuestPParamID);
                return;
            }

            Manager.Instance.CloseViewMode();

            // Away from the target map, the portal enters it, which requires the current map to
            // belong to the player's alliance. On the target map, the portal returns instead.
            if (SingletonMB<World>.Instance.CurrentMapResourceID != quest.GetTargetMapID())
            {
                if (false == Map.IsOurAllianceMap())
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(294975);
                    return;
                }

                var msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                string title = StringTable.GetString(_ID_TextTable.T_COMMON_TELEPORT);
                string text = StringTable.GetString(_ID_TextTable.T_QUEST_PORTAL_ENTER);
                msgBox.setTitleAndDesc(title, text);
                // Yes stores the zone request as the portal skill's FinishedCallback and then
                // casts, so the request is sent only when the skill finishes.
                msgBox.setButtonInfo(MessageBox.ButtonType._1, () =>
                {
                    Skill.SKILL_InvasionPortal.FinishedCallback = () =>
                    {
                        _Req_QuestMoveZone(simpleQuestInfo);  // 포탈타입 퀘스트는 퀘스트 스킵때문에 시퀀스 스킵여부를 검사하지 않는다
                    };
                    ExecutePortalSkill();
                });
            }
            else
            {
                var msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                string title = StringTable.GetString(_ID_TextTable.T_COMMON_TELEPORT);
                string text = StringTable.GetString(_ID_TextTable.T_QUEST_PORTAL_RETURN);
                msgBox.setTitleAndDesc(title, text);
                msgBox.setButtonInfo(MessageBox.ButtonType._1, () =>
                {
                    Skill.SKILL_InvasionPortal.FinishedCallback = () =>
                    {
                        // The return path casts the same skill, but finishing it sends
                        // Req_QuestReturnZone.
                        Req_QuestReturnZone(simpleQuestInfo);
                    };
                    ExecutePortalSkill();
                });
            }
        }

        public static void ExecutePortalSkill()
        {
            UnitRef mainHero = World.Instance.getMainHero().asUnit();
            Skill.Property skill_prop = new Skill.Property(PParam.Instance.GetData_Skill(96128));
            // Animation length is computed before validation, so the property is complete when it
            // is checked and executed.
            skill_prop.CalcTotalSkillAniLength(mainHero);

            // On validation failure the stored FinishedCallback is cleared, so a later cast of the
            // skill cannot fire this request.
            if (Skill.Executor.checkValidate(mainHero, skill_prop) != Skill.Executor.CheckResult.Success)
            {
                Skill.SKILL_InvasionPortal.FinishedCallback = null;
                return;
            }

            // 이동을 중지키시고 모션 시작하는 것을 니케면 움직이던 시퀀스가 도착하는 경우가 있어 명시적으로 요청시점에 중단한다.
            World.Instance.AutoPlayManager.StopAll(true);

            // 어설튼 중간에 일반공격을 쓸 경우 강제로 시퀀스를 종료처리한다
            if (mainHero.get().getCurrentSkill() != null && mainHero.get().getCurrentSkill().isNormalAttackSkill())
            {
                // A normal attack in progress is forced to finish before the portal skill
                // executes.
                mainHero.get().getCurrentSkill().forceFinish();
            }

            CastingInfo casting_info = CastingInfo.createForceTarget(mainHero, mainHero);
            // Executed locally on the hero as its own target, then announced to the server with
            // the hero's position and direction.
            Skill.Executor.execute(mainHero, casting_info, skill_prop, true, true, Skill.Object.EffectProcessType.Self);
            WorldSync.sendHeroSkillStart(casting_info.ClosestEnemy, skill_prop.ID, 0, mainHero.get().getPosition(), mainHero.get().getDirection());
        }

        static bool _CheckPopupInventoryFull(int rewardIndex)
        {
            // Returns true when a popup was shown and completion must stop, and false to let it
            // proceed.
            var reward = PParam.FindData(PParam.Instance.GetAllData_QuestReward(), v => v.Index == rewardIndex);
            // A missing reward row is logged but does not block completion.
            if (null == reward)
            {
                Logger.error("해당퀘스트의 보상을 QuestReward 테이블에서 찾을수 없다 rewardIndex:{0},", rewardIndex);
                return false;
            }

            // 보상이 보석상자에 들어가는 경우 보석상자인벤토리가 full 인지 확인
            bool is_jewel_fail = false;
            // 일면인벤토리에 들어가야 하는 경우 일반인벤토리<보너스<보석상자, 슬롯 합이 full 인지 확인
            bool is_normal_fail = false;

            // For each reward slot, item rewards mark a jewel-box or normal storage failure to
            // report later. A full non-item currency shows its popup and stops at once.
            if (0 != reward.RewardType_1)
            {
                CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)reward.RewardType_1, reward.RewardParam_1);

                // 아이템 에셋 외에는 그 타입별 인벤토리 하나 씩이다
                if (CurrencyType.Item == currencyType)
                {
                    // 보석 아이템? 조각 아이템?
                    if( _CheckJewelReward(reward.RewardParam_1))
                    {
                        is_jewel_fail = Account.Instance.ItemContainer.GetRemainStorageCountbyState(Shared.ItemState.JewelBox, true) <= 0;  // 보석상자 에셋
                    }
                    else
                    {
                        is_normal_fail = Account.Instance.ItemContainer.GetRemainStorageCount(true) <= 0;  // 일반 에셋
                    }
                }
                else if (Account.Instance.CurrencyContainer.IsCurrencyFull(currencyType))
                {
                    string currencyName = StringTable.GetString(CurrencyContainer.GetCostTypeInfo(currencyType).Name);
                    string title = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_TITLE_RECEIPT_COSTOVER);
                    string text = StringTable.GetString(112273, currencyName);
                    SingletonMB<MessageBoxManager>.Instance.Show(title, text, eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                    return true;
                }
            }

            // The second slot repeats the check. Each flag tests the same storage again, so a
            // second item of the same kind gives the same answer.
            if( 0 != reward.RewardType_2)
            {
                CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)reward.RewardType_2, reward.RewardParam_2);

                if (CurrencyType.Item == currencyType)
                {
                    // 보석 아이템? 조각 아이템?
                    if (_CheckJewelReward(reward.RewardParam_2))
                    {
                        is_jewel_fail = Account.Instance.ItemContainer.GetRemainStorageCountbyState(Shared.ItemState.JewelBox, true) <= 0;  // 보석상자 에셋
                    }
                    else
                    {
                        is_normal_fail = Account.Instance.ItemContainer.GetRemainStorageCount(true) <= 0;  // 일반 에셋
                    }
                }
                else if (Account.Instance.CurrencyContainer.IsCurrencyFull(currencyType))
                {
                    string currencyName = StringTable.GetString(CurrencyContainer.GetCostTypeInfo(currencyType).Name);
                    string title = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_TITLE_RECEIPT_COSTOVER);
                    string text = StringTable.GetString(112273, currencyName);
                    SingletonMB<MessageBoxManager>.Instance.Show(title, text, eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                    return true;
                }
            }

            // Both storages full gives the combined message. If only one is full, that storage's
            // message is shown.
            if( is_jewel_fail || is_normal_fail )
            {
                string msg = string.Empty;
                if( is_jewel_fail && is_normal_fail)
                {
                    msg = StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_COMPLETE_FAIL_ALL);
                }
                // 보석상자가 문제 없는데 일반이 가득참
                else if(is_normal_fail && !is_jewel_fail)
                {
                    msg = StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_COMPLETE_FAIL_BAG);
                }
                // 일반이 문제 없는데 보석상자가 가득참
                else
                {
                    msg = StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_COMPLETE_FAIL_JEWELLERY);
                }

                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_COMPLETE_FAIL_TITLE), msg, eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                return true;
            }

            int rewardClassItem = 0;
            // The class reward depends on the current hero. Any other hero id gets none.
            switch (Account.Instance.CurrentHeroID)
            {
                case _ID_Hero.H_Warrior:
                    rewardClassItem = reward.Warrior_ItemID_1;
                    break;
                case _ID_Hero.H_Assassin:
                    rewardClassItem = reward.Assassin_ItemID_1;
                    break;
                case _ID_Hero.H_Mage:
                    rewardClassItem = reward.Mage_ItemID_1;
                    break;
                case _ID_Hero.H_Gunslinger:
                    rewardClassItem = reward.Gunslinger_ItemID_1;
                    break;
            }

            // 직업 아이템은 무조건 일반 인벤토리로 간다?
            if (0 != rewardClassItem && Account.Instance.ItemContainer.GetRemainStorageCount(true) <= 0)
            {
                // A class reward item needs a free slot in normal storage.
                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_COMPLETE_FAIL_TITLE), StringTable.GetString(_ID_TextTable.T_WINDOW_QUEST_COMPLETE_FAIL_BAG), eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                return true;
            }

            // Gold at its cap blocks completion only when the reward includes gold.
            if (0 < reward.Gold && Account.Instance.CurrencyContainer.IsCurrencyFull(CurrencyType.Gold))
            {
                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_TITLE_RECEIPT_COSTOVER), string.Format(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_DONT_RECEIPT_COSTOVER), StringTable.GetString(_ID_TextTable.T_COMMON_GOLD)), eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxSoundType.OK, true, 980);
                return true;
            }

            return false;
        }

        static void _SetCommonReward(ItemSlot itemSlot, int costType, int param, int amount)
        {
            // A param of 0 means this slot carries no reward, so it is emptied.
            if (0 == param)
            {
                itemSlot.EmptySlot();
                return;
            }

            CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)costType, param);
            UIWidget widget = itemSlot.GetIconTexture().GetComponent<UIWidget>();
            // The icon pivot is centered. Items and plain currencies use 128 by 128; wings, rides,
            // costumes and fairies use 100 by 100.
            widget.pivot = UIWidget.Pivot.Center;
            if (currencyType == CurrencyType.Item)
            {
                widget.SetDimensions(128, 128);
                Data_Item itemInfo = PParam.Instance.GetData_Item(param);
                itemSlot.EmptySlot();
                itemSlot.SetInfo(itemInfo, amount, 0, 0, false);
                // Item and plain currency slots open a simple view on touch, while wings, rides,
                // costumes and fairies clear the touch callback.
                itemSlot.SetCallbackWhenTouch((slot) =>
                {
                    ItemHelper.ShowSimpleView(CurrencyType.Item, param, amount);
                });
            }
            else if (CurrencyType.Wing == currencyType)
            {
                widget.SetDimensions(100, 100);
                Data_WingInfo dataWingInfo = PParam.Instance.GetData_WingInfo(param);
                itemSlot.EmptySlot();
                itemSlot.SetIcon(dataWingInfo.IconName);
                itemSlot.SetCountLabel(amount);
                itemSlot.SetCallbackWhenTouch(null);
            }
            else if (CurrencyType.Ride == currencyType)
            {
                widget.SetDimensions(100, 100);
                Data_RideInfo dataRideInfo = PParam.Instance.GetData_RideInfo(param);
                itemSlot.EmptySlot();
                itemSlot.SetIcon(dataRideInfo.IconName);
                itemSlot.SetCountLabel(amount);
                itemSlot.SetCallbackWhenTouch(null);
            }
            else if (CurrencyType.Costume == currencyType)
            {
                widget.SetDimensions(100, 100);
                Data_CostumeInfo dataCostumeInfo = PParam.Instance.GetData_CostumeInfo(param);
                itemSlot.EmptySlot();
                itemSlot.SetIcon(dataCostumeInfo.IconName);
                itemSlot.SetCountLabel(amount);
                itemSlot.SetCallbackWhenTouch(null);
            }
            else if (CurrencyType.Fairy == currencyType)
            {
                widget.SetDimensions(100, 100);
                Data_Fairy dataFairy = PParam.Instance.GetData_Fairy(param);
                itemSlot.EmptySlot();
                itemSlot.SetIcon(dataFairy.IconName);
                itemSlot.SetCountLabel(amount);
                itemSlot.SetCallbackWhenTouch(null);
            }
            else
            {
                widget.SetDimensions(128, 128);
                itemSlot.EmptySlot();
                itemSlot.SetInfo((int)currencyType, amount);
                itemSlot.SetCallbackWhenTouch((slot) =>
                {
                    ItemHelper.ShowSimpleView(currencyType, param, amount);
                });
            }
        }

        // 보상 파싱
        public static void SetupQuestRewardData(ItemSlot slot_1, ItemSlot slot_2, ItemSlot slot_3,
                                                UIGrid slotGrid,
                                                UILabel labelGold, UILabel labelExp, UILabel labelBeyondExp,
                                                int rewardIndex, int guildQuestIndex = 0)
        {
            // A missing reward row is logged, and the slots and labels are left as they were.
            var reward = PParam.FindData(PParam.Instance.GetAllData_QuestReward(), v => v.Index == rewardIndex);
            if (null == reward)
            {
                Logger.error("해당퀘스트의 보상을 QuestReward 테이블에서 찾을수 없다 rewardIndex:{0},", rewardIndex);
                return;
            }

            // csv 에 ','로 1000단위 콤마표시
            // 그렇지 않으면 웹 테이블에 ','로 1000단위 콤마표시
            System.Globalization.CultureInfo useCulture = Utility.GetCultureInfo();

            // 평판 보상이 아닌 경우 필드 경험치를 보상 경험치로 설정
            labelExp.text = 0 == guildQuestIndex ? string.Format(useCulture, "{0:N0}", reward.Exp) : string.Format(useCulture, "{0:N0}", reward.BeyondExp);
            // Numbers use the N0 format with the utility culture. 12345 shows as 12,345 where that
            // culture groups thousands with commas.
            labelGold.text = string.Format(useCulture, "{0:N0}", reward.Gold);

            // 평판 보상이 아닌 경우 초과 경험치 처리 
            if (0 == guildQuestIndex)
            {
                // Normal quests show overflow exp only when it is positive; otherwise the label's
                // parent is hidden.
                if (0 < reward.BeyondExp)
                {
                    labelBeyondExp.transform.parent.gameObject.SetActive(true);
                    labelBeyondExp.text = string.Format(useCulture, "{0:N0}", reward.BeyondExp);
                }
                else
                {
                    labelBeyondExp.text = string.Empty;
                    labelBeyondExp.transform.parent.gameObject.SetActive(false);
                }
            }
            // 평판 보상 퀘스트
            else
            {
                AllianceType alliance_type = Account.Instance.CurrentAlliance;

                // Guild quests reuse the overflow label for the alliance's guild activity point
                // reward. Both tables are read, but only the current alliance's value is shown.
                PParam3.PParamData_One.Data_GuildQuest_Arkand data_for_arkand = PParam.Instance.GetData_GuildQuest_Arkand(guildQuestIndex);
                PParam3.PParamData_One.Data_GuildQuest_Belzebue data_for_belzebue = PParam.Instance.GetData_GuildQuest_Belzebue(guildQuestIndex);

                labelBeyondExp.transform.parent.gameObject.SetActive(true);

                if (alliance_type == AllianceType.Arkand)
                {
                    labelBeyondExp.text = string.Format(useCulture, "{0:N0}", data_for_arkand.GuildActivePointReward);
                }
                else if (alliance_type == AllianceType.Belzabue)
                {
                    labelBeyondExp.text = string.Format(useCulture, "{0:N0}", data_for_belzebue.GuildActivePointReward);
                }
                else
                {
                    Logger.error(string.Format("현재 캐릭터의 진영 타입이 잘못되었다 : {0}", alliance_type));
                }
            }

            // Two common reward slots, plus a class slot for the current hero below.
            _SetCommonReward(slot_1, reward.RewardType_1, reward.RewardParam_1, reward.RewardAmount_1);
            _SetCommonReward(slot_2, reward.RewardType_2, reward.RewardParam_2, reward.RewardAmount_2);

            // 전직보상아이템
            _ID_Item rewardClassItem = _ID_Item.None;
            int rewardClassItemStack = 0;
            switch (Account.Instance.CurrentHeroID)
            {
                case _ID_Hero.H_Warrior:
                    rewardClassItem = (_ID_Item)reward.Warrior_ItemID_1;
                    rewardClassItemStack = reward.Warrior_Stack_1;
                    break;
                case _ID_Hero.H_Assassin:
                    rewardClassItem = (_ID_Item)reward.Assassin_ItemID_1;
                    rewardClassItemStack = reward.Assassin_Stack_1;
                    break;
                case _ID_Hero.H_Mage:
                    rewardClassItem = (_ID_Item)reward.Mage_ItemID_1;
                    rewardClassItemStack = reward.Mage_Stack_1;
                    break;
                case _ID_Hero.H_Gunslinger:
                    rewardClassItem = (_ID_Item)reward.Gunslinger_ItemID_1;
                    rewardClassItemStack = reward.Gunslinger_Stack_1;
                    break;
            }

            if (_ID_Item.None != rewardClassItem)
            {
                slot_3.EmptySlot();
                slot_3.SetInfo(PParam.Instance.GetData_Item((int)rewardClassItem), rewardClassItemStack, 0, 0, false);
                slot_3.SetCallbackWhenTouch((slot) =>
                {
                    ItemHelper.ShowSimpleView(CurrencyType.Item, (int)rewardClassItem, rewardClassItemStack);
                });
            }
            else
            {
                slot_3.EmptySlot();
            }

            // UI 표시 처리
            // 슬롯 표시
            slot_1.gameObject.SetActive(0 != reward.RewardType_1);
            // Each slot is visible only when it holds a reward.
            slot_2.gameObject.SetActive(0 != reward.RewardType_2);
            slot_3.gameObject.SetActive(0 != (int)rewardClassItem);

            // 보상 경험치, 골드 표시
            // 요구사항 - 길드 퀘스트 보상에 보상경험치가 항상 표시되어야 함
            // 처리 - 길드 퀘스트 보상 갯수가 0개인 경우 표시되지 않도록 처리
            labelExp.gameObject.SetActive(true);
            // Exp and gold always show, except for guild quests with no rewards left, where slots
            // and labels are all hidden.
            labelGold.gameObject.SetActive(true);

            if ((0 != guildQuestIndex) && (0 >= Account.Instance.GuildContainer.GetGuildQuestRewardRemainCount()))
            {
                slot_1.gameObject.SetActive(false);
                slot_2.gameObject.SetActive(false);
                slot_3.gameObject.SetActive(false);
                labelExp.gameObject.SetActive(false);
                labelGold.gameObject.SetActive(false);
            }

            // The grid is laid out again after the visibility changes.
            slotGrid.Reposition();
        }

        // UI에 표시되는 퀘스트 상태
        public static QuestState CheckQuestStateForUI(QuestTargetType targetType, QuestState originalState)
        {
            // Talk quests in Achieve still show as Progress, because the talk is still ahead.
            // Every other pair is returned unchanged.
            if (targetType == QuestTargetType.Talk && originalState == QuestState.Achieve)
            {
                return QuestState.Progress;
            }
            return originalState;
        }

        static HeroQuestData _CreateReadyTypeQuestData(QuestType questType, int questPParamId)
        {
            var questInfo = Account.Instance.QuestContainer.CreateQuestInfo(questType, questPParamId);
            // Builds a fresh Ready record with count 0 for the given quest.
            return new HeroQuestData
            {
                QuestCategory = (byte)questInfo.QuestType,
                QuestPParamID = questInfo.QuestPParamID,
                ProgressCount = 0,
                State = Shared.QuestState.Ready
            };
        }

        // 준비중인 퀘스트에서 우선수락 퀘스트가 다음 퀘스트로 넘어갈 때 보이도록 예외처리 하기위해 다음 퀘스트가 있는지 체크하는 함수
        static bool _FindSuccessiveQuest(List<HeroQuestData> questDataList)
        {
            // 준비 데이터가 있는데 이전 퀘스트 == 미완성 검사
            for (int i = 0; i < questDataList.Count; ++i)
            {
                var readyQuestData = questDataList[i];
                // Looks for a Ready record that follows the completed priority quest of its own
                // type.
                if (readyQuestData.State == Shared.QuestState.Ready)
                {
                    var readyQuestInfo = new SimpleQuestInfo((QuestType)readyQuestData.QuestCategory, readyQuestData.QuestPParamID);

                    // 우선수락 (이전) 에서 우선수락 (현재) 으로
                    var priorityQuestInfo = Account.Instance.QuestContainer.GetPriorityQuest(readyQuestInfo.QuestType);
                    if (null != priorityQuestInfo)
                    {
                        var priorityQuest = Account.Instance.QuestContainer.Find(priorityQuestInfo);
                        if  ( priorityQuest != null && QuestState.Completed == priorityQuest.GetState())
                        {
                            // 연속 된 퀘스트 체크
                            var ready_quset_data = questDataList.Find(v => v.State == Shared.QuestState.Ready && v.QuestPParamID == priorityQuest.GetNextQuestPParamID());
                            // Matches by id first, then IsSame checks type and id. Example:
                            // priority 100 is Completed with next id 101, and this Ready record is
                            // 101 of the same type, so 101 becomes the priority and true is
                            // returned.
                            if(null != ready_quset_data && readyQuestInfo.IsSame((QuestType)ready_quset_data.QuestCategory, ready_quset_data.QuestPParamID))
                            {
                                // 전체 우선 퀘스트를 코드에서 부여
                                Account.Instance.QuestContainer.SetPriorityQuest(readyQuestInfo, true);
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        static bool _CheckJewelReward(int pparamId)
        {
            // Scans every JewelleryStat value for a matching JewelleryID. A null table or instance
            // gives false.
            if (null != PParam.Instance)
            {
                var temp_dict = PParam.Instance.GetAllData_JewelleryStat();
                if (null != temp_dict)
                {
                    var datas_enum = temp_dict.GetEnumerator();
                    while (datas_enum.MoveNext())
                    {
                        if (datas_enum.Current.Value.JewelleryID == pparamId)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
