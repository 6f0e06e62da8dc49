/*
 * Shows one deathmatch reward tier: the rank text and, in an item slot, the reward defined by a
 * reward group id.
 */
using UnityEngine;
using PParam3;

namespace PO.UI
{
    public class DeathmatchRewardItem : MonoBehaviour
    {
        [SerializeField] private UILabel _rankLabel = null;
        [SerializeField] private ItemSlot _itemSlot = null;

        public void SetReward(int rewardGroupId, string rankDesc)
        {
            // Group 0, or any group that does not resolve to exactly one RewardGroupInfo row,
            // leaves the label and slot unchanged.
            if(rewardGroupId == 0)
            {
                return;
            }

            var rewardData = PParam.FindDataList(PParam.Instance.GetAllData_RewardGroupInfo(), v => v.Group == rewardGroupId);
            if(rewardData.Count != 1)
            {
                return;
            }

            _rankLabel.text = rankDesc;

            var rankRewardData = rewardData.GetFirst();
            PO.Logic.Items.SetReward(_itemSlot, (PParamData_One.CostType)rankRewardData.RewardType, rankRewardData.RewardParam, rankRewardData.RewardMin);
        }
    }
}
