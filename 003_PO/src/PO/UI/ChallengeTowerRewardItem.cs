/*
 * Shows one row of the challenge tower rank rewards: the rank range it covers and up to two reward
 * icons with amounts. The row's RankReward picks the matching rows from the reward group table,
 * and a row with one or two matches is drawn. RewardCalcMethod decides how the range is shown:
 * method 1 uses a medal sprite for exact ranks 1 to 3 or a "min~max" label, and method 2 uses
 * localized text. The click on the first reward icon opens an item view for _id_item, which is set
 * only while the first reward is being drawn.
 */
using System.Linq;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// Cell data for one reward row: the ChallengeTowerRankReward table row to show, plus a list
    /// index and a selection flag.
    /// </summary>
    public class ChallengeTowerRewardCellData : IReuseCellData
    {
        public int Index { get; set; }
        public bool Selected { get; set; }

        public PParam3.PParamData_One.Data_ChallengeTowerRankReward PParamData { get; set; }
    }

    public class ChallengeTowerRewardItem : UIReuseScrollViewCell
    {
        [SerializeField]
        private UILabel _rankingNumber = null;
        [SerializeField]
        private UISprite _rankingIcon = null;
        [SerializeField]
        private UITexture _rewardIcon_1 = null;
        [SerializeField]
        private UITexture _rewardIcon_2 = null;
        [SerializeField]
        private UILabel _rewardAmount_1 = null;

        [SerializeField]
        private UILabel _rewardAmount_2 = null;

        /// <summary>
        /// Item id for the first reward icon's click view; it stays 0 unless the first reward is an
        /// item without cost type info.
        /// </summary>
        private int _id_item = 0;
        private int _reward_count = 0;

        private void Awake()
        {
            // The click reads _id_item when it happens, so it uses the value from the last
            // UpdateData; 1, true, WinID.NONE and 955 are passed through unchanged.
            ButtonHandler.Click(_rewardIcon_1.gameObject, t => { ItemHelper.ShowSimpleView(CurrencyType.Item, _id_item, 1, true, WinID.NONE, 955); });
        }

        public override void UpdateData(IReuseCellData cellData)
        {
            // All later steps read data.PParamData, so the cell data must be a
            // ChallengeTowerRewardCellData.
            ChallengeTowerRewardCellData data = cellData as ChallengeTowerRewardCellData;

            var rewardGroupDatas = PParam.FindDataList(PParam.Instance.GetAllData_RewardGroupInfo(), v => v.Group == data.PParamData.RankReward);
            // The row has two reward slots, so a group with no rewards or more than two is logged
            // and the method returns, leaving the widgets as they were.
            if (rewardGroupDatas.Count == 0 || rewardGroupDatas.Count > 2)
            {
                Logger.error("도전의탑 랭킹보상 리스트를 개수가 이상하다,  RewardGroupID : {0}/{1}", data.PParamData.RankReward, rewardGroupDatas.Count);
                return;
            }

            string sprite_icon = string.Empty;
            string strRankRange = string.Empty;

            // With method 1, MinValue 1 and MaxValue 1 shows "icon_number_1", while MinValue 4 and
            // MaxValue 10 shows the label "4~10" at font size 24.
            if (data.PParamData.RewardCalcMethod == 1)
            {
                if (data.PParamData.MinValue == 1 && data.PParamData.MaxValue == 1)
                {
                    sprite_icon = "icon_number_1";
                }
                else if (data.PParamData.MinValue == 2 && data.PParamData.MaxValue == 2)
                {
                    sprite_icon = "icon_number_2";
                }
                else if (data.PParamData.MinValue == 3 && data.PParamData.MaxValue == 3)
                {
                    sprite_icon = "icon_number_3";
                }
                else
                {
                    strRankRange = string.Format("{0}~{1}", data.PParamData.MinValue, data.PParamData.MaxValue);
                    _rankingNumber.fontSize = 24;
                }
            }
            else if (data.PParamData.RewardCalcMethod == 2)
            {
                // The text table entry is formatted with MinValue and MaxValue, and the label gets
                // font size 20.
                strRankRange = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHALLENGETOWER_HIGH_RANK_RATIO, data.PParamData.MinValue, data.PParamData.MaxValue);
                _rankingNumber.fontSize = 20;
            }

            // A sprite takes priority over the label; with any other calc method both strings stay
            // empty, so the label is shown with no text.
            if (string.IsNullOrEmpty(sprite_icon) == false)
            {
                _rankingIcon.spriteName = sprite_icon;
                _rankingIcon.enabled = true;
                _rankingNumber.enabled = false;
            }
            else
            {
                _rankingNumber.text = strRankRange;
                _rankingIcon.enabled = false;
                _rankingNumber.enabled = true;
            }

            for (int i = 0; i < rewardGroupDatas.Count; ++i)
            {
                var tmpType = rewardGroupDatas[i];
                if (i == 0)
                {
                    _reward_count = tmpType.RewardMax;
                    // _id_item is reset before slot 1 is drawn, so an id from the row this cell
                    // showed before does not carry over.
                    _id_item = 0;
                    _SetData(tmpType, _rewardIcon_1, _rewardAmount_1);
                }
                else if (i == 1)
                {
                    _SetData(tmpType, _rewardIcon_2, _rewardAmount_2);
                    // Slot 2 is turned back on here because a reused cell may have hidden it for a
                    // one-reward row.
                    _rewardIcon_2.enabled = true;
                    _rewardAmount_2.enabled = true;
                }
            }

            // With only one reward, slot 2 is hidden.
            if (rewardGroupDatas.Count == 1)
            {
                _rewardIcon_2.enabled = false;
                _rewardAmount_2.enabled = false;
            }
        }

        /// <summary>
        /// The amount label always shows RewardMax, but the icon changes only when the converted
        /// currency type is a defined enum value and an icon texture is found.
        /// </summary>
        void _SetData(PParam3.PParamData_One.Data_RewardGroupInfo rewardInfo, UITexture uiTexture, UILabel uiLabel)
        {
            uiLabel.text = rewardInfo.RewardMax.ToString();

            CurrencyType tmpType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)rewardInfo.RewardType, rewardInfo.RewardParam);
            if (System.Enum.IsDefined(tmpType.GetType(), tmpType))
            {
                // With cost type info, the icon comes from that info's ID; otherwise RewardParam
                // is used directly as the item id.
                var costTypeInfo = CurrencyContainer.GetCostTypeInfo(tmpType);
                Texture2D textureIcon = null;
                if (costTypeInfo != null)
                {
                    textureIcon = ItemHelper.GetCurrencyOrItemIcon(costTypeInfo.ID);
                }
                else
                {
                    textureIcon = ItemHelper.GetCurrencyOrItemIcon(rewardInfo.RewardParam);
                    // Only the first slot records the item id, because only _rewardIcon_1 has a
                    // click handler.
                    if (uiTexture == _rewardIcon_1)
                        _id_item = rewardInfo.RewardParam;
                }

                if (textureIcon != null)
                {
                    uiTexture.mainTexture = textureIcon;
                }
            }
        }
    }
}
