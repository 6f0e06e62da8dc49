/*
 * Base row of the options screen. It pairs a GameOptionType with a name label and an info button.
 * Owners register a value-change callback, and optionally a check function, which subclasses call
 * when the user picks a value. Refresh, disableButton and enableButton do nothing here and are
 * filled in by the button, slider and toggle forms. The info button looks up the Options table row
 * for this option type and shows two of its strings in an OK message box.
 */
using System;
using UnityEngine;


namespace PO
{
    namespace UI
    {
        public class OptionForm : MonoBehaviour
        {
            /// <summary>
            /// Returns false to reject a value before it is applied. OptionForm_Button then shows
            /// the row's PreCheckFailDesc message.
            /// </summary>
            public delegate bool CheckOptionFunc(PParam3.PParamData_One.GameOptionType option_type, int value);

            public PParam3.PParamData_One.GameOptionType _type;
            [SerializeField]
            private UILabel _name;
            [SerializeField]
            private GameObject _infoBtn;

            protected Action<PParam3.PParamData_One.GameOptionType, int> _touchOptionCallback;
            protected CheckOptionFunc _check_option_func;

            /// <summary>
            /// Set by disable. While true, every Dim override treats the flag as true.
            /// </summary>
            protected bool _disabled;
            protected virtual void Awake()
            {
                ButtonHandler.Click(_infoBtn, _touchedInfo);
            }

            /// <summary>
            /// Only the type and the name are stored. The desc argument is not used here.
            /// </summary>
            protected void Init(PParam3.PParamData_One.GameOptionType type, string name, string desc)
            {
                _type = type;				
				_name.text = name;
            }

            public virtual void Refresh(int select)
            {

            }
            public void SetCallback(Action<PParam3.PParamData_One.GameOptionType, int> callback)
            {
                _touchOptionCallback = callback;
            }

            public void SetCheckCallback(CheckOptionFunc func)
            {
                _check_option_func = func;
            }

            public PParam3.PParamData_One.GameOptionType GetOptionTye()
            {
                return _type;
            }

            public void disable()
            {
                _disabled = true;
                Dim(true);
            }
            public void enable()
            {
                _disabled = false;
                Dim(false);
            }

            public virtual void disableButton(int index)
            {

            }

            public virtual void enableButton(int index)
            {

            }

            public virtual void Dim(bool flag)
            {
                if (_disabled) flag = true;
                // The name label turns gray when dimmed and white otherwise.
                _name.color = flag ? Color.gray : Color.white;
            }

            private void _touchedInfo(ButtonHandler touched)
            {
                // The row is found by matching its OptionType to this form's type. Column 0 of
                // that row is used for the button text and column 6 for the message.
                var data = PParam.FindData<int, PParam3.PParamData_One.Data_Options>(PParam.Instance.GetAllData_Options(), (v) =>
                {
                    return v.OptionType == (int)_type;
                });
                    
                var ok = StringTable.GetString((int)PParam._Table_ID.Options, 0, data.ID);
                var message = StringTable.GetString((int)PParam._Table_ID.Options, 6, data.ID);

                SingletonMB<MessageBoxManager>.Instance.Show(ok, message, eMessageBox.OK, "SndUI_Popup_01");
            }
        }
    }
}
