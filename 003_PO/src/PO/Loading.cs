/*
 * Runs a singleton loading screen that shows a prefab, works through queued loading steps in
 * Update, and maps their progress onto a 0 to 100 percent bar. A caller calls Show, then adds
 * method, scene or resource items, which collect in a reserved step. LoadStart with an upper
 * percent seals that step into the queue, so several rounds split the bar into consecutive ranges.
 * Update takes a step from the queue, drives it until it finishes, then completes it; the last
 * step moves the state to Finishing so Hide can tear the screen down. Progress reports arrive
 * through ResourceManager's callback and the method-update calls, and each one refreshes the bar
 * from the current step, while LoadCancel clears everything from any state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PO.UI;

namespace PO
{
    public class Loading : SingletonMB<Loading>
    {
        /// <summary>
        /// Upper bound for step percents; LoadStart clamps to it, so "120%" becomes 100.
        /// </summary>
        public const int Loading_Limit = 100;

        private LoadingScreenController _currloadingScreenController;
        private GameObject _currLoadingGameobject;
        private LoadingScreenData _loadingScreenData;

        /// <summary>
        /// Sealed steps waiting to run, in LoadStart order; Update moves them one at a time into
        /// _currentLoadingStep.
        /// </summary>
        private Queue<LoadingStep> _totalLoadingStepData = new Queue<global::PO.LoadingStep>();
        /// <summary>
        /// Step still collecting items from the AddItem calls; it is created on the first add and
        /// handed to the queue by LoadStart.
        /// </summary>
        private LoadingStep _reservedLoadingStep;
        private LoadingStep _currentLoadingStep;
        /// <summary>
        /// Set when the current step reports finished; a later frame's Update then completes the
        /// step, so finishing and completing happen on separate frames.
        /// </summary>
        private bool _currentLoadingStepFinished;


        /// <summary>
        /// Hide is idle; Show moves to Started, LoadStart to Loading, the last completed step to
        /// Finishing, and Hide or LoadCancel back to Hide. Pause stops Update, and among the
        /// methods here only LoadCancel leaves it.
        /// </summary>
        private enum State
        {
            Hide,
            Started,
            Loading,
            Finishing,
            Pause,
        }
        private State _state = State.Hide;
        public enum Type
        {
            None,
            Normal,
            DeathMatch,
            Arena,
        }

        private Type _type = Type.None;
        public Type LoadingType
        {
            get { return _type; }
        }

        /// <summary>
        /// Upper percent of the most recently sealed step, so the next LoadStart begins its range
        /// here; Hide and LoadCancel reset it to 0.
        /// </summary>
        private int _preLimitTotalPercent = 0;
        /// <summary>
        /// Coroutine started by the latest method item, kept so LoadCancel can stop it; earlier
        /// ones are no longer tracked once a newer one starts.
        /// </summary>
        private Coroutine _coroutine;
        private bool _visibleBG;     // 한번만 켜고 끄고 할수 있는 변수다. Show호출 시점을 기본값으로 사용하고있다.

        /// <summary>
        /// Routes ResourceManager's loading progress reports into ProgressUpdate; without this call
        /// the bar moves only through the method-update calls.
        /// </summary>
        public void Init()
        {
            ResourceManager.LoadingProgressCallback = this.ProgressUpdate;
        }

        /// <summary>
        /// Needs a shown screen: the loading object must exist and contain a Camera, otherwise this
        /// throws.
        /// </summary>
        public void SetCameraRender(bool bRender)
        {
            _currLoadingGameobject.GetComponentInChildren<Camera>().enabled = bRender;
        }

        /// <summary>
        /// Nothing runs while hidden or paused. Each frame takes exactly one branch: pick up the
        /// next queued step, advance the current one, or complete a finished one.
        /// </summary>
        private void Update()
        {
            if (_state == State.Pause)
            {
                return;
            }

            if (_state == State.Hide)
            {
                return;
            }

            // Brings up a screen that Show left inactive, unless
            // SetVisibleBackGroundThisTime(false) was called after Show.
            if (_currLoadingGameobject != null && !_currLoadingGameobject.activeSelf && _visibleBG)
            {
                _currLoadingGameobject.SetActive(true);
            }

            if (_currentLoadingStep == null)
            {
                if (_totalLoadingStepData.Count > 0)
                {
                    _currentLoadingStep = _totalLoadingStepData.Dequeue();
                }
            }
            else if (!_currentLoadingStepFinished)
            {
                _currentLoadingStep.nextItemCheckAndExecute();
                if (_currentLoadingStep.IsFinished())
                {
                    _currentLoadingStepFinished = true;
                }
            }
            else
            {
                // The last step switches the state to Finishing before StepComplete runs, so a
                // Hide call made during StepComplete passes its Finishing check.
                _currentLoadingStepFinished = false;
                if (_currentLoadingStep.IsLastStep())
                {
                    _allLoadComplete();
                }
                _currentLoadingStep.StepComplete();
                _currentLoadingStep = null;
            }
        }

        public void SetVisibleBackGroundThisTime(bool visible)
        {
            _visibleBG = visible;
        }

        /// <summary>
        /// Ignored unless hidden, so a second Show during loading keeps the first screen. Type
        /// picks the prefab; Type.None matches no case, leaves the object null and so falls into
        /// the cancel path below.
        /// </summary>
        public void Show(Type type, bool immediatlyShow = true, LoadingScreenData data = null)
        {
            if (_state != State.Hide)
            {
                return;
            }

            _state = State.Started;
            _type = type;
            _visibleBG = true;

            switch (type)
            {
                case Type.Normal:
                    _currLoadingGameobject = ResourceManager.Instance.Load("UI/Prefabs", "UIPrefab_NormalLoading") as GameObject;
                    _loadingScreenData = data;
                    break;
                case Type.DeathMatch:
                    _currLoadingGameobject = ResourceManager.Instance.Load("UI/Prefabs", "UIPrefab_DeathMatchLoading") as GameObject;
                    if (_currLoadingGameobject != null)
                    {
                        // The DeathMatch screen starts with its camera off; SetCameraRender turns
                        // it on later.
                        _currLoadingGameobject.GetComponentInChildren<Camera>().enabled = false;
                    }
                    _loadingScreenData = data;
                    break;
                case Type.Arena:
                    _currLoadingGameobject = ResourceManager.Instance.Load("UI/Prefabs", "UIPrefab_ArenaLoading") as GameObject;
                    _loadingScreenData = data;
                    break;
            }
            // A failed prefab load resets everything through LoadCancel, so the state returns to
            // Hide and later AddItem and LoadStart calls are ignored.
            if (_currLoadingGameobject == null)
            {
                Logger.error("Loading.Show - {0}타입의 로딩 게임오브젝트 프리펩 로드 실패로 로딩 취소함 ", type);
                LoadCancel();
                return;
            }

            // DontDestroyOnLoad keeps the screen alive across scene loads; it is then reparented
            // under this object with its world position kept, and it is drawn at panel depth 1050.
            GameObject.DontDestroyOnLoad(_currLoadingGameobject);
            _currLoadingGameobject.SetActive(immediatlyShow);
            _currLoadingGameobject.GetComponent<UIPanel>().depth = 1050;
            _currLoadingGameobject.transform.SetParent(this.transform, true);

            _currloadingScreenController = _currLoadingGameobject.GetComponent<LoadingScreenController>();
            // The controller starts at 0 progress with the caller's screen data, which may be
            // null.
            _currloadingScreenController.Show(_loadingScreenData);
            _currloadingScreenController.Progress(0.0f);
        }

        /// <summary>
        /// The percent string may carry a '%' sign, so "40%" and "40" both give 40. The coroutine
        /// is not started here; the action handed to the step starts it later and stores it in
        /// _coroutine.
        /// </summary>
        public void AddItem_Method(string loadingPercentage, System.Collections.IEnumerator coroutin)
        {
            if (_state == State.Hide)
            {
                return;
            }
            int limitValue = Utility.IntParse(loadingPercentage.Replace("%", string.Empty));

            if (_reservedLoadingStep == null)
            {
                _reservedLoadingStep = new LoadingStep();
            }

            _reservedLoadingStep.AddMethodItem(limitValue, () =>
            {
                _coroutine = StartCoroutine(coroutin);
            });
        }

        public void AddItem_Scene(string loadingPercentage, string sceneName)
        {
            if (_state == State.Hide)
            {
                return;
            }
            int limitValue = Utility.IntParse(loadingPercentage.Replace("%", string.Empty));

            if (_reservedLoadingStep == null)
            {
                _reservedLoadingStep = new LoadingStep();
            }

            // Scene items go into the same reserved step as method and resource items until
            // LoadStart seals it.
            _reservedLoadingStep.AddSceneItem(limitValue, sceneName);
        }

        public void AddItem_Resources(string loadingPercentage, System.Action addItemAction)
        {
            if (_state == State.Hide)
            {
                return;
            }

            int limitValue = Utility.IntParse(loadingPercentage.Replace("%", string.Empty));

            if (_reservedLoadingStep == null)
            {
                _reservedLoadingStep = new LoadingStep();
            }

            _reservedLoadingStep.AddResourcesItem(limitValue, addItemAction);
        }

        /// <summary>
        /// Progress text bypasses the steps and goes straight to the controller, keyed by its
        /// percent.
        /// </summary>
        public void AddLoadingInfo(string limitPercent, string progressInfo)
        {
            if (_state == State.Hide)
            {
                return;
            }

            int limitValue = Utility.IntParse(limitPercent.Replace("%", string.Empty));

            _currloadingScreenController.AddProgressText(limitValue, progressInfo);
        }

        /// <summary>
        /// Seals the reserved step with the range from the previous limit up to limitPercent.
        /// Example: LoadStart("40%") then LoadStart("100%") gives steps 0-40 and 40-100. A limit at
        /// or below the previous one, or no reserved step, queues nothing although the state is
        /// already Loading; any reserved items then wait for the next LoadStart.
        /// </summary>
        public void LoadStart(string limitPercent, System.Action completeCallback)
        {
            // Background loading priority is raised even when the call is then ignored;
            // _allLoadComplete lowers it again.
            Application.backgroundLoadingPriority = ThreadPriority.High;
            if (_state == State.Hide)
            {
                return;
            }

            _state = State.Loading;

            if (_reservedLoadingStep == null)
            {
                return;
            }

            int limitValue = Utility.IntParse(limitPercent.Replace("%", string.Empty));
            if (limitValue <= _preLimitTotalPercent)
            {
                return;
            }

            // 100%을 넘지 않게
            if (limitValue > Loading_Limit)
            {
                limitValue = Loading_Limit;
            }

            _reservedLoadingStep.SetStepPercent(_preLimitTotalPercent, limitValue, completeCallback);
            _preLimitTotalPercent = limitValue;

            _totalLoadingStepData.Enqueue(_reservedLoadingStep);
            _reservedLoadingStep = null;

            _total_progress = 0;
        }

        /// <summary>
        /// isForce runs the cleanup even when already hidden. Every step, whether running, reserved
        /// or queued, is cancelled before the queue is cleared, then the screen object and the
        /// tracked coroutine are removed.
        /// </summary>
        public void LoadCancel(bool isForce = false)
        {
            if (_state == State.Hide && !isForce)
            {
                return;
            }

            _state = State.Hide;
            _type = Type.None;
            _preLimitTotalPercent = 0;

            if (_currentLoadingStep != null)
            {
                _currentLoadingStep.Cancel();
                _currentLoadingStep = null;
            }
            if (_reservedLoadingStep != null)
            {
                _reservedLoadingStep.Cancel();
                _reservedLoadingStep = null;
            }

            var itr_2 = _totalLoadingStepData.GetEnumerator();
            while (itr_2.MoveNext())
            {
                itr_2.Current.Cancel();
            }
            _totalLoadingStepData.Clear();

            if (_currloadingScreenController != null)
            {
                _currloadingScreenController.Hide();
            }
            _currloadingScreenController = null;

            if (_currLoadingGameobject != null)
            {
                Destroy(_currLoadingGameobject);
            }
            _currLoadingGameobject = null;

            if (_coroutine != null)
            {
                StopCoroutine(_coroutine);
                _coroutine = null;
            }
        }

        /// <summary>
        /// Only Loading advances to Finishing, and the priority raised in LoadStart is lowered
        /// here.
        /// </summary>
        private void _allLoadComplete()
        {
            if (_state != State.Loading)
            {
                return;
            }
            _state = State.Finishing;
            Application.backgroundLoadingPriority = ThreadPriority.Low;
        }

        /// <summary>
        /// Only closes a finished load and does nothing before Finishing, so aborting goes through
        /// LoadCancel. The step queue is not touched here.
        /// </summary>
        public void Hide()
        {
            if (_state != State.Finishing)
            {
                return;
            }

            if (_currloadingScreenController != null)
            {
                _currloadingScreenController.Hide();
            }
            _currloadingScreenController = null;

            if (_currLoadingGameobject != null)
            {
                Destroy(_currLoadingGameobject);
            }
            _currLoadingGameobject = null;

            _preLimitTotalPercent = 0;
            _state = State.Hide;
            _type = Type.None;
        }

        /// <summary>
        /// Without a current step the request is dropped and completeCallback is not called.
        /// </summary>
        public void ResourceLoad(string path, string assetName, System.Action<UnityEngine.Object> completeCallback)
        {
            if (_currentLoadingStep == null)
            {
                return;
            }

            _currentLoadingStep.ResourceLoad(path, assetName, completeCallback);
        }

        public void SetMethodUpdateCount(int updateCount)
        {
            if (_state == State.Hide)
            {
                return;
            }

            if (_currentLoadingStep == null)
            {
                return;
            }

            _currentLoadingStep.SetMethodUpdateCount(updateCount);
        }

        public void MethodUpdateComplete()
        {
            if (_state == State.Hide)
            {
                return;
            }

            if (_currentLoadingStep == null)
            {
                return;
            }

            _currentLoadingStep.MethodUpdateComplete();
            _updateProgressUI();

        }

        public void MethodUpdateProgress()
        {
            if (_state == State.Hide)
            {
                return;
            }

            if (_currentLoadingStep == null)
            {
                return;
            }

            _currentLoadingStep.MethodUpdate();
            _updateProgressUI();
        }

        /// <summary>
        /// Installed by Init as ResourceManager's progress callback; the report goes to the current
        /// step and the bar is recomputed.
        /// </summary>
        public void ProgressUpdate(int index, float progress, bool loadComplete)
        {
            if (_state == State.Hide)
            {
                return;
            }

            if (_currentLoadingStep == null)
            {
                return;
            }

            _currentLoadingStep.UpdateProgress(index, progress, loadComplete);
            _updateProgressUI();
        }

        /// <summary>
        /// Finishing and Pause count as not loading; IsShow also counts Finishing, and neither
        /// method counts Pause.
        /// </summary>
        public bool NowLoading()
        {
            return _state == State.Loading || _state == State.Started;
        }

        public bool IsShow()
        {
            return _state == State.Started || _state == State.Loading || _state == State.Finishing;
        }

        public void Pause()
        {
            _state = State.Pause;
        }

        /// <summary>
        /// Maps the step's own progress into its slice of the bar. progress_range is the step's
        /// span times DIVIDE_VALUE_HUNDRED, and totalPercent is StartLimitPercent plus step
        /// progress times that range times DIVIDE_VALUE_HUNDRED_INT. Where those two factors
        /// multiply to one, a 40-100 step at progress 0.5 gives 40 + 0.5 * 60 = 70. In Finishing
        /// the bar is pinned full.
        /// </summary>
        private void _updateProgressUI()
        {
            if (_state == State.Hide)
            {
                return;
            }

            if (_state == State.Finishing)
            {
                if (_currloadingScreenController != null)
                {
                    _currloadingScreenController.Progress(1.0f);
                }
                return;
            }

            if (_currentLoadingStep == null)
            {
                return;
            }

            float progress_range = (_currentLoadingStep.FinishLimitPercent - _currentLoadingStep.StartLimitPercent) * Constants.DIVIDE_VALUE_HUNDRED;
            float currStepPercent = _currentLoadingStep.GetLoadingProgress();
            float totalPercent = _currentLoadingStep.StartLimitPercent + currStepPercent * progress_range * Constants.DIVIDE_VALUE_HUNDRED_INT;
            // Truncated copy read by GetTotalPrograss; LoadStart resets it to 0.
            _total_progress = (int)totalPercent;
            if (_currloadingScreenController != null)
            {
                _currloadingScreenController.Progress(totalPercent * Constants.DIVIDE_VALUE_HUNDRED);
            }
        }

        public int GetTotalPrograss()
        {
            return _total_progress;
        }

        int _total_progress = 0;
    }
}
