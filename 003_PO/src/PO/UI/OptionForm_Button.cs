/*
 * Radio-style option row. The index of the chosen OptionButton in _btnList is the option value. A
 * touch on an unselected button passes through an optional check function, then an optional
 * confirmation dialog. Only after that does _changeValue move the selection and report the index
 * to the owner's callback. Refresh applies a value from outside without firing the callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class OptionForm_Button : OptionForm
        {
            [SerializeField]
            List<OptionButton> _btnList;

            protected override void Awake()
            {
                base.Awake();

                // Every button reports to the same handler, which identifies the touched button by
                // its position in the list.
                for (int ii =0;ii< _btnList.Count;ii++)
                {
                    _btnList[ii].SetCallback(_touchButton);
                }
            }

            public void InitButton(PParam3.PParamData_One.GameOptionType type, string name, string desc, List<string> button_name)
            {
                Init(type, name, desc);

                // Only as many labels are set as both lists allow. Extra buttons keep their
                // existing text.
                for (int ii=0;ii< _btnList.Count;ii++)
                {
                    if(ii >= button_name.Count) break;
                    _btnList[ii].SetLabel(button_name[ii]);
                }
            }

            public override void Refresh(int select)
            {
                base.Refresh(select);

                // A select value outside the list leaves no button selected.
                for (int ii=0;ii< _btnList.Count;ii++)
                {
                    _btnList[ii].SetSelect(ii == select);
                }
            }

            public override void disableButton(int index)
            {
                // Indexes past the end of the list are ignored.
                if(_btnList != null && _btnList.Count > index)
                {
                    _btnList[index].disable();
                }
            }

            public override void enableButton(int index)
            {
                if(_btnList != null && _btnList.Count > index)
                {
                    _btnList[index].enable();
                }
            }

            public override void Dim(bool flag)
            {
                base.Dim(flag);
                // A disabled form dims all of its buttons even when flag is false.
                if (_disabled) flag = true;
                if (_btnList != null && _btnList.Count > 0)
                {
                    for (int ii = 0; ii < _btnList.Count; ii++)
                    {
                        _btnList[ii].Dim(flag);
                    }
                }
            }

            void _touchButton(OptionButton touched)
            {
                // Touching the button that is already selected does nothing.
                if (touched.GetSelect()) return;

                var data = PParam.FindData<int, PParam3.PParamData_One.Data_Options >(PParam.Instance.GetAllData_Options(), (v) =>
                {
                    return v.OptionType == (int)_type;
                });

                //버튼
                int index = _btnList.IndexOf(touched);

                if (_check_option_func != null)
                {
                    // A rejected value shows the row's failure text and leaves the selection
                    // unchanged.
                    if(!_check_option_func(_type, index))
                    {
                        var fail_ok = StringTable.GetString(320475);
                        var fail_msg = StringTable.GetString(data.PreCheckFailDesc);
                        SingletonMB<MessageBoxManager>.Instance.Show(fail_ok, fail_msg, eMessageBox.OK, "SndUI_Popup_01");
                        return;
                    }
                }

                // WarningIndex counts from 1 and 0 turns the warning off. With WarningIndex 2,
                // index 0 applies at once, while index 1 and every index above it ask for
                // confirmation first.
                if(data.WarningIndex > 0)
                {
                    //경고창
                    if (index + 1 >= data.WarningIndex)
                    {
                        var ok = StringTable.GetString(320475);
                        var message = StringTable.GetString(data.WarningDesc);

                        // The change is applied only from the ButtonType._1 handler. Any other
                        // choice closes the box and leaves the old selection.
                        SingletonMB<MessageBoxManager>.Instance.Show(ok, message, eMessageBox.YesNo, "SndUI_Popup_01").
                            setButtonInfo(MessageBox.ButtonType._1, () =>
                            {
                                _changeValue(touched);
                            });

                        return;
                    }
                }
                _changeValue(touched);
            }

            /// <summary>
            /// Selection moves before the callback runs, so the owner sees the new button already
            /// highlighted.
            /// </summary>
            void _changeValue(OptionButton touched)
            {
                for (int ii = 0; ii < _btnList.Count; ii++)
                    _btnList[ii].SetSelect(_btnList[ii] == touched);

                if (_touchOptionCallback != null)
                {
                    int index = _btnList.IndexOf(touched);
                    _touchOptionCallback(_type, index);
                }
            }
        }
    }
}
