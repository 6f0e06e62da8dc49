/*
 * Option row with one action button. Each click reports value 0 to the owner callback. The label
 * text is set through InitButton.
 */
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class OptionForm_SingleButton : OptionForm
        {
            [SerializeField]
            private GameObject _btn;

            protected override void Awake()
            {
                base.Awake();
                // No selection state is kept, so each click fires the callback again with 0.
                ButtonHandler.Click(_btn, (e) =>
                {
                    if (_touchOptionCallback != null)
                    {
                        _touchOptionCallback(_type, 0);
                    }
                });
            }

            public void InitButton(PParam3.PParamData_One.GameOptionType type, string name, string desc, string button_name)
            {
                Init(type, name, desc);
                _btn.GetComponentInChildren<UILabel>().text = button_name;
            }


        }
    }
}
