using System;
using System.Collections.Generic;
using Shared;

using UnityEngine;

namespace PO.GameMode
{
    public sealed class RVROccupyTutorial : RVR
    {
        /// <summary>
        /// Main world UI, cached in mapLoadCompleted. Methods that use it, such as
        /// _SetClosestGimmick, the click callback and reconnect handling, expect the map to have
        /// finished loading first.
        /// </summary>
        private UI.WorldMainUI _mainUI;

        /// <summary>
        /// Occupation HUD minimap frame. In HUD state it supplies the parent transform for the
        /// basic minimap, and it is hidden whenever the basic minimap moves elsewhere.
        /// </summary>
        private UI.WigRvRMiniMap_Occupy _wigRVRMiniMap_Occupy;
        /// <summary>
        /// The single basic minimap that holds all icons. Each ChangeMinimapRoot_* call reparents
        /// and rescales it; most icon methods forward to it.
        /// </summary>
        private UI.WigRvRMiniMap_Basic _wigRVRMiniMap_Basic;
        /// <summary>
        /// Where the basic minimap is currently parented. Each ChangeMinimapRoot_* method returns
        /// early when this already holds its target state.
        /// </summary>
        private RVR.MinimapState      _minimapState;


        //점령시간이 남은 게이트들 갱신정보
        private List<GimmickStateUpdateInfo> _gimmickStateUpdateList = new List<GimmickStateUpdateInfo>();



        /// <summary>
        /// Registers with the base class under the tutorial mode type.
        /// </summary>
        public RVROccupyTutorial() : base(PO.GameMode.Type.RVROccupyTutorial) {}

        /// <summary>
        /// Called at mode start and again from OnReConnectedGameServer, so the skill charge count
        /// is reset and the click callback is re-bound after every reconnect.
        /// </summary>
        public override void prepare()
        {
            Logic.GameModeCommon.resetSkillChargeCount();
            // A static hook, so whichever instance called prepare last receives strategy button
            // clicks.
            UI.WigRVRStrategyButton.ClickGimmickCallback = _GimmickClickCallback;
        }

        public override void clear()
        {
            // The main UI may be gone during teardown, so the minimap is reset only when both it
            // and the widget are found.
            var worldMainUI = SingletonMB<World>.Instance.getMainUI();
            if (worldMainUI != null)
            {
                var wigRVRMiniMap_Basic = worldMainUI.GetWidget<UI.WigRvRMiniMap_Basic>();
                if (wigRVRMiniMap_Basic != null)
                    wigRVRMiniMap_Basic.ResetMinimapObject();
            }

            // Returning to None means the next ChangeMinimapRoot_HUD call is not skipped by its
            // own state guard.
            _minimapState = MinimapState.None;
            Logic.GameModeCommon.resetSkillChargeCount();
        }

        /// <summary>
        /// Advances every queued timed repair by elapsed_time. Finished entries emit their final
        /// updates and are removed; unfinished ones report proportional progress.
        /// </summary>
        public override void update(float elapsed_time)
        {
            // Walks backwards so that removing the current entry does not shift entries not yet
            // visited.
            for (var i = _gimmickStateUpdateList.Count - 1; i >= 0; i--)
            {
                var info = _gimmickStateUpdateList[i];
                info.ElapsedTime += elapsed_time;
                // Completion: the target state is posted, the hit is set to HitPoint for both
                // values, and a COMPLATE action is posted, all on behalf of the local unit and
                // faction.
                if (info.ElapsedTime >= info.DurationTime)
                {
                    info.ElapsedTime = info.DurationTime;

                    Logic.RVROccupy.Received_Obj_StateUpdate(info.GimmickIdx, info.GimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx, Singleton<Account>.Instance.CurrentFactionType, info.TargetState, 0);
                    Logic.RVROccupy.Received_Gimmick_HitUpdate(info.GimmickIdx, info.GimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx, info.HitPoint, info.HitPoint);
                    Logic.RVROccupy.Received_Obj_Handling_Action(Singleton<Account>.Instance.CurrentUnitIdx, info.GimmickIdx, info.GimmickPParamId, Shared.Obj_Handing_Action.COMPLATE);

                    _gimmickStateUpdateList.Remove(info);
                }
                else
                {
                    // Example: DurationTime 0.5 and ElapsedTime 0.2 give a ratio of 0.4. With a
                    // HitPoint of 100, the progress value sent is RoundToInt(40) = 40, and the
                    // other hit value is 0.
                    float ratio = info.ElapsedTime / info.DurationTime;
                    Logic.RVROccupy.Received_Gimmick_HitUpdate(info.GimmickIdx, info.GimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx, 0, Mathf.RoundToInt(info.HitPoint * ratio));
                }
            }
        }

        public override void loadMainUI(Action completeCallback)
        {
            // Builds the tutorial UI layout and calls completeCallback when setup ends.
            Singleton<UI.Manager>.Instance.Setup(PO.UI.Manager.UIType.RVROccupyTutorial, true, completeCallback);
        }

        /// <summary>
        /// Setup after the map loads, in a set order: widgets, then minimap bounds, then gimmicks,
        /// then revive points, then switching to the HUD minimap, then doors, the closest-gimmick
        /// callback and finally the mode-start message.
        /// </summary>
        public override void mapLoadCompleted()
        {
            _mainUI = Singleton<UI.Manager>.Instance.GetUIBase<UI.WorldMainUI>();


            var changeMap = SingletonMB<World>.Instance.CurrentMapInfo;
            var mapData = PParam.Instance.GetData_Map(changeMap.ResourceID);

            _wigRVRMiniMap_Occupy = _mainUI.GetWidget<UI.WigRvRMiniMap_Occupy>();
            // The tutorial hides the score container and the window-open button on the occupation
            // minimap.
            _wigRVRMiniMap_Occupy.SetActiveScoreContianer(false);
            _wigRVRMiniMap_Occupy.SetActiveWindowOpenBtn(false);

            _wigRVRMiniMap_Basic = _mainUI.GetWidget<UI.WigRvRMiniMap_Basic>();

            var center  = SingletonMB<World>.Instance.MapCollider.GetCenter();
            var size    = SingletonMB<World>.Instance.MapCollider.GetSize();
            // Converts the map collider's box into the minimap's top-left and bottom-right corners
            // on the XZ plane. Example: center (0,0,0) with size (200,?,100) gives leftTop
            // (-100,0,50) and rightDown (100,0,-50).
            var leftTop = new Vector3(center.x - size.x * 0.5f, 0.0f, center.z + size.z * 0.5f);
            var rightDown = new Vector3(center.x + size.x * 0.5f, 0.0f, center.z - size.z * 0.5f);
            _wigRVRMiniMap_Basic.Init(changeMap.MapName, changeMap.MiniMapNormal, changeMap.MiniMapLarge, leftTop, rightDown, mapData.MapRoateAngle);


            // The collider is read only for its bounds, so it is disabled once the corners are
            // computed.
            SingletonMB<World>.Instance.MapCollider.gameObject.SetActive(false);

            var gimmicks = Singleton<GimmickManager>.Instance.GetGimmickList<Gimmick_Strategy>();
            for (int i = 0; i < gimmicks.Count; ++i)
            {
                var gimmick = gimmicks[i];

                // AncientPower gimmicks get no occupation icon, though they still pass through the
                // type switch below.
                if (gimmick.GetGimmickType() != GimmickType.AncientPower)
                {
                    // The icon key is "gimmickIdx_pparamId", for example "12_3001". Later show,
                    // hide and icon-change calls look up icons by this index and param id pair.
                    var key = $"{gimmick.GetGimmickIdx()}_{gimmick.GetGimmickPParamID()}";
                    _wigRVRMiniMap_Basic.AddRVR_Gimmick_Occupy(key, gimmick.getTransform(), gimmick.GimmickID, gimmick.IsOurStateUnionType());
                }

                var gimmickType = gimmick.GetGimmickType();
                switch (gimmickType)
                {
                    case GimmickType.BasePoint:
                    case GimmickType.Alter:
                    case GimmickType.Stable:
                        // Base points, altars and stables start with no faction group and state
                        // NONE.
                        Logic.RVROccupy.Received_Obj_StateUpdate(gimmick.GetGimmickIdx(), gimmick.GetGimmickPParamID(), Singleton<Account>.Instance.CurrentUnitIdx,
                            PParam3.PParamData_One.FactionGroupType.FGT_None, Shared.Obj_Handing_State.NONE, 0);
                        break;
                    case GimmickType.Catapult:
                        // The catapult is pre-supplied only when the current main quest matches a
                        // quest id chosen by alliance. In that case its hit is set to full supply
                        // and its state to NONE under the local faction.
                        int currentQuestId = Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand ? 
                            262407 : 262427;
                        QuestBase quest = Singleton<Account>.Instance.QuestContainer.FindCurrentMainQuest();
                        if (quest != null && quest.GetQuestPParamID() == currentQuestId)
                        {
                            Logic.RVROccupy.Received_Gimmick_HitUpdate(gimmick.GetGimmickIdx(), gimmick.GetGimmickPParamID(),
                                Singleton<Account>.Instance.CurrentUnitIdx, SharedConstants.RVR_OCCUPY_CATAPULT_SUPPLY_COUNT, SharedConstants.RVR_OCCUPY_CATAPULT_SUPPLY_COUNT);
                            Logic.RVROccupy.Received_Obj_StateUpdate(gimmick.GetGimmickIdx(), gimmick.GetGimmickPParamID(), Singleton<Account>.Instance.CurrentUnitIdx, Singleton<Account>.Instance.CurrentFactionType, Shared.Obj_Handing_State.NONE, 0);
                        }
                        break;
                    default:
                        break;
                }
            }

            var points = Singleton<AreaManager>.Instance.getAreas<Area_Point>();
            for (var i = 0; i < points.Count; ++i)
            {
                var point = points[i];

                // Only revive points get a minimap icon, always tagged with the local faction,
                // plus a revival effect placed at the point's local origin.
                if (point.PointType == MapPoint.Revive)
                {
                    _wigRVRMiniMap_Basic.AddRVR_Gimmick_Revive(point.GetAreaName(), point.getTransform(), Singleton<Account>.Instance.CurrentFactionType);
                    var fxObj = SingletonMB<ResourceManager>.Instance.Load("Fx/Prefabs/EventFX", "FX_Event_RVR_Revival") as GameObject;
                    fxObj.transform.parent = point.transform;
                    fxObj.transform.localPosition = Vector3.zero;

                }
            }

            // Runs after the minimap is initialised and populated, so the HUD reparenting finds
            // both widgets.
            ChangeMinimapRoot_HUD();

            // Doors are looked up by fixed name. The two Arkand doors open and the two Belzabue
            // doors close, whatever the player's alliance.
            Singleton<DoorManager>.Instance.GetDoor("ArkandDoor_1_Controller").Open();
            Singleton<DoorManager>.Instance.GetDoor("ArkandDoor_2_Controller").Open();
            Singleton<DoorManager>.Instance.GetDoor("BelzabueDoor_1_Controller").Close();
            Singleton<DoorManager>.Instance.GetDoor("BelzabueDoor_2_Controller").Close();

            // From here on, _SetClosestGimmick is invoked whenever the closest gimmick is
            // reported.
            Singleton<GimmickManager>.Instance.AddClosestGimmickCallback(_SetClosestGimmick);

            Singleton<MessageCenter>.Instance.Post(SingletonMB<World>.Instance, new Message_ModeStart());
        }

        public override RVR.MinimapState GetMinimapState()
        {
            return _minimapState;
        }

        /// <summary>
        /// Reacts only to the local hero's death, leaving catapult mode and closing the RVR window.
        /// </summary>
        public override void unitDead( UnitRef unit )
        {
            if (!SingletonMB<World>.Instance.isMyHero(unit))
                return;

            Logic.RVROccupy.CloseCatapultMode();
            Logic.RVROccupy.CloseRVRWindow();
        }


        /// ------ 점령전 미니맵 위치에 대한 처리-------
        public override void ChangeMinimapRoot_WinRVR()
        {
            // The Window state is shared with ChangeMinimapRoot_OccupyResult, so once either has
            // run the other returns early until the state changes.
            if (_minimapState == RVR.MinimapState.Window)
                return;

            // The state is recorded before the window lookup. If the lookup fails, later calls
            // with the same target still return at the guard.
            _minimapState = RVR.MinimapState.Window;

            var window = SingletonMB<World>.Instance.getMainUI().GetWindow<UI.WinRVROccupy>(UI.WinID.RVROccupy);
            if (window == null)
            {
                Logger.error("전투 현황창을 열었는데 메인UI에서 WinRVROccupy를 찾을 수 없다.");
                return;
            }

            // Both minimaps are hidden during the reparent. Only the basic one is shown again, at
            // full scale inside the window.
            _wigRVRMiniMap_Occupy.gameObject.SetActive(false);
            _wigRVRMiniMap_Basic.gameObject.SetActive(false);

            // ReSharper disable once PossibleNullReferenceException
            _wigRVRMiniMap_Basic.transform.SetParent(window.GetMinimapRootTransform());

            _wigRVRMiniMap_Basic.transform.localScale = Vector3.one;
            _wigRVRMiniMap_Basic.transform.localPosition = Vector3.zero;

            _wigRVRMiniMap_Basic.SetScale(1.0f);
            _wigRVRMiniMap_Basic.gameObject.SetActive(true);
        }

        public override void ChangeMinimapRoot_OccupyResult()
        {
            // Uses the same Window state as ChangeMinimapRoot_WinRVR.
            if (_minimapState == RVR.MinimapState.Window)
                return;

            _minimapState = RVR.MinimapState.Window;

            
            // Fetches the result UI by layer and prefab name on the top layer, then places the
            // minimap inside it.
            var result = Singleton<PO.UI.Manager>.Instance.GetUIBase<UI.WorldMainUI>().GetUI<UI.RVROccupyResult>(PO.UI.Manager.Layer.TOP,"UIPrefab_OccupyResult");


            _wigRVRMiniMap_Occupy.gameObject.SetActive(false);
            _wigRVRMiniMap_Basic.gameObject.SetActive(false);

            // ReSharper disable once PossibleNullReferenceException
            _wigRVRMiniMap_Basic.transform.SetParent(result.GetMinimapRootTransform());

            _wigRVRMiniMap_Basic.transform.localScale = Vector3.one;
            _wigRVRMiniMap_Basic.transform.localPosition = Vector3.zero;

            // Unlike the other placements, the icon visibility is adjusted for the result screen
            // before the widget is shown, and scale is applied last.
            _wigRVRMiniMap_Basic.HideWhenOccupyResultShow();
            _wigRVRMiniMap_Basic.gameObject.SetActive(true);

            _wigRVRMiniMap_Basic.SetScale(1.0f);
        }

        /// <summary>
        /// Returns the basic minimap to the occupation HUD frame at 0.6 scale. Called at the end of
        /// mapLoadCompleted and whenever other placements end.
        /// </summary>
        public override void ChangeMinimapRoot_HUD()
        {
            if (_minimapState == RVR.MinimapState.HUD)
                return;
            // The state becomes HUD before the null checks, so an early error return still leaves
            // HUD recorded.
            _minimapState = RVR.MinimapState.HUD;

            if (_wigRVRMiniMap_Occupy == null)
            {
                Logger.error("점령전 기본 미니맵위치로 돌아가려는데 WigRVRMiniMap_Occupy = null 이다.");
                return;
            }
            if (_wigRVRMiniMap_Basic == null)
            {
                Logger.error("점령전 기본 미니맵위치로 돌아가려는데 WigRVRMiniMap_Basic = null 이다.");
                return;
            }


            // The occupation frame is shown first, because its minimap root is the new parent.
            _wigRVRMiniMap_Occupy.gameObject.SetActive(true);

            var rootTransform = _wigRVRMiniMap_Occupy.GetMinimapRootTransform();
            if (rootTransform == null)
            {
                Logger.error("점령전 기본 미니맵위치로 돌아가려는데 WigRVRMiniMap_Occupy에서 가져온 미니맵 루트가 널이다.");
                return;
            }

            _wigRVRMiniMap_Basic.gameObject.SetActive(false);

            _wigRVRMiniMap_Basic.transform.SetParent(rootTransform);

            _wigRVRMiniMap_Basic.transform.localScale = Vector3.one;
            _wigRVRMiniMap_Basic.transform.localPosition = Vector3.zero;
            _wigRVRMiniMap_Basic.gameObject.SetActive(true);

            _wigRVRMiniMap_Basic.SetScale(0.6f);
        }

        /// <summary>
        /// Moves the minimap into the catapult selection widget at 0.85 scale, between the HUD's
        /// 0.6 and the window's 1.0.
        /// </summary>
        public override void ChangeMinimapRoot_Catapult()
        {
            if (_minimapState == RVR.MinimapState.Catapult)
                return;

            _minimapState = RVR.MinimapState.Catapult;

            var widget = Singleton<UI.Manager>.Instance.UIBase.GetWidget<UI.WigRVROccupyCatapultSelect>();
            if (widget == null)
            {
                Logger.error("투석기 탑승UI를 열었는데 메인UI에서 WigRVROccupyCatapultSelect를 찾을 수 없다.");
                return;
            }

            _wigRVRMiniMap_Occupy.gameObject.SetActive(false);
            _wigRVRMiniMap_Basic.gameObject.SetActive(false);

            // ReSharper disable once PossibleNullReferenceException
            _wigRVRMiniMap_Basic.transform.SetParent(widget.GetMinimapRootTransform());

            _wigRVRMiniMap_Basic.transform.localScale = Vector3.one;
            _wigRVRMiniMap_Basic.transform.localPosition = Vector3.zero;
            _wigRVRMiniMap_Basic.gameObject.SetActive(true);

            _wigRVRMiniMap_Basic.SetScale(0.85f);
        }

        public override void ResetMinimapRoot()
        {
            // Only clears the state; no widget moves. It lets the next ChangeMinimapRoot_* call
            // run even if it targets the previous state.
            _minimapState = RVR.MinimapState.None;
        }

        // ReSharper disable once CommentTypo
        //+++++++ 미니맵 위치 처리 끝 +++++++

        public override void heroLoadComplete(UnitRef unit)
        {
            // Invalid references are ignored.
            if (!Ref.check(unit))
                return;

            // MyHero는 OccupyInit로직에서 설정됨
            if (!SingletonMB<World>.Instance.isMyHero(unit))
            {
                // Every hero other than the local one is forced to the calibrated occupation level
                // and refilled to full HP.
                unit.get().setLevel(SharedConstants.RVR_OCCUPY_CALIBRATE_LEVEL, true);

                unit.get().resetHP();
            }

            // Any unit-label icon is cleared for every loaded hero, including the local one.
            var unitLabelManager = Singleton<UI.Manager>.Instance.UnitLabelManager;
            if (unitLabelManager != null)
                unitLabelManager.ClearIcon(unit.get().GetUnitTagIdx());
        }

        public override void unitAppear(UnitRef unit)
        {
            if (!Ref.check(unit))
                return;

            // Before mapLoadCompleted assigns the widget, appearing units are not added to the
            // minimap.
            if (_wigRVRMiniMap_Basic == null)
                return;

            // Heroes are always added, NPCs only when they are interaction NPCs, and all other
            // unit types are ignored.
            switch (unit.get().getType())
            {
                case UnitType.Hero:
                    _wigRVRMiniMap_Basic.AddHeroObject(unit.asHero());
                    break;
                case UnitType.Npc:
                    {
                        if (unit.asNpc().get().IsInteractionNpc())
                        {
                            _wigRVRMiniMap_Basic.AddNpcObject(unit.asNpc());
                        }
                    }
                    break;

            }
            return;
        }

        public override void unitDisappear(UnitRef unit)
        {
            if (!Ref.check(unit))
                return;

            // Minimap entries are keyed by the unit index as a string. They are kept while
            // AutoReconnEnterZone is set, so the icon is not removed during an auto-reconnect zone
            // entry.
            if (!SingletonMB<World>.Instance.AutoReconnEnterZone && _wigRVRMiniMap_Basic != null)
            {
                _wigRVRMiniMap_Basic.DeleteMinimapObj(unit.get().UnitIdx.ToString());
            }

            // The UI manager and label manager are both checked because this can run during
            // teardown.
            if(Singleton<UI.Manager>.Instance != null)
            {
                if(Singleton<UI.Manager>.Instance.UnitLabelManager != null)
                {
                    Singleton<UI.Manager>.Instance.UnitLabelManager.DeleteLabel(unit.get().GetUnitTagIdx());
                }
            }
        }

        /// <summary>
        /// Decides the strategy button state for the gimmick nearest the hero. Checks run in order:
        /// dead hero, no gimmick, casting in progress. Only when all pass is the gimmick told the
        /// hero has arrived.
        /// </summary>
        private void _SetClosestGimmick(Gimmick closestGimmick)
        {
            var wigRVRStrategyButton = _mainUI.GetWidget<UI.WigRVRStrategyButton>();
            var wigCasting           = _mainUI.GetWidget<UI.WigCastingBar>();

            // A corpse hides the button and disables the casting bar even if a gimmick is near.
            if (SingletonMB<World>.Instance.getMainHero().get().isCorpse())
            {
                wigRVRStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Hide, null);
                wigCasting.Disable();
                return;
            }
            if (closestGimmick == null)
            {
                wigRVRStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Hide, null);
                wigCasting.Disable();

                return;
            }
            // While a timed cast runs, only the button is hidden and the casting bar is left
            // running.
            if (wigCasting.GetBarType() == UI.WigCastingBar.BarType.CastingTime)
            {
                wigRVRStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Hide, null);
                return;
            }

            var gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(closestGimmick);
            if (gimmick != null)
                gimmick.ArrivedGimmick();
        }

        /// <summary>
        /// Queues a timed repair for altars and stables. Only the REPAIR state is handled, and a
        /// gimmick that already has a queued entry is not queued again.
        /// </summary>
        private void _Obj_StateUpdate_ByTimer(int gimmickIdx, int gimmickPParamId, Shared.Obj_Handing_State handingState)
        {
            var gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(gimmickIdx, gimmickPParamId);

            var gimmickType      = gimmick.GetGimmickType();
            // Entries match on both the index and the param id.
            var isAlreadyPlaying = _gimmickStateUpdateList.Find(v => v.GimmickIdx == gimmickIdx && v.GimmickPParamId == gimmickPParamId);
            switch (gimmickType)
            {
                case GimmickType.Alter:
                    {
                        if (handingState == Shared.Obj_Handing_State.REPAIR)
                        {
                            if (isAlreadyPlaying != null) return;
                            // The new entry sets the gimmick to REPAIR at once in its constructor,
                            // and update finishes it to NONE after 0.5. The altar duration
                            // constant is passed as the hit value.
                            var info = new GimmickStateUpdateInfo(gimmickIdx, gimmickPParamId, 0.5f, Shared.Obj_Handing_State.REPAIR, Shared.Obj_Handing_State.NONE, SharedConstants.RVR_OCCUPY_ALTAR_MAX_DURATION);
                            _gimmickStateUpdateList.Add(info);
                        }
                    }
                    break;
                case GimmickType.Stable:
                    {
                        if (handingState == Shared.Obj_Handing_State.REPAIR)
                        {
                            if (isAlreadyPlaying == null)
                            {
                                // Same flow as the altar case, using the stable duration constant
                                // as the hit value.
                                var info = new GimmickStateUpdateInfo(gimmickIdx, gimmickPParamId, 0.5f, Shared.Obj_Handing_State.REPAIR, Shared.Obj_Handing_State.NONE, SharedConstants.RVR_OCCUPY_STABLE_MAX_DURATION);
                                _gimmickStateUpdateList.Add(info);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Simulates the server's reply to a gimmick action by posting local updates. The callback,
        /// when given, always receives SUCCESS, and it is invoked synchronously before this method
        /// returns.
        /// </summary>
        public void Obj_Handling_Action(int gimmickIdx, int gimmickPParamId, Shared.Obj_Handing_Action actionType, Action<Shared.ErrorResult> callback)
        {
            // START: a catapult below full supply enters SUPPLY and plays the repair sound after
            // the supply animation time; a full one enters BOARD. Altars and stables not held by
            // enemies begin a timed repair.
            if (actionType == Shared.Obj_Handing_Action.START)
            {
                var gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(gimmickIdx, gimmickPParamId);
                switch (gimmick.GetGimmickType())
                {
                    case GimmickType.Catapult:
                        {
                            if (gimmick.GetHitPoint() < SharedConstants.RVR_OCCUPY_CATAPULT_SUPPLY_COUNT)
                            {
                                Logic.RVROccupy.Received_Obj_StateUpdate(gimmickIdx, gimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx,
                                                                         Singleton<Account>.Instance.CurrentFactionType, Shared.Obj_Handing_State.SUPPLY, 0);
                                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(SharedConstants.RVR_OCCUPY_CATAPULT_SUPPLY_ANI_TIME, _PlayCatapultRepairSound);
                            }
                            else
                            {
                                Logic.RVROccupy.Received_Obj_StateUpdate(gimmickIdx, gimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx,
                                                                         Singleton<Account>.Instance.CurrentFactionType, Shared.Obj_Handing_State.BOARD, 0);
                            }
                        }
                        break;
                    case GimmickType.Alter:
                    case GimmickType.Stable:
                        {
                            if (gimmick.GetStateUnionType() != GimmickUnionType.Enemys)
                            {
                                _Obj_StateUpdate_ByTimer(gimmickIdx, gimmickPParamId, Shared.Obj_Handing_State.REPAIR);
                            }
                        }
                        break;
                }
            }
            else if (actionType == Shared.Obj_Handing_Action.COMPLATE)
            {
                // COMPLATE posts the completion action first, then the state change for the
                // gimmick's type.
                Logic.RVROccupy.Received_Obj_Handling_Action(Singleton<Account>.Instance.CurrentUnitIdx, gimmickIdx, gimmickPParamId, Shared.Obj_Handing_Action.COMPLATE);
                // Here the gimmick is found by index alone, taking the first match in the list,
                // whereas START matches both the index and the param id.
                var gimmick = Singleton<GimmickManager>.Instance.GetGimmickList<Gimmick_Strategy>().Find(v => v.GetGimmickIdx() == gimmickIdx);
                switch (gimmick.GetGimmickType())
                {
                    case GimmickType.BasePoint:
                        Logic.RVROccupy.Received_Obj_StateUpdate(gimmickIdx, gimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx, Singleton<Account>.Instance.CurrentFactionType, Shared.Obj_Handing_State.OCCUPY, 0);
                        break;
                    case GimmickType.Alter:
                    case GimmickType.Stable:
                        {
                            if (gimmick.GetStateUnionType() != GimmickUnionType.Enemys)
                                Logic.RVROccupy.Received_Obj_StateUpdate(gimmickIdx, gimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx, Singleton<Account>.Instance.CurrentFactionType, Shared.Obj_Handing_State.NONE, 0);
                            else
                                Logic.RVROccupy.Received_Obj_StateUpdate(gimmickIdx, gimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx, Singleton<Account>.Instance.CurrentFactionType, Shared.Obj_Handing_State.NONE, 0);
                        }
                        break;
                    case GimmickType.Catapult:
                        {
                            // A catapult below full supply is refilled to full and returned to
                            // NONE. A full catapult gets no extra update.
                            if (gimmick.GetHitPoint() < SharedConstants.RVR_OCCUPY_CATAPULT_SUPPLY_COUNT)
                            {
                                Logic.RVROccupy.Received_Gimmick_HitUpdate(gimmickIdx, gimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx,
                                                                           SharedConstants.RVR_OCCUPY_CATAPULT_SUPPLY_COUNT, SharedConstants.RVR_OCCUPY_CATAPULT_SUPPLY_COUNT);
                                Logic.RVROccupy.Received_Obj_StateUpdate(gimmickIdx, gimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx, Singleton<Account>.Instance.CurrentFactionType, Shared.Obj_Handing_State.NONE, 0);
                            }
                        }
                        break;
                    case GimmickType.CatapultSupply:
                        {
                            // Completing at a supply gimmick puts the local unit into CARRY.
                            Logic.RVROccupy.Received_Obj_StateUpdate(gimmickIdx, gimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx,
                                                                     Singleton<Account>.Instance.CurrentFactionType, Shared.Obj_Handing_State.CARRY, 0);
                        }
                        break;
    
                    default:
                        break;
                }
            }
            else if (actionType == Shared.Obj_Handing_Action.CANCEL)
            {
                // CANCEL posts the cancel action and resets the gimmick to NONE. Any other action
                // type only reaches the callback.
                Logic.RVROccupy.Received_Obj_Handling_Action(Singleton<Account>.Instance.CurrentUnitIdx, gimmickIdx, gimmickPParamId, Shared.Obj_Handing_Action.CANCEL);
                Logic.RVROccupy.Received_Obj_StateUpdate(gimmickIdx, gimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx, Singleton<Account>.Instance.CurrentFactionType, Shared.Obj_Handing_State.NONE, 0);
            }

            if (callback != null)
                callback(ErrorResult.SUCCESS);
        }


        /// <summary>
        /// Timer target started from START on an under-supplied catapult. It plays the sound at the
        /// hero's current position, or logs an error if the world or hero is gone.
        /// </summary>
        private void _PlayCatapultRepairSound()
        {
            if (SingletonMB<World>.Instance != null && Ref.check(SingletonMB<World>.Instance.getMainHero()))
                SoundHelper.startSound("Snd_Gimmick_Catapult_Repair", null, SingletonMB<World>.Instance.getMainHero().get().getPosition(), false, 0.0f, true);
            else
                Logger.error("투석기 수리 사운드 재생에 실패했다!!!");
        }

        /// <summary>
        /// Strategy button click handler. It proceeds only when the clicked gimmick is the closest
        /// one and the hero controller allows research.
        /// </summary>
        private void _GimmickClickCallback(Gimmick clickedGimmick)
        {
            var mainTargetGimmick = Singleton<GimmickManager>.Instance.FindClosestGimmick();
            if (mainTargetGimmick == null || clickedGimmick == null)
                return;

            if (!mainTargetGimmick.IsSameGimmick(clickedGimmick))
                return;

            if (!Singleton<HeroController>.Instance.CheckingResearch())
                return;

            // Movement is locked and PrepareResearching is raised before START. Both are restored
            // at the end of the START callback, whatever its result.
            Singleton<HeroController>.Instance.DisableMove();
            Singleton<HeroController>.Instance.PrepareResearching = true;
            Obj_Handling_Action(mainTargetGimmick.GetGimmickIdx(), mainTargetGimmick.GetGimmickPParamID(), Shared.Obj_Handing_Action.START, (Shared.ErrorResult errorResult) =>
                {
                    if (errorResult == Shared.ErrorResult.SUCCESS)
                    {
                        var wigRVRStrategyButton = _mainUI.GetWidget<UI.WigRVRStrategyButton>();
                        var wigCasting = SingletonMB<World>.Instance.getMainUI().GetWidget<UI.WigCastingBar>();
                        // A bar with a positive casting time is disabled first, so Enable below
                        // starts fresh.
                        if (wigRVRStrategyButton.GetStateCastingTime() > 0)
                            wigCasting.Disable();

                        wigCasting.Enable(wigRVRStrategyButton.GetStateGaugeText(), wigRVRStrategyButton.GetStateGaugeImgName(), wigRVRStrategyButton.GetStateCastingTime(), false, 0.0f);
                        // The ride sound plays only when the button is in Targeting state.
                        if (wigRVRStrategyButton.GetButtonState() == UI.WigRVRStrategyButton.State.Targeting)
                            SoundHelper.startSound("Snd_Gimmick_Catapult_Ride", null, SingletonMB<World>.Instance.getMainHero().get().getPosition(), false, 0.0f, true);

                        // The research cast uses the button's animation and casting time. Its
                        // result selects COMPLATE on true or CANCEL on false, and no callback is
                        // passed to either.
                        Singleton<HeroController>.Instance.StartResearch(mainTargetGimmick.GetGimmickIdx(), mainTargetGimmick.getPosition(), wigRVRStrategyButton.GetStateAniName(), wigRVRStrategyButton.GetStateCastingTime(), (bool result) =>
                            {
                                if (wigCasting.GetBarType() == UI.WigCastingBar.BarType.CastingTime)
                                    wigCasting.Disable();

                                if (result)
                                    Obj_Handling_Action(mainTargetGimmick.GetGimmickIdx(), mainTargetGimmick.GetGimmickPParamID(), Shared.Obj_Handing_Action.COMPLATE, null);
                                else
                                    Obj_Handling_Action(mainTargetGimmick.GetGimmickIdx(), mainTargetGimmick.GetGimmickPParamID(), Shared.Obj_Handing_Action.CANCEL, null);
                            });
                    }

                    Singleton<HeroController>.Instance.EnableMove();
                    Singleton<HeroController>.Instance.PrepareResearching = false;
                });
        }


        #region Guide
        /// <summary>
        /// Gimmick type the tutorial is currently guiding to. Matching is by type, so every gimmick
        /// of that type counts.
        /// </summary>
        private GimmickType _currentToturialGimmick;
        /// <summary>
        /// Returns true only for a non-None type equal to the registered one, so nothing matches
        /// after UnregistTutorialGimmick.
        /// </summary>
        public bool IsTutorialGimmick(GimmickType gimmickType)
        {
            if (gimmickType == GimmickType.None)
                return false;

            if (gimmickType != _currentToturialGimmick)
                return false;

            return true;
        }
        /// <summary>
        /// An unknown name leaves the previously registered type in place.
        /// </summary>
        public void RegistTutorialGimmick(string gimmickName)
        {
            var gimmick_Strategy = Singleton<GimmickManager>.Instance.GetGimmick<Gimmick_Strategy>(gimmickName);
            if (gimmick_Strategy != null)
            {
                _currentToturialGimmick = gimmick_Strategy.GetGimmickType();
            }
        }

        public void UnregistTutorialGimmick()
        {
            _currentToturialGimmick = GimmickType.None;
        }

        /// <summary>
        /// Forwards to the basic minimap by index and param id, the same pair used in the icon key.
        /// </summary>
        public override void ShowGimmickClicked(int gimmickIdx, int gimmickPParamId, bool isEnemy)
        {
            _wigRVRMiniMap_Basic.ShowGimmcikClickEffect(gimmickIdx, gimmickPParamId, isEnemy);
        }

        public override void HideGimmcikClickEffect(int gimmickIdx, int gimmickPParamId)
        {
            _wigRVRMiniMap_Basic.HideGimmcikClickEffect(gimmickIdx, gimmickPParamId);
        }

        /// <summary>
        /// Picks an icon from the pinned side and the current holder. Example: pinned Ours with
        /// holder Neutral gives Allied_Unoccupied. Pinned Ours with holder Enemys stays Neutral.
        /// With no pin, only Ours or Enemys change the icon from Neutral.
        /// </summary>
        public override void ChangeGimmickIcon(int gimmickIdx, int gimmickPParamId, GimmickUnionType gimmickUnionType, GimmickUnionType pinnedUnionType)
        {
            var stateType = UI.Occypy_State.Neutral;
            if (pinnedUnionType == GimmickUnionType.Ours)
            {
                if (gimmickUnionType == GimmickUnionType.Ours)
                {
                    stateType = UI.Occypy_State.Allied_Occupied;
                }
                else if (gimmickUnionType == GimmickUnionType.Neutral)
                {
                    stateType = UI.Occypy_State.Allied_Unoccupied;
                }
            }
            else if(pinnedUnionType == GimmickUnionType.Enemys)
            {
                if (gimmickUnionType == GimmickUnionType.Enemys)
                {
                    stateType = UI.Occypy_State.Enemy_Occupied;
                }
                else if (gimmickUnionType == GimmickUnionType.Neutral)
                {
                    stateType = UI.Occypy_State.Enemy_Unoccupied;
                }
            }
            else
            {
                if (gimmickUnionType == GimmickUnionType.Ours)
                {
                    stateType = UI.Occypy_State.Allied_Occupied;
                }
                else if (gimmickUnionType == GimmickUnionType.Enemys)
                {
                    stateType = UI.Occypy_State.Enemy_Occupied;
                }
            }

            _wigRVRMiniMap_Basic.ChangeGimmickIcon(gimmickIdx, gimmickPParamId, stateType);

        }

        /// <summary>
        /// Uses the same string unit-index key as the minimap hero objects, shown for time (default
        /// 5).
        /// </summary>
        public override void ShowMinimapObject_EnemyUnit(long unitIdx, float time = 5)
        {
            _wigRVRMiniMap_Basic.ShowEnemyHeroObject(unitIdx.ToString(), time);
        }

        public override void HideMinimapObject_EnemyUnit(long unitIdx)
        {
            _wigRVRMiniMap_Basic.HideEnemyheroObjec(unitIdx.ToString());
        }
        #endregion

        public override void OnReConnectedGameServer()
        {
            // After a reconnect the button is hidden and prepare runs again, resetting skill
            // charges and re-binding the click callback.
            var wigRVRStrategyButton = _mainUI.GetWidget<UI.WigRVRStrategyButton>();
            if (wigRVRStrategyButton != null)
                wigRVRStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Hide, null);
            else
                Logger.error("점령전 튜토 중인데 WigRVRStrategyButton 가 null 일 수 있나???");
            prepare();
        }

        public override void OnDisconnectedGameServer()
        {
            // Closes the portrait, quest and model talk boxes at once when the connection drops.
            if (SingletonMB<UI.TalkBoxManager>.Instance != null)
            {
                SingletonMB<UI.TalkBoxManager>.Instance.CloseImmediately(UI.eTalkBoxType.Portrait, false);
                SingletonMB<UI.TalkBoxManager>.Instance.CloseImmediately(UI.eTalkBoxType.Quest, false);
                SingletonMB<UI.TalkBoxManager>.Instance.CloseImmediately(UI.eTalkBoxType.Model, false);
            }
        }


        /// <summary>
        /// One queued timed state change. Its identity and timing are fixed at construction; only
        /// ElapsedTime advances, driven by update.
        /// </summary>
        private class GimmickStateUpdateInfo
        {
            public readonly int                  GimmickIdx;
            public readonly int                  GimmickPParamId;
            public readonly Obj_Handing_State    StartState;
            public readonly Obj_Handing_State    TargetState;
            public readonly int                  HitPoint;
            public readonly float                DurationTime;
            /// <summary>
            /// Grows in update and is clamped to DurationTime once it reaches it.
            /// </summary>
            public float ElapsedTime { get; set; }
            
            public GimmickStateUpdateInfo(int gimmickIdx, int gimmickPParamId, float durationTime, Obj_Handing_State startState, Obj_Handing_State targetState, int hitPoint)
            {
                GimmickIdx      = gimmickIdx;
                GimmickPParamId = gimmickPParamId;
                ElapsedTime     = 0.0f;
                DurationTime    = durationTime;
                StartState      = startState;
                TargetState     = targetState;
                HitPoint        = hitPoint;

                // Creating an entry immediately posts StartState for the local unit and faction,
                // so queuing and the first state change happen together.
                Logic.RVROccupy.Received_Obj_StateUpdate(GimmickIdx, GimmickPParamId, Singleton<Account>.Instance.CurrentUnitIdx,
                                                         Singleton<Account>.Instance.CurrentFactionType, StartState, 0);
            }
        }

    }
}
