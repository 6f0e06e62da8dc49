/*
 * Shows one row of a passive card enchant result in a reusable scroll list.
 * PassiveCardResultItemCellData carries the row's position, card level, enchant group and two
 * rolled increases. UpdateData finds the Data_PassiveCardEnchant entry matching that group and
 * level, then fills the row number, level, two stat names, each stat's min to max range and the
 * two increases.
 */
using System;
using UnityEngine;

using PParam3;

namespace PO.UI {
    public class PassiveCardResultItemCellData : IReuseCellData {
        /// <summary>
        /// 원형 인덱스 미세요
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 선택이 되었는지 여부
        /// </summary>
        public bool Selected { get; set; }
        /// <summary>
        /// 카드 레벨
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// 강화 수치 1
        /// </summary>
        public int EnchantIncrease_1 { get; set; }
        /// <summary>
        /// 강화 수치 2
        /// </summary>
        public int EnchantIncrease_2 { get; set; }
        /// <summary>
        /// 카드 강화 그룹
        /// </summary>
        public int PassiveEnchantGroup { get; set; }
    }

    public class PassiveCardResultItem : UIReuseScrollViewCell {
        [SerializeField]
        private UILabel _labelNum;
        [SerializeField]
        private UILabel _labelLevel;
        [SerializeField]
        private UILabel[] _labelStats;
        [SerializeField]
        private UILabel[] _labelExpectations;
        [SerializeField]
        private UILabel[] _labelEnchantIncreases;

        private void Awake() {}

        public override void UpdateData(IReuseCellData CellData) {
            // The as cast gives null if the scroll view hands this cell any other data type.
            var cellData = CellData as PassiveCardResultItemCellData;

            // The match needs both the enchant group and the card level, so one table entry drives
            // both stat columns.
            var cardEnchant = PParam.FindData<int, PParamData_One.Data_PassiveCardEnchant>( //
                PParam.Instance.GetAllData_PassiveCardEnchant(), //
                v => {
                    if(v.PassiveEnchantGroup == cellData.PassiveEnchantGroup && v.CardLevel == cellData.Level) {
                        return true;
                    }
                    return false;
                });

            var statData1 = PParam.Instance.GetData_StatInfo(cardEnchant.CardStatID01);
            // A stat id without stat info shows an empty name instead of failing.
            var statName1 = statData1 != null ? StringTable.GetString(statData1.Name) : string.Empty;
            var statData2 = PParam.Instance.GetData_StatInfo(cardEnchant.CardStatID02);
            var statName2 = statData2 != null ? StringTable.GetString(statData2.Name) : string.Empty;

            // Index is zero based, so the first row shows 1.
            _labelNum.text = (cellData.Index + 1).ToString();
            _labelLevel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LEVEL_VALUE, cellData.Level);
            // Each label array is read at 0 and 1 for the first and second stat, so each needs at
            // least two entries.
            _labelStats[0].text = statName1;
            _labelStats[1].text = statName2;
            // Example: a min of 10 and a max of 20 reads "10 ~ 20".
            _labelExpectations[0].text = string.Format("{0} ~ {1}", cardEnchant.CardStatValue01_Min, cardEnchant.CardStatValue01_Max);
            _labelExpectations[1].text = string.Format("{0} ~ {1}", cardEnchant.CardStatValue02_Min, cardEnchant.CardStatValue02_Max);
            _labelEnchantIncreases[0].text = cellData.EnchantIncrease_1.ToString();
            _labelEnchantIncreases[1].text = cellData.EnchantIncrease_2.ToString();
        }
    }
}
