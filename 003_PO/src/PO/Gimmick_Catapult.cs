/*
 * Drives a catapult objective in the faction occupy mode. Register loads the model and effects,
 * then decides from the gimmick id and the player's faction whether the catapult is pinned to our
 * side or the enemy's. Server pushes arrive through StateUpdate and HitPointUpdate. They record
 * boarding, start the reload countdown and its sound, and open the fire-select mode when the local
 * unit boards, while update advances that countdown each frame. ArrivedGimmick reads hit points,
 * pinned and current side, boarding, buffs and role to pick the button and casting bar the player
 * sees. The _Set*State overrides swap animation, effects and system message when ownership
 * changes.
 */
using JsonFx.Json;
using UnityEngine;
using PO.GameMode;
using PO.Logic;
using PO.UI;
using PParam3;
using Shared;

namespace PO
{
    /// <summary>
    /// Hit points are measured against the shared catapult supply count. They start at zero, and
    /// the button logic branches on three cases: empty, partly filled, and full or above.
    /// </summary>
    public sealed class Gimmick_Catapult : Gimmick_Strategy
    {
        /// <summary>
        /// Animation on the loaded catapult model, looked up once in Register; a missing component
        /// is only logged there.
        /// </summary>
        private Animation _catapultAni;
        /// <summary>
        /// Fire widget from the main UI; while it is enabled, ArrivedGimmick disables the casting
        /// bar instead of showing supply progress.
        /// </summary>
        private WigRVROccupyCatapultFire _wigCatapultFire;
        /// <summary>
        /// Handling state from the previous StateUpdate, compared with the new one so the
        /// fire-select mode opens only on the change into BOARD, not on every repeated BOARD push.
        /// </summary>
        private Obj_Handing_State _old_handingState;
        /// <summary>
        /// Seconds of the current reload already passed, set from the remaining time in StateUpdate
        /// and clamped to the total by update when the reload ends.
        /// </summary>
        private float _elaspedReloadTime;
        /// <summary>
        /// Total length of the current reload in seconds; zero means no reload is running.
        /// </summary>
        private float _reloadTime;
        /// <summary>
        /// Looping reload sound, held so it can be stopped later; null when none is playing.
        /// </summary>
        private SoundHelper _reloadSound;
        /// <summary>
        /// Local unit index recorded when the reload loop started; a push without a running reload
        /// stops the loop only while this still equals the current local unit index.
        /// </summary>
        private int _reloadSoundTargetIndex;
        /// <summary>
        /// Guide effect at the catapult, shown from Register on; on the neutral state it stays
        /// shown only for a catapult pinned to our side.
        /// </summary>
        private GameObject _gimmickGuidFx;
        /// <summary>
        /// Occupy game mode cached at the end of Register, read for the local player's role when
        /// choosing the Targeting button.
        /// </summary>
        private GameMode.RVROccupy _occupyMode;

        public override void Register()
        {
            // Base registration must run first; if _pparam is still null afterwards, nothing is
            // loaded and the catapult is never added to the gimmick manager.
            base.Register();

            if (_pparam == null)
                return;

            // Hit Point Init
            _currentHitPoint = 0;
            // Hit points start empty and fill up toward the shared catapult supply count.
            _maxHitPoint = SharedConstants.RVR_OCCUPY_CATAPULT_SUPPLY_COUNT;

            // fx load
            _baseFx = SingletonMB<ResourceManager>.Instance.Load("Fx/Prefabs/EventFX", _pparam.FxName) as GameObject;
            // Each loaded object is parented to this gimmick and reset to its local origin,
            // rotation and scale, so it sits exactly on the gimmick's placement.
            _baseFx.transform.parent = transform;
            _baseFx.transform.localPosition = Vector3.zero;
            _baseFx.transform.localRotation = Quaternion.identity;
            _baseFx.transform.localScale = Vector3.one;
            // The base effect stays hidden until _SetNeutralState turns it on.
            _baseFx.SetActive(false);

            // baseObj load
            _baseObj = SingletonMB<ResourceManager>.Instance.Load("Maps/Gimmick/Quest/Prefab", _pparam.PrefabName1) as GameObject;
            _baseObj.transform.parent = transform;
            _baseObj.transform.localPosition = Vector3.zero;
            _baseObj.transform.localRotation = Quaternion.identity;
            _baseObj.transform.localScale = Vector3.one;
            _baseObj.SetActive(true);

            // baseObj 가이드 FX 초기 생성.
            _gimmickGuidFx = SingletonMB<ResourceManager>.Instance.Load("Fx/Prefabs/EventFX", "FX_Event_RVR02_S_Catapult") as GameObject;
            _gimmickGuidFx.transform.parent = transform;
            _gimmickGuidFx.transform.localPosition = Vector3.zero;
            _gimmickGuidFx.transform.localRotation = Quaternion.identity;
            _gimmickGuidFx.transform.localScale = Vector3.one;
            _gimmickGuidFx.SetActive(true);

            _catapultAni = _baseObj.GetComponent<Animation>();
            if (_catapultAni == null)
            {
                Logger.error("투석기 기믹 등록중에 투석기 오브젝트 애니메이션을 가져오는데 실패했다.");
            }

            // id 별 나를 기준으로 유니온
            if (gimmickID == PParamData_One._ID_Gimmick.GM_RVR_2_Catapult_Arkand ||
                gimmickID == PParamData_One._ID_Gimmick.GM_RVRFIELD_01_Catapult_Arkand)
            {
                // Arkand ids belong to faction FGT_PC_1 and Belzabue ids to FGT_PC_2. The catapult
                // is pinned Ours when that matches the local player's faction and Enemys
                // otherwise, while any other id only logs an error and leaves the pinned side as
                // it was.
                if (Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
                {
                    _pinnedUnionType = GimmickUnionType.Ours;
                }
                else
                {
                    _pinnedUnionType = GimmickUnionType.Enemys;
                }
            }
            else if (gimmickID == PParamData_One._ID_Gimmick.GM_RVR_2_Catapult_Belzabue ||
                     gimmickID == PParamData_One._ID_Gimmick.GM_RVRFIELD_01_Catapult_Belzabue)
            {
                if (Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_2)
                {
                    _pinnedUnionType = GimmickUnionType.Ours;
                }
                else
                {
                    _pinnedUnionType = GimmickUnionType.Enemys;
                }
            }
            else
            {
                // 예외 처리
                Logger.error("기믹 투석기에 알 수 없는 pparamId 가 들어옴, {0}", gimmickID);
            }

            WorldMainUI worldMainUI = SingletonMB<World>.Instance.getMainUI();
            _wigCatapultFire = worldMainUI.GetWidget<WigRVROccupyCatapultFire>();

            GimmickManager.Instance.AddGimmick(this);
            // ArrivedGimmick dereferences this mode for the role check outside the tutorial, so it
            // must be set here before any button decision.
            _occupyMode = SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>();
        }

        /// <summary>
        /// Per-frame reload countdown fed by StateUpdate. Example: with a total of 5 and 4.9
        /// elapsed, a 0.2 frame gives 5.1, which passes 5. Elapsed then clamps to 5, the total
        /// drops to 0 so IsReloading turns false, and the loop sound stops. Because the test is
        /// strict, elapsed exactly equal to the total finishes only on the next frame.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (0 < _reloadTime)
            {
                _elaspedReloadTime += elapsed_time;

                if (_reloadTime < _elaspedReloadTime)
                {
                    // After this, elapsed keeps the full length while the total reads 0.
                    _elaspedReloadTime = _reloadTime;
                    _reloadTime = 0f;
                    _StopReloadSound();

                    // Play Sound -> 재장전 종료
                    if (_isMyHandling &&
                        _handingState == Obj_Handing_State.BOARD &&
                        SingletonMB<World>.Instance != null &&
                        SingletonMB<World>.Instance.getMainHero() != null)
                    {
                        // The ready cue plays only for the local unit still on board, and it is
                        // placed at the main hero rather than the catapult, guarded against a
                        // missing world or hero.
                        SoundHelper.startSound("Snd_Gimmick_Catapult_Ready", null, SingletonMB<World>.Instance.getMainHero().get().getPosition());
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the strategy button and casting bar for the local player standing at the
        /// catapult. Each branch below sets one button state and returns, so the first matching
        /// case wins; a gimmick that is not the tutorial target is simply hidden.
        /// </summary>
        public override void ArrivedGimmick()
        {
            if (IsTutorialTargetGimmick() == false)
            {
                _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                return;
            }

            // Supply progress is drawn only when the bar isn't running a timed cast, and an open
            // fire widget takes precedence by disabling the bar.
            if (_wigCastingBar.GetBarType() != WigCastingBar.BarType.CastingTime)
            {
                // 투석기 발사 위젯이 활성화되어있어서 캐스팅바를 비활성화 할때
                if (_wigCatapultFire.IsEnable() == true)
                {
                    _wigCastingBar.Disable();
                }
                else
                {
                    string barText = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_CASTING_SUPPLY_DETAIL);

                    // HitPoint 에 따라 바 표시.
                    if (_pinnedUnionType == GimmickUnionType.Ours)
                    {
                        // Both sides show current over max hit points; only the gauge sprite
                        // differs by pinned side.
                        _wigCastingBar.Enable(barText, "gauge_bar_1");
                        _wigCastingBar.SetSliderBar(_currentHitPoint, _maxHitPoint);
                    }
                    else
                    {
                        _wigCastingBar.Enable(barText, "gauge_bar_2");
                        _wigCastingBar.SetSliderBar(_currentHitPoint, _maxHitPoint);
                    }
                }
            }

            // 내가 보급품 또는 탑승중일떄
            if (_isMyHandling && (_handingState == Obj_Handing_State.SUPPLY || _handingState == Obj_Handing_State.BOARD))
            {
                    // While the local unit is supplying or boarded here, no button is offered,
                    // whatever the hit points.
                    _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                return;
            }

            // 아무도 타지 않은 상태
            if (_currentHitPoint == 0)
            {
                // 나의 유니온에 해당 기믹일때
                if (_pinnedUnionType == GimmickUnionType.Ours)
                {
                    // 튜토리얼이거나 내가 버프를 걸고 있는상태
                    HeroRef heroRef = World.Instance.getMainHero();
                    // In the tutorial, Supply is offered until a main quest, whose id is picked by
                    // the player's alliance, is completed; outside it, the main hero must carry
                    // the supply buff.
                    bool condition = false;
                    if(SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial)
                    {
                        condition = true;
                        if (Quest.IsCompletedMainQuest((Account.Instance.CurrentAlliance == AllianceType.Arkand) ? 262407 : 262427))
                            condition = false;
                    }
                    else
                    {
                        condition = heroRef.get().getBuffManager().HasBuff(PParamData_One._ID_Buff.BUFF_RVR_Occupy_Supply);
                    }

                    if (condition)
                    {
                        _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Supply, this);
                    }
                    else
                    {
                        _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                    }
                }
                else // 적군에 해당 기믹일때 숨김처리
                {
                    _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                }
                return;
            }

            // 최대 생명력일 때
            else if (_currentHitPoint >= _maxHitPoint)
            {
                // 내 유니온 기믹.
                if (_pinnedUnionType == GimmickUnionType.Ours)
                {
                    // 튜토리얼
                    if (World.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial)
                    {
                        // A full catapult on our pinned side offers Targeting only in the tutorial
                        // or to players in the support role.
                        _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Targeting, this);
                    }
                    // 서포트 포지션 일 때만
                    else if (_occupyMode.GetMyRoleType() == Occupy_Role.OR_Support)
                    {
                        _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Targeting, this);
                    }
                    else
                    {
                        _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                    }
                }
                else // 적군 유니온 기믹.
                {
                    // On an enemy-pinned catapult, Destroy appears only while the enemy currently
                    // holds it and no one is boarded; every other combination hides the button.
                    if (_stateUnionType == GimmickUnionType.Enemys)
                    {
                        // 적군이 점유중일때는 파괴 가능.
                        if (_handingState != Obj_Handing_State.BOARD)
                        {
                            _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Destroy, this);
                        }
                        else // 탑승중에는 파괴 불가
                        {
                            _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                        }
                    }
                    else
                    {
                        _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                    }
                }
                return;
            }
            else // 생명력이 중간 상태
            {
                // 내 유니온 기믹
                if (_pinnedUnionType == GimmickUnionType.Ours)
                {
                    // Partly supplied and currently ours follows the same Targeting rule as a full
                    // catapult. If it is pinned ours but not currently ours, a supply-buff carrier
                    // may keep supplying it.
                    if (_stateUnionType == GimmickUnionType.Ours)
                    {
                        // 튜토리얼
                        if (World.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial)
                        {
                            _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Targeting, this);
                        }
                        // 서포트 포지션 일 때만
                        else if (_occupyMode.GetMyRoleType() == Occupy_Role.OR_Support)
                        {
                            _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Targeting, this);
                        }
                        else
                        {
                            _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                        }
                    }
                    else
                    {
                        HeroRef mainHero = World.Instance.getMainHero();

                        // 내가 버프를 걸고 있는상태
                        if (mainHero.get().getBuffManager().HasBuff(PParamData_One._ID_Buff.BUFF_RVR_Occupy_Supply))
                        {
                            _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Supply, this);
                        }
                        else
                        {
                            _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                        }
                    }
                    return;
                }
                else // 적군 유니온 기믹
                {
                    // In the middle range, an enemy-pinned catapult uses the same Destroy rule as
                    // when full.
                    if (_stateUnionType == GimmickUnionType.Enemys)
                    {
                        if (_handingState == Obj_Handing_State.BOARD)
                        {
                            _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                        }
                        else
                        {
                            _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Destroy, this);
                        }
                    }
                    else
                    {
                        _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// True only when the local unit is boarded here and unitIdx is that same local unit, so
        /// events from other units never count.
        /// </summary>
        public bool IsFireinge(int unitIdx)
        {
            bool isMyHandling = _isMyHandling && _handingState == Obj_Handing_State.BOARD;
            bool unitIndex = (unitIdx == Account.Instance.CurrentUnitIdx);
            if (isMyHandling && unitIndex)
                return true;
            return false;
        }

        /// <summary>
        /// A CANCEL from the local boarded unit closes the catapult fire mode; every other unit and
        /// action is ignored.
        /// </summary>
        public override void HandleEvent(int unitIdx, Obj_Handing_Action actionType)
        {
            // 자기자신에 대한 Event 인지
            if (IsFireinge(unitIdx) && actionType == Obj_Handing_Action.CANCEL)
            {
                Logic.RVROccupy.CloseCatapultMode();
            }
        }

        /// <summary>
        /// Applies a server state push: the base handles the side change first, then _isMyHandling
        /// is set from the reporting unit.
        /// </summary>
        public override void StateUpdate(int unitIdx, PParamData_One.FactionGroupType factionType, Shared.Obj_Handing_State handingState, int remainSec)
        {
            base.StateUpdate(unitIdx, factionType, handingState, remainSec);

            _isMyHandling = (unitIdx == Account.Instance.CurrentUnitIdx);

            // 재장전 시간
            if (0 < remainSec && handingState == Obj_Handing_State.BOARD)
            {
                // The total only grows, so the first report of a reload fixes its length and
                // later, smaller remainders become progress. Example: a report of 10 sets total 10
                // and elapsed 0, and a later report of 7 keeps total 10 and sets elapsed 3.
                if (_reloadTime < remainSec)
                    _reloadTime = remainSec;
                _elaspedReloadTime = _reloadTime - (float)remainSec;

                // 재장전 사운드
                if (_isMyHandling)
                {
                    // At most one reload loop is held at a time; it starts only for the local unit
                    // and remembers the local unit index.
                    if (_reloadSound == null)
                    {
                        _reloadSound = SoundHelper.startSound("Snd_Gimmick_Catapult_Reload", null, getPosition());
                        if (_reloadSound != null)
                            _reloadSound.setLoop();
                        _reloadSoundTargetIndex = Account.Instance.CurrentUnitIdx;
                    }
                }
            }
            else
            {
                // With no time left or no boarding, the reload is cleared. The loop is stopped
                // only if it was started under the current local unit index, and that record is
                // reset to 0.
                _reloadTime = 0f;
                _elaspedReloadTime = 0f;
                if (_reloadSoundTargetIndex == Account.Instance.CurrentUnitIdx)
                {
                    _reloadSoundTargetIndex = 0;
                    _StopReloadSound();
                }
            }

            // 발사 모드 조건 확인.
            if (_isMyHandling && handingState == Obj_Handing_State.BOARD)
            {
                // The fire-select mode opens only on the change into BOARD. _old_handingState is
                // then updated on every push, including pushes from other units.
                if (_old_handingState != handingState)
                {
                    // 투석기 발사 모드로 진입.
                    Logic.RVROccupy.OpenCatapultSelectMode(this);
                }
            }
            _old_handingState = handingState;
        }

        /// <summary>
        /// Stops and forgets the reload loop so the next reload can start a fresh one; it does
        /// nothing when no sound is held.
        /// </summary>
        private void _StopReloadSound()
        {
            if (_reloadSound != null)
            {
                _reloadSound.stop();
                _reloadSound = null;
            }
        }

        /// <summary>
        /// After the base records the new hit points, a damage effect plays at the catapult for
        /// each update received while the state is DESTRUCTION.
        /// </summary>
        public override void HitPointUpdate(int unitIdx, int addHitPoint, int currHitPoint)
        {
            base.HitPointUpdate(unitIdx, addHitPoint, currHitPoint);
            if(_handingState == Obj_Handing_State.DESTRUCTION)
                FXHelper.startFX("FX_Event_RVR02_CA_Damage", transform.position, FXHelper.eFxLodLevel.High);
        }

        /// <summary>
        /// Reloading lasts while the total is positive; update zeroes it once elapsed passes the
        /// total.
        /// </summary>
        public bool IsReloading()
        {
            return 0f < _reloadTime;
        }

        /// <summary>
        /// Total and elapsed reload seconds are read as a pair; after a reload ends, update leaves
        /// elapsed at the full length while the total is 0.
        /// </summary>
        public float GetReloadTime()
        {
            return _reloadTime;
        }

        public float GetElaspedReloadTime()
        {
            return _elaspedReloadTime;
        }

        // 공격시 애니메이션 재생.
        public void Attack()
        {
            _catapultAni.Play("WM_RVR_02_catapult01@attack");
        }

        /// <summary>
        /// Neutral state: the fail clip plays, the base effect turns on and a one-shot effect named
        /// by CustomFxName1 spawns. The guide effect stays visible only for a catapult pinned to
        /// our side.
        /// </summary>
        protected override void _SetNeutralState()
        {
            base._SetNeutralState();
            _catapultAni.Play("WM_RVR_02_catapult01@fail");
            _baseFx.SetActive(true);
            FXHelper.startFX(_pparam.CustomFxName1, gameObject, Vector3.zero, FXHelper.eFxLodLevel.High); // 기믹 생성시 연기.
            if (_pinnedUnionType == GimmickUnionType.Ours)
            {
                _gimmickGuidFx.SetActive(true);
            }
            else
            {
                _gimmickGuidFx.SetActive(false);
            }
        }

        /// <summary>
        /// Taken by our side: the idle clip plays, both effects are hidden and system message
        /// 109281 is pushed; the repair sound is skipped in the tutorial.
        /// </summary>
        protected override void _SetOursState()
        {
            base._SetOursState();
            _catapultAni.Play("WM_RVR_02_catapult01@idle");
            _baseFx.SetActive(false);
            _gimmickGuidFx.SetActive(false);

            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(109281);

            // 튜토리얼이 아닐때만 수리완료 사운드 재생
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.RVROccupyTutorial)
            {
                SoundHelper.startSound("Snd_Gimmick_Catapult_Repair", null, getPosition());
            }
            
        }

        /// <summary>
        /// Taken by the enemy: the idle clip plays, both effects are hidden and system message
        /// 109282 is pushed, with no sound.
        /// </summary>
        protected override void _SetEnemysState()
        {
            base._SetEnemysState();
            _catapultAni.Play("WM_RVR_02_catapult01@idle");
            _baseFx.SetActive(false);

            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(109282);

            _gimmickGuidFx.SetActive(false);
        }
    }
}
