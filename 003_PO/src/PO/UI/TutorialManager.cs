/*
 * Runs a step-by-step tutorial overlay. It has a frame with a skip button, and each step adds an
 * effect and a mask on a target UI object, or for non-target steps an effect at a fixed offset for
 * a set time. Init loads the frame and must come before StartTutorial, which locks the escape key
 * and shows the frame. ShowStep then builds each step after its start delay. Completion and
 * skipping are reported through StepCompleteCallback and SkipCallback, and the caller moves on or
 * calls EndTutorial. update times non-target steps, lateUpdate keeps the step objects on their
 * target, and both are driven by the Updater.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class TutorialManager : SingletonMB<TutorialManager>, IEscapeKeyListener, IUpdateListener
    {
        /// <summary>
        /// Invoked when a step finishes, either by a click on the target effect or when a
        /// non-target step times out.
        /// </summary>
        public System.Action StepCompleteCallback;
        /// <summary>
        /// Invoked by the skip button, and also when a step's target cannot be found.
        /// </summary>
        public System.Action SkipCallback;
        private const string TUTORIAL_PREFAB_PATH_FRAME = "UI/Prefabs/UIPrefab_Tutorial_Frame";
        private const string TUTORIAL_PREFAB_PATH_MASK_CIRCLE = "UI/Prefabs/UIPrefab_Tutorial_Mask_Circle";
        private const string TUTORIAL_PREFAB_PATH_MASK_RACTANGLE = "UI/Prefabs/UIPrefab_Tutorial_Mask_Ractagle";
        /// <summary>
        /// Added to the target's width and height for rectangle masks.
        /// </summary>
        private const int MASK_PADDING = 8;
        /// <summary>
        /// Base dimming alpha, multiplied by each step's FrameAlpha.
        /// </summary>
        private const float DEFAULT_MASK_ALPHA_VALUE = 0.65f;
        private Color DEFALUT_COLOR_FRAME = Color.white;
        private Color DISABLE_DIMMED_COLOR = new Color32(255, 255, 255, 0);
        private GameObject _frame;
        private EscapeListenerInfo _escapeInfo;
        private ButtonHandler _buttonHandlerBtnSkip;
        private UITexture _mainMaskFrame;
        private bool _isStartTutorial;
        private GameObject _targetObject;

        private Dictionary<string, GameObject> _dicStepGameobject = new Dictionary<string, GameObject>();
        /// <summary>
        /// Effect and mask objects for the current step, destroyed together by
        /// _ClearStepGameObject.
        /// </summary>
        private List<GameObject> _StepGameobjectList = new List<GameObject>();

        private TutorialStepData _currStepData;
        private float _currElapsedTime;
        /// <summary>
        /// Incremented by every ShowStep and by EndTutorial. A delayed step is built only if no
        /// newer call happened in between.
        /// </summary>
        private int _stepSerial;

        public bool IsStartTutorial
        {
            get { return _isStartTutorial; }
        }
        
        public UpdateType UpdateType { get; set; }

        public TutorialManager()
        {
            // Asks the Updater for update and lateUpdate only, so fixedUpdate is not expected to
            // run.
            UpdateType = UpdateType.Update | UpdateType.LateUpdate;
        }
        
        /// <summary>
        /// Updater registration follows the Unity lifecycle: Add on enable, Start on Start, Stop on
        /// disable and Remove on destroy.
        /// </summary>
        void OnEnable()
        {
            Singleton<PO.Updater>.Instance.Add(this);
        }

        void Start()
        {
            Singleton<PO.Updater>.Instance.Start(this);
        }
        
        void OnDisable()
        {
            Singleton<PO.Updater>.Instance.Stop(this);
        }

        void OnDestroy()
        {
            Singleton<PO.Updater>.Instance.Remove(this);
        }

        /// <summary>
        /// Only non-target steps are timed here. When the elapsed time reaches FXDuration, the
        /// frame collider turned off in _ShowStep is turned back on, the step objects are removed
        /// and the step is reported complete. For example, with FXDuration 2 and 0.5 s frames, the
        /// step completes on the fourth update.
        /// </summary>
        public void update(float elapsed_time)
        {
            if (_isStartTutorial == false)
                return;

            if (_currStepData.StepFXType == StepFxType.NonTarget)
            {
                _currElapsedTime += elapsed_time;
                if (_currElapsedTime >= _currStepData.FXDuration)
                {
                    _frame.GetComponentInChildren<BoxCollider>().enabled = true;

                    _currElapsedTime = 0;
                    _ClearStepGameObject();

                    if (StepCompleteCallback != null)
                        StepCompleteCallback();
                }
            }
        }

        /// <summary>
        /// Deactivates the whole object once the tutorial has stopped. Otherwise it puts every step
        /// object back on the target each frame, so they follow it if it moves.
        /// </summary>
        public void lateUpdate(float elapsed_time)
        {
            if (_isStartTutorial == false)
            {
                gameObject.SetActive(false);
                return;
            }

            if (_currStepData.StepFXType == StepFxType.NonTarget)
                return;

            if (_targetObject == null)
                return;

            for (int i = 0; i < _StepGameobjectList.Count; i++)
            {
                var position = _targetObject.transform.position;
                var targetBoxCollider = _targetObject.GetComponent<BoxCollider>();
                var targetWidget = _targetObject.GetComponent<UIWidget>();
                // A widget with a centre pivot uses its transform position. With a BoxCollider and
                // either no widget or another pivot, the collider's bounds centre is used instead.
                if (targetBoxCollider)
                {
                    if (targetWidget == null || targetWidget.rawPivot != UIWidget.Pivot.Center)
                        position = targetBoxCollider.bounds.center;
                }
                
                _StepGameobjectList[i].transform.position = position;
            }
        }

        public void fixedUpdate(float elapsed_time)
        {
            Logger.error("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, {0}", this);
        }

        /// <summary>
        /// Must run before StartTutorial or ShowStep, which use the frame, the mask texture and the
        /// skip handler created here. The frame is parented without keeping its world position and
        /// starts hidden.
        /// </summary>
        public void Init()
        {
            _frame = SingletonMB<ResourceManager>.Instance.Load(TUTORIAL_PREFAB_PATH_FRAME, false) as GameObject;
            _frame.transform.SetParent(this.transform,false);
            _frame.SetActive(false);

            _mainMaskFrame = Utility.findChildComponent<UITexture>(_frame, "imgBack");
            UISprite btnSkip = Utility.findChildComponent<UISprite>(_frame, "btnSkip");
            
            if (btnSkip != null)
            {
                // The skip button's sprite name is read from a localization entry.
                btnSkip.spriteName = Utility.GetResourceLocalizationString(757498);
            }
            
            _buttonHandlerBtnSkip = ButtonHandler.Click(_frame.transform.Find("btnSkip").gameObject, 
                (handler) =>
            {
                _ClickSkip();
            });
        }

        private void _ClickSkip()
        {
            if (SkipCallback != null)
                SkipCallback();
        }
        /// <summary>
        /// Registering as an escape listener sends escape presses to OnTouchEscapeKey while the
        /// tutorial runs. skippable controls whether the skip button shows.
        /// </summary>
        public void StartTutorial(bool skippable = true)
        {
            this.gameObject.SetActive(true);
            _isStartTutorial = true;
            SingletonMB<World>.Instance.LockEscapeKey(LockEscapeKeyType.QuestTutorial);
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

            SetVisibleTutorialFrame(true, skippable);
        }

        /// <summary>
        /// The skip button is updated only when showing, so hiding leaves its last state as it was.
        /// </summary>
        public void SetVisibleTutorialFrame(bool bVisible, bool skippable = true)
        {
            _frame.SetActive(bVisible);
            if (bVisible)
            {
                _buttonHandlerBtnSkip.gameObject.SetActive(skippable);
            }
        }

        /// <summary>
        /// Sets the current step and dims the frame at once, but builds the step objects only after
        /// StepStartDelay. The captured serial drops the callback if another ShowStep or
        /// EndTutorial ran before the timer fired. For example, two ShowStep calls in a row make
        /// serials 1 and 2, so only the second step is built.
        /// </summary>
        public void ShowStep(TutorialStepData stepData)
        {
            _currStepData = stepData;
            _mainMaskFrame.alpha = DEFAULT_MASK_ALPHA_VALUE * stepData.FrameAlpha;
            int serial = ++_stepSerial;
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(stepData.StepStartDelay, () =>
            {
                if (serial == _stepSerial)
                    _ShowStep(stepData);
            });
        }

        /// <summary>
        /// Target steps turn the frame collider on, may stop or warp the hero, and find the target
        /// by path, skipping the tutorial if it is missing. They then place an effect and a sized
        /// mask on the target. Non-target steps place the effect at a fixed local offset and turn
        /// the frame collider off until update times the step out.
        /// </summary>
        private void _ShowStep(TutorialStepData stepData)
        {
            if (stepData == null)
            {
                Logger.error("TutorialManager의 stepData가 null이다!!!");
                return;
            }

            switch (stepData.StepFXType)
            {
                case StepFxType.Arrow:
                case StepFxType.WaterMelon:
                case StepFxType.PortalArrow:
                case StepFxType.PortalArrow_Y180:
                    {
                        if (_frame != null)
                        {
                            var bc = _frame.GetComponentInChildren<BoxCollider>();
                            if (bc != null) bc.enabled = true;
                        }
                        else
                            Logger.error("TutorialManager의 _frame이 null이다!!!");

                        _WarpCheck_InteractionTutorial(stepData);

                        Transform t = _FindTargetObejct(stepData.StepTargetData.TargetPath);
                        if (t != null)
                        {
                            _targetObject = t.gameObject;
                        }
                        else
                        {
                            Logger.error("튜토리얼 타켓UI를 찾을수없어 자동 스킵합니다. {0}", stepData.StepTargetData.TargetPath);
                            _ClickSkip();
                            return;
                        }

                        if (_targetObject != null)
                        {
                            GameObject fxObject = null;
                            GameObject fxMaskObject = null;

                            // The effect prefab path for each effect type comes from the account's
                            // tutorial data.
                            fxObject = SingletonMB<ResourceManager>.Instance.Load(Singleton<Account>.Instance.TutorialContainer.GetFXPath(stepData.StepFXType), false) as GameObject;

                            var targetBoxCollider = _targetObject.GetComponent<BoxCollider>();
                            var position = _targetObject.transform.position;
                            var targetWidget = _targetObject.GetComponent<UIWidget>();
                            // Same centre rule as lateUpdate, so the first placement matches later
                            // frames.
                            if (targetBoxCollider)
                            {
                                if (targetWidget == null || targetWidget.rawPivot != UIWidget.Pivot.Center)
                                    position = targetBoxCollider.bounds.center;
                            }
                            if (fxObject != null)
                            {
                                fxObject.transform.SetParent(this.transform, false);
                                fxObject.transform.position = position;

                                _StepGameobjectList.Add(fxObject);
                            }
                            else
                                Logger.error("TutorialManager의 fxObject가 null 이다!!!");
                            
                            var FXMaskSize = Vector2.zero;
                            // Arrow steps use a fixed 100x100 circle mask. Other target types use
                            // a rectangle sized from the target plus padding, so a 200x60 collider
                            // gives a 208x68 mask.
                            if (stepData.StepFXType == StepFxType.Arrow)
                            {
                                fxMaskObject = SingletonMB<ResourceManager>.Instance.Load(TUTORIAL_PREFAB_PATH_MASK_CIRCLE, false) as GameObject;
                                FXMaskSize = new Vector2(100, 100);
                            }
                            else
                            {
                                fxMaskObject = SingletonMB<ResourceManager>.Instance.Load(TUTORIAL_PREFAB_PATH_MASK_RACTANGLE, false) as GameObject;
                                // Uses the target's BoxCollider size. Without one, the target's
                                // widget bounds are used instead.
                                Vector3 maskBaseSize = targetBoxCollider != null ? targetBoxCollider.size : NGUIMath.CalculateRelativeWidgetBounds(_targetObject.transform).size;
                                FXMaskSize = new Vector2(maskBaseSize.x + MASK_PADDING, maskBaseSize.y + MASK_PADDING);
                            }

                            if (fxMaskObject != null)
                            {
                                fxMaskObject.transform.SetParent(this.transform, false);
                                fxMaskObject.transform.position = position;

                                _StepGameobjectList.Add(fxMaskObject);
                                // The mask's gradient uses the same dimming alpha as the frame.
                                Utility.findChildComponent<UITexture>(fxMaskObject, "imgGradation").alpha = DEFAULT_MASK_ALPHA_VALUE* stepData.FrameAlpha;
                                fxMaskObject.GetComponent<TutorialMaskController>().SetSize((int)FXMaskSize.x, (int)FXMaskSize.y);
                            }
                            else
                                Logger.error("TutorialManager의 fxMaskObject가 null 이다!!!");

                            // Clicking the effect clears the step objects and then forwards
                            // OnClick to the real target through UICamera.Notify, so the target's
                            // own click handling still runs before completion is reported.
                            var btn = ButtonHandler.Click(fxObject, (handler) =>
                            {
                                _ClearStepGameObject();
                                UICamera.Notify(_targetObject, "OnClick", null);

                                if (StepCompleteCallback != null)
                                    StepCompleteCallback();
                            });

                            btn.UseOffset = false;
                        }

                        break;
                    }
                case StepFxType.NonTarget:
                    {
                        var fxObject = SingletonMB<ResourceManager>.Instance.Load(Singleton<Account>.Instance.TutorialContainer.GetFXPath(stepData.StepFXType), false) as GameObject;
                        if (fxObject != null)
                        {
                            fxObject.transform.SetParent(this.transform, false);
                            fxObject.transform.localPosition = new Vector2(stepData.FXPositionOffset_X, stepData.FXPositionOffset_Y);
                            _StepGameobjectList.Add(fxObject);
                        }
                        else
                            Logger.error("TutorialManager의 fxObject가 null 이다!!!");

                        // Restarts the timer that update reads for this step.
                        _currElapsedTime = 0;
                        if (_frame != null)
                        {
                            var bc = _frame.GetComponentInChildren<BoxCollider>();
                            if (bc != null) bc.enabled = false;
                        }
                        else
                            Logger.error("TutorialManager의 _frame이 null이다!!!");

                        break;
                    }
            }
        }

        /// <summary>
        /// Bumping the serial drops any pending delayed step. The escape lock and listener are
        /// released, hero movement is allowed again, and the step objects and frame are hidden or
        /// removed. lateUpdate then deactivates this object the next time it is called.
        /// </summary>
        public void EndTutorial()
        {
            _isStartTutorial = false;
            _stepSerial++;
            SingletonMB<World>.Instance.UnLockEscapeKey(LockEscapeKeyType.QuestTutorial);
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
            Singleton<HeroController>.Instance.EnableMove();
            _currStepData = null;
            _targetObject = null;
            _ClearStepGameObject();
            SetVisibleTutorialFrame(false);
        }
        
        /// <summary>
        /// With DontMove, the hero is stopped and locked in place. If a gimmick is named and the
        /// hero is farther away than its interaction stop radius, the hero is warped to the step's
        /// interaction point. Without DontMove, movement is allowed again.
        /// </summary>
        private void _WarpCheck_InteractionTutorial(TutorialStepData stepData)
        {
            if (stepData.DontMove == true)
            {
                var heroRef = SingletonMB<World>.Instance.getMainHero();

                if (Ref.check(heroRef))
                {
                    Singleton<HeroController>.Instance.stop();
                    Singleton<HeroController>.Instance.DisableMove();

                    if (!string.IsNullOrEmpty(stepData.GimmickName))
                    {
                        var gimmick = Singleton<GimmickManager>.Instance.GetGimmick<Gimmick>(stepData.GimmickName);
                        if (gimmick != null)
                        {
                            float dist = Vector3.Distance(heroRef.get().getPosition(), gimmick.getPosition());
                            gimmick.GetInteractionStopRadius();
                            if (dist > gimmick.GetInteractionStopRadius())
                            {
                                Area bPoint = Singleton<AreaManager>.Instance.getArea<Area_Point>(stepData.InteractionPoint);

                                if (bPoint != null)
                                    heroRef.get().getMoveAgent().warp(bPoint.getPosition());
                            }
                        }
                    }
                }
            }
            else
            {
                Singleton<HeroController>.Instance.EnableMove();
            }
        }

        /// <summary>
        /// Destroy takes effect at the end of the frame, while the list is emptied at once so no
        /// later call touches these objects.
        /// </summary>
        private void _ClearStepGameObject()
        {
            for (int i = 0; i < _StepGameobjectList.Count; i++)
            {
                GameObject.Destroy(_StepGameobjectList[i]);
            }

            _StepGameobjectList.Clear();
        }

        void _Clear()
        {
            _ClearStepGameObject();
        }

        /// <summary>
        /// Resolves a slash-separated path: GameObject.Find looks up the first segment by name, and
        /// FindInChild looks up each later segment under the previous one. For example,
        /// "Root/Panel/Button" finds Root, then Panel under it, then Button. An empty path or a
        /// break in the chain gives null, which _ShowStep treats as a missing target.
        /// </summary>
        private Transform _FindTargetObejct(string targetPath)
        {
            if (string.IsNullOrEmpty(targetPath))
            {
                Logger.error("targetPath가 null이다, TalkID = {0}", _currStepData.TalkID);
                return null;
            }

            string[] sub = targetPath.Split('/');

            GameObject root = GameObject.Find(sub[0]);
            Transform t = root != null ? root.transform : null;
            for (int i = 1; i < sub.Length; i++)
            {
                if (t == null)
                {
                    Logger.error("해당경로에서 transform 을 찾지 못했다, {0}/{1}", targetPath, sub[i]);
                }
                else
                    t = t.FindInChild(sub[i]);
            }

            return t;
        }

        /// <summary>
        /// Escape presses during the tutorial end up here and do nothing.
        /// </summary>
        public void OnTouchEscapeKey()
        {
            return;
        }
    }
}
