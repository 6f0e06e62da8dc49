/*
 * Wraps an NGUI UISlider so that option values are whole percentages from 0 to 100. SetValue maps
 * an integer onto the slider's 0 to 1 range. Every slider change, whether from dragging, the plus
 * or minus buttons, or SetValue, goes through _onChange, which rounds the value back to a
 * percentage, shows it and reports it.
 */
using System;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class OptionSlider : MonoBehaviour
        {
            [SerializeField]
            private UISlider _slider;
            [SerializeField]
            private GameObject _plusBtn;
            [SerializeField]
            private GameObject _minusBtn;
            [SerializeField]
            private UILabel _valueLabel;

            private Action<int> _touchedCallback;

            private void Awake()
            {
                ButtonHandler.Click(_plusBtn, (e) =>
                {
                    _button(true);
                });
                ButtonHandler.Click(_minusBtn, (e) =>
                {
                    _button(false);
                });
                
                EventDelegate.Add(_slider.onChange, _onChange);
            }
            
            public void SetValue(int value)
            {
                // Converts a percentage to slider range. For example, 75 becomes 0.75.
                _slider.value = value * 0.01f;
            }
            public void SetCallback(Action<int> callback)
            {
                _touchedCallback = callback;
            }
            void _onChange()
            {
                // Rounding keeps float steps from showing as 36 or 38. For example, 0.37 × 100
                // gives 37.
                int percentValue = Mathf.RoundToInt(_slider.value * 100);
                _valueLabel.text = percentValue.ToString();
                if (_touchedCallback != null) _touchedCallback(percentValue);
            }
            void _button(bool plus)
            {
                if(plus)
                {
                    // Each press moves the slider by one percent.
                    _slider.value += 0.01f;
                }
                else
                {
                    _slider.value -= 0.01f;
                }
            }
        }

    }
}
