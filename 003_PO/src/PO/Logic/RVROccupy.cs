/*
 * Connects the client to the server for the occupation (RVR occupy) mode. Req_ methods send
 * requests through the shared IGameSender and react in their callbacks; Received_ methods apply
 * server pushes to gimmicks, the active game mode and UI widgets. prepare must run before any Req_
 * method, because it fills the only static field. Most other state lives in singletons: the
 * World's current game mode (cast to GameMode.RVR or GameMode.RVROccupy), GimmickManager lookups
 * keyed by gimmick index plus PParam id, and Account for the local unit, hero and faction. Entry
 * starts at Received_EnterOccupy, which installs a load-complete callback; in the tutorial mode
 * bomb attacks are simulated locally instead of sent.
 */
using UnityEngine;
using PO.Network;
using PO;
using PO.Skill;
using PO.UI;
using System.Collections.Generic;
using System;
using ZENMERO;

namespace PO.Logic
{
    public static class RVROccupy
    {
        /// <summary>
        /// Sender used by every request method in this class. It stays null until prepare runs, so
        /// a Req_ call made earlier throws a null reference.
        /// </summary>
        private static IGameSender _gameSender;

        //------------------------------------------------------------------------------------------------------------------
        public static void prepare()
        {
            // Resolves the game sender once from Interface; later calls simply replace the stored
            // reference.
            RVROccupy._gameSender = Interface.sender<IGameSender>();
        }

        #region 서버 통신관련

        //------------------------------------------------------------------------------------------------------------------
        public static void Req_MatchingGroup_Create(Action sucessCallback)
        {
            // Only a SUCCESS result is acted on. Any other result does nothing here, so the main
            // menu stays open and sucessCallback is never invoked.
            MultiMatch.Req_MatchingGroup_Create(PParam3.PParamData_One.MapType.MT_Occupy, 84463, false, (errorResult) =>
            {
                if (errorResult == Shared.Error_GroupMatching.SUCCESS)
                {
                    // getMainUI is assumed non-null here; only the main-menu widget itself is
                    // null-checked before closing it.
                    if (SingletonMB<World>.Instance.getMainUI().WigMainMenu != null)
                        SingletonMB<World>.Instance.getMainUI().WigMainMenu.CloseMainMenu();

                    // The caller's callback runs after the menu closes and only on success.
                    if (sucessCallback != null)
                        sucessCallback();
                }
            });
        }
        //------------------------------------------------------------------------------------------------------------------
        public static void Received_EnterOccupy(string ip, int port, byte mapType, long hero_idx, int unit_idx, Shared.Guild_Contents contents)
        {
            // Any open message boxes are cleared before the entry callback is installed.
            SingletonMB<MessageBoxManager>.Instance.Clear();
            // The guild-occupy flag is written on the account right away, before loading starts.
            // It is true only for Guild_Contents.Occupy and false for every other contents value.
            Singleton<PO.Account>.Instance.GuildWarContainer.IsGuildOccupyMode = contents == Shared.Guild_Contents.Occupy;

            // Entry is deferred. Nothing loads yet; the stored callback runs when the server
            // reports load completion and supplies the hero data. Another entry before then
            // overwrites it.
            GameReceiver.Send_ServerLoadCompleteCallback = (Shared.HeroData hero_data) =>
            {
                // The game mode type is derived from the raw mapType byte after casting it to the
                // map-type enum.
                GameMode.Type gameMode_Type = GameModeCommon.GetGameModeType((PParam3.PParamData_One.MapType)mapType);

                // Map choice: Occupy contents go to WM_Guild_RVR, and anything else goes to
                // WM_RVR_02. The initial value already equals the else branch.
                PParam3.PParamData_One._ID_Map mapIDType = PParam3.PParamData_One._ID_Map.WM_RVR_02;
                if (contents == Shared.Guild_Contents.Occupy)
                    mapIDType = PParam3.PParamData_One._ID_Map.WM_Guild_RVR;
                else
                    mapIDType = PParam3.PParamData_One._ID_Map.WM_RVR_02;
                // The loading screen is told the destination map id so it can show the right
                // target before map entry begins.
                NormalLoadingData d = new NormalLoadingData();
                d.DestinationMapID = (int)mapIDType;
                SingletonMB<Loading>.Instance.Show(Loading.Type.Normal, true, d);

                // 입장하면 무조건 이 값을 초기화해줘야한다.
                MultiMatchContainer.OccupyPreEnterProcessing = false;
                // Enters the map without sending a new request, using the server-supplied hero and
                // unit indices plus the hero data from the callback. The completion action is
                // empty.
                Map.prepareEnterMultiMapWithoutRequest(mapIDType, gameMode_Type, hero_idx, unit_idx, hero_data, () => { });
            };
        }
        // 미니맵에 빨간 유닛을 보여줘라!
        public static void Received_Occupy_Update_Red_Unit(int unit_idx, bool bShow)
        {
            // The base mode is fetched first so its Type can be checked before casting. Updates
            // that arrive in any other mode are silently ignored.
            GameMode.Base baseGM = SingletonMB<World>.Instance.getGameMode();

            if (baseGM.Type != GameMode.Type.RVROccupy)
                return;

            // The cast is safe after the RVROccupy type check only because the RVROccupy mode type
            // is handled by a GameMode.RVR object; otherwise gameMode_RVR would be null.
            GameMode.RVR gameMode_RVR = baseGM as GameMode.RVR;

            // The enemy marker is shown with 5f here, whereas Received_Obj_Handling_Action passes
            // 9999f when an enemy starts handling a gimmick.
            if (bShow)
                gameMode_RVR.ShowMinimapObject_EnemyUnit(unit_idx, 5f);
            else
                gameMode_RVR.HideMinimapObject_EnemyUnit(unit_idx);
        }
        //------------------------------------------------------------------------------------------------------------------
        public static void RefreshBadge()
        {
            // Returns quietly when the world or its main UI is missing, for example outside the
            // world scene.
            if (SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.getMainUI() == null)
                return;

            // The world main UI is fetched from the UI manager, separately from the World null
            // check above.
            WorldMainUI z_mainUIBase = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();

            if (z_mainUIBase == null)
                return;

            // The RVR badge mirrors the badge of the DungeonSelectChallenge window. If that window
            // doesn't exist, the flag stays false and the badge is hidden.
            bool isNoticeCatapult = false;
            WinDungeonSelect z_winDungeonSelect = z_mainUIBase.GetWindow<WinDungeonSelect>(WinID.DungeonSelectChallenge);
            if (z_winDungeonSelect != null)
                isNoticeCatapult = z_winDungeonSelect.IsActiveBadge();

            WigMainMenu z_wigMainMenu = z_mainUIBase.WigMainMenu;
            // Without the main menu there is nowhere to show the badge, so the computed state is
            // dropped.
            if (z_wigMainMenu == null)
                return;

            // Only two states are used: New when the window reports an active badge, Hide
            // otherwise.
            if (isNoticeCatapult)
                z_wigMainMenu.SetRVRBadge(BadgeState.New);
            else
                z_wigMainMenu.SetRVRBadge(BadgeState.Hide);
        }
        //------------------------------------------------------------------------------------------------------------------
        public static void Received_DragonBloodPoint(PParam3.PParamData_One.FactionGroupType factionType, int point)
        {
            // Neither the world nor the mode is null-checked; this assumes an RVROccupy mode is
            // active when the point update arrives.
            SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>().DragonPointUpdate(factionType, point);
        }
        //------------------------------------------------------------------------------------------------------------------
        public static void Received_Gimmick_HitUpdate(int gimmickIdx, int gimmickPParamId, int unitIdx, int addHitPoint, int currHitPoint)
        {
            // Both guards log and drop the update instead of throwing when the managers are
            // missing.
            if (Singleton<GimmickManager>.Instance == null)
            {
                Logger.error("GimmickManager.Instance = null 인데 Received_Gimmick_HitUpdate가 왔다.");
                return;
            }
            if (SingletonMB<World>.Instance == null)
            {
                Logger.error("World.Instance = null인데 Received_Gimmick_HitUpdate가 왔다.");
                return;
            }

            // Gimmicks are looked up by both their instance index and their PParam id; a mismatch
            // in either gives null.
            var z_Gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(gimmickIdx, gimmickPParamId);
            if (z_Gimmick == null)
            {
                Logger.error("점령전 기믹리스트에 없는 기믹검색함, idx:{0}/PParamId:{1}", gimmickIdx, gimmickPParamId);
                return;
            }

            // The hit point is applied for every gimmick type before the AncientPower branch, so
            // it is stored even if the mode check below fails.
            z_Gimmick.HitPointUpdate(unitIdx, addHitPoint, currHitPoint);

            // 고대의 힘인 경우 실제 버프 여부와 상관이 없으므로 별도로 체크한다.
            // 고대의 힘의 경우 hit포인트의 음수/양수로 체크한다. 0이상이면 활성화, 음수인경우는 비활성화다.
            if (z_Gimmick.GetGimmickType() == GimmickType.AncientPower)
            {
                // A null result means the current mode isn't RVROccupy. The ancient-power
                // bookkeeping is then skipped and logged, but the hit point above has already been
                // applied.
                GameMode.RVROccupy gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>();

                if (gameMode == null)
                {
                    Logger.error("Received_Gimmick_HitUpdate가 왔는데 World의 게임모드가 GameMode.RVR_Occupy가 아니다({0})", SingletonMB<World>.Instance.getCurrentGameModeType());
                    return;
                }

                // Only a strictly positive currHitPoint counts as active. A value of 0 takes the
                // removal branch, so currHitPoint 5 adds the gimmick and 0 or -1 removes it.
                if (currHitPoint > 0)
                {
                    // Adding registers the gimmick with the mode, pushes a system message, and
                    // plays the spawn sound at the main hero's position if the hero reference is
                    // valid.
                    gameMode.AddAnceintPower(z_Gimmick);
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(109289);

                    HeroRef z_HeroRef = SingletonMB<World>.Instance.getMainHero();
                    if (Ref.check(z_HeroRef) == true)
                        SoundHelper.startSound("SndE_RVR_AncientPower_Spawn", null, z_HeroRef.get().getPosition(), false, 0.0f, true, true);
                }
                else
                {
                    // Removal is followed by a check on the main hero's state. If the hero is
                    // missing or not in Research, nothing else happens.
                    gameMode.DelAnceintPower(z_Gimmick);

                    // 내가 고대의 힘을 획득하려고 하는 중일 경우 상황을 종료시킨다.
                    HeroRef z_HeroRef = SingletonMB<World>.Instance.getMainHero();
                    if (Ref.check(z_HeroRef) == false)
                        return;

                    UnitState z_unitState = z_HeroRef.get().getCurrentState();
                    // Only the Research state is cancelled. The gimmick index is sent with the
                    // ResearchCancel message so the state can match it to the gimmick.
                    if (z_unitState.ThisType != UnitState.Type.Research)
                        return;

                    z_unitState.message(UnitState.Message.ResearchCancel, gimmickIdx);
                }
            }
        }
        // Battle::ProcessSession::processOcpHandingAction에서 마무리.
        public static void Req_Obj_Handling_Action(int gimmickIdx, int gimmickPParamId, Shared.Obj_Handing_Action actionType, Action<Shared.ErrorResult> callback)
        {
            // In the tutorial mode the request is refused with a log. The callback is not invoked,
            // so callers waiting on it get no result.
            if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial)
            {
                Logger.error("임시에러로그 튜토리얼모드에서도 이함수 호출되면 안된다. ~~~~");
                return;
            }

            // The main hero is assumed valid; its x and z coordinates are sent with the request,
            // and the height is dropped.
            Unit z_MainUnit = SingletonMB<World>.Instance.getMainHero().get();
            // The network-wait indicator is shown before sending and hidden first thing in the
            // reply, whatever the result.
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _gameSender.Req_Obj_Handling_Action(gimmickIdx, gimmickPParamId, actionType, z_MainUnit.getPosition().x, z_MainUnit.getPosition().z, (errorResult) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                if (errorResult != Shared.ErrorResult.SUCCESS)
                {
                    // Only two failure codes produce a system message; other failures are silent
                    // here. The callback still receives the raw result in every case, success
                    // included.
                    if (errorResult == Shared.ErrorResult.FAILED_HANDING_OTHERCHAR_USEING)
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(106794);
                    else if (errorResult == Shared.ErrorResult.FAILED_MODE_NOT_STARTING)
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(114908);
                }

                if (callback != null)
                    callback(errorResult);
            });
        }
        public static void Received_Obj_Handling_Action(int unitIdx, int gimmickIdx, int gimmickPParamId, Shared.Obj_Handing_Action actionType)
        {
            // The handler counts as the main hero when its unit index equals the account's current
            // unit index.
            bool isMainHero = unitIdx == Singleton<PO.Account>.Instance.CurrentUnitIdx;
            // The gimmick's own event handling runs before the mode check, so gimmick state
            // changes even when the mode turns out not to be RVR.
            var gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(gimmickIdx, gimmickPParamId);
            bool isGimmick_Base = (gimmick.GetGimmickType() == GimmickType.BasePoint);
            gimmick.HandleEvent(unitIdx, actionType);

            // Without an RVR mode, none of the minimap or click effects below can be updated, so
            // the method logs and stops.
            GameMode.RVR gameMode_RVR = SingletonMB<World>.Instance.getGameMode<GameMode.RVR>();
            if (gameMode_RVR == null)
            {
                Logger.error("기믹 핸들링 업데이트가 왔는데 게임모드가 GameMode.RVR이 아닌 {0}이다", SingletonMB<World>.Instance.getCurrentGameModeType());
                return;
            }

            // On START, the handler's faction relation to the main hero decides the effects. Both
            // units must resolve, otherwise nothing is shown.
            if (actionType == Shared.Obj_Handing_Action.START)
            {
                UnitRef z_HandlerUnitRef = Singleton<UnitManager>.Instance.getUnit(unitIdx);
                if (Ref.check(z_HandlerUnitRef) == false)
                    return;

                HeroRef z_MainHeroRef = SingletonMB<World>.Instance.getMainHero();
                if (Ref.check(z_MainHeroRef) == false)
                    return;

                PParam3.PParamData_One.FactionRelationType z_FactionRelationType = Target.checkRelation(z_MainHeroRef.asUnit(), z_HandlerUnitRef);

                // An enemy handler marks base points with the enemy click effect. It also shows
                // the enemy on the minimap for every gimmick type except CatapultSupply.
                if (z_FactionRelationType == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
                {
                    if (isGimmick_Base == true)
                        gameMode_RVR.ShowGimmickClicked(gimmickIdx, gimmickPParamId, true);

                    if (gimmick.GetGimmickType() != GimmickType.CatapultSupply)
                        gameMode_RVR.ShowMinimapObject_EnemyUnit(unitIdx, 9999f);
                }
                else if (z_FactionRelationType == PParam3.PParamData_One.FactionRelationType.FRT_Friendly || z_FactionRelationType == PParam3.PParamData_One.FactionRelationType.FRT_First)
                {
                    if (isGimmick_Base == true)
                        gameMode_RVR.ShowGimmickClicked(gimmickIdx, gimmickPParamId, false);
                }
            }
            else if (actionType == Shared.Obj_Handing_Action.CANCEL)
            {
                // CANCEL and COMPLATE are handled the same apart from the hero call. The base
                // click effect and the enemy minimap marker are both removed for the handler,
                // whatever its relation.
                if (isMainHero == true)
                {
                    // 난입리시브가 기믹의 Event리시브보다 늦게 도착할수 있으므로 강제로 밀어주는 조치를 해준다.
                    Singleton<HeroController>.Instance.CancelResearch();
                }

                if (isGimmick_Base == true)
                    gameMode_RVR.HideGimmcikClickEffect(gimmickIdx, gimmickPParamId);

                gameMode_RVR.HideMinimapObject_EnemyUnit(unitIdx);
            }
            else if (actionType == Shared.Obj_Handing_Action.COMPLATE)
            {
                if (isMainHero == true)
                {
                    // 난입리시브가 기믹의 Event리시브보다 늦게 도착할수 있으므로 강제로 밀어주는 조치를 해준다.
                    Singleton<HeroController>.Instance.CompleteResearch();
                }

                if (isGimmick_Base == true)
                    gameMode_RVR.HideGimmcikClickEffect(gimmickIdx, gimmickPParamId);

                gameMode_RVR.HideMinimapObject_EnemyUnit(unitIdx);
            }
        }
        // 질풍노도 버프를 적용하기 위한 쿨타임을 적용하기 위한 이벤트
        public static void SetSupplyBuff(bool active)
        {
            // active true disables the jump and special-move buttons and locks the ride button;
            // false restores all three. Each widget is optional and skipped when missing.
            WigMainController z_WigMainController = SingletonMB<World>.Instance.getMainUI().WigMainController;
            if (z_WigMainController != null)
            {
                z_WigMainController.SetEnableJumpButton(!active);
                z_WigMainController.SetEnableSpecialMoveButton(!active);
            }

            WigRideQuickButton z_WigRideQuickButton = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRideQuickButton>();
            if (z_WigRideQuickButton != null)
            {
                z_WigRideQuickButton.LockRideBtn(active);
            }
        }

        public static void Received_Obj_StateUpdate(int gimmickIdx, int gimmickPParamId, int unitIdx, PParam3.PParamData_One.FactionGroupType factionType, Shared.Obj_Handing_State handingState, int remainSec)
        {
            // Unknown gimmicks are logged and ignored. The state is applied first, so the bonus
            // and icon code below reads the updated state.
            var z_Gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(gimmickIdx, gimmickPParamId);
            if (z_Gimmick == null)
            {
                Logger.error("점령전 기믹리스트에 없는 기믹검색함, idx:{0}/PParamId:{1}", gimmickIdx, gimmickPParamId);
                return;
            }

            // remainSec is passed through unchanged. The tutorial path in Req_Occupy_BombAttack
            // uses 10 for a 10-second boarding.
            z_Gimmick.StateUpdate(unitIdx, factionType, handingState, remainSec);

            // 거점에 대한 부가효과는 거점 상태업뎃이 되었을 때 넣어준다.
            if (z_Gimmick.GetGimmickType() == GimmickType.BasePoint)
            {
                // The base-point bonus is recalculated on each state change of any base point, not
                // only on changes of ownership.
                GameMode.RVR gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.RVR>();
                if (gameMode != null)
                    gameMode.SetOurGimmickBonus();
                else
                    Logger.error("mode 가 null");
            }

            // All types except AncientPower also get an icon refresh from their state and pinned
            // union types. A BasePoint therefore gets both the bonus and the icon update.
            if (z_Gimmick.GetGimmickType() != GimmickType.AncientPower)
            {
                GameMode.RVR gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.RVR>();
                if (gameMode != null)
                {
                    gameMode.ChangeGimmickIcon(gimmickIdx, gimmickPParamId, z_Gimmick.GetStateUnionType(), z_Gimmick.GetPinnedUnionType());
                    return;
                }
                Logger.error("mode 가 null");
            }
        }
        /// <summary>
        /// There are two paths. The tutorial simulates the shot locally without the server, and the
        /// live path fires only after the server accepts.
        /// </summary>
        public static void Req_Occupy_BombAttack(Gimmick_Catapult catapult, UnityEngine.Vector3 position, Action<bool> resultCallback)
        {
            #region 튜토리얼
            // 튜토 여부 
            if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial)
            {
                // Q. 굳이 서버통신 하지 않고, 바로 사격 스킬을 사용하여 효과가 나오도록 한다.
                CastingInfo castingInfo = CastingInfo.createForceTarget(SingletonMB<World>.Instance.getMainHero().asUnit(), null, position, Vector3.zero);
                // The skill is cast from the main hero at the chosen position.
                // EffectProcessType.Self marks the effects for local processing, whereas the live
                // path uses Server and remote shots use None.
                PO.Skill.Object z_SkillObject = Executor.execute(SingletonMB<World>.Instance.getMainHero().asUnit(), castingInfo, PParam3.PParamData_One._ID_Skill.SKILL_RVR_Occupy_ArtilleryFire);
                z_SkillObject.setEffectProcessType(PO.Skill.Object.EffectProcessType.Self);
                z_SkillObject.delegateTargetCollecting();

                // 카타펄트 사격 모션으로 변경 
                catapult.Attack();

                // 사격 완료로 간주 
                if (resultCallback != null)
                    resultCallback(true);

                #region 10초 (사격 스킬 쿨 타임)
                // A 10-second cooldown is simulated by feeding a BOARD state with 10 seconds
                // remaining into the normal state handler. The gimmick and its icon then update
                // the same way as for a server push.
                Received_Obj_StateUpdate(catapult.GetGimmickIdx(), catapult.GetGimmickPParamID(),
                    Singleton<PO.Account>.Instance.CurrentUnitIdx, Singleton<PO.Account>.Instance.CurrentFactionType,
                    Shared.Obj_Handing_State.BOARD, 10);

                // After 10 seconds the catapult is reset to NONE with 0 remaining, again through
                // Received_Obj_StateUpdate.
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(10f, () =>
                {
                    Received_Obj_StateUpdate(catapult.GetGimmickIdx(), catapult.GetGimmickPParamID(),
                        Singleton<PO.Account>.Instance.CurrentUnitIdx, Singleton<PO.Account>.Instance.CurrentFactionType,
                        Shared.Obj_Handing_State.NONE, 0);
                });
                #endregion
                // Returning here keeps the tutorial from also sending the server request below.
                return;
            }
            #endregion

            // The server reply decides success. Only on SUCCESS are the skill and the catapult
            // animation started, at the position passed to this method.
            _gameSender.Req_Occupy_BombAttack(catapult.GetGimmickIdx(), catapult.GetGimmickPParamID(), position, (errorResult, gimmickIdx, targetPParamID, destPos) =>
            {
                bool isSuccess = false;

                if (errorResult == Shared.ErrorResult.SUCCESS)
                {
                    CastingInfo castingInfo = CastingInfo.createForceTarget(SingletonMB<World>.Instance.getMainHero().asUnit(), null, position, Vector3.zero);
                    PO.Skill.Object z_SkillObject = Executor.execute(SingletonMB<World>.Instance.getMainHero().asUnit(), castingInfo, PParam3.PParamData_One._ID_Skill.SKILL_RVR_Occupy_ArtilleryFire);
                    z_SkillObject.setEffectProcessType(PO.Skill.Object.EffectProcessType.Server);
                    z_SkillObject.delegateTargetCollecting();

                    catapult.Attack();
                    isSuccess = true;
                }

                // resultCallback gets false for any failure, so the caller can tell a rejected
                // shot from a fired one.
                if (resultCallback != null)
                    resultCallback(isSuccess);
            });
        }

        public static void Received_BombAttack(int unitIdx, int gimmickIdx, int gimmickPParamId, Vector3 attackPos)
        {
            // A remote shot plays the catapult animation first, so it shows even if the firing
            // unit isn't known locally. The catapult itself isn't null-checked.
            Gimmick_Catapult catapult = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Catapult>(gimmickIdx, gimmickPParamId);
            catapult.Attack();

            UnitRef z_FirerUnitRef = Singleton<UnitManager>.Instance.getUnit(unitIdx);
            if (Ref.check(z_FirerUnitRef) == false)
                return;

            // The skill is cast from the firer only when it exists locally. EffectProcessType.None
            // leaves effect handling out on this client.
            CastingInfo castingInfo = CastingInfo.createForceTarget(z_FirerUnitRef, null, attackPos, Vector3.zero);
            PO.Skill.Object z_SkillObject = Executor.execute(z_FirerUnitRef, castingInfo, PParam3.PParamData_One._ID_Skill.SKILL_RVR_Occupy_ArtilleryFire);
            z_SkillObject.setEffectProcessType(PO.Skill.Object.EffectProcessType.None);
        }
        //------------------------------------------------------------------------------------------------------------------
        public static void Received_KillAssistInfo(int kill_unit_idx, List<int> assist_datas)
        {
            // The kill is recorded first, then each assisting unit in list order. An empty assist
            // list records only the kill.
            GameMode.RVR gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.RVR>();

            gameMode.HeroKillUpdate(kill_unit_idx);
            for (int i = 0; i < assist_datas.Count; i++)
            {
                int unitIdx = assist_datas[i];
                gameMode.HeroAssistUpdate(unitIdx);
            }
        }

        public static void Receive_KillLog(long kill_hero_idx, long death_hero_idx)
        {
            // A log entry is added only when the widget exists and both heroes are found among all
            // heroes by HeroIdx. A miss on either skips the entry.
            WigKillLog widget = SingletonMB<World>.Instance.getMainUI().GetWidget<WigKillLog>();
            if (widget != null)
            {
                HeroRef killHeroRef = Singleton<UnitManager>.Instance.getAllHeroes().Find(x => x.get().HeroIdx == kill_hero_idx);
                if (Ref.check(killHeroRef) == false)
                    return;

                HeroRef deathHeroRef = Singleton<UnitManager>.Instance.getAllHeroes().Find(x => x.get().HeroIdx == death_hero_idx);
                if (Ref.check(deathHeroRef) == false)
                    return;

                // The icon name is passed as-is. Each hero's portrait comes from its PParam id and
                // second class, and names are colored for the kill log.
                widget.AddKillLog("icon_33",
                    Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)killHeroRef.get().PParamID, killHeroRef.get().SecondClassID),
                    Utility.GetUnitNameWithColor_ForKillLog(killHeroRef.asUnit()),
                    Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)deathHeroRef.get().PParamID, deathHeroRef.get().SecondClassID),
                    Utility.GetUnitNameWithColor_ForKillLog(deathHeroRef.asUnit())
                );
            }
        }
        #endregion

        #region RVR Window
        // 점령전 활동점수 관련
        private static void _Req_OccupyPlayPoint()
        {
            // Requests the activity points for the current unit. On success they go to the
            // RVROccupy mode; on failure only a log is written.
            _gameSender.Req_Occupy_PlayPoint(Singleton<PO.Account>.Instance.CurrentUnitIdx, (errorResult, playPoint) =>
            {
                if (errorResult == Shared.ErrorResult.SUCCESS)
                    SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>().PlayPointUpdate(playPoint);
                else
                    Logger.error("점령전 활동점수 요청 실패, errorResult:{0}", errorResult);
            });
        }
        // 점령전 난입 결과데이타 받아오기
        public static void Received_Occupy_PlayingInfo(Shared.ErrorResult error_result, List<Shared.OccupyResult> result_datas, List<Shared.GimmickSimpleData> gimmickSimpleData)
        {
            // A null mode means the client is not in the occupy mode. The log notes that a
            // disconnect before loading can cause this.
            var z_GameMode = SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>();
            if (z_GameMode == null)
            {
                Logger.error("점령전입장 로딩전에 연결이 끊기면 존에 들어가지 못하는 상황 발생. 그래서 어쩔수 없이 밖으로 내보낸다");

                // The message box's OK button and the escape touch both exit the world, so the
                // player is taken out of the zone.
                string title = StringTable.GetString(14835);
                string desc = StringTable.GetString(207732);
                MessageBox z_msgBox = SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                z_msgBox.setButtonInfo(MessageBox.ButtonType._1, SingletonMB<World>.Instance.exit);
                z_msgBox.SetCallbackTouchEscape(SingletonMB<World>.Instance.exit);
                return;
            }
            // On success, each gimmick snapshot is replayed through the normal update calls. The
            // hit point is set with an added amount of 0, then the state with the occupying
            // faction cast to the faction enum. Unknown gimmicks are skipped, and the result data
            // goes to the mode last.
            if (error_result == Shared.ErrorResult.SUCCESS)
            {
                for (int i = 0; i < gimmickSimpleData.Count; ++i)
                {
                    var z_GimmickSimpleData = gimmickSimpleData[i];
                    var z_Gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(z_GimmickSimpleData.GimmickIdx, z_GimmickSimpleData.PParamID);
                    if (z_Gimmick != null)
                    {
                        z_Gimmick.HitPointUpdate(z_GimmickSimpleData.handingObjIdx, 0, z_GimmickSimpleData.nHitPoint);
                        z_Gimmick.StateUpdate(z_GimmickSimpleData.handingObjIdx, (PParam3.PParamData_One.FactionGroupType)z_GimmickSimpleData.OccupyAllianceType, z_GimmickSimpleData.handingState, z_GimmickSimpleData.remain);

                        // 아이콘 업데이트 (고대의 힘의 경우 유닛의 상속에 종속되지 않기 때문에 로직을 별도로 수행한다.)
                        if (z_Gimmick.GetGimmickType() != GimmickType.AncientPower)
                            z_GameMode.ChangeGimmickIcon(z_Gimmick.GetGimmickIdx(), z_Gimmick.GetGimmickPParamID(), z_Gimmick.GetStateUnionType(), z_Gimmick.GetPinnedUnionType());
                    }
                }

                z_GameMode.SetPlayingInfo(result_datas);
            }
            else
                Logger.error("점령전 난입데이타 실패, errorResult:{0}", error_result);

            // 점령전 난입 레벨 보정
            HeroRef z_HeroRef = SingletonMB<World>.Instance.getMainHero();
            if (Ref.check(z_HeroRef) == false)
                return;

            // The hero's current level and exp and the account's awaken level and exp are handed
            // to the mode before the per-mode correction is applied.
            GameMode.RVROccupy gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>();
            if (gameMode != null)
                gameMode.SetEnterPriviousLevel(z_HeroRef.get().getLevel(), z_HeroRef.get().getExp(),
                                               Singleton<PO.Account>.Instance.AwakenData.AwakenLevel, Singleton<PO.Account>.Instance.AwakenData.AwakenExp);

            // The per-mode level correction is applied to the main hero after the values above are
            // stored.
            Heroes.SetHeroLevelCorretionPerMode(z_HeroRef);

            // HP is reset after the correction, and the portrait HP bar is set to max over max so
            // it shows a full bar.
            z_HeroRef.get().resetHP();
            WigHeroPortrait widget = SingletonMB<World>.Instance.getMainUI().WigHeroPortrait;
            if (widget != null)
            {
                widget.refreshLevel(z_HeroRef);
                widget.ModifyHpBar(z_HeroRef.get().getMaxHP(), z_HeroRef.get().getMaxHP());
            }

            // The exp display is refreshed so it shows the hero's values after the correction.
            WigExpAndPhoneInfo z_WigExpAndPhoneInfo = SingletonMB<World>.Instance.getMainUI().WigExpAndPhoneInfo;
            if (z_WigExpAndPhoneInfo != null)
                z_WigExpAndPhoneInfo.refreshHeroExp(z_HeroRef);
        }
        // 점령전 최종결과
        public static void Received_Occupy_Result(string guid_matchid, List<Shared.OccupyResult> resultDatas, int playTimeSec, Shared.Guild_Contents contentsType)
        {
            // Only Guild_Contents.Occupy counts as a guild war; every other contents value gives a
            // normal occupy result.
            bool isGuildWar = false;
            if (contentsType == Shared.Guild_Contents.Occupy)
                isGuildWar = true;

            // The mode is assumed to be RVROccupy. The final result goes to the mode, and the
            // leader mark on the RVR window is then turned off.
            SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>().SetFinalResult(guid_matchid, resultDatas, playTimeSec, isGuildWar);

            var z_winRVROccupy = SingletonMB<World>.Instance.getMainUI().GetWindow<WinRVROccupy>(WinID.RVROccupy);

            if (z_winRVROccupy != null)
                z_winRVROccupy.EnableLeaderMark(false);
        }
        private static void _Req_Occupy_Board()
        {
            // Only the member list from the board reply is passed to the mode; the mode state,
            // remaining time and team points are not read here.
            _gameSender.Req_Occupy_Board((modeState, remainTime, teamPointList, members) =>
            {
                SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>().SetOccupyBoard(members);
            });
        }
        public static void OpenRVRWindow()
        {
            // The window is opened only if it isn't already active. It is opened even when the
            // mode check below fails.
            var z_RVRWindow = SingletonMB<World>.Instance.getMainUI().GetWindow<WinRVROccupy>(WinID.RVROccupy);
            if (z_RVRWindow.IsActive() == false)
                z_RVRWindow.Open(WinID.NONE);

            // Outside an RVR mode the window stays open, but no data is requested and the minimap
            // is not moved.
            var z_RVR = SingletonMB<World>.Instance.getGameMode<GameMode.RVR>();
            if (z_RVR == null)
                return;

            // Both requests are asynchronous, so play points and the board arrive after the window
            // has already refreshed.
            _Req_OccupyPlayPoint();
            _Req_Occupy_Board();
            z_RVR.ChangeMinimapRoot_WinRVR();
            // The minimap is moved into the window and the UI is refreshed before the replies
            // arrive.
            z_RVR.UIRefreshNow();

            // The leader mark is shown only when the current hero's HIDX is the mode's leader.
            z_RVRWindow.EnableLeaderMark(z_RVR.IsLeader(Singleton<PO.Account>.Instance.CurrentHeroData.HIDX));
        }
        // 난입결과
        public static void OpenRVRFinalResultWindow(string guid_matchid, List<Shared.OccupyResult> result, int playTimeSec, bool isGuildWar)
        {
            // 끝나면 읽기 UI를 닫자! 
            Singleton<Manager>.Instance.CloseViewMode();

            // The view mode is closed before this check, even if the method then returns for a
            // non-RVR mode.
            var z_RVR = SingletonMB<World>.Instance.getGameMode<GameMode.RVR>();
            if (z_RVR == null)
                return;

            // HideUIWhenDungeonEnd runs only when the world main UI is found. The CreateUI calls
            // below use z_worldMainUI without that check.
            WorldMainUI z_worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            if (z_worldMainUI != null)
                z_worldMainUI.HideUIWhenDungeonEnd();

            // The guild result window returns straight away, so only the normal result window
            // moves the minimap root to the result view.
            if (isGuildWar)
            {
                var z_guildOccupyResultWindow = z_worldMainUI.CreateUI<RVRGuildOccupyResult>("UIPrefab_GuildOccupyResult", Manager.Layer.TOP);
                UI.UIResolutionSupport.SetResolutionModify(z_guildOccupyResultWindow.gameObject);
                z_guildOccupyResultWindow.SetData(guid_matchid, result, playTimeSec);
                return;
            }
            else
            {
                // Inside this branch isGuildWar is always false, so SetData always receives false
                // here.
                var z_OccupyResultWindow = z_worldMainUI.CreateUI<RVROccupyResult>("UIPrefab_OccupyResult", Manager.Layer.TOP);
                UI.UIResolutionSupport.SetResolutionModify(z_OccupyResultWindow.gameObject);
                z_OccupyResultWindow.SetData(guid_matchid, result, playTimeSec, isGuildWar);
            }

            z_RVR.ChangeMinimapRoot_OccupyResult();
        }
        // 끝
        public static void CloseRVRWindow()
        {
            // The window is closed only if it is active. The leader-mark call at the end still
            // uses the same window reference.
            var z_RVRWindow = SingletonMB<World>.Instance.getMainUI().GetWindow<WinRVROccupy>(WinID.RVROccupy);
            if (z_RVRWindow.IsActive() == true)
                z_RVRWindow.Close();

            // In a non-RVR mode the minimap root is left as it is and only a log is written.
            var z_RVR = SingletonMB<World>.Instance.getGameMode<GameMode.RVR>();
            if (z_RVR == null)
            {
                Logger.error("알수없는 게임모드로 실행됨, {0}", SingletonMB<World>.Instance.getCurrentGameModeType());
                return;
            }

            // The minimap returns to the HUD, undoing ChangeMinimapRoot_WinRVR from OpenRVRWindow.
            z_RVR.ChangeMinimapRoot_HUD();

            z_RVRWindow.EnableLeaderMark(false);
        }
        #endregion

        #region 투석기 관련
        public static void CloseCatapultMode()
        {
            // 로딩 등으로 인해 RVR을 종료 시 투석기 관련 window가 동작하고 있지 않을 수 있음
            // 이 경우 null 에러가 뜨므로 예외처리
            var z_WigRVROccupyCatapultFire = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyCatapultFire>();
            // An open fire widget is closed, and the dismount sound plays at the main hero's
            // position if the hero is valid.
            if (z_WigRVROccupyCatapultFire != null && z_WigRVROccupyCatapultFire.IsEnable() == true)
            {
                HeroRef z_HeroUnitRef = SingletonMB<World>.Instance.getMainHero();
                if (Ref.check(z_HeroUnitRef) == true)
                    SoundHelper.startSound("SndUI_RVR_Catapult_Dismount", null, z_HeroUnitRef.get().getPosition(), false, 0.0f, true, true);

                z_WigRVROccupyCatapultFire.Close();
            }

            // The select widget is closed only if it is enabled, but the dismount sound plays
            // whenever the widget exists. The sound is placed at the selected catapult, or at the
            // origin when no catapult is set and the hero is valid.
            var z_WigRVROccupyCatapultSelect = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyCatapultSelect>();
            if (z_WigRVROccupyCatapultSelect != null)
            {
                if (z_WigRVROccupyCatapultSelect.IsEnable() == true)
                    z_WigRVROccupyCatapultSelect.Close();

                if (z_WigRVROccupyCatapultSelect.GetCatapultGimmick() == null)
                {
                    if (Ref.check(SingletonMB<World>.Instance.getMainHero()) == true)
                        SoundHelper.startSound("SndUI_RVR_Catapult_Dismount", null, Vector3.zero, false, 0.0f, true, true);
                }
                else
                    SoundHelper.startSound("SndUI_RVR_Catapult_Dismount", null, z_WigRVROccupyCatapultSelect.GetCatapultGimmick().getPosition(), false, 0.0f, true, true);
            }

            // Outside an RVR mode nothing more is done.
            var z_RVR = SingletonMB<World>.Instance.getGameMode<GameMode.RVR>();
            if (z_RVR == null)
                return;

            // 게임이 끝났으면 미니맵 세팅 변경하지 않고 그대로 놔둔다.
            if (z_RVR.IsGameEnd() == true)
                return;

            // The minimap returns to the HUD view from either catapult view.
            z_RVR.ChangeMinimapRoot_HUD();

            // 기믹 아이콘 리프레시 (투석기 선점 관련)
            if (z_RVR.Type == GameMode.Type.RVROccupyTutorial)
            {
                Singleton<Event.Register>.Instance.ChangeVariableAndPostMessage("Tutorial_Dummy", 0);

                // 버프중 튜토리얼 종료시 버프 아이콘이보여져야함
                var gimmickList = Singleton<GimmickManager>.Instance.GetGimmickList<Gimmick_Strategy>();
                // Each Catapult gimmick pinned to our side with positive hit points is refreshed
                // by replaying a NONE state and a zero hit update through this class's own receive
                // handlers. Other types and enemy or empty catapults are skipped.
                for (int i = 0; i < gimmickList.Count; ++i)
                {
                    Gimmick_Strategy gimmick = gimmickList[i];

                    if (gimmick.GetGimmickType() == GimmickType.Catapult)
                    {
                        if (gimmick.IsOurPinnedUnionType() && gimmick.GetHitPoint() > 0)
                        {
                            Received_Obj_StateUpdate(gimmick.GetGimmickIdx(), gimmick.GetGimmickPParamID(),
                                        Singleton<PO.Account>.Instance.CurrentUnitIdx, Singleton<PO.Account>.Instance.CurrentFactionType,
                                        Shared.Obj_Handing_State.NONE, 0);

                            Received_Gimmick_HitUpdate(gimmick.GetGimmickIdx(), gimmick.GetGimmickPParamID(),
                                 Singleton<PO.Account>.Instance.CurrentUnitIdx, 0, 0);
                        }
                    }
                }
            }
        }
        public static void OpenCatapultSelectMode(Gimmick_Catapult catapult)
        {
            // An open fire widget is closed first, so select and fire mode are never shown
            // together.
            var z_WigRVROccupyCatapultFire = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyCatapultFire>();
            if (z_WigRVROccupyCatapultFire != null && z_WigRVROccupyCatapultFire.IsEnable() == true)
                z_WigRVROccupyCatapultFire.Close();

            // The select widget is closed and reopened even if already enabled, so it always
            // starts fresh with the given catapult.
            var z_WigRVROccupyCatapultSelect = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyCatapultSelect>();
            if (z_WigRVROccupyCatapultSelect != null)
            {
                if (z_WigRVROccupyCatapultSelect.IsEnable() == true)
                    z_WigRVROccupyCatapultSelect.Close();

                z_WigRVROccupyCatapultSelect.Open(catapult);
            }

            // The game mode isn't null-checked; an RVR mode is assumed when a catapult is
            // selected.
            var z_RVR = SingletonMB<World>.Instance.getGameMode<GameMode.RVR>();
            z_RVR.ChangeMinimapRoot_Catapult();
        }
        public static void OpenCatapultFireMode(Gimmick_Catapult catapult, GameObject clickedGimmickGO, float areaRadius)
        {
            // The minimap root is reset before the fire widget opens, leaving the catapult minimap
            // state set by OpenCatapultSelectMode.
            var z_RVR = SingletonMB<World>.Instance.getGameMode<GameMode.RVR>();
            z_RVR.ResetMinimapRoot();

            // The select widget is closed but not reopened, so a later CloseCatapultMode finds it
            // disabled.
            var z_WigRVROccupyCatapultSelect = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyCatapultSelect>();
            if (z_WigRVROccupyCatapultSelect != null)
            {
                if (z_WigRVROccupyCatapultSelect.IsEnable() == true)
                    z_WigRVROccupyCatapultSelect.Close();
            }

            // The fire widget is closed and reopened with the catapult, the target object, its
            // camera area radius and whether the tutorial is running.
            var z_WigRVROccupyCatapFire = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyCatapultFire>();
            if (z_WigRVROccupyCatapFire != null)
            {
                if (z_WigRVROccupyCatapFire.IsEnable() == true)
                    z_WigRVROccupyCatapFire.Close();
                z_WigRVROccupyCatapFire.Open(catapult, clickedGimmickGO, areaRadius, z_RVR.Type == GameMode.Type.RVROccupyTutorial);
            }

            // Only the tutorial posts Tutorial_Dummy = 1; CloseCatapultMode sets it back to 0.
            if (z_RVR.Type == GameMode.Type.RVROccupyTutorial)
                Singleton<Event.Register>.Instance.ChangeVariableAndPostMessage("Tutorial_Dummy", 1);
        }
        #endregion

        #region 미니맵
        /// <summary>
        /// Only gimmick minimap objects of the occupy minimap type react, and only in an RVR mode.
        /// Other clicks are ignored.
        /// </summary>
        public static void MinimapObject_ClickCallback(MiniMap_Object minimapObject)
        {
            if (minimapObject.GetObjectType() != MiniMap_Object.Type.Gimmick)
                return;

            MiniMap_Gimmick_Occupy z_Gimmick_Occupy = minimapObject as MiniMap_Gimmick_Occupy;
            if (z_Gimmick_Occupy == null)
                return;

            GameMode.RVR z_gameMode = SingletonMB<World>.Instance.getGameMode() as GameMode.RVR;
            if (z_gameMode == null)
                return;

            // In the catapult minimap state a click picks a fire target. Only base points qualify,
            // and fire mode opens with the catapult already held by the select widget.
            if (GameMode.RVR.MinimapState.Catapult == z_gameMode.GetMinimapState())
            {
                Gimmick_BasePoint z_BaseField_Gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_BasePoint>(z_Gimmick_Occupy.GetGimmickIdx(), z_Gimmick_Occupy.GetGimmickPParamID());
                if (z_BaseField_Gimmick != null)
                {
                    var z_WigRVROccupyCatapultSelect = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyCatapultSelect>();
                    if (z_WigRVROccupyCatapultSelect != null)
                    {
                        var z_Gimmick_Catapult = z_WigRVROccupyCatapultSelect.GetCatapultGimmick();
                        if (z_Gimmick_Catapult != null)
                            OpenCatapultFireMode(z_Gimmick_Catapult, z_BaseField_Gimmick.gameObject, z_BaseField_Gimmick.CameraAreaRadius);
                    }
                }
            }
            // Order로 변경됨
            else
            {
                // In any other minimap state the click becomes a leader order. Only the leader may
                // send it, and only when the leader cooldown ratio is 0 or less.
                if (z_gameMode.IsLeader(Singleton<PO.Account>.Instance.CurrentHeroData.HIDX) == false)
                    return;

                if (z_gameMode.GetLeaderCooltimeByRatio() > 0.0f)
                    return;

                // The minimap object's current state is passed along, so the order name reflects
                // who holds the gimmick.
                Req_Occupy_Order(z_Gimmick_Occupy.GetGimmickIdx(), z_Gimmick_Occupy.GetGimmickPParamID(), z_Gimmick_Occupy.GetState());
            }
        }
        #endregion

        #region 리더 명령 코루틴 처리
        public static void Received_Occupy_Progress_State(Shared.Occupy_ModeState state, int remain_sec)
        {
            // The mode is assumed to be RVROccupy; a null cast would throw in every case below.
            var z_gameMode = SingletonMB<World>.Instance.getGameMode() as GameMode.RVROccupy;

            switch (state)
            {
                // None and SetLeaderDelay both enter the waiting phase with the remaining seconds.
                case Shared.Occupy_ModeState.None:
                case Shared.Occupy_ModeState.SetLeaderDelay:
                    z_gameMode.enterWaiting(remain_sec);
                    break;
                case Shared.Occupy_ModeState.PlanReadying:
                    z_gameMode.readyGame(remain_sec);
                    break;
                case Shared.Occupy_ModeState.StartGameing:
                    z_gameMode.startGame(remain_sec);
                    break;
                case Shared.Occupy_ModeState.GameEnding:
                    z_gameMode.ending(remain_sec);
                    break;
                case Shared.Occupy_ModeState.GameEnd:
                    z_gameMode.endGame(remain_sec);
                    break;
                // Unknown states are logged and leave the mode unchanged.
                default:
                    Logger.error("잘못된 게임모드 상태가 들어왔다  state : {0}", state);
                    return;
            }
        }
        #endregion

        #region 역할 선택시스템
        public static void Req_OccupyRoleSelect(Shared.Occupy_Role roleType)
        {
            // On success, the mode gets the role that was requested, not res_roleType from the
            // reply, and the role popup closes.
            _gameSender.Req_Occupy_Role_Select(roleType, (errorResult, res_roleType) =>
            {
                if (errorResult == Shared.ErrorResult.SUCCESS)
                {
                    var z_RVR_Occupy = SingletonMB<World>.Instance.getGameMode() as GameMode.RVROccupy;
                    // 역할 팝업을 닫아라!
                    z_RVR_Occupy.SetMyRoleSelect(roleType);
                    z_RVR_Occupy.CloseRolePopup();
                }
                else
                {
                    // FAILED_OCCUPY_ROLE_MAX has its own message; every other failure shares one
                    // generic message.
                    if (errorResult == Shared.ErrorResult.FAILED_OCCUPY_ROLE_MAX)
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100669);
                    else
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100661);
                }
            });
        }

        public static void Received_OccupyRoleSelect(long heroIdx, int unitIdx, Shared.Occupy_Role roleType)
        {
            // No null check; an RVROccupy mode is assumed when role updates arrive.
            var z_RVR_Occupy = SingletonMB<World>.Instance.getGameMode() as GameMode.RVROccupy;
            z_RVR_Occupy.SetRoleEmblem(unitIdx, roleType);
        }

        public static void Received_OccupySysRoleInfo(List<Shared.Occupy_RoleInfo> kArkRoleInfoList, List<Shared.Occupy_RoleInfo> kBelRoleInfoList)
        {
            // Both faction role lists are passed together so the mode can update them in one call.
            var z_RVR_Occupy = SingletonMB<World>.Instance.getGameMode() as GameMode.RVROccupy;
            z_RVR_Occupy.SetRoleInfoUpdate(kArkRoleInfoList, kBelRoleInfoList);
        }
        #endregion

        #region 리더시스템 관련
        public static void Req_Occupation_Change_Leader(long heroIdx, string targetName)
        {
            // The target's name is substituted into the confirmation text. The request is sent
            // only when Yes is pressed; No has a null action.
            string ment = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_RVR_LEADER_SET_MSG), targetName);
            string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_RVR_LEADER_SET_TITLE);
            MessageBox z_msgBox = SingletonMB<MessageBoxManager>.Instance.Show(title, ment, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
            z_msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
            z_msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
            {
                // The wait indicator is shown around the request and hidden first thing in the
                // reply.
                Singleton<Manager>.Instance.ShowNetworkResponse();
                _gameSender.Req_Occupy_Leader_Change(heroIdx, (result, idx) =>
                {
                    Singleton<Manager>.Instance.HideNetworkResponse();
                    // A success shows nothing here. FAILED_OCCUPY_NOT_LEADER gets a message, and
                    // any other failure is only logged.
                    if (result != Shared.ErrorResult.SUCCESS)
                    {
                        // 네트워크의 상태관련 경합이슈. 즉, 딜레이 때문에 발생하는 이슈. 대비하자
                        if (result == Shared.ErrorResult.FAILED_OCCUPY_NOT_LEADER)
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(92604);   // 그 시간에는 리더만 설정할 수 있습니다.
                        else
                            Logger.error("리더 양도 실패, errorResult:{0}", result);
                    }
                });
            });
        }
        // 서버로 요청 명령보냄
        public static void Req_Occupy_Leader_Require(string leaderName)
        {
            // The RVR window is closed before the request is sent, so the timer box below isn't
            // covered by it.
            CloseRVRWindow();
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _gameSender.Req_Occupy_Leader_Require((errorResult) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                if (errorResult == Shared.ErrorResult.SUCCESS)
                {
                    // On success the requester sees a timer box lasting
                    // RVR_OCCUPY_TIME_LEADER_REQUEST. Its second colored line is string.Empty,
                    // unlike the leader's box, which shows answer text there.
                    var messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxGameModeTimer>(eMessageBox.GameModeTimer, "SndUI_Popup_03", 6, false, 980);

                    string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_RVR_LEADER_REQUEST_TITLE);
                    string ment1 = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_RVR_LEADER_REQUEST_SENDER), leaderName);
                    string message = string.Format("{0}\n\n[708FD0]{1}[-]", ment1, string.Empty);

                    messageBox.SetInfo(title, message, SharedConstants.RVR_OCCUPY_TIME_LEADER_REQUEST, false, true);
                }
                else
                {
                    // Any failure gets the same single message.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(92562);
                }
            });
        }

        public static void Req_Occupy_Leader_Require_Ans(long leaderHeroIdx, bool answer)
        {
            // Only a timeout failure gets a message. Other failures and success are silent here.
            _gameSender.Req_Occupy_Leader_Require_Ans(leaderHeroIdx, answer, (errorResult) =>
            {
                if (errorResult != Shared.ErrorResult.SUCCESS)
                {
                    if (errorResult == Shared.ErrorResult.FAILED_OCCUPY_REQUIRING_TIMEOVER)
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(94417);    // 리더 재지목 요청 제한시간 초과로 실패하였습니다.
                }
            });
        }

        public static void Req_Occupy_Order(int gimmickIdx, int gimmickPParamID, UI.Occypy_State state)
        {
            // The gimmick is assumed to exist; a miss makes the GetGimmickType call below throw.
            Gimmick_Strategy z_Gimmick_Strategy = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(gimmickIdx, gimmickPParamID);

            // The order is built as an enum name: "OO_" + a type segment + a state suffix. For
            // example, a non-main base point in state Allied_Occupied gives "OO_NBase_Allied".
            string szOrderMsg = "OO_";
            bool _ReDefineState = true;

            // OO_NBase, OO_CBase
            GimmickType gimmickType = z_Gimmick_Strategy.GetGimmickType();
            if (gimmickType == GimmickType.BasePoint)
            {
                // A main base point uses "CBase_"; every other base point uses "NBase_".
                Gimmick_BasePoint gimmick_BaseData = z_Gimmick_Strategy as Gimmick_BasePoint;
                if (gimmick_BaseData.IsMainBasePoint())
                {
                    szOrderMsg += "CBase_";
                }
                else
                {
                    szOrderMsg += "NBase_";
                }
            }
            // OO_Alter
            else if (gimmickType == GimmickType.Alter)
            {
                szOrderMsg += "Alter_";
            }
            // OO_Stable
            else if (gimmickType == GimmickType.Stable)
            {
                szOrderMsg += "Stable_";
            }
            // OO_Catapult
            else if (gimmickType == GimmickType.Catapult)
            {
                szOrderMsg += "Catapult_";
            }
            // AncientPower더해주고 
            else if (gimmickType == GimmickType.AncientPower)
            {
                // AncientPower gets no trailing underscore and skips the state suffix, giving
                // exactly "OO_AncientPower".
                szOrderMsg += "AncientPower";
                _ReDefineState = false;
            }
            else
            {
                // Gimmick types without an order name send nothing.
                return;
            }

            if (_ReDefineState == true)
            {
                // Allied_Unoccupied and a zero state value both map to Neutral, and both enemy
                // states map to Enemy.
                if (state == PO.UI.Occypy_State.Allied_Unoccupied || state == 0)
                {
                    szOrderMsg += "Neutral";
                }
                else if (state == PO.UI.Occypy_State.Allied_Occupied)
                {
                    szOrderMsg += "Allied";
                }
                else if (state == PO.UI.Occypy_State.Enemy_Occupied || state == PO.UI.Occypy_State.Enemy_Unoccupied)
                {
                    szOrderMsg += "Enemy";
                }
            }

            // The built string is parsed into Shared.Occupy_Order by name, so each segment must
            // match an enum member exactly.
            Shared.Occupy_Order _Order = Utility.stringToEnum<Shared.Occupy_Order>(szOrderMsg);

            // Nothing is done with the reply here.
            _gameSender.Req_Occupy_Order(z_Gimmick_Strategy.GetGimmickIdx(), z_Gimmick_Strategy.GetGimmickPParamID(), _Order, (errorResult, nGimmickIdx, nGimmickPParamID, nOrder) =>
            {
            });
        }

        public static void Received_Occupy_Leader_Set(long leaderHeroIdx, PParam3.PParamData_One.FactionGroupType factionType)
        {
            // The mode's leader is set before the hero lookup, so it is updated even when the hero
            // isn't found locally.
            bool isSet = (SingletonMB<World>.Instance.getGameMode() as GameMode.RVROccupy).SetLeader(factionType, leaderHeroIdx);
            HeroRef leaderHero = Singleton<UnitManager>.Instance.getAllHeroes().Find(x => x.get().HeroIdx == leaderHeroIdx);
            if (Ref.check(leaderHero) == false)
                return;

            // The announcement appears only for our own faction and only when SetLeader returns
            // true.
            if (factionType == Singleton<PO.Account>.Instance.CurrentFactionType && isSet == true)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(92556, leaderHero.get().Name);
            }
        }
        // 리더한테 요청 명령 수신
        public static void Received_Occupy_Leader_Require_ToLeader(long reqeustHeroIdx)
        {
            // If the requesting hero isn't found locally, no box appears and no answer is sent.
            HeroRef reqeustHero = Singleton<UnitManager>.Instance.getAllHeroes().Find(x => x.get().HeroIdx == reqeustHeroIdx);
            if (Ref.check(reqeustHero) == false)
                return;

            // The leader gets a timer box with Yes and No. The back key is disabled, so the box
            // must be answered or closed some other way.
            MessageBoxGameModeTimer msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxGameModeTimer>(eMessageBox.GameModeTimer, "SndUI_Popup_03", 6, true, 980);

            string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_RVR_LEADER_REQUEST_TITLE);
            string ment1 = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_RVR_LEADER_REQUEST_RECEIVER), reqeustHero.get().Name);
            string ment2 = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_RVR_LEADER_REQUEST_ANS);
            string message = string.Format("{0}\n\n[708FD0]{1}[-]", ment1, ment2);

            msgBox.SetInfo(title, message, SharedConstants.RVR_OCCUPY_TIME_LEADER_REQUEST, true, true);
            msgBox.SetUseBackKey(false);
            // Any close while this callback is still set sends a refusal, so dismissing the box
            // counts as No.
            msgBox.CloseCallback(() =>
            {
                Req_Occupy_Leader_Require_Ans(reqeustHeroIdx, false);
            });

            // Each button sends its answer, then clears the close callback. Closing after a button
            // press therefore doesn't send a second answer.
            msgBox.setButtonInfo(MessageBox.ButtonType._1, () =>
            {
                Req_Occupy_Leader_Require_Ans(reqeustHeroIdx, true);
                msgBox.CloseCallback(null);
            });
            msgBox.setButtonInfo(MessageBox.ButtonType._2, () =>
            {
                Req_Occupy_Leader_Require_Ans(reqeustHeroIdx, false);
                msgBox.CloseCallback(null);
            });
        }

        public static void Received_Occupy_Order(int nGimmickIdx, int nGimmickPParamID, Shared.Occupy_Order order)
        {
            (SingletonMB<World>.Instance.getGameMode() as GameMode.RVROccupy).ClickMinimapObjectByrOrder(nGimmickIdx, nGimmickPParamID);

            if (PParam.Instance.GetData_Gimmick(nGimmickPParamID) == null)
            {
                Logger.error("Logic_RVR_Occypy.Send_Occupy_Order - 기믹ID : {0} 의 데이터를 찾을 수 없다.", nGimmickPParamID);
                return;
            }

            // The gimmick's display name comes from the gimmick table by PParam id and fills {0}
            // in the sentence.
            string gimmickName = StringTable.GetString((int)PParam._Table_ID.Gimmick, 0, nGimmickPParamID);
            int sentenceStrID = 0;
            switch (order)
            {
                case Shared.Occupy_Order.OO_NBase_Neutral: sentenceStrID = 92563; break;
                case Shared.Occupy_Order.OO_NBase_Allied: sentenceStrID = 92564; break;
                case Shared.Occupy_Order.OO_NBase_Enemy: sentenceStrID = 92565; break;
                case Shared.Occupy_Order.OO_CBase_Neutral: sentenceStrID = 92566; break;
                case Shared.Occupy_Order.OO_CBase_Allied: sentenceStrID = 92567; break;
                case Shared.Occupy_Order.OO_CBase_Enemy: sentenceStrID = 92568; break;
                // For Alter, Stable and Catapult, a Neutral order picks its text by who holds the
                // pin. If the gimmick isn't pinned to our side, the Enemy text is reused; for
                // example OO_Alter_Neutral on an enemy-pinned altar gives 92571, the same as
                // OO_Alter_Enemy.
                case Shared.Occupy_Order.OO_Alter_Neutral:
                    {
                        var z_Gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Alter>(nGimmickIdx, nGimmickPParamID);
                        if (z_Gimmick.IsOurPinnedUnionType() == true)
                            sentenceStrID = 92569;
                        else
                            sentenceStrID = 92571;
                        break;
                    }
                case Shared.Occupy_Order.OO_Alter_Allied: sentenceStrID = 92570; break;
                case Shared.Occupy_Order.OO_Alter_Enemy: sentenceStrID = 92571; break;
                case Shared.Occupy_Order.OO_Stable_Neutral:
                    {
                        var z_Gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Stable>(nGimmickIdx, nGimmickPParamID);
                        if (z_Gimmick.IsOurPinnedUnionType() == true)
                            sentenceStrID = 92572;
                        else
                            sentenceStrID = 92574;
                        break;
                    }
                case Shared.Occupy_Order.OO_Stable_Allied: sentenceStrID = 92573; break;
                case Shared.Occupy_Order.OO_Stable_Enemy: sentenceStrID = 92574; break;
                case Shared.Occupy_Order.OO_Catapult_Neutral:
                    {
                        var z_Gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Catapult>(nGimmickIdx, nGimmickPParamID);
                        if (z_Gimmick.IsOurPinnedUnionType() == true)
                            sentenceStrID = 92575;
                        else
                            sentenceStrID = 92577;
                        break;
                    }
                case Shared.Occupy_Order.OO_Catapult_Allied: sentenceStrID = 92576; break;
                case Shared.Occupy_Order.OO_Catapult_Enemy: sentenceStrID = 92577; break;
                // OO_AncientPower reuses the sentence id of OO_NBase_Neutral. Orders not listed
                // leave sentenceStrID at 0.
                case Shared.Occupy_Order.OO_AncientPower: sentenceStrID = 92563; break;
            }
            string sentence = string.Format(StringTable.GetString(sentenceStrID), gimmickName);

            WigRVROccupyLeaderMessage z_WigRVROccupyLeaderMessage = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyLeaderMessage>();
            // Without the leader-message widget the sentence is built but not shown, and only a
            // log is written.
            if (z_WigRVROccupyLeaderMessage == null)
            {
                Logger.error("리더 명령이 날라왔는데 메인UI에서 WigRVROccupyLeaderMessage을 찾을 수 없다.");
                return;
            }

            z_WigRVROccupyLeaderMessage.ShowMsg(sentence);
        }
        #endregion

        #region 서버로 부터 돌아오는 리시브 함수
        public static void Received_Occupy_Leader_Require_ToUser(bool nResult)
        {
            // All message boxes are cleared first, which includes a timer box opened by
            // Req_Occupy_Leader_Require.
            SingletonMB<MessageBoxManager>.Instance.Clear();
            // nResult picks between the two outcome messages.
            if (nResult == true)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(92557);
            }
            else
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(92558);
            }
        }
        #endregion

        //------------------------------------------------------------------------------------------------------------------
        public static bool Check_MatchingGroupCreate()
        {
            // The matching name is looked up even when the contents are open; it is used only in
            // the refusal message.
            string matchingName = MultiMatch.GetMatchingName(PParam3.PParamData_One.MapType.MT_Occupy);
            // If occupy contents aren't open, a system message with the matching name substituted
            // is pushed and false is returned. Otherwise the result is true.
            if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.MT_RVROccupy, true) == false)
            {
                string message = StringTable.GetString(317323, new object[]
				{
					matchingName
				});
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);
                return false;
            }
            return true;
        }
        //-------------------------------------------------------------------------------------------------------------
        public static void LeaveOccupy()
        {
            // Returns to the last field map recorded by the World; without a World instance
            // nothing happens.
            if (SingletonMB<World>.Instance != null)
                Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo);
        }
    }
}
