/*
 * Option row holding an OptionSlider. Values run as whole percentages in both directions: Refresh
 * pushes a stored value into the slider, and slider changes are sent to the owner callback with
 * this row's option type.
 */
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class OptionForm_Slider : OptionForm
        {
            [SerializeField]
            private OptionSlider _slider;

            protected override void Awake()
            {
                base.Awake();
                // Without a slider, the row shows only its name and info button.
                if(_slider != null) _slider.SetCallback(_touchSlider);
            }
            public void InitSlider(PParam3.PParamData_One.GameOptionType type, string name, string desc)
            {
                Init(type, name, desc);
            }
            public override void Refresh(int select)
            {
                base.Refresh(select);

                if(_slider != null) _slider.SetValue(select);
            }
            public override void Dim(bool flag)
            {
                base.Dim(flag);
            }
            /// <summary>
            /// The value arrives already rounded to a whole percentage by OptionSlider.
            /// </summary>
            void _touchSlider(int value)
            {
                if (_touchOptionCallback != null)
                {
                    _touchOptionCallback(_type, value);
                }
            }
        }
    }
}
