/*
 * Fills one stat-limit row of the status window: the name and limit value go straight into their
 * labels, and each call also sets the middle label to the string-table text for T_P_STAT_LIMIT.
 */
using UnityEngine;
using PParam3;

// 상태창 스탯제한
namespace PO.UI
{
    public class StatLimitInfo : MonoBehaviour
    {
        #region Inspector
        [SerializeField]
        private UILabel _label_StatName;
        [SerializeField]
        private UILabel _fixedLabel_Limit;
        [SerializeField]
        private UILabel _label_Value;
        #endregion Inspector

        public void SetInfo(string statName, string limitValue)
        {
            _label_StatName.text = statName;
            _fixedLabel_Limit.text = StringTable.GetString(PParamData_One._ID_TextTable.T_P_STAT_LIMIT);
            _label_Value.text = limitValue;
        }
    }
}
