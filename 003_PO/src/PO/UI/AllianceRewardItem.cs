/*
 * Holds the data for one alliance reward row and draws it: the class icon and name, a description,
 * and up to three reward icons with amounts. UpdateData selects the reward group entries whose
 * RewardDisplay is 1, orders them by Index, and fills the three fixed slots in that order. Slots
 * with no entry have their icon hidden and label emptied.
 */
using PO;
using System;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 연맹 보상 UI 아이템 데이터 항목
    /// </summary>
	public class AllianceRewardCellData : IReuseCellData
	{
		public int ClassPParamID;
		public string Desc;
		/// <summary>
		/// Group key matched against the Group field of RewardGroupInfo table entries.
		/// </summary>
		public int RewardGroupInfo;
		public int Index { get; set; }
		public bool Selected { get; set; }
	}

    /// <summary>
    /// 연맹 보상 UI 아이템
    /// </summary>
    public class AllianceRewardItem : UIReuseScrollViewCell {
        [SerializeField]
        private UITexture levelIcon;
        [SerializeField]
        private UILabel levelName;
        [SerializeField]
        private UILabel desc;
        [SerializeField]
        private UITexture[] _rewardIcon;
        [SerializeField]
        private UILabel[] _rewardLabel;

        /// <summary>
        /// Number of reward slots drawn; the serialized _rewardIcon and _rewardLabel arrays need at
        /// least this many elements.
        /// </summary>
        private const int MAX_REWARD = 3;

        /// <summary>
        /// 데이터 갱신
        /// </summary>
		public override void UpdateData(IReuseCellData CellData)
		{
            AllianceRewardCellData cell = CellData as AllianceRewardCellData;
            var allianceClass = PParam.Instance.GetData_AllianceClasses(cell.ClassPParamID);
            levelIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(allianceClass.IconName);
            levelName.text = StringTable.GetString((int)PParam._Table_ID.AllianceClasses, 0, allianceClass.ID);
            desc.text = cell.Desc;

            var rewardInfoData = PParam.FindDataList<int, PParam3.PParamData_One.Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(), v => v.Group == cell.RewardGroupInfo && v.RewardDisplay == 1);
            // Sorting by Index makes slot order follow the table's Index values rather than the
            // order the lookup returned.
            rewardInfoData.Sort((x1, x2) =>
           {
               return x1.Index.CompareTo(x2.Index);
           });

            // Entries beyond the third are not shown; with two entries, slot 2 gets its icon
            // hidden and its label emptied.
            for(int i = 0; i<MAX_REWARD; i++)
            {
                if (i < rewardInfoData.Count)
                {
					var rewardData = rewardInfoData[i];
                    _SetRewardItem(i, (PParam3.PParamData_One.CostType)rewardData.RewardType, rewardData.RewardParam, rewardData.RewardMax);
                }
                else
                {
                    _rewardIcon[i].enabled = false;
                    _rewardLabel[i].text = "";
                }
            }
           
        }
        
        /// <summary>
        /// 재화보상 UI 셋팅
        /// </summary>
        private void _SetRewardItem(int index, PParam3.PParamData_One.CostType costType, int rewardParam, int amount)
        {
            CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType(costType, rewardParam);

            // Only rewards that map to a defined CurrencyType are drawn; any other type logs an
            // error and leaves that slot as it was in this reused cell.
            if (Enum.IsDefined(currencyType.GetType(), currencyType))
            {
                Texture2D icon = ItemHelper.GetCurrencyOrItemIcon(CurrencyContainer.GetCostTypeInfo(currencyType).ID);
                _rewardIcon[index].mainTexture = icon;
                _rewardIcon[index].enabled = true;
                _rewardLabel[index].text = string.Format(Utility.GetCultureInfo(), "{0:N0}", amount);
            }
            else
            {
                Logger.error("AllianceRewardItem, 설정한 보상이 재화가 아니다, {0}", costType);
            }
        }
    }
}
