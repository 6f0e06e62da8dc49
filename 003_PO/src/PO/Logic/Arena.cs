/*
 * Client-side handling of team arena matches: asking to join a match, reacting to server messages
 * while one runs, and resyncing state on demand. The Received_* methods take server data and push
 * it into the account's ArenaContainer, the current PO.GameMode.Arena instance, strategy gimmicks
 * and the arena widgets, and several of them return early when the widget or game mode they need
 * is absent. Requests to the game server go through _gameSender, which prepare sets, and show a
 * network-wait indicator until the reply arrives. Crown ownership is driven through
 * Received_Gimmick_HitUpdate, which Req_SyncArena also calls to replay the current owner.
 */
using ZENMERO;
namespace PO.Logic
{
    using BuffData = Shared.BuffData;
    using PO.GameMode;
    using PO.Network;
    using PO.UI;
    using PParam3;
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.Text;

    public static class Arena
    {
        /// <summary>
        /// Stays null until prepare runs, so Req_Obj_Handling_Action and Req_SyncArena would
        /// dereference null if called earlier.
        /// </summary>
        private static IGameSender _gameSender = null;

        /// <summary>
        /// Must run once before any request in this class that uses the game sender.
        /// </summary>
        public static void prepare()
        {
            _gameSender = Interface.sender<IGameSender>();
        }

        /// <summary>
        /// Builds an arena matching group for the given map through MultiMatch; the success
        /// callback only runs if group creation succeeds.
        /// </summary>
        public static void Req_MatchingArena(PParamData_One._ID_Map mapId, Action sucessCallback)
        {
            MultiMatch.Req_MatchingGroup_Create(PParamData_One.MapType.MT_Arena, (int) mapId, false, delegate (Error_GroupMatching errorResult) {
                // On any error the callback is skipped silently, so the caller gets no
                // notification of failure.
                if (errorResult != Error_GroupMatching.SUCCESS)
                {
                    return;
                }
                // The main menu is closed before the caller's callback runs, so the callback sees
                // the menu already gone.
                if (SingletonMB<World>.Instance.getMainUI().WigMainMenu != null)
                {
                    SingletonMB<World>.Instance.getMainUI().WigMainMenu.CloseMainMenu();
                }
                if (sucessCallback != null)
                {
                    sucessCallback();
                }
            });
        }

        /// <summary>
        /// Safe to call at any time: it does nothing without a world or main UI, and refreshes the
        /// arena window only while it is open and active.
        /// </summary>
        public static void RefreshArenaUI()
        {
            if (SingletonMB<World>.Instance == null)
            {
                return;
            }
            if (SingletonMB<World>.Instance.getMainUI() == null)
            {
                return;
            }
            WinArena window = SingletonMB<World>.Instance.getMainUI().GetWindow<WinArena>(WinID.Arena);
            if ((window != null) && window.IsActive())
            {
                window.RefreshUI();
            }
        }

        /// <summary>
        /// Does not enter the arena right away: it stores a callback that the receiver runs once
        /// the server reports that loading is complete, handing it the hero data.
        /// </summary>
        public static void Received_EnterArena(string ip, int port, int zone_idx, byte mapType, long hero_idx, int unit_idx, List<HeroSimpleData2> arkHero, List<HeroSimpleData2> belHero)
        {
            SingletonMB<MessageBoxManager>.Instance.Clear();
            // Player info is seeded from both team lists before the loading screen is shown, so
            // the loading view and later score updates find the entries.
            GameReceiver.Send_ServerLoadCompleteCallback = delegate (HeroData hero_data) {
                Singleton<PO.Account>.Instance.ArenaContainer.InitPlayerInfo(arkHero, belHero);
                ArenaLoadingData data2 = new ArenaLoadingData {
                    TeamData_Arkand = arkHero,
                    TeamData_Belzabue = belHero
                };
                SingletonMB<Loading>.Instance.Show(Loading.Type.Arena, true, data2);
                // Loading steps are registered at 0, 20, 40, 60 and 90 percent, each with its own
                // text-table line.
                SingletonMB<Loading>.Instance.AddLoadingInfo("0%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_1));
                SingletonMB<Loading>.Instance.AddLoadingInfo("20%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_2));
                SingletonMB<Loading>.Instance.AddLoadingInfo("40%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_3));
                SingletonMB<Loading>.Instance.AddLoadingInfo("60%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_4));
                SingletonMB<Loading>.Instance.AddLoadingInfo("90%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_5));
                // Enters the arena map without sending another request, because the server has
                // already placed the hero; the completion callback is empty.
                Map.prepareEnterMultiMapWithoutRequest(PParamData_One._ID_Map.WM_Arena, PO.GameMode.Type.Arena, hero_idx, unit_idx, hero_data, delegate {
                });
            };
        }

        /// <summary>
        /// Applies a mid-match snapshot: team scores and per-hero results first, then recalibrates
        /// the local hero.
        /// </summary>
        public static void Received_Arena_PlayingInfo(List<ArenaResult> result_datas)
        {
            WigArenaPlayInfo widget = SingletonMB<World>.Instance.getMainUI().GetWidget<WigArenaPlayInfo>();
            if (widget == null)
            {
                return;
            }
            // Each result entry carries one alliance's score and its heroes; every hero entry
            // updates the matching player in ArenaContainer.
            for (int i = 0; i < result_datas.Count; i++)
            {
                widget.SetScore((AllianceType) result_datas[i].AllianceType, result_datas[i].Score);
                for (int j = 0; j < result_datas[i].ArenaHeroList.Count; j++)
                {
                    ArenaHeroResult data = result_datas[i].ArenaHeroList[j];
                    Singleton<PO.Account>.Instance.ArenaContainer.UpdatePlayerInfo(data);
                }
            }
            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
            if (!Ref.check(mainHero))
            {
                return;
            }
            // The hero's current level, exp, beyond-exp and awaken values are saved before the
            // level is overwritten; reversing these steps would store the calibrated level instead
            // of the real one.
            PO.GameMode.Arena gameMode = SingletonMB<World>.Instance.getGameMode<PO.GameMode.Arena>();
            if (gameMode != null)
            {
                gameMode.SetEnterPriviousLevelAndExp(mainHero.get().getLevel(), mainHero.get().getExp(), mainHero.get().getBeyondExp(), Singleton<PO.Account>.Instance.AwakenData.AwakenLevel, Singleton<PO.Account>.Instance.AwakenData.AwakenExp);
            }
            // The hero is forced to the fixed arena level and given full HP, then the portrait and
            // exp widgets are redrawn to show the change.
            mainHero.get().setLevel(SharedConstants.RVR_ARENA_CALIBRATE_LEVEL, true);
            mainHero.get().resetHP();
            WigHeroPortrait widget2 = SingletonMB<World>.Instance.getMainUI().WigHeroPortrait;
            if (widget2 != null)
            {
                widget2.refreshLevel(mainHero);
                widget2.ModifyHpBar(mainHero.get().getHP(), mainHero.get().getMaxHP());
            }
            WigExpAndPhoneInfo info3 = SingletonMB<World>.Instance.getMainUI().WigExpAndPhoneInfo;
            if (info3 != null)
            {
                info3.refreshHeroExp(mainHero);
            }
        }

        /// <summary>
        /// Routes a server phase change to the matching game-mode method, passing along the seconds
        /// left in that phase.
        /// </summary>
        public static void Received_Arena_Progress_State(Shared.Arena_ModeState nState, int nRemainSec)
        {
            // The cast yields null outside arena mode, and the update is then ignored.
            PO.GameMode.Arena gameMode = SingletonMB<World>.Instance.getGameMode() as PO.GameMode.Arena;
            if (gameMode == null)
            {
                return;
            }
            switch (nState)
            {
                case Shared.Arena_ModeState.EnterWaiting:
                    gameMode.enterWaiting(nRemainSec);
                    break;

                case Shared.Arena_ModeState.PlanReadying:
                    gameMode.readyGame(nRemainSec);
                    break;

                case Shared.Arena_ModeState.StartGameing:
                    gameMode.startGame(nRemainSec);
                    break;

                case Shared.Arena_ModeState.GameEnding:
                    gameMode.ending(nRemainSec);
                    break;

                case Shared.Arena_ModeState.GameEnd:
                    gameMode.endGame(nRemainSec);
                    break;

                // None is an expected value and is ignored without logging.
                case Shared.Arena_ModeState.None:
                    break;

                // Any other state value is logged as an error and otherwise ignored.
                default:
                    Logger.error("잘못된 팀배틀모드 진행상황 업데이트가 날라왔다. state : {0}", new object[] { nState });
                    break;
            }
        }

        /// <summary>
        /// The byte from the server is cast straight to AllianceType; nothing happens if the
        /// play-info widget is not present.
        /// </summary>
        public static void Received_ArenaScore(byte alliance_type, int Score)
        {
            WigArenaPlayInfo widget = SingletonMB<World>.Instance.getMainUI().GetWidget<WigArenaPlayInfo>();
            if (widget == null)
            {
                return;
            }
            widget.SetScore((AllianceType) alliance_type, Score);
        }

        /// <summary>
        /// Ends the match on the client, either by showing the result window or by reporting that
        /// the match did not go ahead.
        /// </summary>
        public static void Received_Arena_Result(string guid_matchid, List<ArenaResult> result_datas, int playTimeSec)
        {
            PO.GameMode.Arena gameMode;
            // View mode is closed before the game-mode check, so it is closed even when the packet
            // arrives outside the arena.
            Singleton<PO.UI.Manager>.Instance.CloseViewMode();
            gameMode = SingletonMB<World>.Instance.getGameMode<PO.GameMode.Arena>();
            if (gameMode == null)
            {
                Logger.error("팀전투 결과패킷이 왔는데 지금 게임모드가 팀전투가 아니고 : {0} 이다.", new object[] { SingletonMB<World>.Instance.getCurrentGameModeType() });
                return;
            }
            // If any result entry has ClearType 9, a notice is shown instead of the result window
            // and the match is flagged invalid.
            if (result_datas.Exists(x => x.ClearType == 9))
            {
                MessageBox box2 = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                string desc = string.Empty;
                // The notice text depends on whether the mode had reached its ready phase.
                if (gameMode.IsReadyGame)
                {
                    desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MODE_START_CANCEL);
                }
                else
                {
                    desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MODE_START_CALCEL_TIMEOVER);
                }
                box2.setTitleAndDesc(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), desc);
                // Both the OK button and the escape touch return the player to the last field map,
                // so the notice cannot be dismissed without leaving.
                box2.setButtonInfo(MessageBox.ButtonType._1, delegate {
                    Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo, null);
                });
                box2.SetCallbackTouchEscape(delegate {
                    Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo, null);
                });
                // Marks the game mode so that it knows this result invalidated the match.
                gameMode.RecvInvalidGame = true;
            }
            else
            {
                // The dungeon-end UI is hidden before the result window opens.
                WorldMainUI uIBase = Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>();
                if (uIBase != null)
                {
                    uIBase.HideUIWhenDungeonEnd();
                }
                WinArenaResult window = SingletonMB<World>.Instance.getMainUI().GetWindow<WinArenaResult>(WinID.ArenaResult);
                // The window is opened before SetResult fills it with the match id, per-team
                // results and play time.
                window.Open(WinID.NONE, true, 0, false);
                window.SetResult(guid_matchid, result_datas, playTimeSec);
            }
        }

        /// <summary>
        /// Applies a strategy-gimmick interaction reported by the server: the gimmick always
        /// handles the event, and the hero controller is only involved when the acting unit is the
        /// local hero.
        /// </summary>
        public static void Received_Obj_Handling_Action(int unitIdx, int gimmickIdx, int gimmickPParamId, Obj_Handing_Action actionType)
        {
            bool isMyHero = unitIdx == Singleton<PO.Account>.Instance.CurrentUnitIdx;
            Gimmick_Strategy gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(gimmickIdx, gimmickPParamId);
            gimmick.HandleEvent(unitIdx, actionType);
            // START needs nothing beyond the gimmick's own handling; CANCEL and COMPLATE end the
            // local hero's research action.
            if (actionType != Obj_Handing_Action.START)
            {
                if (actionType == Obj_Handing_Action.CANCEL)
                {
                    if (isMyHero)
                    {
                        Singleton<HeroController>.Instance.CancelResearch();
                    }
                }
                else if ((actionType == Obj_Handing_Action.COMPLATE) && isMyHero)
                {
                    Singleton<HeroController>.Instance.CompleteResearch();
                }
            }
        }

        /// <summary>
        /// Updates a strategy gimmick's hit points, then sets the arena crown holder from the
        /// result.
        /// </summary>
        public static void Received_Gimmick_HitUpdate(int gimmickIdx, int gimmickPparamId, int unitIdx, int addHitPoint, int currHitPoint)
        {
            Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(gimmickIdx, gimmickPparamId).HitPointUpdate(unitIdx, addHitPoint, currHitPoint);
            PO.GameMode.Arena gameMode = SingletonMB<World>.Instance.getGameMode() as PO.GameMode.Arena;
            if (gameMode == null)
            {
                return;
            }
            // A hit point value of 0 gives the crown to the hero of unitIdx; for example, a call
            // with unitIdx 5 and currHitPoint 0 sets hero 5's HeroIdx as crown holder, while
            // currHitPoint 100 clears the holder.
            if (currHitPoint == 0)
            {
                UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unitIdx);
                if (!Ref.check(unit))
                {
                    return;
                }
                HeroRef ref3 = unit.asHero();
                if (!Ref.check(ref3))
                {
                    return;
                }
                gameMode.SetCrownHero(ref3.get().HeroIdx);
            }
            else
            {
                gameMode.ResetCrownHero();
            }
        }

        /// <summary>
        /// Forwards the gimmick state (acting unit, faction, handling state, remaining seconds)
        /// straight to the gimmick.
        /// </summary>
        public static void Received_Obj_StateUpdate(int gimmickIdx, int gimmickPParamId, int unitIdx, PParamData_One.FactionGroupType factionType, Obj_Handing_State handingState, int remainSec)
        {
            Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(gimmickIdx, gimmickPParamId).StateUpdate(unitIdx, factionType, handingState, remainSec);
        }

        /// <summary>
        /// Asks the server to start, cancel or complete an interaction with a gimmick, sending the
        /// local hero's x and z position with the request.
        /// </summary>
        public static void Req_Obj_Handling_Action(int gimmickIdx, int gimmickPParamId, Obj_Handing_Action actionType, Action<ErrorResult> callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            Unit unit = SingletonMB<World>.Instance.getMainHero().get();
            // Reads the position through getMainHero without a check, so a main hero must exist
            // when this is called.
            _gameSender.Req_Obj_Handling_Action(gimmickIdx, gimmickPParamId, actionType, unit.getPosition().x, unit.getPosition().z, delegate (ErrorResult errorResult) {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                // Two known failures push a system message to the player; other errors pass
                // through without a message.
                if (errorResult != ErrorResult.SUCCESS)
                {
                    if (errorResult == ErrorResult.FAILED_HANDING_OTHERCHAR_USEING)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(0x1a12a, new object[0]);
                    }
                    else if (errorResult == ErrorResult.FAILED_MODE_NOT_STARTING)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(0x1c0dc, new object[0]);
                    }
                }
                // The callback gets every result, including success and failures that showed a
                // message.
                if (callback != null)
                {
                    callback(errorResult);
                }
            });
        }

        /// <summary>
        /// Moves a unit to a server-given position and direction; missing units are skipped.
        /// </summary>
        private static void _setPositionForce(int unitIdx, UnityEngine.Vector3 pos, UnityEngine.Vector3 dir)
        {
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unitIdx);
            if (!Ref.check(unit))
            {
                return;
            }
            unit.get().setPosition(pos, true);
            unit.get().setDirection(dir, true);
            // For the local hero the movement stop is also sent, and the camera is re-bound to the
            // hero, focusing on its head bone, and its update is re-enabled.
            if (SingletonMB<World>.Instance.isMyHero(unit))
            {
                WorldSync.sendMoveStop();
                SingletonMB<CameraAnchor>.Instance.setFollowTarget(unit.asHero(), true);
                SingletonMB<CameraAnchor>.Instance.setDofFocus(unit.get().getCachedBone("Head"));
                SingletonMB<CameraAnchor>.Instance.enableUpdate();
            }
        }

        /// <summary>
        /// Requests a full arena state snapshot, guarded by world load, the SyncArena packet lock
        /// and the current mode type.
        /// </summary>
        public static void Req_SyncArena()
        {
            if (SingletonMB<World>.Instance == null)
            {
                return;
            }
            if (!SingletonMB<World>.Instance.LoadCompleted)
            {
                return;
            }
            // Returns while a previous sync request is still pending, so at most one runs at a
            // time.
            if (Singleton<PO.Network.PacketChecker>.Instance.IsLock(PO.Network.PacketCheckType.SyncArena))
            {
                return;
            }
            // The lock is taken after the mode check, and only the response unlocks it.
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != PO.GameMode.Type.Arena)
            {
                return;
            }
            Singleton<PO.Network.PacketChecker>.Instance.ForceLock(PO.Network.PacketCheckType.SyncArena);
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            // The reply gives phase, remaining time, the crown owner's unit index and both team
            // scores.
            _gameSender.Req_SyncArena(delegate (Shared.Arena_ModeState modeState, int remainTime, int owner, int scoreA, int scoreB) {
                if (!SingletonMB<World>.Instance.LoadCompleted)
                {
                    return;
                }
                Singleton<PO.Network.PacketChecker>.Instance.UnLock(PO.Network.PacketCheckType.SyncArena);
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                WigArenaPlayInfo widget = SingletonMB<World>.Instance.getMainUI().GetWidget<WigArenaPlayInfo>();
                // The crown marker is cleared first and set again only if a hero matching the
                // owner is found below.
                if (widget != null)
                {
                    widget.SetCrown(AllianceType.None);
                }
                List<HeroRef> allHeroes = Singleton<UnitManager>.Instance.getAllHeroes();
                for (int i = 0; i < allHeroes.Count; i++)
                {
                    if (!Ref.check(allHeroes[i]))
                    {
                        continue;
                    }
                    // The owner's hero sets the crown marker to its alliance; every other valid
                    // hero loses the crown buff, so only the owner can keep it.
                    if (allHeroes[i].get().UnitIdx == owner)
                    {
                        if (widget != null)
                        {
                            widget.SetCrown(allHeroes[i].get().GetAllianceType());
                        }
                    }
                    else
                    {
                        PO.Buff.Manager buffManager = allHeroes[i].get().getBuffManager();
                        if (buffManager != null)
                        {
                            buffManager.deactivate(PParamData_One._ID_Buff.BUFF_Arena_Crown, 0);
                        }
                    }
                }
                // The crown gimmick state is replayed through Received_Gimmick_HitUpdate with
                // fixed gimmick ids.
                if (SingletonMB<World>.Instance.getGameMode() is PO.GameMode.Arena)
                {
                    HeroRef mainHero = Singleton<UnitManager>.Instance.getAllHeroes().Find(x => x.get().UnitIdx == owner);
                    if (!Ref.check(mainHero))
                    {
                        // With no owning hero found, the call passes hit points 100, which clears
                        // the crown holder.
                        Received_Gimmick_HitUpdate(1, 0x2956a, 0, 0, 100);
                    }
                    else
                    {
                        // With an owner, hit points 0 make that hero the crown holder, and the
                        // crown buff is added again with level 1, one stack and LeftTime 0.
                        Received_Gimmick_HitUpdate(1, 0x2956a, owner, 0, 0);
                        BuffData data = new BuffData {
                            CasterObjIdx = mainHero.get().UnitIdx,
                            BuffPParamID = 0x2962d,
                            LeftTime = 0,
                            Level = 1,
                            SkillPParamID = 0x2962e,
                            SkillEffectPParamID = 0x2962f,
                            StackCount = 1
                        };
                        PO.Buff.Manager.AddBuff(mainHero.asUnit(), data);
                    }
                }
                // The remaining time restarts the match timer shown in the play-info widget.
                WigArenaPlayInfo info2 = SingletonMB<World>.Instance.getMainUI().GetWidget<WigArenaPlayInfo>();
                if (info2 != null)
                {
                    info2.StartTimer(remainTime);
                }
                // scoreA is applied to alliance value 1 and scoreB to alliance value 2.
                Received_ArenaScore(1, scoreA);
                Received_ArenaScore(2, scoreB);
            });
        }

        /// <summary>
        /// Only disconnects matter: the hero is logged out in the party list, while Connect and
        /// Ghost change nothing.
        /// </summary>
        public static void Receive_Arena_PlayerConnectState(long heroIdx, ConnectState state)
        {
            WigSimplePartyMemeberList widget = SingletonMB<World>.Instance.getMainUI().GetWidget<WigSimplePartyMemeberList>();
            if (widget == null)
            {
                return;
            }
            switch (state)
            {
                case ConnectState.Connect:
                case ConnectState.Ghost:
                    break;

                case ConnectState.DisConnect:
                    widget.Logout(heroIdx);
                    break;
            }
        }

        /// <summary>
        /// Checks that the team battle content is open before a matching group may be created.
        /// </summary>
        public static bool Check_MatchingGroupCreate()
        {
            string matchingName = MultiMatch.GetMatchingName(PParamData_One.MapType.MT_Arena);
            // When closed, a system message naming the arena matching is shown and false is
            // returned.
            if (!Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.TeamBattle, true))
            {
                string msg = StringTable.GetString(0x4d78b, new object[] { matchingName });
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(msg, "", true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each entry is applied in list order; an empty list does nothing.
        /// </summary>
        public static void Sync_ObjectPosData(List<PosSyncData> syncDatas)
        {
            for (int i = 0; i < syncDatas.Count; i++)
            {
                // Positions come as separate X and Z values and the direction as a byte angle,
                // both converted to vectors before being applied.
                _setPositionForce(syncDatas[i].ObjectIDX, Utility.ConvertPos_XZToVector(syncDatas[i].PosX, syncDatas[i].PosZ), Utility.ConvertDir_ByteToVector(syncDatas[i].DirAngle));
            }
        }
    }
}
