/*
 * A selectable option button made of a label and a selection marker. Its selected state is simply
 * whether the marker object is active. Clicks are forwarded to one owner callback unless the
 * button is disabled. Disabling sets a flag that forces the dimmed look and turns off the
 * ButtonHandler's input and offset.
 */
using System;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class OptionButton : MonoBehaviour
        {

            [SerializeField]
            private GameObject _selectGO;
            [SerializeField]
            private UILabel _label;

            private Action<OptionButton> _touchedCallback;

            /// <summary>
            /// Set by disable and cleared by enable. While true, clicks are dropped and Dim cannot
            /// undim the button.
            /// </summary>
            private bool _disabled;

            private void Awake()
            {
                ButtonHandler.Click(this.gameObject, (e) =>
                {
                    if (_disabled) return;

                    if(_touchedCallback != null) _touchedCallback(this);
                });
            }

            public void SetCallback(Action<OptionButton> callback)
            {
                _touchedCallback = callback;
            }
            /// <summary>
            /// Passing labelColor false changes only the marker and keeps the current label color.
            /// </summary>
            public void SetSelect(bool select, bool labelColor = true)
            {
                _selectGO.SetActive(select);
                if(labelColor) SetLabelColor(select);
            }
            public bool GetSelect()
            {
                return _selectGO.activeSelf;
            }
            public void SetLabel(string label, bool labelColor = false)
            {
                _label.text = label;

            }
            public void SetLabelColor(bool select)
            {
                // One of two fixed hex colors is chosen for selected versus unselected.
                string color = select ? "171717" : "787878";
                _label.color = Utility.hexToColor(color);
            }
            /// <summary>
            /// The flag is set before Dim so that Dim's override check sees it.
            /// </summary>
            public void disable()
            {
                _disabled = true;
                Dim(true);
                _enableBtn(false);
            }
            public void enable()
            {
                _disabled = false;
                Dim(false);
                _enableBtn(true);
            }
            public void Dim(bool flag)
            {
                // A disabled button stays dimmed whatever the caller asks.
                if (_disabled) flag = true;
                if (gameObject.GetComponent<ButtonHandler>() != null)
                {
                    gameObject.GetComponent<ButtonHandler>().IsDisableColor = flag;
                }
            }

            private void _enableBtn(bool enable)
            {
                if (gameObject.GetComponent<ButtonHandler>() != null)
                {
                    gameObject.GetComponent<ButtonHandler>().IsEnabled = enable;
                    gameObject.GetComponent<ButtonHandler>().UseOffset = enable;
                }
            }
        }

    }
}
