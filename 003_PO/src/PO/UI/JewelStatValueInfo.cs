/*
 * Renders one row of a reusable scroll list of jewel enchant bonuses. The list calls UpdateData,
 * which passes the cell's data to the callback registered through SetCallbackWhenUpdateData, so
 * the filling logic lives with whoever registered it. SetInfo and EmptySlot set or blank both
 * labels.
 */
using System;
using UnityEngine;
using PO;


namespace PO.UI
{
    public class JewelStatValueInfo : UIReuseScrollViewCell
    {
        [SerializeField]
        private UILabel _completeLabel;
        [SerializeField]
        private UILabel _correctionValueLabel;

        Action<UIReuseScrollViewCell, IReuseCellData> _callbackWhenUpdateData_CellData = null;
        public override void UpdateData(IReuseCellData CellData)
        {
            // With no callback registered, UpdateData does nothing and the cell keeps its previous
            // text.
            if (_callbackWhenUpdateData_CellData != null)
            {
                _callbackWhenUpdateData_CellData(this, CellData);
            }
        }

        public override void SetCallbackWhenUpdateData(Action<UIReuseScrollViewCell, IReuseCellData> callback)
        {
            _callbackWhenUpdateData_CellData = callback;
        }

        public void SetInfo(int completeLv, int CorrectionValue, bool isMine)
        {
            _completeLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_JEWELLERY_ENCHANT_BONUS_02, completeLv);
            // CorrectionValue is in units of 1/10000: 2500 becomes 0.25, then 25, shown as "25%".
            // The float divisor keeps integer division from truncating small values to zero.
            _correctionValueLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_JEWELLERY_ENCHANT_BONUS_03, string.Format("{0:F0}%", (CorrectionValue / 10000.0f) * 100.0f));

            if (isMine)
            {
                // The caller's own row is tinted and other rows reset to white, so a reused cell
                // never keeps an old tint.
                SetLabelColor(Utility.hexToColor("41B98F"));
            }
            else
            {
                SetLabelColor(Color.white);
            }
        }

        public void SetLabelColor(Color color)
        {
            _completeLabel.color = color;
            _correctionValueLabel.color = color;
        }

        public void EmptySlot()
        {
            _completeLabel.text = string.Empty;
            _correctionValueLabel.text = string.Empty;
        }
    }
}
