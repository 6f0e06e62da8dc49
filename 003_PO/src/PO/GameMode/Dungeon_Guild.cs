/*
 * Drives the client side of the guild raid dungeon game mode: it arms the mode's timers from
 * server state, wires the raid interaction button and closest-gimmick callbacks, fills the
 * minimap, and tears units down or rebuilds them across disconnects. SetModeState seeds a state
 * object and an alarm queue, and update then ticks them each frame: it repeats a start guide while
 * waiting, counts down with remaining-time alarms during progress, and runs a delayed result
 * callback once the mode has ended. prepare and mapLoadCompleted must both run before gimmick
 * interaction works, because the gimmick handlers read the main UI that mapLoadCompleted stores.
 */
using System;
using System.Collections.Generic;
using PO.UI;
using UnityEngine;

namespace PO.GameMode
{
    public sealed class Dungeon_Guild : Base
    {
        /// <summary>
        /// Revive counter exposed through ReviveCount; clear sets it back to zero, and nothing else
        /// in this class changes it.
        /// </summary>
        private int _reviveCount;
        public int ReviveCount { get { return _reviveCount; } set { _reviveCount = value; } }

        public Dungeon_Guild() : base(PO.GameMode.Type.Dungeon_Guild)
        {
        }

        /// <summary>
        /// Remaining-time thresholds in seconds, kept in descending order (300 before 60) because
        /// update only ever checks the head of the queue.
        /// </summary>
        private Queue<int> _nextRemainTimeAlarmQueue = new Queue<int>();
        /// <summary>
        /// Main UI captured in mapLoadCompleted; _GimmickClickCallback and _SetClosestGimmick
        /// dereference it, so they depend on that call having run first.
        /// </summary>
        private WorldMainUI _mainUI = null;
        private WigCastingBar _wigCastingBar = null;
        /// <summary>
        /// Stays null until the first SetModeState call, and update, IsGameEnd and
        /// GetModeRemainTime treat null as "no running state".
        /// </summary>
        private ModeStateInfo _modeStateInfo;
        /// <summary>
        /// Countdown to the next start-guide message; it starts at 0, so the first update in the
        /// Wait state posts the message at once.
        /// </summary>
        private float _StartGuideTime = 0f;
        private float _aparted_guide_time = 0f;

        /// <summary>
        /// One-shot result timer: target is the delay, current accumulates frame time, and a target
        /// of -1 means disarmed. With the starting values (target 0, current -1), the timer fires
        /// once about one second of ended-state time has built up.
        /// </summary>
        private float _guildRaidDungeonResultShowTargetTime = 0f;
        private float _guildRaidDungeonResultShowCurrentTime = -1f;
        private System.Action _guildRaidDungeonResultShowCallback = null;

        /// <summary>
        /// Reset to false by clear; no other code in this class reads or sets it.
        /// </summary>
        private bool _isBinded = false;
        public bool IsBinded { get { return _isBinded; } set { _isBinded = value; } }

        private bool _isReceiveResult = false;
        public bool IsReceiveResult { get { return _isReceiveResult; } set { _isReceiveResult = value; } }

        /// <summary>
        /// Per-frame tick that branches on the mode state; the first branch covers both "no state
        /// yet" and "ended", so the result timer also runs before any state arrives.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_modeStateInfo == null || (_modeStateInfo != null && _modeStateInfo.CurrentState == Shared.PartyRaid_ModeState.PartyRaid_End))
            {
                // Once the mode has ended, pending time alarms are dropped so none can fire late.
                if (_nextRemainTimeAlarmQueue != null)
                {
                    _nextRemainTimeAlarmQueue.Clear();
                }

                // A target of -1 means the result callback already fired or was never armed.
                if (_guildRaidDungeonResultShowTargetTime == -1f) return;

                _guildRaidDungeonResultShowCurrentTime += elapsed_time;
                // Example: once a previous firing has left current at 0,
                // SetGuildRaidDungeonResultTime(3) fires the callback when the summed elapsed_time
                // reaches 3, after which the timer disarms itself.
                if (_guildRaidDungeonResultShowTargetTime <= _guildRaidDungeonResultShowCurrentTime)
                {
                    if (_guildRaidDungeonResultShowCallback != null)
                    {
                        _guildRaidDungeonResultShowCallback();
                        // The callback is cleared after it runs, so a later timer with no new
                        // callback set fires nothing.
                        _guildRaidDungeonResultShowCallback = null;
                    }

                    _guildRaidDungeonResultShowCurrentTime = 0f;
                    _guildRaidDungeonResultShowTargetTime = -1f;
                }
            }
            else if (_modeStateInfo.CurrentState == Shared.PartyRaid_ModeState.PartyRaid_Wait)
            {
                // Counts down and posts the guide message each time it reaches zero, then rearms
                // with the shared constant, so the message repeats for as long as the Wait state
                // lasts.
                _StartGuideTime -= elapsed_time;
                if (_StartGuideTime <= 0f)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(813134), "", true);
                    _StartGuideTime = SharedConstants.RAIDDUNGEON_START_GUIDE;
                }
            }
            else if (_modeStateInfo.CurrentState == Shared.PartyRaid_ModeState.PartyRaid_Progress)
            {
                // Local countdown between server updates; SetRemainTime or SetModeState can
                // overwrite it.
                _modeStateInfo.RemainTimeSec -= elapsed_time;

                // At most one alarm is taken per frame, and only from the head, so the queue's
                // descending order determines which alarm fires first.
                if (0 < _nextRemainTimeAlarmQueue.Count)
                {
                    int timeLimit = _nextRemainTimeAlarmQueue.Peek();

                    if (_modeStateInfo.RemainTimeSec <= timeLimit)
                    {
                        // The threshold is turned into minutes by integer division: 300 shows 5
                        // and 60 shows 1.
                        string msgToDiaplay = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_GREATBATTLE_TIMEREMAIN), timeLimit / 60);
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(msgToDiaplay, "", true);

                        _nextRemainTimeAlarmQueue.Dequeue();
                    }
                }
            }
        }

        public override void prepare()
        {
            // Per-entry setup: it clears skill charges and installs this mode's handlers in static
            // or singleton hooks, and OnReConnectedGameServer installs the same two handlers
            // again.
            Logic.GameModeCommon.resetSkillChargeCount();
            WigRaidInterationButton.ClickGimmickCallback = _GimmickClickCallback;
            // Clears any exit handler left by a previous mode; the dungeon exit instead goes
            // through the right-top widget set in mapLoadCompleted.
            WigMainMenu.ExitClickAction = null;
            Singleton<GimmickManager>.Instance.AddClosestGimmickCallback(_SetClosestGimmick);
        }

        public override void mapLoadCompleted()
        {
            // Stored for later gimmick callbacks.
            _mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();

            // Confirming exit in the dungeon widget leaves the guild dungeon through the guild
            // dungeon logic.
            _mainUI.GetWidget<WigRightTopDungeon>().SetExitConfirmAction(delegate ()
            {
                Logic.GuildDungeon.ExitGuildDungeon();
            });

            MapCollider mapcollider = SingletonMB<World>.Instance.GetMapCollider();
            PParam3.PParamData_One.Data_Map mapData = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);

            // Records the current dungeon from the map data before the minimap is built.
            Logic.GuildDungeon.SetCurrentDungeoID(mapData);

            //서버요청 하던 RaidResult Ui아이콘 비활성화
            WigRightTopDungeon commonDungeonDataUI = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRightTopDungeon>();
            if (commonDungeonDataUI != null)
            {
                commonDungeonDataUI.SetMultiRaidResultButton(false);
            }

            // The minimap is built only when the widget, the map collider and the map data all
            // exist; otherwise markers are skipped.
            WigMinimap minimap = _mainUI.GetWidget<WigMinimap>();
            if (minimap != null && mapcollider != null && mapData != null)
            {
                Vector3 mapcenter = mapcollider.GetCenter();
                Vector3 mapsize = mapcollider.GetSize();

                // Bounds come from the collider's center and size on the XZ plane. Example: center
                // (0,0,0) and size (100,0,80) give upper-left (-50,0,40) and lower-right
                // (50,0,-40).
                Vector3 upperleft = new Vector3(mapcenter.x - mapsize.x / 2.0f, 0, mapcenter.z + mapsize.z / 2.0f);
                Vector3 lowerright = new Vector3(mapcenter.x + mapsize.x / 2.0f, 0, mapcenter.z - mapsize.z / 2.0f);

                minimap.Init(StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, mapData.ID), mapData.MiniMapNormal, mapData.MiniMapLarge, upperleft, lowerright, mapData.MapRoateAngle);
                // The collider is switched off once its bounds are read, so it is used only for
                // sizing the minimap here.
                mapcollider.gameObject.SetActive(false);

                //맵전환
                List<PortalInfo> portalInfoList = SingletonMB<World>.Instance.GetPortalList();
                for (int i = 0; i < portalInfoList.Count; ++i)
                {
                    // Only portals that the map logic classes as outgoing for this map get a
                    // marker, and entries with no matching area are skipped.
                    if (Logic.Map.IsOutPortal((PParam3.PParamData_One._ID_Map)mapData.ID, portalInfoList[i]) == true)
                    {
                        Area area = Singleton<AreaManager>.Instance.getArea(portalInfoList[i].AreaName);
                        if (area == null) continue;

                        minimap.AddPortalObject(Area_TriggerPortal.Type.Portal, portalInfoList[i].AreaName, area.getTransform());
                    }
                }

                //던전 게이트
                List<DungeonGateInfo> dungeonGateInfoList = SingletonMB<World>.Instance.GetDungeonGateInfo();
                for (int i = 0; i < dungeonGateInfoList.Count; ++i)
                {
                    // This check uses the map's alliance type and not the gate's, so for a given
                    // map either every gate is shown or none is: 0 means any alliance, otherwise
                    // it must equal the account's current alliance.
                    if (mapData.AllianceType == 0 || mapData.AllianceType == (int)Singleton<Account>.Instance.CurrentAlliance)
                    {
                        Area area = Singleton<AreaManager>.Instance.getArea(dungeonGateInfoList[i].AreaName);
                        if (area == null) continue;

                        minimap.AddPortalObject(Area_TriggerPortal.Type.DungeonGate, dungeonGateInfoList[i].AreaName, area.getTransform());
                    }
                }

                //워프
                List<WarpInfo> warpInfoList = SingletonMB<World>.Instance.GetWarpList();
                for (int i = 0; i < warpInfoList.Count; ++i)
                {
                    // Same all-or-nothing alliance rule as the dungeon gates.
                    if (mapData.AllianceType == 0 || mapData.AllianceType == (int)Singleton<Account>.Instance.CurrentAlliance)
                    {
                        Area area = Singleton<AreaManager>.Instance.getArea(warpInfoList[i].AreaName);
                        if (area == null) continue;

                        minimap.AddPortalObject(Area_TriggerPortal.Type.Warp, warpInfoList[i].AreaName, area.getTransform());
                    }
                }
            }

            WigRaidInterationButton interactionBtn = _mainUI.GetWidget<WigRaidInterationButton>();
            if (interactionBtn != null)
            {
                // The interaction button starts hidden; _SetClosestGimmick controls what it shows
                // after that.
                interactionBtn.SetButtonState(WigRaidInterationButton.State.Hide, null);
            }
        }

        public override void clear()
        {
            // During an auto-reconnect zone entry the teardown is skipped, so the minimap, skill
            // charges, revive count and bind flag survive the re-entry.
            if (SingletonMB<World>.Instance.AutoReconnEnterZone == true)
                return;

            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            if (mainUI != null)
            {
                WigMinimap minimap = mainUI.GetWidget<WigMinimap>();
                if (minimap != null)
                {
                    minimap.ResetMinimapObject();
                }
            }

            Logic.GameModeCommon.resetSkillChargeCount();
            _reviveCount = 0;

            _isBinded = false;
        }

        public override void loadMainUI(Action completeCallback)
        {
            // UI setup for the guild dungeon layout; completeCallback is handed through to the UI
            // manager.
            Singleton<Manager>.Instance.Setup(PO.UI.Manager.UIType.GuildDungeon, true, completeCallback);
        }

        /// <summary>
        /// Sets the action fired once by the ended-state timer in update, which also clears it
        /// after firing.
        /// </summary>
        public void SetGuildRaidDungeonResultCallback(Action action)
        {
            _guildRaidDungeonResultShowCallback = action;
        }
        /// <summary>
        /// Arms the result timer; it does not reset the accumulated time, which is 0 after a
        /// previous firing and -1 before the first.
        /// </summary>
        public void SetGuildRaidDungeonResultTime(float time)
        {
            _guildRaidDungeonResultShowTargetTime = time;
        }

        /// <summary>
        /// Only acts when the clicked gimmick is the current closest one and the hero controller
        /// allows research. Movement stays locked with PrepareResearching set until a casting bar
        /// finishes (spawn points) or the server answers START (other gimmicks).
        /// </summary>
        void _GimmickClickCallback(Gimmick clickedGimmick)
        {
            Gimmick closestGimmick = Singleton<GimmickManager>.Instance.FindClosestGimmick();
            if (closestGimmick == null || clickedGimmick == null) return;
            if (!closestGimmick.IsSameGimmick(clickedGimmick)) return;

            if (!Singleton<HeroController>.Instance.CheckingResearch()) return;

            var hero_ctrl = Singleton<HeroController>.Instance;
            hero_ctrl.DisableMove();
            hero_ctrl.PrepareResearching = true;

            WigRaidInterationButton strategyButton = _mainUI.GetWidget<WigRaidInterationButton>();
            WigCastingBar wigCasting = SingletonMB<World>.Instance.getMainUI().GetWidget<WigCastingBar>();
            // Spawn points run the casting bar locally first and only start research when the bar
            // completes; other gimmicks ask the server for START first.
            if (closestGimmick.GetGimmickType() == GimmickType.RaidSpawnPoint)
            {
                wigCasting.Enable(strategyButton.GetStateGaugeText(), strategyButton.GetStateGaugeImgName(), strategyButton.GetStateCastingTime(),
                false, 0f, delegate ()
                {
                    hero_ctrl.EnableMove();
                    hero_ctrl.PrepareResearching = false;

                    // After the casting bar, research runs for the button's casting time, and its
                    // result decides whether COMPLATE or CANCEL is sent.
                    Singleton<HeroController>.Instance.StartResearch(closestGimmick.GetGimmickIdx(), closestGimmick.getPosition(), strategyButton.GetStateAniName(),
                    strategyButton.GetStateCastingTime(), delegate (bool result)
                    {
                        if (wigCasting.GetBarType() == PO.UI.WigCastingBar.BarType.CastingTime)
                        {
                            wigCasting.Disable();
                        }

                        if (result == true)
                        {
                            Logic.GuildDungeon.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Shared.Obj_Handing_Action.COMPLATE, delegate (Shared.ErrorResult errorResult)
                            {
                                // CompleteResearch runs on either server answer, whatever
                                // errorResult holds.
                                Singleton<HeroController>.Instance.CompleteResearch();
                            });
                        }
                        else
                        {
                            Logic.GuildDungeon.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Shared.Obj_Handing_Action.CANCEL, delegate (Shared.ErrorResult errorResult)
                            {
                                Singleton<HeroController>.Instance.CompleteResearch();
                            });
                        }
                    });
                });
            }
            else
            {
                Logic.GuildDungeon.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Shared.Obj_Handing_Action.START, delegate (Shared.ErrorResult errorResult)
                {
                    // 정찰을 시작해도 된다고 인정됨.
                    hero_ctrl.EnableMove();
                    hero_ctrl.PrepareResearching = false;

                    if (errorResult == Shared.ErrorResult.SUCCESS)
                    {
                        // With a positive casting time, any bar already shown is closed before the
                        // new one opens.
                        if (strategyButton.GetStateCastingTime() > 0f)
                        {
                            wigCasting.Disable();
                        }

                        wigCasting.Enable(strategyButton.GetStateGaugeText(), strategyButton.GetStateGaugeImgName(), strategyButton.GetStateCastingTime(), false, 0f, null);
                        strategyButton.GetButtonState();

                        // Without a server, research runs for the full casting time and the client
                        // sends COMPLATE or CANCEL itself with no callback.
                        if (Main.PlayWithoutServer == true)
                        {
                            hero_ctrl.StartResearch(closestGimmick.GetGimmickIdx(), closestGimmick.getPosition(), strategyButton.GetStateAniName(), strategyButton.GetStateCastingTime(), delegate (bool result)
                            {
                                if (wigCasting.GetBarType() == PO.UI.WigCastingBar.BarType.CastingTime)
                                {
                                    wigCasting.Disable();
                                }

                                if (result == true)
                                {
                                    Logic.GuildDungeon.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Shared.Obj_Handing_Action.COMPLATE, null);
                                }
                                else
                                {
                                    Logic.GuildDungeon.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Shared.Obj_Handing_Action.CANCEL, null);
                                }
                            });
                        }
                        else
                        {
                            // With a server, research starts with zero casting time and the
                            // callback only closes a CastingTime bar; completion is not sent from
                            // this branch.
                            hero_ctrl.StartResearch(closestGimmick.GetGimmickIdx(), closestGimmick.getPosition(), strategyButton.GetStateAniName(), 0, delegate (bool result)
                            {
                                if (wigCasting.GetBarType() == PO.UI.WigCastingBar.BarType.CastingTime)
                                {
                                    wigCasting.Disable();
                                }
                            });
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Adds a minimap marker for each unit type that qualifies; it returns early when the UI
        /// manager or its base UI is missing, and other unit types are ignored.
        /// </summary>
        public override void unitAppear(UnitRef unit)
        {

            if (Singleton<Manager>.Instance == null) return;
            if (Singleton<Manager>.Instance.UIBase == null) return;
            WigMinimap minimap = Singleton<Manager>.Instance.UIBase.GetWidget<WigMinimap>();

            switch (unit.get().getType())
            {
                case UnitType.Hero:
                    {
                        var isPartyMember = Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(unit.asHero().get().HeroIdx);
                        var isCurrentHero = SingletonMB<World>.Instance.isMyHero(unit);
                        var isEnemyHero = Target.checkRelation(SingletonMB<World>.Instance.getMainHero().asUnit(), unit.asHero().asUnit()) == PParam3.PParamData_One.FactionRelationType.FRT_Enemy;

                        // Heroes get a marker only when they are in the party, hostile to the main
                        // hero, or the player's own hero; other heroes do not appear.
                        if (isPartyMember || isEnemyHero || isCurrentHero)
                        {
                            if (minimap != null)
                            {
                                minimap.AddHeroObject(unit.asHero());
                            }
                        }
                    }
                    break;
                case UnitType.Npc:
                    {
                        // Only NPCs you can interact with are marked, while every monster is
                        // marked.
                        if (unit.asNpc().get().IsInteractionNpc() && minimap != null)
                        {
                            minimap.AddNpcObject(unit.asNpc());
                        }
                    }
                    break;
                case UnitType.Monster:
                    {
                        if (minimap != null)
                        {
                            minimap.AddMonsterObject(unit.asMonster());
                        }
                    }
                    break;
                default: return;
            }
        }

        public override void ChangeHp(UnitRef unit)
        {
            if (Ref.check(unit) == false) return;

            Ref.check(unit.asHero());
        }

        public override void unitDead(UnitRef unit)
        {
            // Only monsters lose their minimap marker on death; heroes and NPCs keep theirs until
            // unitDisappear.
            if (unit.get().getType() == UnitType.Monster)
            {
                Singleton<Manager>.Instance.UIBase.GetWidget<WigMinimap>().DeleteMinimapObj(unit.get().UnitIdx);
            }
        }

        /// <summary>
        /// Removes each leftover UI trace of a unit: its minimap marker and simple target by unit
        /// index, and its label by tag index. Each manager is checked for null first.
        /// </summary>
        public override void unitDisappear(UnitRef unit)
        {

            if (Singleton<Manager>.Instance == null) return;
            if (Singleton<Manager>.Instance.UIBase == null) return;

            WigMinimap minimap = Singleton<Manager>.Instance.UIBase.GetWidget<WigMinimap>();

            if (minimap != null)
            {
                minimap.DeleteMinimapObj(unit.get().UnitIdx);
            }

            if (Singleton<Manager>.Instance.UnitLabelManager != null)
            {
                Singleton<Manager>.Instance.UnitLabelManager.DeleteLabel(unit.get().GetUnitTagIdx());
            }

            if (Singleton<Manager>.Instance.SimpleTargetManager != null)
            {
                Singleton<Manager>.Instance.SimpleTargetManager.Delete(unit.get().UnitIdx);
            }
        }

        public override void OnReConnectedGameServer()
        {
            // The two handlers from prepare are installed again after reconnecting.
            WigRaidInterationButton.ClickGimmickCallback = _GimmickClickCallback;
            Singleton<GimmickManager>.Instance.AddClosestGimmickCallback(_SetClosestGimmick);

            var world = SingletonMB<World>.Instance;
            var worldPlaying = world.NowPlaying;

            // 던전 지속 시간 초기화
            if (Singleton<Account>.Instance.DungeonManager != null & worldPlaying)
            {
                Singleton<Account>.Instance.DungeonManager.TimeGo();
            }

            // 모든 스킬 대기시간 초기화
            if (worldPlaying)
            {
                Logic.Combat.resetAllSkillCooltime();
            }

            // 캐릭터 조종을 가능하게 설정함.
            if (Singleton<HeroController>.Instance != null & worldPlaying)
            {
                // Passing false here is what re-enables hero control, as the comment above states.
                Singleton<HeroController>.Instance.enable(false);
            }

            // A die-and-revive UI that is already open is resumed.
            HeroDieAndReviveUI dieAndReviveUI = world.getMainUI().GetUI<HeroDieAndReviveUI>(PO.UI.Manager.Layer.MIDDLE, "");
            if (dieAndReviveUI != null)
            {
                dieAndReviveUI.Resume();
            }

            HeroRef myHero = world.getMainHero();
            // A revive that was pending when the link dropped is completed locally as a success,
            // using the account's last saved XZ position and HP together with the hero's current
            // facing.
            if (myHero.get().RequestingRevive == true)
            {
                Vector3 position = Utility.ConvertPos_XZToVector(Singleton<Account>.Instance.CurrentHeroData.LastPosX, Singleton<Account>.Instance.CurrentHeroData.LastPosZ);
                int currentHP = Singleton<Account>.Instance.CurrentHeroData.HP;
                Logic.Heroes.ReceiveHeroRevival(Shared.Error_Revival.Sucess, position, myHero.get().getDirection(), currentHP);
            }
        }

        /// <summary>
        /// Freezes the session while the link is down: it pauses the dungeon timer, drops talk
        /// boxes and their queued callback, and removes every monster and every hero except the
        /// main one. OnReConnectedGameServer then resumes the timer and control.
        /// </summary>
        public override void OnDisconnectedGameServer()
        {
            var worldPlaying = SingletonMB<World>.Instance.NowPlaying;

            // 던전 지속 시간 잠시 멈춤.
            if (Singleton<Account>.Instance.DungeonManager != null & worldPlaying)
            {
                Singleton<Account>.Instance.DungeonManager.TimeStop();
            }

            if (SingletonMB<TalkBoxManager>.Instance != null)
            {
                SingletonMB<TalkBoxManager>.Instance.ReserveNextTalkCallback = null;
                // The Portrait, Quest and Model talk boxes are each closed right away.
                SingletonMB<TalkBoxManager>.Instance.CloseImmediately(eTalkBoxType.Portrait, false);
                SingletonMB<TalkBoxManager>.Instance.CloseImmediately(eTalkBoxType.Quest, false);
                SingletonMB<TalkBoxManager>.Instance.CloseImmediately(eTalkBoxType.Model, false);
            }

            // 모든 몬스터 제거함
            List<MonsterRef> removeMonsters = Singleton<UnitManager>.Instance.getAllMonsters();
            for (int i = 0; i < removeMonsters.Count; ++i)
            {
                Singleton<UnitManager>.Instance.disappear(removeMonsters[i].get().getHandle());
            }

            // 나를 제외한 모든 영웅을 제거함.
            List<HeroRef> removeHeroes = Singleton<UnitManager>.Instance.getAllHeroes();
            for (int i = 0; i < removeHeroes.Count; i++)
            {
                int handle = removeHeroes[i].get().getHandle();
                // The main hero is kept by comparing handles.
                if (handle == SingletonMB<World>.Instance.getMainHero().get().getHandle())
                    continue;

                Singleton<UnitManager>.Instance.disappear(handle);
            }
        }

        /// <summary>
        /// Takes the server's zone state; play_time and elapsed_time are in seconds. It clears the
        /// alarm queue and returns early for End, which leaves the remaining time as it was.
        /// </summary>
        public void SetModeState(Byte zone_type, Int32 zone_idx, Int32 play_time, byte zone_state = 0, Int32 elapsed_time = 0)
        {
            if (_modeStateInfo == null)
            {
                _modeStateInfo = new ModeStateInfo();
            }

            _modeStateInfo.CurrentState = (Shared.PartyRaid_ModeState)zone_state;

            _nextRemainTimeAlarmQueue.Clear();

            if (_modeStateInfo.CurrentState == Shared.PartyRaid_ModeState.PartyRaid_End)
            {
                return;
            }

            // A fresh start (elapsed 0 or less) queues both alarms and uses the full play_time.
            if (elapsed_time <= 0)
            {
                _nextRemainTimeAlarmQueue.Enqueue(300);
                _nextRemainTimeAlarmQueue.Enqueue(60);

                _modeStateInfo.RemainTimeSec = play_time;
            }
            else
            {
                // On a later join only thresholds not yet passed are queued. Example: play_time
                // 600 and elapsed 400 give 200 remaining, so only the 60 alarm is queued.
                _modeStateInfo.RemainTimeSec = play_time - elapsed_time;

                // The order 300 then 60 is what keeps the queue descending, as update requires.
                if (_modeStateInfo.RemainTimeSec >= 300)
                {
                    _nextRemainTimeAlarmQueue.Enqueue(300);
                }
                if (_modeStateInfo.RemainTimeSec >= 60)
                {
                    _nextRemainTimeAlarmQueue.Enqueue(60);
                }
            }
        }

        /// <summary>
        /// True only after a state has arrived and it is End; before any SetModeState it is false.
        /// </summary>
        public bool IsGameEnd()
        {
            if (_modeStateInfo != null && _modeStateInfo.CurrentState == Shared.PartyRaid_ModeState.PartyRaid_End)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called by the gimmick manager with the nearest gimmick, which may be null. It hides the
        /// button while the hero is a corpse, when nothing is near, or while the casting bar is in
        /// CastingTime mode; otherwise it tells the raid gimmick that the hero has arrived.
        /// </summary>
        void _SetClosestGimmick(Gimmick closestGimmick)
        {
            WigRaidInterationButton strategyButton = _mainUI.GetWidget<WigRaidInterationButton>();
            WigCastingBar wigCasting = _mainUI.GetWidget<WigCastingBar>();
            // Both widgets must exist or nothing changes.
            if (strategyButton == null || wigCasting == null)
                return;

            if (SingletonMB<World>.Instance.getMainHero().get().isCorpse())
            {
                strategyButton.SetButtonState(WigRaidInterationButton.State.Hide, null);
                if (_wigCastingBar != null)
                {
                    _wigCastingBar.Disable();
                }
                return;
            }

            if (closestGimmick == null)
            {
                strategyButton.SetButtonState(WigRaidInterationButton.State.Hide, null);
                if (_wigCastingBar != null)
                {
                    _wigCastingBar.Disable();
                }
                return;
            }

            // 이미 캐스팅 Bar가 점유중이면 진행하지 않는다.
            if (wigCasting.GetBarType() == PO.UI.WigCastingBar.BarType.CastingTime)
            {
                strategyButton.SetButtonState(WigRaidInterationButton.State.Hide, null);
                return;
            }

            // Only raid-type gimmicks get the arrival notice; other types leave the button as it
            // is.
            Gimmick_Raid gimmickRaid = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Raid>(closestGimmick);
            if (gimmickRaid != null)
            {
                gimmickRaid.ArrivedGimmick();
            }
        }
        /// <summary>
        /// Overwrites the local countdown; it does nothing before a state exists.
        /// </summary>
        public void SetRemainTime(float value)
        {
            if (_modeStateInfo != null)
            {
                _modeStateInfo.RemainTimeSec = value;
            }
        }
        /// <summary>
        /// Returns 0 before any state exists, and otherwise the locally ticked remaining seconds.
        /// </summary>
        public float GetModeRemainTime()
        {
            if (_modeStateInfo != null)
            {
                return _modeStateInfo.RemainTimeSec;
            }

            return 0.0f;
        }
    }
}
