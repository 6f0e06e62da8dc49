/*
 * Shows the duel countdown and spawns result effects. StartTimer scales its argument by
 * Constants.DIVIDE_VALUE_THOUSAND, draws it and reveals the timer unless the field raid timer
 * widget is active. update then counts down, redraws on each whole-second change and stops at
 * zero, which hides the container again. TryShowTimer and TryHideTimer act only while a countdown
 * runs, and ShowResultEffect creates a new WigDuelPVPResultEffectItem child on each call.
 */
using PO;
using PO.UI;
using static PParam;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    public class WigDuelPVP : Widget
    {
        public enum ResultType
        {
            Win,
            Lose,
            Draw,
        }

        #region SerializeField

        [SerializeField]
        private GameObject _resultEffectItem;
        [SerializeField]
        private GameObject _timeContainer;
        [SerializeField]
        private UILabel _lblRemainTime;

        #endregion SerializeField

        #region Private variable

        /// <summary>
        /// True between StartTimer and StopTimer; the Try methods and update depend on it.
        /// </summary>
        private bool _isStartTimer;
        private double _currRemainTime;
        /// <summary>
        /// Remaining time at the last redraw, compared only by whole seconds.
        /// </summary>
        private double _prevRemainTime;

        #endregion Private variable

        #region Public methods

        public WigDuelPVP() : base(UpdateType.Update | UpdateType.WithAlwaysUpdate)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            _timeContainer.SetActive(false);
        }

        public override void update(float elapsed_time)
        {
            if (_isStartTimer)
            {
                _currRemainTime -= elapsed_time;
                // Going from 3.2 to 2.9 compares 3 with 2, so the label is redrawn; 3.2 to 3.05
                // does not redraw.
                if ((int)_currRemainTime != (int)_prevRemainTime)
                {
                    _prevRemainTime = _currRemainTime;
                    _lblRemainTime.text = Utility.GetRemainTime(_currRemainTime);
                }

                // At zero the flag clears and the container hides, so later Try calls do nothing.
                if (_currRemainTime <= 0)
                {
                    StopTimer();
                }
            }
        }

        public void TryHideTimer()
        {
            if (!_isStartTimer)
            {
                return;
            }

            _timeContainer.SetActive(false);
        }

        public void TryShowTimer()
        {
            if (!_isStartTimer)
            {
                return;
            }

            _timeContainer.SetActive(true);
        }

        /// <summary>남은 시간 시작</summary>
        /// <param name="remainSecond">보스에게 남은 시간(초)</param>
        public void StartTimer(int remainSecond)
        {
            _isStartTimer = true;

            // The argument is scaled by Constants.DIVIDE_VALUE_THOUSAND before use, and the
            // countdown runs on the scaled value.
            _currRemainTime = remainSecond * Constants.DIVIDE_VALUE_THOUSAND;
            _lblRemainTime.text = Utility.GetRemainTime(_currRemainTime);


            var scs = World.Instance.getMainUI().GetWidget<WigFieldRaidTimer>().gameObject;

            // While the raid timer widget is active, the container stays hidden but the countdown
            // still runs, and TryShowTimer can reveal it later.
            if (scs.activeSelf)
            {
                return;
            }
            _timeContainer.SetActive(true);
        }

        /// <summary>시간 멈춤</summary>
        public void StopTimer()
        {
            _isStartTimer = false;
            _timeContainer.SetActive(false);
        }

        public void ShowResultEffect(ResultType resultType)
        {
            // Each call makes a new child; if the prefab lacks the item component, no effect
            // starts.
            var go = GameObject.Instantiate(_resultEffectItem, this.transform) as GameObject;
            if (go != null)
            {
                var item = go.GetComponent<WigDuelPVPResultEffectItem>();
                if (item != null)
                {
                    item.SetData(resultType);
                    item.StartEffect();
                }
            }
        }

        #endregion Public methods
    }
}
