/*
 * Holds a count shown in a label, with minus and plus buttons that change it and report the new
 * value to an optional callback. Init must be called to wire the buttons. Each tap runs through
 * _OnClickBtn, which applies the change, refreshes the label and then calls the callback.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    class WigEnchantCounter : Widget
    {
        [SerializeField]
        private GameObject _btnMinus;
        [SerializeField]
        private GameObject _btnPlus;
        [SerializeField]
        private UILabel _lblValue;
        private Action<int> _onClickBtnCallback = null;

        private int _count = 1;

        public WigEnchantCounter()
            : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            _lblValue.text = _count.ToString();
        }

        public void Init()
        {
            ButtonHandler.Click(_btnMinus, (buttonHandler) =>
            {
                _OnClickBtn(() =>
                {
                    // Minus never goes below 1: from 1, the test 0 <= 0 holds, so the count stays
                    // 1. Plus has no upper bound here.
                    _count = (_count - 1 <= 0) ? 1 : _count - 1;
                });
            });
            ButtonHandler.Click(_btnPlus, (buttonHandler) =>
            {
                _OnClickBtn(() =>
                {
                    ++_count;
                });
            });
        }

        public void SetOnClickBtnCallback(Action<int> callback)
        {
            _onClickBtnCallback = callback;
        }

        public int GetCount()
        {
            return _count;
        }

        /// <summary>
        /// Sets the label but neither calls the callback nor applies the floor of 1, so any value,
        /// including 0, is shown as given.
        /// </summary>
        public void SetCount(int count)
        {
            _count = count;
            _lblValue.text = _count.ToString();
        }

        public void SetEnableBtnPlus(bool bEnable)
        {
            // Returns without any change when the button or its ButtonHandler component is
            // missing.
            if (_btnPlus == null ||
                _btnPlus.GetComponent<ButtonHandler>() == null)
            {
                return;
            }
            _btnPlus.GetComponent<ButtonHandler>().IsEnabledWithColor = bEnable;
        }

        public void SetEnableBtnMinus(bool bEnable)
        {
            if (_btnMinus == null ||
                _btnMinus.GetComponent<ButtonHandler>() == null)
            {
                return;
            }
            _btnMinus.GetComponent<ButtonHandler>().IsEnabledWithColor = bEnable;
        }

        /// <summary>
        /// The change runs first, so both the label and the callback see the new count.
        /// </summary>
        private void _OnClickBtn(Action action)
        {
            if (action != null)
            {
                action();
            }

            _lblValue.text = _count.ToString();
            if (_onClickBtnCallback != null)
            {
                _onClickBtnCallback(_count);
            }
        }
    }
}
