/*
 * Fills one cost row of a passive card popup with an icon, a name and an amount, for an item or
 * for a currency. Both SetItemCostSlot overloads call Clear, read how many the account holds,
 * build the amount text in NGUI color markup and pass the icon name, name and value to _SetCost,
 * which writes the three UI references. When a lookup fails, the slot keeps its cleared look with
 * the icon hidden.
 */
using PParam3;
using PO;
using System;
using System.Globalization;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI {
    public class PassiveCardPopupCostSlot : MonoBehaviour {
        [SerializeField]
        private UITexture _iconTexture;

        [SerializeField]
        private UILabel _nameLabel;

        [SerializeField]
        private UILabel _valueLabel;

        /// <summary>
        /// Slot UI 에 표시할때 아이템 사용
        /// </summary>
        /// <param name="itemID">item id</param>
        /// <param name="amount">아이템 갯수</param>
        /// <param name="showHasAmount">가지고 있는 갯수 표시 여부</param>
        public void SetItemCostSlot(int itemID, int amount, bool showHasAmount = false) {
            // Clearing first means a failed lookup below leaves an empty slot rather than the
            // previous values.
            Clear();

            PParamData_One.Data_Item itemInfo = PParam.Instance.GetData_Item(itemID);
            if(itemInfo != null) {
                CultureInfo format = Utility.GetCultureInfo();

                int hasAmount = Account.Instance.ItemContainer.GetItemTotalCount((_ID_Item)itemID);

                string color = Utility.colorToHex((Color32)Color.white);
                // A shortfall switches the number to a fixed highlight color instead of white;
                // holding exactly enough stays white.
                if(hasAmount < amount) {
                    color = "F77373FF";
                }

                string valueStr;
                if(showHasAmount) {
                    // Example: holding 3 of a cost of 5 gives "[F77373FF]3[-] /5", with N0 adding
                    // group separators from the culture Utility returns.
                    valueStr = string.Format("[{0}]{1}[-] /{2}", color, hasAmount.ToString("N0", format), amount.ToString("N0", format));
                }
                else {
                    valueStr = string.Format("[{0}]{1}[-]", color, amount.ToString("N0", format));
                }

                string nameStr = StringTable.GetString((int)PParam._Table_ID.Item, 0, itemID);

                _SetCost(itemInfo.IconName, nameStr, valueStr);
            }
        }

        /// <summary>
        /// Slot UI 에 표시할때 재화 사용
        /// </summary>
        /// <param name="type">재화 type</param>
        /// <param name="amount">재화 갯수</param>
        /// <param name="showHasAmount">가지고 있는 갯수 표시 여부</param>
        public void SetItemCostSlot(CurrencyType type, int amount, bool showHasAmount = false) {
            Clear();

            if(Account.Instance != null) {
                CultureInfo format = Utility.GetCultureInfo();

                int hasAmount = Account.Instance.CurrencyContainer.GetCurrency(type);

                string color = Utility.colorToHex((Color32)Color.white);
                if(hasAmount < amount) {
                    color = "F77373FF";
                }

                string valueStr;
                if(showHasAmount) {
                    valueStr = string.Format("[{0}]{1}[-] /{2}", color, hasAmount.ToString("N0", format), amount.ToString("N0", format));
                }
                else {
                    valueStr = string.Format("[{0}]{1}[-]", color, amount.ToString("N0", format));
                }

                // IsDefined with the name string is false for values cast from integers that
                // CurrencyType does not declare, because their ToString is only digits; those use
                // a shop icon under Menu/ and an empty name.
                if(Enum.IsDefined(typeof(CurrencyType), type.ToString())) {
                    PParamData_One.Data_CostTypeInfo costInfo = CurrencyContainer.GetCostTypeInfo(type);
                    if(costInfo != null) {
                        _SetCost(costInfo.Icon, StringTable.GetString(costInfo.Name), valueStr);
                    }
                }
                else {
                    _SetCost("Menu/" + Logic.Shop.getCurrencyIconName(type), "", valueStr);
                }
            }
        }

        private void _SetCost(string iconName, string costName, string costValue) {
            //UI Reference를 변경해줌
            Texture2D newIconTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
            // A missing texture leaves the icon hidden from Clear, while both labels are still
            // written.
            if(newIconTexture != null) {
                _iconTexture.mainTexture = newIconTexture;
                _iconTexture.enabled = true;
            }

            _nameLabel.text = costName;
            _valueLabel.text = costValue;
        }

        public void Clear() {
            _iconTexture.enabled = false;
            _nameLabel.text = string.Empty;
            _valueLabel.text = string.Empty;
        }
    }
}
