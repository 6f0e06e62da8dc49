/*
 * Runs the catapult aiming screen. Open switches the camera to artillery mode, hides most of the
 * main UI, places an area decal around the clicked gimmick and enters Select or Cooltime depending
 * on whether the catapult is reloading. Each frame, update pans the aim target by mouse drag,
 * clamped to the attack radius, and in Cooltime waits for the reload to start and then finish
 * before going back to Select. A short press without dragging, or the tutorial button, goes to
 * _clickCallback, which raycasts onto terrain and, when the hit lies inside the radius, enters
 * Fire and sends the bomb request. Close undoes the camera, UI, decal and escape-listener setup
 * done by Open.
 */
using PParam3;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class WigRVROccupyCatapultFire : Widget, IEscapeKeyListener
        {
            [SerializeField]
            private UILabel _stateLabel;
            [SerializeField]
            private GameObject _exitBtnGO;

            [SerializeField]
            private GameObject _tutorialBtn;

            public enum State
            {
                None,
                Select,
                Fire,
                Cooltime,
            }
            /// <summary>
            /// None means closed, and update does nothing in it. Close sets this field directly, so
            /// SetState's label and button changes do not run on close.
            /// </summary>
            private State _state = State.None;
            private ButtonHandler _exitBtn;

            private float _exitTimer = 0f;

            private float _attackAreaRadius = 0f;

            /// <summary>
            /// Button state from the previous frame. update compares it with the current state to
            /// catch the press and release edges.
            /// </summary>
            private bool _mouse_down = false;

            private Vector3 _attackCenterPos = Vector3.zero;
            private Vector3 _targetPos = Vector3.zero;
            private Vector3 _aim_pos = Vector3.zero;

            private Vector2 _last_screen_pos = Vector2.zero;
            private Vector2 _drag_start_pos = Vector2.zero;
            private float _dragSpeed;
            /// <summary>
            /// Largest press-to-release distance, in pixels at the base screen width, that still
            /// counts as a click. It is scaled by Screen.width / Config.BaseScreenWidth, so a
            /// screen twice the base width allows 20 pixels.
            /// </summary>
            private const float ClickCheckDist = 10f;
            private const float AimSize = 3f;

            private Decal _AreaRadiusFxDecal;
            private const string AREA_DECAL_NAME = "FX_DC_RVR02_AimArea";
            private string[] CheckLayers = new[] { "Terrain" };
            /// <summary>
            /// The area decal is drawn 10 units above the target point.
            /// </summary>
            private Vector3 _decalOffset = Vector3.up * 10f;

            private Gimmick_Catapult _catapult;
            /// <summary>
            /// Cooltime only ends once a reload has actually been seen running. Otherwise a
            /// catapult that has not yet started reloading would look finished and drop straight
            /// back to Select. SetState resets this flag on entering Cooltime.
            /// </summary>
            private bool _cooltimeStarted;

            private bool _isTutorial;

            private EscapeListenerInfo _escapeInfo;

            public WigRVROccupyCatapultFire() : base(UpdateType.Update)
            {
            }

            protected override void Awake()
            {
                base.Awake();

                // The exit button goes back to the catapult selection screen instead of leaving
                // catapult mode entirely.
                _exitBtn = ButtonHandler.Click(_exitBtnGO, (e) =>
                {
                    Logic.RVROccupy.OpenCatapultSelectMode(_catapult);
                });

                ButtonHandler.Click(_tutorialBtn, (e) =>
                {
                    // Turns the tutorial button's world position into a screen point through the
                    // UI camera and treats it as a click there, so the terrain raycast aims at the
                    // ground under the button.
                    var screenPos = Singleton<Manager>.Instance.GetUICamera().WorldToScreenPoint(_tutorialBtn.transform.position);
                    _clickCallback(screenPos);
                });

                // Stays hidden until Open is called.
                gameObject.SetActive(false);
            }

            /// <summary>
            /// Escape is ignored while a shot is in Fire. In any other state it acts like the exit
            /// button.
            /// </summary>
            public void OnTouchEscapeKey()
            {
                if ( _state == State.Fire )
                {
                    return;
                }
                Logic.RVROccupy.OpenCatapultSelectMode(_catapult);
            }

            public bool IsEnable()
            {
                return gameObject.activeSelf;
            }

            /// <summary>
            /// radius is both the decal size and the largest distance from the clicked gimmick that
            /// the aim point and the camera target may reach. isTutorial shows the tutorial button
            /// and turns off drag panning.
            /// </summary>
            public void Open(Gimmick_Catapult catapult, GameObject clickedGimmickGO, float radius, bool isTutorial = false)
            {
                _isTutorial = isTutorial;
                _tutorialBtn.SetActive(isTutorial);

                SingletonMB<CameraAnchor>.Instance.setDofFocus(clickedGimmickGO);

                _exitTimer = Config.ArtilleryFireSkillDelay;
                _catapult = catapult;
                _attackCenterPos = clickedGimmickGO.transform.position;
                _attackAreaRadius = radius;
                // The camera target starts at the centre of the attack area.
                _targetPos = _attackCenterPos;
                _dragSpeed = Config.ArtilleryCameraDragSpeed;

                gameObject.SetActive(true);

                // Names of the UI prefabs kept visible: this widget, the casting bar, system
                // messages and the leader message.
                SingletonMB<World>.Instance.getMainUI().HideGameObj_ExceptObjs(
                    "UIPrefab_WigRVROccupyCatapultFire",
                    "UIPrefab_WigCastingBar",                    
                    "UIPrefab_WigSystemMessage",
                    "UIPrefab_WigRVROccupyLeaderMessage");

                SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.ArtilleryFire);
                SingletonMB<CameraAnchor>.Instance.setFollowTarget(_attackCenterPos, true);

                // An existing decal is reused. Close removes it and clears the field, so the next
                // Open creates a fresh one.
                if (_AreaRadiusFxDecal == null)
                {
                    _AreaRadiusFxDecal = Singleton<DecalManager>.Instance.Create(AREA_DECAL_NAME);
                }
                if (_AreaRadiusFxDecal != null)
                {
                    _AreaRadiusFxDecal.SetSize(_attackAreaRadius);
                    _AreaRadiusFxDecal.SetPosition(_targetPos + _decalOffset);
                    // A very long lifetime keeps the decal alive until Close removes it.
                    _AreaRadiusFxDecal.SetLifeTime(99999f);
                }

                // A null catapult goes to Select. Because _state is None at this point, either
                // call takes effect.
                if (_catapult != null && _catapult.IsReloading())
                {
                    SetState(State.Cooltime);
                }
                else
                {
                    SetState(State.Select);
                }

                // Registers for escape-key handling. Close releases the registration.
                _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
            }

            public void Close()
            {
                _catapult = null;
                _isTutorial = false;

                _state = State.None;

                gameObject.SetActive(false);

                SingletonMB<World>.Instance.getMainUI().ShowGameObjAll();

                // Returns the camera to the mode used before and puts its follow target and
                // depth-of-field focus back on the main hero.
                SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, SingletonMB<CameraAnchor>.Instance.getLastCameraMode());
                SingletonMB<CameraAnchor>.Instance.setFollowTarget(SingletonMB<World>.Instance.getMainHero(), true);
                SingletonMB<CameraAnchor>.Instance.setDofHeroFocus(SingletonMB<World>.Instance.getMainHero().get());

                if (_AreaRadiusFxDecal != null)
                {
                    Singleton<DecalManager>.Instance.Remove(_AreaRadiusFxDecal);
                    _AreaRadiusFxDecal = null;
                }
                // Moves the render centre back to the hero, undoing the per-frame
                // SetRendererCenterPos calls made while panning.
                SingletonMB<World>.Instance.UnitRenderManager.SetRendererCenterPosToMainHero();

                SoundHelper.startSound("SndUI_RVR_Catapult_Cancel", null, transform.position);

                if (_escapeInfo != null)
                {
                    _escapeInfo.Release();
                    _escapeInfo = null;
                }
            }

            /// <summary>
            /// Only accepted in Select. The aim point keeps the centre's height, so the range check
            /// is horizontal only. For example, with centre (0,5,0) and radius 20, a terrain hit at
            /// (12,0,16) becomes (12,5,16), which is exactly 20 away and is accepted.
            /// </summary>
            private void _clickCallback(Vector2 screenPos)
            {
                if (_state != State.Select)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(106849);
                    return;
                }
                
                Vector3 checkPos = Vector3.zero;
                // The ray only tests the Terrain layer. A miss shows a message and leaves the
                // state unchanged.
                if (!Utility.raycastToLayer(SingletonMB<CameraAnchor>.Instance.CurrentCamera, screenPos, LayerMask.GetMask(CheckLayers), ref checkPos))
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(107555);
                    return;
                }

                Vector3 aimPos = new Vector3(checkPos.x, _attackCenterPos.y, checkPos.z);
                if (Vector3.Distance(aimPos, _attackCenterPos) <= _attackAreaRadius)
                {
                    _aim_pos = aimPos;
                    SetState(State.Fire);
                }
                else
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(107558);
                }
            }

            public override void update(float elapsed_time)
            {
                if (_state == State.None)
                {
                    return;
                }

                _screenPosUpdate(elapsed_time);

                if (_state == State.Cooltime)
                {
                    if (!_cooltimeStarted && _catapult.IsReloading())
                    {
                        _cooltimeStarted = true;
                    }

                    if (_cooltimeStarted)
                    {
                        if (_catapult.IsReloading())
                        {                   
                            WigCastingBar castingBar = SingletonMB<World>.Instance.getMainUI().GetWidget<WigCastingBar>();
                            string text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_CASTING_RELOADING);
                            castingBar.Enable(text, "gauge_bar_1", _catapult.GetReloadTime(), true, _catapult.GetElaspedReloadTime());
                        }
                        else
                        {
                            SetState(State.Select);
                        }
                    }
                }
            }

            /// <summary>
            /// Skipped in the tutorial. A press records the start point. A release either counts as
            /// a click, when the pointer moved no further than the scaled threshold, or as the end
            /// of a drag. In both cases it returns without panning that frame.
            /// </summary>
            private void _screenPosUpdate(float elapsed_time)
            {
                if (_isTutorial)
                {
                    return;
                }

                Vector3 moveVec = Vector3.zero;
                
                bool mouse_down = Input.GetMouseButton(0) || Input.GetMouseButton(1);
                Vector2 mouse_pos = Input.mousePosition;

                if (_mouse_down != mouse_down)
                {
                    _mouse_down = mouse_down;
                    if (_mouse_down)
                    {
                        _last_screen_pos = mouse_pos;
                        _drag_start_pos = mouse_pos;
                    }
                    else
                    {
                        if (Vector2.Distance(_drag_start_pos, mouse_pos) <= ClickCheckDist * Screen.width / Config.BaseScreenWidth)
                        {
                            _clickCallback(mouse_pos);
                        }
                        return;
                    }
                }

                if (_mouse_down)
                {
                    // Screen movement since the last frame. While the button is up it stays zero,
                    // but the target is still clamped and the camera is still updated each frame.
                    moveVec = mouse_pos - _last_screen_pos;
                    _last_screen_pos = mouse_pos;
                }

                // The target moves opposite to the drag, with screen x mapped to world x and
                // screen y to world z, scaled by frame time and drag speed. A 50-pixel drag right
                // over 0.02 s at speed 2 moves the target 2 units toward negative x.
                var targetPos = new Vector3(_targetPos.x - moveVec.x * elapsed_time * _dragSpeed, _attackCenterPos.y, _targetPos.z - moveVec.y * elapsed_time * _dragSpeed);
                if (Vector3.Distance(targetPos, _attackCenterPos) <= _attackAreaRadius)
                {
                    _targetPos = targetPos;
                }
                else
                {
                    // A target outside the radius is pulled back onto the circle along the line
                    // from the centre. With the centre at the origin and radius 10, a target at
                    // (15,0,0) gives dir (-1,0,0) and a new target of (10,0,0).
                    var dir = (_attackCenterPos - targetPos).normalized;
                    _targetPos = _attackCenterPos - dir * _attackAreaRadius;
                }

                // The camera and the unit render centre both follow the clamped target.
                SingletonMB<CameraAnchor>.Instance.setFollowTarget(_targetPos, true);
                SingletonMB<World>.Instance.UnitRenderManager.SetRendererCenterPos(_targetPos);
            }

            /// <summary>
            /// Repeating the current state does nothing, so entering Fire twice does not send a
            /// second bomb request.
            /// </summary>
            public void SetState(State state)
            {
                if (_state == state)
                {
                    return;
                }

                _state = state;

                switch (_state)
                {
                    case State.Select:
                        _stateLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_CATAPULT_STATE_SELECT);
                        _exitBtn.IsEnabledWithColor = true;
                        break;
                    case State.Fire:
                        _stateLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_CATAPULT_STATE_FIRE);
                        // Entering Fire sends the request at once. On success the exit button is
                        // disabled and the state stays Fire; nothing in this class leaves Fire
                        // after that.
                        Logic.RVROccupy.Req_Occupy_BombAttack(_catapult, _aim_pos, (bool result)=>
                        {
                            if ( result )
                            {   
                                _exitBtn.IsEnabledWithColor = false;
                            }
                            else
                            {
                                // On failure the screen goes back to Select and shows the same
                                // message as a click made outside Select.
                                SetState(State.Select);
                                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(106849);
                            }
                        });
                        break;
                    case State.Cooltime:
                        _stateLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_CATAPULT_STATE_COOLTIME);
                        _exitBtn.IsEnabledWithColor = true;
                        // Clears the flag so this Cooltime waits until the reload is seen running
                        // again.
                        _cooltimeStarted = false;
                        break;
                }
            }
        }
    }
}
