/*
 * Client-side handling of field raid and union raid boss events: server messages come in through
 * the Received_ methods, each of which usually stops unless the world UI is ready and the game
 * mode is Field or GuildTerritory. Boss event state is kept in the account's BossEventContainer,
 * and ExecuteBossEvent turns that state into alerts, system messages, the raid timer, environment
 * changes and camera shake. Clear results open a result popup and a result button, and a timer of
 * LIMIT_SEC_RESULT_UI tears them down later. The class also keeps the menu's raid badge in step
 * with saved event close times, and tracks union raid HP thresholds in
 * _remainHPDisplayBorderValue. prepare() must run before Req_RaidBossMyHeroDamage, because that
 * method sends through _game_sender.
 */
using System;
using Shared;
using static PParam3.PParamData_One;

namespace PO.Logic
{
    public static class FieldRaid
    {
        /// <summary>
        /// Set only by prepare(); Req_RaidBossMyHeroDamage calls through it with no null check.
        /// </summary>
        private static PO.Network.IGameSender _game_sender = null;

        /// <summary>
        /// Delay passed to startTimer after a clear result is shown; when it runs out, the result
        /// popup, result window and result button are removed.
        /// </summary>
        private const float LIMIT_SEC_RESULT_UI = 300f;


        /// <summary>
        /// Caches the game sender from the network interface. Call it before any damage request is
        /// sent.
        /// </summary>
        public static void prepare()
        {
            _game_sender = PO.Network.Interface.sender<PO.Network.IGameSender>();
        }

        /// <summary>
        /// Only refreshes the raid info window, and only when it is already open. The passed window
        /// is not used.
        /// </summary>
        public static void OpenFieldRaidWindow(PO.UI.WindowBase winbase)
        {
            _RefreshUI();
        }

        /// <summary>
        /// UI 리프레시
        /// </summary>
        private static void _RefreshUI()
        {
            // Before the world UI is ready, the main UI and its windows can't be fetched yet, so
            // the refresh is skipped.
            if( Singleton<PO.UI.Manager>.Instance.IsReadyWorldUI() == false ) {
                return;
            }

            _RefreshFieldRaidWindow();
        }

        /// <summary>
        /// 필드레이드 안내창을 리프레시
        /// </summary>
        private static void _RefreshFieldRaidWindow()
        {
            // Refresh runs only on an existing, active window; a window that is missing or hidden
            // is left alone.
            PO.UI.WinFieldRaidInfo winBase = SingletonMB<World>.Instance.getMainUI().GetWindow<PO.UI.WinFieldRaidInfo>(PO.UI.WinID.FieldRaidInfo);
            if (winBase == null || !winBase.IsActive()) {
                return;
            }
            winBase.Refresh();
        }
        /// <summary>
        /// 보스 이벤트를 요청한다.
        /// </summary>
        /// <param name="callback">응답을 받았을때 실행할 것</param>
        public static void Req_BossEvents(Action callback)
        {
            // Delegates to FieldBoss with the field raid event type, so only field raid events are
            // requested from here.
            FieldBoss.Req_BossEvents(BossEventType.BET_FIELD_RAID, callback);
        }

        /// <summary>
        /// 보스 이벤트 정보를 받았을때
        /// </summary>
        /// <param name="data"></param>
        public static void Received_BossEvent(BossEventData data)
        {
            // 점령이벤트는 여기서 처리하지 않음 Field.cs
            if( PParam.Instance.GetData_BossEventInfo( data.BossEventID ).Type == 1 ) {
                return;
            }

            // The container is updated before the UI-ready check, so account state stays current
            // even when nothing can be shown yet. The returned info is what ExecuteBossEvent acts
            // on.
            BossEventInfo bossEventInfo = Singleton<PO.Account>.Instance.BossEventContainer.EventInfoUpdate( data );

            // From here on, the badge and the event effects need the world UI, so they only run
            // once it is ready.
            if (Singleton<PO.UI.Manager>.Instance.IsReadyWorldUI() == false) {
                return;
            }

            //보스 알림창 배지 갱신
            UpdateBadge(data);

            // 월드맵에서만 보스이벤트 처리
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.Field 
                && SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.GuildTerritory) {
                return;
            }

            // 있다면 실행해~
            ExecuteBossEvent( bossEventInfo, true, data.bBossDead );
        }

        /// <summary>
        /// 이벤트 발동 / 종료를 처리합니다.
        /// </summary>
        /// <param name="info"></param>
        public static void ExecuteBossEvent(BossEventInfo info, bool showEndMessage, bool bossDead)
        {
            // Handles two independent parts. The first part shows a start or end message for this
            // one event. The second part resets the timer, environment and target widget from
            // whichever open raid is on the current map.
            Data_BossEventInfo bossEventPParam = info.PParamData;
            string mapText = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, info.MapPParamID);
            string monsterText = StringTable.GetString((int)PParam._Table_ID.Monster, 0, info.MonsterPParamID);

            BossEventInfo ev;

            //  보스 등장 처리
            if ( info.EventState == BossEventState.Open ) {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(bossEventPParam.StartMessageID, mapText, monsterText);
                string message = string.Format(StringTable.GetString(bossEventPParam.StartMessageID), mapText, monsterText);
                // For field raid and union raid types, the alert is added with doClear set; for
                // other types it is added without it.
                bool doClear = info.EventType == BossEventType.BET_FIELD_RAID || info.EventType == BossEventType.BET_FIELD_UNIONRAID;
                string alramPortraitImagePath;
                Data_BossEventInfo eventInfo = PParam.Instance.GetData_BossEventInfo(info.BossEventID);
                // A per-event portrait path from the event table takes priority; an empty or null
                // path falls back to the fixed boss portrait.
                if( string.IsNullOrEmpty(eventInfo.AlramPortrait) == false ) {
                    alramPortraitImagePath = eventInfo.AlramPortrait;
                } else {
                    alramPortraitImagePath = "Face/Portrait_boss";
                }
                Singleton<PO.UI.Manager>.Instance.AlarmPopupManager.AddFieldBossAlert(message, doClear, alramPortraitImagePath);
            }
            // 보스 종료 처리
            else if (showEndMessage )
            {
                // Only field raid and union raid events get an end message; other types, or a call
                // with showEndMessage false, show nothing here.
                if (info.EventType == BossEventType.BET_FIELD_RAID)
                {
                    Data_BossEventInfo eventInfo = PParam.Instance.GetData_BossEventInfo(info.BossEventID);
                    // For these two event IDs, the message depends on whether the boss died or
                    // fled and includes only the monster name. Every other field raid uses the end
                    // message with both map and monster names.
                    if (eventInfo.ID == 764981 || eventInfo.ID == 764982) {
                        if (bossDead) {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(bossEventPParam.EndMessageID, monsterText);
                        } else {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(bossEventPParam.RunawayMessageID, monsterText);
                        }
                    } else {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(bossEventPParam.EndMessageID, mapText, monsterText);
                    }
                }
                else if (info.EventType == BossEventType.BET_FIELD_UNIONRAID)
                {
                    // Union raids always choose between the end message and the runaway message
                    // from bossDead.
                    if (bossDead)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(bossEventPParam.EndMessageID, monsterText);
                    }
                    else
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(bossEventPParam.RunawayMessageID, monsterText);
                    }
                }
            }

            // 보스 정보가 있는 이벤트 넘어오면 처리
            ev = Singleton<PO.Account>.Instance.BossEventContainer.GetBossEventInfoList().Find(
                v => {
                    // The lookup is not limited to info: any open field or union raid whose map
                    // matches the current map resource ID counts. The first match drives the timer
                    // and environment.
                    if( v.EventState == BossEventState.Open ) {
                        if (v.EventType == BossEventType.BET_FIELD_RAID || v.EventType == BossEventType.BET_FIELD_UNIONRAID ) {
                            return v.MapPParamID == SingletonMB<World>.Instance.CurrentMapResourceID;
                        }
                    }
                    return false;
                }
            );

            // An open raid on this map hides any leftover result button, starts the timer,
            // switches to the event's environment and shakes the camera. Otherwise the timer is
            // hidden and the environment goes back to "Default".
            if( ev != null ) {
                SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigFieldRaidResultButton>().Hide();
                SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigTargetInfo>().CloseBossEvent();
                SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigFieldRaidTimer>().StartTimer(ev);
                SingletonMB<World>.Instance.EnvironmentManager.ChangeEnvironment(ev.PParamData.EnvironmentEvent);
                SingletonMB<CameraAnchor>.Instance.shake("CameraShake_FieldRaid");
            } else {
                // Both branches close the boss entry in the target widget, so a stale boss display
                // is cleared whether a raid starts or ends.
                SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigTargetInfo>().CloseBossEvent();
                SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigFieldRaidTimer>().HideTimer();
                SingletonMB<World>.Instance.EnvironmentManager.ChangeEnvironment("Default");
            }

            // Runs after the widget changes, so the info window and the shared game-mode UI
            // reflect the new state.
            _RefreshUI();
            GameModeCommon.RefreshUI();
        }


        /// <summary>
        /// 보스이벤트의 특정 알림 요청을 받았을때
        /// </summary>
        /// <param name="bossEventID"></param>
        /// <param name="remainSec"></param>
        public static void Received_BossEventMsgNotify(int bossEventID, int remainSec)
        {
            // A timed notice, for example the minutes left before a boss appears or leaves, is
            // shown only in the world map modes. Events of type 1 are skipped further down.
            if (Singleton<PO.UI.Manager>.Instance.IsReadyWorldUI() == false) {
                return;
            }

            // 월드맵에서만 보스이벤트 처리
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.Field && SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.GuildTerritory) {
                return;
            }

            // Map and monster IDs come from the event table row here, not from a live
            // BossEventInfo, so the notice works even without container state.
            Data_BossEventInfo bossEventPParam = PParam.Instance.GetData_BossEventInfo(bossEventID);
            if (bossEventPParam.Type == 1) {
                return;
            }
            string mapText = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, bossEventPParam.MapID);
            string monsterText = StringTable.GetString((int)PParam._Table_ID.Monster, 0, bossEventPParam.MonsterID);
            // Integer division rounds to the nearest minute, with exact halves rounding down, and
            // Floor changes nothing. For example, 89 s gives 118/60 = 1, and 91 s gives 120/60 =
            // 2.
            int min = (int)UnityEngine.Mathf.Floor((remainSec + 29) / 60);
            // Values under 30 s would give 0 minutes, for example 20 s gives 49/60 = 0. The clamp
            // turns this into 1, so the notice never says zero minutes.
            min = Math.Max(min, 1);
            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(bossEventPParam.NoticeMessageID, min, mapText, monsterText);
        }

        /// <summary>
        /// 현재 맵에 있는 레이드 보스의 HP 정보를 받았을때
        /// </summary>
        /// <param name="monsterPParamId"></param>
        /// <param name="curHP"></param>
        /// <param name="maxHP"></param>
        /// <param name="arkandDamage"></param>
        /// <param name="belzabueDamage"></param>
        public static void Received_RaidBossInfo(int monsterPParamId, long curHP, long maxHP, long arkandDamage, long belzabueDamage)
        {
            // Full HP update: it carries the max HP, which the two-argument overload needs before
            // it can do anything.
            if (Singleton<PO.UI.Manager>.Instance.IsReadyWorldUI() == false) {
                return;
            }

            // 월드맵에서만 보스이벤트 처리
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.Field && SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.GuildTerritory) {
                return;
            }

            // 보스 정보가 있는 이벤트 넘어오면 처리
            BossEventInfo ev = Singleton<PO.Account>.Instance.BossEventContainer.FindOpendBossEventInfo(SingletonMB<World>.Instance.CurrentMapResourceID, monsterPParamId);
            // No open event for this map and monster means the HP packet is not for a tracked raid
            // boss, so it is ignored.
            if (ev == null) {
                return;
            }
            // The stored max HP is what the later two-argument updates and the percentage
            // threshold check divide by.
            ev.MonsterMaxHp = maxHP;

            PO.UI.WigTargetInfo widget = SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigTargetInfo>();
            // Union raids show HP as percentage notices through system messages, so the widget's
            // own remaining-HP message is turned off. Other raids keep the widget message.
            if (ev.EventType == BossEventType.BET_FIELD_UNIONRAID) {
                string monsterText = StringTable.GetString((int)PParam._Table_ID.Monster, 0, ev.MonsterPParamID);
                _Process_UnionRaidBoss_RemainHPDisplay(ev, curHP, monsterText);
                widget.SetDisplayRemainHPMessage(false);
            }
            else {
                widget.SetDisplayRemainHPMessage(true);
            }
            widget.SetBossEventInfo(ev, curHP);
        }

        /// <summary>
        /// Short HP update with only the current HP; it reuses the max HP stored by the full
        /// overload.
        /// </summary>
        public static void Received_RaidBossInfo(int monsterPParamId, long curHP)
        {
            if (Singleton<PO.UI.Manager>.Instance.IsReadyWorldUI() == false) {
                return;
            }

            // 월드맵에서만 보스이벤트 처리
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.Field && SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.GuildTerritory) {
                return;
            }

            BossEventInfo ev = Singleton<PO.Account>.Instance.BossEventContainer.FindOpendBossEventInfo(SingletonMB<World>.Instance.CurrentMapResourceID, monsterPParamId);
            // A max HP of 0 or less means no full update has come in yet. Skipping here keeps the
            // percentage check from dividing by zero.
            if (ev == null || ev.MonsterMaxHp <= 0) {
                return;
            }

            PO.UI.WigTargetInfo widget = SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigTargetInfo>();
            if (ev.EventType == BossEventType.BET_FIELD_UNIONRAID) {
                string monsterText = StringTable.GetString((int)PParam._Table_ID.Monster, 0, ev.MonsterPParamID);
                _Process_UnionRaidBoss_RemainHPDisplay(ev, curHP, monsterText);
                widget.SetDisplayRemainHPMessage(false);
            }
            else {
                widget.SetDisplayRemainHPMessage(true);
            }
            widget.SetBossEventInfo(ev, curHP);
        }

        /// <summary>
        /// Builds the field raid clear flow: a simple result popup right away, and a result button
        /// that opens the detailed window. Both are removed after LIMIT_SEC_RESULT_UI.
        /// </summary>
        public static void Received_RaidBossClearInfo(RaidBossResult result)
        {
            if (Singleton<PO.UI.Manager>.Instance.IsReadyWorldUI() == false) {
                return;
            }

            // 월드맵에서만 보스이벤트 처리
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.Field && SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.GuildTerritory) {
                return;
            }

            // 유효하지 않는 데이터면 무시
            if (result.arkandTotalDamage == 0 && result.belzabueTotalDamage == 0)
                return;

            // Both branches read the same constant, so the stay time is the same whether or not
            // the raid was cleared.
            Data_ShareConstant stayTime;

            if (result.isClear) {
                stayTime = PParam.Instance.GetData_ShareConstant(248539);
            }
            else {
                stayTime = PParam.Instance.GetData_ShareConstant(248539);
            }
            // 결과창이 나옴과 동시에 보스의 사라지기 시간 계산
            float time = stayTime.Value * 0.001f;

            // The constant's value is multiplied by 0.001, so 5000 becomes 5 seconds. That time
            // and the callback below are handed to the Field game mode, so the result UI is built
            // inside the callback rather than immediately.
            PO.GameMode.Field gameMode = SingletonMB<World>.Instance.getGameMode<PO.GameMode.Field>();
            gameMode.SetFiueldRaidReusltTime(time);
            gameMode.SetFieldRaidResultCallback(() =>
                {
                    // The event info is looked up again when the callback runs. If the container
                    // no longer has the event, no result UI is built at all.
                    BossEventInfo raidInfo = Singleton<PO.Account>.Instance.BossEventContainer.FindBossEventInfo(result.eventID);
                    if (raidInfo != null)
                    {
                        PO.UI.WorldMainUI mainUI = null;
                        mainUI = Singleton<PO.UI.Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>();
                        if (mainUI == null)
                        {
                            Logger.error("mainUI 가 null");
                            return;
                        }

                        mainUI.GetWindowManager().CloseWindowAll(PO.UI.WinID.PowerSave);

                        // 메뉴가 켜져 있는 경우 메뉴를 닫는다.!
                        if(PO.UI.WigMainMenu.IsMenuOpen ) {
                            PO.UI.WigMainMenu mainMenu = mainUI.WigMainMenu;
                            if(mainMenu != null ) {
                                mainMenu.CloseMainMenu();
                            }
                        }
                        // The popup goes on the TOP layer with order 900. The camera switches to
                        // the dungeon-finish mode centered on the hero while the popup is shown.
                        var et = mainUI.CreateUI<PO.UI.FieldRaidSimpleResult>("UIPrefab_FieldRaidSimpleResult", PO.UI.Manager.Layer.TOP, 900);
                        SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<PO.Account>.Instance.CurrentHeroID, CameraMode.DungeonFinish);
                        SingletonMB<CameraAnchor>.Instance.SetFocusDirectionAtCombatResult(CameraOffset_DungeonFinish.FOCUS_DIRECTION.CENTER);
                        // The popup's close callback undoes the result presentation: it shows the
                        // main UI, labels, quest marks and enemy top root again, and restores the
                        // last camera mode. It also calls enable(false) on the hero controller.
                        et.Show(result, raidInfo, () =>
                        {
                            Singleton<PO.UI.Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().Show();
                            Singleton<PO.UI.Manager>.Instance.UnitLabelManager.ShowAll();
                            Singleton<PO.UI.Manager>.Instance.QuestMarkManager.ShowAll();
                            SingletonMB<World>.Instance.EnemyRootGO.GetComponent<UnitTopRoot>().Activation(true);
                            SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<PO.Account>.Instance.CurrentHeroID, SingletonMB<CameraAnchor>.Instance.getLastCameraMode());
                            Singleton<HeroController>.Instance.enable(false);
                        });

                        // Req_RaidBossMyHeroDamage reads this round and event ID, so they must be
                        // stored before the result button can be pressed.
                        Singleton<PO.Account>.Instance.BossEventContainer.lastRound = result.round;
                        Singleton<PO.Account>.Instance.BossEventContainer.lastEventID = result.eventID;
                        // -1 marks that the player's damage has not been fetched yet.
                        // Received_RaidBossMyHeroDamage replaces it with the server value.
                        Singleton<PO.Account>.Instance.BossEventContainer.lastFieldRaidMyDamage = (long)-1;

                        SingletonMB<World>.Instance.getMainUI().GetWindow<PO.UI.WinFieldRaidResult>(PO.UI.WinID.FieldRaidResult).InitData();
                        // The first press fetches the damage and opens the window from the
                        // response. Later presses, once the damage is stored, open the window
                        // right away.
                        SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigFieldRaidResultButton>().Show(() =>
                        {
                            if (Singleton<PO.Account>.Instance.BossEventContainer.lastFieldRaidMyDamage == -1)
                            {
                            // 보스 기여 랭킹 받아서..
                            Req_RaidBossMyHeroDamage(() =>
                                {
                                    SingletonMB<World>.Instance.getMainUI().GetWindow<PO.UI.WinFieldRaidResult>(PO.UI.WinID.FieldRaidResult).Open(result, raidInfo);
                                });
                            }
                            else
                            {
                                SingletonMB<World>.Instance.getMainUI().GetWindow<PO.UI.WinFieldRaidResult>(PO.UI.WinID.FieldRaidResult).Open(result, raidInfo);
                            }
                        });

                        // After the delay, the popup, window and button are removed whether or not
                        // the player used them.
                        HideSingletonMB<CoroutineDelegate>.Instance.startTimer(LIMIT_SEC_RESULT_UI, delegate ()
                            {
                                _Received_RaidBossClearInfo(mainUI);
                            });

                        // Only a cleared raid announces the defeated boss by name; a failed raid
                        // gets no system message here.
                        if (result.isClear)
                        {
                            Data_Monster monster = PParam.Instance.GetData_Monster(raidInfo.MonsterPParamID);
                            string monsterText = StringTable.GetString((int)PParam._Table_ID.Monster, 0, monster.ID);
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(56201, monsterText);
                        }

                        // 레이드 보스를 잡았으니 메일 다시보내달라고 서버에 요청
                        Mail.RequestGetMailList(() =>
                            {
                                Mail.RefreshBadgeAndButton(false);
                            });
                    }
                });
        }

        /// <summary>
        /// Removes the popup, the detailed result window and the result button that
        /// Received_RaidBossClearInfo created. mainUI is the instance captured when the clear
        /// result arrived.
        /// </summary>
        private static void _Received_RaidBossClearInfo(PO.UI.WorldMainUI mainUI)
        {
            if (mainUI != null)
            {
                mainUI.DestroyUI<PO.UI.FieldRaidSimpleResult>(PO.UI.Manager.Layer.TOP, "UIPrefab_FieldRaidSimpleResult");

                mainUI.GetWindow<PO.UI.WinFieldRaidResult>(PO.UI.WinID.FieldRaidResult).Close(false);

                PO.UI.WigFieldRaidResultButton widget = mainUI.GetWidget<PO.UI.WigFieldRaidResultButton>();
                if (widget != null)
                {
                    widget.Hide();
                }
            }
            else
            {
                Logger.error("mainUI 가 null");
            }
        }

        /// <summary>
        /// Either result argument may be null: each non-null one is passed to SetResultInfo, so
        /// passing both sets the result twice, and the second call uses a null union result and the
        /// isClear flag.
        /// </summary>
        public static void Received_UnionRaidBossClearInfo(UnionRaidBossResult unionResult, RaidBossResult_UnionRaidType union_RaidTypeData)
        {
            if (Singleton<PO.UI.Manager>.Instance.IsReadyWorldUI() == false) {
                return;
            }

            // 월드맵에서만 보스이벤트 처리
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.Field && SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.GuildTerritory) {
                return;
            }

            PO.UI.WorldMainUI mainUI = null;
            mainUI = Singleton<PO.UI.Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>();
            if (mainUI == null)
            {
                Logger.error("mainUI 가 null");
                return;
            }

            // Wrapped in a delegate so the same setup runs now and again each time the result
            // button is pressed, recreating the popup each time.
            Action openUI = delegate()
                {
                    var et = mainUI.CreateUI<PO.UI.UnionRaidResult>("UIPrefab_UnionRaid_Result", PO.UI.Manager.Layer.TOP, 900);
                    AllianceType myAllianceType = AllianceType.None;
                    AllianceType leadAllianceType = AllianceType.None;
                    // 유니온 레이드 결과는  기존과 다르게 승리 팀에 따라 보여지는 순서를 바꾸어 처리 해야 한다.
                    if (Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Arkand)
                    {
                        // With an Arkand account, Arkand becomes the lead type and Belzabue the
                        // other; the Belzabue case is the mirror. Any other alliance leaves both
                        // as None.
                        myAllianceType = AllianceType.Belzabue;
                        leadAllianceType = AllianceType.Arkand;
                    }
                    else if (Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
                    {
                        myAllianceType = AllianceType.Arkand;
                        leadAllianceType = AllianceType.Belzabue;
                    }
                    // The camera ends up in dungeon-finish mode with LEFT focus, unlike the CENTER
                    // focus of the field raid result.
                    if(unionResult != null)
                        et.SetResultInfo(unionResult, myAllianceType, leadAllianceType, unionResult.eventID);
                    if(union_RaidTypeData != null)
                        et.SetResultInfo(null, myAllianceType, leadAllianceType, union_RaidTypeData.eventID, union_RaidTypeData.isClear);

                    SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<PO.Account>.Instance.CurrentHeroID, CameraMode.DungeonFinish);
                    SingletonMB<CameraAnchor>.Instance.SetFocusDirectionAtCombatResult(CameraOffset_DungeonFinish.FOCUS_DIRECTION.LEFT);                    
                };
            // Shown at once, and the button lets the player reopen it.
            openUI();                
            SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigFieldRaidResultButton>().Show(openUI);
           
            // After the delay, the popup and the result button are removed.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(LIMIT_SEC_RESULT_UI, delegate ()
                {
                    _Received_UnionRaidBossClearInfo(mainUI);
                });
            // Resetting the threshold makes the next union raid pick its first HP notice level
            // from scratch.
            _remainHPDisplayBorderValue = -1;
        }


        /// <summary>
        /// Only the union popup and the shared result button are removed; there is no detailed
        /// result window here.
        /// </summary>
        private static void _Received_UnionRaidBossClearInfo(PO.UI.WorldMainUI mainUI)
        {
            if (mainUI != null)
            {
                mainUI.DestroyUI<PO.UI.UnionRaidResult>(PO.UI.Manager.Layer.TOP, "UIPrefab_UnionRaid_Result");               
                PO.UI.WigFieldRaidResultButton widget = mainUI.GetWidget<PO.UI.WigFieldRaidResultButton>();
                if (widget != null)
                {
                    widget.Hide();
                }
            }
            else
            {
                Logger.error("mainUI 가 null");
            }
        }

        /// <summary>
        /// 레이드 보스를 잡은 후에 내가 준 피해 정보를 요청
        /// </summary>
        public static void Req_RaidBossMyHeroDamage(Action callback)
        {
            // Depends on lastEventID and lastRound, which the field raid clear callback stores.
            // The monster ID is read from that event's table row.
            int eventID = Singleton<PO.Account>.Instance.BossEventContainer.lastEventID;
            int monsterPParamID = PParam.Instance.GetData_BossEventInfo(eventID).MonsterID;

            int round = Singleton<PO.Account>.Instance.BossEventContainer.lastRound;

            _game_sender.ReqRaidBossMyHeroDamage(eventID, monsterPParamID, round, callback);
        }

        /// <summary>
        /// 레이드 보스를 잡은 후에 내가 준 피해 정보를 받음
        /// </summary>
        /// <param name="bossPParamID"></param>
        /// <param name="round"></param>
        /// <param name="damage"></param>
        public static void Received_RaidBossMyHeroDamage(int bossPParamID, int round, long damage)
        {
            // The stored damage replaces the -1 sentinel, so later result-button presses open the
            // window without asking the server again.
            Singleton<PO.Account>.Instance.BossEventContainer.lastFieldRaidMyDamage = damage;
        }

        //보스 이벤트 타이머에 배지 사용할때 사용
        public static void UpdateBadge(BossEventData data)
        {
            // A null event leaves the saved badge data unchanged and also skips the badge refresh.
            if (data == null)
            {
                return;
            }
            // An EventID of 0 in the returned entry is treated as having no saved entry for this
            // boss event.
            PO.UI.BadgeManager.EventData eventData = PO.UI.BadgeManager.GetEvents(data.BossEventID);
            // Local close time: now plus the remaining seconds. For example, RemainTime 600 gives
            // a close time ten minutes from now.
            DateTime finishDate = DateTime.Now.AddSeconds(data.RemainTime);
            bool updateData = true;
            // New entry: it is active only if the event is open, and a closed event gets the
            // current time so that it counts as already expired.
            if (eventData.EventID == 0)
            {
                //데이터 업데이트
                eventData.EventID = data.BossEventID;
                eventData.Active = data.BossEventState == BossEventState.Open;
                eventData.CloseTime = data.BossEventState == BossEventState.Open ? finishDate : DateTime.Now;
            }
            //오픈 되기전 -> updateData = false
            //변경 되었다 -> CloseTime 변경. Active true
            //닫히기전 -> Active = false
            else if (DateTime.Compare(DateTime.Now, eventData.CloseTime) < 0)
            {
                // A saved entry whose close time has not passed yet is kept as is, even if the
                // incoming state differs.
                updateData = false;
            }
            else if (data.BossEventState == BossEventState.Open)
            {
                // The saved close time has passed and the event is open again, so it is turned
                // back on with the new close time.
                eventData.Active = true;
                eventData.CloseTime = finishDate;
            }
            else
            {
                eventData.Active = false;
            }

            // The entry is written to BadgeManager and saved only when it changed.
            if (updateData)
            {
                PO.UI.BadgeManager.AddEvents(eventData);
                PO.UI.BadgeManager.SaveEvents();
            }

            // The badge is refreshed even when nothing was saved, so an expired close time still
            // clears it.
            RefreshBadge();
        }

        public static void RefreshBadge()
        {
            // The badge is New if any saved event is active and its close time is still in the
            // future, and Hide otherwise.
            bool isActiveBossEvent = PO.UI.BadgeManager.GetEventList().Exists(v => v.Active && DateTime.Compare(v.CloseTime, DateTime.Now) > 0);
            //월드 씬이 활성화가 되지 않을경우 처리 무시
            if (SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.getMainUI() == null)
            {
                return;
            }
            //배지 갱신
            PO.UI.WigMainMenu m = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
            // With no main menu widget, the badge state is computed but not shown.
            if(m != null)
            {
                m.SetRaidBadge(isActiveBossEvent ? PO.UI.BadgeState.New : PO.UI.BadgeState.Hide);
            }
        }

        /// <summary>
        /// 연합 보스 레이드에서는 보스 체력이 퍼센트로 표시된다.
        /// 본 함수는 표시해야 하는 기준 값을 체크해서 메세지를 띄워준다.
        /// </summary>
        private static void _Process_UnionRaidBoss_RemainHPDisplay(BossEventInfo raidInfo, Int64 curHP, string bossName)
        {
            // 최초엔 지정된 기준값중 가장 높은 값에 도달했는지 체크해서 표시해야 할 상태를 설정한다.
            float curHpPercent = ((float)curHP / (float)raidInfo.MonsterMaxHp) * 100f;
            // -1 means no threshold is armed. The loop picks the last entry, in list order, that
            // is below the current percentage. With the list {25, 50, 75} and 80% HP, that is 75.
            if (_remainHPDisplayBorderValue == -1) {
                // If no entry is below the current percentage, the value stays -1, so no notice
                // can fire and the search runs again on the next update.
                for (int i = 0; i < Config.UnionRaidBossRemainHPBorderList.Count; i++) {
                    if (Config.UnionRaidBossRemainHPBorderList[i] < curHpPercent) {
                        _remainHPDisplayBorderValue = Config.UnionRaidBossRemainHPBorderList[i];
                    }
                }
            }

            // Example: threshold 75 and HP drops to 74.5%, so the notice shows 75 and the
            // threshold is reset. The next update, say at 70%, arms 50.
            if (curHpPercent <= _remainHPDisplayBorderValue) {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(56189, bossName, _remainHPDisplayBorderValue);
                // Resetting after a notice means each threshold is announced once, and the next
                // call chooses a lower one.
                _remainHPDisplayBorderValue = -1;
            }
        }

        /// <summary>
        /// Shared across HP updates and union raid results. -1 means no threshold is armed.
        /// </summary>
        private static int _remainHPDisplayBorderValue = -1;
    }
} // namespace PO.Logic
