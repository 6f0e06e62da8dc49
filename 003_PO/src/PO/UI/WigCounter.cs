/*
 * Keeps an integer count inside a min..max range and drives four buttons: step down, step up, jump
 * to min and jump to max. Every change goes through _Refresh, which clamps the count, enables or
 * disables the buttons at each bound, reports the count to the callback given to Input_Data and
 * writes it to the label. Awake must run before UpdateEnable, Input_Data or Set_MinMax, because
 * _Refresh uses the handlers that Awake creates.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class WigCounter : Widget
    {
        [SerializeField]
        private GameObject _btnMinus = null;
        [SerializeField]
        private GameObject _btnPlus = null;
        [SerializeField]
        private GameObject _btnMin = null;
        [SerializeField]
        private GameObject _btnMax = null;
        [SerializeField]
        private UILabel _lblValue = null;

        private ButtonHandler _bh_minus = null;
        private ButtonHandler _bh_plus = null;
        private ButtonHandler _bh_min = null;
        private ButtonHandler _bh_max = null;

        private Action<int> _callback_count_change = null;
        private int _cur_count = 1;
        private int _min_count = 1;
        private int _max_count = 5;


        public WigCounter() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Each handler changes _cur_count and then calls _Refresh. The step buttons also clamp
            // here, so a minus tap at 1 with min 1 stays at 1.
            _bh_minus = ButtonHandler.Click(_btnMinus, t =>
            {
                _cur_count--;
                _cur_count = Mathf.Max(_cur_count, _min_count);

                _Refresh();
            });

            _bh_plus = ButtonHandler.Click(_btnPlus, t =>
            {
                _cur_count++;
                _cur_count = Mathf.Min(_cur_count, _max_count);
                _Refresh();
            });

            _bh_min = ButtonHandler.Click(_btnMin, t =>
            {
                _cur_count = _min_count;
                _Refresh();
            });

            _bh_max = ButtonHandler.Click(_btnMax, t =>
            {
                _cur_count = _max_count;
                _Refresh();
            });
        }

        /// <summary>
        /// When is_enable is false this sets the range and value to zero; afterwards _Refresh
        /// disables all four buttons because 0 is both the min and the max.
        /// </summary>
        public void UpdateEnable(bool is_enable)
        {
            _bh_minus.IsEnabledWithColor = is_enable;
            _bh_plus.IsEnabledWithColor = is_enable;
            _bh_min.IsEnabledWithColor = is_enable;
            _bh_max.IsEnabledWithColor = is_enable;
            if (!is_enable)
            {
                _min_count = 0;
                _cur_count = 0;
                _max_count = 0;
            }

            // _Refresh overwrites the four enabled states set just above, using the current range.
            // With is_enable true, the buttons therefore follow the bounds rather than all staying
            // enabled.
            _Refresh();

        }

        public void Input_Data(int min_count, int max_count, Action<int> callback_count_change)
        {
            _max_count = max_count;
            _min_count = min_count;
            // Only the lower bound is applied here. _Refresh applies the upper one, so a count of
            // 3 with range 1..2 ends as 2.
            _cur_count = Mathf.Max(_cur_count, _min_count);
            _callback_count_change = callback_count_change;

            _Refresh();
        }

        public void Set_MinMax(int min, int max, int cur_count)
        {
            _min_count = min;
            _max_count = max;
            // The count is taken as given and clamped to the range by _Refresh.
            _cur_count = cur_count;

            _Refresh();
        }

        /// <summary>
        /// The min check runs before the max check, so if min exceeds max the count ends at max.
        /// With min 5, max 3 and count 4, the count becomes 5, then 3, and all four buttons are
        /// disabled.
        /// </summary>
        private void _Refresh()
        {
            if (_cur_count <= _min_count)
            {
                _bh_min.IsEnabledWithColor = false;
                _bh_minus.IsEnabledWithColor = false;
                _cur_count = _min_count;
            }
            else
            {
                _bh_min.IsEnabledWithColor = true;
                _bh_minus.IsEnabledWithColor = true;
            }

            if (_cur_count >= _max_count)
            {
                _bh_max.IsEnabledWithColor = false;
                _bh_plus.IsEnabledWithColor = false;
                _cur_count = _max_count;
            }
            else
            {
                _bh_max.IsEnabledWithColor = true;
                _bh_plus.IsEnabledWithColor = true;
            }

            // The callback fires on every refresh, even when the count has not changed, and before
            // the label is updated.
            if (_callback_count_change != null)
            {
                _callback_count_change(_cur_count);
            }
            _lblValue.text = _cur_count.ToString();
        }
    }
}
