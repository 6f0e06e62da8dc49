/*
 * Fills one ranking row from the values passed to SetInfo, giving every label except the rank the
 * same tint, which differs when the row is the player's own.
 */
using UnityEngine;

namespace PO.UI
{
    public class DungeonResult_Elite_RankingInfo : MonoBehaviour
    {
        [SerializeField]
        private UILabel _labelRank;

        [SerializeField]
        private UILabel _labelLevel;

        [SerializeField]
        private UILabel _labelName;

        [SerializeField]
        private UILabel _labelFixedDamage;

        [SerializeField]
        private UILabel _labelDamage;

        [SerializeField]
        private UILabel _labelDamageRate;

        public void SetInfo(bool myInfo, int rank, int level, string name, float damage, float damageRate)
        {
            var _myInfoColor = Utility.hexToColor("7190ca");
            var _notMyInfoColor = Utility.hexToColor("ffffff");
            // The rank label is left out of the tint, and _labelFixedDamage is recoloured but gets
            // no text here.
            var _setColor = myInfo ? _myInfoColor : _notMyInfoColor;

            _labelLevel.color = _setColor;
            _labelName.color = _setColor;
            _labelDamage.color = _setColor;
            _labelDamageRate.color = _setColor;
            _labelFixedDamage.color = _setColor;

            // This entry is used as a format string, with level substituted for {0}.
            var _msgLevel = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);

            _labelRank.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_RANKING, rank.ToString());
            _labelLevel.text = string.Format(_msgLevel, level);
            _labelName.text = name;
            // The cast drops the fraction, so 12345.9 shows as "12,345" in a culture that uses
            // comma grouping.
            _labelDamage.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", (long)damage);
            // damageRate is printed as given, not scaled, so 12.34 shows as "(12.3%)".
            _labelDamageRate.text = string.Format(Utility.GetCultureInfo(), "({0:0.0}%)", damageRate);
        }
    }
}
