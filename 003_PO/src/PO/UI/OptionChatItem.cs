/*
 * One language row in the chat options, with an off button and an on button that act as a two-way
 * switch. _current holds the chosen side. Touching the side that is already chosen does nothing.
 * Touching the other side swaps the highlight and updates _current. The owner reads the result
 * back through GetLanguageType and GetCurrentState.
 */
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class OptionChatItem : MonoBehaviour
        {
            [SerializeField]
            private UILabel _name;
            [SerializeField]
            private GameObject _button_off;
            [SerializeField]
            private GameObject _button_on;

            /// <summary>
            /// The value is -1 until SetData is called.
            /// </summary>
            private int _language_type = -1;
            private bool _current = false;

            private void Awake()
            {
                ButtonHandler.Click(_button_off, (e) =>
                {
                    _touched(false);
                });
                ButtonHandler.Click(_button_on, (e) =>
                {
                    _touched(true);
                });
            }

            public void SetData(int language_type, string language_name, bool value, bool dim = false)
            {
                _language_type = language_type;
                _name.text = language_name;
                _current = value;
                _setButton(value);

                var color = _button_off.GetComponent<ButtonHandler>();
                // Only the off button's color state follows dim. The on button is left as it is.
                if (color != null) color.IsEnabledWithColor = !dim;
            }
            public int GetLanguageType()
            {
                return _language_type;
            }
            public bool GetCurrentState()
            {
                return _current;
            }
            private void _touched(bool value)
            {
                // Repeated touches on the active side are ignored, so the visuals are not rebuilt.
                if (_current == value) return;
                _setButton(value);
                _current = value;
            }
            /// <summary>
            /// Exactly one of the two buttons is drawn as selected.
            /// </summary>
            private void _setButton(bool value)
            {
                _setButton(_button_off, !value);
                _setButton(_button_on, value);
            }
            private void _setButton(GameObject btn, bool value)
            {
                var select = Utility.findChild(btn, "Select");
                if (select != null) select.SetActive(value);
                var label = btn.GetComponentInChildren<UILabel>();
                // The selected side gets a black label and the other side gets a fixed gray hex
                // color.
                if (label != null) label.color = value ? Color.black : Utility.hexToColor("787878");
            }
        }
    }
}
