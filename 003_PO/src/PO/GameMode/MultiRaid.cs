/*
 * Runs the client side of a multiplayer raid dungeon: per-frame phase timers and guide messages,
 * the minimap, the interaction button and cast bar for raid gimmicks, and the tallies of gold,
 * items and end-of-raid experience. SetModeState, called from outside, creates the shared
 * ModeStateInfo and fills the queue of remaining-time alarms; update reads both and does nothing
 * until that first call. prepare registers the gimmick click and closest-gimmick callbacks and the
 * level-up listener, mapLoadCompleted caches the main UI and builds the minimap, and clear removes
 * the listener and resets the tallies unless an automatic reconnect is under way. Gimmick use
 * flows from _SetClosestGimmick to _GimmickClickCallback, which runs the cast bar and hero
 * research and sends START, COMPLATE or CANCEL requests through Logic.MultiRaid. The reconnect and
 * disconnect handlers pause and resume the dungeon timer, re-register callbacks and remove other
 * units.
 */
#region

using System;
using System.Collections.Generic;
using PParam3;
using PO.UI;
using PO.Logic;
using PO;
using Shared;
using UnityEngine;

#endregion

namespace PO.GameMode
{
    /// <summary>
    /// Shared phase and countdown for the raid, created lazily by SetModeState; update decrements
    /// RemainTimeSec only in the Progress phase, and SetRemainTime can overwrite it at any time.
    /// </summary>
    internal class ModeStateInfo
    {
        public PartyRaid_ModeState CurrentState;
        public float RemainTimeSec;
    }

    //===================================================================================================
    public sealed class MultiRaid : Base
    {
        #region Find

        private int _goldGainAtDungeon;
        private int _expGainAtDungeon;
        /// <summary>
        /// _total keeps one entry per PParamID with the latest absolute stack reported, and _diff
        /// keeps a matching entry with the amount gained during this dungeon; both lists are
        /// returned by reference from GetItems_Total and GetItems_Diff and emptied in clear.
        /// </summary>
        private List<ItemData> _itemGainAtDungeon_total = new List<ItemData>();
        private List<ItemData> _itemGainAtDungeon_diff = new List<ItemData>();

        /// <summary>
        /// Summed by AddGainGoldAtDungeonFinish, read by GetGainGoldAtDungeonFinish, and zeroed in
        /// clear.
        /// </summary>
        private int _goldGainAatDungeonFinish;

        /// <summary>
        /// These four values are snapshots taken by SetEndExp when the raid reaches the End phase;
        /// they read 0 before that and again after clear.
        /// </summary>
        public int WhenEndGameLevel
        {
            get { return _whenEndGameLevel; }
        }

        public int WhenEndGameAwakenLevel
        {
            get { return _whenEndGameAwakenLevel; }
        }

        public int WhenEndGameStartExp
        {
            get { return _whenEndGameStartExp; }
        }

        public int WhenEndGameBoundExp
        {
            get { return _whenEndGameBoundExp; }
        }

        /// <summary>
        /// StartExp is the experience earned inside the current level band and BoundExp is the full
        /// width of that band, both measured from the band's start value, e.g. band 1000 to 1500
        /// with current exp 1200 gives 200 and 500.
        /// </summary>
        private int _whenEndGameLevel;
        private int _whenEndGameAwakenLevel;
        private int _whenEndGameStartExp;
        private int _whenEndGameBoundExp;

        /// <summary>
        /// Alarm thresholds in seconds, kept in descending order because update only looks at the
        /// head; SetModeState always enqueues 300 before 60.
        /// </summary>
        private Queue<int> _nextRemainTimeAlarmQueue = new Queue<int>();
        private int _reviveCount;

        private UI.WorldMainUI _mainUI;
        private UI.WigRaidInterationButton _wigRaidInterationButton;
        private UI.WigCastingBar _wigCastingBar;

        /// <summary>
        /// Null until SetModeState runs; update and IsGameEnd treat null as no raid in progress,
        /// and GetModeRemainTime then returns 0.
        /// </summary>
        private ModeStateInfo _modeStateInfo;

        #endregion


        public int ReviveCount
        {
            get { return _reviveCount; }
            set { _reviveCount = value; }
        }

        /// <summary>
        /// Set from the hero level-up message to the level that message carries; clear does not
        /// reset it.
        /// </summary>
        public int EnterPriviousLevel { get; private set; }

        public MultiRaid() : base(Type.MultiRaid)
        {
        }

        /// <summary>
        /// Per-frame driver. Without a mode state, or once the phase is End, it empties the alarm
        /// queue so no remaining-time message can fire afterwards, and returns.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_modeStateInfo == null ||
                (_modeStateInfo != null && _modeStateInfo.CurrentState == PartyRaid_ModeState.PartyRaid_End))
            {
                if (_nextRemainTimeAlarmQueue != null)
                {
                    _nextRemainTimeAlarmQueue.Clear();
                }
                return;
            }

            // While not bound and a leader index was recorded at creation, a countdown runs every
            // RAIDDUNGEON_ANOTHER_INSTANCE seconds; the message is pushed only if
            // CheckBelongAnotherDungeon is true, but the countdown resets either way. The timer
            // starts at 0, so the first check happens on the first such frame.
            if (!Logic.MultiRaid.GetBinded())
            {
                if (Logic.MultiRaid.LeaderIdxAtCreated != 0)
                {
                    _aparted_guide_time -= elapsed_time;
                    if (_aparted_guide_time <= 0)
                    {
                        if (Logic.MultiRaid.CheckBelongAnotherDungeon())
							SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(813124), "", true);

                        _aparted_guide_time = SharedConstants.RAIDDUNGEON_ANOTHER_INSTANCE;
                    }
                }
            }

            // Wait (ready) state repeats the start guide on an interval; the remaining time only counts
            // down in Progress.
            if (_modeStateInfo.CurrentState == PartyRaid_ModeState.PartyRaid_Wait)
            {
                // The guide timer also starts at 0, so the first Wait-phase frame shows the
                // message and later ones repeat it every RAIDDUNGEON_START_GUIDE seconds.
                _StartGuideTime -= elapsed_time;
                if (_StartGuideTime <= 0)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(813134), "", true);
                    _StartGuideTime = SharedConstants.RAIDDUNGEON_START_GUIDE;
                }
            }
            else if (_modeStateInfo.CurrentState == PartyRaid_ModeState.PartyRaid_Progress)
            {
                _modeStateInfo.RemainTimeSec -= elapsed_time;

                // Only the head threshold is tested, so at most one alarm fires per frame.
                // Example: with {300, 60} queued and the remaining time falling from 300.02 to
                // 299.99, the 300 alarm fires and is dequeued; if one long frame drops it below
                // 60, the 60 alarm fires on the next frame.
                if (0 < _nextRemainTimeAlarmQueue.Count)
                {
                    int remainTimeSecond = _nextRemainTimeAlarmQueue.Peek();
                    if (_modeStateInfo.RemainTimeSec <= (float) remainTimeSecond)
                    {
                        // Integer division turns the threshold into whole minutes for the
                        // formatted message: 300 gives 5 and 60 gives 1.
                        int remainTimeMinute = remainTimeSecond / 60;
                        string alarmMessageBase = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_GREATBATTLE_TIMEREMAIN);
                        string alarmMessage = string.Format(alarmMessageBase, remainTimeMinute);
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(alarmMessage, "", true);

                        _nextRemainTimeAlarmQueue.Dequeue();
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the map is ready. The gimmick click callback is a static on
        /// WigRaidInterationButton, so assigning it here replaces whatever handler was set before;
        /// the level-up listener added here is removed again in clear.
        /// </summary>
        public override void prepare()
        {
            GameModeCommon.resetSkillChargeCount();

            // Create Gimmick's Button Clicked Callback
            WigRaidInterationButton.ClickGimmickCallback = _GimmickClickCallback;

            Singleton<MessageCenter>.Instance.Add<Message_HeroLevelUp>(_heroLevelChanged);
            // Clears any exit action on the main menu while this mode is active.
            UI.WigMainMenu.ExitClickAction = null;
            
            // Find Gimmick
            Singleton<GimmickManager>.Instance.AddClosestGimmickCallback(_SetClosestGimmick);
        }

        /// <summary>
        /// Runs after the map loads. It caches _mainUI, which _SetClosestGimmick and
        /// _GimmickClickCallback read, and points the dungeon exit confirmation at
        /// Logic.MultiRaid.ExitMultiDungeon.
        /// </summary>
        public override void mapLoadCompleted()
        {
            _mainUI = Singleton<UI.Manager>.Instance.GetUIBase<UI.WorldMainUI>();
            _mainUI.GetWidget<WigRightTopDungeon>().SetExitConfirmAction(() =>{ Logic.MultiRaid.ExitMultiDungeon(); });

            MapCollider mc = SingletonMB<World>.Instance.GetMapCollider();
            PParam3.PParamData_One.Data_Map map = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);

            Logic.MultiRaid.SetCurrentDungeoID(map);

            // 보상창 보류체크
            WigRightTopDungeon uiDungeon = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRightTopDungeon>();
            // The raid result button starts hidden on entry.
            if(uiDungeon != null)
            {
                uiDungeon.SetMultiRaidResultButton(false);
            }

            WigMinimap mini_map = _mainUI.GetWidget<WigMinimap>();
            // The minimap is built only when the widget, the map collider and the map data all
            // exist; otherwise the else-if chain logs only the first missing piece, checked in the
            // order minimap, collider, map.
            if (mini_map != null && mc != null && map != null)
            {
                Vector3 center = mc.GetCenter();
                Vector3 size = mc.GetSize();

                // Converts the collider bounds to minimap corners on the XZ plane, left-top being
                // minimum x and maximum z. Example: center (0, 0, 0) and size (100, 10, 60) give
                // leftTop (-50, 0, 30) and rightBottom (50, 0, -30).
                Vector3 leftTop = new Vector3(center.x - size.x / 2.0f, 0, center.z + size.z / 2.0f);
                Vector3 rightBottom = new Vector3(center.x + size.x / 2.0f, 0, center.z - size.z / 2.0f);

                mini_map.Init(StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, map.ID), map.MiniMapNormal,
                    map.MiniMapLarge, leftTop, rightBottom, map.MapRoateAngle);

                // The collider is deactivated only after its center and size have been read for
                // the corners above.
                mc.gameObject.SetActive(false);

                List<PortalInfo> portals = SingletonMB<World>.Instance.GetPortalList();
                for (int i = 0; i < portals.Count; ++i)
                {
                    // Only portals that Logic.Map.IsOutPortal reports as exits of this map get an
                    // icon; a portal whose area cannot be found is skipped.
                    if (Logic.Map.IsOutPortal((PParamData_One._ID_Map) map.ID, portals[i]))
                    {
                        Area portal_area = Singleton<AreaManager>.Instance.getArea(portals[i].AreaName);
                        if (portal_area == null)
                            continue;

                        mini_map.AddPortalObject(Area_TriggerPortal.Type.Portal, portals[i].AreaName,
                            portal_area.getTransform());
                    }
                }

                List<DungeonGateInfo> dungeonGates = SingletonMB<World>.Instance.GetDungeonGateInfo();
                for (int i = 0; i < dungeonGates.Count; ++i)
                {
                    // This alliance test does not depend on the loop item, so either every dungeon
                    // gate (and, below, every warp) gets an icon or none does: AllianceType 0
                    // accepts any alliance, any other value must equal the account's current
                    // alliance.
                    if (map.AllianceType == 0 || map.AllianceType == (int) Singleton<Account>.Instance.CurrentAlliance)
                    {
                        Area portal_area = Singleton<AreaManager>.Instance.getArea(dungeonGates[i].AreaName);
                        if (portal_area == null)
                            continue;

                        mini_map.AddPortalObject(Area_TriggerPortal.Type.DungeonGate, dungeonGates[i].AreaName,
                            portal_area.getTransform());
                    }
                }

                List<WarpInfo> warps = SingletonMB<World>.Instance.GetWarpList();
                for (int i = 0; i < warps.Count; ++i)
                {
                    if (map.AllianceType == 0 || map.AllianceType == (int) Singleton<Account>.Instance.CurrentAlliance)
                    {
                        Area portal_area = Singleton<AreaManager>.Instance.getArea(warps[i].AreaName);
                        if (portal_area == null)
                            continue;

                        mini_map.AddPortalObject(Area_TriggerPortal.Type.Warp, warps[i].AreaName,
                            portal_area.getTransform());
                    }
                }
            }
            else if (mini_map == null)
            {
                Logger.error("WigMinimap Null");
            }
            else if (mc == null)
            {
                Logger.error("MapCollider Null");
            }
            else if (map == null)
            {
                // A stack trace is appended to the log only for GM member accounts.
                Logger.error(
                    "Map Null-{0} {1}",
                    SingletonMB<World>.Instance.CurrentMapResourceID,
                    Account.isGMMemberAcount ? Environment.StackTrace : ""
                    );
            }

            // Hide StrategyButton
            WigRaidInterationButton interationButton = _mainUI.GetWidget<WigRaidInterationButton>();
            // The interaction button starts hidden; _SetClosestGimmick decides its visibility from
            // then on.
            if (interationButton != null)
            {
                interationButton.SetButtonState(WigRaidInterationButton.State.Hide);
            }
        }

        void _heroLevelChanged(object sender, Message_HeroLevelUp msg)
        {
            EnterPriviousLevel = msg.HeroLevel;
        }

        /// <summary>
        /// When the world is re-entering a zone through automatic reconnect, this returns at once,
        /// so the listener, minimap objects, tallies and bind flag all stay as they are. Otherwise
        /// it removes the level-up listener, clears minimap objects and zeroes the tallies and
        /// end-of-game snapshots.
        /// </summary>
        public override void clear()
        {
            if (SingletonMB<World>.Instance.AutoReconnEnterZone)
            {
                return;
            }

            Singleton<MessageCenter>.Instance.Remove<Message_HeroLevelUp>(_heroLevelChanged);

            UI.WorldMainUI worldMain = SingletonMB<World>.Instance.getMainUI();
            if (worldMain != null)
            {
                UI.WigMinimap mini_map = worldMain.GetWidget<WigMinimap>();
                if (mini_map != null)
                {
                    mini_map.ResetMinimapObject();
                }
            }

            GameModeCommon.resetSkillChargeCount();

            _itemGainAtDungeon_total.Clear();
            _itemGainAtDungeon_diff.Clear();
            _goldGainAtDungeon = 0;
            _expGainAtDungeon = 0;
            _whenEndGameLevel = 0;
            _whenEndGameAwakenLevel = 0;
            _goldGainAatDungeonFinish = 0;
            _whenEndGameStartExp = 0;
            _whenEndGameBoundExp = 0;
            _reviveCount = 0;

            _wigRaidInterationButton = null;

            _isBinded = false;
        }

        /// <summary>
        /// Sets up the MultiRiad UI layout and passes completeCallback through to the UI manager.
        /// </summary>
        public override void loadMainUI(Action completeCallback)
        {
            Singleton<UI.Manager>.Instance.Setup(UI.Manager.UIType.MultiRiad, true, completeCallback);
        }

        /// <summary>
        /// Acts only when the clicked gimmick is the one GimmickManager currently reports as
        /// closest and HeroController.CheckingResearch allows it. Movement is then disabled and
        /// PrepareResearching set before any cast or request starts; each path below restores
        /// movement in its callback.
        /// </summary>
        void _GimmickClickCallback(Gimmick clickedGimmick)
        {
            Gimmick gimmick = Singleton<GimmickManager>.Instance.FindClosestGimmick();
            if (gimmick == null || clickedGimmick == null)
                return;
            if (gimmick.IsSameGimmick(clickedGimmick) == false)
                return;
            if (Singleton<HeroController>.Instance.CheckingResearch() == false)
                return;

            Singleton<HeroController>.Instance.DisableMove();
            Singleton<HeroController>.Instance.PrepareResearching = true;

            // The button's current state supplies the gauge text, gauge image, animation name and
            // casting time used for the cast and the research.
            WigRaidInterationButton strategyButton = _mainUI.GetWidget<WigRaidInterationButton>();
            WigCastingBar wigCasting = SingletonMB<World>.Instance.getMainUI().GetWidget<WigCastingBar>();

            // Spawn points cast locally first: when the bar finishes, movement is restored and
            // research starts, and the research result chooses a COMPLATE or CANCEL request.
            // CompleteResearch runs on the response to either request, whatever error result it
            // carries.
            if (gimmick.GetGimmickType() == GimmickType.RaidSpawnPoint)
            {
                wigCasting.Enable(
                    strategyButton.GetStateGaugeText(),
                    strategyButton.GetStateGaugeImgName(),
                    strategyButton.GetStateCastingTime(),
                    false,
                    0.0f,
                    () =>
                    {
                        Singleton<HeroController>.Instance.EnableMove();
                        Singleton<HeroController>.Instance.PrepareResearching = false;

                        Singleton<HeroController>.Instance.StartResearch(
                            gimmick.GetGimmickIdx(),
                            gimmick.getPosition(),
                            strategyButton.GetStateAniName(),
                            strategyButton.GetStateCastingTime(),
                            (bool result) =>
                            {
                                // The bar is closed only if it is still showing a CastingTime bar,
                                // leaving other bar types alone.
                                if (wigCasting.GetBarType() == WigCastingBar.BarType.CastingTime)
                                {
                                    wigCasting.Disable();
                                }

                                if (result)
                                {
                                    Logic.MultiRaid.Req_Obj_Handling_Action(gimmick.GetGimmickIdx(),
                                        gimmick.GetGimmickPParamID(), Obj_Handing_Action.COMPLATE,
                                        (Shared.ErrorResult errorResult) =>
                                        {
                                            Singleton<HeroController>.Instance.CompleteResearch();
                                        }
                                        );
                                }
                                else
                                {
                                    Logic.MultiRaid.Req_Obj_Handling_Action(gimmick.GetGimmickIdx(),
                                        gimmick.GetGimmickPParamID(), Obj_Handing_Action.CANCEL,
                                        (Shared.ErrorResult errorResult) =>
                                        {
                                            Singleton<HeroController>.Instance.CompleteResearch();
                                        }
                                        );
                                }
                            }
                        );
                    }
                );
            }
            else
            {
                // Other gimmicks ask the server first with START. Movement is restored on any
                // response, but the cast bar and research start only on SUCCESS.
                Logic.MultiRaid.Req_Obj_Handling_Action(gimmick.GetGimmickIdx(), gimmick.GetGimmickPParamID(),
                    Obj_Handing_Action.START, (Shared.ErrorResult errorResult) =>
                    {
                        Singleton<HeroController>.Instance.EnableMove();
                        Singleton<HeroController>.Instance.PrepareResearching = false;

                        if (errorResult == Shared.ErrorResult.SUCCESS)
                        {
                            // A positive casting time means a bar may already be running, so it is
                            // closed before the new one is enabled.
                            if (strategyButton.GetStateCastingTime() > 0)
                            {
                                wigCasting.Disable();
                            }
                            wigCasting.Enable(strategyButton.GetStateGaugeText(), strategyButton.GetStateGaugeImgName(),
                                strategyButton.GetStateCastingTime(), false, 0.0f);
                            strategyButton.GetButtonState();

                            // Without a server the research runs for the full casting time and
                            // then sends COMPLATE or CANCEL with no callback; with a server the
                            // research starts with zero casting time and its callback only closes
                            // a CastingTime bar.
                            if (Main.PlayWithoutServer)
                            {
                                Singleton<HeroController>.Instance.StartResearch(gimmick.GetGimmickIdx(), gimmick.getPosition(),
                                    strategyButton.GetStateAniName(), strategyButton.GetStateCastingTime(), (bool result) =>
                                    {
                                        if (wigCasting.GetBarType() == WigCastingBar.BarType.CastingTime)
                                        {
                                            wigCasting.Disable();
                                        }

                                        if (result)
                                            Logic.MultiRaid.Req_Obj_Handling_Action(gimmick.GetGimmickIdx(),
                                                gimmick.GetGimmickPParamID(), Obj_Handing_Action.COMPLATE, null);
                                        else
                                            Logic.MultiRaid.Req_Obj_Handling_Action(gimmick.GetGimmickIdx(),
                                                gimmick.GetGimmickPParamID(), Obj_Handing_Action.CANCEL, null);
                                    });
                            }
                            else
                            {
                                Singleton<HeroController>.Instance.StartResearch(gimmick.GetGimmickIdx(), gimmick.getPosition(),
                                    strategyButton.GetStateAniName(), 0.0f, (bool result) =>
                                    {
                                        if (wigCasting.GetBarType() == WigCastingBar.BarType.CastingTime)
                                        {
                                            wigCasting.Disable();
                                        }
                                    });
                            }
                        }
                    }
                    );
            }
        }

        /// <summary>
        /// Adds a minimap icon for each appearing unit by type: heroes only if they are a party
        /// member, the main hero, or in an enemy faction relation to the main hero; NPCs only if
        /// they are interaction NPCs; every monster. It returns early if the UI manager or its
        /// UIBase is missing.
        /// </summary>
        public override void unitAppear(UnitRef unit)
        {
            // 예외처리 추가.0710
            if (Singleton<UI.Manager>.Instance == null)
                return;

            // 예외처리 추가.0725
            if (Singleton<UI.Manager>.Instance.UIBase == null)
                return;

            WigMinimap miniMap = Singleton<UI.Manager>.Instance.UIBase.GetWidget<WigMinimap>();

            UnitType type = unit.get().getType();
            switch (type)
            {
                case UnitType.Hero:
                    bool is_party_member = Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(unit.asHero().get().HeroIdx);
                    bool is_mine = SingletonMB<World>.Instance.isMyHero(unit);
                    bool is_enemy_hero = Target.checkRelation(SingletonMB<World>.Instance.getMainHero().asUnit(), unit.asHero().asUnit()) == PParamData_One.FactionRelationType.FRT_Enemy ? true : false;

                    if ((is_party_member || is_enemy_hero || is_mine) && miniMap != null)
                    {
                        miniMap.AddHeroObject(unit.asHero());
                    }
                    break;
                case UnitType.Npc:
                    if (unit.asNpc().get().IsInteractionNpc())
                    {
                        if (miniMap != null)
                        {
                            miniMap.AddNpcObject(unit.asNpc());
                        }
                    }
                    break;
                case UnitType.Monster:
                    if (miniMap != null)
                    {
                        miniMap.AddMonsterObject(unit.asMonster());
                    }
                    break;
              default:
                  break;
            }
        }

        /// <summary>
        /// Linear scan of the account's party member list for a matching heroIdx; a null list or no
        /// match returns false.
        /// </summary>
        public bool IsPartyMember(long heroidx)
        {
            List<PartyData> memberList = Singleton<Account>.Instance.PartyDataContainer.GetMemberDataList();
            if(memberList != null)
            {
                for(int i = 0; i < memberList.Count; ++i)
                {
                    if(memberList[i].heroIdx == heroidx)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public override void ChangeHp(UnitRef unit)
        {
            if (Ref.check(unit) == false)
                return;

            HeroRef heroRef = unit.asHero();
            if (Ref.check(heroRef) == false)
                return;
        }

        /// <summary>
        /// Only monster icons are removed on death, keyed by UnitIdx; other unit types keep their
        /// icon until unitDisappear removes it.
        /// </summary>
        public override void unitDead(UnitRef unit)
        {
            if (unit.get().getType() == UnitType.Monster)
            {
                // 미니맵 몬스터 좌표 삭제
                Singleton<UI.Manager>.Instance.UIBase.GetWidget<WigMinimap>().DeleteMinimapObj(unit.get().UnitIdx);
            }
        }

        /// <summary>
        /// Removes everything tied to a departing unit: its minimap icon by UnitIdx, its label by
        /// tag index and its simple-target entry by UnitIdx, each only when its owner exists.
        /// </summary>
        public override void unitDisappear(UnitRef unit)
        {
            // 예외처리 추가.0710
            if (Singleton<UI.Manager>.Instance == null)
                return;

            // 예외처리 추가.0725
            if (Singleton<UI.Manager>.Instance.UIBase == null)
                return;

            WigMinimap MiniMap = Singleton<UI.Manager>.Instance.UIBase.GetWidget<WigMinimap>();
            if (MiniMap != null)
            {
                MiniMap.DeleteMinimapObj(unit.get().UnitIdx);
            }

            if (Singleton<UI.Manager>.Instance.UnitLabelManager != null)
            {
                Singleton<UI.Manager>.Instance.UnitLabelManager.DeleteLabel(unit.get().GetUnitTagIdx());
            }

            if (Singleton<UI.Manager>.Instance.SimpleTargetManager != null)
            {
                Singleton<UI.Manager>.Instance.SimpleTargetManager.Delete(unit.get().UnitIdx);
            }
        }

        /// <summary>
        /// Re-registers the same gimmick callbacks that prepare sets. Resuming the dungeon timer,
        /// resetting all skill cooldowns and calling enable(false) on the hero controller happen
        /// only while the world reports NowPlaying.
        /// </summary>
        public override void OnReConnectedGameServer()
        {
            // Create Gimmick's Button Clicked Callback
            WigRaidInterationButton.ClickGimmickCallback = _GimmickClickCallback;

            // Find Gimmick
            Singleton<GimmickManager>.Instance.AddClosestGimmickCallback(_SetClosestGimmick);

            bool currentPlaying = SingletonMB<World>.Instance.NowPlaying;

            // DungeonTimer TimeReStart
            if (Singleton<Account>.Instance.DungeonManager != null && currentPlaying == true)
            {
                Singleton<Account>.Instance.DungeonManager.TimeGo();
            }

            if (currentPlaying == true)
            {
                Combat.resetAllSkillCooltime();
            }

            // Hero Move able
            if (Singleton<HeroController>.Instance != null && currentPlaying == true)
            {
                Singleton<HeroController>.Instance.enable(false);
            }

            // The revive screen, if open, is resumed whether or not play is in progress.
            HeroDieAndReviveUI reviveUI = SingletonMB<World>.Instance.getMainUI().GetUI<HeroDieAndReviveUI>(Manager.Layer.MIDDLE, "");
            if (reviveUI != null)
            {
                reviveUI.Resume();
            }

            HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
            // A hero that was waiting for revival is revived locally as a success, using the
            // account's last stored XZ position and HP and the hero's current facing.
            if (heroRef.get().RequestingRevive == true)
            {
                // Reconnect와 동시 부활진행.
                Vector3 revivePos = Utility.ConvertPos_XZToVector(Singleton<Account>.Instance.CurrentHeroData.LastPosX,
                    Singleton<Account>.Instance.CurrentHeroData.LastPosZ);
                Vector3 revivDir = heroRef.get().getDirection();
                int revivHp = Singleton<Account>.Instance.CurrentHeroData.HP;
                Logic.Heroes.ReceiveHeroRevival(Error_Revival.Sucess, revivePos, revivDir, revivHp);
            }
        }

        /// <summary>
        /// Stops the dungeon timer only while playing, drops any reserved talk callback and closes
        /// the portrait, quest and model talk boxes at once, then removes every monster and every
        /// hero except the main hero.
        /// </summary>
        public override void OnDisconnectedGameServer()
        {
            // DungeonTimer TimeStop
            bool currentPlaying = SingletonMB<World>.Instance.NowPlaying;
            if (Singleton<Account>.Instance.DungeonManager != null && currentPlaying == true)
            {
                Singleton<Account>.Instance.DungeonManager.TimeStop();
            }

            if (SingletonMB<TalkBoxManager>.Instance != null)
            {
                SingletonMB<TalkBoxManager>.Instance.ReserveNextTalkCallback = null;
                SingletonMB<TalkBoxManager>.Instance.CloseImmediately(eTalkBoxType.Portrait, false);
                SingletonMB<TalkBoxManager>.Instance.CloseImmediately(eTalkBoxType.Quest, false);
                SingletonMB<TalkBoxManager>.Instance.CloseImmediately(eTalkBoxType.Model, false);
            }

            List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
            for (int i = 0; i < monsters.Count; ++i)
                Singleton<UnitManager>.Instance.disappear(monsters[i].get().getHandle());

            List<HeroRef> heroes = Singleton<UnitManager>.Instance.getAllHeroes();
            for (int i = 0; i < heroes.Count; ++i)
            {
                int handle = heroes[i].get().getHandle();
                // Heroes are compared by handle so that only the main hero stays in the unit
                // manager.
                if (handle != SingletonMB<World>.Instance.getMainHero().get().getHandle())
                {
                    Singleton<UnitManager>.Instance.disappear(handle);
                }
            }
        }

        /// <summary>
        /// Creates the state on first use, sets the phase from zone_state and rebuilds the alarm
        /// queue. An End phase snapshots the end-of-game experience and leaves the queue empty.
        /// </summary>
        public void SetModeState(byte zone_type, int zone_idx, int play_time, byte zone_state = 0, int elapsed_time = 0)
        {
            if (_modeStateInfo == null)
                _modeStateInfo = new ModeStateInfo();

            _modeStateInfo.CurrentState = (PartyRaid_ModeState) zone_state;
            _nextRemainTimeAlarmQueue.Clear();

            if (_modeStateInfo.CurrentState == PartyRaid_ModeState.PartyRaid_End)
            {
                SetEndExp();
            }
            else
            {
                // 최초접속 시 다음 알림을 예약한다.
                if (elapsed_time <= 0)
                {
                    // An elapsed_time of zero or less is treated as a fresh start: both alarms are
                    // queued and the full play_time remains.
                    _nextRemainTimeAlarmQueue.Enqueue(300);
                    _nextRemainTimeAlarmQueue.Enqueue(60);
                    _modeStateInfo.RemainTimeSec = play_time;
                }
                else
                {
                    // On re-entry only thresholds still ahead are queued. Example: play_time 600
                    // and elapsed_time 400 leave 200 seconds, so 300 is skipped and only 60 is
                    // queued. Exactly 300 remaining still queues 300, and it fires on the next
                    // Progress frame because update tests with <=.
                    _modeStateInfo.RemainTimeSec = play_time - elapsed_time;

                    // 재접속 시 다음 예약되어있던 알림을 예약한다.
                    // 5분 타이머
                    if (_modeStateInfo.RemainTimeSec >= 300.0f)
                        _nextRemainTimeAlarmQueue.Enqueue(300);

                    // 1분 타이머
                    if (_modeStateInfo.RemainTimeSec >= 60.0f)
                        _nextRemainTimeAlarmQueue.Enqueue(60);
                }
            }
        }

        /// <summary>
        /// True only after SetModeState has set the End phase; false while no state exists.
        /// </summary>
        public bool IsGameEnd()
        {
            return _modeStateInfo != null &&
                   _modeStateInfo.CurrentState == PartyRaid_ModeState.PartyRaid_End;
        }

        /// <summary>
        /// Called by GimmickManager with the gimmick now closest to the hero, or null; it caches
        /// the cast bar and returns if either widget is missing, which needs _mainUI from
        /// mapLoadCompleted.
        /// </summary>
        private void _SetClosestGimmick(Gimmick closestGimmick)
        {
            WigRaidInterationButton strategyButton = _mainUI.GetWidget<WigRaidInterationButton>();
            WigCastingBar wigCasting = _mainUI.GetWidget<WigCastingBar>();
            _wigCastingBar = wigCasting;
            if (strategyButton == null || wigCasting == null)
            {
                return;
            }
            
            // A dead hero and the absence of any nearby gimmick are handled alike: button hidden
            // and any cast bar closed.
            if (SingletonMB<World>.Instance.getMainHero().get().isCorpse())
            {
                strategyButton.SetButtonState(WigRaidInterationButton.State.Hide);
                if (_wigCastingBar != null)
                {
                    _wigCastingBar.Disable();
                }

                return;
            }

            if (closestGimmick == null)
            {
                // 어느 오브젝트와도 가깝지 않다면 OFF
                strategyButton.SetButtonState(WigRaidInterationButton.State.Hide);
                if (_wigCastingBar != null)
                {
                    _wigCastingBar.Disable();
                }

                return;
            }

            // 가장 가까운 오브젝트가 바뀌는 것이 CastingTime과 충돌하지 않도록 한다.
            if (wigCasting.GetBarType() == UI.WigCastingBar.BarType.CastingTime)
            {
                // Only the button is hidden here; the running CastingTime bar is left as it is.
                strategyButton.SetButtonState(WigRaidInterationButton.State.Hide);
                return;
            }

            // Only raid gimmicks are notified through ArrivedGimmick; any other gimmick type
            // leaves the button state unchanged.
            Gimmick_Raid raidGimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Raid>(closestGimmick);
            if (raidGimmick != null)
            {
                raidGimmick.ArrivedGimmick();
            }
        }

        public void AddGainGold(int gold)
        {
            _goldGainAtDungeon += gold;
        }

        public int GetGainGoldAtDungeonFinish()
        {
            return _goldGainAatDungeonFinish;
        }

        public List<ItemData> GetItems_Total()
        {
            return _itemGainAtDungeon_total;
        }

        public List<ItemData> GetItems_Diff()
        {
            return _itemGainAtDungeon_diff;
        }

        /// <summary>
        /// Each drop reports an absolute stack, not a gain. The first report for a PParamID is
        /// stored in total, and its diff is measured against the inventory item with the same
        /// ItemIdx, or is the whole stack if that item is absent: inventory 3 and reported 5 gives
        /// diff 2.
        /// </summary>
        public void AddDropGainItem(List<ItemData> items)
        {
            for (int i = 0; i < items.Count; ++i)
            {
                ItemData dropItem = items[i];
                ItemData foundItem = _itemGainAtDungeon_total.Find((ItemData x) => { return x.PParamID == dropItem.PParamID; });
                if (foundItem == null)
                {
                    _itemGainAtDungeon_total.Add(dropItem);

                    Item foundSameItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(items[i].ItemIdx);
                    int diff = 0;
                    if (foundSameItem != null)
                    {
                        diff = dropItem.ItemStack - foundSameItem.ItemStack;
                    }
                    else
                    {
                        diff = dropItem.ItemStack;
                    }

					ItemData diffItem = new ItemData();
					diffItem.ItemIdx = dropItem.ItemIdx;
					diffItem.PParamID = dropItem.PParamID;
					diffItem.ItemStack = diff;
					diffItem.UniqueOptionDataList = dropItem.UniqueOptionDataList;
					diffItem.OptionSkillDataList = dropItem.OptionSkillDataList;
					diffItem.SubGrade = dropItem.SubGrade;
					diffItem.AcquireType = dropItem.AcquireType;
					diffItem.ExtraLevel = dropItem.ExtraLevel;
					diffItem.ExtraEnchantPoint = dropItem.ExtraEnchantPoint;
                    _itemGainAtDungeon_diff.Add(diffItem);
                }
                else
                {
                    // A later report for the same PParamID adds the change between the new and old
                    // totals: old 5 and new 8 raises the diff entry by 3, from 2 to 5. Entries
                    // match on PParamID only, so drops with different ItemIdx but the same
                    // PParamID share one entry.
                    int diff = dropItem.ItemStack - foundItem.ItemStack;
                    foundItem.ItemStack = dropItem.ItemStack;

                    ItemData diffItem = _itemGainAtDungeon_diff.Find((ItemData x) => { return x.PParamID == dropItem.PParamID; });
                    if (diffItem != null)
                    {
                        diffItem.ItemStack += diff;
                    }
                    else
                    {
                        Logger.error("멀티던전 획득아이템 Total 엔 있는데 Diff 에 없다고????~~~~!!! {0}", dropItem.PParamID);
                    }
                }
            }
        }

        /// <summary>
        /// Ignored while no mode state exists.
        /// </summary>
        public void SetRemainTime(float value)
        {
            if (_modeStateInfo != null)
                _modeStateInfo.RemainTimeSec = value;
        }

        /// <summary>
        /// Returns 0 without a state; update does not clamp the countdown, so the value can go
        /// below zero once Progress runs past the end.
        /// </summary>
        public float GetModeRemainTime()
        {
            if (_modeStateInfo != null)
                return _modeStateInfo.RemainTimeSec;
            return 0;
        }

        /// <summary>
        /// Picks one of three experience bands. At or above the hero max level it uses awaken
        /// experience relative to the awaken level's start; at or above the experience table's
        /// entry count it uses the beyond-experience values; otherwise it uses the normal level
        /// range.
        /// </summary>
        public void SetEndExp()
        {
            var heroRef = SingletonMB<World>.Instance.getMainHero();
            _whenEndGameLevel = heroRef.get().getLevel();
            _whenEndGameAwakenLevel = Singleton<Account>.Instance.AwakenData.AwakenLevel;
            // Example for the normal band: start 1000, end 1500 and current exp 1200 store 200 and
            // 500.
            if (_whenEndGameLevel >= Logic.Account.GetHeroMaxLevel())
            {
                _whenEndGameStartExp =
                    (int) (Singleton<Account>.Instance.AwakenData.AwakenExp - Logic.Account.GetAwakenStartExp());
                _whenEndGameBoundExp = (int) (Logic.Account.GetAwakenEndExp() - Logic.Account.GetAwakenStartExp());
            }
            else
            {
                Dictionary<int, PParamData_One.Data_ExpTable> holder = PParam.Instance.GetAllData_ExpTable();
                if (heroRef.get().getLevel() >= holder.Count)
                {
                    _whenEndGameStartExp = (int) (heroRef.get().getBeyondExp() - heroRef.get().getStartBeyondExp());
                    _whenEndGameBoundExp = (int) (heroRef.get().getEndBeyondExp() - heroRef.get().getStartBeyondExp());
                }
                else
                {
                    _whenEndGameStartExp = heroRef.get().getExp() - heroRef.get().getStartExp();
                    _whenEndGameBoundExp = heroRef.get().getEndExp() - heroRef.get().getStartExp();
                }
            }
        }

        /// <summary>
        /// Summed separately from the in-dungeon gold tally and read through
        /// GetGainGoldAtDungeonFinish.
        /// </summary>
        public void AddGainGoldAtDungeonFinish(int gold)
        {
            _goldGainAatDungeonFinish += gold;
        }

        /// <summary>
        /// Set from outside and reset to false in clear; update checks Logic.MultiRaid.GetBinded
        /// rather than this flag.
        /// </summary>
        public bool IsBinded
        {
            get { return _isBinded; }
            set { _isBinded = value; }
        }

        /// <summary>
        /// Set and read from outside; clear does not reset it.
        /// </summary>
        public bool IsReceiveResult
        {
            get { return _isReceiveResult; }
            set { _isReceiveResult = value; }
        }

        /// <summary>
        /// Both guide timers start at 0, so each guide message appears on the first frame its
        /// condition holds.
        /// </summary>
        private float _StartGuideTime;
        private float _aparted_guide_time = 0.0f;
        private bool _isBinded;
        bool _isReceiveResult;
    }
}
