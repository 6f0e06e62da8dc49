/*
 * Animates an NGUI progress bar from a start value toward a target, where the bound is the value
 * of a full bar. Callers use SetValues, may use SetSpeed and the callback setters, and then call
 * Run. Each frame's update then advances the value by _deltaValue times elapsed time. It stops
 * either at the bound, firing the done, FX and target callbacks, or at the target, firing the
 * target callback. The bar shows current/bound unless SetLastLevelState has pinned it at full.
 * Init resets the runner for reuse.
 */
using UnityEngine;
using System;

namespace PO.UI
{
    public class UIProgressBarRunner : ManagedMonoBehaviour
    {
        [SerializeField]
        private float _progessTimeToDone = 0.5f;

        private float _startValue;
        private float _currentValue;
        private float _deltaValue;
        private float _targetValue;
        /// <summary>
        /// Sets the scale of the bar: the displayed fraction is _currentValue / _boundValue.
        /// </summary>
        private float _boundValue;
        /// <summary>
        /// Counts how many times the bound was reached since Start or Init. SetLastLevelState
        /// checks it against 1.
        /// </summary>
        private int _levelUpCount;
        private bool _isPlusSign = true;
        /// <summary>
        /// Once set by SetLastLevelState, update stops writing the bar value, so it stays at 1.
        /// </summary>
        private bool _isReachedMaxValue;
        private int _reachedMaxvalueSettingNum;
		
        private UIProgressBar _progressBar;

        [SerializeField]
        private UISprite _spriteCurrentProgBar;

        private bool _running;
        private Action _actionProgessDone = null;
        private Action _actionFXProgressDone = null;
        private Action _actionProgressSatisfyTargetPoint = null;

        public UIProgressBarRunner() : base(UpdateType.Update)
        {
        }

        protected override void Start()
        {
            base.Start();

            _levelUpCount = 0;

            if (_progressBar == null)
            {
                _progressBar = GetComponent<UIProgressBar>();
            }

            // start value set
            if (_boundValue == 0)
            {
                _progressBar.value = 0.0f;
            }
            else
            {
                _progressBar.value = _startValue / _boundValue;
            }

            if (_spriteCurrentProgBar)
            {
                float startValue = _progressBar.value;
                // An empty start still gets an x scale of 0.001 rather than 0.
                if (Mathf.Approximately(0.0f, startValue))
                {
                    startValue = 0.001f;
                }
                _spriteCurrentProgBar.transform.localScale = new Vector3(startValue, 1.0f, 1.0f);
                _spriteCurrentProgBar.enabled = true;
            }
        }

        public void Init()
        {
            _levelUpCount = 0;

            _progessTimeToDone = 0.5f;
            _startValue = 0;
            _currentValue = 0;
            _deltaValue = 0;
            _targetValue = 0;
            _boundValue = 0;
            _isPlusSign = true;
            _isReachedMaxValue = false;
            _reachedMaxvalueSettingNum = 0;

            _running = false;
            // Only the done callback is cleared here. The FX and target callbacks survive Init.
            _actionProgessDone = null;

            if (_progressBar == null)
            {
                _progressBar = GetComponent<UIProgressBar>();
            }

            _progressBar.value = 0.0f;

            if (_spriteCurrentProgBar != null)
            {
                _spriteCurrentProgBar.transform.localScale = new Vector3(0.0f, 1.0f, 1.0f);
            }
        }

        public float GetTargetNumber()
        {
            return _targetValue;
        }

        public void SetLastLevelState()
        {
            if (_levelUpCount == 1 && _spriteCurrentProgBar != null)
                _spriteCurrentProgBar.enabled = true;

            _progressBar.value = 1.0f;
            _isReachedMaxValue = true;
        }

        public void SetComplete()
        {
            // Jumps straight to the target, which takes effect on the next update. This only
            // happens while running and below the target.
            if (_currentValue >= _targetValue) return;

            if (!_running) return;

            _currentValue = _targetValue;
        }

        public override void update(float elapsed_time)
        {
            if (_running == false)
            {
                return;
            }

            // Example: SetValues(0, 150, 100) gives 50 per second. After 2 seconds the value
            // reaches 100, which is the bound. The runner counts a level up, stops and fires the
            // callbacks, and the target callback fires because 100 < 150. The bar then shows 1,
            // and the caller must set new values and Run to continue.
            _currentValue += _deltaValue * elapsed_time;
            // The step never overshoots the target, so a large frame time lands exactly on it.
            _currentValue = Math.Min(_currentValue, _targetValue);

            if (_currentValue >= _boundValue)
            {
                _currentValue = _boundValue;

                _levelUpCount++;
                Stop();

                if (_spriteCurrentProgBar)
                {
                    _spriteCurrentProgBar.enabled = false;
                }

                if (_actionProgessDone != null)
                {
                    _actionProgessDone();
                }

                if (_actionFXProgressDone != null)
                {
                    _actionFXProgressDone();
                    _actionFXProgressDone = null;
                }

                // When target equals bound the target callback is left to the next block, so it
                // fires once per frame.
                if (_actionProgressSatisfyTargetPoint != null && _currentValue < _targetValue)
                    _actionProgressSatisfyTargetPoint();
            }

            // When the target is below the bound, the first block never runs. The target callback
            // fires here and the done callback is dropped without being called, so done fires only
            // when the bound is reached.
            if (_currentValue >= _targetValue)
            {
                if (_actionProgressSatisfyTargetPoint != null)
                    _actionProgressSatisfyTargetPoint();

                _actionProgessDone = null;
                Stop();
            }

            if (_isReachedMaxValue == false)
            {
                _progressBar.value = _currentValue / _boundValue;
            }
        }

        public void Run()
        {
            _running = true;
        }

        public void Stop()
        {
            _running = false;
        }

        public void SetWhenReachedMaxValuNum(int number)
        {
            _reachedMaxvalueSettingNum = number;
        }

        public void SetDoneCallback(Action callback)
        {
            _actionProgessDone = callback;
        }

        public void SetFXDoneCallback(Action callback)
        {
            _actionFXProgressDone = callback;
        }

        public void SetSatisfyTargetPointCallback(Action callback)
        {
            _actionProgressSatisfyTargetPoint = callback;
        }

        public void SetValues(float startValue, float targetValue, float boundValue)
        {
            _startValue = startValue;
            _currentValue = startValue;
            _targetValue = targetValue;
            _boundValue = boundValue;
            // The default speed fills the whole bar in 2 seconds, so a bound of 100 gives 50 per
            // second.
            _deltaValue = _boundValue / 2.0f;

            if (_spriteCurrentProgBar != null)
            {
                float startValueTemp = 0.001f;
                // A bound of 0 or below keeps the scale at 0.001 and avoids the division.
                if (_boundValue > 0)
                {
                    startValueTemp = _startValue / _boundValue;
                }
                _spriteCurrentProgBar.transform.localScale = new Vector3(startValueTemp, 1.0f, 1.0f);
                _spriteCurrentProgBar.enabled = true;
            }
        }

        /// <summary>
        /// Reads the values stored by SetValues, so call it after that. With useBound, a full bar
        /// takes increaseSecond seconds. Otherwise start-to-target does, so start 20, target 80 and
        /// 3 seconds give 20 per second.
        /// </summary>
        public void SetSpeed(float increaseSecond, bool useBound = false)
        {
            if (useBound == true)
            {
                _deltaValue = _boundValue / increaseSecond;
            }
            else
            {
                _deltaValue = (float)(_targetValue - _startValue) / increaseSecond;
            }
        }

        public UISprite GetSpriteCurrentProgBar()
        {
            return _spriteCurrentProgBar;
        }
    }
}
