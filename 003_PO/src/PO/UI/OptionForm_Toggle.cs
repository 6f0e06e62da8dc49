/*
 * Option row holding an OptionToggle group. The option value is the group's bitmask, so Refresh
 * hands the mask to the group and each toggle change sends the recomputed mask to the owner
 * callback.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class OptionForm_Toggle : OptionForm
        {
            [SerializeField]
            private OptionToggle _toggle;

            protected override void Awake()
            {
                base.Awake();
                if(_toggle != null) _toggle.SetCallback(_touchToggle);
            }

            public void InitToggle(PParam3.PParamData_One.GameOptionType type, string name, string desc, List<string> toggle_name)
            {
                Init(type, name, desc);
                
                // Unlike Refresh and Awake, this call does not check _toggle for null.
                _toggle.SetLabel(toggle_name);
            }

            public override void Refresh(int select)
            {
                base.Refresh(select);

                if(_toggle != null) _toggle.SetValues(select);
            }

            public override void Dim(bool flag)
            {
                base.Dim(flag);
                // A disabled row also dims its toggles and turns off their colliders, so they
                // cannot be touched.
                if (_disabled) flag = true;

                if(_toggle != null) _toggle.Dim(flag);
            }

            void _touchToggle(int value)
            {
                if (_touchOptionCallback != null)
                {
                    _touchOptionCallback(_type, value);
                }
            }
        }
    }
}
