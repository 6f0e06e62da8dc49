/*
 * A numeric counter widget in which minus, plus, min and max buttons and a text field edit one
 * integer count kept between a minimum and a maximum. Every change goes through _Refresh. _Refresh
 * clamps the count, turns the buttons off at each bound, reports the count to the callback from
 * Input_Data and writes it back to the field. Until Input_Data or Set_MinMax run, the bounds are 1
 * and 5.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class WigCheatCounter : Widget
    {
        [SerializeField]
        private GameObject _btnMinus;

        [SerializeField]
        private GameObject _btnPlus;

        [SerializeField]
        private GameObject _btnMin;

        [SerializeField]
        private GameObject _btnMax;

        [SerializeField]
        private UIInput _CounterInputField;

        private ButtonHandler _bh_minus;
        private ButtonHandler _bh_plus;
        private ButtonHandler _bh_min;
        private ButtonHandler _bh_max;

        private Action<int> _callback_count_change;
        private int _cur_count = 1;
        private int _min_count = 1;
        private int _max_count = 5;

        public WigCheatCounter()
            : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            this._bh_minus = ButtonHandler.Click(this._btnMinus,
                (ButtonHandler t) =>
                {
                    int parsed;
                    // A typed value becomes the base for the step; text that does not parse leaves
                    // the last stored count as the base.
                    if (int.TryParse(_CounterInputField.text, out parsed))
                        this._cur_count = parsed;
                    this._cur_count--;
                    // _Refresh clamps again at both ends. For example, a field of 7 with bounds 1
                    // to 5 gives 6 here and 5 after _Refresh.
                    this._cur_count = Mathf.Max( this._cur_count, this._min_count );
                    this._Refresh();
                }
            );

            this._bh_plus = ButtonHandler.Click(this._btnPlus,
                (ButtonHandler t) =>
                {                    
                    int parsed;
                    if (int.TryParse(_CounterInputField.text, out parsed))
                        this._cur_count = parsed;
                    this._cur_count++;
                    this._cur_count = Mathf.Min( this._cur_count, this._max_count );
                    this._Refresh();
                }
            );

            this._bh_min = ButtonHandler.Click(this._btnMin,
                (ButtonHandler t) =>
                {
                    this._cur_count = this._min_count;
                    this._Refresh();
                }
            );

            this._bh_max = ButtonHandler.Click(this._btnMax,
                (ButtonHandler t) =>
                {
                    this._cur_count = this._max_count;
                    this._Refresh();
                }
            );

            this._CounterInputField.onChange.Add(new EventDelegate(() =>
            {
                int value;
                // Empty or unparsable text leaves the count unchanged; only a valid integer is
                // taken, and _Refresh then clamps it.
                if (string.IsNullOrEmpty(this._CounterInputField.text))
                    return;

                if (int.TryParse(this._CounterInputField.text, out value))
                {
                    this._cur_count = Convert.ToInt32(_CounterInputField.text);
                    this._Refresh();
                }
            }));
        }

        public void UpdateEnable(bool is_enable)
        {
            this._bh_minus.IsEnabledWithColor = is_enable;
            this._bh_plus.IsEnabledWithColor = is_enable;
            this._bh_min.IsEnabledWithColor = is_enable;
            this._bh_max.IsEnabledWithColor = is_enable;


            // All three values go to zero, so _Refresh holds the count at 0, reports 0 to the
            // callback and shows 0.
            this._min_count = 0;
            this._cur_count = 0;
            this._max_count = 0;
            this._Refresh();
        }

        public void Input_Data(int min_count, int max_count, Action<int> callback_count_change)
        {
            this._max_count = max_count;
            this._min_count = min_count;
            // Raises the count to the new minimum but does not lower it here; _Refresh then caps
            // it at the new maximum. For example, a count of 1 with Input_Data(3, 10, cb) becomes
            // 3, and cb receives 3.
            this._cur_count = Mathf.Max(this._cur_count, this._min_count);
            this._callback_count_change = callback_count_change;
            this._Refresh();
        }

        public void Set_MinMax(int min, int max, int cur_count)
        {
            this._min_count = min;
            this._max_count = max;
            // Takes the count as given and leaves it to _Refresh to clamp; the earlier callback is
            // kept and is called.
            this._cur_count = cur_count;
            this._Refresh();
        }

        private void _Refresh()
        {
            // The lower bound is checked first, so when the minimum exceeds the maximum the count
            // ends at the maximum. For example, min 3 and max 2 give 2.
            if (this._cur_count <= this._min_count)
            {
                this._bh_min.IsEnabledWithColor = false;
                this._bh_minus.IsEnabledWithColor = false;
                this._cur_count = this._min_count;
            }
            else
            {
                this._bh_min.IsEnabledWithColor = true;
                this._bh_minus.IsEnabledWithColor = true;
            }

            if (this._cur_count >= this._max_count)
            {
                this._bh_max.IsEnabledWithColor = false;
                this._bh_plus.IsEnabledWithColor = false;
                this._cur_count = this._max_count;
            }
            else
            {
                this._bh_max.IsEnabledWithColor = true;
                this._bh_plus.IsEnabledWithColor = true;
            }

            // Fires on every refresh, even when the count did not change, and before the field
            // text is updated.
            if (null != this._callback_count_change)
                this._callback_count_change(this._cur_count);

            this._CounterInputField.text = this._cur_count.ToString();
        }
    }
}
