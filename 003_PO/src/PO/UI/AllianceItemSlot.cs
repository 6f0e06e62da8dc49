/*
 * Shows one alliance reward slot. SetData turns a cost type and parameter into a currency, then
 * sets the icon, a title chosen by slot index and the formatted amount; tapping the slot opens a
 * simple item view for the stored values.
 */
namespace PO.UI
{
    using static PParam3.PParamData_One;
    using UnityEngine;

    public class AllianceItemSlot : MonoBehaviour
    {
        
        /// <summary>
        /// Values kept from the last valid SetData for the tap handler; null means taps do nothing.
        /// </summary>
        class AllyCost
        {
            public CurrencyType CurrencyType;
            public int Param;
            public int Amount;
        }

        [SerializeField] private UITexture _icon;
        [SerializeField] private UILabel _title;
        [SerializeField] private UILabel _desc;

        private AllyCost _allyCost;

        private void Awake()
        {
            ButtonHandler.Click(gameObject, e =>
            {
                if (_allyCost != null)
                   ItemHelper.ShowSimpleView(_allyCost.CurrencyType, _allyCost.Param, _allyCost.Amount);
            }).UseOffset = false;
        }

        /// <summary>
        /// When the conversion gives a value that CurrencyType does not define, the slot is cleared
        /// and an error is logged, and the icon and labels keep their previous content.
        /// </summary>
        public void SetData(int index, CostType costType, int rewardParam, int amount)
        {
            var currencyType = CurrencyContainer.ConvertToCurrencyType(costType, rewardParam);

            if (System.Enum.IsDefined(currencyType.GetType(), currencyType))
            {
                _allyCost = new AllyCost() { CurrencyType = currencyType, Param = rewardParam, Amount = amount };
                var icon = ItemHelper.GetCurrencyOrItemIcon(CurrencyContainer.GetCostTypeInfo(currencyType).ID);
                _icon.mainTexture = icon;

                // Indices other than 0 to 2 leave the title unchanged.
                if (index == 0)
                    _title.text = StringTable.GetString(_ID_TextTable.T_WINDOW_ALLIANCE_BASE_REWARD);
                else if (index == 1)
                    _title.text = StringTable.GetString(_ID_TextTable.T_WINDOW_ALLIANCE_GOLD_REAWRD);
                else if (index == 2)
                    _title.text = StringTable.GetString(_ID_TextTable.T_WINDOW_ALLIANCE_KNIGHTS_REWARD);



                // Adds thousands separators and no decimals in the culture from
                // Utility.GetCultureInfo, e.g. 12345 becomes 12,345.
                _desc.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", amount);
            }
            else
            {
                _allyCost = null;
                Logger.error("AllianceRewardItem, 설정한 보상이 재화가 아니다, {0}", costType);
            }
        }
    }
}
