/*
 * Runs the client side of a two-faction capture battle. The mode lifecycle calls (prepare,
 * mapLoadCompleted, enterWaiting, readyGame, startGame, ending, clear) set up and tear down doors,
 * widgets and timers. A shared list of two per-faction OccupyResult entries holds hero rows for
 * the battle status window, and server-driven setters such as SetPlayingInfo, SetOccupyBoard,
 * SetLeader, DragonPointUpdate, the kill and assist updates and the role methods all write into
 * it. update() ticks the leader-order, role-select, guild war start and AFK timers and refreshes
 * the window every quarter second. One basic minimap widget is moved between the HUD, status
 * window, result and catapult roots. After SetFinalResult sets _stopUiRefresh, point, bonus and
 * leader updates are ignored so the final numbers stay fixed.
 */
using UnityEngine;
using System.Collections.Generic;
using PParam3;
using Shared;
using PO.UI;
using PO.Logic;
using PO.Skill;

namespace PO.GameMode
{
    public sealed class RVROccupy : RVR
    {
        #region NonSerialized Fields
        /// <summary>
        /// Two entries, one per faction, appended in mapLoadCompleted and replaced wholesale by
        /// SetPlayingInfo. SetOccupyBoard reads index 0 as team A and index 1 as team B, so both
        /// entries must exist in that order before it runs.
        /// </summary>
        List<OccupyResult> _resultDataList = new List<OccupyResult>();

        /// <summary>
        /// Hero level, experience and awaken values at entry, written by SetEnterPriviousLevel and
        /// read through the EnterPrivious properties; clear() resets only the level to 1.
        /// </summary>
        int _enterPreviousLevel = 1;
        int _enterPreviousExp = 0;
        int _enterPreviousAwakenLevel = 1;
        long _enterPreviousAwakenExp = 0;

        /// <summary>
        /// Highest victory-gauge threshold already announced for the own faction, as a percent of
        /// the victory point. It only moves forward, NONE to PER_80 to PER_90, so each threshold
        /// sound plays once until clear() sets it back to NONE.
        /// </summary>
        private enum PER_STATE
        {
            NONE = 0,
            PER_80 = 80,
            PER_90 = 90
        }
        #endregion

        #region Serialized_Fields
        /// <summary>
        /// Seconds that SetMyRoleSelect puts on _role_select_cooltime; update() subtracts
        /// elapsed_time from it each frame.
        /// </summary>
        const float ROLE_SELECT_COOLTIME = 5f;
        #endregion


        #region NonSerializedFields

        // UI
        WorldMainUI _mainUI;
        /// <summary>
        /// Assigned in mapLoadCompleted from the main UI. Many methods below use these widgets
        /// without null checks, so they rely on the map having loaded first.
        /// </summary>
        WigRvRMiniMap_Occupy _wigRVRMiniMap_Occupy;
        WigRvRMiniMap_Basic _wigRVRMiniMap_Basic;
        WigRVROccupyCatapultSelect _wigCatapultSelect;
        WigRVROccupyRoleSelect _wigRVROccupyRoleSelect;
        WinRVROccupy _winRVR;
        WigRVRStrategyButton _wigRVRStrategyButton;  // 전략 아이템 버튼
        WigCastingBar _wigCastingBar;

        WigCountDown _countDown;

        WigCommonMessage _wig_commonMessage;

        // Mode Control
        bool _isGameEnd = false;
        /// <summary>
        /// Set by SetFinalResult; it blocks the periodic window refresh and the writes in
        /// PlayPointUpdate, SetOurGimmickBonus and SetLeader.
        /// </summary>
        bool _stopUiRefresh = false;
        /// <summary>
        /// Time left until the next status window refresh; set to 0.25 after each refresh, and
        /// UIRefreshNow zeroes it so the next update refreshes at once.
        /// </summary>
        float _ui_refresh_timer = 0f;
        /// <summary>
        /// Seconds of battle shown in the status window; startGame derives it from the remaining
        /// time and update() advances it only while _startPlanTimer is true.
        /// </summary>
        float _played_time_sec;
        bool _startPlanTimer;

        Shared.Occupy_Role _selectedRoleType;

        /// <summary>
        /// Current parent of the basic minimap. Each ChangeMinimapRoot method returns early when
        /// its state is already set, and ResetMinimapRoot sets None so the next call reparents
        /// again.
        /// </summary>
        MinimapState _minimapState = MinimapState.None;

        /// <summary>
        /// Remaining leader-order cooldown in seconds, set to Config.LeaderOrder_CoolTime by
        /// ResetLeaderOrderTime and counted down to zero in update().
        /// </summary>
        float _leaderOrderTimer;

        float _role_select_cooltime;

        /// <summary>
        /// Last hero index passed to SetLeader, whichever faction it was for; clear() sets it back
        /// to 0.
        /// </summary>
        long _currentLeaderheroIdx;

        PER_STATE _currentPER_STATE = PER_STATE.NONE;

        /// <summary>
        /// Seconds since the hero was last under manual control or in battle stance. Together with
        /// _startAfkUserKickTime it drives the warning and then the leave in _CheckingAfkUser.
        /// </summary>
        float _afkUserTimer;
        bool _startAfkUserKickTime;

        /// <summary>
        /// True when the account's guild war container reports guild occupy mode. It selects the
        /// guild war play time, victory point, countdown length and start message, and turns off
        /// the AFK check.
        /// </summary>
        bool _isGuilwar;

        /// <summary>
        /// Guild war only: seconds before the start, set by enterWaiting and readyGame.
        /// _old_startRemainTime keeps the last whole second shown, so the message is rebuilt once
        /// per second instead of every frame.
        /// </summary>
        float _startRemainTime;
        int _old_startRemainTime;

        #endregion

        #region Public Property
        public int EnterPriviousLevel { get { return _enterPreviousLevel; } }
        public int EnterPriviousExp { get { return _enterPreviousExp; } }
        public int EnterPriviousAwakenLevel { get { return _enterPreviousAwakenLevel; } }
        public long EnterPriviousAwakenExp { get { return _enterPreviousAwakenExp; } }
        #endregion

        #region Public Methods
        public RVROccupy()
            : base(PO.GameMode.Type.RVROccupy)
        {

        }

        /// <summary>
        /// Resets skill charges, points the static widget callbacks at this instance, subscribes to
        /// closest-gimmick changes and sets the guild war flag that later steps read.
        /// </summary>
        public override void prepare()
        {
            GameModeCommon.resetSkillChargeCount();

            // These are static fields on the widget types. Each call to prepare overwrites them
            // with this instance's handlers.
            WigRVRStrategyButton.ClickGimmickCallback = _GimmickClickCallback;
            WigRVROccupyRoleSelect.ClickOkButtonCallback = _RoleSelectionButtonCallback;
            WigRVROccupyRoleSelectButton.ButtonCallback = this.OpenRolePopup;

            Singleton<GimmickManager>.Instance.AddClosestGimmickCallback(_SetClosestGimmick);

            // Checks the container for null first, so a missing container leaves _isGuilwar false.
            if (Account.Instance.GuildWarContainer != null && Account.Instance.GuildWarContainer.IsGuildOccupyMode)
            {
                _isGuilwar = true;
            }
        }

        /// <summary>
        /// Resets the skill charges, the entry level, the current leader index and the gauge sound
        /// state, and hides the countdown. The result list, timers and role cooldown are left
        /// unchanged.
        /// </summary>
        public override void clear()
        {
            GameModeCommon.resetSkillChargeCount();

            _enterPreviousLevel = 1;

            _currentLeaderheroIdx = 0;

            _currentPER_STATE = PER_STATE.NONE;


            if (_countDown != null)
            {
                _countDown.Hide();
            }
        }

        /// <summary>
        /// Per-frame tick. It advances the play timer and the cooldowns, shows or hides the guild
        /// war start message, pushes the leader cooldown ratio to the UI, refreshes the status
        /// window on a 0.25 second interval and runs the AFK check outside guild war.
        /// </summary>
        public override void update(float elapsed_time)
        {
            // 플레이 시간 계산
            if (_startPlanTimer)
            {
                _played_time_sec += elapsed_time;
            }

            // The cooldown is clamped at zero so GetLeaderCooltimeByRatio never reports a negative
            // ratio.
            if (_leaderOrderTimer > 0f)
            {
                _leaderOrderTimer -= elapsed_time;
                if (_leaderOrderTimer <= 0f)
                {
                    _leaderOrderTimer = 0f;
                }
            }

            // _FinishRoleSelectCoolTime runs only on the frame the cooldown crosses zero, which
            // clears the cooldown look on the role widget.
            if (_role_select_cooltime > 0f)
            {
                _role_select_cooltime -= elapsed_time;
                if (_role_select_cooltime <= 0f)
                {
                    _role_select_cooltime = 0f;

                    _FinishRoleSelectCoolTime();
                }
            }

            // The message shows only while more than 30 seconds remain. For example, with 45.7
            // seconds left the whole-second value is 45, and the text is rebuilt when the time
            // drops below 45. At 30 or less the message widget is hidden every frame.
            if (_startRemainTime > 30)
            {
                _startRemainTime -= elapsed_time;

                if (_old_startRemainTime != (int)_startRemainTime)
                {
                    _old_startRemainTime = (int)_startRemainTime;
                    string msg = StringTable.GetString(734867, Utility.GetRemainTime(_startRemainTime));
                    if (_wig_commonMessage != null)
                    {
                        _wig_commonMessage.Show(msg);
                    }
                }
            }
            else
            {
                if (_wig_commonMessage != null)
                {
                    _wig_commonMessage.Hide();
                }
            }

            // The leader-order cooldown ratio is sent to the window and the minimap every frame
            // while they are showing it.
            if (_winRVR != null
                && _winRVR.IsActive())
            {
                _winRVR.LeaderMarkUpdate(GetLeaderCooltimeByRatio());
            }

            if (_wigRVRMiniMap_Occupy != null && _wigRVRMiniMap_Occupy.IsActiveLeaderOrder())
            {
                _wigRVRMiniMap_Occupy.LeaderCooltimeUpdate(GetLeaderCooltimeByRatio());
            }

            // UI 갱신 계산
            _ui_refresh_timer -= elapsed_time;

            // The interval is fixed at 0.25 seconds, so at 60 frames per second the window
            // refreshes about every 15th frame. The timer still runs after the final result; only
            // the refresh call is skipped.
            if (_ui_refresh_timer <= 0f)
            {
                _ui_refresh_timer = 0.25f;
                if (!_stopUiRefresh)
                {
                    if (_winRVR != null && _winRVR.IsActive())
                    {
                        _winRVR.Refresh(_resultDataList, false, _played_time_sec, _isGuilwar);
                    }
                }
            }

            // 폼(form) UI를 바꾸거나 해서 컨트롤이 잠길 때가 있다.
            if (_wigRVROccupyRoleSelect != null && _wigRVROccupyRoleSelect.gameObject.activeSelf && Singleton<HeroController>.Instance.isEnabled())
            {
                //rolse select ui가 뜨있번서 조작이 되는 현상 수정
                Singleton<HeroController>.Instance.disable();
            }

            // The AFK kick applies only outside guild war.
            if(_isGuilwar == false)
            {
                _CheckingAfkUser(elapsed_time);
            }
        }

        /// <summary>
        /// Adds the frame time, then zeroes it whenever the hero is under manual control or in
        /// battle stance. When the warning time is first reached, the kick message is pushed once.
        /// Once warning time plus kick time have passed, the timer resets and the hero leaves. For
        /// example, with a 60 second warning time and a 30 second kick time, the message appears
        /// after 60 idle seconds and the leave happens at 90.
        /// </summary>
        void _CheckingAfkUser(float elapsed_time)
        {
            _afkUserTimer += elapsed_time;

            if (Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual)
            {
                ResetAfkUserTimer();
            }

            if(SingletonMB<World>.Instance.getMainHero().@get().getBattleStance() == BattleStance.Battle)
            {
                ResetAfkUserTimer();
            }

            if(_afkUserTimer >= SharedConstants.OCCUPY_AFK_USER_WARNING_TIME)
            {
                if(_startAfkUserKickTime == false)
                {
                    _startAfkUserKickTime = true;

                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(324417, SharedConstants.OCCUPY_AFK_USER_KICK_TIME);
                }

                if(_startAfkUserKickTime && _afkUserTimer >= SharedConstants.OCCUPY_AFK_USER_WARNING_TIME + SharedConstants.OCCUPY_AFK_USER_KICK_TIME)
                {
                    ResetAfkUserTimer();

                    // In serverless play the timer only resets, so the idle cycle starts over
                    // without leaving.
                    if(Main.PlayWithoutServer == false)
                    {
                        SingletonMB<World>.Instance.IsKickedByAFK = true;
                        PO.Logic.RVROccupy.LeaveOccupy();
                    }
                }

            }
        }

        /// <summary>
        /// Clears both the idle timer and the warning flag, so the next idle stretch pushes the
        /// warning message again.
        /// </summary>
        public void ResetAfkUserTimer()
        {
            _startAfkUserKickTime = false;
            _afkUserTimer = 0f;
        }
        /// <summary>
        /// Forces a status window refresh on the next update() instead of waiting up to 0.25
        /// seconds.
        /// </summary>
        public override void UIRefreshNow()
        {
            _ui_refresh_timer = 0f;
        }

        public override void loadMainUI(System.Action completeCallback = null)
        {
            PO.UI.Manager.Instance.Setup(UI.Manager.UIType.RVROccupy, true, completeCallback);
        }

        /// <summary>
        /// Binds the loaded map to the mode. It fetches the widgets, sets up the basic minimap and
        /// its gimmick and revive icons, places the minimap on the HUD, creates the two result
        /// entries, closes the doors, subscribes to area messages, posts the mode start and opens
        /// the first role popup. The widget fetches must come before ChangeMinimapRoot_HUD and the
        /// other widget users.
        /// </summary>
        public override void mapLoadCompleted()
        {
            _mainUI = PO.UI.Manager.Instance.GetUIBase<PO.UI.WorldMainUI>();

            // 맵 설정
            // 미니맵 설정
            ChangeMapInfo changeMapInfo = SingletonMB<World>.Instance.CurrentMapInfo;
            // The map data row, keyed by the map's resource id, supplies the minimap rotation
            // angle.
            PParamData_One.Data_Map mapData = PParam.Instance.GetData_Map(changeMapInfo.ResourceID);

            _wigCatapultSelect = _mainUI.GetWidget<WigRVROccupyCatapultSelect>();
            _wigRVRMiniMap_Occupy = _mainUI.GetWidget<WigRvRMiniMap_Occupy>();
            _wigRVRMiniMap_Basic = _mainUI.GetWidget<WigRvRMiniMap_Basic>();

            _winRVR = _mainUI.GetWindow<WinRVROccupy>(WinID.RVROccupy);
            _wigRVROccupyRoleSelect = _mainUI.GetWidget<WigRVROccupyRoleSelect>();
            _wigRVRStrategyButton = _mainUI.GetWidget<WigRVRStrategyButton>();
            _wigCastingBar = _mainUI.GetWidget<WigCastingBar>();
            _wig_commonMessage = _mainUI.GetWidget<WigCommonMessage>();

            Vector3 center = SingletonMB<World>.Instance.MapCollider.GetCenter();
            Vector3 sizeVector = SingletonMB<World>.Instance.MapCollider.GetSize();
            // The two corners are the top-left (min x, max z) and the bottom-right (max x, min z)
            // of the collider. For example, center (0,0,0) and size (200, y, 100) give (-100,0,50)
            // and (100,0,-50).
            Vector3 mapInfoBoundary0 = new Vector3(center.x - (sizeVector.x / 2f), 0f, center.z + (sizeVector.z / 2f));
            Vector3 mapInfoBoundary1 = new Vector3(center.x + (sizeVector.x / 2f), 0f, center.z - (sizeVector.z / 2f));
            _wigRVRMiniMap_Basic.Init(changeMapInfo.MapName, changeMapInfo.MiniMapNormal, changeMapInfo.MiniMapLarge, mapInfoBoundary0, mapInfoBoundary1, mapData.MapRoateAngle);

            // MapCollider가 미니맵을 가리므로 끈다
            SingletonMB<World>.Instance.MapCollider.gameObject.SetActive(false);

            // 게이트 리스팅
            List<Gimmick_Strategy> list = Singleton<GimmickManager>.Instance.GetGimmickList<Gimmick_Strategy>();
            for (int i = 0; i < list.Count; i++)
            {
                var oneGimmickBase = list[i];
                if (oneGimmickBase.GetGimmickType() == GimmickType.AncientPower)
                {
                    // 전투현황, 투석기 미니맵에서 고대 동력은 다른 방식으로 표기한다.
                    continue;
                }

                // Handles have the form gimmickIdx_pparamID; for example, index 3 and PParam id
                // 1200 give "3_1200". AddAnceintPower, DelAnceintPower and Hide/ShowMinimapObj use
                // the same form.
                string handle = string.Format("{0}_{1}", oneGimmickBase.GetGimmickIdx(), oneGimmickBase.GetGimmickPParamID());
                _wigRVRMiniMap_Basic.AddRVR_Gimmick_Occupy(handle, oneGimmickBase.getTransform(), oneGimmickBase.GimmickID, oneGimmickBase.IsOurStateUnionType());
            }

            // 부활 포인트 리스팅
            List<Area_Point> point_list = Singleton<AreaManager>.Instance.getAreas<Area_Point>();
            for (int i = 0; i < point_list.Count; i++)
            {
                Area_Point point = point_list[i];
                // Only revive-type points get a minimap icon and the effect.
                if (point.PointType == MapPoint.Revive)
                {
                    _wigRVRMiniMap_Basic.AddRVR_Gimmick_Revive(point.GetAreaName(), point.getTransform(), point.FactionType);

                    // A new effect object is loaded for each revive point, then parented and
                    // zeroed so it sits on that point.
                    GameObject fx_point = SingletonMB<ResourceManager>.Instance.Load("Fx/Prefabs/EventFX", "FX_Event_RVR_Revival") as GameObject;
                    fx_point.transform.parent = point.transform;
                    fx_point.transform.localPosition = Vector3.zero;
                }
            }

            // _minimapState is None on a fresh mode, so this call does the reparenting instead of
            // returning early.
            ChangeMinimapRoot_HUD();

            // 결과치 설정
            _resultDataList.Add(_CreateResult(PParamData_One.FactionGroupType.FGT_PC_1));
            // These entries are appended to the existing list; a later SetPlayingInfo replaces the
            // list completely.
            _resultDataList.Add(_CreateResult(PParamData_One.FactionGroupType.FGT_PC_2));

            _countDown = _mainUI.GetWidget<WigCountDown>();

            // Both gates stay closed until startGame opens the own faction's doors.
            _CloseOurDoor();
            _CloseEnemyDoor();
            // 감시자 등록
            Singleton<MessageCenter>.Instance.Add<Message_EnterArea>(_EnterOrExitArea, null, false);
            // The same handler takes both messages; the message's IsEnter flag tells them apart.
            Singleton<MessageCenter>.Instance.Add<Message_ExitArea>(_EnterOrExitArea, null, false);

            // 모드 시작 메시지
            Singleton<MessageCenter>.Instance.Post<Message_ModeStart>(SingletonMB<World>.Instance, new Message_ModeStart());


            _OpenRolePopupFirstTime();

            Singleton<BMPopupManager>.Instance.ReserveBMPopupInfo.IsReturnOccupy = true;

            // The first-play tracking event and account flag are sent at most once per account,
            // and never for guild war.
            if (_isGuilwar == false)
            {
                if(Account.Instance.readFlag(DBFlagPerAccount.FLAG_FirstRvRPlaying) == false)
                {
                    HiveTracking.send("First_RvR");
                    Account.Instance.writeFlagAndSendPacket(DBFlagPerAccount.FLAG_FirstRvRPlaying, true);
                }
            }

            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();

            // 하차처리
            if (mainHero.@get().GetRideMode() == UnitState.RideMode.On)
            {
                // If no ride data is equipped, the method returns here; this is the last step, so
                // nothing else is skipped.
                var currentRideData = Singleton<Account>.Instance.RideContainer.EquippedRideData;
                if (currentRideData == null)
                    return;

                PO.Logic.Ride.ReqUnLoadRide(currentRideData.Idx, () => { });
            }
        }

        public override RVR.MinimapState GetMinimapState()
        {
            return _minimapState;
        }

        /// <summary>
        /// When the local hero dies, catapult mode and the status window are closed.
        /// </summary>
        public override void unitDead(UnitRef unit)
        {
            if (SingletonMB<World>.Instance.isMyHero(unit))
            {
                PO.Logic.RVROccupy.CloseCatapultMode();
                PO.Logic.RVROccupy.CloseRVRWindow();
            }
        }

        /// <summary>
        /// Moves the basic minimap into the status window at full scale. Like the other root
        /// changers, it deactivates the widget, reparents it, resets its local scale and position,
        /// then reactivates it before applying the widget scale.
        /// </summary>
        public override void ChangeMinimapRoot_WinRVR()
        {
            if (_minimapState == MinimapState.Window)
            {
                return;
            }

            _minimapState = MinimapState.Window;

            // The window is looked up again from the main UI here rather than taken from _winRVR.
            var wigMiniMapRoot = SingletonMB<World>.Instance.getMainUI().GetWindow<WinRVROccupy>(WinID.RVROccupy);
            if (wigMiniMapRoot == null)
            {
                Logger.error("전투 현황창을 열었는데 메인UI에서 WinRVROccupy를 찾을 수 없다.");
                return;
            }

            _wigRVRMiniMap_Occupy.gameObject.SetActive(false);
            _wigRVRMiniMap_Basic.gameObject.SetActive(false);
            _wigRVRMiniMap_Basic.transform.SetParent(wigMiniMapRoot.GetMinimapRootTransform());
            _wigRVRMiniMap_Basic.transform.localScale = Vector3.one;
            _wigRVRMiniMap_Basic.transform.localPosition = Vector3.zero;
            _wigRVRMiniMap_Basic.gameObject.SetActive(true);
            _wigRVRMiniMap_Basic.SetScale(1);
        }

        /// <summary>
        /// Records the hero's level and experience at entry for the EnterPrivious properties.
        /// </summary>
        public void SetEnterPriviousLevel(int level, int exp, int awakenLevel, long awakenExp)
        {
            _enterPreviousLevel = level;
            _enterPreviousExp = exp;

            _enterPreviousAwakenLevel = awakenLevel;
            _enterPreviousAwakenExp = awakenExp;
        }

        /// <summary>
        /// Uses the same Window state value as ChangeMinimapRoot_WinRVR, so it returns early while
        /// that state is set. The result UI is fetched from the TOP layer by prefab name.
        /// </summary>
        public override void ChangeMinimapRoot_OccupyResult()
        {
            if (_minimapState == MinimapState.Window)
            {
                return;
            }

            _minimapState = MinimapState.Window;

            var wigMiniMapRoot = PO.UI.Manager.Instance.GetUIBase<PO.UI.WorldMainUI>().GetUI<RVROccupyResult>(PO.UI.Manager.Layer.TOP, "UIPrefab_OccupyResult");

            _wigRVRMiniMap_Occupy.gameObject.SetActive(false);
            _wigRVRMiniMap_Basic.gameObject.SetActive(false);
            _wigRVRMiniMap_Basic.transform.SetParent(wigMiniMapRoot.GetMinimapRootTransform());
            _wigRVRMiniMap_Basic.transform.localScale = Vector3.one;
            _wigRVRMiniMap_Basic.transform.localPosition = Vector3.zero;
            _wigRVRMiniMap_Basic.gameObject.SetActive(true);

            // Called after reactivation, so the widget can hide parts that do not belong on the
            // result screen.
            _wigRVRMiniMap_Basic.HideWhenOccupyResultShow();
            _wigRVRMiniMap_Basic.SetScale(1);
        }

        /// <summary>
        /// Returns the basic minimap to the occupy HUD widget at 0.6 scale. Each missing widget or
        /// root is logged, and the move stops at that point.
        /// </summary>
        public override void ChangeMinimapRoot_HUD()
        {
            if (_minimapState == MinimapState.HUD)
            {
                return;
            }

            _minimapState = MinimapState.HUD;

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

            _wigRVRMiniMap_Occupy.gameObject.SetActive(true);
            var wigMiniMap = _wigRVRMiniMap_Occupy.GetMinimapRootTransform();

            if (wigMiniMap == null)
            {
                Logger.error("점령전 기본 미니맵위치로 돌아가려는데 WigRVRMiniMap_Occupy에서 가져온 미니맵 루트가 널이다.");
                return;
            }

            _wigRVRMiniMap_Basic.gameObject.SetActive(false);

            _wigRVRMiniMap_Basic.transform.SetParent(wigMiniMap);
            _wigRVRMiniMap_Basic.transform.localScale = Vector3.one;
            _wigRVRMiniMap_Basic.transform.localPosition = Vector3.zero;
            _wigRVRMiniMap_Basic.gameObject.SetActive(true);
            _wigRVRMiniMap_Basic.SetScale(0.6f);
        }

        /// <summary>
        /// Moves the basic minimap into the catapult selection widget at 0.85 scale. The catapult
        /// widget is looked up again through the UI manager.
        /// </summary>
        public override void ChangeMinimapRoot_Catapult()
        {
            if (_minimapState == MinimapState.Catapult)
            {
                return;
            }

            _minimapState = MinimapState.Catapult;

            var _wigCatapultRoot = PO.UI.Manager.Instance.UIBase.GetWidget<WigRVROccupyCatapultSelect>();
            if (_wigCatapultRoot == null)
            {
                Logger.error("투석기 탑승UI를 열었는데 메인UI에서 WigRVROccupyCatapultSelect를 찾을 수 없다.");
                return;
            }

            _wigRVRMiniMap_Occupy.gameObject.SetActive(false);
            _wigRVRMiniMap_Basic.gameObject.SetActive(false);
            _wigRVRMiniMap_Basic.transform.SetParent(_wigCatapultRoot.GetMinimapRootTransform());
            _wigRVRMiniMap_Basic.transform.localScale = Vector3.one;
            _wigRVRMiniMap_Basic.transform.localPosition = Vector3.zero;
            _wigRVRMiniMap_Basic.gameObject.SetActive(true);
            _wigRVRMiniMap_Basic.SetScale(0.85f);
        }

        /// <summary>
        /// Only clears the state, so the next ChangeMinimapRoot call reparents even if the minimap
        /// is already there.
        /// </summary>
        public override void ResetMinimapRoot()
        {
            _minimapState = MinimapState.None;
        }

        /// <summary>
        /// The handle must match one already registered on the basic minimap, such as the
        /// gimmickIdx_pparamID form used in mapLoadCompleted.
        /// </summary>
        public void HideMinimapObj(string handle)
        {
            MiniMap_Object minimap_label = _wigRVRMiniMap_Basic.GetMinimapObject(handle);
            minimap_label.Hide();
        }

        public void ShowMinimapObj(string handle)
        {
            MiniMap_Object minimap_label = _wigRVRMiniMap_Basic.GetMinimapObject(handle);
            minimap_label.Show();
        }

        /// <summary>
        /// Hides the hero's name tag icon. For heroes other than the local one, it applies the
        /// per-mode level correction and then resets HP, so HP is set after the correction.
        /// </summary>
        public override void heroLoadComplete(UnitRef unit)
        {
            if (Ref.check(unit) == false)
            {
                return;
            }

            UnitNameTagIcon icon = PO.UI.Manager.Instance.UnitNameTagIconManager.GetNameTagIcon(unit.@get().GetUnitTagIdx());
            if (icon != null)
            {
                icon.Hide();
            }

            if (!SingletonMB<World>.Instance.isMyHero(unit))
            {
                Heroes.SetHeroLevelCorretionPerMode(unit.asHero());
                unit.@get().resetHP();
            }
        }

        /// <summary>
        /// Adds heroes, and only interaction NPCs, to the minimap. Heroes also get a result row
        /// through _JoinHero. The unit's label icon is cleared last.
        /// </summary>
        public override void unitAppear(UnitRef unit)
        {
            if (Ref.check(unit) == false)
            {
                return;
            }

            if (_wigRVRMiniMap_Basic == null)
            {
                return;
            }

            switch (unit.@get().getType())
            {
                case UnitType.Hero:
                    _wigRVRMiniMap_Basic.AddHeroObject(unit.asHero());
                    _JoinHero(unit.asHero());
                    break;
                case UnitType.Npc:
                    if (unit.asNpc().@get().IsInteractionNpc())
                    {
                        _wigRVRMiniMap_Basic.AddNpcObject(unit.asNpc());
                    }
                    break;
                default:
                    break;
            }

            UnitLabelManager label_manager = PO.UI.Manager.Instance.UnitLabelManager;
            if (label_manager != null)
            {
                label_manager.ClearIcon(unit.@get().GetUnitTagIdx());
            }
        }


        /// <summary>
        /// Minimap objects for units are keyed by the unit index as a string, the same key used by
        /// Show/HideMinimapObject_EnemyUnit.
        /// </summary>
        public override void unitDisappear(UnitRef unit)
        {
            if (Ref.check(unit) == false)
            {
                return;
            }

            if (_wigRVRMiniMap_Basic != null)
            {
                _wigRVRMiniMap_Basic.DeleteMinimapObj(unit.@get().UnitIdx.ToString());
            }

            if (unit.Is<Hero>())
            {
                _LeaveHero(unit.asHero());
            }

            // Both the manager and its label manager are checked, so a disappearing unit during
            // teardown does not touch a missing label manager.
            if (Manager.Instance != null && Manager.Instance.UnitLabelManager != null)
            {
                Manager.Instance.UnitLabelManager.DeleteLabel(unit.@get().GetUnitTagIdx());
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Gives a joining hero a loading name tag icon. For heroes other than the local one, it
        /// adds a zeroed result row to the entry whose AllianceType equals the hero's faction; a
        /// unit index already in that list is only logged. The join message is pushed only when the
        /// hero's faction is the account's own.
        /// </summary>
        private void _JoinHero(HeroRef hero)
        {
            var labelManager = PO.UI.Manager.Instance.UnitNameTagIconManager;
            labelManager.Add(hero.asUnit());

            var icon = labelManager.GetNameTagIcon(hero.@get().GetUnitTagIdx());
            if (icon != null)
            {
                icon.SetIcon("Occupy/ETC_Occupy_Loading", false, "Occupy/ETC_Occupy_Loading_s", true);
                icon.Show();
            }

            if (!SingletonMB<World>.Instance.isMyHero(hero))
            {
                for (int i = 0; i < _resultDataList.Count; i++)
                {
                    OccupyResult resultData = _resultDataList[i];
                    if (resultData.AllianceType == (int)hero.@get().getFaction())
                    {
                        if (resultData.OccupyHeroList.Exists(v => v.UnitIdx == hero.@get().UnitIdx) == false)
                        {
                            var newData = _CreateHeroResult(hero.asUnit());

                            resultData.OccupyHeroList.Add(newData);

                            if ((int)Singleton<Account>.Instance.CurrentFactionType == resultData.AllianceType)
                            {
                                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100651, hero.@get().Name);
                            }
                        }
                        else
                        {
                            Logger.error("이미 존재하는 유닛인데, UnitIdx:{0}", hero.@get().UnitIdx);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the name tag icon and, for heroes other than the local one, the matching row
        /// from any result list that holds it. A leave message is pushed only for the own faction's
        /// list.
        /// </summary>
        private void _LeaveHero(HeroRef hero)
        {
            Singleton<Manager>.Instance.UnitNameTagIconManager.RemoveNameTagIcon(hero.@get().GetUnitTagIdx());

            if (!SingletonMB<World>.Instance.isMyHero(hero))
            {
                for (int i = 0; i < _resultDataList.Count; i++)
                {
                    var resultData = _resultDataList[i];
                    var target = resultData.OccupyHeroList.Find(v => v.UnitIdx == hero.@get().UnitIdx);
                    if (target != null)
                    {
                        if ((int)Singleton<Account>.Instance.CurrentFactionType == resultData.AllianceType)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100652, hero.@get().Name);
                        }

                        resultData.OccupyHeroList.Remove(target);
                    }
                }
            }
        }
        #endregion

        #region Game Mode relative

        /// <summary>
        /// Starts the waiting phase with the play timer at zero. In guild war the start message
        /// covers the wait plus the preparation time. For example, 20 seconds remaining plus 60
        /// seconds of preparation gives 80 seconds, shown until 30 remain.
        /// </summary>
        public override void enterWaiting(int remain_sec)
        {
            _played_time_sec = 0f;

            if (_isGuilwar)
            {
                _startRemainTime = remain_sec + SharedConstants.GUILDWAR_TIME_PREPARATION;
            }
        }

        /// <summary>
        /// Starts the countdown widget with one extra second and a second argument of 30 in guild
        /// war or 10 otherwise. In guild war the start message time is replaced by remain_sec.
        /// </summary>
        public override void readyGame(int remain_sec)
        {
            if (_countDown != null)
            {
                int remain = _isGuilwar ? 30 : 10;
                _countDown.StartCount(remain_sec + 1, remain);
            }

            _played_time_sec = 0f;

            if (_isGuilwar)
            {
                _startRemainTime = remain_sec;
            }
        }

        /// <summary>
        /// Starts the battle clock and opens the own faction's doors. Played time is the full
        /// length minus the server's remaining seconds. For example, a 600 second battle with 598
        /// remaining gives 2 seconds. Setting _startRemainTime to 0 hides the guild war start
        /// message on the next update.
        /// </summary>
        public override void startGame(int remain_sec)
        {
            _startPlanTimer = true;

            _startRemainTime = 0;

            var onePlayTime = SharedConstants.RVR_OCCUPY_TIME_BATTLE;
            if (_isGuilwar)
            {
                onePlayTime = SharedConstants.GUILDWAR_PLAYTIME;
            }
            _played_time_sec = onePlayTime - remain_sec;
            

            _OpenOurDoor();

            // The countdown finish plays only when less than one second has been played, so heroes
            // joining mid-battle skip it.
            if (_played_time_sec < 1f && _countDown != null)
            {
                _countDown.FinishAndGo();
            }

            // The party skill slot is locked when a party skill property exists; otherwise the
            // party skill button is disabled.
            WigBattleController wigBattleController = _mainUI.WigBattleController;
            if (wigBattleController != null)
            {
                Skill.PropertyContainer controller = SingletonMB<World>.Instance.getSkillPropertyContainer();
                if (controller != null && controller.getPartyskillproperty() != null)
                {
                    wigBattleController.lockPartySkillSlot();
                }
                else
                {
                    wigBattleController.EnablePartySkillBtn(false);
                }
            }
        }

        /// <summary>
        /// Ends play locally. It clears damage numbers, stops autoplay and hero control, excludes
        /// every live hero from searching with the GameModeEnd key, stops the play timer, closes
        /// the own doors and hides the countdown.
        /// </summary>
        public override void ending(int remain_sec)
        {
            MultipleDamageDisplay.clear();

            SingletonMB<World>.Instance.AutoPlayManager.StopAll();
            Singleton<HeroController>.Instance.stop();
            Singleton<HeroController>.Instance.disable();

            var heroes = Singleton<UnitManager>.Instance.getAllHeroes();
            for (int i = 0; i < heroes.Count; i++)
            {
                var one = heroes[i];
                if (Ref.check(one))
                {
                    one.@get().excludeSearching(UnitExcludeKey.GameModeEnd, true);
                }
            }

            _startPlanTimer = false;

            _CloseOurDoor();

            if (_countDown != null)
            {
                _countDown.Hide();
            }

        }

        #endregion


        #region Gameplay
        /// <summary>
        /// Handles both enter and exit messages. It continues only when the sender is a GameObject
        /// carrying Area_TriggerSafetyZone and the triggering unit is still valid, then dispatches
        /// by whether that unit is the local hero.
        /// </summary>
        private void _EnterOrExitArea(object sender, Message msgData)
        {
            GameObject obj = sender as GameObject;
            if (obj == null)
            {
                return;
            }

            Area_TriggerSafetyZone areaTriggerSaftyZone = obj.GetComponent<Area_TriggerSafetyZone>();
            if (areaTriggerSaftyZone == null)
            {
                return;
            }

            Message_TriggerArea msg = msgData as Message_TriggerArea;
            if (Ref.check(msg.TriggerUnit) == false)
            {
                return;
            }

            if (SingletonMB<World>.Instance.isMyHero(msg.TriggerUnit))
            {
                _CheckMyHeroFromDoor(msg.TriggerUnit, areaTriggerSaftyZone.FactionType, msg.IsEnter);
            }
            else
            {
                _CheckRemoteHeroFromDoor(msg.TriggerUnit, areaTriggerSaftyZone.FactionType, msg.IsEnter);
            }
        }

        /// <summary>
        /// Only the own faction's safety zone matters. Entering shows the role select button.
        /// Leaving hides it and closes the role popup, which also re-enables hero control if it was
        /// off.
        /// </summary>
        private void _CheckMyHeroFromDoor(UnitRef myUnit, PParamData_One.FactionGroupType doorFactionType, bool isEnter)
        {
            if (Singleton<Account>.Instance.CurrentFactionType == doorFactionType)
            {
                WigRVROccupyRoleSelectButton rolebutton = _mainUI.GetWidget<WigRVROccupyRoleSelectButton>();
                if (isEnter)
                {
                    rolebutton.Show();
                }
                else
                {
                    rolebutton.Hide();
                    CloseRolePopup();
                }
            }
        }

        /// <summary>
        /// For enemy heroes in a safety zone that is not the own faction's, entering excludes them
        /// from target searching under the EnemyInSafeZone key, and leaving includes them again.
        /// </summary>
        private void _CheckRemoteHeroFromDoor(UnitRef other, PParamData_One.FactionGroupType doorFactionType, bool isEnter)
        {
            if (Target.checkRelation(SingletonMB<World>.Instance.getMainHero().asUnit(), other) == PParamData_One.FactionRelationType.FRT_Enemy)
            {
                if (Singleton<Account>.Instance.CurrentFactionType != doorFactionType)
                {
                    if (isEnter)
                    {
                        other.@get().excludeSearching(UnitExcludeKey.EnemyInSafeZone, false);
                    }
                    else
                    {
                        other.@get().includeSearching(UnitExcludeKey.EnemyInSafeZone);
                    }
                }
            }
        }

        /// <summary>
        /// For FGT_PC_1 the Belzabue doors are the enemy doors and the Arkand doors are the own
        /// doors; for FGT_PC_2 it is the reverse. Any other faction value touches no door. The same
        /// mapping is used in _OpenOurDoor and _CloseOurDoor.
        /// </summary>
        private void _CloseEnemyDoor()
        {
            if (Singleton<Account>.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
            {
                Singleton<DoorManager>.Instance.GetDoor("BelzabueDoor_1_Controller").Close();
                Singleton<DoorManager>.Instance.GetDoor("BelzabueDoor_2_Controller").Close();
            }
            else if (Singleton<Account>.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_2)
            {
                Singleton<DoorManager>.Instance.GetDoor("ArkandDoor_1_Controller").Close();
                Singleton<DoorManager>.Instance.GetDoor("ArkandDoor_2_Controller").Close();
            }
        }

        private void _OpenOurDoor()
        {
            if (Singleton<Account>.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
            {
                Singleton<DoorManager>.Instance.GetDoor("ArkandDoor_1_Controller").Open();
                Singleton<DoorManager>.Instance.GetDoor("ArkandDoor_2_Controller").Open();
            }
            else if (Singleton<Account>.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_2)
            {
                Singleton<DoorManager>.Instance.GetDoor("BelzabueDoor_1_Controller").Open();
                Singleton<DoorManager>.Instance.GetDoor("BelzabueDoor_2_Controller").Open();
            }
        }

        private void _CloseOurDoor()
        {
            if (Singleton<Account>.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
            {
                Singleton<DoorManager>.Instance.GetDoor("ArkandDoor_1_Controller").Close();
                Singleton<DoorManager>.Instance.GetDoor("ArkandDoor_2_Controller").Close();
            }
            else if (Singleton<Account>.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_2)
            {
                Singleton<DoorManager>.Instance.GetDoor("BelzabueDoor_1_Controller").Close();
                Singleton<DoorManager>.Instance.GetDoor("BelzabueDoor_2_Controller").Close();
            }
        }

        // 아측 점령전 기지 갯수 반환(3개, 2개, 1개, 0개)
        private int _GetTotalOurGimmick()
        {
            int ourGimmickCount = 0;
            // Only Gimmick_BasePoint gimmicks are counted, not the strategy gimmicks listed on the
            // minimap.
            List<Gimmick_BasePoint> list = Singleton<GimmickManager>.Instance.GetGimmickList<Gimmick_BasePoint>();

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].IsOurStateUnionType())
                {
                    ourGimmickCount++;
                }
            }

            return ourGimmickCount;
        }

        /// <summary>
        /// Called by GimmickManager when the closest gimmick changes. When the hero is a corpse or
        /// no gimmick is near, it hides the strategy button and disables the casting bar. While a
        /// timed cast is running, it only hides the button. Otherwise it tells the matching
        /// strategy gimmick that the hero arrived.
        /// </summary>
        private void _SetClosestGimmick(Gimmick closestGimmick)
        {
            if (_wigRVRStrategyButton == null || _wigCastingBar == null)
                return;

            if (SingletonMB<World>.Instance.getMainHero().@get().isCorpse())
            {
                _wigRVRStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide);
                _wigCastingBar.Disable();
                return;
            }

            if (closestGimmick == null)
            {
                _wigRVRStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide);
                _wigCastingBar.Disable();
                return;
            }
            else
            {
                if (_wigCastingBar.GetBarType() == WigCastingBar.BarType.CastingTime)
                {
                    _wigRVRStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide);
                    return;
                }
                else
                {
                    Gimmick_Strategy gs = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Strategy>(closestGimmick);
                    gs.ArrivedGimmick();
                }
            }
        }

        /// <summary>
        /// Starts handling a gimmick. The clicked gimmick must be the current closest one, and
        /// HeroController.CheckingResearch must pass. The hero is then stopped and held in place
        /// while the START request is sent.
        /// </summary>
        private void _GimmickClickCallback(Gimmick clickedGimmick)
        {
            Gimmick closestGimmick = Singleton<GimmickManager>.Instance.FindClosestGimmick();

            if (closestGimmick == null || clickedGimmick == null)
            {
                return;
            }

            if (!closestGimmick.IsSameGimmick(clickedGimmick))
            {
                return;
            }

            if (!Singleton<HeroController>.Instance.CheckingResearch())
            {
                return;
            }

            Singleton<HeroController>.Instance.ForceStop();
            Singleton<HeroController>.Instance.DisableMove();
            Singleton<HeroController>.Instance.PrepareResearching = true;

            // The callback runs for any result: movement is re-enabled and PrepareResearching is
            // cleared at the end, whether or not the request succeeded.
            PO.Logic.RVROccupy.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Obj_Handing_Action.START, (errorResult) =>
            {
                if (errorResult == ErrorResult.SUCCESS)
                {
                    // These locals are fetched again from the main UI inside the callback; the
                    // first one uses the same name as the field.
                    WigRVRStrategyButton _wigRVRStrategyButton = _mainUI.GetWidget<WigRVRStrategyButton>();
                    WigCastingBar wigCasting = SingletonMB<World>.Instance.getMainUI().GetWidget<WigCastingBar>();
                    // A bar that is already showing is disabled before Enable, so the new cast
                    // starts from a fresh state.
                    if (_wigRVRStrategyButton.GetStateCastingTime() > 0)
                    {
                        wigCasting.Disable();
                    }
                    wigCasting.Enable(_wigRVRStrategyButton.GetStateGaugeText(), _wigRVRStrategyButton.GetStateGaugeImgName(), _wigRVRStrategyButton.GetStateCastingTime());

                    if (_wigRVRStrategyButton.GetButtonState() == WigRVRStrategyButton.State.Targeting)
                    {
                        SoundHelper.startSound("Snd_Gimmick_Catapult_Ride", null, SingletonMB<World>.Instance.getMainHero().@get().getPosition());
                    }

                    // In serverless play the full casting time runs locally, and the result is
                    // reported as COMPLATE or CANCEL. With a server, a casting time of 0 is passed
                    // and only a failure is reported, as CANCEL.
                    if (Main.PlayWithoutServer)
                    {
                        Singleton<HeroController>.Instance.StartResearch(closestGimmick.GetGimmickIdx(), closestGimmick.getPosition(), _wigRVRStrategyButton.GetStateAniName(), _wigRVRStrategyButton.GetStateCastingTime(),
                        (result) =>
                        {
                            if (wigCasting.GetBarType() == WigCastingBar.BarType.CastingTime)
                            {
                                wigCasting.Disable();
                            }

                            if (result)
                            {
                                PO.Logic.RVROccupy.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Obj_Handing_Action.COMPLATE, null);
                            }
                            else
                            {
                                PO.Logic.RVROccupy.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Obj_Handing_Action.CANCEL, null);
                            }
                        });
                    }
                    else
                    {
                        Singleton<HeroController>.Instance.StartResearch(closestGimmick.GetGimmickIdx(), closestGimmick.getPosition(), _wigRVRStrategyButton.GetStateAniName(), 0,
                        (result) =>
                        {
                            if (wigCasting.GetBarType() == WigCastingBar.BarType.CastingTime)
                            {
                                wigCasting.Disable();
                            }

                            if (!result)
                            {
                                PO.Logic.RVROccupy.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Obj_Handing_Action.CANCEL, null);
                            }
                        });
                    }
                }

                Singleton<HeroController>.Instance.EnableMove();

                Singleton<HeroController>.Instance.PrepareResearching = false;
            });
        }

        #endregion


        #region Minimap

        //미니맵 기지점령 다이어그램 클릭 효과
        public override void ShowGimmickClicked(int gimmickIdx, int gimmickPParamId, bool isEnemy)
        {
            // Keyed by gimmick index and PParam id on the basic minimap.
            _wigRVRMiniMap_Basic.ShowGimmcikClickEffect(gimmickIdx, gimmickPParamId, isEnemy);
        }

        public override void HideGimmcikClickEffect(int gimmickIdx, int gimmickPParamId)
        {
            _wigRVRMiniMap_Basic.HideGimmcikClickEffect(gimmickIdx, gimmickPParamId);
        }

        // 기지가 점령될 때 호출되는 메서드
        public override void ChangeGimmickIcon(int gimmickIdx, int gimmickPParamId, GimmickUnionType gimmickUnionType, GimmickUnionType pinnedUnionType)
        {
            // Starts as Neutral and picks the icon from the side the gimmick is pinned to. Pinned
            // Ours: Ours gives Allied_Occupied and Neutral gives Allied_Unoccupied. Pinned Enemys:
            // Enemys gives Enemy_Occupied and Neutral gives Enemy_Unoccupied. A capture by the
            // other side of a pinned gimmick keeps Neutral.
            Occypy_State state = Occypy_State.Neutral;

            if (pinnedUnionType == GimmickUnionType.Ours)
            {
                if (gimmickUnionType == GimmickUnionType.Ours)
                {
                    // 아측 기지를 바라본채로 아측이 점령함
                    state = Occypy_State.Allied_Occupied;
                }
                else if (gimmickUnionType == GimmickUnionType.Neutral)
                {
                    // 아측 기지를 바라본채로 중립일 됨
                    state = Occypy_State.Allied_Unoccupied;
                }
            }
            else if (pinnedUnionType == GimmickUnionType.Enemys)
            {
                if (gimmickUnionType == GimmickUnionType.Enemys)
                {
                    // 적측 기지를 바라본채로 적측이 점령함
                    state = Occypy_State.Enemy_Occupied;
                }
                else if (gimmickUnionType == GimmickUnionType.Neutral)
                {
                    // 적측 기지를 바라본채로 중립일 됨
                    state = Occypy_State.Enemy_Unoccupied;
                }
            }
            else
            {
                // When no side is pinned, only Ours or Enemys change the icon; neutral stays
                // Neutral.
                if (gimmickUnionType == GimmickUnionType.Ours)
                {
                    state = Occypy_State.Allied_Occupied;
                }
                else if (gimmickUnionType == GimmickUnionType.Enemys)
                {
                    state = Occypy_State.Enemy_Occupied;
                }
            }

            _wigRVRMiniMap_Basic.ChangeGimmickIcon(gimmickIdx, gimmickPParamId, state);
        }

        #endregion


        #region UI
        /// <summary>
        /// Freezes the mode on the server's final result. It stops further refresh-gated updates,
        /// closes catapult mode and the status window, opens the final result window, refreshes the
        /// window once with the final flag, and marks the game ended.
        /// </summary>
        public void SetFinalResult(string guid_matchid, List<OccupyResult> dataList, int playTimeSec, bool isGuildWar)
        {
            _stopUiRefresh = true;
            PO.Logic.RVROccupy.CloseCatapultMode();
            PO.Logic.RVROccupy.CloseRVRWindow();
            PO.Logic.RVROccupy.OpenRVRFinalResultWindow(guid_matchid, dataList, playTimeSec, isGuildWar);
            _winRVR.Refresh(dataList, true, playTimeSec, isGuildWar);
            _isGameEnd = true;
        }

        public override bool IsGameEnd()
        {
            return _isGameEnd;
        }


        /// <summary>
        /// Rebuilds both team lists from the server board. A member reuses an existing row only
        /// when HIDX, unit index and name all match, which keeps that row's flag count and points.
        /// Other members get a new zeroed row. Rows absent from the board are dropped, members with
        /// other team codes are ignored, and both lists are re-sorted.
        /// </summary>
        public void SetOccupyBoard(List<Occupy_Board_Member> members)
        {
            if (_resultDataList == null)
            {
                Logger.error("점령전에서 아직 플레이정보를 받지 못했는데 전투현황을 열었다.");
                return;
            }

            List<OccupyHeroResult> _teamA_data = _resultDataList[0].OccupyHeroList;
            List<OccupyHeroResult> _teamB_data = _resultDataList[1].OccupyHeroList;
            List<OccupyHeroResult> _teamA_renewal = new List<OccupyHeroResult>();
            List<OccupyHeroResult> _teamB_renewal = new List<OccupyHeroResult>();

            for (int i = 0; i < members.Count; i++)
            {
                var member = members[i];

                OccupyHeroResult result = null;
                if (member.TeamCode == TeamCode._A)
                {
                    result = _teamA_data.Find(v => v.HIDX == member.HIDX && v.UnitIdx == member.UnitIDX && v.HeroName == member.HeroName);
                }
                else if (member.TeamCode == TeamCode._B)
                {
                    result = _teamB_data.Find(v => v.HIDX == member.HIDX && v.UnitIdx == member.UnitIDX && v.HeroName == member.HeroName);
                }

                if (result == null)
                {
                    result = new OccupyHeroResult();
                }

                // Server values overwrite the identity, kill, assist, leader and role fields on
                // both reused and new rows.
                result.UnitIdx = member.UnitIDX;
                result.HeroPParamID = member.HeroPParamID;
                result.HeroName = member.HeroName;

                // 서버에서 받은 현재 킬, 어시 수
                result.KillCount = member.KillCount;
                result.AssistCount = member.AssistCount;

                result.bLeader = member.IsLeader;

                result.nRole = (byte)member.Role;
                result.HIDX = member.HIDX;

                if (member.TeamCode == TeamCode._A)
                {
                    _teamA_renewal.Add(result);
                }
                else if (member.TeamCode == TeamCode._B)
                {
                    _teamB_renewal.Add(result);
                }
            }

            _resultDataList[0].OccupyHeroList = _teamA_renewal;
            _resultDataList[1].OccupyHeroList = _teamB_renewal;

            _SortByKillAndAssist(_resultDataList[0].OccupyHeroList);
            _SortByKillAndAssist(_resultDataList[1].OccupyHeroList);
        }

        // 모드 입장시 플레이 정보
        public void SetPlayingInfo(List<OccupyResult> resultList)
        {
            // Replaces the result list with the server's entry snapshot. It re-applies each
            // flagged leader and each faction's point, then sets the gauge state from the own
            // faction's percent so thresholds passed before entry do not replay their sound. For
            // example, 850 of 1000 points is 85%, which gives PER_80.
            _resultDataList = resultList;
            for (int i = 0; i < _resultDataList.Count; i++)
            {
                for (int j = 0; j < _resultDataList[i].OccupyHeroList.Count; j++)
                {
                    if (_resultDataList[i].OccupyHeroList[j].bLeader)
                    {
                        SetLeader((PParamData_One.FactionGroupType)_resultDataList[i].AllianceType, _resultDataList[i].OccupyHeroList[j].HIDX);
                    }
                }

                DragonPointUpdate((PParamData_One.FactionGroupType)_resultDataList[i].AllianceType, _resultDataList[i].TotalDragonBloodPoint);
            }

            OccupyResult myResultData = _resultDataList.Find(x => x.AllianceType == (byte)Singleton<Account>.Instance.CurrentFactionType);
            float per = GetPointToPercent(myResultData.TotalDragonBloodPoint);
            if (per >= 90f)
            {
                _currentPER_STATE = PER_STATE.PER_90;
            }
            else if (per >= 80f)
            {
                _currentPER_STATE = PER_STATE.PER_80;
            }
        }

        //  점령전 결과값 만들기
        OccupyResult _CreateResult(PParamData_One.FactionGroupType factionType)
        {
            // Builds one faction's entry from the heroes loaded now, with zero points and
            // ClearType 0. For the account's own faction every non-enemy hero is added, including
            // the local hero. For the other faction only enemies are added.
            OccupyResult result = new OccupyResult();
            result.AllianceType = (byte)factionType;
            result.ClearType = 0;   // 승패 구분을 위해 새로 만들었다.
            result.TotalDragonBloodPoint = 0;

            List<HeroRef> heroes = Singleton<UnitManager>.Instance.getAllHeroes();

            for (int i = 0; i < heroes.Count; i++)
            {
                HeroRef one_hero = heroes[i];
                if (Ref.check(one_hero) == false)
                {
                    continue;
                }

                UnitRef mainUnit = SingletonMB<World>.Instance.getMainHero().asUnit();
                UnitRef oneUnit = one_hero.asUnit();

                if (factionType == Singleton<Account>.Instance.CurrentFactionType)
                {
                    if (Target.checkRelation(mainUnit, oneUnit) != PParamData_One.FactionRelationType.FRT_Enemy)
                    {
                        // 아군
                        var heroResult = _CreateHeroResult(oneUnit);
                        result.OccupyHeroList.Add(heroResult);
                    }
                }
                else
                {
                    if (Target.checkRelation(mainUnit, oneUnit) == PParamData_One.FactionRelationType.FRT_Enemy)
                    {
                        // 적군
                        var heroResult = _CreateHeroResult(oneUnit);
                        result.OccupyHeroList.Add(heroResult);
                    }
                }

            }

            return result;
        }

        OccupyHeroResult _CreateHeroResult(UnitRef unit)
        {
            // New rows start with every counter and point at zero; only identity fields come from
            // the unit.
            UnitDescription desc = unit.@get().getDescription();
            OccupyHeroResult heroResult = new OccupyHeroResult()
            {
                HIDX = unit.asHero().@get().HeroIdx,
                HeroPParamID = desc.PParamID,
                HeroName = unit.@get().Name,
                UnitIdx = unit.@get().UnitIdx,
                FlagCount = 0,
                KillCount = 0,
                AssistCount = 0,
                battlePoint = 0,
                occupyPoint = 0,
                supportPoint = 0,
                joinPoint = 0
            };
            return heroResult;
        }

        // 진영 타입으로 결과 data를 반환한다.
        OccupyResult _FindResultData(PParamData_One.FactionGroupType factionType)
        {
            // Returns null when no entry has that AllianceType.
            return _resultDataList.Find(v =>
            {
                return v.AllianceType == (int)factionType;
            });
        }

        void _SortByKillAndAssist(List<OccupyHeroResult> heroDataList)
        {
            // Sorts by kills descending, then assists descending; rows equal in both compare
            // equal. List.Sort is not stable, so the order of fully tied rows can change between
            // sorts.
            heroDataList.Sort(delegate (OccupyHeroResult p1, OccupyHeroResult p2)
            {
                int i = p2.KillCount.CompareTo(p1.KillCount);
                if (i == 0)
                {
                    int a = p2.AssistCount.CompareTo(p1.AssistCount);
                    if (a == 0)
                    {
                        return p1.KillCount.CompareTo(p2.KillCount);
                    }
                    return a;
                }
                return i;
            });
        }

        /// <summary>
        /// Adds one kill to the first row with this unit index and re-sorts only that faction's
        /// list; the search stops at the first match.
        /// </summary>
        public override void HeroKillUpdate(int unitIdx)
        {
            for (int i = 0; i < _resultDataList.Count; i++)
            {
                OccupyResult resultData = _resultDataList[i];
                OccupyHeroResult hero = resultData.OccupyHeroList.Find(v => v.UnitIdx == unitIdx);
                if (hero != null)
                {
                    hero.KillCount++;
                    // 여기도 소팅
                    _SortByKillAndAssist(resultData.OccupyHeroList);
                    return;
                }
            }
        }

        /// <summary>
        /// Only the role byte changes; the list is not re-sorted because role is not a sort key.
        /// </summary>
        void _RoleUpdate(int unitIdx, byte eRole)
        {
            for (int i = 0; i < _resultDataList.Count; i++)
            {
                OccupyResult resultData = _resultDataList[i];
                OccupyHeroResult hero = resultData.OccupyHeroList.Find(v => v.UnitIdx == unitIdx);
                if (hero != null)
                {
                    hero.nRole = eRole;
                    return;
                }

            }
        }
        //점령전 포인트
        public void PlayPointUpdate(Occupy_PlayPoint pointData)
        {
            // Only rows in the own faction's entry are searched. The point values are cast to
            // short. A missing unit is logged.
            if (_stopUiRefresh)
            {
                return;
            }

            OccupyResult myTeam = _FindResultData(Singleton<Account>.Instance.CurrentFactionType);
            if (myTeam != null)
            {
                OccupyHeroResult tagetHero = myTeam.OccupyHeroList.Find(v => v.UnitIdx == pointData.objIdx);
                if (tagetHero != null)
                {
                    tagetHero.battlePoint = (short)pointData.battlePoint;
                    tagetHero.occupyPoint = (short)pointData.occupyPoint;
                    tagetHero.supportPoint = (short)pointData.supportPoint;
                    tagetHero.joinPoint = (short)pointData.joinPoint;
                    return;
                }
            }

            Logger.error("점령전 포인트를 업데이트할 유닛을 찾을수 없다, UnitIdx:{0}", pointData.objIdx);
        }

        /// <summary>
        /// Same as HeroKillUpdate, but for assists.
        /// </summary>
        public override void HeroAssistUpdate(int unitIdx)
        {
            for (int i = 0; i < _resultDataList.Count; i++)
            {
                OccupyResult resultData = _resultDataList[i];
                OccupyHeroResult hero = resultData.OccupyHeroList.Find(v => v.UnitIdx == unitIdx);
                if (hero != null)
                {
                    hero.AssistCount++;
                    _SortByKillAndAssist(resultData.OccupyHeroList);
                    return;
                }
            }
        }

        /// <summary>
        /// The sound check runs before the point is stored and reads the gauge state only. The new
        /// point then goes to the result entry and to both score widgets, against the guild war or
        /// normal victory point.
        /// </summary>
        public void DragonPointUpdate(PParamData_One.FactionGroupType factionType, int point)
        {
            _PlayGauzeSatisfySound(factionType, point);

            OccupyResult resultData = _FindResultData(factionType);
            resultData.TotalDragonBloodPoint = point;

            int victoryPoint = _isGuilwar ? SharedConstants.GUILDWAR_VICTORY_POINT : SharedConstants.OCCUPY_VICTORY_POINT;
            _wigRVRMiniMap_Occupy.SetScore(factionType, resultData.TotalDragonBloodPoint, victoryPoint);
            _wigCatapultSelect.SetScore(factionType, resultData.TotalDragonBloodPoint, victoryPoint);
        }

        /// <summary>
        /// Point as a percent of the mode's victory point. For example, 450 of 500 gives 90.
        /// </summary>
        float GetPointToPercent(int point)
        {
            int victoryPoint = _isGuilwar ? SharedConstants.GUILDWAR_VICTORY_POINT : SharedConstants.OCCUPY_VICTORY_POINT;
            float per = ((float)point / (float)victoryPoint) * 100f;

            return per;
        }

        /// <summary>
        /// Plays the gauge sound for the own faction only, stepping one threshold per call.
        /// Starting from NONE, a jump straight to 95% first sets PER_80. The next update at or
        /// above 90% then plays again and sets PER_90.
        /// </summary>
        void _PlayGauzeSatisfySound(PParamData_One.FactionGroupType factionType, int point)
        {
            if (factionType != Singleton<Account>.Instance.CurrentFactionType)
            {
                return;
            }

            float per = GetPointToPercent(point);

            if (90f <= per && _currentPER_STATE == PER_STATE.PER_80)
            {
                SoundHelper.startSound("SndUI_RVR_Victory_Gage_01");
                _currentPER_STATE = PER_STATE.PER_90;
            }
            else if (80f <= per && _currentPER_STATE == PER_STATE.NONE)
            {
                SoundHelper.startSound("SndUI_RVR_Victory_Gage_01");
                _currentPER_STATE = PER_STATE.PER_80;
            }
        }

        /// <summary>
        /// Writes the number of base points the own side holds into every own-faction row's flag
        /// count. Other factions' rows are not touched.
        /// </summary>
        public override void SetOurGimmickBonus()
        {
            if (_stopUiRefresh)
            {
                return;
            }

            OccupyResult resultData = _FindResultData(Singleton<Account>.Instance.CurrentFactionType);
            if (resultData != null)
            {
                int totalOurGimmickCount = _GetTotalOurGimmick();
                for (int i = 0; i < resultData.OccupyHeroList.Count; i++)
                {
                    resultData.OccupyHeroList[i].FlagCount = (short)totalOurGimmickCount;
                }
            }
        }

        // 미니맵에 고대동력 아이콘을 추가해준다.
        public void AddAnceintPower(Gimmick_Strategy gimmick)
        {
            // Uses the same handle form as the gimmick icons added in mapLoadCompleted, which
            // skips this gimmick type there.
            string handle = gimmick.GetGimmickIdx().ToString() + "_" + gimmick.GetGimmickPParamID().ToString();
            _wigRVRMiniMap_Basic.AddRVR_Gimmick_Occupy(handle, gimmick.getTransform(), gimmick.GimmickID, gimmick.IsOurStateUnionType());
        }

        // 미니맵에서 고대동력 아이콘을 제거해준다.
        public void DelAnceintPower(Gimmick_Strategy gimmick)
        {
            string handle = gimmick.GetGimmickIdx().ToString() + "_" + gimmick.GetGimmickPParamID().ToString();
            _wigRVRMiniMap_Basic.DeleteMinimapObj(handle);
        }

        // 0.4~2.8 초쯤 등장하는 스킬 임팩트 연출로, 적 진영 유닛들의 미니맵 보이기
        public override void ShowMinimapObject_EnemyUnit(long unitIdx, float time = 5f)
        {
            // The unit index string is the minimap object key used by unitDisappear; time defaults
            // to 5.
            _wigRVRMiniMap_Basic.ShowEnemyHeroObject(unitIdx.ToString(), time);
        }

        // 미니맵에 보이는 적 아이콘 사라지게 하기
        public override void HideMinimapObject_EnemyUnit(long unitIdx)
        {
            _wigRVRMiniMap_Basic.HideEnemyheroObjec(unitIdx.ToString());
        }

        /// <summary>
        /// The first popup opens in FirstSelect mode; later openings through OpenRolePopup use
        /// ChangeRole.
        /// </summary>
        void _OpenRolePopupFirstTime()
        {
            var _wigRoleSelect = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyRoleSelect>();
            _wigRoleSelect.Open(WigRVROccupyRoleSelect.OpenType.FirstSelect);
        }

        public void OpenRolePopup()
        {
            var _wigRoleSelect = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyRoleSelect>();
            _wigRoleSelect.Open(WigRVROccupyRoleSelect.OpenType.ChangeRole);
        }

        /// <summary>
        /// Closes the popup if present and re-enables hero control if it is off. This undoes the
        /// per-frame disable that update() applies while the popup is visible.
        /// </summary>
        public void CloseRolePopup()
        {
            var _wigRoleSelect = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyRoleSelect>();
            if (_wigRoleSelect != null)
            {
                _wigRoleSelect.Close();
            }

            if(Singleton<HeroController>.Instance.isEnabled() == false)
            {
                Singleton<HeroController>.Instance.enable(false);
            }
        }

        void _FinishRoleSelectCoolTime()
        {
            var roleSelectButton = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyRoleSelect>();
            if(roleSelectButton != null)
            {
                roleSelectButton.SetCoolTime(false);
            }
        }

        /// <summary>
        /// Checks run in order. Picking the current role closes the popup. A full role pushes a
        /// message. An active cooldown pushes a different message. Only then is the change
        /// requested; the local role is not set here.
        /// </summary>
        void _RoleSelectionButtonCallback(Occupy_Role roleType, bool isRoleFull)
        {
            if(_selectedRoleType == roleType)
            {
                // 같은 직책을 다시 눌렀을 경우 창 닫기
                CloseRolePopup();
                return;
            }

            if (isRoleFull)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100669);
                return;
            }

            if(_role_select_cooltime > 0f)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(114907);
                return;
            }

            PO.Logic.RVROccupy.Req_OccupyRoleSelect(roleType);
        }

        /// <summary>
        /// Records the confirmed role and starts the 5 second cooldown. The widget shows the role
        /// and the cooldown until update() clears it through _FinishRoleSelectCoolTime.
        /// </summary>
        public void SetMyRoleSelect(Occupy_Role roleType)
        {
            _selectedRoleType = roleType;
            _role_select_cooltime = ROLE_SELECT_COOLTIME;

            var roleSelect = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyRoleSelect>();
            roleSelect.SetRoleSelect(roleType);
            roleSelect.SetCoolTime(true);
        }

        /// <summary>
        /// Updates the emblem on the role widget and the role in the hero's result row.
        /// </summary>
        public void SetRoleEmblem(int unitIdx, Occupy_Role roleType)
        {
            var _wigRoleSelect = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyRoleSelect>();
            _wigRoleSelect.SetRoleEmblem(unitIdx, roleType);

            // 현황창에도 역할을 업데이트해준다.
            _RoleUpdate(unitIdx, (byte)roleType);
        }

        /// <summary>
        /// Role counts come only from the own faction's list (ark for FGT_PC_1, bel for FGT_PC_2),
        /// while emblems and result rows are updated for both lists.
        /// </summary>
        public void SetRoleInfoUpdate(List<Occupy_RoleInfo> ark_list, List<Occupy_RoleInfo> bel_list)
        {
            if(Singleton<Account>.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
            {
                SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyRoleSelect>().SetRoleCount(ark_list);
            }
            else if(Singleton<Account>.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_2)
            {
                SingletonMB<World>.Instance.getMainUI().GetWidget<WigRVROccupyRoleSelect>().SetRoleCount(bel_list);
            }
            

            for(int i = 0; i < ark_list.Count; i++)
            {
                Occupy_RoleInfo info = ark_list[i];
                SetRoleEmblem(info.unitIdx, (Occupy_Role)info.eRole);
            }

            for (int i = 0; i < bel_list.Count; i++)
            {
                Occupy_RoleInfo info = bel_list[i];
                SetRoleEmblem(info.unitIdx, (Occupy_Role)info.eRole);
            }
        }

        #endregion

        #region Leader Controller

        public Occupy_Role GetMyRoleType()
        {
            return _selectedRoleType;
        }

        /// <summary>
        /// Returns the leader flag of the first row with this hero index across both factions, or
        /// false when none matches.
        /// </summary>
        public override bool IsLeader(long heroIdx)
        {
            for (int i = 0; i < _resultDataList.Count; i++)
            {
                OccupyResult resultData = _resultDataList[i];
                for (int j = 0; j < resultData.OccupyHeroList.Count; j++)
                {
                    OccupyHeroResult hero = resultData.OccupyHeroList[j];
                    if (hero.HIDX == heroIdx)
                    {
                        return hero.bLeader;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first row with this unit index across both factions, or null.
        /// </summary>
        public OccupyHeroResult GetRVRHeroInfo(int unitIdx)
        {
            for (int i = 0; i < _resultDataList.Count; i++)
            {
                OccupyResult resultData = _resultDataList[i];
                for (int j = 0; j < resultData.OccupyHeroList.Count; j++)
                {
                    OccupyHeroResult hero = resultData.OccupyHeroList[j];
                    if (hero.UnitIdx == unitIdx)
                    {
                        return hero;
                    }
                }
            }

            return null;
        }

        public void ResetLeaderOrderTime()
        {
            _leaderOrderTimer = Config.LeaderOrder_CoolTime;
        }

        /// <summary>
        /// Remaining share of the leader cooldown. For example, 4 seconds left of a 10 second
        /// cooldown gives 0.4; it reaches 0 once update() clamps the timer.
        /// </summary>
        public override float GetLeaderCooltimeByRatio()
        {
            return _leaderOrderTimer / Config.LeaderOrder_CoolTime;
        }

        public long GetCurrentLeaderHeroIdx()
        {
            return _currentLeaderheroIdx;
        }

        /// <summary>
        /// Marks exactly the rows with this hero index as leader within the faction's entry and
        /// clears the rest. It updates crown icons and guild label colours for loaded units. For
        /// the own faction it refreshes the window mark and the minimap order button. Returns false
        /// only after the final result, when nothing changes.
        /// </summary>
        public bool SetLeader(PParamData_One.FactionGroupType factionType, long heroIdx)
        {
            if (_stopUiRefresh)
            {
                return false;
            }

            // Stored before the faction lookup, so it holds the latest leader of either faction.
            _currentLeaderheroIdx = heroIdx;

            OccupyResult resultData = _FindResultData(factionType);
            if (resultData != null)
            {
                for (int i = 0; i < resultData.OccupyHeroList.Count; i++)
                {
                    OccupyHeroResult heroResult = resultData.OccupyHeroList[i];
                    if (heroResult.HIDX == heroIdx)
                    {
                        heroResult.bLeader = true;
                    }
                    else
                    {
                        heroResult.bLeader = false;
                    }

                    string _crown = string.Empty;
                    if (heroResult.bLeader)
                    {
                        _crown = "Occupy/ETC_Occupy_Crown";
                    }
                    else
                    {
                        _crown = string.Empty;
                    }

                    UnitRef unit = Singleton<UnitManager>.Instance.getUnit(heroResult.UnitIdx);
                    if (Ref.check(unit))
                    {
                        Singleton<Manager>.Instance.UnitLabelManager.UpdateIcon(unit.@get().GetUnitTagIdx(), IconType.RVRLeader, _crown);

                        // The label colour uses the own guild's index when the hero is a member of
                        // it, and 0 otherwise.
                        long guildIdx = 0;
                        if (Account.Instance.GuildContainer.IsGuildMember(heroResult.HIDX))
                        {
                            guildIdx = Account.Instance.GuildContainer.MyGuildData.GIDX;
                        }

                        Singleton<Manager>.Instance.UnitLabelManager.UpdateLabelColor(unit.@get().GetUnitTagIdx(), guildIdx);
                    }
                }
            }
            else
            {
                Logger.error("리더가 설정되었는데 Type : {0}의 Shared.OccupyResult = null 이다.", factionType);
            }

            if (factionType == Singleton<Account>.Instance.CurrentFactionType)
            {
                if (_winRVR != null
                    && _winRVR.IsActive())
                {
                    _winRVR.EnableLeaderMark(Singleton<Account>.Instance.CurrentHeroData.HIDX == heroIdx);
                }

                if (_wigRVRMiniMap_Occupy != null)
                {
                    bool isLeader = IsLeader(Singleton<Account>.Instance.CurrentHeroData.HIDX);
                    _wigRVRMiniMap_Occupy.EnableLeaderOrder(isLeader);
                }
            }

            if (Singleton<Account>.Instance.CurrentHeroData.HIDX == heroIdx)
            {
                // 리더가 되면 알림메시지
                Singleton<Manager>.Instance.AlarmPopupManager.AddLeaderAlaram();
            }

            return true;
        }

        /// <summary>
        /// All leader effects are hidden before the clicked object's effect is shown, so only one
        /// shows at a time. The leader cooldown then restarts.
        /// </summary>
        public void ClickMinimapObjectByrOrder(int gimmickIdx, int gimmickPParamID)
        {
            _wigRVRMiniMap_Basic.HideLeaderEffectAll();

            _wigRVRMiniMap_Basic.ClickMinimapObjectByrOrder(gimmickIdx, gimmickPParamID);

            ResetLeaderOrderTime();
        }

        /// <summary>
        /// Runs the base handling first, then hides the countdown and closes catapult mode.
        /// </summary>
        public override void OnDisconnectedGameServer()
        {
            base.OnDisconnectedGameServer();

            if(_countDown != null)
            {
                _countDown.Hide();
            }

            Logic.RVROccupy.CloseCatapultMode();
        }

        #endregion
    }
}
