/*
 * Binds battle power bonus reward rows to a reusable scroll view. The cell data carries one reward
 * record plus a flag, and the item shows them through a BonusStatInfo child. That child is hidden
 * first, so a recycled cell given data of another type stays blank.
 */
using UnityEngine;
using PParam3;

namespace PO.UI {
    public class BattlePowerBonusStatCellData : IReuseCellData {
        public int Index { get; set; }

        public bool Selected { get; set; }

        /// <summary>
        /// Passed to BonusStatInfo.SetApplyColor to choose the row's colouring.
        /// </summary>
        public bool isMyBPBonusData = false;
        public PParamData_One.Data_BattlePowerBonusReward battlePowerBonusRewardData = null;
    }

    public class BattlePowerBonusStatItem : UIReuseScrollViewCell {

        [SerializeField]
        private BonusStatInfo _bonusStatInfo = null;

        public override void UpdateData(IReuseCellData CellData) {
            _bonusStatInfo.gameObject.SetActive(false);

            // Any other cell data type leaves the stat info hidden.
            BattlePowerBonusStatCellData itemCellData = CellData as BattlePowerBonusStatCellData;
            if (itemCellData != null) {
                _SetStatInfo(itemCellData.battlePowerBonusRewardData, itemCellData.isMyBPBonusData);
            }
        }

        private void _SetStatInfo(PParamData_One.Data_BattlePowerBonusReward battlePowerBonusData, bool isMyBPBonusData) {
            _bonusStatInfo.gameObject.SetActive(true);
            
            // Assumes the record is not null; the type and Index select what BonusStatInfo
            // displays.
            _bonusStatInfo.SetInfo(battlePowerBonusData.BattlePowerBonusType, battlePowerBonusData.Index);
            _bonusStatInfo.SetApplyColor(isMyBPBonusData);
        }
    }
}
