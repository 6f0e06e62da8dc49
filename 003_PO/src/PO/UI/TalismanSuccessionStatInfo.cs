/*
 * Drives one row of a stat list. SetInfo stores a stat type and value and shows the stat's name
 * and formatted value in two labels; Clear empties both labels and goes back to STAT_None. An
 * optional toggle, shown or hidden through CheckBoxUse, copies its state into IsSelected and then
 * calls the one callback given to Set_Change_Toggle_Callback. A TalismanOptionData can be attached
 * and read back unchanged.
 */
using PO;
using PParam3;
using Shared;
using System;
using UnityEngine;

namespace PO.UI
{
    public class TalismanSuccessionStatInfo : MonoBehaviour
    {
        [SerializeField]
        private UILabel _name;

        [SerializeField]
        private UILabel _value;

        [SerializeField]
        private UIToggle _toggle;

        [SerializeField]
        private bool _isCheckBoxUse;

        /// <summary>
        /// STAT_None marks an empty row, and Clear restores it.
        /// </summary>
        private PParamData_One._ID_StatInfo _statType = PParamData_One._ID_StatInfo.STAT_None;

        private bool _isSelected;

        private TalismanOptionData _talismanDataOptionData;

        private int _statValue;

        /// <summary>
        /// Only one callback is kept; each Set_Change_Toggle_Callback call replaces the one before.
        /// </summary>
        private Action _change_toggle_callback;

        public bool CheckBoxUse
        {
            get
            {
                return this._isCheckBoxUse;
            }
            set
            {
                // Setting the flag also shows or hides the toggle object at once, so callers need
                // not call SetCheckBox themselves.
                this._isCheckBoxUse = value;
                this.SetCheckBox();
            }
        }

        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
        }

        public TalismanSuccessionStatInfo()
        {
        }

        private void Awake()
        {
            // Starts unchecked and subscribes _changeToggle, so every later change of the toggle
            // updates IsSelected and raises the callback.
            this._toggle.value = false;
            this._toggle.onChange.Add(new EventDelegate(new EventDelegate.Callback(this._changeToggle)));
        }

        public void SetInfo(int stat_type, int stat_value)
        {
            // The int overload casts straight to the enum, so any int is accepted, even one that
            // names no defined stat.
            PParamData_One._ID_StatInfo statTypeId = (PParamData_One._ID_StatInfo)stat_type;
            this._statType = statTypeId;
            this._statValue = stat_value;
            this._name.text = PParam.GetStatName(statTypeId);
            this._value.text = Utility.GetStatValueToString(statTypeId, stat_value);
        }

        public void SetInfo(PParamData_One._ID_StatInfo stat_type_id, int stat_value)
        {
            this._statType = stat_type_id;
            this._statValue = stat_value;
            this._name.text = PParam.GetStatName(stat_type_id);
            this._value.text = Utility.GetStatValueToString(stat_type_id, stat_value);
        }

        public void Set_TalismanOptionData(TalismanOptionData optionData)
        {
            this._talismanDataOptionData = optionData;
        }

        public TalismanOptionData Get_TalismanOptionData()
        {
            return this._talismanDataOptionData;
        }

        public PParamData_One._ID_StatInfo GetStatType()
        {
            return this._statType;
        }

        public int GetStatValue()
        {
            return this._statValue;
        }

        public void Clear()
        {
            this._statType = PParamData_One._ID_StatInfo.STAT_None;
            this._statValue = 0;
            this._name.text = string.Empty;
            this._value.text = string.Empty;
        }

        public void Active(bool enable)
        {
            base.gameObject.SetActive(enable);
        }

        private void _changeToggle()
        {
            // IsSelected is written only here, from the toggle's own change event, so it follows
            // the toggle after each change.
            this._isSelected = this._toggle.value;
            if (this._change_toggle_callback != null)
            {
                this._change_toggle_callback();
            }
        }

        public void InitToggle()
        {
            // Resets the toggle to unchecked; IsSelected only follows when the toggle raises
            // onChange and _changeToggle runs.
            this._toggle.Set(false, true);
        }

        public void SetCheckBox()
        {
            this._toggle.gameObject.SetActive(this._isCheckBoxUse);
        }

        public void Set_Change_Toggle_Callback(Action callback)
        {
            this._change_toggle_callback = callback;
        }
    }
}
