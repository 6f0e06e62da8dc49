/*
 * Shows the catapult selection screen: two faction score bars, a root object for a minimap, and an
 * info line that switches each frame between a reloading hint and a select hint. Open hides most
 * of the main UI, shows the casting bar when the catapult is reloading and registers for the
 * escape key. Close reverses this, and both are guarded by _enable, so repeated calls do nothing.
 * The exit button and the escape key both send a CANCEL handling action for the held catapult,
 * through the tutorial game mode during the tutorial and as a request otherwise. Catapult mode is
 * closed in the callback whatever the result.
 */
using System;
using System.Text;
using UnityEngine;
using PParam3;
using Shared;

namespace PO
{
    namespace UI
    {
        public class WigRVROccupyCatapultSelect : Widget, IEscapeKeyListener
        {
            [SerializeField]
            private UISlider _slider_Left;
            [SerializeField]
            private UISprite _sliderImg_Left;
            [SerializeField]
            private UILabel _labelScore_Left;

            [SerializeField]
            private UISlider _slider_Right;
            [SerializeField]
            private UISprite _sliderImg_Right;
            [SerializeField]
            private UILabel _labelScore_Right;

            [SerializeField]
            private GameObject _exitButton;
            [SerializeField]
            private GameObject _minimapRoot;
            [SerializeField]
            private UILabel _info;

            /// <summary>
            /// Tracks whether the screen is open, for the Open and Close guards and for update.
            /// IsEnable reads gameObject.activeSelf instead of this field.
            /// </summary>
            private bool _enable = false;
            private Gimmick_Catapult _catapult;
            private EscapeListenerInfo _escapeInfo;

            public WigRVROccupyCatapultSelect() : base(UpdateType.Update)
            {
            }

            protected override void Awake()
            {
                base.Awake();

                ButtonHandler.Click(_exitButton, (e) =>
                {
                    _clickExit();
                });

                

                // A player in faction FGT_PC_1 gets gauge_bar_5 on the left and gauge_bar_4 on the
                // right; any other faction gets the reverse. This runs only in Awake, so the
                // colors follow the faction known at that moment.
                if (Singleton<Account>.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
                {
                    _sliderImg_Left.spriteName = "gauge_bar_5";
                    _sliderImg_Right.spriteName = "gauge_bar_4";
                }
                else
                {
                    _sliderImg_Left.spriteName = "gauge_bar_4";
                    _sliderImg_Right.spriteName = "gauge_bar_5";
                }

                // Both bars and scores start empty until SetScore is called.
                _slider_Left.value = 0f;
                _slider_Right.value = 0f;

                _labelScore_Left.text = "0";
                _labelScore_Right.text = "0";

                gameObject.SetActive(false);
            }

            public void OnTouchEscapeKey()
            {
                _clickExit();
            }

            /// <summary>
            /// While the screen is open, the info text is rebuilt every frame from the catapult's
            /// reload state.
            /// </summary>
            public override void update(float elapsed_time)
            {
                if ( _enable == false )
                {
                    return;
                }

                _ShowReloadUI( _catapult.IsReloading() );
            }

            /// <summary>
            /// A second Open while the screen is already open is ignored and keeps the first
            /// catapult.
            /// </summary>
            public void Open(Gimmick_Catapult catapult)
            {
                if ( _enable == false )
                {
                    _enable = true;

                    _catapult = catapult;

                    // Names of the UI prefabs kept visible while selecting, including this widget
                    // and the casting bar.
                    SingletonMB<World>.Instance.getMainUI().HideGameObj_ExceptObjs(
                        "UIPrefab_WigHeroPortrait",
                        "UIPrefab_WigSimpleChatArea",
                        "UIPrefab_WigSimpleMeagphoneChatArea",
                        "UIPrefab_WigCastingBar",
                        "UIPrefab_WigSystemMessage",
                        "UIPrefab_LevelupContainer",
                        "UIPrefab_WigRVROccupyLeaderMessage",
                        "UIPrefab_WigRVROccupyCatapultSelect"
                        );

                    gameObject.SetActive(true);

                    // The casting bar is filled once at open with the total and elapsed reload
                    // time. This widget does not refresh it afterwards.
                    if ( catapult.IsReloading() )
                    {
                        WigCastingBar castingBar = SingletonMB<World>.Instance.getMainUI().GetWidget<WigCastingBar>();
                        string text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_CASTING_RELOADING);
                        castingBar.Enable(text, "gauge_bar_1", catapult.GetReloadTime(), true, catapult.GetElaspedReloadTime());
                    }

                    // Registers for escape-key handling. Close releases the registration.
                    _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
                }
            }

            private void _ShowReloadUI( bool reloading )
            {
                if ( reloading )
                {
                    _info.text = StringTable.GetString( PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_CATAPULT_INFO_RELOADING );
                }
                else
                {
                    _info.text = StringTable.GetString( PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_CATAPULT_INFO_SELECT );
                }
            }

            /// <summary>
            /// Does nothing when the screen is not open, so extra calls are harmless.
            /// </summary>
            public void Close()
            {
                if ( _enable)
                {
                    _enable = false;
                    _catapult = null;

                    // Hides the widget before restoring the rest of the main UI.
                    gameObject.SetActive(false);

                    SingletonMB<World>.Instance.getMainUI().ShowGameObjAll();

                    if (_escapeInfo != null)
                    {
                        _escapeInfo.Release();
                        _escapeInfo = null;
                    }
                }
            }

            public bool IsEnable()
            {
                return gameObject.activeSelf;
            }

            public Transform GetMinimapRootTransform()
            {
                return _minimapRoot.transform;
            }

            /// <summary>
            /// Reads the held catapult's gimmick index and ID for the cancel action. Both callbacks
            /// ignore errorResult and close catapult mode regardless.
            /// </summary>
            private void _clickExit()
            {
                if ( SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial )
                {
                    var tutorialMode = SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupyTutorial>();

                    tutorialMode.Obj_Handling_Action(_catapult.GetGimmickIdx(),
                                                     _catapult.GetGimmickPParamID(),
                                                     Shared.Obj_Handing_Action.CANCEL,
                                                     (errorResult) =>
                                                     {
                                                         Logic.RVROccupy.CloseCatapultMode();
                                                     });
                }
                else
                {
                    Logic.RVROccupy.Req_Obj_Handling_Action(_catapult.GetGimmickIdx(),
                                                            _catapult.GetGimmickPParamID(),
                                                            Shared.Obj_Handing_Action.CANCEL,
                                                            (errorResult) =>
                                                            {
                                                                Logic.RVROccupy.CloseCatapultMode();
                                                            });
                }
            }

            public Gimmick_Catapult GetCatapultGimmick()
            {
                return _catapult;
            }

            /// <summary>
            /// FGT_PC_1 fills the left bar and any other faction fills the right bar. The slider
            /// takes the fraction currPoint / maxPoint, so 30 of 120 points fills a quarter of the
            /// bar.
            /// </summary>
            public void SetScore(PParamData_One.FactionGroupType allyType, int currPoint, int maxPoint)
            {
                if (allyType == PParamData_One.FactionGroupType.FGT_PC_1)
                {
                    _labelScore_Left.text = currPoint.ToString();

                    _slider_Left.value = (float)currPoint / (float)maxPoint;
                }
                else
                {
                    _labelScore_Right.text = currPoint.ToString();

                    _slider_Right.value = (float)currPoint / (float)maxPoint;
                }
            }
        }
    }
}
