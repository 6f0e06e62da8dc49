/*
 * Runs the client side of a team-battle arena mode. Once the map loads it fetches the mode's
 * widgets, then answers the phase calls (enterWaiting, readyGame, startGame, ending, endGame) by
 * updating the countdown, timer and messages and by turning hero control on or off. Crown
 * ownership is kept both here (CurrentCrownHeroIdx, _hasCrown) and in the account's
 * ArenaContainer. SetCrownHero and ResetCrownHero update both, plus the widgets and controller
 * buttons, and each then moves the camera if the local hero is dead. A disconnect clears the crown
 * and drops every other hero; a reconnect sets _reconnection so heroLoadComplete can restore the
 * holder from its buff. prepare registers two callbacks that drive the strategy gimmicks.
 */
using System;
using System.Collections.Generic;
using PO.UI;
using static PParam3.PParamData_One;
using Shared;
using PO.Logic;
using UnityEngine;

namespace PO.GameMode
{
    /// <summary>
    /// 팀배틀 아레나
    /// </summary>
    public sealed class Arena : Base
    {
        /// <summary>
        /// Assigned only in mapLoadCompleted. The gimmick callbacks use it without a null check, so
        /// they depend on the map having loaded first.
        /// </summary>
        private WorldMainUI _mainUI;

        /// <summary>
        /// These widget references stay null until mapLoadCompleted fetches them. Most callers
        /// null-check them, so phase calls that arrive earlier skip their UI work.
        /// </summary>
        private WigArenaPlayInfo _playInfo;
        private WigSimplePartyMemeberList _memberInfoList;
        private WigObserverPartyMemeberList _observerPartyMemberInfoList;
        private WigCountDown _countDown;
        private WigArenaCrownMsg _crownMsg;
        private WigMainController _mainController; // RVR, Arena 에서 이동 & 회피
        private WigModeStateMessage _wigModeStateMessage;

        /// <summary>
        /// True only from startGame until endGame, ending, clear or prepare. While it is false,
        /// update disables hero control every frame.
        /// </summary>
        private bool _isPlaying = false;
        private bool _hasCrown = false;
        /// <summary>
        /// Set on reconnect and cleared on disconnect, or once heroLoadComplete finds the hero
        /// carrying the crown buff.
        /// </summary>
        private bool _reconnection = false;
        /// <summary>
        /// Set by ending. OnReConnectedGameServer combines it with IsGameEnd to tell whether the
        /// match has already finished.
        /// </summary>
        private bool _recvedEndGame = false;
        /// <summary>
        /// Set by enterWaiting and exposed through IsReadyGame.
        /// </summary>
        private bool _isReadyGame = false;
        public bool RecvInvalidGame = false;

        /// <summary>
        /// Snapshot of the local hero's progress before entering, taken in mapLoadCompleted. All
        /// values default to 1, and clear resets only the level back to 1.
        /// </summary>
        private int _enterPreviousLevel = 1;
        private int _enterPreviousExp = 1;
        private long _enterPreviousBeyondExp = 1;
        private int _enterPreviousAwakenLevel = 1;
        private long _enterPreviousAwakenExp = 1;

        public int EnterPreviousLevel { get { return _enterPreviousLevel; } }
        public int EnterPreviousExp { get { return _enterPreviousExp; } }
        public long EnterPreviousBeyondExp { get { return _enterPreviousBeyondExp; } }
        public int EnterPreviousAwakenLevel { get { return _enterPreviousAwakenLevel; } }
        public long EnterPreviousAwakenExp { get { return _enterPreviousAwakenExp; } }
        
        /// <summary>
        /// Just the negation of _isPlaying, so it also reads true before startGame has run.
        /// </summary>
        public bool IsGameEnd
        {
            get
            {
                return _isPlaying == false;
            }
        }

        public bool IsReadyGame
        {
            get
            {
                return _isReadyGame;
            }
        }

        /// <summary>
        /// Registers this mode with the base class as Type.Arena.
        /// </summary>
        public Arena() : base(Type.Arena)
        {
        }

        /// <summary>
        /// Stops play, resets the level snapshot and hides the countdown. The crown state and the
        /// other snapshot values are left as they are.
        /// </summary>
        public override void clear()
        {
            _isPlaying = false;
			_enterPreviousLevel = 1;

			if (_countDown != null)
            {
                _countDown.Hide();
            }
        }

        /// <summary>
        /// Registers the strategy gimmick callbacks. The click callback replaces whatever static
        /// callback was set before, while the closest-gimmick callback is added through
        /// GimmickManager.
        /// </summary>
        public override void prepare()
        {
            CurrentCrownHeroIdx = 0;
            _isPlaying = false;

            WigRVRStrategyButton.ClickGimmickCallback = _GimmickClickCallback;
            GimmickManager.Instance.AddClosestGimmickCallback(_SetClosestGimmick);
        }

        /// <summary>
        /// mapLoadCompleted calls this with the main hero's level and experience and the account's
        /// awaken data. The public getters above expose the stored values.
        /// </summary>
        public void SetEnterPriviousLevelAndExp(int level, int exp, long beyondExp, int awakenLevel, long awakenExp)
        {
            _enterPreviousLevel = level;
            _enterPreviousExp = exp;
            _enterPreviousBeyondExp = beyondExp;
            _enterPreviousAwakenLevel = awakenLevel;
            _enterPreviousAwakenExp = awakenExp;
        }

        public long CurrentCrownHeroIdx { get; private set; }

        /// <summary>
        /// Records the crown in the container and in CurrentCrownHeroIdx, then updates the play
        /// info, the message, the controls and the camera. It returns early with nothing stored
        /// when the main hero or the player entry is missing. If the holder's unit cannot be found,
        /// it also returns before the controller lockdown and StartDeathCamera run.
        /// </summary>
        public void SetCrownHero(long heroIdx)
        {
            HeroRef myHero = World.Instance.getMainHero();

            if (Ref.check(myHero) == false)
            {
                Logger.error("왕관 버프가 걸렸는데 내 히어로가 null 이다.");
                return;
            }

            // An index with no arena player entry leaves all crown state untouched.
            ArenaPlayerInfo player = Account.Instance.ArenaContainer.GetPlayerInfo(heroIdx);

            if (player == null)
            {
                return;
            }

            Account.Instance.ArenaContainer.SetCrownHero(heroIdx);

            CurrentCrownHeroIdx = heroIdx;
            if (_playInfo != null)
            {
                _playInfo.SetCrown(player.AllianceType);
            }

            if (_crownMsg != null)
            {
                string message = String.Empty;
                float showingDuration = Config.ArenaCrownMessageDuration;

                // The acquire sound plays whenever the crown message widget exists, before the
                // message text is chosen.
                SoundHelper.startSound("SndUI_TeamBattle_Crown_Acquire", null, Vector3.zero, false, 0.0f, true, true);

                // The message depends on who holds the crown. The local holder gets the effect
                // notice, an enemy holder gets a warning with their name, and both use
                // float.MaxValue as the duration. An ally holder gets the normal message for
                // Config.ArenaCrownMessageDuration.
                if (Account.Instance.CurrentHeroData.HIDX == heroIdx)
                {
                    message = StringTable.GetString(_ID_TextTable.T_SYSTEM_ARENA_CROWN_EFFECT_NOTICE);
                    showingDuration = System.Single.MaxValue;
                }
                else
                {
                    // If the holder's unit is not loaded, the method returns here. The crown is
                    // already stored, but no message is shown, the controls are not locked and the
                    // camera does not move.
                    HeroRef findHero = UnitManager.Instance.getHero(heroIdx);

                    if (Ref.check(findHero) == false)
                    {
                        return;
                    }

                    if (Target.checkRelation(myHero, findHero) == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
                    {
                        message = System.String.Format(StringTable.GetString(_ID_TextTable.T_SYSTEM_TEAMBATTLE_CROWN_WARNING), player.HeroName);
                        showingDuration = System.Single.MaxValue;
                    }
                    else
                    {
                        message = System.String.Format(StringTable.GetString(_ID_TextTable.T_MESSAGE_ARENA_CROWN_GET), player.HeroName);
                    }
                }

                _crownMsg.ShowMsg(message, showingDuration);
            }

            // When the local hero holds the crown, it loses jump, special move, battle controls
            // and the auto button, and all auto play stops.
            if (heroIdx == Account.Instance.CurrentHeroData.HIDX)
            {
                if (_mainController != null)
                {
                    _mainController.SetEnableJumpButton(false);
                    _mainController.SetEnableSpecialMoveButton(false);
                    _mainController.SetEnableBattleController(false);
                    _mainController.SetActiveAutoButton(false);    
                }

                _hasCrown = true;

                World.Instance.AutoPlayManager.StopAll(false);
            }

            // 왕관 쟁탈전 카메라 몇초 유지하는 개선안
            StartDeathCamera();
        }

        public bool hasCrown()
        {
            return _hasCrown;
        }

        /// <summary>
        /// Clears the crown from the UI and the container and re-enables the controls if the local
        /// hero was the holder. The holder is read from the container before ResetCrownHero is
        /// called on it at the end. Swapping that order would lose the holder, and the local
        /// player's buttons would stay disabled.
        /// </summary>
        public void ResetCrownHero()
        {
            CurrentCrownHeroIdx = 0;

            if (_playInfo != null)
            {
                _playInfo.SetCrown(AllianceType.None);
            }
            if (_crownMsg != null)
            {
                SoundHelper.startSound("SndUI_TeamBattle_Crown_Spawn", null, Vector3.zero, false, 0.0f, true, true);

                string message = StringTable.GetString(_ID_TextTable.T_MESSAGE_ARENA_CROWN_CREATE);

                _crownMsg.ShowMsg(message, Config.ArenaCrownMessageDuration);
            }
            ArenaPlayerInfo information = Account.Instance.ArenaContainer.GetCrownPlayerInfo();
            if (information != null && information.HeroIdx == Account.Instance.CurrentHeroData.HIDX)
            {
                // The quickslot lock state is refreshed when the local hero loses the crown.
                RefreshUI.quickslotLockState();

                if (_mainController != null)
                {
                    _mainController.SetEnableJumpButton(true);
                    _mainController.SetEnableSpecialMoveButton(true);
                    _mainController.SetEnableBattleController(true);
                    _mainController.SetActiveAutoButton(true);
                }

                _hasCrown = false;
            }

            // After this reset, StartDeathCamera below finds no holder and points a dead hero's
            // camera at the crown gimmick.
            Account.Instance.ArenaContainer.ResetCrownHero();

            // 왕관 쟁탈전 카메라 몇초 유지하는 개선안
            StartDeathCamera();
        }
        /// <summary>
        /// Acts only when the local hero is a corpse. With no crown holder, the camera and render
        /// center move to the crown gimmick; otherwise the camera follows the holder. A living
        /// hero's camera is never changed here.
        /// </summary>
        public void StartDeathCamera()
        {
            HeroRef myHero = World.Instance.getMainHero();

            if (Ref.check(myHero) == false)
            {
                return;
            }

            // 죽었다면 왕관쟁탈전 카메라 시작
            if (myHero.get().isCorpse())
            {
                ArenaPlayerInfo crownPlayer = Account.Instance.ArenaContainer.GetCrownPlayerInfo();

                // 왕관이 없으면 왕관 기믹의 중앙으로 이동
                if (crownPlayer == null)
                {
                    // The gimmick is looked up with fixed arguments, and its type is checked again
                    // as Crown before the camera is moved to it.
                    Gimmick_Crown gimmickCrown = GimmickManager.Instance.FindGimmick<Gimmick_Crown>(1, 169322);
                    if (gimmickCrown != null && gimmickCrown.GetGimmickType() == GimmickType.Crown)
                    {
                        CameraAnchor.Instance.setFollowTarget(gimmickCrown.getPosition(), true);
                        CameraAnchor.Instance.setDofFocus(gimmickCrown.gameObject);

                        // Unlike the holder case, the render center is set once here. While a
                        // holder exists, update re-centers it on the holder every frame.
                        World.Instance.UnitRenderManager.SetRendererCenterPos(gimmickCrown.getPosition());
                    }
                    else
                    {
                        Logger.error("팀전투중에 카메라의 타겟을 바꾸려고했는데 왕관 기믹을 찾는데 실패했다.");
                    }
                    return;
                }

                // Searches every loaded hero for the holder's HeroIdx. Ref.check guards against
                // the case where no hero matches.
                HeroRef crownHero = UnitManager.Instance.getAllHeroes().Find(x => x.get().HeroIdx == crownPlayer.HeroIdx);

                if (Ref.check(crownHero) == true)
                {
                    CameraAnchor.Instance.setFollowTarget(crownHero, true);
                    CameraAnchor.Instance.setDofHeroFocus(crownHero.get());
                }
            }
        }

        /// <summary>
        /// Sets _reconnection so the hero loads that follow can restore the crown from buffs, since the
        /// crown state was cleared on disconnect.
        /// </summary>
        public override void OnReConnectedGameServer()
        {
            _reconnection = true;

            // The match ended while the connection was down. If the result window exists but is
            // inactive, a message box is shown whose OK button or escape exits the world, and the
            // resync below is skipped. If the window is null, execution falls through.
            if (IsGameEnd && _recvedEndGame == true)
            {
                WinArenaResult winArenaResult = World.Instance.getMainUI().GetWindow<WinArenaResult>(WinID.ArenaResult);

                if (winArenaResult != null && winArenaResult.IsActive() == false)
                {
                    string title = StringTable.GetString(14835);
                    string message = StringTable.GetString(207732);
                    MessageBox messageBox = MessageBoxManager.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                    if (messageBox != null)
                    {
                        messageBox.setButtonInfo(MessageBox.ButtonType._1, () => { World.Instance.exit(); });
                        messageBox.SetCallbackTouchEscape(() => { World.Instance.exit(); });
                    }

                    return;
                }
            }

            // Skill cooldowns are reset and the hero controller is disabled only when the world
            // reports it is playing.
            bool isStarted = World.Instance.NowPlaying;

            if (isStarted == true)
            {
                Combat.resetAllSkillCooltime();
            }

            if (HeroController.Instance != null && isStarted == true)
            {
                HeroController.Instance.enable(false);
            }

            // Resumes the revive UI that OnDisconnectedGameServer paused.
            HeroDieAndReviveUI reviveUI = World.Instance.getMainUI().GetUI<HeroDieAndReviveUI>(PO.UI.Manager.Layer.MIDDLE, "");
            if (reviveUI != null)
            {
                reviveUI.Resume();
            }

            // The server is asked to sync the arena only mid-match. Before startGame or after the
            // end, nothing is requested.
            if (_isPlaying == true)
            {
                PO.Logic.Arena.Req_SyncArena();
            }
        }

        /// <summary>
        /// Clears the reconnection flag, hides the countdown and resets the crown. The reset also
        /// plays the spawn sound, shows its message and re-enables the local holder's controls.
        /// Every hero except the local one is then made to disappear, and the revive UI is paused.
        /// </summary>
        public override void OnDisconnectedGameServer()
        {
            _reconnection = false;

            if (_countDown != null)
            {
                _countDown.Hide();
            }

            ResetCrownHero();

            List<HeroRef> heroes = UnitManager.Instance.getAllHeroes();

            for (int i = 0; i < heroes.Count; i++)
            {
                if (World.Instance.isMyHero(heroes[i]) == false)
                {
                    UnitManager.Instance.disappear(heroes[i].get().getHandle());
                }
            }

            HeroDieAndReviveUI reviveUI = World.Instance.getMainUI().GetUI<HeroDieAndReviveUI>(PO.UI.Manager.Layer.MIDDLE, "");
            if (reviveUI != null)
            {
                reviveUI.Pause();
            }
        }

        /// <summary>
        /// Sets up the Arena UI type and passes the completion callback through to Manager.Setup.
        /// </summary>
        public override void loadMainUI(Action completeCallback)
        {
            Manager.Instance.Setup(Manager.UIType.Arena, true, completeCallback);
        }

        /// <summary>
        /// Runs every frame. While not playing it keeps the hero controller disabled, so any enable
        /// outside startGame is undone on the next frame. It also assumes the main hero is loaded,
        /// since it dereferences it without a check.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_isPlaying == false)
            {
                HeroController.Instance.disable();
            }

            // While the local hero is dead and a crown holder exists, the render center follows
            // the holder's current position.
            if (World.Instance.getMainHero().get().isCorpse())
            {
                ArenaPlayerInfo crownPlayer = Account.Instance.ArenaContainer.GetCrownPlayerInfo();

                if (crownPlayer != null)
                {
                    HeroRef crownHero = UnitManager.Instance.getAllHeroes().Find(x => x.get().HeroIdx == crownPlayer.HeroIdx);

                    if (Ref.check(crownHero) == true)
                    {
                        World.Instance.UnitRenderManager.SetRendererCenterPos(crownHero.get().getPosition());
                    }
                }
            }
        }

        private float _arenaSyncTimer = 0.0f;
        private const float ArenaSyncTime = 5.0f;

        /// <summary>
        /// Heroes other than the local one get the mode's level correction and a full HP reset, and
        /// every hero is set to animate always. After a reconnect, each loaded hero is checked for
        /// the crown buff.
        /// </summary>
        public override void heroLoadComplete(UnitRef unit)
        {
            if (Ref.check(unit) == false)
            {
                return;
            }

            if (World.Instance.isMyHero(unit) == false)
            {
                PO.Logic.Heroes.SetHeroLevelCorretionPerMode(unit.asHero());

                unit.get().resetHP();
            }

            unit.get().enableAlwaysAnimate();

            // After a reconnect each loaded hero is checked for the crown buff; the flag is
            // cleared once the holder is found.
            if (_reconnection == true)
            {
                PO.Buff.Manager bm = unit.asHero().get().getBuffManager();

                if (bm != null && bm.HasBuff(_ID_Buff.BUFF_Arena_Crown) == true)
                {
                    // The flag is cleared before SetCrownHero, so only the first hero found with
                    // the buff is restored as holder.
                    _reconnection = false;
                    SetCrownHero(unit.asHero().get().HeroIdx);
                }
            }
        }

        /// <summary>
        /// For each appearing hero, the party list marks it as loaded and refreshes its HP.
        /// Non-hero units, or a list that is not yet fetched, are ignored.
        /// </summary>
        public override void unitAppear(UnitRef unit)
        {
            if (Ref.check(unit) == false)
            {
                return;
            }

            if (unit.Is<Hero>() && _memberInfoList != null)
            {
                _memberInfoList.LoadComplete(unit.asHero().get().HeroIdx);
                _memberInfoList.RefreshPlayerState(unit.asHero().get().HeroIdx, unit.get().getHP(), unit.get().getMaxHP(), false);
            }
        }

        /// <summary>
        /// Marks a disappearing hero as disconnected in the party list. The unit's label is deleted
        /// for any unit type.
        /// </summary>
        public override void unitDisappear(UnitRef unit)
        {
            if (Ref.check(unit) == false)
            {
                return;
            }

            if (unit.Is<Hero>() && _memberInfoList != null)
            {
                _memberInfoList.DisConnect(unit.asHero().get().HeroIdx);
            }

            // 라벨 제거.
            if ((Manager.Instance != null) && (Manager.Instance.UnitLabelManager != null))
            {
                Manager.Instance.UnitLabelManager.DeleteLabel(unit.get().GetUnitTagIdx());
            }
        }

        /// <summary>
        /// Forwards HP changes to the party list. asHero followed by Ref.check filters out units
        /// that are not heroes.
        /// </summary>
        public override void ChangeHp(UnitRef unit)
        {
            if (Ref.check(unit) == false)
            {
                return;
            }

            var heroRef = unit.asHero();
            
            if (Ref.check(heroRef) == false)
            {
                return;
            }

            if (_memberInfoList != null)
            {
                _memberInfoList.RefreshPlayerState(heroRef.get().HeroIdx, heroRef.get().getHP(), heroRef.get().getMaxHP(), false);
            }
        }

        /// <summary>
        /// Only checks the reference and takes no action on death.
        /// </summary>
        public override void unitDead(UnitRef unit)
        {
            if (Ref.check(unit) == false)
            {
                return;
            }
        }

        /// <summary>
        /// Shows the start-waiting message, marks the game as ready and blanks the countdown title.
        /// </summary>
        public override void enterWaiting(int remain_sec)
        {
            if (_wigModeStateMessage != null)
            {
                _wigModeStateMessage.Show(StringTable.GetString(_ID_TextTable.T_MESSAGE_MODE_START_WAITING), 1.0f);
            }

            _isReadyGame = true;

            if (_countDown != null)
            {
                _countDown.SetTitle(string.Empty, -1);
            }
        }

        /// <summary>
        /// Hides the waiting message and starts the battle countdown. The count passed is one more
        /// than the server's remaining seconds, so 5 becomes 6.
        /// </summary>
        public override void readyGame(int remain_sec)
        {
            if (_wigModeStateMessage != null)
            {
                _wigModeStateMessage.Hide();
            }

            if (_countDown != null)
            {
                _countDown.SetTitle(StringTable.GetString(_ID_TextTable.T_MESSAGE_ARENA_COUNTDOWN_WAITBATTLE), -1);
                _countDown.StartCount(remain_sec + 1, 10, null);
            }
        }

        /// <summary>
        /// Starts the play timer with the remaining seconds, finishes the countdown and enables
        /// hero control. From here on update stops disabling the controller.
        /// </summary>
        public override void startGame(int remain_sec)
        {
            if (_wigModeStateMessage != null)
            {
                _wigModeStateMessage.Hide();
            }

            if (_playInfo != null)
            {
                _playInfo.StartTimer(remain_sec);
            }

            if (_countDown != null)
            {
                _countDown.FinishAndGo();
            }

            _isPlaying = true;

            HeroController.Instance.enable(true);
        }

        /// <summary>
        /// Only clears the playing flag. update then disables hero control on the next frame.
        /// </summary>
        public override void endGame(int remain_sec)
        {
            _isPlaying = false;
        }

        /// <summary>
        /// Hides the mode message and countdown, clears damage displays, stops the timer at 0 and
        /// sets both end flags. It disables control, stops auto play and hands the remaining
        /// seconds to the result window if that window already exists.
        /// </summary>
        public override void ending(int remain_sec)
        {
            if (_wigModeStateMessage != null)
            {
                _wigModeStateMessage.Hide();
            }

            MultipleDamageDisplay.clear();

            if (_playInfo != null)
            {
                _playInfo.StopTimer(0);
            }

            if (_countDown != null)
            {
                _countDown.Hide();
            }

            _isPlaying = false;
            _recvedEndGame = true;

            HeroController.Instance.disable();     // 히어로 조작은 더이상 못함.
            World.Instance.AutoPlayManager.StopAll(false);

            // 아레나는 결과UI가 늦게 생성되므로 남은시간을 설정
            var resultArena = World.Instance.getMainUI().GetWindow<WinArenaResult>(WinID.ArenaResult);
            if (resultArena != null)
            {
                resultArena.SetRemainTime(remain_sec);
            }
        }

        /// <summary>
        /// Fetches the widgets, fills the ally list and snapshots the local hero's level and
        /// experience. It then applies the mode's level correction and HP reset and refreshes the
        /// portrait. The snapshot is taken before the correction and reset are applied to the hero.
        /// _countDown and _memberInfoList are used without null checks.
        /// </summary>
        public override void mapLoadCompleted()
        {
            HeroController.Instance.disable();

            _mainUI = Manager.Instance.GetUIBase<WorldMainUI>();
            _playInfo = _mainUI.GetWidget<WigArenaPlayInfo>();
            _countDown = _mainUI.GetWidget<WigCountDown>();
            _countDown.SetTitle(StringTable.GetString(_ID_TextTable.T_MESSAGE_ARENA_COUNTDOWN_WAITPLAYER), -1);
            _memberInfoList = _mainUI.GetWidget<WigSimplePartyMemeberList>();

            ArenaPlayerInfo findMine = Account.Instance.ArenaContainer.GetPlayerInfo(Account.Instance.CurrentHeroData.HIDX);

            if (findMine == null)
            {
                Logger.error("팀전투 플레이어  목록에서 내 히어로를 찾을 수 없다!!");
            }

            List<ArenaPlayerInfo> playersList = Account.Instance.ArenaContainer.GetAllPlayerInfo();

            for (int i = 0; i < playersList.Count; i++)
            {
                // Without the local player in the arena container no allies can be told apart,
                // so none are added.
                if (findMine != null && playersList[i].HeroIdx != findMine.HeroIdx && playersList[i].AllianceType == findMine.AllianceType)
                {
                    // Allies are listed with SharedConstants.RVR_ARENA_CALIBRATE_LEVEL instead of
                    // their own level.
                    _memberInfoList.AddPartyMember(playersList[i].HeroIdx, playersList[i].PParamID, playersList[i].SecondClassID, SharedConstants.RVR_ARENA_CALIBRATE_LEVEL, playersList[i].HeroName);
                }
            }

            _crownMsg = _mainUI.GetWidget<WigArenaCrownMsg>();
            _mainController = _mainUI.WigMainController;
            _wigModeStateMessage = _mainUI.GetWidget<WigModeStateMessage>();

            HeroRef hero = World.Instance.getMainHero();

            if (Ref.check(hero) == true)
            {
                SetEnterPriviousLevelAndExp(hero.get().getLevel(), hero.get().getExp(), hero.get().getBeyondExp(), Account.Instance.AwakenData.AwakenLevel, Account.Instance.AwakenData.AwakenExp);
            }
            else
            {
                Logger.error("팀전투 맵로드 끝나고 내 히어로의 입장전 레벨/경험치 세팅하려는데 Ref.check = false 이다, 결과화면 경험치바가 미쳐 돌아갈 수 있다.");
            }

            if (Ref.check(hero) == true)
            {
                PO.Logic.Heroes.SetHeroLevelCorretionPerMode(hero);

                hero.get().resetHP();
            }

            WigHeroPortrait mainHeroUI = World.Instance.getMainUI().WigHeroPortrait;

            if (mainHeroUI != null && Ref.check(hero) == true)
            {
                mainHeroUI.refreshLevel(hero);
                mainHeroUI.ModifyHpBar(hero.get().getHP(), hero.get().getMaxHP());
            }

            // Posts Message_ModeStart and flags the reserved BM popup info with IsReturnArena.
            Singleton<MessageCenter>.Instance.Post<Message_ModeStart>(World.Instance, new Message_ModeStart());

            Singleton<BMPopupManager>.Instance.ReserveBMPopupInfo.IsReturnArena = true;
        }

        #region 전략 게이지 관련

        /// <summary>
        /// Runs when the closest gimmick changes. With none, it hides the strategy button and
        /// disables the casting bar. While a timed cast is running it only hides the button.
        /// Otherwise it looks up the strategy gimmick and calls ArrivedGimmick on it without a null
        /// check.
        /// </summary>
        private void _SetClosestGimmick(Gimmick closestGimmick)
        {
            var widgetButton = _mainUI.GetWidget<WigRVRStrategyButton>();
            var wigCasting = _mainUI.GetWidget<WigCastingBar>();

            if (closestGimmick == null)
            {
                widgetButton.SetButtonState(WigRVRStrategyButton.State.Hide);
                wigCasting.Disable();
            }
            else
            {
                #region Casting 중이면, Widget Button 을 가리고 끝낸다.
                if (wigCasting.GetBarType() == WigCastingBar.BarType.CastingTime)
                {
                    widgetButton.SetButtonState(WigRVRStrategyButton.State.Hide);
                    return;
                }
                #endregion

                Gimmick_Strategy gimmickStrategy = GimmickManager.Instance.FindGimmick<Gimmick_Strategy>(closestGimmick);

                gimmickStrategy.ArrivedGimmick();
            }
        }

        /// <summary>
        /// Acts only when the clicked gimmick is the current closest one and CheckingResearch
        /// passes. It stops the hero, blocks movement, sets PrepareResearching and sends a START
        /// handling request. On success the casting bar is filled from the button state and
        /// research begins; on failure the flag is cleared.
        /// </summary>
        private void _GimmickClickCallback(Gimmick clickedGimmick)
        {
            Gimmick closestGimmick = GimmickManager.Instance.FindClosestGimmick();

            if (closestGimmick == null || clickedGimmick == null)
            {
                return;
            }

            if (!closestGimmick.IsSameGimmick(clickedGimmick))
            {
                return;
            }

            if (!HeroController.Instance.CheckingResearch() )
            {
                return;
            }

            HeroController.Instance.ForceStop();
            HeroController.Instance.DisableMove();

            HeroController.Instance.PrepareResearching = true;
            PO.Logic.Arena.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Shared.Obj_Handing_Action.START, (errorResult) =>
            {
                if (errorResult == ErrorResult.SUCCESS)
                {
                    WigRVRStrategyButton gimmickWidgetButton = _mainUI.GetWidget<WigRVRStrategyButton>();
                    WigCastingBar wigCasting = World.Instance.getMainUI().GetWidget<WigCastingBar>();

                    // If the button state has a positive casting time, any bar already shown is
                    // disabled before it is re-enabled with the new values.
                    if (gimmickWidgetButton.GetStateCastingTime() > 0)
                    {
                        wigCasting.Disable();
                    }

                    wigCasting.Enable(gimmickWidgetButton.GetStateGaugeText(), gimmickWidgetButton.GetStateGaugeImgName(), gimmickWidgetButton.GetStateCastingTime());

                    // Without a server, research runs for the full casting time locally, then
                    // sends COMPLATE or CANCEL through RVROccupy. Otherwise research starts with a
                    // zero casting time.
                    if (Main.PlayWithoutServer == true)
                    {
                        HeroController.Instance.StartResearch(closestGimmick.GetGimmickIdx(), closestGimmick.getPosition(), gimmickWidgetButton.GetStateAniName(),
                            gimmickWidgetButton.GetStateCastingTime(), (result) =>
                        {
                            if (wigCasting.GetBarType() == WigCastingBar.BarType.CastingTime)
                                wigCasting.Disable();

                            if (result == true)
                                PO.Logic.RVROccupy.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Shared.Obj_Handing_Action.COMPLATE, null);
                            else
                                PO.Logic.RVROccupy.Req_Obj_Handling_Action(closestGimmick.GetGimmickIdx(), closestGimmick.GetGimmickPParamID(), Obj_Handing_Action.CANCEL, null);

                            HeroController.Instance.PrepareResearching = false;
                        });
                    }
                    else
                    {
                        HeroController.Instance.StartResearch(closestGimmick.GetGimmickIdx(), closestGimmick.getPosition(), gimmickWidgetButton.GetStateAniName(), 0.0f, (result) =>
                        {
                            if (wigCasting.GetBarType() == WigCastingBar.BarType.CastingTime)
                                wigCasting.Disable();

                            HeroController.Instance.PrepareResearching = false;
                        });
                    }
                }
                else
                {
                    HeroController.Instance.PrepareResearching = false;
                }

                // Movement is re-enabled as soon as the response arrives, whatever the result, and
                // not when the research finishes.
                HeroController.Instance.EnableMove();
            });
        }
        #endregion
    }
}
