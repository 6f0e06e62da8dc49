/*
 * A reusable scroll-view cell that shows one row of guild war point ranking rewards: a rank or MVP
 * label on one side and the reward it earns on the other. UpdateData casts the incoming cell data
 * and hands off to _setReward. _setReward first picks how to show the rank and which reward ID
 * applies. It then looks up the reward group and shows either an item slot with the item's name or
 * a currency icon with an amount. When a lookup fails, an error is logged and the widgets that
 * lookup would have filled are not updated.
 */
namespace PO.UI
{
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class GuildWarPointRankRewardItem : UIReuseScrollViewCell
    {
        [SerializeField]
        private UISprite _rankIcon;
        [SerializeField]
        private UILabel _rankLabel;
        [SerializeField]
        private UITexture _currencyIcon;
        [SerializeField]
        private UILabel _currencyValue;
        [SerializeField]
        private ItemSlot _itemSlot;
        [SerializeField]
        private UILabel _itemName;
        /// <summary>
        /// Reward ID for the row being shown: guild rank rows take RewardID, MVP rows take
        /// MvpRankRewardID.
        /// </summary>
        private int _rewardID;
        private GuildWarPointRankRewardItemCellData _cellData;
        private const int SPRITE_RANK_MAX = 3;
        private const string RANK_TEXT_FORMAT = "{0} - {1}";

        private void _setReward()
        {
            // Both rank widgets are hidden first because cells are reused, and only the one this
            // row needs is turned back on below.
            this._rankIcon.enabled = false;
            this._rankLabel.enabled = false;
            if (this._cellData.IsGuildRankData)
            {
                // A single rank uses a sprite up to rank 3: RankMin = RankMax = 2 gives
                // "icon_number_2", while 7 gives the label "7". A range such as 4 to 10 shows "4 -
                // 10".
                if (this._cellData.RankMin == this._cellData.RankMax)
                {
                    if (this._cellData.RankMin <= 3)
                    {
                        this._rankIcon.spriteName = "icon_number_" + this._cellData.RankMin;
                        this._rankIcon.enabled = true;
                    }
                    else
                    {
                        this._rankLabel.text = this._cellData.RankMin.ToString();
                        this._rankLabel.enabled = true;
                    }
                }
                else
                {
                    this._rankLabel.enabled = true;
                    this._rankLabel.text = string.Format("{0} - {1}", this._cellData.RankMin, this._cellData.RankMax);
                }
                this._rewardID = this._cellData.RewardID;
            }
            else
            {
                // MVP rows reuse the rank label to show the MVP type text instead of a rank.
                this._rankLabel.text = this._cellData.MvpTypeText;
                this._rankLabel.enabled = true;
                this._rewardID = this._cellData.MvpRankRewardID;
            }
            PParam3.PParamData_One.Data_RewardGroupInfo rewardGroupInfo = PParam.Instance.GetData_RewardGroupInfo(this._rewardID);
            if (rewardGroupInfo == null)
            {
                Logger.error("길드 전쟁 점수 보상 데이터를 얻어올 수 없습니다. Reward ID : {0}", new object[] { this._rewardID });
            }
            else if (rewardGroupInfo.RewardType == 8)
            {
                this._currencyIcon.gameObject.SetActive(false);
                this._currencyValue.gameObject.SetActive(false);
                this._itemSlot.gameObject.SetActive(true);
                this._itemName.gameObject.SetActive(true);
                PParam3.PParamData_One._ID_Item rewardParam = (PParam3.PParamData_One._ID_Item) rewardGroupInfo.RewardParam;
                PParam3.PParamData_One.Data_Item item = PParam.Instance.GetData_Item((int) rewardParam);
                // If the item row is missing, the slot and name stay visible but keep whatever a
                // previous row put in them.
                if (item != null)
                {
                    PO.Logic.Items.SetReward(this._itemSlot, (PParam3.PParamData_One.CostType) rewardGroupInfo.RewardType, rewardGroupInfo.RewardParam, 0, false, -1);
                    this._itemName.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, item.ID);
                }
                else
                {
                    Logger.error("길드 전쟁 점수 랭킹 아이템 보상 리스트(RewardParam) - ItemID : {0}의 데이터를 피파람테이블에서 찾을 수 없다.", new object[] { rewardParam });
                }
            }
            else
            {
                this._currencyIcon.gameObject.SetActive(true);
                this._currencyValue.gameObject.SetActive(true);
                this._itemSlot.gameObject.SetActive(false);
                this._itemName.gameObject.SetActive(false);
                PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo((PParam3.PParamData_One.CostType) rewardGroupInfo.RewardType, rewardGroupInfo.RewardParam);
                if (costTypeInfo != null)
                {
                    Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon(costTypeInfo.Icon);
                    // When no icon is found, the texture from the cell's previous use stays in
                    // place.
                    if (icon != null)
                    {
                        this._currencyIcon.mainTexture = icon;
                    }
                    // RewardMax is formatted with group separators in the culture from Utility, so
                    // 12345 becomes "12,345" under a culture that groups with commas.
                    this._currencyValue.text = rewardGroupInfo.RewardMax.ToString("N0", Utility.GetCultureInfo());
                }
                else
                {
                    Logger.error("길드 전쟁 점수 랭킹 아이템 보상 리스트(RewardParam) - RewardType : {0}, RewardParam : {1}의 데이터를 피파람테이블에서 찾을 수 없다.", new object[] { (PParam3.PParamData_One.CostType) rewardGroupInfo.RewardType, rewardGroupInfo.RewardParam });
                }
            }
        }

        /// <summary>
        /// Called with the row's data whenever this cell is shown or reused. If the data is null or
        /// of another type, an error is logged and the cell keeps its previous content.
        /// </summary>
        public override void UpdateData(IReuseCellData CellData)
        {
            this._cellData = CellData as GuildWarPointRankRewardItemCellData;
            if (this._cellData != null)
            {
                this._setReward();
            }
            else
            {
                Logger.error("길드 전쟁 점수 랭킹 보상 리스트 갱신 CellData가 null 입니다!!", new object[0]);
            }
        }
    }
}
