/*
 * A group of NGUI toggles whose states are packed into one integer mask, used as the option value.
 * The mask is inverted: bit n is set when toggle n is off. For example, toggles on, off, on give
 * mask 2, and mask 0 means every toggle is on. Any toggle change rebuilds the whole mask from all
 * toggles and reports it. SetValues unpacks a mask into exactly three states and writes them to
 * the first three toggles.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class OptionToggle : MonoBehaviour
        {
            [SerializeField]
            List<UIToggle> ToggleList;
            
            private Action<int> _touchedCallback;
            
            private void Awake()
            {
                for (int ii =0;ii< ToggleList.Count;ii++)
                {
                    // Every toggle shares one handler, because the reported value depends on all
                    // of them.
                    ToggleList[ii].onChange.Add(new EventDelegate(_changeToggle));
                }
            }
            public void SetCallback(Action<int> callback)
            {
                _touchedCallback = callback;
            }
            public void SetValues(int value)
            {
                // The unpacked list always has three entries, so this loop reads ToggleList
                // entries 0 to 2 and needs at least three toggles.
                var booleanList = _intToBoolList(value);
                for (int ii = 0; ii < booleanList.Count; ii++)
                {
                    // Only toggles whose state differs are written, so unchanged toggles are left
                    // alone.
                    if (ToggleList[ii].value != booleanList[ii])
                    {
                        ToggleList[ii].value = booleanList[ii];
                    }
                }
            }
            public void SetLabel(List<string> toggle_name)
            {
                for (int ii = 0; ii < ToggleList.Count; ii++)
                {
                    if (ii >= toggle_name.Count) break;

                    var label = Utility.findChildComponent<UILabel>(ToggleList[ii].gameObject, "Label");
                    if (label != null) label.text = toggle_name[ii];
                }
            }
            public void Dim(bool flag)
            {
                for(int ii=0;ii< ToggleList.Count;ii++)
                {
                    _dim(ToggleList[ii], flag);
                }
            }
            private void _dim(UIToggle toggle, bool flag)
            {
                // Grays every sprite under the toggle and its label. Turning off the BoxCollider
                // is what stops it being touched.
                foreach (var b in toggle.GetComponentsInChildren<UISprite>())
                {
                    b.SetGray(flag);
                }
                toggle.GetComponentInChildren<UILabel>().color = flag ? Color.gray : Color.white;
                toggle.GetComponent<BoxCollider>().enabled = !flag;
            }
            void _changeToggle()
            {
                var features = new List<bool>();
                for (int ii = 0; ii < ToggleList.Count; ii++)
                {
                    features.Add(ToggleList[ii].value);
                }
                if(_touchedCallback != null) _touchedCallback(_boolListToInt(features));
            }
            private int _boolListToInt(List<bool> boolList)
            {
                Shared.GameOptionCheckFlag value = 0;
                for (int ii = 0; ii < boolList.Count; ii++)
                {
                    // An unchecked toggle sets its bit. A checked one leaves the bit clear.
                    if (!boolList[ii])
                        value = value | (Shared.GameOptionCheckFlag)(1 << ii);
                }
                return (int)value;
            }
            private List<bool> _intToBoolList(int intValue)
            {
                var value = (Shared.GameOptionCheckFlag)intValue;
                // Starts with all three on and clears each one whose bit is set. With mask 5, bits
                // 0 and 2 are set, so the result is off, on, off.
                List<bool> boolList = new List<bool>() { true, true, true };
                for (int ii = 0; ii < boolList.Count; ii++)
                {
                    if ((int)(value & (Shared.GameOptionCheckFlag)(1 << ii)) == (1 << ii))
                        boolList[ii] = false;
                }
                return boolList;
            }
        }

    }
}
