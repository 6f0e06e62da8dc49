/*
 * Drives client-side group matching for several game modes. Requests go out through the network
 * sender, and the server's replies and pushes are handled here. Both keep the account's
 * MultiMatchContainer in step and refresh the affected windows. A typical run is
 * Req_MatchingGroup_Create, then Received_MatchingGroup_Create, where each party member answers on
 * a join card through _Req_MatchingGroup_Create_Inquire. Received_MatchingGroup_Info then moves
 * the entry into room search, room lists resync the container, and
 * Received_MatchedGame_Start_Inquire shows the entry popup answered by
 * _Req_MatchedGame_Start_Accept. prepare must run before any request, because it is what sets the
 * sender. Each request shows the network-response indicator and hides it first thing in its reply.
 */
using PParam3;
using Shared;
using PO.UI;
using PO.Network;
using System.Collections.Generic;
using System;
using static PParam3.PParamData_One;

namespace PO.Logic
{
    using MapType = PParam3.PParamData_One.MapType;
    /// <summary>
    /// All members are static. The only state held here is the sender; the matching state itself
    /// lives in the account singleton's MultiMatchContainer, keyed by MapType, so each map type has
    /// at most one entry at a time.
    /// </summary>
    public static class MultiMatch
    {
        /// <summary>
        /// Stays null until prepare assigns it. Every Req_ method and reply path dereferences it,
        /// so prepare has to run first.
        /// </summary>
        private static IGameSender _game_sender;

        /// <summary>
        /// Resolves the game sender and routes the cancel button of every matching list row into
        /// Req_Matching_Cancel with no callback.
        /// </summary>
        public static void prepare()
        {
            _game_sender = Network.Interface.sender<IGameSender>();
            // Static callback assignment: calling prepare again replaces it rather than adding a
            // second handler.
            MultiMatchingListItem.CancelButtonCallback = _MatchingCancelCallback;
        }

        /// <summary>
        /// Only asks the server for the current room list. The window gets refreshed when the reply
        /// reaches Received_MatchingRoomList, which ends in _RefreshUI.
        /// </summary>
        public static void OpenMatchingListWindow(WindowBase winbase)
        {
            Req_MatchingRoomList(false);
        }

        /// <summary>
        /// Shared refresh run after nearly every matching state change; does nothing until the
        /// world UI reports ready, then refreshes common game-mode UI and the matching list window
        /// in that order.
        /// </summary>
        private static void _RefreshUI()
        {
            if (Manager.Instance.IsReadyWorldUI() == false)
            {
                return;
            }

            GameModeCommon.RefreshUI();
            _RefreshMatchingListWindow();
        }

        private static void _RefreshMatchingListWindow()
        {
            // GetWindow may return null when the window has never been created, which the next
            // check handles.
            WinMultiMatchingList result_window = SingletonMB<World>.Instance.getMainUI().GetWindow<WinMultiMatchingList>(WinID.MultiMatchingList);
            // Only an open, active list window is touched; an inactive or missing one is left as
            // is.
            if (result_window != null &&
                result_window.IsActive() == true)
            {
                List<MultiMatchInfo> match_list = Singleton<PO.Account>.Instance.MultiMatchContainer.GetMatchingList();
                // An empty container closes the window rather than showing an empty list, so
                // cancelling the last matching also dismisses the window.
                if (match_list.Count == 0)
                {
                    result_window.Close(false);
                    return;
                }
                result_window.Refresh(match_list);
            }
        }

        /// <summary>
        /// Runs after matching rules change. It re-evaluates the enter buttons of each mode window
        /// that is currently active, the mode icon's RVR enter state and the alarm popup timing.
        /// Any of the three early exits below skips all of that.
        /// </summary>
        private static void _RefreshMatchingRuleInfo()
        {
            if (Manager.Instance.IsReadyWorldUI() == false)
            {
                return;
            }

            // No refresh while the world is marked as disconnected during loading.
            if(SingletonMB<World>.Instance.DisconnectedWhileLoading)
            {
                return;
            }

            WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            if (main_ui == null)
            {
                return;
            }

            // Each mode window is refreshed only if it is the active one; inactive windows pick up
            // the new rules on their own later refresh.
            if (main_ui.IsActiveWindow(WinID.Arena))
            {
                WinArena arena = main_ui.GetWindow<WinArena>(WinID.Arena);
                if (arena != null)
                    arena.RefreshBtnState();
            }

            if (main_ui.IsActiveWindow(WinID.RVROccupyEntry))
            {
                WinRVROccupyEntry occupy = main_ui.GetWindow<WinRVROccupyEntry>(WinID.RVROccupyEntry);
                if (occupy != null)
                    occupy.RefreshBtnState();
            }

            if (main_ui.IsActiveWindow(WinID.Deathmatch))
            {
                WinDeathmatch dm = main_ui.GetWindow<WinDeathmatch>(WinID.Deathmatch);
                if (dm != null)
                    dm.RefreshBtnState();
            }

            if (main_ui.IsActiveWindow(WinID.HeadBattle))
            {
                WinHeadBattle headbattle = main_ui.GetWindow<WinHeadBattle>(WinID.HeadBattle);
                if (headbattle != null)
                    headbattle.RefreshBtnState();
            }

            // The mode icon widget is updated whether or not any of the four windows above is
            // open.
            WigModeIcon icon = main_ui.GetWidget<WigModeIcon>();
            if (icon != null)
                icon.UpdateEnterRVRState();

            // 알람 체크
            if (Manager.Instance != null)
                Manager.Instance.AlaramPopupTimeCheckManager.UpdateOpenEvent();
        }

        /// <summary>
        /// Adapter with the signature the list item expects; passes a null callback, so the list
        /// row gets no result back and relies on the _RefreshUI in the cancel reply.
        /// </summary>
        private static void _MatchingCancelCallback(MapType mapType)
        {
            Req_Matching_Cancel(mapType, null);
        }

        /// <summary>
        /// Same room-list request as opening the window, but the caller's callback runs after
        /// Received_MatchingRoomList has rebuilt the container, so the caller sees fresh state.
        /// </summary>
        public static void UpdateMatchingInfo(Action callback)
        {
            Req_MatchingRoomList(false, callback);
        }

        /// <summary>
        /// Gate used before entering another mode. With no matching it reports SUCCESS at once. In
        /// a party, where the member list count is above zero whatever the role, it shows a notice
        /// and reports FAILED_FAIL. Solo, it asks Yes/No, and the callback runs only after button
        /// _1, with the server's answer to Req_AllMatching_Cancel.
        /// </summary>
        public static void CheckMatchingCancel_ModeEnter(Action<Error_GroupMatching> callback)
        {
            if (Singleton<PO.Account>.Instance.MultiMatchContainer.HasMatching())
            {
                if (Singleton<PO.Account>.Instance.PartyDataContainer.GetMemberDataList().Count > 0)
                {
                    string title_string = StringTable.GetString(14835); //공지
                    string desc_string = StringTable.GetString(317524);//파티 중일 때 다른 모드에 참여하려면 모든 파티원이 다른 모드에 참여하지 않은 상태여야 합니다.
                    SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(title_string, desc_string, eMessageBox.OK, "SndUI_Popup_01", (int)BackKeyExceptionCase.MessageBox, true);

                    // 오류
                    if (callback != null)
                        callback(Error_GroupMatching.FAILED_FAIL);
                }
                else
                {
                    // 현재 팀 데스매치가 진행 중입니다. 현재 매칭을 취소 하시겠습니까?
                    string title_string = StringTable.GetString(181660);
                    string desc_string = StringTable.GetString(194636);
                    string desc_string2 = StringTable.GetString(194637);

                    // The box is created first and its title, description and button filled in
                    // afterwards.
                    MessageBox msg_box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", (int)BackKeyExceptionCase.MessageBox, true);
                    // Two table strings joined with a blank line between them, for example
                    // "A\n\nB".
                    msg_box.setTitleAndDesc(title_string, string.Format("{0}\n\n{1}", desc_string, desc_string2));
                    msg_box.setButtonInfo(MessageBox.ButtonType._1, () =>
                    {
                        // Cancels every matching, not just one map type, and passes the caller's
                        // callback through to receive the result.
                        Req_AllMatching_Cancel(callback);
                    });
                }
            }
            else
            {
                // Nothing is pending, so the caller may enter the new mode right away.
                if (callback != null)
                    callback(Error_GroupMatching.SUCCESS);
            }
        }

        /// <summary>
        /// Local checks run in a fixed order: duel, duplicate entry, mode-specific rule, party
        /// leader, corpse, full gold, full bag and current game mode. The first one that fails
        /// stops the request. The duel and mode-specific failures return without calling the
        /// callback; every later failure reports FAILED_FAIL. Only when all pass is the create
        /// request sent.
        /// </summary>
        public static void Req_MatchingGroup_Create(MapType mapType, int zonePParamID, bool immediatelyStart, Action<Error_GroupMatching> callback)
        {
            // 현재 결투 센터 듀얼중임
            if (DuelPVP.IsDuel())
            {
                // The duel case uses a message box, while the later checks push system messages
                // instead.
                string ment = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                string ment_2 = StringTable.GetString(PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_MATCHINGAPPLY_CANT_DUEL);
                SingletonMB<MessageBoxManager>.Instance.Show(ment, ment_2, eMessageBox.OK, "SndUI_Popup_01", (int)BackKeyExceptionCase.MessageBox, true);

                return;
            }

            // Resolved once because most failure messages and the reply handler format this name
            // in; an unknown map type gives an empty string.
            string title = GetMatchingName(mapType);

            //중복 체크
            if (Singleton<PO.Account>.Instance.MultiMatchContainer.HasMatching(mapType))
            {
                // HasMatching(mapType) is per type, so a pending matching of another type does not
                // block this one.
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(204453, title); // 이미 %s 중입니다.

                if (callback != null)
                    callback(Error_GroupMatching.FAILED_FAIL);
                return;
            }

            //서버와 동일
            switch (mapType)
            {
                // The same per-mode checks run again when a member accepts the join card. Each
                // check shows its own feedback and returns here without the callback.
                case PParam3.PParamData_One.MapType.MT_EventEliteDungeon: if (EventDungeon.Check_MatchingGroupCreate((_ID_DungeonInfo)zonePParamID) == false) return; break;
                case PParam3.PParamData_One.MapType.MT_EliteDungeon: if (EliteDungeon.Check_MatchingGroupCreate((_ID_DungeonInfo)zonePParamID) == false) return; break;
                case PParam3.PParamData_One.MapType.MT_Occupy: if (RVROccupy.Check_MatchingGroupCreate() == false) return; break;
                // DeathMatch and DeathMatchAI share the Deathmatch check.
                case PParam3.PParamData_One.MapType.MT_DeathMatch:
                case PParam3.PParamData_One.MapType.MT_DeathMatchAI: if (Deathmatch.Check_MatchingGroupCreate() == false) return; break;
                case PParam3.PParamData_One.MapType.MT_Arena: if (Arena.Check_MatchingGroupCreate() == false) return; break;
                case PParam3.PParamData_One.MapType.MT_GreatBattle: if (HeadBattle.Check_MatchingGroupCreate() == false) return; break;
                // A map type with no case only logs; it still goes on through the remaining checks
                // and can still send the request.
                default: Logger.error("준비 되지 않은 그룹 매칭 타입을 그룹 생성, {0}", mapType); break;
            }

            PartyDataContainer party_data = Singleton<PO.Account>.Instance.PartyDataContainer;
            // Blocks only party members who are not the leader; with an empty member list the
            // player counts as solo and passes.
            if (party_data.GetMemberDataList().Count > 0 && party_data.IsPartyLeader() == false)
            {
                // 같은 파티원이라면 파티장만 매칭신청할 수 있습니다.
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(317192);

                if (callback != null)
                    callback(Error_GroupMatching.FAILED_FAIL);

                return;
            }

            // A dead hero cannot start matching; the same check runs again when accepting a join
            // card.
            if (SingletonMB<World>.Instance.getMainHero().get().isCorpse())
            {
                // "%s 매칭에 참여하려면 영혼치료 후 경험치 5% 감소 후 출발부활 또는\n마을부활을 해야 합니다."
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(182426, title);

                if (callback != null)
                    callback(Error_GroupMatching.FAILED_FAIL);

                return;
            }

            // Blocked when gold is already at its cap.
            if(Singleton<PO.Account>.Instance.CurrencyContainer.IsCurrencyFull(CurrencyType.Gold))
            {
                //영웅 보유 골드가 최대치여서 %s에 참여할 수 없습니다.
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(182430, title);

                if (callback != null)
                    callback(Error_GroupMatching.FAILED_FAIL);
                return;
            }

            // Only exactly zero remaining storage blocks; one free slot is enough to pass.
            if (Singleton<PO.Account>.Instance.ItemContainer.GetRemainStorageCount(true) == 0)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(182429, title);
                if (callback != null)
                    callback(Error_GroupMatching.FAILED_FAIL);
                return;
            }

            // Creation is allowed only from Field or GuildTerritory; any other game mode pushes a
            // message and fails.
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.Field &&
                SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.GuildTerritory)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(317363, title);
                if (callback != null)
                    callback(Error_GroupMatching.FAILED_FAIL);
                return;
            }

            // Paired with HideNetworkResponse at the top of the reply, so the indicator is cleared
            // whatever the result.
            Manager.Instance.ShowNetworkResponse();

            // 그룹 생성 요청
            // 1.채널 서버가 그룹 매칭 그룹 서버에 생성 요청하면, 그룹 매칭 서버는 CREATED 한다.
            // 생성한 유저는 WORK_REQUEST 상태로 변경된다.
            _game_sender.Req_MatchingGroup_Create((byte)mapType, zonePParamID, immediatelyStart, (Error_GroupMatching error_result) =>
            {
                // Hidden before any branching so that every outcome below clears the indicator.
                Manager.Instance.HideNetworkResponse();

                // The requester records CreateGroup_Joined right away. When the server's
                // Received_MatchingGroup_Create push then arrives, that state makes the
                // requester's join card appear without the timer and buttons.
                if (error_result == Error_GroupMatching.SUCCESS)
                {
                    // 2. 그룹 생성이 완료되었으므로 WORK_END
                    Singleton<PO.Account>.Instance.MultiMatchContainer.MatchingInfoUpdate(mapType, zonePParamID, MatchState.CreateGroup_Joined);
                }
                else if (error_result == Error_GroupMatching.FAILED_ONLY_LEADER_CAN_REQUEST_GROUP_MATCH)
                {
                    // 같은 파티원이라면 파티장만 매칭신청할 수 있습니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(317192);
                }
                else if (error_result == Error_GroupMatching.FAIELD_SAME_MATCING_ALREADY)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(204453, title); // 이미 %s 중입니다.
                }
                else if (error_result == Error_GroupMatching.FAILED_MEMBER_COUNT_OVER)
                {
                    // %s 매칭에 참여할 수 없는 인원 수 입니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(319956, title);
                }
                else if (error_result == Error_GroupMatching.FAILED_NOT_ENABLE_MATCHING_TIME)
                {
                    // %s는 현재 입장 시간이 아닙니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(319671, title);
                }
                else
                {
                    // Results without a case here only log; the caller still receives the raw code
                    // below.
                    Logger.error("Req_MatchingGroup_Create(), 결과 실패, {0}", error_result);
                }

                // Refresh comes before the callback on every result, so the callback sees updated
                // windows.
                _RefreshUI();

                if (callback != null)
                    callback(error_result);
            });
        }

        /// <summary>
        /// Server push that a group is being prepared. A member without an entry, or whose entry is
        /// not yet Joined, gets CreateGroup_Ask and must answer on the join card. The requester
        /// already holds Joined and sees the card only as a progress display. The card starts at
        /// one accepted out of the party member list count.
        /// </summary>
        public static void Received_MatchingGroup_Create(MapType mapType, int zonePParamID, int prepareGroupId, bool immediatelyStart)
        {
            // Leaves any view mode so the join card and popups can be seen.
            Manager.Instance.CloseViewMode();

            string matching_name = GetMatchingName(mapType);

            MultiMatchInfo entry_matching = Singleton<PO.Account>.Instance.MultiMatchContainer.FindMatching(mapType);
            // 나에게 통지 왔을 경우는 이미 업데이트 되어있을 수 있음
            if (entry_matching == null ||
                entry_matching.MatchState != MatchState.CreateGroup_Joined)
            {
                entry_matching = Singleton<PO.Account>.Instance.MultiMatchContainer.MatchingInfoUpdate(mapType, zonePParamID, MatchState.CreateGroup_Ask);
            }

            bool is_asking = entry_matching.MatchState == MatchState.CreateGroup_Ask;
            // The card's denominator is the party member list count as stored locally, not a value
            // from the server.
            int max_count = Singleton<PO.Account>.Instance.PartyDataContainer.GetMemberDataList().Count;
            HelperCard_AskIntention helpa_card = _Create_JoinCard(mapType, is_asking, 1, max_count, immediatelyStart);
            // _Create_JoinCard returns null only when there is no helper card manager. In that
            // case the invitation is declined at once with a false inquiry.
            if (helpa_card == null)
            {
                Logger.error("HelperCard_AskIntention를 만들 수 없어 일단 정예던전입장 의사 요청취소함.");
                _Delete_JoinCard();
                _Req_MatchingGroup_Create_Inquire(mapType, zonePParamID, prepareGroupId, false);
                return;
            }

            // One timer length from config is used for every map type, not just elite dungeons.
            helpa_card.SetRemainTime(Config.EliteDungeonJoinAskTime);

            // Accepting marks the entry Joined before the true inquiry is sent, so a later
            // CreateInfo push shows the card without buttons. It also reassigns the captured
            // entry_matching.
            Action invite_accept = () =>
            {
                entry_matching = Singleton<PO.Account>.Instance.MultiMatchContainer.MatchingInfoUpdate(mapType, zonePParamID, MatchState.CreateGroup_Joined);
                _Req_MatchingGroup_Create_Inquire(mapType, zonePParamID, prepareGroupId, true);
            };

            // Declining removes the card, then sends a false inquiry; the reply handler of that
            // inquiry removes the local entry.
            Action invite_cancel = () =>
            {
                _Delete_JoinCard();
                _Req_MatchingGroup_Create_Inquire(mapType, zonePParamID, prepareGroupId, false);
            };

            // Runs at the moment of the press, not at creation. The timer is stopped first so
            // time-over cannot fire during the checks. Any failing check turns the accept into the
            // same decline as refusing.
            helpa_card.ActionAccept = () =>
            {
                helpa_card.SetActiveTimer(false);

                bool accept = true;
                // Switches on the stored entry's map type, which matches mapType because the entry
                // was found or created under it above.
                switch (entry_matching.MapType)
                {
                    case PParam3.PParamData_One.MapType.MT_EventEliteDungeon: if (EventDungeon.Check_MatchingGroupCreate((_ID_DungeonInfo)zonePParamID) == false) accept = false; break;
                    case PParam3.PParamData_One.MapType.MT_EliteDungeon: if (EliteDungeon.Check_MatchingGroupCreate((_ID_DungeonInfo)zonePParamID) == false) accept = false; break;
                    case PParam3.PParamData_One.MapType.MT_Occupy: if (RVROccupy.Check_MatchingGroupCreate() == false) accept = false; break;
                    case PParam3.PParamData_One.MapType.MT_DeathMatch:
                    case PParam3.PParamData_One.MapType.MT_DeathMatchAI: if (Deathmatch.Check_MatchingGroupCreate() == false) accept = false; break;
                    case PParam3.PParamData_One.MapType.MT_Arena: if (Arena.Check_MatchingGroupCreate() == false) accept = false; break;
                    case PParam3.PParamData_One.MapType.MT_GreatBattle: if (HeadBattle.Check_MatchingGroupCreate() == false) accept = false; break;
                    // Unknown types log but leave accept true, so the accept still goes out.
                    default: Logger.error("준비 되지 않은 그룹 매칭 타입을 그룹 생성 수락시킴, {0}", entry_matching.MapType); break;
                }

                // The corpse check repeats because the hero may have died between the push and the
                // button press.
                if (SingletonMB<World>.Instance.getMainHero().get().isCorpse())
                {
                    // "%s 매칭에 참여하려면 영혼치료 후 경험치 5% 감소 후 출발부활 또는\n마을부활을 해야 합니다."
                    string msg = StringTable.GetString(182426, matching_name);
                    // Formats the message locally and pushes the finished text, unlike the
                    // id-based PushMessage calls elsewhere.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(msg);

                    accept = false;
                }

                if (accept == true) invite_accept();
                else invite_cancel();
            };
            // Refusing and letting the timer run out both lead to the same decline path.
            helpa_card.ActionRefuse = invite_cancel;

            helpa_card.ActionDisplaytimeOver = invite_cancel;
            // The card's alarm icon opens the party quick message window.
            helpa_card.ActionShowAlarms = () =>
            {
                Party.OpenQuickMessageWindow();
            };
        }

        /// <summary>
        /// Progress push while members answer. _Create_JoinCard reuses the existing card, so its
        /// text updates in place. Buttons and timer stay on only for someone still asking or with
        /// no entry at all. Example: after accepting, the entry is Joined, so a "2 of 3" update
        /// shows without buttons.
        /// </summary>
        public static void Received_MatchingGroup_CreateInfo(MapType mapType, int zonePParamID, int prepareGroupId, int curAcceptCount, int maxAcceptCount, bool immediatelyStart)
        {
            MultiMatchInfo entry_matching = Singleton<PO.Account>.Instance.MultiMatchContainer.FindMatching(mapType);
            //모르는 대상이거나, 나 혼자 질문중일 때만 가능
            bool is_asking = entry_matching == null || entry_matching.MatchState == MatchState.CreateGroup_Ask;
            // The returned card is not needed here; with no card manager the update simply shows
            // nothing.
            _Create_JoinCard(mapType, is_asking, curAcceptCount, maxAcceptCount, immediatelyStart);
        }

        /// <summary>
        /// Sends one member's answer to the prepared group. A decline removes the local entry in
        /// the reply whatever the server returns. An accept keeps the Joined entry until
        /// Received_MatchingGroup_Info decides the outcome.
        /// </summary>
        static void _Req_MatchingGroup_Create_Inquire(MapType mapType, int zonePParamID, int prepareGroupID, bool isAccept)
        {
            Manager.Instance.ShowNetworkResponse();

            _game_sender.Req_MatchingGroup_Create_Inquire((byte)mapType, zonePParamID, prepareGroupID, isAccept, (Error_GroupMatching error_result) =>
            {
                Manager.Instance.HideNetworkResponse();

                // Removal runs whether or not the decline reply reports success.
                if (isAccept == false)
                {
                    Singleton<PO.Account>.Instance.MultiMatchContainer.RemoveMatching(mapType);
                }

                _RefreshUI();
            });
        }

        /// <summary>
        /// Final outcome of group forming. On success the entry becomes Group_RoomSearch with both
        /// counts 0, the group index and a UTC start time. On failure the entry is removed and the
        /// blocking member is named. Either way the join card is deleted and the UI refreshed.
        /// </summary>
        public static void Received_MatchingGroup_Info(MapType mapType, int zonePParamID, Error_GroupMatching error_result, int groupIndex, List<MatchGroupMemberInfo> memberInfoList)
        {
            string matching_name = GetMatchingName(mapType);

            if (error_result == Error_GroupMatching.SUCCESS)
            {
                // MatchingInfoUpdate returns the entry, so the start time is set on it directly.
                // Received_MatchingRoomList later carries this time over while the entry stays in
                // a room state.
                Singleton<PO.Account>.Instance.MultiMatchContainer.MatchingInfoUpdate(mapType, zonePParamID, MatchState.Group_RoomSearch, 0, 0, groupIndex).SetStartTime(DateTime.UtcNow);

                //XX 결정으로 매칭을 신청했습니다.
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(194378, matching_name);
            }
            else
            {
                Singleton<PO.Account>.Instance.MultiMatchContainer.RemoveMatching(mapType);

                // Only the first member in the list is named; an empty list gives an empty name in
                // the message.
                string target_hero_name = memberInfoList.Count > 0 ? memberInfoList[0].HeroName : string.Empty;

                if (error_result == Error_GroupMatching.FAILED_NOT_ALL_APPROVAL)
                {
                    // %s님이 입장이 불가능한 상태여서 %s 매칭이 취소됩니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(317193, target_hero_name, matching_name);
                }
                else if (error_result == Error_GroupMatching.FAILED_FULL_BAG)
                {
                    // %s님이 보유 불가로 %s에 참여할 수 없어 매칭이 취소됩니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(317584, target_hero_name, matching_name);
                }
                else if (error_result == Error_GroupMatching.FAILED_FULL_GOLD)
                {
                    // %s님이 보유 불가로 %s에 참여할 수 없어 매칭이 취소됩니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(317585, target_hero_name, matching_name);
                }
                else if(error_result == Error_GroupMatching.FAILED_HAVE_NOT_ENOUGH_TICKET)
                {
                    //매칭 취소.// %n님이 %m에 참여하지 못할 상황입니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(317586, target_hero_name, matching_name);
                }
                else if (error_result == Error_GroupMatching.FAILED_NOT_IN_FIELD)
                {
                    // %s님이 필드가 아닌 상태라 매칭이 취소됩니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(317527, target_hero_name);
                }
                else if (error_result == Error_GroupMatching.FAILED_NOT_ENOUGH_LEVEL)
                {
                    // %s님이 %s을(를) 신청할 수 없는 레벨이어서 매칭이 취소됩니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(319677, target_hero_name, matching_name);
                }
                else
                {
                    // Unknown codes only log, but the entry has already been removed above.
                    Logger.error("그룹매칭 실패, 준비되지 않은 에러타입입니다. {0}", error_result);
                }
            }

            // The card goes away on both success and failure, since group forming is over either
            // way.
            _Delete_JoinCard();

            _RefreshUI();
        }

        /// <summary>
        /// Sends only when a local entry for the type exists. The reply's member list is not read
        /// here, so the reply only triggers a refresh.
        /// </summary>
        public static void Req_MatchingGroup_Info(MapType mapType)
        {
            if (Singleton<PO.Account>.Instance.MultiMatchContainer.FindMatching(mapType) == null)
            {
                Logger.error("매칭 그룹정보 요청 - 찾을수없는 매칭타입을 요청함, {0}", mapType);
                return;
            }

            Manager.Instance.ShowNetworkResponse();

            _game_sender.Req_MatchingGroup_Info((byte)mapType, (List<MatchGroupMemberInfo> memberInfoList) =>
            {
                Manager.Instance.HideNetworkResponse();

                _RefreshUI();
            });
        }

        /// <summary>
        /// Server push that a room was found. It locks hero movement, sets IsWaitEnterMultiMatch
        /// and shows a timer popup. Occupy allows close, escape and enter and hands SetInfo an
        /// action that declines. Every other type disables those and hands SetInfo an action that
        /// accepts. The matching time constant differs the same way.
        /// </summary>
        public static void Received_MatchedGame_Start_Inquire(MapType mapType, int zonePParamID, int groupIndex, int roomIndex, bool immediatelyStart)
        {
            Manager.Instance.CloseViewMode();

            string matching_name = GetMatchingName(mapType);

            // A missing entry only logs; the entry flow still proceeds as the server asked.
            if (Singleton<PO.Account>.Instance.MultiMatchContainer.FindMatching(mapType) == null)
            {
                Logger.error("매칭 입장 - 찾을수없는 매칭타입을 매칭완료시킴 일단은 서버응답대로 입장처리, {0}", mapType);
            }

            // 이동 보호, 이동 불가
            Singleton<HeroController>.Instance.disable();
            // disable followed by enable(false) leaves the hero unable to move. The accept reply
            // and ReceiveMatchingEnterFail undo this with enable(false) plus EnableMove.
            Singleton<HeroController>.Instance.enable(false);

            bool is_voice = false;
            bool is_close = true;
            bool is_esc = true;
            bool is_enter = true;
            // These defaults apply to Occupy only; every other map type flips all four flags.
            if (mapType != PParam3.PParamData_One.MapType.MT_Occupy)
            {
                is_voice = true;
                is_close = false;
                is_esc = false;
                is_enter = false;
            }

            // Cleared again by a declined accept, by an error reply, or by the long-time callback
            // below. A successful accept leaves it set.
            Singleton<PO.Account>.Instance.IsWaitEnterMultiMatch = true;

            // %s 입장 준비 완료
            string title = StringTable.GetString(204410);
            // Formats the matching name into the table string's placeholder.
            title = string.Format(title, matching_name);

            string desc = string.Empty;
            Action ok_action = null;

            float max_time = 0f;
            if (is_voice)
            {
                // Non-Occupy modes get the auto-enter time and an accepting ok_action.
                max_time = SharedConstants.MATCHING_AUTO_ENTER_TIME; 
                // %s 입장 취소 시 매칭이 취소 됩니다.
                desc = string.Format(StringTable.GetString(250805), matching_name);

                ok_action = () =>
                {
                    _Req_MatchedGame_Start_Accept(mapType, zonePParamID, groupIndex, roomIndex, true);
                };
            }
            else
            {
                // Occupy gets the maximum matching time and an ok_action that declines.
                max_time =  SharedConstants.MATCHING_MAX_TIME;
                // %s 입장 준비가 끝났습니다.
                // 입장 후 (콜로세움 입장과 같은 패널 또는 보이스) 출발 전까지 취소할 수 있습니다.
                desc = string.Format("{0}\n\n{1}",
                    string.Format(StringTable.GetString(204411), matching_name),
                    StringTable.GetString(249588));

                ok_action = () =>
                {
                    _Req_MatchedGame_Start_Accept(mapType, zonePParamID, groupIndex, roomIndex, false);
                };
            }

            // is_close decides whether the popup can be closed directly, so only Occupy's popup
            // can be.
            MessageBoxGameModeTimer msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxGameModeTimer>(eMessageBox.GameModeTimer, "SndUI_Popup_03", (int)BackKeyExceptionCase.MainUiLoaded, is_close);
            msgBox.SetInfo(title, desc, max_time, is_esc, is_enter, ok_action);
            // The back key does not apply to this popup.
            msgBox.SetUseBackKey(false);

            // Registered with 10f. When it fires it undoes the local waiting state: it removes the
            // entry if present, clears the wait flag, hides the indicator if one is up and closes
            // the popup. No request is sent to the server.
            msgBox.SetCallbackForLongTimePopup(10f, () =>
            {
                if (Singleton<PO.Account>.Instance.MultiMatchContainer.HasMatching(mapType))
                {
                    Singleton<PO.Account>.Instance.MultiMatchContainer.RemoveMatching(mapType);
                }
                if (Singleton<PO.Account>.Instance.IsWaitEnterMultiMatch)
                {
                    Singleton<PO.Account>.Instance.IsWaitEnterMultiMatch = false;
                }
                if (Manager.Instance.IsWaitingNetworkResponse())
                {
                    Manager.Instance.HideNetworkResponse();
                }
                msgBox.Close();
            }); 

            // 입장
            msgBox.setButtonInfo(MessageBox.ButtonType._1, PParamData_One._ID_TextTable.T_DUNGEON_ENTER, () =>
            {
                    // Button _1 always accepts and button _2 always declines, whatever the map
                    // type.
                    _Req_MatchedGame_Start_Accept(mapType, zonePParamID, groupIndex, roomIndex, true);
                });

            // 돌아가기
            msgBox.setButtonInfo(MessageBox.ButtonType._2, () =>
            {
                    _Req_MatchedGame_Start_Accept(mapType, zonePParamID, groupIndex, roomIndex, false);
                });
        }

        /// <summary>
        /// Sends the enter answer. A decline clears the wait flag and announces the cancellation. A
        /// successful accept shows the MatchingComplete box. A failed accept maps the error to a
        /// description and clears the entry and the flag. In every case the entry is then removed
        /// and hero movement restored.
        /// </summary>
        private static void _Req_MatchedGame_Start_Accept(MapType mapType, int zonePParamID, int groupIndex, int roomIndex, bool isAccept)
        {
            string matching_name = GetMatchingName(mapType);

            Manager.Instance.ShowNetworkResponse();

            _game_sender.Req_MatchedGame_Start_Accept((byte)mapType, zonePParamID, groupIndex, roomIndex, isAccept,
                (Error_GroupMatching error_result) =>
            {
                // Hidden before branching, so the indicator clears on every reply.
                Manager.Instance.HideNetworkResponse();

                // 입장 취소
                if (isAccept == false)
                {
                    // A decline is treated as cancelled whatever error_result holds.
                    Singleton<PO.Account>.Instance.IsWaitEnterMultiMatch = false;

                    //XX 매칭이 취소됩니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(194379, matching_name); 
                }
                else if (error_result == Error_GroupMatching.SUCCESS)
                {
                    // Success keeps IsWaitEnterMultiMatch set; only the two other branches clear
                    // it.
                    MessageBox msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.MatchingComplete);

                    // Same title format as the entry popup, with the matching name substituted.
                    string title = StringTable.GetString(204410); // %s 입장 준비 완료
                    title = string.Format(title, matching_name);

                    // 필드로 출발하면 시작합니다.
                    string desc = StringTable.GetString(319955);

                    msgBox.setTitleAndDesc(title, desc);
                }
                else
                {
                    // Error box with the shared cancel title; the description depends on the code.
                    MessageBox msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.OK, "SndUI_Popup_01", (int)BackKeyExceptionCase.MessageBox, true);

                    string title = StringTable.GetString(PParamData_One._ID_TextTable.T_CANCEL_MATCHING_TITLE);

                    string desc = string.Empty;
                    // A code without a case leaves the description empty, so the box shows only
                    // the title.
                    switch (error_result)
                    {
                        case Error_GroupMatching.FAILED_FAIL: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_DESC_UNKNOWN_ERROR); break;
                        case Error_GroupMatching.FAILED_NOT_ALL_APPROVAL: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_MATCHING_FAILED_ENTRY_PARTY_STATE_DESC_02); break;
                        case Error_GroupMatching.FAILED_ONLY_LEADER_CAN_REQUEST_GROUP_MATCH: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_MATCHING_PARTY_LEADER_ONLY); break;
                        // Some descriptions take the matching name as an argument and others do
                        // not, depending on the table string.
                        case Error_GroupMatching.FAILED_FULL_BAG: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_WARN_ELITEDUNGEON_INVEN_LACK, matching_name); break;
                        case Error_GroupMatching.FAILED_FULL_GOLD: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_GOLD_MAX, matching_name); break;
                        case Error_GroupMatching.FAILED_HAVE_NOT_ENOUGH_TICKET: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ELITE_CANT_HAVE_NOT_TICKET_OTHER); break;
                        case Error_GroupMatching.FAILED_NOT_ENOUGH_LEVEL: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ELITE_CANT_LOW_LEVEL_OTHER); break;
                        case Error_GroupMatching.FAILED_NOT_IN_FIELD: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_MATCHING_FAILED_NOT_IN_FIELD); break;
                        case Error_GroupMatching.FAIELD_SAME_MATCING_ALREADY: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_MATCHING_FAILED_SAME_MATCING_ALREADY); break;
                        case Error_GroupMatching.FAILED_MEMBER_COUNT_OVER: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MATCH_ERROR_USERCOUNT_OVER, matching_name); break;
                        case Error_GroupMatching.FAILED_NOT_ENABLE_MATCHING_TIME: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_SYSTEM_MATCHING_NOT_ENABLE_MATCHING_TIME, matching_name); break;
                        case Error_GroupMatching.FAILED_MATCH_CANCEL_PARTY_JOIN: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_SYSTEM_MATCHING_CANCEL_PARTY_JOIN); break;
                        case Error_GroupMatching.FAILED_MATCH_CANCEL_PARTY_LEAVE: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_SYSTEM_MATCHING_CANCEL_PARTY_LEAVE); break;
                        case Error_GroupMatching.FAILED_MATCH_CANCEL_PARTY_HERO_GAME_LEAVE: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MATCH_ERROR_PARTY_HERO_GAME_LEAVE); break;
                        case Error_GroupMatching.FAILED_MATCH_NOT_ALL_ACCEPT_START_GAME: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_MATCHING_FAILED_NOT_ALL_ACCEPT_START_GAME); break;
                        case Error_GroupMatching.FAILED_MATCH_MOVE_ZONE_FAILED: desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_MATCHING_FAILED_MOVE_ZONE); break;
                    }

                    msgBox.setTitleAndDesc(title, desc);

                    // The guarded removal here and the unconditional one after the branches mean
                    // the entry is always gone by the end of the reply.
                    if (Singleton<PO.Account>.Instance.MultiMatchContainer.HasMatching(mapType))
                    {
                        Singleton<PO.Account>.Instance.MultiMatchContainer.RemoveMatching(mapType);
                    }

                    if (Singleton<PO.Account>.Instance.IsWaitEnterMultiMatch)
                    {
                        Singleton<PO.Account>.Instance.IsWaitEnterMultiMatch = false;
                    }
                }

                // Runs on every branch, including a successful accept, so nothing stays in the
                // container for this type once the answer is processed.
                Singleton<PO.Account>.Instance.MultiMatchContainer.RemoveMatching(mapType);

                // 이동 보호, 이동 불가 보호용
                Singleton<HeroController>.Instance.enable(false);
                // Reverses the movement lock set in Received_MatchedGame_Start_Inquire.
                Singleton<HeroController>.Instance.EnableMove();

                _RefreshUI();

            });
        }

        /// <summary>
        /// Server push that entry failed after the room was found. It pushes a message, closes
        /// every message box, which includes the timer popup, removes the entry, restores movement
        /// and refreshes.
        /// </summary>
        public static void ReceiveMatchingEnterFail(MapType mapType, Error_GroupMatching error_result, List<MatchGroupMemberInfo> memberInfoList)
        {
            string matching_name = GetMatchingName(mapType);

            // Zone-move failure and the generic failure share one message.
            if (error_result == Error_GroupMatching.FAILED_MATCH_MOVE_ZONE_FAILED ||
                 error_result == Error_GroupMatching.FAILED_FAIL)
            {
                // %s 입장 실패
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(250998, matching_name);
            }
            else if (error_result == Error_GroupMatching.FAILED_MATCH_NOT_ALL_ACCEPT_START_GAME)
            {
                // The name comes from the first member in the list when there is one; otherwise a
                // message without a name is used.
                if (memberInfoList.Count > 0)
                {
                    // %s님이 매칭신청을 취소해서 %s입장에 실패했습니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(320381, memberInfoList[0].HeroName, matching_name);
                }
                else
                {
                    // %s입장에 실패했습니다.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(320383, matching_name);
                }
            }
            else
            {
                // Unknown codes only log; the cleanup below still runs.
                Logger.error("ReceiveMatchingEnterFail(), 알수없는 매칭에러, {0}", error_result);
            }

            // Clears all boxes, not just the matching popup.
            SingletonMB<MessageBoxManager>.Instance.Clear();

            Singleton<PO.Account>.Instance.MultiMatchContainer.RemoveMatching(mapType);

            // 이동 보호, 이동 불가 보호용
            Singleton<HeroController>.Instance.enable(false);
            // Same movement restore as at the end of the accept reply.
            Singleton<HeroController>.Instance.EnableMove();

            _RefreshUI();
        }

        /// <summary>
        /// Fetches the server's room list. With mapChanged true and the player now in Field, it
        /// warns when local entries exist but the server has no rooms. Then it always rebuilds the
        /// container and runs the optional callback.
        /// </summary>
        public static void Req_MatchingRoomList(bool mapChanged, Action callback = null)
        {
            Manager.Instance.ShowNetworkResponse();

            _game_sender.Req_MatchingRoomList((int groupIndex, List<MatchingRoomData> roomDataList) =>
            {
                Manager.Instance.HideNetworkResponse();

                // 필드로 넘어왔지만, 이전 매칭이 있는 상태에서 매칭 정보를 받아왔을 때 그룹 매칭 정보가 없는 경우
                if (mapChanged == true)
                {
                    if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.Field)
                    {
                        // Example: two local entries, zero rooms and an ordinary box on top pushes
                        // the warning. With the timer popup on top it is skipped, so two cancel
                        // notices are not shown.
                        if (Singleton<PO.Account>.Instance.MultiMatchContainer.GetMatchingList().Count > 0 &&
                            roomDataList.Count == 0 && !(SingletonMB<MessageBoxManager>.Instance.GetTop() is MessageBoxGameModeTimer)) // 보이스던전 입장하려했으나 실패, 입장실패는 규칙요청에서함(즉, 보이스면 이건 기본패닉이었엇는데 규칙요청이 실패해서 규칙요청 안됬으니 이건 보내면 안됨, 아니면 이제 2개가 뜸)
                        {
                            // 영웅들의 이동으로 매칭을 신청한 그룹 매칭 방이 사라졌습니다. 매칭이 모두 취소됩니다.
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(250775);
                        }
                    }
                }

                // The rebuild happens whether or not mapChanged was set.
                Received_MatchingRoomList(groupIndex, roomDataList);

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Replaces the whole container with the server's rooms, all tagged with the one
        /// groupIndex. Local entries in CreateGroup states are dropped because they do not appear
        /// in the room list. An earlier start time is kept only for a type that was already in
        /// Group_Room or Group_RoomSearch.
        /// </summary>
        public static void Received_MatchingRoomList(int groupIndex, List<MatchingRoomData> roomDataList)
        {
            List<MultiMatchInfo> prev_info = new List<MultiMatchInfo>();
            // Has to run before Clear, because the start-time lookup in the loop reads from these
            // earlier entries.
            prev_info.From(Singleton<PO.Account>.Instance.MultiMatchContainer.GetMatchingList());

            Singleton<PO.Account>.Instance.MultiMatchContainer.Clear();

            for (int i = 0; i < roomDataList.Count; ++i)
            {
                MatchingRoomData data = roomDataList[i];

                // isSearching true gives Group_RoomSearch and false gives Group_Room; count_A and
                // count_B are stored with it.
                MatchState state = data.isSearching ? MatchState.Group_RoomSearch : MatchState.Group_Room;
                MultiMatchInfo info = Singleton<PO.Account>.Instance.MultiMatchContainer.MatchingInfoUpdate((MapType)data.modeType, data.zonePParamID, state, data.count_A, data.count_B, groupIndex);

                // Matches on MapType and room state only; the zone id is not compared.
                MultiMatchInfo find_info = prev_info.Find(v => v.MapType == info.MapType && (v.MatchState == MatchState.Group_Room || v.MatchState == MatchState.Group_RoomSearch));
                if (find_info != null)
                {
                    info.SetStartTime(find_info.MatchingTime);
                }
            }

            _RefreshUI();
        }

        /// <summary>
        /// Cancels one matching after local checks: the entry must exist, must not be forming a
        /// group, and the caller must be solo or the party leader. Each early return skips the
        /// callback. The request uses the entry's stored MapPParamID and GroupIndex. On success the
        /// entry is removed.
        /// </summary>
        public static void Req_Matching_Cancel(MapType mapType, Action<Error_GroupMatching> callback = null)
        {
            MultiMatchInfo matching_info = Singleton<PO.Account>.Instance.MultiMatchContainer.FindMatching(mapType);

            if (matching_info == null)
            {
                Logger.error("취소할 매칭이 컨테이너에 없다, {0}", mapType);
                return;
            }

            MatchState state = matching_info.MatchState;
            // While a group is still forming, leaving goes through the join card's decline instead
            // of this method.
            if (state == MatchState.CreateGroup_Joined || state == MatchState.CreateGroup_Ask)
            {
                Logger.error("아직 그룹생성중인데 취소가 오면 안된다, {0}/{1}", mapType, state);
                return;
            }

            PartyDataContainer party_data = Singleton<PO.Account>.Instance.PartyDataContainer;
            // Same leader rule as creation; a solo player passes.
            if (party_data.GetMemberDataList().Count > 0 && party_data.IsPartyLeader() == false)
            {
                // 같은 파티원이라면 파티장만 취소할 수 있습니다.
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(317537);
                return;
            }

            Manager.Instance.ShowNetworkResponse();

            _game_sender.Req_Matching_Cancel((byte)mapType, matching_info.MapPParamID, matching_info.GroupIndex, (Error_GroupMatching error_result) =>
            {
                Manager.Instance.HideNetworkResponse();

                if (error_result == Error_GroupMatching.SUCCESS)
                {
                    Singleton<PO.Account>.Instance.MultiMatchContainer.RemoveMatching(mapType);
                }
                else
                {
                    Logger.error("Req_Matching_Cancel() 결과 실패, {0}", error_result);
                }

                // Every message box is cleared on any result, including a failure.
                SingletonMB<MessageBoxManager>.Instance.Clear();

                // The callback runs before the refresh here, the reverse of the create reply.
                if (callback != null)
                    callback(error_result);

                _RefreshUI();
            });
        }

        /// <summary>
        /// Another member cancelled. Only mapType and the hero name are read; the entry is removed
        /// locally and open boxes are cleared.
        /// </summary>
        public static void Received_Matching_Cancel(MapType mapType, int zonePParamID, int groupIndex, MatchGroupMemberInfo heroInfo)
        {
            string matching_name = GetMatchingName(mapType);

            SingletonMB<MessageBoxManager>.Instance.Clear();

            // %s님이 %s 신청을 취소했습니다.
            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(317198, heroInfo.HeroName, matching_name);

            Singleton<PO.Account>.Instance.MultiMatchContainer.RemoveMatching(mapType);

            _RefreshUI();
        }

        /// <summary>
        /// Cancels every matching at once. Boxes are cleared before sending. Only a SUCCESS reply
        /// clears the container, and the callback always receives the result.
        /// </summary>
        public static void Req_AllMatching_Cancel(Action<Error_GroupMatching> callback)
        {
            SingletonMB<MessageBoxManager>.Instance.Clear();

            Manager.Instance.ShowNetworkResponse();

            _game_sender.Req_AllMatching_Cancel((Error_GroupMatching error_result) =>
            {
                Manager.Instance.HideNetworkResponse();

                if (error_result == Error_GroupMatching.SUCCESS)
                {
                    // Clears every map type, not only the one that prompted the cancel.
                    Singleton<PO.Account>.Instance.MultiMatchContainer.Clear();
                }
                else
                {
                    Logger.error("모든 매칭취소 요청 실패, {0}", error_result);
                }

                if (callback != null)
                    callback(error_result);

                _RefreshUI();
            });
        }

        /// <summary>
        /// Server push cancelling all matchings. The three party-related reasons clear the
        /// container with a matching notice. Any other code only logs and leaves the entries in
        /// place. The join card is deleted in every case.
        /// </summary>
        public static void Received_AllMatching_Cancel(Error_GroupMatching error_result)
        {
            SingletonMB<MessageBoxManager>.Instance.Clear();

            if (error_result == Error_GroupMatching.FAILED_MATCH_CANCEL_PARTY_JOIN)
            {
                Singleton<PO.Account>.Instance.MultiMatchContainer.Clear();

                // 302_Mode_Universal_Matching_System_251 파티 가입으로 인하여 모든 매칭 신청이 취소됨
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(250613);
            }
            else if (error_result == Error_GroupMatching.FAILED_MATCH_CANCEL_PARTY_LEAVE)
            {
                Singleton<PO.Account>.Instance.MultiMatchContainer.Clear();

                // 파티 탈퇴로 인하여 모든 매칭 신청이 취소됨
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(319670);
            }
            else if (error_result == Error_GroupMatching.FAILED_MATCH_CANCEL_PARTY_HERO_GAME_LEAVE)
            {
                Singleton<PO.Account>.Instance.MultiMatchContainer.Clear();

                // 다른 파티원의 게임 종료 또는 로그아웃으로 모든 매칭 신청이 취소되었습니다.
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(319957);
            }
            else
            {
                Logger.error("모든 매칭취소 요청 실패, {0}", error_result);
            }

            _Delete_JoinCard();

            _RefreshUI();
        }

        /// <summary>
        /// A room search was cancelled by the server. The entry is removed and boxes cleared before
        /// the reason is checked, so any code removes it; only the time-window reason has a
        /// message.
        /// </summary>
        public static void Received_Matching_Cancel_InMatchingRoom(MapType mapType, Error_GroupMatching error_result)
        {
            string matching_name = GetMatchingName(mapType);

            SingletonMB<MessageBoxManager>.Instance.Clear();

            Singleton<PO.Account>.Instance.MultiMatchContainer.RemoveMatching(mapType);

            if (error_result == Error_GroupMatching.FAILED_NOT_ENABLE_MATCHING_TIME)
            {
                // 그룹을 찾는 도중.. %s는 더 이상 입장할 수 있는 시간이 아닙니다. 신청이 취소됩니다.
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(320881, matching_name);
            }
            else
            {
                Logger.error("Received_Matching_Cancel_InMatchingRoom(), 클라에 준비되지 않은 매칭취소 보냄, {0}", error_result);
            }

            _Delete_JoinCard();

            _RefreshUI();
        }

        /// <summary>
        /// Fetches the rules for one map type and applies them to the container in list order. It
        /// then refreshes the mode windows' button states and runs the callback. The matching list
        /// itself is not touched.
        /// </summary>
        public static void ReqMatchingRule(MapType mapType, Action callback = null)
        {
            Manager.Instance.ShowNetworkResponse();

            _game_sender.Req_MatchingRule((byte)mapType, (List<MatchingRule> infos) =>
            {
                Manager.Instance.HideNetworkResponse();

                for (int i = 0; i < infos.Count; ++i)
                {
                    Singleton<PO.Account>.Instance.MultiMatchContainer.UpdateMatchingRule(infos[i]);
                }

                // Rules only affect enter buttons and alarms, so the rule-specific refresh is used
                // instead of _RefreshUI.
                _RefreshMatchingRuleInfo();

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Pushed rule update: same processing as the ReqMatchingRule reply, without the network
        /// indicator.
        /// </summary>
        public static void Received_UpdateMatchingRule(List<MatchingRule> infos)
        {
            for (int i = 0; i < infos.Count; ++i)
            {
                MatchingRule rule = infos[i];
                Singleton<PO.Account>.Instance.MultiMatchContainer.UpdateMatchingRule(rule);
            }

            _RefreshMatchingRuleInfo();
        }

        /// <summary>
        /// Fills the invite widget from the tables: the map row matching both id and type, then the
        /// RVR reward row, then its Reward_Invite group. Each missing lookup logs and shows
        /// nothing. With no main UI or no widget it returns silently.
        /// </summary>
        public static void SendMatchingRecruitInviteHero(Byte modeType, Int32 zonePParamID, Int32 rvrRewardID)
        {
            WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            if (main_ui == null)
            {
                return;
            }

            WigInviteRVR invite_window = main_ui.GetWidget<WigInviteRVR>();
            if (invite_window != null)
            {
                // The map row must match both zonePParamID and the byte mode type, so an id paired
                // with another mode type finds nothing.
                PParamData_One.Data_Map map_data = PParam.FindData(PParam.Instance.GetAllData_Map(), (PParamData_One.Data_Map x) => x.ID == zonePParamID && x.Type == modeType);
                if(map_data != null)
                {
                    PParamData_One.Data_RVRReward reward_data = PParam.Instance.GetData_RVRReward(rvrRewardID);
                    if (reward_data != null)
                    {
                        PParamData_One.Data_RewardGroupInfo rewardData = PParam.Instance.GetData_RewardGroupInfo(reward_data.Reward_Invite);
                        if (rewardData != null)
                        {
                            // The reward shown is built from the group's type and param, with
                            // RewardMax as the amount.
                            CostSet reward_costSet = new CostSet();
                            reward_costSet.Type = (byte)rewardData.RewardType;
                            reward_costSet.Param = rewardData.RewardParam;
                            reward_costSet.Amount = rewardData.RewardMax;

                            // The widget text is the matching name, which is empty for a map type
                            // GetMatchingName does not know.
                            string desc_ment = MultiMatch.GetMatchingName((MapType)modeType);
                            invite_window.Show(modeType, zonePParamID, desc_ment, reward_costSet);
                        }
                        else
                        {
                            Logger.error("Data_RewardGroupInfo is null. data_RVRReward.Reward_Invite = {0}", reward_data.Reward_Invite);
                        }
                    }
                    else
                    {
                        Logger.error("Data_RVRReward is null. rvrRewardID = {0}", rvrRewardID);
                    }
                }
                else
                {
                    Logger.error("Data_Map is null. modeType = {0}, zonePParamID = {1}", modeType, zonePParamID);
                }
            }
        }

        /// <summary>
        /// Sends the answer to a recruit invite. A duplicate-matching reply pushes the
        /// already-matching message, and other failures only log. The callback always gets the
        /// result, SUCCESS included.
        /// </summary>
        public static void ReqMatchingRecruitInviteHero(Byte modeType, Int32 zonePParamID, Boolean isAccept, Action<Error_GroupMatching> callback = null)
        {
            Manager.Instance.ShowNetworkResponse();

            _game_sender.Req_MatchingRecruitInviteHero(modeType, zonePParamID, isAccept, (Error_GroupMatching result) =>
            {
                Manager.Instance.HideNetworkResponse();

                if (result != Error_GroupMatching.SUCCESS)
                {
                    if (result == Error_GroupMatching.FAIELD_SAME_MATCING_ALREADY)
                    {
                        string desc_ment = MultiMatch.GetMatchingName((MapType)modeType);
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(204453, desc_ment); // 이미 %s 중입니다.
                    }
                    else
                    {
                        Logger.error("ReqMatchingRecruitInviteHero result = {0}", result.ToString());
                    }
                }

                if (callback != null)
                {
                    callback(result);
                }
            });
        }

        /// <summary>
        /// Returns the single shared join card, reusing the first card of its type or creating one
        /// at the top. It returns null only when there is no card manager. isAsking picks the
        /// description string and turns timer and buttons on or off. Example: acceptCount 1 and
        /// maxCount 3 are formatted into the chosen string.
        /// </summary>
        private static HelperCard_AskIntention _Create_JoinCard(MapType mapType, bool isAsking, int acceptCount, int maxCount, bool immediatelyStart)
        {
            string title = GetMatchingName(mapType);
            HelperCardManager manager = SingletonMB<World>.Instance.getMainUI().GetHelperCardManager();
            if (manager == null)
            {
                return null;
            }

            string level_desc = StringTable.GetString(314030, title);

            // immediatelyStart picks which of the two suffix strings is used.
            string start_desc = immediatelyStart == true ?
                 StringTable.GetString(50571) : StringTable.GetString(50572);

            // Composed as "level(start)", the suffix in parentheses after the level line.
            level_desc = string.Format("{0}({1})", level_desc, start_desc);

            string desc = string.Empty;
            if (isAsking)
            {
                desc = StringTable.GetString(314031, title, acceptCount, maxCount);
            }
            else
            {
                desc = StringTable.GetString(314032, title, acceptCount, maxCount);
            }

            
            // Every map type shares this one card, so a second prepared group overwrites the text
            // of the first.
            HelperCard_AskIntention card = manager.GetHelperCard_AtFirst(HelperCard.Type.EliteDungeonJoinAsk) as HelperCard_AskIntention;
            if (card == null)
            {
                card = manager.CreateHelperCard<HelperCard_AskIntention>(HelperCard.Type.EliteDungeonJoinAsk, HelperCardManager.HelperAttachLine.Top, true);
            }

            // The description, timer and buttons are reapplied on each call, so reusing a card
            // also updates its state.
            card.SetDescription(level_desc, desc);
            card.SetActiveTimer(isAsking);
            card.SetActiveButtons(isAsking);

            // 퀵메시지 알림
            bool hasNewFastMessage = Singleton<PO.Account>.Instance.PartyDataContainer.RemainQuickMsg();
            // The alarm icon reflects whether party quick messages remain, checked at the time the
            // card is built or updated.
            card.SetAlarmIcon(hasNewFastMessage);

            return card;
        }

        /// <summary>
        /// Removes the shared join card, the first of its type. With no card manager nothing
        /// happens.
        /// </summary>
        private static void _Delete_JoinCard()
        {
            HelperCardManager manager = SingletonMB<World>.Instance.getMainUI().GetHelperCardManager();
            if (manager != null)
            {
                HelperCard card = manager.GetHelperCard_AtFirst(HelperCard.Type.EliteDungeonJoinAsk);
                manager.DeleteHelperCard(card);
            }
        }

        /// <summary>
        /// Maps a map type to its table name for messages and cards. DeathMatch and DeathMatchAI
        /// share one name. MT_RVR has a name here but falls to the default branch of the creation
        /// checks. Any other type returns an empty string, which then appears empty in formatted
        /// messages.
        /// </summary>
        public static string GetMatchingName(MapType mapType)
        {
            switch (mapType)
            {
                case PParam3.PParamData_One.MapType.MT_DeathMatch: return StringTable.GetString(38534);
                case PParam3.PParamData_One.MapType.MT_DeathMatchAI:
                    return StringTable.GetString(38534);
                case PParam3.PParamData_One.MapType.MT_EventEliteDungeon: return StringTable.GetString(764808); //sv db 에서 해도 되는걸 찾았습니다 일단 신규는 하드코딩
                case PParam3.PParamData_One.MapType.MT_EliteDungeon:
                    return StringTable.GetString(38533);
                case PParam3.PParamData_One.MapType.MT_Occupy:
                    return StringTable.GetString(85062);
                case PParam3.PParamData_One.MapType.MT_RVR:
                    return StringTable.GetString(85061);
                case PParam3.PParamData_One.MapType.MT_Arena: return StringTable.GetString(38535);
                case PParam3.PParamData_One.MapType.MT_GreatBattle: return StringTable.GetString(756895);
                default: return string.Empty;
            }
        }
    }
}
